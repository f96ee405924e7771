/*
 * Holds one row of DW_GeRenFengGe in private fields and moves it between the object and the
 * database. The fields start at -1 or "" to mean unset. NewData restores those values and sets
 * isNew, and the OpenData overloads copy a row in and clear isNew. SaveData uses isNew to choose
 * between adding a row and editing the one found by HangBiaoShi, while AddData always adds a row
 * for a given user, taking style fields from the CFengGe_Cols list. InsertSQL and UpdateSQL only
 * build statement text, and most methods return "" on success and message text on failure.
 */
using System;
using System.Data;
namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
public class CGeRenFengGe
{
    /// <summary>
    /// For the long fields -1 marks a value as unset, and for the strings "" does. InsertSQL leaves
    /// such columns out and UpdateSQL writes the strings as NULL, so a real value of -1 can never
    /// appear in an insert built here.
    /// </summary>
    private long lngHangBiaoShi = -1;
    private long lngBiaoShi = -1;
    private string strFengGeMingCheng = "";
    private string strFengGeBiaoShi = "";
    private string strZiTiDaXiao = "";
    private long lngDengLuMoShi = -1;
    private long lngBanBenHao = -1;
    private string strBeiYongZiFu = "";
    private long lngBeiYongZi = -1;
    /// <summary>
    /// Stays true until a load or save succeeds, and SaveData reads it to decide whether to look
    /// for an existing row. The property setters do not change it.
    /// </summary>
    private bool isNew = true;
    private string strCurFuWuQiBiaoShi = "";

