/*
 * Holds a serializable user record whose unit and unit-node ids run six levels deep, a reader that
 * tells whether a status code in G_XiTongKongZhi is switched on, and a keyed collection that loads
 * G_XiTongDaiMa rows into CXiTongDaiMa objects. The user record is plain state: its ids start at
 * -1 to mean unset, and the two Last properties walk down from level six to report the deepest
 * level that is set. Each database class opens a CDBBase for a server key, runs one query, then
 * closes and clears it. CXiTongDaiMa_Cols.Init must run first, because the inner collection is
 * only created there.
 */
using System;
using System.Data;
using PRITATO.MiMaFuWu.Client;
using PRITATO.DataAccess;
using PRITATO.JALDADOR.Manager.XinXiGuanLi;


#region 用户对象
namespace PRITATO.JALDADOR.Manager.Common
{
	/// <summary>
	/// User state with no database access of its own; any field a caller never sets keeps the
	/// default given below.
	/// </summary>
	[Serializable]
	public class CUserObject
	{
		/// <summary>
		/// A value of -1 marks an id as not yet assigned.
		/// </summary>
		long lngYongHuBiaoShi=-1;
        long lngYongHuJieDianBiaoShi=-1;
        long lngYongHuJiLuLeiXing=-1;
		string strYongHuMingCheng="";
		string strYongHuDenLuMingCheng="";
		string strYongHuZhiWu="";
		string strYongHuMiMa="";
		/// <summary>
		/// Clearance level starts at 0 rather than -1.
		/// </summary>
		long lngYongHuMiJi=0;
		string strYongHuBuMeng="";
		//====================
		long lngYiJiDanWeiBiaoShi=-1;
		/// <summary>
		/// Levels two to six of the unit ids also start at -1, and LastDanWeiBiaoShi reads -1 as an
		/// empty level.
		/// </summary>
		long lngErJiDanWeiBiaoShi=-1;
		long lngSanJiDanWeiBiaoShi=-1;
		long lngSiJiDanWeiBiaoShi=-1;
		long lngWuJiDanWeiBiaoShi=-1;
		long lngLiuJiDanWeiBiaoShi=-1;

		/// <summary>
		/// Unit-node ids use the same six levels and the same -1 marker, and
		/// LastDanWeiJieDianBiaoShi reads them.
		/// </summary>
		long lngYiJiDanWeiJieDianBiaoShi=-1;
		long lngErJiDanWeiJieDianBiaoShi=-1;
		long lngSanJiDanWeiJieDianBiaoShi=-1;
		long lngSiJiDanWeiJieDianBiaoShi=-1;
		long lngWuJiDanWeiJieDianBiaoShi=-1;
		long lngLiuJiDanWeiJieDianBiaoShi=-1;

		//====================
		string strDengLuFangShi=null;
		/// <summary>
		/// Login type starts at 0 while its description and the login mode text start as null.
		/// </summary>
		int intLoginType=0;
		string strLoginTypeMiaoShu=null;

		long lngDengCuoCiShuoXianZhi=5;//最大登录错误
		/// <summary>
		/// The login error count is kept as a string and stays null until set.
		/// </summary>
		string lngDengCuoCiShu=null;

		//===================

		public CUserObject()
		{

		}

		#region 公开属性

		public long YongHuBiaoShi
		{
			get { return lngYongHuBiaoShi;}
			set { lngYongHuBiaoShi=value;}
		}

		public long YongHuJieDianBiaoShi
		{
			get { return lngYongHuJieDianBiaoShi;}
			set { lngYongHuJieDianBiaoShi=value;}
		}

        /// <summary>
        /// 用户记录类型
        /// </summary>
        public long YongHuJiLuLeiXing
        {
            get { return lngYongHuJiLuLeiXing; }
            set { lngYongHuJiLuLeiXing = value; }
        }
        
		/// <summary>
		/// 用户名称
		/// </summary>
		public string YongHuMingCheng
		{
			get { return strYongHuMingCheng;}
			set { strYongHuMingCheng=value;}
		}
		/// <summary>
		/// 用户登录名称
		/// </summary>
		public string YongHuDenLuMingCheng
		{
			get { return strYongHuDenLuMingCheng;}
			set { strYongHuDenLuMingCheng=value;}
		}
		/// <summary>
		/// 用户职务
		/// </summary>
		public string YongHuZhiWu
		{
			get { return strYongHuZhiWu;}
			set { strYongHuZhiWu=value;}
		}
		/// <summary>
		/// 用户密码
		/// </summary>
		public string YongHuMiMa
		{
			get { return strYongHuMiMa;}
			set { strYongHuMiMa=value;}
		}
		/// <summary>
		/// 用户密级
		/// </summary>
		public long YongHuMiJi
		{
			get { return lngYongHuMiJi;}
			set { lngYongHuMiJi=value;}
		}
		/// <summary>
		/// 用户部门
		/// </summary>
		public string YongHuBuMeng
		{
			get { return strYongHuBuMeng;}
			set { strYongHuBuMeng=value;}
		}
		
