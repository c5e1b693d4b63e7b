using System;
using System.Data;
using System.Windows.Forms;
using Solvelio.DataAccessLayer;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// Print settings: the label file the scales print with and its label index, kept as one row
    /// of the SystemParameter table and sent as a label (TXcLabel) through LabelPackage.
    /// </summary>
    public class SystemP : PLUManager.FormBase.basegform
    {
        private DbClass dbc;
        private System.ComponentModel.IContainer components = null;
        private Label indexLabel;
        private blcTextBox indexTextBox;
        private Label fileLabel;
        private TextBox fileTextBox;
        private Button browseButton;
        private Button okButton;
        private Button cancelButton;
        private Button sendButton;

        public SystemP()
        {
            dbc = new DbClass();
            InitializeComponent();
            Text = PublicDefine.translatelanguage1.TrMsg("Print setting", "打印设置");
        }

        private void ReadData()
        {
            DataTable dt = dbc.ReadRowsDataTable("SELECT * FROM SystemParameter");
            if (dt.Rows.Count > 0)
            {
                indexTextBox.Text = dt.Rows[0]["LabelIndex"].ToString();
                fileTextBox.Text = dt.Rows[0]["LabelFile"].ToString();
            }
        }

        /// <summary>
        /// The table holds one row at most: it is emptied and the settings written back.
        /// </summary>
        private void SaveData()
        {
            dbc.DeleteRows("DELETE FROM SystemParameter");
            dbc.DataLayer1.ExecuteNonQuery("INSERT INTO SystemParameter(LabelIndex, LabelFile) VALUES(@index, @file)",
                new DBParameter("@index", Convert.ToInt32(indexTextBox.Text)),
                new DBParameter("@file", fileTextBox.Text));
        }

        private void SystemP_Load(object sender, EventArgs e)
        {
            ReadData();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            if (openDialog.ShowDialog() == DialogResult.OK)
                fileTextBox.Text = openDialog.FileName;
        }

        /// <summary>
        /// False, with the message the other forms show for a missing field, when the label index
        /// is empty or not a number.
        /// </summary>
        private bool IndexGiven()
        {
            int index;
            if (int.TryParse(indexTextBox.Text, out index)) return true;
            MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("数据请填写完整", "Please fill in all the data"));
            return false;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!IndexGiven()) return;
            SaveData();
            DialogResult = DialogResult.OK;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            if (!IndexGiven()) return;
            CommunicateWindow cw = new CommunicateWindow(true, false);
            if (cw.ShowDialog() == DialogResult.OK)
            {
                // The file and index shown are sent, whether or not they have been saved yet.
                DataPackageClass.LabelPackage(
                    PublicDefine.TaskManager1.AddTask(cw.Items, TaskOption.toWrite,
                        new DeviceInterfaceOption[] { DeviceInterfaceOption.diOTXcLabel }),
                    fileTextBox.Text, Convert.ToInt32(indexTextBox.Text));
                PrintCommunicateView();
            }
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
            this.indexLabel = new System.Windows.Forms.Label();
            this.indexTextBox = new velveRex.Controls.blcTextBox();
            this.fileLabel = new System.Windows.Forms.Label();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.sendButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // indexLabel
            // 
            this.indexLabel.AutoSize = true;
            this.indexLabel.Location = new System.Drawing.Point(12, 17);
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.Text = "Label index:";
            // 
            // indexTextBox
            // 
            this.indexTextBox.Location = new System.Drawing.Point(100, 13);
            this.indexTextBox.Name = "indexTextBox";
            this.indexTextBox.Size = new System.Drawing.Size(80, 21);
            this.indexTextBox.TabIndex = 0;
            this.indexTextBox.Text = "0";
            this.indexTextBox.TextType = velveRex.Controls.QuanotraTextType.Integer;
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(12, 48);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Text = "Label file:";
            // 
            // fileTextBox
            // 
            this.fileTextBox.Location = new System.Drawing.Point(100, 44);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(235, 21);
            this.fileTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(341, 43);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(31, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(135, 82);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(216, 82);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(297, 82);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 25);
            this.sendButton.TabIndex = 5;
            this.sendButton.Text = "Send";
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // SystemP
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(384, 119);
            this.Controls.Add(this.indexLabel);
            this.Controls.Add(this.indexTextBox);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sendButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SystemP";
            this.Load += new System.EventHandler(this.SystemP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
