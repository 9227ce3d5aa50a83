/*
 * ubBoSachkonto bundles an opening stock, a build date, settings and a list of ubBoSachkontoItem
 * entries. Each item is one booking with a date, document data, a quantity and a balance, plus
 * derived values. KW formats the calendar week of Datum, while MachbareMenge and Machbar look up
 * the order in DataStoreManager.BetaufList when Belegtype is "BA". Datum is adjusted in its
 * setter, so every read returns the adjusted value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoSachkonto : ubBoBase
    {
        #region Felder

        private decimal _Aufsetzbestand;

        private DateTime _BuildDatum;

        private List<ubBoSachkontoItem> _SachkontoListe;

        private ubBoSachkontoSettings _SachkontoSettings;

        #endregion Felder

        #region KID

        public decimal Aufsetzbestand { get => _Aufsetzbestand; set => _Aufsetzbestand = value; }

        public DateTime BuildDatum { get => _BuildDatum; set => _BuildDatum = value; }

        public List<ubBoSachkontoItem> SachkontoListe { get => _SachkontoListe; set => _SachkontoListe = value; }

        public ubBoSachkontoSettings SachkontoSettings { get => _SachkontoSettings; set => _SachkontoSettings = value; }

        #endregion KID
    }

    [Serializable]
    public class ubBoSachkontoItem : ubBoBase
    {
        #region KID
        private ubBoArtikel _BelegArtikel;

        private long _Belegnummer;
        private int _Belegposnummer;
        /// <summary>
        /// Belegtyp holds a Type and Belegtype holds a string; only the string is checked by
        /// MachbareMenge and Machbar.
        /// </summary>
        private Type _Belegtyp;
        private string _Belegtype;
        private decimal _Bereitgestellt;

        private DateTime _Datum;

        private BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.SachkontoArt _KontoArt;

        private ubBoKdst _KundenItem;

        private ubBoLiefst _LieferantenItem;

        private decimal _Menge;

        private decimal _Saldo;

        private ubBoArtikel _VerursacherArtikelItem;

        public ubBoArtikel BelegArtikel { get => _BelegArtikel; set => _BelegArtikel = value; }
        public long Belegnummer { get => _Belegnummer; set => _Belegnummer = value; }
        public int Belegposnummer { get => _Belegposnummer; set => _Belegposnummer = value; }
        public Type Belegtyp { get => _Belegtyp; set => _Belegtyp = value; }
        public string Belegtype { get => _Belegtype; set => _Belegtype = value; }
        public decimal Bereitgestellt { get => _Bereitgestellt; set => _Bereitgestellt = value; }

        public DateTime Datum
        {
            get => _Datum;
            set
            {
                // The comparison uses the current culture's short date, so it matches only where
                // that pattern prints dd.MM.yyyy. The replacement string is also parsed with the
                // current culture.
                if (value.ToShortDateString() == "30.12.1899")
                {
                    value = DateTime.Parse("30.12.2099");
                }
                _Datum = value;
            }
        }

        public BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.SachkontoArt KontoArt { get => _KontoArt; set => _KontoArt = value; }
        public ubBoKdst KundenItem { get => _KundenItem; set => _KundenItem = value; }
        /// <summary>
        /// Formats the week as two digits, then a slash, then the year of Datum; for example, week
        /// 3 of 2024 gives "03/2024".
        /// </summary>
        public string KW => string.Format("{0}/{1}", DatumUmrechnungsManager.GetGermanCalendarWeek(this.Datum).Week.ToString("d2"), this.Datum.Year);
        public ubBoLiefst LieferantenItem { get => _LieferantenItem; set => _LieferantenItem = value; }

        public string Machbar
        {
            get
            {
                // Any Belegtype other than exactly "BA" gives an empty text.
                if (this.Belegtype != "BA")
                {
                    return string.Empty;
                }
                else
                {
                    if (this.MachbareMenge > 0)
                    {
                        return this.MachbareMenge.ToString("n2");
                    }
                    else
                    {
                        // Zero and negative quantities both print as zero using the current
                        // culture's decimal separator, e.g. "0,00" under de-DE; positive values
                        // use "n2" formatting.
                        return "0" + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator + "00";
                    }
                }
            }
        }

        public decimal MachbareMenge
        {
            get
            {
                if (this.Belegtype != "BA")
                {
                    return 0;
                }
                else
                {
                    // Takes the first order whose Betaufnr equals Belegnummer; a missing order, or
                    // one with SachkontoMachbar false, yields 0.
                    var vBetaufItem = DataAccess.DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == Belegnummer);

                    if (vBetaufItem == null)
                    {
                        return 0;
                    }
                    else if (vBetaufItem.SachkontoMachbar == false)
                    {
                        return 0;
                    }

                    else
                    {
                        // Restmenge is used unless it is zero, in which case Menge is used:
                        // Restmenge 12 gives 12, while Restmenge 0 with Menge 50 gives 50.
                        var vRueckgabe = Convert.ToDecimal(vBetaufItem.Restmenge);

                        if (vRueckgabe == 0)
                        {
                            vRueckgabe = Convert.ToDecimal(vBetaufItem.Menge);
                        }

                        return vRueckgabe;
                    }
                }
            }
        }

        public decimal Menge { get => _Menge; set => _Menge = value; }
        /// <summary>
        /// Saldo is stored as given; nothing in this class computes it from Menge.
        /// </summary>
        public decimal Saldo { get => _Saldo; set => _Saldo = value; }
        public ubBoArtikel VerursacherArtikelItem { get => _VerursacherArtikelItem; set => _VerursacherArtikelItem = value; }

        public override string ToString()
        {
            // BelegArtikel must be set, because its Artnr is read without a null check.
            return string.Format("{0} | {1} | {2} | {3}/{4} | Artikel: {5} | Menge: {6} Saldo: {7}", this.Datum, this.KontoArt, this.Belegtype, this.Belegnummer, this.Belegposnummer, this.BelegArtikel.Artnr, this.Menge, this.Saldo);
        }

        #endregion KID
    }
}
