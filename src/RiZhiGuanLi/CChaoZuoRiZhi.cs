/*
 * Holds one record of a twenty-column table in private fields and moves it between memory and a
 * database reached through CDBBase. The server key and table name given to the second constructor
 * are used by every database method. NewData resets the fields, the two OpenData overloads fill
 * them from the table or from a DataRow, and SaveData writes them back through a DataSet.
 * InsertSQL and UpdateSQL only build statement text from the same fields, while DeleteData and
 * DeleteDatas remove rows by HangBiaoShi inside a transaction. Long fields use -1 and string
 * fields use "" to mean unset, and the data methods return "" on success and a message string for
 * the failures they catch.
 */
using System;
using System.Data;
using System.Security.Cryptography;


using PRITATO.DataAccess;

namespace PRITATO.JALDADOR.Manager.RiZhiGuanLi
{
    //CChaoZuoRiZhi 的摘要说明。
    public class CChaoZuoRiZhi
    {

        //行标识
        long lngHangBiaoShi=-1;
        //关联标识
        long lngGuanLianBiaoShi=-1;
        //记录类型
        long lngJiLuLeiXing=-1;
        //IP地址
        string strIP="";
        //网卡标识串
        string strWangKaBiaoShi="";
        //站编号
        string strZhanBiaoHao="";
        //计气房间
        string strJiQiFangJian="";
        //单位名称
        string strDanWeiMingCheng="";
        //CaoZuoRenBiaoShi
        long lngCaoZuoRenBiaoShi=-1;
        //CaoZuoRenMingCheng
        string strCaoZuoRenMingCheng="";
        //KaiShiShiJian
        string strKaiShiShiJian="";
        //ZuiHouShiJian
        string strZuiHouShiJian="";
        //WenJianZiHao
        string strWenJianZiHao="";
        //BiaoTi
        string strBiaoTi="";
        //MiJi
        string strMiJi="";
        //CaoZuoFangShi
        string strCaoZuoFangShi="";
        //CunQuCiShu
        long lngCunQuCiShu=-1;
        //BanBenHao
        long lngBanBenHao=-1;
        //BeiYongZiFu
        string strBeiYongZiFu="";
        //BeiYongZi
        long lngBeiYongZi=-1;

        /// <summary>
        /// isNew picks SaveData's path. True selects a query that matches no row, so a new row is
        /// built and added. False reselects the stored row by HangBiaoShi. It starts true and
        /// NewData sets it true again. OpenData(long) sets it false only when it finds the row,
        /// OpenData(DataRow) sets it false whenever it does not throw, and a completed SaveData
        /// also sets it false.
        /// </summary>
        bool isNew=true;
        /**配置烧写软件服务器的变量**/
        //***烧写的服务器标识
        string strCurFuWuQiBiaoShi="";
        //***烧写的表名称
        string strCurBiaoMingCheng="";


        //构造函数

        public CChaoZuoRiZhi()
        {
            
        }
        //构造函数
        //asFuWuQiBiaoShi标识烧写到哪台服务器上,
        //asBiaoMingCheng标识烧写到哪张表上
        public CChaoZuoRiZhi(string asFuWuQiBiaoShi,string asBiaoMingCheng)
        {
            // The server key is handed to each new CDBBase that the data and delete methods
            // create.
            strCurFuWuQiBiaoShi=asFuWuQiBiaoShi;
            // The table name is spliced into every SELECT, INSERT, UPDATE and DELETE text, and it
            // is also passed as the DataSet table name to ExecuteDataset. The parameterless
            // constructor leaves both this value and the server key as empty strings.
            strCurBiaoMingCheng=asBiaoMingCheng;
        }


