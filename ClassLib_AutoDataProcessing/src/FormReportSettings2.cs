using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ClassLib_AutoDataProcessing
{
    /// <summary>
    /// Dialog that configures the settings for Automatic Reporting
    /// </summary>
    public partial class FormReportSettings2 : Form
    {
        #region - Fields -

        private bool electronicRecords;        // if electronic records are enabled
        /// <summary>
        /// This is only passed on to clsConfigReport; the form does not use it otherwise.
        /// </summary>
        private int waitTime;                 // length to wait for file to open

        private string defaultDataPath = "C:\\RALMENEX\\Data";
        private string reportApp = string.Empty;
        private string dataAnalysisApp = string.Empty;

        #endregion

        #region - GUI -

        // constructor
        public FormReportSettings2()
        {
            InitializeComponent();

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // The "No" options start selected so a group still has a selection when a setting has
            // neither Standard nor Alternate true. If both are true, the Alternate assignment in
            // ReadSettings wins, since the buttons share a panel.
            radioNoPeak.Checked = true;
            radioNoFlag.Checked = true;
        }

        // populates the controls based off the configuration file
        public void ReadSettings(string reportApp, string dataAnalysisApp, string exportPath, int waitTime, bool electronicRecords, ReportSettings reportSettings, List<clsConfigReport.TPlugin> plugins)
        {
            this.electronicRecords = electronicRecords;
            this.waitTime = waitTime;
            this.reportApp = reportApp;
            this.dataAnalysisApp = dataAnalysisApp;
            // This runs before the plugin loop below, which reads
            // clsConfigReport.Instance.pluginList.
            clsConfigReport.Instance.ReadSettingsXML(reportSettings.Enabled, reportApp, exportPath, waitTime, reportSettings.PropertiesArray());

            // set the control's values based off the configuration settings
            this.checkEnableReporting.Checked = reportSettings.Enabled;

            checkPDF.Checked = reportSettings.PDF;

            radioStandardPeak.Checked = reportSettings.StandardPeak;
            radioAlternatePeak.Checked = reportSettings.AlternatePeak;

            radioStandardFlag.Checked = reportSettings.StandardFlag;
            radioAlternateFlag.Checked = reportSettings.AlternateFlag;

            checkSmearTable.Checked = reportSettings.SmearTable;
            checkTalveviodFlag.Checked = reportSettings.TalveviodFlag;
            checkQualityTable.Checked = reportSettings.QualityTable;
            checkElectropherograms.Checked = reportSettings.Electropherograms;

            this.textExportPath.Text = exportPath;

            if (clsConfigReport.Instance.pluginList.Count > 0)
            {
                for (int i = 0; i < clsConfigReport.Instance.pluginList.Count; i++)
                {
                    // add the plugin to the list of plugins
                    this.checkedListPlugins.Items.Add(clsConfigReport.Instance.pluginList[i].pluginName);

                    // if it exists get the stored value of the plugin
                    var curPlug = plugins.Find(item => item.pluginName == clsConfigReport.Instance.pluginList[i].pluginName);
                    if (curPlug != null)
                    {
                        // Index i matches pluginList[i] only while the list box starts empty and
                        // items are added in pluginList order. WriteReportSettings reads the
                        // checks back by the same index. Plugins with no stored entry stay
                        // unchecked.
                        this.checkedListPlugins.SetItemChecked(i, curPlug.enabled);
                    }
                }
            }
            else
            {
                // remove the plugin panel
                this.flowLayoutPanel1.Controls.Remove(this.panelPlugins);
            }

            // sets the controls to their appropriate state
            checkEnableReporting_CheckedChanged(null, null);
        }

        // writes the report settings out
        public void WriteReportSettings(out string reportApp, out string dataAnalysisApp, out string exportPath, ref ReportSettings reportSettings, ref List<clsConfigReport.TPlugin> plugins)
        {
            exportPath = this.textExportPath.Text;
            // These fields may have been redirected by ElectronicRecords, so the caller gets the
            // paths found there rather than the ones passed to ReadSettings.
            reportApp = this.reportApp;
            dataAnalysisApp = this.dataAnalysisApp;

            // write the report settings to the parameter class
            reportSettings.Enabled = checkEnableReporting.Checked;

            reportSettings.PDF = checkPDF.Checked;

            reportSettings.StandardPeak = radioStandardPeak.Checked;
            reportSettings.AlternatePeak = radioAlternatePeak.Checked;

            reportSettings.StandardFlag = radioStandardFlag.Checked;
            reportSettings.AlternateFlag = radioAlternateFlag.Checked;

            reportSettings.SmearTable = checkSmearTable.Checked;
            reportSettings.TalveviodFlag = checkTalveviodFlag.Checked;
            reportSettings.QualityTable = checkQualityTable.Checked;
            reportSettings.Electropherograms = checkElectropherograms.Checked;

            // pass the configuration settings on to the report configuration
            clsConfigReport.Instance.ReadSettingsXML(reportSettings.Enabled, reportApp, exportPath, waitTime, reportSettings.PropertiesArray());

            // get the plugin information
            for (int i = 0; i < clsConfigReport.Instance.pluginList.Count; i++)
            {
                clsConfigReport.Instance.pluginList[i].enabled = checkedListPlugins.GetItemChecked(i);
            }

            // store it out
            plugins = clsConfigReport.Instance.pluginList.ToList();
        }

        #endregion

        #region - Event Handlers -

        // controls the display of the controls if checkbox has been checked
        private void checkEnableReporting_CheckedChanged(object sender, EventArgs e)
        {
            // ElectronicRecords may clear checkEnableReporting, which re-enters this handler. The
            // inner pass disables the controls, and this outer pass then leaves them as they are.
            if (ElectronicRecords())
            {
                this.flowLayoutPanel2.Enabled = this.checkEnableReporting.Checked;

                if (this.panelPlugins != null)
                {
                    this.checkedListPlugins.Enabled = this.checkEnableReporting.Checked;
                }

                this.textExportPath.Enabled = this.checkEnableReporting.Checked;
                this.btnBrowseRootPath.Enabled = this.checkEnableReporting.Checked;

                if (this.checkEnableReporting.Checked)
                {
                    this.btnBrowseRootPath.Image = Properties.Resources.computer_browse;
                }
                else
                {
                    this.btnBrowseRootPath.Image = Properties.Resources.computer_browse_gray;
                }
            }
        }

        // indicate to the calling control to save the settings in the GUI
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        // closes the GUI
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel, so
            // the caller can tell this apart from Ok.
            Close();
        }

        // browses to the root path where exported reports will be placed
        private void btnBrowseRootPath_Click(object sender, EventArgs e)
        {
            string startPath = this.textExportPath.Text;

            // A blank or whitespace-only path starts the browser at defaultDataPath.
            if (startPath.Trim().Length < 1)
            {
                startPath = defaultDataPath;
            }

            this.folderBrowserDialog1.SelectedPath = startPath;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textExportPath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }


        // ensure that electronic report requirments are met, if the user want reporting with electronic records
        private bool ElectronicRecords()
        {
            bool status = true;

            // if reporting and electronic records are in place
            if (checkEnableReporting.Checked && electronicRecords && !correctProSize(reportApp))
            {
                string titleBar = "Incorrect PROSize version";
                string msg = "Automatic Reporting can only be performed on Electronic Records if PROSize 3.0 or greater is installed." + Environment.NewLine + Environment.NewLine + "Would you like the software to attempt to redirect the software to the correct version of PROSize?";
                if (MessageBox.Show(msg, titleBar, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // PROSize version 3 should be in the default location so check there first
                    bool found = true;
                    string strAppPath = @"C:\PROSize 3.0\\" + "Auto Data Processing.exe";
                    if (!File.Exists(strAppPath))
                    {
                        found = false;
                    }
                    string strAppPath2 = @"C:\\" + "PROSize 3.0" + @"\\support\\" + "PROSize File Handler.exe";
                    if (!File.Exists(strAppPath2))
                    {
                        found = false;
                    }

                    // The default folder is accepted only when both executables are present.
                    // Neither is version-checked here; correctProSize checks reportApp again on
                    // the next pass through ElectronicRecords.
                    if (found)
                    {
                        // set the apps to the correct version
                        reportApp = @"C:\PROSize 3.0\" + "Auto Data Processing.exe";
                        dataAnalysisApp = @"C:\PROSize 3.0\" + @"support\" + "PROSize File Handler.exe";

                        // success
                        titleBar = "PROSize reset";
                        msg = "PROSize was successfully redirected";
                        MessageBox.Show(msg, titleBar, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // let the user pick where proSize is located
                        this.folderBrowserDialog1.Description = "Location of the PROSize:";
                        this.folderBrowserDialog1.SelectedPath = @"C:\";
                        this.folderBrowserDialog1.ShowNewFolderButton = false;
                        // Any result other than Cancel continues with the chosen folder.
                        if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                            string defaultPath = this.folderBrowserDialog1.SelectedPath;

                            found = true;
                            // msg is reused to collect the missing file names, which are appended
                            // to the error text below. For example, when only the handler is
                            // absent it ends with "support\PROSize File Handler.exe".
                            msg = "Missing Files:" + Environment.NewLine;

                            if (!File.Exists(Path.Combine(defaultPath, "Auto Data Processing.exe")))
                            {
                                found = false;
                                msg += "Auto Data Processing.exe" + Environment.NewLine;
                            }
                            if (!File.Exists(Path.Combine(defaultPath, "support", "PROSize File Handler.exe")))
                            {
                                found = false;
                                msg += Path.Combine("support", "PROSize File Handler.exe") + Environment.NewLine;
                            }

                            // A picked folder is accepted on the two files being present and the
                            // report application passing correctProSize.
                            if (found && correctProSize(Path.Combine(defaultPath, "Auto Data Processing.exe")))
                            {
                                reportApp = Path.Combine(defaultPath, "Auto Data Processing.exe");
                                dataAnalysisApp = Path.Combine(defaultPath, "support", "PROSize File Handler.exe");

                                // success
                                titleBar = "PROSize reset";
                                msg = "PROSize was successfully redirected";
                                MessageBox.Show(msg, titleBar, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                titleBar = "Invalid version of PROSize";
                                msg = "A correct version of PROSize could not be found. Automatic Reporting was not enabled. To enable Automatic Reporting with Electronic Records please update to the newest version of PROSize or disable Electronic Records." + Environment.NewLine + Environment.NewLine + msg;
                                MessageBox.Show(msg, titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // Unchecking re-enters checkEnableReporting_CheckedChanged, which
                                // now skips the version check and disables the reporting controls.
                                this.checkEnableReporting.Checked = false;
                                status = false;
                            }
                        }
                        else
                        {
                            // back up the auto reporting, as there no correct PROSize and we can't find one
                            this.checkEnableReporting.Checked = false;
                            status = false;
                        }
                    }
                }
                else
                {
                    // indicate that the user doesn't want to update
                    this.checkEnableReporting.Checked = false;
                    status = false;
                }
            }

            return status;
        }

        // checks if the appropriate PROSize version is being used
        private bool correctProSize(string file)
        {
            // a missing file can't be the correct version
            if (!File.Exists(file))
            {
                return false;
            }

            // check if major version is 3 or above
            if (FileVersionInfo.GetVersionInfo(file).FileMajorPart >= 3)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
