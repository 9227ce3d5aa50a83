/*
 * Repair kinds with implicit values 0 to 4, each with a German text.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumRepart
    {
        /// <summary>
        /// The text is empty, so anything built from the description shows nothing for value 0.
        /// </summary>
        [Description("")]
        KeineReparatur,

        [Description("Reparatur")]
        Reparatur,

        [Description("Reklamation")]
        Reklamation,

        [Description("Rücksendung/GS")]
        RuecksendungGS,

        [Description("Interner Fehler")]
        InternerFehler
    }
}
