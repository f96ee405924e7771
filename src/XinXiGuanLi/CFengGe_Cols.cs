/*
 * Loads rows of the G_FengGe table into a keyed collection of CFengGe objects and keeps the raw
 * DataSet alongside it. Init must run before Count or Clear, because the collection is only
 * created there. Init builds a select with an optional filter and sort and fills the DataSet
 * through the server identifier given to the constructor. It then turns each row into a CFengGe
 * keyed by its HangBiaoShi. Errors come back as a returned message, and the collection is reset.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using PRITATO.Command;
using PRITATO.Command.Collection;
using PRITATO.DataAccess;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
	/// <summary>
	///临时表-对象ManageStructureInfo 的摘要说明
	/// </summary>
	public class CFengGe_Cols
	{
		/// <summary>
		/// Stays null until Init runs.
		/// </summary>
		private Cols _cols=null;
		private DataSet _ds=null;
		/// <summary>
		/// Server identifier passed to each CDBBase and CFengGe that Init creates.
		/// </summary>
		private string strCurFuWuQiBiaoShi="";

        public CFengGe_Cols(string asFuWuQiBiaoShi)
		{
            strCurFuWuQiBiaoShi=asFuWuQiBiaoShi;
		}

        /// <summary>
        /// 个数
        /// </summary>
		public int Count
		{
			get
			{
				return this._cols.Count;
			}
		}

		public DataSet ds
		{
			get
			{
				return _ds;
			}
		}

        /// <summary>
        /// 按索引取值
        /// </summary>
        /// <param name="index">索引</param>
		public CFengGe Item(int index)
		{
			try
			{
                // Any exception from the lookup or the cast yields null instead of propagating.
                return (CFengGe)this._cols.Item(index);
			}
			catch
			{
				return null;
			}
		}

        /// <summary>
        /// 按关键字取值
        /// </summary>
        /// <param name="key">关键字</param>
		public CFengGe Item(string key)
		{
			try
			{
                return (CFengGe)this._cols.Item(key);
			}
			catch
			{
				return null;
			}
		}

        /// <summary>
        /// 清空集合
        /// </summary>
		public void Clear()
		{
			_ds=null;
			this._cols.Clear();
		}

        /// <summary>
        /// 增加一个新的对象
        /// </summary>
        /// <param name="key">关键字</param>
        /// <param name="item">对象</param>
		public void Add(string key,CFengGe item)
		{
			try
			{
				// Any exception from the underlying Add is swallowed, so the caller gets no
				// signal.
				this._cols.Add(key,item);
			}
			catch
			{

			}
		}

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="key">关键字</param>
		public void Remove(string key)
		{
			try
			{
				this._cols.Remove(key);
			}
			catch
			{

			}
		}

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="index">索引</param>
		public void Remove(int index)
		{
			try
			{
				this._cols.Remove(index);
			}
			catch
			{

			}
		}

		/// <summary>
		/// 由sql语句产生集合
		/// </summary>
        /// <param name="asFilter">条件</param>
        /// <param name="asSort">排序</param>
		/// <returns></returns>
		public string Init(string asFilter,string asSort)
		{
			// An empty string means success; otherwise it holds the error message.
			string strTempOut="";
			try
			{
				string sqlStr="";
				_cols=new Cols();
				_ds=new DataSet();
				sqlStr="select HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,MoRenBiaoShi,WenJianMingCheng,WenDangNeiRong,XianShi,CiXu,BanBenHao,BeiYongZiFu,BeiYongZi From G_FengGe";
				// Filter and sort are appended verbatim, and empty strings skip the clause; for
				// example, a sort of "CiXu" gives "... Order By CiXu".
				if(asFilter!="")
					sqlStr=sqlStr+" Where "+asFilter;
				if(asSort!="")
					sqlStr=sqlStr+" Order By "+asSort;
				CDBBase	objDBBase=new CDBBase(strCurFuWuQiBiaoShi);
				objDBBase.DataAccessManage.Open();
				_ds=objDBBase.DataAccessManage.ExecuteDataset(sqlStr,"G_FengGe");
				objDBBase.DataAccessManage.Close();
				objDBBase.Clear();
				objDBBase=null;
				for(int i=0;i<_ds.Tables[0].Rows.Count;i++)
				{
                    CFengGe objFengGe = new CFengGe(strCurFuWuQiBiaoShi);
                    strTempOut = objFengGe.OpenData(_ds.Tables[0].Rows[i]);
					// A nonempty message from OpenData discards every row added so far and nulls
					// ds.
					if(strTempOut!="")
					{
						_cols=new Cols();
						_ds =null;
						break;
					}
					else
					{
                        // Keyed by HangBiaoShi as text; a row value of 7 gives the key "7".
                        this._cols.Add(objFengGe.HangBiaoShi.ToString(), objFengGe);
					}
				}
			}
			catch(Exception e)
			{
				// Any exception leaves an empty collection and a null ds, and returns the message.
				_cols=new Cols();
				_ds =null;
				strTempOut=e.Message;
			}
			return strTempOut;
		}	
	}
}
