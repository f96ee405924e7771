/*
 * Reads and removes rows in DW_XuNiZuGuanLian that link group nodes to personnel nodes, using the
 * server identifier fixed in the constructor. Every id argument passes through ToIdList first, so
 * each comma-separated piece must parse as a 64-bit integer before it is put into SQL text. The
 * two delete methods open a connection and run their statements in one transaction. They return
 * the exception message on failure and an empty string on success.
 */
using System;
using System.Data;
using System.Globalization;
using Excellence.Framework.Database;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
    /// <summary>
    /// Summary description for CXuNiZuGuanLians.
    /// </summary>
    public class CXuNiZuGuanLians
    {
        private string strCurFuWuQiBiaoShi = "";

        public CXuNiZuGuanLians()
        {
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        /// <summary>
        /// Normalizes a comma-separated id list by parsing each piece as a long with invariant
        /// culture and writing it back, e.g. " 12,007" becomes "12,7". An empty string, an empty
        /// piece, a non-numeric piece or a value outside long range throws.
        /// </summary>
        private static string ToIdList(string asIds)
        {
            string[] lsIds = asIds.Split(',');
            for (int i = 0; i < lsIds.Length; i++)
            {
                lsIds[i] = long.Parse(lsIds[i], NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            return string.Join(",", lsIds);
        }



        #region GetJieDianBiaoShis 获得指定组节点关联的人员节点标识串
        /// <summary>
        /// 获得指定组节点关联的人员节点标识串，以逗号分隔
        /// </summary>
        /// <param name="asZuJieDianBiaoShi"></param>
        /// <returns></returns>
        public string GetJieDianBiaoShis(string asZuJieDianBiaoShi)
        {
            string lsJieDianBiaoShis = "";

            // Only placeholder {1} appears in the text, so the normalized group id is substituted
            // there. A parse failure propagates to the caller because nothing here catches it.
            string sql = "Select RenYuanJieDianBiaoShi From DW_XuNiZuGuanLian Where ZuJieDianBiaoShi={1} ";
            sql = string.Format(sql,"DW_XuNiZuGuanLian", ToIdList(asZuJieDianBiaoShi));
            DataSet cols = CDBBase.ExecuteDataSet(sql, "DW_XuNiZuGuanLian", strCurFuWuQiBiaoShi);
            if (cols!= null && cols.Tables[0].Rows.Count>0)
            {
                for (int i = 0; i < cols.Tables[0].Rows.Count;i++)
                {
                    // Null and empty person ids are skipped, so with no usable rows the result is
                    // an empty string.
                    if (cols.Tables[0].Rows[i]["RenYuanJieDianBiaoShi"] != System.DBNull.Value && cols.Tables[0].Rows[i]["RenYuanJieDianBiaoShi"].ToString() != "")
                    {
                        if (lsJieDianBiaoShis == "")
                        {
                            lsJieDianBiaoShis = cols.Tables[0].Rows[i]["RenYuanJieDianBiaoShi"].ToString();
                        }
                        else
                        {
                            lsJieDianBiaoShis = lsJieDianBiaoShis + "," + cols.Tables[0].Rows[i]["RenYuanJieDianBiaoShi"].ToString();
                        }
                    }
                }
            }
            return lsJieDianBiaoShis;
        }//end GetJieDianBiaoShis


        #endregion

        #region DeleteXuNiZuJieDianGuanLian 删除虚拟组节点关联
        /// <summary>
        /// 删除虚拟组节点关联
        /// </summary>
        /// <param name="asZuJieDianBiaoShi"></param>
        /// <returns></returns>
        public string DeleteData(string asZuJieDianBiaoShi)
        {
            CDBBase lDB = new CDBBase(strCurFuWuQiBiaoShi);

            try
            {
                string lsSql = "";
                // Empty input returns a message before the connection is opened or a transaction
                // begins.
                if (asZuJieDianBiaoShi == "") return "传入的不是有效的节点标识串！";
                lDB.DataAccessManage.Open();
                lDB.DataAccessManage.BeginTransaction();
                // Parsing runs after BeginTransaction, so a malformed list is caught below rather
                // than thrown to the caller.
                string lsZuJieDianBiaoShis = ToIdList(asZuJieDianBiaoShi);

                //删除机构分类
                lsSql = "DELETE DW_JiGouFenLei WHERE JieDianBiaoShi in (" + lsZuJieDianBiaoShis + ")";
                // Classification rows for the same node ids are removed before the association
                // rows, and both deletes commit or roll back together.
                lDB.DataAccessManage.ExecuteNonQuery(lsSql);


                //删除关联
                lsSql = "DELETE DW_XuNiZuGuanLian WHERE ZuJieDianBiaoShi in (" + lsZuJieDianBiaoShis + ")";
                lDB.DataAccessManage.ExecuteNonQuery(lsSql);
                lDB.DataAccessManage.CommitTransaction();
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;
            }
            catch (Exception e)
            {
                // Any failure in the try, including the parse, rolls back whatever delete already
                // ran and returns the exception text.
                lDB.DataAccessManage.RollBackTransaction();
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;
                return e.Message;
            }
            return "";
        }//end DeleteXuNiZuJieDianGuanLian
        #endregion


        /// <summary>
        /// Deletes only rows whose group is in the first list and whose person is in the second, so
        /// the lists act as a cross product: groups "1,2" with person "5" remove (1,5) and (2,5).
        /// There is no empty-input check here; an empty list makes ToIdList throw, and the catch
        /// returns that message.
        /// </summary>
        public string DeleteDatas(string asZuJieDianBiaoShi, string asRenYuanJieDianBiaoShi) //人员节点标识
        {
            CDBBase lDB = new CDBBase(strCurFuWuQiBiaoShi);

            try
            {
                string lsSql = "";

                lDB.DataAccessManage.Open();
                lDB.DataAccessManage.BeginTransaction();

                //删除关联
                lsSql = "DELETE FROM DW_XuNiZuGuanLian  WHERE ZuJieDianBiaoShi in (" + ToIdList(asZuJieDianBiaoShi) + ") And RenYuanJieDianBiaoShi in (" + ToIdList(asRenYuanJieDianBiaoShi) + ")";
                lDB.DataAccessManage.ExecuteNonQuery(lsSql);
                lDB.DataAccessManage.CommitTransaction();
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;
            }
            catch (Exception e)
            {
                lDB.DataAccessManage.RollBackTransaction();
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;
                return e.Message;
            }
            return "";
        }//end DeleteDatas


    }
}
