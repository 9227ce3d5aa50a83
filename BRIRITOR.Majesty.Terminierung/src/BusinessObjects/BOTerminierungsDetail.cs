/*
 * Holds the result details of a scheduling run: gross and net lead time, setup and production
 * windows with their durations, lie and wait times, and two lists of time slices for setup and for
 * production. The two Formated properties render the lead times as German text. Both list getters
 * create their list on first read, so callers can add to them directly.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  public class BOTerminierungsDetail
  {
    /// <summary>
    /// Both fields may be null, and their getters replace null with a new empty list.
    /// </summary>
    private List<BOTerminierungsDetailListItem> _TerminierungsDetailListFertigen;
    private List<BOTerminierungsDetailListItem> _TerminierungsDetailListRuesten;

    /// <summary>
    /// Durchlaufzeit
    /// </summary>
    public TimeSpan Durchlaufzeit { get; set; }

    public string DurchlaufzeitFormated
    {
      get
      {
        // Each unit is printed only when it is above zero, and the trailing ", " leaves it ready
        // to join the next unit. Singular comes from the empty suffix when a value equals 1.
        // Milliseconds are ignored. For example, 1 day, 2 hours, 0 minutes and 5 seconds gives "1
        // Tag, " + "2 Stunden, " + "" + "5 Sekunden".
        var mFormated = string.Format("{0}{1}{2}{3}",
          Durchlaufzeit.Duration().Days > 0 ? string.Format("{0:0} Tag{1}, ", Durchlaufzeit.Days, Durchlaufzeit.Days == 1 ? string.Empty : "e") : string.Empty,
          Durchlaufzeit.Duration().Hours > 0 ? string.Format("{0:0} Stunde{1}, ", Durchlaufzeit.Hours, Durchlaufzeit.Hours == 1 ? string.Empty : "n") : string.Empty,
          Durchlaufzeit.Duration().Minutes > 0 ? string.Format("{0:0} Minute{1}, ", Durchlaufzeit.Minutes, Durchlaufzeit.Minutes == 1 ? string.Empty : "n") : string.Empty,
          Durchlaufzeit.Duration().Seconds > 0 ? string.Format("{0:0} Sekunde{1}", Durchlaufzeit.Seconds, Durchlaufzeit.Seconds == 1 ? string.Empty : "n") : string.Empty);

        // Seconds carry no separator, so a dangling ", " appears only when seconds are zero. For
        // example, exactly 3 hours gives "3 Stunden, " and is trimmed to "3 Stunden".
        if (mFormated.EndsWith(", "))
          mFormated = mFormated.Substring(0, mFormated.Length - 2);

        // All four units are zero, which also covers spans under one second.
        if (string.IsNullOrEmpty(mFormated))
          mFormated = "0 Sekunden";

        return mFormated;
      }
    }

    /// <summary>
    /// Durchlaufzeit
    /// </summary>
    public TimeSpan DurchlaufzeitNetto { get; set; }

    /// <summary>
    /// DurchlaufzeitNetto
    /// </summary>
    public string DurchlaufzeitNettoFormated
    {
      get
      {
        // Uses the same rules and trimming as DurchlaufzeitFormated, applied to
        // DurchlaufzeitNetto.
        var mFormated = string.Format("{0}{1}{2}{3}",
          DurchlaufzeitNetto.Duration().Days > 0 ? string.Format("{0:0} Tag{1}, ", DurchlaufzeitNetto.Days, DurchlaufzeitNetto.Days == 1 ? string.Empty : "e") : string.Empty,
          DurchlaufzeitNetto.Duration().Hours > 0 ? string.Format("{0:0} Stunde{1}, ", DurchlaufzeitNetto.Hours, DurchlaufzeitNetto.Hours == 1 ? string.Empty : "n") : string.Empty,
          DurchlaufzeitNetto.Duration().Minutes > 0 ? string.Format("{0:0} Minute{1}, ", DurchlaufzeitNetto.Minutes, DurchlaufzeitNetto.Minutes == 1 ? string.Empty : "n") : string.Empty,
          DurchlaufzeitNetto.Duration().Seconds > 0 ? string.Format("{0:0} Sekunde{1}", DurchlaufzeitNetto.Seconds, DurchlaufzeitNetto.Seconds == 1 ? string.Empty : "n") : string.Empty);

        if (mFormated.EndsWith(", "))
          mFormated = mFormated.Substring(0, mFormated.Length - 2);

        if (string.IsNullOrEmpty(mFormated))
          mFormated = "0 Sekunden";

        return mFormated;
      }
    }

    /// <summary>
    /// Endzeit Fertigung
    /// </summary>
    public DateTime FertigenEnde { get; set; }

    /// <summary>
    /// Startzeit Fertigung
    /// </summary>
    public DateTime FertigenStart { get; set; }

    /// <summary>
    /// Fertigungszeit
    /// </summary>
    public TimeSpan Fertigungszeit { get; set; }

    /// <summary>
    /// haltezeit
    /// </summary>
    public TimeSpan Liegezeit { get; set; }

    /// <summary>
    /// Endzeit Rüsten
    /// </summary>
    public DateTime RuestenEnde { get; set; }

    /// <summary>
    /// Startzeit Rüsten
    /// </summary>
    public DateTime RuestenStart { get; set; }

    /// <summary>
    /// Rüstzeit
    /// </summary>
    public TimeSpan Ruestzeit { get; set; }

    public List<BOTerminierungsDetailListItem> TerminierungsDetailListFertigen
    {
      get
      {
        // Because of this, the getter never returns null, even after null was assigned.
        if (_TerminierungsDetailListFertigen == null)
          _TerminierungsDetailListFertigen = new List<BOTerminierungsDetailListItem>();

        return _TerminierungsDetailListFertigen;
      }
      // Assigning null is allowed, and the next read replaces it with a new empty list.
      set { _TerminierungsDetailListFertigen = value; }
    }

    public List<BOTerminierungsDetailListItem> TerminierungsDetailListRuesten
    {
      get
      {
        // The same lazy creation as the production list.
        if (_TerminierungsDetailListRuesten == null)
          _TerminierungsDetailListRuesten = new List<BOTerminierungsDetailListItem>();

        return _TerminierungsDetailListRuesten;
      }
      set { _TerminierungsDetailListRuesten = value; }
    }

    /// <summary>
    /// Wartezeit
    /// </summary>
    public TimeSpan Wartezeit { get; set; }
  }
}
