/*
 * Reads a person's permission grants from G_QuanXian, names them from the category table
 * G_QuanXianFenLei, checks role and module rights, and applies audit decisions to grant rows. A
 * person's grants are found through the id list that CJiGouFenLeis.GetJiChengBiaoShis returns for
 * them. In most queries a grant counts when its DuiXiangBiaoShi is in that list, its DuiXiangJiBie
 * is at least the given level, ShiFouShengXiao is 1 and today lies between KaiShiRiQi and
 * JieShuRiQi. Each id list pasted into SQL text is first normalised by TryJoinIds or JoinIds.
 * GetHtQuanXian builds the Hashtable that GetQuanXianMingChengs and the four is...GuanLiQuan
 * checks take. Instance methods use the server id fixed at construction and cache the inherited-id
 * list in strJiChengBiaoShis.
 */
using System;
using System.Collections;
using System.Data;


namespace PRITATO.JALDADOR.Manager.QuanXianGuanLi
{
	/// <summary>
	/// 管理员操作权限分类类。
	/// </summary>
	public class CQuanXians
	{
		
		//系统
		public const string XiTongGuanLiQuan  = "系统管理权";
		/// <summary>
		/// Each of these names, like XiTongGuanLiQuan, is looked up as a category MingCheng through
		/// CQuanXianFenLeis.GetQuanXianBiaoShis by its is...GuanLiQuan check, so a category renamed
		/// in the table no longer satisfies that check.
		/// </summary>
		public const string YongHuGuanLiQuan  =	"用户管理权";
		public const string DingMiGuanLiQuan  =	"定密管理权";
		public const string AnQuanJianChaGuanLiQuan	=	"安全检查权";
		
		#region 定义成员变量
		/// <summary>
		/// 当前用户所在数据库的服务器标识。
		/// </summary>
		private string strCurFuWuQiBiaoShi;

		/// <summary>
		/// 数据表名
		/// </summary>
		private string strBiaoMingCheng;

		/// <summary>
		/// 集成标识（格式: 1，3，4）。
		/// </summary>
		private string strJiChengBiaoShis = "";
		#endregion
		#region 构造函数
		/// <summary>
		/// 创建CQuanXian实例
		/// </summary>
		public CQuanXians(string FuWuQiBiaoShi)
		{
			strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
			// GetHtQuanXian uses this both as the table in its FROM clause and as the name of the
			// result table; the other queries name G_QuanXian literally.
			strBiaoMingCheng = "G_QuanXian";
		}

		/// <summary>
		/// 创建CQuanXian实例
		/// 业务库代码
		/// 操作类型标识
		/// </summary>
		public CQuanXians(string YeWuKuDaiMa,bool flage)
		{
            // Here the server id is resolved from a business-library code rather than passed in
            // directly.
            strCurFuWuQiBiaoShi = PRITATO.JALDADOR.Manager.XinXiGuanLi.CYeWuKuFenLeis.GetFuWuQiBiaoShi(YeWuKuDaiMa);
			strBiaoMingCheng = "G_QuanXian";
		}
		#endregion
		


		#region 属性定义
		/// <summary>
		/// 设置获取集成标识。
		/// </summary>
		public string JiChengBiaoShis
		{
			get{return strJiChengBiaoShis;}
			// Setting a non-empty list here makes GetHtQuanXian and HasWhatModuleRights skip the
			// lookup and use it as given. Once either method has filled it, it stays filled, so
			// later calls on the same instance reuse it even for another user id.
			set{strJiChengBiaoShis = value;}
		}
		#endregion	

