using System;
using System.Collections;
using System.Data.Sql;
using ConnectionStrings;
using Solvelio.DataAccessLayer.DataBase;

namespace Solvelio.DataAccessLayer
{
    /// <summary>
    /// Factory that hands out data layers per engine, either cached per connection string or new
    /// each time.
    /// </summary>
    public abstract class DataLayer
    {
        #region IsNewInstance
        /// <summary>
        /// Get Singleton Instance is New or not
        /// </summary>
        public static bool IsNewInstance { get { return _IsNewInstance; } }

        private static bool _IsNewInstance = true;
        #endregion

        #region GetInstance

        /// <summary>
        /// Get DatabaseType & Create specified DataLayer
        /// </summary>
        /// <param name="dbType">Access/SQL Natvie client/SQL .Net Provider</param>
        /// <param name="connectionString">connection string</param>
        /// <param name="singleton">singleton true / instance false</param>
        /// <returns> IDataLayer </returns>
        public static IDataLayer GetInstance(DatabaseTypes dbType, string connectionString, bool singleton)
        {
            string key;
            // The cache key joins the connection string with the enum name, e.g. "Data Source=x" +
            // MySql gives "Data Source=xMySql".
            key = connectionString + dbType;

            if (singleton)
            {
                // A cached layer is returned only for singleton requests; non-singleton requests
                // always create a new layer.
                if (_Instances.ContainsKey(key))
                {
                    _IsNewInstance = false;
                    return (IDataLayer)_Instances[key];
                }
            }

            // A non-singleton request reaches this point even when a cached instance exists.
            _IsNewInstance = true;
            IDataLayer dataLayer;
            switch (dbType)
            {
                case DatabaseTypes.Access: dataLayer = new DataLayerAccess(); break;            
                case DatabaseTypes.MySql: dataLayer = new DataBase.DataLayerMySql(); break;            
                case DatabaseTypes.Sqlite: dataLayer = new DataLayerSQLite(); break;
                // Only Access, MySql and Sqlite are supported; other types throw ArgumentException.
                default: throw new ArgumentException("Can not recognized database type");
            }

            // The connection string must be set before the layer is cached or returned.
            dataLayer.Connection.ConnectionString = connectionString;

            //允許再產生此物件
            dataLayer.CanCreat = !singleton;

            // Only singleton layers are cached, and a later singleton request for the same key
            // overwrites the entry without a lock.
            if (singleton)
                _Instances[key] = dataLayer;

            return dataLayer;
        }

        /// <summary>
        /// Get connectionString by specified ProviderName
        /// </summary>
        /// <param name="providerName">ProviderName must be exists in Your app.Config</param>
        public static IDataLayer GetInstance(string providerName)
        {
            System.Configuration.ConnectionStringSettings dbSetting;
            dbSetting = System.Configuration.ConfigurationManager.ConnectionStrings[providerName];

            // A name that is not in the configuration throws ApplicationException instead of
            // returning null.
            if (dbSetting == null)
                throw new ApplicationException("Please specify providerName in your app.config");
            // Layers built from configuration are always cached.
            return GetInstance(GetDatabaseTypes(dbSetting.ProviderName), dbSetting.ConnectionString, true);
        }

        /// <summary>
        /// Use Native Client<br/>
        /// Get connectionString by specified DatabaseType (must be download specified database client from web site)<br/>
        /// * Suggest using App.Config connectionString intead of ado.net
        /// </summary>
        public static IDataLayer GetInstance(DatabaseTypes dbType)
        {
            ConnectionStringBuilder ConnectionString;
            ConnectionString = new ConnectionStringBuilder(dbType);

            switch (dbType)
            {
                case DatabaseTypes.Access:
                    // Access uses an .mdb named after the application domain inside the base
                    // directory.
                    ConnectionString.Database = string.Format(@"{0}\{1}.mdb", AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName);
                    break;            
                case DatabaseTypes.MySql:
                    break;
            }
            // Reading Text builds the connection string from settings and can throw
            // ParameterException when a required value is empty.
            return GetInstance(dbType, ConnectionString.Text, true);
        }

        /// <summary>
        /// Get General connection string ,Then use App.Config connectionString
        /// </summary>
        public static IDataLayer GetInstance()
        {
            throw new ApplicationException("Please specify providerName in your app.config");
        }

        private static string GetDatabaseTypes(System.Configuration.ConnectionStringSettings setting, bool useDefault)
        {
            switch (GetDatabaseTypes(setting.ProviderName))
            {
                case DatabaseTypes.Access: return DataLayerAccess.ProviderNameKey;            
                case DatabaseTypes.MySql: return DataBase.DataLayerMySql.ProviderNameKey;
                default: throw new ApplicationException("Can not recognized database type");
            }
        }

        private static DatabaseTypes GetDatabaseTypes(object providerKey)
        {
            // The provider name is upper-cased before matching, so the ProviderNameKey constants
            // must be upper-case to match.
            switch (providerKey.ToString().ToUpper())
            {
                case DataLayerAccess.ProviderNameKey: return DatabaseTypes.Access;            
                case DataBase.DataLayerMySql.ProviderNameKey: return DatabaseTypes.MySql;
                default: throw new ApplicationException("Can not recognized database type");
            }
        }
        #endregion

        #region private field
        /// <summary>
        /// Hashtable keyed by connection string plus database type; shared by all callers of
        /// GetInstance.
        /// </summary>
        private static Hashtable _Instances = new Hashtable();
        #endregion
    }
}
