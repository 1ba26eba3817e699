// Stand-in for the TeeChart charting library: only what LANNOLOR.Chart calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public enum LegendAlignments { Left, Right, Top, Bottom }
    public enum LegendStyles { Auto, Series }
    public enum PanelMarginUnits { Percent, Pixels }
    public enum BevelStyles { None, Lowered, Raised }

    /// <summary>Axis ranges saved for zoom history: left, top, right and bottom min/max pairs.</summary>
    public struct ZoomSnapshot
    {
        public double[] AxesMinMax { get; set; }
    }

    /// <summary>A line of text: the chart's header and subheader, an axis title.</summary>
    public class ChartTitle : ChartPart
    {
        private bool visible = true;
        private string text = string.Empty;
        private ChartFont font;

        internal ChartTitle(TChart owner, float size) : base(owner)
        {
            font = new ChartFont(owner, size);
        }

        public bool Visible { get => visible; set => Set(ref visible, value); }
        public string Text { get => text; set => Set(ref text, value); }
        public ChartFont Font { get => font; set => Set(ref font, value ?? font); }

        internal bool Shown => visible && !string.IsNullOrEmpty(text);

        public void Invalidate()
        {
            Owner.Invalidate();
        }
    }

    public class Shadow
    {
        public bool Visible { get; set; }
    }

    public class Bevel
    {
        public int Width { get; set; }
        public BevelStyles Inner { get; set; }
        public BevelStyles Outer { get; set; }
    }

    public class Aspect
    {
        public bool View3D { get; set; }
        public int Width3D { get; set; }
        public int Height3D { get; set; }
    }

    public class Wall
    {
        internal Wall(TChart owner)
        {
            Brush = new ChartBrush(owner, Color.Empty);
        }

        public ChartBrush Brush { get; }
    }

    public class Walls
    {
        internal Walls(TChart owner)
        {
            Back = new Wall(owner);
        }

        public bool View3D { get; set; }
        public Wall Back { get; }
    }

    /// <summary>The chart's background and its margins.</summary>
    public class ChartPanel : ChartPart
    {
        private const int MinPlot = 8;
        private double top, bottom, left, right;
        private PanelMarginUnits units = PanelMarginUnits.Pixels;

        internal ChartPanel(TChart owner) : base(owner)
        {
            Brush = new ChartBrush(owner, Color.White);
        }

        public double MarginTop { get => top; set => Set(ref top, value); }
        public double MarginBottom { get => bottom; set => Set(ref bottom, value); }
        public double MarginLeft { get => left; set => Set(ref left, value); }
        public double MarginRight { get => right; set => Set(ref right, value); }
        public PanelMarginUnits MarginUnits { get => units; set => Set(ref units, value); }
        public Bevel Bevel { get; } = new Bevel();
        public ChartBrush Brush { get; }

        /// <summary>The rectangle left inside the margins; margins shrink so it keeps a few pixels.</summary>
        internal Rectangle Inner(Rectangle r)
        {
            int l = Pixels(left, r.Width), rt = Pixels(right, r.Width);
            int t = Pixels(top, r.Height), b = Pixels(bottom, r.Height);
            Shrink(ref l, ref rt, r.Width);
            Shrink(ref t, ref b, r.Height);
            return Rectangle.FromLTRB(r.Left + l, r.Top + t, r.Right - rt, r.Bottom - b);
        }

        private int Pixels(double margin, int size)
        {
            double px = units == PanelMarginUnits.Percent ? size * margin / 100 : margin;
            return px > 0 ? (int)Math.Min(px, 100000) : 0;
        }

        private static void Shrink(ref int a, ref int b, int size)
        {
            int room = Math.Max(0, size - MinPlot);
            if (a + b <= room) return;
            double f = (double)room / (a + b);
            a = (int)(a * f);
            b = (int)(b * f);
        }
    }

    /// <summary>The list of the series' titles drawn beside the plot.</summary>
    public class ChartLegend : ChartPart
    {
        private const int Symbol = 20, Pad = 4;
        private bool visible = true, fontSeriesColor;
        private LegendAlignments alignment = LegendAlignments.Right;
        private int horizMargin = 4, vertMargin = 4;
        private ChartFont font;
        private readonly List<KeyValuePair<Series, Rectangle>> items = new List<KeyValuePair<Series, Rectangle>>();
        private Rectangle box;

        internal ChartLegend(TChart owner) : base(owner)
        {
            font = new ChartFont(owner, 8.25f);
            Brush = new ChartBrush(owner, Color.White);
            Pen = new ChartPen(owner, Color.Black);
        }

        public bool Visible { get => visible; set => Set(ref visible, value); }
        public LegendAlignments Alignment { get => alignment; set => Set(ref alignment, value); }
        public bool FontSeriesColor { get => fontSeriesColor; set => Set(ref fontSeriesColor, value); }
        public int HorizMargin { get => horizMargin; set => Set(ref horizMargin, value); }
        public int VertMargin { get => vertMargin; set => Set(ref vertMargin, value); }
        public ChartFont Font { get => font; set => Set(ref font, value ?? font); }
        public ChartBrush Brush { get; }
        public ChartPen Pen { get; }
        /// <summary>
        /// Draw never reads Shadow, so no shadow is painted even when Visible is true, unlike
        /// TeeChart, which draws one under the legend.
        /// </summary>
        public Shadow Shadow { get; } = new Shadow();
        public LegendStyles LegendStyle { get; set; }
        /// <summary>
        /// Place and Draw never read Inverted, so items always keep series order, unlike TeeChart,
        /// which lists them in reverse when this is set.
        /// </summary>
        public bool Inverted { get; set; }
        public bool ClipText { get; set; }

        private static string TextOf(Series s)
        {
            return !string.IsNullOrEmpty(s.Title) ? s.Title : s.Name ?? string.Empty;
        }

        /// <summary>Lays the legend out inside c, takes its space from c and remembers where it goes.</summary>
        internal void Place(Graphics g, ref Rectangle c)
        {
            items.Clear();
            box = Rectangle.Empty;
            var shown = Owner.Series.Where(s => s.Visible && s.ShowInLegend).ToList();
            if (!visible || shown.Count == 0) return;
            var f = font.DrawingFont;
            int rowH = (int)Math.Ceiling(f.GetHeight(g)) + 2;
            bool vertical = alignment == LegendAlignments.Left || alignment == LegendAlignments.Right;
            int avail = Math.Max(1, c.Width - 2 * horizMargin - 2 * Pad), x = 0, y = 0, w = 0;
            foreach (var s in shown)
            {
                int iw = Symbol + 2 * Pad + (int)Math.Ceiling(g.MeasureString(TextOf(s), f).Width);
                if (vertical || (x > 0 && x + iw > avail))
                {
                    x = 0;
                    y += items.Count > 0 ? rowH : 0;
                }
                items.Add(new KeyValuePair<Series, Rectangle>(s, new Rectangle(x, y, iw, rowH)));
                x += iw;
                w = Math.Max(w, x);
            }
            var size = new Size(w + 2 * Pad, y + rowH + 2 * Pad);
            switch (alignment)
            {
                case LegendAlignments.Left:
                    box = new Rectangle(c.Left + horizMargin, c.Top + (c.Height - size.Height) / 2, size.Width, size.Height);
                    c = Rectangle.FromLTRB(box.Right + horizMargin, c.Top, c.Right, c.Bottom);
                    break;
                case LegendAlignments.Right:
                    box = new Rectangle(c.Right - horizMargin - size.Width, c.Top + (c.Height - size.Height) / 2, size.Width, size.Height);
                    c = Rectangle.FromLTRB(c.Left, c.Top, box.Left - horizMargin, c.Bottom);
                    break;
                case LegendAlignments.Top:
                    box = new Rectangle(c.Left + (c.Width - size.Width) / 2, c.Top + vertMargin, size.Width, size.Height);
                    c = Rectangle.FromLTRB(c.Left, box.Bottom + vertMargin, c.Right, c.Bottom);
                    break;
                default:
                    box = new Rectangle(c.Left + (c.Width - size.Width) / 2, c.Bottom - vertMargin - size.Height, size.Width, size.Height);
                    c = Rectangle.FromLTRB(c.Left, c.Top, c.Right, box.Top - vertMargin);
                    break;
            }
        }

        internal void Draw(Graphics g)
        {
            if (items.Count == 0) return;
            if (Brush.Color.A > 0)
                using (var b = new SolidBrush(Brush.Color))
                    g.FillRectangle(b, box);
            if (Pen.Visible && Pen.Color.A > 0)
                using (var p = Pen.CreatePen(Pen.Color))
                    g.DrawRectangle(p, box);
            var f = font.DrawingFont;
            foreach (var item in items)
            {
                var r = item.Value;
                r.Offset(box.Left + Pad, box.Top + Pad);
                item.Key.DrawSymbol(g, new Rectangle(r.Left + Pad, r.Top, Symbol, r.Height));
                using (var b = new SolidBrush(fontSeriesColor ? item.Key.Color : font.Color))
                    g.DrawString(TextOf(item.Key), f, b, r.Left + Symbol + 2 * Pad, r.Top + 1);
            }
        }
    }

    public class Panning
    {
        public MouseButtons MouseButton { get; set; } = MouseButtons.Right;
    }

    public class Zoom
    {
        private readonly TChart owner;

        internal Zoom(TChart owner)
        {
            this.owner = owner;
        }

        public bool History { get; set; } = true;
        public List<ZoomSnapshot> HistorySteps { get; } = new List<ZoomSnapshot>();
        /// <summary>
        /// ZoomPercent never reads Animated, so it always jumps straight to the new ranges, unlike
        /// TeeChart, which steps there gradually when this is set.
        /// </summary>
        public bool Animated { get; set; }
        public MouseButtons MouseButton { get; set; } = MouseButtons.Left;

        /// <summary>Zooms every axis about its centre; over 100 zooms in. Raises TChart.Zoomed.</summary>
        public void ZoomPercent(double percent)
        {
            if (!(percent > 0) || double.IsInfinity(percent)) return;
            foreach (var axis in owner.Axes.All)
            {
                axis.Range(out double lo, out double hi);
                double centre = lo / 2 + hi / 2, half = (hi - lo) * 50 / percent;
                axis.SetMinMax(centre - half, centre + half);
            }
            owner.OnZoomed();
        }
    }
}
