namespace velveRex.Class
{
    /// <summary>
    /// One price-tag display as stored in the Tags table: how to reach it and its weight unit.
    /// </summary>
    public class Tag
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string IP { get; set; }

        public string ComName { get; set; }

        public int Baudrate { get; set; }

        /// <summary>
        /// 0 sends over the network, 1 over the serial port.
        /// </summary>
        public int ComType { get; set; }

        /// <summary>
        /// The display unit (the Tags column disunit).
        /// </summary>
        public int Unit { get; set; }
    }
}
