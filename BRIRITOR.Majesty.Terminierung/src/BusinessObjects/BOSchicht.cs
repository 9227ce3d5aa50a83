/*
 * Serializable record for a tab_Schicht row. LoadSchicht fills Schichtnr, SchichtBez, Beginn and
 * Ende, and copies up to three pause rows as trimmed text into the Pause1 to Pause3 pairs.
 * LoadKalenderPos fills only the first four of these.
 */
using System;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
    [Serializable]
    public class BOSchicht : BOBase
    {
        public string Schichtnr { get; set; }
        public string SchichtBez { get; set; }
        public DateTime Beginn { get; set; }
        public DateTime Ende { get; set; }
        public string Pause1Beginn { get; set; }
        public string Pause1Ende { get; set; }
        public string Pause2Beginn { get; set; }
        public string Pause2Ende { get; set; }
        public string Pause3Beginn { get; set; }
        public string Pause3Ende { get; set; }
        public decimal Gesamtstd { get; set; }
        public int Color { get; set; }
        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color ForeColor { get; set; }
        public bool Mannlos { get; set; }
    }
}
