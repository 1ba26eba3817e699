using System;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Defines a series template
    /// </summary>
    [Serializable]
    public class SeriesData
    {
        #region Constructor

        /// <summary>
        /// Initializing constructor
        /// </summary>
        public SeriesData()
        {
            // Strings start empty and arrays start at length zero rather than null, so Title and
            // consumers of XValues and YValues need no null checks on a fresh instance.
            Name = string.Empty;
            Index = 0;
            XUnit = string.Empty;
            Unit = string.Empty;
            LabelX = string.Empty;
            LabelY = string.Empty;
            XValues = new double[] { };
            YValues = new double[] { };
            // NullValue 0 means a real y value of 0 may be treated as missing wherever NullValue
            // is used to mark gaps.
            NullValue = 0d;
            XisTime = false;
            YAxisMargin = 0d;
            Tag = null;
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public string Unit { get; set; }

        /// <summary>
        /// Gets or sets the x unit.
        /// </summary>
        /// <value>
        /// The x unit.
        /// </value>
        public string XUnit { get; set; }

        /// <summary>
        /// Gets or sets the Y label.
        /// </summary>
        /// <value>
        /// The Y label.
        /// </value>
        public string LabelY { get; set; }

        /// <summary>
        /// Gets or sets the X label.
        /// </summary>
        /// <value>
        /// The X label.
        /// </value>
        public string LabelX { get; set; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title
        {
            get
            {
                // Example: Name "Pressure", Unit "bar" gives "Pressure [bar]"; an empty Unit still
                // yields "Pressure []".
                return string.Format("{0} [{1}]", Name, Unit);
            }
        }

        /// <summary>
        /// Gets or sets the x values.
        /// </summary>
        /// <value>
        /// The x values.
        /// </value>
        public double[] XValues { get; set; }

        /// <summary>
        /// Gets or sets the y values.
        /// </summary>
        /// <value>
        /// The y values.
        /// </value>
        public double[] YValues { get; set; }

        /// <summary>
        /// Gets or sets the null value.
        /// </summary>
        /// <value>
        /// The null value.
        /// </value>
        public double NullValue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the x-axis is time (in days) is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if the x-axis is time (in days) is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool XisTime { get; set; }

        /// <summary>
        /// Gets or sets the y-axis custom margin.
        /// </summary>
        /// <value>
        /// The y-axis custom margin.
        /// </value>
        public double YAxisMargin { get; set; }

        /// <summary>
        /// Gets or sets a value that contains data associated with the SeriesData.
        /// </summary>
        /// <value>
        /// The Tag.
        /// </value>
        public object Tag { get; set; }

        #endregion // Properties

        /// <summary>
        /// Determines whether the specified object, is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object</param>
        /// <returns>
        ///   <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>
        /// </returns>
        public override bool Equals(object obj)
        {
            // Identity is Name plus Index only; values, units and Tag are ignored, so two series
            // with different data can be equal.
            SeriesData seriesData = obj as SeriesData;
            if (seriesData == null)
                return false;

            return Name == seriesData.Name && Index == seriesData.Index;
        }

        /// <summary>
        /// Returns a hash code from Name and Index, the same parts that <see cref="Equals"/> compares.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return (Name == null ? 0 : Name.GetHashCode()) ^ Index;
        }
    }
}
