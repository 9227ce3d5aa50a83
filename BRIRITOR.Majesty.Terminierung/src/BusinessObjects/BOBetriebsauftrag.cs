/*
 * Holds one tab_Betriebsauftrag row as LoadBetauf reads it, with DispoTage taken from the joined
 * article's PRODUKTIONSZEIT and ArbgangList holding entries that point back to this object.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
    public class BOBetriebsauftrag : BOBase
    {
        public List<BOArbeitsgang> ArbgangList { get; set; }
        public double BetaufMenge { get; set; }
        public long Betaufnr { get; set; }
        public int DispoTage { get; set; }
        public DateTime EndeTermin { get; set; }
        public double Restmenge { get; set; }
        public DateTime StartTermin { get; set; }

        public BOBetriebsauftrag() : base()
        {
        }
    }
}
