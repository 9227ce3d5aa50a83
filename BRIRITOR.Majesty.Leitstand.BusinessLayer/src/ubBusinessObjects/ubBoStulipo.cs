/*
 * Holds a position of an article (Posnr, Variante, two article references, quantities and
 * allowances) and derives EinsatzGewicht from the quantity, the allowances and a unit divisor.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;

    #endregion

    [Serializable]
    public class ubBoStulipo:ubBoBase
    {
        #region Properties

        public decimal Abstich
        {
            get { return _Abstich; }
            set { _Abstich = value; }
        }

        public ubBoArtikel ArtikelItem
        {
            get { return _ArtikelItem; }
            set { _ArtikelItem = value; }
        }

        /// <summary>
        /// Ausschuss and Reststueck are doubles read as percentages, unlike the decimal quantities.
        /// </summary>
        public double Ausschuss
        {
            get { return _Ausschuss; }
            set { _Ausschuss = value; }
        }

        public decimal Einheit
        {
            get { return _Einheit; }
            set { _Einheit = value; }
        }

        /// <summary>
        /// Computes (Menge + Abstich) / Einheit, raised by Ausschuss and Reststueck as percentages.
        /// Menge 10, Abstich 2, Einheit 4, Ausschuss 5, Reststueck 10 gives 3 × 1.05 × 1.1 = 3.465.
        /// The double factors pass through ToString and decimal.Parse in the current culture, and
        /// an Einheit of 0 throws DivideByZeroException.
        /// </summary>
        public decimal EinsatzGewicht
        {
            get
            {
                return (Menge + Abstich) / Einheit * decimal.Parse((1 + (Ausschuss * 0.01)).ToString()) * decimal.Parse((1 + (Reststueck * 0.01)).ToString());
            }
        }

        public decimal Menge
        {
            get { return _Menge; }
            set { _Menge = value; }
        }

        public int Posnr
        {
            get { return _Posnr; }
            set { _Posnr = value; }
        }

        public double Reststueck
        {
            get { return _Reststueck; }
            set { _Reststueck = value; }
        }

        public ubBoArtikel StuliItem
        {
            get { return _StuliItem; }
            set { _StuliItem = value; }
        }

        public string Variante
        {
            get { return _Variante; }
            set { _Variante = value; }
        }

        #endregion

        #region Local Fields

        private decimal _Abstich;
        private ubBoArtikel _ArtikelItem;
        private double _Ausschuss;
        private decimal _Einheit;
        private decimal _Menge;
        private int _Posnr;
        private double _Reststueck;
        private ubBoArtikel _StuliItem;
        private string _Variante;

        #endregion
    }
}
