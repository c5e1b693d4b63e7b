using System.Runtime.InteropServices;

namespace ClassLibrary
{
    //定义LOGFONT结构体
    [StructLayout(LayoutKind.Sequential)]
    public class LOGFONT
    {
        /// <summary>
        /// The field order and types must match the native LOGFONT layout exactly.
        /// </summary>
        public int lfHeight = 0;
        public int lfWidth = 0;
        public int lfEscapement = 0;
        public int lfOrientation = 0;
        public int lfWeight = 0;
        public byte lfItalic = 0;
        public byte lfUnderline = 0;
        public byte lfStrikeOut = 0;
        public byte lfCharSet = 0;
        public byte lfOutPrecision = 0;
        public byte lfClipPrecision = 0;
        public byte lfQuality = 0;
        public byte lfPitchAndFamily = 0;
        /// <summary>
        /// Face names occupy 32 characters here, matching the native size; a longer name
        /// is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName = null;
    }

}
