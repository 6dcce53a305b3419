/*
 * Shows one clsMethod as a task panel. Each constructor first runs InitializeComponent, then adds
 * the summary and notes buttons for any type but UTILITY, then fills the header and task list
 * through UpdateText. SetMethodColor, UpdateBackgroundAndForeground and TraySchemeUpdate all
 * colour the panel the same way: toolbar background, header text, cancel and resize images, and
 * button text, all from one background colour. The summary button can swap in an edited method
 * object and then rebuild the text. The notes button changes RunNotes on the current object in
 * place.
 */
using System;
using System.Linq;
using AATI.Utility.Files;
using System.Windows.Forms;
using ClassLib_Utilities;
using IxtaLin.MethodClasses;
using System.Drawing;
using System.ComponentModel;

namespace IxtaLin.MethodClasses
{
    /// <summary>
    /// Run-screen panel for one method: a header with type, name and tray or gel, and a scrollable
    /// list of task summaries.
    /// </summary>
    public class ctrlMethod : ctrlTaskBase
    {
        /// <summary>
        /// Replaced by the edited object in btnMethodView_Click and set to null in Dispose, so
        /// Method can return a different object than the one passed in, or null after disposal.
        /// </summary>
        private clsMethod method;
		private System.Windows.Forms.ToolStripButton btnMethodView;
		private System.Windows.Forms.ToolStripButton btnEditNotes;
		private System.Windows.Forms.ToolStripMenuItem menuEditNotes;
        private System.ComponentModel.IContainer components;
        private Label labSummaryTxt;
        private Panel panel1;
        
        public clsMethod Method { get { return method; } }
        /// <summary>
        /// Only SetMethodColor stores a value here; UpdateBackgroundAndForeground and
        /// TraySchemeUpdate recolour the panel without changing it.
        /// </summary>
        public Color MethodColor { get; set; }
        
        public ctrlMethod(clsMethod cMethod)
        {
            // InitializeComponent must come before UpdateText, because it creates labSummaryTxt,
            // which UpdateText writes to.
            InitializeComponent();
            method = cMethod;

            // Utility methods get neither button; btnMethodView and btnEditNotes then stay null.
            if (method.MethodType != methodTypes.UTILITY)
            {
                this.btnMethodView = new System.Windows.Forms.ToolStripButton();
                this.btnMethodView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                this.btnMethodView.Image = global::IxtaLin.Properties.Resources.Samp;
                this.btnMethodView.ImageTransparentColor = System.Drawing.Color.White;
                this.btnMethodView.Name = "btnMethodView";
                this.btnMethodView.Size = new System.Drawing.Size(122, 22);
                this.btnMethodView.Text = "Method summary";
                this.btnMethodView.ForeColor = Color.White;
                this.btnMethodView.ToolTipText = "View method summary information";
                this.btnMethodView.Click += new System.EventHandler(this.btnMethodView_Click);
                // Both buttons are right-aligned and added in this order, so they sit at the right
                // end of the base toolbar.
                this.toolStrip.Items.Add(this.btnMethodView);

                this.btnEditNotes = new System.Windows.Forms.ToolStripButton();
                this.btnEditNotes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                this.btnEditNotes.Image = global::IxtaLin.Properties.Resources.edit;
                this.btnEditNotes.ImageTransparentColor = System.Drawing.Color.White;
                this.btnEditNotes.Name = "btnEditNotes";
                this.btnEditNotes.Size = new System.Drawing.Size(122, 22);
                this.btnEditNotes.Text = "View/Edit Notes";
                this.btnEditNotes.ForeColor = Color.White;
                this.btnEditNotes.ToolTipText = "Edit method notes";
                this.btnEditNotes.Click += new System.EventHandler(this.editNotes_Click);
                this.toolStrip.Items.Add(this.btnEditNotes);
            }
            UpdateText();
        }

