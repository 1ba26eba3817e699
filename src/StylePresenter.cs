/*
 * Holds the ChartStyle being edited together with the currently selected series and Y axis, and
 * turns changes into events. PropertyChanged from the style's GridStyle, Legend and Panel is
 * relayed as GridStyleChanged, LegendChanged and PanelStyleChanged with that sub-object as sender.
 * Setting SeriesStyleCurrent or YAxisCurrent raises its event with the new value as sender, even
 * when the value is unchanged.
 */
using System;
using System.ComponentModel;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StylePresenter
    {
        private SeriesStyle _seriesStyleCurrent;
        private YAxis _yaxisCurrent;
        private ChartStyle _chartStyle;

        #region Events

        public event EventHandler SeriesStyleCurrentChanged;
        public event EventHandler YAxisCurrentChanged;

        public event PropertyChangedEventHandler GridStyleChanged;
        public event PropertyChangedEventHandler LegendChanged;
        public event PropertyChangedEventHandler PanelStyleChanged;

        #endregion

        #region Public properties

        /// <summary>
        /// Set by the owner; PropertyControl uses it only when it is a ChartControl.
        /// </summary>
        public object ParentChart { get; set; }

        public ChartStyle ChartStyle
        {
            get { return _chartStyle; }
            set
            {
                // A replaced ChartStyle no longer raises GridStyleChanged, LegendChanged and
                // PanelStyleChanged.
                if (_chartStyle != null)
                {
                    _chartStyle.GridStyle.PropertyChanged -= GridStyle_PropertyChanged;
                    _chartStyle.Legend.PropertyChanged -= Legend_PropertyChanged;
                    _chartStyle.Panel.PropertyChanged -= Panel_PropertyChanged;
                }
                // Re-assigning the same instance unhooks and then re-hooks the handlers, so each
                // is attached once; null leaves everything unhooked.
                _chartStyle = value;

                if (_chartStyle == null)
                    return;

                _chartStyle.GridStyle.PropertyChanged += GridStyle_PropertyChanged;

                _chartStyle.Legend.PropertyChanged += Legend_PropertyChanged;

                _chartStyle.Panel.PropertyChanged += Panel_PropertyChanged;
            }
        }

        public SeriesStyle SeriesStyleCurrent
        {
            get { return _seriesStyleCurrent; }
            set
            {
                _seriesStyleCurrent = value;
                OnSeriesStyleCurrentChanged();
            }
        }

        public YAxis YAxisCurrent
        {
            get { return _yaxisCurrent; }
            set
            {
                _yaxisCurrent = value;
                OnYAxisCurrentChanged();
            }
        }

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// Starts with a fresh ChartStyle so the property is not null and its events are relayed
        /// from the start.
        /// </summary>
        public StylePresenter()
        {
            this.ChartStyle = new ChartStyle();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Copies only the ChartStyle, into the existing instance, so subscriptions stay in place;
        /// the current series, Y axis and ParentChart are not copied.
        /// </summary>
        public void Assign(StylePresenter stylePresenter)
        {
            this.ChartStyle.Assign(stylePresenter.ChartStyle);
        }

        #endregion

        #region Private methods

        private void OnSeriesStyleCurrentChanged()
        {
            if (SeriesStyleCurrentChanged != null)
                SeriesStyleCurrentChanged(_seriesStyleCurrent, EventArgs.Empty);
        }

        private void OnYAxisCurrentChanged()
        {
            if (YAxisCurrentChanged != null)
                YAxisCurrentChanged(_yaxisCurrent, EventArgs.Empty);
        }

        /// <summary>
        /// Forwards the original event args, so handlers see which grid property changed, with
        /// ChartStyle.GridStyle rather than the incoming sender as sender.
        /// </summary>
        private void GridStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (GridStyleChanged != null)
                GridStyleChanged(ChartStyle.GridStyle, e);
        }

        private void Legend_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (LegendChanged != null)
                LegendChanged(ChartStyle.Legend, e);
        }

        private void Panel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PanelStyleChanged != null)
                PanelStyleChanged(ChartStyle.Panel, e);
        }

        #endregion
    }
}
