using System.Drawing;
using System.Drawing.Drawing2D;

namespace LANNOLOR.Chart.TOC.Interface
{
    /// <summary>
    /// An entry of a table of contents that can be shown or hidden.
    /// </summary>
    public interface IStyleAppearanceBase
    {
        bool Visible { get; set; }
    }

    /// <summary>
    /// The appearance of a series as a table of contents shows it.
    /// </summary>
    public interface IStyleAppearance : IStyleAppearanceBase
    {
        string Name { get; set; }
        int DrawingIndex { get; set; }
        string Title { get; set; }
        Color LineColor { get; set; }
        int Width { get; set; }
        DashStyle DashStyle { get; set; }
        bool ShowMarker { get; set; }
        int MarkerSize { get; set; }
        PointStyle MarkerStyle { get; set; }
        Color MarkerColor { get; set; }
        PointFillStyle MarkerFillStyle { get; set; }
    }

    /// <summary>
    /// Marker shapes of a style appearance.
    /// </summary>
    public enum PointStyle
    {
        Circle,
        Cross,
        Plus,
        Star,
        Square,
        Triangle
    }

    /// <summary>
    /// Marker fill styles of a style appearance.
    /// </summary>
    public enum PointFillStyle
    {
        TransparentColoredBorder,
        WhiteColoredBorder,
        ColorColoredBorder,
        ColorBlackBorder,
        ColorNoBorder
    }
}
