#region 程序说明
//类名：CRenYuanLieBiaos
//内容摘要：人员列表操作类
//完成日期：2012年02月12日-1
#endregion
using System;
using PRITATO.DataAccess;
using Excellence.Framework.Database;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
    /// <summary>
    /// 人员列表操作类
    /// </summary>
    public class CRenYuanLieBiaos
    {
        #region 声明变量
        /// <summary>
        /// Server identifier passed to every CDBBase this class creates.
        /// </summary>
        private string strCurFuWuQiBiaoShi;
        #endregion
        #region 类构造函数
        /// <summary>
        /// 类构造函数
        /// </summary>
	    public CRenYuanLieBiaos()
    	{
            // The identifier is fixed here rather than passed in, so every instance works against
            // the same server.
            strCurFuWuQiBiaoShi="PRITATO_JALDADOR";
    	}
        #endregion

        #region 方法
        /// <summary>
        /// 取得当前记录集中标识的最大值
        /// </summary>
        public long GetMaxBiaoShi()
        {
            long lngMax=-1L;
            try
            {
                //初始化混合服务器标识
                CDBBase DBase = new CDBBase(strCurFuWuQiBiaoShi);

                // ServerInitId and Step are set on this CDBBase before GetMaxHangBiaoShi is called
                // on the BiaoShi column of DW_RenYuanLieBiao, so the lookup runs with these
                // settings in place.
                DBase.ServerInitId = 100000000;
                DBase.Step = 1;
                lngMax = DBase.GetMaxHangBiaoShi("DW_RenYuanLieBiao","BiaoShi",1);
            }
            catch
            {
                // Any failure returns -1, which callers must treat as no value obtained.
                lngMax = -1L;
            }
			return lngMax;
        }
        /// <summary>
        /// 批量删除方法
        /// </summary>
        public string DeleteRenYuan(string asRenYuanBiaoShis)
        {
            CDBBase DBase = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string tmpSql = "";

                if(asRenYuanBiaoShis == "" || !IsBiaoShiList(asRenYuanBiaoShis))
                    return "传入的不是有效的权限标识串！";

                DBase.DataAccessManage.Open();
                DBase.DataAccessManage.BeginTransaction();

 
                // The five deletes share one transaction, so a failure in any of them rolls back
                // all five. The last table is matched on GuanLianBiaoShi rather than BiaoShi.
                tmpSql = "DELETE FROM DW_RenYuanLieBiao "   +"WHERE BiaoShi in (" + asRenYuanBiaoShis.ToString() +")";
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);
                tmpSql = "DELETE FROM DW_MiMa "   +"WHERE BiaoShi in (" + asRenYuanBiaoShis.ToString() +")";
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);
                tmpSql = "DELETE FROM DW_RenYuanShuXing "   +"WHERE BiaoShi in (" + asRenYuanBiaoShis.ToString() +")";
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);
                tmpSql = "DELETE FROM DW_GeRenFengGe "   +"WHERE BiaoShi in (" + asRenYuanBiaoShis.ToString() +")";
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);
                tmpSql = "DELETE FROM DW_RenYuanTuXiang "   +"  WHERE GuanLianBiaoShi in (" + asRenYuanBiaoShis.ToString() +")";
                DBase.DataAccessManage.ExecuteNonQuery(tmpSql);

                DBase.DataAccessManage.CommitTransaction();
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return "";
            }
            catch(Exception err)
            {
                DBase.DataAccessManage.RollBackTransaction();
                DBase.DataAccessManage.Close();

                DBase.Clear();
                DBase = null;

                return err.Message;
            }
        }

        /// <summary>
        /// 判断是否为以逗号分隔的数字标识串
        /// </summary>
        private static bool IsBiaoShiList(string ids)
        {
            // A null list, an empty list or any non-numeric part makes the list invalid; "4,9"
            // passes and "4,x" fails.
            if(ids == null)
                return false;
            foreach(string part in ids.Split(','))
            {
                long value;
                if(!long.TryParse(part.Trim(), out value))
                    return false;
            }
            return true;
        }

        #endregion
    }
}
