namespace IxtaLin
{
    partial class FormTalveVioViewRaw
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
            this.labInfo = new System.Windows.Forms.Label();
            this.graphs = new AATI.Controls.Charting.MultipleGraphs();
            this.SuspendLayout();
            // 
            // labInfo
            // 
            this.labInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(984, 24);
            this.labInfo.TabIndex = 0;
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // graphs
            // 
            this.graphs.BackColor = System.Drawing.Color.White;
            this.graphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphs.Header = "Capillary traces (x: frame)";
            this.graphs.Name = "graphs";
            this.graphs.TabIndex = 1;
            // 
            // FormTalveVioViewRaw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.graphs);
            this.Controls.Add(this.labInfo);
            this.Name = "FormTalveVioViewRaw";
            this.Text = "Raw data";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labInfo;
        private AATI.Controls.Charting.MultipleGraphs graphs;
    }
}
