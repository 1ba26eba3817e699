using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.ObjectModel;
using LANNOLOR.Chart.TOC.GUI;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Linq;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// This object defines the style of a chart
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] // make the properties visible in the propertygrid
    public class ChartStyle : INotifyPropertyChanged
    {
        /// <summary>
        /// Series styles are kept in a read-only field so listeners hooked to this collection stay
        /// attached; Assign refills it in place instead of replacing it.
        /// </summary>
        private readonly ObservableCollection<SeriesStyle> _seriesStyleCollection;
        /// <summary>
        /// The Y-axis list is never replaced; Assign only copies settings into axes that already
        /// exist here, matched by name.
        /// </summary>
        private readonly ObservableCollection<YAxis> _yaxisList;

        #region properties

        /// <summary>
        /// Gets or sets the table of content
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public TableOfContent TableOfContent { get; set; }
        
        /// <summary>
        /// Gets or sets whether the chart title should be visible or not
        /// </summary>
        [Category("General")]
        [Public]
        public bool TitleVisible
        {
            // Every setter below raises PropertyChanged even when the new value equals the old
            // one, so listeners may see repeated notifications.
            get { return _titleVisible; }
            set
            {
                _titleVisible = value;
                NotifyPropertyChanged("TitleVisible");
            }
        }
        private bool _titleVisible;

        /// <summary>
        /// Gets or sets the chart title text
        /// </summary>
        [Category("General")]
        [Public]
        public string TitleText
        {
            get { return _titleText; }
            set
            {
                _titleText = value;
                NotifyPropertyChanged("TitleText");
            }
        }
        private string _titleText;

        /// <summary>
        /// Gets or sets the chart title font
        /// </summary>
        [Category("General")]
        [Public]
        [XmlIgnore]
        public Font TitleFont
        {
            get { return _titleFont; }
            set
            {
                _titleFont = value;
                NotifyPropertyChanged("TitleFont");
            }
        }
        private Font _titleFont;

        /// <summary>
        /// Gets or sets whether the chart subtitle should be visible or not
        /// </summary>
        [Category("General")]
        [Public]
        public bool SubTitleVisible
        {
            get { return _subTitleVisible; }
            set
            {
                _subTitleVisible = value;
                NotifyPropertyChanged("SubTitleVisible");
            }
        }
        private bool _subTitleVisible;

        /// <summary>
        /// Gets or sets the chart subtitle text
        /// </summary>
        [Category("General")]
        [Public]
        public string SubTitleText
        {
            get { return _subTitleText; }
            set
            {
                _subTitleText = value;
                NotifyPropertyChanged("SubTitleText");
            }
        }
        private string _subTitleText;

        /// <summary>
        /// Gets or sets the chart subtitle font
        /// </summary>
        [Category("General")]
        [Public]
        [XmlIgnore]
        public Font SubTitleFont
        {
            get { return _subTitleFont; }
            set
            {
                _subTitleFont = value;
                NotifyPropertyChanged("SubTitleFont");
            }
        }
        private Font _subTitleFont;

        /// <summary>
        /// Gets an ordered list of series styles
        /// </summary>
        [Browsable(false)]
        [Category("Series")]
        public ObservableCollection<SeriesStyle> SeriesStyleCollection
        {
            get { return _seriesStyleCollection; }
        }

        /// <summary>
        /// Gets an array of series styles (for the purpose of the PropertyGrid)
        /// </summary>
        [Category("Series")]
        public SeriesStyle[] SeriesStyleArray
        {
            // Returns a new array on each call, so editing the array itself does not change the
            // collection; only the elements are shared.
            get { return SeriesStyleCollection.ToArray(); }
        }

        /// <summary>
        /// Gets or sets the X-axis
        /// </summary>
        [Browsable(true)]
        [Category("Axes")]
        public XAxis XAxis
        {
            get { return _xaxis; }
            set
            {
                _xaxis = value;
                NotifyPropertyChanged("XAxis");
            }
        }
        private XAxis _xaxis;

        /// <summary>
        /// Gets an ordered list of Y-axes
        /// </summary>
        [Category("Axes")]
        [Browsable(false)]
        public ObservableCollection<YAxis> YAxisList
        {
            get { return _yaxisList; }
        }

        /// <summary>
        /// Gets an array of Y-axes (for the purpose of the PropertyGrid)
        /// </summary>
        [Category("Axes")]
        public YAxis[] YAxisArray
        {
            // Returns a new array on each call; the YAxis objects inside are the same instances as
            // in YAxisList.
            get { return YAxisList.ToArray(); }
        }

        /// <summary>
        /// Gets or sets the grid style
        /// </summary>
        [Category("General")]
        public GridStyle GridStyle
        {
            get { return _gridStyle; }
            set
            {
                _gridStyle = value;
                NotifyPropertyChanged("GridStyle");
            }
        }
        private GridStyle _gridStyle;

        /// <summary>
        /// Gets or sets the legend
        /// </summary>
        [Category("General")]
        public Legend Legend
        {
            get { return _legend; }
            set
            {
                _legend = value;
                NotifyPropertyChanged("Legend");
            }
        }
        private Legend _legend;

        /// <summary>
        /// Gets or sets the panel style
        /// </summary>
        [Category("General")]
        public PanelStyle Panel
        {
            get { return _panel; }
            set
            {
                _panel = value;
                NotifyPropertyChanged("Panel");
            }
        }
        private PanelStyle _panel;

        /// <summary>
        /// Gets or sets the property category
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public PropertyCategory PropertyCategory
        {
            get { return _propertyCategory; }
            set
            {
                _propertyCategory = value;
                NotifyPropertyChanged("PropertyCategory");
            }
        }
        private PropertyCategory _propertyCategory;

        #endregion

        #region events

        /// <summary>
        /// Occurs when a property has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when a series has been moved in the sequence
        /// </summary>
        public event EventHandler<SeriesSequenceEventArgs> SequenceChanged;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ChartStyle()
        {
            TitleVisible = true;
            TitleText = string.Empty;
            // Fonts are shared references to Control.DefaultFont, not copies.
            TitleFont = Control.DefaultFont;
            SubTitleVisible = false;
            SubTitleText = string.Empty;
            SubTitleFont = Control.DefaultFont;

            // The collections must exist before AddDefaultYAxes runs, since it adds to _yaxisList.
            _seriesStyleCollection = new ObservableCollection<SeriesStyle>();
            _yaxisList = new ObservableCollection<YAxis>();
            
            // A new style therefore always starts with exactly one Y-axis named "Y1" on the left.
            AddDefaultYAxes();

            // XAxis, GridStyle, Legend and Panel are never null after construction; Assign relies
            // on GridStyle, Legend and Panel being set.
            XAxis = new XAxis();
            GridStyle = new GridStyle();
            Legend = new Legend();
            Panel = new PanelStyle();
            PropertyCategory = PropertyCategory.Undefined;
        }

        #endregion

        #region Assign

        /// <summary>
        /// Attach properties from another chart style
        /// </summary>
        /// <param name="style"></param>
        public void Assign(ChartStyle style)
        {
            // Throws NullReferenceException if style is null, since every line reads from it.
            TitleVisible = style.TitleVisible;
            TitleText = style.TitleText;
            // Fonts are copied by reference, so both styles then hold the same Font instance.
            TitleFont = style.TitleFont;
            SubTitleVisible = style.SubTitleVisible;
            SubTitleText = style.SubTitleText;
            SubTitleFont = style.SubTitleFont;

            // Series styles are shared, not cloned: after this both styles hold the same
            // SeriesStyle objects, and an edit through one shows in the other.
            SeriesStyleCollection.Clear();
            foreach (var seriesStyle in style.SeriesStyleCollection)
            {
                SeriesStyleCollection.Add(seriesStyle);
            }
            // Y-axes in the source with no matching name here are skipped, and axes only present
            // here keep their settings; the list length never changes.
            foreach (var yaxis in style.YAxisList)
            {
                foreach (var item in YAxisList.Where(y => y.Name == yaxis.Name))
                {
                    item.Assign(yaxis);
                }
            }
            // GridStyle, Legend and Panel are copied into the existing objects rather than
            // replaced, so subscribers on them keep receiving changes.
            GridStyle.Assign(style.GridStyle);
            Legend.Assign(style.Legend);
            // XAxis, TableOfContent and PropertyCategory are not copied by Assign.
            Panel.Assign(style.Panel);
        }

        #endregion

        #region NotifyPropertyChanged

        /// <summary>
        /// The series and the axis are not linked since they reflect each other xml-wise, therefore we cannot get these changes from XML.
        /// Instead, we need to manually notify any changes in the sequence.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="indexOld"></param>
        /// <param name="indexNew"></param>
        public void NotifySequenceChanged(SeriesStyle series, int indexOld, int indexNew)
        {
            // The sender passed is the moved series, not this ChartStyle. Nothing is raised when
            // no handler is attached.
            if (SequenceChanged != null)
                SequenceChanged(series, new SeriesSequenceEventArgs(indexOld, indexNew));
        }

        #endregion

        #region private methods
        
        private void AddDefaultYAxes()
        {
            // The axis title is hidden by default even though a title text is set.
            _yaxisList.Add(new YAxis("Y1", Steema.TeeChart.Styles.VerticalAxis.Left) { TitleText = "Left axis", TitleVisible = false });
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            // Skips raising when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
