/*
 * Pairs a ubBoBetauf with its list of ubBoArbeitsgang items and a Kapazstunden figure.
 */
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubBoPoolItem : ubBoBase
    {
        private List<ubBoArbeitsgang> _ArbeitsgangListe;

        public ubBoBetauf Betriebsauftrag { get; set; }

        public List<ubBoArbeitsgang> ArbeitsgangListe
        {
            get
            {
                // Created on first read and again after null is assigned, so ArbeitsgangListe
                // never returns null and callers can add to it directly.
                if (this._ArbeitsgangListe == null)
                    this._ArbeitsgangListe = new List<ubBoArbeitsgang>();
                return this._ArbeitsgangListe;
            }
            set
            {
                this._ArbeitsgangListe = value;
            }
        }

        public double Kapazstunden { get; set; }
    }
}
