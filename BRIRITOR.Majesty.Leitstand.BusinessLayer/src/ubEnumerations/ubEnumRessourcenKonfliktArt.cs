/*
 * Three resource conflict kinds numbered 1 to 3 with German texts; 0, the type's default, names no
 * member.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumRessourcenKonfliktArt
    {
        [Description("Überlappungskonflikt")]
        Ueberlappung = 1,

        [Description("Kapazitätskonflikt")]
        Kapazitaetskonflikt = 2,

        [Description("Fehlende Zuteilung")]
        ZuteilungFehlt = 3
    }
}
