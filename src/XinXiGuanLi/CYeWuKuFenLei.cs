/*
 * Maps one row of the G_YeWuKuFenLei table onto an object whose fields mirror its seventeen
 * columns, and moves that row between the object and the database. A caller builds the object with
 * a value that is handed to CDBBase for every database call. It then either clears the object with
 * NewData or loads it with one of the OpenData overloads, edits properties, and persists it
 * through SaveData, or removes rows with DeleteData or DeleteDatas. InsertSQL and UpdateSQL only
 * build statement text from the same fields and run nothing. All fields share one convention, -1
 * for numbers and the empty string for text meaning unset, and the isNew flag set by the load and
 * save methods decides whether SaveData looks for an existing row.
 */
using System;
using System.Data;

namespace PRITATO.JALDADOR.Manager.XinXiGuanLi
{
  /// <summary>
  /// Apart from the two SQL builders, the public operations report the outcome as a string: empty
  /// on success, an error message otherwise. Callers must test the returned text, because a failed
  /// save or delete does not throw from the catch paths.
  /// </summary>
  public class CYeWuKuFenLei
  {
    /// <summary>
    /// Each numeric field starts at -1 and each text field at the empty string, and these values
    /// mean unset. InsertSQL leaves unset columns out, while UpdateSQL and SaveData still write -1
    /// literally into numeric columns.
    /// </summary>
    private Int64 lngHangBiaoShi = -1;
    private Int64 lngBiaoShi = -1;
    private String strYeWuKuDaiMa = "";
    private Int64 lngJiLuLeiXing = -1;
    private String strMingCheng = "";
    private Int64 lngYiJiFenLeiBiaoShi = -1;
    private Int64 lngErJiFenLeiBiaoShi = -1;
    private Int64 lngSanJiFenLeiBiaoShi = -1;
    private Int64 lngSiJiFenLeiBiaoShi = -1;
    private Int64 lngWuJiFenLeiBiaoShi = -1;
    private Int64 lngLiuJiFenLeiBiaoShi = -1;
    private String strFuWuQiBiaoShi = "";
    private Int64 lngCiXu = -1;
    private Int64 lngXianShi = -1;
    private Int64 lngBanBenHao = -1;
    private Int64 lngBeiYongZi = -1;
    private String strBeiYongZiFu = "";

    /// <summary>
    /// True until a load or a successful save happens, and set back to true by NewData; SaveData
    /// reads it to choose between looking up the row by HangBiaoShi and starting from an empty
    /// result.
    /// </summary>
    private Boolean isNew = true;
    /// <summary>
    /// Kept apart from strFuWuQiBiaoShi: this value is only passed to CDBBase to reach the
    /// database, while strFuWuQiBiaoShi is a column value of the row itself.
    /// </summary>
    private String strCurFuWuQiBiaoShi = "";

    #region 构造函数
    /// <summary>
    /// Only the database selector is stored here; every column field keeps its unset default until
    /// NewData, OpenData or a property setter changes it.
    /// </summary>
    public CYeWuKuFenLei(String asFuWuQiBiaoShi)
    {
      strCurFuWuQiBiaoShi = asFuWuQiBiaoShi;
    }
    #endregion

    #region 属性
    /// <summary>
    /// HangBiaoShi [输入/输出/返回] 字段说明:行标识
    /// </summary>
    public Int64 HangBiaoShi
    {
      get { return lngHangBiaoShi; }
      set { lngHangBiaoShi = value; }
    }
    /// <summary>
    /// BiaoShi [输入/输出/返回] 字段说明:标识
    /// </summary>
		public Int64 BiaoShi
    {
      get { return lngBiaoShi; }
      set { lngBiaoShi = value; }
    }

    /// <summary>
    /// YeWuKuDaiMa [输入/输出/返回] 字段说明:业务库代码,业务库代码
    /// </summary>
		public String YeWuKuDaiMa
    {
      get { return strYeWuKuDaiMa; }
      set { strYeWuKuDaiMa = value; }
    }

    /// <summary>
    /// JiLuLeiXing [输入/输出/返回] 字段说明:记录类型,记录类型,11:系统数据表分类
    /// </summary>
    public Int64 JiLuLeiXing
    {
      get { return lngJiLuLeiXing; }
      set { lngJiLuLeiXing = value; }
    }

    /// <summary>
    /// MingCheng [输入/输出/返回] 字段说明:名称
    /// </summary>
		public String MingCheng
    {
      get { return strMingCheng; }
      set { strMingCheng = value; }
    }

    /// <summary>
    /// YiJiFenLeiBiaoShi [输入/输出/返回] 字段说明:一级分类标识,一级分类标识
    /// </summary>
    public Int64 YiJiFenLeiBiaoShi
    {
      get { return lngYiJiFenLeiBiaoShi; }
      set { lngYiJiFenLeiBiaoShi = value; }
    }

