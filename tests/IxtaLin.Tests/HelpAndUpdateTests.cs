/*
 * Checks the Help menu items of the main window by clicking them with PerformClick under a Dialogs
 * object and comparing the messages shown, word for word. Each test calls TestProgram.Start before
 * creating FormMain. The manual test builds a folder of empty files to point the paths at, and the
 * update test builds a local folder and writes its file URI into the program's INI file as the
 * update address. Every test folder is deleted in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RALMENEX.Utility.Files;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The main window's Help menu: about, firmware, manuals, videos, the analysis program and updates.</summary>
    public class HelpAndUpdateTests
    {
        /// <summary>
        /// The program's assembly version, expected in the About text and written into Version.ini.
        /// </summary>
        private static readonly Version ProgramVersion = typeof(FormMain).Assembly.GetName().Version;

        private static void Click(FormMain main, string item)
        {
            TestProgram.Get<ToolStripMenuItem>(main, item).PerformClick();
        }

        [Fact]
        public void AboutShowsTheVersionAndAboutFirmwareTheBoardsOrThatARunIsOn()
        {
            TestProgram.Start();
            using (Dialogs d = new Dialogs())
            using (FormMain main = new FormMain())
            {
                string about = null;
                // Matches the About dialog by its title, takes the text of its first control and
                // closes it with OK.
                d.Handlers.Add(f => { if (f.Text != "About") { return false; } about = f.Controls[0].Text; f.DialogResult = DialogResult.OK; return true; });
                Click(main, "aboutToolStripMenuItem");
                Assert.Contains("Version " + ProgramVersion, about);

                // The first click is made while the run control is idle, the second while it is
                // set to Running. Status is then set back to Ready.
                Click(main, "aboutFirmwareToolStripMenuItem");
                FS10K_Controls.ctrlRunMethod run = TestProgram.Get<FS10K_Controls.ctrlRunMethod>(main, "ctrlRunMethod1");
                run.Status = FS10K_Controls.TRunStatus.Running;
                Click(main, "aboutFirmwareToolStripMenuItem");
                run.Status = FS10K_Controls.TRunStatus.Ready;
                // Both messages must appear, in this order and with nothing else, and with all
                // four boards unconnected.
                Assert.Equal(new[] { "HV board: No connection\r\nPump control: No connection\r\nPressure control: No connection\r\nStage board: No connection\r\n",
                    "Board info is not available while running." }, d.Messages);
            }
        }

        [Fact]
        public void HelpOpensTheManualsVideosAndAnalysisProgramOrSaysWhatIsMissing()
        {
            TestProgram.Start();
            string dir = TestProgram.NewFolder("help");
            Directory.CreateDirectory(Path.Combine(dir, "Videos"));
            // Empty files are enough here. The names are given out of order, and the video sits in
            // a subfolder.
            foreach (string name in new[] { "Chapter 10 - Runs.pdf", "Appendix A.pdf", "Chapter 2 - Setup.pdf", "Videos/Intro.mp4" })
            {
                File.WriteAllText(Path.Combine(dir, name), "");
            }
            try
            {
                using (Dialogs d = new Dialogs())
                using (FormMain main = new FormMain())
                {
                    C_Config.UserManualPath = dir;
                    C_Config.videosPath = Path.Combine(dir, "Videos");
                    // Rebuilds the manual menu from the paths just set.
                    main.initializeManualItems();
                    ToolStripMenuItem manual = TestProgram.Get<ToolStripMenuItem>(main, "usersManualToolStripMenuItem");
                    // Chapter 2 comes before Chapter 10 and Appendix A comes last. A plain ordinal
                    // sort would give Appendix A, Chapter 10, Chapter 2. The video is not listed.
                    Assert.Equal(new[] { "Chapter 2 - Setup.pdf", "Chapter 10 - Runs.pdf", "Appendix A.pdf" }, manual.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                    manual.DropDownItems[0].PerformClick();
                    // A folder that does not exist, so the second click must say that no manuals
                    // were found.
                    C_Config.UserManualPath = C_Config.videosPath + "/none";
                    manual.DropDownItems[0].PerformClick();

                    // The video is picked in the program's file dialog.
                    OpenFileDialog open = TestProgram.Get<OpenFileDialog>(main, "openFileDialog1");
                    d.Handlers.Add(f =>
                    {
                        // Takes only the window held in the private "form" field of the program's
                        // openFileDialog1.
                        if (f != TestProgram.Get<Form>(open, "form")) { return false; }
                        TestProgram.Get<ComboBox>(open, "fileNameComboBox").Text = Path.Combine(dir, "Videos", "Intro.mp4");
                        TestProgram.Get<Button>(open, "openSaveButton").PerformClick();
                        return true;
                    });
                    Click(main, "tutorialVideosToolStripMenuItem");

                    // The first path is missing and gives the "not in the expected location"
                    // message. The second path exists but is a PDF, and its message begins with
                    // its file name.
                    C_Config.proSizePath = Path.Combine(dir, "none.exe");
                    Click(main, "analysisToolStripMenuItem");
                    C_Config.proSizePath = Path.Combine(dir, "Appendix A.pdf");
                    Click(main, "analysisToolStripMenuItem");

                    // The five messages are, in order: the manual, the missing manuals, the video
                    // and the two analysis program clicks.
                    Assert.Equal(5, d.Messages.Count);
                    Assert.Equal("This computer does not have an appropriate viewer for this document 'Chapter 2 - Setup.pdf'.", d.Messages[0]);
                    Assert.Equal("The path '" + C_Config.UserManualPath + "' contains no user manual files. Please check the path.", d.Messages[1]);
                    Assert.Equal("This computer does not have an appropriate viewer for this document 'Intro.mp4'.", d.Messages[2]);
                    Assert.EndsWith(" application is not in the expected \nlocation: " + Path.Combine(dir, "none.exe"), d.Messages[3]);
                    Assert.StartsWith("Appendix A.pdf, ", d.Messages[4]);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Opens the main window (which checks the update address), clicks Check for updates and
        /// hands back the messages shown.
        /// </summary>
        private static List<string> CheckForUpdates(DialogResult answer)
        {
            // Every message box is answered with the given result, and the window is disposed
            // before the messages are returned.
            using (Dialogs d = new Dialogs { Answer = answer })
            using (FormMain main = new FormMain())
            {
                Click(main, "checkForUpdatesToolStripMenuItem");
                Assert.True(main.Enabled);
                return d.Messages;
            }
        }

        [Fact]
        public void CheckForUpdatesSaysNotConnectedUpToDateOrDownloadsTheNewerVersion()
        {
            TestProgram.Start();
            // The update address is a folder on this machine holding Version.ini and the archive.
            string dir = TestProgram.NewFolder("update");
            // The trailing slash makes the names appended below resolve inside the folder.
            string address = new Uri(dir + "/").AbsoluteUri;
            CIniFile ini = new CIniFile();
            ini.IniWriteValue("Software Update", "Update address", address);
            ini.IniWriteValue("Software Update", "Connection check address", address + "Version.ini");
            string archive = Path.GetFileName(dir) + ".zip";
            string downloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            // Records whether Downloads was already there, so the finally block removes it only
            // when the test created it.
            bool madeDownloads = !Directory.Exists(downloads);
            try
            {
                // The folder does not exist yet, so the connection check fails.
                Assert.Equal(new[] { "Not connected to the Internet.\r\nPlease check your Internet connection or try again later." },
                    CheckForUpdates(DialogResult.OK));

                Directory.CreateDirectory(dir);
                // The file has a section named after the program, with the version to compare and
                // the archive name.
                string versionIni = "[" + AppInfo.APP_NAME + "]\r\nVersion={0}\r\nName=" + archive + "\r\n";
                File.WriteAllText(Path.Combine(dir, "Version.ini"), string.Format(versionIni, ProgramVersion));
                Assert.Equal(new[] { "Software is up to date:\nVersion " + ProgramVersion + "." },
                    CheckForUpdates(DialogResult.OK));

                // One revision above the program's own version counts as newer.
                Version newer = new Version(ProgramVersion.Major, ProgramVersion.Minor, ProgramVersion.Build, ProgramVersion.Revision + 1);
                File.WriteAllText(Path.Combine(dir, "Version.ini"), string.Format(versionIni, newer));
                File.WriteAllText(Path.Combine(dir, archive), "archive");
                Directory.CreateDirectory(downloads);
                // Yes accepts the update offered in the first message.
                List<string> messages = CheckForUpdates(DialogResult.Yes);
                Assert.Equal("A new version of the " + AppInfo.APP_NAME + " software is available.\nWould you like to update to version " + newer + "?", messages[0]);
                // Windows's unzip.bat is not beside the program here: the update stops with its error.
                Assert.Contains("unzip.bat", messages[1]);
                // The archive must have been downloaded unchanged into Downloads.
                Assert.Equal("archive", File.ReadAllText(Path.Combine(downloads, archive)));
                using (FormUpdateStatus status = Application.OpenForms.OfType<FormUpdateStatus>().Single())
                {
                    // Line breaks are normalised to CRLF before the text is compared.
                    Assert.Equal("Downloading Update ...\r\nDownload complete!\r\n\r\nUnzipping folder ...\r\n", TestProgram.Get<TextBox>(status, "textEvents").Text.Replace(Environment.NewLine, "\r\n"));
                }
            }
            finally
            {
                // The downloaded archive and any folders the test created are removed even when an
                // assertion fails.
                File.Delete(Path.Combine(downloads, archive));
                if (madeDownloads && Directory.Exists(downloads)) { Directory.Delete(downloads); }
                if (Directory.Exists(dir)) { Directory.Delete(dir, true); }
            }
        }
    }
}
