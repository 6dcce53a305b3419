/*
 * Configuration dialog with four tabs. It loads stored settings into controls and writes edited
 * values back when a tab's Save button is pressed. Security values come from ConfigTable
 * parameters, device, tray-position and bottle values come from the static C_Config, and email
 * values come from the clsEmail singleton. Each tab's Reload button re-runs the matching load
 * method. The security and device Save handlers first compare controls against the last loaded
 * values and log the differences, so that comparison must run before the fields are overwritten.
 * Tray positions are kept separately for each capillary count, and changing the count reloads
 * them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ClassLib_Utilities;

namespace IxtaLin
{
    public class FormConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Length of the first serial-number part. LoadDevSettings takes this many characters from
        /// the start of C_Config.CapSN, which matches the six-character limit of
        /// textFirstSixDigitsCapSN.
        /// </summary>
        readonly int CAP_SN_FIRST_SUBSTRING_LENGTH = 6;
        /// <summary>
        /// Length of the second serial-number part. It is read from index
        /// CAP_SN_FIRST_SUBSTRING_LENGTH + 1, which skips the '-' at index 6 that the device Save
        /// handler inserts.
        /// </summary>
        readonly int CAP_SN_SECOND_SUBSTRING_LENGTH = 2;

        /// <summary>
        /// Capillary lengths offered in comboCapLen. The combo index maps straight into this array,
        /// so its order decides which length each saved index means. The chosen value also names
        /// the method folder, e.g. 33 becomes "33cm".
        /// </summary>
        int[] capLenOptions = {22, 33, 55};

        public FormConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of calls matters. ReadParams refreshes ConfigTable before LoadSecFromDB reads
        /// it. InitDevSettings fills the combos before values are selected in them. TranslateText
        /// runs last, so it only changes captions and never data.
        /// </summary>
        private void FormConfig_Load(object sender, System.EventArgs e)
        {
			ConfigTable.ReadParams();
			LoadSecFromDB();

			
            this.InitDevSettings();
			LoadBottleVolumes();
            LoadEmailServerSettings();
			TranslateText();
			RALMENEXAccess = (CurrentUser.AccessLevel > 3); // admin level 4 or above
            // The buffer tray is editable only at that access level, while the storage tray always
            // is. Both row combos are disabled when the configured count is 96 or more.
            comboTrayBuf.Enabled = RALMENEXAccess;
			comboTrayStorage.Enabled = true;
			comboRowBuf.Enabled = RALMENEXAccess && (C_Config.numberOfCaps < 96);
			comboRowStorage.Enabled = (C_Config.numberOfCaps < 96);
        }

        /// <summary>
        /// Rebuilds both row lists for a capillary count and selects the stored rows. It starts
        /// with the 12-capillary row set and positions. 24 and 48 switch to their own sets, and any
        /// other count keeps the 12 values.
        /// </summary>
        private void InitCombos(int numCaps)
        {
            comboRowBuf.Items.Clear();
            comboRowStorage.Items.Clear();

            char[] temp = AppInfo.Tray12Cap;
            int bufSelectedIdx = AppInfo.GetRowIdx(comboRowBuf, C_Config.PosBuf12);
            int storageSelectedIdx = AppInfo.GetRowIdx(comboRowStorage, C_Config.PosStorage12);

            if (numCaps == 24)
            {
                temp = AppInfo.Tray24Cap;
                storageSelectedIdx = AppInfo.GetRowIdx(comboRowStorage, C_Config.PosStorage24);
                bufSelectedIdx = AppInfo.GetRowIdx(comboRowBuf, C_Config.PosBuf24);
            }
            else if (numCaps == 48)
            {
                temp = AppInfo.Tray48Cap;
                storageSelectedIdx = AppInfo.GetRowIdx(comboRowStorage, C_Config.PosStorage48);
                bufSelectedIdx = AppInfo.GetRowIdx(comboRowBuf, C_Config.PosBuf48);
            }
            else if (numCaps == 96)
            {
                // 96 capillaries get a single row 'A' with index 0 selected, whatever position is
                // stored.
                temp = new char[1];
                temp[0] = 'A';
                storageSelectedIdx = 0;
                bufSelectedIdx = 0;
            }

            // Both combos receive the same letters, so the selected indexes computed above must be
            // below temp.Length or the SelectedIndex assignments throw.
            for (int i = 0; i < temp.Length; i++)
            {
                comboRowBuf.Items.Add(temp[i].ToString());
                comboRowStorage.Items.Add(temp[i].ToString());
            }

            comboRowBuf.SelectedIndex = bufSelectedIdx;
            comboRowStorage.SelectedIndex = storageSelectedIdx;
        }
		/// <summary>
		/// Replaces captions with entries from the language table, where an empty string means no
		/// entry. Some controls then fall back to a hard-coded English caption and others keep
		/// their designer text. Several labels get ':' appended only when translated, so e.g.
		/// label8 shows "Number of capillaries" without a colon when no entry exists.
		/// </summary>
		public void TranslateText()
		{
			string RetVal;
			// The title uses GetTextNoAmp, unlike the other lookups, and keeps the current title
			// when there is no entry.
			if ((RetVal = clsLanguage.GetTextNoAmp("Configuration")) != string.Empty)
			{
				this.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Security Settings")) != string.Empty)
			{
				tabSecSettings.Text = RetVal;
			}
			else
			{
				tabSecSettings.Text = "Security Settings";
			}
			if ((RetVal = clsLanguage.GetText("Device Settings")) != string.Empty)
			{
				tabDeviceSettings.Text = RetVal;
			}
			else
			{
				tabDeviceSettings.Text = "Device Settings";
			}
			if ((RetVal = clsLanguage.GetText("Save")) != string.Empty)
			{
				btnSavDevice.Text = RetVal;
				btnSavSecurity.Text = RetVal;
			}
			else
			{
				btnSavDevice.Text = "Save";
				btnSavSecurity.Text = "Save";
			}
			// Inverted test: the translation, or an English default when none exists, goes to the
			// tooltips of both Save buttons.
			if ((RetVal = clsLanguage.GetText("Post database change")) == string.Empty)
			{
				RetVal = "Post the changes to the database";
			}
			btnSavDevice.ToolTipText = RetVal;
			btnSavSecurity.ToolTipText = RetVal;
			if ((RetVal = clsLanguage.GetText("Reload from database")) == string.Empty)
			{
				RetVal = "Reload from database";
			}
			btnCnxDevice.ToolTipText = RetVal;
			btnCnxSecurity.ToolTipText = RetVal;
			if ((RetVal = clsLanguage.GetText("Reload")) != string.Empty)
			{
				btnCnxDevice.Text = RetVal;
				btnCnxSecurity.Text = RetVal;
			}
			else
			{
				btnCnxDevice.Text = "Reload";
				btnCnxSecurity.Text = "Reload";
			}
			if ((RetVal = clsLanguage.GetText("Login Required")) != string.Empty)
			{
				checkLogIn.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Electronic records")) != string.Empty)
			{
				check21CFR_Part11.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Auto Logoff Time")) != string.Empty)
			{
				label1.Text = RetVal;
			}
			else
			{
				label1.Text = "Auto Logoff Time";
			}
			if ((RetVal = clsLanguage.GetText("Minimum Password Length")) != string.Empty)
			{
				label4.Text = RetVal;
			}
			else
			{
				label4.Text = "Minimum Password Length";
			}
			if ((RetVal = clsLanguage.GetText("Password Expiration Time")) != string.Empty)
			{
				label5.Text = RetVal;
			}
			else
			{
				label5.Text = "Password Expiration Time";
			}
			if ((RetVal = clsLanguage.GetText("Previous Unique Passwords")) != string.Empty)
			{
				label6.Text = RetVal;
			}
			else
			{
				label6.Text = "Previous Unique Passwords";
			}
			if ((RetVal = clsLanguage.GetText("Allowed Login Attempts")) != string.Empty)
			{
				label7.Text = RetVal;
			}
			else
			{
				label7.Text = "Allowed Login Attempts";
			}
			if ((RetVal = clsLanguage.GetText("Minutes")) != string.Empty)
			{
				label2.Text = RetVal;
			}
			else
			{
				label2.Text = "Minutes";
			}
			if ((RetVal = clsLanguage.GetText("Months")) != string.Empty)
			{
				label3.Text = RetVal;
			}
			else
			{
				label3.Text = "Months";
			}
			if ((RetVal = clsLanguage.GetText("Number of capillaries")) != string.Empty)
			{
				label8.Text = RetVal + ":";
			}
			else
			{
				label8.Text = "Number of capillaries";
			}
			if ((RetVal = clsLanguage.GetText("Capillary length")) != string.Empty)
			{
				label9.Text = RetVal + ":";
			}
			else
			{
				label9.Text = "Capillary length";
			}
			if ((RetVal = clsLanguage.GetText("Capillary Array Serial Number")) != string.Empty)
			{
				label10.Text = RetVal + ":";
			}
			else
			{
				label10.Text = "Capillary Array Serial Number";
			}
			if ((RetVal = clsLanguage.GetText("Language File")) != string.Empty)
			{
				label11.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Buffer Tray")) != string.Empty)
			{
				label13.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("Storage solution tray")) != string.Empty)
			{
				label15.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("Set Tray Name to Folder Prefix")) != string.Empty)
			{
				checkTrayNamePrefix.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Reset tray info when queuing")) != string.Empty)
			{
				checkResetTray.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Row")) != string.Empty)
			{
				label12.Text = RetVal + ":";
				label14.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("Bottle Volumes")) != string.Empty)
			{
				tabPage2.Text = RetVal;
			}
			// A bottle label becomes "<Bottle Size>, <liquid>" only when both the heading and that
			// liquid's entry are translated. Otherwise it keeps the designer caption.
			if ((RetVal = clsLanguage.GetText("Bottle Size")) != string.Empty)
			{
				string RetVal2;
				if ((RetVal2 = clsLanguage.GetText("Gel1")) != string.Empty)
				{
					labelGel1BottleSize.Text = RetVal + ", " + RetVal2;
				}
				if ((RetVal2 = clsLanguage.GetText("Gel2")) != string.Empty)
				{
					labelGel2BottleSize.Text = RetVal + ", " + RetVal2;
				}
				if ((RetVal2 = clsLanguage.GetText("Cond")) != string.Empty)
				{
					labelCondBottleSize.Text = RetVal + ", " + RetVal2;
				}
				if ((RetVal2 = clsLanguage.GetText("Waste")) != string.Empty)
				{
					labelWasteBottleSize.Text = RetVal + ", " + RetVal2;
				}
			}
			if ((RetVal = clsLanguage.GetText("Host")) != string.Empty)
			{
				labHost.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Port number")) != string.Empty)
			{
				labPort.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("User ID")) != string.Empty)
			{
				labUserID.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("Password")) != string.Empty)
			{
				labPassword.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("Sender address")) != string.Empty)
			{
				labSender.Text = RetVal + ":";
			}
			if ((RetVal = clsLanguage.GetText("Enable SSL")) != string.Empty)
			{
				checkSSL.Text = RetVal;
			}
			if ((RetVal = clsLanguage.GetText("Test Host")) != string.Empty)
			{
				btnTestServer.Text = RetVal;
			}
		}
		

		/// <summary>
		/// Fills the count, length and tray combos from their option arrays and selects the first
		/// item of each as a placeholder, then loads stored values over them. LoadDevSettings sets
		/// comboNumCaps.SelectedIndex, which fires comboNumCaps_SelectedIndexChanged and so
		/// LoadTrayPositions. The tray combos must therefore already hold items at that point.
		/// </summary>
		private void InitDevSettings()
		{
			comboNumCaps.Items.Clear();
			for (int i = 0; i < AppInfo.NumCapOptions.Length; i++)
			{
				this.comboNumCaps.Items.Add(AppInfo.NumCapOptions[i].ToString());
			}
			
			comboCapLen.Items.Clear();
			for (int i = 0; i < capLenOptions.Length; i++)
			{
				this.comboCapLen.Items.Add(capLenOptions[i].ToString());
			}
			
			comboTrayBuf.Items.Clear();
			comboTrayStorage.Items.Clear();
			for (int i = 0; i < AppInfo.TrayNames.Length; i++)
			{
				this.comboTrayBuf.Items.Add(AppInfo.TrayNames[i]);
				this.comboTrayStorage.Items.Add(AppInfo.TrayNames[i]);
			}
			
			comboTrayBuf.SelectedIndex = 0;
			comboTrayStorage.SelectedIndex = 0;

			// The row combos still hold the letters A to H from InitializeComponent, so index 0 is
			// 'A'.
			comboRowBuf.SelectedIndex = 0;
			comboRowStorage.SelectedIndex = 0;
			
			LoadDevSettings();
			LoadTrayPositions();			
		}

        /// <summary>
        /// Selects the tray and row combos from the stored positions for the capillary count shown
        /// in comboNumCaps. It starts from the 96 positions and overrides them for exactly 48, 24
        /// or 12.
        /// </summary>
        private void LoadTrayPositions()
        {

            int numCaps = 96;
            // TryParse writes 0 on failure, which replaces the 96 initializer. 0 matches no
            // branch, so the 96 positions still apply.
            int.TryParse(comboNumCaps.SelectedItem.ToString(), out numCaps);

            FS10K_StagePositions bufPos = C_Config.PosBuf96;
            FS10K_StagePositions stoPos = C_Config.PosStorage96;

            if (numCaps == 48)
            {
                bufPos = C_Config.PosBuf48;
                stoPos = C_Config.PosStorage48;
            }
            if (numCaps == 24)
            {
                bufPos = C_Config.PosBuf24;
                stoPos = C_Config.PosStorage24;
            }
            if (numCaps == 12)
            {
                bufPos = C_Config.PosBuf12;
                stoPos = C_Config.PosStorage12;
            }
			// Each stage position is split into a tray index and a row index for the combos.
			comboTrayBuf.SelectedIndex = AppInfo.GetTrayIdx(bufPos);
			comboRowBuf.SelectedIndex = AppInfo.GetRowIdx(bufPos);
			comboTrayStorage.SelectedIndex = AppInfo.GetTrayIdx(stoPos);
			comboRowStorage.SelectedIndex = AppInfo.GetRowIdx(stoPos);
        }

        /// <summary>
        /// Turns the tray and row choices back into stage positions and stores them in the slot for
        /// the selected count, logging each change. Counts map by threshold: 96 and up use the 96
        /// slot, 48 to 95 use 48, 24 to 47 use 24, and anything lower uses 12.
        /// </summary>
        private void SaveTrayPositions()
        {

            int numCapIdx = comboNumCaps.SelectedIndex;
            // A selection in comboNumCaps is required, because index -1 is outside NumCapOptions.
            int numCaps = AppInfo.NumCapOptions[numCapIdx];

            //// BUFFER ////
            char row = 'A';
            // An empty row text falls back to 'A'. Only the first trimmed character is used.
            if (comboRowBuf.Text.Trim().Length > 0)
            {
                row = comboRowBuf.Text.Trim()[0];
            }

            // Converts the row letter to a zero-based row number, e.g. 'C' - 'A' = 2.
            int row16 = row - 'A';
            int tray = comboTrayBuf.SelectedIndex;

            FS10K_StagePositions pos = AppInfo.GetAbsStagePos(row16, tray);
			// A result equal to FS10K_StagePositions.Last is skipped, so the stored position for
			// this count stays as it was.
			if (pos != FS10K_StagePositions.Last)
			{
				if (numCaps >= 96)
				{
                    if (C_Config.PosBuf96 != pos)
                        clsLog.EventLog("Config", "96 Cap Buffer changed from " + C_Config.PosBuf96.ToString() + " to " + pos.ToString());
					C_Config.PosBuf96 = pos;
				}
                else if (numCaps >= 48)
				{
                    if (C_Config.PosBuf48 != pos)
                        clsLog.EventLog("Config", "48 Cap Buffer changed from " + C_Config.PosBuf48.ToString() + " to " + pos.ToString());
					C_Config.PosBuf48 = pos;
				}
                else if (numCaps >= 24)
				{
                    if (C_Config.PosBuf24 != pos)
                        clsLog.EventLog("Config", "24 Cap Buffer changed from " + C_Config.PosBuf24.ToString() + " to " + pos.ToString());
					C_Config.PosBuf24 = pos;
				}
                else
				{
                    if (C_Config.PosBuf12 != pos)
                        clsLog.EventLog("Config", "12 Cap Buffer changed from " + C_Config.PosBuf12.ToString() + " to " + pos.ToString());
					C_Config.PosBuf12 = pos;
				}
			}

            //// STORAGE SOLUTION ////
            row = 'A';
            // Same conversion for the storage-solution tray, reusing row, row16, tray and pos.
            if (comboRowStorage.Text.Trim().Length > 0)
            {
                row = comboRowStorage.Text.Trim()[0];
            }

            row16 = row - 'A';
            tray = comboTrayStorage.SelectedIndex;

            pos = AppInfo.GetAbsStagePos(row16, tray);
			if (pos != FS10K_StagePositions.Last)
			{
				if (numCaps >= 96)
				{
                    if (C_Config.PosStorage96 != pos)
                        clsLog.EventLog("Config", "96 Cap Storage changed from " + C_Config.PosStorage96.ToString() + " to " + pos.ToString());
					C_Config.PosStorage96 = pos;
				}
                else if (numCaps >= 48)
				{
                    if (C_Config.PosStorage48 != pos)
                        clsLog.EventLog("Config", "48 Cap Storage changed from " + C_Config.PosStorage48.ToString() + " to " + pos.ToString());
					C_Config.PosStorage48 = pos;
				}
                else if (numCaps >= 24)
				{
                    if (C_Config.PosStorage24 != pos)
                        clsLog.EventLog("Config", "24 Cap Storage changed from " + C_Config.PosStorage24.ToString() + " to " + pos.ToString());
					C_Config.PosStorage24 = pos;
				}
                else
				{
                    if (C_Config.PosStorage12 != pos)
                        clsLog.EventLog("Config", "12 Cap Storage changed from " + C_Config.PosStorage12.ToString() + " to " + pos.ToString());
					C_Config.PosStorage12 = pos;
				}
			}

		}

		/// <summary>
		/// Reads the security parameters into the fields and then into the controls. The fields
		/// keep the raw database values even when a control rejects them, and LogSecurityChanges
		/// later compares against those fields. Each NumericUpDown assignment has its own try,
		/// because an out-of-range Value throws. One bad value therefore does not block the others,
		/// but only the last failure message is kept.
		/// </summary>
		private void LoadSecFromDB()
		{
			string ErrVal = string.Empty;
			PrevPass = (int)ConfigTable.GetParam("NumPrevPasswords", 0, 'L');
			logoffTime = (int)ConfigTable.GetParam("Logoff time", 0, 'L');
			passExp = (int)ConfigTable.GetParam("ChangePWTime", 0, 'L');
			minPassLen = (int)ConfigTable.GetParam("PasswordLen", 0, 'L');
			loginAttempts = (int)ConfigTable.GetParam("Login Attempts", 0, 'L');
			// The flag is stored as bool text. A value Boolean.Parse cannot read counts as true.
			string retval = (string) ConfigTable.GetParam("Login Required", true.ToString(), 'S');
			try
			{
				loginReq = Boolean.Parse(retval);
			}
			catch
			{
				loginReq = true;
			}
			checkLogIn.Checked = loginReq;
			try
			{
				this.numPrevPasswords.Value = PrevPass;
			}
			catch
			{
				ErrVal = "Invalid database value for previous passwords (" + numPrevPasswords.Minimum.ToString() + "-" + numPrevPasswords.Maximum.ToString() + ")"; 
			}
			try
			{
				this.numAutoLogoff.Value = logoffTime;
			}
			catch
			{
				ErrVal = "Invalid database value for auto logoff time (" + numAutoLogoff.Minimum.ToString() + "-" + numAutoLogoff.Maximum.ToString() + ")"; 
			}
			try
			{
				this.numPassExp.Value = passExp;
			}
			catch
			{
				ErrVal = "Invalid database value for password expire date (" + numPassExp.Minimum.ToString() + "-" + numPassExp.Maximum.ToString() + ")"; 
			}
			try
			{
				this.numPassLen.Value = minPassLen;
			}
			catch
			{
				ErrVal = "Invalid database value for min password length (" + numPassLen.Minimum.ToString() + "-" + numPassLen.Maximum.ToString() + ")"; 
			}
			try
			{
				this.numAttempts.Value = loginAttempts;
			}
			catch
			{
				ErrVal = "Invalid database value for login attempts (" + numAttempts.Minimum.ToString() + "-" + numAttempts.Maximum.ToString() + ")";
			}
			// The error is logged and shown once, and only if at least one control rejected its
			// value.
			if (ErrVal != string.Empty)
			{
				clsLog.ErrorLog("Config", ErrVal);
				MessageBox.Show(ErrVal, "Configuration");
			}

		}
		/// <summary>
		/// Pushes C_Config's device values into the Device Settings controls. If the stored count
		/// or length is not in its option array, mNumCapIdx or mCapLenIdx keeps its previous value,
		/// which is 0 the first time.
		/// </summary>
		private void LoadDevSettings()
		{
            // For 12 or 13 characters the suffix starts at index 9 either way: 12 - 3 = 9 and 13 -
            // 4 = 9. That is six characters, the separator and two characters.
            int suffixIndex = C_Config.CapSN.Length - 3;
            // A serial number of 13 characters carries a four-character suffix
            if (13 == C_Config.CapSN.Length)
                suffixIndex = C_Config.CapSN.Length - 4;

			for (int i = 0; i < AppInfo.NumCapOptions.Length; i++)
			{
				if (AppInfo.NumCapOptions[i] == C_Config.numberOfCaps)
				{
					mNumCapIdx = i;
				}
			}
			this.comboNumCaps.SelectedIndex = this.mNumCapIdx;

			for (int i = 0; i < capLenOptions.Length; i++)
			{
				if (capLenOptions[i] == C_Config.capLength)
				{
					mCapLenIdx = i;
				}
			}
			this.comboCapLen.SelectedIndex = this.mCapLenIdx;

            // A non-empty value needs at least nine characters. It is split into characters 0 to 5
            // and characters 7 to 8, skipping the separator at index 6, followed by the suffix.
            if ("" != C_Config.CapSN)
            {
                textFirstSixDigitsCapSN.Text = C_Config.CapSN.Substring(0, CAP_SN_FIRST_SUBSTRING_LENGTH);
                textSeventhEighthDigitCapSN.Text = C_Config.CapSN.Substring(CAP_SN_FIRST_SUBSTRING_LENGTH + 1, CAP_SN_SECOND_SUBSTRING_LENGTH);

                comboEndingCapSN.SelectedItem = C_Config.CapSN.Substring(suffixIndex);
            }
            else
            {
                comboEndingCapSN.SelectedIndex = 0;
            }

			textLangFile.Text = C_Config.langFile;
			checkTrayNamePrefix.Checked = C_Config.TrayNamePrefix;
			checkResetTray.Checked = C_Config.ResetTray;
			check21CFR_Part11.Checked = C_Config.Use21CFR_Part11;
		}
		/// <summary>
		/// C_Config holds sizes as integers that are divided by 1000 for display, e.g. 250000 shows
		/// as 250.0. The controls accept 50 to 5000.0. An out-of-range value throws at that bottle,
		/// so the bottles after it keep their old values.
		/// </summary>
		private void LoadBottleVolumes()
		{
			try
            {
				// convert to mL
				int volume = C_Config.gel1Sz;
				numGel1Vol.Value = (volume / 1000m);
				volume = C_Config.gel2Sz;
				numGel2Vol.Value = (volume / 1000m);
				volume = C_Config.condSz;
				numCondVol.Value = (volume / 1000m);
				volume = C_Config.wasteSz;
				numWasteVol.Value = (volume / 1000m);
            }
            catch(ArgumentOutOfRangeException e)
            {
                MessageBox.Show("Bottle volume (in milliliters) read from file is out of range: " + e.ActualValue + ".");
            }
		}
		/// <summary>
		/// Clamps val into the control's Minimum to Maximum range before assigning, so the Value
		/// setter cannot throw. Returns true only when no clamping was needed, e.g. Maximum 120 and
		/// val 150 sets 120 and returns false.
		/// </summary>
		private bool SafeSet(NumericUpDown ctrl, decimal val)
		{
			bool retVal = false;
			if (val > ctrl.Maximum)
			{
				val = ctrl.Maximum;
			}
			else if (val < ctrl.Minimum)
			{
				val = ctrl.Minimum;
			}
			else
			{
				retVal = true;
			}
			ctrl.Value = val;
			return retVal;
		}
		/// <summary>
		/// Multiplies each displayed size by 1000 and truncates it, e.g. 250.5 becomes 250500. When
		/// the current fill value exceeds the new size it is lowered to that size, so a fill value
		/// is never left above its bottle size.
		/// </summary>
		private void saveBottleVolumes()
		{
            // convert from mL
			int volume = (int)(numGel1Vol.Value * 1000);

			C_Config.gel1Sz = volume;
			if (C_Config.gel1Vol > volume)
				C_Config.gel1Vol = volume;

			volume = (int)(numGel2Vol.Value * 1000);
			C_Config.gel2Sz = volume;
			if (C_Config.gel2Vol > volume)
				C_Config.gel2Vol = volume;

			volume = (int)(numCondVol.Value * 1000);
			C_Config.condSz = volume;
			if (C_Config.condVol > volume)
				C_Config.condVol = volume;

			volume = (int)(numWasteVol.Value * 1000);
			C_Config.wasteSz = volume;
			if (C_Config.wasteVol > volume)
				C_Config.wasteVol = volume;
		}

        private void btnCnxSecurity_Click(object sender, System.EventArgs e)
        {
            LoadSecFromDB();
        }

        /// <summary>
        /// LogSecurityChanges compares the fields with the controls, so it must run before the
        /// fields are overwritten. The ConfigTable values are persisted together by WriteParams.
        /// The electronic-records flag goes to C_Config and is written by WriteConfiguration
        /// instead.
        /// </summary>
        private void btnSavSecurity_Click(object sender, System.EventArgs e)
        {
			// Save the edits, log the changes
            LogSecurityChanges();

            this.PrevPass = (int)this.numPrevPasswords.Value;
			this.logoffTime = (int)this.numAutoLogoff.Value;
			this.passExp = (int)this.numPassExp.Value;
			this.minPassLen = (int)this.numPassLen.Value;
			this.loginAttempts = (int)this.numAttempts.Value;
			this.loginReq = checkLogIn.Checked;
			ConfigTable.UpdateParam("NumPrevPasswords", this.PrevPass, 'L');
			ConfigTable.UpdateParam("Logoff time", this.logoffTime, 'L');
			ConfigTable.UpdateParam("ChangePWTime", this.passExp, 'L');
			ConfigTable.UpdateParam("PasswordLen", this.minPassLen, 'L');
			ConfigTable.UpdateParam("Login Attempts", this.loginAttempts, 'L');
			ConfigTable.UpdateParam("Login Required", this.loginReq.ToString(), 'S');
			ConfigTable.WriteParams();
			C_Config.Use21CFR_Part11 = check21CFR_Part11.Checked;
			C_Config.WriteConfiguration();
        }

        /// <summary>
        /// LogDeviceSettingsChange compares mNumCapIdx and mCapLenIdx with the combos, so it runs
        /// before they are reassigned. An index outside its array leaves the stored count or length
        /// unchanged.
        /// </summary>
        private void btnSavDevice_Click(object sender, System.EventArgs e)
        {
            // Save the edits, log the changes
            LogDeviceSettingsChange();

			this.mNumCapIdx = this.comboNumCaps.SelectedIndex;
			if ((this.mNumCapIdx >= 0)
				&& (this.mNumCapIdx < AppInfo.NumCapOptions.Length))
			{
				C_Config.numberOfCaps = AppInfo.NumCapOptions[this.mNumCapIdx];
			}

			this.mCapLenIdx = this.comboCapLen.SelectedIndex;
			if ((this.mCapLenIdx >= 0)
				&& (this.mCapLenIdx < this.capLenOptions.Length))
			{
				C_Config.capLength = this.capLenOptions[this.mCapLenIdx];
				// The length also picks the separation method folder, e.g. MethodPath + "33cm" +
				// separator. The default method file path is built inside that folder.
				AppInfo.SepMethodPath = AppInfo.MethodPath + C_Config.capLength.ToString() + 
                    "cm" + Path.DirectorySeparatorChar;
				AppInfo.DefSeparationMethod = AppInfo.SepMethodPath + "Default Separation.mthds";
			}

            // Rebuilt as first part + "-" + second part + suffix, which is the layout
            // LoadDevSettings splits.
            C_Config.CapSN = textFirstSixDigitsCapSN.Text + "-" + textSeventhEighthDigitCapSN.Text + comboEndingCapSN.Text;
			C_Config.langFile = textLangFile.Text;
			C_Config.TrayNamePrefix = checkTrayNamePrefix.Checked;
			C_Config.ResetTray = checkResetTray.Checked;
			// Positions are saved for the count selected in comboNumCaps, and then everything is
			// written in one WriteConfiguration call.
			this.SaveTrayPositions();
			C_Config.WriteConfiguration();
        }

		private void btnSavBottleVol_Click(object sender, System.EventArgs e)
		{
			this.saveBottleVolumes();
			C_Config.WriteConfiguration();
		}

		private void btnCnxBottleVol_Click(object sender, System.EventArgs e)
		{
			LoadBottleVolumes();
		}

		/// <summary>
		/// Index 0 or no selection (-1) gives 50000. Any later index gives 250000.
		/// </summary>
		private int GetVolumeCombo(ComboBox cb)
		{
			int retVal = 50000;
			if (cb.SelectedIndex > 0)
			{
				retVal = 250000;
			}
			return retVal;
		}

		/// <summary>
		/// Adds one entry per setting whose control differs from the value last loaded or saved,
		/// then writes a single event log record. Every entry starts with "\n" and has more text
		/// after it, so Length &gt; 1 is true exactly when something changed. If building an entry
		/// throws, the error is logged and the entries already collected are still written.
		/// </summary>
		private void LogSecurityChanges()
		{
			string strChanges = "";
			try
			{
				if (this.loginReq != this.checkLogIn.Checked)
					strChanges += "\nLogin required, from: " + this.loginReq.ToString() + " to: " + this.checkLogIn.Checked.ToString();
				if (this.logoffTime != (int)this.numAutoLogoff.Value)
					strChanges += "\nAuto-logoff time, from: " + this.logoffTime.ToString() + " to: " + this.numAutoLogoff.Value.ToString();
				if (this.passExp != (int)this.numPassExp.Value)
					strChanges += "\nPassword expiration, from: " + this.passExp.ToString() + " to: " + this.numPassExp.Value.ToString();
				if (this.minPassLen != (int)this.numPassLen.Value)
					strChanges += "\nMin password length, from: " + this.minPassLen.ToString() + " to: " + this.numPassLen.Value.ToString();
				if (this.loginAttempts != (int)this.numAttempts.Value)
					strChanges += "\nMax login attempts, from: " + this.loginAttempts.ToString() + " to: " + this.numAttempts.Value.ToString();
				if (this.PrevPass != (int)this.numPrevPasswords.Value)
					strChanges += "\nPrevious passwords, from: " + this.PrevPass.ToString() + " to: " + this.numPrevPasswords.Value.ToString();
			}
			catch (Exception e)
			{
				clsLog.ErrorLog("Config", "LogSecurityChanges, " + e.Message);
			}
			if (strChanges.Length > 1)
			{
				clsLog.EventLog("Config", "Security settings edited: " + strChanges);
			}
		}

		/// <summary>
		/// Count and length are compared by combo index against the stored indexes, while serial
		/// number and language file are compared by text. Tray position changes are logged by
		/// SaveTrayPositions instead. A combo index of -1 throws on the array lookup, and the catch
		/// keeps the entries built before it.
		/// </summary>
		private void LogDeviceSettingsChange()
		{
			string strChanges = "";

			try
			{
				if (this.mNumCapIdx != this.comboNumCaps.SelectedIndex)
					strChanges += "\nNumber of caps, from: " + C_Config.numberOfCaps.ToString() + " to: " + AppInfo.NumCapOptions[this.comboNumCaps.SelectedIndex].ToString();
				if (this.mCapLenIdx != this.comboCapLen.SelectedIndex)
					strChanges += "\nCapillary length, from: " + C_Config.capLength.ToString() + " to: " + this.capLenOptions[this.comboCapLen.SelectedIndex].ToString();
                string newCapSN = textFirstSixDigitsCapSN.Text + "-" + textSeventhEighthDigitCapSN.Text + comboEndingCapSN.Text;
                if (C_Config.CapSN != newCapSN)
                    strChanges += "\nCapillary SN, from: " + C_Config.CapSN + " to: " + newCapSN;
				if (C_Config.langFile != this.textLangFile.Text)
					strChanges += "\nLang. file, from: " + C_Config.langFile + " to: " + this.textLangFile.Text;
			}
			catch (Exception e)
			{
				clsLog.ErrorLog("Config", "LogDeviceSettingsChange, " + e.Message);
			}
			if (strChanges.Length > 1)
			{
				clsLog.EventLog("Config", "Device settings edited: " + strChanges);
			}
		}

        private void btnCnxDevice_Click(object sender, System.EventArgs e)
		{
			LoadDevSettings();
		}

		/// <summary>
		/// Only fills the text box. The path reaches C_Config.langFile when the device tab is
		/// saved.
		/// </summary>
		private void btnBrowseLang_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Filter = "Lang text file|*.csv|All files|*.*";
			openFileDialog1.InitialDirectory = AppInfo.AppDir;
			this.openFileDialog1.FileName = "Language.csv";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.textLangFile.Text = openFileDialog1.FileName;
			}
		}

        /// <summary>
        /// Also fires when LoadDevSettings sets the index, so the tray and row combos always match
        /// the count shown.
        /// </summary>
        private void comboNumCaps_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.LoadTrayPositions();
        }

        /// <summary>
        /// readSettings refreshes the singleton before its values are copied. The port is used only
        /// when it is above 0 and below numPort.Maximum, 9999. Otherwise 587 is shown, e.g. a
        /// stored 0 or 9999 displays as 587.
        /// </summary>
        private void LoadEmailServerSettings()
		{
			clsEmail emailServer = clsEmail.Instance;
			emailServer.readSettings();
			
			textUserID.Text = emailServer.User;
			textPassword.Text = emailServer.Password;
			textSender.Text = emailServer.Sender;
			textHost.Text = emailServer.Host;

			if (emailServer.Port > 0 &&(emailServer.Port < (int)numPort.Maximum))
				numPort.Value = emailServer.Port;
			else
				numPort.Value = 587;

			checkSSL.Checked = emailServer.SSL;
		}

        /// <summary>
        /// Passes all six values to the singleton through setSettings, then persists them with
        /// writeSettings.
        /// </summary>
        private void saveEmailServerSettings()
		{
			clsEmail emailServer = clsEmail.Instance;
			string userId = textUserID.Text;
			string password = textPassword.Text;
			string sender = textSender.Text;
			string host = textHost.Text;
			int port = (int)numPort.Value;
			bool ssl = checkSSL.Checked;

			emailServer.setSettings(host, port, sender, userId, password, ssl);
			emailServer.writeSettings();
		}

        private void btnSaveEmailServer_Click(object sender, EventArgs e)
        {
			saveEmailServerSettings();
        }

        /// <summary>
        /// Tests only the host and port typed in the controls, not saved values or credentials. The
        /// Refresh calls repaint the status label around the blocking TestConnection call, since
        /// the handler holds the UI thread until it returns.
        /// </summary>
        private void btnTestServer_Click(object sender, EventArgs e)
        {
            clsEmail emailServer = clsEmail.Instance;
            string host = textHost.Text;
			int port = (int) numPort.Value;
			labelEmailStatus.Text = "Testing";
            statusStrip1.Refresh();
            if (emailServer.TestConnection(host, port))
            {
                labelEmailStatus.Text = "Host Passed.";
            }

            else
            {
                labelEmailStatus.Text = "Host Connection Failed!";
            }
			statusStrip1.Refresh();
		}

        private void btnReloadEmailServer_Click(object sender, EventArgs e)
        {
			LoadEmailServerSettings();
        }
        /// <summary>
        /// Runs after the click has toggled the box. If electronic records are being enabled while
        /// reporting is on, it checks that the configured report application's file major version
        /// is at least 3. If not, it looks for both executables in a fixed default folder and then
        /// offers a folder browser. reportApp and proSizePath change only when both files are
        /// found. Declining, cancelling or missing files uncheck the box.
        /// </summary>
        private void check21CFR_Part11_Click(object sender, EventArgs e)
        {
            if(check21CFR_Part11.Checked && C_Config.reportingEnabled && !correctProSize(C_Config.reportApp))
            {
                String sCaption = "Incorrect PROSize version";
                String sMessage = "Automatic Reporting can only be performed on Electronic Records if " +
                    "PROSize 3.0 or greater is installed." + Environment.NewLine + Environment.NewLine +
                    "Would you like the Fragment Analyzer software to attempt to redirect to the correct " +
                    "version of PROSize?";
                if(DialogResult.Yes == MessageBox.Show(sMessage, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    bool prosize3_0 = true;
                    if(!File.Exists("C:\\PROSize 3.0\\Auto Data Processing.exe"))
                    {
                        prosize3_0 = false;
                    }
                    if(!File.Exists("C:\\PROSize 3.0\\support\\PROSize File Handler.exe"))
                    {
                        prosize3_0 = false;
                    }
                    if(prosize3_0)
                    {
                        C_Config.reportApp = "C:\\PROSize 3.0\\Auto Data Processing.exe";
                        C_Config.proSizePath = "C:\\PROSize 3.0\\support\\PROSize File Handler.exe";
                        C_Config.WriteConfiguration();
                        sCaption = "PROSize reset";
                        sMessage = "PROSize was successfully redirected";
                        MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        //Get directory for proSize
                        folderBrowserDialog1.Description = "Location of the PROSize:";
                        folderBrowserDialog1.SelectedPath = "C:\\";
                        folderBrowserDialog1.ShowNewFolderButton = false;
                        // Any result other than Cancel checks both executables relative to the
                        // chosen folder and adds each missing one to the message.
                        if(DialogResult.Cancel != folderBrowserDialog1.ShowDialog())
                        {
                            String prosizeLoc = folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                            prosize3_0 = true;
                            sMessage = "Missing Executables:" + Environment.NewLine;
                            if(!File.Exists(Path.Combine(prosizeLoc, "Auto Data Processing.exe")))
                            {
                                prosize3_0 = false;
                                sMessage += @"Auto Data Processing.exe" + Environment.NewLine;
                            }
                            if(!File.Exists(Path.Combine(prosizeLoc, "support", "PROSize File Handler.exe")))
                            {
                                prosize3_0 = false;
                                sMessage += Path.Combine("support", "PROSize File Handler.exe");
                            }
                            if(prosize3_0)
                            {
                                C_Config.reportApp = Path.Combine(prosizeLoc, "Auto Data Processing.exe");
                                C_Config.proSizePath = Path.Combine(prosizeLoc, "support", "PROSize File Handler.exe");
                                C_Config.WriteConfiguration();
                                sCaption = "PROSize reset";
                                sMessage = "PROSize was successfully redirected";
                                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                sCaption = "Invalid version of PROSize";
                                sMessage = "A correct version of PROSize could not be found. " +
                                    "Electronic Records were not enabled. To enable Automatic Reporting with Electronic " +
                                    "Records please update to the newest version of PROSize or disable Automatic Reporting." 
                                    + Environment.NewLine + Environment.NewLine + sMessage;
                                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                check21CFR_Part11.Checked = false;
                            }

                        }
                        else
                        {
                            check21CFR_Part11.Checked = false;
                        }

                    }

                }
                else
                {
                    check21CFR_Part11.Checked = false;
                }
            }
            // The notice appears whenever the box ends up checked. The flag itself reaches
            // C_Config only when the security tab is saved.
            if(check21CFR_Part11.Checked)
            {
                MessageBox.Show("Enabling Electronic Records will require all results to be analyzed with PROSize 3.0 or greater.", "Electronic Records", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// True when the file's version resource has a major part of 3 or more, e.g. 3.1 passes and
        /// 2.9 fails. GetVersionInfo throws FileNotFoundException for a missing file.
        /// </summary>
        private bool correctProSize(String file)
        {
            if(FileVersionInfo.GetVersionInfo(file).FileMajorPart >= 3)
            {
                return true;
            }
            return false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the components container, which owns toolTip1, and then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.tabPump = new System.Windows.Forms.TabControl();
            this.tabSecSettings = new System.Windows.Forms.TabPage();
            this.check21CFR_Part11 = new System.Windows.Forms.CheckBox();
            this.checkLogIn = new System.Windows.Forms.CheckBox();
            this.numAttempts = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numPrevPasswords = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numPassExp = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numPassLen = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numAutoLogoff = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSavSecurity = new System.Windows.Forms.ToolStripButton();
            this.btnCnxSecurity = new System.Windows.Forms.ToolStripButton();
            this.tabDeviceSettings = new System.Windows.Forms.TabPage();
            this.comboEndingCapSN = new System.Windows.Forms.ComboBox();
            this.textSeventhEighthDigitCapSN = new System.Windows.Forms.TextBox();
            this.labSNseparator = new System.Windows.Forms.Label();
            this.textFirstSixDigitsCapSN = new System.Windows.Forms.TextBox();
            this.checkResetTray = new System.Windows.Forms.CheckBox();
            this.checkTrayNamePrefix = new System.Windows.Forms.CheckBox();
            this.comboRowStorage = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboTrayStorage = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboRowBuf = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboTrayBuf = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnBrowseLang = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textLangFile = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboCapLen = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboNumCaps = new System.Windows.Forms.ComboBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSavDevice = new System.Windows.Forms.ToolStripButton();
            this.btnCnxDevice = new System.Windows.Forms.ToolStripButton();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numCondVol = new System.Windows.Forms.NumericUpDown();
            this.numGel2Vol = new System.Windows.Forms.NumericUpDown();
            this.numGel1Vol = new System.Windows.Forms.NumericUpDown();
            this.labelmL7 = new System.Windows.Forms.Label();
            this.numWasteVol = new System.Windows.Forms.NumericUpDown();
            this.labelWasteBottleSize = new System.Windows.Forms.Label();
            this.labelmL5 = new System.Windows.Forms.Label();
            this.labelGel2BottleSize = new System.Windows.Forms.Label();
            this.labelmL3 = new System.Windows.Forms.Label();
            this.labelCondBottleSize = new System.Windows.Forms.Label();
            this.labelmL1 = new System.Windows.Forms.Label();
            this.labelGel1BottleSize = new System.Windows.Forms.Label();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnSavBottleVol = new System.Windows.Forms.ToolStripButton();
            this.btnCnxBottleVol = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelEmailStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.btnSaveEmailServer = new System.Windows.Forms.ToolStripButton();
            this.btnReloadEmailServer = new System.Windows.Forms.ToolStripButton();
            this.btnTestServer = new System.Windows.Forms.ToolStripButton();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.checkSSL = new System.Windows.Forms.CheckBox();
            this.textSender = new System.Windows.Forms.TextBox();
            this.labSender = new System.Windows.Forms.Label();
            this.labPort = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.textUserID = new System.Windows.Forms.TextBox();
            this.labUserID = new System.Windows.Forms.Label();
            this.textHost = new System.Windows.Forms.TextBox();
            this.labHost = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPump.SuspendLayout();
            this.tabSecSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrevPasswords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoLogoff)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabDeviceSettings.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCondVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGel2Vol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGel1Vol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWasteVol)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPump
            // 
            this.tabPump.Controls.Add(this.tabSecSettings);
            this.tabPump.Controls.Add(this.tabDeviceSettings);
            this.tabPump.Controls.Add(this.tabPage2);
            this.tabPump.Controls.Add(this.tabPage3);
            this.tabPump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPump.Location = new System.Drawing.Point(0, 0);
            this.tabPump.Name = "tabPump";
            this.tabPump.SelectedIndex = 0;
            this.tabPump.Size = new System.Drawing.Size(488, 376);
            this.tabPump.TabIndex = 0;
            // 
            // tabSecSettings
            // 
            this.tabSecSettings.Controls.Add(this.check21CFR_Part11);
            this.tabSecSettings.Controls.Add(this.checkLogIn);
            this.tabSecSettings.Controls.Add(this.numAttempts);
            this.tabSecSettings.Controls.Add(this.label7);
            this.tabSecSettings.Controls.Add(this.numPrevPasswords);
            this.tabSecSettings.Controls.Add(this.label6);
            this.tabSecSettings.Controls.Add(this.label3);
            this.tabSecSettings.Controls.Add(this.numPassExp);
            this.tabSecSettings.Controls.Add(this.label5);
            this.tabSecSettings.Controls.Add(this.numPassLen);
            this.tabSecSettings.Controls.Add(this.label4);
            this.tabSecSettings.Controls.Add(this.label2);
            this.tabSecSettings.Controls.Add(this.numAutoLogoff);
            this.tabSecSettings.Controls.Add(this.label1);
            this.tabSecSettings.Controls.Add(this.toolStrip1);
            this.tabSecSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSecSettings.Name = "tabSecSettings";
            this.tabSecSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSecSettings.Size = new System.Drawing.Size(480, 350);
            this.tabSecSettings.TabIndex = 0;
            this.tabSecSettings.Text = "Security Settings";
            this.tabSecSettings.UseVisualStyleBackColor = true;
            // 
            // check21CFR_Part11
            // 
            this.check21CFR_Part11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check21CFR_Part11.Location = new System.Drawing.Point(15, 73);
            this.check21CFR_Part11.Name = "check21CFR_Part11";
            this.check21CFR_Part11.Size = new System.Drawing.Size(181, 17);
            this.check21CFR_Part11.TabIndex = 14;
            this.check21CFR_Part11.Text = "Electronic records";
            this.check21CFR_Part11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check21CFR_Part11.UseVisualStyleBackColor = true;
            this.check21CFR_Part11.Click += new System.EventHandler(this.check21CFR_Part11_Click);
            // 
            // checkLogIn
            // 
            this.checkLogIn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkLogIn.Location = new System.Drawing.Point(15, 50);
            this.checkLogIn.Name = "checkLogIn";
            this.checkLogIn.Size = new System.Drawing.Size(181, 17);
            this.checkLogIn.TabIndex = 13;
            this.checkLogIn.Text = "Login required";
            this.checkLogIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkLogIn.UseVisualStyleBackColor = true;
            // 
            // numAttempts
            // 
            this.numAttempts.Location = new System.Drawing.Point(182, 259);
            this.numAttempts.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numAttempts.Name = "numAttempts";
            this.numAttempts.Size = new System.Drawing.Size(71, 20);
            this.numAttempts.TabIndex = 12;
            this.toolTip1.SetToolTip(this.numAttempts, "The minimum number of previous passwords that cannot be duplicates.");
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 259);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(173, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "Allowed login attempts:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numPrevPasswords
            // 
            this.numPrevPasswords.Location = new System.Drawing.Point(182, 223);
            this.numPrevPasswords.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numPrevPasswords.Name = "numPrevPasswords";
            this.numPrevPasswords.Size = new System.Drawing.Size(71, 20);
            this.numPrevPasswords.TabIndex = 10;
            this.toolTip1.SetToolTip(this.numPrevPasswords, "The minimum number of previous passwords that cannot be duplicates.");
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 222);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(173, 18);
            this.label6.TabIndex = 9;
            this.label6.Text = "Previous unique passwords:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(260, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "Months";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPassExp
            // 
            this.numPassExp.Location = new System.Drawing.Point(182, 186);
            this.numPassExp.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numPassExp.Name = "numPassExp";
            this.numPassExp.Size = new System.Drawing.Size(71, 20);
            this.numPassExp.TabIndex = 7;
            this.toolTip1.SetToolTip(this.numPassExp, "Password will expire if not changed in this time frame.");
            this.numPassExp.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "Password expiration time:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numPassLen
            // 
            this.numPassLen.Location = new System.Drawing.Point(182, 149);
            this.numPassLen.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numPassLen.Name = "numPassLen";
            this.numPassLen.Size = new System.Drawing.Size(71, 20);
            this.numPassLen.TabIndex = 5;
            this.toolTip1.SetToolTip(this.numPassLen, "Minimum length for a valid password");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "Minimum password length:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(260, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Minutes";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numAutoLogoff
            // 
            this.numAutoLogoff.Location = new System.Drawing.Point(182, 112);
            this.numAutoLogoff.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numAutoLogoff.Name = "numAutoLogoff";
            this.numAutoLogoff.Size = new System.Drawing.Size(71, 20);
            this.numAutoLogoff.TabIndex = 2;
            this.toolTip1.SetToolTip(this.numAutoLogoff, "Inactivity auto logoff time");
            this.numAutoLogoff.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Auto logoff time:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSavSecurity,
            this.btnCnxSecurity});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(474, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSavSecurity
            // 
            this.btnSavSecurity.Image = global::IxtaLin.Properties.Resources.Save;
            this.btnSavSecurity.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnSavSecurity.Name = "btnSavSecurity";
            this.btnSavSecurity.Size = new System.Drawing.Size(51, 22);
            this.btnSavSecurity.Text = "Save";
            this.btnSavSecurity.ToolTipText = "Post the changes to the database";
            this.btnSavSecurity.Click += new System.EventHandler(this.btnSavSecurity_Click);
            // 
            // btnCnxSecurity
            // 
            this.btnCnxSecurity.Image = global::IxtaLin.Properties.Resources.Cancel2;
            this.btnCnxSecurity.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCnxSecurity.Name = "btnCnxSecurity";
            this.btnCnxSecurity.Size = new System.Drawing.Size(63, 22);
            this.btnCnxSecurity.Text = "Reload";
            this.btnCnxSecurity.ToolTipText = "Discard Changes and Reload from the Database";
            this.btnCnxSecurity.Click += new System.EventHandler(this.btnCnxSecurity_Click);
            // 
            // tabDeviceSettings
            // 
            this.tabDeviceSettings.Controls.Add(this.comboEndingCapSN);
            this.tabDeviceSettings.Controls.Add(this.textSeventhEighthDigitCapSN);
            this.tabDeviceSettings.Controls.Add(this.labSNseparator);
            this.tabDeviceSettings.Controls.Add(this.textFirstSixDigitsCapSN);
            this.tabDeviceSettings.Controls.Add(this.checkResetTray);
            this.tabDeviceSettings.Controls.Add(this.checkTrayNamePrefix);
            this.tabDeviceSettings.Controls.Add(this.comboRowStorage);
            this.tabDeviceSettings.Controls.Add(this.label14);
            this.tabDeviceSettings.Controls.Add(this.comboTrayStorage);
            this.tabDeviceSettings.Controls.Add(this.label15);
            this.tabDeviceSettings.Controls.Add(this.comboRowBuf);
            this.tabDeviceSettings.Controls.Add(this.label12);
            this.tabDeviceSettings.Controls.Add(this.comboTrayBuf);
            this.tabDeviceSettings.Controls.Add(this.label13);
            this.tabDeviceSettings.Controls.Add(this.btnBrowseLang);
            this.tabDeviceSettings.Controls.Add(this.label11);
            this.tabDeviceSettings.Controls.Add(this.textLangFile);
            this.tabDeviceSettings.Controls.Add(this.label10);
            this.tabDeviceSettings.Controls.Add(this.comboCapLen);
            this.tabDeviceSettings.Controls.Add(this.label9);
            this.tabDeviceSettings.Controls.Add(this.comboNumCaps);
            this.tabDeviceSettings.Controls.Add(this.toolStrip2);
            this.tabDeviceSettings.Controls.Add(this.label8);
            this.tabDeviceSettings.Location = new System.Drawing.Point(4, 22);
            this.tabDeviceSettings.Name = "tabDeviceSettings";
            this.tabDeviceSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeviceSettings.Size = new System.Drawing.Size(480, 350);
            this.tabDeviceSettings.TabIndex = 1;
            this.tabDeviceSettings.Text = "Device Settings";
            this.tabDeviceSettings.UseVisualStyleBackColor = true;
            // 
            // comboEndingCapSN
            // 
            this.comboEndingCapSN.FormattingEnabled = true;
            this.comboEndingCapSN.Items.AddRange(new object[] {
            "USFS",
            "SFS",
            "LFS"});
            this.comboEndingCapSN.Location = new System.Drawing.Point(255, 102);
            this.comboEndingCapSN.Name = "comboEndingCapSN";
            this.comboEndingCapSN.Size = new System.Drawing.Size(58, 21);
            this.comboEndingCapSN.TabIndex = 99;
            // 
            // textSeventhEighthDigitCapSN
            // 
            this.textSeventhEighthDigitCapSN.CharacterCasing = CharacterCasing.Upper;
            this.textSeventhEighthDigitCapSN.Location = new System.Drawing.Point(228, 102);
            this.textSeventhEighthDigitCapSN.MaxLength = 2; // make sure you can't enter too many chars in here
            this.textSeventhEighthDigitCapSN.Name = "textSeventhEighthDigitCapSN";
            this.textSeventhEighthDigitCapSN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textSeventhEighthDigitCapSN.Size = new System.Drawing.Size(21, 20);
            this.textSeventhEighthDigitCapSN.TabIndex = 98;
            // 
            // labSNseparator
            // 
            this.labSNseparator.AutoSize = true;
            this.labSNseparator.Location = new System.Drawing.Point(216, 103);
            this.labSNseparator.Name = "labSNseparator";
            this.labSNseparator.Size = new System.Drawing.Size(10, 13);
            this.labSNseparator.TabIndex = 97;
            this.labSNseparator.Text = "-";
            // 
            // textFirstSixDigitsCapSN
            //
            this.textFirstSixDigitsCapSN.CharacterCasing = CharacterCasing.Upper;
            this.textFirstSixDigitsCapSN.Location = new System.Drawing.Point(165, 102);
            this.textFirstSixDigitsCapSN.MaxLength = 6; // make sure you can't enter too many chars in here
            this.textFirstSixDigitsCapSN.Name = "textFirstSixDigitsCapSN";
            this.textFirstSixDigitsCapSN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textFirstSixDigitsCapSN.Size = new System.Drawing.Size(48, 20);
            this.textFirstSixDigitsCapSN.TabIndex = 96;
            // 
            // checkResetTray
            // 
            this.checkResetTray.Location = new System.Drawing.Point(145, 227);
            this.checkResetTray.Name = "checkResetTray";
            this.checkResetTray.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkResetTray.Size = new System.Drawing.Size(231, 17);
            this.checkResetTray.TabIndex = 95;
            this.checkResetTray.Text = "Reset tray info when queuing";
            this.checkResetTray.UseVisualStyleBackColor = true;
            // 
            // checkTrayNamePrefix
            // 
            this.checkTrayNamePrefix.Location = new System.Drawing.Point(145, 204);
            this.checkTrayNamePrefix.Name = "checkTrayNamePrefix";
            this.checkTrayNamePrefix.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkTrayNamePrefix.Size = new System.Drawing.Size(231, 17);
            this.checkTrayNamePrefix.TabIndex = 94;
            this.checkTrayNamePrefix.Text = "Set Tray Name to Folder Prefix";
            this.checkTrayNamePrefix.UseVisualStyleBackColor = true;
            // 
            // comboRowStorage
            // 
            this.comboRowStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRowStorage.FormattingEnabled = true;
            this.comboRowStorage.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
            this.comboRowStorage.Location = new System.Drawing.Point(306, 156);
            this.comboRowStorage.Name = "comboRowStorage";
            this.comboRowStorage.Size = new System.Drawing.Size(70, 21);
            this.comboRowStorage.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label14.Location = new System.Drawing.Point(267, 158);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 15);
            this.label14.TabIndex = 93;
            this.label14.Text = "Row:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboTrayStorage
            // 
            this.comboTrayStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTrayStorage.FormattingEnabled = true;
            this.comboTrayStorage.Location = new System.Drawing.Point(165, 156);
            this.comboTrayStorage.Name = "comboTrayStorage";
            this.comboTrayStorage.Size = new System.Drawing.Size(96, 21);
            this.comboTrayStorage.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label15.Location = new System.Drawing.Point(8, 158);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(151, 18);
            this.label15.TabIndex = 91;
            this.label15.Text = "Storage solution tray:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboRowBuf
            // 
            this.comboRowBuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRowBuf.FormattingEnabled = true;
            this.comboRowBuf.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
            this.comboRowBuf.Location = new System.Drawing.Point(306, 129);
            this.comboRowBuf.Name = "comboRowBuf";
            this.comboRowBuf.Size = new System.Drawing.Size(70, 21);
            this.comboRowBuf.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label12.Location = new System.Drawing.Point(267, 131);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 15);
            this.label12.TabIndex = 89;
            this.label12.Text = "Row:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboTrayBuf
            // 
            this.comboTrayBuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTrayBuf.FormattingEnabled = true;
            this.comboTrayBuf.Location = new System.Drawing.Point(165, 129);
            this.comboTrayBuf.Name = "comboTrayBuf";
            this.comboTrayBuf.Size = new System.Drawing.Size(96, 21);
            this.comboTrayBuf.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label13.Location = new System.Drawing.Point(6, 129);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(151, 18);
            this.label13.TabIndex = 87;
            this.label13.Text = "Buffer tray:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBrowseLang
            // 
            this.btnBrowseLang.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseLang.Location = new System.Drawing.Point(358, 319);
            this.btnBrowseLang.Name = "btnBrowseLang";
            this.btnBrowseLang.Size = new System.Drawing.Size(28, 23);
            this.btnBrowseLang.TabIndex = 11;
            this.btnBrowseLang.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowseLang, "Browse for language file");
            this.btnBrowseLang.UseVisualStyleBackColor = true;
            this.btnBrowseLang.Click += new System.EventHandler(this.btnBrowseLang_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(5, 301);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(195, 18);
            this.label11.TabIndex = 10;
            this.label11.Text = "Language file:";
            // 
            // textLangFile
            // 
            this.textLangFile.Location = new System.Drawing.Point(8, 322);
            this.textLangFile.Name = "textLangFile";
            this.textLangFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textLangFile.Size = new System.Drawing.Size(346, 20);
            this.textLangFile.TabIndex = 12;
            this.toolTip1.SetToolTip(this.textLangFile, "Language file used on application startup");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 102);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(151, 18);
            this.label10.TabIndex = 8;
            this.label10.Text = "Cap. Array Serial Number:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboCapLen
            // 
            this.comboCapLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCapLen.FormattingEnabled = true;
            this.comboCapLen.Location = new System.Drawing.Point(165, 73);
            this.comboCapLen.Name = "comboCapLen";
            this.comboCapLen.Size = new System.Drawing.Size(105, 21);
            this.comboCapLen.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(151, 18);
            this.label9.TabIndex = 5;
            this.label9.Text = "Capillary length:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboNumCaps
            // 
            this.comboNumCaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumCaps.FormattingEnabled = true;
            this.comboNumCaps.Location = new System.Drawing.Point(165, 46);
            this.comboNumCaps.Name = "comboNumCaps";
            this.comboNumCaps.Size = new System.Drawing.Size(105, 21);
            this.comboNumCaps.TabIndex = 4;
            this.comboNumCaps.SelectedIndexChanged += new System.EventHandler(this.comboNumCaps_SelectedIndexChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSavDevice,
            this.btnCnxDevice});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(474, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSavDevice
            // 
            this.btnSavDevice.Image = global::IxtaLin.Properties.Resources.Save;
            this.btnSavDevice.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnSavDevice.Name = "btnSavDevice";
            this.btnSavDevice.Size = new System.Drawing.Size(51, 22);
            this.btnSavDevice.Text = "Save";
            this.btnSavDevice.ToolTipText = "Post the changes to the database";
            this.btnSavDevice.Click += new System.EventHandler(this.btnSavDevice_Click);
            // 
            // btnCnxDevice
            // 
            this.btnCnxDevice.Image = global::IxtaLin.Properties.Resources.Cancel2;
            this.btnCnxDevice.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCnxDevice.Name = "btnCnxDevice";
            this.btnCnxDevice.Size = new System.Drawing.Size(63, 22);
            this.btnCnxDevice.Text = "Reload";
            this.btnCnxDevice.ToolTipText = "Cancel the unsaved edits";
            this.btnCnxDevice.Click += new System.EventHandler(this.btnCnxDevice_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(151, 18);
            this.label8.TabIndex = 2;
            this.label8.Text = "Number of capillaries:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.numCondVol);
            this.tabPage2.Controls.Add(this.numGel2Vol);
            this.tabPage2.Controls.Add(this.numGel1Vol);
            this.tabPage2.Controls.Add(this.labelmL7);
            this.tabPage2.Controls.Add(this.numWasteVol);
            this.tabPage2.Controls.Add(this.labelWasteBottleSize);
            this.tabPage2.Controls.Add(this.labelmL5);
            this.tabPage2.Controls.Add(this.labelGel2BottleSize);
            this.tabPage2.Controls.Add(this.labelmL3);
            this.tabPage2.Controls.Add(this.labelCondBottleSize);
            this.tabPage2.Controls.Add(this.labelmL1);
            this.tabPage2.Controls.Add(this.labelGel1BottleSize);
            this.tabPage2.Controls.Add(this.toolStrip3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(480, 350);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Bottle Volumes";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // numCondVol
            // 
            this.numCondVol.DecimalPlaces = 1;
            this.numCondVol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numCondVol.Location = new System.Drawing.Point(196, 110);
            this.numCondVol.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            65536});
            this.numCondVol.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numCondVol.Name = "numCondVol";
            this.numCondVol.Size = new System.Drawing.Size(91, 20);
            this.numCondVol.TabIndex = 40;
            this.numCondVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCondVol.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // numGel2Vol
            // 
            this.numGel2Vol.DecimalPlaces = 1;
            this.numGel2Vol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numGel2Vol.Location = new System.Drawing.Point(196, 83);
            this.numGel2Vol.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            65536});
            this.numGel2Vol.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numGel2Vol.Name = "numGel2Vol";
            this.numGel2Vol.Size = new System.Drawing.Size(91, 20);
            this.numGel2Vol.TabIndex = 39;
            this.numGel2Vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGel2Vol.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // numGel1Vol
            // 
            this.numGel1Vol.DecimalPlaces = 1;
            this.numGel1Vol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numGel1Vol.Location = new System.Drawing.Point(196, 56);
            this.numGel1Vol.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            65536});
            this.numGel1Vol.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numGel1Vol.Name = "numGel1Vol";
            this.numGel1Vol.Size = new System.Drawing.Size(91, 20);
            this.numGel1Vol.TabIndex = 38;
            this.numGel1Vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGel1Vol.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // labelmL7
            // 
            this.labelmL7.AutoSize = true;
            this.labelmL7.Location = new System.Drawing.Point(294, 142);
            this.labelmL7.Name = "labelmL7";
            this.labelmL7.Size = new System.Drawing.Size(21, 13);
            this.labelmL7.TabIndex = 36;
            this.labelmL7.Text = "mL";
            // 
            // numWasteVol
            // 
            this.numWasteVol.DecimalPlaces = 1;
            this.numWasteVol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWasteVol.Location = new System.Drawing.Point(196, 138);
            this.numWasteVol.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            65536});
            this.numWasteVol.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numWasteVol.Name = "numWasteVol";
            this.numWasteVol.Size = new System.Drawing.Size(91, 20);
            this.numWasteVol.TabIndex = 4;
            this.numWasteVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numWasteVol.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // labelWasteBottleSize
            // 
            this.labelWasteBottleSize.Location = new System.Drawing.Point(19, 138);
            this.labelWasteBottleSize.Name = "labelWasteBottleSize";
            this.labelWasteBottleSize.Size = new System.Drawing.Size(171, 20);
            this.labelWasteBottleSize.TabIndex = 34;
            this.labelWasteBottleSize.Text = "Waste Bottle Size";
            this.labelWasteBottleSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelmL5
            // 
            this.labelmL5.AutoSize = true;
            this.labelmL5.Location = new System.Drawing.Point(294, 87);
            this.labelmL5.Name = "labelmL5";
            this.labelmL5.Size = new System.Drawing.Size(21, 13);
            this.labelmL5.TabIndex = 33;
            this.labelmL5.Text = "mL";
            // 
            // labelGel2BottleSize
            // 
            this.labelGel2BottleSize.Location = new System.Drawing.Point(25, 83);
            this.labelGel2BottleSize.Name = "labelGel2BottleSize";
            this.labelGel2BottleSize.Size = new System.Drawing.Size(165, 20);
            this.labelGel2BottleSize.TabIndex = 31;
            this.labelGel2BottleSize.Text = "Gel 2 Bottle Size";
            this.labelGel2BottleSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelmL3
            // 
            this.labelmL3.AutoSize = true;
            this.labelmL3.Location = new System.Drawing.Point(294, 114);
            this.labelmL3.Name = "labelmL3";
            this.labelmL3.Size = new System.Drawing.Size(21, 13);
            this.labelmL3.TabIndex = 30;
            this.labelmL3.Text = "mL";
            // 
            // labelCondBottleSize
            // 
            this.labelCondBottleSize.Location = new System.Drawing.Point(19, 110);
            this.labelCondBottleSize.Name = "labelCondBottleSize";
            this.labelCondBottleSize.Size = new System.Drawing.Size(171, 20);
            this.labelCondBottleSize.TabIndex = 28;
            this.labelCondBottleSize.Text = "Cond Bottle Size";
            this.labelCondBottleSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelmL1
            // 
            this.labelmL1.AutoSize = true;
            this.labelmL1.Location = new System.Drawing.Point(294, 60);
            this.labelmL1.Name = "labelmL1";
            this.labelmL1.Size = new System.Drawing.Size(21, 13);
            this.labelmL1.TabIndex = 24;
            this.labelmL1.Text = "mL";
            // 
            // labelGel1BottleSize
            // 
            this.labelGel1BottleSize.Location = new System.Drawing.Point(22, 56);
            this.labelGel1BottleSize.Name = "labelGel1BottleSize";
            this.labelGel1BottleSize.Size = new System.Drawing.Size(168, 20);
            this.labelGel1BottleSize.TabIndex = 22;
            this.labelGel1BottleSize.Text = "Gel 1 Bottle Size";
            this.labelGel1BottleSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSavBottleVol,
            this.btnCnxBottleVol});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(474, 25);
            this.toolStrip3.TabIndex = 37;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnSavBottleVol
            // 
            this.btnSavBottleVol.Image = global::IxtaLin.Properties.Resources.Save;
            this.btnSavBottleVol.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnSavBottleVol.Name = "btnSavBottleVol";
            this.btnSavBottleVol.Size = new System.Drawing.Size(51, 22);
            this.btnSavBottleVol.Text = "Save";
            this.btnSavBottleVol.ToolTipText = "Post the changes to the database";
            this.btnSavBottleVol.Click += new System.EventHandler(this.btnSavBottleVol_Click);
            // 
            // btnCnxBottleVol
            // 
            this.btnCnxBottleVol.Image = global::IxtaLin.Properties.Resources.Cancel2;
            this.btnCnxBottleVol.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCnxBottleVol.Name = "btnCnxBottleVol";
            this.btnCnxBottleVol.Size = new System.Drawing.Size(63, 22);
            this.btnCnxBottleVol.Text = "Reload";
            this.btnCnxBottleVol.ToolTipText = "Cancel the unsaved edits";
            this.btnCnxBottleVol.Click += new System.EventHandler(this.btnCnxBottleVol_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.statusStrip1);
            this.tabPage3.Controls.Add(this.toolStrip4);
            this.tabPage3.Controls.Add(this.numPort);
            this.tabPage3.Controls.Add(this.checkSSL);
            this.tabPage3.Controls.Add(this.textSender);
            this.tabPage3.Controls.Add(this.labSender);
            this.tabPage3.Controls.Add(this.labPort);
            this.tabPage3.Controls.Add(this.textPassword);
            this.tabPage3.Controls.Add(this.labPassword);
            this.tabPage3.Controls.Add(this.textUserID);
            this.tabPage3.Controls.Add(this.labUserID);
            this.tabPage3.Controls.Add(this.textHost);
            this.tabPage3.Controls.Add(this.labHost);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(480, 350);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Email";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelEmailStatus});
            this.statusStrip1.Location = new System.Drawing.Point(3, 325);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(474, 22);
            this.statusStrip1.TabIndex = 39;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelEmailStatus
            // 
            this.labelEmailStatus.Name = "labelEmailStatus";
            this.labelEmailStatus.Size = new System.Drawing.Size(39, 17);
            this.labelEmailStatus.Text = "Ready";
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveEmailServer,
            this.btnReloadEmailServer,
            this.btnTestServer});
            this.toolStrip4.Location = new System.Drawing.Point(3, 3);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(474, 25);
            this.toolStrip4.TabIndex = 38;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // btnSaveEmailServer
            // 
            this.btnSaveEmailServer.Image = global::IxtaLin.Properties.Resources.Save;
            this.btnSaveEmailServer.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnSaveEmailServer.Name = "btnSaveEmailServer";
            this.btnSaveEmailServer.Size = new System.Drawing.Size(51, 22);
            this.btnSaveEmailServer.Text = "Save";
            this.btnSaveEmailServer.ToolTipText = "Post the changes to the database";
            this.btnSaveEmailServer.Click += new System.EventHandler(this.btnSaveEmailServer_Click);
            // 
            // btnReloadEmailServer
            // 
            this.btnReloadEmailServer.Image = global::IxtaLin.Properties.Resources.Cancel2;
            this.btnReloadEmailServer.ImageTransparentColor = System.Drawing.Color.White;
            this.btnReloadEmailServer.Name = "btnReloadEmailServer";
            this.btnReloadEmailServer.Size = new System.Drawing.Size(63, 22);
            this.btnReloadEmailServer.Text = "Reload";
            this.btnReloadEmailServer.ToolTipText = "Cancel the unsaved edits";
            this.btnReloadEmailServer.Click += new System.EventHandler(this.btnReloadEmailServer_Click);
            // 
            // btnTestServer
            // 
            this.btnTestServer.Image = global::IxtaLin.Properties.Resources.GoIcon;
            this.btnTestServer.ImageTransparentColor = System.Drawing.Color.White;
            this.btnTestServer.Name = "btnTestServer";
            this.btnTestServer.Size = new System.Drawing.Size(77, 22);
            this.btnTestServer.Text = "Test Host";
            this.btnTestServer.Click += new System.EventHandler(this.btnTestServer_Click);
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(131, 76);
            this.numPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(80, 20);
            this.numPort.TabIndex = 13;
            // 
            // checkSSL
            // 
            this.checkSSL.AutoSize = true;
            this.checkSSL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkSSL.Location = new System.Drawing.Point(65, 180);
            this.checkSSL.Name = "checkSSL";
            this.checkSSL.Size = new System.Drawing.Size(82, 17);
            this.checkSSL.TabIndex = 12;
            this.checkSSL.Text = "&Enable SSL";
            this.checkSSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkSSL.UseVisualStyleBackColor = true;
            // 
            // textSender
            // 
            this.textSender.Location = new System.Drawing.Point(131, 154);
            this.textSender.Name = "textSender";
            this.textSender.Size = new System.Drawing.Size(238, 20);
            this.textSender.TabIndex = 9;
            // 
            // labSender
            // 
            this.labSender.Location = new System.Drawing.Point(8, 154);
            this.labSender.Name = "labSender";
            this.labSender.Size = new System.Drawing.Size(117, 17);
            this.labSender.TabIndex = 8;
            this.labSender.Text = "&Sender address:";
            this.labSender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPort
            // 
            this.labPort.Location = new System.Drawing.Point(8, 76);
            this.labPort.Name = "labPort";
            this.labPort.Size = new System.Drawing.Size(117, 17);
            this.labPort.TabIndex = 6;
            this.labPort.Text = "Por&t number:";
            this.labPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(131, 128);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(238, 20);
            this.textPassword.TabIndex = 5;
            // 
            // labPassword
            // 
            this.labPassword.Location = new System.Drawing.Point(8, 128);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(117, 17);
            this.labPassword.TabIndex = 4;
            this.labPassword.Text = "&Password:";
            this.labPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUserID
            // 
            this.textUserID.Location = new System.Drawing.Point(131, 102);
            this.textUserID.Name = "textUserID";
            this.textUserID.Size = new System.Drawing.Size(238, 20);
            this.textUserID.TabIndex = 3;
            // 
            // labUserID
            // 
            this.labUserID.Location = new System.Drawing.Point(8, 102);
            this.labUserID.Name = "labUserID";
            this.labUserID.Size = new System.Drawing.Size(117, 17);
            this.labUserID.TabIndex = 2;
            this.labUserID.Text = "&User ID:";
            this.labUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textHost
            // 
            this.textHost.Location = new System.Drawing.Point(131, 50);
            this.textHost.Name = "textHost";
            this.textHost.Size = new System.Drawing.Size(238, 20);
            this.textHost.TabIndex = 1;
            // 
            // labHost
            // 
            this.labHost.Location = new System.Drawing.Point(8, 50);
            this.labHost.Name = "labHost";
            this.labHost.Size = new System.Drawing.Size(117, 17);
            this.labHost.TabIndex = 0;
            this.labHost.Text = "&Host:";
            this.labHost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 376);
            this.Controls.Add(this.tabPump);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormConfig";
            this.Text = "Configuration Settings";
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.tabPump.ResumeLayout(false);
            this.tabSecSettings.ResumeLayout(false);
            this.tabSecSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrevPasswords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoLogoff)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabDeviceSettings.ResumeLayout(false);
            this.tabDeviceSettings.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCondVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGel2Vol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGel1Vol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWasteVol)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Variables

        /// <summary>
        /// PrevPass to loginReq hold the security values last loaded from or saved to ConfigTable.
        /// LogSecurityChanges compares the controls against them.
        /// </summary>
        private int PrevPass;
        private int logoffTime;
        private int passExp;
        private int minPassLen;
        private int loginAttempts;
        private bool loginReq;
        /// <summary>
        /// Set on load when the user's access level is above 3. It gates the buffer tray and row
        /// combos.
        /// </summary>
        private bool RALMENEXAccess;
        /// <summary>
        /// Index into AppInfo.NumCapOptions for the count last loaded or saved.
        /// LogDeviceSettingsChange compares it with comboNumCaps.
        /// </summary>
        private int mNumCapIdx;
        /// <summary>
        /// Index into capLenOptions for the length last loaded or saved. LogDeviceSettingsChange
        /// compares it with comboCapLen.
        /// </summary>
        private int mCapLenIdx;

        private System.ComponentModel.IContainer components;
        private Label label7;
        private NumericUpDown numAttempts;
        private TabPage tabSecSettings;
        private Label labelmL5;
        private Label labelGel2BottleSize;
        private NumericUpDown numGel2Vol;
        private NumericUpDown numGel1Vol;
        private NumericUpDown numCondVol;
        private Label labelmL1;
        private Label labelGel1BottleSize;
        private Label labelmL3;
        private Label labelCondBottleSize;
        private Label labelmL7;
        private NumericUpDown numWasteVol;
        private Label labelWasteBottleSize;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSavSecurity;
        private ToolStripButton btnCnxSecurity;
        private NumericUpDown numPrevPasswords;
        private ToolTip toolTip1;
        private Label label6;
        private Label label3;
        private NumericUpDown numPassExp;
        private Label label5;
        private NumericUpDown numPassLen;
        private Label label4;
        private Label label2;
        private NumericUpDown numAutoLogoff;
        private Label label1;
        private TabPage tabDeviceSettings;
        private ComboBox comboCapLen;
        private Label label9;
        private ComboBox comboNumCaps;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSavDevice;
        private ToolStripButton btnCnxDevice;
        private Label label8;
        private CheckBox checkLogIn;
        private Label label10;
        private Button btnBrowseLang;
        private Label label11;
        private TextBox textLangFile;
        private OpenFileDialog openFileDialog1;
        private ComboBox comboRowStorage;
        private Label label14;
        private ComboBox comboTrayStorage;
        private Label label15;
        private ComboBox comboRowBuf;
        private Label label12;
        private ComboBox comboTrayBuf;
        private Label label13;
        private TabPage tabPage2;
        private ToolStrip toolStrip3;
        private ToolStripButton btnSavBottleVol;
        private ToolStripButton btnCnxBottleVol;
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBox checkTrayNamePrefix;
        private TabPage tabPage3;
        private Label labPort;
        private TextBox textPassword;
        private Label labPassword;
        private TextBox textUserID;
        private Label labUserID;
        private TextBox textHost;
        private Label labHost;
        private CheckBox checkSSL;
        private TextBox textSender;
        private Label labSender;
        private NumericUpDown numPort;
        private ToolStrip toolStrip4;
        private ToolStripButton btnSaveEmailServer;
        private ToolStripButton btnReloadEmailServer;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel labelEmailStatus;
        private ToolStripButton btnTestServer;
        private CheckBox checkResetTray;
        public TabControl tabPump;
        private ComboBox comboEndingCapSN;
        private TextBox textSeventhEighthDigitCapSN;
        private Label labSNseparator;
        private TextBox textFirstSixDigitsCapSN;
        private CheckBox check21CFR_Part11;
        #endregion
    }
}
