// Stand-in for AATI.Controls.Charting.Graph (outside chart control, built on the measurement UI
// library's scatter graph): a plain Windows Forms control holding the plots, axes and cursors the
// designers give it. It draws them with GDI+: a caption bar, the plot area with scale labels and
// grid, each plot as lines and/or points and each cursor as its lines. Axes in an auto-scale mode
// are fitted to their plots' data whenever that changes (raising YAxisRangeChanged for a Y axis).
// A cursor line can be dragged with the mouse (AfterMoveCursor follows); there is no zooming, so
// IsZoomed stays false and Zoom/ZoomPanReset are never raised.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NationalInstruments.UI;

namespace AATI.Controls.Charting
{
    public class Graph : Control, ISupportInitialize
    {
        private string caption = "";
        private bool captionVisible = true;
        private Rectangle area;
        private XYCursor drag;
        private bool dragX, dragY;

        public Graph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            CaptionBackColor = SystemColors.ControlDark;
            CaptionForeColor = SystemColors.ControlText;
            PlotAreaColor = Color.White;
            Plots = new ElementCollection<ScatterPlot>(PartChanged);
            XAxes = new ElementCollection<XAxis>(PartChanged);
            YAxes = new ElementCollection<YAxis>(PartChanged);
            Cursors = new ElementCollection<XYCursor>(PartChanged);
        }

        public event AfterMoveXYCursorEventHandler AfterMoveCursor;
        public event YAxisEventHandler YAxisRangeChanged;
        public event ActionEventHandler Zoom;
        public event ActionEventHandler ZoomPanReset;

        public ElementCollection<ScatterPlot> Plots { get; private set; }
        public ElementCollection<XAxis> XAxes { get; private set; }
        public ElementCollection<YAxis> YAxes { get; private set; }
        public ElementCollection<XYCursor> Cursors { get; private set; }

        public string Caption { get { return caption; } set { caption = value; Draw.Redraw(this); } }
        public bool CaptionVisible { get { return captionVisible; } set { captionVisible = value; Draw.Redraw(this); } }
        public Color CaptionBackColor { get; set; }
        public Color CaptionForeColor { get; set; }
        public Border Border { get; set; }
        public Border PlotAreaBorder { get; set; }
        public Color PlotAreaColor { get; set; }
        public Color SelectionColor { get; set; }
        public SelectionStyle SelectionStyle { get; set; }
        public bool RightMouseMenuEnabled { get; set; }
        public bool UseColorGenerator { get; set; }
        public bool ZoomAnimation { get; set; }
        public bool ZoomOnSelection { get; set; }
        /// <summary>This stand-in does not zoom.</summary>
        public bool IsZoomed { get { return false; } }

