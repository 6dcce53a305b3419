/*
 * Runs the main window's event handlers. These cover the pressure-trend popup on the status bar, a
 * periodic timer that shows waste, maintenance and capillary reminders and drains queued alerts,
 * drag-and-drop onto the method queue panel, and the File, Tools and Help menu commands. Several
 * tool commands build a CONDITIONING clsMethod from task controls, pass it to
 * ctrlRunMethod1.StartMethod and switch tabControl1 to index 1. Hardware-facing commands first
 * check that ctrlRunMethod1 is not Running. The update check starts an async download through
 * DownloadUpdate and polls the downloadComplete flag, which the Completed handler sets, before it
 * unzips and launches the installer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Net;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Microsoft.Win32;


using ClassLib_Utilities;
using ClassLib_AutoDataProcessing;

using System.Security.Cryptography;
using static IxtaLin.Program;

namespace IxtaLin
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// A left click opens the pressure trend popup only when none exists, so repeated clicks
        /// never stack windows. MouseLeave disposes the popup and sets the field to null, and the
        /// next click then builds a new one.
        /// </summary>
        private void _statusLabelPressure_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_frmPressureTrend == null)
                {
                    _frmPressureTrend = new ClassLib_Utilities.FormStatusTrend(TimeSpan);
                    // Finds the label's left edge from the form's X position plus the strip
                    // offset, then adds the width of every status item that comes before the
                    // pressure label.
                    int x = Location.X + statusStrip1.Location.X;
                    for (int i = 0; i < statusStrip1.Items.IndexOf(_statusLabelPressure); i++)
                    {
                        x = x + statusStrip1.Items[i].Width;
                    }
                    // Centres the popup over the label by shifting it left by half the width
                    // difference. For example, a 300-wide popup over a 100-wide label moves 100 to
                    // the left.
                    x = x - (_frmPressureTrend.Width - _statusLabelPressure.Width) / 2;
                    // Sets the popup's Y so that its bottom edge meets the top of the status
                    // strip, placing it just above the label.
                    int y = Location.Y + statusStrip1.Location.Y - _frmPressureTrend.Size.Height;
                    // Negative coordinates are clamped to 0 so the popup cannot start left of or
                    // above the origin. This applies when the label sits near the screen edge.
                    if (x < 0)
                    {
                        x = 0;
                    }
                    if (y < 0)
                    {
                        y = 0;
                    }
                    _frmPressureTrend.Location = new Point(x, y);
                    // ParamName is set before Show so the popup knows which parameter to plot when
                    // it first appears.
                    _frmPressureTrend.ParamName = "Pressure";
                    _frmPressureTrend.Show();
                }

            }
        }

        /// <summary>
        /// Closes and disposes the popup. Setting the field to null is what lets the next MouseDown
        /// create a fresh popup.
        /// </summary>
        private void _statusLabelPressure_MouseLeave(object sender, EventArgs e)
        {
            if (_frmPressureTrend != null)
            {
                _frmPressureTrend.Close();
                _frmPressureTrend.Dispose();
                _frmPressureTrend = null;
            }
        }

        /// <summary>
        /// Reminders run only while the queue is idle. The timer is stopped around them because the
        /// modal message boxes keep the message loop running, and further ticks would otherwise
        /// re-enter and stack more reminders.
        /// </summary>
        private void timerChecks_Tick(object sender, EventArgs e)
        {


            if (!runQueue)
            {
                timerChecks.Stop();

                //NOTIFY_EMPTYWASTEAFTERX
                //check if need to remind user to empty waste
                if (DateTime.Now.Date > C_Config.emptyWaste.Date)
                {
                    // Reaching this point means today's date is later than the date of the last
                    // acknowledged waste reminder. The reminder therefore fires at most once per
                    // calendar day.
                    string msg, msgtitle;

                    // If either localized text is empty, both strings fall back to English, so the
                    // title and the message never mix languages.
                    if ((msg = ClassLib_Utilities.clsLanguage.GetText("Empty Waste Tray")) == String.Empty
                        || (msgtitle = ClassLib_Utilities.clsLanguage.GetText("Reminder")) == String.Empty)
                    {
                        msg = "Please empty the waste tray then press Ok.";
                        msgtitle = "Reminder!";
                    }

                    // The message box is modal, so the new timestamp is written only after the
                    // user presses OK.
                    MessageBox.Show(msg, msgtitle);

                    // Stamps the acknowledgement with the current time and saves it with
                    // WriteEmptyWaste. Until the date changes, the date comparison above then
                    // stays false.
                    C_Config.emptyWaste = DateTime.Now;
                    C_Config.WriteEmptyWaste();
                }

                //NOTIFY_MAINTREMINDER
                //check for maintenance reminder
                System.TimeSpan elapsedSine = DateTime.Now - C_Config.LastMaintReminder;
                // Compares fractional elapsed days with the configured period. For example, with a
                // 30-day period, a reminder last shown 30.5 days ago fires. The timestamp is saved
                // before the reminder is displayed.
                if (elapsedSine.TotalDays >= C_Config.MaintenanceReminderPeriod_Days)
                {
                    C_Config.LastMaintReminder = DateTime.Now;
                    C_Config.WriteConfiguration();

                    DisplayMaintenanceReminder();
                }


                //NOTIFY_CAPREPLACEREMINDER
                //check for capillary reminder            
                capArrayReplacementReminder = clsCapTracker.GetCapillaryReplacementReminder(C_Config.CapSN, clsCapTracker.CapLongevity_days, clsCapTracker.CapLongevity_runs);
                // An empty string from the tracker means no capillary reminder is due. The field
                // is cleared after the message is shown.
                if(capArrayReplacementReminder.Length > 0)
                {
                    MessageBox.Show(capArrayReplacementReminder, "Reminder!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    capArrayReplacementReminder = "";
                }
                // Restarts the timer only after all three reminder checks have finished, including
                // the user's dismissal of any dialogs.
                timerChecks.Start();
            }


            // This block runs on every tick, whether or not the queue is running. It shows one
            // queued alert per tick and then removes index 0, so several queued alerts appear over
            // successive ticks in list order.
            if (clsAlertQueue.Instance.AlertMessages.Count > 0) // display queued alerts that may be coming from another thread
            {
                // Remove message from the queue because we are done with it
                int ndx = 0;
                FormAlert _testResult = new FormAlert();
                _testResult.ShowAlert(clsAlertQueue.Instance.AlertMessages[ndx], "Notification!");
                clsAlertQueue.Instance.AlertMessages.RemoveAt(ndx);
            }

        }

        /// <summary>
        /// Only a dropped ctrlMethod payload is accepted; any other data is ignored. Adding the
        /// control appends it to the end of the queue panel and raises ControlAdded, which runs the
        /// conditioning-reminder check.
        /// </summary>
        private void flowLayoutPanel1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(IxtaLin.MethodClasses.ctrlMethod)))
            {
                IxtaLin.MethodClasses.ctrlMethod m = (IxtaLin.MethodClasses.ctrlMethod)e.Data.GetData(typeof(IxtaLin.MethodClasses.ctrlMethod));
                if (m != null)
                {
                    flowLayoutPanel1.Controls.Add(m);
                }
            }



        }

        /// <summary>
        /// Always allows a Move effect without inspecting the data. Type filtering happens later,
        /// in DragDrop.
        /// </summary>
        private void flowLayoutPanel1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Uses an exact type comparison, so only controls of type ctrlMethod itself are checked.
        /// Any other control, including a subclass, triggers the warning instead.
        /// </summary>
        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control.GetType() == typeof(IxtaLin.MethodClasses.ctrlMethod))
            {
                IxtaLin.MethodClasses.ctrlMethod methodControl = (IxtaLin.MethodClasses.ctrlMethod)e.Control;
                // Passes the new method, the queue panel and the configured run counts to
                // clsConditioningReminder, which decides whether a full conditioning should be
                // recommended.
                if (clsConditioningReminder.ShouldDisplayReminder(methodControl.Method, (System.Windows.Forms.FlowLayoutPanel)sender,
                                                                  C_Config.NumRunsBeforeFullConditioning, C_Config.NumRunsSinceLastFullConditioning))
                {
                    //NOTIFY_FULLCONDREMIND
                    MessageBox.Show("After " + C_Config.NumRunsBeforeFullConditioning + " method runs have completed, a full conditioning is recommended.", "Reminder to Run Capillary Conditioning", MessageBoxButtons.OK);                    
                }
            }
            else
            {
                MessageBox.Show("Non-method control added to the queue!");
            }
        }

        /// <summary>
        /// After the advanced configuration dialog closes, the manual menu items are rebuilt if the
        /// manual path changed. The lot-barcode panel is always re-synced with the current setting.
        /// </summary>
        private void talveVioConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAdvConfig _frmAdvConfig = new FormAdvConfig();
            _frmAdvConfig.ShowDialog();
            if (_frmAdvConfig.userManPathChanged)
            {
                initializeManualItems();
            }
            panel9.Visible = C_Config.EnableLotBarcodes;
        }

        /// <summary>
        /// Saves the sample selector's tab and visual preferences, then pushes the three tray
        /// colours to every queued method. The cast relies on the panel holding only ctrlMethod
        /// controls, as the drop and method-editor paths add them.
        /// </summary>
        private void ctrlSelectSample1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            C_Config.TrayVisualPrefs.TabPreference = ctrlSelectSample1.CurrentTabPreferences;
            C_Config.TrayVisualPrefs = ctrlSelectSample1.CurrentVisualPreferences;
            C_Config.WriteConfiguration();
            foreach (var c in flowLayoutPanel1.Controls)
            {
                ((IxtaLin.MethodClasses.ctrlMethod)c).TraySchemeUpdate(ctrlSelectSample1.CurrentVisualPreferences.CurrentTray1Color, ctrlSelectSample1.CurrentVisualPreferences.CurrentTray2Color, ctrlSelectSample1.CurrentVisualPreferences.CurrentTray3Color);
            }
        }

        #region File menu
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void selectDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void LogOutToolStripMenuItemClick(object sender, EventArgs e)
        {
            LogMeOut();
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClassLib_Utilities.FormChangePassword _frm = new ClassLib_Utilities.FormChangePassword();
            _frm.ShowDialog();
        }

        /// <summary>
        /// Users with an access level above 1 get the full configuration form. Everyone else gets
        /// the user-level form.
        /// </summary>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form _frm;
            if (ClassLib_Utilities.CurrentUser.AccessLevel > 1)
            {
                _frm = new FormConfig();
            }
            else
            {
                _frm = new FormUserConfig();
            } 
            _frm.ShowDialog();
        }


        private void resultsReportSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (new FormReportSettings { DefaultDataPath = C_Config.dataPath }).ShowDialog();
            // Re-reads the configuration after the report settings dialog closes, so any values
            // that dialog saved are picked up in C_Config.
            C_Config.ReadConfiguration(); 
        }

        private void userMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Records the access in the event log before the user maintenance dialog opens.
            clsLog.EventLog("Admin", "User maintenance accessed");
            (new FormUsers { EnableEmail = true }).ShowDialog();
        }

        private void archivePurgeDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ClassLib_Utilities.FormArchive _frm = new ClassLib_Utilities.FormArchive();
            _frm.ShowDialog();
        }

        private void eventReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report form receives the device name and the executing assembly's version
            // string.
            string appVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            EventReportForm frm = new EventReportForm(C_Config._DeviceName, appVer, "Fragment Analyzer");
            frm.ShowDialog(this);
        }

        private void errorReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same device name and assembly version as the event report.
            string appVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();


            ErrorReportForm frm = new ErrorReportForm(C_Config._DeviceName, appVer, "Fragment Analyzer");
            frm.ShowDialog(this);

        }

        #endregion



        #region Tools menu
        /// <summary>
        /// Yes offers a dye fill and then opens the alignment window. No skips the fill and goes
        /// straight to alignment. Cancel does nothing. Cancelling the second prompt skips only the
        /// fill: res stays Yes, so the alignment window still opens.
        /// </summary>
        private void capillaryAlignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msg = "Do you wish to fill the capillaries with dye?";
            string msg2 = "Replace the conditioning solution with the dye solution and press Ok.";
            string msgTitle = "Capillary Alignment Prep";
            // Each localized string replaces its English default only when it is not empty.
            if (AppInfo.UseLanguageText) // See Config files for how Localization text can be loaded from DB
            {
                string msgTmp = clsLanguage.GetText("OA Dye Query");
                if (msgTmp != String.Empty) msg = msgTmp;
                msgTmp = clsLanguage.GetText("OA Replace Solution");
                if (msgTmp != String.Empty) msg2 = msgTmp;
                msgTmp = clsLanguage.GetText("Capillary Align Prep");
                if (msgTmp != String.Empty) msgTitle = msgTmp;
            }
            DialogResult res = DialogResult.Yes;
            if ((res = MessageBox.Show(msg, msgTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) == DialogResult.Yes)
            {
                if (MessageBox.Show(msg2, msgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) // user can cancel here at last safe point
                {

                    // Builds a three-step method. The stage moves to the waste position, the
                    // syringe pump fills using the configured rates, pressure and conditioning
                    // time, and the stage then parks at a storage position.
                    IxtaLin.MethodClasses.clsMethod method = new IxtaLin.MethodClasses.clsMethod(IxtaLin.MethodClasses.methodTypes.CONDITIONING);
                    method.Name = "Dye-fill";
                    var task0 = new IxtaLin.MethodClasses.ctrlTaskStage();
                    task0.SetParams(C_Config.PosWaste);
                    method.Tasks.Add(task0);
                    var task1 = new IxtaLin.MethodClasses.ctrlTaskSyringePump();
                    task1.SetParams(C_Config.emptyResRate, C_Config.fillResRate, C_Config.fillCapRate, C_Config.fillCapPress, C_Config.condTime, 2, false, false);
                    method.Tasks.Add(task1);
                    var task2 = new IxtaLin.MethodClasses.ctrlTaskStage();
                    FS10K_StagePositions seq;
                    // Picks the storage position for the largest capillary count that fits. For
                    // example, 60 capillaries use PosStorage48, and anything below 24 uses
                    // PosStorage12.
                    if (C_Config.numberOfCaps >= 96)
                        seq = C_Config.PosStorage96;
                    else if (C_Config.numberOfCaps >= 48)
                        seq = C_Config.PosStorage48;
                    else if (C_Config.numberOfCaps >= 24)
                        seq = C_Config.PosStorage24;
                    else seq = C_Config.PosStorage12;

                    task2.SetParams(seq);
                    method.Tasks.Add(task2);
                    // Hands the method to the run control, then switches to tab 1 so the user can
                    // watch the prep method run.
                    ctrlRunMethod1.StartMethod(method); // this should cause the run control to take over hardware use and run the method

                    // Change view so that user can see what prep methods are running
                    tabControl1.SelectedIndex = 1;
                }
            }
            // The alignment window opens after both Yes and No. Any exception raised while
            // creating or showing it is discarded, so the handler returns without a message.
            if (res != DialogResult.Cancel)
            {
                try
                {
                    FormCapillaryAlignment frm = new FormCapillaryAlignment();
                    frm.ShowDialog();
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs only when no method is Running. It stops timerUpdate and pumps messages until an
        /// in-progress tick clears timerUpdateBusy, so the test window does not overlap a periodic
        /// update. Afterwards it turns off the HV supply and then restarts the timer.
        /// </summary>
        private void hardwareIOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctrlRunMethod1.Status != FS10K_Controls.TRunStatus.Running)
            {
                timerUpdate.Stop();
                while (timerUpdateBusy)
                {
                    Application.DoEvents();
                }
                FormHardwareTest hardwareIO = new FormHardwareTest();
                hardwareIO.ShowDialog();
                AppInfo.HvSupply.TurnOff();
                timerUpdate.Start();
            }
        }

        private void methodEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The editor opens with an empty string. The method is taken only when the dialog
            // returns OK.
            Form frm = new FormMethodEditor("");
            IxtaLin.MethodClasses.clsMethod method = null;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                method = ((FormMethodEditor)frm).Method;
            }
            if (method != null)
            {
                // Clears the tray name, diluent marker lot and copy path on the new method before
                // it is queued.
                method.TrayName = "";
                method.DiluentMarkerLot = "";
                method.CopyPath = "";
                IxtaLin.MethodClasses.ctrlMethod c = new IxtaLin.MethodClasses.ctrlMethod(method);
                // Adding the control raises ControlAdded and its reminder check. The layout is
                // then refreshed through FormMain_Resize, and the new entry is minimized.
                flowLayoutPanel1.Controls.Add(c);
                FormMain_Resize(sender, null);
                c.MinimizeMe();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when the about form field is null.
            if (abt != null)
            {
                abt.ShowDialog();
            }
        }

        /// <summary>
        /// Builds one message covering four boards in this order: HV, pump, pressure and stage. A
        /// connected board adds its "About" reply with every "*" and "About" removed from the text
        /// so far. A disconnected board adds a "name: connectionTitle" line instead.
        /// </summary>
        private void aboutFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string connectionMsg;
            string connectionTitle = "No connection";
            string sendTitle = "About Firmware";

            // A localized ErrorMsg4 replaces the "No connection" text. The localized menu caption
            // becomes the dialog title with its "&" accelerator marks stripped.
            if (AppInfo.UseLanguageText) // See Config files for how Localization text can be loaded from DB
            {
                connectionMsg = clsLanguage.GetText("ErrorMsg4");
                if (connectionMsg != String.Empty) connectionTitle = connectionMsg;
                connectionMsg = clsLanguage.GetText("About Firmware");
                if (connectionMsg != String.Empty) sendTitle = connectionMsg.Replace("&", "");
            }
            string s = "";
            // Boards are queried only when no method is Running. Otherwise a fixed "not available"
            // text is shown.
            if (ctrlRunMethod1.Status != FS10K_Controls.TRunStatus.Running)
            {
                if (AppInfo.BoardHV != null && AppInfo.BoardHV.Connected)
                {
                    s = s + AppInfo.BoardHV.GetString("About");
                    s = s.Replace("*", "");
                    s = s.Replace("About", "");
                    // The HV board entry is followed by an extra blank line, which separates it
                    // from the other boards' entries.
                    s = s + "\r\n\n";
                }
                else
                {

                    connectionMsg = clsLanguage.GetText("HV board");
                    if (connectionMsg != String.Empty)
                        s = s + connectionMsg + ": " + connectionTitle + "\r\n";
                    else s = s + "HV board: " + connectionTitle + "\r\n";

                }

                if (AppInfo.BoardPump != null && AppInfo.BoardPump.Connected)
                {
                    s = s + AppInfo.BoardPump.GetString("About");
                    s = s.Replace("*", "");
                    s = s.Replace("About", "");
                    s = s + "\r\n";
                }
                else
                {
                    connectionMsg = clsLanguage.GetText("Pump control");
                    if (connectionMsg != String.Empty)
                        s = s + connectionMsg + ": " + connectionTitle + "\r\n";
                    else s = s + "Pump control: " + connectionTitle + "\r\n";
                }

                if (AppInfo.BoardPrs != null && AppInfo.BoardPrs.Connected)
                {
                    s = s + AppInfo.BoardPrs.GetString("About");
                    s = s.Replace("*", "");
                    s = s.Replace("About", "");
                    s = s + "\r\n";
                }
                else
                {
                    connectionMsg = clsLanguage.GetText("Pressure control");
                    if (connectionMsg != String.Empty)
                        s = s + connectionMsg + ": " + connectionTitle + "\r\n";
                    else s = s + "Pressure control: " + connectionTitle + "\r\n";
                }

                if (AppInfo.BoardStage != null && AppInfo.BoardStage.Connected)
                {
                    s = s + AppInfo.BoardStage.GetString("About");
                    s = s.Replace("*", "");
                    s = s.Replace("About", "");
                    s = s + "\r\n";
                }              
                else
                {
                    connectionMsg = clsLanguage.GetText("Stage board");
                    if (connectionMsg != String.Empty)
                        s = s + connectionMsg + ": " + connectionTitle + "\r\n";
                    else s = s + "Stage board: " + connectionTitle + "\r\n";
                }

            }
            else
            {
                connectionMsg = clsLanguage.GetText("Board info not available");
                if (connectionMsg != String.Empty) s = connectionMsg;
                else s = "Board info is not available while running.";
            }

            // If the assembled text is under 2 characters after trimming, the dialog shows only
            // the connection title.
            if (s.Trim().Length < 2)
            {
                s = connectionTitle;
            }

            MessageBox.Show(s, sendTitle);
        }
        private void SolutionLevelsToolStripMenuItemClick(object sender, EventArgs e)
        {
            FormSolutionVol _frmVol = new FormSolutionVol();
            _frmVol.ShowDialog();
        }

        private void fileManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The viewer form is created up front but is used only if the user picks a file.
            FormTalveVioViewRaw _frmViewRaw = new FormTalveVioViewRaw();
            string title = "Open a raw data file";

            if (AppInfo.UseLanguageText) // See Config files for how Localization text can be loaded from DB
            {
                string msgtext = clsLanguage.GetText("Open raw");
                if (msgtext != String.Empty) title = msgtext;
            }
            openFileDialog1.Title = title;
            openFileDialog1.InitialDirectory = AppInfo.DataPath;
            openFileDialog1.CheckFileExists = true;
            // The default extension is db3 when Use21CFR_Part11 is set and raw otherwise. The
            // filter lists both types either way.
            if(C_Config.Use21CFR_Part11)
            {
                openFileDialog1.DefaultExt = "db3";
            }
            else
            {
                openFileDialog1.DefaultExt = "raw";
            }

            openFileDialog1.Filter = "Raw data file(*.raw)(*.db3) |*.raw;*.db3|All files(*.*) |*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                _frmViewRaw.ShowFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Checks that the configured executable exists before launching it. A start failure shows
        /// the file name and the exception message.
        /// </summary>
        private void pROSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(C_Config.proSizePath))
            {
                try
                {
                    Process.Start(C_Config.proSizePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Path.GetFileName(C_Config.proSizePath) + ", " + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("The PROSize application is not in the expected " + "\nlocation: " + C_Config.proSizePath);
            }
        }
        /// <summary>
        /// Runs only when no method is Running. A null task list from FormPrime skips the whole
        /// action. Otherwise each prime task is added in list order to a CONDITIONING method named
        /// "Prime".
        /// </summary>
        private void primeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctrlRunMethod1.Status != FS10K_Controls.TRunStatus.Running)
            {
                IxtaLin.MethodClasses.ctrlTaskPrime task;
                List<IxtaLin.MethodClasses.ctrlTaskPrime> tasks = FormPrime.GetPurgeTask();
                if (tasks != null)
                {
                    IxtaLin.MethodClasses.clsMethod method = new IxtaLin.MethodClasses.clsMethod(IxtaLin.MethodClasses.methodTypes.CONDITIONING);
                    method.Name = "Prime";
                    for (int i = 0; i < tasks.Count; i++)
                    {
                        task = tasks[i];
                        method.Tasks.Add(task);
                    }
                    ctrlRunMethod1.StartMethod(method); // this should cause the run control to take over hardware use and run the method

                    // Change view so that user can see what prep methods are running
                    tabControl1.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Runs only when the queue is idle and no method is Running. The vent and waste valves
        /// open before the modal instructions appear and close when the user presses OK, so they
        /// stay open for the whole manual flush.
        /// </summary>
        private void cleanResVentValveMenuItem_Click(object sender, EventArgs e)
        {
            if (runQueue == false && FS10K_Controls.TRunStatus.Running != ctrlRunMethod1.Status)
            {
                AppInfo.ValveResVent.ValveOpen();
                AppInfo.ValveWaste.ValveOpen();
                StringBuilder text = new StringBuilder();
                text.Append("To clean the reservoir vent valve: \n\n" +
                    "1.   Fill 10 mL syringe with 7 mL of DI Water and attach the syringe to the\n       Reservoir Vent Valve Luer Lock fitting.\n\n" +
                    "2.   Depress the syringe to flush DI Water through the Valve and Reservoir.\n\n" +
                    "3.   Remove the syringe from the Luer Lock fitting and fill syringe with\n       10 mL of air.\n\n" +
                    "4.   Attach the syringe to the Reservoir Vent Valve Luer Lock fitting and\n       depress to flush air through the Valve and Reservoir.\n\n" +
                    "5.   Click \"OK\" and Run a Separation Method."                    
                );

                MessageBox.Show(text.ToString(), "Clean Reservoir Vent Valve");
                AppInfo.ValveResVent.ValveClose();
                AppInfo.ValveWaste.ValveClose();             
            }
        }

        /// <summary>
        /// The shared dashboard instance gets the external application path and refreshes its
        /// results before Show. Activate brings the window to the front if it is already open.
        /// </summary>
        private void resultsDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (FormResultsDashboardSingleton.Instance).ProsizePath = C_Config.proSizePath;
            (FormResultsDashboardSingleton.Instance).RefreshResults();
            (FormResultsDashboardSingleton.Instance).Show();
            (FormResultsDashboardSingleton.Instance).Activate();       
        }
        #endregion

        #region "Help" file openers
        /// <summary>
        /// The clicked menu item's text is used as the file name inside UserManualPath. The handler
        /// checks that the folder exists and is not empty, then that the file exists, and reports a
        /// missing viewer if starting the file fails.
        /// </summary>
        private void userManualMenuItem_Click(object sender, EventArgs e)
        {
            string proceedingpath = C_Config.UserManualPath;
            string MethodManualFullPath = proceedingpath + Path.DirectorySeparatorChar + ((ToolStripItem)sender).Text;

            if (Directory.Exists(C_Config.UserManualPath) && !(Directory.GetFiles(C_Config.UserManualPath).Length == 0))
            {
                if (File.Exists(MethodManualFullPath))
                {
                    try
                    {
                        Process.Start(MethodManualFullPath);
                    }
                    catch
                    {
                        MessageBox.Show("This computer does not have an appropriate viewer for this document '" + ((ToolStripItem)sender).Text + "'.", "User Manual");
                    }
                }
                else
                {
                    MessageBox.Show("File does not exist: " + MethodManualFullPath);
                }
            }
            else
            {
                MessageBox.Show("The path '" + C_Config.UserManualPath + "' contains no user manual files. Please check the path.", "User Manual");
            }
        }

        private void tutorialvideosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Title, filter, start folder and FileName are all reset because openFileDialog1 is
            // shared with the raw-file opener, and values left from an earlier selection would
            // otherwise carry over.
            openFileDialog1.Title = "Select Tutorial Video";
            openFileDialog1.Filter = "Video files(*.mp4;*.avi)|*.mp4;*.avi|All files(*.*)|*.*";
            openFileDialog1.InitialDirectory = C_Config.videosPath;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog1.FileName))
                {
                    try
                    {
                        Process.Start(openFileDialog1.FileName);
                    }
                    catch
                    {
                        MessageBox.Show("This computer does not have an appropriate viewer for this document '" + Path.GetFileName(openFileDialog1.FileName) + "'.");
                    }
                }
            }
        }

        #endregion

        private void textDiluentID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A carriage return or line feed moves focus to panel5, which ends entry in the
            // diluent ID box.
            if ("\r\n".IndexOf(e.KeyChar) >= 0)
            {
                panel5.Focus();
            }
        }

        /// <summary>
        /// versionMatch, userVersion and latestVersion are read here as already-set fields. On Yes,
        /// the update is downloaded into the user's Downloads folder, unzipped by unzip.bat, and
        /// its first extracted file is started before the application exits. Any exception on this
        /// path is shown as a message box.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckForInternetConnection())
            {
                try
                {                   
                    if (versionMatch)
                    {
                        string message = "Software is up to date:\nVersion " + userVersion + ".";
                        string caption = "No update available";
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        string message = "A new version of the Fragment Analyzer software is available.\nWould you like to update to version " + latestVersion + "?";
                        string caption = "Software update available";
                        // Button2 makes No the default answer, so pressing Enter does not start an
                        // update.
                        var result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            FormUpdateStatus frmStatus;
                            frmStatus = new FormUpdateStatus();

                            string downloadsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");

                            DownloadUpdate(ftpUpdateFile, downloadsFolder);

                            frmStatus.AddEvent("Downloading Update ...\n");
                            frmStatus.Show();

                            // Pumps messages until Completed sets downloadComplete. The download's
                            // events are delivered through the UI message loop, so the flag can
                            // only change while this loop is running.
                            while (!downloadComplete)
                            {
                                Application.DoEvents();
                            }

                            frmStatus.AddEvent("Download complete!\n\n");
                            frmStatus.AddEvent("Unzipping folder ...\n");

                            //start the batch file to automatically extract the folder
                            var process = new System.Diagnostics.Process();
                            var startInfo = new System.Diagnostics.ProcessStartInfo();
                            // Passes two quoted arguments: the extraction folder and the zip file.
                            // For example, "...\Downloads\pkg.zip" gives "...\Downloads\pkg" and
                            // "...\Downloads\pkg.zip". The regex removes every ".zip" occurrence,
                            // not only the trailing one.
                            startInfo.Arguments = string.Format("\"{0}\" \"{1}\"", Regex.Replace(Path.Combine(downloadsFolder, ftpUpdateFile), "\\.zip", ""), Path.Combine(downloadsFolder, ftpUpdateFile));
                            startInfo.FileName = Path.Combine(Application.StartupPath, "unzip.bat");
                            startInfo.UseShellExecute = false;
                            startInfo.CreateNoWindow = true;
                            process.StartInfo = startInfo;
                            process.Start();
                            // Waits for the batch file to finish so the extracted folder exists
                            // before it is listed.
                            process.WaitForExit();

                            frmStatus.AddEvent("Shutting down application and beginning installation\n");

                            //start the first file in the unzipped folder
                            var startInfo2 = new System.Diagnostics.ProcessStartInfo();
                            // Starts whichever file Directory.GetFiles returns first in the
                            // extracted folder, then exits the application.
                            string fileName = Directory.GetFiles(Regex.Replace(Path.Combine(downloadsFolder, ftpUpdateFile), "\\.zip", ""))[0];
                            startInfo2.FileName = fileName;
                            Process.Start(startInfo2);
                            Application.Exit();
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
            else
            {
                MessageBox.Show("Not connected to the Internet.\r\nPlease check your Internet connection or try again later.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Starts an asynchronous download of url plus the file name into the same file name under
        /// the target folder. It returns at once; completion is reported only through the Completed
        /// handler.
        /// </summary>
        private void DownloadUpdate(string file, string downloadsFolder)
        {
            //download and save the file to the directory 
            using (var client = new WebClient())
            {
                client.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                client.DownloadProgressChanged +=
                    new DownloadProgressChangedEventHandler(ProgressChanged);
                client.DownloadFileCompleted +=
                    new AsyncCompletedEventHandler(Completed);
                client.DownloadFileAsync(new Uri(url + file),
                    Path.Combine(downloadsFolder, file));
            }
        }

        /// <summary>
        /// Raised on each progress report. It keeps the form disabled and shows the wait cursor
        /// while bytes arrive.
        /// </summary>
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Restores the form and cursor and sets the flag that releases the polling loop in the
        /// update handler.
        /// </summary>
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            downloadComplete = true;
        }

        private void btnConvertToDB3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            
            // The folder browser starts at the "Data" folder next to the executing assembly.
            folderBrowserDialog.SelectedPath = (Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "Data");
            
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Converts the chosen folder's raw data through clsResultsDB. Nothing runs if the
                // dialog is cancelled.
                clsResultsDB.RawtoDB(folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only during explicit disposal, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
