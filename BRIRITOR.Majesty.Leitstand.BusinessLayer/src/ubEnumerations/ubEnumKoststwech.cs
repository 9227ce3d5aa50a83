using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// Allowed machine changes, from any machine down to fixed. Zero (Leer) is an empty ERP value,
    /// which the loaders treat as Alle.
    /// </summary>
    public enum ubEnumKoststwech
    {
        [Description("Keine Angabe")]
        Leer = 0,
        [Description("Alle Maschinen erlaubt")]
        Alle = 1,

        [Description("Nur innerhalb der Gruppe")]
        Gruppe = 2,

        [Description("Nur innerhalb der Maschine")]
        Fixiert = 3
    }
}
