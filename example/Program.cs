/*
 * Starts a demo window with two charts stacked in a panel and a table of contents docked at the
 * right. It plots four generated 90-day series through Plot, two on each chart, and the Humidity
 * and Wind series get a gap. The table of contents is then filled from the upper chart's series
 * styles.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Chart.TOC.GUI;

namespace LANNOLOR.Chart.Example
{
    /// <summary>
    /// Two synchronised charts and a table of contents; everything else is in the charts' context menus.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }

    internal class MainForm : Form
    {
        /// <summary>
        /// The y value that marks a gap; Plot writes it into the gap points and also passes it as
        /// SeriesData.NullValue, so those points can be recognised as missing.
        /// </summary>
        private const double NullValue = -999;

        public MainForm()
        {
            Text = "LANNOLOR.Chart example";
            ClientSize = new Size(960, 680);

            var charts = new Panel { Dock = DockStyle.Fill };
            var lower = new ChartControl { Dock = DockStyle.Fill, DoesSynchronizeNeighbor = true };
            var upper = new ChartControl { Dock = DockStyle.Top, Height = 340, DoesSynchronizeNeighbor = true };
            charts.Controls.Add(lower);
            // Added after the Fill chart, so it is docked first and keeps the top 340 pixels;
            // swapping the two Adds would let the Fill chart cover it.
            charts.Controls.Add(upper);
            var tableOfContent = new TableOfContent { Dock = DockStyle.Right, Width = 200 };
            Controls.Add(charts);
            // Added last, so the right strip is reserved before the Fill panel takes the remaining
            // space.
            Controls.Add(tableOfContent);

            var start = new DateTime(2026, 1, 1).ToOADate();
            // Day i is start + i as an OLE automation date, one unit per day.
            var days = Enumerable.Range(0, 90).Select(i => start + i).ToArray();
            Plot(upper, "Temperature", "degC", days, i => 12 + 8 * Math.Sin(i / 9.0), false, 0);
            Plot(upper, "Humidity", "%", days, i => 60 + 20 * Math.Cos(i / 7.0), true, 0);
            Plot(lower, "Pressure", "hPa", days, i => 1013 + 12 * Math.Sin(i / 5.0), false, 0);
            Plot(lower, "Wind", "m/s", days, i => 6 + 4 * Math.Cos(i / 4.0), true, 1);

            upper.ChartStyle.TableOfContent = tableOfContent;
            // Only the upper chart's styles are listed, so Temperature and Humidity appear but
            // Pressure and Wind do not.
            foreach (var seriesStyle in upper.ChartStyle.SeriesStyleCollection)
            {
                tableOfContent.StyleAppeareanceList.Add(seriesStyle.AsStyleAppearance());
            }
            // Rebuilds the list from StyleAppeareanceList; entries added without this call are not
            // shown.
            tableOfContent.UpdateContent();

            // Aligns the neighbour charts' bottom axes once their sizes are final.
            Shown += (sender, e) => upper.UpdateChartPanelExtent();
        }

        /// <summary>
        /// Plots one series over the given days on the left (0) or right (1) axis; withGap leaves a
        /// gap of NullValue in its middle.
        /// </summary>
        private static void Plot(ChartControl chart, string name, string unit, double[] days, Func<int, double> value, bool withGap, int yaxis)
        {
            // With withGap, indices 40 to 49 (ten points) get NullValue; for example, i = 45 gives
            // -999 instead of value(45).
            var data = new SeriesData
            {
                Name = name,
                Unit = unit,
                XisTime = true,
                NullValue = NullValue,
                XValues = days,
                YValues = days.Select((d, i) => withGap && i >= 40 && i < 50 ? NullValue : value(i)).ToArray()
            };
            chart.PlotSeries(data, new SeriesStyle { Name = data.Title, YAxis = yaxis });
        }
    }
}
