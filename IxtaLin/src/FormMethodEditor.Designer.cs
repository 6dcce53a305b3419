namespace IxtaLin
{
	partial class FormMethodEditor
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMethodEditor));
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkVacInj = new System.Windows.Forms.LinkLabel();
			this.linkPump = new System.Windows.Forms.LinkLabel();
			this.linkSeparation = new System.Windows.Forms.LinkLabel();
			this.linkInjection = new System.Windows.Forms.LinkLabel();
			this.linkPrerun = new System.Windows.Forms.LinkLabel();
			this.linkStage = new System.Windows.Forms.LinkLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnOpen = new System.Windows.Forms.ToolStripButton();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.btnClear = new System.Windows.Forms.ToolStripButton();
			this.btnRun = new System.Windows.Forms.ToolStripButton();
			this.labMethodName = new System.Windows.Forms.ToolStripLabel();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.linkVacInj);
			this.panel1.Controls.Add(this.linkPump);
			this.panel1.Controls.Add(this.linkSeparation);
			this.panel1.Controls.Add(this.linkInjection);
			this.panel1.Controls.Add(this.linkPrerun);
			this.panel1.Controls.Add(this.linkStage);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(131, 417);
			this.panel1.TabIndex = 0;
			// 
			// linkVacInj
			// 
			this.linkVacInj.AutoSize = true;
			this.linkVacInj.Location = new System.Drawing.Point(3, 84);
			this.linkVacInj.Name = "linkVacInj";
			this.linkVacInj.Size = new System.Drawing.Size(89, 13);
			this.linkVacInj.TabIndex = 5;
			this.linkVacInj.TabStop = true;
			this.linkVacInj.Tag = "3";
			this.linkVacInj.Text = "Vacuum Injection";
			this.linkVacInj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkStage_MouseDown);
			// 
			// linkPump
			// 
			this.linkPump.AutoSize = true;
			this.linkPump.Location = new System.Drawing.Point(3, 128);
			this.linkPump.Name = "linkPump";
			this.linkPump.Size = new System.Drawing.Size(34, 13);
			this.linkPump.TabIndex = 4;
			this.linkPump.TabStop = true;
			this.linkPump.Tag = "4";
			this.linkPump.Text = "Pump";
			this.linkPump.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkStage_MouseDown);
			// 
			// linkSeparation
			// 
			this.linkSeparation.AutoSize = true;
			this.linkSeparation.Location = new System.Drawing.Point(3, 106);
			this.linkSeparation.Name = "linkSeparation";
			this.linkSeparation.Size = new System.Drawing.Size(58, 13);
			this.linkSeparation.TabIndex = 3;
			this.linkSeparation.TabStop = true;
			this.linkSeparation.Tag = "3";
			this.linkSeparation.Text = "Separation";
			this.linkSeparation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkStage_MouseDown);
			// 
			// linkInjection
			// 
			this.linkInjection.AutoSize = true;
			this.linkInjection.Location = new System.Drawing.Point(3, 62);
			this.linkInjection.Name = "linkInjection";
			this.linkInjection.Size = new System.Drawing.Size(64, 13);
			this.linkInjection.TabIndex = 2;
			this.linkInjection.TabStop = true;
			this.linkInjection.Tag = "3";
			this.linkInjection.Text = "EK Injection";
			this.linkInjection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkStage_MouseDown);
			// 
			// linkPrerun
			// 
			this.linkPrerun.AutoSize = true;
			this.linkPrerun.Location = new System.Drawing.Point(3, 40);
			this.linkPrerun.Name = "linkPrerun";
			this.linkPrerun.Size = new System.Drawing.Size(41, 13);
			this.linkPrerun.TabIndex = 1;
			this.linkPrerun.TabStop = true;
			this.linkPrerun.Tag = "1";
			this.linkPrerun.Text = "Pre-run";
			this.linkPrerun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkStage_MouseDown);
			// 
			// linkStage
			// 
			this.linkStage.AutoSize = true;
			this.linkStage.Location = new System.Drawing.Point(3, 18);
			this.linkStage.Name = "linkStage";
			this.linkStage.Size = new System.Drawing.Size(75, 13);
			this.linkStage.TabIndex = 0;
			this.linkStage.TabStop = true;
			this.linkStage.Tag = "0";
			this.linkStage.Text = "Stage Position";
			this.linkStage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkStage_MouseDown);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.flowLayoutPanel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(131, 25);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(573, 417);
			this.panel2.TabIndex = 1;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AllowDrop = true;
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(569, 413);
			this.flowLayoutPanel1.TabIndex = 0;
			this.flowLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel1_DragDrop);
			this.flowLayoutPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel1_DragEnter);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnOpen,
			this.btnSave,
			this.btnClear,
			this.btnRun,
			this.labMethodName});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(704, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnOpen
			// 
			this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOpen.Image = global::IxtaLin.Properties.Resources.Open;
			this.btnOpen.ImageTransparentColor = System.Drawing.Color.Blue;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(23, 22);
			this.btnOpen.Text = "Open";
			this.btnOpen.ToolTipText = "Open a method file";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnSave
			// 
			this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSave.Image = global::IxtaLin.Properties.Resources.Save;
			this.btnSave.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(23, 22);
			this.btnSave.Text = "Save";
			this.btnSave.ToolTipText = "Save as...";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClear
			// 
			this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnClear.Image = global::IxtaLin.Properties.Resources._ButtonClear;
			this.btnClear.ImageTransparentColor = System.Drawing.Color.Blue;
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(23, 22);
			this.btnClear.Text = "Clear";
			this.btnClear.ToolTipText = "Clear all tasks";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnRun
			// 
			this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRun.Image = global::IxtaLin.Properties.Resources._ButtonRun;
			this.btnRun.ImageTransparentColor = System.Drawing.Color.Blue;
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(23, 22);
			this.btnRun.Text = "Run";
			this.btnRun.ToolTipText = "Add this method to the run queue";
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// labMethodName
			// 
			this.labMethodName.Name = "labMethodName";
			this.labMethodName.Size = new System.Drawing.Size(94, 22);
			this.labMethodName.Text = "Custom Method";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// FormMethodEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(704, 442);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(720, 480);
			this.Name = "FormMethodEditor";
			this.Text = "Method Editor";
			this.Resize += new System.EventHandler(this.FormMethodEditor_Resize);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnOpen;
		private System.Windows.Forms.ToolStripButton btnSave;
		private System.Windows.Forms.ToolStripButton btnClear;
		private System.Windows.Forms.ToolStripButton btnRun;
		private System.Windows.Forms.ToolStripLabel labMethodName;
		private System.Windows.Forms.LinkLabel linkSeparation;
		private System.Windows.Forms.LinkLabel linkInjection;
		private System.Windows.Forms.LinkLabel linkPrerun;
		private System.Windows.Forms.LinkLabel linkStage;
		private System.Windows.Forms.LinkLabel linkPump;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.LinkLabel linkVacInj;
	}
}
