/*
 * Checks a plain-password login through a fixed chain of checks and puts the reason for the first
 * failure into strTagOut. Logon wraps LogonShiXian, which first calls YanZhengKouLing to load the
 * password record into objMiMa. It then reads the validity dates, the failed-login count and the
 * ShengXiao flag from that same record, and queries the employment status from the database, so
 * the record lookup must run first. Any exception in the chain becomes false with a generic
 * message. GetLogonTypeMiaoShu separately turns a numeric login-type code into a readable name by
 * testing four bits.
 */
using System;
using System.Web;
using PRITATO.MiMaFuWu.Client.DataEnc;

namespace PRITATO.JALDADOR.Manager.Logon 
{
	/// <summary>
	/// 明码
	/// </summary>
	public class MingMa
	{
        /// <summary>
        /// Holds the reason for the last failed check. YanZhengKouLing puts its lookup error in
        /// front of whatever text is already here, so an instance used for several attempts can
        /// carry earlier messages along.
        /// </summary>
        public string	strTagOut="";

        /// <summary>
        /// 登录失败次数限制,暂时默认设置成5次
        /// </summary>
        public long DengCuoCiShuoXianZhi
        {
            get
            {
                return this.lngDengCuoCiShuoXianZhi;
            }
            set
            {
                // Read by YanZhengKouLingDengCuoCiShu on every login, so a value set before Logon
                // changes the lockout threshold for that call.
                this.lngDengCuoCiShuoXianZhi = value;
            }
        }
        
		/// <summary>
		/// 密码
		/// </summary>
		public PRITATO.JALDADOR.Manager.RenYuanGuanLi.CMiMa MiMa
		{
			get
			{
                return this.objMiMa;
			}
			set
			{
                this.objMiMa = value;
			}
        }

        /// <summary>
        /// Filled by YanZhengKouLing through OpenData, then read by every later check in
        /// LogonShiXian. Replacing it through MiMa between calls changes what those checks see.
        /// </summary>
        private PRITATO.JALDADOR.Manager.RenYuanGuanLi.CMiMa objMiMa = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CMiMa();

        /// <summary>
        /// 当前模块所对应的权限服务器
        /// </summary>
        public string strCurFuWuQiBiaoShi = "";

        /// <summary>
        /// WEB端调用时用来对HTTPContext赋立用
        /// </summary>
        private System.Web.HttpContext Context = null;

