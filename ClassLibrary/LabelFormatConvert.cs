/*
 * Declares native bindings for GDI font creation and for the Labelconvert.dll label library, plus
 * a helper that turns a face name and size into a managed font. CustomFont fills a LOGFONT, gets a
 * GDI font handle, builds a System.Drawing.Font from it and then releases the handle.
 * LabelFormatConvert only exposes flat native functions, and each label value is read through its
 * own call.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassLibrary
{
    /// <summary>
    /// Non managed class to access to the DLL
    /// </summary>
    internal class NativeMethods
    {
        [DllImport("GDI32", EntryPoint = "CreateFontIndirect")]
        internal static extern IntPtr CreateFontIndirect([In] LOGFONT lplf);

        [DllImport("GDI32.dll")]
        public static extern bool DeleteObject(IntPtr handle);

        /// <summary>
        /// The private constructor keeps the class from being instantiated, since it only holds
        /// static externs.
        /// </summary>
        NativeMethods() { }
    }

    internal class CustomFont
    {
        public System.Drawing.Font CreateFont(string fontname, int width, int height)
        {
            IntPtr hFont;
            System.Drawing.Font font;
            LOGFONT ourFont = new LOGFONT();

            // Only height, width and face name are set here, and every other LOGFONT field stays
            // as constructed.
            ourFont.lfHeight = height;
            ourFont.lfWidth = width;
            ourFont.lfFaceName = fontname;
                        
            hFont = NativeMethods.CreateFontIndirect(ourFont);
            font = System.Drawing.Font.FromHfont(hFont);
            // The handle is deleted right after the managed font is built, so each call frees the
            // GDI object it created.
            NativeMethods.DeleteObject(hFont);

            return font;
        }
    }

    internal class LabelFormatConvert
    {
       [DllImport("Labelconvert.dll")]
        public static extern bool PrepareLabel(string fileName);

        [DllImport("Labelconvert.dll")]
        public static extern bool LabelIndexOf(int idx);

        [DllImport("Labelconvert.dll")]
        public static extern int LabelWidth();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelHeight();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelCount();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelY();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelX();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelKind();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelW();

        [DllImport("Labelconvert.dll")]
        public static extern int LabelH();

        [DllImport("Labelconvert.dll")]
        public static extern string LabelBmpfile();

    }
}
