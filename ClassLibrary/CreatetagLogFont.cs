/*
 * Builds a Font from a LOGFONT whose height, width and weight come from the caller and whose face
 * name and GDI character set come from a reference font. Escapement, orientation, italic,
 * underline and strike-out are all zeroed, and Font.FromLogFont turns the filled structure into
 * the returned font.
 */
using System.Drawing;

namespace ClassLibrary
{
    public class CreatetagLogFont
    {
        /// <summary>
        /// 内存中创建字体
        /// </summary>
        /// <param name="w">传参：宽度等同字节宽度</param>
        /// <param name="h">传参：字高</param>
        /// <param name="lfWeight">传参：字体粗细</param>
        /// <param name="f">传参：参考字体</param>
        /// <returns>Font</returns>
        public static Font Createlogfont(int w,int h, int lfWeight, Font f)
        {
            LOGFONT lgfont = new LOGFONT();
            lgfont.lfHeight = h;
            lgfont.lfWidth = w;
            lgfont.lfEscapement = 0;
            lgfont.lfOrientation = 0;
            lgfont.lfWeight = lfWeight;
            lgfont.lfItalic = 0;
            lgfont.lfUnderline = 0;
            lgfont.lfStrikeOut = 0;
            // Only the character set and the face name are taken from f; its size and style play
            // no part.
            lgfont.lfCharSet = f.GdiCharSet;
            lgfont.lfOutPrecision = 4;
            lgfont.lfClipPrecision = 0;
            lgfont.lfQuality = 2;
            lgfont.lfPitchAndFamily = 0;
            lgfont.lfFaceName = f.Name;
            Font nfont = Font.FromLogFont(lgfont);
            return nfont;
        }
    }

}
