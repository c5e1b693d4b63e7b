/*
 * Holds the five parameter key names for one database type, namely provider, server, database,
 * user name and password. They are set only by the constructor and exposed read-only; the default
 * struct value leaves all five null.
 */
namespace Solvelio.DataAccessLayer
{
    public struct ConnectonParamterName
    {
        private readonly string _Provider;
        public string Provider { get { return _Provider; } }

        private readonly string _Server;
        public string Server { get { return _Server; } }

        private readonly string _Database;
        public string Database { get { return _Database; } }

        private readonly string _UserName;
        public string UserName { get { return _UserName; } }

        private readonly string _UserPassword;
        public string UserPassword { get { return _UserPassword; } }

        public ConnectonParamterName(string provider, string server, string database, string userName, string userPassword)
        {
            _Provider = provider;
            _Server = server;
            _Database = database;
            _UserName = userName;
            _UserPassword = userPassword;
        }
    }
}
