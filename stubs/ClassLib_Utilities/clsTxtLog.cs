// Stand-in for ClassLib_Utilities.clsTxtLog (outside library): a plain text log file that a screen
// or task keeps for itself (timing, debugging). Log appends one time-stamped line to it.
namespace ClassLib_Utilities
{
    public class clsTxtLog
    {
        private readonly string path;

        public clsTxtLog(string filePath)
        {
            path = filePath;
        }

        public void Log(string message)
        {
            clsLog.TxtLog(path, message);
        }
    }
}
