namespace BRIRITOR.Majesty.UBEnum
{
  /// <summary>
  /// States of an operation on the scale of betapla.zustand (Terminiert 1, Ruesten 3, RuestenBeendet 10,
  /// Produzieren 13, FertigenBeendet 20); these fill the free values between them.
  /// </summary>
  public enum ubEnumAGZustand
  {
    NichtBeginnen = 2,
    Verschleppen = 4,
    Ueberprueft = 11,
    Angeliefert = 19,
  }
}
