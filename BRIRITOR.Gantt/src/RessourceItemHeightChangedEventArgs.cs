using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// provides data for the RessourceItemHeightChanged event
    ///</summary>
    public class RessourceItemHeightChangedEventArgs : EventArgs
    {

        #region " private Member "

        /// <summary>
        /// Holds the height the ressource was changed to; the previous height is not carried in
        /// this event.
        /// </summary>
        private int _newHeight;
        private RessourceItem _ressourceItem;

        #endregion

        #region " public Member "

        /// <summary>
        /// Gets the new hight  of the ressource
        /// </summary>
        public int NewHeight
        {
            get
            {
                return _newHeight;
            }
        }

        /// <summary>
        /// Returns the modified ressource item
        /// </summary>
        public RessourceItem RessourceItem
        {
            get
            {
                return _ressourceItem;
            }
        }

        #endregion

        #region " public Methods "

        /// <summary> 
        /// Initializes a new instance of the RessourceItemHeightChangedEventArgs class
        /// </summary> 
        /// <param name="xRessourceItem">The ressource </param> 
        /// <param name="xHeight">The new height</param> 
        public RessourceItemHeightChangedEventArgs(RessourceItem xRessourceItem, int xHeight)
        {

            // The height is stored unchecked; a zero or negative value passes through unchanged.
            _ressourceItem = xRessourceItem;
            _newHeight = xHeight;
        }

        #endregion

    }
}
