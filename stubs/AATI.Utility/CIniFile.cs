// Stand-in for the INI file class of the outside libraries, AATI.Utility.Files.CIniFile (the
// program's method and configuration files use it; RALMENEX.Utility.Files.CIniFile is the same class
// under its other name). Reads and writes a Windows-style INI file ([section] and key=value lines),
// like GetPrivateProfileString/WritePrivateProfileString (writing a null value deletes the key).
// Sections and keys match without regard to case; the file is read again on every call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace AATI.Utility.Files
{
    public class CIniFile
    {
        private readonly string path;

        /// <summary>The program's own INI file, beside its executable.</summary>
        public CIniFile() : this(Path.ChangeExtension(Application.ExecutablePath, ".ini")) { }

        public CIniFile(string iniPath)
        {
            path = iniPath;
        }

        public string IniReadStr(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int idx = FindKey(lines, section, key);
            return idx < 0 ? defaultValue : ValueOf(lines[idx]);
        }

        public int IniReadInt(string section, string key, int defaultValue)
        {
            int val;
            return int.TryParse(IniReadStr(section, key, "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out val) ? val : defaultValue;
        }

        public long IniReadLong(string section, string key, long defaultValue)
        {
            long val;
            return long.TryParse(IniReadStr(section, key, "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out val) ? val : defaultValue;
        }

        public double IniReadDouble(string section, string key, double defaultValue)
        {
            double val;
            string s = IniReadStr(section, key, "").Trim();
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out val)) { return val; }
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out val) ? val : defaultValue;
        }

        public bool IniReadBool(string section, string key, bool defaultValue)
        {
            string s = IniReadStr(section, key, "").Trim();
            bool val;
            if (bool.TryParse(s, out val)) { return val; }
            int num;
            return int.TryParse(s, out num) ? num != 0 : defaultValue;
        }

        /// <summary>Writes one key, adding its section at the end of the file when it is new; null deletes it.</summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + (value ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
            int idx = FindKey(lines, section, key);
            if (value == null) { if (idx >= 0) { lines.RemoveAt(idx); } }
            else if (idx >= 0) { lines[idx] = line; }
            else
            {
                int sec = FindSection(lines, section);
                if (sec < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    int end = sec + 1;
                    while (end < lines.Count && !IsSection(lines[end])) { end++; }
                    while (end > sec + 1 && lines[end - 1].Trim().Length == 0) { end--; }
                    lines.Insert(end, line);
                }
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) { Directory.CreateDirectory(dir); }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>The key names of a section, in file order; empty when the section is missing.</summary>
        public string[] GetKeys(string section)
        {
            List<string> lines = ReadLines();
            List<string> keys = new List<string>();
            int sec = FindSection(lines, section);
            for (int i = sec + 1; sec >= 0 && i < lines.Count && !IsSection(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && !lines[i].TrimStart().StartsWith(";")) { keys.Add(lines[i].Substring(0, eq).Trim()); }
            }
            return keys.ToArray();
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static bool IsSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase)) { return i; }
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int sec = FindSection(lines, section);
            for (int i = sec + 1; sec >= 0 && i < lines.Count && !IsSection(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase)) { return i; }
            }
            return -1;
        }

        private static string ValueOf(string line)
        {
            string v = line.Substring(line.IndexOf('=') + 1).Trim();
            if (v.Length >= 2 && v.StartsWith("\"") && v.EndsWith("\"")) { v = v.Substring(1, v.Length - 2); }
            return v;
        }
    }
}
