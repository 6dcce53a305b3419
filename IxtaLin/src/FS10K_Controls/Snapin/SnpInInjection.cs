/*
 * Shows an injection run as it happens: two meters and their text labels for high-voltage and
 * current, a label for the method and target voltage, and a chart of the current over time.
 * SetParams sizes the chart's time axis from the task's duration, StartTimer clears the chart and
 * its current bounds, and each one-second tick reads the supply, clamps both readings to the meter
 * ranges and appends the current as the next point. The Y axis is fixed and only widens during a
 * run, through the bounds kept by SetCurrent. Translated unit strings are kept in fields so that
 * later label updates can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.UI;
using System.ComponentModel;

using ClassLib_Utilities;

using IxtaLin.FS10K_Controls;
using IxtaLin.MethodClasses;

namespace IxtaLin.FS10K_Controls.Snapin
{
    /// <summary>
    /// Injection panel: shows the injection method and target voltage, meters for live voltage and
    /// current, and a chart of the current over the injection time.
    /// </summary>
    public class SnpInInjection : ClassLib_Utilities.BasicControls
    {
        /// <summary>
        /// X position in seconds of the next chart point, advanced by one on each tick.
        /// </summary>
        private double tick;

        /// <summary>
        /// Latest voltage reading after clamping to the kV meter's range.
        /// </summary>
        private double actualKV;
        private double actualCur;

        /// <summary>
        /// Lowest and highest currents seen this run, used as the fixed Y axis range; both start at
        /// zero.
        /// </summary>
        private double maxCurrent;
        private double minCurrent;

        /// <summary>
        /// Last task passed to SetParams; may be null.
        /// </summary>
        private ctrlTaskInj task;
        private System.ComponentModel.IContainer components;

        private YAxis yAxis1;
        private XAxis xAxis1;
        private ScatterPlot scatterPlot1;
        private AATI.Controls.Charting.Graph graphCurrentTrend;
        private Panel panel2;
        private Panel panel1;
        private NationalInstruments.UI.WindowsForms.Meter meterKV;
        private Label labInjMethod;
        private Label label1;
        private Timer timer1;

        private NationalInstruments.UI.WindowsForms.Meter meterCur;
        private Label labeluA;
        private Label labelKV;

        /// <summary>
        /// English defaults that TranslateText replaces when the language table has an entry.
        /// </summary>
        private string translatedKV = "KV";
        private string translateduA = "uA";
        private string translatedElectrokinetic = "Electrokinetic";

        public SnpInInjection()
            : base()
        {
            // Must run first, because InitializeView and TranslateText both use controls created
            // here.
            this.InitializeComponent();

            // Styles the chart's X axes with defaults that SetParams overwrites once a task is
            // set.
            this.InitializeView(this.graphCurrentTrend);

            TranslateText();
        }

        private void TranslateText()
        {
            string txt = "";
            txt = ClassLib_Utilities.clsLanguage.GetText("Injection");
            // An empty lookup keeps the built-in English text.
            if (txt != string.Empty)
                base._labelHeader.Text = txt;

            txt = ClassLib_Utilities.clsLanguage.GetText("kV");
            if (txt != string.Empty)
                this.translatedKV = txt;

            txt = ClassLib_Utilities.clsLanguage.GetText("uA");
            if (txt != string.Empty)
                this.translateduA = txt;

            txt = ClassLib_Utilities.clsLanguage.GetText("Electrokinetic");
            if (txt != string.Empty)
                this.translatedElectrokinetic = txt;

            txt = ClassLib_Utilities.clsLanguage.GetText("Injection Voltage");
            // This must run after the unit text above is translated, because the caption reuses
            // it.
            if (txt != string.Empty)
                this.meterKV.Caption = txt + " (" + this.translatedKV + ")";

            txt = ClassLib_Utilities.clsLanguage.GetText("Injection Current");
            if (txt != string.Empty)
                this.meterCur.Caption = txt + " (" + this.translateduA + ")";

            txt = ClassLib_Utilities.clsLanguage.GetText("Injection Method");
            if (txt != string.Empty)
                this.label1.Text = txt + ": ";
            
            txt = ClassLib_Utilities.clsLanguage.GetText("Current");
            if (txt != string.Empty)
                this.yAxis1.Caption = txt + " (" + this.translateduA + ")";
        }

        public void SetParams(ctrlTaskInj tsk)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so the new
            // parameters are not applied yet when this returns.
            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                this.BeginInvoke((MethodInvoker)delegate()
                                                 {
                                                     this.SetParams(tsk);
                                                 });
                return;
            }

            task = tsk;

            // A null task leaves the chart and labels as they are, because the block below is
            // skipped.
            double timeSeconds = task != null ? task.TimeSec : 1.0;
            // Clamped to at least one second so the X range, the history capacity and the division
            // intervals are never zero. A null task also falls back to one second.
            if (timeSeconds < 1.0) timeSeconds = 1.0;

            if (task != null)
            {
                // "##0.0" keeps one decimal place, so 12.34 gives "Electrokinetic, 12.3 KV".
                this.labInjMethod.Text = translatedElectrokinetic + ", " + task.InjKV.ToString("##0.0") + " " + translatedKV;

                this.graphCurrentTrend.XAxes[0].Range = new Range(0.0, timeSeconds);
                // The timer adds one point per second, so the history holds one point per second
                // of the run. The cast truncates, so 2.7 s gives 2 points.
                this.graphCurrentTrend.Plots[0].HistoryCapacity = (int)(timeSeconds);

                // A 30 s injection gives majors every 7.5 s and minors every 1.875 s.
                this.graphCurrentTrend.XAxes[0].MajorDivisions.Interval = (timeSeconds / 4.0);
                this.graphCurrentTrend.XAxes[0].MinorDivisions.Interval = this.graphCurrentTrend.XAxes[0].MajorDivisions.Interval / 4.0;

                // The chart is shown only after a task has been set.
                this.graphCurrentTrend.Visible = true;
            }
        }

        public override void StartTimer()
        {
            // Restarts the X position at zero and clears the plotted history and the current
            // bounds.
            this.tick = 0;
            // Old points are dropped so a new run does not join the previous trace.
            this.graphCurrentTrend.Plots[0].ClearData();
            this.maxCurrent = 0;
            this.minCurrent = 0;
            // Same starting range as the designer uses, kept until the first non-zero current
            // widens it.
            this.yAxis1.Range = new NationalInstruments.UI.Range(-1D, 1D);
            // The timer fires every 1000 ms. Because it is a Windows Forms timer, its ticks run on
            // the UI thread.
            this.timer1.Start();
        }

        public override void StopTimer()
        {
            // Stopping leaves the chart and bounds as they are until the next StartTimer.
            this.timer1.Stop();
        }

        private void InitializeView(AATI.Controls.Charting.Graph gr)
        {
            gr.BackColor = Color.White;
            gr.Border = Border.SolidBlack;
            gr.CaptionBackColor = Color.Black;
            gr.CaptionForeColor = Color.White;

            gr.PlotAreaBorder = Border.SolidBlack;
            gr.PlotAreaColor = Color.White;
            gr.SelectionColor = Color.Red;

            // Fixed mode with auto spacing turned off makes the axes keep the range and intervals
            // set in code, not ones derived from the data.
            for (int i = 0; i < gr.XAxes.Count; i++)
            {
                gr.XAxes[i].Visible = true;
                gr.XAxes[i].Mode = AxisMode.Fixed;
                gr.XAxes[i].AutoSpacing = false;
                gr.XAxes[i].MajorDivisions.GridColor = Color.Red;
                ((ScaleLabeledDivisions)(gr.XAxes[i].MajorDivisions)).LabelFormat = 
                    new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "mm'm':ss's'");
                // Default of majors every 20 s and minors every 5 s, used until SetParams sets
                // intervals from the task time.
                gr.XAxes[i].MajorDivisions.Interval = 20.0;
                gr.XAxes[i].MajorDivisions.GridLineStyle = LineStyle.Dot;
                gr.XAxes[i].MajorDivisions.GridVisible = true;

                gr.XAxes[i].MinorDivisions.Interval = gr.XAxes[i].MajorDivisions.Interval / 4.0;
            }
        }

        public void SetCurrent(double value, double tk)
        {
            // Each point is added before the range check, so a point outside the current bounds is
            // drawn once the range below widens.
            this.graphCurrentTrend.Plots[0].PlotXYAppend(tk, value);

            // A value inside the bounds leaves the axis alone. For example, with bounds 0 and 0,
            // readings 5, 3 and then -2 give the ranges (0,5), no change, and then (-2,5).
            if (value > maxCurrent)
            {
                maxCurrent = value;
                // When the new maximum equals the minimum, the top is raised by one so the Y axis
                // range never has zero width. The bounds start at 0 and are reset at the start of
                // each run.
                if (maxCurrent == minCurrent) 
                    maxCurrent++;

                ((XYPlot)this.graphCurrentTrend.Plots[0]).YAxis.Range = new NationalInstruments.UI.Range(minCurrent, maxCurrent);                
            }
            else if (value < minCurrent)
            {
                minCurrent = value;
                if (maxCurrent == minCurrent)
                    maxCurrent++;

                ((XYPlot)this.graphCurrentTrend.Plots[0]).YAxis.Range = new NationalInstruments.UI.Range(minCurrent, maxCurrent);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Voltage is divided by 1000 to match the kV meter's 0–20 scale, so a reading of 15000
            // shows as 15.0.
            double vol = AppInfo.HvSupply.LastVRead / 1000d;
            double cur = AppInfo.HvSupply.LastCurrent;

            actualCur = cur;
            actualKV = vol;

            // Both readings are clamped to their meter ranges before display, so an out-of-range
            // reading pins the needle at the end of the scale. The plotted current is the clamped
            // value.
            if (actualKV < meterKV.Range.Minimum)
                actualKV = meterKV.Range.Minimum;

            // The kV meter's range is 0 to 20, and the current meter's range is 0 to 1000.
            if (actualKV > meterKV.Range.Maximum)
                actualKV = meterKV.Range.Maximum;

            if (cur < meterCur.Range.Minimum)
                cur = meterCur.Range.Minimum;

            if (cur > meterCur.Range.Maximum)
                cur = meterCur.Range.Maximum;

            this.meterKV.Value = actualKV;
            // "##0.00" keeps two decimal places, so 3.456 gives "3.46 KV".
            this.labelKV.Text = actualKV.ToString("##0.00") + " " + translatedKV;

            this.meterCur.Value = cur;
            // "##00" shows whole numbers with at least two digits, so 7.6 gives "08".
            this.labeluA.Text = cur.ToString("##00") + " " + translateduA;

            // Post-increment makes the first point land at x = 0, and each later point one second
            // on.
            SetCurrent(cur, this.tick++);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns timer1, so disposing it also disposes the timer.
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
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill1 = new NationalInstruments.UI.ScaleRangeFill();
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill2 = new NationalInstruments.UI.ScaleRangeFill();
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill3 = new NationalInstruments.UI.ScaleRangeFill();
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill4 = new NationalInstruments.UI.ScaleRangeFill();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.labeluA = new System.Windows.Forms.Label();
            this.labelKV = new System.Windows.Forms.Label();
            this.meterCur = new NationalInstruments.UI.WindowsForms.Meter();
            this.labInjMethod = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.meterKV = new NationalInstruments.UI.WindowsForms.Meter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.graphCurrentTrend = new AATI.Controls.Charting.Graph();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this._panelBasicControl.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meterCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meterKV)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphCurrentTrend)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelBasicControl
            // 
            this._panelBasicControl.Controls.Add(this.panel2);
            this._panelBasicControl.Controls.Add(this.panel1);
            this._panelBasicControl.Size = new System.Drawing.Size(825, 493);
            this._panelBasicControl.Controls.SetChildIndex(this._panelToolBar, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.panel1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.panel2, 0);
            this._panelToolBar.Size = new System.Drawing.Size(825, 0);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labeluA);
            this.panel1.Controls.Add(this.labelKV);
            this.panel1.Controls.Add(this.meterCur);
            this.panel1.Controls.Add(this.labInjMethod);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.meterKV);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 210);
            this.panel1.TabIndex = 8;
            // 
            // labeluA
            // 
            this.labeluA.Location = new System.Drawing.Point(327, 179);
            this.labeluA.Name = "labeluA";
            this.labeluA.Size = new System.Drawing.Size(229, 23);
            this.labeluA.TabIndex = 13;
            this.labeluA.Text = "0.00 uA";
            this.labeluA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelKV
            // 
            this.labelKV.Location = new System.Drawing.Point(88, 179);
            this.labelKV.Name = "labelKV";
            this.labelKV.Size = new System.Drawing.Size(229, 23);
            this.labelKV.TabIndex = 12;
            this.labelKV.Text = "0.00 KV";
            this.labelKV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // meterCur
            // 
            this.meterCur.Caption = "Injection Current (µA)";
            this.meterCur.CaptionFont = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meterCur.Location = new System.Drawing.Point(327, 69);
            this.meterCur.Name = "meterCur";
            this.meterCur.Range = new NationalInstruments.UI.Range(0, 1000);
            scaleRangeFill1.Range = new NationalInstruments.UI.Range(0, 120);
            scaleRangeFill1.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.Green, System.Drawing.Color.Yellow, 0.5);
            scaleRangeFill2.Range = new NationalInstruments.UI.Range(160, 200);
            scaleRangeFill2.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(224)))), ((int)(((byte)(218))))), System.Drawing.Color.Red, 0.5);
            this.meterCur.RangeFills.AddRange(new NationalInstruments.UI.ScaleRangeFill[] {
            scaleRangeFill1,
            scaleRangeFill2});
            this.meterCur.Size = new System.Drawing.Size(229, 100);
            this.meterCur.TabIndex = 11;
            // 
            // labInjMethod
            // 
            this.labInjMethod.BackColor = System.Drawing.Color.White;
            this.labInjMethod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labInjMethod.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labInjMethod.Location = new System.Drawing.Point(327, 23);
            this.labInjMethod.Name = "labInjMethod";
            this.labInjMethod.Size = new System.Drawing.Size(191, 20);
            this.labInjMethod.TabIndex = 10;
            this.labInjMethod.Text = "Electrokinetic";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(192, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Injection Method:";
            // 
            // meterKV
            // 
            this.meterKV.Caption = "Injection Voltage (KV)";
            this.meterKV.CaptionFont = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meterKV.Location = new System.Drawing.Point(88, 69);
            this.meterKV.Name = "meterKV";
            this.meterKV.Range = new NationalInstruments.UI.Range(0, 20);
            scaleRangeFill3.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.Green, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), 0.5);
            scaleRangeFill4.Range = new NationalInstruments.UI.Range(15, 20);
            scaleRangeFill4.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(221)))), ((int)(((byte)(218))))), System.Drawing.Color.Red, 0.5);
            this.meterKV.RangeFills.AddRange(new NationalInstruments.UI.ScaleRangeFill[] {
            scaleRangeFill3,
            scaleRangeFill4});
            this.meterKV.Size = new System.Drawing.Size(229, 100);
            this.meterKV.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.graphCurrentTrend);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(825, 283);
            this.panel2.TabIndex = 14;
            // 
            // graphCurrentTrend
            // 
            this.graphCurrentTrend.BackColor = System.Drawing.Color.White;
            this.graphCurrentTrend.Border = NationalInstruments.UI.Border.SolidBlack;
            this.graphCurrentTrend.CaptionBackColor = System.Drawing.Color.Black;
            this.graphCurrentTrend.CaptionForeColor = System.Drawing.Color.White;
            this.graphCurrentTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphCurrentTrend.Location = new System.Drawing.Point(0, 0);
            this.graphCurrentTrend.Name = "graphCurrentTrend";
            this.graphCurrentTrend.PlotAreaBorder = NationalInstruments.UI.Border.SolidBlack;
            this.graphCurrentTrend.PlotAreaColor = System.Drawing.Color.White;
            this.graphCurrentTrend.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.graphCurrentTrend.Size = new System.Drawing.Size(825, 283);
            this.graphCurrentTrend.TabIndex = 2;
            this.graphCurrentTrend.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.graphCurrentTrend.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Current (µA)";
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Range = new NationalInstruments.UI.Range(-1D, 1D);
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.LineColor = System.Drawing.Color.Black;
            this.scatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // SnpInInjection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlCancel = false;
            this.ControlResize = false;
            this.ControlStart = false;
            this.ControlStop = false;
            this.Header = "Injection";
            this.Name = "SnpInInjection";
            this.Size = new System.Drawing.Size(825, 518);
            this._panelBasicControl.ResumeLayout(false);
            this._panelBasicControl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meterCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meterKV)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graphCurrentTrend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
