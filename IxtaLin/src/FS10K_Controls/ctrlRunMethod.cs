/*
 * Runs a method's task list one task at a time on a background thread, while a UI timer shows task
 * and method progress, remaining time and each task's own view. StartMethod builds a working copy
 * of the method, prepares the results paths and run info, sums the task times and starts the
 * timer. On each tick while the worker thread is alive, the code refreshes progress and checks the
 * high-voltage supply. Once the worker has ended, the code records the finished task's settings
 * and starts the next task, or closes the run by writing the method file, reporting, copying,
 * emailing and merging. The method, current task, time totals, task index and done flag are
 * static, so the worker thread and every instance share them.
 */
using System;
using System.Collections.Generic;
using IxtaLin.MethodClasses;
using System.Threading;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RALMENEX.Utility;
using ClassLib_Utilities;
using ClassLib_HW;
using ClassLib_AutoDataProcessing;
using System.Linq;


namespace IxtaLin.FS10K_Controls
{
    public partial class ctrlRunMethod : UserControl
    {
        const int MaxPath = 248;
        /// <summary>
        /// StartMethod rejects a results base name whose length plus 8 is over this value, so the
        /// longest accepted DataName is 252 characters.
        /// </summary>
        const int MaxFileName = 260;
        /// <summary>
        /// The running method object. It is null when no run is active, and StartMethod ignores
        /// calls while it is set. The timer tick and the end-of-run steps read it, and it is set
        /// back to null when the run finishes or fails to start.
        /// </summary>
        private static clsMethod method;
        /// <summary>
        /// The task being run and shown. runTaskThread locks and runs this same object, so it must
        /// be assigned before the worker thread is started.
        /// </summary>
        private static ctrlTaskBase task;
        /// <summary>
        /// Total seconds for the whole method. CalcTime sets it only when taskIdx is 0, and the
        /// running tick adds to it whenever the current task's TimeSec changes.
        /// </summary>
        private static int methodSecTot;
        /// <summary>
        /// The current task's TimeSec when it was started. It is used as the task progress base and
        /// to detect later changes in its length.
        /// </summary>
        private static int taskSecTot;
        private static int methodSecRemain;
        /// <summary>
        /// Index of the next task to start. It is incremented right after a task is taken from the
        /// list, so while a task runs it is one past that task's index.
        /// </summary>
        private static int taskIdx;
        /// <summary>
        /// Set by AbortMethod or by the end of the task list. Once it is set, the next tick without
        /// a live worker ends the run instead of starting another task.
        /// </summary>
        private static bool done;
        /// <summary>
        /// Expected wall-clock end of the method. The remaining method time is timeDone minus now,
        /// and it is shifted when a running task's length changes.
        /// </summary>
        private DateTime timeDone;
        /// <summary>
        /// Counts out-of-range voltage or current readings. The ninth counted reading raises the
        /// error. It is reset only by an in-range separation current, by the HV supply not being
        /// enabled, or once the error flag is set.
        /// </summary>
        private int errorCountHV;
        /// <summary>
        /// Once set, further HV checks are skipped and the run ends with status Error.
        /// </summary>
        private bool hvErrorFlag = false;        
        private bool methodAborted = false;
        private int methodID;
        private TRunStatus status = TRunStatus.Ready;

        /// <summary>
        /// Where the method file is written in the results folder. It stays empty for wash, utility
        /// or no-RunPath runs, and the end of the run uses it to decide whether to write results.
        /// </summary>
        private string methodPath = string.Empty;
        /// <summary>
        /// Destination for copying the results folder after the run. It uses the same date folder
        /// and file name as Datapath, under the method's CopyPath.
        /// </summary>
        private string copyPath = string.Empty;
        /// <summary>
        /// Set after the raw results are turned into a database. It is required before
        /// results-database logs are read at the end of the run.
        /// </summary>
        private bool resultsDbCreated;
        /// <summary>
        /// Built at the end of the run to point at the .db3 results file, and passed to
        /// clsResultsDB.getLogs.
        /// </summary>
        private string ConnectionString = "";

        /// <summary>
        /// This first thread object is never started, so IsAlive is false and the first timer tick
        /// goes straight to starting task 0.
        /// </summary>
        private Thread runTask = new Thread(runTaskThread);
        private string errorMsg = string.Empty;
        /// <summary>
        /// Groups of result files that share a MergeID, kept across runs until CheckMergeGroups
        /// merges and removes them.
        /// </summary>
        private List<clsMergeGroup> mergeGroupList = new List<clsMergeGroup>();

        /// <summary>
        /// Ready before a run, Running after a successful StartMethod, and Ready or Error when the
        /// run ends or fails to start.
        /// </summary>
        public TRunStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public string ErrorMsg
        {
            get { return errorMsg; }
        }

        /// <summary>
        /// Static, so any caller can read the task currently loaded by whichever instance is
        /// running.
        /// </summary>
        public static ctrlTaskBase Task
        {
            get { return task; }
        }

        
        public List<clsMergeGroup> MergeGroupList
        {
            get { return mergeGroupList; }
        }


        public ctrlRunMethod()
        {
            InitializeComponent();

            // The field is static, so constructing a control clears the method reference shared
            // with any other instance.
            method = null;
        }

        /// <summary>
        /// Stops the worker thread with Thread.Abort if it is still running. It does not touch
        /// done, the timer or the method state.
        /// </summary>
        public void AbortThread()
        {
            if (runTask.IsAlive)
                runTask.Abort();
        }

        /// <summary>
        /// An access level below 2 disables the expand button. If the task panel is open at that
        /// point, the click handler is called directly to collapse it and update the icon.
        /// </summary>
        private void CheckUserLevel()
        {
            if ((int)CurrentUser._AccessLevel < 2)
                btnMaxMin.Enabled = false;
            else
                btnMaxMin.Enabled = true;
            if(btnMaxMin.Enabled == false && splitContainer1.Panel1Collapsed == false )
            {
                btnMaxMin_Click(null, null);
            }
        }

