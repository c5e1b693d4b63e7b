// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Report Viewer control, not served).
// It renders no .rdlc layout: RefreshReport shows the rows of the data source it was given in
// a plain grid. Only the members the program calls are here.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>The real control unloads its report sandbox here; there is none.</summary>
        public void ReleaseSandboxAppDomain()
        {
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly DataGridView grid = new DataGridView();

        public ReportViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            Controls.Add(grid);
        }

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>Shows the rows of the first data source.</summary>
        public void RefreshReport()
        {
            grid.DataSource = localReport.DataSources.Count > 0 ? localReport.DataSources[0].Value : null;
        }
    }
}
