/*
 * Tabbed editor for a chart's style: assigning a StylePresenter hands it to the title, items,
 * Y-axis, grid and legend pages and shows its ChartStyle in the all-properties grid. The Tools
 * page resets the style to defaults, saves it through PropertyIoHelper or reads it back. Reset and
 * read both build a new ChartStyle, fit its axis intervals to the chart's data through FitStyle,
 * then copy it into the existing ChartStyle with Assign instead of replacing it, so whoever holds
 * that instance keeps it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using LANNOLOR.Chart.Properties;
using LANNOLOR.Chart.TOC.Interface;
using Steema.TeeChart;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// The PropertyControl is a user control containing a DevExpress tab control.
    /// It is used to configure the various properties of the chart. 
    /// Changes to the properties are reflected in the chart directly.
    /// </summary>
    [Serializable]
    public partial class PropertyControl : UserControl
    {
        /// <summary>
        /// Starts as a fresh presenter whose ParentChart is unset, so FitStyle changes nothing
        /// until a real presenter is assigned.
        /// </summary>
        private StylePresenter _stylePresenter = new StylePresenter();

        public PropertyControl()
        {
            InitializeComponent();
        }

        public XtraTabControl XtraTabControl { get { return xtraTabControl1; } }

        public virtual StylePresenter StylePresenter
        {
            get { return _stylePresenter; }
            // A null value is stored but reaches none of the pages, which keep whatever presenter
            // they had before.
            set
            {
                _stylePresenter = value;

                if (_stylePresenter == null)
                    return;

                titleControl1.StylePresenter = _stylePresenter;
                itemsControl1.StylePresenter = _stylePresenter;
                yAxisBaseControl1.StylePresenter = _stylePresenter;
                // Requires the ChartStyle to hold at least one Y axis; the Y-axis page always
                // edits the first one.
                yAxisBaseControl1.YAxis = _stylePresenter.ChartStyle.YAxisList[0];
                gridControl1.StylePresenter = _stylePresenter;
                gridControl1.YAxisNameList = new List<string>(new[] { "Left axis" });
                legendControl1.StylePresenter = _stylePresenter;

                propertyGridControl1.SelectedObject = _stylePresenter.ChartStyle;
            }
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer; anything but Yes leaves the style untouched.
            var res = XtraMessageBox.Show(Resources.ResetToDefaultsQuestion, Resources.DialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (res != DialogResult.Yes)
                return;

            // Only series names survive the reset: each series gets a default style titled with
            // its name, and every other series setting returns to its default.
            var cs = new ChartStyle();

            foreach (var seriesStyle in _stylePresenter.ChartStyle.SeriesStyleCollection)
            {
                var newStyle = new SeriesStyle { Name = seriesStyle.Name, TitleText = seriesStyle.Name };
                cs.SeriesStyleCollection.Add(newStyle);
            }

            FitStyle(cs);

            // Copies into the current ChartStyle instead of replacing it, so the presenter's grid,
            // legend and panel subscriptions stay attached.
            _stylePresenter.ChartStyle.Assign(cs);

            // Each series is pushed to the table of contents and made current in turn, so
            // SeriesStyleCurrentChanged fires once per series and the last series ends up current.
            foreach (SeriesStyle seriesStyle in _stylePresenter.ChartStyle.SeriesStyleCollection)
            {
                UpdateTableOfContent(seriesStyle);

                _stylePresenter.SeriesStyleCurrent = seriesStyle;
                seriesStyle.Assign(seriesStyle);
            }
        }

        private void SimpleButtonWriteFile_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
                {
                    Filter = Resources.FileFilterPfs + @"|" + Resources.FileFilterAllFiles,
                    FilterIndex = 1
                };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            PropertyIoHelper.Write(_stylePresenter.ChartStyle, saveFileDialog.FileName);
        }

        private void SimpleButtonReadFile_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
                {
                    Filter = Resources.FileFilterPfs + @"|" + Resources.FileFilterAllFiles,
                    FilterIndex = 1
                };

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            var cs = PropertyIoHelper.Read(openFileDialog.FileName);
            // The file holds no series styles, so the chart's own are carried over.
            foreach (var seriesStyle in _stylePresenter.ChartStyle.SeriesStyleCollection)
            {
                cs.SeriesStyleCollection.Add(seriesStyle);
            }
            FitStyle(cs);
            _stylePresenter.ChartStyle.Assign(cs);
        }

        /// <summary>
        /// Overwrites the X axis interval and the intervals of the first two Y axes with the parent
        /// chart's data extent; if ParentChart is not a ChartControl the style keeps its own
        /// intervals.
        /// </summary>
        private void FitStyle(ChartStyle chartStyle)
        {
            var chartControl = this.StylePresenter.ParentChart as ChartControl;

            if (chartControl != null)
            {
                // Slots 6 and 7 of AxesMinMax feed the X axis, 0 and 1 the first Y axis, and 4 and
                // 5 the second Y axis when the style has one.
                ZoomSnapshot zoomSnapshot = chartControl.GetDataMinMaxSnapshot();

                chartStyle.XAxis.IntervalFrom = zoomSnapshot.AxesMinMax[6];
                chartStyle.XAxis.IntervalTo = zoomSnapshot.AxesMinMax[7];

                chartStyle.YAxisList[0].IntervalFrom = zoomSnapshot.AxesMinMax[0];
                chartStyle.YAxisList[0].IntervalTo = zoomSnapshot.AxesMinMax[1];

                if (chartStyle.YAxisList.Count > 1)
                {
                    chartStyle.YAxisList[1].IntervalFrom = zoomSnapshot.AxesMinMax[4];
                    chartStyle.YAxisList[1].IntervalTo = zoomSnapshot.AxesMinMax[5];
                }
            }
        }

        /// <summary>
        /// Copies a series' line and marker settings onto every table-of-contents entry with the
        /// same name; with no table of contents or no match nothing changes.
        /// </summary>
        private void UpdateTableOfContent(SeriesStyle newStyle)
        {
            if (_stylePresenter.ChartStyle.TableOfContent != null)
            {
                var styleAppearances = _stylePresenter.ChartStyle.TableOfContent.StyleAppeareanceList.Where(s => s.Name == newStyle.Name).ToList();

                foreach (IStyleAppearance styleAppearance in styleAppearances)
                {
                    styleAppearance.DrawingIndex = newStyle.DrawingIndex;
                    styleAppearance.Visible = newStyle.LineVisible;
                    styleAppearance.Title = newStyle.TitleText;
                    styleAppearance.LineColor = newStyle.LineColor;
                    styleAppearance.Width = newStyle.LineWidth;
                    styleAppearance.DashStyle = newStyle.LineStyle;
                    styleAppearance.ShowMarker = newStyle.PointerVisible;
                    styleAppearance.MarkerSize = newStyle.PointerSize;
                    styleAppearance.MarkerColor = newStyle.PointerColor;
                    styleAppearance.MarkerStyle = newStyle.PointerStyle.AsPointStyle();

                    _stylePresenter.ChartStyle.TableOfContent.UpdateContent();
                }
            }
        }
    }
}
