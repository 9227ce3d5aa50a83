/*
 * Structure display as a flat list (0) or a tree (1).
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumStrukturdarstellung
    {
        Flach = 0,
        Baum = 1
    }
}
