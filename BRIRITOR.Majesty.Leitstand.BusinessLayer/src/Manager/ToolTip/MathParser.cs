using System;
using System.Globalization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip
{
    /// <summary>
    /// Rechnet die #Math.Calc#-Formeln der Tooltips aus: Zahlen (Dezimalpunkt oder -komma),
    /// + - * / ^, Klammern, Vorzeichen und die Funktionen sqrt, abs, round, sin, cos, tan.
    /// Ein Fehler in der Formel wirft eine FormatException.
    /// </summary>
    public class MathParser
    {
        private string _Formel;
        private int _Pos;
        private bool _Bogenmass;

        /// <param name="xFormel">z.B. "(12,5 + 7.5) * 2"</param>
        /// <param name="xBogenmass">True: Winkel der Winkelfunktionen im Bogenmaß, sonst in Grad</param>
        public double Parse(string xFormel, bool xBogenmass)
        {
            // Spaces are removed first, so later steps never have to skip whitespace. Null becomes
            // an empty text, which then fails with "Zahl erwartet".
            _Formel = (xFormel ?? string.Empty).Replace(" ", string.Empty);
            _Pos = 0;
            _Bogenmass = xBogenmass;
            var lErgebnis = Summe();
            // Any text left after a complete sum throws, for example the ")" in "2)".
            if (_Pos < _Formel.Length) throw new FormatException($"Unerwartetes Zeichen '{_Formel[_Pos]}' in \"{xFormel}\"");
            return lErgebnis;
        }

        private bool Nimm(char xZeichen)
        {
            if (_Pos >= _Formel.Length || _Formel[_Pos] != xZeichen) return false;
            _Pos++;
            return true;
        }

        /// <summary>
        /// The loop makes + and - left-associative, so "8-3-2" gives 3, not 7.
        /// </summary>
        private double Summe()
        {
            var lWert = Produkt();
            while (true)
            {
                if (Nimm('+')) lWert += Produkt();
                else if (Nimm('-')) lWert -= Produkt();
                else return lWert;
            }
        }

        /// <summary>
        /// Division by zero throws nothing here. "1/0" gives positive infinity.
        /// </summary>
        private double Produkt()
        {
            var lWert = Potenz();
            while (true)
            {
                if (Nimm('*')) lWert *= Potenz();
                else if (Nimm('/')) lWert /= Potenz();
                else return lWert;
            }
        }

        /// <summary>
        /// The recursive call makes ^ right-associative, so "2^3^2" is 2^9 = 512.
        /// </summary>
        private double Potenz()
        {
            var lBasis = Faktor();
            return Nimm('^') ? Math.Pow(lBasis, Potenz()) : lBasis;
        }

        private double Faktor()
        {
            // A sign is read before the power is applied, so "-2^2" gives 4 and "2^-1" gives 0.5.
            if (Nimm('-')) return -Faktor();
            if (Nimm('+')) return Faktor();
            if (Nimm('('))
            {
                var lWert = Summe();
                if (!Nimm(')')) throw new FormatException("Fehlende schließende Klammer");
                return lWert;
            }

            var lStart = _Pos;
            if (_Pos < _Formel.Length && char.IsLetter(_Formel[_Pos]))
            {
                while (_Pos < _Formel.Length && char.IsLetter(_Formel[_Pos])) _Pos++;
                // Names are compared in lower case, so "SQRT(9)" gives 3.
                var lName = _Formel.Substring(lStart, _Pos - lStart).ToLowerInvariant();
                if (!Nimm('(')) throw new FormatException($"Unbekannter Ausdruck '{lName}'");
                var lArgument = Summe();
                if (!Nimm(')')) throw new FormatException("Fehlende schließende Klammer");
                // Only sin, cos and tan use the converted angle. In degree mode, 90 becomes π/2.
                var lWinkel = _Bogenmass ? lArgument : lArgument * Math.PI / 180;
                switch (lName)
                {
                    case "sqrt": return Math.Sqrt(lArgument);
                    case "abs": return Math.Abs(lArgument);
                    case "round": return Math.Round(lArgument);
                    case "sin": return Math.Sin(lWinkel);
                    case "cos": return Math.Cos(lWinkel);
                    case "tan": return Math.Tan(lWinkel);
                    default: throw new FormatException($"Unbekannte Funktion '{lName}'");
                }
            }

            while (_Pos < _Formel.Length && (char.IsDigit(_Formel[_Pos]) || _Formel[_Pos] == '.' || _Formel[_Pos] == ',')) _Pos++;
            if (_Pos == lStart) throw new FormatException($"Zahl erwartet an Stelle {_Pos + 1}");
            // A comma becomes a dot. A number with two separators, such as "1,2.5", throws a
            // FormatException.
            return double.Parse(_Formel.Substring(lStart, _Pos - lStart).Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
        }
    }
}
