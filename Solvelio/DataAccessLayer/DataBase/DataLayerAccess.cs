/*
 * Adapts DataLayerBase to OLE DB: the constructor gives the base a new OleDbConnection tagged
 * DatabaseTypes.Access and keeps a typed reference to it, the overrides build OLE DB parameters
 * and adapters, and Dispose closes and releases that connection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;

namespace Solvelio.DataAccessLayer.DataBase
{
    #region DataLayer
    /// <summary>
    /// DataLayer基本数据库存取类，包括对Access，dBase，FoxBase，FoxPro，Excel，Text
    /// </summary> 
    public class DataLayerAccess
        : DataLayerBase
    {
        private OleDbConnection _conn;

        public const string ProviderNameKey = "SYSTEM.DATA.OLEDB";

        #region Constructor
        public DataLayerAccess() : base(DatabaseTypes.Access, new OleDbConnection())
        {
            // The cast relies on base.Connection returning the connection passed above; any other
            // type throws InvalidCastException.
            _conn = (OleDbConnection)base.Connection;
        }
        #endregion

        #region Method
        // 获取IDbConnection对象
        public OleDbConnection Connection
        {
            get { return _conn; }
        }

        // 关闭数据库
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_conn != null)
                {
                    // Checking State first skips Close on a connection that was never opened or is
                    // already closed.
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
            return new OleDbParameter();
        }

        // 获取数据适配器
        protected override DbDataAdapter DBDataAdapter(IDbCommand dbCommand)
        {
            // The cast requires an OleDbCommand; a command from another provider throws
            // InvalidCastException.
            return new OleDbDataAdapter((OleDbCommand)dbCommand);
        }

        // 检测连接字符串是否连接成功
        protected override bool CheckConnBroken(Exception ex)
        {
            // Every exception, whatever its type, is reported as a broken connection.
            return true;
        }
        #endregion
    }
    #endregion
}
