/*
 * Maps one row of the DW_RenYuanShuXing table onto an object whose numeric fields use -1 and whose
 * string fields use "" to mean no value. A caller builds it with a server identifier, then either
 * resets it with NewData or fills it through one of the OpenData overloads. It then edits the
 * properties and persists them with SaveData, or gets statement text from InsertSQL and UpdateSQL
 * to run elsewhere. The isNew flag links these steps: it starts true, turns false after a load or
 * a successful save, and tells SaveData whether to look up an existing row by HangBiaoShi.
 * DeleteData and DeleteDatas remove rows by key inside a transaction, and the load, save and
 * delete methods return an empty string on success and an error message for failures they catch.
 */
namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{
	using System;
	using System.Data;
	using Excellence.Framework.Database;

	/// <summary>
	/// CRenYuanShuXing 的摘要说明。
	/// </summary>
	public class CRenYuanShuXing
	{
		#region 自定义变量
		// 行标识(BIGINT型;8个字节;主键;非空)
		private long lngHangBiaoShi = -1;

        // 标识(BIGINT型;8个字节;非空;索引(升序))
		private long lngBiaoShi = -1;

		// 家庭住址(标准字符型;最大长度:1000;)
		private string strJiaTingZhuZhi = "";

		// 家庭电话(标准字符型;最大长度:100;)
		private string strJiaTingDianHua = "";

		// 单位名称(标准字符型;最大长度:2000;)
		private string strDanWeiMingCheng = "";

		// 单位地址(标准字符型;最大长度:2000;)
		private string strDanWeiDiZhi = "";

		// 单位电话(标准字符型;最大长度:100;)
		private string strDanWeiDianHua = "";

		// 单位传真(标准字符型;最大长度:100;)
		private string strDanWeiChuanZhen = "";

		// 手机(标准字符型;最大长度:100;)
		private string strShouJi = "";

		// BP(标准字符型;最大长度:100;)
		private string strBP = "";

		// 电子邮箱(标准字符型;最大长度:200;)
		private string strEmail = "";

		// OICQ(BIGINT型;8个字节;)
		private long lngOICQ = -1;

		// ICQ(BIGINT型;8个字节;)
		private long lngICQ = -1;

		// MSN(标准字符型;最大长度:200;)
		private string strMSN = "";

		// 法人代表(标准字符型;最大长度:200;)
		private string strFaRenDaiBiao = "";

		// 职位(标准字符型;最大长度:2000;)
		private string strBiaoTi = "";

		// 政治面貌(标准字符型;最大长度:200;)
		private string strZhengZhiMianMao = "";

		// 婚否(BIGINT型;8个字节;)
		private long lngHunFou = -1;

		// 教育程度(标准字符型;最大长度:200;)
		private string strJiaoYuChengDu = "";

		// 学校(标准字符型;最大长度:2000;)
		private string strXueXiao = "";

		// 简历(标准字符型;最大长度:4000;)
		private string strJiaoYuJianLi = "";

		// 工作经理(标准字符型;最大长度:4000;)
		private string strGongZuoJingLi = "";

		// 兴趣爱好(标准字符型;最大长度:1000;)
		private string strXingQuAiHao = "";

		// 备注(标准字符型;最大长度:1000;)
		private string strBeiZhu = "";

		// 登记日期(标准字符型;最大长度:50;)
		private string strDengJiRiQi = "";

		// 注册人(标准字符型;最大长度:200;)
		private string strZhuCeRen = "";

		// 备用字符(标准字符型;最大长度:2000;)
		private string strBeiYongZiFu = "";

		// 备用字(BIGINT型;8个字节;)
		private long lngBeiYongZi = -1;

		// 版本号(BIGINT型;8个字节;1<=值<=2147483647)
		private long lngBanBenHao = -1;

		// 是否是新增状态
		private bool isNew = true;

		// 服务器标识
		private string strFuWuQiBiaoShi = "";

		#endregion

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public CRenYuanShuXing(string FuWuQiBiaoShi)
		{
			// The server identifier is kept for the object's lifetime and handed to each CDBBase
			// that the load, insert, save and delete methods create; the other fields start at the
			// same defaults NewData sets, so a fresh object behaves as if NewData had just run.
			strFuWuQiBiaoShi = FuWuQiBiaoShi;
		}

		/// <summary>
		/// 行标识 BigInt  (Not null,Primary key)
		/// </summary>
		public long HangBiaoShi
		{
			// HangBiaoShi is the key in the WHERE clauses of UpdateSQL, DeleteData and the loads.
			// At -1, InsertSQL fetches a value from GetMaxHangBiaoShi, and SaveData does the same
			// whenever its lookup finds no row.
			get{ return lngHangBiaoShi;}
			// Setting the key does not change isNew; SaveData decides between its empty-schema
			// query and its lookup by key from isNew alone.
			set{ lngHangBiaoShi = value;} 
		}

		/// <summary>
		/// 标识 BigInt  (Not null,Index 1 (ASCEND))
		/// </summary>
		public long BiaoShi
		{
			// OpenData(string) matches this column against the parsed user identifier; InsertSQL
			// leaves it out at -1, but UpdateSQL and SaveData always write it, -1 included.
			get{ return lngBiaoShi;}
			set{ lngBiaoShi = value;} 
		}

		/// <summary>
		/// 家庭住址字符串  1000) NULL
		/// </summary>
		public string JiaTingZhuZhi
		{
			// String setters accept null. InsertSQL and UpdateSQL then write '' because null is
			// not equal to "" and EscapeSql maps null to "". SaveData calls ToString on the null
			// field, which throws, so it returns the exception message.
			get{ return strJiaTingZhuZhi;}
			set{ strJiaTingZhuZhi = value;} 
		}

		/// <summary>
		/// 家庭电话字符串  100) NULL
		/// </summary>
		public string JiaTingDianHua
		{
			get{ return strJiaTingDianHua;}
			set{ strJiaTingDianHua = value;} 
		}

		/// <summary>
		/// 单位名称字符串  2000) NULL
		/// </summary>
		public string DanWeiMingCheng
		{
			get{ return strDanWeiMingCheng;}
			set{ strDanWeiMingCheng = value;} 
		}

		/// <summary>
		/// 单位地址字符串  2000) NULL
		/// </summary>
		public string DanWeiDiZhi
		{
			get{ return strDanWeiDiZhi;}
			set{ strDanWeiDiZhi = value;} 
		}

		/// <summary>
		/// 单位电话字符串  100) NULL
		/// </summary>
		public string DanWeiDianHua
		{
			get{ return strDanWeiDianHua;}
			set{ strDanWeiDianHua = value;} 
		}

		/// <summary>
		/// 单位传真字符串  100) NULL
		/// </summary>
		public string DanWeiChuanZhen
		{
			get{ return strDanWeiChuanZhen;}
			set{ strDanWeiChuanZhen = value;} 
		}

		/// <summary>
		/// 手机字符串 NULL
		/// </summary>
		public string ShouJi
		{
			get{ return strShouJi;}
			set{ strShouJi = value;} 
		}

		/// <summary>
		/// BP字符串  100) NULL
		/// </summary>
		public string BP
		{
			get{ return strBP;}
			set{ strBP = value;} 
		}

		/// <summary>
		/// 电子邮箱字符串  200) NULL
		/// </summary>
		public string Email
		{
			get{ return strEmail;}
			set{ strEmail = value;} 
		}

		/// <summary>
		/// OICQ BigInt  NULL
		/// </summary>
		public long OICQ
		{
			// For numeric fields -1 means no value: InsertSQL skips the column, but UpdateSQL
			// writes the literal -1 and SaveData stores "-1", so after a round trip a stored -1
			// cannot be told apart from a value never set.
			get{ return lngOICQ;}
			set{ lngOICQ = value;} 
		}

		/// <summary>
		/// ICQ BigInt  NULL
		/// </summary>
		public long ICQ
		{
			get{ return lngICQ;}
			set{ lngICQ = value;} 
		}

		/// <summary>
		/// MSN字符串  200) NULL
		/// </summary>
		public string MSN
		{
			get{ return strMSN;}
			set{ strMSN = value;} 
		}

		/// <summary>
		/// 法人代表字符串  200) NULL
		/// </summary>
		public string FaRenDaiBiao
		{
			get{ return strFaRenDaiBiao;}
			set{ strFaRenDaiBiao = value;} 
		}

		/// <summary>
		/// 职位字符串  2000) NULL
		/// </summary>
		public string BiaoTi
		{
			get{ return strBiaoTi;}
			set{ strBiaoTi = value;} 
		}

		/// <summary>
		/// 政治面貌字符串  200) NULL
		/// </summary>
		public string ZhengZhiMianMao
		{
			get{ return strZhengZhiMianMao;}
			set{ strZhengZhiMianMao = value;} 
		}

		/// <summary>
		/// 婚否 BigInt  NULL
		/// </summary>
		public long HunFou
		{
			get{ return lngHunFou;}
			set{ lngHunFou = value;} 
		}

		/// <summary>
		/// 教育程度字符串  200) NULL
		/// </summary>
		public string JiaoYuChengDu
		{
			get{ return strJiaoYuChengDu;}
			set{ strJiaoYuChengDu = value;} 
		}

		/// <summary>
		/// 学校字符串  2000) NULL
		/// </summary>
		public string XueXiao
		{
			get{ return strXueXiao;}
			set{ strXueXiao = value;} 
		}

		/// <summary>
		/// 简历字符串  4000) NULL
		/// </summary>
		public string JiaoYuJianLi
		{
			get{ return strJiaoYuJianLi;}
			set{ strJiaoYuJianLi = value;} 
		}

		/// <summary>
		/// 工作经理字符串  4000) NULL
		/// </summary>
		public string GongZuoJingLi
		{
			get{ return strGongZuoJingLi;}
			set{ strGongZuoJingLi = value;} 
		}

		/// <summary>
		/// 兴趣爱好字符串  1000) NULL
		/// </summary>
		public string XingQuAiHao
		{
			get{ return strXingQuAiHao;}
			set{ strXingQuAiHao = value;} 
		}

		/// <summary>
		/// 备注字符串  1000) NULL
		/// </summary>
		public string BeiZhu
		{
			get{ return strBeiZhu;}
			set{ strBeiZhu = value;} 
		}

		/// <summary>
		/// 登记日期字符串  50) NULL
		/// </summary>
		public string DengJiRiQi
		{
			get{ return strDengJiRiQi;}
			set{ strDengJiRiQi = value;} 
		}

		/// <summary>
		/// 注册人字符串  200) NULL
		/// </summary>
		public string ZhuCeRen
		{
			get{ return strZhuCeRen;}
			set{ strZhuCeRen = value;} 
		}

		/// <summary>
		/// 备用字符字符串  2000) NULL
		/// </summary>
		public string BeiYongZiFu
		{
			get{ return strBeiYongZiFu;}
			set{ strBeiYongZiFu = value;} 
		}

		/// <summary>
		/// 备用字 BigInt  NULL
		/// </summary>
		public long BeiYongZi
		{
			get{ return lngBeiYongZi;}
			set{ lngBeiYongZi = value;} 
		}

		/// <summary>
		/// 版本号 BigInt  NULL Check (BanBenHao >=1 And BanBenHao<=2147483647)
		/// </summary>
		public long BanBenHao
		{
			// Nothing in this class checks the range named in the summary; the -1 default is left
			// out by InsertSQL but written unchanged by UpdateSQL and SaveData.
			get{ return lngBanBenHao;}
			set{ lngBanBenHao = value;} 
		}

		#endregion

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string EscapeSql(string value)
		{
			// Doubles each single quote so the value stays inside the quoted SQL literal the
			// builders wrap around it, e.g. it's becomes it''s; other characters pass through
			// unchanged, and null becomes "", which is then emitted as ''.
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// 添加一个新记录
		/// </summary>
		public string NewData()
		{
			// Puts the object back into the constructor's state while keeping the server
			// identifier. The next SaveData then takes the new-record path. The OpenData overloads
			// only overwrite fields whose column holds a value, so they start from defaults rather
			// than from an earlier record.
			try
			{			  
				//是否是新增状态
				isNew = true;
				//行标识
				lngHangBiaoShi = -1;
				//标识
				lngBiaoShi = -1;
				//家庭住址
				strJiaTingZhuZhi = "";
				//家庭电话
				strJiaTingDianHua = "";
				//单位名称
				strDanWeiMingCheng = "";
				//单位地址
				strDanWeiDiZhi = "";
				//单位电话
				strDanWeiDianHua = "";
				//单位传真
				strDanWeiChuanZhen = "";
				//手机
				strShouJi = "";
				//BP
				strBP = "";
				//电子邮箱
				strEmail = "";
				//OICQ
				lngOICQ = -1;
				//ICQ
				lngICQ = -1;
				//MSN
				strMSN = "";
				//法人代表
				strFaRenDaiBiao = "";
				//职位
				strBiaoTi = "";
				//政治面貌
				strZhengZhiMianMao = "";
				//婚否
				lngHunFou = -1;
				//教育程度
				strJiaoYuChengDu = "";
				//学校
				strXueXiao = "";
				//简历
				strJiaoYuJianLi = "";
				//工作经理
				strGongZuoJingLi = "";
				//兴趣爱好
				strXingQuAiHao = "";
				//备注
				strBeiZhu = "";
				//登记日期
				strDengJiRiQi = "";
				//注册人
				strZhuCeRen = "";
				//备用字符
				strBeiYongZiFu = "";
				//备用字
				lngBeiYongZi = -1;
				//版本号
				lngBanBenHao = -1;
				return "";
			}
			catch( System.Exception err )
			{
				return err.Message;
			}
		}

		#region 打开数据
		/// <summary>
		/// 打开数据
		/// </summary>
		public string OpenData(string asUserBiaoShi)
		{
			// Loads the first record whose BiaoShi equals the given user identifier. Because of
			// the Order By, the lowest HangBiaoShi wins when several rows match, e.g. rows keyed 9
			// and 4 under BiaoShi 42 load row 4.
			DataSet ds = null;

			long lngUserBiaoShi;
			// Only the re-formatted parsed integer reaches the WHERE clause; input such as "12a",
			// "" or null returns the message before any database call or field change.
			if(!long.TryParse(asUserBiaoShi, out lngUserBiaoShi))
			{
				return "传入的不是有效的用户标识！";
			}

			// 构造SQL字符串
			string strSQL = 
				" SELECT HangBiaoShi,BiaoShi,JiaTingZhuZhi,JiaTingDianHua,DanWeiMingCheng,DanWeiDiZhi,DanWeiDianHua,DanWeiChuanZhen,ShouJi,BP,Email,OICQ,ICQ,MSN,FaRenDaiBiao,BiaoTi,ZhengZhiMianMao,HunFou,JiaoYuChengDu,XueXiao,JiaoYuJianLi,GongZuoJingLi,XingQuAiHao,BeiZhu,DengJiRiQi,ZhuCeRen,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_RenYuanShuXing WHERE BiaoShi="+lngUserBiaoShi.ToString()+
				" Order By HangBiaoShi ";

			// 获得数据
			CDBBase db = new CDBBase(strFuWuQiBiaoShi);
			// The connection is opened, queried and closed before the try block, so an exception
			// from the data layer here reaches the caller instead of becoming a returned message.
			db.DataAccessManage.Open();
			ds = db.DataAccessManage.ExecuteDataset(strSQL,"DW_RenYuanShuXing");
			db.DataAccessManage.Close();
			db.Clear();
			db = null;
			
			// 赋值
			try
			{
				// With no matching row, or a null DataSet, the fields keep their current values
				// and the method still falls through to clear isNew and return success.
				if(ds != null && ds.Tables[0].Rows.Count>0)
				{
					// Only the first row is read. Each column below is copied only when it is
					// neither DBNull nor an empty string, so such a column leaves its field at the
					// previous value, for example -1 or "" after NewData.
					DataRow row = ds.Tables[0].Rows[0];
					//行标识
					if (row["HangBiaoShi"] != System.DBNull.Value && row["HangBiaoShi"].ToString() != "")
					{
						// Numeric columns pass through their string form into Convert.ToInt64. A
						// value that is not an integer string, such as "3.5", throws and the catch
						// returns its message. Fields already copied keep their new values, and
						// isNew is not changed.
						lngHangBiaoShi = System.Convert.ToInt64(row["HangBiaoShi"].ToString());
					}

					//标识
					if (row["BiaoShi"] != System.DBNull.Value && row["BiaoShi"].ToString() != "")
					{
						lngBiaoShi = System.Convert.ToInt64(row["BiaoShi"].ToString());
					}

					//家庭住址
					if(row["JiaTingZhuZhi"] != System.DBNull.Value && row["JiaTingZhuZhi"].ToString() != "")
					{
						strJiaTingZhuZhi = row["JiaTingZhuZhi"].ToString();
					}

					//家庭电话
					if(row["JiaTingDianHua"] != System.DBNull.Value && row["JiaTingDianHua"].ToString() != "")
					{
						strJiaTingDianHua = row["JiaTingDianHua"].ToString();
					}

					//单位名称
					if(row["DanWeiMingCheng"] != System.DBNull.Value && row["DanWeiMingCheng"].ToString() != "")
					{
						strDanWeiMingCheng = row["DanWeiMingCheng"].ToString();
					}

					//单位地址
					if(row["DanWeiDiZhi"] != System.DBNull.Value && row["DanWeiDiZhi"].ToString() != "")
					{
						strDanWeiDiZhi = row["DanWeiDiZhi"].ToString();
					}

					//单位电话
					if(row["DanWeiDianHua"] != System.DBNull.Value && row["DanWeiDianHua"].ToString() != "")
					{
						strDanWeiDianHua = row["DanWeiDianHua"].ToString();
					}

					//单位传真
					if(row["DanWeiChuanZhen"] != System.DBNull.Value && row["DanWeiChuanZhen"].ToString() != "")
					{
						strDanWeiChuanZhen = row["DanWeiChuanZhen"].ToString();
					}

					//手机
					if(row["ShouJi"] != System.DBNull.Value && row["ShouJi"].ToString() != "")
					{
						strShouJi = row["ShouJi"].ToString();
					}

					//BP
					if(row["BP"] != System.DBNull.Value && row["BP"].ToString() != "")
					{
						strBP = row["BP"].ToString();
					}

					//电子邮箱
					if(row["Email"] != System.DBNull.Value && row["Email"].ToString() != "")
					{
						strEmail = row["Email"].ToString();
					}

					//OICQ
					if (row["OICQ"] != System.DBNull.Value && row["OICQ"].ToString() != "")
					{
						lngOICQ = System.Convert.ToInt64(row["OICQ"].ToString());
					}

					//ICQ
					if (row["ICQ"] != System.DBNull.Value && row["ICQ"].ToString() != "")
					{
						lngICQ = System.Convert.ToInt64(row["ICQ"].ToString());
					}

					//MSN
					if(row["MSN"] != System.DBNull.Value && row["MSN"].ToString() != "")
					{
						strMSN = row["MSN"].ToString();
					}

					//法人代表
					if(row["FaRenDaiBiao"] != System.DBNull.Value && row["FaRenDaiBiao"].ToString() != "")
					{
						strFaRenDaiBiao = row["FaRenDaiBiao"].ToString();
					}

					//职位
					if(row["BiaoTi"] != System.DBNull.Value && row["BiaoTi"].ToString() != "")
					{
						strBiaoTi = row["BiaoTi"].ToString();
					}

					//政治面貌
					if(row["ZhengZhiMianMao"] != System.DBNull.Value && row["ZhengZhiMianMao"].ToString() != "")
					{
						strZhengZhiMianMao = row["ZhengZhiMianMao"].ToString();
					}

					//婚否
					if (row["HunFou"] != System.DBNull.Value && row["HunFou"].ToString() != "")
					{
						lngHunFou = System.Convert.ToInt64(row["HunFou"].ToString());
					}

					//教育程度
					if(row["JiaoYuChengDu"] != System.DBNull.Value && row["JiaoYuChengDu"].ToString() != "")
					{
						strJiaoYuChengDu = row["JiaoYuChengDu"].ToString();
					}

					//学校
					if(row["XueXiao"] != System.DBNull.Value && row["XueXiao"].ToString() != "")
					{
						strXueXiao = row["XueXiao"].ToString();
					}

					//简历
					if(row["JiaoYuJianLi"] != System.DBNull.Value && row["JiaoYuJianLi"].ToString() != "")
					{
						strJiaoYuJianLi = row["JiaoYuJianLi"].ToString();
					}

					//工作经理
					if(row["GongZuoJingLi"] != System.DBNull.Value && row["GongZuoJingLi"].ToString() != "")
					{
						strGongZuoJingLi = row["GongZuoJingLi"].ToString();
					}

					//兴趣爱好
					if(row["XingQuAiHao"] != System.DBNull.Value && row["XingQuAiHao"].ToString() != "")
					{
						strXingQuAiHao = row["XingQuAiHao"].ToString();
					}

					//备注
					if(row["BeiZhu"] != System.DBNull.Value && row["BeiZhu"].ToString() != "")
					{
						strBeiZhu = row["BeiZhu"].ToString();
					}

					//登记日期
					if(row["DengJiRiQi"] != System.DBNull.Value && row["DengJiRiQi"].ToString() != "")
					{
						strDengJiRiQi = row["DengJiRiQi"].ToString();
					}

					//注册人
					if(row["ZhuCeRen"] != System.DBNull.Value && row["ZhuCeRen"].ToString() != "")
					{
						strZhuCeRen = row["ZhuCeRen"].ToString();
					}

					//备用字符
					if(row["BeiYongZiFu"] != System.DBNull.Value && row["BeiYongZiFu"].ToString() != "")
					{
						strBeiYongZiFu = row["BeiYongZiFu"].ToString();
					}

					//备用字
					if (row["BeiYongZi"] != System.DBNull.Value && row["BeiYongZi"].ToString() != "")
					{
						lngBeiYongZi = System.Convert.ToInt64(row["BeiYongZi"].ToString());
					}

					//版本号
					if (row["BanBenHao"] != System.DBNull.Value && row["BanBenHao"].ToString() != "")
					{
						lngBanBenHao = System.Convert.ToInt64(row["BanBenHao"].ToString());
					}

					row = null;
				}
			}
			catch( System.Exception err )
			{
				// Returning here skips the isNew update below; the finally block still runs first.
				return err.Message.ToString();
			}
			finally
			{
				ds = null;
			}
			// Reached whenever no exception occurred, even with no row found, so a later SaveData
			// queries by the current HangBiaoShi and inserts only if that query finds nothing.
			isNew = false;
			return "";
		}

		/// <summary>
		/// 打开数据
		/// </summary>
		public string OpenData(long alHangBiaoShi)
		{
			// The key is stored before it is checked, so even a refused call leaves HangBiaoShi
			// set to the argument; -1 is refused at once because it is the no-value marker.
			lngHangBiaoShi = alHangBiaoShi;
			if(lngHangBiaoShi == -1)
			{
				return "该行标识不存在！";
			}

			DataSet ds = null;

			// 构造SQL字符串
			string strSQL = 
				" SELECT HangBiaoShi,BiaoShi,JiaTingZhuZhi,JiaTingDianHua,DanWeiMingCheng,DanWeiDiZhi,DanWeiDianHua,DanWeiChuanZhen,ShouJi,BP,Email,OICQ,ICQ,MSN,FaRenDaiBiao,BiaoTi,ZhengZhiMianMao,HunFou,JiaoYuChengDu,XueXiao,JiaoYuJianLi,GongZuoJingLi,XingQuAiHao,BeiZhu,DengJiRiQi,ZhuCeRen,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_RenYuanShuXing WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+
				" Order By HangBiaoShi ";

			// 获得数据
			CDBBase db = new CDBBase(strFuWuQiBiaoShi);
			// As in the overload by user identifier, exceptions from these data-layer calls are
			// not caught by this method.
			db.DataAccessManage.Open();
			ds = db.DataAccessManage.ExecuteDataset(strSQL,"DW_RenYuanShuXing");
			db.DataAccessManage.Close();
			db.Clear();
			db = null;
			
			// 赋值
			try
			{
				if(ds != null && ds.Tables[0].Rows.Count>0)
				{
					DataRow row = ds.Tables[0].Rows[0];
					//行标识
					if (row["HangBiaoShi"] != System.DBNull.Value && row["HangBiaoShi"].ToString() != "")
					{
						// Rewrites the key with the value read back, which equals the argument
						// because the query filtered on that column.
						lngHangBiaoShi = System.Convert.ToInt64(row["HangBiaoShi"].ToString());
					}

					//标识
					if (row["BiaoShi"] != System.DBNull.Value && row["BiaoShi"].ToString() != "")
					{
						lngBiaoShi = System.Convert.ToInt64(row["BiaoShi"].ToString());
					}

					//家庭住址
					if(row["JiaTingZhuZhi"] != System.DBNull.Value && row["JiaTingZhuZhi"].ToString() != "")
					{
						strJiaTingZhuZhi = row["JiaTingZhuZhi"].ToString();
					}

					//家庭电话
					if(row["JiaTingDianHua"] != System.DBNull.Value && row["JiaTingDianHua"].ToString() != "")
					{
						strJiaTingDianHua = row["JiaTingDianHua"].ToString();
					}

					//单位名称
					if(row["DanWeiMingCheng"] != System.DBNull.Value && row["DanWeiMingCheng"].ToString() != "")
					{
						strDanWeiMingCheng = row["DanWeiMingCheng"].ToString();
					}

					//单位地址
					if(row["DanWeiDiZhi"] != System.DBNull.Value && row["DanWeiDiZhi"].ToString() != "")
					{
						strDanWeiDiZhi = row["DanWeiDiZhi"].ToString();
					}

					//单位电话
					if(row["DanWeiDianHua"] != System.DBNull.Value && row["DanWeiDianHua"].ToString() != "")
					{
						strDanWeiDianHua = row["DanWeiDianHua"].ToString();
					}

					//单位传真
					if(row["DanWeiChuanZhen"] != System.DBNull.Value && row["DanWeiChuanZhen"].ToString() != "")
					{
						strDanWeiChuanZhen = row["DanWeiChuanZhen"].ToString();
					}

					//手机
					if(row["ShouJi"] != System.DBNull.Value && row["ShouJi"].ToString() != "")
					{
						strShouJi = row["ShouJi"].ToString();
					}

					//BP
					if(row["BP"] != System.DBNull.Value && row["BP"].ToString() != "")
					{
						strBP = row["BP"].ToString();
					}

					//电子邮箱
					if(row["Email"] != System.DBNull.Value && row["Email"].ToString() != "")
					{
						strEmail = row["Email"].ToString();
					}

					//OICQ
					if (row["OICQ"] != System.DBNull.Value && row["OICQ"].ToString() != "")
					{
						lngOICQ = System.Convert.ToInt64(row["OICQ"].ToString());
					}

					//ICQ
					if (row["ICQ"] != System.DBNull.Value && row["ICQ"].ToString() != "")
					{
						lngICQ = System.Convert.ToInt64(row["ICQ"].ToString());
					}

					//MSN
					if(row["MSN"] != System.DBNull.Value && row["MSN"].ToString() != "")
					{
						strMSN = row["MSN"].ToString();
					}

					//法人代表
					if(row["FaRenDaiBiao"] != System.DBNull.Value && row["FaRenDaiBiao"].ToString() != "")
					{
						strFaRenDaiBiao = row["FaRenDaiBiao"].ToString();
					}

					//职位
					if(row["BiaoTi"] != System.DBNull.Value && row["BiaoTi"].ToString() != "")
					{
						strBiaoTi = row["BiaoTi"].ToString();
					}

					//政治面貌
					if(row["ZhengZhiMianMao"] != System.DBNull.Value && row["ZhengZhiMianMao"].ToString() != "")
					{
						strZhengZhiMianMao = row["ZhengZhiMianMao"].ToString();
					}

					//婚否
					if (row["HunFou"] != System.DBNull.Value && row["HunFou"].ToString() != "")
					{
						lngHunFou = System.Convert.ToInt64(row["HunFou"].ToString());
					}

					//教育程度
					if(row["JiaoYuChengDu"] != System.DBNull.Value && row["JiaoYuChengDu"].ToString() != "")
					{
						strJiaoYuChengDu = row["JiaoYuChengDu"].ToString();
					}

					//学校
					if(row["XueXiao"] != System.DBNull.Value && row["XueXiao"].ToString() != "")
					{
						strXueXiao = row["XueXiao"].ToString();
					}

					//简历
					if(row["JiaoYuJianLi"] != System.DBNull.Value && row["JiaoYuJianLi"].ToString() != "")
					{
						strJiaoYuJianLi = row["JiaoYuJianLi"].ToString();
					}

					//工作经理
					if(row["GongZuoJingLi"] != System.DBNull.Value && row["GongZuoJingLi"].ToString() != "")
					{
						strGongZuoJingLi = row["GongZuoJingLi"].ToString();
					}

					//兴趣爱好
					if(row["XingQuAiHao"] != System.DBNull.Value && row["XingQuAiHao"].ToString() != "")
					{
						strXingQuAiHao = row["XingQuAiHao"].ToString();
					}

					//备注
					if(row["BeiZhu"] != System.DBNull.Value && row["BeiZhu"].ToString() != "")
					{
						strBeiZhu = row["BeiZhu"].ToString();
					}

					//登记日期
					if(row["DengJiRiQi"] != System.DBNull.Value && row["DengJiRiQi"].ToString() != "")
					{
						strDengJiRiQi = row["DengJiRiQi"].ToString();
					}

					//注册人
					if(row["ZhuCeRen"] != System.DBNull.Value && row["ZhuCeRen"].ToString() != "")
					{
						strZhuCeRen = row["ZhuCeRen"].ToString();
					}

					//备用字符
					if(row["BeiYongZiFu"] != System.DBNull.Value && row["BeiYongZiFu"].ToString() != "")
					{
						strBeiYongZiFu = row["BeiYongZiFu"].ToString();
					}

					//备用字
					if (row["BeiYongZi"] != System.DBNull.Value && row["BeiYongZi"].ToString() != "")
					{
						lngBeiYongZi = System.Convert.ToInt64(row["BeiYongZi"].ToString());
					}

					//版本号
					if (row["BanBenHao"] != System.DBNull.Value && row["BanBenHao"].ToString() != "")
					{
						lngBanBenHao = System.Convert.ToInt64(row["BanBenHao"].ToString());
					}

					row = null;
				}
				else
				{
					// Unlike the overload by user identifier, a missing row is reported as an
					// error here and isNew keeps its previous value.
					return "该行标识不存在！";
				}
			}
			catch( System.Exception err )
			{
				return err.Message.ToString();
			}
			finally
			{
				ds = null;
			}
			// Set only after a row was found and copied, so UpdateSQL and SaveData now address
			// this existing record.
			isNew = false;
			return "";
		}



		/// <summary>
		/// 打开数据
		/// </summary>
		public string OpenData(DataRow tmpRow)
		{
			// Fills the fields from a row the caller already holds, with no database call. The row
			// must have every column read below, otherwise the indexer throws and the message is
			// returned, leaving earlier columns copied.
			try
			{
				// 赋值
				if(tmpRow != null)
				{
					//行标识
					if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
					{
						// Values are converted through ToString, so any integer column type is
						// accepted; a non-integer string throws and stops the copy part-way with
						// isNew unchanged.
						lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
					}

					//标识
					if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
					{
						lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
					}

					//家庭住址
					if(tmpRow["JiaTingZhuZhi"] != System.DBNull.Value && tmpRow["JiaTingZhuZhi"].ToString() != "")
					{
						strJiaTingZhuZhi = tmpRow["JiaTingZhuZhi"].ToString();
					}

					//家庭电话
					if(tmpRow["JiaTingDianHua"] != System.DBNull.Value && tmpRow["JiaTingDianHua"].ToString() != "")
					{
						strJiaTingDianHua = tmpRow["JiaTingDianHua"].ToString();
					}

					//单位名称
					if(tmpRow["DanWeiMingCheng"] != System.DBNull.Value && tmpRow["DanWeiMingCheng"].ToString() != "")
					{
						strDanWeiMingCheng = tmpRow["DanWeiMingCheng"].ToString();
					}

					//单位地址
					if(tmpRow["DanWeiDiZhi"] != System.DBNull.Value && tmpRow["DanWeiDiZhi"].ToString() != "")
					{
						strDanWeiDiZhi = tmpRow["DanWeiDiZhi"].ToString();
					}

					//单位电话
					if(tmpRow["DanWeiDianHua"] != System.DBNull.Value && tmpRow["DanWeiDianHua"].ToString() != "")
					{
						strDanWeiDianHua = tmpRow["DanWeiDianHua"].ToString();
					}

					//单位传真
					if(tmpRow["DanWeiChuanZhen"] != System.DBNull.Value && tmpRow["DanWeiChuanZhen"].ToString() != "")
					{
						strDanWeiChuanZhen = tmpRow["DanWeiChuanZhen"].ToString();
					}

					//手机
					if(tmpRow["ShouJi"] != System.DBNull.Value && tmpRow["ShouJi"].ToString() != "")
					{
						strShouJi = tmpRow["ShouJi"].ToString();
					}

					//BP
					if(tmpRow["BP"] != System.DBNull.Value && tmpRow["BP"].ToString() != "")
					{
						strBP = tmpRow["BP"].ToString();
					}

					//电子邮箱
					if(tmpRow["Email"] != System.DBNull.Value && tmpRow["Email"].ToString() != "")
					{
						strEmail = tmpRow["Email"].ToString();
					}

					//OICQ
					if (tmpRow["OICQ"] != System.DBNull.Value && tmpRow["OICQ"].ToString() != "")
					{
						lngOICQ = System.Convert.ToInt64(tmpRow["OICQ"].ToString());
					}

					//ICQ
					if (tmpRow["ICQ"] != System.DBNull.Value && tmpRow["ICQ"].ToString() != "")
					{
						lngICQ = System.Convert.ToInt64(tmpRow["ICQ"].ToString());
					}

					//MSN
					if(tmpRow["MSN"] != System.DBNull.Value && tmpRow["MSN"].ToString() != "")
					{
						strMSN = tmpRow["MSN"].ToString();
					}

					//法人代表
					if(tmpRow["FaRenDaiBiao"] != System.DBNull.Value && tmpRow["FaRenDaiBiao"].ToString() != "")
					{
						strFaRenDaiBiao = tmpRow["FaRenDaiBiao"].ToString();
					}

					//职位
					if(tmpRow["BiaoTi"] != System.DBNull.Value && tmpRow["BiaoTi"].ToString() != "")
					{
						strBiaoTi = tmpRow["BiaoTi"].ToString();
					}

					//政治面貌
					if(tmpRow["ZhengZhiMianMao"] != System.DBNull.Value && tmpRow["ZhengZhiMianMao"].ToString() != "")
					{
						strZhengZhiMianMao = tmpRow["ZhengZhiMianMao"].ToString();
					}

					//婚否
					if (tmpRow["HunFou"] != System.DBNull.Value && tmpRow["HunFou"].ToString() != "")
					{
						lngHunFou = System.Convert.ToInt64(tmpRow["HunFou"].ToString());
					}

					//教育程度
					if(tmpRow["JiaoYuChengDu"] != System.DBNull.Value && tmpRow["JiaoYuChengDu"].ToString() != "")
					{
						strJiaoYuChengDu = tmpRow["JiaoYuChengDu"].ToString();
					}

					//学校
					if(tmpRow["XueXiao"] != System.DBNull.Value && tmpRow["XueXiao"].ToString() != "")
					{
						strXueXiao = tmpRow["XueXiao"].ToString();
					}

					//简历
					if(tmpRow["JiaoYuJianLi"] != System.DBNull.Value && tmpRow["JiaoYuJianLi"].ToString() != "")
					{
						strJiaoYuJianLi = tmpRow["JiaoYuJianLi"].ToString();
					}

					//工作经理
					if(tmpRow["GongZuoJingLi"] != System.DBNull.Value && tmpRow["GongZuoJingLi"].ToString() != "")
					{
						strGongZuoJingLi = tmpRow["GongZuoJingLi"].ToString();
					}

					//兴趣爱好
					if(tmpRow["XingQuAiHao"] != System.DBNull.Value && tmpRow["XingQuAiHao"].ToString() != "")
					{
						strXingQuAiHao = tmpRow["XingQuAiHao"].ToString();
					}

					//备注
					if(tmpRow["BeiZhu"] != System.DBNull.Value && tmpRow["BeiZhu"].ToString() != "")
					{
						strBeiZhu = tmpRow["BeiZhu"].ToString();
					}

					//登记日期
					if(tmpRow["DengJiRiQi"] != System.DBNull.Value && tmpRow["DengJiRiQi"].ToString() != "")
					{
						strDengJiRiQi = tmpRow["DengJiRiQi"].ToString();
					}

					//注册人
					if(tmpRow["ZhuCeRen"] != System.DBNull.Value && tmpRow["ZhuCeRen"].ToString() != "")
					{
						strZhuCeRen = tmpRow["ZhuCeRen"].ToString();
					}

					//备用字符
					if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
					{
						strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
					}

					//备用字
					if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
					{
						lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
					}

					//版本号
					if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
					{
						lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
					}

				}
				// Runs for a null row too, so the object is then treated as an existing record
				// even though nothing was copied into it.
				isNew = false;
				return "";
			}
			catch( System.Exception err )
			{
				return err.Message.ToString();
			}
			
		}

		#endregion

		/// <summary>
		/// 保存数据(Insert)
		/// </summary>
		public virtual string InsertSQL()
		{
			// Builds, but does not run, an INSERT listing only columns that hold a value: strings
			// other than "" and numbers other than -1. E.g. HangBiaoShi 10, BiaoShi 5 and Email
			// it's, all else default, give " Insert into DW_RenYuanShuXing
			// (HangBiaoShi,BiaoShi,Email) values(10,5,'it''s')".
			string fields = "";
			string values = "";
			// Empty before the first included column and a comma after it, which keeps both lists
			// free of a leading comma whichever columns are skipped.
			string strAppendMark = "";
           
			//判断行标识是否为空
			if(lngHangBiaoShi == -1)
			{
				// A missing key is filled from GetMaxHangBiaoShi and kept in the field, so calling
				// InsertSQL changes the object and a later UpdateSQL targets that key.
				CDBBase db = new CDBBase(strFuWuQiBiaoShi);
				lngHangBiaoShi = db.GetMaxHangBiaoShi("DW_RenYuanShuXing");
				db.DataAccessManage.Close();
				db.Clear();
				db=null;
			}

			//行标识
			if(lngHangBiaoShi != -1)
			{
				// Checked again because the key may still be -1 after the lookup above, in which
				// case the column is left out of the statement.
				fields += strAppendMark+"HangBiaoShi";
				// Numbers are appended unquoted in long's default text form, such as 10.
				values += strAppendMark+lngHangBiaoShi;
				strAppendMark = ",";
			}

			//标识
			if(lngBiaoShi != -1)
			{
				fields += strAppendMark+"BiaoShi";
				values += strAppendMark+lngBiaoShi;
				strAppendMark = ",";
			}

			//家庭住址
			if(strJiaTingZhuZhi != "")
			{
				fields += strAppendMark+"JiaTingZhuZhi";
				// String values are wrapped in single quotes after EscapeSql doubles any quote
				// inside them.
				values += strAppendMark+"'"+ EscapeSql(strJiaTingZhuZhi)+"'";
				strAppendMark = ",";
			}

			//家庭电话
			if(strJiaTingDianHua != "")
			{
				fields += strAppendMark+"JiaTingDianHua";
				values += strAppendMark+"'"+ EscapeSql(strJiaTingDianHua)+"'";
				strAppendMark = ",";
			}

			//单位名称
			if(strDanWeiMingCheng != "")
			{
				fields += strAppendMark+"DanWeiMingCheng";
				values += strAppendMark+"'"+ EscapeSql(strDanWeiMingCheng)+"'";
				strAppendMark = ",";
			}

			//单位地址
			if(strDanWeiDiZhi != "")
			{
				fields += strAppendMark+"DanWeiDiZhi";
				values += strAppendMark+"'"+ EscapeSql(strDanWeiDiZhi)+"'";
				strAppendMark = ",";
			}

			//单位电话
			if(strDanWeiDianHua != "")
			{
				fields += strAppendMark+"DanWeiDianHua";
				values += strAppendMark+"'"+ EscapeSql(strDanWeiDianHua)+"'";
				strAppendMark = ",";
			}

			//单位传真
			if(strDanWeiChuanZhen != "")
			{
				fields += strAppendMark+"DanWeiChuanZhen";
				values += strAppendMark+"'"+ EscapeSql(strDanWeiChuanZhen)+"'";
				strAppendMark = ",";
			}

			//手机
			if(strShouJi != "")
			{
				fields += strAppendMark+"ShouJi";
				values += strAppendMark+"'"+ EscapeSql(strShouJi)+"'";
				strAppendMark = ",";
			}

			//BP
			if(strBP != "")
			{
				fields += strAppendMark+"BP";
				values += strAppendMark+"'"+ EscapeSql(strBP)+"'";
				strAppendMark = ",";
			}

			//电子邮箱
			if(strEmail != "")
			{
				fields += strAppendMark+"Email";
				values += strAppendMark+"'"+ EscapeSql(strEmail)+"'";
				strAppendMark = ",";
			}

			//OICQ
			if(lngOICQ != -1)
			{
				fields += strAppendMark+"OICQ";
				values += strAppendMark+lngOICQ;
				strAppendMark = ",";
			}

			//ICQ
			if(lngICQ != -1)
			{
				fields += strAppendMark+"ICQ";
				values += strAppendMark+lngICQ;
				strAppendMark = ",";
			}

			//MSN
			if(strMSN != "")
			{
				fields += strAppendMark+"MSN";
				values += strAppendMark+"'"+ EscapeSql(strMSN)+"'";
				strAppendMark = ",";
			}

			//法人代表
			if(strFaRenDaiBiao != "")
			{
				fields += strAppendMark+"FaRenDaiBiao";
				values += strAppendMark+"'"+ EscapeSql(strFaRenDaiBiao)+"'";
				strAppendMark = ",";
			}

			//职位
			if(strBiaoTi != "")
			{
				fields += strAppendMark+"BiaoTi";
				values += strAppendMark+"'"+ EscapeSql(strBiaoTi)+"'";
				strAppendMark = ",";
			}

			//政治面貌
			if(strZhengZhiMianMao != "")
			{
				fields += strAppendMark+"ZhengZhiMianMao";
				values += strAppendMark+"'"+ EscapeSql(strZhengZhiMianMao)+"'";
				strAppendMark = ",";
			}

			//婚否
			if(lngHunFou != -1)
			{
				fields += strAppendMark+"HunFou";
				values += strAppendMark+lngHunFou;
				strAppendMark = ",";
			}

			//教育程度
			if(strJiaoYuChengDu != "")
			{
				fields += strAppendMark+"JiaoYuChengDu";
				values += strAppendMark+"'"+ EscapeSql(strJiaoYuChengDu)+"'";
				strAppendMark = ",";
			}

			//学校
			if(strXueXiao != "")
			{
				fields += strAppendMark+"XueXiao";
				values += strAppendMark+"'"+ EscapeSql(strXueXiao)+"'";
				strAppendMark = ",";
			}

			//简历
			if(strJiaoYuJianLi != "")
			{
				fields += strAppendMark+"JiaoYuJianLi";
				values += strAppendMark+"'"+ EscapeSql(strJiaoYuJianLi)+"'";
				strAppendMark = ",";
			}

			//工作经理
			if(strGongZuoJingLi != "")
			{
				fields += strAppendMark+"GongZuoJingLi";
				values += strAppendMark+"'"+ EscapeSql(strGongZuoJingLi)+"'";
				strAppendMark = ",";
			}

			//兴趣爱好
			if(strXingQuAiHao != "")
			{
				fields += strAppendMark+"XingQuAiHao";
				values += strAppendMark+"'"+ EscapeSql(strXingQuAiHao)+"'";
				strAppendMark = ",";
			}

			//备注
			if(strBeiZhu != "")
			{
				fields += strAppendMark+"BeiZhu";
				values += strAppendMark+"'"+ EscapeSql(strBeiZhu)+"'";
				strAppendMark = ",";
			}

			//登记日期
			if(strDengJiRiQi != "")
			{
				fields += strAppendMark+"DengJiRiQi";
				values += strAppendMark+"'"+ EscapeSql(strDengJiRiQi)+"'";
				strAppendMark = ",";
			}

			//注册人
			if(strZhuCeRen != "")
			{
				fields += strAppendMark+"ZhuCeRen";
				values += strAppendMark+"'"+ EscapeSql(strZhuCeRen)+"'";
				strAppendMark = ",";
			}

			//备用字符
			if(strBeiYongZiFu != "")
			{
				fields += strAppendMark+"BeiYongZiFu";
				values += strAppendMark+"'"+ EscapeSql(strBeiYongZiFu)+"'";
				strAppendMark = ",";
			}

			//备用字
			if(lngBeiYongZi != -1)
			{
				fields += strAppendMark+"BeiYongZi";
				values += strAppendMark+lngBeiYongZi;
				strAppendMark = ",";
			}

			//版本号
			if(lngBanBenHao != -1)
			{
				// BanBenHao is included only when set; this method neither assigns nor increments
				// it.
				fields += strAppendMark+"BanBenHao";
				values += strAppendMark+lngBanBenHao;
				strAppendMark = ",";
			}


			// 构造SQL
			string strSQL = " Insert into DW_RenYuanShuXing ("+fields+")";
			// Each branch appends to fields and values together, so their entries line up one to
			// one; if every field were at its default, both lists would be empty.
			strSQL += " values(" + values + ")";
			
			// The caller runs the returned text; this method does not touch isNew.
			return strSQL;
		}


		/// <summary>
		/// 修改数据(Update)
		/// </summary>
		public virtual string UpdateSQL()
		{
			// Builds, but does not run, an UPDATE that assigns every column. Numeric fields are
			// written as they are, -1 included, and empty strings become null, so setting a string
			// property to "" clears that column. The row is chosen by the current HangBiaoShi.
			string strAppendMark = "";
			
			// 构造SQL
			string strSQL = " update DW_RenYuanShuXing set ";
			
			//行标识
			strSQL += strAppendMark+"HangBiaoShi";
			// HangBiaoShi is assigned the same value the WHERE clause filters on, so this
			// statement never changes the key.
			strSQL += "="+lngHangBiaoShi;

			// From here on every column is preceded by a comma, because the key assignment is
			// always present first.
			strAppendMark = ",";

			//标识
			strSQL += strAppendMark+"BiaoShi";
			strSQL += "="+lngBiaoShi;

			strAppendMark = ",";

			//家庭住址
			if(strJiaTingZhuZhi != "")
			{
				strSQL += strAppendMark+"JiaTingZhuZhi";
				strSQL += "='"+EscapeSql(strJiaTingZhuZhi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"JiaTingZhuZhi";
				// An empty string becomes SQL null here, whereas SaveData stores the empty string
				// itself.
				strSQL += "=null";
				strAppendMark = ",";
			}

			//家庭电话
			if(strJiaTingDianHua != "")
			{
				strSQL += strAppendMark+"JiaTingDianHua";
				strSQL += "='"+EscapeSql(strJiaTingDianHua)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"JiaTingDianHua";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//单位名称
			if(strDanWeiMingCheng != "")
			{
				strSQL += strAppendMark+"DanWeiMingCheng";
				strSQL += "='"+EscapeSql(strDanWeiMingCheng)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"DanWeiMingCheng";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//单位地址
			if(strDanWeiDiZhi != "")
			{
				strSQL += strAppendMark+"DanWeiDiZhi";
				strSQL += "='"+EscapeSql(strDanWeiDiZhi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"DanWeiDiZhi";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//单位电话
			if(strDanWeiDianHua != "")
			{
				strSQL += strAppendMark+"DanWeiDianHua";
				strSQL += "='"+EscapeSql(strDanWeiDianHua)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"DanWeiDianHua";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//单位传真
			if(strDanWeiChuanZhen != "")
			{
				strSQL += strAppendMark+"DanWeiChuanZhen";
				strSQL += "='"+EscapeSql(strDanWeiChuanZhen)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"DanWeiChuanZhen";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//手机
			if(strShouJi != "")
			{
				strSQL += strAppendMark+"ShouJi";
				strSQL += "='"+EscapeSql(strShouJi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"ShouJi";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//BP
			if(strBP != "")
			{
				strSQL += strAppendMark+"BP";
				strSQL += "='"+EscapeSql(strBP)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"BP";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//电子邮箱
			if(strEmail != "")
			{
				strSQL += strAppendMark+"Email";
				strSQL += "='"+EscapeSql(strEmail)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"Email";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//OICQ
			strSQL += strAppendMark+"OICQ";
			// OICQ, ICQ, HunFou, BeiYongZi and BanBenHao have no null branch, so a field left at
			// -1 produces text such as OICQ=-1 rather than OICQ=null.
			strSQL += "="+lngOICQ;

			strAppendMark = ",";

			//ICQ
			strSQL += strAppendMark+"ICQ";
			strSQL += "="+lngICQ;

			strAppendMark = ",";

			//MSN
			if(strMSN != "")
			{
				strSQL += strAppendMark+"MSN";
				strSQL += "='"+EscapeSql(strMSN)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"MSN";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//法人代表
			if(strFaRenDaiBiao != "")
			{
				strSQL += strAppendMark+"FaRenDaiBiao";
				strSQL += "='"+EscapeSql(strFaRenDaiBiao)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"FaRenDaiBiao";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//职位
			if(strBiaoTi != "")
			{
				strSQL += strAppendMark+"BiaoTi";
				strSQL += "='"+EscapeSql(strBiaoTi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"BiaoTi";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//政治面貌
			if(strZhengZhiMianMao != "")
			{
				strSQL += strAppendMark+"ZhengZhiMianMao";
				strSQL += "='"+EscapeSql(strZhengZhiMianMao)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"ZhengZhiMianMao";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//婚否
			strSQL += strAppendMark+"HunFou";
			strSQL += "="+lngHunFou;

			strAppendMark = ",";

			//教育程度
			if(strJiaoYuChengDu != "")
			{
				strSQL += strAppendMark+"JiaoYuChengDu";
				strSQL += "='"+EscapeSql(strJiaoYuChengDu)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"JiaoYuChengDu";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//学校
			if(strXueXiao != "")
			{
				strSQL += strAppendMark+"XueXiao";
				strSQL += "='"+EscapeSql(strXueXiao)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"XueXiao";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//简历
			if(strJiaoYuJianLi != "")
			{
				strSQL += strAppendMark+"JiaoYuJianLi";
				strSQL += "='"+EscapeSql(strJiaoYuJianLi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"JiaoYuJianLi";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//工作经理
			if(strGongZuoJingLi != "")
			{
				strSQL += strAppendMark+"GongZuoJingLi";
				strSQL += "='"+EscapeSql(strGongZuoJingLi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"GongZuoJingLi";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//兴趣爱好
			if(strXingQuAiHao != "")
			{
				strSQL += strAppendMark+"XingQuAiHao";
				strSQL += "='"+EscapeSql(strXingQuAiHao)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"XingQuAiHao";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//备注
			if(strBeiZhu != "")
			{
				strSQL += strAppendMark+"BeiZhu";
				strSQL += "='"+EscapeSql(strBeiZhu)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"BeiZhu";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//登记日期
			if(strDengJiRiQi != "")
			{
				strSQL += strAppendMark+"DengJiRiQi";
				strSQL += "='"+EscapeSql(strDengJiRiQi)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"DengJiRiQi";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//注册人
			if(strZhuCeRen != "")
			{
				strSQL += strAppendMark+"ZhuCeRen";
				strSQL += "='"+EscapeSql(strZhuCeRen)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"ZhuCeRen";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//备用字符
			if(strBeiYongZiFu != "")
			{
				strSQL += strAppendMark+"BeiYongZiFu";
				strSQL += "='"+EscapeSql(strBeiYongZiFu)+"'";
				strAppendMark = ",";
			}
			else
			{
				strSQL += strAppendMark+"BeiYongZiFu";
				strSQL += "=null";
				strAppendMark = ",";
			}

			//备用字
			strSQL += strAppendMark+"BeiYongZi";
			strSQL += "="+lngBeiYongZi;

			strAppendMark = ",";

			//版本号
			strSQL += strAppendMark+"BanBenHao";
			// BanBenHao is written back unchanged; the statement neither increments it nor
			// compares it in the WHERE clause.
			strSQL += "="+lngBanBenHao;

			strAppendMark = ",";

			// Filters on the same field as the first assignment; with HangBiaoShi still -1 the
			// statement matches only a row keyed -1.
			strSQL += " where HangBiaoShi="+lngHangBiaoShi;

			return strSQL;
		}

		#region 保存数据
		/// <summary>
		/// 保存数据
		/// </summary>
		public string SaveData()
		{
      // Persists the fields through a DataSet round trip. It loads either an empty table carrying
      // the schema or the existing row, copies every field into one row, and passes the DataSet to
      // UpdateDataSet. Unlike InsertSQL and UpdateSQL, it stores "" and -1 as values instead of
      // omitting or nulling them.
      try
      {
        //数据集
        DataSet ds = null;
        string strSql="";

        //是否是新增状态
        if(isNew)
        {
          // 构造SQL字符串
          strSql = "SELECT HangBiaoShi,BiaoShi,JiaTingZhuZhi,JiaTingDianHua,DanWeiMingCheng,DanWeiDiZhi,DanWeiDianHua,DanWeiChuanZhen,ShouJi,BP,Email,OICQ,ICQ,MSN,FaRenDaiBiao,BiaoTi,ZhengZhiMianMao,HunFou,JiaoYuChengDu,XueXiao,JiaoYuJianLi,GongZuoJingLi,XingQuAiHao,BeiZhu,DengJiRiQi,ZhuCeRen,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_RenYuanShuXing WHERE 1=2 ";
        }
        else
        {
          // 构造SQL字符串
          strSql = "SELECT HangBiaoShi,BiaoShi,JiaTingZhuZhi,JiaTingDianHua,DanWeiMingCheng,DanWeiDiZhi,DanWeiDianHua,DanWeiChuanZhen,ShouJi,BP,Email,OICQ,ICQ,MSN,FaRenDaiBiao,BiaoTi,ZhengZhiMianMao,HunFou,JiaoYuChengDu,XueXiao,JiaoYuJianLi,GongZuoJingLi,XingQuAiHao,BeiZhu,DengJiRiQi,ZhuCeRen,BeiYongZiFu,BeiYongZi,BanBenHao FROM DW_RenYuanShuXing WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
        }

        // 获得数据
        CDBBase db = new CDBBase(strFuWuQiBiaoShi);
        // The helper stays open until after UpdateDataSet, since the key lookup and the update
        // below go through this same instance.
        db.DataAccessManage.Open();
        // For a new record the condition 1=2 matches nothing, so the query returns only the column
        // layout used to build a new row.
        ds = db.DataAccessManage.ExecuteDataset(strSql,"DW_RenYuanShuXing");

        //构造当前对象
        DataRow row = null;
        // No row means either a new record or a key that no longer exists. Both cases replace the
        // field with a key from GetMaxHangBiaoShi and build a detached row, so a loaded record
        // deleted elsewhere, say key 8, is saved as a new row under the fetched key.
        if(ds.Tables[0].Rows.Count<1)
        {
          lngHangBiaoShi = db.GetMaxHangBiaoShi("DW_RenYuanShuXing");
          row = ds.Tables[0].NewRow();
        }
        else
        {
          // An existing row is edited in place, so UpdateDataSet sees a modification; each field
          // below is passed through ToString, and a null string field throws there before anything
          // is saved.
          row = ds.Tables[0].Rows[0];
        }
        // 赋值

        //行标识
        row["HangBiaoShi"] = lngHangBiaoShi.ToString();
        //标识
        row["BiaoShi"] = lngBiaoShi.ToString();
        //家庭住址
        row["JiaTingZhuZhi"] = strJiaTingZhuZhi.ToString();
        //家庭电话
        row["JiaTingDianHua"] = strJiaTingDianHua.ToString();
        //单位名称
        row["DanWeiMingCheng"] = strDanWeiMingCheng.ToString();
        //单位地址
        row["DanWeiDiZhi"] = strDanWeiDiZhi.ToString();
        //单位电话
        row["DanWeiDianHua"] = strDanWeiDianHua.ToString();
        //单位传真
        row["DanWeiChuanZhen"] = strDanWeiChuanZhen.ToString();
        //手机
        row["ShouJi"] = strShouJi.ToString();
        //BP
        row["BP"] = strBP.ToString();
        //电子邮箱
        row["Email"] = strEmail.ToString();
        //OICQ
        row["OICQ"] = lngOICQ.ToString();
        //ICQ
        row["ICQ"] = lngICQ.ToString();
        //MSN
        row["MSN"] = strMSN.ToString();
        //法人代表
        row["FaRenDaiBiao"] = strFaRenDaiBiao.ToString();
        //职位
        row["BiaoTi"] = strBiaoTi.ToString();
        //政治面貌
        row["ZhengZhiMianMao"] = strZhengZhiMianMao.ToString();
        //婚否
        row["HunFou"] = lngHunFou.ToString();
        //教育程度
        row["JiaoYuChengDu"] = strJiaoYuChengDu.ToString();
        //学校
        row["XueXiao"] = strXueXiao.ToString();
        //简历
        row["JiaoYuJianLi"] = strJiaoYuJianLi.ToString();
        //工作经理
        row["GongZuoJingLi"] = strGongZuoJingLi.ToString();
        //兴趣爱好
        row["XingQuAiHao"] = strXingQuAiHao.ToString();
        //备注
        row["BeiZhu"] = strBeiZhu.ToString();
        //登记日期
        row["DengJiRiQi"] = strDengJiRiQi.ToString();
        //注册人
        row["ZhuCeRen"] = strZhuCeRen.ToString();
        //备用字符
        row["BeiYongZiFu"] = strBeiYongZiFu.ToString();
        //备用字
        row["BeiYongZi"] = lngBeiYongZi.ToString();
        //版本号
        row["BanBenHao"] = lngBanBenHao.ToString();


        // Only a row from NewRow is still Detached; adding it to the table makes UpdateDataSet
        // treat it as an insert, while a fetched row is already attached.
        if(row.RowState == DataRowState.Detached)
        {
          ds.Tables[0].Rows.Add(row);
        }
        
        //保存数据
        db.DataAccessManage.UpdateDataSet(ds,ds.Tables[0].TableName,ds.Tables[0].TableName);
        // isNew turns false only after UpdateDataSet returns; a failure keeps isNew, but a key
        // fetched above stays in the field.
        isNew = false;
        db.DataAccessManage.Close();
        db.Clear();
        db = null;
        return "";
      }
      catch( System.Exception err )
      {
          
        // Any exception from the query, the copy or the update ends here and its message is
        // returned.
        return err.Message.ToString();
      }
		}

		#endregion

		#region 刪除数据
		/// <summary>
		/// 刪除数据
		/// </summary>
		/// <param name="asHangBiaoShi"></param>
		/// <returns></returns>
		public string DeleteData(string asHangBiaoShi)
		{
			// Removes the row whose HangBiaoShi equals the parsed argument inside a transaction,
			// committed on success and rolled back in the catch. A key with no matching row still
			// returns success, since the result of the DELETE is not inspected.
			CDBBase db = new CDBBase(strFuWuQiBiaoShi);
			try
			{
				string strSQL = "";
                
				// Null passes this comparison but then fails the TryParse below, so it gets the
				// same message.
				if(asHangBiaoShi == "")
					return "传入的不是有效的权限标识串！";

				long lngTmpHangBiaoShi;
				// Re-formatting the parsed long means the statement contains only an integer, e.g.
				// " 15 " becomes 15.
				if(!long.TryParse(asHangBiaoShi, out lngTmpHangBiaoShi))
					return "传入的不是有效的权限标识串！";

				db.DataAccessManage.Open();
				// 启动事务
				db.DataAccessManage.BeginTransaction();
				strSQL = "DELETE FROM DW_RenYuanShuXing  WHERE HangBiaoShi =" + lngTmpHangBiaoShi.ToString();
				db.DataAccessManage.ExecuteNonQuery(strSQL);
				
				// 提交事务
				db.DataAccessManage.CommitTransaction();

				db.DataAccessManage.Close();
				db.Clear();
				db = null;

				return "";
			}
			catch( System.Exception err )
			{
				db.DataAccessManage.RollBackTransaction();
				db.DataAccessManage.Close();
				db.Clear();
				db = null;
				return err.Message;
			}
		}
	    #endregion
		#region 刪除数据(对删除多个数据进行支持)
		/// <summary>
		/// 刪除数据
		/// </summary>
		/// <param name="HangBiaoShis"></param>
		/// <returns></returns>
		public string DeleteDatas(string HangBiaoShis)
		{
			// Deletes several rows in one statement from a comma-separated key list; every element
			// is validated before the connection opens, so one bad element returns the message and
			// nothing is deleted.
			CDBBase db = new CDBBase(strFuWuQiBiaoShi);
			try
			{
				string strSQL = "";
                
				if(HangBiaoShis == null || HangBiaoShis == "")
					return "传入的不是有效的权限标识串！";

				// Split keeps empty elements, so "3,,4" or a trailing comma as in "3," produces an
				// element that fails parsing and rejects the whole list.
				string[] arrHangBiaoShi = HangBiaoShis.Split(',');
				for(int i = 0; i < arrHangBiaoShi.Length; i++)
				{
					long lngTmpHangBiaoShi;
					if(!long.TryParse(arrHangBiaoShi[i].Trim(), out lngTmpHangBiaoShi))
						return "传入的不是有效的权限标识串！";
					// Each element is replaced by its normalized integer text, e.g. " 12, 7" ends
					// as IN (12,7); a repeated key stays in the list and simply matches the same
					// row.
					arrHangBiaoShi[i] = lngTmpHangBiaoShi.ToString();
				}

				db.DataAccessManage.Open();
				// 启动事务
				db.DataAccessManage.BeginTransaction();
				// All keys go into a single DELETE within the transaction, so the rows are removed
				// together or, if an exception reaches the catch, rolled back together.
				strSQL = "DELETE FROM DW_RenYuanShuXing  WHERE HangBiaoShi in (" + string.Join(",", arrHangBiaoShi) + ")";
				db.DataAccessManage.ExecuteNonQuery(strSQL);
				
				// 提交事务
				db.DataAccessManage.CommitTransaction();

				db.DataAccessManage.Close();
				db.Clear();
				db = null;

				return "";
			}
			catch( System.Exception err )
			{
				db.DataAccessManage.RollBackTransaction();
				db.DataAccessManage.Close();
				db.Clear();
				db = null;
				return err.Message;
			}
		}

		#endregion
	}
}
