using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Type of Auslastung
    /// </summary>
    public class ubKapazItem
    {
        private string _Auslastung;
        private double _BenoetigteKapazitaet;
        private double _Kapazitaetsauslastung;
        private double _VerfugbareKapazitaet;

        /// <summary>
        /// Auslastung wie 80 / 100 (80%)
        /// </summary>
        public string Auslastung
        {
            // Built from the rounded getters, so the stored _Auslastung is never returned.
            // Example: needed 80, available 100 gives "80 / 100 (80 %)".
            get { return string.Format("{0} / {1} ({2} %)", BenoetigteKapazitaet, VerfugbareKapazitaet, Kapazitaetsauslastung); }
            set { _Auslastung = value; }
        }

        /// <summary>
        /// Benoetigte Kapazität
        /// </summary>
        public double BenoetigteKapazitaet
        {
            // Rounds on read only. The unrounded value stays stored and feeds the percentage
            // below.
            get { return Math.Round(_BenoetigteKapazitaet, 2); }
            set { _BenoetigteKapazitaet = value; }
        }

        /// <summary>
        /// Das Datum des Arbeitsganges
        /// </summary>
        public DateTime Datum { get; set; }

        /// <summary>
        /// Kapazitätsauslastung
        /// </summary>
        public double Kapazitaetsauslastung
        {
            get
            {
                // Zero available capacity is reported as 100 %, even when nothing is needed. This
                // avoids a division by zero.
                if (_VerfugbareKapazitaet == 0)
                {
                    return 100;
                }
                   
                // Uses the unrounded fields. Example: 50 needed of 200 available gives 100/200*50
                // = 25. A tiny value such as 0.001 displays as 0 available but yields a very large
                // percentage.
                return Math.Round((100 / _VerfugbareKapazitaet) * _BenoetigteKapazitaet, 2);
            }
            // The stored value is ignored, because the getter always recomputes.
            set { _Kapazitaetsauslastung = value; }
        }

        /// <summary>
        /// Gibt an, ob die verfügbare Kapazitätsberechnung null ist, weil entweder eine Kostenstelle im Dispo oder keine KAPAZ.DISPO-Eintrag gefunden werden konnte
        /// </summary>
        public bool NullKapazitaet { get; set; }

        /// <summary>
        /// Die verfügbar Kapazität
        /// </summary>
        public double VerfugbareKapazitaet
        {
            // Only rounded on read; the zero check above sees the raw value.
            get { return Math.Round(_VerfugbareKapazitaet, 2); }
            set { _VerfugbareKapazitaet = value; }
        }
    }
}