		#region 公用函数
		/// <summary>
		/// 获取当前人员对象的所有的权限
		/// </summary>
		/// <param name="asUserBiaoShi">当前人员的标识</param>
		/// <param name="alUserJieJiBie">当前人员的结点级别</param>
		/// <returns>哈希表</returns>
		public Hashtable GetHtQuanXian(string asUserBiaoShi,string alUserJieJiBie)
		{
			Hashtable htQuanXian = new Hashtable();
			// An empty string marks the list as not fetched yet; only then is the organisation
			// lookup run.
			if(strJiChengBiaoShis=="")
			{
				PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis objJiGouFenLei = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis();
				strJiChengBiaoShis = objJiGouFenLei.GetJiChengBiaoShis(asUserBiaoShi);			
			}
			// {1} is the inherited-id list, {2} the level, and {3} today's date as a quoted
			// yyyy-MM-dd string; both date bounds are inclusive.
			string strSql = "Select Distinct QuanXianBiaoShi From {0} Where DuiXiangBiaoShi  in ({1})  And DuiXiangJiBie >= {2}";
			strSql += " And ShiFouShengXiao=1 and KaiShiRiQi <= '{3}' And JieShuRiQi >='{3}'";
			string strJiCheng;
			string strJieJiBie;
			// Both lists must be plain comma-separated integers, or an empty Hashtable comes back
			// without any query. For example, a level of "1) or (1=1" fails to parse. An empty
			// inherited-id list also fails, because "" does not parse as a number.
			if(!TryJoinIds(strJiChengBiaoShis, out strJiCheng) || !TryJoinIds(alUserJieJiBie, out strJieJiBie))
				return htQuanXian;
			strSql = string.Format(strSql,strBiaoMingCheng,strJiCheng,strJieJiBie,DateTime.Now.ToString("yyyy-MM-dd"));
			DataSet dsQuanXian = CDBBase.ExecuteDataSet(strSql, strBiaoMingCheng,strCurFuWuQiBiaoShi);
			// A null DataSet or an empty first table both leave the Hashtable empty.
			if((dsQuanXian!=null)&&(dsQuanXian.Tables[0].Rows.Count>0))
			{
				for(int i=0;i<dsQuanXian.Tables[0].Rows.Count;i++)
				{
					if(dsQuanXian.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString()!="")
					{
						// The key is the row index, not the id. Rows with an empty id are skipped,
						// so keys can have gaps: rows "5", "", "7" give keys 0 and 2. Callers
						// match by value, and Distinct keeps the values unique.
						htQuanXian.Add(i,dsQuanXian.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString());
					}
				}
			}
			return htQuanXian;
		}

		/// <summary>
		/// 获取当前人员对象的所有的权限名称
		/// </summary>
		public static string GetQuanXianMingChengs(string asFuWuQiBiaoShi,Hashtable htQuanXian)
		{		
			// An empty string is returned for a null or empty table, when no category has a name,
			// and after any exception.
			string strReturn="";
			if((htQuanXian!=null)&&(htQuanXian.Count>0))
			{
				string strQuanXianBiaoShi="";	
				// Builds "a,b,c" from the Hashtable values; their order is the Hashtable's
				// enumeration order, not key order.
				foreach(object objQuanXian in htQuanXian.Values)
				{
					if(strQuanXianBiaoShi=="")
					{
						strQuanXianBiaoShi=objQuanXian.ToString();
					}
					else
					{
						strQuanXianBiaoShi=strQuanXianBiaoShi+","+objQuanXian.ToString();
					}
				}
				try
				{
					if(strQuanXianBiaoShi!="")
					{
						// JoinIds throws FormatException when any value is not an integer, and the
						// catch below turns that into "". Because of Distinct, ids that share a
						// name contribute it once, and names come in the order the database
						// returns them.
						string strSql = "Select Distinct MingCheng From G_QuanXianFenLei Where BiaoShi in ("+JoinIds(strQuanXianBiaoShi)+") ";		
						DataSet dsQuanXian = CDBBase.ExecuteDataSet(strSql, "G_QuanXianFenLei",asFuWuQiBiaoShi);
						if((dsQuanXian!=null)&&(dsQuanXian.Tables[0].Rows.Count>0))
						{
							for(int i=0;i<dsQuanXian.Tables[0].Rows.Count;i++)
							{
								if(dsQuanXian.Tables[0].Rows[i]["MingCheng"].ToString()!="")
								{
									if(strReturn=="")
									{
										strReturn = dsQuanXian.Tables[0].Rows[i]["MingCheng"].ToString();
									}
									else
									{
										strReturn = strReturn+","+dsQuanXian.Tables[0].Rows[i]["MingCheng"].ToString();										
									}
								}
							}
						}
					}				
				}
				catch
				{
					// This also discards any names already appended before the failure.
					strReturn="";
				}
			}
			return strReturn;
		}

