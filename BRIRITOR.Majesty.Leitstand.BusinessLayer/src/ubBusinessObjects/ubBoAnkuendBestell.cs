using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects {
    /// <summary>
    /// Supplier delivery announcement for one order line, with quantity, expected scrap and
    /// conversion factor.
    /// </summary>
    [Serializable]
    public class ubBoAnkuendBestell : ubBoBase {
        private int _Ankuendnr;
        private DateTime _AnkunftDatum;
        private ubBoArtikel _ArtikelItem;
        /// <summary>
        /// In order units like Menge; not subtracted from Menge here.
        /// </summary>
        private decimal _Ausschuss;
        private int _BestNr;
        private int _Bestposnr;
        private ubBoLiefst _LieferantItem;
        private decimal _Menge;
        private ubBoPersonal _PersonalItem;
        private decimal _Umrechfakt;

        /// <summary>
        /// Ankündigungsnummer von SAP
        /// </summary
        public int Ankuendnr {
            get { return _Ankuendnr; }
            set { _Ankuendnr = value; }
        }

        /// <summary>
        /// Ankunftstermin der Lieferung
        /// </summary
        public DateTime AnkunftDatum {
            get { return _AnkunftDatum; }
            set { _AnkunftDatum = value; }
        }

        /// <summary>
        /// MajestyArtikel-Objekt der Lagerbewegung
        /// </summary
        public ubBoArtikel ArtikelItem {
            get { return _ArtikelItem; }
            set { _ArtikelItem = value; }
        }

        /// <summary>
        /// Ausschuss
        /// Anzahl der Mengeneinheiten, die voraussichtlich unbrauchbar zurückgeliefert werden. 
        /// </summary>
        public decimal Ausschuss {
            get { return _Ausschuss; }
            set { _Ausschuss = value; }
        }

        /// <summary>
        /// Bestellnummer von SAP
        /// </summary
        public int Bestnr {
            get { return _BestNr; }
            set { _BestNr = value; }
        }

        /// <summary>
        /// Bestellposition von SAP
        /// </summary
        public int Bestposnr {
            get { return _Bestposnr; }
            set { _Bestposnr = value; }
        }

        /// <summary>
        /// MajestyLieferant-Objekt der Ankuendigung
        /// </summary
        public ubBoLiefst LieferantItem {
            get { return _LieferantItem; }
            set { _LieferantItem = value; }
        }

        /// <summary>
        /// Menge der Ankuendigung
        /// </summary
        public decimal Menge {
            get { return _Menge; }
            set { _Menge = value; }
        }

        /// <summary>
        /// MajestyPersonal-Objekt, das das Artikel bestellt hatte
        /// </summary
        public ubBoPersonal PersonalItem {
            get { return _PersonalItem; }
            set { _PersonalItem = value; }
        }

        /// <summary>
        /// Umrechnungsfaktor der Bestelleinheit in die Mengeneinheit des Artikels
        /// </summary
        public decimal Umrechfakt {
            // Zero counts as not set and yields 1, so multiplying a quantity by the factor never
            // gives zero; for example Menge 5 with an unset factor stays 5.
            get {
                if (_Umrechfakt == decimal.Zero) {
                    return decimal.One;
                }
                return _Umrechfakt;
            }
            set { _Umrechfakt = value; }
        }

    }
}
