/*
 * Draws a dashed reversible rectangle over the main planning Gantt graph between two points. The
 * points arrive in the graph's client coordinates and are converted to screen coordinates, which
 * ControlPaint.DrawReversibleFrame expects. Drawing the same rectangle a second time erases it
 * again.
 */
using System.Windows.Forms;
using System.Drawing;
using log4net;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static class schedZoomManager
    {
        /// <summary>
        /// Hilfsfunktion zum zeichnen eines transparenten Viereckes
        /// </summary>
        /// <param name="xp1">Point1</param>
        /// <param name="xp2">Point2</param>
        public static void DrawReversibleRectangle(Point xp1, Point xp2)
        {
// ReSharper disable once InconsistentNaming
            var absolutePoint1 = SchedGanttManager.ManageScheduleGantt.GanttGraph.PointToScreen(xp1);
// ReSharper disable once InconsistentNaming
            var absolutePoint2 = SchedGanttManager.ManageScheduleGantt.GanttGraph.PointToScreen(xp2);

            var rect = new Rectangle();

            // Corners are normalised so width and height are never negative whatever the drag
            // direction, e.g. points (100,50) and (40,80) give X 40, Y 50, width 60, height 30.
            if (absolutePoint1.X < absolutePoint2.X)
            {
                rect.X = absolutePoint1.X;
                rect.Width = absolutePoint2.X - absolutePoint1.X;
            }
            else
            {
                rect.X = absolutePoint2.X;
                rect.Width = absolutePoint1.X - absolutePoint2.X;
            }

            if (absolutePoint1.Y < absolutePoint2.Y)
            {
                rect.Y = absolutePoint1.Y;
                rect.Height = absolutePoint2.Y - absolutePoint1.Y;
            }
            else
            {
                rect.Y = absolutePoint2.Y;
                rect.Height = absolutePoint1.Y - absolutePoint2.Y;
            }

            ControlPaint.DrawReversibleFrame(rect, Color.Black, FrameStyle.Dashed);
        }
    }
}
