/*
 * Two resource states with explicit values, Standard 0 being the type's default.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumRessourcenStatus
    {
        Standard = 0,
        Verschoben = 1,
    }
}