		/// <summary>
		/// 根据人员的权限名称串
		/// </summary>
		/// <param name="asFuWuQiBiaoShi"></param>
		/// <param name="asUserBiaoShi"></param>
		/// <param name="alUserJieJiBie"></param>
		/// <returns></returns>
		public static string GetQuanXianMingChengs(string asFuWuQiBiaoShi, string asUserBiaoShi,string alUserJieJiBie)
		{		
			string strReturn="";
			try
			{
				// Unlike the instance method, this looks up the inherited ids on every call and
				// caches nothing.
				PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis objJiGouFenLei = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis();
				string strJiChengBiaoShis = objJiGouFenLei.GetJiChengBiaoShis(asUserBiaoShi);	
				// The left join keeps grants whose category row is missing; their MingCheng is
				// null, so the loop below skips them. The table is named literally, so the first
				// Format argument has no effect.
				string strSql = "Select Distinct QuanXianBiaoShi,G_QuanXianFenLei.MingCheng From G_QuanXian left join G_QuanXianFenLei on QuanXianBiaoShi=G_QuanXianFenLei.BiaoShi  Where DuiXiangBiaoShi  in ({1})  And DuiXiangJiBie >= {2}";
				strSql += " And ShiFouShengXiao=1 and KaiShiRiQi <= '{3}' And JieShuRiQi >='{3}'";
				// A user or level that is not an integer list makes JoinIds throw, so the method
				// returns "".
				strSql = string.Format(strSql,"G_QuanXian",JoinIds(strJiChengBiaoShis),JoinIds(alUserJieJiBie),DateTime.Now.ToString("yyyy-MM-dd"));
				DataSet dsQuanXian = CDBBase.ExecuteDataSet(strSql, "G_QuanXian",asFuWuQiBiaoShi);
				if((dsQuanXian!=null)&&(dsQuanXian.Tables[0].Rows.Count>0))
				{
					for(int i=0;i<dsQuanXian.Tables[0].Rows.Count;i++)
					{
						// Distinct applies to (id, name) pairs, and only named rows are joined.
						// For example, rows (5,"甲"), (9,null), (7,"乙") give "甲,乙".
						if(dsQuanXian.Tables[0].Rows[i]["MingCheng"].ToString()!="")
						{
							if(strReturn=="")
							{
								strReturn = dsQuanXian.Tables[0].Rows[i]["MingCheng"].ToString();
							}
							else
							{
								strReturn = strReturn+","+dsQuanXian.Tables[0].Rows[i]["MingCheng"].ToString();										
							}
						}
					}
				}
			}
			catch
			{
				strReturn="";
			}
			return strReturn;
		}


		
		/// <summary>
		/// 根据人员的权限标识串
		/// </summary>
		/// <param name="asFuWuQiBiaoShi"></param>
		/// <param name="asUserBiaoShi"></param>
		/// <param name="asUserJieDianJiBie"></param>
		/// <returns></returns>
		public static string GetQuanXianBiaoShis(string asFuWuQiBiaoShi, string asUserBiaoShi,string asUserJieDianJiBie)
		{		
			string strReturn="";
			try
			{
				// This runs the same query as the name version above, but collects the grant ids
				// instead of the names.
				PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis objJiGouFenLei = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis();
				string strJiChengBiaoShis = objJiGouFenLei.GetJiChengBiaoShis(asUserBiaoShi);	
				string strSql = "Select Distinct QuanXianBiaoShi,G_QuanXianFenLei.MingCheng From G_QuanXian left join G_QuanXianFenLei on QuanXianBiaoShi=G_QuanXianFenLei.BiaoShi  Where DuiXiangBiaoShi  in ({1})  And DuiXiangJiBie >= {2}";
				strSql += " And ShiFouShengXiao=1 and KaiShiRiQi <= '{3}' And JieShuRiQi >='{3}'";
				strSql = string.Format(strSql,"G_QuanXian",JoinIds(strJiChengBiaoShis),JoinIds(asUserJieDianJiBie),DateTime.Now.ToString("yyyy-MM-dd"));
				DataSet dsQuanXian = CDBBase.ExecuteDataSet(strSql, "G_QuanXian",asFuWuQiBiaoShi);
				if((dsQuanXian!=null)&&(dsQuanXian.Tables[0].Rows.Count>0))
				{
					for(int i=0;i<dsQuanXian.Tables[0].Rows.Count;i++)
					{
						// Rows with an empty id are skipped, and ids are comma-joined in database
						// order.
						if(dsQuanXian.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString()!="")
						{
							if(strReturn=="")
							{
								strReturn = dsQuanXian.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString();
							}
							else
							{
								strReturn = strReturn+","+dsQuanXian.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString();										
							}
						}
					}
				}
			}
			catch
			{
				strReturn="";
			}
			return strReturn;
		}

