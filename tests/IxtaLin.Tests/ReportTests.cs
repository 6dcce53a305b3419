/*
 * Tests of the report library, which run the report application and check what it logs.
 * NewReportAppFolder copies ReportApp.exe into a new folder and points both the INI entry and
 * clsConfigReport.Instance.ReportApp at the copy, so DoReport runs that copy and its logs land in
 * the folder's "Error Log". The tests set options through the two settings forms, then read the
 * log for the options handed on. Others write log files directly to see how clsLogFileReader rates
 * each run. clsConfigReport.Instance is one shared object, so tests reload or reset the settings
 * they change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassLib_AutoDataProcessing;
using RALMENEX.Utility.Files;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The class library's jobs: report settings, the report run and the results it logs.</summary>
    public class ReportTests
    {
        /// <summary>A folder holding a copy of the report application's stand-in, set in the program's INI.</summary>
        private static string NewReportAppFolder()
        {
            string dir = TestProgram.NewFolder("report");
            string app = Path.Combine(dir, "ReportApp.exe");
            // The copy is taken from the test output folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportApp.exe"), app);
            new CIniFile().IniWriteValue("Report Options", "Report application", app);
            // The INI entry and the instance are both set, so the form's load and DoReport see the
            // same application.
            clsConfigReport.Instance.ReportApp = app;
            return dir;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws unless exactly one control anywhere under parent has the name, so a
            // renamed or duplicated control fails the test at once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ReportSettingsSavedFromFormAreReadBack()
        {
            NewReportAppFolder();
            // The timeout is written before the form opens, and the last assertion checks that OK
            // saves it unchanged.
            new CIniFile().IniWriteValue("Report Options", "Timeout Time (Sec.)", "60");
            using (FormReportSettings form = new FormReportSettings())
            {
                // Show raises the form's Load, so its controls are filled from the settings before
                // the test changes them.
                form.Show();
                CheckedListBox list = Find<CheckedListBox>(form, "checkedListBox1");
                // All items are cleared first, so only the ones set next can be checked. Items 0,
                // 2 and 7 end checked, with 1 cleared when 2 is set, which gives { 1, 0, 1, 0, 0,
                // 0, 0, 1, 0 }.
                for (int i = 0; i < list.Items.Count; i++) { list.SetItemChecked(i, false); }
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);
                // Standard and alternate peak tables exclude each other.
                list.SetItemChecked(2, true);
                Assert.False(list.GetItemChecked(1));
                list.SetItemChecked(7, true);
                Find<CheckBox>(form, "checkKeyEnableAutoReport").Checked = true;
                Find<TextBox>(form, "textOutputPath").Text = "/tmp/reports";
                Find<Button>(form, "btnOK").PerformClick();
            }

            // The in-memory settings are first overwritten with false and a nine-zero option
            // array, so the values asserted after ReadSettings come from what the form saved.
            clsConfigReport.Instance.ReadSettingsXML(false, clsConfigReport.Instance.ReportApp, "", 60, new int[9]);
            Assert.True(clsConfigReport.Instance.ReadSettings());
            Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 1, 0 }, clsConfigReport.Instance.ReportOptionVals);
            Assert.True(clsConfigReport.Instance.EnableAutoReport);
            Assert.Equal("/tmp/reports", clsConfigReport.Instance.ExportPath);
            // The timeout read when the form opened is the one saved.
            Assert.Equal(60, new CIniFile().IniReadInt("Report Options", "Timeout Time (Sec.)", 0));
        }

        [Fact]
        public void ReportSettings2HandsBackWhatItWasGivenAndWhatTheUserChanged()
        {
            string dir = NewReportAppFolder();
            // The .llb files in "Auto Data Processing" next to the application give the form two
            // plugins. Sizing comes in the list passed, and Ladder is found only on disk.
            Directory.CreateDirectory(Path.Combine(dir, "Auto Data Processing"));
            File.WriteAllText(Path.Combine(dir, "Auto Data Processing", "Sizing.llb"), "");
            File.WriteAllText(Path.Combine(dir, "Auto Data Processing", "Ladder.llb"), "");
            ReportSettings settings = new ReportSettings { Enabled = true, PDF = true, AlternatePeak = true, StandardFlag = true, QualityTable = true };
            List<clsConfigReport.TPlugin> plugins = new List<clsConfigReport.TPlugin> { new clsConfigReport.TPlugin { pluginName = "Sizing", enabled = true } };

            using (FormReportSettings2 form = new FormReportSettings2())
            {
                // The alternate peak table given in settings is shown selected. The user then
                // picks the standard table and adds the smear table.
                form.ReadSettings(Path.Combine(dir, "ReportApp.exe"), "analysis.exe", "/tmp/export", 60, false, settings, plugins);
                Assert.True(Find<RadioButton>(form, "radioAlternatePeak").Checked);
                Find<RadioButton>(form, "radioStandardPeak").Checked = true;
                Find<CheckBox>(form, "checkSmearTable").Checked = true;

                string reportApp, analysisApp, exportPath;
                ReportSettings back = new ReportSettings();
                // The form fills the out values and replaces the passed settings and plugin list
                // by reference.
                form.WriteReportSettings(out reportApp, out analysisApp, out exportPath, ref back, ref plugins);

                Assert.Equal(Path.Combine(dir, "ReportApp.exe"), reportApp);
                Assert.Equal("analysis.exe", analysisApp);
                Assert.Equal("/tmp/export", exportPath);
                Assert.Equal(new[] { 1, 1, 0, 1, 0, 1, 0, 1, 0 }, back.PropertiesArray());
                Assert.True(back.Enabled);
                Assert.Equal(2, plugins.Count);
                Assert.True(plugins.Single(p => p.pluginName == "Sizing").enabled);
                // A plugin found on disk but not in the list passed is added disabled.
                Assert.False(plugins.Single(p => p.pluginName == "Ladder").enabled);

                // The report is made with what the form handed on, not with the INI's settings.
                string raw = Path.Combine(dir, "handed.raw");
                File.WriteAllText(raw, "data");
                Assert.True(clsConfigReport.Instance.DoReport(raw, "tester"));
                // The log's name starts with the raw file's name and an underscore, so
                // "handed_*.log" finds this run's log alone.
                string[] log = File.ReadAllLines(Directory.GetFiles(Path.Combine(dir, "Error Log"), "handed_*.log").Single());
                Assert.Contains("Option smear table = 1", log);
                Assert.Contains("Option Sizing = 1", log);
                Assert.Contains("Option export path = /tmp/export", log);
            }
            // The INI's settings are reloaded so later tests do not see what this form handed on.
            Assert.True(clsConfigReport.Instance.ReadSettings());
        }

        [Fact]
        public void DoReportRunsTheReportApplicationAndReportsItsResult()
        {
            string dir = NewReportAppFolder();
            string raw = Path.Combine(dir, "run1.raw");
            File.WriteAllText(raw, "data");

            Assert.True(clsConfigReport.Instance.DoReport(raw, "tester"));
            // A successful run leaves ErrorMsg empty.
            Assert.Equal("", clsConfigReport.Instance.ErrorMsg);
            string log = Directory.GetFiles(Path.Combine(dir, "Error Log"), "*.log").Single();
            // The log records the raw file's path and the user id passed to DoReport.
            Assert.Contains("File Path = " + raw, File.ReadAllLines(log));
            Assert.Contains("Option userid = tester", File.ReadAllLines(log));

            // A raw file that does not exist makes DoReport return false.
            Assert.False(clsConfigReport.Instance.DoReport(Path.Combine(dir, "missing.raw"), "tester"));

            string gone = Path.Combine(dir, "nothing-here.exe");
            new CIniFile().IniWriteValue("Report Options", "Report application", gone);
            clsConfigReport.Instance.ReportApp = gone;
            Assert.False(clsConfigReport.Instance.DoReport(raw, "tester"));
            // An application path that does not exist gives this exact message.
            Assert.Equal("Auto-Data processing application was not found", clsConfigReport.Instance.ErrorMsg);
        }

        [Fact]
        public void LogFileReaderGivesEachLoggedRunItsStatus()
        {
            string dir = NewReportAppFolder();
            string logs = Path.Combine(dir, "Error Log");
            Directory.CreateDirectory(logs);
            // Each case is a run name followed by the lines its log gets after the "File Path"
            // line. "nodata" has a log but no raw file.
            string[][] cases =
            {
                new[] { "clean", "Run ended" },
                new[] { "generation", "Generation Error: no ladder" },
                new[] { "critical", "Generation Error: no ladder", "Critical Error: bad data" },
                new[] { "nodata" },
            };
            foreach (string[] c in cases)
            {
                string raw = Path.Combine(dir, c[0] + ".raw");
                if (c[0] != "nodata") { File.WriteAllText(raw, "data"); }
                // The raw path is written in quotes, as the reader is expected to parse it.
                File.WriteAllLines(Path.Combine(logs, c[0] + ".log"), new[] { "File Path = \"" + raw + "\"" }.Concat(c.Skip(1)).ToArray());
                // The pauses give each log a later write time than the one before.
                Thread.Sleep(20);
            }
            Thread.Sleep(20);

            clsLogFileReader reader = new clsLogFileReader();

            // Only three runs are listed: the "nodata" log names a raw file that was never
            // written.
            Assert.Equal(3, reader.RecordsToDisplay.Count);
            Dictionary<string, clsResultHolder> rows = reader.RecordsToDisplay.ToDictionary(r => Path.GetFileNameWithoutExtension(r.RawFileName));
            // A log without error lines is OK. A generation error gives ISSUES. A critical error
            // gives FAIL and keeps both messages.
            Assert.Equal(RunStatus.OK, rows["clean"].ErrorStatus);
            Assert.Empty(rows["clean"].ErrorMessages);
            Assert.Equal(RunStatus.ISSUES, rows["generation"].ErrorStatus);
            Assert.Equal(RunStatus.FAIL, rows["critical"].ErrorStatus);
            Assert.Equal(2, rows["critical"].ErrorMessages.Count);

            List<string> errors;
            bool critical, input, generation, individual;
            Assert.Equal(RunStatus.ISSUES, reader.DetermineLogErrorStatus(Path.Combine(logs, "generation.log"), out errors, out critical, out input, out generation, out individual));
            // Of the four out flags, only the generation flag is set for that log.
            Assert.Equal(new[] { false, false, true, false }, new[] { critical, input, generation, individual });
        }
    }
}
