/*
 * Three material states numbered from 1, each with a German text; the default value 0 names none
 * of them.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumMaterialStand
    {
        [Description("Eigenfertigung")]
        Eigenfertigung = 1,

        [Description("Bestellt")]
        Bestellt = 2,

        [Description("Bereitgestellt")]
        Bereitgestellt = 3,
    }
}
