/*
 * Two languages with explicit values, Deutsch 0 being the default value.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public  enum ubEnumLanguages
    {
        Deutsch = 0,
        English = 1
    }
}
