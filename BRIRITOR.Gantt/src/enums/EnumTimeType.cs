namespace BRIRITOR.Gantt.enums
{
    /// <summary>
    /// Defines the display modes
    /// </summary>
    public enum EnumTimeType
    {
        /// <summary>
        /// The numbers run from the smallest unit to the largest, from Hours to Years.
        /// </summary>
        Hours = 0,
        Days = 1,
        Weeks = 2,
        Months = 3,
        Years = 4,
        /// <summary>
        /// Stundenraster mit Minutenbeschriftung (Viertel- oder halbe Stunden, je nach Breite)
        /// </summary>
        Minute = 5,
        /// <summary>
        /// Tage, beschriftet mit dem Wochentag
        /// </summary>
        DayOfWeek = 6,
        /// <summary>
        /// Tage mit zwei Uhrzeitmarken (0 und 12 Uhr)
        /// </summary>
        DayUhrzeit2U = 7,
        /// <summary>
        /// Wochen, beschriftet mit der Kalenderwoche
        /// </summary>
        WeekOfYear = 8,
        /// <summary>
        /// Monate, beschriftet als MM/JJJJ, darüber die Quartale
        /// </summary>
        MonthDayYear = 9,
        /// <summary>
        /// Einzelansicht eines Tages in Stunden
        /// </summary>
        TimeScaleDay = 10,
        /// <summary>
        /// Einzelansicht eines Zeitraums in Tagen
        /// </summary>
        TimeScaleOverview = 11,
        /// <summary>
        /// Tage, beschriftet als Zeitspanne ab dem ersten Tag (Tag 1, Tag 2, ...)
        /// </summary>
        TimeSpan = 12
    }
}
