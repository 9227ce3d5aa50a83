using System;
using System.Windows.Forms;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// provides data for the RessourceItemClickevent of the ganttgraphcontrol
    ///</summary>
    public class RessourceItemClickedEventArgs : EventArgs
    {
        #region " private Member "

        /// <summary>
        /// The column number follows the constructor parameter: 0 means the ressource item itself,
        /// higher numbers the other columns.
        /// </summary>
        private int _column;
        private MouseButtons _mouseButton;
        private RessourceItem _ressourceItem;

        #endregion

        #region " public Member "

        /// <summary>
        /// Gets the clicked column
        /// </summary>
        public int Column
        {
            get
            {
                return _column;
            }
        }

        /// <summary>
        /// Gets the mouse button that was used in the click event
        /// </summary>
        public MouseButtons MouseButton
        {
            get
            {
                return _mouseButton;
            }
        }

        /// <summary>
        /// Returns the clicked ressource item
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
        /// Initializes a new instance of the RessourceItemClickedEventArgs class
        /// </summary> 
        /// <param name="xRessourceItem">The clicked ressource</param> 
        /// <param name="xMouseButton">The used mouse button</param> 
        /// <param name="xColumn">The clicked column (0 = ressourceitem)</param> 
        public RessourceItemClickedEventArgs(RessourceItem xRessourceItem, MouseButtons xMouseButton, int xColumn)
        {
            // The clicked item may be null if the caller passes none; handlers should check before
            // use.
            _ressourceItem = xRessourceItem;
            _mouseButton = xMouseButton;
            _column = xColumn;
        }

        #endregion

    }
}
