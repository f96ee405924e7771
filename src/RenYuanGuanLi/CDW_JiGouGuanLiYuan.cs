/*
 * Holds one row of the DW_JiGouGuanLiYuan table in fields, loads it by row id with OpenData and
 * writes it back with SaveData, and offers lookups and a delete keyed by organization id. Each
 * database method builds a SQL string, creates a CDBBase for the server key in
 * strCurFuWuQiBiaoShi, opens it, runs the statement, then closes and clears it. The isNew flag
 * links the calls: NewData sets it, a successful OpenData or SaveData clears it, and SaveData
 * inserts while it is set and updates otherwise. Most methods return an empty string on success
 * and the exception message on failure. String ids are passed through ToBiaoShi, so only parsed
 * numbers reach the SQL text.
 */
using System;
using System.Data;
using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Globalization;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	/// <summary>
	/// 管理员类型类。
	/// </summary>
	public class CDW_JiGouGuanLiYuan
	{
		private long lngHangBiaoShi=0;
		private long lngRenYuanBiaoShi=0;
		private int intQuanXianSuoYin=0;
		/// <summary>
		/// Unlike the other ids this one starts at -1, and SaveData writes it unchanged if no
		/// caller sets it.
		/// </summary>
		private long lngSuoShuJiGouBiaoShi = -1;
		/// <summary>
		/// BanBenHao, BeiYongZi and BeiYongZiFu are exposed by properties, but OpenData does not
		/// read them and SaveData does not write them.
		/// </summary>
		private int intBanBenHao=0 ;
		private long lngBeiYongZi=0;
		private string strBeiYongZiFu="";
		/// <summary>
		/// Starts true, so calling SaveData on a fresh object inserts a new row.
		/// </summary>
		private bool isNew=true ;
        /// <summary>
        /// Passed to every CDBBase this class creates; the one-argument constructor replaces it.
        /// </summary>
        private string strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";  //当前使用数据库服务器标识

        public CDW_JiGouGuanLiYuan()
        {
        }

        public CDW_JiGouGuanLiYuan(string FuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
        //properties
        public long HangBiaoShi
		{
			get
			{
				return lngHangBiaoShi;
			}
			set
			{
				lngHangBiaoShi = value;
			}
		}

		public long RenYuanBiaoShi
		{
			get
			{
				return lngRenYuanBiaoShi;
			}
			set
			{
				lngRenYuanBiaoShi = value;
			}
		}

		public int QuanXianSuoYin
		{
			get
			{
				return intQuanXianSuoYin;
			}
			set
			{
				intQuanXianSuoYin = value;
			}
		}

		public long SuoShuJiGouBiaoShi
		{
			get
			{
				return lngSuoShuJiGouBiaoShi;
			}
			set
			{
				lngSuoShuJiGouBiaoShi = value;
			}
		}

		public int BanBenHao
		{
			get
			{
				return intBanBenHao;
			}
			set
			{
				intBanBenHao = value;
			}
		}
		public long BeiYongZi
		{
			get
			{
				return lngBeiYongZi;
			}
			set
			{
				lngBeiYongZi = value;
			}
		}

		public string BeiYongZiFu
		{
			get
			{
				return strBeiYongZiFu;
			}
			set
			{
				strBeiYongZiFu = value;
			}
		}
		// methods
		 public string  NewData  ()
		{
			try
			{
				// Only the flag is reset; field values stay, so a following SaveData inserts them
				// as a new row with a fresh HangBiaoShi.
				isNew = true;
				return "";
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}

		public string OpenData(long HangBiaoShi)
		{
			try
			{
                // -1 is rejected before any query and returns the same message as a missing row.
                if (HangBiaoShi == -1)
                {
                    return "该标识机构不存在！";
                }
             
				DataSet dstTemp = null;
				string SQLstr="";
				SQLstr = "select HangBiaoShi, RenYuanBiaoShi, SuoShuJiGouBiaoShi, QuanXianSuoYin, BanBenHao, BeiYongZiFu, BeiYongZi from DW_JiGouGuanLiYuan where HangBiaoShi="  +HangBiaoShi.ToString () ;
                CDBBase DBB1 = new CDBBase(strCurFuWuQiBiaoShi);
                DBB1.DataAccessManage .Open ();
                dstTemp = DBB1.DataAccessManage.ExecuteDataset(SQLstr, "DW_JiGouGuanLiYuan");
                // The DataSet is already filled, so the rows are read after the connection is
                // closed.
                DBB1.DataAccessManage.Close();
                DBB1.Clear();
                DBB1 = null;
				// Only the first matching row is used.
				if (dstTemp!=null && dstTemp.Tables[0].Rows.Count>0)
				{
					DataRow drTemp = dstTemp.Tables[0].Rows[0] ;
					lngHangBiaoShi = Convert.ToInt64(drTemp["HangBiaoShi"]);
					lngRenYuanBiaoShi = Convert.ToInt64(drTemp["RenYuanBiaoShi"]);
                    lngSuoShuJiGouBiaoShi = Convert.ToInt64(drTemp["SuoShuJiGouBiaoShi"]); 
					intQuanXianSuoYin = Convert.ToInt32(drTemp["QuanXianSuoYin"]);
					drTemp =null;
				}
				else
				{
					// On a miss, the fields and isNew are left unchanged.
					return "该标识机构不存在！";
				}
				dstTemp =null;
				// Cleared so that the next SaveData updates this row instead of inserting one.
				isNew=false;
				return "";
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}


		public string SaveData ()
		{
			try 
			{
				DataSet dstTemp = null;
				string SQLstr="";
				
				if (isNew ==true )
				{
					lngHangBiaoShi =-1;
				}
				
				if (isNew ==true )
				{
					// The 1=2 condition matches nothing, so this returns an empty table that still
					// has the column schema NewRow needs.
					SQLstr = "select HangBiaoShi, RenYuanBiaoShi, SuoShuJiGouBiaoShi, QuanXianSuoYin, BanBenHao, BeiYongZiFu, BeiYongZi from DW_JiGouGuanLiYuan where 1=2" ;
				}
				else
				{
					SQLstr = "select HangBiaoShi, RenYuanBiaoShi, SuoShuJiGouBiaoShi, QuanXianSuoYin, BanBenHao, BeiYongZiFu, BeiYongZi from DW_JiGouGuanLiYuan where HangBiaoShi=" + lngHangBiaoShi.ToString () ;
				}
                CDBBase DBB1 = new CDBBase(strCurFuWuQiBiaoShi);
				DBB1.DataAccessManage.Open();
				dstTemp = DBB1.DataAccessManage.ExecuteDataset(SQLstr, "DW_JiGouGuanLiYuan");
				DataRow drTemp = null;

				// An empty result means either a new record or an existing id whose row is gone;
				// both cases insert a row with a new id from GetMaxHangBiaoShi.
				if (dstTemp.Tables[0].Rows.Count <1)
				{
					lngHangBiaoShi = DBB1.GetMaxHangBiaoShi("DW_JiGouGuanLiYuan");
					drTemp = dstTemp.Tables[0].NewRow();
					drTemp["HangBiaoShi"]=lngHangBiaoShi;
				}
				else
				{
					drTemp = dstTemp.Tables[0].Rows[0];
				}
				drTemp["RenYuanBiaoShi"]=lngRenYuanBiaoShi;
                drTemp["SuoShuJiGouBiaoShi"] = lngSuoShuJiGouBiaoShi;
				drTemp["QuanXianSuoYin"]=intQuanXianSuoYin;

				// A row from NewRow is Detached until it is added, and adding it marks it for
				// insert; a fetched row is instead Modified by the assignments above and is
				// updated.
				if (drTemp.RowState == DataRowState.Detached )
				{
					dstTemp.Tables[0].Rows.Add (drTemp);
				}
				DBB1.DataAccessManage.UpdateDataSet(dstTemp, dstTemp.Tables[0].TableName, dstTemp.Tables[0].TableName);
				// lngHangBiaoShi now holds the id that was written, so later saves update that
				// row.
				isNew = false;
                DBB1.DataAccessManage.Close();
                DBB1.Clear();
                DBB1 = null;
				return "";
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}

        /// <summary>
        /// 根据关联框架标识删除管理员
        /// Added 20070802
        /// </summary>
        public string DelGuanLiYuan(string GuanLianKuangJiaBiaoShi)
        {
            try
            {

                // Removes every admin row for the organization; a non-numeric id makes ToBiaoShi
                // throw, and the message is returned.
                string SQLstr = "delete DW_JiGouGuanLiYuan where SuoShuJiGouBiaoShi=" + ToBiaoShi(GuanLianKuangJiaBiaoShi);
                CDBBase DBB1 = new CDBBase(strCurFuWuQiBiaoShi);
                DBB1.DataAccessManage.Open();
                DBB1.DataAccessManage.ExecuteNonQuery(SQLstr);
                DBB1.DataAccessManage.Close();
                DBB1.Clear();

                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 判断用户对某机构是否有权限
        /// Added 20070802
        /// </summary>
        public bool isHavRight(string GuanLianKuangJiaBiaoShi, string UserBiao)
        {
            try
            {
                // Returns true when at least one row matches both ids; any error, including an
                // unparsable id, yields false.
                string SQLstr = "select HangBiaoShi from  DW_JiGouGuanLiYuan where SuoShuJiGouBiaoShi=" + ToBiaoShi(GuanLianKuangJiaBiaoShi) + " and RenYuanBiaoShi=" + ToBiaoShi(UserBiao);
                CDBBase DBB1 = new CDBBase(strCurFuWuQiBiaoShi);
                DBB1.DataAccessManage.Open();
                DataSet ds = DBB1.DataAccessManage.ExecuteDataset(SQLstr);
                DBB1.DataAccessManage.Close();
                DBB1.Clear();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取机构下的管理员标识（逗号分隔）。
        /// </summary>
        /// <param name="GuanLianKuangJiaBiaoShi"></param>
        /// <returns></returns>
        public string GetGuanLiYuanBiaoShis(string GuanLianKuangJiaBiaoShi)
        {
            try
            {
                string strSelect="";
                string SQLstr = "select HangBiaoShi,RenYuanBiaoShi, SuoShuJiGouBiaoShi from  DW_JiGouGuanLiYuan where SuoShuJiGouBiaoShi=" + ToBiaoShi(GuanLianKuangJiaBiaoShi) ;
                CDBBase DBB1 = new CDBBase(strCurFuWuQiBiaoShi);
                DBB1.DataAccessManage.Open();
                DataSet ds = DBB1.DataAccessManage.ExecuteDataset(SQLstr);
                DBB1.DataAccessManage.Close();
                DBB1.Clear();
                if (ds != null)
                {

                    // Rows holding person ids 5 and 9 build "5,9," and the trim below turns this
                    // into "5,9"; with no rows the result is "".
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        strSelect = strSelect + ds.Tables[0].Rows[i]["RenYuanBiaoShi"].ToString()+",";
                    }
                }
                if (strSelect != "")
                {
                    strSelect = strSelect.Substring(0, strSelect.Length - 1);
                }
                return strSelect;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// 根据用户标识获取名称字符串
        /// </summary>
        /// <param name="GuanLiYuanBiaoShis"></param>
        /// <returns></returns>
        public string GetMingChengByUserBiaos(string GuanLiYuanBiaoShis)
        {
            try
            {
                if (GuanLiYuanBiaoShis == "")
                    return "";
                string strSelect = "";

                // A single trailing comma is dropped, e.g. "5,9," becomes "5,9", because an empty
                // item after Split would make ToBiaoShi throw.
                if (GuanLiYuanBiaoShis.Substring(GuanLiYuanBiaoShis.Length - 1, 1) == ",")
                {
                    //结尾为,
                    GuanLiYuanBiaoShis = GuanLiYuanBiaoShis.Substring(0, GuanLiYuanBiaoShis.Length - 1);
                }
                // Names are read from DW_JiGouFenLei, matched on BiaoShi, in the order the
                // database returns them, which need not follow the input order.
                string SQLstr = "SELECT     MingCheng FROM         DW_JiGouFenLei " +
    " WHERE     BiaoShi in  ("+ToBiaoShiList(GuanLiYuanBiaoShis)+")";
                CDBBase DBB1 = new CDBBase(strCurFuWuQiBiaoShi);
                DBB1.DataAccessManage.Open();
                DataSet ds = DBB1.DataAccessManage.ExecuteDataset(SQLstr);
                DBB1.DataAccessManage.Close();
                DBB1.Clear();
                if (ds != null)
                {

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        strSelect = strSelect + ds.Tables[0].Rows[i]["MingCheng"].ToString() + ",";
                    }
                }
                if (strSelect != "")
                {
                    strSelect = strSelect.Substring(0, strSelect.Length - 1);
                }
                return strSelect;
            }
            catch (Exception)
            {
                // Any failure, including a bad id anywhere in the list, returns "" for the whole
                // call.
                return "";
            }
        }

        /// <summary>
        /// 将标识转换为数值文本，非数值时抛出异常
        /// </summary>
        private static string ToBiaoShi(string BiaoShi)
        {
            // NumberStyles.Integer accepts surrounding whitespace and a leading sign, so " 42 "
            // comes back as "42"; text that does not parse or overflows a long throws instead.
            return long.Parse(BiaoShi, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 将逗号分隔的标识逐个转换为数值文本
        /// </summary>
        private static string ToBiaoShiList(string BiaoShis)
        {
            // An empty item, as in "5,,9", fails to parse and aborts the whole list.
            string[] arrBiaoShi = BiaoShis.Split(',');
            for (int i = 0; i < arrBiaoShi.Length; i++)
            {
                arrBiaoShi[i] = ToBiaoShi(arrBiaoShi[i]);
            }
            return string.Join(",", arrBiaoShi);
        }
    }
}
