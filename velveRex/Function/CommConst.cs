namespace velveRex.Function
{
    /// <summary>
    /// Fixed texts the device settings grid compares with.
    /// </summary>
    public static class CommConst
    {
        /// <summary>
        /// The communication mode text that means a network link (EMachineedit shows mode 0 as
        /// "TCP").
        /// </summary>
        public const string COMM_MODE_NET_VISIBLE = "TCP";

        /// <summary>
        /// The preprint length text that means no fixed length.
        /// </summary>
        public const string PREPRINT_Length_FREE_DESC = "Free";
    }
}
