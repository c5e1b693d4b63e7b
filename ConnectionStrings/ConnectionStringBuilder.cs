/*
 * Builds a database connection string of key=value pairs for one database type, caching the result
 * in _text until a setter clears it. The key names come from the *Parameter properties and the
 * values from the matching value properties; each value getter looks the key up through GetValueBy
 * but returns a stored override first. GetCommandText either formats a fixed template from the
 * stored fields when the ready flag is set, or assembles, checks and joins the pairs itself.
 * IsChanged records in Changed whether the last wrapped lookup found nothing. SetKeyValues and
 * GetKeyValueBy edit and read pairs inside an existing connection text.
 */
using System;
using System.Collections.Generic;
using Solvelio.DataAccessLayer;

namespace ConnectionStrings
{
    internal partial class ConnectionStringBuilder : IDBConnectionString, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Written by IsChanged on every wrapped lookup, so it reflects only the most recent one:
        /// true when that lookup returned null.
        /// </summary>
        private bool _Changed = false;

        private DatabaseTypes _DatabaseType;

        private bool _AdditionUserNameAndPassword = false;

        private bool _AddMissingParameter = false;

        /// <summary>
        /// Chooses the branch in GetCommandText: true formats the template from the stored fields,
        /// false assembles pairs from the properties.
        /// </summary>
        private bool _Ready = false;

        /// <summary>
        /// Cached connection text; null means the next Text read rebuilds it.
        /// </summary>
        private object _text = null;

        /// <summary>
        /// Stored values; null means not yet loaded, and the *Parameter getters then fill them from
        /// settings, after which the value getters return them instead of a fresh lookup.
        /// </summary>
        private object _provider = null;
        private object _server = null;
        private object _database = null;
        private object _user = null;
        private object _password = null;

        private object _ParameterProviderName = null;

        /// <summary>
        /// Its Database name is compared with DB_Parameter.Database to decide whether a database
        /// pair belongs in the text.
        /// </summary>
        private ConnectonParamterName _DBParameterProvider;

        /// <summary>
        /// Set whenever GetValueBy reads DB_SqlServerParameter.Database, and used by GetCommandText
        /// as the fallback when Database is empty.
        /// </summary>
        private string _InitalCatalogName;

        #endregion
        #region Constructors

        public ConnectionStringBuilder(DatabaseTypes o)
        {
            _DatabaseType = o;
            // The parameter names are resolved once, here, for the lifetime of the instance.
            _DBParameterProvider = ParameterNames(o);
        }

        #endregion

        #region Dispose
        public void Dispose()
        {
            // Only clears the ready flag; a text already cached is still returned by Text.
            _Ready = false;
        }
        #endregion

        #region Public Properties

        public string Text
        {
            get { return GetCommandText(_Ready); }
            set
            {
                // Any assignment resets the cache, the ready flag and every stored value, so the
                // next read rebuilds from settings; the assigned string is not kept.
                _Ready = false;
                _text = null;

                _provider = null;
                _server = null;
                _database = null;
                _user = null;
                _password = null;
            }
        }

        public DatabaseTypes DatabaseType
        {
            get { return _DatabaseType; }
        }

        public bool AdditionUserNameAndPassword
        {
            get { return _AdditionUserNameAndPassword; }
            set
            {
                // DBNull.Value is non-null, so afterwards UserParameter skips its lookup and User
                // returns an empty string through Convert.ToString.
                if (value)
                    GetValueBy(ParameterKeyUser, out _user);
                else
                    _user = DBNull.Value;

                _text = null;
                _AdditionUserNameAndPassword = value;
                _Ready = false;
            }
        }

        public bool AddMissingParameter
        {
            get { return _AddMissingParameter; }
            set
            {
                _AddMissingParameter = value;

                // Reloads every value from settings, replacing values set earlier; each IsChanged
                // call overwrites Changed, so only the last lookup decides its final state.
                if (value)
                {
                    //填補遺漏參數
                    IsChanged(GetValueBy(ParameterKeyProvider, out _provider) != null);
                    IsChanged(GetValueBy(ParameterKeyServer, out _server) != null);
                    IsChanged(GetValueBy(ParameterKeyDatabase, out _database) != null);
                    if (AdditionUserNameAndPassword)
                    {
                        IsChanged(GetValueBy(ParameterKeyUser, out _user) != null);
                        IsChanged(GetValueBy(ParameterKeyPassword, out _password) != null);
                    }
                }
                else if (_Ready)
                {
                    // Formats the template only when no text is cached; an existing cache is
                    // returned unchanged.
                    _text = GetCommandText(true);
                }
            }
        }