    /// <summary>
    /// ErJiFenLeiBiaoShi [输入/输出/返回] 字段说明:二级分类标识,二级分类标识
    /// </summary>
    public Int64 ErJiFenLeiBiaoShi
    {
      get { return lngErJiFenLeiBiaoShi; }
      set { lngErJiFenLeiBiaoShi = value; }
    }

    /// <summary>
    /// SanJiFenLeiBiaoShi [输入/输出/返回] 字段说明:三级分类标识,三级分类标识
    /// </summary>
    public Int64 SanJiFenLeiBiaoShi
    {
      get { return lngSanJiFenLeiBiaoShi; }
      set { lngSanJiFenLeiBiaoShi = value; }
    }

    /// <summary>
    /// SiJiFenLeiBiaoShi [输入/输出/返回] 字段说明:四级分类标识,四级分类标识
    /// </summary>
    public Int64 SiJiFenLeiBiaoShi
    {
      get { return lngSiJiFenLeiBiaoShi; }
      set { lngSiJiFenLeiBiaoShi = value; }
    }

    /// <summary>
    /// WuJiFenLeiBiaoShi [输入/输出/返回] 字段说明:五级分类标识,五级分类标识
    /// </summary>
    public Int64 WuJiFenLeiBiaoShi
    {
      get { return lngWuJiFenLeiBiaoShi; }
      set { lngWuJiFenLeiBiaoShi = value; }
    }

    /// <summary>
    /// LiuJiFenLeiBiaoShi [输入/输出/返回] 字段说明:六级分类标识,六级分类标识
    /// </summary>
    public Int64 LiuJiFenLeiBiaoShi
    {
      get { return lngLiuJiFenLeiBiaoShi; }
      set { lngLiuJiFenLeiBiaoShi = value; }
    }

    /// <summary>
    /// FuWuQiBiaoShi [输入/输出/返回] 字段说明:服务器标识
    /// </summary>
		public String FuWuQiBiaoShi
    {
      get { return strFuWuQiBiaoShi; }
      set { strFuWuQiBiaoShi = value; }
    }

    /// <summary>
    /// CiXu [输入/输出/返回] 字段说明:次序
    /// </summary>
    public Int64 CiXu
    {
      get { return lngCiXu; }
      set { lngCiXu = value; }
    }

    /// <summary>
    /// XianShi [输入/输出/返回] 字段说明:显示
    /// </summary>
    public Int64 XianShi
    {
      get { return lngXianShi; }
      set { lngXianShi = value; }
    }

    /// <summary>
    /// BanBenHao [输入/输出/返回] 字段说明:版本号
    /// </summary>
    public Int64 BanBenHao
    {
      get { return lngBanBenHao; }
      set { lngBanBenHao = value; }
    }

    /// <summary>
    /// BeiYongZi [输入/输出/返回] 字段说明:备用字,备用字,0:记录类型
    /// </summary>
    public Int64 BeiYongZi
    {
      get { return lngBeiYongZi; }
      set { lngBeiYongZi = value; }
    }

    /// <summary>
    /// BeiYongZiFu [输入/输出/返回] 字段说明:备用字符
    /// </summary>
		public String BeiYongZiFu
    {
      get { return strBeiYongZiFu; }
      set { strBeiYongZiFu = value; }
    }
    #endregion

    #region 操作
    #region 数据区
    /// <summary>
    /// 功能：构造本对象实例的一条空(非实际操作的)数据
    /// </summary>
    /// <returns></returns>
    public String NewData()
    {
      try
      {
        // Restores every column field to its unset value and marks the object as new, so the next
        // SaveData allocates a fresh HangBiaoShi. strCurFuWuQiBiaoShi is left as it is, so the
        // object keeps talking to the same database.
        isNew = true;
        lngHangBiaoShi = -1;
        lngBiaoShi = -1;
        strYeWuKuDaiMa = "";
        lngJiLuLeiXing = -1;
        strMingCheng = "";
        lngYiJiFenLeiBiaoShi = -1;
        lngErJiFenLeiBiaoShi = -1;
        lngSanJiFenLeiBiaoShi = -1;
        lngSiJiFenLeiBiaoShi = -1;
        lngWuJiFenLeiBiaoShi = -1;
        lngLiuJiFenLeiBiaoShi = -1;
        strFuWuQiBiaoShi = "";
        lngCiXu = -1;
        lngXianShi = -1;
        lngBanBenHao = -1;
        lngBeiYongZi = -1;
        strBeiYongZiFu = "";
        return "";
      }
      catch (Exception ex)
      {
        return ex.Message;
      }
    }

