using System;
using System.Globalization;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.DataGridViewControls
{
    /// <summary>
    /// Formatiert TimeSpan-Zellen mit dem Spaltenformat. "H" steht für die Gesamtstunden mit zwei Nachkommastellen
    /// (z.B. 1 Tag 2:30 als 26,50); jedes andere Format geht an TimeSpan.ToString, ein ungültiges ergibt die
    /// Standarddarstellung.
    /// </summary>
    public class TimeSpanformatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type xFormatType) => xFormatType == typeof(ICustomFormatter) ? this : null;

        public string Format(string xFormat, object xArg, IFormatProvider xFormatProvider)
        {
            if (!(xArg is TimeSpan xSpanne))
                return xArg is IFormattable xF ? xF.ToString(xFormat, CultureInfo.CurrentCulture) : xArg?.ToString() ?? string.Empty;
            if (xFormat == "H")
                return xSpanne.TotalHours.ToString("N2", CultureInfo.CurrentCulture);
            try
            {
                return xSpanne.ToString(xFormat, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return xSpanne.ToString();
            }
        }
    }
}
