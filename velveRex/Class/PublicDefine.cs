using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using velveRex.Controls;

namespace velveRex.Class
{
    /// <summary>
    /// Objects and helpers shared by every window: the language in use, the task manager, the
    /// machine list and the PLU and sale lists being imported.
    /// </summary>
    public static class PublicDefine
    {
        /// <summary>
        /// Written for a SQL null in statements built as text.
        /// </summary>
        public const string NullInt = "NULL";

        public static class SQLInfo
        {
            /// <summary>
            /// Sale times are written as one number (for example 20240131235959), so the text
            /// stands in a statement with or without quotes.
            /// </summary>
            public static string DateTimeFormat = "yyyyMMddHHmmss";
        }

        private static readonly inifiles languageIni = new inifiles(engendertmpfile("Language", "Language.fds"));

        private static int currentlyLanguageId = Convert.ToInt32(languageIni.IniReadValue("multi-language", "current", "0"));

        /// <summary>
        /// The language id chosen in Language.fds. A new id is saved there at once and takes
        /// effect at the next start.
        /// </summary>
        public static int CurrentlyLanguageId
        {
            get { return currentlyLanguageId; }
            set
            {
                currentlyLanguageId = value;
                languageIni.IniWriteValue("multi-language", "current", value.ToString());
            }
        }

        public static Languages language1 = new Languages();

        /// <summary>
        /// Path of the language file of CurrentlyLanguageId; empty when no language has that id.
        /// </summary>
        public static string CurrentlyLanguage
        {
            get
            {
                LanguageItem item = language1.IndexOf(CurrentlyLanguageId);
                return item == null ? "" : item.LanguagepFile;
            }
        }

        public static TranslateLanguage translatelanguage1 = new TranslateLanguage();

        public static DevicesTaskManager TaskManager1 = new DevicesTaskManager();

        /// <summary>
        /// Made by the first window that shows the task view.
        /// </summary>
        public static CommunicateView CmmView = null;

        public static MachineItems Machines = new MachineItems();

        public static List<PLUClass> PluList = new List<PLUClass>();

        public static List<SaleClass> SaleList = new List<SaleClass>();

        /// <summary>
        /// Puts text in single quotes for a SQL statement, doubling any quote inside it.
        /// </summary>
        public static string QuotedStr(string str)
        {
            return "'" + (str ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Path of a file in a folder beside the program; the folder is made when missing.
        /// </summary>
        public static string engendertmpfile(string folder, string filename)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            return Path.Combine(dir, filename);
        }

        /// <summary>
        /// Writes the grid's visible columns as tab-separated text, header line first.
        /// </summary>
        public static void SaveText(string filename, DataGridView grid)
        {
            File.WriteAllText(filename, GridText(grid), Encoding.UTF8);
        }

        /// <summary>
        /// Writes the grid as a tab-separated sheet in Unicode, which Excel opens as columns.
        /// </summary>
        public static void SaveXls(string filename, DataGridView grid)
        {
            File.WriteAllText(filename, GridText(grid), Encoding.Unicode);
        }

        private static string GridText(DataGridView grid)
        {
            StringBuilder sb = new StringBuilder();
            List<string> cells = new List<string>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible) cells.Add(column.HeaderText);
            }
            sb.AppendLine(string.Join("\t", cells.ToArray()));
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow) continue;
                cells.Clear();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (column.Visible) cells.Add(Convert.ToString(row.Cells[column.Index].Value));
                }
                sb.AppendLine(string.Join("\t", cells.ToArray()));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Keeps each column's order, width and visibility in GridConfig.ini beside the program,
        /// one section per grid name.
        /// </summary>
        public static void SaveGridConfig(DataGridView grid, string name)
        {
            inifiles ini = new inifiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridConfig.ini"));
            foreach (DataGridViewColumn column in grid.Columns)
            {
                ini.IniWriteValue(name, column.Name, column.DisplayIndex + "," + column.Width + "," + column.Visible);
            }
        }
    }
}
