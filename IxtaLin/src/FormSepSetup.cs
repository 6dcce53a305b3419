/*
 * Runs a modal dialog that loads a separation method file from disk and lets the user review the
 * run settings before a separation: gel, tray name, folder prefix, result copy path,
 * size-calibration file, lot numbers, notes and row merging. The static GetMethod seeds the form
 * and sets defName before ShowDialog, so FormRunInfo_Load can list the .mthds files and open that
 * method. The chosen method lives in the static field mthd, shared by all instances; the combo,
 * edit-link, OK and Cancel handlers replace or clear it. btnOK_Click validates the inputs, copies
 * them onto mthd and persists changed settings through C_Config. GetMethod then hands mthd and the
 * edited tray name back to the caller.
 */
#region Using Directives

using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using ClassLib_Utilities;
using IxtaLin.MethodClasses;
using ClassLib_AutoDataProcessing;

#endregion

namespace IxtaLin
{
	/// <summary>
	/// Summary description for FormSepSetup.
	/// </summary>
	public class FormSepSetup : System.Windows.Forms.Form
	{
		#region Data Members

		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox textCopyPath;
		private System.Windows.Forms.TextBox textRunName;
		private System.Windows.Forms.Label labCopyPath;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkEditMethod;
		private System.Windows.Forms.TextBox textFolder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ComboBox comboSepMethodFiles;

		/// <summary>
		/// Static, so GetMethod can read the method after the dialog instance has closed; every
		/// handler that loads or edits a method writes here.
		/// </summary>
		private static clsMethodSep mthd;
		/// <summary>
		/// Static copy of the tray-name box, kept current by textRunName_TextChanged and returned
		/// through GetMethod's ref parameter.
		/// </summary>
		private static string trayName;
		private System.Windows.Forms.Label labGel;
		private System.Windows.Forms.ComboBox comboGel;
		private System.Windows.Forms.CheckBox checkCopyResults;
		private System.Windows.Forms.Button btnSizeCalFile_Browse;
		private System.Windows.Forms.TextBox txtSizeCalFile;
		private System.Windows.Forms.Label labSizeCalFile;
		private System.Windows.Forms.CheckBox checkSizeCal_Create;
		private System.Windows.Forms.CheckBox checkSizeCal_Use;
		private System.Windows.Forms.TextBox textLadderLot;
		private System.Windows.Forms.Label labLadderLot;
		private System.Windows.Forms.TextBox textDiluentMkrLotLadder;
		private System.Windows.Forms.Label labDiluMkrLot_ladder;
		/// <summary>
		/// Full path of the method to open on load; GetMethod must set it before ShowDialog,
		/// because FormRunInfo_Load and RefreshMethodList read it.
		/// </summary>
		private string defName;
		
		/// <summary>
		/// Tray row letters chosen in FormRunInfo_Load from C_Config.numberOfCaps.
		/// </summary>
		private char[] rows;
		private System.Windows.Forms.CheckBox checkMergeRows;
		/// <summary>
		/// Diluent marker lot read from the size-calibration companion file; stays empty until a
		/// file with that entry has been read.
		/// </summary>
		private string sCalDiluentMarker = "";
		/// <summary>
		/// Diluent marker lot passed in by the caller for the sample tray; btnOK_Click copies it
		/// onto the method.
		/// </summary>
		private string sMethodDiluentMarker = "";
		private bool trayMatchesMask = false;
		private System.Windows.Forms.TextBox textNotes;
		private System.Windows.Forms.Label labNotes;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox textDiluentMkrLotSample;
		private System.Windows.Forms.Label labDiluMkrLot_Sample;
		private GroupBox groupLotFields;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor and Dispose

		/// <summary>
		/// Private, so the form is only built through GetMethod.
		/// </summary>
		private FormSepSetup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			textCopyPath.Text = C_Config.copyPath;
			checkCopyResults.Checked = C_Config.copyData;
			// Called directly because assigning Checked raises no CheckedChanged when the value
			// doesn't change, so the enabled state of the dependent controls would otherwise not
			// match the config.
			checkCopyResults_CheckedChanged(this, null);
			
			checkSizeCal_Use.Checked = C_Config.useCalFile;
			txtSizeCalFile.Text = C_Config.pathCalFile;
			checkSizeCal_Use_CheckedChanged(this, null);

			this.TranslateText();
		}

		/// <summary>
		/// Replaces the designer captions with clsLanguage translations; an empty result means no
		/// translation, and the designer text is kept.
		/// </summary>
		private void TranslateText()
		{
			#region Determine variable text

			string trns;

			#region Caption

			// Each line assigns trns and tests it in one expression; label captions get a trailing
			// colon added here.
			if((trns = clsLanguage.GetTextNoAmp("Separation Setup")) != string.Empty)
				this.Text = trns;
				
			#endregion

			#region label rename left[dot] right

			if((trns = clsLanguage.GetText("Method")) != string.Empty)						label1.Text = trns + ":";
			if((trns = clsLanguage.GetText("Tray name")) != string.Empty)					label19.Text = trns + ":";
			if((trns = clsLanguage.GetText("Folder Prefix")) != string.Empty)				label2.Text = trns + ":";
			if((trns = clsLanguage.GetText("Copy path")) != string.Empty)					labCopyPath.Text = trns + ":";
			if((trns = clsLanguage.GetText("Copy results")) != string.Empty)				checkCopyResults.Text = trns;
			if((trns = clsLanguage.GetText("Size Cal. File")) != string.Empty)				labSizeCalFile.Text = trns + ":";
			if((trns = clsLanguage.GetText("Notes")) != string.Empty)						labNotes.Text = trns + ":";
			
			#endregion

			#region buttons without '&'
			if((trns = clsLanguage.GetText("OK")) != string.Empty)							btnOK.Text = trns;
			if((trns = clsLanguage.GetText("Cancel")) != string.Empty)						btnCancel.Text = trns;

			if((trns = clsLanguage.GetText("Ladder Lot")) != string.Empty)					labLadderLot.Text = trns + ":";
			if((trns = clsLanguage.GetText("Ladder Diluent Marker lot")) != string.Empty)	labDiluMkrLot_ladder.Text = trns + ":";
			if((trns = clsLanguage.GetText("Sample Diluent Marker lot")) != string.Empty)	labDiluMkrLot_Sample.Text = trns + ":";

			if((trns = clsLanguage.GetText("Create size calibration file")) != string.Empty)checkSizeCal_Create.Text = trns;
			if((trns = clsLanguage.GetText("Use size calibration file")) != string.Empty)	checkSizeCal_Use.Text = trns;
			if((trns = clsLanguage.GetText("Merge Rows")) != string.Empty)					checkMergeRows.Text = trns; 
			

			string edit = "Edit";
			// The link always gets a caption: the translation if there is one, otherwise "Edit".
			if((trns = clsLanguage.GetText(edit)) != string.Empty) edit = trns;		linkEditMethod.Text = edit;
    		#endregion

			#endregion
		}

