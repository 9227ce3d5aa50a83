using System;
using System.Text.RegularExpressions;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class CompareManager
    {
        /// <summary>
        /// Vergleicht x mit dem Filterwert xY nach einem Operator der Filter- und Bedingungslisten.
        /// Bei "=" und "==" ist ein '*' im Filterwert ein Platzhalter, und der Filterwert muss den
        /// ganzen Text treffen. Ein unbekannter Operator ergibt false.
        /// </summary>
        public static bool Compare<T>(string xOp, T x, T xY) where T : IComparable
        {
            var lText = x?.ToString() ?? string.Empty;
            var lFilter = xY?.ToString() ?? string.Empty;
            switch (xOp)
            {
                case "==": return lFilter.IndexOf('*') > -1 ? Regex.IsMatch(lText, "^" + Regex.Escape(lFilter).Replace("\\*", ".*") + "$") : Vergleiche(x, xY) == 0;
                case "=": return lFilter.IndexOf('*') > -1 ? Regex.IsMatch(lText, "^" + Regex.Escape(lFilter).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase) : Vergleiche(x, xY) == 0;
                case "!=": return Vergleiche(x, xY) != 0;
                case ">": return Vergleiche(x, xY) > 0;
                case ">=": return Vergleiche(x, xY) >= 0;
                case "<": return Vergleiche(x, xY) < 0;
                case "<=": return Vergleiche(x, xY) <= 0;
                case "*Filterwert": return lText.EndsWith(lFilter, StringComparison.OrdinalIgnoreCase);
                case "Filterwert*": return lText.StartsWith(lFilter, StringComparison.OrdinalIgnoreCase);
                case "*Filterwert*": return lText.IndexOf(lFilter, StringComparison.OrdinalIgnoreCase) > -1;
                default: return false;
            }
        }

        private static int Vergleiche<T>(T x, T xY) where T : IComparable => x == null ? (xY == null ? 0 : -1) : x.CompareTo(xY);
    }
}
