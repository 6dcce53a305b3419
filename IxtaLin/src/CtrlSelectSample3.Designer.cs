namespace IxtaLin
{
    partial class CtrlSelectSample3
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabTrays = new System.Windows.Forms.TabControl();
            this.panelName = new System.Windows.Forms.Panel();
            this.btnTrayVial = new System.Windows.Forms.Button();
            this.textTrayName = new System.Windows.Forms.TextBox();
            this.labTrayName = new System.Windows.Forms.Label();
            this.picWells = new System.Windows.Forms.PictureBox();
            this.menuPrefs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sepColors = new System.Windows.Forms.ToolStripSeparator();
            this.menuTrayColor = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panelName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWells)).BeginInit();
            this.menuPrefs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTrays
            // 
            this.tabTrays.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTrays.Location = new System.Drawing.Point(0, 0);
            this.tabTrays.Name = "tabTrays";
            this.tabTrays.SelectedIndex = 0;
            this.tabTrays.Size = new System.Drawing.Size(420, 24);
            this.tabTrays.TabIndex = 0;
            this.tabTrays.TabPages.Add("Tray 1");
            this.tabTrays.TabPages.Add("Tray 2");
            this.tabTrays.TabPages.Add("Tray 3");
            this.tabTrays.SelectedIndexChanged += new System.EventHandler(this.tabTrays_SelectedIndexChanged);
            // 
            // panelName
            // 
            this.panelName.Controls.Add(this.btnTrayVial);
            this.panelName.Controls.Add(this.textTrayName);
            this.panelName.Controls.Add(this.labTrayName);
            this.panelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelName.Location = new System.Drawing.Point(0, 24);
            this.panelName.Name = "panelName";
            this.panelName.Size = new System.Drawing.Size(420, 28);
            this.panelName.TabIndex = 1;
            // 
            // btnTrayVial
            // 
            this.btnTrayVial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrayVial.Location = new System.Drawing.Point(340, 2);
            this.btnTrayVial.Name = "btnTrayVial";
            this.btnTrayVial.Size = new System.Drawing.Size(76, 23);
            this.btnTrayVial.TabIndex = 2;
            this.btnTrayVial.Text = "Whole tray";
            this.btnTrayVial.UseVisualStyleBackColor = true;
            this.btnTrayVial.Click += new System.EventHandler(this.btnTrayVial_Click);
            // 
            // textTrayName
            // 
            this.textTrayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textTrayName.Location = new System.Drawing.Point(72, 4);
            this.textTrayName.Name = "textTrayName";
            this.textTrayName.Size = new System.Drawing.Size(262, 20);
            this.textTrayName.TabIndex = 1;
            this.textTrayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTrayName_KeyPress);
            this.textTrayName.Leave += new System.EventHandler(this.textTrayName_Leave);
            // 
            // labTrayName
            // 
            this.labTrayName.AutoSize = true;
            this.labTrayName.Location = new System.Drawing.Point(3, 7);
            this.labTrayName.Name = "labTrayName";
            this.labTrayName.Size = new System.Drawing.Size(62, 13);
            this.labTrayName.TabIndex = 0;
            this.labTrayName.Text = "Tray name:";
            // 
            // picWells
            // 
            this.picWells.BackColor = System.Drawing.Color.White;
            this.picWells.ContextMenuStrip = this.menuPrefs;
            this.picWells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picWells.Location = new System.Drawing.Point(0, 52);
            this.picWells.Name = "picWells";
            this.picWells.Size = new System.Drawing.Size(420, 208);
            this.picWells.TabIndex = 2;
            this.picWells.TabStop = false;
            this.picWells.Paint += new System.Windows.Forms.PaintEventHandler(this.picWells_Paint);
            this.picWells.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picWells_MouseDown);
            this.picWells.Resize += new System.EventHandler(this.picWells_Resize);
            // 
            // menuPrefs
            // 
            this.menuPrefs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sepColors,
            this.menuTrayColor});
            this.menuPrefs.Name = "menuPrefs";
            this.menuPrefs.Size = new System.Drawing.Size(181, 32);
            // 
            // sepColors
            // 
            this.sepColors.Name = "sepColors";
            this.sepColors.Size = new System.Drawing.Size(177, 6);
            // 
            // menuTrayColor
            // 
            this.menuTrayColor.Name = "menuTrayColor";
            this.menuTrayColor.Size = new System.Drawing.Size(180, 22);
            this.menuTrayColor.Text = "Tray colour...";
            this.menuTrayColor.Click += new System.EventHandler(this.menuTrayColor_Click);
            // 
            // CtrlSelectSample3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picWells);
            this.Controls.Add(this.panelName);
            this.Controls.Add(this.tabTrays);
            this.Name = "CtrlSelectSample3";
            this.Size = new System.Drawing.Size(420, 260);
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWells)).EndInit();
            this.menuPrefs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabTrays;
        private System.Windows.Forms.Panel panelName;
        public System.Windows.Forms.Button btnTrayVial;
        private System.Windows.Forms.TextBox textTrayName;
        private System.Windows.Forms.Label labTrayName;
        private System.Windows.Forms.PictureBox picWells;
        private System.Windows.Forms.ContextMenuStrip menuPrefs;
        private System.Windows.Forms.ToolStripSeparator sepColors;
        private System.Windows.Forms.ToolStripMenuItem menuTrayColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
