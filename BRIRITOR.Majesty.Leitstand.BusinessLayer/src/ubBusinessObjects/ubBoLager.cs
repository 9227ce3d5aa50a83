/*
 * Serializable record of one stock entry for an article: quantities by stock category, location
 * and place, a covered flag and a drawing index. Two members read DataStoreManager on every
 * access: LagbestNichtVerdeckt divides its stored value by a unit conversion factor, and
 * ZeichindexItem looks up the matching drawing index entry in ZeichnungsstammList. ubBoLagerItem
 * groups these entries by Zeichindex to build its per-index stock text.
 */
using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoLager : ubBoBase
    {
        #region Felder

        private string _Artnr;
        private decimal _Bereitgest;
        private decimal _BestBest;
        private decimal _Geprueft;

        private decimal _Lagbest;
        private decimal _LagbestNichtVerdeckt;
        private string _Lagerort;
        private string _Lagerplatz;

        private decimal _Nacharbeit;
        private decimal _ProdBest;
        private decimal _QSBest;
        private decimal _ResBest;
        private decimal _Sperrbest;
        private bool _Verdeckt;

        private string _Zeichindex;

        #endregion Felder

        #region KID

        public string Artnr { get => _Artnr; set => _Artnr = value; }

        public decimal Bereitgest { get => _Bereitgest; set => _Bereitgest = value; }

        public decimal BestBest { get => _BestBest; set => _BestBest = value; }

        public decimal Geprueft { get => _Geprueft; set => _Geprueft = value; }

        public Guid IDZiel { get; set; }
        public decimal Lagbest { get => _Lagbest; set => _Lagbest = value; }


        /// <summary>
        /// The setter stores the raw value, but the getter divides it by the factor for Artnr, so
        /// writing 10 with a factor of 2 reads back 5. A factor of zero makes the read throw
        /// DivideByZeroException.
        /// </summary>
        public decimal LagbestNichtVerdeckt { get => _LagbestNichtVerdeckt / (Decimal)DataStoreManager.GetUmrechfaktAltMengeneinheit(Artnr); set => _LagbestNichtVerdeckt = value; }

        public string Lagerort { get => _Lagerort; set => _Lagerort = value; }
        public string Lagerplatz { get => _Lagerplatz; set => _Lagerplatz = value; }

        public decimal Nacharbeit { get => _Nacharbeit; set => _Nacharbeit = value; }

        public decimal ProdBest { get => _ProdBest; set => _ProdBest = value; }

        public decimal QSBest { get => _QSBest; set => _QSBest = value; }

        public decimal ResBest { get => _ResBest; set => _ResBest = value; }

        public decimal Sperrbest { get => _Sperrbest; set => _Sperrbest = value; }

        public bool Verdeckt { get => _Verdeckt; set => _Verdeckt = value; }

        public string Zeichindex { get => _Zeichindex; set => _Zeichindex = value; }

        #endregion KID       

        #region Eigenschaften

        public ubBoZeichindexItem ZeichindexItem
        {
            get
            {
                // Matches both Artnr and Zeichindex; when several entries match it returns the
                // last in list order, and with no match the property is null.
                var vZeichindexList = DataStoreManager.ZeichnungsstammList.FindAll(xF => xF.Artnr == Artnr && xF.ZeichungsIndex == Zeichindex);
                return vZeichindexList.Count > 0 ? vZeichindexList.Last() : null;
            }
        }
        #endregion Eigenschaften
    }
}
