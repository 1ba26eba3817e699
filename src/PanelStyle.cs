using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// This object sets the size of the panel in a chart
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))] // make the properties visible in the propertygrid
    public class PanelStyle : INotifyPropertyChanged
    {
        private int _marginTop;
        private int _marginBottom;
        private int _marginLeft;
        private int _marginRight;

        #region properties

        /// <summary>
        /// Returns the minimum value of all margins
        /// </summary>
        public static int MarginMin
        {
            // MarginMin and MarginMax describe the allowed range 0 to 999, but the setters do not
            // enforce it; callers must clamp values themselves.
            get { return 0; }
        }
       
        /// <summary>
        /// Returns the maximum value of all margins
        /// </summary>
        public static int MarginMax
        {
            get { return 999; }
        }

        /// <summary>
        /// Gets or sets the top margin in pixels
        /// </summary>
        [Public]
        public int MarginTop
        {
            get { return _marginTop; }
            set
            {
                // Each setter raises PropertyChanged even when the value is unchanged.
                _marginTop = value;
                NotifyPropertyChanged("MarginTop");
            }
        }

        /// <summary>
        /// Gets or sets the bottom margin in pixels
        /// </summary>
        [Public]
        public int MarginBottom
        {
            get { return _marginBottom; }
            set
            {
                _marginBottom = value;
                NotifyPropertyChanged("MarginBottom");
            }
        }

        /// <summary>
        /// Gets or sets the left margin in pixels
        /// </summary>
        [Public]
        public int MarginLeft
        {
            get { return _marginLeft; }
            set
            {
                _marginLeft = value;
                NotifyPropertyChanged("MarginLeft");
            }
        }
        
        /// <summary>
        /// Gets or sets the right margin in pixels
        /// </summary>
        [Public]
        public int MarginRight
        {
            get { return _marginRight; }
            set
            {
                _marginRight = value;
                NotifyPropertyChanged("MarginRight");
            }
        }

        #endregion

        #region event handlers

        /// <summary>Occurs when a property has been changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PanelStyle()
        {
            // Defaults are 10 pixels top and bottom and 20 pixels left and right.
            MarginTop = 10;
            MarginBottom = 10;
            MarginLeft = 20;
            MarginRight = 20;
        }

        #endregion

        #region Assign

        /// <summary>
        /// Attach properties from another panel style
        /// </summary>
        /// <param name="panel"></param>
        public void Assign(PanelStyle panel)
        {
            // Throws NullReferenceException if panel is null. Raises four PropertyChanged events,
            // one per margin, even when values match.
            MarginTop = panel.MarginTop;
            MarginBottom = panel.MarginBottom;
            MarginLeft = panel.MarginLeft;
            MarginRight = panel.MarginRight;
        }

        #endregion

        #region NotifyPropertyChanged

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
