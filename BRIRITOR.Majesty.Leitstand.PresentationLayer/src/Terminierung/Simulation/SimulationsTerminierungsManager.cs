/*
 * Runs a simulation on a BackgroundWorker that, for each ubDbiKostst node in the simulation Gantt,
 * picks a reference Arbeitsgang, optionally reschedules its predecessors, successors and
 * structure, and then lines the other Arbeitsgang objects of the same Kostst up one after another
 * behind it. Each Arbeitsgang that is placed is forward scheduled, pushed past fixed Arbeitsgang
 * objects when fixations are kept, and then becomes the reference for the next one.
 * StartSimulation prepares the options, a waiting form and the worker. DoWork runs on the worker
 * thread and reports progress to the form. Completion closes the form, registers UndoItem and
 * refreshes the Gantt. The fields carry the state shared between the start call and the worker:
 * manager, options, optional candidate list, undo item and the Betaufnr list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Simulation
{
    public class SimulationsTerminierungsManager
    {
        #region Felder

        /// <summary>
        /// Public so callers can check IsBusy. An accepted start replaces it with a new instance,
        /// and DoWork only reports progress while it is set.
        /// </summary>
        public BackgroundWorker SimulationWorker;

        /// <summary>
        /// The reference Arbeitsgang. DoWork sets it for each Kostst node and reassigns it after
        /// each Arbeitsgang it places, so each later one is placed behind the previous one, not
        /// behind the first reference.
        /// </summary>
        private ubBoArbeitsgang _IstArbgang;

        /// <summary>
        /// Optional candidate list for DoWork. It is only overwritten when a non-null list is
        /// passed, so a list from an earlier call stays in effect for later calls that pass null.
        /// </summary>
        private List<ubBoArbeitsgang> _ParamRefArbgangListe;

        private SimulationsManager _SimulationManager;

        /// <summary>
        /// Assigned outside this class. It is passed to every scheduling call in DoWork and
        /// appended to SchedGanttManager.UndoList when the worker completes.
        /// </summary>
        public ubBoUndoRedoItem UndoItem;
        /// <summary>
        /// Betaufnr values of the Arbeitsgang objects placed in a run, each at most once. It is
        /// cleared on every accepted start and handed to each predecessor and successor scheduling
        /// call.
        /// </summary>
        private readonly List<long> _BetaufList = new List<long>();

        /// <summary>
        /// Either the options given to StartSimulation or options built from settings; DoWork reads
        /// them throughout the run.
        /// </summary>
        private ubTerminierungsOptionen _TerminierungsOptionen;

        /// <summary>
        /// Progress window for a run, created in StartSimulation and disposed in
        /// RunworkerCompleted.
        /// </summary>
        private lanveNiaWaiting _WaitingForm;

        #endregion

        #region Methoden

        #region Public

        /// <summary>
        /// Builds the options from settings and keeps whatever reference list an earlier call
        /// stored.
        /// </summary>
        public void StartSimulation(SimulationsManager xSimulationManager)
        {
            StartSimulation(null, xSimulationManager, null);
        }

        /// <summary>
        /// Uses the given options; passing null falls back to the options built from settings.
        /// </summary>
        public void StartSimulation(SimulationsManager xSimulationManager,
                                    ubTerminierungsOptionen xTerminierungsOptionen)
        {
            StartSimulation(xTerminierungsOptionen, xSimulationManager, null);
        }

        /// <summary>
        /// The manager, the start text and a non-null reference list are assigned before the busy
        /// check. A call during a running simulation returns without starting a new run, but it has
        /// already replaced these fields, and the running DoWork reads them.
        /// </summary>
        public void StartSimulation(ubTerminierungsOptionen xTerminierungsOptionen, 
                                    SimulationsManager xSimulationManager,
                                    List<ubBoArbeitsgang> xRefArbgangListe)
        {
            _SimulationManager = xSimulationManager;
            _SimulationManager.AusgabeText = string.Format("{0}: Starte Simulation...", DateTime.Now.ToString("T"));
            if (xRefArbgangListe != null)
            {
                _ParamRefArbgangListe = xRefArbgangListe;
            }
            // Only one run at a time: while the current worker is busy, the call ends here and the
            // options, the Betaufnr list and the form stay untouched.
            if (SimulationWorker != null && SimulationWorker.IsBusy)
            {
                return;
            }

            if (xTerminierungsOptionen != null)
            {
                _TerminierungsOptionen = xTerminierungsOptionen;
            }
            else
            {
                // Defaults when no options are given: consistency is considered, BisTageAktiv and
                // BisDatumAktiv are off, and every other value comes from
                // SimulationParameterHolder or ExtSetting.
                _TerminierungsOptionen = new ubTerminierungsOptionen
                                             {
                                                 AGZeitichVorISTAGmitnehmen =
                                                     xSimulationManager.SimulationParameterHolder.
                                                     ArbeitsgaengeVorISTArbeitsgangAuchMitnehmen,
                                                 BeiParallelenKoststFremdeAfoAuchVerschieben =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungParallelFremdFolgeAfosVerschieben,
                                                 EigeneAGdesISTAGNichtMitschieben =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungPreventEigeneAGMitschieben,
                                                 FixierungNichtAufheben =
                                                     xSimulationManager.SimulationParameterHolder.
                                                     FixierungNichtAufheben,
                                                 HinterDieFreigegebenenAnhaengen =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungHinterDieFreigegebenenAnhaengen,
                                                 IstanpassungNurFuerFreigegebene =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungNurFuerFreigegebene,
                                                 KonsistenzNichtBeruecksichtigen = false,
                                                 SchiebeArt =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungTerminierOptionen,
                                                 SchiebeArtStrukturen =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungTerminierOptionenStruktur,
                                                 StartVonPlanBAInVergangenheit =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungInVergangenheitZulassen,
                                                 StrukturenLueckenFuellen =
                                                     SettingsHelper.ExtSetting.
                                                     IstanpassungTerminierOptionenStruktur.
                                                     LueckenErstFuellen,
                                                 BisTageAktiv = false,
                                                 BisTage =
                                                     SettingsHelper.ExtSetting.IstanpassungBisTage,
                                                 BisDatumAktiv = false,
                                                 BisDatum =
                                                     SettingsHelper.ExtSetting.IstanpassungBisDatum
                                             };
            }
            // Reset so that Betaufnr values collected in a previous run don't carry over into the
            // scheduling calls of this run.
            _BetaufList.Clear();
            // The form is shown before the worker starts so that the first progress report has a
            // label to write to.
            _WaitingForm = new lanveNiaWaiting {Text = "Simulation", ReflblAktion = {Text = "Simulation wird durchgeführt..."}};
            _WaitingForm.Show();
            // A new worker on each run, so the three handlers are attached exactly once to each
            // instance.
            SimulationWorker = new BackgroundWorker {WorkerReportsProgress = true};
            SimulationWorker.DoWork += IstAnpassungsWorker_DoWork;
            SimulationWorker.ProgressChanged += IstAnpassungsWorker_ProgressChanged;
            SimulationWorker.RunWorkerCompleted += IstAnpassungsWorker_RunWorkerCompleted;

            // DoWork runs on a thread-pool thread; this method returns at once.
            SimulationWorker.RunWorkerAsync();
        }

        #endregion

        #region Private

        /// <summary>
        /// Outer loop over the Kostst nodes of the Gantt, inner loop over the Arbeitsgang objects
        /// of that Kostst. Every placed Arbeitsgang starts where the previous reference ends, so
        /// the order of tmpListe decides the resulting sequence.
        /// </summary>
        private void DoWork()
        {
            foreach (ubDbiKostst tmpKostst in _SimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Nodes)
            {
                // The node's own IST Arbeitsgang is preferred as the reference.
                _IstArbgang = tmpKostst.ItemKostst.ISTArbeitsgangItem;
                if (_IstArbgang == null)
                {
                    // Without one, the first Arbeitsgang of the same KoststID in the simulation
                    // list is used. If there is none either, the node is skipped.
                    _IstArbgang = _SimulationManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FirstOrDefault(xF => (xF.KoststItem.KoststID == tmpKostst.ItemKostst.KoststID));
                }
                if (_IstArbgang != null)
                {
                    // When EigeneAGdesISTAGNichtMitschieben is set, the reference keeps its own
                    // predecessors, successors and structure, and only the same-Kostst sequencing
                    // below runs.
                    if (!_TerminierungsOptionen.EigeneAGdesISTAGNichtMitschieben)
                    {
                        // SchiebeArt picks which neighbours of the reference are rescheduled. The
                        // same mapping is applied again further down for every placed Arbeitsgang.
                        switch (_TerminierungsOptionen.SchiebeArt)
                        {
                            // Both directions: predecessors first, then successors.
                            case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang);
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false,
                                    _TerminierungsOptionen);
                                break;
                            case ubEnumSchiebeArt.NurDieNachfolgenden:
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false,
                                    _TerminierungsOptionen);
                                break;
                            case ubEnumSchiebeArt.NurDieVorherigen:
                                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang);
                                break;
                            case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                                // Successors are only shifted if some Arbeitsgang in the
                                // reference's ArbeitsgangListe with a higher Arbposnr starts
                                // before the reference ends, that is, when an overlap exists.
                                if ((_IstArbgang.ArbeitsgangListe.FirstOrDefault(xF=> (xF.Arbposnr > _IstArbgang.Arbposnr && xF.StartTermin < _IstArbgang.EndeTermin)) != null))
                                {
                                    VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                    _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false,
                                    _TerminierungsOptionen);
                                }
                                break;
                            // Same as both directions, but the calls get true as their extra flag.
                            case ubEnumSchiebeArt.EigNachfolgerVorgaengeraufglMaschine:
                                VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, true);
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang,true,
                                    _TerminierungsOptionen);
                                break;
                            // These two kinds leave the neighbours alone, but the structure
                            // scheduling below still runs.
                            case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                                break;
                            case ubEnumSchiebeArt.PassiveMitschieben:
                                break;
                            // Any other SchiebeArt only shifts successors.
                            default:
                                VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                    ubEnumTerminierung.Terminierung, _IstArbgang, UndoItem, _BetaufList, _IstArbgang, false,
                                    _TerminierungsOptionen);
                                break;
                        }
                        // Structure scheduling for the reference's Betauf runs after the neighbour
                        // shifts, for every SchiebeArt.
                        StrukturTerminierungsManager.StrukturTerminierung(_TerminierungsOptionen.SchiebeArt,
                                                                          _TerminierungsOptionen.SchiebeArtStrukturen,
                                                                          _IstArbgang.BetaufItem, UndoItem,
                                                                          SettingsHelper.IntSetting.
                                                                              PlausipruefungAktiv, false);
                    }
                    var tmpListe = new List<ubBoArbeitsgang>();
                    var tmpZaehler = 0;
                    // Candidates are the other non-IST Arbeitsgang objects on the same KoststID.
                    // From the passed list they keep that list's order; from the simulation list
                    // they are sorted by StartTermin.
                    var tmpFremdeArbgangListe = _ParamRefArbgangListe != null ? _ParamRefArbgangListe.FindAll(xF => (xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID) && (xF.istIstArbgang() == false) && xF != _IstArbgang).ToList() : _SimulationManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => (xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID) && (xF.istIstArbgang() == false) && xF != _IstArbgang).OrderBy(xF => xF.StartTermin).ToList();

                    // Bei Freigabesimulation bevorzugtes Abarbeiten nach Freigegebenenstatus
                    if (tmpFremdeArbgangListe != null && _SimulationManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaFreigabesimulation))
                    {
                        tmpFremdeArbgangListe = tmpFremdeArbgangListe.OrderByDescending(xF => xF.Freigegeben).ThenBy(
                            xF => xF.StartTermin).ToList();
                    }

                    if (tmpFremdeArbgangListe != null)
                    {
                        foreach (ubBoArbeitsgang tmpFremdeArbgang in tmpFremdeArbgangListe)
                        {
                            // tmpZaehler counts candidates, so only the very first one in the
                            // order can take over as reference.
                            tmpZaehler++;
                            if (tmpFremdeArbgang.Fixiert && _TerminierungsOptionen.FixierungNichtAufheben &&
                                tmpZaehler == 1)
                            {
                                // If that first candidate is fixed, fixations are kept, and it
                                // ends later than the reference, it becomes the new reference. The
                                // rest are then placed behind its end, and the start comparison
                                // below uses its StartTermin.
                                if (tmpFremdeArbgang.EndeTermin > _IstArbgang.EndeTermin)
                                {
                                    _IstArbgang = tmpFremdeArbgang;
                                }
                            }
                            // Candidates that start before the reference are dropped unless
                            // AGZeitichVorISTAGmitnehmen is set.
                            if (tmpFremdeArbgang.StartTermin >= _IstArbgang.StartTermin ||
                                _TerminierungsOptionen.AGZeitichVorISTAGmitnehmen)
                            {
                                tmpListe.Add(tmpFremdeArbgang);
                            }
                        }
                        // Progress restarts for each Kostst node, because it counts only this
                        // node's list.
                        int fortgeschritteneAnzahl = 0;
                        foreach (ubBoArbeitsgang tmpNachfolgerGleicheKostst in tmpListe)
                        {
                            fortgeschritteneAnzahl++;
                            if (SimulationWorker != null)
                            {
                                // Percent = round(100 / count * position). With 3 entries: 33, 67,
                                // 100.
                                SimulationWorker.ReportProgress(
                                    (int)Math.Round(((double)100 / tmpListe.Count) * fortgeschritteneAnzahl, 0));
                            }
                            // tmpEndezeit is where this Arbeitsgang will start. By default it is
                            // the current reference's EndeTermin.
                            DateTime tmpEndezeit;

                            // Ausgangsendzeit anpassen, wenn Konsistenz beachtet wird
                            if (!_TerminierungsOptionen.KonsistenzNichtBeruecksichtigen &&
                                _TerminierungsOptionen.SchiebeArt != ubEnumSchiebeArt.AlleAnderenArbeitsgaenge)
                            {
                                // Consistency check against the preceding Afo. Example: reference
                                // ends 10:00, VorAfoItem ends 9:30, Liegezeit 20 min, Wartezeit 15
                                // min. Then 9:30 + 20 + 15 = 10:05 is later than 10:00, so
                                // tmpEndezeit becomes 9:30, or 10:05 when
                                // WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen is set.
                                if (tmpNachfolgerGleicheKostst.VorAfoItem != null)
                                {
                                    var tmpTermin = tmpNachfolgerGleicheKostst.VorAfoItem.EndeTermin;
                                    tmpTermin = tmpTermin.AddTicks(tmpNachfolgerGleicheKostst.VorAfoItem.Liegezeit.Ticks);
                                    // Wenn die Vorgangsende größer ist als der neue Start des Arbeitsgangs generell
                                    if (
                                        tmpTermin.AddTicks(tmpNachfolgerGleicheKostst.Wartezeit.Ticks) > _IstArbgang.EndeTermin)
                                    {
                                        tmpEndezeit = tmpNachfolgerGleicheKostst.VorAfoItem.EndeTermin;
                                        // With the setting off, tmpEndezeit stays at the preceding
                                        // Afo's end without Liegezeit and Wartezeit.
                                        if (SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                                        {
                                            // + Wz/Lz
                                            tmpTermin = tmpEndezeit.AddTicks(tmpNachfolgerGleicheKostst.VorAfoItem.Liegezeit.Ticks);
                                            tmpEndezeit = tmpTermin.AddTicks(tmpNachfolgerGleicheKostst.Wartezeit.Ticks);
                                        }
                                    }
                                    else
                                    {
                                        // If the preceding Afo plus Liegezeit and Wartezeit fits
                                        // before the reference ends, the reference end is used.
                                        tmpEndezeit = _IstArbgang.EndeTermin;
                                    }
                                }
                                else
                                {
                                    // Without a preceding Afo, the reference end is used.
                                    tmpEndezeit = _IstArbgang.EndeTermin;
                                }
                            }
                            else
                            {
                                // This branch is taken when consistency is switched off or when
                                // SchiebeArt is AlleAnderenArbeitsgaenge.
                                tmpEndezeit = _IstArbgang.EndeTermin;
                            }

                            // Falls der Vorvorgang in der selben Betauf und auch auf der gleichen Ma liegt

                            if (tmpNachfolgerGleicheKostst.BetaufItem.Betaufnr == _IstArbgang.BetaufItem.Betaufnr && SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                            {
                                //ACHTUNG! tmpNachfolgerGleicheKostst.VorAfoItem wegen falscher Zuordnung im Graph gegen _IstArbgang ersetzt.

                                var tmpTermin = tmpEndezeit.AddTicks(_IstArbgang.Liegezeit.Ticks);
                                // The reference's Liegezeit plus this Arbeitsgang's Wartezeit are
                                // added on top of whatever tmpEndezeit already holds. With the
                                // setting on, both this addition and the one above can apply.
                                tmpEndezeit = tmpTermin.AddTicks(tmpNachfolgerGleicheKostst.Wartezeit.Ticks);
                            }

                            // A fixed Arbeitsgang is only moved when fixations may be lifted.
                            // Otherwise it keeps its dates, is not added to _BetaufList and
                            // doesn't become the reference.
                            if (!tmpNachfolgerGleicheKostst.Fixiert ||
                                !_TerminierungsOptionen.FixierungNichtAufheben)
                            {

                                // A start in the past is raised to now, unless
                                // StartVonPlanBAInVergangenheit allows it.
                                if (tmpEndezeit < DateTime.Now &&
                                    !_TerminierungsOptionen.StartVonPlanBAInVergangenheit)
                                {
                                    tmpEndezeit = DateTime.Now;
                                }
                                tmpNachfolgerGleicheKostst.StartTermin = tmpEndezeit;
                                // Forward scheduling from the new StartTermin without Anschluss,
                                // so the scheduler computes EndeTermin from it.
                                var tmpTerminierungsmanager = new TerminierungsManagerLeitstand(tmpNachfolgerGleicheKostst)
                                {
                                    TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
                                    AnschlussVariante = {Anschluss = false}
                                };
                                tmpTerminierungsmanager.StartTerminierung(true,false,null);

                                // Wenn Lückensimulation, dann noch den Abstand draufrechnen!
                                if (_SimulationManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaLueckensimulation))
                                {
                                    // In a Lueckensimulation, LueckenAbstand is added to the start
                                    // as minutes and the Arbeitsgang is scheduled again. This
                                    // replaces the result of the first scheduling call.
                                    if (tmpNachfolgerGleicheKostst != null && _IstArbgang != null)
                                    {
                                        tmpNachfolgerGleicheKostst.StartTermin = tmpEndezeit.AddMinutes(
                                            Convert.ToDouble((_SimulationManager.CurrentSimulationsControl as lanveNiaLueckensimulation).LueckenAbstand));
                                        tmpTerminierungsmanager.StartTerminierung(true, false, null);
                                    }
                                }

                                // Finds the earliest fixed non-IST Arbeitsgang on this KoststID
                                // that starts inside [StartTermin, EndeTermin) of the freshly
                                // scheduled Arbeitsgang, which means it would be overlapped.
                                var tmpFixiertAG = _SimulationManager.SchedSimulationGanttManager.
                                    SimulationsArbeitsgangList.FindAll(
                                        xF =>
                                        (xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID) &&
                                        (xF.istIstArbgang() == false)).OrderBy(xF => xF.StartTermin).ToList().FirstOrDefault(
                                            xF =>
                                            xF.Fixiert &&
                                            xF.StartTermin >= tmpNachfolgerGleicheKostst.StartTermin &&
                                            xF.StartTermin < tmpNachfolgerGleicheKostst.EndeTermin);
                                int tmpCounter = 0;
                                // While fixations are kept, the Arbeitsgang is moved to the end of
                                // each fixed one it hits, scheduled again, and checked again. A
                                // fixed block can therefore push it several times.
                                while (tmpFixiertAG != null && _TerminierungsOptionen.FixierungNichtAufheben)
                                {
                                    tmpNachfolgerGleicheKostst.StartTermin = tmpFixiertAG.EndeTermin;
                                    tmpTerminierungsmanager =
                                        new TerminierungsManagerLeitstand(tmpNachfolgerGleicheKostst)
                                            {
                                                TerminierungsArt =
                                                    BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
                                                AnschlussVariante = {Anschluss = false}
                                            };
                                    tmpTerminierungsmanager.StartTerminierung(true,false,null);
                                    tmpFixiertAG = _SimulationManager.SchedSimulationGanttManager.
                                        SimulationsArbeitsgangList.FindAll(
                                            xF =>
                                            (xF.KoststItem.KoststID == _IstArbgang.KoststItem.KoststID) &&
                                            (xF.istIstArbgang() == false)).OrderBy(xF => xF.StartTermin).ToList().FirstOrDefault(
                                                xF =>
                                                xF.Fixiert &&
                                                xF.StartTermin >= tmpNachfolgerGleicheKostst.StartTermin &&
                                                xF.StartTermin < tmpNachfolgerGleicheKostst.EndeTermin);
                                    tmpCounter++;
                                    // tmpCounter is incremented after each pass and checked
                                    // against 1000, so the loop stops after 1001 passes even if it
                                    // keeps hitting fixed Arbeitsgang objects.
                                    if (tmpCounter > 1000) break;
                                }
                                // When fixations may be lifted, a fixed Arbeitsgang that was just
                                // moved loses its fixation.
                                if (tmpNachfolgerGleicheKostst.Fixiert &&
                                    !_TerminierungsOptionen.FixierungNichtAufheben)
                                {
                                    tmpNachfolgerGleicheKostst.Fixiert = false;
                                }
                                // The placed Arbeitsgang becomes the reference, so the next
                                // candidate starts behind it. In the switch below both the moved
                                // Arbeitsgang and the reference argument are this same object.
                                _IstArbgang = tmpNachfolgerGleicheKostst;
                                // INCREMENTELLE TERMINIERUNG
                                switch (_TerminierungsOptionen.SchiebeArt)
                                {
                                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang);
                                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, false,
                                            _TerminierungsOptionen);
                                        break;
                                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, false,
                                            _TerminierungsOptionen);
                                        break;
                                    case ubEnumSchiebeArt.NurDieVorherigen:
                                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang);
                                        break;
                                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                                        // The overlap test uses the new reference, which is
                                        // tmpNachfolgerGleicheKostst.
                                        if ((_IstArbgang.ArbeitsgangListe.FirstOrDefault(xF => (xF.Arbposnr > _IstArbgang.Arbposnr && xF.StartTermin < _IstArbgang.EndeTermin)) != null))
                                        {
                                            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung,
                                            tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, false,
                                            _TerminierungsOptionen);
                                        }
                                        break;
                                    case ubEnumSchiebeArt.EigNachfolgerVorgaengeraufglMaschine:
                                        VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, true);
                                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang, true,
                                            _TerminierungsOptionen);
                                        break;
                                    case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                                        break;
                                    case ubEnumSchiebeArt.PassiveMitschieben:
                                        break;
                                    // The default case calls NachfolgerTerminierung without the
                                    // flag and options arguments, unlike the successor calls
                                    // above.
                                    default:
                                        VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(
                                            ubEnumTerminierung.Terminierung, tmpNachfolgerGleicheKostst, UndoItem, _BetaufList, _IstArbgang);
                                        break;
                                }
                                // Structure scheduling is repeated for the Betauf of each placed
                                // Arbeitsgang.
                                StrukturTerminierungsManager.StrukturTerminierung(_TerminierungsOptionen.SchiebeArt,
                                                                                  _TerminierungsOptionen.
                                                                                      SchiebeArtStrukturen,
                                                                                  tmpNachfolgerGleicheKostst.BetaufItem,
                                                                                  UndoItem,
                                                                                  SettingsHelper.IntSetting.
                                                                                      PlausipruefungAktiv, false);

                                // Each Betaufnr is recorded once; later scheduling calls in this
                                // run receive the grown list.
                                if (_BetaufList.IndexOf(tmpNachfolgerGleicheKostst.BetaufItem.Betaufnr) == -1)
                                {
                                    _BetaufList.Add(tmpNachfolgerGleicheKostst.BetaufItem.Betaufnr);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region EventCalls

        /// <summary>
        /// Runs on the worker thread. Everything DoWork changes is applied directly to the shared
        /// Arbeitsgang objects.
        /// </summary>
        private void IstAnpassungsWorker_DoWork(object xSender, DoWorkEventArgs xE)
        {
            DoWork();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the worker, so the label can be
        /// written here.
        /// </summary>
        private void IstAnpassungsWorker_ProgressChanged(object xSender, ProgressChangedEventArgs xE)
        {
            _WaitingForm.ReflblFortscrhitt.Text = xE.ProgressPercentage + " %";
        }

        /// <summary>
        /// BackgroundWorker raises this both when DoWork finishes and when it throws; the same
        /// completion steps run in either case.
        /// </summary>
        private void IstAnpassungsWorker_RunWorkerCompleted(object xSender, RunWorkerCompletedEventArgs xE)
        {
            RunworkerCompleted();
        }

        #endregion

        #region Help

        /// <summary>
        /// Runs once per started worker, after DoWork has ended.
        /// </summary>
        private void RunworkerCompleted()
        {
            // The progress window is closed first.
            if (_WaitingForm != null) _WaitingForm.Dispose();
            // UndoItem is added here, after all scheduling calls of the run have used it.
            SchedGanttManager.UndoList.Add(UndoItem);
            // Refresh so the Gantt shows the dates changed on the worker thread.
            _SimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Refresh();
            _SimulationManager.AusgabeText = string.Format("Beendet {0}", Environment.NewLine);
        }

        #endregion
        #endregion
    }
}
