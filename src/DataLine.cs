using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// A line series of the chart that plots one <see cref="SeriesData"/> with its own <see cref="SeriesStyle"/>.
    /// </summary>
    public class DataLine : Line
    {
        /// <summary>
        /// Initializes a new line belonging to the given chart.
        /// </summary>
        /// <param name="chart">The chart the line is drawn in.</param>
        public DataLine(Steema.TeeChart.Chart chart)
            : base(chart)
        {
            Style = new SeriesStyle();
        }

        /// <summary>
        /// Gets the line's own style; <see cref="RefreshStyle"/> applies it to the line.
        /// </summary>
        public SeriesStyle Style { get; private set; }

        /// <summary>
        /// Gets or sets the y-axis custom margin of the plotted data.
        /// </summary>
        public double YAxisMargin { get; set; }

        /// <summary>
        /// Adds the points; a y value equal to nullValue is added as a gap.
        /// </summary>
        /// <param name="x">X values (OLE automation days when xIsTime).</param>
        /// <param name="y">Y values.</param>
        /// <param name="xIsTime">True when the x values are dates.</param>
        /// <param name="nullValue">The y value that marks a gap, if any.</param>
        public void Add(double[] x, double[] y, bool xIsTime, double? nullValue)
        {
            XValues.DateTime = xIsTime;
            for (var i = 0; i < x.Length && i < y.Length; i++)
            {
                if (nullValue.HasValue && y[i].Equals(nullValue.Value))
                    AddNull(x[i]);
                else
                    Add(x[i], y[i]);
            }
        }

        /// <summary>
        /// Applies <see cref="Style"/> to the line: visibility, pen, pointer, vertical axis and legend title.
        /// </summary>
        public void RefreshStyle()
        {
            Visible = Style.LineVisible;
            Color = Style.LineColor;
            LinePen.Width = Style.LineWidth;
            LinePen.Style = Style.LineStyle;
            Pointer.Visible = Style.PointerVisible;
            Pointer.Style = Style.PointerStyle;
            Pointer.HorizSize = Style.PointerSize;
            Pointer.VertSize = Style.PointerSize;
            Pointer.Color = Style.PointerColor;
            VertAxis = Style.YAxis == 1 ? VerticalAxis.Right : VerticalAxis.Left;
            Title = string.IsNullOrEmpty(Style.TitleText) ? Name : Style.TitleText;
            ShowInLegend = Style.TitleVisible;
        }
    }
}