        /// <summary>
        /// Does nothing while a run is active. Otherwise it builds a new method object of the same
        /// concrete type from mthd, fills RunInfo and the results paths, and starts the status
        /// timer. Any exception leaves status at Error and method null, so the timer is never
        /// started.
        /// </summary>
        public void StartMethod(clsMethod mthd)
        {
            // Assigned before the active-run check, so the log calls below carry this method's ID.
            methodID = mthd.MethodID;
            SetExpandCollapseBtn();
            if (method == null)
            {
                CheckUserLevel();
                done = false;
                try
                {

                    if (mthd.Name == null || mthd.Name.Trim().Length > 0)
                        clsLog.EventLog("Method", "Method: " + mthd.Name + " Started", methodID);

                    // Disposes the previous run's task control before the new run loads its own
                    // tasks.
                    if (task != null && !task.IsDisposed)
                        task.Dispose();

                    task = null;

                    //path for added method file in results folder
                    methodPath = string.Empty;
                    // New resultsDB creation flag
                    resultsDbCreated = false;

                    // Exact type comparison, so any other subclass of clsMethod falls through to a
                    // plain clsMethod.
                    if (mthd.GetType() == typeof(clsMethodSep))
                        method = new clsMethodSep((clsMethodSep)mthd);
                    else if (mthd.GetType() == typeof(clsMethodCond))
                        method = new clsMethodCond((clsMethodCond)mthd);
                    else
                        method = new clsMethod(mthd);

                    // RunInfo is shared run data, so it is cleared before this run's values are
                    // filled in.
                    RunInfo.Clear();
                    // Only a method with a RunPath that is not utility or wash gets results
                    // paths and a methodPath. The end of the run relies on methodPath to
                    // decide whether to write results.
                    if (mthd.MethodType != methodTypes.WASH)
                    {
                        if (mthd.MethodType == methodTypes.UTILITY ||
                            (mthd.RunPath == null) || (mthd.RunPath == string.Empty))
                            labSampleInfo.Text = "Special Method";
                        else
                        {
                            var path = "";
                            var name = "";
                            var strVal = "";


                            RunInfo.RunPath = mthd.RunPath;
                            RunInfo.RunFolderPref = mthd.RunFolder;
                            RunInfo.RunNotes = mthd.RunNotes;
                            RunInfo.MarkerDiluent = mthd.DiluentMarkerLot;
                            RunInfo.LadderLot = mthd.LadderLot;

                            // fileName is the time as HH-mm-ss, prefixed by the trimmed RunFolder
                            // and a space when one is given. Datapath then becomes RunPath, a
                            // "yyyy MM dd" folder and fileName.
                            var fileName = DateTime.Now.ToString("HH-mm-ss");
                            if (mthd.RunFolder.Trim().Length > 0)
                                fileName = mthd.RunFolder.Trim() + " " + fileName;
                            // now is read once so that Datapath, copyPath and DataName all use the
                            // same date.
                            var now = DateTime.Now;

                            RunInfo.Datapath = Path.Combine(mthd.RunPath, now.ToString("yyyy MM dd") + Path.DirectorySeparatorChar + fileName);
                            if (mthd.CopyPath.Trim().Length > 0)
                                copyPath = Path.Combine(mthd.CopyPath, now.ToString("yyyy MM dd") + Path.DirectorySeparatorChar + fileName);
                            //path too long?
                            if (RunInfo.Datapath.Length + 1 > 248)
                            {
                                // errorMsg is set before throwing so callers can read ErrorMsg
                                // after the catch below reports the failure.
                                errorMsg = "Path too long!";
                                clsLog.TxtLog(clsLog.FilePath, "Results path name too long: " + RunInfo.Datapath);
                                throw (new Exception("Results path name too long"));
                            }


                            // Setup Report
                            clsConfigReport.Instance.CreateCalFile = mthd.CreateCalFile;
                            clsConfigReport.Instance.UseCalFile = mthd.UseCalFile;
                            clsConfigReport.Instance.PathCalFile = mthd.PathCalFile;

                            // Replaces characters that are invalid in Windows file names with
                            // underscores, drops dots and adds a trailing space. For example,
                            // "Tray 3/A.1" becomes "Tray 3_A1 ".
                            if (C_Config.bRsltsFileTrayName)
                            {
                                strVal = mthd.TrayName;
                                strVal = strVal.Replace("\\", "_").Trim();
                                strVal = strVal.Replace("/", "_").Trim();
                                strVal = strVal.Replace(":", "_").Trim();
                                strVal = strVal.Replace("\"", "_").Trim();
                                strVal = strVal.Replace("|", "_").Trim();
                                strVal = strVal.Replace("<", "_").Trim();
                                strVal = strVal.Replace(">", "_").Trim();
                                strVal = strVal.Replace("?", "_").Trim();
                                strVal = strVal.Replace("*", "_").Trim();
                                strVal = strVal.Replace(".", "").Trim() + " ";
                            }
                            else
                                strVal = "";

                            // Later code appends "raw" or "db3" directly to DataName to name the
                            // result files.
                            RunInfo.DataName = RALMENEX.Utility.General.GetFileFromDateTime(now, RunInfo.Datapath + Path.DirectorySeparatorChar + strVal, "", "");
                            //can't write with file name too long!
                            if (RunInfo.DataName.Length + 8 > MaxFileName)
                            {
                                errorMsg = "File name too long!";
                                clsLog.TxtLog(clsLog.FilePath, "Results file name too long: " + RunInfo.DataName);
                                throw (new Exception("Results file name too long"));
                            }
                            //store method in results dir
                            methodPath = RunInfo.Datapath + Path.DirectorySeparatorChar + "method.mthd";
                            //store merge info
                            if (mthd.MergeEnable)
                            {
                                if (C_Config.Use21CFR_Part11)
                                {
                                    addToMergeGroup(mthd, RunInfo.DataName + "db3");
                                }
                                else
                                {
                                    addToMergeGroup(mthd, RunInfo.DataName + "raw");
                                }
                            }
                            RunInfo.SetSampInfo(mthd.SampInfo);
                            RunInfo.SelPos = mthd.SelRow;

                            //tray name string
                            path = mthd.TrayName + ", ";
                            name = mthd.SelRow.ToString();
                            var i = name.IndexOf("Tray");
                            if (name.Contains("Tray1"))
                                path = path + "Buffer, " + name.Substring(i + 5, 1);
                            else if (name.Contains("Tray2"))
                                path = path + "Waste, " + name.Substring(i + 5, 1);
                            else if (name.Contains("Tray3"))
                                path = path + "Marker1, " + name.Substring(i + 5, 1);
                            else if (name.Contains("Tray4"))
                                path = path + "Sample tray1, " + name.Substring(i + 5, 1);
                            else if (name.Contains("Tray5"))
                                path = path + "Sample tray2, " + name.Substring(i + 5, 1);
                            else if (name.Contains("Tray6"))
                                path = path + "Sample tray3, " + name.Substring(i + 5, 1);
                            labSampleInfo.Text = path;
                        }
                    }
                    else
                    {
                        labSampleInfo.Text = "Conditioning Method";
                    }
                    // The task panel starts collapsed for every run, and the button icon is
                    // updated to match.
                    splitContainer1.Panel1Collapsed = true;
                    SetExpandCollapseBtn();
                    // Both values are zeroed before CalcTime so that it records the full total.
                    // Task times of 60, 120 and 300 s give methodSecTot = methodSecRemain = 480 s
                    // and timeDone = now + 480 s.
                    methodSecTot = 0;
                    taskIdx = 0;
                    CalcTime();

                    errorMsg = string.Empty;
                    errorCountHV = 0;
                    hvErrorFlag = false;
                    status = TRunStatus.Running;
                    // The timer runs every 500 ms, and its first tick starts the first task.
                    timerStatUpdate.Start();
                }
                catch (Exception except)
                {
                    // The timer is not started, and method is set back to null so that a later
                    // StartMethod is accepted.
                    Status = TRunStatus.Error;

                    MessageBox.Show(except.ToString());
                    clsLog.ErrorLog("Starting method", except.Message, methodID);
                    clsLog.TxtLog(clsLog.FilePath,except.ToString());

                    method = null;
                }
            }
        }

