/*
 * Copies records read from a scale into local database tables, with one public method for each
 * record kind. Each method opens a transaction on the shared DbClass and clears the rows that the
 * new batch replaces. It then walks its record set by index with Next(j), builds one INSERT per
 * record as SQL text and posts it. After every posted row the OnProgress event receives ID, the
 * record count, the position reached and whether the insert affected a row, and it can cancel the
 * rest of the batch through its ref flag. Any exception rolls the whole batch back and is
 * swallowed; otherwise the transaction is committed, including after a cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;
using System.Windows.Forms;

using ZALVETRODll;
using zalvetroDevice;

namespace velveRex.Class
{
    /// <summary>
    /// Holds one DbClass for its whole lifetime; every Save method opens and ends its own
    /// transaction on that instance.
    /// </summary>
    public class SavePackageClass
    {
        /// <summary>
        /// Raised after each posted row with (ID, total records, rows done counting from 1, insert
        /// affected a row, ref cancel). Setting the flag to true stops the loop after the current
        /// row, and the delete plus the rows already inserted are still committed. With no handler
        /// attached, a batch cannot be canceled.
        /// </summary>
        public event SavePackageOnProgress OnProgress;
        /// <summary>
        /// Database wrapper shared by all Save methods; each one wraps its DeleteRows and PostRow
        /// calls in BeginTransaction and Commit or Rollback on DataLayer1.
        /// </summary>
        DbClass _db;

        /// <summary>
        /// Creates the DbClass that every Save method uses through _db.
        /// </summary>
        public SavePackageClass()
        {
            _db = new DbClass();
        }

        /// <summary>
        /// Passed unchanged as the first argument of every OnProgress call, so a handler serving
        /// several instances can tell which one is reporting.
        /// </summary>
        public string ID { get; set; }

        public void JiQiSave(TJiQi  ee)
        {
        }

        public void LabelSave(TXcLabel  ee)
        {
        }

        /// <summary>
        /// Replaces the FReport_DT rows of one scale: deletes those whose ScaleID matches, then
        /// inserts one row per record with amount, weight and sale count, tagged with ScaleID. In
        /// the delete, single quotes in ScaleID are doubled and a null becomes empty text, so a
        /// null ScaleID matches rows whose ScaleID is empty.
        /// </summary>
        public void DanReSave(TDanRe  ee, string ScaleID)
        {
            // Set by an OnProgress handler through its ref parameter; true ends the loop early.
            bool isCanceled = false;
            string str = "";
             // Begun before the delete, so the delete and all inserts commit or roll back as one
             // unit.
             _db.DataLayer1.BeginTransaction();
             try
             {
                 _db.DeleteRows("delete from FReport_DT where  ScaleID='" + (ScaleID ?? "").Replace("'", "''") + "'");

                 // Count is read once into i, which is also the total passed to OnProgress; j runs
                 // from 0 to i-1, so an empty set inserts nothing but the delete is still
                 // committed.
                 for (int i = ee.Count, j = 0; j < i; j++)
                 {
                     // Moves ee to record j; the property reads below rely on this call coming
                     // first in each pass.
                     ee.Next(j);

                     str = "insert into FReport_DT(Flu,Amount,weight,Sale,Scaleid)values(";
                     // A column gets null only when the value's text is empty; otherwise the
                     // ToString text goes into the statement unquoted.
                     str = str + (string.IsNullOrEmpty(ee.PluNum.ToString()) ? "null" : ee.PluNum.ToString()) + ",";
                     str = str + (string.IsNullOrEmpty(ee.TotalPrice.ToString()) ? "null" : ee.TotalPrice.ToString()) + ",";
                     str = str + (string.IsNullOrEmpty(ee.WeightPcs.ToString()) ? "null" : ee.WeightPcs.ToString()) + ",";
                     // Sale takes the number of sales; whether the weight counts pieces has no column.
                     str = str + (string.IsNullOrEmpty(ee.SaleTimes.ToString()) ? "null" : ee.SaleTimes.ToString()) + ",";
                     // ScaleID is the only value in this row that goes through QuotedStr.
                     str = str + PublicDefine.QuotedStr(ScaleID);
                     str = str + ")";
                     // flag is true when PostRow reports at least one affected row; an insert that
                     // throws goes to the catch instead and undoes the whole batch.
                     bool flag = _db.PostRow(str) > 0;
                     if (this.OnProgress != null)
                     {
                         // Reports j + 1 so the count starts at 1: with 5 records the handler sees
                         // 1 of 5 after the first insert and 5 of 5 after the last.
                         this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                         if (isCanceled)
                         {
                             // Leaves only the loop; control still reaches the commit below, which
                             // keeps the rows inserted so far.
                             break;
                         }
                     }
                 }

             }
             catch
             {
                 // Any exception, from the delete or from any insert, undoes them all; the
                 // exception is not rethrown and the caller gets no signal.
                 _db.DataLayer1.RollbackTransaction();
                 return;

             }
             // Committed only when the catch above has not rolled back and returned.
             _db.DataLayer1.CommitTransaction();


           
        }

        /// <summary>
        /// Replaces the entire Fmarpro table with the records of ee. It takes no scale ID, so rows
        /// from every earlier batch are removed. Each field goes into the statement as its ToString
        /// text, with no quoting and no null substitution.
        /// </summary>
        public void MarproSave(TMarpro  ee)
        {


            bool isCanceled = false;
            string str = "";
            _db.DataLayer1.BeginTransaction();
            try
            {
                // SQLite has neither TRUNCATE nor MySQL's schema prefix: the table is emptied with DELETE.
                _db.DeleteRows("Delete from Fmarpro");

                for (int i = ee.Count, j = 0; j < i; j++)
                {
                    ee.Next(j);
                    // Nine columns take nine values in this order, so the value lines below must
                    // keep it; grp, for example, receives ee.group.
                    str = "insert into Fmarpro(dept,grp,label1,isdiscount,isprice,barcode,IsPackage,IsQuality,IsRecom)  values(";
                    str = str + ee.dept + ",";
                    str = str + ee.group + ",";
                    str = str + ee.label1 + ",";
                    str = str + ee.Isdiscount + ",";
                    str = str + ee.Isprice + ",";
                    str = str + ee.barcode + ",";
                    str = str + ee.IsPackage + ",";
                    str = str + ee.IsQuality + ",";
                    str = str + ee.IsRecom;
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Also undoes the delete, so Fmarpro keeps its previous contents when any insert
                // fails.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();
        }

        /// <summary>
        /// Adds sale records to FReport and removes the rows they replace. For each record with a
        /// nonzero WeightPcs it first collects the ids of existing rows with the same sale date and
        /// crc, then inserts the new row. The collected ids are deleted only after the loop. Ids
        /// are gathered before each row's own insert, so a record's new row is not among the ids
        /// gathered for that record. Nothing is cleared up front, and the scale comes from each
        /// record's scaleno.
        /// </summary>
        public void UpReSave(TUpRe  ee)
        {
            bool isCanceled = false;
            string str = "";

            // Ids of FReport rows to delete after the loop; a row found by several lookups is
            // added once per lookup.
            IList<string> listID = new List<string>();
            System.Data.DataTable dtID = new System.Data.DataTable();

            _db.DataLayer1.BeginTransaction();
            try
            {
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    // Records with WeightPcs of 0 are skipped, with no lookup, no insert and no
                    // OnProgress call. j + 1 still counts them, so with three records and a zero
                    // in the middle the handler sees positions 1 and 3.
                    if (ee.WeightPcs != 0)
                    {
                    

                        // Sdate is matched against the same "yyyy-MM-dd " text, trailing space
                        // included, that the insert below writes, so a resent record finds the row
                        // written for it before.
                        str = "select id from FReport where Sdate='" + ee.saletime.ToString("yyyy-MM-dd ") + "' and crc='" + ee.crc + "'";
                        dtID = _db.ReadRowsDataTable(str);
                        if (dtID.Rows.Count > 0)
                        {
                            // Every matching id is kept, so all older copies of one record are
                            // removed at the end.
                            for (int ii = 0; ii < dtID.Rows.Count; ii++)
                            {
                                listID.Add(dtID.Rows[ii][0].ToString());
                            }
                        }

                        // One value per column, in the list's order; the record has no label number,
                        // position or Kwd (null), and its total before discount has no column.
                        str = "insert into FReport (FLU,Sdate,Stime,Barcode,ItemPrice,ItemPrice2,SaleMoney,SaleNumber,tareweight,Labelno,Pos,ScaleId,Kwd,Discount,IsPrice,IsBack,crc)values(";
                        str = str + (string.IsNullOrEmpty(ee.lfCode.ToString()) ? "null" : ee.lfCode.ToString()) + ",";
                        // Date and time of the sale go into separate columns: Sdate as "yyyy-MM-dd
                        // " with a trailing space, and Stime as 24-hour "HH:mm:ss".
                        str = str + PublicDefine.QuotedStr(ee.saletime.ToString("yyyy-MM-dd ")) + ",";
                        str = str + PublicDefine.QuotedStr(ee.saletime.ToString("HH:mm:ss")) + ",";
                        // code is a string: null or empty writes SQL null, and anything else is
                        // quoted.
                        str = str + (string.IsNullOrEmpty(ee.code) ? "null" : PublicDefine.QuotedStr(ee.code.ToString())) + ",";
                        // ItemPrice takes orgprice, ItemPrice2 takes price, and SaleMoney takes
                        // sumprice.
                        str = str + (string.IsNullOrEmpty(ee.orgprice.ToString()) ? "null" : ee.orgprice.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.price.ToString()) ? "null" : ee.price.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.sumprice.ToString()) ? "null" : ee.sumprice.ToString()) + ",";

                        // When IsPcsFlag is 1, SaleNumber gets WeightPcs times 1000, so 3 becomes
                        // 3000; any other flag stores WeightPcs unchanged.
                        if (ee.IsPcsFlag == 1)
                        {
                            str = str + (string.IsNullOrEmpty(ee.WeightPcs.ToString()) ? "null" : (ee.WeightPcs * 1000).ToString()) + ",";
                        }
                        else
                        {
                            str = str + (string.IsNullOrEmpty(ee.WeightPcs.ToString()) ? "null" : ee.WeightPcs.ToString()) + ",";
                        }
                        str = str + (string.IsNullOrEmpty(ee.tare.ToString()) ? "null" : ee.tare.ToString()) + ",";
                        str = str + "null,null,";
                        str = str + (string.IsNullOrEmpty(ee.scaleno) ? "null" : PublicDefine.QuotedStr(ee.scaleno.ToString())) + ",";
                        str = str + "null,";
                        str = str + ee.Discount + ",";
                        // The IsPrice column receives IsPcsFlag, the same flag that chose the
                        // scaling of SaleNumber above.
                        str = str + ee.IsPcsFlag + ",";
                        str = str + ee.IsBack + ",";
                        str += ee.crc;
                        str = str + ")";



                        bool flag = _db.PostRow(str) > 0;
                        if (this.OnProgress != null)
                        {
                            this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                            if (isCanceled)
                            {
                                break;
                            }
                        }
                    }
                }
                // Runs once after the loop, inside the transaction, so the inserts and the removal
                // of the replaced rows commit together.
                str = "Delete from FReport where id in (";
                if (listID.Count() > 0)
                {
                    string[] strs = listID.ToArray();
                    foreach (string fff in strs)
                    {
                        // Each id is followed by a comma and the final comma is then cut off, so
                        // ids 4 and 9 give "id in (4,9)"; ids go in unquoted, as read from the id
                        // column.
                        str = str+fff + ",";
                    }
                    str = str.Substring(0,str.Length-1);
                }
                str += ")";
                _db.DeleteRows(str);
            }
            catch
            {
                // Also undoes the inserts made before the failure, leaving FReport as it was
                // before the call.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();
        }

        /// <summary>
        /// Replaces one scale's group rows in FReport_SortDetail. Rows whose Flu equals ScaleID are
        /// deleted, and each record is inserted with its group in Gru and ScaleID in Flu, so the
        /// next call with the same ScaleID finds and replaces them.
        /// </summary>
        public void ZuReSave(TZuRe ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";

               _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("Delete From FReport_SortDetail where Flu = '" + (ScaleID ?? "").Replace("'", "''") + "'");

                for (int  i = ee.Count, j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_SortDetail(Gru,Amount,weight,Sale,Flu)values(";
                    // Gru receives ee.group; the remaining values follow DanReSave's pattern, with
                    // ScaleID written into Flu.
                    str = str + (string.IsNullOrEmpty(ee.group.ToString()) ? "null" : ee.group.ToString()) + ",";

                    str = str + (string.IsNullOrEmpty(ee.TotalPrice.ToString()) ? "null" : ee.TotalPrice.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.WeightPcs.ToString()) ? "null" : ee.WeightPcs.ToString()) + ",";
                    // Sale takes the number of sales; whether the weight counts pieces has no column.
                    str = str + (string.IsNullOrEmpty(ee.SaleTimes.ToString()) ? "null" : ee.SaleTimes.ToString()) + ",";
                    str += PublicDefine.QuotedStr(ScaleID);
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Undoes this scale's delete as well, so its previous group rows survive a failed
                // batch.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();
        }

        /// <summary>
        /// Shares FReport_SortDetail with ZuReSave but keys its rows by Logno. The delete removes
        /// rows whose Logno equals ScaleID, and each record goes in with Depart in Flu and ScaleID
        /// in Logno. ZuReSave's inserts leave Logno out of their column list, and these inserts
        /// leave Gru out.
        /// </summary>
        public void BuReSave(TBuRe  ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";

            _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("Delete From FReport_SortDetail where Logno = '" + (ScaleID ?? "").Replace("'", "''") + "'");

                for (int i = ee.Count, j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_SortDetail(Flu,Amount,weight,Sale,Logno)values(";
                    str = str + (string.IsNullOrEmpty(ee.Depart.ToString()) ? "null" : ee.Depart.ToString()) + ",";

                    str = str + (string.IsNullOrEmpty(ee.TotalPrice.ToString()) ? "null" : ee.TotalPrice.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.WeightPcs.ToString()) ? "null" : ee.WeightPcs.ToString()) + ",";
                    // Sale takes the number of sales; whether the weight counts pieces has no column.
                    str = str + (string.IsNullOrEmpty(ee.SaleTimes.ToString()) ? "null" : ee.SaleTimes.ToString()) + ",";
                    str += PublicDefine.QuotedStr(ScaleID);
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Undoes the Logno delete too, so this scale's earlier rows stay when any insert
                // fails.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();

        }

        /// <summary>
        /// Writes hourly figures for one scale into FReport_Hour. Each record becomes one row with
        /// T0 to T23 filled from Hour0 to Hour23, the scale in both Flu and Scaleid, and today's
        /// date in ParDate1. The delete first clears this scale's rows dated today or later, so a
        /// second call on the same day replaces rows instead of adding them.
        /// </summary>
        public void HourReSave(ITHourRe  ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";
            // Today's date as "yyyy-MM-dd " with a trailing space, the same text the insert writes
            // into ParDate1. Zero-padded year-month-day text sorts in date order, so the >= in the
            // delete catches today's rows and any later ones.
            string ssss = DateTime.Now.ToString("yyyy-MM-dd ");
            _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("delete  from FReport_Hour where Flu = '" + (ScaleID ?? "").Replace("'", "''") + "' And ParDate1>='" + ssss + "'");
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_Hour (Flu,T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22,T23,ParDate1,Scaleid)values(";
                    // Flu is the scale, as the delete above takes it.
                    str = str + PublicDefine.QuotedStr(ScaleID) + ",";

                    // Hour0 through Hour23 map to T0 through T23 in order; each of the 24 lines
                    // ends with a comma because ParDate1 and Scaleid follow.
                    str = str + (string.IsNullOrEmpty(ee.Hour0.ToString()) ? "null" : ee.Hour0.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour1.ToString()) ? "null" : ee.Hour1.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour2.ToString()) ? "null" : ee.Hour2.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour3.ToString()) ? "null" : ee.Hour3.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour4.ToString()) ? "null" : ee.Hour4.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour5.ToString()) ? "null" : ee.Hour5.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour6.ToString()) ? "null" : ee.Hour6.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour7.ToString()) ? "null" : ee.Hour7.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour8.ToString()) ? "null" : ee.Hour8.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour9.ToString()) ? "null" : ee.Hour9.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour10.ToString()) ? "null" : ee.Hour10.ToString()) + ",";

                    str = str + (string.IsNullOrEmpty(ee.Hour11.ToString()) ? "null" : ee.Hour11.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour12.ToString()) ? "null" : ee.Hour12.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour13.ToString()) ? "null" : ee.Hour13.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour14.ToString()) ? "null" : ee.Hour14.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour15.ToString()) ? "null" : ee.Hour15.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour16.ToString()) ? "null" : ee.Hour16.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour17.ToString()) ? "null" : ee.Hour17.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour18.ToString()) ? "null" : ee.Hour18.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour19.ToString()) ? "null" : ee.Hour19.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour20.ToString()) ? "null" : ee.Hour20.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour21.ToString()) ? "null" : ee.Hour21.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour22.ToString()) ? "null" : ee.Hour22.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Hour23.ToString()) ? "null" : ee.Hour23.ToString()) + ",";

                    // Same format as ssss, so the delete's >= comparison finds this row on a later
                    // call that day.
                    str = str + PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd ")) + ",";
                    str += PublicDefine.QuotedStr(ScaleID);
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            // A cancel keeps the rows inserted so far; the remaining records are
                            // absent until the next call for this scale on the same day.
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Undoes the delete of today's rows too, so a failed batch leaves the earlier
                // hourly rows in place.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();
         

        }
        /// <summary>
        /// Writes total records into FReport_Total after deleting rows whose Flu equals ScaleID.
        /// Each record contributes nine numeric values, among them SaleTotal in Amount, WeightTotal
        /// in weight and Buyernum in Customer.
        /// </summary>
        public void TotalReSave(TTotalRe  ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";
            _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("delete From FReport_Total where  Flu = '" + (ScaleID ?? "").Replace("'", "''") + "'");
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_Total (Flu,Amount,weight,Plu_Dis,Total_Dis,Times,Customer,CancelTime,ItemTime)values(";

                    // Flu receives Ptime, unquoted.
                    str = str + (string.IsNullOrEmpty(ee.Ptime.ToString()) ? "null" : ee.Ptime.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.SaleTotal.ToString()) ? "null" : ee.SaleTotal.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.WeightTotal.ToString()) ? "null" : ee.WeightTotal.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.PluDis.ToString()) ? "null" : ee.PluDis.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.TotalDis.ToString()) ? "null" : ee.TotalDis.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Times.ToString()) ? "null" : ee.Times.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Buyernum.ToString()) ? "null" : ee.Buyernum.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.CancelTime.ToString()) ? "null" : ee.CancelTime.ToString()) + ",";
                    // FReport_Total has no scale column: the list ends at ItemTime.
                    str = str + (string.IsNullOrEmpty(ee.ItemTime.ToString()) ? "null" : ee.ItemTime.ToString());
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Restores the deleted rows along with discarding any inserts when a statement
                // fails.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();

        }

        /// <summary>
        /// Writes monthly totals for one scale into FReport_Month, using the same nine values as
        /// TotalReSave plus ScaleID and the current month number. The delete removes only this
        /// scale's rows for the current month, so other months stay while the current one is
        /// replaced.
        /// </summary>
        public void MonthReSave(TMonthRe  ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";
            // Month number from 1 to 12 on the local clock, read once so the delete and every
            // insert use the same value. No year is stored with it, so rows for the same month of
            // any year share this number and are deleted together.
            int nowmo = DateTime.Now.Month;

            _db.DataLayer1.BeginTransaction();
            try
            {
                // The Mo comparison is numeric; the scale comparison is textual, after the same
                // quote doubling the other deletes use.
                _db.DeleteRows("delete From FReport_Month where  Scaleid = '" + (ScaleID ?? "").Replace("'", "''") + "'and Mo = " + nowmo);
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_Month (Flu,Amount,weight,Plu_Dis,Total_Dis,Times,Customer,CancelTime,ItemTime,Scaleid,Mo)values(";
                    str = str + (string.IsNullOrEmpty(ee.Ptime.ToString()) ? "null" : ee.Ptime.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.SaleTotal.ToString()) ? "null" : ee.SaleTotal.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.WeightTotal.ToString()) ? "null" : ee.WeightTotal.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.PluDis.ToString()) ? "null" : ee.PluDis.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.TotalDis.ToString()) ? "null" : ee.TotalDis.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Times.ToString()) ? "null" : ee.Times.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Buyernum.ToString()) ? "null" : ee.Buyernum.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.CancelTime.ToString()) ? "null" : ee.CancelTime.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.ItemTime.ToString()) ? "null" : ee.ItemTime.ToString()) + ",";

                    str += PublicDefine.QuotedStr(ScaleID) + ",";
                    // Written unquoted as an integer, matching the delete's "Mo = " comparison.
                    str += nowmo;

                    str = str + ")";


                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Undoes the month delete too, so the current month's earlier rows survive a
                // failed batch.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();
        }

        /// <summary>
        /// Writes daily totals for one scale into FReport_Day, tagged with ScaleID and today's
        /// date. The delete removes this scale's rows dated today or earlier, so afterwards the
        /// scale has only the rows just inserted plus any dated after today.
        /// </summary>
        public void DayReSave(TDayRe  ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";
            // Compared as text: zero-padded "yyyy-MM-dd " sorts in date order, so <= covers today
            // and every earlier day.
            string ssss = DateTime.Now.ToString("yyyy-MM-dd ");

            _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("delete From FReport_Day where  Scaleid = '" + (ScaleID ?? "").Replace("'", "''") + "' and ParDate1 <= '" + ssss + "'");
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_Day (Flu,Amount,weight,Plu_Dis,Total_Dis,Times,Customer,CancelTime,ItemTime,Scaleid,ParDate1)values(";

                    str = str + (string.IsNullOrEmpty(ee.Ptime.ToString()) ? "null" : ee.Ptime.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.SaleTotal.ToString()) ? "null" : ee.SaleTotal.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.WeightTotal.ToString()) ? "null" : ee.WeightTotal.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.PluDis.ToString()) ? "null" : ee.PluDis.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.TotalDis.ToString()) ? "null" : ee.TotalDis.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Times.ToString()) ? "null" : ee.Times.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Buyernum.ToString()) ? "null" : ee.Buyernum.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.CancelTime.ToString()) ? "null" : ee.CancelTime.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.ItemTime.ToString()) ? "null" : ee.ItemTime.ToString()) + ",";

                    str += PublicDefine.QuotedStr(ScaleID) + ",";

                    // Same format and trailing space as ssss, so these rows are matched by the
                    // delete on the next call.
                    str += PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd "));
                    str += ")";


                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Also restores the earlier days' rows removed by the delete when any insert
                // fails.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();

       
        }

        /// <summary>
        /// Replaces one scale's rows in FReport_LinS: deletes those whose Flu equals ScaleID and
        /// inserts one row per record with ScaleID in Flu. Six record values fill the W_ and P_
        /// columns in order: WSaleTimes, WTotalPrice and Weight, then PSaleTimes, PTotalPrice and
        /// PCS.
        /// </summary>
        public void LinReSave(TLinRe  ee, string ScaleID)
        {

            bool isCanceled = false;
            string str = "";
            _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("delete From FReport_LinS where  Flu = '" + (ScaleID ?? "").Replace("'", "''") + "'");
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);

                    str = "insert into FReport_LinS(W_Number,W_Amount,W_Weight,P_Numner,P_Amount,P_Weight,WL,PL,Flu)values(";
                    str = str + (string.IsNullOrEmpty(ee.WSaleTimes.ToString()) ? "null" : ee.WSaleTimes.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.WTotalPrice.ToString()) ? "null" : ee.WTotalPrice.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Weight.ToString()) ? "null" : ee.Weight.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.PSaleTimes.ToString()) ? "null" : ee.PSaleTimes.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.PTotalPrice.ToString()) ? "null" : ee.PTotalPrice.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.PCS.ToString()) ? "null" : ee.PCS.ToString()) + ",";
                    // The record has nothing for WL and PL.
                    str = str + "null,null,";
                    str += PublicDefine.QuotedStr(ScaleID);
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Undoes the delete as well, so the scale's previous rows remain after a failure.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();

        }

        /// <summary>
        /// Replaces one scale's weekly rows in FReport_Week: deletes rows whose Flu equals ScaleID,
        /// then inserts one row per record with seven day values and ScaleID in Flu.
        /// </summary>
        public void WeekReSave(TWeekRe  ee, string ScaleID)
        {
            bool isCanceled = false;
            string str = "";
            _db.DataLayer1.BeginTransaction();
            try
            {
                _db.DeleteRows("delete From FReport_Week where  Flu = '" + (ScaleID ?? "").Replace("'", "''") + "'");
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    str = "insert into FReport_Week (S1,S2,S3,S4,S5,S6,S7,Flu)values(";
                    // Day indexes start at 0 and columns at 1, so Day0 goes to S1 and Day6 goes to
                    // S7.
                    str = str + (string.IsNullOrEmpty(ee.Day0.ToString()) ? "null" : ee.Day0.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Day1.ToString()) ? "null" : ee.Day1.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Day2.ToString()) ? "null" : ee.Day2.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Day3.ToString()) ? "null" : ee.Day3.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Day4.ToString()) ? "null" : ee.Day4.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Day5.ToString()) ? "null" : ee.Day5.ToString()) + ",";
                    str = str + (string.IsNullOrEmpty(ee.Day6.ToString()) ? "null" : ee.Day6.ToString()) + ",";
                    str += PublicDefine.QuotedStr(ScaleID);
                    str = str + ")";

                    bool flag = _db.PostRow(str) > 0;
                    if (this.OnProgress != null)
                    {
                        this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                        if (isCanceled)
                        {
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Undoes the delete too, so the scale's previous weekly rows stay after a failure.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();



        }
        /// <summary>
        /// Replaces the whole FPlu table with the records of ee and reseeds FPlu_HZ with a fixed
        /// list of lfCode values. Nothing is filtered by scale, so rows from every earlier call are
        /// removed.
        /// </summary>
        public void PLUSave(TPLU  ee)
        {
            bool isCanceled = false;
            string str = "";
            _db.DataLayer1.BeginTransaction();
            try
            {
                // SQLite has neither TRUNCATE nor MySQL's schema prefix: the tables are emptied with DELETE.
                _db.DeleteRows("Delete from FPlu");
                // Emptied before reseeding, so repeated calls do not add the fixed rows twice.
                _db.DeleteRows("Delete from FPlu_HZ");
                // Seeds FPlu_HZ with a fixed set of lfCode values in one statement built from
                // SELECT ... UNION; UNION drops repeated values from the combined result.
                _db.PostRows("insert into FPlu_HZ (lfCode) SELECT 99 UNION SELECT 0 UNION SELECT 98 UNION SELECT 97 UNION SELECT 96 UNION SELECT 95 UNION SELECT 94 UNION SELECT 93 UNION  SELECT 92 UNION SELECT 91  UNION SELECT 90 UNION SELECT 89 UNION SELECT 88 UNION SELECT 87 UNION SELECT 86 UNION SELECT 85 UNION SELECT 84 UNION SELECT 83    UNION SELECT 82 UNION SELECT 81 UNION SELECT 80 UNION SELECT 79 UNION SELECT 78 UNION SELECT 77   UNION  SELECT 76 UNION SELECT 76 UNION SELECT 74 UNION SELECT 73 UNION SELECT 71  UNION SELECT 70    UNION SELECT 69  UNION SELECT 68  UNION SELECT 67 UNION SELECT 66  UNION SELECT 65  UNION SELECT 64 UNION  SELECT 63 UNION SELECT 62  UNION SELECT 61 UNION SELECT 60  UNION SELECT 59 UNION SELECT 58   UNION SELECT 57 UNION SELECT 56 UNION SELECT 55 UNION SELECT 54 UNION SELECT 53  UNION SELECT 52 UNION SELECT 51  UNION SELECT 50 UNION SELECT 49 UNION SELECT 48 UNION SELECT 47 UNION SELECT 46 UNION SELECT 45 UNION SELECT 44 UNION SELECT 43 UNION SELECT 42   UNION SELECT 41  UNION SELECT 40   UNION SELECT 39 UNION SELECT 38  UNION SELECT 37 UNION SELECT 36 UNION SELECT 35 UNION SELECT 34 UNION SELECT 33 UNION SELECT 32  UNION SELECT 31 UNION SELECT 30   UNION SELECT 29 UNION SELECT 28  UNION SELECT 27 UNION SELECT 26 UNION SELECT 25 UNION SELECT 24 UNION SELECT 2 UNION SELECT 1");
                // Adds a further fixed set through a derived table named x. Both seed statements
                // run in the same transaction as the product inserts, so a later failure rolls
                // them back too.
                _db.PostRows("insert into FPlu_HZ (lfCode) SELECT * FROM (SELECT 23 UNION SELECT 22  UNION SELECT 21  UNION SELECT 20 UNION SELECT 19  UNION SELECT 18  UNION SELECT 17  UNION SELECT 16  UNION SELECT 15  UNION SELECT 14  UNION SELECT 13  UNION SELECT 12 UNION  SELECT 11 UNION SELECT 10  UNION SELECT 9  UNION SELECT 8  UNION SELECT 7  UNION SELECT 6  UNION SELECT 5  UNION SELECT 4  UNION SELECT 3 UNION SELECT 2  UNION SELECT 1)x");
                int i = ee.Count;
                for (int j = 0; j < i; j++)
                {
                    ee.Next(j);
                    // Only records with a nonzero, non-blank lfCode are written. A skipped record
                    // gets no OnProgress call, but j + 1 still counts it, so reported positions
                    // can jump.
                    if (!string.IsNullOrEmpty(ee.lfCode.ToString().Trim()) && ee.lfCode != 0)
                    {
                        // These four lines list 37 columns, and the 37 value lines below must keep
                        // the same order; DeptTot, for example, receives ee.group.
                        str = "insert into FPlu(lfCode,code,barcode,dept,name1,name2,price,pricetype,barcode1,barcode2,packagedate,vailddate,";
                        str = str + "saledate,packagetime,saletime,label1,label2,unitweight,OverPrice,Ingredients,OtherMsg,Discount,tareweight,icetbl,limtMaxPrice,";
                        str = str + "PrintVaildDate,PrintPackageDate,PrintPackageTime,PrintSaleDate,PrintSaleTime,OverDiscountCheck,FixWeight,tareidx,tarechk,";
                        str = str + "FixPrice,DeptTot,IsHour)values(";
                        str = str + (string.IsNullOrEmpty(ee.lfCode.ToString()) ? "null" : ee.lfCode.ToString()) + ",";
                        // For the string fields code, barcode, name1 and name2, null becomes empty
                        // text, so these columns get '' rather than SQL null.
                        str = str + PublicDefine.QuotedStr(ee.code == null ? "" : ee.code.ToString()) + ",";
                        str = str + PublicDefine.QuotedStr(ee.barcode == null ? "" : ee.barcode.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.dept.ToString()) ? "null" : ee.dept.ToString()) + ",";
                        str = str + PublicDefine.QuotedStr(ee.name1 == null ? "" : ee.name1.ToString()) + ",";
                        str = str + PublicDefine.QuotedStr(ee.name2 == null ? "" : ee.name2.ToString()) + ",";
                        // When PriceUnit is 1 the stored price is doubled, so 250 becomes 500; any
                        // other PriceUnit stores price unchanged.
                        str = str + (string.IsNullOrEmpty(ee.price.ToString()) ? "null" : ee.PriceUnit == 1 ? (ee.price * 2).ToString() : ee.price.ToString()) + ",";
                        str = str + ee.pricetype.ToString() + ",";
                        str = str + (string.IsNullOrEmpty(ee.barcode1.ToString()) ? "null" : ee.barcode1.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.barcode2.ToString()) ? "null" : ee.barcode2.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.packagedate.ToString()) ? "null" : ee.packagedate.ToString()) + ",";
                        // vailddate, packagetime and saletime are quoted, while packagedate and
                        // saledate go in unquoted, with null for empty text.
                        str = str + PublicDefine.QuotedStr(ee.vailddate.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.saledate.ToString()) ? "null" : ee.saledate.ToString()) + ",";
                        str = str + PublicDefine.QuotedStr(ee.packagetime.ToString()) + ",";
                        str = str + PublicDefine.QuotedStr(ee.saletime.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.label1.ToString()) ? "null" : ee.label1.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.label2.ToString()) ? "null" : ee.label2.ToString()) + ",";
                        // unitweight, Overprice, Ingredients, OtherMsg and Discount are written as
                        // their ToString text, with no null substitution and no quotes.
                        str = str + ee.unitweight.ToString() + ",";
                        str = str + ee.Overprice.ToString() + ",";
                        str = str + ee.Ingredients.ToString() + ",";
                        str = str + ee.OtherMsg.ToString() + ",";
                        str = str + ee.Discount.ToString() + ",";
                        str = str + (string.IsNullOrEmpty(ee.tareweight.ToString()) ? "null" : ee.tareweight.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.icetbl.ToString()) ? "null" : ee.icetbl.ToString()) + ",";
                        str = str + (string.IsNullOrEmpty(ee.limtMaxPrice.ToString()) ? "null" : ee.limtMaxPrice.ToString()) + ",";
                        // The flags from PrintVaildDate through IsHour are written straight from
                        // ToString, unquoted.
                        str = str + ee.PrintVaildDate.ToString() + ",";
                        str = str + ee.PrintPackageDate.ToString() + ",";
                        str = str + ee.PrintPackageTime.ToString() + ",";
                        str = str + ee.PrintSaleDate.ToString() + ",";
                        str = str + ee.PrintSaleTime.ToString() + ",";
                        str = str + ee.OverDiscountCheck.ToString() + ",";
                        str = str + ee.FixWeight.ToString() + ",";
                        str = str + ee.tareidx.ToString() + ",";
                        str = str + ee.tarechk.ToString() + ",";
                        str = str + ee.FixPrice.ToString() + ",";
                        str = str + ee.group.ToString() + ",";
                        str = str + ee.IsHour.ToString();
                        str = str + ")";

                        // Sits inside the lfCode check, so only written records reach PostRow and
                        // OnProgress.
                        bool flag = _db.PostRow(str) > 0;
                        if (this.OnProgress != null)
                        {
                            this.OnProgress(this.ID, i, j + 1, flag, ref isCanceled);
                            if (isCanceled)
                            {
                                break;
                            }
                        }

                    }
                }
            }
            catch
            {
                // Rolls back the table clears and seeding too, so FPlu and FPlu_HZ keep their
                // previous contents when any statement fails.
                _db.DataLayer1.RollbackTransaction();
                return;

            }
            // Committed only when the catch above has not rolled back and returned.
            _db.DataLayer1.CommitTransaction();


        }

    }
}
