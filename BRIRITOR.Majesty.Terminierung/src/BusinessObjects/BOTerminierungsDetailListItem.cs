/*
 * Holds one time slice from Start to Ende, tied to the calendar position it falls on.
 */
using System;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  public class BOTerminierungsDetailListItem
  {
    public DateTime Ende { get; set; }

    public BOTerminierungKalenderPositionen KalenderTag { get; set; }

    public DateTime Start { get; set; }
  }
}
