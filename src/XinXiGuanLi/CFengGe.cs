/*
 * Maps one row of G_FengGe to fields, using -1 for unset numbers, an empty string for unset text
 * and null for the byte content. OpenData fills the fields either by querying a HangBiaoShi or
 * from a supplied DataRow and then clears isNew; NewData resets every field and sets isNew.
 * SaveData uses isNew to pick an empty or a keyed select, then edits or appends one DataRow and
 * writes it back, assigning a fresh HangBiaoShi when no row was found. InsertSQL and UpdateSQL
 * only build statement text from the fields, and the delete methods run one or several
 * comma-separated identifiers inside a transaction. Most failures come back as returned message
 * text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
	#region 风格信息 类文件

	/// <summary>
	/// CFengGe 的摘要说明。
	/// </summary>
	public class CFengGe
	{
		#region 变量定义
		
		/// <summary>
		/// -1 marks a numeric field as unset. InsertSQL omits such a column, while UpdateSQL and
		/// SaveData write -1 as the value.
		/// </summary>
		private long lngHangBiaoShi=-1;
		private long lngBiaoShi=-1;
		/// <summary>
		/// An empty string marks text as unset: InsertSQL omits it, UpdateSQL writes null, and
		/// SaveData writes the empty string.
		/// </summary>
		private string strFengGeMingCheng="";
		private string strFengGeBiaoShi="";
		private long lngMoRenBiaoShi=-1;
		private string strWenJianMingCheng="";
		private byte[] bytsWenDangNeiRong=null;
		private long lngXianShi=-1;
		private long lngCiXu=-1;
		private long lngBanBenHao=-1;
		private string strBeiYongZiFu="";
		private long lngBeiYongZi=-1;
		/// <summary>
		/// SaveData uses this flag to choose between a select that never returns rows and one keyed
		/// by HangBiaoShi.
		/// </summary>
		private bool isNew=true;
		
		/// <summary>
		/// Set by the constructor and passed to every CDBBase created here.
		/// </summary>
		private string strCurFuWuQiBiaoShi="";
		#endregion

		#region 初始化
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="FuWuQiBiaoShi">服务器标识</param>
		public CFengGe(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}
		#endregion

		#region 属性访问
		
		/// <summary>
		/// 行标识
		/// </summary>
		public long HangBiaoShi
		{
			get{ return lngHangBiaoShi;}
			set{lngHangBiaoShi = value;}
		}
		/// <summary>
		/// 标识
		/// </summary>
		public long BiaoShi
		{
			get{ return lngBiaoShi;}
			set{lngBiaoShi = value;}
		}
		/// <summary>
		/// 风格名称
		/// </summary>
		public string FengGeMingCheng
		{
			get{ return strFengGeMingCheng;}
			set{strFengGeMingCheng = value;}
		}
		/// <summary>
		/// 风格标识
		/// </summary>
		public string FengGeBiaoShi
		{
			get{ return strFengGeBiaoShi;}
			set{strFengGeBiaoShi = value;}
		}
		/// <summary>
		/// 默认标识
		/// </summary>
		public long MoRenBiaoShi
		{
			get{ return lngMoRenBiaoShi;}
			set{lngMoRenBiaoShi = value;}
		}
		/// <summary>
		/// 文件名称
		/// </summary>
		public string WenJianMingCheng
		{
			get{ return strWenJianMingCheng;}
			set{strWenJianMingCheng = value;}
		}
		/// <summary>
		/// 文件内容
		/// </summary>
		public byte[] WenDangNeiRong
		{
			// The getter and setter pass the array reference itself, so later edits to the array
			// by the caller show up in this object.
			get{ return bytsWenDangNeiRong;}
			set{bytsWenDangNeiRong = value;}
		}
		/// <summary>
		/// 显示
		/// </summary>
		public long XianShi
		{
			get{ return lngXianShi;}
			set{lngXianShi = value;}
		}
		/// <summary>
		/// 次序
		/// </summary>
		public long CiXu
		{
			get{ return lngCiXu;}
			set{lngCiXu = value;}
		}
		/// <summary>
		/// 版本号
		/// </summary>
		public long BanBenHao
		{
			get{ return lngBanBenHao;}
			set{lngBanBenHao = value;}
		}
		/// <summary>
		/// 备用字符
		/// </summary>
		public string BeiYongZiFu
		{
			get{ return strBeiYongZiFu;}
			set{strBeiYongZiFu = value;}
		}
		/// <summary>
		/// 备用字
		/// </summary>
		public long BeiYongZi
		{
			get{ return lngBeiYongZi;}
			set{lngBeiYongZi = value;}
		}
		#endregion

		#region public function

		/// <summary>
		/// 初始化
		/// </summary>
		/// <returns></returns>
		public string NewData()
		{
			try
			{
				// Restores the field-initializer defaults and marks the object new, so a following
				// SaveData inserts a row with a fresh identifier.
				isNew=true;
				lngHangBiaoShi=-1;
				lngBiaoShi=-1;
				strFengGeMingCheng="";
				strFengGeBiaoShi="";
				lngMoRenBiaoShi=-1;
				strWenJianMingCheng="";
				bytsWenDangNeiRong=null;
				lngXianShi=-1;
				lngCiXu=-1;
				lngBanBenHao=-1;
				strBeiYongZiFu="";
				lngBeiYongZi=-1;
				return "";
			}
			catch(Exception exp)
			{
				return exp.Message;
			}

		}


		/// <summary>
		/// 打开指定的数据
		/// </summary>
		/// <param name="alHangBiaoShi"></param>
		/// <returns></returns>
		public string OpenData(long alHangBiaoShi)
		{	
			// The identifier is stored before the lookup, so a failed lookup still leaves
			// lngHangBiaoShi at the requested value.
			lngHangBiaoShi=alHangBiaoShi;
			// -1 is the unset marker, so it is refused without a query.
			if(lngHangBiaoShi==-1)
			{
				return "该行标识不存在！";
			}
			else
			{
				DataSet dstTemp=null;
				string strSql=" SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,MoRenBiaoShi,WenJianMingCheng,WenDangNeiRong,XianShi,CiXu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_FengGe WHERE ";

				// The value comes from a long, so only digits and a minus sign reach the SQL text.
				strSql += "HangBiaoShi="+ lngHangBiaoShi.ToString()+" "; 

				strSql+=" Order By HangBiaoShi ";

				// The query runs outside the try below, so exceptions from opening or executing
				// reach the caller instead of being returned as text.
				CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
				myManage.DataAccessManage.Open();
				dstTemp=myManage.DataAccessManage.ExecuteDataset(strSql,"G_FengGe");
				myManage.DataAccessManage.Close();
				myManage.Clear();myManage=null;
                
                try
				{
					if(dstTemp!=null && dstTemp.Tables[0].Rows.Count>0)
					{
						DataRow dr=dstTemp.Tables[0].Rows[0];
						//行标识
						if(dr["HangBiaoShi"]!=System.DBNull.Value && dr["HangBiaoShi"].ToString()!="")
						{
							// Conversion goes through the text form; text that is not an integer
							// throws, and the inner catch returns its message.
							lngHangBiaoShi=Convert.ToInt64(dr["HangBiaoShi"].ToString());
						}
						//标识
						if(dr["BiaoShi"]!=System.DBNull.Value && dr["BiaoShi"].ToString()!="")
						{
							lngBiaoShi=Convert.ToInt64(dr["BiaoShi"].ToString());
						}
						//风格名称
						if(dr["FengGeMingCheng"]!=System.DBNull.Value && dr["FengGeMingCheng"].ToString()!="")
						{
							strFengGeMingCheng=dr["FengGeMingCheng"].ToString();
						}
						//风格标识
						if(dr["FengGeBiaoShi"]!=System.DBNull.Value && dr["FengGeBiaoShi"].ToString()!="")
						{
							strFengGeBiaoShi=dr["FengGeBiaoShi"].ToString();
						}
						//默认标识
						if(dr["MoRenBiaoShi"]!=System.DBNull.Value && dr["MoRenBiaoShi"].ToString()!="")
						{
							lngMoRenBiaoShi=Convert.ToInt64(dr["MoRenBiaoShi"].ToString());
						}
						//文件名称
						if(dr["WenJianMingCheng"]!=System.DBNull.Value && dr["WenJianMingCheng"].ToString()!="")
						{
							strWenJianMingCheng=dr["WenJianMingCheng"].ToString();
						}
						//文件内容
						if(dr["WenDangNeiRong"]!=System.DBNull.Value)
						{
							// Only DBNull is tested for the binary column, and the value is cast
							// straight to byte[].
							bytsWenDangNeiRong=(byte[])dr["WenDangNeiRong"];
						}
						//显示
						if(dr["XianShi"]!=System.DBNull.Value && dr["XianShi"].ToString()!="")
						{
							lngXianShi=Convert.ToInt64(dr["XianShi"].ToString());
						}
						//次序
						if(dr["CiXu"]!=System.DBNull.Value && dr["CiXu"].ToString()!="")
						{
							lngCiXu=Convert.ToInt64(dr["CiXu"].ToString());
						}
						//版本号
						if(dr["BanBenHao"]!=System.DBNull.Value && dr["BanBenHao"].ToString()!="")
						{
							lngBanBenHao=Convert.ToInt64(dr["BanBenHao"].ToString());
						}
						//备用字符
						if(dr["BeiYongZiFu"]!=System.DBNull.Value && dr["BeiYongZiFu"].ToString()!="")
						{
							strBeiYongZiFu=dr["BeiYongZiFu"].ToString();
						}
						//备用字
						if(dr["BeiYongZi"]!=System.DBNull.Value && dr["BeiYongZi"].ToString()!="")
						{
							lngBeiYongZi=Convert.ToInt64(dr["BeiYongZi"].ToString());
						}
						dr=null;
					}
					else
					{
						// No matching row leaves isNew unchanged.
						return "该行标识不存在！";
					}
                    dstTemp=null;
					// isNew is cleared only after a row was found, so a later SaveData selects
					// this HangBiaoShi.
					isNew=false;
					return "";
				}
				catch(Exception exp)
				{
					return exp.Message.ToString();
				}
			}
		}


		/// <summary>
		/// 将指定的数据行赋值给变量
		/// </summary>
		/// <param name="tmpRow"></param>
		/// <returns></returns>
		public string OpenData(DataRow tmpRow)
		{
			try
			{
				// A null row skips all copying but still clears isNew and returns success. The row
				// must have every named column; a missing one throws after earlier fields have
				// already changed.
				if(tmpRow!=null)
				{
					//行标识
					if(tmpRow["HangBiaoShi"]!=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
					{
						lngHangBiaoShi=Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					//标识
					if(tmpRow["BiaoShi"]!=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
					{
						lngBiaoShi=Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}
					//风格名称
					if(tmpRow["FengGeMingCheng"]!=System.DBNull.Value && tmpRow["FengGeMingCheng"].ToString()!="")
					{
						strFengGeMingCheng=tmpRow["FengGeMingCheng"].ToString();
					}
					//风格标识
					if(tmpRow["FengGeBiaoShi"]!=System.DBNull.Value && tmpRow["FengGeBiaoShi"].ToString()!="")
					{
						strFengGeBiaoShi=tmpRow["FengGeBiaoShi"].ToString();
					}
					//默认标识
					if(tmpRow["MoRenBiaoShi"]!=System.DBNull.Value && tmpRow["MoRenBiaoShi"].ToString()!="")
					{
						lngMoRenBiaoShi=Convert.ToInt64(tmpRow["MoRenBiaoShi"].ToString());
					}
					//文件名称
					if(tmpRow["WenJianMingCheng"]!=System.DBNull.Value && tmpRow["WenJianMingCheng"].ToString()!="")
					{
						strWenJianMingCheng=tmpRow["WenJianMingCheng"].ToString();
					}
					//文件内容
					if(tmpRow["WenDangNeiRong"]!=System.DBNull.Value)
					{
						bytsWenDangNeiRong=(byte[])tmpRow["WenDangNeiRong"];
					}
					//显示
					if(tmpRow["XianShi"]!=System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
					{
						lngXianShi=Convert.ToInt64(tmpRow["XianShi"].ToString());
					}
					//次序
					if(tmpRow["CiXu"]!=System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
					{
						lngCiXu=Convert.ToInt64(tmpRow["CiXu"].ToString());
					}
					//版本号
					if(tmpRow["BanBenHao"]!=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
					{
						lngBanBenHao=Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					//备用字符
					if(tmpRow["BeiYongZiFu"]!=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
					{
						strBeiYongZiFu=tmpRow["BeiYongZiFu"].ToString();
					}
					//备用字
					if(tmpRow["BeiYongZi"]!=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
					{
						lngBeiYongZi=Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
                    
				}
				
				// After this, SaveData selects by the current HangBiaoShi. If no stored row
				// matches, SaveData creates one with a new identifier.
				isNew=false;
				return "";
			}
			catch(Exception exp)
			{
				return exp.Message.ToString();
			}
		}


		/// <summary>
		/// 获取新增时的sql
		/// </summary>
		/// <returns></returns>
		public virtual string InsertSQL()
		{
			string strField="";
			string strSqlVal="";
			string strSqlSpli="";
			CDBBase dbManage;
			// When no row identifier is set, one is fetched for G_FengGe and kept in the field, so
			// building the statement changes the object's state.
			if(lngHangBiaoShi==-1)
			{
				dbManage=new CDBBase(strCurFuWuQiBiaoShi);
				lngHangBiaoShi = dbManage.GetMaxHangBiaoShi("G_FengGe");
				dbManage.DataAccessManage.Close();
				dbManage.Clear();dbManage=null;
			}
			//行标识
			if(lngHangBiaoShi!=-1)
			{
				strField+=strSqlSpli+"HangBiaoShi";
				strSqlVal+=strSqlSpli+lngHangBiaoShi.ToString();
				strSqlSpli=",";
			}
			//标识
			if(lngBiaoShi!=-1)
			{
				strField+=strSqlSpli+"BiaoShi";
				strSqlVal+=strSqlSpli+lngBiaoShi.ToString();
				strSqlSpli=",";
			}
			//风格名称
			if(strFengGeMingCheng!="")
			{
				strField+=strSqlSpli+"FengGeMingCheng";
				// Doubling single quotes keeps the text inside one SQL string literal.
				strSqlVal+=strSqlSpli+"'"+strFengGeMingCheng.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			//风格标识
			if(strFengGeBiaoShi!="")
			{
				strField+=strSqlSpli+"FengGeBiaoShi";
				strSqlVal+=strSqlSpli+"'"+strFengGeBiaoShi.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			//默认标识
			if(lngMoRenBiaoShi!=-1)
			{
				strField+=strSqlSpli+"MoRenBiaoShi";
				strSqlVal+=strSqlSpli+lngMoRenBiaoShi.ToString();
				strSqlSpli=",";
			}
			//文件名称
			if(strWenJianMingCheng!="")
			{
				strField+=strSqlSpli+"WenJianMingCheng";
				strSqlVal+=strSqlSpli+"'"+strWenJianMingCheng.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			//文件内容，特殊字段
			if(bytsWenDangNeiRong!=null && bytsWenDangNeiRong.Length>0)
			{
				strField+=strSqlSpli+"WenDangNeiRong";
				strSqlVal+=strSqlSpli+"@WenDangNeiRong";
				strSqlSpli=",";
			}
			//显示
			if(lngXianShi!=-1)
			{
				strField+=strSqlSpli+"XianShi";
				strSqlVal+=strSqlSpli+lngXianShi.ToString();
				strSqlSpli=",";
			}
			//次序
			if(lngCiXu!=-1)
			{
				strField+=strSqlSpli+"CiXu";
				strSqlVal+=strSqlSpli+lngCiXu.ToString();
				strSqlSpli=",";
			}
			//版本号
			if(lngBanBenHao!=-1)
			{
				strField+=strSqlSpli+"BanBenHao";
				strSqlVal+=strSqlSpli+lngBanBenHao.ToString();
				strSqlSpli=",";
			}
			//备用字符
			if(strBeiYongZiFu!="")
			{
				strField+=strSqlSpli+"BeiYongZiFu";
				strSqlVal+=strSqlSpli+"'"+strBeiYongZiFu.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			//备用字
			if(lngBeiYongZi!=-1)
			{
				strField+=strSqlSpli+"BeiYongZi";
				strSqlVal+=strSqlSpli+lngBeiYongZi.ToString();
				strSqlSpli=",";
			}
			string strSql=" Insert into G_FengGe ("+ strField +")";
			strSql    += " values("+ strSqlVal +")";

			return strSql;
		}

		/// <summary>
		/// 获取更新时的sql
		/// </summary>
		/// <returns></returns>
		public virtual string UpdateSQL()
		{
			// Unlike InsertSQL, every column except WenDangNeiRong is always written: numeric -1
			// is written as -1, and empty text is written as null.
			string strSqlSpli="";
			string strSql = " update G_FengGe set ";
			//行标识
			strSql += strSqlSpli+"HangBiaoShi";
			strSql +="="+lngHangBiaoShi.ToString();
			strSqlSpli=",";
			//标识
			strSql += strSqlSpli+"BiaoShi";
			strSql +="="+lngBiaoShi.ToString();
			strSqlSpli=",";
			//风格名称
			if(strFengGeMingCheng!="")
			{
				strSql += strSqlSpli+"FengGeMingCheng";
				strSql +="="+"'"+strFengGeMingCheng.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			else
			{
				strSql += strSqlSpli+"FengGeMingCheng";
				strSql +="=null";
				strSqlSpli=",";
			}
			//风格标识
			if(strFengGeBiaoShi!="")
			{
				strSql += strSqlSpli+"FengGeBiaoShi";
				strSql +="="+"'"+strFengGeBiaoShi.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			else
			{
				strSql += strSqlSpli+"FengGeBiaoShi";
				strSql +="=null";
				strSqlSpli=",";
			}
			//默认标识
			strSql += strSqlSpli+"MoRenBiaoShi";
			strSql +="="+lngMoRenBiaoShi.ToString();
			strSqlSpli=",";
			//文件名称
			if(strWenJianMingCheng!="")
			{
				strSql += strSqlSpli+"WenJianMingCheng";
				strSql +="="+"'"+strWenJianMingCheng.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			else
			{
				strSql += strSqlSpli+"WenJianMingCheng";
				strSql +="=null";
				strSqlSpli=",";
			}
			//文件内容，特殊字段
			if(bytsWenDangNeiRong!=null && bytsWenDangNeiRong.Length>0)
			{
				strSql+=strSqlSpli+"WenDangNeiRong";
				strSql+="=@WenDangNeiRong";
				strSqlSpli=",";
			}else if(bytsWenDangNeiRong!=null && bytsWenDangNeiRong.Length==0)
			{
				strSql+=strSqlSpli+"WenDangNeiRong";
				strSql+="=NULL";
				strSqlSpli=",";
			}
			//显示
			strSql += strSqlSpli+"XianShi";
			strSql +="="+lngXianShi.ToString();
			strSqlSpli=",";
			//次序
			strSql += strSqlSpli+"CiXu";
			strSql +="="+lngCiXu.ToString();
			strSqlSpli=",";
			//版本号
			strSql += strSqlSpli+"BanBenHao";
			strSql +="="+lngBanBenHao.ToString();
			strSqlSpli=",";
			//备用字符
			if(strBeiYongZiFu!="")
			{
				strSql += strSqlSpli+"BeiYongZiFu";
				strSql +="="+"'"+strBeiYongZiFu.Replace("'","''")+"'";
				strSqlSpli=",";
			}
			else
			{
				strSql += strSqlSpli+"BeiYongZiFu";
				strSql +="=null";
				strSqlSpli=",";
			}
			//备用字
			strSql += strSqlSpli+"BeiYongZi";
			strSql +="="+lngBeiYongZi.ToString();
			strSqlSpli=",";
			// The row is matched by HangBiaoShi, which the set list also assigns to itself.
			strSql += " where HangBiaoShi="+lngHangBiaoShi.ToString(); 
			return strSql;
		}

		/// <summary>
		/// 保存数据
		/// </summary>
		/// <returns></returns>
		public string SaveData()
		{
			try
			{
				DataSet dstTemp=null;
				string strSql="";
				// The 1=2 condition returns an empty table that still carries the G_FengGe columns
				// for a new row; a loaded object selects its own row.
				if(isNew)
					strSql="SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,MoRenBiaoShi,WenJianMingCheng,WenDangNeiRong,XianShi,CiXu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_FengGe WHERE 1=2 ";
				else
					strSql="SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,MoRenBiaoShi,WenJianMingCheng,WenDangNeiRong,XianShi,CiXu,BanBenHao,BeiYongZiFu,BeiYongZi FROM G_FengGe WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
				
				CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
				myManage.DataAccessManage.Open();
				dstTemp=myManage.DataAccessManage.ExecuteDataset(strSql,"G_FengGe");

				DataRow dr=null;
				// No row found means insert, whether the object is new or its stored identifier no
				// longer exists. A fresh HangBiaoShi is fetched and BiaoShi is overwritten with
				// it, so both become, for example, 12.
				if(dstTemp.Tables[0].Rows.Count<1)
				{
					lngHangBiaoShi = myManage.GetMaxHangBiaoShi("G_FengGe");
					lngBiaoShi=lngHangBiaoShi;
					dr=dstTemp.Tables[0].NewRow();
				}
				else
				{
					// The numeric fields below are assigned as strings, which the DataColumn
					// converts to its own type. Unset values -1 and "" are written rather than
					// skipped.
					dr=dstTemp.Tables[0].Rows[0];
				}
				//行标识
				dr["HangBiaoShi"]=lngHangBiaoShi.ToString();
				//标识
				dr["BiaoShi"]=lngBiaoShi.ToString();
				//风格名称
				dr["FengGeMingCheng"]=strFengGeMingCheng.ToString();
				//风格标识
				dr["FengGeBiaoShi"]=strFengGeBiaoShi.ToString();
				//默认标识
				dr["MoRenBiaoShi"]=lngMoRenBiaoShi.ToString();
				//文件名称
				dr["WenJianMingCheng"]=strWenJianMingCheng.ToString();
				//文件内容
				if(bytsWenDangNeiRong==null)
				{
					// Null content becomes DBNull, but an empty array is stored as is; UpdateSQL
					// instead turns an empty array into NULL.
					dr["WenDangNeiRong"]=System.DBNull.Value;
				}
				else
				{
					dr["WenDangNeiRong"]=bytsWenDangNeiRong;
				}
				//显示
				dr["XianShi"]=lngXianShi.ToString();
				//次序
				dr["CiXu"]=lngCiXu.ToString();
				//版本号
				dr["BanBenHao"]=lngBanBenHao.ToString();
				//备用字符
				dr["BeiYongZiFu"]=strBeiYongZiFu.ToString();
				//备用字
				dr["BeiYongZi"]=lngBeiYongZi.ToString();
				// A row from NewRow stays Detached until it is added. An existing row already
				// belongs to the table, and adding it again would throw.
				if(dr.RowState==DataRowState.Detached)
				{
					dstTemp.Tables[0].Rows.Add(dr);
				}
				// The new HangBiaoShi and BiaoShi stay in the fields even if this write throws,
				// and isNew stays true in that case.
				myManage.DataAccessManage.UpdateDataSet(dstTemp, dstTemp.Tables[0].TableName,dstTemp.Tables[0].TableName);
				isNew=false;
				myManage.DataAccessManage.Close();

				myManage.Clear();myManage=null;
				return "";
			}
			catch(Exception exp)
			{
				// Exceptions, including a failed write, are returned as message text.
				return exp.Message.ToString();
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="asHangBiaoShi">行标识</param>
		/// <returns></returns>
		public string DeleteData(string asHangBiaoShi)
		{
			CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string strSql="";

				// An empty string is refused before the connection opens.
				if(asHangBiaoShi=="")return "传入的不是有效的权限标识串！";

				myManage.DataAccessManage.Open();
				myManage.DataAccessManage.BeginTransaction();
				// long.Parse runs after BeginTransaction, so a non-numeric string throws into the
				// catch, which rolls back and returns the message.
				strSql="DELETE FROM G_FengGe  WHERE HangBiaoShi =" +long.Parse(asHangBiaoShi).ToString();
					
				myManage.DataAccessManage.ExecuteNonQuery(strSql);
				myManage.DataAccessManage.CommitTransaction();
				myManage.DataAccessManage.Close();

				myManage.Clear();myManage=null;
				return "";
			}
			catch(Exception exp)
			{	
				myManage.DataAccessManage.RollBackTransaction();
				myManage.DataAccessManage.Close();
				myManage.Clear();myManage=null;
				return exp.Message;
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="HangBiaoShis">行标识串</param>
		/// <returns></returns>
		public string DeleteDatas(string HangBiaoShis)
		{
			CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				string strSql="";

				if(HangBiaoShis=="")return "传入的不是有效的权限标识串！";

				myManage.DataAccessManage.Open();
				myManage.DataAccessManage.BeginTransaction();
				string strIDs="";
				// Each comma-separated part is parsed and rejoined, so "3, 5,7" becomes "3,5,7"
				// because long.Parse accepts surrounding spaces. An empty part, as from a trailing
				// comma, throws and nothing is deleted.
				foreach(string strID in HangBiaoShis.Split(','))
				{
					strIDs+=(strIDs==""?"":",")+long.Parse(strID).ToString();
				}
				// All listed rows are removed by one statement, so they are deleted together or,
				// on failure, rolled back together.
				strSql="DELETE FROM G_FengGe  WHERE HangBiaoShi in (" +strIDs +")";
					
				myManage.DataAccessManage.ExecuteNonQuery(strSql);
				myManage.DataAccessManage.CommitTransaction();
				myManage.DataAccessManage.Close();

				myManage.Clear();myManage=null;
				return "";
			}
			catch(Exception exp)
			{	
				myManage.DataAccessManage.RollBackTransaction();
				myManage.DataAccessManage.Close();
				myManage.Clear();myManage=null;
				return exp.Message;
			}
		}
		
		#endregion

	}

	#endregion

}
