/*
 * A message-only exception, raised when scheduling hits a faulty calendar.
 */
using System;

namespace BRIRITOR.Majesty.Terminierung
{
	public class KalenderFehlerException : Exception
  {
    public KalenderFehlerException(string xMessage) : base (xMessage)
    {
    }
  }
}
