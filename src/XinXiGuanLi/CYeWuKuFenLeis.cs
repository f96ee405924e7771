/*
 * Looks up, in the G_YeWuKuFenLei table on the PRITATO_JALDADOR server, the server identifier
 * recorded for a given YeWuKuDaiMa.
 */
using System;
using System.Data;

using Excellence.Framework.Database;
using Excellence.Framework.Config;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    /// <summary>
    /// CYeWuKuFenLeis 的摘要说明。
    /// </summary>
    public class CYeWuKuFenLeis 
    {
		private string strCurFuWuQiBiaoShi;
        private string strBiaoMingCheng;

        /// <summary>
		/// CYeWuKuFenLeis 的摘要说明。
		/// </summary>
		public CYeWuKuFenLeis()
        {
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
            strBiaoMingCheng = "G_YeWuKuFenLei";
        }

		public static string GetFuWuQiBiaoShi(string strYeWuKuDaiMa)
        {
            string strFuWuQiBiaoShi = "";
            // A null code is treated as empty text, and quotes are doubled so the code stays one
            // SQL literal.
            string strSql = "Select FuWuQiBiaoShi From G_YeWuKuFenLei Where YeWuKuDaiMa = '" + (strYeWuKuDaiMa == null ? "" : strYeWuKuDaiMa.Replace("'", "''")) + "' ";
            DataSet objDataSet = CDBBase.ExecuteDataSet(strSql,"G_YeWuKuFenLei","PRITATO_JALDADOR");
            // With no match the result is an empty string; with several matches, the first row
            // returned is used.
            if(objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
            {
                strFuWuQiBiaoShi = objDataSet.Tables[0].Rows[0]["FuWuQiBiaoShi"].ToString();
            }
            return strFuWuQiBiaoShi;
        }
	}
}
