using System;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;

namespace PriceTag
{
    /// <summary>
    /// The automatic import settings Main keeps in FileSet: the minutes between checks of the
    /// 打印文件 folder, whether a file found there is imported and sent ("1") or left ("0"), and the
    /// position of the import format among the formats of DbField.
    /// </summary>
    public class Optionfrm : Form
    {
        private NumericUpDown retryBox = new NumericUpDown();
        private CheckBox autoBox = new CheckBox();
        private ComboBox formatBox = new ComboBox();
        private int formatIndex = 0;

        public Optionfrm()
        {
            Label retryLabel = new Label();
            Label formatLabel = new Label();
            Button okButton = new Button();
            Button cancelButton = new Button();
            retryLabel.Location = new Point(12, 15);
            retryLabel.Size = new Size(130, 20);
            retryLabel.Text = "Check every (min)";
            retryBox.Location = new Point(150, 12);
            retryBox.Minimum = 1;
            retryBox.Maximum = short.MaxValue;
            autoBox.Location = new Point(12, 42);
            autoBox.Size = new Size(260, 20);
            autoBox.Text = "Import and send new files";
            formatLabel.Location = new Point(12, 73);
            formatLabel.Size = new Size(130, 20);
            formatLabel.Text = "Import format";
            formatBox.Location = new Point(150, 70);
            formatBox.DropDownStyle = ComboBoxStyle.DropDownList;
            okButton.Location = new Point(116, 106);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(197, 106);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(284, 141);
            Controls.AddRange(new Control[] { retryLabel, retryBox, autoBox, formatLabel, formatBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Options";
        }

        public string RetryTime
        {
            get { return retryBox.Value.ToString(); }
            set { retryBox.Value = Convert.ToDecimal(value); }
        }

        public string AutoStr
        {
            get { return autoBox.Checked ? "1" : "0"; }
            set { autoBox.Checked = value == "1"; }
        }

        public int index
        {
            get { return formatIndex; }
            set { formatIndex = value; }
        }

        /// <summary>
        /// The formats are listed each time the dialog shows, from the database Main has opened.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            FieldManager formats = new FieldManager();
            formats.Load();
            formatBox.Items.Clear();
            foreach (FieldItems format in formats) formatBox.Items.Add(format.Caption);
            if (formatIndex < formatBox.Items.Count) formatBox.SelectedIndex = formatIndex;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            formatIndex = formatBox.SelectedIndex;
        }
    }
}
