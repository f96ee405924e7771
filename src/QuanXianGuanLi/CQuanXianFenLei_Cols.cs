/*
 * Loads rows of G_QuanXianFenLei into CQuanXianFenLei objects kept in a keyed collection, and
 * turns a fixed four-slot record set into XML bytes and back. Init creates the collection, runs
 * the query and keys each item by its HangBiaoShi. Count, Item, Add, Remove and Clear use the
 * collection Init creates, so Init must run first. SumFieldsChange returns 1 on success and 0
 * after writing any exception to the console.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using PRITATO.Command.Collection;

namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{

	//GCJS_QXFL 权限分类扩展数据域
	[Serializable]
	public class RecItem
	{
		public int BiaoShi;  // 操作人标识
		public DateTime dt; // 操作时间
		public byte[] byteSign; // 签名值
		public byte[] byteCert; // 数字证书

		public RecItem()
		{
			BiaoShi = 0;
			dt = DateTime.Now;
			byteSign = null;
			byteCert = null;
		}
	}
	[Serializable]
	public class SumFields
	{
		public RecItem[] items;
		public SumFields()
		{
			// The constructor fills all four slots, so ToString can index items without null
			// checks unless items is reassigned.
			items = new RecItem[4];
			for (int i = 0; i < 4; i++)
				items[i] = new RecItem();
		}

		/// <summary>
		/// Joins the four slots with "|", each as BiaoShi plus a comma and, unless dt is
		/// DateTime.MinValue, the time as yyyy-MM-dd HH:mm:ss. Four slots with BiaoShi 0 and dt at
		/// MinValue give "0,|0,|0,|0,".
		/// </summary>
		public string ToString()
		{
			string s = "";
			for (int i = 0; i < 4; i++)
			{
				if (s != "")
					s += "|";
				s += items[i].BiaoShi.ToString() + ",";
				if (items[i].dt != DateTime.MinValue)
					s += items[i].dt.ToString("yyyy-MM-dd HH:mm:ss");
			}
			return s;
		}
	}

	public class SumFieldsChange
	{
		public int Serialize(SumFields sum, ref Byte[] byteSum)
		{
			try
			{
				System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(SumFields));
				MemoryStream s = new MemoryStream();
				System.IO.Stream stream = s;
				// Serializing leaves the position at the end, so the stream is rewound before its
				// bytes are copied into byteSum.
				x.Serialize(stream, sum);
				byteSum = new Byte[stream.Length];
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				stream.Read(byteSum, 0, (int)stream.Length) ;
				stream.Close();
			}
			catch (Exception ex)
			{
				Console.Write(ex.ToString());
				return 0;
			}
			return 1;
		}

		public int Deserialize(ref SumFields sum, Byte[] byteSum)
		{
			try
			{
				System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(SumFields));
				MemoryStream s = new MemoryStream();
				System.IO.Stream stream = s;
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				// Writing moves the position to the end, and the second Seek rewinds it so
				// Deserialize reads from the first byte. A null byteSum throws and ends in the 0
				// return.
				stream.Write(byteSum, 0, byteSum.Length);
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				sum = (SumFields)(x.Deserialize(stream));
				stream.Close();
			}
			catch (Exception ex)
			{
				Console.Write(ex.ToString());
				return 0;
			}
			return 1;
		}
	}


	public class CQuanXianFenLei_Cols
	{
		private PRITATO.Command.Collection.Cols _cols = null;
		
		private DataSet _ds = null ;
		
		private string strCurFuWuQiBiaoShi = "";
		
		public CQuanXianFenLei_Cols(string asFuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = asFuWuQiBiaoShi ;
		}

		public int Count
		{
			get { return _cols.Count; }
		}
		
		public DataSet ds
		{
			get{ return _ds ; }
		}

		//VB
		public CQuanXianFenLei Item(int index)
		{
			try
			{
				// Any exception from the lookup or the cast becomes a null result.
				return (CQuanXianFenLei)_cols.Item(index) ;
			}
			catch
			{
				return null;
			}
		}

		//VB
		public CQuanXianFenLei Item(string key)
		{
			try
			{
				return (CQuanXianFenLei)_cols.Item(key) ;
			}
			catch
			{
				return null;
			}
		}

		public void Clear()
		{
			_ds = null ;
			_cols.Clear();
		}

		public void Add(string key, CQuanXianFenLei item)
		{
			try
			{
				_cols.Add(key, item);
			}
			catch
			{}
		}

		public void Remove(string key)
		{
			try
			{
				_cols.Remove(key);
			}
			catch
			{}
		}

		public void Remove(int index)
		{
			try
			{
				_cols.Remove(index);
			}
			catch
			{}
		}

        public string Init(string asFilter, string asSort)
        {
            //s
            string s = "";

            try
            {
                //sql
				string sql = "";

				//col
				_cols = new PRITATO.Command.Collection.Cols();
				_ds = new DataSet() ;

				// asFilter and asSort are appended verbatim after Where and Order By, and an empty
				// string omits that clause.
				sql = "select HangBiaoShi,BiaoShi,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,JiLuLeiXing,CiXu,FenLeiDaiMa,FenLeiBiaoShi,MingCheng,XinXiLeiXing,XinXiKuoZhan,BanBenHao,BeiYongZiFu,BeiYongZi,XianShi,XianShiQuanXian,QianMingXinXi From G_QuanXianFenLei";
				//过滤条件
				if(asFilter != "")
					sql = sql + " Where " + asFilter ;
				//排序
				if(asSort != "")
					sql = sql + " Order By " + asSort ;

                //init dba
                CDBBase dba = new CDBBase(strCurFuWuQiBiaoShi);

                //dba open
                dba.DataAccessManage.Open();

                _ds = dba.DataAccessManage.ExecuteDataset(sql, "G_QuanXianFenLei");
						
				//dba close
				dba.DataAccessManage.Close();
						
				//bclear
				dba.Clear();
				dba = null;
						
                // The first row whose OpenData returns a message stops the loop, empties the
                // collection, drops the DataSet and returns that message, so callers get either
                // all rows or none.
                for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
                {
					CQuanXianFenLei weiGuiCuoShi = new CQuanXianFenLei(strCurFuWuQiBiaoShi);

					s = weiGuiCuoShi.OpenData(_ds.Tables[0].Rows[i]) ;
					if(s != "")
					{
						_cols = new PRITATO.Command.Collection.Cols();
						_ds = null ;
						break ;
					}
							
					_cols.Add(weiGuiCuoShi.HangBiaoShi.ToString(), weiGuiCuoShi);
						
				}

				return s;
			}
			catch (Exception e)
			{
				// Any exception leaves the same empty state and returns the exception's message.
				_cols = new PRITATO.Command.Collection.Cols();
				_ds = null ;
				s = e.Message;
				return s ;
			}
		}

    }
}
