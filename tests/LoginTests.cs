/*
 * Runs the site's login page and first-login password page inside an ASP.NET host built in a fresh
 * temporary folder, then posts form data to them and reads the rendered HTML. LoginHost derives
 * from MarshalByRefObject, so the instance returned by ApplicationHost lives in the host's
 * application domain and Post calls cross into it. The host is built once on first use and cached
 * in a static field, so every test in the run shares it. The tests drive logins, lockouts and
 * first-time password setting through the pages, then check the login log, error counter and
 * password rows directly with Db.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Xunit;

// Hosts the site's own pages (web/Login.aspx, the first-login page) in-process (System.Web.Hosting) and posts their forms.
public class LoginHost : MarshalByRefObject {
	/// <summary>
	/// Turns the simple GET-only worker request into a form POST whose body is fully preloaded.
	/// </summary>
	class PostRequest : SimpleWorkerRequest {
		byte [] body;
		public PostRequest (string page, string query, string form, TextWriter output) : base (page, query, output) { body = Encoding.UTF8.GetBytes (form); }
		public override string GetHttpVerbName () { return "POST"; }
		public override byte [] GetPreloadedEntityBody () { return body; }
		public override bool IsEntireEntityBodyIsPreloaded () { return true; }
		public override string GetFilePath () { return GetUriPath (); }
		public override string GetKnownRequestHeader (int index) {
			// The form content type and exact length let ASP.NET parse the body into form fields.
			if (index == HeaderContentType) return "application/x-www-form-urlencoded";
			if (index == HeaderContentLength) return body.Length.ToString ();
			return base.GetKnownRequestHeader (index);
		}
	}

	public string Post (string page, string form, string query = "") {
		StringWriter output = new StringWriter ();
		HttpRuntime.ProcessRequest (new PostRequest (page, query, form, output));
		// Decoding entities lets the tests match message text with Assert.Contains.
		return HttpUtility.HtmlDecode (output.ToString ());
	}

	static LoginHost host;
	public static LoginHost Get () {
		if (host != null)
			return host;
		string site = Path.Combine (Path.GetTempPath (), "jaldador-site-" + Guid.NewGuid ().ToString ("N"));
		// The site pages are read from a web folder four levels above the test binaries.
		string web = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "../../../../web");
		Directory.CreateDirectory (Path.Combine (site, "bin"));
		Directory.CreateDirectory (Path.Combine (site, "CPCNSJHSKS/RenYuanGuanLi/MiMa"));
		foreach (string page in new [] { "Login.aspx", "CPCNSJHSKS/RenYuanGuanLi/MiMa/InitMiMaForm.aspx" })
			File.Copy (Path.Combine (web, page), Path.Combine (site, page));
		// The copied configuration points the site at the jaldador_test database instead of
		// jaldador.
		File.WriteAllText (Path.Combine (site, "web.config"), File.ReadAllText (Path.Combine (web, "web.config")).Replace ("Database=jaldador;", "Database=jaldador_test;"));
		// The host domain loads LoginHost and the project code from the site's bin folder, so
		// every test assembly is copied there.
		foreach (string dll in Directory.GetFiles (AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
			File.Copy (dll, Path.Combine (site, "bin", Path.GetFileName (dll)));
		return host = (LoginHost)ApplicationHost.CreateApplicationHost (typeof (LoginHost), "/", site);
	}
}

public class LoginTests {
	/// <summary>
	/// The password is sent Base64-encoded from its UTF-8 bytes; both it and the name are
	/// URL-escaped because Base64 can contain +, / and =.
	/// </summary>
	static string LogOn (string name, string password, string loginType) {
		string form = "__EVENTTARGET=&Login_UserName=" + Uri.EscapeDataString (name) + "&Login_LoginType=" + loginType
			+ "&Login_Password=" + Uri.EscapeDataString (Convert.ToBase64String (Encoding.UTF8.GetBytes (password)));
		return LoginHost.Get ().Post ("Login.aspx", form);
	}

	/// <summary>
	/// ZhuangTai 0 counts successful logins for admin and 1 counts failed ones.
	/// </summary>
	static string LogCount (int zhuangTai) {
		return Db.Scalar ("select count(*) from G_DengLuRiZhi where DengLuMingCheng='admin' and ZhuangTai=" + zhuangTai);
	}

	[Fact]
	public void AdministratorLogsInAndIsLoggedOnce () {
		int before = int.Parse (LogCount (0));
		string page = LogOn ("admin", "admin123", "1");
		Assert.Contains ("已登录：系统管理员，节点 2，登录方式 1", page);
		Assert.Equal ((before + 1).ToString (), LogCount (0));
	}

	[Fact]
	public void WrongPasswordIsRefusedLoggedOnceAndCountedOnce () {
		// Resetting admin's error counter (BiaoShi 2) makes the counter expectations exact.
		Db.Exec ("update DW_MiMa set DengCuoCiShu=0 where BiaoShi=2");
		int before = int.Parse (LogCount (1));
		Assert.Contains ("密码不正确", LogOn ("admin", "wrong-password", "1"));
		Assert.Equal ((before + 1).ToString (), LogCount (1));
		// One wrong password raises the counter from 0 to 1, and the next correct login sets it
		// back to 0.
		Assert.Equal ("1", Db.Scalar ("select DengCuoCiShu from DW_MiMa where BiaoShi=2"));
		LogOn ("admin", "admin123", "1");
		Assert.Equal ("0", Db.Scalar ("select DengCuoCiShu from DW_MiMa where BiaoShi=2"));
	}

	[Fact]
	public void LoginRulesRefuse () {
		Assert.Contains ("用户登陆名称不能为空。", LogOn ("", "admin123", "1"));
		// Login type 2 is refused for this account.
		Assert.Contains ("该帐号只能以明码登录，或与管理员联系。", LogOn ("admin", "admin123", "2"));
		// A counter of 6 locks the account even with the correct password; the finally block
		// clears it so later tests can still log in.
		Db.Exec ("update DW_MiMa set DengCuoCiShu=6 where BiaoShi=2");
		try {
			Assert.Contains ("密码错误过多，该帐号暂时禁止使用。", LogOn ("admin", "admin123", "1"));
		}
		finally {
			Db.Exec ("update DW_MiMa set DengCuoCiShu=0 where BiaoShi=2");
		}
	}

	/// <summary>
	/// The user id travels in the query string, the new password and its confirmation in the form.
	/// </summary>
	static string SetMiMa (string userBiaoShi, string xinMiMa, string queRenMiMa) {
		return LoginHost.Get ().Post ("CPCNSJHSKS/RenYuanGuanLi/MiMa/InitMiMaForm.aspx", "XinMiMa=" + xinMiMa + "&QueRenMiMa=" + queRenMiMa, "UserBiaoShi=" + userBiaoShi);
	}

	[Fact]
	public void NewAccountSetsItsPasswordOnTheFirstLoginPage () {
		// A new person: organisation node, personnel row, then a password row whose ShengXiao of 0
		// marks the password as not yet in effect.
		Db.Exec ("insert into DW_JiGouFenLei (HangBiaoShi,JiLuLeiXing,JieDianBiaoShi,BiaoShi,MingCheng,YiJiDanWeiBiaoShi,YiJiDanWeiJieDianBiaoShi,JieDianJiBie,XianShi,ZaiLiZhiZhuangTai,ZhuGangWeiBiaoZhi,MiJi) values (9701,2,9701,9701,'新用户',1,1,2,1,1,1,0)");
		Db.Exec ("insert into DW_RenYuanLieBiao (HangBiaoShi,BiaoShi,RenYuanMingCheng,ZaiLiZhiZhuangTai,RenYuanZhuangTai,SuoShuJiGouBiaoShi) values (9701,9701,'新用户',1,1,1)");
		PersonnelTests.SaveMiMa (9701, "xinyonghu", "xinyonghu", "xinyonghu");
		Db.Exec ("update DW_MiMa set DengLuFangShi=1,DengCuoCiShu=0,ShengXiao=0 where BiaoShi=9701");
		string page = LogOn ("xinyonghu", "secret-9701", "1");
		Assert.Contains ("第一次登录，请修改密码！", page);
		// The page links to the first-login form with the user's id in the query string.
		Assert.Contains ("CPCNSJHSKS/RenYuanGuanLi/MiMa/InitMiMaForm.aspx?UserBiaoShi=9701&", page);

		string stored = Db.Scalar ("select YongHuMiMa from DW_MiMa where BiaoShi=9701");
		Assert.Contains ("两次输入的密码不一致。", SetMiMa ("9701", "xinmima01", "xinmima02"));
		// Mismatched entries leave the stored password unchanged.
		Assert.Equal (stored, Db.Scalar ("select YongHuMiMa from DW_MiMa where BiaoShi=9701"));
		Assert.Contains ("密码已设置，请以新密码登录系统。", SetMiMa ("9701", "xinmima01", "xinmima01"));
		Assert.Equal ("1", Db.Scalar ("select ShengXiao from DW_MiMa where BiaoShi=9701"));
		// Setting the password turns ShengXiao to 1 and does not store the plain text.
		Assert.NotEqual ("xinmima01", Db.Scalar ("select YongHuMiMa from DW_MiMa where BiaoShi=9701"));
		Assert.Contains ("已登录：新用户", LogOn ("xinyonghu", "xinmima01", "1"));
		// Once the new password is in effect, the earlier one is refused.
		Assert.Contains ("密码不正确", LogOn ("xinyonghu", "secret-9701", "1"));
	}

	[Fact]
	public void FirstLoginPageRefuses () {
		Assert.Contains ("新密码不能为空。", SetMiMa ("2", "", ""));
		// Five characters are too short; six is the minimum.
		Assert.Contains ("口令长度小于6位数据", SetMiMa ("2", "abc12", "abc12"));
		Assert.Contains ("没有该帐号。", SetMiMa ("987654", "xinmima01", "xinmima01"));
		// A non-numeric id is answered as an unknown account.
		Assert.Contains ("没有该帐号。", SetMiMa ("abc", "xinmima01", "xinmima01"));
		string stored = Db.Scalar ("select YongHuMiMa from DW_MiMa where BiaoShi=2");
		// Admin's password is already in effect, so the page refuses and the stored value stays
		// the same.
		Assert.Contains ("该帐号的口令已经生效，不能在此设置。", SetMiMa ("2", "xinmima01", "xinmima01"));
		Assert.Equal (stored, Db.Scalar ("select YongHuMiMa from DW_MiMa where BiaoShi=2"));
	}
}
