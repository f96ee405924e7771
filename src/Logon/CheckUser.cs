/*
 * Runs the checks made when a user logs in, and keeps the user's organization record and display
 * style in fields that read-only properties expose. Each public Check method calls a private
 * implementation inside a catch-all that turns any exception into false with a message in
 * strTagOut. The implementations also put their own failure text there. The calls share state:
 * CheckXingZhengXinXi fills m_strMiJi, which CheckUserMiJi reads to cap the clearance, and
 * CheckDengLuFengGe fills the style fields that YongHuYangShi and YongHuWebYangShi read. Login
 * methods are integer bitmasks: bit 30 selects the combined mode, bit 29 the single mode with its
 * extra option, and bits 0 to 3 (values 1, 2, 4, 8) are the methods that clearance limits are
 * stored for.
 */
using System;
using System.Data;
using PRITATO.JALDADOR.Manager.XiTongGuanLi;
using PRITATO.JALDADOR.Manager.RenYuanGuanLi;
using PRITATO.JALDADOR.Manager.XinXiGuanLi;

namespace PRITATO.JALDADOR.Manager.Logon
{
	/// <summary>
	/// One instance holds the results of one user's checks, so calls on the same instance build on
	/// each other's fields.
	/// </summary>
	public class CheckUser
	{
		/// <summary>
		/// The server identifier set here is passed to every CDBBase query and to CGeRenFengGe.
		/// </summary>
		public CheckUser()
		{
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
		}
		/// <summary>
		/// 验证系统管理员身份 —— 实现部分
		/// </summary>
		/// <param name="sYongHuMingCheng"></param>
		/// <param name="asUserBiaoShi"></param>
		/// <param name="bSessionIsAdmin"></param>
		/// <returns></returns>
		private bool CheckAdministratorShiXian(string sYongHuMingCheng,string asUserBiaoShi, ref bool bSessionIsAdmin)
		{
			string strSql;
			DataSet ds;
			bool isAdmin = false;
			int xtglyCount = 0;
			// Reset first, so an early return never hands back the caller's previous value as a
			// grant.
			bSessionIsAdmin = false;
			strSql = "select BiaoShi,ZhuangTai from DW_GuanLiYuan";
			// The built-in name only sets isAdmin, which skips the system-state gate below. It
			// never sets bSessionIsAdmin, because that comes only from an active row in
			// DW_GuanLiYuan.
			if (sYongHuMingCheng.ToLower().Trim() == "administrator")
			{
                isAdmin = true; // 用户名为administrator的也认为是administrator
			}
			ds = CDBBase.ExecuteDataSet(strSql,"DW_GuanLiYuan",strCurFuWuQiBiaoShi);
			// A failed query gives false with a message and skips every other rule.
			if (ds == null) 
			{
				strTagOut="查询系统管理员表出错";
				return false;
			}
			// A BiaoShi match in any row makes isAdmin true whatever the ZhuangTai. Only rows with
			// ZhuangTai "1" count as active admins and can set bSessionIsAdmin. Example: rows
			// (5,"1") and (7,"0") with user 7 give isAdmin true, bSessionIsAdmin false, xtglyCount
			// 1.
			for (int k=0;k<ds.Tables[0].Rows.Count;k++) 
			{
                if (ds.Tables[0].Rows[k]["BiaoShi"].ToString() == asUserBiaoShi.ToString())
                {
                    isAdmin = true; // 本用户是系统管理员
                }
                if (ds.Tables[0].Rows[k]["ZhuangTai"].ToString() == "1")
                {
                    xtglyCount += 1;
                    if (ds.Tables[0].Rows[k]["BiaoShi"].ToString() == asUserBiaoShi.ToString())
                    {
                        bSessionIsAdmin = true; // 本用户是有效的系统管理员
                    }
                }
			}
            // Once three or more active admins exist, the built-in name is refused, even though it
            // would otherwise pass. Example: count 3 and name " Administrator " trims and
            // lowercases to a match, so the result is false.
            if (xtglyCount >= 3)
            {
                if (sYongHuMingCheng.ToLower().Trim() == "administrator")
                {
                    strTagOut = "系统管理员已经启用，administrator帐号禁用。";
                    return false;
                }
            }

            // Users who are not admins pass only if the first row's ShengXiao is "1". An empty
            // table throws on Rows[0], and CheckAdministrator's catch turns that into false.
            if (!isAdmin)
            {
                strSql = "select top 1 ShengXiao from G_XiTongZhuangTai";
                DataSet dstmp = CDBBase.ExecuteDataSet(strSql, "G_XiTongZhuangTai", strCurFuWuQiBiaoShi);
                if (dstmp == null) 
                {
                    strTagOut = "系统状态未知，请与管理员联系。";
                    return false;
                }
                if (dstmp.Tables[0].Rows[0][0].ToString() != "1")
                {
                    strTagOut = "系统还未进行使用状态，请您等待通知再登录。";
                    return false;
                }
            }
			// True means the user may log in; whether they are an active admin comes back through
			// bSessionIsAdmin.
			return true;
		}
		/// <summary>
		/// 验证系统管理员身份 —— 公共部分
		/// </summary>
		/// <param name="sYongHuMingCheng"></param>
		/// <param name="asUserBiaoShi"></param>
		/// <param name="bSessionIsAdmin"></param>
		/// <returns></returns>
		public bool CheckAdministrator(string sYongHuMingCheng,string asUserBiaoShi,ref bool bSessionIsAdmin)
		{
			bool blnReturn = false;
			try
			{
				// Any exception from the implementation becomes false with this generic message,
				// replacing whatever strTagOut held.
				blnReturn = CheckAdministratorShiXian(sYongHuMingCheng,asUserBiaoShi,ref bSessionIsAdmin);
			}
			catch
			{
				strTagOut = "检查用户是否为原始系统管理员失败，发生异常";
				blnReturn = false;
			}
			return blnReturn;
		}
		/// <summary>
		/// 验证行政信息
		/// </summary>
		/// <param name="sBiaoShi"></param>
		/// <returns></returns>
		private bool CheckXingZhengXinXiShiXian(string sBiaoShi)
		{
			#region 验证当前注册用户是否存在于现有行政序列
			DataSet ds = null;
			// ds is filled by reference, so the rows found here are the ones DealOneWithMultiId
			// copies into the fields.
			bool blnReturn = CheckXingZhengXueLie(sBiaoShi,ref ds);
			#endregion
			if (blnReturn == false)
				return blnReturn;
			else
			{
				// Runs only when the lookup found at least one row, so the fields are never loaded
				// from a failed lookup.
				blnReturn= DealOneWithMultiId(ds);
				return blnReturn;
			}
		}
		/// <summary>
		/// 验证行政信息
		/// </summary>
		/// <param name="sBiaoShi"></param>
		/// <returns></returns>
		public bool CheckXingZhengXinXi(string sBiaoShi)
		{
			bool blnReturn = false;
			try
			{
				// Exceptions are mostly caught further down; this catch covers whatever escapes
				// them.
				blnReturn = CheckXingZhengXinXiShiXian(sBiaoShi);
			}
			catch
			{
				strTagOut = "验证用户行政行信息，发生异常";
				blnReturn = false;
			}
			return blnReturn;
		}
		/// <summary>
		/// 验证用户密级 - 实现部分
		/// </summary>
		/// <param name="iUserDengLuFangShi"></param>
		/// <param name="asUserMiJi"></param>
		/// <returns></returns>
		private bool CheckUserMiJiShiXian(int iUserDengLuFangShi, ref string asUserMiJi)
		{
			bool blnReturn = false;
			// The control flag is read outside the try. An exception here therefore reaches
			// CheckUserMiJi's catch and sets a message, while exceptions inside the try return
			// false with no message.
			CXiTongKongZhis clsXiTongKongZhis = new CXiTongKongZhis();
			bool bMiJiKongZhi = clsXiTongKongZhis.GetXiTongZhuangTai("XiTongMiJiKongZhi");
			try
			{
                #region 按登录方式确定最大密级
                // With control on, the result is the smaller of the stored clearance and the
                // highest level allowed for the login methods used. Example: m_strMiJi "5" with a
                // maximum of 3 gives "3", and "2" gives "2". An empty m_strMiJi leaves "0". With
                // control off, the result is "-1".
                if (bMiJiKongZhi == true)
				{
					// Set before the lookup, so even a failed lookup leaves the caller with "0"
					// and not an older value.
					asUserMiJi = "0";
					int intMaxDengLuMiJi = 0;
					blnReturn = CheckMaxDengLuMiJi(iUserDengLuFangShi,ref intMaxDengLuMiJi);
					if (blnReturn == false) 
						return blnReturn;
					if (this.m_strMiJi != "")
					{
						// A non-numeric m_strMiJi throws here, and the local catch returns false
						// with no message.
						if (Convert.ToInt32(this.m_strMiJi) > intMaxDengLuMiJi)
						{
							asUserMiJi = intMaxDengLuMiJi.ToString();
						}
						else
						{
							asUserMiJi = this.m_strMiJi;
						}
					}
				}
				else
				{
					asUserMiJi = "-1";
				}
                #endregion
                blnReturn = true;
			}
			catch
			{
				blnReturn = false;
			}
            return blnReturn;
		}
		/// <summary>
		/// 验证用户密级 - 公共部分
		/// </summary>
		/// <param name="iUserDengLuFangShi"></param>
		/// <param name="asUserMiJi"></param>
		/// <returns></returns>
		public bool CheckUserMiJi(int iUserDengLuFangShi, ref string asUserMiJi)
		{
			bool blnReturn = false;
			try
			{
				blnReturn = CheckUserMiJiShiXian(iUserDengLuFangShi,ref asUserMiJi);
			}
			catch
			{
				strTagOut = "验证用户密级信息，发生异常";
				blnReturn = false;
			}
			return blnReturn;
		}

