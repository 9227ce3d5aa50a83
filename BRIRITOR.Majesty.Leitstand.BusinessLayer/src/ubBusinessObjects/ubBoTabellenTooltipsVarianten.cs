/*
 * Maps a column name to the ubEnumTabellenTooltipVarianten value used for it; plain serializable
 * storage with no base class.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    using System;

    [Serializable]
    public class ubBoTabellenTooltipsVarianten
    {
        #region Properties

        /// <summary>
        /// Stored as given; no matching or case rule is applied here.
        /// </summary>
        public string Spalte
        {
            get { return _Spalte; }
            set { _Spalte = value; }
        }

        public ubEnumTabellenTooltipVarianten TooltipVariante
        {
            get { return _TooltipVariante; }
            set { _TooltipVariante = value; }
        }

        #endregion

        #region Local Fields

        private string _Spalte;
        private ubEnumTabellenTooltipVarianten _TooltipVariante;

        #endregion
    }
}
