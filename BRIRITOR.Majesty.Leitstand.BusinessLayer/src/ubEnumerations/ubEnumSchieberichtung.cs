/*
 * Shift direction with explicit values, Links 0 and Rechts 1.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumSchieberichtung
    {
        Links=0,
        Rechts=1
    }
}
