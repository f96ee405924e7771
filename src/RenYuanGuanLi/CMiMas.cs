/*
 * Reads and updates rows of the DW_MiMa table through CDBBase, against the server identifier
 * chosen at construction. Login names and passwords are first run through the "MMB" encryptor, so
 * the SQL compares encrypted text with the stored values. Queries are built by string
 * concatenation, and encrypted strings are passed through EscapeSql before they are placed inside
 * quoted literals. The two string-returning methods catch exceptions and return the message, with
 * an empty string meaning success or no clash.
 */
using System;
using System.Data;
using PRITATO.MiMaFuWu.Client.DataEnc;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	public class CMiMas
	{
        /// <summary>
        /// Server identifier handed to every CDBBase call; the parameterless constructor sets it to
        /// "PRITATO_JALDADOR".
        /// </summary>
        private string strCurFuWuQiBiaoShi = "";
		public CMiMas()
		{
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }
        public CMiMas(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi; 
        }

        /// <summary>
        /// Doubles every apostrophe so the value stays inside a single-quoted SQL literal, e.g. O'B
        /// becomes O''B; null passes through as null.
        /// </summary>
        private static string EscapeSql(string asValue)
        {
            return asValue == null ? null : asValue.Replace("'", "''");
        }

        //返回密码信息集
        public DataSet GetRenYuanMiMa(long alUserBiaoShi)
        {
            // The id is a long, so it is appended unquoted and needs no escaping.
            string lsSql = "Select * From DW_MiMa Where BiaoShi =" + alUserBiaoShi;
            DataSet dsReturn = CDBBase.ExecuteDataSet(lsSql,"DW_MiMa",strCurFuWuQiBiaoShi);
            return dsReturn;
        }

        /// <summary>
        /// With isLogon true, the error count is reset to 0; with false, it is incremented for rows
        /// whose name matches any of the four name columns. Returns "" on success or the exception
        /// message.
        /// </summary>
        public string UpdateMiMaForDengLu(bool isLogon, string asDenLuMingCheng, string asDengLuMiMa, string asDengCuoCiShu)
        {
            string lsReturn = "";
            string lsSql = "";
            try
            {
                IEncrypt encrypt = EncryptFactory.getEncrypt("MMB");
                asDenLuMingCheng = EscapeSql(encrypt.createEncryptor(asDenLuMingCheng, "", ""));
                asDengLuMiMa = EscapeSql(encrypt.createEncryptor(asDengLuMiMa, "", ""));
                if (isLogon)
                {
                    if (asDengCuoCiShu != "0")
                    {
                        lsSql = " update DW_MiMa set DengCuoCiShu=0  where YongHuMingCheng='" + asDenLuMingCheng + "' or DengLuDaiMa ='" + asDenLuMingCheng + "' or DengLuBieCheng = '" + asDenLuMingCheng + "' or DengLuJianCheng ='" + asDenLuMingCheng + "' and YongHuMiMa='" + asDengLuMiMa + "'";
                    }
                }
                else
                {
                    lsSql = " update DW_MiMa set DengCuoCiShu = DengCuoCiShu+1 where YongHuMingCheng='" + asDenLuMingCheng + "' or DengLuDaiMa ='" + asDenLuMingCheng + "' or DengLuBieCheng = '" + asDenLuMingCheng + "' or DengLuJianCheng ='" + asDenLuMingCheng + "'";
                }
                // Open, execute and close run in that order on a fresh CDBBase for this one
                // statement.
                if (lsSql != null && lsSql != "")
                {
                    CDBBase m_sqlDBAccess = new CDBBase(strCurFuWuQiBiaoShi);
                    m_sqlDBAccess.DataAccessManage.Open();
                    m_sqlDBAccess.DataAccessManage.ExecuteNonQuery(lsSql);
                    m_sqlDBAccess.DataAccessManage.Close();
                    m_sqlDBAccess.Clear();
                    m_sqlDBAccess = null;
                }
            }
            catch (Exception e)
            {
                lsReturn = e.Message.ToString();
            }

            return lsReturn;
        } 
       /// <param name="asDengLuDaiMa">登录代码</param>
        /// <param name="asDengLuBieCheng">登录别称</param>
        /// <param name="asDengLuJianCheng">登录简称</param>
        /// <returns>1-登录代码重名2-登录别名重名3-登录简称重名</returns>
        public string CheckDengLuMingCheng(string asUserBiaoShi,string asDengLuDaiMa,string asDengLuBieCheng, string asDengLuJianCheng)
        {
            // Tests each non-empty name in turn and returns at the first clash, so a clash on the
            // code ("1") is reported before alias ("2") or short name ("3"); "" means no clash.
            string lsReturn = "";
            DataSet lds = null;
            string lsSql = "";
            CDBBase m_sqlDBAccess = new CDBBase(strCurFuWuQiBiaoShi);
            try
            {               
                m_sqlDBAccess.DataAccessManage.Open();               
                lsSql = "Select HangBiaoShi From DW_MiMa Where 1=1 ";
                long llUserBiaoShi;
                // A parsable id excludes that user's own row, so re-saving a user does not clash
                // with itself; an empty or non-numeric id checks every row.
                if (asUserBiaoShi != "" && asUserBiaoShi != null && long.TryParse(asUserBiaoShi, out llUserBiaoShi))
                {
                    lsSql += " And BiaoShi <> " + llUserBiaoShi;
                }
                string lsSqlTemp = "";
                IEncrypt encrypt = EncryptFactory.getEncrypt("MMB");
                if (asDengLuDaiMa != null && asDengLuDaiMa != "")
                {
                    asDengLuDaiMa = EscapeSql(encrypt.createEncryptor(asDengLuDaiMa, "", ""));
                    // The encrypted value is tested against all three login columns with IN, so a
                    // code equal to another user's alias also counts as a clash.
                    lsSqlTemp = lsSql + " And '" + asDengLuDaiMa + "' in (DengLuDaiMa,DengLuBieCheng,DengLuJianCheng)";
                    lds = m_sqlDBAccess.DataAccessManage.ExecuteDataset(lsSqlTemp);
                    if (lds != null && lds.Tables[0].Rows.Count > 0)
                    {
                        // Returning here skips the close below, leaving the connection to the
                        // finally block, which still sees a non-null m_sqlDBAccess.
                        return "1";
                    }
                }
                if (asDengLuBieCheng != null && asDengLuBieCheng != "")
                {
                    asDengLuBieCheng = EscapeSql(encrypt.createEncryptor(asDengLuBieCheng, "", ""));
                    lsSqlTemp = lsSql + " And '" + asDengLuBieCheng + "' in (DengLuDaiMa,DengLuBieCheng,DengLuJianCheng)";
                    lds = m_sqlDBAccess.DataAccessManage.ExecuteDataset(lsSqlTemp);
                    if (lds != null && lds.Tables[0].Rows.Count > 0)
                    {
                        return "2";
                    }
                }

                if (asDengLuJianCheng != null && asDengLuJianCheng != "")
                {
                    asDengLuJianCheng = EscapeSql(encrypt.createEncryptor(asDengLuJianCheng, "", ""));
                    lsSqlTemp = lsSql + " And '" + asDengLuJianCheng + "' in (DengLuDaiMa,DengLuBieCheng,DengLuJianCheng)";
                    lds = m_sqlDBAccess.DataAccessManage.ExecuteDataset(lsSqlTemp);
                    if (lds != null && lds.Tables[0].Rows.Count > 0)
                    {
                        return "3";
                    }
                }
                m_sqlDBAccess.DataAccessManage.Close();
                m_sqlDBAccess.Clear();
                // Setting it to null stops the finally block from closing the connection a second
                // time on the normal path.
                m_sqlDBAccess = null;
            }


            catch (Exception e)
            {
                lsReturn = e.Message.ToString();
            }
            finally
            {
                if (m_sqlDBAccess != null)
                {
                    m_sqlDBAccess.DataAccessManage.Close();
                    m_sqlDBAccess.Clear();
                }
            }

            return lsReturn;
        } 
	}
}
