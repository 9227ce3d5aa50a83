/*
 * Presents a batch of scheduled operations, grouped by cost centre, and moves them together in one
 * step with the shift options the user picks. The constructor marks every entry as selected and
 * sorts the manager's list by start time. The Shown handler fills the grids and preloads options
 * from a stored preset or from the last operation's own shift settings. SchiebenDurchfuehren then
 * moves each selected entry, chains it to its predecessor within its cost centre, collects one
 * grouped undo entry and refreshes the views. It then either starts a background APS run or saves,
 * depending on the settings. Closing the form without confirming rolls every entry back to its
 * undo history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Dialog for moving a collected set of operations in one go; it works on the list held by the
    /// injected manager and on the global scheduling managers.
    /// </summary>
    public class lanveNiaSammelArbgang : lanveNiaMetroForm
    {
        /// <summary>
        /// Value for the "Fixieren" checkbox; it is applied in the Shown handler after the preset
        /// has loaded, so it overrides any preset value for that box.
        /// </summary>
        private readonly bool _AutoFixierung;
        private readonly BackgroundWorker _PermanentApsBackgroundWorker = new BackgroundWorker();
        private readonly lanveNiaWaiting _PermanentApsWaitingForm = new lanveNiaWaiting();
        /// <summary>
        /// Holds the list of collected entries; the constructor, the grids and SchiebenDurchfuehren
        /// all read and change the same list instance.
        /// </summary>
        private readonly lanveNiaSammelArbgangManager _SammelArbgangManager;
        /// <summary>
        /// Mirrors the "permanent APS run" toolbar button; when it is true, SchiebenDurchfuehren
        /// starts the background APS run instead of the plain save.
        /// </summary>
        private bool _EinzelApsLaufAktiv;
        /// <summary>
        /// Plausibility state chosen in this dialog; SchiebenDurchfuehren writes it back to the
        /// global setting after each moved entry.
        /// </summary>
        private bool _EinzelPlausibilitaetsPruefungAktiv;
        /// <summary>
        /// Set once the move has been carried out; the closing handler reads it to decide whether
        /// to undo all entries.
        /// </summary>
        private bool _Ok;
        /// <summary>
        /// Global plausibility setting as it stood when the form was created; SchiebenDurchfuehren
        /// restores it at the very end, which also reverts any change made with the toolbar toggle.
        /// </summary>
        private readonly bool _RettPlausiCheck = SettingsHelper.IntSetting.PlausipruefungAktiv;

        /// <summary>
        /// Container for the checkboxes and option buttons created with it; the preset load and
        /// save code reaches controls only through this container.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsOK;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSammelKostenstellen;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSammelArbeitsgaenge;
        private GroupBox groupBoxAbstaende;
        private lanveNiaOptionButton optAbstaendeAnschliessen;
        private lanveNiaOptionButton optAbstaendeBeibehalten;
        private lanveNiaCheckbox chkStrukturLueckenFuellen;
        private GroupBox grpSchiebenZusammenhaengendeBetriebsauftraege;
        private lanveNiaOptionButton SchiebeVarianteStrukturUeberGeordnetenBA;
        private lanveNiaOptionButton SchiebeVarianteStrukturUnterGeordnetenBA;
        private lanveNiaOptionButton SchiebeVarianteStrukturAlleAnderenBA;
        private lanveNiaOptionButton SchiebeVarianteStrukturNurDiesenBA;
        private GroupBox grpSchiebeOptionen;
        private lanveNiaOptionButton rbPassivMitschieben;
        private lanveNiaOptionButton rbBeiLinksNachf;
        private lanveNiaOptionButton rbNurVorherige;
        private lanveNiaOptionButton rbNurNachfolgende;
        private lanveNiaOptionButton rbAlleAnderenArbeitsgaenge;
        private lanveNiaOptionButton rbNurDiesenArbeitsgang;
        private GroupBox groupBoxArbgangOptionen;
        private lanveNiaCheckbox chkFreigabe;
        private lanveNiaCheckbox chkFixieren;
        private ToolStripDropDownButton tsVorbelegung;
        private ToolStripMenuItem vorbelegungLadenToolStripMenuItem;
        private ToolStripMenuItem vorbelegungSpeichernToolStripMenuItem;
        private ToolStripButton tsPlausibilitätscheck;
        private lanveNiaMetroBaseTabControl tabControl2;
        private lanveNiaMetroBaseTabPage tabPage2;
        private lanveNiaMetroBaseTabPage tabPage1;
        private lanveNiaMetroBaseTabControl tabControl1;
        private lanveNiaSplitContainer lanveNiaSplitContainerSammelArbgang;
        private lanveNiaSplitContainer lanveNiaSplitContainerSammelArbgangGrids;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem automatikVorbelegungToolStripMenuItem;
        private ToolStripButton tsPermanenterApsLauf;

        /// <summary>
        ///     Constructor für den Sammelarbeitsgang
        /// </summary>
        public lanveNiaSammelArbgang(lanveNiaSammelArbgangManager xRefManager, bool xAutoFixierung = false)
        {
            // Must run first: it creates the controls used below and wires
            // tsPermanenterApsLauf_CheckedChanged, which the assignment at the end of the
            // constructor relies on.
            InitializeComponent();

            _SammelArbgangManager = xRefManager;
            _AutoFixierung = xAutoFixierung;

            // Every entry starts out selected; in SchiebenDurchfuehren, entries that are not
            // selected are reset to their undo history instead of being moved.
            foreach (var item in _SammelArbgangManager.SammelArbgangListe)
            {
                item.Auswahl = true;
            }

            // A new sorted list replaces the manager's list, so the cost-centre order built in the
            // Shown handler follows the earliest start times.
            _SammelArbgangManager.SammelArbgangListe = _SammelArbgangManager.SammelArbgangListe
                .OrderBy(xF => xF.RefArbeitsgang.StartTermin).ToList();

            #region Plausibilitätscheck

            if (SettingsHelper.IntSetting.PlausipruefungAktiv)
            {
                tsPlausibilitätscheck.Image = Resources.checkedGreen;
                tsPlausibilitätscheck.ForeColor = SystemColors.ControlText;
                tsPlausibilitätscheck.ToolTipText = TextRessource.PlausibilitaetscheckAktiv;
            }
            else
            {
                tsPlausibilitätscheck.Image = Resources.checkedBlue;
                tsPlausibilitätscheck.ForeColor = SystemColors.InactiveCaptionText;
                tsPlausibilitätscheck.ToolTipText = TextRessource.PlausibilitaetscheckInaktiv;
            }

            // Starts the dialog-local plausibility state from the global setting so the toolbar
            // toggle and SchiebenDurchfuehren begin from the same value.
            _EinzelPlausibilitaetsPruefungAktiv = SettingsHelper.IntSetting.PlausipruefungAktiv;

            #endregion Plausibilitätscheck

            #region Permanent APS

            // The CheckedChanged handler is already wired, so a true setting raises it and syncs
            // _EinzelApsLaufAktiv and the manager flag; if the setting is false nothing changes
            // and both stay false.
            tsPermanenterApsLauf.Checked = SettingsHelper.ExtSetting.PermanenterApsLaufAktiv;

            #endregion Permanent APS
        }

        /// <summary>
        /// Raised when the background APS run has finished, or, with automatic saving on, only
        /// after the save has finished.
        /// </summary>
        public event EventHandler PermanentApsTaskCompleted;

        #region Click-Methoden

        private void automatikVorbelegungToolStripMenuItem_CheckedChanged(object xSender, EventArgs xE)
        {
            // Stores the toggle straight into the global setting; the Shown handler reads this
            // setting to decide whether to preselect the options from the operation.
            SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv =
                automatikVorbelegungToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The rollback applies only when the user closes the form and the schedule data has
        /// changed; any other close reason skips it.
        /// </summary>
        private void LeitstandSammelArbgangFormClosing(object xSender, FormClosingEventArgs xE)
        {
            if ((xE.CloseReason == CloseReason.UserClosing) && SchedMainManager.DatenVeraendert)
            {
                // Without a confirmed move, each entry is reset to the state stored in its undo
                // item, which also reverts start times changed by drag and drop.
                if (!_Ok)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    foreach (var item in _SammelArbgangManager.SammelArbgangListe)
                    {
                        var agItem = item.RefArbeitsgang;
                        UndoRedoManager.DoUndoArbgang(ref agItem, item.Manager.UndoItem.HistArbgangItem);
                    }

                    SchedMainManager.RefreshGui();

                    Cursor.Current = Cursors.Default;
                }
            }

            // Cleared on every close path so the main manager no longer refers to this batch.
            SchedMainManager.SammelArbgangManager = null;
        }

        private void LeitstandSammelArbgangKeyDown(object xSender, KeyEventArgs xE)
        {
            // Only Return and F2 act as confirmation; all other keys are ignored.
            if ((xE.KeyCode != Keys.Return) && (xE.KeyCode != Keys.F2))
            {
                return;
            }

            // Performs the move; _Ok is set before Close so the closing handler does not roll the
            // change back.
            SchiebenDurchfuehren();
            _Ok = true;
            Close();
        }

        private void LeitstandSammelArbgangShown(object xSender, EventArgs xE)
        {
            #region Liste mit einzigartigen Kostenstellen

            // Builds the list of distinct cost centres in order of first appearance, comparing by
            // KoststID; for example entries at A, B, A give the list A, B.
            var liste = new List<ubBoKostst>();
            foreach (var arbgang in _SammelArbgangManager.SammelArbgangListe)
            {
                if (liste.FirstOrDefault(xF => xF.KoststID == arbgang.RefArbeitsgang.KoststItem.KoststID) == null)
                {
                    liste.Add(arbgang.RefArbeitsgang.KoststItem);
                }
            }

            #endregion Liste mit einzigartigen Kostenstellen

            // Enables reordering in the operations grid; after a drop, RefDataGridViewDragDrop
            // renumbers the start times to match the new order.
            lanveNiaBrowseGridSammelArbeitsgaenge.DragDropReorderAllowed = true;
            lanveNiaBrowseGridSammelArbeitsgaenge.RefDataGridView.DragDrop += RefDataGridViewDragDrop;
            lanveNiaBrowseGridSammelKostenstellen.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
            // Assigning the cost centres lets the selection handler fill the operations grid with
            // the entries of the current cost centre.
            lanveNiaBrowseGridSammelKostenstellen.RefList = liste;

            // Loads the preset marked as standard before the automatic preselection below, so the
            // preselection wins where both set a control.
            LadeVorbelegung(true, string.Empty);

            if (SettingsHelper.ExtSetting.PermanenterApsLaufAktiv ||
                SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv)
            {
                // Takes the shift mode from the last entry, which after the constructor's sort is
                // the one with the latest start; modes without a case here, such as passive
                // shifting, leave the preset choice in place.
                switch (_SammelArbgangManager.SammelArbgangListe.Last().RefArbeitsgang.GetLogicalSchiebeArt())
                {
                    case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                        rbNurDiesenArbeitsgang.Checked = true;
                        break;

                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        rbAlleAnderenArbeitsgaenge.Checked = true;
                        break;

                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        rbNurNachfolgende.Checked = true;
                        break;

                    case ubEnumSchiebeArt.NurDieVorherigen:
                        rbNurVorherige.Checked = true;
                        break;

                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        rbBeiLinksNachf.Checked = true;
                        break;
                }

                // The structure variant is read from the same last entry; each true flag checks
                // its option, so if several are true the option set last stays checked.
                ubBoSchiebeVarianteStruktur variante =
                    _SammelArbgangManager.SammelArbgangListe.Last().RefArbeitsgang.GetLogicalSchiebeVarianteStruktur();

                if (variante.NurDieUnterGeordneten)
                {
                    SchiebeVarianteStrukturUnterGeordnetenBA.Checked = true;
                }

                if (variante.NurDieUeberGeordneten)
                {
                    SchiebeVarianteStrukturUeberGeordnetenBA.Checked = true;
                }

                if (variante.AlleAnderen)
                {
                    SchiebeVarianteStrukturAlleAnderenBA.Checked = true;
                }
            }

            // Set after the preset and the preselection so the constructor argument always decides
            // the "Fixieren" box.
            chkFixieren.Checked = _AutoFixierung;
            automatikVorbelegungToolStripMenuItem.Checked =
                SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv;
        }

        /// <summary>
        /// Runs on the worker thread; the worker is handed to the APS manager so the run can report
        /// progress back through it.
        /// </summary>
        private void PermanentApsBackgroundWorkerDoWork(object xSender, DoWorkEventArgs xE)
        {
            var aPSManager = new AdvancedPlanningSystemManager();
            aPSManager.StartApsPermanentTask(_PermanentApsBackgroundWorker, false);
        }

        /// <summary>
        /// Runs on the UI thread through the worker; ProgressPercentage is used directly as bar
        /// value and label text, for example 40 gives "Fortschritt: 40 / 100%".
        /// </summary>
        private void PermanentApsBackgroundWorkerProgressChanged(object xSender, ProgressChangedEventArgs xE)
        {
            _PermanentApsWaitingForm.RefProgressBar.Value = xE.ProgressPercentage;
            _PermanentApsWaitingForm.ReflblDescFortschritt.Text =
                $"Fortschritt: {xE.ProgressPercentage} / 100%";
            _PermanentApsWaitingForm.RefProgressBar.Update();
        }

        /// <summary>
        /// Refreshes the views first, then either waits for the save or raises the completion event
        /// and closes the waiting form straight away.
        /// </summary>
        private void PermanentApsBackgroundWorkerRunWorkerCompleted(object xSender, RunWorkerCompletedEventArgs xE)
        {
            RefreshGui();

            #region Permanenter-Lauf Speicherautomatik

            // Falls diese Option aktiviert ist warten wir hier bis der Speichervorgang auch komplett abgeschlossen wurde bevor wir
            // das Event für alle Interessenten abfeuern....
            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv &&
                SettingsHelper.ExtSetting.PermanenterApsLaufSpeicherautomatikAktiv)
            {
                // With both save options on, the completion event and the closing of the waiting
                // form are moved into SvMgr_SaveFinished.
                var svMgr = new SaveManager();
                _PermanentApsWaitingForm.ReflblAktion.Text =
                    "Speicherautomatik wird durchgeführt...bitte warten";
                _PermanentApsWaitingForm.RefProgressBar.Update();
                svMgr.SaveFinished += SvMgr_SaveFinished;
                svMgr.SaveArbgaenge(true, true, false);
            }

            #endregion
            else
            {
                // Without the save automation, subscribers are told right away, with the worker's
                // own sender and arguments.
                PermanentApsTaskCompleted?.Invoke(xSender, xE);
                _PermanentApsWaitingForm.Close();
            }
        }

        /// <summary>
        /// Replaces the start times of the shown entries with one-second steps in their current
        /// list order, so the later sort by start time follows the order set by the user.
        /// </summary>
        private void RefDataGridViewDragDrop(object xSender, DragEventArgs xE)
        {
            // Only a List of entries can be renumbered; any other list type ends the handler
            // without changes.
            var refList = lanveNiaBrowseGridSammelArbeitsgaenge.RefList as List<ubBoSammelArbgang>;

            if (refList == null)
            {
                return;
            }

            //Setzt die Öption Abstände in den Start anschließen
            optAbstaendeAnschliessen.Checked = true;
            // After a reorder, the gap option is set to "connect to predecessor" and the group is
            // disabled, so the gaps cannot be kept in this dialog any more.
            groupBoxAbstaende.Enabled = false;

            //Ermittelt den ersten Start und Endtermin
            var arbgang = refList.OrderBy(xF => xF.RefArbeitsgang.StartTermin).ElementAt(0);
            // The earliest current start becomes the first time; for example an earliest start of
            // 08:00 and three entries give 08:00:00, 08:00:01 and 08:00:02.
            var termin = new DateTime();
            if (arbgang != null)
            {
                termin = arbgang.RefArbeitsgang.StartTermin;
            }

            //Initialisiert alle Starttermine nach der Reihenfolge in der der Arbeitsgang eingereit wird
            foreach (ubBoSammelArbgang item in lanveNiaBrowseGridSammelArbeitsgaenge.RefList)
            {
                // The items are the same objects as in the manager's list, so this changes the
                // operations that SchiebenDurchfuehren will later group and sort.
                item.RefArbeitsgang.StartTermin = termin;
                termin = termin.AddSeconds(1);
            }
        }

        /// <summary>
        /// Filters the operations grid down to the entries of the cost centre selected in the left
        /// grid.
        /// </summary>
        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            ubBoKostst koststitem;

            // No current cell means no selected row, so the grid keeps its current content.
            if (lanveNiaBrowseGridSammelKostenstellen.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            try
            {
                // A row index that cannot be read, or a row that is not bound to a cost centre, is
                // treated as no selection.
                koststitem =
                    lanveNiaBrowseGridSammelKostenstellen.RefDataGridView
                        .Rows[lanveNiaBrowseGridSammelKostenstellen.RefDataGridView.CurrentCell.RowIndex]
                        .DataBoundItem as ubBoKostst;
            }
            catch (Exception)
            {
                koststitem = null;
            }

            if (koststitem == null)
            {
                return;
            }

            // FindAll returns a new List that shares its items with the manager's list, which is
            // the list type the drop handler expects.
            lanveNiaBrowseGridSammelArbeitsgaenge.RefList =
                _SammelArbgangManager.SammelArbgangListe.FindAll(xF => xF.RefArbeitsgang.KoststItem.KoststID ==
                                                                       koststitem.KoststID);
        }

        #endregion Click-Methoden

        #region Normale Methoden

        /// <summary>
        ///     Graphische Oberfläche neu laden
        /// </summary>
        private void RefreshGui()
        {
            // Uses the operation of the first entry as reference for reloading the throughput,
            // structure and resource views.
            var arbgang = _SammelArbgangManager.SammelArbgangListe.First().RefArbeitsgang;

            if (arbgang == null)
            {
                return;
            }

            // Redraws the Gantt chart and reloads the throughput bars, pool items, pool planner
            // and machine lists in turn.
            SchedGanttManager.ManageScheduleGantt.Refresh();
            SchedDurchlaufManager.LoadBalken(arbgang);
            SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems();
            SchedMainManager.RefreshPoolplaner();

            SchedGanttManager
                .RefreshMaschinenlistenAsync();

            // The load profile is refreshed only for the graphic variants that show it.
            if (
                SettingsHelper.ExtSetting.GrafikVariante.In(ubEnumGrafikVariante.BalkenGebirge,
                    ubEnumGrafikVariante.DreierGrafik))
            {
                schedGebirgeManager.ubRefresh();
            }

            SchedMainManager.RefreshWorkflow();
            SchedMainManager.RefreshToolstripItems();

            // The structure view is reloaded when it is the chosen variant or when its own view
            // already exists.
            if ((SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenStruktur) ||
                (SchedStrukturManager.ManageScheduleOwnStruktur != null))
            {
                SchedStrukturManager.LoadBalken(arbgang);
                SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn);
                SchedStrukturManager.ZoomOwnStruktur();
            }

            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
            {
                schedRessourcenManager.LoadBalken(arbgang);
            }

            if (SchedMainManager.RefKonfliktauswertung != null)
            {
                // The conflict view is refreshed through reflection; if it has no public
                // doRefreshAll method, nothing is called.
                var method = SchedMainManager.RefKonfliktauswertung.GetType().GetMethod("doRefreshAll");
                method?.Invoke(SchedMainManager.RefKonfliktauswertung, null);
            }

            // Falls der Custommanager hängt - entfernen wir ihn
            if (SchedGanttManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded)
            {
                // Removes the alternative production resources overlay from the Gantt chart
                // whenever it was added.
                AlternativeProduktionsRessourcenCustomAreaManager.RemoveAlternativeProduktionsRessourcenAnzeige(
                    SchedGanttManager.ManageScheduleGantt);
            }
        }

        /// <summary>
        ///     Schiebt die BAs
        /// </summary>
        private void SchiebenDurchfuehren()
        {
            // Starts from "only this operation"; each later check overrides it, so with mutually
            // exclusive radio buttons the checked one decides.
            ubEnumSchiebeArt schiebeArt = ubEnumSchiebeArt.NurDiesenArbeitsgang;

            if (rbNurNachfolgende.Checked)
            {
                schiebeArt = ubEnumSchiebeArt.NurDieNachfolgenden;
            }

            if (rbNurVorherige.Checked)
            {
                schiebeArt = ubEnumSchiebeArt.NurDieVorherigen;
            }

            if (rbAlleAnderenArbeitsgaenge.Checked)
            {
                schiebeArt = ubEnumSchiebeArt.AlleAnderenArbeitsgaenge;
            }

            if (rbBeiLinksNachf.Checked)
            {
                schiebeArt = ubEnumSchiebeArt.BeiLinksNachfuellenHalten;
            }

            if (rbPassivMitschieben.Checked)
            {
                schiebeArt = ubEnumSchiebeArt.PassiveMitschieben;
            }

            // Connection variant and following-operation shifting are always off for the batch
            // move.
            var anschlussVariante = new ubBoAnschlussvariante {Anschluss = false};
            var folgeArbeitsgaengeSchieben = new ubBoFolgeArbeitsgaengeSchieben {FolgeArbeitsgaengeSchieben = false};

            //-------------------------------------------------------------------------
            var schiebeVarianteStruktur = new ubBoSchiebeVarianteStruktur();

            if (SchiebeVarianteStrukturNurDiesenBA.Checked)
            {
                schiebeVarianteStruktur.NurDiesen = true;
            }

            if (SchiebeVarianteStrukturAlleAnderenBA.Checked)
            {
                schiebeVarianteStruktur.AlleAnderen = true;
            }

            if (SchiebeVarianteStrukturUeberGeordnetenBA.Checked)
            {
                schiebeVarianteStruktur.NurDieUeberGeordneten = true;
            }

            if (SchiebeVarianteStrukturUnterGeordnetenBA.Checked)
            {
                schiebeVarianteStruktur.NurDieUnterGeordneten = true;
            }

            // The structure variant flags follow the option buttons; the gap-filling flag comes
            // from its own checkbox.
            schiebeVarianteStruktur.LueckenErstFuellen = chkStrukturLueckenFuellen.Checked;

            //-------------------------------------------------------------------------

            ubBoUndoRedoItem undoRedoItem = null;

            // Collects each cost centre ID once, in order of first appearance in the manager's
            // list.
            var koststIDListe = new List<string>();
            foreach (var item in _SammelArbgangManager.SammelArbgangListe)
            {
                if (koststIDListe.IndexOf(item.RefArbeitsgang.KoststItem.KoststID) > -1)
                {
                    continue;
                }

                koststIDListe.Add(item.RefArbeitsgang.KoststItem.KoststID);
            }


            //3. Gruppentand der aktuellen Abstände zwischen den Arbeitsgängen
            var list = new List<List<ubBoSammelArbgang>>();
            foreach (var koststID in koststIDListe)
            {
                // Each group holds the entries of one cost centre sorted by current start time,
                // which after a drag and drop reflects the user's order.
                var itemList = _SammelArbgangManager.SammelArbgangListe
                    .FindAll(xF => xF.RefArbeitsgang.KoststItem.KoststID == koststID).OrderBy(xF =>
                        xF.RefArbeitsgang.StartTermin).ToList();

                list.Add(itemList);
            }

            // Computes the gap to the predecessor from the undo history, that is from the
            // positions before this move; the first entry of each group keeps its value.
            foreach (var arbList in list)
            {
                var count = 0;
                foreach (var item in arbList)
                {
                    if (count == 0)
                    {
                        count++;
                    }
                    else
                    {
                        // Example: the predecessor originally ended at 10:00 and this entry
                        // started at 10:30, so the gap is 30 minutes; overlapping entries give a
                        // negative gap.
                        item.AbstandZumVorgaenger =
                            item.Manager.UndoItem.HistArbgangItem.StartTermin -
                            arbList.ElementAt(count - 1).Manager.UndoItem.HistArbgangItem.EndeTermin;

                        count++;
                    }
                }
            }

            // Moves the entries group by group; count is the position in the group and also grows
            // for unselected entries, so the predecessor is always the list neighbour.
            foreach (List<ubBoSammelArbgang> arbList in list)
            {
                var count = 0;
                foreach (var sammelArbgangItem in arbList)
                {
                    // Entries that were deselected are put back to their undo history instead of
                    // being moved.
                    if (!sammelArbgangItem.Auswahl)
                    {
                        var arbgangItem = sammelArbgangItem.RefArbeitsgang;
                        UndoRedoManager.DoUndoArbgang(ref arbgangItem,
                            sammelArbgangItem.Manager.UndoItem.HistArbgangItem);
                        count++;
                    }
                    else
                    {
                        // The first moved entry's undo item becomes the root and all later ones
                        // are added to its group, so the batch is pushed as a single undo step.
                        if (undoRedoItem == null)
                        {
                            undoRedoItem = sammelArbgangItem.Manager.UndoItem;
                        }
                        else
                        {
                            undoRedoItem.GruppenItems.Add(
                                sammelArbgangItem.Manager.UndoItem);
                        }

                        // When the same production order appears more than once in this cost
                        // centre group, the plausibility check is switched off for this entry's
                        // move.
                        if (arbList.FindAll(xF => xF.RefArbeitsgang.BetaufItem.Betaufnr ==
                                                  sammelArbgangItem.RefArbeitsgang.BetaufItem.Betaufnr).Count > 1)
                        {
                            SettingsHelper.IntSetting.PlausipruefungAktiv = false;
                        }
                        else
                        {
                            // Mache nix - Plausicheck nicht deaktivieren ;-)
                        }

                        // First move using the entry's current start time; for the first entry of
                        // a group this is the only move.
                        sammelArbgangItem.Manager.ArbgangMovingManuell(schiebeArt, anschlussVariante,
                            folgeArbeitsgaengeSchieben, schiebeVarianteStruktur);

                        //Den Abstand direkt auf den Start des Vorgängers setzen
                        if (count > 0)
                        {
                            // For later entries, the new start is the end of the already moved
                            // predecessor.
                            var termin = arbList[count - 1].RefArbeitsgang.EndeTermin;

                            //Setzt den StartTermin auf das Ende des Vorgängers, je nach Option wird aber dieser noch mit erhalten
                            if (optAbstaendeBeibehalten.Checked)
                            {
                                // With "keep gaps", the original gap is added; for example a
                                // predecessor ending at 14:00 and a 30-minute gap give 14:30.
                                termin = termin.Add(sammelArbgangItem.AbstandZumVorgaenger);
                            }
                            else
                            {
                                //Direktes Anschliessen
                            }

                            sammelArbgangItem.RefArbeitsgang.StartTermin = termin;

                            // Moves again from the chained start time; afterwards the plausibility
                            // setting is reset to the dialog's state before the next entry.
                            sammelArbgangItem.Manager.ArbgangMovingManuell(schiebeArt, anschlussVariante,
                                folgeArbeitsgaengeSchieben, schiebeVarianteStruktur);
                        }

                        // Reaktiviere die alte Einstellung...
                        SettingsHelper.IntSetting.PlausipruefungAktiv = _EinzelPlausibilitaetsPruefungAktiv;

                        // Release and fixing are only ever set to true here; unchecked boxes leave
                        // the operation's current values.
                        if (chkFreigabe.Checked)
                        {
                            sammelArbgangItem.RefArbeitsgang.Freigegeben = true;
                        }

                        if (chkFixieren.Checked)
                        {
                            sammelArbgangItem.RefArbeitsgang.Fixiert = true;
                        }

                        // A stopped operation goes back to "Produzieren" when the firm parameter,
                        // which defaults to "J", is "N" or when its good quantity is zero or less.
                        if (sammelArbgangItem.RefArbeitsgang.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt)
                        {
                            if ((FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") ==
                                 "N") || (sammelArbgangItem.RefArbeitsgang.Gutmenge <= 0))
                            {
                                sammelArbgangItem.RefArbeitsgang.Zustand = ubEnumArbgangZustand.Produzieren;
                            }
                        }

                        count++;
                    }
                }
            }

            // Marked as done before the refreshes so the closing handler at the end does not undo
            // the move.
            _Ok = true;
            ubBoArbeitsgang arbgang = _SammelArbgangManager.SammelArbgangListe.First().RefArbeitsgang;

            // The manager link is cleared before the views refresh, the same as on a normal close.
            SchedMainManager.SammelArbgangManager = null;
            SchedGanttManager.ManageScheduleGantt.Refresh();

            // Pushes the grouped undo entry built in the loop onto the Gantt undo list.
            SchedGanttManager.UndoList.Add(undoRedoItem);

            #region Kapabelegung, Pool- und Konfliktauswertung aktualisieren

            // Reloads the throughput bars from the first entry's operation; the structure view
            // below uses the same reference.
            if (arbgang != null)
            {
                SchedDurchlaufManager.LoadBalken(arbgang);
            }

            SchedGanttManager.RefreshMaschinenlistenAsync();
            SchedMainManager.RefreshWorkflow();
            SchedMainManager.RefreshToolstripItems();
            SchedMainManager.RefreshPoolplaner();

            // Unlike RefreshGui, the load profile is refreshed here for every graphic variant.
            schedGebirgeManager.ubRefresh();

            #endregion

            if ((SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenStruktur) ||
                (SchedStrukturManager.ManageScheduleOwnStruktur != null))
            {
                if (arbgang != null)
                {
                    SchedStrukturManager.LoadBalken(arbgang);
                }

                SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn);
                SchedStrukturManager.ZoomOwnStruktur();
            }

            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
            {
                schedRessourcenManager.LoadBalken(arbgang);
            }

            // Same reflection-based refresh of the conflict view as in RefreshGui.
            if (SchedMainManager.RefKonfliktauswertung != null)
            {
                var method = SchedMainManager.RefKonfliktauswertung.GetType().GetMethod("doRefreshAll");
                method?.Invoke(SchedMainManager.RefKonfliktauswertung, null);
            }

            // With the APS option on, a non-modal waiting form owned by the main form is shown and
            // the worker is started; the save then happens in the completion handler if
            // configured.
            if (_EinzelApsLaufAktiv)
            {
                #region APS-Lauf starten

                _PermanentApsWaitingForm.Text = "Permanenter APS-Lauf";
                _PermanentApsWaitingForm.RefProgressBar.Style = ProgressBarStyle.Blocks;
                _PermanentApsWaitingForm.RefProgressBar.Maximum = 100;
                _PermanentApsWaitingForm.ReflblAktion.Text = "Lauf wird durchgeführt...";
                _PermanentApsWaitingForm.Owner = SchedMainManager.HandleForm;
                _PermanentApsWaitingForm.TopMost = false;
                _PermanentApsWaitingForm.Show();

                // The handlers are attached each time this block runs, on the worker owned by this
                // form.
                _PermanentApsBackgroundWorker.WorkerReportsProgress = true;
                _PermanentApsBackgroundWorker.DoWork += PermanentApsBackgroundWorkerDoWork;
                _PermanentApsBackgroundWorker.ProgressChanged += PermanentApsBackgroundWorkerProgressChanged;
                _PermanentApsBackgroundWorker.RunWorkerCompleted += PermanentApsBackgroundWorkerRunWorkerCompleted;
                // Returns at once; the form closes below while the worker and its handlers keep
                // running.
                _PermanentApsBackgroundWorker.RunWorkerAsync();

                #endregion
            }
            else if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
            {
                // Without the APS run, the automatic save runs synchronously when enabled.
                var svMgr = new SaveManager();
                svMgr.SaveArbgaenge(true, true, false);
            }

            Cursor.Current = Cursors.Default;

            // Restores the plausibility setting captured at construction, undoing the per-entry
            // changes and the toolbar toggle.
            SettingsHelper.IntSetting.PlausipruefungAktiv = _RettPlausiCheck;

            // Closes the form as the last step; _Ok is already set, so no rollback happens.
            Close();
        }

        /// <summary>
        /// Called when the save started by the completion handler finishes; only then are
        /// subscribers told and the waiting form closed.
        /// </summary>
        private void SvMgr_SaveFinished(object xSender, EventArgs xE)
        {
            PermanentApsTaskCompleted?.Invoke(xSender, xE);
            _PermanentApsWaitingForm.Close();
        }

        private void TsOkClick(object xSender, EventArgs xE)
        {
            // SchiebenDurchfuehren sets _Ok and closes the form itself.
            SchiebenDurchfuehren();
            Close();
        }

        private void tsPermanenterApsLauf_CheckedChanged(object xSender, EventArgs xE)
        {
            // Keeps the form flag and the manager flag in step with the toolbar button.
            _EinzelApsLaufAktiv = tsPermanenterApsLauf.Checked;
            _SammelArbgangManager.EinzelApsLaufAktiv = _EinzelApsLaufAktiv;
        }

        private void TsPlausibilitätscheckClick(object xSender, EventArgs xE)
        {
            // Flips the dialog's plausibility state and updates the button's image, colour and
            // tooltip to match.
            _EinzelPlausibilitaetsPruefungAktiv = !_EinzelPlausibilitaetsPruefungAktiv;

            if (_EinzelPlausibilitaetsPruefungAktiv)
            {
                tsPlausibilitätscheck.Image = Resources.checkedGreen;
                tsPlausibilitätscheck.ForeColor = SystemColors.ControlText;
                tsPlausibilitätscheck.ToolTipText = TextRessource.PlausibilitaetscheckAktiv;
            }
            else
            {
                tsPlausibilitätscheck.Image = Resources.checkedBlue;
                tsPlausibilitätscheck.ForeColor = SystemColors.InactiveCaptionText;
                tsPlausibilitätscheck.ToolTipText = TextRessource.PlausibilitaetscheckInaktiv;
            }


            // The global setting is flipped separately from the field above, and is restored from
            // _RettPlausiCheck when the move is done.
            SettingsHelper.IntSetting.PlausipruefungAktiv = !SettingsHelper.IntSetting.PlausipruefungAktiv;
        }

        #endregion

        #region Vorbelegungsstuff

        /// <summary>
        ///     Läd die Vorbelegung - wenn die Standard geladen werden -> dann einfach nach der IsStandard gehen ansonsten
        ///     muss die ID übergeben werden
        /// </summary>
        private void LadeVorbelegung(bool xStandard, string xID)
        {
            // Clears the loaded mark on every batch preset before marking the ones applied now.
            foreach (var item in VorbelegungsHelper.VorbelegungsListe.FindAll(xF => xF.IstSammelArbgang))
            {
                item.Geladen = false;
            }

            // With xStandard only standard presets apply, with a non-empty xID only the one with
            // that ID; with neither, every batch preset applies in list order and later ones win.
            foreach (var item in VorbelegungsHelper.VorbelegungsListe.FindAll(xF => xF.IstSammelArbgang))
            {
                if (xStandard)
                {
                    if (!item.IstStandard)
                    {
                        continue;
                    }
                }

                if (xID != string.Empty)
                {
                    if (item.VorbelegungsID.ToString() != xID)
                    {
                        continue;
                    }
                }

                // Marks the preset as loaded so the drop-down shows it checked.
                item.Geladen = true;

                foreach (var vorbelegungItem in item.Vorbelegung)
                {
                    // Applies each stored value to the control with the same name, but only when
                    // that control takes part in presets; values are parsed as bool or decimal.
                    foreach (var comp in components.Components)
                    {
                        var refCheckbox = comp as lanveNiaCheckbox;

                        if (refCheckbox != null)
                        {
                            if (refCheckbox.Name == vorbelegungItem.ControlName)
                            {
                                if (refCheckbox.VorbelegungAktiv)
                                {
                                    // Stored values are written by Boolean.ToString, "True" or
                                    // "False", which bool.Parse reads back; other text throws.
                                    refCheckbox.Checked =
                                        bool.Parse(vorbelegungItem.ControlValue);
                                }
                            }
                        }
                        else
                        {
                            var refOption = comp as lanveNiaOptionButton;

                            if (refOption != null)
                            {
                                if (refOption.Name == vorbelegungItem.ControlName)
                                {
                                    if (refOption.VorbelegungAktiv)
                                    {
                                        refOption.Checked =
                                            bool.Parse(vorbelegungItem.ControlValue);
                                    }
                                }
                            }
                            else
                            {
                                var refNumeric = comp as lanveNiaNumericUpDown;

                                if (refNumeric != null)
                                {
                                    if (refNumeric.Name == vorbelegungItem.ControlName &&
                                        refNumeric.VorbelegungAktiv)
                                    {
                                        refNumeric.Value = decimal.Parse(vorbelegungItem.ControlValue);
                                    }
                                }
                                else
                                {
                                    // Mach nix...
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Läd die Toolstrip-Menüs für die Reihfolgenvorbelegung
        /// </summary>
        private void LoadVorbelegungsDropDown()
        {
            // The menu is rebuilt on every opening so it reflects the current preset list and
            // loaded marks.
            vorbelegungLadenToolStripMenuItem.DropDownItems.Clear();

            foreach (var item in VorbelegungsHelper.VorbelegungsListe.FindAll(xF => xF.IstSammelArbgang))
            {
                // The preset ID travels in Tag; VorbelegungsMenuItemClick compares it as a string
                // to find the preset again.
                var refMenuItem = new ToolStripMenuItem
                {
                    Text = item.VorbelegungsName,
                    Tag = item.VorbelegungsID,
                    ToolTipText = item.VorbelegungsBeschreibung
                };

                vorbelegungLadenToolStripMenuItem.CheckOnClick = true;

                refMenuItem.Click += VorbelegungsMenuItemClick;

                #region STandard

                // The standard preset gets a suffix after its name.
                if (item.IstStandard)
                {
                    refMenuItem.Text = item.VorbelegungsName + " " + TextRessource.StandardGeklammert;
                }

                #endregion

                #region Shortcut Key

                if (!string.IsNullOrEmpty(item.Shortcut))
                {
                    // The stored shortcut text is converted to keys; text that cannot be converted
                    // is ignored and the item simply has no shortcut.
                    var kConvert = new KeysConverter();

                    try
                    {
                        var temp = kConvert.ConvertFromString(item.Shortcut);

                        if (temp != null)
                        {
                            Keys myKey = (Keys) temp;
                            refMenuItem.ShortcutKeys = myKey;
                        }
                    }
                    catch (Exception)
                    {
                        // Mach nix..fehler beim Kovertieren okay
                    }
                }

                #endregion

                #region Gelade

                // Checks the item of each preset currently marked as loaded.
                if (item.Geladen)
                {
                    refMenuItem.Checked = true;
                }

                #endregion

                vorbelegungLadenToolStripMenuItem.DropDownItems.Add(refMenuItem);
            }
        }

        /// <summary>
        /// Rebuilds the preset menu just before it opens.
        /// </summary>
        private void TsVorbelegungDropDownOpening(object xSender, EventArgs xE)
        {
            LoadVorbelegungsDropDown();
        }

        /// <summary>
        /// Applies the preset chosen in the menu and makes it the only one marked as loaded.
        /// </summary>
        private void VorbelegungsMenuItemClick(object xSender, EventArgs xE)
        {
            var refToolstripMenuItem = xSender as ToolStripMenuItem;

            if (refToolstripMenuItem == null)
            {
                return;
            }

            // Finds the preset by comparing the ID's string form with the item's Tag; the search
            // covers the whole preset list.
            var refVorbelegung = VorbelegungsHelper.VorbelegungsListe.FirstOrDefault(xF =>
                xF.VorbelegungsID.ToString() == refToolstripMenuItem.Tag.ToString());

            if (refVorbelegung == null)
            {
                return;
            }

            // Unlike LadeVorbelegung, values are applied here whether or not the control takes
            // part in presets.
            foreach (var vorbelegungItem in refVorbelegung.Vorbelegung)
            {
                foreach (var comp in components.Components)
                {
                    var refCheckbox = comp as lanveNiaCheckbox;

                    if (refCheckbox != null)
                    {
                        if (refCheckbox.Name == vorbelegungItem.ControlName)
                        {
                            refCheckbox.Checked =
                                bool.Parse(vorbelegungItem.ControlValue);
                        }
                    }
                    else
                    {
                        var refOption = comp as lanveNiaOptionButton;

                        if (refOption != null)
                        {
                            if (refOption.Name == vorbelegungItem.ControlName)
                            {
                                refOption.Checked =
                                    bool.Parse(vorbelegungItem.ControlValue);
                            }
                        }
                        else
                        {
                            var refNumeric = comp as lanveNiaNumericUpDown;

                            if (refNumeric != null)
                            {
                                if (refNumeric.Name == vorbelegungItem.ControlName)
                                {
                                    refNumeric.Value = decimal.Parse(vorbelegungItem.ControlValue);
                                }
                            }
                            else
                            {
                                // Mach nix...
                            }
                        }
                    }
                }
            }

            // Clears the loaded mark on every preset in the list, not only batch presets, then
            // marks the chosen one.
            foreach (var item in VorbelegungsHelper.VorbelegungsListe)
            {
                item.Geladen = false;
            }

            refVorbelegung.Geladen = true;

            NotificationManager.ShowNotification(
                string.Format(TextRessource.VorbelegungWwurdeGeladen, refVorbelegung.VorbelegungsName),
                ubEnumHinweisArt.AllgemeinerHinweis);
        }

        /// <summary>
        /// Collects the current values of all preset-enabled controls into a new batch preset and
        /// hands it to the settings dialog.
        /// </summary>
        private void VorbelegungSpeichernToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Marked as a batch preset so the loading code and the drop-down in this form find it.
            var refVorbelegung = new ubVorbelegungen {IstSammelArbgang = true};

            // Only controls created with the components container are reached here, the same set
            // the loading code uses.
            foreach (var comp in components.Components)
            {
                var refCheckbox = comp as lanveNiaCheckbox;

                if (refCheckbox != null)
                {
                    if (refCheckbox.VorbelegungAktiv)
                    {
                        // Boolean values are stored as text with their type name, in the form the
                        // loading code reads back with bool.Parse.
                        var tempVorbelegung = new ubVorbelegung
                        {
                            ControlName = refCheckbox.Name,
                            ControlText = refCheckbox.Text,
                            ControlType = typeof(bool).ToString(),
                            ControlValue = refCheckbox.Checked.ToString()
                        };

                        refVorbelegung.Vorbelegung.Add(tempVorbelegung);
                    }
                }
                else
                {
                    var refOption = comp as lanveNiaOptionButton;

                    if (refOption != null)
                    {
                        if (refOption.VorbelegungAktiv)
                        {
                            var tempVorbelegung = new ubVorbelegung
                            {
                                ControlName = refOption.Name,
                                ControlText = refOption.Text,
                                ControlType = typeof(bool).ToString(),
                                ControlValue = refOption.Checked.ToString()
                            };

                            refVorbelegung.Vorbelegung.Add(tempVorbelegung);
                        }
                    }
                }

                // Numeric values are stored as invariant-culture text with type string.
                if ((comp is lanveNiaNumericUpDown) && (comp as lanveNiaNumericUpDown).VorbelegungAktiv)
                {
                    var tempVorbelegung = new ubVorbelegung
                    {
                        ControlName = (comp as lanveNiaNumericUpDown).Name,
                        ControlText = (comp as lanveNiaNumericUpDown).Text,
                        ControlType = typeof(string).ToString(),
                        ControlValue = (comp as lanveNiaNumericUpDown).Value
                            .ToString(CultureInfo.InvariantCulture)
                    };

                    refVorbelegung.Vorbelegung.Add(tempVorbelegung);
                }
            }

            // The preset is passed to the settings dialog, shown modally and owned by the main
            // form.
            Form dlg = new lanveNiaVorbelegungsSettings(refVorbelegung);
            dlg.Owner = SchedMainManager.HandleForm;
            dlg.ShowDialog();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components container, and with it the checkboxes and option buttons created
        /// inside it, before the base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar on top, then a horizontal split with the cost centre and
        /// operation grids above and the shift settings below; the checkboxes and option buttons
        /// are created with the components container so the preset code can find them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(lanveNiaSammelArbgang));
            toolStrip1 = new ToolStrip();
            tsOK = new ToolStripButton();
            tsVorbelegung = new ToolStripDropDownButton();
            vorbelegungLadenToolStripMenuItem = new ToolStripMenuItem();
            vorbelegungSpeichernToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            automatikVorbelegungToolStripMenuItem = new ToolStripMenuItem();
            tsPlausibilitätscheck = new ToolStripButton();
            tabControl2 = new lanveNiaMetroBaseTabControl();
            tabPage2 = new lanveNiaMetroBaseTabPage();
            groupBoxArbgangOptionen = new GroupBox();
            chkFreigabe = new lanveNiaCheckbox(components);
            chkFixieren = new lanveNiaCheckbox(components);
            groupBoxAbstaende = new GroupBox();
            optAbstaendeAnschliessen = new lanveNiaOptionButton(components);
            optAbstaendeBeibehalten = new lanveNiaOptionButton(components);
            chkStrukturLueckenFuellen = new lanveNiaCheckbox(components);
            grpSchiebenZusammenhaengendeBetriebsauftraege = new GroupBox();
            SchiebeVarianteStrukturUeberGeordnetenBA = new lanveNiaOptionButton(components);
            SchiebeVarianteStrukturUnterGeordnetenBA = new lanveNiaOptionButton(components);
            SchiebeVarianteStrukturAlleAnderenBA = new lanveNiaOptionButton(components);
            SchiebeVarianteStrukturNurDiesenBA = new lanveNiaOptionButton(components);
            grpSchiebeOptionen = new GroupBox();
            rbPassivMitschieben = new lanveNiaOptionButton(components);
            rbBeiLinksNachf = new lanveNiaOptionButton(components);
            rbNurVorherige = new lanveNiaOptionButton(components);
            rbNurNachfolgende = new lanveNiaOptionButton(components);
            rbAlleAnderenArbeitsgaenge = new lanveNiaOptionButton(components);
            rbNurDiesenArbeitsgang = new lanveNiaOptionButton(components);
            tabPage1 = new lanveNiaMetroBaseTabPage();
            lanveNiaSplitContainerSammelArbgangGrids = new lanveNiaSplitContainer();
            lanveNiaBrowseGridSammelKostenstellen = new lanveNiaBrowseGrid();
            lanveNiaBrowseGridSammelArbeitsgaenge = new lanveNiaBrowseGrid();
            tabControl1 = new lanveNiaMetroBaseTabControl();
            lanveNiaSplitContainerSammelArbgang = new lanveNiaSplitContainer();
            tsPermanenterApsLauf = new ToolStripButton();
            toolStrip1.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBoxArbgangOptionen.SuspendLayout();
            groupBoxAbstaende.SuspendLayout();
            grpSchiebenZusammenhaengendeBetriebsauftraege.SuspendLayout();
            grpSchiebeOptionen.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize) lanveNiaSplitContainerSammelArbgangGrids).BeginInit();
            lanveNiaSplitContainerSammelArbgangGrids.Panel1.SuspendLayout();
            lanveNiaSplitContainerSammelArbgangGrids.Panel2.SuspendLayout();
            lanveNiaSplitContainerSammelArbgangGrids.SuspendLayout();
            tabControl1.SuspendLayout();
            ((ISupportInitialize) lanveNiaSplitContainerSammelArbgang).BeginInit();
            lanveNiaSplitContainerSammelArbgang.Panel1.SuspendLayout();
            lanveNiaSplitContainerSammelArbgang.Panel2.SuspendLayout();
            lanveNiaSplitContainerSammelArbgang.SuspendLayout();
            SuspendLayout();

            // toolStrip1
            toolStrip1.BackColor = Color.White;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                tsOK,
                tsVorbelegung,
                tsPlausibilitätscheck,
                tsPermanenterApsLauf
            });
            toolStrip1.Location = new Point(20, 60);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(858, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";

            // tsOK
            tsOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsOK.Image = (Image) resources.GetObject("tsOK.Image");
            tsOK.ImageTransparentColor = Color.Magenta;
            tsOK.Name = "tsOK";
            tsOK.Size = new Size(23, 22);
            tsOK.Text = "toolStripButton1";
            tsOK.Click += TsOkClick;

            // tsVorbelegung
            tsVorbelegung.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsVorbelegung.DropDownItems.AddRange(new ToolStripItem[]
            {
                vorbelegungLadenToolStripMenuItem,
                vorbelegungSpeichernToolStripMenuItem,
                toolStripSeparator1,
                automatikVorbelegungToolStripMenuItem
            });
            tsVorbelegung.Image = (Image) resources.GetObject("tsVorbelegung.Image");
            tsVorbelegung.ImageTransparentColor = Color.Magenta;
            tsVorbelegung.Name = "tsVorbelegung";
            tsVorbelegung.Size = new Size(29, 22);
            tsVorbelegung.Text = "Vorbelegung Schiebeoptionen";
            tsVorbelegung.DropDownOpening += TsVorbelegungDropDownOpening;

            // vorbelegungLadenToolStripMenuItem
            vorbelegungLadenToolStripMenuItem.Name = "vorbelegungLadenToolStripMenuItem";
            vorbelegungLadenToolStripMenuItem.Size = new Size(202, 22);
            vorbelegungLadenToolStripMenuItem.Text = "Vorbelegung laden";

            // vorbelegungSpeichernToolStripMenuItem
            vorbelegungSpeichernToolStripMenuItem.Name = "vorbelegungSpeichernToolStripMenuItem";
            vorbelegungSpeichernToolStripMenuItem.Size = new Size(202, 22);
            vorbelegungSpeichernToolStripMenuItem.Text = "Vorbelegung speichern";
            vorbelegungSpeichernToolStripMenuItem.Click += VorbelegungSpeichernToolStripMenuItemClick;

            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(199, 6);

            // automatikVorbelegungToolStripMenuItem
            automatikVorbelegungToolStripMenuItem.CheckOnClick = true;
            automatikVorbelegungToolStripMenuItem.Name = "automatikVorbelegungToolStripMenuItem";
            automatikVorbelegungToolStripMenuItem.Size = new Size(202, 22);
            automatikVorbelegungToolStripMenuItem.Text = "Automatik-Vorbelegung";
            automatikVorbelegungToolStripMenuItem.CheckedChanged +=
                automatikVorbelegungToolStripMenuItem_CheckedChanged;

            // tsPlausibilitätscheck
            tsPlausibilitätscheck.Image = (Image) resources.GetObject("tsPlausibilitätscheck.Image");
            tsPlausibilitätscheck.ImageTransparentColor = Color.Magenta;
            tsPlausibilitätscheck.Name = "tsPlausibilitätscheck";
            tsPlausibilitätscheck.Size = new Size(124, 22);
            tsPlausibilitätscheck.Text = "Plausibilitätscheck";
            tsPlausibilitätscheck.Click += TsPlausibilitätscheckClick;

            // tabControl2
            tabControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl2.Controls.Add(tabPage2);
            tabControl2.Location = new Point(5, 3);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new Size(839, 277);
            tabControl2.TabIndex = 2;
            tabControl2.UseSelectable = true;

            // tabPage2
            tabPage2.Controls.Add(groupBoxArbgangOptionen);
            tabPage2.Controls.Add(groupBoxAbstaende);
            tabPage2.Controls.Add(chkStrukturLueckenFuellen);
            tabPage2.Controls.Add(grpSchiebenZusammenhaengendeBetriebsauftraege);
            tabPage2.Controls.Add(grpSchiebeOptionen);
            tabPage2.HorizontalScrollbarBarColor = true;
            tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            tabPage2.HorizontalScrollbarSize = 10;
            tabPage2.Location = new Point(4, 38);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(831, 235);
            tabPage2.TabIndex = 0;
            tabPage2.Text = "Einstellungen";
            tabPage2.UseVisualStyleBackColor = true;
            tabPage2.VerticalScrollbarBarColor = true;
            tabPage2.VerticalScrollbarHighlightOnWheel = false;
            tabPage2.VerticalScrollbarSize = 10;

            // groupBoxArbgangOptionen
            groupBoxArbgangOptionen.Controls.Add(chkFreigabe);
            groupBoxArbgangOptionen.Controls.Add(chkFixieren);
            groupBoxArbgangOptionen.Location = new Point(6, 189);
            groupBoxArbgangOptionen.Name = "groupBoxArbgangOptionen";
            groupBoxArbgangOptionen.Size = new Size(402, 39);
            groupBoxArbgangOptionen.TabIndex = 59;
            groupBoxArbgangOptionen.TabStop = false;
            groupBoxArbgangOptionen.Text = "Arbeitsgangeigenschaften";

            // chkFreigabe
            chkFreigabe.AutoSize = true;
            chkFreigabe.ControlBOProperty = "";
            chkFreigabe.ImeMode = ImeMode.NoControl;
            chkFreigabe.Location = new Point(7, 19);
            chkFreigabe.Name = "chkFreigabe";
            chkFreigabe.Size = new Size(80, 18);
            chkFreigabe.TabIndex = 13;
            chkFreigabe.Text = "Freigeben";
            chkFreigabe.UseVisualStyleBackColor = true;
            chkFreigabe.VorbelegungAktiv = true;

            // chkFixieren
            chkFixieren.AutoSize = true;
            chkFixieren.ControlBOProperty = "";
            chkFixieren.ImeMode = ImeMode.NoControl;
            chkFixieren.Location = new Point(93, 19);
            chkFixieren.Name = "chkFixieren";
            chkFixieren.Size = new Size(67, 18);
            chkFixieren.TabIndex = 12;
            chkFixieren.Text = "Fixieren";
            chkFixieren.UseVisualStyleBackColor = true;
            chkFixieren.VorbelegungAktiv = true;

            // groupBoxAbstaende
            groupBoxAbstaende.Controls.Add(optAbstaendeAnschliessen);
            groupBoxAbstaende.Controls.Add(optAbstaendeBeibehalten);
            groupBoxAbstaende.Location = new Point(6, 143);
            groupBoxAbstaende.Name = "groupBoxAbstaende";
            groupBoxAbstaende.Size = new Size(402, 43);
            groupBoxAbstaende.TabIndex = 58;
            groupBoxAbstaende.TabStop = false;
            groupBoxAbstaende.Text = "Abstände zwischen den Arbeitsgängen";

            // optAbstaendeAnschliessen
            optAbstaendeAnschliessen.AutoSize = true;
            optAbstaendeAnschliessen.Checked = true;
            optAbstaendeAnschliessen.ControlBOProperty = null;
            optAbstaendeAnschliessen.ImeMode = ImeMode.NoControl;
            optAbstaendeAnschliessen.Location = new Point(212, 18);
            optAbstaendeAnschliessen.Name = "optAbstaendeAnschliessen";
            optAbstaendeAnschliessen.Size = new Size(166, 18);
            optAbstaendeAnschliessen.TabIndex = 55;
            optAbstaendeAnschliessen.TabStop = true;
            optAbstaendeAnschliessen.Text = "anschließen an Vorgänger";
            optAbstaendeAnschliessen.UseVisualStyleBackColor = true;
            optAbstaendeAnschliessen.VorbelegungAktiv = true;

            // optAbstaendeBeibehalten
            optAbstaendeBeibehalten.AutoSize = true;
            optAbstaendeBeibehalten.Checked = true;
            optAbstaendeBeibehalten.ControlBOProperty = null;
            optAbstaendeBeibehalten.ImeMode = ImeMode.NoControl;
            optAbstaendeBeibehalten.Location = new Point(10, 18);
            optAbstaendeBeibehalten.Name = "optAbstaendeBeibehalten";
            optAbstaendeBeibehalten.Size = new Size(188, 18);
            optAbstaendeBeibehalten.TabIndex = 54;
            optAbstaendeBeibehalten.TabStop = true;
            optAbstaendeBeibehalten.Text = "beibehalten (Mindestabstand)";
            optAbstaendeBeibehalten.UseVisualStyleBackColor = true;
            optAbstaendeBeibehalten.VorbelegungAktiv = true;

            // chkStrukturLueckenFuellen
            chkStrukturLueckenFuellen.AutoSize = true;
            chkStrukturLueckenFuellen.ControlBOProperty = null;
            chkStrukturLueckenFuellen.ImeMode = ImeMode.NoControl;
            chkStrukturLueckenFuellen.Location = new Point(424, 107);
            chkStrukturLueckenFuellen.Name = "chkStrukturLueckenFuellen";
            chkStrukturLueckenFuellen.Size = new Size(123, 18);
            chkStrukturLueckenFuellen.TabIndex = 57;
            chkStrukturLueckenFuellen.Text = "Lücken erst füllen";
            chkStrukturLueckenFuellen.UseVisualStyleBackColor = true;
            chkStrukturLueckenFuellen.VorbelegungAktiv = true;

            // grpSchiebenZusammenhaengendeBetriebsauftraege
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturUeberGeordnetenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturUnterGeordnetenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturAlleAnderenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturNurDiesenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Location = new Point(414, 6);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Name = "grpSchiebenZusammenhaengendeBetriebsauftraege";
            grpSchiebenZusammenhaengendeBetriebsauftraege.Size = new Size(402, 95);
            grpSchiebenZusammenhaengendeBetriebsauftraege.TabIndex = 56;
            grpSchiebenZusammenhaengendeBetriebsauftraege.TabStop = false;
            grpSchiebenZusammenhaengendeBetriebsauftraege.Text =
                "Schiebevariante für zusammenhängende Betriebsaufträge";

            // SchiebeVarianteStrukturUeberGeordnetenBA
            SchiebeVarianteStrukturUeberGeordnetenBA.AutoSize = true;
            SchiebeVarianteStrukturUeberGeordnetenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturUeberGeordnetenBA.ImeMode = ImeMode.NoControl;
            SchiebeVarianteStrukturUeberGeordnetenBA.Location = new Point(10, 72);
            SchiebeVarianteStrukturUeberGeordnetenBA.Name = "SchiebeVarianteStrukturUeberGeordnetenBA";
            SchiebeVarianteStrukturUeberGeordnetenBA.Size = new Size(251, 18);
            SchiebeVarianteStrukturUeberGeordnetenBA.TabIndex = 3;
            SchiebeVarianteStrukturUeberGeordnetenBA.Text = "nur die übergeordneten Betriebsaufträge";
            SchiebeVarianteStrukturUeberGeordnetenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturUeberGeordnetenBA.VorbelegungAktiv = true;

            // SchiebeVarianteStrukturUnterGeordnetenBA
            SchiebeVarianteStrukturUnterGeordnetenBA.AutoSize = true;
            SchiebeVarianteStrukturUnterGeordnetenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturUnterGeordnetenBA.ImeMode = ImeMode.NoControl;
            SchiebeVarianteStrukturUnterGeordnetenBA.Location = new Point(10, 53);
            SchiebeVarianteStrukturUnterGeordnetenBA.Name = "SchiebeVarianteStrukturUnterGeordnetenBA";
            SchiebeVarianteStrukturUnterGeordnetenBA.Size = new Size(263, 18);
            SchiebeVarianteStrukturUnterGeordnetenBA.TabIndex = 2;
            SchiebeVarianteStrukturUnterGeordnetenBA.Text = "nur die untergeordnenten Betriebsaufträge";
            SchiebeVarianteStrukturUnterGeordnetenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturUnterGeordnetenBA.VorbelegungAktiv = true;

            // SchiebeVarianteStrukturAlleAnderenBA
            SchiebeVarianteStrukturAlleAnderenBA.AutoSize = true;
            SchiebeVarianteStrukturAlleAnderenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturAlleAnderenBA.ImeMode = ImeMode.NoControl;
            SchiebeVarianteStrukturAlleAnderenBA.Location = new Point(10, 34);
            SchiebeVarianteStrukturAlleAnderenBA.Name = "SchiebeVarianteStrukturAlleAnderenBA";
            SchiebeVarianteStrukturAlleAnderenBA.Size = new Size(254, 18);
            SchiebeVarianteStrukturAlleAnderenBA.TabIndex = 1;
            SchiebeVarianteStrukturAlleAnderenBA.Text = "alle anderen Betriebsaufträge mitschieben";
            SchiebeVarianteStrukturAlleAnderenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturAlleAnderenBA.VorbelegungAktiv = true;

            // SchiebeVarianteStrukturNurDiesenBA
            SchiebeVarianteStrukturNurDiesenBA.AutoSize = true;
            SchiebeVarianteStrukturNurDiesenBA.Checked = true;
            SchiebeVarianteStrukturNurDiesenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturNurDiesenBA.ImeMode = ImeMode.NoControl;
            SchiebeVarianteStrukturNurDiesenBA.Location = new Point(10, 16);
            SchiebeVarianteStrukturNurDiesenBA.Name = "SchiebeVarianteStrukturNurDiesenBA";
            SchiebeVarianteStrukturNurDiesenBA.Size = new Size(169, 18);
            SchiebeVarianteStrukturNurDiesenBA.TabIndex = 0;
            SchiebeVarianteStrukturNurDiesenBA.TabStop = true;
            SchiebeVarianteStrukturNurDiesenBA.Text = "nur diesen Betriebsauftrag";
            SchiebeVarianteStrukturNurDiesenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturNurDiesenBA.VorbelegungAktiv = true;

            // grpSchiebeOptionen
            grpSchiebeOptionen.Controls.Add(rbPassivMitschieben);
            grpSchiebeOptionen.Controls.Add(rbBeiLinksNachf);
            grpSchiebeOptionen.Controls.Add(rbNurVorherige);
            grpSchiebeOptionen.Controls.Add(rbNurNachfolgende);
            grpSchiebeOptionen.Controls.Add(rbAlleAnderenArbeitsgaenge);
            grpSchiebeOptionen.Controls.Add(rbNurDiesenArbeitsgang);
            grpSchiebeOptionen.Location = new Point(6, 6);
            grpSchiebeOptionen.Name = "grpSchiebeOptionen";
            grpSchiebeOptionen.Size = new Size(402, 131);
            grpSchiebeOptionen.TabIndex = 55;
            grpSchiebeOptionen.TabStop = false;
            grpSchiebeOptionen.Text = "Schiebeoptionen innerhalb des Arbeitsplans";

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

            // tabPage1
            tabPage1.Controls.Add(lanveNiaSplitContainerSammelArbgangGrids);
            tabPage1.HorizontalScrollbarBarColor = true;
            tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            tabPage1.HorizontalScrollbarSize = 10;
            tabPage1.Location = new Point(4, 38);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(837, 254);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Arbeitsgänge";
            tabPage1.UseVisualStyleBackColor = true;
            tabPage1.VerticalScrollbarBarColor = true;
            tabPage1.VerticalScrollbarHighlightOnWheel = false;
            tabPage1.VerticalScrollbarSize = 10;

            // lanveNiaSplitContainerSammelArbgangGrids
            lanveNiaSplitContainerSammelArbgangGrids.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lanveNiaSplitContainerSammelArbgangGrids.BorderStyle = BorderStyle.FixedSingle;
            lanveNiaSplitContainerSammelArbgangGrids.Location = new Point(2, 6);
            lanveNiaSplitContainerSammelArbgangGrids.Name = "lanveNiaSplitContainerSammelArbgangGrids";
            lanveNiaSplitContainerSammelArbgangGrids.Panel1.Controls.Add(lanveNiaBrowseGridSammelKostenstellen);
            lanveNiaSplitContainerSammelArbgangGrids.Panel2.Controls.Add(lanveNiaBrowseGridSammelArbeitsgaenge);
            lanveNiaSplitContainerSammelArbgangGrids.SaveSplitterDistance = true;
            lanveNiaSplitContainerSammelArbgangGrids.Size = new Size(837, 227);
            lanveNiaSplitContainerSammelArbgangGrids.SplitterDistance = 235;
            lanveNiaSplitContainerSammelArbgangGrids.TabIndex = 2;

            // lanveNiaBrowseGridSammelKostenstellen
            lanveNiaBrowseGridSammelKostenstellen.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lanveNiaBrowseGridSammelKostenstellen.BrowseTableSetting = null;
            lanveNiaBrowseGridSammelKostenstellen.GridPreference = "SammelKostenstellen";
            lanveNiaBrowseGridSammelKostenstellen.HideActRectangle = false;
            lanveNiaBrowseGridSammelKostenstellen.Location = new Point(3, 3);
            lanveNiaBrowseGridSammelKostenstellen.Name = "lanveNiaBrowseGridSammelKostenstellen";
            lanveNiaBrowseGridSammelKostenstellen.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridSammelKostenstellen.RefList = null;
            lanveNiaBrowseGridSammelKostenstellen.Size = new Size(227, 217);
            lanveNiaBrowseGridSammelKostenstellen.TabIndex = 1;

            // lanveNiaBrowseGridSammelArbeitsgaenge
            lanveNiaBrowseGridSammelArbeitsgaenge.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lanveNiaBrowseGridSammelArbeitsgaenge.BrowseTableSetting = null;
            lanveNiaBrowseGridSammelArbeitsgaenge.GridPreference = "SammelArbeitsgaenge";
            lanveNiaBrowseGridSammelArbeitsgaenge.HideActRectangle = false;
            lanveNiaBrowseGridSammelArbeitsgaenge.Location = new Point(3, 3);
            lanveNiaBrowseGridSammelArbeitsgaenge.Name = "lanveNiaBrowseGridSammelArbeitsgaenge";
            lanveNiaBrowseGridSammelArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridSammelArbeitsgaenge.RefList = null;
            lanveNiaBrowseGridSammelArbeitsgaenge.Size = new Size(585, 222);
            lanveNiaBrowseGridSammelArbeitsgaenge.TabIndex = 0;

            // tabControl1
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Location = new Point(3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(845, 296);
            tabControl1.TabIndex = 1;
            tabControl1.UseSelectable = true;

            // lanveNiaSplitContainerSammelArbgang
            lanveNiaSplitContainerSammelArbgang.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lanveNiaSplitContainerSammelArbgang.BorderStyle = BorderStyle.FixedSingle;
            lanveNiaSplitContainerSammelArbgang.Location = new Point(20, 90);
            lanveNiaSplitContainerSammelArbgang.Name = "lanveNiaSplitContainerSammelArbgang";
            lanveNiaSplitContainerSammelArbgang.Orientation = Orientation.Horizontal;
            lanveNiaSplitContainerSammelArbgang.Panel1.Controls.Add(tabControl1);
            lanveNiaSplitContainerSammelArbgang.Panel2.Controls.Add(tabControl2);
            lanveNiaSplitContainerSammelArbgang.SaveSplitterDistance = true;
            lanveNiaSplitContainerSammelArbgang.Size = new Size(858, 577);
            lanveNiaSplitContainerSammelArbgang.SplitterDistance = 288;
            lanveNiaSplitContainerSammelArbgang.TabIndex = 3;

            // tsPermanenterApsLauf
            tsPermanenterApsLauf.CheckOnClick = true;
            tsPermanenterApsLauf.Image = (Image) resources.GetObject("tsPermanenterApsLauf.Image");
            tsPermanenterApsLauf.ImageTransparentColor = Color.Magenta;
            tsPermanenterApsLauf.Name = "tsPermanenterApsLauf";
            tsPermanenterApsLauf.Size = new Size(134, 22);
            tsPermanenterApsLauf.Text = "Permanter APS-Lauf";
            tsPermanenterApsLauf.CheckedChanged += tsPermanenterApsLauf_CheckedChanged;

            // lanveNiaSammelArbgang
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(898, 670);
            Controls.Add(lanveNiaSplitContainerSammelArbgang);
            Controls.Add(toolStrip1);
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "lanveNiaSammelArbgang";
            Text = "Sammel-Arbeitsgänge";
            FormClosing += LeitstandSammelArbgangFormClosing;
            Shown += LeitstandSammelArbgangShown;
            KeyDown += LeitstandSammelArbgangKeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            groupBoxArbgangOptionen.ResumeLayout(false);
            groupBoxArbgangOptionen.PerformLayout();
            groupBoxAbstaende.ResumeLayout(false);
            groupBoxAbstaende.PerformLayout();
            grpSchiebenZusammenhaengendeBetriebsauftraege.ResumeLayout(false);
            grpSchiebenZusammenhaengendeBetriebsauftraege.PerformLayout();
            grpSchiebeOptionen.ResumeLayout(false);
            grpSchiebeOptionen.PerformLayout();
            tabPage1.ResumeLayout(false);
            lanveNiaSplitContainerSammelArbgangGrids.Panel1.ResumeLayout(false);
            lanveNiaSplitContainerSammelArbgangGrids.Panel2.ResumeLayout(false);
            ((ISupportInitialize) lanveNiaSplitContainerSammelArbgangGrids).EndInit();
            lanveNiaSplitContainerSammelArbgangGrids.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            lanveNiaSplitContainerSammelArbgang.Panel1.ResumeLayout(false);
            lanveNiaSplitContainerSammelArbgang.Panel2.ResumeLayout(false);
            ((ISupportInitialize) lanveNiaSplitContainerSammelArbgang).EndInit();
            lanveNiaSplitContainerSammelArbgang.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
