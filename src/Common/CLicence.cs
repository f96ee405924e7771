/*
 * Holds licence fields as plain string properties and offers static lookups that read an item's
 * text, or its path attribute, from a shared XML licence document under Root/Data. Both lookups
 * return an empty string when no document is loaded or the item cannot be read, so callers cannot
 * tell a missing item from an empty one.
 */
using System.Xml;
using System.Management;
using System.Security.Cryptography;

using Excellence.Framework.Database;
using Excellence.Framework.Config;


namespace PRITATO.JALDADOR.Manager.Common
{
	/// <summary>
	/// CLicence 的摘要说明。
	/// </summary>
	public class CLicence
	{
		private string m_PhyAddress;
		private string m_shiyongqixian;
		private string m_yonghushu;
		private string m_chanpinbanben;
		private string m_yonghumgincheng;
		private string m_licencePath;

		/// <summary>
		/// Shared by every instance and by both static lookups; while it is null, each lookup
		/// returns an empty string without touching XPath.
		/// </summary>
		private static XmlDocument objLicence = null ;

		public string PhyAddress
		{
			get
			{
				return m_PhyAddress;
			}
			set
			{
				m_PhyAddress = value;
			}
        }

        public string Shiyongqixian
        {
            get
            {
                return m_shiyongqixian;
            }
            set
            {
                m_shiyongqixian = value;
            }
        }

        public string Yonghushu 
        {
            get
            {
                return m_yonghushu;
            }
            set
            {
                m_yonghushu = value;
            }
        }

        public string Chanpinbanben
        {
            get
            {
                return m_chanpinbanben;
            }
            set
            {
                m_chanpinbanben = value;
            }
        }

        public string Yonghumgincheng
        {
            get
            {
                return m_yonghumgincheng;
            }
            set
            {
                m_yonghumgincheng = value;
            }
        }

        public CLicence()
		{
		}

		/// <summary>
		/// 获取License文件各项数据值
		/// </summary>
		/// <param name="ItemKey">传入参数</param>
		/// <returns></returns>
		public static string GetItemData(string ItemKey)
		{
			if(objLicence != null)
			{
				try
				{
					// ItemKey is appended to the XPath as is, so it may name a nested element;
					// when no node matches, SelectSingleNode yields null and the resulting
					// exception lands in the catch, giving "".
					return objLicence.SelectSingleNode("Root/Data/"+ ItemKey).InnerText.ToString();
				}
				catch
				{
					return "";
				}
			}
			else
				return "";
		}

		/// <summary>
		/// 获取License文件中数据项的路径
		/// </summary>
		/// <param name="ItemKey"></param>
		/// <returns></returns>
		public static string GetItemPath(string ItemKey)
		{
			if(objLicence != null)
			{
				try
				{
					// Reads the path attribute of the same node; a missing node or a missing
					// attribute both end in the catch and return "".
					return objLicence.SelectSingleNode("Root/Data/"+ ItemKey).Attributes["path"].InnerText.ToString();
				}
				catch
				{
					return "";
				}
			}
			else
				return "";
		}

		/// <summary>
		/// Returns an empty string without reading any licence data.
		/// </summary>
		public string InitData()
		{
            return string.Empty;
		}
	}
}
