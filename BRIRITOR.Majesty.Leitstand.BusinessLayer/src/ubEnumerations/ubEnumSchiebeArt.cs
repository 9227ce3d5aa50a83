/*
 * Seven shift modes with explicit values 0 to 6; NurDiesenArbeitsgang, value 0, is the default.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumSchiebeArt
    {
        NurDiesenArbeitsgang = 0,
        AlleAnderenArbeitsgaenge = 1,
        NurDieNachfolgenden = 2,
        NurDieVorherigen = 3,
        BeiLinksNachfuellenHalten = 4,
        EigNachfolgerVorgaengeraufglMaschine = 5,
        PassiveMitschieben = 6,
    }
}
