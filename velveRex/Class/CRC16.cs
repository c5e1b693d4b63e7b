namespace velveRex.Class
{
    /// <summary>
    /// CRC-16 (Modbus: start 0xFFFF, polynomial 0xA001) of the scale set-up frames, stored low
    /// byte first right after the bytes it covers.
    /// </summary>
    public static class CRC16
    {
        private static ushort Compute(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>Writes the CRC of the first length bytes into data[length] and data[length + 1].</summary>
        public static void ConCRC(ref byte[] data, int length)
        {
            ushort crc = Compute(data, length);
            data[length] = (byte)(crc & 0xFF);
            data[length + 1] = (byte)(crc >> 8);
        }

        /// <summary>True when the last two of the length bytes are the CRC of the ones before.</summary>
        public static bool DataCRC(ref byte[] data, byte length)
        {
            ushort crc = Compute(data, length - 2);
            return data[length - 2] == (byte)(crc & 0xFF) && data[length - 1] == (byte)(crc >> 8);
        }
    }
}
