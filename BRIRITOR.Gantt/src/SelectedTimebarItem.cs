using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class stores the array with the currect selected timebar items
    /// </summary>
    [Serializable]
    public class SelectedTimebarItem
    {

        #region " public Member "

        /// <summary>
        /// Gets or sets the timebar item
        /// </summary>
        public GanttTimebarItem TimebarItem { get; set; }

        /// <summary>
        /// Gets or sets the old end of the timebar item
        /// </summary>
        public DateTime TimebarItemOldEnd { get; set; }

        /// <summary>
        /// Sets the old ressource of the timebar item
        /// </summary>
        public RessourceItem TimebarItemOldRessource { get; set; }

        /// <summary>
        /// Gets or sets the old start of the timebar item
        /// </summary>
        public DateTime TimebarItemOldStart { get; set; }

        /// <summary>
        /// Gets or sets the mouse offset of the selected timebar item
        /// </summary>
        public int TimebarItemMouseOffset { get; set; }

        #endregion 
    }
}
