/*
 * Plain data holder implementing IStyleAppearance: settable auto-properties for one series' line
 * and marker look, with no checks and no change notification, so every value, including a negative
 * width or size, is stored exactly as given.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart.TOC
{
    /// <summary>
    /// The appearance of one series in a table of contents.
    /// </summary>
    public class StyleAppearance : IStyleAppearance
    {
        public string Name { get; set; }
        public int DrawingIndex { get; set; }
        public bool Visible { get; set; }
        public string Title { get; set; }
        public bool DashStyleSupport { get; set; }
        public Color LineColor { get; set; }
        public int Width { get; set; }
        public DashStyle DashStyle { get; set; }
        public bool MarkerSupport { get; set; }
        public bool ShowMarker { get; set; }
        public int MarkerSize { get; set; }
        public PointStyle MarkerStyle { get; set; }
        public Color MarkerColor { get; set; }
        public PointFillStyle MarkerFillStyle { get; set; }
    }
}
