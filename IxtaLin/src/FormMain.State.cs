using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassLib_Utilities;
using RALMENEX.Utility.Files;

namespace IxtaLin
{
    /// <summary>
    /// The main window's state: the sample trays and their names, the queue's solution volumes, the
    /// status trends, the sign-in state and the software update settings.
    /// </summary>
    public partial class FormMain : Form, IMessageFilter
    {
        private const string PauseName = "Pause";

        /// <summary>INI section of the software update settings; a test points them at this machine.</summary>
        private const string SectionUpdate = "Software Update";

        // Sample trays: the selected tray (1-based, 0 until the first is selected), row ('A'..'H',
        // ' ' for none) and vial (1-based).
        private int curTray = 0;
        private char selRow = 'A';
        private int selCol = 1;
        private int editTray;
        private char editRow = ' ';
        private bool ignoreScrollAction;
        private string[] TrayNames = { "Tray-1", "Tray-2", "Tray-3" };
        private string[] DiluentID = { "", "", "" };
        private readonly TraySamples sampInfo = new TraySamples();

        // The run queue.
        private bool runQueue;
        private bool wasRunning;
        private bool userPositioned;
        private volatile bool timerUpdateBusy;
        private int QueueChecked;
        private MethodClasses.ctrlMethod gbc;
        private MethodClasses.clsMethodSep defSepMethod;
        private MethodClasses.clsMethodCond defCondMethod;
        private string defSepMethodFile;
        private string defCondMethodFile;

        /// <summary>Solution volumes the queued methods need (uL), set by calcQSolutions.</summary>
        private int qGel1Vol, qGel2Vol, qCondVol, qWasteVol;

        // Status trends: one value per status update, over the trend span.
        private System.TimeSpan TimeSpan = System.TimeSpan.FromMinutes(5);
        private double[] _VoltageYValues, _CurrentYValues, _PressureYValues;
        private int _TrendCurIdx;
        private FormStatusTrend _frmVoltageTrend, _frmCurrentTrend, _frmPressureTrend;

        private string hwErrorMsg = "";
        private string hwErrorMsgTitle = "Hardware error";
        private bool hwError_Shown;
        private string capArrayReplacementReminder = "";
        private Form abt;

        // Sign-in: idle logoff and logout.
        private bool loggedOut;
        private LASTINPUTINFO LastInputInfo;
        private int lastInputTick = Environment.TickCount;

        // Software update: the update address (a URL or folder ending in a separator holding
        // Version.ini and the update file), its credentials and the address that proves a connection.
        private string url = "";
        private string ftpUserName = "";
        private string ftpPassword = "";
        private string connectionCheckUrl = "http://www.google.com";
        private string ftpUpdateFile;
        private string latestVersion;
        private string userVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private bool versionMatch = true;
        private bool downloadComplete;

        public FormMain()
        {
            // Reads the configuration, sets the paths and connects the devices (simulated or on
            // their boards) before any control asks for them.
            AppInfo.Initialize();
            defSepMethodFile = AppInfo.DefSeparationMethod;
            defCondMethodFile = AppInfo.DefConditioningMethod;
            InitializeComponent();

            int points = (int)(TimeSpan.TotalMilliseconds / timerUpdate.Interval);
            _VoltageYValues = new double[points];
            _CurrentYValues = new double[points];
            _PressureYValues = new double[points];

            if (File.Exists(defCondMethodFile))
            {
                defCondMethod = new MethodClasses.clsMethodCond(defCondMethodFile);
            }
            ctrlSelectSample1.SetVisualPreferences(C_Config.TrayVisualPrefs);
            abt = CreateAboutBox();
            SetFormText();
            initializeManualItems();
            Application.AddMessageFilter(this);

            CIniFile ini = new CIniFile();
            url = ini.IniReadStr(SectionUpdate, "Update address", url);
            ftpUserName = ini.IniReadStr(SectionUpdate, "Update user", ftpUserName);
            ftpPassword = ini.IniReadStr(SectionUpdate, "Update password", ftpPassword);
            connectionCheckUrl = ini.IniReadStr(SectionUpdate, "Connection check address", connectionCheckUrl);
            if (url.Length > 0)
            {
                // On the window's thread: CheckVersions writes the configuration.
                CheckVersions();
            }
        }

        private Form CreateAboutBox()
        {
            Form frm = new Form();
            frm.Text = "About";
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.ShowInTaskbar = false;
            frm.ClientSize = new System.Drawing.Size(320, 110);
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lab.Text = Application.ProductName + "\nVersion " + userVersion + "\nInstrument " + C_Config._DeviceName;
            Button ok = new Button();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.DialogResult = DialogResult.OK;
            frm.AcceptButton = ok;
            frm.Controls.Add(lab);
            frm.Controls.Add(ok);
            return frm;
        }

