using System;
using System.Windows.Forms;
using velveRex.Class;

namespace PLUManager
{
    /// <summary>
    /// The locked screen: it has no close box and no Cancel, so only the stored user's password
    /// (UserInfo) closes it, with OK. Main keeps one instance, so the box is emptied on unlocking.
    /// </summary>
    public class LockForm : Form
    {
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button okButton;

        public LockForm()
        {
            InitializeComponent();
            Text = PublicDefine.translatelanguage1.TrMsg("Screen locked", "屏幕已锁定");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            bool unlocked = passwordTextBox.Text == UserInfo.Load().PassWord;
            passwordTextBox.Clear();
            if (unlocked)
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("Wrong password", "密码错误"));
        }

        private void InitializeComponent()
        {
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 15);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(90, 12);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(150, 21);
            this.passwordTextBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(165, 45);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // LockForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ControlBox = false;
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LockForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LockForm";
            // Set after Text: with no control box, Mono counts the caption only once the form has a title.
            this.ClientSize = new System.Drawing.Size(252, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
