using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ClassLib_AutoDataProcessing
{
    /// <summary>
    /// The results dashboard: one row per run that the report application logged in its
    /// "Error Log" folder (read by clsLogFileReader), with the status images of its error kinds.
    /// There is one shared window, reached through Instance; a closed one is made anew.
    /// </summary>
    public class FormResultsDashboardSingleton : Form
    {
        private static FormResultsDashboardSingleton myself;
        private readonly DataGridView gridResults;

        /// <summary>The analysis program that opens a run's data file on a double-click.</summary>
        public string ProsizePath { get; set; } = string.Empty;

        public static FormResultsDashboardSingleton Instance
        {
            get
            {
                if (myself == null || myself.IsDisposed)
                {
                    myself = new FormResultsDashboardSingleton();
                }
                return myself;
            }
        }

        private FormResultsDashboardSingleton()
        {
            Text = "Results Dashboard";
            Width = 900;
            Height = 500;
            gridResults = new DataGridView();
            gridResults.Dock = DockStyle.Fill;
            gridResults.AllowUserToAddRows = false;
            gridResults.ReadOnly = true;
            gridResults.RowHeadersVisible = false;
            gridResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridResults.Columns.Add(new DataGridViewImageColumn { Name = "colCritical", HeaderText = "Critical" });
            gridResults.Columns.Add(new DataGridViewImageColumn { Name = "colInput", HeaderText = "Input" });
            gridResults.Columns.Add(new DataGridViewImageColumn { Name = "colGeneration", HeaderText = "Generation" });
            gridResults.Columns.Add(new DataGridViewImageColumn { Name = "colIndividual", HeaderText = "Individual" });
            gridResults.Columns.Add("colStatus", "Status");
            gridResults.Columns.Add("colFile", "Data file");
            gridResults.Columns.Add("colDate", "Created");
            gridResults.Columns.Add("colErrors", "Errors");
            gridResults.Columns["colErrors"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridResults.CellDoubleClick += gridResults_CellDoubleClick;
            Controls.Add(gridResults);
        }

        /// <summary>Reads the report application's error logs again and shows them, newest first.</summary>
        public void RefreshResults()
        {
            clsLogFileReader reader = new clsLogFileReader();
            gridResults.Rows.Clear();
            foreach (clsResultHolder rh in reader.RecordsToDisplay)
            {
                int row = gridResults.Rows.Add(rh.CriticalErrorImage, rh.InputErrorImage, rh.GenerationErrorImage, rh.IndividualErrorImage,
                    rh.ErrorStatus.ToString(), rh.RawFileName, rh.RawFileCreationDate.ToString("g"), rh.AllErrorMessagesInOneString);
                gridResults.Rows[row].Tag = rh;
            }
        }

        private void gridResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            clsResultHolder rh = gridResults.Rows[e.RowIndex].Tag as clsResultHolder;
            if (rh == null) { return; }
            if (File.Exists(ProsizePath))
            {
                Process.Start(ProsizePath, "\"" + rh.RawFileFullPath + "\"");
            }
            else
            {
                MessageBox.Show("Analysis program not found: " + ProsizePath, Text);
            }
        }
    }
}
