/*
 * Exercises ChartControl through the Upper and Lower controls of the test base, two neighbours
 * whose bottom axes are expected to stay aligned. The tests go through its public methods, its
 * context menu (Click, OpenMenu, MenuItem) and the chart's own mouse and wheel handlers, which
 * Invoke calls directly so that no real input is needed. They check the axis ranges, the zoom
 * history and the menu state that follows it, how neighbours follow one another, snapshots of the
 * axis ranges, and the image, print and clipboard output.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart;
using Xunit;

namespace LANNOLOR.Chart.Tests
{
    public class ChartControlTests : UiTestBase
    {
        /// <summary>
        /// Two values are compared so that the offset and the scale of the two bottom axes must
        /// both agree; a single value would also pass for axes that only cross there. One pixel of
        /// difference is allowed for rounding.
        /// </summary>
        private void AssertBottomAxesAligned()
        {
            foreach (var value in new[] { 12.0, 25.0 })
            {
                Assert.InRange(Lower.Chart.Axes.Bottom.CalcPosValue(value) - Upper.Chart.Axes.Bottom.CalcPosValue(value), -1, 1);
            }
        }

        /// <summary>
        /// Returns the range as an array, so that Assert.Equal can compare both ends at once.
        /// </summary>
        private static double[] Bottom(ChartControl chart)
        {
            return new[] { chart.Chart.Axes.Bottom.Minimum, chart.Chart.Axes.Bottom.Maximum };
        }

        [Fact]
        public void PlotSeriesLeavesGapsAndReplotsInPlace()
        {
            var data = Data("Flow", 0, 10, 20);
            // The point at index 3 is set to the data's null value, and the plotted line is
            // expected to hold NaN there, so that point becomes a gap rather than a value.
            data.YValues[3] = data.NullValue;
            data.XisTime = true;

            Upper.PlotSeries(data, null);

            Assert.Equal(2, Upper.Chart.Series.Count);
            // The line is expected at index 0 and not appended at the end, so replotting this data
            // keeps the series' place in the chart.
            var line = (DataLine)Upper.Chart.Series[0];
            Assert.Same(data, line.Tag);
            Assert.True(line.XValues.DateTime);
            Assert.True(double.IsNaN(line.YValues[3]));
            Assert.Equal(data.YValues[4], line.YValues[4]);
            Assert.Equal("Flow []", line.Title);
            Assert.True(line.ShowInLegend);
            // The replotted line's style takes the place of its old one.
            Assert.Equal(new[] { 0, 1 }, Upper.ChartStyle.SeriesStyleCollection.Select(s => s.DrawingIndex));
        }

        [Fact]
        public void FullExtentShowsTheDataAndEmptiesTheHistory()
        {
            // Neither a gap nor a series without points counts as data.
            var gap = Data("Gap", 2, 10, 20, 5);
            gap.YValues[0] = gap.NullValue;
            Upper.PlotSeries(gap, null);
            Upper.PlotSeries(new SeriesData { Name = "Empty" }, null);
            // Zooming first changes the axes and fills the history, so that the full extent has
            // something to undo on both counts.
            Upper.Chart.Zoom.ZoomPercent(150);
            Click(Upper, "Zoom to full extent");

            Assert.Equal(new[] { 10.0, 29.0 }, Bottom(Upper));
            Assert.Equal(51, Upper.Chart.Axes.Left.Minimum);
            Assert.Equal(290, Upper.Chart.Axes.Left.Maximum);
            Assert.Empty(Upper.Chart.Zoom.HistorySteps);
            OpenMenu(Upper);
            Assert.False(MenuItem(Upper, "Previous zoom").Enabled);
            Assert.False(MenuItem(Upper, "Next zoom").Enabled);
            AssertBottomAxesAligned();
        }

        [Fact]
        public void PreviousAndNextZoomWalkTheHistoryWithTheNeighbour()
        {
            // The full extent comes first, so that the history starts empty and only the zoom
            // below adds to it.
            Upper.FullExtent();
            var full = Bottom(Upper);

            Upper.Chart.Zoom.ZoomPercent(200);
            var zoomed = Bottom(Upper);
            Assert.True(zoomed[1] - zoomed[0] < full[1] - full[0]);
            AssertBottomAxesAligned();
            OpenMenu(Upper);
            Assert.True(MenuItem(Upper, "Previous zoom").Enabled);
            Assert.False(MenuItem(Upper, "Next zoom").Enabled);

            // Going back restores the exact full range and leaves only Next enabled; going forward
            // then restores the zoomed range and reverses both menu items.
            Click(Upper, "Previous zoom");
            Assert.Equal(full, Bottom(Upper));
            AssertBottomAxesAligned();
            OpenMenu(Upper);
            Assert.False(MenuItem(Upper, "Previous zoom").Enabled);
            Assert.True(MenuItem(Upper, "Next zoom").Enabled);

            Click(Upper, "Next zoom");
            Assert.Equal(zoomed, Bottom(Upper));
            AssertBottomAxesAligned();
            OpenMenu(Upper);
            Assert.True(MenuItem(Upper, "Previous zoom").Enabled);
            Assert.False(MenuItem(Upper, "Next zoom").Enabled);
        }

        [Fact]
        public void QuickWheelNotchesMakeOneHistoryStep()
        {
            // The span is taken before the wheel turns, as the baseline for the shrink checked
            // below.
            var span = Bottom(Upper)[1] - Bottom(Upper)[0];
            for (var i = 0; i < 3; i++)
            {
                // Three notches of 120, the WinForms delta for one notch, are sent at once. They
                // are expected to merge into one history step on both this chart and its
                // neighbour, and to narrow the span below 80 percent of the start.
                Invoke(Upper.Chart, typeof(Control), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 200, 150, 120));
            }

            Assert.Single(Upper.Chart.Zoom.HistorySteps);
            Assert.Single(Lower.Chart.Zoom.HistorySteps);
            Assert.True(Bottom(Upper)[1] - Bottom(Upper)[0] < span * 0.8);
            AssertBottomAxesAligned();
        }

        [Fact]
        public void DraggingZoomsAndPansIntoTheHistory()
        {
            var chart = Upper.Chart;
            var x0 = chart.Axes.Bottom.CalcPosValue(14);
            var x1 = chart.Axes.Bottom.CalcPosValue(20);
            var y = chart.Axes.Left.CalcPosValue(200);
            // The middle button drags from the pixel of 14 to the pixel of 20, over an 80-pixel
            // height, which is well above the chart's smallest zoom drag. The test expects this to
            // zoom the bottom axis to about 14 to 20.
            Invoke(chart, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, x0, y - 40, 0));
            Invoke(chart, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.Middle, 0, x1, y + 40, 0));
            Invoke(chart, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Middle, 1, x1, y + 40, 0));

            Assert.InRange(chart.Axes.Bottom.Minimum, 13.8, 14.2);
            Assert.InRange(chart.Axes.Bottom.Maximum, 19.8, 20.2);
            Assert.Single(chart.Zoom.HistorySteps);

            // Dragging the point at 17 to where 15 is moves the axis by 2.
            x0 = chart.Axes.Bottom.CalcPosValue(15);
            x1 = chart.Axes.Bottom.CalcPosValue(17);
            // The pixels are taken after the zoom, so they belong to the 14 to 20 range. A
            // left-button drag from 17 to 15 shifts each axis by the value at the start minus the
            // value at the end, 17 - 15 = 2, so 14 to 20 becomes 16 to 22. The y pixel does not
            // change, so the left axis keeps its range.
            Invoke(chart, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, y, 0));
            Invoke(chart, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x0, y, 0));
            Invoke(chart, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x0, y, 0));

            Assert.InRange(chart.Axes.Bottom.Minimum, 15.8, 16.2);
            Assert.InRange(chart.Axes.Bottom.Maximum, 21.8, 22.2);
            // The pan adds a second history step after the zoom.
            Assert.Equal(2, chart.Zoom.HistorySteps.Count);
            AssertBottomAxesAligned();
        }

        [Fact]
        public void UpdatingTheExtentAlignsOptedInNeighboursAndTellsListeners()
        {
            var panelSizeChanged = 0;
            var panOrZoomed = 0;
            Upper.ChartPanelSizeChanged += (sender, e) => panelSizeChanged++;
            Upper.PanOrZoomed += (sender, e) => panOrZoomed++;

            // Lower's bottom axis is moved away from Upper's so that the update has something to
            // realign. Each update must raise its own event exactly once.
            Lower.Chart.Axes.Bottom.SetMinMax(0, 100);
            Upper.UpdateChartPanelExtent();
            Assert.Equal(1, panelSizeChanged);
            AssertBottomAxesAligned();

            Lower.Chart.Axes.Bottom.SetMinMax(0, 100);
            Upper.UpdateChartExtent();
            Assert.Equal(1, panOrZoomed);
            // Only UpdateChartExtent is expected to add a history step; the panel update before it
            // added none.
            Assert.Single(Upper.Chart.Zoom.HistorySteps);
            AssertBottomAxesAligned();

            // A neighbour that does not opt in keeps its own axis.
            Lower.DoesSynchronizeNeighbor = false;
            Lower.Chart.Axes.Bottom.SetMinMax(0, 100);
            Upper.UpdateChartPanelExtent();
            Assert.Equal(new[] { 0.0, 100.0 }, Bottom(Lower));
        }

        [Fact]
        public void SnapshotsResumeAllAxesOrTheBottomOnly()
        {
            // Each snapshot holds the ranges as pairs of values. After resuming with true, the
            // last pair returns to its old values while the first pair keeps the zoomed ones;
            // resuming without the flag restores every value.
            var before = Upper.CreateSnapShot();
            Upper.Chart.Zoom.ZoomPercent(200);
            var zoomed = Upper.CreateSnapShot();

            Upper.ResumeSnapShot(before, true);
            Assert.Equal(before.AxesMinMax.Skip(6), Upper.CreateSnapShot().AxesMinMax.Skip(6));
            Assert.Equal(zoomed.AxesMinMax.Take(2), Upper.CreateSnapShot().AxesMinMax.Take(2));

            Upper.ResumeSnapShot(before);
            Assert.Equal(before.AxesMinMax, Upper.CreateSnapShot().AxesMinMax);
        }

        [Fact]
        public void DataMinMaxSnapshotSpansLeftAndRightSeries()
        {
            Upper.PlotSeries(Data("Right", 0, 5, 10, -3), new SeriesStyle { YAxis = 1 });

            // Eight values are expected, two per pair. The pair -42, -15 is separate from the pair
            // 51, 290, so the series on the second y axis is measured apart from the first.
            Assert.Equal(new double[] { 51, 290, 5, 29, -42, -15, 5, 29 }, Upper.GetDataMinMaxSnapshot().AxesMinMax);

            using (var empty = new ChartControl())
            {
                var axesMinMax = empty.GetDataMinMaxSnapshot().AxesMinMax;
                // With no data, the last pair keeps the extreme values double.MinValue and
                // double.MaxValue.
                Assert.Equal(new[] { double.MinValue, double.MaxValue }, axesMinMax.Skip(6));
                // A full extent taken on an empty chart neither hangs nor breaks the drawing.
                empty.FullExtent();
                File.Delete(empty.WriteToTempFile(ImageFormat.Png));
            }
        }

        [Fact]
        public void WriteToTempFileWritesRasterImagesAndRefusesOtherFormats()
        {
            // Every raster format must be read back as the same format at the control's width.
            // Icon is expected to be refused with an ArgumentException.
            foreach (var format in new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Tiff, ImageFormat.Gif, ImageFormat.Bmp })
            {
                var file = Upper.WriteToTempFile(format);
                using (var image = Image.FromFile(file))
                {
                    Assert.Equal(format.Guid, image.RawFormat.Guid);
                    Assert.Equal(Upper.Chart.Width, image.Width);
                }
                File.Delete(file);
            }
            Assert.Throws<ArgumentException>(() => Upper.WriteToTempFile(ImageFormat.Icon));
        }

        [Fact]
        public void SaveToImageFileWritesTheFormatOfTheExtension()
        {
            // The name uses a new Guid in the "N" format, 32 hex digits, so runs never clash. The
            // extension alone must choose the format: .jpg gives JPEG and .svg gives SVG text.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            AnswerFileDialog(file);
            Click(Upper, "Save to image file...");

            using (var image = Image.FromFile(file))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
            }
            File.Delete(file);

            file = Path.ChangeExtension(file, ".svg");
            AnswerFileDialog(file);
            Click(Upper, "Save to image file...");
            Assert.Contains("<svg", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void PrintShowsAPreviewOfTheChart()
        {
            // Mono's preview tells with a message box of its own that no printer is installed;
            // it is answered, and the preview closed after it has been shown for a while.
            PrintPreviewDialog preview = null;
            var ticks = 0;
            // This WinForms timer ticks on the UI thread while Click blocks in the preview's modal
            // loop. It closes message boxes as they appear. It counts only ticks on which the
            // preview is visible and no box is open, and closes the preview on the fifth such
            // tick, about one second after it appears.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                var box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    box.Close();
                    return;
                }
                var dialog = forms.OfType<PrintPreviewDialog>().FirstOrDefault();
                if (dialog == null || ++ticks < 5)
                    return;
                timer.Dispose();
                preview = dialog;
                dialog.Close();
            };
            timer.Start();
            Click(Upper, "Print...");

            Assert.NotNull(preview);
            Assert.NotNull(preview.Document);
        }

        [Fact]
        public void CopyToClipboardPutsTheChartsPictureThere()
        {
            // Text is put there first so that no image remains from an earlier test, and
            // ContainsImage can only pass because of the copy.
            Clipboard.SetText("text");
            Click(Upper, "Copy to clipboard");

            // Mono hands its own clipboard image back to no reader, so only its presence is seen.
            Assert.True(Clipboard.ContainsImage());
        }
    }
}
