// Stand-in for ClassLib_Utilities.FormStatusTrend (outside library): the small window the main
// window pops up over its status bar. It draws the recent values of one parameter (ParamName:
// voltage, current or pressure) that its owner hands over with SetValues, over the trend's span.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class FormStatusTrend : Form
    {
        private readonly TimeSpan span;
        private double[] values = new double[0];
        private string paramName = "";

        public FormStatusTrend(TimeSpan span)
        {
            this.span = span;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 140);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public string ParamName
        {
            get { return paramName; }
            set { paramName = value; Text = value + " (last " + span + ")"; Invalidate(); }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Takes the recent values as a ring buffer whose newest value is at newestIndex.
        /// </summary>
        public void SetValues(double[] ring, int newestIndex)
        {
            int n = ring.Length;
            double[] v = new double[n];
            for (int i = 0; i < n; i++)
                v[i] = ring[((newestIndex + 1 + i) % n + n) % n];
            values = v;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(50, 8, ClientSize.Width - 58, ClientSize.Height - 30);
            g.DrawRectangle(Pens.Gray, r);
            g.DrawString("-" + span, Font, Brushes.Black, r.Left, r.Bottom + 2);
            if (values.Length < 2)
                return;
            double min = values.Min(), max = values.Max();
            if (max - min < 1e-9) { min -= 0.5; max += 0.5; }
            PointF[] pts = new PointF[values.Length];
            for (int i = 0; i < values.Length; i++)
                pts[i] = new PointF(r.Left + r.Width * i / (float)(values.Length - 1),
                                    (float)(r.Bottom - (values[i] - min) / (max - min) * r.Height));
            g.DrawLines(Pens.Blue, pts);
            g.DrawString(max.ToString("0.###"), Font, Brushes.Black, 2, r.Top);
            g.DrawString(min.ToString("0.###"), Font, Brushes.Black, 2, r.Bottom - Font.Height);
            string now = "now: " + values[values.Length - 1].ToString("0.###");
            g.DrawString(now, Font, Brushes.Black, r.Right - g.MeasureString(now, Font).Width, r.Bottom + 2);
        }
    }
}
