/*
 * Holds one consumption quantity (Menge) for a date, with year, month and quarter as separate
 * integers; nothing here derives them from Datum, so callers fill each one.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubBoArtikelVerbrauchszahlen
    {
        public DateTime Datum { get; set; }

        public int Jahr { get; set; }

        public int JahrMonat { get; set; }

        public int JahrQuartal { get; set; }

        public double Menge { get; set; }

        public int Monat { get; set; }

        public int Quartal { get; set; }
    }
}
