namespace IxtaLin.MethodClasses
{
    partial class ctrlVacInj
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
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numInjPressure = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numInjTime = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInjPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInjTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.Controls.Add(this.label8);
            this.panelBasicControl.Controls.Add(this.label9);
            this.panelBasicControl.Controls.Add(this.numInjTime);
            this.panelBasicControl.Controls.Add(this.label5);
            this.panelBasicControl.Controls.Add(this.label7);
            this.panelBasicControl.Controls.Add(this.numInjPressure);
            this.panelBasicControl.Size = new System.Drawing.Size(720, 71);
            this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numInjPressure, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label7, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label5, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numInjTime, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label9, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label8, 0);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Size = new System.Drawing.Size(720, 25);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(29, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 15);
            this.label5.TabIndex = 81;
            this.label5.Text = "Inject pressure";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 80;
            this.label7.Text = "PSI";
            // 
            // numInjPressure
            // 
            this.numInjPressure.DecimalPlaces = 1;
            this.numInjPressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numInjPressure.Location = new System.Drawing.Point(118, 31);
            this.numInjPressure.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numInjPressure.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numInjPressure.Name = "numInjPressure";
            this.numInjPressure.Size = new System.Drawing.Size(70, 23);
            this.numInjPressure.TabIndex = 79;
            this.numInjPressure.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numInjPressure.ValueChanged += new System.EventHandler(this.numInjPressure_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(232, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 15);
            this.label8.TabIndex = 84;
            this.label8.Text = "Injection time";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(396, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 83;
            this.label9.Text = "Seconds";
            // 
            // numInjTime
            // 
            this.numInjTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numInjTime.Location = new System.Drawing.Point(320, 31);
            this.numInjTime.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.numInjTime.Name = "numInjTime";
            this.numInjTime.Size = new System.Drawing.Size(70, 23);
            this.numInjTime.TabIndex = 82;
            this.numInjTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numInjTime.ValueChanged += new System.EventHandler(this.numInjTime_ValueChanged);
            // 
            // ctrlVacInj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Header = "Vacuum Inject Task";
            this.Name = "ctrlVacInj";
            this.Size = new System.Drawing.Size(720, 71);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInjPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInjTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numInjTime;
        private System.Windows.Forms.NumericUpDown numInjPressure;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timer1;
    }
}
