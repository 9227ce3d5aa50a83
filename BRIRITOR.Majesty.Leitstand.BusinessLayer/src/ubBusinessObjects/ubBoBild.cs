/*
 * Serializable record pairing an integer BildNummer with a Bildpfad string. Both are plain get/set
 * properties over private fields with no validation, and an unset path reads null.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBild : ubBoBase
    {
        #region Public Properties

        public int BildNummer
        {
            get { return _BildNummer; }
            set { _BildNummer = value; }
        }

        public string Bildpfad
        {
            get { return _Bildpfad; }
            set { _Bildpfad = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private int _BildNummer;

        private string _Bildpfad;

        #endregion Private Fields
    }
}
