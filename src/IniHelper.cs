/*
 * Loads AnimalDrug.ini from the program directory once, at construction, into a case-insensitive
 * map keyed by section and key. The getters only look up that map, so edits made to the file later
 * are not seen.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AnimalDrug
{
    /// <summary>
    /// ini配置文件读取类（程序目录下的 AnimalDrug.ini）
    /// </summary>
    class IniHelper
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniHelper()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnimalDrug.ini");
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                // The value is all the text after the first '=', so "a=b=c" stores "b=c". A key
                // that appears twice keeps its last value.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
                    values[section + "\n" + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 读取字符串，无该键时返回空串
        /// </summary>
        public string GetValStr(string section, string key)
        {
            string value;
            return values.TryGetValue(section + "\n" + key, out value) ? value : "";
        }

        /// <summary>
        /// 读取整数，无该键或非数字时返回0
        /// </summary>
        public int GetValInt(string section, string key)
        {
            int value;
            // A missing key, or text such as "12.5", gives 0.
            return int.TryParse(GetValStr(section, key), out value) ? value : 0;
        }
    }
}
