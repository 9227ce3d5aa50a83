using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  /// <summary>
  /// Production order; DispoTage is the fallback buffer when scheduling yields no time span.
  /// </summary>
  public class BOTerminierungBetriebsauftrag : BOBase
  {
    /// <summary>
    /// Must not be null; StartTerminierung and the date helpers enumerate it directly.
    /// </summary>
    public List<BOTerminierungArbeitsgang> ArbgangList { get; set; }

    public double BetaufMenge { get; set; }

    public long Betaufnr { get; set; }

    /// <summary>
    /// Dispopuffer
    /// </summary>
    public int DispoTage { get; set; }

    /// <summary>
    /// Planderf. Ende
    /// </summary>
    public DateTime EndeTermin { get; set; }

    /// <summary>
    /// Restmenge
    /// </summary>
    public double Restmenge { get; set; }

    /// <summary>
    /// Planderf. Start
    /// </summary>
    public DateTime StartTermin { get; set; }
  }
}
