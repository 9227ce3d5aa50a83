using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// Allowed machine changes, from any machine down to fixed. Numbering starts at one, so zero
    /// matches none of them.
    /// </summary>
    public enum ubEnumKoststwech
    {
        [Description("Alle Maschinen erlaubt")]
        Alle = 1,

        [Description("Nur innerhalb der Gruppe")]
        Gruppe = 2,

        [Description("Nur innerhalb der Maschine")]
        Fixiert = 3
    }
}
