/*
 * Stages PLU records in the PLUPACK table and sends them to devices. Rows picked in itemGrid are
 * copied into PLUPACK, replacing any earlier copy with the same FLCODE, and printGrid is rebound
 * to the table after every change. SendPackages reads PLUPACK, queues the PLU package and then the
 * other-message, ingredient and discount packages for the same codes, and clears the table once
 * all of them are queued. Edit, copy and export actions share the form's currentRow, dataSet,
 * package and ItemSelected fields, and the context menu reads currentRow to decide whether editing
 * is enabled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using velveRex.Class;
using velveRex.Controls;
using System.IO;
using PLUManager.FormBase;

namespace PLUManager
{
    public partial class PLUEdit : basegform
    {
        #region PLU

        private void DeleteAllRows(object sender, EventArgs e)
        {
            // The whole staging table is emptied, and the FLCODE,NAME query that follows rebinds
            // printGrid to the now empty result.
            database.DeleteRows("DELETE FROM PLUPACK");
            dataSet = database.ReadRowsDataSet("SELECT FLCODE,NAME FROM PLUPACK");
            printGrid.DataSource = dataSet.Tables[0];
        }

        private void DeleteSelectedRows(object sender, EventArgs e)
        {
            // Every delete runs inside one transaction on DataLayer1, so the loop's statements are
            // committed together.
            database.DataLayer1.BeginTransaction();
            try
            {
                for (int i = 0; i < printGrid.SelectedRows.Count; i++)
                {
                    currentRow = printGrid.SelectedRows[i];
                    if (currentRow != null)
                    {
                        // FLCODE is joined into the SQL without quotes, so it is matched as a
                        // numeric literal; a code of 12 gives "DELETE FROM PLUPACK WHERE
                        // FLCODE=12".
                        database.DeleteRows("DELETE FROM PLUPACK WHERE FLCODE=" + currentRow.Cells["FLCODE"].Value.ToString());

                        currentRow.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                database.DataLayer1.RollbackTransaction();
            }
            finally
            {
                database.DataLayer1.CommitTransaction();
            }
            // The grid is rebound from a fresh read rather than edited in place, so it reflects
            // what the table holds after the transaction.
            dataSet = database.ReadRowsDataSet("SELECT FLCODE,NAME FROM PLUPACK");
            printGrid.DataSource = dataSet.Tables[0];
        }

        private bool InsertRow(DataGridViewRow value)
        {
            // The column list names 38 columns, and the values appended below must follow the same
            // order, one per column.
            string plucmd = "INSERT INTO PLUPACK(FLCODE,NAME,UNITPRICE,PRICEMODE,MEMBERPRICE,COLOR,LINK,TAX1ENABLE,"
                + "COLUMN09,COLUMN10,COLUMN11,COLUMN12,COLUMN13,COLUMN14,COLUMN15,COLUMN16,COLUMN17,COLUMN18,COLUMN19,"
                + "COLUMN20,COLUMN21,COLUMN22,COLUMN23,COLUMN24,COLUMN25,COLUMN26,COLUMN27,COLUMN28,COLUMN29,COLUMN30,"
                + "COLUMN31,COLUMN32,COLUMN33,COLUMN34,COLUMN35,COLUMN36,COLUMN37,COLUMN38) VALUES(";

            // Any existing row with this FLCODE is removed first, so inserting code 12 twice
            // leaves one row rather than two.
            database.DeleteRows("DELETE FROM PLUPACK WHERE FLCODE=" + value.Cells["FLCODE"].Value.ToString());

            // Numeric cells use this pattern: an empty cell becomes NULL and any other text goes
            // in unquoted, so UNITPRICE "" gives NULL and "150" gives 150.
            plucmd += (string.IsNullOrEmpty(value.Cells["FLCODE"].Value.ToString()) ? "NULL" : value.Cells["FLCODE"].Value.ToString()) + ",";
            // Text cells go through QuotedStr and are never turned into NULL, so an empty NAME is
            // stored as a quoted empty string.
            plucmd += PublicDefine.QuotedStr(value.Cells["NAME"].Value.ToString()) + ",";      //NAME
            plucmd += (string.IsNullOrEmpty(value.Cells["UNITPRICE"].Value.ToString()) ? "NULL" : value.Cells["UNITPRICE"].Value.ToString()) + ",";
            plucmd += PublicDefine.QuotedStr(value.Cells["PRICEMODE"].Value.ToString()) + ",";      //PRICEMODE
            plucmd += PublicDefine.QuotedStr(value.Cells["MEMBERPRICE"].Value.ToString()) + ",";      //MEMBERPRICE
            plucmd += (string.IsNullOrEmpty(value.Cells["COLOR"].Value.ToString()) ? "NULL" : value.Cells["COLOR"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["LINK"].Value.ToString()) ? "NULL" : value.Cells["LINK"].Value.ToString()) + ",";
            // This cell is written raw, with neither quoting nor the NULL fallback; the same holds
            // for COLUMN18 to COLUMN22 and COLUMN26 to COLUMN30.
            plucmd += value.Cells["TAX1ENABLE"].Value.ToString() + ",";      //TAX1ENABLE
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN09"].Value.ToString()) ? "NULL" : value.Cells["COLUMN09"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN10"].Value.ToString()) ? "NULL" : value.Cells["COLUMN10"].Value.ToString()) + ",";
            plucmd += PublicDefine.QuotedStr(value.Cells["COLUMN11"].Value.ToString()) + ",";
            plucmd += PublicDefine.QuotedStr(value.Cells["COLUMN12"].Value.ToString()) + ",";
            plucmd += PublicDefine.QuotedStr(value.Cells["COLUMN13"].Value.ToString()) + ",";
            plucmd += PublicDefine.QuotedStr(value.Cells["COLUMN14"].Value.ToString()) + ",";
            plucmd += PublicDefine.QuotedStr(value.Cells["COLUMN15"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN16"].Value.ToString()) ? "NULL" : value.Cells["COLUMN16"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN17"].Value.ToString()) ? "NULL" : value.Cells["COLUMN17"].Value.ToString()) + ",";
            plucmd += value.Cells["COLUMN18"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN19"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN20"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN21"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN22"].Value.ToString() + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN23"].Value.ToString()) ? "NULL" : value.Cells["COLUMN23"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN24"].Value.ToString()) ? "NULL" : value.Cells["COLUMN24"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN25"].Value.ToString()) ? "NULL" : value.Cells["COLUMN25"].Value.ToString()) + ",";
            plucmd += value.Cells["COLUMN26"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN27"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN28"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN29"].Value.ToString() + ",";
            plucmd += value.Cells["COLUMN30"].Value.ToString() + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN31"].Value.ToString()) ? "NULL" : value.Cells["COLUMN31"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN32"].Value.ToString()) ? "NULL" : value.Cells["COLUMN32"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN33"].Value.ToString()) ? "NULL" : value.Cells["COLUMN33"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN34"].Value.ToString()) ? "NULL" : value.Cells["COLUMN34"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN35"].Value.ToString()) ? "NULL" : value.Cells["COLUMN35"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN36"].Value.ToString()) ? "NULL" : value.Cells["COLUMN36"].Value.ToString()) + ",";
            plucmd += (string.IsNullOrEmpty(value.Cells["COLUMN37"].Value.ToString()) ? "NULL" : value.Cells["COLUMN37"].Value.ToString()) + ",";
            // The last value has no trailing comma, so the closing parenthesis appended next
            // completes the VALUES list.
            plucmd += PublicDefine.QuotedStr(value.Cells["COLUMN38"].Value.ToString());
            plucmd += ")";

            // PostRow's result is compared with zero, so the method returns true only when at
            // least one row was written.
            return (database.PostRow(plucmd) > 0);
        }

        private void InsertSelectedRows(object sender, EventArgs e)
        {
            database.DataLayer1.BeginTransaction();
            try
            {
                for (int i = 0; i < itemGrid.SelectedRows.Count; i++)
                {
                    DataGridViewRow row = itemGrid.SelectedRows[i];
                    if (row != null)
                    {
                        // A failed insert throws with the data layer's last error, which stops the
                        // loop and jumps to the catch that shows the message.
                        if (!InsertRow(row))
                            throw new Exception(database.DataLayer1.LastError);
                    }
                }
            }
            catch (Exception ex)
            {
                database.DataLayer1.RollbackTransaction();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                database.DataLayer1.CommitTransaction();
            }
            dataSet = database.ReadRowsDataSet("SELECT FLCODE,NAME FROM PLUPACK");
            printGrid.DataSource = dataSet.Tables[0];
        }

        private void EditCurrentRow(object sender, EventArgs e)
        {
            // ItemSelected is cleared here and set to true by CopyGridToClipboard, recording which
            // of the two actions ran last.
            ItemSelected = false;
            currentRow = itemGrid.CurrentRow;
            if (currentRow != null)
            {
                // A row whose FLCODE is empty is not opened for editing, and the form stays as it
                // was.
                if (!string.IsNullOrEmpty(currentRow.Cells["FLCODE"].Value.ToString()))
                {
                    if (currentRow != null) ShowRow(currentRow);
                    // ShowRow loads the row into the edit controls before SelectRow mode is set,
                    // then the code box gets focus and the first tab is shown.
                    SetEditMode(EditMode.SelectRow);

                    (LfCodeBox as Control).Focus();
                    mainTabControl.SelectTab(0);
                }
            } 
        }

        /// <summary>
        /// The progress window receives arg2 and arg4 shifted from zero-based to one-based, with
        /// arg1 and arg3 unchanged; arg5 is passed by reference, so the window can write a value
        /// back to the caller.
        /// </summary>
        private void OnPackageProgress(int arg1, int arg2, int arg3, int arg4, ref bool arg5)
        {
            package.OnShowPosition(arg2 + 1, arg1, arg4 + 1, arg3, ref arg5);
        }

        private void SendPackages(object sender, EventArgs e)
        {
            // An empty print grid means nothing is staged, so no device dialog is opened.
            if (printGrid.Rows.Count == 0) return;

            CommunicateWindow window = new CommunicateWindow(true, false);
            if (window.ShowDialog() == DialogResult.OK)
            {

                DevicesTaskManager taskmanager = PublicDefine.TaskManager1;
                MachineItems items = window.Items;
                TaskOption option = TaskOption.toWrite;
                // The task asks for four kinds of data, matching the four packages queued below:
                // PLU, other messages, ingredients and discounts.
                DeviceInterfaceOption[] moption = new DeviceInterfaceOption[4]{ DeviceInterfaceOption.diOTPLU,
                                                   DeviceInterfaceOption.diOTOtherMsg,
                                                   DeviceInterfaceOption.diOTIngredient,
                                                   DeviceInterfaceOption.diOTDiscount};

                //傳送PLU  
                devices task = taskmanager.AddTask(items, option, moption);
                package = new PackageWd();
                package.execute();
                // Progress events from the package builder are routed to OnPackageProgress, which
                // forwards them to the PackageWd window created just above.
                velveRex.Class.DataPackageClass.OnProgress += new velveRex.Class.DataPackageOnProgress(this.OnPackageProgress);
                // If the PLU package fails, the method returns here, before any related package is
                // queued and before PLUPACK is cleared.
                bool flag = velveRex.Class.DataPackageClass.PLUPackage(task, database.ReadRowsDataTable("SELECT * FROM PLUPACK"));
                if (!flag)
                    return;

                string str = string.Empty;
                DataTable temp = new DataTable();
                // Builds an IN list from the staged codes; codes 3 and 7 give " IN ( 3,7)".
                str = " IN ( ";
                temp = database.ReadRowsDataTable("SELECT * FROM PLUPACK");
                // With no staged rows the list would stay " IN ( ", so the three related queries
                // run only when at least one code exists.
                if (temp.Rows.Count > 0)
                {
                    for (int i = 0; i < temp.Rows.Count; i++)
                    {
                        str += temp.Rows[i]["FLCODE"].ToString() + ",";
                    }
                    // Drops the comma left after the last code, just before the closing
                    // parenthesis is added.
                    str = str.Substring(0, str.Length - 1);
                    str += ")";

                    // Each related table is filtered to the staged codes and ordered by FLCODE
                    // before it is packaged.
                    temp = database.ReadRowsDataTable("SELECT * FROM SYSTEMPLU WHERE FLCODE" + str + " ORDER BY FLCODE");
                    velveRex.Class.DataPackageClass.OtherMessagePackage(task, temp);

                    temp = database.ReadRowsDataTable("SELECT * FROM INGREDIENTSPLU WHERE FLCODE" + str + " ORDER BY FLCODE");
                    velveRex.Class.DataPackageClass.IngredientsPackage(task, temp);

                    temp = database.ReadRowsDataTable("SELECT * FROM DISCOUNTPLU WHERE FLCODE" + str + " ORDER BY FLCODE");
                    velveRex.Class.DataPackageClass.DiscountPackage(task, temp);
                }
                PrintCommunicateView();

                // Once everything is queued, the staging table is emptied and printGrid is
                // unbound, so the next batch starts empty.
                database.DeleteRows("DELETE FROM PLUPACK");
                printGrid.DataSource = null;
            }
        }

        #endregion

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }


        #region ContextMenu

        private void UpdateMenuState(object sender, PaintEventArgs e)
        {
            copyMenuItem.Enabled = true;
            // Edit is enabled only for a remembered row with a non-negative index; a row that is
            // not part of a grid has Index -1.
            editMenuItem.Enabled = currentRow != null && currentRow.Index >= 0;
        }

        private void CopyGridToClipboard(object sender, EventArgs e)
        {
            ItemSelected = true;
            mainTabControl.SelectTab(0);
            if (itemGrid.RowCount > 0)
            {
                // currentRow falls back to null when the grid has no rows, which also disables the
                // edit menu item on the next paint.
                currentRow = itemGrid.CurrentRow;
            }
            else
            {
                currentRow = null;
            }

            for (int i = 0; i < itemGrid.ColumnCount; i++)
            {
                // Every column is shown before copying, because GetClipboardContent includes only
                // the selected cells of visible columns.
                itemGrid.Columns[i].Visible = true;
            }

            // With no cell selected there is nothing to copy, and the clipboard is left as it is.
            DataObject content = itemGrid.GetClipboardContent();
            if (content != null)
                Clipboard.SetDataObject(content);
        }

        private System.Data.DataTable ConvertGridToTable(DataGridView dg)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();

            //Add DataTable Columns from Grid View Columns
            for (int j = 0; j < dg.Columns.Count; j++)
            {
                // Each table column takes the grid column's Name, so cells can later be read back
                // by the same names.
                DataColumn col = new DataColumn(dg.Columns[j].Name.ToString());
                dataTable.Columns.Add(col);

            }

            //Add DataTable Rows from Grid View Rows
            for (int j = 0; j < dg.Rows.Count - 1; j++)
            {
                DataRow dRow = dataTable.NewRow();
                for (int i = 0; i < dg.Columns.Count; i++)
                {
                    // Each value is stored as text; Convert.ToString turns a null cell into an
                    // empty string.
                    dRow[i] = Convert.ToString(dg.Rows[j].Cells[i].Value);
                }

                dataTable.Rows.Add(dRow);
            }

            return dataTable;
        }

        private void ExportGrid(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDlg = new SaveFileDialog();
            SaveFileDlg.Filter = "文本文件(*.txt)|*.txt|Excel文件(*.xls)|*.xls";
            if (SaveFileDlg.ShowDialog() == DialogResult.OK)
            {
                FileInfo select;
                // FilterIndex counts from 1, so 1 is the text filter and 2 is the Excel filter.
                switch ((int)SaveFileDlg.FilterIndex)
                {
                    case 1:
                        {
                            select = new FileInfo(SaveFileDlg.FileName);
                            string FilePath = select.FullName;
                            // A name typed without an extension gets one from the chosen filter,
                            // so "items" under the text filter is saved as "items.txt".
                            if (select.Extension.ToString() == "")
                            {
                                FilePath = select.FullName + ".txt";
                            }
                            PublicDefine.SaveText(FilePath, itemGrid);
                            break;
                        }
                    case 2:
                        {
                            select = new FileInfo(SaveFileDlg.FileName);
                            string FilePath = select.FullName;
                            if (select.Extension.ToString() == "")
                            {
                                FilePath = select.FullName + ".xls";
                            }
                            PublicDefine.SaveXls(FilePath, itemGrid);
                            break;
                        }
                }
            }

        }

        #endregion

        private void OnFirstEmptyEvent(object sender, EventArgs e)
        {

        }

        private void OnSecondEmptyEvent(object sender, EventArgs e)
        {

        }

        private void SearchItem(object sender, EventArgs e)
        {
            // The text returned by the Select lookup replaces what was in customLimitTextBox,
            // whose current text is passed in as the starting value.
            string str = new Select().execute("PLUEdit", "PLUEdit", "LfCodeBox", customLimitTextBox.Text, "");
            customLimitTextBox.Text = str;
        }

    }
}
