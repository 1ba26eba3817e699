using System;
using System.ComponentModel;
using Steema.TeeChart;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Defines a legend
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Legend : INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Initializing constructor
        /// </summary>
        public Legend()
        {
            // Margins are left at 0, which equals MarginMin.
            Visible = true;
            ColorizedText = false;
            Alignment = LegendAlignments.Bottom;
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
                /// Margin minimum
                /// </summary>
        public static int MarginMin { get { return 0; } }
        
                /// <summary>
                /// Margin maximum
                /// </summary>
        public static int MarginMax { get { return 200; } }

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
        /// The alignment
        /// </summary>
        private LegendAlignments _alignment;
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        /// <value>
        /// The alignment.
        /// </value>
        [Public]
        public LegendAlignments Alignment
        {
            get { return _alignment; }
            set
            {
                _alignment = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The colorized text
        /// </summary>
        private bool _colorizedText;
        /// <summary>
        /// Gets or sets a value indicating whether colorized text is enabled
        /// </summary>
        /// <value>
        /// <c>true</c> if colorized text is enabled; otherwise, <c>false</c>.
        /// </value>
        [Public]
        public bool ColorizedText
        {
            get { return _colorizedText; }
            set
            {
                _colorizedText = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The margin horizontal
        /// </summary>
        private int _marginHorizontal;
        /// <summary>
        /// Gets or sets the margin horizontal.
        /// </summary>
        /// <value>
        /// The margin horizontal.
        /// </value>
        [Public]
        public int MarginHorizontal
        {
            get { return _marginHorizontal; }
            set
            {
                // Not clamped to MarginMin..MarginMax (0..200); range checks belong to the editor.
                _marginHorizontal = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The margin vertical
        /// </summary>
        private int _marginVertical;
        /// <summary>
        /// Gets or sets the margin vertical.
        /// </summary>
        /// <value>
        /// The margin vertical.
        /// </value>
        [Public]
        public int MarginVertical
        {
            get { return _marginVertical; }
            set
            {
                _marginVertical = value;
                NotifyPropertyChanged();
            }
        }

        #endregion // Properties

        /// <summary>
        /// Assigns values from the specified instance
        /// </summary>
        /// <param name="legend">Instance to assign from</param>
        public void Assign(Legend legend)
        {
            // Each assignment raises its own PropertyChanged, five in all; a null argument throws
            // NullReferenceException.
            Visible = legend.Visible;
            Alignment = legend.Alignment;
            ColorizedText = legend.ColorizedText;
            MarginHorizontal = legend.MarginHorizontal;
            MarginVertical = legend.MarginVertical;            
        }

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // Handlers receive the calling property's name through CallerMemberName, so renaming a
            // property changes the name listeners see.
            if ((PropertyChanged != null))
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
