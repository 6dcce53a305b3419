namespace ClassLib_AutoDataProcessing
{
    partial class FormReportSettings2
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelReportOptions = new System.Windows.Forms.Panel();
            this.checkEnableReporting = new System.Windows.Forms.CheckBox();
            this.labelOptions = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkPDF = new System.Windows.Forms.CheckBox();
            this.panelPeakTable = new System.Windows.Forms.Panel();
            this.radioNoPeak = new System.Windows.Forms.RadioButton();
            this.radioAlternatePeak = new System.Windows.Forms.RadioButton();
            this.radioStandardPeak = new System.Windows.Forms.RadioButton();
            this.panelFlagTable = new System.Windows.Forms.Panel();
            this.radioNoFlag = new System.Windows.Forms.RadioButton();
            this.radioAlternateFlag = new System.Windows.Forms.RadioButton();
            this.radioStandardFlag = new System.Windows.Forms.RadioButton();
            this.checkSmearTable = new System.Windows.Forms.CheckBox();
            this.checkTalveviodFlag = new System.Windows.Forms.CheckBox();
            this.checkQualityTable = new System.Windows.Forms.CheckBox();
            this.checkElectropherograms = new System.Windows.Forms.CheckBox();
            this.panelPlugins = new System.Windows.Forms.Panel();
            this.checkedListPlugins = new System.Windows.Forms.CheckedListBox();
            this.labelPlugins = new System.Windows.Forms.Label();
            this.panelExportPath = new System.Windows.Forms.Panel();
            this.btnBrowseRootPath = new System.Windows.Forms.Button();
            this.labelOutputPath = new System.Windows.Forms.Label();
            this.textExportPath = new System.Windows.Forms.TextBox();
            this.panelOkCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelReportOptions.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panelPeakTable.SuspendLayout();
            this.panelFlagTable.SuspendLayout();
            this.panelPlugins.SuspendLayout();
            this.panelExportPath.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panelReportOptions);
            this.flowLayoutPanel1.Controls.Add(this.panelPlugins);
            this.flowLayoutPanel1.Controls.Add(this.panelExportPath);
            this.flowLayoutPanel1.Controls.Add(this.panelOkCancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(464, 426);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panelReportOptions
            // 
            this.panelReportOptions.Controls.Add(this.checkEnableReporting);
            this.panelReportOptions.Controls.Add(this.labelOptions);
            this.panelReportOptions.Controls.Add(this.flowLayoutPanel2);
            this.panelReportOptions.Location = new System.Drawing.Point(0, 10);
            this.panelReportOptions.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panelReportOptions.Name = "panelReportOptions";
            this.panelReportOptions.Size = new System.Drawing.Size(457, 223);
            this.panelReportOptions.TabIndex = 67;
            // 
            // checkEnableReporting
            // 
            this.checkEnableReporting.AutoSize = true;
            this.checkEnableReporting.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.checkEnableReporting.Location = new System.Drawing.Point(11, 3);
            this.checkEnableReporting.Name = "checkEnableReporting";
            this.checkEnableReporting.Size = new System.Drawing.Size(173, 17);
            this.checkEnableReporting.TabIndex = 64;
            this.checkEnableReporting.Text = "Enable Automatic Reporting";
            this.checkEnableReporting.UseVisualStyleBackColor = true;
            this.checkEnableReporting.CheckedChanged += new System.EventHandler(this.checkEnableReporting_CheckedChanged);
            // 
            // labelOptions
            // 
            this.labelOptions.AutoSize = true;
            this.labelOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelOptions.Location = new System.Drawing.Point(10, 26);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Size = new System.Drawing.Size(103, 13);
            this.labelOptions.TabIndex = 63;
            this.labelOptions.Text = "Reporting Options";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel2.Controls.Add(this.checkPDF);
            this.flowLayoutPanel2.Controls.Add(this.panelPeakTable);
            this.flowLayoutPanel2.Controls.Add(this.panelFlagTable);
            this.flowLayoutPanel2.Controls.Add(this.checkSmearTable);
            this.flowLayoutPanel2.Controls.Add(this.checkTalveviodFlag);
            this.flowLayoutPanel2.Controls.Add(this.checkQualityTable);
            this.flowLayoutPanel2.Controls.Add(this.checkElectropherograms);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(13, 43);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(433, 177);
            this.flowLayoutPanel2.TabIndex = 62;
            // 
            // checkPDF
            // 
            this.checkPDF.AutoSize = true;
            this.checkPDF.Location = new System.Drawing.Point(3, 3);
            this.checkPDF.Name = "checkPDF";
            this.checkPDF.Size = new System.Drawing.Size(46, 17);
            this.checkPDF.TabIndex = 2;
            this.checkPDF.Text = "PDF";
            this.checkPDF.UseVisualStyleBackColor = true;
            // 
            // panelPeakTable
            // 
            this.panelPeakTable.Controls.Add(this.radioNoPeak);
            this.panelPeakTable.Controls.Add(this.radioAlternatePeak);
            this.panelPeakTable.Controls.Add(this.radioStandardPeak);
            this.panelPeakTable.Location = new System.Drawing.Point(0, 26);
            this.panelPeakTable.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panelPeakTable.Name = "panelPeakTable";
            this.panelPeakTable.Size = new System.Drawing.Size(429, 24);
            this.panelPeakTable.TabIndex = 2;
            // 
            // radioNoPeak
            // 
            this.radioNoPeak.AutoSize = true;
            this.radioNoPeak.Location = new System.Drawing.Point(316, 3);
            this.radioNoPeak.Name = "radioNoPeak";
            this.radioNoPeak.Size = new System.Drawing.Size(97, 17);
            this.radioNoPeak.TabIndex = 5;
            this.radioNoPeak.TabStop = true;
            this.radioNoPeak.Text = "No Peak Table";
            this.radioNoPeak.UseVisualStyleBackColor = true;
            // 
            // radioAlternatePeak
            // 
            this.radioAlternatePeak.AutoSize = true;
            this.radioAlternatePeak.Location = new System.Drawing.Point(159, 3);
            this.radioAlternatePeak.Name = "radioAlternatePeak";
            this.radioAlternatePeak.Size = new System.Drawing.Size(129, 17);
            this.radioAlternatePeak.TabIndex = 4;
            this.radioAlternatePeak.TabStop = true;
            this.radioAlternatePeak.Text = "Alternate Peak Table";
            this.radioAlternatePeak.UseVisualStyleBackColor = true;
            // 
            // radioStandardPeak
            // 
            this.radioStandardPeak.AutoSize = true;
            this.radioStandardPeak.Location = new System.Drawing.Point(4, 4);
            this.radioStandardPeak.Name = "radioStandardPeak";
            this.radioStandardPeak.Size = new System.Drawing.Size(129, 17);
            this.radioStandardPeak.TabIndex = 3;
            this.radioStandardPeak.TabStop = true;
            this.radioStandardPeak.Text = "Standard Peak Table";
            this.radioStandardPeak.UseVisualStyleBackColor = true;
            // 
            // panelFlagTable
            // 
            this.panelFlagTable.Controls.Add(this.radioNoFlag);
            this.panelFlagTable.Controls.Add(this.radioAlternateFlag);
            this.panelFlagTable.Controls.Add(this.radioStandardFlag);
            this.panelFlagTable.Location = new System.Drawing.Point(0, 56);
            this.panelFlagTable.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panelFlagTable.Name = "panelFlagTable";
            this.panelFlagTable.Size = new System.Drawing.Size(429, 24);
            this.panelFlagTable.TabIndex = 6;
            // 
            // radioNoFlag
            // 
            this.radioNoFlag.AutoSize = true;
            this.radioNoFlag.Location = new System.Drawing.Point(316, 3);
            this.radioNoFlag.Name = "radioNoFlag";
            this.radioNoFlag.Size = new System.Drawing.Size(95, 17);
            this.radioNoFlag.TabIndex = 9;
            this.radioNoFlag.TabStop = true;
            this.radioNoFlag.Text = "No Flag Table";
            this.radioNoFlag.UseVisualStyleBackColor = true;
            // 
            // radioAlternateFlag
            // 
            this.radioAlternateFlag.AutoSize = true;
            this.radioAlternateFlag.Location = new System.Drawing.Point(159, 3);
            this.radioAlternateFlag.Name = "radioAlternateFlag";
            this.radioAlternateFlag.Size = new System.Drawing.Size(127, 17);
            this.radioAlternateFlag.TabIndex = 8;
            this.radioAlternateFlag.TabStop = true;
            this.radioAlternateFlag.Text = "Alternate Flag Table";
            this.radioAlternateFlag.UseVisualStyleBackColor = true;
            // 
            // radioStandardFlag
            // 
            this.radioStandardFlag.AutoSize = true;
            this.radioStandardFlag.Location = new System.Drawing.Point(4, 4);
            this.radioStandardFlag.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.radioStandardFlag.Name = "radioStandardFlag";
            this.radioStandardFlag.Size = new System.Drawing.Size(127, 17);
            this.radioStandardFlag.TabIndex = 7;
            this.radioStandardFlag.TabStop = true;
            this.radioStandardFlag.Text = "Standard Flag Table";
            this.radioStandardFlag.UseVisualStyleBackColor = true;
            // 
            // checkSmearTable
            // 
            this.checkSmearTable.AutoSize = true;
            this.checkSmearTable.Location = new System.Drawing.Point(3, 86);
            this.checkSmearTable.Name = "checkSmearTable";
            this.checkSmearTable.Size = new System.Drawing.Size(87, 17);
            this.checkSmearTable.TabIndex = 10;
            this.checkSmearTable.Text = "Smear Table";
            this.checkSmearTable.UseVisualStyleBackColor = true;
            // 
            // checkTalveviodFlag
            // 
            this.checkTalveviodFlag.AutoSize = true;
            this.checkTalveviodFlag.Location = new System.Drawing.Point(3, 109);
            this.checkTalveviodFlag.Name = "checkTalveviodFlag";
            this.checkTalveviodFlag.Size = new System.Drawing.Size(131, 17);
            this.checkTalveviodFlag.TabIndex = 11;
            this.checkTalveviodFlag.Text = "Talveviod Flag Table";
            this.checkTalveviodFlag.UseVisualStyleBackColor = true;
            // 
            // checkQualityTable
            // 
            this.checkQualityTable.AutoSize = true;
            this.checkQualityTable.Location = new System.Drawing.Point(3, 132);
            this.checkQualityTable.Name = "checkQualityTable";
            this.checkQualityTable.Size = new System.Drawing.Size(93, 17);
            this.checkQualityTable.TabIndex = 12;
            this.checkQualityTable.Text = "Quality Table";
            this.checkQualityTable.UseVisualStyleBackColor = true;
            // 
            // checkElectropherograms
            // 
            this.checkElectropherograms.AutoSize = true;
            this.checkElectropherograms.Location = new System.Drawing.Point(3, 155);
            this.checkElectropherograms.Name = "checkElectropherograms";
            this.checkElectropherograms.Size = new System.Drawing.Size(123, 17);
            this.checkElectropherograms.TabIndex = 13;
            this.checkElectropherograms.Text = "Electropherograms";
            this.checkElectropherograms.UseVisualStyleBackColor = true;
            // 
            // panelPlugins
            // 
            this.panelPlugins.Controls.Add(this.checkedListPlugins);
            this.panelPlugins.Controls.Add(this.labelPlugins);
            this.panelPlugins.Location = new System.Drawing.Point(0, 233);
            this.panelPlugins.Margin = new System.Windows.Forms.Padding(0);
            this.panelPlugins.Name = "panelPlugins";
            this.panelPlugins.Size = new System.Drawing.Size(457, 100);
            this.panelPlugins.TabIndex = 66;
            // 
            // checkedListPlugins
            // 
            this.checkedListPlugins.CheckOnClick = true;
            this.checkedListPlugins.FormattingEnabled = true;
            this.checkedListPlugins.Location = new System.Drawing.Point(13, 23);
            this.checkedListPlugins.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.checkedListPlugins.Name = "checkedListPlugins";
            this.checkedListPlugins.Size = new System.Drawing.Size(433, 72);
            this.checkedListPlugins.TabIndex = 64;
            // 
            // labelPlugins
            // 
            this.labelPlugins.AutoSize = true;
            this.labelPlugins.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelPlugins.Location = new System.Drawing.Point(11, 5);
            this.labelPlugins.Margin = new System.Windows.Forms.Padding(0);
            this.labelPlugins.Name = "labelPlugins";
            this.labelPlugins.Size = new System.Drawing.Size(46, 13);
            this.labelPlugins.TabIndex = 65;
            this.labelPlugins.Text = "Plugins";
            // 
            // panelExportPath
            // 
            this.panelExportPath.Controls.Add(this.btnBrowseRootPath);
            this.panelExportPath.Controls.Add(this.labelOutputPath);
            this.panelExportPath.Controls.Add(this.textExportPath);
            this.panelExportPath.Location = new System.Drawing.Point(0, 333);
            this.panelExportPath.Margin = new System.Windows.Forms.Padding(0);
            this.panelExportPath.Name = "panelExportPath";
            this.panelExportPath.Size = new System.Drawing.Size(457, 45);
            this.panelExportPath.TabIndex = 68;
            // 
            // btnBrowseRootPath
            // 
            this.btnBrowseRootPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBrowseRootPath.Image = global::ClassLib_AutoDataProcessing.Properties.Resources.computer_browse;
            this.btnBrowseRootPath.Location = new System.Drawing.Point(423, 17);
            this.btnBrowseRootPath.Name = "btnBrowseRootPath";
            this.btnBrowseRootPath.Size = new System.Drawing.Size(24, 24);
            this.btnBrowseRootPath.TabIndex = 19;
            this.btnBrowseRootPath.UseVisualStyleBackColor = true;
            this.btnBrowseRootPath.Click += new System.EventHandler(this.btnBrowseRootPath_Click);
            // 
            // labelOutputPath
            // 
            this.labelOutputPath.AutoSize = true;
            this.labelOutputPath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelOutputPath.Location = new System.Drawing.Point(10, 3);
            this.labelOutputPath.Name = "labelOutputPath";
            this.labelOutputPath.Size = new System.Drawing.Size(109, 13);
            this.labelOutputPath.TabIndex = 17;
            this.labelOutputPath.Text = "Report Output Path";
            // 
            // textExportPath
            // 
            this.textExportPath.Location = new System.Drawing.Point(13, 19);
            this.textExportPath.Name = "textExportPath";
            this.textExportPath.Size = new System.Drawing.Size(404, 22);
            this.textExportPath.TabIndex = 18;
            // 
            // panelOkCancel
            // 
            this.panelOkCancel.Controls.Add(this.btnCancel);
            this.panelOkCancel.Controls.Add(this.btnOk);
            this.panelOkCancel.Location = new System.Drawing.Point(0, 378);
            this.panelOkCancel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelOkCancel.Name = "panelOkCancel";
            this.panelOkCancel.Size = new System.Drawing.Size(457, 30);
            this.panelOkCancel.TabIndex = 69;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(371, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(289, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormReportSettings2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(464, 426);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "FormReportSettings2";
            this.Text = "Automatic Reporting Settings";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelReportOptions.ResumeLayout(false);
            this.panelReportOptions.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panelPeakTable.ResumeLayout(false);
            this.panelPeakTable.PerformLayout();
            this.panelFlagTable.ResumeLayout(false);
            this.panelFlagTable.PerformLayout();
            this.panelPlugins.ResumeLayout(false);
            this.panelPlugins.PerformLayout();
            this.panelExportPath.ResumeLayout(false);
            this.panelExportPath.PerformLayout();
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelReportOptions;
        private System.Windows.Forms.CheckBox checkEnableReporting;
        private System.Windows.Forms.Label labelOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.CheckBox checkPDF;
        private System.Windows.Forms.Panel panelPeakTable;
        private System.Windows.Forms.RadioButton radioNoPeak;
        private System.Windows.Forms.RadioButton radioAlternatePeak;
        private System.Windows.Forms.RadioButton radioStandardPeak;
        private System.Windows.Forms.Panel panelFlagTable;
        private System.Windows.Forms.RadioButton radioNoFlag;
        private System.Windows.Forms.RadioButton radioAlternateFlag;
        private System.Windows.Forms.RadioButton radioStandardFlag;
        private System.Windows.Forms.CheckBox checkSmearTable;
        private System.Windows.Forms.CheckBox checkTalveviodFlag;
        private System.Windows.Forms.CheckBox checkQualityTable;
        private System.Windows.Forms.CheckBox checkElectropherograms;
        private System.Windows.Forms.Panel panelPlugins;
        private System.Windows.Forms.CheckedListBox checkedListPlugins;
        private System.Windows.Forms.Label labelPlugins;
        private System.Windows.Forms.Panel panelExportPath;
        private System.Windows.Forms.Button btnBrowseRootPath;
        private System.Windows.Forms.Label labelOutputPath;
        private System.Windows.Forms.TextBox textExportPath;
        private System.Windows.Forms.Panel panelOkCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
