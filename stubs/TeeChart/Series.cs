// Stand-in for the TeeChart charting library: only what LANNOLOR.Chart calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum VerticalAxis { Left, Right, Both }

    public enum PointerStyles
    {
        Rectangle, Circle, Triangle, DownTriangle, Cross, DiagCross, Star, Diamond, SmallDot, Nothing,
        LeftTriangle, RightTriangle, Sphere, PolishedSphere, Plus
    }

    /// <summary>The x or y values of a series.</summary>
    public class ValueList
    {
        internal readonly List<double> Items = new List<double>();

        /// <summary>True when the values are dates (OLE automation days).</summary>
        public bool DateTime { get; set; }
        public int Count => Items.Count;
        public double this[int index] => Items[index];
    }

    public abstract class Series : ChartPart
    {
        private static readonly Color[] Palette =
        {
            Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta
        };

        private bool visible = true, showInLegend = true;
        private Color color;
        private string title;
        private VerticalAxis vertAxis;

        /// <summary>Creates the series and adds it to the chart's series.</summary>
        protected Series(Chart chart) : base(chart?.Parent)
        {
            Chart = chart;
            color = Palette[(Owner?.Series.Count ?? 0) % Palette.Length];
            Owner?.Series.Add(this);
        }

        public Chart Chart { get; private set; }
        public bool Visible { get => visible; set => Set(ref visible, value); }
        public Color Color { get => color; set => Set(ref color, value); }
        public string Title { get => title; set => Set(ref title, value); }
        public bool ShowInLegend { get => showInLegend; set => Set(ref showInLegend, value); }
        public VerticalAxis VertAxis { get => vertAxis; set => Set(ref vertAxis, value); }
        public object Tag { get; set; }
        public string Name { get; set; }
        public ValueList XValues { get; } = new ValueList();
        public ValueList YValues { get; } = new ValueList();
        public int Count => XValues.Count;

        public void Clear()
        {
            XValues.Items.Clear();
            YValues.Items.Clear();
            Owner?.Invalidate();
        }

        public void Add(double x, double y)
        {
            XValues.Items.Add(x);
            YValues.Items.Add(y);
            Owner?.Invalidate();
        }

        /// <summary>Adds a gap at x.</summary>
        public void AddNull(double x)
        {
            Add(x, double.NaN);
        }

        internal virtual void Attach(TChart owner)
        {
            Owner = owner;
            Chart = owner.Chart;
        }

        internal abstract void Draw(Graphics g, Rectangle plot, Axis horizontal, Axis vertical);

        internal abstract void DrawSymbol(Graphics g, Rectangle r);
    }

    public class SeriesPointer : ChartPart
    {
        private bool visible;
        private PointerStyles style = PointerStyles.Rectangle;
        private int horizSize = 4, vertSize = 4;
        private Color color;

        internal SeriesPointer(TChart owner) : base(owner)
        {
        }

        public bool Visible { get => visible; set => Set(ref visible, value); }
        public PointerStyles Style { get => style; set => Set(ref style, value); }
        /// <summary>Half width in pixels.</summary>
        public int HorizSize { get => horizSize; set => Set(ref horizSize, value); }
        /// <summary>Half height in pixels.</summary>
        public int VertSize { get => vertSize; set => Set(ref vertSize, value); }
        /// <summary>Fill colour; empty uses the series colour.</summary>
        public Color Color { get => color; set => Set(ref color, value); }

        internal void Draw(Graphics g, PointF p, Color seriesColor, int maxSize)
        {
            float w = Math.Min(horizSize, maxSize), h = Math.Min(vertSize, maxSize);
            float l = p.X - w, r = p.X + w, t = p.Y - h, b = p.Y + h;
            var c = color.IsEmpty ? seriesColor : color;
            using (var brush = new SolidBrush(c))
            using (var pen = new Pen(c))
            {
                Action<float[]> fill = xy =>
                {
                    var pts = new PointF[xy.Length / 2];
                    for (int i = 0; i < pts.Length; i++) pts[i] = new PointF(xy[2 * i], xy[2 * i + 1]);
                    g.FillPolygon(brush, pts);
                };
                switch (style)
                {
                    case PointerStyles.Rectangle: g.FillRectangle(brush, l, t, 2 * w, 2 * h); break;
                    // Sphere and PolishedSphere are filled as flat ellipses here, the same as
                    // Circle, whereas TeeChart shades them as spheres.
                    case PointerStyles.Circle:
                    case PointerStyles.Sphere:
                    case PointerStyles.PolishedSphere: g.FillEllipse(brush, l, t, 2 * w, 2 * h); break;
                    case PointerStyles.Triangle: fill(new[] { p.X, t, r, b, l, b }); break;
                    case PointerStyles.DownTriangle: fill(new[] { l, t, r, t, p.X, b }); break;
                    case PointerStyles.LeftTriangle: fill(new[] { l, p.Y, r, t, r, b }); break;
                    case PointerStyles.RightTriangle: fill(new[] { r, p.Y, l, t, l, b }); break;
                    case PointerStyles.Diamond: fill(new[] { p.X, t, r, p.Y, p.X, b, l, p.Y }); break;
                    case PointerStyles.SmallDot: g.FillRectangle(brush, p.X - 1, p.Y - 1, 2, 2); break;
                    case PointerStyles.Nothing: break;
                    // Cross gets only the two diagonals here, the same X as DiagCross, whereas in
                    // TeeChart Cross is an upright plus and only DiagCross is the X.
                    default:
                        if (style != PointerStyles.Plus)
                        {
                            g.DrawLine(pen, l, t, r, b);
                            g.DrawLine(pen, l, b, r, t);
                        }
                        if (style == PointerStyles.Plus || style == PointerStyles.Star)
                        {
                            g.DrawLine(pen, l, p.Y, r, p.Y);
                            g.DrawLine(pen, p.X, t, p.X, b);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>A polyline through the points, broken at null points, with optional pointers.</summary>
    public class Line : Series
    {
        public Line(Chart chart) : base(chart)
        {
            LinePen = new ChartPen(Owner, Color.Empty);
            Pointer = new SeriesPointer(Owner);
        }

        public ChartPen LinePen { get; }
        public SeriesPointer Pointer { get; }

        internal override void Attach(TChart owner)
        {
            base.Attach(owner);
            if (LinePen != null) LinePen.Owner = Pointer.Owner = owner;
        }

        private static float Clip(double p)
        {
            return double.IsNaN(p) ? float.NaN : (float)Math.Max(-1e5, Math.Min(1e5, p));
        }

        internal override void Draw(Graphics g, Rectangle plot, Axis horizontal, Axis vertical)
        {
            horizontal.Range(out double xl, out double xh);
            vertical.Range(out double yl, out double yh);
            var points = new PointF[Count];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointF(Clip(horizontal.ToPixel(XValues[i], plot, xl, xh)),
                    Clip(vertical.ToPixel(YValues[i], plot, yl, yh)));
            if (LinePen.Visible)
                using (var pen = LinePen.CreatePen(Color))
                {
                    var run = new List<PointF>();
                    for (int i = 0; i <= points.Length; i++)
                    {
                        if (i < points.Length && !float.IsNaN(points[i].X) && !float.IsNaN(points[i].Y))
                        {
                            run.Add(points[i]);
                            continue;
                        }
                        if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                        run.Clear();
                    }
                }
            if (!Pointer.Visible) return;
            var area = RectangleF.Inflate(plot, Pointer.HorizSize, Pointer.VertSize);
            foreach (var p in points)
                if (area.Contains(p)) Pointer.Draw(g, p, Color, 100);
        }

        internal override void DrawSymbol(Graphics g, Rectangle r)
        {
            int y = r.Top + r.Height / 2;
            if (LinePen.Visible)
                using (var pen = LinePen.CreatePen(Color))
                {
                    pen.Width = Math.Min(pen.Width, 3);
                    g.DrawLine(pen, r.Left, y, r.Right, y);
                }
            if (Pointer.Visible) Pointer.Draw(g, new PointF(r.Left + r.Width / 2f, y), Color, 4);
        }
    }
}
