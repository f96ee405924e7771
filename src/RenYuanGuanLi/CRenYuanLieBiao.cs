/*
 * Maps one record of the DW_RenYuanLieBiao table onto 29 private fields exposed as read/write
 * properties, and moves that record between memory and the database. The three OpenData overloads
 * fill the fields from a query keyed by BiaoShi or HangBiaoShi, or from a DataRow the caller
 * already holds. SaveData writes the fields back through a DataSet, and the isNew flag set by
 * NewData and OpenData decides whether it adds a row or changes one. InsertSQL and UpdateSQL only
 * build statement text from the same fields, while DeleteData and DeleteDatas remove rows by
 * HangBiaoShi inside a transaction. NewData, OpenData, SaveData and the delete methods return an
 * empty string on success and message text otherwise, and every database object is built from the
 * server identifier given to the constructor.
 */
using System;
using System.Data;
using PRITATO.JALDADOR.Manager.Common;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	/// <summary>
	/// One instance holds one record at a time and the class has no static state, so a single
	/// object can be reused for several records by calling NewData or an OpenData overload between
	/// them.
	/// </summary>
	public class CRenYuanLieBiao
	{
		/// <summary>
		/// HangBiaoShi is the key for OpenData(long), SaveData's lookup, UpdateSQL's where clause
		/// and both delete methods; while it is -1, InsertSQL asks GetMaxHangBiaoShi for a value
		/// before building its column list.
		/// </summary>
		private long lngHangBiaoShi = -1;		
		/// <summary>
		/// BiaoShi is the column OpenData(string) filters on; that query orders by HangBiaoShi and
		/// keeps only its first row, so when several rows share a BiaoShi the one with the smallest
		/// HangBiaoShi is loaded.
		/// </summary>
		private long lngBiaoShi = -1;		
		/// <summary>
		/// Every string field starts as an empty string, and that value means unset: InsertSQL
		/// leaves such a column out and UpdateSQL writes it as SQL null.
		/// </summary>
		private string strShenFenBiaoShi = "";		
		private string strRenYuanMingCheng = "";		
		/// <summary>
		/// Every long field starts at -1, which InsertSQL treats as unset; UpdateSQL and SaveData,
		/// by contrast, write -1 to the column as an ordinary number.
		/// </summary>
		private long lngXingBie = -1;		
		/// <summary>
		/// ShengRi is held as text; SaveData stores an empty or null value as DBNull, while the
		/// other string fields are written as they stand, an empty one included.
		/// </summary>
		private string strShengRi = "";		
		private string strChuShengDi = "";		
		private string strJiGuan = "";		
		private string strMinZu = "";		
		private string strGuoJia = "";		
		private string strBeiYongZiFu = "";		
		private long lngBeiYongZi = -1;		
		private long lngXianShi = -1;		
		private long lngRenYuanZhuangTai = -1;		
		private string strRenYuanBeiZhu = "";		
		private long lngBanBenHao = -1;		
		private long lngZaiLiZhiZhuangTai = -1;		
		private string strKaBianHao = "";		
		private string strXiaoFeiKaHao = "";		
		private long lngKaoQingZhuangTai = -1;		
		private long lngZhengJianLeiXing = -1;		
		private long lngSuoShuJiGouBiaoShi = -1;		
		private string strRenYuanShenFen = "";		
		private string strDanWeiDiZhi = "";		
		private string strDanWeiDianHua = "";		
		private string strEmail = "";		
		private long lngJiBie = -1;		
		private long lngKuangJiaBiaoShi = -1;		
		private string strQianMingXinXi = "";

		/// <summary>
		/// Decides which query SaveData opens with: true leads to an empty result and a new row,
		/// false to a lookup by HangBiaoShi. NewData and the field initialiser set it; each
		/// OpenData overload and a completed SaveData clear it.
		/// </summary>
		private bool isNew = true;		
		/// <summary>
		/// Passed to every CDBBase constructor in this class, so all queries, saves and deletes of
		/// one instance go to the same server identifier.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "";

		/// <summary>
		/// Only records the server identifier; every data field keeps its -1 or empty default and
		/// isNew stays true until a load or save changes it.
		/// </summary>
		public CRenYuanLieBiao(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}


		#region 需要访问外部的属性
		// 行标识
		public long HangBiaoShi
		{
			get{return lngHangBiaoShi;}
			// A value set here before SaveData on a new object is replaced, because SaveData takes
			// a fresh HangBiaoShi from GetMaxHangBiaoShi whenever its query returns no row.
			set{lngHangBiaoShi = value;}
		}
		// 标识
		public long BiaoShi
		{
			get{return lngBiaoShi;}
			set{lngBiaoShi = value;}
		}
		// 身份标识
		public string ShenFenBiaoShi
		{
			get{return strShenFenBiaoShi;}
			set{strShenFenBiaoShi = value;}
		}
		// 人员名称
		public string RenYuanMingCheng
		{
			get{return strRenYuanMingCheng;}
			set{strRenYuanMingCheng = value;}
		}
		// 性别
		public long XingBie
		{
			get{return lngXingBie;}
			set{lngXingBie = value;}
		}
		// 生日
		public string ShengRi
		{
			get{return strShengRi;}
			set{strShengRi = value;}
		}
		// 出生地
		public string ChuShengDi
		{
			get{return strChuShengDi;}
			set{strChuShengDi = value;}
		}
		// 籍贯
		public string JiGuan
		{
			get{return strJiGuan;}
			set{strJiGuan = value;}
		}
		// 民族
		public string MinZu
		{
			get{return strMinZu;}
			set{strMinZu = value;}
		}
		// 国家
		public string GuoJia
		{
			get{return strGuoJia;}
			set{strGuoJia = value;}
		}
		// 备用字符
		public string BeiYongZiFu
		{
			get{return strBeiYongZiFu;}
			set{strBeiYongZiFu = value;}
		}
		// 备用字
		public long BeiYongZi
		{
			get{return lngBeiYongZi;}
			set{lngBeiYongZi = value;}
		}
		// 显示
		public long XianShi
		{
			get{return lngXianShi;}
			set{lngXianShi = value;}
		}
		// 人员状态
		public long RenYuanZhuangTai
		{
			get{return lngRenYuanZhuangTai;}
			set{lngRenYuanZhuangTai = value;}
		}
		// 人员备注
		public string RenYuanBeiZhu
		{
			get{return strRenYuanBeiZhu;}
			set{strRenYuanBeiZhu = value;}
		}
		// 版本号
		public long BanBenHao
		{
			get{return lngBanBenHao;}
			set{lngBanBenHao = value;}
		}
		// 在离职状态
		public long ZaiLiZhiZhuangTai
		{
			get{return lngZaiLiZhiZhuangTai;}
			set{lngZaiLiZhiZhuangTai = value;}
		}
		// 卡编号
		public string KaBianHao
		{
			get{return strKaBianHao;}
			set{strKaBianHao = value;}
		}
		// 消费卡号
		public string XiaoFeiKaHao
		{
			get{return strXiaoFeiKaHao;}
			set{strXiaoFeiKaHao = value;}
		}
		// 考勤状态
		public long KaoQingZhuangTai
		{
			get{return lngKaoQingZhuangTai;}
			set{lngKaoQingZhuangTai = value;}
		}
		// 证件类型
		public long ZhengJianLeiXing
		{
			get{return lngZhengJianLeiXing;}
			set{lngZhengJianLeiXing = value;}
		}
		// 所属机构标识
		public long SuoShuJiGouBiaoShi
		{
			get{return lngSuoShuJiGouBiaoShi;}
			set{lngSuoShuJiGouBiaoShi = value;}
		}
		// 人员身份
		public string RenYuanShenFen
		{
			get{return strRenYuanShenFen;}
			set{strRenYuanShenFen = value;}
		}
		// 单位地址
		public string DanWeiDiZhi
		{
			get{return strDanWeiDiZhi;}
			set{strDanWeiDiZhi = value;}
		}
		// 单位电话
		public string DanWeiDianHua
		{
			get{return strDanWeiDianHua;}
			set{strDanWeiDianHua = value;}
		}
		// Email
		public string Email
		{
			get{return strEmail;}
			set{strEmail = value;}
		}
		// 级别
		public long JiBie
		{
			get{return lngJiBie;}
			set{lngJiBie = value;}
		}
		// 框架标识
		public long KuangJiaBiaoShi
		{
			get{return lngKuangJiaBiaoShi;}
			set{lngKuangJiaBiaoShi = value;}
		}
		// 签名信息
		public string QianMingXinXi
		{
			get{return strQianMingXinXi;}
			set{strQianMingXinXi = value;}
		}

		#endregion
		/// <summary>
		/// 新建对象
		/// </summary>
		/// <returns>是否出错</returns>
		public string NewData()
		{
			try
			{
				// Marking the object new is what sends the next SaveData to its empty-schema query
				// and so to an inserted row rather than an update.
				isNew = true;
				
				// These resets match the field initialisers one for one; a field added to the
				// class needs a line here as well, or it would carry the previous record's value
				// into the next new one.
				lngHangBiaoShi = -1;
				lngBiaoShi = -1;
				strShenFenBiaoShi = "";
				strRenYuanMingCheng = "";
				lngXingBie = -1;
				strShengRi = "";
				strChuShengDi = "";
				strJiGuan = "";
				strMinZu = "";
				strGuoJia = "";
				strBeiYongZiFu = "";
				lngBeiYongZi = -1;
				lngXianShi = -1;
				lngRenYuanZhuangTai = -1;
				strRenYuanBeiZhu = "";
				lngBanBenHao = -1;
				lngZaiLiZhiZhuangTai = -1;
				strKaBianHao = "";
				strXiaoFeiKaHao = "";
				lngKaoQingZhuangTai = -1;
				lngZhengJianLeiXing = -1;
				lngSuoShuJiGouBiaoShi = -1;
				strRenYuanShenFen = "";
				strDanWeiDiZhi = "";
				strDanWeiDianHua = "";
				strEmail = "";
				lngJiBie = -1;
				lngKuangJiaBiaoShi = -1;
				strQianMingXinXi = "";

				// An empty string is the success value shared by every status-returning method of
				// this class.
				return "";
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}
		/// <summary>
		/// 打开记录
		/// </summary>
		/// <param name="asUserBiaoShi">人员标识</param>
		/// <returns></returns>
		public string OpenData(string asUserBiaoShi)
		{
			// The licence check comes first; any non-empty text from CheckLicence is returned
			// unchanged as this call's result and no query runs.
			CProductLicence lic = new CProductLicence();
			string lic_state = lic.CheckLicence(); 
			if (lic_state != "")
				return lic_state;

			// Rejects the -1 that stands for an unset BiaoShi, and the empty string, before any
			// parsing or database work.
			if (asUserBiaoShi == "-1" || asUserBiaoShi =="")
			{
				return "该人员标识不存在！";
			}

			long lngUserBiaoShi;
			// Text that is not a whole number, such as "abc" or "12a", is rejected with the same
			// message; because the parsed long rather than the caller's text is formatted into the
			// query, the SQL receives only an optional sign and digits, so " 42 " becomes 42.
			if (!long.TryParse(asUserBiaoShi, out lngUserBiaoShi))
			{
				return "该人员标识不存在！";
			}

			DataSet ds = null;
             // Selects all 29 mapped columns by BiaoShi and orders by HangBiaoShi, so that Rows[0]
             // below is the row with the smallest HangBiaoShi.
             string tmpSQL1 = " SELECT HangBiaoShi,BiaoShi,ShenFenBiaoShi,RenYuanMingCheng,XingBie,ShengRi,ChuShengDi,JiGuan,MinZu,GuoJia,BeiYongZiFu,BeiYongZi,XianShi,RenYuanZhuangTai,RenYuanBeiZhu,BanBenHao,ZaiLiZhiZhuangTai,KaBianHao,XiaoFeiKaHao,KaoQingZhuangTai,ZhengJianLeiXing,SuoShuJiGouBiaoShi,RenYuanShenFen,DanWeiDiZhi,DanWeiDianHua,Email,JiBie,KuangJiaBiaoShi,QianMingXinXi FROM DW_RenYuanLieBiao WHERE BiaoShi=" + lngUserBiaoShi.ToString() + " Order By HangBiaoShi ";
			// The connection is opened just for this one query and closed right after it; these
			// calls sit outside the try, so an exception from opening or querying propagates to
			// the caller instead of coming back as a message.
			CDBBase db = new CDBBase(strCurFuWuQiBiaoShi);
			db.DataAccessManage.Open();
			ds = db.DataAccessManage.ExecuteDataset(tmpSQL1,"DW_RenYuanLieBiao");
			db.DataAccessManage.Close();
			db.Clear();
            db = null;


			try
			{
				// Only the first row is read even when more than one matches the BiaoShi.
				if (ds!=null && ds.Tables[0].Rows.Count > 0)
				{
					DataRow tmpRow = ds.Tables[0].Rows[0];

					// Each column is copied only when it is neither DBNull nor empty text;
					// otherwise the field keeps its previous value, which is the default only on a
					// fresh object or after NewData. Numeric columns are converted through their
					// text, so a stored 1 becomes "1" and then 1, while text such as "2.5" throws
					// a FormatException that the catch turns into the returned message.
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
						lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());

					if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
						lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());

					if (tmpRow["ShenFenBiaoShi"] != System.DBNull.Value && tmpRow["ShenFenBiaoShi"].ToString() != "")
						strShenFenBiaoShi = tmpRow["ShenFenBiaoShi"].ToString();

					if (tmpRow["RenYuanMingCheng"] != System.DBNull.Value && tmpRow["RenYuanMingCheng"].ToString() != "")
						strRenYuanMingCheng = tmpRow["RenYuanMingCheng"].ToString();

					if (tmpRow["XingBie"] != System.DBNull.Value && tmpRow["XingBie"].ToString() != "")
						lngXingBie = System.Convert.ToInt64(tmpRow["XingBie"].ToString());

					if (tmpRow["ShengRi"] != System.DBNull.Value && tmpRow["ShengRi"].ToString() != "")
						strShengRi = tmpRow["ShengRi"].ToString();

					if (tmpRow["ChuShengDi"] != System.DBNull.Value && tmpRow["ChuShengDi"].ToString() != "")
						strChuShengDi = tmpRow["ChuShengDi"].ToString();

					if (tmpRow["JiGuan"] != System.DBNull.Value && tmpRow["JiGuan"].ToString() != "")
						strJiGuan = tmpRow["JiGuan"].ToString();

					if (tmpRow["MinZu"] != System.DBNull.Value && tmpRow["MinZu"].ToString() != "")
						strMinZu = tmpRow["MinZu"].ToString();

					if (tmpRow["GuoJia"] != System.DBNull.Value && tmpRow["GuoJia"].ToString() != "")
						strGuoJia = tmpRow["GuoJia"].ToString();

					if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();

					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
						lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());

					if (tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString() != "")
						lngXianShi = System.Convert.ToInt64(tmpRow["XianShi"].ToString());

					if (tmpRow["RenYuanZhuangTai"] != System.DBNull.Value && tmpRow["RenYuanZhuangTai"].ToString() != "")
						lngRenYuanZhuangTai = System.Convert.ToInt64(tmpRow["RenYuanZhuangTai"].ToString());

					if (tmpRow["RenYuanBeiZhu"] != System.DBNull.Value && tmpRow["RenYuanBeiZhu"].ToString() != "")
						strRenYuanBeiZhu = tmpRow["RenYuanBeiZhu"].ToString();

					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
						lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());

					if (tmpRow["ZaiLiZhiZhuangTai"] != System.DBNull.Value && tmpRow["ZaiLiZhiZhuangTai"].ToString() != "")
						lngZaiLiZhiZhuangTai = System.Convert.ToInt64(tmpRow["ZaiLiZhiZhuangTai"].ToString());

					if (tmpRow["KaBianHao"] != System.DBNull.Value && tmpRow["KaBianHao"].ToString() != "")
						strKaBianHao = tmpRow["KaBianHao"].ToString();

					if (tmpRow["XiaoFeiKaHao"] != System.DBNull.Value && tmpRow["XiaoFeiKaHao"].ToString() != "")
						strXiaoFeiKaHao = tmpRow["XiaoFeiKaHao"].ToString();

					if (tmpRow["KaoQingZhuangTai"] != System.DBNull.Value && tmpRow["KaoQingZhuangTai"].ToString() != "")
						lngKaoQingZhuangTai = System.Convert.ToInt64(tmpRow["KaoQingZhuangTai"].ToString());

					if (tmpRow["ZhengJianLeiXing"] != System.DBNull.Value && tmpRow["ZhengJianLeiXing"].ToString() != "")
						lngZhengJianLeiXing = System.Convert.ToInt64(tmpRow["ZhengJianLeiXing"].ToString());

					if (tmpRow["SuoShuJiGouBiaoShi"] != System.DBNull.Value && tmpRow["SuoShuJiGouBiaoShi"].ToString() != "")
						lngSuoShuJiGouBiaoShi = System.Convert.ToInt64(tmpRow["SuoShuJiGouBiaoShi"].ToString());

					if (tmpRow["RenYuanShenFen"] != System.DBNull.Value && tmpRow["RenYuanShenFen"].ToString() != "")
						strRenYuanShenFen = tmpRow["RenYuanShenFen"].ToString();

					if (tmpRow["DanWeiDiZhi"] != System.DBNull.Value && tmpRow["DanWeiDiZhi"].ToString() != "")
						strDanWeiDiZhi = tmpRow["DanWeiDiZhi"].ToString();

					if (tmpRow["DanWeiDianHua"] != System.DBNull.Value && tmpRow["DanWeiDianHua"].ToString() != "")
						strDanWeiDianHua = tmpRow["DanWeiDianHua"].ToString();

					if (tmpRow["Email"] != System.DBNull.Value && tmpRow["Email"].ToString() != "")
						strEmail = tmpRow["Email"].ToString();

					if (tmpRow["JiBie"] != System.DBNull.Value && tmpRow["JiBie"].ToString() != "")
						lngJiBie = System.Convert.ToInt64(tmpRow["JiBie"].ToString());

					if (tmpRow["KuangJiaBiaoShi"] != System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString() != "")
						lngKuangJiaBiaoShi = System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());

					if (tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString() != "")
						strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();

                    tmpRow = null;
				}

                ds = null;
				// With isNew false, the next SaveData looks the row up by the HangBiaoShi just
				// loaded and changes it in place.
				isNew = false;
				return "";
			}
			catch (Exception e)
			{
				return e.Message.ToString();
			}	
		}

        /// <summary>
        /// 打开记录
        /// </summary>
        /// <param name="alHangBiaoShi">行标识</param>
        /// <returns></returns>
        public string OpenData(long alHangBiaoShi)
        {
            // Same licence gate as the string overload: a non-empty CheckLicence result is
            // returned and nothing is queried.
            CProductLicence lic = new CProductLicence();
            string lic_state = lic.CheckLicence();
            if (lic_state != "")
                return lic_state;

            // The argument is stored before it is checked, so lngHangBiaoShi holds it even when
            // the method then returns an error.
            lngHangBiaoShi = alHangBiaoShi;
            // Only -1 is refused here; any other value, zero or negative included, goes on to the
            // query.
            if (lngHangBiaoShi == -1)
            {
                return "该行标识不存在！";
            }

            DataSet ds = null;
             string tmpSQL1 = " SELECT HangBiaoShi,BiaoShi,ShenFenBiaoShi,RenYuanMingCheng,XingBie,ShengRi,ChuShengDi,JiGuan,MinZu,GuoJia,BeiYongZiFu,BeiYongZi,XianShi,RenYuanZhuangTai,RenYuanBeiZhu,BanBenHao,ZaiLiZhiZhuangTai,KaBianHao,XiaoFeiKaHao,KaoQingZhuangTai,ZhengJianLeiXing,SuoShuJiGouBiaoShi,RenYuanShenFen,DanWeiDiZhi,DanWeiDianHua,Email,JiBie,KuangJiaBiaoShi,QianMingXinXi FROM DW_RenYuanLieBiao WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";
            // As in the string overload, opening and querying run outside the try, so their
            // exceptions reach the caller directly.
            CDBBase db = new CDBBase(strCurFuWuQiBiaoShi);
            db.DataAccessManage.Open();
            ds = db.DataAccessManage.ExecuteDataset(tmpSQL1, "DW_RenYuanLieBiao");
            db.DataAccessManage.Close();
            db.Clear();
            db = null;

            try
            {
                // When no row has this HangBiaoShi, the else branch returns a message and leaves
                // isNew and every other field unchanged.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow tmpRow = ds.Tables[0].Rows[0];

                    // Uses the same copying rule as the string overload: a DBNull or empty column
                    // keeps the field's current value, and numeric text is parsed with
                    // Convert.ToInt64.
                    if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
                        lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());

                    if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
                        lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());

                    if (tmpRow["ShenFenBiaoShi"] != System.DBNull.Value && tmpRow["ShenFenBiaoShi"].ToString() != "")
                        strShenFenBiaoShi = tmpRow["ShenFenBiaoShi"].ToString();

                    if (tmpRow["RenYuanMingCheng"] != System.DBNull.Value && tmpRow["RenYuanMingCheng"].ToString() != "")
                        strRenYuanMingCheng = tmpRow["RenYuanMingCheng"].ToString();

                    if (tmpRow["XingBie"] != System.DBNull.Value && tmpRow["XingBie"].ToString() != "")
                        lngXingBie = System.Convert.ToInt64(tmpRow["XingBie"].ToString());

                    if (tmpRow["ShengRi"] != System.DBNull.Value && tmpRow["ShengRi"].ToString() != "")
                        strShengRi = tmpRow["ShengRi"].ToString();

                    if (tmpRow["ChuShengDi"] != System.DBNull.Value && tmpRow["ChuShengDi"].ToString() != "")
                        strChuShengDi = tmpRow["ChuShengDi"].ToString();

                    if (tmpRow["JiGuan"] != System.DBNull.Value && tmpRow["JiGuan"].ToString() != "")
                        strJiGuan = tmpRow["JiGuan"].ToString();

                    if (tmpRow["MinZu"] != System.DBNull.Value && tmpRow["MinZu"].ToString() != "")
                        strMinZu = tmpRow["MinZu"].ToString();

                    if (tmpRow["GuoJia"] != System.DBNull.Value && tmpRow["GuoJia"].ToString() != "")
                        strGuoJia = tmpRow["GuoJia"].ToString();

                    if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();

                    if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
                        lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());

                    if (tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString() != "")
                        lngXianShi = System.Convert.ToInt64(tmpRow["XianShi"].ToString());

                    if (tmpRow["RenYuanZhuangTai"] != System.DBNull.Value && tmpRow["RenYuanZhuangTai"].ToString() != "")
                        lngRenYuanZhuangTai = System.Convert.ToInt64(tmpRow["RenYuanZhuangTai"].ToString());

                    if (tmpRow["RenYuanBeiZhu"] != System.DBNull.Value && tmpRow["RenYuanBeiZhu"].ToString() != "")
                        strRenYuanBeiZhu = tmpRow["RenYuanBeiZhu"].ToString();

                    if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
                        lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());

                    if (tmpRow["ZaiLiZhiZhuangTai"] != System.DBNull.Value && tmpRow["ZaiLiZhiZhuangTai"].ToString() != "")
                        lngZaiLiZhiZhuangTai = System.Convert.ToInt64(tmpRow["ZaiLiZhiZhuangTai"].ToString());

                    if (tmpRow["KaBianHao"] != System.DBNull.Value && tmpRow["KaBianHao"].ToString() != "")
                        strKaBianHao = tmpRow["KaBianHao"].ToString();

                    if (tmpRow["XiaoFeiKaHao"] != System.DBNull.Value && tmpRow["XiaoFeiKaHao"].ToString() != "")
                        strXiaoFeiKaHao = tmpRow["XiaoFeiKaHao"].ToString();

                    if (tmpRow["KaoQingZhuangTai"] != System.DBNull.Value && tmpRow["KaoQingZhuangTai"].ToString() != "")
                        lngKaoQingZhuangTai = System.Convert.ToInt64(tmpRow["KaoQingZhuangTai"].ToString());

                    if (tmpRow["ZhengJianLeiXing"] != System.DBNull.Value && tmpRow["ZhengJianLeiXing"].ToString() != "")
                        lngZhengJianLeiXing = System.Convert.ToInt64(tmpRow["ZhengJianLeiXing"].ToString());

                    if (tmpRow["SuoShuJiGouBiaoShi"] != System.DBNull.Value && tmpRow["SuoShuJiGouBiaoShi"].ToString() != "")
                        lngSuoShuJiGouBiaoShi = System.Convert.ToInt64(tmpRow["SuoShuJiGouBiaoShi"].ToString());

                    if (tmpRow["RenYuanShenFen"] != System.DBNull.Value && tmpRow["RenYuanShenFen"].ToString() != "")
                        strRenYuanShenFen = tmpRow["RenYuanShenFen"].ToString();

                    if (tmpRow["DanWeiDiZhi"] != System.DBNull.Value && tmpRow["DanWeiDiZhi"].ToString() != "")
                        strDanWeiDiZhi = tmpRow["DanWeiDiZhi"].ToString();

                    if (tmpRow["DanWeiDianHua"] != System.DBNull.Value && tmpRow["DanWeiDianHua"].ToString() != "")
                        strDanWeiDianHua = tmpRow["DanWeiDianHua"].ToString();

                    if (tmpRow["Email"] != System.DBNull.Value && tmpRow["Email"].ToString() != "")
                        strEmail = tmpRow["Email"].ToString();

                    if (tmpRow["JiBie"] != System.DBNull.Value && tmpRow["JiBie"].ToString() != "")
                        lngJiBie = System.Convert.ToInt64(tmpRow["JiBie"].ToString());

                    if (tmpRow["KuangJiaBiaoShi"] != System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString() != "")
                        lngKuangJiaBiaoShi = System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());

                    if (tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString() != "")
                        strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();

                    tmpRow = null;
                }
                else
                {
                    return "该行标识不存在！";
                }

                ds = null;
                // Clearing isNew ties the object to the row just read, so SaveData updates that
                // row.
                isNew = false;
                return "";
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }

		/// <summary>
		/// 载入一个数据记录对象
		/// </summary>
		/// <param name="tmpRow">数据记录对象</param>
		/// <returns>是否出错</returns>
		public string OpenData(DataRow tmpRow)
		{
			// Copies from a row the caller already holds, with no licence check and no database
			// access.
			try
			{
				// The row must contain all 29 column names; a missing one makes the indexer throw
				// an ArgumentException, the catch returns its message, and the fields copied
				// before that column keep their new values.
				if (tmpRow!=null )
				{
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
						lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());

					if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
						lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());

					if (tmpRow["ShenFenBiaoShi"] != System.DBNull.Value && tmpRow["ShenFenBiaoShi"].ToString() != "")
						strShenFenBiaoShi = tmpRow["ShenFenBiaoShi"].ToString();

					if (tmpRow["RenYuanMingCheng"] != System.DBNull.Value && tmpRow["RenYuanMingCheng"].ToString() != "")
						strRenYuanMingCheng = tmpRow["RenYuanMingCheng"].ToString();

					if (tmpRow["XingBie"] != System.DBNull.Value && tmpRow["XingBie"].ToString() != "")
						lngXingBie = System.Convert.ToInt64(tmpRow["XingBie"].ToString());

					if (tmpRow["ShengRi"] != System.DBNull.Value && tmpRow["ShengRi"].ToString() != "")
						strShengRi = tmpRow["ShengRi"].ToString();

					if (tmpRow["ChuShengDi"] != System.DBNull.Value && tmpRow["ChuShengDi"].ToString() != "")
						strChuShengDi = tmpRow["ChuShengDi"].ToString();

					if (tmpRow["JiGuan"] != System.DBNull.Value && tmpRow["JiGuan"].ToString() != "")
						strJiGuan = tmpRow["JiGuan"].ToString();

					if (tmpRow["MinZu"] != System.DBNull.Value && tmpRow["MinZu"].ToString() != "")
						strMinZu = tmpRow["MinZu"].ToString();

					if (tmpRow["GuoJia"] != System.DBNull.Value && tmpRow["GuoJia"].ToString() != "")
						strGuoJia = tmpRow["GuoJia"].ToString();

					if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();

					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
						lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());

					if (tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString() != "")
						lngXianShi = System.Convert.ToInt64(tmpRow["XianShi"].ToString());

					if (tmpRow["RenYuanZhuangTai"] != System.DBNull.Value && tmpRow["RenYuanZhuangTai"].ToString() != "")
						lngRenYuanZhuangTai = System.Convert.ToInt64(tmpRow["RenYuanZhuangTai"].ToString());

					if (tmpRow["RenYuanBeiZhu"] != System.DBNull.Value && tmpRow["RenYuanBeiZhu"].ToString() != "")
						strRenYuanBeiZhu = tmpRow["RenYuanBeiZhu"].ToString();

					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
						lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());

					if (tmpRow["ZaiLiZhiZhuangTai"] != System.DBNull.Value && tmpRow["ZaiLiZhiZhuangTai"].ToString() != "")
						lngZaiLiZhiZhuangTai = System.Convert.ToInt64(tmpRow["ZaiLiZhiZhuangTai"].ToString());

					if (tmpRow["KaBianHao"] != System.DBNull.Value && tmpRow["KaBianHao"].ToString() != "")
						strKaBianHao = tmpRow["KaBianHao"].ToString();

					if (tmpRow["XiaoFeiKaHao"] != System.DBNull.Value && tmpRow["XiaoFeiKaHao"].ToString() != "")
						strXiaoFeiKaHao = tmpRow["XiaoFeiKaHao"].ToString();

					if (tmpRow["KaoQingZhuangTai"] != System.DBNull.Value && tmpRow["KaoQingZhuangTai"].ToString() != "")
						lngKaoQingZhuangTai = System.Convert.ToInt64(tmpRow["KaoQingZhuangTai"].ToString());

					if (tmpRow["ZhengJianLeiXing"] != System.DBNull.Value && tmpRow["ZhengJianLeiXing"].ToString() != "")
						lngZhengJianLeiXing = System.Convert.ToInt64(tmpRow["ZhengJianLeiXing"].ToString());

					if (tmpRow["SuoShuJiGouBiaoShi"] != System.DBNull.Value && tmpRow["SuoShuJiGouBiaoShi"].ToString() != "")
						lngSuoShuJiGouBiaoShi = System.Convert.ToInt64(tmpRow["SuoShuJiGouBiaoShi"].ToString());

					if (tmpRow["RenYuanShenFen"] != System.DBNull.Value && tmpRow["RenYuanShenFen"].ToString() != "")
						strRenYuanShenFen = tmpRow["RenYuanShenFen"].ToString();

					if (tmpRow["DanWeiDiZhi"] != System.DBNull.Value && tmpRow["DanWeiDiZhi"].ToString() != "")
						strDanWeiDiZhi = tmpRow["DanWeiDiZhi"].ToString();

					if (tmpRow["DanWeiDianHua"] != System.DBNull.Value && tmpRow["DanWeiDianHua"].ToString() != "")
						strDanWeiDianHua = tmpRow["DanWeiDianHua"].ToString();

					if (tmpRow["Email"] != System.DBNull.Value && tmpRow["Email"].ToString() != "")
						strEmail = tmpRow["Email"].ToString();

					if (tmpRow["JiBie"] != System.DBNull.Value && tmpRow["JiBie"].ToString() != "")
						lngJiBie = System.Convert.ToInt64(tmpRow["JiBie"].ToString());

					if (tmpRow["KuangJiaBiaoShi"] != System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString() != "")
						lngKuangJiaBiaoShi = System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());

					if (tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString() != "")
						strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();
				}
				// isNew is cleared here whether or not a row was given.
				isNew = false;
				return "";
			}
			catch (Exception e)
			{
				return e.Message.ToString();
			}	
		}

		// 转义SQL字符串中的单引号
		private static string ToSqlText(string asText)
		{
			// A null argument yields an empty string, so concatenating the result never throws.
			if (asText == null)
				return "";
			// Doubling each single quote keeps it inside the SQL literal: it's becomes it''s,
			// which the database reads back as it's.
			return asText.Replace("'", "''");
		}

		/// <summary>
		/// Returns the statement text only; nothing in this class runs it. It can change the
		/// object, since an unset HangBiaoShi is filled in and kept in the field.
		/// </summary>
		public virtual string InsertSQL()
		{
			string strColumn = "";
			string strValue = "";
			string sep = "";
			
			if(lngHangBiaoShi == -1 )
			{
				CDBBase db = new CDBBase(strCurFuWuQiBiaoShi);
				// The fetched value stays in lngHangBiaoShi, so a later UpdateSQL or SaveData on
				// this object uses the same HangBiaoShi as the insert text.
				lngHangBiaoShi = db.GetMaxHangBiaoShi("DW_RenYuanLieBiao");
				db.DataAccessManage.Close();
				db.Clear();
                db = null;

			}
			// If HangBiaoShi is still -1 after the fetch, the column is left out of the statement.
			if(lngHangBiaoShi != -1 )
			{
				// sep is empty until the first column is added and a comma afterwards, so neither
				// list starts with a comma; the names and the values grow together, which keeps
				// the nth name paired with the nth value.
				strColumn = strColumn + sep + "HangBiaoShi";
				strValue = strValue + sep + lngHangBiaoShi;
				sep  = ",";
			}
			// Long values are appended bare through the long's own ToString, so 5 is written as 5
			// with no quotes.
			if(lngBiaoShi != -1 )
			{
				strColumn = strColumn + sep + "BiaoShi";
				strValue = strValue + sep + lngBiaoShi;
				sep  = ",";
			}
			// String values are wrapped in single quotes after ToSqlText has doubled any quote
			// inside them.
			if(strShenFenBiaoShi != "" )
			{
				strColumn = strColumn + sep + "ShenFenBiaoShi";
				strValue = strValue + sep +"'"+ ToSqlText(strShenFenBiaoShi) + "'";
				sep  = ",";
			}
			if(strRenYuanMingCheng != "" )
			{
				strColumn = strColumn + sep + "RenYuanMingCheng";
				strValue = strValue + sep +"'"+ ToSqlText(strRenYuanMingCheng) + "'";
				sep  = ",";
			}
			if(lngXingBie != -1 )
			{
				strColumn = strColumn + sep + "XingBie";
				strValue = strValue + sep + lngXingBie;
				sep  = ",";
			}
			if(strShengRi != "" )
			{
				strColumn = strColumn + sep + "ShengRi";
				strValue = strValue + sep +"'"+ ToSqlText(strShengRi) + "'";
				sep  = ",";
			}
			if(strChuShengDi != "" )
			{
				strColumn = strColumn + sep + "ChuShengDi";
				strValue = strValue + sep +"'"+ ToSqlText(strChuShengDi) + "'";
				sep  = ",";
			}
			if(strJiGuan != "" )
			{
				strColumn = strColumn + sep + "JiGuan";
				strValue = strValue + sep +"'"+ ToSqlText(strJiGuan) + "'";
				sep  = ",";
			}
			if(strMinZu != "" )
			{
				strColumn = strColumn + sep + "MinZu";
				strValue = strValue + sep +"'"+ ToSqlText(strMinZu) + "'";
				sep  = ",";
			}
			if(strGuoJia != "" )
			{
				strColumn = strColumn + sep + "GuoJia";
				strValue = strValue + sep +"'"+ ToSqlText(strGuoJia) + "'";
				sep  = ",";
			}
			if(strBeiYongZiFu != "" )
			{
				strColumn = strColumn + sep + "BeiYongZiFu";
				strValue = strValue + sep +"'"+ ToSqlText(strBeiYongZiFu) + "'";
				sep  = ",";
			}
			if(lngBeiYongZi != -1 )
			{
				strColumn = strColumn + sep + "BeiYongZi";
				strValue = strValue + sep + lngBeiYongZi;
				sep  = ",";
			}
			if(lngXianShi != -1 )
			{
				strColumn = strColumn + sep + "XianShi";
				strValue = strValue + sep + lngXianShi;
				sep  = ",";
			}
			if(lngRenYuanZhuangTai != -1 )
			{
				strColumn = strColumn + sep + "RenYuanZhuangTai";
				strValue = strValue + sep + lngRenYuanZhuangTai;
				sep  = ",";
			}
			if(strRenYuanBeiZhu != "" )
			{
				strColumn = strColumn + sep + "RenYuanBeiZhu";
				strValue = strValue + sep +"'"+ ToSqlText(strRenYuanBeiZhu) + "'";
				sep  = ",";
			}
			if(lngBanBenHao != -1 )
			{
				strColumn = strColumn + sep + "BanBenHao";
				strValue = strValue + sep + lngBanBenHao;
				sep  = ",";
			}
			if(lngZaiLiZhiZhuangTai != -1 )
			{
				strColumn = strColumn + sep + "ZaiLiZhiZhuangTai";
				strValue = strValue + sep + lngZaiLiZhiZhuangTai;
				sep  = ",";
			}
			if(strKaBianHao != "" )
			{
				strColumn = strColumn + sep + "KaBianHao";
				strValue = strValue + sep +"'"+ ToSqlText(strKaBianHao) + "'";
				sep  = ",";
			}
			if(strXiaoFeiKaHao != "" )
			{
				strColumn = strColumn + sep + "XiaoFeiKaHao";
				strValue = strValue + sep +"'"+ ToSqlText(strXiaoFeiKaHao) + "'";
				sep  = ",";
			}
			if(lngKaoQingZhuangTai != -1 )
			{
				strColumn = strColumn + sep + "KaoQingZhuangTai";
				strValue = strValue + sep + lngKaoQingZhuangTai;
				sep  = ",";
			}
			if(lngZhengJianLeiXing != -1 )
			{
				strColumn = strColumn + sep + "ZhengJianLeiXing";
				strValue = strValue + sep + lngZhengJianLeiXing;
				sep  = ",";
			}
			if(lngSuoShuJiGouBiaoShi != -1 )
			{
				strColumn = strColumn + sep + "SuoShuJiGouBiaoShi";
				strValue = strValue + sep + lngSuoShuJiGouBiaoShi;
				sep  = ",";
			}
			if(strRenYuanShenFen != "" )
			{
				strColumn = strColumn + sep + "RenYuanShenFen";
				strValue = strValue + sep +"'"+ ToSqlText(strRenYuanShenFen) + "'";
				sep  = ",";
			}
			if(strDanWeiDiZhi != "" )
			{
				strColumn = strColumn + sep + "DanWeiDiZhi";
				strValue = strValue + sep +"'"+ ToSqlText(strDanWeiDiZhi) + "'";
				sep  = ",";
			}
			if(strDanWeiDianHua != "" )
			{
				strColumn = strColumn + sep + "DanWeiDianHua";
				strValue = strValue + sep +"'"+ ToSqlText(strDanWeiDianHua) + "'";
				sep  = ",";
			}
			if(strEmail != "" )
			{
				strColumn = strColumn + sep + "Email";
				strValue = strValue + sep +"'"+ ToSqlText(strEmail) + "'";
				sep  = ",";
			}
			if(lngJiBie != -1 )
			{
				strColumn = strColumn + sep + "JiBie";
				strValue = strValue + sep + lngJiBie;
				sep  = ",";
			}
			if(lngKuangJiaBiaoShi != -1 )
			{
				strColumn = strColumn + sep + "KuangJiaBiaoShi";
				strValue = strValue + sep + lngKuangJiaBiaoShi;
				sep  = ",";
			}
			if(strQianMingXinXi != "" )
			{
				strColumn = strColumn + sep + "QianMingXinXi";
				strValue = strValue + sep +"'"+ ToSqlText(strQianMingXinXi) + "'";
				sep  = ",";
			}
			// With HangBiaoShi 12, BiaoShi 5, RenYuanMingCheng a'b and every other field unset,
			// the result is " Insert into DW_RenYuanLieBiao (HangBiaoShi,BiaoShi,RenYuanMingCheng)
			// values(12,5,'a''b')".
			string strSQL = " Insert into DW_RenYuanLieBiao (" + strColumn + ")";
			strSQL = strSQL + " values(" + strValue + ")";
			return strSQL;
		}
		/// <summary>
		/// Unlike InsertSQL, this writes every one of the 29 columns whatever its value, and only
		/// returns the text without running it.
		/// </summary>
		public virtual string UpdateSQL()
		{
            string strSep = "";
			string strSQL = " update DW_RenYuanLieBiao set ";

			// HangBiaoShi is assigned its own value, and the same value selects the row in the
			// where clause at the end.
			strSQL = strSQL + strSep + "HangBiaoShi";
			// Long fields are written even at -1, so an unset XingBie produces XingBie=-1 and the
			// default reaches the database.
			strSQL = strSQL + "=" + lngHangBiaoShi ;
			strSep = ",";
			strSQL = strSQL + strSep + "BiaoShi";
			strSQL = strSQL + "=" + lngBiaoShi ;
			strSep = ",";
			// A non-empty string is quoted and escaped; an empty one is written as =null, so
			// clearing a text property and saving through this statement nulls the column.
			if (strShenFenBiaoShi != "" )
			{
				strSQL = strSQL + strSep + "ShenFenBiaoShi";
				strSQL = strSQL + "='" + ToSqlText(strShenFenBiaoShi) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "ShenFenBiaoShi";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strRenYuanMingCheng != "" )
			{
				strSQL = strSQL + strSep + "RenYuanMingCheng";
				strSQL = strSQL + "='" + ToSqlText(strRenYuanMingCheng) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "RenYuanMingCheng";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			strSQL = strSQL + strSep + "XingBie";
			strSQL = strSQL + "=" + lngXingBie;
			strSep = ",";
			if (strShengRi != "" )
			{
				strSQL = strSQL + strSep + "ShengRi";
				strSQL = strSQL + "='" + ToSqlText(strShengRi) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "ShengRi";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strChuShengDi != "" )
			{
				strSQL = strSQL + strSep + "ChuShengDi";
				strSQL = strSQL + "='" + ToSqlText(strChuShengDi) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "ChuShengDi";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strJiGuan != "" )
			{
				strSQL = strSQL + strSep + "JiGuan";
				strSQL = strSQL + "='" + ToSqlText(strJiGuan) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "JiGuan";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strMinZu != "" )
			{
				strSQL = strSQL + strSep + "MinZu";
				strSQL = strSQL + "='" + ToSqlText(strMinZu) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "MinZu";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strGuoJia != "" )
			{
				strSQL = strSQL + strSep + "GuoJia";
				strSQL = strSQL + "='" + ToSqlText(strGuoJia) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "GuoJia";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strBeiYongZiFu != "" )
			{
				strSQL = strSQL + strSep + "BeiYongZiFu";
				strSQL = strSQL + "='" + ToSqlText(strBeiYongZiFu) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "BeiYongZiFu";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			strSQL = strSQL + strSep + "BeiYongZi";
			strSQL = strSQL + "=" + lngBeiYongZi;
			strSep = ",";
			strSQL = strSQL + strSep + "XianShi";
			strSQL = strSQL + "=" + lngXianShi;
			strSep = ",";
			strSQL = strSQL + strSep + "RenYuanZhuangTai";
			strSQL = strSQL + "=" + lngRenYuanZhuangTai;
			strSep = ",";
			if (strRenYuanBeiZhu != "" )
			{
				strSQL = strSQL + strSep + "RenYuanBeiZhu";
				strSQL = strSQL + "='" + ToSqlText(strRenYuanBeiZhu) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "RenYuanBeiZhu";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			strSQL = strSQL + strSep + "BanBenHao";
			strSQL = strSQL + "=" + lngBanBenHao;
			strSep = ",";
			strSQL = strSQL + strSep + "ZaiLiZhiZhuangTai";
			strSQL = strSQL + "=" + lngZaiLiZhiZhuangTai;
			strSep = ",";
			if (strKaBianHao != "" )
			{
				strSQL = strSQL + strSep + "KaBianHao";
				strSQL = strSQL + "='" + ToSqlText(strKaBianHao) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "KaBianHao";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strXiaoFeiKaHao != "" )
			{
				strSQL = strSQL + strSep + "XiaoFeiKaHao";
				strSQL = strSQL + "='" + ToSqlText(strXiaoFeiKaHao) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "XiaoFeiKaHao";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			strSQL = strSQL + strSep + "KaoQingZhuangTai";
			strSQL = strSQL + "=" + lngKaoQingZhuangTai;
			strSep = ",";
			strSQL = strSQL + strSep + "ZhengJianLeiXing";
			strSQL = strSQL + "=" + lngZhengJianLeiXing;
			strSep = ",";
			strSQL = strSQL + strSep + "SuoShuJiGouBiaoShi";
			strSQL = strSQL + "=" + lngSuoShuJiGouBiaoShi;
			strSep = ",";
			if (strRenYuanShenFen != "" )
			{
				strSQL = strSQL + strSep + "RenYuanShenFen";
				strSQL = strSQL + "='" + ToSqlText(strRenYuanShenFen) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "RenYuanShenFen";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strDanWeiDiZhi != "" )
			{
				strSQL = strSQL + strSep + "DanWeiDiZhi";
				strSQL = strSQL + "='" + ToSqlText(strDanWeiDiZhi) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "DanWeiDiZhi";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strDanWeiDianHua != "" )
			{
				strSQL = strSQL + strSep + "DanWeiDianHua";
				strSQL = strSQL + "='" + ToSqlText(strDanWeiDianHua) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "DanWeiDianHua";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			if (strEmail != "" )
			{
				strSQL = strSQL + strSep + "Email";
				strSQL = strSQL + "='" + ToSqlText(strEmail) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "Email";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			strSQL = strSQL + strSep + "JiBie";
			strSQL = strSQL + "=" + lngJiBie;
			strSep = ",";
			strSQL = strSQL + strSep + "KuangJiaBiaoShi";
			strSQL = strSQL + "=" + lngKuangJiaBiaoShi;
			strSep = ",";
			if (strQianMingXinXi != "" )
			{
				strSQL = strSQL + strSep + "QianMingXinXi";
				strSQL = strSQL + "='" + ToSqlText(strQianMingXinXi) + "'";
				strSep = ",";
			}
			else
			{
				strSQL = strSQL + strSep + "QianMingXinXi";
				strSQL = strSQL + "=null";
				strSep = ",";
			}
			// For HangBiaoShi 12 the statement ends with " where HangBiaoShi=12", so the update
			// touches only rows with that value.
			strSQL = strSQL + " where HangBiaoShi=" + lngHangBiaoShi ;
			return strSQL;
		}

		public string SaveData()
		{
			try
			{
				DataSet ds = null;
				string selSQL ="";

				// The branch decides whether the DataSet starts empty or holds the stored row.
				if (isNew)
				{
					// A where clause that is never true returns no rows but still brings back the
					// table's columns, which NewRow below needs to build a row with matching
					// columns.
					selSQL = "SELECT HangBiaoShi,BiaoShi,ShenFenBiaoShi,RenYuanMingCheng,XingBie,ShengRi,ChuShengDi,JiGuan,MinZu,GuoJia,BeiYongZiFu,BeiYongZi,XianShi,RenYuanZhuangTai,RenYuanBeiZhu,BanBenHao,ZaiLiZhiZhuangTai,KaBianHao,XiaoFeiKaHao,KaoQingZhuangTai,ZhengJianLeiXing,SuoShuJiGouBiaoShi,RenYuanShenFen,DanWeiDiZhi,DanWeiDianHua,Email,JiBie,KuangJiaBiaoShi,QianMingXinXi FROM DW_RenYuanLieBiao WHERE 1=2 ";
					//加一个条件 保证取不到数据
				}
				else
				{
					// For a loaded record the lookup uses the current HangBiaoShi, so changing
					// that property after OpenData points the save at a different row.
					selSQL = "SELECT HangBiaoShi,BiaoShi,ShenFenBiaoShi,RenYuanMingCheng,XingBie,ShengRi,ChuShengDi,JiGuan,MinZu,GuoJia,BeiYongZiFu,BeiYongZi,XianShi,RenYuanZhuangTai,RenYuanBeiZhu,BanBenHao,ZaiLiZhiZhuangTai,KaBianHao,XiaoFeiKaHao,KaoQingZhuangTai,ZhengJianLeiXing,SuoShuJiGouBiaoShi,RenYuanShenFen,DanWeiDiZhi,DanWeiDianHua,Email,JiBie,KuangJiaBiaoShi,QianMingXinXi FROM DW_RenYuanLieBiao WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
				}
				
				// The connection opened here stays open until the update below has run and is
				// closed only on the success path.
				CDBBase db = new CDBBase(strCurFuWuQiBiaoShi);	
				db.DataAccessManage.Open();
				ds = db.DataAccessManage.ExecuteDataset(selSQL,"DW_RenYuanLieBiao");
				DataRow tmpRow = null ;

				// No rows means either a new object or a HangBiaoShi that matched nothing; both
				// lead to an inserted row whose HangBiaoShi comes from GetMaxHangBiaoShi,
				// replacing whatever the field held.
				if (ds.Tables[0].Rows.Count <1)
				{
					lngHangBiaoShi =  db.GetMaxHangBiaoShi("DW_RenYuanLieBiao");
					// NewRow gives a detached row carrying the table's columns; it joins the table
					// only when it is added below.
					tmpRow = ds.Tables[0].NewRow();
				}
				else
					tmpRow = ds.Tables[0].Rows[0];

				// Values are assigned as strings and the DataRow converts each to its column's
				// type, so "-1" in a numeric column is stored as -1; a value that cannot be
				// converted throws and its message is returned.
				tmpRow["HangBiaoShi"] = lngHangBiaoShi.ToString();
				tmpRow["BiaoShi"] = lngBiaoShi.ToString();
				tmpRow["ShenFenBiaoShi"] = strShenFenBiaoShi.ToString();
				tmpRow["RenYuanMingCheng"] = strRenYuanMingCheng.ToString();
				tmpRow["XingBie"] = lngXingBie.ToString();
				// Only ShengRi turns an empty or null value into DBNull; the string fields after
				// it are stored as they are, empty text included.
				if (strShengRi == "" || strShengRi == null )
					tmpRow["ShengRi"] = System.DBNull.Value;
				else
					tmpRow["ShengRi"] = strShengRi.ToString();
				tmpRow["ChuShengDi"] = strChuShengDi.ToString();
				tmpRow["JiGuan"] = strJiGuan.ToString();
				tmpRow["MinZu"] = strMinZu.ToString();
				tmpRow["GuoJia"] = strGuoJia.ToString();
				tmpRow["BeiYongZiFu"] = strBeiYongZiFu.ToString();
				tmpRow["BeiYongZi"] = lngBeiYongZi.ToString();
				tmpRow["XianShi"] = lngXianShi.ToString();
				tmpRow["RenYuanZhuangTai"] = lngRenYuanZhuangTai.ToString();
				tmpRow["RenYuanBeiZhu"] = strRenYuanBeiZhu.ToString();
				tmpRow["BanBenHao"] = lngBanBenHao.ToString();
				tmpRow["ZaiLiZhiZhuangTai"] = lngZaiLiZhiZhuangTai.ToString();
				tmpRow["KaBianHao"] = strKaBianHao.ToString();
				tmpRow["XiaoFeiKaHao"] = strXiaoFeiKaHao.ToString();
				tmpRow["KaoQingZhuangTai"] = lngKaoQingZhuangTai.ToString();
				tmpRow["ZhengJianLeiXing"] = lngZhengJianLeiXing.ToString();
				tmpRow["SuoShuJiGouBiaoShi"] = lngSuoShuJiGouBiaoShi.ToString();
				tmpRow["RenYuanShenFen"] = strRenYuanShenFen.ToString();
				tmpRow["DanWeiDiZhi"] = strDanWeiDiZhi.ToString();
				tmpRow["DanWeiDianHua"] = strDanWeiDianHua.ToString();
				tmpRow["Email"] = strEmail.ToString();
				tmpRow["JiBie"] = lngJiBie.ToString();
				tmpRow["KuangJiaBiaoShi"] = lngKuangJiaBiaoShi.ToString();
				tmpRow["QianMingXinXi"] = strQianMingXinXi.ToString();

				// A new row is still detached and has to be added so the table holds it when
				// UpdateDataSet receives the DataSet; a row read from the database is already in
				// the table and changed in place by the assignments above.
				if (tmpRow.RowState == DataRowState.Detached)
				{
					ds.Tables[0].Rows.Add(tmpRow);
				}
				db.DataAccessManage.UpdateDataSet(ds, ds.Tables[0].TableName, ds.Tables[0].TableName);
				// isNew is cleared only after UpdateDataSet returns; if it throws, the catch
				// returns the message and the object stays flagged as new.
				isNew = false;

				db.DataAccessManage.Close();
				db.Clear();
                db = null;

				return "";								
			}
			catch (Exception e)
			{
				// Any failure in the lookup, the conversions or the update comes back as the
				// exception's message rather than being thrown.
				return e.Message.ToString();
			}		
		}
		/// <summary>
		/// 删除一行
		/// </summary>
		/// <param name="asHangBiaoShi">行标识</param>
		/// <returns>是否出错</returns>
		public string DeleteData(string asHangBiaoShi)
		{
            // The database object is created before the try so that the catch block can roll back
            // and close it.
            CDBBase db = new CDBBase(strCurFuWuQiBiaoShi);	
			try
			{
				// 检查许可
				CProductLicence lic = new CProductLicence();
				string lic_state = lic.CheckLicence(); 
				// A non-empty licence result is returned before the argument is examined or the
				// connection opened.
				if (lic_state != "")
					return lic_state;

				string tmpSQL = "";
				// Empty input and text that is not a whole number get the same message, and
				// neither reaches the database.
				if (asHangBiaoShi == "")
					return "传入的不是有效的权限标识串！";

				long lngDelHangBiaoShi;
				if (!long.TryParse(asHangBiaoShi, out lngDelHangBiaoShi))
					return "传入的不是有效的权限标识串！";

				db.DataAccessManage.Open();
				// The single DELETE runs inside a transaction, so the catch below can roll it back
				// when the statement fails.
				db.DataAccessManage.BeginTransaction();

				// The parsed long is formatted back into text, so input " 7" yields "DELETE FROM
				// DW_RenYuanLieBiao  WHERE HangBiaoShi =7".
				tmpSQL = "DELETE FROM DW_RenYuanLieBiao  WHERE HangBiaoShi ="+ lngDelHangBiaoShi.ToString() ;
				db.DataAccessManage.ExecuteNonQuery(tmpSQL);

				db.DataAccessManage.CommitTransaction();
				db.DataAccessManage.Close();
				db.Clear();
                db = null;

				return "";
			}
			catch(Exception e)
			{
                // On failure the transaction is rolled back and the connection closed before the
                // exception's message is returned.
                db.DataAccessManage.RollBackTransaction();
				db.DataAccessManage.Close();
				db.Clear();
                db = null;

                return e.Message;
			}
		}
        /// <summary>
        /// 删除多行（这组行标识内的）
        /// </summary>
        /// <param name="HangBiaoShis">行标识</param>
        /// <returns>是否出错</returns>
        public string DeleteDatas(string HangBiaoShis)
        {
            // Built before the try so the catch can roll back and close, as in DeleteData.
            CDBBase db = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                // 检查许可
                CProductLicence lic = new CProductLicence();
                string lic_state = lic.CheckLicence();
                if (lic_state != "")
                    return lic_state;

                string tmpSQL = "";
                // An empty list is refused before any splitting or database work.
                if (HangBiaoShis == "")
                    return "传入的不是有效的权限标识串！";

                string tmpHangBiaoShis = "";
                // Each comma-separated part is checked on its own, and the first part that fails
                // ends the call before the database is touched; "3,,8" and a trailing comma both
                // produce an empty part that fails to parse.
                foreach (string tmpPart in HangBiaoShis.Split(','))
                {
                    long lngPart;
                    if (!long.TryParse(tmpPart.Trim(), out lngPart))
                        return "传入的不是有效的权限标识串！";
                    // The list is rebuilt from the parsed values, with a comma only before the
                    // second and later items, so "3, 8,15" becomes "3,8,15" and the IN list holds
                    // only numbers.
                    tmpHangBiaoShis = tmpHangBiaoShis + (tmpHangBiaoShis == "" ? "" : ",") + lngPart.ToString();
                }

                db.DataAccessManage.Open();
                db.DataAccessManage.BeginTransaction();

                // One statement removes every listed row; a value repeated in the list is
                // harmless, since IN matches each row once.
                tmpSQL = "DELETE FROM DW_RenYuanLieBiao  WHERE HangBiaoShi in (" + tmpHangBiaoShis + ")";
                db.DataAccessManage.ExecuteNonQuery(tmpSQL);

                // Committing after the single statement means either all listed rows are removed
                // or, through the catch, none are.
                db.DataAccessManage.CommitTransaction();
                db.DataAccessManage.Close();
                db.Clear();
                db = null;

                return "";
            }
            catch (Exception e)
            {
                // Any exception from the delete rolls back the whole batch, closes the connection
                // and returns the message.
                db.DataAccessManage.RollBackTransaction();
                db.DataAccessManage.Close();
                db.Clear();
                db = null;

                return e.Message;
            }
        }
	}
}






//------------------------------------------------------------------------------------------
//人员列表。
//------------------------------------------------------------------------------------------
