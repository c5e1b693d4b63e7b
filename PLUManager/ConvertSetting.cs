using System;
using System.Data;
using System.Windows.Forms;
using Solvelio.DataAccessLayer;
using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// The import formats that FieldManager and FieldItems load: the formats of the DbField table
    /// above, and below the DATAFORMAT fields of the format selected above.
    /// </summary>
    public class ConvertSetting : PLUManager.FormBase.basegform
    {
        private DbClass dbc;
        /// <summary>
        /// The idx of the format whose fields are shown; null when none is.
        /// </summary>
        private object fieldFormatId;
        private System.ComponentModel.IContainer components;
        private ToolStrip funcToolStrip;
        private SplitContainer splitContainer;
        private DataGridView formatView;
        private DataGridView fieldView;

        private static readonly string[] FormatColumns = { "idx", "db_type", "splitter_char", "header_lines", "caption", "ext" };
        private static readonly string[] FieldColumns = { "FIELDINDEX", "EXTRIORFIELDINDEX", "FIELDNAME", "FIELDTYPE", "FIELDVALUE", "EXPRESSION", "ReplaceValue" };

        public ConvertSetting()
        {
            dbc = new DbClass();
            components = null;
            InitializeComponent();
            foreach (string name in FormatColumns) formatView.Columns.Add(name, name);
            foreach (string name in FieldColumns) fieldView.Columns.Add(name, name);
            this.Text = PublicDefine.translatelanguage1.TrMsg("Import format", "导入格式");
        }

        /// <summary>
        /// Fills the grid with the table's rows, one cell per named column.
        /// </summary>
        private static void ShowRows(DataGridView dgv, DataTable dt, string[] columns)
        {
            dgv.Rows.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv);
                for (int c = 0; c < columns.Length; c++) row.Cells[c].Value = dr[columns[c]].ToString();
                dgv.Rows.Add(row);
            }
        }

        /// <summary>
        /// An empty cell is stored as NULL.
        /// </summary>
        private static object CellValue(DataGridViewRow row, int column)
        {
            string text = Convert.ToString(row.Cells[column].Value);
            return text == "" ? null : text;
        }

        private void ReadData()
        {
            ShowRows(formatView, dbc.ReadRowsDataTable("SELECT * FROM DbField ORDER BY idx"), FormatColumns);
            ReadFields();
        }

        /// <summary>
        /// Shows the fields of the current format. Moving to another format drops unsaved field
        /// edits of the one before.
        /// </summary>
        private void ReadFields()
        {
            DataGridViewRow row = formatView.CurrentRow;
            fieldFormatId = (row == null || row.IsNewRow) ? null : CellValue(row, 0);
            fieldView.Rows.Clear();
            if (fieldFormatId == null) return;
            ShowRows(fieldView, dbc.DataLayer1.ExecuteDataTable("SELECT * FROM DATAFORMAT WHERE ID=@id ORDER BY FIELDINDEX",
                new DBParameter("@id", fieldFormatId)), FieldColumns);
        }

        private void SaveData()
        {
            formatView.EndEdit();
            fieldView.EndEdit();
            dbc.DataLayer1.BeginTransaction();
            try
            {
                dbc.DeleteRows("DELETE FROM DbField");
                foreach (DataGridViewRow row in formatView.Rows)
                {
                    if (row.IsNewRow) continue;
                    dbc.DataLayer1.ExecuteNonQuery(
                        "INSERT INTO DbField(idx, db_type, splitter_char, header_lines, caption, ext)" +
                        " VALUES(@idx, @db_type, @splitter_char, @header_lines, @caption, @ext)",
                        new DBParameter("@idx", CellValue(row, 0)),
                        new DBParameter("@db_type", CellValue(row, 1)),
                        new DBParameter("@splitter_char", CellValue(row, 2)),
                        new DBParameter("@header_lines", CellValue(row, 3)),
                        new DBParameter("@caption", CellValue(row, 4)),
                        new DBParameter("@ext", CellValue(row, 5)));
                }
                if (fieldFormatId != null)
                {
                    dbc.DataLayer1.ExecuteNonQuery("DELETE FROM DATAFORMAT WHERE ID=@id", new DBParameter("@id", fieldFormatId));
                    foreach (DataGridViewRow row in fieldView.Rows)
                    {
                        if (row.IsNewRow) continue;
                        dbc.DataLayer1.ExecuteNonQuery(
                            "INSERT INTO DATAFORMAT(ID, FIELDINDEX, EXTRIORFIELDINDEX, FIELDNAME, FIELDTYPE, FIELDVALUE, EXPRESSION, ReplaceValue)" +
                            " VALUES(@id, @fieldindex, @extriorfieldindex, @fieldname, @fieldtype, @fieldvalue, @expression, @replacevalue)",
                            new DBParameter("@id", fieldFormatId),
                            new DBParameter("@fieldindex", CellValue(row, 0)),
                            new DBParameter("@extriorfieldindex", CellValue(row, 1)),
                            new DBParameter("@fieldname", CellValue(row, 2)),
                            new DBParameter("@fieldtype", CellValue(row, 3)),
                            new DBParameter("@fieldvalue", CellValue(row, 4)),
                            new DBParameter("@expression", CellValue(row, 5)),
                            new DBParameter("@replacevalue", CellValue(row, 6)));
                    }
                }
                dbc.DataLayer1.CommitTransaction();
            }
            catch
            {
                dbc.DataLayer1.RollbackTransaction();
                throw;
            }
        }

        private void ConvertSetting_Load(object sender, EventArgs e)
        {
            ReadData();
        }

        private void formatView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Staying on the same format keeps its field grid as it is.
            DataGridViewRow row = formatView.CurrentRow;
            object id = (row == null || row.IsNewRow) ? null : CellValue(row, 0);
            if (object.Equals(id, fieldFormatId)) return;
            ReadFields();
        }

        private void reloadToolStripButton_Click(object sender, EventArgs e)
        {
            ReadData();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
            ReadData();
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
            this.funcToolStrip = FormBase.SettingToolStrip.Create(this.reloadToolStripButton_Click, this.saveToolStripButton_Click, null);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.formatView = new System.Windows.Forms.DataGridView();
            this.fieldView = new System.Windows.Forms.DataGridView();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formatView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 40);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.formatView);
            this.splitContainer.Panel2.Controls.Add(this.fieldView);
            this.splitContainer.Size = new System.Drawing.Size(627, 364);
            this.splitContainer.SplitterDistance = 140;
            this.splitContainer.TabIndex = 6;
            // 
            // formatView
            // 
            this.formatView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.formatView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formatView.Name = "formatView";
            this.formatView.RowTemplate.Height = 23;
            this.formatView.TabIndex = 0;
            this.formatView.CurrentCellChanged += new System.EventHandler(this.formatView_CurrentCellChanged);
            // 
            // fieldView
            // 
            this.fieldView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fieldView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldView.Name = "fieldView";
            this.fieldView.RowTemplate.Height = 23;
            this.fieldView.TabIndex = 0;
            // 
            // ConvertSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(627, 404);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.funcToolStrip);
            this.KeyPreview = true;
            this.Name = "ConvertSetting";
            this.Text = "ConvertSetting";
            this.Load += new System.EventHandler(this.ConvertSetting_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formatView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
