/*
 * Two start-point modes, Absolut 0 and Relativ 1, each with a German text.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumGrafischerStartzeitpunktWert
    {
        [Description("Absolut")]
        Absolut = 0,

        [Description("Relativ")]
        Relativ = 1,
    }
}
