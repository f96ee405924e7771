/*
 * Provides licence-check entry points and private helpers that read machine identifiers and turn
 * strings into hex-encoded DES ciphertext and back. LogonCheckLicence always sets its ref argument
 * to true, and both check methods return an empty string. The helpers read the first processor's
 * ID through WMI, join the first resolved local address to the host name, and run text through DES
 * with Encoding.Default, so that CDKeyDecrypt reverses LicenceEncrypt.
 */
using System;
using System.Security.Cryptography;
using System.Net;
using System.Management;
using System.IO;
using System.Text;


namespace PRITATO.JALDADOR.Manager.Common
{

	/// <summary>
	/// CProductLicence 的摘要说明。
	/// </summary>
	public class CProductLicence
	{
		private bool hasCheckLicence = false;

		public CProductLicence()
		{
		}

		public bool HasCheckLicence 
		{
			get
			{
				return hasCheckLicence;
			}
		
		}
		public string LogonCheckLicence(ref bool ispass)
		{
            ispass = true;
            return string.Empty;
		}
		public string CheckLicence()
		{
            return string.Empty;
		}
        private string GetCpuInfo()
        {
            string cpuInfo = "";
            ManagementClass cimobject = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = cimobject.GetInstances();
            // Keeps only the first processor's ProcessorId and ignores any others; with no
            // instances the empty string is returned.
            foreach (ManagementObject mo in moc)
            {
                cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                break;
            }
            return cpuInfo.ToString();
        }
        private string GetIPInfo()
        {
            string HostName = Dns.GetHostName(); //得到本机名
            // Only the first address in the resolved host entry is used, and its text is joined
            // directly to the host name with no separator.
            IPHostEntry IpEntry = Dns.GetHostByName(HostName);
            System.Array asd = IpEntry.AddressList;
            System.Collections.IEnumerator es = asd.GetEnumerator();
            string dd = "";
            while (es.MoveNext())//循环得到每一个IP
            {
                IPAddress IpAdd = (IPAddress)es.Current;
                dd = IpAdd.ToString() + HostName;
                break;
            }
            return dd;
        }
		/// <summary>
		/// DES加密一个字符串

		/// </summary>
		private string LicenceEncrypt(string pToEncrypt)
		{
			//选择DES算法的默认密钥和初始化向量
			//密钥
			byte[] byKey = {0, 0, 0, 0, 0, 0, 0, 0};
			byte[] byIV = {0, 0, 0, 0, 0, 0, 0, 0};
		
			//初始化DES算法对象
			DESCryptoServiceProvider desObj = new DESCryptoServiceProvider();

			//初始化内存流，用于写DES加密的字节数组
			try
			{
				// Encoding.Default follows the machine's ANSI code page, so CDKeyDecrypt must run
				// under the same code page to restore non-ASCII text.
				byte[] inputEncrypt = Encoding.Default.GetBytes(pToEncrypt);
				desObj.Key=byKey;
				desObj.IV=byIV;
				MemoryStream ms = new MemoryStream();
			
				CryptoStream cs = new CryptoStream(ms,desObj.CreateEncryptor(),CryptoStreamMode.Write);

				cs.Write(inputEncrypt,0,inputEncrypt.Length);
				// FlushFinalBlock writes the padded last block into ms; without it the final bytes
				// would be missing. With the default PKCS7 padding, a 3-byte input becomes one
				// 8-byte block and an 8-byte input becomes two.
				cs.FlushFinalBlock();
			
				StringBuilder strb = new StringBuilder();
				byte b;
				foreach(byte outb in ms.ToArray())
				{
					b = outb;
					// Each byte becomes two uppercase hex digits, so 8 ciphertext bytes give 16
					// characters.
					strb.AppendFormat("{0:X2}",b);
				}
				strb.ToString();
				return strb.ToString();
			}
			catch
			{
				// On any failure the plain input comes back, so the result alone does not show
				// whether encryption happened.
				return pToEncrypt;
			}
			finally
			{
				desObj = null;
			}
		}
		private string CDKeyDecrypt(string pToDecrypt)
		{
			//选择DES算法的默认密钥和初始化向量
			byte[] byKey = {0, 0, 0, 0, 0, 0, 0, 0};
			byte[] byIV = {0, 0, 0, 0, 0, 0, 0, 0};
		
			DESCryptoServiceProvider desObj = new DESCryptoServiceProvider();
			try
			{
				// Reads the text as pairs of hex digits; an odd trailing character is dropped by
				// the integer division, and a non-hex pair throws into the catch.
				byte[] inputByteArray = new byte[pToDecrypt.Length/2];
				for(int x=0;x<pToDecrypt.Length/2;x++)
				{
					int i = (Convert.ToInt32(pToDecrypt.Substring(x*2,2),16));
					inputByteArray[x] = (byte)i;
				}
				desObj.Key=byKey;
				desObj.IV=byIV;
				MemoryStream ms = new MemoryStream();
			
				CryptoStream cs = new CryptoStream(ms,desObj.CreateDecryptor(),CryptoStreamMode.Write);
				cs.Write(inputByteArray,0,inputByteArray.Length);
				cs.FlushFinalBlock();
			
				StringBuilder strb = new StringBuilder();
				return Encoding.Default.GetString(ms.ToArray());
			}
			catch
			{	
				// Bad hex, a wrong block length or bad padding all return the input unchanged.
				return pToDecrypt;
			}
			finally
			{
				desObj = null;
			}
		}
	}
}
