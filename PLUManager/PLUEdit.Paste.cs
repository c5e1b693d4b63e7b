/*
 * Pastes tab-separated clipboard text into itemGrid, starting at the selected cell. The grid's
 * current contents are first captured as a DataTable. The grid is then unbound and rebuilt with a
 * fixed list of typed columns, so pasted lines and cells can be placed by row and column position.
 * Values that land on rows the table already holds are written into the table. Grid rows past the
 * table's end become new table rows, and when the table had rows the grid is rebound to it and,
 * for language id 0, given its header texts. Any exception ends the paste with a translated
 * message box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using velveRex;
using velveRex.Class;

namespace PLUManager
{
    public partial class PLUEdit : FormBase.basegform
    {
        /// <summary>
        /// Runs as a WinForms event handler. The result is a grid bound to the updated table when
        /// the table had rows, and an unbound grid holding only the pasted text otherwise. The edit
        /// mode is switched to Edit only when the paste finishes without throwing.
        /// </summary>
        private void PasteFromClipboard(object sender, System.EventArgs e)
        {
            // The dirty flag is set before any check, so it stays true even when the method
            // returns early on a missing current cell or empty clipboard text, or when the outer
            // catch runs.
            isDirty = true;
            try
            {
                // The table is captured while the grid is still bound. Once the columns are
                // cleared below, it is the only copy of the existing rows, and later steps write
                // into it and rebind the grid to it.
                DataTable LastSQLInfo = ConvertGridToTable(itemGrid);
                if (this.itemGrid.CurrentCell == null)
                    return;

                // The trimmed text is used only for the emptiness test, so clipboard text made of
                // whitespace alone ends the paste here. The lines that are actually pasted come
                // from the untrimmed text read again below.
                string msgclipboards = Clipboard.GetText();
                msgclipboards = msgclipboards.ToString().Trim();
                if (string.IsNullOrEmpty(msgclipboards))
                    return;

                char[] sepNewLine = new char[] { '\r', '\n' };
                char[] sepTable = new char[] { '\t' };
                System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
                String ClipboardText = (String)iData.GetData(System.Windows.Forms.DataFormats.Text);
                // Splitting on either CR or LF with RemoveEmptyEntries treats CRLF as one break,
                // but it also drops blank lines. For example, "a\r\n\r\nb" gives ["a","b"], so b
                // goes to the row right after a rather than two rows below it.
                String[] MultiRowClipboardText = ClipboardText.Split(sepNewLine, StringSplitOptions.RemoveEmptyEntries);
                ClipboardText = ClipboardText.Replace(StringResources.StringLookup.GetString(34082), "");

                // The anchor is read before the columns are cleared, because clearing removes the
                // cells it comes from. It is taken from the first selected cell, not from
                // CurrentCell, and if nothing is selected the index throws and the outer catch
                // shows the message.
                int row = itemGrid.SelectedCells[0].RowIndex;
                int col = itemGrid.SelectedCells[0].ColumnIndex;

                // The grid is cleared and unbound so it can serve as unbound scratch space. Pasted
                // text is placed here by index, and only afterward is it carried into the table.
                itemGrid.Columns.Clear();
                itemGrid.DataSource = null;
                #region "itemGrid"
                // Adds 45 columns in a fixed order, each with a name, a header text and a value
                // type. The paste addresses these by position col + j, and the table writes use
                // each column's Name. col was measured in the grid before the rebuild, so cells
                // land according to this order.
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(16192), StringResources.StringLookup.GetString(34088));
                itemGrid.Columns[StringResources.StringLookup.GetString(16192)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29624), StringResources.StringLookup.GetString(34100));
                itemGrid.Columns[StringResources.StringLookup.GetString(29624)].ValueType = typeof(System.String);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29636), StringResources.StringLookup.GetString(34108));
                itemGrid.Columns[StringResources.StringLookup.GetString(29636)].ValueType = typeof(System.String);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29654), StringResources.StringLookup.GetString(34116));
                itemGrid.Columns[StringResources.StringLookup.GetString(29654)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30154), StringResources.StringLookup.GetString(34124));
                itemGrid.Columns[StringResources.StringLookup.GetString(30154)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(16164), StringResources.StringLookup.GetString(34130));
                itemGrid.Columns[StringResources.StringLookup.GetString(16164)].ValueType = typeof(System.String);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29666), StringResources.StringLookup.GetString(34140));
                itemGrid.Columns[StringResources.StringLookup.GetString(29666)].ValueType = typeof(System.String);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(16178), StringResources.StringLookup.GetString(34150));
                itemGrid.Columns[StringResources.StringLookup.GetString(16178)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(34158), StringResources.StringLookup.GetString(34178));
                itemGrid.Columns[StringResources.StringLookup.GetString(34158)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29700), StringResources.StringLookup.GetString(34186));
                itemGrid.Columns[StringResources.StringLookup.GetString(29700)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(21782), StringResources.StringLookup.GetString(34198));
                itemGrid.Columns[StringResources.StringLookup.GetString(21782)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(21562), StringResources.StringLookup.GetString(34208));
                itemGrid.Columns[StringResources.StringLookup.GetString(21562)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29726), StringResources.StringLookup.GetString(34218));
                itemGrid.Columns[StringResources.StringLookup.GetString(29726)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29752), StringResources.StringLookup.GetString(34230));
                itemGrid.Columns[StringResources.StringLookup.GetString(29752)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29774), StringResources.StringLookup.GetString(34242));
                itemGrid.Columns[StringResources.StringLookup.GetString(29774)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30206), StringResources.StringLookup.GetString(34254));
                itemGrid.Columns[StringResources.StringLookup.GetString(30206)].ValueType = typeof(System.DateTime);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30232), StringResources.StringLookup.GetString(34266));
                itemGrid.Columns[StringResources.StringLookup.GetString(30232)].ValueType = typeof(System.DateTime);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(11048), StringResources.StringLookup.GetString(34278));
                itemGrid.Columns[StringResources.StringLookup.GetString(11048)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(11098), StringResources.StringLookup.GetString(34288));
                itemGrid.Columns[StringResources.StringLookup.GetString(11098)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29794), StringResources.StringLookup.GetString(34298));
                itemGrid.Columns[StringResources.StringLookup.GetString(29794)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29818), StringResources.StringLookup.GetString(34310));
                itemGrid.Columns[StringResources.StringLookup.GetString(29818)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(33674), StringResources.StringLookup.GetString(23108));
                itemGrid.Columns[StringResources.StringLookup.GetString(33674)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(33700), StringResources.StringLookup.GetString(23210));
                itemGrid.Columns[StringResources.StringLookup.GetString(33700)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(34318), StringResources.StringLookup.GetString(34338));
                itemGrid.Columns[StringResources.StringLookup.GetString(34318)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(33720), StringResources.StringLookup.GetString(23926));
                itemGrid.Columns[StringResources.StringLookup.GetString(33720)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(13398), StringResources.StringLookup.GetString(13316));
                itemGrid.Columns[StringResources.StringLookup.GetString(13398)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30032), StringResources.StringLookup.GetString(34350));
                itemGrid.Columns[StringResources.StringLookup.GetString(30032)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(34360), StringResources.StringLookup.GetString(34372));
                itemGrid.Columns[StringResources.StringLookup.GetString(34360)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(34380), StringResources.StringLookup.GetString(34392));
                itemGrid.Columns[StringResources.StringLookup.GetString(34380)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(34400), StringResources.StringLookup.GetString(34412));
                itemGrid.Columns[StringResources.StringLookup.GetString(34400)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(34420), StringResources.StringLookup.GetString(34432));
                itemGrid.Columns[StringResources.StringLookup.GetString(34420)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30048), StringResources.StringLookup.GetString(34440));
                itemGrid.Columns[StringResources.StringLookup.GetString(30048)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29840), StringResources.StringLookup.GetString(34448));
                itemGrid.Columns[StringResources.StringLookup.GetString(29840)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29872), StringResources.StringLookup.GetString(34462));
                itemGrid.Columns[StringResources.StringLookup.GetString(29872)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29908), StringResources.StringLookup.GetString(34478));
                itemGrid.Columns[StringResources.StringLookup.GetString(29908)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29944), StringResources.StringLookup.GetString(34494));
                itemGrid.Columns[StringResources.StringLookup.GetString(29944)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29974), StringResources.StringLookup.GetString(34510));
                itemGrid.Columns[StringResources.StringLookup.GetString(29974)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30004), StringResources.StringLookup.GetString(34526));
                itemGrid.Columns[StringResources.StringLookup.GetString(30004)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30076), StringResources.StringLookup.GetString(34542));
                itemGrid.Columns[StringResources.StringLookup.GetString(30076)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30098), StringResources.StringLookup.GetString(34554));
                itemGrid.Columns[StringResources.StringLookup.GetString(30098)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30116), StringResources.StringLookup.GetString(34564));
                itemGrid.Columns[StringResources.StringLookup.GetString(30116)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30134), StringResources.StringLookup.GetString(34576));
                itemGrid.Columns[StringResources.StringLookup.GetString(30134)].ValueType = typeof(System.Double);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(33740), StringResources.StringLookup.GetString(34588));
                itemGrid.Columns[StringResources.StringLookup.GetString(33740)].ValueType = typeof(System.Int32);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(30252), StringResources.StringLookup.GetString(34600));
                itemGrid.Columns[StringResources.StringLookup.GetString(30252)].ValueType = typeof(System.String);
                itemGrid.Columns.Add(StringResources.StringLookup.GetString(29680), StringResources.StringLookup.GetString(34608));
                itemGrid.Columns[StringResources.StringLookup.GetString(29680)].ValueType = typeof(System.Double);
                #endregion
                // This grows the grid so the last pasted line has a row. For example, with row 3,
                // 4 pasted lines and 5 existing rows, it adds 3 + 4 - 5 = 2 rows, making rows 0 to
                // 6. If that count is zero or negative, no rows are added.
                if (row + MultiRowClipboardText.Length - itemGrid.Rows.Count > 0)
                    itemGrid.Rows.Add(row + MultiRowClipboardText.Length - itemGrid.Rows.Count);
                // i counts the pasted lines, so line i goes to grid row row + i. Earlier rows and
                // rows above the anchor get no pasted text.
                for (int i = 0; i < MultiRowClipboardText.Length; i++)
                {
                    // Only leading spaces are removed, so a leading tab is kept and a line whose
                    // first cell is empty keeps its cells in their columns.
                    String[] ColumnText = MultiRowClipboardText[i].TrimStart(new char[] { ' ' }).Split(sepTable);
                    // j counts the tab-separated cells of one line, and cell j goes to column col
                    // + j.
                    for (int j = 0; j < ColumnText.Length; j++)
                    {
                        // This skips a line that has no grid row. break leaves only the inner
                        // loop, so each later line reaches this test as well and is skipped the
                        // same way.
                        if (row + i > itemGrid.Rows.Count - 1)
                        {
                            break;
                        }
                        // Cells that run past the last column are dropped. With 45 columns, an
                        // anchor in column 43 and a 4-cell line, cells 0 and 1 go to columns 43
                        // and 44, and cells 2 and 3 are discarded.
                        if (itemGrid.ColumnCount - 1 >= col + j)
                        {
                            itemGrid.Rows[row + i].Cells[col + j].Value = ColumnText[j];
                            // Values pasted over rows that already exist in the table are written
                            // to that table as well.
                            if (row + i < LastSQLInfo.Rows.Count)
                            {
                                try
                                {
                                    // The DataRow indexer converts the text to the table column's
                                    // type. Text such as "abc" pasted into a numeric column cannot
                                    // be converted, so the catch stores 0 instead. Because the
                                    // grid is later rebound to this table, the user then sees 0
                                    // rather than the pasted text.
                                    LastSQLInfo.Rows[row + i][itemGrid.Columns[col + j].Name] = ColumnText[j];
                                }
                                catch
                                {
                                    // If the table column cannot take 0 either, or has no column
                                    // with this name, this write throws too, and the outer catch
                                    // ends the whole paste.
                                    LastSQLInfo.Rows[row + i][itemGrid.Columns[col + j].Name] = 0;
                                }
                            }
                        }
                    }
                }
                // When the captured table has no rows, this block is skipped. The grid then stays
                // unbound with the scratch columns and the pasted text, and edit mode is still set
                // below.
                if (LastSQLInfo.Rows.Count > 0)
                {
                    // Grid rows with an index below the original row count already have a matching
                    // row in the table and are not copied again. Values pasted over those rows
                    // were already written to the table during the paste above.
                    for (int i = LastSQLInfo.Rows.Count; i < itemGrid.Rows.Count; i++)
                    {
                        // NewRow gives a row with the table's schema. Any table column that no
                        // grid column name matches keeps its default value.
                        DataRow dr = LastSQLInfo.NewRow();
                        for (int j = 0; j < itemGrid.Columns.Count; j++)
                        {
                            try
                            {
                                // Cells that received no pasted text hold null and are stored as
                                // DBNull. For example, with the anchor in column 2, cells 0 and 1
                                // of each appended row become DBNull.
                                dr[itemGrid.Columns[j].Name] = this.itemGrid.Rows[i].Cells[j].Value ?? DBNull.Value;
                            }
                            catch
                            {
                                // The fallback looks the column up by Name and writes 0. If the
                                // table has no column of that name, this throws again and ends
                                // the whole paste in the outer catch.
                                dr[itemGrid.Columns[j].Name] = 0;
                            }
                        }
                        // A row added this way has the RowState Added in ADO.NET, which sets it
                        // apart from the rows that were captured from the grid.
                        LastSQLInfo.Rows.Add(dr);
                    }
                    // The scratch columns are removed before binding, so they are not left beside
                    // the columns created for the table. The header lookups below then find
                    // columns by the table's column names.
                    itemGrid.Columns.Clear();
                    itemGrid.DataSource = LastSQLInfo;
                    // Header texts are assigned only for language id 0. For any other id, the
                    // bound columns keep the headers that binding gave them.
                    if (PublicDefine.CurrentlyLanguageId == 0)
                    {
                        itemGrid.Columns[StringResources.StringLookup.GetString(16192)].HeaderText = StringResources.StringLookup.GetString(34088);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29624)].HeaderText = StringResources.StringLookup.GetString(34100);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29636)].HeaderText = StringResources.StringLookup.GetString(34108);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29654)].HeaderText = StringResources.StringLookup.GetString(34116);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30154)].HeaderText = StringResources.StringLookup.GetString(34124);
                        itemGrid.Columns[StringResources.StringLookup.GetString(16164)].HeaderText = StringResources.StringLookup.GetString(34130);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29666)].HeaderText = StringResources.StringLookup.GetString(34140);
                        itemGrid.Columns[StringResources.StringLookup.GetString(16178)].HeaderText = StringResources.StringLookup.GetString(34150);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29680)].HeaderText = StringResources.StringLookup.GetString(34608);
                        itemGrid.Columns[StringResources.StringLookup.GetString(34158)].HeaderText = StringResources.StringLookup.GetString(34178);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29700)].HeaderText = StringResources.StringLookup.GetString(34186);
                        itemGrid.Columns[StringResources.StringLookup.GetString(21782)].HeaderText = StringResources.StringLookup.GetString(34198);
                        itemGrid.Columns[StringResources.StringLookup.GetString(21562)].HeaderText = StringResources.StringLookup.GetString(34208);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29726)].HeaderText = StringResources.StringLookup.GetString(34218);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29752)].HeaderText = StringResources.StringLookup.GetString(34230);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29774)].HeaderText = StringResources.StringLookup.GetString(34242);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30206)].HeaderText = StringResources.StringLookup.GetString(34254);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30232)].HeaderText = StringResources.StringLookup.GetString(34266);
                        itemGrid.Columns[StringResources.StringLookup.GetString(11048)].HeaderText = StringResources.StringLookup.GetString(34278);
                        itemGrid.Columns[StringResources.StringLookup.GetString(11098)].HeaderText = StringResources.StringLookup.GetString(34288);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29794)].HeaderText = StringResources.StringLookup.GetString(34298);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29818)].HeaderText = StringResources.StringLookup.GetString(34310);
                        itemGrid.Columns[StringResources.StringLookup.GetString(33674)].HeaderText = StringResources.StringLookup.GetString(23108);
                        itemGrid.Columns[StringResources.StringLookup.GetString(33700)].HeaderText = StringResources.StringLookup.GetString(23210);
                        itemGrid.Columns[StringResources.StringLookup.GetString(34318)].HeaderText = StringResources.StringLookup.GetString(34338);
                        itemGrid.Columns[StringResources.StringLookup.GetString(33720)].HeaderText = StringResources.StringLookup.GetString(23926);
                        itemGrid.Columns[StringResources.StringLookup.GetString(13398)].HeaderText = StringResources.StringLookup.GetString(13316);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30032)].HeaderText = StringResources.StringLookup.GetString(34350);
                        itemGrid.Columns[StringResources.StringLookup.GetString(34360)].HeaderText = StringResources.StringLookup.GetString(34372);
                        itemGrid.Columns[StringResources.StringLookup.GetString(34380)].HeaderText = StringResources.StringLookup.GetString(34392);
                        itemGrid.Columns[StringResources.StringLookup.GetString(34400)].HeaderText = StringResources.StringLookup.GetString(34412);
                        itemGrid.Columns[StringResources.StringLookup.GetString(34420)].HeaderText = StringResources.StringLookup.GetString(34432);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30048)].HeaderText = StringResources.StringLookup.GetString(34440);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29840)].HeaderText = StringResources.StringLookup.GetString(34448);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29872)].HeaderText = StringResources.StringLookup.GetString(34462);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29908)].HeaderText = StringResources.StringLookup.GetString(34478);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29944)].HeaderText = StringResources.StringLookup.GetString(34494);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29974)].HeaderText = StringResources.StringLookup.GetString(34510);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30004)].HeaderText = StringResources.StringLookup.GetString(34526);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30076)].HeaderText = StringResources.StringLookup.GetString(34576);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30098)].HeaderText = StringResources.StringLookup.GetString(34554);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30116)].HeaderText = StringResources.StringLookup.GetString(34564);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30134)].HeaderText = StringResources.StringLookup.GetString(34576);
                        itemGrid.Columns[StringResources.StringLookup.GetString(33740)].HeaderText = StringResources.StringLookup.GetString(34588);
                        itemGrid.Columns[StringResources.StringLookup.GetString(30252)].HeaderText = StringResources.StringLookup.GetString(34600);
                        itemGrid.Columns[StringResources.StringLookup.GetString(29680)].HeaderText = StringResources.StringLookup.GetString(34608);
                    }
                }

                // This is reached only when no exception was thrown, including the case where the
                // table had no rows and the grid was left unbound.
                SetEditMode(EditMode.Edit);
            }
            catch
            {
                // Any exception from the steps above lands here, including a failed fallback write
                // of 0 and a missing selected cell. The grid is left in whatever state it had
                // reached, which may be the unbound scratch layout. The dirty flag stays set and
                // the edit mode is not changed.
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg(StringResources.StringLookup.GetString(34618), StringResources.StringLookup.GetString(34644)));
            }
        }
    }
}
