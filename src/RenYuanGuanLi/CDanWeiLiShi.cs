/*
 * Holds one row of the DW_DanWeiLiShi table in private fields exposed by get/set properties, and
 * moves that row between those fields and the database through a CDBBase built from the identifier
 * given to the constructor. A record is either started blank with NewData or loaded with one of
 * the OpenData overloads, and that choice sets the isNew flag that decides whether SaveData
 * inserts or updates. Numeric fields use -1 and text fields use an empty string to mean no value,
 * and InsertSQL, UpdateSQL and SaveData each handle that convention differently. DeleteData and
 * DeleteDatas remove rows by HangBiaoShi inside a transaction. The loading, saving and deleting
 * methods return an empty string on success and an error message for the failures they catch.
 */
using System;
using System.Data;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
/* 单位历史:主要用于以时间为关键字的单位信息查询 以行为单位组织数据*/

/* 数据列说明
HangBiaoShi:行标识 N19
JiLuLeiXing:记录类型 N19
BiaoShi:标识 N19
JieDianBiaoShi:节点标识
MingCheng:名称 C200
CiXu:次序 N19
XianShi:显示 N19
YuanDanWeiBiaoShi:源单位标识
YuanDanWeiJieDianBiaoShi:源单位节点标识
YuanDanWeiMingCheng:源单位名称 C200
YuanJiBie:源级别 N19
KaiShiRiQi:开始日期 C20
JieShuRiQi:结束日期 C20
MiaoShu:描述 C500
BeiZhu:备注 C500
BanBenHao:版本号 N19
BeiYongZiFu:备用字符 C20
BeiYongZi:备用字 N19
*/

public class CDanWeiLiShi
{
	//HangBiaoShi:行标识 N19
	private long lngHangBiaoShi=-1;
	//JiLuLeiXing:记录类型 N19
	private long lngJiLuLeiXing=-1;
	//BiaoShi:标识 N19
	private long lngBiaoShi=-1;
	//JieDianBiaoShi:节点标识
	private long lngJieDianBiaoShi=-1;
	//MingCheng:名称 C200
	private string strMingCheng="";
	//CiXu:次序 N19
	private long lngCiXu=-1;
	//XianShi:显示 N19
	private long lngXianShi=-1;
	//YuanDanWeiBiaoShi:源单位标识
	private long lngYuanDanWeiBiaoShi=-1;
	//YuanDanWeiJieDianBiaoShi:源单位节点标识
	private long lngYuanDanWeiJieDianBiaoShi=-1;
	//YuanDanWeiMingCheng:源单位名称 C200
	private string strYuanDanWeiMingCheng="";
	//YuanJiBie:源级别 N19
	private long lngYuanJiBie=-1;
	//KaiShiRiQi:开始日期 C20
	private string strKaiShiRiQi="";
	//JieShuRiQi:结束日期 C20
	private string strJieShuRiQi="";
	//MiaoShu:描述 C500
	private string strMiaoShu="";
	//BeiZhu:备注 C500
	private string strBeiZhu="";
	//BanBenHao:版本号 N19
	private long lngBanBenHao=-1;
	//BeiYongZiFu:备用字符 C20
	private string strBeiYongZiFu="";
	//BeiYongZi:备用字 N19
	private long lngBeiYongZi=-1;

	/// <summary>
	/// Chooses SaveData's path: true makes it query an empty result set and add a new row, false
	/// makes it fetch the row by HangBiaoShi and overwrite it. NewData sets it to true; both
	/// OpenData overloads and a successful SaveData set it to false.
	/// </summary>
	private bool isNew=true;

	/// <summary>
	/// Passed to every CDBBase this class creates, so all reads, writes and deletes of one instance
	/// use the same CDBBase setup; only the constructor assigns it.
	/// </summary>
	private string strCurFuWuQiBiaoShi="";

	public CDanWeiLiShi(string FuWuQiBiaoShi)
	{
			strCurFuWuQiBiaoShi=FuWuQiBiaoShi;
	}

	//HangBiaoShi:行标识 N19
	public long HangBiaoShi
	{
		// Like every numeric property here, -1 means no value; a HangBiaoShi of -1 makes InsertSQL
		// ask CDBBase.GetMaxHangBiaoShi for a new key and makes OpenData(long) refuse to query.
		get{ return lngHangBiaoShi;}
		set{ lngHangBiaoShi=value;}
	}

	//JiLuLeiXing:记录类型 N19
	public long JiLuLeiXing
	{
		get{ return lngJiLuLeiXing;}
		set{ lngJiLuLeiXing=value;}
	}

	//BiaoShi:标识 N19
	public long BiaoShi
	{
		get{ return lngBiaoShi;}
		set{ lngBiaoShi=value;}
	}

	//JieDianBiaoShi:节点标识
	public long JieDianBiaoShi
	{
		get{ return lngJieDianBiaoShi;}
		set{ lngJieDianBiaoShi=value;}
	}

