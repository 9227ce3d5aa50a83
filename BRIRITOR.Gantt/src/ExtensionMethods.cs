using System;
using System.Collections;
using System.Collections.Generic;

namespace BRIRITOR.Gantt
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Tests whether two timebar items occur concurrently
        /// </summary>
        public static bool IsConcurrentTimebarItem(this GanttTimebarItem xAg, GanttTimebarItem xFArbeitsgang)
        {
            // Items with the same ID never count as concurrent, even if their times overlap.
            if (xAg.ID == xFArbeitsgang.ID) return false; // do not test against itself
            // The intervals are treated as half-open, so an item ending exactly when the other
            // starts does not overlap it.
            if (xAg.End <= xFArbeitsgang.Start) return false;
            if (xAg.Start >= xFArbeitsgang.End) return false;
            return true;
        }

        /// <summary>
        /// Tests whether a GanttTimebarItem occurs during the display area
        /// </summary>
        public static bool IsConcurrentTimebarItemGanttArea(this GanttTimebarItem xAg, GanttArea xArea)
        {
            // The same half-open rule applies here. Touching the area's boundary is not an
            // overlap.
            if (xAg.End <= xArea.Start) return false;
            if (xAg.Start >= xArea.End) return false;
            return true;
        }

        /// <summary>
        /// Yields all dates between xStart and xEnd (including boundaries) in steps of one day.
        /// </summary>
        public static IEnumerable<DateTime> EachDayGantt(this DateTime xStart, DateTime xEnd)
        {
            // The time of day is dropped. Both boundary days are included, and if xEnd lies before
            // xStart nothing is yielded.
            DateTime day = xStart.Date;
            while (day.Date <= xEnd.Date)
            {
                yield return day;
                day = day.AddDays(1);
            }
        }
    }
}
