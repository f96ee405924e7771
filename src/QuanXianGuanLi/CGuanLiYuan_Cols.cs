/*
 * Loads DW_GuanLiYuan rows into a collection of CGuanLiYuan objects keyed by HangBiaoShi and keeps
 * the raw DataSet beside it. Init must run first, because it is the only code that creates the
 * collection. Until then Count and Clear throw, while Item, Add and Remove catch the error and
 * return null or do nothing. Each object fills itself from its DataRow through OpenData, and any
 * failure leaves the collection empty.
 */
using System;
using System.Data;
using System.Security;
using PRITATO.Command.Collection;

namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
	public class CGuanLiYuan_Cols
	{
		private Cols _cols=null ;
		private DataSet _ds=null ;	
		/// <summary>
		/// Server identifier handed to CDBBase and to every CGuanLiYuan that Init creates.
		/// </summary>
		private string strCurFuWuQiBiaoShi="";

		public CGuanLiYuan_Cols()
		{
			strCurFuWuQiBiaoShi="PRITATO_JALDADOR";
		}
	
		/// <param name="asFuWuQiBiaoShi">服务器标识</param>
		public CGuanLiYuan_Cols(string asFuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi=asFuWuQiBiaoShi;
		}

		public int Count
		{
			get{return _cols.Count;}
		}

		public DataSet ds
		{
			get{return _ds;}
		}

		/// <param name="index">序号</param>
		public CGuanLiYuan Item(int index)
		{
		   try
		   {
			  return (CGuanLiYuan)_cols.Item(index);
		   }
		   catch 
		   {
			  return null;
		   }
		}

		/// <param name="key">关键字段值</param>
		public CGuanLiYuan Item(string key)
		{
		   try
		   {
			  return (CGuanLiYuan)_cols.Item(key);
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

		/// <param name="key">关键字段值</param>
		/// <param name="item">对象实体</param>
		public void Add(string key, CGuanLiYuan item)
		{
		   try
		   {
			  _cols.Add(key,item);
		   }
		   catch 
		   {
		   }
		}

		/// <param name="key">关键字段值</param>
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

		/// <param name="index">序号</param>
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

		/// <param name="asFilter">过滤条件</param>
		/// <param name="asSort">排序条件</param>
		public string Init(string asFilter,string asSort)
		{
			string resultmsg="";
			
			try
			{
				string sql="";

				_cols = new Cols();
				_ds=new DataSet();

				// asFilter and asSort are appended verbatim as Where and Order By clauses, and an
				// empty string leaves that clause out.
				sql="select HangBiaoShi,BiaoShi,ZhuangTai,ShengXiaoZhiShu,ShanChuZhiShu,JiLuQianMing,QianMingXinXi,BeiYongZi,BeiYongZiFu,BanBenHao From DW_GuanLiYuan";
		
				if (asFilter!="")
					sql=sql+" Where "+asFilter;
				if (asSort!="")
					sql=sql+" Order By "+asSort;

                CDBBase db1 = new CDBBase(strCurFuWuQiBiaoShi);
                db1.DataAccessManage.Open();
                _ds = db1.DataAccessManage.ExecuteDataset(sql, "DW_GuanLiYuan");
                db1.DataAccessManage.Close();
                db1.Clear();
                db1 = null;

			    for(int i=0; i<_ds.Tables[0].Rows.Count; i++)
			    {
				  CGuanLiYuan objCGuanLiYuan = new CGuanLiYuan(strCurFuWuQiBiaoShi);
				  resultmsg=objCGuanLiYuan.OpenData(_ds.Tables[0].Rows[i]);
				  // A non-empty message from OpenData stops the loop and discards the rows read so
				  // far. The caller therefore gets every row or none, and this message is
				  // returned.
				  if (resultmsg!="")
				  {
					    _cols = new Cols();
						_ds=null;
				     	break;
				  }
				  _cols.Add(objCGuanLiYuan.HangBiaoShi.ToString(),objCGuanLiYuan);
			    }
			}
		   	catch(Exception e)
		   	{
				_cols = new Cols();
				_ds=null;
				resultmsg= e.Message;
		   	}
		   
		   return resultmsg;
		}
	}
}
