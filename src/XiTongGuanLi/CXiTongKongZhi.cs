/*
 * Keeps one row of the G_XiTongKongZhi table in memory and moves it to and from the database
 * through CDBBase. Fields start at the sentinels -1 and "" to mean "unset". NewData resets them;
 * OpenData fills them from the database or from a given DataRow. SaveData writes them back through
 * a DataSet, and InsertSQL and UpdateSQL only build SQL text for the caller to run. The isNew flag
 * links these steps: it is set by NewData and the constructor, cleared by OpenData and SaveData,
 * and tells SaveData whether to look for an existing row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace PRITATO.JALDADOR.Manager.XiTongGuanLi
{
    public class CXiTongKongZhi
    {
        #region 属性列表
        /// <summary>
        /// Numeric fields use -1 and text fields use "" as "no value". InsertSQL leaves out any
        /// column still at its sentinel, and UpdateSQL writes null for an empty text field.
        /// </summary>
        private long lngHangBiaoShi = -1;
        /// <summary>
        /// long  HangBiaoShi
        /// </summary>
        public long HangBiaoShi      
        {
            set {lngHangBiaoShi = value;}
            get {return lngHangBiaoShi;}
        }

        private string strZhuangTaiDaiMa = "";
        /// <summary>
        /// string  ZhuangTaiDaiMa
        /// </summary>
        public string ZhuangTaiDaiMa      
        {
            set {strZhuangTaiDaiMa = value;}
            get {return strZhuangTaiDaiMa;}
        }

        private string strZhuangTaiMingCheng = "";
        /// <summary>
        /// string  ZhuangTaiMingCheng
        /// </summary>
        public string ZhuangTaiMingCheng      
        {
            set {strZhuangTaiMingCheng = value;}
            get {return strZhuangTaiMingCheng;}
        }

        private string strZhuangTaiShuoMing = "";
        /// <summary>
        /// string  ZhuangTaiShuoMing
        /// </summary>
        public string ZhuangTaiShuoMing      
        {
            set {strZhuangTaiShuoMing = value;}
            get {return strZhuangTaiShuoMing;}
        }

        private long lngZhuangTai = -1;
        /// <summary>
        /// long  ZhuangTai
        /// </summary>
        public long ZhuangTai      
        {
            set {lngZhuangTai = value;}
            get {return lngZhuangTai;}
        }

        private long lngBanBenHao = -1;
        /// <summary>
        /// long  BanBenHao
        /// </summary>
        public long BanBenHao      
        {
            set {lngBanBenHao = value;}
            get {return lngBanBenHao;}
        }

        private long lngBeiYongZi = -1;
        /// <summary>
        /// long  BeiYongZi
        /// </summary>
        public long BeiYongZi      
        {
            set {lngBeiYongZi = value;}
            get {return lngBeiYongZi;}
        }

        private string strBeiYongZiFu = "";
        /// <summary>
        /// string  BeiYongZiFu
        /// </summary>
        public string BeiYongZiFu      
        {
            set {strBeiYongZiFu = value;}
            get {return strBeiYongZiFu;}
        }

        private long lngCiXu = -1;
        /// <summary>
        /// long  CiXu
        /// </summary>
        public long CiXu      
        {
            set {lngCiXu = value;}
            get {return lngCiXu;}
        }
        #endregion
        #region 构造/析构函数
        /// <summary>
        /// True until OpenData or SaveData succeeds. While true, SaveData never searches for an
        /// existing row and always adds a new one.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// Server key handed to every CDBBase this class creates, so every query goes through the
        /// same connection source.
        /// </summary>
        private string strFuWuQiBiaoShi = "";

        /// <summary>
        /// Only stores the server key. Every field keeps its default sentinel and isNew stays true,
        /// so a fresh object is ready to save as a new row.
        /// </summary>
        public CXiTongKongZhi(string FuWuQiBiaoShi)
        {
          strFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
        #endregion
        #region 方法列表
        /// <summary>
        /// Puts the object back to the constructor state so that the next SaveData inserts instead
        /// of updating. It returns "" on success, in keeping with the other methods, which return
        /// "" or an error message instead of throwing.
        /// </summary>
        public string NewData()
        {
            try
            {
                isNew = true;
                lngHangBiaoShi = -1;
                strZhuangTaiDaiMa = "";
                strZhuangTaiMingCheng = "";
                strZhuangTaiShuoMing = "";
                lngZhuangTai = -1;
                lngBanBenHao = -1;
                lngBeiYongZi = -1;
                strBeiYongZiFu = "";
                lngCiXu = -1;
                return "";
            }
            catch (System.Exception e)
            {
              return e.Message;              
            }
        }

        /// <summary>
        /// Loads one row by key. The id is stored before the check, so a failed lookup still leaves
        /// lngHangBiaoShi set to the requested value. A column that is null or empty in the row
        /// keeps the field's current value, so call NewData first to avoid mixing in stale data.
        /// </summary>
        public string OpenData(long alHangBiaoShi)
        {
            lngHangBiaoShi = alHangBiaoShi;
            // -1 is the unset sentinel, so it is rejected with the not-found message before any
            // database call.
            if (lngHangBiaoShi == -1)
            {
               return "该行标识不存在！";
            }
            DataSet ds = null;
            string lReader = " SELECT HangBiaoShi,ZhuangTaiDaiMa,ZhuangTaiMingCheng,ZhuangTaiShuoMing,ZhuangTai,BanBenHao,BeiYongZi,BeiYongZiFu,CiXu"
                           + " FROM G_XiTongKongZhi"
                           + " WHERE HangBiaoShi=" + lngHangBiaoShi.ToString()
                           + " Order By HangBiaoShi ";
            // The query runs and the connection closes before the try block. An exception from
            // opening or executing therefore goes to the caller instead of being returned as a
            // message.
            PRITATO.JALDADOR.Manager.CDBBase lCDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strFuWuQiBiaoShi);
            lCDBBase.DataAccessManage.Open();
            ds = lCDBBase.DataAccessManage.ExecuteDataset(lReader, "G_XiTongKongZhi");
            lCDBBase.DataAccessManage.Close();
            lCDBBase.Clear();
            lCDBBase = null;
            try
            {
                // Only the first row is read. HangBiaoShi is matched by equality, so at most one
                // row is expected here.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow aRow = ds.Tables[0].Rows[0];

                        // Numeric columns go through ToString and Convert.ToInt64. A stored value
                        // of 12 becomes the long 12; text that cannot be parsed throws and comes
                        // back as the exception message.
                        if (aRow["HangBiaoShi"] != System.DBNull.Value && aRow["HangBiaoShi"].ToString() != "")
                        {
                           lngHangBiaoShi = System.Convert.ToInt64(aRow["HangBiaoShi"].ToString());
                        }

                        if (aRow["ZhuangTaiDaiMa"] != System.DBNull.Value && aRow["ZhuangTaiDaiMa"].ToString() != "")
                        {
                           strZhuangTaiDaiMa = aRow["ZhuangTaiDaiMa"].ToString();
                        }

                        if (aRow["ZhuangTaiMingCheng"] != System.DBNull.Value && aRow["ZhuangTaiMingCheng"].ToString() != "")
                        {
                           strZhuangTaiMingCheng = aRow["ZhuangTaiMingCheng"].ToString();
                        }

                        if (aRow["ZhuangTaiShuoMing"] != System.DBNull.Value && aRow["ZhuangTaiShuoMing"].ToString() != "")
                        {
                           strZhuangTaiShuoMing = aRow["ZhuangTaiShuoMing"].ToString();
                        }

                        if (aRow["ZhuangTai"] != System.DBNull.Value && aRow["ZhuangTai"].ToString() != "")
                        {
                           lngZhuangTai = System.Convert.ToInt64(aRow["ZhuangTai"].ToString());
                        }

                        if (aRow["BanBenHao"] != System.DBNull.Value && aRow["BanBenHao"].ToString() != "")
                        {
                           lngBanBenHao = System.Convert.ToInt64(aRow["BanBenHao"].ToString());
                        }

                        if (aRow["BeiYongZi"] != System.DBNull.Value && aRow["BeiYongZi"].ToString() != "")
                        {
                           lngBeiYongZi = System.Convert.ToInt64(aRow["BeiYongZi"].ToString());
                        }

                        if (aRow["BeiYongZiFu"] != System.DBNull.Value && aRow["BeiYongZiFu"].ToString() != "")
                        {
                           strBeiYongZiFu = aRow["BeiYongZiFu"].ToString();
                        }

                        if (aRow["CiXu"] != System.DBNull.Value && aRow["CiXu"].ToString() != "")
                        {
                           lngCiXu = System.Convert.ToInt64(aRow["CiXu"].ToString());
                        }

                        aRow = null;                       

                    }
                    else
                    {
                        return "该行标识不存在！";
                    }
                    ds = null;
                    // Cleared only after a row was found, so a later SaveData searches for this
                    // HangBiaoShi instead of inserting.
                    isNew = false;
                    return "";
            }
            catch (System.Exception e)
            {
                return e.Message.ToString();
            }
        }

        /// <summary>
        /// Fills the fields from a row the caller already has, such as one from a list query. The
        /// row must contain every column named here, or the indexer throws and the message is
        /// returned. Null or empty columns keep the current field values, as in the key-based
        /// OpenData.
        /// </summary>
        public string OpenData(System.Data.DataRow tmpRow)
        {
            try
            {
                // A null row changes no field, but execution still falls through to clear isNew
                // and return "".
                if (tmpRow != null)
                {
                   if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
                   {
                      lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                   }

                   if (tmpRow["ZhuangTaiDaiMa"] != System.DBNull.Value && tmpRow["ZhuangTaiDaiMa"].ToString() != "")
                   {
                      strZhuangTaiDaiMa = tmpRow["ZhuangTaiDaiMa"].ToString();
                   }

                   if (tmpRow["ZhuangTaiMingCheng"] != System.DBNull.Value && tmpRow["ZhuangTaiMingCheng"].ToString() != "")
                   {
                      strZhuangTaiMingCheng = tmpRow["ZhuangTaiMingCheng"].ToString();
                   }

                   if (tmpRow["ZhuangTaiShuoMing"] != System.DBNull.Value && tmpRow["ZhuangTaiShuoMing"].ToString() != "")
                   {
                      strZhuangTaiShuoMing = tmpRow["ZhuangTaiShuoMing"].ToString();
                   }

                   if (tmpRow["ZhuangTai"] != System.DBNull.Value && tmpRow["ZhuangTai"].ToString() != "")
                   {
                      lngZhuangTai = System.Convert.ToInt64(tmpRow["ZhuangTai"].ToString());
                   }

                   if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
                   {
                      lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                   }

                   if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
                   {
                      lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                   }

                   if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
                   {
                      strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                   }

                   if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString() != "")
                   {
                      lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
                   }

                }
                isNew = false;
                return "";
            }
            catch (System.Exception e)
            {
                return e.Message.ToString();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// it's becomes it''s. Null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an INSERT from the fields that are not at their sentinel. The column list and the
        /// value list grow in step, and insertFlag adds a comma before every item except the first.
        /// Example: HangBiaoShi 5, ZhuangTai 1 and the rest unset give " Insert into
        /// G_XiTongKongZhi (HangBiaoShi,ZhuangTai) values(5,1)".
        /// </summary>
        public virtual string InsertSQL()
        {
            string insert1 = "";
            string insert2 = "";
            string insertFlag = "";
            CDBBase tmpCDBBase;
            // When no key is set, the key is taken from CDBBase.GetMaxHangBiaoShi and stored in
            // the field. Calling this method therefore changes the object's HangBiaoShi as a side
            // effect.
            if (lngHangBiaoShi == -1)
            {
                tmpCDBBase = new CDBBase(strFuWuQiBiaoShi);
                             lngHangBiaoShi=tmpCDBBase.GetMaxHangBiaoShi("G_XiTongKongZhi"); 
              tmpCDBBase.DataAccessManage.Close();
              tmpCDBBase.Clear();
              tmpCDBBase = null;
            }

            if (lngHangBiaoShi != -1)
            {
                insert1 = insert1 + insertFlag + "HangBiaoShi";
                insert2 = insert2 + insertFlag + lngHangBiaoShi;
                insertFlag = ",";
            }

            // Text values are wrapped in quotes after SqlText escaping, while numbers are appended
            // without quotes.
            if (strZhuangTaiDaiMa != "")
            {
                insert1 = insert1 + insertFlag + "ZhuangTaiDaiMa";
                insert2 = insert2 + insertFlag + "'" + SqlText(strZhuangTaiDaiMa) + "'";
                insertFlag = ",";
            }

            if (strZhuangTaiMingCheng != "")
            {
                insert1 = insert1 + insertFlag + "ZhuangTaiMingCheng";
                insert2 = insert2 + insertFlag + "'" + SqlText(strZhuangTaiMingCheng) + "'";
                insertFlag = ",";
            }

            if (strZhuangTaiShuoMing != "")
            {
                insert1 = insert1 + insertFlag + "ZhuangTaiShuoMing";
                insert2 = insert2 + insertFlag + "'" + SqlText(strZhuangTaiShuoMing) + "'";
                insertFlag = ",";
            }

            if (lngZhuangTai != -1)
            {
                insert1 = insert1 + insertFlag + "ZhuangTai";
                insert2 = insert2 + insertFlag + lngZhuangTai;
                insertFlag = ",";
            }

            if (lngBanBenHao != -1)
            {
                insert1 = insert1 + insertFlag + "BanBenHao";
                insert2 = insert2 + insertFlag + lngBanBenHao;
                insertFlag = ",";
            }

            if (lngBeiYongZi != -1)
            {
                insert1 = insert1 + insertFlag + "BeiYongZi";
                insert2 = insert2 + insertFlag + lngBeiYongZi;
                insertFlag = ",";
            }

            if (strBeiYongZiFu != "")
            {
                insert1 = insert1 + insertFlag + "BeiYongZiFu";
                insert2 = insert2 + insertFlag + "'" + SqlText(strBeiYongZiFu) + "'";
                insertFlag = ",";
            }

            if (lngCiXu != -1)
            {
                insert1 = insert1 + insertFlag + "CiXu";
                insert2 = insert2 + insertFlag + lngCiXu;
                insertFlag = ",";
            }


            string insertSQL = " Insert into G_XiTongKongZhi (" + insert1 + ")";
            insertSQL = insertSQL + " values(" + insert2 + ")";
            return insertSQL;
        }

        /// <summary>
        /// Builds an UPDATE that writes every column for the row with the current HangBiaoShi.
        /// Empty text fields become =null. Numeric fields are written as they are, so a field still
        /// at -1 stores -1.
        /// </summary>
        public virtual string UpdateSQL()
        {
            //更新数据库中数据SQL语句
            string updateFlag = "";
            string updateSQL = " update G_XiTongKongZhi set ";
            // HangBiaoShi is set to its own value, so the SET list always has a first item and
            // every later column can start with a comma.
            updateSQL = updateSQL + updateFlag + "HangBiaoShi";
            updateSQL = updateSQL + "=" + lngHangBiaoShi;
            updateFlag = ",";

            if (strZhuangTaiDaiMa != "")
            {
                updateSQL = updateSQL + updateFlag + "ZhuangTaiDaiMa";
                updateSQL = updateSQL + "='" + SqlText(strZhuangTaiDaiMa) + "'";
                updateFlag = ",";
            }
            else
            {
                updateSQL = updateSQL + updateFlag + "ZhuangTaiDaiMa";
                updateSQL = updateSQL + "=null";              
                updateFlag = ",";
            }

            if (strZhuangTaiMingCheng != "")
            {
                updateSQL = updateSQL + updateFlag + "ZhuangTaiMingCheng";
                updateSQL = updateSQL + "='" + SqlText(strZhuangTaiMingCheng) + "'";
                updateFlag = ",";
            }
            else
            {
                updateSQL = updateSQL + updateFlag + "ZhuangTaiMingCheng";
                updateSQL = updateSQL + "=null";              
                updateFlag = ",";
            }

            if (strZhuangTaiShuoMing != "")
            {
                updateSQL = updateSQL + updateFlag + "ZhuangTaiShuoMing";
                updateSQL = updateSQL + "='" + SqlText(strZhuangTaiShuoMing) + "'";
                updateFlag = ",";
            }
            else
            {
                updateSQL = updateSQL + updateFlag + "ZhuangTaiShuoMing";
                updateSQL = updateSQL + "=null";              
                updateFlag = ",";
            }

            // These numeric columns have no sentinel branch. For example, ZhuangTai left at -1
            // adds ",ZhuangTai=-1".
            updateSQL = updateSQL + updateFlag + "ZhuangTai";
            updateSQL = updateSQL + "=" + lngZhuangTai;
            updateFlag = ",";

            updateSQL = updateSQL + updateFlag + "BanBenHao";
            updateSQL = updateSQL + "=" + lngBanBenHao;
            updateFlag = ",";

            updateSQL = updateSQL + updateFlag + "BeiYongZi";
            updateSQL = updateSQL + "=" + lngBeiYongZi;
            updateFlag = ",";

            if (strBeiYongZiFu != "")
            {
                updateSQL = updateSQL + updateFlag + "BeiYongZiFu";
                updateSQL = updateSQL + "='" + SqlText(strBeiYongZiFu) + "'";
                updateFlag = ",";
            }
            else
            {
                updateSQL = updateSQL + updateFlag + "BeiYongZiFu";
                updateSQL = updateSQL + "=null";              
                updateFlag = ",";
            }

            updateSQL = updateSQL + updateFlag + "CiXu";
            updateSQL = updateSQL + "=" + lngCiXu;
            updateFlag = ",";
             
            // The WHERE clause uses the same HangBiaoShi that was just assigned, so the key itself
            // never changes. Example ending: " where HangBiaoShi=5".
            updateSQL = updateSQL + " where HangBiaoShi=" + lngHangBiaoShi;

            return updateSQL;
        }

        /// <summary>
        /// Saves through a DataSet and CDBBase.DataAccessManage.UpdateDataSet instead of
        /// hand-written SQL. It first fetches either an empty result or the existing row, then
        /// fills one row with every field and hands the DataSet over to be written.
        /// </summary>
        public string SaveData()
        {
            try
            {
              DataSet ds = null;
              string lReader = "";
              if (isNew)
                {
                // WHERE 1=2 matches nothing, so the result carries only the table's columns.
                // Rows.Count is then 0, which sends control to the new-row branch below.
                lReader = "SELECT HangBiaoShi,ZhuangTaiDaiMa,ZhuangTaiMingCheng,ZhuangTaiShuoMing,ZhuangTai,BanBenHao,BeiYongZi,BeiYongZiFu,CiXu "
                              + " FROM G_XiTongKongZhi"
                              + " WHERE 1=2 ";
                }
              else
              {
                  // For a loaded object this fetches the stored row by key. If that row no longer
                  // exists, the count check below still treats the save as an insert.
                  lReader = "SELECT HangBiaoShi,ZhuangTaiDaiMa,ZhuangTaiMingCheng,ZhuangTaiShuoMing,ZhuangTai,BanBenHao,BeiYongZi,BeiYongZiFu,CiXu "
                             + " FROM G_XiTongKongZhi"
                             + " WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() ;
              }
              PRITATO.JALDADOR.Manager.CDBBase lCDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strFuWuQiBiaoShi);
              lCDBBase.DataAccessManage.Open();
              ds = lCDBBase.DataAccessManage.ExecuteDataset(lReader, "G_XiTongKongZhi");
              DataRow Row = null;
              // A new row always receives its key from GetMaxHangBiaoShi, which replaces any
              // HangBiaoShi the caller set.
              if (ds.Tables[0].Rows.Count < 1)
                  {
                      //向数据集中增加一个记录
                     lngHangBiaoShi=lCDBBase.GetMaxHangBiaoShi("G_XiTongKongZhi");
                      
                      Row = ds.Tables[0].NewRow();
                  }
                  else
                  {
                      //数据集已经存在，修改当前数据
                      Row = ds.Tables[0].Rows[0];
                  }


                // Every column is assigned, including sentinels. A field still at -1 is stored as
                // "-1", and an empty text field as "", instead of being skipped as in InsertSQL.
                Row["HangBiaoShi"]=lngHangBiaoShi.ToString();
                Row["ZhuangTaiDaiMa"]=strZhuangTaiDaiMa.ToString();
                Row["ZhuangTaiMingCheng"]=strZhuangTaiMingCheng.ToString();
                Row["ZhuangTaiShuoMing"]=strZhuangTaiShuoMing.ToString();
                Row["ZhuangTai"]=lngZhuangTai.ToString();
                Row["BanBenHao"]=lngBanBenHao.ToString();
                Row["BeiYongZi"]=lngBeiYongZi.ToString();
                Row["BeiYongZiFu"]=strBeiYongZiFu.ToString();
                Row["CiXu"]=lngCiXu.ToString();
              // A row from NewRow is Detached until it is added to the table. An existing row is
              // already attached and only needs its values changed.
              if (Row.RowState == DataRowState.Detached)
              {
                 ds.Tables[0].Rows.Add(Row);
              }
              lCDBBase.DataAccessManage.UpdateDataSet(ds, ds.Tables[0].TableName, ds.Tables[0].TableName);
              // After a successful save the object counts as loaded, so a second SaveData updates
              // the same key instead of inserting again.
              isNew = false;
              lCDBBase.DataAccessManage.Close();
              lCDBBase.Clear();
              lCDBBase = null;
              return "";

            }
            catch (System.Exception e)
            {
              return e.Message.ToString();
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="asHangBiaoShi">行标识</param>
        public string DeleteData(string asHangBiaoShi)
        {
          // CDBBase is created before the try so that the catch block can roll back and close it.
          PRITATO.JALDADOR.Manager.CDBBase lCDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strFuWuQiBiaoShi);
            try                   
            {
                string lReader = "";            
               
                // An empty string and any text that does not parse as a long return the same fixed
                // message without opening a connection. Surrounding spaces are allowed, since the
                // value is trimmed before parsing.
                if (asHangBiaoShi == "")  return "传入的不是有效的权限标识串！";
                long lId;
                if (!long.TryParse(asHangBiaoShi.Trim(), out lId)) return "传入的不是有效的权限标识串！";
                
                lCDBBase.DataAccessManage.Open();
                // The single DELETE runs inside a transaction that is committed on success and
                // rolled back in the catch block.
                lCDBBase.DataAccessManage.BeginTransaction();
               lReader = "DELETE FROM G_XiTongKongZhi "
                    + " WHERE HangBiaoShi =" + lId.ToString();
                    
               // The parsed lId is used in the SQL instead of the raw input, so " 12 " deletes the
               // row with HangBiaoShi 12.
               lCDBBase.DataAccessManage.ExecuteNonQuery(lReader); 
               lCDBBase.DataAccessManage.CommitTransaction();
               lCDBBase.DataAccessManage.Close();
               lCDBBase.Clear();
               lCDBBase = null;

                return "";
            }
            catch (System.Exception e)
            {
                // On any failure after the database work has started, the transaction is rolled
                // back, the connection is closed and the exception message is returned.
                lCDBBase.DataAccessManage.RollBackTransaction();
                lCDBBase.DataAccessManage.Close();
                lCDBBase.Clear();
                lCDBBase = null;
                return e.Message;
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="HangBiaoShis">Ids字符串</param>
        /// <returns></returns>
        public string DeleteDatas(string HangBiaoShis)
        {
          // Deletes several rows in one statement from a comma-separated key list. Each part must
          // parse as a long before anything is sent to the database.
          PRITATO.JALDADOR.Manager.CDBBase lCDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strFuWuQiBiaoShi);
            try
            {
                string lReader = "";

                // The empty check comes first, but a null input still reaches the null check. Both
                // return the same fixed message.
                if (HangBiaoShis == "") return "传入的不是有效的权限标识串！";
                if (HangBiaoShis == null) return "传入的不是有效的权限标识串！";
                // Every part is checked, so "3,x" is rejected and no rows are deleted. An empty
                // part, as in "3,,4", fails TryParse as well.
                foreach (string lPart in HangBiaoShis.Split(','))
                {
                    long lId;
                    if (!long.TryParse(lPart.Trim(), out lId)) return "传入的不是有效的权限标识串！";
                }

                lCDBBase.DataAccessManage.Open();
                lCDBBase.DataAccessManage.BeginTransaction();
                // The original string goes into the IN list as it is, spaces included. For
                // example, "3, 7" gives "WHERE HangBiaoShi in (3, 7)".
                lReader = "DELETE FROM G_XiTongKongZhi "
                     + " WHERE HangBiaoShi in (" + HangBiaoShis.ToString() + ")";

                lCDBBase.DataAccessManage.ExecuteNonQuery(lReader);
                lCDBBase.DataAccessManage.CommitTransaction();
                lCDBBase.DataAccessManage.Close();
                lCDBBase.Clear();
                lCDBBase = null;

                return "";
            }
            catch (System.Exception e)
            {
                // The same rollback-and-close path as in DeleteData. If the DELETE throws, none of
                // the listed rows are removed, because all of them go through one statement in one
                // transaction.
                lCDBBase.DataAccessManage.RollBackTransaction();
                lCDBBase.DataAccessManage.Close();
                lCDBBase.Clear();
                lCDBBase = null;
                return e.Message;
            }
        }
     #endregion
    }
}
