using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Liefert die Kapazitätsfarben aus DataStoreManager.KapFarbList; jeder Eintrag gibt es als
    /// Hintergrund- und als Schriftfarbe (IsForeColor).
    /// </summary>
    public static class ZustandsUndAktionsFarbenManager
    {
        /// <summary>
        /// Die Farbe des Arbeitsgangzustands (KapfarbNummer = Zustandsnummer), null wenn keine geladen ist.
        /// </summary>
        public static ubBoKapfarb GetZustandsFarbe(ubEnumArbgangZustand xZustand, bool xForeColor = false) =>
            DataStoreManager.KapFarbList?.FirstOrDefault(xF => xF.KapfarbNummer == (int)xZustand && xF.IsForeColor == xForeColor);

        /// <summary>
        /// Die Farbe einer Aktion: der Farbeintrag, dessen Bezeichnung den Namen oder die Beschreibung der Aktion trägt.
        /// </summary>
        public static ubBoKapfarb GetAktionsFarbe(ubEnumAktion xAktion, bool xForeColor = false) =>
            DataStoreManager.KapFarbList?.FirstOrDefault(xF => xF.IsForeColor == xForeColor &&
                (string.Equals(xF.Bezeichnung, xAktion.ToString(), StringComparison.OrdinalIgnoreCase) ||
                 string.Equals(xF.Bezeichnung, xAktion.GetEnumDescription(), StringComparison.OrdinalIgnoreCase)));
    }
}
