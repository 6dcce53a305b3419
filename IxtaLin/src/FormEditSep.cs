/*
 * Edits a separation method in a WinForms dialog and turns its settings into an ordered task list
 * for the instrument. One constructor works on a method file, falling back to the default method
 * path. The other works on a caller's clsMethodSep object in memory. Both set the voltage and
 * pressure limits before the Load event. On Load, ReflowDialog arranges the groups by access
 * level, then LoadMthd copies the method's fields into the controls and replays the CheckedChanged
 * handlers so the enable states match. On Save or OK, BuildMethod copies the controls back into
 * the shared method object and regenerates its Tasks, SaveMthd writes with a .bak rollback, and
 * LogChanges reports differences against the OldMethod snapshot.
 */
namespace IxtaLin {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using ClassLib_Utilities;
	using IxtaLin.MethodClasses;

	/// <summary>
	/// Dialog that edits one separation method. It is either file-based (Load/Save/Cancel) or edits
	/// a caller's method in memory (OK/Cancel), and it builds the instrument task list from the
	/// controls.
	/// </summary>
	public class FormEditSep : Form 
	{
		#region CONSTANTS
		/// <summary>
		/// This array and GelPositions are parallel. The gel at combo index i primes from syringe
		/// position GelPositions[i].
		/// </summary>
		private readonly String[] gelNames = { "Gel 1", "Gel 2" };
		/// <summary>
		/// BuildMethod passes the selected entry to the gel-fill syringe task. Adding a gel needs a
		/// name in gelNames and a position at the same index here, or the clamp in BuildMethod
		/// falls back to the first gel.
		/// </summary>
		private readonly int[] GelPositions = { 3, 4 };
		#endregion CONSTANTS

        #region Class Variables
		/// <summary>
		/// True when the form edits a caller's object and shows the OK/Cancel panel; false in file
		/// mode. It picks the command panel in ReflowDialog and the branch taken in btnOK_Click.
		/// </summary>
		private bool Load_OKCancel_Buttons;

		/// <summary>
		/// Full path of the method file in file mode, and empty in OK/Cancel mode. BuildMethod
		/// derives method.Name from it, and SaveMthd replaces it with the path being written.
		/// </summary>
		private string fileName;
		/// <summary>
		/// The object being edited. BuildMethod writes every control into it, and LoadMthd replaces
		/// it with a new instance whenever a non-empty file name is loaded.
		/// </summary>
		private clsMethodSep method;
		/// <summary>
		/// Baseline for LogChanges. While it is null, LogChanges writes nothing.
		/// </summary>
		private clsMethodSep OldMethod;

		/// <summary>
		/// This flag is static, so it is shared by every open instance. Each constructor resets it
		/// to false. ShowOnly sets it only after construction, so the Load handler of that form
		/// still sees true.
		/// </summary>
		static bool bShowOnly;
		/// <summary>
		/// This stays at -9999 unless the OK/Cancel path copies method.MethodID. CheckMsg passes it
		/// to every event log entry.
		/// </summary>
		private int methodID = -9999;  // assume that this doesn't exist in db


		private string methodFolder = "";
		/// <summary>
		/// This is evaluated once, when the field initializer runs. A change to CurrentUser
		/// afterwards has no effect on this form.
		/// </summary>
		private bool RALMENEX_Access = (CurrentUser.AccessLevel > 3);
		#endregion Class Variables

		#region Define
		/// <summary>
		/// Used as the lookup key for the window title in TranslateText. LoadMthd and SaveMthd
		/// later overwrite the title with a fixed English prefix and the file name.
		/// </summary>
		private const string Title = "Separation Method";
		#endregion Define
		#region Properties

		/// <summary>
		/// This returns the live object that BuildMethod keeps updating, not a copy.
		/// </summary>
		public clsMethodSep Method
		{
			// In OK/Cancel mode this is the same reference the caller passed to the constructor,
			// so reading it after OK gives the caller's own object.
			get { return method; }
		}

		/// <summary>
		/// Setting this before the form loads changes which file FormEditSep_Load reads, but only
		/// if that file exists; SaveMthd also overwrites it.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		#endregion Properties

		/// <summary>
		/// File-mode constructor. A path that does not exist is replaced by
		/// AppInfo.DefSeparationMethod. The file is read later in FormEditSep_Load, not here; this
		/// constructor only prepares the controls and a default method.
		/// </summary>
		public FormEditSep(string mthdName)
		{
			InitializeComponent();
			this.Load_OKCancel_Buttons = false;
			FormEditSep.bShowOnly = false;
			// InitCombo must run before BuildMethod so that the gel, tray and row combos already
			// have selections for BuildMethod to read.
			InitCombo();
			if (File.Exists(mthdName)) fileName = mthdName;
			else fileName = AppInfo.DefSeparationMethod;

            Decimal maxHv = (Decimal)15.0;
            // MaxHv is divided by 1000 to give the kV limit for all voltage fields; for example,
            // 15000 gives 15. Without a supply, 15 kV is kept.
            if (AppInfo.HvSupply != null) maxHv = ((Decimal)AppInfo.HvSupply.MaxHv / 1000);
            // Only the marker, sample and separation kV fields get the supply limit. numKVPrerun
            // keeps its designer maximum of 15 kV in both constructors.
            this.numInjKV.Maximum = maxHv;
            this.numMarker1KV.Maximum = maxHv;
            this.numSepKV.Maximum = maxHv;

            if (AppInfo.PressTrans != null)
            {
                // With a pressure transducer present, injection pressure is limited to -5..0 psi.
                // Without one, the designer range of -5..5 stays.
                this.numPress1.Minimum = (Decimal)(-5);  // psi
                this.numPress3.Minimum = (Decimal)(-5);
                this.numPress1.Maximum = (Decimal)(0);
                this.numPress3.Maximum = (Decimal)(0);
            }

            // This creates method from the designer defaults, so method is never null when Load
            // runs. Load then replaces it if the file exists.
            BuildMethod();
			// Runs last, so the translated texts are applied after all limits are set.
			// TranslateText also rescales the form.
			this.TranslateText();
		}

		// load a specific method from db
		public FormEditSep(clsMethodSep pMethod)
		{
			InitializeComponent();
			this.Load_OKCancel_Buttons = true;
			FormEditSep.bShowOnly = false;
			InitCombo();
			// This keeps the caller's reference, so BuildMethod later writes the edits straight
			// into the object the caller passed in. fileName stays empty, and FormEditSep_Load
			// then fills the controls from this object.
			method = pMethod;
			fileName = "";

            // Same kV limit rule as the file constructor: MaxHv divided by 1000, or 15 kV when
            // there is no supply.
            Decimal maxHv = (Decimal)15.0;
            if (AppInfo.HvSupply != null) maxHv = ((Decimal)AppInfo.HvSupply.MaxHv / 1000);
            this.numInjKV.Maximum = maxHv;
            this.numMarker1KV.Maximum = maxHv;
            this.numSepKV.Maximum = maxHv;

            if (AppInfo.PressTrans != null)
            {
                // Here the pressure limits come from the transducer itself, unlike the file
                // constructor, which uses fixed limits.
                this.numPress1.Minimum = (Decimal)AppInfo.PressTrans.MinPres_PSI;
                this.numPress3.Minimum = (Decimal)AppInfo.PressTrans.MinPres_PSI;
                this.numPress1.Maximum = (Decimal)AppInfo.PressTrans.MaxPres_PSI;
                this.numPress3.Maximum = (Decimal)AppInfo.PressTrans.MaxPres_PSI;
            }

			this.TranslateText();
		}



		/// <summary>
		/// This rebuilds the form as one top-down FlowLayoutPanel in fixed step order. Users with
		/// AccessLevel 1 or less see only the rinse and marker steps. Hidden controls still hold
		/// values, and BuildMethod still reads them.
		/// </summary>
		private void ReflowDialog(bool OKCancelOnly)
		{
			// The form itself is AutoSize with GrowAndShrink, so the window follows this
			// auto-sized panel as groups are added or left out.
			FlowLayoutPanel mainPanel = new FlowLayoutPanel();
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.AutoSize = true;

			// AccessLevel above 1 counts as technician. At 1 or below, the conditioning, prerun,
			// sample and separation groups are never added, so the Clear below drops them from the
			// form.
			bool isTech = (CurrentUser.AccessLevel > 1);
			if (isTech)
			{
				mainPanel.Controls.Add(this.conditioningGelPrimeGroupBox_0);
				mainPanel.Controls.Add(this.prerunPanel_1);
			}
			mainPanel.Controls.Add(this.firstRinsePanel_2);
			mainPanel.Controls.Add(this.markerInjectionGBox_3);
			mainPanel.Controls.Add(this.secondRinsePanel_4);
			if (isTech)
			{
				mainPanel.Controls.Add(this.sampleInjectionGBox_5);
				mainPanel.Controls.Add(this.separationPanel_6);
			}
			// The rinse-time group appears only for AccessLevel above 3, the same threshold that
			// enables gel prime and full conditioning in FormEditSep_Load.
			if (RALMENEX_Access) mainPanel.Controls.Add(this.RALMENEX_Controls_Gbox_7);


			// For low-access users the step checkboxes are hidden and plain labels take their
			// place. The rinse and marker steps therefore keep whatever on/off state the loaded
			// method has, and the user cannot change it.
			if (!isTech)
			{
				// set only marker and sep controls (rinse fixed)
				Label lbl0 = new Label() { Text = "Rinse", Location = new Point(6, 7) };
				this.firstRinsePanel_2.Controls.Add(lbl0);
				this.checkWaterDip1.Visible = false;
				this.labelTray2.Visible = false;
				this.comboTraySel1.Visible = false;
				// comboRowSel1 stays visible and follows the rinse check here. The handler calls
				// at the end of LoadMthd run later and set it again from the loaded state.
				this.comboRowSel1.Enabled = checkWaterDip1.Checked;
				this.labWDCount1.Visible = false;
				this.numDipCount1.Visible = false;

				Label lbl = new Label() { Text = "Marker Injection", Location = new Point(4, 10) };
				this.markerInjectionGBox_3.Controls.Add(lbl);
				this.checkMarker1.Visible = false;
				// These controls leave the marker box, but their values stay in the controls, so
				// the marker injection is still built with the loaded voltage, pressure and time.
				this.markerInjectionGBox_3.Controls.Remove(this.radioBtnVoltage1);
				this.markerInjectionGBox_3.Controls.Remove(this.radioBtnVac1);
				this.markerInjectionGBox_3.Controls.Remove(this._labelVoltage);
				this.markerInjectionGBox_3.Controls.Remove(this.label24);
				this.markerInjectionGBox_3.Controls.Remove(this.numMarker1KV);
				this.markerInjectionGBox_3.Controls.Remove(this.numPress1);
				this.markerInjectionGBox_3.Controls.Remove(this.label6);
				this.markerInjectionGBox_3.Controls.Remove(this.label23);
				this.markerInjectionGBox_3.Controls.Remove(this._labelTime);
				this.markerInjectionGBox_3.Controls.Remove(this.numMarker1Time);
				this.markerInjectionGBox_3.Controls.Remove(this.label5);

				// The second rinse gets the same treatment as the first. Its tray and dip count
				// are hidden, and only the row combo stays visible.
				this.checkWaterDip2.Visible = false;
				this.labelTray3.Visible = false;
				this.comboTraySel2.Visible = false;
				this.comboRowSel2.Enabled = checkWaterDip2.Checked;
				this.labWDCount2.Visible = false;
				this.numDipCount2.Visible = false;

				Label lbl1 = new Label() { Text = "Rinse", Location = new Point(6, 7) };
				this.secondRinsePanel_4.Controls.Add(lbl1);
			}

			// OKCancelOnly comes from Load_OKCancel_Buttons, so the panel shown depends on which
			// constructor built the form.
			if (OKCancelOnly) mainPanel.Controls.Add(this.commandPanel_8_OKCancel_only);
			else mainPanel.Controls.Add(this.commandPanel_8_LoadSaveCancel);

			// Adding a control to mainPanel already moves it off the form, so Clear only drops
			// what was not added: the unused command panel and any groups hidden for this access
			// level. It must come after all the adds.
			this.Controls.Clear();
			// After this, the form holds only the flow panel. Every group that was not added is no
			// longer part of the window.
			this.Controls.Add(mainPanel);
		}


