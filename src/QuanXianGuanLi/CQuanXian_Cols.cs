/*
 * Loads rows of the G_QuanXian table from the server named at construction into a keyed collection
 * of CQuanXian objects and keeps the raw DataSet alongside. Init builds the query from optional
 * filter and sort text, fills the DataSet, turns each row into a CQuanXian through its OpenData,
 * and keys it by HangBiaoShi. Init must run before Count, Clear, Add or Remove, because the
 * collection is created only there. Lookups and edits swallow errors: Item returns null, and Add
 * or Remove do nothing visible on failure.
 */
using System;
using System.Web;
using System.Data;
using Excellence.Framework.Database;
using PRITATO.Command.Collection;

namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
    public class CQuanXian_Cols
    {
        /// <summary>
        /// Created by Init, and replaced with an empty collection whenever Init fails.
        /// </summary>
        private PRITATO.Command.Collection.Cols _cols=null;
        /// <summary>
        /// Holds the result of the last Init; Clear and a failed Init set it to null.
        /// </summary>
        private DataSet _ds = null;
        /// <summary>
        /// Server identifier passed to CDBBase and to each CQuanXian built from a row.
        /// </summary>
        private string strCurFuWuQiBiaoShi = "";

        public CQuanXian_Cols(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
        }
        //属性

            public int Count
            {
                    get 
                    { 
                         return _cols.Count;  
                    }
            }
        
            public DataSet ds
            {
                get 
                {
                    return _ds;
                }
            }
        //索引器
            public CQuanXian Item(int index)
            {
                try
                {
                    // An out-of-range index or a failed cast is caught and reported as null.
                    return (CQuanXian)_cols.Item(index);
                }
                catch
                {
                    return null;
                }
            }
            public CQuanXian Item(string key)
                {
                  try
                  {
                        // An unknown key or a failed cast is caught and reported as null.
                        return (CQuanXian)_cols.Item(key);
                       }
                       catch
                  {
                       return null;
                       }
                 }
        //清空集合
                public void Clear()
                {
                    _ds = null;
                    _cols.Clear();
                }
            //添加
                public void Add(string key,CQuanXian item)
                {
                    try
                    {
                        // Any exception from Cols.Add is swallowed, so a failed add is not
                        // reported to the caller.
                        _cols.Add(key,item);
                    }
                    catch
                    {
                    }
                }
        //删除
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

                public string Init(string asFilter, string asSort)
                {
                    string strReturn ="";
                    try
                    {
                        string strSql = "";
                        _cols = new PRITATO.Command.Collection.Cols();
                        _ds = new DataSet();

                        strSql = "select " +
                            "HangBiaoShi,QuanXianBiaoShi,LeiBieBiaoShi,DuiXiangBiaoShi,DuiXiangJieDianBiaoShi,DuiXiangLeiXing,DuiXiangJiBie,CiXu,KaiShiRiQi,JieShuRiQi,BanBenHao,BeiYongZiFu,BeiYongZi,ShiFouShengXiao,XiangGuanRenBiaoShi,CaoZuoFangShi,QianMingXinXi From G_QuanXian";

                        // An empty string leaves the clause out; otherwise the text is inserted
                        // verbatim, so callers must pass valid SQL fragments.
                        if (asFilter != "") strSql = strSql + " Where " + asFilter;
                        if (asSort != "") strSql = strSql + " Order By " + asSort;

                        CDBBase objDBBase = new CDBBase(strCurFuWuQiBiaoShi);
                        // The connection stays open only for the query and is closed before any
                        // row is turned into an object.
                        objDBBase.DataAccessManage.Open();
                        _ds = objDBBase.DataAccessManage.ExecuteDataset(strSql,"G_QuanXian");
                        objDBBase.DataAccessManage.Close();
                        objDBBase.Clear();
                        objDBBase = null;
                        for (int i=0;i<_ds.Tables[0].Rows.Count;i++)
                        {
                            CQuanXian objCQuanXian = new CQuanXian(strCurFuWuQiBiaoShi);
                            // A non-empty result from OpenData is treated as an error: it empties
                            // the collection, nulls the DataSet, stops the loop and becomes Init's
                            // return value.
                            strReturn = objCQuanXian.OpenData(_ds.Tables[0].Rows[i]);
                            if (strReturn != "")
                            {
                                _cols = new PRITATO.Command.Collection.Cols();
                                _ds = null;
                                break;
                            }
                            // Keys are the row's HangBiaoShi as text, so Item(string) expects that
                            // value.
                            _cols.Add(objCQuanXian.HangBiaoShi.ToString(), objCQuanXian);
                        }
                   }
                    catch (Exception ex)
                    {
                        // On an exception the collection is left empty rather than null, so Count
                        // still works afterwards; the message is returned, while success returns
                        // "".
                        _cols = new PRITATO.Command.Collection.Cols();
                        _ds = null;
                        strReturn = ex.Message;
                    }
                    return strReturn;
                }
    }
}