    /// <summary>
    /// 功能：获取一条对应lngHangBiaoShi的数据
    /// </summary>
    /// <param name="alHangBiaoShi">数据表中的记录</param>
    /// <returns></returns>
    public String OpenData(Int64 alHangBiaoShi)
    {
      // The argument is stored before it is checked, so a call with -1 leaves HangBiaoShi at -1
      // and returns the message without touching any other field.
      lngHangBiaoShi = alHangBiaoShi;
      if (lngHangBiaoShi == -1)
      {
        return "该行标识不存在！";
      }
      DataSet dstDataSetCur = null;
      // The filter is a single HangBiaoShi value, and only the first returned row is read below,
      // so the ordering has no effect on which row is loaded.
      String strSQL =
        " SELECT HangBiaoShi,BiaoShi,YeWuKuDaiMa,JiLuLeiXing,MingCheng,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FuWuQiBiaoShi,CiXu,XianShi,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_YeWuKuFenLei " +
        "WHERE HangBiaoShi=" + lngHangBiaoShi.ToString() + " Order By HangBiaoShi ";
      // Opening, querying and closing happen before the try block, so an exception from these
      // calls reaches the caller instead of being turned into a returned message.
      CDBBase tmpDBBase = new CDBBase(strCurFuWuQiBiaoShi);
      tmpDBBase.DataAccessManage.Open();
      dstDataSetCur = tmpDBBase.DataAccessManage.ExecuteDataset(strSQL, "G_YeWuKuFenLei");
      tmpDBBase.DataAccessManage.Close();
      tmpDBBase.Clear();
      tmpDBBase = null;
      try
      {
        // When no row matches, every field except HangBiaoShi keeps its previous value, yet isNew
        // still becomes false and the method returns the empty string. A later SaveData then finds
        // no row and allocates a new HangBiaoShi.
        if (dstDataSetCur != null && dstDataSetCur.Tables[0].Rows.Count > 0)
        {
          DataRow drowCur = dstDataSetCur.Tables[0].Rows[0];
          // A column that is NULL or empty leaves the matching field unchanged rather than
          // resetting it. Loading into a reused object can therefore mix values from two rows
          // unless NewData is called first.
          if (drowCur["HangBiaoShi"] != System.DBNull.Value && drowCur["HangBiaoShi"].ToString() != "")
          {
            // Numeric columns are read through their string form, so a stored value that is not a
            // whole number raises an exception, which the catch turns into the returned message.
            lngHangBiaoShi = System.Convert.ToInt64(drowCur["HangBiaoShi"].ToString());
          }
          if (drowCur["BiaoShi"] != System.DBNull.Value && drowCur["BiaoShi"].ToString() != "")
          {
            lngBiaoShi = System.Convert.ToInt64(drowCur["BiaoShi"].ToString());
          }
          if (drowCur["YeWuKuDaiMa"] != System.DBNull.Value && drowCur["YeWuKuDaiMa"].ToString() != "")
          {
            strYeWuKuDaiMa = drowCur["YeWuKuDaiMa"].ToString();
          }
          if (drowCur["JiLuLeiXing"] != System.DBNull.Value && drowCur["JiLuLeiXing"].ToString() != "")
          {
            lngJiLuLeiXing = System.Convert.ToInt64(drowCur["JiLuLeiXing"].ToString());
          }
          if (drowCur["MingCheng"] != System.DBNull.Value && drowCur["MingCheng"].ToString() != "")
          {
            strMingCheng = drowCur["MingCheng"].ToString();
          }
          if (drowCur["YiJiFenLeiBiaoShi"] != System.DBNull.Value && drowCur["YiJiFenLeiBiaoShi"].ToString() != "")
          {
            lngYiJiFenLeiBiaoShi = System.Convert.ToInt64(drowCur["YiJiFenLeiBiaoShi"].ToString());
          }
          if (drowCur["ErJiFenLeiBiaoShi"] != System.DBNull.Value && drowCur["ErJiFenLeiBiaoShi"].ToString() != "")
          {
            lngErJiFenLeiBiaoShi = System.Convert.ToInt64(drowCur["ErJiFenLeiBiaoShi"].ToString());
          }
          if (drowCur["SanJiFenLeiBiaoShi"] != System.DBNull.Value && drowCur["SanJiFenLeiBiaoShi"].ToString() != "")
          {
            lngSanJiFenLeiBiaoShi = System.Convert.ToInt64(drowCur["SanJiFenLeiBiaoShi"].ToString());
          }
          if (drowCur["SiJiFenLeiBiaoShi"] != System.DBNull.Value && drowCur["SiJiFenLeiBiaoShi"].ToString() != "")
          {
            lngSiJiFenLeiBiaoShi = System.Convert.ToInt64(drowCur["SiJiFenLeiBiaoShi"].ToString());
          }
          if (drowCur["WuJiFenLeiBiaoShi"] != System.DBNull.Value && drowCur["WuJiFenLeiBiaoShi"].ToString() != "")
          {
            lngWuJiFenLeiBiaoShi = System.Convert.ToInt64(drowCur["WuJiFenLeiBiaoShi"].ToString());
          }
          if (drowCur["LiuJiFenLeiBiaoShi"] != System.DBNull.Value && drowCur["LiuJiFenLeiBiaoShi"].ToString() != "")
          {
            lngLiuJiFenLeiBiaoShi = System.Convert.ToInt64(drowCur["LiuJiFenLeiBiaoShi"].ToString());
          }
          if (drowCur["FuWuQiBiaoShi"] != System.DBNull.Value && drowCur["FuWuQiBiaoShi"].ToString() != "")
          {
            strFuWuQiBiaoShi = drowCur["FuWuQiBiaoShi"].ToString();
          }
          if (drowCur["CiXu"] != System.DBNull.Value && drowCur["CiXu"].ToString() != "")
          {
            lngCiXu = System.Convert.ToInt64(drowCur["CiXu"].ToString());
          }
          if (drowCur["XianShi"] != System.DBNull.Value && drowCur["XianShi"].ToString() != "")
          {
            lngXianShi = System.Convert.ToInt64(drowCur["XianShi"].ToString());
          }
          if (drowCur["BanBenHao"] != System.DBNull.Value && drowCur["BanBenHao"].ToString() != "")
          {
            lngBanBenHao = System.Convert.ToInt64(drowCur["BanBenHao"].ToString());
          }
          if (drowCur["BeiYongZi"] != System.DBNull.Value && drowCur["BeiYongZi"].ToString() != "")
          {
            lngBeiYongZi = System.Convert.ToInt64(drowCur["BeiYongZi"].ToString());
          }
          if (drowCur["BeiYongZiFu"] != System.DBNull.Value && drowCur["BeiYongZiFu"].ToString() != "")
          {
            strBeiYongZiFu = drowCur["BeiYongZiFu"].ToString();
          }
          drowCur = null;
        }
        dstDataSetCur = null;
        // Reached whether or not a row was found, so isNew no longer proves that the row exists in
        // the table.
        isNew = false;
        return "";
      }
      catch (Exception ex)
      {
        return ex.Message.ToString();
      }
    }

