/*
 * Holds the application's shared static state and brings up the instrument at startup. Initialize
 * reads the configuration, resolves the folder paths and decides which devices are simulated. It
 * then opens the USB boards and builds one wrapper object per device, either a simulated base
 * class or a board-backed subclass. After that it tests each board's communication, checks the
 * camera's alignment file, and shows any collected connection errors. The resulting wrappers and
 * board objects are exposed through static properties for the rest of the program, and Cleanup
 * closes them. Helper methods convert between tray/row indices and absolute stage positions.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using RALMENEX.Utility.Files;
using ClassLib_Utilities;
using System.Data.SQLite;
using ClassLib_AutoDataProcessing;
using System.Collections.Generic;

namespace IxtaLin
{
    /// <summary>
    /// Every member is static, so these values are shared by the whole process and stay valid only
    /// after Initialize has run.
    /// </summary>
    public static class AppInfo
    {
        public const string APP_NAME = "Fragment Analyzer";

        /// <summary>
        /// Built by showErrorLog from connectErrors and the user instructions, then logged and
        /// shown in a dialog.
        /// </summary>
        private static string errorMessage = "";

        public static readonly int[] NumCapOptions = new int[] {12, 48, 96};
        /// <summary>
        /// Both values are read from C_Config when the type first initializes, before
        /// ReadConfiguration runs, and Initialize reloads them once the configuration has been
        /// read.
        /// </summary>
        private static int capCount = C_Config.numberOfCaps;
        private static int capLength = C_Config.capLength;
        /// <summary>
        /// Matches the three "Sample Tray" entries in trayNames and the three sample-tray blocks in
        /// stageNames.
        /// </summary>
        private static short numSampTrays = 3;

        public static readonly char[] Tray48Cap = new char[] { 'A', 'E' }; // > Floating waste positions for 48 cap tray
        public static readonly char[] Tray24Cap = new char[] { 'A', 'C', 'E', 'G' }; // > Floating waste positions for 24 cap tray
        public static readonly char[] Tray12Cap = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H' }; // > Floating waste positions for 12 cap tray

        private const string CmdGel1Vol = "GETGEL1VOL";
        private const string CmdGel2Vol = "GETGEL2VOL";
        private const string CmdCondVol = "GETCSVOL";
        private const string CmdWasteVol = "GETWASTEVOL";
 
        /// <summary>
        /// Values count up from Waste = 0, so Reservoir is 1, which is the value InitPump assigns
        /// to ReservoirPos.
        /// </summary>
        public enum KloehnValvePositions {Waste = 0, Reservoir, Conditioning, Gel1, Gel2, PortF};


        public static CIniFile Configfile = new CIniFile();


        //--------------------------------------------------------
        #region extensions
        public const string ExtSepMtd = ".mthds";
        public const string ExtCndMtd = ".mthdc";
        public const string ExtAdvMtd = ".mthd";   // For sequenced methods
        public const string ExtSmpDtFile = ".psdt";
        public const string ExtOAFile = ".oal";
        #endregion
        //--------------------------------------------------------


        #region Hardware Variables and accessors

        private static ClassLib_HW.clsLEDBase blueLED;
        /// <summary>
        /// These wrappers, like blueLED above, stay null until InitializePlatform builds them. Each
        /// one holds either the simulated base class or a board-backed subclass, so callers use the
        /// same type in both cases.
        /// </summary>
        private static ClassLib_HW.clsHVBase hvSupply;
        private static ClassLib_HW.clsValveBase valveResVent;
        private static ClassLib_HW.clsValveBase valveWaste;
        private static ClassLib_HW.clsKloehnBase syringPump;
        private static ClassLib_HW.clsPressureBase pressTrans;
        private static ClassLib_HW.clsMotorsBase stage;
        /// <summary>
        /// Set by CheckAlignment, and it can also be overridden through AlignmentOK.
        /// </summary>
        static bool alignmentOk = false;
        /// <summary>
        /// Becomes true only when InitializePlatform finishes every device step without an
        /// exception.
        /// </summary>
        static bool initialized = false;

        public static bool AlignmentOK
        {
            get { return AppInfo.alignmentOk; }
            set { AppInfo.alignmentOk = value; }
        }
        public static bool Initialized
        {
            get { return AppInfo.initialized; }
        }

        /// <summary>
        /// All default to false until InitSimInfo copies them from configuration. SimIO is then
        /// ORed into every device flag except SimCam.
        /// </summary>
        static bool SimCam = false, SimIO = false, SimHV = false, SimVlvResVent = false, SimVlvWst = false,
                    SimPump = false, SimLED = false, SimPress = false, SimStage = false;


        // Board names for constructors
        const string BdNameStage = "RALMENEX Stage";
        /// <summary>
        /// Passed to the board constructor to pick which USB board to open.
        /// </summary>
        const string BdNamePump = "RALMENEX Pump";
        const string BdNameHV = "RALMENEX High Voltage";
        const string BdPressure = "RALMENEX Pressure";

        /// <summary>
        /// A board stays null when its device is simulated or when SimIO is set. The *Connected
        /// properties below treat a null board as connected only if the matching simulation flag is
        /// on.
        /// </summary>
        private static ClassLib_HW.clsFTDI boardPump = null, boardStage = null, boardHV = null, boardPrs = null;
        public static ClassLib_HW.clsFTDI BoardHV
        { get { return boardHV; } }
        public static ClassLib_HW.clsFTDI BoardPump
        { get { return boardPump; } }
        public static ClassLib_HW.clsFTDI BoardStage
        { get { return boardStage; } }
        public static ClassLib_HW.clsFTDI BoardPrs
        { get { return boardPrs; } }



        #region Device Accessors
        /// <summary>
        /// Writable so other code can change the capillary count after Initialize has loaded it
        /// from configuration.
        /// </summary>
        public static int CapCount
        {
            get { return AppInfo.capCount; }
            set { AppInfo.capCount = value; }
        }

        public static short NumSampTrays
        {
            get { return AppInfo.numSampTrays; }
        }

        public static ClassLib_HW.clsLEDBase LEDBlue
        {
            get { return AppInfo.blueLED; }
        }

        public static ClassLib_HW.clsHVBase HvSupply
        {
            get { return AppInfo.hvSupply; }
        }

        public static ClassLib_HW.clsValveBase ValveResVent
        {
            get { return AppInfo.valveResVent; }
        }

        public static ClassLib_HW.clsValveBase ValveWaste
        {
            get { return AppInfo.valveWaste; }
        }

        public static ClassLib_HW.clsKloehnBase SyringePump
        {
            get { return AppInfo.syringPump; }
        }

        public static ClassLib_HW.clsPressureBase PressTrans
        {
            get { return AppInfo.pressTrans; }
        }

        public static ClassLib_HW.clsMotorsBase Stage
        {
            get { return AppInfo.stage; }
        }
        #endregion


        /// <summary> Returns TRUE when HV was setup as SIMULATED, or connected to board. </summary>
        public static bool HvConnected
        { get { return (BoardHV != null && BoardHV.Connected) || SimIO || SimHV; } }
  
        /// <summary> Returns TRUE when PUMP was setup as SIMULATED, or connected to board. </summary>
        public static bool PumpConnected
        { get { return (BoardPump != null && BoardPump.Connected) || SimIO || SimPump; } }

        /// <summary> Returns TRUE when STAGE was setup as SIMULATED, or connected to board. </summary>
        public static bool StageConnected
        { get { return (BoardStage != null && BoardStage.Connected) || SimIO || SimStage; } }

        /// <summary> Returns TRUE when PRESSURE was setup as SIMULATED, or connected to board. </summary>
        public static bool PressureConnected
        { get { return (BoardPrs != null && BoardPrs.Connected) || SimIO || SimPress; } }
        #endregion



        #region Paths and Method naming strings
        /// <summary>
        /// The executable's folder with a trailing separator. The paths below built from it are
        /// defaults, and InitPaths replaces DataPath, LogPath, MethodPath, SampleDataPath,
        /// DebugPath and the default method files with paths under the resolved root folder.
        /// </summary>
        public static string AppDir =  Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
        public static string DataPath = AppDir + "Data" + Path.DirectorySeparatorChar;
        public static string LogPath = AppDir + "Log" + Path.DirectorySeparatorChar;
        public static string MethodPath = AppDir + "Methods" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Separation methods are grouped by capillary length. For example, a capLength of 50 gives
        /// a folder "…Methods\50cm\".
        /// </summary>
        public static string SepMethodPath = MethodPath + capLength.ToString() + "cm" + Path.DirectorySeparatorChar;
        public static string MaintReminderPath = AppDir + "MaintReminder.rtf";
        public static string LotNumRulesPath = AppDir + "LotNumConfig.cfg";
        public static string SampleDataPath = AppDir + "Samples" + Path.DirectorySeparatorChar;
        public static string DebugPath = AppDir + "Test" + Path.DirectorySeparatorChar;
        /// <summary>
        /// The executable path with its extension replaced, so "App.exe" becomes "App.oal".
        /// CheckAlignment loads its alignment data from this file.
        /// </summary>
        public readonly static string FS_Alignment = Path.ChangeExtension(Application.ExecutablePath, ExtOAFile);
        public static string DefSeparationMethod = SepMethodPath + "Default Separation.mthds";
        public static string DefConditioningMethod = MethodPath + "Default Conditioning.mthdc";
        public static string DefRemoveCapillaries = MethodPath + "RemoveCapillaries.mthd";
        public static string ManualPath = AppDir + "User Manual" + Path.DirectorySeparatorChar;
        public static string VideosPath = AppDir + "Training Videos" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Readonly, so it is fixed when the type initializes and is not refreshed by the later
        /// ReadConfiguration call.
        /// </summary>
        public readonly static string LanguagePath = C_Config.langFile;

        public static bool UseLanguageText = false;
        public static bool ViewMethodOnly = true;

        #endregion


        #region arrays for tray/buff/waste/stage positions

        /// <summary>
        /// The order matters: getTrayNumberFromName passes the array index to GetAbsStagePos as the
        /// tray index, so Buffer is tray 0 and Sample Tray 3 is tray 5.
        /// </summary>
        private static string[] trayNames = { "Buffer", "Waste", "Marker", "Sample Tray 1", "Sample Tray 2", "Sample Tray 3" };
        public static string[] TrayNames
        {
            get { return AppInfo.trayNames; }
        }

        /// <summary>Arrray of stage names for bing or determining indices of stages loaded from Method file</summary>
        private static string[] stageNames =
        {"Park",
        "Buffer A", "Buffer B", "Buffer C", "Buffer D", "Buffer E", "Buffer F", "Buffer G", "Buffer H",
        "Waste A", "Waste B", "Waste C", "Waste D", "Waste E", "Waste F", "Waste G", "Waste H",
        "Marker A", "Marker B", "Marker C", "Marker D", "Marker E", "Marker F", "Marker G", "Marker H",
        "Samp. tray 1, A", "Samp. tray 1, B", "Samp. tray 1, C", "Samp. tray 1, D", "Samp. tray 1, E", "Samp. tray 1, F", "Samp. tray 1, G", "Samp. tray 1, H",
        "Samp. tray 2, A", "Samp. tray 2, B", "Samp. tray 2, C", "Samp. tray 2, D", "Samp. tray 2, E", "Samp. tray 2, F", "Samp. tray 2, G", "Samp. tray 2, H",
        "Samp. tray 3, A", "Samp. tray 3, B", "Samp. tray 3, C", "Samp. tray 3, D", "Samp. tray 3, E", "Samp. tray 3, F", "Samp. tray 3, G", "Samp. tray 3, H",
        "Selected Tray/Row" // Motors returns this invalid position with GotoCommand(NumMotorPositions)
        };
        /// <summary>
        /// stageNames and stageCommands are handed together to the stage in InitStage and pair up
        /// by index. Each has 50 entries: Park, then 8 rows for each of 6 trays, then one final
        /// entry.
        /// </summary>
        public static string[] StageNames
        {
            get { return AppInfo.stageNames; }
        }

        /// <summary>Arrray of stage commands for bing or determining indices of stages loaded from Method file</summary>
        private static string[] stageCommands =
        { "Park",
        "Tray1A", "Tray1B", "Tray1C", "Tray1D", "Tray1E", "Tray1F", "Tray1G", "Tray1H",
        "Tray2A", "Tray2B", "Tray2C", "Tray2D", "Tray2E", "Tray2F", "Tray2G", "Tray2H",
        "Tray3A", "Tray3B", "Tray3C", "Tray3D", "Tray3E", "Tray3F", "Tray3G", "Tray3H",
        "Tray4A", "Tray4B", "Tray4C", "Tray4D", "Tray4E", "Tray4F", "Tray4G", "Tray4H",
        "Tray5A", "Tray5B", "Tray5C", "Tray5D", "Tray5E", "Tray5F", "Tray5G", "Tray5H",
        "Tray6A", "Tray6B", "Tray6C", "Tray6D", "Tray6E", "Tray6F", "Tray6G", "Tray6H", ""
        };
        #endregion


        #region Startup Hardware
        /// <summary>
        /// The progress dialog exists only while Initialize runs. It is set back to null at the
        /// end, so the Init helpers skip their message updates if they are called later.
        /// </summary>
        static FormWaitProgress frm = null;


        /// <summary>
        /// The order of steps matters. InitPaths needs capLength from the configuration. Simulation
        /// flags must be known before boards are opened. SetBoardLogs needs both the boards and
        /// DebugPath. InitializePlatform needs the boards, and the communication tests run only
        /// once everything has been built.
        /// </summary>
        public static void Initialize()
        {
            frm = new FormWaitProgress();
            string txt;

            txt = clsLanguage.GetText("Initializing");
            // GetText returns an empty string when it has no translation, so the English text is
            // used instead. Every later message follows the same pattern.
            if (txt == string.Empty) { txt = "Initializing"; }
            frm.SetTitle(txt);
            // Each step below raises Value by one, capped at Maximum. Without SimIO, Value reaches
            // 8 before InitializePlatform lowers Maximum to 12, and its eight steps then stop at
            // 12. With SimIO, Value is 5 there, and the last step is skipped once it reaches 12.
            frm.progressBar1.Maximum = 20;
            frm.progressBar1.Minimum = 0;
            frm.progressBar1.Value = 0;
            frm.btnCancel.Visible = false;
            // DoEvents lets the dialog paint, because this thread stays busy with the synchronous
            // hardware setup.
            frm.Show(); Application.DoEvents();

            txt = clsLanguage.GetText("Read Configuration"); if (txt == string.Empty) { txt = "Read Configuration"; }
            frm.SetMessage(txt);
            C_Config.ReadConfiguration();

            if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
            frm.Refresh(); Application.DoEvents();

            // Must be refreshed before InitPaths, which builds SepMethodPath from capLength.
            capLength = C_Config.capLength;
            InitPaths();
            if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }

            InitSimInfo();
            if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
            frm.Refresh(); Application.DoEvents();
            
            

            capCount = C_Config.numberOfCaps;
            HW_Version = C_Config._DeviceName;
            // Lot-number rules come from LotNumRulesPath, which InitPaths leaves under AppDir.
            ClassLib_Utilities.clsLotNumMask.Instance.Read(LotNumRulesPath);


            // With SimIO set, no board is created. All four stay null, so SetBoardLogs and
            // TestConnect skip them.
            if (SimIO == false)
            {
                // ! DEVICE BOARD INITIALIZATION
                txt = ClassLib_Utilities.clsLanguage.GetText("Connecting to HV Board");
                if (txt == string.Empty) { txt = "Connecting to HV Board"; }
                frm.SetMessage(txt);
                if (SimHV == false) { boardHV = new ClassLib_HW.clsFTDI(BdNameHV); }
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh(); Application.DoEvents();


                txt = ClassLib_Utilities.clsLanguage.GetText("Connecting to Pump Board");
                if (txt == string.Empty) { txt = "Connecting to Pump Board"; }
                frm.SetMessage(txt);
                // The pump, vent valve and waste valve all drive the pump board, so it is opened
                // if any one of them is not simulated.
                if (SimPump == false || SimVlvResVent == false || SimVlvWst == false)
                { boardPump = new ClassLib_HW.clsFTDI(BdNamePump); }
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh(); Application.DoEvents();

                txt = ClassLib_Utilities.clsLanguage.GetText("Connecting to Pressure Board");
                if (txt == string.Empty) { txt = "Connecting to Pressure Board"; }
                frm.SetMessage(txt);
                // The pressure board is skipped when pressure is simulated, and also when
                // simPressPumpbd routes the pressure sensor through the pump board (see
                // InitPressureTransduce).
                if (SimPress == false && C_Config.simPressPumpbd == false)
                {
                    boardPrs = new ClassLib_HW.clsFTDI(BdPressure);
                    if (boardPrs.Connected)
                    {
                        // The baud rate is set only when the board actually connected.
                        boardPrs.SetBaud(115200);
                    }
                }
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh(); Application.DoEvents();

                txt = ClassLib_Utilities.clsLanguage.GetText("Connecting to Stage Board");
                if (txt == string.Empty) { txt = "Connecting to Stage Board"; }
                frm.SetMessage(txt);
                if (SimStage == false)
                { boardStage = new ClassLib_HW.clsFTDI(BdNameStage); }
                
            }
            if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
            frm.Refresh(); Application.DoEvents();


            // ! DEVICE BOARD LOGGING
            txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Logs");
            if (txt == string.Empty) { txt = "Initialize Logs"; }
            frm.SetMessage(txt);
            // Runs after the boards exist, and writes its log files under DebugPath as set by
            // InitPaths.
            SetBoardLogs();

            if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
            frm.Refresh(); Application.DoEvents();


            // ! DEVICE PERIPHERAL INITIALIZATION
            txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Platform");
            if (txt == string.Empty) { txt = "Initialize Platform"; }
            frm.SetMessage(txt);
            InitializePlatform();


            // ! BOARD TEST COMMUNICATION (i.e. 'no reply' = initialization failure; ANY RESPONSE = ok)
            TestConnect(BoardHV, "HV Board");
            TestConnect(boardPump, "Pump Board");
            TestConnect(boardPrs, "Pressure Board");
            TestConnect(boardStage, "Stage Board");


            // The camera is connected only for the alignment check and then released. A failed
            // connection is logged and reported, but startup carries on.
            if (clsCameraConnect.Instance.Connect())
            {
                if (CheckAlignment() == false)
                {
                    string txtE = "Capillary alignment not valid", txtHdr = "AppInfo initialization";
                    if ((txt = clsLanguage.GetText(txtE)) != string.Empty) { txtE = txt; }
                    if ((txt = clsLanguage.GetText(txtHdr)) != string.Empty) { txtHdr = txt; }
                    MessageBox.Show(txtE, txtHdr);
                }
                clsCameraConnect.Instance.Disconnect();
            }
            else
            {
                string txtE = "Camera connection failed\n\n" +
                    "Please shut down the software, unplug and re-plug USB cables into the computer, and then restart the software.\n\n" +
                    "If the error persists, contact your support representative.";
                string txtHdr = "No camera connection";
                MessageBox.Show(txtE, txtHdr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsLog.ErrorLog("Device Connect", txtHdr);
            }

            // ALWAYS close progress bar - errors to log are open even after error
            frm.progressBar1.Value = frm.progressBar1.Maximum;
            frm.Refresh(); Application.DoEvents();
            showErrorLog();
            frm.Close(); frm = null;
        }

        /// <summary>
        /// Collects one message per failed board during TestConnect. showErrorLog reads it to build
        /// the startup error dialog.
        /// </summary>
        static List<string> connectErrors = new List<string>();
        /// <summary>For initialization: test communication.</summary>
        /// <param name="FTDXX_Usb">If this is NULL, the board was not established and nothing is tested.</param>
        static bool TestConnect(ClassLib_HW.clsFTDI FTDXX_Usb, string BoardName)
        {
            bool TestOK = false;
            string FTDInfo, txt;
            string ErrMsg = BoardName;
            if (FTDXX_Usb != null)
            {
                if (FTDXX_Usb.Connected == false)
                { txt = "connection failed"; ErrMsg += " " + txt;
                    // The whole composed message, such as "HV Board connection failed", is used as
                    // the translation key.
                    if ((txt = clsLanguage.GetText(ErrMsg)) != string.Empty) { connectErrors.Add(txt); }
                    else connectErrors.Add(ErrMsg);
                }
                else
                {
                    string cmd = "BADCMD";
                    // Clears earlier errors so that Error reflects only this one exchange.
                    FTDXX_Usb.ClearErrors();
                    FTDInfo = FTDXX_Usb.GetString(cmd);
                    if (FTDXX_Usb.Error == ClassLib_HW.UsbErrors.USB_OK)
                    { if (FTDInfo.Contains("!") == true) { TestOK = true; } }
                    if (TestOK == false) { txt = "com test failed"; ErrMsg += " " + txt;
                        if ((txt = clsLanguage.GetText(ErrMsg)) != string.Empty) { connectErrors.Add(txt); }
                        else connectErrors.Add(ErrMsg);
                        FTDXX_Usb.CloseConnection();
                    }
                }
            }
            return TestOK;
        }

        /// <summary>
        /// Each board gets a log file named with the time "yyMMdd-HHmm" plus the device, for
        /// example "…-1405-HV.txt". The diag flag decides between a debug log and an error-only
        /// log. The pressure board follows the pump's diagPump flag.
        /// </summary>
        private static void SetBoardLogs()
        {
            // ! DEVICE BOARD LOGGING
            string buf = DateTime.Now.ToString("yyMMdd-HHmm");
            string cmdDataFile;
            cmdDataFile = DebugPath + buf + "-HV.txt";
            if (boardHV != null) { if (C_Config.diagHV) { boardHV.StartDebugLog(cmdDataFile); } else { boardHV.StartErrorLog(cmdDataFile); } }

            cmdDataFile = DebugPath + buf + "-Pump.txt";
            if (boardPump != null) { if (C_Config.diagPump) { boardPump.StartDebugLog(cmdDataFile); } else { BoardPump.StartErrorLog(cmdDataFile); } }

            cmdDataFile = DebugPath + buf + "-Pressure.txt";
            if (boardPrs != null) { if (C_Config.diagPump) { boardPrs.StartDebugLog(cmdDataFile); } else { boardPrs.StartErrorLog(cmdDataFile); } }

            cmdDataFile = DebugPath + buf + "-Stage.txt";
            if (boardStage != null) { if (C_Config.diagStage) { boardStage.StartDebugLog(cmdDataFile); } else { boardStage.StartErrorLog(cmdDataFile); } }
        }
        
        #endregion
        //+++++++++++++++


        public static void InitPaths()
        {
            // A configured pathRoot is used as given, so it needs a trailing separator because
            // folder names are appended to it directly. When it is empty, the root is the parent
            // of AppDir. For example, "C:\Prog\Bin\" gives "C:\Prog\". That choice is written back
            // to C_Config.
            string txtPath, rootDir;

            if ((txtPath = C_Config.pathRoot.Trim()).Length > 0) { rootDir = Path.GetFullPath(txtPath); }
            else { rootDir = Path.GetFullPath(AppInfo.AppDir + "..") + Path.DirectorySeparatorChar; C_Config.pathRoot = rootDir; }


            txtPath = C_Config.dataPath.Trim();
            // A configured data path is used only if the directory exists. Otherwise the default
            // under the root is used and written back to the configuration.
            if (txtPath.Length > 0 && Directory.Exists(txtPath) == true) { AppInfo.DataPath = Path.GetFullPath(txtPath); }
            else { AppInfo.DataPath = rootDir + "Data" + Path.DirectorySeparatorChar; C_Config.dataPath = AppInfo.DataPath; }

            AppInfo.LogPath = rootDir + "Log" + Path.DirectorySeparatorChar;
            AppInfo.MethodPath = rootDir + "Methods" + Path.DirectorySeparatorChar;
            AppInfo.SampleDataPath = rootDir + "Samples" + Path.DirectorySeparatorChar;
            AppInfo.DebugPath = rootDir + "Test" + Path.DirectorySeparatorChar;

            AppInfo.DefConditioningMethod = AppInfo.MethodPath + "Default Conditioning.mthdc";
            AppInfo.DefRemoveCapillaries = AppInfo.MethodPath + "RemoveCapillaries.mthd";

            AppInfo.SepMethodPath = AppInfo.MethodPath + AppInfo.capLength.ToString() + "cm" + Path.DirectorySeparatorChar;
            AppInfo.DefSeparationMethod = AppInfo.SepMethodPath + "Default Separation.mthds";
            // Saves any defaults filled in above, so the next start reads them back from the
            // configuration.
            C_Config.WriteConfiguration();
        }
        /// <summary>
        /// SimIO switches every device to simulation. For example, with _SimIO true and _SimPump
        /// false, SimPump still becomes true.
        /// </summary>
        static void InitSimInfo()
        {
            SimCam = C_Config._SimCam;

            SimIO = C_Config._SimIO;

            SimHV = C_Config._SimPwrSply || SimIO;

            SimVlvResVent = C_Config._SimVlvCap || SimIO;

            SimVlvWst = C_Config._SimVlvWst || SimIO;

            SimPump = C_Config._SimPump || SimIO;
            SimLED = C_Config.simLED || SimIO;
            SimPress = C_Config._SimPrsSns || SimIO;
            SimStage = C_Config._SimStage || SimIO;
        }


        /// <summary>
        /// The null and Connected checks let this run after a partial or fully simulated
        /// initialization. The pressure wrapper is cleaned up after the boards are closed.
        /// </summary>
        public static void Cleanup()
        {
            clsCameraConnect.Instance.Disconnect();

            if (boardHV != null) { if (boardHV.Connected == true) { boardHV.CloseConnection(); } }

            if (boardPump != null) { if (boardPump.Connected == true) { boardPump.CloseConnection(); } }

            if (boardPrs != null) { if (boardPrs.Connected == true) { boardPrs.CloseConnection(); } }

            if (boardStage != null) { if (boardStage.Connected == true) { boardStage.CloseConnection(); } }

            if (pressTrans != null) { pressTrans.Cleanup(); }
        }


        /// <summary>
        /// Builds the wrappers in a fixed order. Any exception skips the remaining steps and leaves
        /// initialized false, while wrappers built before the failure stay assigned.
        /// </summary>
        static void InitializePlatform()
        {
            initialized = false;
            try {
                frm.progressBar1.Maximum = 12;
                initLED();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();


                InitHV();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                InitStage();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                InitWasteValve();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                InitVentValve();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                InitPump();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                InitPressureTransduce();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                InitCamera();
                if (frm != null) { if (frm.progressBar1.Value < frm.progressBar1.Maximum) { frm.progressBar1.Value++; } }
                frm.Refresh();

                initialized = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Platform Initialization failed.\n" + err.Message);
                clsLog.ErrorLog("Device", "Platform Initialization failed.");
            }

        }


        /// <summary>
        /// Only updates the progress message. The camera connection itself is handled in Initialize
        /// through clsCameraConnect.
        /// </summary>
        static void InitCamera()
        {
            string txt;
            if(frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Camera");
                if (txt == string.Empty) { txt = "Initialize Camera"; }
                frm.SetMessage(txt);
                frm.Refresh();
            }
        }


        static void InitPressureTransduce()
        {
            string txt;
            if (frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Pressure Sensor");
                if (txt == string.Empty) { txt = "Initialize Pressure Sensor"; }
                frm.SetMessage(txt);
                frm.Refresh();
            }
            // Real pressure hardware is reached through the pump board when simPressPumpbd is set,
            // and through the pressure board otherwise. The pressure limits from configuration are
            // applied in both cases, including the simulated one.
            if (SimPress == true) { pressTrans = new ClassLib_HW.clsPressureBase(); }
            else
            {
                if (C_Config.simPressPumpbd) { pressTrans = new ClassLib_HW.clsPressure2_FTDI(boardPump); }
                else { pressTrans = new ClassLib_HW.clsPressure2_FTDI(boardPrs); }
            }

            pressTrans.MaxPres_PSI = C_Config.maxPressure;
            pressTrans.MinPres_PSI = C_Config.minPressure;            
        }


        static void InitPump()
        {
            string txt;
            if (frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Pump");
                if (txt == string.Empty) { txt = "Initialize Pump"; }
                frm.SetMessage(txt);
                frm.Refresh();
            }
            // The syringe volume is set before InitPump(0) runs. ReservoirPos 1 matches
            // KloehnValvePositions.Reservoir.
            if (SimPump == true) { syringPump = new ClassLib_HW.clsKloehnBase(); }
            else { syringPump = new ClassLib_HW.clsKloehn_FTDI(boardPump); }
            syringPump.SyringeVol = C_Config.srngVolume;
            syringPump.InitPump(0);
            syringPump.ReservoirPos = 1;
            syringPump.MaxFlowRate = 1000;
        }


        static void InitVentValve()
        {
            string txt;
            if (frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Vent Valve");
                if (txt == string.Empty) { txt = "Initialize Vent Valve"; }
                frm.SetMessage(txt); frm.Refresh(); Application.DoEvents();
            }

            // The board-backed valve sends these open and close command strings over the pump
            // board. Vname is set in both the real and simulated cases.
            if (SimVlvResVent == true) { valveResVent = new ClassLib_HW.clsValveBase(); }
            else { valveResVent = new ClassLib_HW.clsValve_FTDI(boardPump); valveResVent.CmdClose = "CAPVENTCLOSE"; valveResVent.CmdOpen = "CAPVENTOPEN"; }
            if (valveResVent != null) { valveResVent.Vname = "ResVent"; }

        }


        static void InitWasteValve()
        {
            string txt;
            if (frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Waste Valve");
                if (txt == string.Empty) { txt = "Initialize Waste Valve"; }
                frm.SetMessage(txt); frm.Refresh(); Application.DoEvents();
            }

            // Shares the pump board with the vent valve but uses its own open and close command
            // strings.
            if (SimVlvWst == true) { valveWaste = new ClassLib_HW.clsValveBase(); }
            else { valveWaste = new ClassLib_HW.clsValve_FTDI(boardPump); valveWaste.CmdClose = "MAINVENTCLOSE"; valveWaste.CmdOpen = "MAINVENTOPEN"; }
            if (valveWaste != null) { valveWaste.Vname = "Waste"; }
        }


        static void InitStage()
        {
            string txt;
            if (frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Stage");
                if (txt == string.Empty) { txt = "Initialize Stage"; }
                frm.SetMessage(txt); frm.Refresh(); Application.DoEvents();
            }

            // SetupStageCommands pairs each stage name with the command at the same index. The
            // timeout and the last position restored from configuration apply to both the real and
            // simulated stage.
            if (SimStage == true) { stage = new ClassLib_HW.clsMotorsBase(); stage.SimTime = 80; }
            else { stage = new ClassLib_HW.clsMotor_FTDI(boardStage); }
            stage.SetupStageCommands(stageNames, stageCommands);

            stage.TimeoutSecs = 120;
            stage.LastPos = (int)C_Config.lastPos;
        }


        static void InitHV()
        {
            string txt;
            if (frm != null)
            {
                txt = ClassLib_Utilities.clsLanguage.GetText("Initialize Power Supply");
                if (txt == string.Empty) { txt = "Initialize Power Supply"; }
                frm.SetMessage(txt); frm.Refresh();
            }

            // Both choices share the clsHVBase type, so HvSupply callers need not know whether the
            // device is simulated.
            if (SimHV == true) { hvSupply = new ClassLib_HW.clsHVBase(); } // global hardware wrapper class
            else { hvSupply = new ClassLib_HW.clsHV_FTDI(boardHV); }
        }

        
        /// <summary>
        /// The on and off command strings exist only on the board-backed subclass, hence the cast.
        /// The LED is driven through the pump board.
        /// </summary>
        static void initLED()
        {
            if (SimLED == true) { blueLED = new ClassLib_HW.clsLEDBase(); } // global hardware wrapper class
            else
            {
                blueLED = new ClassLib_HW.clsLED_FTDI(boardPump);
                (blueLED as ClassLib_HW.clsLED_FTDI).LedOffCmd = "LED_CTRL 0";
                (blueLED as ClassLib_HW.clsLED_FTDI).LedOnCmd = "LED_CTRL 1";
            }            
        }

        
        /// <summary>
        /// Alignment is valid only when the saved data passes SanityCheck, a camera object exists,
        /// and the saved subwindow lies within the camera's maximum window. Any exception is logged
        /// and leaves the result false.
        /// </summary>
        public static bool CheckAlignment()
        {

            ClassLib_HW.Camera.CameraDevice cam = clsCameraConnect.Instance.Camera;
            alignmentOk = false;
            try
            {
                clsOpticalAlignData newCam = new clsOpticalAlignData(AppInfo.FS_Alignment);
                if (newCam.SanityCheck() == true && cam != null)
                {
                    if (ClassLib_HW.Camera.CameraDevice.IsSubframe(cam.WindowMax, newCam._CameraSubWindow) == true)
                    { alignmentOk = true; }
                }
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("CheckAlignment", e.Message);
            }

            return alignmentOk;
        }
        
        
        /// <summary> Combines tray and row indices to look up the absolute position on stage. </summary>
        public static FS10K_StagePositions GetAbsStagePos(int rowIdx, int trayIdx)
        {
            // Position 0 is Park, and each tray spans 8 consecutive values. For example, row 2 on
            // tray 3 gives 1 + 24 + 2 = 27, which is "Samp. tray 1, C" in stageNames. Indices out
            // of range return Last.
            FS10K_StagePositions abspos = FS10K_StagePositions.Last;
            if (rowIdx >= 0 && rowIdx < 8 && trayIdx >= 0 && trayIdx < 6)
            { abspos = (FS10K_StagePositions)(1 + trayIdx * 8 + rowIdx); }
            return abspos;
        }
        
        
        /// <summary>
        /// Returns row A of the tray whose name matches exactly. For example, "Waste" is index 1,
        /// which gives 9. An unknown name returns Last.
        /// </summary>
        public static FS10K_StagePositions getTrayNumberFromName(string trayName)
        {
            FS10K_StagePositions retVal;
            retVal = FS10K_StagePositions.Last;
            for (int i = 0; i < TrayNames.Length; i++)
            {
                if (trayName == TrayNames[i])
                {
                    retVal = GetAbsStagePos(0, i);
                }
            }
            return retVal;
        }
        
 
        /// <summary> Finds and returns the ROW index of inputted tray position. </summary>
        public static int GetRowIdx(FS10K_StagePositions position)
        {
            // Reads the row letter from the enum member name, taking character 5 of a name shaped
            // like "Tray3C": 'C' − 'A' = 2. Names of 5 characters or fewer, such as "Park", return
            // -1.
            int retchar = (int)-1;
            string posname = position.ToString();
            if (posname.Length > 5 && posname[5] - 'A' >= 0) { retchar = (posname[5] - 'A'); }
            return retchar;
        }
        
        
        /// <summary> Finds and returns the index of the combo box item matching the ROW of inputted tray position. </summary>
        public static int GetRowIdx(ComboBox cb, FS10K_StagePositions position)
        {
            // Matches the first character of each trimmed item against the position's row letter.
            // If several items match, the last one wins, and -1 means no match.
            int retchar = (int)-1;
            string posname = position.ToString();
            if (posname.Length > 5 && posname[5] - 'A' >= 0)
            {
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    string txt = cb.Items[i].ToString().Trim();
                    if (txt.Length > 0) { if (txt[0] == posname[5]) { retchar = i; } }
                }
            }
            return retchar;
        }



        /// <summary> Finds and returns the TRAY index of inputted tray position. </summary>
        public static int GetTrayIdx(FS10K_StagePositions position)
        {
            // Takes character 4 of a name like "Tray3C" as the tray digit: '3' − '1' = 2. Names of
            // 4 characters or fewer return -1.
            int retIndex = (int)-1;
            string posname = position.ToString();
            if (posname.Length > 4 && posname[4] - '1' >= 0) { retIndex = (posname[4] - '1'); }
            return retIndex;
        }

        
        /// <summary>
        /// Does nothing when no board failed. Otherwise it joins the errors one per line, logs
        /// them, adds the user instructions, and shows them in a single dialog.
        /// </summary>
        public static void showErrorLog()
        {
            if (connectErrors.Count > 0)
            {
                for (int i = 0; i < connectErrors.Count; i++)
                {
                    errorMessage = errorMessage  + connectErrors[i] + "\n";
                }
                clsLog.ErrorLog("Device Connect", errorMessage);
                errorMessage += "\nPlease shut down the software, verify that the Fragment Analyzer is on and " +
                        "that the USB cables are connected to the computer, and then restart the software.\n\n" +
                        "If the error persists, contact your support representative.\n";
                string txt;
                if ((txt = clsLanguage.GetText("Device Initialization")) == string.Empty) { txt = "Device Initialization"; }
                MessageBox.Show(errorMessage, txt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #region Hw Wrapper commands

        /// <summary>
        /// Keeps this placeholder until Initialize copies the device name from configuration.
        /// </summary>
        public static string HW_Version = "[Not found]";
        #endregion
    }
}
