/*
 * Covers the organisation classes: the register that hands out unit and person ids, nodes and
 * their level, department and inheritance queries, cascading deletes, the tree readers,
 * frameworks, virtual groups and unit administrators. Node builds each node through CJiGouFenLei
 * and derives the level fields from the units passed in, and most tests build a small unit,
 * sub-unit and person tree with it. Each test uses its own node-id block (51xx, 52xx, and so on)
 * so rows stay apart in the shared database. Results are checked through the classes' own queries
 * and through direct row counts with Count.
 */
using PRITATO.JALDADOR.Manager.RenYuanGuanLi;
using PRITATO.JALDADOR.Manager.TreeCode;
using Xunit;

// Organisation register, nodes, tree, frameworks, virtual groups, unit administrators.
public class OrganisationTests {
	// A node: type 0 unit, 2 person; levels are the node ids of the units above it and itself, -1 below.
	internal static CJiGouFenLei Node (long jiLuLeiXing, long jieDian, long biaoShi, string mingCheng, long yiJi, long erJi = -1, long kuangJia = -1) {
		CJiGouFenLei node = new CJiGouFenLei (Db.S);
		node.NewData ();
		node.JiLuLeiXing = jiLuLeiXing;
		node.JieDianBiaoShi = jieDian;
		node.BiaoShi = biaoShi;
		node.MingCheng = mingCheng;
		node.KuangJiaBiaoShi = kuangJia;
		// The unit id and the unit's node id are set to the same value at each level.
		node.YiJiDanWeiBiaoShi = node.YiJiDanWeiJieDianBiaoShi = yiJi;
		node.ErJiDanWeiBiaoShi = node.ErJiDanWeiJieDianBiaoShi = erJi;
		// Unit nodes have no group node (-1); any other type uses its own node id.
		node.ZuJieDianBiaoShi = jiLuLeiXing == 0 ? -1 : jieDian;
		// A node with no second-level unit gets level 1, any other gets 3; for example the person
		// under 5101 and 5102 is level 3.
		node.JieDianJiBie = erJi == -1 ? 1 : 3;
		node.XianShi = 1;
		Assert.Equal ("", node.SaveData ());
		return node;
	}

	static string Count (string table, string where) {
		return Db.Scalar ("select count(*) from " + table + " where " + where);
	}

	[Fact]
	public void RegisterKeepsUnitsAndPersonsInTheirIdRanges () {
		CJiGouBiaos biaos = new CJiGouBiaos ();
		long unitId = biaos.GetMaxBiaoShi (1);
		// Unit ids are handed out from the 200000000 range, person ids from 300000000 up.
		Assert.True (unitId >= 200000000 && unitId < 300000000);
		Assert.True (biaos.GetMaxBiaoShi (0) >= 300000000);

		CJiGouBiao unit = new CJiGouBiao (Db.S);
		unit.NewData ();
		unit.BiaoShi = unitId;
		unit.JiLuLeiXing = 1;
		unit.DanWeiMingCheng = "海关总署";
		Assert.Equal ("", unit.SaveData ());
		// Saving the unit moves the next free unit id up by one.
		Assert.Equal (unitId + 1, biaos.GetMaxBiaoShi (1));

		CJiGouBiao opened = new CJiGouBiao (Db.S);
		// The register is opened by its BiaoShi string and deleted by row id.
		Assert.Equal ("", opened.OpenData (unitId.ToString ()));
		Assert.Equal ("海关总署", opened.DanWeiMingCheng);
		Assert.Equal ("", opened.DeleteData (opened.HangBiaoShi.ToString ()));
		Assert.Equal ("0", Count ("DW_JiGouBiao", "BiaoShi=" + unitId));
	}

