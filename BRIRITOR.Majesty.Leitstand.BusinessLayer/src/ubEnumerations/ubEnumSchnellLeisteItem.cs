/*
 * Four quick-bar entries with explicit values 0 to 3.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumSchnellLeisteItem
    {
        Istanpassung = 0,
        Terminierung = 1,
        Menue = 2,
        Ausblenden = 3
    }
}
