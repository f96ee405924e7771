using PRITATO.JALDADOR.Manager;

// Direct reads and writes of the test database, through the project's own CDBBase.
static class Db {
	public const string S = "PRITATO_JALDADOR";

	public static string Scalar (string sql) {
		System.Data.DataTable t = CDBBase.ExecuteDataSet (sql, S).Tables [0];
		// No row gives null, and a NULL cell gives an empty string, since DBNull prints as empty.
		return t.Rows.Count == 0 ? null : t.Rows [0] [0].ToString ();
	}

	public static void Exec (string sql) { CDBBase.ExecuteNonQuery (sql, S); }
}