    /// <summary>
    /// 功能：将符合条件的记录打开到本对象实例
    /// </summary>
    /// <param name="tmpRow">数据集的行</param>
    /// <returns></returns>
    public String OpenData(DataRow tmpRow)
    {
      try
      {
        // A null row skips all assignments but still marks the object as not new and returns the
        // empty string.
        if (tmpRow != null)
        {
          // The row must contain every one of the seventeen column names; a missing column makes
          // the indexer throw, and the catch returns that message after the fields read so far
          // have already been overwritten.
          if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
          {
            lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
          }
          if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
          {
            lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
          }
          if (tmpRow["YeWuKuDaiMa"] != System.DBNull.Value && tmpRow["YeWuKuDaiMa"].ToString() != "")
          {
            strYeWuKuDaiMa = tmpRow["YeWuKuDaiMa"].ToString();
          }
          if (tmpRow["JiLuLeiXing"] != System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString() != "")
          {
            lngJiLuLeiXing = System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
          }
          if (tmpRow["MingCheng"] != System.DBNull.Value && tmpRow["MingCheng"].ToString() != "")
          {
            strMingCheng = tmpRow["MingCheng"].ToString();
          }
          if (tmpRow["YiJiFenLeiBiaoShi"] != System.DBNull.Value && tmpRow["YiJiFenLeiBiaoShi"].ToString() != "")
          {
            lngYiJiFenLeiBiaoShi = System.Convert.ToInt64(tmpRow["YiJiFenLeiBiaoShi"].ToString());
          }
          if (tmpRow["ErJiFenLeiBiaoShi"] != System.DBNull.Value && tmpRow["ErJiFenLeiBiaoShi"].ToString() != "")
          {
            lngErJiFenLeiBiaoShi = System.Convert.ToInt64(tmpRow["ErJiFenLeiBiaoShi"].ToString());
          }
          if (tmpRow["SanJiFenLeiBiaoShi"] != System.DBNull.Value && tmpRow["SanJiFenLeiBiaoShi"].ToString() != "")
          {
            lngSanJiFenLeiBiaoShi = System.Convert.ToInt64(tmpRow["SanJiFenLeiBiaoShi"].ToString());
          }
          if (tmpRow["SiJiFenLeiBiaoShi"] != System.DBNull.Value && tmpRow["SiJiFenLeiBiaoShi"].ToString() != "")
          {
            lngSiJiFenLeiBiaoShi = System.Convert.ToInt64(tmpRow["SiJiFenLeiBiaoShi"].ToString());
          }
          if (tmpRow["WuJiFenLeiBiaoShi"] != System.DBNull.Value && tmpRow["WuJiFenLeiBiaoShi"].ToString() != "")
          {
            lngWuJiFenLeiBiaoShi = System.Convert.ToInt64(tmpRow["WuJiFenLeiBiaoShi"].ToString());
          }
          if (tmpRow["LiuJiFenLeiBiaoShi"] != System.DBNull.Value && tmpRow["LiuJiFenLeiBiaoShi"].ToString() != "")
          {
            lngLiuJiFenLeiBiaoShi = System.Convert.ToInt64(tmpRow["LiuJiFenLeiBiaoShi"].ToString());
          }
          if (tmpRow["FuWuQiBiaoShi"] != System.DBNull.Value && tmpRow["FuWuQiBiaoShi"].ToString() != "")
          {
            strFuWuQiBiaoShi = tmpRow["FuWuQiBiaoShi"].ToString();
          }
          if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString() != "")
          {
            lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
          }
          if (tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString() != "")
          {
            lngXianShi = System.Convert.ToInt64(tmpRow["XianShi"].ToString());
          }
          if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
          {
            lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
          }
          if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
          {
            lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
          }
          if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
          {
            strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
          }
        }
        isNew = false;
        return "";
      }
      catch (Exception ex)
      {
        return ex.Message.ToString();
      }
    }
    /// <summary>
    /// 功能：生成一条添加记录的语句
    /// </summary>
    /// <returns></returns>
    public virtual String InsertSQL()
    {
      String strFieldChars = "";
      String strValueChars = "";
      String strDot = "";
      CDBBase tmpDBBase;
      // An unset HangBiaoShi is replaced by the value GetMaxHangBiaoShi returns, and that value
      // stays in the field. Calling InsertSQL twice therefore reuses the first id, and UpdateSQL
      // afterwards targets it. Unlike SaveData, BiaoShi is not copied from it here.
      if (lngHangBiaoShi == -1)
      {
        tmpDBBase = new CDBBase(strCurFuWuQiBiaoShi);
        lngHangBiaoShi = tmpDBBase.GetMaxHangBiaoShi("G_YeWuKuFenLei");
        tmpDBBase.DataAccessManage.Close();
        tmpDBBase.Clear();
        tmpDBBase = null;
      }
      // strDot is empty until the first column is added and a comma afterwards, so columns and
      // values stay aligned and no leading comma appears however many fields are unset.
      if (lngHangBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "HangBiaoShi";
        strValueChars = strValueChars + strDot + lngHangBiaoShi;
        strDot = ",";
      }
      if (lngBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "BiaoShi";
        strValueChars = strValueChars + strDot + lngBiaoShi;
        strDot = ",";
      }
      if (strYeWuKuDaiMa != "")
      {
        strFieldChars = strFieldChars + strDot + "YeWuKuDaiMa";
        // Single quotes inside text are doubled before the value is wrapped in quotes. For
        // example, A'B becomes 'A''B' in the statement.
        strValueChars = strValueChars + strDot + "'" + strYeWuKuDaiMa.Replace("'", "''") + "'";
        strDot = ",";
      }
      if (lngJiLuLeiXing != -1)
      {
        strFieldChars = strFieldChars + strDot + "JiLuLeiXing";
        strValueChars = strValueChars + strDot + lngJiLuLeiXing;
        strDot = ",";
      }
      if (strMingCheng != "")
      {
        strFieldChars = strFieldChars + strDot + "MingCheng";
        strValueChars = strValueChars + strDot + "'" + strMingCheng.Replace("'", "''") + "'";
        strDot = ",";
      }
      if (lngYiJiFenLeiBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "YiJiFenLeiBiaoShi";
        strValueChars = strValueChars + strDot + lngYiJiFenLeiBiaoShi;
        strDot = ",";
      }
      if (lngErJiFenLeiBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "ErJiFenLeiBiaoShi";
        strValueChars = strValueChars + strDot + lngErJiFenLeiBiaoShi;
        strDot = ",";
      }
      if (lngSanJiFenLeiBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "SanJiFenLeiBiaoShi";
        strValueChars = strValueChars + strDot + lngSanJiFenLeiBiaoShi;
        strDot = ",";
      }
      if (lngSiJiFenLeiBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "SiJiFenLeiBiaoShi";
        strValueChars = strValueChars + strDot + lngSiJiFenLeiBiaoShi;
        strDot = ",";
      }
      if (lngWuJiFenLeiBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "WuJiFenLeiBiaoShi";
        strValueChars = strValueChars + strDot + lngWuJiFenLeiBiaoShi;
        strDot = ",";
      }
      if (lngLiuJiFenLeiBiaoShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "LiuJiFenLeiBiaoShi";
        strValueChars = strValueChars + strDot + lngLiuJiFenLeiBiaoShi;
        strDot = ",";
      }
      if (strFuWuQiBiaoShi != "")
      {
        strFieldChars = strFieldChars + strDot + "FuWuQiBiaoShi";
        strValueChars = strValueChars + strDot + "'" + strFuWuQiBiaoShi.Replace("'", "''") + "'";
        strDot = ",";
      }
      if (lngCiXu != -1)
      {
        strFieldChars = strFieldChars + strDot + "CiXu";
        strValueChars = strValueChars + strDot + lngCiXu;
        strDot = ",";
      }
      if (lngXianShi != -1)
      {
        strFieldChars = strFieldChars + strDot + "XianShi";
        strValueChars = strValueChars + strDot + lngXianShi;
        strDot = ",";
      }
      if (lngBanBenHao != -1)
      {
        strFieldChars = strFieldChars + strDot + "BanBenHao";
        strValueChars = strValueChars + strDot + lngBanBenHao;
        strDot = ",";
      }
      if (lngBeiYongZi != -1)
      {
        strFieldChars = strFieldChars + strDot + "BeiYongZi";
        strValueChars = strValueChars + strDot + lngBeiYongZi;
        strDot = ",";
      }
      if (strBeiYongZiFu != "")
      {
        strFieldChars = strFieldChars + strDot + "BeiYongZiFu";
        strValueChars = strValueChars + strDot + "'" + strBeiYongZiFu.Replace("'", "''") + "'";
        strDot = ",";
      }
      // For HangBiaoShi 5, MingCheng "A'B" and everything else unset, the result is " Insert into
      // G_YeWuKuFenLei (HangBiaoShi,MingCheng) values(5,'A''B')".
      String strSQL = " Insert into G_YeWuKuFenLei (" + strFieldChars + ")";
      strSQL = strSQL + " values(" + strValueChars + ")";
      return strSQL;
    }