	[Fact]
	public void NodesAnswerLevelsNamesDepartmentsAndInheritance () {
		Node (0, 5101, 5101, "一司", 5101);
		Node (0, 5102, 5102, "一处", 5101, 5102);
		Node (2, 5103, 6101, "赵六", 5101, 5102);
		// Puts person 6101 into virtual group 7101.
		Db.Exec ("insert into DW_XuNiZuGuanLian (HangBiaoShi,ZuBiaoShi,ZuJieDianBiaoShi,RenYuanBiaoShi) values (9101,7101,7101,6101)");
		CJiGouFenLeis nodes = new CJiGouFenLeis ();

		Assert.Equal (3, nodes.GetJieDianJiBie (6101));
		Node (2, 5104, 6102, "钱七", 5101, 5102);
		Node (2, 5105, 6102, "钱七", 5101);
		Node (2, 5106, 6102, "钱七", 5101, 5102);
		Db.Exec ("update DW_JiGouFenLei set ZhuGangWeiBiaoZhi=1 where JieDianBiaoShi=5105");
		// Person 6102 holds three nodes; the level comes from 5105, the one flagged as main post,
		// giving 1.
		Assert.Equal (1, nodes.GetJieDianJiBie (6102));
		Assert.Equal ("一处", CJiGouFenLeis.GetMingCheng ("5102"));
		Assert.Equal ("5103", nodes.GetJieDianBiaoShisByBiaoShi ("6101"));
		string ids = "", names = "";
		Assert.Equal ("", CJiGouFenLeis.GetDeptInfo ("5103", ref ids, ref names));
		// Department ids and names come comma-joined from the top unit down.
		Assert.Equal ("5101,5102|一司,一处", ids + "|" + names);
		Assert.Equal ("", CJiGouFenLeis.GetDeptBiaoShisInfo ("5103", ref ids, ref names));
		Assert.Equal ("5101,5102", ids);
		Assert.Equal ("", CJiGouFenLeis.GetLastDeptInfo ("5103", ref ids, ref names));
		// Only the innermost unit is returned.
		Assert.Equal ("5102|一处", ids + "|" + names);
		Assert.Equal ("传入的节点标识无效！", CJiGouFenLeis.GetDeptInfo ("x", ref ids, ref names));
		// Inherited ids are the person id, then its units from the top down, then its virtual
		// groups.
		Assert.Equal ("6101,5101,5102,7101", nodes.GetJiChengBiaoShis ("6101"));

		Assert.Equal ("", nodes.UpdateMiJi ("5103", "2"));
		Assert.Equal ("2", Db.Scalar ("select MiJi from DW_JiGouFenLei where JieDianBiaoShi=5103"));
		// A node value carrying extra SQL text is refused with an error message and no update.
		Assert.Equal ("传入的密级或节点标识无效！", nodes.UpdateMiJi ("5103) or (1=1", "2"));

		long next = nodes.GetMaxJieDianBiaoShi ();
		Assert.True (next > 400000000 || next > 5103);
		long counter = nodes.GetMaxJieDianBiaoShi1 ();
		// Each call to this counter-based method returns one more than the previous call.
		Assert.Equal (counter + 1, nodes.GetMaxJieDianBiaoShi1 ());
	}

	[Fact]
	public void DeleteCascadesByNodeType () {
		CJiGouFenLei unit = Node (0, 5201, 5201, "二司", 5201);
		Node (0, 5202, 5202, "二处", 5201, 5202);
		CJiGouFenLei person = Node (2, 5203, 6201, "钱七", 5201, 5202);
		CJiGouFenLei other = Node (2, 5204, 6202, "孙八", 5201, 5202);
		// History rows tie the two persons to their nodes; the sub-unit gets a unit history row.
		Db.Exec ("insert into DW_RenYuanLiShi (HangBiaoShi,JieDianBiaoShi) values (9201,5203),(9202,5204)");
		Db.Exec ("insert into DW_DanWeiLiShi (HangBiaoShi,JieDianBiaoShi) values (9201,5202)");
		CJiGouFenLeis nodes = new CJiGouFenLeis ();

		Assert.Equal ("", nodes.DeleteJiGouFenLei (person.HangBiaoShi.ToString ()));
		Assert.Equal ("0", Count ("DW_JiGouFenLei", "JieDianBiaoShi=5203"));
		Assert.Equal ("0", Count ("DW_RenYuanLiShi", "JieDianBiaoShi=5203"));
		// Deleting a person removes only its own node and person history; the unit, sub-unit and
		// other person remain.
		Assert.Equal ("3", Count ("DW_JiGouFenLei", "YiJiDanWeiJieDianBiaoShi=5201"));

		// Deleting the top unit removes every node under it, with their person and unit history
		// rows.
		Assert.Equal ("", nodes.DeleteJiGouFenLei (unit.HangBiaoShi.ToString ()));
		Assert.Equal ("0", Count ("DW_JiGouFenLei", "YiJiDanWeiJieDianBiaoShi=5201"));
		Assert.Equal ("0", Count ("DW_RenYuanLiShi", "JieDianBiaoShi=5204"));
		Assert.Equal ("0", Count ("DW_DanWeiLiShi", "JieDianBiaoShi=5202"));
		// An empty id string is refused with an error message.
		Assert.Equal ("传入的不是有效的权限标识串！", nodes.DeleteJiGouFenLei (""));
	}

