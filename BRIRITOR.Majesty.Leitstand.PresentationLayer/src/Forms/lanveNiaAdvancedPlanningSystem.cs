/*
 * Implements the APS window: users start a planning run, adjust its settings and browse the
 * production orders, with their operations and commissions, in priority order. The constructor
 * adds overlay panels, wires grid and tree events, and copies each stored ApsSettings value into
 * its control. From then on each control handler writes its value straight back into
 * SettingsHelper.ExtSetting.ApsSettings. StartApsLaufAsync prepares the shared run state, runs the
 * manager on the thread pool and receives progress on the UI thread through ApsTaskProgress.
 * ApsLaufCompleted then refreshes the planning views and finishes either directly or, with save
 * automation on, in SvMgr_SaveFinished. _ApsErrors gathers error text during a run, and the
 * progress panel's abort cancels the run's token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// AdvancedPlanningSystem class.
    /// </summary>    
    public class lanveNiaAdvancedPlanningSystem : lanveNiaForm
    {
        #region Data
        /// <summary>
        /// Created once per window; its calendar-problem event feeds _ApsErrors, and StartApsTask
        /// is called from RunApsTask on a worker thread.
        /// </summary>
        private readonly AdvancedPlanningSystemManager _ApsManager;
        /// <summary>
        /// Reset by StartApsLaufAsync to a heading line ("AufgetreteneFehler:" plus newline), then
        /// appended to by the calendar-problem handler and by RunApsTask's catch. ApsLaufCompleted
        /// compares it with that heading to decide whether anything went wrong.
        /// </summary>
        private string _ApsErrors;
        /// <summary>
        /// Replaced in RunApsTask at the start of every run; the abort handler cancels it and
        /// ApsLaufCompleted reads it to tell an aborted run from a finished one.
        /// </summary>
        private CancellationTokenSource _ApsWorkerCancellationTokenSource;
        /// <summary>
        /// Blocks a second start while one run is awaited; set just before the await and cleared
        /// right after it, so both the menu item and the toolbar button are covered.
        /// </summary>
        private bool _ApsRunActive;

        /// <summary>
        /// The three overlay panels are created with the form and laid out in the constructor; they
        /// are shown and hidden rather than recreated.
        /// </summary>
        private readonly lanveNiaAdvancedPlanningSystemBaVergleich _BaVergleichsPanel =
            new lanveNiaAdvancedPlanningSystemBaVergleich();

        private readonly lanveNiaAdvancedPlanningSystemNeueBaTermine _NeueBaTerminePanel =
            new lanveNiaAdvancedPlanningSystemNeueBaTermine();

        private readonly lanveNiaAdvancedPlanningSystemProgressPanel _ProgressPanel =
            new lanveNiaAdvancedPlanningSystemProgressPanel(true);

        /// <summary>
        /// Whole percentages at which the Gantt chart and BA grid were already repainted for the
        /// current status text, so each 10% step repaints once per status. Created fresh for each
        /// run.
        /// </summary>
        private List<int> _CheckedPercentageValues;
        /// <summary>
        /// Start time of the current run; ApsLaufCompleted subtracts it from DateTime.Now to show
        /// the elapsed time.
        /// </summary>
        private DateTime _StartAps;
        /// <summary>
        /// Last status text from the worker; when it changes, ApsTaskProgress clears
        /// _CheckedPercentageValues so a new phase repaints at 10%, 20% and so on again.
        /// </summary>
        private string _CurrentStatus;

        /// <summary>
        /// Builds the window: designer controls first, then the overlays, event wiring, and the
        /// controls filled from the stored APS settings.
        /// </summary>
        public lanveNiaAdvancedPlanningSystem()
        {
            // Must run first, because every following line uses a designer-created control.
            InitializeComponent();

            //PROGRESSPANEL
            _ProgressPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(_ProgressPanel);
            // Each overlay covers the form except a 60 px top band and a 40 px bottom margin: for
            // a form Height of 700 the panel is 600 high and its Top is 700 - 600 - 40 = 60.
            _ProgressPanel.Height = Height - 100;
            _ProgressPanel.Top = Height - _ProgressPanel.Height - 40;
            _ProgressPanel.Width = Width - 20;
            // Aborting from the progress panel cancels the running APS task through the shared
            // token source.
            _ProgressPanel.OnAborted += _ProgressPanel_OnAborted;
            //BANEUTERMINE
            _NeueBaTerminePanel.Anchor = AnchorStyles.Bottom
                                         | AnchorStyles.Left
                                         | AnchorStyles.Right;
            Controls.Add(_NeueBaTerminePanel);
            _NeueBaTerminePanel.Height = Height - 100;
            _NeueBaTerminePanel.Top = Height - _NeueBaTerminePanel.Height - 40;
            _NeueBaTerminePanel.Width = Width - 20;
            _NeueBaTerminePanel.OnOk += _NeueBaTerminePanel_OnOk;
            // BA VERGLEICH
            _BaVergleichsPanel.Anchor = AnchorStyles.Bottom
                                        | AnchorStyles.Left
                                        | AnchorStyles.Right;
            Controls.Add(_BaVergleichsPanel);
            _BaVergleichsPanel.Height = Height - 100;
            _BaVergleichsPanel.Top = Height - _BaVergleichsPanel.Height - 40;
            _BaVergleichsPanel.Width = Width - 20;
            _BaVergleichsPanel.OnOk += _BaVergleichsPanel_OnOk;

            // The search toolbar stays disabled until ReloadPrioBaListe has filled the BA grid for
            // the first time.
            tsBASuche.Enabled = false;

            _ApsManager = new AdvancedPlanningSystemManager();
            _ApsManager.OnApsKalenderProblem += _ApsManager_OnApsKalenderProblem;

            lanveNiaSplitContainerApsPrioListe.SaveSplitterDistance = true;
            lanveNiaSplitContainerApsPrioListeResultGrids.SaveSplitterDistance = true;

            // Rules can be reordered by drag and drop; the drop handler renumbers their Prioritaet
            // to match the new order.
            lanveNiaBrowseGridApsPrioRegeln.DragDropReorderAllowed = true;
            lanveNiaBrowseGridApsPrioRegeln.ItemDragDropEvent += LanveNiaBrowseGridApsPrioRegelnItemDragDropEvent;

            ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).SelectionChanged +=
                RefDataGridViewSelectionChanged;
            // Edits in the BA grid are checked for changes to the prio zone, which may be written
            // straight to the VFP database.
            lanveNiaBrowseGridAPSPriolisteBA.OnCellEndEdited += LanveNiaBrowseGridAPSPriolisteBA_OnCellEndEdited;

            ((DataGridView)lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefDataGridView).CellDoubleClick +=
                LeitstandBrowseGridApsPriolisteArbeitsgaengeCellDoubleClick;

            // Setting a control value here raises the ValueChanged or CheckedChanged handler wired
            // by InitializeComponent, which writes the same value back into the settings.
            // NumericUpDown rejects values outside its range (0 to 9999 for this control) with an
            // exception.
            NumMindestabstand.Value = SettingsHelper.ExtSetting.ApsSettings.Mindestabstand;

            chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.Checked =
                SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden;

            chkApsPrioBeiPool.Checked =
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwendenBeiPoolkostenstellen;
            // The pool-cost-centre option only makes sense when the prio list is the APS basis, so
            // it is enabled only then, matching ChkApsPrioListeAlsBasisVerwendenCheckedChanged.
            chkApsPrioBeiPool.Enabled = SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden;

            if (SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit.HasValue)
            {
                // The value equals the stored one here, so NumMaximaleLiegeWarteZeitValueChanged
                // sees no reduction and asks no question. With no stored value the designer
                // default stays in place.
                numMaximaleLiegeWarteZeit.Value =
                    (decimal)SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit.Value;
            }

            // Nullable flags count as unchecked when they have no value; the same pattern is used
            // for the overlap factors and released orders below.
            chkFixierungAufheben.Checked = SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.HasValue
                                           && SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.Value;

            chkUeberlappungsfaktorenBeruecksichtigen.Checked =
                                           SettingsHelper.ExtSetting.ApsSettings.UeberlappungsfaktorenBeruecksichtigen.HasValue
                                           && SettingsHelper.ExtSetting.ApsSettings.UeberlappungsfaktorenBeruecksichtigen.Value;

            chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked =
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLiefertermin;
            chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked =
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio2;
            chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked =
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio3;

            // Without a stored value the numeric box keeps its designer default, and the settings
            // value stays null until the user changes the box.
            if (SettingsHelper.ExtSetting.ApsSettings.MaxZulaessigeTerminUnterschreitung.HasValue)
            {
                numMaxZulaessigeTerminunterschreitung.Value =
                    SettingsHelper.ExtSetting.ApsSettings.MaxZulaessigeTerminUnterschreitung.Value;
            }

            if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.HasValue)
            {
                chkFreigegebeneArbeitsgaengePriorisieren.Checked =
                    SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value;
            }

            chkShowTerminVeraenderungenTable.Checked = SettingsHelper.ExtSetting.ApsSettings.ShowTerminVeraenderungen;

            chkEinstellungenSeparat.Checked = SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten;

            chkApsPrioListeAlsBasisVerwenden.Checked
                = SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden;

            chkFreigegebeneBetriebsauftraegePriorisieren.Checked =
                                          SettingsHelper.ExtSetting.ApsSettings.FreigegebeneBetriebsauftraegePriorisieren.HasValue
                                          && SettingsHelper.ExtSetting.ApsSettings.FreigegebeneBetriebsauftraegePriorisieren.Value;

            chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.Checked =
                SettingsHelper.ExtSetting.ApsSettings.AktiveSpeicherautomatikAuchFuerAPSLaufAktiv;

            treeViewRelevanteKostenstellen.PreventAutomaticCheckSubNodes = true;
            chkLieferterminMaterialBestellungBeruecksichtigen.Checked =
                     SettingsHelper.ExtSetting.ApsSettings.LieferterminZugeordneterMaterialbestellungBeruecksichten;

            chkBaWunschterminKDLieferterminMixedZone.Checked =
                     SettingsHelper.ExtSetting.ApsSettings.BaWunschterminKdLieferterminMixedZone;

            chkLiegezeitLetzterArbeitsgangBeruecksichtigen.Checked =
                      SettingsHelper.ExtSetting.ApsSettings.LiegezeitLetzterArbeitsgangTerminieren;

            chkApsFruehereTermineSuchen.Checked =
                      SettingsHelper.ExtSetting.ApsSettings.FruehereTermineSuchen;

            chkAlternativeRessourcenVerwenden.Checked =
                      SettingsHelper.ExtSetting.ApsSettings.AlternativeRessourcenVerwenden;

            chkImmerFruehstMoeglichenStartterminNutzen.Checked =
                      SettingsHelper.ExtSetting.ApsSettings.ImmerFruehstMoeglichenStartterminNutzen;

            // Restores the checked cost centres before AfterCheck is attached on the next line.
            // Checks made during the restore therefore cannot reach
            // TreeViewRelevanteKostenstellenAfterCheck and add the IDs to KostenstellenIgnorieren
            // a second time.
            SetKostenstellenIgnorieren2TreeView();

            treeViewRelevanteKostenstellen.refTreeview.AfterCheck += TreeViewRelevanteKostenstellenAfterCheck;

            treeViewRelevanteKostenstellen.refTreeview.ExpandAll();
            lanveNiaTreeViewSettinsMenue.ExpandAll();
            // Collapses or shows the sequence-planning panels according to the stored setting.
            ReihenfolgeplanungVisible();
        }

        /// <summary>
        /// Reacts only to edits of the "priozone" column (compared in lower case) whose new value
        /// parses as an integer, and whose row is a ubBoBetauf. The order is then marked dirty. If
        /// VFP access is active and the Majesty file major version is at least 36, it is written at
        /// once and marked clean again. Otherwise it stays dirty for a later save. Example:
        /// entering "5" marks the order dirty; entering "x" changes nothing.
        /// </summary>
        private void LanveNiaBrowseGridAPSPriolisteBA_OnCellEndEdited(
            object xSender,
            EventArgs xE)
        {
            var args = xE as lanveNiaBrowseGrid.CellEndEditEventArgs;
            if (args == null) { return; }

            if (args.DataObject == null) { return; }
            var regel = args.DataObject as ubBoBetauf;
            if (regel == null) { return; }

            if (!string.IsNullOrEmpty(args.PropertyName)
                && args.PropertyName.ToLower() == "priozone"
                && int.TryParse(args.NewValue.ToString(), out int _))
            {
                regel.isDirty = true;

                if (SettingsHelper.MainSetting.MajestyVFPAktiv
                    && VfpDataHandler.MajestyVersion != null
                    && VfpDataHandler.MajestyVersion.FileMajorPart >= 36)
                {
                    VfpDataHandler.UpdateBetaufPriozone(regel);
                    regel.isDirty = false;
                }
            }
        }

        /// <summary>
        /// A node's Tag is either a cost-centre group (ubBoKostgru) or a single cost centre
        /// (ubBoKostst); the group ID is tried first. Nodes with neither, or with an empty ID, are
        /// ignored. Checking adds the ID to KostenstellenIgnorieren, and List.Add does not check
        /// for duplicates. Unchecking removes every copy of the ID.
        /// </summary>
        private static void TreeViewRelevanteKostenstellenAfterCheck(object xSender, TreeViewEventArgs xE)
        {
            string refKoststId = string.Empty;
            if (xE.Node.Tag is ubBoKostgru refKostgru)
            {
                refKoststId = refKostgru.KostgruID;
            }

            if (string.IsNullOrEmpty(refKoststId))
            {
                if (xE.Node.Tag is ubBoKostst refKoststelle)
                {
                    refKoststId = refKoststelle.KoststID;
                }
            }

            if (string.IsNullOrEmpty(refKoststId))
            {
                return;
            }

            if (xE.Node.Checked)
            {
                SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.Add(refKoststId);
            }
            else
            {
                SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.RemoveAll(xF => xF == refKoststId);
            }
        }

        /// <summary>
        /// Called by the manager when an operation has no calendar; the sender must be the affected
        /// ubBoArbeitsgang. Appends one line such as "12345 / 20 | Kalender Werk1 | Grund: Kalender
        /// fehlt", which the progress panel displays on the next progress report.
        /// </summary>
        private void _ApsManager_OnApsKalenderProblem(object xSender, EventArgs xE)
        {
            if (!(xSender is ubBoArbeitsgang refArgang))
            {
                return;
            }

            _ApsErrors += string.Format("{0} / {1} | Kalender {2} | Grund: Kalender fehlt", refArgang.BetaufItem.Betaufnr, refArgang.Arbposnr, refArgang.KalenderName) + Environment.NewLine;
        }

        private void _BaVergleichsPanel_OnOk(object xSender, EventArgs xE)
        {
            _BaVergleichsPanel.Visible = false;
        }

        private void _NeueBaTerminePanel_OnOk(object xSender, EventArgs xE)
        {
            _NeueBaTerminePanel.Visible = false;
        }

        /// <summary>
        /// Cancel only requests a stop; the worker ends when it observes the token, and
        /// ApsLaufCompleted then reports the run as aborted. The tab control is enabled again at
        /// once, while the run may still be in progress.
        /// </summary>
        private void _ProgressPanel_OnAborted(object xSender, EventArgs xE)
        {
            _ApsWorkerCancellationTokenSource?.Cancel();
            _ProgressPanel.Visible = false;
            tabControlAps.Enabled = true;
        }

        /// <summary>
        /// Opens the APS help document in a helpdesk window owned by the main form.
        /// </summary>
        private void APsHilfeToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            ((Control)new lanveNiaHelpdesk(string.Empty, @"http://docs.example/DotNetLeitstand/Dokus/Produktionsplanung_APS.pdf") { Owner = SchedMainManager.HandleForm }).Show();
        }

        /// <summary>
        /// Runs on the UI thread after the worker task has ended, whether it finished, failed or
        /// was aborted. The planning views are refreshed first, so the results of an aborted run
        /// are shown as well. For a finished run, the shared run flag is reset either here or after
        /// the save automation completes.
        /// </summary>
        private void ApsLaufCompleted()
        {
            _ProgressPanel.SetText("Lauf wird abgeschlossen...", 2);
            _ProgressPanel.SetError(_ApsErrors);

            SchedGanttManager.RefreshStati(true);

            // The load-profile chart exists only in the BalkenGebirge and DreierGrafik display
            // variants, so it is refreshed only there.
            if (SettingsHelper.ExtSetting.GrafikVariante.In(new ubEnumGrafikVariante[] { ubEnumGrafikVariante.BalkenGebirge, ubEnumGrafikVariante.DreierGrafik }))
            {
                schedGebirgeManager.ubRefresh();
            }

            // Reloads the throughput view for the first operation whose Gantt object is selected;
            // with no selection FirstOrDefault passes null.
            SchedDurchlaufManager.LoadBalken(DataStoreManager
                .ArbeitsgangList.FirstOrDefault(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));

            ((Control)SchedGanttManager.ManageScheduleGantt).Refresh();

            SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems(null);

            SchedMainManager.RefreshPoolplaner();

            // An aborted run stops after the refresh: no success text, no save automation and no
            // error upload.
            if (_ApsWorkerCancellationTokenSource.IsCancellationRequested)
            {
                _ProgressPanel.SetText("Lauf wurde abgebrochen!", 2);
                return;
            }

            _ProgressPanel.SetText("Lauf wird abgeschlossen...OK", 2);
            _ProgressPanel.SetText(string.Format("Lauf wird abgeschlossen...OK...{0}", (DateTime.Now - _StartAps)), 2);

            // Save automation applies only if it is enabled globally and also for APS runs. In
            // that case resetting the run flag, the progress bar and the prio list is left to
            // SvMgr_SaveFinished.
            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SettingsHelper.ExtSetting.ApsSettings.AktiveSpeicherautomatikAuchFuerAPSLaufAktiv)
            {
                _ProgressPanel.SetText("Speicherautomatik wird durchgeführt...", 2);
                var svMgr = new SaveManager();
                svMgr.SaveFinished += SvMgr_SaveFinished;
                svMgr.SaveArbgaenge(true, true, false);
            }
            else
            {
                SchedMainManager.ApsTaskIsRunning = false;
                _ProgressPanel.SetProgress(0);
                _ProgressPanel.SetCmdText("OK");
                ReloadPrioBaListe();
            }

            // _ApsErrors starts as just the heading; any extra text means at least one error was
            // recorded. For example, one missing calendar adds a line and triggers the upload,
            // while a clean run leaves the exact heading and uploads nothing.
            if (!string.IsNullOrEmpty(_ApsErrors) && _ApsErrors != TextRessource.AufgetreteneFehler + ":" + Environment.NewLine)
            {
                // Upload errors
                ErrorUploader.UploadError(new Exception(_ApsErrors), string.Empty);
            }
        }

        /// <summary>
        /// Finishes a run that used save automation, with the same steps as the direct path in
        /// ApsLaufCompleted: clear the run flag, reset the bar, show "OK" and reload the prio list.
        /// </summary>
        private void SvMgr_SaveFinished(object xSender, EventArgs xE)
        {
            SchedMainManager.ApsTaskIsRunning = false;
            _ProgressPanel.SetText("Speicherautomatik wird durchgeführt...OK", 2);
            _ProgressPanel.SetProgress(0);
            _ProgressPanel.SetCmdText("OK");
            ReloadPrioBaListe();
        }

        /// <summary>
        /// Menu entry that starts a run the same way as the toolbar button.
        /// </summary>
        private void ApsLaufStartenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            StartApsLaufAsync();
        }

        /// <summary>
        /// Called on the UI thread through the Progress&lt;T&gt; created in StartApsLaufAsync.
        /// Item1 is the overall percentage, Item2 the order being planned and Item4 the status
        /// text. Labels and the bar are updated for every report. The costly Gantt and grid repaint
        /// happens only at multiples of 10, once per status text.
        /// </summary>
        private void ApsTaskProgress(
            Tuple<double, ubBoBetauf, BackgroundWorker, string> xProgressObject)
        {
            // A new or first status text starts a new phase, so the record of already repainted
            // percentages is cleared before the checks below.
            if (string.IsNullOrEmpty(_CurrentStatus) || xProgressObject.Item4 != _CurrentStatus)
            {
                _CheckedPercentageValues.Clear();
            }

            _CurrentStatus = xProgressObject.Item4;
            var refRegel = xProgressObject.Item2;
            // Reports without an order still update _CurrentStatus above, but change nothing on
            // screen.
            if (refRegel == null)
            {
                return;
            }

            // The double is turned into invariant text and parsed as an int, so only whole values
            // pass: 40.0 gives "40" and is used, 40.5 gives "40.5", fails to parse and the report
            // is skipped.
            if (!int.TryParse(xProgressObject.Item1.ToString(CultureInfo.InvariantCulture), out int percentageDoneTotal))
            {
                return;
            }

            if (percentageDoneTotal > 0)
            {
                _ProgressPanel.SetText(xProgressObject.Item4, 0);
                _ProgressPanel.SetText(string.Format("Betriebsauftrag: {0:D8}", refRegel.Betaufnr), 1);
                _ProgressPanel.SetProgress(percentageDoneTotal);
            }

            // Error text is refreshed on every report, so calendar problems appear while the run
            // is still going.
            _ProgressPanel.SetError(_ApsErrors);

            // Example within one status: reports of 10, 10, 15 and 20 repaint at the first 10 and
            // at 20 only. 15 is no multiple of 10, and the second 10 is already recorded.
            if (percentageDoneTotal <= 0 || percentageDoneTotal % 10 != 0
                || _CheckedPercentageValues.Contains(percentageDoneTotal))
            {
                return;
            }

            ((Control)SchedGanttManager.ManageScheduleGantt).Refresh();
            lanveNiaBrowseGridAPSPriolisteBA.Refresh();
            _CheckedPercentageValues.Add(percentageDoneTotal);
        }

        private void BeendenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Close();
        }

        /// <summary>
        /// Wired to CheckedChanged. Equal ranking of the wish date with the customer date is
        /// allowed in at most one of the three variants. Checking this one unchecks Prio2 and Prio3
        /// and clears their settings. Unchecking the others raises their own handlers, which only
        /// store false, so the handlers do not call one another in a loop.
        /// </summary>
        private void ChkBaWunschterminGleichberechtigtZuKdLieferterminClick(
            object xSender,
            EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLiefertermin =
                this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked;

            if (this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked
                && this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked)
            {
                this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked = false;
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio2
                    = false;
            }

            if (this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked
                && this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked)
            {
                this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked = false;
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio3
                    = false;
            }
        }

        /// <summary>
        /// Same mutual exclusion as the handler above, seen from the Prio2 box: checking it clears
        /// the base and Prio3 options.
        /// </summary>
        private void ChkBaWunschterminGleichberechtigtZuKdLieferterminPrio2Click(
            object xSender,
            EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio2 =
                this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked;

            if (this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked
                && this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked)
            {
                this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked = false;
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLiefertermin = false;
            }

            if (this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked
                && this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked)
            {
                this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked = false;
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio3 = false;
            }
        }

        /// <summary>
        /// Like the checkbox handlers below, it copies the control state into ApsSettings as soon
        /// as it changes, without further checks.
        /// </summary>
        private void ChkEinstellungenSeparatCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten =
                chkEinstellungenSeparat.Checked;
        }

        private void ChkFixierungAufhebenCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben = chkFixierungAufheben.Checked;
        }

        private void ChkFreigegebeneArbeitsgaengePriorisierenCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren =
                chkFreigegebeneArbeitsgaengePriorisieren.Checked;
        }



        private void ChkShowTerminVeraenderungenTableCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.ShowTerminVeraenderungen =
                chkShowTerminVeraenderungenTable.Checked;
        }

        private void ChkUeberlappungsfaktorenBeruecksichtigenCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.UeberlappungsfaktorenBeruecksichtigen =
                chkUeberlappungsfaktorenBeruecksichtigen.Checked;
        }

        /// <summary>
        /// Clears the shared run flag whenever the window closes.
        /// </summary>
        private void LeitstandAdvancedPlanningSystemFormClosing(object xSender, FormClosingEventArgs xE)
        {
            SchedMainManager.ApsTaskIsRunning = false;
        }

        /// <summary>
        /// Ctrl+F puts the cursor into the BA search box.
        /// </summary>
        private void LeitstandAdvancedPlanningSystemKeyDown(object xSender, KeyEventArgs xE)
        {
            // STRG + F
            if (xE.Control && xE.KeyCode == Keys.F)
            {
                tstxtSearch.Focus();
            }
        }

        /// <summary>
        /// When the window is shown, the rule list is filled or completed before the grid and prio
        /// list load. An empty list gets six default rules with priorities 1 to 6. Older lists
        /// without BAWunschtermin or BAPrioZone get the missing rule inserted. Only the positions
        /// named in each block are renumbered, and later entries keep their old priority.
        /// </summary>
        private void LeitstandAdvancedPlanningSystemShown(object xSender, EventArgs xE)
        {
            if (SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Count == 0)
            {
                // Defaultfolge
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln = new List<ubApsPrioRegel>
                {
                    new ubApsPrioRegel { Regel     = ubEnumApsRegel.BAPrioZone, Prioritaet = 1 },
                    new ubApsPrioRegel { Regel     = ubEnumApsRegel.KundenLiefetermin, Prioritaet = 2 },
                    new ubApsPrioRegel { Regel     = ubEnumApsRegel.RahmenKundenLiefertermin, Prioritaet     = 3 },
                    new ubApsPrioRegel { Regel     = ubEnumApsRegel.BAWunschtermin, Prioritaet     = 4 },
                    new ubApsPrioRegel { Regel     = ubEnumApsRegel.BAUmgebucht, Prioritaet   = 5 },
                    new ubApsPrioRegel { Regel     = ubEnumApsRegel.BAAnlagedatum, Prioritaet = 6 }
                };
            }

            // Example: default list without BAWunschtermin, priorities P1, KL2, R3, U5, A6. After
            // Insert(2): P1, KL2, W3, R3, U5, A6. Then [3] becomes 4 and [4] becomes 5, giving 1
            // to 6. The Insert and the index writes need at least two entries before and five
            // after the insert.
            if (!SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln
                .Exists(xF => xF.Regel == ubEnumApsRegel.BAWunschtermin))
            {
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Insert(2,
                    new ubApsPrioRegel { Regel = ubEnumApsRegel.BAWunschtermin, Prioritaet = 3 });

                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln[3].Prioritaet = 4;
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln[4].Prioritaet = 5;
            }

            // A list without BAPrioZone gets it at the front with priority 1, and positions 1 to 4
            // are renumbered 2 to 5; at least four entries are needed beforehand.
            if (!SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln
                .Exists(xF => xF.Regel == ubEnumApsRegel.BAPrioZone))
            {
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Insert(0,
                    new ubApsPrioRegel { Regel = ubEnumApsRegel.BAPrioZone, Prioritaet = 1 });

                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln[1].Prioritaet = 2;
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln[2].Prioritaet = 3;
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln[3].Prioritaet = 4;
                SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln[4].Prioritaet = 5;
            }

            // The grid receives a sorted copy of the list. The rule objects in it are shared with
            // the settings, so the drop handler's renumbering reaches the settings. OrderBy is
            // stable, so equal priorities keep their list order.
            lanveNiaBrowseGridApsPrioRegeln.RefList =
                SettingsHelper.ExtSetting.ApsSettings
                              .ApsPrioRegeln
                              .OrderBy(xF => xF.Prioritaet)
                              .ToList();

            ReloadPrioBaListe();
        }

        /// <summary>
        /// Opens the operation in the main planning via SearchTimeBarItem. The row comes from the
        /// first selected cell, not from the clicked row in xE; without a selection nothing
        /// happens.
        /// </summary>
        private void LeitstandBrowseGridApsPriolisteArbeitsgaengeCellDoubleClick(object xSender,
            DataGridViewCellEventArgs xE)
        {
            if (((DataGridView)lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefDataGridView).SelectedCells.Count <= 0)
            {
                return;
            }

            var refArgBetauf = ((DataGridView)lanveNiaBrowseGridAPSPriolisteArbeitsgaenge
                                                    .RefDataGridView)
                                                    .Rows[((DataGridView)lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefDataGridView).
                                                              SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang;
            if (refArgBetauf != null)
            {
                SearchTimeBarItem.SearchForArbgang(refArgBetauf.BetaufItem.Betaufnr.ToString(), refArgBetauf.Arbposnr, true);
            }
        }

        /// <summary>
        /// The three lower splitters move together: dragging one gives the other two the same
        /// distance, and the window is then repainted.
        /// </summary>
        private void LeitstandSplitContainerArbeitsgaengeConcurredBaSplitterMoving(
            object xSender,
            SplitterCancelEventArgs xE)
        {
            // Beide Splitter bewegen
            lanveNiaSplitContainerBaBaPrioReorder.SplitterDistance = xE.SplitX;
            lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.SplitterDistance = xE.SplitX;
            Refresh();
        }

        private void LeitstandSplitContainerArbeitsgaengeConcurredKommissionenSplitterMoving(
            object xSender,
            SplitterCancelEventArgs xE)
        {
            // Beide Splitter bewegen
            lanveNiaSplitContainerBaBaPrioReorder.SplitterDistance = xE.SplitX;
            lanveNiaSplitContainerArbeitsgaengeConcurredBa.SplitterDistance = xE.SplitX;
            Refresh();
        }

        private void LeitstandSplitContainerBaBaPrioReorderSplitterMoving(
            object xSender,
            SplitterCancelEventArgs xE)
        {
            // Beide Splitter bewegen
            lanveNiaSplitContainerArbeitsgaengeConcurredBa.SplitterDistance = xE.SplitX;
            lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.SplitterDistance = xE.SplitX;
            Refresh();
        }

        /// <summary>
        /// Each settings menu node opens the tab page whose caption equals the node text; if no
        /// caption matches, the current page stays.
        /// </summary>
        private void LeitstandTreeViewSettinsMenueAfterSelect(object xSender, TreeViewEventArgs xE)
        {
            foreach (TabPage refPage in tabSettings.TabPages)
            {
                if (refPage.Text == xE.Node.Text)
                {
                    tabSettings.SelectTab(refPage);
                    break;
                }
            }
        }

        /// <summary>
        /// Lowering the maximum waiting time asks for confirmation, while raising it or a stored
        /// null does not. Example: stored 48, user enters 24, question answered No: the box is set
        /// back to 48. That raises this handler again with no reduction, so 48 is stored once more
        /// without another question.
        /// </summary>
        private void NumMaximaleLiegeWarteZeitValueChanged(object xSender, EventArgs xE)
        {
            var dbLiegezeit = Convert.ToDouble(numMaximaleLiegeWarteZeit.Value);
            if (dbLiegezeit < SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit &&
                MessageBox.Show("Durch das reduzieren der max. Warte- / Liegezeit sollte bei allen Betriebsaufträgen der früheste Beginn ermittelt werden. OK?",
                                "Max. Warte- / Liegezeit",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                numMaximaleLiegeWarteZeit.Value = Convert.ToDecimal(SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit);
                return;
            }

            SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit = Convert.ToDouble(numMaximaleLiegeWarteZeit.Value);
        }


        private void NumMaxZulaessigeTerminunterschreitungValueChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.MaxZulaessigeTerminUnterschreitung =
                numMaxZulaessigeTerminunterschreitung.Value;
        }

        private void NumMindestabstandValueChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.Mindestabstand = NumMindestabstand.Value;
        }

        /// <summary>
        /// Loads the details of the order at the current cell: its operations from the global list,
        /// sorted by position number, and its commissions sorted by delivery date. Each lower grid
        /// has its selection cleared and is moved to its first row. The handler returns without a
        /// current cell or when the row is not a ubBoBetauf.
        /// </summary>
        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            if (((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).CurrentCell == null
                || ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).Rows.Count <
                ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).CurrentCell.RowIndex)
            {
                return;
            }

            if (!(((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).Rows[
                      ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).CurrentCell.RowIndex].
                      DataBoundItem is ubBoBetauf betaufItem))
            {
                return;
            }

            lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefList =
                DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == betaufItem.Betaufnr).OrderBy(
                                    xF => xF.Arbposnr).ToList();

            ((DataGridView)lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefDataGridView).ClearSelection();

            lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.FirstRow();

            lanveNiaBrowseGridAPSPriolisteKundenkommissionen.RefList = betaufItem.BetaufKommListe
                                                                                    .OrderBy(
                                                                                         xF => xF.Auftrag
                                                                                                 .LieferDatum).
                                                                                    ToList();

            ((DataGridView)lanveNiaBrowseGridAPSPriolisteKundenkommissionen.RefDataGridView).ClearSelection();

            lanveNiaBrowseGridAPSPriolisteKundenkommissionen.FirstRow();
        }

        /// <summary>
        /// Panel2 of each of the three splitters holds the sequence-planning part; all three follow
        /// the single ReihenfolgeplanungExpanded setting.
        /// </summary>
        private void ReihenfolgeplanungVisible()
        {
            lanveNiaSplitContainerBaBaPrioReorder.Panel2Collapsed =
                !SettingsHelper.ExtSetting.ApsSettings.ReihenfolgeplanungExpanded;
            lanveNiaSplitContainerArbeitsgaengeConcurredBa.Panel2Collapsed =
                !SettingsHelper.ExtSetting.ApsSettings.ReihenfolgeplanungExpanded;
            lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel2Collapsed =
                !SettingsHelper.ExtSetting.ApsSettings.ReihenfolgeplanungExpanded;
        }

        /// <summary>
        /// Rebuilds the BA prio list from the data store: orders with at least one operation not in
        /// state FertigenBeendet, sorted by ascending Priozone. Example: an order whose operations
        /// are all FertigenBeendet is left out; one with a single open operation is listed.
        /// Afterwards starting and searching are enabled.
        /// </summary>
        private void ReloadPrioBaListe()
        {
            lanveNiaBrowseGridAPSPriolisteBA.RefList?.Clear();
            lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefList?.Clear();
            lanveNiaBrowseGridAPSPriolisteKundenkommissionen.RefList?.Clear();

            lanveNiaBrowseGridAPSPriolisteBA.RefList =
                DataStoreManager.BetaufList.FindAll(
                    xF =>
                    xF.ArbgangListe.FirstOrDefault(yF => yF.Zustand != ubEnumArbgangZustand.FertigenBeendet)
                    != null).OrderBy(xF => xF.Priozone).ToList();

            tsStartAps.Enabled = true;
            tsBASuche.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. A new token source is created for each run before the
        /// manager starts. Any exception is turned into a "Programmexception" line in _ApsErrors,
        /// so the awaited task does not fault and ApsLaufCompleted still runs.
        /// </summary>
        private void RunApsTask(
            IProgress<Tuple<double, ubBoBetauf, BackgroundWorker, string>> xApsProgress)
        {
            _ApsWorkerCancellationTokenSource = new CancellationTokenSource();
            try
            {
                _ApsManager.StartApsTask(xApsProgress, _ApsWorkerCancellationTokenSource.Token);
            }
            catch (Exception e)
            {
                _ApsErrors += "Programmexception: " + e.Message + " " + Environment.NewLine;
            }
        }

        /// <summary>
        /// Setzt KostenstellenIgnorieren angelehnt auf Majesty.
        /// </summary>
        private void SetKostenstellenIgnorieren2TreeView()
        {
            // Each stored ID checks its node in the tree; the AfterCheck handler is attached only
            // after this loop.
            foreach (string zeichen in SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren)
            {
                treeViewRelevanteKostenstellen.CheckMaschine(zeichen);
            }
        }

        /// <summary>
        /// Entry point for both start commands. It returns without effect if a run is already
        /// active or a save with automation is in progress. Otherwise it resets the progress panel,
        /// locks the tabs, resets the per-run state and sets the global run flag. The run itself
        /// goes to the thread pool, and ApsLaufCompleted follows on the UI thread.
        /// </summary>
        private async void StartApsLaufAsync()
        {
            if (_ApsRunActive)
            {
                return;
            }
            // Planning during an automatic save is refused with a notice; the user starts again
            // once the save has finished.
            if (SchedMainManager.InSaveMode && SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
            {
                NotificationManager.ShowNotification(TextRessource.EsWirdAktuellEinSpeichervorgangAusgefuehrtBitteWartenSieBisDieserBeendetIst, ubEnumHinweisArt.Plausibilitaetsverstoss, true);
                return;
            }

            _ProgressPanel.ResetProgressPanel();
            _ProgressPanel.SetText(TextRessource.APSLaufWirdInitialisiert, 1);


            _ProgressPanel.BringToFront();
            _ProgressPanel.Visible = true;
            tabControlAps.Enabled = false;

            // Per-run state starts empty: no repainted percentages, and an error text that is only
            // the heading ApsLaufCompleted later compares against.
            _CheckedPercentageValues = new List<int>();

            _ApsErrors = TextRessource.AufgetreteneFehler + ":" + Environment.NewLine;

            SchedMainManager.ApsTaskIsRunning = true;

            _StartAps = DateTime.Now;

            // Progress<T> is created here on the UI thread, so its callbacks to ApsTaskProgress
            // are posted back to this thread from the worker.
            var apsProgressIndicator = new Progress<Tuple<double, ubBoBetauf, BackgroundWorker, string>>(ApsTaskProgress);

            _ApsRunActive = true;
            await Task.Run(() => RunApsTask(apsProgressIndicator));
            _ApsRunActive = false;

            // The window may have been closed during the run; the completion code would then touch
            // disposed controls, so it is skipped.
            if (Disposing || IsDisposed)
            {
                return;
            }

            ApsLaufCompleted();
        }

        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            ReloadPrioBaListe();
        }

        private void TsStartApsClick(object xSender, EventArgs xE)
        {
            StartApsLaufAsync();
        }

        private void TstxtSearchClick(object xSender, EventArgs xE) => tstxtSearch.SelectAll();

        private void TstxtSearchEnter(object xSender, EventArgs xE) => tstxtSearch.SelectAll();

        /// <summary>
        /// Searches the BA grid when Enter is pressed with non-empty text. SelectionChanged is
        /// detached during FullSearch so the lower grids are not reloaded for each intermediate
        /// row. It is attached again on both paths. The found cell is then set as current once
        /// more, which raises SelectionChanged a single time and loads that order's details.
        /// </summary>
        private void TstxtSearchKeyDown(object xSender, KeyEventArgs xE)
        {
            if (xE.KeyCode != Keys.Return || tstxtSearch.Text == string.Empty)
            {
                return;
            }

            ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).SelectionChanged -= RefDataGridViewSelectionChanged;

            // find next
            if (!lanveNiaBrowseGridAPSPriolisteBA.FullSearch(tstxtSearch.Text))
            {
                ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).SelectionChanged += RefDataGridViewSelectionChanged;
                return;
            }

            // Stored before the handler is attached again, so the found position survives
            // ClearSelection on the following lines.
            var currenCell = ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).CurrentCell;
            ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).SelectionChanged += RefDataGridViewSelectionChanged;

            ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).ClearSelection();
            ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).CurrentCell = ((DataGridView)lanveNiaBrowseGridAPSPriolisteBA.RefDataGridView).Rows[currenCell.RowIndex].Cells[currenCell.ColumnIndex];
        }

        /// <summary>
        /// After a drag and drop the rules are numbered 1, 2, 3 ... in displayed order, for example
        /// [KL, P, W] becomes KL=1, P=2, W=3. If the grid does not hold a BindingList of rules,
        /// nothing is renumbered.
        /// </summary>
        private void LanveNiaBrowseGridApsPrioRegelnItemDragDropEvent(object xSender, EventArgs xE)
        {
            int i = 1;
            if (!(lanveNiaBrowseGridApsPrioRegeln.RefList is BindingList<ubApsPrioRegel> regs))
            {
                return;
            }

            foreach (ubApsPrioRegel t in regs)
            {
                t.Prioritaet = i;
                i++;
            }
        }

        /// <summary>
        /// Also enables or disables the pool option, which depends on this one, as in the
        /// constructor.
        /// </summary>
        private void ChkApsPrioListeAlsBasisVerwendenCheckedChanged(
            object xSender,
            EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden =
                chkApsPrioListeAlsBasisVerwenden.Checked;

            chkApsPrioBeiPool.Enabled = chkApsPrioListeAlsBasisVerwenden.Checked;
        }

        private void ChkAlternativeRessourcenVerwendenCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.AlternativeRessourcenVerwenden = this.chkAlternativeRessourcenVerwenden.Checked;
        }

        private void chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden =
               this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.Checked;
        }

        private void chkApsPrioBeiPool_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwendenBeiPoolkostenstellen =
                chkApsPrioBeiPool.Checked;
        }

        private void chkFreigegebeneBetriebsauftraegePriorisieren_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.FreigegebeneBetriebsauftraegePriorisieren =
                chkFreigegebeneBetriebsauftraegePriorisieren.Checked;
        }

        private void chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.AktiveSpeicherautomatikAuchFuerAPSLaufAktiv =
               this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.Checked;
        }

        private void chkLieferterminMaterialBestellungBeruecksichtigen_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ApsSettings.LieferterminZugeordneterMaterialbestellungBeruecksichten =
                this.chkLieferterminMaterialBestellungBeruecksichtigen.Checked;
        }

        /// <summary>
        /// Third part of the wish-date mutual exclusion: checking Prio3 clears the base and Prio2
        /// options.
        /// </summary>
        private void chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3_CheckedChanged(
            object sender,
            EventArgs e)
        {
            SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio3 =
                this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked;

            if (this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked
                && chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked)
            {
                chkBaWunschterminGleichberechtigtZuKDLiefertermin.Checked = false;
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLiefertermin = false;
            }

            if (this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Checked
                && chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked)
            {
                chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Checked = false;
                SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio2 = false;
            }
        }

        private void chkBaWunschterminKDLieferterminMixedZone_CheckedChanged(
            object sender,
            EventArgs e)
        {
            SettingsHelper.ExtSetting.ApsSettings.BaWunschterminKdLieferterminMixedZone =
                this.chkBaWunschterminKDLieferterminMixedZone.Checked;
        }

        private void chkLiegezeitLetzterArbeitsgangBeruecksichtigen_CheckedChanged(
          object sender,
          EventArgs e)
        {
            SettingsHelper.ExtSetting.ApsSettings.LiegezeitLetzterArbeitsgangTerminieren =
                chkLiegezeitLetzterArbeitsgangBeruecksichtigen.Checked;
        }

        private void chkApsFruehereTermineSuchen_CheckedChanged(
         object sender,
         EventArgs e)
        {
            SettingsHelper.ExtSetting.ApsSettings.FruehereTermineSuchen =
                this.chkApsFruehereTermineSuchen.Checked;
        }

        /// <summary>
        /// With the earliest start always used, searching for earlier dates and the maximum allowed
        /// undershoot have no effect, so both controls are disabled while this box is checked. The
        /// constructor's Checked assignment applies this state on load.
        /// </summary>
        private void chkImmerFruehstMoeglichenStartterminNutzen_CheckedChanged(
        object sender,
        EventArgs e)
        {
            SettingsHelper.ExtSetting.ApsSettings.ImmerFruehstMoeglichenStartterminNutzen =
                this.chkImmerFruehstMoeglichenStartterminNutzen.Checked;

            // Es wird immer der früheste Starttermin gesucht 
            this.chkApsFruehereTermineSuchen.Enabled = !chkImmerFruehstMoeglichenStartterminNutzen.Checked;
            this.numMaxZulaessigeTerminunterschreitung.Enabled = !chkImmerFruehstMoeglichenStartterminNutzen.Checked;
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and with it the components registered in it, before
            // the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaAdvancedPlanningSystem));
            this.lanveNiaSplitContainerApsPrioListe = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaSplitContainerBaBaPrioReorder = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.groupBoxPrioListeBA = new System.Windows.Forms.GroupBox();
            this.lblPrioListeBaWirdGeladen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaBrowseGridAPSPriolisteBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.tsBASuche = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tstxtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.lanveNiaSplitContainerApsPrioListeResultGrids = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.groupBoxPrioListeArbeitsgaenge = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.groupBoxPriolisteKommissionen = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.grpConcurrentKundenkommissionen = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.tabControlAps = new System.Windows.Forms.TabControl();
            this.tabPagePriolist = new System.Windows.Forms.TabPage();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsStartAps = new System.Windows.Forms.ToolStripButton();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.tabSettings = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.wizardTabControl();
            this.tabPageApsEinstellungen = new System.Windows.Forms.TabPage();
            this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkShowTerminVeraenderungenTable = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkEinstellungenSeparat = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkBaWunschterminKDLieferterminMixedZone = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkApsPrioBeiPool = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkApsPrioListeAlsBasisVerwenden = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkBaWunschterminGleichberechtigtZuKDLiefertermin = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaBrowseGridApsPrioRegeln = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel9 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageFixierung = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.chkFixierungAufheben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.tabPageMindestabstand = new System.Windows.Forms.TabPage();
            this.NumMindestabstand = new System.Windows.Forms.NumericUpDown();
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageKostenstellenzuordnung = new System.Windows.Forms.TabPage();
            this.chkAlternativeRessourcenVerwenden = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.groupBoxApsRelevanteKostenstellen = new System.Windows.Forms.GroupBox();
            this.treeViewRelevanteKostenstellen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaMaschinenTreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageTerminUnterschreitung = new System.Windows.Forms.TabPage();
            this.chkImmerFruehstMoeglichenStartterminNutzen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkApsFruehereTermineSuchen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.numMaxZulaessigeTerminunterschreitung = new System.Windows.Forms.NumericUpDown();
            this.lanveNiaLabel11 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel12 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel10 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageUeberlappungsfaktoren = new System.Windows.Forms.TabPage();
            this.chkUeberlappungsfaktorenBeruecksichtigen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageFreigegebene = new System.Windows.Forms.TabPage();
            this.chkFreigegebeneBetriebsauftraegePriorisieren = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkFreigegebeneArbeitsgaengePriorisieren = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageArbeitsgangZeitspanne = new System.Windows.Forms.TabPage();
            this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaLabel16 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.numMaximaleLiegeWarteZeit = new System.Windows.Forms.NumericUpDown();
            this.lanveNiaLabel14 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel15 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel9 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel13 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageMaterialBestellungen = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel17 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.chkLieferterminMaterialBestellungBeruecksichtigen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaTreeViewSettinsMenue = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apsLaufStartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aPSHilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsPrioListe)).BeginInit();
            this.lanveNiaSplitContainerApsPrioListe.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerApsPrioListe.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerApsPrioListe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerBaBaPrioReorder)).BeginInit();
            this.lanveNiaSplitContainerBaBaPrioReorder.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerBaBaPrioReorder.SuspendLayout();
            this.groupBoxPrioListeBA.SuspendLayout();
            this.tsBASuche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsPrioListeResultGrids)).BeginInit();
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerApsPrioListeResultGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerArbeitsgaengeConcurredBa)).BeginInit();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.SuspendLayout();
            this.groupBoxPrioListeArbeitsgaenge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen)).BeginInit();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.SuspendLayout();
            this.groupBoxPriolisteKommissionen.SuspendLayout();
            this.grpConcurrentKundenkommissionen.SuspendLayout();
            this.tabControlAps.SuspendLayout();
            this.tabPagePriolist.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabPageApsEinstellungen.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPageFixierung.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageMindestabstand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumMindestabstand)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPageKostenstellenzuordnung.SuspendLayout();
            this.groupBoxApsRelevanteKostenstellen.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageTerminUnterschreitung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxZulaessigeTerminunterschreitung)).BeginInit();
            this.panel7.SuspendLayout();
            this.tabPageUeberlappungsfaktoren.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageFreigegebene.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabPageArbeitsgangZeitspanne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaximaleLiegeWarteZeit)).BeginInit();
            this.panel9.SuspendLayout();
            this.tabPageMaterialBestellungen.SuspendLayout();
            this.panel10.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lanveNiaSplitContainerApsPrioListe
            // 
            resources.ApplyResources(this.lanveNiaSplitContainerApsPrioListe, "lanveNiaSplitContainerApsPrioListe");
            this.lanveNiaSplitContainerApsPrioListe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerApsPrioListe.Name = "lanveNiaSplitContainerApsPrioListe";
            // 
            // lanveNiaSplitContainerApsPrioListe.Panel1
            // 
            this.lanveNiaSplitContainerApsPrioListe.Panel1.Controls.Add(this.lanveNiaSplitContainerBaBaPrioReorder);
            // 
            // lanveNiaSplitContainerApsPrioListe.Panel2
            // 
            this.lanveNiaSplitContainerApsPrioListe.Panel2.Controls.Add(this.lanveNiaSplitContainerApsPrioListeResultGrids);
            this.lanveNiaSplitContainerApsPrioListe.SaveSplitterDistance = false;
            // 
            // lanveNiaSplitContainerBaBaPrioReorder
            // 
            this.lanveNiaSplitContainerBaBaPrioReorder.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaSplitContainerBaBaPrioReorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lanveNiaSplitContainerBaBaPrioReorder, "lanveNiaSplitContainerBaBaPrioReorder");
            this.lanveNiaSplitContainerBaBaPrioReorder.Name = "lanveNiaSplitContainerBaBaPrioReorder";
            // 
            // lanveNiaSplitContainerBaBaPrioReorder.Panel1
            // 
            this.lanveNiaSplitContainerBaBaPrioReorder.Panel1.Controls.Add(this.groupBoxPrioListeBA);
            this.lanveNiaSplitContainerBaBaPrioReorder.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerBaBaPrioReorder.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.LeitstandSplitContainerBaBaPrioReorderSplitterMoving);
            // 
            // groupBoxPrioListeBA
            // 
            resources.ApplyResources(this.groupBoxPrioListeBA, "groupBoxPrioListeBA");
            this.groupBoxPrioListeBA.Controls.Add(this.lblPrioListeBaWirdGeladen);
            this.groupBoxPrioListeBA.Controls.Add(this.lanveNiaBrowseGridAPSPriolisteBA);
            this.groupBoxPrioListeBA.Controls.Add(this.tsBASuche);
            this.groupBoxPrioListeBA.Name = "groupBoxPrioListeBA";
            this.groupBoxPrioListeBA.TabStop = false;
            // 
            // lblPrioListeBaWirdGeladen
            // 
            resources.ApplyResources(this.lblPrioListeBaWirdGeladen, "lblPrioListeBaWirdGeladen");
            this.lblPrioListeBaWirdGeladen.LabeledControl = null;
            this.lblPrioListeBaWirdGeladen.Name = "lblPrioListeBaWirdGeladen";
            // 
            // lanveNiaBrowseGridAPSPriolisteBA
            // 
            resources.ApplyResources(this.lanveNiaBrowseGridAPSPriolisteBA, "lanveNiaBrowseGridAPSPriolisteBA");
            this.lanveNiaBrowseGridAPSPriolisteBA.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAPSPriolisteBA.GridPreference = "APSPrioZonenlisteBA";
            this.lanveNiaBrowseGridAPSPriolisteBA.HideActRectangle = false;
            this.lanveNiaBrowseGridAPSPriolisteBA.Name = "lanveNiaBrowseGridAPSPriolisteBA";
            this.lanveNiaBrowseGridAPSPriolisteBA.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAPSPriolisteBA.RefList = null;
            // 
            // tsBASuche
            // 
            this.tsBASuche.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tstxtSearch});
            resources.ApplyResources(this.tsBASuche, "tsBASuche");
            this.tsBASuche.Name = "tsBASuche";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsRefresh, "tsRefresh");
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Click += new System.EventHandler(this.TsRefreshClick);
            // 
            // tstxtSearch
            // 
            this.tstxtSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstxtSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tstxtSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tstxtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tstxtSearch, "tstxtSearch");
            this.tstxtSearch.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.tstxtSearch.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tstxtSearch.Name = "tstxtSearch";
            this.tstxtSearch.Enter += new System.EventHandler(this.TstxtSearchEnter);
            this.tstxtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TstxtSearchKeyDown);
            this.tstxtSearch.Click += new System.EventHandler(this.TstxtSearchClick);
            // 
            // lanveNiaSplitContainerApsPrioListeResultGrids
            // 
            this.lanveNiaSplitContainerApsPrioListeResultGrids.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lanveNiaSplitContainerApsPrioListeResultGrids, "lanveNiaSplitContainerApsPrioListeResultGrids");
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Name = "lanveNiaSplitContainerApsPrioListeResultGrids";
            // 
            // lanveNiaSplitContainerApsPrioListeResultGrids.Panel1
            // 
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Panel1.Controls.Add(this.lanveNiaSplitContainerArbeitsgaengeConcurredBa);
            // 
            // lanveNiaSplitContainerApsPrioListeResultGrids.Panel2
            // 
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Panel2.Controls.Add(this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen);
            this.lanveNiaSplitContainerApsPrioListeResultGrids.SaveSplitterDistance = false;
            // 
            // lanveNiaSplitContainerArbeitsgaengeConcurredBa
            // 
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lanveNiaSplitContainerArbeitsgaengeConcurredBa, "lanveNiaSplitContainerArbeitsgaengeConcurredBa");
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.Name = "lanveNiaSplitContainerArbeitsgaengeConcurredBa";
            // 
            // lanveNiaSplitContainerArbeitsgaengeConcurredBa.Panel1
            // 
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.Panel1.Controls.Add(this.groupBoxPrioListeArbeitsgaenge);
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.LeitstandSplitContainerArbeitsgaengeConcurredBaSplitterMoving);
            // 
            // groupBoxPrioListeArbeitsgaenge
            // 
            resources.ApplyResources(this.groupBoxPrioListeArbeitsgaenge, "groupBoxPrioListeArbeitsgaenge");
            this.groupBoxPrioListeArbeitsgaenge.Controls.Add(this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge);
            this.groupBoxPrioListeArbeitsgaenge.Name = "groupBoxPrioListeArbeitsgaenge";
            this.groupBoxPrioListeArbeitsgaenge.TabStop = false;
            // 
            // lanveNiaBrowseGridAPSPriolisteArbeitsgaenge
            // 
            resources.ApplyResources(this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge, "lanveNiaBrowseGridAPSPriolisteArbeitsgaenge");
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.GridPreference = "APSPriolisteArbeitsgaenge";
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.Name = "lanveNiaBrowseGridAPSPriolisteArbeitsgaenge";
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAPSPriolisteArbeitsgaenge.RefList = null;
            // 
            // lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen
            // 
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen, "lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen");
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Name = "lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen";
            // 
            // lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel1
            // 
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel1.Controls.Add(this.groupBoxPriolisteKommissionen);
            // 
            // lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel2
            // 
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel2.Controls.Add(this.grpConcurrentKundenkommissionen);
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.LeitstandSplitContainerArbeitsgaengeConcurredKommissionenSplitterMoving);
            // 
            // groupBoxPriolisteKommissionen
            // 
            resources.ApplyResources(this.groupBoxPriolisteKommissionen, "groupBoxPriolisteKommissionen");
            this.groupBoxPriolisteKommissionen.Controls.Add(this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen);
            this.groupBoxPriolisteKommissionen.Name = "groupBoxPriolisteKommissionen";
            this.groupBoxPriolisteKommissionen.TabStop = false;
            // 
            // lanveNiaBrowseGridAPSPriolisteKundenkommissionen
            // 
            resources.ApplyResources(this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen, "lanveNiaBrowseGridAPSPriolisteKundenkommissionen");
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen.GridPreference = "APSPriolisteKundenkommissionen";
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen.HideActRectangle = false;
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen.Name = "lanveNiaBrowseGridAPSPriolisteKundenkommissionen";
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionen.RefList = null;
            // 
            // grpConcurrentKundenkommissionen
            // 
            resources.ApplyResources(this.grpConcurrentKundenkommissionen, "grpConcurrentKundenkommissionen");
            this.grpConcurrentKundenkommissionen.Controls.Add(this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa);
            this.grpConcurrentKundenkommissionen.Name = "grpConcurrentKundenkommissionen";
            this.grpConcurrentKundenkommissionen.TabStop = false;
            // 
            // lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa
            // 
            resources.ApplyResources(this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa, "lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa");
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa.GridPreference = "APSPriolisteKundenkommissionenConcurredBa";
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa.HideActRectangle = false;
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa.Name = "lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa";
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa.RefList = null;
            // 
            // tabControlAps
            // 
            resources.ApplyResources(this.tabControlAps, "tabControlAps");
            this.tabControlAps.Controls.Add(this.tabPagePriolist);
            this.tabControlAps.Controls.Add(this.tabPageSettings);
            this.tabControlAps.Name = "tabControlAps";
            this.tabControlAps.SelectedIndex = 0;
            // 
            // tabPagePriolist
            // 
            this.tabPagePriolist.Controls.Add(this.toolStrip2);
            this.tabPagePriolist.Controls.Add(this.lanveNiaSplitContainerApsPrioListe);
            resources.ApplyResources(this.tabPagePriolist, "tabPagePriolist");
            this.tabPagePriolist.Name = "tabPagePriolist";
            this.tabPagePriolist.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStartAps});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            // 
            // tsStartAps
            // 
            resources.ApplyResources(this.tsStartAps, "tsStartAps");
            this.tsStartAps.Name = "tsStartAps";
            this.tsStartAps.Click += new System.EventHandler(this.TsStartApsClick);
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.panelSettings);
            this.tabPageSettings.Controls.Add(this.lanveNiaTreeViewSettinsMenue);
            resources.ApplyResources(this.tabPageSettings, "tabPageSettings");
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // panelSettings
            // 
            resources.ApplyResources(this.panelSettings, "panelSettings");
            this.panelSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSettings.Controls.Add(this.tabSettings);
            this.panelSettings.Name = "panelSettings";
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabPageApsEinstellungen);
            this.tabSettings.Controls.Add(this.tabPage1);
            this.tabSettings.Controls.Add(this.tabPageFixierung);
            this.tabSettings.Controls.Add(this.tabPageMindestabstand);
            this.tabSettings.Controls.Add(this.tabPageKostenstellenzuordnung);
            this.tabSettings.Controls.Add(this.tabPageTerminUnterschreitung);
            this.tabSettings.Controls.Add(this.tabPageUeberlappungsfaktoren);
            this.tabSettings.Controls.Add(this.tabPageFreigegebene);
            this.tabSettings.Controls.Add(this.tabPageArbeitsgangZeitspanne);
            this.tabSettings.Controls.Add(this.tabPageMaterialBestellungen);
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.Multiline = true;
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            // 
            // tabPageApsEinstellungen
            // 
            this.tabPageApsEinstellungen.Controls.Add(this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv);
            this.tabPageApsEinstellungen.Controls.Add(this.chkShowTerminVeraenderungenTable);
            this.tabPageApsEinstellungen.Controls.Add(this.chkEinstellungenSeparat);
            this.tabPageApsEinstellungen.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabPageApsEinstellungen, "tabPageApsEinstellungen");
            this.tabPageApsEinstellungen.Name = "tabPageApsEinstellungen";
            this.tabPageApsEinstellungen.UseVisualStyleBackColor = true;
            // 
            // chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv
            // 
            resources.ApplyResources(this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv, "chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv");
            this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.ControlBOProperty = null;
            this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.Name = "chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv";
            this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.UseVisualStyleBackColor = true;
            this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.VorbelegungAktiv = false;
            this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv.CheckedChanged += new System.EventHandler(this.chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv_CheckedChanged);
            // 
            // chkShowTerminVeraenderungenTable
            // 
            resources.ApplyResources(this.chkShowTerminVeraenderungenTable, "chkShowTerminVeraenderungenTable");
            this.chkShowTerminVeraenderungenTable.ControlBOProperty = null;
            this.chkShowTerminVeraenderungenTable.Name = "chkShowTerminVeraenderungenTable";
            this.chkShowTerminVeraenderungenTable.UseVisualStyleBackColor = true;
            this.chkShowTerminVeraenderungenTable.VorbelegungAktiv = false;
            this.chkShowTerminVeraenderungenTable.CheckedChanged += new System.EventHandler(this.ChkShowTerminVeraenderungenTableCheckedChanged);
            // 
            // chkEinstellungenSeparat
            // 
            resources.ApplyResources(this.chkEinstellungenSeparat, "chkEinstellungenSeparat");
            this.chkEinstellungenSeparat.ControlBOProperty = null;
            this.chkEinstellungenSeparat.Name = "chkEinstellungenSeparat";
            this.chkEinstellungenSeparat.UseVisualStyleBackColor = true;
            this.chkEinstellungenSeparat.VorbelegungAktiv = false;
            this.chkEinstellungenSeparat.CheckedChanged += new System.EventHandler(this.ChkEinstellungenSeparatCheckedChanged);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.lanveNiaLabel6);
            this.panel5.Name = "panel5";
            // 
            // lanveNiaLabel6
            // 
            resources.ApplyResources(this.lanveNiaLabel6, "lanveNiaLabel6");
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3);
            this.groupBox2.Controls.Add(this.chkApsPrioBeiPool);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.chkApsPrioListeAlsBasisVerwenden);
            this.groupBox2.Controls.Add(this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2);
            this.groupBox2.Controls.Add(this.chkBaWunschterminGleichberechtigtZuKDLiefertermin);
            this.groupBox2.Controls.Add(this.lanveNiaBrowseGridApsPrioRegeln);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkBaWunschterminKDLieferterminMixedZone);
            this.groupBox3.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkBaWunschterminKDLieferterminMixedZone
            // 
            resources.ApplyResources(this.chkBaWunschterminKDLieferterminMixedZone, "chkBaWunschterminKDLieferterminMixedZone");
            this.chkBaWunschterminKDLieferterminMixedZone.BackColor = System.Drawing.Color.White;
            this.chkBaWunschterminKDLieferterminMixedZone.ControlBOProperty = "";
            this.chkBaWunschterminKDLieferterminMixedZone.Name = "chkBaWunschterminKDLieferterminMixedZone";
            this.chkBaWunschterminKDLieferterminMixedZone.UseVisualStyleBackColor = false;
            this.chkBaWunschterminKDLieferterminMixedZone.VorbelegungAktiv = false;
            this.chkBaWunschterminKDLieferterminMixedZone.CheckedChanged += new System.EventHandler(this.chkBaWunschterminKDLieferterminMixedZone_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3
            // 
            resources.ApplyResources(this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3, "chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3");
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.ControlBOProperty = null;
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.Name = "chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3";
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.UseVisualStyleBackColor = true;
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.VorbelegungAktiv = false;
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3.CheckedChanged += new System.EventHandler(this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3_CheckedChanged);
            // 
            // chkApsPrioBeiPool
            // 
            resources.ApplyResources(this.chkApsPrioBeiPool, "chkApsPrioBeiPool");
            this.chkApsPrioBeiPool.ControlBOProperty = null;
            this.chkApsPrioBeiPool.Name = "chkApsPrioBeiPool";
            this.chkApsPrioBeiPool.UseVisualStyleBackColor = true;
            this.chkApsPrioBeiPool.VorbelegungAktiv = false;
            this.chkApsPrioBeiPool.CheckedChanged += new System.EventHandler(this.chkApsPrioBeiPool_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkApsPrioListeAlsBasisVerwenden
            // 
            resources.ApplyResources(this.chkApsPrioListeAlsBasisVerwenden, "chkApsPrioListeAlsBasisVerwenden");
            this.chkApsPrioListeAlsBasisVerwenden.BackColor = System.Drawing.Color.White;
            this.chkApsPrioListeAlsBasisVerwenden.ControlBOProperty = null;
            this.chkApsPrioListeAlsBasisVerwenden.Name = "chkApsPrioListeAlsBasisVerwenden";
            this.chkApsPrioListeAlsBasisVerwenden.UseVisualStyleBackColor = false;
            this.chkApsPrioListeAlsBasisVerwenden.VorbelegungAktiv = false;
            this.chkApsPrioListeAlsBasisVerwenden.CheckedChanged += new System.EventHandler(this.ChkApsPrioListeAlsBasisVerwendenCheckedChanged);
            // 
            // chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2
            // 
            resources.ApplyResources(this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2, "chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2");
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.ControlBOProperty = null;
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.Name = "chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2";
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.UseVisualStyleBackColor = true;
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.VorbelegungAktiv = false;
            this.chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2.CheckedChanged += new System.EventHandler(this.ChkBaWunschterminGleichberechtigtZuKdLieferterminPrio2Click);
            // 
            // chkBaWunschterminGleichberechtigtZuKDLiefertermin
            // 
            resources.ApplyResources(this.chkBaWunschterminGleichberechtigtZuKDLiefertermin, "chkBaWunschterminGleichberechtigtZuKDLiefertermin");
            this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.ControlBOProperty = null;
            this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.Name = "chkBaWunschterminGleichberechtigtZuKDLiefertermin";
            this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.UseVisualStyleBackColor = true;
            this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.VorbelegungAktiv = false;
            this.chkBaWunschterminGleichberechtigtZuKDLiefertermin.CheckedChanged += new System.EventHandler(this.ChkBaWunschterminGleichberechtigtZuKdLieferterminClick);
            // 
            // lanveNiaBrowseGridApsPrioRegeln
            // 
            resources.ApplyResources(this.lanveNiaBrowseGridApsPrioRegeln, "lanveNiaBrowseGridApsPrioRegeln");
            this.lanveNiaBrowseGridApsPrioRegeln.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaBrowseGridApsPrioRegeln.BrowseTableSetting = null;
            this.lanveNiaBrowseGridApsPrioRegeln.GridPreference = "ApsPrioRegeln";
            this.lanveNiaBrowseGridApsPrioRegeln.HideActRectangle = false;
            this.lanveNiaBrowseGridApsPrioRegeln.Name = "lanveNiaBrowseGridApsPrioRegeln";
            this.lanveNiaBrowseGridApsPrioRegeln.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridApsPrioRegeln.RefList = null;
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.lanveNiaLabel9);
            this.panel6.Name = "panel6";
            // 
            // lanveNiaLabel9
            // 
            resources.ApplyResources(this.lanveNiaLabel9, "lanveNiaLabel9");
            this.lanveNiaLabel9.LabeledControl = null;
            this.lanveNiaLabel9.Name = "lanveNiaLabel9";
            // 
            // tabPageFixierung
            // 
            this.tabPageFixierung.Controls.Add(this.panel2);
            this.tabPageFixierung.Controls.Add(this.chkFixierungAufheben);
            resources.ApplyResources(this.tabPageFixierung, "tabPageFixierung");
            this.tabPageFixierung.Name = "tabPageFixierung";
            this.tabPageFixierung.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lanveNiaLabel7);
            this.panel2.Name = "panel2";
            // 
            // lanveNiaLabel7
            // 
            resources.ApplyResources(this.lanveNiaLabel7, "lanveNiaLabel7");
            this.lanveNiaLabel7.LabeledControl = null;
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            // 
            // chkFixierungAufheben
            // 
            resources.ApplyResources(this.chkFixierungAufheben, "chkFixierungAufheben");
            this.chkFixierungAufheben.ControlBOProperty = null;
            this.chkFixierungAufheben.Name = "chkFixierungAufheben";
            this.chkFixierungAufheben.UseVisualStyleBackColor = true;
            this.chkFixierungAufheben.VorbelegungAktiv = false;
            this.chkFixierungAufheben.CheckedChanged += new System.EventHandler(this.ChkFixierungAufhebenCheckedChanged);
            // 
            // tabPageMindestabstand
            // 
            this.tabPageMindestabstand.Controls.Add(this.NumMindestabstand);
            this.tabPageMindestabstand.Controls.Add(this.lanveNiaLabel5);
            this.tabPageMindestabstand.Controls.Add(this.lanveNiaLabel4);
            this.tabPageMindestabstand.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPageMindestabstand, "tabPageMindestabstand");
            this.tabPageMindestabstand.Name = "tabPageMindestabstand";
            this.tabPageMindestabstand.UseVisualStyleBackColor = true;
            // 
            // NumMindestabstand
            // 
            resources.ApplyResources(this.NumMindestabstand, "NumMindestabstand");
            this.NumMindestabstand.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.NumMindestabstand.Name = "NumMindestabstand";
            this.NumMindestabstand.ValueChanged += new System.EventHandler(this.NumMindestabstandValueChanged);
            // 
            // lanveNiaLabel5
            // 
            resources.ApplyResources(this.lanveNiaLabel5, "lanveNiaLabel5");
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Down;
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            // 
            // lanveNiaLabel4
            // 
            resources.ApplyResources(this.lanveNiaLabel4, "lanveNiaLabel4");
            this.lanveNiaLabel4.LabeledControl = this.NumMindestabstand;
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lanveNiaLabel1);
            this.panel1.Name = "panel1";
            // 
            // lanveNiaLabel1
            // 
            resources.ApplyResources(this.lanveNiaLabel1, "lanveNiaLabel1");
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            // 
            // tabPageKostenstellenzuordnung
            // 
            this.tabPageKostenstellenzuordnung.Controls.Add(this.chkAlternativeRessourcenVerwenden);
            this.tabPageKostenstellenzuordnung.Controls.Add(this.groupBoxApsRelevanteKostenstellen);
            this.tabPageKostenstellenzuordnung.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPageKostenstellenzuordnung, "tabPageKostenstellenzuordnung");
            this.tabPageKostenstellenzuordnung.Name = "tabPageKostenstellenzuordnung";
            this.tabPageKostenstellenzuordnung.UseVisualStyleBackColor = true;
            // 
            // chkAlternativeRessourcenVerwenden
            // 
            resources.ApplyResources(this.chkAlternativeRessourcenVerwenden, "chkAlternativeRessourcenVerwenden");
            this.chkAlternativeRessourcenVerwenden.ControlBOProperty = null;
            this.chkAlternativeRessourcenVerwenden.Name = "chkAlternativeRessourcenVerwenden";
            this.chkAlternativeRessourcenVerwenden.UseVisualStyleBackColor = true;
            this.chkAlternativeRessourcenVerwenden.VorbelegungAktiv = false;
            this.chkAlternativeRessourcenVerwenden.CheckedChanged += new System.EventHandler(this.ChkAlternativeRessourcenVerwendenCheckedChanged);
            // 
            // groupBoxApsRelevanteKostenstellen
            // 
            resources.ApplyResources(this.groupBoxApsRelevanteKostenstellen, "groupBoxApsRelevanteKostenstellen");
            this.groupBoxApsRelevanteKostenstellen.Controls.Add(this.treeViewRelevanteKostenstellen);
            this.groupBoxApsRelevanteKostenstellen.Name = "groupBoxApsRelevanteKostenstellen";
            this.groupBoxApsRelevanteKostenstellen.TabStop = false;
            // 
            // treeViewRelevanteKostenstellen
            // 
            this.treeViewRelevanteKostenstellen.AllowDrop = true;
            resources.ApplyResources(this.treeViewRelevanteKostenstellen, "treeViewRelevanteKostenstellen");
            this.treeViewRelevanteKostenstellen.HideCheckbox = false;
            this.treeViewRelevanteKostenstellen.Name = "treeViewRelevanteKostenstellen";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lanveNiaLabel2);
            this.panel3.Name = "panel3";
            // 
            // lanveNiaLabel2
            // 
            resources.ApplyResources(this.lanveNiaLabel2, "lanveNiaLabel2");
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            // 
            // tabPageTerminUnterschreitung
            // 
            this.tabPageTerminUnterschreitung.Controls.Add(this.chkImmerFruehstMoeglichenStartterminNutzen);
            this.tabPageTerminUnterschreitung.Controls.Add(this.chkApsFruehereTermineSuchen);
            this.tabPageTerminUnterschreitung.Controls.Add(this.numMaxZulaessigeTerminunterschreitung);
            this.tabPageTerminUnterschreitung.Controls.Add(this.lanveNiaLabel11);
            this.tabPageTerminUnterschreitung.Controls.Add(this.lanveNiaLabel12);
            this.tabPageTerminUnterschreitung.Controls.Add(this.panel7);
            resources.ApplyResources(this.tabPageTerminUnterschreitung, "tabPageTerminUnterschreitung");
            this.tabPageTerminUnterschreitung.Name = "tabPageTerminUnterschreitung";
            this.tabPageTerminUnterschreitung.UseVisualStyleBackColor = true;
            // 
            // chkImmerFruehstMoeglichenStartterminNutzen
            // 
            resources.ApplyResources(this.chkImmerFruehstMoeglichenStartterminNutzen, "chkImmerFruehstMoeglichenStartterminNutzen");
            this.chkImmerFruehstMoeglichenStartterminNutzen.ControlBOProperty = null;
            this.chkImmerFruehstMoeglichenStartterminNutzen.Name = "chkImmerFruehstMoeglichenStartterminNutzen";
            this.chkImmerFruehstMoeglichenStartterminNutzen.UseVisualStyleBackColor = true;
            this.chkImmerFruehstMoeglichenStartterminNutzen.VorbelegungAktiv = false;
            this.chkImmerFruehstMoeglichenStartterminNutzen.CheckedChanged += new System.EventHandler(this.chkImmerFruehstMoeglichenStartterminNutzen_CheckedChanged);
            // 
            // chkApsFruehereTermineSuchen
            // 
            resources.ApplyResources(this.chkApsFruehereTermineSuchen, "chkApsFruehereTermineSuchen");
            this.chkApsFruehereTermineSuchen.ControlBOProperty = null;
            this.chkApsFruehereTermineSuchen.Name = "chkApsFruehereTermineSuchen";
            this.chkApsFruehereTermineSuchen.UseVisualStyleBackColor = true;
            this.chkApsFruehereTermineSuchen.VorbelegungAktiv = false;
            this.chkApsFruehereTermineSuchen.CheckedChanged += new System.EventHandler(this.chkApsFruehereTermineSuchen_CheckedChanged);
            // 
            // numMaxZulaessigeTerminunterschreitung
            // 
            resources.ApplyResources(this.numMaxZulaessigeTerminunterschreitung, "numMaxZulaessigeTerminunterschreitung");
            this.numMaxZulaessigeTerminunterschreitung.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numMaxZulaessigeTerminunterschreitung.Name = "numMaxZulaessigeTerminunterschreitung";
            this.numMaxZulaessigeTerminunterschreitung.ValueChanged += new System.EventHandler(this.NumMaxZulaessigeTerminunterschreitungValueChanged);
            // 
            // lanveNiaLabel11
            // 
            resources.ApplyResources(this.lanveNiaLabel11, "lanveNiaLabel11");
            this.lanveNiaLabel11.LabeledControl = null;
            this.lanveNiaLabel11.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Down;
            this.lanveNiaLabel11.Name = "lanveNiaLabel11";
            // 
            // lanveNiaLabel12
            // 
            resources.ApplyResources(this.lanveNiaLabel12, "lanveNiaLabel12");
            this.lanveNiaLabel12.LabeledControl = this.numMaxZulaessigeTerminunterschreitung;
            this.lanveNiaLabel12.Name = "lanveNiaLabel12";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lanveNiaLabel10);
            this.panel7.Name = "panel7";
            // 
            // lanveNiaLabel10
            // 
            resources.ApplyResources(this.lanveNiaLabel10, "lanveNiaLabel10");
            this.lanveNiaLabel10.LabeledControl = null;
            this.lanveNiaLabel10.Name = "lanveNiaLabel10";
            // 
            // tabPageUeberlappungsfaktoren
            // 
            this.tabPageUeberlappungsfaktoren.Controls.Add(this.chkUeberlappungsfaktorenBeruecksichtigen);
            this.tabPageUeberlappungsfaktoren.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPageUeberlappungsfaktoren, "tabPageUeberlappungsfaktoren");
            this.tabPageUeberlappungsfaktoren.Name = "tabPageUeberlappungsfaktoren";
            this.tabPageUeberlappungsfaktoren.UseVisualStyleBackColor = true;
            // 
            // chkUeberlappungsfaktorenBeruecksichtigen
            // 
            resources.ApplyResources(this.chkUeberlappungsfaktorenBeruecksichtigen, "chkUeberlappungsfaktorenBeruecksichtigen");
            this.chkUeberlappungsfaktorenBeruecksichtigen.ControlBOProperty = null;
            this.chkUeberlappungsfaktorenBeruecksichtigen.Name = "chkUeberlappungsfaktorenBeruecksichtigen";
            this.chkUeberlappungsfaktorenBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkUeberlappungsfaktorenBeruecksichtigen.VorbelegungAktiv = false;
            this.chkUeberlappungsfaktorenBeruecksichtigen.CheckedChanged += new System.EventHandler(this.ChkUeberlappungsfaktorenBeruecksichtigenCheckedChanged);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lanveNiaLabel3);
            this.panel4.Name = "panel4";
            // 
            // lanveNiaLabel3
            // 
            resources.ApplyResources(this.lanveNiaLabel3, "lanveNiaLabel3");
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            // 
            // tabPageFreigegebene
            // 
            this.tabPageFreigegebene.Controls.Add(this.chkFreigegebeneBetriebsauftraegePriorisieren);
            this.tabPageFreigegebene.Controls.Add(this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden);
            this.tabPageFreigegebene.Controls.Add(this.chkFreigegebeneArbeitsgaengePriorisieren);
            this.tabPageFreigegebene.Controls.Add(this.panel8);
            resources.ApplyResources(this.tabPageFreigegebene, "tabPageFreigegebene");
            this.tabPageFreigegebene.Name = "tabPageFreigegebene";
            this.tabPageFreigegebene.UseVisualStyleBackColor = true;
            // 
            // chkFreigegebeneBetriebsauftraegePriorisieren
            // 
            resources.ApplyResources(this.chkFreigegebeneBetriebsauftraegePriorisieren, "chkFreigegebeneBetriebsauftraegePriorisieren");
            this.chkFreigegebeneBetriebsauftraegePriorisieren.BackColor = System.Drawing.Color.White;
            this.chkFreigegebeneBetriebsauftraegePriorisieren.ControlBOProperty = null;
            this.chkFreigegebeneBetriebsauftraegePriorisieren.Name = "chkFreigegebeneBetriebsauftraegePriorisieren";
            this.chkFreigegebeneBetriebsauftraegePriorisieren.UseVisualStyleBackColor = false;
            this.chkFreigegebeneBetriebsauftraegePriorisieren.VorbelegungAktiv = false;
            this.chkFreigegebeneBetriebsauftraegePriorisieren.CheckedChanged += new System.EventHandler(this.chkFreigegebeneBetriebsauftraegePriorisieren_CheckedChanged);
            // 
            // chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden
            // 
            resources.ApplyResources(this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden, "chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden");
            this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.ControlBOProperty = null;
            this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.Name = "chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden";
            this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.UseVisualStyleBackColor = true;
            this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.VorbelegungAktiv = false;
            this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden.CheckedChanged += new System.EventHandler(this.chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden_CheckedChanged);
            // 
            // chkFreigegebeneArbeitsgaengePriorisieren
            // 
            resources.ApplyResources(this.chkFreigegebeneArbeitsgaengePriorisieren, "chkFreigegebeneArbeitsgaengePriorisieren");
            this.chkFreigegebeneArbeitsgaengePriorisieren.ControlBOProperty = null;
            this.chkFreigegebeneArbeitsgaengePriorisieren.Name = "chkFreigegebeneArbeitsgaengePriorisieren";
            this.chkFreigegebeneArbeitsgaengePriorisieren.UseVisualStyleBackColor = true;
            this.chkFreigegebeneArbeitsgaengePriorisieren.VorbelegungAktiv = false;
            this.chkFreigegebeneArbeitsgaengePriorisieren.CheckedChanged += new System.EventHandler(this.ChkFreigegebeneArbeitsgaengePriorisierenCheckedChanged);
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.lanveNiaLabel8);
            this.panel8.Name = "panel8";
            // 
            // lanveNiaLabel8
            // 
            resources.ApplyResources(this.lanveNiaLabel8, "lanveNiaLabel8");
            this.lanveNiaLabel8.LabeledControl = null;
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            // 
            // tabPageArbeitsgangZeitspanne
            // 
            this.tabPageArbeitsgangZeitspanne.Controls.Add(this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen);
            this.tabPageArbeitsgangZeitspanne.Controls.Add(this.lanveNiaLabel16);
            this.tabPageArbeitsgangZeitspanne.Controls.Add(this.numMaximaleLiegeWarteZeit);
            this.tabPageArbeitsgangZeitspanne.Controls.Add(this.lanveNiaLabel14);
            this.tabPageArbeitsgangZeitspanne.Controls.Add(this.lanveNiaLabel15);
            this.tabPageArbeitsgangZeitspanne.Controls.Add(this.panel9);
            resources.ApplyResources(this.tabPageArbeitsgangZeitspanne, "tabPageArbeitsgangZeitspanne");
            this.tabPageArbeitsgangZeitspanne.Name = "tabPageArbeitsgangZeitspanne";
            this.tabPageArbeitsgangZeitspanne.UseVisualStyleBackColor = true;
            // 
            // chkLiegezeitLetzterArbeitsgangBeruecksichtigen
            // 
            resources.ApplyResources(this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen, "chkLiegezeitLetzterArbeitsgangBeruecksichtigen");
            this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen.ControlBOProperty = null;
            this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen.Name = "chkLiegezeitLetzterArbeitsgangBeruecksichtigen";
            this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen.VorbelegungAktiv = false;
            this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen.CheckedChanged += new System.EventHandler(this.chkLiegezeitLetzterArbeitsgangBeruecksichtigen_CheckedChanged);
            // 
            // lanveNiaLabel16
            // 
            resources.ApplyResources(this.lanveNiaLabel16, "lanveNiaLabel16");
            this.lanveNiaLabel16.LabeledControl = null;
            this.lanveNiaLabel16.Name = "lanveNiaLabel16";
            // 
            // numMaximaleLiegeWarteZeit
            // 
            resources.ApplyResources(this.numMaximaleLiegeWarteZeit, "numMaximaleLiegeWarteZeit");
            this.numMaximaleLiegeWarteZeit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numMaximaleLiegeWarteZeit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numMaximaleLiegeWarteZeit.Name = "numMaximaleLiegeWarteZeit";
            this.numMaximaleLiegeWarteZeit.ValueChanged += new System.EventHandler(this.NumMaximaleLiegeWarteZeitValueChanged);
            // 
            // lanveNiaLabel14
            // 
            resources.ApplyResources(this.lanveNiaLabel14, "lanveNiaLabel14");
            this.lanveNiaLabel14.LabeledControl = this.numMaximaleLiegeWarteZeit;
            this.lanveNiaLabel14.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Down;
            this.lanveNiaLabel14.Name = "lanveNiaLabel14";
            // 
            // lanveNiaLabel15
            // 
            resources.ApplyResources(this.lanveNiaLabel15, "lanveNiaLabel15");
            this.lanveNiaLabel15.LabeledControl = this.numMaximaleLiegeWarteZeit;
            this.lanveNiaLabel15.Name = "lanveNiaLabel15";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.lanveNiaLabel13);
            this.panel9.Name = "panel9";
            // 
            // lanveNiaLabel13
            // 
            resources.ApplyResources(this.lanveNiaLabel13, "lanveNiaLabel13");
            this.lanveNiaLabel13.LabeledControl = null;
            this.lanveNiaLabel13.Name = "lanveNiaLabel13";
            // 
            // tabPageMaterialBestellungen
            // 
            this.tabPageMaterialBestellungen.Controls.Add(this.panel10);
            this.tabPageMaterialBestellungen.Controls.Add(this.chkLieferterminMaterialBestellungBeruecksichtigen);
            resources.ApplyResources(this.tabPageMaterialBestellungen, "tabPageMaterialBestellungen");
            this.tabPageMaterialBestellungen.Name = "tabPageMaterialBestellungen";
            this.tabPageMaterialBestellungen.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.lanveNiaLabel17);
            this.panel10.Name = "panel10";
            // 
            // lanveNiaLabel17
            // 
            resources.ApplyResources(this.lanveNiaLabel17, "lanveNiaLabel17");
            this.lanveNiaLabel17.LabeledControl = null;
            this.lanveNiaLabel17.Name = "lanveNiaLabel17";
            // 
            // chkLieferterminMaterialBestellungBeruecksichtigen
            // 
            resources.ApplyResources(this.chkLieferterminMaterialBestellungBeruecksichtigen, "chkLieferterminMaterialBestellungBeruecksichtigen");
            this.chkLieferterminMaterialBestellungBeruecksichtigen.ControlBOProperty = null;
            this.chkLieferterminMaterialBestellungBeruecksichtigen.Name = "chkLieferterminMaterialBestellungBeruecksichtigen";
            this.chkLieferterminMaterialBestellungBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkLieferterminMaterialBestellungBeruecksichtigen.VorbelegungAktiv = false;
            this.chkLieferterminMaterialBestellungBeruecksichtigen.CheckedChanged += new System.EventHandler(this.chkLieferterminMaterialBestellungBeruecksichtigen_CheckedChanged);
            // 
            // lanveNiaTreeViewSettinsMenue
            // 
            resources.ApplyResources(this.lanveNiaTreeViewSettinsMenue, "lanveNiaTreeViewSettinsMenue");
            this.lanveNiaTreeViewSettinsMenue.Name = "lanveNiaTreeViewSettinsMenue";
            this.lanveNiaTreeViewSettinsMenue.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("lanveNiaTreeViewSettinsMenue.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("lanveNiaTreeViewSettinsMenue.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("lanveNiaTreeViewSettinsMenue.Nodes2")))});
            this.lanveNiaTreeViewSettinsMenue.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LeitstandTreeViewSettinsMenueAfterSelect);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apsLaufStartenToolStripMenuItem,
            this.toolStripSeparator2,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // apsLaufStartenToolStripMenuItem
            // 
            this.apsLaufStartenToolStripMenuItem.Name = "apsLaufStartenToolStripMenuItem";
            resources.ApplyResources(this.apsLaufStartenToolStripMenuItem, "apsLaufStartenToolStripMenuItem");
            this.apsLaufStartenToolStripMenuItem.Click += new System.EventHandler(this.ApsLaufStartenToolStripMenuItemClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.BeendenToolStripMenuItemClick);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aPSHilfeToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
            // 
            // aPSHilfeToolStripMenuItem
            // 
            this.aPSHilfeToolStripMenuItem.Name = "aPSHilfeToolStripMenuItem";
            resources.ApplyResources(this.aPSHilfeToolStripMenuItem, "aPSHilfeToolStripMenuItem");
            this.aPSHilfeToolStripMenuItem.Click += new System.EventHandler(this.APsHilfeToolStripMenuItemClick);
            // 
            // lanveNiaAdvancedPlanningSystem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.Controls.Add(this.tabControlAps);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "lanveNiaAdvancedPlanningSystem";
            this.PreventSetFormFactorProportional = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LeitstandAdvancedPlanningSystemFormClosing);
            this.Shown += new System.EventHandler(this.LeitstandAdvancedPlanningSystemShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeitstandAdvancedPlanningSystemKeyDown);
            this.lanveNiaSplitContainerApsPrioListe.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerApsPrioListe.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsPrioListe)).EndInit();
            this.lanveNiaSplitContainerApsPrioListe.ResumeLayout(false);
            this.lanveNiaSplitContainerBaBaPrioReorder.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerBaBaPrioReorder)).EndInit();
            this.lanveNiaSplitContainerBaBaPrioReorder.ResumeLayout(false);
            this.groupBoxPrioListeBA.ResumeLayout(false);
            this.groupBoxPrioListeBA.PerformLayout();
            this.tsBASuche.ResumeLayout(false);
            this.tsBASuche.PerformLayout();
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerApsPrioListeResultGrids.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsPrioListeResultGrids)).EndInit();
            this.lanveNiaSplitContainerApsPrioListeResultGrids.ResumeLayout(false);
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerArbeitsgaengeConcurredBa)).EndInit();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredBa.ResumeLayout(false);
            this.groupBoxPrioListeArbeitsgaenge.ResumeLayout(false);
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen)).EndInit();
            this.lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen.ResumeLayout(false);
            this.groupBoxPriolisteKommissionen.ResumeLayout(false);
            this.grpConcurrentKundenkommissionen.ResumeLayout(false);
            this.tabControlAps.ResumeLayout(false);
            this.tabPagePriolist.ResumeLayout(false);
            this.tabPagePriolist.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPageSettings.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tabPageApsEinstellungen.ResumeLayout(false);
            this.tabPageApsEinstellungen.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPageFixierung.ResumeLayout(false);
            this.tabPageFixierung.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageMindestabstand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumMindestabstand)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageKostenstellenzuordnung.ResumeLayout(false);
            this.tabPageKostenstellenzuordnung.PerformLayout();
            this.groupBoxApsRelevanteKostenstellen.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPageTerminUnterschreitung.ResumeLayout(false);
            this.tabPageTerminUnterschreitung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxZulaessigeTerminunterschreitung)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPageUeberlappungsfaktoren.ResumeLayout(false);
            this.tabPageUeberlappungsfaktoren.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageFreigegebene.ResumeLayout(false);
            this.tabPageFreigegebene.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabPageArbeitsgangZeitspanne.ResumeLayout(false);
            this.tabPageArbeitsgangZeitspanne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaximaleLiegeWarteZeit)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabPageMaterialBestellungen.ResumeLayout(false);
            this.tabPageMaterialBestellungen.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container: labels and checkboxes created with this.components are registered in
        /// it and disposed through Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private lanveNiaSplitContainer lanveNiaSplitContainerApsPrioListe;
        private lanveNiaSplitContainer lanveNiaSplitContainerApsPrioListeResultGrids;
        private lanveNiaTreeView lanveNiaTreeViewSettinsMenue;
        private Panel panelSettings;
        private wizardTabControl tabSettings;
        private TabPage tabPageFixierung;
        private Panel panel2;
        private lanveNiaLabel lanveNiaLabel7;
        private lanveNiaCheckbox chkFixierungAufheben;
        private TabPage tabPageMindestabstand;
        private lanveNiaSplitContainer lanveNiaSplitContainerBaBaPrioReorder;
        private GroupBox groupBoxPrioListeBA;
        /// <summary>
        /// Main grid of open production orders, sorted by Priozone; its selection drives the
        /// operation and commission grids, and the prio zone can be edited in it.
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridAPSPriolisteBA;
        private ToolStrip tsBASuche;
        private ToolStripButton tsRefresh;
        private ToolStripTextBox tstxtSearch;
        private lanveNiaSplitContainer lanveNiaSplitContainerArbeitsgaengeConcurredBa;
        private GroupBox groupBoxPrioListeArbeitsgaenge;
        /// <summary>
        /// Operations of the selected order; a double-click opens the operation in the main
        /// planning.
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridAPSPriolisteArbeitsgaenge;
        private lanveNiaSplitContainer lanveNiaSplitContainerArbeitsgaengeConcurredKommissionen;
        private GroupBox groupBoxPriolisteKommissionen;
        /// <summary>
        /// Customer commissions of the selected order, sorted by delivery date.
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridAPSPriolisteKundenkommissionen;
        private TabPage tabPage1;
        private Panel panel6;
        private lanveNiaLabel lanveNiaLabel9;
        private TabPage tabPageKostenstellenzuordnung;
        private GroupBox groupBoxApsRelevanteKostenstellen;
        /// <summary>
        /// Cost-centre tree whose checked nodes make up ApsSettings.KostenstellenIgnorieren.
        /// </summary>
        private lanveNiaMaschinenTreeView treeViewRelevanteKostenstellen;
        private Panel panel3;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaLabel lanveNiaLabel4;
        private NumericUpDown NumMindestabstand;
        private Panel panel1;
        private lanveNiaLabel lanveNiaLabel1;
        private TabPage tabPageTerminUnterschreitung;
        private Panel panel7;
        private lanveNiaLabel lanveNiaLabel10;
        private GroupBox grpConcurrentKundenkommissionen;
        private lanveNiaBrowseGrid lanveNiaBrowseGridAPSPriolisteKundenkommissionenConcurredBa;
        private lanveNiaLabel lblPrioListeBaWirdGeladen;
        private lanveNiaCheckbox chkEinstellungenSeparat;
        private TabPage tabPageApsEinstellungen;
        private Panel panel5;
        private lanveNiaLabel lanveNiaLabel6;
        private NumericUpDown numMaxZulaessigeTerminunterschreitung;
        private lanveNiaLabel lanveNiaLabel11;
        private lanveNiaLabel lanveNiaLabel12;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem aPSHilfeToolStripMenuItem;

        private ToolStrip toolStrip2;
        private ToolStripButton tsStartAps;
        /// <summary>
        /// Disabled for the length of a run and enabled again by the abort handler.
        /// </summary>
        private TabControl tabControlAps;
        private TabPage tabPagePriolist;
        private TabPage tabPageSettings;
        private TabPage tabPageFreigegebene;
        private Panel panel8;
        private lanveNiaLabel lanveNiaLabel8;
        private lanveNiaCheckbox chkFreigegebeneArbeitsgaengePriorisieren;
        private lanveNiaCheckbox chkShowTerminVeraenderungenTable;
        private GroupBox groupBox2;
        private lanveNiaCheckbox chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2;
        private lanveNiaCheckbox chkBaWunschterminGleichberechtigtZuKDLiefertermin;
        private GroupBox groupBox1;
        private Label label3;
        private Label label2;
        private Label label1;
        private lanveNiaCheckbox chkApsPrioListeAlsBasisVerwenden;
        /// <summary>
        /// Priority rule grid, sorted by Prioritaet and reorderable by drag and drop.
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridApsPrioRegeln;
        private ToolStripMenuItem apsLaufStartenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private lanveNiaCheckbox chkLueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden;
        private TabPage tabPageUeberlappungsfaktoren;
        private lanveNiaCheckbox chkUeberlappungsfaktorenBeruecksichtigen;
        private Panel panel4;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaCheckbox chkBaWunschterminGleichberechtigtZuKDLieferterminPrio3;
        private lanveNiaCheckbox chkApsPrioBeiPool;
        private lanveNiaCheckbox chkFreigegebeneBetriebsauftraegePriorisieren;
        private lanveNiaCheckbox chkAktiveSpeicherautomatikAuchFuerAPSLaufAktiv;
        private TabPage tabPageMaterialBestellungen;
        private Panel panel10;
        private lanveNiaLabel lanveNiaLabel17;
        private lanveNiaCheckbox chkLieferterminMaterialBestellungBeruecksichtigen;
        private GroupBox groupBox3;
        private lanveNiaCheckbox chkBaWunschterminKDLieferterminMixedZone;
        private Label label6;
        private lanveNiaCheckbox chkLiegezeitLetzterArbeitsgangBeruecksichtigen;
        private TabPage tabPageArbeitsgangZeitspanne;
        /// <summary>
        /// Maximum waiting time; a reduction needs confirmation in
        /// NumMaximaleLiegeWarteZeitValueChanged.
        /// </summary>
        private NumericUpDown numMaximaleLiegeWarteZeit;
        private lanveNiaLabel lanveNiaLabel14;
        private lanveNiaLabel lanveNiaLabel15;
        private Panel panel9;
        private lanveNiaLabel lanveNiaLabel13;
        private lanveNiaLabel lanveNiaLabel16;
        private lanveNiaCheckbox chkApsFruehereTermineSuchen;
        private lanveNiaCheckbox chkAlternativeRessourcenVerwenden;
        /// <summary>
        /// When checked, disables chkApsFruehereTermineSuchen and
        /// numMaxZulaessigeTerminunterschreitung.
        /// </summary>
        private lanveNiaCheckbox chkImmerFruehstMoeglichenStartterminNutzen;
    }
}