    /// <summary>
    /// 功能：生成一条修改记录的语句
    /// </summary>
    /// <returns></returns>
    public virtual String UpdateSQL()
    {
      String strDot = "";
      String strSQL = " update G_YeWuKuFenLei set ";
      // Unlike InsertSQL, every column is written. Numeric fields go out as they are, so an unset
      // field stores -1 in the table, and HangBiaoShi is also assigned to its own value.
      strSQL = strSQL + strDot + "HangBiaoShi";
      strSQL = strSQL + "=" + lngHangBiaoShi;
      strDot = ",";
      strSQL = strSQL + strDot + "BiaoShi";
      strSQL = strSQL + "=" + lngBiaoShi;
      strDot = ",";
      // Each text column takes its quoted value when non-empty and SQL null when empty. This
      // differs from SaveData, which stores the empty string for the same state.
      if (strYeWuKuDaiMa != "")
      {
        strSQL = strSQL + strDot + "YeWuKuDaiMa";
        strSQL = strSQL + "='" + strYeWuKuDaiMa.Replace("'", "''") + "'";
        strDot = ",";
      }
      else
      {
        strSQL = strSQL + strDot + "YeWuKuDaiMa";
        strSQL = strSQL + "=null";
        strDot = ",";
      }
      strSQL = strSQL + strDot + "JiLuLeiXing";
      strSQL = strSQL + "=" + lngJiLuLeiXing;
      strDot = ",";
      if (strMingCheng != "")
      {
        strSQL = strSQL + strDot + "MingCheng";
        strSQL = strSQL + "='" + strMingCheng.Replace("'", "''") + "'";
        strDot = ",";
      }
      else
      {
        strSQL = strSQL + strDot + "MingCheng";
        strSQL = strSQL + "=null";
        strDot = ",";
      }
      strSQL = strSQL + strDot + "YiJiFenLeiBiaoShi";
      strSQL = strSQL + "=" + lngYiJiFenLeiBiaoShi;
      strDot = ",";
      strSQL = strSQL + strDot + "ErJiFenLeiBiaoShi";
      strSQL = strSQL + "=" + lngErJiFenLeiBiaoShi;
      strDot = ",";
      strSQL = strSQL + strDot + "SanJiFenLeiBiaoShi";
      strSQL = strSQL + "=" + lngSanJiFenLeiBiaoShi;
      strDot = ",";
      strSQL = strSQL + strDot + "SiJiFenLeiBiaoShi";
      strSQL = strSQL + "=" + lngSiJiFenLeiBiaoShi;
      strDot = ",";
      strSQL = strSQL + strDot + "WuJiFenLeiBiaoShi";
      strSQL = strSQL + "=" + lngWuJiFenLeiBiaoShi;
      strDot = ",";
      strSQL = strSQL + strDot + "LiuJiFenLeiBiaoShi";
      strSQL = strSQL + "=" + lngLiuJiFenLeiBiaoShi;
      strDot = ",";
      if (strFuWuQiBiaoShi != "")
      {
        strSQL = strSQL + strDot + "FuWuQiBiaoShi";
        strSQL = strSQL + "='" + strFuWuQiBiaoShi.Replace("'", "''") + "'";
        strDot = ",";
      }
      else
      {
        strSQL = strSQL + strDot + "FuWuQiBiaoShi";
        strSQL = strSQL + "=null";
        strDot = ",";
      }
      strSQL = strSQL + strDot + "CiXu";
      strSQL = strSQL + "=" + lngCiXu;
      strDot = ",";
      strSQL = strSQL + strDot + "XianShi";
      strSQL = strSQL + "=" + lngXianShi;
      strDot = ",";
      strSQL = strSQL + strDot + "BanBenHao";
      strSQL = strSQL + "=" + lngBanBenHao;
      strDot = ",";
      strSQL = strSQL + strDot + "BeiYongZi";
      strSQL = strSQL + "=" + lngBeiYongZi;
      strDot = ",";
      if (strBeiYongZiFu != "")
      {
        strSQL = strSQL + strDot + "BeiYongZiFu";
        strSQL = strSQL + "='" + strBeiYongZiFu.Replace("'", "''") + "'";
        strDot = ",";
      }
      else
      {
        strSQL = strSQL + strDot + "BeiYongZiFu";
        strSQL = strSQL + "=null";
        strDot = ",";
      }
      // The row is chosen by the current HangBiaoShi. With HangBiaoShi at -1 the statement targets
      // HangBiaoShi=-1, and UpdateSQL, unlike InsertSQL, does not allocate an id.
      strSQL = strSQL + " where HangBiaoShi=" + lngHangBiaoShi;
      return strSQL;
    }