	[Fact]
	public void TreeGivesFirstLevelAndChildren () {
		CJiGouFenLei unit = Node (0, 5301, 5301, "三司", 5301);
		CJiGouFenLei sub = Node (0, 5302, 5302, "三处", 5301, 5302);
		Node (2, 5303, 6301, "周九", 5301, 5302);
		CJiGouFenLeiTree tree = new CJiGouFenLeiTree (Db.S, "*");

		Assert.Contains (tree.GetFirstTreeNodeData ().Tables [0].Select (), r => r ["MingCheng"].ToString () == "三司");
		// First-level data holds top units only, not sub-units.
		Assert.DoesNotContain (tree.GetFirstTreeNodeData ().Tables [0].Select (), r => r ["MingCheng"].ToString () == "三处");
		System.Data.DataTable children = tree.GetChildNodeData ((int)unit.HangBiaoShi).Tables [0];
		// A unit's children are the sub-units one level down; the person below the sub-unit is not
		// listed.
		Assert.Equal ("三处", Assert.Single (children.Select ()) ["MingCheng"]);
		Assert.Equal ("周九", Assert.Single (tree.GetChildNodeData ((int)sub.HangBiaoShi).Tables [0].Select ()) ["MingCheng"]);
		// An id with no row gives null rather than an empty set.
		Assert.Null (tree.GetChildNodeData (-5));
		CJiGouFenLei third = Node (0, 5304, 205304, "三科", 5301, 5302);
		Node (2, 5305, 6302, "吴十", 5301, 5302);
		// Only after both rows carry the third-level unit does the person appear as that unit's
		// child.
		Db.Exec ("update DW_JiGouFenLei set SanJiDanWeiBiaoShi=5304, SanJiDanWeiJieDianBiaoShi=5304 where JieDianBiaoShi in (5304,5305)");
		Assert.Equal ("吴十", Assert.Single (tree.GetChildNodeData ((int)third.HangBiaoShi).Tables [0].Select ()) ["MingCheng"]);

		// A generic category pair: 9302 names 9301 as first level and itself as second, so it sits
		// under 9301.
		Db.Exec ("insert into G_QuanXianFenLei (HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,XianShi,CiXu) values (9301,9301,9301,-1,1,1),(9302,9302,9301,9302,1,1)");
		CBaseTree fenLei = new CBaseTree (Db.S, "G_QuanXianFenLei", "*");
		Assert.True (fenLei.HasChildNode (9301));
		// The second-level row has no children of its own.
		Assert.False (fenLei.HasChildNode (9302));
		Assert.Equal ("9302", Assert.Single (fenLei.GetChildNodeData (9301).Tables [0].Select ()) ["BiaoShi"].ToString ());
	}

