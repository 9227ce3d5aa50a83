/*
 * Extension helpers for decimal values. One swaps zero for one, and the others round to a given
 * number of decimal places in one of three ERundungsart modes. Each rounding mode scales the value
 * by a power of ten, rounds it to a whole number and scales it back.
 */
using System;
using BRIRITOR.Definitions.Enumerations.TypeExtension;

namespace BRIRITOR.Definitions.TypeExtension
{
    public static class DecimalExtensions
    {
        /// <summary>
        /// Only an exact zero becomes one. Every other value, negatives included, is returned
        /// unchanged.
        /// </summary>
        public static decimal OneIfZero(this decimal xDecimal)
        {
            if (xDecimal == decimal.Zero)
            {
                return decimal.One;
            }
            return xDecimal;
        }

        public static decimal Round(this decimal xInstance, ERundungsart xRundungsart, int xAnzahlNachkommastellen)
        {
            decimal vValue = default(decimal);
            decimal vReturn;

            // Any ERundungsart value other than the three handled cases throws.
            vValue = xRundungsart switch
            {
                ERundungsart.Kaufmaennisch => KaufmaennischRunden(xInstance, xAnzahlNachkommastellen),
                ERundungsart.Aufrunden => Aufrunden(xInstance, xAnzahlNachkommastellen),
                ERundungsart.Abrunden => Abrunden(xInstance, xAnzahlNachkommastellen),
                _ => throw new Exception("Ungültige Rundungsart"),
            };
            return vReturn = vValue;
        }

        private static decimal Abrunden(decimal xWert, int xAnzahlNachkommastellen)
        {
            int mult = (int)Math.Pow(10, xAnzahlNachkommastellen);
            // Floor moves toward negative infinity, so -1.234 at two places becomes -123.4, then
            // -124, then -1.24.
            return Math.Floor(xWert * mult) / mult;
        }

        private static decimal Aufrunden(decimal xWert, int xAnzahlNachkommastellen)
        {
            int mult = (int)Math.Pow(10, xAnzahlNachkommastellen);
            // Ceiling moves toward positive infinity, so 1.231 at two places becomes 123.1, then
            // 124, then 1.24.
            return Math.Ceiling(xWert * mult) / mult;
        }

        private static decimal KaufmaennischRunden(decimal xWert, int xAnzahlNachkommastellen)
        {
            int mult = (int)Math.Pow(10, xAnzahlNachkommastellen);
            decimal midValue = xWert * mult;
            // Adding half away from zero and then truncating with the long cast rounds halves away
            // from zero: 2.345 gives 234.5+0.5=235, which is 2.35, and -2.345 gives -235, which is
            // -2.35.
            decimal offset = midValue >= 0 ? 0.5m : -0.5m;
            long intedVal = (long)(midValue + offset);

            // Casting mult to decimal makes this a decimal division, so the fractional digits are
            // kept.
            return intedVal / (decimal) mult;
        }
    }
}
