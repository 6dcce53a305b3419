// Stand-in for the graph parts of the outside measurement UI library NationalInstruments.UI: the
// plots (XYPlot, ScatterPlot), axes (XAxis, YAxis) with their divisions, and cursors (XYCursor), as
// components the designers create and hand to a graph's Plots, XAxes, YAxes and Cursors. Plots keep
// the points they are given (the newest HistoryCapacity of them), axes their range and mode, cursors
// their position; each part tells the graphs holding it to redraw when it changes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI
{
    /// <summary>Base of the plots, axes and cursors: raises Changed for the graphs that hold it.</summary>
    public abstract class GraphPart : Component
    {
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        internal void Set<T>(ref T field, T value)
        {
            field = value;
            OnChanged();
        }
    }

    /// <summary>A graph's list of plots, axes or cursors; the graph hears of every part added and of its changes.</summary>
    public class ElementCollection<T> : Collection<T> where T : GraphPart
    {
        private readonly EventHandler changed;

        internal ElementCollection(EventHandler changed) { this.changed = changed; }

        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Hook(item, true);
        }

        protected override void SetItem(int index, T item)
        {
            Hook(this[index], false);
            base.SetItem(index, item);
            Hook(item, true);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            Hook(item, false);
        }

        protected override void ClearItems()
        {
            List<T> old = new List<T>(this);
            base.ClearItems();
            foreach (T item in old) Hook(item, false);
        }

        private void Hook(T item, bool on)
        {
            if (on) item.Changed += changed; else item.Changed -= changed;
            changed(this, EventArgs.Empty);
        }
    }

    /// <summary>A plot of (x, y) points against one X and one Y axis, drawn as lines and/or points.</summary>
    public class XYPlot : GraphPart
    {
        private readonly List<double> xs = new List<double>(), ys = new List<double>();
        private int capacity = 10000;
        private XAxis xAxis;
        private YAxis yAxis;

        public XYPlot()
        {
            LineColor = Color.Black;
            PointColor = Color.Black;
        }

        public XAxis XAxis { get { return xAxis; } set { Set(ref xAxis, value); } }
        public YAxis YAxis { get { return yAxis; } set { Set(ref yAxis, value); } }
        public Color LineColor { get; set; }
        public ColorPrecedence LineColorPrecedence { get; set; }
        public LineStyle LineStyle { get; set; }
        public Color PointColor { get; set; }
        public PointStyle PointStyle { get; set; }

        /// <summary>How many points the plot keeps; older ones are dropped first.</summary>
        public int HistoryCapacity
        {
            get { return capacity; }
            set
            {
                lock (xs) { capacity = Math.Max(1, value); Trim(); }
                OnChanged();
            }
        }

        /// <summary>Replaces the data with the pairs (x[i], y[i]).</summary>
        public void PlotXY(double[] x, double[] y)
        {
            lock (xs)
            {
                xs.Clear();
                ys.Clear();
                int n = Math.Min(x.Length, y.Length);
                for (int i = 0; i < n; i++) { xs.Add(x[i]); ys.Add(y[i]); }
                Trim();
            }
            OnChanged();
        }

        /// <summary>Adds one point after the others.</summary>
        public void PlotXYAppend(double x, double y)
        {
            lock (xs) { xs.Add(x); ys.Add(y); Trim(); }
            OnChanged();
        }

        public void ClearData()
        {
            lock (xs) { xs.Clear(); ys.Clear(); }
            OnChanged();
        }

        private void Trim()
        {
            int n = xs.Count - capacity;
            if (n > 0) { xs.RemoveRange(0, n); ys.RemoveRange(0, n); }
        }

        internal void GetData(out double[] x, out double[] y)
        {
            lock (xs) { x = xs.ToArray(); y = ys.ToArray(); }
        }

        /// <summary>Widens min..max to take in the plot's x (or y) values.</summary>
        internal void Bounds(bool x, ref double min, ref double max)
        {
            lock (xs)
            {
                foreach (double v in x ? xs : ys)
                {
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    if (v < min) min = v;
                    if (v > max) max = v;
                }
            }
        }
    }

    public class ScatterPlot : XYPlot { }

    /// <summary>Scale divisions: the step between ticks (0: chosen by the graph), ticks and grid lines.</summary>
    public class ScaleDivisions
    {
        public ScaleDivisions() { GridColor = Color.LightGray; }
        public double Interval { get; set; }
        public bool TickVisible { get; set; }
        public bool GridVisible { get; set; }
        public Color GridColor { get; set; }
        public LineStyle GridLineStyle { get; set; }
    }

    /// <summary>Major divisions, which carry the labels.</summary>
    public class ScaleLabeledDivisions : ScaleDivisions
    {
        public ScaleLabeledDivisions() { TickVisible = true; }
        public FormatString LabelFormat { get; set; }
    }

    /// <summary>An axis: its range, how the graph scales it to the data, caption and divisions.</summary>
    public abstract class Axis : GraphPart
    {
        private Range range = new Range(0, 10);
        private AxisMode mode;

        protected Axis()
        {
            Visible = true;
            AutoSpacing = true;
            MajorDivisions = new ScaleLabeledDivisions();
            MinorDivisions = new ScaleDivisions();
        }

        public Range Range { get { return range; } set { Set(ref range, value); } }
        /// <summary>Fixed keeps Range; the auto-scale modes fit it to the data of the plots on this axis.</summary>
        public AxisMode Mode { get { return mode; } set { Set(ref mode, value); } }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        /// <summary>When true (or MajorDivisions.Interval is 0) the graph picks the label step itself.</summary>
        public bool AutoSpacing { get; set; }
        public ScaleLabeledDivisions MajorDivisions { get; private set; }
        public ScaleDivisions MinorDivisions { get; private set; }
    }

    public class XAxis : Axis
    {
        /// <summary>Draws a line at x = 0.</summary>
        public bool BaseLineVisible { get; set; }
    }

    public class YAxis : Axis { }

    /// <summary>A cursor on a plot: a vertical line at XPosition and a horizontal one at YPosition.</summary>
    public class XYCursor : GraphPart, ISupportInitialize
    {
        private double x, y;
        private Color color = Color.Black;

        public double XPosition { get { return x; } set { Set(ref x, value); } }
        public double YPosition { get { return y; } set { Set(ref y, value); } }
        public Color Color { get { return color; } set { Set(ref color, value); } }
        public XYPlot Plot { get; set; }
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; }
        public CursorCrosshairMode VerticalCrosshairMode { get; set; }
        public Size PointSize { get; set; }
        public PointStyle PointStyle { get; set; }
        public CursorSnapMode SnapMode { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