	//MingCheng:名称 C200
	public string MingCheng
	{
		// Like every text property, an empty string means no value: InsertSQL leaves the column
		// out and UpdateSQL writes null for it.
		get{ return strMingCheng;}
		set{ strMingCheng=value;}
	}

	//CiXu:次序 N19
	public long CiXu
	{
		get{ return lngCiXu;}
		set{ lngCiXu=value;}
	}

	//XianShi:显示 N19
	public long XianShi
	{
		get{ return lngXianShi;}
		set{ lngXianShi=value;}
	}

	//YuanDanWeiBiaoShi:源单位标识
	public long YuanDanWeiBiaoShi
	{
		get{ return lngYuanDanWeiBiaoShi;}
		set{ lngYuanDanWeiBiaoShi=value;}
	}

	//YuanDanWeiJieDianBiaoShi:源单位节点标识
	public long YuanDanWeiJieDianBiaoShi
	{
		get{ return lngYuanDanWeiJieDianBiaoShi;}
		set{ lngYuanDanWeiJieDianBiaoShi=value;}
	}

	//YuanDanWeiMingCheng:源单位名称 C200
	public string YuanDanWeiMingCheng
	{
		get{ return strYuanDanWeiMingCheng;}
		set{ strYuanDanWeiMingCheng=value;}
	}

	//YuanJiBie:源级别 N19
	public long YuanJiBie
	{
		get{ return lngYuanJiBie;}
		set{ lngYuanJiBie=value;}
	}

	//KaiShiRiQi:开始日期 C20
	public string KaiShiRiQi
	{
		// Start and end dates are kept as text exactly as stored; this class does no parsing or
		// format check on them.
		get{ return strKaiShiRiQi;}
		set{ strKaiShiRiQi=value;}
	}

	//JieShuRiQi:结束日期 C20
	public string JieShuRiQi
	{
		get{ return strJieShuRiQi;}
		set{ strJieShuRiQi=value;}
	}

	//MiaoShu:描述 C500
	public string MiaoShu
	{
		get{ return strMiaoShu;}
		set{ strMiaoShu=value;}
	}

	//BeiZhu:备注 C500
	public string BeiZhu
	{
		get{ return strBeiZhu;}
		set{ strBeiZhu=value;}
	}

	//BanBenHao:版本号 N19
	public long BanBenHao
	{
		get{ return lngBanBenHao;}
		set{ lngBanBenHao=value;}
	}

	//BeiYongZiFu:备用字符 C20
	public string BeiYongZiFu
	{
		get{ return strBeiYongZiFu;}
		set{ strBeiYongZiFu=value;}
	}

	//BeiYongZi:备用字 N19
	public long BeiYongZi
	{
		get{ return lngBeiYongZi;}
		set{ lngBeiYongZi=value;}
	}

	//功能:SQL字符串转义
	private static string SqlText(string s)
	{
		// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		// becomes O''Neil; null becomes an empty string. The caller adds the surrounding quotes.
		return s==null?"":s.Replace("'","''");
	}

	//功能:检查标识串是否为数字列表
	private static bool IsIdList(string ids)
	{
		// Null is rejected outright; an empty string is rejected too, because Split yields one
		// empty piece that fails to parse.
		if(ids==null) return false;
		// Every comma-separated piece, after trimming, must parse as a long: "3, 8,12" passes,
		// while "3,,8" or "3;8" fails. DeleteDatas relies on this so that only integers, commas
		// and spaces reach its IN list.
		foreach(string strId in ids.Split(','))
		{
			long lngId;
			if(!long.TryParse(strId.Trim(),out lngId)) return false;
		}
		return true;
	}

	//功能:新建一条空记录
	public string NewData()
	{
		try
		{
			// Resets the object to an unsaved blank so the next SaveData inserts; every field
			// returns to its no-value sentinel, while the identifier from the constructor is kept.
			isNew=true;//新增数据

			lngHangBiaoShi=-1;//行标识
			lngJiLuLeiXing=-1;//记录类型
			lngBiaoShi=-1;//标识
			lngJieDianBiaoShi=-1;//节点标识
			strMingCheng="";//名称
			lngCiXu=-1;//次序
			lngXianShi=-1;//显示
			lngYuanDanWeiBiaoShi=-1;//源单位标识
			lngYuanDanWeiJieDianBiaoShi=-1;//源单位节点标识
			strYuanDanWeiMingCheng="";//源单位名称
			lngYuanJiBie=-1;//源级别
			strKaiShiRiQi="";//开始日期
			strJieShuRiQi="";//结束日期
			strMiaoShu="";//描述
			strBeiZhu="";//备注
			lngBanBenHao=-1;//版本号
			strBeiYongZiFu="";//备用字符
			lngBeiYongZi=-1;//备用字
			return "";
		}
		catch(Exception e)
		{
			// Plain field assignments do not normally throw, so this path returns an empty string.
			return e.Message;
		}
	}

