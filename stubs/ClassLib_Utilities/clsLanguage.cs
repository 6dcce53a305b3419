// Stand-in for ClassLib_Utilities.clsLanguage (outside library): the screen texts of the program in
// the user's language. ReadText loads a language file (Language.csv: one key and its text a line,
// separated by a comma, either may be in double quotes); GetText gives the text of a key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public static class clsLanguage
    {
        private static Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>Loads the language file (a relative path is taken beside the executable); false when it can't be read.</summary>
        public static bool ReadText(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path)) { return false; }
                if (!Path.IsPathRooted(path)) { path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), path); }
                if (!File.Exists(path)) { return false; }
                Dictionary<string, string> read = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(path))
                {
                    // The key ends at the first comma outside quotes; the text is the rest of the line.
                    bool quoted = false;
                    int comma = -1;
                    for (int i = 0; i < line.Length && comma < 0; i++)
                    {
                        if (line[i] == '"') { quoted = !quoted; }
                        else if (line[i] == ',' && !quoted) { comma = i; }
                    }
                    string key = comma < 0 ? string.Empty : Unquote(line.Substring(0, comma));
                    if (key.Length > 0) { read[key] = Unquote(line.Substring(comma + 1)); }
                }
                texts = read;
                return true;
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("clsLanguage", "ReadText: " + ex.Message);
                return false;
            }
        }

        /// <summary>The text of a key, or string.Empty when the file has none.</summary>
        public static string GetText(string key)
        {
            string text;
            return key != null && texts.TryGetValue(key, out text) ? text : string.Empty;
        }

        /// <summary>GetText without the '&' that marks a menu or button access key.</summary>
        public static string GetTextNoAmp(string key)
        {
            return GetText(key).Replace("&", "");
        }

        private static string Unquote(string field)
        {
            field = field.Trim();
            if (field.Length >= 2 && field[0] == '"' && field[field.Length - 1] == '"')
            {
                field = field.Substring(1, field.Length - 2).Replace("\"\"", "\"");
            }
            return field;
        }
    }
}
