/*
 * Holds one row of the G_DingMiYiJu table in private fields and moves it to and from the database
 * through CDBBase objects built from the server parameter given to the constructor. OpenData fills
 * the fields from a key or from a DataRow, and the properties let callers edit them. SaveData
 * writes them back, choosing between adding a row and editing the loaded one by the isNew flag
 * that NewData, OpenData and SaveData set. InsertSQL and UpdateSQL only build statement text from
 * the same fields, while DeleteData and DeleteDatas remove rows by key inside a transaction. Long
 * fields use -1 and string fields use an empty string to mean no value, and the public methods
 * that catch errors report them as returned message text, with an empty string for success.
 */
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
  #region 引用
  using System;
  using System.Data;
  using System.Web;
  using System.Resources;
  #endregion
  
  /// <summary>
  /// 这个类用于资料的添加，修改，删除等操作。
  /// </summary>
  /// <returns>无</returns>
  public class CDingMiYiJu
  {
    //G_DingMiYiJu
    #region 变量
    private long lngHangBiaoShi=-1;
    /// <summary>
    /// Like the key field above, each long field here starts at -1 and each string field at an
    /// empty string. InsertSQL treats those values as unset and leaves their columns out, while
    /// UpdateSQL and SaveData write them as they are.
    /// </summary>
    private long lngGuanLianBiaoShi=-1;
    private long lngGuanLianLeiXing=-1;
    private string strDingMiYiJu="";
    private long lngCiXu=-1;
    private long lngSheZhiRenBiaoShi=-1;
    private string strSheZhiRenMingCheng="";
    private string strSheZhiShiJian="";
    private long lngXiuGaiRenBiaoShi=-1;
    private string strXiuGaiRenMingCheng="";
    private string strXiuGaiShiJian="";
    private long lngBanBenHao=-1;
    private long lngBeiYongZi=-1;
    private string strBeiYongZiFu="";
    /// <summary>
    /// Chooses SaveData's path: true selects an empty result so a row is added, and false reloads
    /// the row with the current key. It starts true, becomes false after a successful OpenData or
    /// SaveData, and NewData sets it back to true.
    /// </summary>
    private bool isNew=true;
    /// <summary>
    /// 这是一个数据库服务器的参数。
    /// </summary>
    private string strFuWuQiBiaoShi="";
    #endregion
    #region 构造
    /// <summary>
    /// 构造函数。
    /// </summary>
    /// <returns></returns>
    public CDingMiYiJu(string FuWuQiBiaoShi)
    {
      // Kept for the object's life; each method that reaches the database builds a new CDBBase
      // from it instead of holding one across calls.
      strFuWuQiBiaoShi=FuWuQiBiaoShi;
    }
    #endregion

    #region 属性
    /// <summary>
    /// 行标识。
    /// </summary>
    public long HangBiaoShi
    {
      // The key used in the WHERE clauses of OpenData, SaveData and UpdateSQL, so changing it
      // after OpenData points later saves and updates at another row.
      get { return lngHangBiaoShi; }
      set { lngHangBiaoShi = value;}
    }
    /// <summary>
    /// 关联标识。
    /// </summary>
    public long GuanLianBiaoShi
    {
      get { return lngGuanLianBiaoShi; }
      set { lngGuanLianBiaoShi = value;}
    }
    /// <summary>
    /// 关联类型。
    /// </summary>
    public long GuanLianLeiXing
    {
      get { return lngGuanLianLeiXing; }
      set { lngGuanLianLeiXing = value;}
    }
    /// <summary>
    /// 定密依据。
    /// </summary>
    public string DingMiYiJu
    {
      get { return strDingMiYiJu; }
      set { strDingMiYiJu = value;}
    }
    /// <summary>
    /// 次序。
    /// </summary>
    public long CiXu
    {
      get { return lngCiXu; }
      set { lngCiXu = value;}
    }
    /// <summary>
    /// 设置人标识。
    /// </summary>
    public long SheZhiRenBiaoShi
    {
      get { return lngSheZhiRenBiaoShi; }
      set { lngSheZhiRenBiaoShi = value;}
    }
    /// <summary>
    /// 设置人名称。
    /// </summary>
    public string SheZhiRenMingCheng
    {
      get { return strSheZhiRenMingCheng; }
      set { strSheZhiRenMingCheng = value;}
    }
    /// <summary>
    /// 设置时间。
    /// </summary>
    public string SheZhiShiJian
    {
      get { return strSheZhiShiJian; }
      set { strSheZhiShiJian = value;}
    }
    /// <summary>
    /// 修改人标识。
    /// </summary>
    public long XiuGaiRenBiaoShi
    {
      get { return lngXiuGaiRenBiaoShi; }
      set { lngXiuGaiRenBiaoShi = value;}
    }
    /// <summary>
    /// 修改人名称。
    /// </summary>
    public string XiuGaiRenMingCheng
    {
      get { return strXiuGaiRenMingCheng; }
      set { strXiuGaiRenMingCheng = value;}
    }
    /// <summary>
    /// 修改时间。
    /// </summary>
    public string XiuGaiShiJian
    {
      get { return strXiuGaiShiJian; }
      set { strXiuGaiShiJian = value;}
    }
    /// <summary>
    /// 版本号。
    /// </summary>
    public long BanBenHao
    {
      get { return lngBanBenHao; }
      set { lngBanBenHao = value;}
    }
    /// <summary>
    /// 备用字。
    /// </summary>
    public long BeiYongZi
    {
      get { return lngBeiYongZi; }
      set { lngBeiYongZi = value;}
    }
    /// <summary>
    /// 备用字符。
    /// </summary>
    public string BeiYongZiFu
    {
      get { return strBeiYongZiFu; }
      set { strBeiYongZiFu = value;}
    }
    #endregion

    #region 方法
    /// <summary>
    /// 方法功能：
    ///  转义SQL字符串中的单引号。
    /// </summary>
    private static string SqlText(string asValue)
    {
      // Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
      // becomes O''Neil; null becomes an empty string.
      return asValue==null ? "" : asValue.Replace("'","''");
    }

    /// <summary>
    /// 方法功能：
    ///  刷新页面数据，以便重新录入数据信息。 
    /// </summary>
    public string NewData()
    {
      try
      {
        // Resets every column field to its unset value and marks the object as new, so the next
        // SaveData adds a row; the server parameter is kept.
        isNew=true;
        lngHangBiaoShi=-1;
        lngGuanLianBiaoShi=-1;
        lngGuanLianLeiXing=-1;
        strDingMiYiJu="";
        lngCiXu=-1;
        lngSheZhiRenBiaoShi=-1;
        strSheZhiRenMingCheng="";
        strSheZhiShiJian="";
        lngXiuGaiRenBiaoShi=-1;
        strXiuGaiRenMingCheng="";
        strXiuGaiShiJian="";
        lngBanBenHao=-1;
        lngBeiYongZi=-1;
        strBeiYongZiFu="";
        return "";
      } 
      catch (Exception err)
      {
        return err.Message;
      }
    }

    /// <summary>
    /// 方法功能：
    ///  根据主键的值读取数据。 
    /// </summary>
    public string OpenData(long alHangBiaoShi)
    {
      // The key is stored before the check and before the query, so a failed lookup still leaves
      // this object holding the requested key.
      lngHangBiaoShi = alHangBiaoShi;
      if(lngHangBiaoShi==-1)
      {
        return "该行标识不存在！";
      }
      DataSet lDataSet = null;
      string lstrSQL = 
        " SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,DingMiYiJu,CiXu,SheZhiRenBiaoShi,SheZhiRenMingCheng,SheZhiShiJian,XiuGaiRenBiaoShi,XiuGaiRenMingCheng,XiuGaiShiJian,BanBenHao,BeiYongZi,BeiYongZiFu "+
        " FROM G_DingMiYiJu "+
        " WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+
        " Order By HangBiaoShi ";
      // Database access is opened, used once and closed before any field is read, so the row is
      // parsed from the returned DataSet alone.
      CDBBase Manager = new CDBBase(this.strFuWuQiBiaoShi);

      Manager.DataAccessManage.Open();
      lDataSet = Manager.DataAccessManage.ExecuteDataset(lstrSQL,"G_DingMiYiJu");
      Manager.DataAccessManage.Close();
      Manager.Clear();
      Manager = null;

      try
      {
        // A null DataSet or an empty first table both give the not-found message, leaving isNew
        // and the other fields unchanged.
        if(lDataSet!=null && lDataSet.Tables[0].Rows.Count>0)
        {
          DataRow tmpRow = lDataSet.Tables[0].Rows[0];
          // Each column is copied only when it is neither DBNull nor empty text; otherwise the
          // field keeps whatever it held, so calling NewData first stops values from an earlier
          // record carrying into this one.
          if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
          {
            // Convert.ToInt64 throws on text that is not a whole number, e.g. "1.5"; the catch
            // then returns the message, with the fields read before it already overwritten.
            lngHangBiaoShi = Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());            
          }
          if(tmpRow["GuanLianBiaoShi"] != System.DBNull.Value && tmpRow["GuanLianBiaoShi"].ToString()!="")
          {
            lngGuanLianBiaoShi = Convert.ToInt64(tmpRow["GuanLianBiaoShi"].ToString());            
          }
          if(tmpRow["GuanLianLeiXing"] != System.DBNull.Value && tmpRow["GuanLianLeiXing"].ToString()!="")
          {
            lngGuanLianLeiXing = Convert.ToInt64(tmpRow["GuanLianLeiXing"].ToString());            
          }
          if(tmpRow["DingMiYiJu"] != System.DBNull.Value && tmpRow["DingMiYiJu"].ToString()!="")
          {
            strDingMiYiJu = tmpRow["DingMiYiJu"].ToString();            
          }
          if(tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
          {
            lngCiXu = Convert.ToInt64(tmpRow["CiXu"].ToString());            
          }
          if(tmpRow["SheZhiRenBiaoShi"] != System.DBNull.Value && tmpRow["SheZhiRenBiaoShi"].ToString()!="")
          {
            lngSheZhiRenBiaoShi = Convert.ToInt64(tmpRow["SheZhiRenBiaoShi"].ToString());            
          }
          if(tmpRow["SheZhiRenMingCheng"] != System.DBNull.Value && tmpRow["SheZhiRenMingCheng"].ToString()!="")
          {
            strSheZhiRenMingCheng = tmpRow["SheZhiRenMingCheng"].ToString();            
          }
          if(tmpRow["SheZhiShiJian"] != System.DBNull.Value && tmpRow["SheZhiShiJian"].ToString()!="")
          {
            strSheZhiShiJian = tmpRow["SheZhiShiJian"].ToString();            
          }
          if(tmpRow["XiuGaiRenBiaoShi"] != System.DBNull.Value && tmpRow["XiuGaiRenBiaoShi"].ToString()!="")
          {
            lngXiuGaiRenBiaoShi = Convert.ToInt64(tmpRow["XiuGaiRenBiaoShi"].ToString());            
          }
          if(tmpRow["XiuGaiRenMingCheng"] != System.DBNull.Value && tmpRow["XiuGaiRenMingCheng"].ToString()!="")
          {
            strXiuGaiRenMingCheng = tmpRow["XiuGaiRenMingCheng"].ToString();            
          }
          if(tmpRow["XiuGaiShiJian"] != System.DBNull.Value && tmpRow["XiuGaiShiJian"].ToString()!="")
          {
            strXiuGaiShiJian = tmpRow["XiuGaiShiJian"].ToString();            
          }
          if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
          {
            lngBanBenHao = Convert.ToInt64(tmpRow["BanBenHao"].ToString());
          }
          if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
          {
            lngBeiYongZi = Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
          }
          if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
          {
            strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();            
          }
          tmpRow=null;
        }
        else
        {
          return "该行标识不存在！";
        }
        lDataSet=null;
        // Only a found row marks the object as loaded, so a later SaveData edits that row instead
        // of adding one.
        isNew=false;
        return "";   
      }
      catch (Exception err)
      {
        return err.Message.ToString();
      }
    }
    /// <summary>
    /// 方法功能：
    ///  根据主键的值读取数据。 
    /// </summary>
    public string OpenData(DataRow tmpRow)
    {
      try
      {
        // A null row copies nothing, yet it still clears isNew and returns success, so SaveData
        // will then look up the current key.
        if(tmpRow!=null)
        {
          // All 14 columns must exist in the row's table; a missing one makes the indexer throw,
          // and the message is returned.
          if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
          {
            lngHangBiaoShi = Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());            
          }
          if(tmpRow["GuanLianBiaoShi"] != System.DBNull.Value && tmpRow["GuanLianBiaoShi"].ToString()!="")
          {
            lngGuanLianBiaoShi = Convert.ToInt64(tmpRow["GuanLianBiaoShi"].ToString());            
          }
          if(tmpRow["GuanLianLeiXing"] != System.DBNull.Value && tmpRow["GuanLianLeiXing"].ToString()!="")
          {
            lngGuanLianLeiXing = Convert.ToInt64(tmpRow["GuanLianLeiXing"].ToString());            
          }
          if(tmpRow["DingMiYiJu"] != System.DBNull.Value && tmpRow["DingMiYiJu"].ToString()!="")
          {
            strDingMiYiJu = tmpRow["DingMiYiJu"].ToString();            
          }
          if(tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
          {
            lngCiXu = Convert.ToInt64(tmpRow["CiXu"].ToString());            
          }
          if(tmpRow["SheZhiRenBiaoShi"] != System.DBNull.Value && tmpRow["SheZhiRenBiaoShi"].ToString()!="")
          {
            lngSheZhiRenBiaoShi = Convert.ToInt64(tmpRow["SheZhiRenBiaoShi"].ToString());            
          }
          if(tmpRow["SheZhiRenMingCheng"] != System.DBNull.Value && tmpRow["SheZhiRenMingCheng"].ToString()!="")
          {
            strSheZhiRenMingCheng = tmpRow["SheZhiRenMingCheng"].ToString();            
          }
          if(tmpRow["SheZhiShiJian"] != System.DBNull.Value && tmpRow["SheZhiShiJian"].ToString()!="")
          {
            strSheZhiShiJian = tmpRow["SheZhiShiJian"].ToString();            
          }
          if(tmpRow["XiuGaiRenBiaoShi"] != System.DBNull.Value && tmpRow["XiuGaiRenBiaoShi"].ToString()!="")
          {
            lngXiuGaiRenBiaoShi = Convert.ToInt64(tmpRow["XiuGaiRenBiaoShi"].ToString());            
          }
          if(tmpRow["XiuGaiRenMingCheng"] != System.DBNull.Value && tmpRow["XiuGaiRenMingCheng"].ToString()!="")
          {
            strXiuGaiRenMingCheng = tmpRow["XiuGaiRenMingCheng"].ToString();            
          }
          if(tmpRow["XiuGaiShiJian"] != System.DBNull.Value && tmpRow["XiuGaiShiJian"].ToString()!="")
          {
            strXiuGaiShiJian = tmpRow["XiuGaiShiJian"].ToString();            
          }
          if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
          {
            lngBanBenHao = Convert.ToInt64(tmpRow["BanBenHao"].ToString());
          }
          if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
          {
            lngBeiYongZi = Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
          }
          if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
          {
            strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();            
          }
        }
        isNew=false;
        return "";   
      }
      catch (Exception err)
      {
        return err.Message.ToString();
      }
    }
    /// <summary>
    /// 方法功能：
    ///  获取Insert对数据库进行插入操作的SQL语句 
    /// </summary>
    public virtual string InsertSQL()
    {
      string lstrSQL="";
      string lColumns="";
      string lValue="";
      string lstrSpace="";
      
      // Without a key, a value is fetched from GetMaxHangBiaoShi and stored in this object, so
      // building the statement changes HangBiaoShi, and a second call reuses that value.
      if(lngHangBiaoShi==-1)
      {
        CDBBase Manager = new CDBBase(this.strFuWuQiBiaoShi);
        this.lngHangBiaoShi = Manager.GetMaxHangBiaoShi("G_DingMiYiJu");
        Manager.DataAccessManage.Close();
        Manager.Clear();
        Manager = null;
      }
      // Columns and values are built in matching order; lstrSpace stays empty until the first
      // column is added, so neither list starts with a comma. Fields still at -1 or an empty
      // string are left out, and the database fills them as it does any omitted column.
      if(this.lngHangBiaoShi!=-1)
      {
        lColumns+=lstrSpace+"HangBiaoShi";
        lValue+=lstrSpace+this.lngHangBiaoShi.ToString();
        lstrSpace=",";
      }
      if(this.lngGuanLianBiaoShi!=-1)
      {
        lColumns+=lstrSpace+"GuanLianBiaoShi";
        lValue+=lstrSpace+this.lngGuanLianBiaoShi.ToString();
        lstrSpace=",";
      }
      if(this.lngGuanLianLeiXing!=-1)
      {
        lColumns+=lstrSpace+"GuanLianLeiXing";
        lValue+=lstrSpace+this.lngGuanLianLeiXing.ToString();
        lstrSpace=",";
      }
      if(this.strDingMiYiJu!="")
      {
        lColumns+=lstrSpace+"DingMiYiJu";
        // String values are wrapped in quotes after SqlText doubles any quotes inside them.
        lValue+=lstrSpace+"'"+SqlText(this.strDingMiYiJu)+"'";
        lstrSpace=",";
      }
      if(this.lngCiXu!=-1)
      {
        lColumns+=lstrSpace+"CiXu";
        lValue+=lstrSpace+this.lngCiXu.ToString();
        lstrSpace=",";
      }
      if(this.lngSheZhiRenBiaoShi!=-1)
      {
        lColumns+=lstrSpace+"SheZhiRenBiaoShi";
        lValue+=lstrSpace+this.lngSheZhiRenBiaoShi.ToString();
        lstrSpace=",";
      }
      if(this.strSheZhiRenMingCheng!="")
      {
        lColumns+=lstrSpace+"SheZhiRenMingCheng";
        lValue+=lstrSpace+"'"+SqlText(this.strSheZhiRenMingCheng)+"'";
        lstrSpace=",";
      }
      if(this.strSheZhiShiJian!="")
      {
        lColumns+=lstrSpace+"SheZhiShiJian";
        lValue+=lstrSpace+"'"+SqlText(this.strSheZhiShiJian)+"'";
        lstrSpace=",";
      }
      if(this.lngXiuGaiRenBiaoShi!=-1)
      {
        lColumns+=lstrSpace+"XiuGaiRenBiaoShi";
        lValue+=lstrSpace+this.lngXiuGaiRenBiaoShi.ToString();
        lstrSpace=",";
      }
      if(this.strXiuGaiRenMingCheng!="")
      {
        lColumns+=lstrSpace+"XiuGaiRenMingCheng";
        lValue+=lstrSpace+"'"+SqlText(this.strXiuGaiRenMingCheng)+"'";
        lstrSpace=",";
      }
      if(this.strXiuGaiShiJian!="")
      {
        lColumns+=lstrSpace+"XiuGaiShiJian";
        lValue+=lstrSpace+"'"+SqlText(this.strXiuGaiShiJian)+"'";
        lstrSpace=",";
      }
      if(this.lngBanBenHao!=-1)
      {
        lColumns+=lstrSpace+"BanBenHao";
        lValue+=lstrSpace+this.lngBanBenHao.ToString();
        lstrSpace=",";
      }
      if(this.lngBeiYongZi!=-1)
      {
        lColumns+=lstrSpace+"BeiYongZi";
        lValue+=lstrSpace+this.lngBeiYongZi.ToString();
        lstrSpace=",";
      }
      if(this.strBeiYongZiFu!="")
      {
        lColumns+=lstrSpace+"BeiYongZiFu";
        lValue+=lstrSpace+"'"+SqlText(this.strBeiYongZiFu)+"'";
        lstrSpace=",";
      }
      // For example, with key 7, GuanLianBiaoShi 5, DingMiYiJu a'b and all else unset, the result
      // is " Insert into G_DingMiYiJu (HangBiaoShi,GuanLianBiaoShi,DingMiYiJu)
      // values(7,5,'a''b')". The statement is only returned, not run.
      lstrSQL=" Insert into G_DingMiYiJu ("+lColumns+")";
      lstrSQL=lstrSQL+ " values("+lValue+")";
      return lstrSQL;
    }

    /// <summary>
    /// 方法功能：
    ///  获取Update对数据库进行更新操作的SQL语句 
    /// </summary>
    public virtual string UpdateSQL()
    {
      string lstrSQL = "";
      string lstrSpace="";
      // Unlike InsertSQL, every column is written: long fields go in as their current number, -1
      // included, and empty string fields become null. The statement is returned, not run.
      lstrSQL=" update G_DingMiYiJu set ";
      
      // The key is set to itself and reused in the where clause, so the update targets the row
      // whose HangBiaoShi this object holds.
      lstrSQL=lstrSQL+lstrSpace+"HangBiaoShi";
      // Adding a long to the string calls its ToString, e.g. an unset field gives "=-1".
      lstrSQL+="="+this.lngHangBiaoShi;
      lstrSpace=",";            

      lstrSQL=lstrSQL+lstrSpace+"GuanLianBiaoShi";
      lstrSQL+="="+this.lngGuanLianBiaoShi;
      lstrSpace=",";            

      lstrSQL=lstrSQL+lstrSpace+"GuanLianLeiXing";
      lstrSQL+="="+this.lngGuanLianLeiXing;
      lstrSpace=",";            
      
      if(this.strDingMiYiJu!="")
      {
        lstrSQL=lstrSQL+lstrSpace+"DingMiYiJu";
        lstrSQL+="='"+SqlText(this.strDingMiYiJu)+"'";
        lstrSpace=",";            
      }
      else
      {
        lstrSQL=lstrSQL+lstrSpace+"DingMiYiJu";
        lstrSQL+="=null";
        lstrSpace=",";            
      }

      lstrSQL=lstrSQL+lstrSpace+"CiXu";
      lstrSQL+="="+this.lngCiXu;
      lstrSpace=",";            
      
      lstrSQL=lstrSQL+lstrSpace+"SheZhiRenBiaoShi";
      lstrSQL+="="+this.lngSheZhiRenBiaoShi;
      lstrSpace=",";            
      
      if(this.strSheZhiRenMingCheng!="")
      {
        lstrSQL=lstrSQL+lstrSpace+"SheZhiRenMingCheng";
        lstrSQL+="='"+SqlText(this.strSheZhiRenMingCheng)+"'";
        lstrSpace=",";            
      }
      else
      {
        lstrSQL=lstrSQL+lstrSpace+"SheZhiRenMingCheng";
        lstrSQL+="=null";
        lstrSpace=",";            
      }
      
      if(this.strSheZhiShiJian!="")
      {
        lstrSQL=lstrSQL+lstrSpace+"SheZhiShiJian";
        lstrSQL+="='"+SqlText(this.strSheZhiShiJian)+"'";
        lstrSpace=",";            
      }
      else
      {
        lstrSQL=lstrSQL+lstrSpace+"SheZhiShiJian";
        lstrSQL+="=null";
        lstrSpace=",";            
      }

      lstrSQL=lstrSQL+lstrSpace+"XiuGaiRenBiaoShi";
      lstrSQL+="="+this.lngXiuGaiRenBiaoShi;
      lstrSpace=",";            
      
      if(this.strXiuGaiRenMingCheng!="")
      {
        lstrSQL=lstrSQL+lstrSpace+"XiuGaiRenMingCheng";
        lstrSQL+="='"+SqlText(this.strXiuGaiRenMingCheng)+"'";
        lstrSpace=",";            
      }
      else
      {
        lstrSQL=lstrSQL+lstrSpace+"XiuGaiRenMingCheng";
        lstrSQL+="=null";
        lstrSpace=",";            
      }
      
      if(this.strXiuGaiShiJian!="")
      {
        lstrSQL=lstrSQL+lstrSpace+"XiuGaiShiJian";
        lstrSQL+="='"+SqlText(this.strXiuGaiShiJian)+"'";
        lstrSpace=",";            
      }
      else
      {
        lstrSQL=lstrSQL+lstrSpace+"XiuGaiShiJian";
        lstrSQL+="=null";
        lstrSpace=",";            
      }

      lstrSQL=lstrSQL+lstrSpace+"BanBenHao";
      lstrSQL+="="+this.lngBanBenHao;
      lstrSpace=",";            

      lstrSQL=lstrSQL+lstrSpace+"BeiYongZi";
      lstrSQL+="="+this.lngBeiYongZi;
      lstrSpace=",";            
      
      if(this.strBeiYongZiFu!="")
      {
        lstrSQL=lstrSQL+lstrSpace+"BeiYongZiFu";
        lstrSQL+="='"+SqlText(this.strBeiYongZiFu)+"'";
        lstrSpace=",";            
      }
      else
      {
        lstrSQL=lstrSQL+lstrSpace+"BeiYongZiFu";
        lstrSQL+="=null";
        lstrSpace=",";            
      }
      
      // With key 7 the statement ends " where HangBiaoShi=7"; a key of -1 targets a row keyed -1.
      lstrSQL+=" where HangBiaoShi="+this.lngHangBiaoShi;
      return lstrSQL;
    }

    /// <summary>
    /// 方法功能：
    ///  保存页面数据，实现数据的添加和修改功能。 
    /// </summary>
    public string SaveData()
    {
      try
      {
        DataSet lDataSet = null;
        string lstrSQL = "";
        if(isNew)
        {
          // WHERE 1=2 matches no row, so the result carries only the table's columns, giving an
          // empty table to add a new row to.
          lstrSQL = "SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,DingMiYiJu,CiXu,SheZhiRenBiaoShi,SheZhiRenMingCheng,SheZhiShiJian,XiuGaiRenBiaoShi,XiuGaiRenMingCheng,XiuGaiShiJian,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_DingMiYiJu WHERE 1=2 ";
        }
        else
        {
          // For a loaded record the row with the current key is selected so it can be edited in
          // place.
          lstrSQL = "SELECT HangBiaoShi,GuanLianBiaoShi,GuanLianLeiXing,DingMiYiJu,CiXu,SheZhiRenBiaoShi,SheZhiRenMingCheng,SheZhiShiJian,XiuGaiRenBiaoShi,XiuGaiRenMingCheng,XiuGaiShiJian,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_DingMiYiJu WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
        }
        
        CDBBase Manager = new CDBBase(this.strFuWuQiBiaoShi);

        Manager.DataAccessManage.Open();
        lDataSet = Manager.DataAccessManage.ExecuteDataset(lstrSQL,"G_DingMiYiJu");
        DataRow tmpRow=null;
        // No row means either a new record or a loaded key that is no longer in the table. Both
        // take a key from GetMaxHangBiaoShi and add a row instead of failing.
        if(lDataSet.Tables[0].Rows.Count<1)
        {
          this.lngHangBiaoShi=Manager.GetMaxHangBiaoShi("G_DingMiYiJu");
          tmpRow = lDataSet.Tables[0].NewRow();
        }
        else
        {
          tmpRow = lDataSet.Tables[0].Rows[0];
        }
        
        // All 14 columns are written as text, unset values included, so unset longs are stored as
        // -1 and unset strings as empty text, unlike InsertSQL, which skips them. The DataTable
        // converts each text to its column's type, and a mismatch throws into the catch.
        tmpRow["HangBiaoShi"]=this.lngHangBiaoShi.ToString();
        tmpRow["GuanLianBiaoShi"]=this.lngGuanLianBiaoShi.ToString();
        tmpRow["GuanLianLeiXing"]=this.lngGuanLianLeiXing.ToString();
        tmpRow["DingMiYiJu"]=this.strDingMiYiJu.ToString();
        tmpRow["CiXu"]=this.lngCiXu.ToString();
        tmpRow["SheZhiRenBiaoShi"]=this.lngSheZhiRenBiaoShi.ToString();
        tmpRow["SheZhiRenMingCheng"]=this.strSheZhiRenMingCheng.ToString();
        tmpRow["SheZhiShiJian"]=this.strSheZhiShiJian.ToString();
        tmpRow["XiuGaiRenBiaoShi"]=this.lngXiuGaiRenBiaoShi.ToString();
        tmpRow["XiuGaiRenMingCheng"]=this.strXiuGaiRenMingCheng.ToString();
        tmpRow["XiuGaiShiJian"]=this.strXiuGaiShiJian.ToString();
        tmpRow["BanBenHao"]=this.lngBanBenHao.ToString();
        tmpRow["BeiYongZi"]=this.lngBeiYongZi.ToString();
        tmpRow["BeiYongZiFu"]=this.strBeiYongZiFu.ToString();

        // A row made by NewRow is Detached until added; a fetched row already belongs to the table
        // and is only modified, so it is not added again.
        if(tmpRow.RowState==DataRowState.Detached)
        {
          lDataSet.Tables[0].Rows.Add(tmpRow);
        }

        // UpdateDataSet receives the data set and its table name twice; isNew is cleared only
        // after it returns without an exception.
        Manager.DataAccessManage.UpdateDataSet(lDataSet,lDataSet.Tables[0].TableName,lDataSet.Tables[0].TableName);
        isNew=false;

        Manager.DataAccessManage.Close();
        Manager.Clear();
        Manager = null;
        return "";
      } 
      catch (Exception err)
      {
        return err.Message.ToString();
      }
    }

    /// <summary>
    /// 方法功能：
    ///  删除行标识数据信息。
    /// </summary>
    public string DeleteData(string asHangBiaoShi)
    {
      CDBBase Manager = new CDBBase(this.strFuWuQiBiaoShi);
      try
      {
        string strSQL="";
        long lngTemp;
        // An empty or non-integer key returns a message before any database access. long.TryParse
        // accepts surrounding spaces and a sign, so " 42" passes.
        if(asHangBiaoShi=="" || !long.TryParse(asHangBiaoShi, out lngTemp))
          return "传入的不是有效的权限标识串！";
        Manager.DataAccessManage.Open();
        // The delete runs in a transaction that is committed right after it; any exception goes to
        // the catch, which rolls back and closes.
        Manager.DataAccessManage.BeginTransaction();
        // The original string, not the parsed number, goes into the statement, e.g. "42" gives
        // "DELETE FROM G_DingMiYiJu  WHERE HangBiaoShi =42".
        strSQL = "DELETE FROM G_DingMiYiJu "+
        " WHERE HangBiaoShi ="+asHangBiaoShi.ToString();
        Manager.DataAccessManage.ExecuteNonQuery(strSQL);
        Manager.DataAccessManage.CommitTransaction();
        Manager.DataAccessManage.Close();
        Manager.Clear();
        Manager =null;
        return "";
      } 
      catch (Exception err)
      {
        // Rollback and close run for any exception raised in the try, and the message is then
        // returned.
        Manager.DataAccessManage.RollBackTransaction();
        Manager.DataAccessManage.Close();
        Manager.Clear();
        Manager =null;
        return err.Message;
      }
    }

    /// <summary>
    /// 方法功能：
    ///  删除行标识数据信息。
    /// </summary>
    public string DeleteDatas(string HangBiaoShis)
    {
      CDBBase Manager = new CDBBase(this.strFuWuQiBiaoShi);
      try
      {
        string strSQL="";
        // A null or empty list is rejected before anything else.
        if(HangBiaoShis==null || HangBiaoShis=="")
          return "传入的不是有效的权限标识串！";
        // Every comma-separated item must parse as a long, so an empty item as in "1,,2" or a
        // trailing comma rejects the whole list and nothing is deleted.
        foreach(string strItem in HangBiaoShis.Split(','))
        {
          long lngTemp;
          if(!long.TryParse(strItem, out lngTemp))
            return "传入的不是有效的权限标识串！";
        }
        Manager.DataAccessManage.Open();
        Manager.DataAccessManage.BeginTransaction();
        // The checked list goes unchanged into an IN clause, e.g. "3,5,8" gives "WHERE HangBiaoShi
        // in (3,5,8)", so all listed rows are removed by one statement in one transaction.
        strSQL = "DELETE FROM G_DingMiYiJu "+
        " WHERE HangBiaoShi in ("+HangBiaoShis.ToString()+")";
        Manager.DataAccessManage.ExecuteNonQuery(strSQL);
        Manager.DataAccessManage.CommitTransaction();
        Manager.DataAccessManage.Close();
        Manager.Clear();
        Manager =null;
        return "";
      } 
      catch (Exception err)
      {
        // As in DeleteData, any exception rolls the transaction back and closes access before the
        // message is returned.
        Manager.DataAccessManage.RollBackTransaction();
        Manager.DataAccessManage.Close();
        Manager.Clear();
        Manager =null;
        return err.Message;
      }
    }
    #endregion
  }
}