        /// <summary>
        /// Returns true when any of the user's grants in force is linked through G_YeWuKuQuanXian
        /// to the given business-library code. The query always runs on "PRITATO_JALDADOR", and any
        /// exception gives false.
        /// </summary>
        public static bool isYeWuKuGuanLiYuan(string asYeWuKuDaiMa, string asUserBiaoShi, string asUserJieDianJiBie)
        {		
            bool blopen = false;
            try
            {
                PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis objJiGouFenLei = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis();
                string strJiChengBiaoShis = objJiGouFenLei.GetJiChengBiaoShis(asUserBiaoShi);	
                // Doubling single quotes lets the code sit inside the SQL string literal below; a
                // null code becomes "".
                string strYeWuKuDaiMa = asYeWuKuDaiMa == null ? "" : asYeWuKuDaiMa.Replace("'", "''");
                string strSql = "Select Distinct G_QuanXian.QuanXianBiaoShi From G_QuanXian,G_YeWuKuQuanXian  Where G_QuanXian.DuiXiangBiaoShi  in ({1})  And G_QuanXian.DuiXiangJiBie >= {2}";
                strSql += " And G_QuanXian.ShiFouShengXiao=1 and G_QuanXian.KaiShiRiQi <= '{3}' And G_QuanXian.JieShuRiQi >='{3}'";
                // Braces are doubled because this text then passes through string.Format, where a
                // lone "{" would be read as a placeholder and throw. For example, the code a{b
                // becomes a{{b here, and Format writes a{b back.
                strSql = strSql + " And G_QuanXian.QuanXianBiaoShi=G_YeWuKuQuanXian.QuanXianBiaoShi And YeWuKuDaiMa = '"+strYeWuKuDaiMa.Replace("{", "{{").Replace("}", "}}")+"' ";
                strSql = string.Format(strSql,"G_QuanXian",JoinIds(strJiChengBiaoShis),JoinIds(asUserJieDianJiBie),DateTime.Now.ToString("yyyy-MM-dd"));
                DataSet dsQuanXian = CDBBase.ExecuteDataSet(strSql, "G_QuanXian","PRITATO_JALDADOR");
                // Only whether a row exists matters; the matching grant ids are not returned.
                if((dsQuanXian!=null)&&(dsQuanXian.Tables[0].Rows.Count>0))
                {
                    blopen = true;
                }
            }
            catch
            {
                blopen = false;
            }
            return blopen;
        }