		/// <summary>
		/// Each key is looked up once, and a match is written to every control that shares that
		/// caption. For example, the Voltage key relabels the prerun, marker, sample and separation
		/// voltage labels together.
		/// </summary>
		private void TranslateText()
		{
			String strT;

			// Each designer text is kept when the language table returns an empty string.
			if( (strT = clsLanguage.GetText(Title)) != String.Empty)
				this.Text = strT;
			if( (strT = clsLanguage.GetText("Gel Prime Only")) != String.Empty) 
				checkGelPrime.Text = strT;
			if( (strT = clsLanguage.GetText("Full Condition")) != String.Empty) 
				checkCondition.Text = strT;
			if( (strT = clsLanguage.GetText("Gel prime to buffer")) != String.Empty) 
				checkPrimeToBuf.Text = strT;

			if( (strT = clsLanguage.GetText("Gel Selection")) != String.Empty) 
				label22.Text = strT;
			if( (strT = clsLanguage.GetText("Perform Prerun")) != String.Empty) 
				checkPreRun.Text = strT;
			if( (strT = clsLanguage.GetText("Voltage")) != String.Empty) 
            {
				label1.Text = strT;
				_labelVoltage.Text = strT;
				label13.Text = strT;
				label15.Text = strT;
			}
			// Time covers the prerun, marker, sample and separation time labels. The
			// rinse-duration labels are not included.
			if( (strT = clsLanguage.GetText("Time")) != String.Empty) 
            {
				label2.Text = strT;
				_labelTime.Text = strT;
				label12.Text = strT;
				label18.Text = strT;
            }
            if ((strT = clsLanguage.GetText("Row")) != String.Empty)
            {
                labelRow2.Text = strT;
                labelRow4.Text = strT;
                labelRow3.Text = strT;
            }
            if ((strT = clsLanguage.GetText("Count")) != String.Empty)
            {
                labWDCount1.Text = strT;
                labWDCount2.Text = strT;
            }
			if( (strT = clsLanguage.GetText("Pressure")) != String.Empty) 
            {
				label24.Text = strT;
				label28.Text = strT;
			}
				if( (strT = clsLanguage.GetText("Perform Prerun")) != String.Empty) checkPreRun.Text = strT;
				// Both rinse checkboxes share one caption, so the two rinse steps look the same on
				// screen.
				if( (strT = clsLanguage.GetText("Rinse")) != String.Empty) 
				{
					checkWaterDip1.Text = strT;
					checkWaterDip2.Text = strT;
				}
                if ((strT = clsLanguage.GetText("Marker Injection")) != string.Empty)
                {
                    checkMarker1.Text = strT;
                }
                if ((strT = clsLanguage.GetText("Voltage Injection")) != string.Empty)
                {
                    radioBtnVoltage1.Text = strT;
                    radioBtnVoltage3.Text = strT;
                }
				if( (strT = clsLanguage.GetText("Sample Injection")) != String.Empty) checkSampInj.Text = strT;
				if( (strT = clsLanguage.GetText("Vacuum Injection")) != String.Empty) 
				{
					radioBtnVac1.Text = strT;
					radioBtnVac3.Text = strT;
				}
				if( (strT = clsLanguage.GetText("Separation")) != String.Empty) checkSeparation.Text = strT;
				// A translated caption replaces the whole designer text, including the & access
				// key, so the key is lost unless the table entry carries one.
				if( (strT = clsLanguage.GetText("Load")) != String.Empty) btnLoad.Text = strT;
				if( (strT = clsLanguage.GetText("SaveAs")) != String.Empty) btnSaveAs.Text = strT;
				if( (strT = clsLanguage.GetText("OK")) != String.Empty) btnOK.Text = strT;
				if( (strT = clsLanguage.GetText("Cancel")) != String.Empty) btnCancel.Text = strT;
                if ((strT = clsLanguage.GetText("Tray")) != String.Empty)
                {
					this.labelTray3.Text = strT;
					this.labelTray2.Text = strT;
                }
                // kV covers the unit labels of prerun, marker, sample and separation.
                if ((strT = clsLanguage.GetText("kV")) != String.Empty)
                {
                    label3.Text = strT;
                    label6.Text = strT;
                    label11.Text = strT;
                    label16.Text = strT;
                }
                // Sec covers the prerun, marker and sample time units. Separation uses Min below,
                // because that control is in minutes.
                if ((strT = clsLanguage.GetText("Sec")) != String.Empty)
                {
                    label4.Text = strT;
                    label5.Text = strT;
                    label14.Text = strT;
                }
                if ((strT = clsLanguage.GetText("Min")) != String.Empty)
                {
                    label17.Text = strT;
                }
				if((strT = clsLanguage.GetText("PSI")) != String.Empty)
				{
					label23.Text = strT;
					label27.Text = strT;
				}

				// Refresh repaints with the new texts before the form is rescaled.
				this.Refresh();
			// Rescaling is needed because translated texts can change the size of auto-sized
			// labels.
			this.PerformAutoScale();
		}

		/// <summary>
		/// Opens a modeless copy with its top-level controls disabled.
		/// </summary>
		public static void ShowOnly(string mthdName)
		{
			FormEditSep frmEDit = new FormEditSep(mthdName);
			// At this point Controls still holds the designer's top-level groups, because
			// ReflowDialog runs only at Load. Disabling a group disables everything inside it, and
			// the groups stay disabled after they move into the flow panel.
			for (int i = 0; i < frmEDit.Controls.Count; i++)
			{
				if (frmEDit.Controls[i] != frmEDit.commandPanel_8_LoadSaveCancel)
					frmEDit.Controls[i].Enabled = false;
			}
			// The Load/Save panel itself stays enabled so that Cancel still works. Its three file
			// buttons are disabled one by one.
			frmEDit.btnLoad.Enabled = false;
			frmEDit.btnSaveAs.Enabled = false;
			frmEDit.btnSave.Enabled = false;
			// This is set after the constructor, which would otherwise reset it, and before Show,
			// so FormEditSep_Load skips re-enabling the gel prime controls.
			FormEditSep.bShowOnly = true;
			// Show rather than ShowDialog, so the caller continues at once and gets no dialog
			// result.
			frmEDit.Show();
		}

		/// <summary>
		/// AppInfo.TrayNames must hold at least one name; setting SelectedIndex to 0 on an empty
		/// list throws.
		/// </summary>
		void InitCombo()
		{
			comboGel.Items.Clear();
			// Items follow gelNames in order, so combo index i maps to GelPositions[i] in
			// BuildMethod.
			for (int i = 0; i < gelNames.Length; i++) comboGel.Items.Add(gelNames[i]);
			comboGel.SelectedIndex = 0;

			comboTraySel1.Items.Clear();
			comboTraySel2.Items.Clear();
			// Both rinse tray combos list the same names. LoadMthd and BuildMethod store
			// SelectedIndex + 1 as the tray number, so the order of AppInfo.TrayNames defines the
			// stored numbers.
			for (int i = 0; i < AppInfo.TrayNames.Length; i++)
			{
				comboTraySel1.Items.Add(AppInfo.TrayNames[i]);
				comboTraySel2.Items.Add(AppInfo.TrayNames[i]);
			}
			comboTraySel1.SelectedIndex = 0;
			comboTraySel2.SelectedIndex = 0;

			// Row lists depend on the configured cap count and replace the designer's fixed A–H
			// lists.
			InitCombos(AppInfo.CapCount);
		}

		/// <summary>
		/// The designer's A–H items are replaced with the rows for this cap count. Any count other
		/// than 24, 48 or 96 gets the 12-cap rows.
		/// </summary>
		void InitCombos(int numCaps)
		{
			comboRowSel1.Items.Clear();
			comboRowSel2.Items.Clear();
			comboMarkerRow.Items.Clear();
			char[] rowsForCap = AppInfo.Tray12Cap;
			if (numCaps == 24) rowsForCap = AppInfo.Tray24Cap;
			else if (numCaps == 48) rowsForCap = AppInfo.Tray48Cap;

            else if (numCaps == 96) rowsForCap = new char[] { 'A' };

			for (int i = 0; i < rowsForCap.Length; i++)
			{
				comboRowSel1.Items.Add(rowsForCap[i].ToString());
				comboRowSel2.Items.Add(rowsForCap[i].ToString());
				comboMarkerRow.Items.Add(rowsForCap[i].ToString());
			}
			// Setting index 0 needs at least one row in the chosen array.
			comboRowSel1.SelectedIndex = 0;
			comboRowSel2.SelectedIndex = 0;
			comboMarkerRow.SelectedIndex = 0;
		}
		/// <summary>
		/// Selects the combo item equal to row. When none matches and nothing is selected, the
		/// first row is used. method.markerRow is then set from whatever is selected.
		/// </summary>
		private void updateMarkerCombo(char row)
		{
			for (int i = 0; i < comboMarkerRow.Items.Count; i++)
            {
				// char.Parse throws unless the item text is exactly one character. InitCombos
				// fills the items from single chars, which meets that.
				if (char.Parse(comboMarkerRow.Items[i].ToString()) == row)
                {
                    comboMarkerRow.SelectedIndex = i;
                    break;
                }
            }
            // This fallback applies only when nothing is selected. If another row was already
            // selected and nothing matched, that row stays and markerRow follows it: with B
            // selected and row 'Z', markerRow becomes 'B'.
            if (comboMarkerRow.SelectedIndex < 0) comboMarkerRow.SelectedIndex = 0;
			method.markerRow = char.Parse(comboMarkerRow.Items[comboMarkerRow.SelectedIndex].ToString());
		}

		/// <summary>
		/// An empty fname keeps the current method, file name and OldMethod and only refreshes the
		/// controls. On any error the controls may be partly filled and the return value is false.
		/// </summary>
		bool LoadMthd(string fname)
		{
			bool bRet = false;
			decimal d;
			// Holds the 1-based tray numbers read from the method.
			int pos = 1;

			try
			{
				// A null fname throws here and is caught below, so the result is false with an
				// error box.
				if (fname.Length > 0)
				{
					fileName = fname;
					// The path constructor of clsMethodSep runs whether or not the file exists;
					// only the snapshot below depends on File.Exists.
					method = new clsMethodSep(fname);
					// OldMethod is the baseline for LogChanges. It is null when there is no
					// existing file, which turns change logging off.
					if (File.Exists(fname)) OldMethod = new clsMethodSep(method);
					else OldMethod = null;
				}

				checkGelPrime.Checked = method.gelPrime;
				checkCondition.Checked = method.conditioning;
				int gelSel = method.gelSelect;
				// gelSelect and the tray numbers are stored 1-based. Only the upper bound is
				// checked; a stored 0 gives index -1, which clears the selection.
				if (comboGel.Items.Count > (gelSel - 1))
					comboGel.SelectedIndex = gelSel - 1;
				checkPrimeToBuf.Checked = method.primeToBuf;

				checkPreRun.Checked = method.preRun;
				d = (decimal)(method.preRunKV);
				SafeNumAssign(numKVPrerun, d);

				d = (decimal)(method.preRunTimeS);
				SafeNumAssign(numTimePrerun, d);

				checkWaterDip1.Checked = method.waterDip1;
				pos = method.waterDip1tray;
				// Same 1-based rule as gelSelect. For example, waterDip1tray 2 selects index 1.
				if (comboTraySel1.Items.Count > (pos - 1))
					comboTraySel1.SelectedIndex = pos - 1;
				char row = method.waterDip1Row;
				// Text is set instead of SelectedIndex. A letter in the list becomes the
				// selection, and for this editable combo any other letter stays as plain text that
				// BuildMethod still reads.
				comboRowSel1.Text = row.ToString();
				int wd = method.waterDip1Count;
				SafeNumAssign(numDipCount1, (decimal)wd);
				int rt = method.waterDip1Time;
				SafeNumAssign(numRinseTime1, (decimal)rt);


				checkMarker1.Checked = method.marker;
				row = method.markerRow;
				comboMarkerRow.Text = row.ToString();
				d = (decimal)method.markerKV;
				SafeNumAssign(numMarker1KV,d );
				d = (decimal)method.marker1Press;
				SafeNumAssign(numPress1, d);
				d = (decimal)method.markerTimeS;
				SafeNumAssign(numMarker1Time, d);
				// Checking one radio button unchecks its partner in the same group box, so a
				// single assignment sets both buttons.
				if (method.markerVoltageInj)
                {
					radioBtnVoltage1.Checked = true;
                } 
				else radioBtnVac1.Checked = true;

				checkWaterDip2.Checked = method.waterDip2;
				pos = method.waterDip2tray;
				if (comboTraySel2.Items.Count > (pos - 1))
					comboTraySel2.SelectedIndex = pos - 1;
				row = method.waterDip2Row;
				comboRowSel2.Text = row.ToString();
				wd = method.waterDip2Count;
				SafeNumAssign(numDipCount2, (decimal)wd);
				rt = method.waterDip2Time;
				SafeNumAssign(numRinseTime2, (decimal)rt);


				this.checkSampInj.Checked = method.sample;
				// The sample injection type is restored the same way, through radioBtnVoltage3 and
				// radioBtnVac3.
				if (method.sampleVoltageInj )
				{
					radioBtnVoltage3.Checked = true;
				}
				else radioBtnVac3.Checked = true;
				d = (decimal)method.sampleKV;
				SafeNumAssign(numInjKV, d);
				d = (decimal)method.samplePress;
				SafeNumAssign(numPress3, d);
				d = (decimal)method.sampleTimeS;
				SafeNumAssign(numInjTime, d);

				checkSeparation.Checked = method.separation;
				d = (decimal)method.separationKV;
				SafeNumAssign(numSepKV, d);
				// The file keeps the separation time in seconds and the control shows minutes. For
				// example, 90 s shows as 1.5 min. BuildMethod multiplies back and truncates, so
				// 1.01 min is saved as 60 s, not 60.6.
				d = (decimal)(method.separationTimeS / 60.0);
				SafeNumAssign(numSepTimeMin, d);

				// With an empty fname the title shows only the prefix, because Path.GetFileName of
				// an empty string is empty.
				this.Text = "Separation Method: " + Path.GetFileName(fname);


				// The handlers are called directly because setting Checked to the value it already
				// has raises no CheckedChanged event. Without these calls, the enabled state of
				// the dependent controls would not match a freshly loaded method.
				checkGelPrime_CheckedChanged(null, null);
				checkPreRun_CheckedChanged(null, null);
				checkWaterDip1_CheckedChanged(null, null);
				checkMarker1_CheckedChanged(null, null);
				checkWaterDip2_CheckedChanged(null, null);
				checkSampInj_CheckedChanged(null, null);
				checkSeparation_CheckedChanged(null, null);

				bRet = true;
			}
			catch (Exception e)
			{
				// The error box and the log carry only the exception message, and any controls
				// filled before the failure keep their new values.
				MessageBox.Show("Error loading: " + e.Message);
				clsLog.ErrorLog("Edit Sep.", "Error loading: " + e.Message);
			}

			return bRet;
		}

