/*
 * Drives the main window's sample table, run queue and status bar. Sample data moves between
 * files, the tray/vial selector, the grid and sampInfo, keyed by curTray (1-based) and selRow (a
 * row letter from 'A' to 'H', or a blank meaning no row). timerUpdate_Tick polls the hardware and
 * refreshes the status strip. Only while no method runs does it call checkRunQueue, which starts
 * the first queued method control and removes it, so queued methods run one per idle tick, in
 * panel order. btnRun_Click sets runQueue and btnPause_Click clears it, while wasRunning and
 * userPositioned decide when the stage is stowed and the controls re-enabled afterward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing.Printing;
using IxtaLin.MethodClasses;
using ClassLib_HW;
using System.Drawing;
using ClassLib_Utilities;
using System.IO;
using System.Data;
using RALMENEX.Utility;
using System.Runtime.InteropServices;
using IxtaLin.FS10K_Controls;


namespace IxtaLin
{
		public partial class FormMain : System.Windows.Forms.Form
		{                                 
            /// <summary>
            /// Loads sample data into the current tray from a chosen file. A .csv file fills the
            /// whole tray through ReadSampleFile, and any other extension is read as a names list
            /// for the selected row only. The grid is then refreshed from sampInfo with
            /// GetSampleRow.
            /// </summary>
            private void linkLoadData_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                String filterString = "Sample names list(*.txt)|*.txt" + '|' + "Coma separated info(*.csv)|*.csv" + '|' + "All files(*.*)|*.*";

                // The dialog opens in SampleDataPath, so the folder is created first if it is
                // missing.
                if (!Directory.Exists(AppInfo.SampleDataPath)) Directory.CreateDirectory(AppInfo.SampleDataPath);

                openFileDialog1.Filter = filterString;
                openFileDialog1.InitialDirectory = AppInfo.SampleDataPath;

                // With 12 capillaries, a valid tray (1 to NumSampTrays) and a selected row are
                // required, since the row is the target. With more than 12, the condition passes
                // without checking tray or row. After a tray-level selection selRow holds ' ',
                // which sorts below 'A' and fails the check.
                if ((curTray > 0 && curTray <= AppInfo.NumSampTrays && AppInfo.CapCount == 12 && selRow >= 'A') || AppInfo.CapCount > 12)
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // Only the extension decides the reader, and it is lowered first, so
                            // "plate1.CSV" goes to ReadSampleFile. Trays are 0-based in sampInfo,
                            // hence curTray - 1.
                            if (Path.GetExtension(openFileDialog1.FileName).ToLower().Contains(".csv"))
                                sampInfo.ReadSampleFile(openFileDialog1.FileName, curTray - 1);
                            else
                                sampInfo.ReadSampNames(openFileDialog1.FileName, curTray - 1, selRow);
                            GetSampleRow(selRow);
                        }
                        catch (Exception Err)
                        {
                            // Localized text replaces the English message only when language text
                            // is on and a translation exists; the exception text is appended
                            // either way.
                            String msg = "Error reading samples file.";
                            String temp = ClassLib_Utilities.clsLanguage.GetText("ErrorMsg2");
                            if (AppInfo.UseLanguageText && temp != string.Empty) msg = temp;

                            MessageBox.Show(msg + "\n" + Err.Message);
                        }                       
                    }
                }
            }

            /// <summary>
            /// Saves the selected row of the current tray. CSV output also passes
            /// C_Config.numberOfCaps, and any other name gets a plain names list for that row.
            /// </summary>
            private void linkSaveData_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                String filterString = "Sample names list(*.txt)|*.txt" + '|' +"Coma separated info(*.csv)|*.csv" + '|' + "All files(*.*)|*.*";

                if (!Directory.Exists(AppInfo.SampleDataPath)) Directory.CreateDirectory(AppInfo.SampleDataPath);

                saveFileDialog1.Filter = filterString;
                saveFileDialog1.InitialDirectory = AppInfo.SampleDataPath;

                if ((curTray > 0 && curTray <= AppInfo.NumSampTrays && AppInfo.CapCount == 12 && selRow >= 'A') || AppInfo.CapCount > 12)
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            if (saveFileDialog1.FileName.ToLower().Contains(".csv"))
                                sampInfo.WriteSampleFile(saveFileDialog1.FileName, curTray - 1, selRow, C_Config.numberOfCaps);
                            else
                                sampInfo.WriteSampleNames(saveFileDialog1.FileName, curTray - 1, selRow);
                        }
                        catch (Exception Err)
                        {
                            String msg = "Error writing samples file.";
                            String temp = ClassLib_Utilities.clsLanguage.GetText("ErrorMsg3");
                            if (AppInfo.UseLanguageText && temp != string.Empty) msg = temp;

                            MessageBox.Show(msg + "\n" + Err.Message);
                        }
                    }
                }
            }

            /// <summary>
            /// Works like linkSaveData but writes the whole tray: neither the row nor the capillary
            /// count is passed to the writers.
            /// </summary>
            private void linkLSaveTray_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                String filterString = "Sample names list(*.txt)|*.txt" + '|' +"Coma separated info(*.csv)|*.csv" + '|' + "All files(*.*)|*.*";

                if (!Directory.Exists(AppInfo.SampleDataPath)) Directory.CreateDirectory(AppInfo.SampleDataPath);

                saveFileDialog1.Filter = filterString;
                saveFileDialog1.InitialDirectory = AppInfo.SampleDataPath;

                if ((curTray > 0 && curTray <= AppInfo.NumSampTrays && AppInfo.CapCount == 12 && selRow >= 'A') || AppInfo.CapCount > 12)
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            if (saveFileDialog1.FileName.ToLower().Contains(".csv"))
                                sampInfo.WriteSampleFile(saveFileDialog1.FileName, curTray - 1);
                            else
                                sampInfo.WriteSampleNames(saveFileDialog1.FileName, curTray - 1);
                        }
                        catch (Exception Err)
                        {
                            String msg = "Error writing samples file.";
                            String temp = ClassLib_Utilities.clsLanguage.GetText("ErrorMsg3");
                            if (AppInfo.UseLanguageText && temp != string.Empty) msg = temp;

                            MessageBox.Show(msg + "\n" + Err.Message);
                        }
                    }
                }
            }

            /// <summary>
            /// Clears the selected row of the current tray back to defaults for numberOfCaps vials.
            /// 'A' maps to row index 0 and 'C' to 2. Nothing happens without a valid tray and row.
            /// </summary>
            private void linkResetSampData_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                if (curTray > 0 && curTray <= AppInfo.NumSampTrays && selRow >= 'A')
                {
                    sampInfo.ResetRow(curTray - 1, selRow - 'A', C_Config.numberOfCaps);
                    GetSampleRow(selRow);
                }
            }

            private void linkResetTray_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                if (curTray > 0 && curTray <= AppInfo.NumSampTrays)
                {
                    // Resets all eight rows, A to H (indexes 0 to 7), of the current tray. The
                    // grid is refreshed only if a row is selected, because GetSampleRow needs one.
                    for (int r = 0; r < 8; r++) sampInfo.ResetRow(curTray - 1, r, C_Config.numberOfCaps);
                    if (selRow >= 'A') GetSampleRow(selRow);
                }
            }

            /// <summary>
            /// Writes an edited grid cell back to sampInfo, with grid row j as vial j + 1, so row 0
            /// is vial 1. The tray and row come from editTray and editRow, captured when editing
            /// began. The value therefore lands in the row being edited even if the selection moved
            /// meanwhile.
            /// </summary>
            private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
            {
                int i = e.ColumnIndex;
                int j = e.RowIndex;
                int vial = j + 1;
                string txt = string.Empty;

                if (editRow >= 'A' && editTray > 0 && editTray <= AppInfo.NumSampTrays)
                {
                    SampRec smp = sampInfo.GetSample(editTray - 1, vial, editRow);

                    // An emptied cell has a null Value and becomes an empty sample ID.
                    if (dataGridSamples.Rows[j].Cells[i].Value != null) txt = dataGridSamples.Rows[j].Cells[i].Value.ToString();

                    // Only column 2 (the sample ID) is stored. Columns 0 and 1 change nothing,
                    // though the record is still written back unchanged.
                    switch (i)
                    {
                        case 2: smp.sampID = txt; break;
                        case 1: break;
                        case 0: break;
                    }

                    sampInfo.SetSample(editTray - 1, vial, editRow, smp);
                }

            }

            /// <summary>
            /// Clicking grid row n selects vial column n + 1 in the selector (row 0 selects column
            /// 1), keeping grid and selector in step. The scroll bar is resynced whether or not a
            /// row is selected.
            /// </summary>
            private void _dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
            {
                if (selRow >= 'A')
                {
                    selCol = e.RowIndex + 1;
                    ctrlSelectSample1.SelectCol((short)selCol);
                }

                SetScrollBar();
            }

            /// <summary>
            /// Scrolling walks the selection through all 96 plate positions in row-major order and
            /// reloads the grid for the new row. While ignoreScrollAction is set, the event changes
            /// nothing.
            /// </summary>
            private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
            {
                if (!ignoreScrollAction)
                {
                    int v = e.NewValue;
                    if (v < 1) v = 1;
                    if (v > 96) v = 96;
                    v--;

                    // Example: NewValue 30 becomes index 29, giving row 29 / 12 = 2, which is 'C'
                    // (65 is 'A'), column 29 % 12 + 1 = 6 and selector row 3. Values outside 1..96
                    // are clamped first, so 0 gives A1 and 120 gives H12.
                    selRow = (char)(v / 12 + 65);
                    selCol = v % 12 + 1;
                    ctrlSelectSample1.SelRow = (short)(v / 12 + 1);
                    ctrlSelectSample1.SelectCol((short)selCol);

                    GetSampleRow(selRow);
                }
            }

            /// <summary>
            /// Records the tray and row at the start of an edit; _dataGridView_CellEndEdit writes
            /// to these rather than to the current selection.
            /// </summary>
            private void _dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
            {
                editRow = selRow;
                editTray = curTray;
                selCol = e.RowIndex + 1;
            }

            /// <summary>
            /// When the tray name field is left, the tray's data is loaded by name from
            /// SampleDataPath. Without a valid row, position 1,1 is selected first, so selRow
            /// becomes a row letter before GetSampleRow runs.
            /// </summary>
            private void ctrlSelectSample1_TrayNameExited(object sender, EventArgs e)
            {
                if (selRow < 'A' || selRow > 'H')
                {
                    ctrlSelectSample1.Select(1, 1);
                    selRow = ctrlSelectSample1.SelRowAH;
                }

                if (ctrlSelectSample1.TrayName != null && ctrlSelectSample1.TrayName.Trim().Length > 0)
                {
                    // The path is a plain concatenation, so SampleDataPath must end with a
                    // separator. A .csv file is preferred over a .txt file of the same name. If
                    // neither exists, nothing is loaded and the grid is left as it is.
                    string path = AppInfo.SampleDataPath + ctrlSelectSample1.TrayName + ".csv";

                    if (File.Exists(path))
                    {
                        sampInfo.ReadSampleFile(path, curTray - 1);
                        GetSampleRow(selRow);
                    }
                    else
                    {
                        path = AppInfo.SampleDataPath + ctrlSelectSample1.TrayName + ".txt";

                        if (File.Exists(path))
                        {
                            // A .txt names list fills only the selected row, unlike the .csv file,
                            // which fills the whole tray.
                            sampInfo.ReadSampNames(path, curTray - 1, selRow);
                            GetSampleRow(selRow);
                        }
                    }
                }
            }

            /// <summary>
            /// Takes the row letter and column from the selector; the numeric row is 1-based, so
            /// 'C' gives 3. Rows are highlighted only for 13 to 95 capillaries. Selecting a sample
            /// enables the row-level links.
            /// </summary>
            private void ctrlSelectSample1_SampleSelected(object sender, EventArgs e)
            {
                selRow = ctrlSelectSample1.SelRowAH;
                int row = selRow - 'A' + 1;
                selCol = ctrlSelectSample1.SelCol;
                if (AppInfo.CapCount > 12 && AppInfo.CapCount < 96) HighliteRows(row);

                GetSampleRow(selRow);

                linkLoadData.Enabled = true;
                linkSaveData.Enabled = true;
                linkResetSampData.Enabled = true;
                linkRunRow.Enabled = true;
            }

            /// <summary>
            /// Choosing a tray or vial level clears the row, column and edit row with ' ', which
            /// sorts below 'A'. Every selRow &gt;= 'A' and editRow &gt;= 'A' check then fails, so
            /// row operations and pending cell writes stop. Load stays available only above 12
            /// capillaries, matching the load condition, which needs no row in that case.
            /// </summary>
            private void ctrlSelectSample1_TrayVialSelected(object sender, EventArgs e)
            {
                selCol = 0;
                selRow = ' ';
                editRow = ' ';

                linkLoadData.Enabled = AppInfo.CapCount > 12;
                linkSaveData.Enabled = false;
                linkResetSampData.Enabled = false;
            }

            private void ctrlSelectSample1_ClearedSelection(object sender, EventArgs e)
            {
                linkRunRow.Enabled = false;
            }

            /// <summary>
            /// Switches trays while keeping each tray's name and diluent ID in the 0-based
            /// TrayNames and DiluentID arrays. The outgoing tray's values are saved first, which is
            /// skipped when curTray is outside 1..NumSampTrays. The new tray's values are then
            /// loaded, and the grid is refreshed if a row is selected.
            /// </summary>
            private void ctrlSelectSample1_TraySelected(object sender, EventArgs e)
            {
                if (curTray > 0 && curTray <= AppInfo.NumSampTrays)
                {
                  TrayNames[curTray - 1] = ctrlSelectSample1.TrayName;
                  DiluentID[curTray - 1] = textDiluentID.Text.Trim();
                }

                curTray = ctrlSelectSample1.SelTray;
                ctrlSelectSample1.TrayName = TrayNames[curTray - 1];
                textDiluentID.Text = DiluentID[curTray - 1];

                if (selRow >= 'A') GetSampleRow(selRow);
            }

            /// <summary>
            /// Handles automatic logoff and the return from it. A "Logoff time" of 0 or less turns
            /// logoff off.
            /// </summary>
            private void timerIdle_Tick(object sender, System.EventArgs e)
            {
                int logoffTimeMinutes = (int)ClassLib_Utilities.ConfigTable.GetParam("Logoff time", 0, 'L');
                if (logoffTimeMinutes > 0 && !loggedOut)
                {
                    int tick = Environment.TickCount;
                    int lastInputTick = 0;
                    int delta;

                    // GetLastInputInfo requires cbSize to be set to the structure's size before
                    // the call.
                    LastInputInfo.cbSize = (uint)Marshal.SizeOf(LastInputInfo);
                    LastInputInfo.dwTime = 0;

                    if (GetLastInputInfo(ref LastInputInfo))
                    {
                        lastInputTick = (int)LastInputInfo.dwTime;
                        // Both ticks are in milliseconds, and the integer division drops the
                        // fraction. With 15 minutes the limit is 900 s, so logoff happens once
                        // delta reaches 901000 ms (901 > 900), not at 900999.
                        delta = tick - lastInputTick;
                        if ((delta / 1000) > (logoffTimeMinutes * 60)) LogMeOut();
                    }
                }

                // While logged out, the timer waits on the login. A cancelled login closes the
                // main form, and a successful one restores the title, access level and focus.
                if (loggedOut)
                {
                    if (ClassLib_Utilities.Login.Canceled) Close();
                    if (ClassLib_Utilities.Login.LoggedIn)
                    {
                        loggedOut = false;
                        // Signing in is input: the idle time starts again from here.
                        this.lastInputTick = Environment.TickCount;
                        SetFormText();
                        SetAccessLevel();
                        Activate();
                    }
                }
            }

            /// <summary>
            /// Shows the vent and waste valve states in the status strip. Localized "Open"/"Closed"
            /// text is used when a translation exists, and both show "[NC]" when the pump is not
            /// connected. Called on every timerUpdate tick.
            /// </summary>
            void ValveStatus()
            {
                if (AppInfo.PumpConnected)
                {
                    string tempStr;
                    // "Open  " is padded with two spaces to the six characters of "Closed".
                    string valveOpen = "Open  ";
                    string valveClosed = "Closed";
                    if ((tempStr = ClassLib_Utilities.clsLanguage.GetText("Open")) != string.Empty) valveOpen = tempStr;
                    if ((tempStr = ClassLib_Utilities.clsLanguage.GetText("Closed")) != string.Empty) valveClosed = tempStr;

                    if (AppInfo.ValveResVent.ValveStat == TValveStat.vsOpen)
                    {
                        labVent.Text = "Vent:" + valveOpen;
                        labVent.Image = Properties.Resources.Valve_Open;
                    }
                    else
                    {
                        labVent.Text = "Vent: " + valveClosed;
                        labVent.Image = Properties.Resources.Valve_Closed;
                    }

                    if (AppInfo.ValveWaste.ValveStat == TValveStat.vsOpen)
                    {
                        labWaste.Text = "Waste: " + valveOpen;
                        labWaste.Image = Properties.Resources.Valve_Open;
                    }
                    else
                    {
                        labWaste.Text = "Waste: " + valveClosed;
                        labWaste.Image = Properties.Resources.Valve_Closed;
                    }
                }
                else
                {
                    labWaste.Text = "Waste: [NC]";
                    labWaste.Image = Properties.Resources.Valve_Closed;
                    labVent.Text = "Vent: [NC]";
                    labVent.Image = Properties.Resources.Valve_Closed;
                }
            }

            /// <summary>
            /// Periodic status refresh; timerUpdateBusy is true for the duration of the handler.
            /// When idle it queries the boards and advances the run queue. While a method runs it
            /// shows cached values and sets wasRunning, which checkRunQueue uses to tell that a run
            /// has just ended.
            /// </summary>
            private void timerUpdate_Tick(object sender, System.EventArgs e)
            {
                double cur = 0.0;
                double vRead = 0.0;
                double press = 0.0;
                Boolean interlock = false;
                Boolean hwError = false;

                timerUpdateBusy = true;

                string tempStr;
                // If LedStat is neither on nor off, the LED label keeps its previous text and
                // image.
                if (AppInfo.PumpConnected && AppInfo.LEDBlue != null)
                {
                  if (AppInfo.LEDBlue.LedStat == TLEDStat.lsOn)
                  {
                    if ((tempStr = ClassLib_Utilities.clsLanguage.GetText("Led On")) != string.Empty) labLED.Text = tempStr; else labLED.Text = "LED ON ";
                    labLED.Image = Properties.Resources.Led_On;
                  }
                  else if (AppInfo.LEDBlue.LedStat == TLEDStat.lsOff)
                  {
                    if ((tempStr = ClassLib_Utilities.clsLanguage.GetText("Led Off")) != string.Empty) labLED.Text = tempStr; else labLED.Text =  "LED OFF";
                    labLED.Image = Properties.Resources.Led_Off;
                  }
                }
                else
                {
                  if ((tempStr = ClassLib_Utilities.clsLanguage.GetText("Led NC")) != string.Empty) labLED.Text = tempStr; else labLED.Text = "LED NC";
                  labLED.Image = Properties.Resources.Led_None;
                }

                // While a method runs, the boards are not queried here. The values the HV supply
                // and pressure transducer last recorded are shown instead, and the queue is not
                // talveviod.
                if (ctrlRunMethod1.Status != TRunStatus.Running)
                {
                    if (AppInfo.HvConnected)
                    {
                        // Reads run in the order current, voltage, pressure, and each failure
                        // overwrites hwErrorMsg, so with several failures only the last is
                        // reported. The interlock is read only after a successful voltage read;
                        // otherwise it stays false and the hood shows as open.
                        if (!AppInfo.HvSupply.ReadCurrent(out cur))
                        {
                            hwError = true;
                            hwErrorMsg = "HV Board, Read current failed!";
                        }

                        if (!AppInfo.HvSupply.ReadVoltage(out vRead))
                        {
                            hwError = true;
                            hwErrorMsg = "HV Board, Read voltage failed!";
                        }
                        else
                            interlock = AppInfo.HvSupply.ReadInterloc();
                    }

                    if (AppInfo.PressureConnected && !AppInfo.PressTrans.ReadPressure(out press))
                    {
                        hwError = true;
                        hwErrorMsg = "Read pressure failed!";
                    }

                    // hwError_Shown is not cleared here, so the message box appears once. Later
                    // failures still set hwErrorMsg but do not update the display.
                    if (hwError && !hwError_Shown)
                    {
                        hwError_Shown = true;
                        MessageBox.Show(hwErrorMsg, hwErrorMsgTitle);
                        labGeneral.Text = hwErrorMsg;
                        labGeneral.ForeColor = Color.Red;
                    }

                    ShowLevels();

                    // checkRunQueue is called here only when no method runs, so the next queued
                    // method starts on the first tick after the previous one stops.
                    checkRunQueue();
                }

                else
                {
                    wasRunning = true;

                    if (AppInfo.HvConnected)
                    {
                        cur = AppInfo.HvSupply.LastCurrent;
                        vRead = AppInfo.HvSupply.LastVRead;
                        interlock = AppInfo.HvSupply.Interlock;
                    }
                    if (AppInfo.PressureConnected)
                    {
                        press = AppInfo.PressTrans.Pressure_PSI;
                    }
                }

                if (AppInfo.HvConnected)
                {
                    _statusLabelInterlock.Text = interlock ? "Hood: Closed " : "Hood: Open ";
                    // The trend arrays hold the readings at slot _TrendCurIdx. Voltage is divided
                    // by 1000, so 15000 becomes 15.0 and shows as "15.0kV". Pressure is stored in
                    // this branch too, so its trend is written only when HV is connected.
                    _VoltageYValues[_TrendCurIdx] = vRead / 1000;
                    _CurrentYValues[_TrendCurIdx] = cur;
                    _PressureYValues[_TrendCurIdx] = press;
                    _statusLabelVoltage.Text = (vRead / 1000).ToString("#0.0") + "kV ";
                    // "##00" forces at least two digits and no decimals, so 5 shows as "05" and
                    // 123.6 as "124".
                    _statusLabelCurrent.Text = (cur).ToString("##00") + "uA ";
                }
                else
                {
                    _statusLabelInterlock.Text = "[NC]";
                    _statusLabelVoltage.Text = "[NC]";
                    _statusLabelCurrent.Text = "[NC]";
                }


                if (AppInfo.PressureConnected)
                    _statusLabelPressure.Text = (press).ToString("#0.000") + " PSI ";
                else
                    _statusLabelPressure.Text = "[NC]";

                string stagePos = "[NC]";
                if (AppInfo.StageConnected)
                  stagePos = AppInfo.StageNames[AppInfo.Stage.LastPos] + '(' + ((FS10K_StagePositions)AppInfo.Stage.LastPos).ToString() + ')';

                if ((tempStr = ClassLib_Utilities.clsLanguage.GetText("Stage")) != string.Empty)
                  _statusLabelStage.Text = tempStr + ": " + stagePos;
                else
                  _statusLabelStage.Text = "Stage: " + stagePos;

                updateTrendParams();
                ValveStatus();

                TimeSpan tsUpTime = DateTime.Now - ProgramStartTime;

                // Seconds is the 0 to 59 seconds part of the uptime, not the total. With an
                // interval of 10, the run count refreshes on ticks at 0, 10, 20 and so on seconds
                // past each minute, such as an uptime of 1:20.
                if (tsUpTime.Seconds % capArrayCount_PollingInterval == 0)
                  labCapArrayRunCount.Text = "Capillary Runs: " + clsCapTracker.GetRunCount(C_Config.CapSN);


                timerUpdateBusy = false;
            }

            /// <summary>
            /// With runQueue on, a non-empty queue and no error, the first method control in
            /// flowLayoutPanel1 is run, or the session pauses if its name equals PauseName ignoring
            /// case. Otherwise the session winds down: merge groups are checked once the queue is
            /// empty and errors are shown. The stage is also stowed once unless the user positioned
            /// it, and btnPause_Click ends dispatch.
            /// </summary>
            private void checkRunQueue()
            {
                if (runQueue)
                {
                  if (flowLayoutPanel1.Controls.Count > 0 && ctrlRunMethod1.Status != TRunStatus.Error)
                    {
                      // Each dispatched item clears userPositioned, so the automatic stow after
                      // the queue empties can happen again even if the user moved the stage
                      // earlier.
                      userPositioned = false;

                      gbc = (MethodClasses.ctrlMethod)flowLayoutPanel1.Controls[0];

                      // QueueChecked counts down by one per dispatched item and stops at 0.
                      if (QueueChecked > 0)
                        QueueChecked--;
                      if (string.Compare(gbc.Method.Name, PauseName, true) == 0)
                        btnPause_Click(this, null);
                      else
                        ctrlRunMethod1.StartMethod(gbc.Method);

                        // Removal, tab switch and disposal run in both branches, so a pause item
                        // is consumed and ends dispatch like the Pause button.
                        flowLayoutPanel1.Controls.Remove(gbc);
                        tabControl1.SelectedIndex = 1;
                        gbc.Dispose();
                    }
                    else
                    {
                      if (flowLayoutPanel1.Controls.Count == 0 && ctrlRunMethod1.MergeGroupList.Count > 0)
                      {
                          ctrlRunMethod1.CheckMergeGroups(true);
                      }

                      // wasRunning is set by timerUpdate_Tick while a method runs, so true here
                      // means a run just finished. When the last method ends, btnStow_Click starts
                      // a stow if the stage is not in storage and userPositioned is false, and
                      // sets wasRunning again. When the stow ends, the stage is in storage, so the
                      // else branch resets the status, returns to tab 0 and pauses.
                      if (wasRunning)
                      {
                        // On error the message is shown, the status is reset to Ready and dispatch
                        // is paused; the stow check below still runs afterward.
                        if (ctrlRunMethod1.Status == TRunStatus.Error)
                        {
                          labMethodError.Text = ctrlRunMethod1.ErrorMsg;
                          labMethodError.Visible = true;
                          ctrlRunMethod1.Status = TRunStatus.Ready;
                          wasRunning = false;
                          btnPause_Click(this, null);
                        }

                        if (!InStoragePos() && !userPositioned)
                        {
                          userPositioned = true;
                          btnStow_Click(this, null);
                        }
                        else
                        {
                          ctrlRunMethod1.Status = TRunStatus.Ready;
                          tabControl1.SelectedIndex = 0;
                          wasRunning = false;
                          btnPause_Click(this, null);
                        }
                      }
                      else
                      {
                        // Reached, for example, when Run was pressed with an empty queue: the
                        // status goes to Ready and the session pauses on the first idle tick.
                        ctrlRunMethod1.Status = TRunStatus.Ready;
                        tabControl1.SelectedIndex = 0;
                        btnPause_Click(this, null);
                      }
                    }
                }
                else
                {
                    // A disabled buffer button means a run session was started by btnRun_Click.
                    // The controls are re-enabled, the LED is turned off and the stage is stowed
                    // just once after pausing. (A modal dialog disables the whole window, and with
                    // it the button, under Mono: that is no run session.)
                    if (!btnBuffer.Enabled && this.Enabled)
                    {
                        // Restores what btnRun_Click disabled; btnRun itself was already
                        // re-enabled by btnPause_Click.
                        btnBuffer.Enabled = true;
                        btnHome.Enabled = true;
                        btnStow.Enabled = true;
                        checkForUpdatesToolStripMenuItem.Enabled = true;
                        capillaryAlignmentToolStripMenuItem.Enabled = true;
                        hardwareIOToolStripMenuItem.Enabled = true;
                        cleanResVentValveMenuItem.Enabled = true;
                        purgeToolStripMenuItem.Enabled = true;
                        if (AppInfo.LEDBlue != null)
                        {
                          AppInfo.LEDBlue.TurnOff();
                        }
                        wasRunning = false;

                        // btnStow_Click sets wasRunning again, so once the stow finishes, the next
                        // idle tick takes the wasRunning branch below and returns to tab 0.
                        if (!InStoragePos() && !userPositioned)
                        {
                            userPositioned = true;
                            btnStow_Click(this, null);
                        }
                        else tabControl1.SelectedIndex = 0;
                    }
                    else if (wasRunning)
                    {
                        tabControl1.SelectedIndex = 0;
                        wasRunning = false;
                    }
                }
            }

            /// <summary>
            /// Empties the queue from the front, disposing each control after removing it.
            /// </summary>
            private void BtnClearQueueClick(object sender, EventArgs e)
            {
                while (flowLayoutPanel1.Controls.Count > 0)
                {
                    Control c = flowLayoutPanel1.Controls[0];
                    flowLayoutPanel1.Controls.Remove(c);
                    c.Dispose();
                }
            }

            /// <summary>
            /// Starts queue dispatch, which first requires a capillary serial number. The ask form
            /// is shown, then the configuration form on its device settings tab, repeating until
            /// C_Config.CapSN is set or the ask form is cancelled. Cancelling leaves dispatch off.
            /// </summary>
            private void btnRun_Click(object sender, System.EventArgs e)
            {
                // Prompt for CAP ENTRY
                ClassLib_Utilities.FormAskForCapSN frmCapMgmt = new ClassLib_Utilities.FormAskForCapSN();
                frmCapMgmt.SetFilePaths(C_Config.UserManualPath, CAP_ARRAY_MANUAL_FILENAME);

                while ("" == C_Config.CapSN)
                {
                    frmCapMgmt.ShowDialog();
                    if (DialogResult.Cancel == frmCapMgmt.DialogResult) break;

                    FormConfig fc = new FormConfig();
                    fc.tabPump.SelectedTab = fc.tabPump.TabPages["tabDeviceSettings"];
                    fc.ShowDialog();
                }

                if ("" != C_Config.CapSN)
                {
                    labMethodError.Text = "";
                    labMethodError.Visible = false;
                    // The disabled stage buttons and maintenance items are restored by
                    // checkRunQueue after pausing, and btnBuffer being disabled is the marker it
                    // checks.
                    btnRun.Enabled = false;
                    btnBuffer.Enabled = false;
                    btnHome.Enabled = false;
                    btnStow.Enabled = false;
                    checkForUpdatesToolStripMenuItem.Enabled = false;
                    capillaryAlignmentToolStripMenuItem.Enabled = false;
                    cleanResVentValveMenuItem.Enabled = false;
                    hardwareIOToolStripMenuItem.Enabled = false;
                    purgeToolStripMenuItem.Enabled = false;
                    btnPause.Enabled = true;

                    flowLayoutPanel1.BackColor = Color.Beige;
                    toolStrip3.BackColor = SystemColors.InactiveCaption;

                    if (AppInfo.LEDBlue != null) AppInfo.LEDBlue.TurnOn();

                    // Nothing starts here; the next idle timerUpdate tick picks up the first
                    // queued method.
                    runQueue = true;
                }
            }

            /// <summary>
            /// Stops dispatch only; nothing here stops the method already running. The next idle
            /// tick's checkRunQueue does the stand-down work.
            /// </summary>
            private void btnPause_Click(object sender, System.EventArgs e)
            {
                btnRun.Enabled = true;
                btnPause.Enabled = false;
                flowLayoutPanel1.BackColor = Color.White;
                toolStrip3.BackColor = SystemColors.ActiveCaption;

                runQueue = false;
            }

            /// <summary>
            /// Moves the stage to the buffer position for the capillary count: 96 or more, 48 or
            /// more, 24 or more, otherwise 12. For example, 32 capillaries use PosBuf24. Ignored
            /// while a method runs.
            /// </summary>
            private void btnBuffer_Click(object sender, System.EventArgs e)
            {
                if (ctrlRunMethod1.Status != TRunStatus.Running)
                {
                    MethodClasses.clsMethod method = new MethodClasses.clsMethod(methodTypes.CONDITIONING);
                    method.Name = "Buffer";
                    MethodClasses.ctrlTaskStage task = new MethodClasses.ctrlTaskStage();
                    if (C_Config.numberOfCaps >= 96) task.SetParams(C_Config.PosBuf96);
                    else if (C_Config.numberOfCaps >= 48) task.SetParams(C_Config.PosBuf48);
                    else if (C_Config.numberOfCaps >= 24) task.SetParams(C_Config.PosBuf24);
                    else task.SetParams(C_Config.PosBuf12);
                    method.Tasks.Add(task);
                    ctrlRunMethod1.StartMethod(method);
                    tabControl1.SelectedIndex = 1;

                    // userPositioned keeps checkRunQueue from stowing the stage over the position
                    // chosen here.
                    userPositioned = true;
                }
            }

            /// <summary>
            /// Parks the stage as a one-task method and, like btnBuffer, marks the position as
            /// user-chosen.
            /// </summary>
            private void btnHome_Click(object sender, System.EventArgs e)
            {
                if (ctrlRunMethod1.Status != TRunStatus.Running)
                {
                    MethodClasses.clsMethod method = new MethodClasses.clsMethod(methodTypes.CONDITIONING);
                    method.Name = "Park";
                    MethodClasses.ctrlTaskStage task = new MethodClasses.ctrlTaskStage();
                    task.SetParams(FS10K_StagePositions.Park);
                    method.Tasks.Add(task);
                    ctrlRunMethod1.StartMethod(method);
                    tabControl1.SelectedIndex = 1;

                    userPositioned = true;
                }
            }

            /// <summary>
            /// Moves the stage to the storage position given by the same capillary-count ladder;
            /// checkRunQueue also calls this to stow after a run.
            /// </summary>
            private void btnStow_Click(object sender, System.EventArgs e)
            {
                if (ctrlRunMethod1.Status != TRunStatus.Running)
                {
                    MethodClasses.clsMethod method = new MethodClasses.clsMethod(methodTypes.CONDITIONING);
                    method.Name = "Storage";
                    MethodClasses.ctrlTaskStage task = new MethodClasses.ctrlTaskStage();
                    if (C_Config.numberOfCaps >= 96) task.SetParams(C_Config.PosStorage96);
                    else if (C_Config.numberOfCaps >= 48) task.SetParams(C_Config.PosStorage48);
                    else if (C_Config.numberOfCaps >= 24) task.SetParams(C_Config.PosStorage24);
                    else task.SetParams(C_Config.PosStorage12);
                    method.Tasks.Add(task);
                    ctrlRunMethod1.StartMethod(method);
                    // Setting wasRunning makes the first idle tick after the stow reset the tab
                    // through the wasRunning branches of checkRunQueue.
                    wasRunning = true;
                    tabControl1.SelectedIndex = 1;

                    userPositioned = true;
                }
            }

            /// <summary>
            /// Uses the same ladder as btnStow_Click, so it is true exactly when the last stage
            /// position equals where a stow would send it. The two ladders must change together.
            /// </summary>
            bool InStoragePos()
            {
                FS10K_StagePositions pos;
                if (C_Config.numberOfCaps >= 96) pos = C_Config.PosStorage96;
                else if (C_Config.numberOfCaps >= 48) pos = C_Config.PosStorage48;
                else if (C_Config.numberOfCaps >= 24) pos = C_Config.PosStorage24;
                else pos = C_Config.PosStorage12;

                return AppInfo.Stage.LastPos == (int)pos;
            }

            /// <summary>
            /// Builds one method of 40 cycles, each moving to Tray3A, Park and Tray1A, then running
            /// a syringe pump task with the configured rates, for 160 tasks in all. It does not set
            /// userPositioned.
            /// </summary>
            private void btnShowDemo_Click(object sender, System.EventArgs e)
            {
                if (ctrlRunMethod1.Status != TRunStatus.Running)
                {
                    MethodClasses.clsMethod method = new MethodClasses.clsMethod(methodTypes.CONDITIONING);
                    method.Name = "Show Demo";

                    for (int i = 0; i < 40; i++)
                    {
                        MethodClasses.ctrlTaskStage stageTask = new MethodClasses.ctrlTaskStage();
                        stageTask.SetParams(FS10K_StagePositions.Tray3A);
                        method.Tasks.Add(stageTask);

                        stageTask = new MethodClasses.ctrlTaskStage();
                        stageTask.SetParams(FS10K_StagePositions.Park);
                        method.Tasks.Add(stageTask);

                        stageTask = new MethodClasses.ctrlTaskStage();
                        stageTask.SetParams(FS10K_StagePositions.Tray1A);
                        method.Tasks.Add(stageTask);

                        MethodClasses.ctrlTaskSyringePump pumpTask = new MethodClasses.ctrlTaskSyringePump();
                        pumpTask.SetParams(C_Config.emptyResRate, C_Config.fillResRate,
                            C_Config.fillCapRate, C_Config.fillCapPress, C_Config.condTime,
                            2, false, false);
                        method.Tasks.Add(pumpTask);
                    }

                    ctrlRunMethod1.StartMethod(method);
                    tabControl1.SelectedIndex = 1;
                }
            }

            /// <summary>
            /// On a left press, opens a voltage trend floater if none is open, placed just above
            /// the status strip and centered on the label. The label's left edge is found by adding
            /// the widths of the strip items before it to the form and strip offsets.
            /// </summary>
            private void _statusLabelVoltage_MouseDown(object sender, MouseEventArgs e)
            {
              if (e.Button == MouseButtons.Left)
              {
                if (_frmVoltageTrend == null)
                {
                  _frmVoltageTrend = new FormStatusTrend(TimeSpan);
                  // Put the floater over the status strip item
                  int iStatusStripLeft = this.Location.X + statusStrip1.Location.X;
                  for (int i = 0; i < statusStrip1.Items.IndexOf(_statusLabelVoltage); ++i)
                    iStatusStripLeft += statusStrip1.Items[i].Width;

                  // Example: a label left edge of 300, a floater 200 wide and a label 80 wide give
                  // x = 300 - (200 - 80) / 2 = 240. The y value puts the floater's bottom at the
                  // strip's top, and both are clamped at 0.
                  int x = iStatusStripLeft - (_frmVoltageTrend.Width - _statusLabelVoltage.Width) / 2;
                  int y = this.Location.Y + statusStrip1.Location.Y - _frmVoltageTrend.Size.Height;
                  if (x < 0)
                    x = 0;
                  if (y < 0)
                    y = 0;
                  _frmVoltageTrend.Location = new Point(x, y);

                  _frmVoltageTrend.ParamName = "Voltage";
                  _frmVoltageTrend.Show();
                }
              }
            }

            /// <summary>
            /// Closing and nulling the floater on leave lets the next press create a fresh one, so
            /// the floater stays only while the pointer is on the label.
            /// </summary>
            private void _statusLabelVoltage_MouseLeave(object sender, EventArgs e)
            {
              if (_frmVoltageTrend != null)
              {
                _frmVoltageTrend.Close();
                _frmVoltageTrend.Dispose();
                _frmVoltageTrend = null;
              }
            }

            /// <summary>
            /// Same placement as the voltage floater, for the current label and the "Current"
            /// trend.
            /// </summary>
            private void _statusLabelCurrent_MouseDown(object sender, MouseEventArgs e)
            {
              if (e.Button == MouseButtons.Left)
              {
                if (_frmCurrentTrend == null)
                {
                  _frmCurrentTrend = new FormStatusTrend(TimeSpan);
                  // Put the floater over the status strip item
                  int iStatusStripLeft = this.Location.X + statusStrip1.Location.X;
                  for (int i = 0; i < statusStrip1.Items.IndexOf(_statusLabelCurrent); ++i)
                    iStatusStripLeft += statusStrip1.Items[i].Width;

                  int x = iStatusStripLeft - (_frmCurrentTrend.Width - _statusLabelCurrent.Width) / 2;
                  int y = this.Location.Y + statusStrip1.Location.Y - _frmCurrentTrend.Size.Height;
                  if (x < 0)
                    x = 0;
                  if (y < 0)
                    y = 0;
                  _frmCurrentTrend.Location = new Point(x, y);

                  _frmCurrentTrend.ParamName = "Current";
                  _frmCurrentTrend.Show();
                }
              }
            }

            /// <summary>
            /// Mirrors _statusLabelVoltage_MouseLeave for the current floater.
            /// </summary>
            private void _statusLabelCurrent_MouseLeave(object sender, EventArgs e)
            {
              if (_frmCurrentTrend != null)
              {
                _frmCurrentTrend.Close();
                _frmCurrentTrend.Dispose();
                _frmCurrentTrend = null;
              }
            }
		}
}
