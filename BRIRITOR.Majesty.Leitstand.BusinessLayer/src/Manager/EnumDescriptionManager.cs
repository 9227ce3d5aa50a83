using System;
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class EnumDescriptionManager
    {
        /// <summary>
        /// Der Text des Description-Attributs eines Enum-Werts, ohne Attribut (oder für einen
        /// Wert ohne eigenen Member) der Name des Werts.
        /// </summary>
        public static string GetEnumDescription(this Enum xWert)
        {
            if (xWert == null) return string.Empty;
            if (EnumDescriptionHelper.TryGetDescription(xWert, out var xEigene)) return xEigene;
            var lFeld = xWert.GetType().GetField(xWert.ToString());
            var lAttribut = lFeld == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(lFeld, typeof(DescriptionAttribute));
            return lAttribut?.Description ?? xWert.ToString();
        }
    }
}