        /// <summary>
        /// Builds the same two buttons as the single-argument constructor, except that
        /// btnMethodView's text colour is not set. No colour is applied to the panel during
        /// construction.
        /// </summary>
        public ctrlMethod(clsMethod cMethod, Color Tray1MethodColor, Color Tray2MethodColor, Color Tray3MethodColor)
        {
            InitializeComponent();
            method = cMethod;

            if (method.MethodType != methodTypes.UTILITY)
            {
                this.btnMethodView = new System.Windows.Forms.ToolStripButton();
                this.btnMethodView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                this.btnMethodView.Image = global::IxtaLin.Properties.Resources.Samp;
                this.btnMethodView.ImageTransparentColor = Color.White;
                this.btnMethodView.Name = "btnMethodView";
                this.btnMethodView.Size = new System.Drawing.Size(122, 22);
                this.btnMethodView.Text = "Method summary";
                this.btnMethodView.ToolTipText = "View method summary information";
                this.btnMethodView.Click += new System.EventHandler(this.btnMethodView_Click);
                this.toolStrip.Items.Add(this.btnMethodView);

                this.btnEditNotes = new System.Windows.Forms.ToolStripButton();
                this.btnEditNotes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                this.btnEditNotes.Image = global::IxtaLin.Properties.Resources.edit;
                this.btnEditNotes.ImageTransparentColor = System.Drawing.Color.White;
                this.btnEditNotes.Name = "btnEditNotes";
                this.btnEditNotes.Size = new System.Drawing.Size(122, 22);
                this.btnEditNotes.Text = "View/Edit Notes";
                this.btnEditNotes.ForeColor = Color.White;
                this.btnEditNotes.ToolTipText = "Edit method notes";
                this.btnEditNotes.Click += new System.EventHandler(this.editNotes_Click);
                this.toolStrip.Items.Add(this.btnEditNotes);
            }
            UpdateText();
        }

        /// <summary>
        /// Keeps the colour in MethodColor and applies it to the toolbar, header and buttons.
        /// </summary>
        public void SetMethodColor(Color color)
        {
            MethodColor = color;
            UpdateBackgroundAndForeground(color);
        }

		/// <summary>
		/// The null checks are needed because utility methods never create the two buttons.
		/// </summary>
		public void UpdateBackgroundAndForeground(Color color)
		{
			this.toolStrip.BackColor = color;
			// Text colours are derived from the background through GetForeColor rather than fixed.
			this.HeaderForeColor = clsColorConverter.GetForeColor(color);

            // Cancel and resize images are switched together with the text colours, so icons and
            // text change as one when the background changes.
            invertButtonImageColor(color);
			if (btnMethodView != null) btnMethodView.ForeColor = clsColorConverter.GetForeColor(color);
			if (btnEditNotes != null) btnEditNotes.ForeColor = clsColorConverter.GetForeColor(color);
		}

        /// <summary>
        /// Colour follows the tray of the selected row: Tray4 rows take the first colour, Tray5 the
        /// second, Tray6 the third. Any other position leaves the colours as they are.
        /// </summary>
        public void TraySchemeUpdate(Color Tray1MethodColor, Color Tray2MethodColor, Color Tray3MethodColor)
        {
			// Method is null after Dispose, so this must not be called on a disposed control.
			switch (Method.SelRow)
			{
				case FS10K_StagePositions.Tray4A:
				case FS10K_StagePositions.Tray4B:
				case FS10K_StagePositions.Tray4C:
				case FS10K_StagePositions.Tray4D:
				case FS10K_StagePositions.Tray4E:
				case FS10K_StagePositions.Tray4F:
				case FS10K_StagePositions.Tray4G:
				case FS10K_StagePositions.Tray4H:
					// Each tray branch repeats the four steps of UpdateBackgroundAndForeground
					// with its own colour.
					this.toolStrip.BackColor = Tray1MethodColor;
					this.HeaderForeColor = clsColorConverter.GetForeColor(Tray1MethodColor);

					invertButtonImageColor(Tray1MethodColor);

					if (btnMethodView != null) btnMethodView.ForeColor = clsColorConverter.GetForeColor(Tray1MethodColor);
					if (btnEditNotes != null) btnEditNotes.ForeColor = clsColorConverter.GetForeColor(Tray1MethodColor);
					break;
				case FS10K_StagePositions.Tray5A:
				case FS10K_StagePositions.Tray5B:
				case FS10K_StagePositions.Tray5C:
				case FS10K_StagePositions.Tray5D:
				case FS10K_StagePositions.Tray5E:
				case FS10K_StagePositions.Tray5F:
				case FS10K_StagePositions.Tray5G:
				case FS10K_StagePositions.Tray5H:
					this.toolStrip.BackColor = Tray2MethodColor;
					this.HeaderForeColor = clsColorConverter.GetForeColor(Tray2MethodColor);

					invertButtonImageColor(Tray2MethodColor);

					if (btnMethodView != null) btnMethodView.ForeColor = clsColorConverter.GetForeColor(Tray2MethodColor);
					if (btnEditNotes != null) btnEditNotes.ForeColor = clsColorConverter.GetForeColor(Tray2MethodColor);
					break;
				case FS10K_StagePositions.Tray6A:
				case FS10K_StagePositions.Tray6B:
				case FS10K_StagePositions.Tray6C:
				case FS10K_StagePositions.Tray6D:
				case FS10K_StagePositions.Tray6E:
				case FS10K_StagePositions.Tray6F:
				case FS10K_StagePositions.Tray6G:
				case FS10K_StagePositions.Tray6H:
					this.toolStrip.BackColor = Tray3MethodColor;
					this.HeaderForeColor = clsColorConverter.GetForeColor(Tray3MethodColor);

					invertButtonImageColor(Tray3MethodColor);

					if (btnMethodView != null) btnMethodView.ForeColor = clsColorConverter.GetForeColor(Tray3MethodColor);
					if (btnEditNotes != null) btnEditNotes.ForeColor = clsColorConverter.GetForeColor(Tray3MethodColor);
					break;
			}
		}

