using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Bo wird für die strategische Kapa-Planung genutzt.
    /// Hier wird ein Zeitraum der geplanten Kapazität/Bedarf einer Maschine/Kostst. gehalten.
    /// </summary>
    public class ubBoStrategischeKapaPlanung
    {
        /// <summary>
        /// Maschine/Kostenstelle
        /// </summary>
        public ubBoKostst Kostst { get; set; }

        /// <summary>
        /// Summe der Kapazitäten (Verfügbare Std pro Tag) im gew. Zeitraum
        /// </summary>
        public double GesamtKapazitaet { get; set; }

        /// <summary>
        /// Summe des Bedarfs (Arbeitsgänge) im gew. Zeitraum
        /// </summary>
        public double GesamtBedarf { get; set; }

        /// <summary>
        /// Zeitraum z.B. KW44 2018
        /// </summary>
        public DateTime Zeitraum { get; set; }

        /// <summary>
        /// KW des Zeitraums
        /// </summary>
        public string KW { get; set; }

        /// <summary>
        /// Auslastung in Prozenten.
        /// </summary>
        public double ProzentualeAuslastung
        {
            get
            {
                // Example: capacity 40 hours and demand 30 hours gives 75. With zero capacity, the
                // double division gives infinity or NaN instead of throwing.
                return Math.Round((100 / this.GesamtKapazitaet * this.GesamtBedarf),2);
            }
        }
    }
}
