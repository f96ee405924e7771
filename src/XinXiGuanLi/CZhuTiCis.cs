/*
 * Reads, numbers, checks and deletes rows of the G_ZhuTiCi table, which hold a three-level tree
 * (FenJi 1, 2, 3) where a child row's GuanLianBiaoShi holds its parent's HangBiaoShi. Every public
 * method builds a SQL string, opens a CDBBase for the identifier kept in strCurFuWuQiBiaoShi, runs
 * the statement, then closes and clears that object. Numeric inputs are checked with IsId or
 * IsIdList before they are spliced into SQL, and the one free-text value has its quotes doubled.
 * Results come back as a DataSet, through bool and ref parameters, or as a message string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    public class CZhuTiCis
    {
        /// <summary>
        /// Server identifier handed to each CDBBase this class creates; the parameterless
        /// constructor fixes it to one preset value.
        /// </summary>
        private string strCurFuWuQiBiaoShi;

        public CZhuTiCis()
        {
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        public CZhuTiCis(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
        }

        /// <summary>
        /// True when the trimmed text parses as a 64-bit integer: " 42" passes, while "4a", "" and
        /// null fail.
        /// </summary>
        private static bool IsId(string s)
        {
            long n;
            return s != null && long.TryParse(s.Trim(), out n);
        }

        /// <summary>
        /// Every comma-separated piece must pass IsId, so "3,5" passes but "3,,5" fails on its
        /// empty piece, and "" fails because splitting it yields one empty piece.
        /// </summary>
        private static bool IsIdList(string s)
        {
            if (s == null) return false;
            foreach (string p in s.Split(','))
                if (!IsId(p)) return false;
            return true;
        }

        #region " 返回实体层" 

        #region "返回全部字段数据集的方法"
        //返回全部数据集
        public DataSet GetDataSetZhuTiCi(string asFilterSql, string asOrderBy)
        {
            // The filter and order fragments are appended exactly as given, so callers must pass
            // valid SQL text without the WHERE or ORDER BY keywords.
            string zfj;                     //选择语句

            zfj = "Select * From G_ZhuTiCi";
            //组合where语句
            if (asFilterSql != null & asFilterSql != "")
            {
                zfj = zfj + " Where " + asFilterSql + "";
            }

            //组合排序(sql)语句
            if (asOrderBy != null & asOrderBy != "")
            {
                zfj = zfj + " Order by  " + asOrderBy + "";
            }

            //开始执行节点查询
            DataSet dst = CDBBase.ExecuteDataSet(zfj, "G_ZhuTiCi", strCurFuWuQiBiaoShi);
            return dst;
        }

        /// <summary>
        /// The "where 1=1" base lets an optional condition be appended with " and ". For example,
        /// ("", "FenJi=2", "") runs "select * from G_ZhuTiCi where 1=1 and FenJi=2 order by CiXu
        /// ASC". Any exception yields null.
        /// </summary>
        public DataSet GetDataSetZhuTiCi(string SelectSql, string WhereSql, string OrderSql)
        {

            try
            {
                DataSet tempDataSet = null;

                string mySql = "";
                string tempOrderSql = "";
                string tempSelectSql = "";
                string tempWhereSql = "";

                if (OrderSql != "")
                {
                    tempOrderSql = " order by " + OrderSql;
                }
                else
                {
                    tempOrderSql = " order by CiXu ASC";
                }

                if (SelectSql == "")
                {
                    tempSelectSql = " * ";
                }
                else
                {
                    tempSelectSql = SelectSql;
                }
                if (WhereSql != "")
                {
                    tempWhereSql = " and " + WhereSql;
                }

                mySql = "select " + tempSelectSql + " from G_ZhuTiCi where 1=1  " + tempWhereSql + tempOrderSql;

                CDBBase currentDB = new CDBBase(strCurFuWuQiBiaoShi);
                currentDB.DataAccessManage.Open();
                // The result table is named G_GuanJianCiFenLei, not G_ZhuTiCi, so callers must
                // read it under that name or by index.
                tempDataSet = currentDB.DataAccessManage.ExecuteDataset(mySql, "G_GuanJianCiFenLei");
                currentDB.DataAccessManage.Close();

                currentDB.Clear();
                currentDB = null;

                return tempDataSet;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region "取最大的次序"

        /// <summary>
        /// Gives the next CiXu among the rows whose GuanLianBiaoShi is strlinkid. isnull turns "no
        /// rows" into 1, and siblings with CiXu 1 and 4 give "5". Returns false for a non-numeric
        /// id or any exception, and leaves strMaxCiXu unchanged when no row comes back.
        /// </summary>
        public bool getMaxCiXu(string strlinkid, ref string strMaxCiXu)
        {
            if (!IsId(strlinkid))
                return false;
            string mySql = "";
            mySql = "select isnull(max(CiXu)+1,1) from ";
            mySql = mySql + "G_ZhuTiCi where GuanLianBiaoShi=" + strlinkid;

            try
            {
                CDBBase currentDB = new CDBBase(strCurFuWuQiBiaoShi);
                currentDB.DataAccessManage.Open();
                DataSet myDataSet = currentDB.DataAccessManage.ExecuteDataset(mySql, "G_GuanJianCiFenLei");
                currentDB.DataAccessManage.Close();

                currentDB.Clear();
                currentDB = null;

                if (myDataSet != null && myDataSet.Tables[0].Rows.Count > 0)
                {
                    strMaxCiXu = myDataSet.Tables[0].Rows[0][0].ToString();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        #region "检查记录是否重复"

        //CiBiaoShi:词标识  FenJi:分级（0，1，2，3）MingCheng名称
        public bool CheckSameRecord(string strRowID, string strCiBiaoShi, string strFenJi, string strMingCheng, ref bool hasSameOne)
        {
            // Set before validation, so an early false return still tells the caller to treat the
            // record as a duplicate.
            hasSameOne = true;
            if ((strRowID != null && strRowID != "" && !IsId(strRowID)) || (strCiBiaoShi != null && strCiBiaoShi != "" && !IsId(strCiBiaoShi)) || !IsId(strFenJi))
                return false;

            string strSql = "";
            strSql = " SELECT count(HangBiaoShi) FROM ";
            strSql = strSql + " G_ZhuTiCi ";

            // When editing, the row's own HangBiaoShi is excluded so the row is not counted as its
            // own duplicate.
            if (strRowID != null && strRowID != "")
                strSql = strSql + " WHERE HangBiaoShi <> " + strRowID + "";
            else
                strSql = strSql + " WHERE HangBiaoShi <> -9999";

            // Level-1 rows clash on FenLeiBiaoShi and FenJi alone, with the name ignored. Other
            // levels must also match MingCheng.
            if (strFenJi != "1")
            {
                // "is null" is needed because "= null" never matches in SQL, so rows without a
                // FenLeiBiaoShi could not otherwise be compared.
                if (strCiBiaoShi != null && strCiBiaoShi != "")
                    strSql = strSql + " AND FenLeiBiaoShi =" + strCiBiaoShi + "";
                else
                    strSql = strSql + " AND FenLeiBiaoShi is null";
                strSql = strSql + " AND FenJi =" + strFenJi + "";
                // Doubling quotes turns O'Neil into O''Neil, and a null name is compared as an
                // empty string.
                strSql = strSql + " AND MingCheng = '" + (strMingCheng ?? "").Replace("'", "''") + "'";
            }
            else
            {
                if (strCiBiaoShi != null && strCiBiaoShi != "")
                    strSql = strSql + " AND FenLeiBiaoShi =" + strCiBiaoShi + "";
                else
                    strSql = strSql + " AND FenLeiBiaoShi is null";

                strSql = strSql + " AND FenJi =" + strFenJi + "";
            }

            CDBBase currentDB = new CDBBase(strCurFuWuQiBiaoShi);
            currentDB.DataAccessManage.Open();
            DataSet tempDataSet = currentDB.DataAccessManage.ExecuteDataset(strSql, "G_ZhuTiCi");
            currentDB.DataAccessManage.Close();

            currentDB.Clear();
            currentDB = null;

            // A count above zero means a duplicate. If no row comes back, hasSameOne stays true.
            if (tempDataSet != null && tempDataSet.Tables.Count > 0 && tempDataSet.Tables[0].Rows.Count > 0)
                hasSameOne = Convert.ToInt32(tempDataSet.Tables[0].Rows[0][0]) > 0;

            return true;
        }
        #endregion

        #region "删除记录"

        /// <summary>
        /// Returns "" on success and an error message otherwise. Levels 1 and 2 compare with "=",
        /// so they take one id; only level 3 uses "in" and accepts a list.
        /// </summary>
        public string DeleteDatas(string HangBiaoShis, string asFenJi)
        {
            CDBBase currentDB = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                string strSql = "";
                // Rejected before the connection opens, so no rollback is needed on this path.
                if (HangBiaoShis == "" || !IsIdList(HangBiaoShis))
                    return "传入的不是有效的权限标识串！";
                currentDB.DataAccessManage.Open();
                currentDB.DataAccessManage.BeginTransaction();
                if (asFenJi == "1")
                {
                    // One statement removes the whole branch. For id 7, it deletes row 7, the
                    // level-2 rows whose GuanLianBiaoShi is 7, and the level-3 rows under those
                    // level-2 rows.
                    strSql = "DELETE FROM G_ZhuTiCi WHERE ";
                    strSql = strSql + " ( FenJi=1 And HangBiaoShi =" + HangBiaoShis.ToString() + ")";
                    strSql = strSql + " Or ( FenJi=2 And GuanLianBiaoShi =" + HangBiaoShis.ToString() + " )";
                    strSql = strSql + " Or ( FenJi=3 And GuanLianBiaoShi in (Select HangBiaoShi From G_ZhuTiCi Where FenJi=2 And GuanLianBiaoShi =" + HangBiaoShis.ToString() + "))";
                }
                else if (asFenJi == "2")
                {
                    // The level-2 cascade removes the row and its direct level-3 children.
                    strSql = "DELETE FROM G_ZhuTiCi WHERE ";
                    strSql = strSql + " ( FenJi=2 And HangBiaoShi =" + HangBiaoShis.ToString() + ")";
                    strSql = strSql + " Or ( FenJi=3 And GuanLianBiaoShi =" + HangBiaoShis.ToString() + " )";
                }
                else if (asFenJi == "3")
                {
                    strSql = "DELETE FROM G_ZhuTiCi  WHERE FenJi=3 And HangBiaoShi in (" + HangBiaoShis.ToString() + ")";
                }
                currentDB.DataAccessManage.ExecuteNonQuery(strSql);

                // The transaction is committed before the connection closes, so the delete is
                // kept.
                currentDB.DataAccessManage.CommitTransaction();
                currentDB.DataAccessManage.Close();

                currentDB.Clear();
                currentDB = null;
                return "";
            }
            catch (Exception ex)
            {

                //回滚
                currentDB.DataAccessManage.RollBackTransaction();
                currentDB.DataAccessManage.Close();

                currentDB.Clear();
                currentDB = null;

                return ex.Message;//返回出错信息
            }
        }
        #endregion
    }
}