		/// <summary>
		/// 登录方式
		/// </summary>
		public string DengLuFangShi
		{
			get{return strDengLuFangShi;}
			set{strDengLuFangShi=value;}
		}
		
		/// <summary>
		/// 登录类型
		/// </summary>	
		public int LoginType
		{
			get{return intLoginType;}
			set{intLoginType=value;}
		}
		
		/// <summary>
		/// 登录类型描述
		/// </summary>	
		public string LoginTypeMiaoShu
		{
			get{return strLoginTypeMiaoShu;}
			set{strLoginTypeMiaoShu=value;}
		}

		/// <summary>
		/// 登录错误次数
		/// </summary>
		public string DengCuoCiShu
		{
			get{return lngDengCuoCiShu;}
			set{lngDengCuoCiShu=value;}
		}

		//==================

		/// <summary>
		/// 一级单位标识
		/// </summary>
		public long YiJiDanWeiBiaoShi
		{
			get{return lngYiJiDanWeiBiaoShi;}
			set{lngYiJiDanWeiBiaoShi=value;}
		}
		/// <summary>
		/// 二级单位标识
		/// </summary>
		public long ErJiDanWeiBiaoShi
		{
			get{return lngErJiDanWeiBiaoShi;}
			set{lngErJiDanWeiBiaoShi=value;}
		}
		/// <summary>
		/// 三级单位标识
		/// </summary>
		public long SanJiDanWeiBiaoShi
		{
			get{return lngSanJiDanWeiBiaoShi;}
			set{lngSanJiDanWeiBiaoShi=value;}
		}
		/// <summary>
		/// 四级单位标识
		/// </summary>
		public long SiJiDanWeiBiaoShi
		{
			get{return lngSiJiDanWeiBiaoShi;}
			set{lngSiJiDanWeiBiaoShi=value;}
		}
		/// <summary>
		/// 五级单位标识
		/// </summary>
		public long WuJiDanWeiBiaoShi
		{
			get{return lngWuJiDanWeiBiaoShi;}
			set{lngWuJiDanWeiBiaoShi=value;}
		}
		/// <summary>
		/// 六级单位标识
		/// </summary>
		public long LiuJiDanWeiBiaoShi
		{
			get{return lngLiuJiDanWeiBiaoShi;}
			set{lngLiuJiDanWeiBiaoShi=value;}
		}

		/// <summary>
		/// 一级单位节点标识
		/// </summary>
		public long YiJiDanWeiJieDianBiaoShi
		{
			get{return lngYiJiDanWeiJieDianBiaoShi;}
			set{lngYiJiDanWeiJieDianBiaoShi=value;}
		}
		/// <summary>
		/// 二级单位节点标识
		/// </summary>
		public long ErJiDanWeiJieDianBiaoShi
		{
			get{return lngErJiDanWeiJieDianBiaoShi;}
			set{lngErJiDanWeiJieDianBiaoShi=value;}
		}
		/// <summary>
		/// 三级单位节点标识
		/// </summary>
		public long SanJiDanWeiJieDianBiaoShi
		{
			get{return lngSanJiDanWeiJieDianBiaoShi;}
			set{lngSanJiDanWeiJieDianBiaoShi=value;}
		}
		/// <summary>
		/// 四级单位节点标识
		/// </summary>
		public long SiJiDanWeiJieDianBiaoShi
		{
			get{return lngSiJiDanWeiJieDianBiaoShi;}
			set{lngSiJiDanWeiJieDianBiaoShi=value;}
		}
		/// <summary>
		/// 五级单位节点标识
		/// </summary>
		public long WuJiDanWeiJieDianBiaoShi
		{
			get{return lngWuJiDanWeiJieDianBiaoShi;}
			set{lngWuJiDanWeiJieDianBiaoShi=value;}
		}
		/// <summary>
		/// 六级单位节点标识
		/// </summary>
		public long LiuJiDanWeiJieDianBiaoShi
		{
			get{return lngLiuJiDanWeiJieDianBiaoShi;}
			set{lngLiuJiDanWeiJieDianBiaoShi=value;}
		}
		/// <summary>
		/// 最后一级单位节点标识
		/// </summary>
		public long LastDanWeiJieDianBiaoShi
		{
			// Returns the deepest node id that is not -1, checking levels six down to two. For
			// example, with levels one to three set to 10, 20 and 30 and the rest -1, the result
			// is 30. Level one is returned without a check, so it gives -1 when nothing is set. A
			// gap such as level two unset with level three set still returns level three.
			get
			{
				if (lngLiuJiDanWeiJieDianBiaoShi!=-1)
					return lngLiuJiDanWeiJieDianBiaoShi;
				else if (lngWuJiDanWeiJieDianBiaoShi!=-1)
					return lngWuJiDanWeiJieDianBiaoShi;
				else if (lngSiJiDanWeiJieDianBiaoShi!=-1)
					return lngSiJiDanWeiJieDianBiaoShi;
				else if (lngSanJiDanWeiJieDianBiaoShi!=-1)
					return lngSanJiDanWeiJieDianBiaoShi;
				else if (lngErJiDanWeiJieDianBiaoShi!=-1)
					return lngErJiDanWeiJieDianBiaoShi;
				else
					return lngYiJiDanWeiJieDianBiaoShi;
			}
		}
		
