using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// provides data for the RessourceListWidthChanged event
    ///</summary>
    public class RessourceListWidthChangedEventArgs : EventArgs
    {
        #region " private Member "

        /// <summary>
        /// Only the new width is carried; the old width is not kept.
        /// </summary>
        private int _newWidth;

        #endregion

        #region " public Member "

        /// <summary>
        /// Gets the new width  of the ressource
        /// </summary>
        public int NewWidth
        {
            get
            {
                return _newWidth;
            }
        }

        #endregion

        #region " public methods "

        /// <summary> 
        /// Initializes a new instance of the RessourceListWidthChangedEventArgs class
        /// </summary> 
        /// <param name="xWidth">The new Width</param> 
        public RessourceListWidthChangedEventArgs(int xWidth)
        {
            // The width is stored without range checks.
            _newWidth = xWidth;
        }

        #endregion

    }
}
