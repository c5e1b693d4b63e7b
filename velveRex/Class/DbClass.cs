/*
 * Runs SQL against a SQLite database for the rest of the program, using one static connection
 * string. Query text goes straight through to a data layer. Results come back as tables, sets, row
 * counts, a single string or 1/-1 success codes. Most methods share one data layer per instance,
 * created on first use, so connectionString must be set before then.
 */
using System;
using System.Data;

using Solvelio.DataAccessLayer;

namespace velveRex.Class
{
    public class DbClass
    {
        /// <summary>
        /// GetSchema and GetStr read this on every call, but DataLayer1 reads it only once per
        /// instance.
        /// </summary>
        public static string connectionString;

        public DataTable GetSchema()
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection(connectionString))
            {
                conn.Open();
                var db = conn.GetSchema("Tables");
                conn.Close();
                return db;
            }
        }

        public string GetStr(string queryString)
        {
            using (IDataLayer dl = DataLayer.GetInstance(DatabaseTypes.Sqlite, connectionString, false))
            {
                DataTable dt = dl.ExecuteDataTable(queryString);
                // Returns the first column of the first row, or an empty string when no rows come
                // back.
                if (dt.Rows.Count > 0) return dt.Rows[0][0].ToString();
                else return "";
            }
        }

        public int DeleteRows(string queryString)
        {
            // A true result maps to 1 and a false one to -1.
            if (DataLayer1.ExecuteNonQuery(queryString) == true) return 1;
            else return -1;
        }

        public bool DeleteString(string queryString)
        {
            return DataLayer1.ExecuteNonQuery(queryString);
        }

        public int PostRow(string queryString)
        {
            if (DataLayer1.ExecuteNonQuery(queryString) == true) return 1;
            else return -1;
        }

        public int PostRows(string queryString)
        {
            try
            {
                // Unlike PostRow, an exception here is also turned into -1.
                if (DataLayer1.ExecuteNonQuery(queryString) == true) return 1;
                else return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int ReadRowsCount(string queryString)
        {

            return DataLayer1.ExecuteDataTable(queryString).Rows.Count;
        }

        public DataSet ReadRowsDataSet(string queryString)
        {
            return DataLayer1.ExecuteDataSet(queryString);
        }

        public DataTable ReadRowsDataTable(string queryString)
        {
            return DataLayer1.ExecuteDataTable(queryString);
        }

        private IDataLayer dataLayer;
        public IDataLayer DataLayer1
        {
            get
            {
                // A failure here is swallowed, so null is returned and the next access tries
                // again.
                try
                {
                    if (dataLayer == null)
                        dataLayer = DataLayer.GetInstance(DatabaseTypes.Sqlite, connectionString, false);
                }
                catch
                {
                }
                return dataLayer;
            }
        }

        public DbClass()
        {
        }

    }
}