		/// <summary>
		/// 判断登录方式是否方式控制 - 实现部分
		/// </summary>
		/// <param name="iUserDengLuFangShi"></param>
		/// <param name="iSetUserDengLuFangShi"></param>
		/// <param name="iYanZhengMoShi"></param>
		/// <returns></returns>
		private bool CheckDengLuFangShiShiXian(int iUserDengLuFangShi, int iSetUserDengLuFangShi,ref int iYanZhengMoShi)
		{
			bool blnReturn = false;
			// Keeps only bit 30, so the caller gets back either 0 or 1073741824, never 1. That bit
			// chooses between the combined check and the single-method check.
			iYanZhengMoShi = iSetUserDengLuFangShi & 1073741824;
			if (iYanZhengMoShi != 0)
			{
				// 多种组合认证方式
				blnReturn = CheckDengLuFuangShiHunHe(iUserDengLuFangShi,iSetUserDengLuFangShi);
			}
			else
			{
				// 一种认证方式 （ 组合认证方式不为1）
				blnReturn = CheckDengLuFuangShiWeiYi(iUserDengLuFangShi,iSetUserDengLuFangShi);
			}
			// The mismatch message is written only for a false outcome that is not an exception;
			// the wrapper writes its own message for exceptions.
			if (blnReturn == false)
			{
				this.strTagOut = "用户登录方式与管理员设置的登录方式不一致。";
			}
			return blnReturn;
		}
		/// <summary>
		/// 判断登录方式是否方式控制 - 公共部分
		/// </summary>
		/// <param name="iUserDengLuFangShi"></param>
		/// <param name="iSetUserDengLuFangShi"></param>
		/// <param name="iYanZhengMoShi"></param>
		/// <returns></returns>
		public bool CheckDengLuFangShi(int iUserDengLuFangShi, int iSetUserDengLuFangShi,ref int iYanZhengMoShi)
		{
			bool blnReturn = false;
			try
			{
				// The ref value is set before either check runs, so the caller gets the mode even
				// when the check fails.
				blnReturn = CheckDengLuFangShiShiXian(iUserDengLuFangShi,iSetUserDengLuFangShi,ref iYanZhengMoShi);
			}
			catch
			{
				strTagOut = "验证登录方式失败，发生异常";
				blnReturn = false;
			}
			return blnReturn;
		}
		/// <summary>
		/// 查询用户风格信息
		/// </summary>
		/// <param name="sBiaoShi"></param>
		/// <returns></returns>
		private string CheckDengLuFengGeShiXian(string sBiaoShi)
		{
			string strReturn = "";
			// The ref arguments are the instance's style fields, so this call overwrites them
			// directly.
			strReturn =  GetDengLuFengGe(sBiaoShi,ref m_strFengGeBiaoShi,ref m_strZiTiDaXiao
				,ref m_strDengLuMoShi);
			return strReturn;
		}
		/// <summary>
		/// 查询用户风格信息
		/// </summary>
		/// <param name="sBiaoShi"></param>
		/// <returns></returns>
		public bool CheckDengLuFengGe(string sBiaoShi)
		{
			// The string that came back, which is OpenData's error text, is dropped and the result
			// is always true. On an error the fields keep the defaults GetDengLuFengGe wrote.
			// There is no try here, so exceptions reach the caller.
			string strReturn = this.CheckDengLuFengGeShiXian(sBiaoShi);		
            return true;
		}

