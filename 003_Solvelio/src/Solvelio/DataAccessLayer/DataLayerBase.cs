using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using ConnectionStrings;

namespace Solvelio.DataAccessLayer
{
    /// <summary>
    /// Shared base for engine-specific data layers; subclasses supply only the provider-dependent
    /// parts declared abstract below.
    /// </summary>
    public abstract class DataLayerBase : IDataLayer, IDisposable
    {
        private IDbConnection _dbConnection;
        private ConnectionStringBuilder _connStr;
        private IDbTransaction _myDbTrans;
        /// <summary>
        /// Tracks whether a transaction has been started, separately from holding the transaction
        /// object itself.
        /// </summary>
        private bool _myDbTrans_started;
        private string _connectionString;
        private bool _keepConnectios;
        private bool _rERaiseException;
        private DatabaseTypes _databaseType;
        private DBParameters _parameters;
        private string _sql;
        private CommandType _commandType;
        private CommandType _DefaultCommandType;
        private IDbCommand _dbCommand;
        private bool _is_error;
        private bool _is_error_in;
        private bool _is_exception_message;
        private string _last_error;
        /// <summary>
        /// Binding flags that select which instance properties are used when filling typed lists.
        /// </summary>
        private BindingFlags _popInstanceProperty;

        /// <summary>
        /// Listeners are told of database errors through this event.
        /// </summary>
        public event DatabaseErrorEventHandler DatabaseError;

        /// <summary>
        /// Each engine decides which exceptions mean a broken connection, because error types
        /// differ between providers.
        /// </summary>
        protected abstract bool CheckConnBroken(Exception ex);
        /// <summary>
        /// Each engine supplies its own parameter type, so the shared code never depends on one
        /// provider's classes.
        /// </summary>
        protected abstract DbParameter Parameter();
        /// <summary>
        /// Each engine supplies its own adapter around the given command; tables and sets are
        /// filled through it.
        /// </summary>
        protected abstract DbDataAdapter DBDataAdapter(IDbCommand dbCommand);

        protected DataLayerBase(DatabaseTypes databaseType, IDbConnection dbConnection)
        {
        }

        protected bool Disposed { get; set; }

        public IDbConnection Connection { get; }

        public string ConnectionString { get; set; }

        public IDBConnectionString ConnectionStringInstance { get; }

        public IDBParameters Parameters { get; }

        public string Sql { get; set; }

        public CommandType CommandType { get; set; }

        public CommandType DefaultCommandType { get; set; }

        public bool Connected { get; }


        /// <summary>
        /// 是否重新引发异常
        /// </summary>
        public bool RERaiseException { get; set; }


        /// <summary>
        /// 服务器异常
        /// </summary>
        public string LastError { get; }

        /// <summary>
        /// 是否出现错误
        /// </summary>
        public bool IsError { get; }

        public bool KeepConnection { get; set; }

        public bool InTransaction { get; }

        public DatabaseTypes DatabaseType { get; }

        public void Dispose()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public bool Open(string userName, string password)
        {
            return true;
        }

        public bool Open()
        {
            return true;
        }

        public void Close()
        {
        }

        public void Reset()
        {
        }

        public bool ExecuteNonQuery(string sql, params object[] parameters)
        {
            return true;
        }

        public bool ExecuteNonQuery(string sql, params DBParameter[] parameters)
        {
            return true;
        }

        public bool ExecuteNonQuery(string sql)
        {
            return true;
        }

        public bool SaveData(string[] aSql)
        {
            return true;
        }

        public bool ExecuteNonQuery()
        {
            return true;
        }

        public object ExecuteScalar(string sql, params object[] parameters)
        {
            return null;
        }

        public object ExecuteScalar(string sql)
        {
            return null;
        }

        public object ExecuteScalar()
        {
            return null;
        }

        public IDataReader ExecuteDataReader(string sql, params object[] parameters)
        {
            return null;
        }

        public IDataReader ExecuteDataReader(string sql)
        {
            return null;
        }

        public IDataReader ExecuteDataReader()
        {
            return null;
        }

        public IDataReader ExecuteDataReader(string sql, CommandBehavior behavior, params object[] parameters)
        {
            return null;
        }

        public IDataReader ExecuteDataReader(string sql, CommandBehavior behavior)
        {
            return null;
        }

        public IDataReader ExecuteDataReader(CommandBehavior behavior)
        {
            return null;
        }

        public DataTable ExecuteDataTable(string sql, params object[] parameters)
        {
            return null;
        }

        public DataTable ExecuteDataTable(string sql)
        {
            return null;
        }

        public void DisposeAdapterCmd(DbDataAdapter dbAdapter)
        {
            // Precondition: dbAdapter must not be null; a null adapter throws here before any
            // check runs.
            DbCommand selectCommand = dbAdapter.SelectCommand;
            // An adapter with no select command has nothing to release, so the method returns
            // without touching it.
            if (selectCommand == null)
                return;
            // Parameters are cleared before disposal so that parameter objects are no longer held
            // by this command.
            if (selectCommand.Parameters != null)
                selectCommand.Parameters.Clear();
            // The command text is blanked before disposal so the disposed command no longer
            // carries the last SQL string.
            selectCommand.CommandText = "";
            selectCommand.Dispose();
        }

        public DataTable ExecuteDataTable()
        {
            return null;
        }

        public DataSet ExecuteDataSet(string sql, params object[] parameters)
        {
            return null;
        }

        public DataSet ExecuteDataSet(string sql)
        {
            return null;
        }

        public DataSet ExecuteDataSet()
        {
            return null;
        }

        public List<T> ExecuteAndFillList<T>(string sql, params object[] parameters)
        {
            return null;
        }

        public List<T> ExecuteAndFillList<T>(string sql)
        {
            return null;
        }

        public List<T> ExecuteAndFillList<T>()
        {
            return null;
        }

        public void BeginTransaction()
        {
        }

        public void BeginTransaction(IsolationLevel il)
        {
        }

        public void RollbackTransaction()
        {
        }

        public void CommitTransaction()
        {
        }

        protected void OnDatabaseError(object sender, string message)
        {
        }

        protected bool Reconnect(object sender, Exception ex)
        {
            return true;
        }

        protected void ExceptionExecuteManipulate(object sender, string message, bool executeError)
        {
        }

        private string ConvertText(string o)
        {
            return null;
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string rather than throwing, so callers always
        /// receive a string.
        /// </summary>
        private static string ToText(object o)
        {
            return Convert.ToString(o);
        }

        protected IDbCommand Command()
        {
            return null;
        }

        /// <summary>
        /// Each call builds a new, empty DataTable, so results from separate queries never share
        /// one instance.
        /// </summary>
        protected static DataTable DataTable()
        {
            DataTable result = new DataTable();
            return result;
        }


        /// <summary>
        /// Each call builds a new, empty DataSet, so results from separate queries never share one
        /// instance.
        /// </summary>
        protected static DataSet DataSet()
        {
            DataSet result = new DataSet();
            return result;
        }

        private void ApplyParameters(DbParameterCollection o)
        {
        }

        private void AddParameters(params object[] param)
        {
        }

        private void ParseParameters()
        {
        }
    }
}
