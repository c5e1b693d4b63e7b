using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLUManager
{
    /// <summary>
    /// A small progress window for long imports: execute shows it, OnShowPosition moves the bar
    /// and reports back through the ref flag whether the user pressed Cancel.
    /// </summary>
    public class Progress : Form
    {
        private Label messageLabel;
        private ProgressBar progressBar;
        private Button cancelButton;
        private bool canceled;

        public Progress()
        {
            messageLabel = new Label();
            progressBar = new ProgressBar();
            cancelButton = new Button();
            messageLabel.Location = new Point(12, 12);
            messageLabel.Size = new Size(360, 20);
            progressBar.Location = new Point(12, 38);
            progressBar.Size = new Size(360, 20);
            cancelButton.Location = new Point(297, 68);
            cancelButton.Text = "Cancel";
            cancelButton.Click += new EventHandler(CancelButton_Click);
            ClientSize = new Size(384, 100);
            Controls.Add(messageLabel);
            Controls.Add(progressBar);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        /// <summary>Shows the window without blocking; the caller runs the work and closes it.</summary>
        public void execute()
        {
            canceled = false;
            progressBar.Value = 0;
            Show();
            Refresh();
        }

        /// <summary>Shows position of total; sets iscancel once the user has pressed Cancel.</summary>
        public void OnShowPosition(int position, int total, ref bool iscancel)
        {
            progressBar.Maximum = Math.Max(total, 1);
            progressBar.Value = Math.Min(Math.Max(position, 0), progressBar.Maximum);
            Application.DoEvents();
            if (canceled) iscancel = true;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            canceled = true;
        }
    }
}
