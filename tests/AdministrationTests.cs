/*
 * Exercises administrator confirmation, permission categories and grants, module rights,
 * secrecy-level capping and system switches against a live database, checking results with SQL
 * read-backs. The FenLei, Grant and Switch helpers save records and require SaveData to return "",
 * which these classes use for success. Tests insert rows with fixed ids and restore shared tables
 * in finally blocks, so the ids must not collide with other data.
 */
using System.Collections;
using PRITATO.JALDADOR.Manager.Logon;
using PRITATO.JALDADOR.Manager.QuanXianGuanLi;
using PRITATO.JALDADOR.Manager.XiTongGuanLi;
using Xunit;

// System administrators, permission categories and grants, secrecy levels, system switches.
public class AdministrationTests {
	/// <summary>
	/// A parent of -1 makes a top-level category. JiLuLeiXing defaults to 0, the only type
	/// HasWhatModuleRights accepts.
	/// </summary>
	internal static CQuanXianFenLei FenLei (string mingCheng, long pare = -1, long jiLuLeiXing = 0) {
		CQuanXianFenLei fenLei = new CQuanXianFenLei (Db.S);
		fenLei.NewData ();
		fenLei.MingCheng = mingCheng;
		fenLei.JiLuLeiXing = jiLuLeiXing;
		fenLei.PareHangBiaoShi = pare.ToString ();
		Assert.Equal ("", fenLei.SaveData ());
		return fenLei;
	}

	/// <summary>
	/// The level is 1 and the dates span from 2000 to 2999, so a grant is in force for a level-"1"
	/// query unless shengXiao is 0 or an end date in the past is given.
	/// </summary>
	static CQuanXian Grant (long quanXian, long duiXiang, long shengXiao = 1, string jieShuRiQi = "2999-12-31") {
		CQuanXian grant = new CQuanXian (Db.S);
		grant.NewData ();
		grant.QuanXianBiaoShi = quanXian;
		grant.DuiXiangBiaoShi = duiXiang;
		grant.DuiXiangJiBie = 1;
		grant.ShiFouShengXiao = shengXiao;
		grant.KaiShiRiQi = "2000-01-01";
		grant.JieShuRiQi = jieShuRiQi;
		Assert.Equal ("", grant.SaveData ());
		return grant;
	}

	static void Switch (string daiMa, long zhuangTai) {
		// Existing rows for the code are deleted first, so only the newly saved state remains.
		Db.Exec ("delete from G_XiTongKongZhi where ZhuangTaiDaiMa='" + daiMa + "'");
		CXiTongKongZhi kongZhi = new CXiTongKongZhi (Db.S);
		kongZhi.NewData ();
		kongZhi.ZhuangTaiDaiMa = daiMa;
		kongZhi.ZhuangTai = zhuangTai;
		Assert.Equal ("", kongZhi.SaveData ());
	}

	[Fact]
	public void AdministratorRecordIsSavedOpenedAndListed () {
		CGuanLiYuan admin = new CGuanLiYuan (Db.S);
		admin.NewData ();
		admin.ZhuangTai = 0;
		Assert.Equal ("", admin.SaveData ());
		CGuanLiYuan opened = new CGuanLiYuan (Db.S);
		Assert.Equal ("", opened.OpenData (admin.HangBiaoShi));
		// A saved record's BiaoShi is expected to equal its HangBiaoShi.
		Assert.Equal (admin.HangBiaoShi, opened.BiaoShi);
		CGuanLiYuan_Cols cols = new CGuanLiYuan_Cols (Db.S);
		Assert.Equal ("", cols.Init ("BiaoShi=" + admin.BiaoShi, ""));
		Assert.Equal (1, cols.Count);
		Assert.Equal ("", opened.DeleteData (admin.HangBiaoShi.ToString ()));
	}

