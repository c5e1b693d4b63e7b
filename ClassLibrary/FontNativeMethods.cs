/*
 * Declares two GDI32 calls: one turns a LOGFONT into a native font handle, and the other releases
 * that handle afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassLibrary
{
    internal class FontNativeMethods
    {
        [DllImport("GDI32", EntryPoint = "CreateFontIndirect")]
        internal static extern IntPtr CreateFontIndirect([In] LOGFONT LogFont);

        [DllImport("GDI32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        private FontNativeMethods()
        {
        }
    }
}
