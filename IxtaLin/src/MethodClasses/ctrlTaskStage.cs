/*
 * Edits and runs a stage move task. The combo lists AppInfo.Stage.PosNames, and its index is used
 * directly as an FS10K_StagePositions value, so that list's order must match the enum. Run
 * commands the move, then polls the stage status every 200 ms until it is no longer Busy or timeMS
 * has passed. A Fault becomes an error with tray names substituted, and a completed move stores
 * the reached position in C_Config. Failures are caught inside Run and reported through status and
 * errorMsg rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ClassLib_HW;
using ClassLib_Utilities;

namespace IxtaLin.MethodClasses
{
	public class ctrlTaskStage : ctrlTaskBase
	{
		#region constants/enums
		/// <summary>
		/// Default move timeout in ms, which is 60 seconds.
		/// </summary>
		private const int timeoutMS = 60000;
		#endregion 
		#region " properties"
		public FS10K_StagePositions SelectedRow
		{
			get { return this.selectedRow; }
			set { this.selectedRow = value; }
		}
		/// <summary>
		/// Exposes timeMS in whole seconds: 60000 ms reads as 60, and setting 90 stores 90000 and
		/// marks paramChanged.
		/// </summary>
		public int TimeoutSecs
		{
			get { return (this.timeMS/1000); }
			set {this.timeMS = value*1000;
            paramChanged = true;
            }
		}
		public FS10K_StagePositions Position
		{
			get { return this.position; }
			set { this.position = value; }
		}
		#endregion

		#region " members"
		/// <summary>
		/// Stage position used when position is SelectedRow; Run substitutes it before moving.
		/// </summary>
		private FS10K_StagePositions selectedRow;
		private FS10K_StagePositions position;
		#endregion 

		#region " constructors"

		public ctrlTaskStage()
		{
			this.timeMS = ctrlTaskStage.timeoutMS;
			Header = "Stage";
			this.taskName = TTaskTypes.Stage.ToString();
			this.InitializeComponent();
			this.SetupStage();
			// SetupStage selected the stage's last position, and its change handler set position;
			// the Park assignment and SetParams override that selection.
			this.position = FS10K_StagePositions.Park;
            SetParams(position);
		}
		public ctrlTaskStage(ctrlTaskStage ctrl)
		{
            this.timeMS = ctrlTaskStage.timeoutMS;
            Header = "Stage";
			this.taskName = ctrl.taskName;
			this.methodStep = ctrl.methodStep;
			this.selectedRow = ctrl.selectedRow;
			this.InitializeComponent();
			this.SetupStage();
			this.position = ctrl.Position;
			this.SetParams(position);
		}
		#endregion

		private void SetupStage()
		{
			int curPos = AppInfo.Stage.LastPos;
			this.comboStagePos.Items.Clear();
			for (int i = 0; i < AppInfo.Stage.PosNames.Length; i++)
			{
				this.comboStagePos.Items.Add(AppInfo.Stage.PosNames[i]);
			}
			// The stage's last known position becomes the selected entry, which fires the change
			// handler and sets position.
			this.comboStagePos.SelectedIndex = curPos;
		}
		private void setSummary()
		{
			FS10K_StagePositions pos = this.position;
			// The summary shows the substituted row when position is SelectedRow and a row is
			// defined, and otherwise shows the position itself.
			if (position == FS10K_StagePositions.SelectedRow && this.selectedRow != FS10K_StagePositions.Undefiend) { pos = this.selectedRow; }
			this.summary = "Stage move to: " + pos.ToString() + ", Timeout: " + this.TimeoutSecs.ToString() + " Sec.";
		}
		public void SetParams(FS10K_StagePositions stagePos)
		{
			// The enum value is used as the combo index, so it must lie within the number of
			// listed names; the handler fired here also sets position and paramChanged.
			this.comboStagePos.SelectedIndex = (int)stagePos;
			this.position = stagePos;
			this.setSummary();
			// Each call replaces the snap-in with a new SnpInStage.
			this.snapin = new FS10K_Controls.Snapin.SnpInStage();
		}
		public override void Run()
		{
            paramChanged = false;
            bool finished = false;
			this.errorMsg = string.Empty;
			// A SelectedRow request is resolved to selectedRow before the move, and the resolved
			// value stays in position afterwards.
			if (this.position == FS10K_StagePositions.SelectedRow) { this.position = selectedRow; }
			this.status = TTaskStatus.Running;
			System.DateTime start = System.DateTime.Now;
			TStageStatus stageStatus = AppInfo.Stage.Status;
			// With the default timeMS of 60000, the move must finish within one minute of start.
			System.DateTime finishTime = start.AddMilliseconds(this.timeMS);
			try
			{
				if (this.position == FS10K_StagePositions.SelectedRow) { this.position = this.selectedRow; }
				// A rejected command throws straight into the catch below, without any polling.
				if (AppInfo.Stage.SetPosition((int)this.position))
				{ if (this.snapin != null && !this.snapin.IsDisposed) { ((IxtaLin.FS10K_Controls.Snapin.SnpInStage)(this.snapin)).SetPosition(this.position); } }
				else { throw new System.Exception("Stage position ("+position.ToString()+") command failed."); }

                // Any status other than Busy ends the wait, Fault included, so the fault check
                // follows the loop.
                while ( System.DateTime.Now < finishTime && !finished)
				{
					this.timeRunningMS = (int)(System.DateTime.Now - start).TotalMilliseconds;
					stageStatus = AppInfo.Stage.Status;
					if (stageStatus != TStageStatus.Busy) { finished = true; }
					else { System.Threading.Thread.Sleep(200); }
				}
				if (!finished) { throw new System.Exception("Stage position (" + position.ToString() + ") move timed out."); }

				if (stageStatus == TStageStatus.Fault) 
				{ string errorMsg = AppInfo.Stage.LastErrorMsg; errorMsg = errorMsg.Replace("!", "");
					// Replaces each "Tray n" with AppInfo.TrayNames[n-1]; for example, "Tray 2"
					// becomes the second tray name.
					for (int i = 0; i < AppInfo.TrayNames.Length; i++ ) { errorMsg = errorMsg.Replace("Tray " + (i + 1).ToString(), AppInfo.TrayNames[i]); }
					// A message shorter than two characters after trimming is replaced by a
					// generic one naming the position.
					if(errorMsg.Trim().Length < 2) { errorMsg = "Position (" + position.ToString() + ") command failed."; }
					throw new System.Exception("Position fault: " + errorMsg); 
				}
				// Only a completed move updates C_Config.lastPos; a failure while saving is
				// swallowed and the task stays Complete.
				status = TTaskStatus.Complete;
				//save position every move.
				try { C_Config.lastPos = this.position; C_Config.WriteStagePos(); }
				catch { }

			}
			catch (System.Exception ex) { if (this.snapin != null && !this.snapin.IsDisposed) { ((IxtaLin.FS10K_Controls.Snapin.SnpInStage)this.snapin).MotorTimeout(); }
				// The snap-in is told of the failure, then status, the error log and errorMsg
				// record the exception text.
				this.status = TTaskStatus.Error; clsLog.ErrorLog("Exception", "Task [Stage] " + ex.Message); this.errorMsg = ex.Message; 
			}
		}

		private void comboStagePos_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int idx = this.comboStagePos.SelectedIndex;
			// Indices 0 to 49 are cast to the enum; paramChanged is set and the summary rebuilt
			// even when the index is outside that range.
			if (idx >= 0 && idx < 50) { this.position = (FS10K_StagePositions)idx; }
			this.paramChanged = true;
			this.setSummary();
		}
        #region "Designer Code"
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private System.Windows.Forms.ComboBox comboStagePos;
        private System.Windows.Forms.Label labStage;

        /// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboStagePos = new System.Windows.Forms.ComboBox();
			this.labStage = new System.Windows.Forms.Label();
			this.panelBasicControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBasicControl
			// 
			this.panelBasicControl.Controls.Add(this.comboStagePos);
			this.panelBasicControl.Controls.Add(this.labStage);
			this.panelBasicControl.Size = new System.Drawing.Size(632, 70);
			this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.labStage, 0);
			this.panelBasicControl.Controls.SetChildIndex(this.comboStagePos, 0);
			// 
			// panelToolBar
			// 
			this.panelToolBar.Size = new System.Drawing.Size(632, 25);
			// 
			// comboStagePos
			// 
			this.comboStagePos.FormattingEnabled = true;
			this.comboStagePos.Location = new System.Drawing.Point(123, 31);
			this.comboStagePos.Name = "comboStagePos";
			this.comboStagePos.Size = new System.Drawing.Size(174, 21);
			this.comboStagePos.TabIndex = 25;
			this.comboStagePos.SelectedIndexChanged += new System.EventHandler(this.comboStagePos_SelectedIndexChanged);
			// 
			// labStage
			// 
			this.labStage.AutoSize = true;
			this.labStage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labStage.Location = new System.Drawing.Point(17, 33);
			this.labStage.Name = "labStage";
			this.labStage.Size = new System.Drawing.Size(85, 15);
			this.labStage.TabIndex = 24;
			this.labStage.Text = "Stage Location";
			// 
			// ctrlTaskStage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Header = "Stage Operation";
			this.HeaderBackColor = System.Drawing.SystemColors.HotTrack;
			this.Name = "ctrlTaskStage";
			this.Size = new System.Drawing.Size(632, 70);
			this.panelBasicControl.ResumeLayout(false);
			this.panelBasicControl.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
