/*
 * Lists the orders from DataStoreManager.BetaufList whose operations are all still unprocessed and
 * none of which is an actual operation, shows them in the upper grid, and fills the lower grid
 * with the operations of the selected order. The order list is rebuilt only when the window is
 * shown and when the refresh button is clicked. In the lower grid, a double click or the search
 * button passes the selected operation to SearchTimeBarItem, and each dropdown entry runs
 * ArbgangFunktionenOptionenManager for the current operation. The splitter position is restored
 * from and saved to SettingsHelper.IntSetting.NeueBASplitPos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Dialog für alle neuen Betriebsaufträge
    /// </summary>
    public partial class lanveNiaNeueBA : lanveNiaMetroForm
    {
        /// <summary>
        /// Konstructor
        /// </summary>
        public lanveNiaNeueBA()
        {
            this.InitializeComponent();

            // One dropdown entry per ubEnumFuncQuersprung value; its Tag keeps the enum value so
            // ItemClick can cast it back, and its text comes from EnumDescriptionManager.
            foreach (ubEnumFuncQuersprung Qs in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                ToolStripMenuItem TsItem = new ToolStripMenuItem()
                {
                    Text = EnumDescriptionManager.GetEnumDescription(Qs),
                Tag = Qs,
                };

                TsItem.Click += this.ItemClick;

                this.tsQuersprung.DropDownItems.Add(TsItem);
            }

            // Hooked up here because InitializeComponent wires only the two toolbar buttons and
            // the Shown event.
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.CellDoubleClick += this.RefDataGridViewCellDoubleClick;
        }

        /// <summary>
        /// Lade die Betiebsaufträge
        /// </summary>
        /// <param name="xIsFirstLoad">True wenn es das erste Laden ist. Dann wird der erste Eintrag gesetzt</param>
        private void LoadBa(bool xIsFirstLoad)
        {
            // The selection handler is detached while the list is replaced, so rebinding cannot
            // fill the lower grid with a half-built list; it is attached again after binding.
            this.lanveNiaBrowseGridNeueBA.RefDataGridView.SelectionChanged -= this.RefDataGridViewSelectionChanged;
            this.labelLoading.Visible = true;
            // Lets the loading label paint before the filter loop blocks the UI thread.
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;

            List<ubBoBetauf> TempList = new List<ubBoBetauf>();
            // The shared list is locked only while it is read; the grid gets the separate
            // TempList.
            lock (DataStoreManager.BetaufList)
            {
                foreach (ubBoBetauf Ba in DataStoreManager.BetaufList)
                {
                    // Orders without operations are skipped, and an order is kept only if no
                    // operation has a state other than Unbearbeitet and no operation returns true
                    // from istIstArbgang. Example: three unprocessed operations where one is an
                    // actual operation means the order is left out.
                    if (Ba.ArbgangListe.Count > 0)
                    {
                        if (Ba.ArbgangListe.FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.Unbearbeitet) == null)
                        {
                            if (Ba.ArbgangListe.FirstOrDefault(xF => xF.istIstArbgang()) == null)
                            {
                                TempList.Add(Ba);
                            }
                        }
                    }
                }
            }

            this.lanveNiaBrowseGridNeueBA.RefList = TempList;

            Cursor.Current = Cursors.Default;
            this.labelLoading.Visible = false;
            Application.DoEvents();
            this.lanveNiaBrowseGridNeueBA.RefDataGridView.SelectionChanged += this.RefDataGridViewSelectionChanged;

            // FirstRow runs after the handler is attached again, so a selection change it causes
            // reaches RefDataGridViewSelectionChanged and fills the lower grid.
            if (xIsFirstLoad)
            {
                this.lanveNiaBrowseGridNeueBA.FirstRow();
            }
        }

        /// <summary>
        /// Doppelklick auf einen Arbeitsgang
        /// </summary>
        private void RefDataGridViewCellDoubleClick(Object xSender, DataGridViewCellEventArgs xE)
        {
            this.SearchAg();
        }

        /// <summary>
        /// Die Auswahl hat sich geändert
        /// </summary>
        private void RefDataGridViewSelectionChanged(Object xSender, EventArgs xE)
        {
            // The grid has no current cell when it is empty.
            if (this.lanveNiaBrowseGridNeueBA.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            ubBoBetauf RefBetauf;
            try
            {
                // A row that is not bound to a ubBoBetauf gives null through the cast, and any
                // exception during the row lookup is treated the same way.
                RefBetauf = (this.lanveNiaBrowseGridNeueBA.RefDataGridView.Rows[this.lanveNiaBrowseGridNeueBA.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoBetauf);
            }
            catch (Exception)
            {
                RefBetauf = null;
            }

            if (RefBetauf == null)
            {
                return;
            }

            // The lower grid is bound directly to the order's own ArbgangListe; clearing the
            // selection and then calling FirstRow moves it to the top.
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefList = RefBetauf.ArbgangListe;
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.ClearSelection();
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.FirstRow();
        }

        /// <summary>
        /// Suche nach einem Arbeitsgang
        /// </summary>
        private void SearchAg()
        {
            // SearchAg reads the row of the first selected cell, while ItemClick uses the current
            // cell.
            if (this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.SelectedCells.Count <= 0)
            {
                return;
            }

            // When ErledigteAGAusblenden is set and the operation is FertigenBeendet, a message is
            // shown and no search is run.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden && (this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.Rows[this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                MessageBox.Show(TextRessource.ArbeitsgangWurdeInDerGrafikNichtGefundenDaDieserBereitsBeendetIst, TextRessource.Leitstand, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Passes the order number as a string, the operation's Arbposnr and true.
            SearchTimeBarItem.SearchForArbgang((this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.Rows[this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).BetaufItem.Betaufnr.ToString(), (this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.Rows[this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).Arbposnr, true);
        }

        /// <summary>
        /// Die Trennlinie wurde verschoben
        /// </summary>
        private void SplitContainerSplitterMoved(Object xSender, SplitterEventArgs xE)
        {
            // Stores the new distance on every move of the splitter.
            SettingsHelper.IntSetting.NeueBASplitPos = this.splitContainer.SplitterDistance;
        }

        /// <summary>
        /// Aktualisieren
        /// </summary>
        private void TsRefreshClick(Object xSender, EventArgs xE)
        {
            this.LoadBa(false);
        }

        /// <summary>
        /// Suche nach Arbeitsgang
        /// </summary>
        private void TsSearchAgClick(Object xSender, EventArgs xE)
        {
            this.SearchAg();
        }

        /// <summary>
        /// Das Fenster wurde angezeigt
        /// </summary>
        private void LeitstandNeueBaShown(Object xSender, EventArgs xE)
        {
            // Lets the form finish painting before the stored position is applied and the data is
            // loaded.
            Application.DoEvents();

            // Setting SplitterDistance can raise SplitterMoved, so the handler is attached only
            // afterwards and the stored value is not written back during the restore.
            this.splitContainer.SplitterDistance = SettingsHelper.IntSetting.NeueBASplitPos;
            this.splitContainer.SplitterMoved += this.SplitContainerSplitterMoved;
            this.LoadBa(true);
        }

        /// <summary>
        /// Ein Menüpunkt wurde geklickt
        /// </summary>
        private void ItemClick(Object xSender, EventArgs xE)
        {
            if (this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            ubBoArbeitsgang RefArbgang;
            try
            {
                // Same lookup as for orders: a failed or non-matching lookup yields null and
                // nothing is run.
                RefArbgang = (this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.Rows[this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoArbeitsgang);
            }
            catch (Exception)
            {
                RefArbgang = null;
            }

            if (RefArbgang == null)
            {
                return;
            }

            new ArbgangFunktionenOptionenManager()
            {
                // The sender is the menu item built in the constructor, and its Tag holds the
                // chosen function.
                FuncEnum = (ubEnumFuncQuersprung)(xSender as ToolStripMenuItem).Tag,
                RefArbgang = RefArbgang,
            }.DoArbgangFunktionenOptionenManager();
        }
    }
}