    public CGeRenFengGe(string FuWuQiBiaoShi)
    {
        // The server key is passed to every CDBBase this class creates.
        strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
    }
    public long HangBiaoShi
    {
        get{return lngHangBiaoShi;}
        set{lngHangBiaoShi=value;}
    }
    public long BiaoShi
    {
        get{return lngBiaoShi;}
        set{lngBiaoShi=value;}
    }
    public string FengGeMingCheng
    {
        get{return strFengGeMingCheng;}
        set{strFengGeMingCheng=value;}
    }
    public string FengGeBiaoShi
    {
        get{return strFengGeBiaoShi;}
        set{strFengGeBiaoShi=value;}
    }
    public string ZiTiDaXiao
    {
        get{return strZiTiDaXiao;}
        set{strZiTiDaXiao=value;}
    }
    public long DengLuMoShi
    {
        get{return lngDengLuMoShi;}
        set{lngDengLuMoShi=value;}
    }
    public long BanBenHao
    {
        get{return lngBanBenHao;}
        set{lngBanBenHao=value;}
    }
    public string BeiYongZiFu
    {
        get{return strBeiYongZiFu;}
        set{strBeiYongZiFu=value;}
    }
    public long BeiYongZi
    {
        get{return lngBeiYongZi;}
        set{lngBeiYongZi=value;}
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example, a'b
    /// becomes a''b. Null comes back as null, which string concatenation then turns into empty
    /// text.
    /// </summary>
    private static string SqlText(string asValue)
    {
        return asValue==null ? null : asValue.Replace("'","''");
    }

    /// <summary>
    /// Setting lngHangBiaoShi back to -1 makes InsertSQL and SaveData obtain a new HangBiaoShi
    /// instead of reusing the last loaded one.
    /// </summary>
    public string NewData()
    {
       try
        {    
            isNew=true;
            lngHangBiaoShi = -1;
            lngBiaoShi = -1;
            strFengGeMingCheng = "";
            strFengGeBiaoShi = "";
            strZiTiDaXiao = "";
            lngDengLuMoShi = -1;
            lngBanBenHao = -1;
            strBeiYongZiFu = "";
            lngBeiYongZi = -1;
            return "";
        }
        catch(System.Exception ex)
        {
            return ex.Message;
        }
    }
    public string OpenData(string asUserBiaoShi)
    {
        // Only text that parses as a long gets past these checks, and the SQL uses the number
        // re-rendered from lngUserBiaoShi rather than the raw argument.
        if(asUserBiaoShi=="-1")
        {return "该用户标识不存在！";}
        long lngUserBiaoShi;
        if(!long.TryParse(asUserBiaoShi,out lngUserBiaoShi))
        {return "该用户标识不存在！";}
        DataSet aDS=null;
        // Rows are ordered by HangBiaoShi, so when a user has several rows, the one with the
        // lowest HangBiaoShi is loaded.
        string asSQL = " SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,ZiTiDaXiao,DengLuMoShi,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_GeRenFengGe WHERE BiaoShi="+lngUserBiaoShi.ToString()+ " Order By HangBiaoShi ";
        // These database calls sit outside the try below, so their exceptions reach the caller
        // instead of being returned as text.
        CDBBase aDB=new CDBBase(strCurFuWuQiBiaoShi);
        aDB.DataAccessManage.Open();
        aDS=aDB.DataAccessManage.ExecuteDataset(asSQL,"DW_GeRenFengGe");
        aDB.DataAccessManage.Close();
        aDB.Clear();
        aDB=null;
        
        try
        {
          if(aDS != null)
            {
              // If no row matches, the fields keep their current values, yet isNew is still
              // cleared and "" is returned. The HangBiaoShi overload returns an error message in
              // that case.
              if(aDS.Tables[0].Rows.Count>0)
              {
                DataRow aRow = aDS.Tables[0].Rows[0];
                // Each column overwrites its field only when it is neither DBNull nor empty, so
                // NULL columns leave the earlier value in place; call NewData first for a clean
                // load. Convert.ToInt64 throws on non-integer text, and the catch then returns the
                // message with the earlier fields already set.
                if( aRow["HangBiaoShi"] !=System.DBNull.Value && aRow["HangBiaoShi"].ToString()!="" )
                {
                    lngHangBiaoShi =Convert.ToInt64(aRow["HangBiaoShi"].ToString());
                }
                if( aRow["BiaoShi"] !=System.DBNull.Value && aRow["BiaoShi"].ToString()!="" )
                {
                    lngBiaoShi =Convert.ToInt64(aRow["BiaoShi"].ToString());
                }
                if( aRow["FengGeMingCheng"] !=System.DBNull.Value && aRow["FengGeMingCheng"].ToString()!="" )
                {
                    strFengGeMingCheng =aRow["FengGeMingCheng"].ToString();
                }
                if( aRow["FengGeBiaoShi"] !=System.DBNull.Value && aRow["FengGeBiaoShi"].ToString()!="" )
                {
                    strFengGeBiaoShi =aRow["FengGeBiaoShi"].ToString();
                }
                if( aRow["ZiTiDaXiao"] !=System.DBNull.Value && aRow["ZiTiDaXiao"].ToString()!="" )
                {
                    strZiTiDaXiao =aRow["ZiTiDaXiao"].ToString();
                }
                if( aRow["DengLuMoShi"] !=System.DBNull.Value && aRow["DengLuMoShi"].ToString()!="" )
                {
                    lngDengLuMoShi =Convert.ToInt64(aRow["DengLuMoShi"].ToString());
                }
                if( aRow["BanBenHao"] !=System.DBNull.Value && aRow["BanBenHao"].ToString()!="" )
                {
                    lngBanBenHao =Convert.ToInt64(aRow["BanBenHao"].ToString());
                }
                if( aRow["BeiYongZiFu"] !=System.DBNull.Value && aRow["BeiYongZiFu"].ToString()!="" )
                {
                    strBeiYongZiFu =aRow["BeiYongZiFu"].ToString();
                }
                if( aRow["BeiYongZi"] !=System.DBNull.Value && aRow["BeiYongZi"].ToString()!="" )
                {
                    lngBeiYongZi =Convert.ToInt64(aRow["BeiYongZi"].ToString());
                }
                aRow=null;
              }
              aDS =null;
           }
           // This line is also reached when aDS is null, so isNew can be cleared without any data
           // being loaded.
           isNew = false;
           return "";
        }
         
        catch(System.Exception ex)
        { 
           return ex.Message.ToString();
         }
       }


    public string OpenData(Int64 alHangBiaoShi)
    {
        // The argument is stored before the -1 check, so lngHangBiaoShi changes even when the call
        // is rejected or no row is found.
        this.lngHangBiaoShi=alHangBiaoShi;
        if(lngHangBiaoShi==-1)
            { return "该行标识不存在！";}

        DataSet aDS=null;
        string asSQL = " SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,ZiTiDaXiao,DengLuMoShi,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_GeRenFengGe WHERE HangBiaoShi="+lngHangBiaoShi.ToString()+ " Order By HangBiaoShi ";
        CDBBase aDB=new CDBBase(strCurFuWuQiBiaoShi);
        aDB.DataAccessManage.Open();
        aDS=aDB.DataAccessManage.ExecuteDataset(asSQL,"DW_GeRenFengGe");
        aDB.DataAccessManage.Close();
        aDB.Clear();
        aDB=null;
        
        try
        {
          if(aDS != null)
            {
              if(aDS.Tables[0].Rows.Count>0)
              {
                DataRow aRow = aDS.Tables[0].Rows[0];
                if( aRow["HangBiaoShi"] !=System.DBNull.Value && aRow["HangBiaoShi"].ToString()!="" )
                {
                    lngHangBiaoShi =Convert.ToInt64(aRow["HangBiaoShi"].ToString());
                }
                if( aRow["BiaoShi"] !=System.DBNull.Value && aRow["BiaoShi"].ToString()!="" )
                {
                    lngBiaoShi =Convert.ToInt64(aRow["BiaoShi"].ToString());
                }
                if( aRow["FengGeMingCheng"] !=System.DBNull.Value && aRow["FengGeMingCheng"].ToString()!="" )
                {
                    strFengGeMingCheng =aRow["FengGeMingCheng"].ToString();
                }
                if( aRow["FengGeBiaoShi"] !=System.DBNull.Value && aRow["FengGeBiaoShi"].ToString()!="" )
                {
                    strFengGeBiaoShi =aRow["FengGeBiaoShi"].ToString();
                }
                if( aRow["ZiTiDaXiao"] !=System.DBNull.Value && aRow["ZiTiDaXiao"].ToString()!="" )
                {
                    strZiTiDaXiao =aRow["ZiTiDaXiao"].ToString();
                }
                if( aRow["DengLuMoShi"] !=System.DBNull.Value && aRow["DengLuMoShi"].ToString()!="" )
                {
                    lngDengLuMoShi =Convert.ToInt64(aRow["DengLuMoShi"].ToString());
                }
                if( aRow["BanBenHao"] !=System.DBNull.Value && aRow["BanBenHao"].ToString()!="" )
                {
                    lngBanBenHao =Convert.ToInt64(aRow["BanBenHao"].ToString());
                }
                if( aRow["BeiYongZiFu"] !=System.DBNull.Value && aRow["BeiYongZiFu"].ToString()!="" )
                {
                    strBeiYongZiFu =aRow["BeiYongZiFu"].ToString();
                }
                if( aRow["BeiYongZi"] !=System.DBNull.Value && aRow["BeiYongZi"].ToString()!="" )
                {
                    lngBeiYongZi =Convert.ToInt64(aRow["BeiYongZi"].ToString());
                }
                aRow=null;
              }
              else
              {
                  // isNew is left unchanged on this path.
                  return "该行标识不存在！";
              }
              aDS =null;
           }
           isNew = false;
           return "";
        }
         
        catch(System.Exception ex)
        { 
           return ex.Message.ToString();
         }
       }

    public string OpenData(DataRow tmpRow)
    {
        try
        {
          // A null row copies nothing but still clears isNew. The row must contain all nine
          // columns by name; otherwise the indexer throws and its message is returned.
          if(tmpRow!=null)
            {

                if( tmpRow["HangBiaoShi"] !=System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="" )
                {
                    lngHangBiaoShi =Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                }
                if( tmpRow["BiaoShi"] !=System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="" )
                {
                    lngBiaoShi =Convert.ToInt64(tmpRow["BiaoShi"].ToString());
                }
                if( tmpRow["FengGeMingCheng"] !=System.DBNull.Value && tmpRow["FengGeMingCheng"].ToString()!="" )
                {
                    strFengGeMingCheng =tmpRow["FengGeMingCheng"].ToString();
                }
                if( tmpRow["FengGeBiaoShi"] !=System.DBNull.Value && tmpRow["FengGeBiaoShi"].ToString()!="" )
                {
                    strFengGeBiaoShi =tmpRow["FengGeBiaoShi"].ToString();
                }
                if( tmpRow["ZiTiDaXiao"] !=System.DBNull.Value && tmpRow["ZiTiDaXiao"].ToString()!="" )
                {
                    strZiTiDaXiao =tmpRow["ZiTiDaXiao"].ToString();
                }
                if( tmpRow["DengLuMoShi"] !=System.DBNull.Value && tmpRow["DengLuMoShi"].ToString()!="" )
                {
                    lngDengLuMoShi =Convert.ToInt64(tmpRow["DengLuMoShi"].ToString());
                }
                if( tmpRow["BanBenHao"] !=System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="" )
                {
                    lngBanBenHao =Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                }
                if( tmpRow["BeiYongZiFu"] !=System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="" )
                {
                    strBeiYongZiFu =tmpRow["BeiYongZiFu"].ToString();
                }
                if( tmpRow["BeiYongZi"] !=System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="" )
                {
                    lngBeiYongZi =Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                }
             
           }
           isNew = false;
           return "";
        }         
        catch(System.Exception ex)
        { 
           return ex.Message.ToString();
         }
    }
    public virtual string InsertSQL()
    {
        string asFiedName = "";
        string strDH="";
        string strValues="";
        // The value from GetMaxHangBiaoShi is kept in lngHangBiaoShi, so repeated calls without
        // NewData reuse it rather than requesting another.
        if(lngHangBiaoShi==-1)
        {
            CDBBase aDB=new CDBBase(strCurFuWuQiBiaoShi);
            lngHangBiaoShi=aDB.GetMaxHangBiaoShi("DW_GeRenFengGe");
            aDB.DataAccessManage.Close();
            aDB.Clear();
            aDB=null;
        }
        // strDH is empty before the first column and "," after it, which keeps both lists
        // comma-separated without a leading comma. For example, HangBiaoShi 12, BiaoShi 5 and
        // FengGeMingCheng a'b, with the rest unset, give " Insert into DW_GeRenFengGe
        // (HangBiaoShi,BiaoShi,FengGeMingCheng) values(12,5,'a''b')".
        if(lngHangBiaoShi !=-1)
        {
            asFiedName +=strDH+"HangBiaoShi";
            strValues +=strDH+lngHangBiaoShi;
            strDH=",";
        }
        if(lngBiaoShi !=-1)
        {
            asFiedName +=strDH+"BiaoShi";
            strValues +=strDH+lngBiaoShi;
            strDH=",";
        }
        if(strFengGeMingCheng !="")
        {
            asFiedName +=strDH+"FengGeMingCheng";
            strValues +=strDH+"'"+SqlText(strFengGeMingCheng)+"'";
            strDH=",";
        }
        if(strFengGeBiaoShi !="")
        {
            asFiedName +=strDH+"FengGeBiaoShi";
            strValues +=strDH+"'"+SqlText(strFengGeBiaoShi)+"'";
            strDH=",";
        }
        if(strZiTiDaXiao !="")
        {
            asFiedName +=strDH+"ZiTiDaXiao";
            strValues +=strDH+"'"+SqlText(strZiTiDaXiao)+"'";
            strDH=",";
        }
        if(lngDengLuMoShi !=-1)
        {
            asFiedName +=strDH+"DengLuMoShi";
            strValues +=strDH+lngDengLuMoShi;
            strDH=",";
        }
        if(lngBanBenHao !=-1)
        {
            asFiedName +=strDH+"BanBenHao";
            strValues +=strDH+lngBanBenHao;
            strDH=",";
        }
        if(strBeiYongZiFu !="")
        {
            asFiedName +=strDH+"BeiYongZiFu";
            strValues +=strDH+"'"+SqlText(strBeiYongZiFu)+"'";
            strDH=",";
        }
        if(lngBeiYongZi !=-1)
        {
            asFiedName +=strDH+"BeiYongZi";
            strValues +=strDH+lngBeiYongZi;
            strDH=",";
        }
        
        // The statement is only returned, not executed.
        string asSQL = " Insert into DW_GeRenFengGe (" + asFiedName +  ")";
        asSQL +=" values(" + strValues +")";
        return asSQL;
    }
    /// <summary>
    /// Unlike InsertSQL, this writes every column: long fields go in as they are, -1 included, and
    /// empty strings become NULL. The row is found by lngHangBiaoShi, so HangBiaoShi is set to its
    /// own value. With BiaoShi 5 and FengGeMingCheng "", the text contains
    /// "BiaoShi=5,FengGeMingCheng=null".
    /// </summary>
    public virtual string UpdateSQL()
    {
        string strDH="";
        string asSQL = " update DW_GeRenFengGe set ";
        asSQL +=strDH+"HangBiaoShi";
        asSQL +="="+lngHangBiaoShi;
        strDH=",";
        asSQL +=strDH+"BiaoShi";
        asSQL +="="+lngBiaoShi;
        strDH=",";
        if(strFengGeMingCheng !="")
        {
            asSQL +=strDH+"FengGeMingCheng";
            asSQL +="='"+SqlText(strFengGeMingCheng)+"'";
            strDH=",";
        }
        else
        {
            asSQL +=strDH+"FengGeMingCheng";
            asSQL +="=null";
            strDH=",";
        }
        if(strFengGeBiaoShi !="")
        {
            asSQL +=strDH+"FengGeBiaoShi";
            asSQL +="='"+SqlText(strFengGeBiaoShi)+"'";
            strDH=",";
        }
        else
        {
            asSQL +=strDH+"FengGeBiaoShi";
            asSQL +="=null";
            strDH=",";
        }
        if(strZiTiDaXiao !="")
        {
            asSQL +=strDH+"ZiTiDaXiao";
            asSQL +="='"+SqlText(strZiTiDaXiao)+"'";
            strDH=",";
        }
        else
        {
            asSQL +=strDH+"ZiTiDaXiao";
            asSQL +="=null";
            strDH=",";
        }
        asSQL +=strDH+"DengLuMoShi";
        asSQL +="="+lngDengLuMoShi;
        strDH=",";
        asSQL +=strDH+"BanBenHao";
        asSQL +="="+lngBanBenHao;
        strDH=",";
        if(strBeiYongZiFu !="")
        {
            asSQL +=strDH+"BeiYongZiFu";
            asSQL +="='"+SqlText(strBeiYongZiFu)+"'";
            strDH=",";
        }
        else
        {
            asSQL +=strDH+"BeiYongZiFu";
            asSQL +="=null";
            strDH=",";
        }
        asSQL +=strDH+"BeiYongZi";
        asSQL +="="+lngBeiYongZi;
        strDH=",";
        
        asSQL +=" where HangBiaoShi="+lngHangBiaoShi;
        return asSQL;
    }

    public string SaveData()
    {

      try
      {
          
          DataSet aDS =null;
          string asSQL="";
          // A new object queries with WHERE 1=2, which matches nothing and yields an empty table
          // that still carries the column schema for the new row.
          if(isNew)
          {
              asSQL ="SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,ZiTiDaXiao,DengLuMoShi,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_GeRenFengGe WHERE 1=2 ";
          }
          else
          { 
              asSQL ="SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,ZiTiDaXiao,DengLuMoShi,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_GeRenFengGe WHERE HangBiaoShi="+lngHangBiaoShi.ToString();
          }
          CDBBase aDB=new CDBBase(strCurFuWuQiBiaoShi);
          aDB.DataAccessManage.Open();
          aDS=aDB.DataAccessManage.ExecuteDataset(asSQL,"DW_GeRenFengGe");
          
          DataRow aRow=null;
          // Zero rows means either a new object or no row with that HangBiaoShi. Both cases take a
          // fresh HangBiaoShi from GetMaxHangBiaoShi, replacing any value the caller set.
          if(aDS.Tables[0].Rows.Count<1)
          {
              //取得最大序号供后面用户使用
              lngHangBiaoShi=aDB.GetMaxHangBiaoShi("DW_GeRenFengGe");
              aRow=aDS.Tables[0].NewRow();
          }
          else
          {
              aRow=aDS.Tables[0].Rows[0];
          }
          // Unlike UpdateSQL, this stores empty strings and -1 as those values rather than as
          // NULL.
          aRow["HangBiaoShi"]=lngHangBiaoShi.ToString();
          aRow["BiaoShi"]=lngBiaoShi.ToString();
          aRow["FengGeMingCheng"]=strFengGeMingCheng.ToString();
          aRow["FengGeBiaoShi"]=strFengGeBiaoShi.ToString();
          aRow["ZiTiDaXiao"]=strZiTiDaXiao.ToString();
          aRow["DengLuMoShi"]=lngDengLuMoShi.ToString();
          aRow["BanBenHao"]=lngBanBenHao.ToString();
          aRow["BeiYongZiFu"]=strBeiYongZiFu.ToString();
          aRow["BeiYongZi"]=lngBeiYongZi.ToString();
          // A row made by NewRow is still Detached and has to be added so the update treats it as
          // new. A fetched row already belongs to the table and is changed in place.
          if(aRow.RowState==DataRowState.Detached)
          {aDS.Tables[0].Rows.Add(aRow);}
          aDB.DataAccessManage.UpdateDataSet(aDS,aDS.Tables[0].TableName,aDS.Tables[0].TableName);
          isNew = false;

          aDB.DataAccessManage.Close();
          aDB.Clear();
          aDB=null;
          return "";
      }
      catch(System.Exception ex)
      {
        return ex.Message.ToString();
      }					
    }

    /// <summary>
    /// Always adds a new row for the user in asUserBiaoShi and does not clear isNew, so a later
    /// SaveData also takes the new-row path.
    /// </summary>
    public string AddData(string asUserBiaoShi)
    {

        try
        {

            DataSet aDS =null;
            string asSQL="";
            isNew = true;
            if (isNew)
            {
              asSQL ="SELECT HangBiaoShi,BiaoShi,FengGeMingCheng,FengGeBiaoShi,ZiTiDaXiao,DengLuMoShi,BanBenHao,BeiYongZiFu,BeiYongZi FROM DW_GeRenFengGe WHERE 1=2 ";
            }
            CDBBase aDB=new CDBBase(strCurFuWuQiBiaoShi);
            aDB.DataAccessManage.Open();
            aDS=aDB.DataAccessManage.ExecuteDataset(asSQL,"DW_GeRenFengGe");

            DataRow aRow=null;
            // WHERE 1=2 leaves the table empty, so this branch always runs and aRow is always set.
            if(aDS.Tables[0].Rows.Count<1)
            {
              //取得最大序号供后面用户使用
              lngHangBiaoShi=aDB.GetMaxHangBiaoShi("DW_GeRenFengGe");
              aRow=aDS.Tables[0].NewRow();
             
                CFengGe_Cols aCFG = new CFengGe_Cols(strCurFuWuQiBiaoShi);
                // Styles are read in CiXu order. The first whose MoRenBiaoShi is 1 supplies the
                // name and style key, together with ZiTiDaXiao "0" and DengLuMoShi 0.
                string asErrMsg = aCFG.Init("", " CiXu Asc");
                if (asErrMsg != "") return asErrMsg;
                for(int i=0; i<aCFG.Count; i++)
                {
                    if(aCFG.Item(i).MoRenBiaoShi.ToString()=="1")
                    {
                        strFengGeMingCheng=aCFG.Item(i).FengGeMingCheng;
                        strFengGeBiaoShi=aCFG.Item(i).FengGeBiaoShi  ;
                        strZiTiDaXiao="0";
                        lngDengLuMoShi=0;
                        break;
                    }
                }
                // With no MoRenBiaoShi match, the first listed style is used, but only while
                // strFengGeBiaoShi is still empty; a value left from an earlier load is kept.
                if(strFengGeBiaoShi=="")
                {
                    strFengGeMingCheng=aCFG.Item(0).FengGeMingCheng;
                    strFengGeBiaoShi=aCFG.Item(0).FengGeBiaoShi  ;
                    strZiTiDaXiao="0";
                    lngDengLuMoShi=0;
                }
                // Non-numeric text makes Convert.ToInt64 throw, and the message is returned before
                // any row is written. BanBenHao, BeiYongZiFu and BeiYongZi keep their current
                // field values.
                lngBiaoShi =Convert.ToInt64(asUserBiaoShi);
            }
            aRow["HangBiaoShi"]=lngHangBiaoShi.ToString();
            aRow["BiaoShi"]=lngBiaoShi.ToString();
            aRow["FengGeMingCheng"]=strFengGeMingCheng.ToString();
            aRow["FengGeBiaoShi"]=strFengGeBiaoShi.ToString();
            aRow["ZiTiDaXiao"]=strZiTiDaXiao.ToString();
            aRow["DengLuMoShi"]=lngDengLuMoShi.ToString();
            aRow["BanBenHao"]=lngBanBenHao.ToString();
            aRow["BeiYongZiFu"]=strBeiYongZiFu.ToString();
            aRow["BeiYongZi"]=lngBeiYongZi.ToString();
            if (isNew)
            { aDS.Tables[0].Rows.Add(aRow); }
            aDB.DataAccessManage.UpdateDataSet(aDS, aDS.Tables[0].TableName, aDS.Tables[0].TableName);

            aDB.DataAccessManage.Close();
            aDB.Clear();
            aDB = null;
            return "";

       }
       catch(System.Exception ex)
       {
         return ex.Message.ToString();
       }					

    }

    public string DeleteData(string asHangBiaoShi)
    {
      CDBBase aDB=new CDBBase(strCurFuWuQiBiaoShi);
      try
      {
        string asSQL="";
        // Empty or non-numeric input returns a message before the connection opens. Otherwise the
        // DELETE uses the parsed number, not the raw text.
        if(asHangBiaoShi=="") return("传入的不是有效的权限标识串！");
        long lngTmp;
        if(!long.TryParse(asHangBiaoShi.Trim(),out lngTmp)) return("传入的不是有效的权限标识串！");
        aDB.DataAccessManage.Open();
        aDB.DataAccessManage.BeginTransaction();
        asSQL ="DELETE FROM DW_GeRenFengGe  WHERE HangBiaoShi =" +lngTmp.ToString();
        aDB.DataAccessManage.ExecuteNonQuery(asSQL);
        aDB.DataAccessManage.CommitTransaction();
        aDB.DataAccessManage.Close();
        aDB.Clear();
        aDB=null;
        return "";
      }
      catch(System.Exception ex)
      {
        // On any failure, this rolls back, closes and clears the connection object before
        // returning the message.
        aDB.DataAccessManage.RollBackTransaction();
        aDB.DataAccessManage.Close();
        aDB.Clear();
        aDB=null;
        return ex.Message;
      }
    }
    public string DeleteDatas(string HangBiaoShis)
    {
      CDBBase aDB = new CDBBase(strCurFuWuQiBiaoShi);
      try
      {
          string asSQL = "";
          if (HangBiaoShis == "") return ("传入的不是有效的权限标识串！");
          // Every comma-separated part must parse as a long, so "3,,7" or a trailing comma is
          // rejected. The original string, spaces included, then goes into the IN list; for
          // example, "3, 7,9" gives "WHERE HangBiaoShi in (3, 7,9)".
          foreach (string asPart in HangBiaoShis.Split(','))
          {
              long lngTmp;
              if (!long.TryParse(asPart.Trim(), out lngTmp)) return ("传入的不是有效的权限标识串！");
          }
          aDB.DataAccessManage.Open();
          aDB.DataAccessManage.BeginTransaction();
          asSQL = "DELETE FROM DW_GeRenFengGe  WHERE HangBiaoShi in (" + HangBiaoShis.ToString() + ")";
          aDB.DataAccessManage.ExecuteNonQuery(asSQL);
          // All listed rows are deleted in one committed transaction.
          aDB.DataAccessManage.CommitTransaction();
          aDB.DataAccessManage.Close();
          aDB.Clear();
          aDB = null;
          return "";
      }
      catch (System.Exception ex)
      {
          aDB.DataAccessManage.RollBackTransaction();
          aDB.DataAccessManage.Close();
          aDB.Clear();
          aDB = null;
          return ex.Message;
      }
    }
}
}