        /// <summary>
        /// Only a MergeID above 0 is merged. The file joins the first group with the same ID at
        /// slot MergeIndex, or else a new group is created that holds a clsMethod built from mthd.
        /// The local done hides the static field of the same name and only ends the search loop.
        /// </summary>
        private void addToMergeGroup(clsMethod mthd, string rawFileName)
        {
            bool done = false;
                    
            if (mthd.MergeID > 0)
            {
                for (int i = 0; i < mergeGroupList.Count && !done; i++)
                {
                    if (mthd.MergeID == mergeGroupList[i].MergeID)
                    {
                        mergeGroupList[i].AddItem( rawFileName, mthd.MergeIndex);
                        done = true;
                    }
                }

                if (!done)
                {
                    clsMergeGroup group = new clsMergeGroup(mthd.MergeID);
                    group.Method = new clsMethod(mthd);
                    group.AddItem( rawFileName, mthd.MergeIndex);
                    mergeGroupList.Add(group);
                }
            }            
        }

        /// <summary>
        /// Each caption or tooltip is replaced only when the language lookup returns a non-empty
        /// text, and the two status labels get ": " added after them.
        /// </summary>
        public void TranslateText()
        {
            string text;

            if ((text = clsLanguage.GetText("Method Summary")) != string.Empty)
                btnMethodView.Text = text;
            if ((text = clsLanguage.GetText("Abort Task")) != string.Empty)
                btnKillTask.Text = text;
            if ((text = clsLanguage.GetText("Abort All")) != string.Empty)
                btnAbortMethod.Text = text;
            if ((text = clsLanguage.GetText("Task status")) != string.Empty)
                label1.Text = text + ": ";
            if ((text = clsLanguage.GetText("Method status")) != string.Empty)
                label2.Text = text + ": ";
            if ((text = clsLanguage.GetText("Time Remain")) != string.Empty)
            {
                label5.Text = text;
                label6.Text = text;
            }

            if ((text = clsLanguage.GetText("View method summary information")) != string.Empty)
                btnMethodView.ToolTipText = text;
            if ((text = clsLanguage.GetText("Abort the current task")) != string.Empty)
                btnKillTask.ToolTipText = text;
            if ((text = clsLanguage.GetText("Abort the method")) != string.Empty)
                btnAbortMethod.ToolTipText = text;
        }

        /// <summary>
        /// Sums TimeSec for the tasks from taskIdx to the end of the list. It gives 0 when method
        /// is null. methodSecTot is replaced only when taskIdx is 0, while the remaining time and
        /// timeDone are always reset from the sum.
        /// </summary>
        private void CalcTime()
        {
            int i;
            int total = 0;

            if (method != null)
            {
                for (i = taskIdx; i < method.Tasks.Count; i++)
                    total += method.Tasks[i].TimeSec;
            }
            if (taskIdx == 0)
                methodSecTot = total;

            methodSecRemain = total;
            timeDone = DateTime.Now.AddSeconds(methodSecRemain);
        }

