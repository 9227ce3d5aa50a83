/*
 * Twelve tooltip variants with implicit values, each with a German DescriptionAttribute text.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// NormalerTooltip is 0, TooltipVariante1 and 2 are 1 and 2, and Bildtooltip n is n + 2, so
    /// Bildtooltip9 is 11; inserting a member shifts all later values.
    /// </summary>
    public enum ubEnumTooltipVariante
    {
        [Description("Normaler Tooltip")]
        NormalerTooltip,

        [Description("Tooltipvariante 1")]
        TooltipVariante1,

        [Description("Tooltipvariante 2")]
        TooltipVariante2,

        [Description("Bildtooltip 1")]
        Bildtooltip1,

        [Description("Bildtooltip 2")]
        Bildtooltip2,

        [Description("Bildtooltip 3")]
        Bildtooltip3,

        [Description("Bildtooltip 4")]
        Bildtooltip4,

        [Description("Bildtooltip 5")]
        Bildtooltip5,

        [Description("Bildtooltip 6")]
        Bildtooltip6,

        [Description("Bildtooltip 7")]
        Bildtooltip7,

        [Description("Bildtooltip 8")]
        Bildtooltip8,

        [Description("Bildtooltip 9")]
        Bildtooltip9,
    }
}
