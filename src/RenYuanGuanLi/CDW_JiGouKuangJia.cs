/*
 * Reads, prepares and writes single records of the DW_JiGouKuangJia table through CDBBase, keeping
 * each column in a private field behind a property. NewJiGouKuangJia resets the fields and marks
 * the object new, OpenJiGouKuangJia loads one record by BiaoShi, and SaveJiGouKuangJia inserts or
 * updates depending on the isNew flag those calls set. The six level fields hold the id path from
 * a top-level record down to the record itself, with -1 for unused levels. Open derives the parent
 * from them and Save rebuilds them from the parent's stored path. The three methods return an
 * empty string on success and otherwise a message.
 */
using System;
using System.Data;
using PRITATO.Command.Collection;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	public class CDW_JiGouKuangJia
	{
        #region 属性

		public long HangBiaoShi
		{
			get{ return lngHangBiaoShi; }
			set{ lngHangBiaoShi = value; }
		}
		
		public long BiaoShi
		{
			get{ return lngBiaoShi; }
			set{ lngBiaoShi = value; }
		}
		
		/// <summary>
		/// YiJiFenLeiBiaoShi through LiuJiFenLeiBiaoShi form the level path, with -1 at each unused
		/// level. Save overwrites whatever is set here, so these setters do not change what gets
		/// stored.
		/// </summary>
		public long YiJiFenLeiBiaoShi
		{
			get{ return lngYiJiFenLeiBiaoShi; }
			set{ lngYiJiFenLeiBiaoShi = value; }
		}

		public long ErJiFenLeiBiaoShi
		{
			get{ return lngErJiFenLeiBiaoShi; }
			set{ lngErJiFenLeiBiaoShi = value; }
		}
		
		public long SanJiFenLeiBiaoShi
		{
			get{ return lngSanJiFenLeiBiaoShi; }
			set{ lngSanJiFenLeiBiaoShi = value; }
		}
		
		public long SiJiFenLeiBiaoShi
		{
			get{ return lngSiJiFenLeiBiaoShi; }
			set{ lngSiJiFenLeiBiaoShi = value; }
		}
		
		public long WuJiFenLeiBiaoShi
		{
			get{ return lngWuJiFenLeiBiaoShi; }
			set{ lngWuJiFenLeiBiaoShi = value; }
		}
		
		public long LiuJiFenLeiBiaoShi
		{
			get{ return lngLiuJiFenLeiBiaoShi; }
			set{ lngLiuJiFenLeiBiaoShi = value; }
		}

		public string MingCheng
		{
			get{ return strMingCheng; }
			set{ strMingCheng = value; }
		}
		
		public string DanWeiQuanCheng
		{
			get{ return strDanWeiQuanCheng; }
			set{ strDanWeiQuanCheng = value; }
		}

		public int JiLuLeiXing
		{
			get{ return intJiLuLeiXing; }
			set{ intJiLuLeiXing = value; }
		}
		
		public int XinXiLeiXing
		{
			get{ return intXinXiLeiXing; }
			set{ intXinXiLeiXing = value; }
		}
		
		public string DanWeiDaiMa
		{
			get{ return strDanWeiDaiMa; }
			set{ strDanWeiDaiMa = value; }
		}
		
		public string BeiZhu
		{
			get{ return strBeiZhu; }
			set{ strBeiZhu = value; }
		}
		
		public int XianShi
		{
			get{ return intXianShi; }
			set{ intXianShi = value; }
		}
		
		public int ShiYongXiTongDanWei
		{
			get{ return intShiYongXiTongDanWei; }
			set{ intShiYongXiTongDanWei = value; }
		}
		
		public string XinXiKuoZhan
		{
			get{ return strXinXiKuoZhan; }
			set{ strXinXiKuoZhan = value; }
		}
		
		public string LianJieWangYe
		{
			get{ return strLianJieWangYe; }
			set{ strLianJieWangYe = value; }
		}
		
		public string XianShiQuanXian
		{
			get{ return strXianShiQuanXian; }
			set{ strXianShiQuanXian = value; }
		}
		
		public long CiXu
		{
			get{ return lngCiXu; }
			set{ lngCiXu = value; }
		}

		public int BanBenHao
		{
			get{ return intBanBenHao; }
			set{ intBanBenHao = value; }
		}

		public long BeiYongZi
		{
			get{ return lngBeiYongZi; }
			set{ lngBeiYongZi = value; }
		}

		public string BeiYongZiFu
		{
			get{ return strBeiYongZiFu; }
			set{ strBeiYongZiFu = value; }
		}

		/// <summary>
		/// CurUserBiaoShi, CurDeptBiaoShi, CurUserName, CurDeptMingCheng and IP are only held here;
		/// neither Open nor Save reads or writes them.
		/// </summary>
		public long CurUserBiaoShi
		{
			get{ return lngCurUserBiaoShi; }
			set{ lngCurUserBiaoShi = value; }
		}

		public long CurDeptBiaoShi
		{
			get{ return lngCurDeptBiaoShi; }
			set{ lngCurDeptBiaoShi = value; }
		}
		
		public string CurUserName
		{
			get{ return strCurUserName; }
			set{ strCurUserName = value; }
		}
		
		public string CurDeptMingCheng
		{
			get{ return strCurDeptMingCheng; }
			set{ strCurDeptMingCheng = value; }
		}

		/// <summary>
		/// Save reads this to place the record. -1 makes it top-level, and any other value is
		/// opened so its level path can be copied. Open sets it from the stored levels.
		/// </summary>
		public long PareBiaoShi
		{
			get{ return lngPareBiaoShi; }
			set{ lngPareBiaoShi = value; }
		}

		public string IP
		{
			get{ return strIP; }
			set{ strIP = value; }
		}

        #endregion

        #region 变量

		private long lngHangBiaoShi = 0;
		private long lngBiaoShi = 0;
		private long lngYiJiFenLeiBiaoShi = -1;
		private long lngErJiFenLeiBiaoShi = -1;
		private long lngSanJiFenLeiBiaoShi = -1;
		private long lngSiJiFenLeiBiaoShi = -1;
		private long lngWuJiFenLeiBiaoShi = -1;
		private long lngLiuJiFenLeiBiaoShi = -1;
		private int intJiLuLeiXing = 0;
		private long lngCiXu = 0;
		private string strMingCheng = "";
		private string strDanWeiQuanCheng = "";
		private string strDanWeiDaiMa = "";
		private int intXinXiLeiXing = 0;
		private string strXinXiKuoZhan = "";
		private string strLianJieWangYe = "";
		private int intXianShi = 1;
		private int intShiYongXiTongDanWei = 0;
		private string strXianShiQuanXian = "";
		private string strBeiZhu = "";
		private int intBanBenHao = 0;
		private long lngBeiYongZi = 0;
		private string strBeiYongZiFu = "";
		private long lngCurUserBiaoShi = -1;
		private string strCurUserName = "";
		private long lngCurDeptBiaoShi = -1;
		private string strCurDeptMingCheng = "";
		/// <summary>
		/// Chooses the insert or update query in Save. It is true from construction and from
		/// NewJiGouKuangJia, and false after a successful Open or Save.
		/// </summary>
		private bool isNew = true;
		private long lngPareBiaoShi = -1;
		private string strIP = "";
		
		/// <summary>
		/// Server identifier handed to CDBBase for every query; the parameterless constructor keeps
		/// this default.
		/// </summary>
		private string strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";

        #endregion

		/// <summary>
		/// public CDW_JiGouKuangJia
		/// </summary>
		public CDW_JiGouKuangJia()
		{}

		/// <summary>
		/// public CDW_JiGouKuangJia
		/// </summary>
		public CDW_JiGouKuangJia(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
		}

		/// <summary>
		/// NewJiGouKuangJia 建立新机构框架
		/// </summary>
		/// <returns></returns>
        public string NewJiGouKuangJia()
        {
            try
            {
                // JiLuLeiXing becomes 1 here, although the field initializer uses 0. PareBiaoShi,
                // the current-user fields and IP are not reset, so a parent set earlier carries
                // into the next Save.
                isNew = true;

                lngHangBiaoShi = 0;
                lngBiaoShi = 0;
                strMingCheng = "";
                strDanWeiQuanCheng = "";
                intJiLuLeiXing = 1;
                lngYiJiFenLeiBiaoShi = -1;
                lngErJiFenLeiBiaoShi = -1;
                lngSanJiFenLeiBiaoShi = -1;
                lngSiJiFenLeiBiaoShi = -1;
                lngWuJiFenLeiBiaoShi = -1;
                lngLiuJiFenLeiBiaoShi = -1;
                intXinXiLeiXing = 0;
                strDanWeiDaiMa = "";
                strBeiZhu = "";
                intXianShi = 1;
                intShiYongXiTongDanWei = 0;
                strXinXiKuoZhan = "";
                strLianJieWangYe = "";
                strXianShiQuanXian = "";
                lngCiXu = 0;
                intBanBenHao = 0;
                lngBeiYongZi = 0;
                strBeiYongZiFu = "";

                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

		/// <summary>
		/// 打开机构框架
		/// </summary>
		/// <param name="JiGouKuangJiaBiaoShi">机构框架标识</param>
		/// <returns></returns>
        public string OpenJiGouKuangJia(long JiGouKuangJiaBiaoShi)
        {
            try
            {
                // -1 is the unused-level marker, so it is rejected before any query and isNew is
                // left unchanged.
                if (JiGouKuangJiaBiaoShi == -1)
                {
                    return "该标识机构不存在！";
                }

                //ds
                DataSet ds = null ;
					
				//sql
				string sql = "";
				sql = "select HangBiaoShi, BiaoShi, YiJiFenLeiBiaoShi, ErJiFenLeiBiaoShi, SanJiFenLeiBiaoShi, SiJiFenLeiBiaoShi, WuJiFenLeiBiaoShi, LiuJiFenLeiBiaoShi, JiLuLeiXing, CiXu, MingCheng, DanWeiQuanCheng, DanWeiDaiMa, XinXiLeiXing, XinXiKuoZhan, LianJieWangYe, XianShi, ShiYongXiTongDanWei, XianShiQuanXian, BeiZhu, BanBenHao, BeiYongZiFu, BeiYongZi   FROM  DW_JiGouKuangJia where BiaoShi=" + JiGouKuangJiaBiaoShi.ToString();
					
				//init dba
				CDBBase dba = new CDBBase(strCurFuWuQiBiaoShi);

				//dba open
				dba.DataAccessManage.Open();

				ds = dba.DataAccessManage.ExecuteDataset(sql, "DW_JiGouKuangJia");
						
				//dba close
				dba.DataAccessManage.Close();
						
				//bclear
				dba.Clear();
				dba = null;
				
				// When no row matches, the fields keep their current values, yet isNew still
				// becomes false below. A later Save then runs the update query, finds nothing and
				// inserts under a newly taken id.
				if( ds != null && ds.Tables[0].Rows.Count > 0)
				{
					// Only the first row matching BiaoShi is used.
					DataRow dr = ds.Tables[0].Rows[0];
					

					// HangBiaoShi, BiaoShi, MingCheng and the six levels are read without a DBNull
					// check. A null id or level makes Convert throw, and the catch returns its
					// message, while a null MingCheng reads as an empty string. Guarded columns
					// that are null keep the value the field already had.
					lngHangBiaoShi = Convert.ToInt64(dr["HangBiaoShi"]) ;
					lngBiaoShi = Convert.ToInt64(dr["BiaoShi"]) ;
					strMingCheng = dr["MingCheng"].ToString() ;
					if(dr["DanWeiQuanCheng"] != System.DBNull.Value )
					{
						strDanWeiQuanCheng = dr["DanWeiQuanCheng"].ToString() ;
					}
					if(dr["JiLuLeiXing"] != System.DBNull.Value )
					{
						intJiLuLeiXing = Convert.ToInt32(dr["JiLuLeiXing"]) ;
					}

					lngYiJiFenLeiBiaoShi = Convert.ToInt64(dr["YiJiFenLeiBiaoShi"]) ;
					lngErJiFenLeiBiaoShi = Convert.ToInt64(dr["ErJiFenLeiBiaoShi"]) ;
					lngSanJiFenLeiBiaoShi = Convert.ToInt64(dr["SanJiFenLeiBiaoShi"]) ;
					lngSiJiFenLeiBiaoShi = Convert.ToInt64(dr["SiJiFenLeiBiaoShi"]) ;
					lngWuJiFenLeiBiaoShi = Convert.ToInt64(dr["WuJiFenLeiBiaoShi"]) ;
					lngLiuJiFenLeiBiaoShi = Convert.ToInt64(dr["LiuJiFenLeiBiaoShi"]) ;
					// The parent is the level just above the deepest set one, since Save writes
					// the record's own id into its deepest level. For example, YiJi 10, ErJi 42
					// and the rest -1 give PareBiaoShi 10, and YiJi set alone gives -1. If all six
					// are -1, no branch runs and PareBiaoShi keeps its earlier value.
					if(lngLiuJiFenLeiBiaoShi != -1)
					{
						lngPareBiaoShi = lngWuJiFenLeiBiaoShi ;
					}
					else if(lngWuJiFenLeiBiaoShi != -1)
					{
						lngPareBiaoShi = lngSiJiFenLeiBiaoShi ;
					}
					else if(lngSiJiFenLeiBiaoShi != -1)
					{
						lngPareBiaoShi = lngSanJiFenLeiBiaoShi ;
					}
					else if(lngSanJiFenLeiBiaoShi != -1)
					{
						lngPareBiaoShi = lngErJiFenLeiBiaoShi ;
					}
					else if(lngErJiFenLeiBiaoShi != -1)
					{
						lngPareBiaoShi = lngYiJiFenLeiBiaoShi ;
					}
					else if(lngYiJiFenLeiBiaoShi != -1)
					{
						lngPareBiaoShi = -1 ;
					}

					if(dr["XinXiLeiXing"] != System.DBNull.Value )
					{
						intXinXiLeiXing = Convert.ToInt32(dr["XinXiLeiXing"]) ;
					}
					if(dr["DanWeiDaiMa"] != System.DBNull.Value )
					{
						strDanWeiDaiMa = dr["DanWeiDaiMa"].ToString() ;
					}
					if(dr["BeiZhu"] != System.DBNull.Value )
					{
						strBeiZhu = dr["BeiZhu"].ToString() ;
					}
					if(dr["XianShi"] != System.DBNull.Value )
					{
						intXianShi = Convert.ToInt32(dr["XianShi"]) ;
					}
					if(dr["ShiYongXiTongDanWei"] != System.DBNull.Value )
					{
						intShiYongXiTongDanWei = Convert.ToInt32(dr["ShiYongXiTongDanWei"]) ;
					}
					if(dr["XinXiKuoZhan"] != System.DBNull.Value )
					{
						strXinXiKuoZhan = dr["XinXiKuoZhan"].ToString() ;
					}
					if(dr["LianJieWangYe"] != System.DBNull.Value )
					{
						strLianJieWangYe = dr["LianJieWangYe"].ToString() ;
					}
					if(dr["XianShiQuanXian"] != System.DBNull.Value )
					{
						strXianShiQuanXian = dr["XianShiQuanXian"].ToString() ;
					}
					if(dr["CiXu"] != System.DBNull.Value )
					{
						lngCiXu = Convert.ToInt64(dr["CiXu"]) ;
					}
					if(dr["BanBenHao"] != System.DBNull.Value )
					{
						intBanBenHao = Convert.ToInt32(dr["BanBenHao"]) ;
					}
					if(dr["BeiYongZi"] != System.DBNull.Value )
					{
						lngBeiYongZi = Convert.ToInt64(dr["BeiYongZi"]) ;
					}
					if(dr["BeiYongZiFu"] != System.DBNull.Value )
					{
						strBeiYongZiFu = dr["BeiYongZiFu"].ToString() ;
					}
						
					
					dr = null;
				}		                                                                    

				ds = null;
				
                isNew = false;
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

		/// <summary>
		/// 保存机构框架
		/// </summary>
		/// <returns></returns>
        public string SaveJiGouKuangJia()
        {
            try
            {
                //ds
                DataSet ds = null;
					
				//sql
				string sql = "";

				// A new record starts with both ids at -1 until a fresh one is taken below.
				if(isNew)
				{
					lngHangBiaoShi = -1;
					lngBiaoShi = HangBiaoShi;
				}

				if(isNew)
				{
					// 1=2 matches nothing, so the query returns an empty table that still carries
					// the column schema, and NewRow below builds a row of the right shape.
					sql = "select HangBiaoShi, BiaoShi, YiJiFenLeiBiaoShi, ErJiFenLeiBiaoShi, SanJiFenLeiBiaoShi, SiJiFenLeiBiaoShi, WuJiFenLeiBiaoShi, LiuJiFenLeiBiaoShi, JiLuLeiXing, CiXu, MingCheng, DanWeiQuanCheng, DanWeiDaiMa, XinXiLeiXing, XinXiKuoZhan, LianJieWangYe, XianShi, ShiYongXiTongDanWei, XianShiQuanXian, BeiZhu, BanBenHao, BeiYongZiFu, BeiYongZi   FROM  DW_JiGouKuangJia where 1=2";
				}
				else
				{
					sql = "select HangBiaoShi, BiaoShi, YiJiFenLeiBiaoShi, ErJiFenLeiBiaoShi, SanJiFenLeiBiaoShi, SiJiFenLeiBiaoShi, WuJiFenLeiBiaoShi, LiuJiFenLeiBiaoShi, JiLuLeiXing, CiXu, MingCheng, DanWeiQuanCheng, DanWeiDaiMa, XinXiLeiXing, XinXiKuoZhan, LianJieWangYe, XianShi, ShiYongXiTongDanWei, XianShiQuanXian, BeiZhu, BanBenHao, BeiYongZiFu, BeiYongZi   FROM  DW_JiGouKuangJia where BiaoShi=" + lngBiaoShi.ToString();
				}
					
				//init dba
				CDBBase dba = new CDBBase(strCurFuWuQiBiaoShi);

				//dba open
				dba.DataAccessManage.Open();

				ds = dba.DataAccessManage.ExecuteDataset(sql, "DW_JiGouKuangJia");

				DataRow dr = null;
				// An empty result takes the insert path, whether it comes from a new record or
				// from an update whose BiaoShi matches no row. The row id comes from
				// GetMaxHangBiaoShi, BiaoShi is set equal to it, and a detached row is created.
				if(ds.Tables[0].Rows.Count < 1)
				{
					lngHangBiaoShi = dba.GetMaxHangBiaoShi("DW_JiGouKuangJia");
					lngBiaoShi = HangBiaoShi;
					dr = ds.Tables[0].NewRow();
					dr["HangBiaoShi"] = lngHangBiaoShi;
					dr["BiaoShi"] = lngBiaoShi;
				}
				else
				{
					dr = ds.Tables[0].Rows[0];
				}

				dr["MingCheng"] = strMingCheng;
				dr["DanWeiQuanCheng"] = strDanWeiQuanCheng;
				// The levels are computed only after the id is settled, because the record's own
				// id is written into them. With no parent, YiJi takes the record's HangBiaoShi and
				// the deeper levels are cleared.
				if(lngPareBiaoShi == -1)
				{
					lngYiJiFenLeiBiaoShi = lngHangBiaoShi;
					lngErJiFenLeiBiaoShi = -1;
					lngSanJiFenLeiBiaoShi = -1;
					lngSiJiFenLeiBiaoShi = -1;
					lngWuJiFenLeiBiaoShi = -1;
					lngLiuJiFenLeiBiaoShi = -1;
				}
				else
				{
					// The parent's stored path is copied, then the record's own BiaoShi goes into
					// the first -1 level after it. Each step needs the level above to be set and
					// not already equal to the record's id, so the id is written once and the
					// chain stops there. For example, with parent 10 (YiJi 10, rest -1) and record
					// 42, ErJi becomes 42 and SanJi stays -1. If the parent row is not found, its
					// levels stay -1, YiJi takes 42 and the record is saved as top-level.
					CDW_JiGouKuangJia temJiGouKuangJia = new CDW_JiGouKuangJia(strCurFuWuQiBiaoShi);
					temJiGouKuangJia.OpenJiGouKuangJia(lngPareBiaoShi);
					lngYiJiFenLeiBiaoShi = temJiGouKuangJia.YiJiFenLeiBiaoShi;
					lngErJiFenLeiBiaoShi = temJiGouKuangJia.ErJiFenLeiBiaoShi;
					lngSanJiFenLeiBiaoShi = temJiGouKuangJia.SanJiFenLeiBiaoShi;
					lngSiJiFenLeiBiaoShi = temJiGouKuangJia.SiJiFenLeiBiaoShi;
					lngWuJiFenLeiBiaoShi = temJiGouKuangJia.WuJiFenLeiBiaoShi;
					lngLiuJiFenLeiBiaoShi = temJiGouKuangJia.LiuJiFenLeiBiaoShi;
					if(lngYiJiFenLeiBiaoShi == -1)
					{
						lngYiJiFenLeiBiaoShi = lngBiaoShi;
					}
					if(lngYiJiFenLeiBiaoShi != -1 && lngYiJiFenLeiBiaoShi != lngBiaoShi && lngErJiFenLeiBiaoShi == -1)
					{
						lngErJiFenLeiBiaoShi = lngBiaoShi;
					}
					if(lngErJiFenLeiBiaoShi != -1 && lngErJiFenLeiBiaoShi != lngBiaoShi && lngSanJiFenLeiBiaoShi == -1)
					{
						lngSanJiFenLeiBiaoShi = lngBiaoShi;
					}
					if(lngSanJiFenLeiBiaoShi != -1 && lngSanJiFenLeiBiaoShi != lngBiaoShi && lngSiJiFenLeiBiaoShi == -1)
					{
						lngSiJiFenLeiBiaoShi = lngBiaoShi;
					}
					if(lngSiJiFenLeiBiaoShi != -1 && lngSiJiFenLeiBiaoShi != lngBiaoShi && lngWuJiFenLeiBiaoShi == -1)
					{
						lngWuJiFenLeiBiaoShi = lngBiaoShi;
					}
					// LiuJi is the last level. If the copied path already fills it, none of these
					// steps fires and the record's own id appears in no level.
					if(lngWuJiFenLeiBiaoShi != -1 && lngWuJiFenLeiBiaoShi != lngBiaoShi && lngLiuJiFenLeiBiaoShi == -1)
					{
						lngLiuJiFenLeiBiaoShi = lngBiaoShi;
					}
					temJiGouKuangJia = null;
				}
				dr["JiLuLeiXing"] = intJiLuLeiXing;
				dr["YiJiFenLeiBiaoShi"] = lngYiJiFenLeiBiaoShi;
				dr["ErJiFenLeiBiaoShi"] = lngErJiFenLeiBiaoShi;
				dr["SanJiFenLeiBiaoShi"] = lngSanJiFenLeiBiaoShi;
				dr["SiJiFenLeiBiaoShi"] = lngSiJiFenLeiBiaoShi;
				dr["WuJiFenLeiBiaoShi"] = lngWuJiFenLeiBiaoShi;
				dr["LiuJiFenLeiBiaoShi"] = lngLiuJiFenLeiBiaoShi;
				dr["XinXiLeiXing"] = intXinXiLeiXing;
				dr["DanWeiDaiMa"] = strDanWeiDaiMa;
				dr["BeiZhu"] = strBeiZhu;
				dr["XianShi"] = intXianShi;
				dr["ShiYongXiTongDanWei"] = intShiYongXiTongDanWei;
				dr["XinXiKuoZhan"] = strXinXiKuoZhan;
				dr["LianJieWangYe"] = strLianJieWangYe;
				dr["XianShiQuanXian"] = strXianShiQuanXian;
				dr["CiXu"] = lngCiXu;
				dr["BanBenHao"] = intBanBenHao;
				dr["BeiYongZi"] = lngBeiYongZi;
				dr["BeiYongZiFu"] = strBeiYongZiFu;

				// Only a row made by NewRow is still detached; a fetched row is already in the
				// table and is changed in place.
				if(dr.RowState == DataRowState.Detached)
				{
					ds.Tables[0].Rows.Add(dr);
				}

				// isNew becomes false only after UpdateDataSet returns without throwing; an
				// exception leaves it as it was.
				dba.DataAccessManage.UpdateDataSet(ds, ds.Tables[0].TableName, ds.Tables[0].TableName);
				isNew = false;
						
				//dba close
				dba.DataAccessManage.Close();
						
				//bclear
				dba.Clear();
				dba = null;

                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
