using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Represents a Link between two timebar items
    /// </summary>
    [Serializable]
    public class GanttTimebarLinkItem
    {

        #region " public Members "

        /// <summary>
        /// Source of the the link
        /// </summary>
        public GanttTimebarItem Source { get; set; }
        /// <summary>
        /// Target of the the link
        /// </summary>
        public GanttTimebarItem Target { get; set; }

        #endregion 

    }
}