        public string ProviderParameter
        {
            get
            {
                if (_ParameterProviderName == null)
                {
                    if (_provider == null) GetValueBy(ParameterKeyProvider, out _provider);
                    _ParameterProviderName = ParameterKeyProvider;
                }

                return _ParameterProviderName.ToString();
            }
        }

        public string Provider
        {
            get
            {
                object o;
                // The lookup always runs to refresh Changed, but a stored value wins; if both are
                // null, ToString throws a NullReferenceException.
                IsChanged(GetValueBy(ParameterKeyProvider, out o) != null);
                return (_provider ?? o).ToString();
            }
            // Setters only store the value, which the getters then give instead of the setting; they
            // do not clear the cached text, so a value set after Text was read is not reflected
            // until Text is reset.
            set { _provider = value; }
        }

        public string ServerParameter
        {
            // Reading the key name also pins the setting value into _server, so later Server reads
            // return that stored copy.
            get { if (_server == null) GetValueBy(ParameterKeyServer, out _server); return ParameterKeyServer; }
        }

        public string Server
        {
            get
            {
                object o;
                IsChanged(GetValueBy(ParameterKeyServer, out o) != null);
                return (_server ?? o).ToString();
            }
            set { _server = value; }
        }

        public string DatabaseParameter
        {
            get { if (_database == null) GetValueBy(ParameterKeyDatabase, out _database); return ParameterKeyDatabase; }
        }

        public string Database
        {
            get
            {
                object o;
                IsChanged(GetValueBy(ParameterKeyDatabase, out o) != null);
                // When the key is DB_SqlServerParameter.Database, this lookup also refreshes
                // _InitalCatalogName.
                return (_database ?? o).ToString();
            }
            set { _database = value; }
        }

        public string UserParameter
        {
            get { if (_user == null) GetValueBy(ParameterKeyUser, out _user); return ParameterKeyUser; }
        }

        public string User
        {
            get
            {
                object o;
                IsChanged(GetValueBy(ParameterKeyUser, out o) != null);
                // Convert.ToString turns a null here into an empty string, unlike the ToString
                // calls of Provider, Server and Database.
                return Convert.ToString(_user ?? o);
            }
            set
            {
                _user = value;
                // Setting a credential forces user and password pairs into the assembled text.
                _AdditionUserNameAndPassword = true;
            }
        }

        public string PasswordParameter
        {
            get { if (_password == null) GetValueBy(ParameterKeyPassword, out _password); return ParameterKeyPassword; }
        }

        public string Password
        {
            get
            {
                object o;
                IsChanged(GetValueBy(ParameterKeyPassword, out o) != null);
                return Convert.ToString(_password ?? o);
            }
            set
            {
                _password = value;
                _AdditionUserNameAndPassword = true;
            }
        }

        public string OtherSettings
        {
            // Fills the last template slot, always empty.
            get { return string.Empty; }
        }

        #endregion

        #region private methods

        #region Readyonly
        public bool Changed
        {
            get { return _Changed; }
            set { _Changed = value; }
        }

        #endregion

