using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class provides data for the TimebarMouseTooltip event
    ///</summary>
    public class TimebarMouseTooltipEventArgs : TimebarMouseOverEventArgs
    {
        #region " private Member "

        /// <summary>
        /// The bar a tooltip is requested for; a handler builds the text from this item.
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
        /// Initializes a new instance of the TimebarMouseTooltipEventArgs class
        /// </summary> 
        /// <param name="xTimebarItem">The current timebar </param> 
        public TimebarMouseTooltipEventArgs(GanttTimebarItem xTimebarItem) : base(xTimebarItem)
        {
            // Stored as given; a null item is not rejected.
            _timebarItem = xTimebarItem;
        }

        #endregion
    }
}
