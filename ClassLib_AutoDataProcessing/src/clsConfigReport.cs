/*
 * Holds the auto-report settings as one shared instance, loads them from an INI section or from a
 * caller, and runs the external report application on a raw data file. ReadSettings and
 * ReadSettingsXML both call LoadPlugins first, so the plugin list reflects the .llb files beside
 * the application before any flags are applied. DoReport reloads the INI settings unless a caller
 * supplied them, builds a quoted argument string from the option values, plugins and paths, then
 * polls the launched process every 500 ms until it exits or the timeout count runs out.
 * ReportSettings packs its table flags into an array in the same order ReadSettingsXML reads.
 */
using System;
using System.Collections.Generic;
using RALMENEX.Utility.Files;
using System.IO;
using System.Windows.Forms;           // Needed to wait for app to exit
using ClassLib_Utilities;

/// <summary>
/// Serializable set of report choices; Enabled is kept alongside the flags but is not part of the
/// array PropertiesArray builds.
/// </summary>
[Serializable]
public class ReportSettings {
    public bool Enabled { get; set; }
    public bool PDF { get; set; }
    public bool StandardPeak { get; set; }
    public bool AlternatePeak { get; set; }
    public bool StandardFlag { get; set; }
    public bool AlternateFlag { get; set; }
    public bool SmearTable { get; set; }
    public bool TalveviodFlag { get; set; }
    public bool QualityTable { get; set; }
    public bool Electropherograms { get; set; }

/// <summary>
/// Packs the nine flags as 1 or 0 in eReportOptions order, the same length and order
/// ReadSettingsXML copies into reportOptionVals; for example PDF and SmearTable set give
/// {1,0,0,0,0,1,0,0,0}.
/// </summary>
public int[] PropertiesArray() {
        // NOTE:  Array order is specified by the eReportOptions enumeration.
        int[] returnArray = new int[] {     PDF ? 1 : 0,
                                            StandardPeak ? 1 : 0,
                                            AlternatePeak ? 1 : 0,
                                            StandardFlag ? 1 : 0,
                                            AlternateFlag ? 1 : 0,
                                            SmearTable ? 1 : 0,
                                            TalveviodFlag ? 1 : 0,
                                            QualityTable ? 1 : 0,
                                            Electropherograms ? 1 : 0 };
        return returnArray;
    }
}

namespace ClassLib_AutoDataProcessing {
    /// <summary>
    /// Singleton: the constructor is private and every caller shares the object from Instance, so
    /// settings changed by one caller are what DoReport uses for all.
    /// </summary>
    public class clsConfigReport {
        /// <summary>
        /// Created eagerly when the type is first used, so Instance never returns null.
        /// </summary>
        private static clsConfigReport myself = new clsConfigReport();

        /// <summary>
        /// Rebuilt by LoadPlugins from the .llb files next to ReportApp; each entry starts disabled
        /// there, ReadSettings sets its flag from the INI, and GetArgStr sends it as name:1 or
        /// name:0.
        /// </summary>
        public List<TPlugin> pluginList;
        /// <summary>
        /// Indexes the two option-name arrays and reportOptionVals; Last is not an option but the
        /// count, nine, that sizes reportOptionVals.
        /// </summary>
        public enum eReportOptions {
            PDF,
            StdPeakTable,
            AltPeakTable,
            StdFlagTable,
            AltFlagTable,
            SmearTable,
            AdvFlagTable,
            QualityTable,
            Electropherograms,
            Last
        }
        // Note order here corresponds to the eReportOptions enumeration
        private string[] reportOptionNames = new string[] { "PDF", "Standard peak table", "Alternate peak table", "Standard flag table", "Alternate flag table", "Smear table", "Talveviod flag table", "Quality table", "Electropherograms" };
        /// <summary>
        /// Argument prefixes sent to the report application, indexed like reportOptionNames, whose
        /// entries serve as the INI key names instead; both arrays must keep the length of
        /// eReportOptions before Last, since the loops index reportOptionVals with them.
        /// </summary>
        private string[] reportOptionParamNames = new string[] { "pdf:", "std peak table:", "alt peak table:", "std flag table:", "alt flag table:", "smear table:", "adv flag table:", "quality table:", "electropherograms:" };
        private const string cName = "clsConfigReport";
        private const string sectionName = "Report Options";
        private const string KeyEnableAutoReport = "Reporting Enabled";
        public bool EnableAutoReport = false;
        private const string KeyDefaultUseCalibrationCurve = "Default to use calibration curve";
        private const string KeyReportApp = "Report application";
        private const string KeyExportPath = "Export path";
        private const string KeyTimeOut = "Timeout Time (Sec.)";
        /// <summary>
        /// One int per option, read from the INI with default 0 or copied from the caller;
        /// GetArgStr sends each as prefix plus value.
        /// </summary>
        private int[] reportOptionVals = new int[(int)eReportOptions.Last];
        /// <summary>
        /// The plugin folder and the Error Log folder are both located beside this file, and
        /// LoadPlugins and DoReport act only when it exists.
        /// </summary>
        public string ReportApp = @"C:\PROSize 2.0\Auto Data Processing.exe";
        private string exportPath = "";
        private int waitTimeSec = defWaitTimeSec;
        /// <summary>
        /// Number of 500 ms polls DoReport allows before killing the process: the default 300 s
        /// gives 300 * 1000 / 500 = 600 polls. It is counted down during a run, so it must be
        /// recomputed from waitTimeSec before each one.
        /// </summary>
        private int waitCount = defWaitTimeSec * 1000 / WaitTime;
        /// <summary>
        /// Calibration choices read by GetArgStr: createCalFile wins over useCalFile, and neither
        /// has any effect while pathCalFile is blank.
        /// </summary>
        private bool createCalFile = false;
        private bool useCalFile = false;
        private string pathCalFile = string.Empty;
        /// <summary>
        /// Last failure text from ReadSettings, ReadSettingsXML or DoReport; DoReport clears it at
        /// the start of each run.
        /// </summary>
        private string errorMsg = string.Empty;
        // Set by ReadSettingsXML and cleared by ReadSettings: a caller's settings are not replaced
        // by the INI's before a run.
        private bool settingsFromCaller = false;