        private static string FormTitle()
        {
            string title = clsLanguage.GetText("Title");
            return (title != string.Empty) ? title : Application.ProductName;
        }

        private void SetFormText()
        {
            Text = FormTitle() + "  " + userVersion + "  -  " + CurrentUser.UserName;
        }

        /// <summary>
        /// Shows or hides the menu entries and method editing by the signed-in user's access level
        /// (1 user, 2 technician, 3 supervisor, 4 administrator).
        /// </summary>
        private void SetAccessLevel()
        {
            int level = CurrentUser.AccessLevel;

            AppInfo.ViewMethodOnly = level < 2;
            methodEditorToolStripMenuItem.Visible = level > 1;
            hardwareIOToolStripMenuItem.Visible = level > 1;
            capillaryAlignmentToolStripMenuItem.Visible = level > 1;
            cleanResVentValveMenuItem.Visible = level > 1;
            advConfigToolStripMenuItem.Visible = level > 2;
            resultsReportSetupToolStripMenuItem.Visible = level > 2;
            userMaintenanceToolStripMenuItem.Visible = level > 2;
            archivePurgeDatabaseToolStripMenuItem.Visible = level > 2;
            btnConvertToDB3.Visible = level > 2;
            showDemoToolStripMenuItem.Visible = level > 3;
        }

        /// <summary>
        /// Signs the user out and asks for a sign-in; timerIdle polls its outcome.
        /// </summary>
        private void LogMeOut()
        {
            if (loggedOut)
            {
                return;
            }
            loggedOut = true;
            clsLog.EventLog("Login", CurrentUser.UserID + " logged out");
            Text = FormTitle() + " (logged out)";
            Login.GetLogin(FormTitle(), false);
        }

        private void SetDispCapArray()
        {
            labCapArrayRunCount.Text = "Capillary Runs: " + clsCapTracker.GetRunCount(C_Config.CapSN);
            labCapArrayRunCount.ToolTipText = C_Config.numberOfCaps + " capillaries, " + C_Config.capLength
                + " cm, array " + C_Config.CapSN;
        }

        /// <summary>
        /// Sums the solution volumes the methods waiting in the queue need.
        /// </summary>
        private void calcQSolutions()
        {
            qGel1Vol = qGel2Vol = qCondVol = qWasteVol = 0;
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                MethodClasses.ctrlMethod m = c as MethodClasses.ctrlMethod;
                if (m != null)
                {
                    int gel1, gel2, cond, waste;
                    GetMethodVolumes(m.Method, out gel1, out gel2, out cond, out waste);
                    qGel1Vol += gel1;
                    qGel2Vol += gel2;
                    qCondVol += cond;
                    qWasteVol += waste;
                }
            }
        }

        /// <summary>
        /// Stage position of a row (1..8) of a sample tray (1..NumSampTrays); Last when out of range.
        /// </summary>
        private FS10K_StagePositions GetSampleStagePos(short row, short tray)
        {
            if ((tray < 1) || (tray > AppInfo.NumSampTrays))
            {
                return FS10K_StagePositions.Last;
            }
            // Sample trays follow the buffer, waste and marker trays.
            return AppInfo.GetAbsStagePos(row - 1, tray + 2);
        }

        /// <summary>
        /// Fills the grid with the vials of a row of the current tray.
        /// </summary>
        private void GetSampleRow(char row)
        {
            dataGridSamples.Rows.Clear();
            if ((row < 'A') || (row > 'H') || (curTray < 1) || (curTray > AppInfo.NumSampTrays))
            {
                return;
            }
            int firstCap = ((row - 'A') % GetRowsPerGroup()) * 12;
            for (int col = 1; col <= 12; col++)
            {
                SampRec smp = sampInfo.GetSample(curTray - 1, col, row);
                dataGridSamples.Rows.Add(smp.Well, firstCap + col, smp.sampID);
            }
            SetScrollBar();
        }

        private void SetScrollBar()
        {
            if ((selRow < 'A') || (selRow > 'H'))
            {
                return;
            }
            int v = (selRow - 'A') * 12 + Math.Max(selCol, 1);
            ignoreScrollAction = true;
            vScrollBar1.Value = Math.Min(Math.Max(v, vScrollBar1.Minimum), vScrollBar1.Maximum);
            ignoreScrollAction = false;
        }

        /// <summary>
        /// Hands the trends to the open trend windows and moves on to the next trend slot.
        /// </summary>
        private void updateTrendParams()
        {
            if (_frmVoltageTrend != null)
            {
                _frmVoltageTrend.SetValues(_VoltageYValues, _TrendCurIdx);
            }
            if (_frmCurrentTrend != null)
            {
                _frmCurrentTrend.SetValues(_CurrentYValues, _TrendCurIdx);
            }
            if (_frmPressureTrend != null)
            {
                _frmPressureTrend.SetValues(_PressureYValues, _TrendCurIdx);
            }
            _TrendCurIdx = (_TrendCurIdx + 1) % _VoltageYValues.Length;
        }

