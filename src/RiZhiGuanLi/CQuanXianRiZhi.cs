/*
 * Holds one row of the G_QuanXianRiZhi table in private fields behind properties and moves it
 * between memory and the database. NewData clears the fields and marks the object as new. OpenData
 * fills it either by looking up a key or from a caller's DataRow, and marks it as existing.
 * SaveData writes the fields back through a DataSet, inserting or updating according to that mark,
 * while InsertSQL and UpdateSQL only build SQL text for a caller to run. DeleteData and
 * DeleteDatas remove rows by key inside a transaction, and each method reports failure as a
 * message string, with "" meaning success.
 */
using System;
using System.Data;
using System.Web;
using PRITATO.DataAccess;

namespace PRITATO.JALDADOR.Manager.RiZhiGuanLi
{
    /// <summary>
    /// 快速生成数据存储对象实现类。
    /// 完成对数据表的记录操作方法，字段访问通过属性的 Get/Set 实现。
    /// </summary>
    public class CQuanXianRiZhi
    {
        /// <summary>
        /// The -1 and "" start values double as "not set" markers. InsertSQL leaves out any column
        /// still holding them, UpdateSQL writes null for the empty strings, and OpenData keeps them
        /// for columns that come back null or empty.
        /// </summary>
        private long lngHangBiaoShi = -1;//行标识
        private long lngGuanLianBiaoShi = -1;//关联标识
        private string strJiQiIP = "";//机器IP
        private string strJiQiWangKaBiaoShi = "";//机器网卡标识
        private string strJiQiZhanBianHao = "";//机器站编号
        private string strJiQiFangJian = "";//机器房间
        private long lngCaoZuoRenBiaoShi = -1;//操作人标识
        private string strCaoZuoRenMingCheng = "";//操作人名称
        private string strCaoZuoRenDanWei = "";//操作人单位
        private long lngShouQuanDuiXiangBiaoShi = -1;//授权对象标识
        private long lngShouQuanDuiXiangJieDian = -1;//授权对象节点
        private string strShouQuanDuiXiangMingCheng = "";//授权对象名称
        private string strShouQuanFangShi = "";//授权方式
        private string strShouQuanXinXi = "";//授权信息
        /// <summary>
        /// The time is kept as a string, so whatever text the column or the caller supplies is
        /// stored and quoted as is; this class never parses or formats it as a date.
        /// </summary>
        private string strShouQuanShiJian = "";//授权时间
        private string strBeiYongZiFu = "";//备用字符
        private long lngBeiYongZi = -1;//备用字
        private long lngBanBenHao = -1;//版本号
        /// <summary>
        /// True makes SaveData treat the object as a row not yet in the table. OpenData and a
        /// successful SaveData set it to false, and NewData sets it back to true.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// Passed unchanged to every CDBBase this class creates, so it decides which database each
        /// open, save and delete reaches; NewData does not reset it.
        /// </summary>
        private string strFuWuQiBiaoShi = "";


