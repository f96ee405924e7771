/*
 * Reads and changes rows of the DW_JiGouFenLei table, whose rows carry a node id (JieDianBiaoShi),
 * an owner id (BiaoShi), a record type (JiLuLeiXing) and six level columns holding the node ids or
 * owner ids of the units above them. Every database method builds SQL text by splicing values into
 * strings and runs it through CDBBase, either on an instance it opens and closes itself or through
 * the static CDBBase.ExecuteDataSet. Both write methods follow the same order of Open,
 * BeginTransaction, statements, CommitTransaction, Close and Clear, and they return an empty
 * string on success or the exception message after a rollback. Lookups return empty strings, -1 or
 * data sets, several of them after checking numeric ids with the two private helpers. The
 * dept-info methods read one node's level columns first and build a second query from them to
 * fetch ids and names.
 */
using System;
using System.Data;
using PRITATO.JALDADOR.Manager.XinXiGuanLi;
using PRITATO.KaiFaPingTai.RightModel;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
    /// <summary>
    /// Holds no state besides two string fields: the server id passed to every CDBBase it creates
    /// and to CDBBase.ExecuteDataSet, and the table name passed as the data-set table name and
    /// formatted into GetJieDianJiBie's query. Static methods cannot read these fields, so the
    /// static ones that query the database repeat the same texts as literals.
    /// </summary>
    public class CJiGouFenLeis 
	{
        #region 构造函数及析构函数
        //设置当前业务数模板的标识
        string strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        //当前业务数据的表名称
        string strBiaoMingCheng = "DW_JiGouFenLei";

        public CJiGouFenLeis()
        {
        }
        #endregion

        #region 标识校验
        /// <summary>
        /// 判断传入的字符串是否为有效的数值标识
        /// </summary>
        private static bool IsBiaoShi(string asValue)
        {
            long llValue;
            // True only when the trimmed text parses as a 64-bit integer, and null gives false
            // without throwing. long.TryParse accepts a leading sign, so "-1" and " 42 " both
            // pass, while "", "4.5" and values beyond the long range fail.
            return asValue != null && long.TryParse(asValue.Trim(), out llValue);
        }

        /// <summary>
        /// 判断传入的字符串是否为以,分割的有效数值标识串
        /// </summary>
        private static bool IsBiaoShiList(string asValue)
        {
            // Null is rejected, and each part produced by splitting on commas must itself pass
            // IsBiaoShi. Because of the trim, "12, 15" passes, while "12,,15", a trailing comma or
            // an empty string fail because they yield an empty part.
            if (asValue == null)
                return false;
            foreach (string lsPart in asValue.Split(','))
            {
                if (!IsBiaoShi(lsPart))
                    return false;
            }
            return true;
        }
        #endregion

        #region 最大编码查询

    /// <summary>
    /// 获取表格DW_JiGouFenLei中的最大的JieDianBiaoShi值
    /// </summary>
    /// <returns></returns>
    public Int64 GetMaxJieDianBiaoShi()
    {
        // Returns -1 if anything throws; otherwise it returns the starting value set below,
        // replaced by the current maximum plus one when the table has a non-null maximum.
        Int64 liMaxBiaoShi = -1;

        string lsSql = "";

        CDBBase lpDB = null;
        DataSet loDs = null;
        try
        {
            lpDB = new CDBBase(strCurFuWuQiBiaoShi);

            // This starting value is returned when the table is empty: Max over no rows yields
            // NULL, DBNull.ToString gives an empty string, and so the check below leaves this
            // number unchanged and not incremented.
            liMaxBiaoShi = 400000000;


            //查询已经存在的最大的权限标识
            lsSql = @"Select Max(JieDianBiaoShi)  From DW_JiGouFenLei";
            lpDB.DataAccessManage.Open();
            loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, strCurFuWuQiBiaoShi);


            // A missing data set or an empty result also leaves the starting value in place.
            if (loDs != null && loDs.Tables[0].Rows.Count > 0)
            {
                if (loDs.Tables[0].Rows[0][0].ToString() != "")
                {
                    liMaxBiaoShi = Convert.ToInt64(loDs.Tables[0].Rows[0][0].ToString());
                    // Example: a stored maximum of 400000057 is read, converted and incremented to
                    // 400000058.
                    liMaxBiaoShi++;
                }
            }
        }
        catch (Exception)
        {
            // Any failure, including opening the connection or a maximum that is not numeric,
            // yields -1, so callers must test for it before using the value as an id.
            liMaxBiaoShi = -1;
        }
        finally
        {
            loDs = null;
            lpDB = null;
        }
        return liMaxBiaoShi;
    }




    /// <summary>
    /// 动态方式获取表格Dw_JiGouFenLei中的最大的JieDianBiaoShi值，但2012-04-17以前获得的权限标识为原最大权限标识增加1
    /// </summary>
    /// <returns></returns>
    public Int64 GetMaxJieDianBiaoShi1()
    {
        // Hands the lookup to CDBBase.GetMaxHangBiaoShi with the table name, the column name and
        // 1, after setting ServerInitId and Step on the same instance so the call can see them.
        // What these settings do is decided inside CDBBase. Any exception gives -1, as in
        // GetMaxJieDianBiaoShi.
        Int64 liMaxBiaoShi = -1;

        try
        {
            CDBBase lpDB = new CDBBase(strCurFuWuQiBiaoShi);
            lpDB.ServerInitId = 400000000;
            lpDB.Step = 1;
            liMaxBiaoShi = lpDB
                .GetMaxHangBiaoShi("DW_JiGouFenLei", "JieDianBiaoShi", 1);
        }
        catch
        {
            liMaxBiaoShi = -1;
        }
        return liMaxBiaoShi;
    }


        #endregion

        #region 删除单位或人员信息
        /// <summary>
        /// 删除单位或人员信息
        /// </summary>
        /// <param name="asHangBiaoShi"></param>
        /// <returns></returns>
        public string DeleteJiGouFenLei(string asHangBiaoShi)
        {
            // The instance is created before the try so that the catch block can roll back, close
            // and clear the same instance.
            CDBBase lpDB = new CDBBase(strCurFuWuQiBiaoShi);
            string lsError = "";
            string lsSql = "";

            try
            {
                // Only an empty string is rejected here. A non-numeric id makes Convert.ToInt64
                // throw inside the try, and that exception message is returned instead.
                if (asHangBiaoShi == "")
                {
                    return "传入的不是有效的权限标识串！";
                }

                CJiGouFenLei loJiGouFenLei = new CJiGouFenLei();
                // The row is loaded by its HangBiaoShi first, because the record type and node id
                // that decide what to delete come from it. An error text from OpenData is returned
                // before any connection is opened.
                lsError = loJiGouFenLei.OpenData(Convert.ToInt64(asHangBiaoShi));
                if (lsError != "")
                {
                    return lsError;
                }


                //打开数据库连接
                lpDB.DataAccessManage.Open();

                //开始一致性获取数据事务
                lpDB.DataAccessManage.BeginTransaction();

                // The record type sets the scope of the delete. Any value other than 0 to 3 runs
                // no statement, so the empty transaction is committed and an empty string is
                // returned.
                switch (loJiGouFenLei.JiLuLeiXing.ToString())
                {
                    // Type 0 removes a whole subtree: a row belongs to it when any of its six
                    // level columns holds this node id. The two history tables are cleared before
                    // DW_JiGouFenLei because their subqueries read DW_JiGouFenLei, and deleting
                    // those rows first would leave the subqueries empty and the history rows in
                    // place.
                    case "0":
                        lsSql = "delete from DW_DanWeiLiShi where JieDianBiaoShi in (Select JieDianBiaoShi From DW_JiGouFenLei  WHERE ";
                        // Example: for node id 31 the condition reads 31 IN
                        // (YiJiDanWeiJieDianBiaoShi, ..., LiuJiDanWeiJieDianBiaoShi), which
                        // matches every row whose level columns contain 31.
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString();
                        lsSql += " IN (YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi))";
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);

                        lsSql = "delete from DW_RenYuanLiShi where JieDianBiaoShi in (Select JieDianBiaoShi From DW_JiGouFenLei  WHERE ";
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString();
                        lsSql += " IN (YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi))";
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);

                        lsSql = "delete from DW_JiGouFenLei where JieDianBiaoShi in (Select JieDianBiaoShi From DW_JiGouFenLei  WHERE ";
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString();
                        lsSql += " IN (YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi))";
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);
                        break;

                    // Type 1 deletes this node's own DW_DanWeiLiShi rows, then the DW_RenYuanLiShi
                    // rows and DW_JiGouFenLei rows whose ZuJieDianBiaoShi points at it. The
                    // DW_RenYuanLiShi delete again runs first, since its subquery reads those
                    // DW_JiGouFenLei rows.
                    case "1":
                        lsSql = "Delete from DW_DanWeiLiShi where JieDianBiaoShi =";
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString();
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);


                        lsSql = "Delete from DW_RenYuanLiShi where JieDianBiaoShi In ( Select JieDianBiaoShi From DW_JiGouFenLei Where ZuJieDianBiaoShi =";
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString() + ")";
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);

                        lsSql = "Delete From DW_JiGouFenLei Where ZuJieDianBiaoShi =";
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString();
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);

                        break;

                    // Types 2 and 3 touch a single row: first its DW_RenYuanLiShi history by node
                    // id, then the row itself by HangBiaoShi.
                    case "2":
                    case "3":
                        lsSql = "Delete from DW_RenYuanLiShi where JieDianBiaoShi =";
                        lsSql += loJiGouFenLei.JieDianBiaoShi.ToString();
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);


                        lsSql = "Delete From DW_JiGouFenLei Where HangBiaoShi =";
                        lsSql += loJiGouFenLei.HangBiaoShi.ToString();
                        lpDB.DataAccessManage.ExecuteNonQuery(lsSql);
                        
                        break;
                }

                //提交事务
                lpDB.DataAccessManage.CommitTransaction();

                // Close and Clear run here on success and again in the catch on failure, because
                // there is no finally block to share them.
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
            }
            catch (Exception x)
            {
                // Rolls back the statements already run in this call, so a failure part-way
                // through the switch does not commit the earlier deletes, and the exception
                // message becomes the return value.
                lpDB.DataAccessManage.RollBackTransaction();
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
                return x.Message;
            }

            return "";
        }
        #endregion

        #region 修改单位及人员的密级
        /// <summary>
        /// 修改单位及人员的密级
        /// </summary>
        /// <param name="strJieDianBiaoShis"></param>
        /// <param name="asMiJi"></param>
        /// <returns></returns>
        public string UpdateMiJi(string strJieDianBiaoShis, string asMiJi)
        {
            CDBBase lpDB = new CDBBase(strCurFuWuQiBiaoShi);
            string lsError = "";
            string lsSql = "";

            // A non-empty level must be a single integer, and a non-empty node list must be
            // integers separated by commas. A null level fails IsBiaoShi and is rejected. A null
            // or empty list passes and leads to the statement that matches no rows.
            if ((asMiJi != "" && !IsBiaoShi(asMiJi)) || (strJieDianBiaoShis != null && strJieDianBiaoShis != "" && !IsBiaoShiList(strJieDianBiaoShis)))
            {
                return "传入的密级或节点标识无效！";
            }

            try
            {
                //打开数据库连接
                lpDB.DataAccessManage.Open();

                //开始一致性获取数据事务
                lpDB.DataAccessManage.BeginTransaction();
                // An empty level is stored as 0.
                if (asMiJi == "")
                    asMiJi = "0";

                if (strJieDianBiaoShis != null && strJieDianBiaoShis != "")
                {
                    // Example: list "12,15" and level "3" give Update DW_JiGouFenLei Set MiJi=3
                    // Where JieDianBiaoShi in (12,15).
                    lsSql = @"Update DW_JiGouFenLei Set MiJi=" + asMiJi + " Where JieDianBiaoShi in (" + strJieDianBiaoShis + ")";
                }
                else
                {
                    lsSql = @"Update DW_JiGouFenLei Set MiJi=" + asMiJi + " Where 1=2 ";//2012-04-13增加 修改密级时，传入空字符串可使密级值为0；未修改密级时，也传入空字符串，故加此条件
                }
                lpDB.DataAccessManage.ExecuteNonQuery(lsSql);

                //提交事务
                lpDB.DataAccessManage.CommitTransaction();

                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
            }
            catch (Exception x)
            {
                lpDB.DataAccessManage.RollBackTransaction();
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
                return x.Message;
            }

            // lsError keeps its initial value, so a successful call returns an empty string.
            return lsError;
        }
        #endregion
       
        #region 根据用户标识获取节点级别

        /// <summary>
        /// 根据用户标识获取节点级别
        /// </summary>
        public int GetJieDianJiBie(long UserBiaoShi)
        {
            // -1 is returned when no row matches, or when every matching row has a null or empty
            // level.
            int iJieDianJiBie = -1;
            // Rows of record type 0 and 1 are excluded, so only rows of other types for this owner
            // id count. {0} takes the table-name field and {1} the owner id.
            string lsSql = @"Select JieDianJiBie,ZhuGangWeiBiaoZhi From {0} Where BiaoShi={1} And JiLuLeiXing<>0 and  JiLuLeiXing<>1 ";
            lsSql = string.Format(lsSql, strBiaoMingCheng, UserBiaoShi);
            DataSet loDs = CDBBase.ExecuteDataSet(lsSql, strBiaoMingCheng, strCurFuWuQiBiaoShi);
            if (loDs != null && loDs.Tables[0].Rows.Count > 0)
            {
                // Each row with a non-empty level overwrites the result. The loop stops at the
                // first row whose level is not -1 and whose ZhuGangWeiBiaoZhi is "1". Example:
                // rows (5, "0"), (7, "1"), (9, "1") return 7, while rows (5, "0"), (9, "0") return
                // 9, the last non-empty level.
                for (int i = 0; i < loDs.Tables[0].Rows.Count; i++)
                {
                    if (loDs.Tables[0].Rows[i]["JieDianJiBie"] != System.DBNull.Value && loDs.Tables[0].Rows[i]["JieDianJiBie"].ToString() != "")
                    {
                        iJieDianJiBie = Convert.ToInt32(loDs.Tables[0].Rows[i]["JieDianJiBie"]);
                        if (iJieDianJiBie != -1)
                        {
                            if (loDs.Tables[0].Rows[i]["ZhuGangWeiBiaoZhi"].ToString() == "1")
                            {
                                iJieDianJiBie = Convert.ToInt32(loDs.Tables[0].Rows[i]["JieDianJiBie"]);
                                break;
                            }
                        }
                    }
                }
            }
            return iJieDianJiBie;
        }

        /// <summary>
        /// 获取节点级别对应的名称
        /// </summary>
        /// <returns></returns>
        public static string GetJieDianJiBieMingCheng(string asJieDianJiBie)
        {
            string lsJieDianMingCheng = "";
            // Reads the child codes of a fixed category and compares each DaiMaBiaoShi as text
            // with the given level. The last matching row wins, and "" means no match. The
            // comparison is exact, so "05" does not match "5".
            CXiTongDaiMas loXiTongDaiMas = new CXiTongDaiMas();
            //不加参数
            DataSet loDs = loXiTongDaiMas.GetChildNode("人员行政级别码");
            if (loDs != null && loDs.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < loDs.Tables[0].Rows.Count; i++)
                {
                    if (loDs.Tables[0].Rows[i]["DaiMaBiaoShi"].ToString() == asJieDianJiBie)
                    {
                        lsJieDianMingCheng = loDs.Tables[0].Rows[i]["MingCheng"].ToString();
                    }
                }
            }
            return lsJieDianMingCheng;
        }

        #endregion

        #region 获取集合中表所有记录
        /// <summary>
        /// 根据用户标识获取集合的数据集 
        /// </summary>
        /// <param name="alUserBiaoShi">用户标识（权限标识）</param>
        /// <returns></returns>
        public DataSet GetJiGouFenLeis(long alUserBiaoShi)
        {
            string lsSql = @"Select HangBiaoShi, JiLuLeiXing, JieDianBiaoShi, BiaoShi, MingCheng, MingChengBiaoTi, CiXu, YiJiDanWeiBiaoShi, ErJiDanWeiBiaoShi, SanJiDanWeiBiaoShi, SiJiDanWeiBiaoShi, WuJiDanWeiBiaoShi, LiuJiDanWeiBiaoShi, ZuBiaoShi, YiJiDanWeiJieDianBiaoShi, ErJiDanWeiJieDianBiaoShi, SanJiDanWeiJieDianBiaoShi, SiJiDanWeiJieDianBiaoShi, WuJiDanWeiJieDianBiaoShi, LiuJiDanWeiJieDianBiaoShi, ZuJieDianBiaoShi, JieDianJiBie From DW_JiGouFenLei"; 
            // A long renders only as an optional minus sign and digits, so this condition is
            // always a numeric comparison on BiaoShi.
            lsSql += @" Where BiaoShi=" + alUserBiaoShi.ToString();
            DataSet loDs = CDBBase.ExecuteDataSet(lsSql, strBiaoMingCheng, strCurFuWuQiBiaoShi);
            return loDs;
        }
        /// <summary>
        /// 获取集合的数据集 
        /// </summary>
        /// <param name="asFilterSql">Where子句条件（不包含"where"）</param>
        /// <param name="asOrderBy">排序条件（不包含"Order By"）</param>
        /// <returns></returns>
        public DataSet GetJiGouFenLeis(string asFilterSql, string asOrderBy)
        {
            // These are the same columns as the by-owner overload, plus JieDianZhuangTai, XianShi
            // and ZaiLiZhiZhuangTai. They are passed to the three-argument overload as its field
            // list.
            string lsSql = @"HangBiaoShi, JiLuLeiXing, JieDianBiaoShi, BiaoShi, MingCheng, MingChengBiaoTi, CiXu, YiJiDanWeiBiaoShi, ErJiDanWeiBiaoShi, SanJiDanWeiBiaoShi, SiJiDanWeiBiaoShi, WuJiDanWeiBiaoShi, LiuJiDanWeiBiaoShi, ZuBiaoShi, YiJiDanWeiJieDianBiaoShi, ErJiDanWeiJieDianBiaoShi, SanJiDanWeiJieDianBiaoShi, SiJiDanWeiJieDianBiaoShi, WuJiDanWeiJieDianBiaoShi, LiuJiDanWeiJieDianBiaoShi, ZuJieDianBiaoShi, JieDianJiBie, JieDianZhuangTai, XianShi, ZaiLiZhiZhuangTai";
            DataSet loDs = GetJiGouFenLeis(lsSql, asFilterSql, asOrderBy);
            return loDs;
        }
        /// <summary>
        /// 获取描述符描述的集合的数据集 
        /// </summary>
        /// <param name="asFields">字段（DESC.Rows[i]["FieldName"].ToString()）</param>
        /// <param name="asFilterSql">Where子句条件（不包含"where"）</param>
        /// <param name="asOrderBy">排序条件（不包含"Order By"）</param>
        /// <returns></returns>
        public DataSet GetJiGouFenLeis(string asFields, string asFilterSql, string asOrderBy)
        {
            // Builds Select fields From Dw_JiGouFenLei, with optional Where and Order By clauses,
            // inserting each argument unchanged, so callers pass complete SQL fragments without
            // the keywords. Null or empty fields select all columns, and a null or empty filter or
            // order omits that clause. Example: ("MingCheng", "BiaoShi=5", "CiXu") gives Select
            // MingCheng From Dw_JiGouFenLei Where BiaoShi=5 Order By CiXu.
            string lsSql = "Select ";
            if (asFields != null && asFields != "")
            {
                lsSql += asFields;
            }
            else
            {
                lsSql += " * ";
            }
            lsSql += " From Dw_JiGouFenLei";
            if (asFilterSql != null && asFilterSql != "")
            {
                lsSql += " Where " + asFilterSql;
            }
            if (asOrderBy != "" && asOrderBy != null)
            {
                lsSql += " Order By " + asOrderBy;
            }

            DataSet loDs = CDBBase.ExecuteDataSet(lsSql, strBiaoMingCheng, strCurFuWuQiBiaoShi);
            return loDs;
        } 
        #endregion

        #region 根据用户标识获取所有节点标识
        /// <summary>
        /// 根据用户标识获取所有节点标识
        /// </summary>
        /// <param name="asUserBiaoShi">用户标识（权限标识）</param>
        /// <returns>所有节点标识(以,分割)</returns>
        public string GetJieDianBiaoShisByBiaoShi(string asUserBiaoShi)
        {
            // Returns the node ids of every row with this owner id as one comma list in the order
            // the database returns them, for example "101,205". An invalid id, no rows or any
            // failure give an empty string.
            string lsJieDianBiaoShis = "";

            // The id is checked here, before it is formatted into the query text.
            if (!IsBiaoShi(asUserBiaoShi))
                return "";

            DataSet loDs = null;
            CDBBase lpDB = new CDBBase(strCurFuWuQiBiaoShi);
            string lsSql = @"Select JieDianBiaoShi From DW_JiGouFenLei Where BiaoShi={0} ";
            lsSql = string.Format(lsSql, asUserBiaoShi);
            try
            {
                lpDB.DataAccessManage.Open();
                loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < loDs.Tables[0].Rows.Count; i++)
                    {
                        // Rows with an empty node id are skipped, so the list never holds empty
                        // entries or doubled commas.
                        if (loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString() != "")
                        {
                            if (lsJieDianBiaoShis == "")
                                lsJieDianBiaoShis = loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString();
                            else
                                lsJieDianBiaoShis = lsJieDianBiaoShis + "," + loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString();
                        }
                    }
                }
            }
            catch
            {
                lsJieDianBiaoShis = "";
            }
            finally 
            {
                loDs = null;
                // The finally block closes and clears the connection whether the query succeeded
                // or failed.
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;              
            }
            return lsJieDianBiaoShis;
        }

        /// <summary>
        /// 通过节点标识获得当前单位与自身同级的，其他有用户的单位标识
        /// </summary>
        /// <param name="asJieDianBiaoShi"></param>
        /// <returns></returns>
        public string GetJieDianBiaoShisByJieDianBiaoShi(string asJieDianBiaoShi)
        {
            // The subquery finds the owner id of the given node, and the outer query returns every
            // node with that owner id, the given node included. An unknown node makes the subquery
            // NULL, which matches nothing, so the result is empty. If several rows share the given
            // node id, the subquery yields more than one value, the database call fails and the
            // catch returns an empty string.
            string lsJieDianBiaoShis = "";

            if (!IsBiaoShi(asJieDianBiaoShi))
                return "";

            DataSet loDs = null;
            CDBBase lpDB = new CDBBase(strCurFuWuQiBiaoShi);
            string lsSql = @"Select JieDianBiaoShi From DW_JiGouFenLei Where BiaoShi= ";
            lsSql += @"(SELECT BiaoShi FROM DW_JiGouFenLei Where JieDianBiaoShi ={0}) ";
            lsSql = string.Format(lsSql, asJieDianBiaoShi);
            try
            {
                lpDB.DataAccessManage.Open();
                loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei"); 
                if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < loDs.Tables[0].Rows.Count; i++)
                    {
                        if (loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString() != "")
                        {
                            if (lsJieDianBiaoShis == "")
                                lsJieDianBiaoShis = loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString();
                            else
                                lsJieDianBiaoShis = lsJieDianBiaoShis + "," + loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString();
                        }
                    }
                }
            }
            catch
            {
                lsJieDianBiaoShis = "";
            }
            finally
            {
                loDs = null;
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
            }

            return lsJieDianBiaoShis;
        }

        /// <summary>
        /// 获取用户代表部门及继承检查部门集标识
        /// </summary>
        /// <param name="asUserBiaoShi"></param>
        /// <returns></returns>
        public string GetJiChengBiaoShis(string asUserBiaoShi)
        {
            // Converts the owner id with Convert.ToInt64, which throws on non-numeric or empty
            // text and gives 0 for null. It then joins the int array from
            // CSysRight.GetDeptGroupUserBiaoShi with commas: [3, 7] gives "3,7" and an empty array
            // gives "". No exception is caught here.
            return string.Join(",", Array.ConvertAll<int, string>(CSysRight.GetDeptGroupUserBiaoShi(Convert.ToInt64(asUserBiaoShi)), (int i) => i.ToString()));
        }
        #endregion

        //根据节点标识获取名称
        public static string GetMingCheng(string asJieDianBiaoShi)
        {
            // Because the method is static, it writes the table name and server id as literals
            // with the same text as the instance fields. It returns the name of the first matching
            // row, or "" for empty, non-numeric or unknown ids.
            string lsMingCheng = "";
            if (asJieDianBiaoShi == "")
                return "";
            if (!IsBiaoShi(asJieDianBiaoShi))
                return "";
            string lsSql = "Select MingCheng From DW_JiGouFenLei Where JieDianBiaoShi =" + asJieDianBiaoShi;
            DataSet loDs = CDBBase.ExecuteDataSet(lsSql, "DW_JiGouFenLei", "PRITATO_JALDADOR");
            if (loDs != null && loDs.Tables[0].Rows.Count > 0)
            {
                lsMingCheng = loDs.Tables[0].Rows[0]["MingCheng"].ToString();
            }
            return lsMingCheng;
        }

        #region 根据用户UJieDianBiaoShi或ABiaoShi获取有用户的机构UJieDianBiaoShi各级机构的UJieDianBiaoShi和MingCheng及ABiaoShi各级机构的ABiaoShi和MingCheng
        /// <summary>
        /// 根据用户UJieDianBiaoShi获取有用户的机构UJieDianBiaoShi各级机构的UJieDianBiaoShi和MingCheng
        /// </summary>
        /// <param name="asUserJieDianBiaoShi">用户节点标识</param>
        /// <param name="asDeptJieDianBiaoShis">传入的多个机构节点标识的字符窜,形如:',31,12,22,1,',各级单位之间用','隔开</param>
        /// <param name="asDeptNames">传入的多个机构节点名称的字符窜,形如:',总署,办公室,支署,办公室,',各级单位之间用','隔开</param>
        /// <returns></returns>
        public static string GetDeptInfo(string asUserJieDianBiaoShi, ref string asDeptJieDianBiaoShis, ref string asDeptNames)
        {
            //初始化传出参数
            asDeptJieDianBiaoShis = "";
            // Both outputs are reset first, so an early return leaves them empty rather than
            // holding the caller's earlier text.
            asDeptNames = "";

            // Returns "" on success and for an empty node id, a fixed message for a non-numeric
            // id, and the exception message on failure.
            string lsError = "";
            if (asUserJieDianBiaoShi == "")
                return "";
            if (!IsBiaoShi(asUserJieDianBiaoShi))
                return "传入的节点标识无效！";

            DataSet loDs = null;
            CDBBase lpDB = new CDBBase("PRITATO_JALDADOR");
            // The first query reads the node ids of the six levels stored on the user's own row.
            // Rows with node id -1 are never selected.
            string lsSql = "Select YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi From Dw_JiGouFenLei Where JieDianBiaoShi<>-1";
            lsSql = lsSql + " And JieDianBiaoShi=" + asUserJieDianBiaoShi;
            try
            {
                lpDB.DataAccessManage.Open();
                loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                lsSql = "";
                // A second query is built and run only when the user's row exists; otherwise the
                // outputs stay empty.
                if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                {
                    lsSql = "Select JieDianBiaoShi,MingCheng From DW_JiGouFenLei Where 1=1 ";
                    string lsAnd = "";
                    // lsA collects one equality for each level that is not "-1". lsAnd is empty
                    // for the first term and " Or " after it, so the terms join without a leading
                    // operator. Example: levels 31 and 12 with -1 for the rest give And (
                    // JieDianBiaoShi=31 Or  JieDianBiaoShi=12).
                    string lsA = "";
                    if (loDs.Tables[0].Rows[0]["YiJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["YiJiDanWeiJieDianBiaoShi"].ToString();
                        lsAnd = " Or ";
                        
                    }
                    if (loDs.Tables[0].Rows[0]["ErJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["ErJiDanWeiJieDianBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["SanJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["SanJiDanWeiJieDianBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["SiJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["SiJiDanWeiJieDianBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["WuJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["WuJiDanWeiJieDianBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["LiuJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["LiuJiDanWeiJieDianBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (lsA != "")
                    {
                        lsSql = lsSql + " And (" + lsA + ")";
                    }
                    // The second query fetches the id and name of each listed level row. Because
                    // no Order By is added, rows come back in database order, not level order.
                    loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                    if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < loDs.Tables[0].Rows.Count; i++)
                        {
                            // Ids and names are appended in step, so the nth name belongs to the
                            // nth id. A row with an empty id is left out of both lists, and
                            // neither list gets leading or trailing commas.
                            if (loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString() != "")
                            {
                                if (asDeptJieDianBiaoShis == "")
                                {
                                    asDeptJieDianBiaoShis = loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString();
                                    asDeptNames = loDs.Tables[0].Rows[i]["MingCheng"].ToString();
                                }
                                else
                                {
                                    asDeptJieDianBiaoShis = asDeptJieDianBiaoShis + "," + loDs.Tables[0].Rows[i]["JieDianBiaoShi"].ToString();
                                    asDeptNames = asDeptNames + "," + loDs.Tables[0].Rows[i]["MingCheng"].ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception loErr)
            {
                // Both outputs are cleared again on failure, since the loop may already have
                // filled part of them before the exception.
                lsError = loErr.Message.ToString();
                asDeptJieDianBiaoShis = "";
                asDeptNames = "";
            }
            finally
            {
                loDs = null;
                // This cleanup runs after success and failure alike, so the connection opened
                // above is closed on both paths.
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
            }
            return lsError;
        }

        /// <summary>
        /// 根据用户UJieDianBiaoShi获取有用户的机构UJieDianBiaoShi各级机构的ABiaoShi和MingCheng
        /// </summary>
        /// <param name="asUserJieDianBiaoShi">用户节点标识</param>
        /// <param name="asDeptBiaoShis">传入的多个机构权限标识的字符窜,形如:',31,12,22,1,',各级单位之间用','隔开</param>
        /// <param name="asDeptNames">传入的多个机构名称的字符窜,形如:',总署,办公室,支署,办公室,',各级单位之间用','隔开</param>
        /// <returns></returns>
        public static string GetDeptBiaoShisInfo(string asUserJieDianBiaoShi, ref string asDeptBiaoShis, ref string asDeptNames)
        {
            //初始化传出参数
            asDeptBiaoShis = "";
            // The outputs are reset first, for the same reason as in GetDeptInfo.
            asDeptNames = "";

            string lsError = "";
            if (asUserJieDianBiaoShi == "")
                return "";
            if (!IsBiaoShi(asUserJieDianBiaoShi))
                return "传入的节点标识无效！";

            DataSet loDs = null;
            CDBBase lpDB = new CDBBase("PRITATO_JALDADOR");
            // This is the same two-step lookup as GetDeptInfo, but it reads the owner-id level
            // columns and matches the second query on BiaoShi, so it returns owner ids instead of
            // node ids.
            string lsSql = "Select YiJiDanWeiBiaoShi,ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi From Dw_JiGouFenLei Where JieDianBiaoShi<>-1";
            lsSql = lsSql + " And JieDianBiaoShi=" + asUserJieDianBiaoShi;
            try
            {
                lpDB.DataAccessManage.Open();
                loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                lsSql = "";
                if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                {
                    lsSql = "Select BiaoShi,MingCheng From DW_JiGouFenLei Where 1=1 ";
                    string lsAnd = "";
                    string lsA = "";
                    if (loDs.Tables[0].Rows[0]["YiJiDanWeiBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " BiaoShi=" + loDs.Tables[0].Rows[0]["YiJiDanWeiBiaoShi"].ToString();
                        lsAnd = " Or ";

                    }
                    if (loDs.Tables[0].Rows[0]["ErJiDanWeiBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " BiaoShi=" + loDs.Tables[0].Rows[0]["ErJiDanWeiBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["SanJiDanWeiBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " BiaoShi=" + loDs.Tables[0].Rows[0]["SanJiDanWeiBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["SiJiDanWeiBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " BiaoShi=" + loDs.Tables[0].Rows[0]["SiJiDanWeiBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["WuJiDanWeiBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " BiaoShi=" + loDs.Tables[0].Rows[0]["WuJiDanWeiBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (loDs.Tables[0].Rows[0]["LiuJiDanWeiBiaoShi"].ToString() != "-1")
                    {
                        lsA = lsA + lsAnd + " BiaoShi=" + loDs.Tables[0].Rows[0]["LiuJiDanWeiBiaoShi"].ToString();
                        lsAnd = " Or ";
                    }
                    if (lsA != "")
                    {
                        lsSql = lsSql + " And (" + lsA + ")";
                    }
                    // Several rows can share one owner id, and each matching row adds its own id
                    // and name, so one owner id can appear more than once in the output lists.
                    loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                    if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < loDs.Tables[0].Rows.Count; i++)
                        {
                            if (loDs.Tables[0].Rows[i]["BiaoShi"].ToString() != "")
                            {
                                if (asDeptBiaoShis == "")
                                {
                                    asDeptBiaoShis = loDs.Tables[0].Rows[i]["BiaoShi"].ToString();
                                    asDeptNames = loDs.Tables[0].Rows[i]["MingCheng"].ToString();
                                }
                                else
                                {
                                    asDeptBiaoShis = asDeptBiaoShis + "," + loDs.Tables[0].Rows[i]["BiaoShi"].ToString();
                                    asDeptNames = asDeptNames + "," + loDs.Tables[0].Rows[i]["MingCheng"].ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception loErr)
            {
                // The outputs are cleared on failure so that partly built lists are not returned
                // with the error message.
                lsError = loErr.Message.ToString();
                asDeptBiaoShis = "";
                asDeptNames = "";
            }
            finally
            {
                loDs = null;
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
            }
            return lsError;
        }

        /// <summary>
        /// 根据用户UJieDianBiaoShi获取有用户的机构各的MingCheng和UJieDianBiaoShi
        /// </summary>
        /// <param name="asUserJieDianBiaoShi">用户节点标识</param>
        /// <param name="asDeptJieDianBiaoShi">传入的机构节点标识</param>
        /// <param name="asDeptName">传入的机构名称</param>
        /// <returns></returns>
        public static string GetLastDeptInfo(string asUserJieDianBiaoShi, ref string asDeptJieDianBiaoShi, ref string asDeptName)
        {
            //初始化传出参数
            asDeptJieDianBiaoShi = "";
            // Unlike the two methods above, this one returns a single unit: the deepest level that
            // is set on the user's row.
            asDeptName = "";

            string lsError = "";
            if (asUserJieDianBiaoShi == "")
                return "";
            if (!IsBiaoShi(asUserJieDianBiaoShi))
                return "传入的节点标识无效！";

            DataSet loDs = null;
            CDBBase lpDB = new CDBBase("PRITATO_JALDADOR");
            string lsSql = "Select YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi From Dw_JiGouFenLei Where JieDianBiaoShi<>-1";
            lsSql = lsSql + " And JieDianBiaoShi=" + asUserJieDianBiaoShi;
            try
            {
                lpDB.DataAccessManage.Open();
                loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                lsSql = "";
                if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                {
                    lsSql = "Select JieDianBiaoShi,MingCheng From DW_JiGouFenLei Where 1=1 ";
                    // Levels are tested from the sixth down to the first, and the first value that
                    // is not "-1" wins. Example: sixth and fifth levels -1 and fourth level 44
                    // give And JieDianBiaoShi=44.
                    if (loDs.Tables[0].Rows[0]["LiuJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsSql = lsSql + " And  JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["LiuJiDanWeiJieDianBiaoShi"].ToString();
                    }
                    else if (loDs.Tables[0].Rows[0]["WuJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsSql = lsSql + " And JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["WuJiDanWeiJieDianBiaoShi"].ToString();
                    }
                    else if (loDs.Tables[0].Rows[0]["SiJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsSql = lsSql + " And JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["SiJiDanWeiJieDianBiaoShi"].ToString();
                    }
                    else if (loDs.Tables[0].Rows[0]["SanJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsSql = lsSql + " And JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["SanJiDanWeiJieDianBiaoShi"].ToString();
                    }
                    else if (loDs.Tables[0].Rows[0]["ErJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsSql = lsSql + " And JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["ErJiDanWeiJieDianBiaoShi"].ToString();
                    }
                    else if (loDs.Tables[0].Rows[0]["YiJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        lsSql = lsSql + " And JieDianBiaoShi=" + loDs.Tables[0].Rows[0]["YiJiDanWeiJieDianBiaoShi"].ToString();
                    }
                    loDs = lpDB.DataAccessManage.ExecuteDataset(lsSql, "DW_JiGouFenLei");
                    if (loDs != null && loDs.Tables[0].Rows.Count > 0)
                    {
                        // Only the first returned row fills the two outputs; further rows are
                        // ignored.
                        asDeptJieDianBiaoShi = loDs.Tables[0].Rows[0]["JieDianBiaoShi"].ToString();
                        asDeptName = loDs.Tables[0].Rows[0]["MingCheng"].ToString();
                    }
                }
            }
            catch (Exception loErr)
            {
                // Both outputs are cleared on failure, matching the reset at the start of the
                // method.
                lsError = loErr.Message.ToString();
                asDeptJieDianBiaoShi = "";
                asDeptName = "";
            }
            finally
            {
                loDs = null;
                lpDB.DataAccessManage.Close();
                lpDB.Clear();
                lpDB = null;
            }
            return lsError;
        }
        #endregion
    }
}
