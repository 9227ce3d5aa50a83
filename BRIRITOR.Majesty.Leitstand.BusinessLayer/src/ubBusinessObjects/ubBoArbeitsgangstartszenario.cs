/*
 * Describes a start scenario with a Szenario key and a Bezeichnung. It holds a list of
 * ArbeitsgangstartszenarioWochentag entries, and each entry pairs an int Wochentag with a Start
 * and an Ende time of day.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects {
    [Serializable]
    public class ubBoArbeitsgangstartszenario {
        private List<ArbeitsgangstartszenarioWochentag> _ArbeitsgangstartszenarioWochentagListe;

        public string Szenario { get; set; }

        public string Bezeichnung { get; set; }

        /// <summary>
        /// Created empty on first read, so callers can add entries without a null check. Assigning
        /// null makes the next read create a new empty list.
        /// </summary>
        public List<ArbeitsgangstartszenarioWochentag> ArbeitsgangstartszenarioWochentagListe { get { return _ArbeitsgangstartszenarioWochentagListe ?? (_ArbeitsgangstartszenarioWochentagListe = new List<ArbeitsgangstartszenarioWochentag>()); } set { _ArbeitsgangstartszenarioWochentagListe = value; } }
    }

    [Serializable]
    public class ArbeitsgangstartszenarioWochentag {
        public int Wochentag { get; set; }
        public TimeSpan Start { get; set; }
        public TimeSpan Ende { get; set; }
    }
}
