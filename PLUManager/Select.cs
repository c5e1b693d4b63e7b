using System;
using System.Data;
using System.Windows.Forms;
using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// Look-up window for a PLU code field: lists the scale PLUs (aPA903CH) and returns the code
    /// picked, or the value it was given when the user cancels.
    /// </summary>
    public class Select : Form
    {
        private DataGridView pluGrid;
        private Button okButton;
        private Button cancelButton;

        public Select()
        {
            pluGrid = new DataGridView();
            okButton = new Button();
            cancelButton = new Button();
            PLUT.LayOutList(this, pluGrid, okButton, cancelButton);
            pluGrid.MultiSelect = false;
            pluGrid.DoubleClick += new EventHandler(OkButton_Click);
            okButton.Click += new EventHandler(OkButton_Click);
        }

        /// <summary>
        /// Shows the list for field fieldName of window formName and returns the picked code;
        /// value is returned unchanged on cancel.
        /// </summary>
        public string execute(string formName, string caption, string fieldName, string value, string where)
        {
            Text = PublicDefine.translatelanguage1.TrMsg(caption, caption);
            pluGrid.DataSource = new DbClass().ReadRowsDataTable("select lfcode, name1, price from aPA903CH order by lfcode");
            if (ShowDialog() == DialogResult.OK && pluGrid.CurrentRow != null)
                return pluGrid.CurrentRow.Cells["lfcode"].Value.ToString();
            return value;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