        /// <summary>Adds a point to the first plot.</summary>
        public void PlotXYAppend(double x, double y)
        {
            Plots[0].PlotXYAppend(x, y);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { PartChanged(this, EventArgs.Empty); }

        private void PartChanged(object sender, EventArgs e)
        {
            foreach (XAxis a in XAxes) AutoScale(a);
            foreach (YAxis a in YAxes)
            {
                YAxisEventHandler h = YAxisRangeChanged;
                if (AutoScale(a) && h != null) h(this, new YAxisEventArgs());
            }
            Draw.Redraw(this);
        }

        /// <summary>Fits an auto-scaled axis to the data of its plots; true when its range changed.</summary>
        private bool AutoScale(Axis a)
        {
            if (a.Mode == AxisMode.Fixed) return false;
            bool x = a is XAxis;
            double min = double.MaxValue, max = double.MinValue;
            foreach (ScatterPlot p in Plots)
            {
                if (AxisOf(p, x) == a) p.Bounds(x, ref min, ref max);
            }
            if (min > max) return false;
            if (a.Mode == AxisMode.AutoScaleVisibleLoose)
            {
                double step = Draw.Step(min, max, 5);
                min = Math.Floor(min / step) * step;
                max = Math.Ceiling(max / step) * step;
            }
            if (max <= min) max = min + 1;
            if (a.Range.Minimum == min && a.Range.Maximum == max) return false;
            a.Range = new NationalInstruments.UI.Range(min, max);
            return true;
        }

        /// <summary>The axis of this graph a plot (or a cursor's plot) is drawn against: its own if it is here, else the first.</summary>
        private Axis AxisOf(XYPlot p, bool x)
        {
            if (x) return p != null && XAxes.Contains(p.XAxis) ? p.XAxis : XAxes.Count > 0 ? XAxes[0] : null;
            return p != null && YAxes.Contains(p.YAxis) ? p.YAxis : YAxes.Count > 0 ? YAxes[0] : null;
        }

        private float Px(Axis a, double v, bool x)
        {
            double f = (v - a.Range.Minimum) / (a.Range.Maximum - a.Range.Minimum);
            if (double.IsNaN(f) || double.IsInfinity(f)) f = 0;
            f = Math.Max(-10, Math.Min(11, f));
            return x ? (float)(area.Left + f * area.Width) : (float)(area.Bottom - f * area.Height);
        }

        private double Value(Axis a, int px, bool x)
        {
            double f = x ? (Math.Max(area.Left, Math.Min(area.Right, px)) - area.Left) / (double)area.Width
                         : (area.Bottom - Math.Max(area.Top, Math.Min(area.Bottom, px))) / (double)area.Height;
            return a.Range.Minimum + f * (a.Range.Maximum - a.Range.Minimum);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            g.Clear(BackColor);
            if (captionVisible && !string.IsNullOrEmpty(caption))
            {
                Rectangle cr = new Rectangle(r.X, r.Y, r.Width, Font.Height + 4);
                using (Brush b = new SolidBrush(CaptionBackColor)) g.FillRectangle(b, cr);
                using (Brush b = new SolidBrush(CaptionForeColor))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    g.DrawString(caption, Font, b, cr, sf);
                r.Y += cr.Height;
                r.Height -= cr.Height;
            }
            XAxis xa = XAxes.Count > 0 ? XAxes[0] : null;
            YAxis ya = YAxes.Count > 0 ? YAxes[0] : null;
            int left = 8 + (ya != null && ya.Visible ? 45 + (string.IsNullOrEmpty(ya.Caption) ? 0 : Font.Height) : 0);
            int bottom = xa != null && xa.Visible ? Font.Height + 8 : 6;
            area = new Rectangle(r.X + left, r.Y + Font.Height / 2 + 2, r.Width - left - 14, r.Height - Font.Height / 2 - 2 - bottom);
            if (area.Width > 4 && area.Height > 4)
            {
                using (Brush b = new SolidBrush(PlotAreaColor)) g.FillRectangle(b, area);
                if (xa != null) DrawScale(g, xa, true);
                if (ya != null) DrawScale(g, ya, false);
                g.SetClip(area);
                foreach (ScatterPlot p in Plots) DrawPlot(g, p);
                foreach (XYCursor c in Cursors) DrawCursor(g, c);
                g.ResetClip();
                if (PlotAreaBorder != null) g.DrawRectangle(Pens.Black, area);
            }
            if (Border != null) g.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>Ticks, grid lines and labels of an axis, its caption and base line.</summary>
        private void DrawScale(Graphics g, Axis a, bool x)
        {
            double min = a.Range.Minimum, max = a.Range.Maximum;
            if (!(max > min) || double.IsInfinity(max - min)) return;
            ScaleLabeledDivisions major = a.MajorDivisions;
            ScaleDivisions minor = a.MinorDivisions;
            // About one label per 90 pixels across and per 30 up; a set interval is kept unless it would crowd them.
            int n = x ? Math.Max(1, area.Width / 90) : Math.Max(1, area.Height / 30);
            double step = !a.AutoSpacing && major.Interval > 0 && (max - min) / major.Interval <= 2 * n ? major.Interval : Draw.Step(min, max, n);
            if (minor.TickVisible && minor.Interval > 0 && (max - min) / minor.Interval <= 200)
            {
                for (double v = Math.Ceiling(min / minor.Interval) * minor.Interval; v <= max; v += minor.Interval) Tick(g, Px(a, v, x), x, 2);
            }
            using (Brush fb = new SolidBrush(ForeColor))
            using (Pen grid = new Pen(major.GridColor))
            {
                if (major.GridLineStyle == LineStyle.Dot) grid.DashStyle = DashStyle.Dot;
                for (double v = Math.Ceiling(min / step) * step; v <= max + step * 1e-9; v += step)
                {
                    float p = Px(a, v, x);
                    if (major.GridVisible && major.GridLineStyle != LineStyle.None)
                    {
                        if (x) g.DrawLine(grid, p, area.Top, p, area.Bottom); else g.DrawLine(grid, area.Left, p, area.Right, p);
                    }
                    if (major.TickVisible) Tick(g, p, x, 5);
                    if (!a.Visible) continue;
                    string s = major.LabelFormat != null ? major.LabelFormat.Format(v) : v.ToString("G5");
                    SizeF sz = g.MeasureString(s, Font);
                    if (x) g.DrawString(s, Font, fb, p - sz.Width / 2, area.Bottom + 5);
                    else g.DrawString(s, Font, fb, area.Left - sz.Width - 5, p - sz.Height / 2);
                }
                if (!x && a.Visible && !string.IsNullOrEmpty(a.Caption))
                {
                    GraphicsState st = g.Save();
                    g.TranslateTransform(area.Left - 52 - Font.Height, area.Top + area.Height / 2);
                    g.RotateTransform(-90);
                    SizeF sz = g.MeasureString(a.Caption, Font);
                    g.DrawString(a.Caption, Font, fb, -sz.Width / 2, 0);
                    g.Restore(st);
                }
            }
            XAxis xaxis = a as XAxis;
            if (xaxis != null && xaxis.BaseLineVisible && min <= 0 && max >= 0)
                g.DrawLine(Pens.Black, Px(a, 0, true), area.Top, Px(a, 0, true), area.Bottom);
        }

        private void Tick(Graphics g, float p, bool x, int len)
        {
            if (x) g.DrawLine(Pens.Black, p, area.Bottom, p, area.Bottom + len);
            else g.DrawLine(Pens.Black, area.Left - len, p, area.Left, p);
        }

        private void DrawPlot(Graphics g, XYPlot p)
        {
            Axis xa = AxisOf(p, true), ya = AxisOf(p, false);
            if (xa == null || ya == null) return;
            double[] xs, ys;
            p.GetData(out xs, out ys);
            PointF[] pts = new PointF[xs.Length];
            for (int i = 0; i < pts.Length; i++) pts[i] = new PointF(Px(xa, xs[i], true), Px(ya, ys[i], false));
            if (p.LineStyle != LineStyle.None && pts.Length > 1)
            {
                using (Pen pen = new Pen(p.LineColor))
                {
                    if (p.LineStyle == LineStyle.Dot) pen.DashStyle = DashStyle.Dot;
                    g.DrawLines(pen, pts);
                }
            }
            if (p.PointStyle == PointStyle.SolidTriangleDown)
            {
                using (Brush b = new SolidBrush(p.PointColor))
                {
                    foreach (PointF q in pts) g.FillPolygon(b, new[] { new PointF(q.X - 4, q.Y - 4), new PointF(q.X + 4, q.Y - 4), new PointF(q.X, q.Y + 4) });
                }
            }
        }

        private void DrawCursor(Graphics g, XYCursor c)
        {
            Axis xa = AxisOf(c.Plot, true), ya = AxisOf(c.Plot, false);
            if (xa == null || ya == null) return;
            using (Pen pen = new Pen(c.Color))
            {
                float px = Px(xa, c.XPosition, true), py = Px(ya, c.YPosition, false);
                if (c.VerticalCrosshairMode != CursorCrosshairMode.None) g.DrawLine(pen, px, area.Top, px, area.Bottom);
                if (c.HorizontalCrosshairMode != CursorCrosshairMode.None) g.DrawLine(pen, area.Left, py, area.Right, py);
            }
        }

        /// <summary>A press on (or within 4 pixels of) a cursor line picks that cursor up.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = Cursors.Count - 1; i >= 0 && drag == null && e.Button == MouseButtons.Left; i--)
            {
                XYCursor c = Cursors[i];
                Axis xa = AxisOf(c.Plot, true), ya = AxisOf(c.Plot, false);
                if (xa == null || ya == null) continue;
                dragX = c.VerticalCrosshairMode != CursorCrosshairMode.None && Math.Abs(Px(xa, c.XPosition, true) - e.X) <= 4;
                dragY = c.HorizontalCrosshairMode != CursorCrosshairMode.None && Math.Abs(Px(ya, c.YPosition, false) - e.Y) <= 4;
                if (dragX || dragY) drag = c;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (drag == null) return;
            if (dragX) drag.XPosition = Value(AxisOf(drag.Plot, true), e.X, true);
            if (dragY) drag.YPosition = Value(AxisOf(drag.Plot, false), e.Y, false);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            XYCursor moved = drag;
            drag = null;
            AfterMoveXYCursorEventHandler h = AfterMoveCursor;
            if (moved != null && h != null) h(this, new AfterMoveXYCursorEventArgs(moved));
        }
    }
}
