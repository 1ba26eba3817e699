using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LANNOLOR.Chart.Properties;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// The X-axis, also known as the horizontal axis, is the axis along which the data is charted.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))] // make the properties visible in the propertygrid
    public class XAxis : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Returns the minimum value of all major tickmarks
        /// </summary>
        public static double TickmarksMajorSpanMin
        {
            // Declared double while TickmarksMajorSpan is an int; the range 1 to 999 is not
            // enforced by the setter.
            get { return 1; }
        }
        
        /// <summary>
        /// Returns the maximum value of all major tickmarks
        /// </summary>
        public static double TickmarksMajorSpanMax
        {
            get { return 999; }
        }

        /// <summary>
        /// Returns the minimum value of all minor tickmarks
        /// </summary>
        public static int TickmarksMinorCountMin
        {
            // Range 0 to 99 for TickmarksMinorCount, not enforced by the setter; 0 hides minor
            // ticks.
            get { return 0; }
        }

        /// <summary>
        /// Returns the maximum value of all minor tickmarks
        /// </summary>
        public static int TickmarksMinorCountMax
        {
            get { return 99; }
        }

        /// <summary>
        /// Gets or sets the from value in the x axis interval 
        /// </summary>
        [Public]
        public double IntervalFrom
        {
            get {  return _intervalFrom; }
            set
            {
                // Raises PropertyChanged; use SetIntervalFrom to change the value without
                // notifying listeners.
                _intervalFrom = value;
                NotifyPropertyChanged("IntervalFrom");
            }
        }
        private double _intervalFrom;

        /// <summary>
        /// Gets or sets the to value in the x axis interval
        /// </summary>
        [Public]
        public double IntervalTo
        {
            get { return _intervalTo; }
            set
            {
                _intervalTo = value;
                NotifyPropertyChanged("IntervalTo");
            }
        }
        private double _intervalTo;

        /// <summary>
        /// Gets or sets whether the tickmarks are user-defined or determined by <see cref="TickmarksMajorSpan"/> and <see cref="TickmarksMinorCount"/>
        /// </summary>
        [Public]
        public bool TickmarksUserDefined
        {
            get { return _tickmarksUserDefined; }
            set
            {
                _tickmarksUserDefined = value;
                NotifyPropertyChanged("TickmarksUserDefined");
            }
        }
        private bool _tickmarksUserDefined;
        
        /// <summary>
        /// Gets or sets the number of data points between two major tick marks
        /// </summary>
        [Public]
        public int TickmarksMajorSpan
        {
            get { return _tickmarksMajorSpan; }
            set
            {
                // Not range-checked here; a value outside
                // TickmarksMajorSpanMin..TickmarksMajorSpanMax is stored as given.
                _tickmarksMajorSpan = value;
                NotifyPropertyChanged("TickmarksMajorSpan");
            }
        }
        private int _tickmarksMajorSpan;

        /// <summary>
        /// Gets or sets the number of minor ticks between two major ticks.  
        /// A property setting of 0 indicates that minor ticks are not displayed.
        /// </summary>
        [Public]
        public int TickmarksMinorCount
        {
            get { return _tickmarksMinorCount; }
            set
            {
                _tickmarksMinorCount = value;
                NotifyPropertyChanged("TickmarksMinorCount");
            }
        }
        private int _tickmarksMinorCount;

        /// <summary>
        /// Gets or sets the labelfont of the axis
        /// </summary>
        [Public]
        [XmlIgnore]
        public Font LabelFont
        {
            get { return _labelFont; }
            set
            {
                _labelFont = value;
                NotifyPropertyChanged("LabelFont");
            }
        }
        private Font _labelFont;

        /// <summary>
        /// Gets or sets the orientation of the labels, either horizontal or vertical
        /// </summary>
        [Public]
        public Orientation LabelOrientation
        {
            get { return _labelOrientation; }
            set
            {
                _labelOrientation = value;
                NotifyPropertyChanged("LabelOrientation");
            }
        }
        private Orientation _labelOrientation;

        /// <summary>
        /// Gets or sets the size of the labels in pixels
        /// </summary>
        [Public]
        public int LabelSize
        {
            get { return _labelSize; }
            set
            {
                _labelSize = value;
                NotifyPropertyChanged("LabelSize");
            }
        }
        private int _labelSize;

        /// <summary>
        /// Gets or sets whether the title of the axis should be visible or not
        /// </summary>
        [Public]
        public bool TitleVisible
        {
            get { return _titleVisible; }
            set
            {
                _titleVisible = value;
                NotifyPropertyChanged("TitleVisible");
            }
        }
        private bool _titleVisible;

        /// <summary>
        /// Gets or sets the title text
        /// </summary>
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
        /// Gets or sets the title font
        /// </summary>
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

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public XAxis()
        {
            // Defaults give a major tick every 5 data points with 4 minor ticks between, so each
            // of the 5 steps gets one tick.
            TickmarksMajorSpan = 5;
            TickmarksMinorCount = 4;
            LabelFont = Control.DefaultFont;
            // The default title text comes from resources, so it follows the resource culture.
            TitleText = Resources.AxisXDefaultTitle;
            TitleFont = Control.DefaultFont;
        }
        #endregion

        #region event handlers

        /// <summary>Occurs when a property has been changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region public methods

        /// <summary>
        /// Sets the value <see cref="IntervalFrom"/>
        /// </summary>
        /// <param name="intervalFrom"></param>
        public void SetIntervalFrom(double intervalFrom)
        {
            // Writes the field directly without raising PropertyChanged, for updates that
            // listeners should not react to.
            _intervalFrom = intervalFrom;
        }

        /// <summary>
        /// Sets the value <see cref="IntervalTo"/>
        /// </summary>
        /// <param name="intervalTo"></param>
        public void SetIntervalTo(double intervalTo)
        {
            // Writes the field directly without raising PropertyChanged, matching SetIntervalFrom.
            _intervalTo = intervalTo;
        }

        #endregion

        #region Assign

        /// <summary>
        /// Attach properties from another X-axis
        /// </summary>
        /// <param name="axis"></param>
        public void Assign(XAxis axis)
        {
            // Throws NullReferenceException if axis is null. Each assignment raises its own
            // PropertyChanged, so listeners see the values change one by one.
            IntervalFrom = axis.IntervalFrom;
            IntervalTo = axis.IntervalTo;
            TickmarksUserDefined = axis.TickmarksUserDefined;
            TickmarksMajorSpan = axis.TickmarksMajorSpan;
            TickmarksMinorCount = axis.TickmarksMinorCount;
            // Fonts are copied by reference, so both axes then share the same Font instance.
            LabelFont = axis.LabelFont;
            LabelOrientation = axis.LabelOrientation;
            LabelSize = axis.LabelSize;
            TitleVisible = axis.TitleVisible;
            TitleText = axis.TitleText;
            TitleFont = axis.TitleFont;
        }

        #endregion

        #region NotifyPropertyChanged

        /// <summary>
        /// Protected so derived axes can raise change events; skips raising when no handler is
        /// attached.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
