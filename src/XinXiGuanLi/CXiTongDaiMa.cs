/*
 * Holds one row of the G_XiTongDaiMa code table in memory and moves it to and from the database
 * through CDBBase, keyed by the row id HangBiaoShi. Every long field starts at -1 and every string
 * at "", and those values mean unset: InsertSQL leaves such columns out, while UpdateSQL writes -1
 * as a number and empty text as null. The usual order is NewData or one of the OpenData overloads
 * to fill the fields, property setters to change them, then SaveData, which chooses insert or
 * update from the isNew flag. For a new row, SaveData also takes a fresh id and builds a six-level
 * classification path from an optional parent row. NewData, OpenData, SaveData and the two delete
 * methods return an empty string on success and a message text for any exception they catch.
 */
using System;
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
	/// <summary>
	///字典代码表 设计文档
	/// </summary>
	public class CXiTongDaiMa
	{
		/// <summary>
		/// Row id and key for every query here; -1 means not yet assigned, which makes InsertSQL
		/// and SaveData fetch a new one through GetMaxHangBiaoShi. The same -1 sentinel is used by
		/// every long field below and "" by every string field, and NewData restores exactly these
		/// starting values.
		/// </summary>
		private long  lngHangBiaoShi = -1;//行标识
		/// <summary>
		/// When SaveData creates a new row it sets this equal to the newly taken HangBiaoShi,
		/// whatever value it held before.
		/// </summary>
		private long  lngBiaoShi = -1;//标识
		/// <summary>
		/// The six FenLeiBiaoShi fields hold a classification path of up to six levels; SaveData
		/// fills them for a new row by copying the parent's path and putting the new row id into
		/// the first level that is still -1.
		/// </summary>
		private long  lngYiJiFenLeiBiaoShi = -1;//一级分类标识
		private long  lngErJiFenLeiBiaoShi = -1;//二级分类标识
		private long  lngSanJiFenLeiBiaoShi = -1;//三级分类标识
		private long  lngSiJiFenLeiBiaoShi = -1;//四级分类标识
		private long  lngWuJiFenLeiBiaoShi = -1;//五级分类标识
		private long  lngLiuJiFenLeiBiaoShi = -1;//六级分类标识
		private long  lngJiLuLeiXing = -1;//记录类型
		private long  lngCiXu = -1;//次序
		private string strDaiMaZiFu = "";//代码字符
		private long  lngDaiMaBiaoShi = -1;//代码标识
		private string strMingCheng = "";//名称
		private string strMingChengKuoZhan = "";//名称扩展
		private long  lngJiaMiLeiXing = -1;//加密类型
		private long  lngBanBenHao = -1;//版本号
		private string strBeiYongZiFu = "";//备用字符
		private long  lngBeiYongZi = -1;//备用字
		private long  lngXinXiLeiXing = -1;//信息类型
		private string strXinXiKuoZhan = "";//信息扩展
		private string strLianJieWangYe = "";//链接网页
		private long  lngXianShi = -1;//显示
		private long  lngDanWeiBiaoShi = -1;//单位标识
		private string strDanWeiMingCheng = "";//单位名称
		private long  lngGuoJiaBiaoShi = -1;//国家标识
		private string strGuoJiaMingCheng = "";//国家名称
		private string strCiShuoMing = "";//词说明
		private long  lngZhengDangXingZhiDaiMa = -1;//政党性质代码
		private string strZhengDangXingZhiMingCheng = "";//政党性质名称
		private long  lngZhengDangDiWeiDaiMa = -1;//政党地位代码
		private string strZhengDangDiWeiMingCheng = "";//政党地位名称
		private string strXianShiQuanXian = "";//显示权限


		/// <summary>
		/// Chooses SaveData's query: true selects no rows so a new row is built, false reloads the
		/// stored row by HangBiaoShi. NewData sets it true, a successful OpenData or SaveData sets
		/// it false, and OpenData(long) leaves it unchanged when the row is not found.
		/// </summary>
		private bool isNew = true;
		/// <summary>
		/// Server key given to the constructor and passed to each CDBBase created here, including
		/// the second object that reads the parent row in SaveData; NewData does not clear it.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "";
		/// <summary>
		/// Parent row id kept as text and read only by SaveData when it creates a new row; "" or
		/// "-1" means no parent. NewData does not reset it, so a reused object keeps the previous
		/// parent unless the property is set again.
		/// </summary>
		private string strPareHangBiaoShi="";
		/// <summary>
		/// Only stores the server key; all data fields keep their -1 and "" defaults and isNew
		/// starts true, so SaveData on a fresh object goes down the insert path.
		/// </summary>
		public CXiTongDaiMa(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}
		#region ========== 属性定义 ==========
		/// <summary>
		/// The properties below read and write the fields directly with no checks, so setting a
		/// long back to -1 or a string back to "" makes that field count as unset for InsertSQL and
		/// UpdateSQL.
		/// </summary>
		public long HangBiaoShi
		{
			get { return lngHangBiaoShi; }
			set { lngHangBiaoShi = value; }
		}
		public long BiaoShi
		{
			get { return lngBiaoShi; }
			set { lngBiaoShi = value; }
		}
		public long YiJiFenLeiBiaoShi
		{
			get { return lngYiJiFenLeiBiaoShi; }
			set { lngYiJiFenLeiBiaoShi = value; }
		}
		public long ErJiFenLeiBiaoShi
		{
			get { return lngErJiFenLeiBiaoShi; }
			set { lngErJiFenLeiBiaoShi = value; }
		}
		public long SanJiFenLeiBiaoShi
		{
			get { return lngSanJiFenLeiBiaoShi; }
			set { lngSanJiFenLeiBiaoShi = value; }
		}
		public long SiJiFenLeiBiaoShi
		{
			get { return lngSiJiFenLeiBiaoShi; }
			set { lngSiJiFenLeiBiaoShi = value; }
		}
		public long WuJiFenLeiBiaoShi
		{
			get { return lngWuJiFenLeiBiaoShi; }
			set { lngWuJiFenLeiBiaoShi = value; }
		}
		public long LiuJiFenLeiBiaoShi
		{
			get { return lngLiuJiFenLeiBiaoShi; }
			set { lngLiuJiFenLeiBiaoShi = value; }
		}
		public long JiLuLeiXing
		{
			get { return lngJiLuLeiXing; }
			set { lngJiLuLeiXing = value; }
		}
		public long CiXu
		{
			get { return lngCiXu; }
			set { lngCiXu = value; }
		}
		public string DaiMaZiFu
		{
			get { return strDaiMaZiFu; }
			set { strDaiMaZiFu = value; }
		}
		public long DaiMaBiaoShi
		{
			get { return lngDaiMaBiaoShi; }
			set { lngDaiMaBiaoShi = value; }
		}
		public string MingCheng
		{
			get { return strMingCheng; }
			set { strMingCheng = value; }
		}
		public string MingChengKuoZhan
		{
			get { return strMingChengKuoZhan; }
			set { strMingChengKuoZhan = value; }
		}
		public long JiaMiLeiXing
		{
			get { return lngJiaMiLeiXing; }
			set { lngJiaMiLeiXing = value; }
		}
		public long BanBenHao
		{
			get { return lngBanBenHao; }
			set { lngBanBenHao = value; }
		}
		public string BeiYongZiFu
		{
			get { return strBeiYongZiFu; }
			set { strBeiYongZiFu = value; }
		}
		public long BeiYongZi
		{
			get { return lngBeiYongZi; }
			set { lngBeiYongZi = value; }
		}
		public long XinXiLeiXing
		{
			get { return lngXinXiLeiXing; }
			set { lngXinXiLeiXing = value; }
		}
		public string XinXiKuoZhan
		{
			get { return strXinXiKuoZhan; }
			set { strXinXiKuoZhan = value; }
		}
		public string LianJieWangYe
		{
			get { return strLianJieWangYe; }
			set { strLianJieWangYe = value; }
		}
		public long XianShi
		{
			get { return lngXianShi; }
			set { lngXianShi = value; }
		}
		public long DanWeiBiaoShi
		{
			get { return lngDanWeiBiaoShi; }
			set { lngDanWeiBiaoShi = value; }
		}
		public string DanWeiMingCheng
		{
			get { return strDanWeiMingCheng; }
			set { strDanWeiMingCheng = value; }
		}
		public long GuoJiaBiaoShi
		{
			get { return lngGuoJiaBiaoShi; }
			set { lngGuoJiaBiaoShi = value; }
		}
		public string GuoJiaMingCheng
		{
			get { return strGuoJiaMingCheng; }
			set { strGuoJiaMingCheng = value; }
		}
		public string CiShuoMing
		{
			get { return strCiShuoMing; }
			set { strCiShuoMing = value; }
		}
		public long ZhengDangXingZhiDaiMa
		{
			get { return lngZhengDangXingZhiDaiMa; }
			set { lngZhengDangXingZhiDaiMa = value; }
		}
		public string ZhengDangXingZhiMingCheng
		{
			get { return strZhengDangXingZhiMingCheng; }
			set { strZhengDangXingZhiMingCheng = value; }
		}
		public long ZhengDangDiWeiDaiMa
		{
			get { return lngZhengDangDiWeiDaiMa; }
			set { lngZhengDangDiWeiDaiMa = value; }
		}
		public string ZhengDangDiWeiMingCheng
		{
			get { return strZhengDangDiWeiMingCheng; }
			set { strZhengDangDiWeiMingCheng = value; }
		}
		public string XianShiQuanXian
		{
			get { return strXianShiQuanXian; }
			set { strXianShiQuanXian = value; }
		}
		/// <summary>
		/// Feeds strPareHangBiaoShi; set it before SaveData to make a new row a child of that row
		/// in the classification path.
		/// </summary>
		public string PareHangBiaoShi
		{
			get { return strPareHangBiaoShi; }
			set { strPareHangBiaoShi = value; }
		}
		#endregion

		/// <summary>
		/// SQL字符串值转义
		/// </summary>
		/// <param name="asValue"></param>
		/// <returns></returns>
		private static string SqlZiFu(string asValue)
		{
			// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
			// becomes a''b and is written as 'a''b'; null is returned as null.
			if(asValue==null) return null;
			return asValue.Replace("'","''");
		}

		/// <summary>
		/// 检查行标识串是否全部为数字
		/// </summary>
		/// <param name="asHangBiaoShis"></param>
		/// <returns></returns>
		private static bool IsHangBiaoShiChuan(string asHangBiaoShis)
		{
			// null is rejected at once. Every comma-separated part, after trimming, must parse as
			// a long: "3, 7,12" passes, while "3,,7", "3,7," and "3;7" fail because an empty or
			// non-numeric part does not parse. An empty string also fails, since Split yields one
			// empty part.
			if(asHangBiaoShis==null) return false;
			foreach(string strPart in asHangBiaoShis.Split(','))
			{
				long lngTmp;
				if(!long.TryParse(strPart.Trim(),out lngTmp)) return false;
			}
			return true;
		}

		/// <summary>
		/// 新建一条数据
		/// </summary>
		/// <returns></returns>
		public string NewData()
		{
			try
			{
				// Marks the object for insertion and puts every data field back to the same
				// sentinel as its initializer, so values from an earlier OpenData are not carried
				// into the next SaveData. strPareHangBiaoShi and the server key are left as they
				// are.
				isNew = true;
				lngHangBiaoShi = -1;//行标识
				lngBiaoShi = -1;//标识
				lngYiJiFenLeiBiaoShi = -1;//一级分类标识
				lngErJiFenLeiBiaoShi = -1;//二级分类标识
				lngSanJiFenLeiBiaoShi = -1;//三级分类标识
				lngSiJiFenLeiBiaoShi = -1;//四级分类标识
				lngWuJiFenLeiBiaoShi = -1;//五级分类标识
				lngLiuJiFenLeiBiaoShi = -1;//六级分类标识
				lngJiLuLeiXing = -1;//记录类型
				lngCiXu = -1;//次序
				strDaiMaZiFu = "";//代码字符
				lngDaiMaBiaoShi = -1;//代码标识
				strMingCheng = "";//名称
				strMingChengKuoZhan = "";//名称扩展
				lngJiaMiLeiXing = -1;//加密类型
				lngBanBenHao = -1;//版本号
				strBeiYongZiFu = "";//备用字符
				lngBeiYongZi = -1;//备用字
				lngXinXiLeiXing = -1;//信息类型
				strXinXiKuoZhan = "";//信息扩展
				strLianJieWangYe = "";//链接网页
				lngXianShi = -1;//显示
				lngDanWeiBiaoShi = -1;//单位标识
				strDanWeiMingCheng = "";//单位名称
				lngGuoJiaBiaoShi = -1;//国家标识
				strGuoJiaMingCheng = "";//国家名称
				strCiShuoMing = "";//词说明
				lngZhengDangXingZhiDaiMa = -1;//政党性质代码
				strZhengDangXingZhiMingCheng = "";//政党性质名称
				lngZhengDangDiWeiDaiMa = -1;//政党地位代码
				strZhengDangDiWeiMingCheng = "";//政党地位名称
				strXianShiQuanXian = "";//显示权限


				// An empty string is the success result, matching the other data methods.
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}
		/// <summary>
		/// 载入一笔记录
		/// </summary>
		/// <param name="alHangBiaoShi"></param>
		/// <returns></returns>
		public string OpenData(long alHangBiaoShi)
		{
			// The id is stored before the check, so a call with -1 leaves HangBiaoShi at -1 and
			// returns the not-found message without opening any connection.
			lngHangBiaoShi = alHangBiaoShi;
			if( lngHangBiaoShi==-1)
				return "该行标识不存在！";

			System.Data.DataSet della=null;//定義一个DataSet
			// Selects all 32 columns of the one row with this exact id; the id is a long, so its
			// text is only digits with an optional minus sign.
			string strSQL= " SELECT HangBiaoShi,"
			+"BiaoShi,"
			+"YiJiFenLeiBiaoShi,"
			+"ErJiFenLeiBiaoShi,"
			+"SanJiFenLeiBiaoShi,"
			+"SiJiFenLeiBiaoShi,"
			+"WuJiFenLeiBiaoShi,"
			+"LiuJiFenLeiBiaoShi,"
			+"JiLuLeiXing,"
			+"CiXu,"
			+"DaiMaZiFu,"
			+"DaiMaBiaoShi,"
			+"MingCheng,"
			+"MingChengKuoZhan,"
			+"JiaMiLeiXing,"
			+"BanBenHao,"
			+"BeiYongZiFu,"
			+"BeiYongZi,"
			+"XinXiLeiXing,"
			+"XinXiKuoZhan,"
			+"LianJieWangYe,"
			+"XianShi,"
			+"DanWeiBiaoShi,"
			+"DanWeiMingCheng,"
			+"GuoJiaBiaoShi,"
			+"GuoJiaMingCheng,"
			+"CiShuoMing,"
			+"ZhengDangXingZhiDaiMa,"
			+"ZhengDangXingZhiMingCheng,"
			+"ZhengDangDiWeiDaiMa,"
			+"ZhengDangDiWeiMingCheng,"
			+"XianShiQuanXian"
			+" FROM G_XiTongDaiMa"
			+" WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
				
			// A fresh CDBBase is opened, the query is run into a DataSet and the connection is
			// closed before any field is parsed, so no connection stays open when a conversion
			// below fails. These calls sit outside the try, so an exception from them reaches the
			// caller rather than being returned as a message.
			CDBBase cdb =new CDBBase(strCurFuWuQiBiaoShi);
			cdb.DataAccessManage.Open();
			della = cdb.DataAccessManage.ExecuteDataset(strSQL,"G_XiTongDaiMa");
			cdb.DataAccessManage.Close();
			cdb.Clear();
			cdb=null;
			
			try
			{
				// Only the first returned row is read. Each field is overwritten only when its
				// column is neither DBNull nor empty text, so a null column keeps whatever value
				// the field already had; call NewData first when reusing one object to load
				// another row.
				if(della!=null && della.Tables[0].Rows.Count>0)
				{
					System.Data.DataRow row = della.Tables[0].Rows[0];
					// Numeric columns go through their text and Convert.ToInt64, so text that is
					// not a whole number throws FormatException; the catch returns its message,
					// and fields read before that column have already changed.
					if( row["HangBiaoShi"]!=System.DBNull.Value && row["HangBiaoShi"].ToString()!="" )
					{
						lngHangBiaoShi=System.Convert.ToInt64(row["HangBiaoShi"].ToString());
					}
					if( row["BiaoShi"]!=System.DBNull.Value && row["BiaoShi"].ToString()!="" )
					{
						lngBiaoShi=System.Convert.ToInt64(row["BiaoShi"].ToString());
					}
					if( row["YiJiFenLeiBiaoShi"]!=System.DBNull.Value && row["YiJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngYiJiFenLeiBiaoShi=System.Convert.ToInt64(row["YiJiFenLeiBiaoShi"].ToString());
					}
					if( row["ErJiFenLeiBiaoShi"]!=System.DBNull.Value && row["ErJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngErJiFenLeiBiaoShi=System.Convert.ToInt64(row["ErJiFenLeiBiaoShi"].ToString());
					}
					if( row["SanJiFenLeiBiaoShi"]!=System.DBNull.Value && row["SanJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngSanJiFenLeiBiaoShi=System.Convert.ToInt64(row["SanJiFenLeiBiaoShi"].ToString());
					}
					if( row["SiJiFenLeiBiaoShi"]!=System.DBNull.Value && row["SiJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngSiJiFenLeiBiaoShi=System.Convert.ToInt64(row["SiJiFenLeiBiaoShi"].ToString());
					}
					if( row["WuJiFenLeiBiaoShi"]!=System.DBNull.Value && row["WuJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngWuJiFenLeiBiaoShi=System.Convert.ToInt64(row["WuJiFenLeiBiaoShi"].ToString());
					}
					if( row["LiuJiFenLeiBiaoShi"]!=System.DBNull.Value && row["LiuJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngLiuJiFenLeiBiaoShi=System.Convert.ToInt64(row["LiuJiFenLeiBiaoShi"].ToString());
					}
					if( row["JiLuLeiXing"]!=System.DBNull.Value && row["JiLuLeiXing"].ToString()!="" )
					{
						lngJiLuLeiXing=System.Convert.ToInt64(row["JiLuLeiXing"].ToString());
					}
					if( row["CiXu"]!=System.DBNull.Value && row["CiXu"].ToString()!="" )
					{
						lngCiXu=System.Convert.ToInt64(row["CiXu"].ToString());
					}
					if( row["DaiMaZiFu"]!=System.DBNull.Value && row["DaiMaZiFu"].ToString()!="" )
					{
						strDaiMaZiFu=row["DaiMaZiFu"].ToString();
					}
					if( row["DaiMaBiaoShi"]!=System.DBNull.Value && row["DaiMaBiaoShi"].ToString()!="" )
					{
						lngDaiMaBiaoShi=System.Convert.ToInt64(row["DaiMaBiaoShi"].ToString());
					}
					if( row["MingCheng"]!=System.DBNull.Value && row["MingCheng"].ToString()!="" )
					{
						strMingCheng=row["MingCheng"].ToString();
					}
					if( row["MingChengKuoZhan"]!=System.DBNull.Value && row["MingChengKuoZhan"].ToString()!="" )
					{
						strMingChengKuoZhan=row["MingChengKuoZhan"].ToString();
					}
					if( row["JiaMiLeiXing"]!=System.DBNull.Value && row["JiaMiLeiXing"].ToString()!="" )
					{
						lngJiaMiLeiXing=System.Convert.ToInt64(row["JiaMiLeiXing"].ToString());
					}
					if( row["BanBenHao"]!=System.DBNull.Value && row["BanBenHao"].ToString()!="" )
					{
						lngBanBenHao=System.Convert.ToInt64(row["BanBenHao"].ToString());
					}
					if( row["BeiYongZiFu"]!=System.DBNull.Value && row["BeiYongZiFu"].ToString()!="" )
					{
						strBeiYongZiFu=row["BeiYongZiFu"].ToString();
					}
					if( row["BeiYongZi"]!=System.DBNull.Value && row["BeiYongZi"].ToString()!="" )
					{
						lngBeiYongZi=System.Convert.ToInt64(row["BeiYongZi"].ToString());
					}
					if( row["XinXiLeiXing"]!=System.DBNull.Value && row["XinXiLeiXing"].ToString()!="" )
					{
						lngXinXiLeiXing=System.Convert.ToInt64(row["XinXiLeiXing"].ToString());
					}
					if( row["XinXiKuoZhan"]!=System.DBNull.Value && row["XinXiKuoZhan"].ToString()!="" )
					{
						strXinXiKuoZhan=row["XinXiKuoZhan"].ToString();
					}
					if( row["LianJieWangYe"]!=System.DBNull.Value && row["LianJieWangYe"].ToString()!="" )
					{
						strLianJieWangYe=row["LianJieWangYe"].ToString();
					}
					if( row["XianShi"]!=System.DBNull.Value && row["XianShi"].ToString()!="" )
					{
						lngXianShi=System.Convert.ToInt64(row["XianShi"].ToString());
					}
					if( row["DanWeiBiaoShi"]!=System.DBNull.Value && row["DanWeiBiaoShi"].ToString()!="" )
					{
						lngDanWeiBiaoShi=System.Convert.ToInt64(row["DanWeiBiaoShi"].ToString());
					}
					if( row["DanWeiMingCheng"]!=System.DBNull.Value && row["DanWeiMingCheng"].ToString()!="" )
					{
						strDanWeiMingCheng=row["DanWeiMingCheng"].ToString();
					}
					if( row["GuoJiaBiaoShi"]!=System.DBNull.Value && row["GuoJiaBiaoShi"].ToString()!="" )
					{
						lngGuoJiaBiaoShi=System.Convert.ToInt64(row["GuoJiaBiaoShi"].ToString());
					}
					if( row["GuoJiaMingCheng"]!=System.DBNull.Value && row["GuoJiaMingCheng"].ToString()!="" )
					{
						strGuoJiaMingCheng=row["GuoJiaMingCheng"].ToString();
					}
					if( row["CiShuoMing"]!=System.DBNull.Value && row["CiShuoMing"].ToString()!="" )
					{
						strCiShuoMing=row["CiShuoMing"].ToString();
					}
					if( row["ZhengDangXingZhiDaiMa"]!=System.DBNull.Value && row["ZhengDangXingZhiDaiMa"].ToString()!="" )
					{
						lngZhengDangXingZhiDaiMa=System.Convert.ToInt64(row["ZhengDangXingZhiDaiMa"].ToString());
					}
					if( row["ZhengDangXingZhiMingCheng"]!=System.DBNull.Value && row["ZhengDangXingZhiMingCheng"].ToString()!="" )
					{
						strZhengDangXingZhiMingCheng=row["ZhengDangXingZhiMingCheng"].ToString();
					}
					if( row["ZhengDangDiWeiDaiMa"]!=System.DBNull.Value && row["ZhengDangDiWeiDaiMa"].ToString()!="" )
					{
						lngZhengDangDiWeiDaiMa=System.Convert.ToInt64(row["ZhengDangDiWeiDaiMa"].ToString());
					}
					if( row["ZhengDangDiWeiMingCheng"]!=System.DBNull.Value && row["ZhengDangDiWeiMingCheng"].ToString()!="" )
					{
						strZhengDangDiWeiMingCheng=row["ZhengDangDiWeiMingCheng"].ToString();
					}
					if( row["XianShiQuanXian"]!=System.DBNull.Value && row["XianShiQuanXian"].ToString()!="" )
					{
						strXianShiQuanXian=row["XianShiQuanXian"].ToString();
					}
			
				}
				else
				{
					// No matching row: the not-found message is returned and isNew keeps its
					// previous value.
					return "该行标识不存在！";
				}
				// Reached only after a row was read, so a later SaveData selects and updates this
				// row by its id.
				isNew=false;
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message.ToString();
			}
        
		}
	
		/// <summary>
		/// 读取一个DataRow的值
		/// </summary>
		/// <param name="tmpRow"></param>
		/// <returns></returns>
		public string OpenData(System.Data.DataRow tmpRow)
		{
			try
			{
				// Copies from a row the caller already holds, with the same DBNull and empty-text
				// rules as OpenData(long) and no database access. The row must contain all 32
				// column names: a missing one makes the indexer throw ArgumentException, whose
				// message the catch returns. A null row changes no field.
				if(tmpRow != null)
				{
					if( tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="" )
					{
						lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if( tmpRow["BiaoShi"]!=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="" )
					{
						lngBiaoShi=System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}
					if( tmpRow["YiJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["YiJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngYiJiFenLeiBiaoShi=System.Convert.ToInt64(tmpRow["YiJiFenLeiBiaoShi"].ToString());
					}
					if( tmpRow["ErJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["ErJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngErJiFenLeiBiaoShi=System.Convert.ToInt64(tmpRow["ErJiFenLeiBiaoShi"].ToString());
					}
					if( tmpRow["SanJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["SanJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngSanJiFenLeiBiaoShi=System.Convert.ToInt64(tmpRow["SanJiFenLeiBiaoShi"].ToString());
					}
					if( tmpRow["SiJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["SiJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngSiJiFenLeiBiaoShi=System.Convert.ToInt64(tmpRow["SiJiFenLeiBiaoShi"].ToString());
					}
					if( tmpRow["WuJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["WuJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngWuJiFenLeiBiaoShi=System.Convert.ToInt64(tmpRow["WuJiFenLeiBiaoShi"].ToString());
					}
					if( tmpRow["LiuJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["LiuJiFenLeiBiaoShi"].ToString()!="" )
					{
						lngLiuJiFenLeiBiaoShi=System.Convert.ToInt64(tmpRow["LiuJiFenLeiBiaoShi"].ToString());
					}
					if( tmpRow["JiLuLeiXing"]!=System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="" )
					{
						lngJiLuLeiXing=System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
					}
					if( tmpRow["CiXu"]!=System.DBNull.Value && tmpRow["CiXu"].ToString()!="" )
					{
						lngCiXu=System.Convert.ToInt64(tmpRow["CiXu"].ToString());
					}
					if( tmpRow["DaiMaZiFu"]!=System.DBNull.Value && tmpRow["DaiMaZiFu"].ToString()!="" )
					{
						strDaiMaZiFu=tmpRow["DaiMaZiFu"].ToString();
					}
					if( tmpRow["DaiMaBiaoShi"]!=System.DBNull.Value && tmpRow["DaiMaBiaoShi"].ToString()!="" )
					{
						lngDaiMaBiaoShi=System.Convert.ToInt64(tmpRow["DaiMaBiaoShi"].ToString());
					}
					if( tmpRow["MingCheng"]!=System.DBNull.Value && tmpRow["MingCheng"].ToString()!="" )
					{
						strMingCheng=tmpRow["MingCheng"].ToString();
					}
					if( tmpRow["MingChengKuoZhan"]!=System.DBNull.Value && tmpRow["MingChengKuoZhan"].ToString()!="" )
					{
						strMingChengKuoZhan=tmpRow["MingChengKuoZhan"].ToString();
					}
					if( tmpRow["JiaMiLeiXing"]!=System.DBNull.Value && tmpRow["JiaMiLeiXing"].ToString()!="" )
					{
						lngJiaMiLeiXing=System.Convert.ToInt64(tmpRow["JiaMiLeiXing"].ToString());
					}
					if( tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="" )
					{
						lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					if( tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="" )
					{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
					}
					if( tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="" )
					{
						lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if( tmpRow["XinXiLeiXing"]!=System.DBNull.Value && tmpRow["XinXiLeiXing"].ToString()!="" )
					{
						lngXinXiLeiXing=System.Convert.ToInt64(tmpRow["XinXiLeiXing"].ToString());
					}
					if( tmpRow["XinXiKuoZhan"]!=System.DBNull.Value && tmpRow["XinXiKuoZhan"].ToString()!="" )
					{
						strXinXiKuoZhan=tmpRow["XinXiKuoZhan"].ToString();
					}
					if( tmpRow["LianJieWangYe"]!=System.DBNull.Value && tmpRow["LianJieWangYe"].ToString()!="" )
					{
						strLianJieWangYe=tmpRow["LianJieWangYe"].ToString();
					}
					if( tmpRow["XianShi"]!=System.DBNull.Value && tmpRow["XianShi"].ToString()!="" )
					{
						lngXianShi=System.Convert.ToInt64(tmpRow["XianShi"].ToString());
					}
					if( tmpRow["DanWeiBiaoShi"]!=System.DBNull.Value && tmpRow["DanWeiBiaoShi"].ToString()!="" )
					{
						lngDanWeiBiaoShi=System.Convert.ToInt64(tmpRow["DanWeiBiaoShi"].ToString());
					}
					if( tmpRow["DanWeiMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiMingCheng"].ToString()!="" )
					{
						strDanWeiMingCheng=tmpRow["DanWeiMingCheng"].ToString();
					}
					if( tmpRow["GuoJiaBiaoShi"]!=System.DBNull.Value && tmpRow["GuoJiaBiaoShi"].ToString()!="" )
					{
						lngGuoJiaBiaoShi=System.Convert.ToInt64(tmpRow["GuoJiaBiaoShi"].ToString());
					}
					if( tmpRow["GuoJiaMingCheng"]!=System.DBNull.Value && tmpRow["GuoJiaMingCheng"].ToString()!="" )
					{
						strGuoJiaMingCheng=tmpRow["GuoJiaMingCheng"].ToString();
					}
					if( tmpRow["CiShuoMing"]!=System.DBNull.Value && tmpRow["CiShuoMing"].ToString()!="" )
					{
						strCiShuoMing=tmpRow["CiShuoMing"].ToString();
					}
					if( tmpRow["ZhengDangXingZhiDaiMa"]!=System.DBNull.Value && tmpRow["ZhengDangXingZhiDaiMa"].ToString()!="" )
					{
						lngZhengDangXingZhiDaiMa=System.Convert.ToInt64(tmpRow["ZhengDangXingZhiDaiMa"].ToString());
					}
					if( tmpRow["ZhengDangXingZhiMingCheng"]!=System.DBNull.Value && tmpRow["ZhengDangXingZhiMingCheng"].ToString()!="" )
					{
						strZhengDangXingZhiMingCheng=tmpRow["ZhengDangXingZhiMingCheng"].ToString();
					}
					if( tmpRow["ZhengDangDiWeiDaiMa"]!=System.DBNull.Value && tmpRow["ZhengDangDiWeiDaiMa"].ToString()!="" )
					{
						lngZhengDangDiWeiDaiMa=System.Convert.ToInt64(tmpRow["ZhengDangDiWeiDaiMa"].ToString());
					}
					if( tmpRow["ZhengDangDiWeiMingCheng"]!=System.DBNull.Value && tmpRow["ZhengDangDiWeiMingCheng"].ToString()!="" )
					{
						strZhengDangDiWeiMingCheng=tmpRow["ZhengDangDiWeiMingCheng"].ToString();
					}
					if( tmpRow["XianShiQuanXian"]!=System.DBNull.Value && tmpRow["XianShiQuanXian"].ToString()!="" )
					{
						strXianShiQuanXian=tmpRow["XianShiQuanXian"].ToString();
					}
			
			
				}
				// isNew becomes false whether or not a row was given, so SaveData will then select
				// by the current HangBiaoShi.
				isNew=false;
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message.ToString();
			}
        
		}
	
		/// <summary>
		/// 插入一笔记录的SQL语句
		/// </summary>
		/// <returns></returns>
		public virtual string InsertSQL()
		{
			// strColumnName and strColumnValue grow in step, one entry each per included field;
			// strSqlSeg is empty until the first column is added and a comma afterwards, so
			// neither list starts with a comma.
			string strColumnName="";
			string strColumnValue="";
			string strSqlSeg="";
			// Without an id, one is taken from GetMaxHangBiaoShi and stored in the field, so
			// calling InsertSQL changes the object's HangBiaoShi. If the value is still -1 after
			// that, the HangBiaoShi column is left out of the statement.
			if(lngHangBiaoShi==-1)
			{
				CDBBase cdb =new CDBBase(strCurFuWuQiBiaoShi);
				lngHangBiaoShi = cdb.GetMaxHangBiaoShi("G_XiTongDaiMa");
				cdb.DataAccessManage.Close();
				cdb.Clear();
				cdb=null;
			}
			if( lngHangBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "HangBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngHangBiaoShi;
				strSqlSeg=",";
			}
			// Each long column is included only when not -1 and each string column only when not
			// empty. Example: HangBiaoShi 5, MingCheng a'b and every other field at its sentinel
			// give " Insert into G_XiTongDaiMa (HangBiaoShi,MingCheng) values(5,'a''b')".
			if( lngBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "BiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngBiaoShi;
				strSqlSeg=",";
			}
			if( lngYiJiFenLeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "YiJiFenLeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngYiJiFenLeiBiaoShi;
				strSqlSeg=",";
			}
			if( lngErJiFenLeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "ErJiFenLeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngErJiFenLeiBiaoShi;
				strSqlSeg=",";
			}
			if( lngSanJiFenLeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "SanJiFenLeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngSanJiFenLeiBiaoShi;
				strSqlSeg=",";
			}
			if( lngSiJiFenLeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "SiJiFenLeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngSiJiFenLeiBiaoShi;
				strSqlSeg=",";
			}
			if( lngWuJiFenLeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "WuJiFenLeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngWuJiFenLeiBiaoShi;
				strSqlSeg=",";
			}
			if( lngLiuJiFenLeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "LiuJiFenLeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngLiuJiFenLeiBiaoShi;
				strSqlSeg=",";
			}
			if( lngJiLuLeiXing!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "JiLuLeiXing";
				strColumnValue = strColumnValue + strSqlSeg +lngJiLuLeiXing;
				strSqlSeg=",";
			}
			if( lngCiXu!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "CiXu";
				strColumnValue = strColumnValue + strSqlSeg +lngCiXu;
				strSqlSeg=",";
			}
			// Text values are wrapped in single quotes after SqlZiFu doubles any quote inside
			// them; long values are appended as plain numbers.
			if( strDaiMaZiFu!="")
			{
				strColumnName = strColumnName + strSqlSeg + "DaiMaZiFu";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strDaiMaZiFu)+"'";
				strSqlSeg=",";
			}
			if( lngDaiMaBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "DaiMaBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngDaiMaBiaoShi;
				strSqlSeg=",";
			}
			if( strMingCheng!="")
			{
				strColumnName = strColumnName + strSqlSeg + "MingCheng";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strMingCheng)+"'";
				strSqlSeg=",";
			}
			if( strMingChengKuoZhan!="")
			{
				strColumnName = strColumnName + strSqlSeg + "MingChengKuoZhan";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strMingChengKuoZhan)+"'";
				strSqlSeg=",";
			}
			if( lngJiaMiLeiXing!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "JiaMiLeiXing";
				strColumnValue = strColumnValue + strSqlSeg +lngJiaMiLeiXing;
				strSqlSeg=",";
			}
			if( lngBanBenHao!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "BanBenHao";
				strColumnValue = strColumnValue + strSqlSeg +lngBanBenHao;
				strSqlSeg=",";
			}
			if( strBeiYongZiFu!="")
			{
				strColumnName = strColumnName + strSqlSeg + "BeiYongZiFu";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strBeiYongZiFu)+"'";
				strSqlSeg=",";
			}
			if( lngBeiYongZi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "BeiYongZi";
				strColumnValue = strColumnValue + strSqlSeg +lngBeiYongZi;
				strSqlSeg=",";
			}
			if( lngXinXiLeiXing!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "XinXiLeiXing";
				strColumnValue = strColumnValue + strSqlSeg +lngXinXiLeiXing;
				strSqlSeg=",";
			}
			if( strXinXiKuoZhan!="")
			{
				strColumnName = strColumnName + strSqlSeg + "XinXiKuoZhan";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strXinXiKuoZhan)+"'";
				strSqlSeg=",";
			}
			if( strLianJieWangYe!="")
			{
				strColumnName = strColumnName + strSqlSeg + "LianJieWangYe";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strLianJieWangYe)+"'";
				strSqlSeg=",";
			}
			if( lngXianShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "XianShi";
				strColumnValue = strColumnValue + strSqlSeg +lngXianShi;
				strSqlSeg=",";
			}
			if( lngDanWeiBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "DanWeiBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngDanWeiBiaoShi;
				strSqlSeg=",";
			}
			if( strDanWeiMingCheng!="")
			{
				strColumnName = strColumnName + strSqlSeg + "DanWeiMingCheng";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strDanWeiMingCheng)+"'";
				strSqlSeg=",";
			}
			if( lngGuoJiaBiaoShi!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "GuoJiaBiaoShi";
				strColumnValue = strColumnValue + strSqlSeg +lngGuoJiaBiaoShi;
				strSqlSeg=",";
			}
			if( strGuoJiaMingCheng!="")
			{
				strColumnName = strColumnName + strSqlSeg + "GuoJiaMingCheng";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strGuoJiaMingCheng)+"'";
				strSqlSeg=",";
			}
			if( strCiShuoMing!="")
			{
				strColumnName = strColumnName + strSqlSeg + "CiShuoMing";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strCiShuoMing)+"'";
				strSqlSeg=",";
			}
			if( lngZhengDangXingZhiDaiMa!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "ZhengDangXingZhiDaiMa";
				strColumnValue = strColumnValue + strSqlSeg +lngZhengDangXingZhiDaiMa;
				strSqlSeg=",";
			}
			if( strZhengDangXingZhiMingCheng!="")
			{
				strColumnName = strColumnName + strSqlSeg + "ZhengDangXingZhiMingCheng";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strZhengDangXingZhiMingCheng)+"'";
				strSqlSeg=",";
			}
			if( lngZhengDangDiWeiDaiMa!=-1)
			{
				strColumnName = strColumnName + strSqlSeg + "ZhengDangDiWeiDaiMa";
				strColumnValue = strColumnValue + strSqlSeg +lngZhengDangDiWeiDaiMa;
				strSqlSeg=",";
			}
			if( strZhengDangDiWeiMingCheng!="")
			{
				strColumnName = strColumnName + strSqlSeg + "ZhengDangDiWeiMingCheng";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strZhengDangDiWeiMingCheng)+"'";
				strSqlSeg=",";
			}
			if( strXianShiQuanXian!="")
			{
				strColumnName = strColumnName + strSqlSeg + "XianShiQuanXian";
				strColumnValue = strColumnValue + strSqlSeg +"'"+SqlZiFu(strXianShiQuanXian)+"'";
				strSqlSeg=",";
			}

			// The statement is only built and returned as text; this method does not run it.
			string strSql =" Insert into G_XiTongDaiMa (" + strColumnName +")";
			strSql =strSql +" values(" + strColumnValue + ")";
			return strSql;
		}
		/// <summary>
		/// 更新一笔记录的SQL语句
		/// </summary>
		/// <returns></returns>
		public virtual string UpdateSQL()
		{
			// Unlike InsertSQL, all 32 columns are written. Long fields go in as they are, so an
			// unset one stores -1; string fields write quoted, escaped text when not empty and
			// null when empty. HangBiaoShi is also assigned its own value and serves as the WHERE
			// key.
			string strSqlSeg = "";
			string strSql =" update G_XiTongDaiMa set ";
			strSql = strSql + strSqlSeg + "HangBiaoShi" ;
			strSql = strSql + "=" +lngHangBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "BiaoShi" ;
			strSql = strSql + "=" +lngBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "YiJiFenLeiBiaoShi" ;
			strSql = strSql + "=" +lngYiJiFenLeiBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "ErJiFenLeiBiaoShi" ;
			strSql = strSql + "=" +lngErJiFenLeiBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "SanJiFenLeiBiaoShi" ;
			strSql = strSql + "=" +lngSanJiFenLeiBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "SiJiFenLeiBiaoShi" ;
			strSql = strSql + "=" +lngSiJiFenLeiBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "WuJiFenLeiBiaoShi" ;
			strSql = strSql + "=" +lngWuJiFenLeiBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "LiuJiFenLeiBiaoShi" ;
			strSql = strSql + "=" +lngLiuJiFenLeiBiaoShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "JiLuLeiXing" ;
			strSql = strSql + "=" +lngJiLuLeiXing;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "CiXu" ;
			strSql = strSql + "=" +lngCiXu;
				strSqlSeg=",";
			// Example: DaiMaZiFu x and MingCheng "" produce
			// ...,DaiMaZiFu='x',DaiMaBiaoShi=...,MingCheng=null,... in the SET list.
			if( strDaiMaZiFu !="" )
			{
				strSql = strSql + strSqlSeg + "DaiMaZiFu" ;
				strSql = strSql + "='" +SqlZiFu(strDaiMaZiFu)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "DaiMaZiFu" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			strSql = strSql + strSqlSeg + "DaiMaBiaoShi" ;
			strSql = strSql + "=" +lngDaiMaBiaoShi;
				strSqlSeg=",";
			if( strMingCheng !="" )
			{
				strSql = strSql + strSqlSeg + "MingCheng" ;
				strSql = strSql + "='" +SqlZiFu(strMingCheng)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "MingCheng" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			if( strMingChengKuoZhan !="" )
			{
				strSql = strSql + strSqlSeg + "MingChengKuoZhan" ;
				strSql = strSql + "='" +SqlZiFu(strMingChengKuoZhan)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "MingChengKuoZhan" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}

			strSql = strSql + strSqlSeg + "JiaMiLeiXing" ;
			strSql = strSql + "=" +lngJiaMiLeiXing;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "BanBenHao" ;
			strSql = strSql + "=" +lngBanBenHao;
				strSqlSeg=",";
			if( strBeiYongZiFu !="" )
			{
				strSql = strSql + strSqlSeg + "BeiYongZiFu" ;
				strSql = strSql + "='" +SqlZiFu(strBeiYongZiFu)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "BeiYongZiFu" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			strSql = strSql + strSqlSeg + "BeiYongZi" ;
			strSql = strSql + "=" +lngBeiYongZi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "XinXiLeiXing" ;
			strSql = strSql + "=" +lngXinXiLeiXing;
				strSqlSeg=",";
			if( strXinXiKuoZhan !="" )
			{
				strSql = strSql + strSqlSeg + "XinXiKuoZhan" ;
				strSql = strSql + "='" +SqlZiFu(strXinXiKuoZhan)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "XinXiKuoZhan" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			if( strLianJieWangYe !="" )
			{
				strSql = strSql + strSqlSeg + "LianJieWangYe" ;
				strSql = strSql + "='" +SqlZiFu(strLianJieWangYe)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "LianJieWangYe" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			strSql = strSql + strSqlSeg + "XianShi" ;
			strSql = strSql + "=" +lngXianShi;
				strSqlSeg=",";
			strSql = strSql + strSqlSeg + "DanWeiBiaoShi" ;
			strSql = strSql + "=" +lngDanWeiBiaoShi;
				strSqlSeg=",";
			if( strDanWeiMingCheng !="" )
			{
				strSql = strSql + strSqlSeg + "DanWeiMingCheng" ;
				strSql = strSql + "='" +SqlZiFu(strDanWeiMingCheng)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "DanWeiMingCheng" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			strSql = strSql + strSqlSeg + "GuoJiaBiaoShi" ;
			strSql = strSql + "=" +lngGuoJiaBiaoShi;
				strSqlSeg=",";
			if( strGuoJiaMingCheng !="" )
			{
				strSql = strSql + strSqlSeg + "GuoJiaMingCheng" ;
				strSql = strSql + "='" +SqlZiFu(strGuoJiaMingCheng)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "GuoJiaMingCheng" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			if( strCiShuoMing !="" )
			{
				strSql = strSql + strSqlSeg + "CiShuoMing" ;
				strSql = strSql + "='" +SqlZiFu(strCiShuoMing)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "CiShuoMing" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			strSql = strSql + strSqlSeg + "ZhengDangXingZhiDaiMa" ;
			strSql = strSql + "=" +lngZhengDangXingZhiDaiMa;
				strSqlSeg=",";
			if( strZhengDangXingZhiMingCheng !="" )
			{
				strSql = strSql + strSqlSeg + "ZhengDangXingZhiMingCheng" ;
				strSql = strSql + "='" +SqlZiFu(strZhengDangXingZhiMingCheng)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "ZhengDangXingZhiMingCheng" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			strSql = strSql + strSqlSeg + "ZhengDangDiWeiDaiMa" ;
			strSql = strSql + "=" +lngZhengDangDiWeiDaiMa;
				strSqlSeg=",";
			if( strZhengDangDiWeiMingCheng !="" )
			{
				strSql = strSql + strSqlSeg + "ZhengDangDiWeiMingCheng" ;
				strSql = strSql + "='" +SqlZiFu(strZhengDangDiWeiMingCheng)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "ZhengDangDiWeiMingCheng" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}
			if( strXianShiQuanXian !="" )
			{
				strSql = strSql + strSqlSeg + "XianShiQuanXian" ;
				strSql = strSql + "='" +SqlZiFu(strXianShiQuanXian)+ "'";
				strSqlSeg=",";
			}
			else
			{
				strSql = strSql + strSqlSeg + "XianShiQuanXian" ;
				strSql = strSql + "=null" ;
				strSqlSeg=",";
			}

			// The row is chosen by the current HangBiaoShi; unlike InsertSQL, no new id is fetched
			// here.
			strSql = strSql + " where HangBiaoShi=" + lngHangBiaoShi;
			return strSql;
		}
		/// <summary>
		/// 保存记录
		/// </summary>
		/// <returns></returns>
		public string SaveData()
		{
			try
			{
				System.Data.DataSet della=null;//定義一个DataSet
				string strSQL="";
				// For a new object the WHERE 1=2 query returns no rows but still yields a table
				// carrying the column schema, into which a fresh row is added; otherwise the
				// stored row is selected by id so it can be changed in place.
				if ( isNew )
				{
					strSQL="SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,DaiMaZiFu,DaiMaBiaoShi,MingCheng,MingChengKuoZhan,JiaMiLeiXing,BanBenHao,BeiYongZiFu,BeiYongZi,XinXiLeiXing,XinXiKuoZhan,LianJieWangYe,XianShi,DanWeiBiaoShi,DanWeiMingCheng,GuoJiaBiaoShi,GuoJiaMingCheng,CiShuoMing,ZhengDangXingZhiDaiMa,ZhengDangXingZhiMingCheng,ZhengDangDiWeiDaiMa,ZhengDangDiWeiMingCheng,XianShiQuanXian FROM G_XiTongDaiMa WHERE 1=2 ";
				}
				else
				{
					strSQL="SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,DaiMaZiFu,DaiMaBiaoShi,MingCheng,MingChengKuoZhan,JiaMiLeiXing,BanBenHao,BeiYongZiFu,BeiYongZi,XinXiLeiXing,XinXiKuoZhan,LianJieWangYe,XianShi,DanWeiBiaoShi,DanWeiMingCheng,GuoJiaBiaoShi,GuoJiaMingCheng,CiShuoMing,ZhengDangXingZhiDaiMa,ZhengDangXingZhiMingCheng,ZhengDangDiWeiDaiMa,ZhengDangDiWeiMingCheng,XianShiQuanXian FROM G_XiTongDaiMa WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
				}
 
				// This one cdb is opened here and used for the select, GetMaxHangBiaoShi and
				// UpdateDataSet before it is closed at the end of the try.
				CDBBase cdb =new CDBBase(strCurFuWuQiBiaoShi);
				cdb.DataAccessManage.Open();
				della = cdb.DataAccessManage.ExecuteDataset(strSQL,"G_XiTongDaiMa");

				System.Data.DataRow row;
				// No row means either a new record or an id no longer present in the table; in
				// both cases a new id is taken, BiaoShi is set equal to it, and a detached row is
				// created. So an object loaded by OpenData whose row has since been deleted is
				// saved as a new row under a new id.
				if ( della.Tables[0].Rows.Count<1 )
				{
					lngHangBiaoShi = cdb.GetMaxHangBiaoShi("G_XiTongDaiMa");
					lngBiaoShi=lngHangBiaoShi;
					row = della.Tables[0].NewRow();
					// A second object reads the parent row given by strPareHangBiaoShi; text that
					// is not a number makes Convert.ToInt64 throw, and the catch returns that
					// message. If no parent row is found, cfjRes keeps its -1 levels and the chain
					// below puts the new id in the first level.
					CXiTongDaiMa cfjRes=new CXiTongDaiMa(strCurFuWuQiBiaoShi);
					if(strPareHangBiaoShi!=""&&strPareHangBiaoShi!="-1")
					{
						cfjRes.OpenData(System.Convert.ToInt64(strPareHangBiaoShi));
						YiJiFenLeiBiaoShi=cfjRes.YiJiFenLeiBiaoShi;
						ErJiFenLeiBiaoShi=cfjRes.ErJiFenLeiBiaoShi;
						SanJiFenLeiBiaoShi=cfjRes.SanJiFenLeiBiaoShi;
						SiJiFenLeiBiaoShi=cfjRes.SiJiFenLeiBiaoShi;
						WuJiFenLeiBiaoShi=cfjRes.WuJiFenLeiBiaoShi;
						LiuJiFenLeiBiaoShi=cfjRes.LiuJiFenLeiBiaoShi;
						// The parent's path is copied and the new id goes into the first level
						// still at -1. Example: parent levels 10, 25, -1, -1, -1, -1 with new id
						// 40 give 10, 25, 40, -1, -1, -1. If the parent already uses all six
						// levels, none is replaced and the new row carries the parent's full path.
						if(YiJiFenLeiBiaoShi==-1)
						{
							YiJiFenLeiBiaoShi=lngHangBiaoShi;
						}
						else if(ErJiFenLeiBiaoShi==-1)
						{
							ErJiFenLeiBiaoShi=lngHangBiaoShi;
						}
						else if(SanJiFenLeiBiaoShi==-1)
						{
							SanJiFenLeiBiaoShi=lngHangBiaoShi;
						}
						else if(SiJiFenLeiBiaoShi==-1)
						{
							SiJiFenLeiBiaoShi=lngHangBiaoShi;
						}
						else if(WuJiFenLeiBiaoShi==-1)
						{
							WuJiFenLeiBiaoShi=lngHangBiaoShi;
						}
						else if(LiuJiFenLeiBiaoShi==-1)
						{
							LiuJiFenLeiBiaoShi=lngHangBiaoShi;
						}
					}
					else
					{
						// A row with no parent starts its own path with its id in the first level;
						// the other five levels keep whatever values the fields already hold.
						YiJiFenLeiBiaoShi=lngHangBiaoShi;
					}
				}
				else
				{
					row=della.Tables[0].Rows[0];
				}

				// Every field is written as text, -1 and "" included, and the DataRow converts it
				// to the column's type; empty strings are stored here as empty text, whereas
				// UpdateSQL writes null for them.
				row["HangBiaoShi"]= lngHangBiaoShi.ToString() ;
				row["BiaoShi"]= lngBiaoShi.ToString() ;
				row["YiJiFenLeiBiaoShi"]= lngYiJiFenLeiBiaoShi.ToString() ;
				row["ErJiFenLeiBiaoShi"]= lngErJiFenLeiBiaoShi.ToString() ;
				row["SanJiFenLeiBiaoShi"]= lngSanJiFenLeiBiaoShi.ToString() ;
				row["SiJiFenLeiBiaoShi"]= lngSiJiFenLeiBiaoShi.ToString() ;
				row["WuJiFenLeiBiaoShi"]= lngWuJiFenLeiBiaoShi.ToString() ;
				row["LiuJiFenLeiBiaoShi"]= lngLiuJiFenLeiBiaoShi.ToString() ;
				row["JiLuLeiXing"]= lngJiLuLeiXing.ToString() ;
				row["CiXu"]= lngCiXu.ToString() ;
				row["DaiMaZiFu"]= strDaiMaZiFu.ToString() ;
				row["DaiMaBiaoShi"]= lngDaiMaBiaoShi.ToString() ;
				row["MingCheng"]= strMingCheng.ToString() ;
				row["MingChengKuoZhan"]= strMingChengKuoZhan.ToString() ;
				row["JiaMiLeiXing"]= lngJiaMiLeiXing.ToString() ;
				row["BanBenHao"]= lngBanBenHao.ToString() ;
				row["BeiYongZiFu"]= strBeiYongZiFu.ToString() ;
				row["BeiYongZi"]= lngBeiYongZi.ToString() ;
				row["XinXiLeiXing"]= lngXinXiLeiXing.ToString() ;
				row["XinXiKuoZhan"]= strXinXiKuoZhan.ToString() ;
				row["LianJieWangYe"]= strLianJieWangYe.ToString() ;
				row["XianShi"]= lngXianShi.ToString() ;
				row["DanWeiBiaoShi"]= lngDanWeiBiaoShi.ToString() ;
				row["DanWeiMingCheng"]= strDanWeiMingCheng.ToString() ;
				row["GuoJiaBiaoShi"]= lngGuoJiaBiaoShi.ToString() ;
				row["GuoJiaMingCheng"]= strGuoJiaMingCheng.ToString() ;
				row["CiShuoMing"]= strCiShuoMing.ToString() ;
				row["ZhengDangXingZhiDaiMa"]= lngZhengDangXingZhiDaiMa.ToString() ;
				row["ZhengDangXingZhiMingCheng"]= strZhengDangXingZhiMingCheng.ToString() ;
				row["ZhengDangDiWeiDaiMa"]= lngZhengDangDiWeiDaiMa.ToString() ;
				row["ZhengDangDiWeiMingCheng"]= strZhengDangDiWeiMingCheng.ToString() ;
				row["XianShiQuanXian"]= strXianShiQuanXian.ToString() ;
		
				// A row from NewRow stays Detached until added to the table, where it becomes
				// Added; an existing row changed above is already in the table as Modified, so
				// only the new row needs adding before UpdateDataSet.
				if ( row.RowState == System.Data.DataRowState.Detached )
				{
					della.Tables[0].Rows.Add( row );
				}

				// Writes the table's pending change back through CDBBase, using the same table
				// name for both name arguments.
				cdb.DataAccessManage.UpdateDataSet( della,della.Tables[0].TableName,della.Tables[0].TableName);
				// Only after the update succeeds does the object switch to update mode, so a
				// second SaveData reselects this row by its id.
				isNew=false;
				cdb.DataAccessManage.Close();
				cdb.Clear();
				cdb=null;

				return "" ;
			}
			catch(Exception ex)
			{
				return ex.Message.ToString();
			}
        
		}
		/// <summary>
		/// 删除指定的一笔记录
		/// </summary>
		/// <param name="asHangBiaoShi"></param>
		/// <returns></returns>
		public string DeleteData(string asHangBiaoShi)
		{
			// The CDBBase is created before the try so the catch can roll back and close it.
			CDBBase cdb =new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string strSQL = "";


				// The id must be non-empty text that long.TryParse accepts, e.g. "42" or " -3"; a
				// list such as "4,5" is rejected here and is handled by DeleteDatas. Both checks
				// return before Open, so bad input starts no connection or transaction.
				if(asHangBiaoShi=="") return "传入的不是有效的权限标识串！";
				long lngTmpHangBiaoShi;
				if(!long.TryParse(asHangBiaoShi,out lngTmpHangBiaoShi)) return "传入的不是有效的权限标识串！";

				cdb.DataAccessManage.Open();

				cdb.DataAccessManage.BeginTransaction();

				// The parsed long, not the caller's text, goes into the statement, and the delete
				// runs in a transaction that is committed before the connection is closed.
				strSQL = "DELETE FROM G_XiTongDaiMa "+
					" WHERE HangBiaoShi =" +lngTmpHangBiaoShi.ToString();
				cdb.DataAccessManage.ExecuteNonQuery(strSQL);

				cdb.DataAccessManage.CommitTransaction();
				cdb.DataAccessManage.Close();
				cdb.Clear();
				cdb=null;
				return "";

			}
			catch(Exception ex)
			{
				// Any exception after the checks rolls back the transaction and closes the
				// connection, then its message is returned.
				cdb.DataAccessManage.RollBackTransaction();
				cdb.DataAccessManage.Close();
				cdb.Clear();
				cdb=null;
				return ex.Message;

			}
		}
		/// <summary>
		/// 删除多笔
		/// </summary>
		/// <param name="HangBiaoShis"></param>
		/// <returns></returns>
		public string DeleteDatas(string HangBiaoShis)
		{
			// Deletes several rows with one statement by using the comma-separated id list as an
			// IN (...) list.
			CDBBase cdb =new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string strSQL = "";


				if(HangBiaoShis=="") return "传入的不是有效的权限标识串！";
				// IsHangBiaoShiChuan rejects any list with an empty or non-numeric item, e.g.
				// "3,7,12" passes and "3,,12" does not; the caller's original text, spaces
				// included, is then used unchanged inside the parentheses.
				if(!IsHangBiaoShiChuan(HangBiaoShis)) return "传入的不是有效的权限标识串！";

				cdb.DataAccessManage.Open();

				cdb.DataAccessManage.BeginTransaction();

				// All listed rows are removed by one statement in one transaction, so on an
				// exception the rollback in the catch covers the whole list; ids with no matching
				// row are simply not matched.
				strSQL = "DELETE FROM G_XiTongDaiMa "+
					" WHERE HangBiaoShi in (" +HangBiaoShis.ToString()+")";
				cdb.DataAccessManage.ExecuteNonQuery(strSQL);

				cdb.DataAccessManage.CommitTransaction();
				cdb.DataAccessManage.Close();
				cdb.Clear();
				cdb=null;
				return "";

			}
			catch(Exception ex)
			{
				cdb.DataAccessManage.RollBackTransaction();
				cdb.DataAccessManage.Close();
				cdb.Clear();
				cdb=null;
				return ex.Message;

			}
		}
	}
}
