/*
 * Tests that save and reload files without the main window, comparing what was written with what
 * comes back. Describe and Text flatten a method and its tasks into "name=value" strings, so two
 * equal lists mean the fields the file keeps survived the round trip. The configuration test works
 * on C_Config's static fields and restores them in finally, so later tests start from the same
 * configuration. Other tests build small raw files to check merge order, drive the capillary
 * tracker and the conditioning reminder rule, and sort names with the alphanumeric comparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AATI.Utility.Files;
using IxtaLin.MethodClasses;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>
    /// The jobs that keep files without the main window: method files, the configuration, merged
    /// raw files, the capillary tracker; and the rules that go with them.
    /// </summary>
    public class MethodFileTests
    {
        private static string NewFolder()
        {
            // Each test class uses its own folder name: "methods" here, "report" and "settings" in
            // the others.
            return TestProgram.NewFolder("methods");
        }

        private static string Text(object v)
        {
            // A string is itself IEnumerable, so it is excluded and printed whole. Other
            // collections are joined by commas so arrays compare by content: { true, false, true }
            // gives "True,False,True". Single values use the invariant culture, so 35.5 is "35.5"
            // on any machine locale.
            return v is IEnumerable && !(v is string) ? string.Join(",", ((IEnumerable)v).Cast<object>())
                : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>What a method file keeps: the summary, each task with its parameters, the fields of the method's own type.</summary>
        private static List<string> Describe(clsMethod m)
        {
            // There are three parts, built the same way for both methods so the lists compare
            // position by position. The first is the writable properties of clsMethod, leaving out
            // GelBarcode, MethodID and CapLen. The second is the public instance fields declared
            // on the method's runtime type only, such as clsMethodSep's own settings. The third is
            // one line per task with its name, step, time and the properties declared on that task
            // type.
            return typeof(clsMethod).GetProperties().Where(p => p.CanWrite && p.Name != "GelBarcode" && p.Name != "MethodID" && p.Name != "CapLen")
                .Select(p => p.Name + "=" + Text(p.GetValue(m)))
                .Concat(m.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(f => f.Name + "=" + Text(f.GetValue(m))))
                .Concat(m.Tasks.Select(t => t.TaskName + " step " + t.methodStep + ", " + t.TimeSec + " s: " + string.Join(" ",
                    t.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => p.Name + "=" + Text(p.GetValue(t)))))).ToList();
        }

        private static T Task<T>(int step, Action<T> set) where T : ctrlTaskBase, new()
        {
            // The step is set before the action runs, so SetParams sees a task that already knows
            // its place in the method.
            T t = new T { methodStep = step };
            set(t);
            return t;
        }

        [Fact]
        public void SeparationMethodSavedToFileIsReadBackEqual()
        {
            TestProgram.Start();
            string file = Path.Combine(NewFolder(), "Sep.mthds");
            // Every kind of value the file must keep appears here: bools, ints, doubles (negative
            // ones too), chars, strings and a MergeID too large for an int.
            clsMethodSep sep = new clsMethodSep
            {
                Name = "Sep.mthds", RunFolder = "Run", RunPath = "/tmp/runs/", RunNotes = "notes", TrayName = "Tray A", CapLen = "55",
                DiluentMarkerLot = "DM1", LadderLot = "L2", CopyData = true, CopyPath = "/tmp/copy", UseCalFile = true, PathCalFile = "/tmp/cal.txt",
                MergeEnable = true, MergeID = 1234567890123, MergeIndex = 3,
                gelPrime = false, conditioning = true, gelSelect = 2, getGel1Barcode = "Not set", getGel2Barcode = "G2-77", primeToBuf = false,
                fillCondTime = 90, fillGelTime = 45, fillCondPress = 35.5, fillGelPress = 40,
                preRun = true, preRunKV = 2.25, preRunTimeS = 25,
                waterDip1 = false, waterDip1tray = 2, waterDip1Row = 'C', waterDip1Count = 3, waterDip1Time = 12,
                marker = true, markerVoltageInj = false, markerKV = 4.5, marker1Press = -2.5, markerRow = 'B', markerTimeS = 7,
                waterDip2 = true, waterDip2tray = 3, waterDip2Row = 'D', waterDip2Count = 2, waterDip2Time = 8,
                sample = true, sampleVoltageInj = true, sampleKV = 6.5, samplePress = -1.5, sampleTimeS = 11,
                separation = true, separationKV = 8.25, separationTimeS = 1500
            };
            // Two tasks share step 1. Each task's line in Describe carries its step, so both the
            // order and the step numbers must come back from the file.
            sep.Tasks.Add(Task<ctrlTaskStage>(1, t => t.SetParams(FS10K_StagePositions.Tray2A)));
            sep.Tasks.Add(Task<ctrlTaskSyringePump>(1, t => t.SetParams(300, 250, 200, 40, 2, 4, true, true)));
            sep.Tasks.Add(Task<ctrlTaskPrerun>(2, t => t.SetParams(2250, 25)));
            sep.Tasks.Add(Task<ctrlVacInj>(4, t => t.SetParams(7, -2.5)));
            sep.Tasks.Add(Task<ctrlTaskInj>(6, t => t.SetParams(6500, 11)));
            sep.Tasks.Add(Task<ctrlTaskSeparation>(7, t => t.SetParams(8250, 1500)));

            Assert.True(sep.Write(file));
            // The constructor that takes a path reads the file that Write produced.
            clsMethodSep back = new clsMethodSep(file);
            Assert.Equal(Describe(sep), Describe(back));
            // Describe leaves the capillary length out: a method without one reads back the configured length.
            Assert.Equal("55", back.CapLen);
            // The method read back records the path it came from.
            Assert.Equal(file, back.MethodFile);
        }

        [Fact]
        public void ConditioningMethodSavedToFileIsReadBackEqual()
        {
            TestProgram.Start();
            string file = Path.Combine(NewFolder(), "Cond.mthdc");
            clsMethodCond cond = new clsMethodCond { Name = "Cond.mthdc", RunFolder = "Cond", RunPath = "/tmp/runs/" };
            // Each of the three slots gets different values, so a shifted or reordered array
            // fails. For example, DoStep is true, false, true; gelPress is 20.5, 21.5, 22.5;
            // pumpToRow is 'B', 'C', 'D'.
            for (int i = 0; i < 3; i++)
            {
                cond.DoStep[i] = i != 1;
                cond.gelPress[i] = 20.5 + i;
                cond.gelFlowRate[i] = 100 + i;
                cond.gelPressTimeS[i] = 60 * (i + 1);
                cond.gelSelect[i] = i + 1;
                cond.pumpToTray[i] = 3;
                cond.pumpToRow[i] = (char)('B' + i);
            }
            cond.Tasks.Add(Task<ctrlTaskStage>(0, t => t.SetParams(FS10K_StagePositions.Tray2A)));
            cond.Tasks.Add(Task<ctrlTaskPrime>(0, t => t.SetParams(150, 120, 3, 4)));
            cond.Tasks.Add(Task<ctrlTaskSyringePump>(0, t => t.SetParams(300, 250, 200, 20, 1, clsPumpCommands.Condition, false, false)));

            Assert.True(cond.Write(file));
            Assert.Equal(Describe(cond), Describe(new clsMethodCond(file)));
        }

        [Fact]
        public void GeneralMethodSavedByTheMethodEditorIsReadBackEqual()
        {
            TestProgram.Start();
            string file = Path.Combine(NewFolder(), "General.mthd");
            // An empty path opens the editor on a new method. The tasks go straight into its
            // flowLayoutPanel1, and WriteMethod, called by reflection, saves them.
            using (FormMethodEditor editor = new FormMethodEditor(string.Empty))
            {
                FlowLayoutPanel panel = TestProgram.Get<FlowLayoutPanel>(editor, "flowLayoutPanel1");
                panel.Controls.Add(Task<ctrlTaskStage>(0, t => t.SetParams(FS10K_StagePositions.Tray3B)));
                panel.Controls.Add(Task<ctrlVacInj>(0, t => t.SetParams(5, -3)));
                panel.Controls.Add(Task<ctrlTaskInj>(0, t => t.SetParams(4250, 9)));
                panel.Controls.Add(Task<ctrlTaskPrerun>(0, t => t.SetParams(1500, 60)));
                panel.Controls.Add(Task<ctrlTaskSyringePump>(0, t => t.SetParams(300, 250, 200, 40, 2, 3, false, true)));
                panel.Controls.Add(Task<ctrlTaskSeparation>(0, t => t.SetParams(7000, 300)));
                TestProgram.Call(editor, "WriteMethod", file);

                using (FormMethodEditor reopened = new FormMethodEditor(file))
                {
                    // A method saved from the editor with these tasks reads back as the general
                    // TALVEVIOD type, holding all six tasks.
                    Assert.Equal(methodTypes.TALVEVIOD, reopened.Method.MethodType);
                    Assert.Equal(6, reopened.Method.Tasks.Count);
                    // The comparison uses editor.Method, so after WriteMethod the editor's own
                    // method must hold the same six tasks that reopened from the file.
                    Assert.Equal(Describe(editor.Method), Describe(reopened.Method));
                }
            }
        }

        private static object Changed(object v)
        {
            // Every value is moved to a different one of its own type, so a field that is not
            // saved or not read shows up as a mismatch.
            if (v is bool) { return !(bool)v; }
            if (v is int) { return (int)v + 3; }
            if (v is double) { return (double)v + 1.5; }
            if (!(v is Enum)) { return v + "x"; }
            // An enum steps to its next number, wrapping at the integer value of
            // FS10K_StagePositions.SelectedRow. If that were 5, a value of 4 would become 0.
            return Enum.ToObject(v.GetType(), (Convert.ToInt32(v) + 1) % (int)FS10K_StagePositions.SelectedRow);
        }

        [Fact]
        public void ConfigurationWrittenIsReadBack()
        {
            TestProgram.Start();
            // Left out: the File Viewer's section (its own read and write) and the settings the program only reads.
            string[] readOnly = { "gel1Barcode", "gel2Barcode", "databaseConnection", "reportingEnabled" };
            // Only settable static fields of simple types are taken: not const, not readonly, and
            // primitive, enum or string.
            FieldInfo[] fields = typeof(C_Config).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => !f.IsLiteral && !f.IsInitOnly && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string))
                    && !f.Name.StartsWith("fv") && !readOnly.Contains(f.Name)).ToArray();
            // The original values are kept so the finally block can put them back.
            object[] saved = fields.Select(f => f.GetValue(null)).ToArray();
            Func<List<string>> values = () => fields.Select(f => f.Name + "=" + Text(f.GetValue(null))).ToList();
            try
            {
                // The first change gives the values that get written. The second change, made
                // after writing, makes memory differ from the file, so any field that
                // ReadConfiguration does not set keeps its second value and the comparison fails.
                foreach (FieldInfo f in fields) { f.SetValue(null, Changed(f.GetValue(null))); }
                List<string> written = values();
                Assert.True(C_Config.WriteConfiguration());
                foreach (FieldInfo f in fields) { f.SetValue(null, Changed(f.GetValue(null))); }
                Assert.True(C_Config.ReadConfiguration());
                Assert.Equal(written, values());
            }
            finally
            {
                // The originals are restored and written back, then TestProgram.Start runs again
                // so the program reflects the configuration file once more.
                for (int i = 0; i < fields.Length; i++) { fields[i].SetValue(null, saved[i]); }
                C_Config.WriteConfiguration();
                TestProgram.Start();
            }
        }

        private static string WriteRaw(string file, ushort first)
        {
            // Each frame has 3 pixels and the file has one capillary at pixel 2. The four frames
            // are { first + t, 7, 8 }, so first = 100 gives { 100, 7, 8 } through { 103, 7, 8 }.
            RawFile raw = new RawFile(file) { DeviceID = "FA", PixelsPerFrame = 3, CapillaryLocations = new ushort[] { 2 } };
            raw.WriteHeader(FileMode.OpenOrCreate);
            for (ushort t = 0; t < 4; t++) { raw.WriteFrame(new ushort[] { (ushort)(first + t), 7, 8 }); }
            return file;
        }

        [Fact]
        public void MergeGroupMergesTwoRawFilesInSampleOrder()
        {
            TestProgram.Start();
            string dir = NewFolder();
            clsMethod method = new clsMethod(methodTypes.SEPARATION) { RunPath = dir, RunFolder = "Row", MergeID = 42 };
            // The group takes its key from the method's MergeID, and its Method is a clsMethod
            // built from that method.
            clsMergeGroup group = new clsMergeGroup(method.MergeID) { Method = new clsMethod(method) };
            // b.raw is added first but with sample index 2, so the output order is set by the
            // index and not by the order of adding.
            Assert.True(group.AddItem(WriteRaw(Path.Combine(dir, "b.raw"), 100), 2));
            // A single file cannot be merged: DoMerge returns false and sets the message.
            Assert.False(group.DoMerge());
            Assert.Equal("Can not merge 1 files.", group.ErrorMsg);
            Assert.True(group.AddItem(WriteRaw(Path.Combine(dir, "a.raw"), 0), 1));

            Assert.True(group.DoMerge(), group.ErrorMsg);
            // The merged file goes under RunPath, in a folder named for today's date as "yyyy MM
            // dd", with a name that starts with RunFolder and a space.
            Assert.StartsWith(Path.Combine(dir, DateTime.Now.ToString("yyyy MM dd"), "Row "), group.MergedFile);
            RawFile merged = RawFile.Read(group.MergedFile);
            Assert.Equal("FA", merged.DeviceID);
            // The files are placed side by side in index order. a.raw's capillary stays at 2, and
            // b.raw's moves past a.raw's 3 pixels, from 2 to 5.
            Assert.Equal(new ushort[] { 2, 5 }, merged.CapillaryLocations);
            Assert.Equal(4, merged.Frames.Count);
            // Frame 3 is a.raw's { 3, 7, 8 } followed by b.raw's { 103, 7, 8 }.
            Assert.Equal(new ushort[] { 3, 7, 8, 103, 7, 8 }, merged.Frames[3]);
        }

        [Fact]
        public void CapillaryTrackerCountsRunsAndRemindsOnceWhenTheArrayIsWornOrOld()
        {
            TestProgram.Start();
            // A random serial gives each run a new capillary array with no earlier history.
            string sn = new Random().Next(100000000, 999999999) + "SFS";
            C_Config.CapSN = sn.ToLower();
            Assert.Equal(sn.ToLower(), C_Config.CapSN);
            // An array first seen has its install date set to about now and a run count of 0.
            Assert.True((DateTime.Now - clsCapTracker.GetInstallDate(sn)).TotalMinutes < 1);
            Assert.Equal(0, clsCapTracker.GetRunCount(sn));
            clsCapTracker.IncRunCount(sn);
            // IncRunCount returns the new count, so the second increment returns 2.
            Assert.Equal(2, clsCapTracker.IncRunCount(sn));
            Assert.Equal(2, clsCapTracker.GetRunCount(sn));
            // With limits of 365 days and 2 runs, a count of 2 gives no reminder. The third run
            // brings one, and asking again returns an empty string, so the reminder is shown only
            // once.
            Assert.Equal("", clsCapTracker.GetCapillaryReplacementReminder(sn, 365, 2));
            clsCapTracker.IncRunCount(sn);
            Assert.Contains("replacing the capillary array", clsCapTracker.GetCapillaryReplacementReminder(sn, 365, 2));
            Assert.Equal("", clsCapTracker.GetCapillaryReplacementReminder(sn, 365, 2));

            // An install date of 0 ticks is refused with -1. A date 400 days back is accepted, and
            // its age alone brings the reminder even with a run limit of 1000.
            Assert.Equal(-1, clsCapTracker.SetInstallDate(sn, 0));
            string old = "OLD" + sn;
            Assert.True(clsCapTracker.SetInstallDate(old, DateTime.Now.AddDays(-400).Ticks) > 0);
            Assert.Contains("replacing the capillary array", clsCapTracker.GetCapillaryReplacementReminder(old, 365, 1000));
            C_Config.CapSN = "bad";
            // A serial that does not fit the expected form is not kept.
            Assert.Equal("", C_Config.CapSN);
        }

        private static clsMethod Pumping(clsMethod m, int solution)
        {
            // The sixth argument is the pumped solution, so the same conditioning method can pump
            // solution 3 or clsPumpCommands.Condition.
            m.Tasks.Add(Task<ctrlTaskSyringePump>(0, t => t.SetParams(300, 250, 200, 20, 1, solution, false, false)));
            return m;
        }

        [Fact]
        public void ConditioningReminderCountsQueuedRunsSinceTheLastConditioning()
        {
            TestProgram.Start();
            FlowLayoutPanel queue = new FlowLayoutPanel();
            // The reminder class is looked up by name in the assembly that holds AppInfo, and its
            // static method is called with a null target.
            MethodInfo rule = typeof(AppInfo).Assembly.GetType("IxtaLin.clsConditioningReminder")
                .GetMethod("ShouldDisplayReminder", new[] { typeof(clsMethod), typeof(FlowLayoutPanel), typeof(int), typeof(int) });
            // As the main window's queue does: the method is added, then the rule asked, with 3 runs since the last conditioning.
            Func<clsMethod, int, bool> add = (m, limit) =>
            {
                queue.Controls.Add(new ctrlMethod(m));
                return (bool)rule.Invoke(null, new object[] { m, queue, limit, 3 });
            };
            // With a limit of 5, the first three methods give no reminder, and the fourth, a
            // separation, does. A conditioning method that pumps solution 3 does not reset the
            // count.
            Assert.False(add(new clsMethodSep(), 5));
            Assert.False(add(new clsMethodSep(), 5));
            Assert.False(add(Pumping(new clsMethodCond(), 3), 5));
            Assert.True(add(new clsMethodSep(), 5));
            // A limit of 0 gives no reminder.
            Assert.False(add(new clsMethodSep(), 0));
            // A method that pumps clsPumpCommands.Condition brings no reminder, and the separation
            // queued after it brings none either.
            Assert.False(add(Pumping(new clsMethodCond(), clsPumpCommands.Condition), 5));
            Assert.False(add(new clsMethodSep(), 5));
        }

        [Fact]
        public void AlphanumComparerSortsNumbersByValue()
        {
            string[] files = { "Manual 10.pdf", "Manual 9.pdf", "Appendix 2.pdf", "Manual 1.pdf", "Appendix 10.pdf" };
            // Digit runs compare as numbers, so "Manual 9" sorts before "Manual 10" even though
            // '1' < '9'.
            Array.Sort(files, new AlphanumComparatorFast());
            Assert.Equal(new[] { "Appendix 2.pdf", "Appendix 10.pdf", "Manual 1.pdf", "Manual 9.pdf", "Manual 10.pdf" }, files);
            // Digit runs too long for an int, such as time stamps, still sort by value.
            string[] stamps = { "Run 20261214093001.raw", "Run 9.raw", "Run 20261214093000.raw" };
            Array.Sort(stamps, new AlphanumComparatorFast());
            Assert.Equal(new[] { "Run 9.raw", "Run 20261214093000.raw", "Run 20261214093001.raw" }, stamps);
        }
    }
}
