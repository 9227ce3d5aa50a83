/*
 * Builds a table of weekly capacity for work centers that are planned as a group, then moves an
 * operation week by week until that table says it fits. The constructor reads the cost centers,
 * calendars and operations in DataStoreManager once. For each selected work center ID and German
 * calendar week, it stores a pair of total and still-free capacity, with past weeks zeroed and the
 * current week cut down to what is still ahead. StartGruppenplanung schedules an operation with
 * TerminierungsManagerLeitstand and checks the week it lands in against the table. It then either
 * books the operation's demand into every week it spans or shifts it by a week and schedules it
 * again. The table belongs to the instance, so each call sees the bookings of all earlier calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Definitions;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
  public class AdvancedPlanningSystemGruppenplanungManager
  {
    /// <summary>
    /// Keyed by the work center object's ID, then by calendar week; Item1 is the week's total
    /// capacity and Item2 what is still free after bookings.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, Dictionary<CalendarWeek, Tuple<double, double>>>
      _DictGruppenAuslastung;

    /// <summary>
    /// Hands an operation's demand back to the free capacity of each week between its current
    /// StartTermin and EndeTermin, the reverse of the booking in StartGruppenplanung.
    /// </summary>
    private void RevertDictGruppenAuslastung(ubBoArbeitsgang xArbeitsgang)
    {
      // Every week from StartTermin to EndeTermin is refunded.
      foreach (var week in xArbeitsgang.StartTermin.EachWeek(xArbeitsgang.EndeTermin))
      {
        var start = week.FirstDateOfWeekISO8601();
        var endDate = week.FirstDateOfWeekISO8601();
        endDate = endDate.AddDays(6);
        endDate = endDate.AddHours(23.0);
        endDate = endDate.AddMinutes(59.0);
        // The end is the last second of the seventh day from the week's first date, for example
        // Monday 00:00 to Sunday 23:59:59, so the demand query covers the whole week.
        var end = endDate.AddSeconds(59.0);
        var kapazitaetsbedarf = xArbeitsgang.ArbeitsgangKapazitaetsbedarf(start, end);
        // A missing work center or week ends the whole method, so weeks after it keep their
        // reduced values.
        if (!_DictGruppenAuslastung.TryGetValue(xArbeitsgang.KoststItem.ID, out var dictGruppenKostst))
          return;
        if (!dictGruppenKostst.TryGetValue(week, out var GruppenKapazitaet))
          return;
        var freieKapazitaet = GruppenKapazitaet.Item2 + kapazitaetsbedarf;
        dictGruppenKostst[week] = new Tuple<double, double>(GruppenKapazitaet.Item1, freieKapazitaet);
      }
    }

    /// <summary>
    /// IDs of operations booked while planning backwards; a later failed backward search for the
    /// same operation uses this to refund its capacity.
    /// </summary>
    private List<Guid> reducedKapaBetriebsauftragList = new List<Guid>();

    public AdvancedPlanningSystemGruppenplanungManager()
    {
      var lck = new object();
      reducedKapaBetriebsauftragList = new List<Guid>();
      _DictGruppenAuslastung =
        new ConcurrentDictionary<Guid, Dictionary<CalendarWeek, Tuple<double, double>>>();
      // Only work centers flagged for group planning and not listed in KostenstellenIgnorieren get
      // a table.
      foreach (var gruppenKoststItem in DataStoreManager.KostenstellenList.FindAll(xF =>
        xF.Gruppenplanung && !SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.Contains(xF.KoststID)))
      {
        // Each calendar position adds Kapazitaet times a resource count times a utilisation share.
        // The count is the position's AnzahlRessourcen if above zero, else the work center's if
        // above zero, else 1. The share is MaximaleKapazitaetsauslastung/100 if above zero, else
        // 1. Example: 8 h, position count 0, center count 2, utilisation 90 gives 8 × 2 × 0.9 =
        // 14.4 h.
        var source = gruppenKoststItem.KalenderItem.KalenderPos.GroupBy<BOTerminierungKalenderPositionen,
          CalendarWeek>(kalenderposition =>
          DateTimeHelper.GetGermanCalendarWeek(kalenderposition.Beginn)).Select(g => new
        {
          ID = g.Key,
          SummeKapazitaet = g.Sum<BOTerminierungKalenderPositionen>(
            xKalenderposition => xKalenderposition.Kapazitaet *
                                                                                   (gruppenKoststItem
                                                                                            .AnzahlRessourcen > 0.0 ||
                                                                                    xKalenderposition
                                                                                      .AnzahlRessourcen >
                                                                                    0.0
                                                                                      ? (xKalenderposition
                                                                                           .AnzahlRessourcen > 0.0
                                                                                           ? xKalenderposition
                                                                                             .AnzahlRessourcen
                                                                                           : gruppenKoststItem
                                                                                             .AnzahlRessourcen)
                                                                                      : 1.0) *
                                                                                   (gruppenKoststItem
                                                                                      .MaximaleKapazitaetsauslastung >
                                                                                    0.0M
                                                                                      ? Convert.ToDouble(
                                                                                        gruppenKoststItem
                                                                                          .MaximaleKapazitaetsauslastung /
                                                                                        100M)
                                                                                      : 1.0))
        });
        // Both items start at the week's total; StartGruppenplanung reads Item2 == Item1 as a week
        // with nothing booked yet.
        var dictGruppenKostst = new Dictionary<CalendarWeek, Tuple<double, double>>();
        foreach (var week in source)
          dictGruppenKostst.Add(week.ID,
            new Tuple<double, double>(week.SummeKapazitaet, week.SummeKapazitaet));
        // Walks by index with ElementAt so entries can be overwritten during the walk.
        for (var index = 0; index < dictGruppenKostst.Count; ++index)
        {
          var keyValuePair = dictGruppenKostst.ElementAt(index);
          var weekDate = keyValuePair.Key.FirstDateOfWeekISO8601();
          // Only weeks whose first date is today or earlier are changed; weeks starting after
          // today keep their full capacity.
          if (!(weekDate.Date > DateTime.Now.Date))
          {
            if (keyValuePair.Key.Week == DateTimeHelper.GetGermanCalendarWeek(DateTime.Now).Week)
            {
              if (keyValuePair.Key.Year == DateTimeHelper.GetGermanCalendarWeek(DateTime.Now).Year)
              {
                // For the current week, the calendar total is reduced by the capacity of positions
                // in this week that have already begun.
                var restKapazitaet = keyValuePair.Value.Item1;
                foreach (var kalenderPo in gruppenKoststItem.KalenderItem.KalenderPos.FindAll(
                  xF =>
                    xF.Beginn >= DateTimeHelper.FirstDateOfWeekISO8601(
                      DateTimeHelper.GetGermanCalendarWeek(DateTime.Now)) && xF.Ende <=
                    DateTimeHelper.LastDateOfWeekISO8601(DateTimeHelper.GetGermanCalendarWeek(DateTime.Now))
                      .Date.AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0)))
                {
                  var capacityPerKalenderitem = kalenderPo.Kapazitaet;
                  if (!(kalenderPo.Beginn > DateTime.Now))
                  {
                    // A running position counts only the hours since its Beginn, for example 06:00
                    // to now at 10:30 gives 4.5 h. A finished one counts its full Kapazitaet, and
                    // one that begins later counts nothing.
                    if (kalenderPo.Beginn <= DateTime.Now && kalenderPo.Ende >= DateTime.Now)
                    {
                      var timeSpan = DateTime.Now - kalenderPo.Beginn;
                      capacityPerKalenderitem = timeSpan.TotalHours;
                    }

                    var anzahlRessourcen = 0.0;
                    if (kalenderPo.AnzahlRessourcen > 0.0)
                      anzahlRessourcen = kalenderPo.AnzahlRessourcen;
                    if (anzahlRessourcen == 0.0)
                      anzahlRessourcen = gruppenKoststItem.AnzahlRessourcen;
                    // This subtraction multiplies by the resource count only, chosen as position,
                    // then work center, then 1.
                    restKapazitaet -= capacityPerKalenderitem * (anzahlRessourcen > 0.0 ? anzahlRessourcen : 1.0);
                  }
                }

                // Both items take the remainder, for example 40 − 12 = 28 gives (28, 28), so the
                // current week counts as untouched at its reduced size.
                dictGruppenKostst[keyValuePair.Key] = new Tuple<double, double>(restKapazitaet, restKapazitaet);
                continue;
              }
            }

            // Weeks that lie wholly before the current one get no capacity.
            dictGruppenKostst[keyValuePair.Key] = new Tuple<double, double>(0.0, 0.0);
          }
        }

        // For a cost group representative, open operations on the group's other cost centers are
        // deducted from this center's free capacity in every week they span.
        if (gruppenKoststItem.IstKostengruppenStellvertreter)
          foreach (var kostst in DataStoreManager.KostenstellenList.FindAll(
            xKostst =>
              xKostst.KostgruItem.KostgruID == gruppenKoststItem.KostgruItem.KostgruID &&
              xKostst.KoststID != gruppenKoststItem.KoststID))
            foreach (var arbeitsgang in DataStoreManager.ArbeitsgangList.FindAll(
              xF =>
                xF.KoststItem.KoststID == kostst.KoststID &&
                xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
            foreach (var week in arbeitsgang.StartTermin.EachWeek(arbeitsgang.EndeTermin))
            {
              var start = week.FirstDateOfWeekISO8601();
              DateTime endDate = week.FirstDateOfWeekISO8601();
              endDate = endDate.AddDays(6.0);
              endDate = endDate.AddHours(23.0);
              endDate = endDate.AddMinutes(59.0);
              var end = endDate.AddSeconds(59.0);
              // Weeks outside the calendar-derived table are skipped.
              if (dictGruppenKostst.TryGetValue(week, out var GruppenKapazitaet))
              {
                var kapazitaetsbedarf = arbeitsgang.ArbeitsgangKapazitaetsbedarf(start, end);
                var freieKapazitaet = GruppenKapazitaet.Item2 - kapazitaetsbedarf;
                lock (lck)
                {
                  dictGruppenKostst[week] = new Tuple<double, double>(GruppenKapazitaet.Item1, freieKapazitaet);
                }
              }
            }

        // Own operations are deducted here only if istIstArbgang holds and they are not finished.
        foreach (var arbeitsgang in DataStoreManager.ArbeitsgangList.FindAll(
          xF =>
            xF.KoststItem.KoststID == gruppenKoststItem.KoststID && xF.istIstArbgang() &&
            xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
          foreach (var week in arbeitsgang.StartTermin.EachWeek(arbeitsgang.EndeTermin))
          {
            var start = week.FirstDateOfWeekISO8601();
            DateTime endDate = week.FirstDateOfWeekISO8601();
            endDate = endDate.AddDays(6.0);
            endDate = endDate.AddHours(23.0);
            endDate = endDate.AddMinutes(59.0);
            var end = endDate.AddSeconds(59.0);
            if (dictGruppenKostst.TryGetValue(week, out var GruppenKapazitaet))
            {
              var kapazitaetsbedarf = arbeitsgang.ArbeitsgangKapazitaetsbedarf(start, end);
              var freieKapazitaet = GruppenKapazitaet.Item2 - kapazitaetsbedarf;
              lock (lck)
              {
                dictGruppenKostst[week] = new Tuple<double, double>(GruppenKapazitaet.Item1, freieKapazitaet);
              }
            }
          }

        // TryAdd keeps the first table if two work centers share an ID.
        _DictGruppenAuslastung.TryAdd(gruppenKoststItem.ID, dictGruppenKostst);
      }
    }

    /// <summary>
    /// Returns true once the operation is booked, or as soon as it reaches a week missing from the
    /// table. Returns false if the work center has no table, if the start reaches now or earlier,
    /// or if the predecessor check stops the search. xRueckwaerts makes the end week decide and
    /// moves the operation earlier instead of later.
    /// </summary>
    public bool StartGruppenplanung(ubBoArbeitsgang xArbeitsgang,
      Dictionary<Guid, ubBoArbeitsgang> xDictTerminierteArbeitsgaenge = null, bool xRueckwaerts = false)
    {
      if (!_DictGruppenAuslastung.TryGetValue(xArbeitsgang.KoststItem.ID, out var dictGruppenKostst))
        return false;
      var betaufnr = xArbeitsgang.BetaufItem.Betaufnr;
      // The first scheduling is always forward from the current StartTermin, even in backward
      // mode, so the dates are fresh before the first check.
      new TerminierungsManagerLeitstand(xArbeitsgang)
        {
          TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
          AnschlussVariante = {Anschluss = false}
        }.StartTerminierung(false);
      while (true)
      {
        // The start week is checked in forward mode and the end week in backward mode.
        var week = xArbeitsgang.StartTermin.GetGermanCalendarWeek();
        if (xRueckwaerts)
          week = xArbeitsgang.EndeTermin.GetGermanCalendarWeek();
        var start = week.FirstDateOfWeekISO8601();
        DateTime endDate = week.FirstDateOfWeekISO8601();
        endDate = endDate.AddDays(6.0);
        endDate = endDate.AddHours(23.0);
        endDate = endDate.AddMinutes(59.0);
        var end = endDate.AddSeconds(59.0);
        // A week beyond the table ends the search as placed, with nothing booked.
        if (!dictGruppenKostst.TryGetValue(week, out var wochenKapazitaet))
          return true;
        var kapazitaetsbedarf = xArbeitsgang.ArbeitsgangKapazitaetsbedarf(start, end);
        // A week fits if its remaining free capacity, already scaled by the work center's maximum
        // utilisation percent in the table, covers this step's demand in that week, or if nothing
        // has been booked in it yet (Item2 still equals Item1). Example: with 36 h free, a demand
        // of 36 h fits and 37 h does not.
        if (wochenKapazitaet.Item2 >=
            kapazitaetsbedarf || wochenKapazitaet.Item2 == wochenKapazitaet.Item1)
        {
          // The release-priority step runs only when a dictionary of scheduled operations is
          // passed and both settings ask for it.
          if (xDictTerminierteArbeitsgaenge != null)
          {
            var priorisieren = SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren;
            if (priorisieren.HasValue)
            {
              if (priorisieren.Value &&
                  SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden)
              {
                // Released, unfinished operations on the same cost center that are already in the
                // passed dictionary, ordered by start.
                var list = DataStoreManager.ArbeitsgangList
                  .FindAll(xF => xF.Freigegeben &&
                                                               xF.Zustand !=
                                                               ubEnumArbgangZustand
                                                                 .FertigenBeendet &&
                                                               xF.KoststItem.KoststID ==
                                                               xArbeitsgang.KoststItem.KoststID &&
                                                               xDictTerminierteArbeitsgaenge.ContainsKey(xF.ID))
                  .OrderBy<ubBoArbeitsgang, DateTime>(
                    xF => xF.StartTermin).ToList();
                // The operation is moved only when the latest-starting of them ends at or after
                // this operation's start.
                if (list.Any() && list.Last().EndeTermin >= xArbeitsgang.StartTermin)
                {
                  // The new start is two minutes after that operation's StartTermin, for example
                  // 08:00 becomes 08:02, and forward scheduling then recomputes the end.
                  xArbeitsgang.StartTermin = list.Last().StartTermin.AddMinutes(2.0);
                  new TerminierungsManagerLeitstand(xArbeitsgang)
                    {
                      TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                      AnschlussVariante = {Anschluss = false}
                    }
                    .StartTerminierung(false);
                  // Week, range and demand are taken again for the moved operation; the fit is not
                  // tested again before the booking below.
                  week = (xRueckwaerts ? xArbeitsgang.EndeTermin : xArbeitsgang.StartTermin).GetGermanCalendarWeek();
                  start = week.FirstDateOfWeekISO8601();
                  end = start.AddDays(6.0).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0);
                  if (!dictGruppenKostst.TryGetValue(week, out wochenKapazitaet))
                    return true;
                  kapazitaetsbedarf = xArbeitsgang.ArbeitsgangKapazitaetsbedarf(start, end);
                }
              }
            }
          }

          // Example: 30 h free and 12 h demand leaves 18 h. An untouched week can go below zero,
          // since it accepts any demand.
          var restKapazitaet = wochenKapazitaet.Item2 - kapazitaetsbedarf;
          dictGruppenKostst[week] = new Tuple<double, double>(wochenKapazitaet.Item1, restKapazitaet);
          // Only backward bookings are remembered for a later refund.
          if (xRueckwaerts)
            reducedKapaBetriebsauftragList.Add(xArbeitsgang.ID);
          // The demand in every other week the operation spans is booked as well; weeks are
          // compared through their string form.
          foreach (var week1 in xArbeitsgang.StartTermin.EachWeek(xArbeitsgang.EndeTermin))
          {
            if (week1.ToString() != week.ToString())
            {
              var start1 = week1.FirstDateOfWeekISO8601();
              DateTime endDate1 = week1.FirstDateOfWeekISO8601();
              endDate1 = endDate1.AddDays(6.0);
              endDate1 = endDate1.AddHours(23.0);
              endDate1 = endDate1.AddMinutes(59.0);
              var end1 = endDate1.AddSeconds(59.0);
              var bedarfInWoche = xArbeitsgang.ArbeitsgangKapazitaetsbedarf(start1, end1);
              // A spanned week missing from the table returns true at once, leaving the later
              // weeks of the span unbooked.
              if (!dictGruppenKostst.TryGetValue(week1, out var GruppenKapazitaet))
                return true;
              var freieKapazitaet = GruppenKapazitaet.Item2 - bedarfInWoche;
              dictGruppenKostst[week1] = new Tuple<double, double>(GruppenKapazitaet.Item1, freieKapazitaet);
            }
          }

          return true;
        }

        // Forward mode moves the start to the first date of the next week, for example Thursday of
        // week 20 becomes Monday of week 21.
        if (!xRueckwaerts)
        {
          xArbeitsgang.StartTermin =
            xArbeitsgang.StartTermin.GetGermanCalendarWeek().FirstDateOfWeekISO8601().AddDays(7.0);
          new TerminierungsManagerLeitstand(xArbeitsgang)
            {
              TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
              AnschlussVariante = {Anschluss = false}
            }.StartTerminierung(false);
        }
        else
        {
          // Backward mode moves the end to the day before its week's first date, for example
          // Wednesday of week 20 becomes Sunday of week 19, and then schedules backwards.
          xArbeitsgang.EndeTermin = xArbeitsgang.EndeTermin.GetGermanCalendarWeek().FirstDateOfWeekISO8601().AddDays(-1.0);
          new TerminierungsManagerLeitstand(xArbeitsgang)
            {
              TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
              AnschlussVariante = {Anschluss = false}
            }.StartTerminierung(false);
        }

        // A start at or before now ends the search with false.
        if (xArbeitsgang.StartTermin <= DateTime.Now)
        {
          // A backward booking of this operation from an earlier call is refunded over the weeks
          // of its current dates, and its ID is dropped from the list.
          if (xRueckwaerts && reducedKapaBetriebsauftragList.Contains(xArbeitsgang.ID))
          {
            RevertDictGruppenAuslastung(xArbeitsgang);
            reducedKapaBetriebsauftragList.RemoveAll(xF => xF == xArbeitsgang.ID);
          }

          return false;
        }

        var priorisieren1 = SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren;
        if (priorisieren1.HasValue)
        {
          // The search stops when released operations are preferred, the predecessor step is
          // released, and this operation would end before that predecessor starts.
          if (priorisieren1.Value && xArbeitsgang.VorAfoItem != null && xArbeitsgang.VorAfoItem.Freigegeben &&
              xArbeitsgang.EndeTermin < xArbeitsgang.VorAfoItem.StartTermin)
            break;
        }
      }

      // The same refund as above runs before returning false after the loop.
      if (xRueckwaerts && reducedKapaBetriebsauftragList.Contains(xArbeitsgang.ID))
      {
        RevertDictGruppenAuslastung(xArbeitsgang);
        reducedKapaBetriebsauftragList.RemoveAll(xF => xF == xArbeitsgang.ID);
      }
      return false;
    }
  }
}