		/// <summary>
		/// NumericUpDown.Value throws when the value is outside Minimum..Maximum. A stored 20 kV
		/// against a 15 kV limit is therefore shown as the control's Minimum and logged.
		/// </summary>
		void SafeNumAssign(NumericUpDown ctrl, decimal val)
		{
			try
			{
				ctrl.Value = val;
			}
			catch
			{
				// A value above Maximum also drops to Minimum, not to the nearest bound.
				ctrl.Value = ctrl.Minimum;
				// The log entry names the control, such as numSepKV, so the field that could not
				// be shown can be traced.
				clsLog.ErrorLog("Edit Sep.", "Method read error " + ctrl.Name);
			}
		}

		/// <summary>
		/// Compares OldMethod with method field by field and writes one event log entry per step
		/// group. It does nothing unless both objects exist.
		/// </summary>
		void LogChanges() // messy, but make sure everything is covered    
		{
			string msg = "";
			if (this.method != null && OldMethod != null)
			{
				if (method.Name != OldMethod.Name)
					msg += "Method name changed from " + OldMethod.Name + " to " + method.Name + "\n";
				if (OldMethod.gelPrime != method.gelPrime)
					msg += "Gel Prime changed to " + method.gelPrime.ToString() + "\n";
				if (OldMethod.conditioning != method.conditioning)
					msg += "Full Conditioning changed to " + method.conditioning.ToString() + "\n";
				// Gel names are taken from the combo only when both stored indices are at least 1.
				// A change to or from 0 adds no line.
				if (OldMethod.gelSelect != method.gelSelect)
				{
					int ind = method.gelSelect;
					int ind1 = OldMethod.gelSelect;
					if (ind > 0 && ind1 > 0)
						msg += "Selected Gel changed from " + comboGel.Items[ind1 - 1] + " to " + comboGel.Items[ind - 1] + "\n";
				}
				if (OldMethod.primeToBuf != method.primeToBuf)
					msg += "Prime to Buffer changed to " + method.primeToBuf.ToString() + "\n";
				// The first group also carries a method name change, if there is one, so that
				// change is logged together with the conditioning settings.
				CheckMsg(ref msg);
				if (OldMethod.preRun != method.preRun) 
					msg += "Prerun set to " + method.preRun.ToString() + "\n";

				if (OldMethod.preRunKV != method.preRunKV) 
					msg += "Prerun KV changed from " + OldMethod.preRunKV + " to " + method.preRunKV + "\n";

				if (OldMethod.preRunTimeS != method.preRunTimeS) 
					msg += "Prerun time changed from " + OldMethod.preRunTimeS + " to " + method.preRunTimeS + "\n";
				CheckMsg(ref msg);

				if (OldMethod.waterDip1 != method.waterDip1)
					msg += "Waterdip#1 set to " + method.waterDip1.ToString() + "\n";
				// Tray number and row are printed together. For example, tray 2 row B changed to
				// tray 1 row A is logged as 2B to 1A.
				if (OldMethod.waterDip1tray != method.waterDip1tray || OldMethod.waterDip1Row != method.waterDip1Row)
					msg += "Waterdip#1 tray changed from " + OldMethod.waterDip1tray.ToString() + OldMethod.waterDip1Row.ToString() +
						" to " + method.waterDip1tray.ToString() + method.waterDip1Row.ToString() + "\n";
				if (OldMethod.waterDip1Count != method.waterDip1Count)
					msg += "Waterdip#1 dips changed from " + OldMethod.waterDip1Count + " to " + method.waterDip1Count + "\n";
				if (OldMethod.waterDip1Time != method.waterDip1Time)
					msg += "Waterdip#1 time changed from " + OldMethod.waterDip1Time + " to " + method.waterDip1Time + "\n";
				CheckMsg(ref msg);
				if (OldMethod.marker != method.marker) 
					msg += "Marker set to " + method.marker.ToString() + "\n";
				if (OldMethod.markerVoltageInj != method.markerVoltageInj) 
					msg += "Marker voltage Inj set to " + method.markerVoltageInj.ToString() + "\n";

				if (OldMethod.markerRow != method.markerRow)
					msg += "Marker row changed from " + OldMethod.markerRow.ToString() + " to " + method.markerRow.ToString() + "\n";
				if (OldMethod.markerKV != method.markerKV) 
					msg += "Marker inj. KV changed from " + OldMethod.markerKV + " to " + method.markerKV + "\n";
				if (OldMethod.marker1Press != method.marker1Press) 
					msg += "Marker inj. press. changed from " + OldMethod.marker1Press + " to " + method.marker1Press + "\n";
				if (OldMethod.markerTimeS != method.markerTimeS) 
					msg += "Marker inj. time changed from " + OldMethod.markerTimeS + " to " + method.markerTimeS + "\n";
				CheckMsg(ref msg);
				if (OldMethod.waterDip2 != method.waterDip2)
					msg += "Waterdip#2 set to " + method.waterDip2.ToString() + "\n";
				if (OldMethod.waterDip2tray != method.waterDip2tray || OldMethod.waterDip2Row != method.waterDip2Row)
					msg += "Waterdip#2 tray changed from " + OldMethod.waterDip2tray.ToString() + OldMethod.waterDip2Row.ToString() +
						" to " + method.waterDip2tray.ToString() + method.waterDip2Row.ToString() + "\n";
				if (OldMethod.waterDip2Count != method.waterDip2Count)
					msg += "Waterdip#2 dips changed from " + OldMethod.waterDip2Count + " to " + method.waterDip2Count + "\n";
				if (OldMethod.waterDip2Time != method.waterDip2Time)
					msg += "Waterdip#2 time changed from " + OldMethod.waterDip2Time + " to " + method.waterDip2Time + "\n";
				CheckMsg(ref msg);
				if (OldMethod.sample != method.sample) 
					msg += "Sample Inj. set to " + method.sample.ToString() + "\n";
				if (OldMethod.sampleVoltageInj != method.sampleVoltageInj) 
					msg += "Sample voltage Inj set to " + method.sampleVoltageInj.ToString() + "\n";
				if (OldMethod.sampleKV != method.sampleKV) 
					msg += "Sample inj. KV changed from " + OldMethod.sampleKV + " to " + method.sampleKV + "\n";
				if (OldMethod.samplePress != method.samplePress) 
					msg += "Sample inj. press. changed from " + OldMethod.samplePress + " to " + method.samplePress + "\n";
				if (OldMethod.sampleTimeS != method.sampleTimeS) 
					msg += "Sample inj. time changed from " + OldMethod.sampleTimeS + " to " + method.sampleTimeS + "\n";
				CheckMsg(ref msg);

				if (OldMethod.separation != method.separation) 
					msg += "Separation set to " + method.separation.ToString() + "\n";
				if (OldMethod.separationKV != method.separationKV) 
					msg += "Separation KV changed from " + OldMethod.separationKV + " to " + method.separationKV + "\n";
				// The separation time is logged in seconds, as stored, not in the minutes the
				// control shows.
				if (OldMethod.separationTimeS != method.separationTimeS) 
					msg += "Separation time changed from " + OldMethod.separationTimeS + " to " + method.separationTimeS + "\n";
				CheckMsg(ref msg);

			}
		}
		/// <summary>
		/// The length test skips empty groups. Clearing msg afterwards lets the next group start
		/// fresh.
		/// </summary>
		void CheckMsg(ref string msg)
		{
			// method.Name prefixes each entry, so after a save the entry carries the name of the
			// new file.
			if (msg.Length > 1) clsLog.EventLog("Method", method.Name + ": " + msg,methodID);
			msg = "";
		}
		
		/// <summary>
		/// Saves in four steps: move an existing file to fname.bak, rebuild method from the
		/// controls, write it, then delete the backup. Any failure along the way calls RestoreMthd
		/// to put the backup back, and only a successful write returns true.
		/// </summary>
		public bool SaveMthd(string fname)
		{
			bool bResult = false;
			string bak = "";

			try
			{
				// fileName changes before anything is written, so the form points at the new path
				// even if the save then fails.
				fileName = fname;
				string dir = Path.GetDirectoryName(fname);
				if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
				if (File.Exists(fname))
				{
					string b = fname + ".bak";
					// An older backup is deleted first, because File.Move throws when the target
					// already exists.
					if (File.Exists(b)) File.Delete(b);
					File.Move(fname, b);
					bak = b;
				}

				// BuildMethod shows its own error box on failure, so a failed build gives that box
				// and the one below.
				if (BuildMethod())
				{
					// BuildMethod has already set the name from fileName. Setting it again from
					// fname gives the same file part.
					method.Name = Path.GetFileName(fname);
					if (method.Write(fname))
					{
						string oldBak = bak;
						// bak is cleared before the delete, so an exception from the delete cannot
						// make the catch block restore the old file over the one just written.
						bak = "";
						if (oldBak.Length > 0) File.Delete(oldBak);
						this.Text = "Separation Method: " + Path.GetFileName(fname);
						bResult = true;
						clsLog.EventLog("Method", fname + " written.");
						// Logging runs before the snapshot is replaced, so it reports changes
						// since the last load or save, and the next save reports only newer ones.
						LogChanges();                        
						OldMethod = new clsMethodSep(method);
					}
					else
					{
						RestoreMthd(fname, bak);
						MessageBox.Show("Build write error.\nThis method was not saved.");
					}
				}
				else
				{
					RestoreMthd(fname, bak);
					MessageBox.Show("Build method error.\nThis method was not saved.");
				}
			}
			catch (Exception e)
			{
				RestoreMthd(fname, bak);
				MessageBox.Show("Error saving: " + e.Message);
				clsLog.ErrorLog("Edit Cond.", "Error saving: " + e.Message );
			}

			return bResult;
		}

		/// <summary>
		/// Moves the backup back in place of fname. An empty bak means no file existed before the
		/// save, so nothing is restored. Errors here are only logged.
		/// </summary>
		private void RestoreMthd(string fname, string bak)
		{
			try
			{
				if (bak.Length == 0 || !File.Exists(bak)) return;
				if (File.Exists(fname)) File.Delete(fname);
				File.Move(bak, fname);
			}
			catch (Exception ex)
			{
				clsLog.ErrorLog("Edit Sep.", "Error restoring: " + ex.Message);
			}
		}
		
