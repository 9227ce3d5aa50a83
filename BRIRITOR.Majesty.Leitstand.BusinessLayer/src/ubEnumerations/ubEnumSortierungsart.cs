/*
 * Sort order, where Keine (0) is the default and means no sorting.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumSortierungsart
    {
        Keine = 0,
        Aufsteigend = 1,
        Absteigend = 2,
    }
}