			/***************变量定义*****************/
		//行标识
		public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}
			// Assigning -1 marks the key as unset, so InsertSQL then fetches one from CDBBase.
			// SaveData also replaces the key whenever its query finds no row. OpenData(long)
			// stores its argument here before it queries.
			set
			{
				this.lngHangBiaoShi=value;
			}
		}
		//关联标识
		public long GuanLianBiaoShi
		{
			get
			{
				return lngGuanLianBiaoShi;
			}
			set
			{
				this.lngGuanLianBiaoShi=value;
			}
		}
		//记录类型
		public long JiLuLeiXing
		{
			get
			{
				return lngJiLuLeiXing;
			}
			set
			{
				this.lngJiLuLeiXing=value;
			}
		}
		//IP地址
		public string IP
		{
			get
			{
				return strIP;
			}
			// String properties accept null as well as text. InsertSQL and UpdateSQL treat null as
			// non-empty: EscapeSql returns null, and concatenating null yields nothing, so the
			// column is written as ''. SaveData calls ToString on the field, so a null there
			// throws, and SaveData returns that exception's message.
			set
			{
				this.strIP=value;
			}
		}
		//网卡标识串
		public string WangKaBiaoShi
		{
			get
			{
				return strWangKaBiaoShi;
			}
			set
			{
				this.strWangKaBiaoShi=value;
			}
		}
		//站编号
		public string ZhanBiaoHao
		{
			get
			{
				return strZhanBiaoHao;
			}
			set
			{
				this.strZhanBiaoHao=value;
			}
		}
		//计气房间
		public string JiQiFangJian
		{
			get
			{
				return strJiQiFangJian;
			}
			set
			{
				this.strJiQiFangJian=value;
			}
		}
		//单位名称
		public string DanWeiMingCheng
		{
			get
			{
				return strDanWeiMingCheng;
			}
			set
			{
				this.strDanWeiMingCheng=value;
			}
		}
		//CaoZuoRenBiaoShi
		public long CaoZuoRenBiaoShi
		{
			get
			{
				return lngCaoZuoRenBiaoShi;
			}
			set
			{
				this.lngCaoZuoRenBiaoShi=value;
			}
		}
		//CaoZuoRenMingCheng
		public string CaoZuoRenMingCheng
		{
			get
			{
				return strCaoZuoRenMingCheng;
			}
			set
			{
				this.strCaoZuoRenMingCheng=value;
			}
		}
		//KaiShiShiJian
		public string KaiShiShiJian
		{
			// The value is kept as text. OpenData copies the column's ToString form, and the SQL
			// builders quote the value as it is, so its format is whatever the database or the
			// caller supplies.
			get
			{
				return strKaiShiShiJian;
			}
			set
			{
				this.strKaiShiShiJian=value;
			}
		}
		//ZuiHouShiJian
		public string ZuiHouShiJian
		{
			get
			{
				return strZuiHouShiJian;
			}
			set
			{
				this.strZuiHouShiJian=value;
			}
		}
		//WenJianZiHao
		public string WenJianZiHao
		{
			get
			{
				return strWenJianZiHao;
			}
			set
			{
				this.strWenJianZiHao=value;
			}
		}
		//BiaoTi
		public string BiaoTi
		{
			get
			{
				return strBiaoTi;
			}
			set
			{
				this.strBiaoTi=value;
			}
		}
		//MiJi
		public string MiJi
		{
			get
			{
				return strMiJi;
			}
			set
			{
				this.strMiJi=value;
			}
		}
		//CaoZuoFangShi
		public string CaoZuoFangShi
		{
			get
			{
				return strCaoZuoFangShi;
			}
			set
			{
				this.strCaoZuoFangShi=value;
			}
		}
		//CunQuCiShu
		public long CunQuCiShu
		{
			get
			{
				return lngCunQuCiShu;
			}
			// Like the other long fields, this one is left out by InsertSQL at -1 but always
			// written by UpdateSQL, even when it is -1.
			set
			{
				this.lngCunQuCiShu=value;
			}
		}
		//BanBenHao
		public long BanBenHao
		{
			get
			{
				return lngBanBenHao;
			}
			set
			{
				this.lngBanBenHao=value;
			}
		}
		//BeiYongZiFu
		public string BeiYongZiFu
		{
			get
			{
				return strBeiYongZiFu;
			}
			set
			{
				this.strBeiYongZiFu=value;
			}
		}
		//BeiYongZi
		public long BeiYongZi
		{
			get
			{
				return lngBeiYongZi;
			}
			set
			{
				this.lngBeiYongZi=value;
			}
		}


		/*************方法定义****************/
		/*
			NewData 创建一个新的操作日志记录
			输入参数：空
			输出参数：空
			返回值：异常返回说明，正确返回空
		*/
        public string NewData()
		{
			try
			{
                // Puts the object back into an unsaved state with every field at its unset marker,
                // so a later SaveData adds a new row under a freshly obtained key. The server key
                // and table name are not touched, so the same object can be reused for another
                // record of the same table.
                isNew=true;
                //行标识
                lngHangBiaoShi=-1;
                //关联标识
                lngGuanLianBiaoShi=-1;
                //记录类型
                lngJiLuLeiXing=-1;
                //IP地址
                strIP="";
                //网卡标识串
                strWangKaBiaoShi="";
                //站编号
                strZhanBiaoHao="";
                //计气房间
                strJiQiFangJian="";
                //单位名称
                strDanWeiMingCheng="";
                //CaoZuoRenBiaoShi
                lngCaoZuoRenBiaoShi=-1;
                //CaoZuoRenMingCheng
                strCaoZuoRenMingCheng="";
                //KaiShiShiJian
                strKaiShiShiJian="";
                //ZuiHouShiJian
                strZuiHouShiJian="";
                //WenJianZiHao
                strWenJianZiHao="";
                //BiaoTi
                strBiaoTi="";
                //MiJi
                strMiJi="";
                //CaoZuoFangShi
                strCaoZuoFangShi="";
                //CunQuCiShu
                lngCunQuCiShu=-1;
                //BanBenHao
                lngBanBenHao=-1;
                //BeiYongZiFu
                strBeiYongZiFu="";
                //BeiYongZi
                lngBeiYongZi=-1;
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}


		/*
			OpenData 打开一个操作日志记录
			输入参数：alHangBiaoShi 行标识
			输出参数：空
			返回值：异常返回说明，正确返回空
		*/
        public string OpenData(long alHangBiaoShi)
        {
            //alHangBiaoShi
            lngHangBiaoShi=alHangBiaoShi;
            // -1 is the unset marker, so it is rejected here without a query. Any other value,
            // including 0 or another negative number, is looked up in the database.
            if(lngHangBiaoShi==-1)
            {
                return "该行标识不存在！";
            }
            else
            {
                DataSet rs=null;
                // The key is a long formatted into the text, so only digits and an optional minus
                // sign reach the WHERE clause. Only the first returned row is read below, so the
                // ordering decides which row is used if several share the key.
                string strSQLOpen=" SELECT HangBiaoShi,GuanLianBiaoShi,JiLuLeiXing,IP,WangKaBiaoShi,ZhanBiaoHao,JiQiFangJian,DanWeiMingCheng,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,KaiShiShiJian,ZuiHouShiJian,WenJianZiHao,BiaoTi,MiJi,CaoZuoFangShi,CunQuCiShu,BanBenHao,BeiYongZiFu,BeiYongZi FROM "+strCurBiaoMingCheng+" WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
                // The connection is opened and closed around the single ExecuteDataset call, and
                // the rows are then read from the disconnected DataSet. These calls sit before the
                // try block, so an exception from them reaches the caller instead of being
                // returned as a message.
                CDBBase cdb=new CDBBase(strCurFuWuQiBiaoShi);
                cdb.DataAccessManage.Open();
                rs=cdb.DataAccessManage.ExecuteDataset(strSQLOpen,strCurBiaoMingCheng);
                cdb.DataAccessManage.Close();
                cdb.Clear();
                cdb=null;

                try
                {
                    // An empty result returns the not-found message. The fields then keep their
                    // previous values, except HangBiaoShi, which already holds the argument, and
                    // isNew is left unchanged.
                    if(rs!=null && rs.Tables[0].Rows.Count>0)
                    {
                        DataRow dr =rs.Tables[0].Rows[0];
                        //行标识
                        if(dr["HangBiaoShi"]!=System.DBNull.Value && dr["HangBiaoShi"].ToString()!="")
                        {
                            // A column is copied only when it is neither DBNull nor empty text, so
                            // a NULL column keeps whatever the field held before; call NewData
                            // first to get -1 or "" for such columns. Numeric columns go through
                            // ToString and Convert.ToInt64, so text such as "1.5" throws
                            // FormatException. The catch returns that message, and the fields
                            // assigned before that column keep their new values.
                            lngHangBiaoShi = System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
                        }
                        //关联标识
                        if(dr["GuanLianBiaoShi"]!=System.DBNull.Value && dr["GuanLianBiaoShi"].ToString()!="")
                        {
                            lngGuanLianBiaoShi = System.Convert.ToInt64(dr["GuanLianBiaoShi"].ToString());
                        }
                        //记录类型
                        if(dr["JiLuLeiXing"]!=System.DBNull.Value && dr["JiLuLeiXing"].ToString()!="")
                        {
                            lngJiLuLeiXing = System.Convert.ToInt64(dr["JiLuLeiXing"].ToString());
                        }
                        //IP地址
                        if(dr["IP"]!=System.DBNull.Value && dr["IP"].ToString()!="")
                        {
                            // String columns take the ToString form of the column value, so a date
                            // or numeric column arrives as text in the current culture's format.
                            strIP = dr["IP"].ToString();
                        }
                        //网卡标识串
                        if(dr["WangKaBiaoShi"]!=System.DBNull.Value && dr["WangKaBiaoShi"].ToString()!="")
                        {
                            strWangKaBiaoShi = dr["WangKaBiaoShi"].ToString();
                        }
                        //站编号
                        if(dr["ZhanBiaoHao"]!=System.DBNull.Value && dr["ZhanBiaoHao"].ToString()!="")
                        {
                            strZhanBiaoHao = dr["ZhanBiaoHao"].ToString();
                        }
                        //计气房间
                        if(dr["JiQiFangJian"]!=System.DBNull.Value && dr["JiQiFangJian"].ToString()!="")
                        {
                            strJiQiFangJian = dr["JiQiFangJian"].ToString();
                        }
                        //单位名称
                        if(dr["DanWeiMingCheng"]!=System.DBNull.Value && dr["DanWeiMingCheng"].ToString()!="")
                        {
                            strDanWeiMingCheng = dr["DanWeiMingCheng"].ToString();
                        }
                        //CaoZuoRenBiaoShi
                        if(dr["CaoZuoRenBiaoShi"]!=System.DBNull.Value && dr["CaoZuoRenBiaoShi"].ToString()!="")
                        {
                            lngCaoZuoRenBiaoShi = System.Convert.ToInt64(dr["CaoZuoRenBiaoShi"].ToString());
                        }
                        //CaoZuoRenMingCheng
                        if(dr["CaoZuoRenMingCheng"]!=System.DBNull.Value && dr["CaoZuoRenMingCheng"].ToString()!="")
                        {
                            strCaoZuoRenMingCheng = dr["CaoZuoRenMingCheng"].ToString();
                        }
                        //KaiShiShiJian
                        if(dr["KaiShiShiJian"]!=System.DBNull.Value && dr["KaiShiShiJian"].ToString()!="")
                        {
                            strKaiShiShiJian = dr["KaiShiShiJian"].ToString();
                        }
                        //ZuiHouShiJian
                        if(dr["ZuiHouShiJian"]!=System.DBNull.Value && dr["ZuiHouShiJian"].ToString()!="")
                        {
                            strZuiHouShiJian = dr["ZuiHouShiJian"].ToString();
                        }
                        //WenJianZiHao
                        if(dr["WenJianZiHao"]!=System.DBNull.Value && dr["WenJianZiHao"].ToString()!="")
                        {
                            strWenJianZiHao = dr["WenJianZiHao"].ToString();
                        }
                        //BiaoTi
                        if(dr["BiaoTi"]!=System.DBNull.Value && dr["BiaoTi"].ToString()!="")
                        {
                            strBiaoTi = dr["BiaoTi"].ToString();
                        }
                        //MiJi
                        if(dr["MiJi"]!=System.DBNull.Value && dr["MiJi"].ToString()!="")
                        {
                            strMiJi = dr["MiJi"].ToString();
                        }
                        //CaoZuoFangShi
                        if(dr["CaoZuoFangShi"]!=System.DBNull.Value && dr["CaoZuoFangShi"].ToString()!="")
                        {
                            strCaoZuoFangShi = dr["CaoZuoFangShi"].ToString();
                        }
                        //CunQuCiShu
                        if(dr["CunQuCiShu"]!=System.DBNull.Value && dr["CunQuCiShu"].ToString()!="")
                        {
                            lngCunQuCiShu = System.Convert.ToInt64(dr["CunQuCiShu"].ToString());
                        }
                        //BanBenHao
                        if(dr["BanBenHao"]!=System.DBNull.Value && dr["BanBenHao"].ToString()!="")
                        {
                            lngBanBenHao = System.Convert.ToInt64(dr["BanBenHao"].ToString());
                        }
                        //BeiYongZiFu
                        if(dr["BeiYongZiFu"]!=System.DBNull.Value && dr["BeiYongZiFu"].ToString()!="")
                        {
                            strBeiYongZiFu = dr["BeiYongZiFu"].ToString();
                        }
                        //BeiYongZi
                        if(dr["BeiYongZi"]!=System.DBNull.Value && dr["BeiYongZi"].ToString()!="")
                        {
                            lngBeiYongZi = System.Convert.ToInt64(dr["BeiYongZi"].ToString());
                        }
                        dr =null;
                    }
                    else
                    {
                        return "该行标识不存在！";
                    }
                    rs=null;
                    // isNew is cleared only after a row was found and read completely, so a later
                    // SaveData reselects and modifies that row instead of adding a new one.
                    isNew=false;
                    return "";
                }
                catch(Exception ex)
                {
                    return ex.Message.ToString();
                }
            }
        }

		/*
			OpenData 打开一个操作日志记录
			输入参数：DataRow tmpRow 操作日志的数据行
			输出参数：空
			返回值：异常返回说明，正确返回空
		*/
        public string OpenData(DataRow tmpRow)
        {
            try
            {
                // A null row skips all copying but still falls through, setting isNew false and
                // returning "". SaveData will then look up whatever key the object already held.
                if(tmpRow!=null)
                {
                    //行标识
                    if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
                    {
                        // The row may come from any DataTable, but it must have all twenty column
                        // names. A missing column makes the indexer throw ArgumentException, which
                        // is returned as a message, and the fields copied before it stay
                        // overwritten. Empty or DBNull cells leave fields unchanged, as in the
                        // other overload.
                        lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    }
                    //关联标识
                    if(tmpRow["GuanLianBiaoShi"]!=System.DBNull.Value && tmpRow["GuanLianBiaoShi"].ToString()!="")
                    {
                        lngGuanLianBiaoShi = System.Convert.ToInt64(tmpRow["GuanLianBiaoShi"].ToString());
                    }
                    //记录类型
                    if(tmpRow["JiLuLeiXing"]!=System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
                    {
                        lngJiLuLeiXing = System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
                    }
                    //IP地址
                    if(tmpRow["IP"]!=System.DBNull.Value && tmpRow["IP"].ToString()!="")
                    {
                        strIP = tmpRow["IP"].ToString();
                    }
                    //网卡标识串
                    if(tmpRow["WangKaBiaoShi"]!=System.DBNull.Value && tmpRow["WangKaBiaoShi"].ToString()!="")
                    {
                        strWangKaBiaoShi = tmpRow["WangKaBiaoShi"].ToString();
                    }
                    //站编号
                    if(tmpRow["ZhanBiaoHao"]!=System.DBNull.Value && tmpRow["ZhanBiaoHao"].ToString()!="")
                    {
                        strZhanBiaoHao = tmpRow["ZhanBiaoHao"].ToString();
                    }
                    //计气房间
                    if(tmpRow["JiQiFangJian"]!=System.DBNull.Value && tmpRow["JiQiFangJian"].ToString()!="")
                    {
                        strJiQiFangJian = tmpRow["JiQiFangJian"].ToString();
                    }
                    //单位名称
                    if(tmpRow["DanWeiMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiMingCheng"].ToString()!="")
                    {
                        strDanWeiMingCheng = tmpRow["DanWeiMingCheng"].ToString();
                    }
                    //CaoZuoRenBiaoShi
                    if(tmpRow["CaoZuoRenBiaoShi"]!=System.DBNull.Value && tmpRow["CaoZuoRenBiaoShi"].ToString()!="")
                    {
                        lngCaoZuoRenBiaoShi = System.Convert.ToInt64(tmpRow["CaoZuoRenBiaoShi"].ToString());
                    }
                    //CaoZuoRenMingCheng
                    if(tmpRow["CaoZuoRenMingCheng"]!=System.DBNull.Value && tmpRow["CaoZuoRenMingCheng"].ToString()!="")
                    {
                        strCaoZuoRenMingCheng = tmpRow["CaoZuoRenMingCheng"].ToString();
                    }
                    //KaiShiShiJian
                    if(tmpRow["KaiShiShiJian"]!=System.DBNull.Value && tmpRow["KaiShiShiJian"].ToString()!="")
                    {
                        strKaiShiShiJian = tmpRow["KaiShiShiJian"].ToString();
                    }
                    //ZuiHouShiJian
                    if(tmpRow["ZuiHouShiJian"]!=System.DBNull.Value && tmpRow["ZuiHouShiJian"].ToString()!="")
                    {
                        strZuiHouShiJian = tmpRow["ZuiHouShiJian"].ToString();
                    }
                    //WenJianZiHao
                    if(tmpRow["WenJianZiHao"]!=System.DBNull.Value && tmpRow["WenJianZiHao"].ToString()!="")
                    {
                        strWenJianZiHao = tmpRow["WenJianZiHao"].ToString();
                    }
                    //BiaoTi
                    if(tmpRow["BiaoTi"]!=System.DBNull.Value && tmpRow["BiaoTi"].ToString()!="")
                    {
                        strBiaoTi = tmpRow["BiaoTi"].ToString();
                    }
                    //MiJi
                    if(tmpRow["MiJi"]!=System.DBNull.Value && tmpRow["MiJi"].ToString()!="")
                    {
                        strMiJi = tmpRow["MiJi"].ToString();
                    }
                    //CaoZuoFangShi
                    if(tmpRow["CaoZuoFangShi"]!=System.DBNull.Value && tmpRow["CaoZuoFangShi"].ToString()!="")
                    {
                        strCaoZuoFangShi = tmpRow["CaoZuoFangShi"].ToString();
                    }
                    //CunQuCiShu
                    if(tmpRow["CunQuCiShu"]!=System.DBNull.Value && tmpRow["CunQuCiShu"].ToString()!="")
                    {
                        lngCunQuCiShu = System.Convert.ToInt64(tmpRow["CunQuCiShu"].ToString());
                    }
                    //BanBenHao
                    if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
                    {
                        lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                    }
                    //BeiYongZiFu
                    if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
                    {
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                    }
                    //BeiYongZi
                    if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
                    {
                        lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    }
                }
                // No database access happens in this overload, so the object is marked as existing
                // without any check that the row is actually stored in the table.
                isNew=false;
				return "";
			}
			catch(Exception ex)
			{
                return ex.Message.ToString();
			}
		}

		//SQL字符串中的单引号转义
		private static string EscapeSql(string asValue)
		{
			// Null passes through as null; the SQL builders then concatenate it as nothing, which
			// gives ''.
			if(asValue==null)return null;
			// Doubling each single quote keeps the value inside the quotes that the builders wrap
			// around it: a'b becomes a''b, which the database reads back as a'b. No other
			// characters are changed.
			return asValue.Replace("'","''");
		}

		//创建插入SQL
		public virtual string InsertSQL()
		{
			// strFieldAssignStr collects the column names and strFieldValueStr the matching
			// values, in the same order. strFieldValueStrTemp is the separator: it stays empty
			// until the first column is added and is "," afterwards, so neither list starts with a
			// comma.
			string strFieldAssignStr="";
			string strFieldValueStr="";
			string strFieldValueStrTemp="";

			CDBBase dbTemp;
            //按照数据库的行标识的顺序增加

            if(lngHangBiaoShi==-1)
			{
                // An unset key is replaced with the result of CDBBase.GetMaxHangBiaoShi and stored
                // in the field. Building the statement therefore changes the object's HangBiaoShi,
                // and a second call reuses that value instead of fetching another.
                dbTemp=new CDBBase(strCurFuWuQiBiaoShi);
                lngHangBiaoShi=dbTemp.GetMaxHangBiaoShi(strCurBiaoMingCheng);
                dbTemp.DataAccessManage.Close();
				dbTemp.Clear();
				dbTemp=null;
			}

            //行标识
            if(lngHangBiaoShi!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"HangBiaoShi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngHangBiaoShi;
                strFieldValueStrTemp = ",";
            }
            //关联标识
            if(lngGuanLianBiaoShi!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"GuanLianBiaoShi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngGuanLianBiaoShi;
                strFieldValueStrTemp = ",";
            }
            //记录类型
            if(lngJiLuLeiXing!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"JiLuLeiXing";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngJiLuLeiXing;
                strFieldValueStrTemp = ",";
            }
            //IP地址
            if(strIP!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"IP";
                // String values are escaped and wrapped in single quotes. Long values are appended
                // bare, because their text form is only digits and an optional minus sign.
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strIP)+"'";
                strFieldValueStrTemp = ",";
            }
            //网卡标识串
            if(strWangKaBiaoShi!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"WangKaBiaoShi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strWangKaBiaoShi)+"'";
                strFieldValueStrTemp = ",";
            }
            //站编号
            if(strZhanBiaoHao!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"ZhanBiaoHao";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strZhanBiaoHao)+"'";
                strFieldValueStrTemp = ",";
            }
            //计气房间
            if(strJiQiFangJian!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"JiQiFangJian";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strJiQiFangJian)+"'";
                strFieldValueStrTemp = ",";
            }
            //单位名称
            if(strDanWeiMingCheng!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"DanWeiMingCheng";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strDanWeiMingCheng)+"'";
                strFieldValueStrTemp = ",";
            }
            //CaoZuoRenBiaoShi
            if(lngCaoZuoRenBiaoShi!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"CaoZuoRenBiaoShi";
                // Because -1 is read as unset, this statement can never store -1 in a long column;
                // the column is dropped instead.
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngCaoZuoRenBiaoShi;
                strFieldValueStrTemp = ",";
            }
            //CaoZuoRenMingCheng
            if(strCaoZuoRenMingCheng!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"CaoZuoRenMingCheng";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strCaoZuoRenMingCheng)+"'";
                strFieldValueStrTemp = ",";
            }
            //KaiShiShiJian
            if(strKaiShiShiJian!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"KaiShiShiJian";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strKaiShiShiJian)+"'";
                strFieldValueStrTemp = ",";
            }
            //ZuiHouShiJian
            if(strZuiHouShiJian!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"ZuiHouShiJian";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strZuiHouShiJian)+"'";
                strFieldValueStrTemp = ",";
            }
            //WenJianZiHao
            if(strWenJianZiHao!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"WenJianZiHao";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strWenJianZiHao)+"'";
                strFieldValueStrTemp = ",";
            }
            //BiaoTi
            if(strBiaoTi!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"BiaoTi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strBiaoTi)+"'";
                strFieldValueStrTemp = ",";
            }
            //MiJi
            if(strMiJi!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"MiJi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strMiJi)+"'";
                strFieldValueStrTemp = ",";
            }
            //CaoZuoFangShi
            if(strCaoZuoFangShi!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"CaoZuoFangShi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strCaoZuoFangShi)+"'";
                strFieldValueStrTemp = ",";
            }
            //CunQuCiShu
            if(lngCunQuCiShu!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"CunQuCiShu";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngCunQuCiShu;
                strFieldValueStrTemp = ",";
            }
            //BanBenHao
            if(lngBanBenHao!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"BanBenHao";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngBanBenHao;
                strFieldValueStrTemp = ",";
            }
            //BeiYongZiFu
            if(strBeiYongZiFu!="")
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"BeiYongZiFu";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+"'"+EscapeSql(strBeiYongZiFu)+"'";
                strFieldValueStrTemp = ",";
            }
            //BeiYongZi
            if(lngBeiYongZi!=-1)
            {
                strFieldAssignStr=strFieldAssignStr+strFieldValueStrTemp+"BeiYongZi";
                strFieldValueStr=strFieldValueStr+strFieldValueStrTemp+lngBeiYongZi;
                strFieldValueStrTemp = ",";
            }

			string strSQLInsert;//insert sql
			strSQLInsert=" Insert into "+strCurBiaoMingCheng+" ("+strFieldAssignStr+")";
			strSQLInsert=strSQLInsert+" values("+strFieldValueStr+")";			
			
			return strSQLInsert;
		}

		//创建修改SQL
		public virtual string UpdateSQL()
		{
			// Unlike InsertSQL, all twenty columns appear in the SET list, so the statement
			// overwrites the whole row. HangBiaoShi always comes first, which is the only place
			// the separator is still empty.
			string strFieldValueStrTemp="";
			string strSQLTemp;//往下增加字段
			string strSQLUpdate;//update sql

            //固定的
			strSQLTemp=" update "+strCurBiaoMingCheng+" set ";
            //行标识
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"HangBiaoShi";
            // Long columns are always written, even at -1, so an unset numeric field stores -1 in
            // the table rather than NULL.
            strSQLTemp=strSQLTemp+"="+lngHangBiaoShi;
            strFieldValueStrTemp = ",";
            //关联标识
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"GuanLianBiaoShi";
            strSQLTemp=strSQLTemp+"="+lngGuanLianBiaoShi;
            strFieldValueStrTemp = ",";
            //记录类型
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"JiLuLeiXing";
            strSQLTemp=strSQLTemp+"="+lngJiLuLeiXing;
            strFieldValueStrTemp = ",";
            //IP地址
            if(strIP!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"IP";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strIP)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                // An empty string is written as SQL null rather than ''. A later OpenData then
                // reads the column as DBNull and leaves the field at whatever value it already
                // held.
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"IP";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //网卡标识串
            if(strWangKaBiaoShi!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"WangKaBiaoShi";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strWangKaBiaoShi)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"WangKaBiaoShi";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //站编号
            if(strZhanBiaoHao!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"ZhanBiaoHao";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strZhanBiaoHao)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"ZhanBiaoHao";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //计气房间
            if(strJiQiFangJian!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"JiQiFangJian";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strJiQiFangJian)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"JiQiFangJian";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //单位名称
            if(strDanWeiMingCheng!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"DanWeiMingCheng";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strDanWeiMingCheng)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"DanWeiMingCheng";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //CaoZuoRenBiaoShi
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"CaoZuoRenBiaoShi";
            strSQLTemp=strSQLTemp+"="+lngCaoZuoRenBiaoShi;
            strFieldValueStrTemp = ",";
            //CaoZuoRenMingCheng
            if(strCaoZuoRenMingCheng!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"CaoZuoRenMingCheng";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strCaoZuoRenMingCheng)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"CaoZuoRenMingCheng";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //KaiShiShiJian
            if(strKaiShiShiJian!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"KaiShiShiJian";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strKaiShiShiJian)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"KaiShiShiJian";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //ZuiHouShiJian
            if(strZuiHouShiJian!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"ZuiHouShiJian";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strZuiHouShiJian)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"ZuiHouShiJian";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //WenJianZiHao
            if(strWenJianZiHao!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"WenJianZiHao";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strWenJianZiHao)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"WenJianZiHao";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //BiaoTi
            if(strBiaoTi!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"BiaoTi";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strBiaoTi)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"BiaoTi";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //MiJi
            if(strMiJi!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"MiJi";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strMiJi)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"MiJi";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //CaoZuoFangShi
            if(strCaoZuoFangShi!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"CaoZuoFangShi";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strCaoZuoFangShi)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"CaoZuoFangShi";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //CunQuCiShu
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"CunQuCiShu";
            strSQLTemp=strSQLTemp+"="+lngCunQuCiShu;
            strFieldValueStrTemp = ",";
            //BanBenHao
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"BanBenHao";
            strSQLTemp=strSQLTemp+"="+lngBanBenHao;
            strFieldValueStrTemp = ",";
            //BeiYongZiFu
            if(strBeiYongZiFu!="")
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"BeiYongZiFu";
                strSQLTemp=strSQLTemp+"='"+EscapeSql(strBeiYongZiFu)+"'";
                strFieldValueStrTemp = ",";
            }
            else
            {
                strSQLTemp=strSQLTemp+strFieldValueStrTemp+"BeiYongZiFu";
			    strSQLTemp=strSQLTemp+"=null";
                strFieldValueStrTemp = ",";
            }
            //BeiYongZi
		    strSQLTemp=strSQLTemp+strFieldValueStrTemp+"BeiYongZi";
            strSQLTemp=strSQLTemp+"="+lngBeiYongZi;
            strFieldValueStrTemp = ",";

			// The row is found by the current HangBiaoShi, which the SET list also assigns to
			// itself. Example: key 7, JiLuLeiXing 2, IP "" gives " update T set
			// HangBiaoShi=7,GuanLianBiaoShi=-1,JiLuLeiXing=2,IP=null,...", ending with " where
			// HangBiaoShi=7".
			strSQLUpdate=strSQLTemp+" where HangBiaoShi="+lngHangBiaoShi;
			return strSQLUpdate;
		}


        /// <summary>
        /// Writes the fields to the table through a DataSet round trip on one CDBBase connection.
        /// It does not use the text from InsertSQL or UpdateSQL.
        /// </summary>
        public string SaveData()
        {
            try
            {
                /* 如果我们初始化数据集时，
                 * 1:如果是一个新的对象，就读取当前表中"1=2"的数据，原因就是为了拿到表结构。
                 * 2:如果是一个原理存在的对象，那就读取表中一个"一个特定条件的数据集".
                 * */

                DataSet rs=null;
                string strSQLModify;
                if(isNew)
                {
                    strSQLModify="SELECT HangBiaoShi,GuanLianBiaoShi,JiLuLeiXing,IP,WangKaBiaoShi,ZhanBiaoHao,JiQiFangJian,DanWeiMingCheng,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,KaiShiShiJian,ZuiHouShiJian,WenJianZiHao,BiaoTi,MiJi,CaoZuoFangShi,CunQuCiShu,BanBenHao,BeiYongZiFu,BeiYongZi FROM "+strCurBiaoMingCheng+" WHERE 1=2 ";
                }
                else
                {
                    strSQLModify="SELECT HangBiaoShi,GuanLianBiaoShi,JiLuLeiXing,IP,WangKaBiaoShi,ZhanBiaoHao,JiQiFangJian,DanWeiMingCheng,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,KaiShiShiJian,ZuiHouShiJian,WenJianZiHao,BiaoTi,MiJi,CaoZuoFangShi,CunQuCiShu,BanBenHao,BeiYongZiFu,BeiYongZi FROM "+strCurBiaoMingCheng+" WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
                }

                CDBBase cdb=new CDBBase(strCurFuWuQiBiaoShi);
                cdb.DataAccessManage.Open();
                rs=cdb.DataAccessManage.ExecuteDataset(strSQLModify,strCurBiaoMingCheng);
                DataRow dr=null;
                if(rs.Tables[0].Rows.Count<1)
                {
                    // No row means either a new object or an opened object whose row is gone. In
                    // both cases the key is replaced from GetMaxHangBiaoShi, discarding any key
                    // the caller set, and a detached row is created to receive the values.
                    lngHangBiaoShi = cdb.GetMaxHangBiaoShi( strCurBiaoMingCheng );
                    dr=rs.Tables[0].NewRow();
                }
                else
                {
                    // An existing row is edited in place, which marks it Modified, so
                    // UpdateDataSet sends an update for it.
                    dr=rs.Tables[0].Rows[0];
                }
                //行标识
                dr["HangBiaoShi"]=lngHangBiaoShi.ToString();
                //关联标识
                dr["GuanLianBiaoShi"]=lngGuanLianBiaoShi.ToString();
                //记录类型
                dr["JiLuLeiXing"]=lngJiLuLeiXing.ToString();
                //IP地址
                dr["IP"]=strIP.ToString();
                //网卡标识串
                dr["WangKaBiaoShi"]=strWangKaBiaoShi.ToString();
                //站编号
                dr["ZhanBiaoHao"]=strZhanBiaoHao.ToString();
                //计气房间
                dr["JiQiFangJian"]=strJiQiFangJian.ToString();
                //单位名称
                dr["DanWeiMingCheng"]=strDanWeiMingCheng.ToString();
                //CaoZuoRenBiaoShi
                dr["CaoZuoRenBiaoShi"]=lngCaoZuoRenBiaoShi.ToString();
                //CaoZuoRenMingCheng
                dr["CaoZuoRenMingCheng"]=strCaoZuoRenMingCheng.ToString();
                //KaiShiShiJian
                dr["KaiShiShiJian"]=strKaiShiShiJian.ToString();
                //ZuiHouShiJian
                dr["ZuiHouShiJian"]=strZuiHouShiJian.ToString();
                //WenJianZiHao
                dr["WenJianZiHao"]=strWenJianZiHao.ToString();
                //BiaoTi
                dr["BiaoTi"]=strBiaoTi.ToString();
                //MiJi
                dr["MiJi"]=strMiJi.ToString();
                //CaoZuoFangShi
                dr["CaoZuoFangShi"]=strCaoZuoFangShi.ToString();
                //CunQuCiShu
                dr["CunQuCiShu"]=lngCunQuCiShu.ToString();
                //BanBenHao
                dr["BanBenHao"]=lngBanBenHao.ToString();
                //BeiYongZiFu
                dr["BeiYongZiFu"]=strBeiYongZiFu.ToString();
                //BeiYongZi
                dr["BeiYongZi"]=lngBeiYongZi.ToString();
                
                // Every field is assigned as a string, and each DataColumn's type handles the
                // conversion. -1 and "" are stored as they are, not as NULL, unlike in UpdateSQL.
                // A row from NewRow is still Detached at this point and has to be added to the
                // table, because a row outside the table gives UpdateDataSet no change to send.
                if(dr.RowState == DataRowState.Detached)
                {
                    rs.Tables[0].Rows.Add(dr);
                }
                // The DataSet's table name is passed for both name arguments. isNew is cleared
                // only after this call succeeds, so a failed save keeps the object on its insert
                // path, although a new key may already have been assigned.
                cdb.DataAccessManage.UpdateDataSet(rs,rs.Tables[0].TableName,rs.Tables[0].TableName);
                isNew=false;
                cdb.DataAccessManage.Close();
                cdb.Clear();
                cdb=null;
                return "";
            }
            catch(Exception ex)
            {
                return ex.Message.ToString();
            }
        }


        /// <summary>
        /// Deletes the single row whose HangBiaoShi equals the parsed text, inside its own
        /// transaction. The CDBBase is created before the try so that the catch can roll it back
        /// and close it.
        /// </summary>
        public string DeleteData(string asHangBiaoShi)
		{
            CDBBase cdb=new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
                string strSQL="";
                if(asHangBiaoShi=="")return "传入的不是有效的权限标识串！";
                long lngTemp;
                // long.TryParse with default styles accepts surrounding spaces and a leading sign,
                // and the parsed value rather than the raw text goes into the SQL, so " 012 "
                // deletes key 12. Both validation failures return before any connection is opened.
                // A null argument fails at Trim and ends up in the catch.
                if(!long.TryParse(asHangBiaoShi.Trim(),out lngTemp))return "传入的不是有效的权限标识串！";
                cdb.DataAccessManage.Open();
                cdb.DataAccessManage.BeginTransaction();
                strSQL="DELETE FROM "+strCurBiaoMingCheng+"  WHERE HangBiaoShi ="+lngTemp.ToString();
                // Deleting a key that does not exist affects no rows and still returns "", so
                // success does not confirm that a row was removed.
                cdb.DataAccessManage.ExecuteNonQuery(strSQL);
                cdb.DataAccessManage.CommitTransaction();
                cdb.DataAccessManage.Close();
                cdb.Clear();
                cdb=null;
                return "";
                
			}
			catch(Exception ex)
			{
                // When an error occurs during the delete, the catch rolls the transaction back and
                // closes the connection, then returns the exception message.
                cdb.DataAccessManage.RollBackTransaction();
				cdb.DataAccessManage.Close();
                cdb.Clear();
                cdb=null;
                return ex.Message;
			}
		}


        /// <summary>
        /// Deletes every row whose HangBiaoShi appears in a comma-separated string, using one
        /// statement inside one transaction.
        /// </summary>
        public string DeleteDatas(string HangBiaoShis)
		{
            CDBBase cdb=new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
                string strSQL="";
                if(HangBiaoShis=="")return "传入的不是有效的权限标识串！";
                //每个标识都必须是数字
                long lngTemp;
                // Each comma-separated part must parse as a long. An empty part, as in "3,,4" or a
                // trailing comma, fails and returns before any connection is opened.
                foreach(string strPart in HangBiaoShis.Split(','))
                {
                    if(!long.TryParse(strPart.Trim(),out lngTemp))return "传入的不是有效的权限标识串！";
                }
                cdb.DataAccessManage.Open();
                cdb.DataAccessManage.BeginTransaction();
                // The text checked above is inserted as given rather than rebuilt from the parsed
                // numbers, so its spacing passes through: "3, 4 ,9" becomes IN (3, 4 ,9).
                strSQL="DELETE FROM "+strCurBiaoMingCheng+"  WHERE HangBiaoShi in ("+HangBiaoShis.ToString()+")";
                cdb.DataAccessManage.ExecuteNonQuery(strSQL);
                cdb.DataAccessManage.CommitTransaction();
                cdb.DataAccessManage.Close();
                cdb.Clear();
                cdb=null;
                return "";
                
			}
			catch(Exception ex)
			{
                // As in DeleteData, an error after BeginTransaction is rolled back and the
                // connection closed before the message is returned.
                cdb.DataAccessManage.RollBackTransaction();
				cdb.DataAccessManage.Close();
                cdb.Clear();
                cdb=null;
                return ex.Message;
			}
		}







    }//class
}//Namespace
