// FormUserConfig: the configuration a user below the administrator levels may change: where the
// results go (data path, copy of the results), the tray options of queuing and the storage
// solution position, which the full configuration leaves open to every user. Saved through
// C_Config.WriteConfiguration as FormConfig does.
using System;
using System.IO;
using System.Windows.Forms;
using ClassLib_Utilities;

namespace IxtaLin
{
    public partial class FormUserConfig : Form
    {
        public FormUserConfig()
        {
            InitializeComponent();
            textDataPath.Text = C_Config.dataPath;
            checkCopy.Checked = C_Config.copyData;
            textCopyPath.Text = C_Config.copyPath;
            checkTrayNamePrefix.Checked = C_Config.TrayNamePrefix;
            checkResetTray.Checked = C_Config.ResetTray;
            checkCopy_CheckedChanged(this, null);

            // Rows as in the full configuration: 96 capillaries take row A only.
            int caps = C_Config.numberOfCaps;
            char[] rows = (caps >= 96) ? new char[] { 'A' } : (caps >= 48) ? AppInfo.Tray48Cap :
                (caps >= 24) ? AppInfo.Tray24Cap : AppInfo.Tray12Cap;
            comboTrayStorage.Items.AddRange(AppInfo.TrayNames);
            foreach (char r in rows) comboRowStorage.Items.Add(r.ToString());
            comboRowStorage.Enabled = (caps < 96);
            int idx = AppInfo.GetTrayIdx(StoragePos);
            comboTrayStorage.SelectedIndex = (idx < comboTrayStorage.Items.Count) ? idx : -1;
            comboRowStorage.SelectedIndex = Math.Max(0, AppInfo.GetRowIdx(comboRowStorage, StoragePos));
        }

        /// <summary>
        /// The storage solution position kept for the installed number of capillaries.
        /// </summary>
        private FS10K_StagePositions StoragePos
        {
            get
            {
                if (C_Config.numberOfCaps >= 96) return C_Config.PosStorage96;
                if (C_Config.numberOfCaps >= 48) return C_Config.PosStorage48;
                if (C_Config.numberOfCaps >= 24) return C_Config.PosStorage24;
                return C_Config.PosStorage12;
            }
            set
            {
                if (C_Config.numberOfCaps >= 96) C_Config.PosStorage96 = value;
                else if (C_Config.numberOfCaps >= 48) C_Config.PosStorage48 = value;
                else if (C_Config.numberOfCaps >= 24) C_Config.PosStorage24 = value;
                else C_Config.PosStorage12 = value;
            }
        }

        private void checkCopy_CheckedChanged(object sender, EventArgs e)
        {
            textCopyPath.Enabled = btnBrowseCopy.Enabled = checkCopy.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            TextBox box = (sender == btnBrowseData) ? textDataPath : textCopyPath;
            folderBrowserDialog1.SelectedPath = box.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                box.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The data folder is created when missing; one that cannot be made keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = textDataPath.Text.Trim();
            try
            {
                Directory.CreateDirectory(path);
                path = Path.GetFullPath(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Data path: " + ex.Message, Text);
                return;
            }
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            C_Config.dataPath = AppInfo.DataPath = path;
            C_Config.copyData = checkCopy.Checked;
            C_Config.copyPath = textCopyPath.Text.Trim();
            C_Config.TrayNamePrefix = checkTrayNamePrefix.Checked;
            C_Config.ResetTray = checkResetTray.Checked;

            char row = (comboRowStorage.Text.Length > 0) ? comboRowStorage.Text[0] : 'A';
            FS10K_StagePositions pos = AppInfo.GetAbsStagePos(row - 'A', comboTrayStorage.SelectedIndex);
            if (pos != FS10K_StagePositions.Last)
                StoragePos = pos;

            C_Config.WriteConfiguration();
            clsLog.EventLog("Config", "User settings saved, data path: " + path);
            DialogResult = DialogResult.OK;
        }
    }
}
