/*
 * xUnit tests that drive the personnel manager classes against a database reached through Db.S.
 * Each record is created with NewData, filled, and stored with SaveData, then checked by reopening
 * it with OpenData or by counting raw rows with Db.Scalar. An empty string from a save, open or
 * delete counts as success throughout. SaveMiMa is the shared helper that stores an account row,
 * and each test works on its own BiaoShi.
 */
using System.Linq;
using PRITATO.JALDADOR.Manager.RenYuanGuanLi;
using Xunit;

// Accounts and passwords, person records, details and history, photos.
public class PersonnelTests {
	/// <summary>
	/// Stores an account whose user name and login code are both daiMa, with the password "secret-"
	/// plus the id, so 1001 gives "secret-1001"; the test fails if SaveData returns any message.
	/// </summary>
	internal static CMiMa SaveMiMa (long biaoShi, string daiMa, string bieCheng, string jianCheng) {
		CMiMa m = new CMiMa (Db.S);
		m.NewData ();
		m.BiaoShi = biaoShi;
		m.YongHuMingCheng = daiMa;
		m.DengLuDaiMa = daiMa;
		m.DengLuBieCheng = bieCheng;
		m.DengLuJianCheng = jianCheng;
		m.YongHuMiMa = "secret-" + biaoShi;
		Assert.Equal ("", m.SaveData ());
		return m;
	}

	[Fact]
	public void AccountIsStoredEncryptedAndOpenedDecrypted () {
		SaveMiMa (1001, "zhang01", "zhangsan", "zs");
		// Reading the raw columns shows the password and login code are not stored as given, while
		// OpenData below returns them in plain form.
		Assert.NotEqual ("secret-1001", Db.Scalar ("select YongHuMiMa from DW_MiMa where BiaoShi=1001"));
		Assert.NotEqual ("zhang01", Db.Scalar ("select DengLuDaiMa from DW_MiMa where BiaoShi=1001"));

		CMiMa opened = new CMiMa (Db.S);
		Assert.Equal ("", opened.OpenData ("1001"));
		Assert.Equal ("secret-1001", opened.YongHuMiMa);
		Assert.Equal ("zhangsan", opened.DengLuBieCheng);
		Assert.Equal (1, new CMiMas ().GetRenYuanMiMa (1001).Tables [0].Rows.Count);
	}

	[Fact]
	public void LoginNameClashIsReportedByKind () {
		SaveMiMa (1002, "li02", "lisi", "ls");
		CMiMas mimas = new CMiMas ();
		// The arguments are an own id, then nickname, login code and short name; a clash on each
		// gives "1", "2" and "3", and passing the owner's id 1002 yields "" for its own names.
		Assert.Equal ("1", mimas.CheckDengLuMingCheng ("", "lisi", "", ""));
		Assert.Equal ("2", mimas.CheckDengLuMingCheng ("", "", "li02", ""));
		Assert.Equal ("3", mimas.CheckDengLuMingCheng ("", "", "", "ls"));
		Assert.Equal ("", mimas.CheckDengLuMingCheng ("1002", "li02", "lisi", "ls"));
		Assert.Equal ("", mimas.CheckDengLuMingCheng ("", "wang03", "", ""));
	}

	[Fact]
	public void PersonIsSavedAndDeletedFromItsFiveTables () {
		CRenYuanLieBiaos renYuans = new CRenYuanLieBiaos ();
		// Each call hands out the next id, at least 100000000, so a second call returns one more.
		long biaoShi = renYuans.GetMaxBiaoShi ();
		Assert.True (biaoShi >= 100000000);
		Assert.Equal (biaoShi + 1, renYuans.GetMaxBiaoShi ());

		CRenYuanLieBiao person = new CRenYuanLieBiao (Db.S);
		person.NewData ();
		person.BiaoShi = biaoShi;
		person.RenYuanMingCheng = "王五";
		Assert.Equal ("", person.SaveData ());
		// A second save of the same record still leaves exactly one row.
		Assert.Equal ("", person.SaveData ());
		Assert.Equal ("1", Db.Scalar ("select count(*) from DW_RenYuanLieBiao where BiaoShi=" + biaoShi));
		CRenYuanLieBiao opened = new CRenYuanLieBiao (Db.S);
		Assert.Equal ("", opened.OpenData (biaoShi.ToString ()));
		Assert.Equal ("王五", opened.RenYuanMingCheng);

		SaveMiMa (biaoShi, "wang05", "", "");
		CRenYuanShuXing shuXing = new CRenYuanShuXing (Db.S);
		shuXing.NewData ();
		shuXing.BiaoShi = biaoShi;
		Assert.Equal ("", shuXing.SaveData ());
		Db.Exec ("insert into DW_GeRenFengGe (HangBiaoShi,BiaoShi) values (9001," + biaoShi + ")");
		// The photo table links the person through GuanLianBiaoShi, so its count after deletion is
		// checked separately from the other four tables.
		Db.Exec ("insert into DW_RenYuanTuXiang (HangBiaoShi,GuanLianBiaoShi) values (9001," + biaoShi + ")");

		Assert.Equal ("", renYuans.DeleteRenYuan (biaoShi.ToString ()));
		foreach (string table in new [] { "DW_RenYuanLieBiao", "DW_MiMa", "DW_RenYuanShuXing", "DW_GeRenFengGe" })
			Assert.Equal ("0", Db.Scalar ("select count(*) from " + table + " where BiaoShi=" + biaoShi));
		Assert.Equal ("0", Db.Scalar ("select count(*) from DW_RenYuanTuXiang where GuanLianBiaoShi=" + biaoShi));
		// A string that is not a plain id is rejected with this message instead of being run.
		Assert.Equal ("传入的不是有效的权限标识串！", renYuans.DeleteRenYuan ("1;drop table DW_MiMa"));
	}

