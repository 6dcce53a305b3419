/*
 * Asks the user to choose one of three AppInfo.KloehnValvePositions: Conditioning, Gel1 or Gel2.
 * GetSolution resets the static selSolution to 0, and the constructor uses it as the starting
 * combo index. On OK, the chosen name is parsed back to the enum and its integer value is
 * returned. The result is -1 when the dialog ends any other way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLib_Utilities;

namespace IxtaLin
{
	/// <summary>
	/// Summary description for FormGetSolution.
	/// </summary>
	public class FormGetSolution : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox comboSolutions;
		private System.Windows.Forms.Label labSolution;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Static so that GetSolution can read it after the form closes; the same value picks the
		/// initial combo index.
		/// </summary>
		private static int selSolution;

		public FormGetSolution()
		{

			InitializeComponent();
			SetFormText();

			InitSolutionCombo();
		}

		private void InitSolutionCombo()
		{
			comboSolutions.Items.Clear();
			comboSolutions.Items.Add(AppInfo.KloehnValvePositions.Conditioning.ToString());
			comboSolutions.Items.Add(AppInfo.KloehnValvePositions.Gel1.ToString());
			comboSolutions.Items.Add(AppInfo.KloehnValvePositions.Gel2.ToString());
			comboSolutions.SelectedIndex = selSolution;
		}

		private void SetFormText()
		{
			// With language text turned off, or on an empty lookup, the designer captions stay.
			if (AppInfo.UseLanguageText)
			{
				string aText;


				// Set form header text
				aText = clsLanguage.GetText("Select solution");
				if (aText != string.Empty)
					this.Text = aText;

				// Name
				aText = clsLanguage.GetText("Solution");
				if (aText != string.Empty)
					labSolution.Text = aText + ":";

				// OK button
				aText = clsLanguage.GetText("OK");
				if (aText != string.Empty)
					btnOK.Text = aText;

				// Cancel button
				aText = clsLanguage.GetText("Cancel");
				if (aText != string.Empty)
					btnCancel.Text = aText;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string solPos = comboSolutions.Text.Trim();
			try
			{
				// Parsing by name returns the enum member's integer value, not the combo index. On
				// failure the error is shown and logged, no DialogResult is set, and the dialog
				// stays open.
				selSolution = (int)Enum.Parse(typeof(AppInfo.KloehnValvePositions), solPos);
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"Parsing Error");
				clsLog.ErrorLog("Sel Solution", "Solution Parsing error: " + ex.Message);
			}

		}

		public static int GetSolution()
		{
			selSolution = 0;
			FormGetSolution frm = new FormGetSolution();
			// Cancel or closing the window gives -1, which callers can tell apart from any valid
			// position.
			if (frm.ShowDialog() != DialogResult.OK)
				selSolution = -1;

			return selSolution;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGetSolution));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comboSolutions = new System.Windows.Forms.ComboBox();
            this.labSolution = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(65, 65);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(146, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // comboSolutions
            // 
            this.comboSolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSolutions.FormattingEnabled = true;
            this.comboSolutions.Location = new System.Drawing.Point(90, 12);
            this.comboSolutions.Name = "comboSolutions";
            this.comboSolutions.Size = new System.Drawing.Size(131, 21);
            this.comboSolutions.TabIndex = 2;
            // 
            // labSolution
            // 
            this.labSolution.AutoSize = true;
            this.labSolution.Location = new System.Drawing.Point(36, 15);
            this.labSolution.Name = "labSolution";
            this.labSolution.Size = new System.Drawing.Size(48, 13);
            this.labSolution.TabIndex = 3;
            this.labSolution.Text = "Solution:";
            // 
            // FormGetSolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(251, 100);
            this.Controls.Add(this.labSolution);
            this.Controls.Add(this.comboSolutions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormGetSolution";
            this.Text = "Select solution";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
