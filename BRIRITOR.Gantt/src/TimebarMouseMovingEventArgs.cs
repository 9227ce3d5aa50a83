using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class provides data for the TimebarMouseMoving event of the GanttChart class
    /// </summary>
    public class TimebarMouseMovingEventArgs : EventArgs
    {

        #region " private Member "

        /// <summary>
        /// The bar under the moving mouse; no coordinates are passed, so a handler reads the
        /// position from the item itself.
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
        /// Initializes a new instance of the TimebarMouseMovingEventArgs class
        /// </summary> 
        /// <param name="xTimebarItem">The Timebar </param> 
        public TimebarMouseMovingEventArgs(GanttTimebarItem xTimebarItem)
        {
            // Stored as given; a null item is not rejected.
            _timebarItem = xTimebarItem;
        }

        #endregion

    }
}
