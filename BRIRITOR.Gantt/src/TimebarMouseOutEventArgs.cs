using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class provides data for the TimebarMouseOut event
    /// </summary>
    public class TimebarMouseOutEventArgs : EventArgs
    {
        #region " private Member "

        /// <summary>
        /// The bar the mouse has just left; the event carries no position data.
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
        /// Initializes a new instance of the TimebarMouseOutEventArgs class
        /// </summary> 
        /// <param name="xTimebarItem">The current timebar </param> 
        public TimebarMouseOutEventArgs(GanttTimebarItem xTimebarItem)
        {
            // Stored as given; a null item is not rejected.
            _timebarItem = xTimebarItem;
        }

        #endregion

    }
}
