/*
 * Re-plans the operations of one cost center after an actual-state operation, the anchor given to
 * the constructor, has changed. ExecuteIstAnpassungAsync settles the scheduling options and then
 * calls DoWork. DoWork first reschedules the anchor's own routing neighbours according to the push
 * mode. It then walks the other operations on the same cost center in start order, chaining each
 * one behind the previously moved one and rescheduling its neighbours and order structure. Every
 * change is recorded in the caller's UndoItem, and missing-calendar messages are collected in one
 * error string. In async mode the work runs on a pool thread behind a waiting dialog, and
 * RunworkerCompleted then refreshes the views, reports errors and optionally saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// An instance holds per-run state: the anchor, the order list and the error text. The anchor
    /// it ends with is where a further run on the same instance starts.
    /// </summary>
    public class IstAnpassungsManager
    {
        #region Felder

        /// <summary>
        /// Undo group that gets one entry per moved operation and is passed to every scheduling
        /// manager. It has to be assigned before any run that moves something, because DoWork adds
        /// to its GruppenItems directly. RunworkerCompleted pushes it onto the Gantt undo list.
        /// </summary>
        public ubBoUndoRedoItem UndoItem;

        /// <summary>
        /// Order numbers (Betaufnr) shared with the predecessor/successor managers. It is cleared
        /// at the start of each run, and DoWork appends each moved operation's order number only
        /// once.
        /// </summary>
        private readonly List<long> _BetaufList = new List<long>();

        /// <summary>
        /// Collects one line per missing-calendar message from a forward scheduling. It is reset
        /// per run and shown in a single message box after an async run.
        /// </summary>
        private string _ErrorString;

        /// <summary>
        /// Current anchor. It starts as the constructor's operation and is replaced by each
        /// operation DoWork moves, so later candidates are placed behind the previous one.
        /// </summary>
        private ubBoArbeitsgang _IstArbgang;

        /// <summary>
        /// Options actually used for a run. This is either the caller's object, held by reference
        /// so overrides made below also reach the caller, or an object built from the extended
        /// settings.
        /// </summary>
        private ubTerminierungsOptionen _TerminierungsOptionen;

        /// <summary>
        /// Waiting dialog, created only in async mode. Its progress label is updated on the UI
        /// thread, and it is disposed in RunworkerCompleted.
        /// </summary>
        private lanveNiaWaiting _WaitingForm;

        #endregion Felder

        #region Konstruktoren

        public IstAnpassungsManager(ubBoArbeitsgang xIstArbeitsgang)
        {
            _IstArbgang = xIstArbeitsgang;
        }

        #endregion Konstruktoren

        #region Eigenschaften

        /// <summary>
        /// When false, DoWork runs on the calling thread. The method then returns without the
        /// dialog, undo registration, view refresh, error box or autosave that RunworkerCompleted
        /// performs.
        /// </summary>
        public bool Async { get; set; }

        /// <summary>
        /// When true, DoWork stops after the anchor's own neighbour and passive passes and leaves
        /// the other operations on the cost center untouched.
        /// </summary>
        public bool NurIstArbeitsgang { get; set; }

        /// <summary>
        /// Optional override. When null, the options are rebuilt from the extended settings on
        /// every run.
        /// </summary>
        public ubTerminierungsOptionen TerminierungsOptionen { get; set; }
        #endregion Eigenschaften
        
        #region Methoden

        /// <summary>
        /// Declared async void, so callers cannot await completion. In async mode it returns at the
        /// first await, and the finishing steps run later on the UI context.
        /// </summary>
        public async void ExecuteIstAnpassungAsync()
        {
            _ErrorString = string.Empty;

            if (TerminierungsOptionen != null)
            {
                _TerminierungsOptionen = TerminierungsOptionen;
            }
            else
            {
                // Rebuilt on each call, so settings changed between runs take effect. The
                // gap-filling flag for structures comes from the structure push option.
                _TerminierungsOptionen = new ubTerminierungsOptionen
                {
                    AGZeitichVorISTAGmitnehmen = SettingsHelper.ExtSetting.IstanpassungAlleAGOhneISTZustandVerschieben,
                    BeiParallelenKoststFremdeAfoAuchVerschieben = SettingsHelper.ExtSetting.IstanpassungParallelFremdFolgeAfosVerschieben,
                    EigeneAGdesISTAGNichtMitschieben = SettingsHelper.ExtSetting.IstanpassungPreventEigeneAGMitschieben,
                    FixierungNichtAufheben = SettingsHelper.ExtSetting.IstanpassungFixierungNichtAufheben,
                    HinterDieFreigegebenenAnhaengen = SettingsHelper.ExtSetting.IstanpassungHinterDieFreigegebenenAnhaengen,
                    IstanpassungNurFuerFreigegebene = SettingsHelper.ExtSetting.IstanpassungNurFuerFreigegebene,
                    KonsistenzNichtBeruecksichtigen = SettingsHelper.ExtSetting.IstanpassungKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen,
                    SchiebeArt = SettingsHelper.ExtSetting.IstanpassungTerminierOptionen,
                    SchiebeArtStrukturen = SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur,
                    StartVonPlanBAInVergangenheit = SettingsHelper.ExtSetting.IstanpassungInVergangenheitZulassen,
                    StrukturenLueckenFuellen = SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur.LueckenErstFuellen,
                    BisTageAktiv = SettingsHelper.ExtSetting.IstanpassungBisTageAktiv,
                    BisTage = SettingsHelper.ExtSetting.IstanpassungBisTage,
                    BisDatumAktiv = SettingsHelper.ExtSetting.IstanpassungBisDatumAktiv,
                    BisDatum = SettingsHelper.ExtSetting.IstanpassungBisDatum
                };
            }

            // On a passive cost center the mode is forced to NurDiesenArbeitsgang, which matches
            // no move in either switch of DoWork. The value is written into the options object, so
            // it also governs the per-candidate switch.
            if (_IstArbgang.KoststItem.Passiv)
            {
                _TerminierungsOptionen.SchiebeArt = ubEnumSchiebeArt.NurDiesenArbeitsgang;
            }

            // Cleared so that order numbers recorded by an earlier run on this instance are not
            // carried over.
            _BetaufList.Clear();

            if (!Async)
            {
                DoWork();
                return;
            }

            // The caption shows the cost center ID followed by its first description in brackets.
            _WaitingForm = new lanveNiaWaiting
            {
                Text = " " + _IstArbgang.KoststItem.KoststID + " (" + _IstArbgang.KoststItem.Bezeichnung1 + ")", ReflblAktion = { Text = TextRessource.IstanpassungFuerKostenstelleWirdDurchgefuehrt }
            };
            _WaitingForm.Show();

            // Progress<int> is created here on the UI thread, so its callbacks are posted back to
            // that thread's synchronization context. This lets the handler update the dialog while
            // DoWork runs on the thread pool.
            var istAnpassungProgress = new Progress<int>(IstAnpassungsWorkerProgressChanged);

            // After the await, execution resumes on the captured UI context, which allows
            // RunworkerCompleted to touch controls.
            await Task.Run(() => DoWork(istAnpassungProgress));

            RunworkerCompleted();
        }

        /// <summary>
        /// Runs on the caller's thread with xProgress null, or on a pool thread with a progress
        /// sink. Progress reports are skipped when the sink is null.
        /// </summary>
        private void DoWork(IProgress<int> xProgress = null)
        {
            // When own operations of the anchor must not be moved, both the push-mode switch and
            // the anchor's structure pass are skipped.
            if (!_TerminierungsOptionen.EigeneAGdesISTAGNichtMitschieben)
            {
                // The push mode selects which routing neighbours of the anchor are rescheduled:
                // both directions, successors only, predecessors only, successors only on overlap,
                // both with the passive flag, or none.
                switch (_TerminierungsOptionen.SchiebeArt)
                {
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        {
                            VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang);
                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                            break;
                        }
                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        {
                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                            break;
                        }
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        {
                            VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang);
                            break;
                        }
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        {
                            // Example: the anchor at position 20 ends at 12:00 and position 30 of
                            // the same routing starts at 11:00. It overlaps, so successors are
                            // pushed. If every later position starts at 12:00 or after, nothing
                            // moves.
                            if (_IstArbgang.ArbeitsgangListe.FirstOrDefault(xF => xF.Arbposnr > _IstArbgang.Arbposnr && xF.StartTermin < _IstArbgang.EndeTermin) != null)
                            {
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                            }
                            break;
                        }
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        {
                            VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, true);
                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, true, _TerminierungsOptionen);
                            break;
                        }
                    case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                    case ubEnumSchiebeArt.EigNachfolgerVorgaengeraufglMaschine:
                        {
                            break;
                        }
                    // Any unlisted mode falls back to successor scheduling.
                    default:
                        {
                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                            break;
                        }
                }

                // Re-plans the anchor's order structure after its neighbours have moved.
                StrukturTerminierungsManager.StrukturTerminierung(_TerminierungsOptionen.SchiebeArt, _TerminierungsOptionen.SchiebeArtStrukturen, _IstArbgang.BetaufItem, UndoItem, SettingsHelper.IntSetting.PlausipruefungAktiv);
            }

            // This passive pass runs even when the own-operations option skipped the switch above.
            if (SettingsHelper.ExtSetting.IstanpassungOptionenPassiveAGMitschieben)
            {
                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, true);
                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, true, _TerminierungsOptionen);
            }

            if (NurIstArbeitsgang)
            {
                return;
            }

            // Candidates on the anchor's cost center are picked under a lock on the shared
            // operation list and processed after the lock is released.
            var nachfolgerGleicheKostStList = new List<ubBoArbeitsgang>();
            lock (DataStoreManager.ArbeitsgangList)
            {
                var nr = 0;
                // Same cost center, excluding actual-state operations, in ascending start order.
                var sortedList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID && !xF.istIstArbgang()).OrderBy(xF => xF.StartTermin).ToList();

                // Released operations come first, each group ordered by start. OrderByDescending
                // on a bool sorts true first.
                if (SettingsHelper.ExtSetting.IstanpassungFreigegebeneNachVorneZiehen)
                {
                    sortedList = sortedList.OrderByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.StartTermin).ToList();
                }

                foreach (var arbgang in sortedList)
                {
                    // nr equals 1 only for the first sorted operation.
                    nr++;
                    // Wenn zu verschiebender Arbeitsgang fixiert ist, dann hinter den nächst kommenden fixierten verschieben und Fixierung NICHT aufheben
                    if (arbgang.Fixiert && _TerminierungsOptionen.FixierungNichtAufheben && nr == 1 && arbgang.EndeTermin > _IstArbgang.EndeTermin)
                    {
                        // Only the first candidate can take over as anchor, and only when it is
                        // fixed, fixation is kept and it ends after the current anchor. It still
                        // runs through the filters below and may also be taken as a candidate.
                        _IstArbgang = arbgang;
                    }

                    // With the released-only option, unreleased operations are left in place.
                    if (!arbgang.Freigegeben && _TerminierungsOptionen.IstanpassungNurFuerFreigegebene)
                    {
                        continue;
                    }

                    // Operations starting before the anchor are taken along only when the option
                    // for earlier operations is set.
                    if (arbgang.StartTermin < _IstArbgang.StartTermin && !_TerminierungsOptionen.AGZeitichVorISTAGmitnehmen)
                    {
                        continue;
                    }

                    // Day horizon counted from now. The switch comes from the options, but the day
                    // count is read from the extended settings. Example: 7 days on the 1st at
                    // 08:00 skips anything starting after the 8th at 08:00.
                    if (_TerminierungsOptionen.BisTageAktiv && arbgang.StartTermin > DateTime.Now.AddDays(SettingsHelper.ExtSetting.IstanpassungBisTage))
                    {
                        continue;
                    }

                    // Compares dates only, and MinValue means no limit. An operation starting at
                    // any time on the limit date is still taken.
                    if (_TerminierungsOptionen.BisDatumAktiv && _TerminierungsOptionen.BisDatum != DateTime.MinValue && arbgang.StartTermin.Date > _TerminierungsOptionen.BisDatum.Date)
                    {
                        continue;
                    }

                    nachfolgerGleicheKostStList.Add(arbgang);
                }
            }
            var i = 0;
            foreach (var nachfolgerGleicheKostst in nachfolgerGleicheKostStList)
            {
                // Example with three candidates: the reports are 33, 67 and 100 percent.
                i++;
                //Splashscreen to Report progress on long terminierung
                xProgress?.Report((int)Math.Round(100.0d / nachfolgerGleicheKostStList.Count * i, 0));

                // Undo snapshot taken before this operation changes. It joins the group only when
                // the operation is actually handled below.
                var lundoItem = UndoRedoManager.UndoRedoItemErzeugen(nachfolgerGleicheKostst);
                DateTime neuStart;
                // If the cost center is passive and the successor is not Terminiert, the operation
                // is aligned backwards to its successor instead of being chained to the anchor.
                // Example: the successor starts at 14:00 with 30 min wait time and this lay time
                // is 15 min, so the end becomes 13:15. The anchor stays unchanged.
                if (nachfolgerGleicheKostst.KoststItem.Passiv && nachfolgerGleicheKostst.NachAfoItem != null && nachfolgerGleicheKostst.NachAfoItem.Zustand != ubEnumArbgangZustand.Terminiert)
                {
                    nachfolgerGleicheKostst.EndeTermin = (nachfolgerGleicheKostst.NachAfoItem.StartTermin.AddTicks(nachfolgerGleicheKostst.NachAfoItem.Wartezeit.Ticks * -1)).AddTicks(nachfolgerGleicheKostst.Liegezeit.Ticks * -1);
                    new TerminierungsManagerLeitstand(nachfolgerGleicheKostst)
                    {
                        TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts,
                        AnschlussVariante = { Anschluss = false }
                    }.StartTerminierung(true);
                    UndoItem.GruppenItems.Add(lundoItem);
                    continue;
                }
                // Unless consistency is ignored or the mode is "vor", the previous operation in
                // the routing wins when it, plus its lay time and this operation's wait time, ends
                // after the anchor.
                // That keeps the routing order intact.
                if (!_TerminierungsOptionen.KonsistenzNichtBeruecksichtigen && (_TerminierungsOptionen.SchiebeArt != ubEnumSchiebeArt.AlleAnderenArbeitsgaenge && nachfolgerGleicheKostst.VorAfoItem != null && nachfolgerGleicheKostst.VorAfoItem.EndeTermin.AddTicks(nachfolgerGleicheKostst.VorAfoItem.Liegezeit.Ticks).AddTicks(nachfolgerGleicheKostst.Wartezeit.Ticks) > _IstArbgang.EndeTermin))
                {
                    // Example: the anchor ends at 10:00, and the predecessor ends at 10:30 with 15
                    // min lay time plus 5 min wait time. 10:50 > 10:00, so the start is 10:30, or
                    // 10:50 when the setting adds those times.
                    neuStart = nachfolgerGleicheKostst.VorAfoItem.EndeTermin;
                    if (SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                    {
                        neuStart = neuStart.AddTicks(nachfolgerGleicheKostst.VorAfoItem.Liegezeit.Ticks);
                        neuStart = neuStart.AddTicks(nachfolgerGleicheKostst.Wartezeit.Ticks);
                    }
                }
                else
                {
                    // Otherwise the operation is chained directly to the anchor's end.
                    neuStart = _IstArbgang.EndeTermin;
                }
                // For the same order as the anchor, the anchor's lay time and this wait time are
                // added on top, also after the predecessor branch.
                if (nachfolgerGleicheKostst.BetaufItem.Betaufnr == _IstArbgang.BetaufItem.Betaufnr && SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                {
                    neuStart = neuStart.AddTicks(_IstArbgang.Liegezeit.Ticks);
                    neuStart = neuStart.AddTicks(nachfolgerGleicheKostst.Wartezeit.Ticks);
                }
                // Fixed operations stay put only when the extended setting, not the run options,
                // keeps fixation. Such an operation gets no undo entry and does not become the
                // anchor.
                if (!nachfolgerGleicheKostst.Fixiert || !SettingsHelper.ExtSetting.IstanpassungFixierungNichtAufheben)
                {
                    // Unless past starts are allowed, the start is clamped to the current time.
                    if (neuStart < DateTime.Now && !_TerminierungsOptionen.StartVonPlanBAInVergangenheit)
                    {
                        neuStart = DateTime.Now;
                    }
                    // The start is set directly only for own, non-collective cost centers without
                    // a supplier, unless the option allows moving those too. Otherwise forward
                    // scheduling starts from the existing start.
                    if ((nachfolgerGleicheKostst.KoststItem.LieferantItem == null && !nachfolgerGleicheKostst.KoststItem.IstSammelKostenstelle) || _TerminierungsOptionen.BeiParallelenKoststFremdeAfoAuchVerschieben)
                    {
                        nachfolgerGleicheKostst.StartTermin = neuStart;
                        // A stopped operation returns to Terminiert when the firm parameter
                        // (default J) is N or its good quantity is zero or less.
                        if (nachfolgerGleicheKostst.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt && (FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N" || nachfolgerGleicheKostst.Gutmenge <= 0))
                        {
                            nachfolgerGleicheKostst.Zustand = ubEnumArbgangZustand.Terminiert;
                        }
                    }

                    // Forward scheduling without connection from the start set above. A missing
                    // calendar is read from the manager after the call and collected.
                    var lm1 = new TerminierungsManagerLeitstand(nachfolgerGleicheKostst) { TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts, AnschlussVariante = { Anschluss = false } };
                    lm1.StartTerminierung(true);
                    if (lm1.LeitstandMissingCalendarException != null)
                    {
                        _ErrorString += lm1.LeitstandMissingCalendarException.Message + Environment.NewLine;
                    }

                    // Minimum gap in minutes to the anchor's end. Example: a gap of 10, the anchor
                    // ends at 10:00, neuStart is 10:00 and the scheduled start is 10:04. 4 < 10,
                    // so the start becomes 10:10, counted from neuStart, and scheduling reruns.
                    if (SettingsHelper.ExtSetting.IstanpassungAbstand > 0 && nachfolgerGleicheKostst != null && _IstArbgang != null)
                    {
                        if ((nachfolgerGleicheKostst.StartTermin - _IstArbgang.EndeTermin).TotalMinutes < SettingsHelper.ExtSetting.IstanpassungAbstand)
                        {
                            nachfolgerGleicheKostst.StartTermin = neuStart.AddMinutes(SettingsHelper.ExtSetting.IstanpassungAbstand);
                            lm1.StartTerminierung(true);
                            if (lm1.LeitstandMissingCalendarException != null)
                            {
                                _ErrorString += lm1.LeitstandMissingCalendarException.Message + Environment.NewLine;
                            }
                        }
                    }

                    // First fixed operation on the cost center whose span overlaps this one. Spans
                    // that only touch at an end point do not count.
                    var intersectingIstAg = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID && !xF.istIstArbgang()).OrderBy(xF => xF.StartTermin).ToList()
                        .FirstOrDefault(xF => xF.Fixiert && !(nachfolgerGleicheKostst.StartTermin >= xF.EndeTermin) && !(nachfolgerGleicheKostst.EndeTermin <= xF.StartTermin));
                    var counter = 0;
                    // While fixation is kept, the operation is pushed behind each overlapping
                    // fixed one, rescheduled, and the query is rerun. The counter ends the loop
                    // after 1001 moves.
                    while (intersectingIstAg != null && _TerminierungsOptionen.FixierungNichtAufheben)
                    {
                        nachfolgerGleicheKostst.StartTermin = intersectingIstAg.EndeTermin;
                        var tsManager = new TerminierungsManagerLeitstand(nachfolgerGleicheKostst) { TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts, AnschlussVariante = { Anschluss = false } };
                        tsManager.StartTerminierung(true);
                        if (tsManager.LeitstandMissingCalendarException != null)
                        {
                            _ErrorString += tsManager.LeitstandMissingCalendarException.Message + Environment.NewLine;
                        }
                        intersectingIstAg = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID && !xF.istIstArbgang()).OrderBy(xF => xF.StartTermin).ToList()
                            .FirstOrDefault(xF => xF.Fixiert && !(nachfolgerGleicheKostst.StartTermin >= xF.EndeTermin) && !(nachfolgerGleicheKostst.EndeTermin <= xF.StartTermin));
                        counter++;
                        if (counter > 1000)
                        {
                            break;
                        }
                    }
                    // When fixation may be lifted, a moved fixed operation loses its fixation.
                    if (nachfolgerGleicheKostst.Fixiert && !_TerminierungsOptionen.FixierungNichtAufheben)
                    {
                        nachfolgerGleicheKostst.Fixiert = false;
                    }

                    // The moved operation becomes the anchor, so the next candidate is chained
                    // behind it and the neighbour managers below get it as reference.
                    _IstArbgang = nachfolgerGleicheKostst;

                    UndoItem.GruppenItems.Add(lundoItem);
                    // Same push-mode dispatch as for the original anchor, now for the moved
                    // operation. Here the default case uses the overload without the passive flag
                    // and options.
                    switch (_TerminierungsOptionen.SchiebeArt)
                    {
                        case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                            {
                                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang);
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                                break;
                            }
                        case ubEnumSchiebeArt.NurDieNachfolgenden:
                            {
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                                break;
                            }
                        case ubEnumSchiebeArt.NurDieVorherigen:
                            {
                                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang);
                                break;
                            }
                        case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                            {
                                // The anchor is this operation now, so the overlap test looks at
                                // its own routing.
                                if (_IstArbgang.ArbeitsgangListe.FirstOrDefault(xF => xF.Arbposnr > _IstArbgang.Arbposnr && xF.StartTermin < _IstArbgang.EndeTermin) != null)
                                {
                                    VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, false, _TerminierungsOptionen);
                                }
                                break;
                            }
                        case ubEnumSchiebeArt.PassiveMitschieben:
                            {
                                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, true);
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, true, _TerminierungsOptionen);
                                break;
                            }
                        case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                        case ubEnumSchiebeArt.EigNachfolgerVorgaengeraufglMaschine:
                            {
                                break;
                            }
                        default:
                            {
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang);
                                break;
                            }
                    }

                    // The passive pass repeats per moved operation when the setting is on.
                    if (SettingsHelper.ExtSetting.IstanpassungOptionenPassiveAGMitschieben)
                    {
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, true);
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Istanpassung, nachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, true, _TerminierungsOptionen);
                    }

                    // Re-plans the moved operation's order structure after its neighbours.
                    StrukturTerminierungsManager.StrukturTerminierung(_TerminierungsOptionen.SchiebeArt, _TerminierungsOptionen.SchiebeArtStrukturen, nachfolgerGleicheKostst.BetaufItem, UndoItem, SettingsHelper.IntSetting.PlausipruefungAktiv);
                    // IndexOf keeps each order number in the list only once.
                    if (_BetaufList.IndexOf(nachfolgerGleicheKostst.BetaufItem.Betaufnr) == -1)
                    {
                        _BetaufList.Add(nachfolgerGleicheKostst.BetaufItem.Betaufnr);
                    }
                }
            }
        }

        /// <summary>
        /// Invoked on the UI thread through Progress&lt;int&gt;, only in async mode where the
        /// dialog exists.
        /// </summary>
        private void IstAnpassungsWorkerProgressChanged(int xProgress)
        {
            _WaitingForm.ReflblFortscrhitt.Text = $@"{xProgress} %";
        }

        /// <summary>
        /// Finishing steps of an async run on the UI thread: close the dialog, make the run
        /// undoable, refresh the views, report errors and optionally save.
        /// </summary>
        private void RunworkerCompleted()
        {
            _WaitingForm?.Dispose();

            // Registers the whole group as one undo step.
            SchedGanttManager.UndoList.Add(UndoItem);
            schedGebirgeManager.ubRefresh();
            // The Gantt selection decides which operation's bars are loaded. With nothing
            // selected, null is passed.
            SchedDurchlaufManager.LoadBalken(DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
            SchedGanttManager.RefreshMaschinenlistenAsync();
            SchedMainManager.RefreshWorkflow();
            SchedMainManager.RefreshToolstripItems();
            SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems(null);
            SchedMainManager.RefreshPoolplaner();
            // Structure bars are reloaded for the structure variant or when an own structure view
            // exists.
            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenStruktur || SchedStrukturManager.ManageScheduleOwnStruktur != null)
            {
                SchedStrukturManager.LoadBalken(DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
                SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn);
                SchedStrukturManager.ZoomOwnStruktur();
            }
            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
            {
                schedRessourcenManager.LoadBalken(DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
            }
            SchedMainManager.RefreshMeldungen();
            SchedMainManager.RefreshKonfliktauswertung();
            SchedGanttManager.ManageScheduleGantt.Refresh();

            // Shown only when at least one scheduling reported a missing calendar.
            if (!string.IsNullOrEmpty(_ErrorString))
            {
                MessageBox.Show(string.Format(TextRessource.FolgendeArbeitsgaengeKonntenNichtTerminiertWerden, Environment.NewLine, _ErrorString), TextRessource.FehlerhafteTerminierung, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Autosave comes last, after any error message has been acknowledged.
            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
            {
                var saveManager = new SaveManager();
                saveManager.SaveArbgaenge(true, true);
            }
        }

        #endregion Methoden
    }
}
