/*
 * Maps one row of the G_ShouYeFenLei table onto an object and moves it to and from the database
 * through CDBBase. Each column has a private field whose unset marker is -1 for numbers and the
 * empty string for text. NewData restores those markers, and the two OpenData overloads fill the
 * fields either from a row they query or from a DataRow the caller already holds. SaveData writes
 * the fields back through a DataSet, choosing a new row or the existing one by the isNew flag that
 * NewData, OpenData and SaveData keep current, and fills the six level columns from a parent row
 * when it adds a row. InsertSQL and UpdateSQL only build statement text from the same fields,
 * while DeleteData and DeleteDatas remove rows by HangBiaoShi inside a transaction.
 */
using System;
using System.Data;
using PRITATO.DataAccess;
/// <summary>
///  PRITATO_JALDADOR
///  PRITATO.JALDADOR.Manager.XinXiGuanLi.CShouYeFenLei
///  
///  类说明：G_ShouYeFenLei表实体类
/// </summary>
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
	/// <summary>
	/// An instance carries the column values plus two values that are not columns: the server
	/// string handed to every CDBBase it creates, and the parent HangBiaoShi that SaveData reads
	/// only when it adds a row.
	/// </summary>
	public class CShouYeFenLei
	{
		/// <summary>
		/// Numeric column fields start at -1. InsertSQL leaves a -1 column out of the statement,
		/// UpdateSQL and SaveData write -1 through as a real value, and for HangBiaoShi -1 also
		/// makes InsertSQL fetch an identifier and OpenData refuse the lookup.
		/// </summary>
		private long	lngHangBiaoShi = -1;
		private long	lngBiaoShi = -1;
		private long	lngYiJiFenLeiBiaoShi = -1;
		private long	lngErJiFenLeiBiaoShi = -1;
		private long	lngSanJiFenLeiBiaoShi = -1;
		private long	lngSiJiFenLeiBiaoShi = -1;
		private long	lngWuJiFenLeiBiaoShi = -1;
		private long	lngLiuJiFenLeiBiaoShi = -1;
		private long	lngFangWenRenShu = -1;
		private long	lngJiLuLeiXing = -1;
		/// <summary>
		/// Text column fields start as the empty string. InsertSQL leaves an empty one out,
		/// UpdateSQL writes it as SQL null, and SaveData stores it as an empty string, except
		/// QiRiQi, which it stores as DBNull.
		/// </summary>
		private string	strMingCheng = "";
		private string	strFuWuQiBiaoShi = "";
		private string	strBiaoMingCheng = "";
		private string	strLianJieDiZhi = "";
		private string	strFenLeiWenJian = "";
		private string	strLanMuWenJian = "";
		private string	strShengChengShuDiZhi = "";
		private string	strMoRenShuDiZhi = "";
		private string	strMoRenLieBiaoDiZhi = "";
		private long	lngDaoHangBiaoShi = -1;
		private long	lngShiFouJiaMi = -1;
		private long	lngKuangJiaMoShi = -1;
		private long	lngCiXu = -1;
		private string	strTuBiao = "";
		private string	strXinXiLeiXing = "";
		private string	strXinXiKuoZhan = "";
		private long	lngBanBenHao = -1;
		private string	strBeiYongZiFu = "";
		private long	lngBeiYongZi = -1;
		private string	strZiFuCanShu = "";
		private long	lngDaKaiFangShi = -1;
		private long	lngXianShi = -1;
		private string	strXianShiQuanXian = "";
		private long	lngBangZhuBiaoShi = -1;
		private string	strGuanJianCi = "";
		private string	strQiRiQi = "";
		/// <summary>
		/// Selects the branch in SaveData: true makes it query no rows so a fresh row is built,
		/// false makes it look up the row by HangBiaoShi. The constructor and NewData set it true;
		/// a finished OpenData or SaveData sets it false.
		/// </summary>
		private bool   isNew = true;
		/// <summary>
		/// Server string passed to every CDBBase this class creates. It is separate from
		/// strFuWuQiBiaoShi, which is only a column value, and NewData does not reset it, so one
		/// instance keeps the same database across rows.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "";
		/// <summary>
		/// Parent HangBiaoShi kept as text. SaveData reads it only when it builds a new row, and
		/// skips the parent lookup when it is empty or "-1"; NewData leaves it untouched.
		/// </summary>
		private string strPareHangBiaoShi = "";
		/// <summary>
		/// Stores only the server string, so a new instance has every column at its unset marker
		/// and isNew true, ready for SaveData to add a row.
		/// </summary>
		public CShouYeFenLei(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}
		/// <summary>HangBiaoShi</summary>
		public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}
			// Takes any value without checks. On an instance that is not new, this value picks the
			// row SaveData, UpdateSQL and OpenData work on, and -1 here makes InsertSQL fetch a
			// fresh identifier.
			set
			{
				lngHangBiaoShi = value;
			}
		}
		/// <summary>BiaoShi</summary>
		public long BiaoShi
		{
			get
			{
				return lngBiaoShi;
			}
			set
			{
				lngBiaoShi = value;
			}
		}
		/// <summary>YiJiFenLeiBiaoShi</summary>
		public long YiJiFenLeiBiaoShi
		{
			get
			{
				return lngYiJiFenLeiBiaoShi;
			}
			// When SaveData builds a new row, it overwrites the six level values set through these
			// properties whenever a parent is given, and sets this first one to the new
			// HangBiaoShi when no parent is given.
			set
			{
				lngYiJiFenLeiBiaoShi = value;
			}
		}
		/// <summary>ErJiFenLeiBiaoShi</summary>
		public long ErJiFenLeiBiaoShi
		{
			get
			{
				return lngErJiFenLeiBiaoShi;
			}
			set
			{
				lngErJiFenLeiBiaoShi = value;
			}
		}
		/// <summary>SanJiFenLeiBiaoShi</summary>
		public long SanJiFenLeiBiaoShi
		{
			get
			{
				return lngSanJiFenLeiBiaoShi;
			}
			set
			{
				lngSanJiFenLeiBiaoShi = value;
			}
		}
		/// <summary>SiJiFenLeiBiaoShi</summary>
		public long SiJiFenLeiBiaoShi
		{
			get
			{
				return lngSiJiFenLeiBiaoShi;
			}
			set
			{
				lngSiJiFenLeiBiaoShi = value;
			}
		}
		/// <summary>WuJiFenLeiBiaoShi</summary>
		public long WuJiFenLeiBiaoShi
		{
			get
			{
				return lngWuJiFenLeiBiaoShi;
			}
			set
			{
				lngWuJiFenLeiBiaoShi = value;
			}
		}
		/// <summary>LiuJiFenLeiBiaoShi</summary>
		public long LiuJiFenLeiBiaoShi
		{
			get
			{
				return lngLiuJiFenLeiBiaoShi;
			}
			set
			{
				lngLiuJiFenLeiBiaoShi = value;
			}
		}
		/// <summary>FangWenRenShu</summary>
		public long FangWenRenShu
		{
			get
			{
				return lngFangWenRenShu;
			}
			set
			{
				lngFangWenRenShu = value;
			}
		}
		/// <summary>JiLuLeiXing</summary>
		public long JiLuLeiXing
		{
			get
			{
				return lngJiLuLeiXing;
			}
			set
			{
				lngJiLuLeiXing = value;
			}
		}
		/// <summary>MingCheng</summary>
		public string MingCheng
		{
			get
			{
				return strMingCheng;
			}
			set
			{
				strMingCheng = value;
			}
		}
		/// <summary>FuWuQiBiaoShi</summary>
		public string FuWuQiBiaoShi
		{
			get
			{
				return strFuWuQiBiaoShi;
			}
			// A plain column value written and read like any other text column; the database used
			// by the class comes from the constructor argument instead.
			set
			{
				strFuWuQiBiaoShi = value;
			}
		}
		/// <summary>BiaoMingCheng</summary>
		public string BiaoMingCheng
		{
			get
			{
				return strBiaoMingCheng;
			}
			set
			{
				strBiaoMingCheng = value;
			}
		}
		/// <summary>LianJieDiZhi</summary>
		public string LianJieDiZhi
		{
			get
			{
				return strLianJieDiZhi;
			}
			set
			{
				strLianJieDiZhi = value;
			}
		}
		/// <summary>FenLeiWenJian</summary>
		public string FenLeiWenJian
		{
			get
			{
				return strFenLeiWenJian;
			}
			set
			{
				strFenLeiWenJian = value;
			}
		}
		/// <summary>LanMuWenJian</summary>
		public string LanMuWenJian
		{
			get
			{
				return strLanMuWenJian;
			}
			set
			{
				strLanMuWenJian = value;
			}
		}
		/// <summary>ShengChengShuDiZhi</summary>
		public string ShengChengShuDiZhi
		{
			get
			{
				return strShengChengShuDiZhi;
			}
			set
			{
				strShengChengShuDiZhi = value;
			}
		}
		/// <summary>MoRenShuDiZhi</summary>
		public string MoRenShuDiZhi
		{
			get
			{
				return strMoRenShuDiZhi;
			}
			set
			{
				strMoRenShuDiZhi = value;
			}
		}
		/// <summary>MoRenLieBiaoDiZhi</summary>
		public string MoRenLieBiaoDiZhi
		{
			get
			{
				return strMoRenLieBiaoDiZhi;
			}
			set
			{
				strMoRenLieBiaoDiZhi = value;
			}
		}
		/// <summary>DaoHangBiaoShi</summary>
		public long DaoHangBiaoShi
		{
			get
			{
				return lngDaoHangBiaoShi;
			}
			set
			{
				lngDaoHangBiaoShi = value;
			}
		}
		/// <summary>ShiFouJiaMi</summary>
		public long ShiFouJiaMi
		{
			get
			{
				return lngShiFouJiaMi;
			}
			set
			{
				lngShiFouJiaMi = value;
			}
		}
		/// <summary>KuangJiaMoShi</summary>
		public long KuangJiaMoShi
		{
			get
			{
				return lngKuangJiaMoShi;
			}
			set
			{
				lngKuangJiaMoShi = value;
			}
		}
		/// <summary>CiXu</summary>
		public long CiXu
		{
			get
			{
				return lngCiXu;
			}
			set
			{
				lngCiXu = value;
			}
		}
		/// <summary>TuBiao</summary>
		public string TuBiao
		{
			get
			{
				return strTuBiao;
			}
			set
			{
				strTuBiao = value;
			}
		}
		/// <summary>XinXiLeiXing</summary>
		public string XinXiLeiXing
		{
			get
			{
				return strXinXiLeiXing;
			}
			set
			{
				strXinXiLeiXing = value;
			}
		}
		/// <summary>XinXiKuoZhan</summary>
		public string XinXiKuoZhan
		{
			get
			{
				return strXinXiKuoZhan;
			}
			set
			{
				strXinXiKuoZhan = value;
			}
		}
		/// <summary>BanBenHao</summary>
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
		/// <summary>BeiYongZiFu</summary>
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
		/// <summary>BeiYongZi</summary>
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
		/// <summary>ZiFuCanShu</summary>
		public string ZiFuCanShu
		{
			get
			{
				return strZiFuCanShu;
			}
			set
			{
				strZiFuCanShu = value;
			}
		}
		/// <summary>DaKaiFangShi</summary>
		public long DaKaiFangShi
		{
			get
			{
				return lngDaKaiFangShi;
			}
			set
			{
				lngDaKaiFangShi = value;
			}
		}
		/// <summary>XianShi</summary>
		public long XianShi
		{
			get
			{
				return lngXianShi;
			}
			set
			{
				lngXianShi = value;
			}
		}
		/// <summary>XianShiQuanXian</summary>
		public string XianShiQuanXian
		{
			get
			{
				return strXianShiQuanXian;
			}
			set
			{
				strXianShiQuanXian = value;
			}
		}
		/// <summary>BangZhuBiaoShi</summary>
		public long BangZhuBiaoShi
		{
			get
			{
				return lngBangZhuBiaoShi;
			}
			set
			{
				lngBangZhuBiaoShi = value;
			}
		}
		/// <summary>GuanJianCi</summary>
		public string GuanJianCi
		{
			get
			{
				return strGuanJianCi;
			}
			set
			{
				strGuanJianCi = value;
			}
		}
		/// <summary>QiRiQi</summary>
		public string QiRiQi
		{
			get
			{
				return strQiRiQi;
			}
			// Held as text. When SaveData writes it, the DataRow must convert the text to the
			// column's type, or the assignment throws and SaveData returns the message.
			set
			{
				strQiRiQi = value;
			}
		}
		/// <summary>
		/// Read by SaveData only on the new-row path. The text must parse as a 64-bit integer,
		/// since a value such as "abc" throws inside SaveData and comes back as the error message.
		/// </summary>
		public string PareHangBiaoShi
		{
			get
			{
				return strPareHangBiaoShi;
			}
			set
			{
				strPareHangBiaoShi = value;
			}
		}
		/// <summary>
		/// Resets every column field to its unset marker and sets isNew, so the next SaveData
		/// builds a new row. The server string and parent identifier stay as they are. Returns the
		/// empty string on success.
		/// </summary>
		public string NewData()
		{
			try
			{
				isNew = true;
				lngHangBiaoShi	= -1;
				lngBiaoShi	= -1;
				lngYiJiFenLeiBiaoShi	= -1;
				lngErJiFenLeiBiaoShi	= -1;
				lngSanJiFenLeiBiaoShi	= -1;
				lngSiJiFenLeiBiaoShi	= -1;
				lngWuJiFenLeiBiaoShi	= -1;
				lngLiuJiFenLeiBiaoShi	= -1;
				lngFangWenRenShu	= -1;
				lngJiLuLeiXing	= -1;
				strMingCheng = "";
				strFuWuQiBiaoShi = "";
				strBiaoMingCheng = "";
				strLianJieDiZhi = "";
				strFenLeiWenJian = "";
				strLanMuWenJian = "";
				strShengChengShuDiZhi = "";
				strMoRenShuDiZhi = "";
				strMoRenLieBiaoDiZhi = "";
				lngDaoHangBiaoShi	= -1;
				lngShiFouJiaMi	= -1;
				lngKuangJiaMoShi	= -1;
				lngCiXu	= -1;
				strTuBiao = "";
				strXinXiLeiXing = "";
				strXinXiKuoZhan = "";
				lngBanBenHao	= -1;
				strBeiYongZiFu = "";
				lngBeiYongZi	= -1;
				strZiFuCanShu = "";
				lngDaKaiFangShi	= -1;
				lngXianShi	= -1;
				strXianShiQuanXian = "";
				lngBangZhuBiaoShi	= -1;
				strGuanJianCi = "";
				strQiRiQi = "";
				return ""; 
			}
			catch(Exception er)
			{
				return er.Message; 
			}
		}
		/// <summary>
		/// Loads the row whose HangBiaoShi equals the argument. It returns the empty string when a
		/// row was read and a message when there is none or a conversion fails.
		/// </summary>
		public string OpenData(long alHangBiaoShi)
		{
			// The field takes the argument before the check, so even a failed lookup leaves
			// HangBiaoShi set to what was asked for.
			lngHangBiaoShi	= alHangBiaoShi;
			if(lngHangBiaoShi==-1)
				return "该行标识不存在！";
			DataSet tDataset = null;
			// The identifier enters the query as the text of a long, so only digits and an
			// optional minus sign reach the statement.
			string tsSQL =	" SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi"+
							" ,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FangWenRenShu,JiLuLeiXing"+
							" ,MingCheng,FuWuQiBiaoShi,BiaoMingCheng,LianJieDiZhi,FenLeiWenJian"+
							" ,LanMuWenJian,ShengChengShuDiZhi,MoRenShuDiZhi,MoRenLieBiaoDiZhi,DaoHangBiaoShi"+
							" ,ShiFouJiaMi,KuangJiaMoShi,CiXu,TuBiao,XinXiLeiXing"+
							" ,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,ZiFuCanShu"+
							" ,DaKaiFangShi,XianShi,XianShiQuanXian,BangZhuBiaoShi,GuanJianCi"+
							" ,QiRiQi"+
							" FROM G_ShouYeFenLei WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
			// The connection is opened just for this query and closed before the row is read.
			// These calls sit outside the try, so a database failure here propagates to the caller
			// instead of coming back as a message.
			CDBBase tCDBBase = new CDBBase(strCurFuWuQiBiaoShi);
			tCDBBase.DataAccessManage.Open();
			tDataset = tCDBBase.DataAccessManage.ExecuteDataset(tsSQL,"G_ShouYeFenLei");
			tCDBBase.DataAccessManage.Close();
			tCDBBase.Clear();
			tCDBBase = null;
			try
			{
				// An empty result returns the fixed message and leaves isNew as it was, so a new
				// object stays new.
				if(tDataset != null && tDataset.Tables[0].Rows.Count>0)
				{
					DataRow drTemp = tDataset.Tables[0].Rows[0];
					// A column is copied only when it is neither DBNull nor empty text; otherwise
					// the field keeps its earlier value. For example, reading a row with null
					// MingCheng into an object that held "A" leaves "A", so call NewData before
					// reusing an instance.
					if(drTemp["HangBiaoShi"]!=System.DBNull.Value && drTemp["HangBiaoShi"].ToString()!="")
						lngHangBiaoShi= Convert.ToInt64(drTemp["HangBiaoShi"].ToString());
					if(drTemp["BiaoShi"]!=System.DBNull.Value && drTemp["BiaoShi"].ToString()!="")
						lngBiaoShi= Convert.ToInt64(drTemp["BiaoShi"].ToString());
					if(drTemp["YiJiFenLeiBiaoShi"]!=System.DBNull.Value && drTemp["YiJiFenLeiBiaoShi"].ToString()!="")
						lngYiJiFenLeiBiaoShi= Convert.ToInt64(drTemp["YiJiFenLeiBiaoShi"].ToString());
					if(drTemp["ErJiFenLeiBiaoShi"]!=System.DBNull.Value && drTemp["ErJiFenLeiBiaoShi"].ToString()!="")
						lngErJiFenLeiBiaoShi= Convert.ToInt64(drTemp["ErJiFenLeiBiaoShi"].ToString());
					if(drTemp["SanJiFenLeiBiaoShi"]!=System.DBNull.Value && drTemp["SanJiFenLeiBiaoShi"].ToString()!="")
						lngSanJiFenLeiBiaoShi= Convert.ToInt64(drTemp["SanJiFenLeiBiaoShi"].ToString());
					if(drTemp["SiJiFenLeiBiaoShi"]!=System.DBNull.Value && drTemp["SiJiFenLeiBiaoShi"].ToString()!="")
						lngSiJiFenLeiBiaoShi= Convert.ToInt64(drTemp["SiJiFenLeiBiaoShi"].ToString());
					if(drTemp["WuJiFenLeiBiaoShi"]!=System.DBNull.Value && drTemp["WuJiFenLeiBiaoShi"].ToString()!="")
						lngWuJiFenLeiBiaoShi= Convert.ToInt64(drTemp["WuJiFenLeiBiaoShi"].ToString());
					if(drTemp["LiuJiFenLeiBiaoShi"]!=System.DBNull.Value && drTemp["LiuJiFenLeiBiaoShi"].ToString()!="")
						lngLiuJiFenLeiBiaoShi= Convert.ToInt64(drTemp["LiuJiFenLeiBiaoShi"].ToString());
					if(drTemp["FangWenRenShu"]!=System.DBNull.Value && drTemp["FangWenRenShu"].ToString()!="")
						lngFangWenRenShu= Convert.ToInt64(drTemp["FangWenRenShu"].ToString());
					if(drTemp["JiLuLeiXing"]!=System.DBNull.Value && drTemp["JiLuLeiXing"].ToString()!="")
						lngJiLuLeiXing= Convert.ToInt64(drTemp["JiLuLeiXing"].ToString());
					if(drTemp["MingCheng"]!=System.DBNull.Value && drTemp["MingCheng"].ToString()!="")
						strMingCheng = drTemp["MingCheng"].ToString();
					if(drTemp["FuWuQiBiaoShi"]!=System.DBNull.Value && drTemp["FuWuQiBiaoShi"].ToString()!="")
						strFuWuQiBiaoShi = drTemp["FuWuQiBiaoShi"].ToString();
					if(drTemp["BiaoMingCheng"]!=System.DBNull.Value && drTemp["BiaoMingCheng"].ToString()!="")
						strBiaoMingCheng = drTemp["BiaoMingCheng"].ToString();
					if(drTemp["LianJieDiZhi"]!=System.DBNull.Value && drTemp["LianJieDiZhi"].ToString()!="")
						strLianJieDiZhi = drTemp["LianJieDiZhi"].ToString();
					if(drTemp["FenLeiWenJian"]!=System.DBNull.Value && drTemp["FenLeiWenJian"].ToString()!="")
						strFenLeiWenJian = drTemp["FenLeiWenJian"].ToString();
					if(drTemp["LanMuWenJian"]!=System.DBNull.Value && drTemp["LanMuWenJian"].ToString()!="")
						strLanMuWenJian = drTemp["LanMuWenJian"].ToString();
					if(drTemp["ShengChengShuDiZhi"]!=System.DBNull.Value && drTemp["ShengChengShuDiZhi"].ToString()!="")
						strShengChengShuDiZhi = drTemp["ShengChengShuDiZhi"].ToString();
					if(drTemp["MoRenShuDiZhi"]!=System.DBNull.Value && drTemp["MoRenShuDiZhi"].ToString()!="")
						strMoRenShuDiZhi = drTemp["MoRenShuDiZhi"].ToString();
					if(drTemp["MoRenLieBiaoDiZhi"]!=System.DBNull.Value && drTemp["MoRenLieBiaoDiZhi"].ToString()!="")
						strMoRenLieBiaoDiZhi = drTemp["MoRenLieBiaoDiZhi"].ToString();
					if(drTemp["DaoHangBiaoShi"]!=System.DBNull.Value && drTemp["DaoHangBiaoShi"].ToString()!="")
						lngDaoHangBiaoShi= Convert.ToInt64(drTemp["DaoHangBiaoShi"].ToString());
					if(drTemp["ShiFouJiaMi"]!=System.DBNull.Value && drTemp["ShiFouJiaMi"].ToString()!="")
						lngShiFouJiaMi= Convert.ToInt64(drTemp["ShiFouJiaMi"].ToString());
					if(drTemp["KuangJiaMoShi"]!=System.DBNull.Value && drTemp["KuangJiaMoShi"].ToString()!="")
						lngKuangJiaMoShi= Convert.ToInt64(drTemp["KuangJiaMoShi"].ToString());
					if(drTemp["CiXu"]!=System.DBNull.Value && drTemp["CiXu"].ToString()!="")
						lngCiXu= Convert.ToInt64(drTemp["CiXu"].ToString());
					if(drTemp["TuBiao"]!=System.DBNull.Value && drTemp["TuBiao"].ToString()!="")
						strTuBiao = drTemp["TuBiao"].ToString();
					if(drTemp["XinXiLeiXing"]!=System.DBNull.Value && drTemp["XinXiLeiXing"].ToString()!="")
						strXinXiLeiXing = drTemp["XinXiLeiXing"].ToString();
					if(drTemp["XinXiKuoZhan"]!=System.DBNull.Value && drTemp["XinXiKuoZhan"].ToString()!="")
						strXinXiKuoZhan = drTemp["XinXiKuoZhan"].ToString();
					if(drTemp["BanBenHao"]!=System.DBNull.Value && drTemp["BanBenHao"].ToString()!="")
						lngBanBenHao= Convert.ToInt64(drTemp["BanBenHao"].ToString());
					if(drTemp["BeiYongZiFu"]!=System.DBNull.Value && drTemp["BeiYongZiFu"].ToString()!="")
						strBeiYongZiFu = drTemp["BeiYongZiFu"].ToString();
					if(drTemp["BeiYongZi"]!=System.DBNull.Value && drTemp["BeiYongZi"].ToString()!="")
						lngBeiYongZi= Convert.ToInt64(drTemp["BeiYongZi"].ToString());
					if(drTemp["ZiFuCanShu"]!=System.DBNull.Value && drTemp["ZiFuCanShu"].ToString()!="")
						strZiFuCanShu = drTemp["ZiFuCanShu"].ToString();
					if(drTemp["DaKaiFangShi"]!=System.DBNull.Value && drTemp["DaKaiFangShi"].ToString()!="")
						lngDaKaiFangShi= Convert.ToInt64(drTemp["DaKaiFangShi"].ToString());
					if(drTemp["XianShi"]!=System.DBNull.Value && drTemp["XianShi"].ToString()!="")
						lngXianShi= Convert.ToInt64(drTemp["XianShi"].ToString());
					if(drTemp["XianShiQuanXian"]!=System.DBNull.Value && drTemp["XianShiQuanXian"].ToString()!="")
						strXianShiQuanXian = drTemp["XianShiQuanXian"].ToString();
					if(drTemp["BangZhuBiaoShi"]!=System.DBNull.Value && drTemp["BangZhuBiaoShi"].ToString()!="")
						lngBangZhuBiaoShi= Convert.ToInt64(drTemp["BangZhuBiaoShi"].ToString());
					if(drTemp["GuanJianCi"]!=System.DBNull.Value && drTemp["GuanJianCi"].ToString()!="")
						strGuanJianCi = drTemp["GuanJianCi"].ToString();
					if(drTemp["QiRiQi"]!=System.DBNull.Value && drTemp["QiRiQi"].ToString()!="")
						strQiRiQi = drTemp["QiRiQi"].ToString();
					drTemp =null;
				}
				else
				{
					return "该行标识不存在！";
				}
				tDataset = null;
				// Marks the object as loaded, so a later SaveData looks up and updates this row
				// instead of adding one.
				isNew = false;
				return ""; 
			}
			catch(Exception er)
			{
				return er.Message.ToString(); 
			}
		}
		/// <summary>
		/// Fills the fields from a row the caller already has, with the same null and empty rules
		/// as the query overload and no database access.
		/// </summary>
		public string OpenData(DataRow tmpRow)
		{
			try
			{
				// A null row copies nothing, yet the method still clears isNew and returns the
				// empty string, so the next SaveData takes the update path with whatever
				// HangBiaoShi the object holds.
				if(tmpRow != null)
				{
					// The row must have every column read here. A missing name makes the DataRow
					// indexer throw, and the catch returns that message after the earlier columns
					// are already copied.
					if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
						lngHangBiaoShi= Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					if(tmpRow["BiaoShi"]!=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
						lngBiaoShi= Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					if(tmpRow["YiJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["YiJiFenLeiBiaoShi"].ToString()!="")
						lngYiJiFenLeiBiaoShi= Convert.ToInt64(tmpRow["YiJiFenLeiBiaoShi"].ToString());
					if(tmpRow["ErJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["ErJiFenLeiBiaoShi"].ToString()!="")
						lngErJiFenLeiBiaoShi= Convert.ToInt64(tmpRow["ErJiFenLeiBiaoShi"].ToString());
					if(tmpRow["SanJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["SanJiFenLeiBiaoShi"].ToString()!="")
						lngSanJiFenLeiBiaoShi= Convert.ToInt64(tmpRow["SanJiFenLeiBiaoShi"].ToString());
					if(tmpRow["SiJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["SiJiFenLeiBiaoShi"].ToString()!="")
						lngSiJiFenLeiBiaoShi= Convert.ToInt64(tmpRow["SiJiFenLeiBiaoShi"].ToString());
					if(tmpRow["WuJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["WuJiFenLeiBiaoShi"].ToString()!="")
						lngWuJiFenLeiBiaoShi= Convert.ToInt64(tmpRow["WuJiFenLeiBiaoShi"].ToString());
					if(tmpRow["LiuJiFenLeiBiaoShi"]!=System.DBNull.Value && tmpRow["LiuJiFenLeiBiaoShi"].ToString()!="")
						lngLiuJiFenLeiBiaoShi= Convert.ToInt64(tmpRow["LiuJiFenLeiBiaoShi"].ToString());
					if(tmpRow["FangWenRenShu"]!=System.DBNull.Value && tmpRow["FangWenRenShu"].ToString()!="")
						lngFangWenRenShu= Convert.ToInt64(tmpRow["FangWenRenShu"].ToString());
					if(tmpRow["JiLuLeiXing"]!=System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
						lngJiLuLeiXing= Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
					if(tmpRow["MingCheng"]!=System.DBNull.Value && tmpRow["MingCheng"].ToString()!="")
						strMingCheng = tmpRow["MingCheng"].ToString();
					if(tmpRow["FuWuQiBiaoShi"]!=System.DBNull.Value && tmpRow["FuWuQiBiaoShi"].ToString()!="")
						strFuWuQiBiaoShi = tmpRow["FuWuQiBiaoShi"].ToString();
					if(tmpRow["BiaoMingCheng"]!=System.DBNull.Value && tmpRow["BiaoMingCheng"].ToString()!="")
						strBiaoMingCheng = tmpRow["BiaoMingCheng"].ToString();
					if(tmpRow["LianJieDiZhi"]!=System.DBNull.Value && tmpRow["LianJieDiZhi"].ToString()!="")
						strLianJieDiZhi = tmpRow["LianJieDiZhi"].ToString();
					if(tmpRow["FenLeiWenJian"]!=System.DBNull.Value && tmpRow["FenLeiWenJian"].ToString()!="")
						strFenLeiWenJian = tmpRow["FenLeiWenJian"].ToString();
					if(tmpRow["LanMuWenJian"]!=System.DBNull.Value && tmpRow["LanMuWenJian"].ToString()!="")
						strLanMuWenJian = tmpRow["LanMuWenJian"].ToString();
					if(tmpRow["ShengChengShuDiZhi"]!=System.DBNull.Value && tmpRow["ShengChengShuDiZhi"].ToString()!="")
						strShengChengShuDiZhi = tmpRow["ShengChengShuDiZhi"].ToString();
					if(tmpRow["MoRenShuDiZhi"]!=System.DBNull.Value && tmpRow["MoRenShuDiZhi"].ToString()!="")
						strMoRenShuDiZhi = tmpRow["MoRenShuDiZhi"].ToString();
					if(tmpRow["MoRenLieBiaoDiZhi"]!=System.DBNull.Value && tmpRow["MoRenLieBiaoDiZhi"].ToString()!="")
						strMoRenLieBiaoDiZhi = tmpRow["MoRenLieBiaoDiZhi"].ToString();
					if(tmpRow["DaoHangBiaoShi"]!=System.DBNull.Value && tmpRow["DaoHangBiaoShi"].ToString()!="")
						lngDaoHangBiaoShi= Convert.ToInt64(tmpRow["DaoHangBiaoShi"].ToString());
					if(tmpRow["ShiFouJiaMi"]!=System.DBNull.Value && tmpRow["ShiFouJiaMi"].ToString()!="")
						lngShiFouJiaMi= Convert.ToInt64(tmpRow["ShiFouJiaMi"].ToString());
					if(tmpRow["KuangJiaMoShi"]!=System.DBNull.Value && tmpRow["KuangJiaMoShi"].ToString()!="")
						lngKuangJiaMoShi= Convert.ToInt64(tmpRow["KuangJiaMoShi"].ToString());
					if(tmpRow["CiXu"]!=System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
						lngCiXu= Convert.ToInt64(tmpRow["CiXu"].ToString());
					if(tmpRow["TuBiao"]!=System.DBNull.Value && tmpRow["TuBiao"].ToString()!="")
						strTuBiao = tmpRow["TuBiao"].ToString();
					if(tmpRow["XinXiLeiXing"]!=System.DBNull.Value && tmpRow["XinXiLeiXing"].ToString()!="")
						strXinXiLeiXing = tmpRow["XinXiLeiXing"].ToString();
					if(tmpRow["XinXiKuoZhan"]!=System.DBNull.Value && tmpRow["XinXiKuoZhan"].ToString()!="")
						strXinXiKuoZhan = tmpRow["XinXiKuoZhan"].ToString();
					if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
						lngBanBenHao= Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
						lngBeiYongZi= Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					if(tmpRow["ZiFuCanShu"]!=System.DBNull.Value && tmpRow["ZiFuCanShu"].ToString()!="")
						strZiFuCanShu = tmpRow["ZiFuCanShu"].ToString();
					if(tmpRow["DaKaiFangShi"]!=System.DBNull.Value && tmpRow["DaKaiFangShi"].ToString()!="")
						lngDaKaiFangShi= Convert.ToInt64(tmpRow["DaKaiFangShi"].ToString());
					if(tmpRow["XianShi"]!=System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
						lngXianShi= Convert.ToInt64(tmpRow["XianShi"].ToString());
					if(tmpRow["XianShiQuanXian"]!=System.DBNull.Value && tmpRow["XianShiQuanXian"].ToString()!="")
						strXianShiQuanXian = tmpRow["XianShiQuanXian"].ToString();
					if(tmpRow["BangZhuBiaoShi"]!=System.DBNull.Value && tmpRow["BangZhuBiaoShi"].ToString()!="")
						lngBangZhuBiaoShi= Convert.ToInt64(tmpRow["BangZhuBiaoShi"].ToString());
					if(tmpRow["GuanJianCi"]!=System.DBNull.Value && tmpRow["GuanJianCi"].ToString()!="")
						strGuanJianCi = tmpRow["GuanJianCi"].ToString();
					if(tmpRow["QiRiQi"]!=System.DBNull.Value && tmpRow["QiRiQi"].ToString()!="")
						strQiRiQi = tmpRow["QiRiQi"].ToString();
				}
				// Set only once no exception was thrown, so a failed read leaves isNew unchanged.
				isNew = false;
				return ""; 
			}
			catch(Exception er)
			{
				return er.Message.ToString(); 
			}
		}
		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
		/// O'Neil becomes O''Neil. A null argument returns null, which string concatenation then
		/// treats as empty.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// Builds, but does not run, an INSERT that lists only the columns holding a value other
		/// than their unset marker, so the left-out columns take whatever the table supplies.
		/// </summary>
		public virtual string InsertSQL()
		{
			string vfields="";
			string vvalues="";
			string strSeparate="";			
			// Without an identifier, the value GetMaxHangBiaoShi returns for the table is used. It
			// is stored in the field, so calling the method changes the object.
			if(lngHangBiaoShi == -1)
			{
				CDBBase tCDBBase = new CDBBase(strCurFuWuQiBiaoShi);
				lngHangBiaoShi = tCDBBase.GetMaxHangBiaoShi("G_ShouYeFenLei");
				tCDBBase.DataAccessManage.Close();
				tCDBBase.Clear();
				tCDBBase = null;
			}
			// If the fetched value is still -1, HangBiaoShi is left out of the column list like
			// any other unset column.
			if(lngHangBiaoShi != -1)
			{
				// strSeparate stays empty until the first column is added and is a comma after
				// that, so the lists never start with a comma. With only HangBiaoShi 5 and BiaoShi
				// 9 set, the lists are "HangBiaoShi,BiaoShi" and "5,9".
				vfields = vfields + strSeparate + "HangBiaoShi";
				vvalues = vvalues + strSeparate + lngHangBiaoShi;
				strSeparate=",";
			}
			if(lngBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "BiaoShi";
				vvalues = vvalues + strSeparate + lngBiaoShi;
				strSeparate=",";
			}
			if(lngYiJiFenLeiBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "YiJiFenLeiBiaoShi";
				vvalues = vvalues + strSeparate + lngYiJiFenLeiBiaoShi;
				strSeparate=",";
			}
			if(lngErJiFenLeiBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "ErJiFenLeiBiaoShi";
				vvalues = vvalues + strSeparate + lngErJiFenLeiBiaoShi;
				strSeparate=",";
			}
			if(lngSanJiFenLeiBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "SanJiFenLeiBiaoShi";
				vvalues = vvalues + strSeparate + lngSanJiFenLeiBiaoShi;
				strSeparate=",";
			}
			if(lngSiJiFenLeiBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "SiJiFenLeiBiaoShi";
				vvalues = vvalues + strSeparate + lngSiJiFenLeiBiaoShi;
				strSeparate=",";
			}
			if(lngWuJiFenLeiBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "WuJiFenLeiBiaoShi";
				vvalues = vvalues + strSeparate + lngWuJiFenLeiBiaoShi;
				strSeparate=",";
			}
			if(lngLiuJiFenLeiBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "LiuJiFenLeiBiaoShi";
				vvalues = vvalues + strSeparate + lngLiuJiFenLeiBiaoShi;
				strSeparate=",";
			}
			if(lngFangWenRenShu != -1)
			{
				vfields = vfields + strSeparate + "FangWenRenShu";
				vvalues = vvalues + strSeparate + lngFangWenRenShu;
				strSeparate=",";
			}
			if(lngJiLuLeiXing != -1)
			{
				vfields = vfields + strSeparate + "JiLuLeiXing";
				vvalues = vvalues + strSeparate + lngJiLuLeiXing;
				strSeparate=",";
			}
			// Text goes in single quotes after SqlText. A null field passes the test against the
			// empty string and becomes an empty quoted literal.
			if(strMingCheng != "")
			{
				vfields = vfields + strSeparate + "MingCheng";
				vvalues = vvalues + strSeparate + "'" + SqlText(strMingCheng) + "'";
				strSeparate=",";
			}
			if(strFuWuQiBiaoShi != "")
			{
				vfields = vfields + strSeparate + "FuWuQiBiaoShi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strFuWuQiBiaoShi) + "'";
				strSeparate=",";
			}
			if(strBiaoMingCheng != "")
			{
				vfields = vfields + strSeparate + "BiaoMingCheng";
				vvalues = vvalues + strSeparate + "'" + SqlText(strBiaoMingCheng) + "'";
				strSeparate=",";
			}
			if(strLianJieDiZhi != "")
			{
				vfields = vfields + strSeparate + "LianJieDiZhi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strLianJieDiZhi) + "'";
				strSeparate=",";
			}
			if(strFenLeiWenJian != "")
			{
				vfields = vfields + strSeparate + "FenLeiWenJian";
				vvalues = vvalues + strSeparate + "'" + SqlText(strFenLeiWenJian) + "'";
				strSeparate=",";
			}
			if(strLanMuWenJian != "")
			{
				vfields = vfields + strSeparate + "LanMuWenJian";
				vvalues = vvalues + strSeparate + "'" + SqlText(strLanMuWenJian) + "'";
				strSeparate=",";
			}
			if(strShengChengShuDiZhi != "")
			{
				vfields = vfields + strSeparate + "ShengChengShuDiZhi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strShengChengShuDiZhi) + "'";
				strSeparate=",";
			}
			if(strMoRenShuDiZhi != "")
			{
				vfields = vfields + strSeparate + "MoRenShuDiZhi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strMoRenShuDiZhi) + "'";
				strSeparate=",";
			}
			if(strMoRenLieBiaoDiZhi != "")
			{
				vfields = vfields + strSeparate + "MoRenLieBiaoDiZhi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strMoRenLieBiaoDiZhi) + "'";
				strSeparate=",";
			}
			if(lngDaoHangBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "DaoHangBiaoShi";
				vvalues = vvalues + strSeparate + lngDaoHangBiaoShi;
				strSeparate=",";
			}
			if(lngShiFouJiaMi != -1)
			{
				vfields = vfields + strSeparate + "ShiFouJiaMi";
				vvalues = vvalues + strSeparate + lngShiFouJiaMi;
				strSeparate=",";
			}
			if(lngKuangJiaMoShi != -1)
			{
				vfields = vfields + strSeparate + "KuangJiaMoShi";
				vvalues = vvalues + strSeparate + lngKuangJiaMoShi;
				strSeparate=",";
			}
			if(lngCiXu != -1)
			{
				vfields = vfields + strSeparate + "CiXu";
				vvalues = vvalues + strSeparate + lngCiXu;
				strSeparate=",";
			}
			if(strTuBiao != "")
			{
				vfields = vfields + strSeparate + "TuBiao";
				vvalues = vvalues + strSeparate + "'" + SqlText(strTuBiao) + "'";
				strSeparate=",";
			}
			if(strXinXiLeiXing != "")
			{
				vfields = vfields + strSeparate + "XinXiLeiXing";
				vvalues = vvalues + strSeparate + "'" + SqlText(strXinXiLeiXing) + "'";
				strSeparate=",";
			}
			if(strXinXiKuoZhan != "")
			{
				vfields = vfields + strSeparate + "XinXiKuoZhan";
				vvalues = vvalues + strSeparate + "'" + SqlText(strXinXiKuoZhan) + "'";
				strSeparate=",";
			}
			if(lngBanBenHao != -1)
			{
				vfields = vfields + strSeparate + "BanBenHao";
				vvalues = vvalues + strSeparate + lngBanBenHao;
				strSeparate=",";
			}
			if(strBeiYongZiFu != "")
			{
				vfields = vfields + strSeparate + "BeiYongZiFu";
				vvalues = vvalues + strSeparate + "'" + SqlText(strBeiYongZiFu) + "'";
				strSeparate=",";
			}
			if(lngBeiYongZi != -1)
			{
				vfields = vfields + strSeparate + "BeiYongZi";
				vvalues = vvalues + strSeparate + lngBeiYongZi;
				strSeparate=",";
			}
			if(strZiFuCanShu != "")
			{
				vfields = vfields + strSeparate + "ZiFuCanShu";
				vvalues = vvalues + strSeparate + "'" + SqlText(strZiFuCanShu) + "'";
				strSeparate=",";
			}
			if(lngDaKaiFangShi != -1)
			{
				vfields = vfields + strSeparate + "DaKaiFangShi";
				vvalues = vvalues + strSeparate + lngDaKaiFangShi;
				strSeparate=",";
			}
			if(lngXianShi != -1)
			{
				vfields = vfields + strSeparate + "XianShi";
				vvalues = vvalues + strSeparate + lngXianShi;
				strSeparate=",";
			}
			if(strXianShiQuanXian != "")
			{
				vfields = vfields + strSeparate + "XianShiQuanXian";
				vvalues = vvalues + strSeparate + "'" + SqlText(strXianShiQuanXian) + "'";
				strSeparate=",";
			}
			if(lngBangZhuBiaoShi != -1)
			{
				vfields = vfields + strSeparate + "BangZhuBiaoShi";
				vvalues = vvalues + strSeparate + lngBangZhuBiaoShi;
				strSeparate=",";
			}
			if(strGuanJianCi != "")
			{
				vfields = vfields + strSeparate + "GuanJianCi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strGuanJianCi) + "'";
				strSeparate=",";
			}
			if(strQiRiQi != "")
			{
				vfields = vfields + strSeparate + "QiRiQi";
				vvalues = vvalues + strSeparate + "'" + SqlText(strQiRiQi) + "'";
				strSeparate=",";
			}
			// With HangBiaoShi 5 and MingCheng A'B as the only set fields, the result is " Insert
			// into G_ShouYeFenLei (HangBiaoShi,MingCheng) values(5,'A''B')".
			string tsql = " Insert into G_ShouYeFenLei (" + vfields + ")";
			tsql =tsql + " values("+ vvalues + ")";
			return tsql;
		}

		/// <summary>
		/// Builds, but does not run, an UPDATE that assigns every column. Numeric fields go in as
		/// they are, -1 included, while empty text becomes null, unlike InsertSQL, which leaves
		/// both out.
		/// </summary>
		public virtual string UpdateSQL()
		{
			string strSeparate="";
			string tsql = " update G_ShouYeFenLei set ";
			// HangBiaoShi is set to its own value, and the WHERE clause matches the same field, so
			// the statement never moves a row to another identifier.
			tsql = tsql + strSeparate + "HangBiaoShi";
			tsql = tsql + "=" + lngHangBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "BiaoShi";
			tsql = tsql + "=" + lngBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "YiJiFenLeiBiaoShi";
			tsql = tsql + "=" + lngYiJiFenLeiBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "ErJiFenLeiBiaoShi";
			tsql = tsql + "=" + lngErJiFenLeiBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "SanJiFenLeiBiaoShi";
			tsql = tsql + "=" + lngSanJiFenLeiBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "SiJiFenLeiBiaoShi";
			tsql = tsql + "=" + lngSiJiFenLeiBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "WuJiFenLeiBiaoShi";
			tsql = tsql + "=" + lngWuJiFenLeiBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "LiuJiFenLeiBiaoShi";
			tsql = tsql + "=" + lngLiuJiFenLeiBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "FangWenRenShu";
			tsql = tsql + "=" + lngFangWenRenShu;
			strSeparate=",";
			tsql = tsql + strSeparate + "JiLuLeiXing";
			tsql = tsql + "=" + lngJiLuLeiXing;
			strSeparate=",";
			// Each text column is either a quoted, escaped value or the literal null. For example,
			// MingCheng "" gives MingCheng=null, and MingCheng "X" gives MingCheng='X'.
			if(strMingCheng != "")
			{
				tsql = tsql + strSeparate + "MingCheng";
				tsql = tsql + "='" + SqlText(strMingCheng) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "MingCheng";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strFuWuQiBiaoShi != "")
			{
				tsql = tsql + strSeparate + "FuWuQiBiaoShi";
				tsql = tsql + "='" + SqlText(strFuWuQiBiaoShi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "FuWuQiBiaoShi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strBiaoMingCheng != "")
			{
				tsql = tsql + strSeparate + "BiaoMingCheng";
				tsql = tsql + "='" + SqlText(strBiaoMingCheng) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "BiaoMingCheng";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strLianJieDiZhi != "")
			{
				tsql = tsql + strSeparate + "LianJieDiZhi";
				tsql = tsql + "='" + SqlText(strLianJieDiZhi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "LianJieDiZhi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strFenLeiWenJian != "")
			{
				tsql = tsql + strSeparate + "FenLeiWenJian";
				tsql = tsql + "='" + SqlText(strFenLeiWenJian) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "FenLeiWenJian";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strLanMuWenJian != "")
			{
				tsql = tsql + strSeparate + "LanMuWenJian";
				tsql = tsql + "='" + SqlText(strLanMuWenJian) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "LanMuWenJian";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strShengChengShuDiZhi != "")
			{
				tsql = tsql + strSeparate + "ShengChengShuDiZhi";
				tsql = tsql + "='" + SqlText(strShengChengShuDiZhi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "ShengChengShuDiZhi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strMoRenShuDiZhi != "")
			{
				tsql = tsql + strSeparate + "MoRenShuDiZhi";
				tsql = tsql + "='" + SqlText(strMoRenShuDiZhi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "MoRenShuDiZhi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strMoRenLieBiaoDiZhi != "")
			{
				tsql = tsql + strSeparate + "MoRenLieBiaoDiZhi";
				tsql = tsql + "='" + SqlText(strMoRenLieBiaoDiZhi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "MoRenLieBiaoDiZhi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			// No marker check on numbers here: a CiXu of -1 is written as CiXu=-1, not as null.
			tsql = tsql + strSeparate + "DaoHangBiaoShi";
			tsql = tsql + "=" + lngDaoHangBiaoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "ShiFouJiaMi";
			tsql = tsql + "=" + lngShiFouJiaMi;
			strSeparate=",";
			tsql = tsql + strSeparate + "KuangJiaMoShi";
			tsql = tsql + "=" + lngKuangJiaMoShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "CiXu";
			tsql = tsql + "=" + lngCiXu;
			strSeparate=",";
			if(strTuBiao != "")
			{
				tsql = tsql + strSeparate + "TuBiao";
				tsql = tsql + "='" + SqlText(strTuBiao) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "TuBiao";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strXinXiLeiXing != "")
			{
				tsql = tsql + strSeparate + "XinXiLeiXing";
				tsql = tsql + "='" + SqlText(strXinXiLeiXing) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "XinXiLeiXing";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strXinXiKuoZhan != "")
			{
				tsql = tsql + strSeparate + "XinXiKuoZhan";
				tsql = tsql + "='" + SqlText(strXinXiKuoZhan) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "XinXiKuoZhan";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			tsql = tsql + strSeparate + "BanBenHao";
			tsql = tsql + "=" + lngBanBenHao;
			strSeparate=",";
			if(strBeiYongZiFu != "")
			{
				tsql = tsql + strSeparate + "BeiYongZiFu";
				tsql = tsql + "='" + SqlText(strBeiYongZiFu) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "BeiYongZiFu";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			tsql = tsql + strSeparate + "BeiYongZi";
			tsql = tsql + "=" + lngBeiYongZi;
			strSeparate=",";
			if(strZiFuCanShu != "")
			{
				tsql = tsql + strSeparate + "ZiFuCanShu";
				tsql = tsql + "='" + SqlText(strZiFuCanShu) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "ZiFuCanShu";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			tsql = tsql + strSeparate + "DaKaiFangShi";
			tsql = tsql + "=" + lngDaKaiFangShi;
			strSeparate=",";
			tsql = tsql + strSeparate + "XianShi";
			tsql = tsql + "=" + lngXianShi;
			strSeparate=",";
			if(strXianShiQuanXian != "")
			{
				tsql = tsql + strSeparate + "XianShiQuanXian";
				tsql = tsql + "='" + SqlText(strXianShiQuanXian) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "XianShiQuanXian";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			tsql = tsql + strSeparate + "BangZhuBiaoShi";
			tsql = tsql + "=" + lngBangZhuBiaoShi;
			strSeparate=",";
			if(strGuanJianCi != "")
			{
				tsql = tsql + strSeparate + "GuanJianCi";
				tsql = tsql + "='" + SqlText(strGuanJianCi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "GuanJianCi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			if(strQiRiQi != "")
			{
				tsql = tsql + strSeparate + "QiRiQi";
				tsql = tsql + "='" + SqlText(strQiRiQi) + "'";
				strSeparate=",";
			}
			else
			{
				tsql = tsql + strSeparate + "QiRiQi";
				tsql = tsql + "=null";
				strSeparate=",";
			}
			// The target row is the one in lngHangBiaoShi; with -1 the statement matches only a
			// row whose HangBiaoShi is -1.
			tsql =tsql + " where HangBiaoShi=" + lngHangBiaoShi; 
			return tsql;
		}
		/// <summary>
		/// Writes the fields through a DataSet and the adapter behind CDBBase, adding a row when
		/// none is found and changing the found row otherwise. Returns the empty string on success
		/// or a caught exception's message.
		/// </summary>
		public string SaveData()
		{
			try
			{
				DataSet tDataset = null;
		    	string sSQL	="";
				// WHERE 1=2 matches nothing, so the query returns only the table's columns, which
				// gives an empty table to add the new row to.
				if (isNew)
				{
					sSQL = "SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi"+
							" ,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FangWenRenShu,JiLuLeiXing"+
							" ,MingCheng,FuWuQiBiaoShi,BiaoMingCheng,LianJieDiZhi,FenLeiWenJian"+
							" ,LanMuWenJian,ShengChengShuDiZhi,MoRenShuDiZhi,MoRenLieBiaoDiZhi,DaoHangBiaoShi"+
							" ,ShiFouJiaMi,KuangJiaMoShi,CiXu,TuBiao,XinXiLeiXing"+
							" ,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,ZiFuCanShu"+
							" ,DaKaiFangShi,XianShi,XianShiQuanXian,BangZhuBiaoShi,GuanJianCi"+
							" ,QiRiQi"+
							" FROM G_ShouYeFenLei WHERE 1=2 ";
                }
				else
				{
					// For a loaded object, the existing row is fetched by its HangBiaoShi so its
					// values can be overwritten in place.
					sSQL = "SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi" +
							" ,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FangWenRenShu,JiLuLeiXing" +
							" ,MingCheng,FuWuQiBiaoShi,BiaoMingCheng,LianJieDiZhi,FenLeiWenJian" +
							" ,LanMuWenJian,ShengChengShuDiZhi,MoRenShuDiZhi,MoRenLieBiaoDiZhi,DaoHangBiaoShi" +
							" ,ShiFouJiaMi,KuangJiaMoShi,CiXu,TuBiao,XinXiLeiXing" +
							" ,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,ZiFuCanShu" +
							" ,DaKaiFangShi,XianShi,XianShiQuanXian,BangZhuBiaoShi,GuanJianCi" +
							" ,QiRiQi" +
							" FROM G_ShouYeFenLei WHERE HangBiaoShi="+lngHangBiaoShi.ToString() ;
				}
				// One connection serves the query, the identifier fetch, the parent lookup's own
				// connection aside, and the final update, and is closed only after UpdateDataSet.
				CDBBase tCDBBase = new CDBBase(strCurFuWuQiBiaoShi);
                tCDBBase.DataAccessManage.Open();
                tDataset = tCDBBase.DataAccessManage.ExecuteDataset(sSQL, "G_ShouYeFenLei");
                DataRow drTemp = null;
                // No rows means a new row is needed. This happens for a new object and also for a
                // loaded one whose row is no longer in the table, which then gets a fresh
                // identifier instead of its old one.
                if (tDataset.Tables[0].Rows.Count < 1)
                {
                    lngHangBiaoShi = tCDBBase.GetMaxHangBiaoShi("G_ShouYeFenLei");
                    // A new row gets the same value in BiaoShi as in HangBiaoShi, whatever BiaoShi
                    // held before.
                    lngBiaoShi = lngHangBiaoShi;
                    // NewRow gives a detached row with the table's schema; it joins the table only
                    // at the Rows.Add further down.
                    drTemp = tDataset.Tables[0].NewRow();
                    CShouYeFenLei ParentShouYeFenLei = new CShouYeFenLei(strCurFuWuQiBiaoShi);
                    // A parent counts only when the text is neither empty nor "-1"; any other text
                    // must parse as a long or the exception ends the save with its message.
                    if (strPareHangBiaoShi != "" && strPareHangBiaoShi != "-1")
                    {
                        // The parent's OpenData result is not checked. If the parent row is
                        // missing, its six level fields stay -1, so the first level below becomes
                        // this row's HangBiaoShi, as with no parent.
                        ParentShouYeFenLei.OpenData(Convert.ToInt64(strPareHangBiaoShi));
                        YiJiFenLeiBiaoShi = ParentShouYeFenLei.YiJiFenLeiBiaoShi;
                        ErJiFenLeiBiaoShi = ParentShouYeFenLei.ErJiFenLeiBiaoShi;
                        SanJiFenLeiBiaoShi = ParentShouYeFenLei.SanJiFenLeiBiaoShi;
                        SiJiFenLeiBiaoShi = ParentShouYeFenLei.SiJiFenLeiBiaoShi;
                        WuJiFenLeiBiaoShi = ParentShouYeFenLei.WuJiFenLeiBiaoShi;
                        LiuJiFenLeiBiaoShi = ParentShouYeFenLei.LiuJiFenLeiBiaoShi;

                        // The new row copies the parent's six level values and fills the first one
                        // still at -1 with its own HangBiaoShi. For example, a parent with 3 and 7
                        // in the first two and -1 elsewhere, and a new HangBiaoShi of 12, gives 3,
                        // 7, 12, -1, -1, -1. If all six are already set, none of them change.
                        if (YiJiFenLeiBiaoShi == -1)
                        {
                            YiJiFenLeiBiaoShi = lngHangBiaoShi;
                        }
                        else if (ErJiFenLeiBiaoShi == -1)
                        {
                            ErJiFenLeiBiaoShi = lngHangBiaoShi;
                        }
                        else if (SanJiFenLeiBiaoShi == -1)
                        {
                            SanJiFenLeiBiaoShi = lngHangBiaoShi;
                        }
                        else if (SiJiFenLeiBiaoShi == -1)
                        {
                            SiJiFenLeiBiaoShi = lngHangBiaoShi;
                        }
                        else if (WuJiFenLeiBiaoShi == -1)
                        {
                            WuJiFenLeiBiaoShi = lngHangBiaoShi;
                        }
                        else if (LiuJiFenLeiBiaoShi == -1)
                        {
                            LiuJiFenLeiBiaoShi = lngHangBiaoShi;
                        }
                    }
                    else
                    {
                        // Without a parent, the row puts its own HangBiaoShi in the first level,
                        // and the other five keep whatever the object held.
                        YiJiFenLeiBiaoShi = lngHangBiaoShi;
                    }
                }
                else
                {
                    // An existing row keeps its level values from the object as loaded; the parent
                    // identifier is not read on this path.
                    drTemp = tDataset.Tables[0].Rows[0];
                }
				// Every field is written as text, and the DataRow converts it to each column's
				// type. A -1 goes in as -1, and an empty string goes in as empty text, not null.
				drTemp["HangBiaoShi"]	= lngHangBiaoShi.ToString();
				drTemp["BiaoShi"]	= lngBiaoShi.ToString();
				drTemp["YiJiFenLeiBiaoShi"]	= lngYiJiFenLeiBiaoShi.ToString();
				drTemp["ErJiFenLeiBiaoShi"]	= lngErJiFenLeiBiaoShi.ToString();
				drTemp["SanJiFenLeiBiaoShi"]	= lngSanJiFenLeiBiaoShi.ToString();
				drTemp["SiJiFenLeiBiaoShi"]	= lngSiJiFenLeiBiaoShi.ToString();
				drTemp["WuJiFenLeiBiaoShi"]	= lngWuJiFenLeiBiaoShi.ToString();
				drTemp["LiuJiFenLeiBiaoShi"]	= lngLiuJiFenLeiBiaoShi.ToString();
				drTemp["FangWenRenShu"]	= lngFangWenRenShu.ToString();
				drTemp["JiLuLeiXing"]	= lngJiLuLeiXing.ToString();
				drTemp["MingCheng"]	= strMingCheng.ToString();
				drTemp["FuWuQiBiaoShi"]	= strFuWuQiBiaoShi.ToString();
				drTemp["BiaoMingCheng"]	= strBiaoMingCheng.ToString();
				drTemp["LianJieDiZhi"]	= strLianJieDiZhi.ToString();
				drTemp["FenLeiWenJian"]	= strFenLeiWenJian.ToString();
				drTemp["LanMuWenJian"]	= strLanMuWenJian.ToString();
				drTemp["ShengChengShuDiZhi"]	= strShengChengShuDiZhi.ToString();
				drTemp["MoRenShuDiZhi"]	= strMoRenShuDiZhi.ToString();
				drTemp["MoRenLieBiaoDiZhi"]	= strMoRenLieBiaoDiZhi.ToString();
				drTemp["DaoHangBiaoShi"]	= lngDaoHangBiaoShi.ToString();
				drTemp["ShiFouJiaMi"]	= lngShiFouJiaMi.ToString();
				drTemp["KuangJiaMoShi"]	= lngKuangJiaMoShi.ToString();
				drTemp["CiXu"]	= lngCiXu.ToString();
				drTemp["TuBiao"]	= strTuBiao.ToString();
				drTemp["XinXiLeiXing"]	= strXinXiLeiXing.ToString();
				drTemp["XinXiKuoZhan"]	= strXinXiKuoZhan.ToString();
				drTemp["BanBenHao"]	= lngBanBenHao.ToString();
				drTemp["BeiYongZiFu"]	= strBeiYongZiFu.ToString();
				drTemp["BeiYongZi"]	= lngBeiYongZi.ToString();
				drTemp["ZiFuCanShu"]	= strZiFuCanShu.ToString();
				drTemp["DaKaiFangShi"]	= lngDaKaiFangShi.ToString();
				drTemp["XianShi"]	= lngXianShi.ToString();
				drTemp["XianShiQuanXian"]	= strXianShiQuanXian.ToString();
				drTemp["BangZhuBiaoShi"]	= lngBangZhuBiaoShi.ToString();
				drTemp["GuanJianCi"]	= strGuanJianCi.ToString();
				// QiRiQi is the one column turned into DBNull when empty, so a blank value does
				// not have to convert to the column's type.
				if(strQiRiQi != "")
					drTemp["QiRiQi"]	= strQiRiQi.ToString();
				else
					drTemp["QiRiQi"]	= System.DBNull.Value;
				// Only the row built by NewRow is detached; a fetched row already belongs to the
				// table and must not be added twice.
				if(drTemp.RowState == DataRowState.Detached)
					tDataset.Tables[0].Rows.Add(drTemp);
                // The table name is passed for both name arguments; the adapter behind CDBBase
                // then writes the added or changed row to the database.
                tCDBBase.DataAccessManage.UpdateDataSet(tDataset, tDataset.Tables[0].TableName, tDataset.Tables[0].TableName);
                // From here on, the next SaveData takes the update path for the identifier just
                // saved.
                isNew = false;
                tCDBBase.DataAccessManage.Close();
                tCDBBase.Clear();
                tCDBBase = null;
                return "";
			}
			catch(Exception er)
			{
				return er.Message.ToString(); 
			}
		}
		/// <summary>
		/// Deletes the one row whose HangBiaoShi matches the text, inside a transaction, returning
		/// the empty string on success or a message.
		/// </summary>
		public string DeleteData(string asHangBiaoShi) 
		{ 
			CDBBase tCDBBase = new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string sSql="";
				long tlHangBiaoShi;
				// Only text that long.TryParse accepts gets past this check. Leading or trailing
				// spaces and a sign are allowed, so " 5 " passes, while "5a" and "" return the
				// fixed message before any connection is opened.
				if(asHangBiaoShi == "" || !long.TryParse(asHangBiaoShi, out tlHangBiaoShi))
					return "传入的不是有效的权限标识串！";
                tCDBBase.DataAccessManage.Open();
                tCDBBase.DataAccessManage.BeginTransaction();    
				// The caller's original text is put into the statement, not the parsed number, so
				// " 5 " becomes "HangBiaoShi = 5 ".
				sSql = "DELETE FROM G_ShouYeFenLei  WHERE HangBiaoShi =" + asHangBiaoShi.ToString();
				tCDBBase.DataAccessManage.ExecuteNonQuery(sSql);
                tCDBBase.DataAccessManage.CommitTransaction();
                tCDBBase.DataAccessManage.Close();
                tCDBBase.Clear();
                tCDBBase = null;
				return "";
			}
			catch(Exception er)
			{
                // On any caught exception, the transaction is rolled back and the connection
                // closed before the message is returned.
                tCDBBase.DataAccessManage.RollBackTransaction();
                tCDBBase.DataAccessManage.Close();
                tCDBBase.Clear();
                tCDBBase = null;
				return er.Message; 
			}
		}
		/// <summary>
		/// Deletes every row listed in a comma-separated string of HangBiaoShi values in a single
		/// statement and transaction; a bad list deletes nothing.
		/// </summary>
		public string DeleteDatas(string HangBiaoShis) 
		{ 
			CDBBase tCDBBase = new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string sSql="";
				if(HangBiaoShis == null || HangBiaoShis == "")
					return "传入的不是有效的权限标识串！";
				// Each piece between commas must parse as a long, or the whole request is refused.
				// For example, "3,8,15" passes, while "3,,8" fails on its empty middle piece and
				// deletes nothing.
				foreach(string tsHangBiaoShi in HangBiaoShis.Split(','))
				{
					long tlHangBiaoShi;
					if(!long.TryParse(tsHangBiaoShi, out tlHangBiaoShi))
						return "传入的不是有效的权限标识串！";
				}
                tCDBBase.DataAccessManage.Open();
                tCDBBase.DataAccessManage.BeginTransaction();    
				// The checked list goes into the IN clause unchanged, so "4, 9" becomes "IN (4,
				// 9)".
				sSql = "DELETE FROM G_ShouYeFenLei  WHERE HangBiaoShi in (" + HangBiaoShis.ToString() + ")";
				tCDBBase.DataAccessManage.ExecuteNonQuery(sSql);
                tCDBBase.DataAccessManage.CommitTransaction();
                tCDBBase.DataAccessManage.Close();
                tCDBBase.Clear();
                tCDBBase = null;
				return "";
			}
			catch(Exception er)
			{
                // A failed delete rolls back the whole list, so no row from it is removed.
                tCDBBase.DataAccessManage.RollBackTransaction();
                tCDBBase.DataAccessManage.Close();
                tCDBBase.Clear();
                tCDBBase = null;
				return er.Message; 
			}
		}
	}
}
