using System;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// Lets the user tick the columns of a grid that are shown. The saved layout lists the hidden
    /// columns (GridColumnManager.Load reads every saved column back as not visible).
    /// </summary>
    public class Columnsetting : Form
    {
        private CheckedListBox columnList;
        private Button okButton;
        private Button cancelButton;

        public Columnsetting()
        {
            columnList = new CheckedListBox();
            okButton = new Button();
            cancelButton = new Button();
            columnList.Location = new Point(12, 12);
            columnList.Size = new Size(260, 300);
            columnList.CheckOnClick = true;
            okButton.Location = new Point(116, 322);
            okButton.Text = PublicDefine.translatelanguage1.TrMsg("OK", "OK");
            okButton.DialogResult = DialogResult.OK;
            cancelButton.Location = new Point(197, 322);
            cancelButton.Text = PublicDefine.translatelanguage1.TrMsg("Cancel", "Cancel");
            cancelButton.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(284, 357);
            Controls.Add(columnList);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = PublicDefine.translatelanguage1.TrMsg("Columnsetting", "Columns");
        }

        /// <summary>
        /// Shows the columns of grid; on OK the unticked ones are stored as the hidden columns of
        /// items and saved through manager.
        /// </summary>
        public DialogResult Execute(DataGridView grid, GridColumnItems items, GridColumnManager manager)
        {
            columnList.Items.Clear();
            foreach (DataGridViewColumn column in grid.Columns)
                columnList.Items.Add(column.HeaderText, column.Visible);

            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                items.Clear();
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    if (!columnList.GetItemChecked(i))
                        items.Add(i, grid.Columns[i].HeaderText, grid.Columns[i].Name, false);
                }
                manager.Save(items);
            }
            return result;
        }
    }
}