        /// <summary>
        /// 创建本类的一个对象
        /// </summary>
        public MingMa(System.Web.HttpContext aoContext)
        {
            // The context is only stored; the server identifier set next is what DataAccessUtility
            // receives when the employment status is queried.
            this.Context = aoContext;
            this.strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        /// <summary>
        /// 明码登录认证
        /// 1.校验用户名与口令
        /// 2.检查口令是否在有效期内
        /// 3.检查人员在离职状态
        /// 4.检查登录失败次数是否越限
        /// 5.检查口令是否已经生效
        /// </summary>
        /// <param name="sYongHuBiaoShi">用户标识</param>
        /// <param name="sYongHuDengLuMingCheng">用户登录名称</param>
        /// <param name="sYongHuMiMa">用户密码</param>
        /// <param name="bClientEncoded">客户端是否加密</param>
        /// <param name="bServerEncoded">服务器端是否加密</param>
        /// <param name="bIsCheckPwd">是否需要验证口令</param>
        /// <returns>返回标志：true,成功;false,失败</returns>
        public bool Logon(ref string sYongHuBiaoShi, string sYongHuDengLuMingCheng, string sYongHuMiMa, bool bClientEncoded, bool bServerEncoded, bool bIsCheckPwd, ref bool bIsShengXiao)
        {
            bool bRet = false;
            try
            {
                // Any exception in the checks, such as a date string that Convert.ToDateTime
                // cannot parse, overwrites strTagOut with a generic message, so the specific
                // reason is not reported.
                bRet = LogonShiXian(ref sYongHuBiaoShi, sYongHuDengLuMingCheng, sYongHuMiMa, bClientEncoded, bServerEncoded, bIsCheckPwd, ref bIsShengXiao);
            }
            catch
            {
                this.strTagOut = "明码登录失败，发生异常";
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 得到各个登录方式的名称
        /// </summary>
        /// <param name="sLogonType">登录方式编码</param>
        /// <param name="sLogonTypeMiaoShu">登录方式描述</param>
        /// <returns>成功返回TRUE，否则为FALSE</returns>
        static public bool GetLogonTypeMiaoShu(string sLogonType, ref string sLogonTypeMiaoShu)
        {
            bool bRet = false;
            try
            {
                // A non-numeric code makes Convert.ToInt32 throw before anything is appended, so
                // the catch returns false and leaves sLogonTypeMiaoShu as the caller passed it.
                bRet = GetLogonTypeMiaoShuShiXian(sLogonType, ref sLogonTypeMiaoShu);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 明码登录认证的实现
        /// 1.校验用户名与口令
        /// 2.检查口令是否在有效期内
        /// 3.检查人员在离职状态
        /// 4.检查登录失败次数是否越限
        /// 5.检查口令是否已经生效
        /// </summary>
        /// <param name="sYongHuBiaoShi">用户标识</param>
        /// <param name="sYongHuDengLuMingCheng">用户登录名</param>
        /// <param name="sYongHuMiMa">用户密码</param>
        /// <param name="bClientEncoded">客户端是否加密</param>
        /// <param name="bServerEncoded">服务器端是否加密</param>
        /// <param name="bIsCheckPwd">是否需要验证口令</param>
        /// <returns>返回标志：true,成功;false,失败</returns>
        private bool LogonShiXian(ref string sYongHuBiaoShi, string sYongHuDengLuMingCheng, string sYongHuMiMa, bool bClientEncoded, bool bServerEncoded, bool bIsCheckPwd, ref bool bIsShengXiao)            
        {
            // Captured before YanZhengKouLing runs, because that call fills sYongHuBiaoShi by
            // reference on a login by name, and step 5 must still know whether the caller supplied
            // an identifier.
            bool bIsExistUserBiaoShi = !string.IsNullOrEmpty(sYongHuBiaoShi);
            bool bRet = false;
            // 1.校验用户名与口令
            bRet = YanZhengKouLing(ref sYongHuBiaoShi, sYongHuDengLuMingCheng, sYongHuMiMa, bClientEncoded, bServerEncoded, bIsCheckPwd);

            if (bRet == false)
            {
                return false;
            }

            // 2.检查口令是否已经超过有效期
            bRet = YanZhengKouLingYouXiaoQi();
            if (bRet == false)
            {
                return false;
            }

            // 3.检查人员在离职状态
            bRet = YanZhengZaiLiZhiZhuangTai(sYongHuBiaoShi);

            if (bRet == false) 
            {
                return false;
            }

            //4.检查是否登录次数超过限制
            bRet = YanZhengKouLingDengCuoCiShu();
            if (bRet == false)
            {
                return false;
            }

            //5.检查生效指数(口令是否已经生效)
            if (objMiMa.ShengXiao.ToString() != "1")
            {
                if (!bIsExistUserBiaoShi || PRITATO.JALDADOR.Manager.RenYuanGuanLi.CMiMa.RequireCheckMingMa(objMiMa.DengLuFangShi))
                {
                    if (!PRITATO.JALDADOR.Manager.RenYuanGuanLi.CMiMa.IsDomainLogin())
                    {
                        strTagOut = "口令还未生效";
                        bIsShengXiao = false;
                        return false;
                    }
                }
            }

            // bIsShengXiao is written only here and in step 5; a failure in steps 1 to 4 leaves
            // the caller's value unchanged.
            bIsShengXiao = true;

            // 登录成功
            return bRet;
        }

        /// <summary>
        /// 得到各个登录方式的名称
        /// </summary>
        /// <param name="sLogonType">登录方式编码</param>
        /// <param name="sLogonTypeMiaoShu">登录方式描述</param>
        /// <returns>成功返回TRUE，否则为FALSE</returns>
        static private bool GetLogonTypeMiaoShuShiXian(string sLogonType, ref string sLogonTypeMiaoShu)
        {
            // The code is a bit set: 1 plain password, 2 encryption card, 4 fingerprint, 8
            // certificate. Names are joined with '+' in that order; for example 5 gives the
            // plain-password name, then '+', then the fingerprint name.
            int iLogonType = 0;
            bool bIsYouLogonType = false;

            if ( sLogonType == null || sLogonType.Length == 0 )
            {
                return false;
            }

            iLogonType = Convert.ToInt32(sLogonType);
            // Zero is refused with text that replaces, rather than appends to, the output string.
            if (iLogonType == 0)
            {
                sLogonTypeMiaoShu = "无效登录方式";
                return false;
            }

            // Names are appended to sLogonTypeMiaoShu, so the caller must pass it empty or they
            // follow its existing text.
            if ((iLogonType & 1) != 0  )
            {
                if (bIsYouLogonType)
                {
                    sLogonTypeMiaoShu += "+明码";
                }
                else
                {
                    sLogonTypeMiaoShu += "明码";
                    bIsYouLogonType = true;
                }
            }
            if ((iLogonType & 2) != 0  )
            {
                if (bIsYouLogonType)
                {
                    sLogonTypeMiaoShu += "+加密卡";
                }
                else
                {
                    sLogonTypeMiaoShu += "加密卡";
                    bIsYouLogonType = true;
                }
            }
            if ((iLogonType & 4) != 0)
            {
                if (bIsYouLogonType)
                {
                    sLogonTypeMiaoShu += "+指纹";
                }
                else
                {
                    sLogonTypeMiaoShu += "指纹";
                    bIsYouLogonType = true;
                }
            }
            if ((iLogonType & 8) != 0)
            {
                if (bIsYouLogonType)
                {
                    sLogonTypeMiaoShu += "+证书";
                }
                else
                {
                    sLogonTypeMiaoShu += "证书";
                    bIsYouLogonType = true;
                }
            }

            // Reached when none of the four low bits is set, for example code 16.
            if (!bIsYouLogonType)
            {
                sLogonTypeMiaoShu = "无法识别的登录方式";
                return false;
            }
            return true;
        }

		/// <summary>
		/// 判断口令是否存在：如果输入了用户编号，则按用户编号查询口令，否则需要输入登录名与口令来判断
		/// </summary>
		/// <param name="sYongHuBiaoShi">用户标识</param>
        /// <param name="sYongHuDengLuMingCheng">用户登录名</param>
		/// <param name="sYongHuMiMa">用户密码</param>
        /// <param name="bClientEncoded">客户端是否加密</param>
        /// <param name="bServerEncoded">服务器端是否加密</param>
		/// <param name="bIsCheckPwd">是否需要验证口令</param>
		/// <returns>如果存在口令返回TRUE，否则返回False</returns>
		private bool YanZhengKouLing(ref string sYongHuBiaoShi,string sYongHuDengLuMingCheng, string sYongHuMiMa, bool bClientEncoded, bool bServerEncoded, bool bIsCheckPwd)
		{            
			bool bIsExistCode=false;
			bool bIsExistMiMa=false;
            // When an identifier is given, the empty-input check, the length check and both
            // encryptions are skipped, and the lookup goes by identifier.
            bool bIsExistUserBiaoShi = !string.IsNullOrEmpty(sYongHuBiaoShi) ;
            IEncrypt MMB = null;

            // 1.口令不符合规范，直接不执行查询操作，尝试减小系统开销
            if (!bIsExistUserBiaoShi)//不由编号登录
            {
                // && binds tighter than ||, so this fails when name and identifier are both empty,
                // or when the password is empty. Inside this branch the identifier is always
                // empty, so an empty name alone is enough.
                if ((sYongHuDengLuMingCheng == "" || sYongHuDengLuMingCheng == null) &&
                    (sYongHuBiaoShi == "" || sYongHuBiaoShi == null) ||
                    sYongHuMiMa == null || sYongHuMiMa == "")
                {
                    this.strTagOut = "用户名或口令为空";
                    return false;
                }
                // The length is measured on the password as received, before any encryption.
                if (sYongHuMiMa.Length<6)
                {
                    this.strTagOut = "口令长度小于6位数据，请重新输入。";
                    return false;
                }
                // The same encryptor runs once for each flag, so with both bClientEncoded and
                // bServerEncoded true the name and password pass through createEncryptor twice
                // before the lookup.
                MMB = EncryptFactory.getEncrypt("MMB");
                //客户端加密密钥（用户输入框中）
                if (bClientEncoded)
                {
                    if (sYongHuDengLuMingCheng != "" && sYongHuDengLuMingCheng != null)
                    {
                        sYongHuDengLuMingCheng = MMB.createEncryptor(sYongHuDengLuMingCheng,"","");
                    }
                    if (sYongHuMiMa != null && sYongHuMiMa != "")
                    {
                        sYongHuMiMa = MMB.createEncryptor(sYongHuMiMa,"","");
                    }
                }
                //服务器端加密密钥（页面或COOKIE中）
                if (bServerEncoded)
                {
                    if (sYongHuDengLuMingCheng != null && sYongHuDengLuMingCheng != "")
                    {
                        sYongHuDengLuMingCheng = MMB.createEncryptor(sYongHuDengLuMingCheng,"","");
                    }
                    if (sYongHuMiMa != null && sYongHuMiMa != "")
                    {
                        sYongHuMiMa = MMB.createEncryptor(sYongHuMiMa,"","");
                    }
                }
            }

            string strErrorTmp = "";
            // Both branches call OpenData with the same arguments. Only the name-based branch
            // copies the record's BiaoShi back into sYongHuBiaoShi, which the employment check and
            // the caller then use.
            if (sYongHuBiaoShi == null || sYongHuBiaoShi == "")
            {
                strErrorTmp = objMiMa.OpenData(ref bIsExistMiMa, sYongHuBiaoShi, sYongHuDengLuMingCheng, sYongHuMiMa);
                if (strErrorTmp == "" || strErrorTmp == null)
                {
                    sYongHuBiaoShi =  objMiMa.BiaoShi.ToString();
                    bIsExistCode = true;
                }
                else
                {
                    bIsExistCode = false;
                }
            }
            else
            {
                strErrorTmp = objMiMa.OpenData(ref bIsExistMiMa, sYongHuBiaoShi, sYongHuDengLuMingCheng, sYongHuMiMa);
                if (strErrorTmp == "" || strErrorTmp == null)
                {
                    bIsExistCode = true;
                }
                else
                {
                    bIsExistCode = false;
                }
            }

            // An error string from OpenData is reported as a lookup error. A clean lookup with
            // bIsExistMiMa false gets the separate 'not set up' message.
            if (!bIsExistCode)
            {
                this.strTagOut = "检查用户口令表出错：" + strErrorTmp + this.strTagOut;
                return false;
            }
            if (!bIsExistMiMa)
            {
                this.strTagOut = "系统管理员尚未为你设置用户名与口令。";
                return false;
            }

			return bIsExistCode;		
		}
        /// <summary>
        /// 检查口令是否在有效期内
        /// 开始日期不为空，且小于当前日期
        /// 结束日期不为空，且大于当前日期
        /// 开始日期与结束日期都为空
        /// </summary>
        /// <returns></returns>
        private bool YanZhengKouLingYouXiaoQi()
        {
            // An empty or null date means no bound on that side. Both bounds are compared with the
            // local clock, and a start date in the future or an end date already past fails.
            if (this.objMiMa.KaiShiRiQi != null && this.objMiMa.KaiShiRiQi != "")
            {
                if (Convert.ToDateTime(this.objMiMa.KaiShiRiQi) > DateTime.Now)
                {
                    this.strTagOut = "你只有在[" + this.objMiMa.KaiShiRiQi +  "]之后才有权进入系统。";
                    return false;                
                }
            }
            if (this.objMiMa.JieShuRiQi != null && this.objMiMa.JieShuRiQi != "")
            {
                if (Convert.ToDateTime(this.objMiMa.JieShuRiQi) < DateTime.Now)
                {
                    this.strTagOut = "你已经无权进入系统，你的授权日期已经过期。";
                    return false;                
                }
            }
            return true;
        }

        /// <summary>
        /// 登录失败次数限制
        /// </summary>
        private long lngDengCuoCiShuoXianZhi = 5;

        /// <summary>
        /// 判断是否登录错误次数越限
        /// </summary>
        /// <returns></returns>
        private bool YanZhengKouLingDengCuoCiShu()
        {
            // A count of -1 skips the check. The account is blocked only when the count exceeds
            // the limit: with the default limit of 5, a count of 5 passes and 6 fails.
            if (this.objMiMa.DengCuoCiShu != -1)
            {
                if (this.objMiMa.DengCuoCiShu - this.DengCuoCiShuoXianZhi > 0)
                {
                    this.strTagOut = "密码错误过多，该帐号暂时禁止使用。请及时与系统管理员联系。";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证人员是否离职
        /// </summary>
        /// <param name="sBiaoShi">标识</param>
        /// <returns></returns>
        private bool YanZhengZaiLiZhiZhuangTai( string sBiaoShi )
        {
            // Single quotes in the identifier are doubled so the value stays inside one SQL string
            // literal; a null identifier becomes an empty literal.
            string strSQL= "select ZaiLiZhiZhuangTai " +
                            "From Dw_RenYuanLieBiao " +
                            "Where BiaoShi = '"+ (sBiaoShi ?? "").Replace("'", "''") +"'";

            // The using block disposes the data access object even when ExecuteScalar throws.
            using (Excellence.Framework.Database.PRITATODataAccess.DataAccessUtility objData = new Excellence.Framework.Database.PRITATODataAccess.DataAccessUtility(strCurFuWuQiBiaoShi))
            {
                object objLigou = objData.ExecuteScalar(strSQL);
                // Passes only when ZaiLiZhiZhuangTai is a number above zero. A missing row, a NULL
                // or a zero all fall through to the same failure message.
                if (objLigou != null && (objLigou != DBNull.Value && Convert.ToInt32(objLigou) > 0))
                {
                    return true;
                }                
            }
            strTagOut = "当前帐户不能登录";
            return false;            
        }
    }
}