        #region GetCommandText
        /// <summary>
        /// 取得連線命令
        /// </summary>
        /// <returns>內含參數的字串</returns>
        private string GetCommandText(bool isReady)
        {
            // Built once; later reads return the cache until something sets _text back to null.
            if (_text == null)
            {
                if (isReady)
                {
                    // Arguments fill the template in the order provider, server, database, user,
                    // password, other settings.
                    _text = string.Format
                    (
                            DBParameter.SqlServerE,
                            _provider,
                            _server,
                            _database,
                            _user,
                            _password,
                            OtherSettings
                    );
                }
                else
                {
                    //填補遺漏參數
                    string[] temp = new string[5] { 
               ProviderParameter,
               ServerParameter,
               DatabaseParameter,
               UserParameter,
               PasswordParameter};
                    string[] value = new string[5] {
               Provider,
               Server,
               Database,
               User,
               Password};

                    // An empty key name drops its pair from the output.
                    if (_DBParameterProvider.Database != DB_Parameter.Database)
                    {
                        //系統設定的本身不含 Database 故不須填補此參數
                        temp[2] = "";
                    }
                    else if (string.IsNullOrEmpty(Database))
                    {
                        // An empty database falls back to the initial catalog, which is also
                        // stored as Database; with no catalog either, a ParameterException is
                        // thrown.
                        if (string.IsNullOrEmpty(_InitalCatalogName))
                            throw new ParameterException("IDBConnectionString.Text : Database is null");
                        else
                            value[2] = Database = _InitalCatalogName;
                    }

                    // Without credentials the user and password pairs are dropped.
                    if (!AdditionUserNameAndPassword)
                    {
                        temp[3] = "";
                        temp[4] = "";
                    }

                    // A kept key with an empty value raises ParameterException before any text is
                    // joined.
                    string cmdText = "";

                    //防止 Parameter/Value 不成對
                    for (int i = 0; i < temp.Length; i++)
                        if (!string.IsNullOrEmpty(temp[i]) && string.IsNullOrEmpty(value[i]))
                            throw new ParameterException("IDBConnectionString.Text() Error : " + temp[i] + "=" + value[i]);

                    // Each kept pair ends with a semicolon; with provider P, server S, database D
                    // and no credentials, the text is providerKey=P;serverKey=S;databaseKey=D;.
                    for (int i = 0; i < temp.Length; i++)
                        if (!string.IsNullOrEmpty(temp[i]))
                            cmdText += temp[i] + "=" + value[i] + ";";

                    _text = cmdText;
                }
            }

            return _text.ToString();
        }
        #endregion

        #region Get Values
        /// <summary>
        /// Ready(true) makes the next build format the template instead of assembling pairs.
        /// </summary>
        private void Ready(bool o)
        {
            _Ready = o;
        }

        private string InitalCatalogName()
        {
            return _InitalCatalogName;
        }

        private void InitalCatalogName(string o)
        {
            _InitalCatalogName = o;
        }

        #region Replace : Set Fixed Value

        #region V1
        /// <summary>
        /// 設定 key
        /// </summary>
        /// <param name="text">完整的連線命令</param>
        /// <param name="key">所對應的鍵值</param>
        /// <param name="value">要取代的值</param>
        /// <param name="_value">目前的值</param>
        private static void SetKeyAndValueKey(ref string text, object key, object value, out string _value)
        {
            //防止 value 本身為 Null 
            value = value == null ? "null" : value;

            // Null replacements become the text "null"; with addParam false a key absent from the
            // text throws instead of being appended.
            SetKeyValues(ref text, key, value, out _value, false);
        }

        /// <summary>
        /// 設定 key
        /// </summary>
        /// <param name="text">完整的連線命令</param>
        /// <param name="key">所對應的鍵值</param>
        /// <param name="value">轉換成的內容</param>
        /// <param name="_value">原來的內容</param>
        /// <param name="addParam">是否修改連線</param>
        private static void SetKeyValues(ref string text, object key, object value, out string _value, bool addParam)
        {
            string keyValue;

            // The key is matched case-insensitively; _value ends up as the value found, or as the
            // new value when one is appended.
            if (GetKeyValueBy(text, key, out keyValue) == null)
            {
                //資料庫連線命令串缺少此參數
                if (addParam)
                {
                    // Appends with semicolons on both sides, so text "a=1" with key b and value 2
                    // becomes "a=1;b=2;".
                    text += ";" + key + "=" + value + ";";
                    keyValue = value.ToString();
                }
                else
                    throw new ParameterException("IDBConnectionString.Text() Format Error : Miss Parameter is {0}", key.ToString());
            }
            else if (keyValue.ToString() != value.ToString())
            {
                //資料庫連線命令串的參數內容與實際物件不同
                //防止油於英文大小寫的原因判斷為不同物件
                if (string.Compare(keyValue, value.ToString(), StringComparison.CurrentCultureIgnoreCase) == 0)
                    //保留原命令串的參數內容
                    //防止資料庫對於大小寫的分辨
                    value = keyValue;
                else
                {
                    int tmp;
                    int tmpValue;
                    // Values that parse to the same integer, such as "080" and "80", also keep the
                    // existing text.
                    if (int.TryParse(keyValue, out tmp) && int.TryParse(value.ToString(), out tmpValue) && tmp == tmpValue)
                        //保留原命令串的參數內容
                        value = keyValue;
                    else
                    {
                        //改變目前的參數內容                
                        //搜尋 key start index
                        int Sindex = text.LastIndexOf(key.ToString(), StringComparison.CurrentCultureIgnoreCase) + key.ToString().Length + "=".Length;
                        //搜尋 key end index
                        int Eindex = text.IndexOf(";", Sindex);
                        // Converts the end index into a length: for "Server=old;Db=x" and key
                        // Server, start is 0+6+1=7, the next ';' is at 10, so 3 characters are
                        // replaced; with no later ';' the rest of the text is replaced. The start
                        // comes from the last case-insensitive occurrence of the key anywhere in
                        // the text.
                        Eindex = (Eindex < 0 ? text.Length : Eindex) - Sindex;

                        text = text.Remove(Sindex, Eindex);
                        text = text.Insert(Sindex, value.ToString());
                    }
                }
            }

            _value = keyValue;
        }
        #endregion

