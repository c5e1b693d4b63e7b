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

        /// <summary>
        /// A removable drive. Mono reports no drive as removable on Linux, which mounts removable
        /// drives under /media (or /run/media).
        /// </summary>
        public static bool IsRemovable(DriveInfo drive)
        {
            return drive.DriveType == DriveType.Removable || drive.Name.StartsWith("/media/") || drive.Name.StartsWith("/run/media/");
        }
    }
}
