/*
 * Defines two value sets: kinds of notice, each carrying a German text through
 * DescriptionAttribute, and graphic variants without any attribute text.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// Values are set explicitly from 0 to 7, so members can be reordered without changing their
    /// numbers.
    /// </summary>
    public enum ubEnumHinweisArt
    {
        [Description("Plausibilitätsverstoß")]
        Plausibilitaetsverstoss = 0,

        [Description("Ungültige Schiebeoperation")]
        UngueltigeSchiebeoperation = 1,

        [Description("Neue Warnungen")]
        NeueWarnungen = 2,

        [Description("Plausibilitätscheck")]
        Plausibilitaetscheck = 3,

        [Description("Herzlich Willkommen!")]
        StartUpInfo = 4,

        [Description("Update")]
        UpdateInfo = 5,

        [Description("Allgemeiner Hinweis")]
        AllgemeinerHinweis = 6,

        [Description("Neue Einstellungen")]
        NeueEinstellungen = 7
    }

    /// <summary>
    /// Values are implicit, DreierGrafik being 0 and BalkenSchichtplaner 7; inserting a member
    /// before the end shifts every later number.
    /// </summary>
    public enum ubEnumGrafikVariante
    {
        DreierGrafik,
        Balken,
        BalkenDurchlauf,
        BalkenGebirge,
        BalkenStruktur,
        BalkenGesamtansicht,
        BalkenRessource,
        BalkenSchichtplaner,
    }
}
