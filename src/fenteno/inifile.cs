/*
 * Loads an existing file once into case-insensitive dictionaries of sections and keys; ReadValue
 * and WriteValue then work only in memory until Flush rewrites the whole file. Flush writes back
 * no comments and no lines that sat outside a section, and Close discards the values without
 * saving.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace fenteno {
    /// <summary>
    /// INI settings file: "[section]" lines and "key=value" lines, names not case sensitive.
    /// Values are kept in memory; Flush writes them all to the file.
    /// </summary>
    public class inifile {
        private string path;
        private Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public inifile(string p_path) {
            path = p_path;
            // A missing file gives empty settings, and the first Flush creates the file.
            if (!File.Exists(path)) return;
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(path)) {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    // A repeated section merges into the first one, and a repeated key keeps its
                    // last value.
                    section = getSection(line.Substring(1, line.Length - 2).Trim());
                } else if (section != null && line.Contains("=") && !line.StartsWith(";")) {
                    // Splits at the first '=', so "url=a=b" gives the key "url" and the value
                    // "a=b".
                    int eq = line.IndexOf('=');
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public string ReadValue(string p_section, string p_key, string p_default) {
            Dictionary<string, string> section;
            string value;
            // A missing section or a missing key gives p_default.
            if (sections.TryGetValue(p_section, out section) && section.TryGetValue(p_key, out value)) return value;
            return p_default;
        }

        public void WriteValue(string p_section, string p_key, string p_value) {
            getSection(p_section)[p_key] = p_value;
        }

        public void Flush() {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in sections) {
                lines.Add("[" + section.Key + "]");
                foreach (KeyValuePair<string, string> entry in section.Value) {
                    lines.Add(entry.Key + "=" + entry.Value);
                }
                lines.Add("");
            }
            File.WriteAllLines(path, lines);
        }

        public void Close() {
            // Calling Flush after Close writes an empty file.
            sections.Clear();
        }

        private Dictionary<string, string> getSection(string p_name) {
            Dictionary<string, string> section;
            if (!sections.TryGetValue(p_name, out section)) {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                sections[p_name] = section;
            }
            return section;
        }
    }
}
