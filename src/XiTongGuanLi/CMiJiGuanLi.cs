/*
 * Loads, edits, saves and deletes rows of the G_MiJiKongZhi table, one row per object, keyed by
 * HangBiaoShi. The eleven column values live in private fields, where -1 and an empty string stand
 * for "no value". NewData resets the fields and marks the object as new, while either OpenData
 * overload fills the fields and clears that mark. SaveData then writes through a DataSet, adding a
 * row when new or not found and changing the row in place otherwise. InsertSQL and UpdateSQL only
 * build SQL text from the same fields, and the delete methods remove rows by key inside a
 * transaction, returning an empty string on success or a message on failure.
 */
using System;
using System.Data; 


using PRITATO.DataAccess;


namespace PRITATO.JALDADOR.Manager.XiTongGuanLi
{
	public class CMiJiGuanLi   
	{
		/// <summary>
		/// Long fields start at -1 and string fields at "". InsertSQL leaves out any column still
		/// holding these values, UpdateSQL writes null for empty strings but writes -1 as is, and
		/// SaveData writes both as they are.
		/// </summary>
		private long lngHangBiaoShi = -1; 
		private long lngDengLuFangShiBiaoShi = -1; 
		private string strDengLuFangShiMingCheng = ""; 
		private long lngMiJiBiaoShi = -1; 
		private string strMiJiMingCheng = ""; 
		private long lngCiXu = -1; 
		private string strShuoMing = ""; 
		private string strBeiZhu = ""; 
		private long lngBanBenHao = -1; 
		private string strBeiYongZiFu = ""; 
		private long lngBeiYongZi = -1; 
		/// <summary>
		/// Chooses the query in SaveData: true selects an empty table so a row is added, false
		/// selects the row by key so it is changed.
		/// </summary>
		private bool isNew = true; 

		/// <summary>
		/// Connection identifier handed to every CDBBase this class creates; the constructor sets
		/// it.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "";


		public CMiJiGuanLi()
		{
			strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
		}