        /// <summary>
        /// 构造器
        /// </summary>
        public CQuanXianRiZhi(string FuWuQiBiaoShi)
        {            
            // The server value is set only here. A fresh object holds the defaults above and
            // counts as new until OpenData or SaveData succeeds.
            strFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
        /// <summary>
        /// 行标识，应随机唯一生成，数据库主键之一,Basic
        /// </summary>
        public long HangBiaoShi
        {
            get
            {
                return lngHangBiaoShi;
            }
            set
            {
                // The key set here is what UpdateSQL matches in its WHERE clause and what SaveData
                // looks up when the object is not new. Leaving it at -1 makes InsertSQL fetch a
                // key of its own.
                lngHangBiaoShi = value;
            }
        }
        /// <summary>
        /// 关联标识，访问其他表的指向（一般为一对一），FK=G_OtherTable.HangBiaoShi,Basic
        /// </summary>
        public long GuanLianBiaoShi
        {
            get
            {
                return lngGuanLianBiaoShi;
            }
            set
            {
                lngGuanLianBiaoShi = value;
            }
        }
        /// <summary>
        /// 机器IP,System,对于 web 服务初始化时获取；对于 winfrom 是客户端的 IP；发起请求的 IP,Basic
        /// </summary>
        public string JiQiIP
        {
            get
            {
                return strJiQiIP;
            }
            set
            {
                strJiQiIP = value;
            }
        }
        /// <summary>
        /// 机器网卡标识,System,可获得性系统web服务初始化读取机器网卡标识，winfrom 端程序初始化可以从 httpCall 获得,根据授权策略判断是否有授权访问行动标识存在;,Basic
        /// </summary>
        public string JiQiWangKaBiaoShi
        {
            get
            {
                return strJiQiWangKaBiaoShi;
            }
            set
            {
                strJiQiWangKaBiaoShi = value;
            }
        }
        /// <summary>
        /// 机器站编号,
        /// System,对于工地，研究院或研究院监办机器存储站编号;
        /// G_ShangHu.FanWeiBianHao,Basic
        /// </summary>
        public string JiQiZhanBianHao
        {
            get
            {
                return strJiQiZhanBianHao;
            }
            set
            {
                strJiQiZhanBianHao = value;
            }
        }
        /// <summary>
        /// 机器房间,
        /// System,对于工地，机器所在范围编号，起码定位到楼层，如1#楼1层,
        /// G_ShangHu.FanWeiMingCheng,Basic
        /// </summary>
        public string JiQiFangJian
        {
            get
            {
                return strJiQiFangJian;
            }
            set
            {
                strJiQiFangJian = value;
            }
        }
        /// <summary>
        /// 操作人标识,
        /// System,操作网页访客标识;
        /// G_BanGongZhan.HangBiaoShi,Basic
        /// </summary>
        public long CaoZuoRenBiaoShi
        {
            get
            {
                return lngCaoZuoRenBiaoShi;
            }
            set
            {
                lngCaoZuoRenBiaoShi = value;
            }
        }
        /// <summary>
        /// 操作人名称,
        /// System,操作人名称;
        /// G_QuanXianShuJu.MingCheng,Basic
        /// </summary>
        public string CaoZuoRenMingCheng
        {
            get
            {
                return strCaoZuoRenMingCheng;
            }
            set
            {
                strCaoZuoRenMingCheng = value;
            }
        }
        /// <summary>
        /// 操作人单位,
        /// System,操作人的所属单位;
        /// G_BanGongZhan.DaiMa & 'GongCheng.'& G_QuanXianShuJu.DanWeiMingCheng,Basic
        /// </summary>
        public string CaoZuoRenDanWei
        {
            get
            {
                return strCaoZuoRenDanWei;
            }
            set
            {
                strCaoZuoRenDanWei = value;
            }
        }
        /// <summary>
        /// 授权对象标识,
        /// System,记录授权对象的行标识;
        /// G_QuanXianShuJu.HangBiaoShi,Basic
        /// </summary>
        public long ShouQuanDuiXiangBiaoShi
        {
            get
            {
                return lngShouQuanDuiXiangBiaoShi;
            }
            set
            {
                lngShouQuanDuiXiangBiaoShi = value;
            }
        }
        /// <summary>
        /// 授权对象节点,
        /// System,记录授权对象所属的权限节点;
        /// G_QuanXianShuJu.JiDianBiaoShi,Basic
        /// </summary>
        public long ShouQuanDuiXiangJieDian
        {
            get
            {
                return lngShouQuanDuiXiangJieDian;
            }
            set
            {
                lngShouQuanDuiXiangJieDian = value;
            }
        }
        /// <summary>
        /// 授权对象名称,
        /// System,记录授权对象的名称;
        /// G_QuanXianShuJu.MingCheng,Basic
        /// </summary>
        public string ShouQuanDuiXiangMingCheng
        {
            get
            {
                return strShouQuanDuiXiangMingCheng;
            }
            set
            {
                strShouQuanDuiXiangMingCheng = value;
            }
        }
        /// <summary>
        /// 授权方式,
        /// System,记录授权对象的方式，如人工调用授权，行动节点授权等方式;
        /// '1:人工调用,2:行动节点,',Basic
        /// </summary>
        public string ShouQuanFangShi
        {
            get
            {
                return strShouQuanFangShi;
            }
            set
            {
                strShouQuanFangShi = value;
            }
        }
        /// <summary>
        /// 授权信息,
        /// System,如果行动节点授权时，保存该行动节点的行标识
        /// G_XingDongJieDian.HangBiaoShi,Basic
        /// </summary>
        public string ShouQuanXinXi
        {
            get
            {
                return strShouQuanXinXi;
            }
            set
            {
                strShouQuanXinXi = value;
            }
        }
        /// <summary>
        /// 授权时间,
        /// System,授权的时间,
        /// datetime.now,Basic
        /// </summary>
        public string ShouQuanShiJian
        {
            get
            {
                return strShouQuanShiJian;
            }
            set
            {
                strShouQuanShiJian = value;
            }
        }
        /// <summary>
        /// 备用字符	,
        /// Basic,保存某些必要的授权返回信息,Basic
        /// </summary>
        public string BeiYongZiFu
        {
            get
            {
                return strBeiYongZiFu;
            }
            set
            {
                strBeiYongZiFu = value;
            }
        }
        /// <summary>
        /// 备用字,
        /// Basic,备用字段（创建该字段主要考虑添加字段时免于修改数据库结构，有时会用到）,Basic
        /// </summary>
        public long BeiYongZi
        {
            get
            {
                return lngBeiYongZi;
            }
            set
            {
                lngBeiYongZi = value;
            }
        }
        /// <summary>
        /// 版本号,
        /// Basic,版本号,Basic
        /// </summary>
        public long BanBenHao
        {
            get
            {
                return lngBanBenHao;
            }
            set
            {
                lngBanBenHao = value;
            }
        }
        /// <summary>
        /// 准备新建
        /// 详细说明： 初始化
        /// </summary>
        /// <returns>string</returns>
        public string NewData()
        {
            try
            {
                // Marking the object new first means a later SaveData runs its empty-schema query
                // and adds a row with a freshly fetched key, even if the caller sets HangBiaoShi
                // after this call.
                isNew = true;

                lngHangBiaoShi = -1;//行标识
                lngGuanLianBiaoShi = -1;//关联标识
                strJiQiIP = "";//机器IP
                strJiQiWangKaBiaoShi = "";//机器网卡标识
                strJiQiZhanBianHao = "";//机器站编号
                strJiQiFangJian = "";//机器房间
                lngCaoZuoRenBiaoShi = -1;//操作人标识
                strCaoZuoRenMingCheng = "";//操作人名称
                strCaoZuoRenDanWei = "";//操作人单位
                lngShouQuanDuiXiangBiaoShi = -1;//授权对象标识
                lngShouQuanDuiXiangJieDian = -1;//授权对象节点
                strShouQuanDuiXiangMingCheng = "";//授权对象名称
                strShouQuanFangShi = "";//授权方式
                strShouQuanXinXi = "";//授权信息
                strShouQuanShiJian = "";//授权时间
                strBeiYongZiFu = "";//备用字符
                lngBeiYongZi = -1;//备用字
                lngBanBenHao = -1;//版本号

                // An empty string is the success result, matching every other method here; the
                // catch only turns an unexpected exception into its message.
                return "";
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        /// <summary>
        /// 执行打开记录(根据主键)
        /// </summary>
        /// <param name="alHangBiaoShi">行标识</param>
        /// <returns>string</returns>
        public string OpenData(long alHangBiaoShi)
        {
            // The argument is stored before any check. If the lookup then finds nothing, the
            // object holds this key while every other field keeps its earlier value, and isNew is
            // left as it was.
            lngHangBiaoShi = alHangBiaoShi;
            // -1 is the "no key" marker, so it is refused before any connection is opened. Any
            // other value, including 0 or other negatives, goes on to the query.
            if (lngHangBiaoShi == -1)
            {
                return "该行标识不存在！";
            }
            DataSet TmpDs = null;
            string strSQL;
            // The key is a long, so its text is only digits with an optional minus sign, and the
            // concatenated WHERE clause stays a plain number. Only Rows[0] is read below, so the
            // ORDER BY decides which row is used if more than one matches.
            strSQL = " SELECT HangBiaoShi,GuanLianBiaoShi,JiQiIP,JiQiWangKaBiaoShi,JiQiZhanBianHao,JiQiFangJian,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,CaoZuoRenDanWei,ShouQuanDuiXiangBiaoShi,ShouQuanDuiXiangJieDian,ShouQuanDuiXiangMingCheng,ShouQuanFangShi,ShouQuanXinXi,ShouQuanShiJian,BeiYongZiFu,BeiYongZi,BanBenHao FROM G_QuanXianRiZhi WHERE HangBiaoShi="+ lngHangBiaoShi.ToString() +" Order By HangBiaoShi ";
            CDBBase oTmpDB = new CDBBase(strFuWuQiBiaoShi);
            // The connection is closed and the helper cleared right after the query, so the copy
            // below reads from the DataSet alone.
            oTmpDB.DataAccessManage.Open();
            TmpDs = oTmpDB.DataAccessManage.ExecuteDataset(strSQL,"G_QuanXianRiZhi");
            oTmpDB.DataAccessManage.Close();
            oTmpDB.Clear();
            oTmpDB = null;
            try
            {
                // A null DataSet and a result with no rows both end in the same "not found"
                // message in the else branch.
                if (TmpDs != null && TmpDs.Tables[0].Rows.Count > 0)
                {
                    // NewData runs before the copy so that columns coming back null or empty end
                    // as -1 or "" instead of keeping values from an earlier record. It also sets
                    // isNew to true, and the flag only turns false once the whole copy has
                    // finished.
                    NewData();
                    DataRow oDataRow = TmpDs.Tables[0].Rows[0];
                    if (oDataRow["HangBiaoShi"] != System.DBNull.Value && oDataRow["HangBiaoShi"].ToString() != "")
                    {
                        // Numeric columns go through ToString and Convert.ToInt64, so a stored 123
                        // or "123" both give 123. Text that is not a whole number throws; the
                        // message is returned with the fields only partly filled and isNew still
                        // true.
                        lngHangBiaoShi = System.Convert.ToInt64(oDataRow["HangBiaoShi"].ToString());
                    }
                    if (oDataRow["GuanLianBiaoShi"] != System.DBNull.Value && oDataRow["GuanLianBiaoShi"].ToString() != "")
                    {
                        lngGuanLianBiaoShi = System.Convert.ToInt64(oDataRow["GuanLianBiaoShi"].ToString());
                    }
                    if (oDataRow["JiQiIP"] != System.DBNull.Value && oDataRow["JiQiIP"].ToString() != "")
                    {
                        // String columns are copied as their ToString text, so the column type
                        // does not matter, and an empty string in the table reads back the same as
                        // null.
                        strJiQiIP = oDataRow["JiQiIP"].ToString();
                    }
                    if (oDataRow["JiQiWangKaBiaoShi"] != System.DBNull.Value && oDataRow["JiQiWangKaBiaoShi"].ToString() != "")
                    {
                        strJiQiWangKaBiaoShi = oDataRow["JiQiWangKaBiaoShi"].ToString();
                    }
                    if (oDataRow["JiQiZhanBianHao"] != System.DBNull.Value && oDataRow["JiQiZhanBianHao"].ToString() != "")
                    {
                        strJiQiZhanBianHao = oDataRow["JiQiZhanBianHao"].ToString();
                    }
                    if (oDataRow["JiQiFangJian"] != System.DBNull.Value && oDataRow["JiQiFangJian"].ToString() != "")
                    {
                        strJiQiFangJian = oDataRow["JiQiFangJian"].ToString();
                    }
                    if (oDataRow["CaoZuoRenBiaoShi"] != System.DBNull.Value && oDataRow["CaoZuoRenBiaoShi"].ToString() != "")
                    {
                        lngCaoZuoRenBiaoShi = System.Convert.ToInt64(oDataRow["CaoZuoRenBiaoShi"].ToString());
                    }
                    if (oDataRow["CaoZuoRenMingCheng"] != System.DBNull.Value && oDataRow["CaoZuoRenMingCheng"].ToString() != "")
                    {
                        strCaoZuoRenMingCheng = oDataRow["CaoZuoRenMingCheng"].ToString();
                    }
                    if (oDataRow["CaoZuoRenDanWei"] != System.DBNull.Value && oDataRow["CaoZuoRenDanWei"].ToString() != "")
                    {
                        strCaoZuoRenDanWei = oDataRow["CaoZuoRenDanWei"].ToString();
                    }
                    if (oDataRow["ShouQuanDuiXiangBiaoShi"] != System.DBNull.Value && oDataRow["ShouQuanDuiXiangBiaoShi"].ToString() != "")
                    {
                        lngShouQuanDuiXiangBiaoShi = System.Convert.ToInt64(oDataRow["ShouQuanDuiXiangBiaoShi"].ToString());
                    }
                    if (oDataRow["ShouQuanDuiXiangJieDian"] != System.DBNull.Value && oDataRow["ShouQuanDuiXiangJieDian"].ToString() != "")
                    {
                        lngShouQuanDuiXiangJieDian = System.Convert.ToInt64(oDataRow["ShouQuanDuiXiangJieDian"].ToString());
                    }
                    if (oDataRow["ShouQuanDuiXiangMingCheng"] != System.DBNull.Value && oDataRow["ShouQuanDuiXiangMingCheng"].ToString() != "")
                    {
                        strShouQuanDuiXiangMingCheng = oDataRow["ShouQuanDuiXiangMingCheng"].ToString();
                    }
                    if (oDataRow["ShouQuanFangShi"] != System.DBNull.Value && oDataRow["ShouQuanFangShi"].ToString() != "")
                    {
                        strShouQuanFangShi = oDataRow["ShouQuanFangShi"].ToString();
                    }
                    if (oDataRow["ShouQuanXinXi"] != System.DBNull.Value && oDataRow["ShouQuanXinXi"].ToString() != "")
                    {
                        strShouQuanXinXi = oDataRow["ShouQuanXinXi"].ToString();
                    }
                    if (oDataRow["ShouQuanShiJian"] != System.DBNull.Value && oDataRow["ShouQuanShiJian"].ToString() != "")
                    {
                        strShouQuanShiJian = oDataRow["ShouQuanShiJian"].ToString();
                    }
                    if (oDataRow["BeiYongZiFu"] != System.DBNull.Value && oDataRow["BeiYongZiFu"].ToString() != "")
                    {
                        strBeiYongZiFu = oDataRow["BeiYongZiFu"].ToString();
                    }
                    if (oDataRow["BeiYongZi"] != System.DBNull.Value && oDataRow["BeiYongZi"].ToString() != "")
                    {
                        lngBeiYongZi = System.Convert.ToInt64(oDataRow["BeiYongZi"].ToString());
                    }
                    if (oDataRow["BanBenHao"] != System.DBNull.Value && oDataRow["BanBenHao"].ToString() != "")
                    {
                        lngBanBenHao = System.Convert.ToInt64(oDataRow["BanBenHao"].ToString());
                    }
                    oDataRow = null;
                }
                else
                {
                    return "该行标识不存在！";
                }
                TmpDs = null;
                // Reached only after a full copy. From here SaveData looks the row up by its key
                // and overwrites it instead of inserting.
                isNew = false;
                return "";
            }
            catch (Exception exp)
            {
                return exp.Message.ToString();
            }
        }
        /// <summary>
        /// 根据提供的DataRow 打开对象记录。
        /// 详细说明：从外部的数据集中打开一行
        /// </summary>
        /// <param name="tmpRow">传入的 DataRow</param>
        /// <returns>string</returns>
        public string OpenData(System.Data.DataRow tmpRow)
        {
            try
            {
                // Unlike the key lookup, this overload does not call NewData first, so a null or
                // empty column leaves whatever the field already held; call NewData beforehand for
                // a clean copy. The row must have a column for each of the eighteen names read
                // below, or the indexer throws and its message is returned.
                if (tmpRow != null)
                {
                    if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
                    {
                        lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    }
                    if (tmpRow["GuanLianBiaoShi"] != System.DBNull.Value && tmpRow["GuanLianBiaoShi"].ToString() != "")
                    {
                        lngGuanLianBiaoShi = System.Convert.ToInt64(tmpRow["GuanLianBiaoShi"].ToString());
                    }
                    if (tmpRow["JiQiIP"] != System.DBNull.Value && tmpRow["JiQiIP"].ToString() != "")
                    {
                        strJiQiIP = tmpRow["JiQiIP"].ToString();
                    }
                    if (tmpRow["JiQiWangKaBiaoShi"] != System.DBNull.Value && tmpRow["JiQiWangKaBiaoShi"].ToString() != "")
                    {
                        strJiQiWangKaBiaoShi = tmpRow["JiQiWangKaBiaoShi"].ToString();
                    }
                    if (tmpRow["JiQiZhanBianHao"] != System.DBNull.Value && tmpRow["JiQiZhanBianHao"].ToString() != "")
                    {
                        strJiQiZhanBianHao = tmpRow["JiQiZhanBianHao"].ToString();
                    }
                    if (tmpRow["JiQiFangJian"] != System.DBNull.Value && tmpRow["JiQiFangJian"].ToString() != "")
                    {
                        strJiQiFangJian = tmpRow["JiQiFangJian"].ToString();
                    }
                    if (tmpRow["CaoZuoRenBiaoShi"] != System.DBNull.Value && tmpRow["CaoZuoRenBiaoShi"].ToString() != "")
                    {
                        lngCaoZuoRenBiaoShi = System.Convert.ToInt64(tmpRow["CaoZuoRenBiaoShi"].ToString());
                    }
                    if (tmpRow["CaoZuoRenMingCheng"] != System.DBNull.Value && tmpRow["CaoZuoRenMingCheng"].ToString() != "")
                    {
                        strCaoZuoRenMingCheng = tmpRow["CaoZuoRenMingCheng"].ToString();
                    }
                    if (tmpRow["CaoZuoRenDanWei"] != System.DBNull.Value && tmpRow["CaoZuoRenDanWei"].ToString() != "")
                    {
                        strCaoZuoRenDanWei = tmpRow["CaoZuoRenDanWei"].ToString();
                    }
                    if (tmpRow["ShouQuanDuiXiangBiaoShi"] != System.DBNull.Value && tmpRow["ShouQuanDuiXiangBiaoShi"].ToString() != "")
                    {
                        lngShouQuanDuiXiangBiaoShi = System.Convert.ToInt64(tmpRow["ShouQuanDuiXiangBiaoShi"].ToString());
                    }
                    if (tmpRow["ShouQuanDuiXiangJieDian"] != System.DBNull.Value && tmpRow["ShouQuanDuiXiangJieDian"].ToString() != "")
                    {
                        lngShouQuanDuiXiangJieDian = System.Convert.ToInt64(tmpRow["ShouQuanDuiXiangJieDian"].ToString());
                    }
                    if (tmpRow["ShouQuanDuiXiangMingCheng"] != System.DBNull.Value && tmpRow["ShouQuanDuiXiangMingCheng"].ToString() != "")
                    {
                        strShouQuanDuiXiangMingCheng = tmpRow["ShouQuanDuiXiangMingCheng"].ToString();
                    }
                    if (tmpRow["ShouQuanFangShi"] != System.DBNull.Value && tmpRow["ShouQuanFangShi"].ToString() != "")
                    {
                        strShouQuanFangShi = tmpRow["ShouQuanFangShi"].ToString();
                    }
                    if (tmpRow["ShouQuanXinXi"] != System.DBNull.Value && tmpRow["ShouQuanXinXi"].ToString() != "")
                    {
                        strShouQuanXinXi = tmpRow["ShouQuanXinXi"].ToString();
                    }
                    if (tmpRow["ShouQuanShiJian"] != System.DBNull.Value && tmpRow["ShouQuanShiJian"].ToString() != "")
                    {
                        strShouQuanShiJian = tmpRow["ShouQuanShiJian"].ToString();
                    }
                    if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
                    {
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
                    }
                    if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
                    {
                        lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    }
                    if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
                    {
                        lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                    }
                }
                // isNew becomes false even when tmpRow is null, so a later SaveData looks up the
                // current key instead of inserting. With a null row the fields are untouched and
                // "" is returned.
                isNew = false;
                return "";
            }
            catch (Exception exp)
            {
                return exp.Message.ToString();
            }
        }

        /// <summary>
        /// 将字符串中的单引号转义，便于拼入 SQL 文本。
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each single quote keeps a value inside its SQL string literal: O'Neil
            // becomes O''Neil. A null stays null, and the string concatenation in the callers then
            // turns it into empty text between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获得插入的 SQL 命令
        /// 详细说明：本方法将当前对象的各属性映射为记录集的同名字段值，便于写入记录集。主键值如果为初始值(-1)同时触发产生新的主键值。
        /// </summary>
        /// <returns>string</returns>
        public virtual string InsertSQL()
        {
            string strBiaoTou = "";
            string strNeirong = "";
            string j_FGH = "";
            // A key of -1 means none has been chosen, so one is taken from GetMaxHangBiaoShi and
            // stored in the object. Calling InsertSQL therefore changes HangBiaoShi, and a second
            // call reuses that stored key instead of fetching again.
            if (lngHangBiaoShi == -1)
            {
                CDBBase oTmpDB = new CDBBase(strFuWuQiBiaoShi);
                lngHangBiaoShi = oTmpDB.GetMaxHangBiaoShi("G_QuanXianRiZhi");
                oTmpDB.DataAccessManage.Close();
                oTmpDB.Clear();
                oTmpDB = null;
            }
            // Each column is added only when its field differs from its unset marker. j_FGH holds
            // "" before the first column and "," after it, which keeps the column list and the
            // value list aligned. Example: key 7 and JiQiIP "a'b", with everything else unset,
            // give " Insert into G_QuanXianRiZhi (HangBiaoShi,JiQiIP) values(7,'a''b')".
            if (lngHangBiaoShi != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "HangBiaoShi";
                // Long values are appended unquoted as their decimal text, so a value such as -5
                // appears as -5; only -1 counts as absent.
                strNeirong = strNeirong+j_FGH+lngHangBiaoShi;
                j_FGH = ",";
            }
            if (lngGuanLianBiaoShi != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "GuanLianBiaoShi";
                strNeirong = strNeirong+j_FGH+lngGuanLianBiaoShi;
                j_FGH = ",";
            }
            if (strJiQiIP != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "JiQiIP";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strJiQiIP)+"'";
                j_FGH = ",";
            }
            if (strJiQiWangKaBiaoShi != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "JiQiWangKaBiaoShi";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strJiQiWangKaBiaoShi)+"'";
                j_FGH = ",";
            }
            if (strJiQiZhanBianHao != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "JiQiZhanBianHao";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strJiQiZhanBianHao)+"'";
                j_FGH = ",";
            }
            if (strJiQiFangJian != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "JiQiFangJian";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strJiQiFangJian)+"'";
                j_FGH = ",";
            }
            // A real value of -1 can never be inserted into a long column this way. It looks the
            // same as "not set", so the column is left out and the table's own default applies.
            if (lngCaoZuoRenBiaoShi != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "CaoZuoRenBiaoShi";
                strNeirong = strNeirong+j_FGH+lngCaoZuoRenBiaoShi;
                j_FGH = ",";
            }
            if (strCaoZuoRenMingCheng != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "CaoZuoRenMingCheng";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strCaoZuoRenMingCheng)+"'";
                j_FGH = ",";
            }
            if (strCaoZuoRenDanWei != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "CaoZuoRenDanWei";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strCaoZuoRenDanWei)+"'";
                j_FGH = ",";
            }
            if (lngShouQuanDuiXiangBiaoShi != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "ShouQuanDuiXiangBiaoShi";
                strNeirong = strNeirong+j_FGH+lngShouQuanDuiXiangBiaoShi;
                j_FGH = ",";
            }
            if (lngShouQuanDuiXiangJieDian != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "ShouQuanDuiXiangJieDian";
                strNeirong = strNeirong+j_FGH+lngShouQuanDuiXiangJieDian;
                j_FGH = ",";
            }
            if (strShouQuanDuiXiangMingCheng != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "ShouQuanDuiXiangMingCheng";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strShouQuanDuiXiangMingCheng)+"'";
                j_FGH = ",";
            }
            if (strShouQuanFangShi != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "ShouQuanFangShi";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strShouQuanFangShi)+"'";
                j_FGH = ",";
            }
            if (strShouQuanXinXi != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "ShouQuanXinXi";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strShouQuanXinXi)+"'";
                j_FGH = ",";
            }
            if (strShouQuanShiJian != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "ShouQuanShiJian";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strShouQuanShiJian)+"'";
                j_FGH = ",";
            }
            if (strBeiYongZiFu != "")
            {
                strBiaoTou = strBiaoTou + j_FGH + "BeiYongZiFu";
                strNeirong = strNeirong+j_FGH+"'"+SqlText(strBeiYongZiFu)+"'";
                j_FGH = ",";
            }
            if (lngBeiYongZi != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "BeiYongZi";
                strNeirong = strNeirong+j_FGH+lngBeiYongZi;
                j_FGH = ",";
            }
            if (lngBanBenHao != -1)
            {
                strBiaoTou = strBiaoTou + j_FGH + "BanBenHao";
                strNeirong = strNeirong+j_FGH+lngBanBenHao;
                j_FGH = ",";
            }

            // The text is only returned, never executed here. The caller runs it, and this
            // object's isNew flag stays as it was.
            string	strSQL = " Insert into G_QuanXianRiZhi ("+ strBiaoTou +")";
            strSQL = strSQL + " values("+ strNeirong +")";
            return strSQL;
        }

        /// <summary>
        /// 获得更新的 SQL 语句
        /// 详细说明：本方法将当前对象的各属性映射为记录集的同名字段值，便于写入记录集。
        /// </summary>
        /// <returns>string</returns>
        public virtual string UpdateSQL()
        {
            // Unlike InsertSQL, every column appears in the SET list. Long fields are written as
            // they are, -1 included, while an empty string field becomes null rather than ''.
            string	j_FGH = "";
            string	strSQL = " update G_QuanXianRiZhi set ";
            // HangBiaoShi is set to the same number the WHERE clause matches, so the key column
            // keeps its value.
            strSQL = strSQL + j_FGH + "HangBiaoShi";
            strSQL = strSQL + "=" + lngHangBiaoShi; 
            j_FGH = ",";
            strSQL = strSQL + j_FGH + "GuanLianBiaoShi";
            strSQL = strSQL + "=" + lngGuanLianBiaoShi; 
            j_FGH = ",";
            // Example: JiQiIP "abc" gives JiQiIP='abc', while JiQiIP "" gives JiQiIP=null.
            // Clearing a string property and running this SQL therefore empties that column in the
            // table.
            if (strJiQiIP != "")
            {
                strSQL = strSQL + j_FGH + "JiQiIP";
                strSQL = strSQL + "='" + SqlText(strJiQiIP)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "JiQiIP";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strJiQiWangKaBiaoShi != "")
            {
                strSQL = strSQL + j_FGH + "JiQiWangKaBiaoShi";
                strSQL = strSQL + "='" + SqlText(strJiQiWangKaBiaoShi)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "JiQiWangKaBiaoShi";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strJiQiZhanBianHao != "")
            {
                strSQL = strSQL + j_FGH + "JiQiZhanBianHao";
                strSQL = strSQL + "='" + SqlText(strJiQiZhanBianHao)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "JiQiZhanBianHao";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strJiQiFangJian != "")
            {
                strSQL = strSQL + j_FGH + "JiQiFangJian";
                strSQL = strSQL + "='" + SqlText(strJiQiFangJian)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "JiQiFangJian";
                strSQL+="=null";
                j_FGH = ",";
            }
            // Long columns have no null branch, so an unset -1 is written into the row as -1.
            strSQL = strSQL + j_FGH + "CaoZuoRenBiaoShi";
            strSQL = strSQL + "=" + lngCaoZuoRenBiaoShi; 
            j_FGH = ",";
            if (strCaoZuoRenMingCheng != "")
            {
                strSQL = strSQL + j_FGH + "CaoZuoRenMingCheng";
                strSQL = strSQL + "='" + SqlText(strCaoZuoRenMingCheng)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "CaoZuoRenMingCheng";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strCaoZuoRenDanWei != "")
            {
                strSQL = strSQL + j_FGH + "CaoZuoRenDanWei";
                strSQL = strSQL + "='" + SqlText(strCaoZuoRenDanWei)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "CaoZuoRenDanWei";
                strSQL+="=null";
                j_FGH = ",";
            }
            strSQL = strSQL + j_FGH + "ShouQuanDuiXiangBiaoShi";
            strSQL = strSQL + "=" + lngShouQuanDuiXiangBiaoShi; 
            j_FGH = ",";
            strSQL = strSQL + j_FGH + "ShouQuanDuiXiangJieDian";
            strSQL = strSQL + "=" + lngShouQuanDuiXiangJieDian; 
            j_FGH = ",";
            if (strShouQuanDuiXiangMingCheng != "")
            {
                strSQL = strSQL + j_FGH + "ShouQuanDuiXiangMingCheng";
                strSQL = strSQL + "='" + SqlText(strShouQuanDuiXiangMingCheng)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "ShouQuanDuiXiangMingCheng";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strShouQuanFangShi != "")
            {
                strSQL = strSQL + j_FGH + "ShouQuanFangShi";
                strSQL = strSQL + "='" + SqlText(strShouQuanFangShi)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "ShouQuanFangShi";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strShouQuanXinXi != "")
            {
                strSQL = strSQL + j_FGH + "ShouQuanXinXi";
                strSQL = strSQL + "='" + SqlText(strShouQuanXinXi)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "ShouQuanXinXi";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strShouQuanShiJian != "")
            {
                strSQL = strSQL + j_FGH + "ShouQuanShiJian";
                strSQL = strSQL + "='" + SqlText(strShouQuanShiJian)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "ShouQuanShiJian";
                strSQL+="=null";
                j_FGH = ",";
            }
            if (strBeiYongZiFu != "")
            {
                strSQL = strSQL + j_FGH + "BeiYongZiFu";
                strSQL = strSQL + "='" + SqlText(strBeiYongZiFu)+"'";
                j_FGH = ",";
            }
            else
            {
                strSQL = strSQL + j_FGH + "BeiYongZiFu";
                strSQL+="=null";
                j_FGH = ",";
            }
            strSQL = strSQL + j_FGH + "BeiYongZi";
            strSQL = strSQL + "=" + lngBeiYongZi; 
            j_FGH = ",";
            strSQL = strSQL + j_FGH + "BanBenHao";
            strSQL = strSQL + "=" + lngBanBenHao; 
            j_FGH = ",";
            // The WHERE clause uses the current key; with -1 it matches only a row whose key is
            // -1. As with InsertSQL, the text is returned without being executed.
            strSQL = strSQL +" where HangBiaoShi="+lngHangBiaoShi;
            return strSQL;
        }

        /// <summary>
        /// 执行保存操作
        /// 详细说明： 可以插入记录，修改记录
        /// </summary>
        /// <returns>string: 成功返回""</returns>
        public string SaveData()
        {
            try
            {
                DataSet TmpDs=null;
                string strSQL="";
                // For a new object the WHERE 1=2 query returns no rows but still brings back the
                // table's columns, which gives a schema to build the new row on.
                if (isNew)
                {
                    strSQL = "SELECT HangBiaoShi,GuanLianBiaoShi,JiQiIP,JiQiWangKaBiaoShi,JiQiZhanBianHao,JiQiFangJian,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,CaoZuoRenDanWei,ShouQuanDuiXiangBiaoShi,ShouQuanDuiXiangJieDian,ShouQuanDuiXiangMingCheng,ShouQuanFangShi,ShouQuanXinXi,ShouQuanShiJian,BeiYongZiFu,BeiYongZi,BanBenHao FROM G_QuanXianRiZhi WHERE 1=2 ";
                }
                else
                {
                    // For an existing object the key decides which row is fetched. If none
                    // matches, the branch below treats the save as an insert with a freshly
                    // fetched key.
                    strSQL = "SELECT HangBiaoShi,GuanLianBiaoShi,JiQiIP,JiQiWangKaBiaoShi,JiQiZhanBianHao,JiQiFangJian,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,CaoZuoRenDanWei,ShouQuanDuiXiangBiaoShi,ShouQuanDuiXiangJieDian,ShouQuanDuiXiangMingCheng,ShouQuanFangShi,ShouQuanXinXi,ShouQuanShiJian,BeiYongZiFu,BeiYongZi,BanBenHao FROM G_QuanXianRiZhi WHERE HangBiaoShi="+ lngHangBiaoShi.ToString();
                }      
                CDBBase oTmpDB = new CDBBase(strFuWuQiBiaoShi);
                oTmpDB.DataAccessManage.Open();
                TmpDs = oTmpDB.DataAccessManage.ExecuteDataset(strSQL,"G_QuanXianRiZhi");
                DataRow oDataRow=null;
                // Both a new object and a missing key land here. The key is replaced by
                // GetMaxHangBiaoShi, and the row from NewRow starts out detached.
                if (TmpDs.Tables[0].Rows.Count < 1)
                {
                    lngHangBiaoShi = oTmpDB.GetMaxHangBiaoShi("G_QuanXianRiZhi");
                    oDataRow = TmpDs.Tables[0].NewRow();
                }
                else
                {
                    oDataRow = TmpDs.Tables[0].Rows[0];
                }
                // Every column is written, long values as their text and strings as they are.
                // Unlike UpdateSQL, an empty string is stored as an empty value and not null, and
                // -1 is stored as -1. The DataTable converts the text to each column's type, and a
                // value it cannot convert throws, with the message returned.
                oDataRow["HangBiaoShi"] = lngHangBiaoShi.ToString();
                oDataRow["GuanLianBiaoShi"] = lngGuanLianBiaoShi.ToString();
                oDataRow["JiQiIP"] = strJiQiIP.ToString();
                oDataRow["JiQiWangKaBiaoShi"] = strJiQiWangKaBiaoShi.ToString();
                oDataRow["JiQiZhanBianHao"] = strJiQiZhanBianHao.ToString();
                oDataRow["JiQiFangJian"] = strJiQiFangJian.ToString();
                oDataRow["CaoZuoRenBiaoShi"] = lngCaoZuoRenBiaoShi.ToString();
                oDataRow["CaoZuoRenMingCheng"] = strCaoZuoRenMingCheng.ToString();
                oDataRow["CaoZuoRenDanWei"] = strCaoZuoRenDanWei.ToString();
                oDataRow["ShouQuanDuiXiangBiaoShi"] = lngShouQuanDuiXiangBiaoShi.ToString();
                oDataRow["ShouQuanDuiXiangJieDian"] = lngShouQuanDuiXiangJieDian.ToString();
                oDataRow["ShouQuanDuiXiangMingCheng"] = strShouQuanDuiXiangMingCheng.ToString();
                oDataRow["ShouQuanFangShi"] = strShouQuanFangShi.ToString();
                oDataRow["ShouQuanXinXi"] = strShouQuanXinXi.ToString();
                oDataRow["ShouQuanShiJian"] = strShouQuanShiJian.ToString();
                oDataRow["BeiYongZiFu"] = strBeiYongZiFu.ToString();
                oDataRow["BeiYongZi"] = lngBeiYongZi.ToString();
                oDataRow["BanBenHao"] = lngBanBenHao.ToString();

                // Only the row from NewRow is still detached and needs adding; a fetched row
                // already belongs to the table. Either way the table holds exactly one added or
                // changed row when it is passed to UpdateDataSet.
                if (oDataRow.RowState == DataRowState.Detached)
                {
                    TmpDs.Tables[0].Rows.Add(oDataRow);
                }
                oTmpDB.DataAccessManage.UpdateDataSet(TmpDs, TmpDs.Tables[0].TableName, TmpDs.Tables[0].TableName);	
                // isNew turns false only after UpdateDataSet returns. If that call throws, the
                // message is returned and the object keeps isNew true while holding the key
                // fetched above.
                isNew = false;
                oTmpDB.DataAccessManage.Close();
                oTmpDB.Clear();
                oTmpDB = null;
                return "";
            }
            catch (Exception exp)
            {
                return exp.Message.ToString();
            }
        }


        #region 删除记录函数
        /// <summary>
        /// 删除指定ID的记录。
        /// 详细说明：执行 DELETE 的 SQL 语句删除数据。
        /// </summary>
        /// <param name="asHangBiaoShi">准备删除的ID值</param>
        /// <returns></returns>
        public string DeleteData(string asHangBiaoShi)
        {
            // The helper is created before the try so the catch can roll back and close it.
            CDBBase oTmpDB = new CDBBase(strFuWuQiBiaoShi);
            try
            {
                string strSQL="";
                // Empty and null input are refused before any connection opens, and so is text
                // that does not parse as a long after trimming. For example, " 42 " passes and
                // deletes key 42, while "42;" is refused.
                if (asHangBiaoShi == "")
                {
                    return "传入的不是有效的权限标识串！";
                }
                long lngTmpBiaoShi;
                if (asHangBiaoShi == null || !long.TryParse(asHangBiaoShi.Trim(), out lngTmpBiaoShi))
                {
                    return "传入的不是有效的权限标识串！";
                }
                oTmpDB.DataAccessManage.Open();
                // The single DELETE runs inside a transaction that is committed before the
                // connection closes. The result of ExecuteNonQuery is not checked, so the return
                // value does not depend on how many rows were removed.
                oTmpDB.DataAccessManage.BeginTransaction();	
                // The statement is built from the parsed number, not from the caller's text, so
                // only digits and a sign reach the SQL.
                strSQL = "DELETE FROM G_QuanXianRiZhi  WHERE HangBiaoShi ="+lngTmpBiaoShi.ToString();
                oTmpDB.DataAccessManage.ExecuteNonQuery(strSQL);
                oTmpDB.DataAccessManage.CommitTransaction();
                oTmpDB.DataAccessManage.Close();
                oTmpDB.Clear();
                oTmpDB = null;
                return "";
            }
            catch(Exception exp)
            {
                // On any exception the transaction is rolled back and the helper closed and
                // cleared before the message is returned.
                oTmpDB.DataAccessManage.RollBackTransaction();
                oTmpDB.DataAccessManage.Close();
                oTmpDB.Clear();
                oTmpDB = null;
                return exp.Message;
            }
        }
        /// <summary>
        /// 删除指定ID的一组记录。
        /// 详细说明：执行 DELETE 的 SQL 语句删除数据。
        /// </summary>
        /// <param name="HangBiaoShis">准备删除的ID字符串，用英文逗号分隔</param>
        /// <returns></returns>
        public string DeleteDatas(string HangBiaoShis)
        {
            CDBBase oTmpDB = new CDBBase(strFuWuQiBiaoShi);
            try
            {
                string strSQL="";
                // Only an exactly empty string is caught here; a null argument throws at Split
                // inside the try and goes to the catch.
                if (HangBiaoShis == "")
                {
                    return "传入的不是有效的权限标识串！";
                }
                long lngTmpBiaoShi;
                // Every comma-separated piece must parse as a long after trimming, or nothing is
                // deleted. Example: "3, 8,12" passes, while "3,,8" or a trailing comma as in
                // "3,8," leaves an empty piece and is refused.
                foreach (string strTmpBiaoShi in HangBiaoShis.Split(','))
                {
                    if (!long.TryParse(strTmpBiaoShi.Trim(), out lngTmpBiaoShi))
                    {
                        return "传入的不是有效的权限标识串！";
                    }
                }
                oTmpDB.DataAccessManage.Open();
                oTmpDB.DataAccessManage.BeginTransaction();	
                // The caller's string goes into the IN list unchanged, spaces included, so "3,
                // 8,12" yields WHERE HangBiaoShi in (3, 8,12). All listed rows are removed by one
                // statement under one transaction, and the catch rolls it back on an exception.
                strSQL = "DELETE FROM G_QuanXianRiZhi  WHERE HangBiaoShi in ("+HangBiaoShis.ToString()+")";
                oTmpDB.DataAccessManage.ExecuteNonQuery(strSQL);
                oTmpDB.DataAccessManage.CommitTransaction();
                oTmpDB.DataAccessManage.Close();
                oTmpDB.Clear();
                oTmpDB = null;
                return "";
            }
            catch(Exception exp)
            {
                // Same cleanup as in DeleteData: roll back, close and clear the helper, then
                // return the exception text.
                oTmpDB.DataAccessManage.RollBackTransaction();
                oTmpDB.DataAccessManage.Close();
                oTmpDB.Clear();
                oTmpDB = null;
                return exp.Message;
            }
        }
        #endregion

    }
}
