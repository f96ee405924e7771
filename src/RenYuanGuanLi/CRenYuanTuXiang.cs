/*
 * Maps one row of the DW_RenYuanTuXiang table onto private fields and moves it to and from the
 * database through CDBBase, keyed by the row's HangBiaoShi or by GuanLianBiaoShi. Long fields use
 * -1, string fields the empty string and the byte array null as their unset markers, and these
 * markers decide which columns the generated INSERT carries and which columns UPDATE sets to null.
 * The OpenData overloads fill the fields and clear isNew, while NewData resets them and sets
 * isNew. SaveData reads that flag to choose between adding a row and editing an existing one.
 * Every public operation reports failure by returning a message string, and the empty string means
 * success.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	/// <summary>
	/// DW_RenYuanTuXiang 的摘要说明。
	/// </summary>
    public class CRenYuanTuXiang
	{
        /// <summary>
        /// Long fields start at -1, which the class treats as unset: InsertSQL leaves a column out
        /// when its field is -1, and OpenData(long) refuses a row key of -1 without querying.
        /// </summary>
        private long lngHangBiaoShi = -1;
        private long lngGuanLianBiaoShi = -1;
        private long lngGuanLianLeiXing = -1;
        private long lngWenDangDaXiao = -1;
        /// <summary>
        /// String fields start empty, and empty means unset: InsertSQL omits the column and
        /// UpdateSQL writes null for it.
        /// </summary>
        private string strWenDangLeiXing = "";
        private string strYongHuLeiXing = "";
        /// <summary>
        /// Null here means no content; InsertSQL and UpdateSQL treat a zero-length array the same
        /// way as null.
        /// </summary>
        private byte[] bytsWenDangNeiRong = null;
        private string strWenDangNeiRongBiaoShi = "";
        private string strWenDangRiQi = "";
        private string strBanBenHao = "";
        private long lngBeiYongZi = -1;
        private string strBeiYongZiFu = "";
        private string strJiLuShiJian = "";
        private string strWenJianMing = "";
        private string strBiaoTi = "";
        /// <summary>
        /// True until an OpenData overload completes or SaveData writes a row; SaveData uses it to
        /// pick an empty schema query instead of a lookup by HangBiaoShi.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// Passed to every CDBBase constructor this class calls, so all reads, saves and deletes
        /// use the same identifier.
        /// </summary>
        private string strCurFuWuQiBiaoShi = "";
        public CRenYuanTuXiang()
		{
            // The parameterless constructor fixes the identifier to this built-in value.
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        /// <summary>
        /// 检查对象带入的服务器标识
        /// </summary>
        public CRenYuanTuXiang(string asFuWuQiBiaoShi)
        {
            // The identifier is stored as given, with no check for null or empty text.
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;

        }

   
		/// <summary>
		/// Property HangBiaoShi (long) Store the 行标识号
		/// </summary>
		public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}

			set
			{
				// Setting -1 here marks the object as having no key, so InsertSQL will request a
				// new one from GetMaxHangBiaoShi.
				lngHangBiaoShi = value;
			}
		}
		/// <summary>
		/// Property GuanLianBiaoShi (long) Store the 关联标识
		/// </summary>
		public long GuanLianBiaoShi
		{
			get
			{
				return lngGuanLianBiaoShi;
			}

			set
			{
				lngGuanLianBiaoShi = value;
			}
		}
		/// <summary>
		/// Property GuanLianLeiXing (long) Store the 关联文档的类型
		/// </summary>
		public long GuanLianLeiXing
		{
			get
			{
				return lngGuanLianLeiXing;
			}

			set
			{
				lngGuanLianLeiXing = value;
			}
		}
		/// <summary>
		/// Property WenDangDaXiao (long) Store the 文档的大小
		/// </summary>
		public long WenDangDaXiao
		{
			get
			{
				return lngWenDangDaXiao;
			}

			set
			{
				// Kept as given; nothing in the class ties this value to the length of
				// WenDangNeiRong.
				lngWenDangDaXiao = value;
			}
		}
		/// <summary>
		/// Property WenDangLeiXing (string) Store the 文档类型
		/// </summary>
		public string WenDangLeiXing
		{
			get
			{
				return strWenDangLeiXing;
			}

			set
			{
				strWenDangLeiXing = value;
			}
		}
		/// <summary>
		/// Property YongHuLeiXing (string) Store the 用户类型
		/// </summary>
		public string YongHuLeiXing
		{
			get
			{
				return strYongHuLeiXing;
			}

			set
			{
				strYongHuLeiXing = value;
			}
		}
		/// <summary>
		/// Property WenDangNeiRong (byte[]) Store the 文档内容
		/// </summary>
		public byte[] WenDangNeiRong
		{
			get
			{
				return bytsWenDangNeiRong;
			}

			// The setter keeps the caller's array reference, so later changes to that array show
			// up in what SaveData writes.
			set
			{
				bytsWenDangNeiRong = value;
			}
		}
		/// <summary>
		/// Property WenDangNeiRongBiaoShi (string) Store the 文档内容Hash标识
		/// </summary>
		public string WenDangNeiRongBiaoShi
		{
			get
			{
				return strWenDangNeiRongBiaoShi;
			}

			set
			{
				// Stored as given; nothing here derives it from the bytes of WenDangNeiRong.
				strWenDangNeiRongBiaoShi = value;
			}
		}
		/// <summary>
		/// Property WenDangRiQi (string) Store the 文档日期
		/// </summary>
		public string WenDangRiQi
		{
			get
			{
				return strWenDangRiQi;
			}

			set
			{
				strWenDangRiQi = value;
			}
		}
		/// <summary>
		/// Property BanBenHao (string) Store the 版本号
		/// </summary>
		public string BanBenHao
		{
			get
			{
				return strBanBenHao;
			}

			set
			{
				strBanBenHao = value;
			}
		}
		/// <summary>
		/// Property BeiYongZi (long) Store the 备用字
		/// </summary>
		public long BeiYongZi
		{
			get
			{
				return lngBeiYongZi;
			}

			set
			{
				// Any value other than -1 is carried by InsertSQL, while UpdateSQL and SaveData
				// write -1 itself as well.
				lngBeiYongZi = value;
			}
		}
		/// <summary>
		/// Property BeiYongZiFu (string) Store the 备用字符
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
		/// Property JiLuShiJian (string) Store the 记录时间
		/// </summary>
		public string JiLuShiJian
		{
			get
			{
				return strJiLuShiJian;
			}

			set
			{
				strJiLuShiJian = value;
			}
		}
        /// <summary>
        /// Property WenJianMing (string) Store the 文件名
        /// </summary>
        public string WenJianMing
        {
            get
            {
                return strWenJianMing;
            }

            set
            {
                strWenJianMing = value;
            }
        }
        /// <summary>
        /// Follows the other string properties: empty means unset for InsertSQL and becomes null in
        /// UpdateSQL.
        /// </summary>
        public string BiaoTi
		{
			get
			{
				return strBiaoTi;
			}

			set
			{
				strBiaoTi = value;
			}
		}

        /// <summary>
        /// 将字符串中的单引号转义，用于拼接SQL语句
        /// </summary>
        private static string EscapeSql(string asValue)
        {
            // Doubles each single quote so a value stays inside its quoted SQL literal, e.g.
            // O'Hara becomes O''Hara. A null input passes through as null, and concatenating it
            // between quotes yields the empty literal ''.
            return asValue == null ? null : asValue.Replace("'", "''");
        }

        /// <summary>
        /// Method NewData ()      
        /// </summary>
        /// <returns>成功返回空串，否则返回错误信息</returns>
        public string NewData()
        {
            try
            {
                // Resets every field to its unset marker and marks the object as new, so a
                // following SaveData adds a row rather than editing one; the server identifier is
                // kept.
                isNew = true;
                this.lngHangBiaoShi = -1;
        this.lngGuanLianBiaoShi = -1;
        this.lngGuanLianLeiXing = -1;
        this.lngWenDangDaXiao = -1;
        this.strWenDangLeiXing = "";
        this.strYongHuLeiXing = "";
        this.bytsWenDangNeiRong = null;
        this.strWenDangNeiRongBiaoShi = "";
        this.strWenDangRiQi = "";
        this.strBanBenHao = "";
        this.lngBeiYongZi = -1;
        this.strBeiYongZiFu = "";
        this.strJiLuShiJian = "";
        this.strWenJianMing="";
        this.strBiaoTi = "";
        // Success is signalled by the empty string, as in every other method here.
        return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Method OpenData (string asGuanLianBiaoShi) Open the data from DW_RenYuanTuXiang
        /// </summary>
        /// <param name="asGuanLianBiaoShi"> string </param>
        /// <returns></returns>
        public string OpenData(string asGuanLianBiaoShi)
        {
            // Empty input returns the not-found message before any database work; null gets the
            // same message because long.TryParse returns false for null.
            if (asGuanLianBiaoShi == "")
                return "该行标识不存在！";
            long lngCheckBiaoShi;
            // Only the formatted long reaches the SQL text, not the caller's string, e.g. "42"
            // becomes WHERE GuanLianBiaoShi=42.
            if (!long.TryParse(asGuanLianBiaoShi, out lngCheckBiaoShi))
                return "该行标识不存在！";
            DataSet dstCheck = null;
            // Several rows may share a GuanLianBiaoShi; ordering by HangBiaoShi makes the row with
            // the smallest HangBiaoShi the one that is loaded.
            string strSQL = " SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,WenDangDaXiao,WenDangLeiXing,YongHuLeiXing,WenDangNeiRong,WenDangNeiRongBiaoShi,WenDangRiQi,BanBenHao,BeiYongZi,BeiYongZiFu,JiLuShiJian,WenJianMing,BiaoTi FROM DW_RenYuanTuXiang WHERE GuanLianBiaoShi=" + lngCheckBiaoShi.ToString() + " Order By HangBiaoShi ";
            PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
            // The query, open and close run before the try block, so an exception from the data
            // layer here reaches the caller instead of becoming a returned message.
            myDBObj.DataAccessManage.Open();
            dstCheck = myDBObj.DataAccessManage.ExecuteDataset(strSQL, "DW_RenYuanTuXiang");
            myDBObj.DataAccessManage.Close();
            myDBObj.Clear();
            myDBObj = null;
            strSQL = null;
            try
            {
                // When no row matches, the fields stay untouched, yet the method still clears
                // isNew and returns the empty string, unlike OpenData(long), which reports the row
                // as missing.
                if (dstCheck != null && dstCheck.Tables[0].Rows.Count > 0)
                {

                    DataRow dr = dstCheck.Tables[0].Rows[0];
                    // Each column is copied only when it is neither DBNull nor empty text;
                    // otherwise the field keeps its previous value, which after construction or
                    // NewData is the unset marker. Convert.ToInt64 throws on text that is not an
                    // integer, and the catch turns that into a returned message.
                    if (dr["HangBiaoShi"] != System.DBNull.Value && dr["HangBiaoShi"].ToString() != "")
                        this.lngHangBiaoShi = System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
                    if (dr["GuanLianBiaoShi"] != System.DBNull.Value && dr["GuanLianBiaoShi"].ToString() != "")
                        this.lngGuanLianBiaoShi = System.Convert.ToInt64(dr["GuanLianBiaoShi"].ToString());
                    if (dr["GuanLianLeiXing"] != System.DBNull.Value && dr["GuanLianLeiXing"].ToString() != "")
                        this.lngGuanLianLeiXing = System.Convert.ToInt64(dr["GuanLianLeiXing"].ToString());
                    if (dr["WenDangDaXiao"] != System.DBNull.Value && dr["WenDangDaXiao"].ToString() != "")
                        this.lngWenDangDaXiao = System.Convert.ToInt64(dr["WenDangDaXiao"].ToString());
                    if (dr["WenDangLeiXing"] != System.DBNull.Value && dr["WenDangLeiXing"].ToString() != "")
                        this.strWenDangLeiXing = dr["WenDangLeiXing"].ToString();
                    if (dr["YongHuLeiXing"] != System.DBNull.Value && dr["YongHuLeiXing"].ToString() != "")
                        this.strYongHuLeiXing = dr["YongHuLeiXing"].ToString();
                    // The binary column is cast straight to byte[], so the field holds the same
                    // array object as the DataRow.
                    if (dr["WenDangNeiRong"] != System.DBNull.Value)
                        this.bytsWenDangNeiRong = (byte[])dr["WenDangNeiRong"];
                    if (dr["WenDangNeiRongBiaoShi"] != System.DBNull.Value && dr["WenDangNeiRongBiaoShi"].ToString() != "")
                        this.strWenDangNeiRongBiaoShi = dr["WenDangNeiRongBiaoShi"].ToString();
                    if (dr["WenDangRiQi"] != System.DBNull.Value && dr["WenDangRiQi"].ToString() != "")
                        this.strWenDangRiQi = dr["WenDangRiQi"].ToString();
                    if (dr["BanBenHao"] != System.DBNull.Value && dr["BanBenHao"].ToString() != "")
                        this.strBanBenHao = dr["BanBenHao"].ToString();
                    if (dr["BeiYongZi"] != System.DBNull.Value && dr["BeiYongZi"].ToString() != "")
                        this.lngBeiYongZi = System.Convert.ToInt64(dr["BeiYongZi"].ToString());
                    if (dr["BeiYongZiFu"] != System.DBNull.Value && dr["BeiYongZiFu"].ToString() != "")
                        this.strBeiYongZiFu = dr["BeiYongZiFu"].ToString();
                    if (dr["JiLuShiJian"] != System.DBNull.Value && dr["JiLuShiJian"].ToString() != "")
                        this.strJiLuShiJian = dr["JiLuShiJian"].ToString();
                    if (dr["WenJianMing"] != System.DBNull.Value && dr["WenJianMing"].ToString() != "")
                        this.strWenJianMing = dr["WenJianMing"].ToString();
                    if (dr["BiaoTi"] != System.DBNull.Value && dr["BiaoTi"].ToString() != "")
                        this.strBiaoTi = dr["BiaoTi"].ToString();
                    dr = null;
                }
                dstCheck = null;
                // Clearing isNew makes a later SaveData look the row up by the HangBiaoShi just
                // loaded.
                isNew = false;
                return "";
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }
        /// <summary>
        /// Method OpenData (long alHangBiaoShi) Open the data from DW_RenYuanTuXiang
        /// </summary>
        /// <param name="alHangBiaoShi"> long </param>
        /// <returns></returns>
        public string OpenData(long alHangBiaoShi)
        {
            // The argument is stored before validation, so even a failed lookup leaves
            // lngHangBiaoShi set to the requested key.
            this.lngHangBiaoShi = alHangBiaoShi;

            // -1 is the unset marker and is rejected without a query; zero and other negative
            // values are queried normally.
            if (this.lngHangBiaoShi == -1)
                return "该行标识不存在！";
            DataSet dstCheck = null;
            string strSQL = " SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,WenDangDaXiao,WenDangLeiXing,YongHuLeiXing,WenDangNeiRong,WenDangNeiRongBiaoShi,WenDangRiQi,BanBenHao,BeiYongZi,BeiYongZiFu,JiLuShiJian,WenJianMing,BiaoTi FROM DW_RenYuanTuXiang WHERE HangBiaoShi=" + this.lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";
            // As in the string overload, the data access sits outside the try block, so its
            // exceptions reach the caller.
            PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
            myDBObj.DataAccessManage.Open();
            dstCheck = myDBObj.DataAccessManage.ExecuteDataset(strSQL, "DW_RenYuanTuXiang");
            myDBObj.DataAccessManage.Close();
            myDBObj.Clear();
            myDBObj = null;
            strSQL = null;
            try
            {
                if (dstCheck != null && dstCheck.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dstCheck.Tables[0].Rows[0];
                    // Same copy rules as OpenData(string): DBNull or empty columns leave the field
                    // unchanged.
                    if (dr["HangBiaoShi"] != System.DBNull.Value && dr["HangBiaoShi"].ToString() != "")
                        this.lngHangBiaoShi = System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
                    if (dr["GuanLianBiaoShi"] != System.DBNull.Value && dr["GuanLianBiaoShi"].ToString() != "")
                        this.lngGuanLianBiaoShi = System.Convert.ToInt64(dr["GuanLianBiaoShi"].ToString());
                    if (dr["GuanLianLeiXing"] != System.DBNull.Value && dr["GuanLianLeiXing"].ToString() != "")
                        this.lngGuanLianLeiXing = System.Convert.ToInt64(dr["GuanLianLeiXing"].ToString());
                    if (dr["WenDangDaXiao"] != System.DBNull.Value && dr["WenDangDaXiao"].ToString() != "")
                        this.lngWenDangDaXiao = System.Convert.ToInt64(dr["WenDangDaXiao"].ToString());
                    if (dr["WenDangLeiXing"] != System.DBNull.Value && dr["WenDangLeiXing"].ToString() != "")
                        this.strWenDangLeiXing = dr["WenDangLeiXing"].ToString();
                    if (dr["YongHuLeiXing"] != System.DBNull.Value && dr["YongHuLeiXing"].ToString() != "")
                        this.strYongHuLeiXing = dr["YongHuLeiXing"].ToString();
                    if (dr["WenDangNeiRong"] != System.DBNull.Value)
                        this.bytsWenDangNeiRong = (byte[])dr["WenDangNeiRong"];
                    if (dr["WenDangNeiRongBiaoShi"] != System.DBNull.Value && dr["WenDangNeiRongBiaoShi"].ToString() != "")
                        this.strWenDangNeiRongBiaoShi = dr["WenDangNeiRongBiaoShi"].ToString();
                    if (dr["WenDangRiQi"] != System.DBNull.Value && dr["WenDangRiQi"].ToString() != "")
                        this.strWenDangRiQi = dr["WenDangRiQi"].ToString();
                    if (dr["BanBenHao"] != System.DBNull.Value && dr["BanBenHao"].ToString() != "")
                        this.strBanBenHao = dr["BanBenHao"].ToString();
                    if (dr["BeiYongZi"] != System.DBNull.Value && dr["BeiYongZi"].ToString() != "")
                        this.lngBeiYongZi = System.Convert.ToInt64(dr["BeiYongZi"].ToString());
                    if (dr["BeiYongZiFu"] != System.DBNull.Value && dr["BeiYongZiFu"].ToString() != "")
                        this.strBeiYongZiFu = dr["BeiYongZiFu"].ToString();
                    if (dr["JiLuShiJian"] != System.DBNull.Value && dr["JiLuShiJian"].ToString() != "")
                        this.strJiLuShiJian = dr["JiLuShiJian"].ToString();
                    if (dr["WenJianMing"] != System.DBNull.Value && dr["WenJianMing"].ToString() != "")
                        this.strWenJianMing = dr["WenJianMing"].ToString();
                    if (dr["BiaoTi"] != System.DBNull.Value && dr["BiaoTi"].ToString() != "")
                        this.strBiaoTi = dr["BiaoTi"].ToString();
                    dr = null;
                }
                else
                {
                    // A missing row returns the not-found message and leaves isNew as it was.
                    return "该行标识不存在！";
                }
                dstCheck = null;
                isNew = false;
                return "";
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }
        /// <summary>
        /// Method OpenData (DataRow tmpRow) Open the data from DW_RenYuanTuXiang
        /// </summary>
        /// <param name="tmpRow"> DataRow </param>
        /// <returns></returns>
        public string OpenData(DataRow tmpRow)
        {
            // Lets a caller fill the object from a row it already holds, such as one row of a
            // multi-row query, without another query.
            try
            {
                // A null row changes no field, yet isNew is still cleared and success is returned.
                if (tmpRow != null)
                {
                    // The row must have all fifteen named columns: a missing one makes the indexer
                    // throw, the catch returns its message, and fields copied before that column
                    // stay changed.
                    if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
                        this.lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    if (tmpRow["GuanLianBiaoShi"] != System.DBNull.Value && tmpRow["GuanLianBiaoShi"].ToString() != "")
                        this.lngGuanLianBiaoShi = System.Convert.ToInt64(tmpRow["GuanLianBiaoShi"].ToString());
                    if (tmpRow["GuanLianLeiXing"] != System.DBNull.Value && tmpRow["GuanLianLeiXing"].ToString() != "")
                        this.lngGuanLianLeiXing = System.Convert.ToInt64(tmpRow["GuanLianLeiXing"].ToString());
                    if (tmpRow["WenDangDaXiao"] != System.DBNull.Value && tmpRow["WenDangDaXiao"].ToString() != "")
                        this.lngWenDangDaXiao = System.Convert.ToInt64(tmpRow["WenDangDaXiao"].ToString());
                    if (tmpRow["WenDangLeiXing"] != System.DBNull.Value && tmpRow["WenDangLeiXing"].ToString() != "")
                        this.strWenDangLeiXing = tmpRow["WenDangLeiXing"].ToString();
                    if (tmpRow["YongHuLeiXing"] != System.DBNull.Value && tmpRow["YongHuLeiXing"].ToString() != "")
                        this.strYongHuLeiXing = tmpRow["YongHuLeiXing"].ToString();
                    if (tmpRow["WenDangNeiRong"] != System.DBNull.Value)
                        this.bytsWenDangNeiRong = (byte[])tmpRow["WenDangNeiRong"];
                    if (tmpRow["WenDangNeiRongBiaoShi"] != System.DBNull.Value && tmpRow["WenDangNeiRongBiaoShi"].ToString() != "")
                        this.strWenDangNeiRongBiaoShi = tmpRow["WenDangNeiRongBiaoShi"].ToString();
                    if (tmpRow["WenDangRiQi"] != System.DBNull.Value && tmpRow["WenDangRiQi"].ToString() != "")
                        this.strWenDangRiQi = tmpRow["WenDangRiQi"].ToString();
                    if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
                        this.strBanBenHao = tmpRow["BanBenHao"].ToString();
                    if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
                        this.lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
                        this.strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                    if (tmpRow["JiLuShiJian"] != System.DBNull.Value && tmpRow["JiLuShiJian"].ToString() != "")
                        this.strJiLuShiJian = tmpRow["JiLuShiJian"].ToString();

                    if (tmpRow["WenJianMing"] != System.DBNull.Value && tmpRow["WenJianMing"].ToString() != "")
                        this.strWenJianMing = tmpRow["WenJianMing"].ToString();
                    if (tmpRow["BiaoTi"] != System.DBNull.Value && tmpRow["BiaoTi"].ToString() != "")
                        this.strBiaoTi = tmpRow["BiaoTi"].ToString();
                }
                // isNew is cleared whether or not any column was copied, so SaveData will treat
                // the object as existing and query by its HangBiaoShi.
                isNew = false;
                return "";
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }

        /// <summary>
        /// 生成插入语句
        /// </summary>
        /// <returns></returns>
        public virtual string InsertSQL()
        {
            // Builds a column list and a matching value list in step, then joins them into one
            // INSERT; only fields holding something other than their unset marker appear.
            string strSQL = "";

            string strColum = "";
            // strSplit is empty before the first column and a comma afterwards, so neither list
            // starts with a comma; strErr collects the value list.
            string strSplit = "";
            string strErr = "";

            //如果不存在键值
            if (this.lngHangBiaoShi == -1)
            {
                // When no key is set, a new one comes from CDBBase.GetMaxHangBiaoShi and is stored
                // on the object, so building the statement also changes this object's state.
                PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
                this.lngHangBiaoShi = myDBObj.GetMaxHangBiaoShi("DW_RenYuanTuXiang");
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
            }
            // If GetMaxHangBiaoShi itself returns -1, the key column is left out of the statement.
            if (this.lngHangBiaoShi != -1)
            {
                strColum += strSplit + "HangBiaoShi";
                // Long values are written as plain numbers, e.g. HangBiaoShi 1001 and
                // GuanLianBiaoShi 7 give columns HangBiaoShi,GuanLianBiaoShi and values 1001,7.
                strErr += strSplit + this.lngHangBiaoShi.ToString();
                strSplit = ",";
            }
            if (this.lngGuanLianBiaoShi != -1)
            {
                strColum += strSplit + "GuanLianBiaoShi";
                strErr += strSplit + this.lngGuanLianBiaoShi.ToString();
                strSplit = ",";
            }
            if (this.lngGuanLianLeiXing != -1)
            {
                strColum += strSplit + "GuanLianLeiXing";
                strErr += strSplit + this.lngGuanLianLeiXing.ToString();
                strSplit = ",";
            }
            if (this.lngWenDangDaXiao != -1)
            {
                strColum += strSplit + "WenDangDaXiao";
                strErr += strSplit + this.lngWenDangDaXiao.ToString();
                strSplit = ",";
            }
            if (this.strWenDangLeiXing != "")
            {
                strColum += strSplit + "WenDangLeiXing";
                // String values are quoted after EscapeSql, e.g. a value ab'c is written as
                // 'ab''c'.
                strErr += strSplit + "'" + EscapeSql(this.strWenDangLeiXing) + "'";
                strSplit = ",";
            }
            if (this.strYongHuLeiXing != "")
            {
                strColum += strSplit + "YongHuLeiXing";
                strErr += strSplit + "'" + EscapeSql(this.strYongHuLeiXing) + "'";
                strSplit = ",";
            }
            // The bytes are not inlined: the statement refers to the parameter @WenDangNeiRong, so
            // whoever executes it must bind that parameter. Null or zero-length content leaves the
            // column out.
            if (this.bytsWenDangNeiRong != null && this.bytsWenDangNeiRong.Length > 0)
            {
                strColum += strSplit + "WenDangNeiRong";
                strErr += strSplit + "@WenDangNeiRong";
                strSplit = ",";
            }
            if (this.strWenDangNeiRongBiaoShi != "")
            {
                strColum += strSplit + "WenDangNeiRongBiaoShi";
                strErr += strSplit + "'" + EscapeSql(this.strWenDangNeiRongBiaoShi) + "'";
                strSplit = ",";
            }
            if (this.strWenDangRiQi != "")
            {
                strColum += strSplit + "WenDangRiQi";
                strErr += strSplit + "'" + EscapeSql(this.strWenDangRiQi) + "'";
                strSplit = ",";
            }
            if (this.strBanBenHao != "")
            {
                strColum += strSplit + "BanBenHao";
                strErr += strSplit + "'" + EscapeSql(this.strBanBenHao) + "'";
                strSplit = ",";
            }
            if (this.lngBeiYongZi != -1)
            {
                strColum += strSplit + "BeiYongZi";
                strErr += strSplit + this.lngBeiYongZi.ToString();
                strSplit = ",";
            }
            if (this.strBeiYongZiFu != "")
            {
                strColum += strSplit + "BeiYongZiFu";
                strErr += strSplit + "'" + EscapeSql(this.strBeiYongZiFu) + "'";
                strSplit = ",";
            }
            if (this.strJiLuShiJian != "")
            {
                strColum += strSplit + "JiLuShiJian";
                strErr += strSplit + "'" + EscapeSql(this.strJiLuShiJian) + "'";
                strSplit = ",";
            }
            if (this.strWenJianMing != "")
            {
                strColum += strSplit + "WenJianMing";
                strErr += strSplit + "'" + EscapeSql(this.strWenJianMing) + "'";
                strSplit = ",";
            }
            if (this.strBiaoTi != "")
            {
                strColum += strSplit + "BiaoTi";
                strErr += strSplit + "'" + EscapeSql(this.strBiaoTi) + "'";
                strSplit = ",";
            }

            // If every field is unset and no key could be obtained, both lists are empty and the
            // text becomes Insert into DW_RenYuanTuXiang () values().
            strSQL = " Insert into DW_RenYuanTuXiang (" + strColum + ")";
            strSQL = strSQL + " values(" + strErr + ")";
            // The statement is only returned here, not executed.
            return strSQL;
        }

        /// <summary>
        /// 生成更新语句
        /// </summary>
        /// <returns></returns>
        public virtual string UpdateSQL()
        {
            // Unlike InsertSQL, every column is written: long fields go in as they are, so an
            // unset -1 is stored as -1, while empty strings and empty content become null.
            string strSQL = "";

            string strSplit = "";

            strSQL = " update DW_RenYuanTuXiang set ";
            // HangBiaoShi is assigned its own current value, which leaves the key unchanged for
            // the row matched by the WHERE clause.
            strSQL += strSplit + "HangBiaoShi" + "=" + this.lngHangBiaoShi;
            strSplit = ",";
            strSQL += strSplit + "GuanLianBiaoShi" + "=" + this.lngGuanLianBiaoShi;
            strSplit = ",";
            strSQL += strSplit + "GuanLianLeiXing" + "=" + this.lngGuanLianLeiXing;
            strSplit = ",";
            strSQL += strSplit + "WenDangDaXiao" + "=" + this.lngWenDangDaXiao;
            strSplit = ",";
            // Example: with WenDangLeiXing empty and YongHuLeiXing "a", the text gains
            // ,WenDangLeiXing=null,YongHuLeiXing='a'.
            if (this.strWenDangLeiXing != "")
            {
                strSQL += strSplit + "WenDangLeiXing" + "=" + "'" + EscapeSql(this.strWenDangLeiXing) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "WenDangLeiXing";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            if (this.strYongHuLeiXing != "")
            {
                strSQL += strSplit + "YongHuLeiXing" + "=" + "'" + EscapeSql(this.strYongHuLeiXing) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "YongHuLeiXing";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            // Non-empty content again refers to @WenDangNeiRong for the executor to bind; the
            // else-if covers exactly the remaining cases, so absent content sets the column to
            // NULL.
            if (this.bytsWenDangNeiRong != null && this.bytsWenDangNeiRong.Length > 0)
            {
                strSQL += strSplit + "WenDangNeiRong";
                strSQL += "=" + "@WenDangNeiRong";
                strSplit = ",";
            }
            else if (this.bytsWenDangNeiRong == null || this.bytsWenDangNeiRong.Length == 0)
            {
                strSQL += strSplit + "WenDangNeiRong";
                strSQL += "=" + "NULL";
                strSplit = ",";

            }
            if (this.strWenDangNeiRongBiaoShi != "")
            {
                strSQL += strSplit + "WenDangNeiRongBiaoShi" + "=" + "'" + EscapeSql(this.strWenDangNeiRongBiaoShi) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "WenDangNeiRongBiaoShi";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            if (this.strWenDangRiQi != "")
            {
                strSQL += strSplit + "WenDangRiQi" + "=" + "'" + EscapeSql(this.strWenDangRiQi) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "WenDangRiQi";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            if (this.strBanBenHao != "")
            {
                strSQL += strSplit + "BanBenHao" + "=" + "'" + EscapeSql(this.strBanBenHao) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "BanBenHao";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            // BeiYongZi is written unconditionally, like the other long fields, so -1 is stored as
            // -1.
            strSQL += strSplit + "BeiYongZi" + "=" + this.lngBeiYongZi;
            strSplit = ",";
            if (this.strBeiYongZiFu != "")
            {
                strSQL += strSplit + "BeiYongZiFu" + "=" + "'" + EscapeSql(this.strBeiYongZiFu) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "BeiYongZiFu";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            if (this.strJiLuShiJian != "")
            {
                strSQL += strSplit + "JiLuShiJian" + "=" + "'" + EscapeSql(this.strJiLuShiJian) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "JiLuShiJian";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            if (this.strWenJianMing != "")
            {
                strSQL += strSplit + "WenJianMing" + "=" + "'" + EscapeSql(this.strWenJianMing) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "WenJianMing";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            if (this.strBiaoTi != "")
            {
                strSQL += strSplit + "BiaoTi" + "=" + "'" + EscapeSql(this.strBiaoTi) + "'";
                strSplit = ",";
            }
            else
            {
                strSQL += strSplit + "BiaoTi";
                strSQL += "=" + "null";
                strSplit = ",";
            }
            // The update applies only to rows whose HangBiaoShi equals the field, including -1 if
            // the field was never set.
            strSQL += " where HangBiaoShi=" + this.lngHangBiaoShi;
            return strSQL;
        }

        /// <summary>
        ///Method SaveData() Save the data into DW_RenYuanTuXiang         
        /// </summary>
        /// 
        public string SaveData()
        {
            // Works through a DataSet instead of the SQL builders: it reads either an empty result
            // or the existing row, writes all fields into a DataRow, and hands the set to
            // UpdateDataSet.
            try
            {
                DataSet dstCheck = null;
                string strSQL = "";
                if (isNew)
                {
                    // WHERE 1=2 matches nothing, so the result carries only the table's columns,
                    // which NewRow needs to build a row of the right shape.
                    strSQL = "SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,WenDangDaXiao,WenDangLeiXing,YongHuLeiXing,WenDangNeiRong,WenDangNeiRongBiaoShi,WenDangRiQi,BanBenHao,BeiYongZi,BeiYongZiFu,JiLuShiJian,WenJianMing,BiaoTi FROM DW_RenYuanTuXiang WHERE 1=2 ";
                }
                else
                {
                    // For an opened object the row is looked up by the current key; if no row has
                    // that key, the code below adds one under a new key.
                    strSQL = "SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,WenDangDaXiao,WenDangLeiXing,YongHuLeiXing,WenDangNeiRong,WenDangNeiRongBiaoShi,WenDangRiQi,BanBenHao,BeiYongZi,BeiYongZiFu,JiLuShiJian,WenJianMing,BiaoTi FROM DW_RenYuanTuXiang WHERE HangBiaoShi=" + this.lngHangBiaoShi.ToString();
                }
                PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
                myDBObj.DataAccessManage.Open();
                dstCheck = myDBObj.DataAccessManage.ExecuteDataset(strSQL, "DW_RenYuanTuXiang");
                DataRow dr = null;
                // Zero rows happens for every new object and for a missing existing row; both get
                // a key from GetMaxHangBiaoShi, which overwrites any key set by hand.
                if (dstCheck.Tables[0].Rows.Count < 1)
                {
                    lngHangBiaoShi = myDBObj.GetMaxHangBiaoShi("DW_RenYuanTuXiang");
                    dr = dstCheck.Tables[0].NewRow();
                }
                else
                {
                    dr = dstCheck.Tables[0].Rows[0];
                }

                // Every column is assigned, so unset markers are stored literally: -1 for longs
                // and empty text for strings, not the nulls UpdateSQL writes. Values go in as
                // strings, leaving type conversion to each DataColumn, and a string field set to
                // null throws on ToString, so its message is returned.
                dr["HangBiaoShi"] = this.lngHangBiaoShi.ToString();
                dr["GuanLianBiaoShi"] = this.lngGuanLianBiaoShi.ToString();
                dr["GuanLianLeiXing"] = this.lngGuanLianLeiXing.ToString();
                dr["WenDangDaXiao"] = this.lngWenDangDaXiao.ToString();
                dr["WenDangLeiXing"] = this.strWenDangLeiXing.ToString();
                dr["YongHuLeiXing"] = this.strYongHuLeiXing.ToString();
                // Only null content becomes DBNull; a zero-length array is stored as given, again
                // unlike UpdateSQL.
                if (this.bytsWenDangNeiRong != null)
                    dr["WenDangNeiRong"] = this.bytsWenDangNeiRong;
                else
                    dr["WenDangNeiRong"] = System.DBNull.Value;
                dr["WenDangNeiRongBiaoShi"] = this.strWenDangNeiRongBiaoShi.ToString();
                dr["WenDangRiQi"] = this.strWenDangRiQi.ToString();
                dr["BanBenHao"] = this.strBanBenHao.ToString();
                dr["BeiYongZi"] = this.lngBeiYongZi.ToString();
                dr["BeiYongZiFu"] = this.strBeiYongZiFu.ToString();
                dr["JiLuShiJian"] = this.strJiLuShiJian.ToString();

                dr["WenJianMing"] = this.strWenJianMing.ToString();
                dr["BiaoTi"] = this.strBiaoTi.ToString();
                // A row from NewRow is Detached until added here; an existing row is already in
                // the table and is only modified.
                if (dr.RowState == DataRowState.Detached)
                {
                    dstCheck.Tables[0].Rows.Add(dr);
                }
                // The row's state, Added or Modified, is what distinguishes a new row from an
                // edited one in the set passed here.
                myDBObj.DataAccessManage.UpdateDataSet(dstCheck, dstCheck.Tables[0].TableName, dstCheck.Tables[0].TableName);
                // After a successful write, later saves look the row up by the key just written.
                isNew = false;

                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;

                return "";
            }
            catch (Exception err)
            {
                return err.Message.ToString();
            }
        }


		/// <summary>
		///Method DeleteData(asHangBiaoShi) Delete the data from DW_RenYuanTuXiang         
		/// </summary>
		///              <param name="asHangBiaoShi">:row data to be deleted</param>
        public string DeleteData(string asHangBiaoShi)
        {
            // The CDBBase is created before the try so the catch block can reach it to roll back
            // and close.
            PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string strSQL = "";
                // Input is validated before the connection opens, so a bad key returns a message
                // without any database work.
                if (asHangBiaoShi == "")
                    return "传入的不是有效的权限标识串！";
                long lngCheckBiaoShi;
                // TryParse accepts surrounding whitespace and a sign, but only the parsed number
                // goes into the DELETE text.
                if (!long.TryParse(asHangBiaoShi, out lngCheckBiaoShi))
                    return "传入的不是有效的权限标识串！";
                myDBObj.DataAccessManage.Open();
                // The single delete runs inside a transaction, and the commit comes only after
                // ExecuteNonQuery returns.
                myDBObj.DataAccessManage.BeginTransaction();
                strSQL = "DELETE FROM DW_RenYuanTuXiang  WHERE HangBiaoShi =" + lngCheckBiaoShi.ToString();
                // The number of rows removed is not checked, so a key with no matching row still
                // returns success.
                myDBObj.DataAccessManage.ExecuteNonQuery(strSQL);

                myDBObj.DataAccessManage.CommitTransaction();
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
                return "";
            }
            catch (Exception err)
            {
                // On an exception the transaction is rolled back and the connection closed before
                // the message is returned.
                myDBObj.DataAccessManage.RollBackTransaction();
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
                return err.Message;
            }
        }
        /// <summary>
        ///Method DeleteDataByBiaoShi(asGuanLianBiaoShi) Delete the data from DW_RenYuanTuXiang         
        /// </summary>
        public string DeleteDataByBiaoShi(string asGuanLianBiaoShi)
        {
            // Same flow as DeleteData, but it removes every row sharing the given GuanLianBiaoShi,
            // which may be many rows in one transaction.
            PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string strSQL = "";
                if (asGuanLianBiaoShi == "")
                    return "传入的不是有效的权限标识串！";
                long lngCheckBiaoShi;
                if (!long.TryParse(asGuanLianBiaoShi, out lngCheckBiaoShi))
                    return "传入的不是有效的权限标识串！";
                myDBObj.DataAccessManage.Open();
                myDBObj.DataAccessManage.BeginTransaction();
                // Example: "7" produces DELETE FROM DW_RenYuanTuXiang WHERE GuanLianBiaoShi =7.
                strSQL = "DELETE FROM DW_RenYuanTuXiang  WHERE GuanLianBiaoShi =" + lngCheckBiaoShi.ToString();
                myDBObj.DataAccessManage.ExecuteNonQuery(strSQL);

                myDBObj.DataAccessManage.CommitTransaction();
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
                return "";
            }
            catch (Exception err)
            {
                myDBObj.DataAccessManage.RollBackTransaction();
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
                return err.Message;
            }
        }

		/// <summary>
		///Method DeleteDatas(HangBiaoShis) Delete the data from DW_RenYuanTuXiang         
		/// </summary>
		///              <param name="HangBiaoShis">:rows data to be deleted</param>
        public string DeleteDatas(string HangBiaoShis)
        {
            PRITATO.JALDADOR.Manager.CDBBase myDBObj = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string strSQL = "";
                // Empty input returns the message; null skips the check below and fails when the
                // statement is built, ending in the catch block.
                if (HangBiaoShis == "")
                    return "传入的不是有效的权限标识串！";
                if (HangBiaoShis != null)
                {
                    // Each comma-separated piece must parse as a long, e.g. "3,5,8" passes but
                    // "3,,5" fails on the empty piece; one bad piece rejects the whole call before
                    // the database is opened.
                    foreach (string strBiaoShi in HangBiaoShis.Split(','))
                    {
                        long lngCheckBiaoShi;
                        if (!long.TryParse(strBiaoShi, out lngCheckBiaoShi))
                            return "传入的不是有效的权限标识串！";
                    }
                }
                myDBObj.DataAccessManage.Open();
                myDBObj.DataAccessManage.BeginTransaction();
                // Unlike the single-key deletes, the caller's own string goes into the IN list
                // rather than re-formatted numbers, so "3, 5" is used with its space as IN (3, 5).
                strSQL = "DELETE FROM DW_RenYuanTuXiang  WHERE HangBiaoShi in (" + HangBiaoShis.ToString() + ")";
                myDBObj.DataAccessManage.ExecuteNonQuery(strSQL);

                // All listed rows share one transaction, so they are removed together or, on an
                // exception, rolled back together.
                myDBObj.DataAccessManage.CommitTransaction();
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
                return "";
            }
            catch (Exception err)
            {
                myDBObj.DataAccessManage.RollBackTransaction();
                myDBObj.DataAccessManage.Close();
                myDBObj.Clear();
                myDBObj = null;
                return err.Message;
            }
        }
	}
}
