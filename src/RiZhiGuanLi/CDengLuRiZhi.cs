/*
 * Holds one G_DengLuRiZhi row in private fields behind plain get/set properties, and moves it
 * between memory and the database through CDBBase objects built from the server identifier given
 * to the constructor. The isNew flag ties the calls together: NewData resets the fields and sets
 * it, the OpenData overloads load values and clear it, and SaveData reads it to decide whether to
 * fetch an empty schema or the stored row before writing. InsertSQL and UpdateSQL only build
 * statement text from the current fields, though InsertSQL may fetch a new HangBiaoShi first. The
 * two delete methods run DELETE statements inside a transaction. The data methods return an empty
 * string on success and, for errors caught in their try blocks, a message string.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace PRITATO.JALDADOR.Manager.RiZhiGuanLi
{
/// <summary>
/// Each instance maps one table row. A long field holding -1 or a string field holding "" means "no
/// value", and InsertSQL uses exactly these markers to decide which columns to leave out.
/// </summary>
public class CDengLuRiZhi
{
	//==========类变量声明=================
	//行标识
	private long lngHangBiaoShi=-1;
	//用户名称
	private string strYongHuMingCheng="";
	//登录名称
	private string strDengLuMingCheng="";
	//错密码
	private string strCuoMiMa="";
	//登录时间
	private string strDengLuShiJian="";
	//退出时间
	private string strTuiChuShiJian="";
	//站编号
	private string strZhanBianHao="";
	//房间
	private string strFangJian="";
	//IP
	private string strIP="";
	//网卡标识
	private string strWangKaBiaoShi="";
	//次数
	private long lngCiShu=-1;
	//状态
	private long lngZhuangTai=-1;
	//版本号
	private long lngBanBenHao=-1;
	//备用字符
	private string strBeiYongZiFu="";
	//备用字
	private long lngBeiYongZi=-1;
	//登录方式
	private long lngDengLuFangShi=-1;
	//新建标识
	private bool isNew=true;
	//==========类变量声明=================

	//当前操作所涉及的服务器标识，在属性构造时赋值
	private string strCurFuWuQiBiaoShi="";

	//类说明:当前操作所涉及的服务器标识，在属性构造时赋值
	public CDengLuRiZhi(string FuWuQiBiaoShi) 
	{
		// The identifier is kept for the object's lifetime and passed to every CDBBase the data
		// methods create, so all reads, saves and deletes of this object go to the same server.
		strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
	}

	//类说明:当前操作所涉及的服务器标识，在属性构造时赋值
	public  CDengLuRiZhi()		
	{
		// Without an argument the object uses the fixed identifier PRITATO_JALDADOR.
		strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
	}

		//定义为long类型，对应表中的行标识:HangBiaoShi
		public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}
			set
			{
				// The setters store values with no checks. Setting a long property to -1 or a
				// string property to "" is therefore the same as clearing it as far as InsertSQL
				// is concerned.
				lngHangBiaoShi = value;
			}			
		}
		//定义为String类型，对应表中的用户名称:YongHuMingCheng
		public string YongHuMingCheng
		{
			get
			{
				return strYongHuMingCheng;
			}
			set
			{
				// A null passes straight through here. InsertSQL's != "" test treats null as a
				// value, and SqlText turns it into '', so the column is inserted as an empty
				// string. SaveData's ToString call on null throws, and its catch returns the
				// message.
				strYongHuMingCheng = value;
			}			
		}
		//定义为String类型，对应表中的登录名称:DengLuMingCheng
		public string DengLuMingCheng
		{
			get
			{
				return strDengLuMingCheng;
			}
			set
			{
				strDengLuMingCheng = value;
			}			
		}
		//定义为String类型，对应表中的错密码:CuoMiMa
		public string CuoMiMa
		{
			get
			{
				return strCuoMiMa;
			}
			set
			{
				strCuoMiMa = value;
			}			
		}
		//定义为String类型，对应表中的登录时间:DengLuShiJian
		public string DengLuShiJian
		{
			get
			{
				return strDengLuShiJian;
			}
			set
			{
				strDengLuShiJian = value;
			}			
		}
		//定义为String类型，对应表中的退出时间:TuiChuShiJian
		public string TuiChuShiJian
		{
			get
			{
				return strTuiChuShiJian;
			}
			set
			{
				strTuiChuShiJian = value;
			}			
		}
		//定义为String类型，对应表中的站编号:ZhanBianHao
		public string ZhanBianHao
		{
			get
			{
				return strZhanBianHao;
			}
			set
			{
				strZhanBianHao = value;
			}			
		}
		//定义为String类型，对应表中的房间:FangJian
		public string FangJian
		{
			get
			{
				return strFangJian;
			}
			set
			{
				strFangJian = value;
			}			
		}
		//定义为String类型，对应表中的IP:IP
		public string IP
		{
			get
			{
				return strIP;
			}
			set
			{
				strIP = value;
			}			
		}
		//定义为String类型，对应表中的网卡标识:WangKaBiaoShi
		public string WangKaBiaoShi
		{
			get
			{
				return strWangKaBiaoShi;
			}
			set
			{
				strWangKaBiaoShi = value;
			}			
		}
		//定义为long类型，对应表中的次数:CiShu
		public long CiShu
		{
			get
			{
				return lngCiShu;
			}
			set
			{
				lngCiShu = value;
			}			
		}
		//定义为long类型，对应表中的状态:ZhuangTai
		public long ZhuangTai
		{
			get
			{
				return lngZhuangTai;
			}
			set
			{
				lngZhuangTai = value;
			}			
		}
		//定义为long类型，对应表中的版本号:BanBenHao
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
		//定义为String类型，对应表中的备用字符:BeiYongZiFu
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
		//定义为long类型，对应表中的备用字:BeiYongZi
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
		//定义为long类型，对应表中的登录方式:DengLuFangShi
		public long DengLuFangShi
		{
			get
			{
				return lngDengLuFangShi;
			}
			set
			{
				lngDengLuFangShi = value;
			}			
		}
	//方法说明:用于完成类对象的创建(新增类对象)
	public string NewData()
	{
		// This resets every field to the same markers the field initializers use and sets isNew,
		// so the next SaveData adds a row instead of editing one. The server identifier is left
		// unchanged.
		try
		{
			//进行新建对象中的字段的初始化
			isNew = true;
			//行标识
			lngHangBiaoShi=-1;
			//用户名称
			strYongHuMingCheng="";
			//登录名称
			strDengLuMingCheng="";
			//错密码
			strCuoMiMa="";
			//登录时间
			strDengLuShiJian="";
			//退出时间
			strTuiChuShiJian="";
			//站编号
			strZhanBianHao="";
			//房间
			strFangJian="";
			//IP
			strIP="";
			//网卡标识
			strWangKaBiaoShi="";
			//次数
			lngCiShu=-1;
			//状态
			lngZhuangTai=-1;
			//版本号
			lngBanBenHao=-1;
			//备用字符
			strBeiYongZiFu="";
			//备用字
			lngBeiYongZi=-1;
			//登录方式
			lngDengLuFangShi=-1;
			
			// An empty string signals success, the convention all the data methods here share.
			return "";
		}
		catch(System.Exception er)
		{
			return er.Message;
		}


	}

	//方法说明:通过传入的参数打开指定类对象(一条记录)
	public string OpenData(long alHangBiaoShi)
	{
		//给行标识赋值(传入参数)
		lngHangBiaoShi = alHangBiaoShi;
		//如果传入的行标识不存在,则立即返回
		if(lngHangBiaoShi==-1)
		{
			// -1 is the empty marker for HangBiaoShi, so it is rejected before any query. The
			// field already holds the passed value at this point.
			return "该行标识不存在！";	
		}
		
		// The id is a long, so concatenating it into the WHERE clause yields only digits and
		// possibly a leading minus sign.
		DataSet dsTemp = null;
		//Sql语句字符串,查询时,给查询字段起别名,别名称要与字段的属性名称一样
		string strSql=" SELECT HangBiaoShi,YongHuMingCheng,DengLuMingCheng,CuoMiMa,DengLuShiJian,TuiChuShiJian,ZhanBianHao,FangJian,IP,WangKaBiaoShi,CiShu,ZhuangTai,BanBenHao,BeiYongZiFu,BeiYongZi,DengLuFangShi FROM G_DengLuRiZhi WHERE HangBiaoShi="+lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";
		
		//创建用于访问数据库的数据库访问类对象
		CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);
		//打开数据访问对象
		cdb.DataAccessManage.Open();
		//获得数据集
		dsTemp = cdb.DataAccessManage.ExecuteDataset(strSql,"G_DengLuRiZhi");
		//关闭数据访问对象
		cdb.DataAccessManage.Close();
		//清理数据访问对象
		cdb.Clear();
		//为了节省数据对象的使用内存，将数据对象引用指向null 
		cdb = null;
		
		// Only the mapping of the row below is inside the try. An exception from the Open,
		// ExecuteDataset or Close calls above reaches the caller as an exception rather than a
		// returned message.
		try
		{
			if(dsTemp != null)
			{
				// Only the first returned row is read. Each column is copied only when it is
				// neither DBNull nor empty text, so a null column keeps the field's earlier value.
				// For example, after loading row 5 and then row 6 whose IP is null, strIP still
				// holds row 5's IP.
				if(dsTemp.Tables[0].Rows.Count > 0)
				{	
					//取数据集的第一条记录
					DataRow tmpRow = dsTemp.Tables[0].Rows[0];
					//行标识
					if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="" )
					{
						// Convert.ToInt64 parses the text form and throws FormatException for text
						// such as "3.5". The catch then returns its message, and the fields for
						// the columns before this one have already been overwritten.
						lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					//用户名称
					if(tmpRow["YongHuMingCheng"] != System.DBNull.Value && tmpRow["YongHuMingCheng"].ToString()!="" )
					{
						strYongHuMingCheng = tmpRow["YongHuMingCheng"].ToString();
					}
					//登录名称
					if(tmpRow["DengLuMingCheng"] != System.DBNull.Value && tmpRow["DengLuMingCheng"].ToString()!="" )
					{
						strDengLuMingCheng = tmpRow["DengLuMingCheng"].ToString();
					}
					//错密码
					if(tmpRow["CuoMiMa"] != System.DBNull.Value && tmpRow["CuoMiMa"].ToString()!="" )
					{
						strCuoMiMa = tmpRow["CuoMiMa"].ToString();
					}
					//登录时间
					if(tmpRow["DengLuShiJian"] != System.DBNull.Value && tmpRow["DengLuShiJian"].ToString()!="" )
					{
						strDengLuShiJian = tmpRow["DengLuShiJian"].ToString();
					}
					//退出时间
					if(tmpRow["TuiChuShiJian"] != System.DBNull.Value && tmpRow["TuiChuShiJian"].ToString()!="" )
					{
						strTuiChuShiJian = tmpRow["TuiChuShiJian"].ToString();
					}
					//站编号
					if(tmpRow["ZhanBianHao"] != System.DBNull.Value && tmpRow["ZhanBianHao"].ToString()!="" )
					{
						strZhanBianHao = tmpRow["ZhanBianHao"].ToString();
					}
					//房间
					if(tmpRow["FangJian"] != System.DBNull.Value && tmpRow["FangJian"].ToString()!="" )
					{
						strFangJian = tmpRow["FangJian"].ToString();
					}
					//IP
					if(tmpRow["IP"] != System.DBNull.Value && tmpRow["IP"].ToString()!="" )
					{
						strIP = tmpRow["IP"].ToString();
					}
					//网卡标识
					if(tmpRow["WangKaBiaoShi"] != System.DBNull.Value && tmpRow["WangKaBiaoShi"].ToString()!="" )
					{
						strWangKaBiaoShi = tmpRow["WangKaBiaoShi"].ToString();
					}
					//次数
					if(tmpRow["CiShu"] != System.DBNull.Value && tmpRow["CiShu"].ToString()!="" )
					{
						lngCiShu = System.Convert.ToInt64(tmpRow["CiShu"].ToString());
					}
					//状态
					if(tmpRow["ZhuangTai"] != System.DBNull.Value && tmpRow["ZhuangTai"].ToString()!="" )
					{
						lngZhuangTai = System.Convert.ToInt64(tmpRow["ZhuangTai"].ToString());
					}
					//版本号
					if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="" )
					{
						lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					//备用字符
					if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="" )
					{
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					}
					//备用字
					if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="" )
					{
						lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					//登录方式
					if(tmpRow["DengLuFangShi"] != System.DBNull.Value && tmpRow["DengLuFangShi"].ToString()!="" )
					{
						lngDengLuFangShi = System.Convert.ToInt64(tmpRow["DengLuFangShi"].ToString());
					}
				}
				else
				{
					// isNew is left untouched on this path, while lngHangBiaoShi already holds the
					// requested id.
					return "该行标识不存在！";
				}
				
				dsTemp = null;
				
				// Clearing isNew makes SaveData fetch the row by HangBiaoShi and change it in
				// place.
				isNew = false;

				return "";
			}
			else
			{
				// When no DataSet comes back, the method still reports success and marks the
				// object as loaded, even though no field was read.
				isNew = false;
				return "";
			}
		}
		catch(System.Exception er)
		{
			return er.Message.ToString();
		}
	}

	//方法说明:通过传入的数据行打开结构中的数据
	public string OpenData(DataRow tmpRow)
	{
		try
		{
			// The row must contain all sixteen column names read below. A missing column makes the
			// DataRow indexer throw, and the catch returns that message. The same null-or-empty
			// rule as the other overload applies, so skipped columns keep earlier values.
			if(tmpRow != null)
			{
				//行标识
				if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="" )
				{
					lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
				}
				//用户名称
				if(tmpRow["YongHuMingCheng"] != System.DBNull.Value && tmpRow["YongHuMingCheng"].ToString()!="" )
				{
					strYongHuMingCheng = tmpRow["YongHuMingCheng"].ToString();
				}
				//登录名称
				if(tmpRow["DengLuMingCheng"] != System.DBNull.Value && tmpRow["DengLuMingCheng"].ToString()!="" )
				{
					strDengLuMingCheng = tmpRow["DengLuMingCheng"].ToString();
				}
				//错密码
				if(tmpRow["CuoMiMa"] != System.DBNull.Value && tmpRow["CuoMiMa"].ToString()!="" )
				{
					strCuoMiMa = tmpRow["CuoMiMa"].ToString();
				}
				//登录时间
				if(tmpRow["DengLuShiJian"] != System.DBNull.Value && tmpRow["DengLuShiJian"].ToString()!="" )
				{
					strDengLuShiJian = tmpRow["DengLuShiJian"].ToString();
				}
				//退出时间
				if(tmpRow["TuiChuShiJian"] != System.DBNull.Value && tmpRow["TuiChuShiJian"].ToString()!="" )
				{
					strTuiChuShiJian = tmpRow["TuiChuShiJian"].ToString();
				}
				//站编号
				if(tmpRow["ZhanBianHao"] != System.DBNull.Value && tmpRow["ZhanBianHao"].ToString()!="" )
				{
					strZhanBianHao = tmpRow["ZhanBianHao"].ToString();
				}
				//房间
				if(tmpRow["FangJian"] != System.DBNull.Value && tmpRow["FangJian"].ToString()!="" )
				{
					strFangJian = tmpRow["FangJian"].ToString();
				}
				//IP
				if(tmpRow["IP"] != System.DBNull.Value && tmpRow["IP"].ToString()!="" )
				{
					strIP = tmpRow["IP"].ToString();
				}
				//网卡标识
				if(tmpRow["WangKaBiaoShi"] != System.DBNull.Value && tmpRow["WangKaBiaoShi"].ToString()!="" )
				{
					strWangKaBiaoShi = tmpRow["WangKaBiaoShi"].ToString();
				}
				//次数
				if(tmpRow["CiShu"] != System.DBNull.Value && tmpRow["CiShu"].ToString()!="" )
				{
					lngCiShu = System.Convert.ToInt64(tmpRow["CiShu"].ToString());
				}
				//状态
				if(tmpRow["ZhuangTai"] != System.DBNull.Value && tmpRow["ZhuangTai"].ToString()!="" )
				{
					lngZhuangTai = System.Convert.ToInt64(tmpRow["ZhuangTai"].ToString());
				}
				//版本号
				if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="" )
				{
					lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
				}
				//备用字符
				if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="" )
				{
					strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
				}
				//备用字
				if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="" )
				{
					lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
				}
				//登录方式
				if(tmpRow["DengLuFangShi"] != System.DBNull.Value && tmpRow["DengLuFangShi"].ToString()!="" )
				{
					lngDengLuFangShi = System.Convert.ToInt64(tmpRow["DengLuFangShi"].ToString());
				}
			}

			// isNew is cleared even for a null row. SaveData would then look up whatever
			// HangBiaoShi the object already holds.
			isNew = false;

			return "";
		}
		catch(System.Exception er)
		{
			return er.Message.ToString();
		}
	}

	//将字符串中的单引号转义,用于拼接SQL字符串
	private static string SqlText(string asValue)
	{
		// Null becomes empty text. Doubling each single quote keeps a value inside its quoted SQL
		// literal; for example, it's becomes 'it''s' once wrapped in quotes.
		if(asValue==null)return "";
		return asValue.Replace("'","''");
	}

	//检查传入的字符串是否为由逗号分隔的数字标识
	private static bool IsIdList(string asValues)
	{
		// Each comma-separated part must parse as a long after trimming. For example, "3, 7,12"
		// passes, while "3,,7" fails on its empty part. An empty string splits into one empty part
		// and also fails.
		if(asValues==null)return false;
		foreach(string strPart in asValues.Split(','))
		{
			long lngTemp;
			if(!long.TryParse(strPart.Trim(),out lngTemp))return false;
		}
		return true;
	}

	//获得构造数据对象信息的sql字符串
	public virtual string InsertSQL()
	{
		//sql语句所要用到的字段部分的字符串
		string strField = "";
		//sql 语句所用到的值部分的字符串
		string strValue = "";
		//分割标识串 
		string strSplit = "";

		//创建用于访问数据的对象
		CDBBase cdb;

		// A -1 id means none has been assigned yet. The next value is taken from GetMaxHangBiaoShi
		// and kept in the field, so building the statement also changes this object's state and
		// calls the database.
		if(lngHangBiaoShi==-1)
		{
			//创建用于访问数据的对象
			cdb = new CDBBase(strCurFuWuQiBiaoShi);
			//获得行标识
			lngHangBiaoShi = cdb.GetMaxHangBiaoShi("G_DengLuRiZhi");  
			//关闭数据库访问对象
			cdb.DataAccessManage.Close();
			//清理数据访问对象
			cdb.Clear();
			//为了节省数据对象的使用内存，将数据对象引用指向null 
			cdb = null;

		}


		// strSplit starts empty and becomes a comma after the first column, so neither list starts
		// with a comma. For example, with id 12, YongHuMingCheng "a", CiShu 3 and everything else
		// at its marker, the result is Insert into G_DengLuRiZhi
		// (HangBiaoShi,YongHuMingCheng,CiShu) values(12,'a',3).
		if(lngHangBiaoShi != -1)
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"HangBiaoShi";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + lngHangBiaoShi;
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strYongHuMingCheng !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"YongHuMingCheng";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strYongHuMingCheng)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strDengLuMingCheng !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"DengLuMingCheng";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strDengLuMingCheng)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strCuoMiMa !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"CuoMiMa";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strCuoMiMa)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strDengLuShiJian !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"DengLuShiJian";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strDengLuShiJian)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strTuiChuShiJian !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"TuiChuShiJian";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strTuiChuShiJian)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strZhanBianHao !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"ZhanBianHao";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strZhanBianHao)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strFangJian !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"FangJian";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strFangJian)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strIP !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"IP";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strIP)+ "'";
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strWangKaBiaoShi !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"WangKaBiaoShi";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strWangKaBiaoShi)+ "'";
			//设置分割串
			strSplit = ",";
		}
		// Long columns are written as bare numbers and left out when they equal -1. A stored value
		// of -1 can therefore never be inserted through this statement; the omitted column takes
		// whatever the table supplies for missing columns.
		if(lngCiShu !=-1)
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"CiShu";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + lngCiShu;
			//设置分割串
			strSplit = ",";
		}
		if(lngZhuangTai !=-1)
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"ZhuangTai";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + lngZhuangTai;
			//设置分割串
			strSplit = ",";
		}
		if(lngBanBenHao !=-1)
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"BanBenHao";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + lngBanBenHao;
			//设置分割串
			strSplit = ",";
		}
			//类变量为字符型
		if(strBeiYongZiFu !="")
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"BeiYongZiFu";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + "'"+ SqlText(strBeiYongZiFu)+ "'";
			//设置分割串
			strSplit = ",";
		}
		if(lngBeiYongZi !=-1)
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"BeiYongZi";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + lngBeiYongZi;
			//设置分割串
			strSplit = ",";
		}
		if(lngDengLuFangShi !=-1)
		{
			//构造SQL Insert语句的字段部分字符串
			strField=strField + strSplit +"DengLuFangShi";
			//构造SQL Insert语句的值部分的字符串
			strValue = strValue+strSplit + lngDengLuFangShi;
			//设置分割串
			strSplit = ",";
		}
		//将从对应的构造数据结构类信息中搜集并构造成的SQL Insert语句的字段部分字符串与值部分字符串，与标准的Insert语句用 values关键字链接并返回构造好的SQL Insert语句字符串
		string strSql = " Insert into G_DengLuRiZhi ("+ strField + ")";
		// If every field is at its marker and no id was obtained, both lists are empty and the
		// text becomes Insert into G_DengLuRiZhi () values(), which is returned as is.
		strSql = strSql +" values(" + strValue +")";
		return strSql;

	}

	//获得一个用于向数据表中更新数据信息的Update SQL语句
	public virtual string UpdateSQL()
	{
		//分割标识串 
		string strSplit = "";
		//获得Update语句的SQL字符串
		string strSql = " update G_DengLuRiZhi set ";
		
		// Unlike InsertSQL, every column is always written. HangBiaoShi is set to its own value,
		// and the WHERE clause at the end uses the same field, so an unset id of -1 targets rows
		// whose HangBiaoShi is -1.
		strSql=strSql +strSplit+"HangBiaoShi";
		strSql=strSql+"=" + lngHangBiaoShi;
		strSplit=",";
		if(strYongHuMingCheng !="")
		{
			strSql=strSql +strSplit+"YongHuMingCheng";
			strSql=strSql+"='" + SqlText(strYongHuMingCheng) +"'";
			strSplit=",";
		}
		else
		{
			// Empty text is written as SQL null rather than skipped. Updating from a partly filled
			// object therefore clears the other text columns of the row.
			strSql=strSql +strSplit+"YongHuMingCheng";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strDengLuMingCheng !="")
		{
			strSql=strSql +strSplit+"DengLuMingCheng";
			strSql=strSql+"='" + SqlText(strDengLuMingCheng) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"DengLuMingCheng";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strCuoMiMa !="")
		{
			strSql=strSql +strSplit+"CuoMiMa";
			strSql=strSql+"='" + SqlText(strCuoMiMa) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"CuoMiMa";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strDengLuShiJian !="")
		{
			strSql=strSql +strSplit+"DengLuShiJian";
			strSql=strSql+"='" + SqlText(strDengLuShiJian) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"DengLuShiJian";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strTuiChuShiJian !="")
		{
			strSql=strSql +strSplit+"TuiChuShiJian";
			strSql=strSql+"='" + SqlText(strTuiChuShiJian) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"TuiChuShiJian";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strZhanBianHao !="")
		{
			strSql=strSql +strSplit+"ZhanBianHao";
			strSql=strSql+"='" + SqlText(strZhanBianHao) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"ZhanBianHao";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strFangJian !="")
		{
			strSql=strSql +strSplit+"FangJian";
			strSql=strSql+"='" + SqlText(strFangJian) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"FangJian";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strIP !="")
		{
			strSql=strSql +strSplit+"IP";
			strSql=strSql+"='" + SqlText(strIP) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"IP";
			strSql=strSql+"=null";
			strSplit=",";
		}
		if(strWangKaBiaoShi !="")
		{
			strSql=strSql +strSplit+"WangKaBiaoShi";
			strSql=strSql+"='" + SqlText(strWangKaBiaoShi) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"WangKaBiaoShi";
			strSql=strSql+"=null";
			strSplit=",";
		}
		// Long columns are written even at -1. For example, an unset CiShu stores -1, not null,
		// unlike the empty text columns above.
		strSql=strSql +strSplit+"CiShu";
		strSql=strSql+"=" + lngCiShu;
		strSplit=",";
		strSql=strSql +strSplit+"ZhuangTai";
		strSql=strSql+"=" + lngZhuangTai;
		strSplit=",";
		strSql=strSql +strSplit+"BanBenHao";
		strSql=strSql+"=" + lngBanBenHao;
		strSplit=",";
		if(strBeiYongZiFu !="")
		{
			strSql=strSql +strSplit+"BeiYongZiFu";
			strSql=strSql+"='" + SqlText(strBeiYongZiFu) +"'";
			strSplit=",";
		}
		else
		{
			strSql=strSql +strSplit+"BeiYongZiFu";
			strSql=strSql+"=null";
			strSplit=",";
		}
		strSql=strSql +strSplit+"BeiYongZi";
		strSql=strSql+"=" + lngBeiYongZi;
		strSplit=",";
		strSql=strSql +strSplit+"DengLuFangShi";
		strSql=strSql+"=" + lngDengLuFangShi;
		strSplit=",";
		// The id goes into the WHERE clause last. This method only returns the text and does not
		// run it.
		strSql=strSql + " where HangBiaoShi=" + lngHangBiaoShi;
		return strSql;
	}

	//方法说明:保存数据
	public string SaveData()
	{
		try
		{
			DataSet dsTemp=null;
			string strSql="";

			// isNew selects the query. WHERE 1=2 returns an empty table that still carries the
			// column schema for building a new row, while the other form fetches the stored row to
			// edit.
			if(isNew)
			{
				strSql="SELECT HangBiaoShi,YongHuMingCheng,DengLuMingCheng,CuoMiMa,DengLuShiJian,TuiChuShiJian,ZhanBianHao,FangJian,IP,WangKaBiaoShi,CiShu,ZhuangTai,BanBenHao,BeiYongZiFu,BeiYongZi,DengLuFangShi FROM G_DengLuRiZhi WHERE 1=2 ";
			}
			else
			{
				strSql="SELECT HangBiaoShi,YongHuMingCheng,DengLuMingCheng,CuoMiMa,DengLuShiJian,TuiChuShiJian,ZhanBianHao,FangJian,IP,WangKaBiaoShi,CiShu,ZhuangTai,BanBenHao,BeiYongZiFu,BeiYongZi,DengLuFangShi FROM G_DengLuRiZhi WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
			}
			
			CDBBase cdb=new CDBBase(strCurFuWuQiBiaoShi);

			cdb.DataAccessManage.Open();

			dsTemp=cdb.DataAccessManage.ExecuteDataset(strSql,"G_DengLuRiZhi");
			
			System.Data.DataRow tmpRow=null;

			// No row means either a new object or an id that is missing from the table. Both cases
			// take a fresh id from GetMaxHangBiaoShi, so an object whose row was deleted is saved
			// under a new id, not its old one.
			if(dsTemp.Tables[0].Rows.Count<1)
			{
				lngHangBiaoShi = cdb.GetMaxHangBiaoShi("G_DengLuRiZhi");
				 
				tmpRow=dsTemp.Tables[0].NewRow();
			}
			else
			{
				tmpRow=dsTemp.Tables[0].Rows[0];
			}

			//行标识
			tmpRow["HangBiaoShi"]=lngHangBiaoShi.ToString();

			//用户名称
			tmpRow["YongHuMingCheng"]=strYongHuMingCheng.ToString();

			//登录名称
			tmpRow["DengLuMingCheng"]=strDengLuMingCheng.ToString();

			//错密码
			tmpRow["CuoMiMa"]=strCuoMiMa;

			//登录时间
			if(strDengLuShiJian==null ||  strDengLuShiJian=="" )
			{
				// Only the two time columns turn empty text into DBNull. The other text columns
				// store empty strings and the long columns store -1 as text, which differs from
				// UpdateSQL writing null for empty text.
				tmpRow["DengLuShiJian"]=System.DBNull.Value;
			}
			else
			{
				tmpRow["DengLuShiJian"]=strDengLuShiJian.ToString();
			}

			//退出时间
			if(strTuiChuShiJian=="" || strTuiChuShiJian==null )
			{
				tmpRow["TuiChuShiJian"]=System.DBNull.Value;
			}
			else
			{
				tmpRow["TuiChuShiJian"]=strTuiChuShiJian.ToString();
			}

			//站编号
			tmpRow["ZhanBianHao"]=strZhanBianHao.ToString();

			//房间
			tmpRow["FangJian"]=strFangJian.ToString();

			//IP
			tmpRow["IP"]=strIP.ToString();

			//网卡标识
			tmpRow["WangKaBiaoShi"]=strWangKaBiaoShi.ToString();

			//次数
			tmpRow["CiShu"]=lngCiShu.ToString();

			//状态
			tmpRow["ZhuangTai"]=lngZhuangTai.ToString();

			//版本号
			tmpRow["BanBenHao"]=lngBanBenHao.ToString();

			//备用字符
			tmpRow["BeiYongZiFu"]=strBeiYongZiFu.ToString();

			//备用字
			tmpRow["BeiYongZi"]=lngBeiYongZi.ToString();

			//登录方式
			tmpRow["DengLuFangShi"]=lngDengLuFangShi.ToString();


			// A row made by NewRow stays Detached until it is added. A fetched row is already in
			// the table and is only marked as changed by the assignments above, so in both cases
			// the table holds the changed row UpdateDataSet is given.
			if(tmpRow.RowState==DataRowState.Detached)
			{
				dsTemp.Tables[0].Rows.Add(tmpRow);
			}

			cdb.DataAccessManage.UpdateDataSet(dsTemp,dsTemp.Tables[0].TableName,dsTemp.Tables[0].TableName);
			// isNew is cleared only after UpdateDataSet returns. If UpdateDataSet throws, the
			// object stays marked as new, but on the new-row path lngHangBiaoShi already holds the
			// fetched id.
			isNew = false;

			cdb.DataAccessManage.Close();

			cdb.Clear();
			cdb=null;


			return "";
		}
		catch(System.Exception er)
		{			
			return er.Message.ToString();
		}
	}


	//通过传入的asHangBiaoShi，删除表中的记录(一条记录)
	public string DeleteData( string asHangBiaoShi)
	{
		// cdb is created before the try so that the catch block can reach it to roll back, close
		// and clear.
		CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);
		
		try
		{
        	string strSql="";

			if(asHangBiaoShi=="")return "传入的不是有效的权限标识串！";

			long lngTemp;
			// The text must parse as a long, and only the parsed number is put into the SQL. For
			// example, "42" passes, while "42,43" or "abc" returns the message without touching
			// the database.
			if(!long.TryParse(asHangBiaoShi,out lngTemp))return "传入的不是有效的权限标识串！";

			cdb.DataAccessManage.Open();
        
			// The delete runs inside a transaction that is committed after ExecuteNonQuery. An
			// exception from ExecuteNonQuery or the commit sends control to the catch block, which
			// rolls back.
			cdb.DataAccessManage.BeginTransaction();

			strSql = "DELETE FROM G_DengLuRiZhi  WHERE HangBiaoShi ="+lngTemp.ToString();
			
			// The affected-row count is not checked, so an id with no matching row still returns
			// an empty string.
			cdb.DataAccessManage.ExecuteNonQuery(strSql);

			cdb.DataAccessManage.CommitTransaction();

			cdb.DataAccessManage.Close();

			cdb.Clear();
			cdb=null;
			return "";
		}
		catch(System.Exception er)
		{
			cdb.DataAccessManage.RollBackTransaction();	
		
			cdb.DataAccessManage.Close();

			cdb.Clear();
			cdb=null;

			return er.Message;
		}
   
	}

	//通过传入的HangBiaoShis，删除多条记录
	public string DeleteDatas(string HangBiaoShis)
	{
		CDBBase cdb = new CDBBase(strCurFuWuQiBiaoShi);
		
		try
		{
        	string strSql="";

			if(HangBiaoShis=="")return "传入的不是有效的权限标识串！";

			// IsIdList vets every part, and the text then goes into the IN clause unchanged. For
			// example, "3, 7" gives WHERE HangBiaoShi in (3, 7).
			if(!IsIdList(HangBiaoShis))return "传入的不是有效的权限标识串！";

			cdb.DataAccessManage.Open();
        
			cdb.DataAccessManage.BeginTransaction();

			strSql = "DELETE FROM G_DengLuRiZhi  WHERE HangBiaoShi in ("+HangBiaoShis.ToString()+")";
			
			// All listed rows are removed by one statement in one transaction. Either all the
			// matching rows go or, when the statement throws, the catch rolls the transaction
			// back.
			cdb.DataAccessManage.ExecuteNonQuery(strSql);

			cdb.DataAccessManage.CommitTransaction();

			cdb.DataAccessManage.Close();

			cdb.Clear();
			cdb=null;
			return "";
		}
		catch(System.Exception er)
		{
			// The rollback, close and clear mirror DeleteData's error path, and the exception
			// message is returned instead of being rethrown.
			cdb.DataAccessManage.RollBackTransaction();	
		
			cdb.DataAccessManage.Close();

			cdb.Clear();
			cdb=null;

			return er.Message;
		}
   
	}



}

}  //类结束
