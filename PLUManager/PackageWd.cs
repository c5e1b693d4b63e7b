using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLUManager
{
    /// <summary>
    /// Progress of packing PLUs for the scales: one bar for the scales, one for the rows of the
    /// current scale. It closes itself when the last row of the last scale is packed.
    /// </summary>
    public class PackageWd : Form
    {
        private Label deviceLabel;
        private Label rowLabel;
        private ProgressBar deviceBar;
        private ProgressBar rowBar;
        private Button cancelButton;
        private bool canceled;

        public PackageWd()
        {
            deviceLabel = new Label();
            rowLabel = new Label();
            deviceBar = new ProgressBar();
            rowBar = new ProgressBar();
            cancelButton = new Button();
            deviceLabel.Location = new Point(12, 12);
            deviceLabel.Size = new Size(360, 18);
            deviceBar.Location = new Point(12, 32);
            deviceBar.Size = new Size(360, 20);
            rowLabel.Location = new Point(12, 60);
            rowLabel.Size = new Size(360, 18);
            rowBar.Location = new Point(12, 80);
            rowBar.Size = new Size(360, 20);
            cancelButton.Location = new Point(297, 110);
            cancelButton.Text = "Cancel";
            cancelButton.Click += new EventHandler(CancelButton_Click);
            ClientSize = new Size(384, 142);
            Controls.Add(deviceLabel);
            Controls.Add(deviceBar);
            Controls.Add(rowLabel);
            Controls.Add(rowBar);
            Controls.Add(cancelButton);
            Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("PackageWd", "PLU");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Shows the window without blocking while the packing runs.</summary>
        public void execute()
        {
            canceled = false;
            Show();
            Refresh();
        }

        /// <summary>
        /// device of devices, row of rows (both counted from 1); sets cancel once the user has
        /// pressed Cancel.
        /// </summary>
        public void OnShowPosition(int device, int devices, int row, int rows, ref bool cancel)
        {
            deviceBar.Maximum = Math.Max(devices, 1);
            deviceBar.Value = Math.Min(Math.Max(device, 0), deviceBar.Maximum);
            rowBar.Maximum = Math.Max(rows, 1);
            rowBar.Value = Math.Min(Math.Max(row, 0), rowBar.Maximum);
            deviceLabel.Text = device + " / " + devices;
            rowLabel.Text = row + " / " + rows;
            Application.DoEvents();
            if (canceled) cancel = true;
            if (canceled || (device >= devices && row >= rows)) Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            canceled = true;
        }
    }
}
