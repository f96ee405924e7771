/*
 * Handles one web-form login: it reads the login name and a Base64-encoded password from the
 * posted form, falls back to the Windows-authenticated user name when no name is posted, and reads
 * the chosen login type from a hidden field on the current page. Logon runs the checks in a fixed
 * order: the password check through MingMa, then a match between the posted and stored login
 * types, then the user checks through CheckUser. The user checks fill the instance fields and copy
 * them into session state under the "Cache:" keys. Failures of these three steps, and success, are
 * written to a login log and to the stored password record. Errors are reported through
 * strOutputError, so callers read it when Logon returns false.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using Excellence.Framework.Database.PRITATODataAccess;
using PRITATO.JALDADOR.Manager.QuanXianGuanLi;
using PRITATO.JALDADOR.Manager.RenYuanGuanLi;
using PRITATO.JALDADOR.Manager.Logon;
using PRITATO.JALDADOR.Manager.RiZhiGuanLi;
using PRITATO.JALDADOR.Manager.Common;

namespace PRITATO.JALDADOR.Manager.Logon
{
    /// <summary>
    /// Holds the state of a single login attempt for one HttpContext. Fields start with defaults
    /// (node "99999", secrecy level "-1", the style1 paths) and keep them unless the checks
    /// overwrite them, so the getters can return defaults after a failed Logon.
    /// </summary>
    public class CLogon
    {
        /// <summary>
        /// Session keys written in CheckUserInfo; pages that read the logged-in user must use the
        /// same strings.
        /// </summary>
        private const string USERCODE = "Cache:UserCode";//用户登录
        private const string USERBIAOSHI = "Cache:UserBiaoShi";//用户标识
        private const string USERPWD = "Cache:UserPWD";//用户密码

        private const string USERNAME = "Cache:UserName";//用户姓名
        private const string USERNAMETITLE = "Cache:UserTitle";//用户名称头
        private const string USERJIEDIANBIAOSHI = "Cache:UserJieDianBiaoShi";//用户节点编号
        private const string USERJIEDIANJIBIE = "Cache:UserJieDianJiBie";//用户节点级别
        private const string USERDEPT = "Cache:UserDept";//用户部门
        private const string ZUBIEBIAOSHI = "Cache:ZuBieBiaoShi";//用户组别编号
        private const string USERTYPE = "Cache:UserType";//用户性质
        private const string USERSTYLE = "Cache:UserStyle";//用户样式
        private const string USERWANGZHAN = "Cache:UserWangZhan";//用户网站
        private const string USERWEBSTYLE = "Cache:UserWebStyle";//用户风格

        private const string USERMIJI = "Cache:UserMiJi";//用户秘级
        private const string LOGINTYPE = "Cache:LoginType";
        private const string LOGINTYPEMIAOSHU = "Cache:LoginTypeMiaoShu";
        private const string ISSYSADMIN = "Cache:IsSysAdmin";//是否是管理员
        private const string ModuleRight = "Cache:ModuleRight";

        /// <summary>
        /// Every method goes through this context for the form, server variables, handler page,
        /// session and response, so an instance belongs to the request it was built for.
        /// </summary>
        private HttpContext Context;
        public string YongHuBiaoShi { get { return strYongHuBiaoShi; } }
        public string YongHuJiLuLeiXing { get { return strYongHuJiLuLeiXing; } }
        public string YongHuJieDianBiaoShi { get { return strYongHuJieDianBiaoShi; } }
        public string YongHuMingCheng { get { return strYongHuMingCheng; } }
        public string YongHuDenLuMingCheng { get { return strYongHuDenLuMingCheng; } }
        public string YongHuZhiWu { get { return strYongHuZhiWu; } }
        public string YongHuMiMa { get { return strYongHuMiMa; } }
        public string YongHuMiJi { get { return strYongHuMiJi; } }
        public string YongHuBuMeng { get { return strYongHuBuMeng; } }
        public string DengLuFangShi { get { return strSetUserDengLuFangShi; } }
        public int LonginType { get { return intLoginType; } }
        public string LoginTypeMiaoShu { get { return strLoginTypeMiaoShu; } }
        /// <summary>
        /// Write-only; the value is handed to MingMa before the password check.
        /// </summary>
        public long DengCuoCiShuoXianZhi { set { lngDengCuoCiShuoXianZhi = value; } }
        public string DengCuoCiShu { get { return strDengCuoCiShu; } }
        public string YongHuDengLuMoShi { get { return strYongHuDengLuMoShi; } }

        private string strYongHuBiaoShi = "";
        private string strYongHuJieDianBiaoShi = "99999";
        private string strYongHuJieDianJiBie = "";
        private string strYongHuJiLuLeiXing = "";
        private string strYongHuMingCheng = "";
        private string strYongHuDenLuMingCheng = "";
        private string strYongHuZhiWu = "";
        private string strYongHuMiMa = "";
        private string strYongHuMiJi = "-1";
        private string strYongHuBuMeng = "";
        private string strYongHuYangShi = "/styles/style1";
        private string strYongHuWebYangShi = "/webstyles/style1";
        private string strYongHuDengLuMoShi = "0";
        private string strSetUserDengLuFangShi = null;
        private int intLoginType = 0;
        private string strLoginTypeMiaoShu = null;

        /// <summary>
        /// Limit passed to MingMa.DengCuoCiShuoXianZhi, 5 unless the property is set first.
        /// </summary>
        private long lngDengCuoCiShuoXianZhi = 5;
        private string strDengCuoCiShu = null;
        public string strOutputError = "";
        /// <summary>
        /// Stays true in this class, so Logon always asks MingMa to check the password.
        /// </summary>
        private bool bCheckPwd = true;

        /// <summary>
        /// When true, CheckDengLuFangShi accepts any login type without comparing. The two encoding
        /// flags are passed to MingMa.Logon unchanged.
        /// </summary>
        public bool isRegister = false;
        public bool ClientEncoded = false;
        public bool ServerEncoded = true;

        public CLogon(HttpContext aoContext)
        {
            Context = aoContext;
        }

        /// <summary>
        /// Returns true only when every check passes and both log writes succeed. A non-empty
        /// identifier argument allows an empty posted name and password.
        /// </summary>
        public bool Logon(string YongHuBiaoShi)
        {
            strYongHuBiaoShi = YongHuBiaoShi;
            bool isDeclare = true;

            strYongHuDenLuMingCheng = Context.Request.Form["Login_UserName"];
            
            // Needs either an identifier argument or a posted login name.
            if (string.IsNullOrEmpty(YongHuBiaoShi) && (strYongHuDenLuMingCheng == null || strYongHuDenLuMingCheng == ""))
            {
                strOutputError = "用户登陆名称不能为空。";
                return false;
            }
            if (string.IsNullOrEmpty(strYongHuDenLuMingCheng))
            {
                String str = Context.Request.ServerVariables["AUTH_USER"].ToString();
                int iLoc = str.LastIndexOf("\\");
                if (!(iLoc > 0))
                    iLoc = str.LastIndexOf("/");
                if(iLoc>0)
                    strYongHuDenLuMingCheng = str.Substring(iLoc+1,str.Length-iLoc-1);
            }
            // The posted password is Base64 text decoded with the system default code page; "MTIz"
            // becomes bytes 0x31 0x32 0x33, that is "123".
            strYongHuMiMa = Context.Request.Form["Login_Password"];
            try
            {
                if (!string.IsNullOrEmpty(strYongHuMiMa))
                {
                    byte[] pwd = Convert.FromBase64String(strYongHuMiMa);
                    strYongHuMiMa = System.Text.Encoding.Default.GetString(pwd);
                }

            }
            catch (FormatException)
            {
                // Invalid Base64 ends the attempt here, before anything is logged.
                strOutputError = "用户登陆密码验证失败";
                return false;
            }

            // Tested after decoding, and only when no identifier was passed in.
            if (string.IsNullOrEmpty(YongHuBiaoShi) && (strYongHuMiMa == null || strYongHuMiMa == ""))
            {
                strOutputError = "用户登陆密码不能为空。";
                return false;
            }

            // Needs the current handler to be a Page holding a HiddenField with id
            // Login_LoginType.
            string LoginType = ((System.Web.UI.WebControls.HiddenField)(((System.Web.UI.Page)Context.Handler).FindControl("Login_LoginType"))).Value;
            if (string.IsNullOrEmpty(LoginType))
            {
                strOutputError = "没有选择登录类型。";
                return false;
            }

            // Convert.ToInt32 throws on text that is not a whole number, so the field must hold
            // digits.
            intLoginType = Convert.ToInt32(LoginType);

            // The password check has to run first, because it sets the stored login method and its
            // description used by CheckDengLuFangShi, and the identifier used by CheckUserInfo.
            isDeclare = LogonByMingMa(ref strYongHuBiaoShi, this.bCheckPwd);
            if (!isDeclare)
            {
                RecLogonLog(isDeclare);//失败，纪录日志
                return false;
            }
            isDeclare = CheckDengLuFangShi();
            if (!isDeclare)
            {
                RecLogonLog(isDeclare);//失败，纪录日志
                return false;
            }
            if (!CheckUserInfo())
            {
                RecLogonLog(false);//失败，纪录日志
                return false;
            }

            // On success the result depends on logging: if a log write fails, Logon returns false
            // even though session state is already filled.
            isDeclare = RecLogonLog(isDeclare);//成功，纪录日志
            return isDeclare;
        }

        /// <summary>
        /// Overload that always checks the password.
        /// </summary>
        private bool LogonByMingMa(ref string sRenYuanBiaoShi)
        {
            return LogonByMingMa(ref sRenYuanBiaoShi,true);
        }

        /// <summary>
        /// MingMa gets a copy of the identifier by ref, so the caller's argument keeps its value.
        /// On success the identifier, stored login method and error count are read from
        /// oMingMa.MiMa.
        /// </summary>
        private bool LogonByMingMa(ref string sRenYuanBiaoShi,bool bIsCheckPwd)
        {
            bool isSuccess = true;
            string szRenYuanBiaoShi=sRenYuanBiaoShi;
            bool bIsRenYuanBiaoShiHaveValue= !string.IsNullOrEmpty(sRenYuanBiaoShi);
            MingMa oMingMa = new MingMa(Context);
            oMingMa.DengCuoCiShuoXianZhi = lngDengCuoCiShuoXianZhi;
            if (!oMingMa.Logon(ref szRenYuanBiaoShi,
                                        strYongHuDenLuMingCheng,
                                        strYongHuMiMa,
                                        ClientEncoded,
                                        ServerEncoded,bIsCheckPwd, 
                                        ref isSuccess))
            {
                // MingMa failing with isSuccess false means a forced password change. The written
                // page shrinks the window, opens the change dialog with the identifier in the
                // query string, and then reloads. Response.End stops the request, so Logon's
                // remaining steps and logging do not run.
                if (!isSuccess)
                {
                    //返回状态为0时，进入密码修改页面
                    Context.Response.Write("<html>");
                    Context.Response.Write("<head>");
                    Context.Response.Write("<title>密码修改</title>");
                    Context.Response.Write("</head>");
                    Context.Response.Write("<script>");
                    Context.Response.Write("try{");
                    Context.Response.Write("window.moveTo(window.screen.width/2,window.screen.height/2);");
                    Context.Response.Write("window.resizeTo(1,1);");
                    Context.Response.Write("alert('第一次登录，请修改密码！');");
                    Context.Response.Write("window.showModalDialog('CPCNSJHSKS/RenYuanGuanLi/MiMa/InitMiMaForm.aspx?UserBiaoShi=" + szRenYuanBiaoShi + "&rnd=' + Math.random(),'logon','dialogHeight:400px;dialogWidth:480px;status:no;resizable:no;help:no;center:yes');");
                    Context.Response.Write("alert('请以新密码登录系统！');");
                    Context.Response.Write("document.location = document.location;");
                    Context.Response.Write("}catch(e){}");
                    Context.Response.Write("</script>");
                    Context.Response.Write("<body>");
                    Context.Response.Write("</body>");
                    Context.Response.End();
                }
                else
                {
                    strOutputError = oMingMa.strTagOut;
                }
                return false;
            }
            // Sets the field directly; this is the identifier later checks and the log use.
            strYongHuBiaoShi = oMingMa.MiMa.BiaoShi.ToString();
            strSetUserDengLuFangShi = oMingMa.MiMa.DengLuFangShi.ToString();
            strDengCuoCiShu = oMingMa.MiMa.DengCuoCiShu.ToString();
            MingMa.GetLogonTypeMiaoShu(strSetUserDengLuFangShi,
                ref strLoginTypeMiaoShu);

            // The name lookup runs only for a caller-supplied identifier that parses as a long, so
            // only the parsed number enters the query text. CheckUserInfo later replaces this
            // name, so it is seen only when a later check fails and the failure is logged.
            if (bIsRenYuanBiaoShiHaveValue)
            {
                long lRenYuanBiaoShi;
                if (long.TryParse(sRenYuanBiaoShi, out lRenYuanBiaoShi))
                {
                    using (DataAccessUtility db = new DataAccessUtility("PRITATO_JALDADOR"))
                    {
                        strYongHuMingCheng = db.ExecuteScalar("select RenYuanMingCheng from DW_RenYuanLieBiao where BiaoShi=" + lRenYuanBiaoShi.ToString()).ToString();
                    }
                }
            }
                
            return true;
        }

        //检查登录方式是否与管理员默认方式一致
        private bool CheckDengLuFangShi()
        {
            //管理员默认登录方式
            string sAdminset = this.strSetUserDengLuFangShi;
            string AdminLogonType;
            int iRight = 0;
            // The register bypass comes before the empty check, so a missing stored method does
            // not matter then.
            if (isRegister)
                return true;
            if (sAdminset == null || sAdminset.Length == 0)
            {
                //数据库取得的登录方式为空
                strOutputError = "数据库取得的登录方式为空";
                return false;
            }
            AdminLogonType = sAdminset.Trim();

            //客户端登录方式
            string ClientLogonType;
            // Logon has already rejected an empty value, so only null is tested here.
            ClientLogonType = ((System.Web.UI.WebControls.HiddenField)(((System.Web.UI.Page)Context.Handler).FindControl("Login_LoginType"))).Value;
            if (ClientLogonType == null)
            {
                strOutputError = "客户端登录方式为空";
                return false;
            }

            CheckUser user = new CheckUser();
            // CheckUser compares the client type with the stored one. iRight, set by ref, picks
            // the message.
            if (!user.CheckDengLuFangShi(Convert.ToInt32(ClientLogonType),
                                        Convert.ToInt32(AdminLogonType),ref iRight))
            {
                if (strLoginTypeMiaoShu == null || strLoginTypeMiaoShu.Length == 0)
                {
                    strOutputError = "客户端选择的登录方式与管理员设置的登录方式不一致。";
                }
                else
                {
                    // With iRight 0 the account is limited to the described method; any other
                    // value means combinations of the described methods are allowed.
                    if (iRight == 0)
                        strOutputError ="该帐号只能以" + strLoginTypeMiaoShu + "登录，或与管理员联系。";
                    else
                        strOutputError = "该帐号能以" + strLoginTypeMiaoShu + "不同组合登录，或与管理员联系。";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each check returns false on its first failure with CheckUser's strTagOut as the error.
        /// Session is filled before the licence check, so a licence failure returns false with
        /// session values already written.
        /// </summary>
        private bool CheckUserInfo()
        {
            bool lngSysAdmin = false;
            CheckUser user = new CheckUser();

            //经确认
            //由于经过搜索
            //所以在进行管理员的判断的时候
            //必须以strYongHuBiaoShi为标准
            //不能使用strYongHuDenLuMingCheng
            if (strYongHuBiaoShi == "" || strYongHuBiaoShi == null)
            {
                strOutputError = "获取不到用户标识,明码登录失败";
                return false;
            }

            // lngSysAdmin is filled by ref and later stored in session as a bool.
            if (!user.CheckAdministrator(strYongHuDenLuMingCheng, strYongHuBiaoShi, ref lngSysAdmin))
            {
                strOutputError = user.strTagOut;
                return false;
            }
            if (!user.CheckXingZhengXinXi(strYongHuBiaoShi))
            {
                strOutputError = user.strTagOut;
                return false;
            }
            // May replace the "-1" default secrecy level with the one for the login type.
            if (!user.CheckUserMiJi(intLoginType, ref strYongHuMiJi))
            {
                strOutputError = user.strTagOut;
                return false;
            }
            if (!user.CheckDengLuFengGe(strYongHuBiaoShi))
            {
                strOutputError = user.strTagOut;
                return false;
            }
            // Values are copied from CheckUser only after all four checks pass.
            strYongHuJiLuLeiXing = user.JiLuLeiXing.ToString();
            strYongHuMingCheng = user.MingCheng.ToString();
            strYongHuJieDianBiaoShi = user.JieDianBiaoShi.ToString();
            strYongHuJieDianJiBie = user.JieDianJiBie.ToString();
            strYongHuZhiWu = user.MingChengBiaoTi.ToString();
            strYongHuBuMeng = user.BuMengMingCheng.ToString();
            strYongHuYangShi = user.YongHuYangShi.ToString();
            strYongHuWebYangShi = user.YongHuWebYangShi.ToString();
            strYongHuDengLuMoShi = user.DengLuMoShi.ToString();
            CQuanXians ClassQuanXian = new CQuanXians("PRITATO_JALDADOR");
            // Permission table built from the identifier and node level. It is stored under a key
            // made from "Cache:ModuleRight" plus the database name, not the ModuleRight constant
            // alone.
            Hashtable htQuanXian = ClassQuanXian.GetHtQuanXian(strYongHuBiaoShi, strYongHuJieDianJiBie);
            CUserObject userObj = new CUserObject();

            Context.Session[USERCODE] = strYongHuDenLuMingCheng;
            Context.Session[USERPWD] = strYongHuMiMa;//去掉编码
            Context.Session[USERBIAOSHI] = strYongHuBiaoShi;
            Context.Session[USERNAME] = strYongHuMingCheng;
            Context.Session[USERDEPT] = strYongHuBuMeng; //用户所在部门
            // The group key gets the department name, the same value as USERDEPT.
            Context.Session[ZUBIEBIAOSHI] = strYongHuBuMeng;
            Context.Session[USERJIEDIANBIAOSHI] = strYongHuJieDianBiaoShi; //用户所在节点标识
            Context.Session[USERJIEDIANJIBIE] = strYongHuJieDianJiBie; //用户所在节点等级
            Context.Session[USERTYPE] = strYongHuJiLuLeiXing; //用户所在记录类型
            Context.Session[USERNAMETITLE] = strYongHuZhiWu; //用户所在名称标题
            Context.Session[USERSTYLE] = strYongHuYangShi; //用户的样式
            Context.Session[USERWEBSTYLE] = strYongHuWebYangShi; //用户的样式

            Context.Session[USERMIJI] = strYongHuMiJi;
            Context.Session[ISSYSADMIN] = lngSysAdmin;
            Context.Session[LOGINTYPE] = intLoginType.ToString();
            Context.Session[LOGINTYPEMIAOSHU] = strLoginTypeMiaoShu;
            Context.Session["Cache:ModuleRight:PRITATO_JALDADOR"] = htQuanXian;
            

            // The licence check runs last; its returned text becomes the error when retState stays
            // false.
            CProductLicence objProdLicence = new CProductLicence();
            bool retState = false;
            string strTmp = objProdLicence.LogonCheckLicence(ref retState);
            if (!retState)
            {
                strOutputError = strTmp;
                return false;
            }
            objProdLicence = null;
            return true;
        }

        /// <summary>
        /// Writes one login record and then updates the password record. Success is status 0,
        /// failure 1, and login and exit times both take the current time.
        /// </summary>
        private bool RecLogonLog(bool bIsDengLuChengGong)
        {
            string _sRetMsg = "";
            //记录日志登录
            CDengLuRiZhi LogonLog = new CDengLuRiZhi();
            // The error count is set only after a successful MingMa check, so earlier failures
            // leave CiShu unset.
            if (!string.IsNullOrEmpty(strDengCuoCiShu))
                LogonLog.CiShu = Convert.ToInt64(strDengCuoCiShu);
            LogonLog.DengLuMingCheng = (strYongHuDenLuMingCheng ?? "").ToString();
            LogonLog.YongHuMingCheng = strYongHuMingCheng.ToString();
            LogonLog.DengLuFangShi = intLoginType;
            // Only the password length is kept: "abc" is logged as "***". A null or empty password
            // is kept as it is.
            LogonLog.CuoMiMa = string.IsNullOrEmpty(strYongHuMiMa) ? strYongHuMiMa : new string('*', strYongHuMiMa.Length);
            LogonLog.IP = Context.Request.UserHostAddress;
            LogonLog.ZhanBianHao = "";
            LogonLog.DengLuShiJian = DateTime.Now.ToString();
            LogonLog.WangKaBiaoShi = CMACAddress.GetMACAddress(LogonLog.IP);
            
            if (bIsDengLuChengGong == true)
            {
                LogonLog.ZhuangTai = 0;
            }
            else
            {
                LogonLog.ZhuangTai = 1;
            }
            LogonLog.TuiChuShiJian = DateTime.Now.ToString();
            // Uses the identifier MingMa may have replaced; Convert.ToInt64 throws if it is not
            // numeric.
            if (!string.IsNullOrEmpty(YongHuBiaoShi))
                LogonLog.BeiYongZi = Convert.ToInt64(YongHuBiaoShi);
            _sRetMsg = LogonLog.SaveData();
            //如果写日志失败
            if (_sRetMsg != "")
            {
                // Appends to any earlier error so the reason for the failed login is kept
                // alongside the log error.
                strOutputError = strOutputError + "写日志出错" + _sRetMsg;
                return false;
            }

            //修改用户密码登录信息
            CMiMas IoRenYuan = new CMiMas();
            // A missing error count is sent as "0".
            string szDengCuoCiShu = string.IsNullOrEmpty(strDengCuoCiShu) ? "0" : strDengCuoCiShu;
            _sRetMsg = IoRenYuan.UpdateMiMaForDengLu(bIsDengLuChengGong,
                                                    strYongHuDenLuMingCheng,
                                                    strYongHuMiMa,
                                                    szDengCuoCiShu);
            if (_sRetMsg != "")
            {
                // Unlike the log error above, this replaces strOutputError rather than appending.
                strOutputError ="修改密码信息出错" + _sRetMsg;
                return false;
            }
            return true;
        }
    }

}
