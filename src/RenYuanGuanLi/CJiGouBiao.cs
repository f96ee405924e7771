/*
 * Maps one row of table DW_JiGouBiao onto an object holding that row's 27 columns in fields, where
 * -1 or an empty string marks a value as not set. The three OpenData overloads fill the fields
 * from a query or a caller's DataRow, and NewData resets them. SaveData writes the fields back
 * through a DataSet and picks an empty or a keyed query from the isNew flag. InsertSQL and
 * UpdateSQL only build SQL text from the same fields, and DeleteData and DeleteDatas remove rows
 * by HangBiaoShi. Every method that reaches the database builds its own CDBBase from the key
 * passed to the constructor, and most report failure as a returned message, with an empty string
 * meaning success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using PRITATO.JALDADOR.Manager.Common;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	public class CJiGouBiao
	{
		/// <summary>
		/// Long fields start at -1 and string fields at an empty string. These are the "not set"
		/// markers: InsertSQL leaves out any column still holding them, and UpdateSQL turns an
		/// empty string into SQL null but writes -1 as a number.
		/// </summary>
		private long lngHangBiaoShi=-1;
		private long lngBiaoShi=-1;
		private long lngJiLuLeiXing=-1;
		private long lngKuangJiaBiaoShi=-1;
		private string strDanWeiMingCheng="";
		private string strDanWeiMiaoShu="";
		private string strDianHua="";
		private string strChuanZhen="";
		private string strBeiZhu="";
		private long lngDanWeiJiBieBiaoShi=-1;
		private string strDanWeiJiBieMingCheng="";
		private long lngDanWeiZhuangTai=-1;
		private string strDanWeiShuoMing="";
		private long lngXianShi=-1;
		private long lngZuLeiXing=-1;
		private string strBeiYongZiFu="";
		private long lngBeiYongZi=-1;
		private long lngBanBenHao=-1;
		private string strXFDanWeiMa="";
		private long lngLiJuanBiaoShi=-1;
		private string strDaZongHao="";
		private string strDanHanHao="";
		private string strJianCheng="";
		private string strDanWeiDuiZhaoMa="";
		private long lngSuoShuJiGouBiaoShi=-1;
		private string strZuZhiJiGouDaiMa="";
		private string strQianMingXinXi="";
		/// <summary>
		/// Chooses the path in SaveData. While true, SaveData asks for an empty result and inserts
		/// a new row. Once false, it looks up the row by lngHangBiaoShi. Every successful OpenData
		/// or SaveData sets it to false.
		/// </summary>
		private bool isNew=true;

		/// <summary>
		/// Key handed to each CDBBase this class creates, so every query, save and delete goes to
		/// the same place.
		/// </summary>
		private string strCurFuWuQiBiaoShi="";

		/// <summary>
		/// Only stores the key. No field is loaded here, so a fresh object holds the markers and
		/// counts as new until an OpenData call succeeds.
		/// </summary>
		public CJiGouBiao(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}
      
		/// <summary>
		/// Row key. UpdateSQL uses it in its WHERE clause, SaveData uses it to find an existing
		/// row, and a value of -1 makes InsertSQL fetch one from GetMaxHangBiaoShi.
		/// </summary>
		public long HangBiaoShi
		{
			get{return lngHangBiaoShi;}
			set{lngHangBiaoShi=value;}
		}
		public long BiaoShi
		{
			get{return lngBiaoShi;}
			set{lngBiaoShi=value;}
		}
		public long JiLuLeiXing
		{
			get{return lngJiLuLeiXing;}
			set{lngJiLuLeiXing=value;}
		}
		public long KuangJiaBiaoShi
		{
			get{return lngKuangJiaBiaoShi;}
			set{lngKuangJiaBiaoShi=value;}
		}
		public string DanWeiMingCheng
		{
			get{return strDanWeiMingCheng;}
			set{strDanWeiMingCheng=value;}
		}
		public string DanWeiMiaoShu
		{
			get{return strDanWeiMiaoShu;}
			set{strDanWeiMiaoShu=value;}
		}
		public string DianHua
		{
			get{return strDianHua;}
			set{strDianHua=value;}
		}
		public string ChuanZhen
		{
			get{return strChuanZhen;}
			set{strChuanZhen=value;}
		}
		public string BeiZhu
		{
			get{return strBeiZhu;}
			set{strBeiZhu=value;}
		}
		public long DanWeiJiBieBiaoShi
		{
			get{return lngDanWeiJiBieBiaoShi;}
			set{lngDanWeiJiBieBiaoShi=value;}
		}
		public string DanWeiJiBieMingCheng
		{
			get{return strDanWeiJiBieMingCheng;}
			set{strDanWeiJiBieMingCheng=value;}
		}
		public long DanWeiZhuangTai
		{
			get{return lngDanWeiZhuangTai;}
			set{lngDanWeiZhuangTai=value;}
		}
		public string DanWeiShuoMing
		{
			get{return strDanWeiShuoMing;}
			set{strDanWeiShuoMing=value;}
		}
		public long XianShi
		{
			get{return lngXianShi;}
			set{lngXianShi=value;}
		}
		public long ZuLeiXing
		{
			get{return lngZuLeiXing;}
			set{lngZuLeiXing=value;}
		}
		public string BeiYongZiFu
		{
			get{return strBeiYongZiFu;}
			set{strBeiYongZiFu=value;}
		}
		public long BeiYongZi
		{
			get{return lngBeiYongZi;}
			set{lngBeiYongZi=value;}
		}
		public long BanBenHao
		{
			get{return lngBanBenHao;}
			set{lngBanBenHao=value;}
		}
		public string XFDanWeiMa
		{
			get{return strXFDanWeiMa;}
			set{strXFDanWeiMa=value;}
		}
		public long LiJuanBiaoShi
		{
			get{return lngLiJuanBiaoShi;}
			set{lngLiJuanBiaoShi=value;}
		}
		public string DaZongHao
		{
			get{return strDaZongHao;}
			set{strDaZongHao=value;}
		}
		public string DanHanHao
		{
			get{return strDanHanHao;}
			set{strDanHanHao=value;}
		}
		public string JianCheng
		{
			get{return strJianCheng;}
			set{strJianCheng=value;}
		}
		public string DanWeiDuiZhaoMa
		{
			get{return strDanWeiDuiZhaoMa;}
			set{strDanWeiDuiZhaoMa=value;}
		}
		public long SuoShuJiGouBiaoShi
		{
			get{return lngSuoShuJiGouBiaoShi;}
			set{lngSuoShuJiGouBiaoShi=value;}
		}
		public string ZuZhiJiGouDaiMa
		{
			get{return strZuZhiJiGouDaiMa;}
			set{strZuZhiJiGouDaiMa=value;}
		}
		public string QianMingXinXi
		{
			get{return strQianMingXinXi;}
			set{strQianMingXinXi=value;}
		}
		/// <summary>
		/// Setting this to false on an object that was never loaded makes SaveData query by
		/// HangBiaoShi instead of starting a new row.
		/// </summary>
		public bool BisNew
		{
			get{return isNew;}
			set{isNew=value;}
		}

		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. A'B
		/// becomes A''B, which InsertSQL and UpdateSQL then wrap as 'A''B'. A null passes through
		/// as null.
		/// </summary>
		private static string SqlText(string asText)
		{
			if(asText==null){return null;}
			return asText.Replace("'","''");
		}
				
		/// <summary>
		/// Puts every column field back to its marker and sets isNew, so the next SaveData inserts.
		/// Use it before reusing an object for another record, because the OpenData overloads do
		/// not clear fields the source row leaves empty.
		/// </summary>
		public string NewData()
		{
			try
			{
				isNew = true;
				lngHangBiaoShi=-1;
				lngBiaoShi=-1;
				lngJiLuLeiXing=-1;
				lngKuangJiaBiaoShi=-1;
				strDanWeiMingCheng="";
				strDanWeiMiaoShu="";
				strDianHua="";
				strChuanZhen="";
				strBeiZhu="";
				lngDanWeiJiBieBiaoShi=-1;
				strDanWeiJiBieMingCheng="";
				lngDanWeiZhuangTai=-1;
				strDanWeiShuoMing="";
				lngXianShi=-1;
				lngZuLeiXing=-1;
				strBeiYongZiFu="";
				lngBeiYongZi=-1;
				lngBanBenHao=-1;
				strXFDanWeiMa="";
				lngLiJuanBiaoShi=-1;
				strDaZongHao="";
				strDanHanHao="";
				strJianCheng="";
				strDanWeiDuiZhaoMa="";
				lngSuoShuJiGouBiaoShi=-1;
				strZuZhiJiGouDaiMa="";
				strQianMingXinXi="";
				return "";
			}
			catch(Exception E)
			{
				return E.Message;
			}
		}
		/// <summary>
		/// Loads the first row whose BiaoShi column equals the parsed text. Unlike the long
		/// overload, it matches BiaoShi rather than HangBiaoShi. Returns an empty string on
		/// success, the licence message if the check fails, or the not-found message for the text
		/// "-1", text that does not parse, or no match.
		/// </summary>
		public string OpenData(string asBiaoShi)
		{
			// The licence check runs before any input check, and any non-empty result from it is
			// returned as is.
			CProductLicence mProductLicence = new CProductLicence();
			string strTempMsg = mProductLicence.CheckLicence();

			if( strTempMsg!="" ) { return strTempMsg;}

			// Only the exact text "-1" is stopped here. Text with spaces around it still parses to
			// -1 below and is sent to the query.
			if(asBiaoShi=="-1"){return "该标识不存在！";}

			long lngTempBiaoShi;
			// Only the parsed number goes into the SQL text, never the caller's raw string.
			if(!long.TryParse(asBiaoShi,out lngTempBiaoShi)){return "该标识不存在！";}

			DataSet ds=null;
 			string strSQLTemp=								
				" SELECT "+
				"HangBiaoShi,"+
				"BiaoShi,"+
				"JiLuLeiXing,"+
				"KuangJiaBiaoShi,"+
				"DanWeiMingCheng,"+
				"DanWeiMiaoShu,"+
				"DianHua,"+
				"ChuanZhen,"+
				"BeiZhu,"+
				"DanWeiJiBieBiaoShi,"+
				"DanWeiJiBieMingCheng,"+
				"DanWeiZhuangTai,"+
				"DanWeiShuoMing,"+
				"XianShi,"+
				"ZuLeiXing,"+
				"BeiYongZiFu,"+
				"BeiYongZi,"+
				"BanBenHao,"+
				"XFDanWeiMa,"+
				"LiJuanBiaoShi,"+
				"DaZongHao,"+
				"DanHanHao,"+
				"JianCheng,"+
				"DanWeiDuiZhaoMa,"+
				"SuoShuJiGouBiaoShi,"+
				"ZuZhiJiGouDaiMa,"+
				"QianMingXinXi"+
				" FROM DW_JiGouBiao WHERE BiaoShi="+lngTempBiaoShi.ToString()+" Order By BiaoShi ";
			// The connection is opened, queried, closed and cleared before the try block. An
			// exception raised while querying therefore reaches the caller instead of coming back
			// as a message.
			CDBBase DBBaseTemp=new CDBBase(strCurFuWuQiBiaoShi);
			DBBaseTemp.DataAccessManage.Open();
			ds=DBBaseTemp.DataAccessManage.ExecuteDataset(strSQLTemp,"DW_JiGouBiao");
			DBBaseTemp.DataAccessManage.Close();
			DBBaseTemp.Clear();			DBBaseTemp=null;

			
			try
			{
				// If more than one row matches, only the first row returned is loaded.
				if (ds!=null && ds.Tables[0].Rows.Count>0)
				{
					DataRow tmpRow=ds.Tables[0].Rows[0];
					// Each column is copied only when it is neither DBNull nor empty. Otherwise
					// the field keeps its current value, which after NewData or a fresh construct
					// is the marker, but after an earlier load is that load's value.
					if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
					{
						// Convert.ToInt64 throws on non-numeric text. The catch then returns the
						// message, and the fields copied before that column keep their new values.
						lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if(tmpRow["BiaoShi"]!=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
					{
						lngBiaoShi=System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}
					if(tmpRow["JiLuLeiXing"]!=System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
					{
						lngJiLuLeiXing=System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
					}
					if(tmpRow["KuangJiaBiaoShi"]!=System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString()!="")
					{
						lngKuangJiaBiaoShi=System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());
					}
					if(tmpRow["DanWeiMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiMingCheng"].ToString()!="")
					{
						strDanWeiMingCheng=tmpRow["DanWeiMingCheng"].ToString();
					}
					if(tmpRow["DanWeiMiaoShu"]!=System.DBNull.Value && tmpRow["DanWeiMiaoShu"].ToString()!="")
					{
						strDanWeiMiaoShu=tmpRow["DanWeiMiaoShu"].ToString();
					}
					if(tmpRow["DianHua"]!=System.DBNull.Value && tmpRow["DianHua"].ToString()!="")
					{
						strDianHua=tmpRow["DianHua"].ToString();
					}
					if(tmpRow["ChuanZhen"]!=System.DBNull.Value && tmpRow["ChuanZhen"].ToString()!="")
					{
						strChuanZhen=tmpRow["ChuanZhen"].ToString();
					}
					if(tmpRow["BeiZhu"]!=System.DBNull.Value && tmpRow["BeiZhu"].ToString()!="")
					{
						strBeiZhu=tmpRow["BeiZhu"].ToString();
					}
					if(tmpRow["DanWeiJiBieBiaoShi"]!=System.DBNull.Value && tmpRow["DanWeiJiBieBiaoShi"].ToString()!="")
					{
						lngDanWeiJiBieBiaoShi=System.Convert.ToInt64(tmpRow["DanWeiJiBieBiaoShi"].ToString());
					}
					if(tmpRow["DanWeiJiBieMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiJiBieMingCheng"].ToString()!="")
					{
						strDanWeiJiBieMingCheng=tmpRow["DanWeiJiBieMingCheng"].ToString();
					}
					if(tmpRow["DanWeiZhuangTai"]!=System.DBNull.Value && tmpRow["DanWeiZhuangTai"].ToString()!="")
					{
						lngDanWeiZhuangTai=System.Convert.ToInt64(tmpRow["DanWeiZhuangTai"].ToString());
					}
					if(tmpRow["DanWeiShuoMing"]!=System.DBNull.Value && tmpRow["DanWeiShuoMing"].ToString()!="")
					{
						strDanWeiShuoMing=tmpRow["DanWeiShuoMing"].ToString();
					}
					if(tmpRow["XianShi"]!=System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
					{
						lngXianShi=System.Convert.ToInt64(tmpRow["XianShi"].ToString());
					}
					if(tmpRow["ZuLeiXing"]!=System.DBNull.Value && tmpRow["ZuLeiXing"].ToString()!="")
					{
						lngZuLeiXing=System.Convert.ToInt64(tmpRow["ZuLeiXing"].ToString());
					}
					if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
					{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
					}
					if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
					{
						lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
					{
						lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					if(tmpRow["XFDanWeiMa"]!=System.DBNull.Value && tmpRow["XFDanWeiMa"].ToString()!="")
					{
						strXFDanWeiMa=tmpRow["XFDanWeiMa"].ToString();
					}
					if(tmpRow["LiJuanBiaoShi"]!=System.DBNull.Value && tmpRow["LiJuanBiaoShi"].ToString()!="")
					{
						lngLiJuanBiaoShi=System.Convert.ToInt64(tmpRow["LiJuanBiaoShi"].ToString());
					}
					if(tmpRow["DaZongHao"]!=System.DBNull.Value && tmpRow["DaZongHao"].ToString()!="")
					{
						strDaZongHao=tmpRow["DaZongHao"].ToString();
					}
					if(tmpRow["DanHanHao"]!=System.DBNull.Value && tmpRow["DanHanHao"].ToString()!="")
					{
						strDanHanHao=tmpRow["DanHanHao"].ToString();
					}
					if(tmpRow["JianCheng"]!=System.DBNull.Value && tmpRow["JianCheng"].ToString()!="")
					{
						strJianCheng=tmpRow["JianCheng"].ToString();
					}
					if(tmpRow["DanWeiDuiZhaoMa"]!=System.DBNull.Value && tmpRow["DanWeiDuiZhaoMa"].ToString()!="")
					{
						strDanWeiDuiZhaoMa=tmpRow["DanWeiDuiZhaoMa"].ToString();
					}
					if(tmpRow["SuoShuJiGouBiaoShi"]!=System.DBNull.Value && tmpRow["SuoShuJiGouBiaoShi"].ToString()!="")
					{
						lngSuoShuJiGouBiaoShi=System.Convert.ToInt64(tmpRow["SuoShuJiGouBiaoShi"].ToString());
					}
					if(tmpRow["ZuZhiJiGouDaiMa"]!=System.DBNull.Value && tmpRow["ZuZhiJiGouDaiMa"].ToString()!="")
					{
						strZuZhiJiGouDaiMa=tmpRow["ZuZhiJiGouDaiMa"].ToString();
					}
					if(tmpRow["QianMingXinXi"]!=System.DBNull.Value && tmpRow["QianMingXinXi"].ToString()!="")
					{
						strQianMingXinXi=tmpRow["QianMingXinXi"].ToString();
					}

					tmpRow=null;
				}
				else{return "该标识不存在！";}
				// Reached only when a row was found. Marking the object as not new makes the next
				// SaveData update this row by its HangBiaoShi.
				ds=null;
				isNew = false;
				return "";
			}
			catch(Exception E){return E.Message.ToString();}
		}
		/// <summary>
		/// Loads the row whose HangBiaoShi equals the argument, with the same checks, copy rules
		/// and results as the string overload. The not-found text here names the row key.
		/// </summary>
		public string OpenData(long alHangBiaoShi)
		{
			CProductLicence mProductLicence = new CProductLicence();
			string strTempMsg = mProductLicence.CheckLicence();

			if( strTempMsg!="" ) { return strTempMsg;}

			// The field is set before the -1 check and before the query. When no row matches,
			// lngHangBiaoShi still holds the requested value even though the method reports
			// failure.
			lngHangBiaoShi=alHangBiaoShi;
			if(lngHangBiaoShi==-1){return "该行标识不存在！";}

			DataSet ds=null;
 			string strSQLTemp=								
				" SELECT "+
				"HangBiaoShi,"+
				"BiaoShi,"+
				"JiLuLeiXing,"+
				"KuangJiaBiaoShi,"+
				"DanWeiMingCheng,"+
				"DanWeiMiaoShu,"+
				"DianHua,"+
				"ChuanZhen,"+
				"BeiZhu,"+
				"DanWeiJiBieBiaoShi,"+
				"DanWeiJiBieMingCheng,"+
				"DanWeiZhuangTai,"+
				"DanWeiShuoMing,"+
				"XianShi,"+
				"ZuLeiXing,"+
				"BeiYongZiFu,"+
				"BeiYongZi,"+
				"BanBenHao,"+
				"XFDanWeiMa,"+
				"LiJuanBiaoShi,"+
				"DaZongHao,"+
				"DanHanHao,"+
				"JianCheng,"+
				"DanWeiDuiZhaoMa,"+
				"SuoShuJiGouBiaoShi,"+
				"ZuZhiJiGouDaiMa,"+
				"QianMingXinXi"+
				" FROM DW_JiGouBiao WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
			// As in the string overload, an exception from this query step is not caught and
			// reaches the caller.
			CDBBase DBBaseTemp=new CDBBase(strCurFuWuQiBiaoShi);
			DBBaseTemp.DataAccessManage.Open();
			ds=DBBaseTemp.DataAccessManage.ExecuteDataset(strSQLTemp,"DW_JiGouBiao");
			DBBaseTemp.DataAccessManage.Close();
			DBBaseTemp.Clear();			DBBaseTemp=null;

			try
			{
				// HangBiaoShi is used as the row key, so at most the first returned row is copied.
				if (ds!=null && ds.Tables[0].Rows.Count>0)
				{
					DataRow tmpRow=ds.Tables[0].Rows[0];
					if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
					{
						lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if(tmpRow["BiaoShi"]!=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
					{
						lngBiaoShi=System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}
					if(tmpRow["JiLuLeiXing"]!=System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
					{
						lngJiLuLeiXing=System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
					}
					if(tmpRow["KuangJiaBiaoShi"]!=System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString()!="")
					{
						lngKuangJiaBiaoShi=System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());
					}
					if(tmpRow["DanWeiMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiMingCheng"].ToString()!="")
					{
						strDanWeiMingCheng=tmpRow["DanWeiMingCheng"].ToString();
					}
					if(tmpRow["DanWeiMiaoShu"]!=System.DBNull.Value && tmpRow["DanWeiMiaoShu"].ToString()!="")
					{
						strDanWeiMiaoShu=tmpRow["DanWeiMiaoShu"].ToString();
					}
					if(tmpRow["DianHua"]!=System.DBNull.Value && tmpRow["DianHua"].ToString()!="")
					{
						strDianHua=tmpRow["DianHua"].ToString();
					}
					if(tmpRow["ChuanZhen"]!=System.DBNull.Value && tmpRow["ChuanZhen"].ToString()!="")
					{
						strChuanZhen=tmpRow["ChuanZhen"].ToString();
					}
					if(tmpRow["BeiZhu"]!=System.DBNull.Value && tmpRow["BeiZhu"].ToString()!="")
					{
						strBeiZhu=tmpRow["BeiZhu"].ToString();
					}
					if(tmpRow["DanWeiJiBieBiaoShi"]!=System.DBNull.Value && tmpRow["DanWeiJiBieBiaoShi"].ToString()!="")
					{
						lngDanWeiJiBieBiaoShi=System.Convert.ToInt64(tmpRow["DanWeiJiBieBiaoShi"].ToString());
					}
					if(tmpRow["DanWeiJiBieMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiJiBieMingCheng"].ToString()!="")
					{
						strDanWeiJiBieMingCheng=tmpRow["DanWeiJiBieMingCheng"].ToString();
					}
					if(tmpRow["DanWeiZhuangTai"]!=System.DBNull.Value && tmpRow["DanWeiZhuangTai"].ToString()!="")
					{
						lngDanWeiZhuangTai=System.Convert.ToInt64(tmpRow["DanWeiZhuangTai"].ToString());
					}
					if(tmpRow["DanWeiShuoMing"]!=System.DBNull.Value && tmpRow["DanWeiShuoMing"].ToString()!="")
					{
						strDanWeiShuoMing=tmpRow["DanWeiShuoMing"].ToString();
					}
					if(tmpRow["XianShi"]!=System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
					{
						lngXianShi=System.Convert.ToInt64(tmpRow["XianShi"].ToString());
					}
					if(tmpRow["ZuLeiXing"]!=System.DBNull.Value && tmpRow["ZuLeiXing"].ToString()!="")
					{
						lngZuLeiXing=System.Convert.ToInt64(tmpRow["ZuLeiXing"].ToString());
					}
					if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
					{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
					}
					if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
					{
						lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
					{
						lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					if(tmpRow["XFDanWeiMa"]!=System.DBNull.Value && tmpRow["XFDanWeiMa"].ToString()!="")
					{
						strXFDanWeiMa=tmpRow["XFDanWeiMa"].ToString();
					}
					if(tmpRow["LiJuanBiaoShi"]!=System.DBNull.Value && tmpRow["LiJuanBiaoShi"].ToString()!="")
					{
						lngLiJuanBiaoShi=System.Convert.ToInt64(tmpRow["LiJuanBiaoShi"].ToString());
					}
					if(tmpRow["DaZongHao"]!=System.DBNull.Value && tmpRow["DaZongHao"].ToString()!="")
					{
						strDaZongHao=tmpRow["DaZongHao"].ToString();
					}
					if(tmpRow["DanHanHao"]!=System.DBNull.Value && tmpRow["DanHanHao"].ToString()!="")
					{
						strDanHanHao=tmpRow["DanHanHao"].ToString();
					}
					if(tmpRow["JianCheng"]!=System.DBNull.Value && tmpRow["JianCheng"].ToString()!="")
					{
						strJianCheng=tmpRow["JianCheng"].ToString();
					}
					if(tmpRow["DanWeiDuiZhaoMa"]!=System.DBNull.Value && tmpRow["DanWeiDuiZhaoMa"].ToString()!="")
					{
						strDanWeiDuiZhaoMa=tmpRow["DanWeiDuiZhaoMa"].ToString();
					}
					if(tmpRow["SuoShuJiGouBiaoShi"]!=System.DBNull.Value && tmpRow["SuoShuJiGouBiaoShi"].ToString()!="")
					{
						lngSuoShuJiGouBiaoShi=System.Convert.ToInt64(tmpRow["SuoShuJiGouBiaoShi"].ToString());
					}
					if(tmpRow["ZuZhiJiGouDaiMa"]!=System.DBNull.Value && tmpRow["ZuZhiJiGouDaiMa"].ToString()!="")
					{
						strZuZhiJiGouDaiMa=tmpRow["ZuZhiJiGouDaiMa"].ToString();
					}
					if(tmpRow["QianMingXinXi"]!=System.DBNull.Value && tmpRow["QianMingXinXi"].ToString()!="")
					{
						strQianMingXinXi=tmpRow["QianMingXinXi"].ToString();
					}

					tmpRow=null;
				}
				else{return "该行标识不存在！";}
				ds=null;
				isNew = false;
				return "";
			}
			catch(Exception E){return E.Message.ToString();}
		}
		/// <summary>
		/// Copies a row the caller already holds, so there is no licence check and no database
		/// access. The row must have all 27 column names, because reading a missing name throws,
		/// and the catch returns that message.
		/// </summary>
		public string OpenData(DataRow tmpRow)
		{
			try
			{
				// A null row skips every copy, yet the method still marks the object as not new
				// and returns an empty string.
				if (tmpRow!=null)
				{
					// Same rule as the other overloads: DBNull or empty values leave the field
					// unchanged, so call NewData first when reusing an object.
					if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
					{
						lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if(tmpRow["BiaoShi"]!=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
					{
						lngBiaoShi=System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}
					if(tmpRow["JiLuLeiXing"]!=System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
					{
						lngJiLuLeiXing=System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
					}
					if(tmpRow["KuangJiaBiaoShi"]!=System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString()!="")
					{
						lngKuangJiaBiaoShi=System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());
					}
					if(tmpRow["DanWeiMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiMingCheng"].ToString()!="")
					{
						strDanWeiMingCheng=tmpRow["DanWeiMingCheng"].ToString();
					}
					if(tmpRow["DanWeiMiaoShu"]!=System.DBNull.Value && tmpRow["DanWeiMiaoShu"].ToString()!="")
					{
						strDanWeiMiaoShu=tmpRow["DanWeiMiaoShu"].ToString();
					}
					if(tmpRow["DianHua"]!=System.DBNull.Value && tmpRow["DianHua"].ToString()!="")
					{
						strDianHua=tmpRow["DianHua"].ToString();
					}
					if(tmpRow["ChuanZhen"]!=System.DBNull.Value && tmpRow["ChuanZhen"].ToString()!="")
					{
						strChuanZhen=tmpRow["ChuanZhen"].ToString();
					}
					if(tmpRow["BeiZhu"]!=System.DBNull.Value && tmpRow["BeiZhu"].ToString()!="")
					{
						strBeiZhu=tmpRow["BeiZhu"].ToString();
					}
					if(tmpRow["DanWeiJiBieBiaoShi"]!=System.DBNull.Value && tmpRow["DanWeiJiBieBiaoShi"].ToString()!="")
					{
						lngDanWeiJiBieBiaoShi=System.Convert.ToInt64(tmpRow["DanWeiJiBieBiaoShi"].ToString());
					}
					if(tmpRow["DanWeiJiBieMingCheng"]!=System.DBNull.Value && tmpRow["DanWeiJiBieMingCheng"].ToString()!="")
					{
						strDanWeiJiBieMingCheng=tmpRow["DanWeiJiBieMingCheng"].ToString();
					}
					if(tmpRow["DanWeiZhuangTai"]!=System.DBNull.Value && tmpRow["DanWeiZhuangTai"].ToString()!="")
					{
						lngDanWeiZhuangTai=System.Convert.ToInt64(tmpRow["DanWeiZhuangTai"].ToString());
					}
					if(tmpRow["DanWeiShuoMing"]!=System.DBNull.Value && tmpRow["DanWeiShuoMing"].ToString()!="")
					{
						strDanWeiShuoMing=tmpRow["DanWeiShuoMing"].ToString();
					}
					if(tmpRow["XianShi"]!=System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
					{
						lngXianShi=System.Convert.ToInt64(tmpRow["XianShi"].ToString());
					}
					if(tmpRow["ZuLeiXing"]!=System.DBNull.Value && tmpRow["ZuLeiXing"].ToString()!="")
					{
						lngZuLeiXing=System.Convert.ToInt64(tmpRow["ZuLeiXing"].ToString());
					}
					if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
					{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
					}
					if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
					{
						lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
					{
						lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					if(tmpRow["XFDanWeiMa"]!=System.DBNull.Value && tmpRow["XFDanWeiMa"].ToString()!="")
					{
						strXFDanWeiMa=tmpRow["XFDanWeiMa"].ToString();
					}
					if(tmpRow["LiJuanBiaoShi"]!=System.DBNull.Value && tmpRow["LiJuanBiaoShi"].ToString()!="")
					{
						lngLiJuanBiaoShi=System.Convert.ToInt64(tmpRow["LiJuanBiaoShi"].ToString());
					}
					if(tmpRow["DaZongHao"]!=System.DBNull.Value && tmpRow["DaZongHao"].ToString()!="")
					{
						strDaZongHao=tmpRow["DaZongHao"].ToString();
					}
					if(tmpRow["DanHanHao"]!=System.DBNull.Value && tmpRow["DanHanHao"].ToString()!="")
					{
						strDanHanHao=tmpRow["DanHanHao"].ToString();
					}
					if(tmpRow["JianCheng"]!=System.DBNull.Value && tmpRow["JianCheng"].ToString()!="")
					{
						strJianCheng=tmpRow["JianCheng"].ToString();
					}
					if(tmpRow["DanWeiDuiZhaoMa"]!=System.DBNull.Value && tmpRow["DanWeiDuiZhaoMa"].ToString()!="")
					{
						strDanWeiDuiZhaoMa=tmpRow["DanWeiDuiZhaoMa"].ToString();
					}
					if(tmpRow["SuoShuJiGouBiaoShi"]!=System.DBNull.Value && tmpRow["SuoShuJiGouBiaoShi"].ToString()!="")
					{
						lngSuoShuJiGouBiaoShi=System.Convert.ToInt64(tmpRow["SuoShuJiGouBiaoShi"].ToString());
					}
					if(tmpRow["ZuZhiJiGouDaiMa"]!=System.DBNull.Value && tmpRow["ZuZhiJiGouDaiMa"].ToString()!="")
					{
						strZuZhiJiGouDaiMa=tmpRow["ZuZhiJiGouDaiMa"].ToString();
					}
					if(tmpRow["QianMingXinXi"]!=System.DBNull.Value && tmpRow["QianMingXinXi"].ToString()!="")
					{
						strQianMingXinXi=tmpRow["QianMingXinXi"].ToString();
					}
				}
				// Without a HangBiaoShi taken from the row, a following SaveData looks up whatever
				// key the field held before.
				isNew = false;
				return "";
			}
			catch(Exception E){return E.Message.ToString();}
		}
		/// <summary>
		/// Builds the INSERT text but does not run it. Only columns whose fields differ from their
		/// marker are listed, so the table's own defaults or nulls apply to the others. The method
		/// also changes state: when lngHangBiaoShi is -1, it stores the value from
		/// GetMaxHangBiaoShi in the field.
		/// </summary>
		public virtual string InsertSQL()
		{
			string strField="";
			string strValue="";
			string strSplit="";
			// Because the fetched key is kept in the field, a second call, or a later UpdateSQL or
			// SaveData, reuses it instead of fetching another.
			if (lngHangBiaoShi==-1)
			{
				CDBBase DBBaseTemp=new CDBBase(strCurFuWuQiBiaoShi);
				lngHangBiaoShi=DBBaseTemp.GetMaxHangBiaoShi("DW_JiGouBiao");
				DBBaseTemp.DataAccessManage.Close();
				DBBaseTemp.Clear();
				DBBaseTemp=null;
			}
			// strSplit is empty until the first column is added and a comma after that, so both
			// lists start without a leading comma. For example, HangBiaoShi 5 and DanWeiMingCheng
			// A'B with nothing else set give " Insert into DW_JiGouBiao
			// (HangBiaoShi,DanWeiMingCheng) values(5,'A''B')".
			if(lngHangBiaoShi!=-1)
			{
				strField=strField+strSplit+"HangBiaoShi";
				strValue=strValue+strSplit+lngHangBiaoShi.ToString();
					strSplit=",";
			}
			if(lngBiaoShi!=-1)
			{
				strField=strField+strSplit+"BiaoShi";
				strValue=strValue+strSplit+lngBiaoShi.ToString();
					strSplit=",";
			}
			if(lngJiLuLeiXing!=-1)
			{
				strField=strField+strSplit+"JiLuLeiXing";
				strValue=strValue+strSplit+lngJiLuLeiXing.ToString();
					strSplit=",";
			}
			if(lngKuangJiaBiaoShi!=-1)
			{
				strField=strField+strSplit+"KuangJiaBiaoShi";
				strValue=strValue+strSplit+lngKuangJiaBiaoShi.ToString();
					strSplit=",";
			}
			// String columns are added only when non-empty. Their values are quoted and passed
			// through SqlText, while numbers are written bare with ToString.
			if(strDanWeiMingCheng!="")
			{
				strField=strField+strSplit+"DanWeiMingCheng";
				strValue=strValue+strSplit+"'"+SqlText(strDanWeiMingCheng)+"'";
					strSplit=",";
			}
			if(strDanWeiMiaoShu!="")
			{
				strField=strField+strSplit+"DanWeiMiaoShu";
				strValue=strValue+strSplit+"'"+SqlText(strDanWeiMiaoShu)+"'";
					strSplit=",";
			}
			if(strDianHua!="")
			{
				strField=strField+strSplit+"DianHua";
				strValue=strValue+strSplit+"'"+SqlText(strDianHua)+"'";
					strSplit=",";
			}
			if(strChuanZhen!="")
			{
				strField=strField+strSplit+"ChuanZhen";
				strValue=strValue+strSplit+"'"+SqlText(strChuanZhen)+"'";
					strSplit=",";
			}
			if(strBeiZhu!="")
			{
				strField=strField+strSplit+"BeiZhu";
				strValue=strValue+strSplit+"'"+SqlText(strBeiZhu)+"'";
					strSplit=",";
			}
			if(lngDanWeiJiBieBiaoShi!=-1)
			{
				strField=strField+strSplit+"DanWeiJiBieBiaoShi";
				strValue=strValue+strSplit+lngDanWeiJiBieBiaoShi.ToString();
					strSplit=",";
			}
			if(strDanWeiJiBieMingCheng!="")
			{
				strField=strField+strSplit+"DanWeiJiBieMingCheng";
				strValue=strValue+strSplit+"'"+SqlText(strDanWeiJiBieMingCheng)+"'";
					strSplit=",";
			}
			if(lngDanWeiZhuangTai!=-1)
			{
				strField=strField+strSplit+"DanWeiZhuangTai";
				strValue=strValue+strSplit+lngDanWeiZhuangTai.ToString();
					strSplit=",";
			}
			if(strDanWeiShuoMing!="")
			{
				strField=strField+strSplit+"DanWeiShuoMing";
				strValue=strValue+strSplit+"'"+SqlText(strDanWeiShuoMing)+"'";
					strSplit=",";
			}
			if(lngXianShi!=-1)
			{
				strField=strField+strSplit+"XianShi";
				strValue=strValue+strSplit+lngXianShi.ToString();
					strSplit=",";
			}
			if(lngZuLeiXing!=-1)
			{
				strField=strField+strSplit+"ZuLeiXing";
				strValue=strValue+strSplit+lngZuLeiXing.ToString();
					strSplit=",";
			}
			if(strBeiYongZiFu!="")
			{
				strField=strField+strSplit+"BeiYongZiFu";
				strValue=strValue+strSplit+"'"+SqlText(strBeiYongZiFu)+"'";
					strSplit=",";
			}
			if(lngBeiYongZi!=-1)
			{
				strField=strField+strSplit+"BeiYongZi";
				strValue=strValue+strSplit+lngBeiYongZi.ToString();
					strSplit=",";
			}
			if(lngBanBenHao!=-1)
			{
				strField=strField+strSplit+"BanBenHao";
				strValue=strValue+strSplit+lngBanBenHao.ToString();
					strSplit=",";
			}
			if(strXFDanWeiMa!="")
			{
				strField=strField+strSplit+"XFDanWeiMa";
				strValue=strValue+strSplit+"'"+SqlText(strXFDanWeiMa)+"'";
					strSplit=",";
			}
			if(lngLiJuanBiaoShi!=-1)
			{
				strField=strField+strSplit+"LiJuanBiaoShi";
				strValue=strValue+strSplit+lngLiJuanBiaoShi.ToString();
					strSplit=",";
			}
			if(strDaZongHao!="")
			{
				strField=strField+strSplit+"DaZongHao";
				strValue=strValue+strSplit+"'"+SqlText(strDaZongHao)+"'";
					strSplit=",";
			}
			if(strDanHanHao!="")
			{
				strField=strField+strSplit+"DanHanHao";
				strValue=strValue+strSplit+"'"+SqlText(strDanHanHao)+"'";
					strSplit=",";
			}
			if(strJianCheng!="")
			{
				strField=strField+strSplit+"JianCheng";
				strValue=strValue+strSplit+"'"+SqlText(strJianCheng)+"'";
					strSplit=",";
			}
			if(strDanWeiDuiZhaoMa!="")
			{
				strField=strField+strSplit+"DanWeiDuiZhaoMa";
				strValue=strValue+strSplit+"'"+SqlText(strDanWeiDuiZhaoMa)+"'";
					strSplit=",";
			}
			if(lngSuoShuJiGouBiaoShi!=-1)
			{
				strField=strField+strSplit+"SuoShuJiGouBiaoShi";
				strValue=strValue+strSplit+lngSuoShuJiGouBiaoShi.ToString();
					strSplit=",";
			}
			if(strZuZhiJiGouDaiMa!="")
			{
				strField=strField+strSplit+"ZuZhiJiGouDaiMa";
				strValue=strValue+strSplit+"'"+SqlText(strZuZhiJiGouDaiMa)+"'";
					strSplit=",";
			}
			if(strQianMingXinXi!="")
			{
				strField=strField+strSplit+"QianMingXinXi";
				strValue=strValue+strSplit+"'"+SqlText(strQianMingXinXi)+"'";
					strSplit=",";
			}
			
			// Field and value lists are built in the same order, so the nth name always pairs with
			// the nth value.
			string tmpSQL;
			tmpSQL=" Insert into DW_JiGouBiao ("+strField+")";
			tmpSQL=tmpSQL+ " values("+strValue+")";
			return tmpSQL;
		}
		/// <summary>
		/// Builds the UPDATE text for the row keyed by lngHangBiaoShi but does not run it. Every
		/// column is set. Long fields are written as numbers even when they hold -1, and empty
		/// strings become SQL null, so a text column cannot be set to an empty string this way.
		/// </summary>
		public virtual string UpdateSQL()
		{
			string strSplit="";
			string tmpSQL=" update DW_JiGouBiao set ";
			// HangBiaoShi is also set to its own value, which matches the WHERE clause at the end,
			// so the key does not change.
			tmpSQL=tmpSQL+strSplit+"HangBiaoShi";
			tmpSQL=tmpSQL+"="+lngHangBiaoShi.ToString();
			strSplit=",";
			tmpSQL=tmpSQL+strSplit+"BiaoShi";
			tmpSQL=tmpSQL+"="+lngBiaoShi.ToString();
			strSplit=",";
			tmpSQL=tmpSQL+strSplit+"JiLuLeiXing";
			tmpSQL=tmpSQL+"="+lngJiLuLeiXing.ToString();
			strSplit=",";
			tmpSQL=tmpSQL+strSplit+"KuangJiaBiaoShi";
			tmpSQL=tmpSQL+"="+lngKuangJiaBiaoShi.ToString();
			strSplit=",";
			// Each string column follows this pattern: a non-empty value becomes a quoted,
			// SqlText-escaped literal, and an empty one becomes =null. For example, an empty
			// DianHua gives ",DianHua=null".
			if(strDanWeiMingCheng!="")
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiMingCheng";
				tmpSQL=tmpSQL+"='"+SqlText(strDanWeiMingCheng)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiMingCheng";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strDanWeiMiaoShu!="")
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiMiaoShu";
				tmpSQL=tmpSQL+"='"+SqlText(strDanWeiMiaoShu)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiMiaoShu";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strDianHua!="")
			{
				tmpSQL=tmpSQL+strSplit+"DianHua";
				tmpSQL=tmpSQL+"='"+SqlText(strDianHua)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DianHua";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strChuanZhen!="")
			{
				tmpSQL=tmpSQL+strSplit+"ChuanZhen";
				tmpSQL=tmpSQL+"='"+SqlText(strChuanZhen)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"ChuanZhen";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strBeiZhu!="")
			{
				tmpSQL=tmpSQL+strSplit+"BeiZhu";
				tmpSQL=tmpSQL+"='"+SqlText(strBeiZhu)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"BeiZhu";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			// Numeric columns have no marker check, so a -1 left from construct or NewData is
			// written as -1 and not as null.
			tmpSQL=tmpSQL+strSplit+"DanWeiJiBieBiaoShi";
			tmpSQL=tmpSQL+"="+lngDanWeiJiBieBiaoShi.ToString();
			strSplit=",";
			if(strDanWeiJiBieMingCheng!="")
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiJiBieMingCheng";
				tmpSQL=tmpSQL+"='"+SqlText(strDanWeiJiBieMingCheng)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiJiBieMingCheng";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			tmpSQL=tmpSQL+strSplit+"DanWeiZhuangTai";
			tmpSQL=tmpSQL+"="+lngDanWeiZhuangTai.ToString();
			strSplit=",";
			if(strDanWeiShuoMing!="")
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiShuoMing";
				tmpSQL=tmpSQL+"='"+SqlText(strDanWeiShuoMing)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiShuoMing";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			tmpSQL=tmpSQL+strSplit+"XianShi";
			tmpSQL=tmpSQL+"="+lngXianShi.ToString();
			strSplit=",";
			tmpSQL=tmpSQL+strSplit+"ZuLeiXing";
			tmpSQL=tmpSQL+"="+lngZuLeiXing.ToString();
			strSplit=",";
			if(strBeiYongZiFu!="")
			{
				tmpSQL=tmpSQL+strSplit+"BeiYongZiFu";
				tmpSQL=tmpSQL+"='"+SqlText(strBeiYongZiFu)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"BeiYongZiFu";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			tmpSQL=tmpSQL+strSplit+"BeiYongZi";
			tmpSQL=tmpSQL+"="+lngBeiYongZi.ToString();
			strSplit=",";
			tmpSQL=tmpSQL+strSplit+"BanBenHao";
			tmpSQL=tmpSQL+"="+lngBanBenHao.ToString();
			strSplit=",";
			if(strXFDanWeiMa!="")
			{
				tmpSQL=tmpSQL+strSplit+"XFDanWeiMa";
				tmpSQL=tmpSQL+"='"+SqlText(strXFDanWeiMa)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"XFDanWeiMa";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			tmpSQL=tmpSQL+strSplit+"LiJuanBiaoShi";
			tmpSQL=tmpSQL+"="+lngLiJuanBiaoShi.ToString();
			strSplit=",";
			if(strDaZongHao!="")
			{
				tmpSQL=tmpSQL+strSplit+"DaZongHao";
				tmpSQL=tmpSQL+"='"+SqlText(strDaZongHao)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DaZongHao";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strDanHanHao!="")
			{
				tmpSQL=tmpSQL+strSplit+"DanHanHao";
				tmpSQL=tmpSQL+"='"+SqlText(strDanHanHao)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DanHanHao";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strJianCheng!="")
			{
				tmpSQL=tmpSQL+strSplit+"JianCheng";
				tmpSQL=tmpSQL+"='"+SqlText(strJianCheng)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"JianCheng";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strDanWeiDuiZhaoMa!="")
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiDuiZhaoMa";
				tmpSQL=tmpSQL+"='"+SqlText(strDanWeiDuiZhaoMa)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"DanWeiDuiZhaoMa";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			tmpSQL=tmpSQL+strSplit+"SuoShuJiGouBiaoShi";
			tmpSQL=tmpSQL+"="+lngSuoShuJiGouBiaoShi.ToString();
			strSplit=",";
			if(strZuZhiJiGouDaiMa!="")
			{
				tmpSQL=tmpSQL+strSplit+"ZuZhiJiGouDaiMa";
				tmpSQL=tmpSQL+"='"+SqlText(strZuZhiJiGouDaiMa)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"ZuZhiJiGouDaiMa";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			if(strQianMingXinXi!="")
			{
				tmpSQL=tmpSQL+strSplit+"QianMingXinXi";
				tmpSQL=tmpSQL+"='"+SqlText(strQianMingXinXi)+"'";
				strSplit=",";}
			else
			{
				tmpSQL=tmpSQL+strSplit+"QianMingXinXi";
				tmpSQL=tmpSQL+"=null";
				strSplit=",";
			}
			
			// The key is added without any check. If lngHangBiaoShi is still -1, the statement
			// targets rows whose HangBiaoShi is -1.
			tmpSQL=tmpSQL+" where HangBiaoShi="+lngHangBiaoShi;
			return tmpSQL;
		}

		/// <summary>
		/// Saves the fields through a DataSet instead of the SQL text above. It fetches either an
		/// empty result or the keyed row, fills one row with every field, and lets UpdateDataSet
		/// write it. Returns an empty string on success, the licence message, or any exception's
		/// message.
		/// </summary>
		public string SaveData()
		{
			try
			{
				CProductLicence mProductLicence = new CProductLicence();
				string strTempMsg = mProductLicence.CheckLicence();
				
				if( strTempMsg!="" ) { return strTempMsg;}

				DataSet ds=null;
				string strSQLTemp="";				
				// isNew picks the query. WHERE 1=2 matches no row but still returns the column
				// layout, so a new row can be built from it.
				if (isNew)
				{
					strSQLTemp="SELECT HangBiaoShi,BiaoShi,JiLuLeiXing,KuangJiaBiaoShi,DanWeiMingCheng,DanWeiMiaoShu,DianHua,ChuanZhen,BeiZhu,DanWeiJiBieBiaoShi,DanWeiJiBieMingCheng,DanWeiZhuangTai,DanWeiShuoMing,XianShi,ZuLeiXing,BeiYongZiFu,BeiYongZi,BanBenHao,XFDanWeiMa,LiJuanBiaoShi,DaZongHao,DanHanHao,JianCheng,DanWeiDuiZhaoMa,SuoShuJiGouBiaoShi,ZuZhiJiGouDaiMa,QianMingXinXi FROM DW_JiGouBiao WHERE 1=2 ";
				}
				else
				{
					// When the object is not new, the existing row is looked up by the current
					// key.
					strSQLTemp="SELECT HangBiaoShi,BiaoShi,JiLuLeiXing,KuangJiaBiaoShi,DanWeiMingCheng,DanWeiMiaoShu,DianHua,ChuanZhen,BeiZhu,DanWeiJiBieBiaoShi,DanWeiJiBieMingCheng,DanWeiZhuangTai,DanWeiShuoMing,XianShi,ZuLeiXing,BeiYongZiFu,BeiYongZi,BanBenHao,XFDanWeiMa,LiJuanBiaoShi,DaZongHao,DanHanHao,JianCheng,DanWeiDuiZhaoMa,SuoShuJiGouBiaoShi,ZuZhiJiGouDaiMa,QianMingXinXi FROM DW_JiGouBiao WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
				}
				CDBBase DBBaseTemp=new CDBBase(strCurFuWuQiBiaoShi);
				DBBaseTemp.DataAccessManage.Open();
				ds=DBBaseTemp.DataAccessManage.ExecuteDataset(strSQLTemp,"DW_JiGouBiao");
                DataRow tmpRow=null;
                // No rows means either a new record or a key that matched nothing. Either way the
                // key is replaced with the value from GetMaxHangBiaoShi, so a HangBiaoShi set by
                // the caller on a new record is not kept.
                if(ds.Tables[0].Rows.Count<1)
                {
					lngHangBiaoShi=DBBaseTemp.GetMaxHangBiaoShi("DW_JiGouBiao");
					tmpRow=ds.Tables[0].NewRow();
				}
                else
                {
					tmpRow=ds.Tables[0].Rows[0];
				}

				// Every field is written as text, markers included. -1 is stored as "-1" and an
				// empty string as an empty string. This differs from UpdateSQL, which writes empty
				// strings as null.
				tmpRow["HangBiaoShi"]=lngHangBiaoShi.ToString();
				tmpRow["BiaoShi"]=lngBiaoShi.ToString();
				tmpRow["JiLuLeiXing"]=lngJiLuLeiXing.ToString();
				tmpRow["KuangJiaBiaoShi"]=lngKuangJiaBiaoShi.ToString();
				tmpRow["DanWeiMingCheng"]=strDanWeiMingCheng.ToString();
				tmpRow["DanWeiMiaoShu"]=strDanWeiMiaoShu.ToString();
				tmpRow["DianHua"]=strDianHua.ToString();
				tmpRow["ChuanZhen"]=strChuanZhen.ToString();
				tmpRow["BeiZhu"]=strBeiZhu.ToString();
				tmpRow["DanWeiJiBieBiaoShi"]=lngDanWeiJiBieBiaoShi.ToString();
				tmpRow["DanWeiJiBieMingCheng"]=strDanWeiJiBieMingCheng.ToString();
				tmpRow["DanWeiZhuangTai"]=lngDanWeiZhuangTai.ToString();
				tmpRow["DanWeiShuoMing"]=strDanWeiShuoMing.ToString();
				tmpRow["XianShi"]=lngXianShi.ToString();
				tmpRow["ZuLeiXing"]=lngZuLeiXing.ToString();
				tmpRow["BeiYongZiFu"]=strBeiYongZiFu.ToString();
				tmpRow["BeiYongZi"]=lngBeiYongZi.ToString();
				tmpRow["BanBenHao"]=lngBanBenHao.ToString();
				tmpRow["XFDanWeiMa"]=strXFDanWeiMa.ToString();
				tmpRow["LiJuanBiaoShi"]=lngLiJuanBiaoShi.ToString();
				tmpRow["DaZongHao"]=strDaZongHao.ToString();
				tmpRow["DanHanHao"]=strDanHanHao.ToString();
				tmpRow["JianCheng"]=strJianCheng.ToString();
				tmpRow["DanWeiDuiZhaoMa"]=strDanWeiDuiZhaoMa.ToString();
				tmpRow["SuoShuJiGouBiaoShi"]=lngSuoShuJiGouBiaoShi.ToString();
				tmpRow["ZuZhiJiGouDaiMa"]=strZuZhiJiGouDaiMa.ToString();
				tmpRow["QianMingXinXi"]=strQianMingXinXi.ToString();
				
				// Only a row made by NewRow is still detached. It has to be added to the table, or
				// UpdateDataSet would see no change to write. A found row is already part of the
				// table and only needs its values changed.
				if (tmpRow.RowState==DataRowState.Detached)
				{
					ds.Tables[0].Rows.Add(tmpRow);
				}
				DBBaseTemp.DataAccessManage.UpdateDataSet(ds,ds.Tables[0].TableName,ds.Tables[0].TableName);
				// After a successful write the object counts as stored, so the next SaveData
				// updates the same HangBiaoShi.
				isNew = false;
				DBBaseTemp.DataAccessManage.Close();
				DBBaseTemp.Clear();				DBBaseTemp=null;
				return "";
			}
			catch(Exception E){return E.Message.ToString();}
		}


		/// <summary>
		/// Deletes the single row whose HangBiaoShi equals the parsed argument, inside a
		/// transaction. It returns an empty string even when no row matched. Empty or non-numeric
		/// input returns the invalid-argument message before the database is opened.
		/// </summary>
		public string DeleteData(string asHangBiaoShi)
		{
			CDBBase DBBaseTemp=new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				
				CProductLicence mProductLicence = new CProductLicence();
				string strTempMsg = mProductLicence.CheckLicence();
				
				if( strTempMsg!="" ) { return strTempMsg;}

				string strSQLTemp="";
				// A null argument gets past this check, but long.TryParse returns false for null,
				// so it gets the same message below.
				if (asHangBiaoShi=="")return "传入的不是有效的权限标识串！";
				long lngTempHangBiaoShi;
				if (!long.TryParse(asHangBiaoShi,out lngTempHangBiaoShi))return "传入的不是有效的权限标识串！";
				DBBaseTemp.DataAccessManage.Open();
				// The statement runs inside a transaction. Any exception goes to the catch, which
				// rolls back, closes and returns the message.
				DBBaseTemp.DataAccessManage.BeginTransaction();
				strSQLTemp= "DELETE FROM DW_JiGouBiao  WHERE HangBiaoShi ="+lngTempHangBiaoShi.ToString();
				DBBaseTemp.DataAccessManage.ExecuteNonQuery(strSQLTemp);
				DBBaseTemp.DataAccessManage.CommitTransaction();
				DBBaseTemp.DataAccessManage.Close();
				DBBaseTemp.Clear();				DBBaseTemp=null;
				return "";
			}
			catch(Exception E){
				// Rollback, close and clear run before the message is returned, so a failed delete
				// leaves the table unchanged.
				DBBaseTemp.DataAccessManage.RollBackTransaction();
				DBBaseTemp.DataAccessManage.Close();
				DBBaseTemp.Clear();				DBBaseTemp=null;
				return E.Message;}
		}
		/// <summary>
		/// Deletes every row whose HangBiaoShi appears in a comma-separated list, in one statement
		/// inside a transaction. All items are checked before the database is touched, so one bad
		/// item deletes nothing.
		/// </summary>
		public string DeleteDatas(string HangBiaoShis)
		{
			CDBBase DBBaseTemp=new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				
				CProductLicence mProductLicence = new CProductLicence();
				string strTempMsg = mProductLicence.CheckLicence();
				
				if( strTempMsg!="" ) { return strTempMsg;}

				string strSQLTemp="";
				// A null or empty list returns the invalid-argument message at once.
				if (HangBiaoShis==null || HangBiaoShis=="")return "传入的不是有效的权限标识串！";
				string strIds="";
				// Split keeps empty items, so "1,,2" or a trailing comma produces an empty item,
				// which fails to parse and rejects the whole list.
				foreach(string strItem in HangBiaoShis.Split(','))
				{
					long lngTempHangBiaoShi;
					if (!long.TryParse(strItem.Trim(),out lngTempHangBiaoShi))return "传入的不是有效的权限标识串！";
					// The list is rebuilt from parsed numbers. For example, " 3, 7" becomes "3,7"
					// and the statement ends "in (3,7)". A repeated id stays in the list, and IN
					// matches it once.
					strIds=strIds+(strIds==""?"":",")+lngTempHangBiaoShi.ToString();
				}
				DBBaseTemp.DataAccessManage.Open();
				DBBaseTemp.DataAccessManage.BeginTransaction();
				// Only the rebuilt list of numbers goes into the statement, never the caller's raw
				// text.
				strSQLTemp= "DELETE FROM DW_JiGouBiao  WHERE HangBiaoShi in ("+strIds+")";
				DBBaseTemp.DataAccessManage.ExecuteNonQuery(strSQLTemp);
				DBBaseTemp.DataAccessManage.CommitTransaction();
				DBBaseTemp.DataAccessManage.Close();
				DBBaseTemp.Clear();				DBBaseTemp=null;
				return "";
			}
			catch(Exception E){
				// Any failure after the transaction starts is rolled back, so either all listed
				// rows are deleted or none are.
				DBBaseTemp.DataAccessManage.RollBackTransaction();
				DBBaseTemp.DataAccessManage.Close();
				DBBaseTemp.Clear();				DBBaseTemp=null;
				return E.Message;}
		}
	}
}
