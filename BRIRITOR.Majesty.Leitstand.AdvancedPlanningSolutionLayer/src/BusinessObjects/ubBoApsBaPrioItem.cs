using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects
{
  /// <summary>
  /// Implementierung des Geschaeftsobjektes ubAPSBaPrio
  /// </summary>
  [Serializable]
  public class ubBoApsBaPrioItem : ubBoBase
  {
    private List<int> _ArbeitsgangPositionsnummernFilter;

    /// <summary>
    /// Flag für die Auswahl eines Threads über das UI
    /// </summary>
    public bool Auswahl { get; set; }

    /// <summary>
    /// eindeutige Bedingung
    /// </summary>
    public string Bedingung { get; set; }

    /// <summary>
    /// Not serialised; only Betaufnr survives XML round trips, so after loading this is null until
    /// set again and ToString then prints "-" instead of the order number.
    /// </summary>
    [XmlIgnore]
    public ubBoBetauf BetaufItem { get; set; }
    /// <summary>
    /// Long here, while the concurrent item stores order numbers as int, so comparisons between the
    /// two widen to long.
    /// </summary>
    public long Betaufnr { get; set; }
    public bool HasUserChangedBaPrio { get; set; }
    public bool HasUserChangedBaPrioProceed { get; set; }
    public bool HasUserReordered { get; set; }
    public bool HasUserReorderedProceed { get; set; }

    /// <summary>
    /// Flag zum Markieren von neu erstellten Items im UI-Dialog
    /// </summary>
    public bool IsNewItem { get; set; }

    public bool IstLueckenFueller { get; set; }

    public bool FruehesterBeginnVerwenden { get; set; }

    /// <summary>
    /// Arbeitsgangpositionsnummer des nächsten dependent AGs im Concurrent Modus.
    /// Wird für die Anzeige des Nachfolger-AGs einer Baugruppe verwendet
    /// </summary>
    public int NachfolgerConcurrentArbposnr { get; set; }

    /// <summary>
    /// Betaufraggnummer des nächsten dependent AGs im Concurrent Modus.
    /// Wird für die Anzeige des Nachfolger-AGs einer Baugruppe verwendet
    /// </summary>
    public int NachfolgerConcurrentBetaufnr { get; set; }

    /// <summary>
    /// Priorität des Fadens.
    /// Beschreibt die Reihenfolge Frage, welcher Faden darf starten.
    /// Kann nachträglich umsortiert werden.
    /// </summary>
    public int Prioritaet { get; set; }

    public List<int> ArbeitsgangPositionsnummernFilter
    {
      // Created lazily on first read, so callers never get null here, even after the setter was
      // given null or after deserialisation left the field empty.
      get { return _ArbeitsgangPositionsnummernFilter ?? (_ArbeitsgangPositionsnummernFilter = new List<int>()); }
      set { _ArbeitsgangPositionsnummernFilter = value; }
    }

    public ubEnumApsRegel Regel { get; set; }

    /// <summary>
    /// Termin des Betriebsauftrags
    /// </summary>
    [Description("Referenztermin des Betriebsauftrags")]
    public DateTime Termin { get; set; }

    /// <summary>
    /// Merkmal drüber informiert, ob sich der Termin des Betriebsauftrags im Vergleich zum Import verändert hat
    /// </summary>
    public bool TerminManuellVeraendert { get; set; }

    /// <summary>
    /// Manuell gesetzter frühester Start des Betriebsauftrags
    /// </summary>
    [Description("Manuell gesetzter frühester Start des Betriebsauftrags")]
    public DateTime FruehesterStart { get; set; }

    public override string ToString()
    {
      // The order number comes from BetaufItem, not from the Betaufnr property, so the two may
      // differ in output.
      if (BetaufItem != null) return $"{BetaufItem.Betaufnr} | {Bedingung} | {Regel} | {Termin.ToString()}";
      else return $"- | {Bedingung} | {Regel} | {Termin.ToString()}";
    }
  }
}
