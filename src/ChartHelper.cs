/*
 * Supplies chart colors: it converts a name or hex string to a Color and picks random named
 * colors, optionally only dark ones. The palette is built on first use and cached in a static
 * field shared by all callers.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Class with helper methods
    /// </summary>
    public static class ChartHelper
    {
        /// <summary>
        /// Holds the palette; stays null until ColorArray is first read.
        /// </summary>
        private static Color[] _colorArray;
        private static readonly Random RandomColorGen = new Random();

        #region Color

        private static Color[] ColorArray
        {
            get
            {
                if (_colorArray == null || !_colorArray.Any())
                {
                    var colors = new List<Color>();
                    foreach (KnownColor color in Enum.GetValues(typeof(KnownColor)))
                    {
                        Color c = Color.FromKnownColor(color);
                        // Drops system colors so that only named colors enter the palette.
                        if (!c.IsSystemColor)
                            colors.Add(c);
                    }
                    _colorArray = colors.ToArray();
                }
                return _colorArray;
            }
        }

        /// <summary>
        /// Convert color name or hex (4 byte integer) to a color
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Color ColorFromName(string name)
        {
            Color color = Color.FromName(name);
            // Names that are not known colors are parsed as hex ARGB with alpha in the top byte,
            // so "FF0000FF" gives opaque blue; a failed parse returns the FromName result
            // unchanged.
            if (!color.IsKnownColor)
            {
                try
                {
                    int argb = Convert.ToInt32(name, 16);
                    color = Color.FromArgb((argb >> 24) & 0xFF, (argb >> 16) & 0xFF, (argb >> 8) & 0xFF, argb & 0xFF);
                }
                catch
                {
                }
            }
            return color;
        }

        /// <summary>
        /// Get random color
        /// </summary>
        /// <param name="darkColors">true if only dark colors</param>
        /// <returns></returns>
        public static Color GetRandomColor(bool darkColors = false)
        {
            Color color;
            do
            {
                color = ColorArray[RandomColorGen.Next(ColorArray.Length)];
                // Without darkColors the first draw is returned; otherwise it redraws until
                // luminance is below 127.5, so black (0) is accepted and white (255) is rejected.
                if (!darkColors)
                    break;

            } while ((0.2126 * color.R + 0.7152 * color.G + 0.0722 * color.B) >= 127.5); // Brightness via luminance
            return color;
        }
        #endregion
    }
}
