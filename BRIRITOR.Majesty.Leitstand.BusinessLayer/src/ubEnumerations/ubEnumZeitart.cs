/*
 * Time units Tag to Jahr as 0 to 3; ubEnumFuncUserToolstrip uses 14 to 17 for the same names.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumZeitart
    {
        Tag = 0,
        Woche = 1,
        Monat = 2,
        Jahr = 3
    }
}
