/*
 * Exercises the information-management classes against the shared test database. Each test creates
 * rows through an entity's NewData, field setters and SaveData. It reads them back through
 * OpenData, a _Cols collection's Init(where, order) or a query helper, then deletes them and
 * checks the table with Db.Scalar counts. Save, open, init and delete calls return an empty string
 * on success, so each Assert.Equal("", ...) also shows the returned message when a step fails.
 * Tests use their own ids (library DangAn, objects 7301 and 7302, subject class 77, user 7401,
 * link 7501) so their rows stay apart from other tests' rows in the same database.
 */
using System.Collections;
using System.Linq;
using PRITATO.JALDADOR.Manager.QuanXianGuanLi;
using PRITATO.JALDADOR.Manager.RenYuanGuanLi;
using PRITATO.JALDADOR.Manager.XinXiGuanLi;
using Xunit;

// Business libraries and their permissions, home-page categories, system codes, subject words, styles, classification basis.
public class InformationTests {
	[Fact]
	public void BusinessLibraryPermissionsAndItsAdministrator () {
		CYeWuKuFenLei yeWuKu = new CYeWuKuFenLei (Db.S);
		yeWuKu.NewData ();
		yeWuKu.YeWuKuDaiMa = "DangAn";
		yeWuKu.MingCheng = "档案库";
		// The library's server identifier is the test connection name, which GetFuWuQiBiaoShi
		// later returns by library code.
		yeWuKu.FuWuQiBiaoShi = Db.S;
		Assert.Equal ("", yeWuKu.SaveData ());
		CYeWuKuFenLei_Cols cols = new CYeWuKuFenLei_Cols (Db.S);
		Assert.Equal ("", cols.Init ("YeWuKuDaiMa='DangAn'", ""));
		Assert.Equal ("档案库", cols.Item (0).MingCheng);
		Assert.Equal (Db.S, CYeWuKuFenLeis.GetFuWuQiBiaoShi ("DangAn"));
		// An unknown library code yields an empty string rather than an error.
		Assert.Equal ("", CYeWuKuFenLeis.GetFuWuQiBiaoShi ("MeiYou"));

		// The BiaoShi of the permission category built by AdministrationTests.FenLei becomes the
		// permission that guards the library.
		long guanLi = AdministrationTests.FenLei ("档案库管理").BiaoShi;
		CYeWuKuQianXian quanXian = new CYeWuKuQianXian (Db.S);
		quanXian.NewData ();
		quanXian.YeWuKuDaiMa = "DangAn";
		quanXian.QuanXianBiaoShi = guanLi;
		Assert.Equal ("", quanXian.SaveData ());
		// The grant is inserted directly (row 9601): object 7301 at level 1, active, with a
		// validity window wide enough to include the time the test runs.
		Db.Exec ("insert into G_QuanXian (HangBiaoShi,QuanXianBiaoShi,DuiXiangBiaoShi,DuiXiangJiBie,ShiFouShengXiao,KaiShiRiQi,JieShuRiQi) values (9601," + guanLi + ",7301,1,1,'2000-01-01','2999-12-31')");

		CYeWuKuQuanXians quanXians = new CYeWuKuQuanXians ();
		Hashtable ht = quanXians.GetHtQuanXian ("DangAn");
		// The table holds exactly one value, the permission id as a string.
		Assert.Equal (guanLi.ToString (), Assert.Single (ht.Values.Cast<string> ()));
		Assert.Equal (guanLi.ToString (), quanXians.GetQuanXianBiaoShis ("DangAn"));
		// Each entry is the permission id, a dollar sign, then the permission category's name.
		Assert.Equal (guanLi + "$档案库管理", quanXians.GetStrQuanXian ("DangAn"));
		Assert.True (quanXians.isYeWuKuQuanXian ("7301", "DangAn", ht));
		// With an empty table the same user is refused, so the answer depends on the table passed
		// in and not only on the database.
		Assert.False (quanXians.isYeWuKuQuanXian ("7301", "DangAn", new Hashtable ()));
		Assert.True (quanXians.isYeWuKuGuanLiYuan ("7301", "1", "DangAn"));
		// 7302 holds only a permission whose id contains the library's id: not its administrator.
		Db.Exec ("insert into G_QuanXian (HangBiaoShi,QuanXianBiaoShi,DuiXiangBiaoShi,DuiXiangJiBie,ShiFouShengXiao,KaiShiRiQi,JieShuRiQi) values (9602," + guanLi + "3,7302,1,1,'2000-01-01','2999-12-31')");
		Assert.False (quanXians.isYeWuKuGuanLiYuan ("7302", "1", "DangAn"));
		// The static variant takes the library code first, then the user and the level.
		Assert.True (CQuanXians.isYeWuKuGuanLiYuan ("DangAn", "7301", "1"));
		Assert.False (CQuanXians.isYeWuKuGuanLiYuan ("DangAn", "7302", "1"));

		// Removing the library's permission links leaves GetQuanXianBiaoShis with an empty list.
		Assert.Equal ("", quanXians.DelQuanXian ("DangAn"));
		Assert.Equal ("", quanXians.GetQuanXianBiaoShis ("DangAn"));
	}

