using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RFLauncher
{
    /// <summary>
    /// Reads and writes keys of an INI file such as the game's R3Engine.ini: [Section] lines,
    /// then key=value lines. Section and key names match regardless of case.
    /// </summary>
    public class INIFile
    {
        private string path;

        public INIFile(string iniPath)
        {
            path = iniPath;
        }

        /// <summary>
        /// The value of the key in the section, or an empty string when the file, the section or
        /// the key is absent.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return string.Empty;

            List<string> lines = File.ReadAllLines(path).ToList();
            int index = FindKey(lines, section, key, out _);
            return index >= 0 ? lines[index].Substring(lines[index].IndexOf('=') + 1).Trim() : string.Empty;
        }

        /// <summary>
        /// Replaces the key's value, adds the key to its section or the section at the end of the
        /// file, and creates the file when there is none. Every other line stays as it was.
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            int index = FindKey(lines, section, key, out int insertAt);

            if (index >= 0)
            {
                lines[index] = $"{key}={value}";
            }
            else if (insertAt >= 0)
            {
                lines.Insert(insertAt, $"{key}={value}");
            }
            else
            {
                lines.Add($"[{section}]");
                lines.Add($"{key}={value}");
            }

            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// The index of the key's line in the section, or -1. insertAt is where a missing key goes
        /// (after the section's last non-blank line), or -1 when the section is absent.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int insertAt)
        {
            insertAt = -1;
            bool inSection = false;

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        insertAt = i + 1;
                    continue;
                }

                if (inSection && line.Length > 0)
                {
                    insertAt = i + 1;
                    int equalIndex = line.IndexOf('=');
                    if (equalIndex > 0 && string.Equals(line.Substring(0, equalIndex).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }

            return -1;
        }
    }
}
