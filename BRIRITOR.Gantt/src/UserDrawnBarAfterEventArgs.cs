using System;
using System.Drawing;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class provides data for the UserDrawnBarAfter event
    /// </summary>
    public class UserDrawnBarAfterEventArgs : EventArgs
    {
        #region " private Member "
        /// <summary>
        /// The Graphics object belongs to the painting code; a handler should draw with it during
        /// the event and not keep it afterwards.
        /// </summary>
        private GanttTimebarItem _timebarItem;
        private Rectangle _rect;
        private Graphics _graphics;

        #endregion

        #region " public Member "

        /// <summary>
        /// Returns the Gantt Timebar Item that will be draw
        /// </summary>
        public GanttTimebarItem TimebarItem
        {
            get
            {
                return _timebarItem;
            }
        }

        /// <summary>
        /// Returns the Target draw area
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                return _rect;
            }
        }

        /// <summary>
        /// Returns the Graphics
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                return _graphics;
            }
        }



        #endregion

        #region " public Methods "

        /// <summary>
        /// Initializes a new instance of the UserDrawnBarAfterEventArgs class
        /// </summary>
        public UserDrawnBarAfterEventArgs(GanttTimebarItem xTimebarItem, Rectangle xRect, Graphics xGraphics)
        {
            // Rect is the target area of the bar, so drawing outside it may overlap neighbouring
            // bars.
            _timebarItem = xTimebarItem;
            _rect = xRect;
            _graphics = xGraphics;
        }

        #endregion

    }
}
