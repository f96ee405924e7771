/*
 * Maps one row of the DW_MiMa table onto private fields exposed through plain properties, and
 * moves that row between the database and memory. The OpenData overloads fill the fields from a
 * query by BiaoShi, by login name, by HangBiaoShi, or from a DataRow the caller supplies,
 * decrypting five name and password columns on the way in. SaveData encrypts the same five columns
 * on the way out and writes through a DataSet, while InsertSQL and UpdateSQL only build statement
 * text for the caller to run. The isNew flag is set by the constructors and NewData and cleared
 * after a successful load or save, and it decides whether SaveData starts from an empty result or
 * from the existing row. Numeric fields use -1 and text fields use the empty string to mean unset,
 * and the public operations report failure as a returned message, with the empty string meaning
 * success.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Excellence.Framework.Database.PRITATODataAccess;
using Excellence.Framework.Database;
using Excellence.Framework.Config;
using PRITATO.MiMaFuWu.Client.DataEnc;

namespace PRITATO.JALDADOR.Manager.RenYuanGuanLi 
{
    /// <summary>
    /// Each instance holds at most one DW_MiMa row at a time. The public methods return a string
    /// that is empty on success and otherwise carries a message, so callers must test the return
    /// value. Some steps in the lookup overloads and in InsertSQL run outside any try block, and
    /// exceptions from those steps still reach the caller.
    /// </summary>
    public class CMiMa
    {
        /// <summary>
        /// Row key. OpenData(Int64), the WHERE clause of UpdateSQL, the reselect in SaveData and
        /// both delete methods all use it. -1 means no key yet, and InsertSQL and SaveData then
        /// take a value from CDBBase.GetMaxHangBiaoShi for it.
        /// </summary>
        private Int64 lngHangBiaoShi = -1;
        /// <summary>
        /// Matched by OpenData(string), and by the login overload when asBiaoShi is non-empty.
        /// Several rows may carry the same value. In that case OpenData(string) keeps the one with
        /// the lowest HangBiaoShi because of its ORDER BY, while the login overload keeps whichever
        /// row the query returns first.
        /// </summary>
        private Int64 lngBiaoShi = -1;
        private Int64 lngXiTongBiaoShi = -1;
        private string strXiTongMingCheng = "";
        /// <summary>
        /// This field and strDengLuDaiMa, strDengLuBieCheng, strDengLuJianCheng and strYongHuMiMa
        /// are the five columns that pass through the EncryptFactory encryptor. The loaders decrypt
        /// them into these fields and SaveData encrypts them again, so after a load they hold
        /// decrypted text. InsertSQL and UpdateSQL copy them into SQL exactly as they are held.
        /// </summary>
        private string strYongHuMingCheng = "";
        private string strDengLuDaiMa = "";
        private string strDengLuBieCheng = "";
        private string strDengLuJianCheng = "";
        private string strYongHuMiMa = "";
        private string strKaiShiRiQi = "";
        private string strJieShuRiQi = "";
        private string strDengLuKongZhi = "";
        /// <summary>
        /// This field, strZuiHouFangWenShiJian and strChaXunQiRiQi1 are the only text fields that
        /// SaveData turns into a database null when they are empty or null. Every other text field
        /// is written as an empty string.
        /// </summary>
        private string strMiMaGengGaiRiQi = "";
        private string strBeiYongZiFu = "";
        /// <summary>
        /// As with every Int64 field here, -1 marks unset. InsertSQL leaves such a column out of
        /// the statement, whereas UpdateSQL and SaveData write the -1 itself into the column.
        /// </summary>
        private Int64 lngBeiYongZi = -1;
        private Int64 lngBanBenHao = -1;
        private string strIP = "";
        private string strWangKaBiaoShi = "";
        private Int64 lngDengCuoCiShu = -1;
        private string strZuiHouFangWenShiJian = "";
        private Int64 lngXinXiFaBuFangWenCiShu = -1;
        private Int64 lngZiTiDaXiao1 = -1;
        private Int64 lngFengGe1 = -1;
        private Int64 lngYanSe1 = -1;
        private string strShouYe1 = "";
        private Int64 lngMoRenShiJian1 = -1;
        private Int64 lngBiaoDanXianShi1 = -1;
        private Int64 lngMoRenChaXunJiLuShu1 = -1;
        private string strTanChuSheZhi1 = "";
        private Int64 lngRenYuanDaiMa = -1;
        private string strDengLuMiMa = "";
        private string strHanZiDengLu = "";
        private string strDaiMaDengLu = "";
        private string strPinYinDengLu = "";
        /// <summary>
        /// Read as bit flags by RequireCheckMingMa. The default of -1 has every bit set, so it
        /// passes the test on bit 0 but fails the test on 0x40000000, which means an instance whose
        /// row never supplied this column does not ask for the name and password check.
        /// </summary>
        private Int64 lngDengLuFangShi = -1;
        private string strBeiJingYanSe1 = "";
        private Int64 lngShengXiao = -1;
        private Int64 lngChuangKouFengGe1 = -1;
        private Int64 lngWangGeXian1 = -1;
        private Int64 lngJieMianYanSe1 = -1;
        private Int64 lngDengLuFengGe1 = -1;
        private string strChaXunQiRiQi1 = "";
        private string strQianMingXinXi = "";
        /// <summary>
        /// True after construction and after NewData, and false after a successful OpenData or
        /// SaveData. SaveData reads it to decide whether to reselect the existing row by
        /// HangBiaoShi or to start from an empty result set and allocate a new key.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// The server identifier handed to every CDBBase and DataAccessUtility this class creates,
        /// so it selects which database all reads, writes and deletes go to.
        /// </summary>
        private string strCurFuWuQiBiaoShi = "";

        public CMiMa()
        {			
            // The parameterless constructor uses a fixed identifier. Code that needs another
            // database must use the overload that takes one.
            strCurFuWuQiBiaoShi = "PRITATO_JALDADOR";
        }

        public CMiMa(string FuWuQiBiaoShi)
        {
            // The value is stored without any check. A null or empty identifier only surfaces
            // later, when the data access classes receive it.
            strCurFuWuQiBiaoShi = FuWuQiBiaoShi;
        }

        #region DB
        /// <summary>
        /// Plain accessor with no side effects. Setting a key does not change isNew, so calling
        /// SaveData on a new instance still queries with WHERE 1=2 and then overwrites this key
        /// with a newly allocated one. To update an existing row, load it with OpenData first.
        /// </summary>
        public Int64 HangBiaoShi
        {
            get
            {
                // Returns -1 until a key has been loaded, assigned, or allocated by InsertSQL or
                // SaveData.
                return lngHangBiaoShi;
            }
            set
            {
                lngHangBiaoShi = value;
            }
        }


        /// <summary>
        /// Used as the search value of OpenData(string) and as the first branch of the login
        /// overload. Setting it here does not trigger any lookup.
        /// </summary>
        public Int64 BiaoShi
        {
            get
            {
                return lngBiaoShi;
            }
            set
            {
                lngBiaoShi = value;
            }
        }


        public Int64 XiTongBiaoShi
        {
            get
            {
                return lngXiTongBiaoShi;
            }
            set
            {
                lngXiTongBiaoShi = value;
            }
        }


        public string XiTongMingCheng
        {
            get
            {
                return strXiTongMingCheng;
            }
            set
            {
                strXiTongMingCheng = value;
            }
        }


        /// <summary>
        /// After a load this holds the decrypted name. SaveData encrypts it again, whereas
        /// InsertSQL and UpdateSQL embed it exactly as held.
        /// </summary>
        public string YongHuMingCheng
        {
            get
            {
                return strYongHuMingCheng;
            }
            set
            {
                strYongHuMingCheng = value;
            }
        }


        public string DengLuDaiMa
        {
            get
            {
                return strDengLuDaiMa;
            }
            set
            {
                strDengLuDaiMa = value;
            }
        }


        public string DengLuBieCheng
        {
            get
            {
                return strDengLuBieCheng;
            }
            set
            {
                strDengLuBieCheng = value;
            }
        }


        public string DengLuJianCheng
        {
            get
            {
                return strDengLuJianCheng;
            }
            set
            {
                strDengLuJianCheng = value;
            }
        }


        /// <summary>
        /// Holds the decrypted password after any OpenData overload. The login overload compares
        /// the typed password with this field only in its BiaoShi branch when RequireCheckMingMa
        /// returns true.
        /// </summary>
        public string YongHuMiMa
        {
            get
            {
                return strYongHuMiMa;
            }
            set
            {
                strYongHuMiMa = value;
            }
        }


        public string KaiShiRiQi
        {
            get
            {
                return strKaiShiRiQi;
            }
            set
            {
                strKaiShiRiQi = value;
            }
        }


        public string JieShuRiQi
        {
            get
            {
                return strJieShuRiQi;
            }
            set
            {
                strJieShuRiQi = value;
            }
        }


        public string DengLuKongZhi
        {
            get
            {
                return strDengLuKongZhi;
            }
            set
            {
                strDengLuKongZhi = value;
            }
        }


        /// <summary>
        /// An empty value becomes a database null in SaveData and is left out by InsertSQL.
        /// UpdateSQL writes it as SQL null.
        /// </summary>
        public string MiMaGengGaiRiQi
        {
            get
            {
                return strMiMaGengGaiRiQi;
            }
            set
            {
                strMiMaGengGaiRiQi = value;
            }
        }


        public string BeiYongZiFu
        {
            get
            {
                return strBeiYongZiFu;
            }
            set
            {
                strBeiYongZiFu = value;
            }
        }


        public Int64 BeiYongZi
        {
            get
            {
                return lngBeiYongZi;
            }
            set
            {
                lngBeiYongZi = value;
            }
        }


        public Int64 BanBenHao
        {
            get
            {
                return lngBanBenHao;
            }
            set
            {
                lngBanBenHao = value;
            }
        }


        public string IP
        {
            get
            {
                return strIP;
            }
            set
            {
                strIP = value;
            }
        }


        public string WangKaBiaoShi
        {
            get
            {
                return strWangKaBiaoShi;
            }
            set
            {
                strWangKaBiaoShi = value;
            }
        }


        /// <summary>
        /// The setter does not check the value. A value of -1 is indistinguishable from unset, so
        /// InsertSQL omits it while UpdateSQL and SaveData store -1.
        /// </summary>
        public Int64 DengCuoCiShu
        {
            get
            {
                return lngDengCuoCiShu;
            }
            set
            {
                lngDengCuoCiShu = value;
            }
        }


        public string ZuiHouFangWenShiJian
        {
            get
            {
                return strZuiHouFangWenShiJian;
            }
            set
            {
                strZuiHouFangWenShiJian = value;
            }
        }


        public Int64 XinXiFaBuFangWenCiShu
        {
            get
            {
                return lngXinXiFaBuFangWenCiShu;
            }
            set
            {
                lngXinXiFaBuFangWenCiShu = value;
            }
        }


        public Int64 ZiTiDaXiao1
        {
            get
            {
                return lngZiTiDaXiao1;
            }
            set
            {
                lngZiTiDaXiao1 = value;
            }
        }


        public Int64 FengGe1
        {
            get
            {
                return lngFengGe1;
            }
            set
            {
                lngFengGe1 = value;
            }
        }


        public Int64 YanSe1
        {
            get
            {
                return lngYanSe1;
            }
            set
            {
                lngYanSe1 = value;
            }
        }


        public string ShouYe1
        {
            get
            {
                return strShouYe1;
            }
            set
            {
                strShouYe1 = value;
            }
        }


        public Int64 MoRenShiJian1
        {
            get
            {
                return lngMoRenShiJian1;
            }
            set
            {
                lngMoRenShiJian1 = value;
            }
        }


        public Int64 BiaoDanXianShi1
        {
            get
            {
                return lngBiaoDanXianShi1;
            }
            set
            {
                lngBiaoDanXianShi1 = value;
            }
        }


        public Int64 MoRenChaXunJiLuShu1
        {
            get
            {
                return lngMoRenChaXunJiLuShu1;
            }
            set
            {
                lngMoRenChaXunJiLuShu1 = value;
            }
        }


        public string TanChuSheZhi1
        {
            get
            {
                return strTanChuSheZhi1;
            }
            set
            {
                strTanChuSheZhi1 = value;
            }
        }


        public Int64 RenYuanDaiMa
        {
            get
            {
                return lngRenYuanDaiMa;
            }
            set
            {
                lngRenYuanDaiMa = value;
            }
        }


        public string DengLuMiMa
        {
            get
            {
                return strDengLuMiMa;
            }
            set
            {
                strDengLuMiMa = value;
            }
        }


        public string HanZiDengLu
        {
            get
            {
                return strHanZiDengLu;
            }
            set
            {
                strHanZiDengLu = value;
            }
        }


        public string DaiMaDengLu
        {
            get
            {
                return strDaiMaDengLu;
            }
            set
            {
                strDaiMaDengLu = value;
            }
        }


        public string PinYinDengLu
        {
            get
            {
                return strPinYinDengLu;
            }
            set
            {
                strPinYinDengLu = value;
            }
        }


        /// <summary>
        /// 登陆方式是二进制位标志，第一位，表示需要校验密码。
        /// </summary>
        public Int64 DengLuFangShi
        {
            // Besides the first bit described above, RequireCheckMingMa also needs bit 0x40000000
            // to be clear before it reports that a check is required. For example, 1 requires a
            // check and 0x40000001 does not.
            get
            {
                return lngDengLuFangShi;
            }
            set
            {
                lngDengLuFangShi = value;
            }
        }


        public string BeiJingYanSe1
        {
            get
            {
                return strBeiJingYanSe1;
            }
            set
            {
                strBeiJingYanSe1 = value;
            }
        }


        public Int64 ShengXiao
        {
            get
            {
                return lngShengXiao;
            }
            set
            {
                lngShengXiao = value;
            }
        }


        public Int64 ChuangKouFengGe1
        {
            get
            {
                return lngChuangKouFengGe1;
            }
            set
            {
                lngChuangKouFengGe1 = value;
            }
        }


        public Int64 WangGeXian1
        {
            get
            {
                return lngWangGeXian1;
            }
            set
            {
                lngWangGeXian1 = value;
            }
        }


        public Int64 JieMianYanSe1
        {
            get
            {
                return lngJieMianYanSe1;
            }
            set
            {
                lngJieMianYanSe1 = value;
            }
        }


        public Int64 DengLuFengGe1
        {
            get
            {
                return lngDengLuFengGe1;
            }
            set
            {
                lngDengLuFengGe1 = value;
            }
        }


        public string ChaXunQiRiQi1
        {
            get
            {
                return strChaXunQiRiQi1;
            }
            set
            {
                strChaXunQiRiQi1 = value;
            }
        }


        public string QianMingXinXi
        {
            get
            {
                return strQianMingXinXi;
            }
            set
            {
                strQianMingXinXi = value;
            }
        }

        #endregion

        /// <summary>
        /// Resets the instance so the next SaveData inserts a new row. Call it before reusing an
        /// instance for a different row, because the loaders keep a field unchanged when its column
        /// is null or empty.
        /// </summary>
        public string NewData()
        {

            try
            {
                // Setting isNew back to true makes a following SaveData query with WHERE 1=2 and
                // allocate a fresh HangBiaoShi. lngHangBiaoShi itself is also set back to -1 on
                // the next line, so none of the previous row's key survives.
                isNew = true;
                //保留主键
                lngHangBiaoShi = -1;
                lngBiaoShi = -1;
                lngXiTongBiaoShi = -1;
                strXiTongMingCheng = "";
                strYongHuMingCheng = "";
                strDengLuDaiMa = "";
                strDengLuBieCheng = "";
                strDengLuJianCheng = "";
                strYongHuMiMa = "";
                strKaiShiRiQi = "";
                strJieShuRiQi = "";
                strDengLuKongZhi = "";
                strMiMaGengGaiRiQi = "";
                strBeiYongZiFu = "";
                lngBeiYongZi = -1;
                lngBanBenHao = -1;
                strIP = "";
                strWangKaBiaoShi = "";
                lngDengCuoCiShu = -1;
                strZuiHouFangWenShiJian = "";
                lngXinXiFaBuFangWenCiShu = -1;
                lngZiTiDaXiao1 = -1;
                lngFengGe1 = -1;
                lngYanSe1 = -1;
                strShouYe1 = "";
                lngMoRenShiJian1 = -1;
                lngBiaoDanXianShi1 = -1;
                lngMoRenChaXunJiLuShu1 = -1;
                strTanChuSheZhi1 = "";
                lngRenYuanDaiMa = -1;
                strDengLuMiMa = "";
                strHanZiDengLu = "";
                strDaiMaDengLu = "";
                strPinYinDengLu = "";
                lngDengLuFangShi = -1;
                strBeiJingYanSe1 = "";
                lngShengXiao = -1;
                lngChuangKouFengGe1 = -1;
                lngWangGeXian1 = -1;
                lngJieMianYanSe1 = -1;
                lngDengLuFengGe1 = -1;
                strChaXunQiRiQi1 = "";
                strQianMingXinXi = "";


                // Plain field assignments cannot fail, so the method returns the empty success
                // string in practice and the catch branch is only a formality.
                return "";

            }
            catch(Exception ex)
            {
                return ex.Message;
            }
        }
		
        /// <summary>
        /// Login lookup. It loads the first matching DW_MiMa row, either by BiaoShi when asBiaoShi
        /// is non-empty or by any of four name columns otherwise. It sets HasGetPassword when a row
        /// was found and then checks the typed name and password. It returns "" on success or when
        /// no row matched, and returns a Chinese message for a wrong name or password or an
        /// exception message. Any field filled before an early return stays filled.
        /// </summary>
        public string OpenData(ref bool HasGetPassword,string asBiaoShi,string asYongHuDengLuMingCheng,string YongHuMiMa)
        {
            // Both null and "" select the name-based query. For example, asBiaoShi "  42 " selects
            // the BiaoShi branch and is trimmed and parsed to 42 below.
            bool bUseBiaoShi = asBiaoShi != null && asBiaoShi != "";

            string sql = "";
            // Cleared first so that a caller reusing the flag never sees a stale true when no row
            // matches or the query throws.
            HasGetPassword = false;
            sql = " select HangBiaoShi,BiaoShi,XiTongBiaoShi,XiTongMingCheng,YongHuMingCheng,DengLuDaiMa,DengLuBieCheng,DengLuJianCheng,YongHuMiMa,KaiShiRiQi,JieShuRiQi,DengLuKongZhi,MiMaGengGaiRiQi,BeiYongZiFu,BeiYongZi,BanBenHao,IP,WangKaBiaoShi,DengCuoCiShu,ZuiHouFangWenShiJian,XinXiFaBuFangWenCiShu,ZiTiDaXiao1,FengGe1,YanSe1,ShouYe1,MoRenShiJian1,BiaoDanXianShi1,MoRenChaXunJiLuShu1,TanChuSheZhi1,RenYuanDaiMa,DengLuMiMa,HanZiDengLu,DaiMaDengLu,PinYinDengLu,"
                + "DengLuFangShi,BeiJingYanSe1,ShengXiao,ChuangKouFengGe1,WangGeXian1,JieMianYanSe1,DengLuFengGe1,ChaXunQiRiQi1,QianMingXinXi from DW_MiMa";
            // Convert.ToInt64 runs before the try block. A non-numeric asBiaoShi such as "abc"
            // therefore throws FormatException straight to the caller instead of coming back as a
            // message, and the SQL text only ever receives a formatted integer.
            if(bUseBiaoShi == true)
                sql = sql + "  where BiaoShi=" + System.Convert.ToInt64(asBiaoShi.ToString().Trim());
            else
            {
                // The single login text is tested against four columns, and each quote is doubled:
                // O'Neil becomes O''Neil. A null name is formatted as an empty string, giving
                // conditions such as YongHuMingCheng='' . Several rows can match, and only the
                // first one returned is used below.
                sql += string.Format(" WHERE YongHuMingCheng='{0}' OR DengLuDaiMa='{0}' OR DengLuJianCheng='{0}' OR DengLuBieCheng='{0}'", asYongHuDengLuMingCheng == null ? null : asYongHuDengLuMingCheng.Replace("'", "''"));
            }

            DataTable dt = null;

            // The using block disposes the DataAccessUtility even if ExecuteDataTable throws. The
            // query also runs outside the try block, so database errors reach the caller as
            // exceptions.
            using (DataAccessUtility dbconn = new DataAccessUtility(strCurFuWuQiBiaoShi))
            {
                dt = dbconn.ExecuteDataTable(sql);
            }

            // Everything from here to the end is caught and returned as a message. This includes
            // Convert.ToInt64 failures on numeric columns, for example a column text of "3.0",
            // which Convert.ToInt64 rejects.
            try
            {
                // With no matching row nothing is loaded, HasGetPassword stays false, and no
                // password check takes place.
                if(dt !=null && dt.Rows.Count > 0)
                {
                    // Set before any field is parsed, so a later exception or a wrong password
                    // still leaves HasGetPassword true. Callers can tell a missing user from a
                    // rejected one by this flag together with the return text.
                    HasGetPassword = true;

                    // Only the first row is read. When the OR query matches more than one user
                    // record, the rest are ignored.
                    DataRow oData1 = dt.Rows[0];
                    // Each column follows the same pattern. DBNull and empty text leave the field
                    // at its current value, so on a reused instance an earlier row's value
                    // survives. Otherwise the text is parsed with Convert.ToInt64 for numeric
                    // fields or copied for text fields.
                    if(oData1["HangBiaoShi"] != System.DBNull.Value && oData1["HangBiaoShi"].ToString() != "")
                    { 
                        lngHangBiaoShi = System.Convert.ToInt64(oData1["HangBiaoShi"].ToString());
                    } 
                    if(oData1["BiaoShi"] != System.DBNull.Value && oData1["BiaoShi"].ToString() != "")
                    { 
                        lngBiaoShi = System.Convert.ToInt64(oData1["BiaoShi"].ToString());
                    } 
                    if(oData1["XiTongBiaoShi"] != System.DBNull.Value && oData1["XiTongBiaoShi"].ToString() != "")
                    { 
                        lngXiTongBiaoShi = System.Convert.ToInt64(oData1["XiTongBiaoShi"].ToString());
                    } 
                    if(oData1["XiTongMingCheng"] != System.DBNull.Value && oData1["XiTongMingCheng"].ToString() != "")
                    { 
                        strXiTongMingCheng =oData1["XiTongMingCheng"].ToString();
                    } 

                    // One encryptor instance serves all five protected columns of this row. Its
                    // decryptor is called with empty strings and null for its remaining arguments,
                    // mirroring the empty arguments SaveData passes to the encryptor.
                    IEncrypt enc = EncryptFactory.getEncrypt("MMB");


                    if (oData1["YongHuMingCheng"] != System.DBNull.Value && oData1["YongHuMingCheng"].ToString() != "")
                    {
                        strYongHuMingCheng = oData1["YongHuMingCheng"].ToString();
                        // Decryption happens only when the column has text, so an empty or null
                        // column leaves the field at its previous value instead of passing "" to
                        // the decryptor.
                        strYongHuMingCheng = enc.createDecryptor(strYongHuMingCheng, "", "", null);
                    }

                    if(oData1["DengLuDaiMa"] != System.DBNull.Value && oData1["DengLuDaiMa"].ToString() != "")
                    {
                        strDengLuDaiMa = oData1["DengLuDaiMa"].ToString();
                        strDengLuDaiMa = enc.createDecryptor(strDengLuDaiMa,"","",null);
                    }

                    if(oData1["DengLuBieCheng"] != System.DBNull.Value && oData1["DengLuBieCheng"].ToString() != "")
                    {
                        strDengLuBieCheng = oData1["DengLuBieCheng"].ToString();
                        strDengLuBieCheng = enc.createDecryptor(strDengLuBieCheng,"","",null);
                    }

                    if (oData1["DengLuJianCheng"] != System.DBNull.Value && oData1["DengLuJianCheng"].ToString() != "")
                    {
                        strDengLuJianCheng = oData1["DengLuJianCheng"].ToString();
                        strDengLuJianCheng = enc.createDecryptor(strDengLuJianCheng, "", "", null);
                    }

                    if (oData1["YongHuMiMa"] != System.DBNull.Value && oData1["YongHuMiMa"].ToString() != "")
                    {
                        strYongHuMiMa = oData1["YongHuMiMa"].ToString();
                        // strYongHuMiMa now holds the decrypted password. It is used in the
                        // BiaoShi branch of the check below but not in the else branch.
                        strYongHuMiMa = enc.createDecryptor(strYongHuMiMa,"","",null);
                    } 
                    if(oData1["KaiShiRiQi"] != System.DBNull.Value && oData1["KaiShiRiQi"].ToString() != "")
                    { 
                        strKaiShiRiQi =oData1["KaiShiRiQi"].ToString();
                    } 
                    if(oData1["JieShuRiQi"] != System.DBNull.Value && oData1["JieShuRiQi"].ToString() != "")
                    { 
                        strJieShuRiQi =oData1["JieShuRiQi"].ToString();
                    } 
                    if(oData1["DengLuKongZhi"] != System.DBNull.Value && oData1["DengLuKongZhi"].ToString() != "")
                    { 
                        strDengLuKongZhi =oData1["DengLuKongZhi"].ToString();
                    } 
                    if(oData1["MiMaGengGaiRiQi"] != System.DBNull.Value && oData1["MiMaGengGaiRiQi"].ToString() != "")
                    { 
                        strMiMaGengGaiRiQi =oData1["MiMaGengGaiRiQi"].ToString();
                    } 
                    if(oData1["BeiYongZiFu"] != System.DBNull.Value && oData1["BeiYongZiFu"].ToString() != "")
                    { 
                        strBeiYongZiFu =oData1["BeiYongZiFu"].ToString();
                    } 
                    if(oData1["BeiYongZi"] != System.DBNull.Value && oData1["BeiYongZi"].ToString() != "")
                    { 
                        lngBeiYongZi = System.Convert.ToInt64(oData1["BeiYongZi"].ToString());
                    } 
                    if(oData1["BanBenHao"] != System.DBNull.Value && oData1["BanBenHao"].ToString() != "")
                    { 
                        lngBanBenHao = System.Convert.ToInt64(oData1["BanBenHao"].ToString());
                    } 
                    if(oData1["IP"] != System.DBNull.Value && oData1["IP"].ToString() != "")
                    { 
                        strIP =oData1["IP"].ToString();
                    } 
                    if(oData1["WangKaBiaoShi"] != System.DBNull.Value && oData1["WangKaBiaoShi"].ToString() != "")
                    { 
                        strWangKaBiaoShi =oData1["WangKaBiaoShi"].ToString();
                    } 
                    if(oData1["DengCuoCiShu"] != System.DBNull.Value && oData1["DengCuoCiShu"].ToString() != "")
                    { 
                        lngDengCuoCiShu = System.Convert.ToInt64(oData1["DengCuoCiShu"].ToString());
                    } 
                    if(oData1["ZuiHouFangWenShiJian"] != System.DBNull.Value && oData1["ZuiHouFangWenShiJian"].ToString() != "")
                    { 
                        strZuiHouFangWenShiJian =oData1["ZuiHouFangWenShiJian"].ToString();
                    } 
                    if(oData1["XinXiFaBuFangWenCiShu"] != System.DBNull.Value && oData1["XinXiFaBuFangWenCiShu"].ToString() != "")
                    { 
                        lngXinXiFaBuFangWenCiShu = System.Convert.ToInt64(oData1["XinXiFaBuFangWenCiShu"].ToString());
                    } 
                    if(oData1["ZiTiDaXiao1"] != System.DBNull.Value && oData1["ZiTiDaXiao1"].ToString() != "")
                    { 
                        lngZiTiDaXiao1 = System.Convert.ToInt64(oData1["ZiTiDaXiao1"].ToString());
                    } 
                    if(oData1["FengGe1"] != System.DBNull.Value && oData1["FengGe1"].ToString() != "")
                    { 
                        lngFengGe1 = System.Convert.ToInt64(oData1["FengGe1"].ToString());
                    } 
                    if(oData1["YanSe1"] != System.DBNull.Value && oData1["YanSe1"].ToString() != "")
                    { 
                        lngYanSe1 = System.Convert.ToInt64(oData1["YanSe1"].ToString());
                    } 
                    if(oData1["ShouYe1"] != System.DBNull.Value && oData1["ShouYe1"].ToString() != "")
                    { 
                        strShouYe1 =oData1["ShouYe1"].ToString();
                    } 
                    if(oData1["MoRenShiJian1"] != System.DBNull.Value && oData1["MoRenShiJian1"].ToString() != "")
                    { 
                        lngMoRenShiJian1 = System.Convert.ToInt64(oData1["MoRenShiJian1"].ToString());
                    } 
                    if(oData1["BiaoDanXianShi1"] != System.DBNull.Value && oData1["BiaoDanXianShi1"].ToString() != "")
                    { 
                        lngBiaoDanXianShi1 = System.Convert.ToInt64(oData1["BiaoDanXianShi1"].ToString());
                    } 
                    if(oData1["MoRenChaXunJiLuShu1"] != System.DBNull.Value && oData1["MoRenChaXunJiLuShu1"].ToString() != "")
                    { 
                        lngMoRenChaXunJiLuShu1 = System.Convert.ToInt64(oData1["MoRenChaXunJiLuShu1"].ToString());
                    } 
                    if(oData1["TanChuSheZhi1"] != System.DBNull.Value && oData1["TanChuSheZhi1"].ToString() != "")
                    { 
                        strTanChuSheZhi1 =oData1["TanChuSheZhi1"].ToString();
                    } 
                    if(oData1["RenYuanDaiMa"] != System.DBNull.Value && oData1["RenYuanDaiMa"].ToString() != "")
                    { 
                        lngRenYuanDaiMa = System.Convert.ToInt64(oData1["RenYuanDaiMa"].ToString());
                    } 
                    if(oData1["DengLuMiMa"] != System.DBNull.Value && oData1["DengLuMiMa"].ToString() != "")
                    { 
                        strDengLuMiMa =oData1["DengLuMiMa"].ToString();
                    } 
                    if(oData1["HanZiDengLu"] != System.DBNull.Value && oData1["HanZiDengLu"].ToString() != "")
                    { 
                        strHanZiDengLu =oData1["HanZiDengLu"].ToString();
                    } 
                    if(oData1["DaiMaDengLu"] != System.DBNull.Value && oData1["DaiMaDengLu"].ToString() != "")
                    { 
                        strDaiMaDengLu =oData1["DaiMaDengLu"].ToString();
                    } 
                    if(oData1["PinYinDengLu"] != System.DBNull.Value && oData1["PinYinDengLu"].ToString() != "")
                    { 
                        strPinYinDengLu =oData1["PinYinDengLu"].ToString();
                    } 
                    if(oData1["DengLuFangShi"] != System.DBNull.Value && oData1["DengLuFangShi"].ToString() != "")
                    { 
                        lngDengLuFangShi = System.Convert.ToInt64(oData1["DengLuFangShi"].ToString());
                    } 
                    if(oData1["BeiJingYanSe1"] != System.DBNull.Value && oData1["BeiJingYanSe1"].ToString() != "")
                    { 
                        strBeiJingYanSe1 =oData1["BeiJingYanSe1"].ToString();
                    } 
                    if(oData1["ShengXiao"] != System.DBNull.Value && oData1["ShengXiao"].ToString() != "")
                    { 
                        lngShengXiao = System.Convert.ToInt64(oData1["ShengXiao"].ToString());
                    } 
                    if(oData1["ChuangKouFengGe1"] != System.DBNull.Value && oData1["ChuangKouFengGe1"].ToString() != "")
                    { 
                        lngChuangKouFengGe1 = System.Convert.ToInt64(oData1["ChuangKouFengGe1"].ToString());
                    } 
                    if(oData1["WangGeXian1"] != System.DBNull.Value && oData1["WangGeXian1"].ToString() != "")
                    { 
                        lngWangGeXian1 = System.Convert.ToInt64(oData1["WangGeXian1"].ToString());
                    } 
                    if(oData1["JieMianYanSe1"] != System.DBNull.Value && oData1["JieMianYanSe1"].ToString() != "")
                    { 
                        lngJieMianYanSe1 = System.Convert.ToInt64(oData1["JieMianYanSe1"].ToString());
                    } 
                    if(oData1["DengLuFengGe1"] != System.DBNull.Value && oData1["DengLuFengGe1"].ToString() != "")
                    { 
                        lngDengLuFengGe1 = System.Convert.ToInt64(oData1["DengLuFengGe1"].ToString());
                    } 
                    if(oData1["ChaXunQiRiQi1"] != System.DBNull.Value && oData1["ChaXunQiRiQi1"].ToString() != "")
                    { 
                        strChaXunQiRiQi1 =oData1["ChaXunQiRiQi1"].ToString();
                    } 
                    if(oData1["QianMingXinXi"] != System.DBNull.Value && oData1["QianMingXinXi"].ToString() != "")
                    { 
                        strQianMingXinXi =oData1["QianMingXinXi"].ToString();
                    } 

                    // The strict check runs only when the row was found by BiaoShi and its
                    // DengLuFangShi flags ask for it, which means bit 0 set and bit 0x40000000
                    // clear. Every other case, including every name-based lookup, goes to the else
                    // branch.
                    if(bUseBiaoShi == true && RequireCheckMingMa(lngDengLuFangShi) )
                    {
                        // The typed name must equal one of three decrypted login columns.
                        // YongHuMingCheng is not accepted here, although the name query matches
                        // it. The test uses C# string inequality, so it is ordinal and
                        // case-sensitive: "Admin" and "admin" differ.
                        if(strDengLuJianCheng != asYongHuDengLuMingCheng && strDengLuDaiMa != asYongHuDengLuMingCheng && strDengLuBieCheng!=asYongHuDengLuMingCheng)
                            return "登陆用户名不对";
                        // Compares the typed password with the decrypted stored password, again
                        // ordinal and case-sensitive.
                        if(strYongHuMiMa != YongHuMiMa)
                        {
                            // When the configured login driver is a domain driver, a password
                            // mismatch is tolerated and the method carries on to success.
                            if (!IsDomainLogin())
                            {
                                // Returning here skips the isNew update at the end. The fields
                                // keep the values just loaded.
                                return "密码不正确";
                            }
                        }
                    }
                    else
                    {
                        // In this branch the typed password is compared with the YongHuMiMa column
                        // text exactly as read from the row, not with strYongHuMiMa decrypted
                        // above. A DBNull column gives "" from ToString, so an empty typed
                        // password equals it.
                        if (oData1["YongHuMiMa"].ToString() != YongHuMiMa)
                        {
                            // The domain-login exemption applies here too, so under a domain
                            // driver this branch never rejects the password.
                            if (!IsDomainLogin())
                            {
                                return "密码不正确";
                            }
                        }
                    } 
                    
                    oData1 = null;
                }

                dt = null;
                
                // Reached both when a row loaded and checked successfully and when no row matched
                // at all. The instance is marked not new in both cases, so a following SaveData
                // reselects by the current lngHangBiaoShi.
                isNew = false;

                
                return "";
                

            }
            catch(Exception ex)
            {
                // Any exception inside the try, such as a parse failure or a decryptor failure,
                // ends up here. HasGetPassword and the fields keep whatever was set before the
                // failure.
                return ex.Message.ToString();
            }
            

        }

        /*
         * 判断登陆时是否需要对密码进行校验
         */
        public static bool RequireCheckMingMa(Int64 lngDengLuFangShi)
        {
            //第一个二进制位
            if ((lngDengLuFangShi & (0x0001)) != 0)
            {
                //第31个二进制位: 登陆时检查的数据库二进制位
                if ((lngDengLuFangShi & (0x40000000)) == 0)
                {
                    // Worked values: 1 gives true. 0x40000001 gives false because the high flag is
                    // set. 2 gives false because bit 0 is clear. -1, the unset default, gives
                    // false because every bit, including 0x40000000, is set.
                    return true;
                }
            }
            // Reached when bit 0 is clear or when bit 0x40000000 is set.
            return false;
        }
        /*
         * 判断登陆时是否是域登陆
         */
        public static bool IsDomainLogin()
        {

            // Reads the Login_Driver entry from application configuration on every call, so a
            // configuration change takes effect on the next password mismatch without any caching
            // here.
            string sLoginDriver = Excellence.Framework.Config.AppConfig.GetString("Login_Driver", "value");
            // A substring test, so any driver value that contains either marker counts as domain
            // login. The test is also case-sensitive in the sense that a differently cased marker
            // does not match.
            if(sLoginDriver.IndexOf("Login_ExOADomain") != -1 ||sLoginDriver.IndexOf("Login_NormalDomain") != -1)
                return true;

            return false;
        }
        /// <summary>
        /// Loads the row for a given BiaoShi without any login check. When several rows share that
        /// BiaoShi, the one with the lowest HangBiaoShi is loaded. It returns "" when nothing
        /// matched as well as on success, so emptiness alone does not mean a row was found.
        /// </summary>
        public string OpenData(string asUserBiaoShi)
        {
            DataSet oDataSet = null;
            // asUserBiaoShi is trimmed and parsed before concatenation, so the WHERE clause
            // receives only a formatted integer. For example, " 0012 " becomes BiaoShi=12. A null
            // or non-numeric argument throws here, outside the try block.
            string sql = @" SELECT HangBiaoShi,BiaoShi,XiTongBiaoShi,XiTongMingCheng,YongHuMingCheng,DengLuDaiMa,DengLuBieCheng,DengLuJianCheng,YongHuMiMa,KaiShiRiQi,JieShuRiQi,DengLuKongZhi,MiMaGengGaiRiQi,BeiYongZiFu,BeiYongZi,BanBenHao,IP,WangKaBiaoShi,DengCuoCiShu,ZuiHouFangWenShiJian,XinXiFaBuFangWenCiShu,ZiTiDaXiao1,FengGe1,YanSe1,ShouYe1,MoRenShiJian1,BiaoDanXianShi1,MoRenChaXunJiLuShu1,TanChuSheZhi1,RenYuanDaiMa,DengLuMiMa,HanZiDengLu,DaiMaDengLu,PinYinDengLu,DengLuFangShi,BeiJingYanSe1,ShengXiao,ChuangKouFengGe1,WangGeXian1,JieMianYanSe1,DengLuFengGe1,ChaXunQiRiQi1,QianMingXinXi FROM DW_MiMa WHERE BiaoShi=" + System.Convert.ToInt64(asUserBiaoShi.ToString().Trim()) + " Order By HangBiaoShi ";

            // The connection is opened, queried, closed and cleared before any field is touched,
            // so the parsing below works on a detached DataSet. An exception during these calls
            // propagates to the caller.
            CDBBase oDb = new CDBBase(strCurFuWuQiBiaoShi);
            
            oDb.DataAccessManage.Open();
            // The result table is named DW_MiMa inside the DataSet. Only Tables[0] is read below.
            oDataSet = oDb.DataAccessManage.ExecuteDataset(sql, "DW_MiMa");
            oDb.DataAccessManage.Close();
            oDb.Clear();
            oDb = null;

            try
            {
                // No row means no field changes at all. The method still marks the instance as not
                // new and returns "".
                if(oDataSet !=null && oDataSet.Tables[0].Rows.Count > 0)
                {
                    // ORDER BY HangBiaoShi makes row 0 the lowest key among rows with this
                    // BiaoShi.
                    DataRow oData1 = oDataSet.Tables[0].Rows[0];
                    // Same per-column pattern as the login overload: a null or empty column leaves
                    // the field unchanged, and numeric text goes through Convert.ToInt64, whose
                    // failures are returned as the exception message.
                    if(oData1["HangBiaoShi"] != System.DBNull.Value && oData1["HangBiaoShi"].ToString() != "")
                    { 
                        lngHangBiaoShi = System.Convert.ToInt64(oData1["HangBiaoShi"].ToString());
                    } 
                    if(oData1["BiaoShi"] != System.DBNull.Value && oData1["BiaoShi"].ToString() != "")
                    { 
                        lngBiaoShi = System.Convert.ToInt64(oData1["BiaoShi"].ToString());
                    } 
                    if(oData1["XiTongBiaoShi"] != System.DBNull.Value && oData1["XiTongBiaoShi"].ToString() != "")
                    { 
                        lngXiTongBiaoShi = System.Convert.ToInt64(oData1["XiTongBiaoShi"].ToString());
                    } 
                    if(oData1["XiTongMingCheng"] != System.DBNull.Value && oData1["XiTongMingCheng"].ToString() != "")
                    { 
                        strXiTongMingCheng =oData1["XiTongMingCheng"].ToString();
                    } 

                    // Only YongHuMingCheng, DengLuDaiMa, DengLuBieCheng, DengLuJianCheng and
                    // YongHuMiMa are decrypted. DengLuMiMa and the other login-named columns are
                    // copied as plain text.
                    IEncrypt enc = EncryptFactory.getEncrypt("MMB");


                    if(oData1["YongHuMingCheng"] != System.DBNull.Value && oData1["YongHuMingCheng"].ToString() != "")
                    { 
                        strYongHuMingCheng =oData1["YongHuMingCheng"].ToString();
                        strYongHuMingCheng = enc.createDecryptor(strYongHuMingCheng,"","",null);
                    } 
                    if(oData1["DengLuDaiMa"] != System.DBNull.Value && oData1["DengLuDaiMa"].ToString() != "")
                    { 
                        strDengLuDaiMa =oData1["DengLuDaiMa"].ToString();
                        strDengLuDaiMa = enc.createDecryptor(strDengLuDaiMa,"","",null);
                    } 
                    if(oData1["DengLuBieCheng"] != System.DBNull.Value && oData1["DengLuBieCheng"].ToString() != "")
                    { 
                        strDengLuBieCheng =oData1["DengLuBieCheng"].ToString();
                        strDengLuBieCheng = enc.createDecryptor(strDengLuBieCheng,"","",null);
                    } 
                    if(oData1["DengLuJianCheng"] != System.DBNull.Value && oData1["DengLuJianCheng"].ToString() != "")
                    { 
                        strDengLuJianCheng =oData1["DengLuJianCheng"].ToString();
                        strDengLuJianCheng = enc.createDecryptor(strDengLuJianCheng,"","",null);
                    } 
                    if(oData1["YongHuMiMa"] != System.DBNull.Value && oData1["YongHuMiMa"].ToString() != "")
                    { 
                        strYongHuMiMa =oData1["YongHuMiMa"].ToString();
                        strYongHuMiMa = enc.createDecryptor(strYongHuMiMa,"","",null);
                    } 
                    if(oData1["KaiShiRiQi"] != System.DBNull.Value && oData1["KaiShiRiQi"].ToString() != "")
                    { 
                        strKaiShiRiQi =oData1["KaiShiRiQi"].ToString();
                    } 
                    if(oData1["JieShuRiQi"] != System.DBNull.Value && oData1["JieShuRiQi"].ToString() != "")
                    { 
                        strJieShuRiQi =oData1["JieShuRiQi"].ToString();
                    } 
                    if(oData1["DengLuKongZhi"] != System.DBNull.Value && oData1["DengLuKongZhi"].ToString() != "")
                    { 
                        strDengLuKongZhi =oData1["DengLuKongZhi"].ToString();
                    } 
                    if(oData1["MiMaGengGaiRiQi"] != System.DBNull.Value && oData1["MiMaGengGaiRiQi"].ToString() != "")
                    { 
                        strMiMaGengGaiRiQi =oData1["MiMaGengGaiRiQi"].ToString();
                    } 
                    if(oData1["BeiYongZiFu"] != System.DBNull.Value && oData1["BeiYongZiFu"].ToString() != "")
                    { 
                        strBeiYongZiFu =oData1["BeiYongZiFu"].ToString();
                    } 
                    if(oData1["BeiYongZi"] != System.DBNull.Value && oData1["BeiYongZi"].ToString() != "")
                    { 
                        lngBeiYongZi = System.Convert.ToInt64(oData1["BeiYongZi"].ToString());
                    } 
                    if(oData1["BanBenHao"] != System.DBNull.Value && oData1["BanBenHao"].ToString() != "")
                    { 
                        lngBanBenHao = System.Convert.ToInt64(oData1["BanBenHao"].ToString());
                    } 
                    if(oData1["IP"] != System.DBNull.Value && oData1["IP"].ToString() != "")
                    { 
                        strIP =oData1["IP"].ToString();
                    } 
                    if(oData1["WangKaBiaoShi"] != System.DBNull.Value && oData1["WangKaBiaoShi"].ToString() != "")
                    { 
                        strWangKaBiaoShi =oData1["WangKaBiaoShi"].ToString();
                    } 
                    if(oData1["DengCuoCiShu"] != System.DBNull.Value && oData1["DengCuoCiShu"].ToString() != "")
                    { 
                        lngDengCuoCiShu = System.Convert.ToInt64(oData1["DengCuoCiShu"].ToString());
                    } 
                    if(oData1["ZuiHouFangWenShiJian"] != System.DBNull.Value && oData1["ZuiHouFangWenShiJian"].ToString() != "")
                    { 
                        strZuiHouFangWenShiJian =oData1["ZuiHouFangWenShiJian"].ToString();
                    } 
                    if(oData1["XinXiFaBuFangWenCiShu"] != System.DBNull.Value && oData1["XinXiFaBuFangWenCiShu"].ToString() != "")
                    { 
                        lngXinXiFaBuFangWenCiShu = System.Convert.ToInt64(oData1["XinXiFaBuFangWenCiShu"].ToString());
                    } 
                    if(oData1["ZiTiDaXiao1"] != System.DBNull.Value && oData1["ZiTiDaXiao1"].ToString() != "")
                    { 
                        lngZiTiDaXiao1 = System.Convert.ToInt64(oData1["ZiTiDaXiao1"].ToString());
                    } 
                    if(oData1["FengGe1"] != System.DBNull.Value && oData1["FengGe1"].ToString() != "")
                    { 
                        lngFengGe1 = System.Convert.ToInt64(oData1["FengGe1"].ToString());
                    } 
                    if(oData1["YanSe1"] != System.DBNull.Value && oData1["YanSe1"].ToString() != "")
                    { 
                        lngYanSe1 = System.Convert.ToInt64(oData1["YanSe1"].ToString());
                    } 
                    if(oData1["ShouYe1"] != System.DBNull.Value && oData1["ShouYe1"].ToString() != "")
                    { 
                        strShouYe1 =oData1["ShouYe1"].ToString();
                    } 
                    if(oData1["MoRenShiJian1"] != System.DBNull.Value && oData1["MoRenShiJian1"].ToString() != "")
                    { 
                        lngMoRenShiJian1 = System.Convert.ToInt64(oData1["MoRenShiJian1"].ToString());
                    } 
                    if(oData1["BiaoDanXianShi1"] != System.DBNull.Value && oData1["BiaoDanXianShi1"].ToString() != "")
                    { 
                        lngBiaoDanXianShi1 = System.Convert.ToInt64(oData1["BiaoDanXianShi1"].ToString());
                    } 
                    if(oData1["MoRenChaXunJiLuShu1"] != System.DBNull.Value && oData1["MoRenChaXunJiLuShu1"].ToString() != "")
                    { 
                        lngMoRenChaXunJiLuShu1 = System.Convert.ToInt64(oData1["MoRenChaXunJiLuShu1"].ToString());
                    } 
                    if(oData1["TanChuSheZhi1"] != System.DBNull.Value && oData1["TanChuSheZhi1"].ToString() != "")
                    { 
                        strTanChuSheZhi1 =oData1["TanChuSheZhi1"].ToString();
                    } 
                    if(oData1["RenYuanDaiMa"] != System.DBNull.Value && oData1["RenYuanDaiMa"].ToString() != "")
                    { 
                        lngRenYuanDaiMa = System.Convert.ToInt64(oData1["RenYuanDaiMa"].ToString());
                    } 
                    if(oData1["DengLuMiMa"] != System.DBNull.Value && oData1["DengLuMiMa"].ToString() != "")
                    { 
                        strDengLuMiMa =oData1["DengLuMiMa"].ToString();
                    } 
                    if(oData1["HanZiDengLu"] != System.DBNull.Value && oData1["HanZiDengLu"].ToString() != "")
                    { 
                        strHanZiDengLu =oData1["HanZiDengLu"].ToString();
                    } 
                    if(oData1["DaiMaDengLu"] != System.DBNull.Value && oData1["DaiMaDengLu"].ToString() != "")
                    { 
                        strDaiMaDengLu =oData1["DaiMaDengLu"].ToString();
                    } 
                    if(oData1["PinYinDengLu"] != System.DBNull.Value && oData1["PinYinDengLu"].ToString() != "")
                    { 
                        strPinYinDengLu =oData1["PinYinDengLu"].ToString();
                    } 
                    if(oData1["DengLuFangShi"] != System.DBNull.Value && oData1["DengLuFangShi"].ToString() != "")
                    { 
                        lngDengLuFangShi = System.Convert.ToInt64(oData1["DengLuFangShi"].ToString());
                    } 
                    if(oData1["BeiJingYanSe1"] != System.DBNull.Value && oData1["BeiJingYanSe1"].ToString() != "")
                    { 
                        strBeiJingYanSe1 =oData1["BeiJingYanSe1"].ToString();
                    } 
                    if(oData1["ShengXiao"] != System.DBNull.Value && oData1["ShengXiao"].ToString() != "")
                    { 
                        lngShengXiao = System.Convert.ToInt64(oData1["ShengXiao"].ToString());
                    } 
                    if(oData1["ChuangKouFengGe1"] != System.DBNull.Value && oData1["ChuangKouFengGe1"].ToString() != "")
                    { 
                        lngChuangKouFengGe1 = System.Convert.ToInt64(oData1["ChuangKouFengGe1"].ToString());
                    } 
                    if(oData1["WangGeXian1"] != System.DBNull.Value && oData1["WangGeXian1"].ToString() != "")
                    { 
                        lngWangGeXian1 = System.Convert.ToInt64(oData1["WangGeXian1"].ToString());
                    } 
                    if(oData1["JieMianYanSe1"] != System.DBNull.Value && oData1["JieMianYanSe1"].ToString() != "")
                    { 
                        lngJieMianYanSe1 = System.Convert.ToInt64(oData1["JieMianYanSe1"].ToString());
                    } 
                    if(oData1["DengLuFengGe1"] != System.DBNull.Value && oData1["DengLuFengGe1"].ToString() != "")
                    { 
                        lngDengLuFengGe1 = System.Convert.ToInt64(oData1["DengLuFengGe1"].ToString());
                    } 
                    if(oData1["ChaXunQiRiQi1"] != System.DBNull.Value && oData1["ChaXunQiRiQi1"].ToString() != "")
                    { 
                        strChaXunQiRiQi1 =oData1["ChaXunQiRiQi1"].ToString();
                    } 
                    if(oData1["QianMingXinXi"] != System.DBNull.Value && oData1["QianMingXinXi"].ToString() != "")
                    { 
                        strQianMingXinXi =oData1["QianMingXinXi"].ToString();
                    } 
                    // Drops the local reference only. The loaded values live on in the fields.
                    oData1 = null;
                }
                oDataSet = null;
                
                // Set even when no row matched. A following SaveData then queries by the current
                // lngHangBiaoShi, and if that finds nothing it allocates a new key and inserts.
                isNew = false;

                
                return "";
                

            }
            catch(Exception ex)
            {
                return ex.Message.ToString();
            }
            

        }

        /// <summary>
        /// Loads one row by its key. Unlike the other overloads, it returns the "not found" message
        /// when no row exists, so "" here does mean that a row was loaded.
        /// </summary>
        public string OpenData(Int64 alHangBiaoShi)
        {

            // The argument is stored before validation. Even a failed lookup leaves lngHangBiaoShi
            // set to the requested key, and a later UpdateSQL or SaveData targets that key.
            lngHangBiaoShi = alHangBiaoShi;
            

            // -1 is the unset sentinel and is rejected without a query. Other values, including 0
            // or negatives other than -1, go to the database.
            if(lngHangBiaoShi == -1)
            {
                return "该行标识不存在！";
            }

            DataSet oDataSet = null;
            // The key is an Int64, so its ToString output is a plain integer in the SQL. The ORDER
            // BY has no effect on an equality match on the key.
            string sql = @" SELECT HangBiaoShi,BiaoShi,XiTongBiaoShi,XiTongMingCheng,YongHuMingCheng,DengLuDaiMa,DengLuBieCheng,DengLuJianCheng,YongHuMiMa,KaiShiRiQi,JieShuRiQi,DengLuKongZhi,MiMaGengGaiRiQi,BeiYongZiFu,BeiYongZi,BanBenHao,IP,WangKaBiaoShi,DengCuoCiShu,ZuiHouFangWenShiJian,XinXiFaBuFangWenCiShu,ZiTiDaXiao1,FengGe1,YanSe1,ShouYe1,MoRenShiJian1,BiaoDanXianShi1,MoRenChaXunJiLuShu1,TanChuSheZhi1,RenYuanDaiMa,DengLuMiMa,HanZiDengLu,DaiMaDengLu,PinYinDengLu,DengLuFangShi,BeiJingYanSe1,ShengXiao,ChuangKouFengGe1,WangGeXian1,JieMianYanSe1,DengLuFengGe1,ChaXunQiRiQi1,QianMingXinXi FROM DW_MiMa WHERE HangBiaoShi=" + lngHangBiaoShi.ToString()+ " Order By HangBiaoShi ";

            CDBBase oDb = new CDBBase(strCurFuWuQiBiaoShi);
            
            oDb.DataAccessManage.Open();
            oDataSet = oDb.DataAccessManage.ExecuteDataset(sql, "DW_MiMa");
            oDb.DataAccessManage.Close();
            oDb.Clear();
            oDb = null;

            try
            {
                // As in the other loaders, only columns with text overwrite the fields, so earlier
                // values survive wherever the row has nulls.
                if(oDataSet !=null && oDataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow oData1 = oDataSet.Tables[0].Rows[0];
                    if(oData1["HangBiaoShi"] != System.DBNull.Value && oData1["HangBiaoShi"].ToString() != "")
                    { 
                        lngHangBiaoShi = System.Convert.ToInt64(oData1["HangBiaoShi"].ToString());
                    } 
                    if(oData1["BiaoShi"] != System.DBNull.Value && oData1["BiaoShi"].ToString() != "")
                    { 
                        lngBiaoShi = System.Convert.ToInt64(oData1["BiaoShi"].ToString());
                    } 
                    if(oData1["XiTongBiaoShi"] != System.DBNull.Value && oData1["XiTongBiaoShi"].ToString() != "")
                    { 
                        lngXiTongBiaoShi = System.Convert.ToInt64(oData1["XiTongBiaoShi"].ToString());
                    } 
                    if(oData1["XiTongMingCheng"] != System.DBNull.Value && oData1["XiTongMingCheng"].ToString() != "")
                    { 
                        strXiTongMingCheng =oData1["XiTongMingCheng"].ToString();
                    } 

                    IEncrypt enc = EncryptFactory.getEncrypt("MMB");
                           


                    if(oData1["YongHuMingCheng"] != System.DBNull.Value && oData1["YongHuMingCheng"].ToString() != "")
                    { 
                        strYongHuMingCheng =oData1["YongHuMingCheng"].ToString();
                        strYongHuMingCheng = enc.createDecryptor(strYongHuMingCheng,"","",null);
                    }   
                    if(oData1["DengLuDaiMa"] != System.DBNull.Value && oData1["DengLuDaiMa"].ToString() != "")
                    { 
                        strDengLuDaiMa =oData1["DengLuDaiMa"].ToString();
                        strDengLuDaiMa = enc.createDecryptor(strDengLuDaiMa,"","",null);
                    }   
                    if(oData1["DengLuBieCheng"] != System.DBNull.Value && oData1["DengLuBieCheng"].ToString() != "")
                    { 
                        strDengLuBieCheng =oData1["DengLuBieCheng"].ToString();
                        strDengLuBieCheng = enc.createDecryptor(strDengLuBieCheng,"","",null);
                    }   
                    if(oData1["DengLuJianCheng"] != System.DBNull.Value && oData1["DengLuJianCheng"].ToString() != "")
                    { 
                        strDengLuJianCheng =oData1["DengLuJianCheng"].ToString();
                        strDengLuJianCheng = enc.createDecryptor(strDengLuJianCheng,"","",null);
                    }   
                    if(oData1["YongHuMiMa"] != System.DBNull.Value && oData1["YongHuMiMa"].ToString() != "")
                    { 
                        strYongHuMiMa =oData1["YongHuMiMa"].ToString();
                        strYongHuMiMa = enc.createDecryptor(strYongHuMiMa,"","",null);
                    }   
                    if(oData1["KaiShiRiQi"] != System.DBNull.Value && oData1["KaiShiRiQi"].ToString() != "")
                    { 
                        strKaiShiRiQi =oData1["KaiShiRiQi"].ToString();
                    } 
                    if(oData1["JieShuRiQi"] != System.DBNull.Value && oData1["JieShuRiQi"].ToString() != "")
                    { 
                        strJieShuRiQi =oData1["JieShuRiQi"].ToString();
                    } 
                    if(oData1["DengLuKongZhi"] != System.DBNull.Value && oData1["DengLuKongZhi"].ToString() != "")
                    { 
                        strDengLuKongZhi =oData1["DengLuKongZhi"].ToString();
                    } 
                    if(oData1["MiMaGengGaiRiQi"] != System.DBNull.Value && oData1["MiMaGengGaiRiQi"].ToString() != "")
                    { 
                        strMiMaGengGaiRiQi =oData1["MiMaGengGaiRiQi"].ToString();
                    } 
                    if(oData1["BeiYongZiFu"] != System.DBNull.Value && oData1["BeiYongZiFu"].ToString() != "")
                    { 
                        strBeiYongZiFu =oData1["BeiYongZiFu"].ToString();
                    } 
                    if(oData1["BeiYongZi"] != System.DBNull.Value && oData1["BeiYongZi"].ToString() != "")
                    { 
                        lngBeiYongZi = System.Convert.ToInt64(oData1["BeiYongZi"].ToString());
                    } 
                    if(oData1["BanBenHao"] != System.DBNull.Value && oData1["BanBenHao"].ToString() != "")
                    { 
                        lngBanBenHao = System.Convert.ToInt64(oData1["BanBenHao"].ToString());
                    } 
                    if(oData1["IP"] != System.DBNull.Value && oData1["IP"].ToString() != "")
                    { 
                        strIP =oData1["IP"].ToString();
                    } 
                    if(oData1["WangKaBiaoShi"] != System.DBNull.Value && oData1["WangKaBiaoShi"].ToString() != "")
                    { 
                        strWangKaBiaoShi =oData1["WangKaBiaoShi"].ToString();
                    } 
                    if(oData1["DengCuoCiShu"] != System.DBNull.Value && oData1["DengCuoCiShu"].ToString() != "")
                    { 
                        lngDengCuoCiShu = System.Convert.ToInt64(oData1["DengCuoCiShu"].ToString());
                    } 
                    if(oData1["ZuiHouFangWenShiJian"] != System.DBNull.Value && oData1["ZuiHouFangWenShiJian"].ToString() != "")
                    { 
                        strZuiHouFangWenShiJian =oData1["ZuiHouFangWenShiJian"].ToString();
                    } 
                    if(oData1["XinXiFaBuFangWenCiShu"] != System.DBNull.Value && oData1["XinXiFaBuFangWenCiShu"].ToString() != "")
                    { 
                        lngXinXiFaBuFangWenCiShu = System.Convert.ToInt64(oData1["XinXiFaBuFangWenCiShu"].ToString());
                    } 
                    if(oData1["ZiTiDaXiao1"] != System.DBNull.Value && oData1["ZiTiDaXiao1"].ToString() != "")
                    { 
                        lngZiTiDaXiao1 = System.Convert.ToInt64(oData1["ZiTiDaXiao1"].ToString());
                    } 
                    if(oData1["FengGe1"] != System.DBNull.Value && oData1["FengGe1"].ToString() != "")
                    { 
                        lngFengGe1 = System.Convert.ToInt64(oData1["FengGe1"].ToString());
                    } 
                    if(oData1["YanSe1"] != System.DBNull.Value && oData1["YanSe1"].ToString() != "")
                    { 
                        lngYanSe1 = System.Convert.ToInt64(oData1["YanSe1"].ToString());
                    } 
                    if(oData1["ShouYe1"] != System.DBNull.Value && oData1["ShouYe1"].ToString() != "")
                    { 
                        strShouYe1 =oData1["ShouYe1"].ToString();
                    } 
                    if(oData1["MoRenShiJian1"] != System.DBNull.Value && oData1["MoRenShiJian1"].ToString() != "")
                    { 
                        lngMoRenShiJian1 = System.Convert.ToInt64(oData1["MoRenShiJian1"].ToString());
                    } 
                    if(oData1["BiaoDanXianShi1"] != System.DBNull.Value && oData1["BiaoDanXianShi1"].ToString() != "")
                    { 
                        lngBiaoDanXianShi1 = System.Convert.ToInt64(oData1["BiaoDanXianShi1"].ToString());
                    } 
                    if(oData1["MoRenChaXunJiLuShu1"] != System.DBNull.Value && oData1["MoRenChaXunJiLuShu1"].ToString() != "")
                    { 
                        lngMoRenChaXunJiLuShu1 = System.Convert.ToInt64(oData1["MoRenChaXunJiLuShu1"].ToString());
                    } 
                    if(oData1["TanChuSheZhi1"] != System.DBNull.Value && oData1["TanChuSheZhi1"].ToString() != "")
                    { 
                        strTanChuSheZhi1 =oData1["TanChuSheZhi1"].ToString();
                    } 
                    if(oData1["RenYuanDaiMa"] != System.DBNull.Value && oData1["RenYuanDaiMa"].ToString() != "")
                    { 
                        lngRenYuanDaiMa = System.Convert.ToInt64(oData1["RenYuanDaiMa"].ToString());
                    } 
                    if(oData1["DengLuMiMa"] != System.DBNull.Value && oData1["DengLuMiMa"].ToString() != "")
                    { 
                        strDengLuMiMa =oData1["DengLuMiMa"].ToString();
                    } 
                    if(oData1["HanZiDengLu"] != System.DBNull.Value && oData1["HanZiDengLu"].ToString() != "")
                    { 
                        strHanZiDengLu =oData1["HanZiDengLu"].ToString();
                    } 
                    if(oData1["DaiMaDengLu"] != System.DBNull.Value && oData1["DaiMaDengLu"].ToString() != "")
                    { 
                        strDaiMaDengLu =oData1["DaiMaDengLu"].ToString();
                    } 
                    if(oData1["PinYinDengLu"] != System.DBNull.Value && oData1["PinYinDengLu"].ToString() != "")
                    { 
                        strPinYinDengLu =oData1["PinYinDengLu"].ToString();
                    } 
                    if(oData1["DengLuFangShi"] != System.DBNull.Value && oData1["DengLuFangShi"].ToString() != "")
                    { 
                        lngDengLuFangShi = System.Convert.ToInt64(oData1["DengLuFangShi"].ToString());
                    } 
                    if(oData1["BeiJingYanSe1"] != System.DBNull.Value && oData1["BeiJingYanSe1"].ToString() != "")
                    { 
                        strBeiJingYanSe1 =oData1["BeiJingYanSe1"].ToString();
                    } 
                    if(oData1["ShengXiao"] != System.DBNull.Value && oData1["ShengXiao"].ToString() != "")
                    { 
                        lngShengXiao = System.Convert.ToInt64(oData1["ShengXiao"].ToString());
                    } 
                    if(oData1["ChuangKouFengGe1"] != System.DBNull.Value && oData1["ChuangKouFengGe1"].ToString() != "")
                    { 
                        lngChuangKouFengGe1 = System.Convert.ToInt64(oData1["ChuangKouFengGe1"].ToString());
                    } 
                    if(oData1["WangGeXian1"] != System.DBNull.Value && oData1["WangGeXian1"].ToString() != "")
                    { 
                        lngWangGeXian1 = System.Convert.ToInt64(oData1["WangGeXian1"].ToString());
                    } 
                    if(oData1["JieMianYanSe1"] != System.DBNull.Value && oData1["JieMianYanSe1"].ToString() != "")
                    { 
                        lngJieMianYanSe1 = System.Convert.ToInt64(oData1["JieMianYanSe1"].ToString());
                    } 
                    if(oData1["DengLuFengGe1"] != System.DBNull.Value && oData1["DengLuFengGe1"].ToString() != "")
                    { 
                        lngDengLuFengGe1 = System.Convert.ToInt64(oData1["DengLuFengGe1"].ToString());
                    } 
                    if(oData1["ChaXunQiRiQi1"] != System.DBNull.Value && oData1["ChaXunQiRiQi1"].ToString() != "")
                    { 
                        strChaXunQiRiQi1 =oData1["ChaXunQiRiQi1"].ToString();
                    } 
                    if(oData1["QianMingXinXi"] != System.DBNull.Value && oData1["QianMingXinXi"].ToString() != "")
                    { 
                        strQianMingXinXi =oData1["QianMingXinXi"].ToString();
                    } 
                    oData1 = null;
                }
                else
                {
                    // Returning here skips the isNew update, so an instance that was new stays
                    // new.
                    return "该行标识不存在！";
                }
                oDataSet = null;
                
                // Cleared only after a row actually loaded, so SaveData will now reselect by this
                // key and update it in place.
                isNew = false;

                
                return "";
                

            }
            catch(Exception ex)
            {
                return ex.Message.ToString();
            }
            

        }

        /// <summary>
        /// 不提交打开数据的多条记录，在客户类中调用代码必须提交处理数据, 并且对于密码加密后的字段，必须有相应的加密处理过程
        /// </summary>
        /// <param name="tmpRow"></param>
        /// <returns></returns>
        public string OpenData(DataRow tmpRow)
        {
            // Reads a row the caller already has, with no database access. Any column name missing
            // from tmpRow's table makes the indexer throw, and that exception is returned as a
            // message.
            try
            {
                // A null row skips all loading but still falls through to mark the instance as not
                // new and return "".
                if(tmpRow !=null)
                {
                    // Same null-or-empty rule as the query overloads, so values already held stay
                    // put for columns that are empty in tmpRow.
                    if(tmpRow["HangBiaoShi"] != System.DBNull.Value && tmpRow["HangBiaoShi"].ToString() != "")
                    { 
                        lngHangBiaoShi = System.Convert.ToInt64(tmpRow["HangBiaoShi"].ToString());
                    } 
                    if(tmpRow["BiaoShi"] != System.DBNull.Value && tmpRow["BiaoShi"].ToString() != "")
                    { 
                        lngBiaoShi = System.Convert.ToInt64(tmpRow["BiaoShi"].ToString());
                    } 
                    if(tmpRow["XiTongBiaoShi"] != System.DBNull.Value && tmpRow["XiTongBiaoShi"].ToString() != "")
                    { 
                        lngXiTongBiaoShi = System.Convert.ToInt64(tmpRow["XiTongBiaoShi"].ToString());
                    } 
                    if(tmpRow["XiTongMingCheng"] != System.DBNull.Value && tmpRow["XiTongMingCheng"].ToString() != "")
                    { 
                        strXiTongMingCheng =tmpRow["XiTongMingCheng"].ToString();
                    } 
                    // The five protected columns are decrypted here as well. tmpRow must therefore
                    // hold their encrypted text, and a row that already holds plain text would go
                    // through the decryptor again.
                    IEncrypt enc = EncryptFactory.getEncrypt("MMB");
                           


                    if(tmpRow["YongHuMingCheng"] != System.DBNull.Value && tmpRow["YongHuMingCheng"].ToString() != "")
                    { 
                        strYongHuMingCheng =tmpRow["YongHuMingCheng"].ToString();
                        strYongHuMingCheng = enc.createDecryptor(strYongHuMingCheng,"","",null);
                    }   
                    if(tmpRow["DengLuDaiMa"] != System.DBNull.Value && tmpRow["DengLuDaiMa"].ToString() != "")
                    { 
                        strDengLuDaiMa =tmpRow["DengLuDaiMa"].ToString();
                        strDengLuDaiMa = enc.createDecryptor(strDengLuDaiMa,"","",null);
                    }   
                    if(tmpRow["DengLuBieCheng"] != System.DBNull.Value && tmpRow["DengLuBieCheng"].ToString() != "")
                    { 
                        strDengLuBieCheng =tmpRow["DengLuBieCheng"].ToString();
                        strDengLuBieCheng = enc.createDecryptor(strDengLuBieCheng,"","",null);
                    }   
                    if(tmpRow["DengLuJianCheng"] != System.DBNull.Value && tmpRow["DengLuJianCheng"].ToString() != "")
                    { 
                        strDengLuJianCheng =tmpRow["DengLuJianCheng"].ToString();
                        strDengLuJianCheng = enc.createDecryptor(strDengLuJianCheng,"","",null);
                    }   
                    if(tmpRow["YongHuMiMa"] != System.DBNull.Value && tmpRow["YongHuMiMa"].ToString() != "")
                    { 
                        strYongHuMiMa =tmpRow["YongHuMiMa"].ToString();
                        strYongHuMiMa = enc.createDecryptor(strYongHuMiMa,"","",null);
                    }   
                    if(tmpRow["KaiShiRiQi"] != System.DBNull.Value && tmpRow["KaiShiRiQi"].ToString() != "")
                    { 
                        strKaiShiRiQi =tmpRow["KaiShiRiQi"].ToString();
                    } 
                    if(tmpRow["JieShuRiQi"] != System.DBNull.Value && tmpRow["JieShuRiQi"].ToString() != "")
                    { 
                        strJieShuRiQi =tmpRow["JieShuRiQi"].ToString();
                    } 
                    if(tmpRow["DengLuKongZhi"] != System.DBNull.Value && tmpRow["DengLuKongZhi"].ToString() != "")
                    { 
                        strDengLuKongZhi =tmpRow["DengLuKongZhi"].ToString();
                    } 
                    if(tmpRow["MiMaGengGaiRiQi"] != System.DBNull.Value && tmpRow["MiMaGengGaiRiQi"].ToString() != "")
                    { 
                        strMiMaGengGaiRiQi =tmpRow["MiMaGengGaiRiQi"].ToString();
                    } 
                    if(tmpRow["BeiYongZiFu"] != System.DBNull.Value && tmpRow["BeiYongZiFu"].ToString() != "")
                    { 
                        strBeiYongZiFu =tmpRow["BeiYongZiFu"].ToString();
                    } 
                    if(tmpRow["BeiYongZi"] != System.DBNull.Value && tmpRow["BeiYongZi"].ToString() != "")
                    { 
                        lngBeiYongZi = System.Convert.ToInt64(tmpRow["BeiYongZi"].ToString());
                    } 
                    if(tmpRow["BanBenHao"] != System.DBNull.Value && tmpRow["BanBenHao"].ToString() != "")
                    { 
                        lngBanBenHao = System.Convert.ToInt64(tmpRow["BanBenHao"].ToString());
                    } 
                    if(tmpRow["IP"] != System.DBNull.Value && tmpRow["IP"].ToString() != "")
                    { 
                        strIP =tmpRow["IP"].ToString();
                    } 
                    if(tmpRow["WangKaBiaoShi"] != System.DBNull.Value && tmpRow["WangKaBiaoShi"].ToString() != "")
                    { 
                        strWangKaBiaoShi =tmpRow["WangKaBiaoShi"].ToString();
                    } 
                    if(tmpRow["DengCuoCiShu"] != System.DBNull.Value && tmpRow["DengCuoCiShu"].ToString() != "")
                    { 
                        lngDengCuoCiShu = System.Convert.ToInt64(tmpRow["DengCuoCiShu"].ToString());
                    } 
                    if(tmpRow["ZuiHouFangWenShiJian"] != System.DBNull.Value && tmpRow["ZuiHouFangWenShiJian"].ToString() != "")
                    { 
                        strZuiHouFangWenShiJian =tmpRow["ZuiHouFangWenShiJian"].ToString();
                    } 
                    if(tmpRow["XinXiFaBuFangWenCiShu"] != System.DBNull.Value && tmpRow["XinXiFaBuFangWenCiShu"].ToString() != "")
                    { 
                        lngXinXiFaBuFangWenCiShu = System.Convert.ToInt64(tmpRow["XinXiFaBuFangWenCiShu"].ToString());
                    } 
                    if(tmpRow["ZiTiDaXiao1"] != System.DBNull.Value && tmpRow["ZiTiDaXiao1"].ToString() != "")
                    { 
                        lngZiTiDaXiao1 = System.Convert.ToInt64(tmpRow["ZiTiDaXiao1"].ToString());
                    } 
                    if(tmpRow["FengGe1"] != System.DBNull.Value && tmpRow["FengGe1"].ToString() != "")
                    { 
                        lngFengGe1 = System.Convert.ToInt64(tmpRow["FengGe1"].ToString());
                    } 
                    if(tmpRow["YanSe1"] != System.DBNull.Value && tmpRow["YanSe1"].ToString() != "")
                    { 
                        lngYanSe1 = System.Convert.ToInt64(tmpRow["YanSe1"].ToString());
                    } 
                    if(tmpRow["ShouYe1"] != System.DBNull.Value && tmpRow["ShouYe1"].ToString() != "")
                    { 
                        strShouYe1 =tmpRow["ShouYe1"].ToString();
                    } 
                    if(tmpRow["MoRenShiJian1"] != System.DBNull.Value && tmpRow["MoRenShiJian1"].ToString() != "")
                    { 
                        lngMoRenShiJian1 = System.Convert.ToInt64(tmpRow["MoRenShiJian1"].ToString());
                    } 
                    if(tmpRow["BiaoDanXianShi1"] != System.DBNull.Value && tmpRow["BiaoDanXianShi1"].ToString() != "")
                    { 
                        lngBiaoDanXianShi1 = System.Convert.ToInt64(tmpRow["BiaoDanXianShi1"].ToString());
                    } 
                    if(tmpRow["MoRenChaXunJiLuShu1"] != System.DBNull.Value && tmpRow["MoRenChaXunJiLuShu1"].ToString() != "")
                    { 
                        lngMoRenChaXunJiLuShu1 = System.Convert.ToInt64(tmpRow["MoRenChaXunJiLuShu1"].ToString());
                    } 
                    if(tmpRow["TanChuSheZhi1"] != System.DBNull.Value && tmpRow["TanChuSheZhi1"].ToString() != "")
                    { 
                        strTanChuSheZhi1 =tmpRow["TanChuSheZhi1"].ToString();
                    } 
                    if(tmpRow["RenYuanDaiMa"] != System.DBNull.Value && tmpRow["RenYuanDaiMa"].ToString() != "")
                    { 
                        lngRenYuanDaiMa = System.Convert.ToInt64(tmpRow["RenYuanDaiMa"].ToString());
                    } 
                    if(tmpRow["DengLuMiMa"] != System.DBNull.Value && tmpRow["DengLuMiMa"].ToString() != "")
                    { 
                        strDengLuMiMa =tmpRow["DengLuMiMa"].ToString();
                    } 
                    if(tmpRow["HanZiDengLu"] != System.DBNull.Value && tmpRow["HanZiDengLu"].ToString() != "")
                    { 
                        strHanZiDengLu =tmpRow["HanZiDengLu"].ToString();
                    } 
                    if(tmpRow["DaiMaDengLu"] != System.DBNull.Value && tmpRow["DaiMaDengLu"].ToString() != "")
                    { 
                        strDaiMaDengLu =tmpRow["DaiMaDengLu"].ToString();
                    } 
                    if(tmpRow["PinYinDengLu"] != System.DBNull.Value && tmpRow["PinYinDengLu"].ToString() != "")
                    { 
                        strPinYinDengLu =tmpRow["PinYinDengLu"].ToString();
                    } 
                    if(tmpRow["DengLuFangShi"] != System.DBNull.Value && tmpRow["DengLuFangShi"].ToString() != "")
                    { 
                        lngDengLuFangShi = System.Convert.ToInt64(tmpRow["DengLuFangShi"].ToString());
                    } 
                    if(tmpRow["BeiJingYanSe1"] != System.DBNull.Value && tmpRow["BeiJingYanSe1"].ToString() != "")
                    { 
                        strBeiJingYanSe1 =tmpRow["BeiJingYanSe1"].ToString();
                    } 
                    if(tmpRow["ShengXiao"] != System.DBNull.Value && tmpRow["ShengXiao"].ToString() != "")
                    { 
                        lngShengXiao = System.Convert.ToInt64(tmpRow["ShengXiao"].ToString());
                    } 
                    if(tmpRow["ChuangKouFengGe1"] != System.DBNull.Value && tmpRow["ChuangKouFengGe1"].ToString() != "")
                    { 
                        lngChuangKouFengGe1 = System.Convert.ToInt64(tmpRow["ChuangKouFengGe1"].ToString());
                    } 
                    if(tmpRow["WangGeXian1"] != System.DBNull.Value && tmpRow["WangGeXian1"].ToString() != "")
                    { 
                        lngWangGeXian1 = System.Convert.ToInt64(tmpRow["WangGeXian1"].ToString());
                    } 
                    if(tmpRow["JieMianYanSe1"] != System.DBNull.Value && tmpRow["JieMianYanSe1"].ToString() != "")
                    { 
                        lngJieMianYanSe1 = System.Convert.ToInt64(tmpRow["JieMianYanSe1"].ToString());
                    } 
                    if(tmpRow["DengLuFengGe1"] != System.DBNull.Value && tmpRow["DengLuFengGe1"].ToString() != "")
                    { 
                        lngDengLuFengGe1 = System.Convert.ToInt64(tmpRow["DengLuFengGe1"].ToString());
                    } 
                    if(tmpRow["ChaXunQiRiQi1"] != System.DBNull.Value && tmpRow["ChaXunQiRiQi1"].ToString() != "")
                    { 
                        strChaXunQiRiQi1 =tmpRow["ChaXunQiRiQi1"].ToString();
                    } 
                    if(tmpRow["QianMingXinXi"] != System.DBNull.Value && tmpRow["QianMingXinXi"].ToString() != "")
                    { 
                        strQianMingXinXi =tmpRow["QianMingXinXi"].ToString();
                    } 
                }
                
                // The instance is treated as existing even though nothing was read from the
                // database. SaveData will reselect by lngHangBiaoShi and insert with a new key if
                // no such row exists.
                isNew = false;

                
                return "";
                

            }
            catch(Exception ex)
            {
                return ex.Message.ToString();
            }
            

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: It's becomes
        /// It''s. A null value returns null, which string concatenation then treats as empty,
        /// giving ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an INSERT statement but does not run it. Only set fields appear, meaning numbers
        /// other than -1 and non-empty texts, and the five protected fields are embedded exactly as
        /// held, without encryption.
        /// </summary>
        public virtual string InsertSQL()
        {

            string sqlFeild ="";
            string sqlValue ="";
            string sqlSplit ="";
            string sql = "";

            // Unlike the rest of the method, this step reaches the database and runs outside any
            // try. It also changes lngHangBiaoShi, so a second call reuses the same key instead of
            // allocating another.
            if(lngHangBiaoShi == -1)
            {
                CDBBase oDb = new CDBBase(strCurFuWuQiBiaoShi);
                // The allocated key is stored in the field, so UpdateSQL or SaveData called
                // afterwards work with the same HangBiaoShi.
                lngHangBiaoShi = oDb.GetMaxHangBiaoShi("DW_MiMa");
                oDb.DataAccessManage.Close();
                oDb.Clear();
                oDb = null;

            }

            // Only if the allocation also produced -1 is the key column left out of the statement.
            if(lngHangBiaoShi != -1)
            {
                sqlFeild += sqlSplit + "HangBiaoShi";
                sqlValue += sqlSplit + lngHangBiaoShi;
                // sqlSplit starts empty and becomes a comma after the first included column, so
                // neither list gets a leading comma. For example, with only HangBiaoShi 5 and
                // BiaoShi 12 set, the result is " Insert into DW_MiMa (HangBiaoShi,BiaoShi)
                // values(5,12)".
                sqlSplit = ","; 
            } 

            if(lngBiaoShi != -1)
            {
                sqlFeild += sqlSplit + "BiaoShi";
                sqlValue += sqlSplit + lngBiaoShi;
                sqlSplit = ","; 
            } 

            if(lngXiTongBiaoShi != -1)
            {
                sqlFeild += sqlSplit + "XiTongBiaoShi";
                sqlValue += sqlSplit + lngXiTongBiaoShi;
                sqlSplit = ","; 
            } 

            if(strXiTongMingCheng != "")
            {
                sqlFeild += sqlSplit + "XiTongMingCheng";
                // Text values are wrapped in quotes after SqlText has doubled any embedded quote.
                // Numeric values above and below are appended unquoted through Int64 to string
                // conversion.
                sqlValue += sqlSplit + "'" + SqlText(strXiTongMingCheng) + "'";
                sqlSplit = ","; 
            } 

            if(strYongHuMingCheng != "")
            {
                sqlFeild += sqlSplit + "YongHuMingCheng";
                sqlValue += sqlSplit + "'" + SqlText(strYongHuMingCheng) + "'";
                sqlSplit = ","; 
            } 

            if(strDengLuDaiMa != "")
            {
                sqlFeild += sqlSplit + "DengLuDaiMa";
                sqlValue += sqlSplit + "'" + SqlText(strDengLuDaiMa) + "'";
                sqlSplit = ","; 
            } 

            if(strDengLuBieCheng != "")
            {
                sqlFeild += sqlSplit + "DengLuBieCheng";
                sqlValue += sqlSplit + "'" + SqlText(strDengLuBieCheng) + "'";
                sqlSplit = ","; 
            } 

            if(strDengLuJianCheng != "")
            {
                sqlFeild += sqlSplit + "DengLuJianCheng";
                sqlValue += sqlSplit + "'" + SqlText(strDengLuJianCheng) + "'";
                sqlSplit = ","; 
            } 

            if(strYongHuMiMa != "")
            {
                sqlFeild += sqlSplit + "YongHuMiMa";
                // The password goes into the statement exactly as held, so after a load it is the
                // decrypted text. SaveData, by contrast, encrypts this column.
                sqlValue += sqlSplit + "'" + SqlText(strYongHuMiMa) + "'";
                sqlSplit = ","; 
            } 

            if(strKaiShiRiQi != "")
            {
                sqlFeild += sqlSplit + "KaiShiRiQi";
                sqlValue += sqlSplit + "'" + SqlText(strKaiShiRiQi) + "'";
                sqlSplit = ","; 
            } 

            if(strJieShuRiQi != "")
            {
                sqlFeild += sqlSplit + "JieShuRiQi";
                sqlValue += sqlSplit + "'" + SqlText(strJieShuRiQi) + "'";
                sqlSplit = ","; 
            } 

            if(strDengLuKongZhi != "")
            {
                sqlFeild += sqlSplit + "DengLuKongZhi";
                sqlValue += sqlSplit + "'" + SqlText(strDengLuKongZhi) + "'";
                sqlSplit = ","; 
            } 

            if(strMiMaGengGaiRiQi != "")
            {
                sqlFeild += sqlSplit + "MiMaGengGaiRiQi";
                sqlValue += sqlSplit + "'" + SqlText(strMiMaGengGaiRiQi) + "'";
                sqlSplit = ","; 
            } 

            if(strBeiYongZiFu != "")
            {
                sqlFeild += sqlSplit + "BeiYongZiFu";
                sqlValue += sqlSplit + "'" + SqlText(strBeiYongZiFu) + "'";
                sqlSplit = ","; 
            } 

            if(lngBeiYongZi != -1)
            {
                sqlFeild += sqlSplit + "BeiYongZi";
                sqlValue += sqlSplit + lngBeiYongZi;
                sqlSplit = ","; 
            } 

            if(lngBanBenHao != -1)
            {
                sqlFeild += sqlSplit + "BanBenHao";
                sqlValue += sqlSplit + lngBanBenHao;
                sqlSplit = ","; 
            } 

            if(strIP != "")
            {
                sqlFeild += sqlSplit + "IP";
                sqlValue += sqlSplit + "'" + SqlText(strIP) + "'";
                sqlSplit = ","; 
            } 

            if(strWangKaBiaoShi != "")
            {
                sqlFeild += sqlSplit + "WangKaBiaoShi";
                sqlValue += sqlSplit + "'" + SqlText(strWangKaBiaoShi) + "'";
                sqlSplit = ","; 
            } 

            if(lngDengCuoCiShu != -1)
            {
                sqlFeild += sqlSplit + "DengCuoCiShu";
                sqlValue += sqlSplit + lngDengCuoCiShu;
                sqlSplit = ","; 
            } 

            if(strZuiHouFangWenShiJian != "")
            {
                sqlFeild += sqlSplit + "ZuiHouFangWenShiJian";
                sqlValue += sqlSplit + "'" + SqlText(strZuiHouFangWenShiJian) + "'";
                sqlSplit = ","; 
            } 

            if(lngXinXiFaBuFangWenCiShu != -1)
            {
                sqlFeild += sqlSplit + "XinXiFaBuFangWenCiShu";
                sqlValue += sqlSplit + lngXinXiFaBuFangWenCiShu;
                sqlSplit = ","; 
            } 

            if(lngZiTiDaXiao1 != -1)
            {
                sqlFeild += sqlSplit + "ZiTiDaXiao1";
                sqlValue += sqlSplit + lngZiTiDaXiao1;
                sqlSplit = ","; 
            } 

            if(lngFengGe1 != -1)
            {
                sqlFeild += sqlSplit + "FengGe1";
                sqlValue += sqlSplit + lngFengGe1;
                sqlSplit = ","; 
            } 

            if(lngYanSe1 != -1)
            {
                sqlFeild += sqlSplit + "YanSe1";
                sqlValue += sqlSplit + lngYanSe1;
                sqlSplit = ","; 
            } 

            if(strShouYe1 != "")
            {
                sqlFeild += sqlSplit + "ShouYe1";
                sqlValue += sqlSplit + "'" + SqlText(strShouYe1) + "'";
                sqlSplit = ","; 
            } 

            if(lngMoRenShiJian1 != -1)
            {
                sqlFeild += sqlSplit + "MoRenShiJian1";
                sqlValue += sqlSplit + lngMoRenShiJian1;
                sqlSplit = ","; 
            } 

            if(lngBiaoDanXianShi1 != -1)
            {
                sqlFeild += sqlSplit + "BiaoDanXianShi1";
                sqlValue += sqlSplit + lngBiaoDanXianShi1;
                sqlSplit = ","; 
            } 

            if(lngMoRenChaXunJiLuShu1 != -1)
            {
                sqlFeild += sqlSplit + "MoRenChaXunJiLuShu1";
                sqlValue += sqlSplit + lngMoRenChaXunJiLuShu1;
                sqlSplit = ","; 
            } 

            if(strTanChuSheZhi1 != "")
            {
                sqlFeild += sqlSplit + "TanChuSheZhi1";
                sqlValue += sqlSplit + "'" + SqlText(strTanChuSheZhi1) + "'";
                sqlSplit = ","; 
            } 

            if(lngRenYuanDaiMa != -1)
            {
                sqlFeild += sqlSplit + "RenYuanDaiMa";
                sqlValue += sqlSplit + lngRenYuanDaiMa;
                sqlSplit = ","; 
            } 

            if(strDengLuMiMa != "")
            {
                sqlFeild += sqlSplit + "DengLuMiMa";
                sqlValue += sqlSplit + "'" + SqlText(strDengLuMiMa) + "'";
                sqlSplit = ","; 
            } 

            if(strHanZiDengLu != "")
            {
                sqlFeild += sqlSplit + "HanZiDengLu";
                sqlValue += sqlSplit + "'" + SqlText(strHanZiDengLu) + "'";
                sqlSplit = ","; 
            } 

            if(strDaiMaDengLu != "")
            {
                sqlFeild += sqlSplit + "DaiMaDengLu";
                sqlValue += sqlSplit + "'" + SqlText(strDaiMaDengLu) + "'";
                sqlSplit = ","; 
            } 

            if(strPinYinDengLu != "")
            {
                sqlFeild += sqlSplit + "PinYinDengLu";
                sqlValue += sqlSplit + "'" + SqlText(strPinYinDengLu) + "'";
                sqlSplit = ","; 
            } 

            if(lngDengLuFangShi != -1)
            {
                sqlFeild += sqlSplit + "DengLuFangShi";
                sqlValue += sqlSplit + lngDengLuFangShi;
                sqlSplit = ","; 
            } 

            if(strBeiJingYanSe1 != "")
            {
                sqlFeild += sqlSplit + "BeiJingYanSe1";
                sqlValue += sqlSplit + "'" + SqlText(strBeiJingYanSe1) + "'";
                sqlSplit = ","; 
            } 

            if(lngShengXiao != -1)
            {
                sqlFeild += sqlSplit + "ShengXiao";
                sqlValue += sqlSplit + lngShengXiao;
                sqlSplit = ","; 
            } 

            if(lngChuangKouFengGe1 != -1)
            {
                sqlFeild += sqlSplit + "ChuangKouFengGe1";
                sqlValue += sqlSplit + lngChuangKouFengGe1;
                sqlSplit = ","; 
            } 

            if(lngWangGeXian1 != -1)
            {
                sqlFeild += sqlSplit + "WangGeXian1";
                sqlValue += sqlSplit + lngWangGeXian1;
                sqlSplit = ","; 
            } 

            if(lngJieMianYanSe1 != -1)
            {
                sqlFeild += sqlSplit + "JieMianYanSe1";
                sqlValue += sqlSplit + lngJieMianYanSe1;
                sqlSplit = ","; 
            } 

            if(lngDengLuFengGe1 != -1)
            {
                sqlFeild += sqlSplit + "DengLuFengGe1";
                sqlValue += sqlSplit + lngDengLuFengGe1;
                sqlSplit = ","; 
            } 

            if(strChaXunQiRiQi1 != "")
            {
                sqlFeild += sqlSplit + "ChaXunQiRiQi1";
                sqlValue += sqlSplit + "'" + SqlText(strChaXunQiRiQi1) + "'";
                sqlSplit = ","; 
            } 

            if(strQianMingXinXi != "")
            {
                sqlFeild += sqlSplit + "QianMingXinXi";
                sqlValue += sqlSplit + "'" + SqlText(strQianMingXinXi) + "'";
                sqlSplit = ","; 
            } 

            // If no field at all were set and the key allocation produced -1, both lists would be
            // empty and the text would read "Insert into DW_MiMa () values()".
            sql = " Insert into DW_MiMa (" + sqlFeild + ")";
            sql = sql + " values(" + sqlValue + ")";
            return sql;
        }
         
        /// <summary>
        /// Builds an UPDATE for the row identified by lngHangBiaoShi without running it. Every
        /// column is listed. Empty texts become SQL null, while unset numbers are written as -1, so
        /// this statement overwrites the whole row with the instance's current state.
        /// </summary>
        public virtual string UpdateSQL()
        {

            string sqlsplit ="";
            // Output starts like " update DW_MiMa set
            // HangBiaoShi=5,BiaoShi=12,XiTongBiaoShi=-1,XiTongMingCheng=null,..." for a key of 5,
            // a BiaoShi of 12 and nothing else set.
            string sql = " update DW_MiMa set ";
            sql = sql + sqlsplit + "HangBiaoShi";
            // The key column is set to its own value. The separator is empty only for this first
            // column, and after that it stays a comma.
            sql = sql + "=" + lngHangBiaoShi;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "BiaoShi";
            sql = sql + "=" + lngBiaoShi;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "XiTongBiaoShi";
            sql = sql + "=" + lngXiTongBiaoShi;
            sqlsplit = ","; 

            if(strXiTongMingCheng != "")
            {
                sql = sql + sqlsplit + "XiTongMingCheng";
                sql = sql + "=" +  "'" + SqlText(strXiTongMingCheng) + "'";
                sqlsplit = ","; 
            }
            else
            {
                // Empty text is written as SQL null rather than ''. A round trip through a loader
                // then leaves the field empty again, because loaders skip DBNull.
                sql = sql + sqlsplit + "XiTongMingCheng";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strYongHuMingCheng != "")
            {
                sql = sql + sqlsplit + "YongHuMingCheng";
                sql = sql + "=" +  "'" + SqlText(strYongHuMingCheng) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "YongHuMingCheng";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strDengLuDaiMa != "")
            {
                sql = sql + sqlsplit + "DengLuDaiMa";
                sql = sql + "=" +  "'" + SqlText(strDengLuDaiMa) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "DengLuDaiMa";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strDengLuBieCheng != "")
            {
                sql = sql + sqlsplit + "DengLuBieCheng";
                sql = sql + "=" +  "'" + SqlText(strDengLuBieCheng) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "DengLuBieCheng";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strDengLuJianCheng != "")
            {
                sql = sql + sqlsplit + "DengLuJianCheng";
                sql = sql + "=" +  "'" + SqlText(strDengLuJianCheng) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "DengLuJianCheng";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strYongHuMiMa != "")
            {
                sql = sql + sqlsplit + "YongHuMiMa";
                sql = sql + "=" +  "'" + SqlText(strYongHuMiMa) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "YongHuMiMa";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strKaiShiRiQi != "")
            {
                sql = sql + sqlsplit + "KaiShiRiQi";
                sql = sql + "=" +  "'" + SqlText(strKaiShiRiQi) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "KaiShiRiQi";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strJieShuRiQi != "")
            {
                sql = sql + sqlsplit + "JieShuRiQi";
                sql = sql + "=" +  "'" + SqlText(strJieShuRiQi) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "JieShuRiQi";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strDengLuKongZhi != "")
            {
                sql = sql + sqlsplit + "DengLuKongZhi";
                sql = sql + "=" +  "'" + SqlText(strDengLuKongZhi) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "DengLuKongZhi";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strMiMaGengGaiRiQi != "")
            {
                sql = sql + sqlsplit + "MiMaGengGaiRiQi";
                sql = sql + "=" +  "'" + SqlText(strMiMaGengGaiRiQi) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "MiMaGengGaiRiQi";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strBeiYongZiFu != "")
            {
                sql = sql + sqlsplit + "BeiYongZiFu";
                sql = sql + "=" +  "'" + SqlText(strBeiYongZiFu) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "BeiYongZiFu";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            // Numeric columns have no null branch. An unset field writes BeiYongZi=-1 into the
            // row.
            sql = sql + sqlsplit + "BeiYongZi";
            sql = sql + "=" + lngBeiYongZi;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "BanBenHao";
            sql = sql + "=" + lngBanBenHao;
            sqlsplit = ","; 

            if(strIP != "")
            {
                sql = sql + sqlsplit + "IP";
                sql = sql + "=" +  "'" + SqlText(strIP) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "IP";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strWangKaBiaoShi != "")
            {
                sql = sql + sqlsplit + "WangKaBiaoShi";
                sql = sql + "=" +  "'" + SqlText(strWangKaBiaoShi) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "WangKaBiaoShi";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            sql = sql + sqlsplit + "DengCuoCiShu";
            sql = sql + "=" + lngDengCuoCiShu;
            sqlsplit = ","; 

            if(strZuiHouFangWenShiJian != "")
            {
                sql = sql + sqlsplit + "ZuiHouFangWenShiJian";
                sql = sql + "=" +  "'" + SqlText(strZuiHouFangWenShiJian) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "ZuiHouFangWenShiJian";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            sql = sql + sqlsplit + "XinXiFaBuFangWenCiShu";
            sql = sql + "=" + lngXinXiFaBuFangWenCiShu;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "ZiTiDaXiao1";
            sql = sql + "=" + lngZiTiDaXiao1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "FengGe1";
            sql = sql + "=" + lngFengGe1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "YanSe1";
            sql = sql + "=" + lngYanSe1;
            sqlsplit = ","; 

            if(strShouYe1 != "")
            {
                sql = sql + sqlsplit + "ShouYe1";
                sql = sql + "=" +  "'" + SqlText(strShouYe1) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "ShouYe1";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            sql = sql + sqlsplit + "MoRenShiJian1";
            sql = sql + "=" + lngMoRenShiJian1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "BiaoDanXianShi1";
            sql = sql + "=" + lngBiaoDanXianShi1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "MoRenChaXunJiLuShu1";
            sql = sql + "=" + lngMoRenChaXunJiLuShu1;
            sqlsplit = ","; 

            if(strTanChuSheZhi1 != "")
            {
                sql = sql + sqlsplit + "TanChuSheZhi1";
                sql = sql + "=" +  "'" + SqlText(strTanChuSheZhi1) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "TanChuSheZhi1";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            sql = sql + sqlsplit + "RenYuanDaiMa";
            sql = sql + "=" + lngRenYuanDaiMa;
            sqlsplit = ","; 

            if(strDengLuMiMa != "")
            {
                sql = sql + sqlsplit + "DengLuMiMa";
                sql = sql + "=" +  "'" + SqlText(strDengLuMiMa) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "DengLuMiMa";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strHanZiDengLu != "")
            {
                sql = sql + sqlsplit + "HanZiDengLu";
                sql = sql + "=" +  "'" + SqlText(strHanZiDengLu) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "HanZiDengLu";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strDaiMaDengLu != "")
            {
                sql = sql + sqlsplit + "DaiMaDengLu";
                sql = sql + "=" +  "'" + SqlText(strDaiMaDengLu) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "DaiMaDengLu";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strPinYinDengLu != "")
            {
                sql = sql + sqlsplit + "PinYinDengLu";
                sql = sql + "=" +  "'" + SqlText(strPinYinDengLu) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "PinYinDengLu";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            sql = sql + sqlsplit + "DengLuFangShi";
            sql = sql + "=" + lngDengLuFangShi;
            sqlsplit = ","; 

            if(strBeiJingYanSe1 != "")
            {
                sql = sql + sqlsplit + "BeiJingYanSe1";
                sql = sql + "=" +  "'" + SqlText(strBeiJingYanSe1) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "BeiJingYanSe1";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            sql = sql + sqlsplit + "ShengXiao";
            sql = sql + "=" + lngShengXiao;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "ChuangKouFengGe1";
            sql = sql + "=" + lngChuangKouFengGe1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "WangGeXian1";
            sql = sql + "=" + lngWangGeXian1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "JieMianYanSe1";
            sql = sql + "=" + lngJieMianYanSe1;
            sqlsplit = ","; 

            sql = sql + sqlsplit + "DengLuFengGe1";
            sql = sql + "=" + lngDengLuFengGe1;
            sqlsplit = ","; 

            if(strChaXunQiRiQi1 != "")
            {
                sql = sql + sqlsplit + "ChaXunQiRiQi1";
                sql = sql + "=" +  "'" + SqlText(strChaXunQiRiQi1) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "ChaXunQiRiQi1";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            if(strQianMingXinXi != "")
            {
                sql = sql + sqlsplit + "QianMingXinXi";
                sql = sql + "=" +  "'" + SqlText(strQianMingXinXi) + "'";
                sqlsplit = ","; 
            }
            else
            {
                sql = sql + sqlsplit + "QianMingXinXi";
                sql = sql + "=null";
                sqlsplit = ","; 
            }

            

            // With lngHangBiaoShi still -1, the WHERE clause reads HangBiaoShi=-1. This method
            // never allocates a key.
            sql = sql + " where HangBiaoShi=" + lngHangBiaoShi;
            return sql;
        }

        /// <summary>
        /// Writes the instance back through a DataSet. It either reselects the existing row by
        /// HangBiaoShi or starts from an empty result, fills the row column by column, encrypts the
        /// five protected fields, and passes the DataSet to UpdateDataSet. It returns "" on success
        /// or the exception message.
        /// </summary>
        public string SaveData()
        {
            try
            {
                DataSet oDataSet;
                string sSql ="";
                // isNew chooses the starting point. New instances query with WHERE 1=2, which
                // yields the column layout with no rows, so the code below always adds a new row
                // for them.
                if(isNew)
                {
                    sSql = "SELECT HangBiaoShi,BiaoShi,XiTongBiaoShi,XiTongMingCheng,YongHuMingCheng,DengLuDaiMa,DengLuBieCheng,DengLuJianCheng,YongHuMiMa,KaiShiRiQi,JieShuRiQi,DengLuKongZhi,MiMaGengGaiRiQi,BeiYongZiFu,BeiYongZi,BanBenHao,IP,WangKaBiaoShi,DengCuoCiShu,ZuiHouFangWenShiJian,XinXiFaBuFangWenCiShu,ZiTiDaXiao1,FengGe1,YanSe1,ShouYe1,MoRenShiJian1,BiaoDanXianShi1,MoRenChaXunJiLuShu1,TanChuSheZhi1,RenYuanDaiMa,DengLuMiMa,HanZiDengLu,DaiMaDengLu,PinYinDengLu,DengLuFangShi,BeiJingYanSe1,ShengXiao,ChuangKouFengGe1,WangGeXian1,JieMianYanSe1,DengLuFengGe1,ChaXunQiRiQi1,QianMingXinXi FROM DW_MiMa WHERE 1=2 ";
                }
                else
                {
                    // An existing instance reselects its own row. If that row has since
                    // disappeared, the count check below treats the save as an insert with a new
                    // key.
                    sSql = "SELECT HangBiaoShi,BiaoShi,XiTongBiaoShi,XiTongMingCheng,YongHuMingCheng,DengLuDaiMa,DengLuBieCheng,DengLuJianCheng,YongHuMiMa,KaiShiRiQi,JieShuRiQi,DengLuKongZhi,MiMaGengGaiRiQi,BeiYongZiFu,BeiYongZi,BanBenHao,IP,WangKaBiaoShi,DengCuoCiShu,ZuiHouFangWenShiJian,XinXiFaBuFangWenCiShu,ZiTiDaXiao1,FengGe1,YanSe1,ShouYe1,MoRenShiJian1,BiaoDanXianShi1,MoRenChaXunJiLuShu1,TanChuSheZhi1,RenYuanDaiMa,DengLuMiMa,HanZiDengLu,DaiMaDengLu,PinYinDengLu,DengLuFangShi,BeiJingYanSe1,ShengXiao,ChuangKouFengGe1,WangGeXian1,JieMianYanSe1,DengLuFengGe1,ChaXunQiRiQi1,QianMingXinXi FROM DW_MiMa WHERE HangBiaoShi=" + lngHangBiaoShi.ToString();
                }

                CDBBase oDb = new CDBBase(strCurFuWuQiBiaoShi);

                oDb.DataAccessManage.Open();

                oDataSet = oDb.DataAccessManage.ExecuteDataset(sSql, "DW_MiMa");

                DataRow oData1 = null;
                // Zero rows, whether new or missing, triggers key allocation and a detached new
                // row. Otherwise the first returned row is updated in place.
                if(oDataSet.Tables[0].Rows.Count<1)
                {
                    // Any HangBiaoShi held by a new instance is replaced here, which is why
                    // setting the HangBiaoShi property alone does not make SaveData target an
                    // existing row.
                    lngHangBiaoShi = oDb.GetMaxHangBiaoShi("DW_MiMa");
                    oData1 = oDataSet.Tables[0].NewRow();

                }
                else
                {
                    oData1 = oDataSet.Tables[0].Rows[0];
                }

                // Every column is assigned as text and left to the DataTable column types to
                // convert. An Int64 of -1 is stored as "-1", and empty strings are written as
                // empty strings except for the three columns handled separately below.
                oData1["HangBiaoShi"] =  lngHangBiaoShi.ToString();
                oData1["BiaoShi"] =  lngBiaoShi.ToString();
                oData1["XiTongBiaoShi"] =  lngXiTongBiaoShi.ToString();
                oData1["XiTongMingCheng"] =  strXiTongMingCheng.ToString();

                // The same encryptor is used for all five protected columns, so what the loaders
                // decrypt and what this method encrypts stay paired.
                IEncrypt enc = EncryptFactory.getEncrypt("MMB");
                       

                // Each protected field is encrypted even when empty. The stored value for an empty
                // name is whatever the encryptor returns for "".
                oData1["YongHuMingCheng"] = enc.createEncryptor(strYongHuMingCheng,"","");

                oData1["DengLuDaiMa"] = enc.createEncryptor(strDengLuDaiMa,"","");

                oData1["DengLuBieCheng"] = enc.createEncryptor(strDengLuBieCheng,"","");

                oData1["DengLuJianCheng"] = enc.createEncryptor(strDengLuJianCheng,"","");

                // The password is encrypted before storage, so the loaders decrypt it into
                // strYongHuMiMa.
                oData1["YongHuMiMa"] = enc.createEncryptor(strYongHuMiMa,"","");

                oData1["KaiShiRiQi"] =  strKaiShiRiQi.ToString();
                oData1["JieShuRiQi"] =  strJieShuRiQi.ToString();
                oData1["DengLuKongZhi"] =  strDengLuKongZhi.ToString();
                // Empty or null becomes DBNull for this column and for ZuiHouFangWenShiJian and
                // ChaXunQiRiQi1, so the column receives a database null instead of an empty
                // string. Other text fields have no null guard, and a null set through a property
                // makes its ToString call throw, which the catch returns as a message.
                if(strMiMaGengGaiRiQi == "" || strMiMaGengGaiRiQi == null)
                    oData1["MiMaGengGaiRiQi"] = System.DBNull.Value;
                else
                    oData1["MiMaGengGaiRiQi"] =  strMiMaGengGaiRiQi.ToString();
                // No null guard here: a BeiYongZiFu set to null through its property throws
                // NullReferenceException on ToString.
                oData1["BeiYongZiFu"] =  strBeiYongZiFu.ToString();
                oData1["BeiYongZi"] =  lngBeiYongZi.ToString();
                oData1["BanBenHao"] =  lngBanBenHao.ToString();
                oData1["IP"] =  strIP.ToString();
                oData1["WangKaBiaoShi"] =  strWangKaBiaoShi.ToString();
                oData1["DengCuoCiShu"] =  lngDengCuoCiShu.ToString();
                if(strZuiHouFangWenShiJian == "" || strZuiHouFangWenShiJian == null)
                    oData1["ZuiHouFangWenShiJian"] = System.DBNull.Value;
                else
                    oData1["ZuiHouFangWenShiJian"] =  strZuiHouFangWenShiJian.ToString();
                oData1["XinXiFaBuFangWenCiShu"] =  lngXinXiFaBuFangWenCiShu.ToString();
                oData1["ZiTiDaXiao1"] =  lngZiTiDaXiao1.ToString();
                oData1["FengGe1"] =  lngFengGe1.ToString();
                oData1["YanSe1"] =  lngYanSe1.ToString();
                oData1["ShouYe1"] =  strShouYe1.ToString();
                oData1["MoRenShiJian1"] =  lngMoRenShiJian1.ToString();
                oData1["BiaoDanXianShi1"] =  lngBiaoDanXianShi1.ToString();
                oData1["MoRenChaXunJiLuShu1"] =  lngMoRenChaXunJiLuShu1.ToString();
                oData1["TanChuSheZhi1"] =  strTanChuSheZhi1.ToString();
                oData1["RenYuanDaiMa"] =  lngRenYuanDaiMa.ToString();
                oData1["DengLuMiMa"] =  strDengLuMiMa.ToString();
                oData1["HanZiDengLu"] =  strHanZiDengLu.ToString();
                oData1["DaiMaDengLu"] =  strDaiMaDengLu.ToString();
                oData1["PinYinDengLu"] =  strPinYinDengLu.ToString();
                oData1["DengLuFangShi"] =  lngDengLuFangShi.ToString();
                oData1["BeiJingYanSe1"] =  strBeiJingYanSe1.ToString();
                oData1["ShengXiao"] =  lngShengXiao.ToString();
                oData1["ChuangKouFengGe1"] =  lngChuangKouFengGe1.ToString();
                oData1["WangGeXian1"] =  lngWangGeXian1.ToString();
                oData1["JieMianYanSe1"] =  lngJieMianYanSe1.ToString();
                oData1["DengLuFengGe1"] =  lngDengLuFengGe1.ToString();
                if(strChaXunQiRiQi1 == "" || strChaXunQiRiQi1 == null)
                    oData1["ChaXunQiRiQi1"] = System.DBNull.Value;
                else
                    oData1["ChaXunQiRiQi1"] =  strChaXunQiRiQi1.ToString();
                oData1["QianMingXinXi"] =  strQianMingXinXi.ToString();


                // A row created by NewRow is detached until it is added. A reselected row is
                // already attached and only needs its changed values.
                if(oData1.RowState == DataRowState.Detached)
                {
                    oDataSet.Tables[0].Rows.Add(oData1);
                }
                // The DataSet and its table name are passed to the data access layer, so the added
                // or modified row reaches DW_MiMa in this call.
                oDb.DataAccessManage.UpdateDataSet(oDataSet, oDataSet.Tables[0].TableName, oDataSet.Tables[0].TableName);
                // Cleared only after the write call returns. An exception before this point leaves
                // isNew as it was.
                isNew = false;

                   
                oDb.DataAccessManage.Close();
                oDb.Clear();
                oDb = null; 
                return "";

            }
            catch (Exception ex)
            {
                
                // Exceptions from any step, including the query, key allocation, encryption and
                // the write itself, come back as the message text.
                return ex.Message.ToString();
            }

        }

        /// <summary>
        /// Deletes one row by key inside a transaction. It returns "" on success, a fixed Chinese
        /// message for an empty argument, or the exception message after a rollback.
        /// </summary>
        public string DeleteData(string asHangBiaoShi)
        {
            CDBBase oDb = new CDBBase(strCurFuWuQiBiaoShi);

            try
            {
                string sSql ="";
                // Only the exact empty string is rejected here. Whitespace such as "  " passes
                // this test and then fails in Convert.ToInt64, ending in the catch with a
                // rollback.
                if(asHangBiaoShi == "")
                    return "传入的不是有效的权限标识串！";
                oDb.DataAccessManage.Open();

                // The transaction wraps a single statement, and it also gives the catch block a
                // transaction to roll back when parsing or execution fails.
                oDb.DataAccessManage.BeginTransaction();
                
                // The key is trimmed and parsed, so the SQL receives a plain integer. For example,
                // " 007 " becomes HangBiaoShi =7. Deleting a key that does not exist affects no
                // rows and still returns "".
                sSql = "DELETE FROM DW_MiMa  WHERE HangBiaoShi =" + System.Convert.ToInt64(asHangBiaoShi.ToString().Trim());
                
                oDb.DataAccessManage.ExecuteNonQuery(sSql);
                                     
                // Commit and close happen only on the success path. The catch branch below rolls
                // back and closes instead.
                oDb.DataAccessManage.CommitTransaction();

                oDb.DataAccessManage.Close();
                oDb.Clear();
                oDb = null;
                return "";


            }
            catch(Exception ex)
            {
                // The rollback runs after a failure that occurred after BeginTransaction.
                oDb.DataAccessManage.RollBackTransaction();
                oDb.DataAccessManage.Close();
                oDb.Clear();
                oDb = null;
                return ex.Message;
            }


        }   

        /// <summary>
        /// Deletes several rows in one statement and one transaction. Either every listed key is
        /// parsed and the DELETE runs, or a parse or database error rolls back and returns the
        /// message.
        /// </summary>
        public string DeleteDatas(string HangBiaoShis)
        {
            CDBBase oDb = new CDBBase(strCurFuWuQiBiaoShi);

            try
            {
                string sSql ="";
                // Only the exact empty string is rejected. A lone comma or spaces pass this test
                // and then fail during parsing.
                if(HangBiaoShis == "")
                    return "传入的不是有效的权限标识串！";
                oDb.DataAccessManage.Open();

                oDb.DataAccessManage.BeginTransaction();
                
                // Splits on commas only. An empty element, as in "1,,2", makes Convert.ToInt64("")
                // throw, which rolls the whole call back, so nothing is deleted.
                string[] ids = HangBiaoShis.Split(',');
                // Each element is replaced by its parsed and reformatted value. For example, " 3,
                // 07 ,12" becomes "3","7","12", so the IN list receives plain integers only.
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = System.Convert.ToInt64(ids[i].Trim()).ToString();
                // The list above gives "DELETE FROM DW_MiMa  WHERE HangBiaoShi in (3,7,12)".
                // Duplicate keys are allowed and simply repeat inside the IN list.
                sSql = "DELETE FROM DW_MiMa  WHERE HangBiaoShi in (" + string.Join(",", ids) + ")";
                
                oDb.DataAccessManage.ExecuteNonQuery(sSql);
                                     
                oDb.DataAccessManage.CommitTransaction();

                oDb.DataAccessManage.Close();
                oDb.Clear();
                oDb = null;
                return "";


            }
            catch(Exception ex)
            {
                // Any parse failure happens before ExecuteNonQuery. The rollback therefore ends a
                // transaction in which no delete was issued, and a failure during execution is
                // undone the same way.
                oDb.DataAccessManage.RollBackTransaction();
                oDb.DataAccessManage.Close();
                oDb.Clear();
                oDb = null;
                return ex.Message;
            }


        }   

    }
}
