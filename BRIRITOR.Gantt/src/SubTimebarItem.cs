using System;
using System.Drawing;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class represents a sub timebar item
    /// </summary>
    [Serializable]
    public class SubTimebarItem
    {
        /// <summary>
        /// Percentage share of this sub bar within its parent bar.
        /// </summary>
        public int PercentageValue { get; set; }

        /// <summary>
        /// Gets or sets the background color
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// Vertical offset of the sub bar, in the units the painting code uses.
        /// </summary>
        public int VerticalOffset { get; set; }
    }
}
