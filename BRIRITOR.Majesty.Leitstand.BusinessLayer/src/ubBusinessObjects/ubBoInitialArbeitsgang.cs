using System;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
#pragma warning disable 1591

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Persistiert während der maximalen Programmlaufzeit,
    /// dient dazu, die Änderungen zu den ubBoInitialAuftragCollection zuzuweisen,
    /// unabhängig von Ressource und Slot. Die Objekte sind permanent.
    /// </summary>
    public class ubBoInitialArbeitsgang
    {
        public string Bemmem { get; set; }

        public DateTime Endedatum { get; set; }

        public double Kapfaktor { get; set; }

        public string KoststID { get; set; }

        public bool Freigegeben { get; set; }

        public bool Fixiert { get; set; }

        public int Prioritaet { get; set; }

        public double Ruestzeit { get; set; }

        public DateTime Startdatum { get; set; }

        public double Stueckzeit { get; set; }
           
        /// <summary>
        /// Stored as given, with no range check here.
        /// </summary>
        public double Ueberlappungsfaktor { get; set; }

        public TimeSpan Wartezeit { get; set; }

        public TimeSpan Liegezeit { get; set; }

        public ubEnumArbgangZustand Zustand { get; set; }

        public string Kalender { get; set; }
    }
}
