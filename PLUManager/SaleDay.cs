/*
 * Shows a daily sales report in a local ReportViewer, filled from the REPORT.v_pos_动销详情 view.
 * Loading binds an unfiltered, per-day listing. The query button instead binds per-department,
 * per-shift totals filtered by the department, shift and date-range inputs. Both paths go through
 * GetTable and share dtTmp as the table bound to the report under the name "DataSet1".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using velveRex.Class;
using System.Data.SqlClient;
using PLUManager.FormBase;
using velveRex.Controls;
using System.Data.SqlTypes;

namespace PLUManager
{
    public partial class SaleDay : basegform
    {
        public SaleDay()
        {
            InitializeComponent();
            Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("POS0335", "动销详情");// 動銷詳情
        }

        private void whItemsDetail_Load(object sender, EventArgs e)
        {
            // Both pickers start at today's date, so the first query covers a single day.
            dTP_day1.Value = DateTime.Now.Date;
            dTP_day2.Value = DateTime.Now.Date;
            dtTmp.Clear();
            // The Clear above only empties the table created in the field initialiser; GetTable
            // then replaces it with a new table.
            dtTmp = GetTable(true);
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            // Language id 0 selects the default RDLC layout; any other id selects the zh-TW
            // layout.
            if (velveRex.Class.PublicDefine.CurrentlyLanguageId == 0)
                this.reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"/RPT/rptPOSByMDay.rdlc";
            else
                this.reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"/RPT/rptPOSByMDay.zh-TW.rdlc";
            // "DataSet1" must match the dataset name declared in the RDLC, or the report has no
            // data.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", dtTmp));
            this.reportViewer1.RefreshReport();
        }

        private DataTable GetTable(bool FirstCheck = true)
        {
            DataTable dt = new DataTable();
            string sql = string.Empty;
            // FirstCheck lists every row of the view ordered by time and department. Otherwise the
            // query sums the amount columns per department name and shift under a fixed total
            // label.
            if (FirstCheck)
                sql = @"select SUBSTRING(Convert(varchar(20),transacttime,23),6,5) days,a.dept,depT.name+'('+depT.code+')' deptn,a.odate shift,a.discamt,a.收入架构
                    ,a.商品类,a.优惠不计入营业额,a.商品类不计入营业额 FROM REPORT.v_pos_动销详情 a left join wh.Depart depT 
                        on depT.code=a.dept COLLATE Chinese_Taiwan_Stroke_CI_AS order by transacttime,dept";
            else
            {
                if (velveRex.Class.PublicDefine.CurrentlyLanguageId == 0)
                {
                    sql = "select '合计' days,depN deptn,odate shift,sum(discAmt) discAmt,sum(收入架构) 收入架构,sum(商品类) 商品类,sum(优惠不计入营业额) 优惠不计入营业额,sum(商品类不计入营业额) 商品类不计入营业额 from REPORT.v_pos_动销详情 ";
                }
                else
                {
                    sql = "select '合計' days,depN deptn,odate shift,sum(discAmt) discAmt,sum(收入架构) 收入架构,sum(商品类) 商品类,sum(优惠不计入营业额) 优惠不计入营业额,sum(商品类不计入营业额) 商品类不计入营业额 from REPORT.v_pos_动销详情 ";
                }
                // A DateTime's text is never empty, so this WHERE is always appended, and the "
                // and ..." clauses below depend on it.
                if (!string.IsNullOrEmpty(dTP_day1.Value.ToString().Trim()))
                {
                    DateTime _value = dTP_day1.Value;
                    sql += " where transacttime>='" + _value.ToString("yyyy-MM-dd") + "'";
                }
                if (!string.IsNullOrEmpty(txtbardecop.Text.ToString().Trim()))
                {
                    sql += " and dept='" + txtbardecop.Text.ToString().Trim().Replace("'", "''") + "'";
                }
                // The end filter is applied only when the end date is not before the start date.
                // An end date of day D becomes transacttime < D+1, so the whole of day D is
                // included.
                if (!string.IsNullOrEmpty(dTP_day2.Value.ToString().Trim()) && dTP_day2.Value.Date >= dTP_day1.Value.Date)
                {
                    DateTime _value = dTP_day2.Value;
                    sql += " and transacttime<'" + _value.Date.AddDays(1).ToString("yyyy-MM-dd") + "'";
                }
                if (!string.IsNullOrEmpty(txtbach.Text.ToString().Trim()))
                {
                    sql += " and odate='" + txtbach.Text.ToString().Trim().Replace("'", "''") + "'";
                }
                sql += " group by depN,odate";
            }
            // This adds a second statement to the same batch, which supplies fixed caption columns
            // for the report header.
            sql += " select '动销详情' Text1,'部門:' dept,'日期:' rq,'班次:' bc";
            dt = myClass.ReadRowsDataTable(sql);
            return dt;
        }

        private void whItemsDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This releases the sandbox AppDomain that the local report used for processing.
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        private void btn_cx_Click(object sender, EventArgs e)
        {
            // Clearing also empties the table still bound to the report. So when the new query
            // returns no rows, the refresh shows an empty report.
            dtTmp.Clear();
            dtTmp = GetTable(false);
            if (dtTmp.Rows.Count > 0)
            {
                this.reportViewer1.LocalReport.DataSources.Clear();
                ReportDataSource itemsdetail = new ReportDataSource("DataSet1", dtTmp);
                this.reportViewer1.LocalReport.DataSources.Add(itemsdetail);
            }
            this.reportViewer1.RefreshReport();
        }
    }
}
