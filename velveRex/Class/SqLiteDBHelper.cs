using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using StringProtection;

namespace velveRex.Class
{
    public class SQLiteDBHelper
    {
        private string m_connectionString;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLiteDBHelper(string dbPath)
        {
            m_connectionString = string.Empty;
            m_connectionString = (StringTable.Get(23820)) + dbPath;
        }

        /// <summary>
        /// Creates the database file only when it does not exist; an existing file is left
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateTable(string dbFile)
        {
            var file = dbFile;
            if (!File.Exists(file)) CreateDB(file);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Update(string tableName, DataTable dt, SQLiteConnection Connection)
        {
            var command = new SQLiteCommand(Connection);
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                var sql = (StringTable.Get(26730)) + tableName + (StringTable.Get(26758));
                for (var j = 0; j < dt.Columns.Count; j++) sql = sql + dt.Columns[j].ColumnName + (StringTable.Get(1190));

                // Drops the trailing separator after the last column name before the values part
                // is appended.
                sql = sql.Substring(0, sql.Length - 1) + (StringTable.Get(26766));

                // The same command is reused for each row, so the previous row's parameters must
                // be removed first.
                command.Parameters.Clear();
                var row = dt.Rows[i];
                for (var j = 0; j < dt.Columns.Count; j++)
                {
                    var paramName = "@p" + j;
                    sql = sql + paramName + (StringTable.Get(1190));
                    var dataType = dt.Columns[j].DataType.ToString();
                    string typeName = dataType;
                    if (typeName != null)
                    {
                        // Values of these column types are passed as their text form.
                        if (typeName == (StringTable.Get(26788)) || typeName == (StringTable.Get(26814)) || typeName == (StringTable.Get(26848)) || typeName == (StringTable.Get(26878)))
                        {
                            command.Parameters.AddWithValue(paramName, row[j].ToString());
                            continue;
                        }

                        if (typeName == (StringTable.Get(26912)))
                        {
                            // Boolean-typed values are mapped to one of two fixed strings
                            // according to their upper-cased text.
                            command.Parameters.AddWithValue(paramName, (row[j].ToString().ToUpper() == (StringTable.Get(0))) ? (StringTable.Get(150)) : (StringTable.Get(1184)));
                            continue;
                        }
                    }

                    // Null or empty values are replaced by a fixed string instead of being passed
                    // through.
                    command.Parameters.AddWithValue(paramName, (string.IsNullOrEmpty(row[j].ToString())) ? (object)(StringTable.Get(1184)) : row[j]);
                }

                sql = sql.Substring(0, sql.Length - 1) + (StringTable.Get(1212));
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }

            // Always true; a failing insert throws rather than returning false.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SyncDb(DbClass db1, string dbPath)
        {
            using (var conn = new SQLiteConnection((StringTable.Get(23820)) + dbPath))
            {
                using (var db = db1.GetSchema())
                {
                    conn.Open();
                    for (var i = 0; i < db.Rows.Count; i++)
                    {
                        var row = db.Rows[i];
                        var sql = row[StringTable.Get(26944)].ToString();
                        if (row[StringTable.Get(26980)].ToString() != (StringTable.Get(27004))) using (var cmd = new SQLiteCommand(sql, conn)) { cmd.ExecuteNonQuery(); }
                    }

                    for (var i = 0; i < db.Rows.Count; i++)
                    {
                        var row = db.Rows[i];
                        var tbname = row[StringTable.Get(26980)].ToString();
                        if (tbname != (StringTable.Get(27004)))
                        {
                            var dt = new DataTable();
                            var sql = string.Format(StringTable.Get(27038), tbname);
                            dt = db1.ReadRowsDataTable(sql);
                            // Tables with no rows are not touched by the insert pass.
                            if (dt.Rows.Count > 0) Update(tbname, dt, conn);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDB(string dbPath)
        {
            using (var conn = new SQLiteConnection((StringTable.Get(23820)) + dbPath))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = StringTable.Get(27076);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = StringTable.Get(27222);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs one statement inside its own transaction and returns the affected row count. The
        /// commit is reached only if the statement succeeds, and disposing an uncommitted
        /// transaction rolls it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteNonQuery(string sql, IList<SQLiteParameter> parameters)
        {
            var result = 0;
            using (var connection = new SQLiteConnection(m_connectionString))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    using (var command = new SQLiteCommand(connection))
                    {
                        command.CommandText = sql;
                        if (parameters != null && parameters.Count > 0)
                            foreach (var parameter in parameters)
                                // ReSharper disable once RedundantCast
                                command.Parameters.Add((SQLiteParameter)parameter);

                        result = command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLiteDataReader ExecuteReader(string sql, IList<SQLiteParameter> parameters)
        {
            var connection = new SQLiteConnection(m_connectionString);
            var command = new SQLiteCommand(sql, connection);
            if (parameters != null && parameters.Count > 0)
                foreach (var parameter in parameters)
                    command.Parameters.Add(parameter);

            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable ExecuteDataTable(string sql, IList<SQLiteParameter> parameters)
        {
            using (var connection = new SQLiteConnection(m_connectionString))
            {
                using (var command = new SQLiteCommand(sql, connection))
                {
                    if (parameters != null && parameters.Count > 0)
                        foreach (var parameter in parameters)
                            command.Parameters.Add(parameter);

                    // Fill opens and closes the connection itself, so no explicit Open is needed.
                    var adapter = new SQLiteDataAdapter(command);
                    var result = new DataTable();
                    adapter.Fill(result);
                    return result;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalar(string sql, IList<SQLiteParameter> parameters)
        {
            using (var connection = new SQLiteConnection(m_connectionString))
            {
                using (var command = new SQLiteCommand(sql, connection))
                {
                    if (parameters != null && parameters.Count > 0)
                        foreach (var parameter in parameters)
                            command.Parameters.Add(parameter);

                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        ///     获取SQLite数据库架构
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSchema()
        {
            using (var connection = new SQLiteConnection(m_connectionString))
            {
                connection.Open();
                var result = connection.GetSchema(StringTable.Get(27256));
                connection.Close();
                return result;
            }
        }
    }
}
