namespace IxtaLin
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultsReportSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.userMaintenanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.archivePurgeDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.capillaryAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardwareIOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.methodEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanResVentValveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solutionLevelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resultsDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialVideosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnBuffer = new System.Windows.Forms.ToolStripButton();
            this.btnHome = new System.Windows.Forms.ToolStripButton();
            this.btnStow = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnConvertToDB3 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this._statusLabelVoltage = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusLabelCurrent = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusLabelPressure = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusLabelInterlock = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusLabelStage = new System.Windows.Forms.ToolStripStatusLabel();
            this.labLED = new System.Windows.Forms.ToolStripStatusLabel();
            this.labVent = new System.Windows.Forms.ToolStripStatusLabel();
            this.labWaste = new System.Windows.Forms.ToolStripStatusLabel();
            this.labCapArrayRunCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.labGeneral = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelQueue = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.labQueue = new System.Windows.Forms.ToolStripLabel();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnClearQueue = new System.Windows.Forms.ToolStripButton();
            this.btnInsert = new System.Windows.Forms.ToolStripDropDownButton();
            this.insertPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertPrimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labMethodError = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.labDiluentID = new System.Windows.Forms.Label();
            this.textDiluentID = new System.Windows.Forms.TextBox();
            this.gBoxMethods = new System.Windows.Forms.GroupBox();
            this.linkEditSep1 = new System.Windows.Forms.LinkLabel();
            this.linkCondMethod = new System.Windows.Forms.LinkLabel();
            this.linkRunCond = new System.Windows.Forms.LinkLabel();
            this.GBoxLevels = new System.Windows.Forms.GroupBox();
            this.tankCond = new NationalInstruments.UI.WindowsForms.Tank();
            this.labCond = new System.Windows.Forms.Label();
            this.tankGel1 = new NationalInstruments.UI.WindowsForms.Tank();
            this.labGel1 = new System.Windows.Forms.Label();
            this.tankGel2 = new NationalInstruments.UI.WindowsForms.Tank();
            this.labGel2 = new System.Windows.Forms.Label();
            this.tankWaste = new NationalInstruments.UI.WindowsForms.Tank();
            this.labWaste1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSamples = new System.Windows.Forms.TabPage();
            this.ctrlSelectSample1 = new IxtaLin.CtrlSelectSample3();
            this.panelLinks = new System.Windows.Forms.Panel();
            this.linkLoadData = new System.Windows.Forms.LinkLabel();
            this.linkSaveData = new System.Windows.Forms.LinkLabel();
            this.linkLSaveTray = new System.Windows.Forms.LinkLabel();
            this.linkResetSampData = new System.Windows.Forms.LinkLabel();
            this.linkResetTray = new System.Windows.Forms.LinkLabel();
            this.linkRunRow = new System.Windows.Forms.LinkLabel();
            this.linkRunTray = new System.Windows.Forms.LinkLabel();
            this.linkEditSep2 = new System.Windows.Forms.LinkLabel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.dataGridSamples = new System.Windows.Forms.DataGridView();
            this.colWell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapillary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageRun = new System.Windows.Forms.TabPage();
            this.ctrlRunMethod1 = new IxtaLin.FS10K_Controls.ctrlRunMethod();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.timerChecks = new System.Windows.Forms.Timer(this.components);
            this.timerIdle = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelQueue.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.gBoxMethods.SuspendLayout();
            this.GBoxLevels.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSamples.SuspendLayout();
            this.panelLinks.SuspendLayout();
            this.tabPageRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSamples)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.advConfigToolStripMenuItem,
            this.resultsReportSetupToolStripMenuItem,
            this.selectDatabaseToolStripMenuItem,
            this.fileSeparator1,
            this.userMaintenanceToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.logOutToolStripMenuItem,
            this.fileSeparator2,
            this.archivePurgeDatabaseToolStripMenuItem,
            this.eventReportToolStripMenuItem,
            this.errorReportToolStripMenuItem,
            this.fileSeparator3,
            this.exitToolStripMenuItem});
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.configurationToolStripMenuItem.Text = "Configuration...";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // advConfigToolStripMenuItem
            // 
            this.advConfigToolStripMenuItem.Name = "advConfigToolStripMenuItem";
            this.advConfigToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.advConfigToolStripMenuItem.Text = "Advanced configuration...";
            this.advConfigToolStripMenuItem.Click += new System.EventHandler(this.talveVioConfigToolStripMenuItem_Click);
            // 
            // resultsReportSetupToolStripMenuItem
            // 
            this.resultsReportSetupToolStripMenuItem.Name = "resultsReportSetupToolStripMenuItem";
            this.resultsReportSetupToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.resultsReportSetupToolStripMenuItem.Text = "Results report setup...";
            this.resultsReportSetupToolStripMenuItem.Click += new System.EventHandler(this.resultsReportSetupToolStripMenuItem_Click);
            // 
            // selectDatabaseToolStripMenuItem
            // 
            this.selectDatabaseToolStripMenuItem.Name = "selectDatabaseToolStripMenuItem";
            this.selectDatabaseToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.selectDatabaseToolStripMenuItem.Text = "Select database...";
            this.selectDatabaseToolStripMenuItem.Visible = false;
            this.selectDatabaseToolStripMenuItem.Click += new System.EventHandler(this.selectDatabaseToolStripMenuItem_Click);
            // 
            // fileSeparator1
            // 
            this.fileSeparator1.Name = "fileSeparator1";
            this.fileSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // userMaintenanceToolStripMenuItem
            // 
            this.userMaintenanceToolStripMenuItem.Name = "userMaintenanceToolStripMenuItem";
            this.userMaintenanceToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.userMaintenanceToolStripMenuItem.Text = "User maintenance...";
            this.userMaintenanceToolStripMenuItem.Click += new System.EventHandler(this.userMaintenanceToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.changePasswordToolStripMenuItem.Text = "Change password...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // logOutToolStripMenuItem
            // 
            this.logOutToolStripMenuItem.Name = "logOutToolStripMenuItem";
            this.logOutToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.logOutToolStripMenuItem.Text = "Log out";
            this.logOutToolStripMenuItem.Click += new System.EventHandler(this.LogOutToolStripMenuItemClick);
            // 
            // fileSeparator2
            // 
            this.fileSeparator2.Name = "fileSeparator2";
            this.fileSeparator2.Size = new System.Drawing.Size(217, 6);
            // 
            // archivePurgeDatabaseToolStripMenuItem
            // 
            this.archivePurgeDatabaseToolStripMenuItem.Name = "archivePurgeDatabaseToolStripMenuItem";
            this.archivePurgeDatabaseToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.archivePurgeDatabaseToolStripMenuItem.Text = "Archive / purge database...";
            this.archivePurgeDatabaseToolStripMenuItem.Click += new System.EventHandler(this.archivePurgeDatabaseToolStripMenuItem_Click);
            // 
            // eventReportToolStripMenuItem
            // 
            this.eventReportToolStripMenuItem.Name = "eventReportToolStripMenuItem";
            this.eventReportToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.eventReportToolStripMenuItem.Text = "Event report...";
            this.eventReportToolStripMenuItem.Image = global::IxtaLin.Properties.Resources.EventLog;
            this.eventReportToolStripMenuItem.Click += new System.EventHandler(this.eventReportToolStripMenuItem_Click);
            // 
            // errorReportToolStripMenuItem
            // 
            this.errorReportToolStripMenuItem.Name = "errorReportToolStripMenuItem";
            this.errorReportToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.errorReportToolStripMenuItem.Text = "Error report...";
            this.errorReportToolStripMenuItem.Image = global::IxtaLin.Properties.Resources.ErrorLog;
            this.errorReportToolStripMenuItem.Click += new System.EventHandler(this.errorReportToolStripMenuItem_Click);
            // 
            // fileSeparator3
            // 
            this.fileSeparator3.Name = "fileSeparator3";
            this.fileSeparator3.Size = new System.Drawing.Size(217, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.capillaryAlignmentToolStripMenuItem,
            this.hardwareIOToolStripMenuItem,
            this.methodEditorToolStripMenuItem,
            this.purgeToolStripMenuItem,
            this.cleanResVentValveMenuItem,
            this.solutionLevelsToolStripMenuItem,
            this.toolsSeparator1,
            this.resultsDashboardToolStripMenuItem,
            this.fileManagerToolStripMenuItem,
            this.analysisToolStripMenuItem,
            this.showDemoToolStripMenuItem});
            // 
            // capillaryAlignmentToolStripMenuItem
            // 
            this.capillaryAlignmentToolStripMenuItem.Name = "capillaryAlignmentToolStripMenuItem";
            this.capillaryAlignmentToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.capillaryAlignmentToolStripMenuItem.Text = "Capillary alignment...";
            this.capillaryAlignmentToolStripMenuItem.Click += new System.EventHandler(this.capillaryAlignmentToolStripMenuItem_Click);
            // 
            // hardwareIOToolStripMenuItem
            // 
            this.hardwareIOToolStripMenuItem.Name = "hardwareIOToolStripMenuItem";
            this.hardwareIOToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.hardwareIOToolStripMenuItem.Text = "Hardware I/O...";
            this.hardwareIOToolStripMenuItem.Click += new System.EventHandler(this.hardwareIOToolStripMenuItem_Click);
            // 
            // methodEditorToolStripMenuItem
            // 
            this.methodEditorToolStripMenuItem.Name = "methodEditorToolStripMenuItem";
            this.methodEditorToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.methodEditorToolStripMenuItem.Text = "Method editor...";
            this.methodEditorToolStripMenuItem.Image = global::IxtaLin.Properties.Resources.edit;
            this.methodEditorToolStripMenuItem.Click += new System.EventHandler(this.methodEditorToolStripMenuItem_Click);
            // 
            // purgeToolStripMenuItem
            // 
            this.purgeToolStripMenuItem.Name = "purgeToolStripMenuItem";
            this.purgeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.purgeToolStripMenuItem.Text = "Prime...";
            this.purgeToolStripMenuItem.Click += new System.EventHandler(this.primeToolStripMenuItem_Click);
            // 
            // cleanResVentValveMenuItem
            // 
            this.cleanResVentValveMenuItem.Name = "cleanResVentValveMenuItem";
            this.cleanResVentValveMenuItem.Size = new System.Drawing.Size(220, 22);
            this.cleanResVentValveMenuItem.Text = "Clean reservoir vent valve";
            this.cleanResVentValveMenuItem.Click += new System.EventHandler(this.cleanResVentValveMenuItem_Click);
            // 
            // solutionLevelsToolStripMenuItem
            // 
            this.solutionLevelsToolStripMenuItem.Name = "solutionLevelsToolStripMenuItem";
            this.solutionLevelsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.solutionLevelsToolStripMenuItem.Text = "Solution levels...";
            this.solutionLevelsToolStripMenuItem.Click += new System.EventHandler(this.SolutionLevelsToolStripMenuItemClick);
            // 
            // toolsSeparator1
            // 
            this.toolsSeparator1.Name = "toolsSeparator1";
            this.toolsSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // resultsDashboardToolStripMenuItem
            // 
            this.resultsDashboardToolStripMenuItem.Name = "resultsDashboardToolStripMenuItem";
            this.resultsDashboardToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.resultsDashboardToolStripMenuItem.Text = "Results dashboard";
            this.resultsDashboardToolStripMenuItem.Click += new System.EventHandler(this.resultsDashboardToolStripMenuItem_Click);
            // 
            // fileManagerToolStripMenuItem
            // 
            this.fileManagerToolStripMenuItem.Name = "fileManagerToolStripMenuItem";
            this.fileManagerToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.fileManagerToolStripMenuItem.Text = "File manager...";
            this.fileManagerToolStripMenuItem.Image = global::IxtaLin.Properties.Resources.Open;
            this.fileManagerToolStripMenuItem.Click += new System.EventHandler(this.fileManagerToolStripMenuItem_Click);
            // 
            // analysisToolStripMenuItem
            // 
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            this.analysisToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.analysisToolStripMenuItem.Text = "Data analysis";
            this.analysisToolStripMenuItem.Click += new System.EventHandler(this.pROSizeToolStripMenuItem_Click);
            // 
            // showDemoToolStripMenuItem
            // 
            this.showDemoToolStripMenuItem.Name = "showDemoToolStripMenuItem";
            this.showDemoToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.showDemoToolStripMenuItem.Text = "Show demo";
            this.showDemoToolStripMenuItem.Click += new System.EventHandler(this.btnShowDemo_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usersManualToolStripMenuItem,
            this.tutorialVideosToolStripMenuItem,
            this.helpSeparator1,
            this.checkForUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.aboutFirmwareToolStripMenuItem});
            // 
            // usersManualToolStripMenuItem
            // 
            this.usersManualToolStripMenuItem.Name = "usersManualToolStripMenuItem";
            this.usersManualToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.usersManualToolStripMenuItem.Text = "User manual";
            // 
            // tutorialVideosToolStripMenuItem
            // 
            this.tutorialVideosToolStripMenuItem.Name = "tutorialVideosToolStripMenuItem";
            this.tutorialVideosToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.tutorialVideosToolStripMenuItem.Text = "Tutorial videos...";
            this.tutorialVideosToolStripMenuItem.Click += new System.EventHandler(this.tutorialvideosToolStripMenuItem_Click);
            // 
            // helpSeparator1
            // 
            this.helpSeparator1.Name = "helpSeparator1";
            this.helpSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // aboutFirmwareToolStripMenuItem
            // 
            this.aboutFirmwareToolStripMenuItem.Name = "aboutFirmwareToolStripMenuItem";
            this.aboutFirmwareToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.aboutFirmwareToolStripMenuItem.Text = "About firmware...";
            this.aboutFirmwareToolStripMenuItem.Click += new System.EventHandler(this.aboutFirmwareToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBuffer,
            this.btnHome,
            this.btnStow,
            this.toolSeparator1,
            this.btnConvertToDB3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnBuffer
            // 
            this.btnBuffer.Image = global::IxtaLin.Properties.Resources.Buffer;
            this.btnBuffer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBuffer.Name = "btnBuffer";
            this.btnBuffer.Size = new System.Drawing.Size(70, 22);
            this.btnBuffer.Text = "Buffer";
            this.btnBuffer.ToolTipText = "Move the stage to the buffer tray";
            this.btnBuffer.Click += new System.EventHandler(this.btnBuffer_Click);
            // 
            // btnHome
            // 
            this.btnHome.Image = global::IxtaLin.Properties.Resources.Home;
            this.btnHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(70, 22);
            this.btnHome.Text = "Home";
            this.btnHome.ToolTipText = "Park the stage";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnStow
            // 
            this.btnStow.Image = global::IxtaLin.Properties.Resources.Stow;
            this.btnStow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStow.Name = "btnStow";
            this.btnStow.Size = new System.Drawing.Size(70, 22);
            this.btnStow.Text = "Stow";
            this.btnStow.ToolTipText = "Move the stage to the storage position";
            this.btnStow.Click += new System.EventHandler(this.btnStow_Click);
            // 
            // toolSeparator1
            // 
            this.toolSeparator1.Name = "toolSeparator1";
            this.toolSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // btnConvertToDB3
            // 
            this.btnConvertToDB3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConvertToDB3.Name = "btnConvertToDB3";
            this.btnConvertToDB3.Size = new System.Drawing.Size(100, 22);
            this.btnConvertToDB3.Text = "Convert to db3...";
            this.btnConvertToDB3.ToolTipText = "Convert the raw data files of a folder to a database";
            this.btnConvertToDB3.Click += new System.EventHandler(this.btnConvertToDB3_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusLabelVoltage,
            this._statusLabelCurrent,
            this._statusLabelPressure,
            this._statusLabelInterlock,
            this._statusLabelStage,
            this.labLED,
            this.labVent,
            this.labWaste,
            this.labCapArrayRunCount,
            this.labGeneral});
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // _statusLabelVoltage
            // 
            this._statusLabelVoltage.Name = "_statusLabelVoltage";
            this._statusLabelVoltage.Size = new System.Drawing.Size(60, 17);
            this._statusLabelVoltage.Text = "[NC]";
            this._statusLabelVoltage.ToolTipText = "High voltage (click for its trend)";
            this._statusLabelVoltage.MouseDown += new System.Windows.Forms.MouseEventHandler(this._statusLabelVoltage_MouseDown);
            this._statusLabelVoltage.MouseLeave += new System.EventHandler(this._statusLabelVoltage_MouseLeave);
            // 
            // _statusLabelCurrent
            // 
            this._statusLabelCurrent.Name = "_statusLabelCurrent";
            this._statusLabelCurrent.Size = new System.Drawing.Size(60, 17);
            this._statusLabelCurrent.Text = "[NC]";
            this._statusLabelCurrent.ToolTipText = "Current (click for its trend)";
            this._statusLabelCurrent.MouseDown += new System.Windows.Forms.MouseEventHandler(this._statusLabelCurrent_MouseDown);
            this._statusLabelCurrent.MouseLeave += new System.EventHandler(this._statusLabelCurrent_MouseLeave);
            // 
            // _statusLabelPressure
            // 
            this._statusLabelPressure.Name = "_statusLabelPressure";
            this._statusLabelPressure.Size = new System.Drawing.Size(60, 17);
            this._statusLabelPressure.Text = "[NC]";
            this._statusLabelPressure.ToolTipText = "Pressure (click for its trend)";
            this._statusLabelPressure.MouseDown += new System.Windows.Forms.MouseEventHandler(this._statusLabelPressure_MouseDown);
            this._statusLabelPressure.MouseLeave += new System.EventHandler(this._statusLabelPressure_MouseLeave);
            // 
            // _statusLabelInterlock
            // 
            this._statusLabelInterlock.Name = "_statusLabelInterlock";
            this._statusLabelInterlock.Size = new System.Drawing.Size(60, 17);
            this._statusLabelInterlock.Text = "[NC]";
            this._statusLabelInterlock.ToolTipText = "Hood interlock";
            // 
            // _statusLabelStage
            // 
            this._statusLabelStage.Name = "_statusLabelStage";
            this._statusLabelStage.Size = new System.Drawing.Size(60, 17);
            this._statusLabelStage.Text = "Stage: [NC]";
            // 
            // labLED
            // 
            this.labLED.Image = global::IxtaLin.Properties.Resources.Led_None;
            this.labLED.Name = "labLED";
            this.labLED.Size = new System.Drawing.Size(60, 17);
            this.labLED.Text = "LED NC";
            // 
            // labVent
            // 
            this.labVent.Image = global::IxtaLin.Properties.Resources.Valve_Closed;
            this.labVent.Name = "labVent";
            this.labVent.Size = new System.Drawing.Size(60, 17);
            this.labVent.Text = "Vent: [NC]";
            // 
            // labWaste
            // 
            this.labWaste.Image = global::IxtaLin.Properties.Resources.Valve_Closed;
            this.labWaste.Name = "labWaste";
            this.labWaste.Size = new System.Drawing.Size(60, 17);
            this.labWaste.Text = "Waste: [NC]";
            // 
            // labCapArrayRunCount
            // 
            this.labCapArrayRunCount.Name = "labCapArrayRunCount";
            this.labCapArrayRunCount.Size = new System.Drawing.Size(60, 17);
            this.labCapArrayRunCount.Text = "Capillary Runs:";
            // 
            // labGeneral
            // 
            this.labGeneral.Name = "labGeneral";
            this.labGeneral.Size = new System.Drawing.Size(60, 17);
            this.labGeneral.Text = "";
            this.labGeneral.Spring = true;
            this.labGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelQueue
            // 
            this.panelQueue.Controls.Add(this.flowLayoutPanel1);
            this.panelQueue.Controls.Add(this.labMethodError);
            this.panelQueue.Controls.Add(this.toolStrip3);
            this.panelQueue.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelQueue.Location = new System.Drawing.Point(0, 49);
            this.panelQueue.Name = "panelQueue";
            this.panelQueue.Size = new System.Drawing.Size(560, 649);
            this.panelQueue.TabIndex = 2;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labQueue,
            this.btnRun,
            this.btnPause,
            this.btnClearQueue,
            this.btnInsert});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(560, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // labQueue
            // 
            this.labQueue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labQueue.Name = "labQueue";
            this.labQueue.Size = new System.Drawing.Size(44, 22);
            this.labQueue.Text = "Queue";
            // 
            // btnRun
            // 
            this.btnRun.Image = global::IxtaLin.Properties.Resources.BtnRun;
            this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(70, 22);
            this.btnRun.Text = "Run";
            this.btnRun.ToolTipText = "Run the queue";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Image = global::IxtaLin.Properties.Resources.BtnPause;
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(58, 22);
            this.btnPause.Text = "Pause";
            this.btnPause.ToolTipText = "Pause the queue after the running method";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnClearQueue
            // 
            this.btnClearQueue.Image = global::IxtaLin.Properties.Resources.BtnClearList_B;
            this.btnClearQueue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearQueue.Name = "btnClearQueue";
            this.btnClearQueue.Size = new System.Drawing.Size(70, 22);
            this.btnClearQueue.Text = "Clear";
            this.btnClearQueue.ToolTipText = "Remove every method from the queue";
            this.btnClearQueue.Click += new System.EventHandler(this.BtnClearQueueClick);
            // 
            // btnInsert
            // 
            this.btnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertPauseToolStripMenuItem,
            this.insertPrimeToolStripMenuItem});
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(49, 22);
            this.btnInsert.Text = "Insert";
            // 
            // insertPauseToolStripMenuItem
            // 
            this.insertPauseToolStripMenuItem.Name = "insertPauseToolStripMenuItem";
            this.insertPauseToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.insertPauseToolStripMenuItem.Text = "Pause";
            this.insertPauseToolStripMenuItem.Click += new System.EventHandler(this.insertPauseToolStripMenuItem_Click);
            // 
            // insertPrimeToolStripMenuItem
            // 
            this.insertPrimeToolStripMenuItem.Name = "insertPrimeToolStripMenuItem";
            this.insertPrimeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.insertPrimeToolStripMenuItem.Text = "Prime...";
            this.insertPrimeToolStripMenuItem.Click += new System.EventHandler(this.insertPrimeToolStripMenuItem_Click);
            // 
            // labMethodError
            // 
            this.labMethodError.Dock = System.Windows.Forms.DockStyle.Top;
            this.labMethodError.ForeColor = System.Drawing.Color.Red;
            this.labMethodError.Location = new System.Drawing.Point(0, 25);
            this.labMethodError.Name = "labMethodError";
            this.labMethodError.Size = new System.Drawing.Size(330, 30);
            this.labMethodError.TabIndex = 1;
            this.labMethodError.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AllowDrop = true;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 55);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(560, 594);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel1_DragDrop);
            this.flowLayoutPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel1_DragEnter);
            this.flowLayoutPanel1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel1_ControlAdded);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.GBoxLevels);
            this.panel5.Controls.Add(this.gBoxMethods);
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(804, 49);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(220, 649);
            this.panel5.TabIndex = 4;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.textDiluentID);
            this.panel9.Controls.Add(this.labDiluentID);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(220, 48);
            this.panel9.TabIndex = 0;
            // 
            // labDiluentID
            // 
            this.labDiluentID.AutoSize = true;
            this.labDiluentID.Location = new System.Drawing.Point(6, 6);
            this.labDiluentID.Name = "labDiluentID";
            this.labDiluentID.TabIndex = 0;
            this.labDiluentID.Text = "Diluent marker lot:";
            // 
            // textDiluentID
            // 
            this.textDiluentID.Location = new System.Drawing.Point(6, 22);
            this.textDiluentID.Name = "textDiluentID";
            this.textDiluentID.Size = new System.Drawing.Size(206, 20);
            this.textDiluentID.TabIndex = 1;
            this.textDiluentID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDiluentID_KeyPress);
            // 
            // gBoxMethods
            // 
            this.gBoxMethods.Controls.Add(this.linkRunCond);
            this.gBoxMethods.Controls.Add(this.linkCondMethod);
            this.gBoxMethods.Controls.Add(this.linkEditSep1);
            this.gBoxMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBoxMethods.Location = new System.Drawing.Point(0, 48);
            this.gBoxMethods.Name = "gBoxMethods";
            this.gBoxMethods.Size = new System.Drawing.Size(220, 100);
            this.gBoxMethods.TabIndex = 1;
            this.gBoxMethods.TabStop = false;
            this.gBoxMethods.Text = "Methods";
            // 
            // linkEditSep1
            // 
            this.linkEditSep1.AutoSize = true;
            this.linkEditSep1.Location = new System.Drawing.Point(10, 22);
            this.linkEditSep1.Name = "linkEditSep1";
            this.linkEditSep1.TabIndex = 0;
            this.linkEditSep1.TabStop = true;
            this.linkEditSep1.Text = "Edit separation method";
            this.linkEditSep1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEditSep1_LinkClicked);
            // 
            // linkCondMethod
            // 
            this.linkCondMethod.AutoSize = true;
            this.linkCondMethod.Location = new System.Drawing.Point(10, 46);
            this.linkCondMethod.Name = "linkCondMethod";
            this.linkCondMethod.TabIndex = 1;
            this.linkCondMethod.TabStop = true;
            this.linkCondMethod.Text = "Edit conditioning method";
            this.linkCondMethod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCondMethod_LinkClicked);
            // 
            // linkRunCond
            // 
            this.linkRunCond.AutoSize = true;
            this.linkRunCond.Location = new System.Drawing.Point(10, 70);
            this.linkRunCond.Name = "linkRunCond";
            this.linkRunCond.TabIndex = 2;
            this.linkRunCond.TabStop = true;
            this.linkRunCond.Text = "Run conditioning";
            this.linkRunCond.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRunCond_LinkClicked);
            // 
            // GBoxLevels
            // 
            this.GBoxLevels.Controls.Add(this.labWaste1);
            this.GBoxLevels.Controls.Add(this.labGel2);
            this.GBoxLevels.Controls.Add(this.labGel1);
            this.GBoxLevels.Controls.Add(this.labCond);
            this.GBoxLevels.Controls.Add(this.tankWaste);
            this.GBoxLevels.Controls.Add(this.tankGel2);
            this.GBoxLevels.Controls.Add(this.tankGel1);
            this.GBoxLevels.Controls.Add(this.tankCond);
            this.GBoxLevels.Dock = System.Windows.Forms.DockStyle.Top;
            this.GBoxLevels.Location = new System.Drawing.Point(0, 148);
            this.GBoxLevels.Name = "GBoxLevels";
            this.GBoxLevels.Size = new System.Drawing.Size(220, 240);
            this.GBoxLevels.TabIndex = 2;
            this.GBoxLevels.TabStop = false;
            this.GBoxLevels.Text = "Solution levels";
            // 
            // tankCond
            // 
            this.tankCond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tankCond.Caption = "Cond";
            this.tankCond.Location = new System.Drawing.Point(8, 18);
            this.tankCond.Name = "tankCond";
            this.tankCond.Size = new System.Drawing.Size(48, 196);
            this.tankCond.TabIndex = 0;
            // 
            // labCond
            // 
            this.labCond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labCond.Location = new System.Drawing.Point(8, 218);
            this.labCond.Name = "labCond";
            this.labCond.Size = new System.Drawing.Size(48, 16);
            this.labCond.TabIndex = 4;
            this.labCond.Text = "0 mL";
            this.labCond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tankGel1
            // 
            this.tankGel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tankGel1.Caption = "Gel 1";
            this.tankGel1.Location = new System.Drawing.Point(60, 18);
            this.tankGel1.Name = "tankGel1";
            this.tankGel1.Size = new System.Drawing.Size(48, 196);
            this.tankGel1.TabIndex = 1;
            // 
            // labGel1
            // 
            this.labGel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labGel1.Location = new System.Drawing.Point(60, 218);
            this.labGel1.Name = "labGel1";
            this.labGel1.Size = new System.Drawing.Size(48, 16);
            this.labGel1.TabIndex = 5;
            this.labGel1.Text = "0 mL";
            this.labGel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tankGel2
            // 
            this.tankGel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tankGel2.Caption = "Gel 2";
            this.tankGel2.Location = new System.Drawing.Point(112, 18);
            this.tankGel2.Name = "tankGel2";
            this.tankGel2.Size = new System.Drawing.Size(48, 196);
            this.tankGel2.TabIndex = 2;
            // 
            // labGel2
            // 
            this.labGel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labGel2.Location = new System.Drawing.Point(112, 218);
            this.labGel2.Name = "labGel2";
            this.labGel2.Size = new System.Drawing.Size(48, 16);
            this.labGel2.TabIndex = 6;
            this.labGel2.Text = "0 mL";
            this.labGel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tankWaste
            // 
            this.tankWaste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tankWaste.Caption = "Waste";
            this.tankWaste.Location = new System.Drawing.Point(164, 18);
            this.tankWaste.Name = "tankWaste";
            this.tankWaste.Size = new System.Drawing.Size(48, 196);
            this.tankWaste.TabIndex = 3;
            // 
            // labWaste1
            // 
            this.labWaste1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labWaste1.Location = new System.Drawing.Point(164, 218);
            this.labWaste1.Name = "labWaste1";
            this.labWaste1.Size = new System.Drawing.Size(48, 16);
            this.labWaste1.TabIndex = 7;
            this.labWaste1.Text = "0 mL";
            this.labWaste1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSamples);
            this.tabControl1.Controls.Add(this.tabPageRun);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(330, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(390, 649);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPageSamples
            // 
            this.tabPageSamples.Controls.Add(this.dataGridSamples);
            this.tabPageSamples.Controls.Add(this.vScrollBar1);
            this.tabPageSamples.Controls.Add(this.panelLinks);
            this.tabPageSamples.Controls.Add(this.ctrlSelectSample1);
            this.tabPageSamples.Location = new System.Drawing.Point(4, 22);
            this.tabPageSamples.Name = "tabPageSamples";
            this.tabPageSamples.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSamples.Size = new System.Drawing.Size(466, 623);
            this.tabPageSamples.TabIndex = 0;
            this.tabPageSamples.Text = "Samples";
            this.tabPageSamples.UseVisualStyleBackColor = true;
            // 
            // ctrlSelectSample1
            // 
            this.ctrlSelectSample1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSelectSample1.Location = new System.Drawing.Point(3, 3);
            this.ctrlSelectSample1.Name = "ctrlSelectSample1";
            this.ctrlSelectSample1.Size = new System.Drawing.Size(460, 280);
            this.ctrlSelectSample1.TabIndex = 0;
            this.ctrlSelectSample1.SampleSelected += new System.EventHandler(this.ctrlSelectSample1_SampleSelected);
            this.ctrlSelectSample1.TraySelected += new System.EventHandler(this.ctrlSelectSample1_TraySelected);
            this.ctrlSelectSample1.TrayVialSelected += new System.EventHandler(this.ctrlSelectSample1_TrayVialSelected);
            this.ctrlSelectSample1.ClearedSelection += new System.EventHandler(this.ctrlSelectSample1_ClearedSelection);
            this.ctrlSelectSample1.TrayNameExited += new System.EventHandler(this.ctrlSelectSample1_TrayNameExited);
            this.ctrlSelectSample1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.ctrlSelectSample1_PropertyChanged);
            // 
            // panelLinks
            // 
            this.panelLinks.Controls.Add(this.linkEditSep2);
            this.panelLinks.Controls.Add(this.linkRunTray);
            this.panelLinks.Controls.Add(this.linkRunRow);
            this.panelLinks.Controls.Add(this.linkResetTray);
            this.panelLinks.Controls.Add(this.linkResetSampData);
            this.panelLinks.Controls.Add(this.linkLSaveTray);
            this.panelLinks.Controls.Add(this.linkSaveData);
            this.panelLinks.Controls.Add(this.linkLoadData);
            this.panelLinks.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLinks.Location = new System.Drawing.Point(3, 283);
            this.panelLinks.Name = "panelLinks";
            this.panelLinks.Size = new System.Drawing.Size(460, 44);
            this.panelLinks.TabIndex = 1;
            // 
            // linkLoadData
            // 
            this.linkLoadData.AutoSize = true;
            this.linkLoadData.Location = new System.Drawing.Point(4, 4);
            this.linkLoadData.Name = "linkLoadData";
            this.linkLoadData.TabIndex = 0;
            this.linkLoadData.TabStop = true;
            this.linkLoadData.Text = "Load...";
            this.linkLoadData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLoadData_LinkClicked);
            // 
            // linkSaveData
            // 
            this.linkSaveData.AutoSize = true;
            this.linkSaveData.Location = new System.Drawing.Point(60, 4);
            this.linkSaveData.Name = "linkSaveData";
            this.linkSaveData.TabIndex = 1;
            this.linkSaveData.TabStop = true;
            this.linkSaveData.Text = "Save...";
            this.linkSaveData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSaveData_LinkClicked);
            // 
            // linkLSaveTray
            // 
            this.linkLSaveTray.AutoSize = true;
            this.linkLSaveTray.Location = new System.Drawing.Point(116, 4);
            this.linkLSaveTray.Name = "linkLSaveTray";
            this.linkLSaveTray.TabIndex = 2;
            this.linkLSaveTray.TabStop = true;
            this.linkLSaveTray.Text = "Save tray...";
            this.linkLSaveTray.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLSaveTray_LinkClicked);
            // 
            // linkResetSampData
            // 
            this.linkResetSampData.AutoSize = true;
            this.linkResetSampData.Location = new System.Drawing.Point(196, 4);
            this.linkResetSampData.Name = "linkResetSampData";
            this.linkResetSampData.TabIndex = 3;
            this.linkResetSampData.TabStop = true;
            this.linkResetSampData.Text = "Reset row";
            this.linkResetSampData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkResetSampData_LinkClicked);
            // 
            // linkResetTray
            // 
            this.linkResetTray.AutoSize = true;
            this.linkResetTray.Location = new System.Drawing.Point(266, 4);
            this.linkResetTray.Name = "linkResetTray";
            this.linkResetTray.TabIndex = 4;
            this.linkResetTray.TabStop = true;
            this.linkResetTray.Text = "Reset tray";
            this.linkResetTray.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkResetTray_LinkClicked);
            // 
            // linkRunRow
            // 
            this.linkRunRow.AutoSize = true;
            this.linkRunRow.Location = new System.Drawing.Point(4, 24);
            this.linkRunRow.Name = "linkRunRow";
            this.linkRunRow.TabIndex = 5;
            this.linkRunRow.TabStop = true;
            this.linkRunRow.Text = "Run row";
            this.linkRunRow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRunRow_LinkClicked);
            // 
            // linkRunTray
            // 
            this.linkRunTray.AutoSize = true;
            this.linkRunTray.Location = new System.Drawing.Point(60, 24);
            this.linkRunTray.Name = "linkRunTray";
            this.linkRunTray.TabIndex = 6;
            this.linkRunTray.TabStop = true;
            this.linkRunTray.Text = "Run tray";
            this.linkRunTray.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkRunTrayLinkClicked);
            // 
            // linkEditSep2
            // 
            this.linkEditSep2.AutoSize = true;
            this.linkEditSep2.Location = new System.Drawing.Point(116, 24);
            this.linkEditSep2.Name = "linkEditSep2";
            this.linkEditSep2.TabIndex = 7;
            this.linkEditSep2.TabStop = true;
            this.linkEditSep2.Text = "Edit separation method";
            this.linkEditSep2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEditSep2_LinkClicked);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(446, 327);
            this.vScrollBar1.Maximum = 96;
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 293);
            this.vScrollBar1.TabIndex = 3;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // dataGridSamples
            // 
            this.dataGridSamples.AllowUserToAddRows = false;
            this.dataGridSamples.AllowUserToDeleteRows = false;
            this.dataGridSamples.AllowUserToResizeRows = false;
            this.dataGridSamples.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridSamples.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWell,
            this.colCapillary,
            this.colSampleID});
            this.dataGridSamples.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridSamples.Location = new System.Drawing.Point(3, 327);
            this.dataGridSamples.Name = "dataGridSamples";
            this.dataGridSamples.RowHeadersVisible = false;
            this.dataGridSamples.Size = new System.Drawing.Size(443, 293);
            this.dataGridSamples.TabIndex = 2;
            this.dataGridSamples.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._dataGridView_CellBeginEdit);
            this.dataGridSamples.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEndEdit);
            this.dataGridSamples.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseDown);
            this.dataGridSamples.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridSamples_KeyDown);
            // 
            // colWell
            // 
            this.colWell.FillWeight = 20F;
            this.colWell.HeaderText = "Well";
            this.colWell.Name = "colWell";
            this.colWell.ReadOnly = true;
            this.colWell.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCapillary
            // 
            this.colCapillary.FillWeight = 20F;
            this.colCapillary.HeaderText = "Capillary";
            this.colCapillary.Name = "colCapillary";
            this.colCapillary.ReadOnly = true;
            this.colCapillary.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSampleID
            // 
            this.colSampleID.FillWeight = 60F;
            this.colSampleID.HeaderText = "Sample ID";
            this.colSampleID.Name = "colSampleID";
            this.colSampleID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPageRun
            // 
            this.tabPageRun.Controls.Add(this.ctrlRunMethod1);
            this.tabPageRun.Location = new System.Drawing.Point(4, 22);
            this.tabPageRun.Name = "tabPageRun";
            this.tabPageRun.Size = new System.Drawing.Size(466, 623);
            this.tabPageRun.TabIndex = 1;
            this.tabPageRun.Text = "Run";
            this.tabPageRun.UseVisualStyleBackColor = true;
            // 
            // ctrlRunMethod1
            // 
            this.ctrlRunMethod1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRunMethod1.Location = new System.Drawing.Point(0, 0);
            this.ctrlRunMethod1.Name = "ctrlRunMethod1";
            this.ctrlRunMethod1.Size = new System.Drawing.Size(466, 623);
            this.ctrlRunMethod1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            // 
            // saveFileDialog1
            // 
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 1000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // timerChecks
            // 
            this.timerChecks.Enabled = true;
            this.timerChecks.Interval = 5000;
            this.timerChecks.Tick += new System.EventHandler(this.timerChecks_Tick);
            // 
            // timerIdle
            // 
            this.timerIdle.Interval = 1000;
            this.timerIdle.Tick += new System.EventHandler(this.timerIdle_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1170, 720);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panelQueue);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSamples)).EndInit();
            this.tabPageRun.ResumeLayout(false);
            this.panelLinks.ResumeLayout(false);
            this.panelLinks.PerformLayout();
            this.tabPageSamples.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.GBoxLevels.ResumeLayout(false);
            this.GBoxLevels.PerformLayout();
            this.gBoxMethods.ResumeLayout(false);
            this.gBoxMethods.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panelQueue.ResumeLayout(false);
            this.panelQueue.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resultsReportSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem userMaintenanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator2;
        private System.Windows.Forms.ToolStripMenuItem archivePurgeDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem errorReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem capillaryAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hardwareIOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem methodEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purgeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cleanResVentValveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solutionLevelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolsSeparator1;
        private System.Windows.Forms.ToolStripMenuItem resultsDashboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDemoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usersManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutorialVideosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator helpSeparator1;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnBuffer;
        private System.Windows.Forms.ToolStripButton btnHome;
        private System.Windows.Forms.ToolStripButton btnStow;
        private System.Windows.Forms.ToolStripSeparator toolSeparator1;
        private System.Windows.Forms.ToolStripButton btnConvertToDB3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabelVoltage;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabelCurrent;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabelPressure;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabelInterlock;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabelStage;
        private System.Windows.Forms.ToolStripStatusLabel labLED;
        private System.Windows.Forms.ToolStripStatusLabel labVent;
        private System.Windows.Forms.ToolStripStatusLabel labWaste;
        private System.Windows.Forms.ToolStripStatusLabel labCapArrayRunCount;
        private System.Windows.Forms.ToolStripStatusLabel labGeneral;
        private System.Windows.Forms.Panel panelQueue;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel labQueue;
        private System.Windows.Forms.ToolStripButton btnRun;
        private System.Windows.Forms.ToolStripButton btnPause;
        private System.Windows.Forms.ToolStripButton btnClearQueue;
        private System.Windows.Forms.ToolStripDropDownButton btnInsert;
        private System.Windows.Forms.ToolStripMenuItem insertPauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertPrimeToolStripMenuItem;
        private System.Windows.Forms.Label labMethodError;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label labDiluentID;
        private System.Windows.Forms.TextBox textDiluentID;
        private System.Windows.Forms.GroupBox gBoxMethods;
        private System.Windows.Forms.LinkLabel linkEditSep1;
        private System.Windows.Forms.LinkLabel linkCondMethod;
        private System.Windows.Forms.LinkLabel linkRunCond;
        private System.Windows.Forms.GroupBox GBoxLevels;
        private NationalInstruments.UI.WindowsForms.Tank tankCond;
        private System.Windows.Forms.Label labCond;
        private NationalInstruments.UI.WindowsForms.Tank tankGel1;
        private System.Windows.Forms.Label labGel1;
        private NationalInstruments.UI.WindowsForms.Tank tankGel2;
        private System.Windows.Forms.Label labGel2;
        private NationalInstruments.UI.WindowsForms.Tank tankWaste;
        private System.Windows.Forms.Label labWaste1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSamples;
        private IxtaLin.CtrlSelectSample3 ctrlSelectSample1;
        private System.Windows.Forms.Panel panelLinks;
        private System.Windows.Forms.LinkLabel linkLoadData;
        private System.Windows.Forms.LinkLabel linkSaveData;
        private System.Windows.Forms.LinkLabel linkLSaveTray;
        private System.Windows.Forms.LinkLabel linkResetSampData;
        private System.Windows.Forms.LinkLabel linkResetTray;
        private System.Windows.Forms.LinkLabel linkRunRow;
        private System.Windows.Forms.LinkLabel linkRunTray;
        private System.Windows.Forms.LinkLabel linkEditSep2;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.DataGridView dataGridSamples;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWell;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCapillary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSampleID;
        private System.Windows.Forms.TabPage tabPageRun;
        private IxtaLin.FS10K_Controls.ctrlRunMethod ctrlRunMethod1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Timer timerChecks;
        private System.Windows.Forms.Timer timerIdle;
    }
}
