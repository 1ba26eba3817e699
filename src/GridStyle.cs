using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Defines a grid style
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridStyle : INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Initializing constructor
        /// </summary>
        public GridStyle()
        {
            // Every setter raises PropertyChanged, but no handler can be attached yet during
            // construction, so these defaults notify nobody.
            Visible = true;
            VerticalLinesVisible = true;
            LineStyle = DashStyle.Dot;
            LineColor = Color.LightGray;
            // Starts at the minimum width of 1; the setter itself does not enforce the
            // LineWidthMin to LineWidthMax range, so callers must clamp.
            LineWidth = LineWidthMin;
        }

        #endregion // Constructor

        #region Event

        /// <summary>
        /// Property Changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion // Event

        #region Properties

                /// <summary>
                /// Linewidth minimum
                /// </summary>
        public static int LineWidthMin { get { return 1; } }
        
                /// <summary>
                /// Linewidth maximum
                /// </summary>
        public static int LineWidthMax { get { return 20; } }

        /// <summary>
        /// The visible
        /// </summary>
        private bool _visible;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is visible; otherwise, <c>false</c>.
        /// </value>
        [Public]
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The vertical lines visible
        /// </summary>
        private bool _verticalLinesVisible;
        /// <summary>
        /// Gets or sets a value indicating whether vertical lines visible is enabled
        /// </summary>
        /// <value>
        /// <c>true</c> if vertical lines visible is enabled; otherwise, <c>false</c>.
        /// </value>
        [Public]
        public bool VerticalLinesVisible
        {
            get { return _verticalLinesVisible; }
            set
            {
                _verticalLinesVisible = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The line style
        /// </summary>
        private DashStyle _lineStyle;
        /// <summary>
        /// Gets or sets the line style.
        /// </summary>
        /// <value>
        /// The line style.
        /// </value>
        [Public]
        public DashStyle LineStyle
        {
            get { return _lineStyle; }
            set
            {
                _lineStyle = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The width of the line
        /// </summary>
        private int _lineWidth;
        /// <summary>
        /// Gets or sets the width of the line.
        /// </summary>
        /// <value>
        /// The width of the line.
        /// </value>
        [Public]
        public int LineWidth
        {
            get { return _lineWidth; }
            set
            {
                // Any int is stored as is, including zero, negatives or values above LineWidthMax;
                // an event is raised even when the value is unchanged.
                _lineWidth = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The line color
        /// </summary>
        private Color _lineColor;
        /// <summary>
        /// Gets or sets the color of the line.
        /// </summary>
        /// <value>
        /// The color of the line.
        /// </value>
        [XmlIgnore]
        [Public]
        public Color LineColor
        {
            get { return _lineColor; }
            set
            {
                // Excluded from XML serialization because Color does not serialize;
                // LineColorString carries the value instead.
                _lineColor = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets the color of the line.
        /// </summary>
        /// <value>
        /// The color of the line.
        /// </value>
        [Browsable(false)]
        public string LineColorString
        {
            // Known colors give their name; others give a hex ARGB name, which ColorFromName is
            // expected to read back.
            get { return _lineColor.Name; }
            // Writes the field directly, so no PropertyChanged is raised when the color arrives
            // through deserialization; null maps to Transparent.
            set { _lineColor = value == null ? Color.Transparent : ChartHelper.ColorFromName(value); }
        }
        #endregion // Properties

        /// <summary>
        /// Assigns values from the specified instance.
        /// </summary>
        /// <param name="gridStyle">Instance to assign from.</param>
        public void Assign(GridStyle gridStyle)
        {
            // Goes through the setters, so one Assign raises five PropertyChanged events; a null
            // argument throws NullReferenceException.
            Visible = gridStyle.Visible;
            VerticalLinesVisible = gridStyle.VerticalLinesVisible;
            LineStyle = gridStyle.LineStyle;
            LineWidth = gridStyle.LineWidth;
            // LineColor is copied through the Color property, not the string form, so the source's
            // string is never parsed.
            LineColor = gridStyle.LineColor;
        }

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // Reading the event into the check and then invoking it again is not atomic; a handler
            // removed on another thread between the two can leave it null.
            if ((PropertyChanged != null))
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
