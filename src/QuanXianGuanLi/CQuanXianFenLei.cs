/*
 * Holds one row of the G_QuanXianFenLei table in private fields. Numbers start at -1 and text
 * starts at "", and the rest of the class reads those values as "unset". OpenData fills the fields
 * either by querying one row by HangBiaoShi or from a DataRow the caller already has, and NewData
 * puts the unset values back. SaveData writes the fields back through a DataSet: when isNew is
 * true, or the row is no longer found, it adds a row and derives its level ids from a parent;
 * otherwise it overwrites the row it found. InsertSQL and UpdateSQL only build statement text for
 * a caller to run. DeleteData and DeleteDatas remove rows by HangBiaoShi inside a transaction, and
 * the operations return "" on success, with caught exceptions turned into the returned message.
 */
using System;
using System.Data;
namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi //权限分类 类
{
	/// <summary>
	/// G_QuanXianFenLei 
	/// </summary>
	public class CQuanXianFenLei 
	{
		/// <summary>
		/// Row key and the WHERE target of UpdateSQL and SaveData; -1 means no key yet, in which
		/// case InsertSQL takes one from GetMaxHangBiaoShi and SaveData may replace it with a fresh
		/// one.
		/// </summary>
		private long lngHangBiaoShi = -1; //行标识 
		private long lngBiaoShi = -1; //标识 
		/// <summary>
		/// The six level ids below hold the category path from level one to level six; for a new
		/// row SaveData copies them from the parent and writes the row's own key into the first
		/// slot that is still -1.
		/// </summary>
		private long lngYiJiFenLeiBiaoShi = -1; //一级分类标识 
		private long lngErJiFenLeiBiaoShi = -1; //二级分类标识 
		private long lngSanJiFenLeiBiaoShi = -1; //三级分类标识 
		private long lngSiJiFenLeiBiaoShi = -1; //四级分类标识 
		private long lngWuJiFenLeiBiaoShi = -1; //五级分类标识 
		private long lngLiuJiFenLeiBiaoShi = -1; //六级分类标识 
		private long lngJiLuLeiXing = -1; //记录类型 
		private long lngCiXu = -1; //次序 
		/// <summary>
		/// For every text field in this class, "" is the unset value: InsertSQL leaves such a
		/// column out and UpdateSQL writes it as SQL null.
		/// </summary>
		private string strFenLeiDaiMa = ""; //分类代码 
		private long lngFenLeiBiaoShi = -1; //分类标识 
		private string strMingCheng = ""; //名称 
		private long lngXinXiLeiXing = -1; //信息类型 
		private string strXinXiKuoZhan = ""; //信息扩展 
		private long lngBanBenHao = -1; //版本号 
		private string strBeiYongZiFu = ""; //备用字符 
		private long lngBeiYongZi = -1; //备用字 
		private long lngXianShi = -1; //显示 
		private string strXianShiQuanXian = ""; //显示权限 
		private string strQianMingXinXi = ""; //签名信息 
		/// <summary>
		/// Chooses the SaveData path: true queries an empty schema and adds a row, false re-reads
		/// the row by HangBiaoShi and overwrites it. NewData sets it to true; OpenData and a
		/// successful SaveData set it to false.
		/// </summary>
		private bool isNew =true; 
		/// <summary>
		/// Passed to every CDBBase this class creates, including the helper instance SaveData uses
		/// to read a parent, so all of them reach the same server; only the constructor sets it.
		/// </summary>
		private string strCurFuWuQiBiaoShi = ""; 
		/// <summary>
		/// Parent HangBiaoShi in string form. It is read only by SaveData when it creates a row,
		/// where "" or "-1" means the row is top level; any other value must parse as a long or the
		/// save returns the conversion error.
		/// </summary>
		private string strPareHangBiaoShi = "";
		/// <summary>
		/// 权限分类类(...)构造方法。
		/// </summary>
		public CQuanXianFenLei(string FuWuQiBiaoShi)
		{
			// All other fields keep their initial values, so a new instance starts with isNew true
			// and every column unset.
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}

		//行标识属性。
		public long HangBiaoShi
		{
			get{return lngHangBiaoShi;}
			set{			
				lngHangBiaoShi = value;
			}
		}
		//标识属性。
		public long BiaoShi
		{
			get{return lngBiaoShi;}
			set{			
				lngBiaoShi = value;
			}
		}
		//一级分类标识属性。
		public long YiJiFenLeiBiaoShi
		{
			get{return lngYiJiFenLeiBiaoShi;}
			set{			
				lngYiJiFenLeiBiaoShi = value;
			}
		}
		//二级分类标识属性。
		public long ErJiFenLeiBiaoShi
		{
			get{return lngErJiFenLeiBiaoShi;}
			set{			
				lngErJiFenLeiBiaoShi = value;
			}
		}
		//三级分类标识属性。
		public long SanJiFenLeiBiaoShi
		{
			get{return lngSanJiFenLeiBiaoShi;}
			set{			
				lngSanJiFenLeiBiaoShi = value;
			}
		}
		//四级分类标识属性。
		public long SiJiFenLeiBiaoShi
		{
			get{return lngSiJiFenLeiBiaoShi;}
			set{			
				lngSiJiFenLeiBiaoShi = value;
			}
		}
		//五级分类标识属性。
		public long WuJiFenLeiBiaoShi
		{
			get{return lngWuJiFenLeiBiaoShi;}
			set{			
				lngWuJiFenLeiBiaoShi = value;
			}
		}
		//六级分类标识属性。
		public long LiuJiFenLeiBiaoShi
		{
			get{return lngLiuJiFenLeiBiaoShi;}
			set{			
				lngLiuJiFenLeiBiaoShi = value;
			}
		}
		//记录类型属性。
		public long JiLuLeiXing
		{
			get{return lngJiLuLeiXing;}
			set{			
				lngJiLuLeiXing = value;
			}
		}
		//次序属性。
		public long CiXu
		{
			get{return lngCiXu;}
			set{			
				lngCiXu = value;
			}
		}
		//分类代码属性。
		public string FenLeiDaiMa
		{
			get{return strFenLeiDaiMa;}
			set{			
				strFenLeiDaiMa = value;
			}
		}
		//分类标识属性。
		public long FenLeiBiaoShi
		{
			get{return lngFenLeiBiaoShi;}
			set{			
				lngFenLeiBiaoShi = value;
			}
		}
		//名称属性。
		public string MingCheng
		{
			get{return strMingCheng;}
			set{			
				strMingCheng = value;
			}
		}
		//信息类型属性。
		public long XinXiLeiXing
		{
			get{return lngXinXiLeiXing;}
			set{			
				lngXinXiLeiXing = value;
			}
		}
		//信息扩展属性。
		public string XinXiKuoZhan
		{
			get{return strXinXiKuoZhan;}
			set{			
				strXinXiKuoZhan = value;
			}
		}
		//版本号属性。
		public long BanBenHao
		{
			get{return lngBanBenHao;}
			set{			
				lngBanBenHao = value;
			}
		}
		//备用字符属性。
		public string BeiYongZiFu
		{
			get{return strBeiYongZiFu;}
			set{			
				strBeiYongZiFu = value;
			}
		}
		//备用字属性。
		public long BeiYongZi
		{
			get{return lngBeiYongZi;}
			set{			
				lngBeiYongZi = value;
			}
		}
		//显示属性。
		public long XianShi
		{
			get{return lngXianShi;}
			set{			
				lngXianShi = value;
			}
		}
		//显示权限属性。
		public string XianShiQuanXian
		{
			get{return strXianShiQuanXian;}
			set{			
				strXianShiQuanXian = value;
			}
		}
		//签名信息属性。
		public string QianMingXinXi
		{
			get{return strQianMingXinXi;}
			set{			
				strQianMingXinXi = value;
			}
		}
		//父行标识属性。
		public string PareHangBiaoShi
		{
			// Neither NewData nor either OpenData touches this field, so a parent set once still
			// applies to every later SaveData that creates a row on this instance.
			get{return strPareHangBiaoShi;}
			set{			
				strPareHangBiaoShi = value;
			}
		}
		/// <summary>
		/// 针对CQuanXianFenLei类的NewData方法。在对类的对象进行操作之前
		///应该调用本方法初始化信息。
		/// </summary>
		public string NewData()
		{
			// Call this before building a new row on a reused instance: InsertSQL omits unset
			// fields and OpenData leaves a field alone when its column is empty, so old values
			// would otherwise carry over.
			try
			{
				
				//设置数据未经存储。
				isNew = true;
						//设置相应的属性为空集。
				lngHangBiaoShi = -1;
				lngBiaoShi = -1;
				lngYiJiFenLeiBiaoShi = -1;
				lngErJiFenLeiBiaoShi = -1;
				lngSanJiFenLeiBiaoShi = -1;
				lngSiJiFenLeiBiaoShi = -1;
				lngWuJiFenLeiBiaoShi = -1;
				lngLiuJiFenLeiBiaoShi = -1;
				lngJiLuLeiXing = -1;
				lngCiXu = -1;
				strFenLeiDaiMa = "";
				lngFenLeiBiaoShi = -1;
				strMingCheng = "";
				lngXinXiLeiXing = -1;
				strXinXiKuoZhan = "";
				lngBanBenHao = -1;
				strBeiYongZiFu = "";
				lngBeiYongZi = -1;
				lngXianShi = -1;
				strXianShiQuanXian = "";
				strQianMingXinXi = "";
				return "";
			}
			catch(Exception exp)
			{
				return exp.Message;
			}
		}
		/// <summary>
		/// 打开指定的权限分类信息。
		/// </summary>
		/// <param name="alHangBiaoShi"> 行标识</param>
		public string OpenData(long alHangBiaoShi)
		{
			//验证索引值
			lngHangBiaoShi = alHangBiaoShi;
			// The field is overwritten with the argument before the check, so a rejected -1 still
			// leaves HangBiaoShi at -1.
			if(lngHangBiaoShi == -1 )
			{
				return "该行标识不存在！";
			}
			#region 操作数据库
			DataSet QuanXianFenLeiSet = null;
			DataRow QuanXianFenLeiRow = null;

			// The key is a long formatted into the text, so only digits and a minus sign can reach
			// the SQL.
			string  QuanXianFenLeiLinShiSQL = " SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,FenLeiDaiMa,FenLeiBiaoShi,MingCheng,XinXiLeiXing,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,XianShi,XianShiQuanXian,QianMingXinXi FROM G_QuanXianFenLei WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+" Order By HangBiaoShi ";
			PRITATO.JALDADOR.Manager.CDBBase QuanXianFenLeiDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi );
			// The connection is opened for this one query and closed right after it; the rows read
			// stay in the DataSet in memory.
			QuanXianFenLeiDBBase.DataAccessManage.Open();
			QuanXianFenLeiSet = QuanXianFenLeiDBBase.DataAccessManage.ExecuteDataset(QuanXianFenLeiLinShiSQL,"G_QuanXianFenLei") ;
			QuanXianFenLeiDBBase.DataAccessManage.Close();
			QuanXianFenLeiDBBase.Clear();
			QuanXianFenLeiDBBase = null;
			#endregion

			try
			{
				//将数据读入类中属性。
				if ( QuanXianFenLeiSet != null && QuanXianFenLeiSet.Tables[0].Rows.Count>0 )
				{
					QuanXianFenLeiRow =  QuanXianFenLeiSet.Tables[0].Rows[0] ;
						//行标识
					if ( QuanXianFenLeiRow["HangBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["HangBiaoShi"].ToString() !="")
					{
						lngHangBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["HangBiaoShi"].ToString() );
					}
						//标识
					if ( QuanXianFenLeiRow["BiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["BiaoShi"].ToString() !="")
					{
						lngBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["BiaoShi"].ToString() );
					}
						//一级分类标识
					if ( QuanXianFenLeiRow["YiJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["YiJiFenLeiBiaoShi"].ToString() !="")
					{
						lngYiJiFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["YiJiFenLeiBiaoShi"].ToString() );
					}
						//二级分类标识
					if ( QuanXianFenLeiRow["ErJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["ErJiFenLeiBiaoShi"].ToString() !="")
					{
						lngErJiFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["ErJiFenLeiBiaoShi"].ToString() );
					}
						//三级分类标识
					if ( QuanXianFenLeiRow["SanJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["SanJiFenLeiBiaoShi"].ToString() !="")
					{
						lngSanJiFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["SanJiFenLeiBiaoShi"].ToString() );
					}
						//四级分类标识
					if ( QuanXianFenLeiRow["SiJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["SiJiFenLeiBiaoShi"].ToString() !="")
					{
						lngSiJiFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["SiJiFenLeiBiaoShi"].ToString() );
					}
						//五级分类标识
					if ( QuanXianFenLeiRow["WuJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["WuJiFenLeiBiaoShi"].ToString() !="")
					{
						lngWuJiFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["WuJiFenLeiBiaoShi"].ToString() );
					}
						//六级分类标识
					if ( QuanXianFenLeiRow["LiuJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["LiuJiFenLeiBiaoShi"].ToString() !="")
					{
						lngLiuJiFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["LiuJiFenLeiBiaoShi"].ToString() );
					}
						//记录类型
					if ( QuanXianFenLeiRow["JiLuLeiXing"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["JiLuLeiXing"].ToString() !="")
					{
						lngJiLuLeiXing =
							System.Convert.ToInt64(QuanXianFenLeiRow["JiLuLeiXing"].ToString() );
					}
						//次序
					if ( QuanXianFenLeiRow["CiXu"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["CiXu"].ToString() !="")
					{
						lngCiXu =
							System.Convert.ToInt64(QuanXianFenLeiRow["CiXu"].ToString() );
					}
						//分类代码
					if ( QuanXianFenLeiRow["FenLeiDaiMa"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["FenLeiDaiMa"].ToString() !="")
					{
						strFenLeiDaiMa = QuanXianFenLeiRow["FenLeiDaiMa"].ToString() ;
					}
						//分类标识
					if ( QuanXianFenLeiRow["FenLeiBiaoShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["FenLeiBiaoShi"].ToString() !="")
					{
						lngFenLeiBiaoShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["FenLeiBiaoShi"].ToString() );
					}
						//名称
					if ( QuanXianFenLeiRow["MingCheng"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["MingCheng"].ToString() !="")
					{
						strMingCheng = QuanXianFenLeiRow["MingCheng"].ToString() ;
					}
						//信息类型
					if ( QuanXianFenLeiRow["XinXiLeiXing"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["XinXiLeiXing"].ToString() !="")
					{
						lngXinXiLeiXing =
							System.Convert.ToInt64(QuanXianFenLeiRow["XinXiLeiXing"].ToString() );
					}
						//信息扩展
					if ( QuanXianFenLeiRow["XinXiKuoZhan"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["XinXiKuoZhan"].ToString() !="")
					{
						strXinXiKuoZhan = QuanXianFenLeiRow["XinXiKuoZhan"].ToString() ;
					}
						//版本号
					if ( QuanXianFenLeiRow["BanBenHao"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["BanBenHao"].ToString() !="")
					{
						lngBanBenHao =
							System.Convert.ToInt64(QuanXianFenLeiRow["BanBenHao"].ToString() );
					}
						//备用字符
					if ( QuanXianFenLeiRow["BeiYongZiFu"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["BeiYongZiFu"].ToString() !="")
					{
						strBeiYongZiFu = QuanXianFenLeiRow["BeiYongZiFu"].ToString() ;
					}
						//备用字
					if ( QuanXianFenLeiRow["BeiYongZi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["BeiYongZi"].ToString() !="")
					{
						lngBeiYongZi =
							System.Convert.ToInt64(QuanXianFenLeiRow["BeiYongZi"].ToString() );
					}
						//显示
					if ( QuanXianFenLeiRow["XianShi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["XianShi"].ToString() !="")
					{
						lngXianShi =
							System.Convert.ToInt64(QuanXianFenLeiRow["XianShi"].ToString() );
					}
						//显示权限
					if ( QuanXianFenLeiRow["XianShiQuanXian"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["XianShiQuanXian"].ToString() !="")
					{
						strXianShiQuanXian = QuanXianFenLeiRow["XianShiQuanXian"].ToString() ;
					}
						//签名信息
					if ( QuanXianFenLeiRow["QianMingXinXi"] !=System.DBNull.Value &&
						QuanXianFenLeiRow["QianMingXinXi"].ToString() !="")
					{
						strQianMingXinXi = QuanXianFenLeiRow["QianMingXinXi"].ToString() ;
					}
					QuanXianFenLeiRow=null ;
				}
				else
				{
					return "该行标识不存在！";
				}
				QuanXianFenLeiSet = null ;

				// Marks the instance as loaded, so the next SaveData selects this HangBiaoShi and
				// updates that row instead of adding one.
				isNew = false;
				return "" ;
			}
			catch(Exception exp)
			{
				return exp.Message.ToString() ;
			}
		}
		/// <summary>
		/// 针对CQuanXianFenLei类的OpenData方法。由批量打开权限分类得到的一条数据，
		/// 构造内部的数据信息。
		/// </summary>
		public string OpenData( DataRow tmpRow)
		{
			// The row must carry all 21 column names used below, since a missing name makes the
			// indexer throw and its message is returned. A null row reads nothing, yet still sets
			// isNew to false and returns "".
			try
			{
				//将数据读入类中属性。
				if ( tmpRow != null )
				{
					//行标识
					if ( tmpRow["HangBiaoShi"] !=System.DBNull.Value &&
						tmpRow["HangBiaoShi"].ToString() !="")
					{
						// The key comes from the row itself; no -1 check is made here, unlike the
						// overload that queries by key.
						lngHangBiaoShi =
							System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString() );
					}
					//标识
					if ( tmpRow["BiaoShi"] !=System.DBNull.Value &&
						tmpRow["BiaoShi"].ToString() !="")
					{
						lngBiaoShi =
							System.Convert.ToInt64(tmpRow["BiaoShi"].ToString() );
					}
					//一级分类标识
					if ( tmpRow["YiJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["YiJiFenLeiBiaoShi"].ToString() !="")
					{
						lngYiJiFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["YiJiFenLeiBiaoShi"].ToString() );
					}
					//二级分类标识
					if ( tmpRow["ErJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["ErJiFenLeiBiaoShi"].ToString() !="")
					{
						lngErJiFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["ErJiFenLeiBiaoShi"].ToString() );
					}
					//三级分类标识
					if ( tmpRow["SanJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["SanJiFenLeiBiaoShi"].ToString() !="")
					{
						lngSanJiFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["SanJiFenLeiBiaoShi"].ToString() );
					}
					//四级分类标识
					if ( tmpRow["SiJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["SiJiFenLeiBiaoShi"].ToString() !="")
					{
						lngSiJiFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["SiJiFenLeiBiaoShi"].ToString() );
					}
					//五级分类标识
					if ( tmpRow["WuJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["WuJiFenLeiBiaoShi"].ToString() !="")
					{
						lngWuJiFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["WuJiFenLeiBiaoShi"].ToString() );
					}
					//六级分类标识
					if ( tmpRow["LiuJiFenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["LiuJiFenLeiBiaoShi"].ToString() !="")
					{
						lngLiuJiFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["LiuJiFenLeiBiaoShi"].ToString() );
					}
					//记录类型
					if ( tmpRow["JiLuLeiXing"] !=System.DBNull.Value &&
						tmpRow["JiLuLeiXing"].ToString() !="")
					{
						lngJiLuLeiXing =
							System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString() );
					}
					//次序
					if ( tmpRow["CiXu"] !=System.DBNull.Value &&
						tmpRow["CiXu"].ToString() !="")
					{
						lngCiXu =
							System.Convert.ToInt64(tmpRow["CiXu"].ToString() );
					}
					//分类代码
					if ( tmpRow["FenLeiDaiMa"] !=System.DBNull.Value &&
						tmpRow["FenLeiDaiMa"].ToString() !="")
					{
						strFenLeiDaiMa = tmpRow["FenLeiDaiMa"].ToString() ;
					}
					//分类标识
					if ( tmpRow["FenLeiBiaoShi"] !=System.DBNull.Value &&
						tmpRow["FenLeiBiaoShi"].ToString() !="")
					{
						lngFenLeiBiaoShi =
							System.Convert.ToInt64(tmpRow["FenLeiBiaoShi"].ToString() );
					}
					//名称
					if ( tmpRow["MingCheng"] !=System.DBNull.Value &&
						tmpRow["MingCheng"].ToString() !="")
					{
						strMingCheng = tmpRow["MingCheng"].ToString() ;
					}
					//信息类型
					if ( tmpRow["XinXiLeiXing"] !=System.DBNull.Value &&
						tmpRow["XinXiLeiXing"].ToString() !="")
					{
						lngXinXiLeiXing =
							System.Convert.ToInt64(tmpRow["XinXiLeiXing"].ToString() );
					}
					//信息扩展
					if ( tmpRow["XinXiKuoZhan"] !=System.DBNull.Value &&
						tmpRow["XinXiKuoZhan"].ToString() !="")
					{
						strXinXiKuoZhan = tmpRow["XinXiKuoZhan"].ToString() ;
					}
					//版本号
					if ( tmpRow["BanBenHao"] !=System.DBNull.Value &&
						tmpRow["BanBenHao"].ToString() !="")
					{
						lngBanBenHao =
							System.Convert.ToInt64(tmpRow["BanBenHao"].ToString() );
					}
					//备用字符
					if ( tmpRow["BeiYongZiFu"] !=System.DBNull.Value &&
						tmpRow["BeiYongZiFu"].ToString() !="")
					{
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString() ;
					}
					//备用字
					if ( tmpRow["BeiYongZi"] !=System.DBNull.Value &&
						tmpRow["BeiYongZi"].ToString() !="")
					{
						lngBeiYongZi =
							System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString() );
					}
					//显示
					if ( tmpRow["XianShi"] !=System.DBNull.Value &&
						tmpRow["XianShi"].ToString() !="")
					{
						lngXianShi =
							System.Convert.ToInt64(tmpRow["XianShi"].ToString() );
					}
					//显示权限
					if ( tmpRow["XianShiQuanXian"] !=System.DBNull.Value &&
						tmpRow["XianShiQuanXian"].ToString() !="")
					{
						strXianShiQuanXian = tmpRow["XianShiQuanXian"].ToString() ;
					}
					//签名信息
					if ( tmpRow["QianMingXinXi"] !=System.DBNull.Value &&
						tmpRow["QianMingXinXi"].ToString() !="")
					{
						strQianMingXinXi = tmpRow["QianMingXinXi"].ToString() ;
					}
				}

				// From here a SaveData re-selects the row by the HangBiaoShi just read, and adds a
				// row with a new key if none matches.
				isNew = false;
				return "" ;
			}
			catch(Exception exp)
			{
				return exp.Message.ToString() ;
			}
		}

		/// <summary>
		/// 将文本转为SQL字符串中可安全使用的形式（单引号加倍）。
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubles each single quote so the text stays inside one quoted literal, for example
			// it's becomes it''s; null becomes "".
			return value == null ? "" : value.Replace("'", "''");
		}
	
		/// <summary>
		/// 得到数据插入的SQL语句，用于表示数据向表中插入数据。基于前台调用，减轻服务器的压力
		/// </summary>
		public virtual  string InsertSQL()
		{
			// Builds two parallel lists, column names and values. strLinshi is "" before the first
			// entry and "," after it, so entries are joined without a leading comma.
			string insertsql="";
			string insertsql1="";
			string strLinshi="";

			PRITATO.JALDADOR.Manager.CDBBase DBBase;
			// Reaches the database only when the key is unset, and stores the fetched key in the
			// field, so the object keeps it after the text is built.
			if( lngHangBiaoShi ==-1 )
			{
				DBBase = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi );
				lngHangBiaoShi = DBBase.GetMaxHangBiaoShi("G_QuanXianFenLei");
				DBBase.DataAccessManage.Close();
				DBBase.Clear();
				DBBase = null;
			}
			//行标识
			if(lngHangBiaoShi !=-1)
			{
				// Each field still at -1 or "" is left out of both lists, so such a column takes
				// the table's default. A real value of -1 or "" therefore cannot be inserted this
				// way.
				insertsql=insertsql+strLinshi+"HangBiaoShi";
				insertsql1=insertsql1+strLinshi+lngHangBiaoShi;
				strLinshi=",";
			}
			//标识
			if(lngBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"BiaoShi";
				insertsql1=insertsql1+strLinshi+lngBiaoShi;
				strLinshi=",";
			}
			//一级分类标识
			if(lngYiJiFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"YiJiFenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngYiJiFenLeiBiaoShi;
				strLinshi=",";
			}
			//二级分类标识
			if(lngErJiFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"ErJiFenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngErJiFenLeiBiaoShi;
				strLinshi=",";
			}
			//三级分类标识
			if(lngSanJiFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"SanJiFenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngSanJiFenLeiBiaoShi;
				strLinshi=",";
			}
			//四级分类标识
			if(lngSiJiFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"SiJiFenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngSiJiFenLeiBiaoShi;
				strLinshi=",";
			}
			//五级分类标识
			if(lngWuJiFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"WuJiFenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngWuJiFenLeiBiaoShi;
				strLinshi=",";
			}
			//六级分类标识
			if(lngLiuJiFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"LiuJiFenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngLiuJiFenLeiBiaoShi;
				strLinshi=",";
			}
			//记录类型
			if(lngJiLuLeiXing !=-1)
			{
				insertsql=insertsql+strLinshi+"JiLuLeiXing";
				insertsql1=insertsql1+strLinshi+lngJiLuLeiXing;
				strLinshi=",";
			}
			//次序
			if(lngCiXu !=-1)
			{
				insertsql=insertsql+strLinshi+"CiXu";
				insertsql1=insertsql1+strLinshi+lngCiXu;
				strLinshi=",";
			}
			//分类代码
			if(strFenLeiDaiMa !="")
			{
				insertsql=insertsql+strLinshi+"FenLeiDaiMa";
				// Text values are wrapped in quotes after SqlText doubles any embedded quote;
				// numbers are appended bare.
				insertsql1=insertsql1+strLinshi+"'"+SqlText(strFenLeiDaiMa)+"'";
				strLinshi=",";
			}
			//分类标识
			if(lngFenLeiBiaoShi !=-1)
			{
				insertsql=insertsql+strLinshi+"FenLeiBiaoShi";
				insertsql1=insertsql1+strLinshi+lngFenLeiBiaoShi;
				strLinshi=",";
			}
			//名称
			if(strMingCheng !="")
			{
				insertsql=insertsql+strLinshi+"MingCheng";
				insertsql1=insertsql1+strLinshi+"'"+SqlText(strMingCheng)+"'";
				strLinshi=",";
			}
			//信息类型
			if(lngXinXiLeiXing !=-1)
			{
				insertsql=insertsql+strLinshi+"XinXiLeiXing";
				insertsql1=insertsql1+strLinshi+lngXinXiLeiXing;
				strLinshi=",";
			}
			//信息扩展
			if(strXinXiKuoZhan !="")
			{
				insertsql=insertsql+strLinshi+"XinXiKuoZhan";
				insertsql1=insertsql1+strLinshi+"'"+SqlText(strXinXiKuoZhan)+"'";
				strLinshi=",";
			}
			//版本号
			if(lngBanBenHao !=-1)
			{
				insertsql=insertsql+strLinshi+"BanBenHao";
				insertsql1=insertsql1+strLinshi+lngBanBenHao;
				strLinshi=",";
			}
			//备用字符
			if(strBeiYongZiFu !="")
			{
				insertsql=insertsql+strLinshi+"BeiYongZiFu";
				insertsql1=insertsql1+strLinshi+"'"+SqlText(strBeiYongZiFu)+"'";
				strLinshi=",";
			}
			//备用字
			if(lngBeiYongZi !=-1)
			{
				insertsql=insertsql+strLinshi+"BeiYongZi";
				insertsql1=insertsql1+strLinshi+lngBeiYongZi;
				strLinshi=",";
			}
			//显示
			if(lngXianShi !=-1)
			{
				insertsql=insertsql+strLinshi+"XianShi";
				insertsql1=insertsql1+strLinshi+lngXianShi;
				strLinshi=",";
			}
			//显示权限
			if(strXianShiQuanXian !="")
			{
				insertsql=insertsql+strLinshi+"XianShiQuanXian";
				insertsql1=insertsql1+strLinshi+"'"+SqlText(strXianShiQuanXian)+"'";
				strLinshi=",";
			}
			//签名信息
			if(strQianMingXinXi !="")
			{
				insertsql=insertsql+strLinshi+"QianMingXinXi";
				insertsql1=insertsql1+strLinshi+"'"+SqlText(strQianMingXinXi)+"'";
				strLinshi=",";
			}


	        // Example: HangBiaoShi 5, MingCheng "a" and all else unset give " Insert into
	        // G_QuanXianFenLei (HangBiaoShi,MingCheng) values(5,'a')".
	        string insertsql_e = " Insert into G_QuanXianFenLei ("+insertsql+")";
			insertsql_e = insertsql_e+ " values("+insertsql1+")";
			return insertsql_e;
		}

		/// <summary>
		/// 得到数据更新的SQL语句，用于更新表中的数据。基于前台调用，减轻服务器的压力
		/// </summary>
		public virtual  string UpdateSQL()
		{
			// Unlike InsertSQL, every numeric column is written, including -1, and empty text is
			// written as null, so the statement replaces the whole row with the object's current
			// state.
			string strLinshi="";
			string updatesql_e = " update G_QuanXianFenLei set " ;
			//行标识
			updatesql_e = updatesql_e +strLinshi + "HangBiaoShi";
			// HangBiaoShi is set to the same value the WHERE clause matches, so the key itself
			// does not change.
			updatesql_e = updatesql_e + "="+ lngHangBiaoShi;
			strLinshi=",";
			//标识
			updatesql_e = updatesql_e +strLinshi + "BiaoShi";
			updatesql_e = updatesql_e + "="+ lngBiaoShi;
			strLinshi=",";
			//一级分类标识
			updatesql_e = updatesql_e +strLinshi + "YiJiFenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngYiJiFenLeiBiaoShi;
			strLinshi=",";
			//二级分类标识
			updatesql_e = updatesql_e +strLinshi + "ErJiFenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngErJiFenLeiBiaoShi;
			strLinshi=",";
			//三级分类标识
			updatesql_e = updatesql_e +strLinshi + "SanJiFenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngSanJiFenLeiBiaoShi;
			strLinshi=",";
			//四级分类标识
			updatesql_e = updatesql_e +strLinshi + "SiJiFenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngSiJiFenLeiBiaoShi;
			strLinshi=",";
			//五级分类标识
			updatesql_e = updatesql_e +strLinshi + "WuJiFenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngWuJiFenLeiBiaoShi;
			strLinshi=",";
			//六级分类标识
			updatesql_e = updatesql_e +strLinshi + "LiuJiFenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngLiuJiFenLeiBiaoShi;
			strLinshi=",";
			//记录类型
			updatesql_e = updatesql_e +strLinshi + "JiLuLeiXing";
			updatesql_e = updatesql_e + "="+ lngJiLuLeiXing;
			strLinshi=",";
			//次序
			updatesql_e = updatesql_e +strLinshi + "CiXu";
			updatesql_e = updatesql_e + "="+ lngCiXu;
			strLinshi=",";
			//分类代码
			if(strFenLeiDaiMa!="")
			{
				updatesql_e = updatesql_e +strLinshi + "FenLeiDaiMa";
				updatesql_e = updatesql_e + "='"+ SqlText(strFenLeiDaiMa)+"'";
				strLinshi=",";
			}else
			{
				// Empty text gives, for example, "FenLeiDaiMa=null" rather than an empty quoted
				// string.
				updatesql_e = updatesql_e +strLinshi + "FenLeiDaiMa";
				updatesql_e = updatesql_e + "=null";
				strLinshi=",";
			}
			//分类标识
			updatesql_e = updatesql_e +strLinshi + "FenLeiBiaoShi";
			updatesql_e = updatesql_e + "="+ lngFenLeiBiaoShi;
			strLinshi=",";
			//名称
			if(strMingCheng!="")
			{
				updatesql_e = updatesql_e +strLinshi + "MingCheng";
				updatesql_e = updatesql_e + "='"+ SqlText(strMingCheng)+"'";
				strLinshi=",";
			}else
			{
				updatesql_e = updatesql_e +strLinshi + "MingCheng";
				updatesql_e = updatesql_e + "=null";
				strLinshi=",";
			}
			//信息类型
			updatesql_e = updatesql_e +strLinshi + "XinXiLeiXing";
			updatesql_e = updatesql_e + "="+ lngXinXiLeiXing;
			strLinshi=",";
			//信息扩展
			if(strXinXiKuoZhan!="")
			{
				updatesql_e = updatesql_e +strLinshi + "XinXiKuoZhan";
				updatesql_e = updatesql_e + "='"+ SqlText(strXinXiKuoZhan)+"'";
				strLinshi=",";
			}else
			{
				updatesql_e = updatesql_e +strLinshi + "XinXiKuoZhan";
				updatesql_e = updatesql_e + "=null";
				strLinshi=",";
			}
			//版本号
			updatesql_e = updatesql_e +strLinshi + "BanBenHao";
			updatesql_e = updatesql_e + "="+ lngBanBenHao;
			strLinshi=",";
			//备用字符
			if(strBeiYongZiFu!="")
			{
				updatesql_e = updatesql_e +strLinshi + "BeiYongZiFu";
				updatesql_e = updatesql_e + "='"+ SqlText(strBeiYongZiFu)+"'";
				strLinshi=",";
			}else
			{
				updatesql_e = updatesql_e +strLinshi + "BeiYongZiFu";
				updatesql_e = updatesql_e + "=null";
				strLinshi=",";
			}
			//备用字
			updatesql_e = updatesql_e +strLinshi + "BeiYongZi";
			updatesql_e = updatesql_e + "="+ lngBeiYongZi;
			strLinshi=",";
			//显示
			updatesql_e = updatesql_e +strLinshi + "XianShi";
			updatesql_e = updatesql_e + "="+ lngXianShi;
			strLinshi=",";
			//显示权限
			if(strXianShiQuanXian!="")
			{
				updatesql_e = updatesql_e +strLinshi + "XianShiQuanXian";
				updatesql_e = updatesql_e + "='"+ SqlText(strXianShiQuanXian)+"'";
				strLinshi=",";
			}else
			{
				updatesql_e = updatesql_e +strLinshi + "XianShiQuanXian";
				updatesql_e = updatesql_e + "=null";
				strLinshi=",";
			}
			//签名信息
			if(strQianMingXinXi!="")
			{
				updatesql_e = updatesql_e +strLinshi + "QianMingXinXi";
				updatesql_e = updatesql_e + "='"+ SqlText(strQianMingXinXi)+"'";
				strLinshi=",";
			}else
			{
				updatesql_e = updatesql_e +strLinshi + "QianMingXinXi";
				updatesql_e = updatesql_e + "=null";
				strLinshi=",";
			}
				// The target is the current key; when the key is still -1 the statement matches
				// HangBiaoShi=-1.
				updatesql_e = updatesql_e+" where HangBiaoShi="+ lngHangBiaoShi ;
			return updatesql_e;
		}
		/// <summary>
		/// 根据传入的参数保存数据。如果本对象是新建的，加入一条数据；
		/// 如果是打开的数据集中的数据修改后保存。如果数据保存成功，则
		/// 返回空串，否则返回错误信息。
		/// </summary>
		public string SaveData( )
		{
			try
			{
				//根据主关键字查询是否已有记录离线存储。
				DataSet UsageDataSet = null;

				string  UsageLinshiSql = "";
				// WHERE 1=2 returns no rows but still brings back the 21-column schema, so NewRow
				// below gets the right columns.
				if ( isNew )
				{
					UsageLinshiSql = @"SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,FenLeiDaiMa,FenLeiBiaoShi,MingCheng,XinXiLeiXing,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,XianShi,XianShiQuanXian,QianMingXinXi FROM G_QuanXianFenLei WHERE 1=2 ";
				}else
				{
					// For a loaded object, the row is selected by its key so it can be changed in
					// place.
					UsageLinshiSql = @"SELECT HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,FenLeiDaiMa,FenLeiBiaoShi,MingCheng,XinXiLeiXing,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,XianShi,XianShiQuanXian,QianMingXinXi FROM G_QuanXianFenLei WHERE HangBiaoShi="+lngHangBiaoShi.ToString() ;
				}
				PRITATO.JALDADOR.Manager.CDBBase UsageDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi );
				UsageDBBase.DataAccessManage.Open();
				UsageDataSet = UsageDBBase.DataAccessManage.ExecuteDataset( UsageLinshiSql,"G_QuanXianFenLei") ;
				DataRow UsageRow = null ;
				// No rows covers both the new case and a loaded key that no longer matches a row;
				// in both cases a row is added under a fresh key.
				if ( UsageDataSet.Tables[0].Rows.Count<1 )
				{ 
					// The key comes from GetMaxHangBiaoShi, replaces any key the caller set, and
					// is copied into BiaoShi as well.
					lngHangBiaoShi = UsageDBBase.GetMaxHangBiaoShi("G_QuanXianFenLei");
					lngBiaoShi = lngHangBiaoShi;
					UsageRow = UsageDataSet.Tables[0].NewRow() ;

					//有父行标识,取得父行的相关情况
					if(strPareHangBiaoShi!= "" && strPareHangBiaoShi != "-1")
					{
						// Reads the parent into a separate instance; OpenData's return is not
						// checked, so a parent that is not found leaves all six levels at -1 and
						// the row gets level one like a top-level row.
						CQuanXianFenLei QuanXianFenLei = new CQuanXianFenLei(strCurFuWuQiBiaoShi);
						QuanXianFenLei.OpenData(Convert.ToInt64(strPareHangBiaoShi));

						YiJiFenLeiBiaoShi = QuanXianFenLei.YiJiFenLeiBiaoShi;
						ErJiFenLeiBiaoShi = QuanXianFenLei.ErJiFenLeiBiaoShi;
						SanJiFenLeiBiaoShi = QuanXianFenLei.SanJiFenLeiBiaoShi;
						SiJiFenLeiBiaoShi = QuanXianFenLei.SiJiFenLeiBiaoShi;
						WuJiFenLeiBiaoShi = QuanXianFenLei.WuJiFenLeiBiaoShi;
						LiuJiFenLeiBiaoShi = QuanXianFenLei.LiuJiFenLeiBiaoShi;


						// Writes the new key into the first free level after the parent's path.
						// Example: the parent has 10,12,-1,-1,-1,-1 and the new key is 15, giving
						// 10,12,15,-1,-1,-1. When all six levels are filled, none changes.
						if(YiJiFenLeiBiaoShi == -1)
						{
							YiJiFenLeiBiaoShi = lngHangBiaoShi;
						}else if(ErJiFenLeiBiaoShi == -1)
						{
							ErJiFenLeiBiaoShi = lngHangBiaoShi;
						}else if(SanJiFenLeiBiaoShi == -1)
						{
							SanJiFenLeiBiaoShi = lngHangBiaoShi;
						}else if(SiJiFenLeiBiaoShi == -1)
						{
							SiJiFenLeiBiaoShi = lngHangBiaoShi;
						}else if(WuJiFenLeiBiaoShi == -1)
						{
							WuJiFenLeiBiaoShi = lngHangBiaoShi;
						}else if(LiuJiFenLeiBiaoShi == -1)
						{
							LiuJiFenLeiBiaoShi = lngHangBiaoShi;
						}
					}
					else//没有父行标识，则为第一级权限分类
					{
						// Only level one is set to the row's own key; the other five level fields
						// keep whatever values they already hold.
						YiJiFenLeiBiaoShi = lngHangBiaoShi;
					}
				}else
				{
					UsageRow = UsageDataSet.Tables[0].Rows[0];
				}

				// All 21 columns are assigned as text and converted by the DataTable. Unset
				// numbers are stored as -1 and empty text is stored as given, unlike UpdateSQL,
				// which writes null.
				UsageRow["HangBiaoShi"]= lngHangBiaoShi.ToString();
				UsageRow["BiaoShi"]= lngBiaoShi.ToString();
				UsageRow["YiJiFenLeiBiaoShi"]= lngYiJiFenLeiBiaoShi.ToString();
				UsageRow["ErJiFenLeiBiaoShi"]= lngErJiFenLeiBiaoShi.ToString();
				UsageRow["SanJiFenLeiBiaoShi"]= lngSanJiFenLeiBiaoShi.ToString();
				UsageRow["SiJiFenLeiBiaoShi"]= lngSiJiFenLeiBiaoShi.ToString();
				UsageRow["WuJiFenLeiBiaoShi"]= lngWuJiFenLeiBiaoShi.ToString();
				UsageRow["LiuJiFenLeiBiaoShi"]= lngLiuJiFenLeiBiaoShi.ToString();
				UsageRow["JiLuLeiXing"]= lngJiLuLeiXing.ToString();
				UsageRow["CiXu"]= lngCiXu.ToString();
				UsageRow["FenLeiDaiMa"]= strFenLeiDaiMa.ToString();
				UsageRow["FenLeiBiaoShi"]= lngFenLeiBiaoShi.ToString();
				UsageRow["MingCheng"]= strMingCheng.ToString();
				UsageRow["XinXiLeiXing"]= lngXinXiLeiXing.ToString();
				UsageRow["XinXiKuoZhan"]= strXinXiKuoZhan.ToString();
				UsageRow["BanBenHao"]= lngBanBenHao.ToString();
				UsageRow["BeiYongZiFu"]= strBeiYongZiFu.ToString();
				UsageRow["BeiYongZi"]= lngBeiYongZi.ToString();
				UsageRow["XianShi"]= lngXianShi.ToString();
				UsageRow["XianShiQuanXian"]= strXianShiQuanXian.ToString();
				UsageRow["QianMingXinXi"]= strQianMingXinXi.ToString();

				// A row from NewRow stays Detached until it is added. A fetched row already
				// belongs to the table, and adding it again would throw, so only the new row is
				// added here.
				if ( UsageRow.RowState == DataRowState.Detached )
				{
				   UsageDataSet.Tables[0].Rows.Add(UsageRow);
				}

				// UpdateDataSet is handed the table with its one pending row, added or modified,
				// to write back.
				UsageDBBase.DataAccessManage.UpdateDataSet(UsageDataSet,UsageDataSet.Tables[0].TableName,UsageDataSet.Tables[0].TableName);
				// Set only after the write returns, so a failed save leaves isNew unchanged and a
				// retry takes the same path.
				isNew = false;
				UsageDBBase.DataAccessManage.Close();
				UsageDBBase.Clear();
				UsageDBBase = null;

				return "";
			}
			catch ( Exception exp )
			{
				return exp.Message.ToString();
			}
		}
		/// <summary>
		/// 删除指定权限分类信息。
		/// </summary>
		public string DeleteData( string asHangBiaoShi	)
		{
			PRITATO.JALDADOR.Manager.CDBBase dataBaseServerDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi );
			try
			{
				string  dataBaseServerUsageLinshiSql="";
				// Validation happens before the connection opens, so a rejected key never reaches
				// the database. TryParse rejects text such as "12a", so only a formatted long
				// reaches the SQL.
				if(asHangBiaoShi== "") return "传入的不是有效的权限标识串！";
				long lngShanChuBiaoShi;
				if(!long.TryParse(asHangBiaoShi, out lngShanChuBiaoShi)) return "传入的不是有效的权限标识串！";
				dataBaseServerDBBase.DataAccessManage.Open();
				dataBaseServerDBBase.DataAccessManage.BeginTransaction();
				// A key that matches no row deletes nothing, and the call still returns "",
				// because the affected count is not checked.
				dataBaseServerUsageLinshiSql = "DELETE FROM G_QuanXianFenLei  WHERE HangBiaoShi ="+lngShanChuBiaoShi.ToString();
				dataBaseServerDBBase.DataAccessManage.ExecuteNonQuery(dataBaseServerUsageLinshiSql);
				dataBaseServerDBBase.DataAccessManage.CommitTransaction();
				dataBaseServerDBBase.DataAccessManage.Close();
				dataBaseServerDBBase.Clear();
				dataBaseServerDBBase = null ;
				return "";
			}
			catch ( Exception exp )
			{
				
				// Any exception after the transaction starts rolls it back before the message is
				// returned.
				dataBaseServerDBBase.DataAccessManage.RollBackTransaction();
				dataBaseServerDBBase.DataAccessManage.Close();
				dataBaseServerDBBase.Clear();
				dataBaseServerDBBase = null ;
				return exp.Message;
			}
		}
		/// <summary>
		/// 删除指定权限分类信息。
		/// </summary>
		public string DeleteDatas( string HangBiaoShis	)
		{
			PRITATO.JALDADOR.Manager.CDBBase dataBaseServerDBBase = new PRITATO.JALDADOR.Manager.CDBBase(strCurFuWuQiBiaoShi );
			try
			{
				string  dataBaseServerUsageLinshiSql="";
				// A null argument passes this check and becomes "" below. Split then yields one
				// empty piece that fails TryParse, so null gets the same message.
				if(HangBiaoShis== "") return "传入的不是有效的权限标识串！";
				string strShanChuBiaoShis = "";
				foreach(string strYiGeBiaoShi in (HangBiaoShis ?? "").Split(','))
				{
					long lngYiGeBiaoShi;
					// A single bad piece rejects the whole list before anything is deleted. For
					// example, "3,,4" or a trailing comma fails, while " 3, 4" passes because
					// TryParse allows surrounding spaces and rebuilds it as "3,4".
					if(!long.TryParse(strYiGeBiaoShi, out lngYiGeBiaoShi)) return "传入的不是有效的权限标识串！";
					strShanChuBiaoShis = strShanChuBiaoShis + (strShanChuBiaoShis == "" ? "" : ",") + lngYiGeBiaoShi.ToString();
				}
				dataBaseServerDBBase.DataAccessManage.Open();
				dataBaseServerDBBase.DataAccessManage.BeginTransaction();
				// Every id goes into one IN list and one statement, so all listed rows are removed
				// under a single commit; duplicate ids stay in the list and match the same row.
				dataBaseServerUsageLinshiSql = "DELETE FROM G_QuanXianFenLei  WHERE HangBiaoShi in ("+strShanChuBiaoShis+")";
				dataBaseServerDBBase.DataAccessManage.ExecuteNonQuery(dataBaseServerUsageLinshiSql);
				dataBaseServerDBBase.DataAccessManage.CommitTransaction();
				dataBaseServerDBBase.DataAccessManage.Close();
				dataBaseServerDBBase.Clear();
				dataBaseServerDBBase = null ;
				return "";
			}
			catch ( Exception exp )
			{
				
				dataBaseServerDBBase.DataAccessManage.RollBackTransaction();
				dataBaseServerDBBase.DataAccessManage.Close();
				dataBaseServerDBBase.Clear();
				dataBaseServerDBBase = null ;
				return exp.Message;
			}
		}
	}
}
