/*
 * Builds SELECT statements for a tree stored in one table, using the table name and column list
 * given at construction. Each statement runs through CDBBase.ExecuteDataSet with the server key in
 * strCurFuWuQiBiaoShi. Rows are placed in the tree by six level columns, YiJiFenLeiBiaoShi through
 * LiuJiFenLeiBiaoShi. GetChildNodeData first reads the parent row through GetTreeNodeData(int),
 * then builds its filter from that row. Every method is virtual, and each rethrows a failure as a
 * new Exception that keeps only the message.
 */
using System;
using System.Data;

namespace PRITATO.JALDADOR.Manager.TreeCode
{
	/// <summary>
	/// 基本树数据获取类，可以根据自己的需要重载下列函数来获取树数据。
	/// </summary>
	public class CBaseTree
	{    
		#region 变量申明...........
		protected string strBiaoMingCheng;
		/// <summary>
		/// Substituted as {0} into every SELECT except the one in HasChildNode. It must list
		/// BiaoShi and all six level columns, because GetChildNodeData reads them by name from the
		/// fetched row; if one is missing, the row indexer throws.
		/// </summary>
		protected string strZiDuan;
		protected string strCurFuWuQiBiaoShi="";
		#endregion
		/// <summary>
		/// Leaves the table name and column list null, and String.Format inserts empty text for
		/// null arguments. A subclass using this constructor has to set both fields before any
		/// query method runs.
		/// </summary>
		public CBaseTree()
		{
		}
		public CBaseTree(string asFuWuQiBiaoShi,string asBiaoMingCheng,string asZiDuan)
		{
			strCurFuWuQiBiaoShi =asFuWuQiBiaoShi;
			strBiaoMingCheng = asBiaoMingCheng;
			strZiDuan = asZiDuan;
		}
		#region 获取树数据的方法
		public virtual DataSet GetFirstTreeNodeData()
		{
			DataSet aDS = null;
			try
			{
				string asSQL = " Select {0} From {1}";
				// Top-level rows are those whose YiJiFenLeiBiaoShi equals their own BiaoShi and
				// whose ErJiFenLeiBiaoShi is -1.
				asSQL+=" Where YiJiFenLeiBiaoShi =BiaoShi and ErJiFenLeiBiaoShi=-1 and HangBiaoShi>-1 and XianShi=1 order by cixu";
				asSQL=String.Format(asSQL, strZiDuan, strBiaoMingCheng); 
				aDS=CDBBase.ExecuteDataSet(asSQL,strBiaoMingCheng,strCurFuWuQiBiaoShi);
			}
			catch(Exception aE)
			{
				throw new Exception(aE.Message);
			}
			
			return aDS;
		}
		public virtual DataSet GetChildNodeData(int NodeId)
		{
			DataSet aDS = null;
			try
			{
				DataRow aRow=GetTreeNodeData(NodeId);
				if(aRow==null)
				{
					return null;
				}
				string asSQL = " Select {0} From {1} ";
				asSQL+=" where XianShi=1 and HangBiaoShi>-1 ";
				// The branches test the deepest filled level first, and a level counts as filled
				// when it is neither DBNull nor "-1". A row with LiuJiFenLeiBiaoShi filled gets
				// null.
				if(aRow["LiuJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["LiuJiFenLeiBiaoShi"].ToString() !="-1")
				{
					return null;
				}
				else if(aRow["WuJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["WuJiFenLeiBiaoShi"].ToString() !="-1")
				{
					// The node is found by HangBiaoShi, but its children are matched on its
					// BiaoShi. With BiaoShi 9, a row qualifies when its WuJiFenLeiBiaoShi is 9,
					// its upper levels equal the node's, and its LiuJiFenLeiBiaoShi equals its own
					// BiaoShi.
					asSQL+=" and WuJiFenLeiBiaoShi ="+aRow["BiaoShi"].ToString();
					asSQL+=" and SiJiFenLeiBiaoShi ="+aRow["SiJiFenLeiBiaoShi"].ToString();
					asSQL+=" and SanJiFenLeiBiaoShi ="+aRow["SanJiFenLeiBiaoShi"].ToString();
					asSQL+=" and ErJiFenLeiBiaoShi ="+aRow["ErJiFenLeiBiaoShi"].ToString();
					asSQL+=" and YiJiFenLeiBiaoShi ="+aRow["YiJiFenLeiBiaoShi"].ToString();
					asSQL+=" and LiuJiFenLeiBiaoShi = BiaoShi";
				}
				else if(aRow["SiJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["SiJiFenLeiBiaoShi"].ToString() !="-1")
				{
					asSQL+=" and SiJiFenLeiBiaoShi ="+aRow["BiaoShi"].ToString();
					asSQL+=" and SanJiFenLeiBiaoShi ="+aRow["SanJiFenLeiBiaoShi"].ToString();
					asSQL+=" and ErJiFenLeiBiaoShi ="+aRow["ErJiFenLeiBiaoShi"].ToString();
					asSQL+=" and YiJiFenLeiBiaoShi ="+aRow["YiJiFenLeiBiaoShi"].ToString();
					asSQL+=" and WuJiFenLeiBiaoShi = BiaoShi";
				}
				else if(aRow["SanJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["SanJiFenLeiBiaoShi"].ToString() !="-1")
				{
					// For a node with BiaoShi 7, ErJiFenLeiBiaoShi 3 and YiJiFenLeiBiaoShi 1, this
					// adds "SanJiFenLeiBiaoShi =7 and ErJiFenLeiBiaoShi =3 and YiJiFenLeiBiaoShi
					// =1 and SiJiFenLeiBiaoShi = BiaoShi".
					asSQL+=" and SanJiFenLeiBiaoShi ="+aRow["BiaoShi"].ToString();
					asSQL+=" and ErJiFenLeiBiaoShi ="+aRow["ErJiFenLeiBiaoShi"].ToString();
					asSQL+=" and YiJiFenLeiBiaoShi ="+aRow["YiJiFenLeiBiaoShi"].ToString();
					asSQL+=" and SiJiFenLeiBiaoShi = BiaoShi";
				}
				else if(aRow["ErJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["ErJiFenLeiBiaoShi"].ToString() !="-1")
				{
					asSQL+=" and ErJiFenLeiBiaoShi ="+aRow["BiaoShi"].ToString();
					asSQL+=" and YiJiFenLeiBiaoShi ="+aRow["YiJiFenLeiBiaoShi"].ToString();
					asSQL+=" and SanJiFenLeiBiaoShi = BiaoShi";
				}
				else if(aRow["YiJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["YiJiFenLeiBiaoShi"].ToString() !="-1")
				{
					asSQL+=" and YiJiFenLeiBiaoShi ="+aRow["BiaoShi"].ToString();
					asSQL+=" and ErJiFenLeiBiaoShi = BiaoShi";
				}
				else if(aRow["YiJiFenLeiBiaoShi"] !=System.DBNull.Value && aRow["YiJiFenLeiBiaoShi"].ToString() =="-1")
				{
					// A YiJiFenLeiBiaoShi of "-1" yields every row with ErJiFenLeiBiaoShi -1. If
					// YiJiFenLeiBiaoShi is DBNull, no branch matches and only the XianShi and
					// HangBiaoShi filters apply.
					asSQL+=" and YiJiFenLeiBiaoShi <> -1 ";
					asSQL+=" and ErJiFenLeiBiaoShi = -1";
				}

				asSQL+=" Order by CiXu";
				asSQL=String.Format(asSQL, strZiDuan, strBiaoMingCheng);
				aDS=CDBBase.ExecuteDataSet(asSQL,strBiaoMingCheng,strCurFuWuQiBiaoShi);
			}
			catch(Exception aE)
			{
				throw new Exception(aE.Message.ToString());
			}
			return aDS;
		}
		public virtual DataRow GetTreeNodeData(int NodeId)
		{
			DataRow aRow=null;
			try
			{
				string asSQL = " Select {0} From {1} where HangBiaoShi = {2}";
				asSQL=String.Format(asSQL, strZiDuan, strBiaoMingCheng,NodeId); 
				DataSet aDS=CDBBase.ExecuteDataSet(asSQL,strBiaoMingCheng,strCurFuWuQiBiaoShi);
				// Returns the first matching row, or null when the DataSet is null or empty.
				if((aDS != null) && (aDS.Tables[0].Rows.Count > 0))
				{
					aRow=aDS.Tables[0].Rows[0];
				}
			}
			catch(Exception aE)
			{
				throw new Exception(aE.Message.ToString());
			}
			
			return aRow;
		}
		public virtual DataSet GetTreeNodeData(string asFilterSql,string asOrderBy)
		{
			DataSet aDS = null;
			try
			{
				string asSQL = " Select {0} From {1}";
				// The filter and order text are appended before String.Format runs, so any braces
				// in them are read as format items and must not appear.
				if(asFilterSql!=null && asFilterSql !="")
				{
					asSQL+=" Where "+asFilterSql;
				}
				if(asOrderBy!=null && asOrderBy !="")
				{
					asSQL+=" Order by "+asOrderBy;
				}
				asSQL=String.Format(asSQL, strZiDuan, strBiaoMingCheng);
				aDS=CDBBase.ExecuteDataSet(asSQL,strBiaoMingCheng,strCurFuWuQiBiaoShi);
			}
			catch(Exception aE)
			{
				throw new Exception(aE.Message);
			}
			return aDS;
		}
		public virtual bool HasChildNode(int NodeId)
		{
			bool IsExistChild = false;
			try
			{
				
				string asSQL = " Select top 1 HangBiaoShi From " + strBiaoMingCheng ;
				
				// A row counts as a child when any of its six level columns equals NodeId. The
				// parenthesised test excludes only a row whose BiaoShi and HangBiaoShi both equal
				// NodeId.
				asSQL +=" where  XianShi= 1 and HangBiaoShi >-1 and (BiaoShi<>"+NodeId+" or HangBiaoShi <> "+NodeId+")";
				asSQL +=" and ( YiJiFenLeiBiaoShi="+NodeId;
				asSQL +=" or ErJiFenLeiBiaoShi="+NodeId;
				asSQL +=" or SanJiFenLeiBiaoShi="+NodeId;
				asSQL +=" or SiJiFenLeiBiaoShi="+NodeId;
				asSQL +=" or WuJiFenLeiBiaoShi="+NodeId;
				asSQL +=" or LiuJiFenLeiBiaoShi="+NodeId+") ";

				asSQL +="  Order by CiXu";
				DataSet aDS=CDBBase.ExecuteDataSet(asSQL,strBiaoMingCheng,strCurFuWuQiBiaoShi);
				if((aDS != null)&&(aDS.Tables[0].Rows.Count>0))
				{ 
					IsExistChild = true;
				}
			}
			catch(Exception aE)
			{
				throw new Exception(aE.Message.ToString());
			}

			return IsExistChild;
		}
		#endregion
	}
}
