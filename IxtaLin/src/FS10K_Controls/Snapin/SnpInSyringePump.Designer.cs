namespace IxtaLin.FS10K_Controls.Snapin
{
    partial class SnpInSyringePump
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill1 = new NationalInstruments.UI.ScaleRangeFill();
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill2 = new NationalInstruments.UI.ScaleRangeFill();
            NationalInstruments.UI.ScaleRangeFill scaleRangeFill3 = new NationalInstruments.UI.ScaleRangeFill();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tankGel2 = new NationalInstruments.UI.WindowsForms.Tank();
            this.tankWaste = new NationalInstruments.UI.WindowsForms.Tank();
            this.tankCond = new NationalInstruments.UI.WindowsForms.Tank();
            this.tankGel1 = new NationalInstruments.UI.WindowsForms.Tank();
            this.gaugePressure = new NationalInstruments.UI.WindowsForms.Gauge();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelOperation = new System.Windows.Forms.Label();
            this.labWasteVol = new System.Windows.Forms.Label();
            this.labGel2 = new System.Windows.Forms.Label();
            this.labGel1 = new System.Windows.Forms.Label();
            this.labCond = new System.Windows.Forms.Label();
            this._panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankGel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankWaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankGel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugePressure)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelBasicControl
            // 
            this._panelBasicControl.BackColor = System.Drawing.Color.White;
            this._panelBasicControl.BackgroundImage = global::IxtaLin.Properties.Resources.KLOEHN_PUMP1;
            this._panelBasicControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._panelBasicControl.Controls.Add(this.labCond);
            this._panelBasicControl.Controls.Add(this.labGel1);
            this._panelBasicControl.Controls.Add(this.labGel2);
            this._panelBasicControl.Controls.Add(this.labWasteVol);
            this._panelBasicControl.Controls.Add(this.gaugePressure);
            this._panelBasicControl.Controls.Add(this.tankCond);
            this._panelBasicControl.Controls.Add(this.tankWaste);
            this._panelBasicControl.Controls.Add(this.tankGel2);
            this._panelBasicControl.Controls.Add(this.labelOperation);
            this._panelBasicControl.Controls.Add(this.tankGel1);
            this._panelBasicControl.Controls.Add(this.pictureBox1);
            this._panelBasicControl.Size = new System.Drawing.Size(886, 621);
            this._panelBasicControl.Controls.SetChildIndex(this.pictureBox1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this._panelToolBar, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.tankGel1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.labelOperation, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.tankGel2, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.tankWaste, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.tankCond, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.gaugePressure, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.labWasteVol, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.labGel2, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.labGel1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.labCond, 0);
            // 
            // _panelToolBar
            // 
            this._panelToolBar.Size = new System.Drawing.Size(886, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::IxtaLin.Properties.Resources.KLOEHN_PUMP1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(886, 621);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // tankGel2
            // 
            this.tankGel2.Caption = "Gel 2";
            this.tankGel2.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
            this.tankGel2.CaptionVisible = false;
            this.tankGel2.FillColor = System.Drawing.Color.Blue;
            this.tankGel2.Location = new System.Drawing.Point(391, 275);
            this.tankGel2.Name = "tankGel2";
            this.tankGel2.Range = new NationalInstruments.UI.Range(0, 100);
            this.tankGel2.Size = new System.Drawing.Size(69, 123);
            this.tankGel2.TabIndex = 16;
            // 
            // tankWaste
            // 
            this.tankWaste.Caption = "Waste";
            this.tankWaste.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
            this.tankWaste.CaptionVisible = false;
            this.tankWaste.FillColor = System.Drawing.Color.Yellow;
            this.tankWaste.FillStyle = NationalInstruments.UI.FillStyle.HorizontalGradient;
            this.tankWaste.Location = new System.Drawing.Point(279, 218);
            this.tankWaste.Name = "tankWaste";
            this.tankWaste.Range = new NationalInstruments.UI.Range(0, 100);
            this.tankWaste.Size = new System.Drawing.Size(69, 180);
            this.tankWaste.TabIndex = 15;
            // 
            // tankCond
            // 
            this.tankCond.Caption = "Cond.";
            this.tankCond.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
            this.tankCond.CaptionVisible = false;
            this.tankCond.FillColor = System.Drawing.Color.Red;
            this.tankCond.FillStyle = NationalInstruments.UI.FillStyle.HorizontalGradient;
            this.tankCond.Location = new System.Drawing.Point(743, 275);
            this.tankCond.Name = "tankCond";
            this.tankCond.Range = new NationalInstruments.UI.Range(0, 100);
            this.tankCond.Size = new System.Drawing.Size(69, 123);
            this.tankCond.TabIndex = 14;
            // 
            // tankGel1
            // 
            this.tankGel1.Caption = "Gel 1";
            this.tankGel1.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
            this.tankGel1.CaptionVisible = false;
            this.tankGel1.FillColor = System.Drawing.Color.Indigo;
            this.tankGel1.Location = new System.Drawing.Point(659, 275);
            this.tankGel1.Name = "tankGel1";
            this.tankGel1.Range = new NationalInstruments.UI.Range(0, 100);
            this.tankGel1.Size = new System.Drawing.Size(69, 123);
            this.tankGel1.TabIndex = 13;
            // 
            // gaugePressure
            // 
            this.gaugePressure.Caption = "Res. Pressure: 0.00 PSI";
            this.gaugePressure.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
            this.gaugePressure.GaugeStyle = NationalInstruments.UI.GaugeStyle.SunkenWithThickNeedle;
            this.gaugePressure.Location = new System.Drawing.Point(0, 232);
            this.gaugePressure.Name = "gaugePressure";
            this.gaugePressure.Range = new NationalInstruments.UI.Range(0, 500);
            scaleRangeFill1.Range = new NationalInstruments.UI.Range(0, 250);
            scaleRangeFill1.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.White, System.Drawing.Color.FromArgb(0, 255, 64), 0.5);
            scaleRangeFill2.Range = new NationalInstruments.UI.Range(250, 300);
            scaleRangeFill2.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.FromArgb(201, 250, 5), System.Drawing.Color.FromArgb(255, 255, 128), 0.5);
            scaleRangeFill3.Range = new NationalInstruments.UI.Range(300, 500);
            scaleRangeFill3.Style = NationalInstruments.UI.ScaleRangeFillStyle.CreateGradientStyle(System.Drawing.Color.FromArgb(255, 193, 193), System.Drawing.Color.Red, 0.5);
            this.gaugePressure.RangeFills.AddRange(new NationalInstruments.UI.ScaleRangeFill[] {
            scaleRangeFill1,
            scaleRangeFill2,
            scaleRangeFill3});
            this.gaugePressure.Size = new System.Drawing.Size(200, 152);
            this.gaugePressure.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelOperation
            // 
            this.labelOperation.AutoSize = true;
            this.labelOperation.Location = new System.Drawing.Point(138, 399);
            this.labelOperation.Name = "labelOperation";
            this.labelOperation.Size = new System.Drawing.Size(53, 13);
            this.labelOperation.TabIndex = 4;
            this.labelOperation.Text = "Operation";
            // 
            // labWasteVol
            // 
            this.labWasteVol.Location = new System.Drawing.Point(278, 417);
            this.labWasteVol.Name = "labWasteVol";
            this.labWasteVol.Size = new System.Drawing.Size(70, 17);
            this.labWasteVol.TabIndex = 17;
            this.labWasteVol.Text = "0 mL";
            this.labWasteVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labGel2
            // 
            this.labGel2.Location = new System.Drawing.Point(390, 417);
            this.labGel2.Name = "labGel2";
            this.labGel2.Size = new System.Drawing.Size(70, 17);
            this.labGel2.TabIndex = 18;
            this.labGel2.Text = "0 mL";
            this.labGel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labGel1
            // 
            this.labGel1.Location = new System.Drawing.Point(658, 417);
            this.labGel1.Name = "labGel1";
            this.labGel1.Size = new System.Drawing.Size(70, 17);
            this.labGel1.TabIndex = 19;
            this.labGel1.Text = "0 mL";
            this.labGel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labCond
            // 
            this.labCond.Location = new System.Drawing.Point(742, 417);
            this.labCond.Name = "labCond";
            this.labCond.Size = new System.Drawing.Size(70, 17);
            this.labCond.TabIndex = 20;
            this.labCond.Text = "0 mL";
            this.labCond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SnpInSyringePump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlCancel = false;
            this.ControlResize = false;
            this.ControlStart = false;
            this.ControlStop = false;
            this.Name = "SnpInSyringePump";
            this.Size = new System.Drawing.Size(886, 646);
            this._panelBasicControl.ResumeLayout(false);
            this._panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankGel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankWaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankCond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankGel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugePressure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NationalInstruments.UI.WindowsForms.Gauge gaugePressure;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelOperation;
        private NationalInstruments.UI.WindowsForms.Tank tankGel2;
        private NationalInstruments.UI.WindowsForms.Tank tankWaste;
        private NationalInstruments.UI.WindowsForms.Tank tankCond;
        private NationalInstruments.UI.WindowsForms.Tank tankGel1;
        private System.Windows.Forms.Label labCond;
        private System.Windows.Forms.Label labGel1;
        private System.Windows.Forms.Label labGel2;
        private System.Windows.Forms.Label labWasteVol;
    }
}
