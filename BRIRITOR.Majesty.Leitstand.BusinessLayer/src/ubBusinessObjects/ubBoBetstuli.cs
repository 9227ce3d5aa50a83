/*
 * Models one Betstuli line: material Menge, Abstich, Einheit, the Ausschuss and Reststueck
 * percentages, and location and article data. EinsatzGewicht derives a per-unit quantity from
 * these. The three BAMaterialMenge properties scale it by the Restmenge of the owning ubBoBetauf,
 * with or without Umbuchmeng and rounding. That ubBoBetauf is found by Betaufnr in
 * DataStoreManager.BetaufList on first read and then cached, so Betaufnr should be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBetstuli : ubBoBase
    {
        #region Public Properties

        public decimal Abstich
        {
            get { return _Abstich; }
            set { _Abstich = value; }
        }

        public ubBoArtikel ArtikelItem
        {
            get { return _ArtikelItem; }
            set { _ArtikelItem = value; }
        }

        public int Arbeitsplanbezugspositionsnummer { get; set; }

        public double Ausschuss
        {
            get { return _Ausschuss; }
            set { _Ausschuss = value; }
        }

        public decimal BAMaterialMenge
        {
            get
            {
                if (BetaufItem == null)
                {
                    return 0;
                }
                else
                {
                    // Restmenge becomes a decimal through its string form. Example: Restmenge 10,
                    // EinsatzGewicht 2.35 and Umbuchmeng 3 give 23.5 - 3 = 20.5. Math.Round on a
                    // decimal rounds half to even, so 20.5 becomes 20, while 21.5 would become 22.
                    return Math.Round(decimal.Parse(BetaufItem.Restmenge.ToString()) * EinsatzGewicht - Umbuchmeng);
                }
            }
        }

        public decimal BAMaterialMengeOhneUmbuchungsmenge
        {
            get
            {
                if (BetaufItem == null)
                {
                    return 0;
                }
                else
                {
                    // Same product without subtracting Umbuchmeng and without rounding.
                    return decimal.Parse(BetaufItem.Restmenge.ToString()) * EinsatzGewicht;
                }
            }
        }

        public decimal BAMaterialMengeUngerundet
        {
            get
            {
                if (BetaufItem == null)
                {
                    return 0;
                }
                else
                {
                    // Same as BAMaterialMenge before Math.Round, so the 20.5 of that example stays
                    // 20.5.
                    return decimal.Parse(BetaufItem.Restmenge.ToString()) * EinsatzGewicht - Umbuchmeng;
                }
            }
        }

        public ubBoBetauf BetaufItem
        {
            get
            {
                // The search runs only while the cache is null, so a missing Betauf is searched
                // again on the next read. Once one is found, later changes to Betaufnr do not
                // replace it.
                if (_BetaufItem == null)
                {
                    _BetaufItem = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == Betaufnr);
                }

                return _BetaufItem;
            }
            set { _BetaufItem = value; }
        }

        public int Betaufnr
        {
            get { return _Betaufnr; }
            set { _Betaufnr = value; }
        }

        public decimal Einheit
        {
            get
            {
                // A zero Einheit is replaced by 1 and stored, so EinsatzGewicht does not divide by
                // zero. Negative values pass through unchanged.
                if (_Einheit == 0)
                {
                    _Einheit = 1;
                }

                return _Einheit;
            }
            set { _Einheit = value; }
        }

        public decimal EinsatzGewicht
        {
            get
            {
                // Ausschuss and Reststueck are percent surcharges, moved from double to decimal
                // through strings. Example: Menge 2, Abstich 0, Einheit 1, Ausschuss 10 and
                // Reststueck 5 give 2 * 1.1 * 1.05 = 2.31.
                return ((Menge + Abstich) / Einheit * decimal.Parse((1 + Ausschuss * 0.01).ToString())) *
                       decimal.Parse((1 + (Reststueck * 0.01)).ToString());
            }
        }

        public string GeplOrt
        {
            get { return _GeplOrt; }
            set { _GeplOrt = value; }
        }

        public string GeplPlatz
        {
            get { return _GeplPlatz; }
            set { _GeplPlatz = value; }
        }

        public ubBoArtikel HerkunftItem
        {
            get { return _HerkunftItem; }
            set { _HerkunftItem = value; }
        }

        public string Lagerort
        {
            get { return _Lagerort; }
            set { _Lagerort = value; }
        }

        public string Markierung
        {
            get { return _Markierung; }
            set { _Markierung = value; }
        }

        public decimal Menge
        {
            get { return _Menge; }
            set { _Menge = value; }
        }

        public List<ubBoBestpo> OffeneBestellungen
        {
            get
            {
                // Rebuilt on each read from the entries with the same Artnr as ArtikelItem,
                // earliest LieferDatum first. ArtikelItem must be set.
                return DataStoreManager.BestpoList.FindAll(xF => xF.ArtikelItem.Artnr == ArtikelItem.Artnr)
                    .OrderBy(x => x.LieferDatum).ToList();
            }
        }

        public int Posnr
        {
            get { return _Posnr; }
            set { _Posnr = value; }
        }

        public double Reststueck
        {
            get { return _Reststueck; }
            set { _Reststueck = value; }
        }

        public decimal SanktionierteSachkontoMenge
        {
            get { return _SanktionierteSachkontoMenge; }
            set { _SanktionierteSachkontoMenge = value; }
        }

        public decimal Umbuchmeng
        {
            get { return _Umbuchmeng; }
            set { _Umbuchmeng = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private decimal _Abstich;

        private ubBoArtikel _ArtikelItem;

        private double _Ausschuss;

        private ubBoBetauf _BetaufItem;

        private int _Betaufnr;

        private decimal _Einheit;

        private string _GeplOrt;

        private string _GeplPlatz;

        private ubBoArtikel _HerkunftItem;

        private string _Lagerort;

        private string _Markierung;

        private decimal _Menge;

        private int _Posnr;

        private double _Reststueck;

        private decimal _SanktionierteSachkontoMenge;

        private decimal _Umbuchmeng;

        #endregion Private Fields
    }
}
