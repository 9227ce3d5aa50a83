/*
 * Holds one shop-floor booking of an operation: its kind and process, duration, quantities, cost
 * centre and person. Its derived figures are rounded or per-divisor values. Divisor falls back to
 * 1 so those figures never divide by zero.
 */
using System;
using System.Globalization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoBDEItem : ubBoBase
    {
        private int _Divisor;

        public decimal Ausschuss { get; set; }

        public decimal AusschussKumuliert { get; set; }

        /// <summary>
        /// Uses the Divisor property, not the field, so a stored 0 divides by 1.
        /// </summary>
        public decimal AusschussKumuliertDivisor => AusschussKumuliert / Divisor;

        public decimal AusschussQuote
        {
            get
            {
                if (Ausschuss != decimal.Zero)
                {
                    // Scrap as a percentage of good plus scrap, rounded to three places: Ausschuss
                    // 5 and Gutmenge 95 give 5.000. With no scrap the result is 0 without
                    // dividing.
                    return Math.Round(Ausschuss / (Gutmenge + Ausschuss) * 100, 3);
                }

                return decimal.Zero;
            }
        }

        public ubEnumBDEArt BDEArt { get; set; }

        public TimeSpan BDEdauer { get; set; }

        public string BDEid { get; set; }

        public TimeSpan BDEruest { get; set; }

        public DateTime Datum { get; set; }

        public int Divisor
        {
            get
            {
                // A stored value of zero or below reads as 1; a stored 4 turns Gutmenge 20 into
                // GutmengeProDivisor 5.
                if (_Divisor > 0)
                {
                    return _Divisor;
                }

                return 1;
            }
            set => _Divisor = value;
        }

        public decimal Gutmenge { get; set; }

        public decimal GutmengeKumuliert { get; set; }

        public decimal GutmengeKumuliertDivisor => GutmengeKumuliert / Divisor;

        public decimal GutmengeProDivisor => Gutmenge / Divisor;

        public decimal GutmengeProMinute
        {
            get
            {
                if (BDEdauer.Ticks != 0)
                {
                    // TotalMinutes is a double, so it goes through an invariant-culture string
                    // into a decimal before dividing. Gutmenge 30 over 12 minutes gives 2.500. The
                    // Ticks check above keeps a zero duration from reaching the division.
                    return Math.Round(Gutmenge / decimal.Parse(BDEdauer.TotalMinutes.ToString(CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture)
                                     , 3);
                }

                return decimal.Zero;
            }
        }

        public ubBoKostst KoststItem { get; set; }

        public ubBoPersonal PersonalItem { get; set; }

        public string Stempelzeit { get; set; }

        public string Unterbrechungsgrund { get; set; }

        public ubEnumBDEVorgang Vorgang { get; set; }
    }
}