    /// <summary>
    /// 功能：保存或添加一条记录
    /// </summary>
    /// <returns></returns>
    public string SaveData()
    {
      try
      {
        DataSet dstDataSetCur = null;
        //当前编辑的数据集
        String strSQL = "";
        // The condition 1=2 matches nothing, so the query returns an empty table that still
        // carries the column layout needed to create a new row.
        if (isNew)
        {
          strSQL = "SELECT HangBiaoShi,BiaoShi,YeWuKuDaiMa,JiLuLeiXing,MingCheng,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FuWuQiBiaoShi,CiXu,XianShi,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_YeWuKuFenLei WHERE 1=2 ";
        }
        else
        {
          // For a loaded object, the existing row is fetched by HangBiaoShi so that it can be
          // edited in place and written back through the data set.
          strSQL = "SELECT HangBiaoShi,BiaoShi,YeWuKuDaiMa,JiLuLeiXing,MingCheng,YiJiFenLeiBiaoShi,ErJiFenLeiBiaoShi,SanJiFenLeiBiaoShi,SiJiFenLeiBiaoShi,WuJiFenLeiBiaoShi,LiuJiFenLeiBiaoShi,FuWuQiBiaoShi,CiXu,XianShi,BanBenHao,BeiYongZi,BeiYongZiFu FROM G_YeWuKuFenLei WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
        }
        CDBBase tmpDBBase = new CDBBase(strCurFuWuQiBiaoShi);
        tmpDBBase.DataAccessManage.Open();
        dstDataSetCur = tmpDBBase.DataAccessManage.ExecuteDataset(strSQL, "G_YeWuKuFenLei");
        DataRow drowCur;
        // An empty result covers both a new object and a loaded object whose row is gone. In
        // either case a fresh id comes from GetMaxHangBiaoShi, and BiaoShi is forced to the same
        // number, overwriting whatever value the caller set.
        if (dstDataSetCur.Tables[0].Rows.Count < 1)
        {
          lngHangBiaoShi = tmpDBBase.GetMaxHangBiaoShi("G_YeWuKuFenLei");
          lngBiaoShi = lngHangBiaoShi;
          drowCur = dstDataSetCur.Tables[0].NewRow();
        }
        else
        {
          drowCur = dstDataSetCur.Tables[0].Rows[0];
        }
        // Values are assigned as strings and the DataTable converts them to each column's type.
        // Text fields that are empty are stored as empty strings, not NULL, and unset numbers as
        // -1.
        drowCur["HangBiaoShi"] = lngHangBiaoShi.ToString();
        drowCur["BiaoShi"] = lngBiaoShi.ToString();
        drowCur["YeWuKuDaiMa"] = strYeWuKuDaiMa.ToString();
        drowCur["JiLuLeiXing"] = lngJiLuLeiXing.ToString();
        drowCur["MingCheng"] = strMingCheng.ToString();
        drowCur["YiJiFenLeiBiaoShi"] = lngYiJiFenLeiBiaoShi.ToString();
        drowCur["ErJiFenLeiBiaoShi"] = lngErJiFenLeiBiaoShi.ToString();
        drowCur["SanJiFenLeiBiaoShi"] = lngSanJiFenLeiBiaoShi.ToString();
        drowCur["SiJiFenLeiBiaoShi"] = lngSiJiFenLeiBiaoShi.ToString();
        drowCur["WuJiFenLeiBiaoShi"] = lngWuJiFenLeiBiaoShi.ToString();
        drowCur["LiuJiFenLeiBiaoShi"] = lngLiuJiFenLeiBiaoShi.ToString();
        drowCur["FuWuQiBiaoShi"] = strFuWuQiBiaoShi.ToString();
        drowCur["CiXu"] = lngCiXu.ToString();
        drowCur["XianShi"] = lngXianShi.ToString();
        drowCur["BanBenHao"] = lngBanBenHao.ToString();
        drowCur["BeiYongZi"] = lngBeiYongZi.ToString();
        drowCur["BeiYongZiFu"] = strBeiYongZiFu.ToString();

        // A row made by NewRow stays detached until it is added; adding it gives it the Added
        // state, so the data set update inserts it instead of ignoring it.
        if (drowCur.RowState == DataRowState.Detached)
        {
          dstDataSetCur.Tables[0].Rows.Add(drowCur);
        }

        // The flag is cleared only after the write returns. If the update throws, the catch
        // returns the message and isNew keeps its old value, so a retry repeats the same path.
        tmpDBBase.DataAccessManage.UpdateDataSet(dstDataSetCur, dstDataSetCur.Tables[0].TableName, dstDataSetCur.Tables[0].TableName);
        isNew = false;
        tmpDBBase.DataAccessManage.Close();
        tmpDBBase.Clear();
        tmpDBBase = null;
        return "";
      }
      catch (Exception ex)
      {
        // An error anywhere in the save, including the database calls, comes back as the
        // exception's message instead of propagating.
        return ex.Message.ToString();
      }
    }

