// Stand-in for ClassLib_Utilities.FormReadCapPositions (outside library): reads the capillary
// positions from a raw data file's header (RawFile.CapillaryLocations, stored one-based) and
// shows them, zero-based, for the user to check or edit; OK hands them back in CapLocations.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
        /// The capillary locations in the raw file's header (AATI.Utility.Files.RawFile, one-based),
        /// zero-based; an empty array when the file can't be read.
        /// </summary>
        private static int[] ReadLocations(string fileName)
        {
            try
            {
                return Array.ConvertAll(AATI.Utility.Files.RawFile.Read(fileName).CapillaryLocations, v => v - 1);
            }
            catch (Exception)
            {
                return new int[0];
            }
        }
    }
}
