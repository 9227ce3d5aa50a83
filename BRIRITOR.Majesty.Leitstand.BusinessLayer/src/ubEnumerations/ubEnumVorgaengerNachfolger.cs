/*
 * Predecessor 0, successor 1, or the element itself (Eigener, 2).
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumVorgaengerNachfolger
    {
        Vorgaenger = 0,
        Nachfolger = 1,
        Eigener = 2
    }
}
