using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using velveRex.Class;

namespace PriceTag
{
    /// <summary>
    /// Asks for the password that guards clearing all labels: OK closes with DialogResult.OK only
    /// when the typed text equals config.ini's [Section] password (empty when not set).
    /// </summary>
    public class PassForm : Form
    {
        private TextBox passwordBox = new TextBox();

        public PassForm()
        {
            Label passwordLabel = new Label();
            Button okButton = new Button();
            Button cancelButton = new Button();
            passwordLabel.Location = new Point(12, 15);
            passwordLabel.Size = new Size(80, 20);
            passwordLabel.Text = "Password";
            passwordBox.Location = new Point(98, 12);
            passwordBox.Size = new Size(174, 20);
            passwordBox.PasswordChar = '*';
            okButton.Location = new Point(116, 44);
            okButton.Text = "OK";
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(197, 44);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(284, 79);
            Controls.AddRange(new Control[] { passwordLabel, passwordBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            inifiles ini = new inifiles(Path.Combine(Application.StartupPath, "config.ini"));
            if (passwordBox.Text == ini.IniReadValue("Section", "password", ""))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("密码错误", "Wrong password"));
                passwordBox.SelectAll();
            }
        }
    }
}
