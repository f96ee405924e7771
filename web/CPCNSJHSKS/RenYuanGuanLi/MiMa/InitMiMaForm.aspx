<%@ Page Language="C#" EnableEventValidation="false" %>
<%@ Import Namespace="PRITATO.JALDADOR.Manager.RenYuanGuanLi" %>
<script runat="server">
	// A new account's first login (CLogon opens this page): sets the initial password of the account UserBiaoShi and puts it in force.
	protected void Page_Load (object sender, EventArgs e) {
		if (Request.HttpMethod == "POST")
			Result.Text = Server.HtmlEncode (SetMiMa (Request.Form ["XinMiMa"], Request.Form ["QueRenMiMa"]));
	}

	string SetMiMa (string xinMiMa, string queRenMiMa) {
		if (string.IsNullOrEmpty (xinMiMa))
			return "新密码不能为空。";
		if (xinMiMa.Length < 6)
			return "口令长度小于6位数据，请重新输入。";
		if (xinMiMa != queRenMiMa)
			return "两次输入的密码不一致。";
		long userBiaoShi;
		CMiMa miMa = new CMiMa ();
		if (!long.TryParse (Request.QueryString ["UserBiaoShi"], out userBiaoShi) || miMa.OpenData (userBiaoShi.ToString ()) != "" || miMa.BiaoShi != userBiaoShi)
			return "没有该帐号。";
		if (miMa.ShengXiao == 1)
			return "该帐号的口令已经生效，不能在此设置。";
		miMa.YongHuMiMa = xinMiMa;
		miMa.ShengXiao = 1;
		string error = miMa.SaveData ();
		return error == "" ? "密码已设置，请以新密码登录系统。" : error;
	}
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>JALDADOR 设置密码</title></head>
<body>
	<form id="InitMiMaForm" runat="server">
		<p>新密码 <input type="password" name="XinMiMa" /></p>
		<p>确认密码 <input type="password" name="QueRenMiMa" /></p>
		<p><input type="submit" value="确定" /></p>
		<p><asp:Label ID="Result" runat="server" /></p>
	</form>
</body>
</html>