	[Fact]
	public void ThreeAdministratorsAreActivatedAndDeletedWithASecondConfirmation () {
		Db.Exec ("insert into DW_RenYuanLieBiao (HangBiaoShi,BiaoShi,RenYuanMingCheng) values (8011,8011,'甲管理员'),(8012,8012,'乙管理员'),(8013,8013,'丙管理员')");
		CGuanLiYuans admins = new CGuanLiYuans ();
		try {
			// Listing three persons makes all three administrators. The second call leaves the
			// count at 3, so dropping an id from the list does not delete its record.
			Assert.Equal ("", admins.UpdateGuanLiYuan ("8011,8012,8013"));
			Assert.Equal ("8011,8012,8013", Db.Scalar ("select group_concat(BiaoShi order by BiaoShi) from DW_GuanLiYuan"));
			Assert.Equal ("", admins.UpdateGuanLiYuan ("8011,8012"));
			Assert.Equal ("3", Db.Scalar ("select count(*) from DW_GuanLiYuan"));
			Assert.True (admins.CheckAdmin ("8012"));
			Assert.False (admins.CheckAdmin ("2"));

			// Person 8012 gives the first confirmation (step 1) for administrator 8011.
			Assert.Equal ("", admins.SetShengXiao ("8012", "8011", "1"));
			string message = "";
			// Another administrator gets a working step-2 button, while 8012, who has already
			// confirmed, sees it disabled.
			Assert.Contains ("id='btnOK_8011_2' onclick", admins.ListAdmin ("8013", ref message));
			Assert.Contains ("<input disabled type=button class=button_input id='btnOK_8011_2'", admins.ListAdmin ("8012", ref message));
			Assert.Equal ("你暂时没有待确认生效的信息", message);
			CGuanLiYuan record = new CGuanLiYuan (Db.S);
			Assert.Equal ("", record.OpenData (long.Parse (Db.Scalar ("select HangBiaoShi from DW_GuanLiYuan where BiaoShi=8011"))));
			// The record's signature names the first confirmer, and saving the record again
			// unchanged must still succeed.
			Assert.Contains ("<BiaoShi>8012</BiaoShi>", record.JiLuQianMing);
			Assert.Equal ("", record.SaveData ());
			// A second confirmer, 8013, completes activation, so ZhuangTai becomes 1.
			Assert.Equal ("", admins.SetShengXiao ("8013", "8011", "2"));
			Assert.Equal ("1", Db.Scalar ("select ZhuangTai from DW_GuanLiYuan where BiaoShi=8011"));
			string list = admins.ListAdmin ("8013", ref message);
			Assert.Contains ("<td>乙管理员<br>", list);
			Assert.Contains ("<td>丙管理员<br>", list);

			// Deletion also takes two confirmations: step 1 sets ShanChuZhiShu to 1, and step 2 by
			// another administrator sets ZhuangTai back to 0.
			Assert.Equal ("", admins.SetSanChu ("8012", "8011", "1"));
			Assert.Equal ("1", Db.Scalar ("select ShanChuZhiShu from DW_GuanLiYuan where BiaoShi=8011"));
			Assert.Contains ("id='btnDel_8011_2' onclick", admins.ListAdmin ("8013", ref message));
			Assert.Equal ("", admins.SetSanChu ("8013", "8011", "2"));
			Assert.Equal ("0", Db.Scalar ("select ZhuangTai from DW_GuanLiYuan where BiaoShi=8011"));

			// An unknown administrator id and a step other than 1 or 2 each return their own
			// message.
			Assert.Equal ("取得数据出错！", admins.SetShengXiao ("8012", "8099", "1"));
			Assert.Equal ("请求错误！", admins.SetShengXiao ("8012", "8011", "3"));

			Db.Exec ("update DW_GuanLiYuan set ZhuangTai=1");
			CheckUser user = new CheckUser ();
			bool isAdmin = false;
			// Once administrators are active, the built-in Administrator login is refused with
			// this message.
			Assert.False (user.CheckAdministrator ("Administrator", "8099", ref isAdmin));
			Assert.Equal ("系统管理员已经启用，administrator帐号禁用。", user.strTagOut);
		}
		finally {
			// The table is reset to one active administrator with id 2, whatever the outcome.
			Db.Exec ("delete from DW_GuanLiYuan; insert into DW_GuanLiYuan (HangBiaoShi,BiaoShi,ZhuangTai) values (2,2,1)");
		}
	}

	[Fact]
	public void CategoriesFormAHierarchyAndAreDeletedWithTheirSubtree () {
		CQuanXianFenLei top = FenLei ("档案管理"), child = FenLei ("档案借阅", top.HangBiaoShi);
		CQuanXianFenLei opened = new CQuanXianFenLei (Db.S);
		Assert.Equal ("", opened.OpenData (child.HangBiaoShi));
		// A child stores its parent as YiJiFenLeiBiaoShi and itself as ErJiFenLeiBiaoShi, and
		// SanJiFenLeiBiaoShi stays -1.
		Assert.Equal (top.HangBiaoShi, opened.YiJiFenLeiBiaoShi);
		Assert.Equal (child.HangBiaoShi, opened.ErJiFenLeiBiaoShi);
		Assert.Equal (-1, opened.SanJiFenLeiBiaoShi);

		CQuanXianFenLei_Cols cols = new CQuanXianFenLei_Cols (Db.S);
		Assert.Equal ("", cols.Init ("YiJiFenLeiBiaoShi=" + top.HangBiaoShi, "HangBiaoShi"));
		Assert.Equal (2, cols.Count);
		CQuanXianFenLeis fenLeis = new CQuanXianFenLeis (Db.S);
		Assert.Equal ("档案管理,档案借阅", fenLeis.GetQuanXianMingChengs (top.BiaoShi + "," + child.BiaoShi));
		Assert.Equal (child.BiaoShi.ToString (), fenLeis.GetQuanXianBiaoShis ("档案借阅"));
		Assert.Contains (top.BiaoShi.ToString (), fenLeis.GetYiJiFenLeiBiaoShi ().Split (','));
		Assert.DoesNotContain (child.BiaoShi.ToString (), fenLeis.GetYiJiFenLeiBiaoShi ().Split (','));
		Assert.Equal ("YiJiFenLeiBiaoShi=" + top.HangBiaoShi + " And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1", fenLeis.GetChildNodeSql (top.HangBiaoShi.ToString ()));

		// Deleting the top category removes its whole subtree, so no row keeps it as
		// YiJiFenLeiBiaoShi.
		Assert.Equal ("", fenLeis.DeleteQuanXianFenLei (top.HangBiaoShi.ToString ()));
		Assert.Equal ("0", Db.Scalar ("select count(*) from G_QuanXianFenLei where YiJiFenLeiBiaoShi=" + top.HangBiaoShi));
	}

