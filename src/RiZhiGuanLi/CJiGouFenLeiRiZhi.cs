/*
 * Maps one row of table DW_JiGouFenLeiRiZhi to an object holding 18 column fields, and moves it to
 * and from the database through a new CDBBase for each operation, built with the server key given
 * to the constructor. NewData clears the fields and marks the object new. Either OpenData overload
 * fills the fields, from a query by HangBiaoShi or from a DataRow the caller holds, and marks the
 * object existing. SaveData uses that flag to add a row or edit the fetched one, while InsertSQL
 * and UpdateSQL only build SQL text from the fields. DeleteData and DeleteDatas remove rows by key
 * inside a transaction, and every method except the two SQL builders returns an empty string on
 * success or a message text otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace PRITATO.JALDADOR.Manager.RiZhiGuanLi 
{
    /// <summary>
    /// CJiGouFenLeiRiZhi CJiGouFenLeiRiZhi对象
    /// </summary>
    /// <remarks>
    ///        文件名：CJiGouFenLeiRiZhi.cs 
    /// 功能描述：PRITATO.JALDADOR.Manager.RiZhiGuanLi CJiGouFenLeiRiZhi对象
    ///           机构分类日志 对象类
    /// </remarks>
    public class CJiGouFenLeiRiZhi 
    {
        #region 变量定义
        /// <summary>
        /// The long fields use -1 and the string fields use an empty string as their unset value.
        /// InsertSQL leaves out columns holding these values. UpdateSQL writes the long ones as
        /// they are and turns empty strings into null. SaveData stores both literally.
        /// </summary>
        private long lngHangBiaoShi=-1;//行标识
        private long lngGuanLianBiaoShi=-1;//关联标识
        private string strJiQiIP="";//机器IP
        private string strJiQiWangKaBiaoShi="";//机器网卡标识
        private string strJiQiZhanBianHao="";//机器站编号
        private string strJiQiFangJian="";//机器房间
        private long lngCaoZuoRenBiaoShi=-1;//操作人标识
        private string strCaoZuoRenMingCheng="";//操作人名称
        private string strCaoZuoRenDanWei="";//操作人单位
        private long lngShouQuanDuiXiangBiaoShi=-1;//授权对象标识
        private long lngShouQuanDuiXiangJieDianBiaoShi=-1;//授权对象节点标识
        private string strShouQuanDuiXiangMingCheng="";//授权对象名称
        private string strShouQuanFangShi="";//授权方式
        private string strShouQuanXinXi="";//授权信息
        private string strShouQuanShiJian="";//授权时间
        private string strBeiYongZiFu="";//备用字符
        private long lngBeiYongZi=-1;//备用字
        private long lngBanBenHao=-1;//版本号
        /// <summary>
        /// Chooses the SaveData path: true makes it query an empty result set and add a row, false
        /// makes it fetch and edit the row whose HangBiaoShi matches. The constructor leaves it
        /// true and NewData sets it true; both OpenData overloads and a successful SaveData set it
        /// false.
        /// </summary>
        private bool isNew=true;//是否新建
        /// <summary>
        /// Server key handed to every CDBBase this class creates, so all reads, saves and deletes
        /// for one object go through the same setting; only the constructor sets it.
        /// </summary>
        private string strCurFuWuQiBiaoShi="";//服务器标识
        #endregion

        #region 构造函数

        /// <summary>
        /// CJiGouFenLeiRiZhi
        /// </summary>
        /// <param name="FuWuQiBiaoShi"></param>
        public CJiGouFenLeiRiZhi(string FuWuQiBiaoShi)
        {
            // No field other than the server key is touched here, so a fresh object starts with
            // the unset values above and in the new state, the same as after NewData.
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
        #endregion

        #region 属性定义

        /// <summary>
        /// HangBiaoShi
        /// </summary>
        public long HangBiaoShi
        {
            // Setters only store the value and never change the new or existing state. Setting
            // HangBiaoShi on a new object has no effect on where SaveData writes, because that
            // path assigns its own key. On an existing object it changes which row SaveData
            // fetches, and if no row has that key a fresh key is taken and a row is added.
            get { return lngHangBiaoShi; } 
            set { lngHangBiaoShi = value; } 

        }

        /// <summary>
        /// GuanLianBiaoShi
        /// </summary>
        public long GuanLianBiaoShi
        {
            get { return lngGuanLianBiaoShi; } 
            set { lngGuanLianBiaoShi = value; } 

        }

        /// <summary>
        /// JiQiIP
        /// </summary>
        public string JiQiIP
        {
            get { return strJiQiIP; } 
            set { strJiQiIP = value; } 

        }

        /// <summary>
        /// JiQiWangKaBiaoShi
        /// </summary>
        public string JiQiWangKaBiaoShi
        {
            get { return strJiQiWangKaBiaoShi; } 
            set { strJiQiWangKaBiaoShi = value; } 

        }

        /// <summary>
        /// JiQiZhanBianHao
        /// </summary>
        public string JiQiZhanBianHao
        {
            get { return strJiQiZhanBianHao; } 
            set { strJiQiZhanBianHao = value; } 

        }

        /// <summary>
        /// JiQiFangJian
        /// </summary>
        public string JiQiFangJian
        {
            get { return strJiQiFangJian; } 
            set { strJiQiFangJian = value; } 

        }

        /// <summary>
        /// CaoZuoRenBiaoShi
        /// </summary>
        public long CaoZuoRenBiaoShi
        {
            get { return lngCaoZuoRenBiaoShi; } 
            set { lngCaoZuoRenBiaoShi = value; } 

        }

        /// <summary>
        /// CaoZuoRenMingCheng
        /// </summary>
        public string CaoZuoRenMingCheng
        {
            get { return strCaoZuoRenMingCheng; } 
            set { strCaoZuoRenMingCheng = value; } 

        }

        /// <summary>
        /// CaoZuoRenDanWei
        /// </summary>
        public string CaoZuoRenDanWei
        {
            get { return strCaoZuoRenDanWei; } 
            set { strCaoZuoRenDanWei = value; } 

        }

        /// <summary>
        /// ShouQuanDuiXiangBiaoShi
        /// </summary>
        public long ShouQuanDuiXiangBiaoShi
        {
            get { return lngShouQuanDuiXiangBiaoShi; } 
            set { lngShouQuanDuiXiangBiaoShi = value; } 

        }

        /// <summary>
        /// ShouQuanDuiXiangJieDianBiaoShi
        /// </summary>
        public long ShouQuanDuiXiangJieDianBiaoShi
        {
            get { return lngShouQuanDuiXiangJieDianBiaoShi; } 
            set { lngShouQuanDuiXiangJieDianBiaoShi = value; } 

        }

        /// <summary>
        /// ShouQuanDuiXiangMingCheng
        /// </summary>
        public string ShouQuanDuiXiangMingCheng
        {
            get { return strShouQuanDuiXiangMingCheng; } 
            set { strShouQuanDuiXiangMingCheng = value; } 

        }

        /// <summary>
        /// ShouQuanFangShi
        /// </summary>
        public string ShouQuanFangShi
        {
            get { return strShouQuanFangShi; } 
            set { strShouQuanFangShi = value; } 

        }

        /// <summary>
        /// ShouQuanXinXi
        /// </summary>
        public string ShouQuanXinXi
        {
            get { return strShouQuanXinXi; } 
            set { strShouQuanXinXi = value; } 

        }

        /// <summary>
        /// ShouQuanShiJian
        /// </summary>
        public string ShouQuanShiJian
        {
            get { return strShouQuanShiJian; } 
            set { strShouQuanShiJian = value; } 

        }

        /// <summary>
        /// BeiYongZiFu
        /// </summary>
        public string BeiYongZiFu
        {
            get { return strBeiYongZiFu; } 
            set { strBeiYongZiFu = value; } 

        }

        /// <summary>
        /// BeiYongZi
        /// </summary>
        public long BeiYongZi
        {
            get { return lngBeiYongZi; } 
            set { lngBeiYongZi = value; } 

        }

        /// <summary>
        /// BanBenHao
        /// </summary>
        public long BanBenHao
        {
            get { return lngBanBenHao; } 
            set { lngBanBenHao = value; } 

        }

        #endregion

        #region 数据库操作
        /// <summary>
        /// NewData()
        /// 生成一行新的数据记录信息
        /// </summary>
        public string NewData()
        {
            try
            {
				// Puts every field back to its unset value so the next SaveData adds a row instead
				// of editing one. The server key is kept, so the same object can be reused against
				// the same database. Nothing here touches the database, and the method returns an
				// empty string.
				isNew = true;//是否新建
				lngHangBiaoShi = -1;///行标识
				lngGuanLianBiaoShi = -1;///关联标识
				strJiQiIP = "";///机器IP
				strJiQiWangKaBiaoShi = "";///机器网卡标识
				strJiQiZhanBianHao = "";///机器站编号
				strJiQiFangJian = "";///机器房间
				lngCaoZuoRenBiaoShi = -1;///操作人标识
				strCaoZuoRenMingCheng = "";///操作人名称
				strCaoZuoRenDanWei = "";///操作人单位
				lngShouQuanDuiXiangBiaoShi = -1;///授权对象标识
				lngShouQuanDuiXiangJieDianBiaoShi = -1;///授权对象节点标识
				strShouQuanDuiXiangMingCheng = "";///授权对象名称
				strShouQuanFangShi = "";///授权方式
				strShouQuanXinXi = "";///授权信息
				strShouQuanShiJian = "";///授权时间
				strBeiYongZiFu = "";///备用字符
				lngBeiYongZi = -1;///备用字
				lngBanBenHao = -1;///版本号
				return "";	
            }
            catch(Exception Exp)
            {
                return Exp.Message;
            }
        }

        /// <summary>
        /// OpenData(string alHangBiaoShi)
        /// 根据传入的“行标识”获取相应的数据记录信息
        /// </summary>
        /// <param name="alHangBiaoShi">行标识</param>
        public string OpenData(long alHangBiaoShi)
        {
            //判断传入的“行标识”
            lngHangBiaoShi = alHangBiaoShi;
            // -1 is the unset key, so it is refused before any query. The argument is stored in
            // the field first, so a refused call leaves HangBiaoShi at -1.
            if(lngHangBiaoShi==-1)
            {//如果不存在返回相应的错误信息
                return "该行标识不存在！";
            }
            DataSet tmpDS=null;
            // The key is a long, so its text holds only digits and an optional minus sign. For key
            // 42 the query ends in WHERE HangBiaoShi=42 Order By HangBiaoShi. The column list is
            // the same one SaveData uses and matches the names read below.
            string strSQL=@" SELECT HangBiaoShi,GuanLianBiaoShi,JiQiIP,JiQiWangKaBiaoShi,JiQiZhanBianHao,JiQiFangJian,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,CaoZuoRenDanWei,ShouQuanDuiXiangBiaoShi,ShouQuanDuiXiangJieDianBiaoShi,ShouQuanDuiXiangMingCheng,ShouQuanFangShi,ShouQuanXinXi,ShouQuanShiJian,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_JiGouFenLeiRiZhi WHERE HangBiaoShi=" + lngHangBiaoShi.ToString()+ " Order By HangBiaoShi ";
			// The connection is opened, queried and closed before any value is read, so the
			// copying below works on the returned DataSet with no connection open.
			CDBBase tmpDB=new CDBBase(strCurFuWuQiBiaoShi);
            tmpDB.DataAccessManage.Open();
			tmpDS=tmpDB.DataAccessManage.ExecuteDataset(strSQL,"DW_JiGouFenLeiRiZhi");
            tmpDB.DataAccessManage.Close();
			tmpDB.Clear();
            tmpDB=null;
            try
            {
                if(tmpDS!=null)
                {//查询成功后，判断返回的数据记录条数
                    // Only the first returned row is copied and any further rows are ignored. With
                    // no row the method returns the not-found message and leaves isNew as it was.
                    if(tmpDS.Tables[0].Rows.Count>0)
                    {//复制数据集中的第一行数据到类变量中
                        //返回数据集结构的时候，数据集中的每一列是与构造表时的顺序一致。

                        DataRow dr=tmpDS.Tables[0].Rows[0];
                        // Each column is copied only if it is neither DBNull nor empty text;
                        // otherwise the field keeps the value it held before. Calling NewData
                        // first therefore gives unset values for null columns rather than
                        // leftovers from an earlier record. Numeric columns go through their text
                        // and Convert.ToInt64, so a stored 7 becomes 7L, while text that is not a
                        // whole number throws and the catch returns its message.
                        if(dr["HangBiaoShi"]!=System.DBNull.Value && dr["HangBiaoShi"].ToString()!="")
                        {
                            lngHangBiaoShi=Convert.ToInt64(dr["HangBiaoShi"].ToString());
						}/// 行标识
                        if(dr["GuanLianBiaoShi"]!=System.DBNull.Value && dr["GuanLianBiaoShi"].ToString()!="")
                        {
                            lngGuanLianBiaoShi=Convert.ToInt64(dr["GuanLianBiaoShi"].ToString());
						}/// 关联标识
                        if(dr["JiQiIP"]!=System.DBNull.Value && dr["JiQiIP"].ToString()!="")
                        {
                            strJiQiIP=dr["JiQiIP"].ToString();
						}/// 机器IP
                        if(dr["JiQiWangKaBiaoShi"]!=System.DBNull.Value && dr["JiQiWangKaBiaoShi"].ToString()!="")
                        {
                            strJiQiWangKaBiaoShi=dr["JiQiWangKaBiaoShi"].ToString();
						}/// 机器网卡标识
                        if(dr["JiQiZhanBianHao"]!=System.DBNull.Value && dr["JiQiZhanBianHao"].ToString()!="")
                        {
                            strJiQiZhanBianHao=dr["JiQiZhanBianHao"].ToString();
						}/// 机器站编号
                        if(dr["JiQiFangJian"]!=System.DBNull.Value && dr["JiQiFangJian"].ToString()!="")
                        {
                            strJiQiFangJian=dr["JiQiFangJian"].ToString();
						}/// 机器房间
                        if(dr["CaoZuoRenBiaoShi"]!=System.DBNull.Value && dr["CaoZuoRenBiaoShi"].ToString()!="")
                        {
                            lngCaoZuoRenBiaoShi=Convert.ToInt64(dr["CaoZuoRenBiaoShi"].ToString());
						}/// 操作人标识
                        if(dr["CaoZuoRenMingCheng"]!=System.DBNull.Value && dr["CaoZuoRenMingCheng"].ToString()!="")
                        {
                            strCaoZuoRenMingCheng=dr["CaoZuoRenMingCheng"].ToString();
						}/// 操作人名称
                        if(dr["CaoZuoRenDanWei"]!=System.DBNull.Value && dr["CaoZuoRenDanWei"].ToString()!="")
                        {
                            strCaoZuoRenDanWei=dr["CaoZuoRenDanWei"].ToString();
						}/// 操作人单位
                        if(dr["ShouQuanDuiXiangBiaoShi"]!=System.DBNull.Value && dr["ShouQuanDuiXiangBiaoShi"].ToString()!="")
                        {
                            lngShouQuanDuiXiangBiaoShi=Convert.ToInt64(dr["ShouQuanDuiXiangBiaoShi"].ToString());
						}/// 授权对象标识
                        if(dr["ShouQuanDuiXiangJieDianBiaoShi"]!=System.DBNull.Value && dr["ShouQuanDuiXiangJieDianBiaoShi"].ToString()!="")
                        {
                            lngShouQuanDuiXiangJieDianBiaoShi=Convert.ToInt64(dr["ShouQuanDuiXiangJieDianBiaoShi"].ToString());
						}/// 授权对象节点标识
                        if(dr["ShouQuanDuiXiangMingCheng"]!=System.DBNull.Value && dr["ShouQuanDuiXiangMingCheng"].ToString()!="")
                        {
                            strShouQuanDuiXiangMingCheng=dr["ShouQuanDuiXiangMingCheng"].ToString();
						}/// 授权对象名称
                        if(dr["ShouQuanFangShi"]!=System.DBNull.Value && dr["ShouQuanFangShi"].ToString()!="")
                        {
                            strShouQuanFangShi=dr["ShouQuanFangShi"].ToString();
						}/// 授权方式
                        if(dr["ShouQuanXinXi"]!=System.DBNull.Value && dr["ShouQuanXinXi"].ToString()!="")
                        {
                            strShouQuanXinXi=dr["ShouQuanXinXi"].ToString();
						}/// 授权信息
                        if(dr["ShouQuanShiJian"]!=System.DBNull.Value && dr["ShouQuanShiJian"].ToString()!="")
                        {
                            strShouQuanShiJian=dr["ShouQuanShiJian"].ToString();
						}/// 授权时间
                        if(dr["BeiYongZiFu"]!=System.DBNull.Value && dr["BeiYongZiFu"].ToString()!="")
                        {
                            strBeiYongZiFu=dr["BeiYongZiFu"].ToString();
						}/// 备用字符
                        if(dr["BeiYongZi"]!=System.DBNull.Value && dr["BeiYongZi"].ToString()!="")
                        {
                            lngBeiYongZi=Convert.ToInt64(dr["BeiYongZi"].ToString());
						}/// 备用字
                        if(dr["BanBenHao"]!=System.DBNull.Value && dr["BanBenHao"].ToString()!="")
                        {
                            lngBanBenHao=Convert.ToInt64(dr["BanBenHao"].ToString());
						}/// 版本号
                        dr=null;
                    }
                    else
                    {
                        return "该行标识不存在！";
                    }
                }
                tmpDS=null;
                // From here on SaveData treats the object as an existing row and looks it up by
                // HangBiaoShi.
                isNew=false;//是否新建
                return "";
            }
            catch(Exception Exp)
            {
                // Any exception while copying, such as a non-numeric value in a numeric column, is
                // returned as its message. Fields copied before the failing column keep their new
                // values.
                return Exp.Message.ToString();
            }
            
        }
        /// <summary>
        /// OpenData(System.Data.DataRow tmpRow)
        /// 根据传入的数据记录信息,是从一个Table中传出的一行数据
        /// 用这行数据来对类变量进行赋值
        /// </summary>
        /// <param name="tmpRow">数据行</param>
        public string OpenData(System.Data.DataRow tmpRow)
        {
            // Fills the fields from a row the caller already holds, such as one row of a table
            // read elsewhere, without touching the database. The row needs all 18 columns under
            // these names; a missing one makes the DataRow indexer throw, and that message is
            // returned.
            try
            {
                //判断传入的数据库
                    if(tmpRow!=null)
                    {//复制数据库中的一行数据到类变量中
                        //返回数据集结构的时候，数据集中的每一列是与构造表时的顺序一致。

                        if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
                        {
                            // Same rule as the key-based overload: DBNull or empty text leaves the
                            // field as it was, and numbers are parsed from their text with
                            // Convert.ToInt64.
                            lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
						}/// 行标识
                        if(tmpRow["GuanLianBiaoShi"]!=System.DBNull.Value && tmpRow["GuanLianBiaoShi"].ToString()!="")
                        {
                            lngGuanLianBiaoShi=System.Convert.ToInt64(tmpRow["GuanLianBiaoShi"].ToString());
						}/// 关联标识
                        if(tmpRow["JiQiIP"]!=System.DBNull.Value && tmpRow["JiQiIP"].ToString()!="")
                        {
                            strJiQiIP=tmpRow["JiQiIP"].ToString();
						}/// 机器IP
                        if(tmpRow["JiQiWangKaBiaoShi"]!=System.DBNull.Value && tmpRow["JiQiWangKaBiaoShi"].ToString()!="")
                        {
                            strJiQiWangKaBiaoShi=tmpRow["JiQiWangKaBiaoShi"].ToString();
						}/// 机器网卡标识
                        if(tmpRow["JiQiZhanBianHao"]!=System.DBNull.Value && tmpRow["JiQiZhanBianHao"].ToString()!="")
                        {
                            strJiQiZhanBianHao=tmpRow["JiQiZhanBianHao"].ToString();
						}/// 机器站编号
                        if(tmpRow["JiQiFangJian"]!=System.DBNull.Value && tmpRow["JiQiFangJian"].ToString()!="")
                        {
                            strJiQiFangJian=tmpRow["JiQiFangJian"].ToString();
						}/// 机器房间
                        if(tmpRow["CaoZuoRenBiaoShi"]!=System.DBNull.Value && tmpRow["CaoZuoRenBiaoShi"].ToString()!="")
                        {
                            lngCaoZuoRenBiaoShi=System.Convert.ToInt64(tmpRow["CaoZuoRenBiaoShi"].ToString());
						}/// 操作人标识
                        if(tmpRow["CaoZuoRenMingCheng"]!=System.DBNull.Value && tmpRow["CaoZuoRenMingCheng"].ToString()!="")
                        {
                            strCaoZuoRenMingCheng=tmpRow["CaoZuoRenMingCheng"].ToString();
						}/// 操作人名称
                        if(tmpRow["CaoZuoRenDanWei"]!=System.DBNull.Value && tmpRow["CaoZuoRenDanWei"].ToString()!="")
                        {
                            strCaoZuoRenDanWei=tmpRow["CaoZuoRenDanWei"].ToString();
						}/// 操作人单位
                        if(tmpRow["ShouQuanDuiXiangBiaoShi"]!=System.DBNull.Value && tmpRow["ShouQuanDuiXiangBiaoShi"].ToString()!="")
                        {
                            lngShouQuanDuiXiangBiaoShi=System.Convert.ToInt64(tmpRow["ShouQuanDuiXiangBiaoShi"].ToString());
						}/// 授权对象标识
                        if(tmpRow["ShouQuanDuiXiangJieDianBiaoShi"]!=System.DBNull.Value && tmpRow["ShouQuanDuiXiangJieDianBiaoShi"].ToString()!="")
                        {
                            lngShouQuanDuiXiangJieDianBiaoShi=System.Convert.ToInt64(tmpRow["ShouQuanDuiXiangJieDianBiaoShi"].ToString());
						}/// 授权对象节点标识
                        if(tmpRow["ShouQuanDuiXiangMingCheng"]!=System.DBNull.Value && tmpRow["ShouQuanDuiXiangMingCheng"].ToString()!="")
                        {
                            strShouQuanDuiXiangMingCheng=tmpRow["ShouQuanDuiXiangMingCheng"].ToString();
						}/// 授权对象名称
                        if(tmpRow["ShouQuanFangShi"]!=System.DBNull.Value && tmpRow["ShouQuanFangShi"].ToString()!="")
                        {
                            strShouQuanFangShi=tmpRow["ShouQuanFangShi"].ToString();
						}/// 授权方式
                        if(tmpRow["ShouQuanXinXi"]!=System.DBNull.Value && tmpRow["ShouQuanXinXi"].ToString()!="")
                        {
                            strShouQuanXinXi=tmpRow["ShouQuanXinXi"].ToString();
						}/// 授权信息
                        if(tmpRow["ShouQuanShiJian"]!=System.DBNull.Value && tmpRow["ShouQuanShiJian"].ToString()!="")
                        {
                            strShouQuanShiJian=tmpRow["ShouQuanShiJian"].ToString();
						}/// 授权时间
                        if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
                        {
                            strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
						}/// 备用字符
                        if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
                        {
                            lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
						}/// 备用字
                        if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
                        {
                            lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
						}/// 版本号
                    }
                    // After this, SaveData fetches and edits the row keyed by the current
                    // HangBiaoShi instead of adding a new one.
                    isNew=false;//是否新建
                    return "";
            }
            catch(Exception Exp)
            {
                // A missing column or a non-numeric value in a numeric column ends up here. Fields
                // assigned before the failure keep their new values, and isNew is not changed.
                return Exp.Message.ToString();
            }
        }

        /// <summary>
        /// SqlText(string asValue)
        /// 将字符串中的单引号转义，以便写入SQL语句
        /// </summary>
        /// <param name="asValue">字符串值</param>
        private static string SqlText(string asValue)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
            // becomes a''b. A null input comes back as null, but the builders below call this only
            // after checking the value against an empty string.
            if(asValue==null) return null;
            return asValue.Replace("'","''");
        }

        /// <summary>
        /// InsertSQL()
        /// 生成新增一条记录的SQL语句
        /// </summary>      
        public virtual string InsertSQL()
        {
            // Two parallel lists are built, column names in strsql_1 and values in strsql_2, both
            // joined by strcomma. strcomma is empty before the first column added and a comma
            // after it, so neither list starts with a comma.
            string strsql_1=""; //SQL语句:插入字段
            string strsql_2=""; //SQL语句:插入字段对应的值
            string strcomma=""; //SQL语句:逗号
            // An unset key is replaced before building by whatever GetMaxHangBiaoShi returns for
            // this table. The field itself is assigned, so the object keeps that key even if the
            // returned SQL is never run.
            if(lngHangBiaoShi==-1)
            {
                 CDBBase tmpdb=new CDBBase(strCurFuWuQiBiaoShi);
                 lngHangBiaoShi=tmpdb.GetMaxHangBiaoShi("DW_JiGouFenLeiRiZhi");
                 tmpdb.DataAccessManage.Close();
                 tmpdb.Clear();
                 tmpdb=null;
            }
            /// 行标识
            /// 判断这个VALUE是不是一个非法值
            if(lngHangBiaoShi!=-1)
            {
                // Every column follows one of two rules. Numeric columns are added when not -1 and
                // written bare. Text columns are added when not empty and written quoted through
                // SqlText. After the replacement above, the key is left out only if
                // GetMaxHangBiaoShi itself gave -1.
                strsql_1 = strsql_1 + strcomma +"HangBiaoShi";
                strsql_2 = strsql_2 + strcomma + lngHangBiaoShi;
                strcomma = ",";
            }

            /// 关联标识
            /// 判断这个VALUE是不是一个非法值
            if(lngGuanLianBiaoShi!=-1)
            {
                strsql_1 = strsql_1 + strcomma +"GuanLianBiaoShi";
                strsql_2 = strsql_2 + strcomma + lngGuanLianBiaoShi;
                strcomma = ",";
            }

            /// 机器IP
            /// 判断这个VALUE是不是一个非法值
            if(strJiQiIP!="")
            {
                // Text values are escaped and wrapped in single quotes. An empty string counts as
                // unset and leaves this column out of both lists.
                strsql_1 = strsql_1 + strcomma +"JiQiIP";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strJiQiIP) +"'";
                strcomma = ",";
            }

            /// 机器网卡标识
            /// 判断这个VALUE是不是一个非法值
            if(strJiQiWangKaBiaoShi!="")
            {
                strsql_1 = strsql_1 + strcomma +"JiQiWangKaBiaoShi";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strJiQiWangKaBiaoShi) +"'";
                strcomma = ",";
            }

            /// 机器站编号
            /// 判断这个VALUE是不是一个非法值
            if(strJiQiZhanBianHao!="")
            {
                strsql_1 = strsql_1 + strcomma +"JiQiZhanBianHao";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strJiQiZhanBianHao) +"'";
                strcomma = ",";
            }

            /// 机器房间
            /// 判断这个VALUE是不是一个非法值
            if(strJiQiFangJian!="")
            {
                strsql_1 = strsql_1 + strcomma +"JiQiFangJian";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strJiQiFangJian) +"'";
                strcomma = ",";
            }

            /// 操作人标识
            /// 判断这个VALUE是不是一个非法值
            if(lngCaoZuoRenBiaoShi!=-1)
            {
                // Numbers are appended through string concatenation with no quotes, so a value of
                // 12 is written as 12.
                strsql_1 = strsql_1 + strcomma +"CaoZuoRenBiaoShi";
                strsql_2 = strsql_2 + strcomma + lngCaoZuoRenBiaoShi;
                strcomma = ",";
            }

            /// 操作人名称
            /// 判断这个VALUE是不是一个非法值
            if(strCaoZuoRenMingCheng!="")
            {
                strsql_1 = strsql_1 + strcomma +"CaoZuoRenMingCheng";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strCaoZuoRenMingCheng) +"'";
                strcomma = ",";
            }

            /// 操作人单位
            /// 判断这个VALUE是不是一个非法值
            if(strCaoZuoRenDanWei!="")
            {
                strsql_1 = strsql_1 + strcomma +"CaoZuoRenDanWei";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strCaoZuoRenDanWei) +"'";
                strcomma = ",";
            }

            /// 授权对象标识
            /// 判断这个VALUE是不是一个非法值
            if(lngShouQuanDuiXiangBiaoShi!=-1)
            {
                strsql_1 = strsql_1 + strcomma +"ShouQuanDuiXiangBiaoShi";
                strsql_2 = strsql_2 + strcomma + lngShouQuanDuiXiangBiaoShi;
                strcomma = ",";
            }

            /// 授权对象节点标识
            /// 判断这个VALUE是不是一个非法值
            if(lngShouQuanDuiXiangJieDianBiaoShi!=-1)
            {
                strsql_1 = strsql_1 + strcomma +"ShouQuanDuiXiangJieDianBiaoShi";
                strsql_2 = strsql_2 + strcomma + lngShouQuanDuiXiangJieDianBiaoShi;
                strcomma = ",";
            }

            /// 授权对象名称
            /// 判断这个VALUE是不是一个非法值
            if(strShouQuanDuiXiangMingCheng!="")
            {
                strsql_1 = strsql_1 + strcomma +"ShouQuanDuiXiangMingCheng";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strShouQuanDuiXiangMingCheng) +"'";
                strcomma = ",";
            }

            /// 授权方式
            /// 判断这个VALUE是不是一个非法值
            if(strShouQuanFangShi!="")
            {
                strsql_1 = strsql_1 + strcomma +"ShouQuanFangShi";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strShouQuanFangShi) +"'";
                strcomma = ",";
            }

            /// 授权信息
            /// 判断这个VALUE是不是一个非法值
            if(strShouQuanXinXi!="")
            {
                strsql_1 = strsql_1 + strcomma +"ShouQuanXinXi";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strShouQuanXinXi) +"'";
                strcomma = ",";
            }

            /// 授权时间
            /// 判断这个VALUE是不是一个非法值
            if(strShouQuanShiJian!="")
            {
                strsql_1 = strsql_1 + strcomma +"ShouQuanShiJian";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strShouQuanShiJian) +"'";
                strcomma = ",";
            }

            /// 备用字符
            /// 判断这个VALUE是不是一个非法值
            if(strBeiYongZiFu!="")
            {
                strsql_1 = strsql_1 + strcomma +"BeiYongZiFu";
                strsql_2 = strsql_2 + strcomma + "'" + SqlText(strBeiYongZiFu) +"'";
                strcomma = ",";
            }

            /// 备用字
            /// 判断这个VALUE是不是一个非法值
            if(lngBeiYongZi!=-1)
            {
                strsql_1 = strsql_1 + strcomma +"BeiYongZi";
                strsql_2 = strsql_2 + strcomma + lngBeiYongZi;
                strcomma = ",";
            }

            /// 版本号
            /// 判断这个VALUE是不是一个非法值
            if(lngBanBenHao!=-1)
            {
                strsql_1 = strsql_1 + strcomma +"BanBenHao";
                strsql_2 = strsql_2 + strcomma + lngBanBenHao;
                strcomma = ",";
            }

            // Worked example: key 5, CaoZuoRenMingCheng set to x and every other field unset gives
            // Insert into DW_JiGouFenLeiRiZhi (HangBiaoShi,CaoZuoRenMingCheng) values(5,'x'). The
            // method only returns the text; running it is up to the caller.
            string strsql=" Insert into DW_JiGouFenLeiRiZhi (" + strsql_1 + ")";
            strsql = strsql + " values(" + strsql_2 + ")";
            return strsql;
        }
        /// <summary>
        /// UpdateSQL()
        /// 生成更改类数据到数据库的SQL语句
        /// </summary>
        public virtual string UpdateSQL()
        {
            // Unlike InsertSQL, every column appears in the SET list. Numeric columns are always
            // written as their number, even when it is -1. Text columns are written as a quoted
            // value, or as null when the field is empty. strcomma is empty only before the first
            // column, HangBiaoShi.
            string strcomma=""; 
            //声明UPDATE表
            string strSQL_UPDATE=" update DW_JiGouFenLeiRiZhi set ";

		    // HangBiaoShi is set to the same value used in the where clause, so the row keeps its
		    // key.
		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "HangBiaoShi";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngHangBiaoShi.ToString();	
            strcomma = ",";

		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "GuanLianBiaoShi";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngGuanLianBiaoShi.ToString();	
            strcomma = ",";

            /// 如果不为空的话，则对类属性进行赋值操作
			if(strJiQiIP!="")
			{
				// A non-empty string is escaped and quoted; an empty one becomes SQL null.
				// Clearing a text field and then running this statement nulls the column, whereas
				// SaveData would store an empty string.
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiIP";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strJiQiIP) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiIP";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strJiQiWangKaBiaoShi!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiWangKaBiaoShi";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strJiQiWangKaBiaoShi) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiWangKaBiaoShi";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strJiQiZhanBianHao!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiZhanBianHao";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strJiQiZhanBianHao) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiZhanBianHao";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strJiQiFangJian!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiFangJian";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strJiQiFangJian) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "JiQiFangJian";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
			}

		    // Numeric columns have no unset branch: a field still at -1 is written as -1, not
		    // null.
		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "CaoZuoRenBiaoShi";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngCaoZuoRenBiaoShi.ToString();	
            strcomma = ",";

            /// 如果不为空的话，则对类属性进行赋值操作
			if(strCaoZuoRenMingCheng!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "CaoZuoRenMingCheng";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strCaoZuoRenMingCheng) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "CaoZuoRenMingCheng";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strCaoZuoRenDanWei!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "CaoZuoRenDanWei";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strCaoZuoRenDanWei) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "CaoZuoRenDanWei";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }

		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanDuiXiangBiaoShi";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngShouQuanDuiXiangBiaoShi.ToString();	
            strcomma = ",";

		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanDuiXiangJieDianBiaoShi";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngShouQuanDuiXiangJieDianBiaoShi.ToString();	
            strcomma = ",";

            /// 如果不为空的话，则对类属性进行赋值操作
			if(strShouQuanDuiXiangMingCheng!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanDuiXiangMingCheng";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strShouQuanDuiXiangMingCheng) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanDuiXiangMingCheng";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strShouQuanFangShi!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanFangShi";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strShouQuanFangShi) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanFangShi";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strShouQuanXinXi!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanXinXi";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strShouQuanXinXi) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanXinXi";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strShouQuanShiJian!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanShiJian";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strShouQuanShiJian) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "ShouQuanShiJian";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }
            /// 如果不为空的话，则对类属性进行赋值操作
			if(strBeiYongZiFu!="")
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "BeiYongZiFu";
					strSQL_UPDATE = strSQL_UPDATE  +  "='" +  SqlText(strBeiYongZiFu) +"'";
				strcomma = ",";	
            }
			else
			{
				strSQL_UPDATE = strSQL_UPDATE + strcomma + "BeiYongZiFu";
				strSQL_UPDATE = strSQL_UPDATE  +  "=null" ;
				strcomma = ",";	
            }

		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "BeiYongZi";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngBeiYongZi.ToString();	
            strcomma = ",";

		    strSQL_UPDATE = strSQL_UPDATE + strcomma + "BanBenHao";
		        strSQL_UPDATE = strSQL_UPDATE  +  "=" +  lngBanBenHao.ToString();	
            strcomma = ",";

            // Example: with key 5 the text ends with where HangBiaoShi=5, so the statement touches
            // only that row. Nothing is executed here.
            strSQL_UPDATE = strSQL_UPDATE + " where HangBiaoShi=" + lngHangBiaoShi;
		    return strSQL_UPDATE;
        }

        /// <summary>
        /// SaveData()  
        /// </summary>
        public string SaveData()
        {
        
            try
            {
	            // Saves through a DataSet rather than through InsertSQL or UpdateSQL: a row is
	            // fetched or created, filled from the fields, and written back with UpdateDataSet.
	            DataSet tmpDs=null;
	            string strsql = "";
	            if(isNew==true)
	            {//如果是新建记录
	                // 1=2 matches no row, so the query returns an empty table that still carries
	                // the column layout, ready for NewRow.
	                strsql="SELECT HangBiaoShi,GuanLianBiaoShi,JiQiIP,JiQiWangKaBiaoShi,JiQiZhanBianHao,JiQiFangJian,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,CaoZuoRenDanWei,ShouQuanDuiXiangBiaoShi,ShouQuanDuiXiangJieDianBiaoShi,ShouQuanDuiXiangMingCheng,ShouQuanFangShi,ShouQuanXinXi,ShouQuanShiJian,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_JiGouFenLeiRiZhi WHERE 1=2 ";
	            }
	            else
	            {//如果不是新建记录
	                // For an existing object, the row with the current key is fetched so its
	                // values can be overwritten.
	                strsql="SELECT HangBiaoShi,GuanLianBiaoShi,JiQiIP,JiQiWangKaBiaoShi,JiQiZhanBianHao,JiQiFangJian,CaoZuoRenBiaoShi,CaoZuoRenMingCheng,CaoZuoRenDanWei,ShouQuanDuiXiangBiaoShi,ShouQuanDuiXiangJieDianBiaoShi,ShouQuanDuiXiangMingCheng,ShouQuanFangShi,ShouQuanXinXi,ShouQuanShiJian,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_JiGouFenLeiRiZhi WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();	
	            }
	            CDBBase tmpDB=new CDBBase(strCurFuWuQiBiaoShi);
                tmpDB.DataAccessManage.Open();
                tmpDs=tmpDB.DataAccessManage.ExecuteDataset(strsql,"DW_JiGouFenLeiRiZhi");
                DataRow tmprow=null;
                // No row means either a new object or an existing one whose key is not in the
                // table. In both cases the value GetMaxHangBiaoShi returns replaces the current
                // key and a detached row is created, so the save adds a record instead of failing.
                if(tmpDs.Tables[0].Rows.Count<1)
                {
                    lngHangBiaoShi=tmpDB.GetMaxHangBiaoShi("DW_JiGouFenLeiRiZhi");
                    tmprow=tmpDs.Tables[0].NewRow();
                }
                else
                {
                    tmprow=tmpDs.Tables[0].Rows[0];
                }
                // Every column is written, including unset values: -1 for numbers and an empty
                // string for text. UpdateSQL differs here, because it writes null for empty text.
                tmprow["HangBiaoShi"]=lngHangBiaoShi.ToString();///行标识
                tmprow["GuanLianBiaoShi"]=lngGuanLianBiaoShi.ToString();///关联标识
                tmprow["JiQiIP"]=strJiQiIP.ToString();///机器IP
                tmprow["JiQiWangKaBiaoShi"]=strJiQiWangKaBiaoShi.ToString();///机器网卡标识
                tmprow["JiQiZhanBianHao"]=strJiQiZhanBianHao.ToString();///机器站编号
                tmprow["JiQiFangJian"]=strJiQiFangJian.ToString();///机器房间
                tmprow["CaoZuoRenBiaoShi"]=lngCaoZuoRenBiaoShi.ToString();///操作人标识
                tmprow["CaoZuoRenMingCheng"]=strCaoZuoRenMingCheng.ToString();///操作人名称
                tmprow["CaoZuoRenDanWei"]=strCaoZuoRenDanWei.ToString();///操作人单位
                tmprow["ShouQuanDuiXiangBiaoShi"]=lngShouQuanDuiXiangBiaoShi.ToString();///授权对象标识
                tmprow["ShouQuanDuiXiangJieDianBiaoShi"]=lngShouQuanDuiXiangJieDianBiaoShi.ToString();///授权对象节点标识
                tmprow["ShouQuanDuiXiangMingCheng"]=strShouQuanDuiXiangMingCheng.ToString();///授权对象名称
                tmprow["ShouQuanFangShi"]=strShouQuanFangShi.ToString();///授权方式
                tmprow["ShouQuanXinXi"]=strShouQuanXinXi.ToString();///授权信息
                tmprow["ShouQuanShiJian"]=strShouQuanShiJian.ToString();///授权时间
                tmprow["BeiYongZiFu"]=strBeiYongZiFu.ToString();///备用字符
                tmprow["BeiYongZi"]=lngBeiYongZi.ToString();///备用字
                tmprow["BanBenHao"]=lngBanBenHao.ToString();///版本号
                // A row from NewRow stays Detached until it is added to the table; a fetched row
                // is already attached and is only modified. The DataSet passed on therefore holds
                // an added row in one case and a modified row in the other.
                if(tmprow.RowState == DataRowState.Detached)
                {
                    tmpDs.Tables[0].Rows.Add(tmprow);
                }
                tmpDB.DataAccessManage.UpdateDataSet(tmpDs,tmpDs.Tables[0].TableName,tmpDs.Tables[0].TableName);
                // Set only after the write, so a later SaveData fetches the same row by its
                // now-fixed key instead of adding another.
                isNew=false;//是否新建
                tmpDB.DataAccessManage.Close();
                tmpDB.Clear();
                tmpDB=null;
	            return "";
            }
            catch(Exception exp)
            {
                // Any failure is returned as text and isNew stays as it was, so a retry takes the
                // same path. On the new-row path, lngHangBiaoShi may already hold the newly
                // obtained key.
                return exp.Message.ToString();
            }
        }
        #endregion

        #region 批量删除
		/// <summary>
		/// 删除功能
		/// </summary>
		/// <param name="asHangBiaoShi">行标识</param>
		public string DeleteData(string asHangBiaoShi)
		{
			// The CDBBase is created before the try so that the catch can use it to roll back and
			// close.
			CDBBase DBmodel=new CDBBase(strCurFuWuQiBiaoShi);

			try
			{
				string strSQL="";
				//如果传入的权限标识串为空，则返回相应的错误值
                if(asHangBiaoShi=="") return "传入的不是有效的权限标识串！";
                long lngDelHangBiaoShi;
                // Rejects text that is not a whole long. For example, 12 deletes row 12, while abc
                // or 1,2 returns the error text before any connection is opened. The parsed number
                // is what goes into the SQL.
                if(!long.TryParse(asHangBiaoShi, out lngDelHangBiaoShi)) return "传入的不是有效的权限标识串！";
                DBmodel.DataAccessManage.Open();
                // The delete runs in a transaction. If anything throws, the catch rolls it back,
                // closes the connection and returns the message.
                DBmodel.DataAccessManage.BeginTransaction();
				strSQL="DELETE FROM DW_JiGouFenLeiRiZhi  WHERE HangBiaoShi =" + lngDelHangBiaoShi.ToString();
                DBmodel.DataAccessManage.ExecuteNonQuery(strSQL);
                DBmodel.DataAccessManage.CommitTransaction();
                DBmodel.DataAccessManage.Close();
				DBmodel.Clear();
				DBmodel=null;
				return "";
			}
			catch (Exception exp)
			{
                DBmodel.DataAccessManage.RollBackTransaction();
                DBmodel.DataAccessManage.Close();
				DBmodel.Clear();
				DBmodel=null;
				return exp.Message;
			}
		}
		/// <summary>
		/// 批量删除
		/// </summary>
		/// <param name="HangBiaoShis">行标识列表，用逗号分隔</param>
		public string DeleteDatas(string HangBiaoShis)
		{
			CDBBase DBmodel=new CDBBase(strCurFuWuQiBiaoShi);

			try
			{
				string strSQL="";
				//如果传入的权限标识串为空，则返回相应的错误值
                if(HangBiaoShis=="") return "传入的不是有效的权限标识串！";
                // A null argument becomes an empty string, whose split gives one empty piece that
                // fails to parse, so null gets the same error as an empty string. Each
                // comma-separated piece must parse as a long: 3,7,9 passes, but 3,,9 fails on the
                // empty middle piece.
                foreach(string strID in (HangBiaoShis ?? "").Split(','))
                {
                    long lngID;
                    if(!long.TryParse(strID, out lngID)) return "传入的不是有效的权限标识串！";
                }
                DBmodel.DataAccessManage.Open();
                DBmodel.DataAccessManage.BeginTransaction();
				// The input string is placed as it is inside the IN list. For 3,7,9 the statement
				// is DELETE FROM DW_JiGouFenLeiRiZhi WHERE HangBiaoShi in (3,7,9), which removes
				// all three rows in one statement within one transaction.
				strSQL="DELETE FROM DW_JiGouFenLeiRiZhi  WHERE HangBiaoShi in (" + HangBiaoShis.ToString() +")";
                DBmodel.DataAccessManage.ExecuteNonQuery(strSQL);
                DBmodel.DataAccessManage.CommitTransaction();
				DBmodel.DataAccessManage.Close();
				DBmodel.Clear();
				DBmodel=null;
				return "";
			}
			catch (Exception exp)
			{
                // Rolls back so that none of the listed rows are removed when the statement fails,
                // then closes the connection and returns the message text.
                DBmodel.DataAccessManage.RollBackTransaction();
                DBmodel.DataAccessManage.Close();
				DBmodel.Clear();
				DBmodel=null;
				return exp.Message;
			}
		}
		#endregion  
	}
}
