/*
 * Serializable pair of a ubEnumMeldungsArt and a message expression string, held in plain
 * properties over backing fields with no logic.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoMeldungsCenterMeldung : ubBoBase
    {
        #region Felder

        private ubEnumMeldungsArt _MeldungsArt;
        private string _MeldungsAusdruck;

        #endregion Felder

        #region KID

        public ubEnumMeldungsArt MeldungsArt
        {
            get { return _MeldungsArt; }
            set { _MeldungsArt = value; }
        }
        public string MeldungsAusdruck
        {
            get { return _MeldungsAusdruck; }
            set { _MeldungsAusdruck = value; }
        }
        #endregion KID
    }
}
