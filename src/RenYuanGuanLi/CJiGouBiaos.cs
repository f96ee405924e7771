/*
 * Works out the next identifier for a new DW_JiGouBiao record, keeping people and organizations in
 * separate numeric ranges chosen by record type, and returns -1 on any error.
 */
using System;
using System.Data;
namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	public class CJiGouBiaos
	{
		private string strCurFuWuQiBiaoShi;
		public CJiGouBiaos()
		{
			this.strCurFuWuQiBiaoShi = "PRITATO_JALDADOR"; 
		}

		#region 机构表对机构标识的处理
		
		/// <summary>
		/// Type 0 starts from 300000000 and type 1 from 200000000; if that range already has rows,
		/// the result is the maximum plus one, e.g. 200000041 becomes 200000042.
		/// </summary>
		public long GetMaxBiaoShi( long lngJiLuLeiXing )
		{
			long lngBiaoShi = -1;
			string strSql = "";
			CDBBase objDBBase = null;
			DataSet objDs = null;
			try
			{
				objDBBase = new CDBBase( this.strCurFuWuQiBiaoShi );
                if (lngJiLuLeiXing.ToString() == "0" )
				{
					lngBiaoShi = 300000000;		//人员
					strSql = "Select Max(BiaoShi) From DW_JiGouBiao Where JiLuLeiXing=0";
				}
                else if (lngJiLuLeiXing.ToString() == "1" )
				{
					lngBiaoShi = 200000000;		//机构
					strSql = "Select Max(BiaoShi) From DW_JiGouBiao Where JiLuLeiXing=1";
				}
				objDBBase.DataAccessManage.Open();
				objDs = objDBBase.DataAccessManage.ExecuteDataset(strSql,this.strCurFuWuQiBiaoShi);
				if ( objDs != null && objDs.Tables[0].Rows.Count > 0 )
				{
					if ( objDs.Tables[0].Rows[0][0].ToString() != "" )
					{
						lngBiaoShi = System.Convert.ToInt64(objDs.Tables[0].Rows[0][0].ToString());
						lngBiaoShi++;
					}
				}
			}
			catch
			{
				lngBiaoShi = -1;
			}
			finally
			{
				// Runs whether or not the query failed, so the connection opened above is always
				// closed.
				if ( objDBBase != null )
				{
					objDBBase.DataAccessManage.Close();
				}
				objDBBase = null;
				objDs = null;
			}
			return lngBiaoShi;
		}

		
		#endregion
	}
}
