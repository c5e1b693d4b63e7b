using System;
using System.Data;
using System.Windows.Forms;
using Solvelio.DataAccessLayer;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// The weighing units of the scales (the UnitWeight table that UnitWeightItems lists). The scale
    /// knows five units by ID: 1 kg, 2 g, 3 lb, 4 oz, 5 tael; each gets a name and a description.
    /// </summary>
    public class UnitSetting : PLUManager.FormBase.basegform
    {
        private DbClass dbc;
        private System.ComponentModel.IContainer components;
        private ToolStrip funcToolStrip;
        private DataGridView unitView;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn descriptionColumn;

        public UnitSetting()
        {
            dbc = new DbClass();
            components = null;
            InitializeComponent();
            this.Text = PublicDefine.translatelanguage1.TrMsg("Unit weight", "称重单位");
        }

        /// <summary>
        /// One row per unit ID 1 to 5; the row header shows the ID.
        /// </summary>
        private void dgvInit(DataGridView dgv)
        {
            dgv.Rows.Clear();
            for (int i = 1; i <= 5; i++)
            {
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dgv);
                dgvr.HeaderCell.Value = i.ToString();
                dgvr.Cells[0].Value = "";
                dgvr.Cells[1].Value = "";
                dgv.Rows.Add(dgvr);
            }
        }

        private void ReadData()
        {
            DataTable dt = dbc.ReadRowsDataTable("SELECT * FROM UnitWeight");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dataRow = dt.Rows[i];
                int id = Convert.ToInt32(dataRow["UnitWeightID"].ToString());
                unitView.Rows[id - 1].Cells[0].Value = dataRow["UnitWeightName"].ToString();
                unitView.Rows[id - 1].Cells[1].Value = dataRow["Description"].ToString();
            }
        }

        private void SaveData()
        {
            unitView.EndEdit();
            dbc.DataLayer1.BeginTransaction();
            try
            {
                dbc.DeleteRows("DELETE FROM UnitWeight");
                for (int i = 0; i < unitView.Rows.Count; i++)
                {
                    DataGridViewRow row = unitView.Rows[i];
                    dbc.DataLayer1.ExecuteNonQuery(
                        "INSERT INTO UnitWeight(UnitWeightID, UnitWeightName, Description) VALUES(@id, @name, @description)",
                        new DBParameter("@id", i + 1),
                        new DBParameter("@name", Convert.ToString(row.Cells[0].Value)),
                        new DBParameter("@description", Convert.ToString(row.Cells[1].Value)));
                }
                dbc.DataLayer1.CommitTransaction();
            }
            catch
            {
                dbc.DataLayer1.RollbackTransaction();
                throw;
            }
        }

        private void UnitSetting_Load(object sender, EventArgs e)
        {
            dgvInit(unitView);
            ReadData();
        }

        private void reloadToolStripButton_Click(object sender, EventArgs e)
        {
            dgvInit(unitView);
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
                // The units are read again from the database, so unsaved grid edits are not sent.
                DataTable dt = dbc.ReadRowsDataTable("SELECT * FROM UnitWeight ORDER BY UnitWeightID");
                DataPackageClass.UnitWeightPackage(
                    PublicDefine.TaskManager1.AddTask(cw.Items, TaskOption.toWrite,
                        new DeviceInterfaceOption[] { DeviceInterfaceOption.diOTUnitWeight }),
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
            this.unitView = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.unitView)).BeginInit();
            this.SuspendLayout();
            // 
            // unitView
            // 
            this.unitView.AllowUserToAddRows = false;
            this.unitView.AllowUserToDeleteRows = false;
            this.unitView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.unitView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.descriptionColumn});
            this.unitView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitView.Location = new System.Drawing.Point(0, 40);
            this.unitView.Name = "unitView";
            this.unitView.RowHeadersWidth = 60;
            this.unitView.RowTemplate.Height = 23;
            this.unitView.Size = new System.Drawing.Size(627, 264);
            this.unitView.TabIndex = 6;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "Unit";
            this.nameColumn.MaxInputLength = 20;
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionColumn.HeaderText = "Description";
            this.descriptionColumn.Name = "descriptionColumn";
            this.descriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnitSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(627, 304);
            this.Controls.Add(this.unitView);
            this.Controls.Add(this.funcToolStrip);
            this.KeyPreview = true;
            this.Name = "UnitSetting";
            this.Text = "UnitSetting";
            this.Load += new System.EventHandler(this.UnitSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.unitView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
