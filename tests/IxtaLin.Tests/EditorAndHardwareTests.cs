/*
 * Drives the main window through its private handlers, which TestProgram.Call and TestProgram.Get
 * reach by name, while a Dialogs object collects the messages shown and offers each dialog form to
 * the handlers added to it. Later turns an action into such a handler: it takes only a form of the
 * given type, runs the action on that form's own message loop and cancels the form if the action
 * leaves it open. Every test first gets its window from ShowMain, which starts the program, parks
 * the stage and waits until the run control is not Running. The tests that overwrite the default
 * method files or the alignment file put the shipped copies back in a finally block, so later
 * tests start from the same files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLib_HW;
using ClassLib_HW.Camera;
using IxtaLin.FS10K_Controls;
using IxtaLin.MethodClasses;
using NationalInstruments.UI;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The main window's method editors, capillary alignment and hardware I/O.</summary>
    public class EditorAndHardwareTests
    {
        /// <summary>
        /// Six tasks are dropped into the editor and saved to a file. The panel is cleared, the
        /// file is read back and the method is queued. The task summaries must match at each step.
        /// </summary>
        [Fact]
        public void MethodEditorBuildsSavesReopensAndQueuesAMethod()
        {
            string file = Path.Combine(AppInfo.MethodPath, "Editor test.mthd");
            // These are filled inside the editor handler and checked only after the menu click
            // below returns, once the editor has closed.
            string[] built = null, reopened = null;
            using (Dialogs d = new Dialogs())
            using (FormMain main = ShowMain())
            {
                // The run-info dialog is accepted as it stands.
                d.Handlers.Add(f => Later(f as FormGetRunInfo, g => TestProgram.Call(g, "btnOK_Click", null, EventArgs.Empty)));
                d.Handlers.Add(f => Later(f as FormMethodEditor, editor =>
                {
                    FlowLayoutPanel panel = TestProgram.Get<FlowLayoutPanel>(editor, "flowLayoutPanel1");
                    // One task of each kind, each with its own parameter values, so a value lost
                    // or swapped on the way to the file changes that task's Summary.
                    ctrlTaskStage stage = new ctrlTaskStage();
                    stage.SetParams(FS10K_StagePositions.Tray1C);
                    ctrlTaskSyringePump pump = new ctrlTaskSyringePump();
                    pump.SetParams(250, 300, 200, 150, 2, 4, false, false);
                    ctrlVacInj vacuum = new ctrlVacInj();
                    vacuum.SetParams(7, -2.5);
                    ctrlTaskInj injection = new ctrlTaskInj();
                    injection.SetParams(5500, 12);
                    ctrlTaskPrerun prerun = new ctrlTaskPrerun();
                    prerun.SetParams(8000, 45);
                    ctrlTaskSeparation separation = new ctrlTaskSeparation();
                    separation.SetParams(12000, 75);
                    foreach (ctrlTaskBase task in new ctrlTaskBase[] { stage, pump, vacuum, injection, prerun, separation })
                    {
                        // The editor's drop handler is called as a real drop would call it, with a
                        // DataObject that wraps the task. The array's order becomes the panel's
                        // order.
                        TestProgram.Call(editor, "flowLayoutPanel1_DragDrop", panel, new DragEventArgs(new DataObject(task), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                    }
                    // Summaries are compared rather than controls, because reading the file
                    // creates new task controls.
                    built = Summaries(panel.Controls.Cast<ctrlTaskBase>());
                    TestProgram.Call(editor, "WriteMethod", file);
                    // The panel is emptied first, so the tasks counted after ReadMethod can only
                    // come from the file.
                    TestProgram.Call(editor, "btnClear_Click", null, EventArgs.Empty);
                    TestProgram.Call(editor, "ReadMethod", file);
                    reopened = Summaries(panel.Controls.Cast<ctrlTaskBase>());
                    // Run hands the method to the main window's queue, where the checks below find
                    // it as the last ctrlMethod.
                    TestProgram.Call(editor, "btnRun_Click", null, EventArgs.Empty);
                }));
                // Opens the editor; the handlers above act on it and on the dialogs it opens
                // before this call returns.
                TestProgram.Call(main, "methodEditorToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal(6, built.Length);
                Assert.Equal(built, reopened);
                // Last() picks the method just queued, in case the queue already held others.
                ctrlMethod queued = TestProgram.Get<FlowLayoutPanel>(main, "flowLayoutPanel1").Controls.OfType<ctrlMethod>().Last();
                Assert.Equal(built, Summaries(queued.Method.Tasks));
                // The methods the editor dropped on the way leave the queued method's tasks alone.
                GC.Collect();
                // WaitForPendingFinalizers lets the finalizers of the dropped objects finish. The
                // WaitFor that follows always waits out its full 200 ms, because its condition is
                // never true.
                GC.WaitForPendingFinalizers();
                TestProgram.WaitFor(() => false, 200);
                Assert.DoesNotContain(queued.Method.Tasks, t => t.IsDisposed);
                // The queue is emptied so the window closes without a pending method.
                TestProgram.Call(main, "BtnClearQueueClick", null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A one-task method is run from the editor into a results folder and run name typed into
        /// the run-info dialog. The test then checks the dated folder the run creates.
        /// </summary>
        [Fact]
        public void MethodEditorRunWritesItsResultsInTheRunFolderItAsksFor()
        {
            // A fresh folder, so the date folder checked below can hold only this run's folder.
            string results = TestProgram.NewFolder("editor");
            using (Dialogs d = new Dialogs())
            using (FormMain main = ShowMain())
            {
                d.Handlers.Add(f => Later(f as FormGetRunInfo, g =>
                {
                    TestProgram.Get<TextBox>(g, "textPath").Text = results;
                    TestProgram.Get<TextBox>(g, "textFolder").Text = "CustomRun";
                    TestProgram.Call(g, "btnOK_Click", null, EventArgs.Empty);
                }));
                d.Handlers.Add(f => Later(f as FormMethodEditor, editor =>
                {
                    ctrlTaskSeparation separation = new ctrlTaskSeparation();
                    separation.SetParams(8000, 1);
                    TestProgram.Call(editor, "flowLayoutPanel1_DragDrop", TestProgram.Get<FlowLayoutPanel>(editor, "flowLayoutPanel1"), new DragEventArgs(new DataObject(separation), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                    TestProgram.Call(editor, "btnRun_Click", null, EventArgs.Empty);
                }));
                TestProgram.Call(main, "methodEditorToolStripMenuItem_Click", null, EventArgs.Empty);
                ctrlRunMethod run = TestProgram.Get<ctrlRunMethod>(main, "ctrlRunMethod1");
                C_Config.CapSN = "123456-01USFS";
                TestProgram.Call(main, "btnRun_Click", null, EventArgs.Empty);
                // Waits up to 30 s for the queue to empty and the run control to be Ready again.
                Assert.True(TestProgram.WaitFor(() => TestProgram.Get<FlowLayoutPanel>(main, "flowLayoutPanel1").Controls.Count == 0 && run.Status == TRunStatus.Ready, 30000));

                // <results folder>/<yyyy MM dd>/CustomRun <HH-mm-ss>/ holds the run's raw file.
                string folder = Directory.GetDirectories(Path.Combine(results, DateTime.Now.ToString("yyyy MM dd"))).Single();
                // Single() also requires exactly one run folder under today's date folder.
                Assert.StartsWith("CustomRun ", Path.GetFileName(folder));
                Assert.Single(Directory.GetFiles(folder, "*.raw"));
            }
        }

        /// <summary>
        /// The separation and conditioning editors are filled in and saved. The test checks the
        /// saved files, the reopened separation editor and the main window's conditioning method.
        /// </summary>
        [Fact]
        public void SeparationAndConditioningEditorsSaveTheirMethodFiles()
        {
            string sepFile = AppInfo.DefSeparationMethod, condFile = AppInfo.DefConditioningMethod;
            // The shipped default methods come back after the test.
            byte[] sepShipped = File.ReadAllBytes(sepFile), condShipped = File.ReadAllBytes(condFile);
            // With the default separation file gone and lastSepMethod cleared, the file and the
            // lastSepMethod value checked below can only come from this save.
            File.Delete(sepFile);
            C_Config.lastSepMethod = "";
            try
            {
                bool reopenedPrerun = false;
                using (Dialogs d = new Dialogs())
                using (FormMain main = ShowMain())
                {
                    // Answers the fill-capillary dialog opened by the separation editor's button.
                    // Its time of 4 and pressure of 150 are expected in the saved file and in the
                    // syringe pump task.
                    d.Handlers.Add(f => Later(f as FormFillCapSettings, fill =>
                    {
                        TestProgram.Get<NumericUpDown>(fill, "numGelFillCapTime").Value = 4;
                        TestProgram.Get<NumericUpDown>(fill, "numGelFillCapPress").Value = 150;
                        TestProgram.Call(fill, "btnOk_Click", null, EventArgs.Empty);
                    }));
                    d.Handlers.Add(f => Later(f as FormEditSep, sep =>
                    {
                        TestProgram.Get<CheckBox>(sep, "checkPreRun").Checked = true;
                        TestProgram.Get<CheckBox>(sep, "checkGelPrime").Checked = true;
                        TestProgram.Get<NumericUpDown>(sep, "numSepTimeMin").Value = 20;
                        TestProgram.Call(sep, "btnFillCapSettings_Click", null, EventArgs.Empty);
                        TestProgram.Call(sep, "btnOK_Click", null, EventArgs.Empty);
                    }));
                    // The first opening of the separation editor fills it in and saves it.
                    TestProgram.Call(main, "linkEditSep1_LinkClicked", null, null);
                    // Placed ahead of the saving handler, so the second opening is read and
                    // cancelled instead of being filled and saved again.
                    d.Handlers.Insert(0, f => Later(f as FormEditSep, sep =>
                    {
                        reopenedPrerun = TestProgram.Get<CheckBox>(sep, "checkPreRun").Checked;
                        sep.DialogResult = DialogResult.Cancel;
                    }));
                    TestProgram.Call(main, "linkEditSep1_LinkClicked", null, null);

                    d.Handlers.Add(f => Later(f as FormEditCond, cond =>
                    {
                        TestProgram.Get<CheckBox>(cond, "checkPump1").Checked = true;
                        TestProgram.Get<NumericUpDown>(cond, "numPres1").Value = 200;
                        TestProgram.Get<NumericUpDown>(cond, "numPump1Time").Value = 2;
                        TestProgram.Call(cond, "btnOK_Click", null, EventArgs.Empty);
                    }));
                    TestProgram.Call(main, "linkCondMethod_LinkClicked", null, null);

                    // Error messages are ruled out first, so a failed save does not show up only
                    // as a later mismatch.
                    Assert.DoesNotContain(d.Messages, m => m.StartsWith("Error"));
                    clsMethodSep saved = new clsMethodSep(sepFile);
                    clsMethodCond condSaved = new clsMethodCond(condFile);
                    Assert.True(saved.preRun && reopenedPrerun);
                    // The 20 minutes typed into the form are saved as 20 × 60 = 1200 seconds.
                    Assert.Equal(new object[] { 1200, 4, 150.0 }, new object[] { saved.separationTimeS, saved.fillGelTime, saved.fillGelPress });
                    Assert.Contains(saved.Tasks, t => t is ctrlTaskSyringePump && ((ctrlTaskSyringePump)t).FillCapTime == 4);
                    Assert.Equal(sepFile, C_Config.lastSepMethod);
                    Assert.True(condSaved.DoStep[0]);
                    // The conditioning pump time of 2 is saved as 120 seconds, and the pressure as
                    // the double 200.0.
                    Assert.Equal(new object[] { 200.0, 120 }, new object[] { condSaved.gelPress[0], condSaved.gelPressTimeS[0] });
                    // The main window's own conditioning method must hold the new pressure too,
                    // not only the file.
                    Assert.Equal(200.0, TestProgram.Get<clsMethodCond>(main, "defCondMethod").gelPress[0]);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the shipped default methods always come
                // back.
                File.WriteAllBytes(sepFile, sepShipped);
                File.WriteAllBytes(condFile, condShipped);
            }
        }

        /// <summary>
        /// Alignment from the main menu first starts a dye-fill method and then shows the alignment
        /// form. The test draws a camera window, aligns the capillaries on the peaks and saves,
        /// then loads the saved file as a separation task would.
        /// </summary>
        [Fact]
        public void CapillaryAlignmentFillsWithDyeAndSavesTheAlignmentTheSeparationLoads()
        {
            string dyeFill = null;
            int[] shown = null;
            Rectangle window = Rectangle.Empty, blue = Rectangle.Empty;
            bool imageShown = false;
            using (Dialogs d = new Dialogs())
            using (FormMain main = ShowMain())
            using (Timer answers = new Timer { Interval = 10 })
            {
                ctrlRunMethod run = TestProgram.Get<ctrlRunMethod>(main, "ctrlRunMethod1");
                // Message boxes are answered Yes until one has been shown. From then on the 10 ms
                // timer switches the answer to OK.
                d.Answer = DialogResult.Yes;
                answers.Tick += delegate { if (d.Messages.Count > 0) { d.Answer = DialogResult.OK; } };
                answers.Start();
                d.Handlers.Add(f => Later(f as FormCapillaryAlignment, align =>
                {
                    // The method running when the form opens is recorded and then aborted, so the
                    // form works on the camera images without a method running.
                    dyeFill = TestProgram.Get<clsMethod>(run, "method").Name;
                    run.AbortMethod("test");
                    PictureBox picture = TestProgram.Get<PictureBox>(align, "_pictureBox");
                    // Waits up to 10 s for an image and for the form's blue data.
                    imageShown = TestProgram.WaitFor(() => picture.Image != null && TestProgram.Get<double[]>(align, "_blueDataTDI") != null, 10000);

                    // The user draws the window from sensor column 3 to 486 over the whole height and sets it.
                    Mouse(align, "_pictureBox_MouseDown", picture.Width * 3 / 488, 0);
                    // Sensor columns are scaled to picture pixels by picture.Width × column / 488.
                    // For a picture 976 pixels wide, columns 3 and 486 become x = 6 and x = 972.
                    Mouse(align, "_pictureBox_MouseMove", picture.Width * 486 / 488, picture.Height);
                    Mouse(align, "_pictureBox_MouseUp", 0, 0);
                    TestProgram.Call(align, "_ctxSetCamWin_Click", null, EventArgs.Empty);
                    CameraDevice camera = Camera();
                    // The window is in place once the camera's window is narrower than 488 columns
                    // and the form's _LockTillNewImg flag has cleared.
                    TestProgram.WaitFor(() => camera.Window.Width < 488 && !TestProgram.Get<bool>(align, "_LockTillNewImg"), 10000);

                    // The threshold cursor dragged to 300, then Align puts the capillaries on the peaks.
                    XYCursor threshold = TestProgram.Get<XYCursor>(align, "_xyCursorThBlue");
                    threshold.YPosition = 300;
                    // Moving the cursor alone fires no event here, so the handler is called with
                    // the cursor, as a drag would call it.
                    TestProgram.Call(align, "_graph_AfterMoveCursor", null, new AfterMoveXYCursorEventArgs(threshold));
                    // Align is pressed only after one peak position has been found for each
                    // capillary.
                    TestProgram.WaitFor(() => TestProgram.Get<double[]>(align, "_BluePkX").Length == AppInfo.CapCount, 10000);
                    TestProgram.Call(align, "_ButtonAlign_Click", null, EventArgs.Empty);
                    // ToArray keeps a copy of the positions as shown when Save is pressed.
                    shown = TestProgram.Get<int[]>(align, "capLocation").ToArray();
                    window = camera.Window;
                    blue = TestProgram.Get<Rectangle>(align, "_SelBluePix");
                    TestProgram.Call(align, "_ButtonSave_Click", null, EventArgs.Empty);
                }));
                try
                {
                    TestProgram.Call(main, "capillaryAlignmentToolStripMenuItem_Click", null, EventArgs.Empty);
                    // The run control is aborted again, and the test waits up to 15 s for its
                    // method to clear, so no method is still running during the checks below.
                    run.AbortMethod("test");
                    Assert.True(TestProgram.WaitFor(() => TestProgram.Get<clsMethod>(run, "method") == null, 15000));

                    Assert.Equal("Dye-fill", dyeFill);
                    Assert.True(imageShown);
                    // The width 483 is 486 − 3, the two columns the drag was made at.
                    Assert.Equal(new Rectangle(3, 0, 483, 7), window);

                    // The separation task reads the file as its run does.
                    ctrlTaskSeparation separation = new ctrlTaskSeparation();
                    // LoadAlignment works on the task's private _TDIProcess, so one is built with
                    // a "Blue" subwindow and set into it by reflection.
                    SubWindowTDIProcess tdi = new SubWindowTDIProcess(Camera());
                    tdi.Add(new SubWindowTDI("Blue"));
                    typeof(ctrlTaskSeparation).GetField("_TDIProcess", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(separation, tdi);
                    clsOpticalAlignData read = new clsOpticalAlignData(AppInfo.FS_Alignment);
                    TestProgram.Call(separation, "LoadAlignment", read);
                    Assert.Equal(window, TestProgram.Get<Rectangle>(separation, "_SelCamBase"));
                    Assert.Equal(blue, tdi["Blue"].SubWindow);
                    Assert.Equal(shown, read._Blue._Capillary);
                    // A capillary offset plus the camera window's X and the blue window's X gives
                    // the sensor column 6 + 5i. This matches the sample recording's spot centres,
                    // Margin + c × Pitch + Pitch / 2 = 4 + 5c + 2, so capillary 1 sits at column
                    // 11.
                    Assert.Equal(Enumerable.Range(0, AppInfo.CapCount).Select(i => 6 + 5 * i), read._Blue._Capillary.Select(c => c + window.X + blue.X));
                }
                finally
                {
                    // Puts the test folder's alignment file back over the one the test saved.
                    File.Copy(Path.Combine(TestProgram.Dir, "IxtaLin.oal"), AppInfo.FS_Alignment, true);
                }
            }
        }

        /// <summary>
        /// Save on an unchanged alignment form rewrites the file and closes the form. Over a file
        /// that is not XML, the form opens empty, logs the error and still closes on Cancel.
        /// </summary>
        [Fact]
        public void CapillaryAlignmentClosesOnSaveAndOnCancelOverADamagedFile()
        {
            bool closedBySave = false, closedByCancel = false;
            decimal[] boxes = null;
            string errorLog = Path.Combine(TestProgram.Dir, "Log", "ErrorLog.txt");
            // Every message box in this test is answered No.
            using (Dialogs d = new Dialogs { Answer = DialogResult.No })
            using (FormMain main = ShowMain())
            {
                try
                {
                    // The shipped alignment holds the whole sensor: Left 0, Top 0, 488 x 8.
                    File.SetLastWriteTime(AppInfo.FS_Alignment, new DateTime(2000, 1, 1));
                    // The write time was set back to the year 2000 just above, so the year check
                    // below shows that Save rewrote the file.
                    d.Handlers.Add(f => Later(f as FormCapillaryAlignment, align =>
                    {
                        TestProgram.Get<ToolStripButton>(align, "_ButtonSave").PerformClick();
                        closedBySave = !align.Visible;
                        boxes = new[] { "numL", "numT", "numW", "numH" }.Select(n => TestProgram.Get<NumericUpDown>(align, n).Value).ToArray();
                    }));
                    TestProgram.Call(main, "capillaryAlignmentToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(closedBySave);
                    Assert.Equal(new decimal[] { 0, 0, 488, 8 }, boxes);
                    Assert.True(File.GetLastWriteTime(AppInfo.FS_Alignment).Year > 2000);

                    // A file that is not XML is logged; the empty form still closes on Cancel.
                    File.WriteAllText(AppInfo.FS_Alignment, "not an alignment");
                    // The Save handler is removed so it cannot take the next form.
                    d.Handlers.Clear();
                    d.Handlers.Add(f => Later(f as FormCapillaryAlignment, align =>
                    {
                        TestProgram.Get<ToolStripButton>(align, "_ButtonCancel").PerformClick();
                        closedByCancel = !align.Visible;
                    }));
                    TestProgram.Call(main, "capillaryAlignmentToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(closedByCancel);
                    Assert.True(main.Visible);
                    // The error is looked for in ErrorLog.txt under the test folder's Log folder.
                    Assert.Contains("Could not open capillary alignment file", File.ReadAllText(errorLog));
                }
                finally
                {
                    File.Copy(Path.Combine(TestProgram.Dir, "IxtaLin.oal"), AppInfo.FS_Alignment, true);
                }
            }
        }

        /// <summary>
        /// Drives the valves, high voltage, syringe pump and stage from the hardware test form. The
        /// read-backs are compared after the form closes, and the supply must not be left enabled.
        /// </summary>
        [Fact]
        public void HardwareIODrivesEachDeviceAndLeavesTheSupplyOff()
        {
            string voltage = null, current = null, syringe = null, stagePos = null;
            Color waste = Color.Empty, vent = Color.Empty;
            using (Dialogs d = new Dialogs())
            using (FormMain main = ShowMain())
            {
                d.Handlers.Add(f => Later(f as FormHardwareTest, hw =>
                {
                    Click(hw, "btnWasteValve");
                    Click(hw, "btnResVentValve");
                    TestProgram.Get<NumericUpDown>(hw, "numKV").Value = 5;
                    // The kV value is set first and then switched on, and 5.00 is expected to be
                    // read back.
                    Click(hw, "btnSetHV");
                    Click(hw, "btnHV");
                    // The valve combo box's index is the enum value, so the same number is later
                    // expected from the pump's ValvePos.
                    TestProgram.Get<ComboBox>(hw, "comboValvePos").SelectedIndex = (int)AppInfo.KloehnValvePositions.Reservoir;
                    TestProgram.Get<NumericUpDown>(hw, "numFlowRate").Value = 1000;
                    TestProgram.Get<NumericUpDown>(hw, "numTargetPos").Value = 500;
                    Click(hw, "btnSetPump");
                    TestProgram.Get<ListBox>(hw, "listBoxStage").SelectedIndex = 0;
                    Click(hw, "_StageMoveButton");
                    TextBox actualKV = TestProgram.Get<TextBox>(hw, "txtActualVoltageKV");
                    TextBox position = TestProgram.Get<TextBox>(hw, "txtStagePosition");
                    Label syringePos = TestProgram.Get<Label>(hw, "labCurPos");
                    // Waits up to 15 s for the form to be enabled again and for every read-back to
                    // show the requested value. If the wait runs out, the captured values make the
                    // assertions below fail with what was shown.
                    TestProgram.WaitFor(() => hw.Enabled && actualKV.Text == "5.00" && syringePos.Text == "500" && position.Text == AppInfo.Stage.PosNames[0], 15000);
                    voltage = actualKV.Text;
                    current = TestProgram.Get<TextBox>(hw, "txtActualCurrentMA").Text;
                    syringe = syringePos.Text;
                    stagePos = position.Text;
                    waste = TestProgram.Get<Label>(hw, "labWastValve").BackColor;
                    vent = TestProgram.Get<Label>(hw, "labVentValve").BackColor;
                    hw.Close();
                }));
                try
                {
                    TestProgram.Call(main, "hardwareIOToolStripMenuItem_Click", null, EventArgs.Empty);

                    Assert.Equal(new[] { "5.00", "0.050", "500", AppInfo.Stage.PosNames[0] }, new[] { voltage, current, syringe, stagePos });
                    Assert.Equal(new[] { Color.Green, Color.Green }, new[] { waste, vent });
                    Assert.Equal((int)AppInfo.KloehnValvePositions.Reservoir, AppInfo.SyringePump.ValvePos);
                    // After the form has closed, the supply must not be left enabled.
                    Assert.NotEqual(THVEnables.Enabled, AppInfo.HvSupply.HVEnable);
                }
                finally
                {
                    // The two valves opened by the test are closed again even if an assertion
                    // fails.
                    AppInfo.ValveWaste.ValveClose();
                    AppInfo.ValveResVent.ValveClose();
                }
            }
        }

        /// <summary>The main window shown, with the run control free.</summary>
        private static FormMain ShowMain()
        {
            // Start runs before the window is built.
            TestProgram.Start();
            FormMain main = new FormMain();
            // The stage is put in its storage position, where the main window leaves it.
            AppInfo.Stage.SetPosition((int)C_Config.PosStorage96);
            AppInfo.Stage.SimDone();
            main.Show();
            ctrlRunMethod run = TestProgram.Get<ctrlRunMethod>(main, "ctrlRunMethod1");
            // Waits up to 15 s for any run started while loading to end.
            TestProgram.WaitFor(() => run.Status != TRunStatus.Running, 15000);
            return main;
        }

        /// <summary>
        /// Takes a dialog of type T and acts on it from its own message loop, so the dialogs it opens
        /// are answered too; a dialog the act leaves open is cancelled.
        /// </summary>
        private static bool Later<T>(T form, Action<T> act) where T : Form
        {
            // Returns false for any other form, so the next handler gets a chance at it.
            if (form == null) { return false; }
            // BeginInvoke queues the action until the dialog's message loop is running, so dialogs
            // the action opens are shown and handled in turn.
            form.BeginInvoke((MethodInvoker)delegate
            {
                try { act(form); }
                finally { if (form.DialogResult == DialogResult.None) { form.DialogResult = DialogResult.Cancel; } }
            });
            return true;
        }

        /// <summary>The camera the program has connected (clsCameraConnect is internal to it).</summary>
        private static CameraDevice Camera()
        {
            // The connect object is found by type name through reflection, and its static Instance
            // gives the program's camera.
            object connect = typeof(AppInfo).Assembly.GetType("IxtaLin.clsCameraConnect").GetProperty("Instance").GetValue(null);
            return TestProgram.Get<CameraDevice>(connect, "Camera");
        }

        private static void Click(Form form, string button)
        {
            TestProgram.Get<Button>(form, button).PerformClick();
        }

        private static void Mouse(Form form, string handler, int x, int y)
        {
            // A single left-button click at (x, y) with no wheel movement.
            TestProgram.Call(form, handler, null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private static string[] Summaries(System.Collections.Generic.IEnumerable<ctrlTaskBase> tasks)
        {
            // Type name plus Summary, so two tasks of different kinds with the same summary still
            // differ.
            return tasks.Select(t => t.GetType().Name + ": " + t.Summary).ToArray();
        }
    }
}
