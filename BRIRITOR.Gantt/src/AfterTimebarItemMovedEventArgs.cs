using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// provides data for the AfterTimebarItemMoved event
    /// </summary>
    public class AfterTimebarItemMovedEventArgs : EventArgs
    {

        #region " private Member "

        /// <summary>
        /// Fields are set only by the constructor, so a handler sees the move as it was at the
        /// moment the event was raised.
        /// </summary>
        private DateTime _newEnd;
        private DateTime _newStart;
        private DateTime _oldEnd;
        private DateTime _oldStart;
        /// <summary>
        /// Both ressource fields default to null when the caller omits them, so handlers must allow
        /// for a missing source or target ressource.
        /// </summary>
        private RessourceItem _ressourceItemFrom;
        private RessourceItem _ressourceItemTo;
        private GanttTimebarItem _timebarItem;

        #endregion

        #region " public Property "

        /// <summary>
        /// This property returns the end date of the vhart item
        /// </summary>
        public DateTime End
        {
            // New end of the item after the move; compare with OldEnd to see whether the bar was
            // resized or shifted.
            get
            {
                return _newEnd;
            }
        }

        /// <summary>
        /// returns the old end time of the vhart item
        /// </summary>
        public DateTime OldEnd
        {
            get
            {
                return _oldEnd;
            }
        }

        /// <summary>
        /// returns the old start time of the vhart item
        /// </summary>
        public DateTime OldStart
        {
            get
            {
                return _oldStart;
            }
        }

        /// <summary>
        /// Gets the ressource item addition information
        /// </summary>
        public RessourceItem RessourcetemFrom
        {
            get
            {
                return _ressourceItemFrom;
            }
        }

        /// <summary>
        /// This property returns the start date of the vhart item
        /// </summary>
        public DateTime Start
        {
            // New start after the move; with OldStart this gives the shift, e.g. 08:00 to 10:00
            // means two hours later.
            get
            {
                return _newStart;
            }
        }

        /// <summary>
        /// Gets or sets some additional information that is associcated with the end event
        /// </summary>
        public Object Tag { get; set; }

        /// <summary>
        /// Returns the moved timebar item
        /// </summary>
        public GanttTimebarItem TimebarItem
        {
            get
            {
                return _timebarItem;
            }
        }

        /// <summary>
        /// Gets the ressource item addition information
        /// </summary>
        public RessourceItem xRessourceItemTo
        {
            get
            {
                return _ressourceItemTo;
            }
        }

        #endregion

        #region " Construcor "

        /// <summary> 
        /// Initializes a new instance of the AfterTimebarItemMovedEventArgs class
        /// <param name="xTimebarItem">The moved item</param>
        /// <param name="xNewStart">The new start date</param> 
        /// <param name="xNewEnd">The new end date</param> 
        /// <param name="xOldStart">The old start date</param> 
        /// <param name="xOldEnd">The old end date </param> 
        /// <param name="xRessourceItemFrom">The moved ressource item addition information</param> 
        /// <param name="xRessourceItemTo">The new ressource item addition information</param> 
        /// </summary> 
        public AfterTimebarItemMovedEventArgs(GanttTimebarItem xTimebarItem, DateTime xNewStart, DateTime xNewEnd, DateTime xOldStart, DateTime xOldEnd, RessourceItem xRessourceItemFrom = null, RessourceItem xRessourceItemTo = null)
        {
            // Order of assignment does not matter; each argument goes to its own read-only field.
            _timebarItem = xTimebarItem;
            _newStart = xNewStart;
            _newEnd = xNewEnd;
            _oldStart = xOldStart;
            _oldEnd = xOldEnd;
            _ressourceItemFrom = xRessourceItemFrom;
            _ressourceItemTo = xRessourceItemTo;
        }

        /// <summary>
        /// Initializes a new instance for an item placed at new dates; old dates and ressource are the item's current ones
        /// </summary>
        public AfterTimebarItemMovedEventArgs(GanttTimebarItem xTimebarItem, DateTime xNewStart, DateTime xNewEnd)
            : this(xTimebarItem, xNewStart, xNewEnd, xTimebarItem.Start, xTimebarItem.End, xTimebarItem.Ressource, xTimebarItem.Ressource)
        {
        }

        #endregion

    }
}