		/// <summary>
		/// 根据用户的所有权限来判断用户是否拥有某模块的权限
		/// </summary>
		/// <param name="asUserBiaoShi">当前人员的标识</param>
		/// <param name="asJieDianJiBie">当前人员的结点级别</param>
		/// <param name="aryRightsID">返回的模块权限标识串</param>
		/// <returns></returns>
		public bool HasWhatModuleRights(string asUserBiaoShi,string asJieDianJiBie, ref string aryRightsID)
		{
			bool blopen = false;
			if(strJiChengBiaoShis=="")
			{
				PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis objJiGouFenLei = new PRITATO.JALDADOR.Manager.RenYuanGuanLi.CJiGouFenLeis();
				strJiChengBiaoShis = objJiGouFenLei.GetJiChengBiaoShis(asUserBiaoShi);			
			}
			string strJiCheng;
			string strJieDianJiBie;
			string strUserBiaoShi;
			// The inherited ids, the level and the user id itself must all parse as integer lists.
			// Otherwise the result is false and aryRightsID is left as it was.
			if(!TryJoinIds(strJiChengBiaoShis, out strJiCheng) || !TryJoinIds(asJieDianJiBie, out strJieDianJiBie) || !TryJoinIds(asUserBiaoShi, out strUserBiaoShi))
				return blopen;
			// A grant matches either through the inherited ids at or above the level, or directly
			// on the user's own id at any level. Only categories with a first-level id,
			// ErJiFenLeiBiaoShi -1 and JiLuLeiXing 0 count. No date range is checked here, only
			// ShiFouShengXiao.
			string strSQL="SELECT qx.QuanXianBiaoShi,qxfl.MingCheng, qxfl.XinXiKuoZhan AS ModuleRight "+
				" FROM G_QuanXian qx,G_QuanXianFenLei qxfl WHERE (qx.QuanXianBiaoShi = qxfl.BiaoShi) "+
				" AND ((DuiXiangBiaoShi IN ("+strJiCheng+") " +
				" AND DuiXiangJiBie >= "+strJieDianJiBie+" ) OR (DuiXiangBiaoShi = "+strUserBiaoShi+"))" +
				" AND ( qx.QuanXianBiaoShi IN (SELECT BiaoShi FROM G_QuanXianFenLei " +
				" WHERE  YiJiFenLeiBiaoShi IS NOT NULL And YiJiFenLeiBiaoShi<>-1 AND ErJiFenLeiBiaoShi = -1 " +
				" AND JiLuLeiXing = 0))";
			strSQL += " AND qx.ShiFouShengXiao=1";

			// The method opens its own connection, and the finally block closes and clears it on
			// every path.
			CDBBase DB = new CDBBase(strCurFuWuQiBiaoShi);
			try
			{
				DB.DataAccessManage.Open();
				DataSet ds = DB.DataAccessManage.ExecuteDataset(strSQL,"G_QuanXian");
				if((ds!=null)&&(ds.Tables[0].Rows.Count>0))
				{
					blopen = true;
					int row = ds.Tables[0].Rows.Count;
					for(int i =0; i<ds.Tables[0].Rows.Count; i++)
					{
						// Entries are appended to whatever aryRightsID already holds, with a comma
						// whenever it is non-empty, so callers pass "" to get only this call's
						// rights. For example, starting from "" with rows (5, no extension) and
						// (9, extension "M"), the result is "5,M".
						if(aryRightsID != "")
							aryRightsID = aryRightsID +",";
						// A non-empty XinXiKuoZhan is used in place of the grant id.
						if(ds.Tables[0].Rows[i]["ModuleRight"].ToString() == "")
						{
							aryRightsID = aryRightsID + ds.Tables[0].Rows[i]["QuanXianBiaoShi"].ToString();
							continue;
						}
						
						aryRightsID = aryRightsID + ds.Tables[0].Rows[i]["ModuleRight"].ToString();
					}

					ds = null;
				}
			}
			catch
			{
				// On an exception the result is false, but aryRightsID may already hold entries
				// appended before the failure.
				blopen = false;
			}
			finally
			{
				DB.DataAccessManage.Close();
				DB.Clear();                  //释放实例对象资源占用。
				DB = null;
			}
			return blopen;
		}