        /// <summary>
        /// Poll interval for WaitForExit; waitCount is expressed in these units.
        /// </summary>
        private const int WaitTime = 500;           // 500 milliseconds
        private const int defWaitTimeSec = 300;     // Default: 300 seconds

        public static clsConfigReport Instance {
            get {
                return (myself);
            }
        }

        public string[] ReportOptionNames {
            get { return (reportOptionNames); }
        }

        /// <summary>
        /// Returns the array itself, not a copy, so a caller can set option values in place. The
        /// next DoReport sends them only when settingsFromCaller is true, since otherwise
        /// ReadSettings overwrites them first.
        /// </summary>
        public int[] ReportOptionVals {
            get { return (reportOptionVals); }
        }

        public string ExportPath {
            get {
                return (exportPath);
            }
            set {
                exportPath = value;
            }
        }

        public bool CreateCalFile {
            get {
                return (createCalFile);
            }
            set {
                createCalFile = value;
            }
        }

        public bool UseCalFile {
            get {
                return (useCalFile);
            }
            set {
                useCalFile = value;
            }
        }

        public string PathCalFile {
            get {
                return (pathCalFile);
            }
            set {
                pathCalFile = value;
            }
        }

        public string ErrorMsg {
            get { return (errorMsg); }
        }

        // ---------------------------------------
        private clsConfigReport() {
            pluginList = new List<TPlugin>();


        }
        // ---------------------------------------
        public bool ReadSettings() {
            // Loads plugins first so the INI flags can be matched to the current plugin names. On
            // any exception it logs, sets errorMsg and returns false, keeping whatever values were
            // read before the failure.
            bool returnStatus = false;

            try {
                LoadPlugins();

                CIniFile myIniFile = new CIniFile();

                // Each read passes the current value as the default, so a key absent from the INI
                // leaves the field unchanged.
                EnableAutoReport = myIniFile.IniReadBool(sectionName, KeyEnableAutoReport, EnableAutoReport);

                ReportApp = myIniFile.IniReadStr(sectionName, KeyReportApp, ReportApp);

                // Option values default to 0 rather than to the current value, so a missing key
                // turns that option off.
                for (int i = 0; i < reportOptionNames.Length; i++) {
                    reportOptionVals[i] = myIniFile.IniReadInt(sectionName, reportOptionNames[i], 0);
                }
                for (int i = 0; i < pluginList.Count; i++) {
                    int status = myIniFile.IniReadInt(sectionName, pluginList[i].pluginName.ToString(), 0);
                    // Only an INI value of exactly 1 enables a plugin; 0, 2 or a missing key leave
                    // it off.
                    pluginList[i].enabled = (status == 1) ? true : false;
                }

                exportPath = myIniFile.IniReadStr(sectionName, KeyExportPath, exportPath);

                waitTimeSec = myIniFile.IniReadInt(sectionName, KeyTimeOut, waitTimeSec);
                // Recomputed so a changed timeout takes effect: 60 s gives 120 polls of 500 ms.
                waitCount = waitTimeSec * 1000 / WaitTime;

                // Marks the settings as INI-sourced, so DoReport reloads them before each run.
                settingsFromCaller = false;
                returnStatus = true;
            }
            catch (Exception ex) {
                clsLog.ErrorLog(cName, "ReadFileViewInfo: " + ex.Message);
                errorMsg = "ReadFileViewInfo: " + ex.Message;
            }

            return (returnStatus);
        }

