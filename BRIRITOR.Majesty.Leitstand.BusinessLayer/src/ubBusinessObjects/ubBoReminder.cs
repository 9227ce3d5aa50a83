/*
 * Serializable reminder record linking an optional article and order to a remark, a reporting
 * user, a sequence number, read and done flags, and creation and report dates. Every member is a
 * plain property over a backing field, so nothing here derives or validates a value.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoReminder : ubBoBase
    {
        #region Felder

        private ubBoArtikel _ArtikelItem;
        private string _Bemerkung;

        private ubBoBetauf _BetaufItem;
        private bool _Erledigt;

        /// <summary>
        /// Both dates stay DateTime.MinValue until they are assigned, since nothing in this class
        /// sets them.
        /// </summary>
        private DateTime _ErstellDatum;

        /// <summary>
        /// Gelesen and Erledigt are independent; setting one leaves the other unchanged.
        /// </summary>
        private bool _gelesen;

        private int _lfdnr;

        private DateTime _MeldeDatum;
        private string _MeldeUser;
        #endregion Felder

        #region KID

        public ubBoArtikel ArtikelItem
        {
            get { return _ArtikelItem; }
            set { _ArtikelItem = value; }
        }
        public string Bemerkung
        {
            get { return _Bemerkung; }
            set { _Bemerkung = value; }
        }
        public ubBoBetauf BetaufItem
        {
            get { return _BetaufItem; }
            set { _BetaufItem = value; }
        }

        public bool Erledigt
        {
            get { return _Erledigt; }
            set { _Erledigt = value; }
        }

        public DateTime ErstellDatum
        {
            get { return _ErstellDatum; }
            set { _ErstellDatum = value; }
        }

        public bool Gelesen
        {
            get { return _gelesen; }
            set { _gelesen = value; }
        }

        public int Lfdnr
        {
            get { return _lfdnr; }
            set { _lfdnr = value; }
        }

        public DateTime MeldeDatum
        {
            get { return _MeldeDatum; }
            set { _MeldeDatum = value; }
        }

        public string MeldeUser
        {
            get { return _MeldeUser; }
            set { _MeldeUser = value; }
        }
        #endregion KID
    }
}