		/// <summary>
		/// 最后一级单位标识
		/// </summary>
		public long LastDanWeiBiaoShi
		{
			get
			{
				// Same deepest-level search as LastDanWeiJieDianBiaoShi, but over the unit ids:
				// level six first, falling back to level one, which may itself be -1.
				if (lngLiuJiDanWeiBiaoShi!=-1)
					return lngLiuJiDanWeiBiaoShi;
				else if (lngWuJiDanWeiBiaoShi!=-1)
					return lngWuJiDanWeiBiaoShi;
				else if (lngSiJiDanWeiBiaoShi!=-1)
					return lngSiJiDanWeiBiaoShi;
				else if (lngSanJiDanWeiBiaoShi!=-1)
					return lngSanJiDanWeiBiaoShi;
				else if (lngErJiDanWeiBiaoShi!=-1)
					return lngErJiDanWeiBiaoShi;
				else
					return lngYiJiDanWeiBiaoShi;
			}
		}

		#endregion

	}
}
#endregion

namespace PRITATO.JALDADOR.Manager.XiTongGuanLi
{
	/// <summary>
	/// 系统控制
	/// </summary>
	public class CXiTongKongZhis
	{		
		private string strCurFuWuQiBiaoShi="";
		
		public CXiTongKongZhis()
		{
			// The server key is fixed here, so every status query goes to the PRITATO_JALDADOR
			// connection.
			strCurFuWuQiBiaoShi="PRITATO_JALDADOR";
		}
		/// <summary>
		/// Returns true only when the first matching row's ZhuangTai text is exactly "1". No row,
		/// any other value, or any exception all give false.
		/// </summary>
		public bool GetXiTongZhuangTai(string asDaiMa) {
            bool   retVal = false;
            CDBBase objDB = new CDBBase(strCurFuWuQiBiaoShi);
			try{
                objDB.DataAccessManage.Open();
                // Doubling single quotes keeps the code inside the string literal, and a null code
                // is queried as an empty one.
                string strSQL = "Select ZhuangTai From G_XiTongKongZhi Where ZhuangTaiDaiMa='" + (asDaiMa ?? "").Replace("'", "''") + "'";
                DataSet ds = objDB.DataAccessManage.ExecuteDataset(strSQL);
                // A DataSet with no tables would throw on Tables[0], and the catch block below
                // then turns that into false.
                if (ds != null && ds.Tables[0].Rows.Count>0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString() == "1")
                    {
                        retVal = true;
                    }
                }
				objDB.DataAccessManage.Close();		
				objDB.Clear();
				objDB=null;
			}catch{
				// The failure path rolls back, closes and clears the connection before reporting
				// false.
				objDB.DataAccessManage.RollBackTransaction();
				objDB.DataAccessManage.Close();		
				objDB.Clear();
				objDB=null;
				retVal=false;
			}
			return retVal;
		}
	}
}
#region 系统代码对象集
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    /// <summary>
    /// 系统代码对象集
    /// </summary>
    public class CXiTongDaiMa_Cols
    {
        /// <summary>
        /// Stays null until Init, so Count and Clear need Init first. Add and Remove swallow the
        /// resulting error and do nothing.
        /// </summary>
        private PRITATO.Command.Collection.Cols _cols = null;
        /// <summary>
        /// Holds the rows from the last successful Init, and is null after a failed Init or after
        /// Clear.
        /// </summary>
        private DataSet _ds = null;
        private string strCurFuWuQiBiaoShi = "";

        /// <summary>
        /// The server key is passed on to every CXiTongDaiMa that Init builds.
        /// </summary>
        public CXiTongDaiMa_Cols(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
        }

        public int Count
        {
            get
            {
                return _cols.Count;
            }
        }

        public DataSet ds
        {
            get { return _ds; }
        }

        /// <summary>
        /// A lookup or cast failure gives null instead of an exception, so callers test for null.
        /// </summary>
        public CXiTongDaiMa Item(int index)
        {
            try
            {
                return (CXiTongDaiMa)_cols.Item(index);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Key lookup with the same null-on-failure rule. Keys are row ids as text, as written by
        /// Init.
        /// </summary>
        public CXiTongDaiMa Item(string key)
        {
            try
            {
                return (CXiTongDaiMa)_cols.Item(key);
            }
            catch
            {
                return null;
            }
        }

        public void Clear()
        {
            _ds = null;
            _cols.Clear();
        }

        /// <summary>
        /// Any exception from the inner collection is swallowed, so a rejected add leaves no trace
        /// and reports nothing.
        /// </summary>
        public void Add(string key, CXiTongDaiMa item)
        {
            try
            {
                _cols.Add(key, item);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removal by key, with any error ignored.
        /// </summary>
        public void Remove(string key)
        {
            try
            {
                _cols.Remove(key);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removal by position, with any error ignored.
        /// </summary>
        public void Remove(int index)
        {
            try
            {
                _cols.Remove(index);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取值
        /// </summary>
        public string Init(string asFilter, string asSort)
        {
            // An empty string means success, and any other value is the error message that stopped
            // the load.
            string retVal = "";
            try
            {
                string sqlstr = "";
                this._cols = new PRITATO.Command.Collection.Cols();
                this._ds = new DataSet();
                sqlstr = "select HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,DaiMaZiFu,DaiMaBiaoShi,MingCheng,MingChengKuoZhan,JiaMiLeiXing,BanBenHao,BeiYongZiFu,BeiYongZi,XinXiLeiXing,XinXiKuoZhan,LianJieWangYe,XianShi,DanWeiBiaoShi,DanWeiMingCheng,GuoJiaBiaoShi,GuoJiaMingCheng,CiShuoMing,ZhengDangXingZhiDaiMa,ZhengDangXingZhiMingCheng,ZhengDangDiWeiDaiMa,ZhengDangDiWeiMingCheng,XianShiQuanXian " +
                        "From G_XiTongDaiMa";
                // The filter and sort are pasted in verbatim as WHERE and ORDER BY text, and an
                // empty string skips the clause. A null argument is not equal to "", so it leaves
                // a bare keyword and the query error comes back as the message.
                if (asFilter != "") sqlstr = sqlstr + " Where " + asFilter;
                if (asSort != "") sqlstr = sqlstr + " Order By " + asSort;
                CDBBase objDB = new CDBBase(strCurFuWuQiBiaoShi);
                objDB.DataAccessManage.Open();
                // The result table is named G_XiTongDaiMa, and it is the Tables[0] the loop below
                // reads.
                _ds = objDB.DataAccessManage.ExecuteDataset(sqlstr, "G_XiTongDaiMa");
                objDB.DataAccessManage.Close();
                objDB.Clear();
                objDB = null;
                // Each row becomes its own CXiTongDaiMa, filled by OpenData from that row.
                for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
                {
                    CXiTongDaiMa cXiTongDaiMa = new CXiTongDaiMa(strCurFuWuQiBiaoShi);
                    retVal = cXiTongDaiMa.OpenData(_ds.Tables[0].Rows[i]);
                    // The first non-empty message from OpenData stops the load, drops every object
                    // already added and nulls the DataSet, so the collection is never partly
                    // filled.
                    if (retVal != "")
                    {
                        _cols = new PRITATO.Command.Collection.Cols();
                        _ds = null;
                        break;
                    }
                    // Items are keyed by their HangBiaoShi as text, so a row id of 42 is found
                    // later with Item("42").
                    _cols.Add(cXiTongDaiMa.HangBiaoShi.ToString(), cXiTongDaiMa);
                }
            }
            catch (Exception e)
            {
                // On any exception the collection is reset to empty, so Count reports 0, the
                // DataSet is nulled and the message is returned.
                _cols = new PRITATO.Command.Collection.Cols();
                _ds = null;
                retVal = e.Message;
            }
            return retVal;
        }
    }
}
#endregion
