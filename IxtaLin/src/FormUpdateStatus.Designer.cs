namespace IxtaLin
{
    partial class FormUpdateStatus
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
            this.textEvents = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textEvents
            // 
            this.textEvents.BackColor = System.Drawing.SystemColors.Window;
            this.textEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEvents.Location = new System.Drawing.Point(0, 0);
            this.textEvents.Multiline = true;
            this.textEvents.Name = "textEvents";
            this.textEvents.ReadOnly = true;
            this.textEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textEvents.Size = new System.Drawing.Size(384, 161);
            this.textEvents.TabIndex = 0;
            // 
            // FormUpdateStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.textEvents);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdateStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Software Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textEvents;
    }
}
