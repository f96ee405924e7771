/*
 * Reads and deletes rows of G_QuanXianFenLei, a category tree up to six levels deep in which each
 * row holds one identifier per level (YiJi to LiuJi) and -1 marks an unused level. Every method
 * goes through CDBBase with the server identifier chosen in the constructor. Results come back as
 * strings: an empty string or an error message from the delete, and comma-joined lists from the
 * lookups. The name and identifier lookups catch exceptions and return an empty string instead.
 */
using System;
using System.Data;

namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
	public class CQuanXianFenLeis
	{

		/// <summary>
		/// Server identifier passed to every CDBBase call; the parameterless constructor sets it to
		/// the same value as Const.FuWuQiBiaoShi.
		/// </summary>
		private string strCurFuWuQiBiaoShi;
		
		/// <summary>
		/// CQuanXianFenleis 的构造函数
		/// </summary>
		public CQuanXianFenLeis()
		{
			this.strCurFuWuQiBiaoShi = "PRITATO_JALDADOR"; 
		}

		public CQuanXianFenLeis(string asFuWuQiBiaoShi )
		{
			this.strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
		}

		/// <summary>
		/// 删除记录
		/// </summary>
		public string DeleteQuanXianFenLei( string asHangBiaoShi )
		{
			// Created before the try block so the catch can roll back and close it; a non-numeric
			// id makes Convert.ToInt64 throw, and the exception message is returned.
			CDBBase objDBBase = new CDBBase( this.strCurFuWuQiBiaoShi );
			string strRet = "";
			string strSql = "";
			try
			{
				if ( asHangBiaoShi == "" ) return "传入的不是有效的权限标识串！";
				CQuanXianFenLei objCQuanXianFenLei = new CQuanXianFenLei(this.strCurFuWuQiBiaoShi);
				// OpenData loads the record; any non-empty return is an error message handed back
				// unchanged.
				strRet = objCQuanXianFenLei.OpenData( System.Convert.ToInt64( asHangBiaoShi ) );
				if ( strRet != "" ) return strRet;

				objDBBase.DataAccessManage.Open(); 
				objDBBase.DataAccessManage.BeginTransaction();

				// A record whose BiaoShi is -1 deletes nothing, yet the transaction is still
				// committed and "" is returned.
				if ( objCQuanXianFenLei.BiaoShi.ToString() != "-1" )
				{
					// Removes the node and its whole subtree: every row with this BiaoShi in any
					// of its six level columns, e.g. BiaoShi 12 matches rows where 12 appears at
					// any level.
					strSql = "Delete G_QuanXianFenLei  WHERE "+ objCQuanXianFenLei.BiaoShi.ToString();
					strSql += " IN (YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi)";
					objDBBase.DataAccessManage.ExecuteNonQuery( strSql );
				}
				
				objDBBase.DataAccessManage.CommitTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase = null;
			}
			catch(Exception E)
			{
				objDBBase.DataAccessManage.RollBackTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase = null;
				return E.Message;
			}
			return "";
		}

		/// <summary>
		/// Filter and order are appended verbatim as SQL text; a null or empty value leaves that
		/// clause out.
		/// </summary>
		public DataSet GetDataSetQuanXianFenLei ( string asSqlFilter,string asOrderBy)
		{
			string strSql = "Select * From G_QuanXianFenLei";
			if ( asSqlFilter != "" && asSqlFilter != null )
			{
				strSql = strSql + " Where " + asSqlFilter;  
			}
            if (asOrderBy != "" && asOrderBy != null)
			{
				strSql = strSql + " Order By " + asOrderBy;
			}
           
			DataSet objDs = CDBBase.ExecuteDataSet(strSql,"G_QuanXianFenLei",this.strCurFuWuQiBiaoShi);
			return objDs;
		}

		/// <summary>
		/// 获取子节点SQL
		/// </summary>
		public string GetChildNodeSql( string asHangBiaoShi )
		{
			long lngHangBiaoShi;
			// A non-numeric id yields "", so callers get no filter at all.
			if ( !long.TryParse( asHangBiaoShi, out lngHangBiaoShi ) ) return "";
			string strSql = "Select HangBiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi "
				+"From G_QuanXianFenLei Where HangBiaoShi="+lngHangBiaoShi.ToString();

			DataSet objDs = CDBBase.ExecuteDataSet(strSql,"G_QuanXianFenLei",this.strCurFuWuQiBiaoShi);
			DataRow objDataRow = null;
			string strRet = "";

			if ( objDs != null && objDs.Tables[0].Rows.Count > 0 )
			{
				objDataRow = objDs.Tables[0].Rows[0];
				if ( objDataRow != null )
				{
					// Finds the node's depth from the first level column that holds its own id,
					// then builds a filter for its direct children. For example, id 5 found in
					// ErJi gives "ErJiFenLeiBiaoShi=5 And SanJiFenLeiBiaoShi<>-1 And
					// SiJiFenLeiBiaoShi=-1". At level six there is no deeper level, so the filter
					// matches the node itself. If no row or no column matches, the result is "".
					if ( objDataRow["YiJiFenLeiBiaoShi"].ToString() == asHangBiaoShi )
					{
						strRet = "YiJiFenLeiBiaoShi="+asHangBiaoShi+" And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1";
					}
					else if ( objDataRow["ErJiFenLeiBiaoShi"].ToString() == asHangBiaoShi )
					{
						strRet = "ErJiFenLeiBiaoShi="+asHangBiaoShi+" And SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1";
					}
					else if ( objDataRow["SanJiFenLeiBiaoShi"].ToString() == asHangBiaoShi )
					{
						strRet = "SanJiFenLeiBiaoShi="+asHangBiaoShi+" And SiJiFenLeiBiaoShi<>-1 And WuJiFenLeiBiaoShi=-1";
					}
					else if ( objDataRow["SiJiFenLeiBiaoShi"].ToString() == asHangBiaoShi )
					{
						strRet = "SiJiFenLeiBiaoShi="+asHangBiaoShi+" And WuJiFenLeiBiaoShi<>-1 And LiuJiFenLeiBiaoShi=-1";
					}
					else if ( objDataRow["WuJiFenLeiBiaoShi"].ToString() == asHangBiaoShi )
					{
						strRet = "WuJiFenLeiBiaoShi="+asHangBiaoShi+" And LiuJiFenLeiBiaoShi<>-1 ";
					}
					else if ( objDataRow["LiuJiFenLeiBiaoShi"].ToString() == asHangBiaoShi )
					{
						strRet = "LiuJiFenLeiBiaoShi="+asHangBiaoShi;
					}
				}
			}
			return strRet;

		}
		/// <summary>
		/// 根据给出的权限分类标识获取权限名称
		/// </summary>
		public string GetQuanXianMingChengs( string asBiaoShis )
		{
			string strRet = "";
			if ( asBiaoShis != null && asBiaoShis != "" )
			{
				// Each comma-separated item must parse as a long, otherwise the whole call returns
				// ""; the parsed numbers form the IN list.
				string[] arrBiaoShi = asBiaoShis.ToString().Trim().Split(',');
				for ( int n=0; n<arrBiaoShi.Length; n++ )
				{
					long lngBiaoShi;
					if ( !long.TryParse( arrBiaoShi[n].Trim(), out lngBiaoShi ) ) return "";
					arrBiaoShi[n] = lngBiaoShi.ToString();
				}
				string strSql = "Select HangBiaoShi,MingCheng,BiaoShi From G_QuanXianFenLei Where HangBiaoShi in ("+string.Join(",", arrBiaoShi)+")";

				try
				{
					DataSet objDs = CDBBase.ExecuteDataSet(strSql,"G_QuanXianFenLei",this.strCurFuWuQiBiaoShi);
					if ( objDs != null && objDs.Tables[0].Rows.Count > 0 )
					{
						// Names are joined in the order the query returns them, not the input
						// order; unknown ids are simply missing from the result.
						for ( int i=0; i<objDs.Tables[0].Rows.Count; i++ )
						{
							if ( strRet == "" )
							{
								strRet = objDs.Tables[0].Rows[i]["MingCheng"].ToString();
							}
							else
							{
								strRet = strRet + "," + objDs.Tables[0].Rows[i]["MingCheng"].ToString();
							}
						}
					}
				}
				catch
				{
					strRet = "";
				}
			}
			return strRet;
		}

		/// <summary>
		/// 获取权限分类的标识列表
		/// </summary>
		public string GetQuanXianBiaoShis( string asMingChengs )
		{
			string strRet = "";
			if ( asMingChengs != null && asMingChengs != "" )
			{
				// The whole input goes inside one pair of quotes, so several names only match if
				// the caller already separates them as A','B.
				string strSql = "Select HangBiaoShi,MingCheng,BiaoShi From G_QuanXianFenLei Where MingCheng in ('"+asMingChengs.ToString().Trim()+"')";
			
				try
				{
					DataSet objDs = CDBBase.ExecuteDataSet(strSql,"G_QuanXianFenLei",this.strCurFuWuQiBiaoShi);
					if ( objDs != null && objDs.Tables[0].Rows.Count > 0 )
					{
						for ( int i=0; i<objDs.Tables[0].Rows.Count; i++ )
						{
							if ( strRet == "" )
							{
								// Returns the BiaoShi column, not HangBiaoShi.
								strRet = objDs.Tables[0].Rows[i]["BiaoShi"].ToString();
							}
							else
							{
								strRet = strRet + "," + objDs.Tables[0].Rows[i]["BiaoShi"].ToString();
							}
						}
					}
				}
				catch
				{
					strRet = "";
				}
			}
			return strRet;
		}
	
		/// <summary>
		/// 获取所有一级菜单的集合
		/// </summary>
		public string GetYiJiFenLeiBiaoShi( )
		{
			string strRet = "";
			// Top-level nodes only: level one set, level two unused, and BiaoShi not -1. Unlike
			// the other lookups there is no try/catch, so query errors propagate to the caller.
			string strSql = "Select BiaoShi From G_QuanXianFenLei Where YiJiFenLeiBiaoShi<>-1 And ErJiFenLeiBiaoShi=-1 And BiaoShi<>-1 ";

			DataSet objDs = CDBBase.ExecuteDataSet(strSql,"G_QuanXianFenLei",this.strCurFuWuQiBiaoShi);
			if ( objDs != null && objDs.Tables[0].Rows.Count > 0 )
			{
				for ( int i=0; i<objDs.Tables[0].Rows.Count; i++ )
				{
					if ( strRet == "" )
					{
						strRet = objDs.Tables[0].Rows[i]["BiaoShi"].ToString();
					}
					else
					{
						strRet = strRet + "," + objDs.Tables[0].Rows[i]["BiaoShi"].ToString();
					}
				}
			}
			return strRet;

		}
	}

}
