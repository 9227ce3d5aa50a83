/*
 * Hosts a simulation window in which cost centers are placed on a simulation Gantt chart, a
 * simulation scenario is run and its result is written back into the planning. The constructor
 * creates a SimulationsManager, which every handler shares because it holds the Gantt and
 * second-chart managers, the scenario controls and the currently shown control. It then restores
 * the panel visibility, chart choice, time scale and zoom from
 * SettingsHelper.IntSetting.SimulationsIntSetting. Checking or unchecking nodes in the machine
 * tree adds or removes Gantt rows, and selecting a scenario docks its control and enables the
 * start button, which dispatches on the control's type. Layout, scale and zoom changes are written
 * back to the same settings object, and the splitter handlers are attached only in Shown, after
 * the stored distances are applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Simulation;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Form that owns the simulation layout and routes user actions to RefSimulationsManager and
    /// its chart managers.
    /// </summary>
    public class lanveNiaSimulation : ubControls.lanveNiaMetroForm
    {
        /// <summary>
        /// Shared state for every handler in this form: the Gantt manager
        /// (SchedSimulationGanttManager), the optional second chart
        /// (SchedSimulationGebirgeManager), the scenario controls and CurrentSimulationsControl,
        /// which starts null until a scenario is picked.
        /// </summary>
        public readonly SimulationsManager RefSimulationsManager;

        /// <summary>
        /// The order matters: the manager and business object exist before InitializeComponent
        /// builds the controls, and everything after InitializeComponent relies on those controls
        /// and the Gantt existing.
        /// </summary>
        public lanveNiaSimulation()
        {
            RefSimulationsManager = new SimulationsManager();
            RefBusinessObject = RefSimulationsManager.SimulationParameterHolder;
            InitializeComponent();

            // txtAusgabe is only created inside InitializeComponent, so this assignment cannot
            // move above it.
            RefSimulationsManager.AusgabeTextBox = txtAusgabe;

            // One root node per scenario enum value; the Tag keeps the enum value so that
            // TvSimulationsauswahlAfterSelect can cast it back and pick the matching control.
            foreach (var lItem in Enum.GetValues(typeof(ubEnumSimulationsArten)))
            {
                TreeNode lNode = new TreeNode { Tag = lItem, Text = lItem.ToString(), };
                tvSimulationsauswahl.Nodes.Add(lNode);
            }
            // The menu checks are the inverse of the stored Hide flags, and when an assignment
            // changes Checked it raises the CheckedChanged handlers attached in
            // InitializeComponent, which collapse the panels.
            maschinenauswahlToolStripMenuItem.Checked = !SettingsHelper.IntSetting.SimulationsIntSetting.HideMaschinenauswahl;
            simulationsparameterToolStripMenuItem.Checked = !SettingsHelper.IntSetting.SimulationsIntSetting.HideSimulationsparameter;
            ausgabeToolStripMenuItem.Checked = !SettingsHelper.IntSetting.SimulationsIntSetting.HideAusgabe;

            // The graphics container goes into the upper pane next to toolStrip2, and the
            // simulation Gantt is created for its HauptSplitContainer.Panel1.
            _SimulationsGrafikContainer.LoadGrafikContainerSimulationIntoPanel(splitContainerGrafikUndOptionen.Panel1);
            var SimulationGantt = new
                ubDbiScheduleGanttSimulation().GetScheduleGanttSimulation(
                    _SimulationsGrafikContainer.HauptSplitContainer.Panel1,
                    RefSimulationsManager.SchedSimulationGanttManager);
            _SimulationsGrafikContainer.HauptSplitContainer.Panel1.Controls.Add(SimulationGantt);
            // After this registration every handler reaches the Gantt through
            // ManageScheduleSimulation, so it must be set before the time-scale code below
            // dereferences it.
            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation = SimulationGantt;
            RefSimulationsManager.SchedSimulationGanttManager.SetHeader(TextRessource.Maschinen);
            RefSimulationsManager.SchedSimulationGanttManager.DoScrollToDateTime(DateTime.Now);
            lanveNiaMaschinenAuswahl.PreventAutomaticCheckSubNodes = true;
            // Keeps the Gantt rows in step with the checked cost centers and groups; see
            // RefTreeviewAfterCheck.
            lanveNiaMaschinenAuswahl.refTreeview.AfterCheck += RefTreeviewAfterCheck;

            // Assigning the stored index raises TsSimulationsGrafikAuswahlSelectedIndexChanged, so
            // for index 2 the second chart already exists when its TimeDistance is synced at the
            // end of this constructor.
            tsSimulationsGrafikAuswahl.SelectedIndex = SettingsHelper.IntSetting.SimulationsIntSetting.GrafikAuswahl;

            // Each assignment that checks a button runs its CheckedChanged handler, which sets
            // TimeType and TimeDistance and unchecks the other three buttons. Because those
            // handlers only write the flag of the scale being checked, several stored flags can be
            // true; in that case the last one assigned wins (Jahr over Monat over Woche over Tag).
            tsTag.Checked = SettingsHelper.IntSetting.SimulationsIntSetting.Tagesansicht;
            tsWoche.Checked = SettingsHelper.IntSetting.SimulationsIntSetting.Wochenansicht;
            tsMonat.Checked = SettingsHelper.IntSetting.SimulationsIntSetting.Monatsansicht;
            tsJahr.Checked = SettingsHelper.IntSetting.SimulationsIntSetting.Jahresansicht;

            // Fallback when no scale was stored: month view, applied through
            // TsMonatCheckedChanged.
            if (tsTag.Checked == false && tsWoche.Checked == false && tsMonat.Checked == false && tsJahr.Checked == false)
            {
                tsMonat.Checked = true;
            }

            // At most one button is checked here, so at most one of these four blocks applies, and
            // a stored distance of zero or less is not applied by these blocks.
            if (tsTag.Checked && SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceTag > 0)
            {
                RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceTag;
            }
            if (tsWoche.Checked && SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceWoche > 0)
            {
                RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceWoche;
            }
            if (tsMonat.Checked && SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceMonat > 0)
            {
                RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceMonat;
            }
            if (tsJahr.Checked && SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceJahr > 0)
            {
                RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceJahr;
            }

            // The second chart exists only if chart choice 2 created it; it takes the Gantt's
            // distance so both time axes use the same zoom.
            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge != null)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
        }

        /// <summary>
        /// Container whose HauptSplitContainer holds the Gantt in Panel1 and the optional second
        /// chart in Panel2; Panel2 is collapsed for chart choice 0.
        /// </summary>
        private readonly LoadGrafikContainerSimulation _SimulationsGrafikContainer = new LoadGrafikContainerSimulation();

        /// <summary>
        /// The lower options area is collapsed only when both the parameter pane and the output
        /// pane are hidden, because collapsing both panes of splitContainerParamterAusgabe would
        /// leave it empty. The parameter pane state is re-applied here as well, so this handler and
        /// SimulationsparameterToolStripMenuItemCheckedChanged leave the same layout whichever one
        /// fires.
        /// </summary>
        private void AusgabeToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            splitContainerParamterAusgabe.Panel2Collapsed = !ausgabeToolStripMenuItem.Checked;

            if (!simulationsparameterToolStripMenuItem.Checked && !ausgabeToolStripMenuItem.Checked)
            {
                splitContainerGrafikUndOptionen.Panel2Collapsed = true;
            }
            else
            {
                splitContainerGrafikUndOptionen.Panel2Collapsed = false;
            }

            splitContainerParamterAusgabe.Panel1Collapsed = !simulationsparameterToolStripMenuItem.Checked;

            SettingsHelper.IntSetting.SimulationsIntSetting.HideAusgabe = !ausgabeToolStripMenuItem.Checked;
        }

        private void BeendenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Close();
        }

        /// <summary>
        /// Hides or shows the whole left column, which holds both the machine tree and the scenario
        /// tree, and stores the inverse as the Hide flag.
        /// </summary>
        private void MaschinenauswahlToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            splitContainerHaupt.Panel1Collapsed = !maschinenauswahlToolStripMenuItem.Checked;
            SettingsHelper.IntSetting.SimulationsIntSetting.HideMaschinenauswahl = !maschinenauswahlToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Resolves the checked node to one cost center. A cost-center node is used directly. A
        /// group node maps to the cost center whose KoststID equals the group ID as text and whose
        /// group is that group; for group 7, that is the cost center with KoststID "7" in group 7.
        /// Nodes of other types, or a group without such an entry, change nothing.
        /// </summary>
        private void RefTreeviewAfterCheck(object xSender, TreeViewEventArgs xE)
        {
            ubBoKostst refKostst = null;
            if (xE.Node.Tag.GetType() == typeof(ubBoKostgru))
            {
                var refKostgru = xE.Node.Tag as ubBoKostgru;
                if (refKostgru == null) return;
                refKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xF.KostgruItem.KostgruID.ToString() && xF.KostgruItem.KostgruID == refKostgru.KostgruID);
            }
            if (xE.Node.Tag.GetType() == typeof(ubBoKostst))
            {
                refKostst = xE.Node.Tag as ubBoKostst;
            }

            if (refKostst == null) return;



            // xIndex is the node's position among root nodes and their direct children, counted in
            // tree order. For roots A(a1, a2) and B(b1): checking B gives 3 (A, a1, a2 precede
            // it), and checking b1 gives 4.
            if (xE.Node.Checked)
            {
                var xIndex = 0;
                foreach (TreeNode lItem in lanveNiaMaschinenAuswahl.refTreeview.Nodes)
                {
                    if (lItem == xE.Node)
                    {
                        break;
                    }
                    xIndex++;
                    var xBreak = false;
                    foreach (TreeNode lSubItem in lItem.Nodes)
                    {
                        if (lSubItem == xE.Node)
                        {
                            xBreak = true;
                            break;
                        }
                        xIndex++;
                    }
                    if (xBreak) break;
                }

                // The Gantt manager loads the bars for this cost center using the computed index
                // and the right-hand main panel.
                RefSimulationsManager.SchedSimulationGanttManager.LoadBalken(refKostst, xIndex, splitContainerHaupt.Panel2);

            }
            else
            {
                // The loop runs backwards so that RemoveAt does not shift items that are still to
                // be visited. Every row for this cost center is removed, including duplicates, and
                // items that are not ubDbiKostst are skipped.
                for (var lIndex = RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items.Count - 1; lIndex >= 0; lIndex--)
                {
                    var tmpKostst = RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items[lIndex] as ubDbiKostst;
                    if (tmpKostst == null) continue;
                    if (tmpKostst.ItemKostst.KoststID == refKostst.KoststID)
                    {
                        RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items.RemoveAt(lIndex);
                    }
                }
                // Also drops the cost center's operations from the simulation list; entries
                // without a KoststItem are kept.
                RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.RemoveAll(xF => xF.KoststItem != null && xF.KoststItem.KoststID == refKostst.KoststID);
            }
        }

        /// <summary>
        /// Mirror of AusgabeToolStripMenuItemCheckedChanged with the roles swapped. Both handlers
        /// set all three collapse states, so the result depends only on the two menu checks.
        /// </summary>
        private void SimulationsparameterToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            splitContainerParamterAusgabe.Panel1Collapsed = !simulationsparameterToolStripMenuItem.Checked;

            if (!simulationsparameterToolStripMenuItem.Checked && !ausgabeToolStripMenuItem.Checked)
            {
                splitContainerGrafikUndOptionen.Panel2Collapsed = true;
            }
            else
            {
                splitContainerGrafikUndOptionen.Panel2Collapsed = false;
            }
            splitContainerParamterAusgabe.Panel2Collapsed = !ausgabeToolStripMenuItem.Checked;

            SettingsHelper.IntSetting.SimulationsIntSetting.HideSimulationsparameter = !simulationsparameterToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Each SplitterMoved handler stores the new distance for LeitstandSimulationShown to
        /// restore. The null-conditional refresh covers the case where no scenario has been
        /// selected yet.
        /// </summary>
        private void SplitContainerAusgabeAnzeigeKonflikteSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.SimulationsIntSetting.SplitContainerAusgabeAnzeigeKonflikte =
                splitContainerAusgabeAnzeigeKonflikte.SplitterDistance;

            RefSimulationsManager.CurrentSimulationsControl?.Refresh();
        }

        /// <summary>
        /// Also repaints the options tab control, because this splitter resizes the whole lower
        /// area.
        /// </summary>
        private void SplitContainerGrafikUndOptionenSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.SimulationsIntSetting.SplitterDistanceContainerGrafikUndOptionen = splitContainerGrafikUndOptionen.SplitterDistance;

            tabControlSchiebeoptionen.Refresh();
            RefSimulationsManager.CurrentSimulationsControl?.Refresh();
        }

        private void SplitContainerHauptSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.SimulationsIntSetting.SplitterContainerHaupt = splitContainerHaupt.SplitterDistance;
        }

        private void SplitContainerParamterAusgabeSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.SimulationsIntSetting.SplitterContainerParameterAusgabe =
                splitContainerParamterAusgabe.SplitterDistance;
            RefSimulationsManager.CurrentSimulationsControl?.Refresh();
        }

        private void SplitContainerSimulationFolgeArbeitsgaengeSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.SimulationsIntSetting.SplitContainerSimulationFolgeArbeitsgaenge =
                splitContainerSimulationFolgeArbeitsgaenge.SplitterDistance;

            RefSimulationsManager.CurrentSimulationsControl?.Refresh();
        }

        /// <summary>
        /// Scrolls the Gantt to midnight of the current day.
        /// </summary>
        private void TsHeuteClick(object xSender, EventArgs xE)
        {
            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.ScrollToDateTime(DateTime.Now.Date, 1);
        }

        /// <summary>
        /// The time-scale handlers ignore unchecks, which happen when another scale is checked, so
        /// only the newly checked button does the work. It sets the first schedule's TimeType and
        /// the stored distance on the Gantt and, if present, on the second chart. Unchecking the
        /// others re-enters their handlers, which return at once.
        /// </summary>
        private void TsJahrCheckedChanged(object xSender, EventArgs xE)
        {
            if (!tsJahr.Checked) return;

            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linYear;

            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceJahr;

            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge != null)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceJahr;

                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linYear;
            }

            tsTag.Checked = false;
            tsWoche.Checked = false;
            tsMonat.Checked = false;


            // Only this scale's flag is written (always true here); the other flags keep their
            // stored values.
            SettingsHelper.IntSetting.SimulationsIntSetting.Jahresansicht = tsJahr.Checked;
        }

        private void TsMonatCheckedChanged(object xSender, EventArgs xE)
        {
            if (!tsMonat.Checked) return;

            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linMonth;
            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceMonat;

            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge != null)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceMonat;
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linMonth;
            }

            tsTag.Checked = false;
            tsWoche.Checked = false;
            tsJahr.Checked = false;

            SettingsHelper.IntSetting.SimulationsIntSetting.Monatsansicht = tsMonat.Checked;
        }

        /// <summary>
        /// Choice 0 shows only the Gantt. Choice 1 only uncollapses Panel2. Choice 2 builds a
        /// second chart in Panel2 and registers it with the Gebirge manager, which is the object
        /// that the zoom and time-scale handlers then update. The chosen index is stored for the
        /// next start.
        /// </summary>
        private void TsSimulationsGrafikAuswahlSelectedIndexChanged(object xSender, EventArgs xE)
        {
            switch (tsSimulationsGrafikAuswahl.SelectedIndex)
            {
                case 0:
                    _SimulationsGrafikContainer.HauptSplitContainer.Panel2Collapsed = true;
                    break;
                case 1:
                    _SimulationsGrafikContainer.HauptSplitContainer.Panel2Collapsed = false;
                    break;
                case 2:
                    _SimulationsGrafikContainer.HauptSplitContainer.Panel2Collapsed = false;
                    var refSimulationGrafik =
                        new ubDbiScheduleGebirgeSimulation().GetScheduleGebirgeSimulation(
                            _SimulationsGrafikContainer.HauptSplitContainer.Panel1,
                            RefSimulationsManager.SchedSimulationGebirgeManager);
                    _SimulationsGrafikContainer.HauptSplitContainer.Panel2.Controls.Add(refSimulationGrafik);
                    RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge = refSimulationGrafik;
                    break;
            }
            SettingsHelper.IntSetting.SimulationsIntSetting.GrafikAuswahl = tsSimulationsGrafikAuswahl.SelectedIndex;
        }

        /// <summary>
        /// Applies the simulation to the planning data by iterating every Gantt row and every bar
        /// on it. Bars whose Tag is not an operation, and operations for which istIstArbgang
        /// returns true, are skipped. For the rest, the bar's start and end are copied into the
        /// operation.
        /// </summary>
        private void TsSimulationUebernehmenClick(object xSender, EventArgs xE)
        {
            var refWaiting = new lanveNiaWaiting
            {
                Text = TextRessource.Simulation,
                ReflblAktion = { Text = "Simulation wird übernommen...bitte warten" }
            };
            refWaiting.Show();

            foreach (ubDbiKostst tmpKostst in RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Nodes)
            {
                foreach (ubDbiArbgang tmpDbiArbgang in tmpKostst.TimeBars)
                {
                    var tmpArbgang = tmpDbiArbgang.Tag as ubBoArbeitsgang;
                    if (tmpArbgang == null) continue;
                    if (tmpArbgang.istIstArbgang()) continue;

                    tmpArbgang.StartTermin = tmpDbiArbgang.Start;
                    tmpArbgang.EndeTermin = tmpDbiArbgang.End;

                    // A bar that sits on a different cost center row than its operation's
                    // KoststItem reassigns the operation to that row's cost center, looked up in
                    // DataStoreManager (null if no entry has that ID).
                    if (tmpArbgang.KoststItem.KoststID != tmpKostst.ItemKostst.KoststID)
                    {
                        tmpArbgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == tmpKostst.ItemKostst.KoststID);
                    }
                    // Processes pending window messages inside the loop so that the waiting window
                    // can paint while operations are updated.
                    Application.DoEvents();
                }
            }
            // Repaints the main planning Gantt so the applied dates show there, then closes the
            // waiting window and this form.
            SchedGanttManager.ManageScheduleGantt.Refresh();
            NotificationManager.ShowNotification("Simulation wurde erfolgreich in die Planung übernommen", ubEnumHinweisArt.AllgemeinerHinweis, false);
            refWaiting.Close();
            refWaiting.Dispose();
            Close();
        }

        /// <summary>
        /// Dispatches on the exact runtime type of the selected scenario control, so a subclass or
        /// the placeholder UserControl set in TvSimulationsauswahlAfterSelect starts nothing. Each
        /// branch hands RefSimulationsManager to a dedicated manager.
        /// </summary>
        private void TsStartSimulationClick(object xSender, EventArgs xE)
        {
            if (RefSimulationsManager.CurrentSimulationsControl == null) return;

            if (RefSimulationsManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaVerteilungssimulation))
            {
                var refManager = new SimulationsVerteilungsManager();

                var refSimulation = RefSimulationsManager.CurrentSimulationsControl as lanveNiaVerteilungssimulation;
                if (refSimulation == null) return;
                // Distribution scenario: the control's Aufteilung mode starts StartVerteilung; any
                // other mode starts StartZuteilung.
                if (refSimulation.ZuteilungAufteilung == ubEnumSimulationZuteilungAufteilung.Aufteilung)
                {
                    refManager.StartVerteilung(RefSimulationsManager);
                }
                else
                {
                    refManager.StartZuteilung(RefSimulationsManager);
                }
            }

            // Gap and release scenarios use the same scheduling entry point.
            if (RefSimulationsManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaLueckensimulation))
            {
                var refManager = new SimulationsTerminierungsManager();
                refManager.StartSimulation(RefSimulationsManager);
            }

            if (RefSimulationsManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaTerminsimulation))
            {
                var refManager = new SimulationsTerminManager(RefSimulationsManager);
                refManager.StartTerminVerteilung();
            }

            if (RefSimulationsManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaZusammenfassungssimulation))
            {
                // The summary's result list is passed to scheduling. The null options value is
                // cast to select the StartSimulation overload that takes options, the manager and
                // the list.
                var refManager = new SimulationsZusammenfassungsManager(RefSimulationsManager);

                var xListe = refManager.StartZusammenfassung();

                var refTerManager = new SimulationsTerminierungsManager();
                refTerManager.StartSimulation((ubTerminierungsOptionen)null, RefSimulationsManager, xListe);
            }

            if (RefSimulationsManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaFreigabesimulation))
            {
                var refManager = new SimulationsTerminierungsManager();
                refManager.StartSimulation(RefSimulationsManager);
            }

            if (RefSimulationsManager.CurrentSimulationsControl.GetType() == typeof(lanveNiaKapazitaetssimulation))
            {
                var refManager = new SimulationsKapazitaetsManager(RefSimulationsManager);
                refManager.StartKalenderSimulation();
            }
        }

        private void TsTagCheckedChanged(object xSender, EventArgs xE)
        {
            if (!tsTag.Checked) return;

            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linDay;
            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance = SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceTag;

            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge != null)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceTag;

                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linDay;
            }

            tsMonat.Checked = false;
            tsWoche.Checked = false;
            tsJahr.Checked = false;

            SettingsHelper.IntSetting.SimulationsIntSetting.Tagesansicht = tsTag.Checked;
        }

        private void TsWocheCheckedChanged(object xSender, EventArgs xE)
        {
            if (!tsWoche.Checked) return;

            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linWeek;
            RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceWoche;

            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge != null)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceWoche;
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.Schedules[0].TimeType =
                Dbi.WinControl.Schedule.enumTimeType.linWeek;
            }
            SettingsHelper.IntSetting.SimulationsIntSetting.Wochenansicht = tsWoche.Checked;

            tsMonat.Checked = false;
            tsTag.Checked = false;
            tsJahr.Checked = false;

        }

        /// <summary>
        /// Zoom in adds ZoomingSchrittweite to the Gantt's TimeDistance only if the result stays
        /// positive: with distance 20 and step 5 it becomes 25. The second chart is changed the
        /// same way when it exists.
        /// </summary>
        private void TsZoomInClick(object xSender, EventArgs xE)
        {
            if (RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance +
                SettingsHelper.ExtSetting.ZoomingSchrittweite > 0)
            {
                RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance +
                    SettingsHelper.ExtSetting.ZoomingSchrittweite;
            }
            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge != null && RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance +
                SettingsHelper.ExtSetting.ZoomingSchrittweite > 0)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance +
                    SettingsHelper.ExtSetting.ZoomingSchrittweite;
            }
            // Whichever scale is checked gets the Gantt's new distance stored, so switching scales
            // later restores this zoom.
            if (tsTag.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceTag =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
            if (tsWoche.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceWoche =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
            if (tsMonat.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceMonat =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
            if (tsJahr.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceJahr =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
        }

        /// <summary>
        /// Zoom out subtracts the step only if the result stays positive: 20 with step 5 becomes
        /// 15, but 5 with step 5 stays 5 because 0 is not above 0.
        /// </summary>
        private void TsZoomOutClick(object xSender, EventArgs xE)
        {
            if (RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance -
                SettingsHelper.ExtSetting.ZoomingSchrittweite > 0)
            {
                RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance -
                    SettingsHelper.ExtSetting.ZoomingSchrittweite;
            }
            // If there is no second chart, the null-conditional yields a null int?, the comparison
            // is false, and this block is skipped.
            if (RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge?.TimeDistance -
                SettingsHelper.ExtSetting.ZoomingSchrittweite > 0)
            {
                RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance =
                    RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge.TimeDistance -
                    SettingsHelper.ExtSetting.ZoomingSchrittweite;
            }
            if (tsTag.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceTag =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
            if (tsWoche.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceWoche =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
            if (tsMonat.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceMonat =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
            if (tsJahr.Checked)
            {
                SettingsHelper.IntSetting.SimulationsIntSetting.TimeDistanceJahr =
                    RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeDistance;
            }
        }

        /// <summary>
        /// Clearing Panel2 removes the hint label and any earlier scenario control. The placeholder
        /// is used only if the selected enum value has no case in the switch. The start button
        /// stays disabled in the designer until this first selection.
        /// </summary>
        private void TvSimulationsauswahlAfterSelect(object xSender, TreeViewEventArgs xE)
        {
            splitContainerSimulationsAuswahl.Panel2.Controls.Clear();
            RefSimulationsManager.CurrentSimulationsControl = new UserControl();
            switch ((ubEnumSimulationsArten)tvSimulationsauswahl.SelectedNode.Tag)
            {
                case ubEnumSimulationsArten.Freigabesimulation:
                    RefSimulationsManager.CurrentSimulationsControl = RefSimulationsManager.FreigabeSimulationsControl;
                    break;
                case ubEnumSimulationsArten.Kapazitätssimulation:
                    RefSimulationsManager.CurrentSimulationsControl = RefSimulationsManager.KapazitaetssimulationsControl;
                    break;
                case ubEnumSimulationsArten.Lückensimulation:
                    RefSimulationsManager.CurrentSimulationsControl = RefSimulationsManager.LueckenSimulationsControl;
                    break;
                case ubEnumSimulationsArten.Terminsimulation:
                    RefSimulationsManager.CurrentSimulationsControl = RefSimulationsManager.TerminsimulationsControl;
                    break;
                case ubEnumSimulationsArten.Verteilungssimulation:
                    RefSimulationsManager.CurrentSimulationsControl = RefSimulationsManager.VerteilungssimulationsControl;
                    break;
                case ubEnumSimulationsArten.Zusammenfassungssimulation:
                    RefSimulationsManager.CurrentSimulationsControl = RefSimulationsManager.ZusammenfassungSimulationsControl;
                    break;
            }

            tsStartSimulation.Enabled = true;
            lblSimulationWaehlen.Visible = false;
            // The chosen control fills the lower-left pane and becomes the target of the start
            // button and of the splitter refreshes.
            splitContainerSimulationsAuswahl.Panel2.Controls.Add(RefSimulationsManager.CurrentSimulationsControl);
            RefSimulationsManager.CurrentSimulationsControl.Dock = DockStyle.Fill;
            RefSimulationsManager.CurrentSimulationsControl.Location = new Point(0, 0);
        }

        /// <summary>
        /// Restores the five stored splitter distances before subscribing to SplitterMoved. The
        /// handlers therefore only store moves made after the saved layout is in place.
        /// </summary>
        private void LeitstandSimulationShown(object xSender, EventArgs xE)
        {
            splitContainerHaupt.SplitterDistance = SettingsHelper.IntSetting.SimulationsIntSetting.SplitterContainerHaupt;
            splitContainerGrafikUndOptionen.SplitterDistance = SettingsHelper.IntSetting.SimulationsIntSetting.SplitterDistanceContainerGrafikUndOptionen;
            splitContainerParamterAusgabe.SplitterDistance = SettingsHelper.IntSetting.SimulationsIntSetting.SplitterContainerParameterAusgabe;
            splitContainerSimulationFolgeArbeitsgaenge.SplitterDistance =
                SettingsHelper.IntSetting.SimulationsIntSetting.SplitContainerSimulationFolgeArbeitsgaenge;
            splitContainerAusgabeAnzeigeKonflikte.SplitterDistance =
                SettingsHelper.IntSetting.SimulationsIntSetting.SplitContainerAusgabeAnzeigeKonflikte;

            splitContainerGrafikUndOptionen.SplitterMoved += SplitContainerGrafikUndOptionenSplitterMoved;
            splitContainerParamterAusgabe.SplitterMoved += SplitContainerParamterAusgabeSplitterMoved;
            splitContainerHaupt.SplitterMoved += SplitContainerHauptSplitterMoved;
            splitContainerSimulationFolgeArbeitsgaenge.SplitterMoved += SplitContainerSimulationFolgeArbeitsgaengeSplitterMoved;
            splitContainerAusgabeAnzeigeKonflikte.SplitterMoved += SplitContainerAusgabeAnzeigeKonflikteSplitterMoved;
        }

        /// <summary>
        /// Designer-created controls; the labels, checkboxes and option buttons are registered with
        /// components and released through Dispose.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        private SplitContainer splitContainerHaupt;
        private SplitContainer splitContainerGrafikUndOptionen;
        private ToolStrip toolStrip2;
        private ToolStripButton tsZoomOut;
        private ToolStripComboBox tsSimulationsGrafikAuswahl;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripButton tsSimulationUebernehmen;
        private SplitContainer splitContainerParamterAusgabe;
        private ToolStripMenuItem fensterToolStripMenuItem;
        private ToolStripMenuItem maschinenauswahlToolStripMenuItem;
        private ToolStripMenuItem simulationsparameterToolStripMenuItem;
        private ToolStripMenuItem ausgabeToolStripMenuItem;
        private SplitContainer splitContainerMaschinenAuswahlSimulationen;
        private Panel panel1;
        private ubControls.lanveNiaLabel lanveNiaLabel2;
        private ubControls.lanveNiaMaschinenTreeView lanveNiaMaschinenAuswahl;
        private Panel panelHeaderMaschinenauswahl;
        private ubControls.lanveNiaLabel lanveNiaLabel7;
        private SplitContainer splitContainerSimulationFolgeArbeitsgaenge;
        private ToolStripButton tsZoomIn;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsHeute;
        private ToolStripButton tsTag;
        private ToolStripButton tsWoche;
        private ToolStripButton tsMonat;
        private ToolStripButton tsJahr;
        private SplitContainer splitContainerSimulationsAuswahl;
        private ToolStrip toolStrip3;
        private ToolStripButton tsStartSimulation;
        private ubControls.lanveNiaCheckbox chkParameterFixierungNichtAufheben;
        private GroupBox groupBox5;
        private ubControls.lanveNiaOptionButton rbPassivMitschieben;
        private ubControls.lanveNiaOptionButton rbBeiLinksNachf;
        private ubControls.lanveNiaOptionButton rbNurVorherige;
        private ubControls.lanveNiaOptionButton rbNurNachfolgende;
        private ubControls.lanveNiaOptionButton rbAlleAnderenArbeitsgaenge;
        private ubControls.lanveNiaOptionButton rbNurDiesenArbeitsgang;
        private ubControls.lanveNiaCheckbox chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen;
        private TreeView tvSimulationsauswahl;
        private ubControls.lanveNiaLabel lblSimulationWaehlen;
        private SplitContainer splitContainerAusgabeAnzeigeKonflikte;
        private TextBox txtAusgabe;
        private ListView listViewKonflikte;
        private ubControls.Base.lanveNiaMetroBaseTabControl tabControlSchiebeoptionen;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageSchiebeoptionen;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageParameter;

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested split-container layout and attaches every handler except the splitter
        /// ones, which LeitstandSimulationShown adds. tsStartSimulation starts disabled, and
        /// listViewKonflikte is filled with fixed items in two groups.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(lanveNiaSimulation));
            var listViewGroup1 = new ListViewGroup("Lieferterminkonflikte", HorizontalAlignment.Left);
            var listViewGroup2 = new ListViewGroup("Überlappende Arbeitsgänge", HorizontalAlignment.Left);
            var listViewItem1 = new ListViewItem("Alt: 25");
            var listViewItem2 = new ListViewItem("Neu: 15");
            var listViewItem3 = new ListViewItem(new[] { "Tendenz: -" }, -1, Color.Green, Color.Empty, null);
            var listViewItem4 = new ListViewItem("Alt: 10");
            var listViewItem5 = new ListViewItem("Neu: 55");
            var listViewItem6 = new ListViewItem(new[] { "Tendenz: +" }, -1, Color.Red, Color.Empty, null);
            toolStrip1 = new ToolStrip();
            tsSimulationUebernehmen = new ToolStripButton();
            splitContainerHaupt = new SplitContainer();
            splitContainerMaschinenAuswahlSimulationen = new SplitContainer();
            lanveNiaMaschinenAuswahl = new ubControls.lanveNiaMaschinenTreeView();
            panelHeaderMaschinenauswahl = new Panel();
            lanveNiaLabel7 = new ubControls.lanveNiaLabel(components);
            tvSimulationsauswahl = new TreeView();
            panel1 = new Panel();
            lanveNiaLabel2 = new ubControls.lanveNiaLabel(components);
            splitContainerGrafikUndOptionen = new SplitContainer();
            toolStrip2 = new ToolStrip();
            tsZoomIn = new ToolStripButton();
            tsZoomOut = new ToolStripButton();
            tsSimulationsGrafikAuswahl = new ToolStripComboBox();
            toolStripSeparator3 = new ToolStripSeparator();
            tsHeute = new ToolStripButton();
            tsTag = new ToolStripButton();
            tsWoche = new ToolStripButton();
            tsMonat = new ToolStripButton();
            tsJahr = new ToolStripButton();
            splitContainerParamterAusgabe = new SplitContainer();
            splitContainerSimulationFolgeArbeitsgaenge = new SplitContainer();
            splitContainerSimulationsAuswahl = new SplitContainer();
            toolStrip3 = new ToolStrip();
            tsStartSimulation = new ToolStripButton();
            lblSimulationWaehlen = new ubControls.lanveNiaLabel(components);
            tabControlSchiebeoptionen = new ubControls.Base.lanveNiaMetroBaseTabControl();
            tabPageParameter = new ubControls.Base.lanveNiaMetroBaseTabPage();
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen = new ubControls.lanveNiaCheckbox(components);
            chkParameterFixierungNichtAufheben = new ubControls.lanveNiaCheckbox(components);
            tabPageSchiebeoptionen = new ubControls.Base.lanveNiaMetroBaseTabPage();
            groupBox5 = new GroupBox();
            rbPassivMitschieben = new ubControls.lanveNiaOptionButton(components);
            rbBeiLinksNachf = new ubControls.lanveNiaOptionButton(components);
            rbNurVorherige = new ubControls.lanveNiaOptionButton(components);
            rbNurNachfolgende = new ubControls.lanveNiaOptionButton(components);
            rbAlleAnderenArbeitsgaenge = new ubControls.lanveNiaOptionButton(components);
            rbNurDiesenArbeitsgang = new ubControls.lanveNiaOptionButton(components);
            splitContainerAusgabeAnzeigeKonflikte = new SplitContainer();
            txtAusgabe = new TextBox();
            listViewKonflikte = new ListView();
            menuStrip1 = new MenuStrip();
            dateiToolStripMenuItem = new ToolStripMenuItem();
            beendenToolStripMenuItem = new ToolStripMenuItem();
            fensterToolStripMenuItem = new ToolStripMenuItem();
            maschinenauswahlToolStripMenuItem = new ToolStripMenuItem();
            simulationsparameterToolStripMenuItem = new ToolStripMenuItem();
            ausgabeToolStripMenuItem = new ToolStripMenuItem();
            toolStrip1.SuspendLayout();
            splitContainerHaupt.Panel1.SuspendLayout();
            splitContainerHaupt.Panel2.SuspendLayout();
            splitContainerHaupt.SuspendLayout();
            splitContainerMaschinenAuswahlSimulationen.Panel1.SuspendLayout();
            splitContainerMaschinenAuswahlSimulationen.Panel2.SuspendLayout();
            splitContainerMaschinenAuswahlSimulationen.SuspendLayout();
            panelHeaderMaschinenauswahl.SuspendLayout();
            panel1.SuspendLayout();
            splitContainerGrafikUndOptionen.Panel1.SuspendLayout();
            splitContainerGrafikUndOptionen.Panel2.SuspendLayout();
            splitContainerGrafikUndOptionen.SuspendLayout();
            toolStrip2.SuspendLayout();
            splitContainerParamterAusgabe.Panel1.SuspendLayout();
            splitContainerParamterAusgabe.Panel2.SuspendLayout();
            splitContainerParamterAusgabe.SuspendLayout();
            splitContainerSimulationFolgeArbeitsgaenge.Panel1.SuspendLayout();
            splitContainerSimulationFolgeArbeitsgaenge.Panel2.SuspendLayout();
            splitContainerSimulationFolgeArbeitsgaenge.SuspendLayout();
            splitContainerSimulationsAuswahl.Panel1.SuspendLayout();
            splitContainerSimulationsAuswahl.Panel2.SuspendLayout();
            splitContainerSimulationsAuswahl.SuspendLayout();
            toolStrip3.SuspendLayout();
            tabControlSchiebeoptionen.SuspendLayout();
            tabPageParameter.SuspendLayout();
            tabPageSchiebeoptionen.SuspendLayout();
            groupBox5.SuspendLayout();
            splitContainerAusgabeAnzeigeKonflikte.Panel1.SuspendLayout();
            splitContainerAusgabeAnzeigeKonflikte.Panel2.SuspendLayout();
            splitContainerAusgabeAnzeigeKonflikte.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // toolStrip1
            toolStrip1.BackColor = Color.White;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsSimulationUebernehmen });
            toolStrip1.Location = new Point(23, 89);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1137, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // tsSimulationUebernehmen
            tsSimulationUebernehmen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsSimulationUebernehmen.Image = ResourcesLayer.Properties.Resources.freigegeben;
            tsSimulationUebernehmen.ImageTransparentColor = Color.Magenta;
            tsSimulationUebernehmen.Name = "tsSimulationUebernehmen";
            tsSimulationUebernehmen.Size = new Size(23, 22);
            tsSimulationUebernehmen.Text = "Simulation übernehmen";
            tsSimulationUebernehmen.Click += TsSimulationUebernehmenClick;
            // splitContainerHaupt
            splitContainerHaupt.Dock = DockStyle.Fill;
            splitContainerHaupt.Location = new Point(23, 114);
            splitContainerHaupt.Name = "splitContainerHaupt";
            splitContainerHaupt.Panel1.Controls.Add(splitContainerMaschinenAuswahlSimulationen);
            splitContainerHaupt.Panel2.Controls.Add(splitContainerGrafikUndOptionen);
            splitContainerHaupt.Size = new Size(1137, 588);
            splitContainerHaupt.SplitterDistance = 222;
            splitContainerHaupt.TabIndex = 1;
            // splitContainerMaschinenAuswahlSimulationen
            splitContainerMaschinenAuswahlSimulationen.Dock = DockStyle.Fill;
            splitContainerMaschinenAuswahlSimulationen.Location = new Point(0, 0);
            splitContainerMaschinenAuswahlSimulationen.Name = "splitContainerMaschinenAuswahlSimulationen";
            splitContainerMaschinenAuswahlSimulationen.Orientation = Orientation.Horizontal;
            splitContainerMaschinenAuswahlSimulationen.Panel1.Controls.Add(lanveNiaMaschinenAuswahl);
            splitContainerMaschinenAuswahlSimulationen.Panel1.Controls.Add(panelHeaderMaschinenauswahl);
            splitContainerMaschinenAuswahlSimulationen.Panel2.Controls.Add(tvSimulationsauswahl);
            splitContainerMaschinenAuswahlSimulationen.Panel2.Controls.Add(panel1);
            splitContainerMaschinenAuswahlSimulationen.Size = new Size(222, 588);
            splitContainerMaschinenAuswahlSimulationen.SplitterDistance = 291;
            splitContainerMaschinenAuswahlSimulationen.TabIndex = 0;
            // lanveNiaMaschinenAuswahl
            lanveNiaMaschinenAuswahl.AllowDrop = true;
            lanveNiaMaschinenAuswahl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lanveNiaMaschinenAuswahl.BorderStyle = BorderStyle.FixedSingle;
            lanveNiaMaschinenAuswahl.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lanveNiaMaschinenAuswahl.Location = new Point(0, 24);
            lanveNiaMaschinenAuswahl.Name = "lanveNiaMaschinenAuswahl";
            lanveNiaMaschinenAuswahl.Size = new Size(222, 265);
            lanveNiaMaschinenAuswahl.TabIndex = 33;
            // panelHeaderMaschinenauswahl
            panelHeaderMaschinenauswahl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelHeaderMaschinenauswahl.BackColor = Color.FromArgb(246, 136, 34);
            panelHeaderMaschinenauswahl.BorderStyle = BorderStyle.FixedSingle;
            panelHeaderMaschinenauswahl.Controls.Add(lanveNiaLabel7);
            panelHeaderMaschinenauswahl.Location = new Point(0, 0);
            panelHeaderMaschinenauswahl.Name = "panelHeaderMaschinenauswahl";
            panelHeaderMaschinenauswahl.Size = new Size(222, 25);
            panelHeaderMaschinenauswahl.TabIndex = 32;
            // lanveNiaLabel7
            lanveNiaLabel7.AutoSize = true;
            lanveNiaLabel7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lanveNiaLabel7.ImeMode = ImeMode.NoControl;
            lanveNiaLabel7.Location = new Point(3, 1);
            lanveNiaLabel7.Name = "lanveNiaLabel7";
            lanveNiaLabel7.Size = new Size(139, 19);
            lanveNiaLabel7.TabIndex = 28;
            lanveNiaLabel7.Text = "Maschinenauswahl";
            // tvSimulationsauswahl
            tvSimulationsauswahl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvSimulationsauswahl.HideSelection = false;
            tvSimulationsauswahl.Location = new Point(0, 24);
            tvSimulationsauswahl.Name = "tvSimulationsauswahl";
            tvSimulationsauswahl.Size = new Size(221, 269);
            tvSimulationsauswahl.TabIndex = 33;
            tvSimulationsauswahl.AfterSelect += TvSimulationsauswahlAfterSelect;
            // panel1
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.FromArgb(246, 136, 34);
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(lanveNiaLabel2);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(221, 25);
            panel1.TabIndex = 32;
            // lanveNiaLabel2
            lanveNiaLabel2.AutoSize = true;
            lanveNiaLabel2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lanveNiaLabel2.ImeMode = ImeMode.NoControl;
            lanveNiaLabel2.Location = new Point(3, 1);
            lanveNiaLabel2.Name = "lanveNiaLabel2";
            lanveNiaLabel2.Size = new Size(149, 19);
            lanveNiaLabel2.TabIndex = 28;
            lanveNiaLabel2.Text = "Simulationsszenario";
            // splitContainerGrafikUndOptionen
            splitContainerGrafikUndOptionen.BorderStyle = BorderStyle.FixedSingle;
            splitContainerGrafikUndOptionen.Dock = DockStyle.Fill;
            splitContainerGrafikUndOptionen.Location = new Point(0, 0);
            splitContainerGrafikUndOptionen.Name = "splitContainerGrafikUndOptionen";
            splitContainerGrafikUndOptionen.Orientation = Orientation.Horizontal;
            splitContainerGrafikUndOptionen.Panel1.Controls.Add(toolStrip2);
            splitContainerGrafikUndOptionen.Panel2.Controls.Add(splitContainerParamterAusgabe);
            splitContainerGrafikUndOptionen.Size = new Size(911, 588);
            splitContainerGrafikUndOptionen.SplitterDistance = 288;
            splitContainerGrafikUndOptionen.TabIndex = 0;
            // toolStrip2
            toolStrip2.BackColor = Color.White;
            toolStrip2.Items.AddRange(new ToolStripItem[] { tsZoomIn, tsZoomOut, tsSimulationsGrafikAuswahl, toolStripSeparator3, tsHeute, tsTag, tsWoche, tsMonat, tsJahr });
            toolStrip2.Location = new Point(0, 0);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new Size(909, 25);
            toolStrip2.TabIndex = 12;
            toolStrip2.Text = "toolStrip2";
            // tsZoomIn
            tsZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsZoomIn.Image = ResourcesLayer.Properties.Resources._2392_ZoomIn_16x16;
            tsZoomIn.ImageTransparentColor = Color.Magenta;
            tsZoomIn.Name = "tsZoomIn";
            tsZoomIn.Size = new Size(23, 22);
            tsZoomIn.Click += TsZoomInClick;
            // tsZoomOut
            tsZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsZoomOut.Image = ResourcesLayer.Properties.Resources._2391_ZoomOut;
            tsZoomOut.ImageTransparentColor = Color.Magenta;
            tsZoomOut.Name = "tsZoomOut";
            tsZoomOut.Size = new Size(23, 22);
            tsZoomOut.Click += TsZoomOutClick;
            // tsSimulationsGrafikAuswahl
            tsSimulationsGrafikAuswahl.Alignment = ToolStripItemAlignment.Right;
            tsSimulationsGrafikAuswahl.DropDownStyle = ComboBoxStyle.DropDownList;
            tsSimulationsGrafikAuswahl.FlatStyle = FlatStyle.Standard;
            tsSimulationsGrafikAuswahl.Items.AddRange(new object[] { "Gantt", "Gantt & Durchlauf", "Gantt & Gebirge" });
            tsSimulationsGrafikAuswahl.Name = "tsSimulationsGrafikAuswahl";
            tsSimulationsGrafikAuswahl.Size = new Size(180, 25);
            tsSimulationsGrafikAuswahl.SelectedIndexChanged += TsSimulationsGrafikAuswahlSelectedIndexChanged;
            // toolStripSeparator3
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            // tsHeute
            tsHeute.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsHeute.Image = (Image)resources.GetObject("tsHeute.Image");
            tsHeute.ImageTransparentColor = Color.Magenta;
            tsHeute.Name = "tsHeute";
            tsHeute.Size = new Size(43, 22);
            tsHeute.Text = "Heute";
            tsHeute.Click += TsHeuteClick;
            // tsTag
            tsTag.CheckOnClick = true;
            tsTag.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsTag.Image = (Image)resources.GetObject("tsTag.Image");
            tsTag.ImageTransparentColor = Color.Magenta;
            tsTag.Name = "tsTag";
            tsTag.Size = new Size(30, 22);
            tsTag.Text = "Tag";
            tsTag.ToolTipText = "tsTag";
            tsTag.CheckedChanged += TsTagCheckedChanged;
            // tsWoche
            tsWoche.CheckOnClick = true;
            tsWoche.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsWoche.Image = (Image)resources.GetObject("tsWoche.Image");
            tsWoche.ImageTransparentColor = Color.Magenta;
            tsWoche.Name = "tsWoche";
            tsWoche.Size = new Size(48, 22);
            tsWoche.Text = "Woche";
            tsWoche.ToolTipText = "Woche";
            tsWoche.CheckedChanged += TsWocheCheckedChanged;
            // tsMonat
            tsMonat.CheckOnClick = true;
            tsMonat.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsMonat.Image = (Image)resources.GetObject("tsMonat.Image");
            tsMonat.ImageTransparentColor = Color.Magenta;
            tsMonat.Name = "tsMonat";
            tsMonat.Size = new Size(46, 22);
            tsMonat.Text = "Monat";
            tsMonat.ToolTipText = "tsTag";
            tsMonat.CheckedChanged += TsMonatCheckedChanged;
            // tsJahr
            tsJahr.CheckOnClick = true;
            tsJahr.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsJahr.Image = (Image)resources.GetObject("tsJahr.Image");
            tsJahr.ImageTransparentColor = Color.Magenta;
            tsJahr.Name = "tsJahr";
            tsJahr.Size = new Size(32, 22);
            tsJahr.Text = "Jahr";
            tsJahr.ToolTipText = "Jahr";
            tsJahr.CheckedChanged += TsJahrCheckedChanged;
            // splitContainerParamterAusgabe
            splitContainerParamterAusgabe.Dock = DockStyle.Fill;
            splitContainerParamterAusgabe.Location = new Point(0, 0);
            splitContainerParamterAusgabe.Name = "splitContainerParamterAusgabe";
            splitContainerParamterAusgabe.Orientation = Orientation.Horizontal;
            splitContainerParamterAusgabe.Panel1.Controls.Add(splitContainerSimulationFolgeArbeitsgaenge);
            splitContainerParamterAusgabe.Panel2.BackColor = SystemColors.Control;
            splitContainerParamterAusgabe.Panel2.Controls.Add(splitContainerAusgabeAnzeigeKonflikte);
            splitContainerParamterAusgabe.Size = new Size(909, 294);
            splitContainerParamterAusgabe.SplitterDistance = 213;
            splitContainerParamterAusgabe.TabIndex = 0;
            // splitContainerSimulationFolgeArbeitsgaenge
            splitContainerSimulationFolgeArbeitsgaenge.Dock = DockStyle.Fill;
            splitContainerSimulationFolgeArbeitsgaenge.Location = new Point(0, 0);
            splitContainerSimulationFolgeArbeitsgaenge.Name = "splitContainerSimulationFolgeArbeitsgaenge";
            splitContainerSimulationFolgeArbeitsgaenge.Panel1.Controls.Add(splitContainerSimulationsAuswahl);
            splitContainerSimulationFolgeArbeitsgaenge.Panel2.Controls.Add(tabControlSchiebeoptionen);
            splitContainerSimulationFolgeArbeitsgaenge.Size = new Size(909, 213);
            splitContainerSimulationFolgeArbeitsgaenge.SplitterDistance = 555;
            splitContainerSimulationFolgeArbeitsgaenge.TabIndex = 15;
            // splitContainerSimulationsAuswahl
            splitContainerSimulationsAuswahl.Dock = DockStyle.Fill;
            splitContainerSimulationsAuswahl.FixedPanel = FixedPanel.Panel1;
            splitContainerSimulationsAuswahl.Location = new Point(0, 0);
            splitContainerSimulationsAuswahl.Name = "splitContainerSimulationsAuswahl";
            splitContainerSimulationsAuswahl.Orientation = Orientation.Horizontal;
            splitContainerSimulationsAuswahl.Panel1.Controls.Add(toolStrip3);
            splitContainerSimulationsAuswahl.Panel2.Controls.Add(lblSimulationWaehlen);
            splitContainerSimulationsAuswahl.Size = new Size(555, 213);
            splitContainerSimulationsAuswahl.SplitterDistance = 25;
            splitContainerSimulationsAuswahl.SplitterWidth = 2;
            splitContainerSimulationsAuswahl.TabIndex = 0;
            // toolStrip3
            toolStrip3.BackColor = Color.White;
            toolStrip3.Items.AddRange(new ToolStripItem[] { tsStartSimulation });
            toolStrip3.Location = new Point(0, 0);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Size = new Size(555, 25);
            toolStrip3.TabIndex = 0;
            toolStrip3.Text = "toolStrip3";
            // tsStartSimulation
            tsStartSimulation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsStartSimulation.Enabled = false;
            tsStartSimulation.Image = ResourcesLayer.Properties.Resources.FormRunHS;
            tsStartSimulation.ImageTransparentColor = Color.Magenta;
            tsStartSimulation.Name = "tsStartSimulation";
            tsStartSimulation.Size = new Size(23, 22);
            tsStartSimulation.Click += TsStartSimulationClick;
            // lblSimulationWaehlen
            lblSimulationWaehlen.Dock = DockStyle.Fill;
            lblSimulationWaehlen.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSimulationWaehlen.Location = new Point(0, 0);
            lblSimulationWaehlen.Name = "lblSimulationWaehlen";
            lblSimulationWaehlen.Size = new Size(555, 186);
            lblSimulationWaehlen.TabIndex = 0;
            lblSimulationWaehlen.Text = "Bitte wählen Sie ein Simulationsszenario aus";
            lblSimulationWaehlen.TextAlign = ContentAlignment.MiddleCenter;
            // tabControlSchiebeoptionen
            tabControlSchiebeoptionen.Controls.Add(tabPageParameter);
            tabControlSchiebeoptionen.Controls.Add(tabPageSchiebeoptionen);
            tabControlSchiebeoptionen.Dock = DockStyle.Fill;
            tabControlSchiebeoptionen.Location = new Point(0, 0);
            tabControlSchiebeoptionen.Name = "tabControlSchiebeoptionen";
            tabControlSchiebeoptionen.SelectedIndex = 0;
            tabControlSchiebeoptionen.Size = new Size(350, 213);
            tabControlSchiebeoptionen.TabIndex = 15;
            tabControlSchiebeoptionen.UseSelectable = true;
            // tabPageParameter
            tabPageParameter.Controls.Add(chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen);
            tabPageParameter.Controls.Add(chkParameterFixierungNichtAufheben);
            tabPageParameter.HorizontalScrollbarBarColor = true;
            tabPageParameter.HorizontalScrollbarHighlightOnWheel = false;
            tabPageParameter.HorizontalScrollbarSize = 10;
            tabPageParameter.Location = new Point(4, 38);
            tabPageParameter.Name = "tabPageParameter";
            tabPageParameter.Size = new Size(342, 171);
            tabPageParameter.TabIndex = 1;
            tabPageParameter.Text = "Parameter";
            tabPageParameter.UseVisualStyleBackColor = true;
            tabPageParameter.VerticalScrollbarBarColor = true;
            tabPageParameter.VerticalScrollbarHighlightOnWheel = false;
            tabPageParameter.VerticalScrollbarSize = 10;
            // chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.AutoSize = true;
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.ControlBOProperty = null;
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.Location = new Point(3, 28);
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.Name = "chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen";
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.Size = new Size(277, 18);
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.TabIndex = 1;
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.Text = "Arbeitsgänge vor IST-Arbeitsgang mitnehmen";
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.UseVisualStyleBackColor = true;
            chkParameterArbeitsgaengeVorISTARbeitsgangMitnehmen.VorbelegungAktiv = false;
            // chkParameterFixierungNichtAufheben
            chkParameterFixierungNichtAufheben.AutoSize = true;
            chkParameterFixierungNichtAufheben.ControlBOProperty = "FixierungNichtAufheben";
            chkParameterFixierungNichtAufheben.Location = new Point(3, 4);
            chkParameterFixierungNichtAufheben.Name = "chkParameterFixierungNichtAufheben";
            chkParameterFixierungNichtAufheben.Size = new Size(175, 18);
            chkParameterFixierungNichtAufheben.TabIndex = 0;
            chkParameterFixierungNichtAufheben.Text = "Fixierungen nicht aufheben";
            chkParameterFixierungNichtAufheben.UseVisualStyleBackColor = true;
            chkParameterFixierungNichtAufheben.VorbelegungAktiv = false;
            // tabPageSchiebeoptionen
            tabPageSchiebeoptionen.Controls.Add(groupBox5);
            tabPageSchiebeoptionen.HorizontalScrollbarBarColor = true;
            tabPageSchiebeoptionen.HorizontalScrollbarHighlightOnWheel = false;
            tabPageSchiebeoptionen.HorizontalScrollbarSize = 10;
            tabPageSchiebeoptionen.Location = new Point(4, 38);
            tabPageSchiebeoptionen.Name = "tabPageSchiebeoptionen";
            tabPageSchiebeoptionen.Padding = new Padding(3);
            tabPageSchiebeoptionen.Size = new Size(342, 171);
            tabPageSchiebeoptionen.TabIndex = 0;
            tabPageSchiebeoptionen.Text = "Schiebeoptionen";
            tabPageSchiebeoptionen.UseVisualStyleBackColor = true;
            tabPageSchiebeoptionen.VerticalScrollbarBarColor = true;
            tabPageSchiebeoptionen.VerticalScrollbarHighlightOnWheel = false;
            tabPageSchiebeoptionen.VerticalScrollbarSize = 10;
            // groupBox5
            groupBox5.Controls.Add(rbPassivMitschieben);
            groupBox5.Controls.Add(rbBeiLinksNachf);
            groupBox5.Controls.Add(rbNurVorherige);
            groupBox5.Controls.Add(rbNurNachfolgende);
            groupBox5.Controls.Add(rbAlleAnderenArbeitsgaenge);
            groupBox5.Controls.Add(rbNurDiesenArbeitsgang);
            groupBox5.Location = new Point(6, 6);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(353, 131);
            groupBox5.TabIndex = 55;
            groupBox5.TabStop = false;
            groupBox5.Text = "Schiebeoptionen innerhalb des Arbeitsplans";
            // rbPassivMitschieben
            rbPassivMitschieben.AutoSize = true;
            rbPassivMitschieben.ControlBOProperty = null;
            rbPassivMitschieben.ImeMode = ImeMode.NoControl;
            rbPassivMitschieben.Location = new Point(10, 110);
            rbPassivMitschieben.Name = "rbPassivMitschieben";
            rbPassivMitschieben.Size = new Size(208, 18);
            rbPassivMitschieben.TabIndex = 58;
            rbPassivMitschieben.Text = "Passive Arbeitsgänge mitschieben";
            rbPassivMitschieben.UseVisualStyleBackColor = true;
            rbPassivMitschieben.VorbelegungAktiv = true;
            // rbBeiLinksNachf
            rbBeiLinksNachf.AutoSize = true;
            rbBeiLinksNachf.ControlBOProperty = null;
            rbBeiLinksNachf.ImeMode = ImeMode.NoControl;
            rbBeiLinksNachf.Location = new Point(10, 91);
            rbBeiLinksNachf.Name = "rbBeiLinksNachf";
            rbBeiLinksNachf.Size = new Size(279, 18);
            rbBeiLinksNachf.TabIndex = 57;
            rbBeiLinksNachf.Text = "Bei links Nachfolger halten, bei rechts auffüllen";
            rbBeiLinksNachf.UseVisualStyleBackColor = true;
            rbBeiLinksNachf.VorbelegungAktiv = true;
            // rbNurVorherige
            rbNurVorherige.AutoSize = true;
            rbNurVorherige.ControlBOProperty = null;
            rbNurVorherige.ImeMode = ImeMode.NoControl;
            rbNurVorherige.Location = new Point(10, 72);
            rbNurVorherige.Name = "rbNurVorherige";
            rbNurVorherige.Size = new Size(202, 18);
            rbNurVorherige.TabIndex = 56;
            rbNurVorherige.Text = "Nur die vorherigen Arbeitsgänge";
            rbNurVorherige.UseVisualStyleBackColor = true;
            rbNurVorherige.VorbelegungAktiv = true;
            // rbNurNachfolgende
            rbNurNachfolgende.AutoSize = true;
            rbNurNachfolgende.ControlBOProperty = null;
            rbNurNachfolgende.ImeMode = ImeMode.NoControl;
            rbNurNachfolgende.Location = new Point(10, 53);
            rbNurNachfolgende.Name = "rbNurNachfolgende";
            rbNurNachfolgende.Size = new Size(225, 18);
            rbNurNachfolgende.TabIndex = 55;
            rbNurNachfolgende.Text = "Nur die nachfolgenden Arbeitsgänge";
            rbNurNachfolgende.UseVisualStyleBackColor = true;
            rbNurNachfolgende.VorbelegungAktiv = true;
            // rbAlleAnderenArbeitsgaenge
            rbAlleAnderenArbeitsgaenge.AutoSize = true;
            rbAlleAnderenArbeitsgaenge.ControlBOProperty = null;
            rbAlleAnderenArbeitsgaenge.ImeMode = ImeMode.NoControl;
            rbAlleAnderenArbeitsgaenge.Location = new Point(10, 34);
            rbAlleAnderenArbeitsgaenge.Name = "rbAlleAnderenArbeitsgaenge";
            rbAlleAnderenArbeitsgaenge.Size = new Size(238, 18);
            rbAlleAnderenArbeitsgaenge.TabIndex = 54;
            rbAlleAnderenArbeitsgaenge.Text = "Alle anderen Arbeitsgänge mitschieben";
            rbAlleAnderenArbeitsgaenge.UseVisualStyleBackColor = true;
            rbAlleAnderenArbeitsgaenge.VorbelegungAktiv = true;
            // rbNurDiesenArbeitsgang
            rbNurDiesenArbeitsgang.AutoSize = true;
            rbNurDiesenArbeitsgang.Checked = true;
            rbNurDiesenArbeitsgang.ControlBOProperty = null;
            rbNurDiesenArbeitsgang.ImeMode = ImeMode.NoControl;
            rbNurDiesenArbeitsgang.Location = new Point(10, 16);
            rbNurDiesenArbeitsgang.Name = "rbNurDiesenArbeitsgang";
            rbNurDiesenArbeitsgang.Size = new Size(152, 18);
            rbNurDiesenArbeitsgang.TabIndex = 53;
            rbNurDiesenArbeitsgang.TabStop = true;
            rbNurDiesenArbeitsgang.Text = "Nur diesen Arbeitsgang";
            rbNurDiesenArbeitsgang.UseVisualStyleBackColor = true;
            rbNurDiesenArbeitsgang.VorbelegungAktiv = true;
            // splitContainerAusgabeAnzeigeKonflikte
            splitContainerAusgabeAnzeigeKonflikte.Dock = DockStyle.Fill;
            splitContainerAusgabeAnzeigeKonflikte.Location = new Point(0, 0);
            splitContainerAusgabeAnzeigeKonflikte.Name = "splitContainerAusgabeAnzeigeKonflikte";
            splitContainerAusgabeAnzeigeKonflikte.Panel1.Controls.Add(txtAusgabe);
            splitContainerAusgabeAnzeigeKonflikte.Panel2.Controls.Add(listViewKonflikte);
            splitContainerAusgabeAnzeigeKonflikte.Size = new Size(909, 77);
            splitContainerAusgabeAnzeigeKonflikte.SplitterDistance = 555;
            splitContainerAusgabeAnzeigeKonflikte.TabIndex = 5;
            // txtAusgabe
            txtAusgabe.BackColor = Color.White;
            txtAusgabe.Dock = DockStyle.Fill;
            txtAusgabe.Location = new Point(0, 0);
            txtAusgabe.Multiline = true;
            txtAusgabe.Name = "txtAusgabe";
            txtAusgabe.ReadOnly = true;
            txtAusgabe.ScrollBars = ScrollBars.Both;
            txtAusgabe.Size = new Size(555, 77);
            txtAusgabe.TabIndex = 6;
            // listViewKonflikte
            listViewKonflikte.Dock = DockStyle.Fill;
            listViewGroup1.Header = "Lieferterminkonflikte";
            listViewGroup1.Name = "listViewGroupLieferterminKonflikte";
            listViewGroup2.Header = "Überlappende Arbeitsgänge";
            listViewGroup2.Name = "listViewGroupUeberlappendeArbeitsgaenge";
            listViewKonflikte.Groups.AddRange(new[] { listViewGroup1, listViewGroup2 });
            listViewItem1.Group = listViewGroup1;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.Group = listViewGroup1;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.Group = listViewGroup1;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.Group = listViewGroup2;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.Group = listViewGroup2;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.Group = listViewGroup2;
            listViewItem6.IndentCount = 3;
            listViewItem6.StateImageIndex = 0;
            listViewKonflikte.Items.AddRange(new[] { listViewItem1, listViewItem2, listViewItem3, listViewItem4, listViewItem5, listViewItem6 });
            listViewKonflikte.Location = new Point(0, 0);
            listViewKonflikte.Name = "listViewKonflikte";
            listViewKonflikte.Size = new Size(350, 77);
            listViewKonflikte.TabIndex = 5;
            listViewKonflikte.UseCompatibleStateImageBehavior = false;
            listViewKonflikte.View = View.SmallIcon;
            // menuStrip1
            menuStrip1.BackColor = Color.White;
            menuStrip1.Items.AddRange(new ToolStripItem[] { dateiToolStripMenuItem, fensterToolStripMenuItem });
            menuStrip1.Location = new Point(23, 65);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1137, 24);
            menuStrip1.TabIndex = 2;
            menuStrip1.Text = "menuStrip1";
            // dateiToolStripMenuItem
            dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { beendenToolStripMenuItem });
            dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            dateiToolStripMenuItem.Size = new Size(46, 20);
            dateiToolStripMenuItem.Text = "Datei";
            // beendenToolStripMenuItem
            beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            beendenToolStripMenuItem.Size = new Size(120, 22);
            beendenToolStripMenuItem.Text = "Beenden";
            beendenToolStripMenuItem.Click += BeendenToolStripMenuItemClick;
            // fensterToolStripMenuItem
            fensterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { maschinenauswahlToolStripMenuItem, simulationsparameterToolStripMenuItem, ausgabeToolStripMenuItem });
            fensterToolStripMenuItem.Name = "fensterToolStripMenuItem";
            fensterToolStripMenuItem.Size = new Size(57, 20);
            fensterToolStripMenuItem.Text = "Fenster";
            // maschinenauswahlToolStripMenuItem
            maschinenauswahlToolStripMenuItem.CheckOnClick = true;
            maschinenauswahlToolStripMenuItem.Name = "maschinenauswahlToolStripMenuItem";
            maschinenauswahlToolStripMenuItem.Size = new Size(190, 22);
            maschinenauswahlToolStripMenuItem.Text = "Maschinenauswahl";
            maschinenauswahlToolStripMenuItem.CheckedChanged += MaschinenauswahlToolStripMenuItemCheckedChanged;
            // simulationsparameterToolStripMenuItem
            simulationsparameterToolStripMenuItem.CheckOnClick = true;
            simulationsparameterToolStripMenuItem.Name = "simulationsparameterToolStripMenuItem";
            simulationsparameterToolStripMenuItem.Size = new Size(190, 22);
            simulationsparameterToolStripMenuItem.Text = "Simulationsparameter";
            simulationsparameterToolStripMenuItem.CheckedChanged += SimulationsparameterToolStripMenuItemCheckedChanged;
            // ausgabeToolStripMenuItem
            ausgabeToolStripMenuItem.CheckOnClick = true;
            ausgabeToolStripMenuItem.Name = "ausgabeToolStripMenuItem";
            ausgabeToolStripMenuItem.Size = new Size(190, 22);
            ausgabeToolStripMenuItem.Text = "Ausgabe";
            ausgabeToolStripMenuItem.CheckedChanged += AusgabeToolStripMenuItemCheckedChanged;
            // lanveNiaSimulation
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1183, 724);
            Controls.Add(splitContainerHaupt);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "lanveNiaSimulation";
            PreventSetFormFactorProportional = true;
            Text = "Simulation";
            Shown += LeitstandSimulationShown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            splitContainerHaupt.Panel1.ResumeLayout(false);
            splitContainerHaupt.Panel2.ResumeLayout(false);
            splitContainerHaupt.ResumeLayout(false);
            splitContainerMaschinenAuswahlSimulationen.Panel1.ResumeLayout(false);
            splitContainerMaschinenAuswahlSimulationen.Panel2.ResumeLayout(false);
            splitContainerMaschinenAuswahlSimulationen.ResumeLayout(false);
            panelHeaderMaschinenauswahl.ResumeLayout(false);
            panelHeaderMaschinenauswahl.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            splitContainerGrafikUndOptionen.Panel1.ResumeLayout(false);
            splitContainerGrafikUndOptionen.Panel1.PerformLayout();
            splitContainerGrafikUndOptionen.Panel2.ResumeLayout(false);
            splitContainerGrafikUndOptionen.ResumeLayout(false);
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            splitContainerParamterAusgabe.Panel1.ResumeLayout(false);
            splitContainerParamterAusgabe.Panel2.ResumeLayout(false);
            splitContainerParamterAusgabe.ResumeLayout(false);
            splitContainerSimulationFolgeArbeitsgaenge.Panel1.ResumeLayout(false);
            splitContainerSimulationFolgeArbeitsgaenge.Panel2.ResumeLayout(false);
            splitContainerSimulationFolgeArbeitsgaenge.ResumeLayout(false);
            splitContainerSimulationsAuswahl.Panel1.ResumeLayout(false);
            splitContainerSimulationsAuswahl.Panel1.PerformLayout();
            splitContainerSimulationsAuswahl.Panel2.ResumeLayout(false);
            splitContainerSimulationsAuswahl.ResumeLayout(false);
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            tabControlSchiebeoptionen.ResumeLayout(false);
            tabPageParameter.ResumeLayout(false);
            tabPageParameter.PerformLayout();
            tabPageSchiebeoptionen.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            splitContainerAusgabeAnzeigeKonflikte.Panel1.ResumeLayout(false);
            splitContainerAusgabeAnzeigeKonflikte.Panel1.PerformLayout();
            splitContainerAusgabeAnzeigeKonflikte.Panel2.ResumeLayout(false);
            splitContainerAusgabeAnzeigeKonflikte.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
