/*
 * Carries the figures of one historical production run of an article as plain values: dates,
 * quantities, times, factors and identifiers, plus a group of sub-order fields. Only two members
 * compute anything: Divisor, which never returns zero, and GesamtmengeDivisor, which divides
 * Gesmenge by it. SpecialFieldsItem is created on first read, so callers can set its fields
 * without a null check.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Item für die historische Tätigkeit eines Artikels.
    /// </summary>
    public class ubArtikelProdHistItem : ubBoBase
    {
        private decimal _Divisor;
        private ubArtikelProdHistItemSpecialFields _SpecialFieldsItem;

        public decimal Angleichsfaktor { get; set; }

        public string Artikelnummer { get; set; }

        public DateTime Beg_datum { get; set; }

        public int Betaufnr { get; set; }

        public string Bezeichnung1 { get; set; }

        public DateTime DatumBetriebsauftragFertiggemeldet { get; set; }

        public decimal Divisor
        {
            get
            {
                // A divisor of zero, which is also the value of an unset decimal, is replaced by 1
                // and written back to the field, so reading Divisor changes the stored value and
                // GesamtmengeDivisor cannot divide by zero; negative values pass through
                // unchanged.
                if (this._Divisor == 0)
                    this._Divisor = 1;
                return this._Divisor;
            }
            set
            {
                this._Divisor = value;
            }
        }

        public DateTime End_datum { get; set; }

        public DateTime Endedatum { get; set; }

        public decimal Fertig_Istdauer { get; set; }

        public decimal GesamtmengeDivisor
        {
            get
            {
                // Example: Gesmenge 120 with Divisor 4 gives 30; with Divisor left at 0 it reads
                // as 1, so the result is 120.
                return this.Gesmenge / this.Divisor;
            }
        }

        public decimal Gesmenge { get; set; }

        public decimal Gutmenge { get; set; }

        public DateTime InitialeBdeAnmeldung { get; set; }

        public decimal Ist_Ruest { get; set; }

        public decimal Ist_Stueckzeit { get; set; }

        public decimal Kap_Stueckzeit { get; set; }

        public decimal Kapazitaetsfaktor { get; set; }

        public string Kostst { get; set; }

        public int Posnr { get; set; }

        public decimal Ruestzeit { get; set; }

        public DateTime Sollende { get; set; }

        public DateTime Sollstart { get; set; }

        public DateTime Startdatum { get; set; }

        public decimal Stueckzeit { get; set; }

        public decimal StueckZeitPro { get; set; }

        public string ZeichnungsindexBetriebsauftrag { get; set; }

        public string ZeichnungsnummerBetriebsauftrag { get; set; }

        public string Fertigchargen { get; set; }

        public ubArtikelProdHistItemSpecialFields SpecialFieldsItem
        {
            get
            {
                // Assigning null is allowed; the next read creates an empty
                // ubArtikelProdHistItemSpecialFields again.
                if (this._SpecialFieldsItem == null)
                    this._SpecialFieldsItem = new ubArtikelProdHistItemSpecialFields();
                return this._SpecialFieldsItem;
            }
            set
            {
                this._SpecialFieldsItem = value;
            }
        }

    }
}
