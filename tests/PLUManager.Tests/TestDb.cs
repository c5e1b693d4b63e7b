using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using velveRex.Class;

namespace PLUManager.Tests
{
    /// <summary>
    /// A fresh SQLite file for one test, set as the program's connection; deleted afterwards.
    /// </summary>
    public class TestDb : IDisposable
    {
        public readonly string File = Path.Combine(Path.GetTempPath(), "plu" + Guid.NewGuid().ToString("N") + ".db");

        public TestDb(params string[] statements)
        {
            DbClass.connectionString = "Data Source=" + File;
            // The program keeps these connections for its lifetime: here they open this test's database.
            if (PublicDefine.CmmView != null)
                typeof(velveRex.Controls.CommunicateView).GetField("Save1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(PublicDefine.CmmView, new SavePackageClass());
            typeof(PLUImportFromU).GetField("DB", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DbClass());
            typeof(DataPackageClass).GetField("dbc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DbClass());
            DbClass db = new DbClass();
            foreach (string sql in statements)
                db.PostRow(sql);
        }

        /// <summary>
        /// The program's own schema (schema.sql, shipped beside the exe) and then the given statements.
        /// </summary>
        public static TestDb WithSchema(params string[] statements)
        {
            string schema = System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            string[] all = new string[statements.Length + 1];
            all[0] = schema;
            statements.CopyTo(all, 1);
            return new TestDb(all);
        }

        /// <summary>The rows a query gives, each as its values joined by spaces and ended by "|".</summary>
        public static string Rows(string sql)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataRow row in new DbClass().ReadRowsDataTable(sql).Rows)
                text.Append(string.Join(" ", row.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).Append("|");
            return text.ToString();
        }

        public void Dispose()
        {
            System.IO.File.Delete(File);
        }
    }
}
