/*
 * Restores schedule consistency for a list of operations (ubBoArbeitsgang). For each candidate it
 * can first move a passive-machine operation behind its predecessor. It then reschedules the
 * predecessors, successors, both or neither, as the push mode says, and reschedules the structure
 * plan of the candidate's order. The work runs either synchronously or on a BackgroundWorker that
 * reports percent progress to a waiting form. All changes of one run go into one group undo item
 * kept in a field. After a background run succeeds, that item goes onto the Gantt undo list, every
 * view is refreshed and, if auto-save is on, the operations are saved.
 */
#region Using-Direktiven

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Terminierung.Enums;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung
{
    /// <summary>
    /// Holds the state of a run in fields that DoKonsistenzautomatik sets before DoWork reads them;
    /// each call overwrites them.
    /// </summary>
    public class Konsistenzautomatik
    {
        #region Felder

        
        /// <summary>
        /// Order numbers (Betaufnr) touched in the current run; it is passed to the predecessor and
        /// successor managers and is filled here without duplicates.
        /// </summary>
        private List<long> _BetaufList;
        /// <summary>
        /// When true, DoWork first moves an operation that ends no later than its predecessor's
        /// start to after that predecessor.
        /// </summary>
        private bool _IsPassivMaschine;

        /// <summary>
        /// Null in synchronous mode, which is how DoWork knows to skip progress reports.
        /// </summary>
        private BackgroundWorker _KonistenzWorker;
        /// <summary>
        /// Overrides the push modes from the external settings. It is only replaced by a non-null
        /// argument, so options from an earlier call on the same instance stay in effect.
        /// </summary>
        private ubKonsistenzAutomatikOptionen _KonsistenzAutomatikOptionen;
        /// <summary>
        /// Group undo item for the whole run; it is created from the first candidate and receives
        /// one item per candidate.
        /// </summary>
        private ubBoUndoRedoItem _UndoItem;
        /// <summary>
        /// Exists only for background runs and is disposed when the worker completes, with or
        /// without an error.
        /// </summary>
        private lanveNiaWaiting _WaitingForm;

        #endregion

        #region Methoden


        // ReSharper disable once CognitiveComplexity
        private void DoWork(List<ubBoArbeitsgang> xKandidatenListe)
        {
            // Reset so that a run with no candidates leaves no undo item for RunworkerCompleted to
            // register.
            _UndoItem = null;

            // A background run with a null list reports 100 % and ends. The list is also null when
            // the worker argument is not a List<ubBoArbeitsgang>.
            if (_KonistenzWorker != null && xKandidatenListe == null)
            {
                _KonistenzWorker.ReportProgress(100);
                return;
            }

            int vLaufvar = 0;

            _BetaufList = new List<long>();

            foreach (var arbgangItem in xKandidatenListe)
            {
                vLaufvar++;

                // Percent done after each candidate. With 3 candidates: 100.0/3*1 = 33.3 rounds to
                // 33, then 67, then 100.
                _KonistenzWorker?.ReportProgress((int)Math.Round(100.0 / xKandidatenListe.Count * vLaufvar));

                if (_UndoItem == null)
                {
                    // The first candidate also seeds the group item that collects the
                    // per-candidate items below.
                    _UndoItem = UndoRedoManager.UndoRedoItemErzeugen(arbgangItem);
                }

                // Snapshot of this candidate, taken before anything below changes it.
                var vUndoItemArbgang = UndoRedoManager.UndoRedoItemErzeugen(arbgangItem);

                // Für Passive Maschinen
                if (_IsPassivMaschine && arbgangItem.VorAfoItem != null && !arbgangItem.istIstArbgang()
                    && arbgangItem.Zustand != ubEnumArbgangZustand.FertigenBeendet
                    && arbgangItem.EndeTermin <= arbgangItem.VorAfoItem.StartTermin)
                {
                    // Start = predecessor end + predecessor idle time + own waiting time;
                    // rescheduling backward from there keeps the operation after its predecessor.
                    arbgangItem.StartTermin = arbgangItem.VorAfoItem.EndeTermin.AddTicks(arbgangItem.VorAfoItem.Liegezeit.Ticks).AddTicks(arbgangItem.Wartezeit.Ticks);

                    // Example: predecessor ends 10:00, its Liegezeit is 1 h and the own Wartezeit
                    // is 30 min, so the start becomes 11:30. Only operations that are not actual,
                    // not finished and end no later than the predecessor's start qualify.
                    var vAgSchieber = new TerminierungsManagerLeitstand(arbgangItem)
                    {
                        TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts
                    };

                    vAgSchieber.StartTerminierung(true, false, null);

                    _UndoItem.GruppenItems.Add(vUndoItemArbgang);
                }

                // Push mode for this candidate comes from the external settings unless an options
                // object was given.
                var vSchiebeart = SettingsHelper.ExtSetting.KonsistenzautomatikOptionen;
                var vSchiebeartStruktur = SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur;

                if (_KonsistenzAutomatikOptionen != null)
                {
                    vSchiebeart = _KonsistenzAutomatikOptionen.SchiebeArt;
                    vSchiebeartStruktur = _KonsistenzAutomatikOptionen.SchiebeArtStrukturen;
                }

                // Selects which neighbours of the candidate get rescheduled.
                switch (vSchiebeart)
                {
                    // bc
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        // Both directions are rescheduled: predecessors first, then successors,
                        // sharing the same undo item and order list.
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem);
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem, false, null, _KonsistenzAutomatikOptionen);
                        break;
                    // EndTermin
                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem, false, null, _KonsistenzAutomatikOptionen);
                        break;
                    // bcEnd-Fenster
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem);
                        break;
                    // Harte Kette
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        // Successors are pushed only when some operation in the list with a higher
                        // Arbposnr starts before this candidate ends, that is, when they overlap;
                        // otherwise nothing moves.
                        if (arbgangItem.ArbeitsgangListe.FirstOrDefault(xF => xF.Arbposnr > arbgangItem.Arbposnr && xF.StartTermin < arbgangItem.EndeTermin) != null)
                        {
                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem, false, null, _KonsistenzAutomatikOptionen);
                            break;
                        }

                        break;
                    // Both directions are rescheduled, and this is the only mode that passes true
                    // as the extra argument.
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem, true);
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem, true, null, _KonsistenzAutomatikOptionen);
                        break;
                    // No neighbours move, but the structure scheduling below still runs.
                    case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                        break;
                    // Weiche Kette
                    default:
                        // Any other mode pushes successors only, the same as NurDieNachfolgenden.
                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Konsistenzautomatik, arbgangItem, _UndoItem, _BetaufList, arbgangItem, false, null, _KonsistenzAutomatikOptionen);
                        break;
                }

                // Strukturarbeitspläne terminieren
                StrukturTerminierungsManager.StrukturTerminierung(vSchiebeart, vSchiebeartStruktur, arbgangItem.BetaufItem, _UndoItem, SettingsHelper.IntSetting.PlausipruefungAktiv, false);

                // The IndexOf check keeps each order number in the list only once.
                if (_BetaufList.IndexOf(arbgangItem.BetaufItem.Betaufnr) == -1)
                {
                    _BetaufList.Add(arbgangItem.BetaufItem.Betaufnr);
                }

                // For the first candidate, this snapshot and the group item were both made from
                // the same operation.
                _UndoItem.GruppenItems.Add(vUndoItemArbgang);
            }
        }

        /// <summary>
        /// A non-list argument becomes null, which DoWork treats as nothing to do.
        /// </summary>
        private void KonistenzWorkerDoWork(object xSender, DoWorkEventArgs xE)
        {
            DoWork(xE.Argument as List<ubBoArbeitsgang>);
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so the label can be set
        /// directly.
        /// </summary>
        private void KonistenzWorkerProgressChanged(object xSender, ProgressChangedEventArgs xE)
        {
            _WaitingForm.ReflblFortscrhitt.Text = $"{xE.ProgressPercentage} %";
        }

        private void KonistenzWorkerRunWorkerCompleted(object xSender, RunWorkerCompletedEventArgs xE)
        {
            // If DoWork threw an exception, the message is shown and RunworkerCompleted is
            // skipped, so there is no undo entry and no refresh.
            if (xE.Error != null)
            {
                _WaitingForm?.Dispose();
                MessageBox.Show(xE.Error.Message);
                return;
            }

            RunworkerCompleted();
        }

        #endregion

        #region öffentliche Methoden
        /// <summary>
        /// Overload without options; options stored by an earlier call stay in effect.
        /// </summary>
        public void DoKonsistenzautomatik(List<ubBoArbeitsgang> xKandidatenListe, bool xInBackground, bool xIsPassivMaschine)
        {
            DoKonsistenzautomatik(xKandidatenListe,xInBackground,null,xIsPassivMaschine);
        }

        public void DoKonsistenzautomatik(List<ubBoArbeitsgang> xKandidatenListe, bool xInBackground, ubKonsistenzAutomatikOptionen xKonsistenzAutomatikOptionen, bool xIsPassivMaschine)
        {
            if (xKonsistenzAutomatikOptionen != null)
            {
                _KonsistenzAutomatikOptionen = xKonsistenzAutomatikOptionen;
            }
            _IsPassivMaschine = xIsPassivMaschine;

            // Background mode shows the waiting form and starts the worker, so this method returns
            // before the work is done.
            if (xInBackground)
            {
                _WaitingForm = new lanveNiaWaiting { ReflblAktion = { Text = BRIRITOR.Majesty.Leitstand.ResourcesLayer.TextRessource.KonsistenzautomatikFuerKostenstelleWirdDurchgefuehrt } };
                _WaitingForm.Show();
                _KonistenzWorker = new BackgroundWorker();
                _KonistenzWorker.ProgressChanged += KonistenzWorkerProgressChanged;
                _KonistenzWorker.RunWorkerCompleted += KonistenzWorkerRunWorkerCompleted;
                // Must be true before the worker starts, because ReportProgress throws otherwise.
                _KonistenzWorker.WorkerReportsProgress = true;
                _KonistenzWorker.DoWork += KonistenzWorkerDoWork;
                _KonistenzWorker.RunWorkerAsync(xKandidatenListe);
            }
            else
            {
                // Without a worker, DoWork runs without progress reports. This path does not call
                // RunworkerCompleted, so no undo entry is registered and no view is refreshed
                // here.
                _KonistenzWorker = null;
                DoWork(xKandidatenListe);
            }
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Final step of a successful background run: it registers the undo item, reloads the views
        /// from the changed data and saves if configured.
        /// </summary>
        private void RunworkerCompleted()
        {
            _WaitingForm?.Dispose();

            // Null when the run had no candidates.
            if (_UndoItem != null)
            {
                GrafManager.SchedGanttManager.UndoList.Add(_UndoItem);
            }

            GrafManager.schedGebirgeManager.ubRefresh();

            // Views reload around the first operation whose Gantt object is selected, or around
            // null if none is selected.
            GrafManager.SchedDurchlaufManager.LoadBalken(BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => GrafManager.SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
            GrafManager.SchedGanttManager.RefreshMaschinenlistenAsync();

            // workflow
            GrafManager.SchedMainManager.RefreshWorkflow();
            GrafManager.SchedMainManager.RefreshToolstripItems();

            // The structure view is reloaded when structure bars are the graphic variant or an own
            // structure view exists. It then scrolls to the earliest start and zooms.
            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenStruktur ||
                GrafManager.SchedStrukturManager.ManageScheduleOwnStruktur != null)
            {
                GrafManager.SchedStrukturManager.LoadBalken(BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => GrafManager.SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
                GrafManager.SchedStrukturManager.DoScrollToDateTime(GrafManager.SchedStrukturManager.SmallestBeginn, true);
                GrafManager.SchedStrukturManager.ZoomOwnStruktur();

            }
            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
            {
                GrafManager.schedRessourcenManager.LoadBalken(BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => GrafManager.SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
            }

            GrafManager.SchedMainManager.RefreshMeldungen();

            // Konfliktauswertung
            GrafManager.SchedMainManager.RefreshKonfliktauswertung();

            //Gantt Layout neu erstellen
            GrafManager.SchedGanttManager.ManageScheduleGantt.Refresh();

            // Speicherautomatik
            if (!SettingsHelper.ExtSetting.SpeicherAutomatikAktiv) return;
            // Auto-save stores the changed operations after all views are refreshed.
            var vSaveMgr = new SaveManager();
            vSaveMgr.SaveArbgaenge(true, true, false);
        }

        #endregion
    }
}