        #endregion

        #region GetValue
        /// <summary>
        /// 取得 key 所對應的 value
        /// </summary>
        /// <param name="key">要取得 value 的 key</param> 
        /// <returns>key所對應的 Value</returns>
        private object GetValueBy(string key, out object value)
        {
            //防止 key 的起始搜尋位置>=0
            if (key == null) return (value = null);

            // Only the listed keys are read from settings; any other key throws a plain Exception.
            // The return value equals the out value.
            switch (key.ToString())
            {
                case DB_SqlServerParameter.Address:
                case DB_MySqlParameter.Server:
                case DB_MySqlParameter.Password:
                case DB_MySqlParameter.Database:
                case DB_MySqlParameter.UID:
                case DB_Parameter.Provider:
                    value = SettingValueBy(key);
                    break;
                case DB_SqlServerParameter.Database:
                    value = SettingValueBy(key);
                    // A non-string setting leaves the catalog name null.
                    _InitalCatalogName = value as string;
                    break;
                default:
                    throw new Exception("The method or operation is not implemented.");
            }
            return value;
        }

        /// <summary>
        /// 取得 key 所對應的 value
        /// </summary>
        /// <param name="text">資料庫連線命令串</param>
        /// <param name="key">參數</param> 
        /// <returns>內容</returns>
        private static string GetKeyValueBy(string text, object key)
        {
            //防止 key 的起始搜尋位置>=0
            if (key == null) return null;

            // Returns the rest of the first segment that starts with key= ignoring case, so
            // "Server=a;Database=b" with key database gives "b"; a segment with leading spaces
            // does not match, and "key=" gives an empty string.
            string[] s = text.Split(';');

            foreach (string o in s)
                if (o.StartsWith(key.ToString() + "=", StringComparison.OrdinalIgnoreCase))
                    return o.Substring(key.ToString().Length + 1);

            return null;
        }

        private static string GetKeyValueBy(string text, object key, out string KeyValue)
        {
            return (KeyValue = GetKeyValueBy(text, key));
        }
        #endregion
        #endregion
        #endregion

        #region custom private methods
        /// <summary>
        /// Passes its argument through and stores the opposite in Changed, so a failed lookup
        /// (false) sets Changed to true.
        /// </summary>
        private bool IsChanged(bool g)
        {
            Changed = !g;
            return g;
        }

        /// <summary>
        /// 指定參數
        /// </summary>
        /// <param name="o">二個指定參數之一</param>
        /// <param name="s">二個指定參數之一</param>
        /// <param name="t">預設回傳參數</param>
        /// <returns></returns>
        private bool CheckParameter(string o, string s, string t)
        {
            //指定回傳一個預設參數 IDBConnectionString.Text() string.Empty==null
            return (IsDefaultParameter(o)) ? IsChanged(o.Equals(t)) : IsChanged(s.Equals(t));
        }

        #endregion
    }
}
