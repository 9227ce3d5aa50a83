/*
 * Serializable record of string fields: Kdnr, Name1, Kdkz1, PLZ, Ort, Strasse, Landkz, Suchbegriff
 * and Vertnr1. Only Kdnr carries the IdentifierAttribute from the utility layer.
 */
using System;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKdst : ubBoBase
    {
        [IdentifierAttribute]
        public string Kdnr { get; set; }

        public string Name1 { get; set; }

        public string Kdkz1 { get; set; }

        public string PLZ { get; set; }

        public string Ort { get; set; }

        public string Strasse { get; set; }

        public string Landkz { get; set; }

        public string Suchbegriff { get; set; }

        public string Vertnr1 { get; set; }
    }
}
