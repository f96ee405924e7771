/*
 * Maps one row of the DW_JiGouFenLei table onto an object with one private field and one property
 * per column, and moves that row between the object and the database. A record is read by its
 * HangBiaoShi through a SELECT, or copied from a DataRow the caller already holds. NewData resets
 * the fields and SaveData writes them back through a filled DataSet; InsertSQL and UpdateSQL only
 * build SQL text for the caller to run. The isNew flag is set by NewData and cleared by a
 * successful read or save, and it decides whether SaveData starts from an empty result or from the
 * existing row. Unset values are marked by -1 and the empty string, and each writer handles these
 * markers differently. DeleteData and DeleteDatas remove rows by key inside a transaction after a
 * licence check, and every database call goes through a fresh CDBBase built from the server key
 * chosen in the constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PRITATO.JALDADOR.Manager;
namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi
{

   /// <summary>
   /// Each instance holds one record. Methods report success by returning the empty string and
   /// failure by returning a message string; InsertSQL and UpdateSQL instead return SQL text. A new
   /// row is usually stored by calling NewData, setting properties and then SaveData. An existing
   /// row is usually changed by calling OpenData, setting properties and then SaveData. No
   /// connection is held between calls, because each method creates and releases its own CDBBase.
   /// </summary>
   public class CJiGouFenLei
   {
      /// <summary>
      /// Primary key of the row, used by the WHERE clauses of OpenData, UpdateSQL and SaveData. The
      /// value -1 means no key yet: InsertSQL then fetches one from GetMaxHangBiaoShi, and OpenData
      /// refuses to query. When SaveData finds no matching row, it replaces this value with the one
      /// returned by GetMaxHangBiaoShi.
      /// </summary>
      private long	lngHangBiaoShi  = -1;
      /// <summary>
      /// Every long column field starts at -1 and every string column field at the empty string,
      /// and NewData restores those values. InsertSQL leaves out any column still at its marker,
      /// UpdateSQL writes -1 as a number and empty strings as null, and SaveData stores -1 and the
      /// empty string as they are. A column whose real value is -1 cannot be told apart from an
      /// unset one.
      /// </summary>
      private long	lngJiLuLeiXing  = -1;
      private long	lngKuangJiaBiaoShi  = -1;
      private long	lngJieDianBiaoShi  = -1;
      private long	lngBiaoShi  = -1;
      /// <summary>
      /// String columns use the empty string as their unset marker. OpenData never copies an empty
      /// or NULL column into them, so after a load this field is empty only if it was already empty
      /// before the load.
      /// </summary>
      private string	strMingCheng = "";
      private string	strMingChengBiaoTi = "";
      private long	lngCiXu  = -1;
      private long	lngYiJiDanWeiBiaoShi  = -1;
      private long	lngErJiDanWeiBiaoShi  = -1;
      private long	lngSanJiDanWeiBiaoShi  = -1;
      private long	lngSiJiDanWeiBiaoShi  = -1;
      private long	lngWuJiDanWeiBiaoShi  = -1;
      private long	lngLiuJiDanWeiBiaoShi  = -1;
      private long	lngZuBiaoShi  = -1;
      private long	lngYiJiDanWeiJieDianBiaoShi  = -1;
      private long	lngErJiDanWeiJieDianBiaoShi  = -1;
      private long	lngSanJiDanWeiJieDianBiaoShi  = -1;
      private long	lngSiJiDanWeiJieDianBiaoShi  = -1;
      private long	lngWuJiDanWeiJieDianBiaoShi  = -1;
      private long	lngLiuJiDanWeiJieDianBiaoShi  = -1;
      private long	lngZuJieDianBiaoShi  = -1;
      private long	lngJieDianJiBie  = -1;
      private string	strJieDianZhuangTai = "";
      private long	lngXianShi  = -1;
      private long	lngZaiLiZhiZhuangTai  = -1;
      private string	strBeiYongZiFu = "";
      private long	lngBeiYongZi  = -1;
      private long	lngBanBenHao  = -1;
      private string	strYuanXiTongDaiMa = "";
      private string	strDanWeiDuiZhaoMa = "";
      private string	strJianCheng = "";
      private long	lngDanHanHao  = -1;
      private long	lngDaZongHao  = -1;
      private long	lngLiJuanBiaoShi  = -1;
      private string	strXFDanWeiMa = "";
      private long	lngYeWuRenYuan  = -1;
      private long	lngWenJianGuiDaiMa  = -1;
      private string	strXianShiQuanXian = "";
      private string	strLianJieDiZhi = "";
      private string	strMuBiaoYeMian1 = "";
      private long	lngXianShiZhuYe1  = -1;
      private long	lngJieDianBiaoShi1  = -1;
      private long	lngJieDianBiaoShi2  = -1;
      private long	lngJieDianBiaoShi3  = -1;
      private string	strMingCheng1 = "";
      private string	strMingCheng2 = "";
      private string	strMingCheng3 = "";
      private long	lngIsLingDao1  = -1;
      private long	lngIsLingDao2  = -1;
      private long	lngIsLingDao3  = -1;
      private long	lngWaiDanWeiXianShi  = -1;
      private long	lngZhuGangWeiBiaoZhi  = -1;
      private long	lngZhiWu  = -1;
      private long	lngZhuangTai  = -1;
      private string	strQianMingXinXi = "";
      /// <summary>
      /// True while the object describes a record that has not been loaded or saved. It starts
      /// true, NewData sets it to true, and a successful OpenData or SaveData sets it to false.
      /// SaveData reads it to choose between a SELECT that never matches and a SELECT by
      /// HangBiaoShi.
      /// </summary>
      private bool	isNew=true;
      
      //字符串,区分DBInterFace的实例是来自SERVER427还是SERVER428
      private string strCurFuWuQiBiaoShi="";
      private string strPareHangBiaoShi="";
      private string strPareJiLuLeiXing="";
      
      //拥有该权限的业务主体
      private long lngSiYouZuYongHuBiaoShi=-1;

      /// <summary>
      /// Uses a fixed built-in server key, so every CDBBase this instance creates is built from
      /// that key.
      /// </summary>
      public CJiGouFenLei()
      {
         strCurFuWuQiBiaoShi="PRITATO_JALDADOR";
      }

      //构造函数
      public CJiGouFenLei(string FuWuQiBiaoShi)
      {
         // Stores the given key unchanged and passes it to each CDBBase the methods create; the
         // constructor does not check its content.
         strCurFuWuQiBiaoShi=FuWuQiBiaoShi;
      }

      
      /// <summary>
      /// Before SaveData on a loaded object, this value decides which existing row is overwritten.
      /// Left at -1 before InsertSQL, it makes InsertSQL fetch a key. After a failed OpenData it
      /// returns the id that was asked for, because OpenData stores the argument before querying.
      /// </summary>
      public long HangBiaoShi
      {
         set 
         {
            lngHangBiaoShi = value ;
         }
         get 
         {
            return lngHangBiaoShi;
         }
      }
      
      /// <summary>
      /// As with every long property here, the setter stores the value without a range check.
      /// InsertSQL treats -1 as unset, while UpdateSQL and SaveData write it out as the number -1.
      /// </summary>
      public long JiLuLeiXing
      {
         set 
         {
            lngJiLuLeiXing = value ;
         }
         get 
         {
            return lngJiLuLeiXing;
         }
      }
      
      /// <summary>
      /// Copied to and from the KuangJiaBiaoShi column by every reader and writer in this class.
      /// OpenData fills it only when the column holds a non-NULL, non-empty value.
      /// </summary>
      public long KuangJiaBiaoShi
      {
         set 
         {
            lngKuangJiaBiaoShi = value ;
         }
         get 
         {
            return lngKuangJiaBiaoShi;
         }
      }
      
      /// <summary>
      /// Like the other long keys, it is written as a bare number in UpdateSQL and InsertSQL, so
      /// only its long value reaches the SQL text.
      /// </summary>
      public long JieDianBiaoShi
      {
         set 
         {
            lngJieDianBiaoShi = value ;
         }
         get 
         {
            return lngJieDianBiaoShi;
         }
      }
      
      public long BiaoShi
      {
         set 
         {
            lngBiaoShi = value ;
         }
         get 
         {
            return lngBiaoShi;
         }
      }
      
      /// <summary>
      /// As with every string property here, the setter stores the value as given. Single quotes
      /// are doubled only when InsertSQL or UpdateSQL build their text, not on assignment.
      /// Assigning null makes InsertSQL and UpdateSQL throw when they call Replace, and makes
      /// SaveData return the exception message from ToString.
      /// </summary>
      public string MingCheng
      {
         set 
         {
            strMingCheng = value ;
         }
         get 
         {
            return strMingCheng;
         }
      }
      
      public string MingChengBiaoTi
      {
         set 
         {
            strMingChengBiaoTi = value ;
         }
         get 
         {
            return strMingChengBiaoTi;
         }
      }
      
      /// <summary>
      /// Stored and written like any other long column. This class applies no ordering logic to it,
      /// so callers that sort by it must set it themselves.
      /// </summary>
      public long CiXu
      {
         set 
         {
            lngCiXu = value ;
         }
         get 
         {
            return lngCiXu;
         }
      }
      
      /// <summary>
      /// This unit id and the unit and node ids that follow are plain stored values. No method in
      /// this class checks that they agree with each other or with JieDianJiBie.
      /// </summary>
      public long YiJiDanWeiBiaoShi
      {
         set 
         {
            lngYiJiDanWeiBiaoShi = value ;
         }
         get 
         {
            return lngYiJiDanWeiBiaoShi;
         }
      }
      
      public long ErJiDanWeiBiaoShi
      {
         set 
         {
            lngErJiDanWeiBiaoShi = value ;
         }
         get 
         {
            return lngErJiDanWeiBiaoShi;
         }
      }
      
      public long SanJiDanWeiBiaoShi
      {
         set 
         {
            lngSanJiDanWeiBiaoShi = value ;
         }
         get 
         {
            return lngSanJiDanWeiBiaoShi;
         }
      }
      
      public long SiJiDanWeiBiaoShi
      {
         set 
         {
            lngSiJiDanWeiBiaoShi = value ;
         }
         get 
         {
            return lngSiJiDanWeiBiaoShi;
         }
      }
      
      public long WuJiDanWeiBiaoShi
      {
         set 
         {
            lngWuJiDanWeiBiaoShi = value ;
         }
         get 
         {
            return lngWuJiDanWeiBiaoShi;
         }
      }
      
      public long LiuJiDanWeiBiaoShi
      {
         set 
         {
            lngLiuJiDanWeiBiaoShi = value ;
         }
         get 
         {
            return lngLiuJiDanWeiBiaoShi;
         }
      }
      
      public long ZuBiaoShi
      {
         set 
         {
            lngZuBiaoShi = value ;
         }
         get 
         {
            return lngZuBiaoShi;
         }
      }
      
      /// <summary>
      /// Node-id counterpart values are written and read exactly like the unit ids above, each to
      /// the column of the same name.
      /// </summary>
      public long YiJiDanWeiJieDianBiaoShi
      {
         set 
         {
            lngYiJiDanWeiJieDianBiaoShi = value ;
         }
         get 
         {
            return lngYiJiDanWeiJieDianBiaoShi;
         }
      }
      
      public long ErJiDanWeiJieDianBiaoShi
      {
         set 
         {
            lngErJiDanWeiJieDianBiaoShi = value ;
         }
         get 
         {
            return lngErJiDanWeiJieDianBiaoShi;
         }
      }
      
      public long SanJiDanWeiJieDianBiaoShi
      {
         set 
         {
            lngSanJiDanWeiJieDianBiaoShi = value ;
         }
         get 
         {
            return lngSanJiDanWeiJieDianBiaoShi;
         }
      }
      
      public long SiJiDanWeiJieDianBiaoShi
      {
         set 
         {
            lngSiJiDanWeiJieDianBiaoShi = value ;
         }
         get 
         {
            return lngSiJiDanWeiJieDianBiaoShi;
         }
      }
      
      public long WuJiDanWeiJieDianBiaoShi
      {
         set 
         {
            lngWuJiDanWeiJieDianBiaoShi = value ;
         }
         get 
         {
            return lngWuJiDanWeiJieDianBiaoShi;
         }
      }
      
      public long LiuJiDanWeiJieDianBiaoShi
      {
         set 
         {
            lngLiuJiDanWeiJieDianBiaoShi = value ;
         }
         get 
         {
            return lngLiuJiDanWeiJieDianBiaoShi;
         }
      }
      
      public long ZuJieDianBiaoShi
      {
         set 
         {
            lngZuJieDianBiaoShi = value ;
         }
         get 
         {
            return lngZuJieDianBiaoShi;
         }
      }
      
      /// <summary>
      /// Stored as given. No method here derives it from the unit or node id fields.
      /// </summary>
      public long JieDianJiBie
      {
         set 
         {
            lngJieDianJiBie = value ;
         }
         get 
         {
            return lngJieDianJiBie;
         }
      }
      
      /// <summary>
      /// A string column: empty means unset for InsertSQL and becomes null in UpdateSQL.
      /// </summary>
      public string JieDianZhuangTai
      {
         set 
         {
            strJieDianZhuangTai = value ;
         }
         get 
         {
            return strJieDianZhuangTai;
         }
      }
      
      public long XianShi
      {
         set 
         {
            lngXianShi = value ;
         }
         get 
         {
            return lngXianShi;
         }
      }
      
      public long ZaiLiZhiZhuangTai
      {
         set 
         {
            lngZaiLiZhiZhuangTai = value ;
         }
         get 
         {
            return lngZaiLiZhiZhuangTai;
         }
      }
      
      /// <summary>
      /// A string column that follows the same empty-string rules as every other string field.
      /// </summary>
      public string BeiYongZiFu
      {
         set 
         {
            strBeiYongZiFu = value ;
         }
         get 
         {
            return strBeiYongZiFu;
         }
      }
      
      public long BeiYongZi
      {
         set 
         {
            lngBeiYongZi = value ;
         }
         get 
         {
            return lngBeiYongZi;
         }
      }
      
      /// <summary>
      /// Written out unchanged by SaveData and UpdateSQL. Nothing in this class compares or changes
      /// it on save.
      /// </summary>
      public long BanBenHao
      {
         set 
         {
            lngBanBenHao = value ;
         }
         get 
         {
            return lngBanBenHao;
         }
      }
      
      /// <summary>
      /// A string column. Quotes inside it are doubled only by the SQL builders; SaveData passes
      /// the raw text to the DataRow.
      /// </summary>
      public string YuanXiTongDaiMa
      {
         set 
         {
            strYuanXiTongDaiMa = value ;
         }
         get 
         {
            return strYuanXiTongDaiMa;
         }
      }
      
      public string DanWeiDuiZhaoMa
      {
         set 
         {
            strDanWeiDuiZhaoMa = value ;
         }
         get 
         {
            return strDanWeiDuiZhaoMa;
         }
      }
      
      public string JianCheng
      {
         set 
         {
            strJianCheng = value ;
         }
         get 
         {
            return strJianCheng;
         }
      }
      
      public long DanHanHao
      {
         set 
         {
            lngDanHanHao = value ;
         }
         get 
         {
            return lngDanHanHao;
         }
      }
      
      public long DaZongHao
      {
         set 
         {
            lngDaZongHao = value ;
         }
         get 
         {
            return lngDaZongHao;
         }
      }
      
      public long LiJuanBiaoShi
      {
         set 
         {
            lngLiJuanBiaoShi = value ;
         }
         get 
         {
            return lngLiJuanBiaoShi;
         }
      }
      
      public string XFDanWeiMa
      {
         set 
         {
            strXFDanWeiMa = value ;
         }
         get 
         {
            return strXFDanWeiMa;
         }
      }
      
      public long YeWuRenYuan
      {
         set 
         {
            lngYeWuRenYuan = value ;
         }
         get 
         {
            return lngYeWuRenYuan;
         }
      }
      
      public long WenJianGuiDaiMa
      {
         set 
         {
            lngWenJianGuiDaiMa = value ;
         }
         get 
         {
            return lngWenJianGuiDaiMa;
         }
      }
      
      public string XianShiQuanXian
      {
         set 
         {
            strXianShiQuanXian = value ;
         }
         get 
         {
            return strXianShiQuanXian;
         }
      }
      
      public string LianJieDiZhi
      {
         set 
         {
            strLianJieDiZhi = value ;
         }
         get 
         {
            return strLianJieDiZhi;
         }
      }
      
      public string MuBiaoYeMian1
      {
         set 
         {
            strMuBiaoYeMian1 = value ;
         }
         get 
         {
            return strMuBiaoYeMian1;
         }
      }
      
      public long XianShiZhuYe1
      {
         set 
         {
            lngXianShiZhuYe1 = value ;
         }
         get 
         {
            return lngXianShiZhuYe1;
         }
      }
      
      /// <summary>
      /// The three numbered node ids below map one-to-one to columns JieDianBiaoShi1 to
      /// JieDianBiaoShi3, with no link enforced to the name or flag fields of the same number.
      /// </summary>
      public long JieDianBiaoShi1
      {
         set 
         {
            lngJieDianBiaoShi1 = value ;
         }
         get 
         {
            return lngJieDianBiaoShi1;
         }
      }
      
      public long JieDianBiaoShi2
      {
         set 
         {
            lngJieDianBiaoShi2 = value ;
         }
         get 
         {
            return lngJieDianBiaoShi2;
         }
      }
      
      public long JieDianBiaoShi3
      {
         set 
         {
            lngJieDianBiaoShi3 = value ;
         }
         get 
         {
            return lngJieDianBiaoShi3;
         }
      }
      
      /// <summary>
      /// The three numbered names below map one-to-one to columns MingCheng1 to MingCheng3. Each
      /// follows the empty-string rules for string columns.
      /// </summary>
      public string MingCheng1
      {
         set 
         {
            strMingCheng1 = value ;
         }
         get 
         {
            return strMingCheng1;
         }
      }
      
      public string MingCheng2
      {
         set 
         {
            strMingCheng2 = value ;
         }
         get 
         {
            return strMingCheng2;
         }
      }
      
      public string MingCheng3
      {
         set 
         {
            strMingCheng3 = value ;
         }
         get 
         {
            return strMingCheng3;
         }
      }
      
      /// <summary>
      /// The three numbered flags below are stored as longs, not as booleans. Any long is accepted,
      /// and -1 is the unset marker.
      /// </summary>
      public long IsLingDao1
      {
         set 
         {
            lngIsLingDao1 = value ;
         }
         get 
         {
            return lngIsLingDao1;
         }
      }
      
      public long IsLingDao2
      {
         set 
         {
            lngIsLingDao2 = value ;
         }
         get 
         {
            return lngIsLingDao2;
         }
      }
      
      public long IsLingDao3
      {
         set 
         {
            lngIsLingDao3 = value ;
         }
         get 
         {
            return lngIsLingDao3;
         }
      }
      
      public long WaiDanWeiXianShi
      {
         set 
         {
            lngWaiDanWeiXianShi = value ;
         }
         get 
         {
            return lngWaiDanWeiXianShi;
         }
      }
      
      public long ZhuGangWeiBiaoZhi
      {
         set 
         {
            lngZhuGangWeiBiaoZhi = value ;
         }
         get 
         {
            return lngZhuGangWeiBiaoZhi;
         }
      }
      
      public long ZhiWu
      {
         set 
         {
            lngZhiWu = value ;
         }
         get 
         {
            return lngZhiWu;
         }
      }
      
      /// <summary>
      /// Stored as a long. The class gives no meaning to particular values other than -1 as the
      /// unset marker.
      /// </summary>
      public long ZhuangTai
      {
         set 
         {
            lngZhuangTai = value ;
         }
         get 
         {
            return lngZhuangTai;
         }
      }
      
      /// <summary>
      /// The last string column of the row. It follows the same empty-string and quoting rules as
      /// the others.
      /// </summary>
      public string QianMingXinXi
      {
         set 
         {
            strQianMingXinXi = value ;
         }
         get 
         {
            return strQianMingXinXi;
         }
      }
      
      public string PareHangBiaoShi
      {
         set 
         {
            strPareHangBiaoShi = value ;
         }
      }
      
      public string PareJiLuLeiXing
      {
         set 
         {
            strPareJiLuLeiXing = value ;
         }
      }
      
      /// <summary>
      /// Backed by the column siyouzuyonghubiaoshi, which is spelled in lower case in every SELECT,
      /// insert, update and row assignment. Unlike the other column fields it is not reset by
      /// NewData, so a value set or loaded earlier stays when the object is reused for a new
      /// record.
      /// </summary>
      public long SiYouZuYongHuBiaoShi
      {
         set 
         {
            lngSiYouZuYongHuBiaoShi = value ;
         }
         get 
         {
            return lngSiYouZuYongHuBiaoShi;
         }
      }
      

      /// <summary>
      /// Prepares the object for a new record. It returns every column field except
      /// lngSiYouZuYongHuBiaoShi to its marker and sets isNew, so a following SaveData takes the
      /// new-row path. It does no database work and returns the empty string; the catch branch
      /// returns the exception message.
      /// </summary>
      public string NewData()
      {
         try 
         {
            // Setting isNew first makes SaveData use the query that never matches, whatever key
            // was held before.
            isNew = true;
                  // Clearing the key to -1 makes InsertSQL fetch a fresh key instead of reusing
                  // the previous record's key.
                  lngHangBiaoShi = -1;
                  lngJiLuLeiXing = -1;
                  lngKuangJiaBiaoShi = -1;
                  lngJieDianBiaoShi = -1;
                  lngBiaoShi = -1;
                  strMingCheng = "";
                  strMingChengBiaoTi = "";
                  lngCiXu = -1;
                  lngYiJiDanWeiBiaoShi = -1;
                  lngErJiDanWeiBiaoShi = -1;
                  lngSanJiDanWeiBiaoShi = -1;
                  lngSiJiDanWeiBiaoShi = -1;
                  lngWuJiDanWeiBiaoShi = -1;
                  lngLiuJiDanWeiBiaoShi = -1;
                  lngZuBiaoShi = -1;
                  lngYiJiDanWeiJieDianBiaoShi = -1;
                  lngErJiDanWeiJieDianBiaoShi = -1;
                  lngSanJiDanWeiJieDianBiaoShi = -1;
                  lngSiJiDanWeiJieDianBiaoShi = -1;
                  lngWuJiDanWeiJieDianBiaoShi = -1;
                  lngLiuJiDanWeiJieDianBiaoShi = -1;
                  lngZuJieDianBiaoShi = -1;
                  lngJieDianJiBie = -1;
                  strJieDianZhuangTai = "";
                  lngXianShi = -1;
                  lngZaiLiZhiZhuangTai = -1;
                  strBeiYongZiFu = "";
                  lngBeiYongZi = -1;
                  lngBanBenHao = -1;
                  strYuanXiTongDaiMa = "";
                  strDanWeiDuiZhaoMa = "";
                  strJianCheng = "";
                  lngDanHanHao = -1;
                  lngDaZongHao = -1;
                  lngLiJuanBiaoShi = -1;
                  strXFDanWeiMa = "";
                  lngYeWuRenYuan = -1;
                  lngWenJianGuiDaiMa = -1;
                  strXianShiQuanXian = "";
                  strLianJieDiZhi = "";
                  strMuBiaoYeMian1 = "";
                  lngXianShiZhuYe1 = -1;
                  lngJieDianBiaoShi1 = -1;
                  lngJieDianBiaoShi2 = -1;
                  lngJieDianBiaoShi3 = -1;
                  strMingCheng1 = "";
                  strMingCheng2 = "";
                  strMingCheng3 = "";
                  lngIsLingDao1 = -1;
                  lngIsLingDao2 = -1;
                  lngIsLingDao3 = -1;
                  lngWaiDanWeiXianShi = -1;
                  lngZhuGangWeiBiaoZhi = -1;
                  lngZhiWu = -1;
                  lngZhuangTai = -1;
                  // The reset ends here. lngSiYouZuYongHuBiaoShi, strCurFuWuQiBiaoShi and the two
                  // Pare fields keep their current values.
                  strQianMingXinXi = "";
            return "";
         }
         catch(System.Exception exp)
         {
            return exp.Message;
         }
      }

      //根据HangBiaoShi查找记录
      public string OpenData(long alHangBiaoShi)
      {
         // The argument is stored before the -1 test, so the field shows the requested id even
         // when the lookup fails, and isNew is not changed on any failure path. Example: after
         // OpenData(99) finds no row, HangBiaoShi reads 99 and isNew keeps its earlier value.
         lngHangBiaoShi = alHangBiaoShi;
         // -1 is the no-key marker, so it is rejected with the same fixed message used for a
         // missing row, without creating a CDBBase.
         if( lngHangBiaoShi == -1) 
         {
            return "该行标识不存在！";
         }

         DataSet tmpTabSet = null;
  	      // The key is appended as the decimal text of a long, so the WHERE clause holds a plain
  	      // integer such as HangBiaoShi=42. Every column listed here is read back by name below.
  	      // If a column is dropped from this list, the matching tmpRow lookup throws and the
  	      // method returns that message.
  	      string tmpCommSQLStr = 
            " SELECT "
               +" HangBiaoShi,JiLuLeiXing,KuangJiaBiaoShi,JieDianBiaoShi,BiaoShi,MingCheng,MingChengBiaoTi,CiXu,YiJiDanWeiBiaoShi,ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi,ZuBiaoShi,YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi,ZuJieDianBiaoShi,JieDianJiBie,JieDianZhuangTai,XianShi,ZaiLiZhiZhuangTai,BeiYongZiFu,BeiYongZi,BanBenHao,YuanXiTongDaiMa,DanWeiDuiZhaoMa,JianCheng,DanHanHao,DaZongHao,LiJuanBiaoShi,XFDanWeiMa,YeWuRenYuan,WenJianGuiDaiMa,XianShiQuanXian,LianJieDiZhi,MuBiaoYeMian1,XianShiZhuYe1,JieDianBiaoShi1,JieDianBiaoShi2,JieDianBiaoShi3,MingCheng1,MingCheng2,MingCheng3,IsLingDao1,IsLingDao2,IsLingDao3,WaiDanWeiXianShi,ZhuGangWeiBiaoZhi,ZhiWu,ZhuangTai,QianMingXinXi,siyouzuyonghubiaoshi" 			+ " FROM DW_JiGouFenLei "
            +" WHERE HangBiaoShi="+lngHangBiaoShi.ToString()			+ " Order By HangBiaoShi " ;

         // Each call builds its own CDBBase from the server key, opens it, runs the query, then
         // closes and clears it before any row is examined, so the DataSet is read while
         // disconnected. These calls sit outside the try block, so an exception from them reaches
         // the caller instead of coming back as a message.
         CDBBase tmpDB=new CDBBase(strCurFuWuQiBiaoShi);
               tmpDB.DataAccessManage.Open();
               // ExecuteDataset is given the table name DW_JiGouFenLei, but the code below reaches
               // the result table by index 0.
               tmpTabSet = tmpDB.DataAccessManage.ExecuteDataset(tmpCommSQLStr,"DW_JiGouFenLei");
               tmpDB.DataAccessManage.Close();
               // After Clear and dropping the reference, the DataSet is the only thing kept from
               // the query.
               tmpDB.Clear();
               tmpDB=null;
  	      try 
  	      {

            // A null DataSet and an empty first table both lead to the not-found message. The null
            // test comes first, so Tables is never read on null.
            if( tmpTabSet !=null && tmpTabSet.Tables[0].Rows.Count>0 )
            {
               // Only the first returned row is used; any further rows are ignored.
               DataRow tmpRow = tmpTabSet.Tables[0].Rows[0];
               // Each column is copied only when it is neither DBNull nor empty text; otherwise
               // the field keeps whatever it held before the call. Calling NewData first makes
               // such columns read as -1 or the empty string rather than leftovers from another
               // record. Numeric columns go through ToString and Convert.ToInt64, so text such as
               // 3.5 throws FormatException. The method then returns that message, with the fields
               // before that column already overwritten.
               if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
               {
                  lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
               }
               if (tmpRow["JiLuLeiXing"] != System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
               {
                  lngJiLuLeiXing = System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
               }
               if (tmpRow["KuangJiaBiaoShi"] != System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString()!="")
               {
                  lngKuangJiaBiaoShi = System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());
               }
               if (tmpRow["JieDianBiaoShi"] != System.DBNull.Value && tmpRow["JieDianBiaoShi"].ToString()!="")
               {
                  lngJieDianBiaoShi = System.Convert.ToInt64(tmpRow["JieDianBiaoShi"].ToString());
               }
               if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
               {
                  lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
               }
               // String columns are copied as their ToString text. An empty value in the database
               // is treated like NULL and leaves the field unchanged.
               if (tmpRow["MingCheng"] != System.DBNull.Value && tmpRow["MingCheng"].ToString()!="")
               {
                  strMingCheng = tmpRow["MingCheng"].ToString();
               }
               if (tmpRow["MingChengBiaoTi"] != System.DBNull.Value && tmpRow["MingChengBiaoTi"].ToString()!="")
               {
                  strMingChengBiaoTi = tmpRow["MingChengBiaoTi"].ToString();
               }
               if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
               {
                  lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
               }
               if (tmpRow["YiJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["YiJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngYiJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["YiJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["ErJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["ErJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngErJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["ErJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["SanJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["SanJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngSanJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["SanJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["SiJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["SiJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngSiJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["SiJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["WuJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["WuJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngWuJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["WuJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["LiuJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["LiuJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngLiuJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["LiuJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["ZuBiaoShi"] != System.DBNull.Value && tmpRow["ZuBiaoShi"].ToString()!="")
               {
                  lngZuBiaoShi = System.Convert.ToInt64(tmpRow["ZuBiaoShi"].ToString());
               }
               if (tmpRow["YiJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["YiJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngYiJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["YiJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["ErJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["ErJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngErJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["ErJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["SanJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["SanJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngSanJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["SanJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["SiJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["SiJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngSiJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["SiJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["WuJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["WuJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngWuJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["WuJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["LiuJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["LiuJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngLiuJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["LiuJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["ZuJieDianBiaoShi"] != System.DBNull.Value && tmpRow["ZuJieDianBiaoShi"].ToString()!="")
               {
                  lngZuJieDianBiaoShi = System.Convert.ToInt64(tmpRow["ZuJieDianBiaoShi"].ToString());
               }
               if (tmpRow["JieDianJiBie"] != System.DBNull.Value && tmpRow["JieDianJiBie"].ToString()!="")
               {
                  lngJieDianJiBie = System.Convert.ToInt64(tmpRow["JieDianJiBie"].ToString());
               }
               if (tmpRow["JieDianZhuangTai"] != System.DBNull.Value && tmpRow["JieDianZhuangTai"].ToString()!="")
               {
                  strJieDianZhuangTai = tmpRow["JieDianZhuangTai"].ToString();
               }
               if (tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
               {
                  lngXianShi = System.Convert.ToInt64(tmpRow["XianShi"].ToString());
               }
               if (tmpRow["ZaiLiZhiZhuangTai"] != System.DBNull.Value && tmpRow["ZaiLiZhiZhuangTai"].ToString()!="")
               {
                  lngZaiLiZhiZhuangTai = System.Convert.ToInt64(tmpRow["ZaiLiZhiZhuangTai"].ToString());
               }
               if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
               {
                  strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
               }
               if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
               {
                  lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
               }
               if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
               {
                  lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
               }
               if (tmpRow["YuanXiTongDaiMa"] != System.DBNull.Value && tmpRow["YuanXiTongDaiMa"].ToString()!="")
               {
                  strYuanXiTongDaiMa = tmpRow["YuanXiTongDaiMa"].ToString();
               }
               if (tmpRow["DanWeiDuiZhaoMa"] != System.DBNull.Value && tmpRow["DanWeiDuiZhaoMa"].ToString()!="")
               {
                  strDanWeiDuiZhaoMa = tmpRow["DanWeiDuiZhaoMa"].ToString();
               }
               if (tmpRow["JianCheng"] != System.DBNull.Value && tmpRow["JianCheng"].ToString()!="")
               {
                  strJianCheng = tmpRow["JianCheng"].ToString();
               }
               if (tmpRow["DanHanHao"] != System.DBNull.Value && tmpRow["DanHanHao"].ToString()!="")
               {
                  lngDanHanHao = System.Convert.ToInt64(tmpRow["DanHanHao"].ToString());
               }
               if (tmpRow["DaZongHao"] != System.DBNull.Value && tmpRow["DaZongHao"].ToString()!="")
               {
                  lngDaZongHao = System.Convert.ToInt64(tmpRow["DaZongHao"].ToString());
               }
               if (tmpRow["LiJuanBiaoShi"] != System.DBNull.Value && tmpRow["LiJuanBiaoShi"].ToString()!="")
               {
                  lngLiJuanBiaoShi = System.Convert.ToInt64(tmpRow["LiJuanBiaoShi"].ToString());
               }
               if (tmpRow["XFDanWeiMa"] != System.DBNull.Value && tmpRow["XFDanWeiMa"].ToString()!="")
               {
                  strXFDanWeiMa = tmpRow["XFDanWeiMa"].ToString();
               }
               if (tmpRow["YeWuRenYuan"] != System.DBNull.Value && tmpRow["YeWuRenYuan"].ToString()!="")
               {
                  lngYeWuRenYuan = System.Convert.ToInt64(tmpRow["YeWuRenYuan"].ToString());
               }
               if (tmpRow["WenJianGuiDaiMa"] != System.DBNull.Value && tmpRow["WenJianGuiDaiMa"].ToString()!="")
               {
                  lngWenJianGuiDaiMa = System.Convert.ToInt64(tmpRow["WenJianGuiDaiMa"].ToString());
               }
               if (tmpRow["XianShiQuanXian"] != System.DBNull.Value && tmpRow["XianShiQuanXian"].ToString()!="")
               {
                  strXianShiQuanXian = tmpRow["XianShiQuanXian"].ToString();
               }
               if (tmpRow["LianJieDiZhi"] != System.DBNull.Value && tmpRow["LianJieDiZhi"].ToString()!="")
               {
                  strLianJieDiZhi = tmpRow["LianJieDiZhi"].ToString();
               }
               if (tmpRow["MuBiaoYeMian1"] != System.DBNull.Value && tmpRow["MuBiaoYeMian1"].ToString()!="")
               {
                  strMuBiaoYeMian1 = tmpRow["MuBiaoYeMian1"].ToString();
               }
               if (tmpRow["XianShiZhuYe1"] != System.DBNull.Value && tmpRow["XianShiZhuYe1"].ToString()!="")
               {
                  lngXianShiZhuYe1 = System.Convert.ToInt64(tmpRow["XianShiZhuYe1"].ToString());
               }
               if (tmpRow["JieDianBiaoShi1"] != System.DBNull.Value && tmpRow["JieDianBiaoShi1"].ToString()!="")
               {
                  lngJieDianBiaoShi1 = System.Convert.ToInt64(tmpRow["JieDianBiaoShi1"].ToString());
               }
               if (tmpRow["JieDianBiaoShi2"] != System.DBNull.Value && tmpRow["JieDianBiaoShi2"].ToString()!="")
               {
                  lngJieDianBiaoShi2 = System.Convert.ToInt64(tmpRow["JieDianBiaoShi2"].ToString());
               }
               if (tmpRow["JieDianBiaoShi3"] != System.DBNull.Value && tmpRow["JieDianBiaoShi3"].ToString()!="")
               {
                  lngJieDianBiaoShi3 = System.Convert.ToInt64(tmpRow["JieDianBiaoShi3"].ToString());
               }
               if (tmpRow["MingCheng1"] != System.DBNull.Value && tmpRow["MingCheng1"].ToString()!="")
               {
                  strMingCheng1 = tmpRow["MingCheng1"].ToString();
               }
               if (tmpRow["MingCheng2"] != System.DBNull.Value && tmpRow["MingCheng2"].ToString()!="")
               {
                  strMingCheng2 = tmpRow["MingCheng2"].ToString();
               }
               if (tmpRow["MingCheng3"] != System.DBNull.Value && tmpRow["MingCheng3"].ToString()!="")
               {
                  strMingCheng3 = tmpRow["MingCheng3"].ToString();
               }
               if (tmpRow["IsLingDao1"] != System.DBNull.Value && tmpRow["IsLingDao1"].ToString()!="")
               {
                  lngIsLingDao1 = System.Convert.ToInt64(tmpRow["IsLingDao1"].ToString());
               }
               if (tmpRow["IsLingDao2"] != System.DBNull.Value && tmpRow["IsLingDao2"].ToString()!="")
               {
                  lngIsLingDao2 = System.Convert.ToInt64(tmpRow["IsLingDao2"].ToString());
               }
               if (tmpRow["IsLingDao3"] != System.DBNull.Value && tmpRow["IsLingDao3"].ToString()!="")
               {
                  lngIsLingDao3 = System.Convert.ToInt64(tmpRow["IsLingDao3"].ToString());
               }
               if (tmpRow["WaiDanWeiXianShi"] != System.DBNull.Value && tmpRow["WaiDanWeiXianShi"].ToString()!="")
               {
                  lngWaiDanWeiXianShi = System.Convert.ToInt64(tmpRow["WaiDanWeiXianShi"].ToString());
               }
               if (tmpRow["ZhuGangWeiBiaoZhi"] != System.DBNull.Value && tmpRow["ZhuGangWeiBiaoZhi"].ToString()!="")
               {
                  lngZhuGangWeiBiaoZhi = System.Convert.ToInt64(tmpRow["ZhuGangWeiBiaoZhi"].ToString());
               }
               if (tmpRow["ZhiWu"] != System.DBNull.Value && tmpRow["ZhiWu"].ToString()!="")
               {
                  lngZhiWu = System.Convert.ToInt64(tmpRow["ZhiWu"].ToString());
               }
               if (tmpRow["ZhuangTai"] != System.DBNull.Value && tmpRow["ZhuangTai"].ToString()!="")
               {
                  lngZhuangTai = System.Convert.ToInt64(tmpRow["ZhuangTai"].ToString());
               }
               if (tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString()!="")
               {
                  strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();
               }
               // Read under the lower-case name used in the SELECT. DataRow column lookup falls
               // back to a case-insensitive match, so the name also resolves against differently
               // cased columns.
               if (tmpRow["siyouzuyonghubiaoshi"] != System.DBNull.Value && tmpRow["siyouzuyonghubiaoshi"].ToString()!="")
               {
                  lngSiYouZuYongHuBiaoShi = System.Convert.ToInt64(tmpRow["siyouzuyonghubiaoshi"].ToString());
               }

               tmpRow = null;
            }
            else
            {
               // Reached when the query returned no row. Every field, including the requested key,
               // keeps the value it had after the assignment above.
               return "该行标识不存在！";
            }
        		
            tmpTabSet = null;
            
            // Only a successful load clears isNew, which makes the next SaveData select this row
            // by HangBiaoShi and update it.
            isNew = false;


  	      }

        catch(System.Exception exp)
        {
          // Errors from column lookups and conversions come back as message text. Fields assigned
          // before the failing column stay changed.
          return exp.Message.ToString();
        }

        // Success is reported as the empty string, as in the other methods that return a message.
        return "" ;
      }

      //使用传入的数据库行填充全部变量
      public string OpenData(DataRow tmpRow)
      {
         // Fills the fields from a row the caller already holds, for example one row of a list
         // query, without any database access. The row must contain every column named below; a
         // missing column makes the indexer throw and the method return that message.
         try 
         {
            // With a null row no field changes, and execution continues to the assignment of isNew
            // below.
            if( tmpRow !=null )
            {
               // Same per-column rule as OpenData(long): a DBNull or empty column leaves the field
               // as it was. Non-integer text in a numeric column throws and ends the load with its
               // message.
               if (tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString()!="")
               {
                  lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
               }
               if (tmpRow["JiLuLeiXing"] != System.DBNull.Value && tmpRow["JiLuLeiXing"].ToString()!="")
               {
                  lngJiLuLeiXing = System.Convert.ToInt64(tmpRow["JiLuLeiXing"].ToString());
               }
               if (tmpRow["KuangJiaBiaoShi"] != System.DBNull.Value && tmpRow["KuangJiaBiaoShi"].ToString()!="")
               {
                  lngKuangJiaBiaoShi = System.Convert.ToInt64(tmpRow["KuangJiaBiaoShi"].ToString());
               }
               if (tmpRow["JieDianBiaoShi"] != System.DBNull.Value && tmpRow["JieDianBiaoShi"].ToString()!="")
               {
                  lngJieDianBiaoShi = System.Convert.ToInt64(tmpRow["JieDianBiaoShi"].ToString());
               }
               if (tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString()!="")
               {
                  lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
               }
               if (tmpRow["MingCheng"] != System.DBNull.Value && tmpRow["MingCheng"].ToString()!="")
               {
                  strMingCheng = tmpRow["MingCheng"].ToString();
               }
               if (tmpRow["MingChengBiaoTi"] != System.DBNull.Value && tmpRow["MingChengBiaoTi"].ToString()!="")
               {
                  strMingChengBiaoTi = tmpRow["MingChengBiaoTi"].ToString();
               }
               if (tmpRow["CiXu"] != System.DBNull.Value && tmpRow["CiXu"].ToString()!="")
               {
                  lngCiXu = System.Convert.ToInt64(tmpRow["CiXu"].ToString());
               }
               if (tmpRow["YiJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["YiJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngYiJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["YiJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["ErJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["ErJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngErJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["ErJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["SanJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["SanJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngSanJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["SanJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["SiJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["SiJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngSiJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["SiJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["WuJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["WuJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngWuJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["WuJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["LiuJiDanWeiBiaoShi"] != System.DBNull.Value && tmpRow["LiuJiDanWeiBiaoShi"].ToString()!="")
               {
                  lngLiuJiDanWeiBiaoShi = System.Convert.ToInt64(tmpRow["LiuJiDanWeiBiaoShi"].ToString());
               }
               if (tmpRow["ZuBiaoShi"] != System.DBNull.Value && tmpRow["ZuBiaoShi"].ToString()!="")
               {
                  lngZuBiaoShi = System.Convert.ToInt64(tmpRow["ZuBiaoShi"].ToString());
               }
               if (tmpRow["YiJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["YiJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngYiJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["YiJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["ErJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["ErJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngErJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["ErJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["SanJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["SanJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngSanJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["SanJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["SiJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["SiJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngSiJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["SiJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["WuJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["WuJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngWuJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["WuJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["LiuJiDanWeiJieDianBiaoShi"] != System.DBNull.Value && tmpRow["LiuJiDanWeiJieDianBiaoShi"].ToString()!="")
               {
                  lngLiuJiDanWeiJieDianBiaoShi = System.Convert.ToInt64(tmpRow["LiuJiDanWeiJieDianBiaoShi"].ToString());
               }
               if (tmpRow["ZuJieDianBiaoShi"] != System.DBNull.Value && tmpRow["ZuJieDianBiaoShi"].ToString()!="")
               {
                  lngZuJieDianBiaoShi = System.Convert.ToInt64(tmpRow["ZuJieDianBiaoShi"].ToString());
               }
               if (tmpRow["JieDianJiBie"] != System.DBNull.Value && tmpRow["JieDianJiBie"].ToString()!="")
               {
                  lngJieDianJiBie = System.Convert.ToInt64(tmpRow["JieDianJiBie"].ToString());
               }
               if (tmpRow["JieDianZhuangTai"] != System.DBNull.Value && tmpRow["JieDianZhuangTai"].ToString()!="")
               {
                  strJieDianZhuangTai = tmpRow["JieDianZhuangTai"].ToString();
               }
               if (tmpRow["XianShi"] != System.DBNull.Value && tmpRow["XianShi"].ToString()!="")
               {
                  lngXianShi = System.Convert.ToInt64(tmpRow["XianShi"].ToString());
               }
               if (tmpRow["ZaiLiZhiZhuangTai"] != System.DBNull.Value && tmpRow["ZaiLiZhiZhuangTai"].ToString()!="")
               {
                  lngZaiLiZhiZhuangTai = System.Convert.ToInt64(tmpRow["ZaiLiZhiZhuangTai"].ToString());
               }
               if (tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString()!="")
               {
                  strBeiYongZiFu = tmpRow["BeiYongZiFu"].ToString();
               }
               if (tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString()!="")
               {
                  lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
               }
               if (tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString()!="")
               {
                  lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
               }
               if (tmpRow["YuanXiTongDaiMa"] != System.DBNull.Value && tmpRow["YuanXiTongDaiMa"].ToString()!="")
               {
                  strYuanXiTongDaiMa = tmpRow["YuanXiTongDaiMa"].ToString();
               }
               if (tmpRow["DanWeiDuiZhaoMa"] != System.DBNull.Value && tmpRow["DanWeiDuiZhaoMa"].ToString()!="")
               {
                  strDanWeiDuiZhaoMa = tmpRow["DanWeiDuiZhaoMa"].ToString();
               }
               if (tmpRow["JianCheng"] != System.DBNull.Value && tmpRow["JianCheng"].ToString()!="")
               {
                  strJianCheng = tmpRow["JianCheng"].ToString();
               }
               if (tmpRow["DanHanHao"] != System.DBNull.Value && tmpRow["DanHanHao"].ToString()!="")
               {
                  lngDanHanHao = System.Convert.ToInt64(tmpRow["DanHanHao"].ToString());
               }
               if (tmpRow["DaZongHao"] != System.DBNull.Value && tmpRow["DaZongHao"].ToString()!="")
               {
                  lngDaZongHao = System.Convert.ToInt64(tmpRow["DaZongHao"].ToString());
               }
               if (tmpRow["LiJuanBiaoShi"] != System.DBNull.Value && tmpRow["LiJuanBiaoShi"].ToString()!="")
               {
                  lngLiJuanBiaoShi = System.Convert.ToInt64(tmpRow["LiJuanBiaoShi"].ToString());
               }
               if (tmpRow["XFDanWeiMa"] != System.DBNull.Value && tmpRow["XFDanWeiMa"].ToString()!="")
               {
                  strXFDanWeiMa = tmpRow["XFDanWeiMa"].ToString();
               }
               if (tmpRow["YeWuRenYuan"] != System.DBNull.Value && tmpRow["YeWuRenYuan"].ToString()!="")
               {
                  lngYeWuRenYuan = System.Convert.ToInt64(tmpRow["YeWuRenYuan"].ToString());
               }
               if (tmpRow["WenJianGuiDaiMa"] != System.DBNull.Value && tmpRow["WenJianGuiDaiMa"].ToString()!="")
               {
                  lngWenJianGuiDaiMa = System.Convert.ToInt64(tmpRow["WenJianGuiDaiMa"].ToString());
               }
               if (tmpRow["XianShiQuanXian"] != System.DBNull.Value && tmpRow["XianShiQuanXian"].ToString()!="")
               {
                  strXianShiQuanXian = tmpRow["XianShiQuanXian"].ToString();
               }
               if (tmpRow["LianJieDiZhi"] != System.DBNull.Value && tmpRow["LianJieDiZhi"].ToString()!="")
               {
                  strLianJieDiZhi = tmpRow["LianJieDiZhi"].ToString();
               }
               if (tmpRow["MuBiaoYeMian1"] != System.DBNull.Value && tmpRow["MuBiaoYeMian1"].ToString()!="")
               {
                  strMuBiaoYeMian1 = tmpRow["MuBiaoYeMian1"].ToString();
               }
               if (tmpRow["XianShiZhuYe1"] != System.DBNull.Value && tmpRow["XianShiZhuYe1"].ToString()!="")
               {
                  lngXianShiZhuYe1 = System.Convert.ToInt64(tmpRow["XianShiZhuYe1"].ToString());
               }
               if (tmpRow["JieDianBiaoShi1"] != System.DBNull.Value && tmpRow["JieDianBiaoShi1"].ToString()!="")
               {
                  lngJieDianBiaoShi1 = System.Convert.ToInt64(tmpRow["JieDianBiaoShi1"].ToString());
               }
               if (tmpRow["JieDianBiaoShi2"] != System.DBNull.Value && tmpRow["JieDianBiaoShi2"].ToString()!="")
               {
                  lngJieDianBiaoShi2 = System.Convert.ToInt64(tmpRow["JieDianBiaoShi2"].ToString());
               }
               if (tmpRow["JieDianBiaoShi3"] != System.DBNull.Value && tmpRow["JieDianBiaoShi3"].ToString()!="")
               {
                  lngJieDianBiaoShi3 = System.Convert.ToInt64(tmpRow["JieDianBiaoShi3"].ToString());
               }
               if (tmpRow["MingCheng1"] != System.DBNull.Value && tmpRow["MingCheng1"].ToString()!="")
               {
                  strMingCheng1 = tmpRow["MingCheng1"].ToString();
               }
               if (tmpRow["MingCheng2"] != System.DBNull.Value && tmpRow["MingCheng2"].ToString()!="")
               {
                  strMingCheng2 = tmpRow["MingCheng2"].ToString();
               }
               if (tmpRow["MingCheng3"] != System.DBNull.Value && tmpRow["MingCheng3"].ToString()!="")
               {
                  strMingCheng3 = tmpRow["MingCheng3"].ToString();
               }
               if (tmpRow["IsLingDao1"] != System.DBNull.Value && tmpRow["IsLingDao1"].ToString()!="")
               {
                  lngIsLingDao1 = System.Convert.ToInt64(tmpRow["IsLingDao1"].ToString());
               }
               if (tmpRow["IsLingDao2"] != System.DBNull.Value && tmpRow["IsLingDao2"].ToString()!="")
               {
                  lngIsLingDao2 = System.Convert.ToInt64(tmpRow["IsLingDao2"].ToString());
               }
               if (tmpRow["IsLingDao3"] != System.DBNull.Value && tmpRow["IsLingDao3"].ToString()!="")
               {
                  lngIsLingDao3 = System.Convert.ToInt64(tmpRow["IsLingDao3"].ToString());
               }
               if (tmpRow["WaiDanWeiXianShi"] != System.DBNull.Value && tmpRow["WaiDanWeiXianShi"].ToString()!="")
               {
                  lngWaiDanWeiXianShi = System.Convert.ToInt64(tmpRow["WaiDanWeiXianShi"].ToString());
               }
               if (tmpRow["ZhuGangWeiBiaoZhi"] != System.DBNull.Value && tmpRow["ZhuGangWeiBiaoZhi"].ToString()!="")
               {
                  lngZhuGangWeiBiaoZhi = System.Convert.ToInt64(tmpRow["ZhuGangWeiBiaoZhi"].ToString());
               }
               if (tmpRow["ZhiWu"] != System.DBNull.Value && tmpRow["ZhiWu"].ToString()!="")
               {
                  lngZhiWu = System.Convert.ToInt64(tmpRow["ZhiWu"].ToString());
               }
               if (tmpRow["ZhuangTai"] != System.DBNull.Value && tmpRow["ZhuangTai"].ToString()!="")
               {
                  lngZhuangTai = System.Convert.ToInt64(tmpRow["ZhuangTai"].ToString());
               }
               if (tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString()!="")
               {
                  strQianMingXinXi = tmpRow["QianMingXinXi"].ToString();
               }
               // The row passed in must carry this column, under this name or one that matches it
               // case-insensitively.
               if (tmpRow["siyouzuyonghubiaoshi"] != System.DBNull.Value && tmpRow["siyouzuyonghubiaoshi"].ToString()!="")
               {
                  lngSiYouZuYongHuBiaoShi = System.Convert.ToInt64(tmpRow["siyouzuyonghubiaoshi"].ToString());
               }

            }
            // Marks the object as loaded, so SaveData will look up the row by the HangBiaoShi now
            // held.
            isNew = false;
         }
         catch(System.Exception exp)
         {
            return exp.Message.ToString();
         }
     	   return "";
      }
      

      /// <summary>
      /// Builds an INSERT statement without running it. The statement names only the columns whose
      /// fields differ from their marker, in field order. Being virtual, it can be overridden. Its
      /// only database access is the key fetch when HangBiaoShi is -1. It has no try block, so
      /// exceptions from the key fetch or from a null string field reach the caller.
      /// </summary>
      public virtual string InsertSQL()
      {
      	string tmpInsertWhat="";
      	string tmpInsertValues="";
      	string tmpBegin="";
      	CDBBase tmpDB;

        	// With no key yet, one is taken from GetMaxHangBiaoShi for this table and kept in
        	// lngHangBiaoShi, so a second InsertSQL call on the same object reuses it.
        	if (lngHangBiaoShi==-1) 
        	{
            tmpDB = new CDBBase(strCurFuWuQiBiaoShi);
               lngHangBiaoShi = tmpDB.GetMaxHangBiaoShi("DW_JiGouFenLei");
 				   tmpDB.DataAccessManage.Close();
               tmpDB.Clear();
  					tmpDB=null;
      	}
        	// This test fails only when GetMaxHangBiaoShi returned -1; the key column is then left
        	// out of the statement.
        	if (lngHangBiaoShi!=-1) 
        	{
      		// tmpBegin is empty until the first column is added and a comma afterwards, so neither
      		// list starts with a comma. Each column name and its value are appended in the same
      		// step, which keeps tmpInsertWhat and tmpInsertValues aligned by position.
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "HangBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngHangBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngJiLuLeiXing!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JiLuLeiXing";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngJiLuLeiXing.ToString();
      		tmpBegin=",";
        	}
        	if (lngKuangJiaBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "KuangJiaBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngKuangJiaBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "BiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	// String values are wrapped in single quotes after every embedded quote is doubled.
        	// Example: MingCheng set to A'B adds MingCheng to the column list and 'A''B' to the
        	// value list.
        	if (strMingCheng != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "MingCheng";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strMingCheng.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strMingChengBiaoTi != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "MingChengBiaoTi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strMingChengBiaoTi.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngCiXu!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "CiXu";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngCiXu.ToString();
      		tmpBegin=",";
        	}
        	if (lngYiJiDanWeiBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "YiJiDanWeiBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngYiJiDanWeiBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngErJiDanWeiBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ErJiDanWeiBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngErJiDanWeiBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngSanJiDanWeiBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "SanJiDanWeiBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngSanJiDanWeiBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngSiJiDanWeiBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "SiJiDanWeiBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngSiJiDanWeiBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngWuJiDanWeiBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "WuJiDanWeiBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngWuJiDanWeiBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngLiuJiDanWeiBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "LiuJiDanWeiBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngLiuJiDanWeiBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngZuBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ZuBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngZuBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngYiJiDanWeiJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "YiJiDanWeiJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngYiJiDanWeiJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngErJiDanWeiJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ErJiDanWeiJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngErJiDanWeiJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngSanJiDanWeiJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "SanJiDanWeiJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngSanJiDanWeiJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngSiJiDanWeiJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "SiJiDanWeiJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngSiJiDanWeiJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngWuJiDanWeiJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "WuJiDanWeiJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngWuJiDanWeiJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngLiuJiDanWeiJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "LiuJiDanWeiJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngLiuJiDanWeiJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngZuJieDianBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ZuJieDianBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngZuJieDianBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngJieDianJiBie!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JieDianJiBie";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngJieDianJiBie.ToString();
      		tmpBegin=",";
        	}
        	if (strJieDianZhuangTai != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JieDianZhuangTai";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strJieDianZhuangTai.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngXianShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "XianShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngXianShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngZaiLiZhiZhuangTai!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ZaiLiZhiZhuangTai";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngZaiLiZhiZhuangTai.ToString();
      		tmpBegin=",";
        	}
        	if (strBeiYongZiFu != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "BeiYongZiFu";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strBeiYongZiFu.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngBeiYongZi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "BeiYongZi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngBeiYongZi.ToString();
      		tmpBegin=",";
        	}
        	if (lngBanBenHao!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "BanBenHao";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngBanBenHao.ToString();
      		tmpBegin=",";
        	}
        	if (strYuanXiTongDaiMa != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "YuanXiTongDaiMa";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strYuanXiTongDaiMa.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strDanWeiDuiZhaoMa != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "DanWeiDuiZhaoMa";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strDanWeiDuiZhaoMa.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strJianCheng != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JianCheng";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strJianCheng.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngDanHanHao!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "DanHanHao";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngDanHanHao.ToString();
      		tmpBegin=",";
        	}
        	if (lngDaZongHao!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "DaZongHao";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngDaZongHao.ToString();
      		tmpBegin=",";
        	}
        	if (lngLiJuanBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "LiJuanBiaoShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngLiJuanBiaoShi.ToString();
      		tmpBegin=",";
        	}
        	if (strXFDanWeiMa != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "XFDanWeiMa";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strXFDanWeiMa.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngYeWuRenYuan!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "YeWuRenYuan";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngYeWuRenYuan.ToString();
      		tmpBegin=",";
        	}
        	if (lngWenJianGuiDaiMa!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "WenJianGuiDaiMa";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngWenJianGuiDaiMa.ToString();
      		tmpBegin=",";
        	}
        	if (strXianShiQuanXian != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "XianShiQuanXian";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strXianShiQuanXian.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strLianJieDiZhi != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "LianJieDiZhi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strLianJieDiZhi.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strMuBiaoYeMian1 != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "MuBiaoYeMian1";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strMuBiaoYeMian1.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngXianShiZhuYe1!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "XianShiZhuYe1";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngXianShiZhuYe1.ToString();
      		tmpBegin=",";
        	}
        	if (lngJieDianBiaoShi1!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JieDianBiaoShi1";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngJieDianBiaoShi1.ToString();
      		tmpBegin=",";
        	}
        	if (lngJieDianBiaoShi2!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JieDianBiaoShi2";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngJieDianBiaoShi2.ToString();
      		tmpBegin=",";
        	}
        	if (lngJieDianBiaoShi3!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "JieDianBiaoShi3";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngJieDianBiaoShi3.ToString();
      		tmpBegin=",";
        	}
        	if (strMingCheng1 != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "MingCheng1";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strMingCheng1.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strMingCheng2 != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "MingCheng2";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strMingCheng2.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (strMingCheng3 != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "MingCheng3";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strMingCheng3.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	if (lngIsLingDao1!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "IsLingDao1";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngIsLingDao1.ToString();
      		tmpBegin=",";
        	}
        	if (lngIsLingDao2!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "IsLingDao2";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngIsLingDao2.ToString();
      		tmpBegin=",";
        	}
        	if (lngIsLingDao3!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "IsLingDao3";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngIsLingDao3.ToString();
      		tmpBegin=",";
        	}
        	if (lngWaiDanWeiXianShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "WaiDanWeiXianShi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngWaiDanWeiXianShi.ToString();
      		tmpBegin=",";
        	}
        	if (lngZhuGangWeiBiaoZhi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ZhuGangWeiBiaoZhi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngZhuGangWeiBiaoZhi.ToString();
      		tmpBegin=",";
        	}
        	if (lngZhiWu!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ZhiWu";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngZhiWu.ToString();
      		tmpBegin=",";
        	}
        	if (lngZhuangTai!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "ZhuangTai";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngZhuangTai.ToString();
      		tmpBegin=",";
        	}
        	if (strQianMingXinXi != "") 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "QianMingXinXi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ "'" + strQianMingXinXi.Replace("'","''") + "'";
      		tmpBegin=",";
        	}
        	// The last optional column. It uses the lower-case name siyouzuyonghubiaoshi like the
        	// other SQL in this class.
        	if (lngSiYouZuYongHuBiaoShi!=-1) 
        	{
      		tmpInsertWhat = tmpInsertWhat + tmpBegin+ "siyouzuyonghubiaoshi";
      		tmpInsertValues = tmpInsertValues + tmpBegin+ lngSiYouZuYongHuBiaoShi.ToString();
      		tmpBegin=",";
        	}
      	// Example: after NewData, with SiYouZuYongHuBiaoShi still -1 and HangBiaoShi 5, MingCheng
      	// A'B and CiXu 2 set, the result is " Insert into DW_JiGouFenLei
      	// (HangBiaoShi,MingCheng,CiXu) values(5,'A''B',2)".
      	string tmpInsertSQL = " Insert into DW_JiGouFenLei ("
                     	+ tmpInsertWhat +")";
      	tmpInsertSQL = tmpInsertSQL + " values(" +tmpInsertValues + ")";
      	return tmpInsertSQL;
      }

      //数据对象与数据库的更新
      public virtual string UpdateSQL()
      {
      	// Builds an UPDATE statement without running it. It sets every column of the row, keyed by
      	// the HangBiaoShi currently held. Unlike InsertSQL it skips nothing: long fields are
      	// written as numbers even at -1, and empty string fields become null. tmpBegin starts
      	// empty, so the first assignment has no leading comma and every later one does.
      	string tmpBegin="";

         string tmpUpdateSQL = " update DW_JiGouFenLei set ";
      	// HangBiaoShi is set to itself, which leaves the key unchanged because the WHERE clause
      	// uses the same value.
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "HangBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngHangBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JiLuLeiXing";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngJiLuLeiXing.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "KuangJiaBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngKuangJiaBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "BiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngBiaoShi.ToString();
      	tmpBegin=",";
      	// A non-empty string becomes a quoted literal with each single quote doubled. An empty one
      	// is written as null, so clearing a text property and running this statement stores NULL
      	// in the column.
      	if (strMingCheng != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strMingCheng.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strMingChengBiaoTi != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingChengBiaoTi";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strMingChengBiaoTi.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingChengBiaoTi";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	// Long fields have no marker branch here, so a field at -1 is written as CiXu=-1 rather
      	// than null.
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "CiXu";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngCiXu.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "YiJiDanWeiBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngYiJiDanWeiBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ErJiDanWeiBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngErJiDanWeiBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "SanJiDanWeiBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngSanJiDanWeiBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "SiJiDanWeiBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngSiJiDanWeiBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "WuJiDanWeiBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngWuJiDanWeiBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "LiuJiDanWeiBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngLiuJiDanWeiBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ZuBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngZuBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "YiJiDanWeiJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngYiJiDanWeiJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ErJiDanWeiJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngErJiDanWeiJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "SanJiDanWeiJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngSanJiDanWeiJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "SiJiDanWeiJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngSiJiDanWeiJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "WuJiDanWeiJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngWuJiDanWeiJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "LiuJiDanWeiJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngLiuJiDanWeiJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ZuJieDianBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngZuJieDianBiaoShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianJiBie";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngJieDianJiBie.ToString();
      	tmpBegin=",";
      	if (strJieDianZhuangTai != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianZhuangTai";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strJieDianZhuangTai.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianZhuangTai";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "XianShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngXianShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ZaiLiZhiZhuangTai";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngZaiLiZhiZhuangTai.ToString();
      	tmpBegin=",";
      	if (strBeiYongZiFu != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "BeiYongZiFu";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strBeiYongZiFu.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "BeiYongZiFu";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "BeiYongZi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngBeiYongZi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "BanBenHao";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngBanBenHao.ToString();
      	tmpBegin=",";
      	if (strYuanXiTongDaiMa != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "YuanXiTongDaiMa";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strYuanXiTongDaiMa.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "YuanXiTongDaiMa";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strDanWeiDuiZhaoMa != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "DanWeiDuiZhaoMa";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strDanWeiDuiZhaoMa.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "DanWeiDuiZhaoMa";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strJianCheng != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JianCheng";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strJianCheng.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JianCheng";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "DanHanHao";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngDanHanHao.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "DaZongHao";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngDaZongHao.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "LiJuanBiaoShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngLiJuanBiaoShi.ToString();
      	tmpBegin=",";
      	if (strXFDanWeiMa != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "XFDanWeiMa";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strXFDanWeiMa.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "XFDanWeiMa";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "YeWuRenYuan";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngYeWuRenYuan.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "WenJianGuiDaiMa";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngWenJianGuiDaiMa.ToString();
      	tmpBegin=",";
      	if (strXianShiQuanXian != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "XianShiQuanXian";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strXianShiQuanXian.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "XianShiQuanXian";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strLianJieDiZhi != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "LianJieDiZhi";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strLianJieDiZhi.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "LianJieDiZhi";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strMuBiaoYeMian1 != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MuBiaoYeMian1";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strMuBiaoYeMian1.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MuBiaoYeMian1";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "XianShiZhuYe1";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngXianShiZhuYe1.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianBiaoShi1";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngJieDianBiaoShi1.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianBiaoShi2";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngJieDianBiaoShi2.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "JieDianBiaoShi3";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngJieDianBiaoShi3.ToString();
      	tmpBegin=",";
      	if (strMingCheng1 != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng1";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strMingCheng1.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng1";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strMingCheng2 != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng2";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strMingCheng2.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng2";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	if (strMingCheng3 != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng3";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strMingCheng3.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "MingCheng3";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "IsLingDao1";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngIsLingDao1.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "IsLingDao2";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngIsLingDao2.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "IsLingDao3";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngIsLingDao3.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "WaiDanWeiXianShi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngWaiDanWeiXianShi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ZhuGangWeiBiaoZhi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngZhuGangWeiBiaoZhi.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ZhiWu";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngZhiWu.ToString();
      	tmpBegin=",";
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "ZhuangTai";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngZhuangTai.ToString();
      	tmpBegin=",";
      	if (strQianMingXinXi != "") 
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "QianMingXinXi";
      		tmpUpdateSQL = tmpUpdateSQL + "=" +  "'" + strQianMingXinXi.Replace("'","''")+ "'";
      		tmpBegin=",";
      	}
      	else
      	{
      		tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "QianMingXinXi";
      		tmpUpdateSQL = tmpUpdateSQL + "=null";
      		tmpBegin=",";
      	}
      	// Uses the same lower-case column name as the SELECT and INSERT text.
      	tmpUpdateSQL = tmpUpdateSQL +  tmpBegin+ "siyouzuyonghubiaoshi";
      	tmpUpdateSQL = tmpUpdateSQL + "=" + lngSiYouZuYongHuBiaoShi.ToString();
      	tmpBegin=",";

      	// Example: after NewData with only HangBiaoShi set to 5, the text begins " update
      	// DW_JiGouFenLei set HangBiaoShi=5,JiLuLeiXing=-1,", contains MingCheng=null, and ends "
      	// where HangBiaoShi=5". With HangBiaoShi still -1, the statement targets key -1.
      	tmpUpdateSQL = tmpUpdateSQL+ " where HangBiaoShi=" +lngHangBiaoShi.ToString();

         return tmpUpdateSQL;
      }

      //保存数据
      public string SaveData()
      {
         // Writes the fields to the database through a DataSet rather than through InsertSQL or
         // UpdateSQL. It loads the table's row shape, fills either a new row or the existing one,
         // and hands the DataSet to UpdateDataSet. Any exception inside is returned as a message.
         // The column list matches OpenData, so a new table column must be added to both SELECT
         // lists and to the assignments below.
         try 
         {
            DataSet tmpTabSet=null;
  	         string tmpSQLCondition="";
            // A new record uses WHERE 1=2, which never matches. This yields an empty table that
            // still carries the column schema NewRow needs.
            if (isNew)
            {
               tmpSQLCondition = "SELECT HangBiaoShi,JiLuLeiXing,KuangJiaBiaoShi,JieDianBiaoShi,BiaoShi,MingCheng,MingChengBiaoTi,CiXu,YiJiDanWeiBiaoShi,ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi,ZuBiaoShi,YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi,ZuJieDianBiaoShi,JieDianJiBie,JieDianZhuangTai,XianShi,ZaiLiZhiZhuangTai,BeiYongZiFu,BeiYongZi,BanBenHao,YuanXiTongDaiMa,DanWeiDuiZhaoMa,JianCheng,DanHanHao,DaZongHao,LiJuanBiaoShi,XFDanWeiMa,YeWuRenYuan,WenJianGuiDaiMa,XianShiQuanXian,LianJieDiZhi,MuBiaoYeMian1,XianShiZhuYe1,JieDianBiaoShi1,JieDianBiaoShi2,JieDianBiaoShi3,MingCheng1,MingCheng2,MingCheng3,IsLingDao1,IsLingDao2,IsLingDao3,WaiDanWeiXianShi,ZhuGangWeiBiaoZhi,ZhiWu,ZhuangTai,QianMingXinXi,siyouzuyonghubiaoshi"
     					+ " FROM DW_JiGouFenLei WHERE 1=2 "	;
            }
            else
            {
               // The key is written as the decimal text of the long. When it is -1 the query finds
               // nothing and the new-row path below runs.
               tmpSQLCondition = "SELECT HangBiaoShi,JiLuLeiXing,KuangJiaBiaoShi,JieDianBiaoShi,BiaoShi,MingCheng,MingChengBiaoTi,CiXu,YiJiDanWeiBiaoShi,ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi,ZuBiaoShi,YiJiDanWeiJieDianBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi,ZuJieDianBiaoShi,JieDianJiBie,JieDianZhuangTai,XianShi,ZaiLiZhiZhuangTai,BeiYongZiFu,BeiYongZi,BanBenHao,YuanXiTongDaiMa,DanWeiDuiZhaoMa,JianCheng,DanHanHao,DaZongHao,LiJuanBiaoShi,XFDanWeiMa,YeWuRenYuan,WenJianGuiDaiMa,XianShiQuanXian,LianJieDiZhi,MuBiaoYeMian1,XianShiZhuYe1,JieDianBiaoShi1,JieDianBiaoShi2,JieDianBiaoShi3,MingCheng1,MingCheng2,MingCheng3,IsLingDao1,IsLingDao2,IsLingDao3,WaiDanWeiXianShi,ZhuGangWeiBiaoZhi,ZhiWu,ZhuangTai,QianMingXinXi,siyouzuyonghubiaoshi"
        					 + " FROM DW_JiGouFenLei WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
            }

            // Unlike OpenData, the connection stays open through the key fetch and UpdateDataSet
            // and is closed only after them.
            CDBBase tmpDB=new CDBBase(strCurFuWuQiBiaoShi);
            tmpDB.DataAccessManage.Open();
            tmpTabSet = tmpDB.DataAccessManage.ExecuteDataset(tmpSQLCondition,"DW_JiGouFenLei");

            DataRow tmpRow=null;
            

            // An empty table covers both a new record and a loaded record whose row no longer
            // exists. In both cases a key from GetMaxHangBiaoShi replaces lngHangBiaoShi, so a key
            // set by the caller is not kept here. Example: with isNew true and HangBiaoShi set to
            // 50, the row is created with the fetched key, and the property then reads that key.
            if (tmpTabSet.Tables[0].Rows.Count < 1)
            {
               // The key is fetched through the same CDBBase that ran the query, before the new
               // row exists.
               lngHangBiaoShi = tmpDB.GetMaxHangBiaoShi("DW_JiGouFenLei");

               // NewRow returns a detached row with the table's columns. It is added to the table
               // only after all values are set below.
               tmpRow= tmpTabSet.Tables[0].NewRow();
            }
            else
            {
               // Otherwise the first matching row is changed in place, which marks it as modified
               // in the DataSet.
               tmpRow = tmpTabSet.Tables[0].Rows[0];
            }
            
            // Values are assigned as text, and the DataRow converts each one to its column's type.
            // Every column is written, markers included: longs at -1 are stored as -1, and empty
            // strings are stored as empty strings rather than NULL, unlike UpdateSQL.
            tmpRow["HangBiaoShi"] = lngHangBiaoShi.ToString();
            tmpRow["JiLuLeiXing"] = lngJiLuLeiXing.ToString();
            tmpRow["KuangJiaBiaoShi"] = lngKuangJiaBiaoShi.ToString();
            tmpRow["JieDianBiaoShi"] = lngJieDianBiaoShi.ToString();
            tmpRow["BiaoShi"] = lngBiaoShi.ToString();
            // A null string field throws here on ToString, and the method returns that message
            // before anything is saved.
            tmpRow["MingCheng"] = strMingCheng.ToString();
            tmpRow["MingChengBiaoTi"] = strMingChengBiaoTi.ToString();
            tmpRow["CiXu"] = lngCiXu.ToString();
            tmpRow["YiJiDanWeiBiaoShi"] = lngYiJiDanWeiBiaoShi.ToString();
            tmpRow["ErJiDanWeiBiaoShi"] = lngErJiDanWeiBiaoShi.ToString();
            tmpRow["SanJiDanWeiBiaoShi"] = lngSanJiDanWeiBiaoShi.ToString();
            tmpRow["SiJiDanWeiBiaoShi"] = lngSiJiDanWeiBiaoShi.ToString();
            tmpRow["WuJiDanWeiBiaoShi"] = lngWuJiDanWeiBiaoShi.ToString();
            tmpRow["LiuJiDanWeiBiaoShi"] = lngLiuJiDanWeiBiaoShi.ToString();
            tmpRow["ZuBiaoShi"] = lngZuBiaoShi.ToString();
            tmpRow["YiJiDanWeiJieDianBiaoShi"] = lngYiJiDanWeiJieDianBiaoShi.ToString();
            tmpRow["ErJiDanWeiJieDianBiaoShi"] = lngErJiDanWeiJieDianBiaoShi.ToString();
            tmpRow["SanJiDanWeiJieDianBiaoShi"] = lngSanJiDanWeiJieDianBiaoShi.ToString();
            tmpRow["SiJiDanWeiJieDianBiaoShi"] = lngSiJiDanWeiJieDianBiaoShi.ToString();
            tmpRow["WuJiDanWeiJieDianBiaoShi"] = lngWuJiDanWeiJieDianBiaoShi.ToString();
            tmpRow["LiuJiDanWeiJieDianBiaoShi"] = lngLiuJiDanWeiJieDianBiaoShi.ToString();
            tmpRow["ZuJieDianBiaoShi"] = lngZuJieDianBiaoShi.ToString();
            tmpRow["JieDianJiBie"] = lngJieDianJiBie.ToString();
            tmpRow["JieDianZhuangTai"] = strJieDianZhuangTai.ToString();
            tmpRow["XianShi"] = lngXianShi.ToString();
            tmpRow["ZaiLiZhiZhuangTai"] = lngZaiLiZhiZhuangTai.ToString();
            tmpRow["BeiYongZiFu"] = strBeiYongZiFu.ToString();
            tmpRow["BeiYongZi"] = lngBeiYongZi.ToString();
            tmpRow["BanBenHao"] = lngBanBenHao.ToString();
            tmpRow["YuanXiTongDaiMa"] = strYuanXiTongDaiMa.ToString();
            tmpRow["DanWeiDuiZhaoMa"] = strDanWeiDuiZhaoMa.ToString();
            tmpRow["JianCheng"] = strJianCheng.ToString();
            tmpRow["DanHanHao"] = lngDanHanHao.ToString();
            tmpRow["DaZongHao"] = lngDaZongHao.ToString();
            tmpRow["LiJuanBiaoShi"] = lngLiJuanBiaoShi.ToString();
            tmpRow["XFDanWeiMa"] = strXFDanWeiMa.ToString();
            tmpRow["YeWuRenYuan"] = lngYeWuRenYuan.ToString();
            tmpRow["WenJianGuiDaiMa"] = lngWenJianGuiDaiMa.ToString();
            tmpRow["XianShiQuanXian"] = strXianShiQuanXian.ToString();
            tmpRow["LianJieDiZhi"] = strLianJieDiZhi.ToString();
            tmpRow["MuBiaoYeMian1"] = strMuBiaoYeMian1.ToString();
            tmpRow["XianShiZhuYe1"] = lngXianShiZhuYe1.ToString();
            tmpRow["JieDianBiaoShi1"] = lngJieDianBiaoShi1.ToString();
            tmpRow["JieDianBiaoShi2"] = lngJieDianBiaoShi2.ToString();
            tmpRow["JieDianBiaoShi3"] = lngJieDianBiaoShi3.ToString();
            tmpRow["MingCheng1"] = strMingCheng1.ToString();
            tmpRow["MingCheng2"] = strMingCheng2.ToString();
            tmpRow["MingCheng3"] = strMingCheng3.ToString();
            tmpRow["IsLingDao1"] = lngIsLingDao1.ToString();
            tmpRow["IsLingDao2"] = lngIsLingDao2.ToString();
            tmpRow["IsLingDao3"] = lngIsLingDao3.ToString();
            tmpRow["WaiDanWeiXianShi"] = lngWaiDanWeiXianShi.ToString();
            tmpRow["ZhuGangWeiBiaoZhi"] = lngZhuGangWeiBiaoZhi.ToString();
            tmpRow["ZhiWu"] = lngZhiWu.ToString();
            tmpRow["ZhuangTai"] = lngZhuangTai.ToString();
            tmpRow["QianMingXinXi"] = strQianMingXinXi.ToString();
            // The lower-case column name must match the SELECT list above, or the row indexer
            // throws.
            tmpRow["siyouzuyonghubiaoshi"] = lngSiYouZuYongHuBiaoShi.ToString();

            // A row from NewRow is still detached, so it is added here. A row taken from Rows
            // already belongs to the table, and adding it again would throw.
            if (tmpRow.RowState == DataRowState.Detached) 
            {
               tmpTabSet.Tables[0].Rows.Add(tmpRow);
            }

            // The DataSet goes to UpdateDataSet with the same table name used when ExecuteDataset
            // filled it, so the added or modified row is found under that name.
            tmpDB.DataAccessManage.UpdateDataSet(tmpTabSet,tmpTabSet.Tables[0].TableName,tmpTabSet.Tables[0].TableName);
            // isNew is cleared only after UpdateDataSet returns, so a failed save leaves it as it
            // was.
            isNew = false;
            tmpDB.DataAccessManage.Close();
            tmpDB.Clear();
            tmpDB=null;

            return "";
         }
         catch(System.Exception exp)
         {
            // Failures from the query, the key fetch, the row assignments or UpdateDataSet all
            // come back as the exception text.
            return exp.Message.ToString();
         }
      }

      //删除当前记录
      public string DeleteData(string asHangBiaoShi)
      {
      // Deletes one row by key inside a transaction. The CDBBase is created before the try so the
      // catch can roll back through it. Returns the empty string on success, the licence result if
      // the check fails, a fixed message for an empty argument, and the exception message
      // otherwise.
      CDBBase tmpDB=new CDBBase(strCurFuWuQiBiaoShi);

      		try 
               {
   			// The licence check runs before any argument test or database work. Any non-empty
   			// result is returned unchanged, with nothing opened.
   			PRITATO.JALDADOR.Manager.Common.CProductLicence tmpLicence = new PRITATO.JALDADOR.Manager.Common.CProductLicence();
   			string tmpRet = tmpLicence.CheckLicence();
   			if (tmpRet != "") return tmpRet;

                  //声明变量
                  string tmpSQLCondition ="";

                  //判断传入参数是否有效
                  if (asHangBiaoShi == "") return "传入的不是有效的权限标识串！";
                            
                  // Open and BeginTransaction come before the key conversion below, so a bad key
                  // is caught after the transaction exists, and the catch rolls it back.
                  tmpDB.DataAccessManage.Open();
                  tmpDB.DataAccessManage.BeginTransaction();
                            
                  //******************执行删除**********************
                                    
                  //执行删除命令
                  tmpSQLCondition = "DELETE FROM DW_JiGouFenLei " 
                     +" WHERE HangBiaoShi =" 
                     +System.Convert.ToInt64(asHangBiaoShi).ToString();
                  // The key text is parsed with Convert.ToInt64 and written back as digits, so
                  // only integer text reaches the statement, and text like 4a throws
                  // FormatException. Example: 42 gives "DELETE FROM DW_JiGouFenLei  WHERE
                  // HangBiaoShi =42". A key with no matching row deletes nothing and still returns
                  // the empty string.
                  tmpDB.DataAccessManage.ExecuteNonQuery(tmpSQLCondition);
                            
                  // The commit comes before Close and Clear. On success the CDBBase is released
                  // and the empty string is returned.
                  tmpDB.DataAccessManage.CommitTransaction();
                  tmpDB.DataAccessManage.Close();
                  tmpDB.Clear();
                  tmpDB=null;
                  return "";
               }
               catch(System.Exception exp)
               {
                  // Undoes the transaction when any step after BeginTransaction throws, then
                  // closes and releases the CDBBase and returns the message.
                  tmpDB.DataAccessManage.RollBackTransaction();
                  tmpDB.DataAccessManage.Close();
                  tmpDB.Clear();
                  tmpDB=null;
                  return exp.Message;
               }
      }      //删除当前记录

      //删除当前多条记录
      public string DeleteDatas(string HangBiaoShis)
      {
      // Deletes several rows with one statement in one transaction. HangBiaoShis is a
      // comma-separated list of keys; each part is parsed to a long and the parts are joined into
      // an IN list. One bad part makes the call fail and roll back before the DELETE runs, so
      // nothing is deleted. Return values follow DeleteData.
      CDBBase tmpDB=new CDBBase(strCurFuWuQiBiaoShi);

      		try 
               {
   			// Same licence gate as DeleteData, checked before the argument and before any
   			// connection is opened.
   			PRITATO.JALDADOR.Manager.Common.CProductLicence tmpLicence = new PRITATO.JALDADOR.Manager.Common.CProductLicence();
   			string tmpRet = tmpLicence.CheckLicence();
   			if (tmpRet != "") return tmpRet;

                  //声明变量
                  string tmpSQLCondition ="";

                  //判断传入参数是否有效
                  if (HangBiaoShis == "") return "传入的不是有效的权限标识串！";
                            
                  tmpDB.DataAccessManage.Open();
                  tmpDB.DataAccessManage.BeginTransaction();
                            
                  //******************执行删除**********************
                  string[] tmpParts = HangBiaoShis.Split(',');
                  // Holds the rebuilt key list. It stays empty until the first parsed part is
                  // appended.
                  string tmpIds = "";
                  // Each part is trimmed and parsed. An empty part, as in 1,,2 or with a trailing
                  // comma, makes Convert.ToInt64 throw FormatException.
                  for (int tmpIndex = 0; tmpIndex < tmpParts.Length; tmpIndex++)
                  {
                     // A comma goes before every part except the first, so the list has no leading
                     // or trailing comma.
                     if (tmpIndex > 0) tmpIds = tmpIds + ",";
                     // Writing back the parsed long instead of the raw text normalises each key.
                     // Example: the input "3, 7,12" becomes 3,7,12.
                     tmpIds = tmpIds + System.Convert.ToInt64(tmpParts[tmpIndex].Trim()).ToString();
                  }
                                    
                  //执行删除命令
                  tmpSQLCondition = "DELETE FROM DW_JiGouFenLei " 
                     +" WHERE HangBiaoShi in (" 
                     +tmpIds + ")";
                  // Example: "3, 7,12" runs "DELETE FROM DW_JiGouFenLei  WHERE HangBiaoShi in
                  // (3,7,12)". Keys with no row simply match nothing, and a repeated key such as
                  // 3,3 removes that row once.
                  tmpDB.DataAccessManage.ExecuteNonQuery(tmpSQLCondition);
                            
                  tmpDB.DataAccessManage.CommitTransaction();
                  tmpDB.DataAccessManage.Close();
                  tmpDB.Clear();
                  tmpDB=null;
                  return "";
               }
               catch(System.Exception exp)
               {
                  // Same cleanup as DeleteData: roll back, close, release the CDBBase, and return
                  // the exception text.
                  tmpDB.DataAccessManage.RollBackTransaction();
                  tmpDB.DataAccessManage.Close();
                  tmpDB.Clear();
                  tmpDB=null;
                  return exp.Message;
               }
      }      //删除当前记录
   }
}
