/*
 * Builds a closed outline of a rectangle whose four corners each get their own radius, walking
 * clockwise from top-left to bottom-left. A corner with radius zero stays square.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Manager class for GanttGraph
    /// </summary>
    public static class GanttGraphManager
    {
        /// <summary>
        /// Determines the Rounded Rect
        /// </summary>
        public static GraphicsPath RoundedRect(Rectangle bounds, int radius1, int radius2, int radius3, int radius4)
        {
            // Each corner arc is drawn inside a square box twice its radius wide. For example,
            // radius 5 gives a 10x10 box that starts at bounds.Location and is moved to its corner
            // later.
            var diameter1 = radius1 * 2;
            var diameter2 = radius2 * 2;
            var diameter3 = radius3 * 2;
            var diameter4 = radius4 * 2;
            var arcRect = new Rectangle(bounds.Location, new Size(diameter1, diameter1));
            var arcRect2 = new Rectangle(bounds.Location, new Size(diameter2, diameter2));
            var arcRect3 = new Rectangle(bounds.Location, new Size(diameter3, diameter3));
            var arcRect4 = new Rectangle(bounds.Location, new Size(diameter4, diameter4));

            var path = new GraphicsPath();

            //top left arc
            if (radius1 == 0)
            {
                // A zero-length line at the corner point keeps a square corner on the path.
                path.AddLine(arcRect.Location, arcRect.Location);
            }
            else
            {
                // Each arc sweeps 90 degrees, starting at 180, 270, 0 and 90, so the arcs meet in
                // clockwise order.
                path.AddArc(arcRect, 180, 90);
            }


            //top right arc  
            arcRect2.X = bounds.Right - diameter2;
            if (radius2 == 0)
            {
                path.AddLine(arcRect2.Location, arcRect2.Location);
            }
            else
            {
                path.AddArc(arcRect2, 270, 90);
            }

            //bottom right arc

            arcRect3.X = bounds.Right - diameter3;
            // Subtracting the diameter puts the box's far edges on bounds.Right and bounds.Bottom.
            // For example, a right edge of 100 with radius 5 gives X = 90.
            arcRect3.Y = bounds.Bottom - diameter3;
            if (radius3 == 0)
            {
                path.AddLine(arcRect3.Location, arcRect3.Location);
            }
            else
            {
                path.AddArc(arcRect3, 0, 90);
            }

            //bottom left arc
            arcRect4.Y = bounds.Bottom - diameter4;
            arcRect4.X = bounds.Left;
            if (radius4 == 0)
            {
                path.AddLine(arcRect4.Location, arcRect4.Location);
            }
            else
            {
                path.AddArc(arcRect4, 90, 90);
            }

            // Closing the figure draws the left edge from the bottom-left corner back to the
            // start.
            path.CloseFigure();
            return path;
        }

    }
}
