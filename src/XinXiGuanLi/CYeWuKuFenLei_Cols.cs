/*
 * Queries rows from G_YeWuKuFenLei, wraps each one as a CYeWuKuFenLei and stores it in a Cols
 * collection keyed by the HangBiaoShi text, keeping the fetched DataSet available through ds. Init
 * is the only method that creates the collection, so Count and Clear fail with a null reference
 * until it has run. A row rejected by OpenData, or any exception, resets the state to an empty
 * collection and a null DataSet and comes back as the returned message. An empty return means
 * success, while the lookup, add and remove wrappers turn errors into null or no effect.
 */
using System;
using PRITATO.Command.Collection;
using System.Data;
using Excellence.Framework.Database;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    #region CYeWuKuFenLeis
    /// <summary>
    /// CYeWuKuFenLeis 的摘要说明。
    /// </summary>
    public class CYeWuKuFenLei_Cols
    {
        private Cols _cols = null;//集合
        private DataSet _ds = null;


        private string strCurFuWuQiBiaoShi = "";

        public CYeWuKuFenLei_Cols(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
        }

        #region Count
        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            // Throws if read before Init, because _cols starts as null.
            get { return _cols.Count; }
        }
        #endregion

        #region ds
        /// <summary>
        /// ds
        /// </summary>
        public DataSet ds
        {
            get { return _ds; }
        }
        #endregion

        #region Item
        /// <summary>
        /// Item
        /// </summary>
        public CYeWuKuFenLei Item(int index)
        {
            try
            {
                // Whatever exception the lookup or cast raises is caught and becomes null.
                return (CYeWuKuFenLei)_cols.Item(index);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Item
        /// </summary>
        public CYeWuKuFenLei Item(string key)
        {
            try
            {
                return (CYeWuKuFenLei)_cols.Item(key);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Clear
        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            _ds = null;
            _cols.Clear();
        }
        #endregion

        #region Add
        /// <summary>
        /// Add
        /// </summary>
        public void Add(string key, CYeWuKuFenLei item)
        {
            try
            {
                _cols.Add(key, item);
            }
            catch
            {
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Remove
        /// </summary>
        public void Remove(string key)
        {
            try
            {
                // Failures are swallowed, and nothing is returned, so a caller cannot tell whether
                // a key was actually removed.
                _cols.Remove(key);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Remove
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
        #endregion

        /// <summary>
        /// 查询数据初始化当前类
        /// </summary>
        /// <param name="asFilter">查询过滤字符，不用关键字where，as: " HangBiaoShi like '%S%'"</param>
        /// <param name="asSort">排序字符，不用关键字order by，as: "YeWuKuDaiMa desc"</param>
        public string Init(string asFilter, string asSort)
        {
            string retMessage = "";
            try
            {
                string lsSql = "";

                _cols = new Cols();
                _ds = new DataSet();

                lsSql = "select HangBiaoShi,BiaoShi,YeWuKuDaiMa,JiLuLeiXing,MingCheng,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FuWuQiBiaoShi,CiXu,XianShi,BanBenHao,BeiYongZi,BeiYongZiFu From G_YeWuKuFenLei";
                // asFilter and asSort are appended verbatim after Where and Order By, and ""
                // leaves that clause out. So Init("", "CiXu") reads all rows ordered by CiXu.
                if (asFilter != "")
                    lsSql = lsSql + " Where " + asFilter;
                if (asSort != "")
                    lsSql = lsSql + " Order By " + asSort;

                CDBBase lDB = new CDBBase(strCurFuWuQiBiaoShi);

                lDB.DataAccessManage.Open();
                // Rows are read after the connection closes, from the DataSet alone.
                _ds = lDB.DataAccessManage.ExecuteDataset(lsSql, "G_YeWuKuFenLei");
                lDB.DataAccessManage.Close();
                lDB.Clear();
                lDB = null;


                for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
                {
                    CYeWuKuFenLei item = new CYeWuKuFenLei(strCurFuWuQiBiaoShi);
                    retMessage = item.OpenData(_ds.Tables[0].Rows[i]);
                    // Stopping at the first rejected row and replacing both fields means a failed
                    // Init never leaves some items loaded and others missing.
                    if (retMessage != "")
                    {
                        _cols = new Cols();
                        _ds = null;
                        break;
                    }
                    // HangBiaoShi becomes the string key, so a later Item(string) lookup must use
                    // the same textual form.
                    _cols.Add(item.HangBiaoShi.ToString(), item);
                }
            }
            catch (System.Exception e)
            {
                // Also reached when the connection or query fails. The Cols instance is rebuilt so
                // Count still works after a failed Init.
                _cols = new Cols();
                _ds = null;
                retMessage = e.Message;
            }
            return retMessage;
        }//end Init
    }
    #endregion
}