        /// <summary>
        /// Runs on every tick while a task is running, and only when HV is enabled and no HV error
        /// has been raised yet. It counts set-versus-read voltage differences beyond the tolerance
        /// and, for separation tasks, out-of-range current. With 500 ms ticks, nine counted
        /// readings take about 4.5 s before the run is aborted.
        /// </summary>
        private void errorCheckHV()
        {
            bool hvInterlock = AppInfo.HvSupply.Interlock;
            var hvTolarance = C_Config.hv_Tolarance_V;
            var msg = "";
            var details = "";

            // checking the error flag prevents repeated messages
            if (AppInfo.HvSupply.HVEnable == THVEnables.HV_ENABLED && !hvErrorFlag)
            {
                var datOk = true;

                //dont check hv tollerance under these conditions
                if (task.GetType() == typeof(ctrlTaskSeparation))
                {
                    if (((ctrlTaskSeparation)task).TimeSecRunning < C_Config.hv_CheckTime)
                        datOk = false;
                }
                // Values are in volts and shown divided by 1000. For example, a set value of 15000
                // and a read value of 14000 show as "15.00KV" and "14.00KV". With a tolerance of
                // 500, the 1000 V difference counts as an error reading.
                var doubleSetVoltage = AppInfo.HvSupply.LastVSet;    
                var doubleReadVoltage = AppInfo.HvSupply.LastVRead;

                if (datOk)
                {
                    if (Math.Abs(doubleSetVoltage - doubleReadVoltage) > hvTolarance)
                    {
                        errorCountHV++;
                        if (errorCountHV > 8)
                        {
                            hvErrorFlag = true;
                            msg = "High Voltage Error";
                            details = "Set voltage = " + (doubleSetVoltage / 1000.0).ToString("##0.00") + "KV\n" +
                                      "Actual voltage = " + (doubleReadVoltage / 1000.0).ToString("##0.00") + "KV\n" +
                                      "The run was aborted.";
                        }
                    }
                    //added check this is a separation and sep high voltage is stable
                    else if (task != null && task.GetType() == typeof(ctrlTaskSeparation))
                    {
                        //current check
                        doubleReadVoltage = AppInfo.HvSupply.LastCurrent;
                        // Current is checked only when the set voltage is above 2000 V. A reading
                        // below hv_Min_uA or above hv_Max_uA counts, and an in-range reading
                        // resets the counter.
                        if (doubleSetVoltage > 2000 && (doubleReadVoltage < C_Config.hv_Min_uA || doubleReadVoltage > C_Config.hv_Max_uA))
                        {
                            errorCountHV++;
                            if (errorCountHV > 8)
                            {
                                hvErrorFlag = true;
                                msg = "Current Error";
                                details = "Current = " + doubleReadVoltage.ToString("###0.0") +
                                          "uA, Expected range: " + C_Config.hv_Min_uA.ToString() + " - " +
                                          C_Config.hv_Max_uA.ToString();
                            }
                        }
                        else
                        {
                            errorCountHV = 0;
                        }
                        
                    }
                }

                // An open interlock changes the user message and details. The alert is shown, the
                // method is aborted and the error is logged with new lines turned into commas, and
                // then the instruction box is shown.
                if (hvErrorFlag)
                {
                    if (!hvInterlock)
                    {
                        errorMsg = "Run Aborted, HV interlock opened.";
                        details = "Interlock opened during " + Task.TaskName;
                    }
                    else
                        errorMsg = "Run Aborted, HV Power Supply";

                    new FormAlert().ShowAlert(details, msg);
                    // Sets done and aborts the task. After the worker ends, the next idle tick
                    // closes the run, and hvErrorFlag makes its final status Error.
                    AbortMethod("run error");
                    details = details.Replace("\n", ", ");
                    clsLog.ErrorLog("HV Supply", details, methodID);
                    MessageBox.Show("Please ensure the Fragment Analyzer top lid is closed and that the waste and buffer drawers are both closed while running.\n\nIf the error persists, contact your support representative.",details, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                errorCountHV = 0;
        }

        private void timerStatUpdate_Tick(object sender, EventArgs e)
        {
            lock (method)
            {
                var msg = "";

                // A worker that is not alive means either that no task has started yet or that the
                // last task has returned, so this branch finishes the old task and moves on.
                if (!runTask.IsAlive)
                {
                    if (task != null)
                    {
                        // The finished task's settings are copied into the method before the task
                        // is replaced, so the method file written at the end holds them.
                        UpdateMethod(task);
                        if (task.Snapin != null && !task.Snapin.IsDisposed)
                        {
                            // Stops the task view's timer. A task that uses conditioning solution
                            // also resets the runs-since-conditioning counter and saves the
                            // configuration.
                            task.Snapin.StopTimer();
                            //reset conditioning if conditioning task
                            if (clsConditioningReminder.TaskUsesConditioningSolution(task))
                            {
                                C_Config.NumRunsSinceLastFullConditioning = 0;
                                C_Config.WriteConfiguration();
                            }

                        }
                        // The first task error sets status to Error, shows an alert and aborts the
                        // method, so done stops any further tasks.
                        if (task.ErrorMsg != string.Empty && status != TRunStatus.Error)
                        {
                            errorMsg = "Run Aborted, " + task.ErrorMsg;
                            status = TRunStatus.Error;
                            new FormAlert().ShowAlert(errorMsg, "Run Error: " + task.Name);
                            AbortMethod("run error");
                        }
                    }

                    if (taskIdx < method.Tasks.Count && !done)
                    {
                        if (task != null && !task.IsDisposed)
                            task.Dispose();

                        // Takes the next task, shows its control in the upper panel and labels it
                        // with its methodStep cast to the separation step enumeration.
                        task = method.Tasks[taskIdx];
                        GetTaskControls();
                        var step = (methodStepsSep)task.methodStep;
                        labMethodInfo.Text = step.ToString();
                        taskSecTot = task.TimeSec;
                        // The first task's times were set by CalcTime in StartMethod. Later tasks
                        // recompute from taskIdx before it is talveviod. For task times 60, 120 and
                        // 300 s, starting the second task sums 120 + 300 = 420 s.
                        if (taskIdx > 0)
                            CalcTime();
                        taskIdx++;
                        LoadSnapin();
                        // A Thread cannot be restarted, so each task gets a new thread, and it
                        // runs at Highest priority.
                        runTask = new Thread(runTaskThread);
                        runTask.Priority = ThreadPriority.Highest;
                        runTask.Start();
                    }
                    else
                    {
                        // The run is finished, whether by its last task, a task error or an abort.
                        // Every later step here runs once, on the UI thread, before method is
                        // cleared.
                        done = true;
                        timerStatUpdate.Stop();
                        ClearSnapin();
                        progressMethod.Value = 100;
                        progressTask.Value = 100;
                        labTimeTask.Text = "00:00";
                        labTimeMethod.Text = "00:00";
                        // An empty methodPath marks a wash or utility run, or one with
                        // no RunPath. Nothing is written, reported, copied or emailed for these,
                        // and only the event log entry below is made.
                        if (methodPath != string.Empty)
                        {
                            // The method is written into the results folder. The raw file name is
                            // then checked after pending UI messages are processed.
                            method.Write(methodPath);
                            msg = RunInfo.DataName + "raw";
                            Application.DoEvents();

                            if (msg.Length > 1)
                            {
                                // Only an existing raw file counts a run toward conditioning and
                                // gets a report. In 21 CFR Part 11 mode, the results folder is
                                // converted to a .db3 file, and the report is made from that file
                                // instead.
                                if (File.Exists(msg))
                                {
                                    C_Config.NumRunsSinceLastFullConditioning++;
                                    C_Config.WriteConfiguration();

                                    if (C_Config.Use21CFR_Part11)
                                    {
                                        var Rawfile = RunInfo.DataName + "db3";
                                        msg = Rawfile;
                                        ConnectionString = "DataSource=" + Rawfile + ";Password=DB_PASSWORD_PLACEHOLDER;" + "Version=3";
                                        clsResultsDB.RawtoDB(RunInfo.Datapath);
                                        resultsDbCreated = true;
                                    }

                                    WriteTAutomatedReport(msg);
                                }
                                msg = "";
                            }

                            // Copying needs CopyData and a copyPath of at least 2 non-blank
                            // characters. A failed copy is logged and does not stop the run from
                            // finishing.
                            if (method.CopyData && copyPath != null && copyPath.Trim().Length > 1)
                            {
                                var copy = clsCopyResults.Instance;

                                if (!copy.copyDirectory(RunInfo.Datapath, copyPath))
                                    clsLog.ErrorLog("Copy Results", copy.ErrorMsg, methodID);
                            }

                            //email notification at end of run if server characteristics setup
                            EmailNotification(method);
                        }
                        else
                        {
                            //write results to event log
                            string runresult;
                            // Runs without results only log whether errorMsg was set, and they
                            // send no email.
                            if (errorMsg.Length > 0)
                                runresult = "Run Error ";
                            else
                                runresult = "Run Completed";

                            clsLog.EventLog("Method", "Method: " + runresult, methodID);
                        }

                        // hvErrorFlag forces Error, an Error set by a task is kept, and anything
                        // else becomes Ready.
                        if (hvErrorFlag)
                            status = TRunStatus.Error;
                        else if (status != TRunStatus.Error)
                            status = TRunStatus.Ready;

                        if (C_Config.Use21CFR_Part11)
                        {
                            // Results-database logs are read only for separation methods whose
                            // database was created in this run.
                            if (method.GetType() == typeof(clsMethodSep) && resultsDbCreated)
                                clsResultsDB.getLogs(ConnectionString, methodID);
                        }

                        // Clearing method lets the next StartMethod be accepted.
                        method = null;

                        splitContainer1.Panel1Collapsed = true;
                        SetExpandCollapseBtn();

                        // ClearSnapin removes the picture box along with the task views, so it is
                        // put back when the panel is left empty.
                        if (panel2.Controls.Count == 0)
                            panel2.Controls.Add(pictureBox1);

                        if (task != null && !task.IsDisposed)
                            task.Dispose();

                        Thread.Sleep(1000);

                        // Called without mergeAll, so only groups holding 8 files are merged at
                        // the end of a run.
                        CheckMergeGroups();
                    }

                    GC.Collect();          
                }
                else
                {
                    //task running
                    var diff = task.TimeSec - taskSecTot;
                    if (diff != 0)
                    {
                        taskSecTot = task.TimeSec;
                        timeDone = timeDone.AddSeconds(diff);
                        methodSecTot += diff;
                    }
                    methodSecRemain = (int)(timeDone - DateTime.Now).TotalSeconds;

                    if (task.GetType() == typeof(ctrlTaskSeparation))
                    {
                        AppInfo.HvSupply.ReadCurrent( out double current);
                        AppInfo.HvSupply.ReadVoltage( out double kV);
                        AppInfo.PressTrans.ReadPressure( out double pressure);

                    }

                    errorCheckHV();

                    // The method's remaining time is never shown as less than the current task's
                    // own remaining time.
                    if (methodSecRemain < task.TimeSecRemaining)
                        methodSecRemain = task.TimeSecRemaining;
                    int progressPercent;
                    // Elapsed share of the method total. With a total of 480 and 360 remaining,
                    // the result is (120 * 100) / 480 = 25. The value is clamped to 0 to 100
                    // because the remaining time can exceed the total.
                    if (methodSecTot > 0)
                        progressPercent = ((methodSecTot - methodSecRemain) * 100) / methodSecTot;
                    else
                        progressPercent = 100;
                    if (progressPercent < 0)
                        progressPercent = 0;
                    if (progressPercent > 100)
                        progressPercent = 100;

                    progressMethod.Value = progressPercent;
                    // Formats the time as minutes and two-digit seconds, so 125 s shows as "2:05".
                    if (methodSecRemain > 0)
                        labTimeMethod.Text = (methodSecRemain / 60).ToString("###0") + ":" + (methodSecRemain % 60).ToString("00");
                    else
                        labTimeMethod.Text = "0:00";
                    // Task progress uses the same rule. With taskSecTot 120 and 90 s remaining,
                    // progress is 25.
                    if (taskSecTot > 0)
                        progressPercent = ((taskSecTot - task.TimeSecRemaining) * 100) / taskSecTot;
                    else
                        progressPercent = 100;
                    if (progressPercent < 0)
                        progressPercent = 0;
                    if (progressPercent > 100)
                        progressPercent = 100;
                    progressTask.Value = progressPercent;
                    if (task.TimeSecRemaining > 0)
                        labTimeTask.Text = (task.TimeSecRemaining / 60).ToString("###0") + ":" + (task.TimeSecRemaining % 60).ToString("00");
                    else
                        labTimeTask.Text = "0:00";               
                }
            }
        }

        /// <summary>
        /// Runs only when AppInfo.CapCount is below 96. A group holding exactly 8 files is merged
        /// and removed. With mergeAll, every other group is also removed, and it is merged only if
        /// it has more than one file. Only the last successfully merged file gets a report. The
        /// return value is true if any merge succeeded.
        /// </summary>
        public bool CheckMergeGroups(bool mergeAll = false)
        {
            string mergedFile = "";
            bool newMergedFiles = false;
            
            if (AppInfo.CapCount < 96)
            {
                // The index talvevios only when a group is kept, because RemoveAt shifts the next
                // group into slot i.
                for (int i = 0; i < mergeGroupList.Count; )
                {
                    if (mergeGroupList[i].ItemCount == 8)
                    {
                        if (!mergeGroupList[i].DoMerge())
                            clsLog.ErrorLog("Merge1", mergeGroupList[i].ErrorMsg);
                        else
                        {
                            if (i < mergeGroupList.Count)
                                mergedFile = mergeGroupList[i].MergedFile;
                            newMergedFiles = true;
                        }
                        if (i < mergeGroupList.Count)
                            mergeGroupList.RemoveAt(i);
                    }
                    else if (mergeAll)
                    {
                        if (mergeGroupList[i].ItemCount > 1)
                        {
                            if (!mergeGroupList[i].DoMerge())
                                clsLog.ErrorLog("Merge2", mergeGroupList[i].ErrorMsg);
                            else
                            {
                                if (i < mergeGroupList.Count)
                                    mergedFile = mergeGroupList[i].MergedFile;
                                newMergedFiles = true;
                            }
                        }
                        if (i < mergeGroupList.Count)
                            mergeGroupList.RemoveAt(i);
                    }
                    else
                        i++;
                }

                // A report is made only for a merged file that exists on disk.
                if (mergedFile.Length > 1)
                {
                    if (File.Exists(mergedFile))
                    {
                        WriteTAutomatedReport(mergedFile);
                    }
                    mergedFile = "";
                }
            }
            return newMergedFiles;
        }

        /// <summary>
        /// Does nothing unless the automatic report is enabled and the report application file
        /// exists. The report runs on the UI thread under a marquee wait form, and problems are
        /// logged rather than thrown.
        /// </summary>
        private void WriteTAutomatedReport(string rawFileName)
        {
            FormWaitProgress progForm = null;
            // Specific to 10K device since we don't have to deal with 48k data sets, our single data files are small compared to 48k
            if (clsConfigReport.Instance.EnableAutoReport && 
                (clsConfigReport.Instance.ReportApp.Length > 0) && 
                 File.Exists(clsConfigReport.Instance.ReportApp))
            {
                try
                {
                    //  Delete error file
                    var errorFilepath = Path.Combine(Path.GetDirectoryName(clsConfigReport.Instance.ReportApp), "ReportErrors.txt");
                    if(File.Exists(errorFilepath))
                        File.Delete(errorFilepath);

                    progForm = new FormWaitProgress();
                    progForm.progressBar1.Style = ProgressBarStyle.Marquee;
                    progForm.SetTitle("Please Wait");
                    progForm.SetMessage("Creating results report...");
                    progForm.Show();
                    progForm.Refresh();
                    Application.DoEvents();
                    clsConfigReport.Instance.DoReport(rawFileName, CurrentUser.UserID);

                    if(clsConfigReport.Instance.ErrorMsg.Trim().Length > 0)
                        clsLog.ErrorLog("Automated Report", clsConfigReport.Instance.ErrorMsg.Trim(), methodID);

                    if (!progForm.IsDisposed)
                    {
                        progForm.Close();
                        progForm.Dispose();
                    }
                 
                    // Each line of the error file is joined with ", " after "Report error". For
                    // example, the lines A and B log as "Report error, A, B".
                    if(File.Exists(errorFilepath))
                    {
                        var errorMsg = "Report error";
                        var sr = new StreamReader(errorFilepath);
                        while(!sr.EndOfStream)
                        {
                            errorMsg = errorMsg + ", " + sr.ReadLine();
                        }
                        sr.Close();
                        clsLog.ErrorLog("Automated Report", errorMsg, methodID);
                    }
                       
                }
                catch (Exception e)
                {
                    clsLog.ErrorLog("Automated Report", e.Message, methodID);
                    if (progForm != null && !progForm.IsDisposed)
                    {
                        progForm.Close();
                        progForm.Dispose();
                    }
                }
            }
            else if(!File.Exists(clsConfigReport.Instance.ReportApp))
            {
                clsLog.ErrorLog("Automated Report", "Plugin missing: no report generated", methodID);
            }
        }

        /// <summary>
        /// Only for separation methods, where method is cast to clsMethodSep. It copies the
        /// finished task's gel, injection, pre-run or separation settings into the method by task
        /// type and methodStep. Step 4 is the marker injection and step 6 is the sample injection.
        /// </summary>
        private void UpdateMethod(ctrlTaskBase task)
        {
            if (method.MethodType == methodTypes.SEPARATION)
            {
                if (task.GetType() == typeof(ctrlTaskSyringePump))
                {
                    // The following is a nasty bit of hard coded bio_kit.ini carryover from the cod object  
                    //     Kit.NonDenatGel="W3" 
                    //     Kit.SDSGel="S1" 
                    //     Kit.SDSGel_48="S2" 
                    //     Kit.CGE="C2" 
                    //     Kit.NTCGE="C1" 
                    if (task.methodStep == 1) //first syringe pump is gel
                    {
                        int idx = 0;
                        // Solution 3 maps to gelSelect 1, Solution 4 maps to gelSelect 2, and any
                        // other value maps to 0. GelType stores the raw solution number as text.
                        if (((ctrlTaskSyringePump)task).Solution == 3)   //SDS type is #3 in the list
                            idx = 1;     // bio_kit.ini S2 (SDS 48 capillary)
                        else if (((ctrlTaskSyringePump)task).Solution == 4) //CGE type is #4 in the list
                            idx = 2;    // bio_kit.ini C2 (CGE)
                        ((clsMethodSep)method).gelSelect = idx;
                        method.GelType = ((ctrlTaskSyringePump)task).Solution.ToString();
                    }
                }
                else if (task.GetType() == typeof(ctrlVacInj))
                {
                    var press = ((ctrlVacInj)task).InjPressure;
                    var tm = ((ctrlVacInj)task).InjTime;
                    if (task.methodStep == 4)
                    {
                        ((clsMethodSep)method).marker1Press = press;
                        ((clsMethodSep)method).markerTimeS = tm;
                    }
                    else if (task.methodStep == 6)
                    {
                        ((clsMethodSep)method).samplePress = press;
                        ((clsMethodSep)method).sampleTimeS = tm;
                    }
                }
                else if (task.GetType() == typeof(ctrlTaskInj))
                {
                    var kV = ((ctrlTaskInj)task).InjKV;
                    var tm = ((ctrlTaskInj)task).TimeSec;
                    if (task.methodStep == 4)
                    {
                        ((clsMethodSep)method).markerKV = kV;
                        ((clsMethodSep)method).markerTimeS = tm;
                    }
                    else if (task.methodStep == 6)
                    {
                        ((clsMethodSep)method).sampleKV = kV;
                        ((clsMethodSep)method).sampleTimeS = tm;
                    }
                }
                else if (task.GetType() == typeof(ctrlTaskPrerun))
                {
                    ((clsMethodSep)method).preRunKV = ((ctrlTaskPrerun)task).SepKV;
                    ((clsMethodSep)method).preRunTimeS = ((ctrlTaskPrerun)task).TimeSec;
                }
                else if (task.GetType() == typeof(ctrlTaskSeparation))
                {
                    ((clsMethodSep)method).separationKV = ((ctrlTaskSeparation)task).SepKV;
                    ((clsMethodSep)method).separationTimeS = ((ctrlTaskSeparation)task).TimeSec;
                }
            }
        }

        /// <summary>
        /// Shows the current task as the only control in the upper panel. The splitter is set to
        /// the task's height plus 4, and the width is set to the tool strip width minus 24.
        /// </summary>
        private void GetTaskControls()
        {
            int sd = 0;

            try
            {
                // Controls.Clear only removes the old task control, and the timer tick disposes
                // the old task itself.
                flowLayoutPanel1.Controls.Clear();
                if (task != null)
                {
                    try
                    {
                        var taskCtrl = task;
                        flowLayoutPanel1.Controls.Add(taskCtrl);
                        sd = taskCtrl.Height + 4;
                        try
                        {
                            // SplitContainer throws when the distance breaks its panel minimum
                            // sizes, and that case is ignored so the task is still shown.
                            splitContainer1.SplitterDistance = sd;
                        }
                        catch
                        {
                        }
                        taskCtrl.Width = toolStrip1.Size.Width - 24;
                        taskCtrl.HeaderBackColor = toolStrip1.BackColor;
                        taskCtrl.ControlCancel = false;
                        taskCtrl.ControlResize = false;
                    }
                    catch (Exception e)
                    {
                        // Shows the splitter sizes along with the exception text if configuring
                        // the task control fails.
                        MessageBox.Show("sd = " + sd.ToString()+ "\n" +
                                        "Panel1MinSize = " + splitContainer1.Panel1MinSize + "\n" +
                                        "Panel1 W = " + splitContainer1.Panel1.Width + "\n" +
                                        "Panel1 H = " + splitContainer1.Panel1.Height + "\n" +
                                        "Panel2MinSize = " + splitContainer1.Panel2MinSize + "\n" +
                                        e.ToString() );
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                clsLog.ErrorLog("GetTaskCtrls", e.Message, methodID);
            }
        }


        /// <summary>
        /// Always removes index 0, so each control is detached and disposed until the panel is
        /// empty.
        /// </summary>
        private void ClearTasks()
        {
            while (flowLayoutPanel1.Controls.Count > 0)
            {
                Control c = flowLayoutPanel1.Controls[0];
                flowLayoutPanel1.Controls.Remove(c);
                c.Dispose();
            }
        }

        /// <summary>
        /// Removes every control from panel2, including pictureBox1. The timer is stopped and the
        /// control disposed only for the others, so every control other than pictureBox1 in panel2
        /// must be a BasicControls.
        /// </summary>
        private void ClearSnapin()
        {
            while (panel2.Controls.Count > 0)
            {
                Control c = panel2.Controls[0];
                if (c != pictureBox1)
                {
                    ((BasicControls)c).StopTimer();
                    c.Dispose();
                }
                panel2.Controls.Remove(c);
            }
        }

        /// <summary>
        /// Takes the task's view before clearing the panel. A task without a view leaves the panel
        /// empty, because the picture box is removed too.
        /// </summary>
        private void LoadSnapin()
        {
            BasicControls ctrl = task.Snapin;

            ClearSnapin();

            if (ctrl != null)
            {
                panel2.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
                ctrl.StartTimer();
            }
        }

        private void ctrlRunMethod_Resize(object sender, EventArgs e)
        {
            int i = 0;
            // Every control in panel2 is set 20 pixels narrower than the panel.
            while (panel2.Controls.Count > i)
            {
                panel2.Controls[i].Width = panel2.Width - 20;
                i++;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It holds the lock on the task while Run works, and then
        /// stores pre-run and injection settings in RunInfo. The pre-run time is whole minutes by
        /// integer division, so 150 s gives 2.
        /// </summary>
        static private void runTaskThread()
        {
            lock (task)
            {
                task.Run();
                if (task.GetType() == typeof(ctrlTaskPrerun))
                {
                    RunInfo.PrerunTimeMin = (task.TimeSec / 60);
                    RunInfo.PrerunKV = ((ctrlTaskPrerun)task).SepKV;
                }
                if (task.GetType() == typeof(ctrlTaskInj))
                {
                    RunInfo.InjTimeSec = task.TimeSec;
                    RunInfo.InjKV = ((ctrlTaskInj)task).InjKV;
                }
            }
        }

        /// <summary>
        /// Aborts only the current task. done is not set, so the next idle tick starts the
        /// following task.
        /// </summary>
        private void BtnKillTaskClick(object sender, EventArgs e)
        {
            if (task != null)
            {
                task.AbortTask();
                clsLog.EventLog("Task", task.TaskName + " Aborted by user.", methodID);
            }
        }

        /// <summary>
        /// Asks only while a method and a task are loaded. The prompt uses the translated text when
        /// there is one, and any answer other than Cancel aborts the run.
        /// </summary>
        private void BtnAbortMethodClick(object sender, EventArgs e)
        {
            string msg = "Are you sure you want to cancel this run?";
            if (method != null && task != null)
            {
                string text;
                if ((text = clsLanguage.GetText("Confirm quit run")) != string.Empty)
                    msg = text;
                if (MessageBox.Show(msg, "Confirmation", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                {
                    methodAborted = true;
                    AbortMethod("by user");
                }
            }
        }

        /// <summary>
        /// Aborts the current task and sets done, so the run is closed on the next tick after the
        /// worker ends. The log shows "[No name]" when the method has no name.
        /// </summary>
        public void AbortMethod(string reason)
        {
            string methodName = "[No name]";
            if (task != null)
                task.AbortTask();
            done = true;

            if (method != null)
                if (method.Name != null && method.Name != string.Empty)
                    methodName = method.Name;
            clsLog.EventLog("Method", methodName + " aborted, " + reason, methodID);
        }


        private void btnMaxMin_Click(object sender, EventArgs e)
        {
            // Toggles the task panel and then refreshes the icon and tooltip to match.
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            SetExpandCollapseBtn();
        }

        private void SetExpandCollapseBtn()
        {
            string text;
            if (splitContainer1.Panel1Collapsed)
            {
                btnMaxMin.Image = Properties.Resources._ButtonMax;
                if ((text = clsLanguage.GetText("Expand")) != string.Empty)
                    btnMaxMin.ToolTipText = text;
            }
            else
            {
                btnMaxMin.Image = Properties.Resources._ButtonMin;
                if ((text = clsLanguage.GetText("Collapse")) != string.Empty)
                    btnMaxMin.ToolTipText = text;
            }
        }

        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            int i = 0;
            while (flowLayoutPanel1.Controls.Count > i)
            {
                // Keeps every task control at the tool strip width minus 24, the same width that
                // GetTaskControls sets.
                flowLayoutPanel1.Controls[i].Width = toolStrip1.Size.Width - 24;
                i++;
            }
        }

        private void btnMethodView_Click(object sender, EventArgs e)
        {
            // Opens a viewer on the running method object while a run is active.
            if (method != null)
            {
                var title = String.Format("Type = {0}", method.GetType());
                var form = new FormViewMethod(method);
                form.Show();
            }
        }

        private void ctrlRunMethod_Load(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = true;
            SetExpandCollapseBtn();
        }

        /// <summary>
        /// Logs the run result and emails it. Users with the view flag and an email longer than 1
        /// character always receive it. Users with the user flag receive it only when their ID
        /// matches the current user, compared ignoring case and outer spaces. Mail is sent only
        /// when the host is longer than 1 character, the port is above 0, there is at least one
        /// recipient and the connection test succeeds.
        /// </summary>
        private void EmailNotification(clsMethod mthd)
        {
            DateTime now = DateTime.Now;
            string result = ("");
            string msg = ("Current user: " + CurrentUser.UserName + "\n" +
                         "Device serial number: " + C_Config._DeviceName + "\n" +
                         "Tray name: " + mthd.TrayName + "\n" +
                         "Method: " + mthd.Name + "\n" +
                         "Sample position: " + RunInfo.SelPos + "\n" +
                         "Date time: " + now.ToString("G") + "\n" +
                         "Computer name: " + SystemInformation.ComputerName);

            // A non-empty errorMsg makes the subject "Run Error" and adds the error text.
            // Otherwise the subject is "Run Completed" and the results folder is added.
            if (errorMsg.Length > 0)
            {
                result = ("Run Error");
                msg = msg + "\nThe following error occurred: " + errorMsg;
            }
            else
            {
                result = ("Run Completed");
                msg = msg + "\nResults folder: " + RunInfo.Datapath;
            }
            clsLog.EventLog("Method", "Method: " + mthd.Name + " " + result, methodID);
            List<string> userEmailsList = new List<string>();
            var adapter = new ClassLib_Utilities.SysLogTableAdapters.UsersTableAdapter();
            // The user table is read before the try block, so a failure there is not caught by
            // this method's handler.
            var Users = adapter.GetData();

            var filteredUsers = Users
                .Where(User => ((User).Flags & (int)AccessLevel.ACCESS_VIEW) > 0 ||
                                ((User).Flags &(int) AccessLevel.ACCESS_USER) > 0)
                .ToList();

            try
            {

                if (filteredUsers != null && filteredUsers.Count > 0)
                {
                    for (int j = 0; j < filteredUsers.Count; j++)
                    {
                        if ((filteredUsers[j].Email != null) && ((filteredUsers[j].Email.Trim()).Length > 1))
                        {
                            if ((filteredUsers[j].Flags & (int)AccessLevel.ACCESS_VIEW) > 0)
                                 userEmailsList.Add(filteredUsers[j].Email.Trim());
                            else if((filteredUsers[j].Flags & (int)AccessLevel.ACCESS_USER) > 0 &&
                                    (filteredUsers[j].UserID.Trim().ToUpper() == CurrentUser.UserID.Trim().ToUpper())
                                    )
                                userEmailsList.Add(filteredUsers[j].Email.Trim());
                        }
                    }
                }


                var mailHost = clsEmail.Instance.Host;
                var mailPort = clsEmail.Instance.Port;

                if ((mailHost.Trim()).Length > 1 && mailPort > 0)
                {
                    if (userEmailsList.Count > 0)
                    {
                        if (clsEmail.Instance.TestConnection(mailHost, mailPort))
                        {
                            clsEmail.Instance.SendMsg(userEmailsList, result, msg);
                        }
                    }
                }

            }
            catch (Exception ex2)
            {
                clsLog.ErrorLog("Notifications", " Email notification exception: " + ex2.Message, methodID);
            }

        }
    }
}
