/*
 * Moves scale data between in-memory lists and the database, and packs one PLU record into a byte
 * buffer with fixed offsets. SaleImport and Import walk PublicDefine.SaleList and
 * PublicDefine.PluList, build each INSERT by string concatenation and post the rows one at a time
 * inside one transaction on the shared DB instance, reporting progress through OnPosition.
 * GetPluList goes the other way and refills PublicDefine.PluList from a DataTable. ToHex
 * serialises a single PLUClass into a caller-supplied array. The static fields pos, size, isstop
 * and SQLCMD are shared by both import methods, so two imports running at once would overwrite
 * each other's counters and SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace velveRex.Class
{
    public class PLUImportFromU
    {
        /// <summary>
        /// 進度產生事件
        /// </summary>
        public static OnEventPosition OnPosition = null;
        /// <summary>
        /// Total number of items in the list being imported, passed as the second argument to
        /// OnPosition.
        /// </summary>
        static int size;
        /// <summary>
        /// Count of items handled so far. It is incremented before each item is processed, so the
        /// first callback receives 1 and the last receives size.
        /// </summary>
        static int pos;
        /// <summary>
        /// Passed by ref to OnPosition. A handler that sets it to true makes the running import
        /// loop break after the current item.
        /// </summary>
        static bool isstop = false;
        /// <summary>
        /// Shared database helper. Both imports begin, roll back and commit their transaction on
        /// its DataLayer1.
        /// </summary>
        static DbClass DB = new DbClass();
        /// <summary>
        /// Shared buffer for the statement being built. Each step overwrites it before use.
        /// </summary>
        static string SQLCMD = "";
        #region SaleImport
        /// <summary>
        /// 交易資訊資料匯入
        /// </summary>
        public static void SaleImport()
        {
            // With an empty list no transaction is opened and nothing is written.
            if (PublicDefine.SaleList.Count > 0)
            {
                // The transaction is started outside the try, so every insert and the final delete
                // below run inside it.
                DB.DataLayer1.BeginTransaction();
                try
                {
                    #region work
                    pos = 0;//位置計數器
                    size = PublicDefine.SaleList.Count;//總數量
                    DataTable dt = new DataTable();
                    IList<string> FailCrc = new List<string>();
                    foreach (SaleClass SaleCls in PublicDefine.SaleList)
                    {
                        pos++;
                        // Records with weightpcs of 0 are skipped entirely: they are not checked,
                        // not inserted and trigger no progress callback, although pos still counts
                        // them.
                        if (SaleCls.weightpcs != 0)
                        {
                            // Looks in hPA902CYM for a row with the same SaleTime and CRC. The
                            // time is formatted with SQLInfo.DateTimeFormat so the text matches
                            // the stored value.
                            SQLCMD = "SELECT * FROM hPA902CYM WHERE SaleTime=" + PublicDefine.QuotedStr(SaleCls.saletime.ToString(PublicDefine.SQLInfo.DateTimeFormat))
                                + " AND CRC=" + SaleCls.crc;

                            dt = DB.ReadRowsDataTable(SQLCMD);//讀取交易記錄檢察CRC是否已存在
                            if (dt.Rows.Count > 0)//交易記錄已存在
                            {
                                for (int rr = 0; rr < dt.Rows.Count; rr++)
                                {
                                    // Collects the first column of each matching row. These values
                                    // are later compared with the CRC column of aPA902CYM in the
                                    // DELETE after the loop.
                                    FailCrc.Add(dt.Rows[rr][0].ToString());//保存失敗CRC 主鍵
                                }
                            }

                            // The sale row is inserted even when a match was found above, and the
                            // matching rows are removed afterwards by the DELETE. Weightpcs, Code
                            // and ScaleNo are quoted as text. Discount, ispcsflag, isback and crc
                            // are concatenated unquoted.
                            SQLCMD = "INSERT INTO aPA902CYM(SaleTime,lfCode,OrgPrice,Price,OrgSumPrice,SumPrice,Weightpcs,Tare,Code,ScaleNo,DiscountPrice,ispcsflag,isback,CRC)"
                             + " VALUES("
                             + PublicDefine.QuotedStr(SaleCls.saletime.ToString(PublicDefine.SQLInfo.DateTimeFormat)) + ","//SaleTime
                             + (string.IsNullOrEmpty(SaleCls.lfcode.ToString()) ? PublicDefine.NullInt : SaleCls.lfcode.ToString()) + ","//lfCode
                             + (string.IsNullOrEmpty(SaleCls.orgprice.ToString()) ? PublicDefine.NullInt : SaleCls.orgprice.ToString()) + ","//OrgPrice
                             + (string.IsNullOrEmpty(SaleCls.price.ToString()) ? PublicDefine.NullInt : SaleCls.price.ToString()) + ","//Price
                             + (string.IsNullOrEmpty(SaleCls.orgsumprice.ToString()) ? PublicDefine.NullInt : SaleCls.orgsumprice.ToString()) + ","//OrgSumPrice
                             + (string.IsNullOrEmpty(SaleCls.sumprice.ToString()) ? PublicDefine.NullInt : SaleCls.sumprice.ToString()) + ","//SumPrice
                             + PublicDefine.QuotedStr(SaleCls.weightpcs.ToString()) + ","//Weightpcs
                             + (string.IsNullOrEmpty(SaleCls.tare.ToString()) ? PublicDefine.NullInt : SaleCls.tare.ToString()) + ","//Tare
                             + PublicDefine.QuotedStr(SaleCls.code.ToString()) + ","//Code
                             + PublicDefine.QuotedStr(SaleCls.scaleno.ToString()) + ","//ScaleNo
                             + SaleCls.discount + ","//DiscountPrice
                             + SaleCls.ispcsflag + ","//ispcsflag
                             + SaleCls.isback + ","//isback
                             + SaleCls.crc//CRC
                             + ")";

                            bool PostOK = DB.PostRow(SQLCMD) > 0;

                            // Progress is reported after each inserted sale, and the stop flag is
                            // checked right after the handler returns.
                            if (OnPosition != null) OnPosition(pos, size, ref isstop);
                            if (isstop) break;
                        }
                    }

                    // Builds an IN list from the collected values. For example, FailCrc
                    // {"101","205"} becomes "DELETE FROM aPA902CYM WHERE CRC IN(101,205)", with
                    // Substring removing the trailing comma.
                    SQLCMD = "DELETE FROM aPA902CYM WHERE CRC IN(";
                    if (FailCrc.ToArray<string>().Count() > 0)
                    {
                        foreach (string crc in FailCrc.ToArray<string>())
                        {
                            SQLCMD = SQLCMD + crc + ",";
                        }
                        SQLCMD = SQLCMD.Substring(0, SQLCMD.Length - 1);
                    }
                    SQLCMD = SQLCMD + ")";
                    // Runs after the loop in the same transaction, including when the loop ended
                    // early through isstop.
                    DB.DeleteRows(SQLCMD);
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure in the inserts or the delete rolls back the transaction and
                    // shows the exception text to the user.
                    DB.DataLayer1.RollbackTransaction();
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // This call sits in finally, so it runs after both the normal path and the
                    // rollback path.
                    DB.DataLayer1.CommitTransaction();
                }
            }
        }
        #endregion
        #region Import
        /// <summary>
        /// PLU商品資料匯入
        /// </summary>
        public static void Import()
        {
            // With an empty PLU list the tables are left untouched and no transaction is opened.
            if (PublicDefine.PluList.Count > 0)
            {
                DB.DataLayer1.BeginTransaction();
                try
                {
                    #region work
                    pos = 0;//位置計數器
                    size = PublicDefine.PluList.Count;//總數量

                    // Empties hPA903CH and hPA904CH and drops two indexes inside the transaction
                    // before any insert. An exception here skips every insert.
                    DB.DeleteRows("DELETE FROM hPA903CH");
                    DB.DeleteRows("DELETE FROM hPA904CH");
                    DB.PostRows("DROP INDEX aPA903CH_lfCode");
                    DB.PostRows("DROP INDEX aPA904CH_sLfCode");
                    foreach (PLUClass PluCls in PublicDefine.PluList)
                    {
                        pos++;
                        // Values must stay in the same order as the 37 listed columns. Null code,
                        // barcode, name1 and name2 become empty quoted strings. Created and
                        // modified both receive the current local time. vailddate is quoted while
                        // packagedate and saledate are not. limtmaxprice feeds the limitprice
                        // column and group feeds groupno.
                        SQLCMD = "INSERT INTO aPA903CH(lfcode,code,barcode,dept,name1,name2,price,pricetype,barcode1,barcode2,packagedate,vailddate,saledate,created,modified,label1,label2,unitweight,overprice,ingredients,othermsg,discount,tareweight,icetbl,limitprice,printVailddate,printPackagedate,printPackagetime,printSaledate,printSaletime,overdiscountCheck,fixweight,tareidx,tarechk,fixprice,groupno,ishour)"
                                   + " VALUES("
                                   + (string.IsNullOrEmpty(PluCls.lfcode.ToString()) ? PublicDefine.NullInt : PluCls.lfcode.ToString()) + ","
                                   + PublicDefine.QuotedStr(PluCls.code == null ? "" : PluCls.code.ToString()) + ","
                                   + PublicDefine.QuotedStr(PluCls.barcode == null ? "" : PluCls.barcode.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.dept.ToString()) ? PublicDefine.NullInt : PluCls.dept.ToString()) + ","
                                   + PublicDefine.QuotedStr(PluCls.name1 == null ? "" : PluCls.name1.ToString()) + ","
                                   + PublicDefine.QuotedStr(PluCls.name2 == null ? "" : PluCls.name2.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.price.ToString()) ? PublicDefine.NullInt : PluCls.price.ToString()) + ","
                                   + PluCls.pricetype.ToString() + ","
                                   + (string.IsNullOrEmpty(PluCls.barcode1.ToString()) ? PublicDefine.NullInt : PluCls.barcode1.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.barcode2.ToString()) ? PublicDefine.NullInt : PluCls.barcode2.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.packagedate.ToString()) ? PublicDefine.NullInt : PluCls.packagedate.ToString()) + ","
                                   + PublicDefine.QuotedStr(PluCls.vailddate.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.saledate.ToString()) ? PublicDefine.NullInt : PluCls.saledate.ToString()) + ","
                                   + PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ","
                                   + PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ","
                                   + (string.IsNullOrEmpty(PluCls.label1.ToString()) ? PublicDefine.NullInt : PluCls.label1.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.label2.ToString()) ? PublicDefine.NullInt : PluCls.label2.ToString()) + ","
                                   + PluCls.unitweight.ToString() + ","
                                   + PluCls.overprice.ToString() + ","
                                   + PluCls.ingredients.ToString() + ","
                                   + PluCls.othermsg.ToString() + ","
                                   + PluCls.discount.ToString() + ","
                                   + (string.IsNullOrEmpty(PluCls.tareweight.ToString()) ? PublicDefine.NullInt : PluCls.tareweight.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.icetbl.ToString()) ? PublicDefine.NullInt : PluCls.icetbl.ToString()) + ","
                                   + (string.IsNullOrEmpty(PluCls.limtmaxprice.ToString()) ? PublicDefine.NullInt : PluCls.limtmaxprice.ToString()) + ","
                                   + PluCls.printvailddate.ToString() + ","
                                   + PluCls.printpackagedate.ToString() + ","
                                   + PluCls.printpackagetime.ToString() + ","
                                   + PluCls.printsaledate.ToString() + ","
                                   + PluCls.printsaletime.ToString() + ","
                                   + PluCls.overdiscountcheck.ToString() + ","
                                   + PluCls.fixweight.ToString() + ","
                                   + PluCls.tareidx.ToString() + ","
                                   + PluCls.tarechk.ToString() + ","
                                   + PluCls.fixprice.ToString() + ","
                                   + PluCls.group.ToString() + ","
                                   + PluCls.ishour.ToString() + ")";

                        bool PostOK = DB.PostRow(SQLCMD) > 0;

                        // Only records with a nonzero lfcode report progress or can stop the loop.
                        // A record with lfcode 0 is still inserted, but no callback fires for it.
                        if (!string.IsNullOrEmpty(PluCls.lfcode.ToString().Trim()) && PluCls.lfcode != 0)
                        {
                            if (OnPosition != null) OnPosition(pos, size, ref isstop);
                            if (isstop) break;
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    DB.DataLayer1.RollbackTransaction();
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    DB.DataLayer1.CommitTransaction();
                }
            }
        }
        #endregion
        #region ToHex
        /// <summary>
        /// PLU轉成Hex資料格式
        /// </summary>
        /// <param name="p">uPLU class資料</param>
        /// <returns>成功失敗</returns>
        public static bool ToHex(PLUClass p, ref byte[] bArr)
        {
            bool OK = false;
            try
            {
                int r = 0;
                // Zeroes the whole buffer first, so any bytes a field does not fill, plus the
                // reserved gap, stay 0. The layout ends at offset 220. A shorter buffer makes an
                // Array.Copy throw, and the method then returns false.
                Array.Clear(bArr, 0, bArr.Length);

                byte[] byteTemp = new byte[3];
                // lfcode goes at offset 0 in a 3-byte slot. Each field advances r by its fixed
                // slot width, whatever length the encoder returned.
                byteTemp = ScaleConverter.BcdStrByteArr(p.lfcode.ToString());//uPLU.lfcode
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 3;

                byteTemp = new byte[16];
                // code goes at offset 3 in a 16-byte slot, encoded with the system's default ANSI
                // code page. A null code makes GetBytes throw, so the method returns false.
                byteTemp = System.Text.Encoding.Default.GetBytes(p.code);//uPLU.code
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 16;

                byteTemp = new byte[20];
                // barcode goes at offset 19 in a 20-byte slot.
                byteTemp = System.Text.Encoding.Default.GetBytes(p.barcode);//uPLU.barcode
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 20;

                byteTemp = new byte[1];
                // dept goes at offset 39 and group at offset 40, one byte each.
                byteTemp[0] = ScaleConverter.Int2Byte(p.dept);//uPLU.dept
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.group);//uPLU.group
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[60];
                // name1 goes at offset 41 and name2 at offset 101, each in a 60-byte slot.
                byteTemp = System.Text.Encoding.Default.GetBytes(p.name1);//uPLU.name1
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 60;

                byteTemp = new byte[60];
                byteTemp = System.Text.Encoding.Default.GetBytes(p.name2);//uPLU.name2
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 60;

                byteTemp = new byte[6];
                // price goes at offset 161 and orgprice at offset 167, each in a 6-byte slot.
                byteTemp = ScaleConverter.PByteArr(p.price.ToString());//uPLU.price
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 6;

                byteTemp = new byte[6];
                byteTemp = ScaleConverter.PByteArr(p.orgprice.ToString());//uPLU.rorg_prc
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 6;

                byteTemp = new byte[1];
                // packagetype goes at offset 173, barcode1 at 174 and barcode2 at 175.
                byteTemp[0] = ScaleConverter.Int2Byte(p.packagetype);//uPLU.packagetype
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.barcode1);//uPLU.barcode1
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.barcode2);//uPLU.barcode2
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[2];
                // packagedate goes at offset 176 as a 16-bit value, then vailddate at 178 and
                // saledate at 180. A value above 32767 makes short.Parse throw, so the method
                // returns false.
                byteTemp = ScaleConverter.SmallToMaxType(BitConverter.GetBytes(short.Parse(p.packagedate.ToString())));//uPLU.packagedate
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 2;

                byteTemp = new byte[2];
                byteTemp = ScaleConverter.SmallToMaxType(BitConverter.GetBytes(short.Parse(p.vailddate.ToString())));//uPLU.vailddate
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 2;

                byteTemp = new byte[2];
                byteTemp = ScaleConverter.SmallToMaxType(BitConverter.GetBytes(short.Parse(p.saledate.ToString())));//uPLU.saledate
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 2;

                byteTemp = new byte[1];
                // label1 goes at offset 182, label2 at 183 and unitweight at 184.
                byteTemp[0] = ScaleConverter.Int2Byte(p.label1);//uPLU.label1
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.label2);//uPLU.label2
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.unitweight);//uPLU.unitweight
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                // Packs eight 0/1 options into the flag byte at offset 185, one bit each from 0x1
                // to 0x80. For example, overprice = 1 and discount = 1 give 0x09. Any value other
                // than 1 leaves its bit clear.
                byte b = 0;
                if (p.overprice == 1) b = ScaleConverter.Int2Byte(b | 0x1);
                if (p.ingredients == 1) b = ScaleConverter.Int2Byte(b | 0x2);
                if (p.othermsg == 1) b = ScaleConverter.Int2Byte(b | 0x4);
                if (p.discount == 1) b = ScaleConverter.Int2Byte(b | 0x8);
                if (p.printvailddate == 1) b = ScaleConverter.Int2Byte(b | 0x10);
                if (p.printpackagedate == 1) b = ScaleConverter.Int2Byte(b | 0x20);
                if (p.printsaledate == 1) b = ScaleConverter.Int2Byte(b | 0x40);
                if (p.overdiscountcheck == 1) b = ScaleConverter.Int2Byte(b | 0x80);
                bArr[r] = b;
                r = r + 1;

                // The second flag byte, at offset 186, holds tarechk in bit 0x1 and ishour in bit
                // 0x4. No other bit is set here.
                b = 0;
                if (p.tarechk == 1) b = System.Convert.ToByte(b | 0x1);
                if (p.ishour == 1) b = System.Convert.ToByte(b | 0x4);
                bArr[r] = b;
                r = r + 1;

                // Skips offsets 187 and 188, which keep the zeros written by Array.Clear.
                r = r + 2;


                byteTemp = new byte[6];
                // tareweight goes at offset 189 in a 6-byte slot.
                byteTemp = ScaleConverter.TByteArr(p.tareweight.ToString());//uPLU.tareweight
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 6;

                byteTemp = new byte[2];
                // icetbl is scaled by 100, rounded and stored as 16 bits at offset 195. For
                // example, 1.5 becomes 150.
                byteTemp = ScaleConverter.SmallToMaxType(BitConverter.GetBytes((short)Math.Round(p.icetbl * 100)));//uPLU.icetbl
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 2;

                byteTemp = new byte[1];
                // tax1 to tax4 go at offsets 197 to 200, one byte each.
                byteTemp[0] = ScaleConverter.Int2Byte(p.tax1);//uPLU.tax1
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.tax2);//uPLU.tax2
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.tax3);//uPLU.tax3
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[1];
                byteTemp[0] = ScaleConverter.Int2Byte(p.tax4);//uPLU.tax4
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[6];
                // limtmaxprice goes at offset 201 and fixweight at offset 207, each in a 6-byte
                // slot.
                byteTemp = ScaleConverter.PByteArr(p.limtmaxprice.ToString());//uPLU.limtmaxprice
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 6;

                byteTemp = new byte[6];
                byteTemp = ScaleConverter.TByteArr(p.fixweight.ToString());//uPLU.fixweight
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 6;

                byteTemp = new byte[1];
                // tareidx goes at offset 213.
                byteTemp[0] = ScaleConverter.Int2Byte(p.tareidx);//uPLU.tareidx
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);
                r = r + 1;

                byteTemp = new byte[6];
                // fixprice goes at offset 214 and ends the record at offset 220, so r is not
                // advanced afterwards.
                byteTemp = ScaleConverter.PByteArr(p.fixprice.ToString());//uPLU.fixprice
                Array.Copy(byteTemp, 0, bArr, r, byteTemp.Length);

                // Set only when every field above was written without an exception.
                OK = true;
            }
            catch (System.Exception)
            {
                // On any failure the caller gets false, and bArr may hold a partly written record.
                OK = false;
            }
            return OK;
        }
        #endregion
        #region GetPluList
        /// <summary>
        /// 帶入資料表取得PLUList資料
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool GetPluList(DataTable dt)
        {
            // The list is cleared before reading, so rows from an earlier load never mix with the
            // new ones.
            PublicDefine.PluList.Clear();//清空
            bool OK = false;
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    PLUClass Plu = new PLUClass();
                    DataRow dr = dt.Rows[i];
                    // Each value is read through ToString and then converted. A DBNull or empty
                    // cell gives an empty string, which makes Convert throw, and that fails the
                    // whole load.
                    Plu.lfcode = Convert.ToInt32(dr["lfCode"].ToString());
                    Plu.code = dr["Code"].ToString();
                    Plu.dept = Convert.ToInt32(dr["dept"].ToString());
                    Plu.name1 = dr["name1"].ToString();
                    Plu.name2 = dr["name2"].ToString();
                    Plu.barcode = dr["barcode"].ToString();
                    Plu.price = Convert.ToDouble(dr["price"].ToString());
                    Plu.pricetype = Convert.ToInt32(dr["pricetype"].ToString());
                    Plu.barcode1 = Convert.ToInt32(dr["barcode1"].ToString());
                    Plu.barcode2 = Convert.ToInt32(dr["barcode2"].ToString());
                    Plu.packagedate = Convert.ToInt32(dr["packagedate"].ToString());
                    Plu.vailddate = Convert.ToInt32(dr["vailddate"].ToString());
                    Plu.saledate = Convert.ToInt32(dr["saledate"].ToString());
                    Plu.label1 = Convert.ToInt32(dr["label1"].ToString());
                    Plu.label2 = Convert.ToInt32(dr["label2"].ToString());
                    Plu.unitweight = Convert.ToInt32(dr["unitweight"].ToString());
                    Plu.overprice = Convert.ToByte(dr["overprice"].ToString());
                    Plu.printvailddate = Convert.ToByte(dr["printvailddate"].ToString());
                    Plu.printpackagedate = Convert.ToByte(dr["printpackagedate"].ToString());
                    Plu.printpackagetime = Convert.ToByte(dr["printpackagetime"].ToString());
                    Plu.printsaledate = Convert.ToByte(dr["printsaledate"].ToString());
                    Plu.printsaletime = Convert.ToByte(dr["printsaletime"].ToString());
                    Plu.tareweight = Convert.ToDouble(dr["tareweight"].ToString());
                    Plu.icetbl = Convert.ToDouble(dr["icetbl"].ToString());
                    Plu.ishour = Convert.ToInt32(dr["ishour"].ToString());
                    // Some column names differ from the property names: limitprice feeds
                    // limtmaxprice, tareindex feeds tareidx and groupno feeds group.
                    Plu.limtmaxprice = Convert.ToDouble(dr["limitprice"].ToString());
                    Plu.overdiscountcheck = Convert.ToInt32(dr["overdiscountCheck"].ToString());
                    Plu.fixweight = Convert.ToDouble(dr["fixweight"].ToString());
                    Plu.tareidx = Convert.ToInt32(dr["tareindex"].ToString());
                    Plu.tarechk = Convert.ToInt32(dr["tarechk"].ToString());
                    // pcsvalue is always 0 here and is not read from the table.
                    Plu.pcsvalue = 0;
                    Plu.fixprice = Convert.ToDouble(dr["fixprice"].ToString());
                    Plu.ingredients = Convert.ToInt32(dr["ingredients"].ToString());
                    Plu.othermsg = Convert.ToInt32(dr["othermsg"].ToString());
                    Plu.discount = Convert.ToInt32(dr["discount"].ToString());
                    Plu.overprice = Convert.ToInt32(dr["overprice"].ToString());
                    Plu.group = Convert.ToInt32(dr["groupno"].ToString());
                    // tracemsg is the only field that accepts an empty cell, which it turns into
                    // 0.
                    Plu.tracemsg = string.IsNullOrEmpty(dr["tracemsg"].ToString()) ? 0 : Convert.ToInt32(dr["tracemsg"].ToString());

                    PublicDefine.PluList.Add(Plu);
                }
                OK = true;
            }
            catch
            {
                // After any failure the list is emptied again, so callers see either a complete
                // list with true or an empty list with false.
                PublicDefine.PluList.Clear();
            }
            return OK;
        }
        #endregion
    }
}