        [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool User32GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Time of the last keyboard or mouse input; off Windows, the last input to this program.
        /// </summary>
        private bool GetLastInputInfo(ref LASTINPUTINFO plii)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return User32GetLastInputInfo(ref plii);
            }
            plii.dwTime = (uint)lastInputTick;
            return true;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Keyboard (0x100..0x109) and mouse (0x200..0x20E) messages.
            if (((m.Msg >= 0x100) && (m.Msg <= 0x109)) || ((m.Msg >= 0x200) && (m.Msg <= 0x20E)))
            {
                lastInputTick = Environment.TickCount;
            }
            return false;
        }

        private void dataGridSamples_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V) && (dataGridSamples.CurrentCell != null))
            {
                // The pasted names are stored the way an edit of each cell stores them.
                int col = selCol;
                PasteClipboard();
                for (int j = 0; j < dataGridSamples.RowCount; j++)
                {
                    _dataGridView_CellBeginEdit(sender, new DataGridViewCellCancelEventArgs(2, j));
                    _dataGridView_CellEndEdit(sender, new DataGridViewCellEventArgs(2, j));
                }
                selCol = col;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The sample names of the sample trays: 8 rows (A..H) of 12 vials each. Name lists (.txt)
        /// hold one sample name a line; sample files (.csv) hold "well,sample name" lines.
        /// </summary>
        private class TraySamples
        {
            private readonly string[,,] names = new string[3, 8, 12];

            public SampRec GetSample(int tray, int col, char row)
            {
                SampRec smp = new SampRec();
                smp.Well = row.ToString() + col;
                smp.sampID = names[tray, row - 'A', col - 1] ?? "";
                return smp;
            }

            public void SetSample(int tray, int col, char row, SampRec smp)
            {
                names[tray, row - 'A', col - 1] = smp.sampID;
            }

            public void ResetRow(int tray, int row, int numCaps)
            {
                for (int col = 0; col < 12; col++)
                {
                    names[tray, row, col] = "";
                }
            }

            /// <summary>Fills the row and, for longer lists, the rows after it.</summary>
            public void ReadSampNames(string path, int tray, char row)
            {
                int i = (((row < 'A') || (row > 'H')) ? 0 : row - 'A') * 12;
                foreach (string line in File.ReadAllLines(path))
                {
                    if (i < 96)
                    {
                        names[tray, i / 12, i % 12] = line.Trim();
                        i++;
                    }
                }
            }

            public void ReadSampleFile(string path, int tray)
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] fields = line.Split(',');
                    string well = fields[0].Trim().ToUpper();
                    int col;
                    if ((fields.Length > 1) && (well.Length > 1) && (well[0] >= 'A') && (well[0] <= 'H')
                        && int.TryParse(well.Substring(1), out col) && (col >= 1) && (col <= 12))
                    {
                        names[tray, well[0] - 'A', col - 1] = fields[1].Trim();
                    }
                }
            }

            public void WriteSampleNames(string path, int tray)
            {
                WriteSampleNames(path, tray, 'A', 8);
            }

            public void WriteSampleNames(string path, int tray, char row)
            {
                WriteSampleNames(path, tray, row, 1);
            }

            public void WriteSampleFile(string path, int tray)
            {
                WriteSampleFile(path, tray, 'A', 96);
            }

            /// <summary>Writes the rows one run takes: numCaps / 12 rows from row on.</summary>
            public void WriteSampleFile(string path, int tray, char row, int numCaps)
            {
                List<string> lines = new List<string>();
                lines.Add("Well,Sample ID");
                foreach (SampRec smp in Samples(tray, row, Math.Max(numCaps / 12, 1)))
                {
                    lines.Add(smp.Well + "," + smp.sampID);
                }
                File.WriteAllLines(path, lines.ToArray());
            }

            private void WriteSampleNames(string path, int tray, char row, int rows)
            {
                List<string> lines = new List<string>();
                foreach (SampRec smp in Samples(tray, row, rows))
                {
                    lines.Add(smp.sampID);
                }
                File.WriteAllLines(path, lines.ToArray());
            }

            private IEnumerable<SampRec> Samples(int tray, char row, int rows)
            {
                char first = ((row < 'A') || (row > 'H')) ? 'A' : row;
                for (char r = first; (r < first + rows) && (r <= 'H'); r++)
                {
                    for (int col = 1; col <= 12; col++)
                    {
                        yield return GetSample(tray, col, r);
                    }
                }
            }
        }
    }
}
