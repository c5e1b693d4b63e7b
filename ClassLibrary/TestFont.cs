/*
 * Creates a font by passing a LOGFONT to GDI's CreateFontIndirect, copying the resulting handle
 * into a Font with FromHfont, and then deleting the native handle.
 */
using System;
using System.Drawing;

namespace ClassLibrary
{
    internal class TestFont
    {
        public Font  GetFont(string name, int width, int height)
        {
            LOGFONT lf = new LOGFONT();
            lf.lfHeight = height;
            lf.lfWidth = width;
            lf.lfFaceName = name;
            // Height, width and face name are set; weight stays 0.
            IntPtr hfont = FontNativeMethods.CreateFontIndirect(lf);
            Font newfont = Font.FromHfont(hfont);
            FontNativeMethods.DeleteObject(hfont);
            return newfont;
        }   

    }
}