		/// <summary>
		/// 审批权限申请表
		/// </summary>
		/// <param name="asHangBiaoShis">行标识</param>
		/// <param name="asIsSelf">是否自定义表信息（0.否 1.是）</param>
		/// <param name="asType">审批类型（1.授予批准2.授予否决 3.撤销批准4.撤销否决）</param>
		/// <param name="asUserBiaoShi">操作用户的标识串</param>
		/// <returns></returns>
		public string AuditRights(string asHangBiaoShis,string asIsSelf,string asType,string asUserBiaoShi)
		{			
			CDBBase DB = new CDBBase(strCurFuWuQiBiaoShi);
			string strError= "";
			string strUpdateFlag = "";
			try
			{
				string strHangBiaoShis;
				// An empty or non-integer list returns this message before any connection is
				// opened; "" is returned on success.
				if(asHangBiaoShis=="" || !TryJoinIds(asHangBiaoShis, out strHangBiaoShis))
					return "传入的不是有效的行标识标识串！";
				DB.DataAccessManage.Open();
				// With asIsSelf "0", types 1 and 2 put the rows back in force (clearing
				// XiangGuanRenBiaoShi, CaoZuoFangShi 0, ShiFouShengXiao 1) and types 3 and 4
				// delete them. With "1" the two actions are swapped. Approve and reject, types 1
				// and 2, take the same branch, as do types 3 and 4.
				if(asIsSelf=="0")
				{
					if(asType == "1" || asType == "2")//申请的时候只要修改状态就可以了
					{
						strUpdateFlag = "update G_QuanXian set XiangGuanRenBiaoShi=null,CaoZuoFangShi=0, ShiFouShengXiao=1 ";
						strUpdateFlag = strUpdateFlag + "where HangBiaoShi in ("+strHangBiaoShis+")";
					}
					else if(asType == "3" || asType =="4")//删除的时候是要删掉当前表的记录
					{
						strUpdateFlag = "delete G_QuanXian where HangBiaoShi in ("+strHangBiaoShis+")";
					}
				}
				else if(asIsSelf == "1")
				{
					if(asType == "1" || asType == "2")//申请的时候需要删掉自定义表的
					{
						strUpdateFlag = "delete G_QuanXian where HangBiaoShi in ("+strHangBiaoShis+")";
					}
					else if(asType == "3" || asType =="4")//删除的时候需要修改状态
					{
						strUpdateFlag = "update G_QuanXian set XiangGuanRenBiaoShi=null,CaoZuoFangShi=0, ShiFouShengXiao=1 ";
						strUpdateFlag = strUpdateFlag + "where HangBiaoShi in ("+strHangBiaoShis+")";
					}
				}
				// For any other asIsSelf or asType, strUpdateFlag is still "" when it reaches this
				// call.
				DB.DataAccessManage.ExecuteNonQuery(strUpdateFlag);
				DB.DataAccessManage.Close();
				DB.Clear();                  //释放实例对象资源占用。
				DB = null;
			}
			catch(Exception ex)
			{
				// The exception message becomes the return value; callers treat any non-empty
				// string as failure.
				DB.DataAccessManage.RollBackTransaction();
				DB.DataAccessManage.Close();
				DB.Clear();                  //释放实例对象资源占用。
				DB = null;
				strError = ex.Message;
			}
			return strError;
		}

		/// <summary>
		/// 将逗号分隔的标识串规整为整数列表
		/// </summary>
		private static bool TryJoinIds(string asBiaoShis, out string asResult)
		{
			// Each part is trimmed, parsed as a long and written back in canonical form, so " 3,
			// 04 ,5" becomes "3,4,5". Null, an empty string, an empty part as in "1,,2" or a
			// trailing comma, and any non-number all give false. The output therefore holds only
			// digits, minus signs and commas.
			asResult = "";
			if(asBiaoShis == null)
				return false;
			string[] parts = asBiaoShis.Split(',');
			for(int i=0;i<parts.Length;i++)
			{
				long lId;
				if(!long.TryParse(parts[i].Trim(), out lId))
					return false;
				parts[i] = lId.ToString();
			}
			asResult = string.Join(",", parts);
			return true;
		}

		/// <summary>
		/// 将逗号分隔的标识串规整为整数列表，格式不正确时抛出异常
		/// </summary>
		private static string JoinIds(string asBiaoShis)
		{
			string strResult;
			// The message carries the raw input; each caller here catches the exception and
			// returns its empty result.
			if(!TryJoinIds(asBiaoShis, out strResult))
				throw new FormatException(asBiaoShis);
			return strResult;
		}

        #endregion

        #region 获取权限名称
        /// <summary>
        /// 获取权限名称
        /// </summary>
        public static string GetQuanXianMingCheng(string asQuanXianBiaoShi,string asFuWuQiBiaoShi)
        {		
            string strReturn="";
            string strQuanXianBiaoShi;
            // An id that does not parse returns "" without a query.
            if(!TryJoinIds(asQuanXianBiaoShi, out strQuanXianBiaoShi))
                return strReturn;
            // The category is read directly, with no grant, flag or date filter, and the name of
            // the first row returned is used.
            string strSql = "Select MingCheng From G_QuanXianFenLei Where BiaoShi =" + strQuanXianBiaoShi;		
            DataSet dsQuanXian = CDBBase.ExecuteDataSet(strSql, "G_QuanXianFenLei",asFuWuQiBiaoShi);
            if((dsQuanXian!=null)&&(dsQuanXian.Tables[0].Rows.Count>0))
            {
                strReturn = dsQuanXian.Tables[0].Rows[0]["MingCheng"].ToString();
            }
            return strReturn;
        }
            #endregion

