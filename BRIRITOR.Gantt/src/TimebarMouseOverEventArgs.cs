using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class provides data for the TimebarMouseOver event
    ///</summary>
    public class TimebarMouseOverEventArgs : EventArgs
    {
        #region " private Member "

        /// <summary>
        /// The bar the mouse has just entered.
        /// </summary>
        private GanttTimebarItem _timebarItem;

        #endregion

        #region " public Member "

        /// <summary>
        /// Returns the current Gantt Timebar 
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
        /// Initializes a new instance of the TimebarMouseOverEventArgs class
        /// </summary> 
        /// <param name="xTimebarItem">The Timebar </param> 
        public TimebarMouseOverEventArgs(GanttTimebarItem xTimebarItem)
        {
            // Stored as given; a null item is not rejected.
            _timebarItem = xTimebarItem;
        }

        #endregion
    }
}
