/*
 * Loads rows from two database tables into keyed collections of row objects, and supplies the
 * database helper both collections use. Each collection's Init builds a select with optional where
 * and order by text, opens a CDBBase for the server identifier given at construction, and fills a
 * DataSet. It then closes that connection, wraps each row through OpenData and keys the object by
 * its HangBiaoShi text. CDBBase's static helpers each create, open and close their own connection
 * for a serverId, while GetMaxHangBiaoShi hands out counter values from G_BiaoLiuShuiHao inside a
 * transaction. Count and Clear dereference _cols, which stays null until Init runs.
 */
namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi {
	using System;
	/// <summary>
	/// Holds CJiGouFenLei objects built from DW_JiGouFenLei rows, keyed by HangBiaoShi text,
	/// together with the DataSet they were read from.
	/// </summary>
	public class CJiGouFenLei_Cols {
		/// <summary>
		/// Null until Init; Init and each of its failure paths replace it with a new, empty
		/// instance.
		/// </summary>
		private PRITATO.Command.Collection.Cols _cols = null;
		/// <summary>
		/// DataSet from the last successful Init; set to null by Clear and by any failed Init.
		/// </summary>
		private System.Data.DataSet _ds = null;
		/// <summary>
		/// Passed both to CDBBase and to every CJiGouFenLei, so the query and the row objects use
		/// the same connection settings.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "";

		public CJiGouFenLei_Cols(string asFuWuQiBiaoShi) {
			strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
		}

		/// <summary>
		/// Throws a NullReferenceException if Init has not run yet, because _cols is still null.
		/// </summary>
		public int Count {
			get {
				return (_cols.Count);
			}
		}

		/// <summary>
		/// Exposes the raw rows, including columns a CJiGouFenLei may not map; null after a failed
		/// Init or Clear.
		/// </summary>
		public System.Data.DataSet ds {
			get {
				return _ds;
			}
		}

		/// <summary>
		/// Any exception, whether from an out-of-range index, a failed cast or a null _cols,
		/// becomes a null return, so a null result cannot tell a missing item from an error.
		/// </summary>
		public PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLei Item (int index) {
			try {
				return ((CJiGouFenLei)(_cols.Item (index)));
			}
			catch (System.Exception e) {
				string strErr = e.Message;
				return (null);
			}
		}

		/// <summary>
		/// Keys are the HangBiaoShi values converted to text in Init, so a row with HangBiaoShi 12
		/// is found under "12".
		/// </summary>
		public PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLei Item (string key) {
			try {
				return ((CJiGouFenLei)(_cols.Item (key)));
			}
			catch (System.Exception e) {
				string strErr = e.Message;
				return (null);
			}
		}

		/// <summary>
		/// Unlike Item, Add and Remove, this has no try block and throws when Init has not run.
		/// </summary>
		public void Clear () {
			_ds = null;
			_cols.Clear ();
		}

		/// <summary>
		/// Any exception from the underlying Add is caught, so a rejected add gives the caller no
		/// signal.
		/// </summary>
		public void Add (string key, PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLei item) {
			try {
				_cols.Add (key, item);
			}
			catch (System.Exception e) {
				string strErr = e.Message;
			}
		}

		/// <summary>
		/// Failures are swallowed, as in Add.
		/// </summary>
		public void Remove (string key) {
			try {
				_cols.Remove (key);
			}
			catch (System.Exception e) {
				string strErr = e.Message;
			}
		}

		public void Remove (int index) {
			try {
				_cols.Remove (index);
			}
			catch (System.Exception e) {
				string strErr = e.Message;
			}
		}

		/// <summary>
		/// Returns "" on success or an error message; on any failure _cols is left empty and _ds
		/// null, so a partial load is never kept. Filter and sort text are appended as given:
		/// Init("CiXu &gt; 0", "CiXu") yields "... From DW_JiGouFenLei Where CiXu &gt; 0 Order By
		/// CiXu".
		/// </summary>
		public String Init (String asFilter, String asSort) {
			String strError = "";
			try {
				String strSQL = "";
				// Fresh containers at the start keep a repeated Init from mixing in rows from an
				// earlier load.
				_cols = new PRITATO.Command.Collection.Cols ();
				_ds = new System.Data.DataSet ();
				strSQL = "select HangBiaoShi,JiLuLeiXing,KuangJiaBiaoShi,JieDianBiaoShi,BiaoShi,MingCheng,MingChengBiaoTi,CiXu,YiJiDanWeiBiaoShi,ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi,ZuBiaoShi,YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi,ZuJieDianBiaoShi,JieDianJiBie,JieDianZhuangTai,XianShi,ZaiLiZhiZhuangTai,BeiYongZiFu,BeiYongZi,BanBenHao,YuanXiTongDaiMa,DanWeiDuiZhaoMa,JianCheng,DanHanHao,DaZongHao,LiJuanBiaoShi,XFDanWeiMa,YeWuRenYuan,WenJianGuiDaiMa,XianShiQuanXian,LianJieDiZhi,MuBiaoYeMian1,XianShiZhuYe1,JieDianBiaoShi1,JieDianBiaoShi2,JieDianBiaoShi3,MingCheng1,MingCheng2,MingCheng3,IsLingDao1,IsLingDao2,IsLingDao3,WaiDanWeiXianShi,ZhuGangWeiBiaoZhi,ZhiWu,ZhuangTai,QianMingXinXi,siyouzuyonghubiaoshi From DW_JiGouFenLei";
				// Only the empty string leaves out the clause.
				if (asFilter != "")
					strSQL = strSQL + " Where " + asFilter;
				if (asSort != "")
					strSQL = strSQL + " Order By " + asSort;
				// A dedicated CDBBase is opened for this query, then closed and cleared before the
				// row objects are built, so no connection is held while OpenData runs.
				PRITATO.JALDADOR.Manager.CDBBase DBOperate = new PRITATO.JALDADOR.Manager.CDBBase (strCurFuWuQiBiaoShi);
				DBOperate.DataAccessManage.Open ();
				_ds = DBOperate.DataAccessManage.ExecuteDataset (strSQL, "DW_JiGouFenLei");
				DBOperate.DataAccessManage.Close ();
				DBOperate.Clear ();
				DBOperate = null;

				// Reads Tables[0], the table the fill above named DW_JiGouFenLei.
				for (int i = 0; i < _ds.Tables [0].Rows.Count; i++) {
					PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLei objNew = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLei (strCurFuWuQiBiaoShi);
					strError = objNew.OpenData (_ds.Tables [0].Rows [i]);
					// The first row whose OpenData returns a message discards everything loaded so
					// far and ends the loop; that message becomes the return value.
					if (strError != "") {
						_cols = new PRITATO.Command.Collection.Cols ();
						_ds = null;
						break;
					}
					_cols.Add ((objNew.HangBiaoShi).ToString (), objNew);
				}
			}
			catch (System.Exception e) {
				// Also reached when the query fails or the DataSet has no table, with the same
				// reset as a row failure.
				_cols = new PRITATO.Command.Collection.Cols ();
				_ds = null;
				strError = e.Message;
			}
			return (strError);
		}
	}}
