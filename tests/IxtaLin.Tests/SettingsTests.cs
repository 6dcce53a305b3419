/*
 * Tests of the main window's menus. Each menu handler is called by reflection, and the modal forms
 * it opens are answered through Dialogs.Handlers, with one Take handler per form type. The tests
 * then check what was saved by reading it back, in some cases the way the program does at start.
 * The shared static state (C_Config, ConfigTable, clsEmail.Instance, clsConfigReport.Instance and
 * CurrentUser's level) is changed along the way, and each test writes back or resets the parts it
 * changed. SetLevel switches access by writing CurrentUser's private level field, and the tests
 * return it to 4.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ClassLib_AutoDataProcessing;
using ClassLib_Utilities;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The main window's settings, report setup, user and log menus.</summary>
    public class SettingsTests
    {
        /// <summary>The signed-in user's access level (the sign-in stand-in's local user is 4).</summary>
        private static void SetLevel(int level)
        {
            typeof(CurrentUser).GetField("level", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, level);
        }

        /// <summary>Takes the first modal form of type T that opens: runs the action on it, then closes it.</summary>
        private static Func<Form, bool> Take<T>(Action<T> action) where T : Form
        {
            return f =>
            {
                // Any other form type gets false, so this handler leaves it alone.
                if (!(f is T)) { return false; }
                action((T)f);
                // Closing the form ends its modal display, so the menu handler can return.
                f.Close();
                return true;
            };
        }

        private static string NewFolder()
        {
            return TestProgram.NewFolder("settings");
        }

        private static string EventLog()
        {
            string file = Path.Combine(TestProgram.Dir, "Log", "EventLog.txt");
            // Before any event has been logged the file is missing, and an empty string is
            // returned.
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        [Fact]
        public void ConfigurationOfAdministratorAndUserIsSavedAndReadBackAtTheNextStart()
        {
            TestProgram.Start();
            // The original values are kept so they can be written back at the end.
            string capSN = C_Config.CapSN, dataPath = C_Config.dataPath, host = clsEmail.Instance.Host;
            int capLength = C_Config.capLength;
            string data = NewFolder();
            // A mail server on this machine, and a port of it that nothing listens on.
            TcpListener server = null;
            // The first free loopback port from 6000 to 6099 is used, and First throws if none can
            // listen. The server stays open for the first server test and is stopped before the
            // second.
            int port = Enumerable.Range(6000, 100).First(p => { try { server = new TcpListener(IPAddress.Loopback, p); server.Start(); return true; } catch (SocketException) { return false; } });
            string passed = "", failed = "";
            using (Dialogs d = new Dialogs())
            using (FormMain main = new FormMain())
            {
                // The security, device and email sections are each saved with their own button.
                // The serial is made from three parts: "654321", "12" and "USFS" read back as
                // "654321-12USFS".
                d.Handlers.Add(Take<FormConfig>(f =>
                {
                    TestProgram.Get<NumericUpDown>(f, "numAutoLogoff").Value = 7;
                    TestProgram.Get<ToolStripButton>(f, "btnSavSecurity").PerformClick();
                    TestProgram.Get<TextBox>(f, "textFirstSixDigitsCapSN").Text = "654321";
                    TestProgram.Get<TextBox>(f, "textSeventhEighthDigitCapSN").Text = "12";
                    TestProgram.Get<ComboBox>(f, "comboEndingCapSN").SelectedItem = "USFS";
                    TestProgram.Get<ComboBox>(f, "comboCapLen").SelectedIndex = 2;
                    TestProgram.Get<ToolStripButton>(f, "btnSavDevice").PerformClick();
                    TestProgram.Get<TextBox>(f, "textHost").Text = "127.0.0.1";
                    TestProgram.Get<TextBox>(f, "textSender").Text = "ixtalin@localhost";
                    TestProgram.Get<NumericUpDown>(f, "numPort").Value = port;
                    TestProgram.Get<ToolStripButton>(f, "btnSaveEmailServer").PerformClick();
                    TestProgram.Get<ToolStripButton>(f, "btnTestServer").PerformClick();
                    passed = TestProgram.Get<ToolStripStatusLabel>(f, "labelEmailStatus").Text;
                    server.Stop();
                    TestProgram.Get<ToolStripButton>(f, "btnTestServer").PerformClick();
                    failed = TestProgram.Get<ToolStripStatusLabel>(f, "labelEmailStatus").Text;
                }));
                d.Handlers.Add(Take<FormUserConfig>(f =>
                {
                    TestProgram.Get<TextBox>(f, "textDataPath").Text = data;
                    TestProgram.Get<CheckBox>(f, "checkCopy").Checked = true;
                    TestProgram.Get<TextBox>(f, "textCopyPath").Text = data;
                    TestProgram.Get<Button>(f, "btnOK").PerformClick();
                }));
                // At level 4 the configuration menu opens FormConfig. At level 1 the same menu
                // opens the user configuration.
                TestProgram.Call(main, "configurationToolStripMenuItem_Click", null, EventArgs.Empty);
                SetLevel(1);
                TestProgram.Call(main, "configurationToolStripMenuItem_Click", null, EventArgs.Empty);
                SetLevel(4);
            }
            Assert.Equal("Host Passed.", passed);
            Assert.Equal("Host Connection Failed!", failed);

            // The next start reads them back.
            C_Config.CapSN = "";
            C_Config.copyData = false;
            // Dialogs answers any form that Initialize opens.
            using (new Dialogs()) { AppInfo.Initialize(); }
            ConfigTable.ReadParams();
            clsEmail.Instance.readSettings();
            Assert.Equal(7, ConfigTable.GetParam("Logoff time", 0, 'L'));
            Assert.Equal("654321-12USFS", C_Config.CapSN);
            // Separation methods are taken from the folder of the capillary length read at start.
            Assert.Equal(AppInfo.MethodPath + "55cm" + Path.DirectorySeparatorChar, AppInfo.SepMethodPath);
            Assert.Equal(data + Path.DirectorySeparatorChar, C_Config.dataPath);
            Assert.True(C_Config.copyData);
            Assert.Equal(new object[] { "127.0.0.1", port, "ixtalin@localhost" }, new object[] { clsEmail.Instance.Host, clsEmail.Instance.Port, clsEmail.Instance.Sender });

            // The logoff time, the email server, the serial, the capillary length and the data
            // paths are put back and saved.
            ConfigTable.UpdateParam("Logoff time", 0, 'L');
            ConfigTable.WriteParams();
            clsEmail.Instance.setSettings(host, 587, "", "", "", false);
            clsEmail.Instance.writeSettings();
            C_Config.CapSN = capSN;
            C_Config.capLength = capLength;
            C_Config.dataPath = dataPath;
            C_Config.copyData = false;
            C_Config.WriteConfiguration();
        }

        [Fact]
        public void AdvancedConfigurationSavesOpensASavedFileAndHonoursItsLocks()
        {
            TestProgram.Start();
            string manuals = NewFolder(), dir = NewFolder();
            File.WriteAllText(Path.Combine(manuals, "Appendix A.pdf"), "");
            File.WriteAllText(Path.Combine(manuals, "Chapter 1.pdf"), "");
            string app = Path.Combine(dir, "ReportApp.exe");
            // The copy is taken from TestProgram.Dir.
            File.Copy(Path.Combine(TestProgram.Dir, "ReportApp.exe"), app);
            string saved = Path.Combine(dir, "saved.ini");
            // A settings file saved elsewhere, holding only an application name.
            File.WriteAllText(saved, "[General]\nApplication Name=Saved Analyzer\n");
            string oldManuals = C_Config.UserManualPath, oldApp = C_Config.reportApp, appName = C_Config.appName, shown = "";
            using (Dialogs d = new Dialogs())
            using (FormMain main = new FormMain())
            {
                d.Handlers.Add(Take<FormAdvConfig>(f =>
                {
                    shown = TestProgram.Get<TextBox>(f, "textAppName").Text;
                    TestProgram.Get<TextBox>(f, "textUserMan").Text = manuals;
                    TestProgram.Get<TextBox>(f, "textAutomatedReport").Text = app;
                    TestProgram.Get<ToolStripButton>(f, "btnSave").PerformClick();
                }));
                TestProgram.Call(main, "talveVioConfigToolStripMenuItem_Click", null, EventArgs.Empty);
                // The form showed the current application name when it opened.
                Assert.Equal(appName, shown);
                ToolStripMenuItem manual = TestProgram.Get<ToolStripMenuItem>(main, "usersManualToolStripMenuItem");
                // The manual menu lists the PDFs found in the saved folder, with "Chapter 1" ahead
                // of "Appendix A".
                Assert.Equal(new[] { "Chapter 1.pdf", "Appendix A.pdf" }, manual.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal(app, clsConfigReport.Instance.ReportApp);
                // Saving writes both paths to the INI as well as to memory.
                Assert.Equal(new[] { manuals, app }, new[] { new AATI.Utility.Files.CIniFile().IniReadStr("General", "User Manual", ""), new AATI.Utility.Files.CIniFile().IniReadStr("Report Options", "Report Application", "") });

                // Open shows a saved settings file; Cancel goes back to the program's.
                using (FormAdvConfig adv = new FormAdvConfig())
                {
                    adv.Show();
                    OpenFileDialog open = TestProgram.Get<OpenFileDialog>(adv, "openFileDialog1");
                    // This handler does not check the form type. It types the saved file's path
                    // into the open dialog and presses its Open button.
                    d.Handlers.Add(f =>
                    {
                        TestProgram.Get<ComboBox>(open, "fileNameComboBox").Text = saved;
                        TestProgram.Get<Button>(open, "openSaveButton").PerformClick();
                        return true;
                    });
                    ToolStripButton btnOpen = TestProgram.Get<ToolStripButton>(adv, "btnOpen");
                    // At level 4 the Open button is visible.
                    Assert.True(btnOpen.Visible);
                    btnOpen.PerformClick();
                    Assert.Equal("Saved Analyzer", TestProgram.Get<TextBox>(adv, "textAppName").Text);
                    TestProgram.Get<ToolStripButton>(adv, "btnCancel").PerformClick();
                    // After Cancel, the program's own application name is still in C_Config.
                    Assert.Equal(appName, C_Config.appName);
                }
            }

            // A supervisor may not change the camera, run, pump and HV settings or the buffer trays.
            SetLevel(3);
            using (FormAdvConfig adv = new FormAdvConfig())
            {
                Assert.False(TestProgram.Get<GroupBox>(adv, "groupBoxExposure").Enabled);
                Assert.False(TestProgram.Get<ComboBox>(adv, "comboBuf96").Enabled);
                Assert.True(TestProgram.Get<ComboBox>(adv, "comboStorage96").Enabled);
            }
            SetLevel(4);
            using (FormAdvConfig adv = new FormAdvConfig())
            {
                Assert.True(TestProgram.Get<GroupBox>(adv, "groupBoxExposure").Enabled);
            }
            // The earlier manual folder and report application are restored and saved.
            C_Config.UserManualPath = oldManuals;
            C_Config.reportApp = clsConfigReport.Instance.ReportApp = oldApp;
            C_Config.WriteConfiguration();
        }

        [Fact]
        public void ReportSetupSavesWhatTheNextRunHandsTheReportApplication()
        {
            TestProgram.Start();
            string export = NewFolder();
            string dataPath = "";
            using (Dialogs d = new Dialogs())
            using (FormMain main = new FormMain())
            {
                d.Handlers.Add(Take<FormReportSettings>(f =>
                {
                    // The form is given C_Config.dataPath as its default data path.
                    dataPath = f.DefaultDataPath;
                    CheckedListBox list = TestProgram.Get<CheckedListBox>(f, "checkedListBox1");
                    // Only items 0 and 7 stay checked.
                    for (int i = 0; i < list.Items.Count; i++) { list.SetItemChecked(i, i == 0 || i == 7); }
                    TestProgram.Get<CheckBox>(f, "checkKeyEnableAutoReport").Checked = true;
                    TestProgram.Get<TextBox>(f, "textOutputPath").Text = export;
                    TestProgram.Get<Button>(f, "btnOK").PerformClick();
                }));
                TestProgram.Call(main, "resultsReportSetupToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(C_Config.dataPath, dataPath);

                // The next start: nothing in memory until the main window loads the settings.
                clsConfigReport.Instance.EnableAutoReport = false;
                Array.Clear(clsConfigReport.Instance.ReportOptionVals, 0, clsConfigReport.Instance.ReportOptionVals.Length);
                clsConfigReport.Instance.ExportPath = "";
                // Showing the window loads the saved report settings back into the shared
                // instance.
                main.Show();
                Assert.True(clsConfigReport.Instance.EnableAutoReport);
                // The run's report: the report application's stand-in logs the options it was handed.
                string raw = Path.Combine(export, "report-run.raw");
                File.WriteAllText(raw, "data");
                Assert.True(clsConfigReport.Instance.DoReport(raw, "tester"));
                // The log is found in "Error Log" next to the report application, under the raw
                // file's name.
                string[] log = File.ReadAllLines(Directory.GetFiles(Path.Combine(Path.GetDirectoryName(clsConfigReport.Instance.ReportApp), "Error Log"), "report-run_*.log").Single());
                Assert.Contains("Option pdf = 1", log);
                Assert.Contains("Option std peak table = 0", log);
                Assert.Contains("Option quality table = 1", log);
                Assert.Contains("Option export path = " + export, log);
                main.Close();
            }
            // Auto report is turned off and saved, so later runs do not report.
            clsConfigReport.Instance.EnableAutoReport = false;
            clsConfigReport.Instance.WriteSettings();
        }

        [Fact]
        public void UserAndLogMenusOpenTheirFormsAndIdleLogoutSignsTheUserOutAndBackIn()
        {
            TestProgram.Start();
            string[] opened = new string[4];
            using (Dialogs d = new Dialogs())
            using (FormMain main = new FormMain())
            {
                // An error is logged first, so the error report has a row to show.
                clsLog.ErrorLog("Test", "error for the report");
                d.Handlers.Add(Take<FormChangePassword>(f => opened[0] = f.Text));
                d.Handlers.Add(Take<FormUsers>(f => opened[1] = TestProgram.Get<TextBox>(f, "textEmail").Enabled.ToString()));
                d.Handlers.Add(Take<EventReportForm>(f => opened[2] = f.Controls.OfType<ListView>().Single().Items[0].SubItems[2].Text));
                d.Handlers.Add(Take<ErrorReportForm>(f => opened[3] = f.Controls.OfType<ListView>().Single().Items[0].SubItems[2].Text));
                d.Handlers.Add(Take<FormArchive>(f => f.Controls.OfType<Button>().First(b => b.Text == "Archive").PerformClick()));
                // The menus open in the same order as the handlers and the opened array: the
                // password title, whether the email box is enabled, the first row's third column
                // of the event report and of the error report.
                foreach (string menu in new[] { "changePassword", "userMaintenance", "eventReport", "errorReport", "archivePurgeDatabase" })
                {
                    TestProgram.Call(main, menu + "ToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "Change Password", "True", "User maintenance accessed", "error for the report" }, opened);
                // Archiving writes an event whose third tab-separated field starts with "Logs
                // archived to ".
                Assert.StartsWith("Logs archived to ", EventLog().Split('\t')[2]);

                // Idle for longer than the logoff time: logged out, signed in again, and the idle time starts over.
                ConfigTable.UpdateParam("Logoff time", 1, 'L');
                // The last input is set 61000 ms in the past, longer than a logoff time of 1. The
                // two ticks together log the user out once and sign them back in.
                typeof(FormMain).GetField("lastInputTick", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, Environment.TickCount - 61000);
                TestProgram.Call(main, "timerIdle_Tick", null, EventArgs.Empty);
                TestProgram.Call(main, "timerIdle_Tick", null, EventArgs.Empty);
                // The logoff time goes back to 0 so later tests are not logged out.
                ConfigTable.UpdateParam("Logoff time", 0, 'L');
                string[] log = EventLog().Split('\n');
                Assert.Single(log, l => l.Contains("logged out"));
                Assert.Contains(" signed in to ", log.Last(l => l.Length > 0));
                Assert.False(TestProgram.Get<bool>(main, "loggedOut"));
                // After signing in again, the window title ends with "-  " and the user's name.
                Assert.EndsWith("-  " + CurrentUser.UserName, main.Text);
            }
        }
    }
}
