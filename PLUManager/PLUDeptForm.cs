/*
 * Shows department names with a cnt column in a local ReportViewer, read from the Dept and PLU
 * tables. On load, every Dept row is listed without filters. The search button rebuilds the query
 * with a created-date range and a department-name substring taken from the top panel. Both paths
 * go through getdata, whose DataTable is bound to the report as ReportDataSet2, and closing the
 * form releases the report's sandbox domain.
 */
namespace PLUManager
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PLUManager.FormBase;

    /// <summary>
    /// PLU部門
    /// </summary>
    public class PLUDeptForm : basegform
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private Button button1;
        private DateTimePicker dt_EndTime;
        private Label label2;
        private DateTimePicker dt_StartTime;
        private Label label1;
        private velveRex.Controls.blcTextBox txt_DeptName;
        private Label label3;
        /// <summary>
        /// Database helper that getdata uses to run the built SQL text and get the rows back as a
        /// table.
        /// </summary>
        private velveRex.Class.DbClass DbSqlC = new velveRex.Class.DbClass();
        /// <summary>
        /// Table the report is currently bound to; each query replaces the instance, so new rows
        /// show only after the report's data source is re-bound.
        /// </summary>
        private DataTable dt_Report = new DataTable();

        /// <summary>
        /// Initializes a new instance of the <see cref="PLUDeptForm" /> class.
        /// </summary>
        public PLUDeptForm()
        {
            this.InitializeComponent();
            // The window title goes through the translation helper, keyed by the form's full type
            // name with the designer text as input.
            this.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg(this.GetType().FullName, this.Text);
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
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.dt_EndTime = new DateTimePicker();
            this.label2 = new Label();
            this.dt_StartTime = new DateTimePicker();
            this.label1 = new Label();
            this.txt_DeptName = new velveRex.Controls.blcTextBox();
            this.label3 = new Label();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.dt_EndTime);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_StartTime);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_DeptName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(740, 57);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new Point(633, 18);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "检索";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.bt_Selete_Click);
            // 
            // dt_EndTime
            // 
            this.dt_EndTime.Format = DateTimePickerFormat.Short;
            this.dt_EndTime.Location = new Point(382, 17);
            this.dt_EndTime.Name = "dt_EndTime";
            this.dt_EndTime.Size = new Size(112, 21);
            this.dt_EndTime.TabIndex = 17;
            this.dt_EndTime.Value = new DateTime(2015, 9, 21, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(367, 21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "-";
            // 
            // dt_StartTime
            // 
            this.dt_StartTime.Format = DateTimePickerFormat.Short;
            this.dt_StartTime.Location = new Point(249, 17);
            this.dt_StartTime.Name = "dt_StartTime";
            this.dt_StartTime.Size = new Size(112, 21);
            this.dt_StartTime.TabIndex = 15;
            this.dt_StartTime.Value = new DateTime(2015, 9, 22, 16, 10, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(208, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "日期:";
            // 
            // txt_DeptName
            // 
            this.txt_DeptName.DecimalNum = 2;
            this.txt_DeptName.Location = new Point(62, 17);
            this.txt_DeptName.Max = 0D;
            this.txt_DeptName.MaxLength = 5;
            this.txt_DeptName.Min = 0D;
            this.txt_DeptName.Name = "txt_DeptName";
            this.txt_DeptName.Size = new Size(100, 21);
            this.txt_DeptName.TabIndex = 13;
            this.txt_DeptName.TextType = velveRex.Controls.QuanotraTextType.String;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "部门:";
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "PLUManager.Report.PLUDeptForm.rdlc";
            this.reportViewer1.Location = new Point(0, 57);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(740, 418);
            this.reportViewer1.TabIndex = 1;
            // 
            // PLUDeptForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(740, 475);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "PLUDeptForm";
            this.Text = "PLU部门";
            this.FormClosing += new FormClosingEventHandler(this.PCalcBrandForm_FormClosing);
            this.Load += new EventHandler(this.PLUDeptForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PLUDeptForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at today's date, so a search with no changes covers today only:
            // from today's midnight up to, but not including, the next midnight.
            this.dt_StartTime.Value = DateTime.Now.Date;
            this.dt_EndTime.Value = DateTime.Now.Date;

            this.dt_Report.Clear();
            // The load query ignores the pickers and the name box.
            this.dt_Report = this.getdata(true);

            this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;

            // Language id 0 selects PLUDeptForm.rdlc in the Report folder beside the executable;
            // any other id selects PLUDeptForm_Simple.rdlc.
            if (velveRex.Class.PublicDefine.CurrentlyLanguageId == 0)
                this.reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\Report/PLUDeptForm.rdlc";
            else
                this.reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\Report/PLUDeptForm_Simple.rdlc";

            // The name ReportDataSet2 must match the dataset name used inside the report file;
            // bt_Selete_Click binds under the same name.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ReportDataSet2", this.dt_Report));
            this.reportViewer1.RefreshReport();
        }

        /// <summary>
        /// 是否是查找
        /// <see cref="velveRex.Class.DbClass.ReadRowsDataTable(string)"/>
        /// </summary>
        /// <param name="isSelect">if set to <c>true</c> [is select].</param>
        /// <returns>DataTable.</returns>
        private DataTable getdata(bool isSelect = true)
        {
            DataTable dt_Result = new DataTable();
            string sqlrawstr = string.Empty;

            // True gives the unfiltered load query; false gives the search query, which
            // inner-joins PLU, so only departments with matching PLU rows appear, and DISTINCT
            // folds the one row per PLU that the join yields.
            if (isSelect)
                sqlrawstr = " SELECT (SELECT CAST(COUNT(p.dept) AS VARCHAR) || '-' || d.DeptName FROM PLU p LEFT JOIN Dept d ON p.Dept = d.DeptName WHERE p.Dept = d.DeptName AND ShutOff = 0 "
                            + "  GROUP BY d.DeptName, p.dept)as cnt, DeptName FROM Dept WHERE 1 = 1";
            else
            {
                sqlrawstr = " SELECT DISTINCT (SELECT CAST(COUNT(p.dept) AS VARCHAR) || '-' || d.DeptName FROM PLU p LEFT JOIN Dept d ON p.Dept = d.DeptName WHERE p.Dept = d.DeptName AND ShutOff = 0 "
                            + "  GROUP BY d.DeptName, p.dept) as cnt, d.DeptName FROM Dept d INNER JOIN PLU p ON p.Dept = d.DeptName WHERE 1 = 1 ";

                // Each filter below starts with "and" after WHERE 1 = 1, so any subset of them
                // still forms valid SQL.
                DateTime Dt_inStarttime;
                if (!string.IsNullOrEmpty(this.dt_StartTime.Value.ToString().Trim()))
                {
                    Dt_inStarttime = this.dt_StartTime.Value;
                    // Only the date part of the picker is used, so picking 5 March at 16:10 still
                    // includes rows created earlier that day.
                    sqlrawstr += "and p.Created >= '" + Dt_inStarttime.ToString("yyyy-MM-dd 00:00:00") + "'";
                }

                DateTime Dt_inEndtime;
                // The upper bound is added unless the end day lies before the start day. It is the
                // midnight after the end day, so the whole end day is included.
                if (!string.IsNullOrEmpty(this.dt_EndTime.Value.ToString().Trim()) && this.dt_EndTime.Value.Date >= this.dt_StartTime.Value.Date)
                {
                    Dt_inEndtime = this.dt_EndTime.Value;
                    // An end day of 5 March gives the bound "less than 6 March, midnight".
                    sqlrawstr += "and p.Created < '" + Dt_inEndtime.Date.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + "'";
                }

                if (!string.IsNullOrEmpty(this.txt_DeptName.Text.ToString().Trim()))
                {
                    // Substring match on PLU.Dept; single quotes are doubled so a name containing
                    // one stays inside the SQL string literal. The box accepts at most 5
                    // characters.
                    sqlrawstr += "and p.Dept LIKE '%" + this.txt_DeptName.Text.ToString().Trim().Replace("'", "''") + "%'";
                }
            }

            sqlrawstr += " ORDER BY DeptName";
            // Both queries end in the same ORDER BY, so the report lists departments in name
            // order.
            dt_Result = DbSqlC.ReadRowsDataTable(sqlrawstr);

            return dt_Result;
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void bt_Selete_Click(object sender, EventArgs e)
        {
            // Clearing first empties the table the report is still bound to, before dt_Report is
            // pointed at the new table.
            this.dt_Report.Clear();
            this.dt_Report = this.getdata(false);

            // With an empty result the old data source is kept: it is the table cleared above, so
            // the refreshed report shows no rows.
            if (this.dt_Report.Rows.Count > 0)
            {
                // Removing the old source first keeps a single source under the name
                // ReportDataSet2.
                this.reportViewer1.LocalReport.DataSources.Clear();
                this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ReportDataSet2", this.dt_Report));
            }

            this.reportViewer1.RefreshReport();
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs" /> instance containing the event data.</param>
        private void PCalcBrandForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Wired to FormClosing in InitializeComponent; frees the app domain the local report
            // uses for processing.
            this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }
    }
}