		#endregion

		/// <summary>
		/// Any failure in loading, including a method file that does not exist, is shown in a
		/// message box and the form stays open.
		/// </summary>
		private void FormRunInfo_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Fills the method combo first, so the file name set at the end of this method can
				// select a list entry.
				RefreshMethodList();

				// separation tab
				textCopyPath.Text = C_Config.copyPath;
				checkCopyResults.Checked = C_Config.copyData;

				checkCopyResults_CheckedChanged(this, null);

				// sigma sizing tab
				if (clsConfigReport.Instance.EnableAutoReport)
				{
					checkSizeCal_Use.Checked = C_Config.useCalFile;
					checkSizeCal_Create.Checked = false;

					txtSizeCalFile.Text = C_Config.pathCalFile;

					checkSizeCal_Use_CheckedChanged(this, null);
               }
               else
				{
					checkSizeCal_Use.Checked = false;
					checkSizeCal_Create.Checked = false;

					checkSizeCal_Use.Visible = false;
					checkSizeCal_Create.Visible = false;
					labSizeCalFile.Visible = false;
					txtSizeCalFile.Visible = false;
					btnSizeCalFile_Browse.Visible = false;

					textLadderLot.ReadOnly = false;
					textDiluentMkrLotLadder.Text = sMethodDiluentMarker;
				}

                this.HideLotFields();

                // defName comes from GetMethod, which replaces a missing or empty last-used method
                // with the default method.
                if (File.Exists(defName))
				{
					mthd = new clsMethodSep(defName);
					
					// A cap count of 96 uses the single row 'A', 12 uses AppInfo.Tray12Cap, and
					// any other value uses AppInfo.Tray48Cap.
					if(C_Config.numberOfCaps == 96)
					{
						rows = new char[] {'A'};
					}
					else if(C_Config.numberOfCaps == 12)
					{
						rows = AppInfo.Tray12Cap;
					}
					else
					{
                        rows = AppInfo.Tray48Cap;
					}

					setGelCombo();

					// In a DropDownList combo, setting Text to a listed name selects that entry
					// and raises SelectedIndexChanged, which reloads the same file into mthd.
					comboSepMethodFiles.Text = Path.GetFileName(defName);
				}
				else
					throw new Exception("Method name: '" + defName + "' was not found.");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

        /// <summary>
        /// Shows the lot group only when lot barcodes are enabled; otherwise it moves the notes up
        /// into the group's place and shortens the form.
        /// </summary>
        private void HideLotFields()
        {
            this.groupLotFields.Visible = C_Config.EnableLotBarcodes;
            if (!this.groupLotFields.Visible)
            {
                // textNotes is anchored top and bottom, so shrinking the form would also shrink
                // it; its height is saved here and restored after the resize.
                int hTmp = this.textNotes.Height;
                
                // With the designer layout (group top 215, height 100) the notes move to 223 and
                // the form loses 100 pixels.
                int iTop = (this.groupLotFields.Top + 8);
                this.labNotes.Top = iTop;
                this.textNotes.Top = iTop;
                
                this.Height -= this.groupLotFields.Height;
                this.textNotes.Height = hTmp;
            }
        }

		/// <summary>
		/// Opens the editor only when the selected name exists in AppInfo.SepMethodPath.
		/// </summary>
		private void linkEditMethod_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string fileReplace;

			fileReplace = AppInfo.SepMethodPath + comboSepMethodFiles.Text;

