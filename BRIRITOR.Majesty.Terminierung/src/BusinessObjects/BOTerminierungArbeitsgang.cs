using System;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  /// <summary>
  /// One operation of a production order; StartTermin and EndeTermin are overwritten by scheduling.
  /// </summary>
  public class BOTerminierungArbeitsgang : BOBase
  {
    /// <summary>
    /// Anglfaktor
    /// </summary>
    public double Anglfaktor { get; set; }

    /// <summary>
    /// AnzRess
    /// </summary>
    public double Anzres { get; set; }

    /// <summary>
    /// Posnr
    /// </summary>
    public int Arbposnr { get; set; }

    public BOTerminierungBetriebsauftrag Betauf { get; set; }

    /// <summary>
    /// Einlegzeit
    /// </summary>
    public double Einlegzeit { get; set; }

    public DateTime End2datum { get; set; }

    /// <summary>
    /// Plan Endtermin
    /// </summary>
    public DateTime EndeTermin { get; set; }

    /// <summary>
    /// GutMenge
    /// </summary>
    public double Gutmenge { get; set; }

    /// <summary>
    /// Istruestzeit
    /// </summary>
    public double Ist_Ruestzeit { get; set; }

    /// <summary>
    /// Null makes scheduling raise an error and return false.
    /// </summary>
    public BOTerminierungKalender Kalender { get; set; }

    /// <summary>
    /// Kapfaktor
    /// </summary>
    public double Kapfaktor { get; set; }

    /// <summary>
    /// Lieferant
    /// </summary>
    public int Liefnr { get; set; }

    /// <summary>
    /// Haltezeit
    /// </summary>
    public TimeSpan Liegezeit { get; set; }

    /// <summary>
    /// himenge>
    /// </summary>
    public double Menge { get; set; }

    /// <summary>
    /// resmenge>
    /// </summary>
    public double Restmenge { get; set; }

    /// <summary>
    /// Rüstzeit
    /// </summary>
    public double Ruestzeit { get; set; }

    /// <summary>
    /// Anfangstermin
    /// </summary>
    public DateTime StartTermin { get; set; }

    /// <summary>
    /// StdProTag
    /// </summary>
    public double StdProTag { get; set; }

    /// <summary>
    /// Stueckzeit
    /// </summary>
    public double Stueckzeit { get; set; }

    /// <summary>
    /// StZeitChargen
    /// </summary>
    public bool StZeitChargen { get; set; }

    /// <summary>
    /// Stzeitpro
    /// </summary>
    public double Stzeitpro { get; set; }

    /// <summary>
    /// Wartezeit
    /// </summary>
    public TimeSpan Wartezeit { get; set; }

    /// <summary>
    /// Wbzeit
    /// </summary>
    public double Wbzeit { get; set; }

    /// <summary>
    /// ruheown
    /// </summary>
    public int Zustand { get; set; }
    public bool VorgabezeitenFix { get; set; }
  }
}
