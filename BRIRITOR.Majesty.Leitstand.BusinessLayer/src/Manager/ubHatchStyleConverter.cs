using System;
using System.Drawing.Drawing2D;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// The settings store hatch styles by their System.Drawing.Drawing2D.HatchStyle name.
    /// </summary>
    public static class ubHatchStyleConverter
    {
        /// <summary>
        /// Case is ignored; an empty or unknown name gives the plain BackwardDiagonal hatch.
        /// </summary>
        public static HatchStyle GetHatchStyleByName(string xName)
        {
            HatchStyle xStyle;
            return Enum.TryParse(xName, true, out xStyle) && Enum.IsDefined(typeof(HatchStyle), xStyle)
                ? xStyle
                : HatchStyle.BackwardDiagonal;
        }
    }
}
