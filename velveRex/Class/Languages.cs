/*
 * Builds the list of selectable languages from an INI file as soon as it is constructed. The file
 * holds a count under [multi-language] number, then sections Language1 to LanguageN, each giving
 * id, FileName and NAME. FileName is resolved through PublicDefine.engendertmpfile with the same
 * "Language" first argument as the INI path itself.
 */
using System;
using System.Collections.Generic;

namespace velveRex.Class {

    public class Languages : List<LanguageItem> {

        public Languages() {
            Load();
        }

        private void CreateItem(int id, String FileName, String caption) {
            LanguageItem item;

            item = new LanguageItem {
                Id = id,
                LanguagepFile = PublicDefine.engendertmpfile("Language", FileName),
                Caption = caption
            };

            Add(item);
        }

        /// <summary>
        /// Returns the first item whose Id matches, or null if none does; unlike List.IndexOf, it
        /// yields the item rather than a position.
        /// </summary>
        public LanguageItem IndexOf(int id) {
            for(int i = 0; i < Count; i++) {
                if(this[i].Id == id ) {
                    return this[i];
                }
            }

            return null;
        }

        public void Load() {
            int m_number;
            inifiles m_ini = new inifiles(PublicDefine.engendertmpfile("Language", "Language.fds"));
            string m_filename, m_caption;

            Clear();
            // Clear has already run, so a count that Convert.ToInt32 cannot parse throws and
            // leaves the list empty.
            m_number = Convert.ToInt32(m_ini.IniReadValue("multi-language", "number", ""));

            for(int l_i = 0; l_i < m_number; l_i++) {
                // Sections are numbered from 1, so loop index 0 reads [Language1]. A non-numeric
                // id throws here and leaves only the items read so far.
                int m_id = Convert.ToInt32(m_ini.IniReadValue("Language" + (l_i + 1).ToString(), "id", ""));
                m_filename = m_ini.IniReadValue("Language" + (l_i + 1).ToString(), "FileName", "");
                m_caption = m_ini.IniReadValue("Language" + (l_i + 1).ToString(), "NAME", "");

                CreateItem(m_id, m_filename, m_caption);
            }
        }
    }
}
