/*
 * Holds the values of one Sachkonto display entry: paired Abgang and Zugang values (document
 * numbers, positions, document types, articles, customer and supplier items, quantities, provided
 * amounts, Machbar texts), plus a date, two saldo values and a SachkontoArt. Almost every property
 * is plain storage. Only two take part in any logic: Datum rewrites one specific input date, and
 * KW builds its text from Datum on every read.
 */
using System.Globalization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;

    #endregion

    /// <summary>
    /// Serializable, so each non-null ubBoArtikel, ubBoKdst and ubBoLiefst reference held here must
    /// itself be serializable when binary serialization is used.
    /// </summary>
    [Serializable]
    public class ubBoSachkontoItemAnzeige : ubBoBase
    {
        #region Properties

        /// <summary>
        /// Properties come in Abgang/Zugang pairs that mirror each other; each side is set
        /// independently and nothing here keeps the two sides in step.
        /// </summary>
        public ubBoArtikel BelegArtikelAbgang
        {
            get { return _belegArtikelAbgang; }
            set { _belegArtikelAbgang = value; }
        }

        public ubBoArtikel BelegArtikelZugang
        {
            get { return _belegArtikelZugang; }
            set { _belegArtikelZugang = value; }
        }

        public long BelegnummerAbgang
        {
            get { return _BelegnummerAbgang; }
            set { _BelegnummerAbgang = value; }
        }

        public long BelegnummerZugang
        {
            get { return _BelegnummerZugang; }
            set { _BelegnummerZugang = value; }
        }

        public int BelegposnummerAbgang
        {
            get { return _BelegposnummerAbgang; }
            set { _BelegposnummerAbgang = value; }
        }

        public int BelegposnummerZugang
        {
            get { return _BelegposnummerZugang; }
            set { _BelegposnummerZugang = value; }
        }

        /// <summary>
        /// Two separate members hold a document type per side: BelegtypAbgang/BelegtypZugang as
        /// System.Type and BelegtypeAbgang/BelegtypeZugang as string; neither is derived from the
        /// other.
        /// </summary>
        public Type BelegtypAbgang
        {
            get { return _BelegtypAbgang; }
            set { _BelegtypAbgang = value; }
        }

        public string BelegtypeAbgang
        {
            get { return _BelegtypeAbgang; }
            set { _BelegtypeAbgang = value; }
        }

        public string BelegtypeZugang
        {
            get { return _BelegtypeZugang; }
            set { _BelegtypeZugang = value; }
        }

        public Type BelegtypZugang
        {
            get { return _BelegtypZugang; }
            set { _BelegtypZugang = value; }
        }

        public decimal BereitgestelltAbgang
        {
            get { return _BereitgestelltAbgang; }
            set { _BereitgestelltAbgang = value; }
        }

        public decimal BereitgestelltZugang
        {
            get { return _BereitgestelltZugang; }
            set { _BereitgestelltZugang = value; }
        }

        public DateTime Datum
        {
            get
            {
                return _Datum;
            }

            set
            {
                // The check uses ToShortDateString, so it only matches in a culture whose short
                // date prints day.month.year with a four-digit year; elsewhere the value is stored
                // unchanged. On a match the stored date becomes 30.12.2099, parsed with the
                // current culture, and KW then reports that year.
                if (value.ToShortDateString() == "30.12.1899")
                {
                    value = System.DateTime.Parse("30.12.2099");
                }

                _Datum = value;
            }
        }

        /// <summary>
        /// KontoArt holds the SachkontoArt value as given and reads as that enum's zero value until
        /// set.
        /// </summary>
        public SachkontoArt KontoArt
        {
            get { return _KontoArt; }
            set { _KontoArt = value; }
        }

        public ubBoKdst KundenItemAbgang
        {
            get { return _KundenItemAbgang; }
            set { _KundenItemAbgang = value; }
        }

        public ubBoKdst KundenItemZugang
        {
            get { return _KundenItemZugang; }
            set { _KundenItemZugang = value; }
        }

        /// <summary>
        /// Computed on each read: the week from GetGermanCalendarWeek(Datum), padded to two digits,
        /// a slash, then Datum.Year. For a Datum in 2024 whose week is 3 the text is "03/2024". The
        /// year comes from Datum, not from the week calculation.
        /// </summary>
        public string KW
        {
            get
            {
                var xW = DatumUmrechnungsManager.GetGermanCalendarWeek(Datum);
                var xFormat = CultureInfo.CurrentCulture;

                return string.Format("{0}/{1}", xW.Week.ToString("d2"), Datum.Year);
            }
            set { _KW = value; }
        }

        public ubBoLiefst LieferantenItemAbgang
        {
            get { return _LieferantenItemAbgang; }
            set { _LieferantenItemAbgang = value; }
        }

        public ubBoLiefst LieferantenItemZugang
        {
            get { return _LieferantenItemZugang; }
            set { _LieferantenItemZugang = value; }
        }

        public string MachbarAbgang
        {
            get { return _MachbarAbgang; }
            set { _MachbarAbgang = value; }
        }

        public string MachbarZugang
        {
            get { return _MachbarZugang; }
            set { _MachbarZugang = value; }
        }

        /// <summary>
        /// MengeAbgang and MengeZugang are independent decimals; this class neither nets them nor
        /// derives a balance from them.
        /// </summary>
        public decimal MengeAbgang
        {
            get { return _MengeAbgang; }
            set { _MengeAbgang = value; }
        }

        public decimal MengeZugang
        {
            get { return _MengeZugang; }
            set { _MengeZugang = value; }
        }

        /// <summary>
        /// SaldoNegativ and SaldoPositiv are stored as given; nothing in this class computes them
        /// from the quantities.
        /// </summary>
        public decimal SaldoNegativ
        {
            get { return _SaldoNegativ; }
            set { _SaldoNegativ = value; }
        }

        public decimal SaldoPositiv
        {
            get { return _SaldoPositiv; }
            set { _SaldoPositiv = value; }
        }

        public ubBoArtikel VerursacherArtikelItemAbgang
        {
            get { return _VerursacherArtikelItemAbgang; }
            set { _VerursacherArtikelItemAbgang = value; }
        }

        public ubBoArtikel VerursacherArtikelItemZugang
        {
            get { return _VerursacherArtikelItemZugang; }
            set { _VerursacherArtikelItemZugang = value; }
        }

        #endregion

        #region Local Fields

        private ubBoArtikel _belegArtikelAbgang;
        private ubBoArtikel _belegArtikelZugang;
        private long _BelegnummerAbgang;
        private long _BelegnummerZugang;
        private int _BelegposnummerAbgang;
        private int _BelegposnummerZugang;
        private Type _BelegtypAbgang;
        private string _BelegtypeAbgang;
        private string _BelegtypeZugang;
        private Type _BelegtypZugang;
        private decimal _BereitgestelltAbgang;
        private decimal _BereitgestelltZugang;
        /// <summary>
        /// Written only through the Datum setter, so the date replacement applies to every
        /// assignment made through the property.
        /// </summary>
        private DateTime _Datum;
        private SachkontoArt _KontoArt;
        private ubBoKdst _KundenItemAbgang;
        private ubBoKdst _KundenItemZugang;
        private string _KW;
        private ubBoLiefst _LieferantenItemAbgang;
        private ubBoLiefst _LieferantenItemZugang;
        private string _MachbarAbgang;
        private string _MachbarZugang;
        private decimal _MengeAbgang;
        private decimal _MengeZugang;
        private decimal _SaldoNegativ;
        private decimal _SaldoPositiv;
        private ubBoArtikel _VerursacherArtikelItemAbgang;
        private ubBoArtikel _VerursacherArtikelItemZugang;

        #endregion
    }
}
