/*
 * Holds one language option as a caption, a numeric id and a language file name, each exposed
 * through a get/set property over its private field with no checks on assignment.
 */
using System.Runtime.CompilerServices;

namespace velveRex.Class
{
    public class LanguageItem
    {
        private string caption;

        private int id;

        private string languageFile;

        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.caption = value;
            }
        }

        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        public string LanguagepFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.languageFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.languageFile = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LanguageItem()
        {
            // Both strings start empty rather than null and the id starts at zero, so a freshly
            // built item can be read or displayed before any property is set.
            this.caption = string.Empty;
            this.id = 0;
            this.languageFile = string.Empty;
        }
    }
}
