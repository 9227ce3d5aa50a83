/*
 * Plain settable properties for one tab_ArbeitsplanBA row, with no logic of their own.
 * LoadArbgangList fills Arbposnr, Einlegzeit, Stueckzeit, Stzeitpro, Kalender, Liegezeit,
 * Restmenge, Ruestzeit, Wbzeit and the Betauf back reference. The other properties keep their
 * defaults until something else sets them.
 */
using System;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
    public class BOArbeitsgang : BOBase
    {
        public double Anglfaktor { get; set; }
        public double Anzres { get; set; }
        public int Arbposnr { get; set; }
        /// <summary>
        /// Points back to the order whose ArbgangList contains this entry.
        /// </summary>
        public BOBetriebsauftrag Betauf { get; set; }
        public double Einlegzeit { get; set; }
        public DateTime End2datum { get; set; }
        public DateTime EndeTermin { get; set; }
        public double Gutmenge { get; set; }
        public double Ist_Ruestzeit { get; set; }
        public BOKalkopf Kalender { get; set; }
        public double Kapfaktor { get; set; }
        public int Liefnr { get; set; }
        /// <summary>
        /// Filled as whole hours from LIEGEZEIT, so 5 becomes 05:00:00.
        /// </summary>
        public TimeSpan Liegezeit { get; set; }
        public double Menge { get; set; }
        public double Restmenge { get; set; }
        public double Ruestzeit { get; set; }
        public DateTime StartTermin { get; set; }
        public double StdProTag { get; set; }
        public double Stueckzeit { get; set; }
        public bool StZeitChargen { get; set; }
        public double Stzeitpro { get; set; }
        public TimeSpan Wartezeit { get; set; }
        public double Wbzeit { get; set; }
        public int Zustand { get; set; }
        public bool VorgabezeitenFix { get; set; }
    }
}