namespace PRITATO.JALDADOR.Manager {
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using PRITATO.DataAccess.util;
	using PRITATO.DataAccess;

	/// <summary>
	/// Wraps one data access object for one server identifier, plus static helpers that each build
	/// their own connection from a serverId.
	/// </summary>
	public class CDBBase {
		#region 声明变量
		/// <summary>
		/// Created by the constructors; Clear closes it and sets it to null.
		/// </summary>
		private IDataAccess objDA = null;
		/// <summary>
		/// Identifier used by the parameterless constructor and by GetMaxHangBiaoShi for its own
		/// connection.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
		/// <summary>
		/// Value GetMaxHangBiaoShi returns the first time a table and field pair is seen.
		/// </summary>
		private int iServerInitId = 1;
		/// <summary>
		/// Amount GetMaxHangBiaoShi adds per call; public, and also exposed through Step.
		/// </summary>
		public Int32 iStep = 4;
		#endregion


		#region 公开属性
		/// <summary>
		/// Callers open and close this themselves, as the collection Init methods do.
		/// </summary>
		public PRITATO.DataAccess.IDataAccess DataAccessManage {
			get {
				return this.objDA;
			}
		}

		public int ServerInitId {
			get {
				return this.iServerInitId;
			}
			set {
				iServerInitId = value;
			}
		}
		public Int32 Step {
			get {
				return this.iStep;
			}
			set {
				iStep = value;
			}
		}
		#endregion




