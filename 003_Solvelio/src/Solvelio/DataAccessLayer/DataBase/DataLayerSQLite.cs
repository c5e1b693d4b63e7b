using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Diagnostics;

using System.Data.SQLite;
using MySql.Data.MySqlClient;

namespace Solvelio.DataAccessLayer.DataBase
{
    public class DataLayerSQLite
        :DataLayerBase
    {

        #region Field
        SQLiteConnection _conn;
        #endregion

        #region Constructor
        #endregion

        #region Method
        public SQLiteConnection Connection
        {
            get { return _conn; }
        }

        /// <summary>
        /// Returns the rowid of the last INSERT on this connection, so it must run on the same
        /// connection that did the insert.
        /// </summary>
        public override string Identity
        {
            get { return "SELECT last_insert_rowid()"; }
        }

        // 关闭数据库
        protected override void Dispose(bool disposing)
        {
            // The connection is released only on explicit disposal; the finalizer path leaves
            // managed objects alone.
            if (disposing)
            {
                if (_conn != null)
                {
                    // Close only an open connection, then dispose it whatever its state.
                    if (_conn.State == ConnectionState.Open)
                    {
                        _conn.Close();
                    }
                    _conn.Dispose();
                }

            }
        }

        // 获取参数变量
        protected override DbParameter Parameter()
        {
            return new SQLiteParameter();
        }

        // 获取数据适配器
        protected override DbDataAdapter DBDataAdapter(IDbCommand dbCommand)
        {
            // The command must be a SQLiteCommand, or the cast throws InvalidCastException.
            return new SQLiteDataAdapter((SQLiteCommand)dbCommand);
        }

        // 检测连接字符串是否连接成功
        protected override bool CheckConnBroken(Exception ex)
        {
            if (ex.Source == "MySql.Data"
                && ((MySqlException)ex).IsFatal == false)
            {
                System.Diagnostics.EventLog.WriteEntry("WebHost", "The connection string is bad! Please check the connection string in the DataHost.config which applied to WebHost.", System.Diagnostics.EventLogEntryType.Warning);
                return false;
            }
            return true;
        }
        #endregion
    }
}
