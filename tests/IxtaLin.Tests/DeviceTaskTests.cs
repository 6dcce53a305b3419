/*
 * Checks the instrument's start without the main window, then runs single method tasks against the
 * simulated devices and checks the device states they leave behind. Each test first calls
 * TestProgram.Start. The Run helper starts a task's Run on its own thread, polls an optional
 * condition while the task works, waits for the thread to end and expects an empty ErrorMsg. Tests
 * that change C_Config values or the INI file call TestProgram.Start again at their end. Private
 * fields are read through TestProgram.Get or reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AATI.Utility.Files;
using ClassLib_HW;
using IxtaLin.MethodClasses;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The instrument's start without the main window, and a method's tasks run on the simulated devices.</summary>
    public class DeviceTaskTests
    {
        [Fact]
        public void SimulatedStartConnectsTheSimulatedDevices()
        {
            TestProgram.Start();
            Assert.True(AppInfo.Initialized);
            // With simulated I/O no HV board is opened, yet all four devices report connected and
            // are the plain base classes.
            Assert.Null(AppInfo.BoardHV);
            Assert.True(AppInfo.HvConnected && AppInfo.PumpConnected && AppInfo.StageConnected && AppInfo.PressureConnected);
            Assert.Equal(typeof(clsHVBase), AppInfo.HvSupply.GetType());
            Assert.Equal(typeof(clsKloehnBase), AppInfo.SyringePump.GetType());
            Assert.Equal(typeof(clsMotorsBase), AppInfo.Stage.GetType());
            Assert.Equal(typeof(clsPressureBase), AppInfo.PressTrans.GetType());
            Assert.Equal(typeof(clsValveBase), AppInfo.ValveWaste.GetType());
            Assert.Equal(AppInfo.StageNames, AppInfo.Stage.PosNames);
            // The stage starts at the position saved in the configuration as lastPos.
            Assert.Equal((int)C_Config.lastPos, AppInfo.Stage.LastPos);
        }

        [Fact]
        public void StartWithRealBoardsReportsEachMissingBoard()
        {
            TestProgram.Start();
            string errorLog = Path.Combine(TestProgram.Dir, "Log", "ErrorLog.txt");
            long logLength = File.Exists(errorLog) ? new FileInfo(errorLog).Length : 0;
            // Turning SimIO off makes AppInfo.Initialize try the real boards, which are not
            // present.
            new CIniFile().IniWriteValue("Hardware", "SimIO", "False");
            try
            {
                using (Dialogs d = new Dialogs())
                {
                    AppInfo.Initialize();
                    // Single fails on zero or several matching messages, so all four failures must
                    // come in one dialog, in the order HV, Pump, Pressure, Stage.
                    string report = d.Messages.Single(m => m.Contains("connection failed"));
                    Assert.StartsWith("HV Board connection failed\nPump Board connection failed\nPressure Board connection failed\nStage Board connection failed\n\nPlease shut down", report);
                }
                Assert.False(AppInfo.HvConnected || AppInfo.PumpConnected || AppInfo.StageConnected || AppInfo.PressureConnected);
                Assert.Equal(typeof(clsHV_FTDI), AppInfo.HvSupply.GetType());
                string log = File.ReadAllText(errorLog).Substring((int)logLength);
                Assert.Contains("Device Connect\tHV Board connection failed | Pump Board connection failed | Pressure Board connection failed | Stage Board connection failed", log);
            }
            finally
            {
                new CIniFile().IniWriteValue("Hardware", "SimIO", "True");
                // Empties the private error text and list that this start filled, so its failures
                // do not show up in the next start.
                typeof(AppInfo).GetField("errorMessage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
                ((List<string>)typeof(AppInfo).GetField("connectErrors", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
                // The program opens its boards once a start; the next start in this process has none.
                foreach (string board in new[] { "boardHV", "boardPump", "boardPrs", "boardStage" })
                {
                    typeof(AppInfo).GetField(board, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
                TestProgram.Start();
            }
        }

        /// <summary>Runs the task on its own thread, as the run screen does, until it ends.</summary>
        private static void Run(ctrlTaskBase task, Func<bool> whileRunning = null)
        {
            // The task runs on a thread of its own while the test thread watches the devices.
            Thread thread = new Thread(task.Run);
            thread.Start();
            // The condition is polled for up to 10 s while the task runs, to catch a state that
            // only holds mid-task.
            bool seen = whileRunning == null || TestProgram.WaitFor(whileRunning, 10000);
            Assert.True(TestProgram.WaitFor(() => !thread.IsAlive, 20000));
            // seen is asserted only after the thread has ended, so a failing check does not leave
            // the task running.
            Assert.True(seen);
            Assert.Equal(string.Empty, task.ErrorMsg);
        }

        [Fact]
        public void StageTaskMovesTheStageToTheMethodsSelectedRow()
        {
            TestProgram.Start();
            AppInfo.Stage.SimTime = 10;
            clsMethod method = new clsMethod(methodTypes.SEPARATION);
            ctrlTaskStage stage = new ctrlTaskStage();
            stage.SetParams(FS10K_StagePositions.SelectedRow);
            method.Tasks.Add(stage);
            method.SetSelectedRow(FS10K_StagePositions.Tray4C);

            Run(stage, () => AppInfo.Stage.Status == TStageStatus.Busy);
            Assert.Equal((int)FS10K_StagePositions.Tray4C, AppInfo.Stage.LastPos);
            Assert.Equal(4, AppInfo.Stage.GetHoldingTray());
            Assert.Equal(TTaskStatus.Complete, TestProgram.Get<TTaskStatus>(stage, "status"));
            Assert.Equal(FS10K_StagePositions.Tray4C, C_Config.lastPos);

            // A move that outlasts the task's timeout fails the task.
            AppInfo.Stage.SimTime = 200;
            stage.TimeoutSecs = 1;
            stage.SetParams(FS10K_StagePositions.Tray4D);
            // The run screen shows the task's stage panel, which the task's thread changes only through the panel's own thread.
            Form screen = new Form();
            // Reads the task's private panel and its timeout label, so the panel can be put on a
            // shown form.
            Control panel = TestProgram.Get<Control>(stage, "snapin");
            Label timeout = TestProgram.Get<Label>(panel, "labTimeout");
            screen.Controls.Add(panel);
            screen.Show();
            Thread thread = new Thread(stage.Run);
            thread.Start();
            // The label may become visible only after the thread ends, because the change goes
            // through the panel's thread, so the test waits for both.
            Assert.True(TestProgram.WaitFor(() => !thread.IsAlive && timeout.Visible, 10000));
            AppInfo.Stage.SimDone();
            Assert.Equal("Stage position (Tray4D) move timed out.", stage.ErrorMsg);
            Assert.Equal(TTaskStatus.Error, TestProgram.Get<TTaskStatus>(stage, "status"));

            // Tried again, the move clears the timeout shown on the panel.
            stage.TimeoutSecs = 20;
            // With this check on, any direct touch of the panel from the task's thread throws, so
            // a clean retry shows the label is cleared through the panel's thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try { Run(stage, () => !timeout.Visible); }
            finally { Control.CheckForIllegalCrossThreadCalls = false; screen.Close(); }
        }

        [Fact]
        public void PumpTaskFillsTheCapillariesFromTheSolutionAndEndsEmptyAndVented()
        {
            TestProgram.Start();
            // Syringe and reservoir are set to 100 and the vent delay to 0 for a short run.
            C_Config.srngVolume = 100;
            C_Config._RsvVolume = 100;
            C_Config._VentDelay = 0;
            // Kept to check that the run uses up some conditioning volume.
            int condVol = C_Config.condVol;
            ctrlTaskSyringePump pump = new ctrlTaskSyringePump();
            pump.SetParams(1000, 1000, 1000, 10, 0, clsPumpCommands.Condition, false, false);
            double peak = 0;

            // peak tracks the highest pressure seen; the condition holds once the pressure goes
            // above 10 PSI.
            Run(pump, () => (peak = Math.Max(peak, AppInfo.PressTrans.Pressure_PSI)) > 10);
            Assert.Equal(0, AppInfo.SyringePump.SyringePos);
            Assert.Equal(clsPumpCommands.Condition, AppInfo.SyringePump.ValvePos);
            Assert.True(C_Config.condVol < condVol);
            Assert.Equal(TValveStat.Closed, AppInfo.ValveWaste.ValveStat);
            Assert.Equal(TValveStat.Closed, AppInfo.ValveResVent.ValveStat);
            // Starting again undoes the C_Config changes made above.
            TestProgram.Start();
        }

        [Fact]
        public void InjectionHoldsTheSetVoltageThenTurnsTheSupplyOff()
        {
            TestProgram.Start();
            ctrlTaskInj inj = new ctrlTaskInj();
            inj.SetParams(5000, 1);

            // Waits until the supply reads back the set 5000 V with the waste valve open; after
            // the task the supply is off, set to 0 and the valve is closed.
            Run(inj, () => AppInfo.HvSupply.LastVRead == 5000 && AppInfo.ValveWaste.ValveStat == TValveStat.Open);
            Assert.False(AppInfo.HvSupply.Enabled);
            Assert.Equal(0, AppInfo.HvSupply.LastVSet);
            Assert.Equal(TValveStat.Closed, AppInfo.ValveWaste.ValveStat);
            Assert.Equal(TTaskStatus.Complete, TestProgram.Get<TTaskStatus>(inj, "status"));
        }

        [Fact]
        public void VacuumInjectionThatCannotReachItsVacuumFailsWithTheReservoirVentedAndTheSyringeEmpty()
        {
            TestProgram.Start();
            // A full stroke of 10 uL pulls the simulated reservoir down to -2 PSI only.
            C_Config.srngVolume = 10;
            ctrlVacInj vacuum = new ctrlVacInj();
            vacuum.SetParams(1, -3);
            // The task is run directly rather than through Run, because it is expected to end with
            // an error message, which Run rejects.
            Thread thread = new Thread(vacuum.Run);
            thread.Start();
            Assert.True(TestProgram.WaitFor(() => !thread.IsAlive, 20000));
            Assert.Equal("Syring pump failed to reach vac: -3", vacuum.ErrorMsg);
            Assert.Equal(TValveStat.Open, AppInfo.ValveResVent.ValveStat);
            Assert.Equal(0, AppInfo.SyringePump.SyringePos);
            TestProgram.Start();
        }
    }
}
