/*
 * Sets the scheduling direction: forward from a start date, or backward from an end date.
 */
namespace BRIRITOR.Majesty.Terminierung.Enums
{
  public enum ubEnumTerminierungsart
  {
    Vorwaerts,
    Rueckwaerts,
  }
}
