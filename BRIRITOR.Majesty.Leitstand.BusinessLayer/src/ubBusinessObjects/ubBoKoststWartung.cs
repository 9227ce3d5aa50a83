/*
 * Holds one maintenance entry for a ubBoKostst: its date, the StillstandBis time, and the
 * Bemerkung and Bemmem texts. The entry is keyed by its KoststItem reference.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKoststWartung : ubBoBase
    {
        private string _bemerkung;
        private string _bemmem;
        private DateTime _datum;
        private ubBoKostst _koststItem;
        private DateTime _stillstandBis;

        public string Bemerkung
        {
            get { return _bemerkung; }
            set { _bemerkung = value; }
        }

        public string Bemmem
        {
            get { return _bemmem; }
            set { _bemmem = value; }
        }

        public DateTime Datum
        {
            get { return _datum; }
            set { _datum = value; }
        }

        /// <summary>
        /// The related ubBoKostst record serves as this entry's identifier.
        /// </summary>
        [IdentifierAttribute]
        public ubBoKostst KoststItem
        {
            get { return _koststItem; }
            set { _koststItem = value; }
        }

        public DateTime StillstandBis
        {
            get { return _stillstandBis; }
            set { _stillstandBis = value; }
        }
    }
}
