// Stand-in for ClassLib_Utilities.clsLog (outside library): the program's event, error and text
// logs, appended as one tab-separated line per entry (time, source, text) to files in the "Log"
// folder beside the executable.
using System;
using System.IO;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public static class clsLog
    {
        internal static readonly string LogFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Log");
        internal static readonly string EventFile = Path.Combine(LogFolder, "EventLog.txt");
        internal static readonly string ErrorFile = Path.Combine(LogFolder, "ErrorLog.txt");
        private static readonly object fileLock = new object();

        /// <summary>The general text log that TxtLog writes to.</summary>
        public static string FilePath
        {
            get { return Path.Combine(LogFolder, "TxtLog.txt"); }
        }

        public static void EventLog(string source, string message)
        {
            Append(EventFile, source + "\t" + message);
        }

        public static void ErrorLog(string source, string message)
        {
            Append(ErrorFile, source + "\t" + message);
        }

        /// <summary>An event of a method's run, tagged with the method's ID.</summary>
        public static void EventLog(string source, string message, int methodID)
        {
            EventLog(source, message + " (method ID " + methodID + ")");
        }

        /// <summary>An error in a method's run, tagged with the method's ID.</summary>
        public static void ErrorLog(string source, string message, int methodID)
        {
            ErrorLog(source, message + " (method ID " + methodID + ")");
        }

        public static void TxtLog(string path, string message)
        {
            Append(path, message);
        }

        private static void Append(string path, string text)
        {
            try
            {
                lock (fileLock)
                {
                    string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                    if (!Directory.Exists(dir)) { Directory.CreateDirectory(dir); }
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" +
                        (text ?? string.Empty).Replace("\r", "").Replace("\n", " | ") + Environment.NewLine);
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