        /// <summary>
        /// Where ChangeImageColor is true, the black cancel and resize images are used with white
        /// as transparent; otherwise the default images are used with black as transparent.
        /// </summary>
        private void invertButtonImageColor(Color backgroundColor)
        {
            // The image and its transparent colour are changed as a pair, so the transparent key
            // always matches the background of the image in use.
            if (clsColorConverter.ChangeImageColor(backgroundColor))
            {
                btnCancel.ImageTransparentColor = Color.White;
                btnCancel.Image = global::IxtaLin.Properties.Resources._ButtonCnxBlack;
                btnResize.ImageTransparentColor = Color.White;
                btnResize.Image = global::IxtaLin.Properties.Resources._ButtonMaxBlack;
            }
            else
            {
                btnCancel.ImageTransparentColor = Color.Black;
                btnCancel.Image = global::IxtaLin.Properties.Resources._ButtonCnx;
                btnResize.ImageTransparentColor = Color.Black;
                btnResize.Image = global::IxtaLin.Properties.Resources._ButtonMax;
            }
        }

        /// <summary>
        /// Builds the header, e.g. "SEPARATION, Method: 'name', Tray: &lt;stage name&gt;, Gel: 1",
        /// and the body with one task summary per line.
        /// </summary>
        private void UpdateText()
        {
            // MethodType.ToString() gives the enum member's name, e.g. "SEPARATION", as the first
            // word of the header.
            string txt = method.MethodType.ToString() + ", Method: '" + method.Name + "'";
            string gels = "";
            int i = 0;

            if (method.MethodType == methodTypes.SEPARATION)
            {
                {
                    // The cast assumes every method whose type is SEPARATION is a clsMethodSep;
                    // any other class with that type would throw InvalidCastException here.
                    i = ((clsMethodSep)method).gelSelect;
                    // StageNames is indexed by the numeric value of SelRow.
                    txt += ", Tray: " + AppInfo.StageNames[(int)method.SelRow];
                    txt += ", Gel: " + i;
                }
            }
            else if (method.MethodType == methodTypes.CONDITIONING)
            {
                // gelSelect is 1-based and becomes a 0-based index into GelNames. Steps that are
                // off or out of range are skipped, and the last enabled step wins: with steps
                // using gels 1 and 2 both enabled, GelNames[1] is shown.
                for (int j = 0; j < ((clsMethodCond)method).DoStep.Length; j++)
                {
                    // A gelSelect of 0 becomes -1 and fails the range check, so that step adds no
                    // gel name.
                    i = ((clsMethodCond)method).gelSelect[j]-1;
                    if (((clsMethodCond)method).DoStep[j] &&
                        i >= 0 && i < clsMethodCond.GelNames.Length)
                    {
                        gels = clsMethodCond.GelNames[i];
                    }
                }
                // If no enabled step has a gel in range, the header ends after the quoted method
                // name.
                if (gels != "") txt += ", " + gels;
            }
            // Header is set once per call, from the full string built above.
            Header = txt;

            string str = "";
            // A newline follows every summary, the last one too, so the label text ends with "\n".
            // With no tasks the label is emptied.
            for (int k = 0; k < method.Tasks.Count; k++)
            {
                str += method.Tasks[k].Summary;
                str += "\n";
            }
            // The label sizes itself to its text inside the auto-scrolling panel1, so a long task
            // list scrolls instead of being cut off.
            labSummaryTxt.Text = str;
        }

