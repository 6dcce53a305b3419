/*
 * Shows live high-voltage readings during a pre-run step. A one-second timer reads the supply's
 * last voltage and current, clamps each to its meter's range, updates both meters and their
 * labels, and appends the current to a trend graph. SetParams takes the task and sizes the graph's
 * time axis and history to the task's duration in seconds. StartTimer resets the tick counter and
 * clears the plot before starting, while the y-axis bounds in the min/max fields are never reset,
 * so they carry over between runs. TranslateText swaps in translated captions and unit text.
 */
#region CE2013 specific version

using IxtaLin.MethodClasses;
using System;
using System.Drawing;
using System.Windows.Forms;

using ClassLib_Utilities;
using ClassLib_AutoDataProcessing;
using NationalInstruments.UI;

namespace IxtaLin.FS10K_Controls.Snapin
{
    public partial class SnpInPrerun : BasicControls
    {
        private ctrlTaskPrerun task = null;
        /// <summary>
        /// Bounds of the trend graph's y-axis; both start at 0, and max only rises and min only
        /// falls, so the range always includes zero.
        /// </summary>
        private double maxCurrent = 0;
        private double minCurrent = 0;
        /// <summary>
        /// X value of the next plotted point, in seconds, since the timer interval is 1000 ms.
        /// </summary>
        private double tick = 0;
        /// <summary>
        /// Default unit text, used when no translation exists.
        /// </summary>
        private string translatedKV = "KV";
        private string translateduA = "uA";

        public SnpInPrerun()
        {
            InitializeComponent();
            InitializeView(graphCurrentTrend);
            TranslateText();
        }

        #region utilities

        public void TranslateText()
        {
            string msg;
            // An empty result means no translation, so the designer text is kept.
            if ((msg = clsLanguage.GetText("Pre-run")) != String.Empty)
                _labelHeader.Text = msg;

            // Units are translated first because the captions below append them.
            if ((msg = clsLanguage.GetText("kV")) != String.Empty)
                translatedKV = msg;
            if ((msg = clsLanguage.GetText("uA")) != String.Empty)
                translateduA = msg;

            if ((msg = clsLanguage.GetText("Pre-run Voltage")) != String.Empty)
                meterKV.Caption = msg + " (" + translatedKV + ")";
            if ((msg = clsLanguage.GetText("Pre-run Current")) != String.Empty)
                meterCur.Caption = msg + " (" + translateduA + ")";
            if ((msg = clsLanguage.GetText("Current")) != String.Empty)
                this.yAxis1.Caption = msg + " (" + translateduA + ")";
        }

        public void SetParams(ctrlTaskPrerun tsk)
        {
            // Callers may be on a worker thread; the call is re-posted to the UI thread and this
            // one returns, so the update happens later.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(
                    delegate() { SetParams(tsk); }
                    ));
                return;
            }

            task = tsk;

            if (task != null)
            {
                labPreRunSetting.Text = task.SepKV.ToString("##0.0") + " " + translatedKV;
                try
                {
                    // One point is appended per second, so a history of TimeSec points holds one
                    // full run; for example, TimeSec 120 gives an axis of 0 to 120 with gridlines
                    // every 30.
                    graphCurrentTrend.XAxes[0].Range = new Range(0, task.TimeSec);
                    graphCurrentTrend.Plots[0].HistoryCapacity = task.TimeSec;

                    // For runs of 4 seconds or less the interval is fixed at 1.
                    if (task.TimeSec > 4)
                        graphCurrentTrend.XAxes[0].MajorDivisions.Interval = task.TimeSec / 4;
                    else
                        graphCurrentTrend.XAxes[0].MajorDivisions.Interval = 1;
                }
                catch (Exception err)
                {
                    // Graph errors are logged and not rethrown; the voltage setting label is
                    // already updated.
                    clsLog.ErrorLog("Sep. Prerun", "Current trend graph: " + err.ToString());
                }
            }
        }

        public override void StartTimer()
        {
            tick = 0;
            graphCurrentTrend.Plots[0].ClearData();
            timer1.Start();
        }

        public override void StopTimer()
        {
            timer1.Stop();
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

            for (int i = 0; i < gr.XAxes.Count; i++)
            {
                gr.XAxes[i].Visible = true;
                gr.XAxes[i].Mode = AxisMode.Fixed;
                gr.XAxes[i].AutoSpacing = false;
                gr.XAxes[i].MajorDivisions.GridColor = Color.Red;
                gr.XAxes[i].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "mm'm':ss's'");
                // This interval only holds until SetParams replaces it with the task's duration.
                gr.XAxes[i].MajorDivisions.Interval = 20;
                gr.XAxes[i].MajorDivisions.GridLineStyle = LineStyle.Dot;
                gr.XAxes[i].MajorDivisions.GridVisible = true;
            }
        }

        private void SetCurrent(double value, double tk)
        {
            graphCurrentTrend.Plots[0].PlotXYAppend(tk, value);


            // The first reading of 0 takes neither branch, so the designer's -1 to 1 range stays;
            // a reading of 5 then sets the range to 0 to 5.
            if (value > maxCurrent)
            {
                maxCurrent = value;
                if (maxCurrent == minCurrent)
                    maxCurrent += 1;

                ((XYPlot)graphCurrentTrend.Plots[0]).YAxis.Range = new Range(minCurrent, maxCurrent);
            }
            else if (value < minCurrent)
            {
                minCurrent = value;
                if (maxCurrent == minCurrent)
                    maxCurrent += 1;

                ((XYPlot)graphCurrentTrend.Plots[0]).YAxis.Range = new Range(minCurrent, maxCurrent);
            }
        }
        #endregion


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Divided by 1000 to match the meter's 0 to 20 kV scale.
            double kv = AppInfo.HvSupply.LastVRead / 1000;
            double ua = AppInfo.HvSupply.LastCurrent;

            // Out-of-range values are pinned, and the pinned current is what gets plotted; a
            // reading of 1200 µA shows as 1000 on the meter, label and graph.
            if (kv < meterKV.Range.Minimum)
                kv = meterKV.Range.Minimum;

            if (kv > meterKV.Range.Maximum)
                kv = meterKV.Range.Maximum;

            if (ua < meterCur.Range.Minimum)
                ua = meterCur.Range.Minimum;

            if (ua > meterCur.Range.Maximum)
                ua = meterCur.Range.Maximum;

            meterKV.Value = kv;
            this.labelKV.Text = kv.ToString("##0.00") + " " + translatedKV;
            meterCur.Value = ua;
            // "##00" rounds to a whole number with at least two digits, so 7.4 shows as "07".
            this.labeluA.Text = ua.ToString("##00") + " " + translateduA;

            // The post-increment plots this point at the current tick before advancing it.
            SetCurrent(ua, tick++);
        }


        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

#endregion
