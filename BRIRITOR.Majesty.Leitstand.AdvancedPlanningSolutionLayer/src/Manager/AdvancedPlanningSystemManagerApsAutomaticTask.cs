/*
 * Runs an automatic APS pass over the production orders held by DataStoreManager, driving the
 * shared AdvancedPlanningSystemCore. StartNewBaAps filters the orders that may be processed and
 * ranks them into one list by the configured priority rules. It can then schedule prioritised
 * released operations and orders first, before scheduling every remaining order backward or
 * forward and handing orders with child orders to StrukturTerminieren. A final pass moves the
 * operations in front of each order's first active operation as close to it as they can go. The
 * core's dictionaries of scheduled orders and operations are the state shared by these steps, and
 * retries call ReleaseBaFromDictTerminierteArbeitsgaenge before an order is scheduled again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
    /// <summary>
    /// Wraps one AdvancedPlanningSystemCore and runs a complete automatic scheduling pass on it;
    /// the core holds all results.
    /// </summary>
    public class AdvancedPlanningSystemManagerApsAutomaticTask
    {
        /// <summary>
        /// Shared planning core; every scheduling call and the dictionaries of already scheduled
        /// orders and operations go through it.
        /// </summary>
        private readonly AdvancedPlanningSystemCore _ApsCore;

        /// <summary>
        /// Verwaltung der Aps-Automatiklauf
        /// </summary>
        /// <param name="xApsCore">Aps-Datenmodell</param>
        public AdvancedPlanningSystemManagerApsAutomaticTask(AdvancedPlanningSystemCore xApsCore)
        {
            _ApsCore = xApsCore;
            // Creating an instance switches the core into full-automatic mode; nothing in this
            // class resets the flag.
            _ApsCore.ApsFullAutomaticTask = true;
        }


        /// <summary>
        /// Startet einen neuen APS-Lauf für die Betriebsaufträge
        /// </summary>
        /// <param name="xCancellationToken"></param>
        public void StartNewBaAps(CancellationToken xCancellationToken, IProgress<Tuple<double, ubBoBetauf, BackgroundWorker, string>> xApsProgress = null, BackgroundWorker xRefBackgroundWorker = null, bool xPoolplanungsApsModus = false)
        {
            // Counts only orders scheduled on their own in the main loop; assemblies and skipped
            // orders do not advance it.
            var mAnzahlAufrufeUpdateProgressBar = 0;
            // Betaufnr values scheduled during the prioritisation phase; the main loop skips these
            // so they are not planned twice.
            var tempTerminierteBetriebsauftraege = new List<long>();
            // Group-planning state in the core is released before any list is built, so each pass
            // starts from it afresh.
            _ApsCore.ReleaseApsGruppenPlanung();
            var apsListe = new List<ubBoBetauf>();
            // Nur prozessierbare Aufträge beachten...
            var prozessierbareAuftraege = DataStoreManager.BetaufList.FindAll(xF => ((xF.Hautpaufnr == 0 || !DataStoreManager.BetaufList.Exists(xYf => xYf.Betaufnr == xF.Hautpaufnr) || (xF.Parentauf > 0 && !DataStoreManager.BetaufList.Exists(xzF => xzF.Betaufnr == xF.Parentauf)))
                                                                  && !DataStoreManager.BetaufKoList.Exists(zF => zF.Betaufnr == xF.Betaufnr && DataStoreManager.BetaufList.Exists(af => af.Betaufnr == zF.Betaufnrko))) || xF.ArbgangListe.Exists(xXF => xXF.Zustand != ubEnumArbgangZustand.Produzieren && xXF.Freigegeben));
            // The filter above keeps an order when it is a top order (Hautpaufnr 0, or its
            // Hautpaufnr or a positive Parentauf not found in BetaufList) and no BetaufKoList
            // entry links it to an order still in BetaufList. It also keeps any order with a
            // released operation not in state Produzieren, regardless of both. Pool mode then
            // drops every order having a non-Produzieren operation whose KoststItem is set and is
            // neither Gruppenplanung nor Passiv.
            if (xPoolplanungsApsModus)
            {
                prozessierbareAuftraege = prozessierbareAuftraege.FindAll(xF => !xF.ArbgangListe.Exists(yF => yF.Zustand != ubEnumArbgangZustand.Produzieren && yF.KoststItem != null && !yF.KoststItem.Gruppenplanung && !yF.KoststItem.Passiv));
            }
            // Rules run by ascending Prioritaet. The Contains check inside each FindAll lets an
            // order join only once, at the place of the first rule that matches it. Orders no rule
            // matches never reach the main loop.
            foreach (var item in SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.OrderBy(xF => xF.Prioritaet))
            {
                if (item.Regel == ubEnumApsRegel.BAPrioZone)
                {
                    // Only Priozone 1 to 9998 counts here; 0 and 9999 are left for later rules,
                    // and 9999 is what later enables backward scheduling.
                    apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => xF.Priozone > 0 && xF.Priozone < 9999 && !apsListe.Contains(xF)).OrderBy(xF => xF.Priozone));
                }
                else
                {
                    // In mixed mode every rule except BAPrioZone first appends orders with a set
                    // ApsPrioTermin and then still falls into the switch below. KundenLiefetermin
                    // and BAWunschtermin therefore reach the default case there and append all
                    // remaining orders by Anlagedatum.
                    if (SettingsHelper.ExtSetting.ApsSettings.BaWunschterminKdLieferterminMixedZone)  // Mixed-Zone
                    {
                        apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => xF.ApsPrioTermin > DateTime.MinValue && !apsListe.Contains(xF)).OrderBy(xF => xF.ApsPrioTermin));
                    }
                    else
                    {
                        if (item.Regel == ubEnumApsRegel.KundenLiefetermin)
                        {
                            // Dates in the years 2099 or 9999 are treated like an unset date, so
                            // such orders stay available to later rules; continue skips the
                            // switch.
                            apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => xF.FruehsterKundenkommissionsTerminOhneRahmen > DateTime.MinValue && !xF.FruehsterKundenkommissionsTerminOhneRahmen.Year.In(new[] { 2099, 9999 }) && !apsListe.Contains(xF)).OrderBy(xF => xF.FruehsterKundenkommissionsTerminOhneRahmen));
                            continue;
                        }
                        if (item.Regel == ubEnumApsRegel.BAWunschtermin)
                        {
                            apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => xF.Wunschtermin > DateTime.MinValue && !xF.Wunschtermin.Year.In(new[] { 2099, 9999 }) && !apsListe.Contains(xF)).OrderBy(xF => xF.Wunschtermin));
                            continue;
                        }
                    }
                    // Reached for every non-BAPrioZone rule in mixed mode, and otherwise only for
                    // rules other than the two date rules above.
                    switch (item.Regel)
                    {
                        case ubEnumApsRegel.RahmenKundenLiefertermin:
                            apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => xF.FruehsterKundenkommissionsTerminNurRahmen > DateTime.MinValue && !xF.FruehsterKundenkommissionsTerminNurRahmen.Year.In(new[] { 2099, 9999 }) && !apsListe.Contains(xF)).OrderBy(xF => xF.FruehsterKundenkommissionsTerminNurRahmen));
                            break;
                        case ubEnumApsRegel.BAUmgebucht:
                            apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => xF.Status_LG && !apsListe.Contains(xF)).OrderBy(xF => xF.Anlagedatum));
                            break;
                        default:
                            // Any rule not named above appends every order not yet listed, so
                            // rules after it add nothing.
                            apsListe.AddRange(prozessierbareAuftraege.FindAll(xF => !apsListe.Contains(xF)).OrderBy(xF => xF.Anlagedatum));
                            break;
                    }
                }
            }
            // Arbeitsgänge und Betriebsaufträge priorisieren
            if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.HasValue)
            {
                // The order-level setting below is only consulted when this operation-level
                // setting is true.
                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value)
                {
                    // Released, non-Ist operations with Prioritaet above 0 are processed by
                    // ascending priority. Within one priority they go by order number, then
                    // Arbposnr, and each operation is forward scheduled on its own.
                    foreach (var xPrioritaet in DataStoreManager.ArbeitsgangList.FindAll(xF => !xF.istIstArbgang() && xF.Freigegeben && xF.Prioritaet > 0).OrderBy(xF => xF.Prioritaet).GroupBy(xF => xF.Prioritaet).ToList())
                    {
                        foreach (var xItem in DataStoreManager.ArbeitsgangList.FindAll(xF => !xF.istIstArbgang() && xF.Freigegeben && xF.Prioritaet == xPrioritaet.Key).OrderBy(xF => xF.BetaufItem.Betaufnr).ThenBy(xF => xF.Arbposnr))
                        {
                            var apsPrioItem = new ubBoApsBaPrioItem
                            {
                                BetaufItem = xItem.BetaufItem,
                                Betaufnr = xItem.BetaufItem.Betaufnr,
                                Auswahl = true,
                                IsNewItem = false,
                            };
                            // The position filter limits forward scheduling to this single
                            // operation; it is cleared once the call returns.
                            apsPrioItem.ArbeitsgangPositionsnummernFilter.Add(xItem.Arbposnr);
                            _ApsCore.Vorwaertsterminierung(apsPrioItem, true, default, default);
                            apsPrioItem.ArbeitsgangPositionsnummernFilter.Clear();
                        }
                    }
                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneBetriebsauftraegePriorisieren.HasValue)
                    {
                        if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneBetriebsauftraegePriorisieren.Value)
                        {
                            // Only orders in apsListe with a released open operation are taken.
                            // They are sorted by the smallest Prioritaet among all their
                            // operations, including unreleased ones, and Exists guarantees Min has
                            // at least one element.
                            foreach (var xBa in apsListe.FindAll(xF => xF.ArbgangListe.Exists(xYf => xYf.Freigegeben && xYf.Zustand != ubEnumArbgangZustand.Produzieren)).OrderBy(xF => xF.ArbgangListe.Min(xYf => xYf.Prioritaet)))
                            {
                                if (xBa.StrukturItemConnected.ChildrenBetaufs.Any())  // Ist Baugruppe...
                                {
                                    // Assemblies are scheduled forward only, and every order of
                                    // the structure is recorded so that the main loop skips all of
                                    // them.
                                    StrukturTerminieren(xBa, true);
                                    foreach (var xItem in xBa.StrukturItemConnected.StufenBetriebsauftragListe)
                                    {
                                        tempTerminierteBetriebsauftraege.Add(xItem.Item2.Betaufnr);
                                    }
                                }
                                else
                                {
                                    var apsPrioItem = new ubBoApsBaPrioItem
                                    {
                                        BetaufItem = xBa,
                                        Betaufnr = xBa.Betaufnr,
                                        Auswahl = true,
                                        IsNewItem = false,
                                    };
                                    _ApsCore.Vorwaertsterminierung(apsPrioItem, true, default, default);
                                    tempTerminierteBetriebsauftraege.Add(xBa.Betaufnr);
                                }
                            }
                        }
                    }
                }
            }
            foreach (var item in apsListe)
            {
                // Cancellation returns at once: orders already scheduled keep their dates and the
                // final pass below is not run.
                if (xCancellationToken.IsCancellationRequested == true)
                {
                    return;
                }
                if (!tempTerminierteBetriebsauftraege.Contains(item.Betaufnr))
                {
                    // Percentage of apsListe done, from the counter. With 3 of 8 it is 37.5, which
                    // Math.Round takes to 38 (nearest even). Because assemblies are not counted,
                    // the value can stay below 100.
                    xApsProgress?.Report(new Tuple<double, ubBoBetauf, BackgroundWorker, string>(Math.Round((double)(100 * mAnzahlAufrufeUpdateProgressBar) / apsListe.Count), item, xRefBackgroundWorker, "APS-Lauf wird durchgeführt..."));
                    if (item.StrukturItemConnected.ChildrenBetaufs.Any())  // Ist Baugruppe...
                    {
                        StrukturTerminieren(item, SettingsHelper.ExtSetting.ApsSettings.ImmerFruehstMoeglichenStartterminNutzen);
                    }
                    else
                    {
                        var apsPrioItem = new ubBoApsBaPrioItem
                        {
                            BetaufItem = item,
                            Betaufnr = item.Betaufnr,
                            Auswahl = true,
                            IsNewItem = false,
                        };
                        var mTerminierungErfolgreich = false;
                        // A target end already in the past skips the backward attempt; the order
                        // then falls through to forward scheduling.
                        if (item.BetriebsauftragApsSollEndeTermin < DateTime.Now)
                        {
                            // Vorwärtsterminieren
                        }
                        else
                        {
                            // Only orders with Priozone 9999 are scheduled backward, and only
                            // while the setting to always use the earliest start is off.
                            if (item.Priozone == 9999 && !SettingsHelper.ExtSetting.ApsSettings.ImmerFruehstMoeglichenStartterminNutzen)
                            {
                                // Rückwärtsterminieren - simple
                                mTerminierungErfolgreich = _ApsCore.Rueckwaertsterminierung(apsPrioItem, item, false);
                            }
                        }
                        // A second attempt also follows a successful backward run whose target end
                        // still lies before the order's EndeDat.
                        if (mTerminierungErfolgreich == false || item.BetriebsauftragApsSollEndeTermin < item.EndeDat)
                        {
                            if (item.Priozone == 9999 && !SettingsHelper.ExtSetting.ApsSettings.ImmerFruehstMoeglichenStartterminNutzen)
                            {
                                // Rückwärtsterminieren - zweiter Versuch
                                _ApsCore.ReleaseBaFromDictTerminierteArbeitsgaenge(item);
                                // The retry clears the earliest start and passes true, after the
                                // order's operations were released from the core.
                                apsPrioItem.FruehesterStart = DateTime.MinValue;
                                mTerminierungErfolgreich = _ApsCore.Rueckwaertsterminierung(apsPrioItem, item, true);
                            }
                        }
                        // Fallback for every order with no successful backward run: release its
                        // operations, then schedule forward.
                        if (mTerminierungErfolgreich == false)  // Vorwärtsterminieren
                        {
                            _ApsCore.ReleaseBaFromDictTerminierteArbeitsgaenge(item);
                            _ApsCore.Vorwaertsterminierung(apsPrioItem, true, default, default);
                        }
                        mAnzahlAufrufeUpdateProgressBar += 1;
                    }
                }
            }
            // Runs over every order in BetaufList, including those that were not in apsListe.
            foreach (var item in DataStoreManager.BetaufList)
            {
                if (item.ArbgangListe.Any())
                {
                    // Anchor is the first operation, in list order, not in Produzieren whose
                    // KoststItem looks for free gaps or is group-planned, or that is an Ist
                    // operation.
                    var firstAktivArbeitsgang = item.ArbgangListe.FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.Produzieren && (xF.KoststItem.FreieLueckenSuchen || xF.KoststItem.Gruppenplanung || xF.istIstArbgang()));
                    if (!item.StrukturItemConnected.ChildrenBetaufs.Any() && firstAktivArbeitsgang != null)
                    {
                        var aktuellerStart = firstAktivArbeitsgang.StartTermin;
                        // Example: anchor start 10:00 with Wartezeit 1 h gives a target end of
                        // 9:00 for the operation before it.
                        var targetEnde = aktuellerStart.AddTicks((firstAktivArbeitsgang.Wartezeit.Ticks) * -1);
                        // Earlier positions are walked from the anchor backward, so each operation
                        // is placed in front of the one after it.
                        foreach (var arbeitsgang in item.ArbgangListe.FindAll(xF => xF.Arbposnr < firstAktivArbeitsgang.Arbposnr).OrderByDescending(xF => xF.Arbposnr))
                        {
                            // Ist operations are left as they are and do not move the target end.
                            if (!arbeitsgang.istIstArbgang())
                            {
                                // Dates and status are kept so the move can be undone or judged
                                // afterwards.
                                var vSaveTstart = arbeitsgang.StartTermin;
                                var vSaveTende = arbeitsgang.EndeTermin;
                                var vSaveStatus = arbeitsgang.ArbeitsgangStatus;
                                // With target end 9:00 and a Liegezeit of 30 min, this operation
                                // must end at 8:30 before it is scheduled backward without
                                // Anschluss.
                                arbeitsgang.EndeTermin = targetEnde.AddTicks((arbeitsgang.Liegezeit.Ticks) * -1);
                                var mTerminierungsManager = new TerminierungsManagerLeitstand(arbeitsgang)
                                {
                                    TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                                    AnschlussVariante = { Anschluss = false }
                                };
                                mTerminierungsManager.StartTerminierung();
                                // A start not in the future undoes this move and stops the walk;
                                // operations already moved keep their new dates, and earlier ones
                                // stay untouched.
                                if (arbeitsgang.StartTermin <= DateTime.Now)
                                {
                                    arbeitsgang.StartTermin = vSaveTstart;
                                    arbeitsgang.EndeTermin = vSaveTende;
                                    break;
                                }
                                else
                                {
                                    // A Standard or ApsVerschoben status becomes ApsVerschoben after the move.
                                    if (vSaveStatus.In(new[] { ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben }))
                                    {
                                        arbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                                    }
                                    // If the dates did not change, Standard returns to Standard.
                                    if (vSaveStatus == ubEnumArbgangStatus.Standard && arbeitsgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben && arbeitsgang.StartTermin == vSaveTstart && arbeitsgang.EndeTermin == vSaveTende)
                                    {
                                        arbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                                    }
                                    aktuellerStart = arbeitsgang.StartTermin;
                                    // The next earlier operation aims at this start less this
                                    // operation's Liegezeit: a start of 6:00 with 30 min gives
                                    // 5:30.
                                    targetEnde = aktuellerStart.AddTicks((arbeitsgang.Liegezeit.Ticks) * -1);
                                }
                            }
                        }
                    }
                }
            }



        }


        /// <summary>
        /// Schedules all orders of an assembly structure as one unit: backward first when allowed,
        /// otherwise, or on any failure, releases the whole structure and schedules it forward.
        /// Every structure order ends up in DictTerminierteBetriebsauftraege.
        /// </summary>
        private void StrukturTerminieren(ubBoBetauf xBetriebsauftrag, bool xNurVorwaerts = false)
        {
            // Tuples of Item1 and the order in Item2; Item1 decides the sequence of both passes.
            var zusammenfassung = xBetriebsauftrag.StrukturItemConnected.StufenBetriebsauftragListe;
            var vorWaertsTermierungFertig = true;

            if (!xNurVorwaerts)
            {
                // Backward scheduling is tried only when forward-only is not requested and the
                // assembly's target end lies in the future.
                if (xBetriebsauftrag.BetriebsauftragApsSollEndeTermin > DateTime.Now)
                {
                    // Ascending Item1; orders already in the dictionary are skipped, and the first
                    // failed backward run stops the loop.
                    foreach (var item in zusammenfassung.OrderBy(xF => xF.Item1))
                    {
                        if (!_ApsCore.DictTerminierteBetriebsauftraege.ContainsKey(item.Item2.ID))
                        {
                            var apsPrioItem = new ubBoApsBaPrioItem
                            {
                                BetaufItem = item.Item2,
                                Betaufnr = item.Item2.Betaufnr,
                                Auswahl = true,
                                IsNewItem = false,
                            };
                            if (_ApsCore.Rueckwaertsterminierung(apsPrioItem, item.Item2, true) == false)
                            {
                                vorWaertsTermierungFertig = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    vorWaertsTermierungFertig = false;
                }
            }
            else
            {
                vorWaertsTermierungFertig = false;
            }
            // Success records every structure order not yet in the dictionary.
            if (vorWaertsTermierungFertig)
            {
                foreach (var item in zusammenfassung)
                {
                    if (!_ApsCore.DictTerminierteBetriebsauftraege.ContainsKey(item.Item2.ID))
                    {
                        _ApsCore.DictTerminierteBetriebsauftraege.Add(item.Item2.ID, item.Item2);
                    }
                }
            }
            else
            {
                // BA und AGs löschen...
                foreach (var item in zusammenfassung)
                {
                    // Each order's operations are released and their fixed begin and end dates
                    // cleared, also for orders already in the dictionary.
                    _ApsCore.ReleaseBaFromDictTerminierteArbeitsgaenge(item.Item2);
                    foreach (var xItem in item.Item2.ArbgangListe)
                    {
                        xItem.ubFixerBeginntermin = DateTime.MinValue;
                        xItem.ubFixerEndetermin = DateTime.MinValue;
                    }
                }
                // The forward pass runs by descending Item1, the reverse of the backward pass.
                // Orders still in the dictionary are skipped, and every order scheduled here is
                // added to it.
                foreach (var item in zusammenfassung.OrderByDescending(xF => xF.Item1))
                {
                    if (!_ApsCore.DictTerminierteBetriebsauftraege.ContainsKey(item.Item2.ID))
                    {
                        var apsPrioItem = new ubBoApsBaPrioItem
                        {
                            BetaufItem = item.Item2,
                            Betaufnr = item.Item2.Betaufnr,
                            Auswahl = true,
                            IsNewItem = false,
                        };
                        _ApsCore.Vorwaertsterminierung(apsPrioItem, true, default, default);
                        if (!_ApsCore.DictTerminierteBetriebsauftraege.ContainsKey(item.Item2.ID))
                        {
                            _ApsCore.DictTerminierteBetriebsauftraege.Add(item.Item2.ID, item.Item2);
                        }
                    }
                }
            }
        }
    }
}
