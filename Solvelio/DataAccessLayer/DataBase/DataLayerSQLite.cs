/*
 * Adapts DataLayerBase to SQLite: the constructor gives the base a new SQLiteConnection tagged
 * DatabaseTypes.Sqlite and keeps it typed, the overrides supply SQLite parameters, adapters and
 * the identity query, and Dispose closes and releases the connection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Diagnostics;

using System.Data.SQLite;

namespace Solvelio.DataAccessLayer.DataBase
{
    public class DataLayerSQLite
        :DataLayerBase
    {

        #region Field
        SQLiteConnection _conn;
        #endregion

        #region Constructor
        public DataLayerSQLite() : base(DatabaseTypes.Sqlite, new SQLiteConnection())
        {
            // The cast relies on base.Connection returning the SQLiteConnection handed to the base
            // constructor.
            _conn = (SQLiteConnection)base.Connection;
        }
        #endregion

        #region Method
        public SQLiteConnection Connection
        {
            get { return _conn; }
        }

        public override string Identity
        {
            // last_insert_rowid() gives the rowid of the latest successful insert on the same
            // connection, so it must run on the connection that inserted.
            get { return "SELECT last_insert_rowid()"; }
        }

        // 关闭数据库
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_conn != null)
                {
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
            // Throws InvalidCastException unless the command is a SQLiteCommand.
            return new SQLiteDataAdapter((SQLiteCommand)dbCommand);
        }

        // 检测连接字符串是否连接成功
        protected override bool CheckConnBroken(Exception ex)
        {
            // An error of the statement leaves the file open; one that SQLite raises about the file
            // itself means the connection is gone.
            SQLiteException e = ex as SQLiteException;
            // Example: an InvalidOperationException leaves e null and yields true; a
            // SQLiteException with ResultCode Constraint yields false; one with CantOpen yields
            // true.
            return e == null || e.ResultCode == SQLiteErrorCode.CantOpen;
        }
        #endregion
    }
}
