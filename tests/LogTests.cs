/*
 * Saves and reopens login, operation and authorisation log entries through their entity classes.
 * Each test checks that saving returns an empty string and that a fresh object opened by the saved
 * row id carries back the stored fields. The login log is also listed by login name through its
 * _Cols collection, where a name with no rows gives an empty collection rather than an error.
 */
using PRITATO.JALDADOR.Manager.RiZhiGuanLi;
using Xunit;

// Login log, operation log on the table its caller names, authorisation logs.
public class LogTests {
	[Fact]
	public void LoginLogIsSavedAndListed () {
		CDengLuRiZhi log = new CDengLuRiZhi (Db.S);
		log.NewData ();
		log.DengLuMingCheng = "log-user";
		log.YongHuMingCheng = "日志用户";
		log.ZhuangTai = 1;
		log.DengLuShiJian = "2026-12-10 08:00:00";
		Assert.Equal ("", log.SaveData ());
		CDengLuRiZhi opened = new CDengLuRiZhi (Db.S);
		Assert.Equal ("", opened.OpenData (log.HangBiaoShi));
		Assert.Equal ("日志用户", opened.YongHuMingCheng);
		CDengLuRiZhi_Cols cols = new CDengLuRiZhi_Cols (Db.S);
		Assert.Equal ("", cols.Init ("DengLuMingCheng='log-user'", ""));
		Assert.Equal ("2026-12-10 08:00:00", cols.Item (0).DengLuShiJian);
		Assert.Equal ("", cols.Init ("DengLuMingCheng='nobody'", ""));
		Assert.Equal (0, cols.Count);
	}

	[Fact]
	public void OperationAndAuthorisationLogsAreSavedAndOpened () {
		// The operation log takes its table name as a second argument, and the reading object must
		// name the same table to find the row.
		CChaoZuoRiZhi operation = new CChaoZuoRiZhi (Db.S, "G_ChaoZuoRiZhi");
		operation.NewData ();
		operation.BiaoTi = "查看文件";
		operation.CaoZuoRenBiaoShi = 2;
		Assert.Equal ("", operation.SaveData ());
		CChaoZuoRiZhi operationOpened = new CChaoZuoRiZhi (Db.S, "G_ChaoZuoRiZhi");
		Assert.Equal ("", operationOpened.OpenData (operation.HangBiaoShi));
		Assert.Equal ("查看文件", operationOpened.BiaoTi);

		CJiGouFenLeiRiZhi unitLog = new CJiGouFenLeiRiZhi (Db.S);
		unitLog.NewData ();
		unitLog.ShouQuanDuiXiangMingCheng = "一处";
		unitLog.ShouQuanXinXi = "新增单位";
		Assert.Equal ("", unitLog.SaveData ());
		CJiGouFenLeiRiZhi unitLogOpened = new CJiGouFenLeiRiZhi (Db.S);
		Assert.Equal ("", unitLogOpened.OpenData (unitLog.HangBiaoShi));
		Assert.Equal ("新增单位", unitLogOpened.ShouQuanXinXi);

		CQuanXianRiZhi grantLog = new CQuanXianRiZhi (Db.S);
		grantLog.NewData ();
		grantLog.ShouQuanFangShi = "授予";
		grantLog.ShouQuanDuiXiangJieDian = 5103;
		Assert.Equal ("", grantLog.SaveData ());
		CQuanXianRiZhi grantLogOpened = new CQuanXianRiZhi (Db.S);
		Assert.Equal ("", grantLogOpened.OpenData (grantLog.HangBiaoShi));
		Assert.Equal ("授予", grantLogOpened.ShouQuanFangShi);
		// The numeric node field comes back as the same number.
		Assert.Equal (5103, grantLogOpened.ShouQuanDuiXiangJieDian);
		Assert.Equal ("", grantLogOpened.DeleteData (grantLog.HangBiaoShi.ToString ()));
	}
}
