<%@ Page Language="C#" EnableEventValidation="false" %>
<%@ Import Namespace="PRITATO.JALDADOR.Manager.Logon" %>
<script runat="server">
	// The site's login page: CLogon reads Login_UserName, Login_Password (Base64) and the HiddenField Login_LoginType.
	protected void Page_Load (object sender, EventArgs e) {
		if (Request.HttpMethod != "POST")
			return;
		CLogon logon = new CLogon (Context);
		if (logon.Logon (""))
			Result.Text = Server.HtmlEncode ("已登录：" + Session ["Cache:UserName"] + "，节点 " + Session ["Cache:UserJieDianBiaoShi"] + "，登录方式 " + Session ["Cache:LoginType"]);
		else
			Result.Text = Server.HtmlEncode (logon.strOutputError);
	}
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>JALDADOR 登录</title></head>
<body>
	<form id="LoginForm" runat="server" onsubmit="var p=document.getElementById('Login_Password');p.value=btoa(unescape(encodeURIComponent(p.value)));">
		<asp:HiddenField ID="Login_LoginType" runat="server" Value="1" />
		<p>用户名 <input type="text" name="Login_UserName" /></p>
		<p>密码 <input type="password" id="Login_Password" name="Login_Password" /></p>
		<p><input type="submit" value="登录" /></p>
		<p><asp:Label ID="Result" runat="server" /></p>
	</form>
</body>
</html>