        #region 属性
        public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}
			set
			{
				lngHangBiaoShi = value;
			}
		} 
	 

		public long DengLuFangShiBiaoShi
		{
			get
			{
				return lngDengLuFangShiBiaoShi;
			}
			set
			{
				lngDengLuFangShiBiaoShi = value;
			}
		} 
	 

		public string DengLuFangShiMingCheng
		{
			get
			{
				return strDengLuFangShiMingCheng;
			}
			set
			{
				strDengLuFangShiMingCheng = value;
			}
		} 
	 

		public long MiJiBiaoShi
		{
			get
			{
				return lngMiJiBiaoShi;
			}
			set
			{
				lngMiJiBiaoShi = value;
			}
		} 
	 

		public string MiJiMingCheng
		{
			get
			{
				return strMiJiMingCheng;
			}
			set
			{
				strMiJiMingCheng = value;
			}
		} 
	 

		public long CiXu
		{
			get
			{
				return lngCiXu;
			}
			set
			{
				lngCiXu = value;
			}
		} 
	 

		public string ShuoMing
		{
			get
			{
				return strShuoMing;
			}
			set
			{
				strShuoMing = value;
			}
		} 
	 

		public string BeiZhu
		{
			get
			{
				return strBeiZhu;
			}
			set
			{
				strBeiZhu = value;
			}
		} 
	 

		public long BanBenHao
		{
			get
			{
				return lngBanBenHao;
			}
			set
			{
				lngBanBenHao = value;
			}
		} 
	 

		public string BeiYongZiFu
		{
			get
			{
				return strBeiYongZiFu;
			}
			set
			{
				strBeiYongZiFu = value;
			}
		} 
	 

		public long BeiYongZi
		{
			get
			{
				return lngBeiYongZi;
			}
			set
			{
				lngBeiYongZi = value;
			}
		} 
 
        #endregion

        //新建
        public string NewData()
		{
			try
			{

				// Resetting every field to its sentinel means a following SaveData finds no row
				// and takes a fresh key from GetMaxHangBiaoShi.
				isNew = true;


				lngHangBiaoShi = -1;
				lngDengLuFangShiBiaoShi = -1;
				strDengLuFangShiMingCheng = "";
				lngMiJiBiaoShi = -1;
				strMiJiMingCheng = "";
				lngCiXu = -1;
				strShuoMing = "";
				strBeiZhu = "";
				lngBanBenHao = -1;
				strBeiYongZiFu = "";
				lngBeiYongZi = -1;
 
				return "";
			}
			catch (System.Exception  e) 
			{ 
				return e.Message;
			}
		}

		//根据标识打开数据
		public string OpenData(long alHangBiaoShi)
		{
			// The key is stored before it is checked, so even a rejected -1 replaces the previous
			// key.
			lngHangBiaoShi = alHangBiaoShi;
			
			if (lngHangBiaoShi  == -1) 
			{
				return "该行标识不存在！";
			}
                
			DataSet tmpDataSet = null;


			string tmpSQL ="";
			// The key comes from a long, so only an optional minus sign and digits reach the SQL
			// text.
			tmpSQL = " SELECT HangBiaoShi,DengLuFangShiBiaoShi,DengLuFangShiMingCheng,MiJiBiaoShi,MiJiMingCheng,CiXu,ShuoMing,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_MiJiKongZhi WHERE HangBiaoShi="+ lngHangBiaoShi.ToString() +" Order By HangBiaoShi ";

			//通过数据访问层装载数据集
			CDBBase tmpDB = new CDBBase(this.strCurFuWuQiBiaoShi);
			// The connection is closed before the rows are read; the filled DataSet stays readable
			// afterwards. These calls sit outside the try, so their exceptions reach the caller
			// instead of becoming a returned message.
			tmpDB.DataAccessManage.Open();
			tmpDataSet = tmpDB.DataAccessManage.ExecuteDataset( tmpSQL,"G_MiJiKongZhi");
			tmpDB.DataAccessManage.Close();
			tmpDB.Clear();
			tmpDB = null;




			try 
			{
				// An empty result returns the not-found message and leaves isNew as it was.
				if (tmpDataSet != null && tmpDataSet.Tables[0].Rows.Count > 0) 
				{
					DataRow tmpRow = tmpDataSet.Tables[0].Rows[0];
                    
					// Each column is copied only when it is neither DBNull nor empty. Otherwise
					// the field keeps what it held before, so a null BeiZhu after loading another
					// row leaves that row's BeiZhu in place.
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "") 
					{
						// Convert.ToInt64 throws on non-numeric text. The catch then returns the
						// message, and fields assigned before that column keep their new values.
						lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					} 

					if (tmpRow["DengLuFangShiBiaoShi"] != System.DBNull.Value && tmpRow["DengLuFangShiBiaoShi"].ToString() != "") 
					{
						lngDengLuFangShiBiaoShi = System.Convert.ToInt64(tmpRow["DengLuFangShiBiaoShi"].ToString());
					} 

					if (tmpRow["DengLuFangShiMingCheng"] != System.DBNull.Value && tmpRow["DengLuFangShiMingCheng"].ToString() != "") 
					{
						strDengLuFangShiMingCheng = tmpRow["DengLuFangShiMingCheng"].ToString();
					} 

					if (tmpRow["MiJiBiaoShi"] != System.DBNull.Value && tmpRow["MiJiBiaoShi"].ToString() != "") 
					{
						lngMiJiBiaoShi = System.Convert.ToInt64(tmpRow["MiJiBiaoShi"].ToString());
					} 

					if (tmpRow["MiJiMingCheng"] != System.DBNull.Value && tmpRow["MiJiMingCheng"].ToString() != "") 
					{
						strMiJiMingCheng = tmpRow["MiJiMingCheng"].ToString();
					} 

					if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString() != "") 
					{
						lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
					} 

					if (tmpRow["ShuoMing"] != System.DBNull.Value && tmpRow["ShuoMing"].ToString() != "") 
					{
						strShuoMing = tmpRow["ShuoMing"].ToString();
					} 

					if (tmpRow["BeiZhu"] != System.DBNull.Value && tmpRow["BeiZhu"].ToString() != "") 
					{
						strBeiZhu = tmpRow["BeiZhu"].ToString();
					} 

					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "") 
					{
						lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					} 

					if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "") 
					{
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					} 

					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "") 
					{
						lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					} 


					tmpRow = null;


				}
				else
				{
					return "该行标识不存在！";
				}
				tmpDataSet = null;

				// Reached only when a row was found, so only then does a later SaveData update
				// instead of insert.
				isNew = false;
				return "";
			}
			catch (System.Exception e) 
			{
				return e.Message.ToString();

			}
        
		}

		//根据记录集赋值
		public string OpenData(DataRow tmpRow)
		{
			try 
			{
				// A null row copies nothing, yet the object is still marked as not new and an
				// empty string is returned.
				if (tmpRow != null) 
				{
                    
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "") 
					{
						lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					} 

					if (tmpRow["DengLuFangShiBiaoShi"] != System.DBNull.Value && tmpRow["DengLuFangShiBiaoShi"].ToString() != "") 
					{
						lngDengLuFangShiBiaoShi = System.Convert.ToInt64(tmpRow["DengLuFangShiBiaoShi"].ToString());
					} 

					if (tmpRow["DengLuFangShiMingCheng"] != System.DBNull.Value && tmpRow["DengLuFangShiMingCheng"].ToString() != "") 
					{
						strDengLuFangShiMingCheng = tmpRow["DengLuFangShiMingCheng"].ToString();
					} 

					if (tmpRow["MiJiBiaoShi"] != System.DBNull.Value && tmpRow["MiJiBiaoShi"].ToString() != "") 
					{
						lngMiJiBiaoShi = System.Convert.ToInt64(tmpRow["MiJiBiaoShi"].ToString());
					} 

					if (tmpRow["MiJiMingCheng"] != System.DBNull.Value && tmpRow["MiJiMingCheng"].ToString() != "") 
					{
						strMiJiMingCheng = tmpRow["MiJiMingCheng"].ToString();
					} 

					if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString() != "") 
					{
						lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
					} 

					if (tmpRow["ShuoMing"] != System.DBNull.Value && tmpRow["ShuoMing"].ToString() != "") 
					{
						strShuoMing = tmpRow["ShuoMing"].ToString();
					} 

					if (tmpRow["BeiZhu"] != System.DBNull.Value && tmpRow["BeiZhu"].ToString() != "") 
					{
						strBeiZhu = tmpRow["BeiZhu"].ToString();
					} 

					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "") 
					{
						lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					} 

					if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "") 
					{
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					} 

					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "") 
					{
						lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					} 

                
				}
				isNew = false;
				return "";
			}
			catch(System.Exception e) 
			{ 
				return e.Message.ToString(); 
			}
        
		}

		//添加记录的语句
		public virtual string InsertSQL()
		{
			string str1 = "";
			string str2 = "";
			string str3 = "";
 
			// A missing key is filled at once from GetMaxHangBiaoShi and kept in the field, so a
			// second call reuses that key, and SaveData later sees it too.
			if (lngHangBiaoShi == -1) 
			{
				//取得下一个标识
				CDBBase tmpDBI = new CDBBase(this.strCurFuWuQiBiaoShi);
				lngHangBiaoShi = tmpDBI.GetMaxHangBiaoShi("G_MiJiKongZhi");
				tmpDBI.DataAccessManage.Close();
				tmpDBI.Clear();
				tmpDBI = null;

			} 

			// str3 is empty before the first column and a comma after it. With only HangBiaoShi=5
			// and MiJiMingCheng="O'K" set, the result is " Insert into G_MiJiKongZhi
			// (HangBiaoShi,MiJiMingCheng) values(5,'O''K')".
			if (lngHangBiaoShi != -1) 
			{

				str1 = str1 + str3 +"HangBiaoShi"; 
				str2 = str2 + str3 +"" + lngHangBiaoShi + ""; 
 
				str3 = ",";
			} 

			if (lngDengLuFangShiBiaoShi != -1) 
			{

				str1 = str1 + str3 +"DengLuFangShiBiaoShi"; 
				str2 = str2 + str3 +"" + lngDengLuFangShiBiaoShi + ""; 
 
				str3 = ",";
			} 

			if (strDengLuFangShiMingCheng != "") 
			{

				str1 = str1 + str3 +"DengLuFangShiMingCheng"; 
				// Each single quote is doubled so it is read as part of the string literal, not as
				// its end.
				str2 = str2 + str3 +"'" + strDengLuFangShiMingCheng.Replace("'", "''") + "'"; 
 
				str3 = ",";
			} 

			if (lngMiJiBiaoShi != -1) 
			{

				str1 = str1 + str3 +"MiJiBiaoShi"; 
				str2 = str2 + str3 +"" + lngMiJiBiaoShi + ""; 
 
				str3 = ",";
			} 

			if (strMiJiMingCheng != "") 
			{

				str1 = str1 + str3 +"MiJiMingCheng"; 
				str2 = str2 + str3 +"'" + strMiJiMingCheng.Replace("'", "''") + "'"; 
 
				str3 = ",";
			} 

			if (lngCiXu != -1) 
			{

				str1 = str1 + str3 +"CiXu"; 
				str2 = str2 + str3 +"" + lngCiXu + ""; 
 
				str3 = ",";
			} 

			if (strShuoMing != "") 
			{

				str1 = str1 + str3 +"ShuoMing"; 
				str2 = str2 + str3 +"'" + strShuoMing.Replace("'", "''") + "'"; 
 
				str3 = ",";
			} 

			if (strBeiZhu != "") 
			{

				str1 = str1 + str3 +"BeiZhu"; 
				str2 = str2 + str3 +"'" + strBeiZhu.Replace("'", "''") + "'"; 
 
				str3 = ",";
			} 

			if (lngBanBenHao != -1) 
			{

				str1 = str1 + str3 +"BanBenHao"; 
				str2 = str2 + str3 +"" + lngBanBenHao + ""; 
 
				str3 = ",";
			} 

			if (strBeiYongZiFu != "") 
			{

				str1 = str1 + str3 +"BeiYongZiFu"; 
				str2 = str2 + str3 +"'" + strBeiYongZiFu.Replace("'", "''") + "'"; 
 
				str3 = ",";
			} 

			if (lngBeiYongZi != -1) 
			{

				str1 = str1 + str3 +"BeiYongZi"; 
				str2 = str2 + str3 +"" + lngBeiYongZi + ""; 
 
				str3 = ",";
			} 
 
			// The column list and the value list are built in the same order by the same
			// conditions, so they always stay the same length.
			string strSQL = " Insert into G_MiJiKongZhi (" + str1 + ")";
			strSQL = strSQL + " values(" + str2 + ")";
			return strSQL;

		}   

		//修改记录的语句
		public virtual string UpdateSQL()
		{
			string str1 = "";
			// Every column is written, unlike in InsertSQL. HangBiaoShi is set to its own value,
			// long fields go out even when -1, and empty strings become null.
			string strSQL = " update G_MiJiKongZhi set ";
			strSQL = strSQL + str1 + "HangBiaoShi";
			strSQL = strSQL + "="+ lngHangBiaoShi +"";
			str1 = ",";
			strSQL = strSQL + str1 + "DengLuFangShiBiaoShi";
			strSQL = strSQL + "="+ lngDengLuFangShiBiaoShi +"";
			str1 = ",";

			if (strDengLuFangShiMingCheng != "") 
			{
				 
				strSQL = strSQL + str1 + "DengLuFangShiMingCheng";
				strSQL = strSQL + "='"+ strDengLuFangShiMingCheng.Replace("'", "''") +"'";
				str1 = ",";
			}
			else 
			{
				strSQL = strSQL + str1 + "DengLuFangShiMingCheng";
				// An empty string field is stored as SQL null here, whereas SaveData writes it as
				// an empty string.
				strSQL += "=null";
				str1 = ",";

			}
			strSQL = strSQL + str1 + "MiJiBiaoShi";
			strSQL = strSQL + "="+ lngMiJiBiaoShi +"";
			str1 = ",";

			if (strMiJiMingCheng != "") 
			{
				 
				strSQL = strSQL + str1 + "MiJiMingCheng";
				strSQL = strSQL + "='"+ strMiJiMingCheng.Replace("'", "''") +"'";
				str1 = ",";
			}
			else 
			{
				strSQL = strSQL + str1 + "MiJiMingCheng";
				strSQL += "=null";
				str1 = ",";

			}
			strSQL = strSQL + str1 + "CiXu";
			strSQL = strSQL + "="+ lngCiXu +"";
			str1 = ",";

			if (strShuoMing != "") 
			{
				 
				strSQL = strSQL + str1 + "ShuoMing";
				strSQL = strSQL + "='"+ strShuoMing.Replace("'", "''") +"'";
				str1 = ",";
			}
			else 
			{
				strSQL = strSQL + str1 + "ShuoMing";
				strSQL += "=null";
				str1 = ",";

			}

			if (strBeiZhu != "") 
			{
				 
				strSQL = strSQL + str1 + "BeiZhu";
				strSQL = strSQL + "='"+ strBeiZhu.Replace("'", "''") +"'";
				str1 = ",";
			}
			else 
			{
				strSQL = strSQL + str1 + "BeiZhu";
				strSQL += "=null";
				str1 = ",";

			}
			strSQL = strSQL + str1 + "BanBenHao";
			strSQL = strSQL + "="+ lngBanBenHao +"";
			str1 = ",";

			if (strBeiYongZiFu != "") 
			{
				 
				strSQL = strSQL + str1 + "BeiYongZiFu";
				strSQL = strSQL + "='"+ strBeiYongZiFu.Replace("'", "''") +"'";
				str1 = ",";
			}
			else 
			{
				strSQL = strSQL + str1 + "BeiYongZiFu";
				strSQL += "=null";
				str1 = ",";

			}
			strSQL = strSQL + str1 + "BeiYongZi";
			strSQL = strSQL + "="+ lngBeiYongZi +"";
			str1 = ",";
			// Only the row whose key equals the field is changed; -1 matches whatever rows carry
			// that key.
			strSQL = strSQL + " where HangBiaoShi="+ lngHangBiaoShi +"";
			return strSQL;
  
		} 

		//保存数据(添加或修改)
		public string SaveData()
		{
			try 
			{
				DataSet tmpDataSet = null;
				string tmpSQL = "";
				// WHERE 1=2 returns no rows but still gives the column layout, so NewRow below
				// gets the right columns.
				if (isNew) 
				{
					tmpSQL = "SELECT HangBiaoShi,DengLuFangShiBiaoShi,DengLuFangShiMingCheng,MiJiBiaoShi,MiJiMingCheng,CiXu,ShuoMing,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_MiJiKongZhi WHERE 1=2 ";
				}
				else 
				{
					tmpSQL = "SELECT HangBiaoShi,DengLuFangShiBiaoShi,DengLuFangShiMingCheng,MiJiBiaoShi,MiJiMingCheng,CiXu,ShuoMing,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_MiJiKongZhi WHERE HangBiaoShi="+ lngHangBiaoShi.ToString();
				}
				//通过数据访问层装载数据集
				CDBBase tmpCDB = new CDBBase(this.strCurFuWuQiBiaoShi);
				tmpCDB.DataAccessManage.Open();
				tmpDataSet = tmpCDB.DataAccessManage.ExecuteDataset(tmpSQL,"G_MiJiKongZhi");

				DataRow tmpRow = null;
				// Zero rows happens for a new object and also for an old key no longer in the
				// table; both take a fresh key from GetMaxHangBiaoShi, replacing the field.
				if( tmpDataSet.Tables[0].Rows.Count < 1)
				{
					lngHangBiaoShi = tmpCDB.GetMaxHangBiaoShi("G_MiJiKongZhi");
					tmpRow = tmpDataSet.Tables[0].NewRow();					
				}
				else
				{
					tmpRow = tmpDataSet.Tables[0].Rows[0];					
				}
				  

				// Values are handed over as strings and the DataRow converts them to the column
				// types; a long at -1 is written as -1.
				tmpRow["HangBiaoShi"] = lngHangBiaoShi.ToString();
 
				tmpRow["DengLuFangShiBiaoShi"] = lngDengLuFangShiBiaoShi.ToString() ;
 
				tmpRow["DengLuFangShiMingCheng"] = strDengLuFangShiMingCheng.ToString() ;
 
				tmpRow["MiJiBiaoShi"] = lngMiJiBiaoShi.ToString() ;
 
				tmpRow["MiJiMingCheng"] = strMiJiMingCheng.ToString() ;
 
				tmpRow["CiXu"] = lngCiXu.ToString() ;
 
				tmpRow["ShuoMing"] = strShuoMing.ToString() ;
 
				tmpRow["BeiZhu"] = strBeiZhu.ToString() ;
 
				tmpRow["BanBenHao"] = lngBanBenHao.ToString() ;
 
				tmpRow["BeiYongZiFu"] = strBeiYongZiFu.ToString() ;
 
				tmpRow["BeiYongZi"] = lngBeiYongZi.ToString() ;
 
				// Only a row made by NewRow is Detached and must be added. A fetched row is
				// already in the table and is changed in place.
				if (tmpRow.RowState == DataRowState.Detached) 
				{
					tmpDataSet.Tables[0].Rows.Add(tmpRow);
				}

				// The changes are written back through the data access layer; an exception here
				// skips Close and Clear and becomes the returned message.
				tmpCDB.DataAccessManage.UpdateDataSet(tmpDataSet,tmpDataSet.Tables[0].TableName, tmpDataSet.Tables[0].TableName);
				// After a save the object counts as loaded, so the next save updates the same key.
				isNew = false;
				tmpCDB.DataAccessManage.Close();
				tmpCDB.Clear();
				tmpCDB = null;
 
				return "";
			}
			catch (System.Exception  e) 
			{
				return e.Message.ToString();
			}
						

		}
        
		//删除数据
		public  string DeleteData(string asHangBiaoShi)
		{
            
			// Created before the try so the catch can roll back and close the same connection.
			CDBBase tmpDB = new CDBBase(this.strCurFuWuQiBiaoShi);
			try 
			{
				string strSQL = "";
				if (asHangBiaoShi == "") return "传入的不是有效的权限标识串！";
				long tmpID;
				// Text that does not parse as a long is turned away before any connection is
				// opened. The parsed value, not the raw text, goes into the SQL.
				if (!long.TryParse(asHangBiaoShi, out tmpID)) return "传入的不是有效的权限标识串！";
                
				tmpDB.DataAccessManage.Open();
				tmpDB.DataAccessManage.BeginTransaction();
				strSQL = "DELETE FROM G_MiJiKongZhi  WHERE HangBiaoShi ="+ tmpID.ToString() ;
				tmpDB.DataAccessManage.ExecuteNonQuery(strSQL);
				tmpDB.DataAccessManage.CommitTransaction();
				tmpDB.DataAccessManage.Close();				
				tmpDB.Clear();
				tmpDB = null;

				return "";			
			}
			catch (System.Exception  e) 
			{ 
				// Rolls back the single delete when ExecuteNonQuery or the commit throws, then
				// closes and clears the connection.
				tmpDB.DataAccessManage.RollBackTransaction();
				tmpDB.DataAccessManage.Close();				
				tmpDB.Clear();
				tmpDB = null;

				return e.Message;
			}
        
		}

		//删除数据
		public  string DeleteDatas(string HangBiaoShis)
		{
            
			CDBBase tmpDB = new CDBBase(this.strCurFuWuQiBiaoShi);
			try 
			{
				string strSQL = "";
				if (HangBiaoShis == "") return "传入的不是有效的权限标识串！";
				// Splits on commas, so an empty piece such as in "1,,2" fails to parse and the
				// whole call is turned away before any delete runs.
				string[] tmpIDs = (HangBiaoShis ?? "").Split(',');
				for (int i = 0; i < tmpIDs.Length; i++)
				{
					long tmpID;
					if (!long.TryParse(tmpIDs[i], out tmpID)) return "传入的不是有效的权限标识串！";
					// Each piece is replaced by its parsed value, so "1, 02,3" becomes "1,2,3" in
					// the IN list.
					tmpIDs[i] = tmpID.ToString();
				}
                
				tmpDB.DataAccessManage.Open();
				tmpDB.DataAccessManage.BeginTransaction();
				// One statement removes all listed keys within one transaction, so either every
				// row goes or, when it throws, none.
				strSQL = "DELETE FROM G_MiJiKongZhi  WHERE HangBiaoShi in ("+ string.Join(",", tmpIDs) +")";
				tmpDB.DataAccessManage.ExecuteNonQuery(strSQL);
				tmpDB.DataAccessManage.CommitTransaction();
				tmpDB.DataAccessManage.Close();				
				tmpDB.Clear();
				tmpDB = null;

				return "";			
			}
			catch (System.Exception  e) 
			{ 
				tmpDB.DataAccessManage.RollBackTransaction();
				tmpDB.DataAccessManage.Close();				
				tmpDB.Clear();
				tmpDB = null;

				return e.Message;
			}
        
		}

	} 
} 
