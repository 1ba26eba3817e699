/*
 * Holds the display settings for one chart series: title, axis index, line, pointer and
 * polygon-fill appearance, a drawing index and a free-form tag. Every property setter stores its
 * value and then raises PropertyChanged with that property's name, so a listener can redraw or
 * persist after any change. The constructor seeds defaults, including random line and pointer
 * colours. Assign copies most settings from another instance through the same setters, so
 * listeners see one notification per copied property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Runtime.CompilerServices;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node
    /// listing its browsable properties, grouped by the Category attributes below.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SeriesStyle : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by NotifyPropertyChanged after every setter, whether or not the new value differs
        /// from the old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Static functions

        /// <summary>
        /// Fixed bounds exposed as static constants; the instance setters below store whatever they
        /// are given without consulting them.
        /// </summary>
        public static int LineWidthMin { get { return 1; } }
        public static int LineWidthMax { get { return 20; } }

        public static int PointerOutlineSizeMin { get { return 1; } }
        /// <summary>
        /// Min and max are both 1, so 1 is the only value inside this range.
        /// </summary>
        public static int PointerOutlineSizeMax { get { return 1; } }

        public static int PointerSizeMin { get { return 1; } }
        public static int PointerSizeMax { get { return 30; } }

        public static int PolygonFillTransparencyMin { get { return 0; } }
        /// <summary>
        /// 0 to 255 matches the range of an 8-bit alpha or transparency channel.
        /// </summary>
        public static int PolygonFillTransparencyMax { get { return 255; } }

        #endregion

        #region Private fields

        private string _name;
        private string _titleText;
        private bool _titleVisible;
        private int _yaxis;

        private bool _lineVisible;
        private Color _lineColor;
        private int _lineWidth;
        private DashStyle _lineStyle;

        private bool _pointerVisible;
        private Color _pointerColor;
        private int _pointerSize;
        private PointerStyles _pointerStyle;
        private Color _pointerOutlineColor;
        private int _pointerOutlineSize;
        private PointerFillStyle _pointerFillStyle;

        private bool _polygonFill;
        private bool _polygonUseFillStyle;
        private HatchStyle _polygonFillStyle;
        private int _polygonFillTransparency;
        private Color _polygonFillColor;

        private object _tag;

        /// <summary>
        /// Not set by the constructor and not copied by Assign, so it starts at 0 and keeps its own
        /// value when another style is assigned.
        /// </summary>
        private int _drawingIndex;

        #endregion

        #region Constructor

        /// <summary>
        /// Assigns through the properties, so each line calls NotifyPropertyChanged, but no handler
        /// can be attached while the constructor runs, so no event actually fires. PolygonFill,
        /// PolygonUseFillStyle and DrawingIndex are left at their defaults (false, false, 0), and
        /// PolygonFillStyle at HatchStyle's zero value.
        /// </summary>
        public SeriesStyle()
        {
            Name = string.Empty;

            TitleText = string.Empty;
            TitleVisible = true;
            YAxis = 0;

            LineVisible = true;
            // Colour is chosen at random, so two new instances usually differ; the boolean
            // argument differs from the pointer call below.
            LineColor = ChartHelper.GetRandomColor(true);
            LineWidth = 1;
            LineStyle = DashStyle.Solid;

            PointerVisible = false;
            PointerColor = ChartHelper.GetRandomColor(false);
            PointerSize = 5;
            PointerStyle = PointerStyles.Rectangle;
            // Must follow the LineColor assignment: Color is a struct, so the outline gets a copy
            // of the line colour just picked and does not track later LineColor changes.
            PointerOutlineColor = LineColor;
            PointerOutlineSize = 1;
            PointerFillStyle = PointerFillStyle.ColorNoBorder;

            // 64 lies inside the 0 to 255 range declared by PolygonFillTransparencyMin and
            // PolygonFillTransparencyMax.
            PolygonFillTransparency = 64;
            // Same ordering dependency as PointerOutlineColor: the fill starts as a copy of the
            // initial line colour.
            PolygonFillColor = LineColor;

            Tag = null;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Copies appearance settings from another style onto this one. Name, Tag and DrawingIndex
        /// are not copied, so the target keeps its own identity, attached object and drawing index.
        /// Every copy goes through a setter, so one call raises 19 PropertyChanged events, one per
        /// copied property, even for values that were already equal.
        /// </summary>
        public void Assign(SeriesStyle style)
        {
            // A null source leaves this instance untouched and raises no events.
            if (style == null)
                return;

            TitleText = style.TitleText;
            TitleVisible = style.TitleVisible;
            YAxis = style.YAxis;

            LineVisible = style.LineVisible;
            LineColor = style.LineColor;
            LineWidth = style.LineWidth;
            LineStyle = style.LineStyle;

            PointerVisible = style.PointerVisible;
            PointerColor = style.PointerColor;
            PointerSize = style.PointerSize;
            PointerStyle = style.PointerStyle;
            PointerOutlineColor = style.PointerOutlineColor;
            PointerOutlineSize = style.PointerOutlineSize;
            PointerFillStyle = style.PointerFillStyle;

            PolygonFill = style.PolygonFill;
            PolygonUseFillStyle = style.PolygonUseFillStyle;
            PolygonFillStyle = style.PolygonFillStyle;
            PolygonFillTransparency = style.PolygonFillTransparency;
            PolygonFillColor = style.PolygonFillColor;
        }
        #endregion

        #region Properties
        
        [Category("General")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // No validation: null, empty and duplicate names are all stored as given.
                _name = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("General")]
        [Public]
        public string TitleText
        {
            get
            {
                return _titleText;
            }
            set
            {
                _titleText = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("General")]
        [Public]
        public bool TitleVisible
        {
            get
            {
                return _titleVisible;
            }
            set
            {
                _titleVisible = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Stored as a plain integer with no range check; the constructor defaults it to 0.
        /// </summary>
        [Category("Axis")]
        [Public]
        public int YAxis
        {
            get
            {
                return _yaxis;
            }
            set
            {
                _yaxis = value;
                NotifyPropertyChanged();
            }
        }

        [Category("Appearance")]
        [Public]
        public bool LineVisible
        {
            get
            {
                return _lineVisible;
            }
            set
            {
                _lineVisible = value;
                NotifyPropertyChanged();
            }
        }

        [Category("Appearance")]
        [Public]
        public Color LineColor
        {
            get
            {
                return _lineColor;
            }
            set
            {
                _lineColor = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public int LineWidth
        {
            get
            {
                return _lineWidth;
            }
            set
            {
                // Stored without clamping, so a value such as 0 or 25 is kept even though the
                // static limits are 1 and 20.
                _lineWidth = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public DashStyle LineStyle
        {
            get
            {
                return _lineStyle;
            }
            set
            {
                _lineStyle = value;
                NotifyPropertyChanged();
            }
        }

        [Category("Appearance")]
        [Public]
        public bool PointerVisible
        {
            get
            {
                return _pointerVisible;
            }
            set
            {
                _pointerVisible = value;
                NotifyPropertyChanged();
            }
        }

        [Category("Appearance")]
        [Public]
        public Color PointerColor
        {
            get
            {
                return _pointerColor;
            }
            set
            {
                _pointerColor = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public int PointerSize
        {
            get
            {
                return _pointerSize;
            }
            set
            {
                // As with LineWidth, values outside PointerSizeMin to PointerSizeMax are stored
                // unchanged.
                _pointerSize = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public PointerStyles PointerStyle
        {
            get
            {
                return _pointerStyle;
            }
            set
            {
                _pointerStyle = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public Color PointerOutlineColor
        {
            get
            {
                return _pointerOutlineColor;
            }
            set
            {
                _pointerOutlineColor = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public int PointerOutlineSize
        {
            get
            {
                return _pointerOutlineSize;
            }
            set
            {
                _pointerOutlineSize = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public PointerFillStyle PointerFillStyle
        {
            get
            {
                return _pointerFillStyle;
            }
            set
            {
                _pointerFillStyle = value;
                NotifyPropertyChanged();
            }
        }

        [Category("Appearance")]
        [Public]
        public bool PolygonFill
        {
            get
            {
                return _polygonFill;
            }
            set
            {
                _polygonFill = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Default false; the constructor never sets it, so only callers or Assign change it.
        /// </summary>
        [Category("Appearance")]
        [Public]
        public bool PolygonUseFillStyle
        {
            get
            {
                return _polygonUseFillStyle;
            }
            set
            {
                _polygonUseFillStyle = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public HatchStyle PolygonFillStyle
        {
            get
            {
                return _polygonFillStyle;
            }
            set
            {
                _polygonFillStyle = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public int PolygonFillTransparency
        {
            get
            {
                return _polygonFillTransparency;
            }
            set
            {
                // No clamping to 0 to 255: a value of 300 or -1 is stored and reported as is.
                _polygonFillTransparency = value;
                NotifyPropertyChanged();
            }
        }

        [Category("Appearance")]
        [Public]
        public Color PolygonFillColor
        {
            get
            {
                return _polygonFillColor;
            }
            set 
            {
                _polygonFillColor = value;
                NotifyPropertyChanged();
            }
        }
        
        [Category("Appearance")]
        [Public]
        public int DrawingIndex
        {
            get
            {
                return _drawingIndex;
            }
            set
            {
                _drawingIndex = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Browsable(false) hides this property from a property grid even though it still raises
        /// change notifications.
        /// </summary>
        [Category("Misc")]
        [Browsable(false)]
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

        #region Notifications

        /// <summary>
        /// CallerMemberName fills in the name of the calling setter, so a call from inside
        /// LineWidth's setter reports "LineWidth" with no string written at the call site.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // The sender is this instance, so one handler attached to several styles can tell
                // which one changed.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
