using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using MetroFramework;

using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using static BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubTerminRueckstand;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    #region Using Directives

    using Settings = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
    using ubEnumerations = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

    #endregion

    /// <summary>
    /// The grids on this form bind to lists built in this class, and the designer section at the
    /// end wires Load, Shown, FormClosing and most toolbar handlers.
    /// </summary>
    public class lanveNiaTerminUebersicht : lanveNiaMetroForm
    {
        #region Fields

        /// <summary>
        /// Liste aller Kundenkommissionen mit Verzug.
        /// </summary>
        private List<TermRueckstand> _BaKommList;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="lanveNiaTerminUebersicht"/> class.
        /// </summary>
        public lanveNiaTerminUebersicht()
        {
            // Must run first: it creates every control used below and wires the designer handlers,
            // including TextChanged of txtToleranzUeberfaellige and CheckedChanged of
            // tsZeigeAlleAHBestellungen.
            InitializeComponent();
            
            // TsZeigeAlleAhBestellungenCheckedChanged is already wired, so a change here raises
            // it, and it only writes the same value back to the setting.
            tsZeigeAlleAHBestellungen.Checked =
                Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeAlleAHArbeitsgaenge;

            // The setting is a nullable bool; null leaves the button in its designer state, which
            // is unchecked.
            if (Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurBAMitOffenenArbeitsgaengen != null)
            {
                // Set before the handlers are attached a few lines below, so restoring the saved
                // state neither writes the setting back nor rebuilds the list.
                tsNurOffeneBAs.Checked =
                    (bool)
                    Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                        .AnzeigeNurBAMitOffenenArbeitsgaengen;
            }

            tsNurHauptBa.Checked =
                Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurHauptBetriebsauftraege;

            tsNurEchteLiefertermine.Checked =
                Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurRealeLiefertermin;

            // Attached here rather than in the designer, after the buttons have their saved state;
            // each of these handlers stores its setting and re-partitions or rebuilds the list.
            tsNurOffeneBAs.CheckedChanged += this.tsNurOffeneBAs_CheckedChanged;

            this.tsNurHauptBa.CheckedChanged += this.TsNurHauptBa_CheckedChanged;

            this.tsNurEchteLiefertermine.CheckedChanged += this.TsNurEchteLiefertermine_CheckedChanged;

            // TextChanged is already wired, so a changed text runs
            // txtToleranzUeberfaellige_TextChanged, which parses and stores the value and builds
            // the list during construction; the Load handler builds it again afterwards.
            this.txtToleranzUeberfaellige.Text = BRIRITOR.Majesty.Leitstand
                .BusinessLayer.Settings.SettingsHelper.IntSetting
                .TerminuebersichtIntSetting
                .ToleranztageUeberfaellige.ToString();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Aktualisiert die Kundenkommissions-Liste.
        /// </summary>
        public void DoRefresh()
        {
            // Both handlers are detached so that rebinding the grids does not run the detail
            // refresh through the events; it runs once explicitly after FirstRow below.
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged -=
                this.refDataGridView_SelectionChanged;
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged -=
                this.RefDataGridViewArbgangSelectionChanged;

            // Order matters: CreateTerminListe recomputes _BaKommList and the counter texts from
            // current store data and settings, and ReloadList then filters that list into the top
            // grid.
            this.CreateTerminListe();
            this.ReloadList();
            this.lanveNiaBrowseGridBetauf.FirstRow();
            // Called directly because the handler is detached; it fills the three detail grids for
            // the first row and reattaches the operation-grid handler itself.
            this.RefDataGridViewSelectionChanged();

            // Only the top-grid handler is restored here; the operation-grid handler is reattached
            // inside BetaufGridSelectionChanged, and only once a row resolves to an order.
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged +=
                this.refDataGridView_SelectionChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose; components stays null unless the designer added
            // non-control components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Wird aufgerufen, wenn ein Betaufitrag ausgewählt wurde.
        /// </summary>
        private void BetaufGridSelectionChanged()
        {
            ubBoBetauf betaufItem;

            // Nothing to do without a current cell, for example when the top list is empty after
            // all category toggles were cleared.
            if (lanveNiaBrowseGridBetauf.RefDataGridView.CurrentCell == null
                || lanveNiaBrowseGridBetauf.RefDataGridView.Rows.Count
                < lanveNiaBrowseGridBetauf.RefDataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            // If the bound item is not a TermRueckstand, the as-cast yields null and reading
            // Betauf throws; an invalid row index throws as well. Both are caught and treated as
            // no selection.
            try
            {
                betaufItem =
                    (lanveNiaBrowseGridBetauf.RefDataGridView.Rows[
                         lanveNiaBrowseGridBetauf.RefDataGridView.CurrentCell.RowIndex].DataBoundItem
                     as TermRueckstand).Betauf;
            }
            catch (Exception)
            {
                betaufItem = null;
            }

            if (betaufItem == null)
            {
                return;
            }

            // Operations come from the global DataStoreManager.ArbeitsgangList, matched by
            // Betaufnr and sorted by Arbposnr, and not from betaufItem.ArbgangListe, which the
            // all-orders branch below uses.
            lanveNiaBrowseArbgang.RefList =
                DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == betaufItem.Betaufnr)
                    .OrderBy(xF => xF.Arbposnr)
                    .ToList();
            // Removing before adding keeps exactly one subscription however often this method
            // runs, including after DoRefresh or a toggle handler has detached it.
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged -=
                this.RefDataGridViewArbgangSelectionChanged;
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged +=
                this.RefDataGridViewArbgangSelectionChanged;
            // The selection is cleared and reset to the first row, then the operation handler is
            // invoked directly so the purchase order grid matches that row.
            lanveNiaBrowseArbgang.RefDataGridView.ClearSelection();
            lanveNiaBrowseArbgang.FirstRow();
            this.DataGridViewArbgangSelectionChanged();

            // Commissions are sorted by the delivery date of their order, so entries with
            // DateTime.MinValue come first.
            lanveNiaBrowseGridKommissionen.RefList = betaufItem.BetaufKommListe
                .OrderBy(xF => xF.Auftrag.LieferDatum).ToList();

            // In per-operation mode, DataGridViewArbgangSelectionChanged above has already filled
            // the purchase order grid. In all-orders mode that method returned early, and the
            // lines below fill it.
            if (!tsZeigeAlleAHBestellungen.Checked)
            {
                return;
            }

            // Collects the purchase order items of every operation of the order into one list
            // sorted by delivery date; an item listed under several operations appears several
            // times.
            List<ubBoBestpo> betaufList = new List<ubBoBestpo>();
            foreach (ubBoArbeitsgang arbgang in betaufItem.ArbgangListe)
            {
                betaufList.AddRange(arbgang.Bestpolist);
            }

            lanveNiaBrowseGridBestellungen.RefList =
                betaufList.OrderBy(xF => xF.LieferDatum).ToList();
            lanveNiaBrowseGridBestellungen.FirstRow();
        }

        /// <summary>
        /// Erstellt die anzuzeigende Termin-Liste
        /// </summary>
        private void CreateTerminListe()
        {
            // Each call replaces the previous list, so entries never accumulate across rebuilds.
            this._BaKommList = new List<TermRueckstand>();

            // Orders with BAStatusNummer 90 are never considered. For every other order the checks
            // below run in sequence, any of them can skip it, and the order yields at most one
            // entry.
            foreach (ubBoBetauf ba in DataStoreManager.BetaufList.FindAll(xF => xF.BAStatusNummer != 90))
            {
                
                // Betauf-Filterung(nur offene Betaufs)
                if (Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurBAMitOffenenArbeitsgaengen != null
                    && (Settings.SettingsHelper.IntSetting
                            .TerminuebersichtIntSetting
                            .AnzeigeNurBAMitOffenenArbeitsgaengen.Value))
                {
                    // Applies only when the nullable setting is true: orders whose operations are
                    // all FertigenBeendet, or that have no operations at all, are skipped.
                    if (
                        !ba.ArbgangListe.Exists(
                            xF =>
                            xF.Zustand
                            != ubEnumerations.ubEnumArbgangZustand
                                   .FertigenBeendet))
                    {
                        continue;
                    }
                }


                // wenn nur Hauptaufträge angezeigt werden sollen
                if (Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurHauptBetriebsauftraege && ba.Hautpaufnr > 0)
                {
                    // With the main-orders setting on, every order with a positive Hautpaufnr is
                    // skipped.
                    continue;
                }

                // Wenn keine nicht-quittierten Arbeitsgänge vorhanden sind 
                // muss der Betauf nicht mehr angezeigt werden 
                if (!ba.ArbgangListe.Exists(
                        xF =>
                        xF.Zustand
                        != ubEnumerations.ubEnumArbgangZustand.FertigenBeendet))
                {
                    // This check runs regardless of settings, so every order that reaches the
                    // Verzug calculation has at least one unfinished operation, and the Max calls
                    // below never see an empty sequence.
                    continue;
                }

                // nur Echt-Termine
                if (Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurRealeLiefertermin)
                {
                    // With the real-dates setting on, an order is dropped if any commission is not
                    // an AbrufAuftrag and has no delivery date (DateTime.MinValue). Example: a
                    // call-off without a date next to a regular commission with a date keeps the
                    // order; a regular commission without a date drops it.
                    if (ba.BetaufKommListe.Any() && ba.BetaufKommListe.FirstOrDefault(xF => xF.Auftrag.Aufart != ubEnumerations.ubEnumAufart.AbrufAuftrag && xF.Auftrag.LieferDatum == DateTime.MinValue) != null)
                    {
                        continue;
                    }
                }

                #region Kundenkommissionen

                #region KundenKommissionen prüfen

                // The commission path is used only if some commission has a set delivery date
                // whose year is not 1899, and some commission, even one without a date, has a year
                // other than 2033. Otherwise control falls through to the Wunschtermin path below.
                if (ba.BetaufKommListe.Count > 0)
                {
                    if (ba.BetaufKommListe.Exists(xF => xF.Auftrag.LieferDatum != DateTime.MinValue))
                    {
                        if (
                            ba.BetaufKommListe.Exists(
                                xF =>
                                xF.Auftrag.LieferDatum
                                != DateTime.MinValue
                                && xF.Auftrag.LieferDatum.Date.Year.ToString()
                                != "1899"))
                        {
                            if (
                                ba.BetaufKommListe.Exists(
                                    xF =>
                                    xF.Auftrag.LieferDatum.Date.Year.ToString()
                                    != "2033"))
                            {
                                // The earliest delivery date among commissions with a set date
                                // outside year 1899; 2033 dates are included here as long as the
                                // check above passed.
                                var minLieferdatum =
                                    ba.BetaufKommListe.FindAll(
                                        xF =>
                                        xF.Auftrag.LieferDatum
                                        != DateTime.MinValue
                                        && xF.Auftrag.LieferDatum.Date.Year.ToString()
                                        != "1899")
                                        .Min(xF => xF.Auftrag.LieferDatum);

                                // Verzug in days is the latest EndeTermin of the unfinished
                                // operations minus the earliest delivery date. Both sides are
                                // truncated to the date, so TotalDays is already whole before
                                // rounding and parsing. Example: latest end on day 15 and delivery
                                // on day 12 gives 3; an end on day 10 gives -2.
                                int verzugKundenkommissionen =
                                    int.Parse(
                                        Math.Round(
                                            (ba.ArbgangListe
                                                 .FindAll(
                                                     xF =>
                                                     xF.Zustand
                                                     != ubEnumerations.ubEnumArbgangZustand
                                                            .FertigenBeendet).Max(
                                                                xF => xF.EndeTermin.Date)
                                             - minLieferdatum.Date).TotalDays,
                                            0).ToString(CultureInfo.InvariantCulture));

                                // VerzugKennung "KA" marks entries computed from commissions, and
                                // "BA" below marks those computed from the order's Wunschtermin.
                                TermRueckstand kundenkommRueckstand =
                                    new TermRueckstand
                                        {
                                            Betauf = ba,
                                            Verzug = verzugKundenkommissionen,
                                            VerzugKennung = "KA"
                                        };
                                // A positive tolerance turns small delays into 0, which ReloadList
                                // and the counters treat as critical. Example: with tolerance 5,
                                // Verzug 3 becomes 0 and Verzug 6 stays 6; tolerance 0 changes
                                // nothing.
                                if (Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting.ToleranztageUeberfaellige > 0 && kundenkommRueckstand.Verzug > 0 && kundenkommRueckstand.Verzug <= Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting.ToleranztageUeberfaellige)
                                {
                                    kundenkommRueckstand.Verzug = 0;
                                }
                                this._BaKommList.Add(kundenkommRueckstand);

                                // Skips the Wunschtermin path, so the order is listed only once.
                                continue;
                            }
                        }
                    }
                }

                #endregion

                #region BetriebsauftragsEndTermin prüfen

                // An order without a Wunschtermin that did not take the commission path gets no
                // entry at all.
                if (ba.Wunschtermin != DateTime.MinValue)
                {
                    // The order is excluded when the In extension matches its Wunschtermin year
                    // against 2099 and 9999.
                    if (
                        ba.Wunschtermin.Year.In(2099, 9999))
                    {
                        continue;
                    }

                    // The same day count as the commission path, but against Wunschtermin: the
                    // largest difference between an unfinished operation's end date and the
                    // Wunschtermin date equals the latest end minus the Wunschtermin.
                    int verzugBetriebsauftrag =
                        int.Parse(
                            Math.Round(
                                ba.ArbgangListe.FindAll(
                                    xF =>
                                    xF.Zustand
                                    != ubEnumerations.ubEnumArbgangZustand
                                           .FertigenBeendet)
                                    .Max(
                                        xF =>
                                        (xF.EndeTermin.Date - ba.Wunschtermin.Date))
                                    .TotalDays,
                                0).ToString(CultureInfo.InvariantCulture));

                    TermRueckstand betriebsauftragRueckstand = new TermRueckstand
                                                               {
                                                                   Betauf = ba,
                                                                   Verzug = verzugBetriebsauftrag,
                                                                   VerzugKennung = "BA"
                                                               };

                    // Same tolerance rule as for commission entries, so delays from 1 up to the
                    // tolerance become critical.
                    if (Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting.ToleranztageUeberfaellige > 0 && betriebsauftragRueckstand.Verzug > 0 && betriebsauftragRueckstand.Verzug <= Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting.ToleranztageUeberfaellige)
                    {
                        betriebsauftragRueckstand.Verzug = 0;
                    }

                    this._BaKommList.Add(betriebsauftragRueckstand);
                }

                #endregion

                #endregion
            }

            // These names match the values the designer already sets.
            this.lanveNiaBrowseGridBetauf.GridPreference = "Terminrückstand";
            this.lanveNiaBrowseArbgang.GridPreference = "TerminrückstandArbgang";
            this.lanveNiaBrowseGridKommissionen.GridPreference = "TerminrückstandKommissionen";
            this.lanveNiaBrowseGridBestellungen.GridPreference = "TerminrückstandBestellung";

            // The counters use the full, unfiltered list and the same Verzug bands as ReloadList:
            // above 0, split by IsPrio2Verzug; exactly 0; below 0. Delays zeroed by the tolerance
            // count as critical.
            this.tsUeberfaellige.Text = string.Format(
                "Überfällige ({0})",
                this._BaKommList.Count(xF => xF.Verzug > 0 && !xF.IsPrio2Verzug));
            this.tsUeberfaelligePrio2.Text = string.Format(
                "Überfällige Prio. 2 ({0})",
                this._BaKommList.Count(xF => xF.Verzug > 0 && xF.IsPrio2Verzug));
            this.tsKritische.Text = string.Format(
                "Kritische ({0})",
                this._BaKommList.Count(xF => xF.Verzug == 0));
            this.tsFristgerechte.Text = string.Format(
                "Fristgerechte ({0})",
                this._BaKommList.Count(xF => xF.Verzug < 0));
        }

        /// <summary>
        /// Wird aufgerufen, nachdem eine Zeile im Arbeitsgang Grid ausgewählt wurde.
        /// </summary>
        private void DataGridViewArbgangSelectionChanged()
        {
            // Leaves the purchase order grid unchanged if there is no current operation row.
            if (lanveNiaBrowseArbgang.RefDataGridView.CurrentCell == null
                || lanveNiaBrowseArbgang.RefDataGridView.Rows.Count
                < lanveNiaBrowseArbgang.RefDataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            ubBoArbeitsgang arbgangItem;
            // A bound item that is not an operation becomes null through the as-cast, and an index
            // exception is caught and treated the same way.
            try
            {
                arbgangItem =
                    lanveNiaBrowseArbgang.RefDataGridView.Rows[
                        lanveNiaBrowseArbgang.RefDataGridView.CurrentCell.RowIndex]
                        .DataBoundItem as ubBoArbeitsgang;
            }
            catch (Exception)
            {
                arbgangItem = null;
            }

            if (arbgangItem == null)
            {
                return;
            }

            // Search in the timeline is enabled only once an operation row has resolved.
            this.tsSearchArbgang.Enabled = true;

            // In all-orders mode BetaufGridSelectionChanged owns the purchase order grid, so the
            // selected operation does not narrow it.
            if (tsZeigeAlleAHBestellungen.Checked)
            {
                return;
            }

            // Otherwise the grid shows only the selected operation's purchase order items, sorted
            // by delivery date.
            lanveNiaBrowseGridBestellungen.RefList =
                arbgangItem.Bestpolist.OrderBy(xF => xF.LieferDatum).ToList();
            lanveNiaBrowseGridBestellungen.FirstRow();
        }

        /// <summary>
        /// Handles the FormClosing event of the LeitstandTerminUebersicht control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="FormClosingEventArgs"/> instance containing the event data. 
        /// </param>
        private void LeitstandTerminUebersichtFormClosing(object xSender, FormClosingEventArgs xE)
        {
            // Persists the three splitter distances, which LeitstandTerminUebersichtShown reads
            // back the next time the form is shown.
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                .SplitterContainerHaupt = mainSplitcontainer.SplitterDistance;
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                .SplitContainerKundenKommissionen = splitContainer2.SplitterDistance;
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                .SplitContainerArbeitsgaenge = splitContainer3.SplitterDistance;
        }

        /// <summary>
        /// Handles the Load event of the LeitstandTerminUebersicht control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void LeitstandTerminUebersichtLoad(object xSender, EventArgs xE)
        {
            // The list is built and bound before the handlers are attached, so the initial binding
            // triggers no detail refresh; Shown fills the details afterwards.
            this.CreateTerminListe();
            this.ReloadList();

            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged +=
                this.refDataGridView_SelectionChanged;
            // Cell edits in the top grid reach RefDataGridView_CellEndEdit through the grid's
            // OnCellEndEdited event.
            lanveNiaBrowseGridBetauf.OnCellEndEdited += this.RefDataGridView_CellEndEdit;
        }

        /// <summary>
        /// Handles the CellEndEdit event of the RefDataGridView control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void RefDataGridView_CellEndEdit(object xSender, EventArgs xE)
        {
            // The args arrive as plain EventArgs; anything other than a CellEndEditEventArgs
            // carrying a TermRueckstand is ignored.
            if (!(xE is lanveNiaBrowseGrid.CellEndEditEventArgs cellArgs))
            {
                return;
            }

            if (cellArgs.DataObject == null)
            {
                return;
            }

            if (!(cellArgs.DataObject is TermRueckstand termRueckstand))
            {
                return;
            }

            // Property names are compared case-insensitively via ToLower. Edits to the order text
            // or the Wunschtermin are written through VfpDataHandler only when MajestyVFPAktiv is
            // set. The list is not rebuilt here, so a changed Wunschtermin affects Verzug only
            // after the next CreateTerminListe.
            if (!string.IsNullOrEmpty(cellArgs.PropertyName) && cellArgs.PropertyName.ToLower() == "betauf.prodtext")
            {
                if (Settings.SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    VfpDataHandler.UpdateBetaufProduktionstext(termRueckstand.Betauf);
                }
            }

            if (!string.IsNullOrEmpty(cellArgs.PropertyName) && cellArgs.PropertyName.ToLower() == "betauf.wunschtermin")
            {
                if (Settings.SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    VfpDataHandler.UpdateBetaufWunschtermin(termRueckstand.Betauf);
                }
            }
        }

        /// <summary>
        /// Handles the Shown event of the LeitstandTerminUebersicht control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void LeitstandTerminUebersichtShown(object xSender, EventArgs xE)
        {
            // The restored main splitter is capped at two thirds of the form height using integer
            // division. Example: Height 691 gives 691 / 3 = 230, times 2 = 460, so a saved 500
            // becomes 460 and a saved 300 is kept.
            if (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting
                    .TerminuebersichtIntSetting.SplitterContainerHaupt
                > Height / 3 * 2)
            {
                mainSplitcontainer.SplitterDistance = Height / 3 * 2;
            }
            else
            {
                mainSplitcontainer.SplitterDistance = BRIRITOR.Majesty.Leitstand.
                    BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .SplitterContainerHaupt;
            }

            // The two inner splitters are restored without a cap.
            splitContainer2.SplitterDistance = BRIRITOR.Majesty.Leitstand.BusinessLayer
                .Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                .SplitContainerKundenKommissionen;
            splitContainer3.SplitterDistance = BRIRITOR.Majesty.Leitstand.BusinessLayer
                .Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                .SplitContainerArbeitsgaenge;

            // Fills the detail grids for the row that is selected after Load bound the list.
            this.BetaufGridSelectionChanged();
        }

        /// <summary>
        /// Handles the SelectionChanged event of the refDataGridView control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void refDataGridView_SelectionChanged(object xSender, EventArgs xE)
        {
            // Event adapter; DoRefresh and the toggle handlers call the same logic directly while
            // this handler is detached.
            this.RefDataGridViewSelectionChanged();
        }

        /// <summary>
        /// Wird aufgerufen, wenn eine Zeile im Arbeitsgang-Grid ausgewählt wird.
        /// </summary>
        /// <param name="xSender">The x sender.</param>
        /// <param name="xE">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void RefDataGridViewArbgangSelectionChanged(object xSender, EventArgs xE)
        {
            // Event adapter for the operation grid, attached and reattached in
            // BetaufGridSelectionChanged.
            this.DataGridViewArbgangSelectionChanged();
        }

        /// <summary>
        /// Gets called when a new row is selected in Betaufs.
        /// </summary>
        private void RefDataGridViewSelectionChanged()
        {
            // The single entry point for a top-grid selection change, whether it comes from the
            // event or from a direct call.
            this.BetaufGridSelectionChanged();
        }

        /// <summary>
        /// Aktualisiert die geladene Terminliste entsprechend der gewählten CheckBoxes (Überfällige, Kritische, Fristgerechte).
        /// </summary>
        private void ReloadList()
        {
            // Entries are appended per checked category in a fixed order: overdue, overdue
            // priority 2, critical, on time. The bands are disjoint, so no entry appears twice.
            List<TermRueckstand> tempTermList = new List<TermRueckstand>();

            if (this.tsUeberfaellige.Checked)
            {
                // Largest delay first, with ties broken by Betaufnr. Example: Verzug 7, 3 and 3
                // with Betaufnr 20 and 10 gives 7, then 3 with 10, then 3 with 20.
                tempTermList.AddRange(
                    this._BaKommList.FindAll(xF => xF.Verzug > 0 && !xF.IsPrio2Verzug)
                        .OrderByDescending(xO => xO.Verzug)
                        .ThenBy(xF => xF.Betauf.Betaufnr)
                        .ToList());
            }

            if (this.tsUeberfaelligePrio2.Checked)
            {
                tempTermList.AddRange(
                    this._BaKommList.FindAll(xF => xF.Verzug > 0 && xF.IsPrio2Verzug)
                        .OrderByDescending(xO => xO.Verzug)
                        .ThenBy(xF => xF.Betauf.Betaufnr)
                        .ToList());
            }

            if (this.tsKritische.Checked)
            {
                // Every critical entry has Verzug 0, so only Betaufnr orders them.
                tempTermList.AddRange(
                    this._BaKommList.FindAll(xF => xF.Verzug == 0)
                        .OrderBy(xF => xF.Betauf.Betaufnr)
                        .ToList());
            }

            if (this.tsFristgerechte.Checked)
            {
                // Descending order on negative values lists the smallest margin first; for
                // example, -1 comes before -5.
                tempTermList.AddRange(
                    this._BaKommList.FindAll(xF => xF.Verzug < 0)
                        .OrderByDescending(xO => xO.Verzug)
                        .ThenBy(xF => xF.Betauf.Betaufnr)
                        .ToList());
            }

            // Both properties receive the same list instance, and with every toggle cleared that
            // list is empty.
            lanveNiaBrowseGridBetauf.OriginRefList = tempTermList;
            lanveNiaBrowseGridBetauf.RefList = tempTermList;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the tsFristgerechte control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void TsFristgerechteCheckedChanged(object xSender, EventArgs xE)
        {
            // The same sequence is used by every category toggle: detach the handlers, rebind,
            // reattach, then select the first row and refresh the details once explicitly.
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged -=
                this.refDataGridView_SelectionChanged;
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged -=
                this.RefDataGridViewArbgangSelectionChanged;

            Cursor.Current = Cursors.WaitCursor;
            this.ReloadList();
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged +=
                this.RefDataGridViewArbgangSelectionChanged;
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged +=
                this.refDataGridView_SelectionChanged;
            Cursor.Current = Cursors.Default;
            lanveNiaBrowseGridBetauf.FirstRow();
            this.RefDataGridViewSelectionChanged();

            // With every category off, the top grid is empty, so the detail lists are cleared. The
            // null-conditional covers grids that were never bound, whose RefList the designer sets
            // to null.
            if (!tsKritische.Checked && !tsUeberfaellige.Checked && !tsFristgerechte.Checked && !tsUeberfaelligePrio2.Checked)
            {
                lanveNiaBrowseArbgang.RefList?.Clear();
                lanveNiaBrowseGridKommissionen.RefList?.Clear();
                lanveNiaBrowseGridBestellungen.RefList?.Clear();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the tsKritische control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void TsKritischeCheckedChanged(object xSender, EventArgs xE)
        {
            // Identical to TsFristgerechteCheckedChanged; the category filter itself lives in
            // ReloadList.
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged -=
                this.refDataGridView_SelectionChanged;
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged -=
                this.RefDataGridViewArbgangSelectionChanged;

            Cursor.Current = Cursors.WaitCursor;
            this.ReloadList();

            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged +=
                this.RefDataGridViewArbgangSelectionChanged;
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged +=
                this.refDataGridView_SelectionChanged;
            Cursor.Current = Cursors.Default;
            lanveNiaBrowseGridBetauf.FirstRow();
            this.RefDataGridViewSelectionChanged();

            if (!tsKritische.Checked && !tsUeberfaellige.Checked && !tsFristgerechte.Checked && !tsUeberfaelligePrio2.Checked)
            {
                lanveNiaBrowseArbgang.RefList?.Clear();
                lanveNiaBrowseGridKommissionen.RefList?.Clear();
                lanveNiaBrowseGridBestellungen.RefList?.Clear();
            }
        }

        /// <summary>
        /// Handles the Click event of the tsRefresh control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            // A full rebuild from current store data, unlike the category toggles, which only
            // re-partition the existing list.
            this.DoRefresh();
        }

        /// <summary>
        /// Handles the Click event of the tsSearchArbgang control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void TsSearchArbgangClick(object xSender, EventArgs xE)
        {
            // Uses the row of the first selected cell, not CurrentCell as the selection handlers
            // do.
            if (lanveNiaBrowseArbgang.RefDataGridView.SelectedCells.Count <= 0)
            {
                return;
            }

            // With ErledigteAGAusblenden set, a selected operation in state FertigenBeendet
            // is replaced by the first unfinished operation of the selected order. A message is
            // shown if the order has none.
            if (Settings.SettingsHelper.ExtSetting.ErledigteAGAusblenden)
            {
                // Checks the state of the operation bound to that first selected row.
                if (
                    (lanveNiaBrowseArbgang.RefDataGridView.Rows[
                         lanveNiaBrowseArbgang.RefDataGridView.SelectedCells[0].RowIndex]
                         .DataBoundItem as ubBoArbeitsgang).Zustand
                    == ubEnumerations.ubEnumArbgangZustand.FertigenBeendet)
                {
                    // Without a selected order row there is no order in which to find a
                    // replacement operation.
                    if (lanveNiaBrowseGridBetauf.RefDataGridView.SelectedCells.Count <= 0)
                    {
                        return;
                    }

                    // The first unfinished operation in the order's own ArbgangListe sequence,
                    // taken from the first selected row of the top grid.
                    ubBoArbeitsgang arbgang =
                        (lanveNiaBrowseGridBetauf.RefDataGridView.Rows[
                             lanveNiaBrowseGridBetauf.RefDataGridView.SelectedCells[0].
                                 RowIndex].DataBoundItem as TermRueckstand).Betauf
                            .ArbgangListe.FirstOrDefault(
                                xF =>
                                xF.Zustand
                                != ubEnumerations.ubEnumArbgangZustand
                                       .FertigenBeendet);
                    if (arbgang == null)
                    {
                        MessageBox.Show(
                            "Arbeitsgang wurde in der Grafik nicht gefunden!",
                            "Leitstand.Net",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                        return;
                    }

                    // Passes the order number as text, the operation position and true to
                    // SearchTimeBarItem.SearchForArbgang.
                    SearchTimeBarItem.SearchForArbgang(
                        arbgang.BetaufItem.Betaufnr.ToString(),
                        arbgang.Arbposnr,
                        true);

                    return;
                }
            }

            // The default path, also used when the setting is off: search for the selected
            // operation itself.
            SearchTimeBarItem.SearchForArbgang(
                (lanveNiaBrowseArbgang.RefDataGridView.Rows[
                     lanveNiaBrowseArbgang.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as
                 ubBoArbeitsgang).BetaufItem.Betaufnr.ToString(),
                (lanveNiaBrowseArbgang.RefDataGridView.Rows[
                     lanveNiaBrowseArbgang.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as
                 ubBoArbeitsgang).Arbposnr,
                true);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the tsUeberfaellige control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void TsUeberfaelligeCheckedChanged(object xSender, EventArgs xE)
        {
            // Same pattern as TsFristgerechteCheckedChanged.
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged -=
                this.refDataGridView_SelectionChanged;
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged -=
                this.RefDataGridViewArbgangSelectionChanged;

            Cursor.Current = Cursors.WaitCursor;
            this.ReloadList();

            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged +=
                this.RefDataGridViewArbgangSelectionChanged;
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged +=
                this.refDataGridView_SelectionChanged;
            Cursor.Current = Cursors.Default;
            lanveNiaBrowseGridBetauf.FirstRow();
            this.RefDataGridViewSelectionChanged();

            if (!tsKritische.Checked && !tsUeberfaellige.Checked && !tsFristgerechte.Checked && !tsUeberfaelligePrio2.Checked)
            {
                lanveNiaBrowseArbgang.RefList?.Clear();
                lanveNiaBrowseGridKommissionen.RefList?.Clear();
                lanveNiaBrowseGridBestellungen.RefList?.Clear();
            }
        }

        /// <summary>
        /// Handles the Click event of the tsUeberfaelligePrio2 control.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The <see cref="EventArgs"/> instance containing the event data. 
        /// </param>
        private void TsUeberfaelligePrio2Click(object xSender, EventArgs xE)
        {
            // Wired to Click rather than CheckedChanged. With CheckOnClick the button has already
            // toggled when this runs, so ReloadList sees the new state.
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged -=
                this.refDataGridView_SelectionChanged;
            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged -=
                this.RefDataGridViewArbgangSelectionChanged;

            Cursor.Current = Cursors.WaitCursor;
            this.ReloadList();

            lanveNiaBrowseArbgang.RefDataGridView.SelectionChanged +=
                this.RefDataGridViewArbgangSelectionChanged;
            lanveNiaBrowseGridBetauf.RefDataGridView.SelectionChanged +=
                this.refDataGridView_SelectionChanged;
            Cursor.Current = Cursors.Default;
            lanveNiaBrowseGridBetauf.FirstRow();
            this.RefDataGridViewSelectionChanged();

            if (!tsKritische.Checked && !tsUeberfaellige.Checked && !tsFristgerechte.Checked && !tsUeberfaelligePrio2.Checked)
            {
                lanveNiaBrowseArbgang.RefList?.Clear();
                lanveNiaBrowseGridKommissionen.RefList?.Clear();
                lanveNiaBrowseGridBestellungen.RefList?.Clear();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the tsZeigeAlleAhBestellungen control.
        /// </summary>
        /// <param name="xSender">The x sender.</param>
        /// <param name="xE">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TsZeigeAlleAhBestellungenCheckedChanged(object xSender, EventArgs xE)
        {
            // Only stores the setting; the purchase order grid switches mode on the next top-grid
            // or operation selection.
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeAlleAHArbeitsgaenge
                = tsZeigeAlleAHBestellungen.Checked;
        }

        private void tsNurOffeneBAs_CheckedChanged(object xSender, EventArgs xE)
        {
            // Stores the setting and re-partitions the current _BaKommList; CreateTerminListe,
            // where this setting is read, runs on the next refresh or rebuild.
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurBAMitOffenenArbeitsgaengen
                = tsNurOffeneBAs.Checked;

            this.ReloadList();
        }

        /// <summary>
        /// Wird aufgerufen, wenn die CheckBox "Nur Haupt-BA anzeigen" verändert wird.
        /// </summary>
        /// <param name="xSender">
        /// The x sender. 
        /// </param>
        /// <param name="xE">
        /// The x e. 
        /// </param>
        private void TsNurHauptBa_CheckedChanged(object xSender, EventArgs xE)
        {
            // The setting is stored first because CreateTerminListe reads it from the settings,
            // not from the button.
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurHauptBetriebsauftraege
                = tsNurHauptBa.Checked;

            this.CreateTerminListe();
            this.ReloadList();
        }

        /// <summary>
        /// Wird aufgerufen, wenn die CheckBox "Nur reale LT" gecheckt wird.
        /// </summary>
        /// <param name="sender">
        /// The sender. 
        /// </param>
        /// <param name="e">
        /// The e. 
        /// </param>
        private void TsNurEchteLiefertermine_CheckedChanged(object sender, EventArgs e)
        {
            // Stored first for the same reason; the real-dates filter in CreateTerminListe reads
            // the setting.
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting
                    .AnzeigeNurRealeLiefertermin
                = tsNurEchteLiefertermine.Checked;

            this.CreateTerminListe();
            this.ReloadList();
        }

        private void txtToleranzUeberfaellige_TextChanged(object xSender, EventArgs xE)
        {
            // Any non-integer text, including an empty box, becomes 0, which disables the
            // tolerance; negative values have the same effect in CreateTerminListe.
            int toleranztage;
            if (!int.TryParse(txtToleranzUeberfaellige.Text, out toleranztage))
            {
                toleranztage = 0;
            }
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.IntSetting.TerminuebersichtIntSetting.ToleranztageUeberfaellige = toleranztage;

            // Rebuilds on every text change, so typing 12 rebuilds once for 1 and again for 12.
            this.CreateTerminListe();
            this.ReloadList();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.ToolStripButton tsSearchArbgang;
        /// <summary>
        /// Category toggles: ReloadList includes a band only while its button is checked, and
        /// CreateTerminListe writes the band counts into their texts.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsUeberfaellige;
        private System.Windows.Forms.ToolStripButton tsKritische;
        private System.Windows.Forms.ToolStripButton tsFristgerechte;
        private System.Windows.Forms.ToolStripButton tsUeberfaelligePrio2;
        /// <summary>
        /// Layout: the order grid sits in the main splitter's first panel; splitContainer2 below
        /// holds commissions above splitContainer3, which holds operations above purchase orders.
        /// </summary>
        private System.Windows.Forms.SplitContainer mainSplitcontainer;
        private lanveNiaBrowseGrid lanveNiaBrowseGridBetauf;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private lanveNiaBrowseGrid lanveNiaBrowseGridKommissionen;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private lanveNiaBrowseGrid lanveNiaBrowseArbgang;
        private lanveNiaBrowseGrid lanveNiaBrowseGridBestellungen;
        /// <summary>
        /// Filter and mode toggles whose checked state is restored from TerminuebersichtIntSetting
        /// and written back there.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsZeigeAlleAHBestellungen;
        private System.Windows.Forms.ToolStripButton tsNurOffeneBAs;
        private System.Windows.Forms.ToolStripButton tsNurHauptBa;
        private System.Windows.Forms.ToolStripButton tsNurEchteLiefertermine;
        private System.Windows.Forms.ToolStripLabel lblToleranztage;
        /// <summary>
        /// Tolerance in days; every text change stores the value and rebuilds the list.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox txtToleranzUeberfaellige;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaTerminUebersicht));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsSearchArbgang = new System.Windows.Forms.ToolStripButton();
            this.tsUeberfaellige = new System.Windows.Forms.ToolStripButton();
            this.tsUeberfaelligePrio2 = new System.Windows.Forms.ToolStripButton();
            this.tsKritische = new System.Windows.Forms.ToolStripButton();
            this.tsFristgerechte = new System.Windows.Forms.ToolStripButton();
            this.tsZeigeAlleAHBestellungen = new System.Windows.Forms.ToolStripButton();
            this.tsNurOffeneBAs = new System.Windows.Forms.ToolStripButton();
            this.tsNurHauptBa = new System.Windows.Forms.ToolStripButton();
            this.tsNurEchteLiefertermine = new System.Windows.Forms.ToolStripButton();
            this.mainSplitcontainer = new System.Windows.Forms.SplitContainer();
            this.lanveNiaBrowseGridBetauf = new lanveNiaBrowseGrid();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lanveNiaBrowseGridKommissionen = new lanveNiaBrowseGrid();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lanveNiaBrowseArbgang = new lanveNiaBrowseGrid();
            this.lanveNiaBrowseGridBestellungen = new lanveNiaBrowseGrid();
            this.lblToleranztage = new System.Windows.Forms.ToolStripLabel();
            this.txtToleranzUeberfaellige = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitcontainer)).BeginInit();
            this.mainSplitcontainer.Panel1.SuspendLayout();
            this.mainSplitcontainer.Panel2.SuspendLayout();
            this.mainSplitcontainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsSearchArbgang,
            this.tsUeberfaellige,
            this.tsUeberfaelligePrio2,
            this.tsKritische,
            this.tsFristgerechte,
            this.tsZeigeAlleAHBestellungen,
            this.tsNurOffeneBAs,
            this.tsNurHauptBa,
            this.tsNurEchteLiefertermine,
            this.lblToleranztage,
            this.txtToleranzUeberfaellige});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1118, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsRefresh.Image")));
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new System.EventHandler(this.TsRefreshClick);
            // 
            // tsSearchArbgang
            // 
            this.tsSearchArbgang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchArbgang.Image = ((System.Drawing.Image)(resources.GetObject("tsSearchArbgang.Image")));
            this.tsSearchArbgang.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchArbgang.Name = "tsSearchArbgang";
            this.tsSearchArbgang.Size = new System.Drawing.Size(23, 22);
            this.tsSearchArbgang.Text = "Arbeitsgang in Grafik anzeigen";
            this.tsSearchArbgang.Click += new System.EventHandler(this.TsSearchArbgangClick);
            // 
            // tsUeberfaellige
            // 
            this.tsUeberfaellige.Checked = true;
            this.tsUeberfaellige.CheckOnClick = true;
            this.tsUeberfaellige.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsUeberfaellige.Image = ((System.Drawing.Image)(resources.GetObject("tsUeberfaellige.Image")));
            this.tsUeberfaellige.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsUeberfaellige.Name = "tsUeberfaellige";
            this.tsUeberfaellige.Size = new System.Drawing.Size(84, 22);
            this.tsUeberfaellige.Text = "Überfällige";
            this.tsUeberfaellige.ToolTipText = "Überfällige ein/ausblenden (Überfällig = BA-Endedatum liegt nach dem Lieferdatum)";
            this.tsUeberfaellige.CheckedChanged += new System.EventHandler(this.TsUeberfaelligeCheckedChanged);
            // 
            // tsUeberfaelligePrio2
            // 
            this.tsUeberfaelligePrio2.Checked = true;
            this.tsUeberfaelligePrio2.CheckOnClick = true;
            this.tsUeberfaelligePrio2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsUeberfaelligePrio2.Image = ((System.Drawing.Image)(resources.GetObject("tsUeberfaelligePrio2.Image")));
            this.tsUeberfaelligePrio2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsUeberfaelligePrio2.Name = "tsUeberfaelligePrio2";
            this.tsUeberfaelligePrio2.Size = new System.Drawing.Size(117, 22);
            this.tsUeberfaelligePrio2.Text = "Überfällige Prio 2";
            this.tsUeberfaelligePrio2.ToolTipText = "Terminverzug trifft entweder Rahmen oder es ist ausreichend freier Lagerbestand verfügbar um Termin kurzfristig einhalten zu können";
            this.tsUeberfaelligePrio2.Click += new System.EventHandler(this.TsUeberfaelligePrio2Click);
            // 
            // tsKritische
            // 
            this.tsKritische.Checked = true;
            this.tsKritische.CheckOnClick = true;
            this.tsKritische.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsKritische.Image = ((System.Drawing.Image)(resources.GetObject("tsKritische.Image")));
            this.tsKritische.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsKritische.Name = "tsKritische";
            this.tsKritische.Size = new System.Drawing.Size(72, 22);
            this.tsKritische.Text = "Kritische";
            this.tsKritische.ToolTipText = "Kritische ein/ausblenden (Kritisch = BA-Endedatum entspricht genau dem Lieferdatum)";
            this.tsKritische.CheckedChanged += new System.EventHandler(this.TsKritischeCheckedChanged);
            // 
            // tsFristgerechte
            // 
            this.tsFristgerechte.Checked = true;
            this.tsFristgerechte.CheckOnClick = true;
            this.tsFristgerechte.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsFristgerechte.Image = ((System.Drawing.Image)(resources.GetObject("tsFristgerechte.Image")));
            this.tsFristgerechte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFristgerechte.Name = "tsFristgerechte";
            this.tsFristgerechte.Size = new System.Drawing.Size(95, 22);
            this.tsFristgerechte.Text = "Fristgerechte";
            this.tsFristgerechte.ToolTipText = "Fristgerechte ein/ausblenden (Überfällig = BA-Endedatum liegt vor dem Lieferdatum)";
            this.tsFristgerechte.CheckedChanged += new System.EventHandler(this.TsFristgerechteCheckedChanged);
            // 
            // tsZeigeAlleAHBestellungen
            // 
            this.tsZeigeAlleAHBestellungen.CheckOnClick = true;
            this.tsZeigeAlleAHBestellungen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsZeigeAlleAHBestellungen.Image = ((System.Drawing.Image)(resources.GetObject("tsZeigeAlleAHBestellungen.Image")));
            this.tsZeigeAlleAHBestellungen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZeigeAlleAHBestellungen.Name = "tsZeigeAlleAHBestellungen";
            this.tsZeigeAlleAHBestellungen.Size = new System.Drawing.Size(170, 22);
            this.tsZeigeAlleAHBestellungen.Text = "Alle AH-Best. pro BA anzeigen";
            this.tsZeigeAlleAHBestellungen.CheckedChanged += new System.EventHandler(this.TsZeigeAlleAhBestellungenCheckedChanged);
            // 
            // tsNurOffeneBAs
            // 
            this.tsNurOffeneBAs.CheckOnClick = true;
            this.tsNurOffeneBAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsNurOffeneBAs.Image = ((System.Drawing.Image)(resources.GetObject("tsNurOffeneBAs.Image")));
            this.tsNurOffeneBAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNurOffeneBAs.Name = "tsNurOffeneBAs";
            this.tsNurOffeneBAs.Size = new System.Drawing.Size(191, 22);
            this.tsNurOffeneBAs.Text = "Nur BA mit off. Arbeitsg. anzeigen";
            // 
            // tsNurHauptBa
            // 
            this.tsNurHauptBa.BackColor = System.Drawing.Color.White;
            this.tsNurHauptBa.CheckOnClick = true;
            this.tsNurHauptBa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsNurHauptBa.Image = ((System.Drawing.Image)(resources.GetObject("tsNurHauptBa.Image")));
            this.tsNurHauptBa.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNurHauptBa.Name = "tsNurHauptBa";
            this.tsNurHauptBa.Size = new System.Drawing.Size(137, 19);
            this.tsNurHauptBa.Text = "Nur Haupt-BA anzeigen";
            // 
            // tsNurEchteLiefertermine
            // 
            this.tsNurEchteLiefertermine.BackColor = System.Drawing.Color.White;
            this.tsNurEchteLiefertermine.CheckOnClick = true;
            this.tsNurEchteLiefertermine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsNurEchteLiefertermine.Image = ((System.Drawing.Image)(resources.GetObject("tsNurEchteLiefertermine.Image")));
            this.tsNurEchteLiefertermine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNurEchteLiefertermine.Name = "tsNurEchteLiefertermine";
            this.tsNurEchteLiefertermine.Size = new System.Drawing.Size(137, 19);
            this.tsNurEchteLiefertermine.Text = "Nur reale LT";
            // 
            // mainSplitcontainer
            // 
            this.mainSplitcontainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainSplitcontainer.Location = new System.Drawing.Point(23, 88);
            this.mainSplitcontainer.Name = "mainSplitcontainer";
            this.mainSplitcontainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitcontainer.Panel1
            // 
            this.mainSplitcontainer.Panel1.Controls.Add(this.lanveNiaBrowseGridBetauf);
            // 
            // mainSplitcontainer.Panel2
            // 
            this.mainSplitcontainer.Panel2.Controls.Add(this.splitContainer2);
            this.mainSplitcontainer.Size = new System.Drawing.Size(1115, 578);
            this.mainSplitcontainer.SplitterDistance = 171;
            this.mainSplitcontainer.TabIndex = 5;
            // 
            // lanveNiaBrowseGridBetauf
            // 
            this.lanveNiaBrowseGridBetauf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaBrowseGridBetauf.BrowseTableSetting = null;
            this.lanveNiaBrowseGridBetauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridBetauf.GridPreference = "Terminrückstand";
            this.lanveNiaBrowseGridBetauf.HideActRectangle = false;
            this.lanveNiaBrowseGridBetauf.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridBetauf.Name = "lanveNiaBrowseGridBetauf";
            this.lanveNiaBrowseGridBetauf.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridBetauf.RefList = null;
            this.lanveNiaBrowseGridBetauf.Size = new System.Drawing.Size(1115, 171);
            this.lanveNiaBrowseGridBetauf.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lanveNiaBrowseGridKommissionen);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1115, 403);
            this.splitContainer2.SplitterDistance = 156;
            this.splitContainer2.TabIndex = 0;
            // 
            // lanveNiaBrowseGridKommissionen
            // 
            this.lanveNiaBrowseGridKommissionen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaBrowseGridKommissionen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridKommissionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridKommissionen.GridPreference = "TerminrückstandKommissionen";
            this.lanveNiaBrowseGridKommissionen.HideActRectangle = false;
            this.lanveNiaBrowseGridKommissionen.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridKommissionen.Name = "lanveNiaBrowseGridKommissionen";
            this.lanveNiaBrowseGridKommissionen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridKommissionen.RefList = null;
            this.lanveNiaBrowseGridKommissionen.Size = new System.Drawing.Size(1115, 156);
            this.lanveNiaBrowseGridKommissionen.TabIndex = 6;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.lanveNiaBrowseArbgang);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lanveNiaBrowseGridBestellungen);
            this.splitContainer3.Size = new System.Drawing.Size(1115, 243);
            this.splitContainer3.SplitterDistance = 79;
            this.splitContainer3.TabIndex = 0;
            // 
            // lanveNiaBrowseArbgang
            // 
            this.lanveNiaBrowseArbgang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaBrowseArbgang.BrowseTableSetting = null;
            this.lanveNiaBrowseArbgang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseArbgang.GridPreference = "TerminrückstandArbgang";
            this.lanveNiaBrowseArbgang.HideActRectangle = false;
            this.lanveNiaBrowseArbgang.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseArbgang.Name = "lanveNiaBrowseArbgang";
            this.lanveNiaBrowseArbgang.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseArbgang.RefList = null;
            this.lanveNiaBrowseArbgang.Size = new System.Drawing.Size(1115, 79);
            this.lanveNiaBrowseArbgang.TabIndex = 3;
            // 
            // lanveNiaBrowseGridBestellungen
            // 
            this.lanveNiaBrowseGridBestellungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaBrowseGridBestellungen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridBestellungen.GridPreference = "TerminrückstandBestellung";
            this.lanveNiaBrowseGridBestellungen.HideActRectangle = false;
            this.lanveNiaBrowseGridBestellungen.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridBestellungen.Name = "lanveNiaBrowseGridBestellungen";
            this.lanveNiaBrowseGridBestellungen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridBestellungen.RefList = null;
            this.lanveNiaBrowseGridBestellungen.Size = new System.Drawing.Size(1115, 160);
            this.lanveNiaBrowseGridBestellungen.TabIndex = 5;
            // 
            // lblToleranztage
            // 
            this.lblToleranztage.Name = "lblToleranztage";
            this.lblToleranztage.Size = new System.Drawing.Size(113, 15);
            this.lblToleranztage.Text = "Toleranz Überfällige:";
            // 
            // txtToleranzUeberfaellige
            // 
            this.txtToleranzUeberfaellige.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtToleranzUeberfaellige.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtToleranzUeberfaellige.Name = "txtToleranzUeberfaellige";
            this.txtToleranzUeberfaellige.Size = new System.Drawing.Size(60, 23);
            this.txtToleranzUeberfaellige.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtToleranzUeberfaellige.TextChanged += new System.EventHandler(this.txtToleranzUeberfaellige_TextChanged);
            // 
            // lanveNiaTerminUebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(1158, 691);
            this.Controls.Add(this.mainSplitcontainer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "lanveNiaTerminUebersicht";
            this.ShowInTaskbar = false;
            this.Text = "Terminübersicht";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LeitstandTerminUebersichtFormClosing);
            this.Load += new System.EventHandler(this.LeitstandTerminUebersichtLoad);
            this.Shown += new System.EventHandler(this.LeitstandTerminUebersichtShown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mainSplitcontainer.Panel1.ResumeLayout(false);
            this.mainSplitcontainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitcontainer)).EndInit();
            this.mainSplitcontainer.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
