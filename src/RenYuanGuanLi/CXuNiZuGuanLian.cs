/*
 * Holds one row of table DW_XuNiZuGuanLian in memory as ten fields, where -1 and "" mean "unset",
 * and moves that row to and from the database through CDBBase. OpenData fills the fields, either
 * from a row fetched by HangBiaoShi or from a DataRow the caller supplies, and marks the object as
 * not new. SaveData then either adds a row or changes the fetched one, depending on isNew.
 * InsertSQL and UpdateSQL only build statement text from the current fields and never run it.
 * DeleteData and DeleteDatas remove rows by id inside a transaction, and the data methods report
 * errors they catch as a returned message, with "" meaning success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
   
   public class CXuNiZuGuanLian
	{
		
   /// <summary>
   /// For every long field -1 is the "unset" marker. InsertSQL leaves unset fields out of the
   /// statement, while UpdateSQL and SaveData write them as the literal value -1.
   /// </summary>
   private long lngHangBiaoShi=-1; 
   private long lngZuBiaoShi=-1; 
   private long lngZuJieDianBiaoShi=-1; 
   private long lngRenYuanJieDianBiaoShi=-1; 
   private long lngRenYuanBiaoShi=-1; 
   private long lngCiXu=-1; 
   private string strBeiZhu=""; 
   private long lngBanBenHao=-1; 
   private string strBeiYongZiFu=""; 
   private long lngBeiYongZi=-1; 
   
	
		/// <summary>
		/// Chooses SaveData's path. It is true after construction and after NewData, and becomes
		/// false after a successful OpenData or SaveData.
		/// </summary>
		private bool isNew=true;
        /// <summary>
        /// Passed to every CDBBase this object creates, so it picks which database all reads and
        /// writes go to.
        /// </summary>
        private string strCurFuWuQiBiaoShi="";

        public CXuNiZuGuanLian(string FuWuQiBiaoShi)
        {
            this.strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
		public CXuNiZuGuanLian(){
            this.strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
		}
		
	#region 属性定义
   /// <summary>
   /// 字段[HangBiaoShi]的属性定义;类型[长整型]
   /// </summary> 
   public long HangBiaoShi{
      get{ return lngHangBiaoShi; } 
      set{ lngHangBiaoShi=value; } 
   } 


   /// <summary>
   /// 字段[ZuBiaoShi]的属性定义;类型[长整型]
   /// </summary> 
   public long ZuBiaoShi{
      get{ return lngZuBiaoShi; } 
      set{ lngZuBiaoShi=value; } 
   } 


   /// <summary>
   /// 字段[ZuJieDianBiaoShi]的属性定义;类型[长整型]
   /// </summary> 
   public long ZuJieDianBiaoShi{
      get{ return lngZuJieDianBiaoShi; } 
      set{ lngZuJieDianBiaoShi=value; } 
   } 


   /// <summary>
   /// 字段[RenYuanJieDianBiaoShi]的属性定义;类型[长整型]
   /// </summary> 
   public long RenYuanJieDianBiaoShi{
      get{ return lngRenYuanJieDianBiaoShi; } 
      set{ lngRenYuanJieDianBiaoShi=value; } 
   } 


   /// <summary>
   /// 字段[RenYuanBiaoShi]的属性定义;类型[长整型]
   /// </summary> 
   public long RenYuanBiaoShi{
      get{ return lngRenYuanBiaoShi; } 
      set{ lngRenYuanBiaoShi=value; } 
   } 


   /// <summary>
   /// 字段[CiXu]的属性定义;类型[长整型]
   /// </summary> 
   public long CiXu{
      get{ return lngCiXu; } 
      set{ lngCiXu=value; } 
   } 


   /// <summary>
   /// 字段[BeiZhu]的属性定义;类型[字符串]
   /// </summary> 
   public string BeiZhu{
      get{ return strBeiZhu; } 
      set{ strBeiZhu=value; } 
   } 


   /// <summary>
   /// 字段[BanBenHao]的属性定义;类型[长整型]
   /// </summary> 
   public long BanBenHao{
      get{ return lngBanBenHao; } 
      set{ lngBanBenHao=value; } 
   } 


   /// <summary>
   /// 字段[BeiYongZiFu]的属性定义;类型[字符串]
   /// </summary> 
   public string BeiYongZiFu{
      get{ return strBeiYongZiFu; } 
      set{ strBeiYongZiFu=value; } 
   } 


   /// <summary>
   /// 字段[BeiYongZi]的属性定义;类型[长整型]
   /// </summary> 
   public long BeiYongZi{
      get{ return lngBeiYongZi; } 
      set{ lngBeiYongZi=value; } 
   } 


		#endregion
		
      #region 数据自动化代码块定义
      #region 数据库复位方法
      /// <summary>
      /// Puts every field back to its unset marker and sets isNew, so the next SaveData adds a row
      /// instead of changing one. Call this before reusing the object, because the OpenData
      /// overloads only overwrite fields whose column has a value.
      /// </summary>
      public string  NewData()
      {
      try{
 
        isNew=true;
		lngHangBiaoShi=-1;
		lngZuBiaoShi=-1;
		lngZuJieDianBiaoShi=-1;
		lngRenYuanJieDianBiaoShi=-1;
		lngRenYuanBiaoShi=-1;
		lngCiXu=-1;
		strBeiZhu="";
		lngBanBenHao=-1;
		strBeiYongZiFu="";
		lngBeiYongZi=-1;
        return "";
      }
      catch(System.Exception e)
      {
        return e.Message;
      }
         }
      #endregion
      #region 数据库打开方法
      /// <summary>
      /// The id is stored before it is checked. On the early return for -1, and when no row is
      /// found, HangBiaoShi keeps the argument and isNew is left unchanged. For example,
      /// OpenData(42) with no row 42 returns the message, HangBiaoShi stays 42, and a later
      /// SaveData on a new object would go on to replace it.
      /// </summary>
      public string OpenData(long alHangBiaoShi)
      {
         lngHangBiaoShi = alHangBiaoShi;
         
         if (lngHangBiaoShi == -1) return "该行标识不存在！";
         DataSet dts = null;
         // The id is a long, so the concatenated WHERE value can only be digits with an optional
         // minus sign.
         string strSQL=" SELECT HangBiaoShi,ZuBiaoShi,ZuJieDianBiaoShi,RenYuanJieDianBiaoShi,RenYuanBiaoShi,CiXu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_XuNiZuGuanLian WHERE HangBiaoShi="+ lngHangBiaoShi.ToString()+" Order By HangBiaoShi " ;
         CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);
         cdb.DataAccessManage.Open();
         dts=cdb.DataAccessManage.ExecuteDataset(strSQL,"DW_XuNiZuGuanLian");
         // The connection is closed before the row is read, so the conversions below work only on
         // the disconnected DataSet.
         cdb.DataAccessManage.Close();
         cdb.Clear();
         cdb = null;

         try{
            // A null DataSet and an empty result both take the "not found" branch.
            if (dts != null && dts.Tables[0].Rows.Count > 0)
            {
               DataRow dr =  dts.Tables[0].Rows[0]; 
               // A column that is DBNull or renders as "" is skipped, so the field keeps whatever
               // value it had before the call, not the unset marker.
               if (dr["HangBiaoShi"] != System.DBNull.Value && dr["HangBiaoShi"].ToString()!="")
               {
                  // Each value goes through ToString and Convert.ToInt64. A non-integer text, or a
                  // number outside the long range, throws and ends up as the returned message,
                  // with the fields before it already set.
                  lngHangBiaoShi = System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
               
               }
               if (dr["ZuBiaoShi"] != System.DBNull.Value && dr["ZuBiaoShi"].ToString()!="")
               {
                  lngZuBiaoShi = System.Convert.ToInt64(dr["ZuBiaoShi"].ToString());
               
               }
               if (dr["ZuJieDianBiaoShi"] != System.DBNull.Value && dr["ZuJieDianBiaoShi"].ToString()!="")
               {
                  lngZuJieDianBiaoShi = System.Convert.ToInt64(dr["ZuJieDianBiaoShi"].ToString());
               
               }
               if (dr["RenYuanJieDianBiaoShi"] != System.DBNull.Value && dr["RenYuanJieDianBiaoShi"].ToString()!="")
               {
                  lngRenYuanJieDianBiaoShi = System.Convert.ToInt64(dr["RenYuanJieDianBiaoShi"].ToString());
               
               }
               if (dr["RenYuanBiaoShi"] != System.DBNull.Value && dr["RenYuanBiaoShi"].ToString()!="")
               {
                  lngRenYuanBiaoShi = System.Convert.ToInt64(dr["RenYuanBiaoShi"].ToString());
               
               }
               if (dr["CiXu"] != System.DBNull.Value && dr["CiXu"].ToString()!="")
               {
                  lngCiXu = System.Convert.ToInt64(dr["CiXu"].ToString());
               
               }
               if (dr["BeiZhu"] != System.DBNull.Value && dr["BeiZhu"].ToString()!="")
               {
                  strBeiZhu =  dr["BeiZhu"].ToString();
               
               }
               if (dr["BanBenHao"] != System.DBNull.Value && dr["BanBenHao"].ToString()!="")
               {
                  lngBanBenHao = System.Convert.ToInt64(dr["BanBenHao"].ToString());
               
               }
               if (dr["BeiYongZiFu"] != System.DBNull.Value && dr["BeiYongZiFu"].ToString()!="")
               {
                  strBeiYongZiFu =  dr["BeiYongZiFu"].ToString();
               
               }
               if (dr["BeiYongZi"] != System.DBNull.Value && dr["BeiYongZi"].ToString()!="")
               {
                  lngBeiYongZi = System.Convert.ToInt64(dr["BeiYongZi"].ToString());
               
               }
               dr = null;


            }
            else
            {
                return "该行标识不存在！";
            }
            dts = null;
            isNew = false;
            return "";

         }
      catch (System.Exception ex)
      {
            return ex.Message.ToString();
         }
       }
      #endregion
      #region 数据库打开方法-从DataRow
      /// <summary>
      /// Reads the same ten columns from a row the caller supplies, without touching the database.
      /// The row must have all ten column names, or the indexer throws and the message is returned.
      /// </summary>
      public string OpenData(DataRow tmpRow)
      {
         try{

            if (tmpRow != null)
            {
               if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
               {
                  lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
               
               }
               if (tmpRow["ZuBiaoShi"] != System.DBNull.Value && tmpRow["ZuBiaoShi"].ToString()!="")
               {
                  lngZuBiaoShi = System.Convert.ToInt64(tmpRow["ZuBiaoShi"].ToString());
               
               }
               if (tmpRow["ZuJieDianBiaoShi"] != System.DBNull.Value && tmpRow["ZuJieDianBiaoShi"].ToString()!="")
               {
                  lngZuJieDianBiaoShi = System.Convert.ToInt64(tmpRow["ZuJieDianBiaoShi"].ToString());
               
               }
               if (tmpRow["RenYuanJieDianBiaoShi"] != System.DBNull.Value && tmpRow["RenYuanJieDianBiaoShi"].ToString()!="")
               {
                  lngRenYuanJieDianBiaoShi = System.Convert.ToInt64(tmpRow["RenYuanJieDianBiaoShi"].ToString());
               
               }
               if (tmpRow["RenYuanBiaoShi"] != System.DBNull.Value && tmpRow["RenYuanBiaoShi"].ToString()!="")
               {
                  lngRenYuanBiaoShi = System.Convert.ToInt64(tmpRow["RenYuanBiaoShi"].ToString());
               
               }
               if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
               {
                  lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
               
               }
               if (tmpRow["BeiZhu"] != System.DBNull.Value && tmpRow["BeiZhu"].ToString()!="")
               {
                  strBeiZhu =  tmpRow["BeiZhu"].ToString();
               
               }
               if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
               {
                  lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
               
               }
               if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
               {
                  strBeiYongZiFu =  tmpRow["BeiYongZiFu"].ToString();
               
               }
               if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
               {
                  lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
               
               }


            }
            // This runs even when tmpRow is null. In that case no field changes, but the object is
            // still marked as not new and "" is returned.
            isNew = false;
            return "";

         }
      catch (System.Exception ex)
      {
            return ex.Message.ToString();
         }
       }
      #endregion
      #region 字符串转义
      /// <summary>
      /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
      /// it's becomes it''s. A null value is passed back as null.
      /// </summary>
      private static string QuoteText(string value)
      {
         return value == null ? value : value.Replace("'", "''");
      }

      /// <summary>
      /// Returns true only when every comma-separated part parses as a long after trimming. For
      /// example "3, 7,12" is accepted, while "3,,7" and "" are rejected because the empty part
      /// fails to parse, and null is rejected at once.
      /// </summary>
      private static bool IsIdList(string ids)
      {
         if (ids == null) return false;
         foreach (string part in ids.Split(','))
         {
            long id;
            if (!long.TryParse(part.Trim(), out id)) return false;
         }
         return true;
      }
      #endregion
      #region 数据库编程语句-Insert
      /// <summary>
      /// Builds an INSERT containing only the columns that are set. strB collects the column names
      /// and strC the matching values, in the same order.
      /// </summary>
      public virtual string InsertSQL()
       {
             string strB = "";
             string strC = "";
             string str = "";
                     CDBBase cdb;
     
     // With no id yet, asks CDBBase.GetMaxHangBiaoShi for one and keeps it in the field, so later
     // calls and SaveData reuse that value.
     if (lngHangBiaoShi==-1)
     {
        cdb = new CDBBase(strCurFuWuQiBiaoShi);
        lngHangBiaoShi=cdb.GetMaxHangBiaoShi("DW_XuNiZuGuanLian");
        cdb.DataAccessManage.Close();
        cdb.Clear();
     }

     cdb = null;

     // str is "" until the first column is added and "," after that, which keeps both lists free
     // of a leading comma. For example, if only HangBiaoShi=5 and CiXu=2 are set, the result is "
     // Insert into DW_XuNiZuGuanLian (HangBiaoShi,CiXu) values(5,2)".
     if(lngHangBiaoShi!=-1)
     {
       strB=strB+str+"HangBiaoShi";
       strC=strC+str+lngHangBiaoShi;
       str=",";
     }
     if(lngZuBiaoShi!=-1)
     {
       strB=strB+str+"ZuBiaoShi";
       strC=strC+str+lngZuBiaoShi;
       str=",";
     }
     if(lngZuJieDianBiaoShi!=-1)
     {
       strB=strB+str+"ZuJieDianBiaoShi";
       strC=strC+str+lngZuJieDianBiaoShi;
       str=",";
     }
     if(lngRenYuanJieDianBiaoShi!=-1)
     {
       strB=strB+str+"RenYuanJieDianBiaoShi";
       strC=strC+str+lngRenYuanJieDianBiaoShi;
       str=",";
     }
     if(lngRenYuanBiaoShi!=-1)
     {
       strB=strB+str+"RenYuanBiaoShi";
       strC=strC+str+lngRenYuanBiaoShi;
       str=",";
     }
     if(lngCiXu!=-1)
     {
       strB=strB+str+"CiXu";
       strC=strC+str+lngCiXu;
       str=",";
     }
     // Text columns count as unset when empty. When set they are wrapped in quotes after QuoteText
     // has doubled any quote inside them.
     if(strBeiZhu!="")
     {
       strB=strB+str+"BeiZhu";
       strC=strC+str+"'"+QuoteText(strBeiZhu)+"'";
       str=",";
     }
     if(lngBanBenHao!=-1)
     {
       strB=strB+str+"BanBenHao";
       strC=strC+str+lngBanBenHao;
       str=",";
     }
     if(strBeiYongZiFu!="")
     {
       strB=strB+str+"BeiYongZiFu";
       strC=strC+str+"'"+QuoteText(strBeiYongZiFu)+"'";
       str=",";
     }
     if(lngBeiYongZi!=-1)
     {
       strB=strB+str+"BeiYongZi";
       strC=strC+str+lngBeiYongZi;
       str=",";
     }

             string strSQL = " Insert into DW_XuNiZuGuanLian (" + strB + ")";
             strSQL = strSQL + " values(" + strC + ")";
             return strSQL;


        }
	  #endregion
      #region 数据库编程语句-Update
     /// <summary>
     /// Unlike InsertSQL, this writes every column. Long fields go in even when they are -1, and
     /// empty text columns are set to null. The WHERE clause uses the current HangBiaoShi, so the
     /// key column is set to its own value, and an object with HangBiaoShi -1 produces "where
     /// HangBiaoShi=-1".
     /// </summary>
     public virtual string UpdateSQL()
     {
             string str = "";
             string strSQL = @" update DW_XuNiZuGuanLian set ";
     strSQL=strSQL+str+"HangBiaoShi";
     strSQL=strSQL+"="+lngHangBiaoShi;
     str=",";
     strSQL=strSQL+str+"ZuBiaoShi";
     strSQL=strSQL+"="+lngZuBiaoShi;
     str=",";
     strSQL=strSQL+str+"ZuJieDianBiaoShi";
     strSQL=strSQL+"="+lngZuJieDianBiaoShi;
     str=",";
     strSQL=strSQL+str+"RenYuanJieDianBiaoShi";
     strSQL=strSQL+"="+lngRenYuanJieDianBiaoShi;
     str=",";
     strSQL=strSQL+str+"RenYuanBiaoShi";
     strSQL=strSQL+"="+lngRenYuanBiaoShi;
     str=",";
     strSQL=strSQL+str+"CiXu";
     strSQL=strSQL+"="+lngCiXu;
     str=",";
     // An empty string is written as SQL null here, whereas SaveData stores the empty string
     // itself.
     if (strBeiZhu!="")
     {
        strSQL=strSQL+str+"BeiZhu";
         strSQL = strSQL + "='" + QuoteText(strBeiZhu) +"'";
        str=",";
     }
     else
     {
        strSQL=strSQL+str+"BeiZhu";
         strSQL += "=null";
        str=",";
     }
     strSQL=strSQL+str+"BanBenHao";
     strSQL=strSQL+"="+lngBanBenHao;
     str=",";
     if (strBeiYongZiFu!="")
     {
        strSQL=strSQL+str+"BeiYongZiFu";
         strSQL = strSQL + "='" + QuoteText(strBeiYongZiFu) +"'";
        str=",";
     }
     else
     {
        strSQL=strSQL+str+"BeiYongZiFu";
         strSQL += "=null";
        str=",";
     }
     strSQL=strSQL+str+"BeiYongZi";
     strSQL=strSQL+"="+lngBeiYongZi;
     str=",";
        strSQL=strSQL+" where HangBiaoShi="+lngHangBiaoShi;

             return strSQL;
        }

	  #endregion
      #region 数据库保存方法
       /// <summary>
       /// Saves through a DataSet round trip rather than through InsertSQL or UpdateSQL. It fetches
       /// either no row or the current row, writes all ten fields into it, and hands the table to
       /// UpdateDataSet.
       /// </summary>
       public string  SaveData()
        {
            try
            {
                DataSet dts = null;
                string strSQL = "";

                if (isNew)
                {
                    // WHERE 1=2 matches no row. The query still returns the table's columns, so
                    // NewRow below gets the right schema.
                    strSQL = "SELECT HangBiaoShi,ZuBiaoShi,ZuJieDianBiaoShi,RenYuanJieDianBiaoShi,RenYuanBiaoShi,CiXu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_XuNiZuGuanLian WHERE 1=2 ";
                }
                else
                {
                    strSQL = "SELECT HangBiaoShi,ZuBiaoShi,ZuJieDianBiaoShi,RenYuanJieDianBiaoShi,RenYuanBiaoShi,CiXu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_XuNiZuGuanLian WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
                }

                CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);
               cdb.DataAccessManage.Open();
               dts = cdb.DataAccessManage.ExecuteDataset(strSQL, "DW_XuNiZuGuanLian");

               DataRow dr = null;
               // Reached for a new object, and also for an opened object whose row no longer
               // exists. In both cases HangBiaoShi is replaced by the value from
               // GetMaxHangBiaoShi, so any id set earlier is discarded.
               if (dts.Tables[0].Rows.Count < 1)
               {
                  lngHangBiaoShi=cdb.GetMaxHangBiaoShi("DW_XuNiZuGuanLian");
                  dr = dts.Tables[0].NewRow();
                 
               }
               else
                  dr = dts.Tables[0].Rows[0];


                // All values are assigned as strings and rely on DataTable converting them to each
                // column's type. Unset longs are stored as -1, and empty text is stored as "", not
                // null.
                dr["HangBiaoShi"] =  lngHangBiaoShi.ToString();
                dr["ZuBiaoShi"] =  lngZuBiaoShi.ToString();
                dr["ZuJieDianBiaoShi"] =  lngZuJieDianBiaoShi.ToString();
                dr["RenYuanJieDianBiaoShi"] =  lngRenYuanJieDianBiaoShi.ToString();
                dr["RenYuanBiaoShi"] =  lngRenYuanBiaoShi.ToString();
                dr["CiXu"] =  lngCiXu.ToString();
                dr["BeiZhu"] =  strBeiZhu.ToString();
                dr["BanBenHao"] =  lngBanBenHao.ToString();
                dr["BeiYongZiFu"] =  strBeiYongZiFu.ToString();
                dr["BeiYongZi"] =  lngBeiYongZi.ToString();


               // A row from NewRow is detached until it is added to the table. A fetched row is
               // already in the table, and adding it again would throw.
               if (dr.RowState == DataRowState.Detached) dts.Tables[0].Rows.Add(dr);


               // UpdateDataSet sends the added or changed row back to the database. isNew is
               // cleared only after this call succeeds.
               cdb.DataAccessManage.UpdateDataSet(dts, dts.Tables[0].TableName, dts.Tables[0].TableName);
               isNew = false;
               cdb.DataAccessManage.Close();
               cdb.Clear();
               cdb = null;

               return "";
            }
            catch (System.Exception ex)
            {

               return ex.Message.ToString();
            }
        }

	  #endregion
      #region 数据库删除方法
        /// <summary>
        /// The argument is validated before any connection is opened. Empty text, null (TryParse of
        /// null fails) and non-numeric text all return the message. The SQL uses the parsed number,
        /// so " 12 " deletes row 12.
        /// </summary>
        public string  DeleteData(string asHangBiaoShi)
        {
            CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);

            try
            {
               string strSQL = "";
               if (asHangBiaoShi == "") return "传入的不是有效的权限标识串！";
               long lngId;
               if (!long.TryParse(asHangBiaoShi == null ? null : asHangBiaoShi.Trim(), out lngId)) return "传入的不是有效的权限标识串！";

               cdb.DataAccessManage.Open();
               // The single DELETE runs in a transaction. Any exception rolls it back in the catch
               // block before the message is returned.
               cdb.DataAccessManage.BeginTransaction();

               strSQL = "DELETE FROM DW_XuNiZuGuanLian  WHERE HangBiaoShi =" +  lngId.ToString() + "";

               // The affected-row count is not checked, so deleting an id that has no row still
               // returns "".
               cdb.DataAccessManage.ExecuteNonQuery(strSQL);


               cdb.DataAccessManage.CommitTransaction();
               cdb.DataAccessManage.Close();
               cdb.Clear();
               cdb = null;
               return "";
            }
            catch (System.Exception ex)
            {
               cdb.DataAccessManage.RollBackTransaction();
               cdb.DataAccessManage.Close();
               cdb.Clear();
               cdb = null;
               return ex.Message;
            }
        }

        /// <summary>
        /// Deletes several rows in one statement from a comma-separated id list. IsIdList only
        /// validates the text, and the original string, spaces included, is what goes into the IN
        /// list. For example, "3, 7" produces "... WHERE HangBiaoShi in (3, 7)".
        /// </summary>
        public string  DeleteDatas(string HangBiaoShis)
        {
            CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);

            try
            {
               string strSQL = "";
               if (HangBiaoShis == "") return "传入的不是有效的权限标识串！";
               if (!IsIdList(HangBiaoShis)) return "传入的不是有效的权限标识串！";

               cdb.DataAccessManage.Open();
               cdb.DataAccessManage.BeginTransaction();

               strSQL = "DELETE FROM DW_XuNiZuGuanLian  WHERE HangBiaoShi in (" +  HangBiaoShis.ToString() + ")";

               // Runs inside the transaction opened above. Ids that match no row are ignored, and
               // only an exception triggers the rollback in the catch block.
               cdb.DataAccessManage.ExecuteNonQuery(strSQL);


               cdb.DataAccessManage.CommitTransaction();
               cdb.DataAccessManage.Close();
               cdb.Clear();
               cdb = null;
               return "";
            }
            catch (System.Exception ex)
            {
               cdb.DataAccessManage.RollBackTransaction();
               cdb.DataAccessManage.Close();
               cdb.Clear();
               cdb = null;
               return ex.Message;
            }
        }


      #endregion


      #endregion
    }
    
}
