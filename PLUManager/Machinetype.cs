/*
 * Edits the MachineTypes table through a two-column grid of ID and model name. LoadData fills the
 * grid from the table. The user adds or edits rows, and SaveData then replaces the whole table
 * with the grid's valid rows. Delete works differently: it removes one row in the database at once
 * and reloads. SetStatus toggles the Add and Delete buttons, so after Add, Delete stays disabled
 * until Save or Refresh puts the form back in browse state.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PLUManager
{
    public partial class Machinetype : PLUManager.FormBase.basegform
    {
        private enum EditStatus
        {
            Base = 0,
            RevStrt = 1,
            Browse = 2
        }

        /// <summary>
        /// One database helper shared by every read and write on this form.
        /// </summary>
        velveRex.Class.DbClass db = new velveRex.Class.DbClass();

        public Machinetype()
        {
            InitializeComponent();
            this.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("Machinetype", "机型参数");
        }

        private void LoadData()
        {
            // Clearing first keeps a reload from appending to the rows already shown.
            dataGridView1.Rows.Clear();
            DataTable d = db.ReadRowsDataTable("Select * from MachineTypes");
            for (int i = 0; i < d.Rows.Count; i++)
            {
                DataRow dataRow = d.Rows[i];
                DataGridViewRow r = new DataGridViewRow();
                r.CreateCells(dataGridView1);
                // Row headers show a 1-based position, so the third table row is labelled "3".
                r.HeaderCell.Value = (i + 1).ToString();
                // Cell indexes follow the designer's column order: 0 is the ID column and 1 is the
                // Model column.
                r.Cells[1].Value = dataRow["MachineTypeName"].ToString();
                r.Cells[0].Value = dataRow["MachineTypeID"].ToString();
                dataGridView1.Rows.Add(r);
            }
        }

        private void SaveData()
        {
            // Commits any cell still being edited, so the value just typed is the one read below.
            dataGridView1.EndEdit();
            // The whole table is emptied before rows are inserted again, so a grid row that fails
            // the check below is not in the table afterwards.
            db.DeleteRows("Delete from MachineTypes");
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow r = dataGridView1.Rows[i];
                string s = r.Cells[1].Value.ToString();
                string s1 = r.Cells[0].Value.ToString();
                long id;
                // A row is written only when both cells are non-empty and the ID parses as a long.
                // An ID of "7" is written as 7, while "x" or "" skips the row.
                if (!String.IsNullOrEmpty(s) && !String.IsNullOrEmpty(s1) && long.TryParse(s1, out id))
                {
                    string sql = "Insert into MachineTypes values(";
                    sql += id.ToString() + ",";
                    sql += velveRex.Class.PublicDefine.QuotedStr(s) + ")";
                    db.PostRow(sql);
                }
            }
        }

        private void Machinetype_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
            SetStatus(EditStatus.Browse);
        }

        /// <summary>
        /// An error inside save is shown, leaving the grid and button state as they were.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveData();
                // Reloading after the save shows exactly what was written, so skipped rows
                // disappear from the grid.
                LoadData();
                SetStatus(EditStatus.Browse);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = dataGridView1.CurrentRow;
            if (r != null)
            {
                if (MessageBox.Show(
                    velveRex.Class.PublicDefine.translatelanguage1.GetMsg("Do you want to Delete Record?", "您确定要删除记录?"),
                    velveRex.Class.PublicDefine.translatelanguage1.GetMsg("Information", "信息提示"),
                    MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    long id;
                    // A row added but never saved has ID "", which fails the parse, so nothing is
                    // deleted from the database. The reload still drops that row from the grid.
                    if (long.TryParse(r.Cells[0].Value.ToString(), out id))
                        db.DeleteRows("Delete from MachineTypes where MachineTypeID=" + id.ToString());
                    LoadData();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = new DataGridViewRow();
            r.CreateCells(dataGridView1);
            r.HeaderCell.Value = (dataGridView1.Rows.Count + 1).ToString();
            // Cells start as empty strings, so SaveData skips this row unless both cells are
            // filled in.
            r.Cells[0].Value = "";
            r.Cells[1].Value = "";
            dataGridView1.Rows.Add(r);
            // Delete stays off while an unsaved row exists, because deleting reloads the grid and
            // would discard it.
            SetStatus(EditStatus.Base);
        }

        /// <summary>
        /// Base enables Add and disables Delete, and Browse enables both.
        /// </summary>
        void SetStatus(EditStatus Status)
        {
            switch (Status)
            {
                case EditStatus.Base:
                    {
                        btnDelete.Enabled = false;
                        btnAdd.Enabled = true;
                        break;
                    }
                case EditStatus.RevStrt:
                    {
                        btnAdd.Enabled = false;
                        btnDelete.Enabled = false;
                        break;
                    }
                case EditStatus.Browse:
                    {
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = true;
                        break;
                    }
            }
        }
    }
}
