using System;
using System.IO;

namespace EditLorlarix
{
    /// <summary>
    /// Reads an .ini file ("[section]" lines, then "key=value" lines), as the project's helper over
    /// Windows' GetPrivateProfileString did: names match without regard to case.
    /// </summary>
    class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>The key's value in section, or defaultValue for a missing file, section or key.</summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            if (!File.Exists(path)) return defaultValue;
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (equals > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(equals + 1).Trim();
            }
            return defaultValue;
        }
    }
}
