// Stand-in for PRITATO.DataAccess.util (outside library, not available): the default provider, the connection
// string of a server id (connectionStrings of the config file), enum parsing and a table's next id.
namespace PRITATO.DataAccess.util {
	using System;

	public class DataAccessUtil {
		public static string DefaultProvider = "MySql";

		public static string GetDataAccessConnectString (string provider, string serverId) {
			return System.Configuration.ConfigurationManager.ConnectionStrings [serverId].ConnectionString;
		}
	}

	public class DataHelper {
		public static object StringValueToEnum (Type type, string value) {
			return Enum.Parse (type, value, true);
		}
	}

	public class SystemIdManager {
		private string _serverId;

		public SystemIdManager (string dbType, string serverId) { _serverId = serverId; }

		public int GetNetId (string tableName) {
			MySqlDataAccess da = new MySqlDataAccess (DataAccessUtil.GetDataAccessConnectString ("", _serverId));
			try {
				return Convert.ToInt32 (da.ExecuteScalar ("select ifnull(max(HangBiaoShi),0)+1 from " + tableName));
			}
			finally {
				da.Close ();
			}
		}
	}
}
