/*
 * Declares six scopes over Kostengruppen and Kostenstellen, each with a German
 * DescriptionAttribute text.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// Values start at 1, so 0, the type's default, matches no member; AlleAHKostenstellen is 6.
    /// </summary>
    public enum ubEnumIstanpassungsVarianten
    {
        [Description("Alle Kostengruppen")]
        AlleKostengruppen = 1,

        [Description("Alle Kostenstellen")]
        AlleKostenstellen = 2,

        [Description("Alle aktiven Kostenstellen")]
        AlleAktivenKostenstellen = 3,

        [Description("Alle passiven Kostenstellen")]
        AllePassivenKostenstellen = 4,

        [Description("Alle passiven Kostenstellen ohne Außer-Haus")]
        AllePassivenKostenstellenOhneAH = 5,

        [Description("Alle Außer-Haus Kostenstellen")]
        AlleAHKostenstellen =6
    }
}
