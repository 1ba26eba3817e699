/*
 * Holds the display settings of one chart Y axis: value interval, inversion, margin, tick marks,
 * labels, title and horizontal grid lines. Each setter that stores a backing field raises
 * PropertyChanged with its own name, while Name and VerticalAxis are plain auto-properties that
 * notify nobody. The constructors fill defaults, and the second also attaches a name and a
 * VerticalAxis. Assign copies another axis through those setters, but SetIntervalFrom and
 * SetIntervalTo write the interval silently. Two enums list pointer fill styles and property
 * categories.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Steema.TeeChart.Styles;
using System.Windows.Forms;

namespace LANNOLOR.Chart
{
    /// <summary>Y-Axis.</summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class YAxis : INotifyPropertyChanged
    {
        /// <summary>
        /// Starting From at double.MaxValue and To at double.MinValue (the most negative double)
        /// leaves a new axis with From above To until a range is stored.
        /// </summary>
        private double _intervalFrom = double.MaxValue;
        private double _intervalTo = double.MinValue;
        private bool _inverted;
        private int  _intervalMargin;
        private bool _tickmarksUserDefined;
        private double _tickmarksMajorSpan;
        private int _tickmarksMinorCount;
        private bool _titleVisible;
        private bool _titleUserDefined;
        private string _titleText;
        private Font _titleFont;
        private Font _labelFont;
        private int _labelDecimalCount;
        private bool _labelUse1000Separator;
        private int _labelSize;
        private bool _gridHorizontalLinesVisible;

        public YAxis()
        {
            // These go through the notifying setters, but no handler can be attached yet, so
            // NotifyPropertyChanged finds PropertyChanged null and does nothing. Fields not set
            // here keep their defaults: Inverted, TickmarksUserDefined, TitleVisible,
            // TitleUserDefined and LabelUse1000Separator are false, and LabelSize is 0.
            IntervalMargin = 5;
            TickmarksMajorSpan = 1;
            TickmarksMinorCount = 4;
            LabelDecimalCount = 2;
            LabelFont = Control.DefaultFont;
            // The default title comes from the project's resources rather than a literal.
            TitleText = Properties.Resources.AxisYDefaultTitle;
            TitleFont = Control.DefaultFont;
            GridHorizontalLinesVisible = true;
        }

        /// <summary>
        /// Chaining to this() means every default above is in place before the name and vertical
        /// axis are stored.
        /// </summary>
        public YAxis(String name, VerticalAxis verticalAxis)
            : this()
        {
            Name = name;
            VerticalAxis = verticalAxis;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        #region Members

        /// <summary>
        /// Bounds of 0 to 9 for LabelDecimalCount; the LabelDecimalCount setter itself stores any
        /// int it receives.
        /// </summary>
        public static int LabelDecimalCountMin { get { return 0; } }
        public static int LabelDecimalCountMax { get { return 9; } }

        /// <summary>
        /// Ranges for the tick mark settings, major span 0 to 999 and minor count 0 to 99; as with
        /// the label bounds, the setters do not apply them.
        /// </summary>
        public static double TickmarksMajorSpanMin { get { return 0; } }
        public static double TickmarksMajorSpanMax { get { return 999; } }
        public static int TickmarksMinorCountMin   { get { return 0; } }
        public static int TickmarksMinorCountMax   { get { return 99; } }

        public String Name { get; set; }

        #endregion

        /// <summary>
        /// Browsable(false) keeps this reference out of a PropertyGrid showing the axis.
        /// </summary>
        [Browsable(false)]
        public VerticalAxis VerticalAxis { get; set; }

        public Double IntervalFrom
        {
            get { return _intervalFrom; }
            set
            {
                _intervalFrom = value;
                NotifyPropertyChanged();
            }
        }

        public Double IntervalTo
        {
            get { return _intervalTo; }
            set
            {
                _intervalTo = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public bool Inverted
        {
            get { return _inverted; }
            set
            {
                _inverted = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public int IntervalMargin
        {
            get { return _intervalMargin; }
            set
            {
                _intervalMargin = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public bool TickmarksUserDefined
        {
            get { return _tickmarksUserDefined; }
            set
            {
                _tickmarksUserDefined = value;
                NotifyPropertyChanged();
            }
        }
        [Public]
        public double TickmarksMajorSpan
        {
            get { return _tickmarksMajorSpan; }
            set
            {
                _tickmarksMajorSpan = value;
                NotifyPropertyChanged();
            }
        }


        [Public]
        public int TickmarksMinorCount
        {
            get { return _tickmarksMinorCount; }
            set
            {
                _tickmarksMinorCount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// XmlIgnore leaves the font out of XML serialization; XmlSerializer builds objects through
        /// the parameterless constructor, so a deserialized axis gets Control.DefaultFont here.
        /// </summary>
        [Public]
        [System.Xml.Serialization.XmlIgnore]
        public Font LabelFont
        {
            get { return _labelFont; }
            set
            {
                _labelFont = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public int LabelDecimalCount
        {
            get { return _labelDecimalCount; }
            set
            {
                _labelDecimalCount = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public bool LabelUse1000Separator
        {
            get { return _labelUse1000Separator; }
            set
            {
                _labelUse1000Separator = value;
                NotifyPropertyChanged();
            }
        }
        

        [Public]
        public bool TitleVisible
        {
            get { return _titleVisible; }
            set
            {
                _titleVisible = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public string TitleText
        {
            get { return _titleText; }
            set
            {
                _titleText = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Same as LabelFont: not written to XML, so it falls back to the constructor default on
        /// load.
        /// </summary>
        [Public]
        [System.Xml.Serialization.XmlIgnore]
        public Font TitleFont
        {
            get { return _titleFont; }
            set
            {
                _titleFont = value;
                NotifyPropertyChanged();
            }
        }
        
        [Public]
        public bool TitleUserDefined
        {
            get { return _titleUserDefined; }
            set
            {
                _titleUserDefined = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public bool GridHorizontalLinesVisible
        {
            get { return _gridHorizontalLinesVisible; }
            set
            {
                _gridHorizontalLinesVisible = value;
                NotifyPropertyChanged();
            }
        }

        [Public]
        public int LabelSize
        {
            get { return _labelSize; }
            set
            {
                _labelSize = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Stores the value without raising PropertyChanged, unlike the IntervalFrom setter, so
        /// listeners are not told of this change.
        /// </summary>
        public void SetIntervalFrom(double intervalFrom)
        {
            this._intervalFrom = intervalFrom;
        }

        /// <summary>
        /// Silent counterpart of the IntervalTo setter, mirroring SetIntervalFrom.
        /// </summary>
        public void SetIntervalTo(double intervalTo)
        {
            this._intervalTo = intervalTo;
        }

        /// <summary>
        /// Copies every setting except Name. Each assignment except VerticalAxis raises its own
        /// PropertyChanged in the order written, so a listener can observe the axis half copied.
        /// Fonts are copied by reference, so both axes then share the same Font objects. A null
        /// argument throws NullReferenceException on the first line.
        /// </summary>
        public void Assign(YAxis yaxis)
        {
            VerticalAxis   = yaxis.VerticalAxis;
            IntervalFrom   = yaxis.IntervalFrom;
            IntervalTo     = yaxis.IntervalTo;
            Inverted       = yaxis.Inverted;
            IntervalMargin = yaxis.IntervalMargin;

            TickmarksUserDefined = yaxis.TickmarksUserDefined;
            TickmarksMajorSpan   = yaxis.TickmarksMajorSpan;
            TickmarksMinorCount  = yaxis.TickmarksMinorCount;

            LabelFont             = yaxis.LabelFont;
            LabelDecimalCount     = yaxis.LabelDecimalCount;
            LabelUse1000Separator = yaxis.LabelUse1000Separator;
            LabelSize             = yaxis.LabelSize;

            TitleVisible = yaxis.TitleVisible;
            TitleText    = yaxis.TitleText;
            TitleFont    = yaxis.TitleFont;
            TitleUserDefined = yaxis.TitleUserDefined;
            
            GridHorizontalLinesVisible = yaxis.GridHorizontalLinesVisible;
        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name. For example, a call from the
        /// TickmarksMinorCount setter sends "TickmarksMinorCount", which lets every setter call
        /// this with no argument.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            // The event is null while no handler is subscribed, and invoking it then would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Pointer fill styles
    /// </summary>
    public enum PointerFillStyle
    {
        /// <summary>
        /// Explicit values 0 to 4 keep each style's number fixed even if members are reordered.
        /// </summary>
        TransparentColoredBorder = 0,
        WhiteColoredBorder = 1,
        ColorColoredBorder = 2,
        ColorBlackBorder = 3,
        ColorNoBorder = 4,
    };

    /// <summary>
    /// Property categories
    /// </summary>
    public enum PropertyCategory
    {
        /// <summary>
        /// Undefined is 0, the value an unassigned PropertyCategory holds by default.
        /// </summary>
        Undefined = 0,
        Title = 1,
        Series = 2,
        XAxis = 3,
        /// <summary>
        /// The two Y axis categories are separate values, so settings for a first and second Y axis
        /// can be told apart.
        /// </summary>
        YAxis1 = 4,
        YAxis2 = 5,
        Grid = 6,
        Annotation = 7,
        Legend = 8,
    };
}
