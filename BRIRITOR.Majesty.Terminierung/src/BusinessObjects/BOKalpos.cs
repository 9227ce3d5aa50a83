/*
 * Serializable entry for one tab_Kalenderposition row. LoadKalenderPos sets KalenderID from the
 * row's ID, Beginn from DATUM plus the SCHICHTBEGINN time of day, Kapazitaet, and Ende as Beginn
 * plus Kapazitaet hours. The other properties keep their defaults there.
 */
using System;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
    [Serializable]
    public class BOKalpos : BOBase
    {
        private Guid _KalenderId;
        public Guid KalenderID
        {
            get { return _KalenderId; }
            set { _KalenderId = value; }
        }
        public double AnzahlRessourcen { get; set; }
        public string KalenderName { get; set; }

        public DateTime Beginn { get; set; }
        public DateTime Ende { get; set; }
        public string Tag { get; set; }
        public string KW { get; set; }
        /// <summary>
        /// Read as hours: 8 puts Ende eight hours after Beginn.
        /// </summary>
        public double Kapazitaet { get; set; }
        public BOSchicht Schicht { get; set; }
        public int Fehlgrund { get; set; }
        public bool IsDirty { get; set; }
        public bool IsNew { get; set; }
        public bool IsDeleted { get; set; }
        public BOTerminart Terminart { get; set; }
        public int Person1 { get; set; }
        public int Person2 { get; set; }
        public double PlanKapazitaet { get; set; }
    }
}
