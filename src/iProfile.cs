using System;
using System.Collections.Generic;
using System.IO;

namespace SelreFen.IO.Profile
{
    /// <summary>
    /// An INI profile file: [section] lines and key=value lines.
    /// </summary>
    public class iProfile
    {
        private string path;

        public iProfile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Gets the stored text, or the default where the file, section or key is missing.
        /// </summary>
        public string GetValue(string section, string key, string defaultValue)
        {
            // The file is read again on every call, so changes written by others are seen.
            List<string> lines = readLines();
            int sectionEnd;
            int index = findKey(lines, section, key, out sectionEnd);
            if (index < 0)
                return defaultValue;
            // The value is everything after the first '=', trimmed, so a value may itself contain
            // '='.
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Keeps the value and writes the file at once, creating it where it is missing.
        /// </summary>
        public void SetValue(string section, string key, object value)
        {
            List<string> lines = readLines();
            int sectionEnd;
            int index = findKey(lines, section, key, out sectionEnd);
            // The value becomes text through ToString, so numbers take the current culture's form.
            string line = key + "=" + value;
            if (index >= 0)
            {
                lines[index] = line;
            }
            else if (sectionEnd >= 0)
            {
                // The new key goes after the section's last non-empty line, before blank lines and
                // the next header.
                lines.Insert(sectionEnd, line);
            }
            else
            {
                // A missing section is appended at the end of the file.
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            // The whole file is rewritten on every call.
            File.WriteAllLines(path, lines);
        }

        private List<string> readLines()
        {
            if (!File.Exists(path))
                return new List<string>();
            return new List<string>(File.ReadAllLines(path));
        }

        /// <summary>
        /// Finds the line of the key in the section, or -1; sectionEnd is the line after the section's last entry, or -1 where the section is missing.
        /// </summary>
        private static int findKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The search ends with the matching section. A key in a later section of the
                    // same name is never found, and a new key goes into the first one.
                    if (inSection)
                        return -1;
                    // Section names match ignoring case; keys do too.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        sectionEnd = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    sectionEnd = i + 1;
                    int equals = line.IndexOf('=');
                    // A line that starts with '=' has no key and never matches.
                    if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
