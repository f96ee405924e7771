using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Xunit;

// Hosts the site's own web/Login.aspx in-process (System.Web.Hosting) and posts the login form to it.
public class LoginHost : MarshalByRefObject {
	class PostRequest : SimpleWorkerRequest {
		byte [] body;
		public PostRequest (string page, string form, TextWriter output) : base (page, "", output) { body = Encoding.UTF8.GetBytes (form); }
		public override string GetHttpVerbName () { return "POST"; }
		public override byte [] GetPreloadedEntityBody () { return body; }
		public override bool IsEntireEntityBodyIsPreloaded () { return true; }
		public override string GetKnownRequestHeader (int index) {
			if (index == HeaderContentType) return "application/x-www-form-urlencoded";
			if (index == HeaderContentLength) return body.Length.ToString ();
			return base.GetKnownRequestHeader (index);
		}
	}

	public string Post (string page, string form) {
		StringWriter output = new StringWriter ();
		HttpRuntime.ProcessRequest (new PostRequest (page, form, output));
		return HttpUtility.HtmlDecode (output.ToString ());
	}

	static LoginHost host;
	public static LoginHost Get () {
		if (host != null)
			return host;
		string site = Path.Combine (Path.GetTempPath (), "jaldador-site-" + Guid.NewGuid ().ToString ("N"));
		string web = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "../../../../web");
		Directory.CreateDirectory (Path.Combine (site, "bin"));
		File.Copy (Path.Combine (web, "Login.aspx"), Path.Combine (site, "Login.aspx"));
		File.WriteAllText (Path.Combine (site, "web.config"), File.ReadAllText (Path.Combine (web, "web.config")).Replace ("Database=jaldador;", "Database=jaldador_test;"));
		foreach (string dll in Directory.GetFiles (AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
			File.Copy (dll, Path.Combine (site, "bin", Path.GetFileName (dll)));
		return host = (LoginHost)ApplicationHost.CreateApplicationHost (typeof (LoginHost), "/", site);
	}
}

public class LoginTests {
	static string LogOn (string name, string password, string loginType) {
		string form = "__EVENTTARGET=&Login_UserName=" + Uri.EscapeDataString (name) + "&Login_LoginType=" + loginType
			+ "&Login_Password=" + Uri.EscapeDataString (Convert.ToBase64String (Encoding.UTF8.GetBytes (password)));
		return LoginHost.Get ().Post ("Login.aspx", form);
	}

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
		Db.Exec ("update DW_MiMa set DengCuoCiShu=0 where BiaoShi=2");
		int before = int.Parse (LogCount (1));
		Assert.Contains ("密码不正确", LogOn ("admin", "wrong-password", "1"));
		Assert.Equal ((before + 1).ToString (), LogCount (1));
		Assert.Equal ("1", Db.Scalar ("select DengCuoCiShu from DW_MiMa where BiaoShi=2"));
		LogOn ("admin", "admin123", "1");
		Assert.Equal ("0", Db.Scalar ("select DengCuoCiShu from DW_MiMa where BiaoShi=2"));
	}

	[Fact]
	public void LoginRulesRefuse () {
		Assert.Contains ("用户登陆名称不能为空。", LogOn ("", "admin123", "1"));
		Assert.Contains ("该帐号只能以明码登录，或与管理员联系。", LogOn ("admin", "admin123", "2"));
		Db.Exec ("update DW_MiMa set DengCuoCiShu=6 where BiaoShi=2");
		try {
			Assert.Contains ("密码错误过多，该帐号暂时禁止使用。", LogOn ("admin", "admin123", "1"));
		}
		finally {
			Db.Exec ("update DW_MiMa set DengCuoCiShu=0 where BiaoShi=2");
		}
	}
}
