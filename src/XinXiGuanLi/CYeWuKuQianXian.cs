/*
 * Maps one row of the G_YeWuKuQuanXian table onto fields, loads it, writes it back and deletes
 * rows, using a CDBBase built from the identifier given to the constructor. Long fields use -1 and
 * string fields use an empty string as the unset value, and NewData restores those and sets isNew.
 * OpenData fills fields from a database row or a supplied DataRow and clears isNew, so SaveData
 * then changes that row instead of adding one. InsertSQL and UpdateSQL only build SQL text from
 * the current fields and run nothing, while DeleteData and DeleteDatas run their DELETE inside a
 * transaction. The loading, saving and deleting methods return an empty string on success and a
 * message otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
	/// <summary>
	/// 表映射的数据类,数据表名:业务库权限
	/// </summary>
	public class CYeWuKuQianXian
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CYeWuKuQianXian(string FuWuQiBiaoShi)
		{
			// The identifier is kept and handed to every CDBBase this object creates, so all
			// loads, saves and deletes go through it.
			strFuWuQiBiaoShi = FuWuQiBiaoShi;
		}

		#region 公共属性
		/// <summary>
		/// 行标识,长度为18
		/// </summary>
		public long HangBiaoShi
		{
			set
			{
				lngHangBiaoShi = value;
			}
			get
			{
				return lngHangBiaoShi;
			}
		}

		/// <summary>
		/// 业务库代码,长度为255
		/// </summary>
		public string YeWuKuDaiMa
		{
			set
			{
				strYeWuKuDaiMa = value;
			}
			get
			{
				return strYeWuKuDaiMa;
			}
		}

		/// <summary>
		/// 权限标识,长度为18
		/// </summary>
		public long QuanXianBiaoShi
		{
			set
			{
				lngQuanXianBiaoShi = value;
			}
			get
			{
				return lngQuanXianBiaoShi;
			}
		}

		/// <summary>
		/// 是否生效,长度为18
		/// </summary>
		public long ShiFouShengXiao
		{
			set
			{
				lngShiFouShengXiao = value;
			}
			get
			{
				return lngShiFouShengXiao;
			}
		}

		/// <summary>
		/// 授权人标识,长度为18
		/// </summary>
		public long ShouQuanRenBiaoShi
		{
			set
			{
				lngShouQuanRenBiaoShi = value;
			}
			get
			{
				return lngShouQuanRenBiaoShi;
			}
		}

		/// <summary>
		/// 授权时间,长度为20
		/// </summary>
		public string ShouQuanShiJian
		{
			set
			{
				strShouQuanShiJian = value;
			}
			get
			{
				return strShouQuanShiJian;
			}
		}

		/// <summary>
		/// 确认人标识,长度为18
		/// </summary>
		public long QueRenRenBiaoShi
		{
			set
			{
				lngQueRenRenBiaoShi = value;
			}
			get
			{
				return lngQueRenRenBiaoShi;
			}
		}

		/// <summary>
		/// 确认时间,长度为20
		/// </summary>
		public string QueRenShiJian
		{
			set
			{
				strQueRenShiJian = value;
			}
			get
			{
				return strQueRenShiJian;
			}
		}

		/// <summary>
		/// 删除人标识,长度为18
		/// </summary>
		public long ShanChuRenBiaoShi
		{
			set
			{
				lngShanChuRenBiaoShi = value;
			}
			get
			{
				return lngShanChuRenBiaoShi;
			}
		}

		/// <summary>
		/// 删除时间,长度为20
		/// </summary>
		public string ShanChuShiJian
		{
			set
			{
				strShanChuShiJian = value;
			}
			get
			{
				return strShanChuShiJian;
			}
		}

		/// <summary>
		/// 次序,长度为18
		/// </summary>
		public long CiXu
		{
			set
			{
				lngCiXu = value;
			}
			get
			{
				return lngCiXu;
			}
		}

		/// <summary>
		/// 版本号,长度为18
		/// </summary>
		public long BanBenHao
		{
			set
			{
				lngBanBenHao = value;
			}
			get
			{
				return lngBanBenHao;
			}
		}

		/// <summary>
		/// 备用字,长度为18
		/// </summary>
		public long BeiYongZi
		{
			set
			{
				lngBeiYongZi = value;
			}
			get
			{
				return lngBeiYongZi;
			}
		}

		/// <summary>
		/// 备用字符,长度为255
		/// </summary>
		public string BeiYongZiFu
		{
			set
			{
				strBeiYongZiFu = value;
			}
			get
			{
				return strBeiYongZiFu;
			}
		}
		#endregion

		#region 成员变量
		/// <summary>
		/// Every long field starts at -1 and every string at an empty string; InsertSQL leaves out
		/// any field still holding that value, so these defaults must stay in step with the checks
		/// there.
		/// </summary>
		private long lngHangBiaoShi = -1;
		private string strYeWuKuDaiMa = "";
		private long lngQuanXianBiaoShi = -1;
		private long lngShiFouShengXiao = -1;
		private long lngShouQuanRenBiaoShi = -1;
		private string strShouQuanShiJian = "";
		private long lngQueRenRenBiaoShi = -1;
		private string strQueRenShiJian = "";
		private long lngShanChuRenBiaoShi = -1;
		private string strShanChuShiJian = "";
		private long lngCiXu = -1;
		private long lngBanBenHao = -1;
		private long lngBeiYongZi = -1;
		private string strBeiYongZiFu = "";
		/// <summary>
		/// isNew chooses SaveData's path. When true, SaveData queries no rows so that a new row is
		/// added; when false, it loads the row matching lngHangBiaoShi and changes it. OpenData and
		/// a successful SaveData clear it, and NewData sets it.
		/// </summary>
		private bool isNew = true;
		private string strFuWuQiBiaoShi = "";
		#endregion

		/// <summary>
		/// 初始化所有属性,把所有属性值置空
		/// </summary>
		public string NewData()
		{
			try
			{
				// Setting isNew makes the next SaveData add a row rather than change the one last
				// loaded; the resets below return every field to the defaults InsertSQL treats as
				// unset.
				isNew             = true;
				lngHangBiaoShi    = -1;
				strYeWuKuDaiMa    = "";
				lngQuanXianBiaoShi    = -1;
				lngShiFouShengXiao    = -1;
				lngShouQuanRenBiaoShi    = -1;
				strShouQuanShiJian    = "";
				lngQueRenRenBiaoShi    = -1;
				strQueRenShiJian    = "";
				lngShanChuRenBiaoShi    = -1;
				strShanChuShiJian    = "";
				lngCiXu    = -1;
				lngBanBenHao    = -1;
				lngBeiYongZi    = -1;
				strBeiYongZiFu    = "";

				return "";
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// 函数功能 :获取数据库一条记录到对象；
		/// 输入参数 :     alHangBiaoShi：行标识；
		/// 输出参数 :无
		/// 返回值   :空串：成功；其他：错误信息
		/// 修改日期 :2006/10/28
		/// </summary>
		public string OpenData(long alHangBiaoShi)
		{
			lngHangBiaoShi = alHangBiaoShi;
			// -1 is the unset key, so it is refused before any query is built or any connection is
			// opened.
			if (lngHangBiaoShi == -1)
			{
				return "该行标识不存在！";
			}
			DataSet dstTemp = null;
			// The key is a long, so its text in the WHERE clause holds only digits and an optional
			// minus sign.
			string strSql = " SELECT HangBiaoShi,YeWuKuDaiMa,QuanXianBiaoShi,ShiFouShengXiao,ShouQuanRenBiaoShi,ShouQuanShiJian,QueRenRenBiaoShi,QueRenShiJian,ShanChuRenBiaoShi,ShanChuShiJian,CiXu,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_YeWuKuQuanXian WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";
			//链接数据库
			CDBBase tmpDB = new CDBBase(strFuWuQiBiaoShi);
			// The connection is opened, read into a DataSet and closed before any parsing, so the
			// copying below works on the detached DataSet alone.
			tmpDB.DataAccessManage.Open();			
			dstTemp = tmpDB.DataAccessManage.ExecuteDataset(strSql,"G_YeWuKuQuanXian");
			tmpDB.DataAccessManage.Close();
			tmpDB.Clear();
			tmpDB = null;

			try
			{
				// Only the first row is read. An empty result returns the not-found message and
				// leaves isNew as it was.
				if (dstTemp !=null && dstTemp.Tables[0].Rows.Count>0)
				{
					DataRow dstRow = dstTemp.Tables[0].Rows[0];
					// A column that is DBNull or empty leaves the field's current value untouched
					// rather than resetting it, so call NewData first when reusing an object for
					// another row.
					if (dstRow["HangBiaoShi"] != System.DBNull.Value && dstRow["HangBiaoShi"].ToString() != "")
					{
						// Convert.ToInt64 throws FormatException on non-numeric text; the catch
						// turns that into the returned message, and fields copied before that
						// column keep their new values.
						lngHangBiaoShi = Convert.ToInt64(dstRow["HangBiaoShi"].ToString());
					}
					if (dstRow["YeWuKuDaiMa"] != System.DBNull.Value && dstRow["YeWuKuDaiMa"].ToString() != "")
					{
						strYeWuKuDaiMa = dstRow["YeWuKuDaiMa"].ToString();
					}
					if (dstRow["QuanXianBiaoShi"] != System.DBNull.Value && dstRow["QuanXianBiaoShi"].ToString() != "")
					{
						lngQuanXianBiaoShi = Convert.ToInt64(dstRow["QuanXianBiaoShi"].ToString());
					}
					if (dstRow["ShiFouShengXiao"] != System.DBNull.Value && dstRow["ShiFouShengXiao"].ToString() != "")
					{
						lngShiFouShengXiao = Convert.ToInt64(dstRow["ShiFouShengXiao"].ToString());
					}
					if (dstRow["ShouQuanRenBiaoShi"] != System.DBNull.Value && dstRow["ShouQuanRenBiaoShi"].ToString() != "")
					{
						lngShouQuanRenBiaoShi = Convert.ToInt64(dstRow["ShouQuanRenBiaoShi"].ToString());
					}
					if (dstRow["ShouQuanShiJian"] != System.DBNull.Value && dstRow["ShouQuanShiJian"].ToString() != "")
					{
						strShouQuanShiJian = dstRow["ShouQuanShiJian"].ToString();
					}
					if (dstRow["QueRenRenBiaoShi"] != System.DBNull.Value && dstRow["QueRenRenBiaoShi"].ToString() != "")
					{
						lngQueRenRenBiaoShi = Convert.ToInt64(dstRow["QueRenRenBiaoShi"].ToString());
					}
					if (dstRow["QueRenShiJian"] != System.DBNull.Value && dstRow["QueRenShiJian"].ToString() != "")
					{
						strQueRenShiJian = dstRow["QueRenShiJian"].ToString();
					}
					if (dstRow["ShanChuRenBiaoShi"] != System.DBNull.Value && dstRow["ShanChuRenBiaoShi"].ToString() != "")
					{
						lngShanChuRenBiaoShi = Convert.ToInt64(dstRow["ShanChuRenBiaoShi"].ToString());
					}
					if (dstRow["ShanChuShiJian"] != System.DBNull.Value && dstRow["ShanChuShiJian"].ToString() != "")
					{
						strShanChuShiJian = dstRow["ShanChuShiJian"].ToString();
					}
					if (dstRow["CiXu"] != System.DBNull.Value && dstRow["CiXu"].ToString() != "")
					{
						lngCiXu = Convert.ToInt64(dstRow["CiXu"].ToString());
					}
					if (dstRow["BanBenHao"] != System.DBNull.Value && dstRow["BanBenHao"].ToString() != "")
					{
						lngBanBenHao = Convert.ToInt64(dstRow["BanBenHao"].ToString());
					}
					if (dstRow["BeiYongZi"] != System.DBNull.Value && dstRow["BeiYongZi"].ToString() != "")
					{
						lngBeiYongZi = Convert.ToInt64(dstRow["BeiYongZi"].ToString());
					}
					if (dstRow["BeiYongZiFu"] != System.DBNull.Value && dstRow["BeiYongZiFu"].ToString() != "")
					{
						strBeiYongZiFu = dstRow["BeiYongZiFu"].ToString();
					}
					dstRow = null;
				}
				else
				{
					return "该行标识不存在！";
				}
				dstTemp = null;
				// isNew is cleared only after every column is copied, so a later SaveData updates
				// this row.
				isNew = false;
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message.ToString();
			}
		}

		/// <summary>
		/// 函数功能 :从传进来的DataRow中读取属性值
		/// 输入参数 :     tmpRow：数据行；
		/// 输出参数 :无；
		/// 返回值   :空串：成功；其他：错误信息；
		/// 修改日期 :2006/10/28
		/// </summary>
		public string OpenData(System.Data.DataRow tmpRow)
		{
			try
			{
				// The row must carry all fourteen named columns; a missing column makes the
				// indexer throw ArgumentException, whose message is returned. The same
				// DBNull-or-empty rule as the other overload leaves fields untouched.
				if (tmpRow != null)
				{
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
					{
						lngHangBiaoShi = Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if (tmpRow["YeWuKuDaiMa"] != System.DBNull.Value && tmpRow["YeWuKuDaiMa"].ToString() != "")
					{
						strYeWuKuDaiMa = tmpRow["YeWuKuDaiMa"].ToString();
					}
					if (tmpRow["QuanXianBiaoShi"] != System.DBNull.Value && tmpRow["QuanXianBiaoShi"].ToString() != "")
					{
						lngQuanXianBiaoShi = Convert.ToInt64(tmpRow["QuanXianBiaoShi"].ToString());
					}
					if (tmpRow["ShiFouShengXiao"] != System.DBNull.Value && tmpRow["ShiFouShengXiao"].ToString() != "")
					{
						lngShiFouShengXiao = Convert.ToInt64(tmpRow["ShiFouShengXiao"].ToString());
					}
					if (tmpRow["ShouQuanRenBiaoShi"] != System.DBNull.Value && tmpRow["ShouQuanRenBiaoShi"].ToString() != "")
					{
						lngShouQuanRenBiaoShi = Convert.ToInt64(tmpRow["ShouQuanRenBiaoShi"].ToString());
					}
					if (tmpRow["ShouQuanShiJian"] != System.DBNull.Value && tmpRow["ShouQuanShiJian"].ToString() != "")
					{
						strShouQuanShiJian = tmpRow["ShouQuanShiJian"].ToString();
					}
					if (tmpRow["QueRenRenBiaoShi"] != System.DBNull.Value && tmpRow["QueRenRenBiaoShi"].ToString() != "")
					{
						lngQueRenRenBiaoShi = Convert.ToInt64(tmpRow["QueRenRenBiaoShi"].ToString());
					}
					if (tmpRow["QueRenShiJian"] != System.DBNull.Value && tmpRow["QueRenShiJian"].ToString() != "")
					{
						strQueRenShiJian = tmpRow["QueRenShiJian"].ToString();
					}
					if (tmpRow["ShanChuRenBiaoShi"] != System.DBNull.Value && tmpRow["ShanChuRenBiaoShi"].ToString() != "")
					{
						lngShanChuRenBiaoShi = Convert.ToInt64(tmpRow["ShanChuRenBiaoShi"].ToString());
					}
					if (tmpRow["ShanChuShiJian"] != System.DBNull.Value && tmpRow["ShanChuShiJian"].ToString() != "")
					{
						strShanChuShiJian = tmpRow["ShanChuShiJian"].ToString();
					}
					if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString() != "")
					{
						lngCiXu = Convert.ToInt64(tmpRow["CiXu"].ToString());
					}
					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
					{
						lngBanBenHao = Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
					{
						lngBeiYongZi = Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
					{
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					}
				}
				// With isNew cleared, SaveData treats the object as an existing row keyed by
				// whatever lngHangBiaoShi now holds.
				isNew = false;
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message.ToString();
			}
		}

		/// <summary>
		/// 转义SQL字符串常量中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubling each single quote keeps a value inside its quoted literal, so a'b becomes
			// a''b and is later written as 'a''b'. A null value passes through as null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		///  函数功能 ：数据插入SQL语句
		/// 参数     ：无
		/// 返回值   ：  SQL
		/// 修改日期 ：2007.02.05
		/// </summary>
		public virtual string InsertSQL()
		{
			string strField = "";
			string strValue = "";
			string strSql = "";
			// With no key set, the key comes from GetMaxHangBiaoShi for G_YeWuKuQuanXian and is
			// stored in lngHangBiaoShi, so building the SQL also changes the object's state.
			if (lngHangBiaoShi == -1)
			{
				CDBBase tmpDB = new CDBBase(strFuWuQiBiaoShi);
				lngHangBiaoShi = tmpDB.GetMaxHangBiaoShi("G_YeWuKuQuanXian");
				tmpDB.DataAccessManage.Close();
				tmpDB.Clear();
				tmpDB = null;
			}

			//hanBiaoShi为主键
			if (lngHangBiaoShi != -1)
			{
				// strSql serves as the separator until the final statement is built. It is empty
				// before the first column and a comma after it, so neither list starts with a
				// comma.
				strField = strField + strSql + "HangBiaoShi";
				strValue = strValue + strSql + lngHangBiaoShi;
				strSql = ",";
			}

			// String fields are quoted and escaped through SqlText, while long fields are
			// concatenated bare.
			if ( strYeWuKuDaiMa != "")
			{
				strField = strField + strSql + "YeWuKuDaiMa";
				strValue = strValue + strSql + "'" + SqlText(strYeWuKuDaiMa) +"'";
				strSql = ",";
			}

			if(lngQuanXianBiaoShi != -1)
			{
				strField = strField + strSql + "QuanXianBiaoShi";
				strValue = strValue + strSql + lngQuanXianBiaoShi;
				strSql = ",";
			}

			if(lngShiFouShengXiao != -1)
			{
				strField = strField + strSql + "ShiFouShengXiao";
				strValue = strValue + strSql + lngShiFouShengXiao;
				strSql = ",";
			}

			if(lngShouQuanRenBiaoShi != -1)
			{
				strField = strField + strSql + "ShouQuanRenBiaoShi";
				strValue = strValue + strSql + lngShouQuanRenBiaoShi;
				strSql = ",";
			}

			if ( strShouQuanShiJian != "")
			{
				strField = strField + strSql + "ShouQuanShiJian";
				strValue = strValue + strSql + "'" + SqlText(strShouQuanShiJian) +"'";
				strSql = ",";
			}

			if(lngQueRenRenBiaoShi != -1)
			{
				strField = strField + strSql + "QueRenRenBiaoShi";
				strValue = strValue + strSql + lngQueRenRenBiaoShi;
				strSql = ",";
			}

			if ( strQueRenShiJian != "")
			{
				strField = strField + strSql + "QueRenShiJian";
				strValue = strValue + strSql + "'" + SqlText(strQueRenShiJian) +"'";
				strSql = ",";
			}

			if(lngShanChuRenBiaoShi != -1)
			{
				strField = strField + strSql + "ShanChuRenBiaoShi";
				strValue = strValue + strSql + lngShanChuRenBiaoShi;
				strSql = ",";
			}

			if ( strShanChuShiJian != "")
			{
				strField = strField + strSql + "ShanChuShiJian";
				strValue = strValue + strSql + "'" + SqlText(strShanChuShiJian) +"'";
				strSql = ",";
			}

			if(lngCiXu != -1)
			{
				strField = strField + strSql + "CiXu";
				strValue = strValue + strSql + lngCiXu;
				strSql = ",";
			}

			if(lngBanBenHao != -1)
			{
				strField = strField + strSql + "BanBenHao";
				strValue = strValue + strSql + lngBanBenHao;
				strSql = ",";
			}

			if(lngBeiYongZi != -1)
			{
				strField = strField + strSql + "BeiYongZi";
				strValue = strValue + strSql + lngBeiYongZi;
				strSql = ",";
			}

			if ( strBeiYongZiFu != "")
			{
				strField = strField + strSql + "BeiYongZiFu";
				strValue = strValue + strSql + "'" + SqlText(strBeiYongZiFu) +"'";
				strSql = ",";
			}

			// For example, with HangBiaoShi 5, YeWuKuDaiMa a'b, CiXu 2 and everything else unset,
			// the result is " Insert into G_YeWuKuQuanXian (HangBiaoShi,YeWuKuDaiMa,CiXu)
			// values(5,'a''b',2)".
			strSql = " Insert into G_YeWuKuQuanXian (" + strField +")";
			strSql = strSql + " values(" + strValue +")";
			return strSql;
		}
		/// <summary>
		/// 函数功能 :生成修改SQL语句
		/// 输入参数 :无
		/// 输出参数 :无
		/// 返回值 :修改SQL语句
		/// 修改日期 :2007.02.05
		/// </summary>
		public virtual string UpdateSQL()
		{
			string strSql = "";
			// Unlike InsertSQL, every column is set. Long fields go in as they are, so an unset
			// one writes -1, and an empty string field writes null.
			string strSetTemp = " update G_YeWuKuQuanXian set ";

			//hangBiaoShi是非空字段--为主键Begin
			strSetTemp = strSetTemp + strSql + "HangBiaoShi";
			// The key is assigned to itself, which leaves it unchanged because the WHERE clause
			// below matches the same value.
			strSetTemp = strSetTemp + "=" + lngHangBiaoShi;
			strSql = ",";

			// For example, an empty YeWuKuDaiMa adds ",YeWuKuDaiMa=null", while the value x adds
			// ",YeWuKuDaiMa='x'".
			if ( strYeWuKuDaiMa != "")
			{
				strSetTemp = strSetTemp + strSql + "YeWuKuDaiMa";
				strSetTemp = strSetTemp + "='" +SqlText(strYeWuKuDaiMa) + "'";
				strSql = ",";
			}
			else
			{
				strSetTemp = strSetTemp + strSql + "YeWuKuDaiMa";
				strSetTemp = strSetTemp + "=null";
				strSql = ",";
			}

			strSetTemp = strSetTemp + strSql + "QuanXianBiaoShi";
			strSetTemp = strSetTemp + "=" + lngQuanXianBiaoShi;
			strSql = ",";

			strSetTemp = strSetTemp + strSql + "ShiFouShengXiao";
			strSetTemp = strSetTemp + "=" + lngShiFouShengXiao;
			strSql = ",";

			strSetTemp = strSetTemp + strSql + "ShouQuanRenBiaoShi";
			strSetTemp = strSetTemp + "=" + lngShouQuanRenBiaoShi;
			strSql = ",";

			if ( strShouQuanShiJian != "")
			{
				strSetTemp = strSetTemp + strSql + "ShouQuanShiJian";
				strSetTemp = strSetTemp + "='" +SqlText(strShouQuanShiJian) + "'";
				strSql = ",";
			}
			else
			{
				strSetTemp = strSetTemp + strSql + "ShouQuanShiJian";
				strSetTemp = strSetTemp + "=null";
				strSql = ",";
			}

			strSetTemp = strSetTemp + strSql + "QueRenRenBiaoShi";
			strSetTemp = strSetTemp + "=" + lngQueRenRenBiaoShi;
			strSql = ",";

			if ( strQueRenShiJian != "")
			{
				strSetTemp = strSetTemp + strSql + "QueRenShiJian";
				strSetTemp = strSetTemp + "='" +SqlText(strQueRenShiJian) + "'";
				strSql = ",";
			}
			else
			{
				strSetTemp = strSetTemp + strSql + "QueRenShiJian";
				strSetTemp = strSetTemp + "=null";
				strSql = ",";
			}

			strSetTemp = strSetTemp + strSql + "ShanChuRenBiaoShi";
			strSetTemp = strSetTemp + "=" + lngShanChuRenBiaoShi;
			strSql = ",";

			if ( strShanChuShiJian != "")
			{
				strSetTemp = strSetTemp + strSql + "ShanChuShiJian";
				strSetTemp = strSetTemp + "='" +SqlText(strShanChuShiJian) + "'";
				strSql = ",";
			}
			else
			{
				strSetTemp = strSetTemp + strSql + "ShanChuShiJian";
				strSetTemp = strSetTemp + "=null";
				strSql = ",";
			}

			strSetTemp = strSetTemp + strSql + "CiXu";
			strSetTemp = strSetTemp + "=" + lngCiXu;
			strSql = ",";

			strSetTemp = strSetTemp + strSql + "BanBenHao";
			strSetTemp = strSetTemp + "=" + lngBanBenHao;
			strSql = ",";

			strSetTemp = strSetTemp + strSql + "BeiYongZi";
			strSetTemp = strSetTemp + "=" + lngBeiYongZi;
			strSql = ",";

			if ( strBeiYongZiFu != "")
			{
				strSetTemp = strSetTemp + strSql + "BeiYongZiFu";
				strSetTemp = strSetTemp + "='" +SqlText(strBeiYongZiFu) + "'";
				strSql = ",";
			}
			else
			{
				strSetTemp = strSetTemp + strSql + "BeiYongZiFu";
				strSetTemp = strSetTemp + "=null";
				strSql = ",";
			}

			// The WHERE clause limits the update to the row with this key; with key 9 the
			// statement ends in " where HangBiaoShi=9".
			strSetTemp = strSetTemp + " where HangBiaoShi=" + lngHangBiaoShi;

		return strSetTemp;
		}
		/// <summary>
		/// 函数功能 :把所有属性值存盘，根据isnewrecord.
		/// 输入参数 :无
		/// 输出参数 :无
		/// 返回值 :空串：成功, 其他：错误信息
		/// 修改日期 :2007.02.05
		/// </summary>
		public string SaveData()
		{				
			try
			{
				DataSet tmpdst = null;
				string strSql = "";
				// WHERE 1=2 is never true, so the query returns no rows but still gives the
				// DataSet the table's column layout to build a new row from.
				if (isNew)
				{
					//插入
					strSql = "SELECT HangBiaoShi,YeWuKuDaiMa,QuanXianBiaoShi,ShiFouShengXiao,ShouQuanRenBiaoShi,ShouQuanShiJian,QueRenRenBiaoShi,QueRenShiJian,ShanChuRenBiaoShi,ShanChuShiJian,CiXu,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_YeWuKuQuanXian WHERE 1=2 ";
				}
				else
				{
					//更新
					strSql = "SELECT HangBiaoShi,YeWuKuDaiMa,QuanXianBiaoShi,ShiFouShengXiao,ShouQuanRenBiaoShi,ShouQuanShiJian,QueRenRenBiaoShi,QueRenShiJian,ShanChuRenBiaoShi,ShanChuShiJian,CiXu,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_YeWuKuQuanXian WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() ;
				}
				
				CDBBase tmpDB = new CDBBase(strFuWuQiBiaoShi);
				tmpDB.DataAccessManage.Open();								
				tmpdst = tmpDB.DataAccessManage.ExecuteDataset(strSql,"G_YeWuKuQuanXian");
				DataRow tmprow = null;
				// No row means insert, either because isNew is set or because no row has this key.
				// In both cases lngHangBiaoShi is replaced by GetMaxHangBiaoShi's value, so a key
				// set beforehand is not kept.
				if(tmpdst.Tables[0].Rows.Count < 1)
				{
					//从数据库获取当前表的最大行标识
					lngHangBiaoShi = tmpDB.GetMaxHangBiaoShi("G_YeWuKuQuanXian");
					tmprow = tmpdst.Tables[0].NewRow();
				}
				else
				{
					tmprow = tmpdst.Tables[0].Rows[0];
				}
				// Every field is assigned as text, empty strings included, so an empty string
				// field gets an empty string here rather than DBNull, where UpdateSQL would write
				// null.
				tmprow["HangBiaoShi"] = lngHangBiaoShi.ToString();
				tmprow["YeWuKuDaiMa"] = strYeWuKuDaiMa.ToString();
				tmprow["QuanXianBiaoShi"] = lngQuanXianBiaoShi.ToString();
				tmprow["ShiFouShengXiao"] = lngShiFouShengXiao.ToString();
				tmprow["ShouQuanRenBiaoShi"] = lngShouQuanRenBiaoShi.ToString();
				tmprow["ShouQuanShiJian"] = strShouQuanShiJian.ToString();
				tmprow["QueRenRenBiaoShi"] = lngQueRenRenBiaoShi.ToString();
				tmprow["QueRenShiJian"] = strQueRenShiJian.ToString();
				tmprow["ShanChuRenBiaoShi"] = lngShanChuRenBiaoShi.ToString();
				tmprow["ShanChuShiJian"] = strShanChuShiJian.ToString();
				tmprow["CiXu"] = lngCiXu.ToString();
				tmprow["BanBenHao"] = lngBanBenHao.ToString();
				tmprow["BeiYongZi"] = lngBeiYongZi.ToString();
				tmprow["BeiYongZiFu"] = strBeiYongZiFu.ToString();
				
				// A row from NewRow stays Detached until it is added to the table. A fetched row
				// is already attached, and the assignments above mark it Modified, so only new
				// rows need Add.
				if (tmprow.RowState == DataRowState.Detached)
				{
					//插入
					tmpdst.Tables[0].Rows.Add(tmprow);
				}
			
				// UpdateDataSet sends the table's pending change to the database. isNew is cleared
				// only after it returns, so on an exception isNew keeps its value.
				tmpDB.DataAccessManage.UpdateDataSet(tmpdst,tmpdst.Tables[0].TableName,tmpdst.Tables[0].TableName);
				isNew = false;
				tmpDB.DataAccessManage.Close();
				tmpDB.Clear();
				tmpDB = null;
				return "";
			}
			catch(Exception ex)
			{
				return ex.Message.ToString();
			}		
		}
		/// <summary>
		/// 函数功能 :删除一条记录,行标识号为主键
		/// 输入参数 :     asHangBiaoShi：行标识；
		/// 返回值   :     空串：成功；其他：错误信息
		/// </summary>
		public string DeleteData(string asHangBiaoShi)
		{
			CDBBase tmpDB = new CDBBase(strFuWuQiBiaoShi);
			try
			{
				string strSql = "";
				long lngBiaoShi;
				// Null, empty or non-numeric input is refused before the connection opens. Trim
				// allows surrounding spaces, so " 42 " deletes row 42.
				if (asHangBiaoShi == "" || !long.TryParse(asHangBiaoShi == null ? null : asHangBiaoShi.Trim(), out lngBiaoShi))
					return "传入的不是有效的权限标识串！";
				tmpDB.DataAccessManage.Open();
				tmpDB.DataAccessManage.BeginTransaction();
				// The statement uses the parsed long rather than the raw text, so only a number
				// reaches the SQL.
				strSql = "DELETE FROM G_YeWuKuQuanXian  WHERE HangBiaoShi =" + lngBiaoShi.ToString();
				tmpDB.DataAccessManage.ExecuteNonQuery(strSql);
				tmpDB.DataAccessManage.CommitTransaction(); 
				tmpDB.DataAccessManage.Close();
				tmpDB.Clear();
				tmpDB = null;
				return "";
			}
			catch(Exception er)
			{
				// On an exception the transaction is rolled back and the connection closed before
				// the message is returned.
				tmpDB.DataAccessManage.RollBackTransaction();					
				tmpDB.DataAccessManage.Close();
				tmpDB.Clear();
				tmpDB = null;

				return er.Message;
			}
		}
		/// <summary>
		/// 函数功能 :批量删除记录
		/// 输入参数 :     HangBiaoShis：串类型（多个行标识之间以逗号分隔）。
		/// 返回值   :     空串：成功；其他：错误信息
		/// </summary>
		public string DeleteDatas(string HangBiaoShis)
		{
			CDBBase tmpDB = new CDBBase(strFuWuQiBiaoShi);
			try
			{
				string strSql = "";
				if (HangBiaoShis == "" || HangBiaoShis == null)
					return "传入的不是有效的权限标识串！";
				// Every entry must parse as a long, or the method returns before opening a
				// connection. For example, " 3, 07 ,12" becomes 3,7,12, while "3,,4" fails on the
				// empty entry.
				string[] arrBiaoShi = HangBiaoShis.Split(',');
				for (int i = 0; i < arrBiaoShi.Length; i++)
				{
					long lngBiaoShi;
					if (!long.TryParse(arrBiaoShi[i].Trim(), out lngBiaoShi))
						return "传入的不是有效的权限标识串！";
					// Each entry is replaced by its parsed form, so the IN list holds only plain
					// numbers.
					arrBiaoShi[i] = lngBiaoShi.ToString();
				}
				tmpDB.DataAccessManage.Open();
				tmpDB.DataAccessManage.BeginTransaction();
				// All keys go into one statement inside one transaction, which is committed only
				// if the statement succeeds and rolled back by the catch otherwise.
				strSql = "DELETE FROM G_YeWuKuQuanXian  WHERE HangBiaoShi in (" + string.Join(",", arrBiaoShi) + ")";
				tmpDB.DataAccessManage.ExecuteNonQuery(strSql);
				tmpDB.DataAccessManage.CommitTransaction(); 
				tmpDB.DataAccessManage.Close();
				tmpDB.Clear();
				tmpDB = null;
				return "";
			}
			catch(Exception er)
			{
				tmpDB.DataAccessManage.RollBackTransaction();					
				tmpDB.DataAccessManage.Close();
				tmpDB.Clear();
				tmpDB = null;
				return er.Message;
			}
		}

	}
}
