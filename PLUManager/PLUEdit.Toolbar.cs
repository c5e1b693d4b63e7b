using System;
using System.Collections;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using velveRex.Class;
using PLUManager.FormBase;

namespace PLUManager
{
    /// <summary>
    /// The members the other pieces of PLUEdit call or wire but that none of them holds: loading,
    /// the tool bar handlers, the edit mode and the import progress.
    /// </summary>
    public partial class PLUEdit : basegform
    {
        private EditMode editMode = EditMode.BatchSet;
        // The code of the row loaded by ShowRow; SaveRecord updates the PLU stored under it.
        private string editCode = string.Empty;

        /// <summary>
        /// Loads the PLU table into the grid and the department and group lists into the combos.
        /// </summary>
        private void PLU_Load(object sender, EventArgs e)
        {
            itemsTable = database.ReadRowsDataTable("select * from product");
            itemGrid.DataSource = itemsTable;
            isDirty = false;

            DataTable departments = database.ReadRowsDataTable("SELECT * FROM Department");
            FirstCombo.Items.Clear();
            ThirdCombo.Items.Clear();
            foreach (DataRow row in departments.Rows)
            {
                FirstCombo.Items.Add(new ComboBoxItem(row["Name"].ToString(), row["SN"]));
                ThirdCombo.Items.Add(row["SN"].ToString());
            }

            DataTable groups = database.ReadRowsDataTable(TRPLU.GROUP003);
            SecondCombo.Items.Clear();
            FourthCombo.Items.Clear();
            foreach (DataRow row in groups.Rows)
            {
                SecondCombo.Items.Add(new ComboBoxItem(row[TRPLU.GROUPNAME].ToString(), row[TRPLU.KEY]));
                FourthCombo.Items.Add(row[TRPLU.KEY].ToString());
            }
        }

        /// <summary>
        /// Lists the serial ports present now in the connection box; the main window calls this
        /// each time it shows the form again.
        /// </summary>
        public void RefreshCom()
        {
            categoryValueCombo.Items.Clear();
            foreach (string port in SerialPort.GetPortNames())
                categoryValueCombo.Items.Add(new ComboBoxItem(port, port));
        }

        private void SetEditMode(EditMode mode)
        {
            editMode = mode;
            editCode = mode == EditMode.SelectRow ? LfCodeBox.Text.Trim() : string.Empty;
        }

        /// <summary>Puts the code, name and price of a grid row into the edit fields.</summary>
        private void ShowRow(DataGridViewRow row)
        {
            LfCodeBox.Text = row.Cells["FLCODE"].Value.ToString();
            NameBox.Text = row.Cells["NAME"].Value.ToString();
            PriceBox.Text = row.Cells["UNITPRICE"].Value.ToString();
        }

        private void ImportProgress(int position, int total, ref bool iscancel)
        {
            ProgressDialog.OnShowPosition(position, total, ref iscancel);
        }

        /// <summary>Imports a PLU file in one of the formats of the DbField table.</summary>
        private void OnPrintToolClick(object sender, EventArgs e)
        {
            fieldManager.Clear();
            fieldManager.Load();
            openFileDialog.Filter = fieldManager.FilterString;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            FieldItems fields = fieldManager[openFileDialog.FilterIndex - 1];
            fields.TableName = "product";
            if (ProgressDialog == null)
            {
                ProgressDialog = new Progress();
            }
            ProgressDialog.Caption = PublicDefine.translatelanguage1.GetMsg("m_038", "Label PLU 零售BLC导入文件");
            ProgressDialog.Message = openFileDialog.FileName;
            ProgressDialog.execute();
            fields.OnPosition += new OnEventPosition(ImportProgress);
            fields.ImportFormText(openFileDialog.FileName, (DataTypeOption)fields.Db_type);
            ProgressDialog.Close();
            ProgressDialog = null;
            OnRefreshToolClick(sender, e);
        }

        private void OnNewToolClick(object sender, EventArgs e)
        {
            LfCodeBox.Text = "";
            NameBox.Text = "";
            PriceBox.Text = "";
            ClearEntryFields();
            SetEditMode(EditMode.BatchSet);
            mainTabControl.SelectTab(0);
            LfCodeBox.Focus();
        }

        /// <summary>Edits the current grid row.</summary>
        private void OnSaveToolClick(object sender, EventArgs e)
        {
            EditCurrentRow(sender, e);
        }

        /// <summary>Deletes the selected PLUs and their rows in the opo_ tables.</summary>
        private void OnDeleteToolClick(object sender, EventArgs e)
        {
            ArrayList codes = new ArrayList();
            foreach (DataGridViewRow row in itemGrid.SelectedRows)
            {
                if (!row.IsNewRow) codes.Add(row.Cells["FLCODE"].Value);
            }
            foreach (object code in codes)
                database.DataLayer1.ExecuteNonQuery("delete from product where plu=@plu", code);
            DeleteSelectedRows(codes);
            OnRefreshToolClick(sender, e);
        }

        private void OnRefreshToolClick(object sender, EventArgs e)
        {
            PLU_Load(sender, e);
        }

        /// <summary>
        /// Saves: a row loaded for editing is updated under its old code, otherwise the pasted
        /// grid rows or the fields are inserted.
        /// </summary>
        private void OnFirstToolClick(object sender, EventArgs e)
        {
            bool saved = editMode == EditMode.SelectRow ? SaveRecord(editCode) : SaveRecords();
            if (saved) OnRefreshToolClick(sender, e);
        }

        /// <summary>Opens the PLU report.</summary>
        private void OnReportToolClick(object sender, EventArgs e)
        {
            new PLUDeptForm().ShowDialog();
        }

        /// <summary>
        /// Shows only the rows whose code or name holds every text typed in the filter boxes.
        /// </summary>
        private void OnFilterChanged(object sender, EventArgs e)
        {
            string filter = "";
            foreach (string text in new string[] { searchTextBox.Text, databaseTextBox.Text, secondFilterTextBox.Text, groupValueCombo.Text })
            {
                if (string.IsNullOrEmpty(text)) continue;
                string value = text.Replace("'", "''");
                if (filter.Length > 0) filter += " AND ";
                filter += "(CONVERT(FLCODE, 'System.String') LIKE '%" + value + "%' OR NAME LIKE '%" + value + "%')";
            }
            itemsTable.DefaultView.RowFilter = filter;
        }
    }
}
