/*
 * Shows a promotional special-price summary in a local-mode ReportViewer, fed by one DataTable
 * bound under the data source name "PPC". On load, the report uses a stored-procedure batch. The
 * search button instead builds an ad hoc SELECT, filtered by the two date pickers and the text
 * box. Both paths go through getSqlValue, which appends a second SELECT on barcode image data, and
 * they share dbClass and dt_data. Closing the form releases the report's sandbox app domain.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace PLUManager
{
    /// <summary>
    /// 功能:推广特价计算汇总表
    /// </summary>
    public class Sumplu : PLUManager.FormBase.basegform
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Button bt_Search;
        private System.Windows.Forms.DateTimePicker dtp_date2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_date1;
        private System.Windows.Forms.Label label2;
        private velveRex.Controls.blcTextBox tb_Filter;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Shared by both query paths; dt_data is replaced by the table each query returns rather
        /// than refilled in place.
        /// </summary>
        velveRex.Class.DbClass dbClass = new velveRex.Class.DbClass();
        DataTable dt_data = new DataTable();

        public Sumplu()
            : base()
        {
            InitializeComponent();
            this.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("推广特价计算汇总表", StringResources.StringLookup.GetString(45620));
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_Search = new System.Windows.Forms.Button();
            this.dtp_date2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_date1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Filter = new velveRex.Controls.blcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_Search);
            this.panel1.Controls.Add(this.dtp_date2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtp_date1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tb_Filter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = StringResources.StringLookup.GetString(10876);
            this.panel1.Size = new System.Drawing.Size(740, 57);
            this.panel1.TabIndex = 0;
            // 
            // bt_Search
            // 
            this.bt_Search.Location = new System.Drawing.Point(633, 18);
            this.bt_Search.Name = StringResources.StringLookup.GetString(11022);
            this.bt_Search.Size = new System.Drawing.Size(75, 23);
            this.bt_Search.TabIndex = 18;
            this.bt_Search.Text = StringResources.StringLookup.GetString(11040);
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // dtp_date2
            // 
            this.dtp_date2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_date2.Location = new System.Drawing.Point(382, 17);
            this.dtp_date2.Name = StringResources.StringLookup.GetString(10960);
            this.dtp_date2.Size = new System.Drawing.Size(112, 21);
            this.dtp_date2.TabIndex = 17;
            this.dtp_date2.Value = new System.DateTime(2015, 9, 21, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(367, 21);
            this.label3.Name = StringResources.StringLookup.GetString(10978);
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = StringResources.StringLookup.GetString(10994);
            // 
            // dtp_date1
            // 
            this.dtp_date1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_date1.Location = new System.Drawing.Point(249, 17);
            this.dtp_date1.Name = StringResources.StringLookup.GetString(11000);
            this.dtp_date1.Size = new System.Drawing.Size(112, 21);
            this.dtp_date1.TabIndex = 15;
            this.dtp_date1.Value = new System.DateTime(2015, 9, 22, 16, 10, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 21);
            this.label2.Name = StringResources.StringLookup.GetString(11048);
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = StringResources.StringLookup.GetString(11064);
            // 
            // tb_Filter
            // 
            this.tb_Filter.DecimalNum = 2;
            this.tb_Filter.Location = new System.Drawing.Point(62, 17);
            this.tb_Filter.Max = 0d;
            this.tb_Filter.MaxLength = 5;
            this.tb_Filter.Min = 0d;
            this.tb_Filter.Name = StringResources.StringLookup.GetString(11074);
            this.tb_Filter.Size = new System.Drawing.Size(100, 21);
            this.tb_Filter.TabIndex = 13;
            this.tb_Filter.TextType = velveRex.Controls.QuanotraTextType.Decimal;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 20);
            this.label1.Name = StringResources.StringLookup.GetString(11098);
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = StringResources.StringLookup.GetString(11114);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = StringResources.StringLookup.GetString(11124);
            this.reportViewer1.Location = new System.Drawing.Point(0, 57);
            this.reportViewer1.Name = StringResources.StringLookup.GetString(11188);
            this.reportViewer1.Size = new System.Drawing.Size(740, 418);
            this.reportViewer1.TabIndex = 1;
            // 
            // Sumplu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 475);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = StringResources.StringLookup.GetString(45570);
            this.Text = StringResources.StringLookup.GetString(11264);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at today's date with no time part. The load query below ignores
            // them, so they only shape later searches.
            dtp_date1.Value = System.DateTime.Now.Date;
            dtp_date2.Value = System.DateTime.Now.Date;

                dt_data.Clear();
                dt_data =getSqlValue(true);
                reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                // Language id 0 selects Promote_Price_one.rdlc and any other id selects the _l
                // variant, both taken from the Report folder under the startup directory.
                if (velveRex.Class.PublicDefine.CurrentlyLanguageId == 0)
                    reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\Report\\Promote_Price_one.rdlc";
                else
                    reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\Report\\Promote_Price_one_l.rdlc";

                // The name "PPC" has to match the dataset name inside the RDLC, or the report
                // finds no data.
                reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("PPC", dt_data));

                reportViewer1.RefreshReport();
            
        }

        /// <summary>
        /// When flag is true, the batch runs the stored procedure. When it is false, it runs the
        /// filtered SELECT. Either way the barcode-image SELECT is appended, and the text goes to
        /// ReadRowsDataTable.
        /// </summary>
        private DataTable getSqlValue(bool flag = true)
        {
            DataTable dt = new DataTable();
            string sql = string.Empty;
            if (flag)
                sql = " exec Zuim_Bi_PromotePrice ";
            else
            {
                // The margin column is null when cost k.Price is null or zero. Otherwise each rate
                // term adds k.Price*Rate-k.Price, with a null term counting as 0, and the sum is
                // divided by count(a.Rate) and k.Price, then multiplied by 100. For example, cost
                // 10, a.Rate 1.2 and l.Rate 1.1 give 2+1=3, and with a count of 1 that is
                // 3/1/10*100=30. Derived table h joins, for each gdsid, one comma-terminated copy
                // per change row into rateName; gdsid A on two rows gives 'A,A,'.
                if (velveRex.Class.PublicDefine.CurrentlyLanguageId == 0)
                    sql = "select d.deptname as '部类',mr.rateName as '类组',g.xwm as '名称', g2.xwm as '会员名',a.Price as '政策特价' ,l.Price as '会员特价',f.Price as '金卡VIP特价',fm.Price as '钻石以上VIP特价', "
                    + " n.Price as '超级VIP特价',k.Price as '进价',p.Price as '批发特价', case when isnull(k.Price,0) =0 then null else (ISNULL((k.Price*a.Rate-k.Price),0)+ISNULL((k.Price*l.Rate-k.Price),0)+ "
                    + " ISNULL((k.Price*f.Rate-k.Price),0)+ISNULL((k.Price*c.Rate-k.Price),0)+ISNULL((k.Price*n.Rate-k.Price),0))/(count(a.Rate))/k.Price*100 "
                     + " end as '平均毛利率%',g.bh as '编号',j.id,  CONVERT(varchar(16), dtpTime_Start, 120) as '调价时间',s.deptname as '经营方式' ,cast(null as image) as 条码图片 "
                    + " from  BlPromotePriceChange j  left join GoodsType as mr on j.rateid=mr.id  ,gdsSpecPrice  as a, gdssku as d,JxcMis.dbo.cmbGoods as g,JxcMis..cmbGoods as g2,bcustomer as bc, "
                    + " SpecialKey q, RetailSpecMGM l,RetailSpecSVIP n,RetailSpecVIP f,RetailSpecPIF p,SYSRights s,(select rateName as rateid,distinctid,gdsid from BlPromotePriceChange  flc "
                    + " cross apply (select gdsid+',' from BlPromotePriceChange where gdsid=flc.gdsid for xml path('')) as tdau(rateName) group by rateName,distinctid,gdsid)h, BlPromotePrice k ,GoodsType as mrr "
                    + " where a.SkuId=d.SkuId and d.goodsid=g.spid and g.Type1=s.rid and l.MGMID= q.mID and l.SkuId= d.SkuId and l.MGMID=bc.MGMID and f.VipID= q.vID and f.SkuId= d.SkuId and f.VipID=bc.VipID "
                    + " and n.SVipID= q.svID and n.SkuId= d.SkuId and n.SVipID= bc.SVipID and k.SkuId= d.SkuId and p.SkuId= d.SkuId  and g.number = 1 and j.iflag=1 and h.rateName=mr.gdstype "
                    + " and j.gdsid=g2.spid and mrr.gdstype=j.rateid and mrr.gdsclass='3' and j.distinctid=h.distinctid and j.gdsid=h.gdsid  "
                    + " group by a.SkuId ,g.xwm ,a.Price ,l.Price ,f.Price ,fm.Price ,n.Price ,k.Price ,p.Price ,g.bh ,j.id,dtpTime_Start,d.deptname,mr.rateName,g2.xwm,s.deptname ";
                else
                    sql = "select d.deptname as '部类',mr.rateName as '类组',g.xwm as '名称', g2.xwm as '会员名',a.Price as '政策特价' ,l.Price as '会员特价',f.Price as '金卡VIP特价',fm.Price as '钻石以上VIP特价', "
                    + " n.Price as '超级VIP特价',k.Price as '进价',p.Price as '批发特价', case when isnull(k.Price,0) =0 then null else (ISNULL((k.Price*a.Rate-k.Price),0)+ISNULL((k.Price*l.Rate-k.Price),0)+ "
                    + " ISNULL((k.Price*f.Rate-k.Price),0)+ISNULL((k.Price*c.Rate-k.Price),0)+ISNULL((k.Price*n.Rate-k.Price),0))/(count(a.Rate))/k.Price*100 "
                    + " end as '平均毛利率%',g.bh as '编号',j.id,  CONVERT(varchar(16), dtpTime_Start, 120) as '调价时间',s.deptname as '经营方式' ,cast(null as image) as 条码图片 "
                    + " from  BlPromotePriceChange j  left join GoodsType as mr on j.rateid=mr.id  ,gdsSpecPrice  as a, gdssku as d,JxcMis.dbo.cmbGoods as g,JxcMis..cmbGoods as g2,bcustomer as bc, "
                    + " SpecialKey q, RetailSpecMGM l,RetailSpecSVIP n,RetailSpecVIP f,RetailSpecPIF p,SYSRights s,(select rateName as rateid,distinctid,gdsid from BlPromotePriceChange  flc "
                    + " cross apply (select gdsid+',' from BlPromotePriceChange where gdsid=flc.gdsid for xml path('')) as tdau(rateName) group by rateName,distinctid,gdsid)h, BlPromotePrice k ,GoodsType as mrr "
                    + " where a.SkuId=d.SkuId and d.goodsid=g.spid and g.Type1=s.rid and l.MGMID= q.mID and l.SkuId= d.SkuId and l.MGMID=bc.MGMID and f.VipID= q.vID and f.SkuId= d.SkuId and f.VipID=bc.VipID "
                    + " and n.SVipID= q.svID and n.SkuId= d.SkuId and n.SVipID= bc.SVipID and k.SkuId= d.SkuId and p.SkuId= d.SkuId  and g.number = 1 and j.iflag=1 and h.rateName=mr.gdstype "
                    + " and j.gdsid=g2.spid and mrr.gdstype=j.rateid and mrr.gdsclass='3' and j.distinctid=h.distinctid and j.gdsid=h.gdsid  "
                    + " group by a.SkuId ,g.xwm ,a.Price ,l.Price ,f.Price ,fm.Price ,n.Price ,k.Price ,p.Price ,g.bh ,j.id,dtpTime_Start,d.deptname,mr.rateName,g2.xwm,s.deptname ";

                // DateTime.ToString never yields empty text, so the lower date bound is always
                // appended.
                if (!string.IsNullOrEmpty(dtp_date1.Value.ToString().Trim()))
                    sql += StringResources.StringLookup.GetString(11958) + dtp_date1.Value.ToString(StringResources.StringLookup.GetString(10618)) + StringResources.StringLookup.GetString(10754);
                // The upper bound is appended only when date2 is strictly later than date1. Equal
                // dates, as right after load, leave the range open above.
                if (!string.IsNullOrEmpty(dtp_date2.Value.ToString().Trim()) && dtp_date2.Value > dtp_date1.Value)
                    sql += StringResources.StringLookup.GetString(11984) + dtp_date2.Value.ToString(StringResources.StringLookup.GetString(10618)) + StringResources.StringLookup.GetString(10754);
                // Single quotes are doubled so the typed text stays inside one SQL string literal.
                // Empty or whitespace-only text adds no clause.
                if (!string.IsNullOrEmpty(tb_Filter.Text.Trim()))
                    sql += StringResources.StringLookup.GetString(10834) + tb_Filter.Text.Trim().Replace("'", "''") + StringResources.StringLookup.GetString(10754);
            }
            // The leading space keeps this statement apart from the preceding text, making the
            // query a two-statement batch.
            sql += " select productionChartID as '编号',productionChart  as '条码图片' from BaseSalesJoinInvoicingTmp ";
            dt = dbClass.ReadRowsDataTable(sql);
            return dt;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This frees the separate app domain the local report uses for evaluating report
            // expressions.
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        private void bt_Search_Click(object sender, EventArgs e)
        {
            // This clears the table the current "PPC" source still references. If the new query
            // returns no rows, the binding below is skipped and that emptied table stays bound, so
            // the refreshed report shows nothing.
            dt_data.Clear();
            dt_data = getSqlValue(false);
            if (dt_data.Rows.Count > 0)
            {
                // Clearing first keeps exactly one "PPC" source bound instead of stacking one per
                // search.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("PPC", dt_data));
            }

            reportViewer1.RefreshReport();
        }
    }
}
