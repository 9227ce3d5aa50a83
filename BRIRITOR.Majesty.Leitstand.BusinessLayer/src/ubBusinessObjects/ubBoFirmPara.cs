/*
 * Holds one record keyed by the Schluessel string, with an int Wert1, a string Wert2 and a bool
 * Parameter, all in private backing fields. It is Serializable and does not derive from ubBoBase.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoFirmPara
    {
        #region Public Properties

        public bool Parameter
        {
            get { return _Parameter; }
            set { _Parameter = value; }
        }

        public string Schluessel
        {
            get { return _Schluessel; }
            set { _Schluessel = value; }
        }

        public int Wert1
        {
            get { return _Wert1; }
            set { _Wert1 = value; }
        }

        public string Wert2
        {
            get { return _Wert2; }
            set { _Wert2 = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private bool _Parameter;

        private string _Schluessel;

        private int _Wert1;

        private string _Wert2;

        #endregion Private Fields
    }
}
