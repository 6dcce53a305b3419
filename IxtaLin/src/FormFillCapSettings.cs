/*
 * Shows a modal dialog for the fill-capillary time and pressure of the conditioning solution and
 * of the gel, passing the values in and out by reference. GetFillCapSettings is the only entry
 * point, since the constructor is private. It clamps each incoming value into its NumericUpDown
 * range, loads the controls and shows the form. On OK it writes the control values back to the
 * four variables and returns true. Otherwise it returns false, but any clamping already made to
 * the caller's variables remains.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaLin
{
	/// <summary>
	/// Summary description for FormFillCapSettings.
	/// </summary>
	public class FormFillCapSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown numCondFillCapPress;
		private System.Windows.Forms.Label labCondFillCapPress;
		private System.Windows.Forms.Label labelMin1;
		private System.Windows.Forms.NumericUpDown numCondFillCapTime;
		private System.Windows.Forms.Label labCondFillCapTime;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown numGelFillCapPress;
		private System.Windows.Forms.Label labGelFillCapPress;
		private System.Windows.Forms.Label labelMin2;
		private System.Windows.Forms.NumericUpDown numGelFillCapTime;
		private System.Windows.Forms.Label labGelFillCapTime;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label labelPSI1;
		private System.Windows.Forms.Label labelPSI2;
		private System.ComponentModel.IContainer components;

		private FormFillCapSettings()
		{
			InitializeComponent();
		}


		public static bool GetFillCapSettings(ref int fillCondTime, ref double fillCondPress,  ref int fillGelTime, ref double fillGelPress)
		{
			FormFillCapSettings frm = new FormFillCapSettings();

			// Clamping comes first because assigning a Value outside Minimum..Maximum throws. With
			// the designer limits (minimum 0, maximum 300 for pressure and 120 for time), a
			// pressure of 350 becomes 300 and a time of -5 becomes 0.
			if (fillCondPress < (double)frm.numCondFillCapPress.Minimum)
				fillCondPress = (double)frm.numCondFillCapPress.Minimum;

			if (fillCondPress > (double)frm.numCondFillCapPress.Maximum)
				fillCondPress = (double)frm.numCondFillCapPress.Maximum;

			if (fillCondTime < frm.numCondFillCapTime.Minimum)
				fillCondTime = (int)frm.numCondFillCapTime.Minimum;

			if (fillCondTime > frm.numCondFillCapTime.Maximum)
				fillCondTime = (int)frm.numCondFillCapTime.Maximum;


			if (fillGelPress < (double)frm.numGelFillCapPress.Minimum)
				fillGelPress = (double)frm.numGelFillCapPress.Minimum;

			if (fillGelPress > (double)frm.numGelFillCapPress.Maximum)
				fillGelPress = (double)frm.numGelFillCapPress.Maximum;

			if (fillGelTime < frm.numGelFillCapTime.Minimum)
				fillGelTime = (int)frm.numGelFillCapTime.Minimum;

			if (fillGelTime > frm.numGelFillCapTime.Maximum)
				fillGelTime = (int)frm.numGelFillCapTime.Maximum;


			frm.numCondFillCapPress.Value = (decimal)fillCondPress;
			frm.numCondFillCapTime.Value = (decimal)fillCondTime;

			frm.numGelFillCapPress.Value = (decimal)fillGelPress;
			frm.numGelFillCapTime.Value = (decimal)fillGelTime;


			if (frm.ShowDialog() == DialogResult.OK)
			{
				// Times are cast from decimal to int and pressures to double before they are
				// handed back.
				fillCondPress = (double)frm.numCondFillCapPress.Value;
				fillCondTime = (int)frm.numCondFillCapTime.Value;

				fillGelPress = (double)frm.numGelFillCapPress.Value;
				fillGelTime = (int)frm.numGelFillCapTime.Value;
				return true;
			}
			else
			{
				return false;
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Close after the DialogResult assignment ends the modal loop, so GetFillCapSettings
			// sees OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The button's designer DialogResult is already Cancel, so closing here only repeats
			// that result.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFillCapSettings));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelPSI1 = new System.Windows.Forms.Label();
            this.numCondFillCapPress = new System.Windows.Forms.NumericUpDown();
            this.labCondFillCapPress = new System.Windows.Forms.Label();
            this.labelMin1 = new System.Windows.Forms.Label();
            this.numCondFillCapTime = new System.Windows.Forms.NumericUpDown();
            this.labCondFillCapTime = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPSI2 = new System.Windows.Forms.Label();
            this.numGelFillCapPress = new System.Windows.Forms.NumericUpDown();
            this.labGelFillCapPress = new System.Windows.Forms.Label();
            this.labelMin2 = new System.Windows.Forms.Label();
            this.numGelFillCapTime = new System.Windows.Forms.NumericUpDown();
            this.labGelFillCapTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCondFillCapPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCondFillCapTime)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGelFillCapPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGelFillCapTime)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelPSI1);
            this.groupBox1.Controls.Add(this.numCondFillCapPress);
            this.groupBox1.Controls.Add(this.labCondFillCapPress);
            this.groupBox1.Controls.Add(this.labelMin1);
            this.groupBox1.Controls.Add(this.numCondFillCapTime);
            this.groupBox1.Controls.Add(this.labCondFillCapTime);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 87);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Conditioning Solution";
            // 
            // labelPSI1
            // 
            this.labelPSI1.Location = new System.Drawing.Point(201, 53);
            this.labelPSI1.Name = "labelPSI1";
            this.labelPSI1.Size = new System.Drawing.Size(66, 18);
            this.labelPSI1.TabIndex = 42;
            this.labelPSI1.Text = "PSI";
            this.labelPSI1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numCondFillCapPress
            // 
            this.numCondFillCapPress.Location = new System.Drawing.Point(123, 53);
            this.numCondFillCapPress.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numCondFillCapPress.Name = "numCondFillCapPress";
            this.numCondFillCapPress.Size = new System.Drawing.Size(72, 20);
            this.numCondFillCapPress.TabIndex = 41;
            this.numCondFillCapPress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCondFillCapPress.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // labCondFillCapPress
            // 
            this.labCondFillCapPress.Location = new System.Drawing.Point(21, 53);
            this.labCondFillCapPress.Name = "labCondFillCapPress";
            this.labCondFillCapPress.Size = new System.Drawing.Size(96, 18);
            this.labCondFillCapPress.TabIndex = 40;
            this.labCondFillCapPress.Text = "Fill cap pressure:";
            this.labCondFillCapPress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMin1
            // 
            this.labelMin1.Location = new System.Drawing.Point(201, 27);
            this.labelMin1.Name = "labelMin1";
            this.labelMin1.Size = new System.Drawing.Size(66, 18);
            this.labelMin1.TabIndex = 39;
            this.labelMin1.Text = "Minutes";
            this.labelMin1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numCondFillCapTime
            // 
            this.numCondFillCapTime.Location = new System.Drawing.Point(123, 27);
            this.numCondFillCapTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numCondFillCapTime.Name = "numCondFillCapTime";
            this.numCondFillCapTime.Size = new System.Drawing.Size(72, 20);
            this.numCondFillCapTime.TabIndex = 38;
            this.numCondFillCapTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCondFillCapTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labCondFillCapTime
            // 
            this.labCondFillCapTime.Location = new System.Drawing.Point(21, 27);
            this.labCondFillCapTime.Name = "labCondFillCapTime";
            this.labCondFillCapTime.Size = new System.Drawing.Size(96, 18);
            this.labCondFillCapTime.TabIndex = 37;
            this.labCondFillCapTime.Text = "Fill capillary time:";
            this.labCondFillCapTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPSI2);
            this.groupBox2.Controls.Add(this.numGelFillCapPress);
            this.groupBox2.Controls.Add(this.labGelFillCapPress);
            this.groupBox2.Controls.Add(this.labelMin2);
            this.groupBox2.Controls.Add(this.numGelFillCapTime);
            this.groupBox2.Controls.Add(this.labGelFillCapTime);
            this.groupBox2.Location = new System.Drawing.Point(12, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(276, 87);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gel";
            // 
            // labelPSI2
            // 
            this.labelPSI2.Location = new System.Drawing.Point(200, 53);
            this.labelPSI2.Name = "labelPSI2";
            this.labelPSI2.Size = new System.Drawing.Size(66, 18);
            this.labelPSI2.TabIndex = 48;
            this.labelPSI2.Text = "PSI";
            this.labelPSI2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numGelFillCapPress
            // 
            this.numGelFillCapPress.Location = new System.Drawing.Point(122, 53);
            this.numGelFillCapPress.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numGelFillCapPress.Name = "numGelFillCapPress";
            this.numGelFillCapPress.Size = new System.Drawing.Size(72, 20);
            this.numGelFillCapPress.TabIndex = 47;
            this.numGelFillCapPress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGelFillCapPress.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // labGelFillCapPress
            // 
            this.labGelFillCapPress.Location = new System.Drawing.Point(18, 53);
            this.labGelFillCapPress.Name = "labGelFillCapPress";
            this.labGelFillCapPress.Size = new System.Drawing.Size(98, 18);
            this.labGelFillCapPress.TabIndex = 46;
            this.labGelFillCapPress.Text = "Fill cap pressure:";
            this.labGelFillCapPress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMin2
            // 
            this.labelMin2.Location = new System.Drawing.Point(200, 27);
            this.labelMin2.Name = "labelMin2";
            this.labelMin2.Size = new System.Drawing.Size(66, 18);
            this.labelMin2.TabIndex = 45;
            this.labelMin2.Text = "Minutes";
            this.labelMin2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numGelFillCapTime
            // 
            this.numGelFillCapTime.Location = new System.Drawing.Point(122, 27);
            this.numGelFillCapTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numGelFillCapTime.Name = "numGelFillCapTime";
            this.numGelFillCapTime.Size = new System.Drawing.Size(72, 20);
            this.numGelFillCapTime.TabIndex = 44;
            this.numGelFillCapTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGelFillCapTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labGelFillCapTime
            // 
            this.labGelFillCapTime.Location = new System.Drawing.Point(21, 27);
            this.labGelFillCapTime.Name = "labGelFillCapTime";
            this.labGelFillCapTime.Size = new System.Drawing.Size(95, 18);
            this.labGelFillCapTime.TabIndex = 43;
            this.labGelFillCapTime.Text = "Fill capillary time:";
            this.labGelFillCapTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Location = new System.Drawing.Point(13, 198);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 42);
            this.panel1.TabIndex = 39;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(116, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormFillCapSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(299, 249);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormFillCapSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Fill Capillaries Settings";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCondFillCapPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCondFillCapTime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGelFillCapPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGelFillCapTime)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
