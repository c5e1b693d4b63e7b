using System;
using System.Text.RegularExpressions;

namespace velveRex.Class
{
    /// <summary>
    /// Format checks for the network settings typed into the device grids.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Four decimal numbers 0..255 joined by dots, e.g. 192.168.1.10.
        /// </summary>
        public static bool IsCorrectIP(string ip)
        {
            string[] parts = ip.Split('.');
            if (parts.Length != 4) return false;
            foreach (string part in parts)
            {
                byte b;
                if (!Regex.IsMatch(part, "^[0-9]{1,3}$") || !byte.TryParse(part, out b)) return false;
            }
            return true;
        }

        /// <summary>
        /// An address whose bits are all ones followed by all zeros, e.g. 255.255.255.0.
        /// </summary>
        public static bool IsCorrectMask(string mask)
        {
            if (!IsCorrectIP(mask)) return false;
            uint bits = 0;
            foreach (string part in mask.Split('.'))
            {
                bits = (bits << 8) | byte.Parse(part);
            }
            uint inverse = ~bits;
            return (inverse & (inverse + 1)) == 0;
        }

        /// <summary>
        /// Six two-digit hex numbers joined by '-' or ':', e.g. 00-1A-2B-3C-4D-5E.
        /// </summary>
        public static bool IsMacAddress(string mac)
        {
            return Regex.IsMatch(mac, "^([0-9A-Fa-f]{2}[-:]){5}[0-9A-Fa-f]{2}$");
        }
    }
}