        /// <summary>
        /// 验证登录方式为混合登录
        /// </summary>
        /// <param name="iUserDengLuFangShi"></param>
        /// <param name="iSetUserDengLuFangShi"></param>
        /// <returns></returns>
		private bool CheckDengLuFuangShiHunHe(int iUserDengLuFangShi,int iSetUserDengLuFangShi)
		{
			int iHunHeSetDengLuFangShi = 0 ;
			int i = 0;
			int j=0;
			// A user value of 0 never passes the combined check.
			if (iUserDengLuFangShi == 0) 
			{
				return false;
			}
			else
			{
				// Keeps bits 0 to 29 of the setting and drops the mode bit and anything above it.
				iHunHeSetDengLuFangShi = iSetUserDengLuFangShi & 1073741823;
				// i runs 1, 2, 4 and so on, doubling each pass. At the last pass it wraps to
				// int.MinValue, so all 32 bits of the user value are tested. Every bit the user
				// has set must also be allowed by the setting.
				for (j=0;j<32;j++)
				{
					i = i*2;
					if (i==0) i=1;
					if (0 != (iUserDengLuFangShi&i) )
					{
						// 用户的某一中登录方式设置为使用
						if (0 == (iHunHeSetDengLuFangShi&i))
						{
							//用户使用的登录方式没有设置到登录控制中
							return false;
						}
					}
				}
				// Example: setting 1073741824|7 masks to 7, so user 5 (1 and 4) passes and user 8
				// fails. A user value with bit 30 or 31 set always fails, since the mask has
				// cleared those bits.
				return true;
			}
		}
		/// <summary>
		/// 验证登录方式为唯一方式
		/// </summary>
		/// <param name="iUserDengLuFangShi"></param>
		/// <param name="iSetUserDengLuFangShi"></param>
		/// <returns></returns>
		private bool CheckDengLuFuangShiWeiYi(int iUserDengLuFangShi,int iSetUserDengLuFangShi)
		{
			//当设定登录方式为 唯一的 方式认证时
			
			int iWeiYiMoShi = iSetUserDengLuFangShi & 536870912;
			// When bit 29 is set it is removed before the exact comparison, and a user value of 1
			// is accepted at once. Example: for setting 536870912|2, user 1 passes, user 2 passes,
			// user 3 fails.
			if (iWeiYiMoShi != 0)
			{
				// 一种方式登录 - 去掉预登录方式
				iSetUserDengLuFangShi = iSetUserDengLuFangShi - 536870912;

				// 如果用户选择用X509方式登录 - 直接登录
				if (1 == iUserDengLuFangShi) 
				{
					return true;
				}
			}

			//当用户登录方式不为0时 并且 用户登录方式与系统登录方式一致时
			if (iUserDengLuFangShi !=0 && iUserDengLuFangShi == iSetUserDengLuFangShi)
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// 验证用户是否在当前行政序列中
		/// </summary>
		/// <param name="sBiaoShi"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private bool CheckXingZhengXueLie(string sBiaoShi, ref DataSet ds)
		{
			try
			{
				long lBiaoShi;
				// A non-numeric id returns false with no message. Only the parsed number's text is
				// joined into the query.
				if (!long.TryParse(sBiaoShi, out lBiaoShi))
					return false;
                // First tries the rows whose ZhuGangWeiBiaoZhi is 1.
                string strSQL = " select * from DW_JiGouFenLei where BiaoShi=" + lBiaoShi.ToString() + " and ZhuGangWeiBiaoZhi=1 " ;
				ds = new DataSet();
				ds =  CDBBase.ExecuteDataSet(strSQL,strCurFuWuQiBiaoShi);
				
				// If there are none, falls back to every row for the id. The failure message is
				// set only when that also finds nothing.
				if ((ds == null)||(ds.Tables[0].Rows.Count<1))
				{
                    strSQL = " select * from DW_JiGouFenLei where BiaoShi=" + lBiaoShi.ToString();
                    ds = CDBBase.ExecuteDataSet(strSQL, strCurFuWuQiBiaoShi);
                    if ((ds == null) || (ds.Tables[0].Rows.Count < 1))
                    {
                        strTagOut = "注册用户已经不在当前行政序列中，已经无权进入系统。";
                        return false;
                    }
				}
			}
			catch
			{
				// Exceptions return false with no message, so the caller's strTagOut can hold
				// older text.
				return false;
			}

            return true;
		}

        /// <summary>
        /// 验证用户（含替身）是否在当前行政序列中
        /// </summary>
        /// <param name="sBiaoShi"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool CheckXingZhengXueLie_bak(string sBiaoShi, ref DataSet ds)
        {
            try
            {
                long lBiaoShi;
                // Same flow as CheckXingZhengXueLie, but reads V_DW_JiGouFenLei.
                if (!long.TryParse(sBiaoShi, out lBiaoShi))
                    return false;
                // 验证登录者是否为替身 - 与去验证登录者的时候也获取到了替身
                string strSQL = " select * from V_DW_JiGouFenLei where BiaoShi=" + lBiaoShi.ToString() + " and ZhuGangWeiBiaoZhi=1 " +
                                " union " +
                                " select * from V_DW_JiGouFenLei where JieDianBiaoShi in "+
                                "( select BeiYongZi from DW_JiGouFenLei where BiaoShi=" + lBiaoShi.ToString() +
                                ") order by JiLuLeiXing desc,YiJiDanWeiBiaoShi desc,ErJiDanWeiBiaoShi desc," +
                                "SanJiDanWeiBiaoShi desc,SiJiDanWeiBiaoShi desc,WuJiDanWeiBiaoShi desc,LiuJiDanWeiBiaoShi desc";
                ds = new DataSet();
                ds = CDBBase.ExecuteDataSet(strSQL, strCurFuWuQiBiaoShi);

                if ((ds == null) || (ds.Tables[0].Rows.Count < 1))
                {
                    // The fallback keeps the union but drops the ZhuGangWeiBiaoZhi filter on the
                    // first half.
                    strSQL = " select * from V_DW_JiGouFenLei where BiaoShi=" + lBiaoShi.ToString() +
                                "  union " +
                                " select * from V_DW_JiGouFenLei where JieDianBiaoShi in " +
                                "( select BeiYongZi from DW_JiGouFenLei where BiaoShi=" + lBiaoShi.ToString() +
                                ") order by JiLuLeiXing desc,YiJiDanWeiBiaoShi desc,ErJiDanWeiBiaoShi desc," +
                                "SanJiDanWeiBiaoShi desc,SiJiDanWeiBiaoShi desc,WuJiDanWeiBiaoShi desc,LiuJiDanWeiBiaoShi desc";
                    ds = CDBBase.ExecuteDataSet(strSQL, strCurFuWuQiBiaoShi);
                    if ((ds == null) || (ds.Tables[0].Rows.Count < 1))
                    {
                        strTagOut = "注册用户已经不在当前行政序列中，已经无权进入系统。";
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

		
		/// <summary>
		/// 取当前ds中的第一条记录，设置用户的行政信息
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		private bool DealOneWithMultiId(DataSet ds)
		{
			try
			{
                // Only the first row is used. A null or empty ds leaves every field as it was and
                // still returns true.
                if ((ds != null) && (ds.Tables[0].Rows.Count > 0))
                {
                    // A missing column throws here and lands in the catch, which returns false
                    // with the exception text in strTagOut.
                    m_strBiaoShi = ds.Tables[0].Rows[0]["BiaoShi"].ToString();
                    m_strJieDianBiaoShi = ds.Tables[0].Rows[0]["JieDianBiaoShi"].ToString();
                    m_strJieDianJiBie = ds.Tables[0].Rows[0]["JieDianJiBie"].ToString();
                    if (m_strJieDianJiBie != "")
                    {
                        m_strMingChengBiaoTi = CJiGouFenLeis.GetJieDianJiBieMingCheng(m_strJieDianJiBie);
                    }
                    m_strJiLuLeiXing = ds.Tables[0].Rows[0]["JiLuLeiXing"].ToString();
                    m_strMingCheng = ds.Tables[0].Rows[0]["MingCheng"].ToString();
                    m_strMingChengBiaoTi = ds.Tables[0].Rows[0]["MingChengBiaoTi"].ToString();
                    m_strMiJi = ds.Tables[0].Rows[0]["MiJi"].ToString();
                    m_strYiJiDanWeiJieDianBiaoShi = ds.Tables[0].Rows[0]["YiJiDanWeiJieDianBiaoShi"].ToString();
                    m_strErJiDanWeiJieDianBiaoShi = ds.Tables[0].Rows[0]["ErJiDanWeiJieDianBiaoShi"].ToString();
                    m_strSanJiDanWeiJieDianBiaoShi = ds.Tables[0].Rows[0]["SanJiDanWeiJieDianBiaoShi"].ToString();
                    m_strSiJiDanWeiJieDianBiaoShi = ds.Tables[0].Rows[0]["SiJiDanWeiJieDianBiaoShi"].ToString();
                    m_strWuJiDanWeiJieDianBiaoShi = ds.Tables[0].Rows[0]["WuJiDanWeiJieDianBiaoShi"].ToString();
                    m_strLiuJiDanWeiJieDianBiaoShi = ds.Tables[0].Rows[0]["LiuJiDanWeiJieDianBiaoShi"].ToString();
                    m_strZuJieDianBiaoShi = ds.Tables[0].Rows[0]["ZuJieDianBiaoShi"].ToString();

                    string strTempOut = "";
                    string strTempMingChengs = "";
                    // GetDeptInfo returns the names of the levels above the node as one
                    // comma-separated string.
                    CJiGouFenLeis.GetDeptInfo(m_strJieDianBiaoShi, ref strTempOut, ref strTempMingChengs);
                    if ((strTempMingChengs != null) && (strTempMingChengs != ""))
                    {
                        // Splitting gives one name per level, and BuMengMingCheng takes the last,
                        // deepest one. Example: "A,B,C" sets the first three level names to A, B
                        // and C, and BuMengMingCheng to C. Levels past the count, or every level
                        // when there are more than six parts, keep their earlier values.
                        string[] strTempresults = strTempMingChengs.Split(',');
                        if ((strTempresults != null) && (strTempresults.Length > 0))
                        {
                            if (strTempresults.Length == 1)
                            {
                                m_strYiJiDanWeiMingCheng = strTempresults[0].ToString();
                                m_strBuMengMingCheng = m_strYiJiDanWeiMingCheng;
                            }
                            else if (strTempresults.Length == 2)
                            {
                                m_strYiJiDanWeiMingCheng = strTempresults[0].ToString();
                                m_strErJiDanWeiMingCheng = strTempresults[1].ToString();
                                m_strBuMengMingCheng = m_strErJiDanWeiMingCheng;
                            }
                            else if (strTempresults.Length == 3)
                            {
                                m_strYiJiDanWeiMingCheng = strTempresults[0].ToString();
                                m_strErJiDanWeiMingCheng = strTempresults[1].ToString();
                                m_strSanJiDanWeiMingCheng = strTempresults[2].ToString();
                                m_strBuMengMingCheng = m_strSanJiDanWeiMingCheng;
                            }
                            else if (strTempresults.Length == 4)
                            {
                                m_strYiJiDanWeiMingCheng = strTempresults[0].ToString();
                                m_strErJiDanWeiMingCheng = strTempresults[1].ToString();
                                m_strSanJiDanWeiMingCheng = strTempresults[2].ToString();
                                m_strSiJiDanWeiMingCheng = strTempresults[3].ToString();
                                m_strBuMengMingCheng = m_strSiJiDanWeiMingCheng;
                            }
                            else if (strTempresults.Length == 5)
                            {
                                m_strYiJiDanWeiMingCheng = strTempresults[0].ToString();
                                m_strErJiDanWeiMingCheng = strTempresults[1].ToString();
                                m_strSanJiDanWeiMingCheng = strTempresults[2].ToString();
                                m_strSiJiDanWeiMingCheng = strTempresults[3].ToString();
                                m_strWuJiDanWeiMingCheng = strTempresults[4].ToString();
                                m_strBuMengMingCheng = m_strWuJiDanWeiMingCheng;
                            }
                            else if (strTempresults.Length == 6)
                            {
                                m_strYiJiDanWeiMingCheng = strTempresults[0].ToString();
                                m_strErJiDanWeiMingCheng = strTempresults[1].ToString();
                                m_strSanJiDanWeiMingCheng = strTempresults[2].ToString();
                                m_strSiJiDanWeiMingCheng = strTempresults[3].ToString();
                                m_strWuJiDanWeiMingCheng = strTempresults[4].ToString();
                                m_strLiuJiDanWeiMingCheng = strTempresults[5].ToString();
                                m_strBuMengMingCheng = m_strLiuJiDanWeiMingCheng;
                            }
                        }
                    }

                }

			}
			catch(Exception Err)
			{
				strTagOut = "处理一个多身份和设置用户行政信息出现异常" + Err.Message.ToString() ;
				return false;
			}

			return true;
		}
		#region 根据用户登录方式设置获取相应的密级

        /// <summary>
        /// 按登录方式获取密级
        /// </summary>
        /// <param name="iUserDengLuFangShi"></param>
        /// <param name="intMaxDengLuMiJi"></param>
        /// <returns></returns>
		private bool CheckMaxDengLuMiJi(int iUserDengLuFangShi, ref int intMaxDengLuMiJi)
		{
			bool blnReturn = false;
			// Starts at 0, so a user value with none of bits 0 to 3 set ends with a maximum of 0.
			intMaxDengLuMiJi = 0;
			try
			{
				CMiJiGuanLis clsMiJiGuanLis = new CMiJiGuanLis();
				// A null result makes the first Select throw, and the catch below reports it.
				DataSet dsMiJiKongZhi = clsMiJiGuanLis.GetMiJiKongZhi();
				// Takes off 8, 4, 2 and 1 in turn. For each method found, the highest MiJiBiaoShi
				// among its rows raises the maximum. Example: user 10 is 8 plus 2, so rows for 8
				// and 2 are searched. This matches the bits only for values from 0 to 15.
				if (iUserDengLuFangShi >=8)
				{
					iUserDengLuFangShi = iUserDengLuFangShi - 8;
					DataRow[] drs = dsMiJiKongZhi.Tables[0].Select("DengLuFangShiBiaoShi=8");
					for (int i=0;i<drs.Length;i++)
					{
						// Empty levels are skipped. The comparison parses as Int64 but the stored
						// value is Int32, so a level outside the int range throws into the catch.
						if (drs[i]["MiJiBiaoShi"].ToString() != "")
						{
							if (Convert.ToInt64(drs[i]["MiJiBiaoShi"].ToString())>intMaxDengLuMiJi)
							{
								intMaxDengLuMiJi = Convert.ToInt32(drs[i]["MiJiBiaoShi"].ToString());
							}
						}
					}
				}
				if (iUserDengLuFangShi>=4)
				{
					iUserDengLuFangShi = iUserDengLuFangShi - 4;
					DataRow[] drs = dsMiJiKongZhi.Tables[0].Select("DengLuFangShiBiaoShi=4");
					for (int i=0;i<drs.Length;i++)
					{
						if (drs[i]["MiJiBiaoShi"].ToString() != "")
						{
							if (Convert.ToInt64(drs[i]["MiJiBiaoShi"].ToString())>intMaxDengLuMiJi)
							{
								intMaxDengLuMiJi = Convert.ToInt32(drs[i]["MiJiBiaoShi"].ToString());
							}
						}
					}
				}
				if (iUserDengLuFangShi >=2)
				{
					iUserDengLuFangShi = iUserDengLuFangShi - 2;
					DataRow[] drs = dsMiJiKongZhi.Tables[0].Select("DengLuFangShiBiaoShi=2");
					for (int i=0;i<drs.Length;i++)
					{
						if (drs[i]["MiJiBiaoShi"].ToString() != "")
						{
							if (Convert.ToInt64(drs[i]["MiJiBiaoShi"].ToString())>intMaxDengLuMiJi)
							{
								intMaxDengLuMiJi = Convert.ToInt32(drs[i]["MiJiBiaoShi"].ToString());
							}
						}
					}
				}
				if (iUserDengLuFangShi>=1)
				{
					iUserDengLuFangShi--;
					DataRow[] drs = dsMiJiKongZhi.Tables[0].Select("DengLuFangShiBiaoShi=1");
					for (int i=0;i<drs.Length;i++)
					{
						if (drs[i]["MiJiBiaoShi"].ToString() != "")
						{
							if (Convert.ToInt64(drs[i]["MiJiBiaoShi"].ToString())>intMaxDengLuMiJi)
							{
								intMaxDengLuMiJi = Convert.ToInt32(drs[i]["MiJiBiaoShi"].ToString());
							}
						}
					}
				}
				// Reached only when every Select and parse succeeded.
				blnReturn = true;
			}
			catch(Exception Err)
			{
				strTagOut = "获取系统登陆密级控制出现异常" + Err.Message.ToString() ;
				blnReturn = false;
			}
			return blnReturn;
		}
		#endregion
		/// <summary>
		/// 获取登录风格
		/// </summary>
		/// <param name="sBiaoShi"></param>
		/// <param name="asFengGeBiaoShi"></param>
		/// <param name="asZiTiDaXiao"></param>
		/// <param name="asDengLuMoShi"></param>
		/// <returns></returns>
		private string GetDengLuFengGe(string sBiaoShi,ref string asFengGeBiaoShi,ref string asZiTiDaXiao
			,ref string asDengLuMoShi)
		{
			// The defaults are written through the refs first, so they stand when OpenData reports
			// an error.
			asFengGeBiaoShi = "1";
			asZiTiDaXiao = "0";
			asDengLuMoShi = "0";
			CGeRenFengGe objGeRenFengGe = new CGeRenFengGe(strCurFuWuQiBiaoShi);
            string strReturn = objGeRenFengGe.OpenData(sBiaoShi);
            // A non-empty return is error text and is handed back before any property is read.
            if (strReturn != "") return strReturn; 
			// Each stored value replaces its default only when it is not empty.
			if (objGeRenFengGe.FengGeBiaoShi.ToString() != "")
				asFengGeBiaoShi = objGeRenFengGe.FengGeBiaoShi.ToString();
			if (objGeRenFengGe.ZiTiDaXiao.ToString() != "")
				asZiTiDaXiao = objGeRenFengGe.ZiTiDaXiao.ToString();
			if (objGeRenFengGe.DengLuMoShi.ToString() != "")
				asDengLuMoShi = objGeRenFengGe.DengLuMoShi.ToString() ;
			return strReturn;
		}
		/// <summary>
		/// Holds the last failure message. Nothing resets it, so after a success it can still show
		/// text from an earlier failure.
		/// </summary>
		public string strTagOut = "";

		
		/// <summary>
		/// Set by the constructor and passed to every query.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "";
		private string m_strBiaoShi = "";
		private string m_strJiLuLeiXing = "";
		private string m_strJieDianBiaoShi = "";
		/// <summary>
		/// Keeps this default until DealOneWithMultiId loads a row.
		/// </summary>
		private string m_strJieDianJiBie = "99999";
		private string m_strMingCheng = "";
		private string m_strMingChengBiaoTi = "";
		private string m_strBuMengMingCheng = "";
		/// <summary>
		/// Read by CheckUserMiJiShiXian. It keeps "0" unless CheckXingZhengXinXi loaded a row
		/// first.
		/// </summary>
		private string m_strMiJi = "0";
		/// <summary>
		/// The level ids stay "-1" until a row is loaded.
		/// </summary>
		private string m_strYiJiDanWeiJieDianBiaoShi = "-1";
		private string m_strErJiDanWeiJieDianBiaoShi = "-1";
		private string m_strSanJiDanWeiJieDianBiaoShi = "-1";
		private string m_strSiJiDanWeiJieDianBiaoShi = "-1";
		private string m_strWuJiDanWeiJieDianBiaoShi = "-1";
		private string m_strLiuJiDanWeiJieDianBiaoShi = "-1";
		private string m_strZuJieDianBiaoShi = "";
		private string m_strZuMingCheng = "";
		private string m_strYiJiDanWeiMingCheng="";
		private string m_strErJiDanWeiMingCheng="";
		private string m_strSanJiDanWeiMingCheng="";
		private string m_strSiJiDanWeiMingCheng="";
		private string m_strWuJiDanWeiMingCheng="";
		private string m_strLiuJiDanWeiMingCheng="";
		/// <summary>
		/// These defaults match the ones GetDengLuFengGe writes before reading the stored style.
		/// </summary>
		private string m_strFengGeBiaoShi = "1";
		private string m_strZiTiDaXiao = "0";
		private string m_strDengLuMoShi = "0";
		
		#region USER属性
		/// <summary>
		/// These read-only properties show what DealOneWithMultiId stored, or the field defaults if
		/// no row was loaded.
		/// </summary>
		public string BiaoShi
		{
			get
			{
				return m_strBiaoShi;
			}
		}
		public string JieDianBiaoShi
		{
			get
			{
				return m_strJieDianBiaoShi;
			}
		}
		public string JieDianJiBie
		{
			get
			{
				return m_strJieDianJiBie;
			}
		}
		public string JiLuLeiXing
		{
			get
			{
				return m_strJiLuLeiXing;
			}
		}
		public string MingCheng
		{
			get
			{
				return m_strMingCheng;
			}
		}
		public string MingChengBiaoTi
		{
			get
			{
				return m_strMingChengBiaoTi;
			}
		}
		public string YiJiDanWeiJieDianBiaoShi
		{
			get
			{
				return m_strYiJiDanWeiJieDianBiaoShi;
			}
		}
		public string ErJiDanWeiJieDianBiaoShi
		{
			get
			{
				return m_strErJiDanWeiJieDianBiaoShi;
			}
		}
		public string SanJiDanWeiJieDianBiaoShi
		{
			get
			{
				return m_strSanJiDanWeiJieDianBiaoShi;
			}
		}
		public string SiJiDanWeiJieDianBiaoShi
		{
			get
			{
				return m_strSiJiDanWeiJieDianBiaoShi;
			}
		}
		public string WuJiDanWeiJieDianBiaoShi
		{
			get
			{
				return m_strWuJiDanWeiJieDianBiaoShi;
			}
		}
		public string LiuJiDanWeiJieDianBiaoShi
		{
			get
			{
				return m_strLiuJiDanWeiJieDianBiaoShi;
			}
		}
		public string ZuJieDianBiaoShi
		{
			get
			{
				return m_strZuJieDianBiaoShi;
			}
		}
		public string ZuMingCheng
		{
			get
			{
				return m_strZuMingCheng;
			}
		}
		public string YiJiDanWeiMingCheng
		{
			get
			{ 
				return m_strYiJiDanWeiMingCheng; 
			}
		}
		public string ErJiDanWeiMingCheng
		{
			get
			{
				return m_strErJiDanWeiMingCheng;
			}
		}
		public string SanJiDanWeiMingCheng
		{
			get
			{
				return m_strSanJiDanWeiMingCheng;
			}
		}
		public string SiJiDanWeiMingCheng
		{
			get
			{
				return m_strSiJiDanWeiMingCheng;
			}
		}
		public string WuJiDanWeiMingCheng
		{
			get
			{
				return m_strWuJiDanWeiMingCheng;
			}
		}
		public string LiuJiDanWeiMingCheng
		{
			get
			{
				return m_strLiuJiDanWeiMingCheng;
			}
		}
		/// <summary>
		/// The deepest level name found by DealOneWithMultiId, or empty when GetDeptInfo returned
		/// no names.
		/// </summary>
		public string BuMengMingCheng
		{
			get
			{
				return m_strBuMengMingCheng;
			}
		}

		/// <summary>
		/// Builds the style path from the loaded style fields. Example: FengGeBiaoShi "2" with
		/// ZiTiDaXiao "1" gives "/styles/style2_big", and any other size value gives
		/// "/styles/style2".
		/// </summary>
		public string YongHuYangShi
		{
			get
			{
				if (m_strZiTiDaXiao == "1")
				{
					return "/styles/style"+m_strFengGeBiaoShi+"_big";
				}
				else
				{
					return "/styles/style"+m_strFengGeBiaoShi;
				}
			}
		}
		/// <summary>
		/// Same rule as YongHuYangShi under "/webstyles". Example: FengGeBiaoShi "3" with size "0"
		/// gives "/webstyles/style3".
		/// </summary>
		public string YongHuWebYangShi
		{
			get
			{
				if (m_strZiTiDaXiao == "1")
				{
					return "/webstyles/style"+m_strFengGeBiaoShi+"_big";
				}
				else
				{
					return "/webstyles/style"+m_strFengGeBiaoShi;
				}
			}
		}
		/// <summary>
		/// Callers can set this, but a later CheckDengLuFengGe overwrites it with the stored or
		/// default value.
		/// </summary>
		public string DengLuMoShi
		{
			get
			{
				return m_strDengLuMoShi;
			}
			set
			{
				m_strDengLuMoShi = value;
			}
		}
		#endregion
	}
}
