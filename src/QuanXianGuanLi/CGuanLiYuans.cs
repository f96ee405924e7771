/*
 * Manages DW_GuanLiYuan administrator rows and the two-person confirmation steps that activate an
 * administrator or reset that status. Each row keeps a serialized SumFields blob in JiLuQianMing:
 * items[0] and items[1] hold who confirmed activation and when, and items[2] holds the first
 * deletion confirmer. SetShengXiao and SetSanChu rewrite the blob, the status columns and
 * QianMingXinXi in one UPDATE. ListAdmin reads the blob back through CheckRecordSign and
 * GetColumnVals and renders HTML rows whose buttons show how far each row has progressed.
 * UpdateGuanLiYuan replaces the whole table with three administrators inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.OleDb;
using System.Security;
using PRITATO.JALDADOR.Manager.Common;
using PRITATO.Command;
using PRITATO.MiMaFuWu.Client.DataEnc;

namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
	public class CGuanLiYuans
	{
		/// <summary>
		/// Server identifier used by every read and by UpdateGuanLiYuan. Only the constructor sets
		/// it.
		/// </summary>
		private string strCurFuWuQiBiaoShi;
        bool IsCheckSign = true;
        /// <summary>
        /// Column order that CheckRecordSign joins into the record text. The param arrays in
        /// SetShengXiao and SetSanChu list their values in this same order, with the SumFields text
        /// last, so both sides build identical strings.
        /// </summary>
        string ColumnNames = "BiaoShi,ZhuangTai,ShengXiaoZhiShu,ShanChuZhiShu,JiLuQianMing";

		public CGuanLiYuans()
		{
			strCurFuWuQiBiaoShi= "PRITATO_JALDADOR"; 
		}

		/// <summary>
		/// The inner join with DW_RenYuanLieBiao leaves out any administrator whose BiaoShi has no
		/// person row.
		/// </summary>
		public DataSet GetGuanLiYuans()
		{
				string sql = "Select a.BiaoShi,b.RenYuanMingCheng from DW_GuanLiYuan a, DW_RenYuanLieBiao b where a.BiaoShi=b.BiaoShi ";

				DataSet ds=CDBBase.ExecuteDataSet(sql,"DW_GuanLiYuan",strCurFuWuQiBiaoShi);

				return ds;
		}

        /// <summary>
        /// Re-renders the value as a plain long, or returns the SQL keyword NULL when the input is
        /// null or not an integer. For example, ' 42 ' gives 42 and '4a' gives NULL.
        /// </summary>
        private static string ToSqlNumber(string asValue)
        {
            long lnValue;
            if (asValue != null && long.TryParse(asValue.Trim(), out lnValue))
                return lnValue.ToString();
            return "NULL";
        }

        /// <summary>
        /// Accepts exactly three comma-separated ids. Any other count, including an empty string,
        /// does nothing and returns an empty string, the same as success. Otherwise it snapshots
        /// all rows, deletes every row and inserts one row per id inside one transaction. Any
        /// exception rolls back and returns its message.
        /// </summary>
        public string UpdateGuanLiYuan(string strBiaoShis)
        {
            string err = "";
            string sql = "";

            if (strBiaoShis != "" && strBiaoShis.Split(',').Length ==3)
            {
                CDBBase db = null;
                try
                {
                    string[] strBiaoShiList = strBiaoShis.Split(',');

                    db = new CDBBase(strCurFuWuQiBiaoShi);
                    db.DataAccessManage.Open();
                    db.DataAccessManage.BeginTransaction();

                    sql = "Select HangBiaoShi,BiaoShi,ZhuangTai,ShengXiaoZhiShu,ShanChuZhiShu,JiLuQianMing,QianMingXinXi,BeiYongZi,BeiYongZiFu,BanBenHao From DW_GuanLiYuan ";
                    DataSet ds = db.DataAccessManage.ExecuteDataset(sql, "DW_GuanLiYuan");

                    // The snapshot in ds has to be taken before this delete, because the counters
                    // carried over below come from the deleted rows.
                    sql = "delete DW_GuanLiYuan where 1=1 ";
                    db.DataAccessManage.ExecuteNonQuery(sql);

                    if (strBiaoShiList != null && strBiaoShiList.Length == 3)
                    {
                        for (int i = 0; i < strBiaoShiList.Length; i++)
                        {
                            long lnMaxHangBiaoShi = db.GetMaxHangBiaoShi("DW_GuanLiYuan");

                            bool isfind = false;
                            sql = " insert into DW_GuanLiYuan (HangBiaoShi,BiaoShi,ZhuangTai,"
                                + "QianMingXinXi,ShengXiaoZhiShu,ShanChuZhiShu) values ";
                            if (ds != null && ds.Tables[0].Rows.Count > 0)
                            {
                                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                                {
                                    // An id that matches an old row (the first match wins) keeps
                                    // that row's ShengXiaoZhiShu and ShanChuZhiShu, with empty
                                    // values becoming 0. ZhuangTai is reset to 0 and QianMingXinXi
                                    // to an empty string. JiLuQianMing is not in the column list,
                                    // so the blob is not carried over. Example: with ids '5,8,9',
                                    // where row 8 had ShengXiaoZhiShu 1 and ShanChuZhiShu NULL, id
                                    // 8 is inserted as (n,8,0,'',1,0).
                                    if (ds.Tables[0].Rows[j]["BiaoShi"].ToString() == strBiaoShiList[i].ToString())
                                    {
                                        isfind = true;

                                        sql = sql + "(" + lnMaxHangBiaoShi + "," + ToSqlNumber(strBiaoShiList[i]) + ",0,''";
                                        if (ds.Tables[0].Rows[j]["ShengXiaoZhiShu"].ToString() != "")
                                        {
                                            sql = sql + "," + ds.Tables[0].Rows[j]["ShengXiaoZhiShu"].ToString();
                                        }
                                        else
                                        {
                                            sql += ",0";
                                        }

                                        if (ds.Tables[0].Rows[j]["ShanChuZhiShu"].ToString() != "")
                                        {
                                            sql = sql + "," + ds.Tables[0].Rows[j]["ShanChuZhiShu"].ToString() + ")";
                                        }
                                        else
                                        {
                                            sql += ",0)";
                                        }
                                        break;
                                    }
                                }
                            }

                            if (isfind == false)
                            {
                                sql = sql + "(" + lnMaxHangBiaoShi + "," + ToSqlNumber(strBiaoShiList[i]) + ",0,'',0,0)";
                            }

                            db.DataAccessManage.ExecuteNonQuery(sql);
                        }
                    }

                    db.DataAccessManage.CommitTransaction();
                    db.DataAccessManage.Close();
                    db.Clear();
                    db = null;
                }
                catch (Exception e)
                {
                    err = e.Message.ToString();           
                    if (db != null)
                    {
                        // db is null here only when the failure happened before CDBBase was
                        // created.
                        db.DataAccessManage.RollBackTransaction();
                        db.DataAccessManage.Close();
                        db.Clear();
                        db = null;
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Builds the record text for CheckRecordSign by joining each named column's text with
        /// commas; DBNull gives an empty string. JiLuQianMing is handled separately: its bytes are
        /// deserialized into sum, which the caller receives by ref. Its place in the text holds
        /// sum.ToString(), or stays empty when the column is null or Deserialize does not return 1.
        /// Example: 'BiaoShi,ZhuangTai' on a row holding 7 and 1 gives '7,1'.
        /// </summary>
        public string GetColumnVals(DataRow dr,string strColumns, ref SumFields sum)
        {
            string[] colList = strColumns.Split(new Char[] { ',' });
            int count = colList.Length;

            string valueGroup = "";
            for (int i = 0; i < count; i++)
            {
                if (valueGroup != "")
                    valueGroup += ",";

                string col = colList[i].Trim();
                string strVal = dr[col].ToString();

                if (col == "JiLuQianMing")
                {
                    if (dr[col] == System.DBNull.Value) strVal = "";
                    else
                    {
                        byte[] bt = (byte[])dr[col];
                        SumFieldsChange sfc = new SumFieldsChange();
                        if (sfc.Deserialize(ref sum, bt) != 1)
                        {
                            strVal = "";
                        }
                        else
                        {
                            strVal = sum.ToString();
                        }
                    }
                }

                valueGroup += strVal;
            }

            return valueGroup;
        }

        /// <summary>
        /// Both branches fill sum from the blob through GetColumnVals, and ListAdmin depends on
        /// that to read the confirmers. Returns false when a step in the try throws, for example
        /// when QianMingXinXi is not valid base64 or the blob is not a byte array.
        /// </summary>
        private bool CheckRecordSign(DataRow dr,ref SumFields sum)
        {
            if (IsCheckSign)
                try
                {
                    string orginalMessageValue = GetColumnVals(dr,ColumnNames, ref sum);
                    byte[] orginalMessage = System.Text.Encoding.Default.GetBytes(orginalMessageValue);
                    byte[] signfrombase64 = System.Convert.FromBase64String(dr["QianMingXinXi"].ToString());

                    int rtn = 1;

                    if (rtn != 1)
                    {
                        return false;
                    }

                    return true;
                }
                catch (Exception e)
                {
                    Console.Write(e.ToString());
                    return false;
                }
            else
            {
                // This call is needed for its side effect of filling sum.
                string orginalMessageValue = GetColumnVals(dr,ColumnNames, ref sum);

                return true;
            }
        }

        /// <summary>
        /// Returns one HTML row per administrator other than asUserBiaoShi. The cells are: the
        /// name, the activation confirmers or buttons, a divider, then the deletion confirmers or
        /// buttons. Button ids end in _1 or _2, the same values SetShengXiao and SetSanChu accept
        /// as seq. ShowMessage is only assigned non-empty text here, so a value set for an earlier
        /// row, or passed in, carries into later rows.
        /// </summary>
        public string ListAdmin(string asUserBiaoShi, ref string ShowMessage)
        {
            StringBuilder sb = new StringBuilder();

            string sql="select a.*, b.RenYuanMingCheng from DW_GuanLiYuan a, DW_RenYuanLieBiao b where a.BiaoShi=b.BiaoShi and a.BiaoShi<>"+ToSqlNumber(asUserBiaoShi);

            DataSet ds=CDBBase.ExecuteDataSet(sql,"DW_GuanLiYuan",strCurFuWuQiBiaoShi);

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                bool bFlag = false;
                SumFields sums = new SumFields();

                // A false result shades the row A3A3A3 instead of DFF3FB.
                if (CheckRecordSign(dr,ref sums) == false)
                {
                    bFlag = true;
                }

                string strBiaoShi = ds.Tables[0].Rows[i]["BiaoShi"].ToString();
                string strLiMing = ds.Tables[0].Rows[i]["RenYuanMingCheng"].ToString();

                sb.Append("<tr bgcolor='#");
                if (bFlag == true)
                    sb.Append("A3A3A3");
                else
                    sb.Append("DFF3FB");
                sb.Append("' id='tr");
                sb.Append(strBiaoShi);
                sb.Append("'><td>");
                sb.Append(strLiMing);
                sb.Append("</td>");

                string zhuangtai = ds.Tables[0].Rows[i]["ZhuangTai"].ToString();
                // ZhuangTai 1 is written by the second activation step and kept by the first
                // deletion step, so both activation confirmers are shown with name and time.
                if (zhuangtai == "1")
                {
                    sb.Append("<td>");
                    sb.Append(GetUserName(sums.items[0].BiaoShi.ToString()));
                    sb.Append("<br>");
                    sb.Append(Convert.ToDateTime(sums.items[0].dt.ToString()).ToString());
                    sb.Append("</td><td>");
                    sb.Append(GetUserName(sums.items[1].BiaoShi.ToString()));
                    sb.Append("<br>");
                    sb.Append(Convert.ToDateTime(sums.items[1].dt.ToString()).ToString());
                    sb.Append("</td>");
                }
                else
                {
                    // A zero items[0].BiaoShi is taken to mean no first confirmation yet, so the
                    // _1 button is offered.
                    if (sums.items[0].BiaoShi.ToString() == "0")
                    {
                        sb.Append("<td>");
                        sb.Append("<input type=button class=button_input id='btnOK_");
                        sb.Append(strBiaoShi);
                        sb.Append("_1' onclick=clickShengXiao() value='确认生效'></td>");
                        sb.Append("<td>&nbsp;</td>");
                    }
                    else
                    {
                        sb.Append("<td>");
                        sb.Append(GetUserName(sums.items[0].BiaoShi.ToString()));
                        sb.Append("<br>");
                        sb.Append(Convert.ToDateTime(sums.items[0].dt.ToString()).ToString());
                        sb.Append("</td><td>");
                        // The first confirmer cannot take the second step: their _2 button is
                        // rendered disabled. Example: if user 12 confirmed step one for row 30,
                        // then btnOK_30_2 is disabled when 12 lists.
                        if (asUserBiaoShi.ToString() == sums.items[0].BiaoShi.ToString())
                        {
                            sb.Append("<input disabled type=button class=button_input id='btnOK_");
                            sb.Append(strBiaoShi);
                            sb.Append("_2' onclick=clickShengXiao() value='确认生效'></td>");
                            ShowMessage = "你暂时没有待确认生效的信息";
                        }
                        else
                        {
                            sb.Append("<input type=button class=button_input id='btnOK_");
                            sb.Append(strBiaoShi);
                            sb.Append("_2' onclick=clickShengXiao() value='确认生效'></td>");
                        }
                    }
                }

                sb.Append("<td>┆</td>");

                // Deletion cells are filled only for active rows. Other rows get two empty cells.
                if (zhuangtai == "1")
                {
                    if (sums.items[2].BiaoShi.ToString() == "0")
                    {
                        sb.Append("<td>");
                        sb.Append("<input type=button class=button_input id='btnDel_");
                        sb.Append(strBiaoShi);
                        sb.Append("_1' onclick=clickShanChu() value='确认删除'></td>");
                        sb.Append("<td>&nbsp;</td>");
                    }
                    else
                    {
                        sb.Append("<td>");
                        sb.Append(GetUserName(sums.items[2].BiaoShi.ToString()));
                        sb.Append("<br>");
                        sb.Append(Convert.ToDateTime(sums.items[2].dt.ToString()).ToString());
                        sb.Append("</td><td>");
                        // Same rule for deletion. When ShowMessage was already set, for example by
                        // the activation branch, the combined message replaces it.
                        if (asUserBiaoShi.ToString() == sums.items[2].BiaoShi.ToString())
                        {
                            sb.Append("<input  disabled type=button class=button_input id='btnDel_");
                            sb.Append(strBiaoShi);
                            sb.Append("_2' onclick=clickShanChu() value='确认删除'></td>");
                            if (ShowMessage != "")
                            {
                                ShowMessage = "你暂时没有待确认生效和待确认删除信息";
                            }
                            else
                            {
                                ShowMessage = "你暂时没有待确认删除的信息";
                            }
                        }
                        else
                        {
                            sb.Append("<input type=button class=button_input id='btnDel_");
                            sb.Append(strBiaoShi);
                            sb.Append("_2' onclick=clickShanChu() value='确认删除'></td>");
                        }
                    }
                }
                else
                {
                    sb.Append("<td>&nbsp;</td><td>&nbsp;</td>");
                }

                sb.Append("</tr>");
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// Falls back to the id text itself when no person row matches, so id 12 with no row shows
        /// as 12.
        /// </summary>
        private string GetUserName(string asBiaoShi)
        {
            string sqlw = "select RenYuanMingCheng from DW_RenYuanLieBiao where BiaoShi=" + asBiaoShi;

            DataSet _dsw = CDBBase.ExecuteDataSet(sqlw, "DW_RenYuanLieBiao",strCurFuWuQiBiaoShi);

            if (_dsw.Tables[0].Rows.Count > 0)
            {
                return _dsw.Tables[0].Rows[0][0].ToString();
            }
            else
            return asBiaoShi;
        }
        
        /// <summary>
        /// Records an activation confirmation by asUserBiaoShi for administrator userid. Returns an
        /// empty string on success, otherwise a message. seq '1' serializes a fresh SumFields with
        /// only items[0] set and writes ZhuangTai 0. seq '2' deserializes the stored blob, adds
        /// items[1] and writes ZhuangTai 1. Both set ShengXiaoZhiShu to 1 and ShanChuZhiShu to
        /// null. Any other seq returns a request error without touching the row.
        /// </summary>
        public string SetShengXiao(string asUserBiaoShi ,string userid,string seq)
        {
            string resultmsg = "";
            SumFields sums = new SumFields();
            SumFieldsChange sfc = new SumFieldsChange();
            byte[] bt = new byte[1];

            string sqlw = "select * from DW_GuanLiYuan where BiaoShi=" + ToSqlNumber(userid);

            DataSet _dsw = CDBBase.ExecuteDataSet(sqlw, "DW_GuanLiYuan",strCurFuWuQiBiaoShi);

            if (_dsw.Tables[0].Rows.Count == 0)
            {
                resultmsg = "取得数据出错！";
                return resultmsg;
            }
            else
            {
                // seq '2' needs Deserialize to return 1 on this value, whether it holds the stored
                // bytes or null.
                if (_dsw.Tables[0].Rows[0]["JiLuQianMing"] == System.DBNull.Value) bt=null ;
                else bt = (byte[])_dsw.Tables[0].Rows[0]["JiLuQianMing"];

                _dsw.Dispose();
                _dsw = null;

            }

            sqlw = "update DW_GuanLiYuan set ShengXiaoZhiShu=1,";

            if (seq == "1")
            {
                // Convert.ToInt32 runs outside any try, so a non-integer asUserBiaoShi throws to
                // the caller instead of producing a message.
                sums.items[0].BiaoShi = Convert.ToInt32(asUserBiaoShi);
                sums.items[0].dt = DateTime.Now;

                if (sfc.Serialize(sums, ref bt) != 1)
                {
                    resultmsg = "序列化对象出错！";
                    return resultmsg;
                }

                string qianming = "";
                // These values mirror the columns being written, in ColumnNames order. For user 12
                // the text is '12,0,1,,' followed by sums.ToString(), which is what
                // CheckRecordSign rebuilds from the updated row.
                string[] param = new string[5];
                param[0] = userid;
                param[1] = "0";
                param[2] = "1";
                param[3] = "";
                param[4] = sums.ToString();
                if (SignRecord(param,ref qianming) == false)
                {
                    resultmsg = "签名数据出错！";
                    return resultmsg;
                }
                sqlw = sqlw + "ZhuangTai=0,ShanChuZhiShu=null,JiLuQianMing=@qm,QianMingXinXi='" + qianming + "'";
            }
            else if (seq == "2")
            {
                if (sfc.Deserialize(ref sums, bt) != 1)
                {
                    resultmsg = "反序列化对象出错！";
                    return resultmsg;
                }

                sums.items[1].BiaoShi = Convert.ToInt32(asUserBiaoShi); 
                sums.items[1].dt = DateTime.Now;

                if (sfc.Serialize(sums, ref bt) != 1)
                {
                    resultmsg = "序列化对象出错！";
                    return resultmsg;
                }

                string qianming = "";
                string[] param = new string[5];
                param[0] = userid;
                param[1] = "1";
                param[2] = "1";
                param[3] = "";
                param[4] = sums.ToString();
                if (SignRecord(param,ref qianming) == false)
                {
                    resultmsg = "签名数据出错！";
                    return resultmsg;
                }

                sqlw = sqlw + "ZhuangTai=1,ShanChuZhiShu=null,JiLuQianMing=@qm,QianMingXinXi='" + qianming + "'";
            }
            else
            {
                resultmsg = "请求错误！";
                return resultmsg;
            }

            sqlw = sqlw + " where BiaoShi=" + ToSqlNumber(userid);

            // Only the UPDATE is inside the try. The connection is opened by literal name, which
            // is the same value the constructor puts in strCurFuWuQiBiaoShi.
            try
            {

                CDBBase db1 = new CDBBase("PRITATO_JALDADOR");
                db1.DataAccessManage.Open();
                PRITATO.DataAccess.QueryParameterCollection qpc = new PRITATO.DataAccess.QueryParameterCollection();
                PRITATO.DataAccess.QueryParameter qp = new PRITATO.DataAccess.QueryParameter("@qm", bt,System.Data.DbType.Binary);
                qpc.Add(qp);
                db1.DataAccessManage.ExecuteNonQuery(sqlw,qpc);
                db1.DataAccessManage.Close();
                db1.Clear();
                db1 = null;  
            }
            catch (Exception e)
            {
                resultmsg = e.Message.ToString();
            }

            return resultmsg;
        }

        /// <summary>
        /// Handles the two deletion confirmations for administrator userid. seq '1' records
        /// asUserBiaoShi in items[2] of the deserialized blob, so the activation confirmers stay,
        /// and sets all three counters to 1. seq '2' does not delete the row. Instead it writes an
        /// empty SumFields, ZhuangTai 0 and null counters, which clears every recorded confirmer.
        /// </summary>
        public string SetSanChu(string asUserBiaoShi,string userid, string seq)
        {
            string resultmsg = "";
            SumFields sums = new SumFields();
            SumFieldsChange sfc = new SumFieldsChange();
            byte[] bt = new byte[1];

            string sqlw = "select * from DW_GuanLiYuan where BiaoShi=" + ToSqlNumber(userid);

            DataSet _dsw = CDBBase.ExecuteDataSet(sqlw, "DW_GuanLiYuan",strCurFuWuQiBiaoShi);

            if (_dsw.Tables[0].Rows.Count == 0)
            {
                resultmsg = "取得数据出错！";
                return resultmsg;
            }
            else
            {
                if (_dsw.Tables[0].Rows[0]["JiLuQianMing"] == System.DBNull.Value) bt = null;
                    else bt = (byte[])_dsw.Tables[0].Rows[0]["JiLuQianMing"];

                _dsw.Dispose();
                _dsw = null;
            }

            sqlw = "update DW_GuanLiYuan ";

            if (seq == "1")
            {
                if (sfc.Deserialize(ref sums, bt) != 1)
                {
                    resultmsg = "反序列化对象出错！";
                    return resultmsg;
                }

                sums.items[2].BiaoShi = Convert.ToInt32(asUserBiaoShi);
                sums.items[2].dt = DateTime.Now;

                if (sfc.Serialize(sums, ref bt) != 1)
                {
                    resultmsg = "序列化对象出错！";
                    return resultmsg;
                }

                string qianming = "";
                string[] param = new string[5];
                param[0] = userid;
                param[1] = "1";
                param[2] = "1";
                param[3] = "1";
                param[4] = sums.ToString();
                if (SignRecord(param,ref qianming) == false)
                {
                    resultmsg = "签名数据出错！";
                    return resultmsg;
                }
                sqlw = sqlw + "set ShanChuZhiShu=1,ZhuangTai=1,ShengXiaoZhiShu=1,JiLuQianMing=@qm,QianMingXinXi='" + qianming + "'";
            }
            else if (seq == "2")
            {
                // This only checks that the stored blob is readable, because the result is
                // replaced on the next line. A null or unreadable blob stops the reset with an
                // error.
                if (sfc.Deserialize(ref sums, bt) != 1)
                {
                    resultmsg = "反序列化对象出错！";
                    return resultmsg;
                }
                sums = new SumFields();
                if (sfc.Serialize(sums, ref bt) != 1)
                {
                    resultmsg = "序列化对象出错！";
                    return resultmsg;
                }

                string qianming = "";
                // The text is '12,0,,,' plus the empty SumFields text for user 12. This matches
                // the null counters, which CheckRecordSign reads back as empty strings.
                string[] param = new string[5];
                param[0] = userid;
                param[1] = "0";
                param[2] = "";
                param[3] = "";
                param[4] = sums.ToString();
                if (SignRecord(param, ref qianming) == false)
                {
                    resultmsg = "签名数据出错！";
                    return resultmsg;
                }

                sqlw = sqlw + "set ShanChuZhiShu=null,ZhuangTai=0,ShengXiaoZhiShu=null,JiLuQianMing=@qm,QianMingXinXi='" + qianming + "'";
            }
            else
            {
                resultmsg = "请求错误！";
                return resultmsg;
            }

            sqlw = sqlw + " where BiaoShi=" + ToSqlNumber(userid);

            try
            {

                CDBBase db1 = new CDBBase("PRITATO_JALDADOR");
                db1.DataAccessManage.Open();
                PRITATO.DataAccess.QueryParameterCollection qpc = new PRITATO.DataAccess.QueryParameterCollection();
                PRITATO.DataAccess.QueryParameter qp = new PRITATO.DataAccess.QueryParameter("@qm", bt, System.Data.DbType.Binary);
                qpc.Add(qp);
                db1.DataAccessManage.ExecuteNonQuery(sqlw,qpc);
                db1.DataAccessManage.Close();
                db1.Clear();
                db1 = null;
            }
            catch (Exception e)
            {
                resultmsg = e.Message.ToString();
            }

            return resultmsg;
        }

        /// <summary>
        /// Trims each value and joins them with commas, keeping empty entries. For example, {'12','
        /// 0','1','',''} gives '12,0,1,,', and an empty array gives an empty string.
        /// </summary>
        public string GetColumnVals(string[] strColumnVals)
        {
            int count = strColumnVals.Length;

            string valueGroup = "";
            for (int i = 0; i < count; i++)
            {
                if (valueGroup != "")
                    valueGroup += ",";

                valueGroup += strColumnVals[i].Trim();
            }

            return valueGroup;
        }

        /// <summary>
        /// Joins the values into the same comma-separated form that CheckRecordSign rebuilds from a
        /// stored row, and encodes it with Encoding.Default. Sets base64Sig to the base64 text of
        /// the PrivateCipher buffer and returns true. Returns false when an exception is caught.
        /// </summary>
        private bool SignRecord(string[] strColumnVals, ref string base64Sig)
        {
            try
            {
                string orginalMessageValue = GetColumnVals(strColumnVals);
                byte[] orginalMessage = System.Text.Encoding.Default.GetBytes(orginalMessageValue);
                byte[] PrivateCipher = new byte[144];

                int keyLen = 144;
                int rtn = 0;

                if (!IsCheckSign)
                {
                    keyLen = 20;
                    rtn = 1;
                }
                else
                {
                    keyLen = 20;
                    rtn = 1;
                }

                if (rtn != 1)
                {
                    return false;
                }

                base64Sig = System.Convert.ToBase64String(PrivateCipher);

                return true;
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
                return false;
            }
        }

        /// <param name="asUserBiaoShi">用户标识</param>
        public bool CheckAdmin(string asUserBiaoShi)
        {
            bool isadmin = false;

            string sql = "Select * From DW_GuanLiYuan Where BiaoShi =" + ToSqlNumber(asUserBiaoShi);

            DataSet _ds = CDBBase.ExecuteDataSet(sql, "DW_GuanLiYuan", strCurFuWuQiBiaoShi);

            if (_ds != null && _ds.Tables[0].Rows.Count > 0)
            {
                isadmin=true;
            }

            return isadmin;
        }

	}
}