		/// <summary>
		/// Copies every control into method, then rebuilds Tasks from scratch in instrument order:
		/// conditioning, prerun, rinse 1, marker, rinse 2, sample, separation. Any exception
		/// returns false and leaves Tasks partly built.
		/// </summary>
		bool BuildMethod()
		{
			bool bResult = false;

			try
			{
				// A fresh method is created when none exists, so every copy below has a target.
				if (method == null)
					method = new clsMethodSep();
				// When there is a file name, the method name is always its file part.
				if (fileName != null && fileName.Length > 0)
					method.Name = Path.GetFileName(fileName);
				method.MethodType = methodTypes.SEPARATION;
				method.gelPrime = checkGelPrime.Checked;
				method.conditioning = checkCondition.Checked;
				// SelectedIndex -1 gives gelSelect 0, which LoadMthd later turns back into no
				// selection.
				method.gelSelect = comboGel.SelectedIndex + 1;
				method.primeToBuf = checkPrimeToBuf.Checked;

				method.preRun = this.checkPreRun.Checked;
				method.preRunKV = (double)numKVPrerun.Value;
				// Casting a decimal to int truncates toward zero, so 60.9 s would give 60.
				method.preRunTimeS = (int)this.numTimePrerun.Value;

				method.waterDip1 = this.checkWaterDip1.Checked;
				// SelectedIndex -1 would store tray 0, which LoadMthd turns back into no
				// selection.
				method.waterDip1tray = comboTraySel1.SelectedIndex + 1;
				// The row is the first character of the trimmed text; an empty text falls back to
				// 'A'.
				if (comboRowSel1.Text.Trim().Length > 0)
					method.waterDip1Row = comboRowSel1.Text.Trim()[0];
				else
					method.waterDip1Row = 'A';

				method.waterDip1Count = (int)numDipCount1.Value;
				method.waterDip1Time = (int)numRinseTime1.Value;

				method.marker = this.checkMarker1.Checked;
				method.markerVoltageInj = this.radioBtnVoltage1.Checked;
				method.markerKV = (double)numMarker1KV.Value;
				method.marker1Press = (double)numPress1.Value;
				// This checks C_Config.numberOfCaps, while the combos are filled from
				// AppInfo.CapCount. With 96 caps the marker row is forced to 'A'. Otherwise an
				// empty combo text leaves markerRow as it was.
				if (C_Config.numberOfCaps != 96)
				{
					if (comboMarkerRow.Text.Trim().Length > 0)
						method.markerRow = comboMarkerRow.Text.Trim()[0];
				}
				else
					method.markerRow = 'A';
				// This keeps the combo and method.markerRow pointing at the same listed row.
				updateMarkerCombo(method.markerRow);
				method.markerTimeS = (int)numMarker1Time.Value;

				method.waterDip2 = checkWaterDip2.Checked;
				method.waterDip2tray = comboTraySel2.SelectedIndex + 1;
				if (comboRowSel2.Text.Trim().Length > 0)
					method.waterDip2Row = comboRowSel2.Text.Trim()[0];
				else
					method.waterDip2Row = 'A';

				method.waterDip2Count = (int)numDipCount2.Value;
				method.waterDip2Time = (int)numRinseTime2.Value;

				method.sample = checkSampInj.Checked;
				method.sampleVoltageInj = radioBtnVoltage3.Checked;
				method.sampleKV = (double)numInjKV.Value;
				method.samplePress = (double)numPress3.Value;
				method.sampleTimeS = (int)numInjTime.Value;

				method.separation = this.checkSeparation.Checked;
				method.separationKV = (double)numSepKV.Value;
				// Stored in whole seconds, truncated. For example, 2.75 min gives 165.
				method.separationTimeS = (int)((double)numSepTimeMin.Value * 60.0);

				// Tasks is cleared so that repeated builds on the same object do not append
				// duplicate steps.
				method.Tasks.Clear();  // rebuild at each new method
				// These locals are reused for every step. Each Add stores a newly created task, so
				// no entry is shared.
				ctrlTaskStage stage = null;
				ctrlTaskSyringePump syr = null;
				ctrlTaskPrerun pre = null;
				ctrlTaskInj inj = null;
				ctrlVacInj vac = null;
				ctrlTaskSeparation sep = null;

				// Any cap count other than 12, 24 or 48 uses the 96-cap buffer position.
				FS10K_StagePositions posBf = C_Config.PosBuf96;
				if (C_Config.numberOfCaps == 12)
					posBf = C_Config.PosBuf12;
				else if (C_Config.numberOfCaps == 24)
					posBf = C_Config.PosBuf24;
				else if (C_Config.numberOfCaps == 48)
					posBf = C_Config.PosBuf48;

				// Order inside this step: a buffer dip, an optional move to waste, the optional
				// conditioning fill, an optional move to the buffer, then the gel fill.
				if (this.checkGelPrime.Checked || this.checkCondition.Checked)
				{
					// One dip at the buffer position, held for C_Config.dipDelay.
					WaterDip(posBf, 1, methodStepsSep.CONDITIONING, C_Config.dipDelay);

					// The buffer move is skipped by config or by the per-method checkbox. Full
					// conditioning still goes to waste first, as the existing comment says.
					bool bSkipBuff = (C_Config.gelToBuff || this.checkPrimeToBuf.Checked);
					if (checkCondition.Checked || !bSkipBuff)  //always move to waste if full condition (don't know what is in line)
					{
						stage = new ctrlTaskStage();
						stage.methodStep = 1;
						stage.SetParams(C_Config.PosWaste);
						method.Tasks.Add(stage);
					}

					// The conditioning fill uses the method's fillCondPress and fillCondTime,
					// which btnFillCapSettings can change.
					if (checkCondition.Checked)
					{
						syr = new ctrlTaskSyringePump();
						// This fill is tagged as step 0, while the stage moves and the gel fill
						// around it are tagged as step 1.
						syr.methodStep = 0;
						syr.SetParams(C_Config.emptyResRate, C_Config.fillResRate, C_Config.fillCapRate,
							method.fillCondPress, method.fillCondTime, 
							2, false, false);
						method.Tasks.Add(syr);
					}

					if (bSkipBuff)
					{
						stage = new ctrlTaskStage();
						stage.methodStep = 1;
						stage.SetParams(posBf);
						method.Tasks.Add(stage);
					}

					// An index with no gel, such as -1 when nothing is selected, is clamped to Gel
					// 1 so GelPositions is never indexed out of range.
					int g = comboGel.SelectedIndex;
					if (g < 0 || g >= GelPositions.Length) g = 0;
					syr = new ctrlTaskSyringePump();
					syr.methodStep = 1;
					syr.SetParams(C_Config.emptyResRate, C_Config.fillResRate, C_Config.fillCapRate,
						method.fillGelPress, method.fillGelTime, GelPositions[g], !this.checkCondition.Checked, true);
					method.Tasks.Add(syr);
				}

				// A prerun first moves the stage to the buffer position, then runs voltage for the
				// set time.
				if (this.checkPreRun.Checked)
				{
					stage = new ctrlTaskStage();
					stage.methodStep = 2;
					stage.SetParams(posBf);
					method.Tasks.Add(stage);

					pre = new ctrlTaskPrerun();
					pre.methodStep = 2;
					// kV becomes whole volts, truncated; for example, 2.25 kV gives 2250.
					pre.SetParams((int)((double)numKVPrerun.Value * 1000.0), (int)numTimePrerun.Value);
					method.Tasks.Add(pre);
				}

				if (checkWaterDip1.Checked)
				{
					char rowChar = 'A';
					if(comboRowSel1.Text.Trim().Length > 0)
						rowChar = comboRowSel1.Text.Trim()[0];
					// Converts the letter to a 0-based row: 'A' gives 0 and 'C' gives 2. Lower
					// case is not folded, so 'a' gives 32.
					int row = (int)rowChar - 65;
					// The tray index is 0-based here, while method stores SelectedIndex + 1.
					int tray = comboTraySel1.SelectedIndex;
					
					// Row and tray are both 0-based for this lookup. For example, row 'B' on the
					// first tray passes 1 and 0.
					FS10K_StagePositions pos = AppInfo.GetAbsStagePos(row, tray);
					// Last marks an unusable position. Throwing aborts the whole build, and the
					// catch below reports it.
					if (pos != FS10K_StagePositions.Last)
					{
						// The rinse time comes from method.waterDip1Time, not from numRinseTime1,
						// so the field copies at the top of BuildMethod must run before the task
						// list is built. Moving the task section above them would dip for the
						// previous time.
						int wd = method.waterDip1Time;
						// The dip count comes straight from the control, and each dip adds a stage
						// task and a hold task.
						WaterDip(pos, (int)numDipCount1.Value, methodStepsSep.WATERDIP1, wd);
					}
					else throw new System.Exception("Invalid waterdip #1 position selected.");
				}
				
				if (checkMarker1.Checked)
				{
					char rowChar = 'A';
					if (comboMarkerRow.Text.Trim().Length > 0)
						rowChar = comboMarkerRow.Text.Trim()[0];
					int row = (int)rowChar - 65;
					// The marker always comes from tray index 2, whatever the rinse tray combos
					// show.
					int tray = 2;
					FS10K_StagePositions pos = AppInfo.GetAbsStagePos(row, tray);
					if (pos != FS10K_StagePositions.Last)
					{
						// Each marker injection is preceded by its own stage move, and both are
						// tagged as step 4.
						stage = new ctrlTaskStage();	
						stage.methodStep = 4;
						stage.SetParams(pos);
						method.Tasks.Add(stage);
					}
					else throw new System.Exception("Invalid marker row selected.");

					// The two injection types take their arguments in different orders: voltage
					// injection takes (volts, seconds) and vacuum injection takes (seconds, psi).
					if (radioBtnVoltage1.Checked)
					{
						inj = new ctrlTaskInj();
						inj.methodStep = 4;
						// For example, 0.75 kV for 20 s passes 750 and 20.
						inj.SetParams((int)((double)numMarker1KV.Value * 1000.0), (int)numMarker1Time.Value);
						method.Tasks.Add(inj);
					}
					else
					{
						vac = new ctrlVacInj();
						vac.methodStep = 4;
						// The vacuum task takes the pressure in psi as a double, unconverted from
						// the control value.
						vac.SetParams((int)numMarker1Time.Value, (double)numPress1.Value);
						method.Tasks.Add(vac);
					}
				}
				
				// Same as rinse 1, using the second tray and row controls. An unusable position
				// aborts the whole build.
				if (checkWaterDip2.Checked)
				{
					char rowChar = 'A';
					if (comboRowSel2.Text.Trim().Length > 0)
						rowChar = comboRowSel2.Text.Trim()[0];
					int row = (int)rowChar - 65;
					int tray = comboTraySel2.SelectedIndex;
					int wd = method.waterDip2Time;
					FS10K_StagePositions pos = AppInfo.GetAbsStagePos(row, tray);
					if (pos != FS10K_StagePositions.Last)
					{
						WaterDip(pos, (int)numDipCount2.Value, methodStepsSep.WATERDIP2, wd);
					}
					else throw new System.Exception("Invalid waterdip #2 position selected."); 
				}

				if (checkSampInj.Checked)
				{
					stage = new ctrlTaskStage();
					// Steps 5 and 3 are the rinse steps, which WaterDip tags with the
					// methodStepsSep values.
					stage.methodStep = 6;
					// The sample stage move uses SelectedRow rather than a row chosen on this
					// form.
					stage.SetParams(FS10K_StagePositions.SelectedRow);
					method.Tasks.Add(stage);

					if (radioBtnVoltage3.Checked)
					{
						inj = new ctrlTaskInj();
						inj.methodStep = 6;
						// Sample voltage uses the same volts conversion as the marker: 10 kV gives
						// 10000.
						inj.SetParams((int)((double)numInjKV.Value * 1000.0), (int)numInjTime.Value);
						method.Tasks.Add(inj);
					}
					else
					{
						vac = new ctrlVacInj();
						vac.methodStep = 6;
						vac.SetParams((int)numInjTime.Value, (double)numPress3.Value);
						method.Tasks.Add(vac);
					}
				}

				if (checkSeparation.Checked) // separation time must be in sec.
				{
					stage = new ctrlTaskStage();
					stage.methodStep = 7;
					// Separation runs at the buffer position, like the prerun.
					stage.SetParams(posBf);
					method.Tasks.Add(stage);
					sep = new ctrlTaskSeparation();
					sep.methodStep = 7;
					// Volts and whole seconds. With the designer's 9.5 kV and 60 min this passes
					// 9500 and 3600.
					sep.SetParams((int)((double)numSepKV.Value * 1000.0), (int)((double)numSepTimeMin.Value * 60.0));
					method.Tasks.Add(sep);
				}

				// Reached only when no step threw, so true means Tasks holds the full list.
				bResult = true;
			}
			catch(Exception e)
			{
				// The box shows the full exception text, stack included, while the log keeps only
				// the message.
				MessageBox.Show("Error: " + e.ToString(), "Edit Separation");
				clsLog.ErrorLog("Cond. Method", "Building method: " + e.Message);
			}

			return bResult;
		}

		/// <summary>
		/// Adds cnt pairs of tasks: a stage move to pos, then an injection at 0 V for time seconds.
		/// For example, cnt 3 adds 6 tasks, and cnt 0 adds none.
		/// </summary>
		private void WaterDip(FS10K_StagePositions pos, int cnt, methodStepsSep mthdStep, int time)
		{
			// These two are templates. The loop adds copies, never the templates themselves.
			ctrlTaskStage stage = new ctrlTaskStage();
			stage.methodStep = (int)mthdStep;
			stage.SetParams(pos);
			ctrlTaskInj wdInj = new ctrlTaskInj();
			wdInj.methodStep = (int)mthdStep;
			wdInj.SetParams(0, time);

			for (int i = 0; i < cnt; i++)
			{
				// Each dip gets fresh copies, so no two entries in Tasks share one task object.
				stage = new ctrlTaskStage(stage);
				method.Tasks.Add(stage);
				wdInj = new ctrlTaskInj(wdInj);
				method.Tasks.Add(wdInj);
			}
		}

