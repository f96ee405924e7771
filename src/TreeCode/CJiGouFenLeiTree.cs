/*
 * Loads the rows of a tree of units and groups from one table on one server and hands each level
 * back as a DataSet. The constructors set the server, the table and the column list, and both
 * queries build their SQL from these fields. GetFirstTreeNodeData returns the top-level rows.
 * GetChildNodeData first reads the parent row through the base class's GetTreeNodeData, then picks
 * a query from that row's JiLuLeiXing. Each query runs through CDBBase.ExecuteDataSet with the
 * same table name and server.
 */
using System;
using System.Data;
using System.Windows;
using System.Web ;


namespace PRITATO.JALDADOR.Manager.TreeCode
{
    /// <summary>
    /// 机构分类树
    /// </summary>
    public class CJiGouFenLeiTree : CBaseTree
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CJiGouFenLeiTree(string asFuWuQiBiaoShi, string asZiDuan)
        {
            //当前服务器标识
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;

            // This constructor always uses the DW_JiGouFenLei table; the three-argument overload
            // takes the table name from the caller.
            this.strBiaoMingCheng = "DW_JiGouFenLei";

            //需要取的字段
            this.strZiDuan = asZiDuan; 
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CJiGouFenLeiTree(string asFuWuQiBiaoShi, string asBiaoMingCheng, string asZiDuan)
        {
            //当前服务器标识
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;

            //机构分类表名称
            this.strBiaoMingCheng = asBiaoMingCheng;

            //需要取的字段
            this.strZiDuan = asZiDuan; 
        }

        #endregion

        #region 重写父类方法

        /// <summary>
        /// 获取顶层树节点数据
        /// </summary>
        /// <returns></returns>
        public override DataSet GetFirstTreeNodeData()
        {
            DataSet ds = null ;

            try
            {
                // {0} takes strZiDuan and {1} the table name, both pasted into the SQL as written,
                // so strZiDuan must be a valid column list such as "*".
                string lsSql = " Select {0} From {1}";
                // A top-level row is one whose YiJiDanWeiJieDianBiaoShi points at its own
                // JieDianBiaoShi and whose second level is unset (-1). Sorting jiluleixing
                // descending puts higher record types ahead of lower ones, then CiXu orders rows
                // within a type.
                lsSql += " where YiJiDanWeiJieDianBiaoShi = JieDianBiaoShi And ErJiDanWeiJieDianBiaoShi=-1 And HangBiaoShi>-1 and XianShi=1 Order By jiluleixing Desc, CiXu Asc ";
                lsSql = string.Format(lsSql, this.strZiDuan, this.strBiaoMingCheng);

                //获取对应的顶层树的节点数据 
                ds = CDBBase.ExecuteDataSet(lsSql, this.strBiaoMingCheng, this.strCurFuWuQiBiaoShi);
            }
            catch (Exception error)
            {
                // Only the message carries over; callers receive a plain Exception rather than the
                // original exception type.
                throw new System.Exception(error.Message);
            }

            return ds ;
        }


        /// <summary>
        /// 获取子节点的数据
        /// </summary>
        /// <param name="NodeId">父节点ID</param>
        /// <returns>子节点数据</returns>
        public override DataSet GetChildNodeData(int NodeId)
        {
            DataSet ds = null ;
            
            try
            {
                //得到当前节点的数据
                DataRow dr = GetTreeNodeData(NodeId) ;
                // A missing parent gives null, not an empty DataSet, so callers must check for
                // null.
                if(dr == null)
                {
                    return null;
                }
                
                string lsSql = "";
                // JiLuLeiXing is compared as text. A value other than "0", "1" or "2" leaves lsSql
                // empty, and the method returns null.
                if(dr["JiLuLeiXing"].ToString() == "0")
                {
                    //查找子节点通用的SQL语句
                    lsSql = " Select *  From " + this.strBiaoMingCheng;
                    // This WHERE clause ends in "and". The branches below test the levels from
                    // sixth down to first, and the deepest level column that is neither DBNull nor
                    // -1 supplies the condition that follows.
                    lsSql += " where XianShi=1 and HangBiaoShi>-1 and";
                    
                    //如果六级单位不为空，则五级、四级、三级、二级、一级单位也不为空
                    if(dr["LiuJiDanWeiJieDianBiaoShi"] != DBNull.Value && dr["LiuJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        // At level six the filter reuses every level column of the parent, LiuJi
                        // included, and keeps only rows whose ZuJieDianBiaoShi equals their own
                        // JieDianBiaoShi.
                        lsSql += " WuJiDanWeiJieDianBiaoShi =" + dr["WuJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and SiJiDanWeiJieDianBiaoShi =" + dr["SiJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and SanJiDanWeiJieDianBiaoShi =" + dr["SanJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and ErJiDanWeiJieDianBiaoShi =" + dr["ErJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and YiJiDanWeiJieDianBiaoShi =" + dr["YiJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and ( LiuJiDanWeiJieDianBiaoShi = " + dr["LiuJiDanWeiJieDianBiaoShi"].ToString() + ") AND ZuJieDianBiaoShi = JieDianBiaoShi";
                    }
                    //如果五级单位不为空，则四级单位肯定也不为空，同时三级单位、二级单位、一级单位也不为空
                    else if(dr["WuJiDanWeiJieDianBiaoShi"] != DBNull.Value && dr["WuJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        // For a fifth-level parent, the parent's own JieDianBiaoShi becomes the
                        // WuJi value. Example: JieDianBiaoShi=40, SiJi=30, SanJi=20, ErJi=10,
                        // YiJi=1 gives WuJi=40 and SiJi=30 and SanJi=20 and ErJi=10 and YiJi=1.
                        lsSql += " WuJiDanWeiJieDianBiaoShi =" + dr["JieDianBiaoShi"].ToString() ;
                        lsSql += " and SiJiDanWeiJieDianBiaoShi =" + dr["SiJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and SanJiDanWeiJieDianBiaoShi =" + dr["SanJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and ErJiDanWeiJieDianBiaoShi =" + dr["ErJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and YiJiDanWeiJieDianBiaoShi =" + dr["YiJiDanWeiJieDianBiaoShi"].ToString() ;
                        // Children are rows that start their own sixth level, or rows with no
                        // sixth level that are their own group node.
                        lsSql += " and ( LiuJiDanWeiJieDianBiaoShi = JieDianBiaoShi OR (LiuJiDanWeiJieDianBiaoShi = -1 AND ZuJieDianBiaoShi = JieDianBiaoShi))";
                    }
                    //如果四级单位不为空，则三级单位、二级单位、一级单位也不为空
                    else if(dr["SiJiDanWeiJieDianBiaoShi"] != DBNull.Value && dr["SiJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        // Same pattern one level higher: the parent's node id fills the SiJi
                        // column, and its ancestors fill the levels above.
                        lsSql += " SiJiDanWeiJieDianBiaoShi =" + dr["JieDianBiaoShi"].ToString() ;
                        lsSql += " and SanJiDanWeiJieDianBiaoShi =" + dr["SanJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and ErJiDanWeiJieDianBiaoShi =" + dr["ErJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and YiJiDanWeiJieDianBiaoShi =" + dr["YiJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and (WuJiDanWeiJieDianBiaoShi = JieDianBiaoShi OR (WuJiDanWeiJieDianBiaoShi = -1 AND ZuJieDianBiaoShi = JieDianBiaoShi))";
                    }
                    //如果三级单位不为空，则二级单位、一级单位也不为空
                    else if(dr["SanJiDanWeiJieDianBiaoShi"] != DBNull.Value && dr["SanJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        // For a third-level parent, the rows returned are fourth-level nodes or
                        // self-grouped rows under it.
                        lsSql += " SanJiDanWeiJieDianBiaoShi =" + dr["JieDianBiaoShi"].ToString() ;
                        lsSql += " and ErJiDanWeiJieDianBiaoShi =" + dr["ErJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and YiJiDanWeiJieDianBiaoShi =" + dr["YiJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and (SiJiDanWeiJieDianBiaoShi = JieDianBiaoShi OR (SiJiDanWeiJieDianBiaoShi = -1 AND ZuJieDianBiaoShi = JieDianBiaoShi))";
                    }
                    //如果二级单位不为空，则一级单位也不为空
                    else if(dr["ErJiDanWeiJieDianBiaoShi"] != DBNull.Value && dr["ErJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        // For a second-level parent, only the first-level ancestor must match as
                        // well.
                        lsSql += " ErJiDanWeiJieDianBiaoShi =" + dr["JieDianBiaoShi"].ToString() ;
                        lsSql += " and YiJiDanWeiJieDianBiaoShi =" + dr["YiJiDanWeiJieDianBiaoShi"].ToString() ;
                        lsSql += " and (SanJiDanWeiJieDianBiaoShi = JieDianBiaoShi OR (SanJiDanWeiJieDianBiaoShi = -1 AND ZuJieDianBiaoShi = JieDianBiaoShi))";
                    }
                    //剩下的就是一级单位，查出一级单位下的所有二级单位
                    else if(dr["YiJiDanWeiJieDianBiaoShi"] != DBNull.Value && dr["YiJiDanWeiJieDianBiaoShi"].ToString() != "-1")
                    {
                        // For a first-level parent, the rows returned are second-level nodes, or
                        // self-grouped rows with no second level, below it.
                        lsSql += " YiJiDanWeiJieDianBiaoShi =" + dr["JieDianBiaoShi"].ToString() ;
                        lsSql += " and (ErJiDanWeiJieDianBiaoShi = JieDianBiaoShi OR (ErJiDanWeiJieDianBiaoShi = -1 AND ZuJieDianBiaoShi = JieDianBiaoShi))";
                    }

                    //添加SQL排序
                    lsSql += " order by jiluleixing Desc, CiXu Asc";
                }
                //单元组则查出组内的其他节点
                else if (dr["JiLuLeiXing"].ToString() == "1")
                {
                    // A unit group returns the other visible rows whose zubiaoshi is this row's
                    // BiaoShi and whose zujiedianbiaoshi is its node id, leaving out the group row
                    // itself.
                    lsSql = "SELECT * FROM " + this.strBiaoMingCheng
                        + " WHERE XianShi=1 and BiaoShi <> " + dr["BiaoShi"] + " and zubiaoshi=" + dr["BiaoShi"]
                        + " and zujiedianbiaoshi=" + dr["jiedianbiaoshi"] + " order by jiluleixing Desc, CiXu Asc ";
                }
                //虚拟组则为对应的单元组的数据
                else if (dr["JiLuLeiXing"].ToString() == "2")
                {
                    // A virtual group returns the visible type-3 rows whose BeiYongZi holds this
                    // row's JieDianBiaoShi.
                    lsSql = "SELECT * FROM " + this.strBiaoMingCheng
                        + " WHERE XianShi=1 and JiLuLeiXing=3 and BeiYongZi=" + dr["JieDianBiaoShi"] + " order by jiluleixing Desc, CiXu Asc ";
                }

                // The database is queried only when a branch above produced SQL.
                if(lsSql != "" && lsSql != null)
                {
                    ds = CDBBase.ExecuteDataSet(lsSql, this.strBiaoMingCheng, this.strCurFuWuQiBiaoShi);
                }  
            }
            catch (Exception error)
            {
                // Any failure, including one from GetTreeNodeData, is rethrown with its message
                // alone.
                throw new System.Exception(error.Message);
            }

            // The result is null when the parent row is missing or its record type is
            // unrecognised.
            return ds;
        }
            
        #endregion


    }
}
