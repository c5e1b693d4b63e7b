using System;
using System.IO;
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
            DbClass db = new DbClass();
            foreach (string sql in statements)
                db.PostRow(sql);
        }

        public void Dispose()
        {
            System.IO.File.Delete(File);
        }
    }
}