        public bool ReadSettingsXML(bool enabled, string reportApp, string exportPath, int waitTime, int[] reportSettings)
        {
            // Takes the settings from the caller instead of the INI. ReportApp is set before
            // LoadPlugins so the plugin list comes from the new application's folder, with every
            // plugin disabled when that file exists. reportSettings needs at least nine entries; a
            // shorter or null array throws inside the loop, which is caught. The method then
            // returns false after the earlier fields have already been replaced, and
            // settingsFromCaller keeps its old value.
            bool returnStatus = false;

            try {
                EnableAutoReport = enabled;

                ReportApp = reportApp;

                // The exportPath parameter hides the field of the same name, so the value is
                // stored through the ExportPath property.
                ExportPath = exportPath;

                waitTimeSec = waitTime;
                waitCount = waitTimeSec * 1000 / WaitTime;

                LoadPlugins();

                for (int i = 0; i < reportOptionNames.Length; i++) {
                    reportOptionVals[i] = reportSettings[i];
                }

                settingsFromCaller = true;
                returnStatus = true;
            }
            catch (Exception ex) {
                clsLog.ErrorLog(cName, "ReadFileViewInfo: " + ex.Message);
                errorMsg = "ReadFileViewInfo: " + ex.Message;
            }

            return (returnStatus);
        }

        // -------------------------------------------
        public bool WriteSettings() {
            // Writes back the same keys ReadSettings reads, with plugin flags as 1 or 0 so they
            // read back as enabled or not. On failure it only logs and returns false, leaving
            // errorMsg untouched.
            bool returnStatus = false;
            try {
                CIniFile myIniFile = new CIniFile();

                myIniFile.IniWriteValue(sectionName, KeyEnableAutoReport, EnableAutoReport.ToString());

                myIniFile.IniWriteValue(sectionName, KeyReportApp, ReportApp);

                for (int i = 0; i < reportOptionNames.Length; i++) {
                    myIniFile.IniWriteValue(sectionName, reportOptionNames[i], reportOptionVals[i].ToString());
                }

                for (int i = 0; i < pluginList.Count; i++) {
                    int status = ((pluginList[i].enabled == true) ? 1 : 0);
                    myIniFile.IniWriteValue(sectionName, pluginList[i].pluginName.ToString(), status.ToString());
                }

                myIniFile.IniWriteValue(sectionName, KeyExportPath, exportPath);

                myIniFile.IniWriteValue(sectionName, KeyTimeOut, waitTimeSec.ToString());


                returnStatus = true;
            }
            catch (Exception ex) {
                clsLog.ErrorLog(cName, "WriteSettings: " + ex.Message);
            }

            return (returnStatus);
        }

        // --------------------------------------------------
        private string GetArgStr(string rawPath, string userid) {
            // Build the argument to pass to AutoDP
            // Note: spaces need to be embedded into quotes, e.g. "path:c:\my path\"
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Each argument is one quoted key:value token followed by a space. For example, with
            // PDF on and the rest off the string starts "data file path:C:\data\run1.raw" "pdf:1"
            // "std peak table:0", then has one token per plugin, an optional calibration token,
            // the export path and the user id.
            sb.Clear();
            sb.Append("\"data file path:" + StripQuotes(rawPath) + "\" ");

            for (int i = 0; i < reportOptionParamNames.Length; i++) {
                sb.Append("\"" + reportOptionParamNames[i] + reportOptionVals[i].ToString() + "\" ");
            }

            for (int i = 0; i < pluginList.Count; i++) {
                int status = ((pluginList[i].enabled == true) ? 1 : 0);
                sb.Append("\"" + pluginList[i].pluginName.ToString() + ":" + status.ToString() + "\" ");
            }


            // A calibration token is added only when a path is set. Creating takes precedence over
            // using, and the existence check applies only to using; a missing ladder file is
            // logged and the run goes ahead without it.
            if (pathCalFile.Trim().Length > 0) {
                if (createCalFile) {
                    sb.Append("\"Export Scal Path:" + StripQuotes(pathCalFile) + "\" ");
                }
                else {
                    if (useCalFile) {
                        if (File.Exists(pathCalFile)) {
                            sb.Append("\"scal path:" + StripQuotes(pathCalFile) + "\" ");
                        }
                        else {
                            clsLog.ErrorLog(cName, "Specified ladder file does not exist");
                        }
                    }
                }
            }
            sb.Append("\"export path:" + StripQuotes(exportPath) + "\" ");
            // StripQuotes passes null through, and concatenating null yields an empty string, so a
            // null user id is sent as userid: with no value.
            sb.Append("\"userid:" + StripQuotes(userid) + "\" ");


            return (sb.ToString());
        }

