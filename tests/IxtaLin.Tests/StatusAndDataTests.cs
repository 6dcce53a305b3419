/*
 * Checks the main window's instrument side on the simulated hardware. It covers stage and valve
 * commands, the prime dialog, the status bar and its trend popups, the timed reminders, and the
 * raw data viewer, conversion and report dashboard. OpenMain starts the program and shows the
 * window. Tick and the direct timerChecks calls run the window's timer handlers, so each assertion
 * sees an update made at a known moment. NewCapArray switches to a fresh capillary serial with a
 * chosen run count, and tests put back the old serial and other statics they change, mostly in
 * finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AATI.Utility.Files;
using ClassLib_AutoDataProcessing;
using ClassLib_HW;
using ClassLib_Utilities;
using IxtaLin.FS10K_Controls;
using IxtaLin.MethodClasses;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The main window's run side: stage and valves, the status bar, the reminders and the data files.</summary>
    public class StatusAndDataTests
    {
        private static FormMain OpenMain()
        {
            TestProgram.Start();
            FormMain main = new FormMain();
            main.Show();
            return main;
        }

        private static void Tick(FormMain main)
        {
            TestProgram.Call(main, "timerUpdate_Tick", main, EventArgs.Empty);
        }

        private static string Status(FormMain main, string label)
        {
            // Trimmed, so the assertions compare only the label's text.
            return TestProgram.Get<ToolStripStatusLabel>(main, label).Text.Trim();
        }

        /// <summary>Puts in a capillary array of its own with that run count; returns the one it replaced.</summary>
        private static string NewCapArray(int runs)
        {
            string old = C_Config.CapSN;
            // A random eight-digit middle makes a serial that is unlikely to have tracker history,
            // and SetRunCount then gives it exactly the wanted run count.
            C_Config.CapSN = "T" + new Random().Next(10000000, 99999999) + "SFS";
            clsCapTracker.SetRunCount(C_Config.CapSN, runs);
            return old;
        }

        /// <summary>Waits for the method the main window started to end.</summary>
        private static void WaitIdle(FormMain main)
        {
            ctrlRunMethod run = TestProgram.Get<ctrlRunMethod>(main, "ctrlRunMethod1");
            // Waits up to 20 seconds for the window's run status to leave Running.
            Assert.True(TestProgram.WaitFor(() => run.Status != TRunStatus.Running, 20000));
        }

        [Fact]
        public void StageButtonsMoveTheStageValveMenuOpensBothValvesAndPrimeRunsOnThePump()
        {
            // Saved so the small syringe volume set for the prime can be put back.
            int syringe = C_Config.srngVolume;
            using (Dialogs d = new Dialogs())
            using (FormMain main = OpenMain())
            {
                // A shorter stage simulation time for the three moves below.
                AppInfo.Stage.SimTime = 1;
                // Each button starts a stage move. Once it ends, a tick refreshes the stage label,
                // which must end with the target in parentheses; for example, btnBuffer ends with
                // (Tray1A).
                foreach (string[] b in new[] { new[] { "btnBuffer", "Tray1A" }, new[] { "btnHome", "Park" }, new[] { "btnStow", "Tray6A" } })
                {
                    TestProgram.Get<ToolStripButton>(main, b[0]).PerformClick();
                    WaitIdle(main);
                    Tick(main);
                    Assert.EndsWith("(" + b[1] + ")", Status(main, "_statusLabelStage"));
                }

                // Watched from another thread while the valve steps show.
                bool bothOpen = false, shown = false;
                // The menu click does not return until its message steps are answered, so only a
                // second thread can see both valves open during them. It spins until shown is set.
                System.Threading.Thread watch = new System.Threading.Thread(() =>
                {
                    while (!shown) { bothOpen |= AppInfo.ValveResVent.ValveStat == TValveStat.Open && AppInfo.ValveWaste.ValveStat == TValveStat.Open; }
                });
                watch.Start();
                TestProgram.Get<ToolStripMenuItem>(main, "cleanResVentValveMenuItem").PerformClick();
                // shown is set once PerformClick returns, which stops the watcher; Join waits for
                // it before bothOpen is read.
                shown = true;
                watch.Join();
                Assert.True(bothOpen);
                Assert.Contains(d.Messages, m => m.StartsWith("To clean the reservoir vent valve"));
                // Both valves are closed again once the steps are over.
                Assert.Equal(TValveStat.Closed, AppInfo.ValveResVent.ValveStat);
                Assert.Equal(TValveStat.Closed, AppInfo.ValveWaste.ValveStat);

                // Prime one syringe of Gel 2, quickly: a small syringe at the highest rate.
                C_Config.srngVolume = 100;
                // Levels are recorded so the prime of one 100 syringe can be checked: gel 2 loses
                // 100 and waste gains 100.
                int gel2 = C_Config.gel2Vol, waste = C_Config.wasteVol;
                d.Handlers.Add(f =>
                {
                    if (!(f is FormPrime)) { return false; }
                    // The prime form must hold exactly one prime task; its parameters are set,
                    // then OK is clicked.
                    ctrlTaskPrime task = TestProgram.Get<FlowLayoutPanel>(f, "flowLayoutPanel1").Controls.OfType<ctrlTaskPrime>().Single();
                    task.SetParams(1000, 1000, 1, 4);
                    TestProgram.Get<ToolStripButton>(f, "btnOK").PerformClick();
                    return true;
                });
                try
                {
                    TestProgram.Get<ToolStripMenuItem>(main, "purgeToolStripMenuItem").PerformClick();
                    WaitIdle(main);
                    // The prime tasks the dialog showed are left to the finalizer: it must not fail.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                finally
                {
                    C_Config.srngVolume = syringe;
                }
                Assert.Equal(gel2 - 100, C_Config.gel2Vol);
                Assert.Equal(waste + 100, C_Config.wasteVol);
                main.Close();
            }
        }

        [Fact]
        public void StatusBarShowsTheDevicesAndTheirTrendsTanksAndRunCount()
        {
            int gel1 = C_Config.gel1Vol;
            using (new Dialogs())
            using (FormMain main = OpenMain())
            {
                // The new array has 7 runs, and SetDispCapArray puts that count on the status bar.
                string sn = NewCapArray(7);
                try
                {
                    TestProgram.Call(main, "SetDispCapArray");
                    Assert.Equal("Capillary Runs: 7", Status(main, "labCapArrayRunCount"));

                    // The reservoir is vented first: earlier pump moves may have left it under pressure.
                    AppInfo.ValveWaste.ValveOpen();
                    Tick(main);
                    AppInfo.ValveWaste.ValveClose();
                    // The supply is set to 9000 and turned on, which the status bar shows as 9.0kV
                    // and 90uA. The pressure offset is raised by 1.5 and reads 1.500 PSI after
                    // venting.
                    AppInfo.HvSupply.SetVoltage(9000);
                    AppInfo.HvSupply.TurnOn();
                    AppInfo.PressTrans.Pressure_Offset += 1.5;
                    // 120000 of gel 1 shows as 120 mL and as a tank level of 120, the volume
                    // divided by 1000.
                    C_Config.gel1Vol = 120000;
                    Tick(main);
                    Assert.Equal("9.0kV", Status(main, "_statusLabelVoltage"));
                    Assert.Equal("90uA", Status(main, "_statusLabelCurrent"));
                    Assert.Equal("1.500 PSI", Status(main, "_statusLabelPressure"));
                    Assert.Equal("Hood: Closed", Status(main, "_statusLabelInterlock"));
                    Assert.Equal("120 mL", TestProgram.Get<Label>(main, "labGel1").Text);
                    Assert.Equal(120, TestProgram.Get<NationalInstruments.UI.WindowsForms.Tank>(main, "tankGel1").Value);

                    // For each of the three labels, a mouse-down opens its trend form. One tick
                    // later, the last two trend values both equal the shown reading to 3 decimal
                    // places. A mouse-leave then disposes the form and clears the window's field
                    // for it.
                    foreach (object[] t in new[] { new object[] { "Voltage", 9.0 }, new object[] { "Current", 90.0 }, new object[] { "Pressure", 1.5 } })
                    {
                        TestProgram.Call(main, "_statusLabel" + t[0] + "_MouseDown", main, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        FormStatusTrend trend = TestProgram.Get<FormStatusTrend>(main, "_frm" + t[0] + "Trend");
                        Assert.True(trend.Visible);
                        Tick(main);
                        double[] values = TestProgram.Get<double[]>(trend, "values");
                        Assert.Equal((double)t[1], values.Last(), 3);
                        Assert.Equal((double)t[1], values[values.Length - 2], 3);
                        TestProgram.Call(main, "_statusLabel" + t[0] + "_MouseLeave", main, EventArgs.Empty);
                        Assert.True(trend.IsDisposed);
                        Assert.Null(TestProgram.Get<FormStatusTrend>(main, "_frm" + t[0] + "Trend"));
                    }
                }
                finally
                {
                    C_Config.gel1Vol = gel1;
                    C_Config.CapSN = sn;
                }
                main.Close();
            }
        }

        [Fact]
        public void RemindersShowWhenTheirRulesSay()
        {
            using (Dialogs d = new Dialogs())
            using (FormMain main = OpenMain())
            {
                string maintenance = null;
                // The maintenance text is captured from the rich-text form, and setting
                // DialogResult closes the modal form as if OK were pressed.
                d.Handlers.Add(f =>
                {
                    if (!(f is FormShowRTF)) { return false; }
                    maintenance = f.Text + ": " + TestProgram.Get<RichTextBox>(f, "rtb").Text;
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                // One run past the array's longevity limit, so the array lifetime warning is due.
                string sn = NewCapArray(clsCapTracker.CapLongevity_runs + 1);
                try
                {
                    // Waste emptied just now, and the last maintenance reminder one day beyond the
                    // period, so the maintenance reminder is due on this check.
                    C_Config.emptyWaste = DateTime.Now;
                    C_Config.LastMaintReminder = DateTime.Now.AddDays(-C_Config.MaintenanceReminderPeriod_Days - 1);
                    TestProgram.Call(main, "timerChecks_Tick", main, EventArgs.Empty);
                    Assert.StartsWith("Monthly Maintenance Reminder!: 1. Replace the Buffer and Waste Plates", maintenance);
                    // Showing the reminder moves LastMaintReminder to today, which is why it stays
                    // quiet on the next check.
                    Assert.Equal(DateTime.Today, C_Config.LastMaintReminder.Date);
                    Assert.Single(d.Messages, m => m.StartsWith("The typical lifetime of an array"));

                    // Neither comes back at once.
                    maintenance = null;
                    TestProgram.Call(main, "timerChecks_Tick", main, EventArgs.Empty);
                    Assert.Null(maintenance);
                    Assert.Single(d.Messages);
                }
                finally
                {
                    // The reminder saved the configuration with the array put in.
                    C_Config.CapSN = sn;
                    C_Config.WriteConfiguration();
                }

                // Conditioning: after 3 runs; 1 done, so the third queued run asks for it, and a
                // conditioning in the queue starts the count again.
                C_Config.NumRunsBeforeFullConditioning = 3;
                C_Config.NumRunsSinceLastFullConditioning = 1;
                // Adding controls to the queue panel is enough to run the check; the
                // recommendation appears as the third ctrlMethod is added, with no run taking
                // place.
                FlowLayoutPanel queue = TestProgram.Get<FlowLayoutPanel>(main, "flowLayoutPanel1");
                queue.Controls.Add(new ctrlMethod(new clsMethodSep()));
                queue.Controls.Add(new ctrlMethod(new clsMethodSep()));
                Assert.Single(d.Messages);
                queue.Controls.Add(new ctrlMethod(new clsMethodSep()));
                Assert.Equal("After 3 method runs have completed, a full conditioning is recommended.", d.Messages.Last());
                // The conditioning is given a syringe-pump Condition task, and the separation
                // queued after it brings no new message.
                clsMethodCond cond = new clsMethodCond();
                ctrlTaskSyringePump pump = new ctrlTaskSyringePump();
                pump.SetParams(C_Config.emptyResRate, C_Config.fillResRate, C_Config.fillCapRate, C_Config.fillCapPress, 1, clsPumpCommands.Condition, false, false);
                cond.Tasks.Add(pump);
                queue.Controls.Add(new ctrlMethod(cond));
                queue.Controls.Add(new ctrlMethod(new clsMethodSep()));
                Assert.Equal(2, d.Messages.Count);
                // Clearing the queue leaves no methods behind for later tests.
                TestProgram.Call(main, "BtnClearQueueClick", main, EventArgs.Empty);
                main.Close();
            }
        }

        [Fact]
        public void RawFileIsViewedConvertedToDb3AndItsReportListedOnTheDashboard()
        {
            using (Dialogs d = new Dialogs())
            using (FormMain main = OpenMain())
            {
                // A raw file as the separation writes it (the header, then a frame per reading), in
                // the folder the conversion offers: Data beside the program.
                string dir = Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "Data");
                Directory.CreateDirectory(dir);
                string name = "run-" + Guid.NewGuid().ToString("N");
                // 24 pixels per frame, with capillary locations at the odd numbers 1, 3 and so on
                // up to 23.
                RawFile raw = new RawFile(Path.Combine(dir, name + ".raw")) { DeviceID = "FA", PixelsPerFrame = 24, CapArraySN = "ABCDEFGHISFS", CapillaryLocations = Enumerable.Range(0, 12).Select(i => (ushort)(2 * i + 1)).ToArray() };
                raw.WriteHeader(FileMode.OpenOrCreate);
                for (int f = 0; f < 5; f++)
                {
                    // Frame f writes 100·f + p at pixel p, so each pixel's trace rises by 100 a
                    // frame over 5 frames.
                    raw.WriteFrame(Enumerable.Range(0, 24).Select(p => (ushort)(100 * f + p)).ToArray());
                }

                // The file and folder dialogs take the file and folder they were given.
                d.Handlers.Add(f =>
                {
                    f.AcceptButton.PerformClick();
                    return true;
                });
                // The open dialog is preset with the raw file, so the file manager menu opens the
                // viewer on it, and exactly one viewer must be open.
                TestProgram.Get<OpenFileDialog>(main, "openFileDialog1").FileName = raw.FileName;
                TestProgram.Get<ToolStripMenuItem>(main, "fileManagerToolStripMenuItem").PerformClick();
                FormTalveVioViewRaw viewer = Application.OpenForms.OfType<FormTalveVioViewRaw>().Single();
                Assert.Contains("Capillaries: 12   Frames: 5", TestProgram.Get<Label>(viewer, "labInfo").Text);
                // Capillary 2 is at pixel 3: 2, 102, 202, ...
                NationalInstruments.UI.ScatterPlot plot = TestProgram.Get<AATI.Controls.Charting.MultipleGraphs>(viewer, "graphs").Graphs[1].Plots[0];
                Assert.Equal(new double[] { 2, 102, 202, 302, 402 }, TestProgram.Get<System.Collections.Generic.List<double>>(plot, "ys"));
                viewer.Close();

                // Conversion writes a .db3 file beside the raw file, holding the same 5 frames.
                TestProgram.Get<ToolStripButton>(main, "btnConvertToDB3").PerformClick();
                Assert.Equal(5, RawFile.Read(Path.ChangeExtension(raw.FileName, "db3")).Frames.Count);

                // The report application the program ships reports on the file, as at the end of a run.
                clsConfigReport.Instance.ReportApp = Path.Combine(TestProgram.Dir, "ReportApp.exe");
                Assert.True(clsConfigReport.Instance.DoReport(raw.FileName, "tester"));
                TestProgram.Get<ToolStripMenuItem>(main, "resultsDashboardToolStripMenuItem").PerformClick();
                DataGridView grid = FormResultsDashboardSingleton.Instance.Controls.OfType<DataGridView>().Single();
                // Exactly one dashboard row must name this run's raw file, and its status must be
                // OK.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colFile"].Value == name + ".raw");
                Assert.Equal("OK", row.Cells["colStatus"].Value);
                FormResultsDashboardSingleton.Instance.Close();
                main.Close();
            }
        }
    }
}
