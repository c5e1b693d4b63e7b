/*
 * Compresses a file into a gzip copy next to it, or decompresses a gzip file into one fixed file
 * in the application startup folder. FileName holds the path of the last file written, so callers
 * read it after a call. Zip and UnZip wrap the path in a FileInfo and pass it to the private
 * workers.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace ClassLibrary
{  
    public class FileZip
    {
        string filename = "";

        public string FileName { get { return this.filename; } }

        #region anle

        /// <summary>
        /// Skips hidden files and names already ending in ".gz" and returns false without writing.
        /// Otherwise it writes "&lt;full path&gt;.gz", so "a.txt" becomes "a.txt.gz", and
        /// File.Create replaces any existing file of that name.
        /// </summary>
        private bool CompressFile(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden
                    && fi.Extension != ".gz")
                {
                    using (FileStream outFile = File.Create(fi.FullName + ".gz"))
                    {
                        using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress))
                        {
                            this.filename = fi.FullName + ".gz";
                            inFile.CopyTo(Compress);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Every call writes to the same "sn" file under the startup folder, so each call replaces
        /// the previous output. It never returns false: any failure while opening, creating or
        /// copying leaves as an exception.
        /// </summary>
        private bool DECompressFile(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                String errFilePath = Application.StartupPath + "\\sn";
                using (FileStream outFile = File.Create(errFilePath))
                {
                    using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        Decompress.CopyTo(outFile);
                        this.filename = errFilePath;
                        return true;
                    }
                }
            }
        }
        #endregion

        #region 
        public bool Zip(string filename)
        {
            FileInfo fi = new FileInfo(filename);          
            return CompressFile(fi);    
        }

        public bool UnZip(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            return DECompressFile(fi); 
        }
        #endregion
    }
}
