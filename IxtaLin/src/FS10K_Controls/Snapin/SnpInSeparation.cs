/*
 * Shows a separation run live: one trace per capillary plus a trace of the high-voltage current.
 * SetParams stores the run task and sizes the graph pages. StartTimer then clears the sample
 * buffers and builds one moving-average filter per aligned capillary. Each PlotRTD call handles
 * one frame. It refreshes the time axes, bins and filters the frame into _BlueData, and stores raw
 * values in dataLists. It then plots cross-talk-corrected arrays, baseline arrays or filtered
 * points, depending on the C_Config flags. The numOfElements counter and the per-capillary buffers
 * link these steps, so SetParams and StartTimer must run before the first PlotRTD.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using AATI.Controls.Charting;
using AATI.Utility.DataProcessing;
using ClassLib_Utilities;
using ClassLib_Utilities.Filters;
using NationalInstruments.UI;
using IxtaLin.Properties;
using System.Linq;

namespace IxtaLin.FS10K_Controls.Snapin
{
    /// <summary>
    /// Snapin to present the separation run.
    /// </summary>
    public class SnpInSeparation : BasicControls
    {
        #region Member variables
	    /// <summary>
	    /// Held while a call is marshalled from a worker thread to the UI thread in StartTimer and
	    /// PlotRTD.
	    /// </summary>
	    private readonly object _lockObj = new object();
        private IxtaLin.MethodClasses.ctrlTaskSeparation task;
        /// <summary>
        /// Starts at one second so that the first SetRange call with a different positive run
        /// length sets up the axes.
        /// </summary>
        private TimeSpan _totTime = TimeSpan.FromSeconds(1.0);
        /// <summary>
        /// Window width for each per-capillary AveragingFilter built in StartTimer.
        /// </summary>
        private int _AvgPts = C_Config._RunMovingWinWid;
        private Binning _Bin = new Binning(C_Config._RunPixelsBin);
        /// <summary>
        /// Latest smoothed value per aligned capillary, sized in StartTimer and refilled by
        /// ProcessData for every frame.
        /// </summary>
        private double[] _BlueData;
        private double dCurrent;
        private int errorCount = 0;
        /// <summary>
        /// Exceptions in PlotRTD are counted, and the count is reset in StartTimer. Only errors
        /// below MaxErrors are written to the text log.
        /// </summary>
        private const int MaxErrors = 20;
        /// <summary>
        /// With a limit of 2, only the first error of a run reaches clsLog.ErrorLog.
        /// </summary>
        private const int MaxLoggedErrors = 2;
        private ToolStripButton btn = new ToolStripButton();
        private string translatedKV = "KV";
        private string translateduA = "uA";
        /// <summary>
        /// Number of stored frames needed before cross-talk or baseline processing is attempted.
        /// Until then both modes plot zeros.
        /// </summary>
        int minElements = 30;

        private AveragingFilter[] _FltBlue;
        /// <summary>
        /// Raw, unfiltered binned values per capillary, one entry per frame since StartTimer.
        /// </summary>
        private List<double>[] dataLists = new List<double>[AppInfo.CapCount];
        private clsTxtLog debugLog;
        /// <summary>
        /// Passed to clsXTalk.RemoveXTalk together with stopPcnt.
        /// </summary>
        int range = 2;
        double stopPcnt = 0.75;
        /// <summary>
        /// Frames processed since StartTimer; ProcessData increments it and both processed plot
        /// modes use it as the trace length.
        /// </summary>
        int numOfElements = 0;
        /// <summary>
        /// Flat capillary-major buffer rebuilt on every cross-talk plot.
        /// </summary>
        double[] rawData;
        #endregion

        #region Constructor
        public SnpInSeparation()
        {
            InitializeComponent();
            // The timer is kept stopped; this class plots only when PlotRTD is called.
            timerStat.Stop();

            // Initialize a button to show current chart.
            btn.Image = Resources.currentChart;
            btn.ImageTransparentColor = Color.White;
            btn.Alignment = ToolStripItemAlignment.Right;
            btn.CheckOnClick = true;
            btn.Checked = false;
            btn.BackColor = Color.Transparent;
            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btn.Name = "btnCurrentChart";
            btn.Size = new Size(23, 22);
            btn.Text = "Current Chart";
            btn.ToolTipText = "Show or hide current chart";
            btn.Click += btnCurrentChartClick;
            btn.Visible = true;
            // The button goes on the inherited tool strip, and its checked state decides whether
            // the current chart panel is shown.
            _toolStrip.Items.Add(btn);

            // Configures the shared clsXTalk class once per snap-in, before any RemoveXTalk call.
            clsXTalk.SetStartPcnt(25);

            // Each list is created here so that StartTimer can Clear and ProcessData can Add
            // without null checks.
            for(int i = 0; i < AppInfo.CapCount; i++)
            {
                dataLists[i] = new List<double>();
            }

            TranslateText();
        }
        #endregion

        #region Public methods
        /// 
		/// Translate the text of the controls in the dialog to the current language.
		/// 
        public void TranslateText()
        {
            string s;

            // Translate header
            s = clsLanguage.GetText("Separation");
            // Each lookup returns an empty string when no translation exists, and the designer
            // default text is then kept.
            if( s != string.Empty ) _labelHeader.Text = s;

            s = clsLanguage.GetText("kV");
            if( s != string.Empty ) translatedKV = s;

            // The current unit is translated before the Y-axis caption because that caption is
            // built from translateduA.
            s = clsLanguage.GetText("uA");
            if( s != string.Empty ) translateduA = s;

            // Translate Y- axis label
            s = clsLanguage.GetText("Current");
            if( s != string.Empty ) yAxis1.Caption = s + " (" + translateduA + ")";

            // Translate Multiple Graphs
            s = clsLanguage.GetText("Multiple Graphs");
            if( s != string.Empty ) multipleGraphs1.Header = s;

            s = clsLanguage.GetText("Group");
            if( s != string.Empty ) multipleGraphs1._tabPageGroup.Text = s;

            s = clsLanguage.GetText("Single");
            if( s != string.Empty )
            {
                multipleGraphs1._tabPageSingle.Text = s;
                multipleGraphs1._graphSingle.Caption = s;
            }

            s = clsLanguage.GetText("Graph Selector");
            if( s != string.Empty ) multipleGraphs1._LabelGraph.Text = s;

            s = clsLanguage.GetText("Page Selector");
            if( s != string.Empty ) multipleGraphs1._LabelPage.Text = s;

            // Translate the current Chart button.
            s = clsLanguage.GetText("Current Chart");
            if (s != string.Empty) btn.Text = s;
            s = clsLanguage.GetText("Show hide current");
            if (s != string.Empty) btn.ToolTipText = s;
        }
        /// 
		/// Setup control with information pertinent to the task. 
		/// This method is mostly called by the instrument control after analysis
		/// task has been setup.
		/// 
        public void SetParams(IxtaLin.MethodClasses.ctrlTaskSeparation SepTask)
        {
            // When called off the UI thread, the call is re-posted asynchronously and the message
            // queue is pumped. The real work happens only on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetParams(SepTask)));
                Application.DoEvents();
            }
            else
            {
                this.task = SepTask;
                // Allows one page per 12 capillaries, clamped to 1 to 8. For example, 96
                // capillaries give 8 pages, 8 capillaries give 0, raised to 1, and 192 give 16,
                // cut to 8.
                int numPages = AppInfo.CapCount / 12;
                numPages = Math.Max(numPages, 1);
                numPages = Math.Min(numPages, 8);
                multipleGraphs1.Pages = numPages;
                // Force group chart to show
                btnCurrentChartClick(this, null);
            }
        }
        /// 
		/// Call the Start timer on the instrument.
		/// 
        public override void StartTimer()
        {
            // Queues the reset on the UI thread asynchronously, so the caller does not wait for
            // it.
            if( InvokeRequired )
            {
                lock( _lockObj )
                {
                    BeginInvoke(new DelVoidVoid(StartTimer));
                }
            }
            else
            {
                // clear all data
                errorCount = 0;
                numOfElements = 0;
                for( int i = 0; i < AppInfo.CapCount; i++ )
                {
                    dataLists[i].Clear();
                }

                // Filters are rebuilt only when a task with alignment exists, so SetParams must
                // have run first.
                if( task != null && task.Alignment != null )
                {
                    // Assign page names based on the cartridge well ids
                    if( multipleGraphs1.Pages < 8 && multipleGraphs1.Pages > 0 )
                    {
                        string[] pgNames = new string[multipleGraphs1.Pages];
                        for( int idx = 0; idx < multipleGraphs1.Pages; idx++ )
                        {
                            int capIdx = idx * 12;
                            if( RunInfo.SampInfo.Length > capIdx && RunInfo.SampInfo[capIdx].Well.Length > 0 )
                            {
                                string tmpName = RunInfo.SampInfo[capIdx].Well.Trim().Substring(0, 1);
                                pgNames[idx] = tmpName;
                            }
                        }
                        multipleGraphs1.PageNames = pgNames;
                        multipleGraphs1.GraphNameVisible = true;
                    }

                    // Create moving average filters to use while filling buffers
                    int ChCnt = task.Alignment._Blue._Capillary.Length;
                    _FltBlue = new AveragingFilter[ChCnt];
                    _BlueData = new double[ChCnt];
                    for( int i=0; i<ChCnt; i++ )
                    {
                        _FltBlue[i] = new AveragingFilter(_AvgPts);
                    }

                }
            }
        }
        /// 
		/// Calls the Stop timer on the instrument.
		/// 
        public override void StopTimer()
        {
            timerStat.Stop();
            // Once task is cleared, StartTimer skips filter setup until SetParams supplies a new
            // task.
            task = null;
        }
        
        /// 
		/// Called from timer to plot going forward.
		/// 
        public void PlotRTD()
        {
            if( InvokeRequired )
            {
                lock( _lockObj )
                {
                    // Invoke is synchronous, so the caller waits until the frame is plotted.
                    Invoke(new DelVoidVoid(PlotRTD));
                }
            }
            else
            {
                try
                {
                    // Axes are updated before the data is processed, and ProcessData must run
                    // before any plot mode so that the buffers include this frame.
                    SetRange();
                    ProcessData();

                    // Cross-talk mode takes precedence over baseline mode. With neither flag set,
                    // the smoothed point of each capillary is appended at task.Span.
                    if( C_Config.bRTXTalk )
                    {
                        RTXTalkPlot();
                    }
                    else if( C_Config.bRTBaseline )
                    {
                        RTBaselinePlot();
                    }
                    else
                    {
                        for( int i = 0; i < _BlueData.Length; i++ )
                        {
                            PlotAppend(i+1,task.Span, _BlueData[i]);
                        }
                    }

                    // Current is read from the high-voltage supply and plotted against the same
                    // task.Span as the traces.
                    dCurrent  = AppInfo.HvSupply.LastCurrent;
                    PlotCurrent(task.Span,dCurrent);
                }
                catch( Exception err )
                {
                    // Any failure on a frame is only counted and logged, so plotting continues on
                    // the next call.
                    errorCount++;

                    // Log a limited number of errors
                    if( errorCount < MaxLoggedErrors )
                        clsLog.ErrorLog("Sep. Snapin", "PlotRTD error: " + err.Message);

                    if( errorCount < MaxErrors )
                        clsLog.TxtLog(clsLog.FilePath, "PlotRTD error: " + err.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds every capillary trace from all raw samples so far, after cross-talk removal,
        /// instead of appending one point.
        /// </summary>
        private void RTXTalkPlot()
        {
            double[] linearizedData = new double[numOfElements];
            // Until 30 samples exist, a zero is appended at the current span instead, so every
            // trace still talvevios.
            if (numOfElements >= minElements)
            {
                // Samples are flattened capillary by capillary. For example, with 96 capillaries
                // and 40 frames the buffer holds 3840 values, and capillary index 2 occupies
                // positions 80 to 119.
                rawData = new double[AppInfo.CapCount * numOfElements];
                int ptr = 0;
                for (int iX = 0; iX < AppInfo.CapCount; iX++)
                {
                    for (int iY = 0; iY < numOfElements; iY++)
                    {
                        rawData[ptr++] = dataLists[iX][iY];
                    }
                }

                // The corrected values are read back from rawData in the same capillary-major
                // layout.
                clsXTalk.RemoveXTalk(rawData, AppInfo.CapCount, numOfElements, range, stopPcnt);

                for (int i = 0; i < AppInfo.CapCount; i++)
                {
                    // Copies one capillary's slice into the shared buffer and replaces that
                    // capillary's whole trace.
                    Array.Copy(rawData, i * numOfElements, linearizedData, 0, numOfElements);
                    PlotArray(i+1, linearizedData);
                }
            }
            else
            {
                for (int i = 0; i < AppInfo.CapCount; i++)
                {
                    PlotAppend(i + 1, task.Span, 0);
                }
            }
        }

        private void RTBaselinePlot()
        {
            double[] baseline, data;
            // Strictly more than minElements frames are needed here (31 or more), one more than
            // the cross-talk mode requires.
            if (numOfElements > minElements)
            {
                for (int i = 0; i < AppInfo.CapCount; i++)
                {
                    // The window grows with run length. For example, 120 frames give 1 + 120/50 =
                    // 3.
                    int windowSize = 1 + numOfElements / 50;
                    clsMultiPtConv.Filter(dataLists[i].ToArray(), out data);
                    // The raw series is filtered first, and the baseline of the filtered series is
                    // plotted. minElements / 2 passes 15.
                    Baseline.CalcBaseline(data, out baseline, windowSize, minElements / 2, true);

                    PlotArray(i+1, baseline);
                }
            }
            else
            {
                for (int i = 0; i < AppInfo.CapCount; i++)
                {
                    PlotAppend(i + 1, task.Span, 0);
                }
            }
        }

        /// 
		/// Extract alignment info and process incoming frame.
		/// 
        void ProcessData()
        {
            int chIdx = 0;
            double rawAvg = 0;
            // One call per frame. The count must match the number of entries added to each list
            // below.
            numOfElements++;

            // Process each capillary's data
            for( int i=0; i < task.Alignment._Blue._Capillary.Length; i++ )
            {
                // Alignment maps the capillary's position to its channel in the blue frame.
                chIdx = task.Alignment._Blue._Capillary[i];
                rawAvg = _Bin.GetBinnedAvgValue( task.FrameBlue, chIdx );
                // The smoothed value feeds the default plot mode, while the unsmoothed rawAvg is
                // stored for the cross-talk and baseline modes.
                _BlueData[i] = _FltBlue[i].GetAvg( rawAvg );

                dataLists[i].Add(rawAvg);
            }
        }
        /// 
		/// Plot current values.
		/// 
        void PlotCurrent( double XValue, double YValue )
        {
            graphCurrent.PlotXYAppend(XValue,YValue);
            // The minimum is truncated to an integer. When the visible span is under 100 and the
            // user has not zoomed, the range is widened. For example, minimum 12.7 and maximum 40
            // become 12 to 112.
            int temp = (int)graphCurrent.YAxes[0].Range.Minimum;
            if( (int)(graphCurrent.YAxes[0].Range.Maximum - temp ) < 100 && !graphCurrent.IsZoomed )
            {
                graphCurrent.YAxes[0].Range = new Range(temp, temp + 100);
            }
        }

        void PlotArray(int ItmIdx, double[] YValues)
        {
            if (debugLog != null)
            {
                debugLog.Log("PlotArray, cap = " + ItmIdx.ToString() + ", YValues[" + YValues.Length.ToString() + "] ");
            }
            // Indexes are 1-based capillary numbers, and out-of-range indexes are ignored.
            if( ItmIdx > 0 && ItmIdx <= AppInfo.CapCount )
            {
                multipleGraphs1.PlotItem(ItmIdx, YValues);

                if( !multipleGraphs1.ZoomMult )
                {
                    // Maps the capillary to its graph slot. For example, with 12 graphs, capillary
                    // 14 uses slot 13 % 12 = 1.
                    int idx = (ItmIdx-1) % multipleGraphs1.Graphs.Length;

                    // Unless the multi-graph view is zoomed, the Y span is kept at 300 or more,
                    // anchored at the current minimum.
                    if( (int)(multipleGraphs1.Graphs[idx].YAxes[0].Range.Maximum - multipleGraphs1.Graphs[idx].YAxes[0].Range.Minimum) < 300 )
                    {
                        multipleGraphs1.Graphs[idx].YAxes[0].Range = new Range(multipleGraphs1.Graphs[idx].YAxes[0].Range.Minimum, multipleGraphs1.Graphs[idx].YAxes[0].Range.Minimum + 300);
                    }
                }
            }
        }

        void PlotAppend(int ItmIdx, double XValue, double YValue)
        {
            if (debugLog != null)
            {
                debugLog.Log("PlotAppend, cap = " + ItmIdx.ToString() + ", XValue = " + XValue + ", YValue = " + YValue);
            }
            // Same 1-based range check, slot mapping and minimum 300 span as PlotArray, but only
            // one point is appended.
            if( ItmIdx > 0 && ItmIdx <= AppInfo.CapCount )
            {
                multipleGraphs1.PlotItemAppend(ItmIdx,XValue,YValue);

                if( !multipleGraphs1.ZoomMult )
                {
                    int idx = (ItmIdx-1) % multipleGraphs1.Graphs.Length;

                    if( (int)(multipleGraphs1.Graphs[idx].YAxes[0].Range.Maximum - multipleGraphs1.Graphs[idx].YAxes[0].Range.Minimum) < 300 )
                    {
                        multipleGraphs1.Graphs[idx].YAxes[0].Range = new Range(multipleGraphs1.Graphs[idx].YAxes[0].Range.Minimum, multipleGraphs1.Graphs[idx].YAxes[0].Range.Minimum + 300);
                    }
                }
            }
        }
        
        void SetRange()
        {
            // Hours-and-minutes labels are the default, for runs of an hour or more.
            string fmt = "HH'h':mm'm'";
            TimeSpan tmpTime = TimeSpan.FromSeconds(task.TimeSec);

            // The axis setup runs only when the run length changes to a positive value, not on
            // every frame.
            if( _totTime != tmpTime && tmpTime.TotalSeconds > 0 )
            {
                _totTime = tmpTime;

                multipleGraphs1.DefaultRange = new Range(0, _totTime.TotalSeconds);
                graphCurrent.XAxes[0].Range = new Range(0, _totTime.TotalSeconds);

                // Change precision based on timespan
                if( _totTime.TotalSeconds < 3600 )
                {
                    // Shorter runs switch to minutes and seconds. For example, TimeSec 1800 gives
                    // major ticks every 450 s and minor ticks every 112.5 s on each group graph,
                    // and major ticks every 225 s on the single and current graphs.
                    fmt = "mm'm':ss's'";
                }

                // Make sure each line graph is set
                for( int i = 0; i < multipleGraphs1.Graphs.Length; i++ )
                {
                    (multipleGraphs1.Graphs[i].XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new FormatString(FormatStringMode.DateTime, fmt);
                    (multipleGraphs1.Graphs[i].XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleDivisions).Interval = task.TimeSec / 4;
                    (multipleGraphs1.Graphs[i].XAxes[0].MinorDivisions as NationalInstruments.UI.ScaleDivisions).Interval = (multipleGraphs1.Graphs[i].XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleDivisions).Interval / 4;
                    (multipleGraphs1.Graphs[i].XAxes[0].MinorDivisions as NationalInstruments.UI.ScaleDivisions).TickVisible = true;
                }
                (multipleGraphs1.Single.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new FormatString(FormatStringMode.DateTime, fmt);
                (multipleGraphs1.Single.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleDivisions).Interval = task.TimeSec / 8;
                (multipleGraphs1.Single.XAxes[0].MinorDivisions as NationalInstruments.UI.ScaleDivisions).Interval = (multipleGraphs1.Single.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleDivisions).Interval / 4;
                (multipleGraphs1.Single.XAxes[0].MinorDivisions as NationalInstruments.UI.ScaleDivisions).TickVisible = true;
                (graphCurrent.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new FormatString(FormatStringMode.DateTime, fmt );
                (graphCurrent.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleDivisions).Interval = task.TimeSec / 8;
            }
        }
        #endregion

        #region Event Handlers
        void btnCurrentChartClick(object sender, EventArgs e)
        {
            // By the time Click fires, CheckOnClick has already toggled Checked. Unchecked
            // collapses Panel1, which holds the current graph, and leaves the capillary graphs in
            // full view.
            if (btn.Checked == false)
            {
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
            }
        }
        #endregion

        private void currentTrendToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region Framework generated Code

        /// 
		/// Clean up any resources being used.
		/// 
		/// 
		/// true if managed resources should be disposed; otherwise, false.
		/// 
        protected override void Dispose(bool disposing)
        {
            // The task reference is dropped whether or not managed resources are disposed.
            task = null;
            if (disposing && (components != null))
            {
                // Detaches the handler attached in the constructor before the designer components
                // are disposed.
                if (btn != null) btn.Click -= btnCurrentChartClick;
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Designer generated code

        /// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            this.multipleGraphs1 = new AATI.Controls.Charting.MultipleGraphs();
            this.timerStat = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.currentTrendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.graphCurrent = new AATI.Controls.Charting.Graph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this._panelBasicControl.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphCurrent)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelBasicControl
            // 
            this._panelBasicControl.Controls.Add(this.splitContainer1);
            this._panelBasicControl.Size = new System.Drawing.Size(851, 632);
            this._panelBasicControl.Controls.SetChildIndex(this.splitContainer1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this._panelToolBar, 0);
            // 
            // _panelToolBar
            // 
            this._panelToolBar.Size = new System.Drawing.Size(851, 0);
            // 
            // multipleGraphs1
            // 
            this.multipleGraphs1.BackColor = System.Drawing.Color.White;
            this.multipleGraphs1.DefaultRange = new NationalInstruments.UI.Range(0D, 3600D);
            this.multipleGraphs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multipleGraphs1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multipleGraphs1.GraphNameVisible = true;
            this.multipleGraphs1.GraphSelectorVisible = true;
            this.multipleGraphs1.Header = "Multiple Graphs";
            this.multipleGraphs1.HeaderBackColor = System.Drawing.SystemColors.ControlDark;
            this.multipleGraphs1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.multipleGraphs1.HeaderImage = null;
            this.multipleGraphs1.HeaderSelectionColor = System.Drawing.Color.White;
            this.multipleGraphs1.HeaderVisible = true;
            this.multipleGraphs1.HistoryCapacity = 7200;
            this.multipleGraphs1.LineColors = new System.Drawing.Color[] {
        System.Drawing.Color.Blue};
            this.multipleGraphs1.Location = new System.Drawing.Point(0, 0);
            this.multipleGraphs1.Name = "multipleGraphs1";
            this.multipleGraphs1.OrientateLR = true;
            this.multipleGraphs1.PageNames = new string[] {
        "A"};
            this.multipleGraphs1.Pages = 1;
            this.multipleGraphs1.PageSelectorVisible = false;
            this.multipleGraphs1.SelectionColors = new System.Drawing.Color[] {
        System.Drawing.Color.Red};
            this.multipleGraphs1.ShowGraphNavigators = true;
            this.multipleGraphs1.ShowPageNavigators = false;
            this.multipleGraphs1.Size = new System.Drawing.Size(851, 538);
            this.multipleGraphs1.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentTrendToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 26);
            // 
            // currentTrendToolStripMenuItem
            // 
            this.currentTrendToolStripMenuItem.CheckOnClick = true;
            this.currentTrendToolStripMenuItem.Name = "currentTrendToolStripMenuItem";
            this.currentTrendToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.currentTrendToolStripMenuItem.Text = "Current trend";
            this.currentTrendToolStripMenuItem.Click += new System.EventHandler(this.currentTrendToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.graphCurrent);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.multipleGraphs1);
            this.splitContainer1.Size = new System.Drawing.Size(851, 632);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 3;
            // 
            // graphCurrent
            // 
            this.graphCurrent.BackColor = System.Drawing.Color.White;
            this.graphCurrent.Caption = "Run Current";
            this.graphCurrent.CaptionVisible = false;
            this.graphCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphCurrent.Location = new System.Drawing.Point(0, 0);
            this.graphCurrent.Name = "graphCurrent";
            this.graphCurrent.PlotAreaColor = System.Drawing.Color.White;
            this.graphCurrent.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.graphCurrent.SelectionColor = System.Drawing.Color.Red;
            this.graphCurrent.SelectionStyle = NationalInstruments.UI.SelectionStyle.OperatingSystem;
            this.graphCurrent.Size = new System.Drawing.Size(851, 90);
            this.graphCurrent.TabIndex = 0;
            this.graphCurrent.UseColorGenerator = true;
            this.graphCurrent.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.graphCurrent.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.graphCurrent.ZoomOnSelection = false;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.HistoryCapacity = 18000;
            this.scatterPlot1.LineColor = System.Drawing.Color.ForestGreen;
            this.scatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetting;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.BaseLineVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 100D);
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Current uA";
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleEveryChange;
            // 
            // SnpInSeparation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlCancel = false;
            this.ControlResize = false;
            this.ControlStart = false;
            this.ControlStop = false;
            this.Header = "Separation";
            this.Name = "SnpInSeparation";
            this.Size = new System.Drawing.Size(851, 657);
            this.Controls.SetChildIndex(this._panelBasicControl, 0);
            this._panelBasicControl.ResumeLayout(false);
            this._panelBasicControl.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graphCurrent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerStat;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Panel1 holds graphCurrent and Panel2 holds multipleGraphs1; the tool strip button
        /// collapses Panel1.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private AATI.Controls.Charting.Graph graphCurrent;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.ToolStripMenuItem currentTrendToolStripMenuItem;
        /// <summary>
        /// Used by SetParams, StartTimer, SetRange and the plot methods for the per-capillary
        /// traces, pages and axis setup.
        /// </summary>
        public AATI.Controls.Charting.MultipleGraphs multipleGraphs1;
		
		#endregion
        #endregion
    }
}
