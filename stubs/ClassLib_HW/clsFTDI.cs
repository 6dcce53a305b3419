// Stand-in for ClassLib_HW.clsFTDI (outside library): one of the instrument's USB boards, opened by
// its name. No such board can be opened here, so every board reports that it is not connected,
// with USB_DEVICE_NOT_FOUND as its error, and its commands fail with USB_DEVICE_NOT_OPENED. Errors
// go to the board's error (or debug) log file once one is started.
using System;
using System.IO;

namespace ClassLib_HW
{
    public class clsFTDI
    {
        private readonly string name;
        private string logPath;
        private bool connected = false;
        private UsbErrors error = UsbErrors.USB_DEVICE_NOT_FOUND;

        public clsFTDI(string boardName)
        {
            name = boardName;
        }

        public bool Connected
        {
            get { return connected; }
        }

        public UsbErrors Error
        {
            get { return error; }
        }

        public void ClearErrors()
        {
            error = UsbErrors.USB_OK;
        }

        public void CloseConnection()
        {
            connected = false;
        }

        public bool SetBaud(int baud)
        {
            return Command("SetBaud " + baud);
        }

        /// <summary>Sends a command and returns the board's reply; empty when nothing answered.</summary>
        public string GetString(string cmd)
        {
            Command(cmd);
            return string.Empty;
        }

        /// <summary>Sends a device command; true when the board took it.</summary>
        internal bool Send(string cmd)
        {
            return Command(cmd);
        }

        public void StartDebugLog(string path)
        {
            StartErrorLog(path);
        }

        public void StartErrorLog(string path)
        {
            logPath = path;
            if (error != UsbErrors.USB_OK) { Log("open: " + error); }
        }

        private bool Command(string cmd)
        {
            // A failure is logged when it starts, not again on every later command.
            if (!connected && error != UsbErrors.USB_DEVICE_NOT_OPENED)
            {
                error = UsbErrors.USB_DEVICE_NOT_OPENED;
                Log(cmd + ": " + error);
            }
            return connected;
        }

        private void Log(string text)
        {
            if (logPath == null) { return; }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(logPath));
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + name + "\t" + text + Environment.NewLine);
            }
            catch (Exception) { }
        }
    }
}
