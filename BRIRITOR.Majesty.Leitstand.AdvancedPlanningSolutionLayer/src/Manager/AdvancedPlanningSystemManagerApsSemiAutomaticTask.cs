/*
 * Reschedules the planning operations held in DataStoreManager through two separate entry points,
 * both working on the shared AdvancedPlanningSystemCore passed to the constructor. StartApsTask
 * takes the unfinished operations and sorts them by release state, priority and start. It reorders
 * them so open predecessors and the operations of qualifying child orders come first, then
 * schedules each one forward, hands group-planning cost centres to the group planning manager and
 * gap-searching ones to the core. Last, it schedules the predecessors of gap-searching operations
 * backward in parallel. LueckenFuellenTask runs repeated passes that pull unfixed planned
 * operations towards their earliest begin through the core's gap search, until nothing moves by
 * more than a minute or ten passes are done. Both report percentage progress with the current
 * order, stop on cancellation, and in several places remove the date-changed handler before dates
 * change and reset it afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using Settings = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
    /// <summary>
    /// In dieser Klasse werden die Apstask Klassen behandelt
    /// </summary> 
    internal class AdvancedPlanningSystemManagerApsSemiAutomaticTask
    {
        #region Felder

        /// <summary>
        /// Shared planning core supplied by the caller; its DictTerminierteArbeitsgaenge collects
        /// the operations placed in a run, and its gap search and forward scheduling do the work
        /// for gap-searching cost centres.
        /// </summary>
        private readonly AdvancedPlanningSystemCore _ApsCore;

        #endregion

        #region Konstruktoren.

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public AdvancedPlanningSystemManagerApsSemiAutomaticTask(AdvancedPlanningSystemCore xApsCore) : base()
        {
            _ApsCore = xApsCore;
        }
        #endregion
        #region Methoden

        /// <summary>
        ///  Die Suche nach Lücken wird für jeden Arbeitsgang von vorne durchgeführt
        /// </summary>
        /// <param name="xCancellationToken">Der CancellationToken der Task</param>
        /// <param name="xApsProgress">Die Progressklasse für die Fortschrittsanzeige</param>
        /// <param name="xRefBackgroundWorker">Positionieren der Termin liniein nach Verschiebung eines Vorgangs</param>
        public void LueckenFuellenTask(CancellationToken xCancellationToken, IProgress<Tuple<double, ubBoBetauf, BackgroundWorker, string>> xApsProgress = null, BackgroundWorker xRefBackgroundWorker = null)
        {
            // Pass counter; the progress text shows it starting at 0, and it limits the do-while
            // to ten passes.
            int i = 0;
            bool verschoben;
            
            do
            {
                // Reset at the start of every pass and set only when an operation moves by more
                // than one minute, which asks for another pass.
                verschoben = false;
                int lFortschrittCounter = 0;
                // Gruppierung der Arbeitsgaenge nach Betaufnr
                List<IGrouping<Int64, ubBoArbeitsgang>> lGruppenBetaufNrs = (DataStoreManager.ArbeitsgangList.FindAll(xF => !xF.istIstArbgang() && !xF.Fixiert)).OrderBy(xF => xF.StartTermin).GroupBy(xF => xF.BetaufItem.Betaufnr).ToList();
                foreach (IGrouping<long, ubBoArbeitsgang> betaufnrGrouped in lGruppenBetaufNrs)
                {
                    // On cancellation the gap filling stops before the next order, with no further pass.
                    if(xCancellationToken.IsCancellationRequested)
                        return;

                    // Incremented before the report, so with four orders the reports read 25, 50,
                    // 75 and 100 percent.
                    lFortschrittCounter++;

                    // Looked up by number in BetaufList; an order missing there is skipped but
                    // still counts towards progress.
                    ubBoBetauf lBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == betaufnrGrouped.Key);

                    if (lBetauf != null)
                    {
                        if (xApsProgress != null)
                        {
                            xApsProgress.Report(new Tuple<double, ubBoBetauf, BackgroundWorker, string>(Math.Round(100 * (double)lFortschrittCounter / lGruppenBetaufNrs.Count), lBetauf, xRefBackgroundWorker, string.Format("Freie lücken werden gesucht. Lauf: {0}", i)));
                        }
                        // The order's unfixed planned operations in position order, so earlier
                        // steps are pulled forward before their successors.
                        foreach (ubBoArbeitsgang lAg in from xItem in lBetauf.ArbgangListe.FindAll(xF => !xF.istIstArbgang() && !xF.Fixiert) orderby xItem.Arbposnr select xItem)
                        {
                            // Operations on cost centres listed in KostenstellenIgnorieren are
                            // never moved by this method.
                            if (!Settings.SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.Contains(lAg.KoststItem.KoststID))
                            {

                                // Selection item for this order, handed to the core's gap search.
                                ubBoApsBaPrioItem lAktuellerItem = new ubBoApsBaPrioItem(){BetaufItem = lAg.BetaufItem,Betaufnr = lAg.BetaufItem.Betaufnr,Auswahl = true,IsNewItem = false};

                                // Wenn der frueheste Beginn an einem anderen Tag ist, versuchen wir die Arbeitsgaenge vorne einzuscchieben

                                if (lAg.ubFruehesterBeginn.Date != lAg.StartTermin.Date)
                                {
                                    // Only the calendar day is compared: earliest begin 06:00 and
                                    // start 14:00 on the same day leave the operation alone, while
                                    // a start on a later day triggers the attempt. The handler is
                                    // removed so the trial dates below can be set and undone.
                                    lAg.RemoveDatumChangedEventHandler();
                                    // Remembered so the operation can be put back, and passed to
                                    // the gap search as the previous start.
                                    DateTime lMerkStartTermin = lAg.StartTermin;
                                    DateTime lMerkEndeTermin = lAg.EndeTermin;
                                    // Beginn auf frueheste termin setzen
                                    lAg.StartTermin = lAg.ubFruehesterBeginn;
                                    // Terminierung durchföhren
                                    TerminierungsManagerLeitstand lTerminierer = new TerminierungsManagerLeitstand(lAg) 
                                    {
                                        TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
                                        AnschlussVariante = {Anschluss = false}
                                    };
                                    // Forward scheduling from the earliest begin, without
                                    // connection to neighbours, before the free gap is searched.
                                    lTerminierer.StartTerminierung();

                                    // On a false result the remembered start and end are written
                                    // back before the handler is reset, so the operation ends
                                    // where it started.
                                    if (!_ApsCore.SucheFreieLueckeVorwaerts(lAg, lAktuellerItem, new DateTime(), true, lMerkStartTermin))
                                    {
                                        lAg.StartTermin = lMerkStartTermin;
                                        lAg.EndeTermin = lMerkEndeTermin;
                                        lAg.ResetDatumChangedEventHandler();                                        
                                    }
                                    else
                                    {
                                        lAg.ResetDatumChangedEventHandler();
                                        // Any changed start is kept, but only a shift of more than
                                        // one minute, e.g. 08:00 to 08:02, asks for another pass;
                                        // 08:00 to 08:01 does not.
                                        if (lMerkStartTermin != lAg.StartTermin)
                                        {
                                            // Wenn sich der Arbeitsgang mehr als um eine Minute verschiebt, werden wir die apsSchleife noch mal durchlaufen lassen
                                            if (Math.Abs((lAg.StartTermin - lMerkStartTermin).TotalMinutes) > 1)
                                            {
                                                verschoben = true;
                                            }
                                            // Reassigns both dates now that the handler is reset,
                                            // so the setters run once more with it attached.
                                            lAg.StartTermin = lAg.StartTermin;
                                            lAg.EndeTermin = lAg.EndeTermin;                                            

                                        }
                                    }


                                }
                            }
                        }
                    }
                }

                // Cancellation leaves the method by the return inside the group loop, so no
                // further pass starts after it.
                i++;
            } while (verschoben && i < 10); //Maximale Anzahl Durchläufe verhindert Endlosschleifen. Damit wird akzeptiert, dass das Zeitraster des Terminierers zu grob ist.
        }
        /// <summary>
        /// Startet die APSTASK Task
        /// </summary>
        /// <param name="xCancellationToken">Der CancellationToken der Task</param>
        /// <param name="xApsProgress">Die Progressklasse für die Fortschrittsanzeige</param>
        /// <param name="xRefBackgroundWorker">Positionieren der Termin liniein nach Verschiebung eines Vorgangs</param>
        /// <param name="xPoolplanungsApsModus">Schränkt die Arbeitsgänge für die Poolplanung ein</param>
        public void StartApsTask(CancellationToken xCancellationToken, IProgress<Tuple<double, ubBoBetauf, BackgroundWorker, string>> xApsProgress = null, BackgroundWorker xRefBackgroundWorker = null, bool xPoolplanungsApsModus = false)
        {
            // Cleared first so it holds only operations placed in this run; it is passed to group
            // planning as the set placed so far.
            _ApsCore.DictTerminierteArbeitsgaenge.Clear();

            // Filled in sorted order; the values keep each operation's start date from before the
            // run.
            Dictionary<ubBoArbeitsgang, DateTime> lProgressDictionary = new Dictionary<ubBoArbeitsgang, DateTime>();
            List<ubBoArbeitsgang> lArbeitsgaenge;
            AdvancedPlanningSystemGruppenplanungManager lGruppenplanungsChecker = new AdvancedPlanningSystemGruppenplanungManager();
            // Alle Arbeitsgänge, die noch eine Gruppenplanung durchlaufen werden, wird dieser Dictionary hinzugefügt
            Dictionary<Int64, ubBoArbeitsgang> lDictionaryFuerArbeitsgaengeOhneLuecken = new Dictionary<Int64, ubBoArbeitsgang>();

            // Outside pool mode every operation is a candidate; finished ones are filtered out
            // during sorting.
            List<ubBoArbeitsgang> lAlleArbeitsgaenge = DataStoreManager.ArbeitsgangList;

            if (xPoolplanungsApsModus)
            {
                // Pool mode keeps only operations whose order still has an unfinished operation on
                // an active cost centre without group planning.
                lAlleArbeitsgaenge = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.ArbgangListe.Exists(yF => yF.Zustand != ubEnumArbgangZustand.FertigenBeendet && yF.KoststItem != null && !yF.KoststItem.Gruppenplanung && !yF.KoststItem.Passiv));
            }

            #region Nach Priorität sortieren

            // Without a value for the setting, or with false, the operations are sorted by
            // priority and then by start.
            if (Settings.SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.HasValue)
            {
                if (Settings.SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value)
                {
                    // Released operations come first, by priority and start. The four groups below
                    // are disjoint, so each unfinished operation is taken once and the dictionary
                    // later gets no repeated key.
                    lArbeitsgaenge = (from xItem in lAlleArbeitsgaenge.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Freigegeben) 
                                      orderby xItem.Freigegeben descending, xItem.Prioritaet, xItem.StartTermin 
                                      select xItem).ToList();
                    // Then unreleased operations with a priority other than 9999, by priority and
                    // start.
                    lArbeitsgaenge.AddRange((from xItem in lAlleArbeitsgaenge.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && !xF.Freigegeben && xF.Prioritaet != 9999) 
                                             orderby xItem.Prioritaet, xItem.StartTermin 
                                             select xItem).ToList());
                    // Then unreleased priority 9999 operations whose ArbeitsgangListe holds a
                    // released operation, by start; the last group takes those whose list holds
                    // none.
                    lArbeitsgaenge.AddRange((from xItem in lAlleArbeitsgaenge.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && !xF.Freigegeben && xF.Prioritaet == 9999 && xF.ArbeitsgangListe.Exists(xYF => xYF.Freigegeben))
                                             orderby xItem.StartTermin 
                                             select xItem).ToList());
                    lArbeitsgaenge.AddRange((from xItem in lAlleArbeitsgaenge.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && !xF.Freigegeben && xF.Prioritaet == 9999 && !xF.ArbeitsgangListe.Exists(xYF => xYF.Freigegeben))
                                             orderby xItem.StartTermin 
                                             select xItem).ToList());
                }
                else
                {
                    lArbeitsgaenge = (lAlleArbeitsgaenge.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Prioritaet).ThenBy(xF => xF.StartTermin)).ToList();
                }
            }
            else
            {
                lArbeitsgaenge = (lAlleArbeitsgaenge.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Prioritaet).ThenBy(xF => xF.StartTermin)).ToList();
            }
            #endregion  

            // Both reorder the list in place, predecessors first and child orders second; the loop
            // below follows the resulting order.
            CheckArbeitsgangKonsistenz(lArbeitsgaenge);
            CheckBetriebsauftragKonsistenz(lArbeitsgaenge);

            foreach (ubBoArbeitsgang lAg in lArbeitsgaenge)
            {
                lProgressDictionary.Add(lAg, lAg.StartTermin);
            }


            int lCounter = 0;
            foreach (var lArbeitsgangPair in lProgressDictionary)
            {
                // Cancellation ends this loop, but the backward pass below still runs for the
                // orders recorded so far.
                if(xCancellationToken.IsCancellationRequested)
                    break;

                ubBoArbeitsgang lAktuellerArbeitsgang = lArbeitsgangPair.Key;
                if (xApsProgress != null)
                {
                    // Reported before the counter is incremented, so with four operations the
                    // reports read 0, 25, 50 and 75 percent.
                    xApsProgress.Report(new Tuple<double, ubBoBetauf, BackgroundWorker, string>(Math.Round(100 * (double)lCounter / lProgressDictionary.Count), lAktuellerArbeitsgang.BetaufItem, xRefBackgroundWorker, "APS-Lauf wird durchgeführt..."));
                }

                lCounter++;
                // Operations on ignored cost centres are neither scheduled nor recorded as placed.
                if (!Settings.SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.Contains(lAktuellerArbeitsgang.KoststItem.KoststID))
                {
                    ubBoApsBaPrioItem lAktuellerItem;
                    // Group planning cost centres: actual operations are only recorded as placed,
                    // planned ones are scheduled here and then skip the rest of the loop body.
                    if (lAktuellerArbeitsgang.KoststItem.Gruppenplanung)
                    {
                        if (lAktuellerArbeitsgang.istIstArbgang())
                        {
                            _ApsCore.DictTerminierteArbeitsgaenge.Add(lAktuellerArbeitsgang.ID, lAktuellerArbeitsgang);
                        }
                        else
                        {
                            // On a passive cost centre the start is always reset to the earliest
                            // begin; on others only when it lies before it.
                            if(lAktuellerArbeitsgang.KoststItem.Passiv || lAktuellerArbeitsgang.StartTermin < lAktuellerArbeitsgang.ubFruehesterBeginn)
                            {
                                lAktuellerArbeitsgang.StartTermin = lAktuellerArbeitsgang.ubFruehesterBeginn;
                            }

                            TerminierungsManagerLeitstand lTerminierer = new TerminierungsManagerLeitstand(lAktuellerArbeitsgang) 
                            {
                                TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
                                AnschlussVariante = {Anschluss = false}
                            };
                            lTerminierer.StartTerminierung();
                            // Zusätzlich prüfen, ob wir mehr als eine Kapazität planen müssen
                            if(lAktuellerArbeitsgang.KoststItem.MaximaleKapazitaetsauslastung != 0)
                            {
                                // Dates and status are remembered so the status can be settled
                                // after group planning. With a MaximaleKapazitaetsauslastung of
                                // zero this block is skipped and the operation is not added to
                                // DictTerminierteArbeitsgaenge.
                                DateTime lMerkeArbeitsgangStarttermin = lAktuellerArbeitsgang.StartTermin;
                                DateTime lMerkeArbeitsgangEndtermin = lAktuellerArbeitsgang.EndeTermin;
                                ubEnumArbgangStatus lWasIchWar = lAktuellerArbeitsgang.ArbeitsgangStatus;
                                lAktuellerArbeitsgang.RemoveDatumChangedEventHandler();
                                // Group planning runs with the handler removed and gets the
                                // operations placed so far; the handler is reset after the status
                                // is settled.
                                lGruppenplanungsChecker.StartGruppenplanung(lAktuellerArbeitsgang,_ApsCore.DictTerminierteArbeitsgaenge, false);

                                // Wenn wir als eingeplant/materialsperre/Fertigstellung wieder rauskommen und wir nicht gruppenplanungsbual verändert wurden...
                                if (lWasIchWar.In(ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben))
                                {
                                    // ... wird unsere Urform wiederhergestellt
                                    lAktuellerArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                                }
                                // An operation that was Standard and comes out of group planning with
                                // both dates unchanged is set back to Standard instead of staying at
                                // ApsVerschoben.
                                if (lWasIchWar == ubEnumArbgangStatus.Standard
                                    && lAktuellerArbeitsgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben
                                    && lAktuellerArbeitsgang.StartTermin == lMerkeArbeitsgangStarttermin
                                    && lAktuellerArbeitsgang.EndeTermin == lMerkeArbeitsgangEndtermin)
                                {
                                    // Wenn wir uns gruppenplanugnsbedingt vorne weg verpasst haben...
                                    lAktuellerArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;                                    
                                }
                                // Recorded only after group planning, so the operation's own entry
                                // is not yet in the dictionary it was planned against.
                                _ApsCore.DictTerminierteArbeitsgaenge.Add(lAktuellerArbeitsgang.ID, lAktuellerArbeitsgang);
                                lAktuellerArbeitsgang.ResetDatumChangedEventHandler();
                                // Reassigns both dates after the handler is reset, so the setters
                                // run once more with it attached.
                                lAktuellerArbeitsgang.StartTermin = lAktuellerArbeitsgang.StartTermin;
                                lAktuellerArbeitsgang.EndeTermin = lAktuellerArbeitsgang.EndeTermin;
                            }
                            continue;
                        }
                    }
                    else
                    {
                        // A fixed operation stays where it is and is recorded as placed, unless
                        // FixierungAufheben allows moving it.
                        if(lAktuellerArbeitsgang.Fixiert)
                        {
                            if (Settings.SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben == false)
                            {
                                _ApsCore.DictTerminierteArbeitsgaenge.Add(lAktuellerArbeitsgang.ID, lAktuellerArbeitsgang);
                                continue;
                            }
                        }
                        // Actual operations are recorded as placed and not rescheduled.
                        if(lAktuellerArbeitsgang.istIstArbgang())
                        {
                            _ApsCore.DictTerminierteArbeitsgaenge.Add(lAktuellerArbeitsgang.ID, lAktuellerArbeitsgang);
                        }             
                        else if (!lAktuellerArbeitsgang.KoststItem.FreieLueckenSuchen
                        && lAktuellerArbeitsgang.AktiverGeplanterVorarbeitsgang == null)
                        {
                            // Cost centre without gap search and no active planned predecessor:
                            // scheduled forward directly here, without the core.
                            DateTime lMerkeArbeitsgangStarttermin = lAktuellerArbeitsgang.StartTermin;
                            DateTime lMerkeArbeitsgangEndtermin = lAktuellerArbeitsgang.EndeTermin;
                            ubEnumArbgangStatus lWasIchWar = lAktuellerArbeitsgang.ArbeitsgangStatus;
                            // Pulled up to the earliest begin when it starts before it, unless its
                            // ArbeitsgangListe holds an unfinished operation on a gap-searching
                            // cost centre.
                            if (!lAktuellerArbeitsgang.ArbeitsgangListe.Exists(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.KoststItem.FreieLueckenSuchen) &&
                                lAktuellerArbeitsgang.StartTermin < lAktuellerArbeitsgang.ubFruehesterBeginn)
                            {
                                lAktuellerArbeitsgang.StartTermin = lAktuellerArbeitsgang.ubFruehesterBeginn;
                            }

                            // A start in the past is set to the earliest begin, even when that
                            // lies in the past as well.
                            if(lAktuellerArbeitsgang.StartTermin < DateTime.Now)
                            {
                                lAktuellerArbeitsgang.StartTermin = lAktuellerArbeitsgang.ubFruehesterBeginn;
                            }
                            
                            TerminierungsManagerLeitstand lTerminierer = new TerminierungsManagerLeitstand(lAktuellerArbeitsgang) 
                            {
                                TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
                                AnschlussVariante = {Anschluss = false}
                            };
                            // Afterwards a former Standard or ApsVerschoben status becomes
                            // ApsVerschoben; any other status is left as the scheduler set it.
                            lTerminierer.StartTerminierung();
                            // Wenn wir als eingeplant/materialsperre/Fertigstellung wieder rauskommen und sich unser StatusStarttermin oder Endtermin nicht verändert hat...
                            if (lWasIchWar.In(ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben))
                            {
                                // ... wird unsere Urform wiederhergestellt
                                lAktuellerArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                                
                            }
                            // An operation that was Standard and comes back as ApsVerschoben with both
                            // dates unchanged is set back to Standard.
                            if (lWasIchWar == ubEnumArbgangStatus.Standard
                                && lAktuellerArbeitsgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben 
                                && lAktuellerArbeitsgang.StartTermin == lMerkeArbeitsgangStarttermin 
                                && lAktuellerArbeitsgang.EndeTermin == lMerkeArbeitsgangEndtermin)
                            {
                                lAktuellerArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                               
                            }                           
                        }
                        else
                        {
                            // Only the first gap-searching operation without an active planned
                            // predecessor is kept per order number; the backward pass uses it as
                            // that order's anchor.
                            if (lAktuellerArbeitsgang.KoststItem.FreieLueckenSuchen && lAktuellerArbeitsgang.AktiverGeplanterVorarbeitsgang == null && !lDictionaryFuerArbeitsgaengeOhneLuecken.ContainsKey(lAktuellerArbeitsgang.BetaufItem.Betaufnr))
                            {
                                lDictionaryFuerArbeitsgaengeOhneLuecken.Add(lAktuellerArbeitsgang.BetaufItem.Betaufnr, lAktuellerArbeitsgang);
                            }

                            lAktuellerItem = new ubBoApsBaPrioItem(){BetaufItem = lAktuellerArbeitsgang.BetaufItem,Betaufnr = lAktuellerArbeitsgang.BetaufItem.Betaufnr,Auswahl = true,IsNewItem = false};
                            // The filter limits the core's forward scheduling to this one position
                            // and is cleared after the call.
                            lAktuellerItem.ArbeitsgangPositionsnummernFilter.Add(lAktuellerArbeitsgang.Arbposnr);
                            // The boolean is true when the operation is released and released ones
                            // are prioritised, when its priority is not 9999, or when its cost
                            // centre has no gap search; otherwise, e.g. for an unreleased priority
                            // 9999 operation on a gap-searching cost centre, it is false.
                            _ApsCore.Vorwaertsterminierung(lAktuellerItem, (Settings.SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null && Settings.SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && lAktuellerArbeitsgang.Freigegeben ) || lAktuellerArbeitsgang.Prioritaet != 9999 || !lAktuellerArbeitsgang.KoststItem.FreieLueckenSuchen, new DateTime(), new DateTime(), true);
                            lAktuellerItem.ArbeitsgangPositionsnummernFilter.Clear();
                        }
                    }
                }

            }

            // Die Vorgänger der Arbeitsgänge mit Lückensuche werden rückwärts terminiert.
            // Das ganze passiert am ende des Laufs, damit die anderen Auftragsaufträge die Lücken schon belegt haben.
            #region Arbeitsgang ohne Lücken hintenanstellen

            Parallel.ForEach (lDictionaryFuerArbeitsgaengeOhneLuecken, xArbeitsgang =>
                {
                    // Each recorded order is one parallel iteration, in no fixed order. The
                    // nearest predecessor must end by the anchor's start minus its Liegezeit, e.g.
                    // start 10:00 with 30 minutes gives 09:30.
                    DateTime lStartFreieLuecke = xArbeitsgang.Value.StartTermin - xArbeitsgang.Value.Liegezeit;

                    // Predecessors by falling position, so the nearest is placed first and each
                    // further one ends before the one after it.
                    foreach (ubBoArbeitsgang lAg in
                        xArbeitsgang.Value.BetaufItem.ArbgangListe.FindAll(ylF => ylF.Arbposnr < xArbeitsgang.Value.Arbposnr).OrderByDescending(xItem => xItem.Arbposnr))
                    {
                        if (lAg.Zustand != ubEnumArbgangZustand.FertigenBeendet)
                        {

                            // An actual operation ends the backward chain for this order; finished
                            // ones are passed over.
                            if(lAg.istIstArbgang())
                            {
                                break;
                            }
                            else if (lAg.Fixiert)
                            {
                                if (Settings.SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben == false)
                                {
                                    // A fixed predecessor without FixierungAufheben ends this
                                    // order's iteration; return leaves only this delegate, so the
                                    // other orders go on.
                                    return;
                                }
                            }

                            // Versuche rückwärts den nächsten AG zu terminieren
                            DateTime lMerkeArbeitsgangStarttermin = lAg.StartTermin;
                            DateTime lMerkeArbeitsgangEndtermin = lAg.EndeTermin;
                            ubEnumArbgangStatus lWasIchWar = lAg.ArbeitsgangStatus;
                            // The end is set to the gap start and the operation is scheduled
                            // backward from there.
                            lAg.EndeTermin = lStartFreieLuecke;
                            TerminierungsManagerLeitstand lTerminierer = new TerminierungsManagerLeitstand(lAg) 
                            {
                                TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts,
                                AnschlussVariante = {Anschluss = false}
                            };
                            lTerminierer.StartTerminierung(true);
                            // Wenn wir als eingeplant/materialsperre/Fertigstellung wieder rauskommen und wir unveränder sind...
                            if (lWasIchWar.In(ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben))
                            {
                                // ... wird unsere Urform wiederhergestellt
                                lAg.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                            }
                            if (lWasIchWar == ubEnumArbgangStatus.Standard &&
                                lAg.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben &&
                                lAg.StartTermin == lMerkeArbeitsgangStarttermin &&
                                lAg.EndeTermin == lMerkeArbeitsgangEndtermin)
                            {
                                // Wenn wir uns gruppenplanugnsbedingt vorne weg verpasst haben...
                                lAg.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                            }

                            // The next predecessor must end by this one's new start minus its own
                            // Liegezeit, e.g. start 08:00 with 15 minutes gives 07:45.
                            lStartFreieLuecke = lAg.StartTermin - lAg.Liegezeit;

                        }      
                    }
                }
                    );


            #endregion  

        }

        /// <summary>
        /// In Dieser Methode wird die Arbeitsgang Liste überprüft.
        /// Bsp: Arbeitsgang 2 von Betriebsauftrag 4711 verfügt über eine Kapazität für die Gruppenplanung
        ///      Arbeitsgang 3 von Betriebsauftrag 4711 verfügt nicht über eine Kapazität für die Gruppenplanung, hat aber einen direkten vorgänger. Dieser Arbeitsgang mus hinter Arbeitsgang 2 stehen.
        /// </summary>
        /// <param name="xArbeitsgangListe">Die zu filternde Arbeitsgangliste</param>
        // Prüfung aller vorgänger, nicht nur vorgänger auf DEM GLEICHEN Betaufnr
        private static void CheckArbeitsgangKonsistenz(IList<ubBoArbeitsgang> xArbeitsgangListe)
        {
            // The map holds list positions. After a move the entries of the moved predecessor and
            // of the items shifted by Insert are updated, so they stay current.
            Dictionary<Guid, int> lDictionaryZuArbeitsgaengen = new Dictionary<Guid, int>();

            // Dictionary Add throws on a repeated ID, so the list must hold each operation only
            // once.
            for (int i = 0; i < xArbeitsgangListe.Count; i++)
            {
                lDictionaryZuArbeitsgaengen.Add(xArbeitsgangListe.ElementAt(i).ID, i);
            }

            for (int i = 0; i < xArbeitsgangListe.Count; i++)
            {
                ubBoArbeitsgang lArbeitsgang = xArbeitsgangListe[i];
                // Only an open predecessor counts; with none there is nothing to order.
                ubBoArbeitsgang lVorgaenger = xArbeitsgangListe[i].VorAfoItemNurOffene;

                if (lVorgaenger != null)
                {
                    // Pairs with a released operation keep their sorted places when released
                    // operations are prioritised.
                    if (Settings.SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null && Settings.SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && (lArbeitsgang.Freigegeben || lVorgaenger.Freigegeben))
                    {
                        continue;
                    }
                    // Actual operations keep their place unless their Zustand is LeerlMeldung; the
                    // same holds for an actual predecessor below.
                    if (lArbeitsgang.istIstArbgang() && lArbeitsgang.Zustand != ubEnumArbgangZustand.LeerlMeldung)
                    {
                        continue;
                    }


                    if (lVorgaenger.istIstArbgang() && lVorgaenger.Zustand != ubEnumArbgangZustand.LeerlMeldung)
                    {
                        continue;
                    }
                    if (lArbeitsgang.Fixiert || lVorgaenger.Fixiert)
                    {
                        continue;
                    }


                    int lPositionInListe;

                    // Wenn sich der Vorgänger bereits vor dem Arbeitsgang befindet
                    if (lDictionaryZuArbeitsgaengen.TryGetValue(lVorgaenger.ID, out lPositionInListe) && lPositionInListe < i)
                    {
                        continue;
                    }
                    // Reached when the predecessor is not in the map or stands at or after i.
                    // IndexOf gives -1 for a predecessor not in the list, which leaves the list
                    // unchanged.
                    int lPositionVorgaengerInListe = xArbeitsgangListe.IndexOf(lVorgaenger);

                    // Wir schauen, ob sich der Fehler bereits evtl. erledigt hat
                    if (lPositionVorgaengerInListe >= i)
                    {
                        // Example: [A, B, P] with P the predecessor of B at i = 1: P is removed
                        // from 2 and inserted at 1, giving [A, P, B]; the map is rewritten for
                        // positions 1 to 2, and i-- makes the loop look at P next for its own
                        // predecessor.
                        xArbeitsgangListe.RemoveAt(lPositionVorgaengerInListe);
                        xArbeitsgangListe.Insert(i, lVorgaenger);
                        for (int j = i; j <= lPositionVorgaengerInListe; j++) lDictionaryZuArbeitsgaengen[xArbeitsgangListe[j].ID] = j;
                        // Da der Vorgänger vor den aktuellen Arbeitsgang gehoben wurde, kann es sein, dass auch der Vorgänger wieder gehoben werden muss
                        i--;
                    }
                }
            }



        }

        /// <summary>
        /// Der erste Arbeitsgang eines Betriebsauftrags und alle Vorgänger des Betriebsauftrags werden in der Arbeitsgangliste an erste Stelle gesetzt
        /// </summary>
        /// <param name="xArbeitsgangListe">die zu prüfende/n Arbeitsgang/Arbeitsgangsliste</param>
        private static void CheckBetriebsauftragKonsistenz(IList<ubBoArbeitsgang> xArbeitsgangListe)
        {
            // Order numbers already handled, so each order is checked once, at its first planned
            // unfixed operation in the list.
            List<Int64> lBetriebAuftragsListe = new List<Int64>();
            for (int i = 0; i < xArbeitsgangListe.Count; i++)
            {
                ubBoArbeitsgang lAktuellerArbeitsgang = xArbeitsgangListe[i];
                

                // Actual or fixed operations do not mark their order as handled, so a later
                // operation of the same order can still trigger the check.
                if (!lBetriebAuftragsListe.Contains(lAktuellerArbeitsgang.BetaufItem.Betaufnr) && !lAktuellerArbeitsgang.istIstArbgang() && !lAktuellerArbeitsgang.Fixiert)
                {
                    lBetriebAuftragsListe.Add(lAktuellerArbeitsgang.BetaufItem.Betaufnr);
                    // Only an order with no unfinished actual, no fixed and no released operation,
                    // and with child orders in its structure item, moves its children forward.
                    if (lAktuellerArbeitsgang.BetaufItem.ArbgangListe.FirstOrDefault(xF => (xF.istIstArbgang() && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) || xF.Fixiert || xF.Freigegeben) == null && lAktuellerArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Any())
                    {
                        foreach (ubBoBetauf lUbBoBetauf in lAktuellerArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs)
                        {
                            // A child order is moved only when it also has no unfinished actual,
                            // no fixed and no released operation.
                            if (lUbBoBetauf.ArbgangListe.FirstOrDefault(xF => (xF.istIstArbgang() && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) || xF.Fixiert || xF.Freigegeben) == null)
                            {
                                // Example: [X, Y, C] with current Y at i = 1 and child operation C
                                // at 2: C goes to position 0, giving [C, X, Y]. i is not adjusted,
                                // so the next step reaches Y again, whose order is already
                                // handled.
                                int lEinfuegePosition = Math.Max(0, i - 1);
                                foreach (ubBoArbeitsgang lUbBoArbeitsgang in lUbBoBetauf.ArbgangListe.OrderBy(xF => xF.Arbposnr))
                                {
                                    // IndexOf gives -1 for a child operation not in the list, and
                                    // since -1 < i that ends the move for this child order, the
                                    // same as an operation already standing before i.
                                    int lPositionInListe = xArbeitsgangListe.IndexOf(lUbBoArbeitsgang);

                                    // Wir schauen, ob sich der Fehler bereits evtl. erledigt hat
                                    if (lPositionInListe < i)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        xArbeitsgangListe.RemoveAt(lPositionInListe);
                                        // The child operations are inserted from i - 1 on, or from
                                        // 0 when i is 0, in position order, so every moved child
                                        // ends up in front of the current operation.
                                        xArbeitsgangListe.Insert(lEinfuegePosition++, lUbBoArbeitsgang);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
        }
        #endregion
    }
}
