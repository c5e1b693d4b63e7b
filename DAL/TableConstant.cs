namespace DAL
{
    /// <summary>
    /// Upper-case names of the import table's columns that an import treats specially
    /// (FieldItems.WriteToDB).
    /// </summary>
    public static class TableConstant
    {
        public const string ITEM_CODE = "ITEM_CODE";

        /// <summary>
        /// The unit of weight column.
        /// </summary>
        public const string MAG_FLAG = "MAG_FLAG";

        public const string ITEM_WEIGHT = "ITEM_WEIGHT";
    }
}
