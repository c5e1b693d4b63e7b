/*
 * Imports rows from a delimited or fixed-width text file, or from the first sheet of an Excel
 * workbook, into a database table, using a list of field mappings that says which source column
 * feeds which table column. The mappings are built by LoadDb, either from a DATAFORMAT row set or
 * from a DataTable's columns. ImportFormText then empties the target table and feeds each source
 * line to WriteToDB inside one transaction on FDb.DataLayer1. WriteToDB first copies each line's
 * columns into the mappings' FieldValue, then builds and posts one INSERT statement. FieldValue is
 * overwritten row by row, so every call reads and changes the same shared mapping state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

using DAL;

namespace velveRex.Class
{
    /// <summary>
    /// Each element maps one table column (FieldName, FieldType) to a 1-based source column
    /// (ExteriorFieldIndex), with FieldValue acting as both the default and the per-row working
    /// value.
    /// </summary>
    public class FieldItems : List<FieldItem>
    {
        private string FCaption = "";
        private int FDb_type = 0;
        private DbClass FDb = new DbClass();
        private ExpressionsManager FExpressions = new ExpressionsManager();
        private string FExt = "";
        private int FHeaderLines = 0;
        private int FId = 0;
        /// <summary>
        /// Stored as an int and cast to char when splitting, so 9 means tab; the fixed-width
        /// conversion always joins with tab, so that path only splits correctly when this is 9.
        /// </summary>
        private int FSplitterChar = 0;
        /// <summary>
        /// Table that ImportFormText empties and WriteToDB inserts into; it is concatenated
        /// straight into the SQL text.
        /// </summary>
        private string FTableName = "ITEMIMPORTMASTER";
        private UnitWeightItems FUnitWeightItems = new UnitWeightItems();
        /// <summary>
        /// Progress callback taking the current record number, the total and a ref cancel flag;
        /// setting the flag to true stops the import loop.
        /// </summary>
        public OnEventPosition OnPosition = null;

        public string TableName { get { return FTableName; } set { FTableName = value; } }

        /// <summary>
        /// Appends a mapping without checking for duplicates; list order later sets the column
        /// order of the INSERT.
        /// </summary>
        public void AddFieldItem(int fieldindex, string fieldname, int exteriorfieldindex, string exteriorfieldname, ExpressionsOption expressions, string fieldvalue, string fieldtype, string replacevalue)
        {
            FieldItem fi = new FieldItem();
            fi.FieldIndex = fieldindex;
            fi.FieldName = fieldname;
            fi.ExteriorFieldIndex = exteriorfieldindex;
            fi.ExteriorFieldName = exteriorfieldname;
            fi.Expressions = expressions;
            fi.FieldValue = fieldvalue;
            fi.FieldType = fieldtype;
            fi.ReplaceValue = replacevalue;

            this.Add(fi);
        }

        /// <summary>
        /// Returns the record unchanged when it contains "Customer_ID" or a comma after position 0;
        /// otherwise it slices it into fixed-width fields joined by tabs.
        /// </summary>
        private string ConvertFromTextExport(string RecordString)
        {
            if (RecordString.IndexOf("Customer_ID") > 0)  /* export from link*/
                return RecordString;

            if (RecordString.IndexOf(",") > 0)  /* export from link*/
                return RecordString;
            else
            {
                // 18 byte widths totalling 125 bytes; a record whose encoded length is shorter
                // than that makes the copy below index past the end and throw.
                int[] arrayInt = { 4, 37, 7, 11, 3, 9, 2, 3, 7, 4, 2, 7, 3, 4, 4, 10, 4, 4 };
                string strResult = "";
                int intStart = 0;

                // Slicing works on bytes of the system default encoding rather than on chars, so
                // widths count bytes, and a multi-byte character counts once for each of its
                // bytes.
                byte[] mByte = Encoding.Default.GetBytes(RecordString);

                for (int it = 0; it < arrayInt.Length; it++)
                {
                    int intLength = arrayInt[it];
                    byte[] subByte = new byte[intLength];
                    for (int i = 0; i < intLength; i++)
                    {
                        subByte[i] = mByte[intStart + i];
                    }
                    intStart += intLength;

                    // Each field is trimmed and followed by a tab; e.g. widths 4 and 37 over "AB
                    // " and "XYZ..." give "AB\tXYZ\t...", and the final tab is cut below.
                    strResult += Encoding.Default.GetString(subByte).Trim() + '\t';
                }
                string strReturn = strResult.Substring(0, strResult.Length - 1); /* bo dau tab cuoi cung*/
                return strReturn;
            }
        }

        public void ImportFormText(string filename, DataTypeOption ext = DataTypeOption.dtoText)
        {
            bool Cancel = false;
            int IL = 0;
            bool isTelriLinToridasi = false;

            FUnitWeightItems.Load();

            // A .DAT or .TXT extension turns on the fixed-width conversion and the special
            // ITEM_CODE, MAG_FLAG and ITEM_WEIGHT handling in WriteToDB; the name must be at least
            // 3 characters long.
            if ((filename.Substring(filename.Length - 3, 3).ToUpper() == "DAT") || (filename.Substring(filename.Length - 3, 3).ToUpper() == "TXT"))
            {
                isTelriLinToridasi = true;
            }

            switch (ext)
            {
                case DataTypeOption.dtoText:
                    using (StreamReader sr = new StreamReader(filename, Encoding.Default))
                    {
                        IL = 0;
                        Cancel = false;
                        // Splitting on '\r' alone leaves the '\n' of a CRLF pair at the start of
                        // each following record, which is stripped below.
                        string[] strRecords = sr.ReadToEnd().Split('\r');

                        // All the deletes and inserts for this file run inside one transaction.
                        FDb.DataLayer1.BeginTransaction();
                        try
                        {
                            
                            // Importing into the default master table also empties three related
                            // tables first.
                            if (FTableName == "ITEMIMPORTMASTER")  /* Xoa tai hang 02.02.2015 */
                            {
                                FDb.PostRows("Delete from PICKINGMASTER");
                                FDb.PostRows("Delete from RECVCHECKMASTER");
                                FDb.PostRows("Delete from PICKCHECKMASTER");
                            }
                               
                            
                            FDb.PostRows("Delete from " + FTableName); /* Kill current data */
                            
                            // Starts after FHeaderLines records, so those leading lines are
                            // skipped as headers.
                            for (int il = FHeaderLines; il < strRecords.Length; il++)
                            {
                                /* check if Cancel  = true then exit for */
                                IL = il;
                                string StrLine = strRecords[il];
                                // For CRLF text the '\n' sits at index 0, so a start of 1 and a
                                // length of Length-1 take exactly the rest of the line.
                                if (StrLine.IndexOf('\n') >= 0)
                                    StrLine = StrLine.Substring(StrLine.IndexOf('\n') + 1, StrLine.Length - 1);

                                if (StrLine != "")
                                {
                                    // Progress is reported, and cancel checked, only for rows
                                    // whose insert returned 1; blank lines and failed rows advance
                                    // silently.
                                    if (WriteToDB(StrLine, isTelriLinToridasi) == 1)
                                    {
                                        if ((OnPosition != null))
                                        {
                                            OnPosition(il + 1, strRecords.Length, ref Cancel);
                                            if (Cancel == true)
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error at record No : " + IL.ToString() + " : " + ex.Message.ToString());
                            FDb.DataLayer1.RollbackTransaction();
                        }
                        finally
                        {
                            FDb.DataLayer1.CommitTransaction();
                        }

                    }
                    break;
                case DataTypeOption.dtoExcel:
                    Cancel = false;
                    FDb.DataLayer1.BeginTransaction();
                    try
                    {
                        
                        if (FTableName == "ITEMIMPORTMASTER") /* Xoa tai hang 02.02.2015 */
                        {
                            FDb.PostRows("Delete from PICKINGMASTER");
                            FDb.PostRows("Delete from RECVCHECKMASTER");
                            FDb.PostRows("Delete from PICKCHECKMASTER");
                        }

                        FDb.PostRows("Delete from " + FTableName); /* Kill current data */
                        // Reads the whole first sheet; when ReadExcelDataSet returns null,
                        // indexing Tables throws and control goes to the catch below.
                        DataTable excelTable = this.ReadExcelDataSet(filename).Tables[0];
                        for (int it = FHeaderLines; it < excelTable.Rows.Count; it++)
                        {
                            string StrLine = "";
                            for (int tt = 0; tt < excelTable.Columns.Count; tt++)
                            {
                                // Every cell gets a trailing separator, e.g. cells "A" and "B"
                                // with SplitterChar 9 give "A\tB\t", so the split yields one extra
                                // empty entry that no 1-based mapping within the column count
                                // reaches.
                                StrLine += excelTable.Rows[it][tt].ToString() + (char)SplitterChar;
                            }

                            // Rows whose first cell is empty are skipped and not counted for
                            // progress.
                            if (StrLine.Split((char)SplitterChar)[0] != "")
                            {
                                // Unlike the text path, progress here is reported whether or not
                                // the insert succeeded.
                                WriteToDB(StrLine, isTelriLinToridasi);
                                if ((OnPosition != null))
                                {
                                    OnPosition(it + 1, excelTable.Rows.Count, ref Cancel);
                                    if (Cancel == true)
                                        break;
                                }
                            }

                        }
                    }
                    catch
                    {
                        FDb.DataLayer1.RollbackTransaction();
                    }
                    finally
                    {
                        FDb.DataLayer1.CommitTransaction();
                    }
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Compares the trimmed, upper-cased FieldName against Name exactly as given, so callers
        /// must pass an upper-case name; the first match wins, and null means no match.
        /// </summary>
        private FieldItem FieldItemByName(string Name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                FieldItem fItem = this[i];
                if (fItem.FieldName.Trim().ToUpper() == Name)
                    return fItem;
            }
            return null;
        }

        /// <summary>
        /// Returns the result of PostRow for the built INSERT, or 0 after showing a message when
        /// any step throws, for example a non-numeric ITEM_CODE in fixed-width mode.
        /// </summary>
        private int WriteToDB(string Row, bool isTelriLinToridasi)
        {
            try
            {
                string fieldType;
                int index;
                FieldItem fItem;

                string strSQL = " insert into " + FTableName + " (";

                string strRecord;

                if (isTelriLinToridasi == true)
                {
                    strRecord = ConvertFromTextExport(Row);
                }
                else
                {
                    strRecord = Row;
                }
                // ExteriorFieldIndex is 1-based into this array; 0 or any value past its length
                // leaves the mapping's configured FieldValue in place.
                string[] strFiles = strRecord.Split((char)SplitterChar);

                for (index = 0; index < this.Count; index++)
                {
                    fItem = this[index];
                    fieldType = fItem.FieldType.Trim();
                    switch (fieldType)
                    {
                        // An empty case falls through, so System.String is handled the same as
                        // NVarChar2.
                        case "System.String":

                        case "NVarChar2":
                            if (fItem.FieldValue.Trim() == "")
                                fItem.FieldValue = " ";  // default blank

                            break;

                        case "System.Decimal":
                            if (fItem.FieldValue.Trim() == "")
                                fItem.FieldValue = "";  // default blank

                            break;

                        case "Numeric":
                            // Blank numeric values become "0" before the copy step; a blank source
                            // column still overwrites this with "" below.
                            if (fItem.FieldValue.Trim() == "")
                                fItem.FieldValue = "0";  // default 0

                            break;

                        case "System.DateTime":

                            DateTime dtResult;
                            string dtValue = fItem.FieldValue;
                            // A blank or missing date column falls back to FieldValue, which after
                            // the first row holds the previous row's formatted date, so blank
                            // dates repeat the last value.
                            if (fItem.ExteriorFieldIndex > 0 && fItem.ExteriorFieldIndex <= strFiles.Length && strFiles[fItem.ExteriorFieldIndex - 1].Trim() != "")
                                dtValue = strFiles[fItem.ExteriorFieldIndex - 1].Trim();
                            try
                            {
                                dtResult = Convert.ToDateTime(dtValue);
                            }
                            catch
                            {
                                // Unparsable dates become the current local time rather than
                                // failing the row.
                                dtResult = DateTime.Now;
                            }
                            // Builds year-month-day hour:minute without zero padding, e.g.
                            // 2015-02-02 09:05 becomes "2015-2-2 9:5"; seconds are dropped.
                            fItem.FieldValue = string.Format("{0}{1}", dtResult.Year.ToString(), "-") +
                                               string.Format("{0}{1}", dtResult.Month.ToString(), "-") +
                                               string.Format("{0}", dtResult.Day.ToString()) +
                                               " " +
                                               string.Format("{0}", dtResult.Hour.ToString()) + ":" +
                                               string.Format("{0}", dtResult.Minute.ToString());
                            // Skips the generic copy step, since the date column was already read
                            // above.
                            continue;

                        default:
                            break;
                    }

                    if (fItem.ExteriorFieldIndex > 0 && fItem.ExteriorFieldIndex <= strFiles.Length)  /* 不正なポジションを防止 */
                    {
                        string scope = strFiles[fItem.ExteriorFieldIndex - 1];
                        // Overwrites unless the source is blank and the current value is exactly
                        // one space, so blank columns give "" for most types but keep " " for
                        // string defaults.
                        if (scope.Trim() != "" || fItem.FieldValue != (" "))
                        {
                            fItem.FieldValue = scope.Trim();
                        }
                    }/* そうでない場合、何もアクションはありません　*/
                }


                // Column names are emitted in list order; the value loop below must walk the same
                // order so the names and values line up.
                for (index = 0; index < this.Count; index++)  /* fields*/
                {
                    strSQL = strSQL + this[index].FieldName + ",";
                }

                strSQL = strSQL.Substring(0, strSQL.Length - 1) + ")" + " values ( ";

                for (index = 0; index < Count; index++)
                {
                    /* now values */
                    fItem = this[index];
                    fieldType = fItem.FieldType.Trim();

                    switch (fieldType)
                    {
                        case "System.Decimal":
                        case "System.DateTime":
                            // Decimal and DateTime values are always wrapped by QuotedStr, even
                            // when empty.
                            strSQL += PublicDefine.QuotedStr(fItem.FieldValue.ToString()) + ",";
                            break;

                        default:
                            if (fItem.FieldName.Trim().ToUpper() == TableConstant.ITEM_CODE)
                            {
                                if (isTelriLinToridasi == true)
                                {
                                    // In fixed-width mode the code is divided by 100, e.g. "12345"
                                    // is inserted as 123.45.
                                    strSQL += (Convert.ToDecimal(fItem.FieldValue.ToString()) / 100).ToString() + ",";
                                }
                                else
                                {
                                    strSQL += fItem.FieldValue.ToString() + ",";
                                }
                            }
                            else if (fItem.FieldName.Trim().ToUpper() == TableConstant.MAG_FLAG && !string.IsNullOrEmpty(fItem.ReplaceValue.Trim()))
                            {
                                // With a ReplaceValue set, the flag becomes 0 when the value
                                // equals it exactly (case-sensitive) and 1 otherwise.
                                if (string.Equals(fItem.FieldValue, fItem.ReplaceValue))
                                    strSQL += 0 + ",";
                                else
                                    strSQL += 1 + ",";
                            }
                            else if (fItem.FieldName.Trim().ToUpper() == TableConstant.MAG_FLAG && isTelriLinToridasi == true)
                            {
                                int indexUnit = 0;

                                // Looks up the unit caption case-insensitively in the loaded unit
                                // list and inserts that entry's Id.
                                for (indexUnit = 0; indexUnit < FUnitWeightItems.Count; indexUnit++)
                                {
                                    if (FUnitWeightItems[indexUnit].Caption.ToUpper() == fItem.FieldValue.ToString().ToUpper())
                                    {
                                        strSQL += FUnitWeightItems[indexUnit].Id.ToString() + ",";
                                        break;
                                    }
                                }
                                // The loop only ends with indexUnit equal to Count when nothing
                                // matched; the raw value is then inserted unquoted.
                                if (indexUnit >= FUnitWeightItems.Count)
                                {
                                    strSQL += fItem.FieldValue.ToString() + ",";
                                }
                            }
                            else if (fItem.FieldName.Trim().ToUpper() == TableConstant.ITEM_WEIGHT)
                            {
                                if (isTelriLinToridasi == true)
                                {
                                    string strTempValue = "0";
                                    // Reads MAG_FLAG's value left by the copy step above, which is
                                    // the raw unit text and not the Id inserted for it.
                                    FieldItem unitItem = FieldItemByName(TableConstant.MAG_FLAG);
                                    if (unitItem != null)
                                    {
                                        // Only the exact spellings "Kg" and "KG" give 1; any other
                                        // unit, or a missing MAG_FLAG mapping, gives 0, and the
                                        // weight's own value is ignored.
                                        if (unitItem.FieldValue == "Kg" || unitItem.FieldValue == "KG")
                                            strTempValue = "1";
                                    }
                                    strSQL += strTempValue + ",";
                                }
                                else
                                {
                                    strSQL += fItem.FieldValue.ToString() + ",";
                                }
                            }
                            else
                            {
                                string itemValue = fItem.FieldValue.ToString();
                                if (itemValue.Trim() == "")
                                    itemValue = " ";  // default blank
                                // Only string types are quoted; other types are inserted as raw
                                // text, and a blank becomes a single space.
                                if (fieldType == "System.String" || fieldType == "NVarChar2")
                                    itemValue = PublicDefine.QuotedStr(itemValue);
                                strSQL += itemValue + ",";
                            }
                            break;
                    }
                }


                // Drops the last comma and closes the values list.
                strSQL = strSQL.Substring(0, strSQL.Length - 1) + ") ";

                return FDb.PostRow(strSQL);
            }
            catch (Exception E)
            {
                MessageBox.Show("Import row error : " + E.Message);
                return 0;
            }
        }  /* WriteToDB */

        /// <summary>
        /// Finds a mapping by its FieldIndex value, not by list position; it returns the first
        /// match, or null when none matches.
        /// </summary>
        public FieldItem IndexOf(int FieldIndex)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].FieldIndex == FieldIndex)
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// Opens the workbook through Excel only to learn the first sheet's name (Sheets is
        /// 1-based), then reads that sheet's data through OleDb.
        /// </summary>
        private DataSet ReadExcelDataSet(string filename)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                if (excel == null)
                {
                    return null;
                }
                excel.Visible = false;
                Microsoft.Office.Interop.Excel.Workbook ww = excel.Workbooks.Open(
                    filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                string ss1 = ((Microsoft.Office.Interop.Excel.Worksheet)ww.Sheets[1]).Name;
                ww.Close();
                excel.Quit();

                excel = null;
                string strCon;

                if (Path.GetExtension(filename).ToUpper() == ".XLSX")
                {
                    // HDR=No makes the first sheet row a data row, which is why HeaderLines is
                    // applied to the table; IMEX=1 asks the driver to read mixed-type columns as
                    // text.
                    strCon = @"provider=Microsoft.ACE.OLEDB.12.0;data source=" + filename + @";Extended Properties=""Excel 12.0;HDR=No;IMEX=1""";
                }
                else
                {
                    strCon = @"provider=microsoft.jet.oledb.4.0;data source=" + filename + @";Extended Properties=""Excel 8.0;HDR=No;IMEX=1""";
                }

                OleDbConnection mycon = new OleDbConnection(strCon);

                try
                {
                    mycon.Open();
                }
                catch
                {
                    // When the first provider cannot open the file, it retries once with the ACE
                    // provider before giving up with null.
                    strCon = @"provider=Microsoft.ACE.OLEDB.12.0;data source=" + filename + @";Extended Properties=""Excel 12.0;HDR=No;IMEX=1""";
                    mycon = new OleDbConnection(strCon);
                    try
                    {
                        mycon.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return null;
                    }
                }

                // Sheet names are addressed as [name$]; the filled table takes the sheet name and
                // is the only table in the set.
                OleDbDataAdapter mycom = new OleDbDataAdapter("select * from [" + ss1 + "$]", mycon);
                DataSet ds = new DataSet();

                mycom.Fill(ds, ss1);
                mycon.Close();
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excel file import error : " + ex.Message, "Item Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        /// <summary>
        /// Appends one mapping for each column without clearing the list; ExteriorFieldIndex 0
        /// means no source column is copied, and the CLR type name such as "System.String" matches
        /// the cases in WriteToDB.
        /// </summary>
        public void LoadDb(DataTable dt) // load from DataTable in Database
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string FieldName = dt.Columns[i].ToString();
                AddFieldItem(i, FieldName, 0, "", ExpressionsOption.eoNull, "", dt.Columns[i].DataType.ToString(), "");
            }
        }

        /// <summary>
        /// Replaces all mappings with the DATAFORMAT rows for this id; with no ORDER BY, the row
        /// order returned by the database sets the INSERT column order.
        /// </summary>
        public void LoadDb(int id)
        {
            Clear();

            DataTable dtMaster = new DataTable();
            dtMaster = FDb.ReadRowsDataTable("select * from DATAFORMAT where ID=" + id.ToString());
            for (int i = 0; i < dtMaster.Rows.Count; i++)
            {
                DataRow dr = dtMaster.Rows[i];
                AddFieldItem(Convert.ToInt32(dr["FIELDINDEX"].ToString()),
                             dr["FIELDNAME"].ToString(),
                             Convert.ToInt32(dr["EXTRIORFIELDINDEX"].ToString()),
                             "",
                             (ExpressionsOption)Convert.ToInt32(dr["EXPRESSION"].ToString()),
                             dr["FIELDVALUE"].ToString(),
                             dr["FIELDTYPE"].ToString(),
                             dr["ReplaceValue"].ToString());
            }
        }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value; }
        }

        public int Db_type
        {
            get { return FDb_type; }
            set { FDb_type = value; }
        }

        public string Ext
        {
            get { return FExt; }
            set { FExt = value; }
        }

        /// <summary>
        /// Number of leading records or sheet rows that both import paths skip.
        /// </summary>
        public int HeaderLines
        {
            get { return FHeaderLines; }
            set { FHeaderLines = value; }
        }

        public int Id
        {
            get { return FId; }
            set { FId = value; }
        }

        /// <summary>
        /// Character code used to split each record, read as a char; the default 0 splits on '\0'.
        /// </summary>
        public int SplitterChar
        {
            get { return FSplitterChar; }
            set { FSplitterChar = value; }
        }

    }
}
