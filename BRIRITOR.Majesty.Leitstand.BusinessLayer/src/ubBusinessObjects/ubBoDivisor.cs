// ReSharper disable once CheckNamespace

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Presents the quantities of one ubBoArbeitsgang divided by an adjustable Divisor. Nothing is
    /// copied, so each read reflects the Arbeitsgang's current values.
    /// </summary>
    public class ubBoDivisor
    {
        #region Private Fields

        private readonly ubBoArbeitsgang _RefArbeitsgang;

        private double _Divisor;

        #endregion Private Fields

        #region Public Constructors

        public ubBoDivisor(ubBoArbeitsgang xArbeitsgang)
        {
            _RefArbeitsgang = xArbeitsgang;
        }

        #endregion Public Constructors

        #region Public Properties

        public double Divisor
        {
            get
            {
                // Zero or negative values are replaced by 1 and stored. Divisor 0 therefore leaves
                // Menge unchanged, while Divisor 4 turns Menge 100 into 25.
                if (_Divisor <= 0)
                {
                    _Divisor = 1;
                }

                return _Divisor;
            }
            set { _Divisor = value; }
        }

        public double Menge
        {
            get { return _RefArbeitsgang.Menge / Divisor; }
        }

        public double Restmenge
        {
            get { return _RefArbeitsgang.Restmenge / Divisor; }
        }

        public double Gutmenge
        {
            get { return _RefArbeitsgang.Gutmenge / Divisor; }
        }

        public double Ausschuss
        {
            get { return _RefArbeitsgang.Ausschuss / Divisor; }
        }

        #endregion Public Properties
    }
}
