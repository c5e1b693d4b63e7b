/*
 * Groups one font setting: a FontOption mode, height, width and bold flag. The constructor takes
 * width before height.
 */
namespace ClassLibrary
{
    public struct fontRecord
    {
        public FontOption option;
        public int height;
        public int width;
        public bool bold;

        public fontRecord(FontOption mode, int w, int h, bool bd)
        {
            option = mode;
            height = h;
            width = w;
            bold = bd;
        }
    }
}
