namespace IxtaLin
{
    partial class FormUserConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labDataPath = new System.Windows.Forms.Label();
            this.textDataPath = new System.Windows.Forms.TextBox();
            this.btnBrowseData = new System.Windows.Forms.Button();
            this.checkCopy = new System.Windows.Forms.CheckBox();
            this.textCopyPath = new System.Windows.Forms.TextBox();
            this.btnBrowseCopy = new System.Windows.Forms.Button();
            this.checkTrayNamePrefix = new System.Windows.Forms.CheckBox();
            this.checkResetTray = new System.Windows.Forms.CheckBox();
            this.labStorage = new System.Windows.Forms.Label();
            this.comboTrayStorage = new System.Windows.Forms.ComboBox();
            this.labRow = new System.Windows.Forms.Label();
            this.comboRowStorage = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // labDataPath
            // 
            this.labDataPath.AutoSize = true;
            this.labDataPath.Location = new System.Drawing.Point(12, 15);
            this.labDataPath.Text = "Data path:";
            this.labDataPath.Name = "labDataPath";
            this.labDataPath.TabIndex = 0;
            // 
            // textDataPath
            // 
            this.textDataPath.Location = new System.Drawing.Point(130, 12);
            this.textDataPath.Size = new System.Drawing.Size(290, 20);
            this.textDataPath.Name = "textDataPath";
            this.textDataPath.TabIndex = 1;
            // 
            // btnBrowseData
            // 
            this.btnBrowseData.Location = new System.Drawing.Point(426, 10);
            this.btnBrowseData.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseData.Text = "...";
            this.btnBrowseData.UseVisualStyleBackColor = true;
            this.btnBrowseData.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowseData.Name = "btnBrowseData";
            this.btnBrowseData.TabIndex = 2;
            // 
            // checkCopy
            // 
            this.checkCopy.AutoSize = true;
            this.checkCopy.Location = new System.Drawing.Point(12, 43);
            this.checkCopy.Text = "Copy results to:";
            this.checkCopy.UseVisualStyleBackColor = true;
            this.checkCopy.CheckedChanged += new System.EventHandler(this.checkCopy_CheckedChanged);
            this.checkCopy.Name = "checkCopy";
            this.checkCopy.TabIndex = 3;
            // 
            // textCopyPath
            // 
            this.textCopyPath.Location = new System.Drawing.Point(130, 41);
            this.textCopyPath.Size = new System.Drawing.Size(290, 20);
            this.textCopyPath.Name = "textCopyPath";
            this.textCopyPath.TabIndex = 4;
            // 
            // btnBrowseCopy
            // 
            this.btnBrowseCopy.Location = new System.Drawing.Point(426, 39);
            this.btnBrowseCopy.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseCopy.Text = "...";
            this.btnBrowseCopy.UseVisualStyleBackColor = true;
            this.btnBrowseCopy.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowseCopy.Name = "btnBrowseCopy";
            this.btnBrowseCopy.TabIndex = 5;
            // 
            // checkTrayNamePrefix
            // 
            this.checkTrayNamePrefix.AutoSize = true;
            this.checkTrayNamePrefix.Location = new System.Drawing.Point(12, 72);
            this.checkTrayNamePrefix.Text = "Set Tray Name to Folder Prefix";
            this.checkTrayNamePrefix.UseVisualStyleBackColor = true;
            this.checkTrayNamePrefix.Name = "checkTrayNamePrefix";
            this.checkTrayNamePrefix.TabIndex = 6;
            // 
            // checkResetTray
            // 
            this.checkResetTray.AutoSize = true;
            this.checkResetTray.Location = new System.Drawing.Point(12, 95);
            this.checkResetTray.Text = "Reset tray info when queuing";
            this.checkResetTray.UseVisualStyleBackColor = true;
            this.checkResetTray.Name = "checkResetTray";
            this.checkResetTray.TabIndex = 7;
            // 
            // labStorage
            // 
            this.labStorage.AutoSize = true;
            this.labStorage.Location = new System.Drawing.Point(12, 124);
            this.labStorage.Text = "Storage solution tray:";
            this.labStorage.Name = "labStorage";
            this.labStorage.TabIndex = 8;
            // 
            // comboTrayStorage
            // 
            this.comboTrayStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTrayStorage.Location = new System.Drawing.Point(130, 121);
            this.comboTrayStorage.Size = new System.Drawing.Size(120, 21);
            this.comboTrayStorage.Name = "comboTrayStorage";
            this.comboTrayStorage.TabIndex = 9;
            // 
            // labRow
            // 
            this.labRow.AutoSize = true;
            this.labRow.Location = new System.Drawing.Point(260, 124);
            this.labRow.Text = "Row:";
            this.labRow.Name = "labRow";
            this.labRow.TabIndex = 10;
            // 
            // comboRowStorage
            // 
            this.comboRowStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRowStorage.Location = new System.Drawing.Point(295, 121);
            this.comboRowStorage.Size = new System.Drawing.Size(50, 21);
            this.comboRowStorage.Name = "comboRowStorage";
            this.comboRowStorage.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 158);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 158);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 13;
            // 
            // FormUserConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(468, 193);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboRowStorage);
            this.Controls.Add(this.labRow);
            this.Controls.Add(this.comboTrayStorage);
            this.Controls.Add(this.labStorage);
            this.Controls.Add(this.checkResetTray);
            this.Controls.Add(this.checkTrayNamePrefix);
            this.Controls.Add(this.btnBrowseCopy);
            this.Controls.Add(this.textCopyPath);
            this.Controls.Add(this.checkCopy);
            this.Controls.Add(this.btnBrowseData);
            this.Controls.Add(this.textDataPath);
            this.Controls.Add(this.labDataPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labDataPath;
        private System.Windows.Forms.TextBox textDataPath;
        private System.Windows.Forms.Button btnBrowseData;
        private System.Windows.Forms.CheckBox checkCopy;
        private System.Windows.Forms.TextBox textCopyPath;
        private System.Windows.Forms.Button btnBrowseCopy;
        private System.Windows.Forms.CheckBox checkTrayNamePrefix;
        private System.Windows.Forms.CheckBox checkResetTray;
        private System.Windows.Forms.Label labStorage;
        private System.Windows.Forms.ComboBox comboTrayStorage;
        private System.Windows.Forms.Label labRow;
        private System.Windows.Forms.ComboBox comboRowStorage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
