/*
 * Chooses whether a Kostenstelle is shown by number (0) or by name (1).
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumKostenstellenTextAnzeige
    {
        Kostenstellennummer = 0,
        Kostenstellenbezeichnung = 1
    }
}
