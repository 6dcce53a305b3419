// Stand-in for the outside report application that clsConfigReport.DoReport starts. It takes the
// quoted "name:value" arguments DoReport passes, checks the data file it is given and writes an
// error log into the "Error Log" folder beside itself, where clsLogFileReader looks for one:
// a "File Path = " line, then one line per error found. It makes no report. Exit code 0 when the
// data file could be read, 1 when it is missing (Critical Error), 2 when it is empty (Input Error).
using System;
using System.Collections.Generic;
using System.IO;

static class Program
{
    static int Main(string[] args)
    {
        Dictionary<string, string> opts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string arg in args)
        {
            int colon = arg.IndexOf(':');
            // A value may itself hold a colon (a drive letter), so only the first one splits.
            if (colon > 0) { opts[arg.Substring(0, colon).Trim()] = arg.Substring(colon + 1).Trim(); }
        }
        string rawPath;
        opts.TryGetValue("data file path", out rawPath);
        rawPath = rawPath ?? string.Empty;

        List<string> lines = new List<string>();
        lines.Add("Run started " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        lines.Add("File Path = " + rawPath);
        int exitCode = 0;
        if (!File.Exists(rawPath))
        {
            lines.Add("Critical Error: data file not found: " + rawPath);
            exitCode = 1;
        }
        else if (new FileInfo(rawPath).Length == 0)
        {
            lines.Add("Input Error: data file is empty: " + rawPath);
            exitCode = 2;
        }
        foreach (KeyValuePair<string, string> opt in opts) { lines.Add("Option " + opt.Key + " = " + opt.Value); }
        lines.Add("Run ended, exit code " + exitCode);

        string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error Log");
        Directory.CreateDirectory(logDir);
        string logName = Path.GetFileNameWithoutExtension(rawPath.Replace('\\', '/')) + "_" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".log";
        File.WriteAllLines(Path.Combine(logDir, logName), lines.ToArray());
        return exitCode;
    }
}
