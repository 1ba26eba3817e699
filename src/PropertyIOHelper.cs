using System;
using System.Collections.Generic;
using LANNOLOR.LayoutIO;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Help class for handling Properties.
    /// </summary>
    public static class PropertyIoHelper
    {
        /// <summary>
        /// Writes chartStyle properties to the specified file.
        /// </summary>
        /// <param name="chartStyle">ChartStyle containing the properties being written.</param>
        /// <param name="fileName">The Pfs-file being written to.</param>
        public static void Write(this ChartStyle chartStyle, string fileName )
        {
            // These key names must match the ones Read looks up, or reading the file fails.
            var chartDictionary = new Dictionary<string, object>
            {
                {"TitleVisible", chartStyle.TitleVisible},
                {"TitleText", chartStyle.TitleText},
                {"TitleFont", chartStyle.TitleFont},
                {"SubTitleVisible", chartStyle.SubTitleVisible},
                {"SubTitleText", chartStyle.SubTitleText},
                {"SubTitleFont", chartStyle.SubTitleFont}
            };

            CommonLayoutManager commonLayoutManager = new CommonLayoutManager();

            commonLayoutManager.AddItemPropertyValuePair("Chart", "ChartStyle", chartDictionary);

            // The "Chart" section name here must match the one Read passes to ReadFromPfs.
            commonLayoutManager.WriteToPfs(fileName, "Chart");
        }

        /// <summary>
        /// Reads the chart style from the specified Pfs-file, and returns the created ChartStyle.
        /// </summary>
        /// <param name="fileName">The Pfs-file specifying the chart style.</param>
        /// <returns>Returns the ChartStyle containing the properties from specified Pfs-file.</returns>
        public static ChartStyle Read(string fileName)
        {
            var commonLayoutManager = new CommonLayoutManager();

            commonLayoutManager.ReadFromPfs(fileName, "Chart");

            var chartStyle = new ChartStyle();

            var chartDictionary = commonLayoutManager["Chart", "ChartStyle"] as Dictionary<string, object>;

            // When the section is missing or not a Dictionary<string, object>, the default
            // ChartStyle is returned unchanged.
            if (chartDictionary != null)
            {
                // Reads index each key directly, so a file whose ChartStyle entry lacks any of
                // these six keys throws KeyNotFoundException rather than keeping the default.
                chartStyle.TitleVisible = Convert.ToBoolean(chartDictionary["TitleVisible"]);

                chartStyle.TitleText = Convert.ToString(chartDictionary["TitleText"]);

                // A direct cast, unlike the Convert calls: a stored value that is not a Font
                // throws InvalidCastException, while a null value gives a null font.
                chartStyle.TitleFont = (System.Drawing.Font)chartDictionary["TitleFont"];

                chartStyle.SubTitleVisible = Convert.ToBoolean(chartDictionary["SubTitleVisible"]);

                chartStyle.SubTitleText = Convert.ToString(chartDictionary["SubTitleText"]);

                chartStyle.SubTitleFont = (System.Drawing.Font)chartDictionary["SubTitleFont"];
            }

            return chartStyle;
        }
    }
}
