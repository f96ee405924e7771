/*
 * Reads and maintains the G_XiTongDaiMa code table, whose rows form a tree through the six columns
 * YiJiFenLeiBiaoShi to LiuJiFenLeiBiaoShi on the server chosen at construction. A row belongs to
 * the first of those columns that holds its own HangBiaoShi, and its children are the rows sharing
 * that column's value, with the next column not -1 and the one after it -1; GetChildNodeSql,
 * GetChildNode and both GetOptions rebuild this same filter. GetChildNode and GetOptions find the
 * parent by MingCheng and then fetch its children, and GetOptions renders them as HTML option
 * elements. DeleteXiTongDaiMa removes matching rows inside a transaction and returns an error
 * message instead of throwing.
 */
using System;
using System.Data;

using Excellence.Framework.Database;
using Excellence.Framework.Config;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    /// <summary>
    /// CXiTongDaiMas 的摘要说明。
    /// </summary>
    public class CXiTongDaiMas 
    {
		/// <summary>
		/// Server identifier passed to each CDBBase call and to CXiTongDaiMa.
		/// </summary>
		private string strCurFuWuQiBiaoShi;

		/// <summary>
		/// CXiTongDaiMas 的摘要说明。
		/// </summary>
		public CXiTongDaiMas()
        {
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        /// <summary>
		/// CXiTongDaiMas 的摘要说明。
		/// </summary>
		public CXiTongDaiMas(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
        }

		/// <summary>
		/// 删除链接服连指定的数据表
		/// </summary>
		/// <param name="asHangBiaoShi"></param>
		public string DeleteXiTongDaiMa(string asHangBiaoShi)
		{
			CDBBase objDBBase = new CDBBase(strCurFuWuQiBiaoShi);
			string strResult = "";
            string strSql = "";
			try
			{
                // An empty id is rejected before any database work, and the fixed message is
                // returned as the error.
                if (asHangBiaoShi == "") return "传入的不是有效的权限标识串！";

				CXiTongDaiMa objCXiTongDaiMa = new CXiTongDaiMa(strCurFuWuQiBiaoShi);
                // Convert.ToInt64 throws on non-numeric text, which lands in the catch. A
                // non-empty result from OpenData is returned as the error before the connection is
                // opened.
                strResult = objCXiTongDaiMa.OpenData(Convert.ToInt64(asHangBiaoShi));
                if (strResult != "") return strResult;

				objDBBase.DataAccessManage.Open();
				objDBBase.DataAccessManage.BeginTransaction();

                // A BiaoShi of -1 skips the delete, but the transaction is still committed and ""
                // returned.
                if (objCXiTongDaiMa.BiaoShi.ToString() != "-1") 
                {
                    // The value sits on the left of IN, so each row holding it in any of the six
                    // columns is deleted; BiaoShi 12 gives "Delete G_XiTongDaiMa WHERE 12 IN
                    // (YiJiFenLeiBiaoShi,...)".
                    strSql = "Delete G_XiTongDaiMa  WHERE ";
                    strSql += objCXiTongDaiMa.BiaoShi.ToString();
                    strSql += " IN (YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi)";
                    objDBBase.DataAccessManage.ExecuteNonQuery(strSql);
                }
				objDBBase.DataAccessManage.CommitTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase = null;
			}
			catch(Exception ex)
			{
				// Rolls back, closes and releases the connection before returning the exception
				// message.
				objDBBase.DataAccessManage.RollBackTransaction();
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase = null;
				return ex.Message;
			}
			return "";
		}

		/// <summary>
		/// 获取系统代码集
		/// </summary>
		/// <param name="asSqlFilter"></param>
		/// <param name="asOrderBy"></param>
		/// <returns></returns>
		public DataSet GetDataSetXiTongDaiMa(string asSqlFilter, string asOrderBy)
		{
			string strSql = "Select * From G_XiTongDaiMa";
			// Filter and order text are appended verbatim as SQL; null or empty text leaves that
			// clause out.
			if(asSqlFilter != "" && asSqlFilter != null)
			{
				strSql = strSql + " Where " + asSqlFilter;
			}

			if(asOrderBy != "" && asOrderBy != null)
			{
				strSql = strSql + " Order By " + asOrderBy;
			}
            // Returns whatever CDBBase.ExecuteDataSet returns; nothing here catches an exception
            // from it.
            DataSet objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);
			return objDataSet;
		}

		/// <summary>
		/// 返回下级节点的查询SQL
		/// </summary>
		/// <param name="asHangBiaoShi"></param>
		/// <returns></returns>
		public string GetChildNodeSql(string asHangBiaoShi)
		{
			string strSql = "";
			long lngHangBiaoShi;
			// Non-numeric input yields an empty string without touching the database.
			if(!long.TryParse(asHangBiaoShi, out lngHangBiaoShi)) return strSql;
			
			// The parsed number goes into the query, but the column comparisons below use the
			// caller's original text.
			strSql = "Select HangBiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi From G_XiTongDaiMa Where HangBiaoShi=" + lngHangBiaoShi.ToString();
			strSql += " Order By CiXu ASC ";

			DataSet objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);
			DataRow objDRow = null;
			strSql = "";

			// No matching row leaves the result empty.
			if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
			{
				objDRow = objDataSet.Tables[0].Rows[0];

				if(objDRow != null)
				{
					// Finds the first column, in order, that holds the node's own id and builds a
					// filter for its direct children. For example, id 7 found in ErJiFenLeiBiaoShi
					// gives "ErJiFenLeiBiaoShi=7 And SanJiFenLeiBiaoShi<>-1 And
					// SiJiFenLeiBiaoShi=-1". Because text is compared, an input such as "007"
					// parses but matches no column, so the result stays empty.
					if(objDRow["YiJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
					{
						strSql = "YiJiFenLeiBiaoShi=" + asHangBiaoShi + " And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1";
					}
					else if(objDRow["ErJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
					{
						strSql = "ErJiFenLeiBiaoShi=" + asHangBiaoShi + " And SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1";
					}
					else if(objDRow["SanJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
					{
						strSql = "SanJiFenLeiBiaoShi=" + asHangBiaoShi + " And SiJiFenLeiBiaoShi<>-1 And WuJiFenLeiBiaoShi=-1";
					}
					else if(objDRow["SiJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
					{
						strSql = "SiJiFenLeiBiaoShi=" + asHangBiaoShi + " And WuJiFenLeiBiaoShi<>-1 And LiuJiFenLeiBiaoShi=-1";
					}
					else if(objDRow["WuJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
					{
						// Only one column follows WuJiFenLeiBiaoShi, so the filter only requires
						// that it is not -1.
						strSql = "WuJiFenLeiBiaoShi=" + asHangBiaoShi + " And LiuJiFenLeiBiaoShi<>-1 ";
					}
					else if(objDRow["LiuJiFenLeiBiaoShi"].ToString() == asHangBiaoShi)
					{
						// No column follows LiuJiFenLeiBiaoShi, so this filter matches every row
						// holding the id there, including the node itself.
						strSql = "LiuJiFenLeiBiaoShi=" + asHangBiaoShi;
					}
				}
			}
			// The result is a bare condition without Where; it suits GetDataSetXiTongDaiMa's
			// asSqlFilter, which adds the Where itself.
			return strSql;
		}

		/// <summary>
		/// 返回指定结点的所有尚级结点数据集，一级的返回该一级结点
		/// </summary>
		/// <param name="asMingCheng"></param>
		/// <returns></returns>
		public DataSet GetChildNode(string asMingCheng)
		{
			DataSet objDataSet = null;
			try
			{
				// Quotes in the name are doubled so it stays one SQL string literal, and a null
				// name throws into the catch. When several rows share the name, the first by CiXu
				// is taken as the parent.
				string strSql = "Select HangBiaoShi,DaiMaBiaoShi,DaiMaZiFu,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi From G_XiTongDaiMa Where MingCheng='" + asMingCheng.ToString().Replace("'", "''") + "'";
				strSql += " Order By CiXu ASC ";

				objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);

				// When no row has the name, this first, empty DataSet is returned as it is, not
				// null.
				if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
				{
					string strFilter = "";
					// Builds the same child filter as GetChildNodeSql, but compares against the
					// row's own HangBiaoShi instead of caller text.
					string strHangBiaoShi = objDataSet.Tables[0].Rows[0]["HangBiaoShi"].ToString();

					if(objDataSet.Tables[0].Rows[0]["YiJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "YiJiFenLeiBiaoShi=" + strHangBiaoShi + " And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["ErJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "ErJiFenLeiBiaoShi=" + strHangBiaoShi + " And SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["SanJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "SanJiFenLeiBiaoShi=" + strHangBiaoShi + " And SiJiFenLeiBiaoShi<>-1 And WuJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["SiJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "SiJiFenLeiBiaoShi=" + strHangBiaoShi + " And WuJiFenLeiBiaoShi<>-1 And LiuJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["WuJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "WuJiFenLeiBiaoShi=" + strHangBiaoShi + " And LiuJiFenLeiBiaoShi<>-1 ";
					}
					else if(objDataSet.Tables[0].Rows[0]["LiuJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "LiuJiFenLeiBiaoShi=" + strHangBiaoShi;
					}

					// If none of the six columns held the id, strFilter is empty; any exception
					// from this query is caught and null returned.
					strSql = "Select HangBiaoShi,DaiMaBiaoShi,DaiMaZiFu,MingCheng From G_XiTongDaiMa Where " + strFilter + " Order By CiXu";
					objDataSet = null;
					objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);
				}
			}
			catch(Exception e)
			{
				// Any exception ends with a null result.
				objDataSet = null;
			}
			return objDataSet;
		}

		/// <summary>
		/// 返回指定结点的所有尚级结点列表或者一级节点
		/// </summary>
		/// <param name="asMingCheng">指定某个节点</param>
		/// <param name="asValue">值的类型，可以是DaiMaBiaoShi或者是DaiMaZiFu，暂不支持HangBiaoShi</param>
		/// <param name="asSelValue">已经选择的项</param>
		/// <returns></returns>
		public string GetOptions(string asMingCheng, string asValue, string asSelValue)
		{
			string strReturn = "";
			
			try
			{
				// Unlike GetChildNode, this lookup has no Order By, so when several rows share the
				// name, the parent is whichever row the database returns first.
				string strSql = "Select HangBiaoShi,DaiMaBiaoShi,DaiMaZiFu,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi From G_XiTongDaiMa Where MingCheng='" + asMingCheng.ToString().Replace("'", "''") + "'";

				DataSet objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);

				if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
				{
					string strFilter = "";
					string strHangBiaoShi = objDataSet.Tables[0].Rows[0]["HangBiaoShi"].ToString();

					if(objDataSet.Tables[0].Rows[0]["YiJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "YiJiFenLeiBiaoShi=" + strHangBiaoShi + " And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["ErJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "ErJiFenLeiBiaoShi=" + strHangBiaoShi + " And SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["SanJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "SanJiFenLeiBiaoShi=" + strHangBiaoShi + " And SiJiFenLeiBiaoShi<>-1 And WuJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["SiJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "SiJiFenLeiBiaoShi=" + strHangBiaoShi + " And WuJiFenLeiBiaoShi<>-1 And LiuJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["WuJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "WuJiFenLeiBiaoShi=" + strHangBiaoShi + " And LiuJiFenLeiBiaoShi<>-1 ";
					}
					else if(objDataSet.Tables[0].Rows[0]["LiuJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "LiuJiFenLeiBiaoShi=" + strHangBiaoShi;
					}

					strSql = "Select HangBiaoShi,DaiMaBiaoShi,DaiMaZiFu,MingCheng From G_XiTongDaiMa Where " + strFilter + " Order By CiXu ";
					objDataSet = null;
                    objDataSet = CDBBase.ExecuteDataSet(strSql, "G_XiTongDaiMa", strCurFuWuQiBiaoShi);

					if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
					{
						string strDaiMa = "";

						for(int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
						{
							// asValue picks the option value by case-insensitive substring:
							// "DaiMaBiaoShi" contains "biaoshi" and selects DaiMaBiaoShi,
							// "DaiMaZiFu" contains "zifu". Text containing both ends with
							// DaiMaZiFu because that test runs second, and text with neither
							// leaves every value empty.
							if(asValue.ToLower().IndexOf("biaoshi") != -1)
							{
								strDaiMa = objDataSet.Tables[0].Rows[i]["DaiMaBiaoShi"].ToString();
							}
							if(asValue.ToLower().IndexOf("zifu") != -1)
							{
								strDaiMa = objDataSet.Tables[0].Rows[i]["DaiMaZiFu"].ToString();
							}

							// An option is marked selected only on an exact, case-sensitive match
							// with asSelValue; if several rows match, each is marked.
							if(asSelValue == strDaiMa)
							{
								strReturn = strReturn + "<option value='" + strDaiMa + "' selected>";
							}
							else
							{
								strReturn = strReturn + "<option value='" + strDaiMa + "'>";
							}
							// The value and MingCheng go into the markup as stored, and each
							// option is followed by Environment.NewLine.
							strReturn = strReturn + objDataSet.Tables[0].Rows[i]["MingCheng"].ToString();
							strReturn = strReturn + "</option>" + System.Environment.NewLine;
						}
					}
				}
			}
			catch(Exception e)
			{
				// The error is discarded and an empty string returned, the same result as when no
				// parent or no children are found.
				string strMsg = e.Message.ToString();
				strReturn = "";
			}
			return strReturn;
		}

		/// <summary>
		/// 返回指定结点的所有尚级结点列表或者一级节点
		/// </summary>
		/// <param name="asMingCheng">指定某个节点</param>
		/// <param name="asValue">值的类型，可以是DaiMaBiaoShi或者是DaiMaZiFu，暂不支持HangBiaoShi</param>
		/// <param name="asSelValue">已经选择的项</param>
		/// <returns></returns>
		public string GetOptions(string asMingCheng, string asValue, string asSelValue, string asOrder)
		{
			// Works like the three-argument GetOptions except for the ordering of the child query.
			string strReturn = "";
			
			try
			{
				string strSql = "Select HangBiaoShi,DaiMaBiaoShi,DaiMaZiFu,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi From G_XiTongDaiMa Where MingCheng='" + asMingCheng.ToString().Replace("'", "''") + "'";

				DataSet objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);

				if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
				{
					string strFilter = "";
					string strHangBiaoShi = objDataSet.Tables[0].Rows[0]["HangBiaoShi"].ToString();

					if(objDataSet.Tables[0].Rows[0]["YiJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "YiJiFenLeiBiaoShi=" + strHangBiaoShi + " And ErJiFenLeiBiaoShi<>-1 And SanJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["ErJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "ErJiFenLeiBiaoShi=" + strHangBiaoShi + " And SanJiFenLeiBiaoShi<>-1 And SiJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["SanJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "SanJiFenLeiBiaoShi=" + strHangBiaoShi + " And SiJiFenLeiBiaoShi<>-1 And WuJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["SiJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "SiJiFenLeiBiaoShi=" + strHangBiaoShi + " And WuJiFenLeiBiaoShi<>-1 And LiuJiFenLeiBiaoShi=-1";
					}
					else if(objDataSet.Tables[0].Rows[0]["WuJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "WuJiFenLeiBiaoShi=" + strHangBiaoShi + " And LiuJiFenLeiBiaoShi<>-1 ";
					}
					else if(objDataSet.Tables[0].Rows[0]["LiuJiFenLeiBiaoShi"].ToString() == strHangBiaoShi)
					{
						strFilter = "LiuJiFenLeiBiaoShi=" + strHangBiaoShi;
					}


					strSql = "Select HangBiaoShi,DaiMaBiaoShi,DaiMaZiFu,MingCheng From G_XiTongDaiMa Where " + strFilter;
					// A non-empty asOrder is inserted verbatim in place of the default CiXu ASC
					// ordering.
					if(asOrder != "" && asOrder != null)
					{
						strSql = strSql + " order by  " + asOrder;
					}
					else
					{
						strSql += " Order By CiXu ASC "; 
					}

					objDataSet = null;
					objDataSet = CDBBase.ExecuteDataSet(strSql,"G_XiTongDaiMa", strCurFuWuQiBiaoShi);

					if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
					{
						string strDaiMa = "";

						for(int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
						{
							if(asValue.ToLower().IndexOf("biaoshi") != -1)
							{
								strDaiMa = objDataSet.Tables[0].Rows[i]["DaiMaBiaoShi"].ToString();
							}
							if(asValue.ToLower().IndexOf("zifu") != -1)
							{
								strDaiMa = objDataSet.Tables[0].Rows[i]["DaiMaZiFu"].ToString();
							}

							if(asSelValue == strDaiMa)
							{
								strReturn = strReturn + "<option value='" + strDaiMa + "' selected>";
							}
							else
							{
								strReturn = strReturn + "<option value='" + strDaiMa + "'>";
							}
							strReturn = strReturn + objDataSet.Tables[0].Rows[i]["MingCheng"].ToString();
							strReturn = strReturn + "</option>" + System.Environment.NewLine;
						}
					}
				}
			}
			catch(Exception e)
			{
				string strMsg = e.Message.ToString();
				strReturn = "";
			}
			return strReturn;
		}

	}
}
