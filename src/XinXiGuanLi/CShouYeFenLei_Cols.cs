using System;
using System.Web;
using System.Data;
using Excellence.Framework.Database;
using PRITATO.Command.Collection;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
    /// <summary>
    /// Holds the G_ShouYeFenLei rows as CShouYeFenLei objects keyed by HangBiaoShi, read from the
    /// server named by the identifier given to the constructor.
    /// </summary>
    public class CShouYeFenLei_Cols
    {
        private PRITATO.Command.Collection.Cols _cols=null;
        private DataSet _ds = null;
        private string strCurFuWuQiBiaoShi = "";

        public CShouYeFenLei_Cols(string asFuWuQiBiaoShi)
        {
            strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
        }
        //属性

            public int Count
            {
                    get 
                    { 
                         // _cols exists only after Init, so Count and Clear throw
                         // NullReferenceException before it.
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
            public CShouYeFenLei Item(int index)
            {
                // Any failed lookup returns null instead of throwing, including a bad index, an
                // unknown key or a call before Init.
                try
                {
                    return (CShouYeFenLei)_cols.Item(index);
                }
                catch
                {
                    return null;
                }
            }
            public CShouYeFenLei Item(string key)
                {
                  try
                  {
                        return (CShouYeFenLei)_cols.Item(key);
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
                public void Add(string key,CShouYeFenLei item)
                {
                    // Failures are swallowed, so a rejected item is simply not added.
                    try
                    {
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
                            "HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FangWenRenShu,JiLuLeiXing,MingCheng,FuWuQiBiaoShi,BiaoMingCheng,LianJieDiZhi,FenLeiWenJian,LanMuWenJian,ShengChengShuDiZhi,MoRenShuDiZhi,MoRenLieBiaoDiZhi,DaoHangBiaoShi,ShiFouJiaMi,KuangJiaMoShi,CiXu,TuBiao,XinXiLeiXing,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,ZiFuCanShu,DaKaiFangShi,XianShi,XianShiQuanXian,BangZhuBiaoShi,GuanJianCi,QiRiQi From G_ShouYeFenLei";

                        // An empty string skips the clause. Any other text is inserted into the
                        // SQL as written and must be a complete expression.
                        if (asFilter != "") strSql = strSql + " Where " + asFilter;
                        if (asSort != "") strSql = strSql + " Order By " + asSort;

                        CDBBase objDBBase = new CDBBase(strCurFuWuQiBiaoShi);
                        objDBBase.DataAccessManage.Open();
                        _ds = objDBBase.DataAccessManage.ExecuteDataset(strSql, "G_ShouYeFenLei");
                        objDBBase.DataAccessManage.Close();
                        objDBBase.Clear();
                        objDBBase = null;
                        // The rows are read after the connection has closed, from the DataSet
                        // already filled.
                        for (int i=0;i<_ds.Tables[0].Rows.Count;i++)
                        {
                            CShouYeFenLei objCShouYeFenLei = new CShouYeFenLei(strCurFuWuQiBiaoShi);
                            strReturn = objCShouYeFenLei.OpenData(_ds.Tables[0].Rows[i]);
                            // A single row that fails OpenData empties the collection, nulls ds
                            // and returns that row's message. Partly loaded results are never
                            // kept.
                            if (strReturn != "")
                            {
                                _cols = new PRITATO.Command.Collection.Cols();
                                _ds = null;
                                break;
                            }
                            // Keyed by HangBiaoShi as text, so Item(string) and Remove(string)
                            // take that value.
                            _cols.Add(objCShouYeFenLei.HangBiaoShi.ToString(), objCShouYeFenLei);
                        }
                   }
                    catch (Exception ex)
                    {
                        // Any exception leaves the same state as an OpenData failure, with the
                        // exception message returned.
                        _cols = new PRITATO.Command.Collection.Cols();
                        _ds = null;
                        strReturn = ex.Message;
                    }
                    // An empty string means every row loaded.
                    return strReturn;
                }
    }
}
