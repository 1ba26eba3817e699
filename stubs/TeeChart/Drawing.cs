// Stand-in for the TeeChart charting library: only what LANNOLOR.Chart calls, written from its callers.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Steema.TeeChart
{
    /// <summary>Base of the chart parts whose changes repaint the owning chart.</summary>
    public abstract class ChartPart
    {
        internal TChart Owner;

        protected ChartPart(TChart owner)
        {
            Owner = owner;
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Owner?.Invalidate();
        }
    }
}

namespace Steema.TeeChart.Drawing
{
    public enum BufferStyle { None, DoubleBuffer }

    /// <summary>Drawing surface handed to the draw events.</summary>
    public class Graphics3D
    {
        public BufferStyle BufferStyle { get; set; } = BufferStyle.DoubleBuffer;
    }

    /// <summary>A font with a colour.</summary>
    public class ChartFont : ChartPart
    {
        private Font font;
        private Color color = Color.Black;

        public ChartFont(Chart chart, Font font) : base(chart?.Parent)
        {
            this.font = font ?? Control.DefaultFont;
        }

        internal ChartFont(TChart owner, float size, FontStyle style = FontStyle.Regular) : base(owner)
        {
            font = new Font(Control.DefaultFont.FontFamily, size, style);
        }

        public Color Color { get => color; set => Set(ref color, value); }

        public float SizeFloat
        {
            get => font.Size;
            set => Set(ref font, new Font(font.FontFamily, value, font.Style, font.Unit));
        }

        /// <summary>The font to draw with.</summary>
        public Font DrawingFont => font;
    }

    public class ChartPen : ChartPart
    {
        private bool visible = true;
        private Color color;
        private int width = 1;
        private DashStyle style = DashStyle.Solid;

        internal ChartPen(TChart owner, Color color) : base(owner)
        {
            this.color = color;
        }

        public bool Visible { get => visible; set => Set(ref visible, value); }
        public Color Color { get => color; set => Set(ref color, value); }
        public int Width { get => width; set => Set(ref width, value); }
        public DashStyle Style { get => style; set => Set(ref style, value); }

        internal Pen CreatePen(Color penColor)
        {
            return new Pen(penColor, System.Math.Max(1, width)) { DashStyle = style == DashStyle.Custom ? DashStyle.Solid : style };
        }
    }

    public class ChartBrush : ChartPart
    {
        private Color color;

        internal ChartBrush(TChart owner, Color color) : base(owner)
        {
            this.color = color;
        }

        public Color Color { get => color; set => Set(ref color, value); }
        public Color ForegroundColor { get; set; }
        public Gradient Gradient { get; } = new Gradient();
    }

    /// <summary>
    /// These properties only store values and never call Owner.Invalidate, so changing them does
    /// not repaint the chart, unlike TeeChart, which repaints on gradient changes.
    /// </summary>
    public class Gradient
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Color MiddleColor { get; set; }
        public bool UseMiddle { get; set; }
        public bool Visible { get; set; }
    }
}