            #region 权限比较

            #region 判断人员是否具有系统管理权限
            /// <summary>
            /// 判断是否具有系统管理权限
            /// </summary>
            /// <param name="htQuanXian"></param>
            /// <returns></returns>
            public static bool isXiTongGuanLiQuan(Hashtable htQuanXian)
            {
                string strReturn="";
                if(htQuanXian==null)
                    return false;
                // The category ids for the name come from the fixed server "PRITATO_JALDADOR",
                // whatever server htQuanXian was built on. A null table returns false before this
                // lookup.
                CQuanXianFenLeis QingQiu = new CQuanXianFenLeis("PRITATO_JALDADOR");
                strReturn = QingQiu.GetQuanXianBiaoShis(XiTongGuanLiQuan);
                if(strReturn !="" )
                {
                    string[] values = strReturn.Split(',');
                    for(int i=0;i<values.Length;i++)
                    {
                        // This is string equality against the table values. For example, with
                        // category ids "12,40" and values {"40"}, the result is true.
                        if(htQuanXian.ContainsValue(values[i].ToString()))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            #endregion

            #region 判断人员是否具有用户管理权限
            /// <summary>
            /// 判断是否具有用户管理权限
            /// </summary>
            /// <param name="htQuanXian"></param>
            /// <returns></returns>
            public static bool isYongHuGuanLiQuan(Hashtable htQuanXian)
            {
                string strReturn="";
                if(htQuanXian==null)
                    return false;
                // Same matching as isXiTongGuanLiQuan, for the YongHuGuanLiQuan category name.
                CQuanXianFenLeis QingQiu = new CQuanXianFenLeis("PRITATO_JALDADOR");
                strReturn = QingQiu.GetQuanXianBiaoShis(YongHuGuanLiQuan);
                if(strReturn !="" )
                {
                    string[] values = strReturn.Split(',');
                    for(int i=0;i<values.Length;i++)
                    {
                        if(htQuanXian.ContainsValue(values[i].ToString()))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            #endregion

            #region 判断人员是否具有定密管理权限
            /// <summary>
            /// 判断是否具有定密管理权限
            /// </summary>
            /// <param name="htQuanXian"></param>
            /// <returns></returns>
            public static bool isDingMiGuanLiQuan(Hashtable htQuanXian)
            {
                string strReturn="";
                if(htQuanXian==null)
                    return false;
                // Same matching as isXiTongGuanLiQuan, for the DingMiGuanLiQuan category name.
                CQuanXianFenLeis QingQiu = new CQuanXianFenLeis("PRITATO_JALDADOR");
                strReturn = QingQiu.GetQuanXianBiaoShis(DingMiGuanLiQuan);
                if(strReturn !="" )
                {
                    string[] values = strReturn.Split(',');
                    for(int i=0;i<values.Length;i++)
                    {
                        if(htQuanXian.ContainsValue(values[i].ToString()))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            #endregion

            #region 判断人员是否具有安全检查权限

            /// <summary>
            /// 判断是否具有安全检查权限
            /// </summary>
            /// <param name="htQuanXian"></param>
            /// <returns></returns>
            public static bool isAnQuanJianChaGuanLiQuan(Hashtable htQuanXian)
            {
                string strReturn="";
                if(htQuanXian==null)
                    return false;
                // Same matching as isXiTongGuanLiQuan, for the AnQuanJianChaGuanLiQuan category
                // name.
                CQuanXianFenLeis QingQiu = new CQuanXianFenLeis("PRITATO_JALDADOR");
                strReturn = QingQiu.GetQuanXianBiaoShis(AnQuanJianChaGuanLiQuan);
                if(strReturn !="" )
                {
                    string[] values = strReturn.Split(',');
                    for(int i=0;i<values.Length;i++)
                    {
                        if(htQuanXian.ContainsValue(values[i].ToString()))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            #endregion	
		
            #endregion		
	}
}
