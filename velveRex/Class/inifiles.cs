using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace velveRex.Class
{
    /// <summary>
    /// Reads and writes one INI file ([section], key=value and ;comment lines, UTF-8) in managed
    /// code. Names match without regard to case or outer spaces. Every call reads the file
    /// afresh, and every write saves it at once.
    /// </summary>
    public class inifiles
    {
        private string path;

        public inifiles(string INIPath)
        {
            path = INIPath;
        }

        public string IniReadValue(string Section, string Key, string Default)
        {
            string section = "";
            foreach (string line in ReadLines())
            {
                string text = line.Trim();
                if (text.StartsWith(";")) continue;
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                    continue;
                }
                int eq = text.IndexOf('=');
                if (eq > 0 && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(text.Substring(0, eq).Trim(), Key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return text.Substring(eq + 1).Trim();
                }
            }
            return Default;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            string section = null;
            int insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                    if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)) insertAt = i + 1;
                    continue;
                }
                if (text.StartsWith(";") || !string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)) continue;
                int eq = text.IndexOf('=');
                if (eq > 0 && string.Equals(text.Substring(0, eq).Trim(), Key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = Key + "=" + Value;
                    Save(lines);
                    return;
                }
                if (text != "") insertAt = i + 1;
            }
            // A new key goes after the last entry of its section; a new section goes at the end.
            if (insertAt < 0)
            {
                if (lines.Count > 0 && lines[lines.Count - 1].Trim() != "") lines.Add("");
                lines.Add("[" + Section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, Key + "=" + Value);
            Save(lines);
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(path)) return new List<string>();
            return new List<string>(File.ReadAllLines(path, Encoding.UTF8));
        }

        private void Save(List<string> lines)
        {
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }
    }
}
