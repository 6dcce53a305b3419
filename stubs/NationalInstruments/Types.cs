// Stand-in for the small types of the outside measurement UI library NationalInstruments.UI that the
// graphs, meters, gauges and tanks use: Range, the style and mode enums, the format and fill-style
// types and the event args and handlers. They only keep what the code gives them; the stand-in
// controls read them to draw.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    /// <summary>A range of values from Minimum to Maximum.</summary>
    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
    }

    public enum AxisMode { Fixed, AutoScaleEveryChange, AutoScaleVisibleLoose }
    public enum CaptionPosition { Top, Bottom }
    public enum ColorPrecedence { UserDefinedColor, UserSetting }
    public enum CursorCrosshairMode { Full, None }
    public enum CursorSnapMode { NearestPoint }
    public enum FormatStringMode { DateTime }
    public enum GaugeStyle { SunkenWithThickNeedle }
    public enum LineStyle { Solid, Dot, None }
    public enum PointStyle { None, SolidTriangleDown }
    public enum SelectionStyle { OperatingSystem }

    /// <summary>A black frame; a null border draws none.</summary>
    public sealed class Border
    {
        public static readonly Border SolidBlack = new Border();
        private Border() { }
    }

    /// <summary>Fill of a tank: null is solid, HorizontalGradient runs from white to the fill color.</summary>
    public sealed class FillStyle
    {
        public static readonly FillStyle HorizontalGradient = new FillStyle();
        private FillStyle() { }
    }

    /// <summary>Number format of a gauge's range editor (kept only).</summary>
    public sealed class NumericFormatMode
    {
        private NumericFormatMode() { }
        public static NumericFormatMode CreateSimpleDoubleMode() { return new NumericFormatMode(); }
    }

    /// <summary>Label format of a scale: DateTime shows the value as seconds in a date/time format.</summary>
    public class FormatString
    {
        private readonly FormatStringMode mode;
        private readonly string format;

        public FormatString(FormatStringMode mode, string format)
        {
            this.mode = mode;
            this.format = format;
        }

        internal string Format(double v)
        {
            if (mode == FormatStringMode.DateTime && v >= 0 && v < 1e9)
                return DateTime.MinValue.AddSeconds(v).ToString(format);
            return v.ToString("G5");
        }
    }

    /// <summary>Colors a range of a meter or gauge scale.</summary>
    public class ScaleRangeFill
    {
        public ScaleRangeFill() { Range = new Range(0, 10); }
        public Range Range { get; set; }
        public ScaleRangeFillStyle Style { get; set; }
    }

    /// <summary>A gradient from one color to another; point (0..1) is where the middle color falls.</summary>
    public sealed class ScaleRangeFillStyle
    {
        private Color from, to;
        private double point;

        private ScaleRangeFillStyle() { }

        public static ScaleRangeFillStyle CreateGradientStyle(Color from, Color to, double point)
        {
            return new ScaleRangeFillStyle { from = from, to = to, point = point };
        }

        /// <summary>The color at fraction f (0..1) along the fill.</summary>
        internal Color At(double f)
        {
            double p = point > 0 && point < 1 ? point : 0.5;
            double t = f <= p ? 0.5 * f / p : 0.5 + 0.5 * (f - p) / (1 - p);
            return Color.FromArgb((int)(from.R + (to.R - from.R) * t), (int)(from.G + (to.G - from.G) * t), (int)(from.B + (to.B - from.B) * t));
        }
    }

    public class ActionEventArgs : EventArgs { }
    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public class YAxisEventArgs : EventArgs { }
    public delegate void YAxisEventHandler(object sender, YAxisEventArgs e);

    public class AfterMoveXYCursorEventArgs : EventArgs
    {
        public AfterMoveXYCursorEventArgs(XYCursor cursor) { Cursor = cursor; }
        public XYCursor Cursor { get; private set; }
    }
    public delegate void AfterMoveXYCursorEventHandler(object sender, AfterMoveXYCursorEventArgs e);

    /// <summary>Drawing helpers shared by the stand-in controls.</summary>
    internal static class Draw
    {
        /// <summary>Repaints a control from any thread, once it is on screen.</summary>
        internal static void Redraw(Control c)
        {
            if (c == null || c.IsDisposed || !c.IsHandleCreated) return;
            if (c.InvokeRequired)
                c.BeginInvoke((MethodInvoker)c.Invalidate);
            else
                c.Invalidate();
        }

        /// <summary>A round step (1, 2 or 5 times a power of ten) giving about n divisions.</summary>
        internal static double Step(double min, double max, int n)
        {
            double raw = (max - min) / n;
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            return (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * mag;
        }
    }
}
