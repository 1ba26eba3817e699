// Stand-in for the TeeChart charting library: only what LANNOLOR.Chart calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Export;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public delegate void PaintChartEventHandler(object sender, Graphics3D g);

    /// <summary>The chart a series or font belongs to; its Parent is the control.</summary>
    public class Chart
    {
        internal Chart(TChart parent)
        {
            Parent = parent;
        }

        public TChart Parent { get; }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> list = new List<Series>();
        private readonly TChart owner;

        internal SeriesCollection(TChart owner)
        {
            this.owner = owner;
        }

        public int Count => list.Count;
        public Series this[int index] => list[index];
        public int IndexOf(Series series) => list.IndexOf(series);

        /// <summary>Adds the series unless it is already in the chart.</summary>
        public void Add(Series series)
        {
            if (series == null || list.Contains(series)) return;
            list.Add(series);
            series.Attach(owner);
            owner.Invalidate();
        }

        public IEnumerator<Series> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>The chart control: axes, series, legend and titles drawn in a plain 2D layout.</summary>
    public class TChart : Control
    {
        private const int MinPlot = 4, DragMin = 4;
        private Rectangle? drawingPlot;
        private RectangleF headerBox, subHeaderBox;
        private bool zooming, panning;
        private Point dragStart, dragEnd;
        private double[][] panRanges;

        public TChart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Chart = new Chart(this);
            Series = new SeriesCollection(this);
            Axes = new Axes(this);
            Zoom = new Zoom(this);
            Legend = new ChartLegend(this);
            Header = new ChartTitle(this, 12f);
            SubHeader = new ChartTitle(this, 10f);
            Panel = new ChartPanel(this);
            Walls = new Walls(this);
            Export = new ChartExport(this);
            Printer = new Printer(this);
            BackColor = Color.White;
        }

        public event PaintChartEventHandler BeforeDraw;
        public event PaintChartEventHandler BeforeDrawSeries;
        public event PaintChartEventHandler AfterDraw;
        /// <summary>Raised after ZoomPercent and after a zoom drag.</summary>
        public event EventHandler Zoomed;

        public Chart Chart { get; }
        public SeriesCollection Series { get; }
        public Axes Axes { get; }
        public Zoom Zoom { get; }
        public Panning Panning { get; } = new Panning();
        public ChartLegend Legend { get; }
        public ChartTitle Header { get; }
        public ChartTitle SubHeader { get; }
        public ChartPanel Panel { get; }
        public Aspect Aspect { get; } = new Aspect();
        public Walls Walls { get; }
        public ChartExport Export { get; }
        public Printer Printer { get; }
        public Graphics3D Graphics3D { get; } = new Graphics3D();

        internal void OnZoomed()
        {
            Invalidate();
            Zoomed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The plot rectangle: of the drawing in progress, else of the control's client area.</summary>
        internal Rectangle PlotRect()
        {
            if (drawingPlot.HasValue) return drawingPlot.Value;
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                return LayoutChart(g, ClientRectangle);
        }

        /// <summary>Places titles and legend inside r and returns the rectangle left for the plot.</summary>
        private Rectangle LayoutChart(Graphics g, Rectangle r)
        {
            var c = Panel.Inner(r);
            headerBox = TitleBox(g, Header, ref c);
            subHeaderBox = TitleBox(g, SubHeader, ref c);
            Legend.Place(g, ref c);
            foreach (var axis in Axes.All) axis.Measure(g, c);
            // The plot's width does not follow the bottom labels, so a new bottom range keeps its pixels
            // (neighbour charts align their bottom axes by them); end labels may reach into the margins.
            int left = Math.Max(Axes.Left.Space, MinPlot);
            int right = Math.Max(Axes.Right.Space, MinPlot);
            int top = Math.Max(Axes.Top.Space, Math.Max(Axes.Left.Overhang, Axes.Right.Overhang));
            int bottom = Math.Max(Axes.Bottom.Space, Math.Max(Axes.Left.Overhang, Axes.Right.Overhang));
            return new Rectangle(c.Left + left, c.Top + top,
                Math.Max(MinPlot, c.Width - left - right), Math.Max(MinPlot, c.Height - top - bottom));
        }

        private static RectangleF TitleBox(Graphics g, ChartTitle title, ref Rectangle c)
        {
            if (!title.Shown) return RectangleF.Empty;
            var size = g.MeasureString(title.Text, title.Font.DrawingFont, Math.Max(1, c.Width));
            var box = new RectangleF(c.Left, c.Top, c.Width, size.Height);
            int used = (int)Math.Ceiling(size.Height) + 4;
            c = Rectangle.FromLTRB(c.Left, c.Top + used, c.Right, Math.Max(c.Top + used, c.Bottom));
            return box;
        }

        private static void DrawTitle(Graphics g, ChartTitle title, RectangleF box)
        {
            if (!title.Shown) return;
            using (var brush = new SolidBrush(title.Font.Color))
            using (var center = new StringFormat { Alignment = StringAlignment.Center })
                g.DrawString(title.Text, title.Font.DrawingFont, brush, box, center);
        }

        /// <summary>Draws text into box; turned to read bottom to top when rotated (box is then the turned size).</summary>
        internal static void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF box, bool rotated)
        {
            if (!rotated)
            {
                g.DrawString(text, font, brush, box.Location);
                return;
            }
            var state = g.Save();
            g.TranslateTransform(box.Left, box.Bottom);
            g.RotateTransform(-90);
            g.DrawString(text, font, brush, 0, 0);
            g.Restore(state);
        }

        /// <summary>Draws the whole chart into r of g (used by painting, export and printing).</summary>
        public void Draw(Graphics g, Rectangle r)
        {
            if (g == null || r.Width <= 0 || r.Height <= 0) return;
            // Only a flat 2D plot is drawn and Aspect is never read, whereas TeeChart draws in 3D
            // unless Aspect.View3D is turned off.
            var plot = LayoutChart(g, r);
            drawingPlot = plot;
            try
            {
                BeforeDraw?.Invoke(this, Graphics3D);
                using (var b = new SolidBrush(Panel.Brush.Color.A > 0 ? Panel.Brush.Color : BackColor))
                    g.FillRectangle(b, r);
                DrawTitle(g, Header, headerBox);
                DrawTitle(g, SubHeader, subHeaderBox);
                if (Walls.Back.Brush.Color.A > 0)
                    using (var b = new SolidBrush(Walls.Back.Brush.Color))
                        g.FillRectangle(b, plot);
                foreach (var axis in Axes.All) axis.Draw(g, plot);
                g.DrawRectangle(Pens.Gray, plot);

                BeforeDrawSeries?.Invoke(this, Graphics3D);
                var state = g.Save();
                g.SetClip(plot);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (var s in Series.Where(s => s.Visible))
                    s.Draw(g, plot, Axes.Bottom, s.VertAxis == VerticalAxis.Right ? Axes.Right : Axes.Left);
                g.Restore(state);
                Legend.Draw(g);
                AfterDraw?.Invoke(this, Graphics3D);
            }
            finally
            {
                drawingPlot = null;
            }
        }

        /// <summary>The chart drawn into a new bitmap of the control's size (a default size when it has none).</summary>
        internal Bitmap ToBitmap()
        {
            int w = Width > 0 ? Width : 600, h = Height > 0 ? Height : 400;
            var bmp = new Bitmap(w, h);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Draw(g, new Rectangle(0, 0, w, h));
            }
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
            if (!zooming) return;
            using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                e.Graphics.DrawRectangle(pen, DragRect(dragEnd));
        }

        private Rectangle DragRect(Point end)
        {
            return Rectangle.FromLTRB(Math.Min(dragStart.X, end.X), Math.Min(dragStart.Y, end.Y),
                Math.Max(dragStart.X, end.X), Math.Max(dragStart.Y, end.Y));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (zooming || panning || !PlotRect().Contains(e.Location)) return;
            dragStart = dragEnd = e.Location;
            if (e.Button == Zoom.MouseButton)
                zooming = true;
            else if (e.Button == Panning.MouseButton)
            {
                panning = true;
                panRanges = Axes.All.Select(a =>
                {
                    a.Range(out double lo, out double hi);
                    return new[] { lo, hi };
                }).ToArray();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (zooming)
            {
                dragEnd = e.Location;
                Invalidate();
            }
            else if (panning && e.Location != dragEnd)
            {
                dragEnd = e.Location;
                var plot = PlotRect();
                var axes = Axes.All;
                for (int i = 0; i < axes.Length; i++)
                {
                    double lo = panRanges[i][0], hi = panRanges[i][1];
                    bool h = axes[i].Horizontal;
                    double shift = axes[i].ToValue(h ? dragStart.X : dragStart.Y, plot, lo, hi)
                        - axes[i].ToValue(h ? e.X : e.Y, plot, lo, hi);
                    axes[i].SetMinMax(lo + shift, hi + shift);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (zooming)
            {
                zooming = false;
                // DragRect orders the corners, so a drag in any direction zooms here, whereas in
                // TeeChart a drag towards the upper left undoes the zoom.
                var rect = DragRect(e.Location);
                if (rect.Width >= DragMin && rect.Height >= DragMin) ZoomTo(rect);
                Invalidate();
            }
            panning = false;
            base.OnMouseUp(e);
        }

        /// <summary>Zooms every axis to the pixel rectangle and raises Zoomed.</summary>
        private void ZoomTo(Rectangle rect)
        {
            var plot = PlotRect();
            var ranges = Axes.All.Select(a =>
            {
                a.Range(out double lo, out double hi);
                double v1 = a.ToValue(a.Horizontal ? rect.Left : rect.Top, plot, lo, hi);
                double v2 = a.ToValue(a.Horizontal ? rect.Right : rect.Bottom, plot, lo, hi);
                return new[] { Math.Min(v1, v2), Math.Max(v1, v2) };
            }).ToArray();
            for (int i = 0; i < ranges.Length; i++) Axes.All[i].SetMinMax(ranges[i][0], ranges[i][1]);
            OnZoomed();
        }
    }
}
