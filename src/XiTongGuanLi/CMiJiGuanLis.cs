/*
 * Fetches every row of G_MiJiKongZhi through a fixed server identifier and returns them as a
 * DataSet, or null if opening the connection or running the query throws.
 */
using System.Data;
using Excellence.Framework.Database;

namespace PRITATO.JALDADOR.Manager.XiTongGuanLi
{
    /// <summary>
    /// Summary description for CMiJiGuanLis.
    /// </summary>
    public class CMiJiGuanLis
    {
        private string strCurFuWuQiBiaoShi = "";
        public CMiJiGuanLis()
        {
            // The server identifier is set only here and has no setter.
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        /// <summary>
        /// 获取密级控制
        /// </summary>
        /// <returns></returns>
        public DataSet GetMiJiKongZhi()
        {
            CDBBase lDB = new CDBBase(strCurFuWuQiBiaoShi);
            DataSet ds = new DataSet();
            try
            {
                lDB.DataAccessManage.Open();

                string lsSql = @"Select HangBiaoShi,DengLuFangShiBiaoShi,DengLuFangShiMingCheng,MiJiBiaoShi,MiJiMingCheng,CiXu,ShuoMing,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_MiJiKongZhi";
                ds = lDB.DataAccessManage.ExecuteDataset(lsSql);
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;
            }
            catch
            {
                // The exception itself is swallowed and no message is returned, so callers must
                // test the result for null.
                ds = null;
                lDB.DataAccessManage.RollBackTransaction();
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;
            }

            return ds;
        }

    }
}
