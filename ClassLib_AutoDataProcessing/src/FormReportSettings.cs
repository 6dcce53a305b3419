/*
 * Edits the automatic report settings held by the clsConfigReport singleton and, when needed,
 * points the report application's paths in a shared ini file at a new install. On load it reads
 * the singleton and fills the checked list with report options followed by plugins. It also shows
 * the enable flag and the output path. ItemCheck keeps two pairs of options mutually exclusive,
 * and the checkBoxBusy flag stops its own changes from recursing. OK copies the list, flag and
 * path back by position and calls WriteSettings. Turning on automatic reporting while the ini's
 * electronic-records key is set checks the report executable's major version and offers to write
 * new paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using ClassLib_Utilities.AutoDataProcessing;
namespace ClassLib_AutoDataProcessing {
    /// <summary>
    /// Dialog for automatic report settings. Changes reach clsConfigReport only through OK; Cancel
    /// closes without writing them.
    /// </summary>
    public class FormReportSettings : Form {
        /// <summary>
        /// True while the list is being filled or while ItemCheck is changing a partner item;
        /// ItemCheck skips its exclusion rules whenever it is set.
        /// </summary>
        private bool checkBoxBusy;
        private const string sectionGeneral = "General";
        private const string keyPROSizeLocation = "ProSize Location";
        private const string sectionReportOptions = "Report Options";
        private const string keyReportApp = "Report application";
        private System.ComponentModel.IContainer components;
        private CheckedListBox checkedListBox1;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Start folder for the output-path browser, used only when the text box is blank; callers
        /// can replace it through DefaultDataPath before showing the form.
        /// </summary>
        private string defaultDataPath = @"C:\RALMENEX\Data";
        public string DefaultDataPath {
            set { defaultDataPath = value; }
            get { return defaultDataPath; }
        }
        /// <summary>
        /// Static, so every instance of the form shares one ini reader and writer; it is created
        /// before the instance field initializers below read from it.
        /// </summary>
        private static RALMENEX.Utility.Files.CIniFile iniFile = new RALMENEX.Utility.Files.CIniFile();
        private string proSizeFileHandler = iniFile.IniReadStr(sectionGeneral, keyPROSizeLocation, "");
        /// <summary>
        /// Read once when the form is built; a redirect written later in this dialog does not
        /// change this value.
        /// </summary>
        private string proSizeReportApp = iniFile.IniReadStr(sectionReportOptions, keyReportApp, "");
        /// <summary>
        /// Shared by the Browse button and the redirect flow in checkKeyEnableAutoReport_Click; the
        /// Description and ShowNewFolderButton values set by the redirect flow stay in place for
        /// later Browse clicks.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private Label label1;
        private TextBox textOutputPath;
        private Button btnBrowse;
        private CheckBox checkKeyEnableAutoReport;
        private ToolStrip toolStrip1;
        private ToolStripButton btnConfig;

        //contruct and load
        public FormReportSettings() {
            // Only builds the controls and wires the handlers; the settings are read later, in
            // FormReportSettings_Load, when the form is first shown.
            InitializeComponent();
        }

        private void FormReportSettings_Load(object sender, EventArgs e) {
            // Settings must be read before InitCheckList, which builds the list from them.
            clsConfigReport.Instance.ReadSettings();
            InitCheckList();
            checkKeyEnableAutoReport.Checked = clsConfigReport.Instance.EnableAutoReport;
            textOutputPath.Text = clsConfigReport.Instance.ExportPath;
            checkBoxBusy = false;

            // Only warns; the dialog still opens when the report executable is missing.
            if (!File.Exists(clsConfigReport.Instance.ReportApp)) {
                string messageTitle = "Executable missing"; 
                string messageString = "Could not find automatic data processing executable:" + Environment.NewLine +
                    clsConfigReport.Instance.ReportApp + Environment.NewLine +
                    "Please ensure that the plugin is properly installed before attempting automatic data processing.";
                MessageBox.Show(messageString, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //checkbox methods
        private void InitCheckList() {
            // Set while filling the list so ItemCheck does not apply the exclusion rules to stored
            // states.
            checkBoxBusy = true;
            checkedListBox1.Items.Clear();

            // ReportOptionVals is read with the same index, so it needs at least as many entries
            // as ReportOptionNames; list item i is option i.
            for (int i = 0; i < clsConfigReport.Instance.ReportOptionNames.Length; i++) {
                checkedListBox1.Items.Add(clsConfigReport.Instance.ReportOptionNames[i], clsConfigReport.Instance.ReportOptionVals[i] > 0);
            }
            // Plugins follow the options, so plugin k lands at list index ReportOptionNames.Length
            // + k; with 5 options and 2 plugins they sit at indices 5 and 6.
            for (int i = 0; i < clsConfigReport.Instance.pluginList.Count; i++) {
                checkedListBox1.Items.Add(clsConfigReport.Instance.pluginList[i].pluginName, clsConfigReport.Instance.pluginList[i].enabled);
            }
            checkBoxBusy = false;
        }
        private void btnBrowse_Click(object sender, EventArgs e) {
            string path = textOutputPath.Text;
            // An empty or whitespace-only path falls back to defaultDataPath.
            if (path.Trim().Length < 1) {
                path = defaultDataPath;
            }
            folderBrowserDialog1.SelectedPath = path;
            // A cancelled folder dialog leaves the text box as it was; only OK replaces it.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                textOutputPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        /// <summary>
        /// Copies every control back into clsConfigReport before WriteSettings, so the saved
        /// settings reflect the whole dialog at once.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // Counts the list items used by the option loop; with 5 options and 7 list items it
            // ends at 5, and the plugin loop then reads items 5 and 6 into plugins 0 and 1.
            int j = 0;

            clsConfigReport.Instance.EnableAutoReport = checkKeyEnableAutoReport.Checked;
            // Bounded by both counts, so options beyond the list's length keep their stored
            // values.
            for (int i = 0; i < clsConfigReport.Instance.ReportOptionNames.Length && i < checkedListBox1.Items.Count; i++) {
                // Stored back as 1 or 0; on load any value above zero counts as checked.
                clsConfigReport.Instance.ReportOptionVals[i] = checkedListBox1.GetItemCheckState(i) == CheckState.Checked ? 1 : 0;
                j++;
            }
            // j carries on from the last report option, because InitCheckList adds plugins right
            // after the options. Changing that order breaks this mapping.
            for (int i = 0; i < clsConfigReport.Instance.pluginList.Count && j < checkedListBox1.Items.Count; j++, i++) {
                clsConfigReport.Instance.pluginList[i].enabled = checkedListBox1.GetItemCheckState(j) == CheckState.Checked;
            }
            // Taken as typed; nothing here checks that the folder exists or that the text is
            // non-empty.
            clsConfigReport.Instance.ExportPath = textOutputPath.Text;
            clsConfigReport.Instance.WriteSettings();
            Close();
        }
        /// <summary>
        /// ItemCheck fires before the new state is applied, which is why the rules test e.NewValue
        /// rather than the item's current state. Only checking an item clears its partner;
        /// unchecking one leaves both items of a pair free to be off together.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e) {
            //auto uncheck the mutually exclusive option
            if (!checkBoxBusy) {
                // SetItemChecked raises ItemCheck again, so the flag stops the partner's uncheck
                // from running this handler a second time.
                checkBoxBusy = true;
                // Items 1 and 2 exclude each other, as do items 3 and 4; checking one clears its
                // partner. The indices assume the report options are added first by InitCheckList.
                if (e.Index == 1) {
                    if (e.NewValue == CheckState.Checked) {
                        checkedListBox1.SetItemChecked(2, false);
                    }
                } else if (e.Index == 2) {
                    if (e.NewValue == CheckState.Checked) {
                        checkedListBox1.SetItemChecked(1, false);
                    }                    
                } else if (e.Index == 3) {
                    if (e.NewValue == CheckState.Checked) {
                        checkedListBox1.SetItemChecked(4, false);
                    }
                } else if (e.Index == 4) {
                    if (e.NewValue == CheckState.Checked) {
                        checkedListBox1.SetItemChecked(3, false);
                    }
                }
                // Cleared after the partner change so the user's next click is handled again.
                checkBoxBusy = false;
            }
        }

        /// <summary>
        /// Opens FormParams modally and waits for it to close; nothing from it is read back here.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e) {
            FormParams p = new FormParams();
            p.ShowDialog();
        }

        /// <summary>
        /// There are three outcomes when the check applies. If the user declines, the box is
        /// unchecked. If the fixed install folder holds both files, its paths are written.
        /// Otherwise the user picks a folder, which must hold both files and pass correctProSize
        /// before its paths are written; if it fails, the box is unchecked.
        /// </summary>
        private void checkKeyEnableAutoReport_Click(object sender, EventArgs e) {
            // Checked already holds the new state when Click fires, so this runs only when the box
            // is being turned on with the "21 CFR Part 11" key under "Data" set.
            if (checkKeyEnableAutoReport.Checked && iniFile.IniReadBool("Data", "21 CFR Part 11", false) 
                && !correctProSize(proSizeReportApp)) {
                string messageTitle = "Incorrect PROSize version"; 
                string messageString = "Automatic Reporting can only be performed on Electronic Records if PROSize 3.0 or greater is installed." + Environment.NewLine +
                   Environment.NewLine + "Would you like the software to attempt to redirect the software to the correct version of PROSize?";
                if (MessageBox.Show(messageString, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                    // Tries the fixed install folder first; both executables must be there for it
                    // to be used.
                    bool correctFiles = true;

                    if (!File.Exists(@"C:\PROSize 3.0\\Auto Data Processing.exe")) {
                        correctFiles = false;
                    }
                    if (!File.Exists(@"C:\\PROSize 3.0\\support\\PROSize File Handler.exe")) {
                        correctFiles = false;
                    }

                    // Both files must exist before either ini value is written, so the two paths
                    // are never left half redirected.
                    if (correctFiles) {
                        iniFile.IniWriteValue(sectionReportOptions, keyReportApp, @"C:\PROSize 3.0\Auto Data Processing.exe");
                        iniFile.IniWriteValue(sectionGeneral, keyPROSizeLocation, @"C:\PROSize 3.0\support\PROSize File Handler.exe");

                        messageTitle = "PROSize reset"; messageString = "PROSize was successfully redirected";
                        MessageBox.Show(messageString, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } else {
                        // ShowNewFolderButton off: the chosen folder must already hold an install.
                        folderBrowserDialog1.Description = "Location of the PROSize:"; folderBrowserDialog1.SelectedPath = "C:\\";
                        folderBrowserDialog1.ShowNewFolderButton = false;
                        // Any result other than Cancel goes on to check the chosen folder.
                        if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel) {
                            string path = folderBrowserDialog1.SelectedPath;
                            // Reset for the chosen folder, because the fixed-folder check above
                            // left it false.
                            correctFiles = true;
                            // Collects the missing file names; it is shown only when at least one
                            // is missing.
                            messageString = "Missing Files:" + Environment.NewLine;
                            // Each missing file adds its name, relative to the chosen folder, to
                            // messageString, so the list names only what was not found.
                            if (!File.Exists(Path.Combine(path, "Auto Data Processing.exe"))) {
                                correctFiles = false;
                                messageString = messageString + "Auto Data Processing.exe" + Environment.NewLine;
                            }
                            if (!File.Exists(Path.Combine(Path.Combine(path, "support"), "PROSize File Handler.exe"))) {
                                correctFiles = false;
                                messageString = messageString + Path.Combine("support", "PROSize File Handler.exe") + Environment.NewLine;
                            }
                            // && short-circuits, so the version is read only when both files
                            // exist; a folder with both files but major version 2 goes to the
                            // error branch.
                            if (correctFiles && correctProSize(Path.Combine(path, "Auto Data Processing.exe"))) {
                                iniFile.IniWriteValue(sectionReportOptions, keyReportApp, Path.Combine(path, "Auto Data Processing.exe"));
                                iniFile.IniWriteValue(sectionGeneral, keyPROSizeLocation, Path.Combine(Path.Combine(path, "support"), "PROSize File Handler.exe"));

                                messageTitle = "PROSize reset"; messageString = "PROSize was successfully redirected";
                                MessageBox.Show(messageString, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            } else {
                                // The collected file list is appended after the main text, so the
                                // user sees which files were not found.
                                messageTitle = "Invalid version of PROSize";
                                messageString = "A correct version of PROSize could not be found. Automatic Reporting was not enabled. To enable Automatic Reporting with Electronic Records please update to the newest version of PROSize or disable Electronic Records." +
                                    Environment.NewLine + Environment.NewLine + messageString;
                                MessageBox.Show(messageString, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Setting Checked in code does not raise Click, so this does not
                                // re-enter the handler.
                                checkKeyEnableAutoReport.Checked = false;
                            }
                        } else {
                            // Cancelling the folder dialog also leaves automatic reporting off,
                            // with the ini file untouched.
                            checkKeyEnableAutoReport.Checked = false;
                        }
                    }
                } else {
                    // Answering No leaves automatic reporting off without touching the ini file.
                    checkKeyEnableAutoReport.Checked = false;
                }

            }
            // Reloads the settings so paths written to the ini file above are picked up. The
            // checkbox state itself is saved only by OK.
            clsConfigReport.Instance.ReadSettings();
            
        }
        /// <summary>
        /// Used both on the current report application at click time and on the executable in a
        /// user-picked folder before its paths are written. A file without a version resource
        /// reports major part 0 and fails.
        /// </summary>
        private bool correctProSize(string file) {
            if (!File.Exists(file)) {
                return false;
            }
            // Only the major part counts: 3.0 or 3.5 passes, 2.9 fails. A missing file fails
            // first.
            if (System.Diagnostics.FileVersionInfo.GetVersionInfo(file).FileMajorPart >= 3) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The null check lets disposal go ahead when no component container was created;
        /// base.Dispose then releases the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the Load, ItemCheck and Click handlers. CheckOnClick makes
        /// one click toggle an item and raise ItemCheck. AcceptButton sends Enter to btnOK_Click.
        /// CancelButton, whose DialogResult is Cancel, closes the form without any handler, so
        /// Cancel writes nothing.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportSettings));
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.textOutputPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.checkKeyEnableAutoReport = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 61);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(322, 169);
            this.checkedListBox1.TabIndex = 1;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(212, 299);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(293, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Report output path:";
            // 
            // textOutputPath
            // 
            this.textOutputPath.Location = new System.Drawing.Point(12, 259);
            this.textOutputPath.Name = "textOutputPath";
            this.textOutputPath.Size = new System.Drawing.Size(322, 20);
            this.textOutputPath.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(342, 259);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(26, 20);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // checkKeyEnableAutoReport
            // 
            this.checkKeyEnableAutoReport.AutoSize = true;
            this.checkKeyEnableAutoReport.Location = new System.Drawing.Point(12, 38);
            this.checkKeyEnableAutoReport.Name = "checkKeyEnableAutoReport";
            this.checkKeyEnableAutoReport.Size = new System.Drawing.Size(158, 17);
            this.checkKeyEnableAutoReport.TabIndex = 0;
            this.checkKeyEnableAutoReport.Text = "Enable Automatic Reporting";
            this.checkKeyEnableAutoReport.UseVisualStyleBackColor = true;
            this.checkKeyEnableAutoReport.Click += new System.EventHandler(this.checkKeyEnableAutoReport_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfig});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(376, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // btnConfig
            // 
            this.btnConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnConfig.Image")));
            this.btnConfig.ImageTransparentColor = System.Drawing.Color.White;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(23, 22);
            this.btnConfig.Text = "Configure";
            this.btnConfig.ToolTipText = "Configuration settings ";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // FormReportSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 327);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.checkKeyEnableAutoReport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.textOutputPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkedListBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormReportSettings";
            this.Text = "Automated Report Settings";
            this.Load += new System.EventHandler(this.FormReportSettings_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
