using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace IxtaLin.Tests
{
    /// <summary>
    /// The program as the tests run it. The runner is the executable, so the program's INI and
    /// alignment file are the runner's (xunit.console.ini, .oal), copied from the ones the program
    /// ships; its folders (Data, Log, Methods, ...) fall in the test output folder.
    /// </summary>
    public static class TestProgram
    {
        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>Puts the program's INI and alignment in place as they ship and connects the simulated instrument.</summary>
        public static void Start()
        {
            File.Copy(Path.Combine(Dir, "IxtaLin.ini"), Path.ChangeExtension(Application.ExecutablePath, ".ini"), true);
            File.Copy(Path.Combine(Dir, "IxtaLin.oal"), AppInfo.FS_Alignment, true);
            using (new Dialogs()) { AppInfo.Initialize(); }
        }

        /// <summary>A new empty folder under the temporary folder.</summary>
        public static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixtalin-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) { return false; }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A private field or property of one of the program's objects (a form's control, for example).</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { return (T)f.GetValue(owner); }
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (p != null) { return (T)p.GetValue(owner); }
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private method of one of the program's objects (an event handler, for example).</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) { return m.Invoke(owner, args); }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }

    /// <summary>
    /// Answers the program's modal windows while a test runs: each message box is recorded in
    /// Messages and answered with Answer; any other modal form is handed to the first handler that
    /// takes it (returns true), else closed with Cancel.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> known;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Func<Form, bool>> Handlers = new List<Func<Form, bool>>();
        public DialogResult Answer = DialogResult.OK;

        public Dialogs()
        {
            known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += delegate { Check(); };
            timer.Start();
        }

        private void Check()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (known.Contains(f) || !f.Visible) { continue; }
                if (f.GetType() == MessageBoxForm)
                {
                    Messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = Answer;
                }
                else if (f.Modal)
                {
                    known.Add(f);
                    if (!Handlers.Any(h => h(f))) { f.DialogResult = DialogResult.Cancel; }
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
