namespace IxtaLin
{
    partial class FormSolutionVol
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
            this.labGel1 = new System.Windows.Forms.Label();
            this.textGel1Name = new System.Windows.Forms.TextBox();
            this.numGel1 = new System.Windows.Forms.NumericUpDown();
            this.labGel1Size = new System.Windows.Forms.Label();
            this.btnGel1Full = new System.Windows.Forms.Button();
            this.labGel2 = new System.Windows.Forms.Label();
            this.textGel2Name = new System.Windows.Forms.TextBox();
            this.numGel2 = new System.Windows.Forms.NumericUpDown();
            this.labGel2Size = new System.Windows.Forms.Label();
            this.btnGel2Full = new System.Windows.Forms.Button();
            this.labCond = new System.Windows.Forms.Label();
            this.numCond = new System.Windows.Forms.NumericUpDown();
            this.labCondSize = new System.Windows.Forms.Label();
            this.btnCondFull = new System.Windows.Forms.Button();
            this.labWaste = new System.Windows.Forms.Label();
            this.numWaste = new System.Windows.Forms.NumericUpDown();
            this.labWasteSize = new System.Windows.Forms.Label();
            this.btnWasteEmpty = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numGel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaste)).BeginInit();
            this.SuspendLayout();
            // 
            // labGel1
            // 
            this.labGel1.AutoSize = true;
            this.labGel1.Location = new System.Drawing.Point(12, 15);
            this.labGel1.Text = "Gel 1:";
            this.labGel1.Name = "labGel1";
            this.labGel1.TabIndex = 0;
            // 
            // textGel1Name
            // 
            this.textGel1Name.Location = new System.Drawing.Point(90, 12);
            this.textGel1Name.Size = new System.Drawing.Size(80, 20);
            this.textGel1Name.Name = "textGel1Name";
            this.textGel1Name.TabIndex = 1;
            // 
            // numGel1
            // 
            this.numGel1.DecimalPlaces = 1;
            this.numGel1.Location = new System.Drawing.Point(176, 12);
            this.numGel1.Size = new System.Drawing.Size(70, 20);
            this.numGel1.Name = "numGel1";
            this.numGel1.TabIndex = 2;
            // 
            // labGel1Size
            // 
            this.labGel1Size.AutoSize = true;
            this.labGel1Size.Location = new System.Drawing.Point(252, 15);
            this.labGel1Size.Text = "of 0.0 mL";
            this.labGel1Size.Name = "labGel1Size";
            this.labGel1Size.TabIndex = 3;
            // 
            // btnGel1Full
            // 
            this.btnGel1Full.Location = new System.Drawing.Point(330, 10);
            this.btnGel1Full.Size = new System.Drawing.Size(60, 23);
            this.btnGel1Full.Text = "Full";
            this.btnGel1Full.UseVisualStyleBackColor = true;
            this.btnGel1Full.Click += new System.EventHandler(this.btnFull_Click);
            this.btnGel1Full.Name = "btnGel1Full";
            this.btnGel1Full.TabIndex = 4;
            // 
            // labGel2
            // 
            this.labGel2.AutoSize = true;
            this.labGel2.Location = new System.Drawing.Point(12, 44);
            this.labGel2.Text = "Gel 2:";
            this.labGel2.Name = "labGel2";
            this.labGel2.TabIndex = 5;
            // 
            // textGel2Name
            // 
            this.textGel2Name.Location = new System.Drawing.Point(90, 41);
            this.textGel2Name.Size = new System.Drawing.Size(80, 20);
            this.textGel2Name.Name = "textGel2Name";
            this.textGel2Name.TabIndex = 6;
            // 
            // numGel2
            // 
            this.numGel2.DecimalPlaces = 1;
            this.numGel2.Location = new System.Drawing.Point(176, 41);
            this.numGel2.Size = new System.Drawing.Size(70, 20);
            this.numGel2.Name = "numGel2";
            this.numGel2.TabIndex = 7;
            // 
            // labGel2Size
            // 
            this.labGel2Size.AutoSize = true;
            this.labGel2Size.Location = new System.Drawing.Point(252, 44);
            this.labGel2Size.Text = "of 0.0 mL";
            this.labGel2Size.Name = "labGel2Size";
            this.labGel2Size.TabIndex = 8;
            // 
            // btnGel2Full
            // 
            this.btnGel2Full.Location = new System.Drawing.Point(330, 39);
            this.btnGel2Full.Size = new System.Drawing.Size(60, 23);
            this.btnGel2Full.Text = "Full";
            this.btnGel2Full.UseVisualStyleBackColor = true;
            this.btnGel2Full.Click += new System.EventHandler(this.btnFull_Click);
            this.btnGel2Full.Name = "btnGel2Full";
            this.btnGel2Full.TabIndex = 9;
            // 
            // labCond
            // 
            this.labCond.AutoSize = true;
            this.labCond.Location = new System.Drawing.Point(12, 73);
            this.labCond.Text = "Conditioning:";
            this.labCond.Name = "labCond";
            this.labCond.TabIndex = 10;
            // 
            // numCond
            // 
            this.numCond.DecimalPlaces = 1;
            this.numCond.Location = new System.Drawing.Point(176, 70);
            this.numCond.Size = new System.Drawing.Size(70, 20);
            this.numCond.Name = "numCond";
            this.numCond.TabIndex = 11;
            // 
            // labCondSize
            // 
            this.labCondSize.AutoSize = true;
            this.labCondSize.Location = new System.Drawing.Point(252, 73);
            this.labCondSize.Text = "of 0.0 mL";
            this.labCondSize.Name = "labCondSize";
            this.labCondSize.TabIndex = 12;
            // 
            // btnCondFull
            // 
            this.btnCondFull.Location = new System.Drawing.Point(330, 68);
            this.btnCondFull.Size = new System.Drawing.Size(60, 23);
            this.btnCondFull.Text = "Full";
            this.btnCondFull.UseVisualStyleBackColor = true;
            this.btnCondFull.Click += new System.EventHandler(this.btnFull_Click);
            this.btnCondFull.Name = "btnCondFull";
            this.btnCondFull.TabIndex = 13;
            // 
            // labWaste
            // 
            this.labWaste.AutoSize = true;
            this.labWaste.Location = new System.Drawing.Point(12, 102);
            this.labWaste.Text = "Waste:";
            this.labWaste.Name = "labWaste";
            this.labWaste.TabIndex = 14;
            // 
            // numWaste
            // 
            this.numWaste.DecimalPlaces = 1;
            this.numWaste.Location = new System.Drawing.Point(176, 99);
            this.numWaste.Size = new System.Drawing.Size(70, 20);
            this.numWaste.Name = "numWaste";
            this.numWaste.TabIndex = 15;
            // 
            // labWasteSize
            // 
            this.labWasteSize.AutoSize = true;
            this.labWasteSize.Location = new System.Drawing.Point(252, 102);
            this.labWasteSize.Text = "of 0.0 mL";
            this.labWasteSize.Name = "labWasteSize";
            this.labWasteSize.TabIndex = 16;
            // 
            // btnWasteEmpty
            // 
            this.btnWasteEmpty.Location = new System.Drawing.Point(330, 97);
            this.btnWasteEmpty.Size = new System.Drawing.Size(60, 23);
            this.btnWasteEmpty.Text = "Empty";
            this.btnWasteEmpty.UseVisualStyleBackColor = true;
            this.btnWasteEmpty.Click += new System.EventHandler(this.btnFull_Click);
            this.btnWasteEmpty.Name = "btnWasteEmpty";
            this.btnWasteEmpty.TabIndex = 17;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 134);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 134);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 19;
            // 
            // FormSolutionVol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 169);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnWasteEmpty);
            this.Controls.Add(this.labWasteSize);
            this.Controls.Add(this.numWaste);
            this.Controls.Add(this.labWaste);
            this.Controls.Add(this.btnCondFull);
            this.Controls.Add(this.labCondSize);
            this.Controls.Add(this.numCond);
            this.Controls.Add(this.labCond);
            this.Controls.Add(this.btnGel2Full);
            this.Controls.Add(this.labGel2Size);
            this.Controls.Add(this.numGel2);
            this.Controls.Add(this.textGel2Name);
            this.Controls.Add(this.labGel2);
            this.Controls.Add(this.btnGel1Full);
            this.Controls.Add(this.labGel1Size);
            this.Controls.Add(this.numGel1);
            this.Controls.Add(this.textGel1Name);
            this.Controls.Add(this.labGel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSolutionVol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Solution Levels";
            ((System.ComponentModel.ISupportInitialize)(this.numGel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaste)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labGel1;
        private System.Windows.Forms.TextBox textGel1Name;
        private System.Windows.Forms.NumericUpDown numGel1;
        private System.Windows.Forms.Label labGel1Size;
        private System.Windows.Forms.Button btnGel1Full;
        private System.Windows.Forms.Label labGel2;
        private System.Windows.Forms.TextBox textGel2Name;
        private System.Windows.Forms.NumericUpDown numGel2;
        private System.Windows.Forms.Label labGel2Size;
        private System.Windows.Forms.Button btnGel2Full;
        private System.Windows.Forms.Label labCond;
        private System.Windows.Forms.NumericUpDown numCond;
        private System.Windows.Forms.Label labCondSize;
        private System.Windows.Forms.Button btnCondFull;
        private System.Windows.Forms.Label labWaste;
        private System.Windows.Forms.NumericUpDown numWaste;
        private System.Windows.Forms.Label labWasteSize;
        private System.Windows.Forms.Button btnWasteEmpty;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
