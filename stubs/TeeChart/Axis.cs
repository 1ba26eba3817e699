// Stand-in for the TeeChart charting library: only what LANNOLOR.Chart calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public delegate void GetAxisDrawLabelEventHandler(object sender, GetAxisDrawLabelEventArgs e);

    /// <summary>One axis label about to be drawn; the handler may change its text.</summary>
    public class GetAxisDrawLabelEventArgs : EventArgs
    {
        public GetAxisDrawLabelEventArgs(double value, string text)
        {
            Value = value;
            Text = text;
        }

        public double Value { get; }
        public string Text { get; set; }
    }

    internal enum AxisSide { Left, Top, Right, Bottom }

    public class Axes
    {
        internal Axes(TChart owner)
        {
            Left = new Axis(owner, AxisSide.Left);
            Top = new Axis(owner, AxisSide.Top);
            Right = new Axis(owner, AxisSide.Right);
            Bottom = new Axis(owner, AxisSide.Bottom);
        }

        public Axis Left { get; }
        public Axis Top { get; }
        public Axis Right { get; }
        public Axis Bottom { get; }

        internal Axis[] All => new[] { Left, Top, Right, Bottom };
    }

    public class AxisLabels : ChartPart
    {
        private ChartFont font;
        private int angle, customSize;

        internal AxisLabels(TChart owner) : base(owner)
        {
            font = new ChartFont(owner, 8.25f);
        }

        public ChartFont Font { get => font; set => Set(ref font, value ?? font); }
        /// <summary>0, or 90 to draw the labels turned vertical.</summary>
        public int Angle { get => angle; set => Set(ref angle, value); }
        /// <summary>Pixels reserved for the labels; 0 measures the text.</summary>
        public int CustomSize { get => customSize; set => Set(ref customSize, value); }
    }

    public class Axis : ChartPart
    {
        private const double Huge = 1e300;
        private const int TickLength = 4, Gap = 2;
        private static readonly double[] DateSteps =
        {
            1 / 86400.0, 2 / 86400.0, 5 / 86400.0, 10 / 86400.0, 15 / 86400.0, 30 / 86400.0,
            1 / 1440.0, 2 / 1440.0, 5 / 1440.0, 10 / 1440.0, 15 / 1440.0, 30 / 1440.0,
            1 / 24.0, 2 / 24.0, 3 / 24.0, 6 / 24.0, 12 / 24.0, 1, 2, 7, 14, 30, 61, 91, 182, 365
        };

        private readonly AxisSide side;
        private double min, max = 1, increment;
        private bool autoMin = true, autoMax = true, inverted;
        private int minimumOffset, maximumOffset, minorTickCount = 3;
        private int space, overhang;

        internal Axis(TChart owner, AxisSide side) : base(owner)
        {
            this.side = side;
            Grid = new ChartPen(owner, Color.Silver);
            Labels = new AxisLabels(owner);
            Title = new ChartTitle(owner, 9f);
        }

        /// <summary>Raised for each label before it is drawn.</summary>
        public event GetAxisDrawLabelEventHandler GetAxisDrawLabel;

        public bool Horizontal => side == AxisSide.Top || side == AxisSide.Bottom;
        public ChartPen Grid { get; }
        public AxisLabels Labels { get; }
        public ChartTitle Title { get; }
        public bool FixedLabelSize { get; set; }
        public bool Inverted { get => inverted; set => Set(ref inverted, value); }
        public int MinimumOffset { get => minimumOffset; set => Set(ref minimumOffset, value); }
        public int MaximumOffset { get => maximumOffset; set => Set(ref maximumOffset, value); }
        /// <summary>Major tick spacing; 0 picks one.</summary>
        public double Increment { get => increment; set => Set(ref increment, value); }
        public int MinorTickCount { get => minorTickCount; set => Set(ref minorTickCount, value); }

        /// <summary>True while both ends follow the data; setting true goes back to the data's range.</summary>
        public bool Automatic
        {
            get => autoMin && autoMax;
            set
            {
                autoMin = autoMax = value;
                Owner.Invalidate();
            }
        }

        public double Minimum
        {
            get => autoMin ? (Extent(Horizontal, out double lo, out _) ? lo : 0) : min;
            set
            {
                autoMin = false;
                Set(ref min, value);
            }
        }

        public double Maximum
        {
            get => autoMax ? (Extent(Horizontal, out _, out double hi) ? hi : 1) : max;
            set
            {
                autoMax = false;
                Set(ref max, value);
            }
        }

        public double MinXValue => Extent(true, out double lo, out _) ? lo : double.MinValue;
        public double MaxXValue => Extent(true, out _, out double hi) ? hi : double.MaxValue;
        public double MinYValue => Extent(false, out double lo, out _) ? lo : double.MinValue;
        public double MaxYValue => Extent(false, out _, out double hi) ? hi : double.MaxValue;

        public void SetMinMax(double minimum, double maximum)
        {
            autoMin = autoMax = false;
            min = minimum;
            max = maximum;
            Owner.Invalidate();
        }

        /// <summary>Stores the current range (the data's range when automatic) in Minimum and Maximum.</summary>
        public void AdjustMaxMin()
        {
            min = Minimum;
            max = Maximum;
        }

        /// <summary>The pixel of value inside the plot rectangle.</summary>
        public int CalcPosValue(double value)
        {
            Range(out double lo, out double hi);
            double px = ToPixel(value, Owner.PlotRect(), lo, hi);
            return double.IsNaN(px) ? 0 : (int)Math.Round(Math.Max(-1e6, Math.Min(1e6, px)));
        }

        /// <summary>The visible series drawn against this axis.</summary>
        private IEnumerable<Series> AxisSeries => Owner.Series.Where(s => s.Visible && (Horizontal
            || s.VertAxis == VerticalAxis.Both || (s.VertAxis == VerticalAxis.Left) == (side == AxisSide.Left)));

        internal bool Shown => side == AxisSide.Left || side == AxisSide.Bottom
            || (side == AxisSide.Right && Owner.Series.Any(s => s.Visible && s.VertAxis != VerticalAxis.Left));

        private bool IsDateTime => Horizontal && Owner.Series.Any(s => s.XValues.DateTime);

        private bool Extent(bool x, out double lo, out double hi)
        {
            lo = double.MaxValue;
            hi = double.MinValue;
            foreach (var s in AxisSeries)
            {
                var values = x ? s.XValues : s.YValues;
                for (int i = 0; i < values.Count; i++)
                {
                    double v = values[i];
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    lo = Math.Min(lo, v);
                    hi = Math.Max(hi, v);
                }
            }
            return lo <= hi;
        }

        /// <summary>The drawable range: finite, ordered and not empty.</summary>
        internal void Range(out double lo, out double hi)
        {
            lo = Clamp(Minimum, 0);
            hi = Clamp(Maximum, 1);
            if (hi < lo)
            {
                double t = lo;
                lo = hi;
                hi = t;
            }
            if (hi - lo <= Math.Max(Math.Abs(lo), Math.Abs(hi)) * 1e-12)
            {
                double d = lo == 0 ? 1 : Math.Abs(lo) * 0.01;
                lo -= d;
                hi += d;
            }
        }

        private static double Clamp(double v, double ifNaN)
        {
            return double.IsNaN(v) ? ifNaN : Math.Max(-Huge, Math.Min(Huge, v));
        }

        /// <summary>Pixels of the minimum and maximum ends.</summary>
        private void Ends(Rectangle plot, out double start, out double end)
        {
            double a = Horizontal ? plot.Left : plot.Bottom, b = Horizontal ? plot.Right : plot.Top;
            int dir = Horizontal ? 1 : -1;
            if (inverted)
            {
                double t = a;
                a = b;
                b = t;
                dir = -dir;
            }
            start = a + dir * minimumOffset;
            end = b - dir * maximumOffset;
        }

        internal double ToPixel(double value, Rectangle plot, double lo, double hi)
        {
            Ends(plot, out double start, out double end);
            return start + (value - lo) / (hi - lo) * (end - start);
        }

        internal double ToValue(double pixel, Rectangle plot, double lo, double hi)
        {
            Ends(plot, out double start, out double end);
            return end == start ? lo : lo + (pixel - start) / (end - start) * (hi - lo);
        }

        /// <summary>The major ticks and their texts (after GetAxisDrawLabel) for the given plot.</summary>
        private List<GetAxisDrawLabelEventArgs> Ticks(Graphics g, Rectangle plot, out double inc)
        {
            Range(out double lo, out double hi);
            bool dates = IsDateTime;
            float fh = Labels.Font.DrawingFont.GetHeight(g);
            bool along = Horizontal == (Labels.Angle == 0);
            int length = Horizontal ? plot.Width : plot.Height;
            double span = hi - lo, spacing = fh * 2;
            if (along)
            {
                // Room for the widest of the end labels at a first guess of the increment.
                double guess = Nice(span / Math.Max(2, length / (fh * 5)), dates);
                spacing = fh + Math.Max(g.MeasureString(Format(lo, guess, span, dates), Labels.Font.DrawingFont).Width,
                    g.MeasureString(Format(hi, guess, span, dates), Labels.Font.DrawingFont).Width);
            }
            int count = Math.Max(2, Math.Min(100, (int)(length / spacing)));
            inc = increment > 0 && span / increment <= Math.Min(1000, length / 8.0) ? increment : Nice(span / count, dates);
            var list = new List<GetAxisDrawLabelEventArgs>();
            double first = Math.Ceiling(lo / inc - 1e-9) * inc;
            for (int i = 0; i <= 1000; i++)
            {
                double v = first + i * inc;
                if (v > hi + inc * 1e-9) break;
                if (Math.Abs(v) < inc * 1e-9) v = 0;
                var e = new GetAxisDrawLabelEventArgs(v, Format(v, inc, span, dates));
                GetAxisDrawLabel?.Invoke(this, e);
                list.Add(e);
            }
            return list;
        }

        private static double Nice(double raw, bool dates)
        {
            if (dates && raw <= 365) return DateSteps.First(s => s >= raw);
            if (dates) return 365 * Nice(raw / 365, false);
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (int m in new[] { 1, 2, 5 })
                if (m * mag >= raw * (1 - 1e-9)) return m * mag;
            return 10 * mag;
        }

        private static string Format(double v, double inc, double span, bool dates)
        {
            var culture = CultureInfo.CurrentCulture;
            if (dates && v > -657435 && v < 2958465)
            {
                var d = DateTime.FromOADate(v);
                if (inc >= 1) return d.ToShortDateString();
                if (span <= 1) return inc < 1 / 1440.0 ? d.ToLongTimeString() : d.ToShortTimeString();
                return d.ToShortDateString() + " " + d.ToShortTimeString();
            }
            if (Math.Abs(v) >= 1e15 || inc < 1e-9) return v.ToString("G6", culture);
            int decimals = Math.Max(0, Math.Min(9, (int)-Math.Floor(Math.Log10(inc) + 1e-9)));
            return v.ToString("N" + decimals, culture);
        }

        /// <summary>Size of a label's box on screen (turned when Angle is 90).</summary>
        private SizeF LabelBox(Graphics g, string text)
        {
            var s = g.MeasureString(text, Labels.Font.DrawingFont);
            // Only an angle of exactly 90 turns the box here; TeeChart can draw axis labels at any
            // angle, while this stub measures and draws every other angle as level text.
            return Labels.Angle == 90 ? new SizeF(s.Height, s.Width) : s;
        }

        /// <summary>Works out the room the axis needs outside the plot and how far its end labels overhang it.</summary>
        internal void Measure(Graphics g, Rectangle estimate)
        {
            space = overhang = 0;
            if (!Shown) return;
            var boxes = Ticks(g, estimate, out _).Select(t => LabelBox(g, t.Text)).ToList();
            float across = boxes.Count == 0 ? 0 : boxes.Max(b => Horizontal ? b.Height : b.Width);
            float along = boxes.Count == 0 ? 0 : boxes.Max(b => Horizontal ? b.Width : b.Height);
            int labels = Labels.CustomSize > 0 ? Labels.CustomSize : (int)Math.Ceiling(across);
            int title = Title.Shown ? (int)Math.Ceiling(Title.Font.DrawingFont.GetHeight(g)) + 2 * Gap : 0;
            space = TickLength + 2 * Gap + labels + title;
            overhang = (int)Math.Ceiling(along / 2) + Gap;
        }

        internal int Space => space;
        internal int Overhang => overhang;

        internal void Draw(Graphics g, Rectangle plot)
        {
            if (!Shown) return;
            Range(out double lo, out double hi);
            var ticks = Ticks(g, plot, out double inc);
            int edge = side == AxisSide.Left ? plot.Left : side == AxisSide.Right ? plot.Right
                : side == AxisSide.Top ? plot.Top : plot.Bottom;
            int outward = side == AxisSide.Left || side == AxisSide.Top ? -1 : 1;
            Func<double, float> px = v => (float)ToPixel(v, plot, lo, hi);
            Action<Pen, float, int, int> line = (pen, p, from, to) =>
            {
                if (Horizontal) g.DrawLine(pen, p, from, p, to);
                else g.DrawLine(pen, from, p, to, p);
            };
            if (Grid.Visible)
                using (var pen = Grid.CreatePen(Grid.Color))
                    foreach (var t in ticks)
                        line(pen, px(t.Value), Horizontal ? plot.Top : plot.Left, Horizontal ? plot.Bottom : plot.Right);
            if (Horizontal) g.DrawLine(Pens.Black, plot.Left, edge, plot.Right, edge);
            else g.DrawLine(Pens.Black, edge, plot.Top, edge, plot.Bottom);

            int minors = Math.Min(minorTickCount, 100);
            if (minors > 0 && ticks.Count > 0 && ticks.Count < 200)
                for (int k = -1; k < ticks.Count; k++)
                    for (int j = 1; j <= minors; j++)
                    {
                        double v = (k < 0 ? ticks[0].Value - inc : ticks[k].Value) + j * inc / (minors + 1);
                        if (v >= lo && v <= hi) line(Pens.Black, px(v), edge, edge + outward * TickLength / 2);
                    }

            var font = Labels.Font.DrawingFont;
            float last = float.NaN, lastExtent = 0;
            using (var brush = new SolidBrush(Labels.Font.Color))
                foreach (var t in ticks)
                {
                    float p = px(t.Value);
                    line(Pens.Black, p, edge, edge + outward * TickLength);
                    var size = LabelBox(g, t.Text);
                    float extent = Horizontal ? size.Width : size.Height;
                    if (!float.IsNaN(last) && Math.Abs(p - last) < (extent + lastExtent) / 2 + Gap) continue;
                    last = p;
                    lastExtent = extent;
                    float off = TickLength + Gap;
                    var box = Horizontal
                        ? new RectangleF(p - size.Width / 2, outward > 0 ? edge + off : edge - off - size.Height, size.Width, size.Height)
                        : new RectangleF(outward > 0 ? edge + off : edge - off - size.Width, p - size.Height / 2, size.Width, size.Height);
                    TChart.DrawText(g, t.Text, font, brush, box, Labels.Angle == 90);
                }

            if (!Title.Shown) return;
            var tf = Title.Font.DrawingFont;
            var ts = g.MeasureString(Title.Text, tf);
            RectangleF tb;
            if (Horizontal)
                tb = new RectangleF(plot.Left + (plot.Width - ts.Width) / 2,
                    outward > 0 ? edge + space - ts.Height : edge - space, ts.Width, ts.Height);
            else
                tb = new RectangleF(outward > 0 ? edge + space - ts.Height : edge - space,
                    plot.Top + (plot.Height - ts.Width) / 2, ts.Height, ts.Width);
            using (var brush = new SolidBrush(Title.Font.Color))
                TChart.DrawText(g, Title.Text, tf, brush, tb, !Horizontal);
        }
    }
}
