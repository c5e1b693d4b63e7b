/*
 * Keeps department names in a fixed grid of 99 slots, where grid row i holds the department whose
 * SN is i. On load, dgvInit builds the empty rows and then ReadData fills them from the Department
 * table. dgvInit must run first because ReadData writes into rows by index. SaveData writes every
 * slot back inside one transaction on dbc. The print button reads the table again from the
 * database and queues it for the chosen devices, so unsaved grid edits are not sent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DAL;
using PLUManager.Properties;
using velveRex.Class;
using velveRex.Controls;
using System.Collections.Generic;

namespace PLUManager {
    public class Department : PLUManager.FormBase.basegform {
        /// <summary>
        /// Database helper used for every read and write on the Department table, including the
        /// transaction in SaveData.
        /// </summary>
        private velveRex.Class.DbClass dbc;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip funcToolStrip;
        private System.Windows.Forms.ToolStripButton loadToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton communicateToolStripButton;
        private System.Windows.Forms.DataGridView departmentView;
        private System.Windows.Forms.ToolStripButton reloadToolStripButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

        public Department() {
            dbc = new DbClass();
            components = null;
            InitializeComponent();
            this.Text = PublicDefine.translatelanguage1.TrMsg("Department", "PLU - Department");
        }

        /// <summary>
        /// Drops any data binding and adds 99 unbound rows whose header shows the slot index, so
        /// the row position is the SN. Each cell starts as an empty string.
        /// </summary>
        private void dgvInit(DataGridView dgv) {
            dgv.DataSource = null;
            for (int i = 0; i < 99; i++) {
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dgv);
                dgvr.HeaderCell.Value = i.ToString();
                dgvr.Cells[0].Value = "";
                dgv.Rows.Add(dgvr);
            }
        }

        /// <summary>
        /// Writes each table row's Name into grid row SN. Slots with no table row keep whatever
        /// they already show, so Reload does not clear them. An SN outside 0–98 has no grid row,
        /// and the row indexer throws.
        /// </summary>
        private void ReadData() {
            DataTable dt = dbc.ReadRowsDataTable("SELECT * FROM Department");
            for (int i = 0; i < dt.Rows.Count; i++) {
                DataRow dataRow = dt.Rows[i];
                int SN = Convert.ToInt32(dataRow["SN"].ToString());
                string L1Name = dataRow["Name"].ToString();
                departmentView.Rows[SN].Cells[0].Value = L1Name;
            }
        }
        private void SaveData() {
            // Commits the cell still being edited, so its typed value is read below.
            departmentView.EndEdit();
            dbc.DataLayer1.BeginTransaction();
            try {
                for (int i = 0; i < departmentView.Rows.Count; i++) {
                    DataGridViewRow dataRow = departmentView.Rows[i];
                    string Name = string.Empty;
                    if (dataRow.Cells[0].Value == null)
                        Name = "";
                    else
                        Name = dataRow.Cells[0].Value.ToString();

                    // The existence check picks UPDATE or INSERT. For example, i = 5 with no row
                    // SN=5 builds INSERT INTO Department(SN, Name) VALUES(5, <quoted name>). All
                    // 99 slots are written on every save.
                    int rows = dbc.ReadRowsCount("SELECT SN FROM Department WHERE SN=" + i.ToString());
                    string cmdText;
                    if (rows > 0) {
                        // SQLite text literals are Unicode, so non-ASCII names survive.
                        cmdText = "UPDATE Department SET Name=" + PublicDefine.QuotedStr(Name) + " WHERE SN=" + i.ToString();
                        dbc.PostRow(cmdText);
                    }
                    else {
                        cmdText = "INSERT INTO Department(SN, Name)";
                        cmdText += " VALUES(" + i.ToString() + ",";
                        cmdText += PublicDefine.QuotedStr(Name) + ")";
                        dbc.PostRow(cmdText);
                    }
                }
            }
            catch (Exception ex) {
                dbc.DataLayer1.RollbackTransaction();
                MessageBox.Show(ex.Message);
            }
            finally {
                dbc.DataLayer1.CommitTransaction();
            }
        }
        /// <summary>
        /// The rows must exist before ReadData indexes into them.
        /// </summary>
        private void Department_Load(object sender, System.EventArgs e) {
            dgvInit(departmentView);
            ReadData();
        }

        private void loadToolStripButton_Click(object sender, System.EventArgs e) {
            SaveData();
        }

        private void reloadToolStripButton_Click(object sender, System.EventArgs e) {
            ReadData();
        }
        /// <summary>
        /// Runs only when the dialog returns OK. AddTask queues a write task for the dialog's
        /// Items, and DepartmentPackage receives that task with the freshly read table. Afterwards
        /// PrintCommunicateView runs.
        /// </summary>
        private void communicateToolStripButton_Click(object sender, System.EventArgs e) {
            CommunicateWindow cw = new CommunicateWindow(true, false);
            if (cw.ShowDialog() == DialogResult.OK) {
                DataTable dt = new DataTable();
                dt = dbc.ReadRowsDataTable("SELECT * FROM Department");
                DataPackageClass.DepartmentPackage(
                    PublicDefine.TaskManager1.AddTask(cw.Items, TaskOption.toWrite, new DeviceInterfaceOption[1]),
                    dt);
                PrintCommunicateView();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Users cannot add or delete rows, which keeps the 99-slot mapping to SN fixed. Names are
        /// limited to 20 characters, and the column cannot be sorted, so row order stays equal to
        /// SN.
        /// </summary>
        private void InitializeComponent() {
            this.funcToolStrip = new System.Windows.Forms.ToolStrip();
            this.reloadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.communicateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.departmentView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.funcToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.departmentView)).BeginInit();
            this.SuspendLayout();
            // 
            // funcToolStrip
            // 
            this.funcToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadToolStripButton,
            this.loadToolStripButton,
            this.toolStripSeparator1,
            this.communicateToolStripButton});
            this.funcToolStrip.Location = new System.Drawing.Point(0, 0);
            this.funcToolStrip.Name = "funcToolStrip";
            this.funcToolStrip.Size = new System.Drawing.Size(627, 40);
            this.funcToolStrip.TabIndex = 5;
            this.funcToolStrip.Text = "funcToolStrip";
            // 
            // reloadToolStripButton
            // 
            this.reloadToolStripButton.Image = PLUManager.Properties.Resources.Reload;
            this.reloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadToolStripButton.Name = "reloadToolStripButton";
            this.reloadToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.reloadToolStripButton.Text = "Reload";
            this.reloadToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.reloadToolStripButton.Click += new System.EventHandler(this.reloadToolStripButton_Click);
            // 
            // loadToolStripButton
            // 
            this.loadToolStripButton.Image = PLUManager.Properties.Resources.Save;
            this.loadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadToolStripButton.Name = "loadToolStripButton";
            this.loadToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.loadToolStripButton.Text = "Save";
            this.loadToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.loadToolStripButton.Click += new System.EventHandler(this.loadToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // communicateToolStripButton
            // 
            this.communicateToolStripButton.Image = global::PLUManager.Properties.Resources.Print;
            this.communicateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.communicateToolStripButton.Name = "communicateToolStripButton";
            this.communicateToolStripButton.Size = new System.Drawing.Size(60, 37);
            this.communicateToolStripButton.Text = "Print";
            this.communicateToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.communicateToolStripButton.Click += new System.EventHandler(this.communicateToolStripButton_Click);
            // 
            // departmentView
            // 
            this.departmentView.AllowUserToAddRows = false;
            this.departmentView.AllowUserToDeleteRows = false;
            this.departmentView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.departmentView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.departmentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentView.Location = new System.Drawing.Point(0, 40);
            this.departmentView.Name = "departmentView";
            this.departmentView.RowHeadersWidth = 60;
            this.departmentView.RowTemplate.Height = 23;
            this.departmentView.Size = new System.Drawing.Size(627, 264);
            this.departmentView.TabIndex = 6;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "Column1";
            this.Column1.HeaderText = "LR?";
            this.Column1.MaxInputLength = 20;
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Department
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(627, 304);
            this.Controls.Add(this.departmentView);
            this.Controls.Add(this.funcToolStrip);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Department";
            this.Text = "Department";
            this.Load += new System.EventHandler(this.Department_Load);
            this.funcToolStrip.ResumeLayout(false);
            this.funcToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.departmentView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
