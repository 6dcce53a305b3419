namespace IxtaLin.FS10K_Controls.Snapin
{
    partial class SnpInPrerun
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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
            this.labPreRunSetting = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.meterCur = new NationalInstruments.UI.WindowsForms.Meter();
            this.meterKV = new NationalInstruments.UI.WindowsForms.Meter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.graphCurrentTrend = new AATI.Controls.Charting.Graph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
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
            this._panelBasicControl.Size = new System.Drawing.Size(713, 424);
            this._panelBasicControl.Controls.SetChildIndex(this._panelToolBar, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.panel1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.panel2, 0);
            // 
            // _panelToolBar
            // 
            this._panelToolBar.Size = new System.Drawing.Size(713, 0);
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
            this.panel1.Controls.Add(this.labPreRunSetting);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.meterCur);
            this.panel1.Controls.Add(this.meterKV);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(713, 210);
            this.panel1.TabIndex = 12;
            // 
            // labeluA
            // 
            this.labeluA.Location = new System.Drawing.Point(327, 172);
            this.labeluA.Name = "labeluA";
            this.labeluA.Size = new System.Drawing.Size(229, 23);
            this.labeluA.TabIndex = 17;
            this.labeluA.Text = "0.00 uA";
            this.labeluA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelKV
            // 
            this.labelKV.Location = new System.Drawing.Point(88, 172);
            this.labelKV.Name = "labelKV";
            this.labelKV.Size = new System.Drawing.Size(229, 23);
            this.labelKV.TabIndex = 16;
            this.labelKV.Text = "0.00 KV";
            this.labelKV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPreRunSetting
            // 
            this.labPreRunSetting.BackColor = System.Drawing.Color.White;
            this.labPreRunSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPreRunSetting.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labPreRunSetting.Location = new System.Drawing.Point(327, 25);
            this.labPreRunSetting.Name = "labPreRunSetting";
            this.labPreRunSetting.Size = new System.Drawing.Size(105, 20);
            this.labPreRunSetting.TabIndex = 15;
            this.labPreRunSetting.Text = "0.0 kV";
            this.labPreRunSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(139, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "Pre-run voltage setting:";
            // 
            // meterCur
            // 
            this.meterCur.Caption = "Pre-run Current (µA)";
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
            this.meterCur.TabIndex = 13;
            // 
            // meterKV
            // 
            this.meterKV.Caption = "Pre-run Voltage (KV)";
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
            this.meterKV.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.graphCurrentTrend);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(713, 214);
            this.panel2.TabIndex = 13;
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
            this.graphCurrentTrend.Size = new System.Drawing.Size(713, 214);
            this.graphCurrentTrend.TabIndex = 2;
            this.graphCurrentTrend.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.graphCurrentTrend.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.LineColor = System.Drawing.Color.Black;
            this.scatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Current (µA)";
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Range = new NationalInstruments.UI.Range(-1, 1);
            // 
            // SnpInPrerun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlCancel = false;
            this.ControlResize = false;
            this.ControlStart = false;
            this.ControlStop = false;
            this.Name = "SnpInPrerun";
            this.Size = new System.Drawing.Size(713, 449);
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

        #endregion

        private System.Windows.Forms.Panel panel1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private AATI.Controls.Charting.Graph graphCurrentTrend;
        private System.Windows.Forms.Panel panel2;
        private NationalInstruments.UI.WindowsForms.Meter meterCur;
        private NationalInstruments.UI.WindowsForms.Meter meterKV;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labPreRunSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labeluA;
        private System.Windows.Forms.Label labelKV;
    }
}
