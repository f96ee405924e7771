/*
 * Checks that organisation nodes saved through CJiGouFenLei can be listed by a where clause,
 * looked up by row id or index, opened and deleted. The assembly-level attribute here turns off
 * xUnit's parallel running for the whole test assembly, so tests sharing one database and one
 * static host run one at a time.
 */
using PRITATO.JALDADOR.Manager.RenYuanGuanLi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JiGouFenLeiTests {
	static CJiGouFenLei SaveNode (string mingCheng) {
		CJiGouFenLei node = new CJiGouFenLei ("PRITATO_JALDADOR");
		node.NewData ();
		node.MingCheng = mingCheng;
		node.KuangJiaBiaoShi = 7;
		Assert.Equal ("", node.SaveData ());
		return node;
	}

	[Fact]
	public void SavedNodesAreListedOpenedAndDeleted () {
		CJiGouFenLei a = SaveNode ("节点甲"), b = SaveNode ("节点乙");
		CJiGouFenLei_Cols cols = new CJiGouFenLei_Cols ("PRITATO_JALDADOR");
		Assert.Equal ("", cols.Init ("MingCheng like '节点%'", "HangBiaoShi"));
		Assert.Equal (2, cols.Count);
		// Item accepts a row id as a string as well as an index.
		Assert.Equal ("节点乙", cols.Item (b.HangBiaoShi.ToString ()).MingCheng);
		Assert.Equal (7, cols.Item (0).KuangJiaBiaoShi);

		CJiGouFenLei opened = new CJiGouFenLei ("PRITATO_JALDADOR");
		Assert.Equal ("", opened.OpenData (a.HangBiaoShi));
		Assert.Equal ("节点甲", opened.MingCheng);

		Assert.Equal ("", opened.DeleteData (a.HangBiaoShi.ToString ()));
		cols.Init ("MingCheng like '节点%'", "");
		Assert.Equal (1, cols.Count);
		// After deletion, looking up the removed row id gives null.
		Assert.Null (cols.Item (a.HangBiaoShi.ToString ()));

		// A condition that matches nothing still succeeds, with an empty collection.
		Assert.Equal ("", cols.Init ("1=2", ""));
		Assert.Equal (0, cols.Count);
	}
}
