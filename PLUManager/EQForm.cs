using System;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// Edits the QR code text of the scales. Main fills EqMessage from the EQ table before the
    /// dialog opens and writes it back when the dialog returns OK. AdForm is the same dialog for
    /// the advertising text.
    /// </summary>
    public class EQForm : PLUManager.FormBase.basegform
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox messageTextBox;
        private Button okButton;
        private Button cancelButton;
        private Button sendButton;

        public EQForm()
        {
            InitializeComponent();
            Text = PublicDefine.translatelanguage1.TrMsg("QR code message", "二维码信息");
        }

        public string EqMessage
        {
            get { return messageTextBox.Text; }
            set { messageTextBox.Text = value; }
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            CommunicateWindow cw = new CommunicateWindow(true, false);
            if (cw.ShowDialog() == DialogResult.OK)
            {
                // The text in the box is sent, whether or not it has been saved yet.
                AddSendTask(cw.Items);
                PrintCommunicateView();
            }
        }

        /// <summary>Queues the text for the chosen scales; AdForm queues it as the advertisement.</summary>
        protected virtual void AddSendTask(MachineItems items)
        {
            DataPackageClass.EqPackage(
                PublicDefine.TaskManager1.AddTask(items, TaskOption.toWrite,
                    new DeviceInterfaceOption[] { DeviceInterfaceOption.diOTEQMessage }),
                EqMessage);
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
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.sendButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(12, 12);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageTextBox.Size = new System.Drawing.Size(360, 120);
            this.messageTextBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(135, 142);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(216, 142);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(297, 142);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 25);
            this.sendButton.TabIndex = 3;
            this.sendButton.Text = "Send";
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // EQForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(384, 179);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sendButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EQForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EQForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
