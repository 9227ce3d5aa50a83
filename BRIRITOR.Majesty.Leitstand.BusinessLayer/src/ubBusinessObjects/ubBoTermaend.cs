/*
 * Holds one date change record: the old and new date, a separate Datum, old and new week texts and
 * a user string, all stored without validation.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;

    #endregion

    [Serializable]
    public class ubBoTermaend:ubBoBase
    {
        #region Properties

        /// <summary>
        /// An unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DatAlt
        {
            get { return _DatAlt; }
            set { _DatAlt = value; }
        }

        public DateTime DatNeu
        {
            get { return _DatNeu; }
            set { _DatNeu = value; }
        }

        public DateTime Datum
        {
            get { return _Datum; }
            set { _Datum = value; }
        }

        /// <summary>
        /// KWAlt and KWNeu are stored as given and are not derived from DatAlt or DatNeu, so
        /// nothing here keeps them consistent with the dates.
        /// </summary>
        public string KWAlt
        {
            get { return _KWAlt; }
            set { _KWAlt = value; }
        }

        public string KWNeu
        {
            get { return _KWNeu; }
            set { _KWNeu = value; }
        }

        public string NeuUser
        {
            get { return _NeuUser; }
            set { _NeuUser = value; }
        }

        #endregion

        #region Local Fields

        private DateTime _DatAlt;
        private DateTime _DatNeu;
        private DateTime _Datum;
        private string _KWAlt;
        private string _KWNeu;
        private string _NeuUser;

        #endregion
    }
}
