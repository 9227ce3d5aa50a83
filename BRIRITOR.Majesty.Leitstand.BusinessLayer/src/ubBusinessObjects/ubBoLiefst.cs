/*
 * Serializable supplier record holding a number, a search term and address fields, each a plain
 * property over a backing field. Only Liefnr carries IdentifierAttribute, and the PLZ property
 * reads and writes the _Plz field.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoLiefst : ubBoBase
    {
        #region Felder

        private string _Landkz;
        private string _Liefnr;
        private string _Ort;
        private string _Plz;
        private string _Strasse;
        private string _Suchbegriff;

        #endregion Felder

        #region KID

        public string Landkz { get => _Landkz; set => _Landkz = value; }
        [IdentifierAttribute]
        public string Liefnr { get => _Liefnr; set => _Liefnr = value; }
        public string Ort { get => _Ort; set => _Ort = value; }
        public string PLZ { get => _Plz; set => _Plz = value; }
        public string Strasse { get => _Strasse; set => _Strasse = value; }
        public string Suchbegriff { get => _Suchbegriff; set => _Suchbegriff = value; }

        #endregion KID
    }
}
