using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// Picks one PLU from the scale PLU table (aPA903CH); the choice is kept in SelectedPlu.
    /// </summary>
    public class PLUT : Form
    {
        private static PLU selectedPlu = new PLU();
        private DataGridView pluGrid;
        private Button okButton;
        private Button cancelButton;

        public PLUT()
        {
            pluGrid = new DataGridView();
            okButton = new Button();
            cancelButton = new Button();
            LayOutList(this, pluGrid, okButton, cancelButton);
            pluGrid.MultiSelect = false;
            pluGrid.DoubleClick += new EventHandler(OkButton_Click);
            okButton.Click += new EventHandler(OkButton_Click);
            Text = PublicDefine.translatelanguage1.TrMsg("PLUT", "PLU");
            Load += new EventHandler(PLUT_Load);
        }

        /// <summary>
        /// Lays out a PLU list window as PLUT, Select and PLUSelect show it: the list above OK and
        /// Cancel, Cancel closing the window. The caller sets what OK does.
        /// </summary>
        internal static void LayOutList(Form form, DataGridView pluGrid, Button okButton, Button cancelButton)
        {
            pluGrid.Location = new Point(12, 12);
            pluGrid.Size = new Size(460, 300);
            pluGrid.ReadOnly = true;
            pluGrid.AllowUserToAddRows = false;
            pluGrid.AllowUserToDeleteRows = false;
            pluGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            okButton.Location = new Point(316, 322);
            okButton.Text = PublicDefine.translatelanguage1.TrMsg("OK", "OK");
            cancelButton.Location = new Point(397, 322);
            cancelButton.Text = PublicDefine.translatelanguage1.TrMsg("Cancel", "Cancel");
            cancelButton.DialogResult = DialogResult.Cancel;
            form.ClientSize = new Size(484, 357);
            form.Controls.Add(pluGrid);
            form.Controls.Add(okButton);
            form.Controls.Add(cancelButton);
            form.CancelButton = cancelButton;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>The PLU picked last.</summary>
        public static PLU SelectedPlu
        {
            get { return selectedPlu; }
        }

        private void PLUT_Load(object sender, EventArgs e)
        {
            pluGrid.DataSource = new DbClass().ReadRowsDataTable("select lfcode, name1, price, vailddate from aPA903CH order by lfcode");
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = pluGrid.CurrentRow;
            if (row == null) return;
            selectedPlu = new PLU();
            selectedPlu.LfCode = row.Cells["lfcode"].Value.ToString();
            selectedPlu.Name = row.Cells["name1"].Value.ToString();
            selectedPlu.Price = Convert.ToDouble(row.Cells["price"].Value.ToString());
            selectedPlu.KeepDays = Convert.ToInt32(row.Cells["vailddate"].Value.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
