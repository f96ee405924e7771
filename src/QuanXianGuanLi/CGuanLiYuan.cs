/*
 * Maps one row of the DW_GuanLiYuan table onto fields and writes it back. Each numeric field
 * starts at -1 and each string at empty, and these values double as 'not set': InsertSQL leaves
 * such columns out, while UpdateSQL and SaveData write them as they are. OpenData loads a row,
 * either by HangBiaoShi or from a given DataRow, and clears isNew; SaveData reads isNew to choose
 * between adding a row and updating the loaded one. The server identifier goes to every CDBBase
 * the class creates. Methods return an error message, and an empty string means success.
 */
using System;
using System.Data;
using PRITATO.DataAccess;
namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
	/// <summary>
	/// 管理员类文件
	/// </summary>
	public class CGuanLiYuan
    {
        //属性
        private long    lngHangBiaoShi = -1;         //行标识
        private long    lngBiaoShi = -1;         //标识
        private long    lngZhuangTai = -1;         //状态
        private long    lngShengXiaoZhiShu = -1;         //生效指数
        private long    lngShanChuZhiShu = -1;         //删除指数
        /// <summary>
        /// Kept as text in memory but stored as bytes: OpenData decodes the column as UTF-8 and
        /// SaveData encodes it back the same way.
        /// </summary>
        private string  strJiLuQianMing = "";         //记录签名
        private string  strQianMingXinXi = "";         //签名信息
        private long    lngBeiYongZi = -1;         //备用字
        private string  strBeiYongZiFu = "";         //备用字符
        private long	lngBanBenHao = -1;		//版本号
		/// <summary>
		/// True until OpenData or SaveData succeeds. SaveData reads it to decide whether to look
		/// for an existing row at all.
		/// </summary>
		private bool isNew=true;
        /// <summary>
        /// Selects the database that each CDBBase connects to; the parameterless constructor sets
        /// it to PRITATO_JALDADOR.
        /// </summary>
        private string strCurFuWuQiBiaoShi = "";        //当前服务器标识
		/// <summary>
		/// 管理员类
		/// </summary>
		public CGuanLiYuan()
		{
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
		}

        public CGuanLiYuan(string FuWuQiBiaoShi)
        {
            // Lets the caller pick another server identifier, which then applies to all database
            // work of this instance.
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }
        /// <summary>
		/// 行标识
		/// </summary>
		public long HangBiaoShi    
		{    
			get    
			{ 
				return this.lngHangBiaoShi;
			}
			set    
			{ 
				// Setting -1 here makes the next InsertSQL call fetch a new identifier from
				// GetMaxHangBiaoShi.
				this.lngHangBiaoShi = value;
			}
		}
		/// <summary>
		/// 标识
		/// </summary>
		public long BiaoShi    
		{    
			get    
			{ 
				return this.lngBiaoShi;
			}
			set    
			{ 
				this.lngBiaoShi = value;
			}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public long ZhuangTai    
		{    
			get    
			{ 
				return this.lngZhuangTai;
			}
			set    
			{ 
				this.lngZhuangTai = value;
			}
		}
		/// <summary>
		/// 生效指数
		/// </summary>
		public long ShengXiaoZhiShu    
		{    
			get    
			{ 
				return this.lngShengXiaoZhiShu;
			}
			set    
			{ 
				this.lngShengXiaoZhiShu = value;
			}
		}
		/// <summary>
		/// 删除指数
		/// </summary>
		public long ShanChuZhiShu    
		{    
			get    
			{ 
				return this.lngShanChuZhiShu;
			}
			set    
			{ 
				this.lngShanChuZhiShu = value;
			}
		}
		/// <summary>
		/// 记录签名
		/// </summary>
		public string JiLuQianMing    
		{    
			get    
			{ 
				return this.strJiLuQianMing;
			}
			set    
			{ 
				this.strJiLuQianMing = value;
			}
		}
		/// <summary>
		/// 签名信息
		/// </summary>
		public string QianMingXinXi    
		{    
			get    
			{ 
				return this.strQianMingXinXi;
			}
			set    
			{ 
				this.strQianMingXinXi = value;
			}
		}
		/// <summary>
		/// 备用字
		/// </summary>
		public long BeiYongZi    
		{    
			get    
			{ 
				return this.lngBeiYongZi;
			}
			set    
			{ 
				this.lngBeiYongZi = value;
			}
		}
		/// <summary>
		/// 备用字符
		/// </summary>
		public string BeiYongZiFu    
		{    
			get    
			{ 
				return this.strBeiYongZiFu;
			}
			set    
			{ 
				this.strBeiYongZiFu = value;
			}
		}
		/// <summary>
		/// 版本号
		/// </summary>
		public long BanBenHao    
		{    
			get    
			{ 
				return this.lngBanBenHao;
			}
			set    
			{ 
				this.lngBanBenHao = value;
			}
		}

        #region 公共方法
        /// <summary>
        /// 建立一个新的类対象
        /// </summary>
        public string NewData()
        {
			try
			{
				// Every field returns to its not-set value and isNew becomes true, so a later
				// SaveData adds a row instead of updating one. The server identifier is kept.
				this.isNew=true;
                this.lngHangBiaoShi = -1;
                this.lngBiaoShi = -1;
                this.lngZhuangTai = -1;
                this.lngShengXiaoZhiShu = -1;
                this.lngShanChuZhiShu = -1;
                this.strJiLuQianMing = "";
                this.strQianMingXinXi = "";
                this.lngBeiYongZi = -1;
                this.strBeiYongZiFu = "";
                this.lngBanBenHao = -1;
				return "";
			}
			catch(System.Exception e)
			{
				return e.Message;
			}
        }
        /// <summary>
        /// 读信息表的一行，並填充类中的属性值
        /// </summary>
        /// <param name="alHangBiaoShi">该行记录的行标识</param>
        public string OpenData(long alHangBiaoShi)
        {
            // The identifier is stored before the -1 check, so even a refused or failed open
            // leaves it in HangBiaoShi.
            lngHangBiaoShi = alHangBiaoShi;
            if (lngHangBiaoShi == -1)
            {
                return "该行标识不存在！";
            }

            DataSet objDataSet = null;
            string strSQL = " SELECT HangBiaoShi,BiaoShi,ZhuangTai,ShengXiaoZhiShu,ShanChuZhiShu,JiLuQianMing,QianMingXinXi,BeiYongZi,BeiYongZiFu,BanBenHao FROM DW_GuanLiYuan WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";
			// The query runs outside the try, so an exception here reaches the caller instead of
			// being returned as text. The connection is closed before the row is read.
			CDBBase objDataBase = new CDBBase(this.strCurFuWuQiBiaoShi);
			objDataBase.DataAccessManage.Open();
            objDataSet = objDataBase.DataAccessManage.ExecuteDataset(strSQL, "DW_GuanLiYuan");
            objDataBase.DataAccessManage.Close();
            objDataBase.Clear();
            objDataBase = null;

            try
            {
                // Only the first row is used. A NULL or empty column keeps the field's current
                // value, so a value from an earlier load or assignment can remain.
                if (objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow objDataRow = objDataSet.Tables[0].Rows[0];
					if (objDataRow["HangBiaoShi"] != System.DBNull.Value && objDataRow["HangBiaoShi"].ToString() != "")
					{
                        lngHangBiaoShi = System.Convert.ToInt64(objDataRow["HangBiaoShi"].ToString());
					}
					if (objDataRow["BiaoShi"] != System.DBNull.Value && objDataRow["BiaoShi"].ToString() != "")
					{
                        lngBiaoShi = System.Convert.ToInt64(objDataRow["BiaoShi"].ToString());
					}
					if (objDataRow["ZhuangTai"] != System.DBNull.Value && objDataRow["ZhuangTai"].ToString() != "")
					{
                        lngZhuangTai = System.Convert.ToInt64(objDataRow["ZhuangTai"].ToString());
					}
					if (objDataRow["ShengXiaoZhiShu"] != System.DBNull.Value && objDataRow["ShengXiaoZhiShu"].ToString() != "")
					{
                        lngShengXiaoZhiShu = System.Convert.ToInt64(objDataRow["ShengXiaoZhiShu"].ToString());
					}
					if (objDataRow["ShanChuZhiShu"] != System.DBNull.Value && objDataRow["ShanChuZhiShu"].ToString() != "")
					{
                        lngShanChuZhiShu = System.Convert.ToInt64(objDataRow["ShanChuZhiShu"].ToString());
					}
					if (objDataRow["JiLuQianMing"] != System.DBNull.Value && objDataRow["JiLuQianMing"].ToString() != "")
					{
                        // The column is cast to byte[] and decoded as UTF-8. A column of another
                        // type throws, and the catch returns that message.
                        strJiLuQianMing = System.Text.Encoding.UTF8.GetString((byte[])objDataRow["JiLuQianMing"]);
					}
					if (objDataRow["QianMingXinXi"] != System.DBNull.Value && objDataRow["QianMingXinXi"].ToString() != "")
					{
                        strQianMingXinXi = objDataRow["QianMingXinXi"].ToString();
					}
					if (objDataRow["BeiYongZi"] != System.DBNull.Value && objDataRow["BeiYongZi"].ToString() != "")
					{
                        lngBeiYongZi = System.Convert.ToInt64(objDataRow["BeiYongZi"].ToString());
					}
					if (objDataRow["BeiYongZiFu"] != System.DBNull.Value && objDataRow["BeiYongZiFu"].ToString() != "")
					{
                        strBeiYongZiFu = objDataRow["BeiYongZiFu"].ToString();
					}
					if (objDataRow["BanBenHao"] != System.DBNull.Value && objDataRow["BanBenHao"].ToString() != "")
					{
                        lngBanBenHao = System.Convert.ToInt64(objDataRow["BanBenHao"].ToString());
					}
					objDataRow=null;
				}
				else
				{
					return "该行标识不存在！";
				}
				objDataSet=null;
				// isNew is cleared only after a row was found and read.
				this.isNew=false;
                return "";
			}
			catch(System.Exception e)
			{
                return e.Message.ToString();
			}
		}

        /// <summary>
        /// 利用一行数据填充此类的内含属性
        /// </summary>
        /// <param name="tmpRow">要填充的数据行</param>
        /// <returns>是否执行成功</returns>
        public string OpenData(DataRow tmpRow)
        {
            try
            {
                // A null row changes no field, yet still clears isNew and returns success.
                if (tmpRow != null)
                {
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
					{
                        lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}
					if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
					{
                        lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}
					if (tmpRow["ZhuangTai"] != System.DBNull.Value && tmpRow["ZhuangTai"].ToString() != "")
					{
                        lngZhuangTai = System.Convert.ToInt64(tmpRow["ZhuangTai"].ToString());
					}
					if (tmpRow["ShengXiaoZhiShu"] != System.DBNull.Value && tmpRow["ShengXiaoZhiShu"].ToString() != "")
					{
                        lngShengXiaoZhiShu = System.Convert.ToInt64(tmpRow["ShengXiaoZhiShu"].ToString());
					}
					if (tmpRow["ShanChuZhiShu"] != System.DBNull.Value && tmpRow["ShanChuZhiShu"].ToString() != "")
					{
                        lngShanChuZhiShu = System.Convert.ToInt64(tmpRow["ShanChuZhiShu"].ToString());
					}
					// Same byte-to-UTF-8 decoding as the keyed OpenData, so both ways of loading
					// give the same text.
					if (tmpRow["JiLuQianMing"] != System.DBNull.Value && tmpRow["JiLuQianMing"].ToString() != "")
					{
                        strJiLuQianMing = System.Text.Encoding.UTF8.GetString((byte[])tmpRow["JiLuQianMing"]);
					}
					if (tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString() != "")
					{
                        strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();
					}
					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
					{
                        lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}
					if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
					{
                        strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					}
					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
					{
                        lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}
				}
				this.isNew=false;
                return "";
            }
            catch (System.Exception e)
            {
                return e.Message.ToString();
            }
        }
        #endregion

        #region 组织Insert、Update和Delete语句
		/// <summary>
		/// SQL字符串中的单引号转义
		/// </summary>
		private static string SQLZhuanYi(string asValue)
		{
			// Doubles each single quote so the value stays one SQL string literal, e.g. a'b
			// becomes a''b; null is treated as empty.
			return (asValue ?? "").Replace("'", "''");
		}

		/// <summary>
		/// 判断是否为逗号分隔的有效行标识串
		/// </summary>
		private static bool IsHangBiaoShiChuan(string asHangBiaoShis)
		{
			// An empty or null string fails. Each comma-separated item must parse as a long after
			// trimming: '3, 7,12' passes, and '3,,7' fails on the empty middle item.
			if (string.IsNullOrEmpty(asHangBiaoShis)) return false;
			foreach (string strItem in asHangBiaoShis.Split(','))
			{
				long lngTemp;
				if (!long.TryParse(strItem.Trim(), out lngTemp)) return false;
			}
			return true;
		}

		/// <summary>
		/// 形成Insert的SQL语句
		/// </summary>
		public virtual string InsertSQL()
		{
			string strName="";
			string strValue="";
			string strSplit="";

            // A -1 row identifier is replaced from GetMaxHangBiaoShi before the statement is
            // built, so calling InsertSQL also changes HangBiaoShi on the object.
            if (this.lngHangBiaoShi == -1)
            {
                CDBBase objDataBase = new CDBBase(this.strCurFuWuQiBiaoShi);
                this.lngHangBiaoShi = objDataBase.GetMaxHangBiaoShi("DW_GuanLiYuan");
                objDataBase.DataAccessManage.Close();
                objDataBase.Clear();
                objDataBase = null;
            }
			//行标识
			if (this.lngHangBiaoShi != -1)
			{
				strName=strName + strSplit +"HangBiaoShi" ;
			    strValue=strValue + strSplit + this.lngHangBiaoShi.ToString() ;
				strSplit=",";
			}
			//标识
			if (this.lngBiaoShi != -1)
			{
				strName=strName + strSplit +"BiaoShi" ;
			    strValue=strValue + strSplit + this.lngBiaoShi.ToString() ;
				strSplit=",";
			}
			//状态
			if (this.lngZhuangTai != -1)
			{
				strName=strName + strSplit +"ZhuangTai" ;
			    strValue=strValue + strSplit + this.lngZhuangTai.ToString() ;
				strSplit=",";
			}
			//生效指数
			if (this.lngShengXiaoZhiShu != -1)
			{
				strName=strName + strSplit +"ShengXiaoZhiShu" ;
			    strValue=strValue + strSplit + this.lngShengXiaoZhiShu.ToString() ;
				strSplit=",";
			}
			//删除指数
			if (this.lngShanChuZhiShu != -1)
			{
				strName=strName + strSplit +"ShanChuZhiShu" ;
			    strValue=strValue + strSplit + this.lngShanChuZhiShu.ToString() ;
				strSplit=",";
			}
			//记录签名
			if (this.strJiLuQianMing != null && this.strJiLuQianMing.Length > 0)
			{
				strName=strName + strSplit +"JiLuQianMing" ;
				// The signature goes in as the @JiLuQianMing placeholder, so whoever runs this
				// statement has to supply a parameter of that name.
				strValue=strValue + strSplit + "@JiLuQianMing"  ;
				strSplit=",";
			}
			//签名信息
			if ( this.strQianMingXinXi != "")
			{
				strName=strName + strSplit +"QianMingXinXi";
				strValue=strValue + strSplit + "'" + SQLZhuanYi(this.strQianMingXinXi) + "'" ;
				strSplit=",";
			}
			//备用字
			if (this.lngBeiYongZi != -1)
			{
				strName=strName + strSplit +"BeiYongZi" ;
			    strValue=strValue + strSplit + this.lngBeiYongZi.ToString() ;
				strSplit=",";
			}
			//备用字符
			if ( this.strBeiYongZiFu != "")
			{
				strName=strName + strSplit +"BeiYongZiFu";
				strValue=strValue + strSplit + "'" + SQLZhuanYi(this.strBeiYongZiFu) + "'" ;
				strSplit=",";
			}
			//版本号
			if (this.lngBanBenHao != -1)
			{
				strName=strName + strSplit +"BanBenHao" ;
			    strValue=strValue + strSplit + this.lngBanBenHao.ToString() ;
				strSplit=",";
			}
		
			// Example: with HangBiaoShi 12, BiaoShi 12 and all else unset, the result is ' Insert
			// into DW_GuanLiYuan (HangBiaoShi,BiaoShi) values(12,12)'.
			string strSQL=" Insert into DW_GuanLiYuan (" + strName + ")";
			strSQL=strSQL + " values(" + strValue + ")";

			return strSQL;
		}
		/// <summary>
		/// 形成Update的Sql语句
		/// </summary>
        public virtual string UpdateSQL()
        {
			// Unlike InsertSQL, every numeric column is written even when it is -1, so an unset
			// field overwrites the stored value with -1.
			string strSplit="";

            string strSQL = " update DW_GuanLiYuan set ";
			//行标识
			strSQL=strSQL + strSplit +"HangBiaoShi";
			strSQL=strSQL + "=" + this.lngHangBiaoShi;
			strSplit=",";
			//标识
			strSQL=strSQL + strSplit +"BiaoShi";
			strSQL=strSQL + "=" + this.lngBiaoShi;
			strSplit=",";
			//状态
			strSQL=strSQL + strSplit +"ZhuangTai";
			strSQL=strSQL + "=" + this.lngZhuangTai;
			strSplit=",";
			//生效指数
			strSQL=strSQL + strSplit +"ShengXiaoZhiShu";
			strSQL=strSQL + "=" + this.lngShengXiaoZhiShu;
			strSplit=",";
			//删除指数
			strSQL=strSQL + strSplit +"ShanChuZhiShu";
			strSQL=strSQL + "=" + this.lngShanChuZhiShu;
			strSplit=",";
			//记录签名
			if (this.strJiLuQianMing != null && strJiLuQianMing.Length > 0)
			{
				strSQL=strSQL + strSplit +"JiLuQianMing" ;
				strSQL=strSQL + "=@JiLuQianMing"  ;
				strSplit=",";
			}
			else if (this.strJiLuQianMing.Length == 0)
			{
				strSQL=strSQL + strSplit +"JiLuQianMing" ;
				strSQL=strSQL + "=NULL"  ;
				strSplit=",";
			}
			//签名信息
			if ( this.strQianMingXinXi != "")
			{
				strSQL=strSQL + strSplit +"QianMingXinXi" ;
				strSQL=strSQL + "='" + SQLZhuanYi(this.strQianMingXinXi) + "'" ;
				strSplit=",";
			}
			else
			{
				strSQL=strSQL + strSplit +"QianMingXinXi" ;
				strSQL=strSQL + "=null"  ;
				strSplit=",";
			}
			//备用字
			strSQL=strSQL + strSplit +"BeiYongZi";
			strSQL=strSQL + "=" + this.lngBeiYongZi;
			strSplit=",";
			//备用字符
			if ( this.strBeiYongZiFu != "")
			{
				strSQL=strSQL + strSplit +"BeiYongZiFu" ;
				strSQL=strSQL + "='" + SQLZhuanYi(this.strBeiYongZiFu) + "'" ;
				strSplit=",";
			}
			else
			{
				strSQL=strSQL + strSplit +"BeiYongZiFu" ;
				strSQL=strSQL + "=null"  ;
				strSplit=",";
			}
			//版本号
			strSQL=strSQL + strSplit +"BanBenHao";
			strSQL=strSQL + "=" + this.lngBanBenHao;
			strSplit=",";
		
			// The WHERE clause uses the same HangBiaoShi that the SET list writes, so the
			// statement cannot move a row to another identifier.
			strSQL=strSQL + " where HangBiaoShi=" + this.lngHangBiaoShi;

			return strSQL;
		}
        #endregion

        #region 对本类的数据库操作公共方法
       
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public string SaveData()
        {
            try
            {
				DataSet objDataSet = null;
                string strSQL="";
				// A new object selects with WHERE 1=2, which returns no rows but still gives a
				// table with the right columns to add a row to.
				if (this.isNew)
				{
                    strSQL="SELECT HangBiaoShi,BiaoShi,ZhuangTai,ShengXiaoZhiShu,ShanChuZhiShu,JiLuQianMing,QianMingXinXi,BeiYongZi,BeiYongZiFu,BanBenHao FROM DW_GuanLiYuan WHERE 1=2 ";
				}
				else
				{
                    strSQL="SELECT HangBiaoShi,BiaoShi,ZhuangTai,ShengXiaoZhiShu,ShanChuZhiShu,JiLuQianMing,QianMingXinXi,BeiYongZi,BeiYongZiFu,BanBenHao FROM DW_GuanLiYuan WHERE HangBiaoShi=" + this.lngHangBiaoShi.ToString();
				}

                CDBBase objDataBase = new CDBBase(this.strCurFuWuQiBiaoShi);
                objDataBase.DataAccessManage.Open();
                //先按Where找
                objDataSet = objDataBase.DataAccessManage.ExecuteDataset(strSQL, "DW_GuanLiYuan");

                DataRow objDataRow=null;
                // When no row is found, either because the object is new or because its identifier
                // no longer exists, a fresh HangBiaoShi comes from GetMaxHangBiaoShi. BiaoShi is
                // set equal to it, so any BiaoShi assigned earlier is replaced.
                if (objDataSet.Tables[0].Rows.Count < 1)
                {
                    this.lngHangBiaoShi = objDataBase.GetMaxHangBiaoShi("DW_GuanLiYuan");
                    this.lngBiaoShi = this.lngHangBiaoShi;
                    objDataRow = objDataSet.Tables[0].NewRow();
                }
                else
                {
                    // For an existing row every column below is overwritten, numbers as text and
                    // -1 values as they are, unlike InsertSQL.
                    objDataRow = objDataSet.Tables[0].Rows[0];
                }
            
                //行标识
                objDataRow["HangBiaoShi"] = this.lngHangBiaoShi.ToString();
                //标识
                objDataRow["BiaoShi"] = this.lngBiaoShi.ToString();
                //状态
                objDataRow["ZhuangTai"] = this.lngZhuangTai.ToString();
                //生效指数
                objDataRow["ShengXiaoZhiShu"] = this.lngShengXiaoZhiShu.ToString();
                //删除指数
                objDataRow["ShanChuZhiShu"] = this.lngShanChuZhiShu.ToString();
                //记录签名
                objDataRow["JiLuQianMing"] = System.Text.Encoding.UTF8.GetBytes(this.strJiLuQianMing);
                //签名信息
                objDataRow["QianMingXinXi"] = this.strQianMingXinXi.ToString();
                //备用字
                objDataRow["BeiYongZi"] = this.lngBeiYongZi.ToString();
                //备用字符
                objDataRow["BeiYongZiFu"] = this.strBeiYongZiFu.ToString();
                //版本号
                objDataRow["BanBenHao"] = this.lngBanBenHao.ToString();
            
                // A row made by NewRow stays Detached until it is added. Adding it makes
                // UpdateDataSet insert it, while a fetched row is updated in place.
                if (objDataRow.RowState == DataRowState.Detached)
                {
                    objDataSet.Tables[0].Rows.Add(objDataRow);	
                }
            
                // isNew is cleared only after UpdateDataSet returns, so a failed write leaves the
                // object marked as it was.
                objDataBase.DataAccessManage.UpdateDataSet(objDataSet,objDataSet.Tables[0].TableName ,objDataSet.Tables[0].TableName);
                this.isNew = false;
                objDataBase.DataAccessManage.Close();
                objDataBase.Clear();
                objDataBase = null;

                return "";
            }
            catch (System.Exception e)
            {					
                return e.Message.ToString();
            }
            
        }
		
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="asHangBiaoShi">记录标识</param>
		public string DeleteData(string asHangBiaoShi)
		{
			// Created before the try so the catch can roll back. The argument must parse as one
			// long, so '15' passes and '15,16' is refused before any connection opens.
			CDBBase objDataBase = new CDBBase(this.strCurFuWuQiBiaoShi);
			try
			{
				string strSQL="";
				if (asHangBiaoShi=="") return "传入的不是有效的权限标识串！";
				long lngTemp;
				if (!long.TryParse(asHangBiaoShi, out lngTemp)) return "传入的不是有效的权限标识串！";
				objDataBase.DataAccessManage.Open();
				objDataBase.DataAccessManage.BeginTransaction();

				strSQL="DELETE FROM DW_GuanLiYuan  WHERE HangBiaoShi =" + asHangBiaoShi.ToString();
				objDataBase.DataAccessManage.ExecuteNonQuery(strSQL);
				objDataBase.DataAccessManage.CommitTransaction();
				objDataBase.DataAccessManage.Close();
				objDataBase.Clear();
				objDataBase = null;
				return "";
			}
			catch(System.Exception e)
			{
				// Any exception in the try is rolled back, the connection is closed, and the
				// message is returned as text.
				objDataBase.DataAccessManage.RollBackTransaction();
				objDataBase.DataAccessManage.Close();
				objDataBase.Clear();
				objDataBase = null;
				return e.Message;
			}
        }
		/// <summary>
        /// 删除多条记录
        /// </summary>
        /// <param name="HangBiaoShis">以逗号分隔的记录标识</param>
		public string DeleteDatas(string HangBiaoShis)
		{
			// All listed rows go in one DELETE inside one transaction, so on an exception the
			// rollback affects the whole list. '3,7' becomes WHERE HangBiaoShi in (3,7) after
			// IsHangBiaoShiChuan accepts it.
			CDBBase objDataBase = new CDBBase(this.strCurFuWuQiBiaoShi);
			try
			{
				string strSQL="";
				if (HangBiaoShis=="") return "传入的不是有效的权限标识串！";
				if (!IsHangBiaoShiChuan(HangBiaoShis)) return "传入的不是有效的权限标识串！";
				objDataBase.DataAccessManage.Open();
				objDataBase.DataAccessManage.BeginTransaction();

				// The list is placed into the statement exactly as passed, spaces included, once
				// IsHangBiaoShiChuan has checked each item.
				strSQL="DELETE FROM DW_GuanLiYuan  WHERE HangBiaoShi in (" + HangBiaoShis.ToString()+ ")";
				objDataBase.DataAccessManage.ExecuteNonQuery(strSQL);
				objDataBase.DataAccessManage.CommitTransaction();
				objDataBase.DataAccessManage.Close();
				objDataBase.Clear();
				objDataBase = null;
				return "";
			}
			catch(System.Exception e)
			{
				// As in DeleteData, the rollback and close run for any exception, and the message
				// is returned to the caller.
				objDataBase.DataAccessManage.RollBackTransaction();
				objDataBase.DataAccessManage.Close();
				objDataBase.Clear();
				objDataBase = null;
				return e.Message;
			}
        }

        #endregion
    }
}
