// Stand-in for Microsoft.Office.Interop.Excel (the Excel COM server, not to be had here): only the
// members FieldItems.ReadExcelDataSet calls. Making an Application fails as it does on a computer
// without Excel, so the caller reports its Excel import error.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            throw new COMException("Microsoft Excel is not installed.");
        }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(object Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return null;
        }
    }

    public class Workbook
    {
        public Sheets Sheets { get; }

        public void Close()
        {
        }
    }

    public class Sheets
    {
        public object this[object index]
        {
            get { return null; }
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }
    }
}