	[Fact]
	public void GrantsInForceAreFoundDirectlyAndThroughUnitsAndGroups () {
		OrganisationTests.Node (2, 5702, 7001, "郑一", 5701);
		// Person 7001 belongs to group 7701, so grants on 7701 reach 7001.
		Db.Exec ("insert into DW_XuNiZuGuanLian (HangBiaoShi,ZuBiaoShi,ZuJieDianBiaoShi,RenYuanBiaoShi) values (9701,7701,7701,7001)");
		CQuanXianFenLei own = FenLei ("本人权"), unit = FenLei ("单位权"), sealedOff = FenLei ("停用权"), expired = FenLei ("过期权"), group = FenLei ("组权");
		Grant (own.BiaoShi, 7001);
		Grant (unit.BiaoShi, 5701);
		Grant (sealedOff.BiaoShi, 7001, 0);
		Grant (expired.BiaoShi, 7001, 1, "2001-01-01");
		Grant (group.BiaoShi, 7701);

		// Of the five grants, the paused one and the expired one are left out, leaving own, unit
		// and group.
		Hashtable granted = new CQuanXians (Db.S).GetHtQuanXian ("7001", "1");
		ArrayList ids = new ArrayList (granted.Values);
		ids.Sort ();
		Assert.Equal (new object [] { own.BiaoShi.ToString (), unit.BiaoShi.ToString (), group.BiaoShi.ToString () }, ids.ToArray ());
		Assert.Equal ("本人权,单位权,组权", CQuanXians.GetQuanXianMingChengs (Db.S, "7001", "1"));
		Assert.Equal (own.BiaoShi + "," + unit.BiaoShi + "," + group.BiaoShi, CQuanXians.GetQuanXianBiaoShis (Db.S, "7001", "1"));
		Assert.Equal ("本人权,单位权,组权", CQuanXians.GetQuanXianMingChengs (Db.S, granted));
		// Key 0 is the first row returned, so removing it leaves two names.
		granted.Remove (0);
		Assert.Equal (2, CQuanXians.GetQuanXianMingChengs (Db.S, granted).Split (',').Length);
		Assert.Equal ("过期权", CQuanXians.GetQuanXianMingCheng (expired.BiaoShi.ToString (), Db.S));
		// A level that is not a plain integer list yields an empty Hashtable.
		Assert.Empty (new CQuanXians (Db.S).GetHtQuanXian ("7001", "1) or (1=1"));

		CQuanXian_Cols cols = new CQuanXian_Cols (Db.S);
		Assert.Equal ("", cols.Init ("DuiXiangBiaoShi=7001", "HangBiaoShi"));
		// The collection filters only on DuiXiangBiaoShi, so the paused and expired grants on 7001
		// are counted here too.
		Assert.Equal (3, cols.Count);
	}

