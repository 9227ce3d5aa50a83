/*
 * Two toolstrip kinds, Normal 0 and Arbeitsgangliste 1, each with a German text.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumUserToolStripArt
    {
        [Description("Normal")]
        Normal = 0,

        [Description("Arbeitsgangliste")]
        Arbeitsgangliste = 1,
    }
}
