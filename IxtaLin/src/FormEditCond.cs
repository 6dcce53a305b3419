/*
 * Lets the user edit a conditioning method of three numbered steps, each with a solution, fill
 * pressure, flow rate, time, tray and row. The parallel control arrays tie each step index to one
 * group box, so loops copy method fields into controls in LoadMthd and back out in BuildMethod.
 * Each constructor fills the arrays, sets limits, fills the combos and translates before loading,
 * then builds once. BuildMethod replaces condMethod and its task list: a water dip, then a stage
 * move and a pump task for each checked step. SaveMthd writes the rebuilt method and logs changes
 * against oldMethod.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AATI.Controls;
using AATI.Utility.Files;
using IxtaLin.MethodClasses;
using ClassLib_Utilities;

namespace IxtaLin
{
	/// <summary>
	/// Conditioning method display
	/// </summary>
	public class FormEditCond : System.Windows.Forms.Form
	{
		#region instance declaration
		/// <summary>
		/// The method shown by the form and read through CondMethod. BuildMethod replaces this
		/// object on every call, so a reference taken earlier keeps pointing at the older instance.
		/// </summary>
		clsMethodCond condMethod;
		/// <summary>
		/// This stays null when the loaded file did not exist. Change logging is skipped while it
		/// is null.
		/// </summary>
		clsMethodCond oldMethod;	// to compare changes
		/// <summary>
		/// Target file of the form. An empty value means the method lives only in memory. LoadMthd
		/// and SaveMthd set it, BuildMethod takes the method name from it, and btnOK_Click uses it
		/// to decide whether to save.
		/// </summary>
		string FileName;
		/// <summary>
		/// This and the next six arrays hold the designer controls in step order. Index i is step
		/// i+1, so every per-step loop addresses group box i+1 through them.
		/// </summary>
		CheckBox[] checkPump;
		ComboBox[] comboSolutions;
		ComboBox[] comboTrays;
		ComboBox[] comboRows;
		NumericUpDown[] numPres;
		NumericUpDown[] numFlow;
		NumericUpDown[] numPumpTime;
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each group box holds one step's controls, and the digit at the end of a name gives its
		/// step.
		/// </summary>
		private CheckBox checkPump1;
		private NumericUpDown numPump1Time;
		private NumericUpDown numPres1;
		private NumericUpDown numFlow1;
		private Label _labelMin1;
		private Label label7;
		private Label label11;
		private Label labPressure1;
		private Label labTime1;
		private Label labFlowRate1;
		private GroupBox groupBox1;
		private Button btnLoad;
		private Button btnSaveAs;
		private Button btnOK;
		private Button btnCancel;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		private Label labSolution1;
		private ComboBox comboSolution1;
		private Panel panel1;
		private Label labRow1;
		private ComboBox comboTraySel1;
		private ComboBox comboRowSel1;
		private Label labTray1;
		private GroupBox groupBox2;
		private Label labRow2;
		private ComboBox comboTraySel2;
		private ComboBox comboRowSel2;
		private Label labTray2;
		private Label labSolution2;
		private ComboBox comboSolution2;
		private Label labFlowRate2;
		private Label labTime2;
		private Label labPressure2;
		private Label label8;
		private Label label9;
		private Label _labelMin2;
		private NumericUpDown numFlow2;
		private NumericUpDown numPres2;
		private NumericUpDown numPump2Time;
		private CheckBox checkPump2;
		private GroupBox groupBox3;
		private Label labRow3;
		private ComboBox comboTraySel3;
		private ComboBox comboRowSel3;
		private Label labTray3;
		private Label labSolution3;
		private ComboBox comboSolution3;
		private Label labFlowRate3;
		private Label labTime3;
		private Label labPressure3;
		private Label label18;
		private Label label21;
		private Label _labelMin3;
		private NumericUpDown numFlow3;
		private NumericUpDown numPres3;
		private NumericUpDown numPump3Time;
		private CheckBox checkPump3;
		#endregion

		/// <summary>
		/// Get the current method
		/// </summary>
		public clsMethodCond CondMethod { get { return condMethod; } }

		#region Initialization and form
		/// <summary>
		/// Caption prefix. TranslateText may replace it, and LoadMthd and SaveMthd join it with the
		/// file name to form the window text.
		/// </summary>
		string Title = "Conditioning Method";
		/// <summary>
		/// Constructor for the Form.  
		/// </summary>
		/// <param name="mthdName">Method file to be loaded or none</param>
		public FormEditCond(string mthdName)
		{
			// The control arrays below read the designer fields, which are null until this call
			// creates them.
			InitializeComponent();

			checkPump = new CheckBox[] { checkPump1, checkPump2, checkPump3 };
			comboSolutions = new ComboBox[] { comboSolution1, comboSolution2, comboSolution3 };
			comboTrays = new ComboBox[] { comboTraySel1, comboTraySel2, comboTraySel3 };
			comboRows = new ComboBox[] { comboRowSel1, comboRowSel2, comboRowSel3 };
			numPres = new NumericUpDown[] { numPres1, numPres2, numPres3 };
			numFlow = new NumericUpDown[] { numFlow1, numFlow2, numFlow3 };
			numPumpTime = new NumericUpDown[] { numPump1Time, numPump2Time, numPump3Time };
			// The pressure and flow limits are set before LoadMthd runs, because SafeNumAssign
			// checks file values against these limits.
			for (int i = 0; i < numPres.Length; i++)
			{
				// The configured pressure range replaces the designer range on all three steps.
				numPres[i].Maximum = (decimal)C_Config.maxPressure;
				numPres[i].Minimum = (decimal)C_Config.minPressure;
				// Without a syringe pump, the flow controls keep their designer range of 1 to
				// 2000.
				if (AppInfo.SyringePump != null)
				{
					numFlow[i].Maximum = (decimal)AppInfo.SyringePump.MaxFlowRate;
					numFlow[i].Maximum = (decimal)AppInfo.SyringePump.MaxFlowRate;
				}
			}

			// The combos are filled before loading, because LoadMthd clamps the selection indices
			// against their item counts.
			InitCombo();

			// Translation runs before the load because LoadMthd builds the window caption from
			// Title.
			TranslateText();

			LoadMthd(mthdName);

			// A final build makes condMethod and its task list match the controls right after
			// construction, including any values SafeNumAssign replaced.
			BuildMethod();
		}

		/// <summary>
		/// Constructor for the Form
		/// </summary>
		/// <param name="method">Method to create the form</param>
		public FormEditCond(clsMethod method)
		{
			// Same setup order as the file-name constructor, with one extra step that rebuilds the
			// row lists.
			InitializeComponent();

			checkPump = new CheckBox[] { checkPump1, checkPump2, checkPump3 };
			comboSolutions = new ComboBox[] { comboSolution1, comboSolution2, comboSolution3 };
			comboTrays = new ComboBox[] { comboTraySel1, comboTraySel2, comboTraySel3 };
			comboRows = new ComboBox[] { comboRowSel1, comboRowSel2, comboRowSel3 };
			numPres = new NumericUpDown[] { numPres1, numPres2, numPres3 };
			numFlow = new NumericUpDown[] { numFlow1, numFlow2, numFlow3 };
			numPumpTime = new NumericUpDown[] { numPump1Time, numPump2Time, numPump3Time };
			for (int i = 0; i < numPres.Length; i++)
			{
				numPres[i].Maximum = (decimal)C_Config.maxPressure;
				numPres[i].Minimum = (decimal)C_Config.minPressure;
				if (AppInfo.SyringePump != null)
				{
					numFlow[i].Maximum = (decimal)AppInfo.SyringePump.MaxFlowRate;
					numFlow[i].Maximum = (decimal)AppInfo.SyringePump.MaxFlowRate;
				}
			}

			InitCombo();
            // Only this constructor rebuilds the row lists from the capillary count. The file-name
            // constructor keeps the designer rows A to H.
            InitRowCombos(AppInfo.CapCount);

			TranslateText();

			// condMethod is set before LoadMthd(""), which skips the file read and fills the
			// controls from this method. FileName becomes empty, so OK builds the method without
			// saving it.
			condMethod = (clsMethodCond)method;
			LoadMthd("");

			BuildMethod();
		}

		/// <summary>
		/// Discards any existing items in the solution and tray combos of all three steps and
		/// refills them from the shared lists. The row combos are not touched here.
		/// </summary>
		void InitCombo()
		{
			for (int i = 0; i < comboSolutions.Length; i++)
			{
				comboSolutions[i].Items.Clear();
				for (int j = 0; j < clsMethodCond.GelNames.Length; j++)
					comboSolutions[i].Items.Add(clsMethodCond.GelNames[j]);
				// GelNames must have at least one entry.
				comboSolutions[i].SelectedIndex = 0;
			}
			for (int i = 0; i < comboTrays.Length; i++)
			{
				comboTrays[i].Items.Clear();
				for (int j = 0; j < AppInfo.TrayNames.Length; j++)
					comboTrays[i].Items.Add(AppInfo.TrayNames[j]);
				// TrayNames must have at least two entries, since index 1 is the default.
				comboTrays[i].SelectedIndex = 1;
			}
		}
        /// <summary>
        /// Replaces the row items of all three steps and selects the first one. For example, a
        /// count of 48 fills every row combo from Tray48Cap, and a count of 96 leaves only A.
        /// </summary>
        void InitRowCombos(int numCaps)
        {
            // 24 and 48 capillaries use their own row sets, and 96 allows only row A. Any other
            // count uses the 12-capillary rows.
            char[] rows = AppInfo.Tray12Cap;
            if (numCaps == 24) rows = AppInfo.Tray24Cap;
            else if (numCaps == 48) rows = AppInfo.Tray48Cap;
            else if (numCaps == 96) rows = new char[] { 'A' };

            for (int i = 0; i < comboRows.Length; i++)
            {
                comboRows[i].Items.Clear();
                for (int j = 0; j < rows.Length; j++)
                    comboRows[i].Items.Add(rows[j].ToString());
                comboRows[i].SelectedIndex = 0;
            }
        }
        #endregion

		#region Translation
		/// <summary>
		/// Each text is looked up once and applied to the matching label in all three step groups.
		/// </summary>
		void TranslateText()
		{
			string s;

			// An empty translation keeps the English text. Title is used as the prefix of the
			// window caption.
			if ((s = clsLanguage.GetText("Conditioning Method")) != string.Empty) Title = s;
			if ((s = clsLanguage.GetText("Fill Pressure")) != string.Empty)
			{
				labPressure1.Text = s;
				labPressure2.Text = s;
				labPressure3.Text = s;
			}
			if ((s = clsLanguage.GetText("Flow rate")) != string.Empty)
			{
				labFlowRate1.Text = s;
				labFlowRate2.Text = s;
				labFlowRate3.Text = s;
			}
			if ((s = clsLanguage.GetText("Time")) != string.Empty)
			{
				labTime1.Text = s;
				labTime2.Text = s;
				labTime3.Text = s;
			}
			if ((s = clsLanguage.GetText("Solution")) != string.Empty)
			{
				labSolution1.Text = s;
				labSolution2.Text = s;
				labSolution3.Text = s;
			}
			if ((s = clsLanguage.GetText("Tray")) != string.Empty)
			{
				labTray1.Text = s;
				labTray2.Text = s;
				labTray3.Text = s;
			}
			if ((s = clsLanguage.GetText("Row")) != string.Empty)
			{
				labRow1.Text = s;
				labRow2.Text = s;
				labRow3.Text = s;
			}

			if ((s = clsLanguage.GetText("Load")) != string.Empty) btnLoad.Text = s;
			if ((s = clsLanguage.GetText("SaveAs")) != string.Empty) btnSaveAs.Text = s;
			if ((s = clsLanguage.GetText("OK")) != string.Empty) btnOK.Text = s;
			if ((s = clsLanguage.GetText("Cancel")) != string.Empty) btnCancel.Text = s;

			TranslateTextGelName();
		}

		void TranslateTextGelName()
		{
			string s;
			for (int i = 0; i < clsMethodCond.GelNames.Length; i++)
			{
				if (clsMethodCond.GelNames[i].Contains("Gel"))
				{
					if ((s = clsLanguage.GetText("Gel")) != string.Empty)
						clsMethodCond.GelNames[i].Replace("Gel", s);
				}
				if (clsMethodCond.GelNames[i].Contains("1"))
				{
					if ((s = clsLanguage.GetText("1")) != string.Empty)
						clsMethodCond.GelNames[i].Replace("1", s);
				}
				if (clsMethodCond.GelNames[i].Contains("2"))
				{
					if ((s = clsLanguage.GetText("2")) != string.Empty)
						clsMethodCond.GelNames[i].Replace("2", s);
				}
				if (clsMethodCond.GelNames[i].Contains("Conditioning"))
				{
					if ((s = clsLanguage.GetText("Conditioning")) != string.Empty)
						clsMethodCond.GelNames[i].Replace("Conditioning", s);
				}
			}
		}
		#endregion

		/// <summary>
		/// Show an this form only as reference
		/// </summary>
		/// <param name="mthdName">Method filename</param>
		public static void ShowOnly(string mthdName)
		{
			// The form is shown modeless, so this returns without waiting for it to close.
			FormEditCond fedit = new FormEditCond(mthdName);
			// disable all controls except Cancel
			for (int j = 0; j < fedit.Controls.Count; j++)
				if (fedit.Controls[j] != fedit.panel1)
					fedit.Controls[j].Enabled = false;
			// The loop above disables the group boxes and everything inside them. Inside panel1,
			// only Cancel stays enabled so the form can still be closed.
			for (int j = 0; j < fedit.panel1.Controls.Count; j++)
				if (fedit.panel1.Controls[j] != fedit.btnCancel)
					fedit.panel1.Controls[j].Enabled = false;
			fedit.Show();
		}

		#region File IO
		/// <summary>
		/// loads the selected method
		/// </summary>
		/// <param name="fname">filename</param>
		public bool LoadMthd(string fname)
		{
			// Returns true only when every step has been copied into the controls. On an exception
			// it shows a message, logs the error and returns false, and steps already filled keep
			// their new values.
			bool ret = false;
			int sel = 0;        // gel selection index
			try
			{
				// FileName is set before anything that can fail, so a failed load still changes
				// the name that BuildMethod and OK use.
				FileName = fname;
				// An empty name keeps the method passed to the constructor, or creates a default
				// one if there is none.
				if (fname.Length > 0)
				{
					// A method object is created even when the file does not exist. In that case
					// oldMethod stays null, and the first save logs no changes.
					condMethod = new clsMethodCond(fname);              // create a new method from the file
					if (File.Exists(fname))
						oldMethod = new clsMethodCond(condMethod);      // keep old setup to compare changes
					else
						oldMethod = null;
				}
				else if (condMethod == null)
					condMethod = new clsMethodCond();
				// DoStep must not have more than three entries, the size of the per-step control
				// arrays.
				for (int i = 0; i < condMethod.DoStep.Length; i++)
				{
					// Setting Checked raises CheckedChanged only when the value changes. That
					// handler enables or disables the step's group.
					checkPump[i].Checked = condMethod.DoStep[i];
					// assign values but clip to limits of the panel
					SafeNumAssign(numPres[i], (decimal)condMethod.gelPress[i]);
					SafeNumAssign(numFlow[i], (decimal)condMethod.gelFlowRate[i]);
					// File times are in seconds and the control shows minutes. For example, 150 s
					// shows as 2.5 min.
					SafeNumAssign(numPumpTime[i], (decimal)(condMethod.gelPressTimeS[i] / 60.0)); // minutes

					// Stored gel and tray selections start at 1. Values outside the list show as
					// its first or last entry.
					sel = condMethod.gelSelect[i] - 1;		// the gel selection array starts at 1
					// With four items in the list, a stored value of 9 gives index 8, which is
					// clamped to 3, and a stored 0 gives -1, which becomes 0.
					if (sel < 0) sel = 0;
					if (sel >= comboSolutions[i].Items.Count) sel = comboSolutions[i].Items.Count - 1;
					comboSolutions[i].SelectedIndex = sel;	// 0 offset

					sel = condMethod.pumpToTray[i] - 1;    // sizeTray starts at 1
					if (sel < 0) sel = 0;
					if (sel >= comboTrays[i].Items.Count) sel = comboTrays[i].Items.Count - 1;
					comboTrays[i].SelectedIndex = sel;
					char ch = condMethod.pumpToRow[i];
					// The row letter maps to a 0-based offset. A character below 'A' shows as row
					// A.
					sel = ch - 'A';
					// Row 'C' gives sel 2, and the combo text is set to "C". Only a character
					// below 'A' is replaced.
					if (sel >= 0)
						comboRows[i].Text = ch.ToString();
					else
						comboRows[i].Text = "A";
				}
				ret = true;
				// For an empty fname, GetFileName returns an empty string, so the caption ends in
				// ": ".
				this.Text = Title + ": " + Path.GetFileName(fname);
			}
			catch (Exception ex)
			{
				// Any failure inside the try is reported the same way, whether it comes from
				// reading the file or from filling a control.
				MessageBox.Show("Error loading: " + ex.Message);
				clsLog.ErrorLog("Edit Cond.", "Error loading: " + ex.Message);
			}
			return ret;
		}

		/// <summary>
		/// The NumericUpDown.Value setter throws when a value is outside Minimum..Maximum. Any such
		/// value, too high or too low, loads as Minimum and is logged.
		/// </summary>
		private void SafeNumAssign(NumericUpDown ctrl, decimal val)
		{
			try
			{
				// The setter accepts only values inside the control's Minimum..Maximum range,
				// which the constructors set before loading.
				ctrl.Value = val;
			}
			catch
			{
				ctrl.Value = ctrl.Minimum;
				clsLog.ErrorLog("Edit Sep.", "Method read error " + ctrl.Name);
			}
		}

		/// <summary>
		/// save the method to the specified file name
		/// </summary>
		/// <param name="fname">file name to write</param>
		/// <returns>true on success</returns>
		public bool SaveMthd(string fname)
		{
			// Returns true only when both the build and the write succeed. Each failure shows its
			// own message and leaves the file unwritten.
			bool ret = false;
			try
			{
				// FileName changes before the save is tried, so a later OK press targets this name
				// even if this save fails.
				FileName = fname;
				// fname needs a folder part. For a bare name, GetDirectoryName returns an empty
				// string and CreateDirectory throws, so the save ends in the catch.
				string path = Path.GetDirectoryName(fname);
				if (!Directory.Exists(path)) Directory.CreateDirectory(path);
				CIniFile iniMthd = new CIniFile(fname);

				// The method is rebuilt from the controls first, so the file always matches what
				// is shown.
				if (BuildMethod())
				{
					// The name is set after BuildMethod because BuildMethod replaces condMethod
					// with a new object.
					condMethod.Name = Path.GetFileName(fname);
					if (condMethod.Write(fname))
					{
						clsLog.EventLog("Cond Method", fname + " written.");
						ret = true;
						// The caption changes only after a successful write.
						this.Text = Title + ": " + Path.GetFileName(fname);
						// LogChanges must run before oldMethod is replaced, so that it compares
						// against the previous save. Each later save then compares against the
						// last one written.
						LogChanges();
						oldMethod = new clsMethodCond(condMethod);	// keep a record of the changes
					}
					else
						MessageBox.Show("Build write error.\nThis method was not saved.");
				}
				else
					MessageBox.Show("Build method error.\nThis method was not saved.");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error saving: " + ex.Message);
				clsLog.ErrorLog("Edit Cond.", "Error saving: " + ex.Message);
			}
			return ret;
		}

		/// <summary>
		/// Compares the previous and current method field by field for each step and logs one entry
		/// per step that differs. Nothing is logged when either method is null, as after loading a
		/// file that did not exist.
		/// </summary>
		private void LogChanges()
		{
			string msg = "";
			if (oldMethod != null && condMethod != null)
			{
				// The name change is flushed as its own log entry by the CheckMsg call that
				// follows.
				if (oldMethod.Name != condMethod.Name)
					msg = "Method name changed from " + oldMethod.Name + " to " + condMethod.Name + "\n";
				CheckMsg(ref msg);
				for (int i = 0; i < condMethod.DoStep.Length; i++)
				{
					if (oldMethod.DoStep[i] != condMethod.DoStep[i])
						msg += "Do step #" + (i + 1).ToString() + " set to: " + condMethod.DoStep[i].ToString() + "\n";
					if (oldMethod.gelPress[i] != condMethod.gelPress[i])
						msg += "Gel press. step #" + (i + 1).ToString() + " changed from " + oldMethod.gelPress[i] +
							" to " + condMethod.gelPress[i] + "\n";
					if (oldMethod.gelFlowRate[i] != condMethod.gelFlowRate[i])
						msg += "Flow rate step #" + (i + 1).ToString() + " changed from " + oldMethod.gelFlowRate[i] +
							" to " + condMethod.gelFlowRate[i] + "\n";
					if (oldMethod.gelPressTimeS[i] != condMethod.gelPressTimeS[i])
						msg += "Fill time step #" + (i + 1).ToString() + " changed from " + oldMethod.gelPressTimeS[i] +
							" to " + condMethod.gelPressTimeS[i] + "\n";
					// Tray and row are reported together as one value. For example, tray 2 row B
					// moving to tray 3 row A logs "2B to 3A".
					if (condMethod.pumpToTray[i] != oldMethod.pumpToTray[i] ||
						condMethod.pumpToRow[i] != oldMethod.pumpToRow[i])
						msg += "Pump to tray step #" + (i + 1).ToString() + " changed from " + oldMethod.pumpToTray[i].ToString() +
							oldMethod.pumpToRow[i].ToString() + " to " + condMethod.pumpToTray[i].ToString() +
							condMethod.pumpToRow[i].ToString() + "\n";
					CheckMsg(ref msg);
				}
			}
		}

		/// <summary>
		/// msg is passed by ref so the caller's text is cleared here and the next step starts from
		/// empty.
		/// </summary>
		private void CheckMsg(ref string msg)
		{
			// Empty messages are not logged. Each step's changes go out as a separate log entry.
			if (msg.Length > 1) clsLog.EventLog("Cond Method", condMethod.Name + ": " + msg);
			msg = "";
		}
		#endregion

		#region build and fill method
		/// <summary>
		/// This builds a new method object on every call, keeping the previous name. Fields and
		/// tasks come from the current controls, not from the loaded file.
		/// </summary>
		private bool BuildMethod()
		{
			// Returns false on an exception. Because condMethod is replaced early on, a failure
			// after that point leaves the new, partly filled object in place.
			bool ret = false;
			ctrlTaskStage tStage;
			ctrlTaskSyringePump tPump;
			int sel;
			string condName = "[No name]";
			try
			{
				// The old name is saved before condMethod is replaced, so it can be reused when
				// FileName is too short.
				if (condMethod != null) condName = condMethod.Name;
				condMethod = new clsMethodCond();
				// A file name of one character or less is ignored, and the previous name is kept.
				if (FileName.Trim().Length > 1)
					condMethod.Name = Path.GetFileName(FileName);
				else
					condMethod.Name = condName;
				condMethod.MethodType = methodTypes.CONDITIONING;
                // Any capillary count other than 12, 24 or 48 uses the 96 buffer position.
                FS10K_StagePositions WaterPos = C_Config.PosBuf96;
                if (C_Config.numberOfCaps == 12)
                    WaterPos = C_Config.PosBuf12;
                else if (C_Config.numberOfCaps == 24)
                    WaterPos = C_Config.PosBuf24;
                else if (C_Config.numberOfCaps == 48)
                    WaterPos = C_Config.PosBuf48;
                // The first loop copies every step into the method fields, checked or not. The
                // second loop creates tasks only for checked steps.
                for (int i = 0; i < condMethod.DoStep.Length; i++)
				{
					condMethod.DoStep[i] = checkPump[i].Checked;
					// Minutes are converted back to seconds and the cast drops any fraction. For
					// example, 2.5 min gives 150 s.
					condMethod.gelPressTimeS[i] = (int)(numPumpTime[i].Value * 60);		// seconds
					condMethod.gelPress[i] = (double)numPres[i].Value;
					// The cast drops the fraction of the flow rate, so 2.7 is stored as 2.
					condMethod.gelFlowRate[i] = (int)numFlow[i].Value;

					// choose the correct gel solution position
					sel = comboSolutions[i].SelectedIndex;
					// The index is checked against the GelPositions length, not the combo item
					// count. With three positions, an index of 5 is stored as gelSelect 1.
					if (sel < 0 || sel >= clsMethodCond.GelPositions.Length) sel = 0;
					condMethod.gelSelect[i] = sel + 1;

					// A tray combo with no selection reports -1, which is stored as tray 1.
					sel = comboTrays[i].SelectedIndex;
					if (sel < 0) sel = 0;
                    // With 96 or more capillaries, the row is forced to A before its text is read.
                    if (AppInfo.CapCount >= 96)
                        comboRows[i].SelectedIndex = 0;
                    condMethod.pumpToTray[i] = sel + 1;

                    // Only the first character of the trimmed text is used. An empty text leaves
                    // row A.
                    char row = 'A';
					if (comboRows[i].Text.Trim().Length > 0)
						row = comboRows[i].Text.Trim()[0];
					condMethod.pumpToRow[i] = row;
				}
				// Task order is the water dip (stage move, then injection), then for each checked
				// step a stage move followed by its pump task.
				condMethod.Tasks.Clear();                       // clear stage control tasks
				// The dip tasks are added right after Clear, so they always come before any step
				// tasks.
				WaterDip(WaterPos);
				// An unchecked step adds no tasks, but its values stay in the method fields and
				// are saved.
				for (int i = 0; i < condMethod.DoStep.Length; i++)
				{
					if (checkPump[i].Checked)
					{
						tStage = new ctrlTaskStage();		// stage control
						tPump = new ctrlTaskSyringePump();	// syringe fill
						// The 0-based tray and row offsets are passed as they are to
						// GetAbsStagePos.
						int tray = comboTrays[i].SelectedIndex;
						char row = 'A';
						if (comboRows[i].Text.Trim().Length > 0) row = comboRows[i].Text.Trim()[0];
						// 'C' gives row offset 2.
						int rowPos = row - 'A';
						sel = comboSolutions[i].SelectedIndex;
                        // The stage position takes the 0-based tray index, while pumpToTray stores
                        // it 1-based.
                        FS10K_StagePositions p = AppInfo.GetAbsStagePos(rowPos, tray);
						// A gel position of 2 puts both tasks of the step in method step 0. Any
						// other value puts them in method step 1.
						if (clsMethodCond.GelPositions[sel] == 2)
						{
							tPump.methodStep = 0; tStage.methodStep = 0;
						}
						else
						{
							tPump.methodStep = 1; tStage.methodStep = 1;
						}
						// Each step adds its stage move before its pump task, so the stage is in
						// position before the pump runs.
						tStage.SetParams(p);
						condMethod.Tasks.Add(tStage);
						if (sel < 0 || sel >= clsMethodCond.GelPositions.Length)
							sel = 0;

						// The casts drop fractions: a flow of 2.7 is passed as 2, and a time of
						// 2.5 in the control is passed as 2. Pressure keeps its decimals as a
						// double.
						tPump.SetParams(C_Config.emptyResRate, C_Config.fillResRate, (int)numFlow[i].Value,
							(double)numPres[i].Value, (int)numPumpTime[i].Value, clsMethodCond.GelPositions[sel],
							false, false);	// no step high or low
						condMethod.Tasks.Add(tPump);
					}
				}
				ret = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message);
				clsLog.ErrorLog("Cond. Method", "Building method: " + ex.Message);
			}
			return ret;
		}

		/// <summary>
		/// Adds exactly two tasks, a stage move and then an injection. It must run after
		/// Tasks.Clear and before the step tasks are added.
		/// </summary>
		void WaterDip(FS10K_StagePositions pos)
		{
			// Both dip tasks use method step 0, and the stage moves to the given buffer position.
			// The tasks added are new instances built from the configured ones.
			ctrlTaskStage tStage = new ctrlTaskStage();
			tStage.methodStep = 0;
			tStage.SetParams(pos);

			ctrlTaskInj tInject = new ctrlTaskInj();
			tInject.methodStep = 0;
			tInject.SetParams(0, C_Config.dipDelay);
			tStage = new ctrlTaskStage(tStage);
			condMethod.Tasks.Add(tStage);
			tInject = new ctrlTaskInj(tInject);
			condMethod.Tasks.Add(tInject);
		}
		#endregion

		#region Buttons and check boxes
		/// <summary>
		/// The method folder is created if it is missing, so the dialog can open there. LoadMthd
		/// reports its own errors, and this catch covers the folder and dialog calls.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Directory.Exists(AppInfo.MethodPath))
					Directory.CreateDirectory(AppInfo.MethodPath);
				openFileDialog1.InitialDirectory = AppInfo.MethodPath;
				openFileDialog1.DefaultExt = "mthdc";
				openFileDialog1.Filter = "Conditioning  Method File |*.mthdc";
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					LoadMthd(openFileDialog1.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error loading: " + ex.Message);
				clsLog.ErrorLog("Edit Cond.", "Error loading: " + ex.Message);
			}
		}

		/// <summary>
		/// Same folder handling as Load. SaveMthd shows its own error messages and returns false on
		/// failure, which this handler ignores.
		/// </summary>
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Directory.Exists(AppInfo.MethodPath))
					Directory.CreateDirectory(AppInfo.MethodPath);
				saveFileDialog1.InitialDirectory = AppInfo.MethodPath;
				saveFileDialog1.DefaultExt = "mthdc";
				saveFileDialog1.Filter = "Conditioning  Method File |*.mthdc";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					SaveMthd(saveFileDialog1.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error saving: " + ex.Message);
				clsLog.ErrorLog("Edit Cond.", "Error saving: " + ex.Message);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With a file name, OK saves the method and records it as the last conditioning
			// method. If the save fails, the dialog stays open.
			if (FileName.Length > 0)
			{
				if (SaveMthd(FileName))
				{
					// The path of the saved method is stored as the last conditioning method, and
					// the setting is written out right away.
					C_Config.condMethod = condMethod.MethodFile;
					C_Config.writeLastMethods();
					DialogResult = DialogResult.OK;
				}
			}
			else
			{
				// Without a file name, the method is built in memory only. The caller reads it
				// through CondMethod.
				BuildMethod();
				// Setting DialogResult closes a form shown with ShowDialog. The return value of
				// BuildMethod is not checked here.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Close is needed because setting DialogResult does not close a modeless form, such as the
		/// one ShowOnly opens.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		// each check box groups the controls in the group box for display
		private void checkPump1_CheckedChanged(object sender, EventArgs e)
		{
			// The check box enables or disables the other controls in its group. With 96 or more
			// capillaries, the row stays at A and disabled even when the step is checked.
			for (int i = 0; i < groupBox1.Controls.Count; i++)
				if (groupBox1.Controls[i] != checkPump1)
					groupBox1.Controls[i].Enabled = checkPump1.Checked;
            if (AppInfo.CapCount >= 96)
            {
                comboRowSel1.SelectedIndex = 0;
                comboRowSel1.Enabled = false;
            }
		}

		/// <summary>
		/// Same as step 1, for the second group box and its row combo.
		/// </summary>
		private void checkPump2_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < groupBox2.Controls.Count; i++)
				if (groupBox2.Controls[i] != checkPump2)
					groupBox2.Controls[i].Enabled = checkPump2.Checked;
            if (AppInfo.CapCount >= 96)
            {
                comboRowSel2.SelectedIndex = 0;
                comboRowSel2.Enabled = false;
            }
		}

		/// <summary>
		/// Same as step 1, for the third group box and its row combo.
		/// </summary>
		private void checkPump3_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < groupBox3.Controls.Count; i++)
				if (groupBox3.Controls[i] != checkPump3)
					groupBox3.Controls[i].Enabled = checkPump3.Checked;
            if (AppInfo.CapCount >= 96)
            {
                comboRowSel3.SelectedIndex = 0;
                comboRowSel3.Enabled = false;
            }
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditCond));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labRow1 = new System.Windows.Forms.Label();
			this.comboTraySel1 = new System.Windows.Forms.ComboBox();
			this.comboRowSel1 = new System.Windows.Forms.ComboBox();
			this.labTray1 = new System.Windows.Forms.Label();
			this.labSolution1 = new System.Windows.Forms.Label();
			this.comboSolution1 = new System.Windows.Forms.ComboBox();
			this.labFlowRate1 = new System.Windows.Forms.Label();
			this.labTime1 = new System.Windows.Forms.Label();
			this.labPressure1 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this._labelMin1 = new System.Windows.Forms.Label();
			this.numFlow1 = new System.Windows.Forms.NumericUpDown();
			this.numPres1 = new System.Windows.Forms.NumericUpDown();
			this.numPump1Time = new System.Windows.Forms.NumericUpDown();
			this.checkPump1 = new System.Windows.Forms.CheckBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labRow2 = new System.Windows.Forms.Label();
			this.comboTraySel2 = new System.Windows.Forms.ComboBox();
			this.comboRowSel2 = new System.Windows.Forms.ComboBox();
			this.labTray2 = new System.Windows.Forms.Label();
			this.labSolution2 = new System.Windows.Forms.Label();
			this.comboSolution2 = new System.Windows.Forms.ComboBox();
			this.labFlowRate2 = new System.Windows.Forms.Label();
			this.labTime2 = new System.Windows.Forms.Label();
			this.labPressure2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this._labelMin2 = new System.Windows.Forms.Label();
			this.numFlow2 = new System.Windows.Forms.NumericUpDown();
			this.numPres2 = new System.Windows.Forms.NumericUpDown();
			this.numPump2Time = new System.Windows.Forms.NumericUpDown();
			this.checkPump2 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labRow3 = new System.Windows.Forms.Label();
			this.comboTraySel3 = new System.Windows.Forms.ComboBox();
			this.comboRowSel3 = new System.Windows.Forms.ComboBox();
			this.labTray3 = new System.Windows.Forms.Label();
			this.labSolution3 = new System.Windows.Forms.Label();
			this.comboSolution3 = new System.Windows.Forms.ComboBox();
			this.labFlowRate3 = new System.Windows.Forms.Label();
			this.labTime3 = new System.Windows.Forms.Label();
			this.labPressure3 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this._labelMin3 = new System.Windows.Forms.Label();
			this.numFlow3 = new System.Windows.Forms.NumericUpDown();
			this.numPres3 = new System.Windows.Forms.NumericUpDown();
			this.numPump3Time = new System.Windows.Forms.NumericUpDown();
			this.checkPump3 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPres1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPump1Time)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPres2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPump2Time)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPres3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPump3Time)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 13);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(247, 13);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Location = new System.Drawing.Point(130, 13);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
			this.btnSaveAs.TabIndex = 21;
			this.btnSaveAs.Text = "&Save as...";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(49, 13);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(75, 23);
			this.btnLoad.TabIndex = 20;
			this.btnLoad.Text = "&Load...";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labRow1);
			this.groupBox1.Controls.Add(this.comboTraySel1);
			this.groupBox1.Controls.Add(this.comboRowSel1);
			this.groupBox1.Controls.Add(this.labTray1);
			this.groupBox1.Controls.Add(this.labSolution1);
			this.groupBox1.Controls.Add(this.comboSolution1);
			this.groupBox1.Controls.Add(this.labFlowRate1);
			this.groupBox1.Controls.Add(this.labTime1);
			this.groupBox1.Controls.Add(this.labPressure1);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this._labelMin1);
			this.groupBox1.Controls.Add(this.numFlow1);
			this.groupBox1.Controls.Add(this.numPres1);
			this.groupBox1.Controls.Add(this.numPump1Time);
			this.groupBox1.Controls.Add(this.checkPump1);
			this.groupBox1.Location = new System.Drawing.Point(10, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(463, 119);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// labRow1
			// 
			this.labRow1.AutoSize = true;
			this.labRow1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labRow1.Location = new System.Drawing.Point(340, 76);
			this.labRow1.Name = "labRow1";
			this.labRow1.Size = new System.Drawing.Size(33, 15);
			this.labRow1.TabIndex = 94;
			this.labRow1.Text = "Row:";
			this.labRow1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboTraySel1
			// 
			this.comboTraySel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTraySel1.FormattingEnabled = true;
			this.comboTraySel1.Location = new System.Drawing.Point(238, 74);
			this.comboTraySel1.Name = "comboTraySel1";
			this.comboTraySel1.Size = new System.Drawing.Size(96, 21);
			this.comboTraySel1.TabIndex = 93;
			// 
			// comboRowSel1
			// 
			this.comboRowSel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRowSel1.FormattingEnabled = true;
			this.comboRowSel1.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
			this.comboRowSel1.Location = new System.Drawing.Point(379, 73);
			this.comboRowSel1.Name = "comboRowSel1";
			this.comboRowSel1.Size = new System.Drawing.Size(53, 21);
			this.comboRowSel1.TabIndex = 95;
			// 
			// labTray1
			// 
			this.labTray1.AutoSize = true;
			this.labTray1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labTray1.Location = new System.Drawing.Point(199, 76);
			this.labTray1.Name = "labTray1";
			this.labTray1.Size = new System.Drawing.Size(33, 15);
			this.labTray1.TabIndex = 92;
			this.labTray1.Text = "Tray:";
			this.labTray1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labSolution1
			// 
			this.labSolution1.Location = new System.Drawing.Point(136, 16);
			this.labSolution1.Name = "labSolution1";
			this.labSolution1.Size = new System.Drawing.Size(96, 18);
			this.labSolution1.TabIndex = 50;
			this.labSolution1.Text = "Solution:";
			this.labSolution1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboSolution1
			// 
			this.comboSolution1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSolution1.FormattingEnabled = true;
			this.comboSolution1.Location = new System.Drawing.Point(238, 13);
			this.comboSolution1.Name = "comboSolution1";
			this.comboSolution1.Size = new System.Drawing.Size(149, 21);
			this.comboSolution1.TabIndex = 1;
			// 
			// labFlowRate1
			// 
			this.labFlowRate1.AutoSize = true;
			this.labFlowRate1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labFlowRate1.Location = new System.Drawing.Point(24, 77);
			this.labFlowRate1.Name = "labFlowRate1";
			this.labFlowRate1.Size = new System.Drawing.Size(58, 15);
			this.labFlowRate1.TabIndex = 48;
			this.labFlowRate1.Text = "Flow Rate";
			// 
			// labTime1
			// 
			this.labTime1.AutoSize = true;
			this.labTime1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labTime1.Location = new System.Drawing.Point(235, 47);
			this.labTime1.Name = "labTime1";
			this.labTime1.Size = new System.Drawing.Size(34, 15);
			this.labTime1.TabIndex = 47;
			this.labTime1.Text = "Time";
			// 
			// labPressure1
			// 
			this.labPressure1.AutoSize = true;
			this.labPressure1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labPressure1.Location = new System.Drawing.Point(13, 47);
			this.labPressure1.Name = "labPressure1";
			this.labPressure1.Size = new System.Drawing.Size(69, 15);
			this.labPressure1.TabIndex = 46;
			this.labPressure1.Text = "Fill Pressure";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(164, 78);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 13);
			this.label11.TabIndex = 45;
			this.label11.Text = "uL/s";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(164, 47);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 13);
			this.label7.TabIndex = 44;
			this.label7.Text = "PSI";
			// 
			// _labelMin1
			// 
			this._labelMin1.AutoSize = true;
			this._labelMin1.Location = new System.Drawing.Point(351, 49);
			this._labelMin1.Name = "_labelMin1";
			this._labelMin1.Size = new System.Drawing.Size(23, 13);
			this._labelMin1.TabIndex = 43;
			this._labelMin1.Text = "min";
			// 
			// numFlow1
			// 
			this.numFlow1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numFlow1.Location = new System.Drawing.Point(88, 72);
			this.numFlow1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.numFlow1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numFlow1.Name = "numFlow1";
			this.numFlow1.Size = new System.Drawing.Size(70, 23);
			this.numFlow1.TabIndex = 4;
			this.numFlow1.Value = new decimal(new int[] {
            22,
            0,
            0,
            65536});
			// 
			// numPres1
			// 
			this.numPres1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPres1.Location = new System.Drawing.Point(88, 43);
			this.numPres1.Maximum = new decimal(new int[] {
            450,
            0,
            0,
            0});
			this.numPres1.Name = "numPres1";
			this.numPres1.Size = new System.Drawing.Size(70, 23);
			this.numPres1.TabIndex = 2;
			this.numPres1.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
			// 
			// numPump1Time
			// 
			this.numPump1Time.DecimalPlaces = 1;
			this.numPump1Time.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPump1Time.Location = new System.Drawing.Point(275, 45);
			this.numPump1Time.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this.numPump1Time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPump1Time.Name = "numPump1Time";
			this.numPump1Time.Size = new System.Drawing.Size(70, 23);
			this.numPump1Time.TabIndex = 3;
			this.numPump1Time.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// checkPump1
			// 
			this.checkPump1.Checked = true;
			this.checkPump1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPump1.Location = new System.Drawing.Point(6, 13);
			this.checkPump1.Name = "checkPump1";
			this.checkPump1.Size = new System.Drawing.Size(118, 24);
			this.checkPump1.TabIndex = 0;
			this.checkPump1.Text = "Step #1";
			this.checkPump1.UseVisualStyleBackColor = true;
			this.checkPump1.CheckedChanged += new System.EventHandler(this.checkPump1_CheckedChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnLoad);
			this.panel1.Controls.Add(this.btnSaveAs);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Location = new System.Drawing.Point(10, 387);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(461, 53);
			this.panel1.TabIndex = 69;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labRow2);
			this.groupBox2.Controls.Add(this.comboTraySel2);
			this.groupBox2.Controls.Add(this.comboRowSel2);
			this.groupBox2.Controls.Add(this.labTray2);
			this.groupBox2.Controls.Add(this.labSolution2);
			this.groupBox2.Controls.Add(this.comboSolution2);
			this.groupBox2.Controls.Add(this.labFlowRate2);
			this.groupBox2.Controls.Add(this.labTime2);
			this.groupBox2.Controls.Add(this.labPressure2);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this._labelMin2);
			this.groupBox2.Controls.Add(this.numFlow2);
			this.groupBox2.Controls.Add(this.numPres2);
			this.groupBox2.Controls.Add(this.numPump2Time);
			this.groupBox2.Controls.Add(this.checkPump2);
			this.groupBox2.Location = new System.Drawing.Point(10, 137);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(463, 119);
			this.groupBox2.TabIndex = 70;
			this.groupBox2.TabStop = false;
			// 
			// labRow2
			// 
			this.labRow2.AutoSize = true;
			this.labRow2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labRow2.Location = new System.Drawing.Point(340, 76);
			this.labRow2.Name = "labRow2";
			this.labRow2.Size = new System.Drawing.Size(33, 15);
			this.labRow2.TabIndex = 94;
			this.labRow2.Text = "Row:";
			this.labRow2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboTraySel2
			// 
			this.comboTraySel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTraySel2.FormattingEnabled = true;
			this.comboTraySel2.Location = new System.Drawing.Point(238, 74);
			this.comboTraySel2.Name = "comboTraySel2";
			this.comboTraySel2.Size = new System.Drawing.Size(96, 21);
			this.comboTraySel2.TabIndex = 93;
			// 
			// comboRowSel2
			// 
			this.comboRowSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRowSel2.FormattingEnabled = true;
			this.comboRowSel2.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
			this.comboRowSel2.Location = new System.Drawing.Point(379, 73);
			this.comboRowSel2.Name = "comboRowSel2";
			this.comboRowSel2.Size = new System.Drawing.Size(53, 21);
			this.comboRowSel2.TabIndex = 95;
			// 
			// labTray2
			// 
			this.labTray2.AutoSize = true;
			this.labTray2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labTray2.Location = new System.Drawing.Point(199, 76);
			this.labTray2.Name = "labTray2";
			this.labTray2.Size = new System.Drawing.Size(33, 15);
			this.labTray2.TabIndex = 92;
			this.labTray2.Text = "Tray:";
			this.labTray2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labSolution2
			// 
			this.labSolution2.Location = new System.Drawing.Point(136, 16);
			this.labSolution2.Name = "labSolution2";
			this.labSolution2.Size = new System.Drawing.Size(96, 18);
			this.labSolution2.TabIndex = 50;
			this.labSolution2.Text = "Solution:";
			this.labSolution2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboSolution2
			// 
			this.comboSolution2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSolution2.FormattingEnabled = true;
			this.comboSolution2.Location = new System.Drawing.Point(238, 13);
			this.comboSolution2.Name = "comboSolution2";
			this.comboSolution2.Size = new System.Drawing.Size(149, 21);
			this.comboSolution2.TabIndex = 1;
			// 
			// labFlowRate2
			// 
			this.labFlowRate2.AutoSize = true;
			this.labFlowRate2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labFlowRate2.Location = new System.Drawing.Point(24, 77);
			this.labFlowRate2.Name = "labFlowRate2";
			this.labFlowRate2.Size = new System.Drawing.Size(58, 15);
			this.labFlowRate2.TabIndex = 48;
			this.labFlowRate2.Text = "Flow Rate";
			// 
			// labTime2
			// 
			this.labTime2.AutoSize = true;
			this.labTime2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labTime2.Location = new System.Drawing.Point(235, 47);
			this.labTime2.Name = "labTime2";
			this.labTime2.Size = new System.Drawing.Size(34, 15);
			this.labTime2.TabIndex = 47;
			this.labTime2.Text = "Time";
			// 
			// labPressure2
			// 
			this.labPressure2.AutoSize = true;
			this.labPressure2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labPressure2.Location = new System.Drawing.Point(13, 47);
			this.labPressure2.Name = "labPressure2";
			this.labPressure2.Size = new System.Drawing.Size(69, 15);
			this.labPressure2.TabIndex = 46;
			this.labPressure2.Text = "Fill Pressure";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(164, 78);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 13);
			this.label8.TabIndex = 45;
			this.label8.Text = "uL/s";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(164, 47);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 13);
			this.label9.TabIndex = 44;
			this.label9.Text = "PSI";
			// 
			// _labelMin2
			// 
			this._labelMin2.AutoSize = true;
			this._labelMin2.Location = new System.Drawing.Point(351, 49);
			this._labelMin2.Name = "_labelMin2";
			this._labelMin2.Size = new System.Drawing.Size(23, 13);
			this._labelMin2.TabIndex = 43;
			this._labelMin2.Text = "min";
			// 
			// numFlow2
			// 
			this.numFlow2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numFlow2.Location = new System.Drawing.Point(88, 72);
			this.numFlow2.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.numFlow2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numFlow2.Name = "numFlow2";
			this.numFlow2.Size = new System.Drawing.Size(70, 23);
			this.numFlow2.TabIndex = 4;
			this.numFlow2.Value = new decimal(new int[] {
            22,
            0,
            0,
            65536});
			// 
			// numPres2
			// 
			this.numPres2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPres2.Location = new System.Drawing.Point(88, 43);
			this.numPres2.Maximum = new decimal(new int[] {
            450,
            0,
            0,
            0});
			this.numPres2.Name = "numPres2";
			this.numPres2.Size = new System.Drawing.Size(70, 23);
			this.numPres2.TabIndex = 2;
			this.numPres2.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
			// 
			// numPump2Time
			// 
			this.numPump2Time.DecimalPlaces = 1;
			this.numPump2Time.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPump2Time.Location = new System.Drawing.Point(275, 45);
			this.numPump2Time.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this.numPump2Time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPump2Time.Name = "numPump2Time";
			this.numPump2Time.Size = new System.Drawing.Size(70, 23);
			this.numPump2Time.TabIndex = 3;
			this.numPump2Time.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// checkPump2
			// 
			this.checkPump2.Checked = true;
			this.checkPump2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPump2.Location = new System.Drawing.Point(6, 13);
			this.checkPump2.Name = "checkPump2";
			this.checkPump2.Size = new System.Drawing.Size(118, 24);
			this.checkPump2.TabIndex = 0;
			this.checkPump2.Text = "Step #2";
			this.checkPump2.UseVisualStyleBackColor = true;
			this.checkPump2.CheckedChanged += new System.EventHandler(this.checkPump2_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labRow3);
			this.groupBox3.Controls.Add(this.comboTraySel3);
			this.groupBox3.Controls.Add(this.comboRowSel3);
			this.groupBox3.Controls.Add(this.labTray3);
			this.groupBox3.Controls.Add(this.labSolution3);
			this.groupBox3.Controls.Add(this.comboSolution3);
			this.groupBox3.Controls.Add(this.labFlowRate3);
			this.groupBox3.Controls.Add(this.labTime3);
			this.groupBox3.Controls.Add(this.labPressure3);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.label21);
			this.groupBox3.Controls.Add(this._labelMin3);
			this.groupBox3.Controls.Add(this.numFlow3);
			this.groupBox3.Controls.Add(this.numPres3);
			this.groupBox3.Controls.Add(this.numPump3Time);
			this.groupBox3.Controls.Add(this.checkPump3);
			this.groupBox3.Location = new System.Drawing.Point(8, 262);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(463, 119);
			this.groupBox3.TabIndex = 71;
			this.groupBox3.TabStop = false;
			// 
			// labRow3
			// 
			this.labRow3.AutoSize = true;
			this.labRow3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labRow3.Location = new System.Drawing.Point(340, 76);
			this.labRow3.Name = "labRow3";
			this.labRow3.Size = new System.Drawing.Size(33, 15);
			this.labRow3.TabIndex = 94;
			this.labRow3.Text = "Row:";
			this.labRow3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboTraySel3
			// 
			this.comboTraySel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTraySel3.FormattingEnabled = true;
			this.comboTraySel3.Location = new System.Drawing.Point(238, 74);
			this.comboTraySel3.Name = "comboTraySel3";
			this.comboTraySel3.Size = new System.Drawing.Size(96, 21);
			this.comboTraySel3.TabIndex = 93;
			// 
			// comboRowSel3
			// 
			this.comboRowSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRowSel3.FormattingEnabled = true;
			this.comboRowSel3.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
			this.comboRowSel3.Location = new System.Drawing.Point(379, 73);
			this.comboRowSel3.Name = "comboRowSel3";
			this.comboRowSel3.Size = new System.Drawing.Size(53, 21);
			this.comboRowSel3.TabIndex = 95;
			// 
			// labTray3
			// 
			this.labTray3.AutoSize = true;
			this.labTray3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labTray3.Location = new System.Drawing.Point(199, 76);
			this.labTray3.Name = "labTray3";
			this.labTray3.Size = new System.Drawing.Size(33, 15);
			this.labTray3.TabIndex = 92;
			this.labTray3.Text = "Tray:";
			this.labTray3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labSolution3
			// 
			this.labSolution3.Location = new System.Drawing.Point(136, 16);
			this.labSolution3.Name = "labSolution3";
			this.labSolution3.Size = new System.Drawing.Size(96, 18);
			this.labSolution3.TabIndex = 50;
			this.labSolution3.Text = "Solution:";
			this.labSolution3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboSolution3
			// 
			this.comboSolution3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSolution3.FormattingEnabled = true;
			this.comboSolution3.Location = new System.Drawing.Point(238, 13);
			this.comboSolution3.Name = "comboSolution3";
			this.comboSolution3.Size = new System.Drawing.Size(149, 21);
			this.comboSolution3.TabIndex = 1;
			// 
			// labFlowRate3
			// 
			this.labFlowRate3.AutoSize = true;
			this.labFlowRate3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labFlowRate3.Location = new System.Drawing.Point(24, 77);
			this.labFlowRate3.Name = "labFlowRate3";
			this.labFlowRate3.Size = new System.Drawing.Size(58, 15);
			this.labFlowRate3.TabIndex = 48;
			this.labFlowRate3.Text = "Flow Rate";
			// 
			// labTime3
			// 
			this.labTime3.AutoSize = true;
			this.labTime3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labTime3.Location = new System.Drawing.Point(235, 47);
			this.labTime3.Name = "labTime3";
			this.labTime3.Size = new System.Drawing.Size(34, 15);
			this.labTime3.TabIndex = 47;
			this.labTime3.Text = "Time";
			// 
			// labPressure3
			// 
			this.labPressure3.AutoSize = true;
			this.labPressure3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labPressure3.Location = new System.Drawing.Point(13, 47);
			this.labPressure3.Name = "labPressure3";
			this.labPressure3.Size = new System.Drawing.Size(69, 15);
			this.labPressure3.TabIndex = 46;
			this.labPressure3.Text = "Fill Pressure";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(164, 78);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(29, 13);
			this.label18.TabIndex = 45;
			this.label18.Text = "uL/s";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(164, 47);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(24, 13);
			this.label21.TabIndex = 44;
			this.label21.Text = "PSI";
			// 
			// _labelMin3
			// 
			this._labelMin3.AutoSize = true;
			this._labelMin3.Location = new System.Drawing.Point(351, 49);
			this._labelMin3.Name = "_labelMin3";
			this._labelMin3.Size = new System.Drawing.Size(23, 13);
			this._labelMin3.TabIndex = 43;
			this._labelMin3.Text = "min";
			// 
			// numFlow3
			// 
			this.numFlow3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numFlow3.Location = new System.Drawing.Point(88, 72);
			this.numFlow3.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.numFlow3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numFlow3.Name = "numFlow3";
			this.numFlow3.Size = new System.Drawing.Size(70, 23);
			this.numFlow3.TabIndex = 4;
			this.numFlow3.Value = new decimal(new int[] {
            22,
            0,
            0,
            65536});
			// 
			// numPres3
			// 
			this.numPres3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPres3.Location = new System.Drawing.Point(88, 43);
			this.numPres3.Maximum = new decimal(new int[] {
            450,
            0,
            0,
            0});
			this.numPres3.Name = "numPres3";
			this.numPres3.Size = new System.Drawing.Size(70, 23);
			this.numPres3.TabIndex = 2;
			this.numPres3.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
			// 
			// numPump3Time
			// 
			this.numPump3Time.DecimalPlaces = 1;
			this.numPump3Time.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPump3Time.Location = new System.Drawing.Point(275, 45);
			this.numPump3Time.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this.numPump3Time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPump3Time.Name = "numPump3Time";
			this.numPump3Time.Size = new System.Drawing.Size(70, 23);
			this.numPump3Time.TabIndex = 3;
			this.numPump3Time.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// checkPump3
			// 
			this.checkPump3.Checked = true;
			this.checkPump3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPump3.Location = new System.Drawing.Point(6, 13);
			this.checkPump3.Name = "checkPump3";
			this.checkPump3.Size = new System.Drawing.Size(118, 24);
			this.checkPump3.TabIndex = 0;
			this.checkPump3.Text = "Step #3";
			this.checkPump3.UseVisualStyleBackColor = true;
			this.checkPump3.CheckedChanged += new System.EventHandler(this.checkPump3_CheckedChanged);
			// 
			// FormEditCond
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(483, 451);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormEditCond";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Conditioning Method";
			this.Load += new System.EventHandler(this.FormEditCond_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPres1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPump1Time)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPres2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPump2Time)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPres3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPump3Time)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// sets enables of controls
		private void FormEditCond_Load(object sender, EventArgs e)
		{
			// The designer sets each step check box to checked before it hooks up CheckedChanged,
			// and setting Checked to its current value raises no event. So the handlers are called
			// once here to apply the enabled state.
			checkPump1_CheckedChanged(sender, e);
			checkPump2_CheckedChanged(sender, e);
			checkPump3_CheckedChanged(sender, e);
		}
	}
}
