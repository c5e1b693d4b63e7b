using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// Picks PLUs for the selected hot keys: the PLU list (stu_plu_duplicate with a description
    /// row, as HotKey's "add all" reads it) is shown and up to one PLU per key can be selected.
    /// </summary>
    public class PLUSelect : Form
    {
        private readonly int count;
        private DataGridView pluGrid;
        private Button okButton;
        private Button cancelButton;
        private List<ButtonLayoutData> selectedDatas = new List<ButtonLayoutData>();

        public PLUSelect(int count)
        {
            this.count = count;
            pluGrid = new DataGridView();
            okButton = new Button();
            cancelButton = new Button();
            pluGrid.Location = new Point(12, 12);
            pluGrid.Size = new Size(460, 300);
            pluGrid.ReadOnly = true;
            pluGrid.AllowUserToAddRows = false;
            pluGrid.AllowUserToDeleteRows = false;
            pluGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pluGrid.MultiSelect = true;
            okButton.Location = new Point(316, 322);
            okButton.Text = PublicDefine.translatelanguage1.TrMsg("OK", "OK");
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(397, 322);
            cancelButton.Text = PublicDefine.translatelanguage1.TrMsg("Cancel", "Cancel");
            cancelButton.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(484, 357);
            Controls.Add(pluGrid);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = PublicDefine.translatelanguage1.TrMsg("PLUSelect", "PLU") + " (" + count + ")";
            Load += new EventHandler(PLUSelect_Load);
        }

        /// <summary>The picked PLUs in list order, at most one per selected key.</summary>
        public List<ButtonLayoutData> SelectedDatas
        {
            get { return selectedDatas; }
        }

        private void PLUSelect_Load(object sender, EventArgs e)
        {
            DataTable dt = new DbClass().ReadRowsDataTable("select stu_plu_duplicate.lfcode, stu_plu_duplicate.shntxt, stu_plu_duplicate.MCHLSPR from " +
                " stu_plu_duplicate inner join stu_plu_desc on stu_plu_desc.lfcode=stu_plu_duplicate.lfcode order by stu_plu_duplicate.lfcode");
            pluGrid.DataSource = dt;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            selectedDatas.Clear();
            foreach (DataGridViewRow row in pluGrid.Rows)
            {
                if (!row.Selected) continue;
                if (selectedDatas.Count >= count) break;
                selectedDatas.Add(new ButtonLayoutData(row.Cells["lfcode"].Value.ToString(), row.Cells["shntxt"].Value.ToString(),
                    Convert.ToDouble(row.Cells["MCHLSPR"].Value.ToString()), 0));
            }
            DialogResult = DialogResult.OK;
        }
    }
}