		#region Events
		private void FormEditSep_Load(object sender, EventArgs e)
		{

			// The layout must be reflowed before loading, because LoadMthd's handler calls
			// overwrite the enable states ReflowDialog sets.
			this.ReflowDialog(Load_OKCancel_Buttons);
			// In OK/Cancel mode fileName is empty, so the passed object fills the controls. In
			// file mode a missing file takes the same path, with the method BuildMethod made from
			// defaults.
			if (File.Exists(fileName))
				LoadMthd(fileName);
			else
				LoadMthd("");


			// The fill-cap button is shown only for AccessLevel above 3, as captured when the form
			// was created.
			this.btnFillCapSettings.Visible = RALMENEX_Access;
			if (!RALMENEX_Access)
			{
				this.firstRinsePanel_2.Controls.Remove(label9);
				this.firstRinsePanel_2.Controls.Remove(label10);
				this.firstRinsePanel_2.Controls.Remove(numRinseTime1);
				this.Refresh();
			}

			// In view-only mode the gel prime boxes keep their designer state, disabled.
			if (!FormEditSep.bShowOnly)
			{
				// Gel prime and full conditioning stay editable only for AccessLevel above 3. The
				// handler call then syncs the gel combo and the prime-to-buffer box to that.
				checkGelPrime.Enabled = ((CurrentUser.AccessLevel > 3) ? true : false);
				checkCondition.Enabled = checkGelPrime.Enabled;
				// The handler is called directly to sync the gel combo and the prime-to-buffer box
				// with the enable state just set.
				checkGelPrime_CheckedChanged(null, null);
			}
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			try
			{
				// The folder is created first so the open dialog can start in it.
				if (!System.IO.Directory.Exists(AppInfo.SepMethodPath))
					System.IO.Directory.CreateDirectory(AppInfo.SepMethodPath);
				openFileDialog1.InitialDirectory = AppInfo.SepMethodPath;
					
				// DefaultExt is set without the leading dot.
				openFileDialog1.DefaultExt = ".mthds".Replace(".", "");
				openFileDialog1.Filter = "Separation Method File |*.mthds";

				if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// The return value is not checked, because LoadMthd reports its own errors.
					this.LoadMthd(openFileDialog1.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error loading: " + ex.Message);
				clsLog.ErrorLog("Edit Sep.", "Error loading: " + ex.Message);
			}
		}

		/// <summary>
		/// Writes to the chosen path and leaves the dialog open. Only Save or OK sets a dialog
		/// result.
		/// </summary>
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			try
			{
				if (!System.IO.Directory.Exists(AppInfo.SepMethodPath))
					System.IO.Directory.CreateDirectory(AppInfo.SepMethodPath);
				saveFileDialog1.InitialDirectory = AppInfo.SepMethodPath;
						
				// Same extension and filter as the Load dialog, so saved files appear there.
				saveFileDialog1.DefaultExt = ".mthds".Replace(".", "");
				saveFileDialog1.Filter = "Separation Method File |*.mthds";
						
				if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// A successful Save as also makes the chosen path the target of the next Save,
					// because SaveMthd updates fileName.
					this.SaveMthd(saveFileDialog1.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error saving: " + ex.Message);
				clsLog.ErrorLog("Edit Sep.", "Error saving: " + ex.Message);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// btnSave and btnOK both land here. In OK/Cancel mode nothing is written to disk; the
			// caller's method object is updated in place. If the build fails, DialogResult is not
			// set and the dialog stays open.
			if (Load_OKCancel_Buttons)
			{	
				if (!System.IO.Directory.Exists(AppInfo.SepMethodPath))
					System.IO.Directory.CreateDirectory(AppInfo.SepMethodPath);
				// Take the snapshot before BuildMethod writes the controls into the same object,
				// so LogChanges compares the edits against the values as they were when the dialog
				// opened.
				OldMethod = new clsMethodSep(method);
				if (this.BuildMethod() == true)
				{
					this.DialogResult = DialogResult.OK;
					// MethodID is read after the build, so LogChanges tags its entries with the
					// caller's method.
					methodID = method.MethodID;
					LogChanges();
					// Clearing the snapshot keeps later log calls on this form from comparing
					// against it.
					OldMethod = null;
					return;
				}
			}
			else if (SaveMthd(fileName))  //save to specified name
			{
				// This remembers the saved file so the next file-mode open starts from it.
				C_Config.lastSepMethod = method.MethodFile;
				C_Config.writeLastMethods();
				this.DialogResult = DialogResult.OK;
			}
		}

		private void NumberOnly_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and the listed control keys pass. A minus sign or decimal point is
			// replaced with '\0'.
			string accept = "0123456789\b\n\r\t";
			if (accept.IndexOf(e.KeyChar) < 0)
				e.KeyChar = '\0';

		}

		/// <summary>
		/// Gel prime and full conditioning exclude each other. Unchecking the other box fires its
		/// handler, which recomputes the same enable states.
		/// </summary>
		private void checkGelPrime_CheckedChanged(object sender, EventArgs e)
		{
			comboGel.Enabled = checkGelPrime.Checked || checkCondition.Checked;
			// Prime-to-buffer is editable only while a gel step is on and the gel prime box itself
			// is enabled, which happens only for AccessLevel above 3 outside view-only mode.
			checkPrimeToBuf.Enabled = this.comboGel.Enabled && this.checkGelPrime.Enabled; // user can't select
			if (checkGelPrime.Checked)
				checkCondition.Checked = false;
		}

		/// <summary>
		/// Mirror of the gel prime handler: checking full conditioning clears gel prime.
		/// </summary>
		private void checkCondition_CheckedChanged(object sender, EventArgs e)
		{
			comboGel.Enabled = checkGelPrime.Checked || checkCondition.Checked;
			checkPrimeToBuf.Enabled = this.comboGel.Enabled && this.checkGelPrime.Enabled; // user can't select
			if (checkCondition.Checked)
				checkGelPrime.Checked = false;
		}

		private void checkPreRun_CheckedChanged(object sender, EventArgs e)
		{
			// The prerun values stay in the controls while disabled, and BuildMethod still stores
			// them.
			numKVPrerun.Enabled = checkPreRun.Checked;
			numTimePrerun.Enabled = checkPreRun.Checked;
		}

		private void checkWaterDip1_CheckedChanged(object sender, EventArgs e)
		{
			comboTraySel1.Enabled = checkWaterDip1.Checked;
			numDipCount1.Enabled = checkWaterDip1.Checked;
			// The rinse time needs both the rinse check and AccessLevel above 3.
			numRinseTime1.Enabled = (RALMENEX_Access && checkWaterDip1.Checked);

            // With 96 caps only row A exists, so the row combo is locked to it.
            if (AppInfo.CapCount == 96)
            {
                comboRowSel1.SelectedIndex = 0;
                comboRowSel1.Enabled = false;
            }
            else comboRowSel1.Enabled = checkWaterDip1.Checked;
		}

		private void checkMarker1_CheckedChanged(object sender, EventArgs e)
		{
             // With 96 caps the marker row is locked to A whether or not the marker step is on.
             if (AppInfo.CapCount == 96)
            {
                comboMarkerRow.SelectedIndex = 0;
                comboMarkerRow.Enabled = false;
            }
            else comboMarkerRow.Enabled = checkMarker1.Checked;
			radioBtnVoltage1.Enabled = checkMarker1.Checked;
			radioBtnVac1.Enabled = checkMarker1.Checked;
			numMarker1KV.Enabled = checkMarker1.Checked;
			numMarker1Time.Enabled = checkMarker1.Checked;
			numPress1.Enabled = checkMarker1.Checked;

			// This runs after enabling every marker field, so only the value field for the
			// selected injection type stays enabled.
			if (checkMarker1.Checked)
				radioBtnVoltage1_CheckedChanged(this, null);
		}

		private void checkWaterDip2_CheckedChanged(object sender, EventArgs e)
		{
			comboTraySel2.Enabled = checkWaterDip2.Checked;
			numDipCount2.Enabled = checkWaterDip2.Checked;
			// Same rule as the first rinse: both the check and AccessLevel above 3 are needed.
			numRinseTime2.Enabled = (RALMENEX_Access && checkWaterDip2.Checked);

            if (AppInfo.CapCount == 96)
            {
                comboRowSel2.SelectedIndex = 0;
                comboRowSel2.Enabled = false;
            }
			else comboRowSel2.Enabled = checkWaterDip2.Checked;
		}

		private void checkSampInj_CheckedChanged(object sender, EventArgs e)
		{
			radioBtnVoltage3.Enabled = checkSampInj.Checked;
			radioBtnVac3.Enabled = checkSampInj.Checked;
			numInjKV.Enabled = checkSampInj.Checked;
			numInjTime.Enabled = checkSampInj.Checked;
			numPress3.Enabled = checkSampInj.Checked;
			// The radio handler then narrows the enabled value field to the selected injection
			// type.
			if (checkSampInj.Checked)
				radioBtnVoltage3_CheckedChanged(this, null);
		}

		private void checkSeparation_CheckedChanged(object sender, EventArgs e)
		{
			this.numSepKV.Enabled = checkSeparation.Checked;
			// Both fields follow the check. BuildMethod still reads them when the step is off.
			this.numSepTimeMin.Enabled = checkSeparation.Checked;
		}

		/// <summary>
		/// Both marker radio buttons are wired here. The sample pair relies on radioBtnVoltage3
		/// raising CheckedChanged whenever either one of them changes.
		/// </summary>
		private void radioBtnVoltage1_CheckedChanged(object sender, EventArgs e)
		{
			// Only one of kV and pressure is enabled at a time. The time field keeps the state
			// checkMarker1_CheckedChanged gave it.
			numMarker1KV.Enabled = radioBtnVoltage1.Checked;
			numPress1.Enabled = radioBtnVac1.Checked;
		}

		private void radioBtnVoltage3_CheckedChanged(object sender, EventArgs e)
		{
			numInjKV.Enabled = radioBtnVoltage3.Checked;
			// Called directly from checkSampInj_CheckedChanged, and by the radio event whenever
			// either sample radio button changes.
			numPress3.Enabled = radioBtnVac3.Checked;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a modal dialog. The Close call also closes the modeless
			// window that ShowOnly opens.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion Events

		private void btnFillCapSettings_Click(object sender, EventArgs e)
		{
			// Without a method, both fills default to the global fill-cap time and pressure.
			int condTime = C_Config.fillCapTime;
			int gelTime = C_Config.fillCapTime;
			double condPress = C_Config.fillCapPress;
			double gelPress = C_Config.fillCapPress;
			if (this.method != null)
			{
				condTime = method.fillCondTime;
				gelTime = method.fillGelTime;
				condPress = method.fillCondPress;
				gelPress = method.fillGelPress;
			}

			// The values reach the syringe tasks only at the next BuildMethod, which reads them
			// from method.
			if (FormFillCapSettings.GetFillCapSettings(ref condTime, ref condPress, ref gelTime, ref gelPress))
			{
				// Only a confirmed dialog changes method, and method must not be null here.
				method.fillCondTime = condTime;
				method.fillGelTime = gelTime;
				method.fillCondPress = condPress;
				method.fillGelPress = gelPress;
			}

		}

		#region Designer
		/// <summary>
		/// Holds the tooltip and the context menu, which are created with this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container and then the base form, which disposes its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control with its design-time defaults, such as 60 s prerun, 20 s marker
		/// time, 10 kV for 30 s sample injection and 60 min separation. The constructors then
		/// change combo items, limits and texts, and ReflowDialog moves the groups into a flow
		/// panel at Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSep));
			this.checkGelPrime = new System.Windows.Forms.CheckBox();
			this.checkPreRun = new System.Windows.Forms.CheckBox();
			this.numKVPrerun = new System.Windows.Forms.NumericUpDown();
			this.numTimePrerun = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkSampInj = new System.Windows.Forms.CheckBox();
			this.checkSeparation = new System.Windows.Forms.CheckBox();
			this.numSepKV = new System.Windows.Forms.NumericUpDown();
			this.numSepTimeMin = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.markerInjectionGBox_3 = new System.Windows.Forms.GroupBox();
			this.labelRow4 = new System.Windows.Forms.Label();
			this.comboMarkerRow = new System.Windows.Forms.ComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.numPress1 = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.radioBtnVac1 = new System.Windows.Forms.RadioButton();
			this.radioBtnVoltage1 = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.numMarker1Time = new System.Windows.Forms.NumericUpDown();
			this._labelTime = new System.Windows.Forms.Label();
			this.numMarker1KV = new System.Windows.Forms.NumericUpDown();
			this._labelVoltage = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.checkMarker1 = new System.Windows.Forms.CheckBox();
			this.sampleInjectionGBox_5 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.numPress3 = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.radioBtnVac3 = new System.Windows.Forms.RadioButton();
			this.radioBtnVoltage3 = new System.Windows.Forms.RadioButton();
			this.label11 = new System.Windows.Forms.Label();
			this.numInjTime = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.numInjKV = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.label22 = new System.Windows.Forms.Label();
			this.comboGel = new System.Windows.Forms.ComboBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.checkCondition = new System.Windows.Forms.CheckBox();
			this.commandPanel_8_LoadSaveCancel = new System.Windows.Forms.Panel();
			this.numDipCount1 = new System.Windows.Forms.NumericUpDown();
			this.labWDCount1 = new System.Windows.Forms.Label();
			this.checkWaterDip1 = new System.Windows.Forms.CheckBox();
			this.labelRow2 = new System.Windows.Forms.Label();
			this.comboTraySel1 = new System.Windows.Forms.ComboBox();
			this.comboRowSel1 = new System.Windows.Forms.ComboBox();
			this.labelTray2 = new System.Windows.Forms.Label();
			this.comboRowSel2 = new System.Windows.Forms.ComboBox();
			this.numDipCount2 = new System.Windows.Forms.NumericUpDown();
			this.comboTraySel2 = new System.Windows.Forms.ComboBox();
			this.labelRow3 = new System.Windows.Forms.Label();
			this.checkWaterDip2 = new System.Windows.Forms.CheckBox();
			this.labWDCount2 = new System.Windows.Forms.Label();
			this.labelTray3 = new System.Windows.Forms.Label();
			this.conditioningGelPrimeGroupBox_0 = new System.Windows.Forms.GroupBox();
			this.btnFillCapSettings = new System.Windows.Forms.Button();
			this.checkPrimeToBuf = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.separationPanel_6 = new System.Windows.Forms.Panel();
			this.secondRinsePanel_4 = new System.Windows.Forms.Panel();
			this.numRinseTime2 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.firstRinsePanel_2 = new System.Windows.Forms.Panel();
			this.numRinseTime1 = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.prerunPanel_1 = new System.Windows.Forms.Panel();
			this.RALMENEX_Controls_Gbox_7 = new System.Windows.Forms.GroupBox();
			this.commandPanel_8_OKCancel_only = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancelForOKCancelCommandPanel = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numKVPrerun)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimePrerun)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSepKV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSepTimeMin)).BeginInit();
			this.markerInjectionGBox_3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPress1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMarker1Time)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMarker1KV)).BeginInit();
			this.sampleInjectionGBox_5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPress3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInjTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInjKV)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.commandPanel_8_LoadSaveCancel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDipCount1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDipCount2)).BeginInit();
			this.conditioningGelPrimeGroupBox_0.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.separationPanel_6.SuspendLayout();
			this.secondRinsePanel_4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRinseTime2)).BeginInit();
			this.firstRinsePanel_2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRinseTime1)).BeginInit();
			this.prerunPanel_1.SuspendLayout();
			this.RALMENEX_Controls_Gbox_7.SuspendLayout();
			this.commandPanel_8_OKCancel_only.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkGelPrime
			// 
			this.checkGelPrime.Enabled = false;
			this.checkGelPrime.Location = new System.Drawing.Point(7, 37);
			this.checkGelPrime.Name = "checkGelPrime";
			this.checkGelPrime.Size = new System.Drawing.Size(93, 24);
			this.checkGelPrime.TabIndex = 1;
			this.checkGelPrime.Text = "Gel Prime";
			this.checkGelPrime.UseVisualStyleBackColor = true;
			this.checkGelPrime.CheckedChanged += new System.EventHandler(this.checkGelPrime_CheckedChanged);
			// 
			// checkPreRun
			// 
			this.checkPreRun.Location = new System.Drawing.Point(9, 6);
			this.checkPreRun.Name = "checkPreRun";
			this.checkPreRun.Size = new System.Drawing.Size(113, 23);
			this.checkPreRun.TabIndex = 1;
			this.checkPreRun.Text = "Perform Prerun";
			this.checkPreRun.UseVisualStyleBackColor = true;
			this.checkPreRun.CheckedChanged += new System.EventHandler(this.checkPreRun_CheckedChanged);
			// 
			// numKVPrerun
			// 
			this.numKVPrerun.DecimalPlaces = 1;
			this.numKVPrerun.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.numKVPrerun.Location = new System.Drawing.Point(217, 7);
			this.numKVPrerun.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.numKVPrerun.Name = "numKVPrerun";
			this.numKVPrerun.Size = new System.Drawing.Size(70, 23);
			this.numKVPrerun.TabIndex = 3;
			this.numKVPrerun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numKVPrerun.Value = new decimal(new int[] { 95, 0, 0, 65536 });
			// 
			// numTimePrerun
			// 
			this.numTimePrerun.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.numTimePrerun.Location = new System.Drawing.Point(370, 7);
			this.numTimePrerun.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.numTimePrerun.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numTimePrerun.Name = "numTimePrerun";
			this.numTimePrerun.Size = new System.Drawing.Size(70, 23);
			this.numTimePrerun.TabIndex = 5;
			this.numTimePrerun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numTimePrerun.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label1.Location = new System.Drawing.Point(161, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "Voltage:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label2.Location = new System.Drawing.Point(329, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 15);
			this.label2.TabIndex = 4;
			this.label2.Text = "Time:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label3.Location = new System.Drawing.Point(293, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(26, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "kV";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label4.Location = new System.Drawing.Point(445, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(28, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "Sec.";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkSampInj
			// 
			this.checkSampInj.Checked = true;
			this.checkSampInj.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSampInj.Location = new System.Drawing.Point(11, 19);
			this.checkSampInj.Name = "checkSampInj";
			this.checkSampInj.Size = new System.Drawing.Size(106, 24);
			this.checkSampInj.TabIndex = 0;
			this.checkSampInj.Text = "Sample Injection";
			this.checkSampInj.UseVisualStyleBackColor = true;
			this.checkSampInj.CheckedChanged += new System.EventHandler(this.checkSampInj_CheckedChanged);
			// 
			// checkSeparation
			// 
			this.checkSeparation.Checked = true;
			this.checkSeparation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSeparation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkSeparation.Location = new System.Drawing.Point(8, 10);
			this.checkSeparation.Name = "checkSeparation";
			this.checkSeparation.Size = new System.Drawing.Size(113, 23);
			this.checkSeparation.TabIndex = 0;
			this.checkSeparation.Text = "Separation";
			this.checkSeparation.UseVisualStyleBackColor = true;
			this.checkSeparation.CheckedChanged += new System.EventHandler(this.checkSeparation_CheckedChanged);
			// 
			// numSepKV
			// 
			this.numSepKV.DecimalPlaces = 1;
			this.numSepKV.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numSepKV.Location = new System.Drawing.Point(212, 11);
			this.numSepKV.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.numSepKV.Name = "numSepKV";
			this.numSepKV.Size = new System.Drawing.Size(66, 23);
			this.numSepKV.TabIndex = 2;
			this.numSepKV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numSepKV.Value = new decimal(new int[] { 95, 0, 0, 65536 });
			// 
			// numSepTimeMin
			// 
			this.numSepTimeMin.DecimalPlaces = 2;
			this.numSepTimeMin.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numSepTimeMin.Location = new System.Drawing.Point(368, 12);
			this.numSepTimeMin.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.numSepTimeMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numSepTimeMin.Name = "numSepTimeMin";
			this.numSepTimeMin.Size = new System.Drawing.Size(72, 23);
			this.numSepTimeMin.TabIndex = 5;
			this.numSepTimeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numSepTimeMin.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(156, 14);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(50, 15);
			this.label15.TabIndex = 1;
			this.label15.Text = "Voltage:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(284, 14);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(20, 15);
			this.label16.TabIndex = 3;
			this.label16.Text = "kV";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(443, 14);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(31, 15);
			this.label17.TabIndex = 6;
			this.label17.Text = "Min.";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(321, 15);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(37, 15);
			this.label18.TabIndex = 4;
			this.label18.Text = "Time:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(70, 9);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(75, 23);
			this.btnLoad.TabIndex = 0;
			this.btnLoad.Text = "&Load...";
			this.toolTip1.SetToolTip(this.btnLoad, "Load a new separation method file");
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Location = new System.Drawing.Point(151, 9);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
			this.btnSaveAs.TabIndex = 1;
			this.btnSaveAs.Text = "&Save as...";
			this.toolTip1.SetToolTip(this.btnSaveAs, "Save current separation method settings to a different filename");
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(268, 9);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "&Save";
			this.toolTip1.SetToolTip(this.btnSave, "Save current separation method settings to existing filename");
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(349, 9);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.btnCancel, "Close current screen without saving changes");
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// markerInjectionGBox_3
			// 
			this.markerInjectionGBox_3.AutoSize = true;
			this.markerInjectionGBox_3.Controls.Add(this.labelRow4);
			this.markerInjectionGBox_3.Controls.Add(this.comboMarkerRow);
			this.markerInjectionGBox_3.Controls.Add(this.label23);
			this.markerInjectionGBox_3.Controls.Add(this.numPress1);
			this.markerInjectionGBox_3.Controls.Add(this.label24);
			this.markerInjectionGBox_3.Controls.Add(this.radioBtnVac1);
			this.markerInjectionGBox_3.Controls.Add(this.radioBtnVoltage1);
			this.markerInjectionGBox_3.Controls.Add(this.label6);
			this.markerInjectionGBox_3.Controls.Add(this.numMarker1Time);
			this.markerInjectionGBox_3.Controls.Add(this._labelTime);
			this.markerInjectionGBox_3.Controls.Add(this.numMarker1KV);
			this.markerInjectionGBox_3.Controls.Add(this._labelVoltage);
			this.markerInjectionGBox_3.Controls.Add(this.label5);
			this.markerInjectionGBox_3.Controls.Add(this.checkMarker1);
			this.markerInjectionGBox_3.Location = new System.Drawing.Point(12, 219);
			this.markerInjectionGBox_3.MinimumSize = new System.Drawing.Size(495, 0);
			this.markerInjectionGBox_3.Name = "markerInjectionGBox_3";
			this.markerInjectionGBox_3.Size = new System.Drawing.Size(495, 117);
			this.markerInjectionGBox_3.TabIndex = 3;
			this.markerInjectionGBox_3.TabStop = false;
			// 
			// labelRow4
			// 
			this.labelRow4.AutoSize = true;
			this.labelRow4.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labelRow4.Location = new System.Drawing.Point(220, 14);
			this.labelRow4.Name = "labelRow4";
			this.labelRow4.Size = new System.Drawing.Size(33, 15);
			this.labelRow4.TabIndex = 1;
			this.labelRow4.Text = "Row:";
			this.labelRow4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboMarkerRow
			// 
			this.comboMarkerRow.AutoCompleteCustomSource.AddRange(new string[] { "A", "B", "C", "D", "E", "F", "G", "H" });
			this.comboMarkerRow.FormattingEnabled = true;
			this.comboMarkerRow.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H" });
			this.comboMarkerRow.Location = new System.Drawing.Point(256, 11);
			this.comboMarkerRow.Name = "comboMarkerRow";
			this.comboMarkerRow.Size = new System.Drawing.Size(53, 21);
			this.comboMarkerRow.TabIndex = 2;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label23.Location = new System.Drawing.Point(293, 77);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(23, 15);
			this.label23.TabIndex = 13;
			this.label23.Text = "PSI";
			// 
			// numPress1
			// 
			this.numPress1.DecimalPlaces = 1;
			this.numPress1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPress1.Location = new System.Drawing.Point(217, 75);
			this.numPress1.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.numPress1.Minimum = new decimal(new int[] { 5, 0, 0, -2147483648 });
			this.numPress1.Name = "numPress1";
			this.numPress1.Size = new System.Drawing.Size(70, 23);
			this.numPress1.TabIndex = 12;
			this.numPress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPress1.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.Location = new System.Drawing.Point(157, 77);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(54, 15);
			this.label24.TabIndex = 11;
			this.label24.Text = "Pressure:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioBtnVac1
			// 
			this.radioBtnVac1.AutoSize = true;
			this.radioBtnVac1.Checked = true;
			this.radioBtnVac1.Location = new System.Drawing.Point(19, 77);
			this.radioBtnVac1.Name = "radioBtnVac1";
			this.radioBtnVac1.Size = new System.Drawing.Size(107, 17);
			this.radioBtnVac1.TabIndex = 10;
			this.radioBtnVac1.TabStop = true;
			this.radioBtnVac1.Text = "Va&cuum Injection";
			this.radioBtnVac1.UseVisualStyleBackColor = true;
			this.radioBtnVac1.CheckedChanged += new System.EventHandler(this.radioBtnVoltage1_CheckedChanged);
			// 
			// radioBtnVoltage1
			// 
			this.radioBtnVoltage1.AutoSize = true;
			this.radioBtnVoltage1.Location = new System.Drawing.Point(19, 47);
			this.radioBtnVoltage1.Name = "radioBtnVoltage1";
			this.radioBtnVoltage1.Size = new System.Drawing.Size(104, 17);
			this.radioBtnVoltage1.TabIndex = 3;
			this.radioBtnVoltage1.Text = "&Voltage Injection";
			this.radioBtnVoltage1.UseVisualStyleBackColor = true;
			this.radioBtnVoltage1.CheckedChanged += new System.EventHandler(this.radioBtnVoltage1_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(293, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 15);
			this.label6.TabIndex = 6;
			this.label6.Text = "kV";
			// 
			// numMarker1Time
			// 
			this.numMarker1Time.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numMarker1Time.Location = new System.Drawing.Point(366, 46);
			this.numMarker1Time.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.numMarker1Time.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numMarker1Time.Name = "numMarker1Time";
			this.numMarker1Time.Size = new System.Drawing.Size(70, 23);
			this.numMarker1Time.TabIndex = 8;
			this.numMarker1Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numMarker1Time.Value = new decimal(new int[] { 20, 0, 0, 0 });
			// 
			// _labelTime
			// 
			this._labelTime.AutoSize = true;
			this._labelTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelTime.Location = new System.Drawing.Point(329, 48);
			this._labelTime.Name = "_labelTime";
			this._labelTime.Size = new System.Drawing.Size(37, 15);
			this._labelTime.TabIndex = 7;
			this._labelTime.Text = "Time:";
			this._labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numMarker1KV
			// 
			this.numMarker1KV.DecimalPlaces = 2;
			this.numMarker1KV.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numMarker1KV.Location = new System.Drawing.Point(217, 46);
			this.numMarker1KV.Name = "numMarker1KV";
			this.numMarker1KV.Size = new System.Drawing.Size(70, 23);
			this.numMarker1KV.TabIndex = 5;
			this.numMarker1KV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// _labelVoltage
			// 
			this._labelVoltage.AutoSize = true;
			this._labelVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelVoltage.Location = new System.Drawing.Point(161, 50);
			this._labelVoltage.Name = "_labelVoltage";
			this._labelVoltage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._labelVoltage.Size = new System.Drawing.Size(50, 15);
			this._labelVoltage.TabIndex = 4;
			this._labelVoltage.Text = "Voltage:";
			this._labelVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(442, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Sec.";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkMarker1
			// 
			this.checkMarker1.Checked = true;
			this.checkMarker1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkMarker1.Location = new System.Drawing.Point(13, 11);
			this.checkMarker1.Name = "checkMarker1";
			this.checkMarker1.Size = new System.Drawing.Size(136, 26);
			this.checkMarker1.TabIndex = 0;
			this.checkMarker1.Text = "Marker Injection";
			this.checkMarker1.UseVisualStyleBackColor = true;
			this.checkMarker1.CheckedChanged += new System.EventHandler(this.checkMarker1_CheckedChanged);
			// 
			// sampleInjectionGBox_5
			// 
			this.sampleInjectionGBox_5.Controls.Add(this.label27);
			this.sampleInjectionGBox_5.Controls.Add(this.numPress3);
			this.sampleInjectionGBox_5.Controls.Add(this.label28);
			this.sampleInjectionGBox_5.Controls.Add(this.radioBtnVac3);
			this.sampleInjectionGBox_5.Controls.Add(this.radioBtnVoltage3);
			this.sampleInjectionGBox_5.Controls.Add(this.label11);
			this.sampleInjectionGBox_5.Controls.Add(this.numInjTime);
			this.sampleInjectionGBox_5.Controls.Add(this.label12);
			this.sampleInjectionGBox_5.Controls.Add(this.numInjKV);
			this.sampleInjectionGBox_5.Controls.Add(this.label13);
			this.sampleInjectionGBox_5.Controls.Add(this.label14);
			this.sampleInjectionGBox_5.Controls.Add(this.checkSampInj);
			this.sampleInjectionGBox_5.Location = new System.Drawing.Point(12, 405);
			this.sampleInjectionGBox_5.Name = "sampleInjectionGBox_5";
			this.sampleInjectionGBox_5.Size = new System.Drawing.Size(495, 112);
			this.sampleInjectionGBox_5.TabIndex = 5;
			this.sampleInjectionGBox_5.TabStop = false;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label27.Location = new System.Drawing.Point(291, 81);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(23, 15);
			this.label27.TabIndex = 11;
			this.label27.Text = "PSI";
			// 
			// numPress3
			// 
			this.numPress3.DecimalPlaces = 1;
			this.numPress3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numPress3.Location = new System.Drawing.Point(215, 79);
			this.numPress3.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.numPress3.Minimum = new decimal(new int[] { 5, 0, 0, -2147483648 });
			this.numPress3.Name = "numPress3";
			this.numPress3.Size = new System.Drawing.Size(70, 23);
			this.numPress3.TabIndex = 10;
			this.numPress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPress3.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label28.Location = new System.Drawing.Point(155, 81);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(54, 15);
			this.label28.TabIndex = 9;
			this.label28.Text = "Pressure:";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioBtnVac3
			// 
			this.radioBtnVac3.AutoSize = true;
			this.radioBtnVac3.Location = new System.Drawing.Point(17, 79);
			this.radioBtnVac3.Name = "radioBtnVac3";
			this.radioBtnVac3.Size = new System.Drawing.Size(107, 17);
			this.radioBtnVac3.TabIndex = 8;
			this.radioBtnVac3.Text = "Va&cuum Injection";
			this.radioBtnVac3.UseVisualStyleBackColor = true;
			// 
			// radioBtnVoltage3
			// 
			this.radioBtnVoltage3.AutoSize = true;
			this.radioBtnVoltage3.Checked = true;
			this.radioBtnVoltage3.Location = new System.Drawing.Point(17, 49);
			this.radioBtnVoltage3.Name = "radioBtnVoltage3";
			this.radioBtnVoltage3.Size = new System.Drawing.Size(104, 17);
			this.radioBtnVoltage3.TabIndex = 1;
			this.radioBtnVoltage3.TabStop = true;
			this.radioBtnVoltage3.Text = "&Voltage Injection";
			this.radioBtnVoltage3.UseVisualStyleBackColor = true;
			this.radioBtnVoltage3.CheckedChanged += new System.EventHandler(this.radioBtnVoltage3_CheckedChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(291, 53);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(20, 15);
			this.label11.TabIndex = 4;
			this.label11.Text = "kV";
			// 
			// numInjTime
			// 
			this.numInjTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numInjTime.Location = new System.Drawing.Point(368, 50);
			this.numInjTime.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.numInjTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numInjTime.Name = "numInjTime";
			this.numInjTime.Size = new System.Drawing.Size(72, 23);
			this.numInjTime.TabIndex = 6;
			this.numInjTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numInjTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(327, 53);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(37, 15);
			this.label12.TabIndex = 5;
			this.label12.Text = "Time:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numInjKV
			// 
			this.numInjKV.DecimalPlaces = 2;
			this.numInjKV.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numInjKV.Location = new System.Drawing.Point(215, 50);
			this.numInjKV.Name = "numInjKV";
			this.numInjKV.Size = new System.Drawing.Size(70, 23);
			this.numInjKV.TabIndex = 3;
			this.numInjKV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numInjKV.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(159, 53);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(50, 15);
			this.label13.TabIndex = 2;
			this.label13.Text = "Voltage:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(446, 50);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 13);
			this.label14.TabIndex = 7;
			this.label14.Text = "Sec.";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(277, 27);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(68, 13);
			this.label22.TabIndex = 3;
			this.label22.Text = "Gel selection";
			// 
			// comboGel
			// 
			this.comboGel.Enabled = false;
			this.comboGel.FormattingEnabled = true;
			this.comboGel.Location = new System.Drawing.Point(352, 23);
			this.comboGel.Name = "comboGel";
			this.comboGel.Size = new System.Drawing.Size(119, 21);
			this.comboGel.TabIndex = 4;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuDelete });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(68, 26);
			// 
			// toolStripMenuDelete
			// 
			this.toolStripMenuDelete.Name = "toolStripMenuDelete";
			this.toolStripMenuDelete.Size = new System.Drawing.Size(67, 22);
			// 
			// checkCondition
			// 
			this.checkCondition.Enabled = false;
			this.checkCondition.Location = new System.Drawing.Point(13, 22);
			this.checkCondition.Name = "checkCondition";
			this.checkCondition.Size = new System.Drawing.Size(126, 24);
			this.checkCondition.TabIndex = 0;
			this.checkCondition.Text = "Full Conditioning";
			this.checkCondition.UseVisualStyleBackColor = true;
			this.checkCondition.CheckedChanged += new System.EventHandler(this.checkCondition_CheckedChanged);
			// 
			// commandPanel_8_LoadSaveCancel
			// 
			this.commandPanel_8_LoadSaveCancel.Controls.Add(this.btnSaveAs);
			this.commandPanel_8_LoadSaveCancel.Controls.Add(this.btnLoad);
			this.commandPanel_8_LoadSaveCancel.Controls.Add(this.btnSave);
			this.commandPanel_8_LoadSaveCancel.Controls.Add(this.btnCancel);
			this.commandPanel_8_LoadSaveCancel.Location = new System.Drawing.Point(12, 647);
			this.commandPanel_8_LoadSaveCancel.Name = "commandPanel_8_LoadSaveCancel";
			this.commandPanel_8_LoadSaveCancel.Size = new System.Drawing.Size(495, 45);
			this.commandPanel_8_LoadSaveCancel.TabIndex = 7;
			// 
			// numDipCount1
			// 
			this.numDipCount1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.numDipCount1.Location = new System.Drawing.Point(370, 6);
			this.numDipCount1.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.numDipCount1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numDipCount1.Name = "numDipCount1";
			this.numDipCount1.Size = new System.Drawing.Size(70, 23);
			this.numDipCount1.TabIndex = 6;
			this.numDipCount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numDipCount1.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labWDCount1
			// 
			this.labWDCount1.AutoSize = true;
			this.labWDCount1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labWDCount1.Location = new System.Drawing.Point(323, 10);
			this.labWDCount1.Name = "labWDCount1";
			this.labWDCount1.Size = new System.Drawing.Size(43, 15);
			this.labWDCount1.TabIndex = 5;
			this.labWDCount1.Text = "# Dips:";
			this.labWDCount1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkWaterDip1
			// 
			this.checkWaterDip1.Location = new System.Drawing.Point(6, 7);
			this.checkWaterDip1.Name = "checkWaterDip1";
			this.checkWaterDip1.Size = new System.Drawing.Size(55, 22);
			this.checkWaterDip1.TabIndex = 0;
			this.checkWaterDip1.Text = "Rinse";
			this.checkWaterDip1.UseVisualStyleBackColor = true;
			this.checkWaterDip1.CheckedChanged += new System.EventHandler(this.checkWaterDip1_CheckedChanged);
			// 
			// labelRow2
			// 
			this.labelRow2.AutoSize = true;
			this.labelRow2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labelRow2.Location = new System.Drawing.Point(221, 11);
			this.labelRow2.Name = "labelRow2";
			this.labelRow2.Size = new System.Drawing.Size(33, 15);
			this.labelRow2.TabIndex = 3;
			this.labelRow2.Text = "Row:";
			this.labelRow2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboTraySel1
			// 
			this.comboTraySel1.FormattingEnabled = true;
			this.comboTraySel1.Location = new System.Drawing.Point(112, 8);
			this.comboTraySel1.Name = "comboTraySel1";
			this.comboTraySel1.Size = new System.Drawing.Size(96, 21);
			this.comboTraySel1.TabIndex = 2;
			// 
			// comboRowSel1
			// 
			this.comboRowSel1.FormattingEnabled = true;
			this.comboRowSel1.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H" });
			this.comboRowSel1.Location = new System.Drawing.Point(257, 8);
			this.comboRowSel1.Name = "comboRowSel1";
			this.comboRowSel1.Size = new System.Drawing.Size(53, 21);
			this.comboRowSel1.TabIndex = 4;
			// 
			// labelTray2
			// 
			this.labelTray2.AutoSize = true;
			this.labelTray2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labelTray2.Location = new System.Drawing.Point(76, 11);
			this.labelTray2.Name = "labelTray2";
			this.labelTray2.Size = new System.Drawing.Size(33, 15);
			this.labelTray2.TabIndex = 1;
			this.labelTray2.Text = "Tray:";
			this.labelTray2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboRowSel2
			// 
			this.comboRowSel2.FormattingEnabled = true;
			this.comboRowSel2.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H" });
			this.comboRowSel2.Location = new System.Drawing.Point(256, 8);
			this.comboRowSel2.Name = "comboRowSel2";
			this.comboRowSel2.Size = new System.Drawing.Size(53, 21);
			this.comboRowSel2.TabIndex = 4;
			// 
			// numDipCount2
			// 
			this.numDipCount2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.numDipCount2.Location = new System.Drawing.Point(368, 9);
			this.numDipCount2.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.numDipCount2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numDipCount2.Name = "numDipCount2";
			this.numDipCount2.Size = new System.Drawing.Size(72, 23);
			this.numDipCount2.TabIndex = 6;
			this.numDipCount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numDipCount2.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// comboTraySel2
			// 
			this.comboTraySel2.FormattingEnabled = true;
			this.comboTraySel2.Location = new System.Drawing.Point(112, 8);
			this.comboTraySel2.Name = "comboTraySel2";
			this.comboTraySel2.Size = new System.Drawing.Size(96, 21);
			this.comboTraySel2.TabIndex = 2;
			// 
			// labelRow3
			// 
			this.labelRow3.AutoSize = true;
			this.labelRow3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labelRow3.Location = new System.Drawing.Point(220, 11);
			this.labelRow3.Name = "labelRow3";
			this.labelRow3.Size = new System.Drawing.Size(33, 15);
			this.labelRow3.TabIndex = 3;
			this.labelRow3.Text = "Row:";
			this.labelRow3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkWaterDip2
			// 
			this.checkWaterDip2.Location = new System.Drawing.Point(6, 7);
			this.checkWaterDip2.Name = "checkWaterDip2";
			this.checkWaterDip2.Size = new System.Drawing.Size(55, 22);
			this.checkWaterDip2.TabIndex = 0;
			this.checkWaterDip2.Text = "Rinse";
			this.checkWaterDip2.UseVisualStyleBackColor = true;
			this.checkWaterDip2.CheckedChanged += new System.EventHandler(this.checkWaterDip2_CheckedChanged);
			// 
			// labWDCount2
			// 
			this.labWDCount2.AutoSize = true;
			this.labWDCount2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labWDCount2.Location = new System.Drawing.Point(323, 11);
			this.labWDCount2.Name = "labWDCount2";
			this.labWDCount2.Size = new System.Drawing.Size(43, 15);
			this.labWDCount2.TabIndex = 5;
			this.labWDCount2.Text = "# Dips:";
			this.labWDCount2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTray3
			// 
			this.labelTray3.AutoSize = true;
			this.labelTray3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.labelTray3.Location = new System.Drawing.Point(76, 11);
			this.labelTray3.Name = "labelTray3";
			this.labelTray3.Size = new System.Drawing.Size(33, 15);
			this.labelTray3.TabIndex = 1;
			this.labelTray3.Text = "Tray:";
			this.labelTray3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// conditioningGelPrimeGroupBox_0
			// 
			this.conditioningGelPrimeGroupBox_0.Controls.Add(this.btnFillCapSettings);
			this.conditioningGelPrimeGroupBox_0.Controls.Add(this.checkPrimeToBuf);
			this.conditioningGelPrimeGroupBox_0.Controls.Add(this.checkCondition);
			this.conditioningGelPrimeGroupBox_0.Controls.Add(this.comboGel);
			this.conditioningGelPrimeGroupBox_0.Controls.Add(this.label22);
			this.conditioningGelPrimeGroupBox_0.Controls.Add(this.groupBox4);
			this.conditioningGelPrimeGroupBox_0.Location = new System.Drawing.Point(10, 12);
			this.conditioningGelPrimeGroupBox_0.Name = "conditioningGelPrimeGroupBox_0";
			this.conditioningGelPrimeGroupBox_0.Size = new System.Drawing.Size(495, 83);
			this.conditioningGelPrimeGroupBox_0.TabIndex = 0;
			this.conditioningGelPrimeGroupBox_0.TabStop = false;
			// 
			// btnFillCapSettings
			// 
			this.btnFillCapSettings.Location = new System.Drawing.Point(351, 46);
			this.btnFillCapSettings.Name = "btnFillCapSettings";
			this.btnFillCapSettings.Size = new System.Drawing.Size(119, 23);
			this.btnFillCapSettings.TabIndex = 5;
			this.btnFillCapSettings.Text = "Fill Cap Settings";
			this.btnFillCapSettings.UseVisualStyleBackColor = true;
			this.btnFillCapSettings.Visible = false;
			this.btnFillCapSettings.Click += new System.EventHandler(this.btnFillCapSettings_Click);
			// 
			// checkPrimeToBuf
			// 
			this.checkPrimeToBuf.AutoSize = true;
			this.checkPrimeToBuf.Enabled = false;
			this.checkPrimeToBuf.Location = new System.Drawing.Point(153, 26);
			this.checkPrimeToBuf.Name = "checkPrimeToBuf";
			this.checkPrimeToBuf.Size = new System.Drawing.Size(112, 17);
			this.checkPrimeToBuf.TabIndex = 2;
			this.checkPrimeToBuf.Text = "Gel prime to buffer";
			this.checkPrimeToBuf.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkGelPrime);
			this.groupBox4.Location = new System.Drawing.Point(6, 9);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(139, 68);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			// 
			// separationPanel_6
			// 
			this.separationPanel_6.Controls.Add(this.numSepKV);
			this.separationPanel_6.Controls.Add(this.label15);
			this.separationPanel_6.Controls.Add(this.numSepTimeMin);
			this.separationPanel_6.Controls.Add(this.label16);
			this.separationPanel_6.Controls.Add(this.label17);
			this.separationPanel_6.Controls.Add(this.label18);
			this.separationPanel_6.Controls.Add(this.checkSeparation);
			this.separationPanel_6.Location = new System.Drawing.Point(12, 523);
			this.separationPanel_6.Name = "separationPanel_6";
			this.separationPanel_6.Size = new System.Drawing.Size(495, 40);
			this.separationPanel_6.TabIndex = 6;
			// 
			// secondRinsePanel_4
			// 
			this.secondRinsePanel_4.AutoSize = true;
			this.secondRinsePanel_4.Controls.Add(this.comboTraySel2);
			this.secondRinsePanel_4.Controls.Add(this.labelTray3);
			this.secondRinsePanel_4.Controls.Add(this.checkWaterDip2);
			this.secondRinsePanel_4.Controls.Add(this.labWDCount2);
			this.secondRinsePanel_4.Controls.Add(this.comboRowSel2);
			this.secondRinsePanel_4.Controls.Add(this.numDipCount2);
			this.secondRinsePanel_4.Controls.Add(this.labelRow3);
			this.secondRinsePanel_4.Location = new System.Drawing.Point(12, 332);
			this.secondRinsePanel_4.MinimumSize = new System.Drawing.Size(495, 0);
			this.secondRinsePanel_4.Name = "secondRinsePanel_4";
			this.secondRinsePanel_4.Size = new System.Drawing.Size(495, 67);
			this.secondRinsePanel_4.TabIndex = 4;
			// 
			// numRinseTime2
			// 
			this.numRinseTime2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numRinseTime2.Location = new System.Drawing.Point(368, 30);
			this.numRinseTime2.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.numRinseTime2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numRinseTime2.Name = "numRinseTime2";
			this.numRinseTime2.Size = new System.Drawing.Size(70, 23);
			this.numRinseTime2.TabIndex = 8;
			this.numRinseTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numRinseTime2.Value = new decimal(new int[] { 20, 0, 0, 0 });
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(243, 31);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(125, 15);
			this.label7.TabIndex = 7;
			this.label7.Text = "Second rinse duration:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(442, 34);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 13);
			this.label8.TabIndex = 9;
			this.label8.Text = "Sec.";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// firstRinsePanel_2
			// 
			this.firstRinsePanel_2.AutoSize = true;
			this.firstRinsePanel_2.Controls.Add(this.checkWaterDip1);
			this.firstRinsePanel_2.Controls.Add(this.labelTray2);
			this.firstRinsePanel_2.Controls.Add(this.comboRowSel1);
			this.firstRinsePanel_2.Controls.Add(this.comboTraySel1);
			this.firstRinsePanel_2.Controls.Add(this.labelRow2);
			this.firstRinsePanel_2.Controls.Add(this.labWDCount1);
			this.firstRinsePanel_2.Controls.Add(this.numDipCount1);
			this.firstRinsePanel_2.Location = new System.Drawing.Point(10, 147);
			this.firstRinsePanel_2.MinimumSize = new System.Drawing.Size(495, 0);
			this.firstRinsePanel_2.Name = "firstRinsePanel_2";
			this.firstRinsePanel_2.Size = new System.Drawing.Size(495, 66);
			this.firstRinsePanel_2.TabIndex = 2;
			// 
			// numRinseTime1
			// 
			this.numRinseTime1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numRinseTime1.Location = new System.Drawing.Point(112, 29);
			this.numRinseTime1.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.numRinseTime1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numRinseTime1.Name = "numRinseTime1";
			this.numRinseTime1.Size = new System.Drawing.Size(70, 23);
			this.numRinseTime1.TabIndex = 8;
			this.numRinseTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numRinseTime1.Value = new decimal(new int[] { 20, 0, 0, 0 });
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(5, 31);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(108, 15);
			this.label9.TabIndex = 7;
			this.label9.Text = "First rinse duration:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(187, 34);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "Sec.";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// prerunPanel_1
			// 
			this.prerunPanel_1.Controls.Add(this.numKVPrerun);
			this.prerunPanel_1.Controls.Add(this.numTimePrerun);
			this.prerunPanel_1.Controls.Add(this.label3);
			this.prerunPanel_1.Controls.Add(this.label4);
			this.prerunPanel_1.Controls.Add(this.label2);
			this.prerunPanel_1.Controls.Add(this.label1);
			this.prerunPanel_1.Controls.Add(this.checkPreRun);
			this.prerunPanel_1.Location = new System.Drawing.Point(10, 101);
			this.prerunPanel_1.Name = "prerunPanel_1";
			this.prerunPanel_1.Size = new System.Drawing.Size(495, 40);
			this.prerunPanel_1.TabIndex = 1;
			// 
			// RALMENEX_Controls_Gbox_7
			// 
			this.RALMENEX_Controls_Gbox_7.Controls.Add(this.numRinseTime1);
			this.RALMENEX_Controls_Gbox_7.Controls.Add(this.label9);
			this.RALMENEX_Controls_Gbox_7.Controls.Add(this.numRinseTime2);
			this.RALMENEX_Controls_Gbox_7.Controls.Add(this.label10);
			this.RALMENEX_Controls_Gbox_7.Controls.Add(this.label7);
			this.RALMENEX_Controls_Gbox_7.Controls.Add(this.label8);
			this.RALMENEX_Controls_Gbox_7.Location = new System.Drawing.Point(12, 570);
			this.RALMENEX_Controls_Gbox_7.Name = "RALMENEX_Controls_Gbox_7";
			this.RALMENEX_Controls_Gbox_7.Size = new System.Drawing.Size(495, 70);
			this.RALMENEX_Controls_Gbox_7.TabIndex = 8;
			this.RALMENEX_Controls_Gbox_7.TabStop = false;
			this.RALMENEX_Controls_Gbox_7.Text = "RALMENEX-Only Controls";
			// 
			// commandPanel_8_OKCancel_only
			// 
			this.commandPanel_8_OKCancel_only.Controls.Add(this.btnOK);
			this.commandPanel_8_OKCancel_only.Controls.Add(this.btnCancelForOKCancelCommandPanel);
			this.commandPanel_8_OKCancel_only.Location = new System.Drawing.Point(12, 698);
			this.commandPanel_8_OKCancel_only.Name = "commandPanel_8_OKCancel_only";
			this.commandPanel_8_OKCancel_only.Size = new System.Drawing.Size(495, 45);
			this.commandPanel_8_OKCancel_only.TabIndex = 9;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(268, 9);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.toolTip1.SetToolTip(this.btnOK, "Apply any changes to the currently queued separation method only");
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancelForOKCancelCommandPanel
			// 
			this.btnCancelForOKCancelCommandPanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelForOKCancelCommandPanel.Location = new System.Drawing.Point(349, 9);
			this.btnCancelForOKCancelCommandPanel.Name = "btnCancelForOKCancelCommandPanel";
			this.btnCancelForOKCancelCommandPanel.Size = new System.Drawing.Size(75, 23);
			this.btnCancelForOKCancelCommandPanel.TabIndex = 3;
			this.btnCancelForOKCancelCommandPanel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.btnCancelForOKCancelCommandPanel, "Close current screen without saving changes");
			this.btnCancelForOKCancelCommandPanel.UseVisualStyleBackColor = true;
			this.btnCancelForOKCancelCommandPanel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FormEditSep
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(569, 747);
			this.ControlBox = false;
			this.Controls.Add(this.commandPanel_8_OKCancel_only);
			this.Controls.Add(this.RALMENEX_Controls_Gbox_7);
			this.Controls.Add(this.prerunPanel_1);
			this.Controls.Add(this.firstRinsePanel_2);
			this.Controls.Add(this.secondRinsePanel_4);
			this.Controls.Add(this.separationPanel_6);
			this.Controls.Add(this.conditioningGelPrimeGroupBox_0);
			this.Controls.Add(this.sampleInjectionGBox_5);
			this.Controls.Add(this.commandPanel_8_LoadSaveCancel);
			this.Controls.Add(this.markerInjectionGBox_3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormEditSep";
			this.Text = "Edit Separation Method";
			this.Load += new System.EventHandler(this.FormEditSep_Load);
			((System.ComponentModel.ISupportInitialize)(this.numKVPrerun)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimePrerun)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSepKV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSepTimeMin)).EndInit();
			this.markerInjectionGBox_3.ResumeLayout(false);
			this.markerInjectionGBox_3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPress1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMarker1Time)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMarker1KV)).EndInit();
			this.sampleInjectionGBox_5.ResumeLayout(false);
			this.sampleInjectionGBox_5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPress3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInjTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInjKV)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.commandPanel_8_LoadSaveCancel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numDipCount1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDipCount2)).EndInit();
			this.conditioningGelPrimeGroupBox_0.ResumeLayout(false);
			this.conditioningGelPrimeGroupBox_0.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.separationPanel_6.ResumeLayout(false);
			this.separationPanel_6.PerformLayout();
			this.secondRinsePanel_4.ResumeLayout(false);
			this.secondRinsePanel_4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRinseTime2)).EndInit();
			this.firstRinsePanel_2.ResumeLayout(false);
			this.firstRinsePanel_2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRinseTime1)).EndInit();
			this.prerunPanel_1.ResumeLayout(false);
			this.prerunPanel_1.PerformLayout();
			this.RALMENEX_Controls_Gbox_7.ResumeLayout(false);
			this.RALMENEX_Controls_Gbox_7.PerformLayout();
			this.commandPanel_8_OKCancel_only.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton radioBtnVac3;
		/// <summary>
		/// Checked by default, so a new sample step uses voltage injection.
		/// </summary>
		private System.Windows.Forms.RadioButton radioBtnVoltage3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// The constructors set its Maximum from the high-voltage supply.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numInjKV;
		private System.Windows.Forms.Label label12;
		/// <summary>
		/// Time in whole seconds, from 1 to 1200.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numInjTime;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox sampleInjectionGBox_5;
		private System.Windows.Forms.GroupBox markerInjectionGBox_3;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Shown in minutes with two decimals. BuildMethod converts it to whole seconds.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numSepTimeMin;
		private System.Windows.Forms.NumericUpDown numSepKV;
		private System.Windows.Forms.CheckBox checkSeparation;
		private System.Windows.Forms.CheckBox checkSampInj;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Two decimal places in kV, passed on as whole volts.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numMarker1KV;
		private System.Windows.Forms.Label _labelTime;
		private System.Windows.Forms.NumericUpDown numMarker1Time;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton radioBtnVoltage1;
		/// <summary>
		/// Checked by default, so a new marker step uses vacuum injection.
		/// </summary>
		private System.Windows.Forms.RadioButton radioBtnVac1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numTimePrerun;
		/// <summary>
		/// Keeps its designer limit of 15 kV, because neither constructor changes it.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numKVPrerun;
		private System.Windows.Forms.CheckBox checkPreRun;
		private System.Windows.Forms.CheckBox checkGelPrime;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label label22;
		/// <summary>
		/// Enabled only while gel prime or full conditioning is checked.
		/// </summary>
		private System.Windows.Forms.ComboBox comboGel;
		private System.Windows.Forms.Label label23;
		/// <summary>
		/// Designer range is -5 to 5 psi. The constructors narrow it when a pressure transducer is
		/// present.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numPress1;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Same range rules as numPress1, applied by the constructors together.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numPress3;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox checkMarker1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuDelete;
		private System.Windows.Forms.CheckBox checkCondition;
		private System.Windows.Forms.Label labelRow4;
		/// <summary>
		/// The designer's A–H items are replaced by the cap-count rows in InitCombos.
		/// </summary>
		private System.Windows.Forms.ComboBox comboMarkerRow;
		private System.Windows.Forms.Label _labelVoltage;
		/// <summary>
		/// Holds Load, Save as, Save and Cancel. Save is wired to btnOK_Click, so Save and OK share
		/// one handler.
		/// </summary>
		private System.Windows.Forms.Panel commandPanel_8_LoadSaveCancel;
		/// <summary>
		/// Range 1 to 20 dips. Each dip adds two tasks, so one rinse can add up to 40.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numDipCount1;
		private System.Windows.Forms.Label labWDCount1;
		private System.Windows.Forms.CheckBox checkWaterDip1;
		private System.Windows.Forms.Label labelRow2;
		/// <summary>
		/// Lists AppInfo.TrayNames, and its 0-based index is passed straight to the stage position
		/// lookup.
		/// </summary>
		private System.Windows.Forms.ComboBox comboTraySel1;
		private System.Windows.Forms.ComboBox comboRowSel1;
		private System.Windows.Forms.Label labelTray2;
		private System.Windows.Forms.ComboBox comboRowSel2;
		private System.Windows.Forms.NumericUpDown numDipCount2;
		private System.Windows.Forms.ComboBox comboTraySel2;
		private System.Windows.Forms.Label labelRow3;
		private System.Windows.Forms.CheckBox checkWaterDip2;
		private System.Windows.Forms.Label labWDCount2;
		private System.Windows.Forms.Label labelTray3;
		private System.Windows.Forms.GroupBox conditioningGelPrimeGroupBox_0;
		/// <summary>
		/// Also true through C_Config.gelToBuff, and either one sends the primed gel to the buffer
		/// position.
		/// </summary>
		private System.Windows.Forms.CheckBox checkPrimeToBuf;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btnFillCapSettings;
		private System.Windows.Forms.Panel separationPanel_6;
		private System.Windows.Forms.Panel secondRinsePanel_4;
		private System.Windows.Forms.Panel firstRinsePanel_2;
		private System.Windows.Forms.Panel prerunPanel_1;
		private System.Windows.Forms.NumericUpDown numRinseTime2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Sits in the RALMENEX group. Its value feeds method.waterDip1Time, which sets the hold
		/// time of each first-rinse dip.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numRinseTime1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Added to the flow panel only for AccessLevel above 3.
		/// </summary>
		private System.Windows.Forms.GroupBox RALMENEX_Controls_Gbox_7;
		/// <summary>
		/// Holds OK and a second Cancel, and is shown only in OK/Cancel mode.
		/// </summary>
		private System.Windows.Forms.Panel commandPanel_8_OKCancel_only;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Second Cancel for the OK/Cancel panel, wired to the same btnCancel_Click.
		/// </summary>
		private System.Windows.Forms.Button btnCancelForOKCancelCommandPanel;
		private System.Windows.Forms.ToolTip toolTip1;
		#endregion Designer

	}

}
