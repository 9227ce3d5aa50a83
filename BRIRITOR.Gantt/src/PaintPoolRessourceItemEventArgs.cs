using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Helper class
    /// </summary>
    public class PaintPoolRessourceItemEventArgs : EventArgs
    {
        #region " private Member "

        /// <summary>
        /// The panel reference lets a handler draw onto the chart surface at the given location and
        /// size.
        /// </summary>
        private Panel _ganttGraph;
        private Point _location;
        private RessourceItem _ressourceItem;
        private Size _size;

        #endregion

        #region " public Member "

        /// <summary>
        /// Gets the reference to the ganttgraph
        /// </summary>
        public Panel GanttGraph
        {
            get
            {
                return _ganttGraph;
            }
        }

        /// <summary>
        /// Gets the location of the normalized ressource pool item
        /// </summary>
        public Point Location
        {
            get
            {
                return _location;
            }
        }

        /// <summary>
        /// Returns the ressource item
        /// </summary>
        public RessourceItem RessourceItem
        {
            get
            {
                return _ressourceItem;
            }
        }

        /// <summary>
        /// Gets the size of the normalized ressource pool item
        /// </summary>
        public Size Size
        {
            get
            {
                return _size;
            }
        }

        #endregion

        #region " public Methods "

        /// <summary> 
        /// Initializes a new instance of the PaintPoolRessourceItemEventArgs class
        /// </summary> 
        /// <param name="xRessourceItem">The ressource</param> 
        /// <param name="xLocation">The location of the normalized ressource pool item</param> 
        /// <param name="xSize">The size of the normalized ressource pool item</param> 
        /// <param name="xGanttGraph">Reference to the ganttgraph</param> 
        public PaintPoolRessourceItemEventArgs(RessourceItem xRessourceItem, Point xLocation, Size xSize, Panel xGanttGraph)
        {
            // Values are stored as given; no bounds check is made, so a handler should not assume
            // the size is positive.
            _ressourceItem = xRessourceItem;
            _location = xLocation;
            _size = xSize;
            _ganttGraph = xGanttGraph;
        }

        #endregion

    }
}