        private void btnMethodView_Click(object sender, EventArgs e)
        {
            // Park serves as "no row saved". For separation methods the selected row and a copy of
            // the sample info are taken before the dialog, because an edit replaces method with
            // frm.Method, and they are put back onto it afterwards.
            FS10K_StagePositions currSelRow = FS10K_StagePositions.Park;
            // Stays null for other method types, so the restore step below only runs when a
            // separation method was saved.
            ClassLib_Utilities.SampRec[] savedInfo = null;
            if (method != null)
            {
                if (method.MethodType == methodTypes.SEPARATION)
                {
                    currSelRow = method.SelRow;
                    // ToArray takes a separate array, so changes to the method's list during the
                    // dialog do not change this copy.
                    savedInfo = method.SampInfo.ToArray();
                }
                FormViewMethod frm = new FormViewMethod(method as clsMethod);
                
                // Editing is offered unless AppInfo.ViewMethodOnly is set.
                frm.ShowEdit = !AppInfo.ViewMethodOnly;

                // ShowDialog blocks until the form is closed, so Edited and Method are read only
                // after the user is done.
                frm.ShowDialog();
                if (frm.Edited)
                {
                    // From here on the panel shows the edited object, and callers using Method get
                    // the new one.
                    method = frm.Method;
                    if (method.MethodType == methodTypes.SEPARATION)
                    {
                        // A row that really was Park is not put back, because Park also marks
                        // "nothing saved".
                        if (currSelRow != FS10K_StagePositions.Park) method.SetSelectedRow(currSelRow);
                        if (savedInfo != null) method.SetSampInfo(savedInfo);
                    }
                    // Header and summary are rebuilt only after an edit.
                    UpdateText();
                }
            }
        }
        
        
        private void editNotes_Click(object sender, EventArgs e)
        {
			// The editor starts from the method's current notes, so unchanged text is written back
			// unchanged.
			FormNoteEditor frm = new FormNoteEditor(method.RunNotes);
			frm.ShowDialog();

			// Notes are replaced with whatever the editor returns, however the dialog was closed.
			method.RunNotes = frm.getNote();
        }
        
        /// <summary>
        /// Disposes the designer container if one was created, then clears method, then hands off
        /// to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Drops the method reference so the disposed control no longer holds it.
            method = null;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Sets up the label inside an auto-scrolling panel that fills the space below the toolbar.
        /// The placeholder label text is always replaced by UpdateText in both constructors.
        /// </summary>
        private void InitializeComponent()
        {
            this.labSummaryTxt = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBasicControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.Controls.Add(this.panel1);
            this.panelBasicControl.Size = new System.Drawing.Size(441, 89);
            this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.panel1, 0);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Size = new System.Drawing.Size(441, 25);
            // 
            // labSummaryTxt
            // 
            this.labSummaryTxt.AutoSize = true;
            this.labSummaryTxt.Location = new System.Drawing.Point(3, 3);
            this.labSummaryTxt.Name = "labSummaryTxt";
            this.labSummaryTxt.Size = new System.Drawing.Size(318, 13);
            this.labSummaryTxt.TabIndex = 4;
            this.labSummaryTxt.Text = "Now is the time for all good men to come to the aid of their country";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.labSummaryTxt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 64);
            this.panel1.TabIndex = 5;
            // 
            // ctrlMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctrlMethod";
            this.Size = new System.Drawing.Size(441, 89);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
