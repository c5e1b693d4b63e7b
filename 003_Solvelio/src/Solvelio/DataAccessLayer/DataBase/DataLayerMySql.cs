using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Solvelio.DataAccessLayer;
using System.Data.OleDb;
using System.Data.Sql;
using MySql.Data.MySqlClient;

namespace Solvelio.DataAccessLayer.DataBase
{
    /// <summary>
    /// MySQL data layer; DataLayer creates it per connection string and sets the connection string
    /// after construction.
    /// </summary>
    public class DataLayerMySql : DataLayerBase
    {
        private MySqlConnection _Connection;

        [System.CLSCompliant(false)]
        public MySqlConnection Connection
        {
            get { return _Connection; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Only the reference is dropped, the connection is not closed here.
            if (disposing)
            {
                if (_Connection != null)
                {
                    //　因為此物件在呼叫此類別時每次都是新的,故不需要 Close
                    _Connection = null;
                }
            }
        }

        protected override System.Data.Common.DbParameter Parameter()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override System.Data.Common.DbDataAdapter DBDataAdapter(IDbCommand dbCommand)
        {
            // The cast throws InvalidCastException when the command is not a MySqlCommand.
            return new MySqlDataAdapter((MySqlCommand) dbCommand);
        }

        #region 連線狀態是否中斷
        /// <summary>
        /// Every exception counts as a broken connection for this engine.
        /// </summary>
        protected override bool CheckConnBroken(Exception ex)
        {
            return true; 
        }
        #endregion

    }
}
