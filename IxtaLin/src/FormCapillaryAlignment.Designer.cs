namespace IxtaLin
{
    partial class FormCapillaryAlignment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCapillaryAlignment));
            this._splitContainerForm = new System.Windows.Forms.SplitContainer();
            this._splitContainerCam = new System.Windows.Forms.SplitContainer();
            this._tableLayoutGraph = new System.Windows.Forms.TableLayoutPanel();
            this._graphBlue = new AATI.Controls.Charting.Graph();
            this.xyCursor1 = new NationalInstruments.UI.XYCursor();
            this._PlotBlue = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.xyCursor2 = new NationalInstruments.UI.XYCursor();
            this.xyCursor3 = new NationalInstruments.UI.XYCursor();
            this.xyCursor4 = new NationalInstruments.UI.XYCursor();
            this.xyCursor5 = new NationalInstruments.UI.XYCursor();
            this.xyCursor6 = new NationalInstruments.UI.XYCursor();
            this.xyCursor7 = new NationalInstruments.UI.XYCursor();
            this.xyCursor8 = new NationalInstruments.UI.XYCursor();
            this.xyCursor9 = new NationalInstruments.UI.XYCursor();
            this.xyCursor10 = new NationalInstruments.UI.XYCursor();
            this.xyCursor11 = new NationalInstruments.UI.XYCursor();
            this.xyCursor12 = new NationalInstruments.UI.XYCursor();
            this._xyCursorThBlue = new NationalInstruments.UI.XYCursor();
            this._PlotPeaksBlue = new NationalInstruments.UI.ScatterPlot();
            this._PlotBlueOrig = new NationalInstruments.UI.ScatterPlot();
            this._splitContainerAllWin = new System.Windows.Forms.SplitContainer();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            this.groupImageControls = new System.Windows.Forms.GroupBox();
            this.checkBaseline = new System.Windows.Forms.CheckBox();
            this.numH = new System.Windows.Forms.NumericUpDown();
            this.numT = new System.Windows.Forms.NumericUpDown();
            this.numW = new System.Windows.Forms.NumericUpDown();
            this.numL = new System.Windows.Forms.NumericUpDown();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this._trackBarMax = new System.Windows.Forms.TrackBar();
            this.checkFalseColor = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this._gbCapLoc = new System.Windows.Forms.GroupBox();
            this.dataGridCapPos = new System.Windows.Forms.DataGridView();
            this.ColCapNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCapPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._ButtonAlign = new System.Windows.Forms.ToolStripButton();
            this._ButtonSave = new System.Windows.Forms.ToolStripButton();
            this._ButtonCancel = new System.Windows.Forms.ToolStripButton();
            this.btnAutoSpace = new System.Windows.Forms.ToolStripButton();
            this.btnReadFromFile = new System.Windows.Forms.ToolStripButton();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._StatusLabelProg = new System.Windows.Forms.ToolStripStatusLabel();
            this._ProgBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._ctxMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._ctxSetCamWin = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxResetAllWin = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerForm)).BeginInit();
            this._splitContainerForm.Panel1.SuspendLayout();
            this._splitContainerForm.Panel2.SuspendLayout();
            this._splitContainerForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerCam)).BeginInit();
            this._splitContainerCam.Panel1.SuspendLayout();
            this._splitContainerCam.Panel2.SuspendLayout();
            this._splitContainerCam.SuspendLayout();
            this._tableLayoutGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._graphBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xyCursorThBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerAllWin)).BeginInit();
            this._splitContainerAllWin.Panel1.SuspendLayout();
            this._splitContainerAllWin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.groupImageControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarMax)).BeginInit();
            this._gbCapLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCapPos)).BeginInit();
            this._toolStrip.SuspendLayout();
            this._statusStrip.SuspendLayout();
            this._ctxMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainerForm
            // 
            this._splitContainerForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerForm.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainerForm.Location = new System.Drawing.Point(0, 25);
            this._splitContainerForm.Name = "_splitContainerForm";
            // 
            // _splitContainerForm.Panel1
            // 
            this._splitContainerForm.Panel1.Controls.Add(this._splitContainerCam);
            // 
            // _splitContainerForm.Panel2
            // 
            this._splitContainerForm.Panel2.AutoScroll = true;
            this._splitContainerForm.Panel2.Controls.Add(this.groupImageControls);
            this._splitContainerForm.Panel2.Controls.Add(this._gbCapLoc);
            this._splitContainerForm.Size = new System.Drawing.Size(964, 592);
            this._splitContainerForm.SplitterDistance = 674;
            this._splitContainerForm.TabIndex = 0;
            // 
            // _splitContainerCam
            // 
            this._splitContainerCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerCam.Location = new System.Drawing.Point(0, 0);
            this._splitContainerCam.Name = "_splitContainerCam";
            this._splitContainerCam.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainerCam.Panel1
            // 
            this._splitContainerCam.Panel1.Controls.Add(this._tableLayoutGraph);
            // 
            // _splitContainerCam.Panel2
            // 
            this._splitContainerCam.Panel2.Controls.Add(this._splitContainerAllWin);
            this._splitContainerCam.Size = new System.Drawing.Size(674, 592);
            this._splitContainerCam.SplitterDistance = 286;
            this._splitContainerCam.TabIndex = 0;
            // 
            // _tableLayoutGraph
            // 
            this._tableLayoutGraph.ColumnCount = 1;
            this._tableLayoutGraph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutGraph.Controls.Add(this._graphBlue, 0, 0);
            this._tableLayoutGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutGraph.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutGraph.Name = "_tableLayoutGraph";
            this._tableLayoutGraph.RowCount = 1;
            this._tableLayoutGraph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutGraph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 286F));
            this._tableLayoutGraph.Size = new System.Drawing.Size(674, 286);
            this._tableLayoutGraph.TabIndex = 0;
            // 
            // _graphBlue
            // 
            this._graphBlue.Border = NationalInstruments.UI.Border.SolidBlack;
            this._graphBlue.CaptionBackColor = System.Drawing.Color.Black;
            this._graphBlue.CaptionForeColor = System.Drawing.Color.White;
            this._graphBlue.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor1,
            this.xyCursor2,
            this.xyCursor3,
            this.xyCursor4,
            this.xyCursor5,
            this.xyCursor6,
            this.xyCursor7,
            this.xyCursor8,
            this.xyCursor9,
            this.xyCursor10,
            this.xyCursor11,
            this.xyCursor12,
            this._xyCursorThBlue});
            this._graphBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._graphBlue.Location = new System.Drawing.Point(3, 3);
            this._graphBlue.Name = "_graphBlue";
            this._graphBlue.PlotAreaBorder = NationalInstruments.UI.Border.SolidBlack;
            this._graphBlue.PlotAreaColor = System.Drawing.Color.White;
            this._graphBlue.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this._PlotBlue,
            this._PlotPeaksBlue,
            this._PlotBlueOrig});
            this._graphBlue.RightMouseMenuEnabled = true;
            this._graphBlue.SelectionColor = System.Drawing.Color.Blue;
            this._graphBlue.Size = new System.Drawing.Size(668, 280);
            this._graphBlue.TabIndex = 1;
            this._graphBlue.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this._graphBlue.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this._graphBlue.ZoomAnimation = false;
            this._graphBlue.ZoomOnSelection = false;
            this._graphBlue.YAxisRangeChanged += new NationalInstruments.UI.YAxisEventHandler(this._graphBlue_YAxisRangeChanged);
            this._graphBlue.Zoom += new NationalInstruments.UI.ActionEventHandler(this._graphBlue_Zoom);
            this._graphBlue.ZoomPanReset += new NationalInstruments.UI.ActionEventHandler(this._graphBlue_ZoomPanReset);
            // 
            // xyCursor1
            // 
            this.xyCursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor1.Plot = this._PlotBlue;
            this.xyCursor1.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor1.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor1.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // _PlotBlue
            // 
            this._PlotBlue.LineColor = System.Drawing.Color.Blue;
            this._PlotBlue.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this._PlotBlue.XAxis = this.xAxis1;
            this._PlotBlue.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // yAxis1
            // 
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleVisibleLoose;
            // 
            // xyCursor2
            // 
            this.xyCursor2.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor2.Plot = this._PlotBlue;
            this.xyCursor2.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor2.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor2.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor3
            // 
            this.xyCursor3.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor3.Plot = this._PlotBlue;
            this.xyCursor3.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor3.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor3.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor4
            // 
            this.xyCursor4.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor4.Plot = this._PlotBlue;
            this.xyCursor4.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor4.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor4.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor5
            // 
            this.xyCursor5.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor5.Plot = this._PlotBlue;
            this.xyCursor5.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor5.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor5.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor6
            // 
            this.xyCursor6.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor6.Plot = this._PlotBlue;
            this.xyCursor6.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor6.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor6.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor7
            // 
            this.xyCursor7.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor7.Plot = this._PlotBlue;
            this.xyCursor7.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor7.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor7.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor8
            // 
            this.xyCursor8.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor8.Plot = this._PlotBlue;
            this.xyCursor8.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor8.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor8.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor9
            // 
            this.xyCursor9.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor9.Plot = this._PlotBlue;
            this.xyCursor9.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor9.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor9.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor10
            // 
            this.xyCursor10.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor10.Plot = this._PlotBlue;
            this.xyCursor10.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor10.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor10.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor11
            // 
            this.xyCursor11.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor11.Plot = this._PlotBlue;
            this.xyCursor11.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor11.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor11.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // xyCursor12
            // 
            this.xyCursor12.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor12.Plot = this._PlotBlue;
            this.xyCursor12.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor12.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor12.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            // 
            // _xyCursorThBlue
            // 
            this._xyCursorThBlue.Color = System.Drawing.Color.Red;
            this._xyCursorThBlue.Plot = this._PlotBlue;
            this._xyCursorThBlue.PointSize = new System.Drawing.Size(0, 0);
            this._xyCursorThBlue.PointStyle = NationalInstruments.UI.PointStyle.None;
            this._xyCursorThBlue.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            this._xyCursorThBlue.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            // 
            // _PlotPeaksBlue
            // 
            this._PlotPeaksBlue.LineStyle = NationalInstruments.UI.LineStyle.None;
            this._PlotPeaksBlue.PointColor = System.Drawing.Color.Red;
            this._PlotPeaksBlue.PointStyle = NationalInstruments.UI.PointStyle.SolidTriangleDown;
            this._PlotPeaksBlue.XAxis = this.xAxis1;
            this._PlotPeaksBlue.YAxis = this.yAxis1;
            // 
            // _PlotBlueOrig
            // 
            this._PlotBlueOrig.LineColor = System.Drawing.Color.Red;
            this._PlotBlueOrig.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this._PlotBlueOrig.XAxis = this.xAxis1;
            this._PlotBlueOrig.YAxis = this.yAxis1;
            // 
            // _splitContainerAllWin
            // 
            this._splitContainerAllWin.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerAllWin.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainerAllWin.Location = new System.Drawing.Point(0, 0);
            this._splitContainerAllWin.Name = "_splitContainerAllWin";
            // 
            // _splitContainerAllWin.Panel1
            // 
            this._splitContainerAllWin.Panel1.Controls.Add(this._pictureBox);
            this._splitContainerAllWin.Panel2Collapsed = true;
            this._splitContainerAllWin.Panel2MinSize = 0;
            this._splitContainerAllWin.Size = new System.Drawing.Size(674, 302);
            this._splitContainerAllWin.SplitterDistance = 386;
            this._splitContainerAllWin.TabIndex = 0;
            // 
            // _pictureBox
            // 
            this._pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pictureBox.Location = new System.Drawing.Point(0, 0);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new System.Drawing.Size(674, 302);
            this._pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pictureBox.TabIndex = 1;
            this._pictureBox.TabStop = false;
            this._pictureBox.SizeChanged += new System.EventHandler(this._pictureBox_SizeChanged);
            this._pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this._pictureBox_Paint);
            this._pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseDown);
            this._pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseMove);
            this._pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseUp);
            // 
            // groupImageControls
            // 
            this.groupImageControls.Controls.Add(this.checkBaseline);
            this.groupImageControls.Controls.Add(this.numH);
            this.groupImageControls.Controls.Add(this.numT);
            this.groupImageControls.Controls.Add(this.numW);
            this.groupImageControls.Controls.Add(this.numL);
            this.groupImageControls.Controls.Add(this.labelWidth);
            this.groupImageControls.Controls.Add(this.labelHeight);
            this.groupImageControls.Controls.Add(this.labelY);
            this.groupImageControls.Controls.Add(this.labelX);
            this.groupImageControls.Controls.Add(this._trackBarMax);
            this.groupImageControls.Controls.Add(this.checkFalseColor);
            this.groupImageControls.Controls.Add(this.label46);
            this.groupImageControls.Location = new System.Drawing.Point(6, 379);
            this.groupImageControls.Name = "groupImageControls";
            this.groupImageControls.Size = new System.Drawing.Size(274, 182);
            this.groupImageControls.TabIndex = 34;
            this.groupImageControls.TabStop = false;
            this.groupImageControls.Text = "Image Controls";
            // 
            // checkBaseline
            // 
            this.checkBaseline.AutoSize = true;
            this.checkBaseline.Location = new System.Drawing.Point(34, 146);
            this.checkBaseline.Name = "checkBaseline";
            this.checkBaseline.Size = new System.Drawing.Size(96, 19);
            this.checkBaseline.TabIndex = 46;
            this.checkBaseline.Text = "Zero baseline";
            this.checkBaseline.UseVisualStyleBackColor = true;
            // 
            // numH
            // 
            this.numH.Location = new System.Drawing.Point(204, 106);
            this.numH.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numH.Name = "numH";
            this.numH.Size = new System.Drawing.Size(64, 23);
            this.numH.TabIndex = 45;
            this.numH.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numH.ValueChanged += new System.EventHandler(this.numT_ValueChanged);
            this.numH.Validating += new System.ComponentModel.CancelEventHandler(this.numH_Validating);
            // 
            // numT
            // 
            this.numT.Location = new System.Drawing.Point(42, 106);
            this.numT.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numT.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numT.Name = "numT";
            this.numT.Size = new System.Drawing.Size(64, 23);
            this.numT.TabIndex = 44;
            this.numT.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numT.ValueChanged += new System.EventHandler(this.numT_ValueChanged);
            this.numT.Validating += new System.ComponentModel.CancelEventHandler(this.numT_Validating);
            // 
            // numW
            // 
            this.numW.Location = new System.Drawing.Point(204, 77);
            this.numW.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numW.Name = "numW";
            this.numW.Size = new System.Drawing.Size(64, 23);
            this.numW.TabIndex = 43;
            this.numW.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numW.ValueChanged += new System.EventHandler(this.numT_ValueChanged);
            this.numW.Validating += new System.ComponentModel.CancelEventHandler(this.numW_Validating);
            // 
            // numL
            // 
            this.numL.Location = new System.Drawing.Point(42, 77);
            this.numL.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numL.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numL.Name = "numL";
            this.numL.Size = new System.Drawing.Size(64, 23);
            this.numL.TabIndex = 42;
            this.numL.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numL.ValueChanged += new System.EventHandler(this.numT_ValueChanged);
            this.numL.Validating += new System.ComponentModel.CancelEventHandler(this.numL_Validating);
            // 
            // labelWidth
            // 
            this.labelWidth.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWidth.Location = new System.Drawing.Point(112, 80);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(86, 20);
            this.labelWidth.TabIndex = 40;
            this.labelWidth.Text = "Width:";
            this.labelWidth.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelHeight
            // 
            this.labelHeight.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeight.Location = new System.Drawing.Point(112, 108);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(86, 21);
            this.labelHeight.TabIndex = 38;
            this.labelHeight.Text = "Height:";
            this.labelHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelY
            // 
            this.labelY.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelY.Location = new System.Drawing.Point(7, 110);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(29, 19);
            this.labelY.TabIndex = 36;
            this.labelY.Text = "Y:";
            this.labelY.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelX
            // 
            this.labelX.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX.Location = new System.Drawing.Point(7, 81);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(29, 19);
            this.labelX.TabIndex = 34;
            this.labelX.Text = "X:";
            this.labelX.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _trackBarMax
            // 
            this._trackBarMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._trackBarMax.AutoSize = false;
            this._trackBarMax.Location = new System.Drawing.Point(83, 47);
            this._trackBarMax.Maximum = 255;
            this._trackBarMax.Minimum = 1;
            this._trackBarMax.Name = "_trackBarMax";
            this._trackBarMax.Size = new System.Drawing.Size(159, 24);
            this._trackBarMax.TabIndex = 31;
            this._trackBarMax.TickFrequency = 16;
            this._trackBarMax.TickStyle = System.Windows.Forms.TickStyle.None;
            this._trackBarMax.Value = 255;
            this._trackBarMax.ValueChanged += new System.EventHandler(this._trackBarMax_ValueChanged);
            // 
            // checkFalseColor
            // 
            this.checkFalseColor.AutoSize = true;
            this.checkFalseColor.Checked = true;
            this.checkFalseColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFalseColor.Location = new System.Drawing.Point(34, 22);
            this.checkFalseColor.Name = "checkFalseColor";
            this.checkFalseColor.Size = new System.Drawing.Size(84, 19);
            this.checkFalseColor.TabIndex = 33;
            this.checkFalseColor.Text = "False Color";
            this.checkFalseColor.ThreeState = true;
            this.checkFalseColor.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(25, 47);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(52, 15);
            this.label46.TabIndex = 32;
            this.label46.Text = "Contrast";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _gbCapLoc
            // 
            this._gbCapLoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbCapLoc.Controls.Add(this.dataGridCapPos);
            this._gbCapLoc.Location = new System.Drawing.Point(3, 3);
            this._gbCapLoc.Name = "_gbCapLoc";
            this._gbCapLoc.Size = new System.Drawing.Size(280, 370);
            this._gbCapLoc.TabIndex = 24;
            this._gbCapLoc.TabStop = false;
            this._gbCapLoc.Text = "Capillaries";
            // 
            // dataGridCapPos
            // 
            this.dataGridCapPos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCapPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCapNo,
            this.ColCapPos});
            this.dataGridCapPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridCapPos.Location = new System.Drawing.Point(3, 19);
            this.dataGridCapPos.Name = "dataGridCapPos";
            this.dataGridCapPos.RowTemplate.Height = 24;
            this.dataGridCapPos.Size = new System.Drawing.Size(274, 348);
            this.dataGridCapPos.TabIndex = 0;
            this.dataGridCapPos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridCapPos_CellValidating);
            this.dataGridCapPos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCapPos_CellValueChanged);
            // 
            // ColCapNo
            // 
            this.ColCapNo.HeaderText = "Cap #";
            this.ColCapNo.Name = "ColCapNo";
            this.ColCapNo.ReadOnly = true;
            this.ColCapNo.Width = 90;
            // 
            // ColCapPos
            // 
            this.ColCapPos.HeaderText = "Cap Position";
            this.ColCapPos.Name = "ColCapPos";
            this.ColCapPos.Width = 110;
            // 
            // _toolStrip
            // 
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ButtonAlign,
            this._ButtonSave,
            this._ButtonCancel,
            this.btnAutoSpace,
            this.btnReadFromFile});
            this._toolStrip.Location = new System.Drawing.Point(0, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(964, 25);
            this._toolStrip.TabIndex = 1;
            this._toolStrip.Text = "toolStrip1";
            // 
            // _ButtonAlign
            // 
            this._ButtonAlign.Image = ((System.Drawing.Image)(resources.GetObject("_ButtonAlign.Image")));
            this._ButtonAlign.ImageTransparentColor = System.Drawing.Color.White;
            this._ButtonAlign.Name = "_ButtonAlign";
            this._ButtonAlign.Size = new System.Drawing.Size(55, 22);
            this._ButtonAlign.Text = "Align";
            this._ButtonAlign.ToolTipText = "Align Cursors to Peaks";
            this._ButtonAlign.Click += new System.EventHandler(this._ButtonAlign_Click);
            // 
            // _ButtonSave
            // 
            this._ButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("_ButtonSave.Image")));
            this._ButtonSave.ImageTransparentColor = System.Drawing.Color.White;
            this._ButtonSave.Name = "_ButtonSave";
            this._ButtonSave.Size = new System.Drawing.Size(51, 22);
            this._ButtonSave.Text = "Save";
            this._ButtonSave.ToolTipText = "Save and Exit";
            this._ButtonSave.Click += new System.EventHandler(this._ButtonSave_Click);
            // 
            // _ButtonCancel
            // 
            this._ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_ButtonCancel.Image")));
            this._ButtonCancel.ImageTransparentColor = System.Drawing.Color.White;
            this._ButtonCancel.Name = "_ButtonCancel";
            this._ButtonCancel.Size = new System.Drawing.Size(63, 22);
            this._ButtonCancel.Text = "Cancel";
            this._ButtonCancel.ToolTipText = "Cancel and Exit";
            this._ButtonCancel.Click += new System.EventHandler(this._ButtonCancel_Click);
            // 
            // btnAutoSpace
            // 
            this.btnAutoSpace.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoSpace.Image")));
            this.btnAutoSpace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAutoSpace.Name = "btnAutoSpace";
            this.btnAutoSpace.Size = new System.Drawing.Size(87, 22);
            this.btnAutoSpace.Text = "Auto Space";
            this.btnAutoSpace.Click += new System.EventHandler(this.btnAutoSpace_Click);
            // 
            // btnReadFromFile
            // 
            this.btnReadFromFile.Image = global::IxtaLin.Properties.Resources.Open;
            this.btnReadFromFile.ImageTransparentColor = System.Drawing.Color.Blue;
            this.btnReadFromFile.Name = "btnReadFromFile";
            this.btnReadFromFile.Size = new System.Drawing.Size(75, 22);
            this.btnReadFromFile.Text = "Read raw";
            this.btnReadFromFile.ToolTipText = "Read capillary positions from a raw data file";
            this.btnReadFromFile.Click += new System.EventHandler(this.btnReadFromFile_Click);
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._StatusLabel,
            this._StatusLabelProg,
            this._ProgBar,
            this.toolStripTimeLabel});
            this._statusStrip.Location = new System.Drawing.Point(0, 617);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.Size = new System.Drawing.Size(964, 25);
            this._statusStrip.TabIndex = 2;
            this._statusStrip.Text = "statusStrip1";
            // 
            // _StatusLabel
            // 
            this._StatusLabel.Name = "_StatusLabel";
            this._StatusLabel.Size = new System.Drawing.Size(13, 20);
            this._StatusLabel.Text = "  ";
            // 
            // _StatusLabelProg
            // 
            this._StatusLabelProg.Name = "_StatusLabelProg";
            this._StatusLabelProg.Size = new System.Drawing.Size(716, 20);
            this._StatusLabelProg.Spring = true;
            this._StatusLabelProg.Text = "Progress";
            this._StatusLabelProg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _ProgBar
            // 
            this._ProgBar.Name = "_ProgBar";
            this._ProgBar.Size = new System.Drawing.Size(100, 19);
            // 
            // toolStripTimeLabel
            // 
            this.toolStripTimeLabel.AutoSize = false;
            this.toolStripTimeLabel.Name = "toolStripTimeLabel";
            this.toolStripTimeLabel.Size = new System.Drawing.Size(118, 20);
            this.toolStripTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ctxMenuStrip
            // 
            this._ctxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ctxSetCamWin,
            this._ctxResetAllWin});
            this._ctxMenuStrip.Name = "_ctxMenuStrip";
            this._ctxMenuStrip.Size = new System.Drawing.Size(182, 48);
            this._ctxMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._ctxMenuStrip_Opening);
            // 
            // _ctxSetCamWin
            // 
            this._ctxSetCamWin.Name = "_ctxSetCamWin";
            this._ctxSetCamWin.Size = new System.Drawing.Size(181, 22);
            this._ctxSetCamWin.Text = "Set Camera Window";
            this._ctxSetCamWin.Click += new System.EventHandler(this._ctxSetCamWin_Click);
            // 
            // _ctxResetAllWin
            // 
            this._ctxResetAllWin.Name = "_ctxResetAllWin";
            this._ctxResetAllWin.Size = new System.Drawing.Size(181, 22);
            this._ctxResetAllWin.Text = "Reset all";
            this._ctxResetAllWin.Click += new System.EventHandler(this._ctxResetAllWin_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 250;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // FormCapillaryAlignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(964, 642);
            this.Controls.Add(this._splitContainerForm);
            this.Controls.Add(this._statusStrip);
            this.Controls.Add(this._toolStrip);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 570);
            this.Name = FormCapillaryAlignment.cName;
            this.Text = "Capillary Alignment";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCapillaryAlignment_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCapillaryAlignment_FormClosed);
            this.Load += new System.EventHandler(this.FormCapillaryAlignment_Load);
            this._splitContainerForm.Panel1.ResumeLayout(false);
            this._splitContainerForm.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerForm)).EndInit();
            this._splitContainerForm.ResumeLayout(false);
            this._splitContainerCam.Panel1.ResumeLayout(false);
            this._splitContainerCam.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerCam)).EndInit();
            this._splitContainerCam.ResumeLayout(false);
            this._tableLayoutGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._graphBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xyCursorThBlue)).EndInit();
            this._splitContainerAllWin.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerAllWin)).EndInit();
            this._splitContainerAllWin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.groupImageControls.ResumeLayout(false);
            this.groupImageControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarMax)).EndInit();
            this._gbCapLoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCapPos)).EndInit();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this._ctxMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer _splitContainerForm;
        private System.Windows.Forms.SplitContainer _splitContainerCam;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutGraph;
        private AATI.Controls.Charting.Graph _graphBlue;
        private NationalInstruments.UI.XYCursor xyCursor1;
        private NationalInstruments.UI.ScatterPlot _PlotBlue;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYCursor xyCursor2;
        private NationalInstruments.UI.XYCursor xyCursor3;
        private NationalInstruments.UI.XYCursor xyCursor4;
        private NationalInstruments.UI.XYCursor xyCursor5;
        private NationalInstruments.UI.XYCursor xyCursor6;
        private NationalInstruments.UI.XYCursor xyCursor7;
        private NationalInstruments.UI.XYCursor xyCursor8;
        private NationalInstruments.UI.XYCursor xyCursor9;
        private NationalInstruments.UI.XYCursor xyCursor10;
        private NationalInstruments.UI.XYCursor xyCursor11;
        private NationalInstruments.UI.XYCursor xyCursor12;
        private NationalInstruments.UI.XYCursor _xyCursorThBlue;
        private NationalInstruments.UI.ScatterPlot _PlotPeaksBlue;
        private NationalInstruments.UI.ScatterPlot _PlotBlueOrig;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _StatusLabel;
        private System.Windows.Forms.ToolStripButton _ButtonCancel;
        private System.Windows.Forms.SplitContainer _splitContainerAllWin;
        private System.Windows.Forms.PictureBox _pictureBox;
        private System.Windows.Forms.ContextMenuStrip _ctxMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _ctxSetCamWin;
        private System.Windows.Forms.ToolStripMenuItem _ctxResetAllWin;
        private System.Windows.Forms.DataGridView dataGridCapPos;
        private System.Windows.Forms.GroupBox _gbCapLoc;
        private System.Windows.Forms.ToolStripButton _ButtonSave;
        private System.Windows.Forms.ToolStripButton _ButtonAlign;
        private System.Windows.Forms.ToolStripStatusLabel _StatusLabelProg;
        private System.Windows.Forms.ToolStripProgressBar _ProgBar;
        private System.Windows.Forms.ToolStripButton btnAutoSpace;
        private System.Windows.Forms.ToolStripButton btnReadFromFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCapNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCapPos;
        private System.Windows.Forms.CheckBox checkFalseColor;
        private System.Windows.Forms.GroupBox groupImageControls;
        private System.Windows.Forms.Label labelWidth, labelHeight, labelY, labelX;
        private System.Windows.Forms.NumericUpDown numH, numT, numW, numL;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TrackBar _trackBarMax;
        private System.Windows.Forms.ToolStripStatusLabel toolStripTimeLabel;
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.CheckBox checkBaseline;
    }
}
