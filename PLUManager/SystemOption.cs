/*
 * Modal dialog that lets the user pick a language from the global language list and returns its
 * id. Execute fills the combo box with the LanguageItem objects and preselects the one matching
 * the given id. It relabels the items from that item's comma-separated Caption when the part count
 * equals the list size. OK returns the chosen item's Id and any other way of closing returns -1.
 * The dialog closes through the buttons' DialogResult values, as both event handlers are empty.
 */
namespace PLUManager
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PLUManager.FormBase;

    /// <summary>
    /// 系统设置
    /// </summary>
    public class SystemOption : basegform
    {
        private Button button1;
        private Button button2;
        private ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;
        private Label label1;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemOption" /> class.
        /// </summary>
        public SystemOption()
        {
            this.InitializeComponent();
            // A fixed single border keeps the dialog from being resized.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.comboBox1.Tag = "SelectAdd";
        }

        /// <summary>
        /// Shows the language selection dialog.
        /// </summary>
        /// <param name="id">The current language id.</param>
        /// <returns>The selected language id, or -1 when cancelled.</returns>
        public int Execute(int id)
        {
            // Stays 0 when no item has the given id, so the first language is preselected and its
            // caption supplies the new labels.
            int index = 0;
            this.comboBox1.Items.Clear();
            for (int i = 0; i < velveRex.Class.PublicDefine.language1.Count; i++)
            {
                velveRex.Class.LanguageItem item = velveRex.Class.PublicDefine.language1[i];
                // If several items share the id, the last match wins, since the loop keeps
                // overwriting index.
                if (item.Id == id)
                {
                    index = i;
                }
                this.comboBox1.Items.Add(item);
            }

            // With three languages, a caption "A,B,C" gives the items the captions A, B and C in
            // list order; a caption with any other number of parts leaves every caption unchanged.
            string[] newCaption = velveRex.Class.PublicDefine.language1[index].Caption.Split(',');
            if (newCaption.Count() == velveRex.Class.PublicDefine.language1.Count)
            {
                for (int i = 0; i < newCaption.Count(); i++)
                {
                    velveRex.Class.LanguageItem item = (velveRex.Class.LanguageItem)this.comboBox1.Items[i];
                    item.Caption = newCaption[i];
                }
            }

            // The list shows each item's Caption, including the values just rewritten.
            this.comboBox1.DisplayMember = "Caption";
            // The guard leaves SelectedIndex unset when the list is empty.
            if (this.comboBox1.Items.Count > 0)
            {
                this.comboBox1.SelectedIndex = index;
            }

            // button1 and button2 carry DialogResult OK and Cancel, so either one closes the
            // dialog with that result; closing from the title bar also yields something other than
            // OK, giving -1.
            if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The selected index maps back into language1 because the items were added in that
                // same order.
                velveRex.Class.LanguageItem item = velveRex.Class.PublicDefine.language1[this.comboBox1.SelectedIndex];
                return item.Id;
            }
            else
                return -1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(28, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "语言:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(92, 24);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(211, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new Point(89, 83);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new Point(171, 83);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // SystemOption
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 141);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.Load += new EventHandler(this.SystemOptionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Handles the Click event of the OK button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Load event of the SystemOptionForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void SystemOptionForm_Load(object sender, EventArgs e)
        {
        }
    }
}
