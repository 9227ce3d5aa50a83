/*
 * Drives a modal conflict dialog for one operation (Arbeitsgang). The constructor stores the
 * inputs and snapshots the operations on the same cost center. The Shown handler builds the
 * conflict Gantt chart, wires its events to this form and to a SchedKonfliktManagerGanttManager,
 * and loads bars and the grid. The previous/next buttons, bar drags and the cost-center toggle all
 * reload the grid through LoadArbeitsgangGrid. OK or Enter calls ok(), which writes the concurrent
 * operations back and closes with DialogResult.OK; handlers that use _SchedKonfliktManager need
 * Shown to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Konfliktmanager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.ApsKonfliktmanagerControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaAdvancedPlanningSystemKonfliktmanager : lanveNiaMetroForm
    {
        #region Private Felder

        /// <summary>
        /// The operation whose conflict is being resolved; every handler acts on this instance and
        /// writes start, end and cost center onto it directly.
        /// </summary>
        private readonly ubBoArbeitsgang _Arbeitsgang;
        /// <summary>
        /// Snapshot taken once in the constructor and handed to UpdateConcurrentArbeitsgaenge on
        /// OK; it is not rebuilt when a drag moves the operation to another cost center.
        /// </summary>
        private readonly List<ubBoArbeitsgang> _ArbeitsgangListe;
        private readonly ubDbiScheduleGanttApsKonfliktmanager _GanttgrafikManager;
        private readonly ubEnumSchiebeArt _SchiebeArt;
        private readonly ubBoSchiebeVarianteStruktur _StrukturVorgaengerNachfolger;
        /// <summary>
        /// Passed to LoadBalken to choose which related bars are loaded.
        /// </summary>
        private readonly ubEnumVorgaengerNachfolger _VorgaengerNachfolger;
        /// <summary>
        /// Created lazily on the first navigator toggle and then only shown or hidden.
        /// </summary>
        private lanveNiaNavigator _Navigator;
        /// <summary>
        /// Null until the Shown handler runs.
        /// </summary>
        private SchedKonfliktManagerGanttManager _SchedKonfliktManager;

        #endregion Private Felder

        #region Public Konstruktoren

        public lanveNiaAdvancedPlanningSystemKonfliktmanager(ubBoArbeitsgang xArbeitsgang, ubEnumSchiebeArt xSchiebeArt, ubEnumVorgaengerNachfolger xVorgaengerNachfolger, ubBoSchiebeVarianteStruktur xStrukturVorgaengerNachfolger)
        {
            // Must run before the assignments below, because setting tsNavigator.Checked raises
            // CheckedChanged, whose handler already needs _Arbeitsgang.
            InitializeComponent();

            this._Arbeitsgang = xArbeitsgang;
            this._SchiebeArt = xSchiebeArt;
            this._VorgaengerNachfolger = xVorgaengerNachfolger;
            this._StrukturVorgaengerNachfolger = xStrukturVorgaengerNachfolger;
            // Setting Checked in code does not raise Click, so TsShowAllKoststClick and its
            // LoadData do not run here.
            this.tsShowAllKostst.Checked = SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerSettings.ZeigeAlleKostenstellen;

            // Liste der Arbeitsgänge mit identischer Kostenstelle holen
            this._GanttgrafikManager = new ubDbiScheduleGanttApsKonfliktmanager();
            // Keeps operations whose cost center ID matches the given operation's; the state
            // condition tests the given operation itself, not each list entry.
            this._ArbeitsgangListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == xArbeitsgang.KoststItem.KoststID
                                                                                                && xArbeitsgang.Zustand != ubEnumArbgangZustand.Stoerung);
            // Gantt-Grafik im Hauptfenster aktualisieren
            SchedGanttManager.ManageScheduleGantt.Refresh();

            // Navigator anzeigen
            this.tsNavigator.Checked = SettingsHelper.ExtSetting.KonfliktmanagerShowNavigator;
        }

        #endregion Public Konstruktoren

        #region Public Ereignisse

        /// <summary>
        /// Re-raised from the checkbox with the checkbox as sender and the original event args.
        /// </summary>
        public event EventHandler ContinueWithoutKonfliktmanagerChanged;

        #endregion Public Ereignisse

        #region Private Methoden

        private void ChkContinueWithoutKonfliktmanagerCheckedChanged(object xSender, EventArgs xE)
        {
            this.ContinueWithoutKonfliktmanagerChanged?.Invoke(xSender, xE);
        }

        private void CmdNextTerminClick(object xSender, EventArgs xE)
        {
            this.txtStatus.Text = string.Empty;
            // The manager moves the operation to another date; a failure comes back through
            // TerminError and lands in txtStatus, which is cleared first so no old message
            // remains.
            this._SchedKonfliktManager.SetNextTermin(this._Arbeitsgang);

            // The grid is rebuilt because the operation's StartTermin changed, which can change
            // its row position.
            this.LoadArbeitsgangGrid(this._Arbeitsgang);
            ((Control)SchedGanttManager.ManageScheduleGantt).Refresh();
        }

        private void CmdOkClick(object xSender, EventArgs xE)
        {
            this.ok();
        }

        private void CmdPrevTerminClick(object xSender, EventArgs xE)
        {
            this.txtStatus.Text = string.Empty;
            this._SchedKonfliktManager.SetPrevTermin(this._Arbeitsgang);

            this.LoadArbeitsgangGrid(this._Arbeitsgang);
            ((Control)SchedGanttManager.ManageScheduleGantt).Refresh();
        }

        /// <summary>
        /// Handles a bar dragged in the conflict chart: it applies the new cost center and times,
        /// reschedules forward, then reloads the grid.
        /// </summary>
        private void KonflitManagerGanttGrafikAfterTimeBarMoved(object xSender, EventArgs xE)
        {
            var xEventArgs = xE as AfterTimebarItemMovedEventArgs;

            if (xEventArgs == null)
            {
                return;
            }

            var xDbiRessourceTo = xEventArgs.xRessourceItemTo;
            if (xEventArgs.RessourcetemFrom != null && xDbiRessourceTo != null)
            {
                // Reference comparison; the cost center is changed only when the bar was dropped
                // on a different resource row.
                if ((object)xEventArgs.RessourcetemFrom != (object)xDbiRessourceTo)
                {
                    if (xDbiRessourceTo is ubDbiKostst xDbiKoststTo)
                    {
                        // Looks up the cost center by ID; if none matches, KoststItem becomes
                        // null.
                        var xKoststNew = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xDbiKoststTo.ItemKostst.KoststID);
                        this._Arbeitsgang.KoststItem = xKoststNew;
                    }
                }
            }

            // Neue Planzeiten uebernehmen
            this._Arbeitsgang.StartTermin = xEventArgs.Start;
            // Times are taken from the drag even when the resource did not change.
            this._Arbeitsgang.EndeTermin = xEventArgs.End;

            // Terminierung anstossen
            new TerminierungsManagerLeitstand(this._Arbeitsgang)
            {
                // Forward scheduling with Anschluss off, started from the moved operation.
                TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                AnschlussVariante = { Anschluss = false }
            }.StartTerminierung(false, false);

            // The grid is filtered by the operation's cost center, so after a move to another one
            // it shows that cost center's operations.
            this.LoadArbeitsgangGrid(this._Arbeitsgang);
        }

        private void LeitstandAdvancedPlanningSystemKonfliktmanagerShown(object xSender, EventArgs xE)
        {
            // Loads throughput bars for the first operation whose object is selected in the main
            // Gantt, or for null when none is selected.
            SchedDurchlaufManager.LoadBalken(
                DataStoreManager.ArbeitsgangList.FirstOrDefault(xF =>
                    SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));

            this.txtBetriebsauftrag.Text = this._Arbeitsgang.BetaufItem.Betaufnr.ToString();
            this.txtArtikel.Text = this._Arbeitsgang.BetaufItem.ArtikelItem.ToString();
            // For example Arbposnr 10, ArbgangNr 20 and ArbBezeich1 "Drehen" give "10 / 20
            // Drehen".
            this.txtArbeitsgang.Text = $"{this._Arbeitsgang.Arbposnr} / {this._Arbeitsgang.ArbgangNr} {this._Arbeitsgang.ArbBezeich1}";

            // The chart is created for Panel1 and added to it further down, after all handlers are
            // attached.
            var xGanttgrafik = this._GanttgrafikManager.GetScheduleGanttApsKonfliktmanager(
                this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1);

            // From here on every handler that uses _SchedKonfliktManager can run safely.
            this._SchedKonfliktManager = new SchedKonfliktManagerGanttManager(xGanttgrafik, this);
            this._SchedKonfliktManager.TerminError += this.SchedKonfliktManagerTerminError;

            xGanttgrafik.OnTimebarShowTooltip += this._SchedKonfliktManager.DbiScheduleApsKonfliktmanagerBeforeToolTips;
            xGanttgrafik.OnTimebarItemMouseOut += this._SchedKonfliktManager.DbiScheduleApsKonfliktmanagerTimeBarMouseLeave;
            xGanttgrafik.AfterTimerbarItemMoved += this.KonflitManagerGanttGrafikAfterTimeBarMoved;
            xGanttgrafik.TimebarClicked += this._SchedKonfliktManager.KonflitManagerGanttGrafik_TimeBarClick;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1.Controls.Add(xGanttgrafik);

            this.LoadData();
        }

        private void LoadArbeitsgangGrid(ubBoArbeitsgang xArbeitsgang)
        {
            // Same cost center as the given operation, operations in Stoerung state left out,
            // ordered by start so that rows follow the timeline.
            var xListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == xArbeitsgang.KoststItem.KoststID
                                                                             && xF.Zustand != ubEnumArbgangZustand.Stoerung)
                                                          .OrderBy(xF => xF.StartTermin).ToList();
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.RefList = xListe;

            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.RefDataGridView.ClearSelection();
            // If the operation has the third earliest start, row 2 is selected; if it is not in
            // the list (for example in Stoerung state), no row is selected.
            var xRowIndex = xListe.IndexOf(xArbeitsgang);
            if (xRowIndex >= 0)
            {
                this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.RefDataGridView.Rows[xRowIndex].Cells[0].Selected = true;
                this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.RefDataGridView.CurrentCell = this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.RefDataGridView.Rows[xRowIndex].Cells[0];
            }

            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.Refresh();
        }

        private void LoadData()
        {
            // The full DateTime range is passed, so the loaded bars are not limited to a time
            // window.
            var xMin = DateTime.MinValue;
            var xMax = DateTime.MaxValue;

            this._SchedKonfliktManager.LoadBalken(this._Arbeitsgang, this._VorgaengerNachfolger, xMin, xMax);
            this.LoadArbeitsgangGrid(this._Arbeitsgang);
        }

        /// <summary>
        /// Shared by the OK button and the Enter key.
        /// </summary>
        private void ok()
        {
            this._SchedKonfliktManager.UpdateConcurrentArbeitsgaenge(this._Arbeitsgang, this._ArbeitsgangListe);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SchedKonfliktManagerTerminError(object xSender, EventArgs xE)
        {
            // Events carrying other EventArgs types are ignored, leaving the status unchanged.
            if (!(xE is SchedKonfliktManagerGanttManager.TerminErrorEventArgs xEventArgs))
            {
                return;
            }

            this.txtStatus.Text = xEventArgs.Status;
        }

        private void TsShowAllKoststClick(object xSender, EventArgs xE)
        {
            // The choice is saved to the settings at once and the bars are reloaded for it.
            SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerSettings.ZeigeAlleKostenstellen = this.tsShowAllKostst.Checked;
            this.LoadData();
        }

        private void TsStrukturviewCheckedChanged(object xSender, EventArgs xE)
        {
            if (this._Navigator == null)
            {
                // Built with a new empty ubBoSchiebeVarianteStruktur, not the one passed to this
                // form, and owned by the main form.
                this._Navigator = new lanveNiaNavigator(this._Arbeitsgang, this._SchiebeArt,
                    new ubBoSchiebeVarianteStruktur(), this)
                {
                    Owner = SchedMainManager.HandleForm
                };
            }

            this._Navigator.Visible = this.tsNavigator.Checked;
            SettingsHelper.ExtSetting.KonfliktmanagerShowNavigator = this.tsNavigator.Checked;
            // Returns focus to this dialog after the navigator is shown or hidden.
            this.Focus();
        }

        //////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Zoomen In.
        /// </summary>
        private void TsZoomInClick(object xSender, EventArgs xE)
        {
            // A positive ZoomingSchrittweite zooms in; with a step of 10 this passes +10.
            this._SchedKonfliktManager.SetTimeDistance(SettingsHelper.ExtSetting.ZoomingSchrittweite);
        }

        //////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Zoomen Out.
        /// </summary>
        private void TsZoomOutClick(object xSender, EventArgs xE)
        {
            // The same step negated; a step of 10 passes -10.
            this._SchedKonfliktManager.SetTimeDistance(SettingsHelper.ExtSetting.ZoomingSchrittweite * -1);
        }

        private void LanveNiaAdvancedPlanningSystemKonfliktmanagerKeyDown(object xSender, KeyEventArgs xE)
        {
            // Keys other than Return pass through untouched.
            if (xE.KeyCode != Keys.Return)
            {
                return;
            }

            this.ok();
            // Marked handled so the Return key is not processed further.
            xE.Handled = true;
        }

        #endregion Private Methoden
    }
}
