/*
 * Goods receipt record: article, date, quantity, receipt number and whether the receipt check is
 * booked.
 */
using System;
using System.Xml.Serialization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{  
   [Serializable]
    public class ubBoWareneingang : ubBoBase
    {
        #region Member

        /// <summary>
        /// Holds a reference to the article; copying a receipt does not copy the article.
        /// </summary>
        private ubBoArtikel _ArtikelItem;
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime _Datum;
        /// <summary>
        /// Decimal, so fractional quantities are kept without binary rounding.
        /// </summary>
        private decimal _Menge;
        private Int32 _Wareneingangsnummer;
        /// <summary>
        /// Flag for whether the receipt check is booked.
        /// </summary>
        private bool _WEPruefungGebucht;

        #endregion Member
        #region Properties

        public ubBoArtikel ArtikelItem
        {
            get { return _ArtikelItem; }
            set { _ArtikelItem = value; }
        }

        public System.DateTime Datum
        {
            get { return _Datum; }
            set { _Datum = value; }
        }

        public decimal Menge
        {
            get { return _Menge; }
            set { _Menge = value; }
        }

        public Int32 Wareneingangsnummer
        {
            get { return _Wareneingangsnummer; }
            set { _Wareneingangsnummer = value; }
        }

        public bool WEPruefungGebucht
        {
            get { return _WEPruefungGebucht; }
            set { _WEPruefungGebucht = value; }
        }
        #endregion Properties
    }  
}
