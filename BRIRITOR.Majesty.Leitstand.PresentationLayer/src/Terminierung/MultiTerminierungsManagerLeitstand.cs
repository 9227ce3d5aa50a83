/*
 * Reschedules a run of operations on one cost center after one of them has been moved, so that
 * each later operation is placed after the one before it. DoMutliterminierung is the entry point.
 * It copies its arguments into static fields, runs DoMultiTerminierung, then records the undo
 * group, refreshes the views, reports collected calendar errors and saves if automatic saving is
 * on. DoMultiTerminierung schedules the moved operation first, then walks the following operations
 * in order. _IstArbgang serves as a running reference whose end sets the next start, and
 * operations are pushed past fixed operations on the same machine. The public UndoItem must be
 * assigned before the call, because each rescheduled operation adds its undo entry to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Terminierung.Enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung
{
    /// <summary>
    /// All working state lives in static fields that each call to DoMutliterminierung overwrites,
    /// so only one multi-scheduling run can be in progress at a time.
    /// </summary>
    public static class MultiTerminierungsManagerLeitstand
    {
        /// <summary>
        /// When true, the routing predecessor of an operation is ignored and its start is taken
        /// only from the end of the reference operation on the machine.
        /// </summary>
        public static bool KonsitenzCheckDeaktiviert;

        /// <summary>
        /// Group undo entry supplied by the caller. Each rescheduled operation adds a sub-entry,
        /// and the whole entry is added to the Gantt undo list after the run. Its HistArbgangItem
        /// start also bounds the candidate query when the state before the move is requested.
        /// </summary>
        public static ubBoUndoRedoItem UndoItem;

        /// <summary>
        /// Order numbers touched during the current run, without duplicates. It is cleared at the
        /// start of every call and handed to the predecessor/successor propagation on each
        /// iteration.
        /// </summary>
        private static readonly List<long> BetaufList = new List<long>();

        /// <summary>
        /// Collects missing-calendar messages, one per line, from every scheduling call. A
        /// non-empty value at the end triggers the error message box.
        /// </summary>
        private static string _ErrorString;

        /// <summary>
        /// Limits for the run (maximum count, end date) and the flag for using the pre-move state.
        /// It may be null, in which case no limit applies.
        /// </summary>
        private static ubBoFolgeArbeitsgaengeSchieben _FolgeArbeitsgaengeSchieben;

        /// <summary>
        /// True when the caller supplied the operation list. In that case operations belonging to
        /// the moved operation's own order are not skipped.
        /// </summary>
        private static bool _FromReorder;

        /// <summary>
        /// Starts as the moved operation and then advances to each operation placed or passed over,
        /// so it always holds the operation directly ahead on the machine.
        /// </summary>
        private static ubBoArbeitsgang _IstArbgang;

        /// <summary>
        /// Order number of the moved operation. In query mode, operations of this order are
        /// skipped.
        /// </summary>
        private static long _OriginBetaufnr;

        /// <summary>
        /// Explicit list of operations to reschedule, in the caller's order. When null, the list is
        /// queried from the data store instead.
        /// </summary>
        private static List<ubBoArbeitsgang> _RefArbgangList;

        /// <summary>
        /// Entry point. xRefArbgangList may be null, in which case the following operations on the
        /// same cost center are determined automatically. UndoItem must already be set.
        /// </summary>
        public static void DoMutliterminierung(ubBoArbeitsgang xIstArbgang,
                                               ubBoFolgeArbeitsgaengeSchieben xFolgeArbeitsgaengeSchieben,
                                               List<ubBoArbeitsgang> xRefArbgangList)
        {
            // The timer's previous state is remembered so that it can be restored at the end
            // instead of being forced on.
            var timerStatus = SchedMainManager.RefMdebdeRefreshTimer.Enabled;

            SchedMainManager.RefMdebdeRefreshTimer.Enabled = false;

            Cursor.Current = Cursors.WaitCursor;

            // Resetting the shared state here keeps orders and errors from an earlier run out of
            // this one.
            BetaufList.Clear();

            _ErrorString = String.Empty;
            _IstArbgang = xIstArbgang;
            _OriginBetaufnr = xIstArbgang.BetaufItem.Betaufnr;
            _FolgeArbeitsgaengeSchieben = xFolgeArbeitsgaengeSchieben;
            _RefArbgangList = xRefArbgangList;

            DoMultiTerminierung();

            // Added only after the run, so the undo entry already contains the sub-entries of all
            // operations that were moved.
            SchedGanttManager.UndoList.Add(UndoItem);

            schedGebirgeManager.ubRefresh();

            // Reloads the throughput bars for the first operation whose Gantt object is selected,
            // or with null if none is selected.
            SchedDurchlaufManager.LoadBalken(
                DataStoreManager.ArbeitsgangList.FirstOrDefault(
                    xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));

            SchedGanttManager.RefreshMaschinenlistenAsync();
            SchedMainManager.RefreshWorkflow();
            SchedMainManager.RefreshToolstripItems();
            SchedMainManager.RefreshMeldungen();
            SchedMainManager.RefreshKonfliktauswertung();

            // Errors are shown only after all refreshes, so the user sees the complete list of
            // failed operations in a single dialog.
            if (!String.IsNullOrEmpty(_ErrorString))
            {
                MessageBox.Show(string.Format(TextRessource.FolgendeArbeitsgaengeKonntenNichtTerminiertWerden,
                                              Environment.NewLine,
                                              _ErrorString),
                                TextRessource.FehlerhafteTerminierung,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }

            // The save runs after the error dialog, so operations that could not be scheduled are
            // still saved in their current state.
            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
            {
                var saveManager = new SaveManager();
                saveManager.SaveArbgaenge(true);
            }

            Cursor.Current = Cursors.Default;

            // Restores the timer to the state captured at the start, so a timer that was already
            // off stays off.
            SchedMainManager.RefMdebdeRefreshTimer.Enabled = timerStatus;
        }

        /// <summary>
        /// Schedules the moved operation forward, then each following operation in turn. Each start
        /// is derived from the current _IstArbgang, adjusted for the routing predecessor, the
        /// minimum gap and fixed operations, and then propagated along the routing and order
        /// structure.
        /// </summary>
        private static void DoMultiTerminierung()
        {
            //Laden der Folgevorgänge auf dem Gleichen DBI
            List<ubBoArbeitsgang> lArbgangList;
            // In query mode, candidates are operations on the same cost center other than the
            // moved one that end after the reference start and are neither fixed nor actual
            // operations, sorted by start. Fixed and actual ones are handled separately in the
            // loop.
            if (_RefArbgangList == null)
            {
                _FromReorder = false;
                // With ZustandVorDemVerschieben, the reference is the moved operation's start
                // before the move, taken from the undo history. This also catches operations lying
                // between its old and new position.
                if (_FolgeArbeitsgaengeSchieben != null && _FolgeArbeitsgaengeSchieben.ZustandVorDemVerschieben)
                {
                    lArbgangList =  DataStoreManager.ArbeitsgangList.Where(xF => xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID && xF.ID != _IstArbgang.ID && xF.EndeTermin > UndoItem.HistArbgangItem.StartTermin && !xF.Fixiert && !xF.istIstArbgang()).OrderBy(xF => xF.StartTermin).ToList();
                }
                else
                {
                    lArbgangList =  DataStoreManager.ArbeitsgangList.Where(xF => xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID && xF.ID != _IstArbgang.ID && xF.EndeTermin > _IstArbgang.StartTermin && !xF.Fixiert && !xF.istIstArbgang()).OrderBy(xF => xF.StartTermin).ToList();
                }
            }
            else
            {
                // A supplied list is used unchanged and in its given order, so the skip checks in
                // the loop are its only filter.
                _FromReorder = true;
                lArbgangList = _RefArbgangList;
            }


            //Terminieren vom Istarbgang
            var terminierungsManager =
                new TerminierungsManagerLeitstand(_IstArbgang)
                    {
                        AnschlussVariante = { Anschluss = false },
                        TerminierungsArt = ubEnumTerminierungsart.Vorwaerts
                    };

            // The moved operation is scheduled forward at its current start and without connection
            // to other operations, before any follower is placed after it.
            terminierungsManager.StartTerminierung(true, false);

            if (terminierungsManager.LeitstandMissingCalendarException != null)
            {
                _ErrorString += terminierungsManager.LeitstandMissingCalendarException.Message + Environment.NewLine;
            }

            // Counts only operations actually rescheduled. Skipped, fixed or actual operations do
            // not count toward the Anzahl limit.
            var lCounter = 0;

            foreach (
                var nachfolgerGleicheKostst in lArbgangList)
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!_FromReorder)
                {
                    // In query mode, other operations of the moved operation's own order are left
                    // out, so only other orders are pushed on the machine.
                    if (nachfolgerGleicheKostst.BetaufItem.Betaufnr == _OriginBetaufnr)
                        continue;
                }

                if (nachfolgerGleicheKostst.ID == _IstArbgang.ID)
                    continue;

                // A fixed operation is not moved, but it becomes the new reference, so the next
                // operation starts after its end.
                if (nachfolgerGleicheKostst.Fixiert)
                {
                    _IstArbgang = nachfolgerGleicheKostst;
                    continue;
                }

                // An actual operation is likewise kept in place and becomes the reference for the
                // next start.
                if (nachfolgerGleicheKostst.istIstArbgang())
                {
                    _IstArbgang = nachfolgerGleicheKostst;
                    continue;
                }

                lCounter++;

                //Undo für AFO
                var nachfolgerUndoItem = UndoRedoManager.UndoRedoItemErzeugen(nachfolgerGleicheKostst);

                //Start
                DateTime startTermin;

                // The routing predecessor is considered only when the consistency check is on and
                // none of the three options disabling routing consistency or passive shifting is
                // set. Otherwise the start is simply the reference end.
                if (!KonsitenzCheckDeaktiviert && !SettingsHelper.ExtSetting.TerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen && !SettingsHelper.ExtSetting.TerminierOptionenAlleAnderenAG && !SettingsHelper.ExtSetting.IstanpassungOptionenPassiveAGMitschieben)
                {
                    if (nachfolgerGleicheKostst.VorAfoItem != null)
                    {
                        // The predecessor in the routing ends later than the operation currently
                        // ahead on the machine, once its transit time and this operation's wait
                        // time are added, so the routing takes precedence over the machine
                        // sequence.
                        if (nachfolgerGleicheKostst.VorAfoItem.EndeTermin.AddTicks(nachfolgerGleicheKostst.VorAfoItem.Liegezeit.Ticks).AddTicks(nachfolgerGleicheKostst.Wartezeit.Ticks) > _IstArbgang.EndeTermin)
                        {
                            // Example with the option below on: predecessor ends 10:00, its
                            // Liegezeit is 1 h and this Wartezeit is 30 min. That gives 11:30,
                            // which beats a reference end of 11:00, so the start becomes 11:30.
                            startTermin = nachfolgerGleicheKostst.VorAfoItem.EndeTermin;

                            // With this option the start is the predecessor's end plus its transit
                            // time and this operation's wait time.
                            if(SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                                startTermin = nachfolgerGleicheKostst.VorAfoItem.EndeTermin.AddTicks(nachfolgerGleicheKostst.VorAfoItem.Liegezeit.Ticks).AddTicks(nachfolgerGleicheKostst.Wartezeit.Ticks);
                        }
                        else
                        {
                            // The machine reference ends later than the routing predecessor's
                            // ready time, so the machine sequence decides the start.
                            startTermin = _IstArbgang.EndeTermin;
                        }
                    }
                    else
                    {
                        startTermin = _IstArbgang.EndeTermin;
                    }
                }
                else
                {
                    startTermin = _IstArbgang.EndeTermin;
                }

                // When this operation belongs to the same order as the reference and the option is
                // set, this start overrides the ones above. Example: reference end 08:00,
                // reference Liegezeit 20 min and own Wartezeit 10 min give 08:30.
                if(nachfolgerGleicheKostst.BetaufItem.Betaufnr == _IstArbgang.BetaufItem.Betaufnr && SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                {
                    startTermin = _IstArbgang.EndeTermin.AddTicks(_IstArbgang.Liegezeit.Ticks).AddTicks(nachfolgerGleicheKostst.Wartezeit.Ticks);
                }

                // Unless scheduling in the past is allowed, the start is clamped to the current
                // time, so a reference end of yesterday yields a start of now.
                if (startTermin < DateTime.Now && !SettingsHelper.ExtSetting.TerminierOptionenInVergangenheitZulassen)
                {
                    startTermin = DateTime.Now;
                }

                if (!nachfolgerGleicheKostst.istIstArbgang() && !nachfolgerGleicheKostst.Fixiert)
                {
                    nachfolgerGleicheKostst.StartTermin = startTermin;
                }
                //Zustand zurücksetzen
                if (nachfolgerGleicheKostst.Zustand == ubEnumArbgangZustand.ProduzierenRuht)
                {
                    if (FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N" ||
                        nachfolgerGleicheKostst.Gutmenge <= 0)
                    {
                        nachfolgerGleicheKostst.Zustand = ubEnumArbgangZustand.Terminiert;
                    }
                }
                //Terminieren von aktuellen AFO
                terminierungsManager = new TerminierungsManagerLeitstand(nachfolgerGleicheKostst)
                {
                    AnschlussVariante = { Anschluss = false },
                    TerminierungsArt = ubEnumTerminierungsart.Vorwaerts
                };

                terminierungsManager.StartTerminierung(true, false);

                if (terminierungsManager.LeitstandMissingCalendarException != null)
                {
                    _ErrorString += terminierungsManager.LeitstandMissingCalendarException.Message + Environment.NewLine;
                }

                // The minimum gap is checked against the scheduled start after scheduling.
                // Example: reference end 08:00, start 08:05 and a 15-minute gap give 5 < 15, so
                // the start becomes startTermin plus 15 min, 08:20, and the operation is scheduled
                // again with the same manager.
                if (SettingsHelper.ExtSetting.TerminierOptionenMindestabstand > 0)
                {
                    if (nachfolgerGleicheKostst != null && _IstArbgang != null)
                    {
                        if ((nachfolgerGleicheKostst.StartTermin - _IstArbgang.EndeTermin).TotalMinutes <
                            SettingsHelper.ExtSetting.TerminierOptionenMindestabstand)
                        {
                            nachfolgerGleicheKostst.StartTermin = startTermin.AddMinutes(SettingsHelper.ExtSetting.TerminierOptionenMindestabstand);

                            terminierungsManager.StartTerminierung(true, false);

                            if (terminierungsManager.LeitstandMissingCalendarException != null)
                            {
                                _ErrorString += terminierungsManager.LeitstandMissingCalendarException.Message + Environment.NewLine;
                            }
                        }
                    }
                }


                // Records fixed operations already used as a push target. A fixed operation found
                // a second time ends the loop, which guarantees termination.
                var lCheckMindestabstandSoWeitVerschoben = new List<ubBoArbeitsgang>();
                while( true )
                {
                    // Finds the earliest-starting fixed, non-actual operation on the reference's
                    // cost center whose interval overlaps the current operation. Two intervals
                    // overlap when neither lies completely before or after the other.
                    ubBoArbeitsgang nmindestabstandAg = DataStoreManager.ArbeitsgangList.Where(xF => xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID && !xF.istIstArbgang()).OrderBy(xF => xF.StartTermin).ToList().Where(xF => xF.Fixiert && !(nachfolgerGleicheKostst.StartTermin >= xF.EndeTermin) && !(nachfolgerGleicheKostst.EndeTermin <= xF.StartTermin)).FirstOrDefault();
                    if (nmindestabstandAg == null || lCheckMindestabstandSoWeitVerschoben.Contains(nmindestabstandAg))
                        break;
                    lCheckMindestabstandSoWeitVerschoben.Add(nmindestabstandAg);
                    // The current operation is moved to the end of the blocking fixed operation
                    // and then re-checked, since the new position may overlap another fixed one.
                    nachfolgerGleicheKostst.StartTermin = nmindestabstandAg.EndeTermin;
                    if (SettingsHelper.ExtSetting.TerminierOptionenMindestabstand > 0)
                    {
                        if (nachfolgerGleicheKostst != null && _IstArbgang != null)
                        {
                            // Right after the assignment above the difference is zero, so any
                            // positive minimum gap is added here. Example: the fixed operation
                            // ends 12:00 and the gap is 10 min, so the new start is 12:10.
                            if ((nachfolgerGleicheKostst.StartTermin - nmindestabstandAg.EndeTermin).TotalMinutes < SettingsHelper.ExtSetting.TerminierOptionenMindestabstand)
                            {
                                nachfolgerGleicheKostst.StartTermin = nachfolgerGleicheKostst.StartTermin.AddMinutes(SettingsHelper.ExtSetting.TerminierOptionenMindestabstand);
                            }
                        }
                    }
                    terminierungsManager = new TerminierungsManagerLeitstand(nachfolgerGleicheKostst)
                    {
                        TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                        AnschlussVariante = { Anschluss = false }
                    };

                    // Rescheduling from the new start updates EndeTermin, which the next overlap
                    // query depends on.
                    terminierungsManager.StartTerminierung(true, false);

                    if (terminierungsManager.LeitstandMissingCalendarException != null)
                    {
                        _ErrorString += terminierungsManager.LeitstandMissingCalendarException.Message + Environment.NewLine;
                    }
                }

                // The placed operation becomes the reference, so the next operation in the list
                // starts after its end. The propagation calls below also receive it as their
                // reference.
                _IstArbgang = nachfolgerGleicheKostst;

                //Undo
                UndoItem.GruppenItems.Add(nachfolgerUndoItem);

                //Vor- und Nachfolger
                switch (SettingsHelper.ExtSetting.TerminierOptionen)
                {
                    // Only this operation is moved, without propagation.
                    case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                        break;
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang);
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang);
                        break;
                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang);
                        break;
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang);
                        break;
                    // Successors are pushed only when a later routing position of this operation's
                    // order starts before this operation's end, that is, when the routing order
                    // would otherwise be violated.
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        if (_IstArbgang.ArbeitsgangListe.FirstOrDefault(
                                                                            xF =>
                                                                            xF.Arbposnr >
                                                                            _IstArbgang.Arbposnr &&
                                                                            xF.StartTermin <
                                                                            _IstArbgang.EndeTermin) !=
                            null)
                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                            nachfolgerGleicheKostst,
                                                                                            UndoItem,
                                                                                            BetaufList,
                                                                                            _IstArbgang);
                        break;
                    // The additional true argument is passed for passive shifting in both
                    // directions.
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang,
                                                                                        true);
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang,
                                                                                        true);
                        break;

                    // Nothing is propagated in this mode.
                    case ubEnumSchiebeArt.EigNachfolgerVorgaengeraufglMaschine:
                        break;

                    // Any other mode propagates to successors only.
                    default:
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                        nachfolgerGleicheKostst,
                                                                                        UndoItem,
                                                                                        BetaufList,
                                                                                        _IstArbgang);
                        break;
                }


                // Runs regardless of the mode chosen above, so with this setting passive
                // predecessors and successors are always shifted in addition.
                if (SettingsHelper.ExtSetting.TerminierOptionenPassiveAGMitschieben)
                {
                    VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                    nachfolgerGleicheKostst,
                                                                                    UndoItem,
                                                                                    BetaufList,
                                                                                    _IstArbgang,
                                                                                    true);

                    VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                                                                    nachfolgerGleicheKostst,
                                                                                    UndoItem,
                                                                                    BetaufList,
                                                                                    _IstArbgang,
                                                                                    true);
                }

                //Strukturelle Abhängigkeiten

                StrukturTerminierungsManager.StrukturTerminierung(SettingsHelper.ExtSetting.TerminierOptionen,
                                                                  SettingsHelper.ExtSetting.TerminierOptionenStruktur,
                                                                  nachfolgerGleicheKostst.BetaufItem,
                                                                  UndoItem,
                                                                  SettingsHelper.IntSetting.PlausipruefungAktiv);


                // Adds the order number only once, so BetaufList stays free of duplicates across
                // iterations.
                if (BetaufList.IndexOf(nachfolgerGleicheKostst.BetaufItem.Betaufnr) == -1)
                {
                    BetaufList.Add(nachfolgerGleicheKostst.BetaufItem.Betaufnr);
                }

                if (_FolgeArbeitsgaengeSchieben != null)
                {
                    // Example: with Anzahl 3, the loop stops right after the third rescheduled
                    // operation. An Anzahl of 0 means no count limit.
                    if (_FolgeArbeitsgaengeSchieben.Anzahl > 0 && lCounter >= _FolgeArbeitsgaengeSchieben.Anzahl)
                    {
                        break;
                    }

                    // A BisZuDatum of DateTime.MinValue means no date limit. Otherwise the loop
                    // stops once the last placed operation starts after that date, although that
                    // operation itself stays moved.
                    if (_FolgeArbeitsgaengeSchieben.BisZuDatum != DateTime.MinValue &&
                        _IstArbgang.StartTermin > _FolgeArbeitsgaengeSchieben.BisZuDatum)
                    {
                        break;
                    }
                }
            }
        }
    }
}
