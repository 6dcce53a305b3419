/*
 * Defines the task control for a timed high-voltage injection step: voltage in kV and time in
 * seconds are edited in two numeric boxes or set through SetParams, which store volts in injVolts
 * and milliseconds in timeMS, rebuild the summary and push the values to the SnpInInjection
 * snapin. Run opens the vent and waste valves and powers the supply. It then polls voltage and
 * current every 200 ms until the time runs out or flagCancel is set, applying edits made while it
 * runs. Its finally block turns the supply off, sets it to zero, closes both valves and marks the
 * task Complete, even after an error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ClassLib_Utilities;
using IxtaLin.FS10K_Controls.Snapin;

namespace IxtaLin.MethodClasses
{
    /// <summary>
	/// Summary description for ctrlTaskInj.
	/// </summary>
	public class ctrlTaskInj : ctrlTaskBase
	{
        /// <summary>
        /// Held in volts, while the box shows kV: 9000 here is 9.00 in numVoltage.
        /// </summary>
        private int injVolts;
        private System.ComponentModel.IContainer components;
        private Label label3;
        private NumericUpDown numTimeSec;
        private Label label1;
        private Label labTime;
        private NumericUpDown numVoltage;
        private Label labVoltage;

        public double InjKV { get { return (injVolts / 1000.0); } }

        public ctrlTaskInj()
        {
            string txt;
            // An empty translation means none exists, so the English literal is used instead.
            if ((txt = clsLanguage.GetText("Injection")) != string.Empty) Header = txt;
            else Header = "Injection";
            taskName = TTaskTypes.Injection.ToString();
            timeMS = 10000;
            injVolts = 9000;
            // Created before SetParams runs, so SetParams can pass the starting values to it.
            snapin = new SnpInInjection();
            InitializeComponent();
            // This must follow InitializeComponent because it writes to the numeric boxes. Setting
            // their Value also fires the ValueChanged handlers.
            SetParams(injVolts, timeMS /1000 );
        }
        public ctrlTaskInj(ctrlTaskInj ctrl)
        {
            string txt;
            if ((txt = clsLanguage.GetText("Injection")) != string.Empty) Header = txt;
            else Header = "Injection";
            taskName = ctrl.taskName;
            methodStep = ctrl.methodStep;
            timeMS = ctrl.TimeMS;
            injVolts = ctrl.injVolts;

            snapin = new SnpInInjection();
            InitializeComponent();
            // Integer division drops any part of a second: a copied timeMS of 10500 becomes 10 s.
            SetParams(injVolts, timeMS / 1000);
        }
        public void SetParams(int volts, int sec)
        {
            // An out-of-range value leaves the box unchanged, but the fields below still take the
            // arguments, so the box and the fields can differ.
            if (sec >= 0 && sec <= numTimeSec.Maximum)
            {
                numTimeSec.Value = sec;
            }
            // The limit is in volts: a box Maximum of 20 kV allows up to 20000.
            if (volts >= 0 && volts <= numVoltage.Maximum * 1000)
            {
                numVoltage.Value = (decimal)(volts / 1000.0);
            }
            string txt;
            if ((txt = clsLanguage.GetText("Voltage Injection")) != string.Empty) Header = txt;
            else Header = "Voltage Injection";
            // Assigned after the box updates because their ValueChanged handlers recompute timeMS
            // and injVolts from the boxes. These lines restore the exact arguments.
            timeMS = sec * 1000;
            injVolts = volts;
            if (snapin != null) ((SnpInInjection)snapin).SetParams(this);
            setSummary();
        }
        /// <summary>
        /// Sets Header to the voltage part only, then appends the time. In the English fallback,
        /// 9000 V and 10 s give "Voltage Injection: 9.0kV, Time: 10 Sec.".
        /// </summary>
        private void setSummary()
        {
            string s1, s;
            if ((s1 = clsLanguage.GetText("Voltage Injection")) != string.Empty)
            {
                if ((s = clsLanguage.GetText("kV")) != string.Empty) summary = s1 + InjKV.ToString("#0.0") + s + ", ";
                else summary = s1 + InjKV.ToString("#0.0") + "kV" + ", ";
            }
            else summary = "Voltage Injection: " + InjKV.ToString("#0.0") + "kV, ";
            Header = summary;

            if ((s1 = clsLanguage.GetText("Time")) != string.Empty) 
                summary += s1 + ": " + TimeSec.ToString() + " Sec.";
            else summary += "Time: " + TimeSec.ToString() + " Sec.";
        }


        /// <summary>
        /// The vent valve opens before the waste valve, 50 ms apart. The supply is only set and
        /// turned on when the voltage is positive, and then gets 500 ms to settle.
        /// </summary>
        private void initialize()
        {
            AppInfo.ValveResVent.ValveOpen();
            System.Threading.Thread.Sleep(50);
            AppInfo.ValveWaste.ValveOpen();
            System.Threading.Thread.Sleep(50);
            if (injVolts > 0)
            {
                AppInfo.HvSupply.SetVoltage(injVolts);
                AppInfo.HvSupply.TurnOn();
                System.Threading.Thread.Sleep(500);
            }
            // Read voltage and current
            double volts;
            AppInfo.HvSupply.ReadVoltage(out volts);
            System.Threading.Thread.Sleep(50);
            double mamps;
            AppInfo.HvSupply.ReadCurrent(out mamps);
            System.Threading.Thread.Sleep(50);

            if (snapin != null) ((SnpInInjection)snapin).SetParams(this);
        }

        public override void Run()
        {
            paramChanged = false;
            flagCancel = false;
            status = TTaskStatus.Running;
            double hvsVolts, mamps;
            DateTime tStart = DateTime.Now ;
            DateTime tEnd = tStart.AddMilliseconds(this.timeMS);
            try
            {
                initialize();
                // Tracks the last voltage sent to the supply, so a live edit is sent only when the
                // value really changed.
                int prevH = injVolts;
                AppInfo.HvSupply.ReadVoltage(out hvsVolts);
                AppInfo.HvSupply.ReadCurrent(out mamps);
                System.Threading.Thread.Sleep(200);
                // reset the start time
                tStart = DateTime.Now;
                tEnd = tStart.AddMilliseconds(this.timeMS);
                // main loop               
                while (!flagCancel && DateTime.Now <= tEnd)
                {
                    timeRunningMS = (int)(DateTime.Now - tStart).TotalMilliseconds;
                    if (paramChanged)
                    {
                        paramChanged = false;
                        // The end time is measured from the same start: if the time is cut to 5 s
                        // after 7 s have passed, the loop stops at its next check.
                        tEnd = tStart.AddMilliseconds(this.timeMS);
                        if (prevH != injVolts)
                        {
                            AppInfo.HvSupply.SetVoltage(injVolts);
                            // Turns the supply on only when going from zero to a positive voltage,
                            // since initialize skips TurnOn for zero.
                            if (prevH <= 0 && injVolts > 0) AppInfo.HvSupply.TurnOn();
                            prevH = injVolts;
                        }
                    }
                    // Throwing here ends the loop; catch records the message and finally still
                    // shuts the hardware down.
                    if (!AppInfo.HvConnected) throw new Exception("High voltage connection error.");
                    AppInfo.HvSupply.ReadVoltage( out hvsVolts );
                    AppInfo.HvSupply.ReadCurrent( out mamps );
                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (Exception ex)
            {
                // After an error the task still ends as Complete; only errorMsg shows that it
                // failed.
                clsLog.ErrorLog("Exception", "Task [" + taskName + "] " + ex.Message);
                errorMsg = ex.Message;
            }
            finally
            {
                // On cancel the recorded time becomes the elapsed time: stopping after 4.2 s
                // leaves timeMS at 4200.
                if (flagCancel)
                {
                    // partial method was completed , update time
                    timeMS = (int)(DateTime.Now - tStart).TotalMilliseconds;
                }
                AppInfo.HvSupply.TurnOff();
                AppInfo.HvSupply.SetVoltage(0);
                AppInfo.ValveResVent.ValveClose();
                System.Threading.Thread.Sleep(50);
                AppInfo.ValveWaste.ValveClose();
                status = TTaskStatus.Complete;
            }
        }

        private void numVoltage_ValueChanged(object sender, EventArgs e)
        {
            // Converts kV to whole volts: 9.25 in the box gives 9250.
            injVolts = (int)(((double)numVoltage.Value) * 1000);
            paramChanged = true;
            setSummary();
        }
        private void numTimeSec_ValueChanged(object sender, EventArgs e)
        {
            // Sets paramChanged, so a change made during Run resets the end time at the next poll.
            int sec = (int)numTimeSec.Value;
            timeMS = sec * 1000 ;
            paramChanged = true;
            setSummary();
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
            this.label1 = new System.Windows.Forms.Label();
            this.labTime = new System.Windows.Forms.Label();
            this.numVoltage = new System.Windows.Forms.NumericUpDown();
            this.labVoltage = new System.Windows.Forms.Label();
            this.panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.Controls.Add(this.label3);
            this.panelBasicControl.Controls.Add(this.numTimeSec);
            this.panelBasicControl.Controls.Add(this.label1);
            this.panelBasicControl.Controls.Add(this.labTime);
            this.panelBasicControl.Controls.Add(this.numVoltage);
            this.panelBasicControl.Controls.Add(this.labVoltage);
            this.panelBasicControl.Size = new System.Drawing.Size(610, 70);
            this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labVoltage, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numVoltage, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labTime, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label1, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numTimeSec, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label3, 0);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Size = new System.Drawing.Size(610, 25);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(396, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 15);
            this.label3.TabIndex = 39;
            this.label3.Text = "seconds";
            // 
            // numTimeSec
            // 
            this.numTimeSec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTimeSec.Location = new System.Drawing.Point(320, 31);
            this.numTimeSec.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numTimeSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numTimeSec.Name = "numTimeSec";
            this.numTimeSec.Size = new System.Drawing.Size(70, 23);
            this.numTimeSec.TabIndex = 38;
            this.numTimeSec.ValueChanged += new System.EventHandler(this.numTimeSec_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(194, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 15);
            this.label1.TabIndex = 37;
            this.label1.Text = "kV";
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTime.Location = new System.Drawing.Point(231, 33);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(83, 15);
            this.labTime.TabIndex = 36;
            this.labTime.Text = "Injection time:";
            // 
            // numVoltage
            // 
            this.numVoltage.DecimalPlaces = 2;
            this.numVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVoltage.Location = new System.Drawing.Point(118, 31);
            this.numVoltage.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numVoltage.Name = "numVoltage";
            this.numVoltage.Size = new System.Drawing.Size(70, 23);
            this.numVoltage.TabIndex = 35;
            this.numVoltage.ValueChanged += new System.EventHandler(this.numVoltage_ValueChanged);
            // 
            // labVoltage
            // 
            this.labVoltage.AutoSize = true;
            this.labVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVoltage.Location = new System.Drawing.Point(14, 33);
            this.labVoltage.Name = "labVoltage";
            this.labVoltage.Size = new System.Drawing.Size(98, 15);
            this.labVoltage.TabIndex = 34;
            this.labVoltage.Text = "Injection voltage:";
            // 
            // ctrlTaskInj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderBackColor = System.Drawing.SystemColors.HotTrack;
            this.Name = "ctrlTaskInj";
            this.Size = new System.Drawing.Size(610, 70);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoltage)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion
    }
}