	/// <summary>
	/// Saves a home-page category under navigation 1; a parent of -1 makes it top level, and
	/// xianShiQuanXian is a comma-separated list of permission ids, with empty meaning visible to
	/// everyone.
	/// </summary>
	static CShouYeFenLei ShouYe (string mingCheng, long pare = -1, string xianShiQuanXian = "") {
		CShouYeFenLei fenLei = new CShouYeFenLei (Db.S);
		fenLei.NewData ();
		fenLei.MingCheng = mingCheng;
		fenLei.PareHangBiaoShi = pare.ToString ();
		fenLei.DaoHangBiaoShi = 1;
		fenLei.XianShiQuanXian = xianShiQuanXian;
		Assert.Equal ("", fenLei.SaveData ());
		return fenLei;
	}

	[Fact]
	public void BannerKeepsOnlyWhatThePermissionsAllowAndSubtreesAreDeleted () {
		// Two public categories (a parent and its child) and one restricted to permissions 9801
		// and 9802.
		CShouYeFenLei open = ShouYe ("公开栏目"), child = ShouYe ("公开子栏目", open.HangBiaoShi), closed = ShouYe ("内部栏目", -1, "9801,9802");
		CShouYeFenLei opened = new CShouYeFenLei (Db.S);
		Assert.Equal ("", opened.OpenData (child.HangBiaoShi));
		// Opening the child shows the first-level id as the parent's row id and the second-level
		// id as its own row id.
		Assert.Equal (open.HangBiaoShi, opened.YiJiFenLeiBiaoShi);
		Assert.Equal (child.HangBiaoShi, opened.ErJiFenLeiBiaoShi);
		CShouYeFenLei_Cols cols = new CShouYeFenLei_Cols (Db.S);
		Assert.Equal ("", cols.Init ("YiJiFenLeiBiaoShi=" + open.HangBiaoShi, ""));
		// Parent and child share the first-level id, so both match.
		Assert.Equal (2, cols.Count);

		CShouYeFenLeis fenLeis = new CShouYeFenLeis (Db.S);
		// Without a permission table, GetBanner returns every category.
		Assert.Equal (3, fenLeis.GetBanner ().Tables [0].Rows.Count);
		System.Data.DataSet banner = null;
		Assert.Equal ("", fenLeis.GetBanner (new Hashtable { { 0, "9802" } }, ref banner));
		// 9802 is one of the closed category's ids, so all three rows remain.
		Assert.Equal (3, banner.Tables [0].Rows.Count);
		// 9803 is not listed on the closed category, so that row is filtered out.
		Assert.Equal ("", fenLeis.GetBanner (new Hashtable { { 0, "9803" } }, ref banner));
		// Sorting by name length only puts the two names in a fixed order, four characters before
		// five.
		Assert.Equal (new [] { "公开栏目", "公开子栏目" }, banner.Tables [0].Select ().Select (r => r ["MingCheng"].ToString ()).OrderBy (s => s.Length));
		// Lookup by row id ignores display permissions and still finds the closed category.
		Assert.Equal ("内部栏目", fenLeis.GetDataRowById ((int)closed.HangBiaoShi) ["MingCheng"]);

		// Deleting the parent also removes its child, leaving only the closed category.
		Assert.Equal ("", fenLeis.DeleteShouYeFenLei (open.HangBiaoShi.ToString ()));
		Assert.Equal ("内部栏目", Assert.Single (fenLeis.GetBanner ().Tables [0].Select ()) ["MingCheng"]);
	}

