/*
 * Holds the instrument's settings as public static fields, most paired with a private INI key
 * constant and a def constant, grouped by INI section. The static constructor fills them through
 * ReadConfiguration when the running executable is a module of the assembly that defines AppInfo;
 * otherwise they keep their initializers. ReadConfiguration reads every section except File
 * Viewer, which has its own ReadFileViewInfo/WriteFileViewInfo pair, and checks tray positions and
 * colours before accepting them. WriteConfiguration and smaller writers such as WriteVolumes,
 * WriteStagePos and WriteCopyPath save the fields back. The public Read and Write methods catch
 * exceptions, log them under cName and return a bool.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLib_Utilities;
using AATI.Utility.Files;


namespace IxtaLin
{
    /// <summary>
    /// Static field initializers run in textual order before the static constructor body. The def
    /// constants and the DateTime-based defaults below therefore already hold their values when the
    /// constructor calls ReadConfiguration.
    /// </summary>
    public static class C_Config
    {

        #region constructor

        /// <summary>
        /// Runs once, on first use of any member of this class. GetModule returns null when no
        /// module of that assembly has the executable's bare file name. That happens when another
        /// program loads this assembly, and then every field keeps its initializer; fields declared
        /// without one stay at zero.
        /// </summary>
        static C_Config() //constructor
        {
            // Only read the configuration when running inside the application itself, not when loaded as a library.
            if ((null != Assembly.GetAssembly(typeof(AppInfo)).GetModule(Path.GetFileName(Application.ExecutablePath))))
            {
                // Result is not used.
                new CIniFile().GetKeys(SectionRun);   
                // Called with no path, so it reads through the parameterless CIniFile. Its bool
                // result is dropped here, so a failed read shows only in the error log and in
                // fields left at their earlier values.
                ReadConfiguration();
            }
        }

        #endregion

        #region Constants
        /// <summary>
        /// Source name given to clsLog.ErrorLog by every catch block here; the method name or key
        /// is put at the start of each message.
        /// </summary>
        private const String cName = "C_Config";

        /// <summary>
        /// Many settings below follow the same three-part pattern: a private def constant, a
        /// private Key constant that names the INI entry, and a public static field that starts at
        /// the def value and is overwritten by ReadConfiguration.
        /// </summary>
        public const string SectionGeneral = "General";
        private const bool defRTXTalk = false;
        private const string KeyRTXTalk = "RTXTalk";
        public static bool bRTXTalk = defRTXTalk;
        private const bool defRTBaseline = false;
        private const string KeyRTBaseline = "RTBaseline";
        public static bool bRTBaseline = defRTBaseline;
        private const bool defRsltsFileTrayName = false;
        private const string KeyRsltsFileTrayName = "Results File Tray Name";
        public static bool bRsltsFileTrayName = defRsltsFileTrayName;
        private const string defAppName = "Fragment Analyzer";
	    private const string KeyAppName = "Application Name";
        public static string appName = defAppName;
	    private const string defDeviceName = "0001";
	    private const string KeyDeviceName = "DeviceName";
        /// <summary>
        /// The device name is kept as text, so leading zeros in a value like this default survive;
        /// this class never parses it as a number.
        /// </summary>
        public static string _DeviceName = defDeviceName;
	
	    private const string defLangFile = "Language.csv";
	    /// <summary>
	    /// The key text ends with a colon, which is part of the INI entry name. Changing this
	    /// string makes ReadConfiguration miss entries already saved under the old text.
	    /// </summary>
	    private const string KeyLangFile = "Language file:";
	    public static string langFile = defLangFile;

        /// <summary>
        /// Read with IniReadInt and written back by WriteConfiguration; no range check is applied
        /// here, so any integer in the file is taken.
        /// </summary>
        private const int defBlueWL = 550;  //  default wavelength
        private const string KeyBlueWavelength = "BlueWavelength";
        public static int _BlueWavelength = defBlueWL;
        
        /// <summary>
        /// This is a const concatenation, so C_AppInfoStatic.strPathHomeDrive must itself be a
        /// compile-time constant. The default root is fixed when the program is built, not looked
        /// up when it starts.
        /// </summary>
        private const string defPathRoot = C_AppInfoStatic.strPathHomeDrive + @"\AATI";
	    private const string KeyPathRoot = "Path root";
	    public static string pathRoot = defPathRoot;

	    /// <summary>
	    /// Built from defPathRoot, not from the pathRoot field. A Path root entry in the INI
	    /// therefore does not move the default data path; only the file's own Data path entry sets
	    /// dataPath.
	    /// </summary>
	    private const string defDataPath = defPathRoot + @"\FA-10000 Data";
	    private const string KeyDataPath = "Data path";
	    public static string dataPath = defDataPath;

        private const bool defCopyData = false;
        private const string KeyCopyData = "Copy results data";
        public static bool copyData = defCopyData;

	    /// <summary>
	    /// copyPath and copyData are saved as a pair by WriteCopyPath and again by
	    /// WriteConfiguration.
	    /// </summary>
	    private const string defCopyPath = @"C:\Temp\My Projects\Results";
	    private const string KeyCopyPath = "Copy to path";
	    public static string copyPath = defCopyPath;

	    private const int defSerializedMethodID = 0;
	    private const string KeySerializedMethodID = "Last Method ID";
	    /// <summary>
	    /// ReadConfiguration passes methodID itself, not defSerializedMethodID, as the third
	    /// argument of IniReadInt. On the first read both are zero, but a later read from another
	    /// file falls back to the ID already in memory.
	    /// </summary>
	    public static int methodID = defSerializedMethodID;

	    private const int defUpdateCount = 0;
	    private const string KeyUpdateCount = "Last Update Reminder";
	    /// <summary>
	    /// Stored as an int; in this class only ReadConfiguration and WriteConfiguration touch it.
	    /// </summary>
	    public static int updateCount = defUpdateCount;


        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyEnableLotBarcodes = "Enable Lot Barcodes";

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyResetAATIPassword = "Reset AATI Password";

        /// <summary>
        /// Flag to reset the service password to the default value
        /// </summary>
        public static bool resetAATIPassword = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyUseCalFile = "Use Cal File";

        /// <summary>
        /// Whether to use the calibration file
        /// </summary>
        public static bool useCalFile = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyPathCalFile = "Cal File";

        /// <summary>
        /// Path of the calibration file
        /// </summary>
        public static string pathCalFile = string.Empty;


        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyTrayNamePrefix = "Tray Name Folder Prefix";

        /// <summary>
        /// Whether to prefix the Tray Name (if one exists) to the save file path
        /// </summary>
        public static bool TrayNamePrefix = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyResetTray = "Reset queued tray info";

        /// <summary>
        /// Whether to reset the queued tray info on forming the Fragment Analyzer
        /// </summary>    
        public static bool ResetTray = false;

	    /// <summary>
	    /// Default for proSizePath, used as the read fallback; WriteConfiguration writes the
	    /// current value back under the same key.
	    /// </summary>
	    private const string defProSizePath = @"C:\PROSize 2.0\support\PROSize File Handler.exe";
	    private const string KeyProSizePath = "ProSize Location";
	    public static string proSizePath = defProSizePath;

	    /// <summary>
	    /// Evaluated once, when the type is initialised: seven days before the class was first
	    /// used. It serves both as the read fallback, formatted with dd MMM yyyy, and as the value
	    /// used when parsing fails. A program that runs for days therefore still falls back to a
	    /// date relative to its startup.
	    /// </summary>
	    private static DateTime defEmptyWaste = DateTime.Now.AddDays(-7);
	    private const string KeyEmptyWaste = "Empty Waste";
	    public static DateTime emptyWaste = defEmptyWaste;

	    /// <summary>
	    /// Path.GetFileName keeps only the last path segment, so a default of the form a\b\name
	    /// becomes name. The last-used method defaults are bare file names without folders.
	    /// </summary>
	    private static String defSepMethod = Path.GetFileName(AppInfo.DefSeparationMethod);
	    private const string KeySepMethod = "Last Sep. Method";
	    public static string lastSepMethod = defSepMethod;

	    private static String defCondMethod = Path.GetFileName(AppInfo.DefConditioningMethod);
	    private const string KeyCondMethod = "Last Cond. Method";
	    public static string condMethod = defCondMethod;

	    private static String defUserMan = @"C:\ExampleCo\User Manual";
	    private const string KeyUserMan = "User Manual";
	    public static string UserManualPath = defUserMan;

	    private static string defVideosPath = @"C:\ExampleCo\Training Videos";
	    private const string KeyVideosPath = "Videos Path";
	    public static string videosPath = defVideosPath;

	    /// <summary>
	    /// Read-only and taken from DateTime.Now when the type is initialised, so the default
	    /// reminder date is the moment the class was first used. ReadConfiguration formats it with
	    /// dd MMM yyyy as the read fallback.
	    /// </summary>
	    private static readonly DateTime defLastMaintReminder = DateTime.Now;
	    private const string KeyLastMaintReminder = "Last Maintenance Reminder Date";
	    public static DateTime LastMaintReminder = defLastMaintReminder;

	    /// <summary>
	    /// Defined through defHv_CheckTime, so the default period is 30 days. Changing that HV
	    /// check constant also changes this default.
	    /// </summary>
	    private const int defMaintenanceReminderPeriod_Days = defHv_CheckTime;
	    private const string KeyMaintenanceReminderPeriod= "Maintenance Reminder Period (Days)";
	    public static int MaintenanceReminderPeriod_Days = defMaintenanceReminderPeriod_Days;

        /// <summary>
        /// Keys for the Capillary Array settings
        /// </summary>
        public const string SectionCapArray = "Capillary Array";
        /// <summary>
        /// Stored as an int without validation here. The Pump section keeps separate reservoir
        /// volumes for 96, 48, 24 and 12 capillaries, and nothing in this class chooses among them
        /// by this count.
        /// </summary>
        private const int defNumberOfCaps = 96;    // Platform initially supports 96 caps
        private const string KeyNumberOfCaps = "Num. Capillaries";
        public static int numberOfCaps = defNumberOfCaps;

        private const int defCapLength = 33;
        private const string KeyCapLength = "Capillary length";
        public static int capLength = defCapLength;

        /// <summary>
        /// Empty by default; the CapSN property is the checked way to change it.
        /// </summary>
        private const string defCapSN = ""; 
        private const string KeyCapSN = "Cap Array SN";
        public static string m_capSN  = defCapSN;

        private const string SectionCamera = "Camera";
        private const string KeyCamExposureMS = "ExposureMS";
        /// <summary>
        /// A double, read with IniReadDouble. WriteConfiguration saves it with plain ToString(), so
        /// it is not cut to a fixed number of decimals as the pressures are.
        /// </summary>
        private const double defExposureMs = 50;
        public static double _CamExposureMS = defExposureMs;

        private const int defExpPerFrame = 16;
        private const string KeyExposuresPerImage = "Exposures per frame";
        public static int _ExposuresPerImage = defExpPerFrame;

        private const int defFrameRate = 1000;
        /// <summary>
        /// The INI entry named Frame rate ms is stored in _ReadSampleMS, so code that needs it
        /// reads that field name.
        /// </summary>
        private const string KeyReadSampleMS = "Frame rate ms";
        public static int _ReadSampleMS = defFrameRate;

        private const int defBinX = 1;
        private const string KeyBinX = "Bin X";
        public static int binX = defBinX;

        private const int defBinY = 1;
        private const string KeyBinY = "Bin Y";
        public static int binY = defBinY;

        private const string KeyRotate = "Rotate Image";
        private const int defRotate = 0;
        public static int rotate = defRotate;

        private const string KeyRawPixHeight = "Raw data pixel height";
        private const int defRawPixHeight = 4;
        public static int rawPixHeight = defRawPixHeight; // height of data averaged into raw collection

        private const string KeySimCameraPath = "Camera Simulation Path";
        private const string defSimCameraPath = "";
        public static string simCameraPath = defSimCameraPath; // sim camera: folder of images

        /// <summary>
        /// The five Diagnostics flags have no def constants. Each is read with its own current
        /// value as the third argument, so changing an initializer here also changes its fallback.
        /// logFrameTime and logCamExTime start true; the other three start false.
        /// </summary>
        private const string SectionDiag = "Diagnostics";
        private const string KeyDiagPump = "Pump IO Log";
        public static bool diagPump = false;
        private const string KeyDiagHV = "HV IO Log";
        public static bool diagHV = false;
        private const string KeyDiagStage = "Stage IO Log";
        public static bool diagStage = false;
        private const string KeyLogFrameTime = "Time Log (frame rate)";
        public static bool logFrameTime = true;
        private const string KeyLogCamExTime = "Time Log (exposure)";
        public static bool logCamExTime = true;

        private const string SectionPump = "Pump";
        private const int defVentDelay = 5;
        private const string KeyVentDelay = "VentDelay sec.";
        public static int _VentDelay = defVentDelay;
        private const int defDipDelay = 10;
        private const string KeyDipDelay = "Water dip delay sec.";
        public static int dipDelay = defDipDelay;

        private const string KeyRsvVolume = "96 Cap. Reservoir Vol. uL";
        /// <summary>
        /// The four reservoir-volume fields have no initializer and hold 0 until ReadConfiguration
        /// applies the def constant that follows each key. If the static constructor skips its
        /// read, all four stay 0 until ReadConfiguration is called directly.
        /// </summary>
        public static int _RsvVolume;
        private const int defRsvVolume = 26000;

        private const string KeyRsvVol48 = "48 Cap. Reservoir Vol. uL";
        public static int _RsvVol48;
        private const int defRsvVol48 = 10000;

        private const string KeyRsvVol24 = "24 Cap. Reservoir Vol. uL";
        public static int _RsvVol24;
        private const int defRsvVol24 = 6000;

        private const string KeyRsvVol12 = "12 Cap. Reservoir Vol. uL";
        public static int _RsvVol12;
        private const int defRsvVol12 = 2000;
        
        private const int defSrngVolume = 2500;
        private const string KeySrngVolume = "Syringe Vol. uL";
        public static int srngVolume = defSrngVolume;
        private const int defEmptyResRate = 300;
        private const string KeyEmptyResRate = "EmptyResRate uL/s";
        public static int emptyResRate = defEmptyResRate;
        private const int defFillResRate = 300;
        private const string KeyFillResRate = "FillResRate uL/s";
        public static int fillResRate = defFillResRate;
        private const int defFillCapRate = 200;
        private const string KeyFillCapRate = "FillCapRate uL/s";
        public static int fillCapRate = defFillCapRate;

        private const string KeyRsvFPortMod = "Reservoir has F-port mod";
        /// <summary>
        /// Starts true and is passed its own value as the read fallback, so it has no separate def
        /// constant.
        /// </summary>
        public static bool RsvFPortMod = true;
        
        /// <summary>
        /// Pressures in PSI are doubles. minPressure defaults to a negative value, -10, while
        /// fillCapPress and maxPressure default to 280 and 300.
        /// </summary>
        private const double defFillCapPress = 280;
        private const string KeyFillCapPress = "FillCapPressure PSI";
        public static double fillCapPress = defFillCapPress;
        private const double defMaxPressure = 300;
        private const string KeyMaxPressure = "Max Pressure PSI";
        public static double maxPressure = defMaxPressure;
        private const double defMinPressure = -10;
        private const string KeyMinPressure = "Min Pressure PSI";
        public static double minPressure = defMinPressure;
        private const int defCondTime = 3;
        private const string KeyCondTime = "Cond. Time Minutes";
        public static int condTime = defCondTime;
        private const int defFillCapTime = 3;
        private const string KeyFillCapTime = "FillCapTime Minutes";
        public static int fillCapTime = defFillCapTime;
        private const int defHoldPressRate = 50;
        private const string KeyHoldPressRate = "HoldPressRate uL/s";
        public static int holdPressRate = defHoldPressRate;
        private const int defVacInjRate = 50;
        private const string KeyVacInjRate = "VacInjRate uL/s";
        public static int vacInjRate = defVacInjRate;

        /// <summary>
        /// pushPullVol is in uL like the other Vol settings. Its default matches defSrngVolume at
        /// 2500, but the two are separate constants and do not track each other.
        /// </summary>
        private const int defPushPullVol = 2500;
        private const string KeyPushPullVol = "Push/Pull Volume uL";
        public static int pushPullVol = defPushPullVol;
        private const int defPushPullCycles = 7;
        private const string KeyPushPullCycles = "Push/Pull cycles";
        public static int pushPullCycles = defPushPullCycles;
        
        private const int defPullRate = 400;
        private const string KeyPullRate = "Pull Rate";
        public static int PullRate = defPullRate;
        private const int defPushRate = 400;
        private const string KeyPushRate = "Push Rate";
        public static int PushRate = defPushRate;
	
	    /// <summary>
	    /// F-port purge defaults are 2500 uL, 4 cycles and a rate of 1000. ReadConfiguration and
	    /// WriteConfiguration handle them in the order volume, rate, cycles.
	    /// </summary>
	    private const int defPurgeVol = 2500;
        private const string KeyPurgeVol = "F-Port Purge Volume uL";
        public static int PurgeVol = defPurgeVol;
        private const int defPurgeCycles = 4;
        private const string KeyPurgeCycles = "F-Port Purge cycles";
        public static int PurgeCycles = defPurgeCycles;
        private const int defPurgeRate = 1000;
        private const string KeyPurgeRate = "F-Port Purge Rate";
        public static int PurgeRate = defPurgeRate;    
	
	    private const bool defRefVentClosed = true;
	    private const string KeyRefVentClosed = "Close vent on refill";
	    public static bool refVentClosed= defRefVentClosed;

	    private const bool defPurgeVentClose = true;
	    private const string KeyPurgeVentClose = "Close vent for purge";
	    public static bool purgeVentClose = defPurgeVentClose;
	    
	    private const int defResPrimeVol = 2500;
	    private const string KeyResPrimeVol = "ResPrimeVol uL";
	    public static int resPrimeVol = defResPrimeVol;
	    
	    private const int defRunPerSolution = 8;
	    private const string KeyRunPerSolution = "Run per Solution";
	    public static int runPerSolution = defRunPerSolution;
	    
	    private const int defPulldownPSI = 10;
	    private const string KeyPulldownPSI = "Pulldown PSI";
	    public static int pulldownPSI = defPulldownPSI;
	    
        /// <summary>
        /// Indicates whether sample dumping is enabled
        /// </summary>
        private const bool defDumpToWaste = false;
        /// <summary>
        /// Kept under SectionPump even though it is declared just before the Run section constants.
        /// </summary>
        private const string KeyDumpToWaste = "Dump to Waste";
        public static bool dumpToWaste = defDumpToWaste;
    
        /// <summary>
        /// Public. The static constructor queries this section's keys before calling
        /// ReadConfiguration. The section holds PixelsBin, MovingWinWid and VirtualWin.
        /// </summary>
        public const string SectionRun = "Run";

        /// <summary>
        /// Keys for the spectral image save
        /// </summary>
        private const string KeyRunPixelsBin =  "PixelsBin";
        /// <summary>
        /// Has no initializer and is 0 until ReadConfiguration applies defPixelBin, which is 1, as
        /// the fallback. defPixelBin is public so other code can use the same default.
        /// </summary>
        public static int _RunPixelsBin;
        public const int defPixelBin = 1;

        /// <summary>
        /// Keys for the spectral image analyze
        /// </summary>
        private const string KeyRunMovingWinWid = "MovingWinWid";
        /// <summary>
        /// No def constant exists for this key; the initializer value of 1 is passed back in as the
        /// read fallback.
        /// </summary>
        public static int _RunMovingWinWid = 1;

        /// <summary>
        /// Keys for the virtual window option
        /// </summary>
        private const string KeyRunVirtualWin = "VirtualWin";
        private const int defVirtualWin = 1;
        public static int runVirtualWin = defVirtualWin;

        /// <summary>
        /// Keys for the Tray Position section of the configuration file
        /// </summary>
        private const string SectionTrayPos = "Tray Positions";

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyBuf96 = "Buffer 96Cap";

        /// <summary>
        /// 96 cap buffer tray position
        /// </summary>
        public static FS10K_StagePositions PosBuf96 = FS10K_StagePositions.Tray1A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyBuf48 = "Buffer 48Cap";

        /// <summary>
        /// 48 cap buffer tray position
        /// </summary>
        public static FS10K_StagePositions PosBuf48 = FS10K_StagePositions.Tray1A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyBuf24 = "Buffer 24Cap";

        /// <summary>
        /// 24 cap buffer tray position
        /// </summary>
        public static FS10K_StagePositions PosBuf24 = FS10K_StagePositions.Tray1A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyBuf12 = "Buffer 12Cap";

        /// <summary>
        /// 12 cap buffer tray position
        /// </summary>
        public static FS10K_StagePositions PosBuf12 = FS10K_StagePositions.Tray1A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyWaste = "Waste";

        /// <summary>
        /// Waste tray position
        /// </summary>
        public static FS10K_StagePositions PosWaste = FS10K_StagePositions.Tray2A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyStore96 = "Storage tray 96Cap";

        /// <summary>
        /// 96 cap storage tray position
        /// </summary>
        public static FS10K_StagePositions PosStorage96 = FS10K_StagePositions.Tray6A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyStore48 = "Storage tray 48Cap";

        /// <summary>
        /// 48 cap storage tray position
        /// </summary>
        public static FS10K_StagePositions PosStorage48 = FS10K_StagePositions.Tray6A;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyStore24 = "Storage tray 24Cap";

        /// <summary>
        /// 24 cap storage tray position
        /// </summary>
        public static FS10K_StagePositions PosStorage24 = FS10K_StagePositions.Tray1G;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyStore12 = "Storage tray 12Cap";

        /// <summary>
        /// 12 cap storage tray position
        /// </summary>
        public static FS10K_StagePositions PosStorage12 = FS10K_StagePositions.Tray1H;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyMarker2 = "Marker2";

        /// <summary>
        /// Position for the marker used to indicate reference ladder maps for a row
        /// </summary>
        public static FS10K_StagePositions PosMarker2 = FS10K_StagePositions.Tray6A;  

	    /// <summary>
	    /// Declared with the general constants but stored in the Tray Positions section.
	    /// ReadConfiguration reads it right after ReadTrayPositions, and WriteTrayPositions writes
	    /// it.
	    /// </summary>
	    private const bool defGelToBuff = false;
        private const string KeyGelToBuff = "Gel-prime to buffer";
	    public static bool gelToBuff = defGelToBuff;

        /// <summary>
        /// Default last position
        /// </summary>
        private const FS10K_StagePositions defLastPos = FS10K_StagePositions.Park;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyLastPos = "LastPosition";

        /// <summary>
        /// Last position (default Park)
        /// </summary>
        public static FS10K_StagePositions lastPos = FS10K_StagePositions.Park;

        /// <summary>
        /// Default holding tray
        /// </summary>
        private const int defHoldingTray = 0;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyHoldingTray = "Holding tray";

        /// <summary>
        /// Tray currently being held by the user
        /// </summary>
        public static int holdingTray = 0;

        /// <summary>
        /// Keys for the Solution Size section of the configuration file
        /// </summary>
        private const string SectionSolutions = "Solution Volume";

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyGel1Sz = "Gel1 Bottle Size(uL)";

        /// <summary>
        /// Solution 1 container size (uL)
        /// </summary>
        private const int defGel1Sz = 250000;
        /// <summary>
        /// The Sz fields are bottle capacities in uL, separate from the Vol fields further down
        /// that track throughput. WriteVolumes saves only names and Vol values, so sizes reach the
        /// file only through WriteConfiguration.
        /// </summary>
        public static int gel1Sz = defGel1Sz;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyGel1Name = "Gel1 Solution";

        /// <summary>
        /// Solution 1 name
        /// </summary>
        private const string defGel1Name = "910";
        /// <summary>
        /// Held as a string even though the default text is numeric; it is read and written as a
        /// plain name.
        /// </summary>
        public static string gel1Name = defGel1Name;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private static readonly string KeyGel1Barcode = "Gel1 Barcode";
        /// <summary>
        /// Default Solution 1 Barcode
        /// </summary>
        private static readonly string defGel1Barcode = "Not set";
        /// <summary>
        /// Solution 1 Barcode value
        /// </summary>
        public static string gel1Barcode = defGel1Barcode;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyGel2Sz = "Gel2 Bottle Size(uL)";

        /// <summary>
        /// Solution 2 container size (uL)
        /// </summary>
        private const int defGel2Sz = 50000;
        public static int gel2Sz = defGel2Sz;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyGel2Name = "Gel2 Solution";

        /// <summary>
        /// Solution 2 name
        /// </summary>
        private const string defGel2Name = "NaOH";
        public static string gel2Name = defGel2Name;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private static readonly string KeyGel2Barcode = "Gel2 Barcode";
        /// <summary>
        /// Default Solution 2 Barcode
        /// </summary>
        private static readonly string defGel2Barcode = "Not set";
        /// <summary>
        /// Solution 2 Barcode value
        /// </summary>
        public static string gel2Barcode = defGel2Barcode;


        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyCondSz = "Cond. Bottle Size(uL)"; //Cond for conditioning

        /// <summary>
        /// Conditioning solution container size (uL)
        /// </summary>
        private const int defCondSz = 250000;
        public static int condSz = defCondSz;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyWasteSz = "Waste Bottle Size(uL)";

        /// <summary>
        /// Waste container size (uL)
        /// </summary>
        private const int defWasteSz = 500000;
        public static int wasteSz = defWasteSz;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyGel1Vol = "Gel1 Vol (uL)";

        /// <summary>
        /// Gel1 througput to date (uL)
        /// </summary>
        private const int defGel1Vol = 0;
        public static int gel1Vol = defGel1Vol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyMinGel1Vol = "Min Gel1 Vol (uL)";

        /// <summary>
        /// Minimum Gel1 volume considered sufficient (uL)
        /// </summary>
        private const int defMinGel1Vol = 5000;
        /// <summary>
        /// The three Min thresholds each default to 5000 uL. This class only stores them and never
        /// compares them with the Vol fields.
        /// </summary>
        public static int minGel1Vol = defMinGel1Vol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyGel2Vol = "Gel2 Vol (uL)";

        /// <summary>
        /// Gel2 througput to date (uL)
        /// </summary>
        private const int defGel2Vol = 50000;
        /// <summary>
        /// The other throughput defaults are 0, but this one is 50000, the same number as
        /// defGel2Sz.
        /// </summary>
        public static int gel2Vol = defGel2Vol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyMinGel2Vol = "Min Gel2 Vol (uL)";

        /// <summary>
        /// Minimum Gel2 volume considered sufficient (uL)
        /// </summary>
        private const int defMinGel2Vol = 5000;
        public static int minGel2Vol = defMinGel2Vol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyCondVol = "Cond. Solution Vol (uL)"; //Cond. for conditioning

        /// <summary>
        /// Conditioning solution throughput to date (uL)
        /// </summary>
        private const int defCondVol = 0;
        public static int condVol = defCondVol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyMinCondVol = "Min Cond. Solution (uL)"; //Cond. for conditioning

        /// <summary>
        /// Minimum conditioning solution volume considered sufficient (uL)
        /// </summary>
        private const int defMinCondVol = 5000;
        public static int minCondVol = defMinCondVol; 
        
        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyWasteVol = "Waste Vol (uL)";

        /// <summary>
        /// Waste throughput to date (uL)
        /// </summary>
        private const int defWasteVol = 0;
        public static int wasteVol = defWasteVol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyMaxWasteVol = "Max Waste Vol (uL)";

        /// <summary>
        /// Maximum recommended waste volume before emptying (uL)
        /// </summary>
        private const int defMaxWasteVol = 450000;
        /// <summary>
        /// Defaults to 450000, which is 50000 below defWasteSz of 500000; nothing here ties the two
        /// values together.
        /// </summary>
        public static int maxWasteVol = defMaxWasteVol;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private static readonly string KeyNumRunsBeforeFullConditioning = "Number of runs before full conditioning requested";
        private static readonly int defNumRunsBeforeFullConditioning = 10;
        /// <summary>
        /// These two counters use static readonly defaults instead of const. Both default to 10, so
        /// a fresh configuration starts with the since-last count equal to the threshold.
        /// </summary>
        public static int NumRunsBeforeFullConditioning = defNumRunsBeforeFullConditioning;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private static readonly string KeyNumRunsSinceLastFullConditioning = "Number of runs since full conditioning requested";
        private static readonly int defNumRunsSinceLastFullConditioning = 10;
        public static int NumRunsSinceLastFullConditioning = defNumRunsSinceLastFullConditioning;

        private const string SectionHVMon = "HV Monitoring";

        //This is votage tolerance. (in this case, 1000V)
        private const string Key_Tolerance_V = "Voltage tolerance (V)";
        private const int def_Tolerance_V = 1000;
        /// <summary>
        /// The voltage tolerance and the two current limits have no initializer and stay 0 until
        /// ReadConfiguration applies def_Tolerance_V, def_Min_uA and def_Max_uA. Only hv_CheckTime
        /// starts from its default.
        /// </summary>
        public static int hv_Tolarance_V;

        //Current minimum (in uA)
        private const string Key_Min_uA = "Current Minimum (uA)";
        private const int def_Min_uA = 5;
        public static int hv_Min_uA;

        //Current maximum (in uA)
        private const string Key_Max_uA = "Current Maximum (uA)";
        private const int def_Max_uA = 1500;
        public static int hv_Max_uA;

        //This is the check delay time.
        private const string KeyHv_CheckTime = "Check HV delay (sec)";
        private const int defHv_CheckTime = 30;
        public static int hv_CheckTime = defHv_CheckTime;

        private const string SectionData = "Data";
        private const bool defAutoSave = false;
        private const string KeyDataAutoSave = "AutoSave";
        /// <summary>
        /// Both Data flags default to false and are written back by WriteConfiguration under
        /// SectionData.
        /// </summary>
        public static bool _DataAutoSave = defAutoSave;
        private const bool defData2D = false;
        private const string KeyDataDefault2D = "Default2D";
        public static bool _DataDefault2D = defData2D;
        
        private const string KeyUse21CFR_Part11 = "21 CFR Part 11";
        /// <summary>
        /// Read under SectionData with its own value as the fallback, so it has no def constant.
        /// </summary>
        public static bool Use21CFR_Part11 = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string SectionHardware = "Hardware";

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimIO = "SimIO";

        /// <summary>
        /// Simulate I/O card
        /// </summary>
        public static bool _SimIO = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimStage = "SimStage";

        /// <summary>
        /// Simulate Stage hardware
        /// </summary>
        public static bool _SimStage = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimPump = "SimPump";

        /// <summary>
        /// Simulate Pump Board hardware
        /// </summary>
        public static bool _SimPump = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimPwrSply = "SimPwrSply";

        /// <summary>
        /// Simulate Power Supply
        /// </summary>
        public static bool _SimPwrSply = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimVlvWst = "SimVlvWst";

        /// <summary>
        /// Simulate Waste Valve
        /// </summary>
        public static bool _SimVlvWst = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimVlvCap = "SimVlvCapillaries";

        /// <summary>
        /// Simulate Capillaries Valve
        /// </summary>
        public static bool _SimVlvCap = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimPrsSns = "SimPrsSns";
 
        /// <summary>
        /// Simulate Pressure Sensor
        /// </summary>
        public static bool _SimPrsSns = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimLED = "SimLED";

        /// <summary>
        /// Simulate LED
        /// </summary>
        public static bool simLED = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeySimCam = "SimCam";

        /// <summary>
        /// Simulate Camera
        /// </summary>
        public static bool _SimCam = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyPressPumpbd = "Pressure uses pump bd";

        /// <summary>
        /// Simulate Pressue sensors use the pump board
        /// </summary>
        public static bool simPressPumpbd = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string SectionFileView = "File Viewer";

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_Baseline = "Baseline";

        /// <summary>
        /// File view, use baseline filter setting
        /// </summary>
        public static bool fvBaseline = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_Filter = "Filter";

        /// <summary>
        /// File view, Sav-Gol filter setting
        /// </summary>
        public static bool fvFilter = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_XTalk = "Cross talk";

        /// <summary>
        /// File view, cross talk setting
        /// </summary>
        public static bool fvXTalk = false;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_FilterIdx = "Filter Index";

        /// <summary>
        /// File view, filter settings index
        /// </summary>
        public static int fvFilterIndex = 0;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_NumbPts = "Number of points";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static int fvNumbPts = 7;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_Iterations = "Iterations";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static int fvIterations = 7;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_SGPts = "Savitsky-Golay points";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static int fvSgPts = 35;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_SgOrder = "Savitsky-Golay order";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static int fvSgOrder = 4;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_WaveletCoef = "Wavelet Coef";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static int fvWaveletCoef = 12;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_WaveletFrac = "Wavelet Frac";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static double fvWaveletFrac = 0.05;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_FFtPeakRatio = "FFT Peak Ratio (h/w)/2";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static double fvFFtPeakRatio = 6;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyFV_FFtFrac = "FFT Frac. Trans terms";

        /// <summary>
        /// Configuration key information
        /// </summary>
        public static double fvFFtFrac = 0.1;

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string SectionUserInterface = "UserInterface";

        /// <summary>
        /// Configuration key information
        /// </summary>
        private const string KeyTrayVisualPreferences = "TrayVisualPreferences";

        /// <summary>
        /// Default preferences
        /// </summary>
        private const string defTrayVisualPreferences = "NoTabsNoColor";
        /// <summary>
        /// Holds the raw tray preference text from the last ReadConfiguration. WriteConfiguration
        /// does not use it and rebuilds the text from TrayVisualPrefs instead.
        /// </summary>
        private static string TrayVisPrefString = string.Empty;

        /// <summary>
        /// Keys for the tray color assignment settings
        /// </summary>

        private const string KeyTray1ColorA = "Tray1ColorA";
        private const string KeyTray2ColorA = "Tray2ColorA";
        private const string KeyTray3ColorA = "Tray3ColorA";

        /// <summary>
        /// Defaults for colors
        /// </summary>
        private const string defTray1ColorA = "#FFFFFFFF";
        /// <summary>
        /// Each colour default is # plus eight hex digits, nine characters in all. That is exactly
        /// the shape ReadConfiguration accepts, so a default of any other length would leave that
        /// tray colour unset.
        /// </summary>
        private const string defTray2ColorA = "#FFFFFFFF";
        private const string defTray3ColorA = "#FFFFFFFF";

        /// <summary>
        /// Columns A, B and C repeat the same three-tray layout. In ReadConfiguration each key is
        /// paired with the def constant of the same tray and letter.
        /// </summary>
        private const string KeyTray1ColorB = "Tray1ColorB";
        private const string KeyTray2ColorB = "Tray2ColorB";
        private const string KeyTray3ColorB = "Tray3ColorB";

        /// <summary>
        /// Defaults for colors
        /// </summary>
        private const string defTray1ColorB = "#FFFFFFFF";
        private const string defTray2ColorB = "#FFFFFFFF";
        private const string defTray3ColorB = "#FFFFFFFF";

        private const string KeyTray1ColorC = "Tray1ColorC";
        private const string KeyTray2ColorC = "Tray2ColorC";
        private const string KeyTray3ColorC = "Tray3ColorC";

        /// <summary>
        /// Defaults for colors
        /// </summary>
        private const string defTray1ColorC = "#FFFFFFFF";
        private const string defTray2ColorC = "#FFFFFFFF";
        private const string defTray3ColorC = "#FFFFFFFF";
	
	    /// <summary>
        /// configuration key information
        /// </summary>
	    private const string SectionDatabase = "Database";
	    private const string keyConnection = "Connection";
	    /// <summary>
	    /// Starts empty and is filled by ReadConfiguration after the stored text is passed through
	    /// clsPasswordUtils.CoDecode. The current value is given as the read fallback.
	    /// </summary>
	    public static string databaseConnection = string.Empty;
	    private const string sectionReportOptions = "Report Options";
	    private const string defReportApp = @"C:\PROSize 2.0\Auto Data Processing.exe";
	    private const string KeyReportApp = "Report Application";
	    /// <summary>
	    /// reportApp is read under Report Options and written back under the same section by
	    /// WriteConfiguration.
	    /// </summary>
	    public static string reportApp = defReportApp;
	    private const bool defReportingEnabled = false;
	    private const string KeyReportingEnabled = "Reporting Enabled";
	    public static bool reportingEnabled = defReportingEnabled;

        #endregion


        #region Public Fields
        /// <summary>
        /// Whether lot barcodes are enabled
        /// </summary>
        public static bool EnableLotBarcodes { get; set; }

        /// <summary>
        /// Holds the user settings for the tray visual preferences
        /// </summary>
        public static clsTrayVisualPreferences TrayVisualPrefs { get; set; }

        #endregion


        #region Public Functions
        /// <summary>
        /// Reads the File Viewer section, which ReadConfiguration does not touch, so these fields
        /// keep their initializers until this method runs. The fallback literals repeat the
        /// initializers (7, 7, 35, 4, 12, 0.05, 6, 0.1) instead of referring to them. Changing one
        /// without the other makes a missing entry read differently from a fresh start.
        /// </summary>
        public static bool ReadFileViewInfo()
        {
            bool success = false;
            try
            {
                // Every read below goes through this one CIniFile. An exception stops the
                // sequence, leaving earlier fields updated and later ones as they were.
                CIniFile iniF = new CIniFile();
                fvBaseline = iniF.IniReadBool(SectionFileView, KeyFV_Baseline, false);
                fvFilter = iniF.IniReadBool(SectionFileView, KeyFV_Filter, false);
                fvXTalk = iniF.IniReadBool(SectionFileView, KeyFV_XTalk, false);
                fvFilterIndex = iniF.IniReadInt(SectionFileView, KeyFV_FilterIdx, 0);
                fvNumbPts = iniF.IniReadInt(SectionFileView, KeyFV_NumbPts, 7);
                fvIterations = iniF.IniReadInt(SectionFileView, KeyFV_Iterations, 7);
                fvSgPts = iniF.IniReadInt(SectionFileView, KeyFV_SGPts, 35);
                fvSgOrder = iniF.IniReadInt(SectionFileView, KeyFV_SgOrder, 4);
                fvWaveletCoef = iniF.IniReadInt(SectionFileView, KeyFV_WaveletCoef, 12);
                fvWaveletFrac = iniF.IniReadDouble(SectionFileView, KeyFV_WaveletFrac, 0.05);
                fvFFtPeakRatio = iniF.IniReadDouble(SectionFileView, KeyFV_FFtPeakRatio, 6);
                fvFFtFrac = iniF.IniReadDouble(SectionFileView, KeyFV_FFtFrac, 0.1);

                // Reached only after all twelve reads complete; otherwise the caller gets false
                // and a log entry.
                success = true;
            }
            catch (Exception e)
            {
                // Fields read before the exception keep their new values even though false is
                // returned.
                clsLog.ErrorLog(cName, "ReadFileViewInfo: " + e.Message);
            }

            return success;

        }

        /// <summary>
        /// Writes the same twelve keys that ReadFileViewInfo reads. Bools and ints use default
        /// ToString; the three doubles use a fixed pattern.
        /// </summary>
        public static bool WriteFileViewInfo()
        {
            // Fixes the decimal separator to a period for the three doubles below, whatever the
            // machine's regional settings.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");

            bool success = false;
            try
            {
                CIniFile iniF = new CIniFile();
                iniF.IniWriteValue(SectionFileView, KeyFV_Baseline, fvBaseline.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_Filter, fvFilter.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_XTalk, fvXTalk.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_FilterIdx, fvFilterIndex.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_NumbPts, fvNumbPts.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_Iterations, fvIterations.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_SGPts, fvSgPts.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_SgOrder, fvSgOrder.ToString());
                iniF.IniWriteValue(SectionFileView, KeyFV_WaveletCoef, fvWaveletCoef.ToString());
                // ##0.00 keeps two decimals. 0.05 is written as 0.05, 6 as 6.00 and 0.1 as 0.10,
                // while a value such as 0.004 would be stored as 0.00.
                iniF.IniWriteValue(SectionFileView, KeyFV_WaveletFrac, fvWaveletFrac.ToString("##0.00",culture));
                iniF.IniWriteValue(SectionFileView, KeyFV_FFtPeakRatio, fvFFtPeakRatio.ToString("##0.00", culture));
                iniF.IniWriteValue(SectionFileView, KeyFV_FFtFrac, fvFFtFrac.ToString("##0.00", culture));

                success = true;
            }
            catch (Exception e)
            {
                clsLog.ErrorLog(cName, "WriteViewInfo: " + e.Message);
            }

            return success;

        }


        /// <summary>
        /// Function to read in all the configurable parameter settings, from the program's INI or
        /// from a saved settings file
        /// </summary>
        public static bool ReadConfiguration(string path = null)
        {
            // Reused as scratch text for the two date entries.
            string tPos = string.Empty;
            bool success = false;
            try
            {
                // A null path uses the parameterless CIniFile; a path reads a saved settings file
                // instead. Every write in this class uses a parameterless CIniFile, so changes
                // made after reading from a path are saved to the default INI, not back to that
                // path.
                CIniFile iniF = (path == null) ? new CIniFile() : new CIniFile(path);
                bRTXTalk = iniF.IniReadBool(SectionGeneral, KeyRTXTalk, defRTXTalk);
                bRTBaseline = iniF.IniReadBool(SectionGeneral, KeyRTBaseline, defRTBaseline);
                bRsltsFileTrayName = iniF.IniReadBool(SectionGeneral, KeyRsltsFileTrayName, defRsltsFileTrayName);

                appName = iniF.IniReadStr(SectionGeneral, KeyAppName, defAppName);
                _DeviceName = iniF.IniReadStr(SectionGeneral, KeyDeviceName, defDeviceName);
                _BlueWavelength = iniF.IniReadInt(SectionGeneral, KeyBlueWavelength, defBlueWL);
                langFile = iniF.IniReadStr(SectionGeneral, KeyLangFile, defLangFile);
                pathRoot = iniF.IniReadStr(SectionGeneral, KeyPathRoot, defPathRoot);
                dataPath = iniF.IniReadStr(SectionGeneral, KeyDataPath, defDataPath);
                copyPath = iniF.IniReadStr(SectionGeneral, KeyCopyPath, defCopyPath);
                copyData = iniF.IniReadBool(SectionGeneral, KeyCopyData, defCopyData);

                proSizePath = iniF.IniReadStr(SectionGeneral, KeyProSizePath, defProSizePath);
               
                // The two calibration-file settings are also saved as a pair by WriteLadderPath.
                useCalFile = iniF.IniReadBool(SectionGeneral, KeyUseCalFile, false);
                pathCalFile = iniF.IniReadStr(SectionGeneral, KeyPathCalFile, string.Empty);
                TrayNamePrefix = iniF.IniReadBool(SectionGeneral, KeyTrayNamePrefix, false);
                ResetTray = iniF.IniReadBool(SectionGeneral, KeyResetTray, false);

                // Format as a clear string. Alternatives "ddd MM dd, yyyy" "ddd MMM dd, yyyy" "ddd dd MMM yyyy"
                tPos = iniF.IniReadStr(SectionGeneral, KeyEmptyWaste, defEmptyWaste.ToString("dd MMM yyyy"));     
                // A malformed date does not stop the outer sequence; the inner catch puts in the
                // startup-relative default. DateTime.Parse uses the current culture, and
                // abbreviated month names depend on culture. A file written under one culture may
                // therefore fail to parse under another and fall back.
                try
                {
                    emptyWaste = DateTime.Parse(tPos);
                }
                catch
                {
                    emptyWaste = defEmptyWaste;
                }
                lastSepMethod = iniF.IniReadStr(SectionGeneral, KeySepMethod, defSepMethod);
                condMethod = iniF.IniReadStr(SectionGeneral, KeyCondMethod, defCondMethod);
                videosPath = iniF.IniReadStr(SectionGeneral, KeyVideosPath, defVideosPath);
                UserManualPath = iniF.IniReadStr(SectionGeneral, KeyUserMan, defUserMan);
                // Read before the maintenance date because the parse-failure branch below
                // subtracts this period.
                MaintenanceReminderPeriod_Days = iniF.IniReadInt(SectionGeneral, KeyMaintenanceReminderPeriod, 
                    defMaintenanceReminderPeriod_Days);

                // Format as a clear string. Alternatives "ddd MM dd, yyyy" "ddd MMM dd, yyyy" "ddd dd MMM yyyy"
                tPos = iniF.IniReadStr(SectionGeneral, KeyLastMaintReminder, defLastMaintReminder.ToString("dd MMM yyyy"));    
                try
                {
                    LastMaintReminder = DateTime.Parse(tPos);
                }
                catch
                {
                    // With the default period of 30, an unreadable date becomes exactly 30 days
                    // before now, so the whole period has already elapsed when the read finishes.
                    LastMaintReminder = DateTime.Now.AddDays(-MaintenanceReminderPeriod_Days);
                }
                methodID = iniF.IniReadInt(SectionGeneral, KeySerializedMethodID, methodID);
                updateCount = iniF.IniReadInt(SectionGeneral, KeyUpdateCount, defUpdateCount);

                resetAATIPassword = iniF.IniReadBool(SectionGeneral, KeyResetAATIPassword, false);
                EnableLotBarcodes = iniF.IniReadBool(SectionGeneral, KeyEnableLotBarcodes, false);

                numberOfCaps = iniF.IniReadInt(SectionCapArray, KeyNumberOfCaps, defNumberOfCaps);
                capLength = iniF.IniReadInt(SectionCapArray, KeyCapLength, defCapLength);
                // Assigned straight from the file, bypassing the CapSN setter. A loaded serial is
                // therefore neither format-checked nor passed to clsCapTracker.
                m_capSN = iniF.IniReadStr(SectionCapArray, KeyCapSN, defCapSN);

                _CamExposureMS = iniF.IniReadDouble(SectionCamera, KeyCamExposureMS, defExposureMs);
                _ExposuresPerImage = iniF.IniReadInt(SectionCamera, KeyExposuresPerImage, defExpPerFrame);
                _ReadSampleMS = iniF.IniReadInt(SectionCamera, KeyReadSampleMS, defFrameRate);
                binX = iniF.IniReadInt(SectionCamera, KeyBinX, defBinX);
                binY = iniF.IniReadInt(SectionCamera, KeyBinY, defBinY);
                rotate = iniF.IniReadInt(SectionCamera, KeyRotate, defRotate);
                rawPixHeight = iniF.IniReadInt(SectionCamera, KeyRawPixHeight, defRawPixHeight);
                simCameraPath = iniF.IniReadStr(SectionCamera, KeySimCameraPath, defSimCameraPath);

                diagPump      = iniF.IniReadBool(SectionDiag, KeyDiagPump, diagPump);
                diagHV        = iniF.IniReadBool(SectionDiag, KeyDiagHV, diagHV);
                diagStage     = iniF.IniReadBool(SectionDiag, KeyDiagStage, diagStage);
                logFrameTime  = iniF.IniReadBool(SectionDiag, KeyLogFrameTime, logFrameTime);
                logCamExTime  = iniF.IniReadBool(SectionDiag, KeyLogCamExTime, logCamExTime);

                _VentDelay = iniF.IniReadInt(SectionPump, KeyVentDelay, defVentDelay);
                dipDelay = iniF.IniReadInt(SectionPump, KeyDipDelay, defDipDelay);
                _RsvVolume = iniF.IniReadInt(SectionPump, KeyRsvVolume, defRsvVolume);
                _RsvVol48 = iniF.IniReadInt(SectionPump, KeyRsvVol48, defRsvVol48);
                _RsvVol24 = iniF.IniReadInt(SectionPump, KeyRsvVol24, defRsvVol24);
                _RsvVol12 = iniF.IniReadInt(SectionPump, KeyRsvVol12, defRsvVol12);
                
                srngVolume = iniF.IniReadInt(SectionPump, KeySrngVolume, defSrngVolume);
                RsvFPortMod = iniF.IniReadBool(SectionPump, KeyRsvFPortMod, RsvFPortMod);
                emptyResRate = iniF.IniReadInt(SectionPump, KeyEmptyResRate, defEmptyResRate);
                fillResRate = iniF.IniReadInt(SectionPump, KeyFillResRate, defFillResRate);
                fillCapRate = iniF.IniReadInt(SectionPump, KeyFillCapRate, defFillCapRate);
                
                pushPullCycles = iniF.IniReadInt(SectionPump, KeyPushPullCycles, defPushPullCycles);
                pushPullVol = iniF.IniReadInt(SectionPump, KeyPushPullVol, defPushPullVol);
                PullRate = iniF.IniReadInt(SectionPump, KeyPullRate, defPullRate);
                PushRate = iniF.IniReadInt(SectionPump, KeyPushRate, defPushRate);
                
                PurgeVol = iniF.IniReadInt(SectionPump, KeyPurgeVol, defPurgeVol);
                PurgeRate = iniF.IniReadInt(SectionPump, KeyPurgeRate, defPurgeRate);
                PurgeCycles = iniF.IniReadInt(SectionPump, KeyPurgeCycles, defPurgeCycles);
                
                fillCapPress = iniF.IniReadDouble(SectionPump, KeyFillCapPress, defFillCapPress);
                maxPressure = iniF.IniReadDouble(SectionPump, KeyMaxPressure, defMaxPressure);
                minPressure = iniF.IniReadDouble(SectionPump, KeyMinPressure, defMinPressure);
                fillCapTime = iniF.IniReadInt(SectionPump, KeyFillCapTime, defFillCapTime);
                condTime = iniF.IniReadInt(SectionPump, KeyCondTime, defCondTime);
                holdPressRate = iniF.IniReadInt(SectionPump, KeyHoldPressRate, defHoldPressRate);
                vacInjRate = iniF.IniReadInt(SectionPump, KeyVacInjRate, defVacInjRate);
                
                refVentClosed = iniF.IniReadBool(SectionPump, KeyRefVentClosed, defRefVentClosed);
                purgeVentClose = iniF.IniReadBool(SectionPump, KeyPurgeVentClose, defPurgeVentClose);
                resPrimeVol = iniF.IniReadInt(SectionPump, KeyResPrimeVol, defResPrimeVol);
                runPerSolution = iniF.IniReadInt(SectionPump, KeyRunPerSolution, defRunPerSolution);
                pulldownPSI = iniF.IniReadInt(SectionPump, KeyPulldownPSI, defPulldownPSI);

	            dumpToWaste = iniF.IniReadBool(SectionPump, KeyDumpToWaste, defDumpToWaste);
	
                _RunPixelsBin = iniF.IniReadInt(SectionRun, KeyRunPixelsBin, defPixelBin);
                _RunMovingWinWid = iniF.IniReadInt(SectionRun, KeyRunMovingWinWid, _RunMovingWinWid);
                runVirtualWin = iniF.IniReadInt(SectionRun, KeyRunVirtualWin, defVirtualWin);

                _DataAutoSave = iniF.IniReadBool(SectionData, KeyDataAutoSave, defAutoSave);
                _DataDefault2D = iniF.IniReadBool(SectionData, KeyDataDefault2D, defData2D);
                
                Use21CFR_Part11 = iniF.IniReadBool(SectionData, KeyUse21CFR_Part11, Use21CFR_Part11);

                gel1Sz = iniF.IniReadInt(SectionSolutions, KeyGel1Sz, defGel1Sz);
                gel1Name = iniF.IniReadStr(SectionSolutions, KeyGel1Name, defGel1Name);
                gel1Barcode = iniF.IniReadStr(SectionSolutions, KeyGel1Barcode, defGel1Barcode);
                gel2Sz = iniF.IniReadInt(SectionSolutions, KeyGel2Sz, defGel2Sz);
                gel2Name = iniF.IniReadStr(SectionSolutions, KeyGel2Name, defGel2Name);
                gel2Barcode = iniF.IniReadStr(SectionSolutions, KeyGel2Barcode, defGel2Barcode);
                condSz = iniF.IniReadInt(SectionSolutions, KeyCondSz, defCondSz);
                wasteSz = iniF.IniReadInt(SectionSolutions, KeyWasteSz, defWasteSz);

                gel1Vol = iniF.IniReadInt(SectionSolutions, KeyGel1Vol, defGel1Vol);
                minGel1Vol = iniF.IniReadInt(SectionSolutions, KeyMinGel1Vol, defMinGel1Vol);
                gel2Vol = iniF.IniReadInt(SectionSolutions, KeyGel2Vol, defGel2Vol);
                minGel2Vol = iniF.IniReadInt(SectionSolutions, KeyMinGel2Vol, defMinGel2Vol);
                condVol = iniF.IniReadInt(SectionSolutions, KeyCondVol, defCondVol);
                minCondVol = iniF.IniReadInt(SectionSolutions, KeyMinCondVol, defMinCondVol);
                wasteVol = iniF.IniReadInt(SectionSolutions, KeyWasteVol, defWasteVol);
                maxWasteVol = iniF.IniReadInt(SectionSolutions, KeyMaxWasteVol, defMaxWasteVol);

                // Both conditioning counters come from the Solution Volume section, next to the
                // bottle volumes.
                NumRunsBeforeFullConditioning = iniF.IniReadInt(SectionSolutions, KeyNumRunsBeforeFullConditioning, defNumRunsBeforeFullConditioning);
                NumRunsSinceLastFullConditioning = iniF.IniReadInt(SectionSolutions, KeyNumRunsSinceLastFullConditioning, defNumRunsSinceLastFullConditioning);

                hv_Tolarance_V = iniF.IniReadInt(SectionHVMon, Key_Tolerance_V, def_Tolerance_V);
                hv_Min_uA = iniF.IniReadInt(SectionHVMon, Key_Min_uA, def_Min_uA);
                hv_Max_uA = iniF.IniReadInt(SectionHVMon, Key_Max_uA, def_Max_uA);
                hv_CheckTime = iniF.IniReadInt(SectionHVMon, KeyHv_CheckTime, defHv_CheckTime);

                // Each simulation flag passes false as its fallback, not its current value. Unlike
                // the Diagnostics flags, these return to false when re-read from a file that lacks
                // them.
                _SimIO = iniF.IniReadBool(SectionHardware, KeySimIO, false);
                _SimStage = iniF.IniReadBool(SectionHardware, KeySimStage, false);
                _SimPump = iniF.IniReadBool(SectionHardware, KeySimPump, false);
                _SimPwrSply = iniF.IniReadBool(SectionHardware, KeySimPwrSply, false);
                _SimVlvWst = iniF.IniReadBool(SectionHardware, KeySimVlvWst, false);
                _SimVlvCap = iniF.IniReadBool(SectionHardware, KeySimVlvCap, false);
                _SimPrsSns = iniF.IniReadBool(SectionHardware, KeySimPrsSns, false);
                simLED = iniF.IniReadBool(SectionHardware, KeySimLED, false);
                _SimCam = iniF.IniReadBool(SectionHardware, KeySimCam, false);
                simPressPumpbd = iniF.IniReadBool(SectionHardware, KeyPressPumpbd, false);

                // Tray positions are read through the same CIniFile. If this call throws,
                // everything after it in this method is skipped, including the tray preferences
                // and database settings.
                ReadTrayPositions(iniF);
                gelToBuff = iniF.IniReadBool(SectionTrayPos, KeyGelToBuff, defGelToBuff);

                success = true;

                //configure tray preferences
                TrayVisualPrefs = new clsTrayVisualPreferences();
                // TrayVisualPrefs is given a fresh clsTrayVisualPreferences on every read, so a
                // reference kept from an earlier call still holds the old settings. The text is
                // converted by CtrlSelectSample3.GetTrayVisualPreferencesFromString, the reverse
                // of the GetStringFromTrayVisualPreferences call WriteConfiguration uses.
                TrayVisPrefString = iniF.IniReadStr(SectionUserInterface, KeyTrayVisualPreferences, defTrayVisualPreferences);
                TrayVisualPrefs.TabPreference = CtrlSelectSample3.GetTrayVisualPreferencesFromString(TrayVisPrefString);
                // One ColorConverter serves all nine colour strings.
                ColorConverter colorConArray = new ColorConverter();
                string temp1 = iniF.IniReadStr(SectionUserInterface, KeyTray1ColorA, defTray1ColorA);
                string temp2 = iniF.IniReadStr(SectionUserInterface, KeyTray2ColorA, defTray2ColorA);
                string temp3 = iniF.IniReadStr(SectionUserInterface, KeyTray3ColorA, defTray3ColorA);
                string temp4 = iniF.IniReadStr(SectionUserInterface, KeyTray1ColorB, defTray1ColorB);
                string temp5 = iniF.IniReadStr(SectionUserInterface, KeyTray2ColorB, defTray2ColorB);
                string temp6 = iniF.IniReadStr(SectionUserInterface, KeyTray3ColorB, defTray3ColorB);
                string temp7 = iniF.IniReadStr(SectionUserInterface, KeyTray1ColorC, defTray1ColorC);
                string temp8 = iniF.IniReadStr(SectionUserInterface, KeyTray2ColorC, defTray2ColorC);
                string temp9 = iniF.IniReadStr(SectionUserInterface, KeyTray3ColorC, defTray3ColorC);
                // argb only receives the TryParse output; the check decides whether
                // ConvertFromString is tried, and the parsed number itself is never used.
                int argb;
                // Accepts only nine characters whose last eight are hex digits; the first
                // character is not examined. HexNumber parsing of FFFFFFFF into int succeeds as
                // -1, so all-F values pass. Any other length, such as a seven-character #RRGGBB,
                // is skipped, and that colour keeps whatever the new clsTrayVisualPreferences
                // holds.
                if (temp1.Length == 9 && int.TryParse(temp1.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    // ConvertFromString returns an object, hence the cast to Color. The eight
                    // blocks that follow repeat this check for the other tray and column pairs.
                    TrayVisualPrefs.Tray1ColorA = (Color)colorConArray.ConvertFromString(temp1);
                }
                if (temp2.Length == 9 && int.TryParse(temp2.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray2ColorA = (Color)colorConArray.ConvertFromString(temp2);
                }
                if (temp3.Length == 9 && int.TryParse(temp3.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray3ColorA = (Color)colorConArray.ConvertFromString(temp3);
                }
                if (temp4.Length == 9 && int.TryParse(temp4.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray1ColorB = (Color)colorConArray.ConvertFromString(temp4);
                }
                if (temp5.Length == 9 && int.TryParse(temp5.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray2ColorB = (Color)colorConArray.ConvertFromString(temp5);
                }
                if (temp6.Length == 9 && int.TryParse(temp6.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray3ColorB = (Color)colorConArray.ConvertFromString(temp6);
                }
                if (temp7.Length == 9 && int.TryParse(temp7.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray1ColorC = (Color)colorConArray.ConvertFromString(temp7);
                }
                if (temp8.Length == 9 && int.TryParse(temp8.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray2ColorC = (Color)colorConArray.ConvertFromString(temp8);
                }
                if (temp9.Length == 9 && int.TryParse(temp9.Substring(1), System.Globalization.NumberStyles.HexNumber,
                                                      System.Globalization.CultureInfo.InvariantCulture, out argb))
                {
                    TrayVisualPrefs.Tray3ColorC = (Color)colorConArray.ConvertFromString(temp9);
                }
                
                databaseConnection = clsPasswordUtils.CoDecode(iniF.IniReadStr(SectionDatabase, keyConnection, databaseConnection));
                // The report settings are the last reads, so they are skipped whenever an earlier
                // step throws.
                reportApp = iniF.IniReadStr(sectionReportOptions, KeyReportApp, defReportApp);
                reportingEnabled = iniF.IniReadBool(sectionReportOptions, KeyReportingEnabled, defReportingEnabled);
            }
            catch (Exception e)
            {
                // Only the exception text follows the method name, so the key that failed is not
                // identified in the log.
                clsLog.ErrorLog(cName, "ReadConfiguration: " + e.Message);
            }

            return success;
        }

        /// <summary>
        /// Read the stage tray positions into the public fields
        /// </summary>
        /// <param name="iniFile">File communications</param>
        private static void ReadTrayPositions(CIniFile iniFile)
        {
            // Each position uses the same read, check and assign steps, with the field's current
            // enum name as the fallback text, so an unknown name leaves the field unchanged.
            // Enum.IsDefined on a string matches names exactly and case-sensitively. Numeric text
            // such as 3, or a name in a different case, is rejected rather than parsed.
            string tPos = iniFile.IniReadStr(SectionTrayPos, KeyBuf96, PosBuf96.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos)) //sanity check deserialized string
                PosBuf96 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyBuf48, PosBuf48.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos)) 
                PosBuf48 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyBuf24, PosBuf24.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos)) 
                PosBuf24  = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyBuf12, PosBuf12.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosBuf12 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            // Waste and Marker2 pass fixed names, Tray2A and Tray6A, as the fallback instead of
            // the current field value.
            tPos = iniFile.IniReadStr(SectionTrayPos, KeyWaste, FS10K_StagePositions.Tray2A.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosWaste = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyStore96, PosStorage96.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosStorage96 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyStore48, PosStorage48.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosStorage48 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyStore24, PosStorage24.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosStorage24 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyStore12, PosStorage12.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosStorage12 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            tPos = iniFile.IniReadStr(SectionTrayPos, KeyMarker2, FS10K_StagePositions.Tray6A.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                PosMarker2 = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);

            // lastPos is the only position with an else branch: an unrecognised name resets it to
            // Park instead of keeping the previous value.
            tPos = iniFile.IniReadStr(SectionTrayPos, KeyLastPos, FS10K_StagePositions.Park.ToString());
            if (Enum.IsDefined(typeof(FS10K_StagePositions), tPos))
                lastPos = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), tPos);
            else
                lastPos = FS10K_StagePositions.Park;

            // holdingTray is an int, so it needs no enum check; WriteStagePos saves it together
            // with lastPos.
            holdingTray = iniFile.IniReadInt(SectionTrayPos, KeyHoldingTray, 0);
        }

        /// <summary>
        /// Function to write out the reservoir volume data to the .ini file
        /// </summary>
        public static bool WriteVolumes()
        {
            bool success = false;
            try
            {
                // Saves only the two gel names and the four running volumes, not the sizes or
                // thresholds. All six writes share this CIniFile, and an exception skips the rest.
                CIniFile iniF = new CIniFile();

                //reservoir volume data
                iniF.IniWriteValue(SectionSolutions, KeyGel1Name, gel1Name);
                iniF.IniWriteValue(SectionSolutions, KeyGel2Name, gel2Name);
                iniF.IniWriteValue(SectionSolutions, KeyGel1Vol, gel1Vol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyGel2Vol, gel2Vol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyCondVol, condVol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyWasteVol, wasteVol.ToString());
                success = true;
            }
            catch (Exception e)
            {
                clsLog.ErrorLog(cName, "WriteVolumes: " + e.Message);
            }

            return success;
        }

        /// <summary>
        /// Function to compose file and write out the copy to path data to a .ini file
        /// </summary>
        public static bool WriteCopyPath()
        {
            // Each WriteStr opens its own CIniFile and catches its own errors, so the second write
            // runs even if the first one fails.
            WriteStr(SectionGeneral, KeyCopyPath, copyPath);
            return WriteStr(SectionGeneral, KeyCopyData, copyData.ToString());
        }

        /// <summary>
        /// Function to write out the calibration file settings to a .ini file
        /// </summary>
        public static bool WriteLadderPath()
        {
            // Saves the pair that ReadConfiguration reads as the calibration-file settings. The
            // bool is written with ToString, giving True or False.
            WriteStr(SectionGeneral, KeyUseCalFile, useCalFile.ToString());
            return WriteStr(SectionGeneral, KeyPathCalFile, pathCalFile);
        }

        /// <summary>
        /// writes the empty waste config data
        /// </summary>
        public static bool WriteEmptyWaste()
        {
            // Written as day, abbreviated month and four-digit year, the same pattern as the read
            // fallback, so the time of day is dropped on save.
            return WriteStr(SectionGeneral, KeyEmptyWaste, emptyWaste.ToString("dd MMM yyyy"));
        }

        /// <summary>
        /// writes the last-used method names
        /// </summary>
        public static bool writeLastMethods()
        {
            // Both writes are made before the results are combined, so a failure of the first does
            // not prevent the second.
            bool success = WriteStr(SectionGeneral, KeySepMethod, lastSepMethod);
            bool success2 = WriteStr(SectionGeneral, KeyCondMethod, condMethod);
            return (success && success2);
        }

        /// <summary>
        /// Funcition to store the stage position information
        /// </summary>
        public static bool WriteStagePos()
        {
            // lastPos is saved as its enum name, the form ReadTrayPositions checks with
            // Enum.IsDefined. WriteTrayPositions also ends by calling this method.
            WriteStr(SectionTrayPos, KeyLastPos, lastPos.ToString());
            return WriteStr(SectionTrayPos, KeyHoldingTray, holdingTray.ToString());
        }

        /// <summary>
        /// Helper function to write out a string value
        /// </summary>
        /// <param name="sect">Section of ini file to write</param>
        /// <param name="key">Key to writein</param>
        /// <param name="val">Value to write in</param>
        /// <returns>Success of write command</returns>
        private static bool WriteStr(string sect, string key, string val)
        {
            // A new CIniFile is opened on each call, so helpers that call this several times
            // reopen the file each time. Exceptions are logged with the key name and turned into
            // false.
            bool success = false;
            try
            {
                new CIniFile().IniWriteValue(sect, key, val);
                success = true;
            }
            catch (Exception e)
            {
                clsLog.ErrorLog(cName, "Write " + key + ", " + e.Message);
            }

            return success;
        }

        /// <summary>
        /// Function to write out all the configurable parameter settings from the
        /// public members to the .ini file
        /// </summary>
        public static bool WriteConfiguration()
        {
            // Used only by the three pressure writes, so their decimal separator is always a
            // period.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");

            bool success = false;
            try
            {
                // Most values in this method go through this one CIniFile. The last two
                // stage-position entries go through WriteStr inside WriteTrayPositions.
                CIniFile iniF = new CIniFile();

                iniF.IniWriteValue(SectionGeneral, KeyAppName, appName);
                iniF.IniWriteValue(SectionGeneral, KeyDeviceName, _DeviceName);
                iniF.IniWriteValue(SectionGeneral, KeyLangFile, langFile);
                iniF.IniWriteValue(SectionGeneral, KeyPathRoot, pathRoot);
                iniF.IniWriteValue(SectionGeneral, KeyDataPath, dataPath);
                iniF.IniWriteValue(SectionGeneral, KeyCopyPath, copyPath);
                iniF.IniWriteValue(SectionGeneral, KeyCopyData, copyData.ToString());

                iniF.IniWriteValue(SectionGeneral, KeyUseCalFile, useCalFile.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyPathCalFile, pathCalFile);
                iniF.IniWriteValue(SectionGeneral, KeyTrayNamePrefix, TrayNamePrefix.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyResetTray, ResetTray.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyProSizePath, proSizePath);
                iniF.IniWriteValue(SectionGeneral, KeyRTXTalk, bRTXTalk.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyRTBaseline, bRTBaseline.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyRsltsFileTrayName, bRsltsFileTrayName.ToString());
                iniF.IniWriteValue(SectionGeneral, KeySepMethod, lastSepMethod);
                iniF.IniWriteValue(SectionGeneral, KeyCondMethod, condMethod);
                iniF.IniWriteValue(SectionGeneral, KeyVideosPath, videosPath);
                iniF.IniWriteValue(SectionGeneral, KeyBlueWavelength, _BlueWavelength.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyUserMan, UserManualPath);
                iniF.IniWriteValue(SectionGeneral, KeyMaintenanceReminderPeriod, MaintenanceReminderPeriod_Days.ToString());
                // Saved in the dd MMM yyyy form that ReadConfiguration parses back with
                // DateTime.Parse.
                iniF.IniWriteValue(SectionGeneral, KeyLastMaintReminder, LastMaintReminder.ToString("dd MMM yyyy"));
                iniF.IniWriteValue(SectionGeneral, KeySerializedMethodID, methodID.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyUpdateCount, updateCount.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyResetAATIPassword, resetAATIPassword.ToString());
                iniF.IniWriteValue(SectionGeneral, KeyEnableLotBarcodes, EnableLotBarcodes.ToString());
                
                iniF.IniWriteValue(SectionCapArray, KeyNumberOfCaps, numberOfCaps.ToString());
                iniF.IniWriteValue(SectionCapArray, KeyCapLength, capLength.ToString());
                iniF.IniWriteValue(SectionCapArray, KeyCapSN, m_capSN);
                iniF.IniWriteValue(SectionCamera, KeyCamExposureMS, _CamExposureMS.ToString());
                iniF.IniWriteValue(SectionCamera, KeyExposuresPerImage, _ExposuresPerImage.ToString());
                iniF.IniWriteValue(SectionCamera, KeyReadSampleMS, _ReadSampleMS.ToString());
                iniF.IniWriteValue(SectionCamera, KeyBinX, binX.ToString());
                iniF.IniWriteValue(SectionCamera, KeyBinY, binY.ToString());
                iniF.IniWriteValue(SectionCamera, KeyRotate, rotate.ToString());
                iniF.IniWriteValue(SectionCamera, KeyRawPixHeight, rawPixHeight.ToString());
                iniF.IniWriteValue(SectionCamera, KeySimCameraPath, simCameraPath.ToString());
                
                iniF.IniWriteValue(SectionDiag, KeyDiagPump, diagPump.ToString());
                iniF.IniWriteValue(SectionDiag, KeyDiagHV, diagHV.ToString());
                iniF.IniWriteValue(SectionDiag, KeyDiagStage, diagStage.ToString());
                iniF.IniWriteValue(SectionDiag, KeyLogFrameTime, logFrameTime.ToString());
                iniF.IniWriteValue(SectionDiag, KeyLogCamExTime, logCamExTime.ToString());

                iniF.IniWriteValue(SectionPump, KeyVentDelay, _VentDelay.ToString());
                iniF.IniWriteValue(SectionPump, KeyDipDelay, dipDelay.ToString());
                iniF.IniWriteValue(SectionPump, KeyRsvVolume, _RsvVolume.ToString());
                iniF.IniWriteValue(SectionPump, KeyRsvVol48, _RsvVol48.ToString());
                iniF.IniWriteValue(SectionPump, KeyRsvVol24, _RsvVol24.ToString());
                iniF.IniWriteValue(SectionPump, KeyRsvVol12, _RsvVol12.ToString());
                iniF.IniWriteValue(SectionPump, KeyRsvFPortMod, RsvFPortMod.ToString());
                iniF.IniWriteValue(SectionPump, KeySrngVolume, srngVolume.ToString());
                iniF.IniWriteValue(SectionPump, KeyEmptyResRate, emptyResRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyFillResRate, fillResRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyFillCapRate, fillCapRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyPushPullCycles, pushPullCycles.ToString());
                iniF.IniWriteValue(SectionPump, KeyPushPullVol, pushPullVol.ToString());
                iniF.IniWriteValue(SectionPump, KeyPullRate, PullRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyPushRate, PushRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyPurgeVol, PurgeVol.ToString());
                iniF.IniWriteValue(SectionPump, KeyPurgeRate, PurgeRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyPurgeCycles, PurgeCycles.ToString());
                // ###0.0 keeps one decimal: fillCapPress 280 is written as 280.0, minPressure -10
                // as -10.0, and 12.34 would become 12.3.
                iniF.IniWriteValue(SectionPump, KeyFillCapPress, fillCapPress.ToString("###0.0", culture));
                iniF.IniWriteValue(SectionPump, KeyMaxPressure, maxPressure.ToString("###0.0", culture));
                iniF.IniWriteValue(SectionPump, KeyMinPressure, minPressure.ToString("###0.0", culture));
                iniF.IniWriteValue(SectionPump, KeyFillCapTime, fillCapTime.ToString());
                iniF.IniWriteValue(SectionPump, KeyCondTime, condTime.ToString());
                iniF.IniWriteValue(SectionPump, KeyHoldPressRate, holdPressRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyVacInjRate, vacInjRate.ToString());
                iniF.IniWriteValue(SectionPump, KeyRefVentClosed, refVentClosed.ToString());
                iniF.IniWriteValue(SectionPump, KeyPurgeVentClose, purgeVentClose.ToString());
                iniF.IniWriteValue(SectionPump, KeyResPrimeVol, resPrimeVol.ToString());
                iniF.IniWriteValue(SectionPump, KeyRunPerSolution, runPerSolution.ToString());
                iniF.IniWriteValue(SectionPump, KeyPulldownPSI, pulldownPSI.ToString());
	            iniF.IniWriteValue(SectionPump, KeyDumpToWaste, dumpToWaste.ToString());

                iniF.IniWriteValue(SectionRun, KeyRunPixelsBin, _RunPixelsBin.ToString());
                iniF.IniWriteValue(SectionRun, KeyRunMovingWinWid, _RunMovingWinWid.ToString());
                iniF.IniWriteValue(SectionRun, KeyRunVirtualWin, runVirtualWin.ToString());

                iniF.IniWriteValue(SectionData, KeyDataAutoSave, _DataAutoSave.ToString());
                iniF.IniWriteValue(SectionData, KeyDataDefault2D, _DataDefault2D.ToString());

                iniF.IniWriteValue(SectionData, KeyUse21CFR_Part11, Use21CFR_Part11.ToString());

                // The four running volumes are written here as well as in WriteVolumes.
                iniF.IniWriteValue(SectionSolutions, KeyGel1Vol, gel1Vol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyMinGel1Vol, minGel1Vol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyGel2Vol, gel2Vol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyMinGel2Vol, minGel2Vol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyCondVol, condVol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyMinCondVol, minCondVol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyWasteVol, wasteVol.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyMaxWasteVol, maxWasteVol.ToString());

                iniF.IniWriteValue(SectionSolutions, KeyNumRunsBeforeFullConditioning, NumRunsBeforeFullConditioning.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyNumRunsSinceLastFullConditioning, NumRunsSinceLastFullConditioning.ToString());

                iniF.IniWriteValue(SectionSolutions, KeyGel1Sz, gel1Sz.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyGel1Name, gel1Name);
                iniF.IniWriteValue(SectionSolutions, KeyGel2Sz, gel2Sz.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyGel2Name, gel2Name);
                iniF.IniWriteValue(SectionSolutions, KeyCondSz, condSz.ToString());
                iniF.IniWriteValue(SectionSolutions, KeyWasteSz, wasteSz.ToString());

                iniF.IniWriteValue(SectionHVMon, Key_Tolerance_V, hv_Tolarance_V.ToString());
                iniF.IniWriteValue(SectionHVMon, Key_Min_uA, hv_Min_uA.ToString());
                iniF.IniWriteValue(SectionHVMon, Key_Max_uA, hv_Max_uA.ToString());
                iniF.IniWriteValue(SectionHVMon, KeyHv_CheckTime, hv_CheckTime.ToString());

                iniF.IniWriteValue(SectionHardware, KeySimIO, _SimIO.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimStage, _SimStage.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimPump, _SimPump.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimPwrSply, _SimPwrSply.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimVlvWst, _SimVlvWst.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimVlvCap, _SimVlvCap.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimPrsSns, _SimPrsSns.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimLED, simLED.ToString());
                iniF.IniWriteValue(SectionHardware, KeySimCam, _SimCam.ToString());
                iniF.IniWriteValue(SectionHardware, KeyPressPumpbd, simPressPumpbd.ToString());

                // The value returned is that of WriteTrayPositions, which is in turn that of
                // WriteStagePos. The earlier writes affect it only by throwing, which leaves it
                // false.
                success = WriteTrayPositions(iniF);

                // TrayVisualPrefs is dereferenced here, so ReadConfiguration must already have
                // created it. Without it this call throws and the exception is logged.
                iniF.IniWriteValue(SectionUserInterface, KeyTrayVisualPreferences,
                                   CtrlSelectSample3.GetStringFromTrayVisualPreferences(
                                       TrayVisualPrefs.TabPreference));
                // ToArgb packs alpha, red, green and blue into one int, and X8 prints it as eight
                // uppercase hex digits, so with the # the text is nine characters, the shape
                // ReadConfiguration accepts. An ARGB of -1 is written as #FFFFFFFF.
                iniF.IniWriteValue(SectionUserInterface, KeyTray1ColorA, "#" + TrayVisualPrefs.Tray1ColorA.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray2ColorA, "#" + TrayVisualPrefs.Tray2ColorA.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray3ColorA, "#" + TrayVisualPrefs.Tray3ColorA.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray1ColorB, "#" + TrayVisualPrefs.Tray1ColorB.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray2ColorB, "#" + TrayVisualPrefs.Tray2ColorB.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray3ColorB, "#" + TrayVisualPrefs.Tray3ColorB.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray1ColorC, "#" + TrayVisualPrefs.Tray1ColorC.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray2ColorC, "#" + TrayVisualPrefs.Tray2ColorC.ToArgb().ToString("X8"));
                iniF.IniWriteValue(SectionUserInterface, KeyTray3ColorC, "#" + TrayVisualPrefs.Tray3ColorC.ToArgb().ToString("X8"));
                iniF.IniWriteValue(sectionReportOptions, KeyReportApp, reportApp);
            }
            catch (Exception e)
            {
                // Any failure before WriteTrayPositions leaves success false; the exception is
                // logged under WriteConfiguration.
                clsLog.ErrorLog(cName, "WriteConfiguration: " + e.Message);
            }

            return success;
        }

        /// <summary>
        /// Write the stage tray positions from the public fields to the .ini file
        /// </summary>
        /// <param name="iniFile">File communications</param>
        private static bool WriteTrayPositions(CIniFile iniFile)
        {
            // Writes each position as its enum name through the caller's CIniFile, then gelToBuff,
            // which shares this section.
            iniFile.IniWriteValue(SectionTrayPos, KeyBuf96, PosBuf96.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyBuf48, PosBuf48.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyBuf24, PosBuf24.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyBuf12, PosBuf12.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyWaste, PosWaste.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyStore96, PosStorage96.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyStore48, PosStorage48.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyStore24, PosStorage24.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyStore12, PosStorage12.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyMarker2, PosMarker2.ToString());
            iniFile.IniWriteValue(SectionTrayPos, KeyGelToBuff, gelToBuff.ToString());
            // lastPos and holdingTray are saved through WriteStagePos, which opens its own
            // CIniFile for each value; its result becomes this method's result.
            return WriteStagePos();
        }

        /// <summary>
        /// Sets the capillary array serial number. This function *should* be the only way to update this public member.
        /// </summary>
        /// <param name="capArraySerial"></param>
        private static bool SetCapSN(string capArraySerial)
        {
            // Accepts a 13-character serial ending in USFS, or a 12-character serial ending in SFS
            // or LFS, compared after ToUpper so case does not matter. For example, 123456789USFS
            // (13 characters) and 123456789lfs (12) pass, while 1234567890LFS (13) fails because
            // 13-character serials must end in USFS. A null argument throws at the Length check.
            bool successful = false;

            // Expect a 13 character or a 12 character serial number. All seem to end in "SFS"
            if ( ( (13 == capArraySerial.Length) && capArraySerial.ToUpper().EndsWith("USFS") ) ||
                 ( (12 == capArraySerial.Length) && ( capArraySerial.ToUpper().EndsWith("SFS") ||
                                                      capArraySerial.ToUpper().EndsWith("LFS") ) ))
            {
                successful = true;
                m_capSN = capArraySerial;
                // Each accepted set, even a repeat of the same serial, passes the current time in
                // ticks to clsCapTracker.SetInstallDate after m_capSN is updated.
                clsCapTracker.SetInstallDate(capArraySerial, DateTime.Now.Ticks);
            }
            else
            {
                // A rejected serial clears the stored value instead of keeping the previous one,
                // and no install date is recorded.
                m_capSN = "";
            }

            return successful;
        }

        /// <summary>
        /// The getter returns m_capSN as stored, including a value ReadConfiguration loaded without
        /// the format check. The setter discards SetCapSN's result, so callers see a rejection only
        /// when an empty string reads back.
        /// </summary>
        public static string CapSN
        {
            get { return m_capSN; }
            set { SetCapSN(value); }
        }

        #endregion

    }
}
