using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    public partial class PLUEdit :FormBase.basegform
    {
        private void OnRadioChecked(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;
            switch (r.Name)
            {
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
                case "radioShowDesignated":
                 customRadioButton.Checked=false ;
                 customLimitTextBox.ReadOnly = true;
                 customLimitTextBox.BackColor = System.Drawing.Color.FromName("AliceBlue");
                 LimitBox.ReadOnly = false;
                 LimitBox.BackColor = System.Drawing.Color.White;
                 if (sender != null)
                  LimitBox.Focus();
                 break;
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
         
        private int GetCategoryNumber()
        {
            int PriPreSa = 0;
            try
            {
                if (categoryRadio.Checked)
                {
                    PriPreSa = int.Parse(((ComboBoxItem)SecondCombo.SelectedItem).Value.ToString());
                }
                else if (deptRadio.Checked)
                {
                    PriPreSa = int.Parse(FourthCombo.SelectedItem.ToString());
                }
            }
            catch { 
            }
            return PriPreSa;
        }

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

        private bool SaveRecords()
        {
            int intRowCount, i, k, m;
            string sql, strCols;
            int j;
            DataTable dt;
            if (isDirty)
            {
                k = 0;
                i = database.ReadRowsCount("SELECT plu from product ");
                for (m = i; m < itemGrid.Rows.Count - 1; m++)
                {
                    intRowCount = database.ReadRowsCount("SELECT PLU from product where plu=" + itemGrid.Rows[m].Cells[0].Value);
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
                        for (j = 0; j < itemGrid.Columns.Count; j++)
                        {
                            if (j < itemGrid.Columns.Count - 1) 
                               
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(itemGrid.Rows[m].Cells[j].Value).Trim())) 
                                    strCols += "'" + Convert.ToString(itemGrid.Rows[m].Cells[j].Value).Replace("'", "''") + "',";
                                else
                                    strCols += "NULL" + ",";
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(itemGrid.Rows[m].Cells[j].Value).Trim())) 
                                    strCols += itemGrid.Rows[m].Cells[j].Value + ")";
                                else
                                    strCols += "NULL)";
                            }
                        }

                        try
                        {
                            database.PostRow(strCols);
                        }
                        catch
                        {
                            MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("MSG1081", "record data write fails!"));
                            break;
                        }
                    }
                }
                if (k == 0)
                {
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
                intRowCount = database.ReadRowsCount("SELECT PLU from product where plu=" + LfCodeBox.Text.ToString());

                if (intRowCount > 0)
                {
                    MessageBox.Show("Plu:" + LfCodeBox.Text + ")" + PublicDefine.translatelanguage1.GetMsg("MSG1170", "has existed,please try again!"));
                    return false;
                }
                else
                {
                    sql = "insert into product values(";
                    sql += string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text;
                    sql += ",";
                    sql += PublicDefine.QuotedStr(shortNameText.Text) + ",";
                    sql += PublicDefine.QuotedStr(portTextBox.Text) + ",";
                    sql += (string.IsNullOrEmpty(codeText.Text) ? "NULL" : codeText.Text) + ",";
                    sql += PublicDefine.QuotedStr(NameBox.Text) + ",";
                    sql += PublicDefine.QuotedStr(SecondNameBox.Text) + ",";
                    sql += (string.IsNullOrEmpty(PriceBox.Text) ? "NULL" : PriceBox.Text) + ",";
                    sql += (string.IsNullOrEmpty(seasonText.Text) ? "NULL" : seasonText.Text) + ",";
                    sql += categoryComboBox.SelectedIndex.ToString() + ",";
                    sql += (GetCategoryNumber()).ToString() + ",";
                    sql += (GetDeptNumber()).ToString() + ",";
                    sql += (string.IsNullOrEmpty(groupText.Text) ? "NULL" : groupText.Text) + ",";
                    if(!useBarcode)
                     sql += PublicDefine.QuotedStr(startTextBox.Text) + ",";
                    else
                     sql += PublicDefine.QuotedStr(BarcodeBox.Text) + ",";
                    sql += (string.IsNullOrEmpty(dateText.Text) ? "NULL" : dateText.Text) + ",";
                    sql += PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                    sql += PublicDefine.QuotedStr(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                    sql += (string.IsNullOrEmpty(costText.Text) ? "NULL" : costText.Text) + ",";
                    sql += (string.IsNullOrEmpty(nameTextBox.Text) ? "NULL" : nameTextBox.Text) + ",";
                    sql += priceTypeCombo.SelectedIndex.ToString() + ",";
                    sql += (activeCheck.Checked ? "1" : "NULL") + ",";
                    string str = string.Empty;
                    str = "select count(*) from product p,kds_machine k where p.plu=k.plu and ( k.Groupid='" + (string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text) + "' )";
                    int count = database.ReadRowsCount(str);
                    if (count > 0)
                    {
                        sql += "1,";
                    }
                    else
                    {
                        sql += "0,";
                    }
                    str = "select count(*) from product p,kds_machine k where p.plu=k.plu and ( k.Groupid in (select GId from kds_Cshlink where Priority='" + (string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text) + "' ))";
                    count = database.ReadRowsCount(str);
                    if (count > 0)
                    {
                        sql += "1,";
                    }
                    else
                    {
                        sql += "0,";
                    }
                    str = "select count(*) from product p,kds_machine k where p.plu=k.plu and ( k.Groupid in (select GId from kds_Cshlink where Priority in (select Groupid from kds_Machine where copy='" + (string.IsNullOrEmpty(LfCodeBox.Text) ? "NULL" : LfCodeBox.Text);
                    dt = database.ReadRowsDataTable(str);
                    if (dt.Rows.Count > 0)
                    {
                        if (((int)dt.Rows[0][0]) > 0)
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
                    sql += (string.IsNullOrEmpty(LimitBox.Text) ? "NULL" : LimitBox.Text) + ",";
                    sql += (string.IsNullOrEmpty(discountText.Text) ? "NULL" : discountText.Text) + ",";
                    sql += (string.IsNullOrEmpty(codeTextBox.Text) ? "NULL" : codeTextBox.Text) + ",";
                    sql += (hiddenCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (taxCheck.Checked ? "1" : "NULL") + ",";
                    sql += (discountCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (printCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (labelCheck.Checked ? "1" : "NULL") + ",";
                    sql += (activeOnlyCheckBox.Checked ? "1" : "NULL") + ",";
                    sql += (string.IsNullOrEmpty(groupTextBox.Text) ? "NULL" : groupTextBox.Text) + ",";
                    sql += (string.IsNullOrEmpty(customLimitTextBox.Text) ? "NULL" : customLimitTextBox.Text) + ",";
                    sql += (allRadioButton.Checked ? "NULL" : "1") + ",";
                    sql += (string.IsNullOrEmpty(brandText.Text) ? "NULL" : brandText.Text) + ",";
                    sql += (string.IsNullOrEmpty(actionTextBox.Text) ? "NULL" : actionTextBox.Text) + ",";
                    sql += Convert.ToInt16(useBarcode)+",";
                    sql += PublicDefine.QuotedStr(GetCategoryValue());
                    sql += ")";

                    return database.PostRow(sql) > 0;
                }
            }
        }
       
    }
}
