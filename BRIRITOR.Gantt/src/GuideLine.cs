using System;
using System.Drawing;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Represents a Guideline
    /// </summary>
    public class GuideLine
    {

        #region " public Members "

        /// <summary>
        /// Gets or sets the guide timestamp
        /// </summary>
        public DateTime Datum { get; set; }

        /// <summary>
        /// Gets or sets the guide line color
        /// </summary>
        public Color LineColor { get; set; }
        #endregion 

        #region " public Methods "

        /// <summary>
        /// Create a new GuideLine
        /// </summary>
        /// <param name="xDatum">Timestamp of this GuideLine</param>
        /// <param name="xLineColor">Color of GuideLine </param>
        public GuideLine(DateTime xDatum, Color xLineColor)
        {
            // The colour is stored as given; a transparent colour would hide the line.
            Datum = xDatum;
            LineColor = xLineColor;
        }

        #endregion 
    }
}
