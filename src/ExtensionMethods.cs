/*
 * Converts chart series styling between the TeeChart-side SeriesStyle and the IStyleAppearance
 * used by the TOC interface, in both directions. AsStyleAppearance builds a new appearance, Assign
 * overwrites an existing one in place, and AsSeriesStyle builds a new SeriesStyle from an
 * appearance. All three convert marker shape and marker fill through the four switch methods
 * below, which map members one to one and throw ArgumentException for any value they do not list.
 * Because of that, a style carrying an unlisted pointer style or fill style cannot be converted at
 * all.
 */
using LANNOLOR.Chart.TOC.Interface;
using Steema.TeeChart.Styles;
using System;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Provides extension methods for converting between series styles and style appearances
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Converts SeriesStyle to StyleAppearance.
        /// </summary>
        /// <param name="seriesStyle">SeriesStyle instance.</param>
        /// <returns>
        /// StyleAppearance.
        /// </returns>
        public static IStyleAppearance AsStyleAppearance(this SeriesStyle seriesStyle)
        {
            // Name and DrawingIndex are copied only here, never by Assign, so they identify the
            // appearance for its whole life. Both support flags are set to true for every
            // appearance this method creates.
            var styleAppearance = new TOC.StyleAppearance
            {
                Name = seriesStyle.Name,
                DrawingIndex = seriesStyle.DrawingIndex,
                Visible = seriesStyle.LineVisible,
                Title = seriesStyle.TitleText,
                DashStyleSupport = true,
                LineColor = seriesStyle.LineColor,
                Width = seriesStyle.LineWidth,
                DashStyle = seriesStyle.LineStyle,
                MarkerSupport = true,
                ShowMarker = seriesStyle.PointerVisible,
                MarkerSize = seriesStyle.PointerSize,
                MarkerStyle = AsPointStyle(seriesStyle.PointerStyle),
                MarkerColor = seriesStyle.PointerColor,
                MarkerFillStyle = AsPointFillStyle(seriesStyle.PointerFillStyle)
            };
            // A null or empty TitleText falls back to Name. For example, Name "A" with no title
            // gives Title "A". AsSeriesStyle then sees Title equal to Name, so the title is hidden
            // again after a round trip.
            if (string.IsNullOrEmpty(styleAppearance.Title)) styleAppearance.Title = seriesStyle.Name;
            return styleAppearance;
        }

        /// <summary>
        /// Assigns a SeriesStyle instance to a StyleAppearance instance.
        /// </summary>
        /// <param name="styleAppearance">StyleAppearance instance.</param>
        /// <param name="seriesStyle">SeriesStyle instance.</param>
        public static void Assign(this IStyleAppearance styleAppearance, SeriesStyle seriesStyle)
        {
            // Only styling fields are refreshed; Name, DrawingIndex and the support flags keep
            // their values. Unlike AsStyleAppearance, a null or empty TitleText is copied as is,
            // with no fallback to Name.
            styleAppearance.Visible = seriesStyle.LineVisible;
            styleAppearance.Title = seriesStyle.TitleText;
            styleAppearance.LineColor = seriesStyle.LineColor;
            styleAppearance.DashStyle = seriesStyle.LineStyle;
            styleAppearance.Width = seriesStyle.LineWidth;
            styleAppearance.ShowMarker = seriesStyle.PointerVisible;
            styleAppearance.MarkerSize = seriesStyle.PointerSize;
            // If this conversion or the fill conversion below throws ArgumentException, the
            // properties assigned above it keep their new values.
            styleAppearance.MarkerStyle = AsPointStyle(seriesStyle.PointerStyle);
            styleAppearance.MarkerColor = seriesStyle.PointerColor;
            styleAppearance.MarkerFillStyle = AsPointFillStyle(seriesStyle.PointerFillStyle);
        }

        /// <summary>
        /// Builds a new SeriesStyle rather than updating an existing one, so any SeriesStyle
        /// members not set below keep their constructor defaults.
        /// </summary>
        public static SeriesStyle AsSeriesStyle(this IStyleAppearance styleAppearance)
        {
            // TitleVisible is derived, not stored: it is true only when Title differs from Name.
            // An appearance titled "A" with name "A" yields TitleText "A" with TitleVisible false.
            var seriesStyle = new SeriesStyle
            {
                Name = styleAppearance.Name,
                DrawingIndex = styleAppearance.DrawingIndex,
                TitleText = styleAppearance.Title,
                TitleVisible = styleAppearance.Title != styleAppearance.Name,
                LineVisible = styleAppearance.Visible,
                LineStyle = styleAppearance.DashStyle,
                LineColor = styleAppearance.LineColor,
                LineWidth = styleAppearance.Width,
                PointerVisible = styleAppearance.ShowMarker,
                PointerSize = styleAppearance.MarkerSize,
                PointerStyle = AsSteemaPointStyle(styleAppearance.MarkerStyle),
                PointerColor = styleAppearance.MarkerColor,
                PointerFillStyle = AsPointerFillStyle(styleAppearance.MarkerFillStyle)
            };

            return seriesStyle;
        }

        /// <summary>
        /// Converts Steema.TeeChart.Styles.PointerStyles to LANNOLOR.Chart.TOC.Interface.PointStyle.
        /// </summary>
        /// <param name="steemaPointerStyle">Steema.TeeChart.Styles.PointerStyles instance.</param>
        /// <returns>
        /// LANNOLOR.Chart.TOC.Interface.PointStyle.
        /// </returns>
        /// <exception cref="System.ArgumentException"></exception>
        public static PointStyle AsPointStyle(this PointerStyles steemaPointerStyle)
        {
            // Accepts exactly six pointer styles and is the inverse of AsSteemaPointStyle over
            // those six. Any other PointerStyles value throws an ArgumentException that carries no
            // message.
            switch (steemaPointerStyle)
            {
                case PointerStyles.Circle: return PointStyle.Circle;
                case PointerStyles.Cross: return PointStyle.Cross;
                case PointerStyles.Plus: return PointStyle.Plus;
                case PointerStyles.Star: return PointStyle.Star;
                // TeeChart's Rectangle corresponds to Square on the TOC side; every other listed
                // name matches.
                case PointerStyles.Rectangle: return PointStyle.Square;
                case PointerStyles.Triangle: return PointStyle.Triangle;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Converts LANNOLOR.Chart.TOC.Interface.PointStyle to Steema.TeeChart.Styles.PointerStyles.
        /// </summary>
        /// <param name="pointStyle">LANNOLOR.Chart.TOC.Interface.PointStyle instance.</param>
        /// <returns>
        /// Steema.TeeChart.Styles.PointerStyles.
        /// </returns>
        /// <exception cref="System.ArgumentException"></exception>
        public static PointerStyles AsSteemaPointStyle(this PointStyle pointStyle)
        {
            // Mirrors AsPointStyle case for case, so converting one way and back returns the
            // starting value for all six shapes.
            switch (pointStyle)
            {
                case PointStyle.Circle: return PointerStyles.Circle;
                case PointStyle.Cross: return PointerStyles.Cross;
                case PointStyle.Plus: return PointerStyles.Plus;
                case PointStyle.Star: return PointerStyles.Star;
                case PointStyle.Square: return PointerStyles.Rectangle;
                case PointStyle.Triangle: return PointerStyles.Triangle;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Converts LANNOLOR.Chart.TOC.Interface.PointFillStyle to LANNOLOR.Chart.PointerFillStyle.
        /// </summary>
        /// <param name="pointFillStyle">LANNOLOR.Chart.TOC.Interface.PointFillStyle instance.</param>
        /// <returns>
        /// LANNOLOR.Chart.PointerFillStyle.
        /// </returns>
        /// <exception cref="System.ArgumentException"></exception>
        public static PointerFillStyle AsPointerFillStyle(this PointFillStyle pointFillStyle)
        {
            // Maps the five fill styles by identical name. Any other value throws
            // ArgumentException.
            switch (pointFillStyle)
            {
                case PointFillStyle.ColorBlackBorder: return PointerFillStyle.ColorBlackBorder;
                case PointFillStyle.ColorColoredBorder: return PointerFillStyle.ColorColoredBorder;
                case PointFillStyle.ColorNoBorder: return PointerFillStyle.ColorNoBorder;
                case PointFillStyle.TransparentColoredBorder: return PointerFillStyle.TransparentColoredBorder;
                case PointFillStyle.WhiteColoredBorder: return PointerFillStyle.WhiteColoredBorder;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Converts LANNOLOR.Chart.PointerFillStyle to LANNOLOR.Chart.TOC.Interface.PointFillStyle.
        /// </summary>
        /// <param name="pointerFillStyle">LANNOLOR.Chart.PointerFillStyle instance.</param>
        /// <returns>
        /// LANNOLOR.Chart.TOC.Interface.PointFillStyle.
        /// </returns>
        /// <exception cref="System.ArgumentException"></exception>
        public static PointFillStyle AsPointFillStyle(this PointerFillStyle pointerFillStyle)
        {
            // Exact inverse of AsPointerFillStyle over the same five names.
            switch (pointerFillStyle)
            {
                case PointerFillStyle.ColorBlackBorder: return PointFillStyle.ColorBlackBorder;
                case PointerFillStyle.ColorColoredBorder: return PointFillStyle.ColorColoredBorder;
                case PointerFillStyle.ColorNoBorder: return PointFillStyle.ColorNoBorder;
                case PointerFillStyle.TransparentColoredBorder: return PointFillStyle.TransparentColoredBorder;
                case PointerFillStyle.WhiteColoredBorder: return PointFillStyle.WhiteColoredBorder;
                default: throw new ArgumentException();
            }
        }
    }
}
