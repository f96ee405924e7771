/*
 * Holds one row of the G_QuanXian table in private fields and moves it between memory and the
 * database. NewData resets the fields, the two OpenData overloads fill them from a queried row or
 * a supplied DataRow, and SaveData writes them back through a dataset. InsertSQL and UpdateSQL
 * only build SQL text from the fields, and DeleteData and DeleteDatas remove rows by HangBiaoShi.
 * The isNew flag links these steps: NewData sets it, a successful OpenData or SaveData clears it,
 * and SaveData reads it to choose between inserting and updating. Most methods report failure as a
 * returned message string and success as an empty string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls; 
using PRITATO.DataAccess;
using PRITATO.Command;
using PRITATO.JALDADOR.Manager;
 
namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
	/// <summary>
	///G_QuanXian 的摘要说明
	/// </summary>
	public class CQuanXian
	{
		
		/// <summary>
		/// The long fields start at -1 and the string fields at "", and both mean "no value".
		/// InsertSQL leaves such columns out of the statement, and OpenData keeps them when the
		/// matching column is null or empty.
		/// </summary>
		private long lngHangBiaoShi=-1;
		private long lngQuanXianBiaoShi=-1;
		private long lngLeiBieBiaoShi=-1;
		private long lngDuiXiangBiaoShi=-1;
		private long lngDuiXiangJieDianBiaoShi=-1;
		private long lngDuiXiangLeiXing=-1;
		private long lngDuiXiangJiBie=-1;
		private long lngCiXu=-1;
		private string strKaiShiRiQi="";
		private string strJieShuRiQi="";
		private long lngBanBenHao=-1;
		private string strBeiYongZiFu="";
		private long lngBeiYongZi=-1;
		private long lngShiFouShengXiao=-1;
		private long lngXiangGuanRenBiaoShi=-1;
		private long lngCaoZuoFangShi=-1;
		private string strQianMingXinXi="";
		/// <summary>
		/// SaveData reads this flag. When it is true, SaveData queries no rows and creates a new
		/// row; when it is false, it fetches the row with lngHangBiaoShi and overwrites it.
		/// </summary>
		private bool isNew=true;
		/// <summary>
		/// Server identifier passed to every CDBBase this class creates, so each database call goes
		/// to the server chosen at construction.
		/// </summary>
		private string strCurFuWuQiBiaoShi="";


		/// <summary>
		/// Only the server identifier is stored here. The field initializers already hold the same
		/// defaults that NewData sets, so a fresh object behaves as a new record.
		/// </summary>
		public CQuanXian(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi=FuWuQiBiaoShi;
		}

		/// <summary>
		///行标识
		/// </summary>
		public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}
			// Setting the row identifier does not clear isNew. If SaveData runs on a new object,
			// it queries no rows and replaces this value with the one from GetMaxHangBiaoShi.
			set
			{
				lngHangBiaoShi=value;
			}
		}
		
		/// <summary>
		///权限标识
		/// </summary>
		public long QuanXianBiaoShi
		{
			get
			{
				return lngQuanXianBiaoShi;
			}
			set
			{
				lngQuanXianBiaoShi=value;
			}
		}
		
		/// <summary>
		///类别标识
		/// </summary>
		public long LeiBieBiaoShi
		{
			get
			{
				return lngLeiBieBiaoShi;
			}
			set
			{
				lngLeiBieBiaoShi=value;
			}
		}
		
		/// <summary>
		///对象标识
		/// </summary>
		public long DuiXiangBiaoShi
		{
			get
			{
				return lngDuiXiangBiaoShi;
			}
			set
			{
				lngDuiXiangBiaoShi=value;
			}
		}
		
		/// <summary>
		///对象节点标识
		/// </summary>
		public long DuiXiangJieDianBiaoShi
		{
			get
			{
				return lngDuiXiangJieDianBiaoShi;
			}
			set
			{
				lngDuiXiangJieDianBiaoShi=value;
			}
		}
		
		/// <summary>
		///对象类型
		/// </summary>
		public long DuiXiangLeiXing
		{
			get
			{
				return lngDuiXiangLeiXing;
			}
			set
			{
				lngDuiXiangLeiXing=value;
			}
		}
		
		/// <summary>
		///对象级别
		/// </summary>
		public long DuiXiangJiBie
		{
			get
			{
				return lngDuiXiangJiBie;
			}
			set
			{
				lngDuiXiangJiBie=value;
			}
		}
		
		/// <summary>
		///次序
		/// </summary>
		public long CiXu
		{
			get
			{
				return lngCiXu;
			}
			set
			{
				lngCiXu=value;
			}
		}
		
		/// <summary>
		///开始日期
		/// </summary>
		public string KaiShiRiQi
		{
			get
			{
				return strKaiShiRiQi;
			}
			set
			{
				strKaiShiRiQi=value;
			}
		}
		
		/// <summary>
		///结束日期
		/// </summary>
		public string JieShuRiQi
		{
			get
			{
				return strJieShuRiQi;
			}
			set
			{
				strJieShuRiQi=value;
			}
		}
		
		/// <summary>
		///版本号
		/// </summary>
		public long BanBenHao
		{
			get
			{
				return lngBanBenHao;
			}
			set
			{
				lngBanBenHao=value;
			}
		}
		
		/// <summary>
		///备用字符
		/// </summary>
		public string BeiYongZiFu
		{
			get
			{
				return strBeiYongZiFu;
			}
			set
			{
				strBeiYongZiFu=value;
			}
		}
		
		/// <summary>
		///备用值
		/// </summary>
		public long BeiYongZi
		{
			get
			{
				return lngBeiYongZi;
			}
			set
			{
				lngBeiYongZi=value;
			}
		}
		
		/// <summary>
		///是否生效
		/// </summary>
		public long ShiFouShengXiao
		{
			get
			{
				return lngShiFouShengXiao;
			}
			set
			{
				lngShiFouShengXiao=value;
			}
		}
		
		/// <summary>
		///相关人标识
		/// </summary>
		public long XiangGuanRenBiaoShi
		{
			get
			{
				return lngXiangGuanRenBiaoShi;
			}
			set
			{
				lngXiangGuanRenBiaoShi=value;
			}
		}
		
		/// <summary>
		///操作方式
		/// </summary>
		public long CaoZuoFangShi
		{
			get
			{
				return lngCaoZuoFangShi;
			}
			set
			{
				lngCaoZuoFangShi=value;
			}
		}
		
		/// <summary>
		///签名信息
		/// </summary>
		public string QianMingXinXi
		{
			get
			{
				return strQianMingXinXi;
			}
			set
			{
				strQianMingXinXi=value;
			}
		}
 
        /// <summary>
        /// 新建数据
        /// </summary>
        /// <returns></returns>
		public string NewData()
		{
			string strTempOut;
			try
			{
				// Setting isNew back to true makes the next SaveData create a row instead of
				// updating the one loaded before.
				isNew=true;
				// These resets match the field initializers, so an object reused after NewData is
				// indistinguishable from a newly constructed one.
				lngHangBiaoShi=-1;
				lngQuanXianBiaoShi=-1;
				lngLeiBieBiaoShi=-1;
				lngDuiXiangBiaoShi=-1;
				lngDuiXiangJieDianBiaoShi=-1;
				lngDuiXiangLeiXing=-1;
				lngDuiXiangJiBie=-1;
				lngCiXu=-1;
				strKaiShiRiQi="";
				strJieShuRiQi="";
				lngBanBenHao=-1;
				strBeiYongZiFu="";
				lngBeiYongZi=-1;
				lngShiFouShengXiao=-1;
				lngXiangGuanRenBiaoShi=-1;
				lngCaoZuoFangShi=-1;
				strQianMingXinXi="";
				strTempOut="";
				return strTempOut;
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}

        /// <summary>
        /// 根据行标识打开数据
        /// </summary>
        /// <param name="alHangBiaoShi">行标识</param>
        /// <returns></returns>
		public string OpenData(long alHangBiaoShi)
		{
			// The requested identifier is stored before the lookup. If no row is found, the object
			// keeps this identifier while its other fields stay as they were.
			lngHangBiaoShi=alHangBiaoShi;
			// -1 is the "unset" marker, so it is rejected without querying.
			if(lngHangBiaoShi==-1)
			{
				return "该行标识不存在！";
			}
			DataSet ds=null;
			string sql;
			sql=" SELECT HangBiaoShi,QuanXianBiaoShi,LeiBieBiaoShi,DuiXiangBiaoShi,DuiXiangJieDianBiaoShi,";
			sql=sql+"DuiXiangLeiXing,DuiXiangJiBie,CiXu,KaiShiRiQi,JieShuRiQi,BanBenHao,BeiYongZiFu,BeiYongZi,";
			sql=sql+"ShiFouShengXiao,XiangGuanRenBiaoShi,CaoZuoFangShi,QianMingXinXi";
			sql=sql+" FROM G_QuanXian";
			sql=sql+" WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
			// The query runs outside the try block, so exceptions from opening the connection or
			// executing the query reach the caller instead of becoming a returned message.
			CDBBase objDBBase=new CDBBase(strCurFuWuQiBiaoShi);
			objDBBase.DataAccessManage.Open();
			ds=objDBBase.DataAccessManage.ExecuteDataset(sql,"G_QuanXian");
			// The connection is closed before the fields are read, because the rows are already
			// held in the in-memory DataSet.
			objDBBase.DataAccessManage.Close();
			objDBBase.Clear();
			objDBBase=null;
			try
			{
				// Only the first returned row is read. An empty result returns the not-found
				// message and leaves isNew unchanged.
				if(ds!=null&&ds.Tables[0].Rows.Count>0)
				{
                    System.Data.DataRow tmpRow = ds.Tables[0].Rows[0];
					// Each column is copied only when it is neither DBNull nor empty text,
					// otherwise the field keeps its earlier value. For example, after a row with
					// CiXu 5 is loaded, loading a row whose CiXu is null leaves CiXu at 5.
					if((tmpRow["HangBiaoShi"]!=System.DBNull.Value)&&(tmpRow["HangBiaoShi"].ToString()!=""))
					{
						// Numbers are parsed from their text form. A value that is not an integer
						// throws a FormatException, which the catch turns into the returned
						// message.
						lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if((tmpRow["QuanXianBiaoShi"]!=System.DBNull.Value)&&(tmpRow["QuanXianBiaoShi"].ToString()!=""))
					{
						lngQuanXianBiaoShi=System.Convert.ToInt64(tmpRow["QuanXianBiaoShi"].ToString());
					}
					if((tmpRow["LeiBieBiaoShi"]!=System.DBNull.Value)&&(tmpRow["LeiBieBiaoShi"].ToString()!=""))
					{
						lngLeiBieBiaoShi=System.Convert.ToInt64(tmpRow["LeiBieBiaoShi"].ToString());
					}
					if((tmpRow["DuiXiangBiaoShi"]!=System.DBNull.Value)&&(tmpRow["DuiXiangBiaoShi"].ToString()!=""))
					{
						lngDuiXiangBiaoShi=System.Convert.ToInt64(tmpRow["DuiXiangBiaoShi"].ToString());
					}
					if((tmpRow["DuiXiangJieDianBiaoShi"]!=System.DBNull.Value)&&(tmpRow["DuiXiangJieDianBiaoShi"].ToString()!=""))
					{
						lngDuiXiangJieDianBiaoShi=System.Convert.ToInt64(tmpRow["DuiXiangJieDianBiaoShi"].ToString());
					}
					if((tmpRow["DuiXiangLeiXing"]!=System.DBNull.Value)&&(tmpRow["DuiXiangLeiXing"].ToString()!=""))
					{
						lngDuiXiangLeiXing=System.Convert.ToInt64(tmpRow["DuiXiangLeiXing"].ToString());
					}
					if((tmpRow["DuiXiangJiBie"]!=System.DBNull.Value)&&(tmpRow["DuiXiangJiBie"].ToString()!=""))
					{
						lngDuiXiangJiBie=System.Convert.ToInt64(tmpRow["DuiXiangJiBie"].ToString());
					}
					if((tmpRow["CiXu"]!=System.DBNull.Value)&&(tmpRow["CiXu"].ToString()!=""))
					{
						lngCiXu=System.Convert.ToInt64(tmpRow["CiXu"].ToString());
					}
					if((tmpRow["KaiShiRiQi"]!=System.DBNull.Value)&&(tmpRow["KaiShiRiQi"].ToString()!=""))
					{
						strKaiShiRiQi=tmpRow["KaiShiRiQi"].ToString();
					}
					if((tmpRow["JieShuRiQi"]!=System.DBNull.Value)&&(tmpRow["JieShuRiQi"].ToString()!=""))
					{
						strJieShuRiQi=tmpRow["JieShuRiQi"].ToString();
					}
					if((tmpRow["BanBenHao"]!=System.DBNull.Value)&&(tmpRow["BanBenHao"].ToString()!=""))
					{
						lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					if((tmpRow["BeiYongZiFu"]!=System.DBNull.Value)&&(tmpRow["BeiYongZiFu"].ToString()!=""))
					{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
					}
					if((tmpRow["BeiYongZi"]!=System.DBNull.Value)&&(tmpRow["BeiYongZi"].ToString()!=""))
					{
						lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if((tmpRow["ShiFouShengXiao"]!=System.DBNull.Value)&&(tmpRow["ShiFouShengXiao"].ToString()!=""))
					{
						lngShiFouShengXiao=System.Convert.ToInt64(tmpRow["ShiFouShengXiao"].ToString());
					}
					if((tmpRow["XiangGuanRenBiaoShi"]!=System.DBNull.Value)&&(tmpRow["XiangGuanRenBiaoShi"].ToString()!=""))
					{
						lngXiangGuanRenBiaoShi=System.Convert.ToInt64(tmpRow["XiangGuanRenBiaoShi"].ToString());
					}
					if((tmpRow["CaoZuoFangShi"]!=System.DBNull.Value)&&(tmpRow["CaoZuoFangShi"].ToString()!=""))
					{
						lngCaoZuoFangShi=System.Convert.ToInt64(tmpRow["CaoZuoFangShi"].ToString());
					}
					if((tmpRow["QianMingXinXi"]!=System.DBNull.Value)&&(tmpRow["QianMingXinXi"].ToString()!=""))
					{
						strQianMingXinXi=tmpRow["QianMingXinXi"].ToString();
					}
					tmpRow=null;
				}
				else
				{
					return "该行标识不存在！";
				}
				ds=null;
				// Clearing isNew makes a later SaveData fetch and update this row instead of
				// creating one.
				isNew=false;
				return "";
			}
			catch(Exception e)
			{
				return e.Message.ToString();
			}
		}

        /// <summary>
        /// 打开数据集中的一行记录数据
        /// </summary>
        /// <param name="tmpRow">数据集行句柄</param>
        /// <returns></returns>
        public string OpenData(System.Data.DataRow tmpRow)
        {
            // Fills the fields from a row the caller already holds, for example one row of a
            // DataSet queried with the same column list. No connection is opened.
            try
            {
                // A null row copies nothing but still clears isNew and returns "". The object then
                // keeps whatever values it held before.
                if (tmpRow != null)
                {
                    // The row must contain all seventeen column names read below. A missing column
                    // throws, and the catch returns that exception's message.
                    if ((tmpRow["HangBiaoShi"] != System.DBNull.Value) && (tmpRow["HangBiaoShi"].ToString() != ""))
                    {
                        lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    }
                    if ((tmpRow["QuanXianBiaoShi"] != System.DBNull.Value) && (tmpRow["QuanXianBiaoShi"].ToString() != ""))
                    {
                        lngQuanXianBiaoShi = System.Convert.ToInt64(tmpRow["QuanXianBiaoShi"].ToString());
                    }
                    if ((tmpRow["LeiBieBiaoShi"] != System.DBNull.Value) && (tmpRow["LeiBieBiaoShi"].ToString() != ""))
                    {
                        lngLeiBieBiaoShi = System.Convert.ToInt64(tmpRow["LeiBieBiaoShi"].ToString());
                    }
                    if ((tmpRow["DuiXiangBiaoShi"] != System.DBNull.Value) && (tmpRow["DuiXiangBiaoShi"].ToString() != ""))
                    {
                        lngDuiXiangBiaoShi = System.Convert.ToInt64(tmpRow["DuiXiangBiaoShi"].ToString());
                    }
                    if ((tmpRow["DuiXiangJieDianBiaoShi"] != System.DBNull.Value) && (tmpRow["DuiXiangJieDianBiaoShi"].ToString() != ""))
                    {
                        lngDuiXiangJieDianBiaoShi = System.Convert.ToInt64(tmpRow["DuiXiangJieDianBiaoShi"].ToString());
                    }
                    if ((tmpRow["DuiXiangLeiXing"] != System.DBNull.Value) && (tmpRow["DuiXiangLeiXing"].ToString() != ""))
                    {
                        lngDuiXiangLeiXing = System.Convert.ToInt64(tmpRow["DuiXiangLeiXing"].ToString());
                    }
                    if ((tmpRow["DuiXiangJiBie"] != System.DBNull.Value) && (tmpRow["DuiXiangJiBie"].ToString() != ""))
                    {
                        lngDuiXiangJiBie = System.Convert.ToInt64(tmpRow["DuiXiangJiBie"].ToString());
                    }
                    if ((tmpRow["CiXu"] != System.DBNull.Value) && (tmpRow["CiXu"].ToString() != ""))
                    {
                        lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
                    }
                    if ((tmpRow["KaiShiRiQi"] != System.DBNull.Value) && (tmpRow["KaiShiRiQi"].ToString() != ""))
                    {
                        strKaiShiRiQi = tmpRow["KaiShiRiQi"].ToString();
                    }
                    if ((tmpRow["JieShuRiQi"] != System.DBNull.Value) && (tmpRow["JieShuRiQi"].ToString() != ""))
                    {
                        strJieShuRiQi = tmpRow["JieShuRiQi"].ToString();
                    }
                    if ((tmpRow["BanBenHao"] != System.DBNull.Value) && (tmpRow["BanBenHao"].ToString() != ""))
                    {
                        lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                    }
                    if ((tmpRow["BeiYongZiFu"] != System.DBNull.Value) && (tmpRow["BeiYongZiFu"].ToString() != ""))
                    {
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                    }
                    if ((tmpRow["BeiYongZi"] != System.DBNull.Value) && (tmpRow["BeiYongZi"].ToString() != ""))
                    {
                        lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    }
                    if ((tmpRow["ShiFouShengXiao"] != System.DBNull.Value) && (tmpRow["ShiFouShengXiao"].ToString() != ""))
                    {
                        lngShiFouShengXiao = System.Convert.ToInt64(tmpRow["ShiFouShengXiao"].ToString());
                    }
                    if ((tmpRow["XiangGuanRenBiaoShi"] != System.DBNull.Value) && (tmpRow["XiangGuanRenBiaoShi"].ToString() != ""))
                    {
                        lngXiangGuanRenBiaoShi = System.Convert.ToInt64(tmpRow["XiangGuanRenBiaoShi"].ToString());
                    }
                    if ((tmpRow["CaoZuoFangShi"] != System.DBNull.Value) && (tmpRow["CaoZuoFangShi"].ToString() != ""))
                    {
                        lngCaoZuoFangShi = System.Convert.ToInt64(tmpRow["CaoZuoFangShi"].ToString());
                    }
                    if ((tmpRow["QianMingXinXi"] != System.DBNull.Value) && (tmpRow["QianMingXinXi"].ToString() != ""))
                    {
                        strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();
                    }
                }
                // As in the other overload, isNew is cleared so SaveData will update the row with
                // lngHangBiaoShi.
                isNew = false;
                return "";
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        /// <param name="asValue">字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string SqlText(string asValue)
        {
            // null is returned unchanged. Every other value has each single quote doubled so it
            // can sit inside a quoted SQL literal, for example a'b becomes a''b.
            if (asValue == null)
                return asValue;
            return asValue.Replace("'", "''");
        }

        /// <summary>
        /// 生成插入数据库记录的sql语句
        /// </summary>
        /// <returns>sql语句</returns>
		public virtual string  InsertSQL()
		{
			string strFields;
			string valueStr;
			string tmpStr;
            // With no identifier set, one is taken from GetMaxHangBiaoShi and stored in the field.
            // Building the text therefore also changes the object's state.
            if (lngHangBiaoShi == -1)
            {
                CDBBase objDBBase = new CDBBase(strCurFuWuQiBiaoShi);
                lngHangBiaoShi = objDBBase.GetMaxHangBiaoShi("G_QuanXian");
                objDBBase.DataAccessManage.Close();
                objDBBase.Clear();
                objDBBase = null;
            }
			// tmpStr is the separator. It starts empty and becomes a comma after the first column,
			// so neither list starts with a comma.
			strFields=""; valueStr=""; tmpStr="";
			// Each column is included only when its field holds a value other than the marker, so
			// a real value of -1 or "" can never be inserted. With only HangBiaoShi 7 and CiXu 3
			// set, the result is " Insert into G_QuanXian (HangBiaoShi,CiXu) values(7,3)".
			if((lngHangBiaoShi!=-1))
			{
                strFields = strFields + tmpStr + "HangBiaoShi";
			    // Long values are appended through their default string conversion without quotes.
			    valueStr=valueStr+tmpStr+lngHangBiaoShi;
				tmpStr=",";
			}
			if((lngQuanXianBiaoShi!=-1))
			{
                strFields = strFields + tmpStr + "QuanXianBiaoShi";
				valueStr=valueStr+tmpStr+lngQuanXianBiaoShi;
				tmpStr=",";
			}
			if((lngLeiBieBiaoShi!=-1))
			{
                strFields = strFields + tmpStr + "LeiBieBiaoShi";
				valueStr=valueStr+tmpStr+lngLeiBieBiaoShi;
				tmpStr=",";
			}
			if((lngDuiXiangBiaoShi!=-1))
			{
                strFields = strFields + tmpStr + "DuiXiangBiaoShi";
				valueStr=valueStr+tmpStr+lngDuiXiangBiaoShi;
				tmpStr=",";
			}
			if((lngDuiXiangJieDianBiaoShi!=-1))
			{
                strFields = strFields + tmpStr + "DuiXiangJieDianBiaoShi";
				valueStr=valueStr+tmpStr+lngDuiXiangJieDianBiaoShi;
				tmpStr=",";
			}
			if((lngDuiXiangLeiXing!=-1))
			{
                strFields = strFields + tmpStr + "DuiXiangLeiXing";
				valueStr=valueStr+tmpStr+lngDuiXiangLeiXing;
				tmpStr=",";
			}
			if((lngDuiXiangJiBie!=-1))
			{
                strFields = strFields + tmpStr + "DuiXiangJiBie";
				valueStr=valueStr+tmpStr+lngDuiXiangJiBie;
				tmpStr=",";
			}
			if((lngCiXu!=-1))
			{
                strFields = strFields + tmpStr + "CiXu";
				valueStr=valueStr+tmpStr+lngCiXu;
				tmpStr=",";
			}
			// String values are wrapped in single quotes after SqlText doubles any quotes inside
			// them.
			if((strKaiShiRiQi!=""))
			{
                strFields = strFields + tmpStr + "KaiShiRiQi";
				valueStr=valueStr+tmpStr+"'"+SqlText(strKaiShiRiQi)+"'";
				tmpStr=",";
			}
			if((strJieShuRiQi!=""))
			{
                strFields = strFields + tmpStr + "JieShuRiQi";
				valueStr=valueStr+tmpStr+"'"+SqlText(strJieShuRiQi)+"'";
				tmpStr=",";
			}
			if((lngBanBenHao!=-1))
			{
                strFields = strFields + tmpStr + "BanBenHao";
				valueStr=valueStr+tmpStr+lngBanBenHao;
				tmpStr=",";
			}
			if((strBeiYongZiFu!=""))
			{
                strFields = strFields + tmpStr + "BeiYongZiFu";
				valueStr=valueStr+tmpStr+"'"+SqlText(strBeiYongZiFu)+"'";
				tmpStr=",";
			}
			if((lngBeiYongZi!=-1))
			{
                strFields = strFields + tmpStr + "BeiYongZi";
				valueStr=valueStr+tmpStr+lngBeiYongZi;
				tmpStr=",";
			}
			if((lngShiFouShengXiao!=-1))
			{
                strFields = strFields + tmpStr + "ShiFouShengXiao";
				valueStr=valueStr+tmpStr+lngShiFouShengXiao;
				tmpStr=",";
			}
			if((lngXiangGuanRenBiaoShi!=-1))
			{
                strFields = strFields + tmpStr + "XiangGuanRenBiaoShi";
				valueStr=valueStr+tmpStr+lngXiangGuanRenBiaoShi;
				tmpStr=",";
			}
			if((lngCaoZuoFangShi!=-1))
			{
                strFields = strFields + tmpStr + "CaoZuoFangShi";
				valueStr=valueStr+tmpStr+lngCaoZuoFangShi;
				tmpStr=",";
			}
			if((strQianMingXinXi!=""))
			{
                strFields = strFields + tmpStr + "QianMingXinXi";
				valueStr=valueStr+tmpStr+"'"+SqlText(strQianMingXinXi)+"'";
				tmpStr=",";
			}
			// The column list and the value list are built in the same order and with the same
			// separators, so each value lines up with its column.
			strFields=" Insert into G_QuanXian ("+strFields+")";
			strFields=strFields+" values("+valueStr+")";
			return strFields;
		}

        /// <summary>
        /// 生成更新数据库记录的sql语句
        /// </summary>
        /// <returns>sql语句</returns>
        public virtual string UpdateSQL()
		{
			string strSQL;
			string tmpStr;
			tmpStr="";
			// Unlike InsertSQL, this sets every column. Long fields are written even when they
			// still hold -1, so unset numbers are stored as -1.
			strSQL=" update G_QuanXian set ";
            strSQL = strSQL + tmpStr + "HangBiaoShi";
			// HangBiaoShi is set to its own value, the same one used in the WHERE clause at the
			// end.
			strSQL=strSQL+"="+lngHangBiaoShi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "QuanXianBiaoShi";
			strSQL=strSQL+"="+lngQuanXianBiaoShi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "LeiBieBiaoShi";
			strSQL=strSQL+"="+lngLeiBieBiaoShi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "DuiXiangBiaoShi";
			strSQL=strSQL+"="+lngDuiXiangBiaoShi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "DuiXiangJieDianBiaoShi";
			strSQL=strSQL+"="+lngDuiXiangJieDianBiaoShi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "DuiXiangLeiXing";
			strSQL=strSQL+"="+lngDuiXiangLeiXing;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "DuiXiangJiBie";
			strSQL=strSQL+"="+lngDuiXiangJiBie;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "CiXu";
			strSQL=strSQL+"="+lngCiXu;
			tmpStr=",";
			// An empty string field is written as SQL null, not as an empty literal.
			if(strKaiShiRiQi!="")
			{
				strSQL=strSQL+tmpStr+"KaiShiRiQi";
				strSQL=strSQL+"='"+SqlText(strKaiShiRiQi)+"'";
				tmpStr=",";
			}
			else
			{
				strSQL=strSQL+tmpStr+"KaiShiRiQi";
				strSQL=strSQL+"=null";
				tmpStr=",";
			}
			if(strJieShuRiQi!="")
			{
				strSQL=strSQL+tmpStr+"JieShuRiQi";
				strSQL=strSQL+"='"+SqlText(strJieShuRiQi)+"'";
				tmpStr=",";
			}
			else
			{
				strSQL=strSQL+tmpStr+"JieShuRiQi";
				strSQL=strSQL+"=null";
				tmpStr=",";
			}
            strSQL = strSQL + tmpStr + "BanBenHao";
			strSQL=strSQL+"="+lngBanBenHao;
			tmpStr=",";
			if(strBeiYongZiFu!="")
			{
				strSQL=strSQL+tmpStr+"BeiYongZiFu";
				strSQL=strSQL+"='"+SqlText(strBeiYongZiFu)+"'";
				tmpStr=",";
			}
			else
			{
				strSQL=strSQL+tmpStr+"BeiYongZiFu";
				strSQL=strSQL+"=null";
				tmpStr=",";
			}
            strSQL = strSQL + tmpStr + "BeiYongZi";
			strSQL=strSQL+"="+lngBeiYongZi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "ShiFouShengXiao";
			strSQL=strSQL+"="+lngShiFouShengXiao;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "XiangGuanRenBiaoShi";
			strSQL=strSQL+"="+lngXiangGuanRenBiaoShi;
			tmpStr=",";
            strSQL = strSQL + tmpStr + "CaoZuoFangShi";
			strSQL=strSQL+"="+lngCaoZuoFangShi;
			tmpStr=",";
			if(strQianMingXinXi!="")
			{
				strSQL=strSQL+tmpStr+"QianMingXinXi";
				strSQL=strSQL+"='"+SqlText(strQianMingXinXi)+"'";
				tmpStr=",";
			}
			else
			{
				strSQL=strSQL+tmpStr+"QianMingXinXi";
				strSQL=strSQL+"=null";
				tmpStr=",";
			}
			// Only the row whose HangBiaoShi equals the field is targeted.
			strSQL=strSQL+" where HangBiaoShi="+lngHangBiaoShi;
			return strSQL;
		}

        /// <summary>
        /// 保存数据库记录
        /// </summary>
        /// <returns>错误信息</returns>
		public string SaveData()
		{
			string strTempOut;
			try
			{
				DataSet ds=null;
				string strsql="";
				// The WHERE 1=2 query returns no rows but still gives a table with the right
				// columns. A new row built from that table gets the same schema UpdateDataSet
				// expects.
				if(isNew==true)
				{
					strsql="SELECT HangBiaoShi,QuanXianBiaoShi,LeiBieBiaoShi,DuiXiangBiaoShi,DuiXiangJieDianBiaoShi,";
					strsql=strsql+"DuiXiangLeiXing,DuiXiangJiBie,CiXu,KaiShiRiQi,JieShuRiQi,BanBenHao,BeiYongZiFu,BeiYongZi,";
					strsql=strsql+"ShiFouShengXiao,XiangGuanRenBiaoShi,CaoZuoFangShi,QianMingXinXi";
					strsql=strsql+" FROM G_QuanXian";
					strsql=strsql+" WHERE 1=2 ";
				}
				else
				{
					strsql="SELECT HangBiaoShi,QuanXianBiaoShi,LeiBieBiaoShi,DuiXiangBiaoShi,DuiXiangJieDianBiaoShi,";
					strsql=strsql+"DuiXiangLeiXing,DuiXiangJiBie,CiXu,KaiShiRiQi,JieShuRiQi,BanBenHao,BeiYongZiFu,BeiYongZi,";
					strsql=strsql+"ShiFouShengXiao,XiangGuanRenBiaoShi,CaoZuoFangShi,QianMingXinXi";
					strsql=strsql+" FROM G_QuanXian";
					strsql=strsql+" WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
				}
				CDBBase  ObjDBBase=new CDBBase(strCurFuWuQiBiaoShi);
				ObjDBBase.DataAccessManage.Open();
				ds=ObjDBBase.DataAccessManage.ExecuteDataset(strsql,"G_QuanXian");
				DataRow TmpRow=null;
				// No rows means either a new object or an opened identifier that no longer matches
				// a row. In both cases a new identifier is taken from GetMaxHangBiaoShi and a new
				// row is created. Saving a record whose row has been deleted therefore inserts it
				// again under a different identifier.
				if(ds.Tables[0].Rows.Count<1)
				{
					lngHangBiaoShi=ObjDBBase.GetMaxHangBiaoShi("G_QuanXian");
					TmpRow=ds.Tables[0].NewRow();
				}
				else
				{
					TmpRow=ds.Tables[0].Rows[0];
				}
				// Every column is assigned as text, and the DataTable converts it to the column's
				// type. A value the column type cannot take throws, and its message is returned.
				// Unlike UpdateSQL, -1 and "" are written as they are rather than being skipped or
				// turned into null.
				TmpRow["HangBiaoShi"]=lngHangBiaoShi.ToString();
				TmpRow["QuanXianBiaoShi"]=lngQuanXianBiaoShi.ToString();
				TmpRow["LeiBieBiaoShi"]=lngLeiBieBiaoShi.ToString();
				TmpRow["DuiXiangBiaoShi"]=lngDuiXiangBiaoShi.ToString();
				TmpRow["DuiXiangJieDianBiaoShi"]=lngDuiXiangJieDianBiaoShi.ToString();
				TmpRow["DuiXiangLeiXing"]=lngDuiXiangLeiXing.ToString();
				TmpRow["DuiXiangJiBie"]=lngDuiXiangJiBie.ToString();
				TmpRow["CiXu"]=lngCiXu.ToString();
				TmpRow["KaiShiRiQi"]=strKaiShiRiQi.ToString();
				TmpRow["JieShuRiQi"]=strJieShuRiQi.ToString();
				TmpRow["BanBenHao"]=lngBanBenHao.ToString();
				TmpRow["BeiYongZiFu"]=strBeiYongZiFu.ToString();
				TmpRow["BeiYongZi"]=lngBeiYongZi.ToString();
				TmpRow["ShiFouShengXiao"]=lngShiFouShengXiao.ToString();
				TmpRow["XiangGuanRenBiaoShi"]=lngXiangGuanRenBiaoShi.ToString();
				TmpRow["CaoZuoFangShi"]=lngCaoZuoFangShi.ToString();
				TmpRow["QianMingXinXi"]=strQianMingXinXi.ToString();
				// Only a row made by NewRow is still detached, so only a new row is added. A
				// fetched row is already in the table and is marked as modified.
				if(TmpRow.RowState==DataRowState.Detached)
				{
					ds.Tables[0].Rows.Add(TmpRow);
				}
				// The table's changes are then pushed to the database, an insert for an added row
				// and an update for a modified one.
				ObjDBBase.DataAccessManage.UpdateDataSet(ds,ds.Tables[0].TableName,ds.Tables[0].TableName);
				// After a successful save the object refers to a stored row, so the next SaveData
				// updates it.
				isNew = false;
				ObjDBBase.DataAccessManage.Close();
				ObjDBBase.Clear();
				ObjDBBase=null;
				strTempOut="";
				return strTempOut;
			}
			catch(Exception e)
			{
				return e.Message.ToString();
			}
		}
		
		/// <summary>
		///删除
		/// </summary>
        /// <param name="asHangBiaoShi">行标识</param>
		public string DeleteData(string asHangBiaoShi)
		{

            CDBBase objDBBase = new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string strSql="";
				// An empty string and a null both return the message: null fails the TryParse
				// below.
				if(asHangBiaoShi=="")
					return "传入的不是有效的权限标识串！";
				long lngTemp;
				// Parsing ensures the text added to the WHERE clause is an integer. For example,
				// "12" passes and "12a" is rejected.
				if(!long.TryParse(asHangBiaoShi,out lngTemp))
					return "传入的不是有效的权限标识串！";
				objDBBase.DataAccessManage.Open();
				// The single DELETE runs inside a transaction, so a failure rolls it back in the
				// catch block.
				objDBBase.DataAccessManage.BeginTransaction();
				strSql="DELETE FROM G_QuanXian ";
				strSql=strSql+" WHERE HangBiaoShi ="+asHangBiaoShi;
				objDBBase.DataAccessManage.ExecuteNonQuery(strSql);
				objDBBase.DataAccessManage.CommitTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase=null;
				// "" is returned even when no row matched the identifier.
				return "";
			}
			catch(Exception e)
			{
				objDBBase.DataAccessManage.RollBackTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase=null;
				return e.Message;
			}
		}
		
		/// <summary>
		///删除
		/// </summary>
        /// <param name="HangBiaoShis">行标识</param>
        public string DeleteDatas(string HangBiaoShis)
        {
            CDBBase objDBBase = new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string strSql="";
				// Unlike DeleteData, a null argument passes this check and skips the validation
				// block below.
				if(HangBiaoShis=="")
					return "传入的不是有效的权限标识串！";
				if(HangBiaoShis!=null)
				{
					long lngTemp;
					// Each comma-separated part must parse as a long. "3,5,9" becomes "in
					// (3,5,9)", while "3,,5" is rejected because of the empty part. "3, 5" passes,
					// because long.TryParse with its default style allows surrounding spaces.
					foreach(string strPart in HangBiaoShis.Split(','))
					{
						if(!long.TryParse(strPart,out lngTemp))
							return "传入的不是有效的权限标识串！";
					}
				}
				objDBBase.DataAccessManage.Open();
				// All listed rows are deleted in one statement inside one transaction. Either
				// every matching row is deleted, or the rollback in the catch block leaves all of
				// them in place.
				objDBBase.DataAccessManage.BeginTransaction();
				strSql="DELETE FROM G_QuanXian ";
				strSql=strSql+" WHERE HangBiaoShi in ("+HangBiaoShis.ToString()+")";
				objDBBase.DataAccessManage.ExecuteNonQuery(strSql);
				objDBBase.DataAccessManage.CommitTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase=null;
				return "";
			}
			catch(Exception e)
			{
				objDBBase.DataAccessManage.RollBackTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase=null;
				return e.Message;
			}
		}

	}
}
