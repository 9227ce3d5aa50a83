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
        Years = 4
    }
}
