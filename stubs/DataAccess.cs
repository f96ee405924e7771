// Stand-in for the data-access library PRITATO.DataAccess (not available), on MySqlConnector against MariaDB,
// which stands in for SQL Server. The connection string is the one named by the server id in the config file.
// SQL Server forms that MariaDB refuses (select top N, isnull(a,b), delete <table> without FROM) are translated
// when executed; the callers' SQL stays as written.
namespace PRITATO.DataAccess {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Text.RegularExpressions;
	using MySqlConnector;

	public enum DataProvider { MySql }

	public class DatabaseProperty {
		public DataProvider DataProvider { get; set; }
		public string ConnectionString { get; set; }
	}

	public class QueryParameter {
		public string Name; public object Value; public DbType DbType;
		public QueryParameter (string name, object value, DbType dbType) { Name = name; Value = value; DbType = dbType; }
	}

	public class QueryParameterCollection : List<QueryParameter> { }

	public interface IDataAccess {
		void Open ();
		void Close ();
		void BeginTransaction ();
		void CommitTransaction ();
		void RollBackTransaction ();
		DataSet ExecuteDataset (string sql);
		DataSet ExecuteDataset (string sql, string tableName);
		DataSet ExecuteDataset (string sql, DataSet ds, string tableName);
		DataSet ExecuteDataset (string sql, QueryParameterCollection parameters);
		int ExecuteNonQuery (string sql);
		int ExecuteNonQuery (string sql, QueryParameterCollection parameters);
		DataSet UpdateDataSet (DataSet ds, string dsTable, string tableName);
	}

	public class DataAccessFactory {
		public static IDataAccess CreateDataAccess (DatabaseProperty property) {
			return new MySqlDataAccess (property.ConnectionString);
		}
	}

	public class MySqlDataAccess : IDataAccess {
		private MySqlConnection _conn;
		private MySqlTransaction _tran;

		public MySqlDataAccess (string connectionString) { _conn = new MySqlConnection (connectionString); }

		public static string Translate (string sql) {
			sql = Regex.Replace (sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			sql = Regex.Replace (sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
			return Regex.Replace (sql, @"^(\s*)delete\s+(?!from\b)", "$1delete from ", RegexOptions.IgnoreCase);
		}

		public void Open () { if (_conn.State != ConnectionState.Open) _conn.Open (); }
		public void Close () { _tran = null; _conn.Close (); }
		public void BeginTransaction () { Open (); _tran = _conn.BeginTransaction (); }
		public void CommitTransaction () { if (_tran != null) _tran.Commit (); _tran = null; }
		public void RollBackTransaction () { if (_tran != null) _tran.Rollback (); _tran = null; }

		private MySqlCommand Command (string sql, QueryParameterCollection parameters) {
			Open ();
			MySqlCommand cmd = new MySqlCommand (Translate (sql), _conn, _tran);
			if (parameters != null)
				foreach (QueryParameter p in parameters) {
					MySqlParameter parameter = cmd.Parameters.AddWithValue (p.Name, p.Value ?? DBNull.Value);
					if (p.DbType != DbType.Object)
						parameter.DbType = p.DbType;
				}
			if (cmd.Parameters.Count > 0)
				cmd.Prepare ();  // values go in binary form: the text form escapes bytes with backslashes
			return cmd;
		}

		public DataSet ExecuteDataset (string sql) { return ExecuteDataset (sql, new DataSet (), "Table", null); }
		public DataSet ExecuteDataset (string sql, string tableName) { return ExecuteDataset (sql, new DataSet (), tableName, null); }
		public DataSet ExecuteDataset (string sql, DataSet ds, string tableName) { return ExecuteDataset (sql, ds, tableName, null); }
		public DataSet ExecuteDataset (string sql, QueryParameterCollection parameters) { return ExecuteDataset (sql, new DataSet (), "Table", parameters); }

		private DataSet ExecuteDataset (string sql, DataSet ds, string tableName, QueryParameterCollection parameters) {
			using (MySqlCommand cmd = Command (sql, parameters))
				new MySqlDataAdapter (cmd).Fill (ds, tableName);
			return ds;
		}

		public int ExecuteNonQuery (string sql) { return ExecuteNonQuery (sql, null); }
		public int ExecuteNonQuery (string sql, QueryParameterCollection parameters) {
			using (MySqlCommand cmd = Command (sql, parameters))
				return cmd.ExecuteNonQuery ();
		}

		public object ExecuteScalar (string sql) {
			using (MySqlCommand cmd = Command (sql, null))
				return cmd.ExecuteScalar ();
		}

		// Writes the table's new, changed and deleted rows back, keyed by HangBiaoShi (by all columns where there is none).
		public DataSet UpdateDataSet (DataSet ds, string dsTable, string tableName) {
			DataTable table = ds.Tables [dsTable];
			bool hasKey = table.Columns.Contains ("HangBiaoShi");
			foreach (DataRow row in table.Select (null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted)) {
				QueryParameterCollection ps = new QueryParameterCollection ();
				List<string> names = new List<string> (), values = new List<string> (), sets = new List<string> (), wheres = new List<string> ();
				foreach (DataColumn c in table.Columns) {
					string n = "`" + c.ColumnName + "`";
					if (row.RowState != DataRowState.Deleted) {
						ps.Add (new QueryParameter ("@v" + c.Ordinal, row [c], DbType.Object));
						names.Add (n); values.Add ("@v" + c.Ordinal); sets.Add (n + "=@v" + c.Ordinal);
					}
					if (row.RowState != DataRowState.Added && (!hasKey || c.ColumnName == "HangBiaoShi")) {
						ps.Add (new QueryParameter ("@k" + c.Ordinal, row [c, DataRowVersion.Original], DbType.Object));
						wheres.Add (n + "<=>@k" + c.Ordinal);
					}
				}
				if (row.RowState == DataRowState.Added)
					ExecuteNonQuery ("insert into " + tableName + " (" + string.Join (",", names) + ") values (" + string.Join (",", values) + ")", ps);
				else if (row.RowState == DataRowState.Deleted)
					ExecuteNonQuery ("delete from " + tableName + " where " + string.Join (" and ", wheres), ps);
				else
					ExecuteNonQuery ("update " + tableName + " set " + string.Join (",", sets) + " where " + string.Join (" and ", wheres), ps);
			}
			ds.AcceptChanges ();
			return ds;
		}
	}
}