    /// <summary>
    /// 功能：删除对应行标识行的记录
    /// </summary>
    /// <param name="asHangBiaoShi">行标识串，单个为对应行标识，多个为行标识们</param>
    /// <returns></returns>
    public String DeleteData(String asHangBiaoShi)
    {
      CDBBase DBBase = new CDBBase(strCurFuWuQiBiaoShi);
      try
      {
        String strSQL = "";
        // Empty input is rejected with a message. A null string is not equal to "" and instead
        // fails the TryParse below, which returns the same message.
        if (asHangBiaoShi == "")
          return "传入的不是有效的权限标识串！";
        Int64 lngDelHangBiaoShi;
        // Exactly one whole number is accepted; a list such as "3,4" fails to parse here and
        // belongs to DeleteDatas.
        if (!Int64.TryParse(asHangBiaoShi, out lngDelHangBiaoShi))
          return "传入的不是有效的权限标识串！";
        DBBase.DataAccessManage.Open();
        DBBase.DataAccessManage.BeginTransaction();
        // The parsed number, not the raw argument, is written into the statement, so the text that
        // reaches the database is always a plain integer.
        strSQL = "DELETE FROM G_YeWuKuFenLei  WHERE HangBiaoShi =" + lngDelHangBiaoShi.ToString();
        DBBase.DataAccessManage.ExecuteNonQuery(strSQL);

        // The delete runs inside its own transaction and is committed before the connection is
        // closed.
        DBBase.DataAccessManage.CommitTransaction();
        DBBase.DataAccessManage.Close();
        DBBase.Clear();
        DBBase = null;
        return "";
      }
      catch (Exception err)
      {
        // Any failure after the transaction starts rolls it back, then the connection is closed
        // and the error message is returned.
        DBBase.DataAccessManage.RollBackTransaction();
        DBBase.DataAccessManage.Close();
        DBBase.Clear();
        DBBase = null;
        return err.Message;
      }
    }
    /// <summary>
    /// 功能：删除对应行标识行的记录
    /// </summary>
    /// <param name="HangBiaoShis">行标识串，单个为对应行标识，多个为行标识们</param>
    /// <returns></returns>
    public String DeleteDatas(String HangBiaoShis)
    {
      CDBBase DBBase = new CDBBase(strCurFuWuQiBiaoShi);
      try
      {
        String strSQL = "";
        // Null and empty are both rejected with a message before any database work.
        if (String.IsNullOrEmpty(HangBiaoShis))
          return "传入的不是有效的权限标识串！";
        // Every comma-separated part must parse as a 64-bit integer after trimming. For example,
        // "3, 7,12" passes, while "3,,4" or a trailing comma produces an empty part and is
        // rejected.
        foreach (String strPart in HangBiaoShis.Split(','))
        {
          Int64 lngPart;
          if (!Int64.TryParse(strPart.Trim(), out lngPart))
            return "传入的不是有效的权限标识串！";
        }
        DBBase.DataAccessManage.Open();
        DBBase.DataAccessManage.BeginTransaction();
        // After validation, the caller's string is placed unchanged inside the IN list. The input
        // "3, 7,12" yields "WHERE HangBiaoShi in (3, 7,12)", and all matching rows are removed in
        // one statement.
        strSQL = "DELETE FROM G_YeWuKuFenLei  WHERE HangBiaoShi in (" + HangBiaoShis.ToString() + ")";
        DBBase.DataAccessManage.ExecuteNonQuery(strSQL);

        // All listed rows are deleted or none: the single statement is committed here, and a
        // failure reaches the rollback below.
        DBBase.DataAccessManage.CommitTransaction();
        DBBase.DataAccessManage.Close();
        DBBase.Clear();
        DBBase = null;
        return "";
      }
      catch (Exception err)
      {
        // As in DeleteData, a failure rolls the transaction back, closes the connection and
        // returns the exception's message.
        DBBase.DataAccessManage.RollBackTransaction();
        DBBase.DataAccessManage.Close();
        DBBase.Clear();
        DBBase = null;
        return err.Message;
      }

    }
    #endregion
    #endregion
  }
}