	[Fact]
	public void AuditModuleRightsAndRoleChecks () {
		// The system category is named with the constant so that isXiTongGuanLiQuan finds it. The
		// user-management category exists but is never granted.
		CQuanXianFenLei module = FenLei ("模块权"), system = FenLei (CQuanXians.XiTongGuanLiQuan);
		FenLei (CQuanXians.YongHuGuanLiQuan);
		CQuanXian pending = Grant (module.BiaoShi, 7101, 0), byeBye = Grant (system.BiaoShi, 7101);
		CQuanXians quanXians = new CQuanXians (Db.S);
		string rights = "";
		Assert.True (new CQuanXians (Db.S).HasWhatModuleRights ("7101", "1", ref rights));
		// The paused module grant is not in force yet, so only the system right is listed.
		Assert.Equal (system.BiaoShi.ToString (), rights);
		rights = "";

		// asIsSelf "0" with type "1" puts the paused grant in force, so both rights are listed
		// afterwards.
		Assert.Equal ("", quanXians.AuditRights (pending.HangBiaoShi.ToString (), "0", "1", "2"));
		Assert.Equal ("1", Db.Scalar ("select ShiFouShengXiao from G_QuanXian where HangBiaoShi=" + pending.HangBiaoShi));
		Assert.True (new CQuanXians (Db.S).HasWhatModuleRights ("7101", "1", ref rights));
		Assert.Equal (module.BiaoShi + "," + system.BiaoShi, rights);

		Hashtable granted = new CQuanXians (Db.S).GetHtQuanXian ("7101", "1");
		Assert.True (CQuanXians.isXiTongGuanLiQuan (granted));
		Assert.False (CQuanXians.isYongHuGuanLiQuan (granted));
		Assert.False (CQuanXians.isDingMiGuanLiQuan (granted));
		Assert.False (CQuanXians.isAnQuanJianChaGuanLiQuan (null));

		// Type "3" with asIsSelf "0" deletes the grant row.
		Assert.Equal ("", quanXians.AuditRights (byeBye.HangBiaoShi.ToString (), "0", "3", "2"));
		Assert.Equal ("0", Db.Scalar ("select count(*) from G_QuanXian where HangBiaoShi=" + byeBye.HangBiaoShi));
		Assert.Equal ("传入的不是有效的行标识标识串！", quanXians.AuditRights ("1 or 1=1", "0", "3", "2"));
	}

	[Fact]
	public void SecrecyLevelIsCappedByTheLoginMethodWhileTheSwitchIsOn () {
		OrganisationTests.Node (2, 5801, 7201, "冯二", 5800);
		// Unit 5801, where person 7201 sits, gets secrecy level 3; the two rows then map login
		// methods 1 and 8 to levels 2 and 5.
		new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis ().UpdateMiJi ("5801", "3");
		foreach (long[] row in new [] { new long [] { 1, 2 }, new long [] { 8, 5 } }) {
			CMiJiGuanLi kongZhi = new CMiJiGuanLi ();
			kongZhi.NewData ();
			kongZhi.DengLuFangShiBiaoShi = row [0];
			kongZhi.MiJiBiaoShi = row [1];
			Assert.Equal ("", kongZhi.SaveData ());
		}
		Assert.Equal (2, new CMiJiGuanLis ().GetMiJiKongZhi ().Tables [0].Rows.Count);

		CheckUser user = new CheckUser ();
		Assert.True (user.CheckXingZhengXinXi ("7201"));
		string miJi = "";
		try {
			Switch ("XiTongMiJiKongZhi", 1);
			Assert.True (new CXiTongKongZhis ().GetXiTongZhuangTai ("XiTongMiJiKongZhi"));
			// With the switch on, login method 1 caps the level at 2, and method 9, which has no
			// row, leaves the unit's 3.
			Assert.True (user.CheckUserMiJi (1, ref miJi));
			Assert.Equal ("2", miJi);
			Assert.True (user.CheckUserMiJi (9, ref miJi));
			Assert.Equal ("3", miJi);
		}
		finally {
			Switch ("XiTongMiJiKongZhi", 0);
		}
		Assert.False (new CXiTongKongZhis ().GetXiTongZhuangTai ("XiTongMiJiKongZhi"));
		// With the switch off, the level comes back as -1.
		Assert.True (user.CheckUserMiJi (1, ref miJi));
		Assert.Equal ("-1", miJi);
	}

	[Fact]
	public void SwitchIsSavedOpenedAndDeleted () {
		CXiTongKongZhi kongZhi = new CXiTongKongZhi (Db.S);
		kongZhi.NewData ();
		kongZhi.ZhuangTaiDaiMa = "CeShiKaiGuan";
		kongZhi.ZhuangTaiMingCheng = "测试开关";
		kongZhi.ZhuangTai = 1;
		Assert.Equal ("", kongZhi.SaveData ());
		CXiTongKongZhi opened = new CXiTongKongZhi (Db.S);
		Assert.Equal ("", opened.OpenData (kongZhi.HangBiaoShi));
		Assert.Equal ("测试开关", opened.ZhuangTaiMingCheng);
		Assert.True (new CXiTongKongZhis ().GetXiTongZhuangTai ("CeShiKaiGuan"));
		// A code with no row reads as off, and so does a deleted one.
		Assert.False (new CXiTongKongZhis ().GetXiTongZhuangTai ("MeiYouDeKaiGuan"));
		Assert.Equal ("", opened.DeleteData (kongZhi.HangBiaoShi.ToString ()));
		Assert.False (new CXiTongKongZhis ().GetXiTongZhuangTai ("CeShiKaiGuan"));
	}
}
