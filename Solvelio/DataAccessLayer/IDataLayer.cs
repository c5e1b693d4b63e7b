using System;
using System.Collections.Generic;
using System.Data;

namespace Solvelio.DataAccessLayer
{
    public enum DatabaseTypes { Access, MySql, Sqlite }

    public delegate void DatabaseErrorEventHandler(object sender, string message);

    /// <summary>
    /// One engine's data layer, as DataLayer.GetInstance hands it out.
    /// </summary>
    public interface IDataLayer : IDisposable
    {
        event DatabaseErrorEventHandler DatabaseError;
        IDbConnection Connection { get; }
        bool CanCreat { get; set; }
        string Identity { get; }
        IDBParameters Parameters { get; }
        string Sql { get; set; }
        CommandType CommandType { get; set; }
        bool RERaiseException { get; set; }
        string LastError { get; }
        bool IsError { get; }
        bool KeepConnection { get; set; }
        bool InTransaction { get; }
        DatabaseTypes DatabaseType { get; }
        bool Open();
        void Close();
        bool ExecuteNonQuery(string sql);
        bool ExecuteNonQuery(string sql, params object[] parameters);
        bool ExecuteNonQuery(string sql, params DBParameter[] parameters);
        bool SaveData(string[] aSql);
        object ExecuteScalar(string sql, params object[] parameters);
        IDataReader ExecuteDataReader(string sql, params object[] parameters);
        DataTable ExecuteDataTable(string sql);
        DataTable ExecuteDataTable(string sql, params object[] parameters);
        DataSet ExecuteDataSet(string sql);
        DataSet ExecuteDataSet(string sql, params object[] parameters);
        List<T> ExecuteAndFillList<T>(string sql, params object[] parameters);
        void BeginTransaction();
        void BeginTransaction(IsolationLevel il);
        void CommitTransaction();
        void RollbackTransaction();
    }

    /// <summary>
    /// Connection settings of one engine (ConnectionStringBuilder).
    /// </summary>
    public interface IDBConnectionString
    {
        string Text { get; set; }
        DatabaseTypes DatabaseType { get; }
        string Provider { get; set; }
        string Server { get; set; }
        string Database { get; set; }
        string User { get; set; }
        string Password { get; set; }
    }

    /// <summary>
    /// A named value bound to a statement's parameter; SqlServerE formats a whole connection string.
    /// </summary>
    public class DBParameter
    {
        public const string SqlServerE = "Provider={0};Data Source={1};Initial Catalog={2};User ID={3};Password={4};{5}";

        public string Name { get; set; }
        public object Value { get; set; }

        public DBParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public interface IDBParameters
    {
        int Count { get; }
        DBParameter this[int index] { get; }
        void Add(string name, object value);
        void Clear();
    }

    public class DBParameters : List<DBParameter>, IDBParameters
    {
        public void Add(string name, object value)
        {
            Add(new DBParameter(name, value));
        }
    }

    /// <summary>Key names shared by the engines' connection strings.</summary>
    public static class DB_Parameter
    {
        public const string Provider = "Provider";
        public const string Database = "Database";
    }

    public static class DB_SqlServerParameter
    {
        public const string Address = "Data Source";
        public const string Database = "Initial Catalog";
    }

    public static class DB_MySqlParameter
    {
        public const string Server = "Server";
        public const string Database = DB_Parameter.Database;
        public const string UID = "UID";
        public const string Password = "Password";
    }
}
