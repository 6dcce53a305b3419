/*
 * Drives the main window's sample tray, method queue and runs on the simulated instrument by
 * reaching in by name. Private controls are fetched through TestProgram.Get, their event handlers
 * are called directly, and a Dialogs scope answers the modal forms and messages those handlers
 * raise. Every test that opens the main window calls TestProgram.Start first and builds the window
 * with NewMain, which also resets the static configuration the tests count on. Handlers added
 * through Answer stay registered until d.Handlers is cleared, so a test clears them before a later
 * form of the same kind needs a different answer. Tests that change shared settings, method files
 * or INI values put them back in finally blocks or before closing, because later tests read the
 * same statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AATI.Utility.Files;
using ClassLib_AutoDataProcessing;
using ClassLib_Utilities;
using IxtaLin.FS10K_Controls;
using IxtaLin.MethodClasses;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The sample tray, the method queue and its run on the simulated instrument.</summary>
    public class RunTests
    {
        /// <summary>
        /// Shorthand for TestProgram.Get, which finds a member of owner by its name; every control
        /// lookup in this class goes through it.
        /// </summary>
        private static T Get<T>(object owner, string name)
        {
            return TestProgram.Get<T>(owner, name);
        }

        /// <summary>The main window, shown, with the state the tests start from.</summary>
        private static FormMain NewMain()
        {
            FormMain main = new FormMain();
            main.Show();
            // These settings are statics that outlive the window, so NewMain sets them on every
            // call and each test starts from the same values: a known capillary serial, 200000
            // each of gel 1 and conditioning solution, and an empty waste tank, so the solution
            // checks pass unless a test lowers a level.
            C_Config.CapSN = "123456-01USFS";
            C_Config.gel1Vol = C_Config.condVol = 200000;
            C_Config.wasteVol = 0;
            C_Config._ExposuresPerImage = 1;
            C_Config._ReadSampleMS = 250;
            AppInfo.Stage.SimTime = 2;
            return main;
        }

        /// <summary>
        /// Answers the file dialog with the given file, as a user picking it. The dialog keeps its
        /// window for the next use, so it is handed back to the unknown ones.
        /// </summary>
        private static void ChooseFile(Dialogs d, FileDialog dialog, string path)
        {
            // Clearing first leaves this as the only handler, so no Answer handler from earlier in
            // the test can take the next form.
            d.Handlers.Clear();
            d.Handlers.Add(f =>
            {
                // Only the file dialog's own window, a form whose type name ends in DialogForm, is
                // taken; returning false leaves any other form to other handlers.
                if (!f.GetType().FullName.EndsWith("DialogForm")) { return false; }
                // The path is typed into the dialog's file name box and the Open/Save button
                // handler is called, which is how the dialog accepts a file as if the button were
                // clicked.
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                TestProgram.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                Get<HashSet<Form>>(d, "known").Remove(f);
                return true;
            });
        }

        /// <summary>
        /// Selects the tray row in column 1 and calls the main window's selection handler, which
        /// refreshes the sample grid for that row. Rows are counted from 1 for A, so
        /// SelectRow(main, 3) shows row C, and the Blank sample from well C5 appears at index 4.
        /// </summary>
        private static void SelectRow(FormMain main, int row)
        {
            Get<CtrlSelectSample3>(main, "ctrlSelectSample1").Select(row, 1);
            TestProgram.Call(main, "ctrlSelectSample1_SampleSelected", null, EventArgs.Empty);
        }

        /// <summary>
        /// Column 2 of each grid row holds the sample name, and the result keeps grid order; after
        /// the names file is loaded it reads S1 through S12.
        /// </summary>
        private static string[] GridNames(FormMain main)
        {
            return Get<DataGridView>(main, "dataGridSamples").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
        }

        [Fact]
        public void SamplesLoadedFromNamesAndCsvFilesIntoTheTrayAndSavedBack()
        {
            TestProgram.Start();
            // A plain list of 12 names for one row, and a CSV with a heading line that names two
            // wells in other rows.
            string dir = TestProgram.NewFolder("samples");
            string names = Path.Combine(dir, "row.txt"), csv = Path.Combine(dir, "tray.csv");
            File.WriteAllLines(names, Enumerable.Range(1, 12).Select(i => "S" + i).ToArray());
            File.WriteAllLines(csv, new[] { "Well,Sample ID", "A1,Ladder", "C5,Blank" });
            using (Dialogs d = new Dialogs())
            using (FormMain main = NewMain())
            {
                Assert.Equal("Tray-1", Get<CtrlSelectSample3>(main, "ctrlSelectSample1").TrayName);
                OpenFileDialog open = Get<OpenFileDialog>(main, "openFileDialog1");
                SaveFileDialog save = Get<SaveFileDialog>(main, "saveFileDialog1");
                // With row 2 (B) selected, the names file fills that row's 12 wells in order.
                SelectRow(main, 2);
                ChooseFile(d, open, names);
                TestProgram.Call(main, "linkLoadData_LinkClicked", null, null);
                Assert.Equal(Enumerable.Range(1, 12).Select(i => "S" + i), GridNames(main));

                // The CSV places samples by well rather than by the selected row, so its Blank
                // only shows in the grid once row 3 is selected.
                ChooseFile(d, open, csv);
                TestProgram.Call(main, "linkLoadData_LinkClicked", null, null);
                SelectRow(main, 3);
                Assert.Equal("Blank", GridNames(main)[4]);

                // Saving the whole tray writes 97 lines, one for each of the 96 wells plus the
                // heading line. The lines mix wells from both loads: A1 and C5 come from the CSV,
                // and B12 comes from the names file.
                ChooseFile(d, save, Path.Combine(dir, "saved.csv"));
                TestProgram.Call(main, "linkLSaveTray_LinkClicked", null, null);
                string[] tray = File.ReadAllLines(Path.Combine(dir, "saved.csv"));
                Assert.Equal(97, tray.Length);
                Assert.Contains("A1,Ladder", tray);
                Assert.Contains("B12,S12", tray);
                Assert.Contains("C5,Blank", tray);

                // Saving data for the selected row writes only that row's names, so re-selecting
                // row 2 gives back the original names file line for line.
                SelectRow(main, 2);
                ChooseFile(d, save, Path.Combine(dir, "saved.txt"));
                TestProgram.Call(main, "linkSaveData_LinkClicked", null, null);
                Assert.Equal(File.ReadAllLines(names), File.ReadAllLines(Path.Combine(dir, "saved.txt")));
                main.Close();
            }
        }

        /// <summary>
        /// The queued methods in display order. Cast expects every control in the queue panel to be
        /// a ctrlMethod and throws if one is not.
        /// </summary>
        private static List<ctrlMethod> Queue(FormMain main)
        {
            return Get<FlowLayoutPanel>(main, "flowLayoutPanel1").Controls.Cast<ctrlMethod>().ToList();
        }

        /// <summary>
        /// Takes each modal form of type F: the action fills it and clicks its button, as a user
        /// would, once the form is shown (so that the dialogs it opens are answered in turn).
        /// </summary>
        private static void Answer<F>(Dialogs d, Action<F> action) where F : Form
        {
            // The handler claims only forms of type F and returns at once, leaving the action
            // queued on the form through BeginInvoke. It stays registered until d.Handlers is
            // cleared, so it answers every later form of type F as well.
            d.Handlers.Add(f =>
            {
                if (!(f is F)) { return false; }
                f.BeginInvoke(action, f);
                return true;
            });
        }

        [Fact]
        public void EachQueueLinkAddsItsMethodPanelWhichCanBeReorderedAndRemoved()
        {
            // No separation method used yet: the configuration's default is the bare file name, and the
            // default method is edited and run.
            TestProgram.Start();
            C_Config.lastSepMethod = Path.GetFileName(AppInfo.DefSeparationMethod);
            C_Config.writeLastMethods();
            using (Dialogs d = new Dialogs())
            using (FormMain main = NewMain())
            {
                string editorTitle = null;
                // The editor's title is captured and the editor is cancelled, so the test sees
                // which method file was opened without changing that file.
                Answer<FormEditSep>(d, f => { editorTitle = f.Text; TestProgram.Call(f, "btnCancel_Click", null, EventArgs.Empty); });
                TestProgram.Call(main, "linkEditSep2_LinkClicked", null, null);
                Assert.Equal("Separation Method: Default Separation.mthds", editorTitle);
                // Cleared so this cancelling answer cannot take the separation editor that the
                // setup form opens later.
                d.Handlers.Clear();

                // Lot barcodes are turned on and the mask lists are read from an empty path; each
                // list then gets one mask. A # must be a digit: D12x fails D### because of its
                // letter, while D123 passes.
                C_Config.EnableLotBarcodes = true;
                clsLotNumMask.Instance.Read("");
                clsLotNumMask.Instance.TrayNameMasks.Add("Plate-##");
                clsLotNumMask.Instance.LotNumMasks.Add("D###");
                clsLotNumMask.Instance.LadNumMasks.Add("L###");
                SelectRow(main, 1);
                Get<CtrlSelectSample3>(main, "ctrlSelectSample1").TrayName = "Plate-07";
                Get<TextBox>(main, "textDiluentID").Text = "D12x";
                // The diluent lot breaks its mask, so the run is refused with the diluent message
                // and nothing is queued.
                TestProgram.Call(main, "linkRunRow_LinkClicked", null, null);
                Assert.Equal("The Diluent Marker Lot does not match configured format.", d.Messages.Last());
                Assert.Empty(Queue(main));

                // This answer sets 2 minutes in the separation editor. The setup form's handler
                // below reaches the editor through its Edit Method link.
                Answer<FormEditSep>(d, f => { Get<NumericUpDown>(f, "numSepTimeMin").Value = 2; TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty); });
                // The first OK, with ladder lot L12, is refused because L12 has two digits where
                // L### wants three. The refusal text is kept in editorTitle, then the method is
                // edited and L123 is accepted on the second OK.
                Answer<FormSepSetup>(d, f =>
                {
                    Get<TextBox>(f, "textLadderLot").Text = "L12";
                    TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty);
                    editorTitle = d.Messages.Last();
                    TestProgram.Call(f, "linkEditMethod_LinkClicked", null, null);
                    Get<TextBox>(f, "textLadderLot").Text = "L123";
                    TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty);
                });
                Get<TextBox>(main, "textDiluentID").Text = "D123";
                TestProgram.Call(main, "linkRunRow_LinkClicked", null, null);
                Assert.Equal("The ladder lot does not match configured format.", editorTitle);
                clsMethodSep sep = (clsMethodSep)Queue(main).Single().Method;
                Assert.Equal("SEPARATION, Method: 'Default Separation.mthds', Tray: Samp. tray 1, A, Gel: 1", Queue(main)[0].Header);
                // The editor's 2 minutes reach the queued method as 120 seconds. The tray name and
                // diluent lot come from the main window, and the ladder lot comes from the setup
                // form.
                Assert.Equal(new object[] { "Plate-07", "D123", "L123", 120 }, new object[] { sep.TrayName, sep.DiluentMarkerLot, sep.LadderLot, sep.separationTimeS });

                // Same check as for the separation editor: the conditioning editor's title names
                // the default conditioning file, and the editor is cancelled unchanged.
                Answer<FormEditCond>(d, f => { editorTitle = f.Text; TestProgram.Call(f, "btnCancel_Click", null, EventArgs.Empty); });
                TestProgram.Call(main, "linkCondMethod_LinkClicked", null, null);
                Assert.Equal("Conditioning Method: Default Conditioning.mthdc", editorTitle);
                // A conditioning, a pause and a prime are appended in that order. The prime's
                // solution is the combo box's second item, which the queue names Prime with Gel 1.
                Answer<FormCondSelect>(d, f => TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty));
                TestProgram.Call(main, "linkRunCond_LinkClicked", null, null);
                TestProgram.Call(main, "insertPauseToolStripMenuItem_Click", null, EventArgs.Empty);
                Answer<FormGetSolution>(d, f => { Get<ComboBox>(f, "comboSolutions").SelectedIndex = 1; TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty); });
                TestProgram.Call(main, "insertPrimeToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Default Separation.mthds", "Default Conditioning.mthdc", "Pause", "Prime with Gel 1" }, Queue(main).Select(c => c.Method.Name));
                Assert.Equal("CONDITIONING, Method: 'Default Conditioning.mthdc', Conditioning", Queue(main)[1].Header);

                // The queue is taken before any change as separation, conditioning, pause, prime.
                // Dropping queue[3] (the prime) on queue[0] moves it to the front, and cancelling
                // queue[2] (the pause) then leaves prime, separation, conditioning.
                List<ctrlMethod> queue = Queue(main);
                TestProgram.Call(queue[0], "OnDropAction", null, new DragEventArgs(new DataObject(queue[3]), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                TestProgram.Call(queue[2], "OnButtonCancelClick", null, EventArgs.Empty);
                Assert.Equal(new[] { queue[3], queue[0], queue[1] }, Queue(main));
                // Lot barcodes are turned off and the configuration is written, so later tests are
                // not held to the masks.
                C_Config.EnableLotBarcodes = false;
                C_Config.WriteConfiguration();
                main.Close();
            }
        }

        /// <summary>A task panel that counts the drags its header starts.</summary>
        private sealed class DragProbe : ctrlTaskBase
        {
            /// <summary>
            /// Counts calls to OnDragAction. The override does not call the base, so a press only
            /// changes the count.
            /// </summary>
            public int Drags;

            protected override void OnDragAction(object sender, MouseEventArgs e)
            {
                Drags++;
            }

            /// <summary>
            /// Lays out the strip first so the cancel button has its real bounds, then calls the
            /// private mouse-down handler with a left press at x, 5.
            /// </summary>
            public void PressStrip(int x)
            {
                toolStrip.PerformLayout();
                TestProgram.Call(this, "ToolStripMouseDown", toolStrip, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
            }

            /// <summary>
            /// Five pixels inside the cancel button's left edge, so a press there lands on the
            /// button.
            /// </summary>
            public int ButtonX
            {
                get { return btnCancel.Bounds.X + 5; }
            }
        }

        [Fact]
        public void APressOnAPanelsButtonClicksItAndOnlyTheBareHeaderStartsADrag()
        {
            // At width 400, x 200 is expected to fall on bare header away from the button, so only
            // the second press counts as a drag.
            using (DragProbe probe = new DragProbe { Width = 400, Header = "H" })
            {
                probe.PressStrip(probe.ButtonX);
                Assert.Equal(0, probe.Drags);
                probe.PressStrip(200);
                Assert.Equal(1, probe.Drags);
            }
        }

        /// <summary>
        /// Path in the separation method folder; the tests that write this file delete it in
        /// finally blocks.
        /// </summary>
        private static string ShortSeparationFile
        {
            get { return AppInfo.SepMethodPath + "Short Separation.mthds"; }
        }

        /// <summary>A separation method of the given length at the selected row, in the method folder, set as the last one used.</summary>
        private static void ShortSeparation(int seconds)
        {
            // The method has two tasks: a stage move to the selected row as step 6, then a
            // separation set to 8000 and the given number of seconds as step 7.
            clsMethodSep m = new clsMethodSep();
            m.Name = Path.GetFileName(ShortSeparationFile);
            ctrlTaskStage stage = new ctrlTaskStage { methodStep = 6 };
            stage.SetParams(FS10K_StagePositions.SelectedRow);
            ctrlTaskSeparation sep = new ctrlTaskSeparation { methodStep = 7 };
            sep.SetParams(8000, seconds);
            m.Tasks.AddRange(new ctrlTaskBase[] { stage, sep });
            // Recording it as the last separation method makes the run links queue this method
            // instead of the default. The test fails here if Write does not succeed.
            C_Config.lastSepMethod = ShortSeparationFile;
            Assert.True(m.Write(C_Config.lastSepMethod));
        }

        /// <summary>The e-mail stand-in's server: a bare SMTP listener on this machine keeping the messages it gets.</summary>
        private sealed class SmtpListener : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port on the loopback address; Port reads the
            /// chosen one after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Serve adds a message body here under a lock on the list.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public SmtpListener()
            {
                listener.Start();
                // A background thread, so a blocked AcceptTcpClient does not keep the process
                // alive after the tests.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public int Port
            {
                get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
            }

            /// <summary>
            /// Serves one connection at a time. It replies 354 to DATA, 221 on QUIT or when the
            /// client closes, and 250 to every other command and to the end of a message. The lines
            /// between DATA and a lone dot are collected as one message.
            /// </summary>
            private void Serve()
            {
                while (true)
                {
                    try
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream()))
                        using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            writer.WriteLine("220 localhost");
                            StringBuilder data = null;
                            for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                            {
                                // When no message is being collected, a DATA line starts one and
                                // any other line only gets 250. While collecting, each line is
                                // appended without a reply until the lone dot, which stores the
                                // message and ends collection.
                                if (data == null) { data = line.StartsWith("DATA") ? new StringBuilder() : null; }
                                else if (line != ".") { data.AppendLine(line); continue; }
                                else { lock (Messages) { Messages.Add(data.ToString()); } data = null; }
                                // data is non-null only right after DATA, which makes 354 the only
                                // reply that is not 250.
                                writer.WriteLine(data != null ? "354 Go on" : "250 OK");
                            }
                            writer.WriteLine("221 Bye");
                        }
                    }
                    catch (IOException) { }
                    catch (ObjectDisposedException) { return; }
                    catch (SocketException) { return; }
                }
            }

            public void Dispose()
            {
                // Stopping the listener is what ends Serve's loop, through its catch blocks.
                listener.Stop();
            }
        }

        /// <summary>Whether the run shows a separation in progress, with its snap-in.</summary>
        private static bool Separating(ctrlRunMethod run)
        {
            // Checks both the snap-in in the run panel and the static ctrlRunMethod.Task, so the
            // panel and the running task must agree.
            return Get<Panel>(run, "panel2").Controls[0] is FS10K_Controls.Snapin.SnpInSeparation && ctrlRunMethod.Task is ctrlTaskSeparation;
        }

        [Fact]
        public void RunTheQueuedRowsInOrderWritingTheirDataMergedCopiedReportedAndMailed()
        {
            string dir = TestProgram.NewFolder("run");
            // The report application is copied into the test folder; the Error Log folder read
            // after the run is looked for beside this copy.
            string reportApp = Path.Combine(dir, "ReportApp.exe"), copies = Path.Combine(dir, "Copies");
            File.Copy(Path.Combine(TestProgram.Dir, "ReportApp.exe"), reportApp);
            TestProgram.Start();
            clsConfigReport.Instance.EnableAutoReport = false;
            CIniFile ini = new CIniFile();
            ini.IniWriteValue("Report Options", "Report Application", reportApp);
            ini.IniWriteValue("Report Options", "Reporting Enabled", "True");
            using (SmtpListener smtp = new SmtpListener())
            using (Dialogs d = new Dialogs())
            using (FormMain main = NewMain())
            {
                // The mail settings point at the local listener's port, and readSettings loads
                // them into clsEmail.
                ini.IniWriteValue("Email Server", "Host", "127.0.0.1");
                ini.IniWriteValue("Email Server", "Port", smtp.Port.ToString());
                ini.IniWriteValue("Email Server", "Sender", "instrument@localhost");
                clsEmail.Instance.readSettings();
                // The user maintenance form is given lab@localhost and its first button is
                // clicked, so the run notices have an address to go to.
                Answer<FormUsers>(d, f => { f.Controls.OfType<TextBox>().Single().Text = "lab@localhost"; f.Controls.OfType<Button>().First().PerformClick(); });
                TestProgram.Call(main, "userMaintenanceToolStripMenuItem_Click", null, EventArgs.Empty);
                // A 12-capillary array, whose rows are run and merged one by one. The run's sample
                // list keeps the size it first had (the 96 capillaries the instrument starts with).
                Assert.True(RunInfo.SampInfo.Length >= 12);
                // Both the configuration and the running capillary count become 12; the finally
                // block sets them back to 96 and writes the configuration.
                C_Config.numberOfCaps = AppInfo.CapCount = 12;
                try
                {
                    // A 1-second separation keeps each row's run short.
                    ShortSeparation(1);
                    // Setup asks for the rows to be merged and the results copied into the Copies
                    // folder.
                    Answer<FormSepSetup>(d, f =>
                    {
                        Get<CheckBox>(f, "checkMergeRows").Checked = true;
                        Get<CheckBox>(f, "checkCopyResults").Checked = true;
                        Get<TextBox>(f, "textCopyPath").Text = copies;
                        TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty);
                    });
                    // Running the tray queues its rows' methods; all but the first two are
                    // cancelled, so exactly two rows run, merge and report.
                    TestProgram.Call(main, "LinkRunTrayLinkClicked", null, null);
                    foreach (ctrlMethod c in Queue(main).Skip(2)) { TestProgram.Call(c, "OnButtonCancelClick", null, EventArgs.Empty); }
                    ctrlRunMethod run = Get<ctrlRunMethod>(main, "ctrlRunMethod1");
                    TestProgram.Call(main, "btnRun_Click", null, EventArgs.Empty);
                    // The test first waits for a separation to show, then waits until the queue is
                    // empty, the run is Ready and no merge group is left pending.
                    Assert.True(TestProgram.WaitFor(() => Separating(run), 20000));
                    Assert.True(TestProgram.WaitFor(() => Queue(main).Count == 0 && run.Status == TRunStatus.Ready && run.MergeGroupList.Count == 0, 40000));
                }
                finally
                {
                    C_Config.numberOfCaps = AppInfo.CapCount = 96;
                    C_Config.WriteConfiguration();
                    ini.IniWriteValue("Report Options", "Reporting Enabled", "False");
                    clsConfigReport.Instance.EnableAutoReport = false;
                    File.Delete(ShortSeparationFile);
                }
                // Each row's run mails its notice, in queue order, with its results folder.
                Assert.Equal(2, smtp.Messages.Count);
                Assert.All(smtp.Messages, m => Assert.Contains("Subject: Run Completed", m));
                Assert.Contains("Sample position: Tray4A", smtp.Messages[0]);
                Assert.Contains("Sample position: Tray4B", smtp.Messages[1]);
                // Each notice's line starting "Results folder: " gives that row's data folder; the
                // prefix is 16 characters long, so Substring(16) leaves the path.
                string[] folders = smtp.Messages.Select(m => m.Split('\n').Single(l => l.StartsWith("Results folder: ")).Substring(16).Trim()).ToArray();
                // The report application read each raw data file, then the merged one.
                string[] reported = Directory.GetFiles(Path.Combine(dir, "Error Log")).OrderBy(f => f).Select(f => File.ReadAllLines(f)[1].Substring(12)).ToArray();
                // Three reports are expected: the two rows' raw files and the merged file.
                Assert.Equal(3, reported.Length);
                for (int i = 0; i < 2; i++)
                {
                    // Each raw file lies in the folder its notice named, with Timing.txt beside
                    // it. A copy sits under Copies at the same path relative to the data folder.
                    Assert.Equal(folders[i], Path.GetDirectoryName(reported[i]));
                    Assert.EndsWith(".raw", reported[i]);
                    Assert.True(File.Exists(Path.Combine(folders[i], "Timing.txt")));
                    Assert.True(File.Exists(Path.Combine(copies, reported[i].Substring(AppInfo.DataPath.Length))));
                }
                Assert.EndsWith("-merged.raw", reported[2]);
                // The merged file must be larger than a single row's raw file.
                Assert.True(new FileInfo(reported[2]).Length > new FileInfo(reported[0]).Length);
                main.Close();
            }
        }

        [Fact]
        public void SolutionCheckRefusesAMethodWhenASolutionRunsShortAndOffersTheLevels()
        {
            TestProgram.Start();
            using (Dialogs d = new Dialogs())
            using (FormMain main = NewMain())
            {
                // With no conditioning solution left, the conditioning is refused and nothing is
                // queued.
                C_Config.condVol = 0;
                Answer<FormCondSelect>(d, f => TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty));
                TestProgram.Call(main, "linkRunCond_LinkClicked", null, null);
                Assert.Equal("Insufficient solution, Conditioning", d.Messages.Last());
                Assert.Empty(Queue(main));

                // The second try gets the solution levels form. Filling conditioning to full sets
                // condVol to condSz, after which the method queues.
                Answer<FormSolutionVol>(d, f => { Get<Button>(f, "btnCondFull").PerformClick(); Get<Button>(f, "btnOK").PerformClick(); });
                TestProgram.Call(main, "linkRunCond_LinkClicked", null, null);
                Assert.Equal(C_Config.condSz, C_Config.condVol);
                Assert.Equal("Default Conditioning.mthdc", Queue(main).Single().Method.Name);
                main.Close();
            }
        }

        [Fact]
        public void PauseHoldsTheQueueKillTaskEndsTheTaskAndAbortEndsTheMethod()
        {
            TestProgram.Start();
            using (Dialogs d = new Dialogs())
            using (FormMain main = NewMain())
            {
                // A 60-second separation, long enough to be interrupted while it runs.
                ShortSeparation(60);
                try
                {
                    Answer<FormSepSetup>(d, f => TestProgram.Call(f, "btnOK_Click", null, EventArgs.Empty));
                    // Two methods are queued for the selected row.
                    TestProgram.Call(main, "linkRunRow_LinkClicked", null, null);
                    TestProgram.Call(main, "linkRunRow_LinkClicked", null, null);
                    ctrlRunMethod run = Get<ctrlRunMethod>(main, "ctrlRunMethod1");
                    // TimeSecRunning above 0 means the separation has started counting, not only
                    // appeared on screen.
                    Func<bool> separating = () => Separating(run) && ctrlRunMethod.Task.TimeSecRunning > 0;
                    // Idle means Ready with the stage back in its storage position, read through
                    // the window's private InStoragePos.
                    Func<bool> idle = () => run.Status == TRunStatus.Ready && (bool)TestProgram.Call(main, "InStoragePos");

                    TestProgram.Call(main, "btnRun_Click", null, EventArgs.Empty);
                    Assert.True(TestProgram.WaitFor(separating, 10000));
                    // Pause is pressed before killing the task, and after the kill one of the two
                    // methods is still queued.
                    TestProgram.Call(main, "btnPause_Click", null, EventArgs.Empty);
                    TestProgram.Call(run, "BtnKillTaskClick", null, EventArgs.Empty);
                    Assert.True(TestProgram.WaitFor(idle, 10000));
                    Assert.Single(Queue(main));

                    // After resuming, aborting the running method leaves the queue empty, and the
                    // last message is the cancel confirmation.
                    TestProgram.Call(main, "btnRun_Click", null, EventArgs.Empty);
                    Assert.True(TestProgram.WaitFor(separating, 10000));
                    TestProgram.Call(run, "BtnAbortMethodClick", null, EventArgs.Empty);
                    Assert.True(TestProgram.WaitFor(() => Queue(main).Count == 0 && idle(), 10000));
                    Assert.Equal("Are you sure you want to cancel this run?", d.Messages.Last());
                    main.Close();
                }
                finally
                {
                    File.Delete(ShortSeparationFile);
                }
            }
        }
    }
}
