/*
 * Holds shared string constants: a server identifier and the names of database tables and other
 * objects, grouped by the section comments below.
 */
namespace PRITATO.JALDADOR.Manager
{
	/// <summary>
	/// 所有常量
	/// </summary>
	public class Const
	{
		/// <summary>
		/// Same value that the parameterless constructors of CQuanXianFenLeis and CJiGouBiaos
		/// hard-code as their server identifier.
		/// </summary>
		public const string FuWuQiBiaoShi = "PRITATO_JALDADOR"; 
		//机构
		public const string DT_DW_MiMa = "DW_MiMa";
		public const string DT_DW_RenYuanLieBiao = "DW_RenYuanLieBiao";
		public const string DT_DW_RenYuanTuXiang = "DW_RenYuanTuXiang";
		/// <summary>
		/// Table that CJiGouBiaos.GetMaxBiaoShi queries for the highest identifier.
		/// </summary>
		public const string DT_DW_JiGouBiao = "DW_JiGouBiao";
		public const string DT_DW_JiGouFenLei = "DW_JiGouFenLei";
		public const string DT_DW_JiGouKuangJia = "DW_JiGouKuangJia";
		public const string DT_DW_RenYuanLiShi = "DW_RenYuanLiShi";
		public const string DT_DW_DanWeiLiShi = "DW_DanWeiLiShi";

		//权限
		public const string DT_D_PiHeDaiLi = "D_PiHeDaiLi";
		public const string DT_G_ShouYeFenLei = "G_ShouYeFenLei";
		public const string DT_G_YeWuKuFenLei = "G_YeWuKuFenLei";
		public const string DT_G_YeWuKuQuanXian = "G_YeWuKuQuanXian";
		public const string DT_G_QuanXian = "G_QuanXian";
		/// <summary>
		/// Table that CQuanXianFenLeis queries and deletes from, written there as a literal rather
		/// than through this constant.
		/// </summary>
		public const string DT_G_QuanXianFenLei = "G_QuanXianFenLei";
		public const string DT_DW_GuanLiYuan = "DW_GuanLiYuan";

        public const string DT_G_XiTongDaiMa = "G_XiTongDaiMa";
		public const string V_FORRENYUANJIGOU = "V_ForRenYuanJiGou";

		public const string DT_G_WenJianZhongLei = "G_WenJianZhongLei";
		public const string DT_DW_GeRenFengGeSheZhi = "DW_GeRenFengGeSheZhi";

		//关键词
		public const string DT_G_GuanJianCiFenLei = "G_GuanJianCiFenLei";
		public const string DT_G_GuanJianCi = "G_GuanJianCi";
	}
}
