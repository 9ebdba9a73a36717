using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Quanerel.MSG.Common.Utils
{
    /// <summary>
    /// INI文件读写；节名和键名不区分大小写
    /// </summary>
    public static class INIFile
    {
        public static string iniFile_GetVal(string file, string section, string key)
        {
            if (!File.Exists(file)) return string.Empty;
            string current = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && Same(current, section) && Same(line.Substring(0, eq).Trim(), key))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return string.Empty;
        }

        public static void iniFile_SetVal(string file, string section, string key, string value)
        {
            var lines = new List<string>(File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8) : new string[0]);
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    if (Same(current, section)) sectionEnd = i + 1;
                    continue;
                }
                if (!Same(current, section)) continue;
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && Same(line.Substring(0, eq).Trim(), key))
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(file, lines, Encoding.UTF8);
                    return;
                }
            }
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(file, lines, Encoding.UTF8);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