	[Fact]
	public void PersonDetailsAndHistoriesAreSavedAndOpened () {
		CRenYuanShuXing shuXing = new CRenYuanShuXing (Db.S);
		shuXing.NewData ();
		shuXing.BiaoShi = 1004;
		shuXing.ShouJi = "13800000000";
		shuXing.DengJiRiQi = "2026-12-01";
		Assert.Equal ("", shuXing.SaveData ());
		CRenYuanShuXing opened = new CRenYuanShuXing (Db.S);
		Assert.Equal ("", opened.OpenData ("1004"));
		Assert.Equal ("13800000000", opened.ShouJi);
		Assert.Equal ("2026-12-01", opened.DengJiRiQi);

		CRenYuanLiShi liShi = new CRenYuanLiShi (Db.S);
		liShi.NewData ();
		liShi.BiaoShi = 1004;
		liShi.MingCheng = "调入";
		liShi.KaiShiRiQi = "2020-01-01";
		Assert.Equal ("", liShi.SaveData ());
		CRenYuanLiShi liShiOpened = new CRenYuanLiShi (Db.S);
		// History records are opened and deleted by HangBiaoShi, the row id set by SaveData, not
		// by the person's BiaoShi.
		Assert.Equal ("", liShiOpened.OpenData (liShi.HangBiaoShi));
		Assert.Equal ("调入", liShiOpened.MingCheng);
		Assert.Equal ("", liShiOpened.DeleteData (liShi.HangBiaoShi.ToString ()));
		Assert.Equal ("0", Db.Scalar ("select count(*) from DW_RenYuanLiShi where HangBiaoShi=" + liShi.HangBiaoShi));

		CDanWeiLiShi danWei = new CDanWeiLiShi (Db.S);
		danWei.NewData ();
		danWei.MingCheng = "更名";
		danWei.JieShuRiQi = "2021-06-30";
		Assert.Equal ("", danWei.SaveData ());
		CDanWeiLiShi danWeiOpened = new CDanWeiLiShi (Db.S);
		Assert.Equal ("", danWeiOpened.OpenData (danWei.HangBiaoShi));
		Assert.Equal ("2021-06-30", danWeiOpened.JieShuRiQi);
	}

	[Fact]
	public void PhotoBytesComeBackUnchangedAndAreDeletedByPerson () {
		// Seventy thousand bytes where each value is i*7 cut to a byte, so i=37 gives 259, stored
		// as 3.
		byte [] bytes = Enumerable.Range (0, 70000).Select (i => (byte)(i * 7)).ToArray ();
		CRenYuanTuXiang photo = new CRenYuanTuXiang (Db.S);
		photo.NewData ();
		photo.GuanLianBiaoShi = 1005;
		photo.WenDangNeiRong = bytes;
		photo.WenJianMing = "photo.jpg";
		Assert.Equal ("", photo.SaveData ());

		CRenYuanTuXiang opened = new CRenYuanTuXiang (Db.S);
		Assert.Equal ("", opened.OpenData ("1005"));
		Assert.Equal (bytes, opened.WenDangNeiRong);
		Assert.Equal ("photo.jpg", opened.WenJianMing);

		// Deletion here goes by the person's id 1005, which removes every photo row linked to it.
		Assert.Equal ("", opened.DeleteDataByBiaoShi ("1005"));
		Assert.Equal ("0", Db.Scalar ("select count(*) from DW_RenYuanTuXiang where GuanLianBiaoShi=1005"));
	}
}
