/*
 * Checks solution volumes before methods join the run queue, shows the bottle levels, maps sample
 * rows onto capillary groups and handles the main window's tray, queue, closing and
 * software-update actions. The run links form a pipeline: check the tray name and diluent lot, get
 * a method from a setup dialog, test its solution needs plus the queue's through CheckSolutions,
 * copy it into defSepMethod, fill its samples from sampInfo for curTray, and add it as a minimized
 * ctrlMethod to flowLayoutPanel1. GetRowsPerGroup and GetStartRowIdx set which rows a run takes.
 * State shared with the other part includes curTray, selRow, TrayNames, defSepMethod and the queue
 * volume fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Text;

using System.Text.RegularExpressions;

using AATI.Controls;
using AATI.Utility;

using ClassLib_Utilities;

using IxtaLin.FS10K_Controls;
using IxtaLin.MethodClasses;

namespace IxtaLin
{
    public partial class FormMain : Form
    {
        #region user code

        /// <summary>
        /// Checks the solutions required for the supplied method to determine if the solutions are above
        /// the minimum levels.  It will prompt to refill solvent if insufficient solvent is present.
        /// </summary>
        /// <param name="mthd">Method to ckeck</param>
        /// <param name="mthdCount">Multiple of method volumes.</param>
        private bool CheckSolutions(MethodClasses.clsMethod mthd, int mthdCount)
        {
            bool ok = false;
            bool done = false;
            string msg = "";
            // These locals hide the queue-total fields of the same names, so below the bare names
            // hold the new method's needs and this.qGel1Vol and its kin hold the summed queue.
            int qGel1Vol, qGel2Vol, qCondVol, qWasteVol;


            // The queue totals are summed once, before the loop; only the new method's volumes and
            // the C_Config levels are read again on each pass.
            calcQSolutions();

            // Repeats until the levels suffice (returns true) or the volume dialog is cancelled
            // (returns false).
            while (!done)
            {
                string titleSln = clsLanguage.GetText("Insufficient Solution");
                string sln;
                bool promptSln = false;
                GetMethodVolumes(mthd, out qGel1Vol, out qGel2Vol, out qCondVol, out qWasteVol);

                // A bottle runs short when what is left after the queue and mthdCount runs of this
                // method falls below its minimum; with gel1Vol 20000, queue 3000, method 2500 and
                // mthdCount 2: 20000 - (5000 + 3000) = 12000, then compared with minGel1Vol. A
                // method that needs none of a solution skips its test.
                if ((qGel1Vol != 0) && ((C_Config.gel1Vol - ((qGel1Vol * mthdCount) + this.qGel1Vol)) < C_Config.minGel1Vol))
                {
                    promptSln = true;
                    msg = "Insufficient solution, Gel1";
                    sln = clsLanguage.GetText("Gel1");
                    if ((titleSln != string.Empty) && (sln != string.Empty))
                    {
                        msg = titleSln + ", " + sln;
                    }
                }
                if ((qGel2Vol != 0) && ((C_Config.gel2Vol - ((qGel2Vol * mthdCount) + this.qGel2Vol)) < C_Config.minGel2Vol))
                {
                    promptSln = true;
                    msg = "Insufficient solution, Gel2";
                    sln = clsLanguage.GetText("Gel2");
                    if ((titleSln != string.Empty) && (sln != string.Empty))
                    {
                        msg = titleSln + ", " + sln;
                    }
                }
                if ((qCondVol != 0) && ((C_Config.condVol - ((qCondVol * mthdCount) + this.qCondVol)) < C_Config.minCondVol))
                {
                    promptSln = true;
                    msg = "Insufficient solution, Conditioning";
                    sln = clsLanguage.GetText("Conditioning");
                    if ((titleSln != string.Empty) && (sln != string.Empty))
                    {
                        msg = titleSln + ", " + sln;
                    }
                }
                // Waste is added, not taken away, since runs fill the container; it must stay at
                // or below maxWasteVol.
                if ((qWasteVol != 0) && ((C_Config.wasteVol + ((qWasteVol * mthdCount) + this.qWasteVol)) > C_Config.maxWasteVol))
                {
                    promptSln = true;
                    msg = "Waste container needs to be emptied.";
                    sln = clsLanguage.GetText("Waste Full");
                    if (sln != string.Empty)
                    {
                        msg = sln;
                    }
                }

                // When more than one check fails, each later check overwrites msg, so only the
                // last shortage found is named.
                if (promptSln)
                {
                    FormSolutionVol qVol = new FormSolutionVol();

                    System.Windows.Forms.MessageBox.Show(msg, "Fragment Analyzer",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Anything but Cancel goes round the loop again and repeats all four checks.
                    if (qVol.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        done = true;
                    }
                }
                else
                {
                    ok = true;
                    done = true;
                }
            }

            return ok;
        }

        /// <summary>
        /// Determines the volumes of different solutions that would be required to execute the supplied method.
        /// </summary>
        private void GetMethodVolumes(MethodClasses.clsMethod mthd, out int gel1, out int gel2, out int cond,
            out int waste)
        {
            int rsvVolume;
            int srngVolume;

            int rInsert;
            const int r96VialLift = 6000;
            const int r48VialLift = 5000;

            int sInsert;

            // Zero volumes are returned for a null method, a method with no tasks or tasks of
            // other types.
            gel1 = gel2 = cond = waste = 0;

            // The defaults hold for 12 capillaries and any count not listed below; 96 and 48 use
            // larger vial lift and insert volumes, while 24 changes only the reservoir volume.
            rsvVolume = C_Config._RsvVol12;
            rInsert = 2100;
            sInsert = 1000;
            if (C_Config.numberOfCaps == 96)
            {
                rsvVolume = C_Config._RsvVolume;
                rInsert = r96VialLift;
                sInsert = 2000;
            }
            else if (C_Config.numberOfCaps == 48)
            {
                rsvVolume = C_Config._RsvVol48;
                rInsert = r48VialLift;
                sInsert = 2000;
            }
            else if (C_Config.numberOfCaps == 24)
            {
                rsvVolume = C_Config._RsvVol24;
            }
            srngVolume = C_Config.srngVolume;

            if ((mthd != null) && (mthd.Tasks != null))
            {
                for (int i = 0; i < mthd.Tasks.Count; i++)
                {
                    int vol = 0;
                    int soln = 0;

                    MethodClasses.ctrlTaskBase task = mthd.Tasks[i];

                    // The exact-type test means a subclass of these task types adds nothing to the
                    // volumes.
                    if (task.GetType() == typeof(MethodClasses.ctrlTaskPrime))
                    {
                        soln = ((MethodClasses.ctrlTaskPrime)task).Solution;

                        // A prime pushes Cycles syringe volumes, and all of it is counted as waste
                        // as well as drawn from its solution.
                        vol = ((MethodClasses.ctrlTaskPrime)task).Cycles * srngVolume;
                        waste += vol;
                    }
                    else if (task.GetType() == typeof(MethodClasses.ctrlTaskSyringePump))
                    {
                        soln = ((MethodClasses.ctrlTaskSyringePump)task).Solution;

                        // SkipEmpty draws only the insert volume; otherwise the reservoir is
                        // emptied into waste and refilled, so the reservoir volume counts on both
                        // sides.
                        if (((MethodClasses.ctrlTaskSyringePump)task).SkipEmpty)
                        {
                            vol = rInsert;
                        }
                        else
                        {
                            vol = rsvVolume + rInsert;
                            waste += rsvVolume;
                        }
                        if (C_Config.dumpToWaste)
                        {
                            vol += sInsert;
                            waste += sInsert;
                        }
                        // For FillCapTime 6: 6 % 4 = 2, minus 1 gives 1, so one more rInsert is
                        // added.
                        if (((MethodClasses.ctrlTaskSyringePump)task).FillCapTime > 4)
                        {
                            vol += (rInsert * ((((MethodClasses.ctrlTaskSyringePump)task).FillCapTime % 4) - 1));
                        }
                    }
                    // Solution 3 counts as Gel1, 4 as Gel2 and 2 as Conditioning; any other
                    // solution adds only to waste.
                    if (vol > 0)
                    {
                        if (soln == 3)
                        {
                            gel1 += vol;
                        }
                        else if (soln == 4)
                        {
                            gel2 += vol;
                        }
                        else if (soln == 2)
                        {
                            cond += vol;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sizes and volumes are divided by 1000 to give the whole mL the labels show,
        /// truncated, so 1999 shows as 1.
        /// </summary>
        private void ShowLevels()
        {
            TankLevel(tankCond, labCond, 0, C_Config.condSz / 1000, C_Config.condVol / 1000);

            TankLevel(tankGel1, labGel1, 0, C_Config.gel1Sz / 1000, C_Config.gel1Vol / 1000);

            TankLevel(tankGel2, labGel2, 0, C_Config.gel2Sz / 1000, C_Config.gel2Vol / 1000);

            TankLevel(tankWaste, labWaste1, 0, C_Config.wasteSz / 1000, C_Config.wasteVol / 1000);
        }

        private void TankLevel(NationalInstruments.UI.WindowsForms.Tank tank, Label lab, int emptyCnt, int fullCnt,
            int volume)
        {
            int vol = volume;

            // The label shows the volume as given, while the tank's needle is clamped into its
            // range, so an overfull or negative reading still appears in the text.
            lab.Text = (vol).ToString() + " mL";
            tank.Range = new NationalInstruments.UI.Range(emptyCnt, fullCnt);
            if (vol < (int)tank.Range.Minimum)
                vol = (int)tank.Range.Minimum;
            if (vol > (int)tank.Range.Maximum)
                vol = (int)tank.Range.Maximum;

            tank.Value = vol;
        }

        /// <summary>
        /// Takes a 1-based row, clears all eight row marks and marks every row of that row's
        /// capillary group; with 24 capillaries (2 rows a group) row 3 marks indexes 2 and 3, rows
        /// C and D.
        /// </summary>
        private void HighliteRows(int row)
        {
            int startIdx = GetStartRowIdx(row);
            int rowsPerGroup = GetRowsPerGroup();

            for (int i = 0; i < 8; i++)
            {
                ctrlSelectSample1.SelectedRows[i] = false;
            }
            for (int i = 0; i < rowsPerGroup; i++)
            {
                int idx = startIdx + i;
                if (idx >= 0)
                {
                    ctrlSelectSample1.SelectedRows[idx] = true;
                }
            }
            ctrlSelectSample1.SelectRow((short)row);
        }

        /// <summary>
        /// Returns the 0-based index of the first row in the group holding the 1-based row; with 48
        /// capillaries, row 7 gives (6 / 4) * 4 = 4, row E.
        /// </summary>
        private int GetStartRowIdx(int row)
        {
            int rowsPerGroup = GetRowsPerGroup();
            int rowGroup = (row - 1) / rowsPerGroup;
            return rowsPerGroup * rowGroup;
        }

        /// <summary>
        /// Rows a run takes: 12 capillaries fill one row, 24 two, 48 four; 96 and any other count
        /// take all eight.
        /// </summary>
        private int GetRowsPerGroup()
        {
            int rowsPerGroup = 8;

            if (AppInfo.CapCount == 12)
            {
                rowsPerGroup = 1;
            }
            else if (AppInfo.CapCount == 24)
            {
                rowsPerGroup = 2;
            }
            else if (AppInfo.CapCount == 48)
            {
                rowsPerGroup = 4;
            }

            return rowsPerGroup;
        }

        /// <summary>
        /// Pastes tab-separated clipboard text into the sample grid from the current cell on, one
        /// text line a grid row, one tab field a column.
        /// </summary>
        private void PasteClipboard()
        {
            try
            {
                // Windows line ends are folded to \n first so no stray \r is left at the end of a
                // cell.
                string[] lines = Clipboard.GetText().Replace("\r\n", "\n").Split('\n');
                int failed = 0;

                // start row, column
                int row = this.dataGridSamples.CurrentCell.RowIndex;
                int col = this.dataGridSamples.CurrentCell.ColumnIndex;

                foreach (string line in lines)
                {
                    // Pasting stops at the first empty line, which includes the empty piece a
                    // trailing newline leaves, or at the grid's last row; fields past the last
                    // column are dropped.
                    if (row >= this.dataGridSamples.RowCount || line.Length <= 0)
                    {
                        break;
                    }

                    string[] cells = line.Split("\t".ToCharArray());

                    for (int cell = 0; cell < cells.GetLength(0); ++cell)
                    {
                        if (((col + cell)) >= this.dataGridSamples.ColumnCount)
                        {
                            break;
                        }

                        DataGridViewCell wCell = this.dataGridSamples[(col + cell), row];

                        // Read-only cells are counted and skipped, and later fields still go to
                        // the columns after them.
                        if (wCell.ReadOnly)
                        {
                            failed++;
                            continue;
                        }

                        // Only changed cells are written, converted to the column's value type and
                        // tinted so the user sees what the paste altered.
                        if (Convert.ToString(wCell.Value) != cells[cell])
                        {
                            wCell.Value = Convert.ChangeType(cells[cell], wCell.ValueType);
                            wCell.Style.BackColor = System.Drawing.Color.Tomato;
                        }
                    }

                    row++;

                    // The running failure count is shown after every line once any cell has
                    // failed.
                    if (failed > 0)
                    {
                        MessageBox.Show(string.Format("{0} updates failed due to read only column setting", failed));
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("The data you pasted is in the wrong format for the cell");
            }
        }

        /// <summary>
        /// Rebuilds the user manual menu from the file names in the manual folder; with no folder
        /// the menu stays empty.
        /// </summary>
        public void initializeManualItems()
        {
            int index;

            usersManualToolStripMenuItem.DropDownItems.Clear();

            if (Directory.Exists(C_Config.UserManualPath))
            {
                string[] files = Directory.GetFiles(C_Config.UserManualPath, "*");
                Array.Sort(files, new AlphanumComparatorFast());
                index = 0;

                foreach (string file in files)
                {
                    int appendix_Idx = usersManualToolStripMenuItem.DropDownItems.Count;
                    String sName = Path.GetFileName(file);
                    ToolStripItem tsItem = new ToolStripMenuItem();
                    tsItem.Text = sName;
                    tsItem.Name = sName;
                    tsItem.Click += new System.EventHandler(userManualMenuItem_Click);
                    // Names starting with "Appendix" are added at the end, while the others go in
                    // at a counter that only they advance, so all non-appendix files come first,
                    // in sorted order, followed by the appendices.
                    if (tsItem.Text.StartsWith("Appendix"))
                    {
                        usersManualToolStripMenuItem.DropDownItems.Insert(appendix_Idx, tsItem);
                    }
                    else
                    {
                        usersManualToolStripMenuItem.DropDownItems.Insert(index, tsItem);
                        index = index + 1;
                    }
                }
            }           
        }

        /// <summary>
        /// Shows the maintenance reminder file when it exists, or the built-in list when it
        /// doesn't.
        /// </summary>
        private void DisplayMaintenanceReminder()
        {
            string message = "";
            StringBuilder sb = new StringBuilder();
            ClassLib_Utilities.FormShowRTF frm = new ClassLib_Utilities.FormShowRTF();

            if (File.Exists(AppInfo.MaintReminderPath))
            {
                frm.ShowFile(AppInfo.MaintReminderPath, "Monthly Maintenance Reminder!");
            }
            else
            {
                sb.Append("1. Replace the Buffer and Waste Plates with new ones.\n");
                sb.Append("2. Replace the Capillary Storage Solution and plate.*\n");
                sb.Append("\t*More frequent replacement (i.e. every 1-2 weeks) may be required\n");
                sb.Append("\t in low humidity or warmer laboratory environments.\n");
                sb.Append("3. Replace the Gel and Conditioning Solution Bottles with new ones.\n");
                sb.Append("4. Inspect the Capillary Array Vent Valve for dried Gel, clean if necessary.\n");
                sb.Append("5. Perform a NaOH flush as outlined in Method C of Appendix G to ensure best separation.\n");

                message = sb.ToString();
                frm.ShowMessage(message, "Monthly Maintenance Reminder!");
            }

            frm.Dispose();
        }

        
        /// <summary>
        /// It the Tray Name is empty and is required or if the 
        /// tray name does not match the required mask,
        /// returns false, otherwise returns true.
        /// </summary>
        private bool CheckTrayName()
        {
            bool match = false;

            string trayName = ctrlSelectSample1.TrayName.Trim();
            // An empty name passes when a tray name is not required, before any mask or length
            // rule is tried.
            if ((!clsLotNumMask.Instance.TrayNameReq) && (trayName.Length < 1))
            {
                return true;
            }

            // With masks set, matching any one of them passes; with none, only the minimum length
            // is checked.
            if (clsLotNumMask.Instance.TrayNameMasks.Count > 0)
            {
                for (int i = 0; (i < clsLotNumMask.Instance.TrayNameMasks.Count) && (!match); i++)
                {
                    match = clsSimpleMaskCheck.Check(trayName, clsLotNumMask.Instance.TrayNameMasks[i]);
                }
            }
            else
            {
                match = trayName.Length >= clsLotNumMask.Instance.TrayNameMinLen;
            }

            return match;
        }

        /// <summary>
        /// It the Diluent Lot Number is empty and is required or if the 
        /// lot number does not match the required mask,
        /// returns false, otherwise returns true.
        /// </summary>
        private bool CheckDiluentLotNum()
        {
            bool match = false;

            // Lot numbers are checked only when lot barcodes are on; otherwise every lot passes,
            // empty ones too.
            if (C_Config.EnableLotBarcodes)
            {
                string dilLot = textDiluentID.Text.Trim();
                if ((!clsLotNumMask.Instance.DiluentLotReq) && (dilLot.Length < 1))
                {
                    return true;
                }

                if (clsLotNumMask.Instance.LotNumMasks.Count > 0)
                {
                    for (int i = 0; (i < clsLotNumMask.Instance.LotNumMasks.Count) && (!match); i++)
                    {
                        match = clsSimpleMaskCheck.Check(dilLot, clsLotNumMask.Instance.LotNumMasks[i]);
                    }
                }
                else
                {
                    match = dilLot.Length >= clsLotNumMask.Instance.LotNumMinLen;
                }
            }
            else
            {
                match = true;
            }

            return match;
        }

        /// <summary>
        /// Reports a connection when a stream to connectionCheckUrl opens; any exception, of
        /// whatever kind, gives false.
        /// </summary>
        private bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead(connectionCheckUrl))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads Version.ini from the update address and sets versionMatch to false only when the
        /// published version is newer than the running one; it returns versionMatch unchanged when
        /// there is no connection or the check fails.
        /// </summary>
        private bool CheckVersions()
        {
            if (CheckForInternetConnection())
            {
                try
                {
                    List<string> lines = new List<string>();

                    using (WebClient request = new WebClient())
                    {
                        request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                        // url is used as a prefix, so it needs its trailing separator for the file
                        // name to join onto it.
                        StreamReader sr = new StreamReader(new MemoryStream(request.DownloadData(url + "Version.ini")));


                        while (!sr.EndOfStream)
                        {
                            lines.Add(sr.ReadLine());
                        }
                    }
                    bool found = false;
                    // Keys are read only after a line holding "Fragment Analyzer"; from there the
                    // first lines holding "Version" and "Name" give latestVersion and
                    // ftpUpdateFile, and the loop ends once both are found.
                    foreach (string line in lines)
                    {
                        if (found && latestVersion != null && ftpUpdateFile != null) { break; }

                        if (found)
                        {
                            if (Regex.IsMatch(line, "Version"))
                            {
                                // Takes the text between the first and second '=', trimmed.
                                latestVersion = Regex.Split(line, "=")[1].Trim();
                            }

                            if (Regex.IsMatch(line, "Name"))
                            {
                                ftpUpdateFile = Regex.Split(line, "=")[1].Trim();
                            }
                        }

                        if (Regex.IsMatch(line, "Fragment Analyzer"))
                        {
                            found = true;
                        }
                    }

                    if (latestVersion != null)
                    {
                        string[] currentNumbers = Regex.Split(latestVersion, "\\.");
                        string[] userNumbers = Regex.Split(userVersion, "\\.");

                        for (int i = 0; i < currentNumbers.Length; i++)
                        {
                            int current = int.Parse(currentNumbers[i]);
                            int user = int.Parse(userNumbers[i]);

                            // Setting i to the length ends the loop at the first difference.
                            if (current < user)
                            {
                                versionMatch = true;
                                i = currentNumbers.Length;
                            }
                            else if (current > user)
                            {
                                versionMatch = false;
                                i = currentNumbers.Length;
                            }
                            else
                            {
                                versionMatch = true;
                            }

                        }

                        // When up to date, updateCount is reset to 0 and the configuration is
                        // saved.
                        if (versionMatch == true)
                        {
                            C_Config.updateCount = 0;
                            C_Config.WriteConfiguration();
                        }
                    }
                    else
                    {
                        versionMatch = true;
                    }
                }
                catch (Exception ex)
                {
                    // Download, parse and index errors all end here; versionMatch keeps its
                    // earlier value, true at start.
                    ClassLib_Utilities.clsLog.ErrorLog("Check Update", "Failed to compare software versions: " + ex);
                }
            }

            return versionMatch;
        }

        /// <summary>
        /// Prepares the window once its controls exist: access level, timers, capillary array
        /// label, report settings, the first tray selection, layout and levels.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            clsScreenSaver.Disable();
            SetAccessLevel();
            timerIdle.Enabled = true;
            timerUpdate.Enabled = true;
            SetDispCapArray();
            ClassLib_AutoDataProcessing.clsConfigReport.Instance.ReportApp = C_Config.reportApp;
            ClassLib_AutoDataProcessing.clsConfigReport.Instance.EnableAutoReport = C_Config.reportingEnabled;

            ctrlSelectSample1.SetTrayCount(AppInfo.NumSampTrays);
            // Tray 1, vial 1 is selected and both selection handlers are called directly, so the
            // tray and sample state is filled before the user picks anything.
            ctrlSelectSample1.Select(1, 1);
            ctrlSelectSample1.btnTrayVial.Visible = false;
            ctrlSelectSample1_TraySelected(sender, e);
            ctrlSelectSample1_SampleSelected(sender, e);

            FormMain_Resize(sender, e);
            ShowLevels();
            panel9.Visible = C_Config.EnableLotBarcodes;
        }

        /// <summary>
        /// Asks before closing only while a method runs and no user is logged out; after a Yes it
        /// clears the queue, aborts the method and waits for it to stop.
        /// </summary>
        private void FormMainFormClosing(object sender, FormClosingEventArgs e)
        {
            string text;
            string caption = "Confirm exit";
            string message = "Methods are running, are you sure you want to exit?";

            // Translated texts are used only when language text is on and a translation exists;
            // otherwise the English defaults stay.
            if (AppInfo.UseLanguageText)
            {
                if ((text = clsLanguage.GetText("Confirm exit")) != string.Empty)
                {
                    caption = text;
                }
                if ((text = clsLanguage.GetText("Confirm exit msg")) != string.Empty)
                {
                    message = text;
                }
            }

            // While logged out, a running method gives no prompt and no wait, and the window
            // closes.
            if ((ctrlRunMethod1.Status == TRunStatus.Running) && (!loggedOut))
            {
                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                BtnClearQueueClick(this, null);
                ctrlRunMethod1.AbortMethod("by user");

                // The wait lasts at most 500 polls of 100 ms, about 50 s, and the progress bar
                // moves one step a poll.
                int waitCount = 500;
                ClassLib_Utilities.FormWaitProgress frmWait = new ClassLib_Utilities.FormWaitProgress();

                if ((text = clsLanguage.GetText("Closing")) != string.Empty)
                {
                    frmWait.SetTitle(text);
                }
                else
                {
                    frmWait.SetTitle("Closing");
                }
                if ((text = clsLanguage.GetText("ClosingMsg")) != string.Empty)
                {
                    frmWait.SetMessage(text);
                }
                else
                {
                    frmWait.SetMessage("Please wait while shutting down the running method.");
                }

                frmWait.progressBar1.Maximum = waitCount;
                frmWait.progressBar1.Value = 0;
                frmWait.Show(this);

                // DoEvents keeps the wait window and the run's status updates working while this
                // handler blocks the window's thread.
                while ((ctrlRunMethod1.Status == TRunStatus.Running) && (waitCount-- > 0))
                {
                    frmWait.progressBar1.Value++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                    // Closing the wait window cancels the close and ends the wait.
                    if (frmWait.IsDisposed || !frmWait.Visible)
                    {
                        e.Cancel = true;
                        waitCount = 0;
                    }
                }

                if (!frmWait.IsDisposed)
                {
                    frmWait.Dispose();
                }

                // If the method still runs after the full wait, its thread is stopped and the
                // screen saver, turned off at load, is turned back on.
                if ((!e.Cancel) && (ctrlRunMethod1.Status == TRunStatus.Running))
                {
                    ctrlRunMethod1.AbortThread();
                    clsScreenSaver.Enable();
                }
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Errors from PressTrans.Cleanup are ignored so the volumes and parameters are still
            // written.
            try
            {
                AppInfo.PressTrans.Cleanup();
            }
            catch
            {
            }

            Thread.Sleep(100);
            // Volumes and parameters are saved before AppInfo.Cleanup, which comes last.
            C_Config.WriteVolumes();
            ConfigTable.WriteParams();
            AppInfo.Cleanup();
        }

        /// <summary>
        /// Fits each queued method to the toolbar's width and sizes the levels box to the panel's
        /// free height.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                flowLayoutPanel1.Controls[i].Width = toolStrip3.Size.Width - 24;
            }

            // Below 265 px the levels box is hidden; above, it gets the panel height less 148, at
            // most 240: 300 gives 152, 400 gives 240.
            if (panel5.Height < 265)
            {
                GBoxLevels.Visible = false;
            }
            else
            {
                GBoxLevels.Visible = true;
                int levelsHeight = panel5.Height - 148;
                if (levelsHeight > 240)
                {
                    levelsHeight = 240;
                }
                GBoxLevels.Height = levelsHeight;
            }
        }

        /// <summary>
        /// Opens the last separation method when one is recorded, else the default file.
        /// </summary>
        private void linkEditSep1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string methodFile;

            if (C_Config.lastSepMethod != null)
            {
                methodFile = C_Config.lastSepMethod;
            }
            else
            {
                methodFile = defSepMethodFile;
            }

            // ViewMethodOnly, set by SetAccessLevel for levels below 2, swaps the modal editor for
            // a modeless viewer.
            if (!AppInfo.ViewMethodOnly)
            {
                FormEditSep frmEdit = new FormEditSep(methodFile);
                frmEdit.ShowDialog();
            }
            else
            {
                FormViewMethod frmView = new FormViewMethod(methodFile);
                frmView.Show();
            }
        }

        private void linkEditSep2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkEditSep1_LinkClicked(sender, e);
        }

        /// <summary>
        /// After an OK with a method, the edited conditioning method becomes the default used by
        /// the view branch.
        /// </summary>
        private void linkCondMethod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!AppInfo.ViewMethodOnly)
            {
                FormEditCond frmEdit = new FormEditCond(defCondMethodFile);
                if ((frmEdit.ShowDialog() == DialogResult.OK) && (frmEdit.CondMethod != null))
                {
                    defCondMethod = new MethodClasses.clsMethodCond(frmEdit.CondMethod);
                }
            }
            else
            {
                FormViewMethod frmView = new FormViewMethod(defCondMethod);
                frmView.Show();
            }
        }

        /// <summary>
        /// A null result means no method was chosen; otherwise the method is queued only if the
        /// solutions suffice for one run.
        /// </summary>
        private void linkRunCond_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MethodClasses.clsMethodCond condMethod = FormCondSelect.GetMethod();

            if (condMethod != null)
            {
                if (!CheckSolutions(condMethod, 1))
                {
                    return;
                }

                MethodClasses.ctrlMethod methodCtrl = new MethodClasses.ctrlMethod(condMethod);
                flowLayoutPanel1.Controls.Add(methodCtrl);
                FormMain_Resize(sender, null);
                methodCtrl.MinimizeMe();
            }
        }

        /// <summary>
        /// The pause is a utility method with no tasks, so it adds nothing to the solution totals.
        /// </summary>
        private void insertPauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MethodClasses.clsMethod pauseMethod = new MethodClasses.clsMethod(MethodClasses.methodTypes.UTILITY);
            pauseMethod.Name = PauseName;

            MethodClasses.ctrlMethod methodCtrl = new MethodClasses.ctrlMethod(pauseMethod);
            flowLayoutPanel1.Controls.Add(methodCtrl);
            FormMain_Resize(sender, null);
            methodCtrl.MinimizeMe();
        }

        private void insertPrimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MethodClasses.ctrlTaskPrime primeTask = null;
            // A negative result means no solution was chosen, and nothing is queued.
            int solution = FormGetSolution.GetSolution();

            if (solution >= 0)
            {
                primeTask = new MethodClasses.ctrlTaskPrime();
                primeTask.SetParams(C_Config.fillResRate, C_Config.fillResRate, 1, solution);

                MethodClasses.clsMethod primeMethod = new MethodClasses.clsMethod(MethodClasses.methodTypes.UTILITY);
                primeMethod.Name = "Prime with " + primeTask.SelectedSolutionName;
                primeMethod.Tasks.Add(primeTask);

                MethodClasses.ctrlMethod methodCtrl = new MethodClasses.ctrlMethod(primeMethod);
                flowLayoutPanel1.Controls.Add(methodCtrl);
                FormMain_Resize(sender, null);
                methodCtrl.MinimizeMe();
            }
        }

        /// <summary>
        /// Queues one separation run for the capillary group that holds the selected row.
        /// </summary>
        private void linkRunRow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MethodClasses.clsMethodSep sepMethod = null;
            // selRow becomes a 1-based row, then the first row of its group; with 48 capillaries,
            // 'F' gives 6, then startRow 5, row E.
            int row = selRow - 'A' + 1;
            short startRow = (short)(GetStartRowIdx(row) + 1);
            FS10K_StagePositions stagePos = GetSampleStagePos(startRow, ctrlSelectSample1.SelTray);

            Thread.Sleep(1);

            // Only a row that maps to a stage position on a selected sample tray can run.
            if ((stagePos != FS10K_StagePositions.Last) && (curTray > 0) && (curTray <= AppInfo.NumSampTrays))
            {
                string text;
                string diluentLot;

                if (!CheckTrayName())
                {
                    string msg = "Tray name does not match configured format.";
                    if ((text = clsLanguage.GetText("Tray Name Format Msg")) != string.Empty)
                    {
                        msg = text;
                    }
                    MessageBox.Show(msg);
                    return;
                }

                if (!CheckDiluentLotNum())
                {
                    string msg = "The Diluent Marker Lot does not match configured format.";
                    if ((text = clsLanguage.GetText("Diluent Marker Lot Format Msg")) != string.Empty)
                    {
                        msg = text;
                    }
                    MessageBox.Show(msg);
                    return;
                }

                Thread.Sleep(1);

                text = ctrlSelectSample1.TrayName;
                diluentLot = textDiluentID.Text.Trim();
                // The setup dialog may change the tray name through text, which is stored back
                // below.
                sepMethod = FormSepSetup.GetMethod(ref text, diluentLot, false);

                // A null method (setup cancelled) passes, as GetMethodVolumes gives zeros for it;
                // the tray name is then stored, but the null check below queues nothing.
                if (!CheckSolutions(sepMethod, 1))
                {
                    return;
                }

                Thread.Sleep(1);
                TrayNames[curTray - 1] = text;
                ctrlSelectSample1.TrayName = text;
                Thread.Sleep(1);

                if (sepMethod != null)
                {
                    // A copy of the chosen method becomes defSepMethod and is pointed at the
                    // group's first row before its samples are filled.
                    defSepMethod = new MethodClasses.clsMethodSep(sepMethod);
                    defSepMethod.SetSelectedRow(stagePos);

                    char groupRow = (char)(startRow - 1 + 'A');
                    // More than 12 capillaries queue one run over the whole group; 12 queue one
                    // run for each row marked in the tray control.
                    if (AppInfo.CapCount > 12)
                    {
                        RunGroup(groupRow);
                    }
                    else
                    {
                        RunSingleRows();
                    }

                    FormMain_Resize(sender, null);

                    // selRow is moved to each row of the group in turn while the reset handler
                    // runs, then restored; CapCount / 12 gives the number of rows.
                    if (C_Config.ResetTray)
                    {
                        char savedRow = selRow;
                        int rowCount = AppInfo.CapCount / 12;

                        selRow = groupRow;
                        for (int i = 0; i < rowCount; i++)
                        {
                            linkResetSampData_LinkClicked(this, null);
                            selRow++;
                        }
                        selRow = savedRow;
                    }
                }
            }
        }

        /// <summary>
        /// Fills defSepMethod with the group's samples and queues it.
        /// </summary>
        private void RunGroup(char startRow)
        {
            char row = startRow;
            SampRec[] samples = new SampRec[AppInfo.CapCount];
            MethodClasses.ctrlMethod methodCtrl;

            for (int i = 0; i < AppInfo.CapCount; i++)
            {
                // Samples run row by row from startRow, 12 vials a row; with 24 capillaries from
                // 'C', i 0..11 are C1..C12 and i 12 starts D1.
                int col = (i % 12) + 1;
                if (col == 1)
                {
                    row = (char)((i / 12) + startRow);
                }
                samples[i] = sampInfo.GetSample(curTray - 1, col, row);
                Thread.Sleep(1);
            }

            defSepMethod.SetSampInfo(samples);
            Thread.Sleep(1);

            methodCtrl = new MethodClasses.ctrlMethod(defSepMethod);
            methodCtrl.SetMethodColor(ctrlSelectSample1.currentSelColor);
            Thread.Sleep(1);
            methodCtrl.MinimizeMe();
            flowLayoutPanel1.Controls.Add(methodCtrl);
            Thread.Sleep(1);
        }

        /// <summary>
        /// Queues one run of defSepMethod per marked row, each with that row's stage position and
        /// samples.
        /// </summary>
        private void RunSingleRows()
        {
            for (int i = 0; i < ctrlSelectSample1.SelectedRows.Length; i++)
            {
                if (ctrlSelectSample1.SelectedRows[i])
                {
                    FS10K_StagePositions stagePos = GetSampleStagePos((short)(i + 1), ctrlSelectSample1.SelTray);
                    defSepMethod.SetSelectedRow(stagePos);

                    char row = (char)('A' + i);
                    SampRec[] samples = new SampRec[AppInfo.CapCount];
                    MethodClasses.ctrlMethod methodCtrl;

                    // All CapCount samples come from this one row, with columns wrapping every 12.
                    for (int j = 0; j < AppInfo.CapCount; j++)
                    {
                        int col = (j % 12) + 1;
                        samples[j] = sampInfo.GetSample(curTray - 1, col, row);
                        Thread.Sleep(1);
                    }

                    defSepMethod.SetSampInfo(samples);
                    Thread.Sleep(1);

                    methodCtrl = new MethodClasses.ctrlMethod(defSepMethod);
                    methodCtrl.SetMethodColor(ctrlSelectSample1.currentSelColor);
                    Thread.Sleep(1);
                    methodCtrl.MinimizeMe();
                    flowLayoutPanel1.Controls.Add(methodCtrl);
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Queues runs for the whole current tray: one run for each capillary group, which together
        /// cover rows A to H.
        /// </summary>
        private void LinkRunTrayLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SampRec[] samples = new SampRec[AppInfo.CapCount];
            Cursor.Current = Cursors.WaitCursor;
            FS10K_StagePositions stagePos;
            MethodClasses.clsMethodSep sepMethod;
            int groupCount;
            int rowsPerGroup = GetRowsPerGroup();

            try
            {
                // groupCount times rows per group makes 8: 12 capillaries give 8 one-row runs, 24
                // give 4, 48 give 2 and 96 give 1.
                if (C_Config.numberOfCaps == 12)
                {
                    groupCount = 8;
                }
                else if (C_Config.numberOfCaps == 24)
                {
                    groupCount = 4;
                }
                else if (C_Config.numberOfCaps == 48)
                {
                    groupCount = 2;
                }
                else
                {
                    groupCount = 1;
                }

                if ((curTray > 0) && (curTray <= AppInfo.NumSampTrays))
                {
                    string text;
                    string diluentLot;
                    short startRow;

                    if (!CheckTrayName())
                    {
                        string msg = "Tray name does not match configured format.";
                        if ((text = clsLanguage.GetText("Tray Name Format Msg")) != string.Empty)
                        {
                            msg = text;
                        }
                        MessageBox.Show(msg);
                        return;
                    }

                    if (!CheckDiluentLotNum())
                    {
                        string msg = "The Diluent Marker Lot does not match configured format.";
                        if ((text = clsLanguage.GetText("Diluent Marker Lot Format Msg")) != string.Empty)
                        {
                            msg = text;
                        }
                        MessageBox.Show(msg);
                        return;
                    }

                    text = ctrlSelectSample1.TrayName;
                    diluentLot = textDiluentID.Text.Trim();
                    sepMethod = FormSepSetup.GetMethod(ref text, diluentLot, true);

                    // Unlike the single-row link, a cancelled setup ends here before the solution
                    // check.
                    if (sepMethod == null)
                    {
                        return;
                    }
                    // The solutions are checked for groupCount runs of this method together with
                    // the queue.
                    if (!CheckSolutions(sepMethod, groupCount))
                    {
                        return;
                    }

                    TrayNames[curTray - 1] = text;
                    ctrlSelectSample1.TrayName = text;

                    startRow = 1;
                    // startRow moves by the group size each pass: with 48 capillaries, 1 (rows
                    // A..D) then 5 (rows E..H).
                    for (short group = 0; group < groupCount; group++)
                    {
                        char firstRow = (char)('A' + (startRow - 1));
                        char row = firstRow;

                        // MergeIndex gets the group's 1-based first row.
                        sepMethod.MergeIndex = startRow;
                        stagePos = GetSampleStagePos(startRow, ctrlSelectSample1.SelTray);

                        if (stagePos != FS10K_StagePositions.Last)
                        {
                            defSepMethod = null;
                            // Each group gets its own copy of the method, pointed at its first
                            // row, so the groups keep their own row and samples.
                            defSepMethod = new MethodClasses.clsMethodSep(sepMethod);
                            defSepMethod.SetSelectedRow(stagePos);

                            MethodClasses.ctrlMethod methodCtrl;

                            for (int i = 0; i < AppInfo.CapCount; i++)
                            {
                                int col = (i % 12) + 1;
                                if (col == 1)
                                {
                                    row = (char)((i / 12) + firstRow);
                                }
                                samples[i] = sampInfo.GetSample(curTray - 1, col, row);
                            }

                            defSepMethod.SetSampInfo(samples);

                            methodCtrl = new MethodClasses.ctrlMethod(defSepMethod);
                            methodCtrl.SetMethodColor(ctrlSelectSample1.currentSelColor);
                            methodCtrl.Width = toolStrip3.Size.Width - 24;
                            methodCtrl.MinimizeMe();
                            flowLayoutPanel1.Controls.Add(methodCtrl);
                        }

                        startRow += (short)rowsPerGroup;
                    }

                    FormMain_Resize(sender, null);

                    // After queuing, the tray's samples are reset and its name goes back to
                    // "Tray-n".
                    if (C_Config.ResetTray)
                    {
                        linkResetTray_LinkClicked(this, null);
                        TrayNames[curTray - 1] = "Tray-" + curTray.ToString();
                        ctrlSelectSample1.TrayName = TrayNames[curTray - 1];
                    }
                }
            }
            finally
            {
                // The wait cursor is cleared on every exit, the early returns included.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

    }
}
