using velveRex.Class;
using PLUManager.FormBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PLUManager
{
    partial class syncdatafrm : basegform
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syncdatafrm));
            this.pnlbottom = new System.Windows.Forms.Panel();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnyes = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.chkMenuNameSelectAll = new System.Windows.Forms.CheckBox();
            this.pnlbottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlbottom
            // 
            this.pnlbottom.Controls.Add(this.chkMenuNameSelectAll);
            this.pnlbottom.Controls.Add(this.btncancel);
            this.pnlbottom.Controls.Add(this.btnyes);
            this.pnlbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlbottom.Location = new System.Drawing.Point(0, 357);
            this.pnlbottom.Name = "pnlbottom";
            this.pnlbottom.Size = new System.Drawing.Size(304, 52);
            this.pnlbottom.TabIndex = 1;
            // 
            // btncancel
            // 
            this.btncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btncancel.Location = new System.Drawing.Point(213, 9);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(81, 31);
            this.btncancel.TabIndex = 1;
            this.btncancel.Text = "取消";
            this.btncancel.UseVisualStyleBackColor = true;
            // 
            // btnyes
            // 
            this.btnyes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnyes.Location = new System.Drawing.Point(129, 9);
            this.btnyes.Name = "btnyes";
            this.btnyes.Size = new System.Drawing.Size(81, 31);
            this.btnyes.TabIndex = 0;
            this.btnyes.Text = "確定";
            this.btnyes.UseVisualStyleBackColor = true;
            this.btnyes.Click += new System.EventHandler(this.btn_yes_click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(304, 357);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkedListBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(296, 331);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "設備資料";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(3, 3);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(290, 325);
            this.checkedListBox1.TabIndex = 0;
            // 
            // chkMenuNameSelectAll
            // 
            this.chkMenuNameSelectAll.AutoSize = true;
            this.chkMenuNameSelectAll.Location = new System.Drawing.Point(22, 17);
            this.chkMenuNameSelectAll.Name = "chkMenuNameSelectAll";
            this.chkMenuNameSelectAll.Size = new System.Drawing.Size(48, 16);
            this.chkMenuNameSelectAll.TabIndex = 3;
            this.chkMenuNameSelectAll.Text = "全選";
            this.chkMenuNameSelectAll.UseVisualStyleBackColor = true;
            this.chkMenuNameSelectAll.CheckedChanged += new System.EventHandler(this.chkTaskAll_CheckedChanged);
            // 
            // syncdatafrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 409);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlbottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "syncdatafrm";
            this.Text = "提交任務設定";
            this.Load += new System.EventHandler(this.syncdatafrm_load);
            this.pnlbottom.ResumeLayout(false);
            this.pnlbottom.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlbottom;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnyes;
        private System.Windows.Forms.CheckBox chkMenuNameSelectAll;
        public List<velveRex.Class.DeviceInterfaceOption> DeviceOp = new List<velveRex.Class.DeviceInterfaceOption>();
        private DeviceInterfaceItems didata = new DeviceInterfaceItems();
    }
}