        // Quotes delimit the arguments, so a value must not contain any
        private static string StripQuotes(string value) {
            return (value == null) ? value : value.Replace("\"", "");
        }
        //-----------------------------------
        private int LoadPlugins() {
            // Rebuilds pluginList only when ReportApp exists; otherwise the previous list is kept.
            // Plugins are the .llb files in an Auto Data Processing folder beside the application,
            // named by file name without extension and all disabled. For C:\PROSize 2.0\Auto Data
            // Processing.exe that folder is C:\PROSize 2.0\Auto Data Processing\. The returned
            // code is always 0.
            int errCode = 0;

            if (File.Exists(ReportApp )) {
                pluginList.Clear();
                string filePath = Path.GetDirectoryName(ReportApp) ;

                string pluginPath = Path.Combine(filePath, ("Auto Data Processing" + Path.DirectorySeparatorChar));

                if (Directory.Exists(pluginPath)) {
                    foreach (string file in Directory.GetFiles(pluginPath, "*.llb")) {
                        TPlugin single = new TPlugin();
                        single.pluginName = System.IO.Path.GetFileNameWithoutExtension(file);
                        single.enabled = false;
                        pluginList.Add(single);
                    }
                }
            }
            return (errCode);
        }
        //-----------------------
        // Run the Report Command
        //
        public bool DoReport(string rawPath, string userid) {
            // Returns true only when the process ran and exited with code 0. A missing
            // application, a caught exception or a non-zero exit gives false, and errorMsg is set
            // for the first two.
            bool returnStatus = false;

            errorMsg = "";
            try {
                if (File.Exists(ReportApp) == true) {
                    // Reloads the INI settings before every run, unless a caller handed them in
                    // through ReadSettingsXML. This replaces in-memory option, plugin and path
                    // values. Either way waitCount is reset so each run gets the full timeout.
                    if (settingsFromCaller)
                        waitCount = waitTimeSec * 1000 / WaitTime;
                    else
                        ReadSettings();


                    System.Diagnostics.Process myProcess = new System.Diagnostics.Process();

                    // Arguments are built after the reload above so they reflect the settings just
                    // read.
                    string args = GetArgStr(rawPath, userid);
                    myProcess.StartInfo.FileName = ReportApp;
                    myProcess.StartInfo.Arguments = args;
                    myProcess.Start();
                    bool appClosed = false;
                    // Each poll that finds the process still running uses up one of waitCount, and
                    // reaching 0 kills the process; 600 polls give about 300 s.
                    do {
                        appClosed = myProcess.WaitForExit(WaitTime);
                        if (appClosed == false) {
                            this.waitCount--;
                            if (waitCount == 0) {
                                appClosed = true;
                                myProcess.Kill();
                                errorMsg = "Auto Data Processing timeout";
                            }
                        }
                        // Processes pending window messages so the calling form stays responsive
                        // while this loop blocks its thread.
                        Application.DoEvents();

                    } while (appClosed == false);

                    // A refresh failure sets errorMsg but does not change the return value, so
                    // errorMsg can be non-empty after a true result.
                    try {
                        if (FormResultsDashboardSingleton.Instance != null) {
                            // Auto-Report: Refresh PROSize Results dashboard so that the results are up to date
                            // in case the operator wants to see them before closing the app.
                            FormResultsDashboardSingleton.Instance.RefreshResults();
                        }
                    }
                    catch {
                        errorMsg = "Auto-Data RefreshResults failed.";
                    }


                    if (myProcess.ExitCode != 0)
                        returnStatus = false;
                    else
                        returnStatus = true;
                }
                else
                    errorMsg = "Auto-Data processing application was not found";
            }
            catch (Exception ex) {
                // Covers failures such as a process that cannot be started; the method then
                // returns false.
                errorMsg = ex.Message;
            }

            return (returnStatus);
        }

        /// <summary>
        /// One plugin entry; its name is the .llb file name and serves both as the INI key and as
        /// the argument key.
        /// </summary>
        [Serializable]
        public class TPlugin {
            public bool enabled { get; set; }

            public string pluginName { get; set; } = string.Empty;
        }

    }
}
