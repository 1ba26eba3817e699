using System;
using Steema.TeeChart.Styles;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Arguments for series sequence event
    /// </summary>
    public class SeriesSequenceEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="indexOld">Old index.</param>
        /// <param name="indexNew">New index.</param>
        public SeriesSequenceEventArgs(int indexOld, int indexNew)
        {
            // Indexes are stored without range checks; equal indexes make both MoveUp and MoveDown
            // false.
            _indexOld = indexOld;
            _indexNew = indexNew;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Old index.
        /// </summary>
        private readonly int _indexOld;
        /// <summary>
        /// Gets old index.
        /// </summary>
        /// <value>
        /// Old index.
        /// </value>
        public int IndexOld { get { return _indexOld; } }

        /// <summary>
        /// New index.
        /// </summary>
        private readonly int _indexNew;
        /// <summary>
        /// Gets new index.
        /// </summary>
        /// <value>
        /// New index.
        /// </value>
        public int IndexNew { get { return _indexNew; } }

        /// <summary>
        /// Gets a value indicating whether a series should be moved one step up.
        /// </summary>
        /// <value>
        /// <c>true</c> if a series should be moved one step up; otherwise, <c>false</c>.
        /// </value>
        public bool MoveUp { get { return _indexNew < _indexOld; } }

        /// <summary>
        /// Gets a value indicating whether a series should be moved one step down.
        /// </summary>
        /// <value>
        /// <c>true</c> if a series should be moved one step down; otherwise, <c>false</c>.
        /// </value>
        public bool MoveDown { get { return _indexOld < _indexNew; } }

        #endregion // Properties
    }

}
