/*
 * Holds an Arbgangnr with three description strings and uses the number as the object's text form.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;

    #endregion

    [Serializable]
    public class ubBoStammArbgang:ubBoBase
    {
        #region Methods

        /// <summary>
        /// Returns the raw Arbgangnr field, so an instance without a number yields null, and
        /// string.Format or concatenation then shows nothing for it; the Bezeichnung values never
        /// appear in this text.
        /// </summary>
        public override string ToString()
        {
            return _Arbgangnr;
        }

        #endregion

        #region Properties

        public string Arbgangnr
        {
            get { return _Arbgangnr; }
            set { _Arbgangnr = value; }
        }

        public string Bezeichnung1
        {
            get { return _Bezeichnung1; }
            set { _Bezeichnung1 = value; }
        }

        public string Bezeichnung2
        {
            get { return _Bezeichnung2; }
            set { _Bezeichnung2 = value; }
        }

        public string Bezeichnung3
        {
            get { return _Bezeichnung3; }
            set { _Bezeichnung3 = value; }
        }

        #endregion

        #region Local Fields

        private string _Arbgangnr;
        private string _Bezeichnung1;
        private string _Bezeichnung2;
        private string _Bezeichnung3;

        #endregion
    }
}
