using System.Drawing;

namespace velveRex.Properties
{
    /// <summary>
    /// Toolbar images of velveRex. The first commit ships no image files, so each one is a blank
    /// 16x16 picture made when asked for.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap Add { get { return Blank(); } }

        internal static Bitmap Edit { get { return Blank(); } }

        internal static Bitmap Delete { get { return Blank(); } }

        internal static Bitmap Search { get { return Blank(); } }

        internal static Bitmap Save { get { return Blank(); } }

        internal static Bitmap Refresh { get { return Blank(); } }
    }
}
