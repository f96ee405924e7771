// Stand-in for Excellence.Framework.Database.PRITATODataAccess.DataAccessUtility (outside library, not available):
// scalar and table queries on the database of a server id, through the PRITATO.DataAccess stand-in.
namespace Excellence.Framework.Database.PRITATODataAccess {
	using System;
	using System.Data;
	using PRITATO.DataAccess;
	using PRITATO.DataAccess.util;

	public class DataAccessUtility : IDisposable {
		private MySqlDataAccess _da;

		public DataAccessUtility (string serverId) {
			_da = new MySqlDataAccess (DataAccessUtil.GetDataAccessConnectString ("", serverId));
		}

		public object ExecuteScalar (string sql) { return _da.ExecuteScalar (sql); }

		public DataTable ExecuteDataTable (string sql) { return _da.ExecuteDataset (sql).Tables [0]; }

		public void Dispose () { _da.Close (); }
	}
}
