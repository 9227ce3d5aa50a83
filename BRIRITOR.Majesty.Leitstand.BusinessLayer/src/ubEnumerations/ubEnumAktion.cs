/*
 * Two values, an action and its negation, valued 0 and 1, whose descriptions serve as labels.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// 100305: Statt HumanerResource Desc-Attribut
    /// </summary>
    public enum ubEnumAktion
    {
        [Description("Aktion 1")]
        Aktion1 = 0,
        [Description("~Aktion 1")]
        NotAktion1 = 1
    }

}
