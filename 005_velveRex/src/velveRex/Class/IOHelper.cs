using System.IO;

namespace velveRex.Class
{
    /// <summary>
    /// Folder helpers.
    /// </summary>
    public static class IOHelper
    {
        public static bool ExistsDir(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDir(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
