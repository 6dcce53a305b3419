// Stand-in for ClassLib_Utilities.clsLotNumMask (outside library): the rules for tray names and the
// diluent (marker) and ladder lot numbers: for each, whether it is required, its minimum length and
// the masks it must match (see clsSimpleMaskCheck). Read and Save keep them in the rules file
// (LotNumConfig.cfg), one "name=value" line each, a mask list as one line per mask.
using System;
using System.Collections.Generic;
using System.IO;

namespace ClassLib_Utilities
{
    public class clsLotNumMask
    {
        private static readonly clsLotNumMask instance = new clsLotNumMask();

        public static clsLotNumMask Instance
        {
            get { return instance; }
        }

        public bool TrayNameReq { get; set; }
        public int TrayNameMinLen { get; set; }
        public List<string> TrayNameMasks { get; } = new List<string>();
        public bool DiluentLotReq { get; set; }
        public int LotNumMinLen { get; set; }
        public List<string> LotNumMasks { get; } = new List<string>();
        public bool LadderLotReq { get; set; }
        public int LadNumMinLen { get; set; }
        public List<string> LadNumMasks { get; } = new List<string>();

        /// <summary>Loads the rules; a missing file leaves no rules (nothing required, no masks).</summary>
        public bool Read(string path)
        {
            TrayNameReq = DiluentLotReq = LadderLotReq = false;
            TrayNameMinLen = LotNumMinLen = LadNumMinLen = 0;
            TrayNameMasks.Clear();
            LotNumMasks.Clear();
            LadNumMasks.Clear();
            try
            {
                if (!File.Exists(path)) { return false; }
                foreach (string line in File.ReadAllLines(path))
                {
                    int eq = line.IndexOf('=');
                    if (eq < 1) { continue; }
                    string val = line.Substring(eq + 1);
                    int num;
                    int.TryParse(val, out num);
                    switch (line.Substring(0, eq).Trim())
                    {
                        case "TrayNameReq": TrayNameReq = val.Trim() == bool.TrueString; break;
                        case "TrayNameMinLen": TrayNameMinLen = num; break;
                        case "TrayNameMask": TrayNameMasks.Add(val); break;
                        case "DiluentLotReq": DiluentLotReq = val.Trim() == bool.TrueString; break;
                        case "LotNumMinLen": LotNumMinLen = num; break;
                        case "LotNumMask": LotNumMasks.Add(val); break;
                        case "LadderLotReq": LadderLotReq = val.Trim() == bool.TrueString; break;
                        case "LadNumMinLen": LadNumMinLen = num; break;
                        case "LadNumMask": LadNumMasks.Add(val); break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("clsLotNumMask", "Read: " + ex.Message);
                return false;
            }
        }

        public bool Save(string path)
        {
            List<string> lines = new List<string>();
            lines.Add("TrayNameReq=" + TrayNameReq);
            lines.Add("TrayNameMinLen=" + TrayNameMinLen);
            TrayNameMasks.ForEach(m => lines.Add("TrayNameMask=" + m));
            lines.Add("DiluentLotReq=" + DiluentLotReq);
            lines.Add("LotNumMinLen=" + LotNumMinLen);
            LotNumMasks.ForEach(m => lines.Add("LotNumMask=" + m));
            lines.Add("LadderLotReq=" + LadderLotReq);
            lines.Add("LadNumMinLen=" + LadNumMinLen);
            LadNumMasks.ForEach(m => lines.Add("LadNumMask=" + m));
            try
            {
                File.WriteAllLines(path, lines.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("clsLotNumMask", "Save: " + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Stand-in for ClassLib_Utilities.clsSimpleMaskCheck (outside library): checks a lot number or
    /// tray name against a mask, where '#' is a digit, 'A' a letter, '?' any one character or none,
    /// and any other character must appear as it is.
    /// </summary>
    public static class clsSimpleMaskCheck
    {
        public static bool Check(string text, string mask)
        {
            return text != null && mask != null && Match(text, 0, mask, 0);
        }

        private static bool Match(string text, int t, string mask, int m)
        {
            if (m == mask.Length) { return t == text.Length; }
            char c = mask[m];
            if (c == '?' && Match(text, t, mask, m + 1)) { return true; }
            if (t == text.Length) { return false; }
            bool ok = c == '?' || (c == '#' ? char.IsDigit(text[t]) : c == 'A' ? char.IsLetter(text[t]) : text[t] == c);
            return ok && Match(text, t + 1, mask, m + 1);
        }
    }
}
