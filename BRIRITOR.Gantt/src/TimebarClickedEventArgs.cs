using System;
using System.Windows.Forms;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class provides data for the TimebarClicked event of the GanttChart class
    /// </summary>
    public class TimebarClickedEventArgs : EventArgs
    {

        #region " private Member "

        /// <summary>
        /// Lets a handler tell a left click from a right click, for example to open a context menu.
        /// </summary>
        private MouseButtons _mouseButton;
        private GanttTimebarItem _timebarItem;

        #endregion

        #region " public Member "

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
        /// Returns the clicked Gantt Timebar 
        /// </summary>
        public GanttTimebarItem TimebarItem
        {
            get
            {
                return _timebarItem;
            }
        }

        #endregion

        #region " public Methods "

        /// <summary> 
        /// Initializes a new instance of the TimebarClickedEventArgs class
        /// </summary> 
        /// <param name="xTimebarItem">The clicked timebar </param> 
        /// <param name="xButton">The mouse button used for the click</param> 
        public TimebarClickedEventArgs(GanttTimebarItem xTimebarItem, MouseButtons xButton)
        {
            // Both values are stored unchanged and cannot be altered afterwards.
            _timebarItem = xTimebarItem;
            _mouseButton = xButton;
        }

        #endregion

    }
}
