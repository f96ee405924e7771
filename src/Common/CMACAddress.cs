/*
 * Resolves an IPv4 address to a hardware address by sending an ARP request through the Windows IP
 * Helper API, then formats the six returned bytes as colon-separated hex. Failures come back as
 * text starting with error: and are never thrown.
 */
using System;
using System.Runtime.InteropServices;

namespace PRITATO.JALDADOR.Manager.Common
{
    /// <summary>
    ///使用示例：CMACAddress.GetMACAddress("192.168.0.2"));
    /// </summary>
    public class CMACAddress
    {
        [DllImport("Iphlpapi.dll")]
        private static extern int SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 length);

        [DllImport("Ws2_32.dll")]
        private static extern Int32 inet_addr(string ip);

        //得到目标主机的Mac地址
        public static string GetMACAddress(string ipAddress)
        {
            try
            {
                string ip = ipAddress;
                Int32 ldest = inet_addr(ip);	//目的地的ip
                Int32 lhost = inet_addr("");	//本地ip
                Int64 macinfo = new Int64();
                
                Int32 len = 6;
                int res = SendARP(ldest, 0, ref macinfo, ref len);
                string mac_src = macinfo.ToString("X");//16进制
                // A zero value means SendARP filled in no address, and that case is reported as
                // Localhost.
                if (mac_src == "0")
                {
                    return "Localhost";
                }

                // Left-pads to twelve digits so that each byte keeps two characters.
                while (mac_src.Length < 12)
                {
                    mac_src = mac_src.Insert(0, "0");
                }

                string mac_dest = "";

                // Even indexes take each two-digit byte and insert it at the front, which reverses
                // the order: padded 005544332211 becomes 11:22:33:44:55:00.
                for (int i = 0; i < 11; i++)
                {
                    if (0 == (i % 2))
                    {
                        if (i==0)
                            mac_dest =mac_dest.Insert(0, mac_src.Substring(i, 2));
                        else
                            mac_dest = mac_dest.Insert(0, mac_src.Substring(i, 2) + ":");
                    }
                }

                return mac_dest;
            }
            catch (Exception err)
            {
                return "error:" + err.Message;
            }
        }
    }
}
