using System.Drawing;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Wandelt zwischen der serialisierbaren ubColor und System.Drawing.Color.
    /// </summary>
    public static class ubColorConverter
    {
        /// <summary>
        /// Kanäle außerhalb 0-255 werden auf den gültigen Bereich begrenzt; null ergibt Color.Empty.
        /// </summary>
        public static Color ubColorAsColor(this ubColor xColor)
        {
            if (xColor == null) return Color.Empty;
            int Kanal(int xWert) => xWert < 0 ? 0 : xWert > 255 ? 255 : xWert;
            return Color.FromArgb(Kanal(xColor.Alpha), Kanal(xColor.Red), Kanal(xColor.Green), Kanal(xColor.Blue));
        }

        public static ubColor ColorAsUbColor(this Color xColor) => new ubColor { Alpha = xColor.A, Red = xColor.R, Green = xColor.G, Blue = xColor.B };
    }
}
