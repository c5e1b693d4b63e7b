namespace velveRex.Class
{
    /// <summary>
    /// Default captions passed to TrMsg when no translation is found.
    /// </summary>
    public static class TRBLC
    {
        public const string BTNGROUP = "Group";
    }
}
