using System.Windows.Forms;

namespace IxtaLin.MethodClasses
{
    partial class ctrlTaskSyringePump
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
            this.comboSolution = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labFlowRate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numEmptyRate = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numFillResRate = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numFillCapRate = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numFillCapPress = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numFillCapTime = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEmptyRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillResRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillCapRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillCapPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillCapTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.Controls.Add(this.label8);
            this.panelBasicControl.Controls.Add(this.label9);
            this.panelBasicControl.Controls.Add(this.numFillCapTime);
            this.panelBasicControl.Controls.Add(this.label5);
            this.panelBasicControl.Controls.Add(this.label7);
            this.panelBasicControl.Controls.Add(this.numFillCapPress);
            this.panelBasicControl.Controls.Add(this.label3);
            this.panelBasicControl.Controls.Add(this.label4);
            this.panelBasicControl.Controls.Add(this.numFillCapRate);
            this.panelBasicControl.Controls.Add(this.label1);
            this.panelBasicControl.Controls.Add(this.label2);
            this.panelBasicControl.Controls.Add(this.numFillResRate);
            this.panelBasicControl.Controls.Add(this.labFlowRate);
            this.panelBasicControl.Controls.Add(this.label11);
            this.panelBasicControl.Controls.Add(this.numEmptyRate);
            this.panelBasicControl.Controls.Add(this.comboSolution);
            this.panelBasicControl.Controls.Add(this.label6);
            this.panelBasicControl.Size = new System.Drawing.Size(720, 99);
            this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label6, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.comboSolution, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numEmptyRate, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label11, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labFlowRate, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numFillResRate, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label2, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label1, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numFillCapRate, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label4, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label3, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numFillCapPress, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label7, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label5, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numFillCapTime, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label9, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label8, 0);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Size = new System.Drawing.Size(720, 25);
            // 
            // comboSolution
            // 
            this.comboSolution.FormattingEnabled = true;
            this.comboSolution.Location = new System.Drawing.Point(99, 31);
            this.comboSolution.Name = "comboSolution";
            this.comboSolution.Size = new System.Drawing.Size(123, 21);
            this.comboSolution.TabIndex = 69;
            this.comboSolution.SelectedIndexChanged += new System.EventHandler(this.comboSolution_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(13, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 15);
            this.label6.TabIndex = 68;
            this.label6.Text = "Fluid Selected";
            // 
            // labFlowRate
            // 
            this.labFlowRate.AutoSize = true;
            this.labFlowRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFlowRate.Location = new System.Drawing.Point(238, 33);
            this.labFlowRate.Name = "labFlowRate";
            this.labFlowRate.Size = new System.Drawing.Size(91, 15);
            this.labFlowRate.TabIndex = 72;
            this.labFlowRate.Text = "Empty Rsv. Rate";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(411, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 71;
            this.label11.Text = "uL/s";
            // 
            // numEmptyRate
            // 
            this.numEmptyRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numEmptyRate.Location = new System.Drawing.Point(335, 31);
            this.numEmptyRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numEmptyRate.Name = "numEmptyRate";
            this.numEmptyRate.Size = new System.Drawing.Size(70, 23);
            this.numEmptyRate.TabIndex = 70;
            this.numEmptyRate.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numEmptyRate.ValueChanged += new System.EventHandler(this.numEmptyRate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(462, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 75;
            this.label1.Text = "Fill Rsv. Rate";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(616, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 74;
            this.label2.Text = "uL/s";
            // 
            // numFillResRate
            // 
            this.numFillResRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numFillResRate.Location = new System.Drawing.Point(540, 31);
            this.numFillResRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numFillResRate.Name = "numFillResRate";
            this.numFillResRate.Size = new System.Drawing.Size(70, 23);
            this.numFillResRate.TabIndex = 73;
            this.numFillResRate.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numFillResRate.ValueChanged += new System.EventHandler(this.numFillResRate_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 15);
            this.label3.TabIndex = 78;
            this.label3.Text = "Fill Cap. Rate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(175, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 77;
            this.label4.Text = "uL/s";
            // 
            // numFillCapRate
            // 
            this.numFillCapRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numFillCapRate.Location = new System.Drawing.Point(99, 58);
            this.numFillCapRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numFillCapRate.Name = "numFillCapRate";
            this.numFillCapRate.Size = new System.Drawing.Size(70, 23);
            this.numFillCapRate.TabIndex = 76;
            this.numFillCapRate.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numFillCapRate.ValueChanged += new System.EventHandler(this.numFillCapRate_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(247, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 15);
            this.label5.TabIndex = 81;
            this.label5.Text = "Fill Cap. Press.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(411, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 80;
            this.label7.Text = "PSI";
            // 
            // numFillCapPress
            // 
            this.numFillCapPress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numFillCapPress.Location = new System.Drawing.Point(335, 63);
            this.numFillCapPress.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numFillCapPress.Name = "numFillCapPress";
            this.numFillCapPress.Size = new System.Drawing.Size(70, 23);
            this.numFillCapPress.TabIndex = 79;
            this.numFillCapPress.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numFillCapPress.ValueChanged += new System.EventHandler(this.numFillCapPress_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(452, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 15);
            this.label8.TabIndex = 84;
            this.label8.Text = "Fill Cap. Time";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(616, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 83;
            this.label9.Text = "Min.";
            // 
            // numFillCapTime
            // 
            this.numFillCapTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numFillCapTime.Location = new System.Drawing.Point(540, 63);
            this.numFillCapTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numFillCapTime.Name = "numFillCapTime";
            this.numFillCapTime.Size = new System.Drawing.Size(70, 23);
            this.numFillCapTime.TabIndex = 82;
            this.numFillCapTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numFillCapTime.ValueChanged += new System.EventHandler(this.numFillCapTime_ValueChanged);
            // 
            // ctrlTaskSyringePump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Header = "Syringe Pump Task";
            this.HeaderBackColor = System.Drawing.SystemColors.HotTrack;
            this.Name = "ctrlTaskSyringePump";
            this.Size = new System.Drawing.Size(720, 99);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEmptyRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillResRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillCapRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillCapPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFillCapTime)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        private NumericUpDown numFillCapTime;
        private NumericUpDown numFillCapPress;
        private NumericUpDown numFillCapRate;
        private NumericUpDown numFillResRate;
        private NumericUpDown numEmptyRate;

        private Label label11;
        private Label labFlowRate;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label7;
        private Label label5;
        private Label label9;
        private Label label8;
        private Label label6;
        private ComboBox comboSolution;
        private Timer timer1;
    }
}