			if(File.Exists(fileReplace))
			{
				if(string.Compare(Path.GetExtension(fileReplace), ".mthds", true) != 0)
				{
					fileReplace = Path.ChangeExtension(fileReplace, ".mthds");
				}

				// The editor works on the current mthd; any result other than Cancel replaces it
				// and resyncs the gel combo.
				FormEditSep frmRep = new FormEditSep(mthd);
				if(frmRep.ShowDialog() != DialogResult.Cancel)
				{
					mthd = frmRep.Method;
					setGelCombo();
				}

				string selectedMethodFile = comboSepMethodFiles.SelectedItem.ToString();
			}
        }

        /// <summary>
        /// Returns true when the ladder lot is empty and not required; otherwise it must match at
        /// least one configured mask or, when no masks exist, reach the minimum length.
        /// </summary>
        private bool CheckLadderLotNum()
        {
            bool pass = false;

            string ladLot = this.textLadderLot.Text.Trim();
			if(!clsLotNumMask.Instance.LadderLotReq && ladLot.Length < 1) return true;
            
            // Stops at the first matching mask; with no masks and a minimum length of 5, "AB12"
            // fails and "AB123" passes.
            if (clsLotNumMask.Instance.LadNumMasks.Count > 0)
            {
                for (int i = 0; i < clsLotNumMask.Instance.LadNumMasks.Count && !pass; i++)
                    pass = clsSimpleMaskCheck.Check(ladLot, clsLotNumMask.Instance.LadNumMasks[i]);
            }
            else
            {
                pass = ladLot.Length >= clsLotNumMask.Instance.LadNumMinLen;
            }

            return pass;
        }

        #region OK & Cancel

        /// <summary>
        /// Any validation failure throws and is shown in the catch block; DialogResult is set only
        /// at the end, so the dialog stays open until every step succeeds.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (mthd == null) throw new Exception("Please select a valid method name.");
                
                // Set before the mismatch check below, which compares it with the lot read from
                // the calibration file.
                mthd.DiluentMarkerLot = this.sMethodDiluentMarker;
               
				#region Ladder lot mask

                if (!this.CheckLadderLotNum())
                {
					string lotFormatLad = "The ladder lot does not match configured format.";
					string trns = clsLanguage.GetText("Ladder Lot Format Msg");
					if (trns != string.Empty)
						lotFormatLad = trns;

                    throw new Exception(lotFormatLad);
                }

				#endregion

				#region Diluent Marker and Ladder Lot checks

				// Warns only when a calibration file is in use and both lots are known but differ;
				// an empty lot on either side skips the check.
				if(checkSizeCal_Use.Checked
                    && this.sCalDiluentMarker.Length > 0 
                    && mthd.DiluentMarkerLot.Length > 0 
                    && mthd.DiluentMarkerLot != this.sCalDiluentMarker)
                {
                    string msgDif = "The sample diluent marker lot number does not match \nthe ladder diluent marker lot number. Your results will \nnot be valid. Do you wish to run anyway?";
					string trns = clsLanguage.GetText("Diluent Marker and Ladder Mismatch");
					if (trns != string.Empty)
						msgDif = trns;

					if (MessageBox.Show(msgDif, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                            != DialogResult.Yes)
                    {
                        // Declining the warning leaves the dialog open with nothing saved beyond
                        // the lot already set on the method.
                        return;
                    }
                }

				#endregion

				#region Other assignments

				// Records the selected method as last used so the next GetMethod opens it.
				C_Config.lastSepMethod = mthd.MethodFile;
				C_Config.writeLastMethods();

                mthd.RunNotes = textNotes.Text;
				mthd.TrayName = textRunName.Text;
				mthd.LadderLot = this.textLadderLot.Text.Trim();
				mthd.RunPath = AppInfo.DataPath;
				mthd.RunFolder = textFolder.Text;

				mthd.CapLen = C_Config.capLength.ToString();

				// gelSelect is 1-based while the combo index is 0-based, so index 1 ("Gel2") maps
				// to gel 2; the method tasks are rewritten only when the gel changed.
				if(mthd.gelSelect != (comboGel.SelectedIndex + 1))
				{
					mthd.gelSelect = comboGel.SelectedIndex + 1;
					changeGelInMethod();
				}

				// Writes the copy settings to the config only when they differ from the stored
				// values.
				if(checkCopyResults.Checked != C_Config.copyData || textCopyPath.Text != C_Config.copyPath)
				{
					C_Config.copyData = checkCopyResults.Checked;
					C_Config.copyPath = textCopyPath.Text;
					C_Config.WriteCopyPath();
				}

				mthd.CopyData = checkCopyResults.Checked;
				mthd.CopyPath = textCopyPath.Text;
                #endregion

                #region sigma sizing specific 
                
                if (clsConfigReport.Instance.EnableAutoReport)
				{
					// While Create is checked, the stored use flag is left as it was, but a
					// changed file path is still saved.
					if(checkSizeCal_Use.Checked != C_Config.useCalFile || txtSizeCalFile.Text != C_Config.pathCalFile)
					{
						if(!checkSizeCal_Create.Checked)
						{
							C_Config.useCalFile = checkSizeCal_Use.Checked;
						}

						C_Config.pathCalFile = txtSizeCalFile.Text;
						C_Config.WriteLadderPath();
					}

					// Using a calibration file needs an existing path, and creating one needs a
					// name; either failure throws before the method's calibration fields are set.
					if(checkSizeCal_Use.Checked)
					{
						if(txtSizeCalFile.Text.Trim().Length < 1 || !File.Exists(txtSizeCalFile.Text))
						{
							throw new Exception("Ladder file does not exist");
						}
					}

					if(checkSizeCal_Create.Checked && txtSizeCalFile.Text.Trim().Length < 1)
					{
						throw new Exception("Output ladder file name is not specified");
					}

					mthd.CreateCalFile = checkSizeCal_Create.Checked;
					mthd.UseCalFile = checkSizeCal_Use.Checked;
					mthd.PathCalFile = txtSizeCalFile.Text;
				}
				#endregion

                #region Merge Rows
                // Merging applies only when the checkbox was shown by the caller; each merge gets
                // a new ID from the current tick count.
                if (checkMergeRows.Visible && checkMergeRows.Checked)
				{
					mthd.MergeEnable = true;
					mthd.MergeID = DateTime.Now.Ticks;
				}
				else
				{
					mthd.MergeEnable = false;
				}
				#endregion

                #region Save Configuration

                // Each accepted setup takes the next method ID, and the config is saved so the
                // counter persists.
                mthd.MethodID = C_Config.methodID + 1;
                C_Config.methodID = mthd.MethodID;
                C_Config.WriteConfiguration();

                #endregion

                #region dialog result

                // Setting DialogResult closes the modal form, which lets GetMethod return mthd.
                DialogResult = DialogResult.OK;
                #endregion
			}//End Try
			
			#region catch
			catch (Exception ex)
			{
				// Exceptions thrown above end up here, and the dialog stays open for correction.
				MessageBox.Show(ex.Message, "Setup Incorrect");
			}

		    #endregion
		}

		/// <summary>
		/// Clears the shared method, so a cancelled setup leaves no method loaded.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			mthd = null;
			this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Events

        /// <summary>
        /// Keeps the static tray name in step with every edit, including text set by GetMethod.
        /// </summary>
        private void textRunName_TextChanged(object sender, System.EventArgs e)
		{
			trayName = textRunName.Text;
		}

		/// <summary>
		/// Starts the folder browser at the current copy path and takes the chosen folder only on
		/// OK.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.Description = "Select the directory that for the root results folder for this separation.";
			folderBrowserDialog1.ShowNewFolderButton = true;
			folderBrowserDialog1.SelectedPath = textCopyPath.Text;

			if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				textCopyPath.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// One save dialog serves both modes: with Use checked it accepts only existing files, and
		/// with Create checked it asks before overwriting.
		/// </summary>
		private void btnSizeCalFile_Browse_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog frmSave = new SaveFileDialog();

			frmSave.Title = "Locate Ladder File";
			frmSave.CheckFileExists = checkSizeCal_Use.Checked;
			frmSave.OverwritePrompt = checkSizeCal_Create.Checked;

			frmSave.Filter = "Size Cal File(*.scal)|*.scal|All Files(*.*)|*.*";
			frmSave.DefaultExt = "scal";
			
			// Starts in the folder of the stored calibration path, or falls back to the folder
			// part of AppInfo.DataPath when none is stored.
			if(C_Config.pathCalFile.Trim().Length > 0)
			{
				frmSave.InitialDirectory = Path.GetDirectoryName(C_Config.pathCalFile);
			}
			else
			{
				frmSave.InitialDirectory = Path.GetDirectoryName(AppInfo.DataPath);
			}

			if (frmSave.ShowDialog() == DialogResult.OK)
			{
				txtSizeCalFile.Text = frmSave.FileName;
			}
		}

		/// <summary>
		/// Replacing the key character with '\0' stops characters that are invalid in folder names
		/// from being typed.
		/// </summary>
		private void textFolder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if("\\/<>|?:\"*".IndexOf(e.KeyChar) >= 0)
				e.KeyChar = '\0';
		}

		/// <summary>
		/// Handles text that was pasted rather than typed by replacing each invalid character with
		/// '_', so "run:1" becomes "run_1".
		/// </summary>
		private void textFolder_Leave(object sender, System.EventArgs e)
		{
			string chars = @"<>:""/\|?*";
			for (int i=0; i < chars.Length; i++)
			{
				if(textFolder.Text.Contains(chars[i]))
				{
					textFolder.Text = textFolder.Text.Replace(chars[i], '_');
				}
			}
		}

		#region Show Dialog

        /// <summary>
        /// Returns the configured method when the user confirms, or null on cancel; runName
        /// receives the tray name as edited in the dialog.
        /// </summary>
        public static clsMethodSep GetMethod(ref string runName, string diluentLot, bool showMerge = false)
		{
			clsMethodSep method = null;
            FormSepSetup frmRunInfo = new FormSepSetup();

            // Set before ShowDialog, because the load and size-calibration handlers copy it into
            // the ladder marker box.
            frmRunInfo.sMethodDiluentMarker = diluentLot;
			frmRunInfo.textLadderLot.Text = "";
			frmRunInfo.textDiluentMkrLotLadder.Text = "";
            frmRunInfo.textDiluentMkrLotSample.Text = diluentLot;
            
            frmRunInfo.textRunName.Text = runName;
			if(C_Config.TrayNamePrefix)
			{
				frmRunInfo.textFolder.Text = runName;
			}

			frmRunInfo.checkMergeRows.Visible = showMerge;
	
			trayName = runName;

			// A bare default name or a deleted file falls back to the default method, as in FormEditSep.
			if(C_Config.lastSepMethod == null || C_Config.lastSepMethod.Length < 1 || !File.Exists(C_Config.lastSepMethod))
			{
                C_Config.lastSepMethod = AppInfo.DefSeparationMethod;

                C_Config.writeLastMethods();
			}
			// Must be set before ShowDialog, since the Load event opens this file.
			frmRunInfo.defName = C_Config.lastSepMethod;

			if(frmRunInfo.ShowDialog() == DialogResult.OK)
			{
				// Copies the static fields back, because the dialog instance is no longer used
				// after it closes.
				runName = trayName;
				method = mthd;
                method.getGel1Barcode = C_Config.gel1Name;
                method.getGel2Barcode = C_Config.gel2Name;
			}
			
            return method;
		}

		#endregion

		#endregion

		#region Method

		#region Method List

		/// <summary>
		/// Reuses the existing method object through Read when there is one; otherwise it creates a
		/// new one, then syncs the gel combo.
		/// </summary>
		private void comboSepMethodFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
            string fileReplace = AppInfo.SepMethodPath + comboSepMethodFiles.Text;

			if(File.Exists(fileReplace))
			{
				if(mthd != null)
				{
					mthd.Read(fileReplace);
				}
				else
				{
					mthd = new clsMethodSep(fileReplace);
				}

				setGelCombo();
			}
		}

		/// <summary>
		/// Lists only file names, so other handlers rebuild full paths by prefixing
		/// AppInfo.SepMethodPath.
		/// </summary>
		private void RefreshMethodList()
		{
			DirectoryInfo di = new DirectoryInfo(AppInfo.SepMethodPath);
			FileInfo[] files = di.GetFiles("*.mthds");

			comboSepMethodFiles.Items.Clear();
            
			
			string defNameFile = Path.GetFileName(defName);
			for (int i = 0; i < files.Length; i++)
			{
				int itemIndex = comboSepMethodFiles.Items.Add(files[i].Name);
				int thisComp = string.Compare(files[i].Name, defNameFile, true);
            }


        }
		#endregion

		#region Gel
		/// <summary>
		/// Maps the method's 1-based gel number to the combo index; values outside the list leave
		/// the current selection unchanged, for example gelSelect 2 selects index 1 and 0 changes
		/// nothing.
		/// </summary>
		private void setGelCombo()
		{
			int index = mthd.gelSelect - 1;
			if(index >= 0 && index < comboGel.Items.Count)
			{
				comboGel.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Rewrites the solution of syringe-pump tasks at method step 1 to match the gel picked in
		/// the combo.
		/// </summary>
		private void changeGelInMethod()
		{
			int gel = comboGel.SelectedIndex + 1;

			for(int i = 0; i < mthd.Tasks.Count; i++)
			{
				// Only tasks whose solution is already 3 or 4 are switched: gel 1 sets 3 and gel 2
				// sets 4; other solutions are kept.
				if(mthd.Tasks[i].GetType() == typeof(ctrlTaskSyringePump) && mthd.Tasks[i].methodStep == 1)
				{
					// change settings for de-bubbler
					if(((ctrlTaskSyringePump)mthd.Tasks[i]).Solution == 3 || ((ctrlTaskSyringePump)mthd.Tasks[i]).Solution == 4)
					{
						if(gel == 1)
							((ctrlTaskSyringePump)mthd.Tasks[i]).Solution = 3;
				
						if(gel == 2)
							((ctrlTaskSyringePump)mthd.Tasks[i]).Solution = 4;
					}

					// Every matching task writes GelType, so the last matching task in the list
					// decides its value.
					mthd.GelType = ((ctrlTaskSyringePump)mthd.Tasks[i]).Solution.ToString();
				}
			}
		}

		#endregion
		
		#endregion

		#region Separation tab events
		#region Copy data
		/// <summary>
		/// Enables the copy path, its label and its browse button only while copying is on.
		/// </summary>
		private void checkCopyResults_CheckedChanged(object sender, System.EventArgs e)
		{
			bool useCopy = checkCopyResults.Checked;

			labCopyPath.Enabled = useCopy;
			textCopyPath.Enabled = useCopy;
			btnBrowse.Enabled = useCopy;
        }

		#endregion						

		#endregion

		#region Sigma Sizing tab
		#region Size calibration
		/// <summary>
		/// Create and Use exclude each other; checking Create unchecks Use, unlocks the ladder lot,
		/// resets the ladder marker box and opens the file dialog at once.
		/// </summary>
		private void checkSizeCal_Create_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkSizeCal_Create.Checked)
			{
				checkSizeCal_Use.Checked = false;
                
				this.textLadderLot.ReadOnly = false;
                this.textDiluentMkrLotLadder.Text = this.sMethodDiluentMarker;

                btnSizeCalFile_Browse_Click(sender, e);
			}
		}

		/// <summary>
		/// Checking Use unchecks Create and reads the lot data for the current file; unchecking it
		/// unlocks the ladder lot only if Create is also off.
		/// </summary>
		private void checkSizeCal_Use_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkSizeCal_Use.Checked)
			{
				checkSizeCal_Create.Checked = false;
				txtSizeCalFile_TextChanged(sender, e);
			}
			else
			{
				if(!checkSizeCal_Create.Checked)
				{
					this.textLadderLot.ReadOnly = false;
                    this.textDiluentMkrLotLadder.Text = this.sMethodDiluentMarker;
				}
			}
		}

		/// <summary>
		/// The lot data comes from a companion file with the same name and the extension "SCALext",
		/// read only when both files exist.
		/// </summary>
		private void txtSizeCalFile_TextChanged(object sender, System.EventArgs e)
		{
			if(File.Exists(txtSizeCalFile.Text))
			{
				string text = Path.ChangeExtension(txtSizeCalFile.Text, "SCALext");
				if(File.Exists(text))
				{
					this.ReadSCALextBin(text);
				}
			}
		}
		#endregion
        #endregion
        #region Run View events

        #region Tray name leave
        /// <summary>
        /// Checks the tray name against the configured masks when focus leaves the box; on failure
        /// it lists the masks and puts focus back.
        /// </summary>
        private void textRunName_Leave(object sender, System.EventArgs e)
        {
            string tryName = this.textRunName.Text;
            bool pass = false;

            // An empty name is accepted when a tray name is not required.
            if (!clsLotNumMask.Instance.TrayNameReq && tryName.Length < 1)
            {
                return;
            }

            // Passes on the first matching mask; with no masks, only the minimum length applies.
            if (clsLotNumMask.Instance.TrayNameMasks.Count > 0)
            {
                for (int i = 0; i < clsLotNumMask.Instance.TrayNameMasks.Count && !pass; i++)
                    pass = clsSimpleMaskCheck.Check(tryName, clsLotNumMask.Instance.TrayNameMasks[i]);
            }
            else
            {
                pass = tryName.Length >= clsLotNumMask.Instance.TrayNameMinLen;
            }

            if (!pass)
            {
                string strMismatch = "Tray name must follow mask rules: " + Environment.NewLine;
                for (int i = 0; i < clsLotNumMask.Instance.TrayNameMasks.Count; i++)
                    strMismatch = strMismatch + clsLotNumMask.Instance.TrayNameMasks[i] + Environment.NewLine;

                MessageBox.Show(strMismatch);
                this.textRunName.Focus();
            }
        }
        #endregion

        #endregion

        #region ReadSCAL

        #region text
        /// <summary>
        /// Reads the companion file as text, one line at a time, and stops once both lot entries
        /// have been found.
        /// </summary>
        private void ReadSCALextText(string extFileName)
		{
			StreamReader extFile = new StreamReader(extFileName);
			string line;
			bool found = false;
			bool foundLotName = false;
			bool foundDiluMarkerLot = false;
			
			// After each key is removed, the "=" and the quotes are stripped and the value is
			// trimmed, so Ladder Lot Number="TestLot  " gives "TestLot".
			while (extFile.Peek() >= 0 && !found) 
			{
				line = extFile.ReadLine();
				if(line != null && line.Contains("Ladder Lot Number"))
				{
					//
					// 631: Ladder Lot Number="TestLot  " [29 bytes]
					//
					line = line.Replace("Ladder Lot Number", "");
					line = line.Replace("=", "");
					line = line.Replace("\"", "");
					line = line.Trim();

					textLadderLot.Text = line;


					if (!checkSizeCal_Create.Checked)
					{
						textLadderLot.ReadOnly = true;
					}

					foundLotName = true;
				}
				else if (line != null && line.Contains("Diluent Marker Lot Number"))
				{
					line = line.Replace("Diluent Marker Lot Number", "");
					line = line.Replace("=", "");
					line = line.Replace("\"", "");
					line = line.Trim();

					sCalDiluentMarker = line;
					textDiluentMkrLotLadder.Text = line;

					foundDiluMarkerLot = true;
				}

				// Both flags must be set to end early; otherwise the whole file is read.
				found = (foundLotName && foundDiluMarkerLot);
            }
		}
		#endregion

		#region binary
		/// <summary>
		/// Reads the companion file byte by byte, builds lines from printable bytes and fills the
		/// lot boxes from the first lines that hold each key.
		/// </summary>
		private void ReadSCALextBin(string extFileName)
		{
			List<byte> tempArray = new List<byte>();

			byte val;
			
			// Opened with FileShare.ReadWrite, so the file can be read while another process has
			// it open for writing.
			BinaryReader extFile = new BinaryReader(File.Open(extFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
			
			try
			{
				bool found = false;
				bool foundLotName = false;
				bool foundDiluMarkerLot = false;
				bool endOfFile = false;

				while (!endOfFile && !found)
				{
					//
					// Get next char
					//
					if(extFile.BaseStream.Position < extFile.BaseStream.Length)
					{
						val = extFile.ReadByte();
					}
					else
					{
						// A CR is substituted at the end of the stream so that a last line without
						// a line break is still handled.
						endOfFile = true;
						val = 13;
					}

					//
					// Convert to ascii
					//
					if(tempArray.Count > 0 && (val == 13 || val == 10))
					{
						// Runs on a CR or LF that follows buffered bytes, so blank lines and CR/LF
						// pairs don't produce empty lines.
						string line = Encoding.ASCII.GetString(tempArray.ToArray());
						
						if(line != null && line.Contains("Ladder Lot Number"))
						{
							//
							// 631: Ladder Lot Number="TestLot  " [29 bytes]
							//
							line = GetValue(line, "Ladder Lot Number", tempArray);
							// The ladder lot is locked when it came from the file, unless a new
							// calibration file is being created.
							textLadderLot.Text = line;

							if (!checkSizeCal_Create.Checked)
							{
								textLadderLot.ReadOnly = true;
							}

							foundLotName = true;
						}
						else if (line != null && line.Contains("Diluent Marker Lot Number"))
						{
							line = GetValue(line, "Diluent Marker Lot Number", tempArray);

							sCalDiluentMarker = line;
							textDiluentMkrLotLadder.Text = line;

							foundDiluMarkerLot = true;
						}

						// The continue skips the completion check below, so it is re-evaluated on
						// the next byte.
						tempArray.Clear();
						continue;
					}
					else if(val >= 32)
					{
						// Bytes below 32 are dropped, so the buffer holds only the bytes that make
						// up the line string.
						tempArray.Add(val);
					}
					found = (foundLotName && foundDiluMarkerLot);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
				System.Console.WriteLine("{0} caught and ignored. Using default values.", e.GetType().Name);
			}
			finally
			{
				extFile.Close();
			}
        }

		/// <summary>
		/// Takes the text between the first and last quote of the line, reading the raw bytes from
		/// the buffer so Decode can examine their original values.
		/// </summary>
		private string GetValue(string line, string sKey, List<byte> bdatalist)
		{
			string val = "";
			byte[] tmpByteArray;

			// The string and buffer indexes line up because ASCII decoding gives one char per
			// byte; for Ladder Lot Number="TestLot  " the range is 19 to 28, which is 9 bytes.
			int strtIndx = line.IndexOf('"') + 1;
			int endIndx = line.LastIndexOf('"');

			// Needs an opening quote after the key and a closing quote after it; otherwise it
			// returns an empty string.
			if(strtIndx > sKey.Length && endIndx > strtIndx)
			{
				int numChars = endIndx - strtIndx;
			
				tmpByteArray = new byte[numChars];
				for(int i = 0; i < numChars; i++)
				{
					tmpByteArray[i] = bdatalist[strtIndx + i];
				}

				val = Decode(tmpByteArray);
			}

			return val;
		}

		/// <summary>
		/// Works on a copy of the bytes; when the first byte is above 0x79, every byte is bitwise
		/// inverted before ASCII decoding, so 0xB0 becomes 0x4F.
		/// </summary>
		private string Decode(byte[] bData)
		{
			byte[] tmpData = bData.ToArray();
			if(tmpData.Length > 0)
			{
				if(tmpData[0] > 0x79)
				{
					for (int i = 0; i < tmpData.Length; i++)
					{
						tmpData[i] = (byte)((~tmpData[i]) & 0xFF);
					}
				}
			}

			string text = Encoding.ASCII.GetString(tmpData);

			return text;
		}
		#endregion

		#endregion
		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxtaLin.FormSepSetup));
			this.btnBrowse = new System.Windows.Forms.Button();
			this.textCopyPath = new System.Windows.Forms.TextBox();
			this.textRunName = new System.Windows.Forms.TextBox();
			this.labCopyPath = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.linkEditMethod = new System.Windows.Forms.LinkLabel();
			this.textFolder = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.comboSepMethodFiles = new System.Windows.Forms.ComboBox();
			this.labGel = new System.Windows.Forms.Label();
			this.comboGel = new System.Windows.Forms.ComboBox();
			this.checkCopyResults = new System.Windows.Forms.CheckBox();
			this.btnSizeCalFile_Browse = new System.Windows.Forms.Button();
			this.txtSizeCalFile = new System.Windows.Forms.TextBox();
			this.labSizeCalFile = new System.Windows.Forms.Label();
			this.checkSizeCal_Create = new System.Windows.Forms.CheckBox();
			this.checkSizeCal_Use = new System.Windows.Forms.CheckBox();
			this.textLadderLot = new System.Windows.Forms.TextBox();
			this.labLadderLot = new System.Windows.Forms.Label();
			this.textDiluentMkrLotLadder = new System.Windows.Forms.TextBox();
			this.labDiluMkrLot_ladder = new System.Windows.Forms.Label();
			this.checkMergeRows = new System.Windows.Forms.CheckBox();
			this.textNotes = new System.Windows.Forms.TextBox();
			this.labNotes = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.textDiluentMkrLotSample = new System.Windows.Forms.TextBox();
			this.labDiluMkrLot_Sample = new System.Windows.Forms.Label();
			this.groupLotFields = new System.Windows.Forms.GroupBox();
			this.groupLotFields.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBrowse.Location = new System.Drawing.Point(450, 140);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(31, 23);
			this.btnBrowse.TabIndex = 12;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// textCopyPath
			// 
			this.textCopyPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textCopyPath.Location = new System.Drawing.Point(133, 140);
			this.textCopyPath.Name = "textCopyPath";
			this.textCopyPath.Size = new System.Drawing.Size(312, 20);
			this.textCopyPath.TabIndex = 11;
			// 
			// textRunName
			// 
			this.textRunName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textRunName.Location = new System.Drawing.Point(133, 67);
			this.textRunName.Name = "textRunName";
			this.textRunName.ShortcutsEnabled = false;
			this.textRunName.Size = new System.Drawing.Size(312, 20);
			this.textRunName.TabIndex = 6;
			this.textRunName.Text = "Tray1";
			this.textRunName.TextChanged += new System.EventHandler(this.textRunName_TextChanged);
			this.textRunName.Leave += new System.EventHandler(this.textRunName_Leave);
			// 
			// labCopyPath
			// 
			this.labCopyPath.Location = new System.Drawing.Point(10, 142);
			this.labCopyPath.Name = "labCopyPath";
			this.labCopyPath.Size = new System.Drawing.Size(117, 19);
			this.labCopyPath.TabIndex = 10;
			this.labCopyPath.Text = "Copy path:";
			this.labCopyPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(10, 67);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(117, 20);
			this.label19.TabIndex = 5;
			this.label19.Text = "Tray name:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(117, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Method:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkEditMethod
			// 
			this.linkEditMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkEditMethod.AutoSize = true;
			this.linkEditMethod.Location = new System.Drawing.Point(420, 19);
			this.linkEditMethod.Name = "linkEditMethod";
			this.linkEditMethod.Size = new System.Drawing.Size(25, 13);
			this.linkEditMethod.TabIndex = 2;
			this.linkEditMethod.TabStop = true;
			this.linkEditMethod.Text = "Edit";
			this.linkEditMethod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEditMethod_LinkClicked);
			// 
			// textFolder
			// 
			this.textFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textFolder.Location = new System.Drawing.Point(133, 94);
			this.textFolder.Name = "textFolder";
			this.textFolder.Size = new System.Drawing.Size(312, 20);
			this.textFolder.TabIndex = 8;
			this.textFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFolder_KeyPress);
			this.textFolder.Leave += new System.EventHandler(this.textFolder_Leave);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 94);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(117, 20);
			this.label2.TabIndex = 7;
			this.label2.Text = "Folder Prefix:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// comboSepMethodFiles
			// 
			this.comboSepMethodFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboSepMethodFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSepMethodFiles.FormattingEnabled = true;
			this.comboSepMethodFiles.Location = new System.Drawing.Point(133, 11);
			this.comboSepMethodFiles.Margin = new System.Windows.Forms.Padding(2);
			this.comboSepMethodFiles.Name = "comboSepMethodFiles";
			this.comboSepMethodFiles.Size = new System.Drawing.Size(282, 21);
			this.comboSepMethodFiles.TabIndex = 1;
			this.comboSepMethodFiles.SelectedIndexChanged += new System.EventHandler(this.comboSepMethodFiles_SelectedIndexChanged);
			// 
			// labGel
			// 
			this.labGel.Location = new System.Drawing.Point(10, 39);
			this.labGel.Name = "labGel";
			this.labGel.Size = new System.Drawing.Size(117, 20);
			this.labGel.TabIndex = 3;
			this.labGel.Text = "Gel:";
			this.labGel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboGel
			// 
			this.comboGel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGel.FormattingEnabled = true;
			this.comboGel.Items.AddRange(new object[] {
            "Gel1",
            "Gel2"});
			this.comboGel.Location = new System.Drawing.Point(133, 39);
			this.comboGel.Name = "comboGel";
			this.comboGel.Size = new System.Drawing.Size(100, 21);
			this.comboGel.TabIndex = 4;
			// 
			// checkCopyResults
			// 
			this.checkCopyResults.AutoSize = true;
			this.checkCopyResults.Location = new System.Drawing.Point(106, 120);
			this.checkCopyResults.Name = "checkCopyResults";
			this.checkCopyResults.Size = new System.Drawing.Size(83, 17);
			this.checkCopyResults.TabIndex = 9;
			this.checkCopyResults.Text = "Copy results";
			this.checkCopyResults.UseVisualStyleBackColor = true;
			this.checkCopyResults.CheckedChanged += new System.EventHandler(this.checkCopyResults_CheckedChanged);
			// 
			// btnSizeCalFile_Browse
			// 
			this.btnSizeCalFile_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSizeCalFile_Browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSizeCalFile_Browse.Location = new System.Drawing.Point(451, 189);
			this.btnSizeCalFile_Browse.Name = "btnSizeCalFile_Browse";
			this.btnSizeCalFile_Browse.Size = new System.Drawing.Size(31, 23);
			this.btnSizeCalFile_Browse.TabIndex = 17;
			this.btnSizeCalFile_Browse.Text = "...";
			this.btnSizeCalFile_Browse.UseVisualStyleBackColor = true;
			this.btnSizeCalFile_Browse.Click += new System.EventHandler(this.btnSizeCalFile_Browse_Click);
			// 
			// txtSizeCalFile
			// 
			this.txtSizeCalFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSizeCalFile.Location = new System.Drawing.Point(133, 189);
			this.txtSizeCalFile.Name = "txtSizeCalFile";
			this.txtSizeCalFile.Size = new System.Drawing.Size(312, 20);
			this.txtSizeCalFile.TabIndex = 16;
			this.txtSizeCalFile.TextChanged += new System.EventHandler(this.txtSizeCalFile_TextChanged);
			// 
			// labSizeCalFile
			// 
			this.labSizeCalFile.Location = new System.Drawing.Point(10, 193);
			this.labSizeCalFile.Name = "labSizeCalFile";
			this.labSizeCalFile.Size = new System.Drawing.Size(117, 19);
			this.labSizeCalFile.TabIndex = 15;
			this.labSizeCalFile.Text = "Size Cal. File:";
			this.labSizeCalFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkSizeCal_Create
			// 
			this.checkSizeCal_Create.AutoSize = true;
			this.checkSizeCal_Create.Location = new System.Drawing.Point(106, 166);
			this.checkSizeCal_Create.Name = "checkSizeCal_Create";
			this.checkSizeCal_Create.Size = new System.Drawing.Size(145, 17);
			this.checkSizeCal_Create.TabIndex = 13;
			this.checkSizeCal_Create.Text = "Create size calibration file";
			this.checkSizeCal_Create.UseVisualStyleBackColor = true;
			this.checkSizeCal_Create.CheckedChanged += new System.EventHandler(this.checkSizeCal_Create_CheckedChanged);
			// 
			// checkSizeCal_Use
			// 
			this.checkSizeCal_Use.AutoSize = true;
			this.checkSizeCal_Use.Location = new System.Drawing.Point(310, 166);
			this.checkSizeCal_Use.Name = "checkSizeCal_Use";
			this.checkSizeCal_Use.Size = new System.Drawing.Size(133, 17);
			this.checkSizeCal_Use.TabIndex = 14;
			this.checkSizeCal_Use.Text = "Use size calibration file";
			this.checkSizeCal_Use.UseVisualStyleBackColor = true;
			this.checkSizeCal_Use.CheckedChanged += new System.EventHandler(this.checkSizeCal_Use_CheckedChanged);
			// 
			// textLadderLot
			// 
			this.textLadderLot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textLadderLot.Location = new System.Drawing.Point(215, 19);
			this.textLadderLot.Name = "textLadderLot";
			this.textLadderLot.Size = new System.Drawing.Size(221, 20);
			this.textLadderLot.TabIndex = 19;
			// 
			// labLadderLot
			// 
			this.labLadderLot.Location = new System.Drawing.Point(6, 19);
			this.labLadderLot.Name = "labLadderLot";
			this.labLadderLot.Size = new System.Drawing.Size(203, 20);
			this.labLadderLot.TabIndex = 18;
			this.labLadderLot.Text = "Ladder lot:";
			this.labLadderLot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textDiluentMkrLotLadder
			// 
			this.textDiluentMkrLotLadder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textDiluentMkrLotLadder.Location = new System.Drawing.Point(215, 45);
			this.textDiluentMkrLotLadder.Name = "textDiluentMkrLotLadder";
			this.textDiluentMkrLotLadder.ReadOnly = true;
			this.textDiluentMkrLotLadder.Size = new System.Drawing.Size(222, 20);
			this.textDiluentMkrLotLadder.TabIndex = 26;
			// 
			// labDiluMkrLot_ladder
			// 
			this.labDiluMkrLot_ladder.Location = new System.Drawing.Point(6, 45);
			this.labDiluMkrLot_ladder.Name = "labDiluMkrLot_ladder";
			this.labDiluMkrLot_ladder.Size = new System.Drawing.Size(203, 20);
			this.labDiluMkrLot_ladder.TabIndex = 25;
			this.labDiluMkrLot_ladder.Text = "Diluent Marker lot (Ladder tray):";
			this.labDiluMkrLot_ladder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkMergeRows
			// 
			this.checkMergeRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkMergeRows.AutoSize = true;
			this.checkMergeRows.Location = new System.Drawing.Point(106, 401);
			this.checkMergeRows.Name = "checkMergeRows";
			this.checkMergeRows.Size = new System.Drawing.Size(86, 17);
			this.checkMergeRows.TabIndex = 29;
			this.checkMergeRows.Text = "Merge Rows";
			this.checkMergeRows.UseVisualStyleBackColor = true;
			this.checkMergeRows.Visible = false;
			// 
			// textNotes
			// 
			this.textNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.textNotes.Location = new System.Drawing.Point(133, 321);
			this.textNotes.Multiline = true;
			this.textNotes.Name = "textNotes";
			this.textNotes.Size = new System.Drawing.Size(349, 72);
			this.textNotes.TabIndex = 28;
			// 
			// labNotes
			// 
			this.labNotes.Location = new System.Drawing.Point(12, 318);
			this.labNotes.Name = "labNotes";
			this.labNotes.Size = new System.Drawing.Size(115, 20);
			this.labNotes.TabIndex = 27;
			this.labNotes.Text = "Notes:";
			this.labNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(405, 401);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 31;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(324, 401);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 30;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// textDiluentMkrLotSample
			// 
			this.textDiluentMkrLotSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textDiluentMkrLotSample.Location = new System.Drawing.Point(215, 71);
			this.textDiluentMkrLotSample.Name = "textDiluentMkrLotSample";
			this.textDiluentMkrLotSample.ReadOnly = true;
			this.textDiluentMkrLotSample.Size = new System.Drawing.Size(222, 20);
			this.textDiluentMkrLotSample.TabIndex = 33;
			// 
			// labDiluMkrLot_Sample
			// 
			this.labDiluMkrLot_Sample.Location = new System.Drawing.Point(6, 71);
			this.labDiluMkrLot_Sample.Name = "labDiluMkrLot_Sample";
			this.labDiluMkrLot_Sample.Size = new System.Drawing.Size(203, 20);
			this.labDiluMkrLot_Sample.TabIndex = 32;
			this.labDiluMkrLot_Sample.Text = "Diluent Marker lot (Sample tray):";
			this.labDiluMkrLot_Sample.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupLotFields
			// 
			this.groupLotFields.Controls.Add(this.labLadderLot);
			this.groupLotFields.Controls.Add(this.textLadderLot);
			this.groupLotFields.Controls.Add(this.labDiluMkrLot_ladder);
			this.groupLotFields.Controls.Add(this.textDiluentMkrLotSample);
			this.groupLotFields.Controls.Add(this.textDiluentMkrLotLadder);
			this.groupLotFields.Controls.Add(this.labDiluMkrLot_Sample);
			this.groupLotFields.Location = new System.Drawing.Point(12, 215);
			this.groupLotFields.Name = "groupLotFields";
			this.groupLotFields.Size = new System.Drawing.Size(470, 100);
			this.groupLotFields.TabIndex = 36;
			this.groupLotFields.TabStop = false;
			// 
			// FormSepSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(500, 436);
			this.Controls.Add(this.groupLotFields);
			this.Controls.Add(this.checkMergeRows);
			this.Controls.Add(this.textNotes);
			this.Controls.Add(this.labNotes);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.checkSizeCal_Use);
			this.Controls.Add(this.checkSizeCal_Create);
			this.Controls.Add(this.btnSizeCalFile_Browse);
			this.Controls.Add(this.txtSizeCalFile);
			this.Controls.Add(this.labSizeCalFile);
			this.Controls.Add(this.checkCopyResults);
			this.Controls.Add(this.comboGel);
			this.Controls.Add(this.labGel);
			this.Controls.Add(this.comboSepMethodFiles);
			this.Controls.Add(this.textFolder);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.linkEditMethod);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.textCopyPath);
			this.Controls.Add(this.textRunName);
			this.Controls.Add(this.labCopyPath);
			this.Controls.Add(this.label19);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(474, 379);
			this.Name = "FormSepSetup";
			this.Text = "Separation Setup";
			this.Load += new System.EventHandler(this.FormRunInfo_Load);
			this.groupLotFields.ResumeLayout(false);
			this.groupLotFields.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
