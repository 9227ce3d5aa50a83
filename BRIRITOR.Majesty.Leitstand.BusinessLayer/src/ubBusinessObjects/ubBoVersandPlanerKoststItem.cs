/*
 * Holds a Kostst with a priority, a release flag and a net throughput time that is stored at full
 * precision but read rounded to two decimals, so 3.14159 reads as 3.14.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;

    #endregion

    public class ubBoVersandPlanerKoststItem:ubBoBase
    {
        #region Properties

        public ubBoKostst Kostst { get; set; }
        public int Prioritaet { get; set; }
        public double NettoDurchlaufzeit { get { return Math.Round(_NettoDurchlaufzeit, 2); } set { _NettoDurchlaufzeit = value; } }
        public bool Freigabe { get; set; }
        #endregion

        #region Local Fields

        private double _NettoDurchlaufzeit;

        #endregion
    }
}
