/*
 * Pairs a ubEnumSimulationsZusammenfassungsArten value with an integer priority; both are stored
 * as given without validation, so any int, negative included, is kept.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;
    using BusinessLayer.ubEnumerations;

    #endregion

    [Serializable]
    public class ubBoSimulationsZusammenfassungsPrioritaeten:ubBoBase
    {
        #region Properties

        /// <summary>
        /// Reads 0 until set.
        /// </summary>
        public int Prioritaet
        {
            get { return _Prioritaet; }
            set { _Prioritaet = value; }
        }

        public ubEnumSimulationsZusammenfassungsArten ZusammenfassungsArt
        {
            get { return _ZusammenfassungsArt; }
            set { _ZusammenfassungsArt = value; }
        }

        #endregion

        #region Local Fields

        private int _Prioritaet;
        private ubEnumSimulationsZusammenfassungsArten _ZusammenfassungsArt;

        #endregion
    }
}