	[Fact]
	public void FrameworkIsNotDeletedWhileANodeUsesIt () {
		CDW_JiGouKuangJia top = new CDW_JiGouKuangJia (Db.S);
		top.NewJiGouKuangJia ();
		top.MingCheng = "海关";
		Assert.Equal ("", top.SaveJiGouKuangJia ());
		CDW_JiGouKuangJia child = new CDW_JiGouKuangJia (Db.S);
		child.NewJiGouKuangJia ();
		child.MingCheng = "直属海关";
		// The child framework's parent is the top framework's id.
		child.PareBiaoShi = top.BiaoShi;
		Assert.Equal ("", child.SaveJiGouKuangJia ());

		CDW_JiGouKuangJia opened = new CDW_JiGouKuangJia (Db.S);
		Assert.Equal ("", opened.OpenJiGouKuangJia (child.BiaoShi));
		Assert.Equal ("直属海关", opened.MingCheng);
		// The opened child carries the top's id as first level and its own id as second.
		Assert.Equal (top.BiaoShi, opened.YiJiFenLeiBiaoShi);
		Assert.Equal (child.BiaoShi, opened.ErJiFenLeiBiaoShi);
		CDW_JiGouKuangJias kuangJias = new CDW_JiGouKuangJias (Db.S);
		Assert.Equal (2, kuangJias.GetJiGouKuangJiaDataSet ("YiJiFenLeiBiaoShi=" + top.BiaoShi).Tables [0].Rows.Count);

		CJiGouFenLei user = Node (0, 5401, 5401, "四司", 5401, -1, top.BiaoShi);
		// A node still using the framework blocks deletion and returns an error message.
		Assert.Equal ("该框架还存在组织机构信息，不能删除，请先清楚组织机构信息！", kuangJias.DeleteJiGouKuangJia (top.BiaoShi));
		user.DeleteData (user.HangBiaoShi.ToString ());
		Assert.Equal ("", kuangJias.DeleteJiGouKuangJia (top.BiaoShi));
		// With no node using it, deletion removes the top framework and its child.
		Assert.Equal ("0", Count ("DW_JiGouKuangJia", "YiJiFenLeiBiaoShi=" + top.BiaoShi));
	}

	[Fact]
	public void VirtualGroupMembersAreListedRemovedAndDeletedWithTheGroup () {
		// Node type 1 makes this a virtual group.
		Node (1, 5501, 5501, "专项组", 5501);
		foreach (long member in new long [] { 5502, 5503 }) {
			CXuNiZuGuanLian link = new CXuNiZuGuanLian (Db.S);
			link.NewData ();
			link.ZuBiaoShi = 5501;
			link.ZuJieDianBiaoShi = 5501;
			link.RenYuanJieDianBiaoShi = member;
			// The person id is set to 1000 plus the member's node id.
			link.RenYuanBiaoShi = member + 1000;
			Assert.Equal ("", link.SaveData ());
		}
		CXuNiZuGuanLians groups = new CXuNiZuGuanLians ();
		Assert.Equal ("5502,5503", groups.GetJieDianBiaoShis ("5501"));
		// Removing one member leaves the other in the group.
		Assert.Equal ("", groups.DeleteDatas ("5501", "5502"));
		Assert.Equal ("5503", groups.GetJieDianBiaoShis ("5501"));
		// Deleting the group removes its remaining links and its own node.
		Assert.Equal ("", groups.DeleteData ("5501"));
		Assert.Equal ("", groups.GetJieDianBiaoShis ("5501"));
		Assert.Equal ("0", Count ("DW_JiGouFenLei", "JieDianBiaoShi=5501"));
	}

	[Fact]
	public void UnitAdministratorsAreGrantedListedAndRemoved () {
		// Only user 6601 gets a person node in unit 5600; 6602 is registered as administrator
		// without one.
		Node (2, 5601, 6601, "吴十", 5600);
		foreach (long user in new long [] { 6601, 6602 }) {
			CDW_JiGouGuanLiYuan admin = new CDW_JiGouGuanLiYuan (Db.S);
			admin.NewData ();
			admin.RenYuanBiaoShi = user;
			admin.SuoShuJiGouBiaoShi = 5600;
			Assert.Equal ("", admin.SaveData ());
		}
		CDW_JiGouGuanLiYuan admins = new CDW_JiGouGuanLiYuan (Db.S);
		Assert.True (admins.isHavRight ("5600", "6601"));
		Assert.False (admins.isHavRight ("5600", "6603"));
		// A user value carrying extra SQL text is refused.
		Assert.False (admins.isHavRight ("5600", "6601 or 1=1"));
		Assert.Equal ("6601,6602", admins.GetGuanLiYuanBiaoShis ("5600"));
		// A trailing comma in the id list is accepted, and the name comes from the user's node.
		Assert.Equal ("吴十", admins.GetMingChengByUserBiaos ("6601,"));
		// Removing the unit's administrators empties its list.
		Assert.Equal ("", admins.DelGuanLiYuan ("5600"));
		Assert.Equal ("", admins.GetGuanLiYuanBiaoShis ("5600"));
	}
}
