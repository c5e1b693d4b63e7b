namespace PLUManager
{
    /// <summary>
    /// SQL pieces and column names of the group window (Group.cs). The groups are kept in
    /// PLU_Group(GroupID, GroupName), one row per key 0 to 98.
    /// </summary>
    public static class TRPLU
    {
        public const string KEY = "GroupID";
        public const string GROUPNAME = "GroupName";
        // Rows read into the grid.
        public const string GROUP003 = "select GroupID, GroupName from PLU_Group order by GroupID";
        // Rows sent to the scales, in key order.
        public const string GROUP002 = "select GroupID, GroupName from PLU_Group order by GroupID";
        // Followed by the key.
        public const string PRESCOUNTKEY = "select GroupID from PLU_Group where GroupID=";
        // Followed by the quoted name, WHEREKEYIS and the key.
        public const string UPDATEGROUP = "update PLU_Group set GroupName=";
        public const string WHEREKEYIS = " where GroupID=";
        // Followed by the key, a comma, the quoted name and KH.
        public const string INSERTGROUP = "insert into PLU_Group (GroupID, GroupName) values (";
        public const string KH = ")";
    }
}
