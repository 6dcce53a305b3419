// Stand-in for the indicator controls of the outside measurement UI library
// NationalInstruments.UI.WindowsForms: Meter and Gauge (a needle over a dial with colored range
// fills) and Tank (a level bar). Plain Windows Forms controls that keep their value, range and
// caption and draw them with GDI+.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>Common part of the indicators: caption, range and value.</summary>
    public abstract class NumericIndicator : Control, ISupportInitialize
    {
        private string caption = "";
        private Font captionFont;
        private CaptionPosition captionPosition;
        private bool captionVisible = true;
        private Range range = new Range(0, 10);
        private double value;

        protected NumericIndicator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public string Caption { get { return caption; } set { caption = value; Draw.Redraw(this); } }
        public Font CaptionFont { get { return captionFont ?? Font; } set { captionFont = value; Draw.Redraw(this); } }
        public CaptionPosition CaptionPosition { get { return captionPosition; } set { captionPosition = value; Draw.Redraw(this); } }
        public bool CaptionVisible { get { return captionVisible; } set { captionVisible = value; Draw.Redraw(this); } }
        public Range Range { get { return range; } set { range = value; Draw.Redraw(this); } }
        public double Value { get { return value; } set { this.value = value; Draw.Redraw(this); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Where v lies in the range, from 0 to 1.</summary>
        protected double Fraction(double v)
        {
            double f = (v - range.Minimum) / (range.Maximum - range.Minimum);
            return double.IsNaN(f) ? 0 : Math.Max(0, Math.Min(1, f));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (captionVisible && !string.IsNullOrEmpty(caption))
            {
                int h = CaptionFont.Height + 4;
                Rectangle cr = new Rectangle(r.X, captionPosition == CaptionPosition.Bottom ? r.Bottom - h : r.Y, r.Width, h);
                using (Brush b = new SolidBrush(ForeColor))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    e.Graphics.DrawString(caption, CaptionFont, b, cr, sf);
                }
                r.Height -= h;
                if (captionPosition != CaptionPosition.Bottom) r.Y += h;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawValue(e.Graphics, r);
        }

        protected abstract void DrawValue(Graphics g, Rectangle r);
    }

    /// <summary>A half dial: the needle turns from the range minimum (left) to the maximum (right).</summary>
    public class Meter : NumericIndicator
    {
        internal float Start = 180, Sweep = 180;

        public Meter() { RangeFills = new List<ScaleRangeFill>(); }

        public List<ScaleRangeFill> RangeFills { get; private set; }

        protected override void DrawValue(Graphics g, Rectangle r)
        {
            int fh = Font.Height, d = Math.Min(r.Width - 2 * fh, Sweep > 180 ? r.Height - 2 * fh : 2 * (r.Height - 2 * fh));
            if (d < 10) return;
            Rectangle dial = new Rectangle(r.X + (r.Width - d) / 2, r.Y + fh, d, d);
            PointF c = new PointF(dial.X + d / 2f, dial.Y + d / 2f);
            foreach (ScaleRangeFill f in RangeFills)
            {
                if (f.Range == null || f.Style == null) continue;
                float a0 = Angle(f.Range.Minimum), a1 = Angle(f.Range.Maximum);
                for (int i = 0; i < 16; i++)
                {
                    using (Pen p = new Pen(f.Style.At(i / 15.0), 8))
                        g.DrawArc(p, dial, a0 + (a1 - a0) * i / 16, (a1 - a0) / 16 + 0.5f);
                }
            }
            // Only a bare arc is drawn here, with no tick marks and only the two end labels below;
            // the library's meter and gauge scales draw major and minor ticks, with labels at the
            // major divisions.
            g.DrawArc(Pens.Black, dial, Start, Sweep);
            using (Brush b = new SolidBrush(ForeColor))
            {
                // Labels at the two ends of the scale.
                for (int i = 0; i < 2; i++)
                {
                    double v = i == 0 ? Range.Minimum : Range.Maximum;
                    double a = Angle(v) * Math.PI / 180;
                    string s = v.ToString("G4");
                    SizeF sz = g.MeasureString(s, Font);
                    g.DrawString(s, Font, b, (float)(c.X + Math.Cos(a) * d / 2) - sz.Width / 2, (float)(c.Y + Math.Sin(a) * d / 2) + 2);
                }
            }
            double n = Angle(Value) * Math.PI / 180;
            using (Pen p = new Pen(Color.Black, 3))
                g.DrawLine(p, c, new PointF((float)(c.X + Math.Cos(n) * d * 0.45), (float)(c.Y + Math.Sin(n) * d * 0.45)));
            g.FillEllipse(Brushes.Black, c.X - 4, c.Y - 4, 8, 8);
        }

        private float Angle(double v) { return Start + Sweep * (float)Fraction(v); }
    }

    /// <summary>A round gauge: like the meter, on a three-quarter dial.</summary>
    public class Gauge : Meter
    {
        public Gauge()
        {
            Start = 135;
            Sweep = 270;
        }

        public GaugeStyle GaugeStyle { get; set; }
        public NumericFormatMode EditRangeNumericFormatMode { get; set; }
    }

    /// <summary>A tank filled from the bottom up to the value, with the range ends written beside it.</summary>
    public class Tank : NumericIndicator
    {
        private Color fillColor = Color.DeepSkyBlue;
        private FillStyle fillStyle;

        public Color FillColor { get { return fillColor; } set { fillColor = value; Draw.Redraw(this); } }
        public FillStyle FillStyle { get { return fillStyle; } set { fillStyle = value; Draw.Redraw(this); } }

        protected override void DrawValue(Graphics g, Rectangle r)
        {
            string max = Range.Maximum.ToString("G4"), min = Range.Minimum.ToString("G4");
            int lw = (int)Math.Max(g.MeasureString(max, Font).Width, g.MeasureString(min, Font).Width) + 4;
            Rectangle body = new Rectangle(r.X + lw, r.Y + Font.Height / 2, r.Width - lw - 4, r.Height - Font.Height);
            if (body.Width < 4 || body.Height < 4) return;
            g.FillRectangle(Brushes.White, body);
            int h = (int)(body.Height * Fraction(Value));
            if (h > 0)
            {
                Rectangle level = new Rectangle(body.X, body.Bottom - h, body.Width, h);
                using (Brush b = fillStyle == FillStyle.HorizontalGradient ? (Brush)new LinearGradientBrush(body, Color.White, fillColor, 0f) : new SolidBrush(fillColor))
                    g.FillRectangle(b, level);
            }
            g.DrawRectangle(Pens.Black, body);
            using (Brush b = new SolidBrush(ForeColor))
            {
                g.DrawString(max, Font, b, r.X, body.Y - Font.Height / 2);
                g.DrawString(min, Font, b, r.X, body.Bottom - Font.Height / 2);
            }
        }
    }
}
