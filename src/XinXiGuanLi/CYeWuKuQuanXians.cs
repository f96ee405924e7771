/*
 * Looks up the distinct QuanXianBiaoShi values that G_YeWuKuQuanXian stores for one YeWuKuDaiMa
 * and returns them in different shapes: a Hashtable keyed by row index, a comma-joined string, or
 * BiaoShi$MingCheng pairs joined by @ taken from G_QuanXianFenLei. The two boolean checks run the
 * same query and return true as soon as one of those values appears among the caller's values.
 * isYeWuKuQuanXian looks in a Hashtable's values. isYeWuKuGuanLiYuan looks in the comma string
 * that CQuanXians.GetQuanXianBiaoShis returns for the server that CYeWuKuFenLeis.GetFuWuQiBiaoShi
 * gives. Each query and the delete run against the server identifier fixed in the constructor, and
 * every method doubles single quotes in the code before placing it inside the quoted SQL literal.
 */
using System;
using System.Data;
using System.Collections;


namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    /// <summary>
    /// 建财附属库业务库权限
    /// </summary>
    public class CYeWuKuQuanXians
    {
        /// <summary>
        /// 操作数据库参数
        /// </summary>
        private string strCurFuWuQiBiaoShi;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CYeWuKuQuanXians()
        {
            // This constant is the server identifier passed to every CDBBase call in this class,
            // and no constructor accepts another.
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        /// <summary>
        /// 通过业务库代码取得权限标识
        /// </summary>
        /// <param name="asYeWuKuDaiMa">业务库代码</param>
        public Hashtable GetHtQuanXian(string asYeWuKuDaiMa)
        {
            // Keys are the row indexes, so they have gaps where blank values are skipped: rows
            // "A", "", "B" give keys 0 and 2.
            Hashtable htQuanXians = new Hashtable();
            string SQLCur = "Select Distinct QuanXianBiaoShi From G_YeWuKuQuanXian Where YeWuKuDaiMa = '{0}' ";
            // Doubling quotes turns a code O'K into the literal 'O''K'. A null code formats as an
            // empty string, so the query then matches rows whose YeWuKuDaiMa is ''.
            SQLCur = string.Format(SQLCur, asYeWuKuDaiMa == null ? null : asYeWuKuDaiMa.Replace("'", "''"));
            DataSet dsCur = CDBBase.ExecuteDataSet(SQLCur, strCurFuWuQiBiaoShi);

            if (dsCur != null && dsCur.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
                {
                    // DBNull.ToString() gives "", so both null and empty values are left out.
                    if (dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString() != "")
                    {
                        htQuanXians.Add(i, dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString());
                    }
                }
            }
            return htQuanXians;
        }

        /// <summary>
        /// 通过业务库代码取得权限标识
        /// </summary>
        /// <param name="asYeWuKuDaiMa">业务库代码</param>
        public string GetQuanXianBiaoShis(string asYeWuKuDaiMa)
        {
            string lsStr = "";
            string SQLCur = "Select Distinct QuanXianBiaoShi From G_YeWuKuQuanXian Where YeWuKuDaiMa = '{0}' ";
            SQLCur = string.Format(SQLCur, asYeWuKuDaiMa == null ? null : asYeWuKuDaiMa.Replace("'", "''"));
            // Unlike GetHtQuanXian, this call also passes a table name to ExecuteDataSet.
            DataSet dsCur = CDBBase.ExecuteDataSet(SQLCur, "G_YeWuKuQuanXian", strCurFuWuQiBiaoShi);

            if (dsCur != null && dsCur.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
                {
                    if (dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString() != "")
                    {
                        // The first non-empty value starts the string and later ones get a leading
                        // comma, so "A", "B" gives "A,B" with no trailing comma. No rows give "".
                        if (lsStr == "")
                        {
                            lsStr = dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString();
                        }
                        else
                        {
                            lsStr = lsStr + "," + dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString();
                        }
                    }
                }
            }
            return lsStr;
        }

        /// <summary>
        /// 验证权限
        /// </summary>
        /// <param name="asUserBiaoShi">用户标识</param>
        /// <param name="asYeWuKuDaiMa">业务库代码</param>
        /// <param name="htSKSQuanXian">已有的权限标识</param>
        public bool isYeWuKuQuanXian(string asUserBiaoShi, string asYeWuKuDaiMa, Hashtable htSKSQuanXian)
        {
            //取得该业务库具备的权限
            string SQLCur = "Select Distinct QuanXianBiaoShi From G_YeWuKuQuanXian " +
                            "Where YeWuKuDaiMa = '" + (asYeWuKuDaiMa == null ? null : asYeWuKuDaiMa.Replace("'", "''")) + "' ";
            // Any exception thrown inside this try, including a null htSKSQuanXian, comes back as
            // false, the same result as finding no match.
            try
            {
                DataSet dsCur = CDBBase.ExecuteDataSet(SQLCur, "G_YeWuKuQuanXian", strCurFuWuQiBiaoShi);

                if (dsCur != null && dsCur.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
                    {
                        // ContainsValue uses Equals on the stored objects, so the Hashtable must
                        // hold strings as GetHtQuanXian stores them. A boxed number 3 does not
                        // equal the string "3".
                        if (dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString() != "")
                        {
                            //找到一个就具有权限，不再往下搜索
                            if (htSKSQuanXian.ContainsValue(dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString()))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// 验证是否为业务库管理员
        /// </summary>
        /// <param name="asUserBiaoShi">用户标识</param>
        /// <param name="asUserJieDianJiBie">用户节点级别</param>
        /// <param name="asYeWuKuDaiMa">业务库代码</param>
        public bool isYeWuKuGuanLiYuan(string asUserBiaoShi, string asUserJieDianJiBie, string asYeWuKuDaiMa)
        {
            // lisSuccessd is never changed and is only returned when no server identifier is
            // found.
            bool lisSuccessd = false;

            //取得业务库管理员在具体数据库中的权限代码
            string lsFuWuQiBiaoShi = CYeWuKuFenLeis.GetFuWuQiBiaoShi(asYeWuKuDaiMa);
            // When GetFuWuQiBiaoShi returns "", the method returns false without running either
            // lookup.
            if (lsFuWuQiBiaoShi != "")
            {
                // This call is outside the try below, so an exception from it reaches the caller
                // instead of becoming false.
                string lsStrQuanXian = PRITATO.JALDADOR.Manager.QuanXianGuanLi.CQuanXians.GetQuanXianBiaoShis(lsFuWuQiBiaoShi, asUserBiaoShi, asUserJieDianJiBie);
                //取得该业务库具备的权限
                string SQLCur = "Select Distinct QuanXianBiaoShi From G_YeWuKuQuanXian " +
                                "Where YeWuKuDaiMa = '" + (asYeWuKuDaiMa == null ? null : asYeWuKuDaiMa.Replace("'", "''")) + "' ";
                try
                {
                    DataSet dsCur = CDBBase.ExecuteDataSet(SQLCur, "G_YeWuKuQuanXian", strCurFuWuQiBiaoShi);

                    if (dsCur != null && dsCur.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
                        {
                            // Wrapping both sides in commas makes the test whole-item. With
                            // lsStrQuanXian "12,3" the search text ",12,3," contains ",3," but not
                            // ",2,", so 2 does not match inside 12.
                            if (dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString() != "")
                            {
                                //找到一个就具有权限，不再往下搜索
                                if (("," + lsStrQuanXian + ",").IndexOf("," + dsCur.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString() + ",") != -1)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
                return false;
            }
            else
                return lisSuccessd;
        }

        /// <summary>
        /// 通过业务库代码得到其是具有的权限
        /// </summary>
        /// <param name="asYeWuKuDaiMa">业务库代码</param>
        public string GetStrQuanXian(string asYeWuKuDaiMa)
        {

            // The subquery picks the G_QuanXianFenLei rows whose BiaoShi is linked to this code.
            // No ORDER BY is given, so the order of the output items is not fixed by this query.
            string SQLCur = "Select BiaoShi,MingCheng  From G_QuanXianFenLei " +
                            "Where BiaoShi in (Select QuanXianBiaoShi From G_YeWuKuQuanXian " +
                            "Where YeWuKuDaiMa = '" + (asYeWuKuDaiMa == null ? null : asYeWuKuDaiMa.Replace("'", "''")) + "')";

            DataSet dsCur = CDBBase.ExecuteDataSet(SQLCur, "G_YeWuKuQuanXian", strCurFuWuQiBiaoShi);

            string strCur = "";
            if (dsCur != null && dsCur.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
                {
                    // The format is BiaoShi$MingCheng items joined by @, so rows (1,X) and (2,Y)
                    // give "1$X@2$Y". Empty values are not skipped here.
                    if (strCur == "")
                    {
                        strCur = dsCur.Tables[0].Rows[i]["BiaoShi"].ToString() + "$" + dsCur.Tables[0].Rows[i]["MingCheng"].ToString();
                    }
                    else
                    {
                        strCur = strCur + "@" + dsCur.Tables[0].Rows[i]["BiaoShi"].ToString() + "$" + dsCur.Tables[0].Rows[i]["MingCheng"].ToString();
                    }
                }
            }
            return strCur;
        }

        /// <summary>
        /// 通过业务库代码将其权限记录全部删除
        /// </summary>
        /// <param name="asYeWuKuDaiMa">业务库代码</param>
        public string DelQuanXian(string asYeWuKuDaiMa)
        {
            string strSQLCur = "";
            string strTiShi = "";
            // This removes every G_YeWuKuQuanXian row for the code. A null code targets rows whose
            // YeWuKuDaiMa is ''.
            strSQLCur = "Delete G_YeWuKuQuanXian Where YeWuKuDaiMa = '" + (asYeWuKuDaiMa == null ? null : asYeWuKuDaiMa.Replace("'", "''")) + "'";

            try
            {
                CDBBase.ExecuteNonQuery(strSQLCur, strCurFuWuQiBiaoShi);
            }
            catch (Exception e)
            {
                strTiShi = e.Message.ToString();
            }


            // An empty string means the delete ran, and otherwise the exception message is
            // returned.
            return strTiShi;
        }

    }
}
