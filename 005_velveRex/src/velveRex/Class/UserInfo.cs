namespace velveRex.Class
{
    /// <summary>
    /// A plain user record; the constructor uses 0 and empty strings instead of null.
    /// </summary>
    public class UserInfo
    {
        public UserInfo()
        {
            Id = 0;
            PassWord = "";
            UserName = "";
        }

        public int Id
        {
            get;
            set;
        }
        public string PassWord
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }
    }
}
