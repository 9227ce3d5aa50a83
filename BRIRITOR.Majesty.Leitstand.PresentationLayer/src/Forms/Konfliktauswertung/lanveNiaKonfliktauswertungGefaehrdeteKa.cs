/*
 * Lists order positions whose matching outgoing stock-account entry has a negative balance and a
 * set date, as a sortable grid inside a conflict-evaluation MDI parent. When the form is shown, or
 * on refresh, ReloadAsync runs DoReloadData on a worker thread, shows its progress in the progress
 * bar, binds the result to the grid and reapplies the chosen sort. Row checkboxes add BA numbers
 * to and remove them from the parent's BAFilterListe, and the filter button uses that list to
 * limit later reloads to the checked BAs. Menu items built from two enums, the search button and a
 * double-click act on the selected row's BA operations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using ubEnumerations = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    public partial class lanveNiaKonfliktauswertungGefaehrdeteKA : lanveNiaForm
    {
        /// <summary>
        /// The designer setup must run first so that the grid, combo and drop-down buttons exist
        /// before handlers and menu items are attached to them.
        /// </summary>
        public lanveNiaKonfliktauswertungGefaehrdeteKA()
        {
            InitializeComponent();
            Text = EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumAnzeigeKonfliktauswertung.GefaehrdeteKundenauftraege);

            lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.CellDoubleClick += RefDataGridViewCellDoubleClick;

            // The wheel handler keeps mouse scrolling over the sort combo from changing the
            // selected sort.
            if (tscmbSortierung.ComboBox != null)
                tscmbSortierung.ComboBox.MouseWheel += ComboBoxMouseWheel;
            
            // Adds one menu item per enum value, and the item's Tag holds that value so that
            // ItemClick can tell which enum it came from and pass it on.
            foreach (ubEnumerations.ubEnumFuncQuersprung x in Enum.GetValues(typeof(ubEnumerations.ubEnumFuncQuersprung)))
            {
                ToolStripDropDownItem xItem = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(x),
                    Tag = x
                };
                xItem.Click += ItemClick;
                tsQuersprung.DropDownItems.Add(xItem);
            }

            foreach (ubEnumerations.ubEnumFuncAnzeige x in Enum.GetValues(typeof(ubEnumerations.ubEnumFuncAnzeige)))
            {
                var xItem = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(x),
                    Tag = x
                };
                xItem.Click += ItemClick;
                tsAnzeige.DropDownItems.Add(xItem);
            }
        }

        /// <summary>
        /// Swaps in a loader image for the run; the progress bar is only reset and shown on the
        /// first load (RefList still null), so a refresh keeps the old rows on screen without the
        /// bar.
        /// </summary>
        public async void ReloadAsync()
        {
            tsRefresh.Image = ResourcesLayer.Properties.Resources.loaderGif;

            if (lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefList == null)
            {
                progressBar.Value = 0;
                progressBar.Visible = true;
            }

            // The form's name stays in SchedMainManager.ListSachkontoCheckFunctions while the data
            // is being collected and is taken out once the worker returns.
            SchedMainManager.ListSachkontoCheckFunctions.Add(nameof(lanveNiaKonfliktauswertungGefaehrdeteKA));

            // The Progress is created here on the UI thread, so its callbacks run there and may
            // set progressBar.Value.
            var progress = new Progress<int>(ErmittleGefaehrdeteKaProgressChanged);
            List<GefaehrdeteKA> list = await Task.Run(() => DoReloadData(progress));

            SchedMainManager.ListSachkontoCheckFunctions.Remove(nameof(lanveNiaKonfliktauswertungGefaehrdeteKA));

            // The same list instance is handed over as both the original and the displayed list.
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.OriginRefList = list;
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefList = list;
            
            // The parent form is told how many rows were found.
            if (MdiParent is lanveNiaKonfliktAuswertung form)
                form.AnzGefKA = list.Count;

            progressBar.Visible = false;
            tsRefresh.Image = ResourcesLayer.Properties.Resources.Refresh;

            // The form may have been closed during the await; after that, no sort is touched.
            if (Disposing || IsDisposed || tscmbSortierung == null) return;
            // On the first load, setting SelectedIndex to 0 raises SelectedIndexChanged, which
            // clears the sort list and applies "Lieferdatum+Artikel"; later loads reapply the
            // current selection directly.
            if (tscmbSortierung.SelectedItem == null || tscmbSortierung.SelectedIndex == -1)
            {
                tscmbSortierung.SelectedIndex = 0;
            }
            else
            {
                SortList((string)tscmbSortierung.SelectedItem);
            }
        }

        /// <summary>
        /// Marks the wheel event as handled so the combo's selection is not scrolled; the cast
        /// expects the HandledMouseEventArgs instance that WinForms passes for this event.
        /// </summary>
        private static void ComboBoxMouseWheel(object xSender, MouseEventArgs xE)
        {
            ((HandledMouseEventArgs)xE).Handled = true;
        }

        /// <summary>
        /// Runs on a worker thread and builds a new GefaehrdeteKA for each order position that
        /// passes the filters below, reading MdiParent and tsFilter.Checked from that thread.
        /// </summary>
        private List<GefaehrdeteKA> DoReloadData(IProgress<int> xProgress)
        {
            var list = new List<GefaehrdeteKA>();

            int i = 0;
            foreach (ubBoAufpo ubBoAufpo in DataStoreManager.AufpoList)
            {
                i++;
                // Percent done is 100 / Count * i, e.g. with 8 positions the third gives 12.5 * 3
                // = 37.5, which Convert.ToInt32 rounds to 38; the last position gives 100, and
                // with no positions the loop never runs.
                xProgress?.Report(Convert.ToInt32(decimal.Divide(100, DataStoreManager.AufpoList.Count) * i));

                // With an article filter set on the parent, only positions of that article number
                // are kept.
                if (MdiParent is lanveNiaKonfliktAuswertung lanveNiaKonfliktAuswertung && lanveNiaKonfliktAuswertung.ArtikelFilter != null && lanveNiaKonfliktAuswertung.ArtikelFilter.Artnr != ubBoAufpo.ArtikelItem.Artnr)
                    continue;

                // Skips positions whose Ablager equals Restmenge and positions with no remaining
                // quantity.
                if (ubBoAufpo.Ablager == ubBoAufpo.Restmenge || ubBoAufpo.Restmenge <= 0) continue;

                // Takes the first outgoing entry of the article's stock account that is not of
                // Belegtype "KAR" and belongs to this order number and position; positions are
                // dropped when there is none, when its balance is zero or positive, or when its
                // date is unset.
                ubBoSachkontoItem xSachkonEntry = ubBoAufpo.ArtikelItem.Sachkonto.SachkontoListe.FirstOrDefault(
                        xF => xF.KontoArt == ubEnumerations.SachkontoArt.Abgang && xF.Belegtype != "KAR" &&
                              xF.Belegnummer == ubBoAufpo.Aufnr && xF.Belegposnummer == ubBoAufpo.Aufposnr);
                if (xSachkonEntry == null || xSachkonEntry.Saldo >= 0 || xSachkonEntry.Datum == DateTime.MinValue)
                    continue;

                // The linked BA is the first one whose commission list holds this order position
                // through a non-main commission, or through any commission when the BA's
                // Hautpaufnr is 0; it can be null.
                var gefahrden = new GefaehrdeteKA
                {
                    RefAufpoItem = ubBoAufpo,
                    RefSachkontoItem = xSachkonEntry,
                    RefBetaufitem = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.BetaufKommListe.Exists(xY => xY.Auftrag.Aufnr == ubBoAufpo.Aufnr && xY.Auftrag.Aufposnr == ubBoAufpo.Aufposnr && (!xY.isHauptBAKomm || xF.Hautpaufnr == 0)))
                };

                // Delay in days is the BA end date minus the delivery date, both without time,
                // e.g. end on the 12th and delivery on the 10th gives 2; an earlier end gives a
                // negative value.
                if (gefahrden.RefBetaufitem != null)
                    gefahrden.Verzug = int.Parse(Math.Round((gefahrden.RefBetaufitem.EndeDat.Date - gefahrden.RefAufpoItem.LieferDatum.Date).TotalDays, 0).ToString());

                // Rows whose BA number is already in the parent's filter list start out checked.
                if (MdiParent is lanveNiaKonfliktAuswertung xForm && gefahrden.RefBetaufitem != null && xForm.BAFilterListe.IndexOf(gefahrden.RefBetaufitem.Betaufnr) > -1)
                    gefahrden.Auswahl = true;

                // With the filter button checked and a non-empty filter list, unchecked rows are
                // dropped; with an empty list every row stays.
                if (MdiParent is lanveNiaKonfliktAuswertung xForm1 && !gefahrden.Auswahl && tsFilter.Checked && xForm1.BAFilterListe.Count > 0)
                    continue;

                // Lets the row's checkbox changes reach the parent's filter list.
                gefahrden.AuswahlChangedEvent += GefahrKaItemAuswahlChangedEvent;
                 
                list.Add(gefahrden);
            }

            return list;
        }
        
        /// <summary>
        /// Invoked through the Progress instance on the UI thread.
        /// </summary>
        private void ErmittleGefaehrdeteKaProgressChanged(int xProgress)
        {
            progressBar.Value = xProgress;
        }

        /// <summary>
        /// Checking adds the BA number once, without duplicates; unchecking removes it, reloads all
        /// of the parent's views when it was present and the filter is on, and unchecks the filter
        /// button once the list is empty, which via TsFilterCheckedChanged turns BAFilterAktiv off.
        /// </summary>
        private void GefahrKaItemAuswahlChangedEvent(object xSender, EventArgs xE)
        {
            if (!(MdiParent is lanveNiaKonfliktAuswertung xForm)) return;
            if (!(xE is AuswahlChangedEventArgs xArgs)) return;
            if (xArgs.Checked)
            {
                if (xForm.BAFilterListe.IndexOf(xArgs.Betaufnr) == -1)
                    xForm.BAFilterListe.Add(xArgs.Betaufnr);
            }
            else
            {
                if (xForm.BAFilterListe.Remove(xArgs.Betaufnr) && tsFilter.Checked)
                    xForm.DoRefreshAll();
                if (xForm.BAFilterListe.Count == 0)
                    tsFilter.Checked = false;
            }
        }
        
        /// <summary>
        /// Resolves the current row to its BA's first operation that is not FertigenBeendet; a row
        /// without a BA throws inside the try and, like a BA whose operations are all finished,
        /// ends with nothing done.
        /// </summary>
        private void ItemClick(object xSender, EventArgs xE)
        {
            if (lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.CurrentCell == null)
                return;
            if (!(xSender is ToolStripMenuItem xItem))
                return;

            ubBoArbeitsgang ubBo;
            try
            {
                ubBo = (lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as GefaehrdeteKA).RefBetaufitem.ArbgangListe.FirstOrDefault(f => f.Zustand != ubEnumerations.ubEnumArbgangZustand.FertigenBeendet);
            }
            catch (Exception)
            {
                ubBo = null;
            }
            if (ubBo == null)
                return;

            var xArgFktManger = new ArbgangFunktionenOptionenManager();

            // The runtime type name of the Tag decides which enum value is passed to FuncEnum.
            if (xItem.Tag.GetType().Name == nameof(ubEnumerations.ubEnumFuncQuersprung))
                xArgFktManger.FuncEnum = (ubEnumerations.ubEnumFuncQuersprung)xItem.Tag;
            if (xItem.Tag.GetType().Name == nameof(ubEnumerations.ubEnumFuncAnzeige))
                xArgFktManger.FuncEnum = (ubEnumerations.ubEnumFuncAnzeige)xItem.Tag;
            
            // The operation is set before the manager is run.
            xArgFktManger.RefArbgang = ubBo;
            xArgFktManger.DoArbgangFunktionenOptionenManager();
        }
        
        /// <summary>
        /// Showing the form triggers the first load.
        /// </summary>
        private void LeitstandKonfliktauswertungGefaehrdeteKaShown(object xSender, EventArgs xE)
        {
            ReloadAsync();
        }

        private void RefDataGridViewCellDoubleClick(object xSender, DataGridViewCellEventArgs xEe)
        {
            SearchAg();
        }

        /// <summary>
        /// Works on the row of the first selected cell and does nothing when that row has no BA.
        /// </summary>
        private void SearchAg()
        {
            if (lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.SelectedCells.Count <= 0)
                return;

            if ((lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as GefaehrdeteKA).RefBetaufitem == null)
                return;

            // When finished operations are hidden in the chart and all of this BA's operations are
            // finished, there is nothing to jump to, so the user is told and the search is
            // skipped.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden && (lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as GefaehrdeteKA).RefBetaufitem.ArbgangListe.FirstOrDefault(f => f.Zustand != ubEnumerations.ubEnumArbgangZustand.FertigenBeendet) == null
                )
            {
                MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Jumps to the BA's first operation that has not ended; when all have ended, and so are
            // still shown, to its first one.
            SearchTimeBarItem.SearchForArbgang((lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as GefaehrdeteKA).RefBetaufitem.Betaufnr.ToString(), (lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as GefaehrdeteKA).RefBetaufitem.ArbgangListe.OrderBy(f => f.Zustand == ubEnumerations.ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault().Arbposnr, true);
        }

        /// <summary>
        /// Adds temporary ascending sort columns, in priority order, to the adaptor's sort list and
        /// then reloads the grid's table settings so they take effect; the column names are
        /// property paths on GefaehrdeteKA, and a string matching none of the three combo entries
        /// adds nothing.
        /// </summary>
        private void SortList(string xSort)
        {
            if (xSort == "Lieferdatum+Artikel")
            {
                var xOrder = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.LieferDatum",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder);

                var xOrder2 = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.ArtikelItem.Artnr",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder2);
                
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.ReloadTableSettings();
            }
            if (xSort == "Artikel+Lieferdatum")
            {
                var xOrder = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.ArtikelItem.Artnr",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder);

                var xOrder2 = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.LieferDatum",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder2);

                lanveNiaBrowseGridKonfauswGefaehrdeteKA.ReloadTableSettings();
            }
            if (xSort == "Kunde+Artikel+Lieferdatum")
            {
                var xOrder = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.Kunde.Kdnr",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder);

                var xOrder2 = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.ArtikelItem.Artnr",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder2);


                var xOrder3 = new ubSortListItem
                {
                    Sortierung = SortOrder.Ascending,
                    Spalte = "RefAufpoItem.LieferDatum",
                    JustTemporary = true
                };
                lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Add(xOrder3);

                lanveNiaBrowseGridKonfauswGefaehrdeteKA.ReloadTableSettings();
            }
        }

        /// <summary>
        /// The sort list is cleared first so that the new choice replaces the old columns; this
        /// also happens when the sender is not the combo.
        /// </summary>
        private void TscmbSortierungSelectedIndexChanged(object xSender, EventArgs xE)
        {
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.Adaptor.SortierungsListe.Clear();
            if (!(xSender is ToolStripComboBox xCombo))
                return;
            if (xCombo.SelectedItem != null)
                SortList((string)xCombo.SelectedItem);
        }

        /// <summary>
        /// Commits any pending grid edit, such as a checkbox click, before the filter state
        /// changes.
        /// </summary>
        private void TsFilterCheckedChanged(object xSender, EventArgs xE)
        {
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefDataGridView.EndEdit();
            if (!(MdiParent is lanveNiaKonfliktAuswertung xForm))
                return;
            // Turning the filter off also empties the parent's BA list, so all rows are unchecked
            // on the next reload.
            if (!tsFilter.Checked)
                xForm.BAFilterListe.Clear();

            // The parent's flag mirrors the button, and the button text names the action the next
            // click performs; no reload is started here.
            xForm.BAFilterAktiv = tsFilter.Checked;
            tsFilter.Text = tsFilter.Checked ? "BA-Selektion deaktivieren" : "BA-Selektion aktivieren"; 
        }
        
        /// <summary>
        /// Opens the help window for this form's Name, owned by the main handle form.
        /// </summary>
        private void TsHilfeClick(object xSender, EventArgs xE)
        {
            var frmHelpdesk = new lanveNiaHelpdesk(Name, null);
            frmHelpdesk.Owner = SchedMainManager.HandleForm;
            frmHelpdesk.Show();
        }

        /// <summary>
        /// A manual refresh keeps the current rows visible while loading, since RefList is already
        /// set.
        /// </summary>
        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            ReloadAsync();
        }

        private void TsSearchArbgangClick(object xSender, EventArgs xE)
        {
            SearchAg();
        }
    }
}
