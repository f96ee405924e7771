/*
 * Holds one G_ZhuTiCi row in fields where -1 for numbers and "" for strings mean no value, and
 * moves that row between memory and the database. OpenData fills the fields either from the row
 * found by HangBiaoShi or from a DataRow the caller supplies, and NewData resets them. SaveData
 * writes through a DataSet: isNew chooses between an empty select and the row by HangBiaoShi, and
 * a row that is not found is added with an id from GetMaxHangBiaoShi. InsertSQL and UpdateSQL
 * build statement text from the fields without running it, while DeleteData and DeleteDatas delete
 * by HangBiaoShi inside a transaction. Failures are reported by returning a message, and success
 * by returning "".
 */
using System;
using System.Data;


namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    /// <summary>
    /// G_ZhuTiCi的类
    /// </summary>
    public class CZhuTiCi 
    {
        //--- 内部变量--开始--
        private long lngHangBiaoShi = -1;   //行标识
        /// <summary>
        /// InsertSQL treats -1 in a long field and "" in a string field as "leave this column out".
        /// UpdateSQL writes -1 as is but turns "" into null.
        /// </summary>
        private long lngGuanLianBiaoShi = -1;   //关联标识
        private long lngFenLeiBiaoShi = -1;   //分类标识
        private long lngFenJi = -1;   //分级
        private string strMingCheng = "";   //名称
        private long lngCiXu = -1;   //次序
        private string strDanWeiBiaoShi = "";   //单位标识
        private string strShuoMing = "";   //说明
        private long lngXianShi = -1;   //显示
        private long lngBanBenHao = -1;   //版本号
        private string strBeiYongZiFu = "";   //备用字符
        private long lngBeiYongZi = -1;   //备用字
        private long lngGuoJiaBiaoShi = -1;   //国家标识
        private string strGuoJiaMingCheng = "";   //国家名称

        //--- 内部变量--结束--
        private bool isNew = true;

        /// <summary>
        /// This is the server identifier handed to every CDBBase this instance creates. Only the
        /// constructor sets it.
        /// </summary>
        private string strCurFuWuQiBiaoShi = "";
        //---- 构造函数 -----------------------------------------------------------------
        public CZhuTiCi(string FuWuQiBiaoShi)
        {
            // The identifier is stored without any check. Nothing touches the database until a
            // data method is called.
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
        #region ---- 属性设置 ------------------------------------------------------------
        // -------------------------------------------
        // 行标识属性
        // -------------------------------------------
        public long HangBiaoShi
        {
            // Setters store values unchecked, so assigning -1 or "" marks the column as empty for
            // InsertSQL and, for strings, as null for UpdateSQL.
            get { return lngHangBiaoShi; }
            set { lngHangBiaoShi = value; }
        }
        // -------------------------------------------
        // 关联标识属性
        // -------------------------------------------
        public long GuanLianBiaoShi
        {
            get { return lngGuanLianBiaoShi; }
            set { lngGuanLianBiaoShi = value; }
        }
        // -------------------------------------------
        // 分类标识属性
        // -------------------------------------------
        public long FenLeiBiaoShi
        {
            get { return lngFenLeiBiaoShi; }
            set { lngFenLeiBiaoShi = value; }
        }
        // -------------------------------------------
        // 分级属性
        // -------------------------------------------
        public long FenJi
        {
            get { return lngFenJi; }
            set { lngFenJi = value; }
        }
        // -------------------------------------------
        // 名称属性
        // -------------------------------------------
        public string MingCheng
        {
            get { return strMingCheng; }
            set { strMingCheng = value; }
        }
        // -------------------------------------------
        // 次序属性
        // -------------------------------------------
        public long CiXu
        {
            get { return lngCiXu; }
            set { lngCiXu = value; }
        }
        // -------------------------------------------
        // 单位标识属性
        // -------------------------------------------
        public string DanWeiBiaoShi
        {
            get { return strDanWeiBiaoShi; }
            set { strDanWeiBiaoShi = value; }
        }
        // -------------------------------------------
        // 说明属性
        // -------------------------------------------
        public string ShuoMing
        {
            get { return strShuoMing; }
            set { strShuoMing = value; }
        }
        // -------------------------------------------
        // 显示属性
        // -------------------------------------------
        public long XianShi
        {
            get { return lngXianShi; }
            set { lngXianShi = value; }
        }
        // -------------------------------------------
        // 版本号属性
        // -------------------------------------------
        public long BanBenHao
        {
            get { return lngBanBenHao; }
            set { lngBanBenHao = value; }
        }
        // -------------------------------------------
        // 备用字符属性
        // -------------------------------------------
        public string BeiYongZiFu
        {
            get { return strBeiYongZiFu; }
            set { strBeiYongZiFu = value; }
        }
        // -------------------------------------------
        // 备用字属性
        // -------------------------------------------
        public long BeiYongZi
        {
            get { return lngBeiYongZi; }
            set { lngBeiYongZi = value; }
        }
        // -------------------------------------------
        // 国家标识属性
        // -------------------------------------------
        public long GuoJiaBiaoShi
        {
            get { return lngGuoJiaBiaoShi; }
            set { lngGuoJiaBiaoShi = value; }
        }
        // -------------------------------------------
        // 国家名称属性
        // -------------------------------------------
        public string GuoJiaMingCheng
        {
            get { return strGuoJiaMingCheng; }
            set { strGuoJiaMingCheng = value; }
        }

        #endregion ---- 属性设置 ------------------------------------------------------------
        #region ---- 成员方法 ------------------------------------------------------------

        /// <summary>
        /// 新增记录
        /// </summary>
        public string NewData()
        {
            try
            {
                // This restores the same defaults as the field initialisers and sets isNew, so the
                // next SaveData selects no row and inserts a new one.
                isNew = true;
                lngHangBiaoShi = -1;   //行标识 
                lngGuanLianBiaoShi = -1;   //关联标识 
                lngFenLeiBiaoShi = -1;   //分类标识 
                lngFenJi = -1;   //分级 
                strMingCheng = "";   //名称 
                lngCiXu = -1;   //次序 
                strDanWeiBiaoShi = "";   //单位标识 
                strShuoMing = "";   //说明 
                lngXianShi = -1;   //显示 
                lngBanBenHao = -1;   //版本号 
                strBeiYongZiFu = "";   //备用字符 
                lngBeiYongZi = -1;   //备用字 
                lngGuoJiaBiaoShi = -1;   //国家标识 
                strGuoJiaMingCheng = "";   //国家名称 

                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        //--- 打开数据--开始--
        /// <summary>
        /// 打开数据
        /// </summary>
        /// <param name="alHangBiaoShi">传入参数</param>
        public string OpenData(long alHangBiaoShi)
        {
            //--- 变量定义 ---
            DataSet dsCur = null;
            string strSQLCur;                 // SQL语句

            //--- 对成员变量赋值 ---
            lngHangBiaoShi = alHangBiaoShi;

            //--- 判断参数是否正确 ---
            if (lngHangBiaoShi == -1)
            {
                // lngHangBiaoShi is already overwritten at this point, but the other fields keep
                // whatever they held before this call.
                return "该行标识不存在！";
            }

            //--- 形成SQL语句 ---
            strSQLCur = " SELECT HangBiaoShi,GuanLianBiaoShi,FenLeiBiaoShi,FenJi,MingCheng,CiXu,DanWeiBiaoShi,ShuoMing,XianShi,BanBenHao,BeiYongZiFu,BeiYongZi,GuoJiaBiaoShi,GuoJiaMingCheng FROM G_ZhuTiCi WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";

            //--- 执行SQL语句 ---
            CDBBase dbCur = new CDBBase(strCurFuWuQiBiaoShi);
            // The connection is opened, queried, closed and cleared before any row is read,
            // because the DataSet holds the result in memory. These calls sit outside the try, so
            // their exceptions reach the caller.
            dbCur.DataAccessManage.Open();
            dsCur = dbCur.DataAccessManage.ExecuteDataset(strSQLCur, "G_ZhuTiCi");
            dbCur.DataAccessManage.Close();
            dbCur.Clear();
            dbCur = null;

            try
            {
                //--- 查询是否成功 ---
                if (dsCur != null && dsCur.Tables[0].Rows.Count > 0)
                {
                    //--- 读取相应信息到成员变量 ---
                    DataRow dr = dsCur.Tables[0].Rows[0];

                    // Null or empty columns leave the field unchanged rather than reset to -1 or
                    // "", so values from an earlier open or setter survive for those columns.
                    if (dr["HangBiaoShi"] != DBNull.Value && dr["HangBiaoShi"].ToString() != "")
                    {
                        // The value passes through its text form, so it must read as a whole
                        // number. "12" gives 12, while non-integer text throws and the message is
                        // returned with the earlier fields already filled.
                        lngHangBiaoShi = System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
                    }
                    if (dr["GuanLianBiaoShi"] != DBNull.Value && dr["GuanLianBiaoShi"].ToString() != "")
                    {
                        lngGuanLianBiaoShi = System.Convert.ToInt64(dr["GuanLianBiaoShi"].ToString());
                    }
                    if (dr["FenLeiBiaoShi"] != DBNull.Value && dr["FenLeiBiaoShi"].ToString() != "")
                    {
                        lngFenLeiBiaoShi = System.Convert.ToInt64(dr["FenLeiBiaoShi"].ToString());
                    }
                    if (dr["FenJi"] != DBNull.Value && dr["FenJi"].ToString() != "")
                    {
                        lngFenJi = System.Convert.ToInt64(dr["FenJi"].ToString());
                    }
                    if (dr["MingCheng"] != DBNull.Value && dr["MingCheng"].ToString() != "")
                    {
                        strMingCheng = dr["MingCheng"].ToString();
                    }
                    if (dr["CiXu"] != DBNull.Value && dr["CiXu"].ToString() != "")
                    {
                        lngCiXu = System.Convert.ToInt64(dr["CiXu"].ToString());
                    }
                    if (dr["DanWeiBiaoShi"] != DBNull.Value && dr["DanWeiBiaoShi"].ToString() != "")
                    {
                        strDanWeiBiaoShi = dr["DanWeiBiaoShi"].ToString();
                    }
                    if (dr["ShuoMing"] != DBNull.Value && dr["ShuoMing"].ToString() != "")
                    {
                        strShuoMing = dr["ShuoMing"].ToString();
                    }
                    if (dr["XianShi"] != DBNull.Value && dr["XianShi"].ToString() != "")
                    {
                        lngXianShi = System.Convert.ToInt64(dr["XianShi"].ToString());
                    }
                    if (dr["BanBenHao"] != DBNull.Value && dr["BanBenHao"].ToString() != "")
                    {
                        lngBanBenHao = System.Convert.ToInt64(dr["BanBenHao"].ToString());
                    }
                    if (dr["BeiYongZiFu"] != DBNull.Value && dr["BeiYongZiFu"].ToString() != "")
                    {
                        strBeiYongZiFu = dr["BeiYongZiFu"].ToString();
                    }
                    if (dr["BeiYongZi"] != DBNull.Value && dr["BeiYongZi"].ToString() != "")
                    {
                        lngBeiYongZi = System.Convert.ToInt64(dr["BeiYongZi"].ToString());
                    }
                    if (dr["GuoJiaBiaoShi"] != DBNull.Value && dr["GuoJiaBiaoShi"].ToString() != "")
                    {
                        lngGuoJiaBiaoShi = System.Convert.ToInt64(dr["GuoJiaBiaoShi"].ToString());
                    }
                    if (dr["GuoJiaMingCheng"] != DBNull.Value && dr["GuoJiaMingCheng"].ToString() != "")
                    {
                        strGuoJiaMingCheng = dr["GuoJiaMingCheng"].ToString();
                    }

                    dr = null;

                }
                else
                {
                    // When no row matches, the message is returned and isNew keeps its previous
                    // value.
                    return "该行标识不存在！";
                }
                dsCur = null;
                //--- 返回正确 ---
                isNew = false;
                // Success clears isNew, so a later SaveData fetches this HangBiaoShi and updates
                // it instead of inserting.
                return "";

            }
            catch (Exception e)
            {
                //--- 返回错误 ---
                return e.Message.ToString();
            }
        }
        //--- 打开数据--结束--

        //--- 打开数据--开始--
        /// <summary>
        /// 打开数据
        /// </summary>
        /// <param name="tmpRow">传入参数</param>
        public string OpenData(DataRow tmpRow)
        {
            try
            {
                // A null row skips all reads but still falls through to set isNew false and return
                // "".
                if (tmpRow != null)
                {
                    //---	读取相应信息到成员变量	---
                    DataRow dr = tmpRow;

                    // The row must contain every column named below. A missing column throws
                    // ArgumentException, and its message is returned with the fields read so far
                    // already set.
                    if (dr["HangBiaoShi"] != DBNull.Value && dr["HangBiaoShi"].ToString() != "")
                    {
                        lngHangBiaoShi = System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
                    }
                    if (dr["GuanLianBiaoShi"] != DBNull.Value && dr["GuanLianBiaoShi"].ToString() != "")
                    {
                        lngGuanLianBiaoShi = System.Convert.ToInt64(dr["GuanLianBiaoShi"].ToString());
                    }
                    if (dr["FenLeiBiaoShi"] != DBNull.Value && dr["FenLeiBiaoShi"].ToString() != "")
                    {
                        lngFenLeiBiaoShi = System.Convert.ToInt64(dr["FenLeiBiaoShi"].ToString());
                    }
                    if (dr["FenJi"] != DBNull.Value && dr["FenJi"].ToString() != "")
                    {
                        lngFenJi = System.Convert.ToInt64(dr["FenJi"].ToString());
                    }
                    if (dr["MingCheng"] != DBNull.Value && dr["MingCheng"].ToString() != "")
                    {
                        strMingCheng = dr["MingCheng"].ToString();
                    }
                    if (dr["CiXu"] != DBNull.Value && dr["CiXu"].ToString() != "")
                    {
                        lngCiXu = System.Convert.ToInt64(dr["CiXu"].ToString());
                    }
                    if (dr["DanWeiBiaoShi"] != DBNull.Value && dr["DanWeiBiaoShi"].ToString() != "")
                    {
                        strDanWeiBiaoShi = dr["DanWeiBiaoShi"].ToString();
                    }
                    if (dr["ShuoMing"] != DBNull.Value && dr["ShuoMing"].ToString() != "")
                    {
                        strShuoMing = dr["ShuoMing"].ToString();
                    }
                    if (dr["XianShi"] != DBNull.Value && dr["XianShi"].ToString() != "")
                    {
                        lngXianShi = System.Convert.ToInt64(dr["XianShi"].ToString());
                    }
                    if (dr["BanBenHao"] != DBNull.Value && dr["BanBenHao"].ToString() != "")
                    {
                        lngBanBenHao = System.Convert.ToInt64(dr["BanBenHao"].ToString());
                    }
                    if (dr["BeiYongZiFu"] != DBNull.Value && dr["BeiYongZiFu"].ToString() != "")
                    {
                        strBeiYongZiFu = dr["BeiYongZiFu"].ToString();
                    }
                    if (dr["BeiYongZi"] != DBNull.Value && dr["BeiYongZi"].ToString() != "")
                    {
                        lngBeiYongZi = System.Convert.ToInt64(dr["BeiYongZi"].ToString());
                    }
                    if (dr["GuoJiaBiaoShi"] != DBNull.Value && dr["GuoJiaBiaoShi"].ToString() != "")
                    {
                        lngGuoJiaBiaoShi = System.Convert.ToInt64(dr["GuoJiaBiaoShi"].ToString());
                    }
                    if (dr["GuoJiaMingCheng"] != DBNull.Value && dr["GuoJiaMingCheng"].ToString() != "")
                    {
                        strGuoJiaMingCheng = dr["GuoJiaMingCheng"].ToString();
                    }

                }
                //--- 返回正确 ---
                isNew = false;
                // From here SaveData treats the object as existing. If the row had no HangBiaoShi
                // value, the id held before this call is the one it looks up.
                return "";

            }
            catch (Exception e)
            {
                //--- 返回错误 ---
                return e.Message.ToString();
            }
        }
        //--- 打开数据--结束--

        /// <summary>
        /// 编写新增记录的SQL(作为其他SQL的构件组织到批处理中)
        /// </summary>
        /// <returns>执行批处理增加SQL</returns>
        public virtual string InsertSQL()
        {
            //--- 字段集及参数集 ---
            string strFiledSet = "";     //字段集
            // strValueSet is built in step with strFiledSet, so the nth value always belongs to
            // the nth column name.
            string strValueSet = "";     //参数集
            // The separator is "" before the first column and "," after it, which avoids a leading
            // comma.
            string strFengGe = "";       //使用分隔符

            //--- 如果行标识为空从序列中取值 ---

            if (lngHangBiaoShi == -1)
            {
                // A missing id is taken from GetMaxHangBiaoShi and kept in the field, so a second
                // InsertSQL call reuses that same id.
                CDBBase dbCur = new CDBBase(strCurFuWuQiBiaoShi);
                lngHangBiaoShi = dbCur.GetMaxHangBiaoShi("G_ZhuTiCi");
                dbCur.DataAccessManage.Close();
                dbCur.Clear();
                dbCur = null;
            }
            //--- 组织SQL语句 ---
            if (lngHangBiaoShi != -1)	//行标识 
            {
                // With HangBiaoShi 5, MingCheng "A'B" and every other field at its default, the
                // result is " Insert into G_ZhuTiCi (HangBiaoShi,MingCheng) values(5,'A''B')".
                strFiledSet = strFiledSet + strFengGe + "HangBiaoShi";
                strValueSet = strValueSet + strFengGe + lngHangBiaoShi;
                strFengGe = ",";
            }
            // Because -1 is the empty marker, a real value of -1 cannot be written through
            // InsertSQL.
            if (lngGuanLianBiaoShi != -1)	//关联标识 
            {
                strFiledSet = strFiledSet + strFengGe + "GuanLianBiaoShi";
                strValueSet = strValueSet + strFengGe + lngGuanLianBiaoShi;
                strFengGe = ",";
            }
            if (lngFenLeiBiaoShi != -1)	//分类标识 
            {
                strFiledSet = strFiledSet + strFengGe + "FenLeiBiaoShi";
                strValueSet = strValueSet + strFengGe + lngFenLeiBiaoShi;
                strFengGe = ",";
            }
            if (lngFenJi != -1)	//分级 
            {
                strFiledSet = strFiledSet + strFengGe + "FenJi";
                strValueSet = strValueSet + strFengGe + lngFenJi;
                strFengGe = ",";
            }
            if (strMingCheng != "")	//名称 
            {
                strFiledSet = strFiledSet + strFengGe + "MingCheng";
                // String values are quoted, with any inner single quote doubled.
                strValueSet = strValueSet + strFengGe + "'" + strMingCheng.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            if (lngCiXu != -1)	//次序 
            {
                strFiledSet = strFiledSet + strFengGe + "CiXu";
                strValueSet = strValueSet + strFengGe + lngCiXu;
                strFengGe = ",";
            }
            if (strDanWeiBiaoShi != "")	//单位标识 
            {
                strFiledSet = strFiledSet + strFengGe + "DanWeiBiaoShi";
                strValueSet = strValueSet + strFengGe + "'" + strDanWeiBiaoShi.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            if (strShuoMing != "")	//说明 
            {
                strFiledSet = strFiledSet + strFengGe + "ShuoMing";
                strValueSet = strValueSet + strFengGe + "'" + strShuoMing.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            if (lngXianShi != -1)	//显示 
            {
                strFiledSet = strFiledSet + strFengGe + "XianShi";
                strValueSet = strValueSet + strFengGe + lngXianShi;
                strFengGe = ",";
            }
            if (lngBanBenHao != -1)	//版本号 
            {
                strFiledSet = strFiledSet + strFengGe + "BanBenHao";
                strValueSet = strValueSet + strFengGe + lngBanBenHao;
                strFengGe = ",";
            }
            if (strBeiYongZiFu != "")	//备用字符 
            {
                strFiledSet = strFiledSet + strFengGe + "BeiYongZiFu";
                strValueSet = strValueSet + strFengGe + "'" + strBeiYongZiFu.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            if (lngBeiYongZi != -1)	//备用字 
            {
                strFiledSet = strFiledSet + strFengGe + "BeiYongZi";
                strValueSet = strValueSet + strFengGe + lngBeiYongZi;
                strFengGe = ",";
            }
            if (lngGuoJiaBiaoShi != -1)	//国家标识 
            {
                strFiledSet = strFiledSet + strFengGe + "GuoJiaBiaoShi";
                strValueSet = strValueSet + strFengGe + lngGuoJiaBiaoShi;
                strFengGe = ",";
            }
            if (strGuoJiaMingCheng != "")	//国家名称 
            {
                strFiledSet = strFiledSet + strFengGe + "GuoJiaMingCheng";
                strValueSet = strValueSet + strFengGe + "'" + strGuoJiaMingCheng.Replace("'", "''") + "'";
                strFengGe = ",";
            }

            // No columns are set only when the id lookup returned -1, in which case the text is
            // "Insert into G_ZhuTiCi () values()".
            string strSQLCur = " Insert into G_ZhuTiCi (" + strFiledSet + ")";
            strSQLCur = strSQLCur + " values(" + strValueSet + ")";

            return strSQLCur;
        }
        /// <summary>
        /// 编写修改记录的SQL(作为其他SQL的构件组织到批处理中)
        /// </summary>
        /// <returns>执行批处理修改SQL</returns>
        public virtual string UpdateSQL()
        {
            //--- 分隔符 ---
            string strFengGe = "";       //使用分隔符


            //--- 组织SQL语句 ---
            string strSQLCur = " update G_ZhuTiCi set ";
            // HangBiaoShi is assigned its own value. Every long column is always written, so a
            // field left at -1 is stored as -1, not null.
            strSQLCur = strSQLCur + strFengGe + "HangBiaoShi";
            strSQLCur = strSQLCur + "=" + lngHangBiaoShi;
            strFengGe = ",";
            strSQLCur = strSQLCur + strFengGe + "GuanLianBiaoShi";
            strSQLCur = strSQLCur + "=" + lngGuanLianBiaoShi;
            strFengGe = ",";
            strSQLCur = strSQLCur + strFengGe + "FenLeiBiaoShi";
            strSQLCur = strSQLCur + "=" + lngFenLeiBiaoShi;
            strFengGe = ",";
            strSQLCur = strSQLCur + strFengGe + "FenJi";
            strSQLCur = strSQLCur + "=" + lngFenJi;
            strFengGe = ",";
            // Each string column is either quoted with doubled quotes or set to null when empty,
            // so this statement never stores an empty string.
            if (strMingCheng != "")
            {
                strSQLCur = strSQLCur + strFengGe + "MingCheng";
                strSQLCur = strSQLCur + "='" + strMingCheng.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            else
            {
                strSQLCur = strSQLCur + strFengGe + "MingCheng";
                strSQLCur = strSQLCur + "=null";
                strFengGe = ",";
            }
            strSQLCur = strSQLCur + strFengGe + "CiXu";
            strSQLCur = strSQLCur + "=" + lngCiXu;
            strFengGe = ",";

            if (strDanWeiBiaoShi != "")
            {
                strSQLCur = strSQLCur + strFengGe + "DanWeiBiaoShi";
                strSQLCur = strSQLCur + "='" + strDanWeiBiaoShi.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            else
            {
                strSQLCur = strSQLCur + strFengGe + "DanWeiBiaoShi";
                strSQLCur = strSQLCur + "=null";
                strFengGe = ",";
            }
            if (strShuoMing != "")
            {
                strSQLCur = strSQLCur + strFengGe + "ShuoMing";
                strSQLCur = strSQLCur + "='" + strShuoMing.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            else
            {
                strSQLCur = strSQLCur + strFengGe + "ShuoMing";
                strSQLCur = strSQLCur + "=null";
                strFengGe = ",";
            }
            strSQLCur = strSQLCur + strFengGe + "XianShi";
            strSQLCur = strSQLCur + "=" + lngXianShi;
            strFengGe = ",";

            strSQLCur = strSQLCur + strFengGe + "BanBenHao";
            strSQLCur = strSQLCur + "=" + lngBanBenHao;
            strFengGe = ",";

            if (strBeiYongZiFu != "")
            {
                strSQLCur = strSQLCur + strFengGe + "BeiYongZiFu";
                strSQLCur = strSQLCur + "='" + strBeiYongZiFu.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            else
            {
                strSQLCur = strSQLCur + strFengGe + "BeiYongZiFu";
                strSQLCur = strSQLCur + "=null";
                strFengGe = ",";
            }
            strSQLCur = strSQLCur + strFengGe + "BeiYongZi";
            strSQLCur = strSQLCur + "=" + lngBeiYongZi;
            strFengGe = ",";
            strSQLCur = strSQLCur + strFengGe + "GuoJiaBiaoShi";
            strSQLCur = strSQLCur + "=" + lngGuoJiaBiaoShi;
            strFengGe = ",";
            if (strGuoJiaMingCheng != "")
            {
                strSQLCur = strSQLCur + strFengGe + "GuoJiaMingCheng";
                strSQLCur = strSQLCur + "='" + strGuoJiaMingCheng.Replace("'", "''") + "'";
                strFengGe = ",";
            }
            else
            {
                strSQLCur = strSQLCur + strFengGe + "GuoJiaMingCheng";
                strSQLCur = strSQLCur + "=null";
                strFengGe = ",";
            }

            // The row is chosen by the current lngHangBiaoShi. For example, id 5 with defaults
            // gives " update G_ZhuTiCi set HangBiaoShi=5,GuanLianBiaoShi=-1,…,MingCheng=null,…
            // where HangBiaoShi=5".
            strSQLCur = strSQLCur + " where HangBiaoShi=" + lngHangBiaoShi;

            return strSQLCur;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public string SaveData()
        {
            try
            {
                //--- 变量定义 ---
                DataSet dsSaveData = null;
                string strSQLCur = "";

                //--- 形成SQL语句 ---
                if (isNew)
                {
                    // "1=2" returns no rows but still gives a table with the column schema, so a
                    // new row can be built and added through the same DataSet.
                    strSQLCur = "SELECT HangBiaoShi,GuanLianBiaoShi,FenLeiBiaoShi,FenJi,MingCheng,CiXu,DanWeiBiaoShi,ShuoMing,XianShi,BanBenHao,BeiYongZiFu,BeiYongZi,GuoJiaBiaoShi,GuoJiaMingCheng FROM G_ZhuTiCi WHERE 1=2 ";
                }
                else
                {
                    // If the loaded row has since been deleted, the count below is 0 and the
                    // insert path runs with a new id.
                    strSQLCur = "SELECT HangBiaoShi,GuanLianBiaoShi,FenLeiBiaoShi,FenJi,MingCheng,CiXu,DanWeiBiaoShi,ShuoMing,XianShi,BanBenHao,BeiYongZiFu,BeiYongZi,GuoJiaBiaoShi,GuoJiaMingCheng FROM G_ZhuTiCi WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
                }



                //--- 执行SQL语句 ---
                CDBBase dbCur = new CDBBase(strCurFuWuQiBiaoShi);
                dbCur.DataAccessManage.Open();
                dsSaveData = dbCur.DataAccessManage.ExecuteDataset(strSQLCur, "G_ZhuTiCi");


                DataRow dr = null;
                // 若表中没有行,则从序列中取一个值，否则为修改
                if (dsSaveData.Tables[0].Rows.Count < 1)
                {
                    // This new id replaces any HangBiaoShi assigned before saving a new object.
                    lngHangBiaoShi = dbCur.GetMaxHangBiaoShi("G_ZhuTiCi");
                    dr = dsSaveData.Tables[0].NewRow();
                }
                else
                {
                    dr = dsSaveData.Tables[0].Rows[0];
                }


                //--- 对字段赋值 ---
                dr["HangBiaoShi"] = lngHangBiaoShi.ToString();
                // Every column is written from the fields as is, including -1 and "", unlike
                // UpdateSQL, which writes null for "". The text values are left to each DataColumn
                // to convert to its type.
                dr["GuanLianBiaoShi"] = lngGuanLianBiaoShi.ToString();
                dr["FenLeiBiaoShi"] = lngFenLeiBiaoShi.ToString();
                dr["FenJi"] = lngFenJi.ToString();
                dr["MingCheng"] = strMingCheng.ToString();
                dr["CiXu"] = lngCiXu.ToString();
                dr["DanWeiBiaoShi"] = strDanWeiBiaoShi.ToString();
                dr["ShuoMing"] = strShuoMing.ToString();
                dr["XianShi"] = lngXianShi.ToString();
                dr["BanBenHao"] = lngBanBenHao.ToString();
                dr["BeiYongZiFu"] = strBeiYongZiFu.ToString();
                dr["BeiYongZi"] = lngBeiYongZi.ToString();
                dr["GuoJiaBiaoShi"] = lngGuoJiaBiaoShi.ToString();
                dr["GuoJiaMingCheng"] = strGuoJiaMingCheng.ToString();


                // A row from NewRow stays Detached until it is added. A fetched row is already in
                // the table, so only the new row is added, and UpdateDataSet then sees it as Added
                // or Modified.
                if (dr.RowState == DataRowState.Detached)
                {
                    //--- 若是新增添加新的行 ---
                    dsSaveData.Tables[0].Rows.Add(dr);
                }

                //--- 写入数据库 ---
                dbCur.DataAccessManage.UpdateDataSet(dsSaveData, dsSaveData.Tables[0].TableName, dsSaveData.Tables[0].TableName);
                // Clearing isNew after the write makes a second SaveData fetch the same id and
                // update it instead of inserting again.
                isNew = false;
                dbCur.DataAccessManage.Close();
                dbCur.Clear();
                dbCur = null;
                return "";
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="asHangBiaoShi">传入参数:行标识</param>
        public string DeleteData(string asHangBiaoShi)
        {
            // dbCur is created before the try so that the catch can roll back and close it.
            CDBBase dbCur = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                //--- 变量定义 ---
                string strSQLCur = "";

                //--- 判断传入参数是否正确 ---
                if (asHangBiaoShi == "") return "传入的不是有效的权限标识串！";
                long lngCurHangBiaoShi;
                // The statement is built from the parsed long, not the raw text. " 12 " trims and
                // parses as 12, while "12a" or null returns the message before any connection is
                // opened.
                if (!long.TryParse(asHangBiaoShi == null ? null : asHangBiaoShi.Trim(), out lngCurHangBiaoShi)) return "传入的不是有效的权限标识串！";


                //--- 执行批处理删除 ---
                dbCur.DataAccessManage.Open();
                dbCur.DataAccessManage.BeginTransaction();

                strSQLCur = "DELETE FROM G_ZhuTiCi  WHERE HangBiaoShi =" + lngCurHangBiaoShi.ToString();
                // A HangBiaoShi with no matching row deletes nothing and still returns "".
                dbCur.DataAccessManage.ExecuteNonQuery(strSQLCur);

                // The delete is committed before closing. Any exception from Open onward lands in
                // the catch instead.
                dbCur.DataAccessManage.CommitTransaction();
                dbCur.DataAccessManage.Close();
                dbCur.Clear();
                dbCur = null;
                return "";

            }
            catch (Exception e)
            {
                // On failure the transaction is rolled back, the connection is closed and cleared,
                // and the message is returned.
                dbCur.DataAccessManage.RollBackTransaction();
                dbCur.DataAccessManage.Close();
                dbCur.Clear();
                dbCur = null;
                return e.Message;
            }
        }

        /// <summary>
        ///  删除数据
        /// </summary>
        /// <param name="HangBiaoShis">传入参数:多个用,号分隔,为单引号字符串</param>
        public string DeleteDatas(string HangBiaoShis)
        {
            CDBBase dbCur = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {
                //--- 变量定义 ---
                string strSQLCur = "";

                //--- 判断传入参数是否正确 ---
                if (HangBiaoShis == "") return "传入的不是有效的权限标识串！";
                // Only digits, commas, single quotes, spaces and minus signs are accepted, so
                // "1,2,'3'" passes and "1;2" is rejected. A null list skips this loop, fails at
                // the ToString below and comes back through the catch.
                if (HangBiaoShis != null)
                {
                    foreach (char chCur in HangBiaoShis)
                    {
                        if (!char.IsDigit(chCur) && chCur != ',' && chCur != '\'' && chCur != ' ' && chCur != '-')
                        {
                            return "传入的不是有效的权限标识串！";
                        }
                    }
                }


                //--- 执行批处理删除 ---
                dbCur.DataAccessManage.Open();
                dbCur.DataAccessManage.BeginTransaction();

                // The checked list is placed verbatim inside IN (...). "1,2" gives "DELETE FROM
                // G_ZhuTiCi  WHERE HangBiaoShi in (1,2)", and ids that match nothing are not an
                // error.
                strSQLCur = "DELETE FROM G_ZhuTiCi  WHERE HangBiaoShi in (" + HangBiaoShis.ToString() + ")";
                dbCur.DataAccessManage.ExecuteNonQuery(strSQLCur);

                dbCur.DataAccessManage.CommitTransaction();
                dbCur.DataAccessManage.Close();
                dbCur.Clear();
                dbCur = null;
                return "";

            }
            catch (Exception e)
            {
                // A failed delete is rolled back, so none of the listed rows are removed.
                dbCur.DataAccessManage.RollBackTransaction();
                dbCur.DataAccessManage.Close();
                dbCur.Clear();
                dbCur = null;
                return e.Message;
            }
        }
        #endregion ---- 成员方法 ------------------------------------------------------------
    }
}
