/*
 * Reads and edits rows of the G_ShouYeFenLei table through CDBBase, passing the server identifier
 * chosen at construction to every call. Each row stores its place in a tree of up to six levels in
 * the YiJi to LiuJi columns, where -1 marks an unused level. GetBanner returns navigation rows
 * (DaoHangBiaoShi=1) sorted by CiXu, and one overload also drops rows the caller lacks permission
 * for. DeleteShouYeFenLei loads a row through CShouYeFenLei, then deletes inside a transaction
 * every row whose level columns contain that row's BiaoShi. GetChildNodeSql builds a WHERE clause
 * that selects the direct children of a given row.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    public class CShouYeFenLeis
    {
        /// <summary>
        /// Server identifier handed to every CDBBase call this class makes.
        /// </summary>
        private string strCurFuWuQiBiaoShi;

        public CShouYeFenLeis()
        {
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        public CShouYeFenLeis(string FuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
       

        /// <summary>
        /// 获取导航分类
        /// </summary>
        public DataSet GetBanner()
        {
            string strSql="Select * From G_ShouYeFenLei Where DaoHangBiaoShi=1 Order By CiXu Asc";
            DataSet dsFenLei = CDBBase.ExecuteDataSet(strSql, "G_ShouYeFenLei", this.strCurFuWuQiBiaoShi);
          
            return dsFenLei;
        }

         /// <summary>
        /// 获取导航类
        /// </summary>
        public string GetBanner(Hashtable htModuleQuanXian,ref DataSet dsBanner)
        {
            #region
            string strErrMsg = "";
            dsBanner = new DataSet();
            string strSql = "Select * From G_ShouYeFenLei Where DaoHangBiaoShi=1 Order By CiXu Asc";
            dsBanner = CDBBase.ExecuteDataSet(strSql, "G_ShouYeFenLei", this.strCurFuWuQiBiaoShi);
            if (dsBanner != null && dsBanner.Tables[0].Rows.Count > 0)
            {
                string strQuanXian = "";
                string[] strArr = null;

                // Walks from the last row down so RemoveAt(i) never shifts a row not yet visited;
                // with three rows, removing index 2 leaves indices 0 and 1 in place.
                for (int i = dsBanner.Tables[0].Rows.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        // XianShiQuanXian holds a comma-separated list of permission values; a row
                        // with an empty list is always kept.
                        strQuanXian = dsBanner.Tables[0].Rows[i]["XianShiQuanXian"].ToString() ?? "";
                        bool bContainsQuanXian = false;
                        if (strQuanXian != "")
                        {
                            // With a null hashtable, bContainsQuanXian stays false, so every row
                            // that has a nonempty permission list is removed.
                            if (htModuleQuanXian != null)
                            {
                                strArr = strQuanXian.Split(',');
                                if (strArr != null && strArr.Length > 0)
                                {
                                    for (int j = 0; j < strArr.Length; j++)
                                    {
                                        // Compares against the hashtable's values, not its keys,
                                        // and one match is enough to keep the row; "A,B" is kept
                                        // when some value equals "B". Split keeps spaces, so "A,
                                        // B" tests " B".
                                        if (htModuleQuanXian != null && htModuleQuanXian.ContainsValue(strArr[j].ToString()))
                                        {
                                            bContainsQuanXian = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!bContainsQuanXian)
                            {
                                dsBanner.Tables[0].Rows.RemoveAt(i);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on one row is recorded and the loop goes on to the next row;
                        // only the last message is returned, and "" means no error.
                        strErrMsg = e.Message.ToString();
                    }
                }
            }
            return strErrMsg;
            #endregion
        }

        /// <summary>
        /// 删除首页分类
        /// </summary>
        public string DeleteShouYeFenLei(string asHangBiaoShi)
        {
            // Created before the try so the catch block can roll back and close the same
            // connection.
            CDBBase DBLogic = new CDBBase(this.strCurFuWuQiBiaoShi);
            string strErrMsg = "";
            string strSql = "";
            try
            {
                if (asHangBiaoShi == "")
                    return "传入的不是有效的权限标识串！";
                CShouYeFenLei objShouYeFenLei = new CShouYeFenLei(strCurFuWuQiBiaoShi);
                // The string must parse as Int64; a nonempty result from OpenData is an error
                // message and is returned as is.
                strErrMsg = objShouYeFenLei.OpenData(Convert.ToInt64(asHangBiaoShi));
                if (strErrMsg != "")
                    return strErrMsg;

                DBLogic.DataAccessManage.Open();
                DBLogic.DataAccessManage.BeginTransaction();

                // A BiaoShi of -1 deletes nothing, but the transaction is still committed and ""
                // is returned.
                if (objShouYeFenLei.BiaoShi.ToString() != "-1")
                {
                    // Matches every row that carries this BiaoShi in any of the six level columns;
                    // with BiaoShi 5, a row with YiJiFenLeiBiaoShi=5 or SanJiFenLeiBiaoShi=5 is
                    // deleted.
                    strSql = "Delete G_ShouYeFenLei WHERE " + objShouYeFenLei.BiaoShi.ToString();
                    strSql += " IN (YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi)";
                    DBLogic.DataAccessManage.ExecuteNonQuery(strSql);
                }

                DBLogic.DataAccessManage.CommitTransaction();
                DBLogic.DataAccessManage.Close();
                DBLogic.Clear();
                DBLogic = null;
            }
            catch (Exception e)
            {
                // Any exception rolls back, closes the connection and returns its message instead
                // of "".
                DBLogic.DataAccessManage.RollBackTransaction();
                DBLogic.DataAccessManage.Close();
                DBLogic.Clear();
                DBLogic = null;
                return e.Message;
            }
            return "";
        }

        /// <summary>
        /// Returns the first row with this HangBiaoShi, or null when none is found.
        /// </summary>
        public DataRow GetDataRowById(int lngHangBiaoShi)
        {
            string strSql = "Select * From G_ShouYeFenLei Where HangBiaoShi=" + lngHangBiaoShi.ToString();
            DataSet ds = CDBBase.ExecuteDataSet(strSql, "G_ShouYeFenLei", this.strCurFuWuQiBiaoShi);
            DataRow dr = null;

            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
            }

            return dr;
        }

        public string GetChildNodeSql(string asHangBiaoShi)
        {
            long lngHangBiaoShi;
            // A non-numeric id yields "". Reformatting the parsed long normalizes the text, so
            // "007" becomes "7" and matches the column strings below.
            if (!long.TryParse(asHangBiaoShi, out lngHangBiaoShi))
                return "";
            asHangBiaoShi = lngHangBiaoShi.ToString();
            string strSql = "Select HangBiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi From G_SHouYeFenLei Where HangBiaoShi=" + asHangBiaoShi.ToString();
            DataSet ds = CDBBase.ExecuteDataSet(strSql, "G_ShouYeFenLei", this.strCurFuWuQiBiaoShi);
            DataRow dr = null;

            string strWhere = "";

            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
                if (dr != null)
                {
                    // The first level column that holds the row's own id gives its depth. Children
                    // share that value, have a value other than -1 at the next level and -1 at the
                    // level after; id 7 found in ErJi gives ErJiFenLeiBiaoShi=7 And
                    // SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1.
                    if (dr["YiJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
                    {
                        strWhere = "YiJiFenLeiBiaoShi=" + asHangBiaoShi + " And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1";
                    }
                    else if (dr["ErJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
                    {
                        strWhere = "ErJiFenLeiBiaoShi=" + asHangBiaoShi + " And SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1";
                    }
                    else if (dr["SanJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
                    {
                        strWhere = "SanJiFenLeiBiaoShi=" + asHangBiaoShi + " And SiJiFenLeiBiaoShi<>-1 And WuJiFenLeiBiaoShi=-1";
                    }
                    else if (dr["SiJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
                    {
                        strWhere = "SiJiFenLeiBiaoShi=" + asHangBiaoShi + " And WuJiFenLeiBiaoShi<>-1 And LiuJiFenLeiBiaoShi=-1";
                    }
                    else if (dr["WuJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
                    {
                        strWhere = "WuJiFenLeiBiaoShi=" + asHangBiaoShi + " And LiuJiFenLeiBiaoShi<>-1 ";
                    }
                    else if (dr["LiuJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
                    {
                        // No deeper column exists, so this clause only requires LiuJiFenLeiBiaoShi
                        // to equal the id.
                        strWhere = "LiuJiFenLeiBiaoShi=" + asHangBiaoShi;
                    }
                }

            }

            // Stays "" when the row is missing or its id appears in none of the level columns, so
            // callers must check for an empty clause.
            return strWhere;
        }
    }
}
