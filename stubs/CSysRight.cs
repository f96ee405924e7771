// Stand-in for PRITATO.KaiFaPingTai.RightModel.CSysRight (the development platform's rights model, not available):
// the ids whose grants a user inherits: the user's own id, the units above the user's nodes, the user's groups.
namespace PRITATO.KaiFaPingTai.RightModel {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Excellence.Framework.Database.PRITATODataAccess;

	public class CSysRight {
		public static int [] GetDeptGroupUserBiaoShi (long userBiaoShi) {
			List<int> ids = new List<int> { (int)userBiaoShi };
			string sql = "select YiJiDanWeiBiaoShi,ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi,-1 from DW_JiGouFenLei where BiaoShi=" + userBiaoShi
				+ " union all select ZuBiaoShi,-1,-1,-1,-1,-1,-1 from DW_XuNiZuGuanLian where RenYuanBiaoShi=" + userBiaoShi;
			using (DataAccessUtility db = new DataAccessUtility ("PRITATO_JALDADOR"))
				foreach (DataRow row in db.ExecuteDataTable (sql).Rows)
					foreach (object value in row.ItemArray) {
						int id = value == DBNull.Value ? -1 : Convert.ToInt32 (value);
						if (id > 0 && !ids.Contains (id))
							ids.Add (id);
					}
			return ids.ToArray ();
		}
	}
}
