#region 程序说明
//类名：CRenYuanLiShi
//类编号：G02J04A10606  
//内容摘要：人员历史数据处理类
//完成日期：2012年02月12日-1
#endregion
using System;
using System.Data;
using PRITATO.DataAccess;
using Excellence.Framework.Database;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
    /// <summary>
    /// 人员历史数据处理类
    /// </summary>
    public class CRenYuanLiShi
    {
        #region 声明变量
        //行标识                                                             
        private long lngHangBiaoShi = -1L;
        //记录类型                                                         
        private long lngJiLuLeiXing = -1L;
        //标识                                                             
        private long lngBiaoShi = -1L;
        //节点标识                                                             
        private long lngJieDianBiaoShi = -1L;
        //名称                                                             
        private string strMingCheng = "";
        //次序                                                             
        private long lngCiXu = -1L;
        //显示                                                             
        private long lngXianShi = -1L;
        //元单位标识                                                             
        private long lngYuanDanWeiBiaoShi = -1L;
        //元单位节点标识                                                             
        private long lngYuanDanWeiJieDianBiaoShi = -1L;
        //元单位名称                                                             
        private string strYuanDanWeiMingCheng = "";
        //元级别                                                             
        private long lngYuanJiBie = -1L;
        //开始日期                                                             
        private string strKaiShiRiQi = "";
        //结束日期                                                             
        private string strJieShuRiQi = "";
        //描述                                                             
        private string strMiaoShu = "";
        //备注                                                             
        private string strBeiZhu = "";
        //版本号                                                             
        private long lngBanBenHao = -1L;
        //备用字符                                                             
        private string strBeiYongZiFu = "";
        //备用字                                                             
        private long lngBeiYongZi = -1L;
        //历史状态                                                             
        private long lngLiShiZhuangTai = -1L;
        //是否为新记录
        private  bool isNew = true;
        //混合服务器标识
        private string strCurFuWuQiBiaoShi="";

        #region 类构造函数
	    /// <summary>
	    /// Stores the server identifier that every CDBBase created by this object is built with.
	    /// All column fields start at their sentinels, -1 for numbers and an empty string for text.
	    /// InsertSQL leaves sentinel columns out, while UpdateSQL writes them as -1 or null.
	    /// </summary>
	    public CRenYuanLiShi(string FuWuQiBiaoShi)
    	{
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
    	}
        #endregion
        #endregion

        #region 设置属性值、读取属性值
        /// <summary>
        /// 行标识                                                             
        /// </summary>
        public long HangBiaoShi
        {
            // HangBiaoShi is the key. OpenData(long) selects by it, and UpdateSQL's WHERE clause
            // and SaveData's existing-row lookup use it. InsertSQL and SaveData may overwrite it
            // with a generated value.
            get
            {
                return lngHangBiaoShi;
            }
            set
            {
                lngHangBiaoShi = value;
            }
        }
        /// <summary>
        /// 记录类型                                                             
        /// </summary>
        public long JiLuLeiXing
        {
            get
            {
                return lngJiLuLeiXing;
            }
            set
            {
                lngJiLuLeiXing = value;
            }
        }
        /// <summary>
        /// 标识                                                             
        /// </summary>
        public long BiaoShi
        {
            get
            {
                return lngBiaoShi;
            }
            // SaveData overwrites this with the generated HangBiaoShi whenever it takes the insert
            // path, so a value set here before saving a new record does not survive.
            set
            {
                lngBiaoShi = value;
            }
        }
        /// <summary>
        /// 节点标识                                                             
        /// </summary>
        public long JieDianBiaoShi
        {
            get
            {
                return lngJieDianBiaoShi;
            }
            set
            {
                lngJieDianBiaoShi = value;
            }
        }
        /// <summary>
        /// 名称                                                             
        /// </summary>
        public string MingCheng
        {
            get
            {
                return strMingCheng;
            }	
            set
            {
                strMingCheng = value;
            }
        }
        /// <summary>
        /// 次序                                                             
        /// </summary>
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
        /// <summary>
        /// 显示                                                             
        /// </summary>
        public long XianShi
        {
            get
            {
                return lngXianShi;
            }
            set
            {
                lngXianShi = value;
            }
        }
        /// <summary>
        /// 元单位标识                                                             
        /// </summary>
        public long YuanDanWeiBiaoShi
        {
            get
            {
                return lngYuanDanWeiBiaoShi;
            }
            set
            {
                lngYuanDanWeiBiaoShi = value;
            }
        }
        /// <summary>
        /// 元单位节点标识                                                             
        /// </summary>
        public long YuanDanWeiJieDianBiaoShi
        {
            get
            {
                return lngYuanDanWeiJieDianBiaoShi;
            }
            set
            {
                lngYuanDanWeiJieDianBiaoShi = value;
            }
        }
        /// <summary>
        /// 元单位名称                                                             
        /// </summary>
        public string YuanDanWeiMingCheng
        {
            get
            {
                return strYuanDanWeiMingCheng;
            }	
            set
            {
                strYuanDanWeiMingCheng = value;
            }
        }
        /// <summary>
        /// 元级别                                                             
        /// </summary>
        public long YuanJiBie
        {
            get
            {
                return lngYuanJiBie;
            }
            set
            {
                lngYuanJiBie = value;
            }
        }
        /// <summary>
        /// 开始日期                                                             
        /// </summary>
        public string KaiShiRiQi
        {
            // The start and end dates are held as plain text. They are not parsed or checked here
            // and are sent to the database as quoted strings.
            get
            {
                return strKaiShiRiQi;
            }	
            set
            {
                strKaiShiRiQi = value;
            }
        }
        /// <summary>
        /// 结束日期                                                             
        /// </summary>
        public string JieShuRiQi
        {
            get
            {
                return strJieShuRiQi;
            }	
            set
            {
                strJieShuRiQi = value;
            }
        }
        /// <summary>
        /// 描述                                                             
        /// </summary>
        public string MiaoShu
        {
            get
            {
                return strMiaoShu;
            }	
            set
            {
                strMiaoShu = value;
            }
        }
        /// <summary>
        /// 备注                                                             
        /// </summary>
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
        /// <summary>
        /// 版本号                                                             
        /// </summary>
        public long BanBenHao
        {
            // No version comparison is made anywhere in this class; UpdateSQL and SaveData simply
            // write whatever value this holds.
            get
            {
                return lngBanBenHao;
            }
            set
            {
                lngBanBenHao = value;
            }
        }
        /// <summary>
        /// 备用字符                                                             
        /// </summary>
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
        /// <summary>
        /// 备用字                                                             
        /// </summary>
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
        /// <summary>
        /// 历史状态                                                             
        /// </summary>
        public long LiShiZhuangTai
        {
            get
            {
                return lngLiShiZhuangTai;
            }
            set
            {
                lngLiShiZhuangTai = value;
            }
        }

        #endregion
        
        #region 方法
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example O'Hara becomes O''Hara. A null becomes an empty string instead of throwing.
            // Callers add the surrounding quotes themselves.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 初始化数据方法
        /// </summary>
        public string NewData()
        {
            try
            {
                // Marking the object new makes the next SaveData query with WHERE 1=2, so it takes
                // the insert path and generates a fresh key.
                isNew = true;
                // Every column field goes back to its sentinel: -1 for numbers, an empty string
                // for text. Without this, values from an earlier load would carry into the next
                // save, because both OpenData overloads overwrite only cells that are non-null and
                // non-empty. The server identifier is not touched.
                lngHangBiaoShi=-1L;
                lngJiLuLeiXing=-1L;
                lngBiaoShi=-1L;
                lngJieDianBiaoShi=-1L;
                strMingCheng="";
                lngCiXu=-1L;
                lngXianShi=-1L;
                lngYuanDanWeiBiaoShi=-1L;
                lngYuanDanWeiJieDianBiaoShi=-1L;
                strYuanDanWeiMingCheng="";
                lngYuanJiBie=-1L;
                strKaiShiRiQi="";
                strJieShuRiQi="";
                strMiaoShu="";
                strBeiZhu="";
                lngBanBenHao=-1L;
                strBeiYongZiFu="";
                lngBeiYongZi=-1L;
                lngLiShiZhuangTai=-1L;
                // An empty string means success here and in every other string-returning method of
                // this class; any other text is an error message for the caller to show or log.
                return "";
            }
            catch(Exception err)
            {
                return err.Message;
            }
        }

        /// <summary>
        /// 打开行标识数据方法
        /// </summary>
        public string OpenData(long alHangBiaoShi)
        {
            // The key is stored before the check, so after a call with -1 the object's HangBiaoShi
            // is also -1.
            lngHangBiaoShi = alHangBiaoShi;
            if(lngHangBiaoShi == -1)
                return "该行标识不存在！";
            DataSet tmpRs = null;
            string sql;

            // The column list must match the names read below; a column left out here would make
            // the row indexer throw inside the try and return its message.
            sql = " SELECT HangBiaoShi,JiLuLeiXing,BiaoShi,JieDianBiaoShi,MingCheng,CiXu,XianShi,YuanDanWeiBiaoShi,YuanDanWeiJieDianBiaoShi,YuanDanWeiMingCheng,YuanJiBie,KaiShiRiQi,JieShuRiQi,MiaoShu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi,LiShiZhuangTai";
            sql = sql + " FROM DW_RenYuanLiShi WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
            sql = sql + " Order By HangBiaoShi ";
            // The database work up to Clear runs outside the try block, so a failure to connect or
            // query reaches the caller as an exception rather than as a returned message.
            CDBBase DBase = new CDBBase(strCurFuWuQiBiaoShi);
            DBase.DataAccessManage.Open();
            tmpRs = DBase.DataAccessManage.ExecuteDataset(sql, "DW_RenYuanLiShi");
            // The connection is closed before the result is read, because the DataSet already
            // holds the rows in memory and parsing them needs no open connection.
            DBase.DataAccessManage.Close();

            DBase.Clear();
            DBase = null;

            try
            {
                // Only the first row is used, since the query filters on the key. A null DataSet
                // or an empty table both lead to the not-found message.
                if(tmpRs != null && tmpRs.Tables[0].Rows.Count>0)
                {
                    DataRow tmpRow = tmpRs.Tables[0].Rows[0];
                    
                    // Each column is copied only when it is neither DBNull nor empty text;
                    // otherwise the field keeps its previous value, so call NewData first if stale
                    // values must not survive. Numbers are read through ToString and
                    // Convert.ToInt64, so any column type works whose text is an integer. A cell
                    // such as 3.5 throws, the catch returns the message, and fields copied before
                    // it stay changed.
                    if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!= "")
                    {
                        lngHangBiaoShi = Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    }
                    if(tmpRow["JiLuLeiXing"] != System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!= "")
                    {
                        lngJiLuLeiXing = Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
                    }
                    if(tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString()!= "")
                    {
                        lngBiaoShi = Convert.ToInt64(tmpRow["BiaoShi"].ToString());
                    }
                    if(tmpRow["JieDianBiaoShi"] != System.DBNull.Value && tmpRow["JieDianBiaoShi"].ToString()!= "")
                    {
                        lngJieDianBiaoShi = Convert.ToInt64(tmpRow["JieDianBiaoShi"].ToString());
                    }
                    if(tmpRow["MingCheng"] != System.DBNull.Value && tmpRow["MingCheng"].ToString()!= "")
                    {
                        // Text columns are copied as their ToString form, so a non-text column
                        // stored here would arrive in its default string representation.
                        strMingCheng = tmpRow["MingCheng"].ToString();
                    }
                    if(tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!= "")
                    {
                        lngCiXu = Convert.ToInt64(tmpRow["CiXu"].ToString());
                    }
                    if(tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString()!= "")
                    {
                        lngXianShi = Convert.ToInt64(tmpRow["XianShi"].ToString());
                    }
                    if(tmpRow["YuanDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["YuanDanWeiBiaoShi"].ToString()!= "")
                    {
                        lngYuanDanWeiBiaoShi = Convert.ToInt64(tmpRow["YuanDanWeiBiaoShi"].ToString());
                    }
                    if(tmpRow["YuanDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["YuanDanWeiJieDianBiaoShi"].ToString()!= "")
                    {
                        lngYuanDanWeiJieDianBiaoShi = Convert.ToInt64(tmpRow["YuanDanWeiJieDianBiaoShi"].ToString());
                    }
                    if(tmpRow["YuanDanWeiMingCheng"] != System.DBNull.Value && tmpRow["YuanDanWeiMingCheng"].ToString()!= "")
                    {
                        strYuanDanWeiMingCheng = tmpRow["YuanDanWeiMingCheng"].ToString();
                    }
                    if(tmpRow["YuanJiBie"] != System.DBNull.Value && tmpRow["YuanJiBie"].ToString()!= "")
                    {
                        lngYuanJiBie = Convert.ToInt64(tmpRow["YuanJiBie"].ToString());
                    }
                    if(tmpRow["KaiShiRiQi"] != System.DBNull.Value && tmpRow["KaiShiRiQi"].ToString()!= "")
                    {
                        strKaiShiRiQi = tmpRow["KaiShiRiQi"].ToString();
                    }
                    if(tmpRow["JieShuRiQi"] != System.DBNull.Value && tmpRow["JieShuRiQi"].ToString()!= "")
                    {
                        strJieShuRiQi = tmpRow["JieShuRiQi"].ToString();
                    }
                    if(tmpRow["MiaoShu"] != System.DBNull.Value && tmpRow["MiaoShu"].ToString()!= "")
                    {
                        strMiaoShu = tmpRow["MiaoShu"].ToString();
                    }
                    if(tmpRow["BeiZhu"] != System.DBNull.Value && tmpRow["BeiZhu"].ToString()!= "")
                    {
                        strBeiZhu = tmpRow["BeiZhu"].ToString();
                    }
                    if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!= "")
                    {
                        lngBanBenHao = Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                    }
                    if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!= "")
                    {
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                    }
                    if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!= "")
                    {
                        lngBeiYongZi = Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    }
                    if(tmpRow["LiShiZhuangTai"] != System.DBNull.Value && tmpRow["LiShiZhuangTai"].ToString()!= "")
                    {
                        lngLiShiZhuangTai = Convert.ToInt64(tmpRow["LiShiZhuangTai"].ToString());
                    }
                    tmpRow = null;
                }
                else
                {
                    // When no row matches, this message is returned and isNew keeps its previous
                    // value, so a later SaveData on an object created with NewData still inserts.
                    return "该行标识不存在！";
                }
                tmpRs = null;
                // Only after a successful load is the object marked as existing. That makes
                // SaveData reselect this row by HangBiaoShi and modify it instead of inserting.
                isNew = false;
                return "";
            }
            catch(Exception err)
            {
                return err.Message.ToString();
            }
        }

        /// <summary>
        /// 通过传入的行赋值方法
        /// </summary>
        public string OpenData(DataRow tmpRow)
        {
            // Fills the object from a row the caller already holds, such as one row of a list
            // query, using the same per-cell rules as OpenData(long): null or empty cells leave
            // the field unchanged. The row must contain all nineteen columns, or the indexer
            // throws and the catch returns the message.
            try
            {
                if(tmpRow != null)
                {
                    if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!= "")
                    {
                        lngHangBiaoShi = Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    }
                    if(tmpRow["JiLuLeiXing"] != System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!= "")
                    {
                        lngJiLuLeiXing = Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
                    }
                    if(tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString()!= "")
                    {
                        lngBiaoShi = Convert.ToInt64(tmpRow["BiaoShi"].ToString());
                    }
                    if(tmpRow["JieDianBiaoShi"] != System.DBNull.Value && tmpRow["JieDianBiaoShi"].ToString()!= "")
                    {
                        lngJieDianBiaoShi = Convert.ToInt64(tmpRow["JieDianBiaoShi"].ToString());
                    }
                    if(tmpRow["MingCheng"] != System.DBNull.Value && tmpRow["MingCheng"].ToString()!= "")
                    {
                        strMingCheng = tmpRow["MingCheng"].ToString();
                    }
                    if(tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!= "")
                    {
                        lngCiXu = Convert.ToInt64(tmpRow["CiXu"].ToString());
                    }
                    if(tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString()!= "")
                    {
                        lngXianShi = Convert.ToInt64(tmpRow["XianShi"].ToString());
                    }
                    if(tmpRow["YuanDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["YuanDanWeiBiaoShi"].ToString()!= "")
                    {
                        lngYuanDanWeiBiaoShi = Convert.ToInt64(tmpRow["YuanDanWeiBiaoShi"].ToString());
                    }
                    if(tmpRow["YuanDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["YuanDanWeiJieDianBiaoShi"].ToString()!= "")
                    {
                        lngYuanDanWeiJieDianBiaoShi = Convert.ToInt64(tmpRow["YuanDanWeiJieDianBiaoShi"].ToString());
                    }
                    if(tmpRow["YuanDanWeiMingCheng"] != System.DBNull.Value && tmpRow["YuanDanWeiMingCheng"].ToString()!= "")
                    {
                        strYuanDanWeiMingCheng = tmpRow["YuanDanWeiMingCheng"].ToString();
                    }
                    if(tmpRow["YuanJiBie"] != System.DBNull.Value && tmpRow["YuanJiBie"].ToString()!= "")
                    {
                        lngYuanJiBie = Convert.ToInt64(tmpRow["YuanJiBie"].ToString());
                    }
                    if(tmpRow["KaiShiRiQi"] != System.DBNull.Value && tmpRow["KaiShiRiQi"].ToString()!= "")
                    {
                        strKaiShiRiQi = tmpRow["KaiShiRiQi"].ToString();
                    }
                    if(tmpRow["JieShuRiQi"] != System.DBNull.Value && tmpRow["JieShuRiQi"].ToString()!= "")
                    {
                        strJieShuRiQi = tmpRow["JieShuRiQi"].ToString();
                    }
                    if(tmpRow["MiaoShu"] != System.DBNull.Value && tmpRow["MiaoShu"].ToString()!= "")
                    {
                        strMiaoShu = tmpRow["MiaoShu"].ToString();
                    }
                    if(tmpRow["BeiZhu"] != System.DBNull.Value && tmpRow["BeiZhu"].ToString()!= "")
                    {
                        strBeiZhu = tmpRow["BeiZhu"].ToString();
                    }
                    if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!= "")
                    {
                        lngBanBenHao = Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                    }
                    if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!= "")
                    {
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                    }
                    if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!= "")
                    {
                        lngBeiYongZi = Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    }
                    if(tmpRow["LiShiZhuangTai"] != System.DBNull.Value && tmpRow["LiShiZhuangTai"].ToString()!= "")
                    {
                        lngLiShiZhuangTai = Convert.ToInt64(tmpRow["LiShiZhuangTai"].ToString());
                    }
                }
                // This runs even when tmpRow is null. A null row therefore leaves every field as
                // it was but still marks the object as existing.
                isNew=false;
                return "";
            }
            catch(Exception err)
            {
                return err.Message.ToString();
            }
        }

 
        /// <summary>
        /// 取得记录的InserSql方法
        /// </summary>
        public virtual string InsertSQL()
        {
            // Builds statement text only and returns it for the caller to execute; the database is
            // touched here only by the key lookup below.
            string  lsColumns="";           //生成Insert 视图字段的语句
            string  lsValues="";            //生成Insert 数值的语句
            // lsString is the separator placed before each column and value. It is empty for the
            // first included column and a comma afterwards, so neither list starts with a comma.
            string  lsString="";

            //初始化混合服务器标识
            CDBBase DBase;
            //是否让系统自动赋值主键
            if(lngHangBiaoShi == -1)
            {
                // With no key set, a new one is taken from GetMaxHangBiaoShi for this table and
                // written back into the field. Calling InsertSQL therefore changes the object, and
                // a second call reuses that key instead of fetching another.
                DBase = new CDBBase(strCurFuWuQiBiaoShi);
                lngHangBiaoShi = DBase.GetMaxHangBiaoShi("DW_RenYuanLiShi");

                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;
            }

            //INSERT INTO 表名（列1，列2），VALUES(值1，值2)  
            //生成Insert 视图字段的语句
					
            if(lngHangBiaoShi != -1)
            {
                // A column appears only if its field differs from its sentinel, so the table's own
                // default or null applies to the rest. Example: HangBiaoShi 5, MingCheng A'B and
                // everything else unset gives " Insert into DW_RenYuanLiShi
                // (HangBiaoShi,MingCheng) values(5,'A''B')".
                lsColumns = lsColumns + lsString + "HangBiaoShi";
                lsValues += lsString + lngHangBiaoShi;
                lsString = ",";
            }
            // Because -1 marks a numeric field as unset, a numeric column holding -1 is left out
            // of the statement, just like an unset one.
            if(lngJiLuLeiXing != -1)
            {
                lsColumns = lsColumns + lsString + "JiLuLeiXing";
                lsValues += lsString + lngJiLuLeiXing;
                lsString = ",";
            }
            if(lngBiaoShi != -1)
            {
                lsColumns = lsColumns + lsString + "BiaoShi";
                lsValues += lsString + lngBiaoShi;
                lsString = ",";
            }
            if(lngJieDianBiaoShi != -1)
            {
                lsColumns = lsColumns + lsString + "JieDianBiaoShi";
                lsValues += lsString + lngJieDianBiaoShi;
                lsString = ",";
            }
            if( strMingCheng != "" )
            {
                lsColumns = lsColumns + lsString + "MingCheng";
                // Text values are wrapped in quotes and escaped through ToSqlText. Numbers are
                // appended bare through the implicit long-to-string conversion.
                lsValues += lsString + "'" + ToSqlText(strMingCheng) + "'";
                lsString = ",";
            }
            if(lngCiXu != -1)
            {
                lsColumns = lsColumns + lsString + "CiXu";
                lsValues += lsString + lngCiXu;
                lsString = ",";
            }
            if(lngXianShi != -1)
            {
                lsColumns = lsColumns + lsString + "XianShi";
                lsValues += lsString + lngXianShi;
                lsString = ",";
            }
            if(lngYuanDanWeiBiaoShi != -1)
            {
                lsColumns = lsColumns + lsString + "YuanDanWeiBiaoShi";
                lsValues += lsString + lngYuanDanWeiBiaoShi;
                lsString = ",";
            }
            if(lngYuanDanWeiJieDianBiaoShi != -1)
            {
                lsColumns = lsColumns + lsString + "YuanDanWeiJieDianBiaoShi";
                lsValues += lsString + lngYuanDanWeiJieDianBiaoShi;
                lsString = ",";
            }
            if( strYuanDanWeiMingCheng != "" )
            {
                lsColumns = lsColumns + lsString + "YuanDanWeiMingCheng";
                lsValues += lsString + "'" + ToSqlText(strYuanDanWeiMingCheng) + "'";
                lsString = ",";
            }
            if(lngYuanJiBie != -1)
            {
                lsColumns = lsColumns + lsString + "YuanJiBie";
                lsValues += lsString + lngYuanJiBie;
                lsString = ",";
            }
            if( strKaiShiRiQi != "" )
            {
                lsColumns = lsColumns + lsString + "KaiShiRiQi";
                lsValues += lsString + "'" + ToSqlText(strKaiShiRiQi) + "'";
                lsString = ",";
            }
            if( strJieShuRiQi != "" )
            {
                lsColumns = lsColumns + lsString + "JieShuRiQi";
                lsValues += lsString + "'" + ToSqlText(strJieShuRiQi) + "'";
                lsString = ",";
            }
            if( strMiaoShu != "" )
            {
                lsColumns = lsColumns + lsString + "MiaoShu";
                lsValues += lsString + "'" + ToSqlText(strMiaoShu) + "'";
                lsString = ",";
            }
            if( strBeiZhu != "" )
            {
                lsColumns = lsColumns + lsString + "BeiZhu";
                lsValues += lsString + "'" + ToSqlText(strBeiZhu) + "'";
                lsString = ",";
            }
            if(lngBanBenHao != -1)
            {
                lsColumns = lsColumns + lsString + "BanBenHao";
                lsValues += lsString + lngBanBenHao;
                lsString = ",";
            }
            if( strBeiYongZiFu != "" )
            {
                lsColumns = lsColumns + lsString + "BeiYongZiFu";
                lsValues += lsString + "'" + ToSqlText(strBeiYongZiFu) + "'";
                lsString = ",";
            }
            if(lngBeiYongZi != -1)
            {
                lsColumns = lsColumns + lsString + "BeiYongZi";
                lsValues += lsString + lngBeiYongZi;
                lsString = ",";
            }
            if(lngLiShiZhuangTai != -1)
            {
                lsColumns = lsColumns + lsString + "LiShiZhuangTai";
                lsValues += lsString + lngLiShiZhuangTai;
                lsString = ",";
            }
            #region 传统的Insert语句
            // If every field is at its sentinel and the key lookup also gave -1, both
            // parenthesised lists are empty.
            string tmpSQL = " Insert into DW_RenYuanLiShi (" + lsColumns + ")";
            tmpSQL = tmpSQL + " values(" + lsValues + ")";
            #endregion
            return tmpSQL;
        }

        /// <summary>
        /// 取得记录的UpdateSql方法
        /// </summary>
        public virtual string UpdateSQL()
        {
            // Unlike InsertSQL, every column is always written. Numeric fields go in as they are,
            // -1 included, and empty text fields become null, so an update can clear text but
            // stores -1 where a number is unset.
            string  lsSqlClause; 

            string  lsComma;                //默认的分隔符，作用是在生成UPDATE 表名 SET 字段名=数值，字段名=数值
                                                //Where条件 的语句时
                                                //用来隔开各字段的”，”号

            lsComma = "";
            // Example for key 7 with only MingCheng set to A: " update DW_RenYuanLiShi set
            // HangBiaoShi=7,JiLuLeiXing=-1,BiaoShi=-1,JieDianBiaoShi=-1,MingCheng='A',... where
            // HangBiaoShi=7", with each empty text column written as =null.
            lsSqlClause = " update DW_RenYuanLiShi set ";
	
            // The key is set to its own value. Only this first column needs lsComma empty; from
            // here on it stays a comma.
            lsSqlClause = lsSqlClause + lsComma + "HangBiaoShi";
            lsSqlClause += "=" + lngHangBiaoShi;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "JiLuLeiXing";
            lsSqlClause += "=" + lngJiLuLeiXing;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "BiaoShi";
            lsSqlClause += "=" + lngBiaoShi;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "JieDianBiaoShi";
            lsSqlClause += "=" + lngJieDianBiaoShi;

            lsComma = ",";
				
            // Empty text is written as SQL null rather than ''. Reading it back through OpenData
            // leaves the field at whatever it held, which after NewData is again the empty string.
            if( strMingCheng != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "MingCheng";
                lsSqlClause += "=" + "'" + ToSqlText(strMingCheng) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "MingCheng";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            lsSqlClause = lsSqlClause + lsComma + "CiXu";
            lsSqlClause += "=" + lngCiXu;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "XianShi";
            lsSqlClause += "=" + lngXianShi;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "YuanDanWeiBiaoShi";
            lsSqlClause += "=" + lngYuanDanWeiBiaoShi;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "YuanDanWeiJieDianBiaoShi";
            lsSqlClause += "=" + lngYuanDanWeiJieDianBiaoShi;

            lsComma = ",";
				
            if( strYuanDanWeiMingCheng != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "YuanDanWeiMingCheng";
                lsSqlClause += "=" + "'" + ToSqlText(strYuanDanWeiMingCheng) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "YuanDanWeiMingCheng";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            lsSqlClause = lsSqlClause + lsComma + "YuanJiBie";
            lsSqlClause += "=" + lngYuanJiBie;

            lsComma = ",";
				
            if( strKaiShiRiQi != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "KaiShiRiQi";
                lsSqlClause += "=" + "'" + ToSqlText(strKaiShiRiQi) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "KaiShiRiQi";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            if( strJieShuRiQi != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "JieShuRiQi";
                lsSqlClause += "=" + "'" + ToSqlText(strJieShuRiQi) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "JieShuRiQi";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            if( strMiaoShu != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "MiaoShu";
                lsSqlClause += "=" + "'" + ToSqlText(strMiaoShu) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "MiaoShu";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            if( strBeiZhu != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "BeiZhu";
                lsSqlClause += "=" + "'" + ToSqlText(strBeiZhu) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "BeiZhu";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            lsSqlClause = lsSqlClause + lsComma + "BanBenHao";
            lsSqlClause += "=" + lngBanBenHao;

            lsComma = ",";
				
            if( strBeiYongZiFu != "")
            {
                lsSqlClause = lsSqlClause + lsComma + "BeiYongZiFu";
                lsSqlClause += "=" + "'" + ToSqlText(strBeiYongZiFu) + "'";

                lsComma = ",";
            }
            else
            {
                lsSqlClause = lsSqlClause + lsComma + "BeiYongZiFu";
                lsSqlClause += "=null";

                lsComma = ",";
            }
				
            lsSqlClause = lsSqlClause + lsComma + "BeiYongZi";
            lsSqlClause += "=" + lngBeiYongZi;

            lsComma = ",";
				
            lsSqlClause = lsSqlClause + lsComma + "LiShiZhuangTai";
            lsSqlClause += "=" + lngLiShiZhuangTai;

            lsComma = ",";
				
            // The WHERE clause uses the same lngHangBiaoShi as the SET list, so this statement
            // cannot change a row's key. With the key still -1, it targets HangBiaoShi=-1.
            lsSqlClause = lsSqlClause + " where HangBiaoShi=" + lngHangBiaoShi;
            return lsSqlClause;
			
        }
		
        /// <summary>
        /// 保存方法
        /// </summary>
        public string SaveData()
        {
            try
            {
                // SaveData does a read-modify-write round trip through a DataSet instead of using
                // InsertSQL or UpdateSQL, so those two methods' sentinel rules do not apply here.
                DataSet tmpRs =  null;
                string tmpSql = "";

                //判断是否为新记录
                if(isNew)
                {
                    // WHERE 1=2 matches no row but still returns the column schema, which gives an
                    // empty table to which a new row can be added.
                    tmpSql = "SELECT HangBiaoShi,JiLuLeiXing,BiaoShi,JieDianBiaoShi,MingCheng,CiXu,XianShi,YuanDanWeiBiaoShi,YuanDanWeiJieDianBiaoShi,YuanDanWeiMingCheng,YuanJiBie,KaiShiRiQi,JieShuRiQi,MiaoShu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi,LiShiZhuangTai";
                    tmpSql = tmpSql + " FROM DW_RenYuanLiShi WHERE 1=2 ";
                }
                else
                {
                    tmpSql = "SELECT HangBiaoShi,JiLuLeiXing,BiaoShi,JieDianBiaoShi,MingCheng,CiXu,XianShi,YuanDanWeiBiaoShi,YuanDanWeiJieDianBiaoShi,YuanDanWeiMingCheng,YuanJiBie,KaiShiRiQi,JieShuRiQi,MiaoShu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi,LiShiZhuangTai";
                    // An existing object rereads its own row by key. If that row has since been
                    // deleted, zero rows come back and the insert path below runs with a new key.
                    tmpSql = tmpSql + " FROM DW_RenYuanLiShi WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
                }

                // The connection opened here serves the select, the key lookup and the write, and
                // is closed after UpdateDataSet.
                CDBBase DBase = new CDBBase(strCurFuWuQiBiaoShi);
                DBase.DataAccessManage.Open();
                tmpRs = DBase.DataAccessManage.ExecuteDataset(tmpSql, "DW_RenYuanLiShi");
                DataRow tmpRow = null;
                //如果不是自动生成，则赋予行标识/标识值
                if(tmpRs.Tables[0].Rows.Count<1)
                {
                    #region 自动生成标识值
                    // The generated key replaces any HangBiaoShi and BiaoShi the caller had set,
                    // so a record inserted here always has BiaoShi equal to HangBiaoShi. For
                    // example, if the lookup returns 42, both fields become 42 and the properties
                    // report 42 afterwards.
                    lngHangBiaoShi = DBase.GetMaxHangBiaoShi("DW_RenYuanLiShi");		
                    //行标识
                    lngBiaoShi =lngHangBiaoShi;	
                    #endregion
                    // NewRow creates a row with the table's schema but does not add it; its state
                    // stays Detached until Rows.Add below.
                    tmpRow = tmpRs.Tables[0].NewRow();
                }
                else
                {
                    tmpRow = tmpRs.Tables[0].Rows[0];
                }
                // Values are assigned as strings, and the DataColumn converts each one to its own
                // type. Unlike UpdateSQL, unset numbers are stored as -1 and empty text as an
                // empty string, not null.
                tmpRow["HangBiaoShi"] = lngHangBiaoShi.ToString();
                tmpRow["JiLuLeiXing"] = lngJiLuLeiXing.ToString();
                tmpRow["BiaoShi"] = lngBiaoShi.ToString();
                tmpRow["JieDianBiaoShi"] = lngJieDianBiaoShi.ToString();
                tmpRow["MingCheng"] = strMingCheng.ToString();
                tmpRow["CiXu"] = lngCiXu.ToString();
                tmpRow["XianShi"] = lngXianShi.ToString();
                tmpRow["YuanDanWeiBiaoShi"] = lngYuanDanWeiBiaoShi.ToString();
                tmpRow["YuanDanWeiJieDianBiaoShi"] = lngYuanDanWeiJieDianBiaoShi.ToString();
                tmpRow["YuanDanWeiMingCheng"] = strYuanDanWeiMingCheng.ToString();
                tmpRow["YuanJiBie"] = lngYuanJiBie.ToString();
                tmpRow["KaiShiRiQi"] = strKaiShiRiQi.ToString();
                tmpRow["JieShuRiQi"] = strJieShuRiQi.ToString();
                tmpRow["MiaoShu"] = strMiaoShu.ToString();
                tmpRow["BeiZhu"] = strBeiZhu.ToString();
                tmpRow["BanBenHao"] = lngBanBenHao.ToString();
                tmpRow["BeiYongZiFu"] = strBeiYongZiFu.ToString();
                tmpRow["BeiYongZi"] = lngBeiYongZi.ToString();
                tmpRow["LiShiZhuangTai"] = lngLiShiZhuangTai.ToString();
                // Only the new row is Detached. A fetched row already belongs to the table, and
                // adding it a second time would throw.
                if(tmpRow.RowState == DataRowState.Detached)
                    tmpRs.Tables[0].Rows.Add(tmpRow);
				
                //更新数据
                DBase.DataAccessManage.UpdateDataSet(tmpRs,tmpRs.Tables[0].TableName,tmpRs.Tables[0].TableName);
                // isNew is cleared only after the write. A failed save leaves the object new, so a
                // retry takes the insert path again and fetches another key.
                isNew = false;
				
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return "";
            }
            catch(Exception err)
            {
                // Any failure is returned as its message, including a null result set, a missing
                // column or a value the DataColumn cannot convert.
                return err.Message.ToString();
            }
        }

        /// <summary>
        /// 删除人员历史数据方法
        /// </summary>
        public string DeleteData(string asHangBiaoShi)
        {
            // The CDBBase is created before the try so that the catch can roll back and close
            // through it.
            CDBBase DBase = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string tmpSql = "";
                long tmpHangBiaoShi;

                // Only text that parses as a long is accepted, and the parsed number rather than
                // the caller's text goes into the SQL. For example, " 15" passes and the statement
                // ends with =15. This early return happens before Open, so no connection is
                // opened.
                if(asHangBiaoShi == "" || !long.TryParse(asHangBiaoShi, out tmpHangBiaoShi))
                    return "传入的不是有效的权限标识串！";

                DBase.DataAccessManage.Open();
                // The single DELETE runs inside a transaction, so the rollback in the catch has
                // something to undo if execution or commit fails.
                DBase.DataAccessManage.BeginTransaction();

                tmpSql = "DELETE FROM DW_RenYuanLiShi " +"WHERE HangBiaoShi =" + tmpHangBiaoShi.ToString();
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);

                DBase.DataAccessManage.CommitTransaction();
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return "";
            }
            catch(Exception err)
            {
                // On failure the transaction is rolled back and the connection closed and cleared
                // before the message is returned.
                DBase.DataAccessManage.RollBackTransaction();
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return err.Message;
            }
        }
        /// <summary>
        /// 批量删除人员历史数据方法
        /// </summary>
        public string DeleteDatas(string HangBiaoShis)
        {
            CDBBase DBase = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string tmpSql = "";

                // The list is checked by IsBiaoShiList and then placed into the IN clause exactly
                // as given, spaces included. For example, "3, 8" gives "WHERE HangBiaoShi in (3,
                // 8)". Ids with no matching row are simply not deleted.
                if(HangBiaoShis == "" || !IsBiaoShiList(HangBiaoShis))
                    return "传入的不是有效的权限标识串！";

                DBase.DataAccessManage.Open();
                // All listed rows are removed by one statement in one transaction, so on failure
                // the rollback restores every one of them.
                DBase.DataAccessManage.BeginTransaction();

                tmpSql = "DELETE FROM DW_RenYuanLiShi " +"WHERE HangBiaoShi in (" + HangBiaoShis.ToString() +")";
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);

                DBase.DataAccessManage.CommitTransaction();
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return "";
            }
            catch(Exception err)
            {
                DBase.DataAccessManage.RollBackTransaction();
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return err.Message;
            }
        }

        /// <summary>
        /// 判断是否为以逗号分隔的数字标识串
        /// </summary>
        private static bool IsBiaoShiList(string ids)
        {
            // A null list is rejected here. An empty string is rejected too, because Split yields
            // one empty part that does not parse.
            if(ids == null)
                return false;
            // Each comma-separated part must parse as a long after trimming. "12, 34" passes;
            // "12,,34", "12,34," and "12;34" fail because of an empty or non-numeric part. A
            // leading sign such as -5 is accepted.
            foreach(string part in ids.Split(','))
            {
                long value;
                if(!long.TryParse(part.Trim(), out value))
                    return false;
            }
            // Reached only when every part has parsed.
            return true;
        }

        #endregion
    }
}