	/// <summary>
	/// Saves a system code whose character form is "Z" plus its numeric id and whose order (CiXu)
	/// equals that id.
	/// </summary>
	static CXiTongDaiMa DaiMa (string mingCheng, long daiMaBiaoShi, long pare = -1) {
		CXiTongDaiMa daiMa = new CXiTongDaiMa (Db.S);
		daiMa.NewData ();
		daiMa.MingCheng = mingCheng;
		daiMa.DaiMaBiaoShi = daiMaBiaoShi;
		daiMa.DaiMaZiFu = "Z" + daiMaBiaoShi;
		daiMa.CiXu = daiMaBiaoShi;
		daiMa.PareHangBiaoShi = pare.ToString ();
		Assert.Equal ("", daiMa.SaveData ());
		return daiMa;
	}

	[Fact]
	public void CodeOptionsMarkTheSelectedOneAndCodesAreDeletedWithTheirSubtree () {
		// A top code (id 0) with two children; the children's parent is the top's row id.
		CXiTongDaiMa top = DaiMa ("人员行政级别码", 0);
		DaiMa ("司局级", 1, top.HangBiaoShi);
		DaiMa ("处级", 2, top.HangBiaoShi);
		CXiTongDaiMas daiMas = new CXiTongDaiMas ();
		// Children are looked up by the top code's name.
		Assert.Equal (2, daiMas.GetChildNode ("人员行政级别码").Tables [0].Rows.Count);
		string nl = System.Environment.NewLine;
		// Each option takes its value from the named column and ends with Environment.NewLine; the
		// one whose value equals the third argument gets "selected", here "2".
		Assert.Equal ("<option value='1'>司局级</option>" + nl + "<option value='2' selected>处级</option>" + nl, daiMas.GetOptions ("人员行政级别码", "DaiMaBiaoShi", "2"));
		// Naming the DaiMaZiFu column makes values "Z1" and "Z2", and "Z1" is marked.
		Assert.Equal ("<option value='Z1' selected>司局级</option>" + nl + "<option value='Z2'>处级</option>" + nl, daiMas.GetOptions ("人员行政级别码", "DaiMaZiFu", "Z1"));
		// An unknown code name gives no options, not an error.
		Assert.Equal ("", daiMas.GetOptions ("没有的代码", "DaiMaBiaoShi", "1"));
		Assert.Equal ("处级", CJiGouFenLeis.GetJieDianJiBieMingCheng ("2"));
		CXiTongDaiMa_Cols cols = new CXiTongDaiMa_Cols (Db.S);
		Assert.Equal ("", cols.Init ("YiJiFenLeiBiaoShi=" + top.HangBiaoShi, ""));
		// The count is three because the top code carries its own row id as first-level id.
		Assert.Equal (3, cols.Count);

		Assert.Equal ("", daiMas.DeleteXiTongDaiMa (top.HangBiaoShi.ToString ()));
		// Deleting the top code removes its whole subtree.
		Assert.Equal ("0", Db.Scalar ("select count(*) from G_XiTongDaiMa where YiJiFenLeiBiaoShi=" + top.HangBiaoShi));
	}

	/// <summary>
	/// Every word uses class 77, so the test can count and delete by class; order equals level.
	/// </summary>
	static CZhuTiCi Ci (string mingCheng, long fenJi, long guanLian) {
		CZhuTiCi ci = new CZhuTiCi (Db.S);
		ci.NewData ();
		ci.MingCheng = mingCheng;
		ci.FenJi = fenJi;
		ci.GuanLianBiaoShi = guanLian;
		ci.FenLeiBiaoShi = 77;
		ci.CiXu = fenJi;
		Assert.Equal ("", ci.SaveData ());
		return ci;
	}

	[Fact]
	public void SubjectWordsCheckDuplicatesAndCascadeToLowerLevels () {
		// A three-level chain, each word's GuanLianBiaoShi pointing at the row above.
		CZhuTiCi one = Ci ("经济", 1, -1), two = Ci ("金融", 2, one.HangBiaoShi), three = Ci ("银行", 3, two.HangBiaoShi);
		CZhuTiCis cis = new CZhuTiCis (Db.S);
		string max = "";
		Assert.True (cis.getMaxCiXu (two.HangBiaoShi.ToString (), ref max));
		// The only child of the second-level word has order 3, so the next free order is 4.
		Assert.Equal ("4", max);
		Assert.True (cis.getMaxCiXu ("123456", ref max));
		// A parent with no children still succeeds, starting order at 1.
		Assert.Equal ("1", max);

		bool same = false;
		// With no row id, any word of the same name, class and level counts as a duplicate.
		cis.CheckSameRecord ("", "77", "2", "金融", ref same);
		Assert.True (same);
		// Passing the word's own row id leaves the word itself out of the check.
		cis.CheckSameRecord (two.HangBiaoShi.ToString (), "77", "2", "金融", ref same);
		Assert.False (same);
		cis.CheckSameRecord ("", "77", "2", "保险", ref same);
		Assert.False (same);
		Assert.Equal (3, cis.GetDataSetZhuTiCi ("FenLeiBiaoShi=77", "FenJi").Tables [0].Rows.Count);
		CZhuTiCi_Cols cols = new CZhuTiCi_Cols (Db.S);
		Assert.Equal ("", cols.Init ("FenLeiBiaoShi=77", "FenJi"));
		// Ordered by level, index 2 is the third-level word.
		Assert.Equal ("银行", cols.Item (2).MingCheng);

		// Deleting the first-level word with level "1" cascades through the lower levels, emptying
		// class 77.
		Assert.Equal ("", cis.DeleteDatas (one.HangBiaoShi.ToString (), "1"));
		Assert.Equal ("0", Db.Scalar ("select count(*) from G_ZhuTiCi where FenLeiBiaoShi=77"));
	}

