// The settings file reader the export's records take their column widths from: a plain INI file,
// "[section]" lines followed by "key=value" lines; names are matched without regard to case.
using System;
using System.Collections.Generic;
using System.IO;

namespace IniFile
{
    public class IniFile
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Path { get; private set; }

        public IniFile(string INIPath)
        {
            Path = INIPath;
            string section = string.Empty;
            foreach (string raw in File.ReadAllLines(INIPath))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    values[section + "\n" + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
        }

        /// <summary>The value of the key in the section; an empty string when the file has none.</summary>
        public string IniReadValue(string Section, string Key)
        {
            string value;
            return values.TryGetValue(Section + "\n" + Key, out value) ? value : string.Empty;
        }
    }
}
