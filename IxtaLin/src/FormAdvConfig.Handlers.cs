/*
 * Edits the program's advanced configuration. Values are copied from C_Config and the
 * clsLotNumMask singleton into the form's controls. The user can change simulation flags, file and
 * folder paths, and lot barcode masks, and the changes are written back on save. Loading goes
 * through ReadSettings, which asks C_Config.ReadConfiguration for the default or a chosen file and
 * then calls ShowValues. Saving in btnSave_Click runs saveTrayDiluentReq before
 * GetValuesFromScreen and WriteINI, because its change log compares the controls with values still
 * held in memory. The add, edit, delete and clear-all menu handlers find their target combo box
 * through the context menu's SourceControl, so the same handlers serve every mask list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ClassLib_Utilities;
using ClassLib_HW;
using Microsoft.VisualBasic;

namespace IxtaLin
{
	public partial class FormAdvConfig : System.Windows.Forms.Form
	{
        /// <summary>
        /// When IO simulation is on, every device checkbox is forced on whatever its own stored
        /// flag says. Otherwise each device checkbox shows its own C_Config flag. The camera,
        /// camera path and press pump board settings ignore the IO flag.
        /// </summary>
        private void SetSimFlags()
		{
			checkSimIO.Checked = C_Config._SimIO;
			if(checkSimIO.Checked)
			{
				checkSimStage.Checked =	true;
				checkSimPump.Checked = true;
				checkSimResValve.Checked = true;
				checkSimWasteValve.Checked = true;
				checkSimPress.Checked = true;
				checkSimHV.Checked = true;
				checkSimLED.Checked = true;
			}
			else
			{
				checkSimStage.Checked = C_Config._SimStage;
				checkSimPump.Checked = C_Config._SimPump;
				checkSimResValve.Checked = C_Config._SimVlvCap;
				checkSimWasteValve.Checked = C_Config._SimVlvWst;
				checkSimPress.Checked = C_Config._SimPrsSns;
				checkSimHV.Checked = C_Config._SimPwrSply;
				checkSimLED.Checked = C_Config.simLED;
			}

			checkSimCamera.Checked = C_Config._SimCam;
            simCameraPathTextBox.Text = C_Config.simCameraPath;
			checkPressPumpBd.Checked = C_Config.simPressPumpbd;
		}
        /// <summary>
        /// Clamps the value into the control's range before assigning it, because
        /// NumericUpDown.Value throws when given a value outside Minimum..Maximum. For example,
        /// with Maximum 50 a stored 80 becomes 50 instead of failing. Any other failure is shown in
        /// a message box rather than thrown to the caller.
        /// </summary>
        private void SafeSet(NumericUpDown ctrl, decimal val)
        {
            try
            {
                if (val < ctrl.Minimum) { val = ctrl.Minimum; }
                if (val > ctrl.Maximum) { val = ctrl.Maximum; }
                ctrl.Value = val;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error setting value", ctrl.Name + ", " + exc.Message);
            }
        }
        /// <summary>
        /// Fills three groups from clsLotNumMask.Instance: tray name, diluent lot and ladder lot.
        /// Each group gets a required flag, a minimum length and a list of masks.
        /// </summary>
        private void LoadTrayDiluentReq()
        {
            checkEnableLotBarcodes.Checked = C_Config.EnableLotBarcodes;
            
            // Each group can be edited only while lot barcodes are enabled;
            // checkEnableLotBarcodes_CheckedChanged keeps this in step afterwards.
            groupTrayName.Enabled = checkEnableLotBarcodes.Checked;
            checkTrayNameReq.Checked = clsLotNumMask.Instance.TrayNameReq;
            SafeSet(numTrayNameMinLen, clsLotNumMask.Instance.TrayNameMinLen);
            // Clearing first keeps repeated loads from stacking duplicate masks in the list.
            comboTrayNameMasks.Items.Clear();
            for (int i = 0; i < clsLotNumMask.Instance.TrayNameMasks.Count; i++)
                comboTrayNameMasks.Items.Add(clsLotNumMask.Instance.TrayNameMasks[i]);
            // Selecting the first mask gives the edit and delete menu handlers a selected entry;
            // they do nothing while SelectedIndex is below zero.
            if (comboTrayNameMasks.Items.Count > 0)
                comboTrayNameMasks.SelectedIndex = 0;
            
            groupDiluentMask.Enabled = checkEnableLotBarcodes.Checked;
            checkDiluentLotReq.Checked = clsLotNumMask.Instance.DiluentLotReq;
            SafeSet(numDiluentLotMinLen, clsLotNumMask.Instance.LotNumMinLen);
            comboLotNumMasks.Items.Clear();
            for (int i = 0; i < clsLotNumMask.Instance.LotNumMasks.Count; i++)
                comboLotNumMasks.Items.Add(clsLotNumMask.Instance.LotNumMasks[i]);
            if (comboLotNumMasks.Items.Count > 0) 
                comboLotNumMasks.SelectedIndex = 0;

            groupLadderLotMask.Enabled = checkEnableLotBarcodes.Checked;
            checkLadderLotReq.Checked = clsLotNumMask.Instance.LadderLotReq;
            SafeSet(numLadderLotMinLen, clsLotNumMask.Instance.LadNumMinLen);
            comboLadderLotMask.Items.Clear();
            for (int i = 0; i < clsLotNumMask.Instance.LadNumMasks.Count; i++)
                comboLadderLotMask.Items.Add(clsLotNumMask.Instance.LadNumMasks[i]);
            if (comboLadderLotMask.Items.Count > 0)
                comboLadderLotMask.SelectedIndex = 0;
        }
        private void saveTrayDiluentReq()
        {
            // The log must run before any assignment below, since it reports differences between
            // the controls and the stored values these lines overwrite.
            logTrayDiluentReq();
            C_Config.EnableLotBarcodes = checkEnableLotBarcodes.Checked;
            clsLotNumMask.Instance.TrayNameReq = checkTrayNameReq.Checked;
            clsLotNumMask.Instance.TrayNameMasks.Clear();
            clsLotNumMask.Instance.DiluentLotReq = checkDiluentLotReq.Checked;
            clsLotNumMask.Instance.LotNumMasks.Clear();
            clsLotNumMask.Instance.LadderLotReq = checkLadderLotReq.Checked;
            clsLotNumMask.Instance.LadNumMasks.Clear();
            // Masks and minimum lengths are reset here and refilled only when barcodes are
            // enabled. The requirement flags above are copied in either case.
            clsLotNumMask.Instance.TrayNameMinLen = 0;
            clsLotNumMask.Instance.LotNumMinLen = 0;
            clsLotNumMask.Instance.LadNumMinLen = 0;
            if (checkEnableLotBarcodes.Checked)
            {
                // The NumericUpDown decimal is cast to int; controls are loaded through SafeSet,
                // so the value lies within the control's range.
                clsLotNumMask.Instance.TrayNameMinLen = (int)numTrayNameMinLen.Value;
                for (int i = 0; i < comboTrayNameMasks.Items.Count; i++)
                    clsLotNumMask.Instance.TrayNameMasks.Add(comboTrayNameMasks.Items[i].ToString());

                clsLotNumMask.Instance.LotNumMinLen = (int)numDiluentLotMinLen.Value;
                for (int i = 0; i < comboLotNumMasks.Items.Count; i++)
                    clsLotNumMask.Instance.LotNumMasks.Add(comboLotNumMasks.Items[i].ToString());

                clsLotNumMask.Instance.LadNumMinLen = (int)numLadderLotMinLen.Value;
                for (int i = 0; i < comboLadderLotMask.Items.Count; i++)
                    clsLotNumMask.Instance.LadNumMasks.Add(comboLadderLotMask.Items[i].ToString());
                // The rules file is written only in the enabled branch. When barcodes are
                // disabled, this method leaves the reset values in memory only.
                clsLotNumMask.Instance.Save(AppInfo.LotNumRulesPath);
            }
        }
        private void logTrayDiluentReq()
        {
            // Builds one change message per group and sends it to clsLog.EventLog only when
            // something differs. An exception stops the remaining comparisons and goes to the
            // error log instead of reaching the caller.
            string strChanges = "";
            try
            {
                if (checkEnableLotBarcodes.Checked != C_Config.EnableLotBarcodes)
                    strChanges += ("\nEnable lot barcodes, from: " + C_Config.EnableLotBarcodes.ToString() + " to: " + checkEnableLotBarcodes.Checked.ToString());

                if (clsLotNumMask.Instance.TrayNameReq != checkTrayNameReq.Checked)
                    strChanges += ("\nTray Name Required, from: " + clsLotNumMask.Instance.TrayNameReq.ToString() + " to: " + checkTrayNameReq.Checked.ToString());
                if (clsLotNumMask.Instance.TrayNameMinLen != (int)numTrayNameMinLen.Value)
                    strChanges += "\nTray name min. length, from: " + clsLotNumMask.Instance.TrayNameMinLen + " to: " + numTrayNameMinLen.Value;
                // Looping to the larger of the two counts visits surplus entries on either side.
                // Entries beyond the combo list are reported as removed, and entries beyond the
                // stored list as added.
                int cont = comboTrayNameMasks.Items.Count > clsLotNumMask.Instance.TrayNameMasks.Count ? comboTrayNameMasks.Items.Count : clsLotNumMask.Instance.TrayNameMasks.Count;
                for (int i = 0; i < cont; i++)
                {
                    if (i >= comboTrayNameMasks.Items.Count && i < clsLotNumMask.Instance.TrayNameMasks.Count)
                        strChanges += ("\nTray filter: \"" + clsLotNumMask.Instance.TrayNameMasks[i] + "\"  removed.");
                    else if (i < comboTrayNameMasks.Items.Count && i >= clsLotNumMask.Instance.TrayNameMasks.Count)
                        strChanges += ("\nTray filter: \"" + comboTrayNameMasks.Items[i] + "\" added.");
                    else if (comboTrayNameMasks.Items[i].ToString() != clsLotNumMask.Instance.TrayNameMasks[i])
                        strChanges += ("\nTray filter: \"" + clsLotNumMask.Instance.TrayNameMasks[i] + "\" change to \"" + comboTrayNameMasks.Items[i] + "\"");
                }
                // Every appended entry starts with a newline followed by text, so a length above
                // one means at least one change was recorded.
                if (strChanges.Length > 1)
                    clsLog.EventLog("AdvConfig", "Tray name settings edited: " + strChanges);
                // The second message covers the diluent and ladder requirement flags, the diluent
                // minimum length and the diluent masks, using the same position-by-position mask
                // comparison.
                strChanges = "";

                if (clsLotNumMask.Instance.DiluentLotReq != checkDiluentLotReq.Checked)
                    strChanges += ("\nDiluent Marker Lot Required, from: " + clsLotNumMask.Instance.DiluentLotReq.ToString() + " to: " + checkDiluentLotReq.Checked.ToString());
                if (clsLotNumMask.Instance.LadderLotReq != checkLadderLotReq.Checked)
                    strChanges += ("\nLadder Lot Required, from: " + clsLotNumMask.Instance.LadderLotReq.ToString() + " to: " + checkLadderLotReq.Checked.ToString());
                if (clsLotNumMask.Instance.LotNumMinLen != (int)numDiluentLotMinLen.Value)
                    strChanges += "\nLot number min. length, from: " + clsLotNumMask.Instance.LotNumMinLen + " to: " + numDiluentLotMinLen.Value;
                cont = comboLotNumMasks.Items.Count > clsLotNumMask.Instance.LotNumMasks.Count ? comboLotNumMasks.Items.Count : clsLotNumMask.Instance.LotNumMasks.Count;
                for (int i = 0; i < cont; i++)
                {
                    if (i >= comboLotNumMasks.Items.Count && i < clsLotNumMask.Instance.LotNumMasks.Count)
                        strChanges += ("\nTray filter: \"" + clsLotNumMask.Instance.LotNumMasks[i] + "\"  removed.");
                    else if (i < comboLotNumMasks.Items.Count && i >= clsLotNumMask.Instance.LotNumMasks.Count)
                        strChanges += ("\nTray filter: \"" + comboLotNumMasks.Items[i] + "\" added.");
                    else if (comboLotNumMasks.Items[i].ToString() != clsLotNumMask.Instance.LotNumMasks[i])
                        strChanges += ("\nTray filter: \"" + clsLotNumMask.Instance.LotNumMasks[i] + "\" change to \"" + comboLotNumMasks.Items[i] + "\"");
                }

                if (strChanges.Length > 1)
                    clsLog.EventLog("AdvConfig", "Lot number settings edited: " + strChanges);
            }
            catch (Exception exc)
            { clsLog.ErrorLog("Config", "LogSettingsChange, " + exc.Message); }
        }

		private void FormAdvConfig_Load(object sender, System.EventArgs e)
		{
			// The form opens showing the configuration read from the default location, because
			// ReadSettings is given no path.
			this.ReadSettings();
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			// openFileDialog1 is shared with the application browse handlers, so the title, filter
			// and start folder are set again on every use.
			openFileDialog1.Title = "Open a saved settings file";
			openFileDialog1.Filter = "Settings (*.ini)|*.ini|" + "All files(*.*)|*.*";
			openFileDialog1.InitialDirectory = AppInfo.AppDir;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				this.ReadSettings(openFileDialog1.FileName);
		}

		/// <summary>
		/// Reads the program's settings, or those of a saved settings file, into the form.
		/// </summary>
		private void ReadSettings(string path = null)
		{
			string strTemp;
			// A null path is passed straight to C_Config.ReadConfiguration. The status text comes
			// from clsLanguage, with an English fallback when the translation comes back empty.
			if(C_Config.ReadConfiguration(path))
			{
				if (( strTemp = clsLanguage.GetText("Config read OK")) != string.Empty)
					labStatus.Text  = strTemp;
				else
					labStatus.Text  = "Config read - OK";
				// Controls are refreshed only after a successful read. On failure they keep
				// whatever they showed before.
				this.ShowValues();
			}
			else
			{
				if (( strTemp = clsLanguage.GetText("Config read Error")) != string.Empty)
					labStatus.Text  = strTemp;
				else
					labStatus.Text  = "Config read Error";
			}
		}

		#region Buttons
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The order matters: tray and diluent rules are logged and saved first, then the
			// remaining controls are copied into C_Config and written out.
			this.saveTrayDiluentReq();
			this.GetValuesFromScreen();
			this.WriteINI();
			// The combo boxes are rebuilt for the saved number of caps and the values shown again
			// before the form closes.
			this.InitCombos(C_Config.numberOfCaps);
			this.ShowValues();
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Reloading the default configuration discards values changed in memory without
			// saving, such as a file opened through btnOpen or the camera path set directly by
			// btnOpenCameraFile_Click.
			this.ReadSettings();
			this.Close();
		}

		private void btnUserManBrowse_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = C_Config.UserManualPath;
			folderBrowserDialog1.Description = "Location of the user manual folder:";
            // Any result other than Cancel is accepted. A separator is appended, so choosing
            // C:\Docs stores "C:\Docs\".
            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
				textUserMan.Text = folderBrowserDialog1.SelectedPath + System.IO.Path.DirectorySeparatorChar;
		}

		private void btnBrowseAutomatedReport_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Locate the Automated Report Application";
			openFileDialog1.Filter = "Application(*.exe)|*.exe|" + "All files(*.*)|*.*";
			openFileDialog1.InitialDirectory = AppInfo.AppDir;
            // Only the text box changes here; C_Config is updated when Save copies the screen
            // values.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
				textAutomatedReport.Text = openFileDialog1.FileName; 
		}

        private void btnBrowseProSizeLocation_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Locate the PROSize Application";
            openFileDialog1.Filter = "Application(*.exe)|*.exe|" + "All files(*.*)|*.*";
			// This start folder is used only if it exists. Otherwise the shared dialog keeps the
			// InitialDirectory left by its previous use.
			string initDir = @"C:\PROSize 2.0\support";
            if(Directory.Exists(initDir))
    			openFileDialog1.InitialDirectory = initDir;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                textProSizeLocation.Text = openFileDialog1.FileName; 
        }

		private void btnBrowseRootPath_Click(object sender, System.EventArgs e)
		{
			// The browser starts at the stored root path; folderBrowserDialog1 is shared, so its
			// description is whatever an earlier handler left.
			folderBrowserDialog1.SelectedPath = C_Config.pathRoot;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
				textRootPath.Text = folderBrowserDialog1.SelectedPath + System.IO.Path.DirectorySeparatorChar;
		}

		private void btnBrowseDataPath_Click(object sender, EventArgs e)
		{
			// As with the root path, a trailing separator is appended to the chosen folder.
			folderBrowserDialog1.SelectedPath = C_Config.dataPath;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
				textDataPath.Text = folderBrowserDialog1.SelectedPath + System.IO.Path.DirectorySeparatorChar;
		}

		private void btnOpenCameraFile_Click(object sender, System.EventArgs e)
		{
			// Show the OpenFileDialog.
			OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
			string strTemp;

			// An empty translation falls back to the English title.
			if (( strTemp = clsLanguage.GetText("Select camera data file")) == string.Empty)
				dlg.Title  = "Select data file for simulated camera";
			else
				dlg.Title  = strTemp;

			// The dialog starts in the folder that holds the running executable.
			string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

			dlg.InitialDirectory = path;
			dlg.Filter = "Raw 2D data file (*.raw2D)|*.raw2D|" + "All Files (*.*)|*.*";
			
			// Show the dialog and get result
			if ( dlg.ShowDialog() == DialogResult.OK)
			{
				// Unlike the other browse handlers, this writes to C_Config at once rather than
				// waiting for Save.
				C_Config.simCameraPath = dlg.FileName;
                simCameraPathTextBox.Text = C_Config.simCameraPath;
			}
		}
		private void btnVideosPathBrowse_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the user manual folder: start at the stored path, accept anything
			// but Cancel, add a separator.
			folderBrowserDialog1.SelectedPath = C_Config.videosPath;
			folderBrowserDialog1.Description = "Location of the training videos folder:";
            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
				textVideosPath.Text = folderBrowserDialog1.SelectedPath + System.IO.Path.DirectorySeparatorChar;
		}
        //Lot req & marking rules button events
        private void btnTrayNameNotRequired_Click(object sender, EventArgs e)
        {
            // Only the minimum length and masks are cleared; the tray name required checkbox is
            // left as it is.
            SafeSet(numTrayNameMinLen, 0);
            comboTrayNameMasks.Items.Clear();
        }
        private void btnClearDiluentFields_Click(object sender, System.EventArgs e)
        {
            // As with tray names, the diluent required checkbox is not changed.
            SafeSet(numDiluentLotMinLen, 0);
            comboLotNumMasks.Items.Clear();
        }

        private void btnMaskHelp_Click(object sender, EventArgs e)
        {
            // The mask rules are only explained here; matching against them is done elsewhere.
            MessageBox.Show("The mask defines the expected format for the given field.\n‘#’ is a digit, ‘A’ is a letter, ‘?’ is anything or nothing.\nAny other character will be expected as is.", "Mask Reference");
        }
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sender is the clicked menu item. Its owning ContextMenuStrip reports, through
            // SourceControl, the control the menu was opened on.
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            ContextMenuStrip owner = null ;
            if (item != null)
                owner = item.Owner as ContextMenuStrip;
            Control c = null;
            if (owner != null)
                c = owner.SourceControl;
            if (c != null && c is ComboBox)
            {
                ComboBox cb = (ComboBox)c;
                string mask, title;
                // Names are compared against the known combo boxes; any combo box that is neither
                // the tray nor the ladder list gets the diluent title.
                if (cb.Name == comboTrayNameMasks.Name)
                    title = "Tray Name mask";
                else if (cb.Name == comboLadderLotMask.Name)
                    title = "Ladder Lot mask";
                else
                    title = "Diluent Lot mask";
                mask = Interaction.InputBox("Enter new mask", title, "");
                // InputBox returns an empty string when cancelled, so a cancel adds nothing.
                if (!string.IsNullOrEmpty(mask))
                {
                    cb.Items.Add(mask.Trim());
                    // The new mask becomes selected only when nothing was selected, for example
                    // after the list was emptied.
                    if (cb.SelectedIndex < 0)
                        cb.SelectedIndex = 0;
                }
            }
        }
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            ContextMenuStrip owner = null;
            if (item != null)
                owner = item.Owner as ContextMenuStrip;
            Control c = null;
            if (owner != null)
                c = owner.SourceControl;
            if (c != null && c is ComboBox)
            {
                ComboBox cb = (ComboBox)c;
                int idx = cb.SelectedIndex;
                // Editing needs a selected entry; with no selection the menu item does nothing.
                if (idx >= 0) 
                {
                    string old_mask = cb.Items[idx].ToString();
                    string mask, title;
                    if (cb.Name == comboTrayNameMasks.Name)
                        title = "Tray Name mask";
                    else if (cb.Name == comboLadderLotMask.Name)
                        title = "Ladder Lot mask";
                    else
                        title = "Diluent Lot mask";
                    mask = Interaction.InputBox("Enter new mask", title, old_mask);
                    if (!string.IsNullOrEmpty(mask))
                    {
                        // The entry is replaced at its own index, so list order is kept for the
                        // position-based change log.
                        cb.Items[idx] = mask;
                    }
                }
            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            ContextMenuStrip owner = null;
            if (item != null)
                owner = item.Owner as ContextMenuStrip;
            Control c = null;
            if (owner != null)
                c = owner.SourceControl;
            if (c != null && c is ComboBox)
            {
                ComboBox cb = (ComboBox)c;
                int idx = cb.SelectedIndex;
                if (idx >= 0)
                {
                    string title;
                    if (cb.Name == comboTrayNameMasks.Name)
                        title = "Tray Name mask";
                    else if (cb.Name == comboLadderLotMask.Name)
                        title = "Ladder Lot mask";
                    else
                        title = "Diluent Lot mask";
                    // Deletion happens only after a Yes answer.
                    DialogResult diares = MessageBox.Show("Delete \"" + cb.Items[idx] + "\"", title, MessageBoxButtons.YesNo);
                    if (diares == DialogResult.Yes)
                    {
                        cb.Items.RemoveAt(idx);
                        // After a removal the first remaining mask is selected, so edit and delete
                        // still have a target.
                        if (cb.Items.Count > 0) 
                            cb.SelectedIndex = 0;
                    }
                }
            }
        }
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            ContextMenuStrip owner = null;
            if (item != null)
                owner = item.Owner as ContextMenuStrip;
            Control c = null;
            if (owner != null)
                c = owner.SourceControl;
            if (c != null && c is ComboBox)
            {
                ComboBox cb = (ComboBox)c;
                // An empty list skips the confirmation prompt entirely.
                if (cb.Items.Count > 0)
                {
                    string title;
                    if (cb.Name == comboTrayNameMasks.Name)
                        title = "Tray Name mask";
                    else if (cb.Name == comboLadderLotMask.Name)
                        title = "Ladder Lot mask";
                    else
                        title = "Diluent Lot mask";
                    DialogResult diares = MessageBox.Show("Delete all masks?", title, MessageBoxButtons.YesNo);
                    if (diares == DialogResult.Yes)
                    {
                        // Removing from the last index down keeps each lower index valid while
                        // items shift.
                        for (int i = cb.Items.Count - 1; i >= 0; i--)
                        {
                            cb.Items.RemoveAt(i);
                        }
                    }
                }
            }
        }
        #endregion

		private void checkSimIO_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rule as SetSimFlags. Unchecking restores each device box from its stored flag,
			// not from its state before IO simulation was ticked.
			if(checkSimIO.Checked)
			{
				checkSimStage.Checked =	true;
				checkSimPump.Checked = true;
				checkSimResValve.Checked = true;
				checkSimWasteValve.Checked = true;
				checkSimPress.Checked = true;
				checkSimHV.Checked = true;
				checkSimLED.Checked = true;
			}
			else
			{
				checkSimStage.Checked = C_Config._SimStage;
				checkSimPump.Checked = C_Config._SimPump;
				checkSimResValve.Checked = C_Config._SimVlvCap;
				checkSimWasteValve.Checked = C_Config._SimVlvWst;
				checkSimPress.Checked = C_Config._SimPrsSns;
				checkSimHV.Checked = C_Config._SimPwrSply;
				checkSimLED.Checked = C_Config.simLED;
			}
		}

		private void checkEnableLotBarcodes_CheckedChanged(object sender, EventArgs e)
		{
			// All three mask groups follow the master checkbox.
			groupTrayName.Enabled = checkEnableLotBarcodes.Checked;
			groupDiluentMask.Enabled = checkEnableLotBarcodes.Checked;
			groupLadderLotMask.Enabled = checkEnableLotBarcodes.Checked;
			// Disabling barcodes also unticks the three required flags, so saving then stores all
			// three requirements as false.
			if (!checkEnableLotBarcodes.Checked)
			{
				checkTrayNameReq.Checked = false;
                checkDiluentLotReq.Checked = false;
                checkLadderLotReq.Checked = false;
			}
        }

		protected override void Dispose(bool disposing)
		{
			// The designer-created components container is released only on an explicit dispose,
			// before the base form disposes its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
