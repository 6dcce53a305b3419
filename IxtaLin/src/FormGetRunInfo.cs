// FormGetRunInfo: asks where a run's results go and its notes: the results folder (RunPath,
// AppInfo.DataPath by default), the run folder prefix (RunFolder) and the run notes (RunNotes).
using System;
using System.IO;
using System.Windows.Forms;

namespace IxtaLin
{
    public partial class FormGetRunInfo : Form
    {
        public string RunFolder
        {
            get { return textFolder.Text.Trim(); }
        }

        public string RunPath
        {
            get { return textPath.Text.Trim(); }
        }

        public string RunNotes
        {
            get { return textNotes.Text; }
        }

        public FormGetRunInfo()
        {
            InitializeComponent();
            textFolder.Text = "Run";
            textPath.Text = AppInfo.DataPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = RunPath;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textPath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The run folder prefix becomes part of a folder name, so it must hold no character a
        /// file name cannot; the results folder must be given.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (RunPath.Length == 0)
                MessageBox.Show("Please give a results folder.", Text);
            else if (RunFolder.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                MessageBox.Show("The run folder name holds a character that a folder name cannot.", Text);
            else
                DialogResult = DialogResult.OK;
        }
    }
}