	//功能:打开一条记录
	public string OpenData(long alHangBiaoShi)
	{
		// The key is stored before the -1 check, so after a not-found result the object still
		// carries the requested HangBiaoShi.
		lngHangBiaoShi=alHangBiaoShi;
		if(lngHangBiaoShi==-1) return "该行标识不存在！";
		DataSet ds=null;
		string strSQL;
		// The key is a long formatted with ToString, so only digits and a sign reach the SQL text;
		// only the first returned row is read.
		strSQL=" SELECT HangBiaoShi,JiLuLeiXing,BiaoShi,JieDianBiaoShi,MingCheng,CiXu,XianShi,YuanDanWeiBiaoShi,YuanDanWeiJieDianBiaoShi,YuanDanWeiMingCheng,YuanJiBie,KaiShiRiQi,JieShuRiQi,MiaoShu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_DanWeiLiShi WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
		// The connection is opened, used and closed before the row is parsed; the DataSet remains
		// usable because it is an in-memory copy.
		CDBBase dbBase=new CDBBase(strCurFuWuQiBiaoShi);
		dbBase.DataAccessManage.Open();
		ds=dbBase.DataAccessManage.ExecuteDataset(strSQL,"DW_DanWeiLiShi");
		dbBase.DataAccessManage.Close();
		dbBase.Clear();dbBase=null;
		try
		{
			if(ds!=null)
			{
				// A missing row returns the not-found message and leaves isNew unchanged, so the
				// fields keep their earlier values.
				if(ds.Tables[0].Rows.Count>0)
				{
					DataRow dr=ds.Tables[0].Rows[0];
					//行标识
					if(dr["HangBiaoShi"]!=System.DBNull.Value&&dr["HangBiaoShi"].ToString()!="")
					{
						// Numeric columns go through ToString and Convert.ToInt64, so a value with
						// a fractional part or letters throws FormatException, which the catch
						// returns as a message with earlier fields already assigned.
						lngHangBiaoShi=System.Convert.ToInt64(dr["HangBiaoShi"].ToString());
					}

					//记录类型
					if(dr["JiLuLeiXing"]!=System.DBNull.Value&&dr["JiLuLeiXing"].ToString()!="")
					{
						lngJiLuLeiXing=System.Convert.ToInt64(dr["JiLuLeiXing"].ToString());
					}

					//标识
					if(dr["BiaoShi"]!=System.DBNull.Value&&dr["BiaoShi"].ToString()!="")
					{
						lngBiaoShi=System.Convert.ToInt64(dr["BiaoShi"].ToString());
					}

					//节点标识
					if(dr["JieDianBiaoShi"]!=System.DBNull.Value&&dr["JieDianBiaoShi"].ToString()!="")
					{
						lngJieDianBiaoShi=System.Convert.ToInt64(dr["JieDianBiaoShi"].ToString());
					}

					//名称
					if(dr["MingCheng"]!=System.DBNull.Value&&dr["MingCheng"].ToString()!="")
					{
						strMingCheng=dr["MingCheng"].ToString();
					}

					//次序
					if(dr["CiXu"]!=System.DBNull.Value&&dr["CiXu"].ToString()!="")
					{
						lngCiXu=System.Convert.ToInt64(dr["CiXu"].ToString());
					}

					//显示
					if(dr["XianShi"]!=System.DBNull.Value&&dr["XianShi"].ToString()!="")
					{
						lngXianShi=System.Convert.ToInt64(dr["XianShi"].ToString());
					}

					//源单位标识
					if(dr["YuanDanWeiBiaoShi"]!=System.DBNull.Value&&dr["YuanDanWeiBiaoShi"].ToString()!="")
					{
						lngYuanDanWeiBiaoShi=System.Convert.ToInt64(dr["YuanDanWeiBiaoShi"].ToString());
					}

					//源单位节点标识
					if(dr["YuanDanWeiJieDianBiaoShi"]!=System.DBNull.Value&&dr["YuanDanWeiJieDianBiaoShi"].ToString()!="")
					{
						lngYuanDanWeiJieDianBiaoShi=System.Convert.ToInt64(dr["YuanDanWeiJieDianBiaoShi"].ToString());
					}

					//源单位名称
					if(dr["YuanDanWeiMingCheng"]!=System.DBNull.Value&&dr["YuanDanWeiMingCheng"].ToString()!="")
					{
						strYuanDanWeiMingCheng=dr["YuanDanWeiMingCheng"].ToString();
					}

					//源级别
					if(dr["YuanJiBie"]!=System.DBNull.Value&&dr["YuanJiBie"].ToString()!="")
					{
						lngYuanJiBie=System.Convert.ToInt64(dr["YuanJiBie"].ToString());
					}

					//开始日期
					if(dr["KaiShiRiQi"]!=System.DBNull.Value&&dr["KaiShiRiQi"].ToString()!="")
					{
						strKaiShiRiQi=dr["KaiShiRiQi"].ToString();
					}

					//结束日期
					if(dr["JieShuRiQi"]!=System.DBNull.Value&&dr["JieShuRiQi"].ToString()!="")
					{
						strJieShuRiQi=dr["JieShuRiQi"].ToString();
					}

					//描述
					if(dr["MiaoShu"]!=System.DBNull.Value&&dr["MiaoShu"].ToString()!="")
					{
						strMiaoShu=dr["MiaoShu"].ToString();
					}

					//备注
					if(dr["BeiZhu"]!=System.DBNull.Value&&dr["BeiZhu"].ToString()!="")
					{
						strBeiZhu=dr["BeiZhu"].ToString();
					}

					//版本号
					if(dr["BanBenHao"]!=System.DBNull.Value&&dr["BanBenHao"].ToString()!="")
					{
						lngBanBenHao=System.Convert.ToInt64(dr["BanBenHao"].ToString());
					}

					//备用字符
					if(dr["BeiYongZiFu"]!=System.DBNull.Value&&dr["BeiYongZiFu"].ToString()!="")
					{
						strBeiYongZiFu=dr["BeiYongZiFu"].ToString();
					}

					//备用字
					if(dr["BeiYongZi"]!=System.DBNull.Value&&dr["BeiYongZi"].ToString()!="")
					{
						lngBeiYongZi=System.Convert.ToInt64(dr["BeiYongZi"].ToString());
					}

					dr=null;
				}
				else
				{
					return "该行标识不存在！";
				}
			}
			// When ds is null no field is read, yet the object is still marked as existing and an
			// empty string is returned.
			ds=null;
			// From here SaveData will update the row with this HangBiaoShi instead of inserting.
			isNew=false;//修改数据
			return "";

		}
		catch(Exception e)
		{
			return e.Message.ToString();
		}
	}

