/*
 * Edits and runs a syringe-pump priming task. The combo box and the three numeric controls feed
 * emptyRate, fillRate, cycles and solutionIdx through their change handlers, which also set
 * paramChanged and rebuild the summary text. SetParams loads the values, reads the syringe volume
 * from C_Config and estimates the run time. Run first empties the syringe through valve 0, then in
 * each cycle draws a full syringe from the selected solution's valve and empties it back through
 * valve 0. Stock and waste volumes in C_Config change as fluid moves and are written once the loop
 * ends.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ClassLib_HW;
using ClassLib_Utilities;

namespace IxtaLin.MethodClasses
{
	public class ctrlTaskPrime : ctrlTaskBase
	{
		#region " properties"
		public int EmptyRate
		{
			get { return emptyRate; }
		}
		public int FillRate
		{
			get { return fillRate; }
		}
		public int Cycles
		{
			get { return cycles; }
		}
		public int Solution
		{
			// Returns the valve position of the selected solution, not its index; Run and
			// setSnapinSolutionPath compare this value against 3, 4 and 2.
			get { return valvePositions[solutionIdx]; }
		}
		public string SelectedSolutionName
		{
			get { return SolutionList[solutionIdx]; }
		}
		public string[] SolutionList
		{
			get { return solutionList; }
			set { solutionList = value; }
		}
		#endregion
		#region " members"
		private int emptyRate = 200;
		private int fillRate = 200;
		private int cycles = 1;
		private System.DateTime start = System.DateTime.Now;
		/// <summary>
		/// solutionList and valvePositions are parallel arrays: the entry at solutionIdx names the
		/// fluid and gives its valve position, so both must keep the same length.
		/// </summary>
		private string[] solutionList = new string[] {"Gel 1", "Gel 2", "Conditioning Solution"};
		private int[] valvePositions = new int[] {3, 4, 2};
		private int solutionIdx = 0;
		/// <summary>
		/// Replaced by C_Config.srngVolume in SetParams; each fill draws this many uL and charges
		/// it against the chosen stock.
		/// </summary>
		private int syringeVolume_uL = 2500;
		private int empty_ms;
		private int fill_ms;
		private int trans_ms = 4000;
		#endregion
		#region " constructors"

		public ctrlTaskPrime()
		{		

			this.InitializeComponent();
			// The combo must be filled before SetParams sets its SelectedIndex, since an index
			// with no matching item throws.
			this.InitSolutionCombo();
			this.taskName = TTaskTypes.Pumping.ToString();
			this.SetParams(emptyRate, fillRate, cycles,Solution);
		}
		public ctrlTaskPrime(ctrlTaskPrime ctrl)
		{

			this.InitializeComponent();
			this.InitSolutionCombo();
			this.taskName = ctrl.taskName;
			this.methodStep = ctrl.methodStep;
			// The solution is passed as a valve position and is matched back to an index against
			// this instance's own list.
			this.SetParams(ctrl.emptyRate, ctrl.fillRate, ctrl.cycles, ctrl.Solution);
		}
		#endregion
		public void SetParams(int pEmptyRate, int pFillRate, int pCycles, int pSolution)
		{
			// Assigning these controls fires their ValueChanged handlers, and a value outside a
			// control's range (1 to 1000 for the rates, 0 to 10 for cycles) throws; the fields are
			// then read back from the controls.
			this.numEmptyRate.Value = pEmptyRate;
			this.numFillRate.Value = pFillRate;
			this.numCycles.Value = pCycles;
			this.emptyRate = (int)this.numEmptyRate.Value;
			this.fillRate = (int)this.numFillRate.Value;
			this.cycles = (int)this.numCycles.Value;
			// Selects the entry whose valve position equals pSolution; if several match, the last
			// one wins, and if none match, solutionIdx and the combo keep their previous
			// selection.
			for (int i = 0; (i < this.valvePositions.Length); i++)
			{
				if (this.valvePositions[i] == pSolution) { this.comboSolution.SelectedIndex = i; this.solutionIdx = i; }
			}
			this.syringeVolume_uL = C_Config.srngVolume;
			this.timeMS = this.CalcTime_ms();
			this.snapin = new FS10K_Controls.Snapin.SnpInSyringePump();
			((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(this.snapin)).SetPresRangeFill(C_Config.fillCapPress);
			setSummary();
			// Cleared last, because the control and combo assignments above set it through their
			// change handlers.
			paramChanged = false;
		}
		public void SetSolutionList(string[] items, int[] vlvPos)
		{
			int n = items.Length;
			// Lists of different lengths are ignored, and the current list is kept.
			if (n == vlvPos.Length)
			{ 
				this.solutionList = new string[n];
				this.valvePositions = new int[n];
				Array.Copy(items, this.solutionList, n);
				Array.Copy(vlvPos, this.valvePositions, n);
				this.InitSolutionCombo();
			}
		}

		private void InitSolutionCombo()
		{
			this.comboSolution.Items.Clear();
			for (int i = 0; i < this.solutionList.Length; i++)
			{
				this.comboSolution.Items.Add(this.solutionList[i]);
			}
		}
		private void setSummary() 
		{
			// An out-of-range solutionIdx is reported in a message box instead of propagating.
			try
			{ 
				this.summary = "Solution: " + this.solutionList[this.solutionIdx] + ", Fill rate: " + FillRate.ToString() +
				", Empty rate: " + EmptyRate.ToString() + ", Cycles: " + Cycles.ToString();
			}
			catch (Exception ex) { MessageBox.Show(ex.Message, "Prime Task Summary"); }
		}
		/// <summary>
		/// Divides each stroke's volume by its rate with integer division before scaling to ms.
		/// With volume 2500, 1 cycle and both rates 200: 5000/200*1000 = 25000 ms each for empty
		/// and fill, plus 1000 ms per cycle, 51000 ms in all. A rate of 300 gives 5000/300 = 16, so
		/// 16000 ms.
		/// </summary>
		private int CalcTime_ms()
		{
			this.empty_ms = ((this.syringeVolume_uL * this.cycles * 2) / this.emptyRate) * 1000;
			this.fill_ms = ((this.syringeVolume_uL * this.cycles * 2) / this.fillRate) * 1000;
			int trans_ms = 1000 * cycles;
			return this.empty_ms + fill_ms + trans_ms;
		}

		public override void Run()
		{
			timeRunningMS = 0;
			start = System.DateTime.Now;
			flagCancel = false;
			int countCycles = 0;
			((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(this.snapin)).SetOperationMsg("Emptying syringe");
			// Before the cycles begin, valve 0 is selected and whatever is in the syringe is
			// pushed out, with its current position added to wasteVol.
			AppInfo.SyringePump.SetValvePos(0);
			this.WaitForSyringe();
			AppInfo.SyringePump.SetFlowRate(this.emptyRate);
			System.Threading.Thread.Sleep(100);
			C_Config.wasteVol += (int)AppInfo.SyringePump.SyringePos;
			AppInfo.SyringePump.SetSyringPos(0.0F);
			WaitForSyringe();

			// flagCancel is tested before the post-increment, so cycles = 2 runs twice (0 < 2, 1 <
			// 2). cycles = 0 skips the loop and leaves only the initial empty.
			while (!flagCancel && countCycles++ < cycles)
			{
				((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(snapin)).SetOperationMsg("Filling from Solution");
				double transPress;
				int valvePos = this.valvePositions[this.solutionIdx];
                AppInfo.PressTrans.ReadPressure(out transPress);
				AppInfo.SyringePump.SetValvePos(valvePos);
				WaitForSyringe();

				AppInfo.SyringePump.SetFlowRate(fillRate);
				System.Threading.Thread.Sleep(100);
				int vol = syringeVolume_uL;
				// The whole syringe volume is charged against the stock of the fluid at valve 3, 4
				// or 2 before the draw; any other valve position leaves every stock unchanged.
				if (Solution == 3) { C_Config.gel1Vol -= vol; }
				else if (Solution == 4) { C_Config.gel2Vol -= vol; }
				else if (Solution == 2) { C_Config.condVol -= vol; }
				this.setSnapinSolutionPath();
				AppInfo.SyringePump.SetSyringPos(syringeVolume_uL);
				WaitForSyringe();

				((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(snapin)).SetSolutionPath(3, true);
				((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(snapin)).SetOperationMsg("Emptying to Waste");
				// Returns to valve 0 and empties the syringe, adding its reported position to
				// wasteVol.
				AppInfo.SyringePump.SetValvePos(0);
				WaitForSyringe();

				AppInfo.SyringePump.SetFlowRate(emptyRate);
				System.Threading.Thread.Sleep(100);
				C_Config.wasteVol += (int)AppInfo.SyringePump.SyringePos;
				AppInfo.SyringePump.SetSyringPos(0.0F);
				WaitForSyringe();
				// Edits made while running take effect in the estimate only after the cycle in
				// which paramChanged was seen.
				if (paramChanged)
				{
					paramChanged = false;
					timeMS = CalcTime_ms();
				}
				System.Threading.Thread.Sleep(50);
				this.timeRunningMS = (int)(System.DateTime.Now - start).TotalMilliseconds;
			}
			// Volumes are written once after the loop, which includes a loop ended by cancel.
			this.snapin.StopTimer();
			C_Config.WriteVolumes();
		}

		/// <summary>
		/// Polls every 100 ms until the pump stops reporting Busy or flagCancel is set, keeping
		/// timeRunningMS current and reading the pressure transducer on each pass.
		/// </summary>
		private void WaitForSyringe()
		{  
			while (!flagCancel && AppInfo.SyringePump.GetStatus() == KloehnStatus.Busy)
			{
				System.Threading.Thread.Sleep(100);
				this.timeRunningMS = (int)(System.DateTime.Now - start).TotalMilliseconds;
				double transPress;
                AppInfo.PressTrans.ReadPressure(out transPress);
			}
		}

		/// <summary>
		/// Maps valve positions 3, 4 and 2 to snap-in solution paths 1, 2 and 0; any other position
		/// leaves the path display unchanged.
		/// </summary>
		private void setSnapinSolutionPath()
		{
			if (this.Solution == 3) { ((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(this.snapin)).SetSolutionPath(1, true); }
			else if (this.Solution == 4) { ((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(this.snapin)).SetSolutionPath(2, true); }
			else if (this.Solution == 2) { ((IxtaLin.FS10K_Controls.Snapin.SnpInSyringePump)(this.snapin)).SetSolutionPath(0, true); }
		}

		/// <summary>
		/// Each rate or cycle edit updates its field, marks paramChanged so Run recomputes timeMS,
		/// and rebuilds the summary.
		/// </summary>
		private void numEmptyRate_ValueChanged(object sender, System.EventArgs e)
		{
			this.emptyRate = (int)this.numEmptyRate.Value;
			this.paramChanged = true;
			this.setSummary();
		}

		private void numFillRate_ValueChanged(object sender, System.EventArgs e)
		{
			this.fillRate = (int)this.numFillRate.Value;
			this.paramChanged = true;
			this.setSummary();
		}

		private void numCycles_ValueChanged(object sender, System.EventArgs e)
		{
			this.cycles = (int)this.numCycles.Value;
			this.paramChanged = true;
			this.setSummary();
		}

		private void comboSolution_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int idx = this.comboSolution.SelectedIndex;
			// Indices outside valvePositions, such as -1 when nothing is selected, are ignored.
			if (idx >= 0 && idx < this.valvePositions.Length)
			{
				this.solutionIdx = idx;
				this.paramChanged = true;
				this.setSummary();
			}
		}
		#region "Designer Code"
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
		#region Component Designer generated code
		private System.Windows.Forms.NumericUpDown numCycles;
		private System.Windows.Forms.NumericUpDown numFillRate;
		private System.Windows.Forms.NumericUpDown numEmptyRate;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labFlowRate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboSolution;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboSolution = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.labFlowRate = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numEmptyRate = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numFillRate = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.numCycles = new System.Windows.Forms.NumericUpDown();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panelBasicControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEmptyRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFillRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCycles)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBasicControl
			// 
			this.panelBasicControl.Controls.Add(this.label8);
			this.panelBasicControl.Controls.Add(this.numCycles);
			this.panelBasicControl.Controls.Add(this.label1);
			this.panelBasicControl.Controls.Add(this.label2);
			this.panelBasicControl.Controls.Add(this.numFillRate);
			this.panelBasicControl.Controls.Add(this.labFlowRate);
			this.panelBasicControl.Controls.Add(this.label11);
			this.panelBasicControl.Controls.Add(this.numEmptyRate);
			this.panelBasicControl.Controls.Add(this.comboSolution);
			this.panelBasicControl.Controls.Add(this.label6);
			this.panelBasicControl.Size = new System.Drawing.Size(720, 99);
			this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.label6, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.comboSolution, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.numEmptyRate, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.label11, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.labFlowRate, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.numFillRate, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.label2, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.label1, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.numCycles, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.label8, 0);
			// 
			// panelToolBar
			// 
			this.panelToolBar.Size = new System.Drawing.Size(720, 25);
			// 
			// comboSolution
			// 
			this.comboSolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSolution.FormattingEnabled = true;
			this.comboSolution.Location = new System.Drawing.Point(99, 31);
			this.comboSolution.Name = "comboSolution";
			this.comboSolution.Size = new System.Drawing.Size(123, 21);
			this.comboSolution.TabIndex = 0;
			this.comboSolution.SelectedIndexChanged += new System.EventHandler(this.comboSolution_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(13, 33);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 15);
			this.label6.TabIndex = 68;
			this.label6.Text = "Fluid Selected";
			// 
			// labFlowRate
			// 
			this.labFlowRate.AutoSize = true;
			this.labFlowRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labFlowRate.Location = new System.Drawing.Point(223, 60);
			this.labFlowRate.Name = "labFlowRate";
			this.labFlowRate.Size = new System.Drawing.Size(70, 15);
			this.labFlowRate.TabIndex = 72;
			this.labFlowRate.Text = "Empty  Rate";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(375, 61);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 13);
			this.label11.TabIndex = 71;
			this.label11.Text = "uL/s";
			// 
			// numEmptyRate
			// 
			this.numEmptyRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numEmptyRate.Location = new System.Drawing.Point(299, 58);
			this.numEmptyRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numEmptyRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numEmptyRate.Name = "numEmptyRate";
			this.numEmptyRate.Size = new System.Drawing.Size(70, 23);
			this.numEmptyRate.TabIndex = 3;
			this.numEmptyRate.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numEmptyRate.ValueChanged += new System.EventHandler(this.numEmptyRate_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(45, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 15);
			this.label1.TabIndex = 75;
			this.label1.Text = "Fill Rate";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(175, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 74;
			this.label2.Text = "uL/s";
			// 
			// numFillRate
			// 
			this.numFillRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numFillRate.Location = new System.Drawing.Point(99, 58);
			this.numFillRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numFillRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numFillRate.Name = "numFillRate";
			this.numFillRate.Size = new System.Drawing.Size(70, 23);
			this.numFillRate.TabIndex = 2;
			this.numFillRate.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numFillRate.ValueChanged += new System.EventHandler(this.numFillRate_ValueChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(252, 33);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 15);
			this.label8.TabIndex = 84;
			this.label8.Text = "Cycles";
			// 
			// numCycles
			// 
			this.numCycles.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numCycles.Location = new System.Drawing.Point(299, 29);
			this.numCycles.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numCycles.Name = "numCycles";
			this.numCycles.Size = new System.Drawing.Size(70, 23);
			this.numCycles.TabIndex = 1;
			this.numCycles.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numCycles.ValueChanged += new System.EventHandler(this.numCycles_ValueChanged);
			// 
			// ctrlTaskPrime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Header = "Prime Task";
			this.Name = "ctrlTaskPrime";
			this.Size = new System.Drawing.Size(720, 99);
			this.panelBasicControl.ResumeLayout(false);
			this.panelBasicControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEmptyRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFillRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCycles)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
