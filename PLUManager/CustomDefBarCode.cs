using System;
using System.Data;
using System.Windows.Forms;
using Solvelio.DataAccessLayer;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// The custom barcode formats of the scales (the BarCodeSet table): 10 formats (0 to 9) of 8
    /// entries each, as DefBarCodePackage sends them. A double-click opens DefbarCodeedit on the
    /// row; its cells are item, length, shift, checksum, value and command, in that order.
    /// </summary>
    public class CustomDefBarCode : PLUManager.FormBase.basegform
    {
        private DbClass dbc;
        private barcodeitems items;
        private System.ComponentModel.IContainer components;
        private ToolStrip funcToolStrip;
        private DataGridView barCodeView;
        private DataGridViewTextBoxColumn itemColumn;
        private DataGridViewTextBoxColumn lenColumn;
        private DataGridViewTextBoxColumn shiftColumn;
        private DataGridViewTextBoxColumn chkSumColumn;
        private DataGridViewTextBoxColumn valueColumn;
        private DataGridViewTextBoxColumn commandColumn;

        public CustomDefBarCode()
        {
            dbc = new DbClass();
            items = new barcodeitems();
            components = null;
            InitializeComponent();
            this.Text = PublicDefine.translatelanguage1.TrMsg("Custom barcode", "自定义条码");
        }

        private string Caption(int command)
        {
            for (int i = 0; i < items.Count; i++)
                if (items[i].Command == command) return items[i].Caption;
            return "";
        }

        /// <summary>
        /// Row index is format * 8 + entry; the header shows "format-entry".
        /// </summary>
        private void dgvInit(DataGridView dgv)
        {
            dgv.Rows.Clear();
            for (int i = 0; i < 80; i++)
            {
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dgv);
                dgvr.HeaderCell.Value = (i / 8).ToString() + "-" + (i % 8).ToString();
                dgvr.Cells[0].Value = "";
                for (int c = 1; c < 6; c++) dgvr.Cells[c].Value = "0";
                dgv.Rows.Add(dgvr);
            }
        }

        private void ReadData()
        {
            DataTable dt = dbc.ReadRowsDataTable("SELECT * FROM BarCodeSet");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                int index = Convert.ToInt32(dr["BarCodeFormatID"].ToString()) * 8 + Convert.ToInt32(dr["BarCodeIndex"].ToString());
                DataGridViewRow row = barCodeView.Rows[index];
                int command = Convert.ToInt32(dr["BarCodeCommand"].ToString());
                row.Cells[0].Value = Caption(command);
                row.Cells[1].Value = dr["BarCodeLen"].ToString();
                row.Cells[2].Value = dr["BarCodeShift"].ToString();
                row.Cells[3].Value = dr["BarCodeChkSum"].ToString();
                row.Cells[4].Value = dr["BarCodeValue"].ToString();
                row.Cells[5].Value = command.ToString();
            }
        }

        private void SaveData()
        {
            dbc.DataLayer1.BeginTransaction();
            try
            {
                dbc.DeleteRows("DELETE FROM BarCodeSet");
                for (int i = 0; i < barCodeView.Rows.Count; i++)
                {
                    DataGridViewRow row = barCodeView.Rows[i];
                    string value = Convert.ToString(row.Cells[4].Value);
                    dbc.DataLayer1.ExecuteNonQuery(
                        "INSERT INTO BarCodeSet(BarCodeFormatID, BarCodeIndex, BarCodeLen, BarCodeShift, BarCodeChkSum, BarCodeValue, BarCodeCommand)" +
                        " VALUES(@format, @index, @len, @shift, @chksum, @value, @command)",
                        new DBParameter("@format", i / 8),
                        new DBParameter("@index", i % 8),
                        new DBParameter("@len", Convert.ToInt32(row.Cells[1].Value.ToString())),
                        new DBParameter("@shift", Convert.ToInt32(row.Cells[2].Value.ToString())),
                        new DBParameter("@chksum", Convert.ToInt32(row.Cells[3].Value.ToString())),
                        // An empty value is stored as 0, the value DefBarCodePackage sends for it.
                        new DBParameter("@value", string.IsNullOrEmpty(value) ? "0" : value),
                        new DBParameter("@command", Convert.ToInt32(row.Cells[5].Value.ToString())));
                }
                dbc.DataLayer1.CommitTransaction();
            }
            catch
            {
                dbc.DataLayer1.RollbackTransaction();
                throw;
            }
        }

        private void CustomDefBarCode_Load(object sender, EventArgs e)
        {
            dgvInit(barCodeView);
            ReadData();
        }

        private void barCodeView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            new DefbarCodeedit().Execute(barCodeView.Rows[e.RowIndex]);
        }

        private void reloadToolStripButton_Click(object sender, EventArgs e)
        {
            dgvInit(barCodeView);
            ReadData();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void communicateToolStripButton_Click(object sender, EventArgs e)
        {
            CommunicateWindow cw = new CommunicateWindow(true, false);
            if (cw.ShowDialog() == DialogResult.OK)
            {
                // The formats are read again from the database, so unsaved edits are not sent.
                DataTable dt = dbc.ReadRowsDataTable("SELECT * FROM BarCodeSet ORDER BY BarCodeFormatID, BarCodeIndex");
                DataPackageClass.DefBarCodePackage(
                    PublicDefine.TaskManager1.AddTask(cw.Items, TaskOption.toWrite,
                        new DeviceInterfaceOption[] { DeviceInterfaceOption.diOTDefBarCode }),
                    dt);
                PrintCommunicateView();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.funcToolStrip = FormBase.SettingToolStrip.Create(this.reloadToolStripButton_Click, this.saveToolStripButton_Click, this.communicateToolStripButton_Click);
            this.barCodeView = new System.Windows.Forms.DataGridView();
            this.itemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lenColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shiftColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkSumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commandColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barCodeView)).BeginInit();
            this.SuspendLayout();
            // 
            // barCodeView
            // 
            this.barCodeView.AllowUserToAddRows = false;
            this.barCodeView.AllowUserToDeleteRows = false;
            this.barCodeView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.barCodeView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemColumn,
            this.lenColumn,
            this.shiftColumn,
            this.chkSumColumn,
            this.valueColumn,
            this.commandColumn});
            this.barCodeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeView.Location = new System.Drawing.Point(0, 40);
            this.barCodeView.Name = "barCodeView";
            this.barCodeView.ReadOnly = true;
            this.barCodeView.RowHeadersWidth = 60;
            this.barCodeView.RowTemplate.Height = 23;
            this.barCodeView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.barCodeView.Size = new System.Drawing.Size(627, 264);
            this.barCodeView.TabIndex = 6;
            this.barCodeView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.barCodeView_CellDoubleClick);
            // 
            // itemColumn
            // 
            this.itemColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemColumn.HeaderText = "Item";
            this.itemColumn.Name = "itemColumn";
            this.itemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lenColumn
            // 
            this.lenColumn.HeaderText = "Length";
            this.lenColumn.Name = "lenColumn";
            this.lenColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // shiftColumn
            // 
            this.shiftColumn.HeaderText = "Shift";
            this.shiftColumn.Name = "shiftColumn";
            this.shiftColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkSumColumn
            // 
            this.chkSumColumn.HeaderText = "Checksum";
            this.chkSumColumn.Name = "chkSumColumn";
            this.chkSumColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // valueColumn
            // 
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // commandColumn
            // 
            this.commandColumn.HeaderText = "Command";
            this.commandColumn.Name = "commandColumn";
            this.commandColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomDefBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(627, 304);
            this.Controls.Add(this.barCodeView);
            this.Controls.Add(this.funcToolStrip);
            this.KeyPreview = true;
            this.Name = "CustomDefBarCode";
            this.Text = "CustomDefBarCode";
            this.Load += new System.EventHandler(this.CustomDefBarCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barCodeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
