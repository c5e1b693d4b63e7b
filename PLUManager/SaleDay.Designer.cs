using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;
using PLUManager.FormBase;

namespace PLUManager
{
    partial class SaleDay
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btn_cx = new System.Windows.Forms.Button();
            this.dTP_day2 = new System.Windows.Forms.DateTimePicker();
            this.lbl_z1 = new System.Windows.Forms.Label();
            this.dTP_day1 = new System.Windows.Forms.DateTimePicker();
            this.lbl_rq = new System.Windows.Forms.Label();
            this.txtbardecop = new velveRex.Controls.blcTextBox();
            this.lbl_barcode = new System.Windows.Forms.Label();
            this.txtbach = new velveRex.Controls.blcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtbach);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.btn_cx);
            this.pnlTop.Controls.Add(this.dTP_day2);
            this.pnlTop.Controls.Add(this.lbl_z1);
            this.pnlTop.Controls.Add(this.dTP_day1);
            this.pnlTop.Controls.Add(this.lbl_rq);
            this.pnlTop.Controls.Add(this.txtbardecop);
            this.pnlTop.Controls.Add(this.lbl_barcode);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(820, 57);
            this.pnlTop.TabIndex = 0;
            // 
            // btn_cx
            // 
            this.btn_cx.Location = new System.Drawing.Point(707, 15);
            this.btn_cx.Name = "btn_cx";
            this.btn_cx.Size = new System.Drawing.Size(75, 23);
            this.btn_cx.TabIndex = 18;
            this.btn_cx.Text = "查詢";
            this.btn_cx.UseVisualStyleBackColor = true;
            this.btn_cx.Click += new System.EventHandler(this.btn_cx_Click);
            // 
            // dTP_day2
            // 
            this.dTP_day2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTP_day2.Location = new System.Drawing.Point(552, 17);
            this.dTP_day2.Name = "dTP_day2";
            this.dTP_day2.Size = new System.Drawing.Size(112, 21);
            this.dTP_day2.TabIndex = 17;
            this.dTP_day2.Value = new System.DateTime(2015, 9, 21, 0, 0, 0, 0);
            // 
            // lbl_z1
            // 
            this.lbl_z1.AutoSize = true;
            this.lbl_z1.Location = new System.Drawing.Point(537, 21);
            this.lbl_z1.Name = "lbl_z1";
            this.lbl_z1.Size = new System.Drawing.Size(11, 12);
            this.lbl_z1.TabIndex = 16;
            this.lbl_z1.Text = "~";
            // 
            // dTP_day1
            // 
            this.dTP_day1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTP_day1.Location = new System.Drawing.Point(419, 17);
            this.dTP_day1.Name = "dTP_day1";
            this.dTP_day1.Size = new System.Drawing.Size(112, 21);
            this.dTP_day1.TabIndex = 15;
            this.dTP_day1.Value = new System.DateTime(2015, 9, 22, 16, 10, 0, 0);
            // 
            // lbl_rq
            // 
            this.lbl_rq.AutoSize = true;
            this.lbl_rq.Location = new System.Drawing.Point(378, 21);
            this.lbl_rq.Name = "lbl_rq";
            this.lbl_rq.Size = new System.Drawing.Size(35, 12);
            this.lbl_rq.TabIndex = 14;
            this.lbl_rq.Text = "日期:";
            // 
            // txtbardecop
            // 
            this.txtbardecop.DecimalNum = 2;
            this.txtbardecop.Location = new System.Drawing.Point(62, 17);
            this.txtbardecop.Max = 0D;
            this.txtbardecop.MaxLength = 5;
            this.txtbardecop.Min = 0D;
            this.txtbardecop.Name = "txtbardecop";
            this.txtbardecop.Size = new System.Drawing.Size(100, 21);
            this.txtbardecop.TabIndex = 13;
            this.txtbardecop.TextType = velveRex.Controls.QuanotraTextType.小数型;
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.AutoSize = true;
            this.lbl_barcode.Location = new System.Drawing.Point(21, 20);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(35, 12);
            this.lbl_barcode.TabIndex = 12;
            this.lbl_barcode.Text = "部門:";
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "PLUManager.RPT.rptPOSByMDay.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 57);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(820, 418);
            this.reportViewer1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 20);
            this.label1.Name = "lbl_bach";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "班次:";
            // 
            // txtbach
            // 
            this.txtbach.DecimalNum = 2;
            this.txtbach.Location = new System.Drawing.Point(226, 17);
            this.txtbach.Max = 0D;
            this.txtbach.MaxLength = 5;
            this.txtbach.Min = 0D;
            this.txtbach.Name = "txtbach";
            this.txtbach.Size = new System.Drawing.Size(100, 21);
            this.txtbach.TabIndex = 20;
            this.txtbach.TextType = velveRex.Controls.QuanotraTextType.小数型;
            // 
            // SaleDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 475);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.pnlTop);
            this.KeyPreview = true;
            this.Name = "SaleDay";
            this.Text = "动销详情";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.whItemsDetail_FormClosing);
            this.Load += new System.EventHandler(this.whItemsDetail_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Button btn_cx;
        private System.Windows.Forms.DateTimePicker dTP_day2;
        private System.Windows.Forms.Label lbl_z1;
        private System.Windows.Forms.DateTimePicker dTP_day1;
        private System.Windows.Forms.Label lbl_rq;
        private blcTextBox txtbardecop;
        private System.Windows.Forms.Label lbl_barcode;
        private DbClass myClass = new DbClass();
        DataTable dtTmp = new DataTable();
        private blcTextBox txtbach;
        private System.Windows.Forms.Label label1;
    }
}
