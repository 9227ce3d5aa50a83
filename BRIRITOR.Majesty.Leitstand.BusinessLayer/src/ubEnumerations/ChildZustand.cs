/*
 * Tells whether a production order has child orders and, if it has, whether they are finished,
 * with display descriptions.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// 091024 Bedeutung: childs = Kind-BAs
    /// </summary>
    public enum ChildZustand
    {
        [Description("Keine Kinder-BA vorhanden")]
        keineChildsVorhanden = 0,
        [Description("Kinder-BA nicht fertig")]
        ChildsNichtFertig = 1,
        [Description("Kinder-BA fertig")]
        ChildsFertig = 2
    }
}
