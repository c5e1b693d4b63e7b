using System.Drawing;

namespace PLUManager.Properties
{
    /// <summary>
    /// The program's images. The pictures were not shipped, so each key gives a blank
    /// (transparent) bitmap that lets the windows open.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }

        internal static Bitmap Add { get { return Blank(); } }
        internal static Bitmap Cancel { get { return Blank(); } }
        internal static Bitmap CustomBarCode { get { return Blank(); } }
        internal static Bitmap Delete { get { return Blank(); } }
        internal static Bitmap Department { get { return Blank(); } }
        internal static Bitmap Edit { get { return Blank(); } }
        internal static Bitmap Exit { get { return Blank(); } }
        internal static Bitmap HotKey { get { return Blank(); } }
        internal static Bitmap Import { get { return Blank(); } }
        internal static Bitmap Last { get { return Blank(); } }
        internal static Bitmap Machine { get { return Blank(); } }
        internal static Bitmap MachineManager { get { return Blank(); } }
        internal static Bitmap New { get { return Blank(); } }
        internal static Bitmap Open { get { return Blank(); } }
        internal static Bitmap Password { get { return Blank(); } }
        internal static Bitmap Plu { get { return Blank(); } }
        internal static Bitmap Previous { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap REWIND { get { return Blank(); } }
        internal static Bitmap Refresh { get { return Blank(); } }
        internal static Bitmap Reload { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap Send { get { return Blank(); } }
        internal static Bitmap UserManual { get { return Blank(); } }
        internal static Bitmap communication { get { return Blank(); } }
        internal static Bitmap refresh2 { get { return Blank(); } }
    }
}
