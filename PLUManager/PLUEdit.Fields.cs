/*
 * Reads the PLU edit form's controls and writes product rows from them to the database. The radio
 * handler clears a partner option whenever one is picked and swaps which limit box is editable.
 * The Get helpers turn the combo selections that those radios choose between into numbers or
 * strings, and fall back to 0 or empty on any failure. SaveRecords inserts either the new grid
 * rows in bulk, when isDirty is set, or one row built from the form fields. It uses Parameter to
 * collect bound values whose @pN names follow list order, and both paths refuse a PLU that product
 * already holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    public partial class PLUEdit :FormBase.basegform
    {
        /// <summary>
        /// Shared Checked handler that picks its action by the sending control's Name. An unknown
        /// name does nothing, and a cast exception is thrown if the sender is not a RadioButton.
        /// </summary>
        private void OnRadioChecked(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;
            switch (r.Name)
            {
                // Each case clears one other radio button, so picking this option turns off its
                // partner.
                case "radioCrispySa":
                 deptRadio.Checked = false;
                 break;
                case "radioFreshSa":
                 categoryRadio.Checked=false;
                 break;
                case "radioAppetizerSa":
                 dailyRadioButton.Checked = false;
                 break;
                case "radioDrinkSa":
                 typeNumberRadio.Checked = false;
                 break;
                // Showing designated makes LimitBox the editable, white field and locks
                // customLimitTextBox with an AliceBlue shade.
                case "radioShowDesignated":
                 customRadioButton.Checked=false ;
                 customLimitTextBox.ReadOnly = true;
                 customLimitTextBox.BackColor = System.Drawing.Color.FromName("AliceBlue");
                 LimitBox.ReadOnly = false;
                 LimitBox.BackColor = System.Drawing.Color.White;
                 if (sender != null)
                  LimitBox.Focus();
                 break;
                // This is the mirror of the case above: customLimitTextBox becomes editable and
                // focused, and LimitBox is locked and shaded.
                case "radioDontShowDesignated":
                 allRadioButton.Checked=false;
                 customLimitTextBox.ReadOnly = false;
                 customLimitTextBox.BackColor = System.Drawing.Color.White;
                 if (sender != null)
                  customLimitTextBox.Focus();
                 LimitBox.ReadOnly = true;
                 LimitBox.BackColor = System.Drawing.Color.FromName("AliceBlue");
                 break;
                default :
                 break;
            }
        }
         
        /// <summary>
        /// Returns the category number from whichever source radio is checked. The result is 0 when
        /// neither radio is checked, when nothing is selected, or when the text is not an integer,
        /// because the empty catch swallows the failure.
        /// </summary>
        private int GetCategoryNumber()
        {
            int PriPreSa = 0;
            try
            {
                if (categoryRadio.Checked)
                {
                    // SecondCombo holds ComboBoxItem entries, so the number comes from the item's
                    // Value. With no selection the cast yields null and the Value access throws
                    // into the catch.
                    PriPreSa = int.Parse(((ComboBoxItem)SecondCombo.SelectedItem).Value.ToString());
                }
                else if (deptRadio.Checked)
                {
                    // FourthCombo is read through the selected item's own ToString rather than a
                    // ComboBoxItem Value.
                    PriPreSa = int.Parse(FourthCombo.SelectedItem.ToString());
                }
            }
            catch { 
            }
            return PriPreSa;
        }

        /// <summary>
        /// Gives the selected ComboBoxItem's Value as text, or string.Empty when there is no
        /// selection or the item is not a ComboBoxItem.
        /// </summary>
        private string GetCategoryValue()
        {
            string DesFloorArea = string.Empty;
            try
            {
                DesFloorArea = ((ComboBoxItem)categoryValueCombo.SelectedItem).Value.ToString();
            }
            catch { 
            
            }
            return DesFloorArea;
        }

        /// <summary>
        /// Works the same way as GetCategoryValue, but reads groupValueCombo.
        /// </summary>
        private string GetGroupValue()
        {
            string NoShowArea = string.Empty;
            try
            {
                NoShowArea = ((ComboBoxItem)groupValueCombo.SelectedItem).Value.ToString();
            }
            catch { 
            }
            return NoShowArea;
        }

        /// <summary>
        /// Mirrors GetCategoryNumber: typeNumberRadio reads a ComboBoxItem Value from FirstCombo,
        /// dailyRadioButton parses ThirdCombo's item text, and every other case gives 0.
        /// </summary>
        private int GetDeptNumber()
        {
            int PriPreSb = 0;
            try
            {
                if (typeNumberRadio.Checked)
                {
                    PriPreSb = int.Parse(((ComboBoxItem)FirstCombo.SelectedItem).Value.ToString());
                }
                else if (dailyRadioButton.Checked)
                {
                    PriPreSb = int.Parse(ThirdCombo.SelectedItem.ToString());
                }
            }
            catch { 
            }
            return PriPreSb;
        }

        /// <summary>
        /// Adds text (or empty, when the text is empty) to values as a named parameter and gives the
        /// name that stands for it in the statement.
        /// </summary>
        private static string Parameter(List<object> values, string text, object empty)
        {
            // The name is taken from the count before the add, so it always matches the value's
            // position. An empty list gives "@p0" and the next call gives "@p1".
            string name = "@p" + values.Count;
            values.Add(new Solvelio.DataAccessLayer.DBParameter(name, string.IsNullOrEmpty(text) ? empty : text));
            return name;
        }

        /// <summary>
        /// Returns true only when every insert it attempts succeeds. A duplicate PLU or a failed
        /// write shows a message and returns false.
        /// </summary>
        private bool SaveRecords()
        {
            int intRowCount, i, k, m;
            string sql, strCols;
            int j;
            DataTable dt;
            if (isDirty)
            {
                k = 0;
                // i is the number of rows product holds now. Grid rows at index i and above are
                // treated as the new ones to insert, and the grid's final row is skipped.
                i = database.ReadRowsCount("SELECT plu from product ");
                // The first pass only checks column 0 of each new row for an existing PLU. One hit
                // stops the whole batch before anything is written.
                for (m = i; m < itemGrid.Rows.Count - 1; m++)
                {
                    intRowCount = database.DataLayer1.ExecuteDataTable("SELECT PLU from product where plu=@plu", itemGrid.Rows[m].Cells[0].Value).Rows.Count;
                    if (intRowCount > 0)
                    {
                        MessageBox.Show("Plu:" + itemGrid.Rows[m].Cells[0].Value + ")" + PublicDefine.translatelanguage1.GetMsg("MSG1170", "has existed,please try again!"));
                        k = 1;
                        break;
                    }
                }
                if (k == 0)
                {
                    for (m = i; m < itemGrid.Rows.Count - 1; m++)
                    {
                        strCols = "INSERT INTO product VALUES(";
                        // A fresh list is made for every row, so the last column's parameter is
                        // always named @p0.
                        List<object> values = new List<object>();
                        for (j = 0; j < itemGrid.Columns.Count; j++)
                        {
                            if (j < itemGrid.Columns.Count - 1) 
                               
                            {
                                // Every column but the last is written as a quoted literal with
                                // single quotes doubled. For example, A'B becomes 'A''B', and a
                                // blank or whitespace-only cell becomes NULL.
                                if (!string.IsNullOrEmpty(Convert.ToString(itemGrid.Rows[m].Cells[j].Value).Trim())) 
                                    strCols += "'" + Convert.ToString(itemGrid.Rows[m].Cells[j].Value).Replace("'", "''") + "',";
                                else
                                    strCols += "NULL" + ",";
                            }
                            else
                            {
                                // Only the last column is bound as a parameter, and that cell
                                // closes the VALUES list.
                                if (!string.IsNullOrEmpty(Convert.ToString(itemGrid.Rows[m].Cells[j].Value).Trim())) 
                                    strCols += Parameter(values, Convert.ToString(itemGrid.Rows[m].Cells[j].Value), null) + ")";
                                else
                                    strCols += "NULL)";
                            }
                        }

                        try
                        {
                            // A false result is turned into an exception so that it reaches the
                            // same catch as a thrown error.
                            if (!database.DataLayer1.ExecuteNonQuery(strCols, values.ToArray()))
                                throw new Exception(database.DataLayer1.LastError);
                        }
                        catch
                        {
                            // Insertion stops at the failing row. Rows executed before it are not
                            // undone by this method.
                            k = 1;
                            MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("MSG1081", "record data write fails!"));
                            break;
                        }
                    }
                }
                if (k == 0)
                {
                    // isDirty is cleared only after the whole batch succeeds, so a failed batch
                    // can be tried again.
                    isDirty = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Single-record path: the PLU typed in LfCodeBox is checked before anything is
                // built.
                intRowCount = database.DataLayer1.ExecuteDataTable("SELECT PLU from product where plu=@plu", LfCodeBox.Text).Rows.Count;

                if (intRowCount > 0)
                {
                    MessageBox.Show("Plu:" + LfCodeBox.Text + ")" + PublicDefine.translatelanguage1.GetMsg("MSG1170", "has existed,please try again!"));
                    return false;
                }
                else
                {
                    // The INSERT has no column list, so the order of values below must match the
                    // product table's column order exactly.
                    List<object> values = new List<object>();
                    sql = "insert into product values(";
                    // Parameter turns empty text into null, so blank boxes become database NULLs
                    // instead of empty strings.
                    sql += Parameter(values, LfCodeBox.Text, null);
                    sql += ",";
                    sql += PublicDefine.QuotedStr(shortNameText.Text) + ",";
                    sql += PublicDefine.QuotedStr(portTextBox.Text) + ",";
                    sql += Parameter(values, codeText.Text, null) + ",";
                    sql += PublicDefine.QuotedStr(NameBox.Text) + ",";
                    sql += PublicDefine.QuotedStr(SecondNameBox.Text) + ",";
                    sql += Parameter(values, PriceBox.Text, null) + ",";
                    sql += Parameter(values, seasonText.Text, null) + ",";
                    // SelectedIndex is stored as is, so a combo with no selection writes -1.
                    sql += categoryComboBox.SelectedIndex.ToString() + ",";
                    // Both numbers are 0 when no source radio is checked or the selection cannot
                    // be parsed.
                    sql += (GetCategoryNumber()).ToString() + ",";
                    sql += (GetDeptNumber()).ToString() + ",";
                    sql += Parameter(values, groupText.Text, null) + ",";
                    // useBarcode decides whether this column takes BarcodeBox or startTextBox.
                    if(!useBarcode)
                     sql += PublicDefine.QuotedStr(startTextBox.Text) + ",";
                    else
                     sql += PublicDefine.QuotedStr(BarcodeBox.Text) + ",";
                    sql += Parameter(values, dateText.Text, null) + ",";
                    // Two consecutive columns get today's date as yyyy-MM-dd text.
                    sql += PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                    sql += PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                    sql += Parameter(values, costText.Text, null) + ",";
                    sql += Parameter(values, nameTextBox.Text, null) + ",";
                    sql += priceTypeCombo.SelectedIndex.ToString() + ",";
                    // Checkbox columns store 1 when checked and NULL, not 0, when unchecked.
                    sql += (activeCheck.Checked ? "1" : "NULL") + ",";
                    string str = string.Empty;
                    str = "select count(*) from product p,kds_machine k where p.plu=k.plu and ( k.Groupid=@plu )";
                    // The next three columns are 1/0 flags, each set to 1 when its kds_machine
                    // lookup on this PLU counts more than zero.
                    int count = Convert.ToInt32(database.DataLayer1.ExecuteScalar(str, string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text));
                    if (count > 0)
                    {
                        sql += "1,";
                    }
                    else
                    {
                        sql += "0,";
                    }
                    str = "select count(*) from product p,kds_machine k where p.plu=k.plu and ( k.Groupid in (select GId from kds_Cshlink where Priority=@plu ))";
                    count = Convert.ToInt32(database.DataLayer1.ExecuteScalar(str, string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text));
                    if (count > 0)
                    {
                        sql += "1,";
                    }
                    else
                    {
                        sql += "0,";
                    }
                    str = "select count(*) from product p,kds_machine k where p.plu=k.plu and ( k.Groupid in (select GId from kds_Cshlink where Priority in (select Groupid from kds_Machine where copy=@plu)))";
                    // This lookup is read as a table. An empty result, like a zero count, gives 0.
                    dt = database.DataLayer1.ExecuteDataTable(str, string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text);
                    if (dt.Rows.Count > 0)
                    {
                        if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                        {
                            sql += "1,";
                        }
                        else
                        {
                            sql += "0,";
                        }
                    }
                    else
                    {
                        sql += "0,";
                    }
                    sql += Parameter(values, LimitBox.Text, null) + ",";
                    sql += Parameter(values, discountText.Text, null) + ",";
                    sql += Parameter(values, codeTextBox.Text, null) + ",";
                    sql += (hiddenCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (taxCheck.Checked ? "1" : "NULL") + ",";
                    sql += (discountCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (printCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (labelCheck.Checked ? "1" : "NULL") + ",";
                    sql += (activeOnlyCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += Parameter(values, groupTextBox.Text, null) + ",";
                    sql += Parameter(values, customLimitTextBox.Text, null) + ",";
                    // The sense is inverted here: allRadioButton checked gives NULL, and otherwise
                    // 1.
                    sql += (allRadioButton.Checked ? "NULL" : "1") + ",";
                    sql += Parameter(values, brandText.Text, null) + ",";
                    sql += Parameter(values, actionTextBox.Text, null) + ",";
                    // Convert.ToInt16 turns the bool into 1 or 0.
                    sql += Convert.ToInt16(useBarcode)+",";
                    // The last column is the category combo's Value, which is an empty quoted
                    // string when nothing is selected.
                    sql += PublicDefine.QuotedStr(GetCategoryValue());
                    sql += ")";

                    // The data layer's success flag becomes SaveRecords' result for this path.
                    return database.DataLayer1.ExecuteNonQuery(sql, values.ToArray());
                }
            }
        }
       
    }
}
