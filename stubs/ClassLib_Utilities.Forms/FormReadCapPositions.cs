// Stand-in for ClassLib_Utilities.FormReadCapPositions (outside library): reads the capillary
// positions from a raw data file's header (the "CapillaryLocations" entry, stored one-based) and
// shows them, zero-based, for the user to check or edit; OK hands them back in CapLocations.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class FormReadCapPositions : Form
    {
        private DataGridView grid;
        private int[] capLocations = new int[0];

        public FormReadCapPositions(string fileName, int capCount)
        {
            Text = "Capillary Positions";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 420);
            int[] read = ReadLocations(fileName);
            Label lab = new Label { Dock = DockStyle.Top, Height = 40, Text = Path.GetFileName(fileName) + "\n" +
                (read.Length > 0 ? read.Length + " positions read" : "No positions found; enter them below") };
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            grid.Columns.Add("Cap", "Capillary");
            grid.Columns.Add("Pos", "Position");
            grid.Columns[0].ReadOnly = true;
            for (int i = 0; i < capCount; i++)
                grid.Rows.Add(i + 1, i < read.Length ? (object)read[i] : null);
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 28 };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.Cancel };
            Controls.Add(grid);
            Controls.Add(lab);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        public int[] CapLocations
        {
            get { return capLocations; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> locs = new List<int>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                string s = Convert.ToString(row.Cells[1].Value).Trim();
                int v;
                if (s.Length == 0)
                    continue;
                if (!int.TryParse(s, out v) || v < 0)
                {
                    MessageBox.Show("Invalid position: " + s, Text);
                    return;
                }
                locs.Add(v);
            }
            capLocations = locs.ToArray();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Finds "CapillaryLocations" followed by its numbers in the file's header and returns them
        /// zero-based; an empty array when the file can't be read or has no such entry.
        /// </summary>
        private static int[] ReadLocations(string fileName)
        {
            List<int> locs = new List<int>();
            try
            {
                byte[] head = new byte[65536];
                int n;
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    n = fs.Read(head, 0, head.Length);
                Match m = Regex.Match(Encoding.GetEncoding(28591).GetString(head, 0, n), @"CapillaryLocations\s*[=:]\s*([\d ,;\t]+)");
                if (m.Success)
                    foreach (string s in m.Groups[1].Value.Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int v;
                        if (int.TryParse(s, out v)) locs.Add(v - 1);
                    }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return locs.ToArray();
        }
    }
}
