using System;
using System.Collections.Generic;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Gantt;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Kalenderwochen (ISO 8601, Montag als erster Tag) und Tagesfolgen für Planung und Pools.
    /// </summary>
    public static class DateTimeHelper
    {
        public static CalendarWeek GetGermanCalendarWeek(this DateTime xDatum) => xDatum.GetCalendarWeek();

        /// <summary>
        /// Montag 00:00 der Kalenderwoche; die Woche 1 enthält den 4. Januar.
        /// </summary>
        public static DateTime FirstDateOfWeekISO8601(this CalendarWeek xWoche)
        {
            var lVierterJanuar = new DateTime(xWoche.Year, 1, 4);
            return lVierterJanuar.AddDays(-(((int)lVierterJanuar.DayOfWeek + 6) % 7) + (xWoche.Week - 1) * 7);
        }

        /// <summary>
        /// Letzter Zeitpunkt des Sonntags der Kalenderwoche.
        /// </summary>
        public static DateTime LastDateOfWeekISO8601(this CalendarWeek xWoche) => xWoche.FirstDateOfWeekISO8601().AddDays(7).AddTicks(-1);

        /// <summary>
        /// Jeder Kalendertag von xVon bis einschließlich xBis (nur das Datum zählt).
        /// </summary>
        public static IEnumerable<DateTime> EachDay(this DateTime xVon, DateTime xBis) => xVon.EachDayGantt(xBis);

        /// <summary>
        /// Jede Kalenderwoche, die einen Tag zwischen xVon und xBis enthält.
        /// </summary>
        public static IEnumerable<CalendarWeek> EachWeek(this DateTime xVon, DateTime xBis)
        {
            for (var lMontag = xVon.GetGermanCalendarWeek().FirstDateOfWeekISO8601(); lMontag <= xBis.Date; lMontag = lMontag.AddDays(7))
                yield return lMontag.GetGermanCalendarWeek();
        }

        /// <summary>
        /// True, wenn sich die Zeiträume überschneiden; ein Ende, das genau auf den anderen Beginn fällt, zählt nicht.
        /// </summary>
        public static bool IsOverlapDates(this DateTime xStart1, DateTime xEnde1, DateTime xStart2, DateTime xEnde2) => xStart1 < xEnde2 && xStart2 < xEnde1;

        /// <summary>
        /// Rundet auf die nächste volle Minute, ab 30 Sekunden aufwärts.
        /// </summary>
        public static DateTime RoundToNearestMinutes(this DateTime xDatum)
        {
            var lMinute = TimeSpan.TicksPerMinute;
            return new DateTime((xDatum.Ticks + lMinute / 2) / lMinute * lMinute, xDatum.Kind);
        }

        /// <summary>
        /// Fällt ein durch Abziehen von Tagen ermitteltes Datum auf ein Wochenende, wird es auf den Freitag davor gelegt.
        /// </summary>
        public static DateTime WochenendTageBeiSubtraktionBeruecksichtigen(DateTime xDatum)
        {
            if (xDatum.DayOfWeek == DayOfWeek.Saturday) return xDatum.AddDays(-1);
            return xDatum.DayOfWeek == DayOfWeek.Sunday ? xDatum.AddDays(-2) : xDatum;
        }
    }
}
