using System;
using System.Collections.Generic;
using System.Data;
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
            PLUT.LayOutList(this, pluGrid, okButton, cancelButton);
            pluGrid.MultiSelect = true;
            okButton.Click += new EventHandler(OkButton_Click);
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
