/*
 * Checks the style model without any window. It covers the file written by ChartStyle.Write and
 * read by PropertyIoHelper.Read, copying with Assign, and the SequenceChanged event. It also
 * covers the grid colour string, the random dark colour and the conversion between SeriesStyle and
 * IStyleAppearance. Each file test writes a temporary file, may change its lines, reads it back
 * and deletes it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using LANNOLOR.Chart.TOC.Interface;
using Steema.TeeChart.Styles;
using Xunit;

namespace LANNOLOR.Chart.Tests
{
    public class StyleModelTests
    {
        [Fact]
        public void PfsFileRoundTripsTitlesAndFonts()
        {
            var file = Path.GetTempFileName();
            // The texts hold an apostrophe and an equals sign, and the title size is fractional,
            // so the file must keep such characters and 14.5 exactly.
            var style = new ChartStyle
            {
                TitleVisible = false,
                TitleText = "It's a title",
                TitleFont = new Font(FontFamily.GenericSerif, 14.5f, FontStyle.Bold),
                SubTitleVisible = true,
                SubTitleText = "Sub = title",
                SubTitleFont = new Font(FontFamily.GenericMonospace, 9f, FontStyle.Italic)
            };

            style.Write(file);
            var read = PropertyIoHelper.Read(file);

            Assert.False(read.TitleVisible);
            Assert.Equal("It's a title", read.TitleText);
            Assert.Equal(style.TitleFont.Name, read.TitleFont.Name);
            Assert.Equal(14.5f, read.TitleFont.Size);
            Assert.True(read.TitleFont.Bold);
            Assert.True(read.SubTitleVisible);
            Assert.Equal("Sub = title", read.SubTitleText);
            Assert.True(read.SubTitleFont.Italic);
            File.Delete(file);
        }

        [Fact]
        public void PfsFileMissingAKeyThrows()
        {
            var file = Path.GetTempFileName();
            new ChartStyle().Write(file);
            var lines = new List<string>(File.ReadAllLines(file));
            // Drops the line that starts with the SubTitleText key. Read must then throw
            // KeyNotFoundException rather than fall back to a default.
            lines.RemoveAll(l => l.Trim().StartsWith("SubTitleText"));
            File.WriteAllLines(file, lines);

            Assert.Throws<KeyNotFoundException>(() => PropertyIoHelper.Read(file));
            File.Delete(file);
        }

        [Fact]
        public void ChartStyleAssignsAndTellsOfSequenceChanges()
        {
            var series = new SeriesStyle { Name = "A" };
            var source = new ChartStyle { TitleText = "T" };
            source.SeriesStyleCollection.Add(series);
            source.Legend.MarginVertical = 7;
            source.YAxisList[0].LabelDecimalCount = 5;
            var target = new ChartStyle();

            // Assign copies the series by reference: Assert.Same shows that the target holds the
            // very same SeriesStyle object.
            target.Assign(source);
            Assert.Equal("T", target.TitleText);
            Assert.Same(series, target.SeriesStyleCollection.Single());
            Assert.Equal(7, target.Legend.MarginVertical);
            Assert.Equal(5, target.YAxisList[0].LabelDecimalCount);

            object sender = null;
            SeriesSequenceEventArgs args = null;
            target.SequenceChanged += (s, e) => { sender = s; args = e; };
            // Given 2 and then 1, the event reports MoveUp and not MoveDown. The sender is the
            // series, not the ChartStyle.
            target.NotifySequenceChanged(series, 2, 1);
            Assert.Same(series, sender);
            Assert.True(args.MoveUp);
            Assert.False(args.MoveDown);
        }

        [Fact]
        public void GridLineColourRoundTripsThroughItsString()
        {
            // The alpha of 128 must survive LineColorString. ARGB values are compared because
            // Color equality also compares names.
            var grid = new GridStyle { LineColor = Color.FromArgb(128, 1, 2, 3) };
            var copy = new GridStyle { LineColorString = grid.LineColorString };
            Assert.Equal(grid.LineColor.ToArgb(), copy.LineColor.ToArgb());

            // The string also accepts a colour name, giving Color.Red.
            copy.LineColorString = "Red";
            Assert.Equal(Color.Red, copy.LineColor);
            var dark = ChartHelper.GetRandomColor(true);
            // GetRandomColor(true) must give a dark colour. Its luminance, with red, green and
            // blue weighted 0.2126, 0.7152 and 0.0722, must stay below 127.5, half of 255.
            Assert.True(0.2126 * dark.R + 0.7152 * dark.G + 0.0722 * dark.B < 127.5);
        }

        [Fact]
        public void SeriesStyleRoundTripsThroughStyleAppearance()
        {
            var style = new SeriesStyle
            {
                Name = "S1",
                TitleText = "Flow",
                DrawingIndex = 3,
                LineVisible = false,
                LineColor = Color.Navy,
                LineWidth = 4,
                LineStyle = DashStyle.Dash,
                PointerVisible = true,
                PointerSize = 7,
                PointerStyle = PointerStyles.Rectangle,
                PointerColor = Color.Orange,
                PointerFillStyle = PointerFillStyle.WhiteColoredBorder
            };

            IStyleAppearance appearance = style.AsStyleAppearance();
            // Pointer style Rectangle maps to PointStyle.Square, while the fill style keeps its
            // member name.
            Assert.Equal(PointStyle.Square, appearance.MarkerStyle);
            Assert.Equal(PointFillStyle.WhiteColoredBorder, appearance.MarkerFillStyle);
            // Converting back must restore every field set above.
            var back = appearance.AsSeriesStyle();

            Assert.Equal("S1", back.Name);
            Assert.Equal("Flow", back.TitleText);
            Assert.True(back.TitleVisible);
            Assert.Equal(3, back.DrawingIndex);
            Assert.False(back.LineVisible);
            Assert.Equal(Color.Navy, back.LineColor);
            Assert.Equal(4, back.LineWidth);
            Assert.Equal(DashStyle.Dash, back.LineStyle);
            Assert.True(back.PointerVisible);
            Assert.Equal(7, back.PointerSize);
            Assert.Equal(PointerStyles.Rectangle, back.PointerStyle);
            Assert.Equal(Color.Orange, back.PointerColor);
            Assert.Equal(PointerFillStyle.WhiteColoredBorder, back.PointerFillStyle);

            // An empty title falls back to the name, and then hides the title on the way back.
            var untitled = new SeriesStyle { Name = "S2" }.AsStyleAppearance();
            Assert.Equal("S2", untitled.Title);
            Assert.False(untitled.AsSeriesStyle().TitleVisible);
        }
    }
}
