/*
 * Reads and deletes rows of DW_JiGouKuangJia through a CDBBase built from a server identifier
 * string, which keeps a fixed default unless the one-argument constructor replaces it. Both query
 * methods build a select from fixed text plus caller-supplied column, filter and order fragments.
 * They open the connection, fill a table named DW_JiGouKuangJia, close and clear the CDBBase, and
 * return null on any exception. Deletion first checks DW_JiGouFenLei for rows that refer to the
 * framework, and deletes inside a transaction only when there are none. It reports its outcome as
 * message text, which is empty on success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	/// <summary>
	/// CDW_JiGouKuangJias 的摘要说明。
	/// </summary>
	public class CDW_JiGouKuangJias
	{
		/// <summary>
		/// lngUserID and strIP are set and read only through UserID and IP; the query and delete
		/// methods below do not use them.
		/// </summary>
		private long lngUserID=-1;
		private string strIP="";
		/// <summary>
		/// Server identifier passed to every CDBBase created in this class; the parameterless
		/// constructor keeps this default.
		/// </summary>
		private string strCurFuWuQiBiaoShi="PRITATO_JALDADOR";
		/// <summary>
		/// 用户ID
		/// </summary>
		public long UserID
		{
			get{return lngUserID;}
			set{lngUserID = value;}
		}
		/// <summary>
		/// 终端
		/// </summary>
		public string IP
		{
			get{return strIP;}
			set{strIP = value;}
		}
		/// <summary>
		/// 初始化
		/// </summary>
		public CDW_JiGouKuangJias()
		{
		
		}
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="FuWuQiBiaoShi">服务器标识</param>
		public CDW_JiGouKuangJias(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}
		#region 机构框架管理
		
		/// <summary>
		/// 根据SelectSql,可以指定返回列
		/// </summary>
		/// <param name="SelectSql">查询列字段</param>
		/// <param name="WhereSql">查询条件字段</param>
		/// <param name="OrderSql">排序条件</param>
		/// <returns></returns>
		public DataSet GetJiGouKuangJiaDataSet(string SelectSql,string WhereSql,string OrderSql)
		{			
			try
			{
				DataSet dstTemp=null;
				string strSql="";
				string strOrder="";
				string strSelect="";
				string strWhere="";
				
				// An empty OrderSql falls back to CiXu ascending; a non-empty one is placed after
				// "order by" unchanged.
				if(OrderSql!="")
				{
					strOrder=" order by "+OrderSql;
				}
				else
				{
					strOrder=" order by CiXu ASC";
				}
				
				// An empty SelectSql means the full column list; otherwise the caller's text
				// becomes the column list verbatim.
				if(SelectSql=="")
				{
					strSelect="HangBiaoShi, BiaoShi, YiJiFenLeiBiaoShi, ErJiFenLeiBiaoShi, SanJiFenLeiBiaoShi, SiJiFenLeiBiaoShi, WuJiFenLeiBiaoShi, LiuJiFenLeiBiaoShi, JiLuLeiXing, CiXu, MingCheng, DanWeiQuanCheng, DanWeiDaiMa, XinXiLeiXing, XinXiKuoZhan, LianJieWangYe, XianShi, ShiYongXiTongDanWei, XianShiQuanXian, BeiZhu, BanBenHao, BeiYongZiFu, BeiYongZi  " ;
				}
				else
				{
					strSelect=SelectSql;
				}
                
				if(WhereSql!="")
				{
					strWhere=" and "+WhereSql;
				}

				// The constant 1=1 lets a filter always be appended with a leading " and ". For
				// example, WhereSql "XianShi=1" with an empty OrderSql gives "select ... from
				// DW_JiGouKuangJia where 1=1  and XianShi=1 order by CiXu ASC".
				strSql="select "+strSelect+" from DW_JiGouKuangJia where 1=1  "+strWhere+strOrder;

				CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
				myManage.DataAccessManage.Open();
                
				dstTemp=myManage.DataAccessManage.ExecuteDataset(strSql,"DW_JiGouKuangJia");

				myManage.DataAccessManage.Close();
				myManage.Clear();myManage=null;

				return dstTemp;
			}
			catch
			{
				// Any failure, including bad SQL text supplied by the caller, yields null, so
				// callers must check for null.
				return null;
			}
		}
		/// <summary>
		/// 获取机构框架
		/// </summary>
		/// <param name="WhereSql"></param>
		/// <returns></returns>
		public DataSet GetJiGouKuangJiaDataSet(string WhereSql)
		{
			
			try
			{
				DataSet dstTemp=null;
				string strSql="";
				string strWhere="";
				
				if(WhereSql!="")
				{
					strWhere=" and "+WhereSql;
				}

				// Uses the same columns as the default list of the three-argument overload, and is
				// always ordered by CiXu ascending.
				strSql="SELECT    HangBiaoShi, BiaoShi, YiJiFenLeiBiaoShi, ErJiFenLeiBiaoShi, SanJiFenLeiBiaoShi, SiJiFenLeiBiaoShi, WuJiFenLeiBiaoShi, LiuJiFenLeiBiaoShi, JiLuLeiXing, CiXu, MingCheng, DanWeiQuanCheng, DanWeiDaiMa, XinXiLeiXing, XinXiKuoZhan, LianJieWangYe, XianShi, ShiYongXiTongDanWei, XianShiQuanXian, BeiZhu, BanBenHao, BeiYongZiFu, BeiYongZi   FROM  DW_JiGouKuangJia where 1=1  "+strWhere+" order by CiXu Asc";
                
				CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
				myManage.DataAccessManage.Open();
				dstTemp=myManage.DataAccessManage.ExecuteDataset(strSql,"DW_JiGouKuangJia");

				myManage.DataAccessManage.Close();
				myManage.Clear();myManage=null;

				return dstTemp;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// 删除机构框架
		/// </summary>
		/// <param name="JiGouKuangJiaBiaoShi"></param>
		/// <returns></returns>
		public string DeleteJiGouKuangJia(long JiGouKuangJiaBiaoShi)
		{
			CDBBase myManage=new CDBBase(strCurFuWuQiBiaoShi);
			string strSql="";
			try
			{
				// -1 is refused before any database work and returned as a message, not thrown.
				if(JiGouKuangJiaBiaoShi==-1)return "-1不是有效的机构框架标识！";
				// Any DW_JiGouFenLei row whose KuangJiaBiaoShi equals this identifier blocks the
				// delete.
				strSql="select BiaoShi from DW_JiGouFenLei where KuangJiaBiaoShi="+JiGouKuangJiaBiaoShi.ToString()+" ";

				myManage.DataAccessManage.Open();
				DataSet ds=myManage.DataAccessManage.ExecuteDataset(strSql, "DW_JiGouKuangJia");
				if(ds.Tables[0].Rows.Count>0)
				{
					myManage.DataAccessManage.Close();
					myManage.Clear();myManage=null;
					return "该框架还存在组织机构信息，不能删除，请先清楚组织机构信息！";
				}
				myManage.DataAccessManage.BeginTransaction();
				// Removes the framework row and every row naming it at any of the six category
				// levels in one statement. For example, identifier 5 deletes rows where BiaoShi=5
				// or any of YiJiFenLeiBiaoShi through LiuJiFenLeiBiaoShi equals 5.
				strSql = "delete  DW_JiGouKuangJia where BiaoShi="+JiGouKuangJiaBiaoShi.ToString()
					   +" or YiJiFenLeiBiaoShi="+JiGouKuangJiaBiaoShi.ToString()
					   +" or ErJiFenLeiBiaoShi="+JiGouKuangJiaBiaoShi.ToString()
					   +" or SanJiFenLeiBiaoShi="+JiGouKuangJiaBiaoShi.ToString()
					   +" or SiJiFenLeiBiaoShi="+JiGouKuangJiaBiaoShi.ToString()
					   +" or WuJiFenLeiBiaoShi="+JiGouKuangJiaBiaoShi.ToString()
					   +" or LiuJiFenLeiBiaoShi="+JiGouKuangJiaBiaoShi.ToString();
				myManage.DataAccessManage.ExecuteNonQuery(strSql);
				myManage.DataAccessManage.CommitTransaction();
				myManage.DataAccessManage.Close();

				myManage.Clear();myManage=null;
				return "";
			}
			catch(Exception exp)
			{	
				// Rolls back the transaction and returns the exception text, so an empty string
				// means success.
				myManage.DataAccessManage.RollBackTransaction();
				myManage.DataAccessManage.Close();
				myManage.Clear();myManage=null;
				return exp.Message;
			}
		}
		#endregion
	}
}
