// Stand-in for ClassLib_Utilities.ConfigTable (outside library): the program's named system
// parameters (logoff time, password rules, login required...), kept as "name=value" lines in
// ConfigTable.txt beside the executable. GetParam and UpdateParam take a type letter: 'L' is a whole
// number (handed back as int), anything else text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public static class ConfigTable
    {
        private static readonly string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ConfigTable.txt");
        private static Dictionary<string, string> table;
        private static readonly object tableLock = new object();

        /// <summary>(Re)loads the parameters from the file.</summary>
        public static void ReadParams()
        {
            Dictionary<string, string> read = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (File.Exists(filePath))
                {
                    foreach (string line in File.ReadAllLines(filePath))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0) { read[line.Substring(0, eq).Trim()] = line.Substring(eq + 1); }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("ConfigTable", "ReadParams: " + ex.Message);
            }
            lock (tableLock) { table = read; }
        }

        public static void WriteParams()
        {
            try
            {
                lock (tableLock)
                {
                    if (table == null) { return; }
                    File.WriteAllLines(filePath, table.Select(p => p.Key + "=" + p.Value).ToArray());
                }
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("ConfigTable", "WriteParams: " + ex.Message);
            }
        }

        /// <summary>The parameter's value, or defaultValue when it is missing or not of the type.</summary>
        public static object GetParam(string name, object defaultValue, char type)
        {
            if (table == null) { ReadParams(); }
            string text;
            lock (tableLock)
            {
                if (!table.TryGetValue(name, out text)) { return defaultValue; }
            }
            if (type != 'L') { return text; }
            int num;
            return int.TryParse(text.Trim(), out num) ? num : defaultValue;
        }

        /// <summary>Sets a parameter in memory; WriteParams saves it.</summary>
        public static void UpdateParam(string name, object value, char type)
        {
            if (table == null) { ReadParams(); }
            lock (tableLock)
            {
                table[name] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Replace("\r", " ").Replace("\n", " ");
            }
        }
    }
}