		//获得数据访问类实例对象
		public CDBBase () {
			// Connects to the default identifier held in strCurFuWuQiBiaoShi.
			DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			// The DefaultProvider string is parsed into the enum, and the enum's name then selects
			// the connection string for the server identifier.
			objDP.DataProvider = (PRITATO.DataAccess.DataProvider)PRITATO.DataAccess.util.DataHelper.StringValueToEnum (typeof (PRITATO.DataAccess.DataProvider), PRITATO.DataAccess.util.DataAccessUtil.DefaultProvider);
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), strCurFuWuQiBiaoShi);
			objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
		}

		/// <summary>
		/// Same setup as the parameterless constructor, for the identifier passed in.
		/// </summary>
		public CDBBase (String asFuWuQiBiaoShi) {
			strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
			DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.DataProvider = (PRITATO.DataAccess.DataProvider)PRITATO.DataAccess.util.DataHelper.StringValueToEnum (typeof (PRITATO.DataAccess.DataProvider), PRITATO.DataAccess.util.DataAccessUtil.DefaultProvider);
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), strCurFuWuQiBiaoShi);
			objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
		}


		/// <summary>
		/// DataProvider is not set here, so the connection string lookup uses the
		/// DatabaseProperty's initial provider rather than DefaultProvider. Failures reach the
		/// caller as a plain Exception carrying only the original message.
		/// </summary>
		public static System.Data.DataSet ExecuteDataSet (String sqlCommandText, String tableName, String serverId) {
			IDataAccess objDA = null;
			System.Data.DataSet ds = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				ds = objDA.ExecuteDataset (sqlCommandText);
				// Renaming the first table lets callers address it by tableName.
				ds.Tables [0].TableName = tableName;
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return ds;
		}//public static System.Data.DataSet ExecuteDataSet(string sqlCommandText,string tableName,string serverId)

		/// <summary>
		/// Same as the overload above, but the table keeps whatever name the data access layer
		/// gives it.
		/// </summary>
		public static System.Data.DataSet ExecuteDataSet (String sqlCommandText, String serverId) {
			IDataAccess objDA = null;
			System.Data.DataSet ds = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				ds = objDA.ExecuteDataset (sqlCommandText);
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return ds;
		}//public static System.Data.DataSet ExecuteDataSet(string sqlCommandText,string serverId)

		/// <summary>
		/// Parameterised form; the values in qc are passed along with the command text.
		/// </summary>
		public static System.Data.DataSet ExecuteDataSet (String sqlCommandText, String serverId, QueryParameterCollection qc) {
			IDataAccess objDA = null;
			System.Data.DataSet ds = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				ds = objDA.ExecuteDataset (sqlCommandText, qc);
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return ds;
		}

		/// <summary>
		/// Returns true when the command completes; any failure is rethrown, so false never reaches
		/// the caller.
		/// </summary>
		public static bool ExecuteNonQuery (String sqlCommandText, String serverId) {
			bool bolFlag = false;
			IDataAccess objDA = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				objDA.ExecuteNonQuery (sqlCommandText);

				bolFlag = true;
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return bolFlag;
		}

		/// <summary>
		/// Hands out the next counter value for a table and field pair from G_BiaoLiuShuiHao, or -1
		/// on failure. In the third case liuShuiHao holds a HangBiaoShi and iHangBiaoShi holds the
		/// counter value returned. Empty table: inserts row 1 and returns ServerInitId. Pair
		/// absent, max HangBiaoShi 9, Step 4: inserts row 13 with counter ServerInitId and returns
		/// it. Pair present with counter 17: updates it to 21 and returns 21.
		/// </summary>
		public Int64 GetMaxHangBiaoShi (String asTableName, String asFieldName, int intStep) {
			long iHangBiaoShi = -1;
			// Quotes are doubled because both names are embedded in SQL string literals.
			string strTableName = asTableName.Trim ().Replace ("'", "''");
			string strFieldName = asFieldName.Trim ().Replace ("'", "''");
			// The outer select yields one identical row per row in G_BiaoLiuShuiHao, and none when
			// the table is empty; only row 0 is read.
			string sqlSelect = "Select (Select Max( HangBiaoShi) From G_BiaoLiuShuiHao ) As HangBiaoShi,";
			sqlSelect = sqlSelect + " (Select Max(LiuShuiHao) From G_BiaoLiuShuiHao Where BiaoMing='" + strTableName + "' And ZiDuanMing='" + strFieldName + "') As LiuShuiHao";
			sqlSelect = sqlSelect + " From G_BiaoLiuShuiHao";
			IDataAccess objDA = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.DataProvider = (PRITATO.DataAccess.DataProvider)PRITATO.DataAccess.util.DataHelper.StringValueToEnum (typeof (PRITATO.DataAccess.DataProvider), PRITATO.DataAccess.util.DataAccessUtil.DefaultProvider);
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), strCurFuWuQiBiaoShi);
			objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);

			Int64 liuShuiHao = 0;
			DataSet ds = new DataSet ();
			try {
				objDA.Open ();
				// The read and the insert or update share one transaction, so the counter is read
				// and advanced as one unit.
				objDA.BeginTransaction ();
				ds = objDA.ExecuteDataset (sqlSelect, ds, "G_BiaoLiuShuiHao");
				if (ds.Tables [0].Rows.Count == 0) {
					iHangBiaoShi = this.iServerInitId;
					sqlSelect = "Insert G_BiaoLiuShuiHao(HangBiaoShi,BiaoMing,ZiDuanMing,LiuShuiHao) values (1,'" + strTableName + "','" + strFieldName + "'," + iHangBiaoShi.ToString () + ")";
				}
				else {
					if (Convert.IsDBNull (ds.Tables [0].Rows [0] ["LiuShuiHao"])) {
						iHangBiaoShi = this.iServerInitId;
						liuShuiHao = Convert.ToInt64 (ds.Tables [0].Rows [0] ["HangBiaoShi"]) + this.iStep;
						sqlSelect = "Insert G_BiaoLiuShuiHao(HangBiaoShi,BiaoMing,ZiDuanMing,LiuShuiHao) values (" + liuShuiHao.ToString () + ",'" + strTableName + "','" + strFieldName + "'," + iHangBiaoShi.ToString () + ")";
					}
					else {
						liuShuiHao = Convert.ToInt64 (ds.Tables [0].Rows [0] ["HangBiaoShi"]);
						iHangBiaoShi = Convert.ToInt64 (ds.Tables [0].Rows [0] ["LiuShuiHao"]) + this.iStep;
						sqlSelect = "Update G_BiaoLiuShuiHao Set LiuShuiHao=" + iHangBiaoShi.ToString () + " Where BiaoMing='" + strTableName + "' And ZiDuanMing='" + strFieldName + "'";
					}
				}
				objDA.ExecuteNonQuery (sqlSelect);
				objDA.CommitTransaction ();
			}
			catch (Exception e) {
				sqlSelect = e.Message + ":" + sqlSelect;
				iHangBiaoShi = -1;
			}
			finally {
				objDA.Close ();
				ds.Dispose ();
			}
			return iHangBiaoShi;
		}

		/// <summary>
		/// Uses "HangBiaoShi" as the field name and the instance's Step.
		/// </summary>
		public Int64 GetMaxHangBiaoShi (String tableName) {
			Int64 iHangBiaoShi = 0;
			iHangBiaoShi = GetMaxHangBiaoShi (tableName, "HangBiaoShi", this.iStep);
			return iHangBiaoShi;
		}

		/// <summary>
		/// Writes the changes in dsTable to tableName and returns whatever DataSet the data access
		/// layer hands back.
		/// </summary>
		public static System.Data.DataSet UpdateDataSet (System.Data.DataSet ds, String dsTable, String tableName, String serverId) {
			System.Data.DataSet newds = null;
			IDataAccess objDA = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				newds = objDA.UpdateDataSet (ds, dsTable, tableName);
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return newds;
		}//public static System.Data.DataSet UpdateDataSet(System.Data.DataSet ds,string dsTable,string tableName,string serverId)

		/// <summary>
		/// Returns GetNetId's value or throws; the initial -100 is replaced or never returned. The
		/// identifier is fixed at "PRITATO_JALDADOR".
		/// </summary>
		public static int GetRowID (String tableName) {
			int rowid = -100;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			try {
				String databaseType = objDP.DataProvider.ToString ();
				PRITATO.DataAccess.util.SystemIdManager sysIdManage = new PRITATO.DataAccess.util.SystemIdManager (databaseType, "PRITATO_JALDADOR");
				rowid = sysIdManage.GetNetId (tableName);
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			return rowid;
		}//public static int GetRowID(string tableName)

		/// <summary>
		/// Same as the overload above, for the identifier passed in.
		/// </summary>
		public static int GetRowID (String tableName, String asCurFuWuQiBiaoShi) {
			int rowid = -100;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			try {
				String databaseType = objDP.DataProvider.ToString ();
				PRITATO.DataAccess.util.SystemIdManager sysIdManage = new PRITATO.DataAccess.util.SystemIdManager (databaseType, asCurFuWuQiBiaoShi);
				rowid = sysIdManage.GetNetId (tableName);
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			return rowid;
		}

		/// <summary>
		/// "0 &lt;&gt; 0" is never true, so the result has the table's columns and no rows.
		/// </summary>
		public static System.Data.DataSet ReadBlankRow (String tableName, String serverId) {
			String sql = "SELECT * FROM " + tableName + " WHERE  0 <> 0";
			return ReadBlankRow (sql, tableName, serverId);
		}

		/// <summary>
		/// Accepts any select text and names the first result table tableName.
		/// </summary>
		public static System.Data.DataSet ReadBlankRow (String selectCommandText, String tableName, String serverId) {
			IDataAccess objDA = null;
			System.Data.DataSet ds = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				ds = objDA.ExecuteDataset (selectCommandText);
				ds.Tables [0].TableName = tableName;
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return ds;
		}//public static System.Data.DataSet ReadBlankRow(string selectCommandText,string tableName,string serverId) 

		/// <summary>
		/// Runs listCommand[i] with paramList[i] for each i, so paramList needs an entry for every
		/// command, each a QueryParameterCollection. Returns true or throws.
		/// </summary>
		public static bool ExecuteCommandList (ArrayList listCommand, ArrayList paramList, String serverId) {
			bool bolFlag = false;
			IDataAccess objDA = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);

			try {
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				objDA.BeginTransaction ();
				for (int i = 0; i < listCommand.Count; i++) {
					objDA.ExecuteNonQuery (listCommand [i].ToString (), (PRITATO.DataAccess.QueryParameterCollection)paramList [i]);
				}
				bolFlag = true;
				objDA.CommitTransaction ();
			}
			catch (Exception ex) {
				// Rolling back before rethrowing undoes the commands that already ran in this
				// call.
				objDA.RollBackTransaction ();
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return bolFlag;
		}

		/// <summary>
		/// Returns the table's maximum HangBiaoShi plus a fixed 4, ignoring the instance Step. For
		/// example, a maximum of 21 gives 25. Returns -1 when no DataSet or no row comes back.
		/// </summary>
		public static int GetNewRowId (String tablName, String serverId) {
			int irowid = -1;
			int iStep = 4;
			IDataAccess objDA = null;
			PRITATO.DataAccess.DatabaseProperty objDP = null;
			objDP = new PRITATO.DataAccess.DatabaseProperty ();
			objDP.ConnectionString = PRITATO.DataAccess.util.DataAccessUtil.GetDataAccessConnectString (objDP.DataProvider.ToString (), serverId);
			try {
				string sql = "Select Max(HangBiaoShi) From {0}";
				sql = string.Format (sql, tablName);
				objDA = PRITATO.DataAccess.DataAccessFactory.CreateDataAccess (objDP);
				objDA.Open ();
				DataSet ds = objDA.ExecuteDataset (sql);
				if (ds != null && ds.Tables [0].Rows.Count > 0) {
					// Max over an empty table gives one NULL row, so an empty table yields 4.
					if (ds.Tables [0].Rows [0] [0] != Convert.DBNull) {
						irowid = int.Parse (ds.Tables [0].Rows [0] [0].ToString ()) + iStep;
					}
					else {
						irowid = iStep;
					}
				}
			}
			catch (Exception ex) {
				throw new Exception (ex.Message);
			}
			finally {
				objDA.Close ();
			}
			return irowid;
		}

		/// <summary>
		/// Returns "" or the close error; objDA is null either way, so DataAccessManage returns
		/// null afterwards.
		/// </summary>
		public String Clear () {
			try {
				this.objDA.Close ();
				this.objDA = null;
				return "";
			}

			catch (Exception e) {
				this.objDA = null;
				return (e.Message);
			}
		}
	}
}
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi {
	using System;
	/// <summary>
	/// Same pattern as CJiGouFenLei_Cols, holding CZhuTiCi objects for G_ZhuTiCi rows keyed by
	/// HangBiaoShi text.
	/// </summary>
	public class CZhuTiCi_Cols {
		private PRITATO.Command.Collection.Cols _cols = null;
		private System.Data.DataSet _ds = null;
		private string strCurFuWuQiBiaoShi = "";

		public CZhuTiCi_Cols(string asFuWuQiBiaoShi) {
			strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
		}

		public int Count {
			get {
				return (_cols.Count);
			}
		}

		public System.Data.DataSet ds {
			get {
				return _ds;
			}
		}

		public PRITATO.JALDADOR.Manager.XinXiGuanLi.CZhuTiCi Item (int index) {
			try {
				return ((CZhuTiCi)(_cols.Item (index)));
			}
			catch (System.Exception e) {
				string strErr = e.Message;
				return (null);
			}
		}

		public PRITATO.JALDADOR.Manager.XinXiGuanLi.CZhuTiCi Item (string key) {
			try {
				return ((CZhuTiCi)(_cols.Item (key)));
			}
			catch (System.Exception e) {
				string strErr = e.Message;
				return (null);
			}
		}

		public void Clear () {
			_ds = null;
			_cols.Clear ();
		}

		public void Add (string key, PRITATO.JALDADOR.Manager.XinXiGuanLi.CZhuTiCi item) {
			try {
				_cols.Add (key, item);
			}
			catch (System.Exception e) {
				string strErr = e.Message;
			}
		}

		public void Remove (string key) {
			try {
				_cols.Remove (key);
			}
			catch (System.Exception e) {
				string strErr = e.Message;
			}
		}

		public void Remove (int index) {
			try {
				_cols.Remove (index);
			}
			catch (System.Exception e) {
				string strErr = e.Message;
			}
		}

		/// <summary>
		/// Returns "" on success or an error message, with _cols emptied and _ds set to null on
		/// failure; filter and sort are appended as given.
		/// </summary>
		public String Init (String asFilter, String asSort) {
			String strError = "";
			try {
				String strSQL = "";
				_cols = new PRITATO.Command.Collection.Cols ();
				_ds = new System.Data.DataSet ();
				strSQL = "select HangBiaoShi,GuanLianBiaoShi,FenLeiBiaoShi,FenJi,MingCheng,CiXu,DanWeiBiaoShi,ShuoMing,XianShi,BanBenHao,BeiYongZiFu,BeiYongZi,GuoJiaBiaoShi,GuoJiaMingCheng From G_ZhuTiCi";
				if (asFilter != "")
					strSQL = strSQL + " Where " + asFilter;
				if (asSort != "")
					strSQL = strSQL + " Order By " + asSort;
				// The connection is closed and cleared before the row objects are built.
				PRITATO.JALDADOR.Manager.CDBBase DBOperate = new PRITATO.JALDADOR.Manager.CDBBase (strCurFuWuQiBiaoShi);
				DBOperate.DataAccessManage.Open ();
				_ds = DBOperate.DataAccessManage.ExecuteDataset (strSQL, "G_ZhuTiCi");
				DBOperate.DataAccessManage.Close ();
				DBOperate.Clear ();
				DBOperate = null;

				for (int i = 0; i < _ds.Tables [0].Rows.Count; i++) {
					PRITATO.JALDADOR.Manager.XinXiGuanLi.CZhuTiCi objNew = new PRITATO.JALDADOR.Manager.XinXiGuanLi.CZhuTiCi (strCurFuWuQiBiaoShi);
					strError = objNew.OpenData (_ds.Tables [0].Rows [i]);
					// The first OpenData failure discards all rows loaded so far and is returned.
					if (strError != "") {
						_cols = new PRITATO.Command.Collection.Cols ();
						_ds = null;
						break;
					}
					_cols.Add ((objNew.HangBiaoShi).ToString (), objNew);
				}
			}
			catch (System.Exception e) {
				_cols = new PRITATO.Command.Collection.Cols ();
				_ds = null;
				strError = e.Message;
			}
			return (strError);
		}
	}}
