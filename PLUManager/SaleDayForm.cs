using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvelio.DataAccessLayer;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// Day sales report: the FReport_Day rows that the scales' day reports were saved into
    /// (SavePackageClass.DayReSave), for a date range and optionally one scale. Read asks the
    /// chosen scales for their day reports. SaleHour is the same window over the hour reports.
    /// </summary>
    public class SaleDayForm : PLUManager.FormBase.basegform
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Label lbl_rq;
        private DateTimePicker dTP_day1;
        private Label lbl_z1;
        private DateTimePicker dTP_day2;
        private Label lbl_scale;
        private TextBox txtScale;
        private Button btn_cx;
        private Button btn_read;
        private ReportViewer reportViewer1;
        private DbClass myClass = new DbClass();
        private string reportTable = "FReport_Day";
        private DeviceInterfaceOption readOption = DeviceInterfaceOption.dioTDayRe;

        public SaleDayForm()
        {
            InitializeComponent();
            Text = PublicDefine.translatelanguage1.TrMsg("Day sales report", "日交易报表");
        }

        /// <summary>For SaleHour: the report of another table, whose rows Read gets with readOption.</summary>
        protected SaleDayForm(string reportTable, DeviceInterfaceOption readOption) : this()
        {
            this.reportTable = reportTable;
            this.readOption = readOption;
        }

        /// <summary>
        /// ParDate1 holds the day as text "yyyy-MM-dd ", so the range runs from the first day up to
        /// the day after the last.
        /// </summary>
        private DataTable GetTable()
        {
            string sql = "SELECT * FROM " + reportTable + " WHERE ParDate1 >= @day1 AND ParDate1 < @day2";
            List<object> parameters = new List<object>();
            parameters.Add(new DBParameter("@day1", dTP_day1.Value.ToString("yyyy-MM-dd")));
            parameters.Add(new DBParameter("@day2", dTP_day2.Value.AddDays(1).ToString("yyyy-MM-dd")));
            if (txtScale.Text.Trim() != "")
            {
                sql += " AND Scaleid = @scale";
                parameters.Add(new DBParameter("@scale", txtScale.Text.Trim()));
            }
            sql += " ORDER BY ParDate1, Scaleid";
            return myClass.DataLayer1.ExecuteDataTable(sql, parameters.ToArray());
        }

        private void ShowReport()
        {
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", GetTable()));
            reportViewer1.RefreshReport();
        }

        private void SaleDayForm_Load(object sender, EventArgs e)
        {
            dTP_day1.Value = DateTime.Now.Date;
            dTP_day2.Value = DateTime.Now.Date;
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            ShowReport();
        }

        private void SaleDayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        private void btn_cx_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            CommunicateWindow cw = new CommunicateWindow(true, false);
            if (cw.ShowDialog() == DialogResult.OK)
            {
                // The communication view saves each report it reads into the report table; Query
                // shows them afterwards.
                PublicDefine.TaskManager1.AddTask(cw.Items, TaskOption.toRead,
                    new DeviceInterfaceOption[] { readOption });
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbl_rq = new System.Windows.Forms.Label();
            this.dTP_day1 = new System.Windows.Forms.DateTimePicker();
            this.lbl_z1 = new System.Windows.Forms.Label();
            this.dTP_day2 = new System.Windows.Forms.DateTimePicker();
            this.lbl_scale = new System.Windows.Forms.Label();
            this.txtScale = new System.Windows.Forms.TextBox();
            this.btn_cx = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lbl_rq);
            this.pnlTop.Controls.Add(this.dTP_day1);
            this.pnlTop.Controls.Add(this.lbl_z1);
            this.pnlTop.Controls.Add(this.dTP_day2);
            this.pnlTop.Controls.Add(this.lbl_scale);
            this.pnlTop.Controls.Add(this.txtScale);
            this.pnlTop.Controls.Add(this.btn_cx);
            this.pnlTop.Controls.Add(this.btn_read);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(820, 57);
            this.pnlTop.TabIndex = 0;
            // 
            // lbl_rq
            // 
            this.lbl_rq.AutoSize = true;
            this.lbl_rq.Location = new System.Drawing.Point(21, 21);
            this.lbl_rq.Name = "lbl_rq";
            this.lbl_rq.Text = "Date:";
            // 
            // dTP_day1
            // 
            this.dTP_day1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTP_day1.Location = new System.Drawing.Point(62, 17);
            this.dTP_day1.Name = "dTP_day1";
            this.dTP_day1.Size = new System.Drawing.Size(112, 21);
            this.dTP_day1.TabIndex = 1;
            // 
            // lbl_z1
            // 
            this.lbl_z1.AutoSize = true;
            this.lbl_z1.Location = new System.Drawing.Point(180, 21);
            this.lbl_z1.Name = "lbl_z1";
            this.lbl_z1.Text = "~";
            // 
            // dTP_day2
            // 
            this.dTP_day2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTP_day2.Location = new System.Drawing.Point(198, 17);
            this.dTP_day2.Name = "dTP_day2";
            this.dTP_day2.Size = new System.Drawing.Size(112, 21);
            this.dTP_day2.TabIndex = 2;
            // 
            // lbl_scale
            // 
            this.lbl_scale.AutoSize = true;
            this.lbl_scale.Location = new System.Drawing.Point(330, 21);
            this.lbl_scale.Name = "lbl_scale";
            this.lbl_scale.Text = "Scale:";
            // 
            // txtScale
            // 
            this.txtScale.Location = new System.Drawing.Point(375, 17);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new System.Drawing.Size(100, 21);
            this.txtScale.TabIndex = 3;
            // 
            // btn_cx
            // 
            this.btn_cx.Location = new System.Drawing.Point(500, 15);
            this.btn_cx.Name = "btn_cx";
            this.btn_cx.Size = new System.Drawing.Size(75, 23);
            this.btn_cx.TabIndex = 4;
            this.btn_cx.Text = "Query";
            this.btn_cx.UseVisualStyleBackColor = true;
            this.btn_cx.Click += new System.EventHandler(this.btn_cx_Click);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(581, 15);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(75, 23);
            this.btn_read.TabIndex = 5;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 57);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(820, 418);
            this.reportViewer1.TabIndex = 1;
            // 
            // SaleDayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 475);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.pnlTop);
            this.KeyPreview = true;
            this.Name = "SaleDayForm";
            this.Text = "SaleDayForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaleDayForm_FormClosing);
            this.Load += new System.EventHandler(this.SaleDayForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
