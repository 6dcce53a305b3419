/*
 * Defines the task control for a timed prerun step at a set voltage, with the time split into a
 * minutes box (up to 240) and a seconds box (up to 59). Both boxes share one handler that adds
 * them back into timeMS. SetParams fills the boxes, stores volts in sepVolts, replaces the
 * SnpInPrerun snapin and rebuilds the summary. Run sets the voltage, turns the supply on and opens
 * only the vent valve, then polls every 200 ms and applies edits. It writes progress markers to
 * the hidden labelDbg through SetDebugLable. Its finally block turns the supply off, sets it to
 * zero and closes both valves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ClassLib_Utilities;
using IxtaLin.FS10K_Controls.Snapin;

namespace IxtaLin.MethodClasses
{
	public class ctrlTaskPrerun : ctrlTaskBase
	{
        /// <summary>
        /// Held in volts; SepKV divides by 1000, so 9000 reads as 9.0.
        /// </summary>
        private int sepVolts;
        private System.ComponentModel.IContainer components;
        private Label labelDbg;
        private Label label3;
        private NumericUpDown numTimeSec;
        private Label label2;
        private Label label1;
        private NumericUpDown numTimeMin;
        private Label labTime;
        private NumericUpDown numVoltage;
        private Label labVoltage;

        public double SepKV { get { return (sepVolts / 1000.0); } }

        public ctrlTaskPrerun()
        {
            Header = "Prerun";
            taskName = TTaskTypes.Prerun.ToString();
            // The defaults are 30 s and 9 kV. No snapin exists until SetParams creates one.
            timeMS = 30000;
            sepVolts = 9000;
            InitializeComponent();
            SetParams(sepVolts, timeMS / 1000);
        }
        public ctrlTaskPrerun(ctrlTaskPrerun ctrl)
        {
            Header = "Prerun";
            taskName = ctrl.taskName;
            methodStep = ctrl.methodStep;
            timeMS = ctrl.TimeMS;
            sepVolts = ctrl.sepVolts;

            InitializeComponent();
            SetParams(sepVolts, timeMS / 1000);
        }

        public void SetParams(int volts, int sec)
        {
            // Splits total seconds for the two boxes: 150 gives 2 min and 30 s.
            int min = sec / 60;
            int s = sec % 60;

            if (s >= 0 && s  <= numTimeSec.Maximum)
            {
                numTimeSec.Value = s ;
            }
            // A minute count above the box Maximum leaves the box unchanged, but timeMS below
            // still takes the full value.
            if (min >= 0 && min <= numTimeMin.Maximum)
            {
                numTimeMin.Value = min;
            }
            // Assigned after both box updates, because the shared handler fires after the seconds
            // box changes, while the minutes box still holds its old value.
            timeMS = sec * 1000;

            sepVolts = volts;
            if (volts >= 0 && volts <= numVoltage.Maximum * 1000)
            {
                numVoltage.Value = (decimal)(volts / 1000.0);
            }
            // Each call replaces the snapin with a new one, then passes it the current values.
            snapin = new SnpInPrerun();
            if (snapin != null) ((SnpInPrerun)snapin).SetParams(this);
            setSummary();
        }
        /// <summary>
        /// Rebuilt on every edit, for example "Pre-Run, Voltage: 9.0kV, Time: 30 Sec.". TimeSec
        /// comes from the base class.
        /// </summary>
        private void setSummary()
        {
            summary =  "Pre-Run, Voltage: " + SepKV.ToString("##0.0") + "kV, " +
                                       "Time: " + TimeSec.ToString() + " Sec.";
        }

        private void numVoltage_ValueChanged(object sender, EventArgs e)
        {
            sepVolts = (int)(((double)numVoltage.Value) * 1000);
            paramChanged = true;
            setSummary();
        }
        private void numTimeSec_ValueChanged(object sender, EventArgs e)
        {
            // The minutes box is wired to this handler too: 2 min and 30 s give 150000 ms.
            int min = (int)numTimeMin.Value;
            int s = (int)numTimeSec.Value;
            timeMS = (min * 60 + s) * 1000;
            paramChanged = true;
            setSummary();
        }
        
        private void SetDebugLable( string txt)
        {
            // Run calls this off the UI thread, so the update is posted with BeginInvoke, which
            // returns without waiting for the label to change.
            if (labelDbg.InvokeRequired)
            {
                labelDbg.BeginInvoke(new MethodInvoker(() => { SetDebugLable(txt); }));
                return;
            }
            labelDbg.Text = txt;
            labelDbg.Refresh();
        }
        
        public override void Run()
        {
            paramChanged = false;
            flagCancel = false;     //reset cancel flag
            status = TTaskStatus.Running;

            double hvsVolts, mamps;
            DateTime tStart = DateTime.Now;
            DateTime tEnd = tStart.AddMilliseconds(timeMS);
            int prevH = this.sepVolts;
            try
            {
                // The voltage is set before the supply is turned on and given 400 ms before the
                // vent opens. The waste valve is not opened here, although finally closes it.
                AppInfo.HvSupply.SetVoltage(sepVolts);
                System.Threading.Thread.Sleep(50);
                AppInfo.HvSupply.TurnOn();
                System.Threading.Thread.Sleep(400);
                AppInfo.ValveResVent.ValveOpen();
                System.Threading.Thread.Sleep(50);
                // Read voltage and current
                AppInfo.HvSupply.ReadVoltage(out hvsVolts);
                System.Threading.Thread.Sleep(50);
                AppInfo.HvSupply.ReadCurrent(out mamps);
                System.Threading.Thread.Sleep(50);
                // reset the start time
                tStart = DateTime.Now;
                tEnd = tStart.AddMilliseconds(timeMS);
                // main loop               
                while (!flagCancel && DateTime.Now < tEnd)
                {
                    SetDebugLable("1");
                    if (!AppInfo.HvConnected) throw new Exception("High voltage connection error.");
                    AppInfo.HvSupply.ReadVoltage(out hvsVolts);
                    SetDebugLable("2");
                    AppInfo.HvSupply.ReadCurrent(out mamps);
                    SetDebugLable("3");
                    timeRunningMS = (int)(DateTime.Now - tStart).TotalMilliseconds;
                    // Resends the voltage only if it changed, and does not call TurnOn, because
                    // the supply was already turned on above.
                    if (paramChanged)
                    {
                        SetDebugLable("p1");
                        if (prevH != sepVolts)
                        {
                            AppInfo.HvSupply.SetVoltage(sepVolts);
                            prevH = sepVolts;
                        }
                        ((SnpInPrerun)snapin).SetParams(this);
                        SetDebugLable("p2");
                        paramChanged = false;
                        // Measured from the same start, so shortening the time below the elapsed
                        // time ends the loop at its next check.
                        tEnd = tStart.AddMilliseconds(timeMS);
                        SetDebugLable("p3");
                    }
                    SetDebugLable("4");
                    System.Threading.Thread.Sleep(200);
                }
                SetDebugLable("5");
                // This check is inside try, so a run that ends with an exception keeps its set
                // timeMS.
                if (flagCancel)
                {
                    // partial method was completed , update time
                    timeMS = (int)(DateTime.Now - tStart).TotalMilliseconds;
                }
            }
            catch (Exception ex)
            {
                // As in the injection step, errorMsg is set here.
                errorMsg = ex.Message;
                clsLog.ErrorLog("Exception", "Task [" + taskName + "] " + ex.Message);
            }
            finally
            {
                // Each shutdown step is spaced by 50 ms, and the task is marked Complete whether
                // it finished, was cancelled or failed.
                AppInfo.HvSupply.TurnOff();
                System.Threading.Thread.Sleep(50);
                AppInfo.HvSupply.SetVoltage(0);
                System.Threading.Thread.Sleep(50);
                AppInfo.ValveResVent.ValveClose();
                System.Threading.Thread.Sleep(50);
                AppInfo.ValveWaste.ValveClose();
                status = TTaskStatus.Complete;
            }
        }

        #region Designer
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label3 = new System.Windows.Forms.Label();
            this.numTimeSec = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numTimeMin = new System.Windows.Forms.NumericUpDown();
            this.labTime = new System.Windows.Forms.Label();
            this.numVoltage = new System.Windows.Forms.NumericUpDown();
            this.labVoltage = new System.Windows.Forms.Label();
            this.labelDbg = new System.Windows.Forms.Label();
            this.panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.Controls.Add(this.labelDbg);
            this.panelBasicControl.Controls.Add(this.label3);
            this.panelBasicControl.Controls.Add(this.numTimeSec);
            this.panelBasicControl.Controls.Add(this.label2);
            this.panelBasicControl.Controls.Add(this.label1);
            this.panelBasicControl.Controls.Add(this.numTimeMin);
            this.panelBasicControl.Controls.Add(this.labTime);
            this.panelBasicControl.Controls.Add(this.numVoltage);
            this.panelBasicControl.Controls.Add(this.labVoltage);
            this.panelBasicControl.Size = new System.Drawing.Size(539, 70);
            this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labVoltage, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numVoltage, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labTime, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numTimeMin, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label1, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label2, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numTimeSec, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label3, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labelDbg, 0);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Size = new System.Drawing.Size(539, 25);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(443, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 25);
            this.label3.TabIndex = 41;
            this.label3.Text = "sec";
            // 
            // numTimeSec
            // 
            this.numTimeSec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTimeSec.Location = new System.Drawing.Point(367, 31);
            this.numTimeSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeSec.Name = "numTimeSec";
            this.numTimeSec.Size = new System.Drawing.Size(70, 31);
            this.numTimeSec.TabIndex = 40;
            this.numTimeSec.ValueChanged += new System.EventHandler(this.numTimeSec_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(312, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 25);
            this.label2.TabIndex = 39;
            this.label2.Text = "min";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(143, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 25);
            this.label1.TabIndex = 38;
            this.label1.Text = "kV";
            // 
            // numTimeMin
            // 
            this.numTimeMin.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTimeMin.Location = new System.Drawing.Point(236, 31);
            this.numTimeMin.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numTimeMin.Name = "numTimeMin";
            this.numTimeMin.Size = new System.Drawing.Size(70, 31);
            this.numTimeMin.TabIndex = 37;
            this.numTimeMin.ValueChanged += new System.EventHandler(this.numTimeSec_ValueChanged);
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTime.Location = new System.Drawing.Point(196, 33);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(50, 25);
            this.labTime.TabIndex = 36;
            this.labTime.Text = "Time";
            // 
            // numVoltage
            // 
            this.numVoltage.DecimalPlaces = 2;
            this.numVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVoltage.Location = new System.Drawing.Point(67, 31);
            this.numVoltage.Name = "numVoltage";
            this.numVoltage.Size = new System.Drawing.Size(70, 31);
            this.numVoltage.TabIndex = 35;
            this.numVoltage.ValueChanged += new System.EventHandler(this.numVoltage_ValueChanged);
            // 
            // labVoltage
            // 
            this.labVoltage.AutoSize = true;
            this.labVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVoltage.Location = new System.Drawing.Point(14, 33);
            this.labVoltage.Name = "labVoltage";
            this.labVoltage.Size = new System.Drawing.Size(73, 25);
            this.labVoltage.TabIndex = 34;
            this.labVoltage.Text = "Voltage";
            // 
            // labelDbg
            // 
            this.labelDbg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDbg.Location = new System.Drawing.Point(511, 47);
            this.labelDbg.Name = "labelDbg";
            this.labelDbg.Size = new System.Drawing.Size(25, 23);
            this.labelDbg.TabIndex = 42;
            this.labelDbg.Visible = false;
            // 
            // ctrlTaskPrerun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Header = "Prerun";
            this.Name = "ctrlTaskPrerun";
            this.Size = new System.Drawing.Size(539, 70);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoltage)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion
    }
}
