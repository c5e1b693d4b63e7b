/*
 * Keeps the list of available languages, read from setup.ini in the static_language_files folder
 * as soon as an instance is constructed. Load clears the list and rebuilds it from a count in
 * section setup plus one numbered section per entry. Each entry's file name becomes a full path
 * through PublicDefine.engendertmpfile. IndexOf(int) then finds an entry by its configured id, not
 * by its position.
 */
using System;
using System.Collections.Generic;
using velveRex.Class;

namespace ClassLibrary
{
    /// <summary>
    /// 语言支持
    /// </summary>
    public class Languages : List<LanguageItem>
    {
        /// <summary>
        /// 语言支持
        /// </summary>
        public Languages()
        {
            Load();
        }
        /// <summary>
        /// This overload takes the raw fields and builds the item. The language file is resolved in
        /// the same folder as setup.ini.
        /// </summary>
        void Add(int _id, string _caption, string _filename)
        {
            base.Add(new LanguageItem()
            {
                Id = _id,
                LanguagepFile = PublicDefine.engendertmpfile("static_language_files", _filename),
                Caption = _caption
            });
        }
        /// <summary>
        /// 根据ID查找LanguageItem
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LanguageItem IndexOf(int id)
        {
            // Returns the first entry with a matching Id, so later duplicates are never found.
            // Returns null when no entry matches.
            for (int i = 0; i < this.Count;i++)
            {
                if (base[i].Id == id)
                {
                    return base[i];
                }
            }
            return null;
        }
        /// <summary>
        /// 加载配置
        /// </summary>
        public void Load()
        {
            Clear();
            inifiles ini = new inifiles(PublicDefine.engendertmpfile("static_language_files", "setup.ini"));
            // If the count text is not a valid integer, Convert.ToInt32 throws. The list is then
            // left empty by the Clear above, and the constructor throws as well.
            int count = Convert.ToInt32(ini.IniReadValue("setup", "count", ""));
            for (int i = 0; i < count; i++)
            {
                // Sections are numbered from 1, so a count of 2 reads item1 and item2. A
                // non-numeric id throws the same way.
                int id = Convert.ToInt32(ini.IniReadValue("item" + (i + 1).ToString(), "id", ""));
                string txt = ini.IniReadValue("item" + (i + 1).ToString(), "txt", "");
                string file = ini.IniReadValue("item" + (i + 1).ToString(), "file", "");
                Add(id, txt, file);
            }
        }
    }
}