	//功能:只读内存记录集中的信息
	public string OpenData(DataRow tmpRow)
	{
		// Same column rules as OpenData(long), but reads a row the caller already holds, with no
		// database access; the row must contain all 18 column names, or the indexer throws and the
		// message is returned after the earlier fields were set.
		try
		{
			if(tmpRow!=null)
			{

				//行标识
				if(tmpRow["HangBiaoShi"]!=System.DBNull.Value&&tmpRow["HangBiaoShi"].ToString()!="")
				{
						lngHangBiaoShi=System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
				}

				//记录类型
				if(tmpRow["JiLuLeiXing"]!=System.DBNull.Value&&tmpRow["JiLuLeiXing"].ToString()!="")
				{
						lngJiLuLeiXing=System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
				}

				//标识
				if(tmpRow["BiaoShi"]!=System.DBNull.Value&&tmpRow["BiaoShi"].ToString()!="")
				{
						lngBiaoShi=System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
				}

				//节点标识
				if(tmpRow["JieDianBiaoShi"]!=System.DBNull.Value&&tmpRow["JieDianBiaoShi"].ToString()!="")
				{
						lngJieDianBiaoShi=System.Convert.ToInt64(tmpRow["JieDianBiaoShi"].ToString());
				}

				//名称
				if(tmpRow["MingCheng"]!=System.DBNull.Value&&tmpRow["MingCheng"].ToString()!="")
				{
						strMingCheng=tmpRow["MingCheng"].ToString();
				}

				//次序
				if(tmpRow["CiXu"]!=System.DBNull.Value&&tmpRow["CiXu"].ToString()!="")
				{
						lngCiXu=System.Convert.ToInt64(tmpRow["CiXu"].ToString());
				}

				//显示
				if(tmpRow["XianShi"]!=System.DBNull.Value&&tmpRow["XianShi"].ToString()!="")
				{
						lngXianShi=System.Convert.ToInt64(tmpRow["XianShi"].ToString());
				}

				//源单位标识
				if(tmpRow["YuanDanWeiBiaoShi"]!=System.DBNull.Value&&tmpRow["YuanDanWeiBiaoShi"].ToString()!="")
				{
						lngYuanDanWeiBiaoShi=System.Convert.ToInt64(tmpRow["YuanDanWeiBiaoShi"].ToString());
				}

				//源单位节点标识
				if(tmpRow["YuanDanWeiJieDianBiaoShi"]!=System.DBNull.Value&&tmpRow["YuanDanWeiJieDianBiaoShi"].ToString()!="")
				{
						lngYuanDanWeiJieDianBiaoShi=System.Convert.ToInt64(tmpRow["YuanDanWeiJieDianBiaoShi"].ToString());
				}

				//源单位名称
				if(tmpRow["YuanDanWeiMingCheng"]!=System.DBNull.Value&&tmpRow["YuanDanWeiMingCheng"].ToString()!="")
				{
						strYuanDanWeiMingCheng=tmpRow["YuanDanWeiMingCheng"].ToString();
				}

				//源级别
				if(tmpRow["YuanJiBie"]!=System.DBNull.Value&&tmpRow["YuanJiBie"].ToString()!="")
				{
						lngYuanJiBie=System.Convert.ToInt64(tmpRow["YuanJiBie"].ToString());
				}

				//开始日期
				if(tmpRow["KaiShiRiQi"]!=System.DBNull.Value&&tmpRow["KaiShiRiQi"].ToString()!="")
				{
						strKaiShiRiQi=tmpRow["KaiShiRiQi"].ToString();
				}

				//结束日期
				if(tmpRow["JieShuRiQi"]!=System.DBNull.Value&&tmpRow["JieShuRiQi"].ToString()!="")
				{
						strJieShuRiQi=tmpRow["JieShuRiQi"].ToString();
				}

				//描述
				if(tmpRow["MiaoShu"]!=System.DBNull.Value&&tmpRow["MiaoShu"].ToString()!="")
				{
						strMiaoShu=tmpRow["MiaoShu"].ToString();
				}

				//备注
				if(tmpRow["BeiZhu"]!=System.DBNull.Value&&tmpRow["BeiZhu"].ToString()!="")
				{
						strBeiZhu=tmpRow["BeiZhu"].ToString();
				}

				//版本号
				if(tmpRow["BanBenHao"]!=System.DBNull.Value&&tmpRow["BanBenHao"].ToString()!="")
				{
						lngBanBenHao=System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
				}

				//备用字符
				if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value&&tmpRow["BeiYongZiFu"].ToString()!="")
				{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
				}

				//备用字
				if(tmpRow["BeiYongZi"]!=System.DBNull.Value&&tmpRow["BeiYongZi"].ToString()!="")
				{
						lngBeiYongZi=System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
				}


			}
			// A null row changes no field but still marks the object as existing, so the next
			// SaveData looks up the current HangBiaoShi.
			isNew=false;//修改数据
			return "";
		}
		catch(Exception e)
		{
			return e.Message.ToString();
		}
	}

	/// <summary>
	/// Builds, but does not run, an INSERT listing only columns that hold a value; it is virtual so
	/// a subclass can supply different text. Example: HangBiaoShi 5, MingCheng "A", all else unset
	/// gives Insert into DW_DanWeiLiShi (HangBiaoShi,MingCheng) values(5,'A').
	/// </summary>
	public virtual string InsertSQL()
	{
		string strFieldName="";
		string strFieldValue="";
		string strSQL="";
		string strYuFa="";

		CDBBase dbBase;

		// A missing key is filled from CDBBase.GetMaxHangBiaoShi and stored in the field, so
		// calling InsertSQL changes the object and a second call reuses the same key.
		if(lngHangBiaoShi==-1)
		{

			dbBase=new CDBBase(strCurFuWuQiBiaoShi);
			lngHangBiaoShi=dbBase.GetMaxHangBiaoShi("DW_DanWeiLiShi");
			dbBase.DataAccessManage.Close();
			dbBase.Clear();dbBase=null;

		}

		//行标识
		if(lngHangBiaoShi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "HangBiaoShi";
			strFieldValue=strFieldValue +strYuFa+              lngHangBiaoShi;
			// strYuFa is empty for the first included column and a comma afterwards, keeping the
			// name and value lists aligned with no leading or trailing comma.
			strYuFa=",";
		}

		//记录类型
		if(lngJiLuLeiXing!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "JiLuLeiXing";
			strFieldValue=strFieldValue +strYuFa+              lngJiLuLeiXing;
			strYuFa=",";
		}

		//标识
		if(lngBiaoShi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "BiaoShi";
			strFieldValue=strFieldValue +strYuFa+              lngBiaoShi;
			strYuFa=",";
		}

		//节点标识
		if(lngJieDianBiaoShi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "JieDianBiaoShi";
			strFieldValue=strFieldValue +strYuFa+              lngJieDianBiaoShi;
			strYuFa=",";
		}

		//名称
		if(strMingCheng!="")
		{
			strFieldName =strFieldName  +strYuFa+ "MingCheng";
			// Text values are quoted and escaped with SqlText; numeric values are appended bare
			// through long-to-string conversion.
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strMingCheng)+"'";
			strYuFa=",";
		}

		//次序
		if(lngCiXu!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "CiXu";
			strFieldValue=strFieldValue +strYuFa+              lngCiXu;
			strYuFa=",";
		}

		//显示
		if(lngXianShi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "XianShi";
			strFieldValue=strFieldValue +strYuFa+              lngXianShi;
			strYuFa=",";
		}

		//源单位标识
		if(lngYuanDanWeiBiaoShi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "YuanDanWeiBiaoShi";
			strFieldValue=strFieldValue +strYuFa+              lngYuanDanWeiBiaoShi;
			strYuFa=",";
		}

		//源单位节点标识
		if(lngYuanDanWeiJieDianBiaoShi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "YuanDanWeiJieDianBiaoShi";
			strFieldValue=strFieldValue +strYuFa+              lngYuanDanWeiJieDianBiaoShi;
			strYuFa=",";
		}

		//源单位名称
		if(strYuanDanWeiMingCheng!="")
		{
			strFieldName =strFieldName  +strYuFa+ "YuanDanWeiMingCheng";
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strYuanDanWeiMingCheng)+"'";
			strYuFa=",";
		}

		//源级别
		if(lngYuanJiBie!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "YuanJiBie";
			strFieldValue=strFieldValue +strYuFa+              lngYuanJiBie;
			strYuFa=",";
		}

		//开始日期
		if(strKaiShiRiQi!="")
		{
			strFieldName =strFieldName  +strYuFa+ "KaiShiRiQi";
			// Dates are inserted as quoted text in whatever form the field holds.
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strKaiShiRiQi)+"'";
			strYuFa=",";
		}

		//结束日期
		if(strJieShuRiQi!="")
		{
			strFieldName =strFieldName  +strYuFa+ "JieShuRiQi";
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strJieShuRiQi)+"'";
			strYuFa=",";
		}

		//描述
		if(strMiaoShu!="")
		{
			strFieldName =strFieldName  +strYuFa+ "MiaoShu";
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strMiaoShu)+"'";
			strYuFa=",";
		}

		//备注
		if(strBeiZhu!="")
		{
			strFieldName =strFieldName  +strYuFa+ "BeiZhu";
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strBeiZhu)+"'";
			strYuFa=",";
		}

		//版本号
		if(lngBanBenHao!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "BanBenHao";
			strFieldValue=strFieldValue +strYuFa+              lngBanBenHao;
			strYuFa=",";
		}

		//备用字符
		if(strBeiYongZiFu!="")
		{
			strFieldName =strFieldName  +strYuFa+ "BeiYongZiFu";
			strFieldValue=strFieldValue +strYuFa+             "'"+SqlText(strBeiYongZiFu)+"'";
			strYuFa=",";
		}

		//备用字
		if(lngBeiYongZi!=-1)
		{
			strFieldName =strFieldName  +strYuFa+ "BeiYongZi";
			strFieldValue=strFieldValue +strYuFa+              lngBeiYongZi;
			strYuFa=",";
		}



		strSQL=" Insert into DW_DanWeiLiShi ("+strFieldName+")";
		strSQL=strSQL+" values("+strFieldValue+")";

		return strSQL;
	}

	/// <summary>
	/// Builds, but does not run, an UPDATE that sets every column, unlike InsertSQL: numeric fields
	/// are written even when -1, and empty text fields become null. For HangBiaoShi 7 with
	/// MingCheng empty the text begins update DW_DanWeiLiShi set HangBiaoShi=7,JiLuLeiXing=-1,
	/// contains MingCheng=null, and ends with where HangBiaoShi=7.
	/// </summary>
	public virtual string UpdateSQL()
	{
		// Stays empty throughout, so concatenating it adds nothing; only strYuFa supplies the
		// separating comma.
		string strFieldAssign="";
		string strYuFa="";

		string strSQL=" update DW_DanWeiLiShi set ";

		//行标识
		strSQL=strSQL+strFieldAssign+strYuFa+"HangBiaoShi";
		// HangBiaoShi is set to the same value the WHERE clause matches, so the row key stays as
		// it is.
		strSQL=strSQL+"="+lngHangBiaoShi;
		strYuFa=",";

		//记录类型
		strSQL=strSQL+strFieldAssign+strYuFa+"JiLuLeiXing";
		strSQL=strSQL+"="+lngJiLuLeiXing;
		strYuFa=",";

		//标识
		strSQL=strSQL+strFieldAssign+strYuFa+"BiaoShi";
		strSQL=strSQL+"="+lngBiaoShi;
		strYuFa=",";

		//节点标识
		strSQL=strSQL+strFieldAssign+strYuFa+"JieDianBiaoShi";
		strSQL=strSQL+"="+lngJieDianBiaoShi;
		strYuFa=",";

		//名称
		if(strMingCheng!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"MingCheng";
			strSQL=strSQL+"='"+SqlText(strMingCheng)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"MingCheng";
			// Unquoted null clears the column instead of storing an empty string.
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//次序
		strSQL=strSQL+strFieldAssign+strYuFa+"CiXu";
		strSQL=strSQL+"="+lngCiXu;
		strYuFa=",";

		//显示
		strSQL=strSQL+strFieldAssign+strYuFa+"XianShi";
		strSQL=strSQL+"="+lngXianShi;
		strYuFa=",";

		//源单位标识
		strSQL=strSQL+strFieldAssign+strYuFa+"YuanDanWeiBiaoShi";
		strSQL=strSQL+"="+lngYuanDanWeiBiaoShi;
		strYuFa=",";

		//源单位节点标识
		strSQL=strSQL+strFieldAssign+strYuFa+"YuanDanWeiJieDianBiaoShi";
		strSQL=strSQL+"="+lngYuanDanWeiJieDianBiaoShi;
		strYuFa=",";

		//源单位名称
		if(strYuanDanWeiMingCheng!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"YuanDanWeiMingCheng";
			strSQL=strSQL+"='"+SqlText(strYuanDanWeiMingCheng)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"YuanDanWeiMingCheng";
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//源级别
		strSQL=strSQL+strFieldAssign+strYuFa+"YuanJiBie";
		strSQL=strSQL+"="+lngYuanJiBie;
		strYuFa=",";

		//开始日期
		if(strKaiShiRiQi!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"KaiShiRiQi";
			strSQL=strSQL+"='"+SqlText(strKaiShiRiQi)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"KaiShiRiQi";
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//结束日期
		if(strJieShuRiQi!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"JieShuRiQi";
			strSQL=strSQL+"='"+SqlText(strJieShuRiQi)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"JieShuRiQi";
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//描述
		if(strMiaoShu!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"MiaoShu";
			strSQL=strSQL+"='"+SqlText(strMiaoShu)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"MiaoShu";
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//备注
		if(strBeiZhu!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"BeiZhu";
			strSQL=strSQL+"='"+SqlText(strBeiZhu)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"BeiZhu";
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//版本号
		strSQL=strSQL+strFieldAssign+strYuFa+"BanBenHao";
		strSQL=strSQL+"="+lngBanBenHao;
		strYuFa=",";

		//备用字符
		if(strBeiYongZiFu!="")
		{
			strSQL=strSQL+strFieldAssign+strYuFa+"BeiYongZiFu";
			strSQL=strSQL+"='"+SqlText(strBeiYongZiFu)+"'";
			strYuFa=",";
		}
		else{
			strSQL=strSQL+strFieldAssign+strYuFa+"BeiYongZiFu";
			strSQL=strSQL+"=null";
			strYuFa=",";
		}

		//备用字
		strSQL=strSQL+strFieldAssign+strYuFa+"BeiYongZi";
		strSQL=strSQL+"="+lngBeiYongZi;
		strYuFa=",";

		// The row is chosen by the current HangBiaoShi field, so it must hold the key of the row
		// loaded or inserted earlier.
		strSQL=strSQL+" where HangBiaoShi="+lngHangBiaoShi;


		return strSQL;
	}

	//功能:保存
	public string SaveData()
	{
		try
		{
			// Saving works through a DataSet and CDBBase's UpdateDataSet rather than the text
			// built by InsertSQL or UpdateSQL.
			DataSet ds=null;
			string strSQL="";
			//构造新增记录集
			if(isNew)//新增
			{
				// WHERE 1=2 matches no rows but still returns the table's columns, giving an empty
				// table to add the new row to.
				strSQL="SELECT HangBiaoShi,JiLuLeiXing,BiaoShi,JieDianBiaoShi,MingCheng,CiXu,XianShi,YuanDanWeiBiaoShi,YuanDanWeiJieDianBiaoShi,YuanDanWeiMingCheng,YuanJiBie,KaiShiRiQi,JieShuRiQi,MiaoShu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_DanWeiLiShi WHERE 1=2 ";

			}
			else//修改
			{
				strSQL="SELECT HangBiaoShi,JiLuLeiXing,BiaoShi,JieDianBiaoShi,MingCheng,CiXu,XianShi,YuanDanWeiBiaoShi,YuanDanWeiJieDianBiaoShi,YuanDanWeiMingCheng,YuanJiBie,KaiShiRiQi,JieShuRiQi,MiaoShu,BeiZhu,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_DanWeiLiShi WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
			}

			CDBBase dbBase=new CDBBase(strCurFuWuQiBiaoShi);
			dbBase.DataAccessManage.Open();
			ds=dbBase.DataAccessManage.ExecuteDataset(strSQL,"DW_DanWeiLiShi");

			//属性赋值
			DataRow dr=null;
			// An empty result covers both a new record and an edit whose row no longer exists;
			// either way a fresh HangBiaoShi is taken, replacing any key already set, and BiaoShi
			// is made equal to it, so a record opened at id 12 whose row is gone is saved under
			// the new key.
			if(ds.Tables[0].Rows.Count<1)
			{
				lngHangBiaoShi=dbBase.GetMaxHangBiaoShi("DW_DanWeiLiShi");
				lngBiaoShi=lngHangBiaoShi;//缺省行标识
				dr=ds.Tables[0].NewRow();
			}
			else
				dr=ds.Tables[0].Rows[0];

			//赋值
			dr["HangBiaoShi"]=lngHangBiaoShi.ToString();//行标识
			// Every field is written as text, including -1 and empty strings, so unlike UpdateSQL
			// no column is set to null here.
			dr["JiLuLeiXing"]=lngJiLuLeiXing.ToString();//记录类型
			dr["BiaoShi"]=lngBiaoShi.ToString();//标识
			dr["JieDianBiaoShi"]=lngJieDianBiaoShi.ToString();//节点标识
			dr["MingCheng"]=strMingCheng.ToString();//名称
			dr["CiXu"]=lngCiXu.ToString();//次序
			dr["XianShi"]=lngXianShi.ToString();//显示
			dr["YuanDanWeiBiaoShi"]=lngYuanDanWeiBiaoShi.ToString();//源单位标识
			dr["YuanDanWeiJieDianBiaoShi"]=lngYuanDanWeiJieDianBiaoShi.ToString();//源单位节点标识
			dr["YuanDanWeiMingCheng"]=strYuanDanWeiMingCheng.ToString();//源单位名称
			dr["YuanJiBie"]=lngYuanJiBie.ToString();//源级别
			dr["KaiShiRiQi"]=strKaiShiRiQi.ToString();//开始日期
			dr["JieShuRiQi"]=strJieShuRiQi.ToString();//结束日期
			dr["MiaoShu"]=strMiaoShu.ToString();//描述
			dr["BeiZhu"]=strBeiZhu.ToString();//备注
			dr["BanBenHao"]=lngBanBenHao.ToString();//版本号
			dr["BeiYongZiFu"]=strBeiYongZiFu.ToString();//备用字符
			dr["BeiYongZi"]=lngBeiYongZi.ToString();//备用字

			// A row from NewRow stays Detached until added; a fetched row is already in the table
			// and only its values change, which UpdateDataSet then writes back.
			if (dr.RowState == DataRowState.Detached)
			{
				ds.Tables[0].Rows.Add(dr);
			}
			//end-赋值

			//保存，刷新
			dbBase.DataAccessManage.UpdateDataSet(ds,ds.Tables[0].TableName,ds.Tables[0].TableName);
			isNew=false;//修改数据

			dbBase.DataAccessManage.Close();
			dbBase.Clear();dbBase=null;

			return "";
		}
		catch(Exception e)
		{
			return e.Message.ToString();
		}
	}

	//功能:删除
	public string DeleteData(string asHangBiaoShi)
	{
		// The CDBBase is created before the try so the catch can roll back and close it.
		CDBBase dbBase=new CDBBase(strCurFuWuQiBiaoShi);
		try
		{
			string strSQL="";
			// Null also fails the TryParse below and gets the same message; the parsed long, not
			// the raw string, goes into the SQL.
			if(asHangBiaoShi=="") return "传入的不是有效的权限标识串！";
			long lngId;
			if(!long.TryParse(asHangBiaoShi,out lngId)) return "传入的不是有效的权限标识串！";
			dbBase.DataAccessManage.Open();
			// The single DELETE runs inside a transaction, committed on success and rolled back in
			// the catch; its affected-row count is not checked, so an id with no row still returns
			// an empty string.
			dbBase.DataAccessManage.BeginTransaction();
			//DELETE SQL
			strSQL="DELETE FROM DW_DanWeiLiShi  WHERE HangBiaoShi ="+lngId.ToString()+"";
			dbBase.DataAccessManage.ExecuteNonQuery(strSQL);

			dbBase.DataAccessManage.CommitTransaction();
			dbBase.DataAccessManage.Close();
			dbBase.Clear();dbBase=null;
			return "" ;
		}
		catch(Exception e)
		{
			dbBase.DataAccessManage.RollBackTransaction();
			dbBase.DataAccessManage.Close();
			dbBase.Clear();dbBase=null;
			return e.Message;
		}

	}

	//功能:批量删除组
	public string DeleteDatas(string HangBiaoShis)
	{
		CDBBase dbBase=new CDBBase(strCurFuWuQiBiaoShi);
		try
		{
			string strSQL="";
			if(HangBiaoShis=="") return "传入的不是有效的权限标识串！";
			// IsIdList has already rejected null and malformed lists, so the string goes into the
			// IN list unchanged, e.g. "3, 8,12" deletes rows 3, 8 and 12 in one statement.
			if(!IsIdList(HangBiaoShis)) return "传入的不是有效的权限标识串！";
			dbBase.DataAccessManage.Open();
			// All listed rows are removed by one statement in one transaction, so an exception
			// rolls back the whole batch rather than part of it.
			dbBase.DataAccessManage.BeginTransaction();
			//DELETE SQL
			strSQL="DELETE FROM DW_DanWeiLiShi  WHERE HangBiaoShi in ("+HangBiaoShis.ToString()+")";
			dbBase.DataAccessManage.ExecuteNonQuery(strSQL);

			dbBase.DataAccessManage.CommitTransaction();
			dbBase.DataAccessManage.Close();
			dbBase.Clear();dbBase=null;
			return "" ;
		}
		catch(Exception e)
		{
			dbBase.DataAccessManage.RollBackTransaction();
			dbBase.DataAccessManage.Close();
			dbBase.Clear();dbBase=null;
			return e.Message;
		}

	}
}
}
