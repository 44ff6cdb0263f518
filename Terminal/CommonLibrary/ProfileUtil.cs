/*
 * Looks up and rewrites key=value lines under [section] headers of an INI text file, rereading the
 * whole file on every call, so no state is kept between calls. ReadStringFromIni and SaveConfig
 * both locate a key through Find, and ReadNumFromIni parses what ReadStringFromIni returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Terminal.CommonLibrary
{
    /// <summary>
    /// Reads and writes "key=value" entries under "[section]" headers of an INI file.
    /// </summary>
    public static class ProfileUtil
    {
        public static string ReadStringFromIni(string path, string section, string key, string defaultValue)
        {
            var lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            int index = Find(lines, section, key);
            // The value is everything after the first '=', trimmed, so "Port = 8080 " gives
            // "8080".
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public static int ReadNumFromIni(string path, string section, string key, int defaultValue)
        {
            int value;
            // Passing null as the default makes a missing key reach TryParse as null, which fails,
            // so a missing key and a non-numeric value such as "abc" both give defaultValue.
            return int.TryParse(ReadStringFromIni(path, section, key, null), out value) ? value : defaultValue;
        }

        public static void SaveConfig(string path, string section, string key, string value)
        {
            var lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            int index = Find(lines, section, key);
            if (index >= 0)
                lines[index] = key + "=" + value;
            else
            {
                // A new key goes directly below its section's header; when the section does not
                // exist, the header is appended at the end of the file and the key is placed under
                // it.
                int header = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (header < 0)
                {
                    lines.Add("[" + section + "]");
                    header = lines.Count - 1;
                }
                lines.Insert(header + 1, key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        private static int Find(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // Any line starting with '[' ends the current section, so only keys between the
                // matching header and the next header count. Section and key names compare
                // case-sensitively, and a key that appears twice resolves to its first occurrence.
                if (line.StartsWith("["))
                    inSection = line == "[" + section + "]";
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                    return i;
            }
            return -1;
        }
    }
}