	/// <summary>
	/// Saves a style whose name is its id plus a suffix, with a fixed byte content.
	/// </summary>
	static CFengGe FengGe (string biaoShi, long moRen, long ciXu) {
		CFengGe fengGe = new CFengGe (Db.S);
		fengGe.NewData ();
		fengGe.FengGeBiaoShi = biaoShi;
		fengGe.FengGeMingCheng = biaoShi + "风格";
		fengGe.MoRenBiaoShi = moRen;
		fengGe.CiXu = ciXu;
		fengGe.WenDangNeiRong = new byte [] { 0, 1, 92, 39, 255 };
		Assert.Equal ("", fengGe.SaveData ());
		return fengGe;
	}

	[Fact]
	public void PersonalStyleCopiesTheDefaultStyle () {
		CFengGe first = FengGe ("green", 0, 1);
		// Only the second style is marked default (MoRenBiaoShi 1).
		FengGe ("blue", 1, 2);
		CFengGe opened = new CFengGe (Db.S);
		Assert.Equal ("", opened.OpenData (first.HangBiaoShi));
		// The byte content round-trips unchanged through save and open.
		Assert.Equal (new byte [] { 0, 1, 92, 39, 255 }, opened.WenDangNeiRong);
		CFengGe_Cols cols = new CFengGe_Cols (Db.S);
		Assert.Equal ("", cols.Init ("", "CiXu"));
		Assert.Equal (2, cols.Count);

		CGeRenFengGe personal = new CGeRenFengGe (Db.S);
		// AddData gives user 7401 a personal style copied from the default style.
		Assert.Equal ("", personal.AddData ("7401"));
		CGeRenFengGe mine = new CGeRenFengGe (Db.S);
		Assert.Equal ("", mine.OpenData ("7401"));
		Assert.Equal ("blue", mine.FengGeBiaoShi);
		Assert.Equal ("blue风格", mine.FengGeMingCheng);
		// An unknown user id returns an error message instead of an empty string.
		Assert.Equal ("该用户标识不存在！", mine.OpenData ("x"));
	}

	[Fact]
	public void ClassificationBasisIsSavedOpenedAndDeleted () {
		CDingMiYiJu yiJu = new CDingMiYiJu (Db.S);
		yiJu.NewData ();
		yiJu.GuanLianBiaoShi = 7501;
		yiJu.DingMiYiJu = "依据《保密法》第九条";
		yiJu.SheZhiShiJian = "2026-12-10 09:30:00";
		Assert.Equal ("", yiJu.SaveData ());
		CDingMiYiJu opened = new CDingMiYiJu (Db.S);
		Assert.Equal ("", opened.OpenData (yiJu.HangBiaoShi));
		Assert.Equal ("依据《保密法》第九条", opened.DingMiYiJu);
		Assert.Equal ("2026-12-10 09:30:00", opened.SheZhiShiJian);
		Assert.Equal ("", opened.DeleteData (yiJu.HangBiaoShi.ToString ()));
		Assert.Equal ("0", Db.Scalar ("select count(*) from G_DingMiYiJu where GuanLianBiaoShi=7501"));
		// After deletion a fresh object cannot open the row and returns an error message.
		Assert.Equal ("该行标识不存在！", new CDingMiYiJu (Db.S).OpenData (yiJu.HangBiaoShi));
		// The object opened earlier still holds its fields, and saving it stores the row again.
		Assert.Equal ("", opened.SaveData ());
		Assert.Equal ("1", Db.Scalar ("select count(*) from G_DingMiYiJu where GuanLianBiaoShi=7501"));
	}
}
