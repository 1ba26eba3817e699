/*
 * Drives the chart's property dialog as a user would, and checks that each tab, the Tools buttons
 * and the style presenter carry edits through to the upper chart's ChartStyle and its TeeChart
 * objects. Each test first calls OpenProperties, which stores the dialog's PropertyControl in
 * _propertyControl. Tab and ClickTool read that field, so they work only after OpenProperties has
 * run. Tests that use a file or a message box give the answer before clicking the button that
 * raises it, and delete their temporary files at the end.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using LANNOLOR.Chart.PropertyControls;
using LANNOLOR.Chart.TOC;
using LANNOLOR.Chart.TOC.GUI;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;

namespace LANNOLOR.Chart.Tests
{
    public class PropertyFormTests : UiTestBase
    {
        /// <summary>
        /// Null until OpenProperties runs in the current test, since xUnit builds a new instance of
        /// the class for every test.
        /// </summary>
        private PropertyControl _propertyControl;

        /// <summary>
        /// Opens the dialog through the chart's "Properties" menu item.
        /// </summary>
        private PropertyForm OpenProperties()
        {
            Click(Upper, "Properties");
            // Single throws if no dialog or more than one is open, so this also checks that the
            // menu item opened exactly one PropertyForm.
            var form = Application.OpenForms.OfType<PropertyForm>().Single();
            _propertyControl = form.Controls.OfType<PropertyControl>().Single();
            return form;
        }

        /// <summary>
        /// Selects the tab holding a control of type T, as the user does, and gives that control.
        /// </summary>
        private T Tab<T>() where T : Control
        {
            // Looks for the one page whose direct children include a T. Single throws if no page
            // or several pages hold one, so each control type passed here must sit on exactly one
            // tab.
            var page = _propertyControl.XtraTabControl.TabPages.Cast<XtraTabPage>().Single(p => p.Controls.OfType<T>().Any());
            _propertyControl.XtraTabControl.SelectedTabPage = page;
            return page.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// Clicks a button of the Tools tab.
        /// </summary>
        private void ClickTool(string name)
        {
            // The Tools page is selected first, as a user must do, before its button is found by
            // name and clicked.
            _propertyControl.XtraTabControl.SelectedTabPage = Find<XtraTabPage>(_propertyControl, "tabPageTools");
            Find<SimpleButton>(_propertyControl, name).PerformClick();
            // Processes pending window messages so that anything the click posted is handled
            // before the test goes on to assert.
            Application.DoEvents();
        }

        private Line Line(int index)
        {
            // Throws InvalidCastException if the series at that index is not a Line.
            return (Line)Upper.Chart.Series[index];
        }

        [Fact]
        public void OnlyOneDialogIsOpenAtATime()
        {
            var form = OpenProperties();
            // A second click on the menu item and a call on the lower chart must both reuse the
            // open dialog, not open another.
            Click(Upper, "Properties");
            Lower.ShowPropertyForm();

            Assert.Same(form, Application.OpenForms.OfType<PropertyForm>().Single());
        }

        [Fact]
        public void TitlesTabReachesTheHeader()
        {
            OpenProperties();
            var titles = Tab<TitleControl>();

            // Each edit is checked against the header at once, so the tab must pass changes on as
            // they are made, not when the dialog closes.
            Find<TextEdit>(titles, "textEditTitleText").Text = "Water levels";
            Assert.Equal("Water levels", Upper.Chart.Header.Text);
            Find<CheckEdit>(titles, "checkEditTitleVisible").Checked = false;
            Assert.False(Upper.Chart.Header.Visible);
            Find<CheckEdit>(titles, "checkEditSubtitleVisible").Checked = true;
            Find<TextEdit>(titles, "textEditSubtitleText").Text = "Station 4";
            Assert.True(Upper.Chart.SubHeader.Visible);
            Assert.Equal("Station 4", Upper.Chart.SubHeader.Text);

            // A tab given no presenter is left alone by later changes of the style.
            titles.StylePresenter = null;
            // The style change still reaches the header, so only the tab's link is cut. The box
            // keeps the text typed earlier.
            Upper.ChartStyle.TitleText = "Levels";
            Assert.Equal("Levels", Upper.Chart.Header.Text);
            Assert.Equal("Water levels", Find<TextEdit>(titles, "textEditTitleText").Text);
        }

        [Fact]
        public void GridTabReachesTheGridLines()
        {
            OpenProperties();
            var grid = Tab<GridControl>();

            // One spin edit sets the width of both the left and the bottom grid lines.
            Find<SpinEdit>(grid, "spinEditLinesWidth").Value = 3;
            Assert.Equal(3, Upper.Chart.Axes.Left.Grid.Width);
            Assert.Equal(3, Upper.Chart.Axes.Bottom.Grid.Width);

            // The user unticks the left axis in the horizontal lines list.
            Find<CheckedListBoxControl>(grid, "checkedListBoxControl1").SetItemChecked(0, false);
            // Item 0 of the list stands for the first Y axis. Unticking it clears that axis
            // style's flag and hides only the left grid, while the bottom grid stays shown.
            Assert.False(Upper.ChartStyle.YAxisList[0].GridHorizontalLinesVisible);
            Assert.False(Upper.Chart.Axes.Left.Grid.Visible);
            Assert.True(Upper.Chart.Axes.Bottom.Grid.Visible);

            // A presenter given another style (or none) passes on no change of the old one's grid.
            var presenter = _propertyControl.StylePresenter;
            // Counts the events the presenter raises. It must stay 0, since both width changes
            // happen while the presenter is attached to null or to a fresh ChartStyle.
            var passedOn = 0;
            presenter.GridStyleChanged += (sender, e) => passedOn++;
            // Setting null must detach the presenter from Upper.ChartStyle, so the change of width
            // to 2 goes unreported.
            presenter.ChartStyle = null;
            Upper.ChartStyle.GridStyle.LineWidth = 2;
            // Attaching a new ChartStyle must not bring back the handler on the old one, so the
            // later change to 1 goes unreported too.
            presenter.ChartStyle = new ChartStyle();
            Upper.ChartStyle.GridStyle.LineWidth = 1;
            Assert.Equal(0, passedOn);
        }

        [Fact]
        public void YAxisTabFollowsZoomsAndSetsTheLeftAxisRange()
        {
            OpenProperties();
            var yaxis = Tab<YAxisBaseControl>();
            var from = Find<TextEdit>(yaxis, "textEditIntervalFrom");
            var to = Find<TextEdit>(yaxis, "textEditIntervalTo");

            // Zooming changes the left axis range, and the boxes must follow it, compared to 6
            // decimal places.
            Upper.Chart.Zoom.ZoomPercent(200);
            Assert.Equal(Upper.Chart.Axes.Left.Minimum, Convert.ToDouble(from.EditValue), 6);
            Assert.Equal(Upper.Chart.Axes.Left.Maximum, Convert.ToDouble(to.EditValue), 6);

            // The user types a range; it becomes the axis range and stays in the boxes.
            from.EditValue = "60";
            // Once both boxes are set, the axis spans 60 to 250 and the boxes still show those
            // values.
            to.EditValue = "250";
            Assert.Equal(60, Upper.Chart.Axes.Left.Minimum);
            Assert.Equal(250, Upper.Chart.Axes.Left.Maximum);
            Assert.Equal(60, Convert.ToDouble(from.EditValue));
            Assert.Equal(250, Convert.ToDouble(to.EditValue));

            // Text that is no number is refused.
            from.EditValue = "abc";
            // The refused entry leaves the stored IntervalFrom at 60.
            Assert.Equal(60, Upper.ChartStyle.YAxisList[0].IntervalFrom);

            // A number in the box is read alike under a culture with a decimal comma.
            var culture = Thread.CurrentThread.CurrentCulture;
            // The de-DE culture uses a comma as its decimal separator. The double 62.5 must still
            // arrive as 62.5. The finally block puts back the old culture even if the assignment
            // throws, so later tests do not run under de-DE.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                from.EditValue = 62.5;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // Checked after the culture is restored, against the left axis minimum.
            Assert.Equal(62.5, Upper.Chart.Axes.Left.Minimum);
        }

        [Fact]
        public void YAxisTabDecimalsFormatTheLeftAxisLabels()
        {
            OpenProperties();
            var labels = new System.Collections.Generic.List<string>();
            // Collects the text of every left axis label as the chart draws it.
            Upper.Chart.Axes.Left.GetAxisDrawLabel += (sender, e) => labels.Add(e.Text);

            Find<SpinEdit>(Tab<YAxisBaseControl>(), "spinEditDecimals").Value = 4;
            // Writing a PNG forces a full draw, which fills labels. The image itself is not
            // needed, so it is deleted at once.
            File.Delete(Upper.WriteToTempFile(System.Drawing.Imaging.ImageFormat.Png));

            Assert.NotEmpty(labels);
            // Each label must end with a digit, a dot or comma, then exactly four digits. So
            // "12.5000" passes and "12.50" fails, and either separator is accepted whatever the
            // culture.
            Assert.All(labels, text => Assert.Matches(@"\d[.,]\d{4}$", text));
        }

        [Fact]
        public void ItemsTabEditsThePickedSeriesLine()
        {
            OpenProperties();
            var items = Tab<ItemsControl>();
            var series = Find<ComboBoxEdit>(items, "comboBoxEditSeries");
            var grid = Find<PropertyGridControl>(items, "propertyGridControl1");
            // The combo numbers its items from 1 and shows the series titles in series order.
            Assert.Equal(new object[] { "1. Flow", "2. Level" }, series.Properties.Items.Cast<object>());

            series.SelectedIndex = 1;
            var style = Upper.ChartStyle.SeriesStyleCollection[1];
            // Picking index 1 must show the second SeriesStyle object itself in the grid, not a
            // copy.
            Assert.Same(style, grid.SelectedObject);

            // What the grid does with an edited value.
            TypeDescriptor.GetProperties(grid.SelectedObject)["LineWidth"].SetValue(grid.SelectedObject, 6);
            style.TitleText = "Level in m";
            Assert.Equal(6, Line(1).LinePen.Width);
            Assert.Equal("Level in m", Line(1).Title);
            Assert.Equal(1, Line(0).LinePen.Width);
        }

        [Fact]
        public void SetToDefaultsRestylesTheLinesAndTheTableOfContent()
        {
            // A table of content is attached and filled from the series styles. Its first entry's
            // title is then changed to Old, so the reset has something to overwrite.
            var tableOfContent = new TableOfContent();
            Upper.ChartStyle.TableOfContent = tableOfContent;
            tableOfContent.StyleAppeareanceList.AddRange(Upper.ChartStyle.SeriesStyleCollection.Select(s => s.AsStyleAppearance()));
            ((StyleAppearance)tableOfContent.StyleAppeareanceList[0]).Title = "Old";
            var flow = (DataLine)Line(0);
            // RefreshStyle applies the width of 5 to the drawn line, which gives the reset a
            // changed width to undo.
            flow.Style.LineWidth = 5;
            flow.RefreshStyle();
            OpenProperties();

            // The Yes answer is arranged before the click that raises the message box.
            AnswerMessageBox("Yes");
            ClickTool("simpleButtonDefault");

            // After the reset, the width is back to 1 and the titles are the series names. The
            // line colour matches its style, and the table of content lists the plain titles
            // again.
            Assert.Equal(1, Line(0).LinePen.Width);
            Assert.Equal("Flow", Line(0).Title);
            Assert.Equal(Upper.ChartStyle.SeriesStyleCollection[1].LineColor, Line(1).Color);
            Assert.Equal(new object[] { "Flow", "Level" }, tableOfContent.Items.Cast<object>());
        }

        [Fact]
        public void ReadFromFileAppliesItsTitlesAndKeepsTheSeries()
        {
            var file = Path.GetTempFileName();
            // A fresh ChartStyle with no series added. Reading it must still leave the chart's two
            // series styles and the combo's two entries.
            new ChartStyle { TitleText = "From file", SubTitleVisible = true, SubTitleText = "Sub" }.Write(file);
            OpenProperties();

            // The file name is given before the click that opens the file dialog.
            AnswerFileDialog(file);
            ClickTool("simpleButtonReadFile");

            Assert.Equal("From file", Upper.Chart.Header.Text);
            Assert.True(Upper.Chart.SubHeader.Visible);
            Assert.Equal(2, Upper.ChartStyle.SeriesStyleCollection.Count);
            Assert.Equal(2, Find<ComboBoxEdit>(Tab<ItemsControl>(), "comboBoxEditSeries").Properties.Items.Count);
            File.Delete(file);
        }

        [Fact]
        public void SaveToFileWritesTheChartStyle()
        {
            // Unlike GetTempFileName, a GUID-based name leaves no file in place before the save.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pfs");
            Upper.ChartStyle.TitleText = "Saved";
            OpenProperties();

            AnswerFileDialog(file);
            ClickTool("simpleButtonWriteFile");

            // The written file is read back with PropertyIoHelper.Read and must hold the title.
            Assert.Equal("Saved", PropertyIoHelper.Read(file).TitleText);
            File.Delete(file);
        }

        [Fact]
        public void DefaultsAndReadFromFileFinishWithAPickedSeries()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pfs");
            Upper.ChartStyle.TitleText = "Saved";
            var level = (DataLine)Line(1);
            level.Style.LineWidth = 5;
            level.RefreshStyle();
            OpenProperties();
            AnswerFileDialog(file);
            ClickTool("simpleButtonWriteFile");

            // With the second series picked on the Items tab, defaults and then the saved file are
            // applied. Afterwards the level line keeps width 1, although its width was 5 when the
            // file was written. The header shows Saved, and there is one series style per series.
            Tab<ItemsControl>();
            Find<ComboBoxEdit>(_propertyControl, "comboBoxEditSeries").SelectedIndex = 1;
            AnswerMessageBox("Yes");
            ClickTool("simpleButtonDefault");
            AnswerFileDialog(file);
            ClickTool("simpleButtonReadFile");

            Assert.Equal(1, Line(1).LinePen.Width);
            Assert.Equal("Saved", Upper.Chart.Header.Text);
            Assert.Equal(Upper.Chart.Series.Count, Upper.ChartStyle.SeriesStyleCollection.Count);
            File.Delete(file);
        }

        [Fact]
        public void AllPropertiesGridSetsTheBottomAxisRange()
        {
            OpenProperties();
            var grid = Tab<PropertyGridControl>();
            // XAxis is read through TypeDescriptor, as the all-properties grid reads it. Setting
            // its interval must set the bottom axis minimum and maximum.
            var xaxis = TypeDescriptor.GetProperties(grid.SelectedObject)["XAxis"].GetValue(grid.SelectedObject);

            TypeDescriptor.GetProperties(xaxis)["IntervalFrom"].SetValue(xaxis, 12.0);
            TypeDescriptor.GetProperties(xaxis)["IntervalTo"].SetValue(xaxis, 20.0);

            Assert.Equal(12, Upper.Chart.Axes.Bottom.Minimum);
            Assert.Equal(20, Upper.Chart.Axes.Bottom.Maximum);
        }

        [Fact]
        public void LegendTabReachesTheLegend()
        {
            OpenProperties();
            var legend = Tab<LegendControl>();

            // The alignment is given as the text Left and must arrive as LegendAlignments.Left in
            // both the style and the chart.
            Find<ComboBoxEdit>(legend, "comboBoxEditAlignment").EditValue = "Left";
            // A margin of 250 ends at Legend.MarginMax in both the style and the chart's
            // HorizMargin, as the asserts below require.
            Find<SpinEdit>(legend, "spinEditMarginHorizontal").Value = 250;
            Find<CheckEdit>(legend, "checkEditVisible").Checked = false;

            Assert.Equal(LegendAlignments.Left, Upper.ChartStyle.Legend.Alignment);
            Assert.Equal(LegendAlignments.Left, Upper.Chart.Legend.Alignment);
            Assert.Equal(Legend.MarginMax, Upper.ChartStyle.Legend.MarginHorizontal);
            Assert.Equal(Legend.MarginMax, Upper.Chart.Legend.HorizMargin);
            Assert.False(Upper.Chart.Legend.Visible);
        }
    }
}
