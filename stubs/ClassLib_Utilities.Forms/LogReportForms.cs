// Stand-ins for ClassLib_Utilities.ErrorReportForm and EventReportForm (outside library): show the
// error or event entries that clsLog has written (time, source, text), newest first, under the
// device name and program version.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class ErrorReportForm : Form
    {
        public ErrorReportForm(string deviceName, string version, string title)
        {
            LogReport.Build(this, clsLog.ErrorFile, "Error Report", deviceName, version, title);
        }
    }

    public class EventReportForm : Form
    {
        public EventReportForm(string deviceName, string version, string title)
        {
            LogReport.Build(this, clsLog.EventFile, "Event Report", deviceName, version, title);
        }
    }

    internal static class LogReport
    {
        internal static void Build(Form form, string file, string kind, string deviceName, string version, string title)
        {
            form.Text = title + " - " + kind;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(760, 460);
            Label head = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft,
                Text = "Device: " + deviceName + "    Version: " + version };
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            list.Columns.Add("Time", 130);
            list.Columns.Add("Source", 120);
            list.Columns.Add("Entry", 480);
            List<string> lines = ReadLines(file);
            for (int i = lines.Count - 1; i >= 0; i--)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] parts = lines[i].Split(new[] { '\t' }, 3);
                Array.Resize(ref parts, 3);
                list.Items.Add(new ListViewItem(parts));
            }
            Button btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.OK };
            form.Controls.Add(list);
            form.Controls.Add(head);
            form.Controls.Add(btnClose);
            form.AcceptButton = btnClose;
            form.CancelButton = btnClose;
        }

        /// <summary>
        /// The file's lines (none if it doesn't exist), read while clsLog may still write to it.
        /// </summary>
        internal static List<string> ReadLines(string file)
        {
            List<string> lines = new List<string>();
            if (!File.Exists(file))
                return lines;
            using (StreamReader sr = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                    lines.Add(line);
            }
            return lines;
        }
    }
}
