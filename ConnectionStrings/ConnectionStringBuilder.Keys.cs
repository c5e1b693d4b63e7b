using System.Configuration;
using Solvelio.DataAccessLayer;

namespace ConnectionStrings
{
    /// <summary>
    /// The key names of each engine's connection string, and the values the application's settings
    /// (appSettings) hold under them.
    /// </summary>
    internal partial class ConnectionStringBuilder
    {
        private static ConnectonParamterName ParameterNames(DatabaseTypes o)
        {
            switch (o)
            {
                case DatabaseTypes.Access: return new ConnectonParamterName(DB_Parameter.Provider, DB_SqlServerParameter.Address, null, null, null);
                case DatabaseTypes.MySql: return new ConnectonParamterName(null, DB_MySqlParameter.Server, DB_MySqlParameter.Database, DB_MySqlParameter.UID, DB_MySqlParameter.Password);
                default: return new ConnectonParamterName(null, DB_SqlServerParameter.Address, null, null, DB_MySqlParameter.Password);
            }
        }

        private string ParameterKeyProvider { get { return _DBParameterProvider.Provider; } }
        private string ParameterKeyServer { get { return _DBParameterProvider.Server; } }
        private string ParameterKeyDatabase { get { return _DBParameterProvider.Database; } }
        private string ParameterKeyUser { get { return _DBParameterProvider.UserName; } }
        private string ParameterKeyPassword { get { return _DBParameterProvider.UserPassword; } }

        private static string SettingValueBy(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// A parameter that is given (not empty) is the one to use.
        /// </summary>
        private static bool IsDefaultParameter(string o)
        {
            return !string.IsNullOrEmpty(o);
        }
    }
}
