/*
 * Shows the production orders whose status number is at least 10 and below 20 in an upper grid,
 * and the operations of the selected order in a lower grid. When the form is shown, it restores
 * the splitter position, starts tracking splitter moves and calls LoadBa. LoadBa wraps each
 * matching order with a message and a material state, binds the list, then re-attaches the
 * selection handler that fills the lower grid. Printing passes the selected order number to
 * QuersprungManager with a fast-print flag and sets the order object to status 20. The quick-jump
 * menu has one item per ubEnumFuncQuersprung value, and the fast-print check is read from settings
 * at construction and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Liste noch nicht gedruckter Betriebsaufträge
    /// </summary>
    public class lanveNiaUngedruckteBA : lanveNiaMetroForm
    {
        #region Designer
        /// <summary>
        /// Container disposed in Dispose; lanveNiaLabel7 is created with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.ToolStripSplitButton tsPrint;
        private System.Windows.Forms.ToolStripMenuItem schnelldruckToolStripMenuItem;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private lanveNiaLabel lanveNiaLabel7;
        private System.Windows.Forms.Panel panelArbeitsgaengeHeader;
        private lanveNiaBrowseGrid lanveNiaBrowseGridUngedruckteBAArbeitsgaenge;
        private ToolStripDropDownButton tsQuersprung;
        private ToolStripButton tsSearchAG;
        private ToolStrip toolStrip2;
        private lanveNiaBrowseGrid lanveNiaBrowseGridUngedruckteBA;
        /// <summary>
        /// Made visible only while LoadBa builds the list.
        /// </summary>
        private System.Windows.Forms.Label labelLoading;
        /// <summary>
        /// Its SplitterDistance is restored from and written back to
        /// SettingsHelper.IntSetting.UngedruckteBASplitPos.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        #endregion Designer

        /// <summary>
        /// Konstruktor
        /// </summary>
        public lanveNiaUngedruckteBA()
        {
            // Must run first, because the loop below and the settings line use tsQuersprung and
            // schnelldruckToolStripMenuItem, which are created here.
            InitializeComponent();

            // Quersprungitems hinzufügen
            foreach (ubEnumFuncQuersprung xQSEnum in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                // Tag keeps the enum value so that ItemClick can cast it back to
                // ubEnumFuncQuersprung without looking at the text.
                ToolStripDropDownItem xToolStripItem = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(xQSEnum),
                    Tag = xQSEnum
                };
                // Every quick-jump item shares this one handler; the clicked item is told apart
                // only by its Tag.
                xToolStripItem.Click += ItemClick;
                tsQuersprung.DropDownItems.Add(xToolStripItem);
            }

            // Restores the saved fast-print choice; LeitstandUngedruckteBaFormClosing writes it
            // back.
            schnelldruckToolStripMenuItem.Checked = SettingsHelper.ExtSetting.UngedruckteBASchnelldruck;
        }

        /// <summary>
        /// Liste der ungedruckten BA laden
        /// </summary>
        private void LoadBa()
        {
            // Detached while the grid is rebound so that binding does not fire the handler on a
            // half-built list; it is re-attached after binding.
            lanveNiaBrowseGridUngedruckteBA.RefDataGridView.SelectionChanged -= RefDataGridViewSelectionChanged;
            labelLoading.Visible = true;
            // Lets the loading label paint before the loop below blocks the UI thread.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            List<ubUngedruckterBA> xUngedruckteBaList = new List<ubUngedruckterBA>();

            // Status 10 is included and 20 is excluded, e.g. 10 and 19 qualify. PrintBa sets 20,
            // so a printed order drops out on the next reload.
            foreach (ubBoBetauf xBetaufItem in DataStoreManager.BetaufList.FindAll(xF => xF.BAStatusNummer < 20 && xF.BAStatusNummer >= 10))
            {
                ubUngedruckterBA xUngedruckterBaItem = new ubUngedruckterBA
                {
                    ID = xBetaufItem.ID,
                    BetaufItem = xBetaufItem
                };

                // Meldung
                if (xBetaufItem.ArbgangListe.Count == 0)
                {
                    // With no operations, an empty variant string from VfpDataHandler gives
                    // Neuteil; any other string gives KeinAPLStammExistiert.
                    if (VfpDataHandler.GetStammVarianten(xBetaufItem.ArtikelItem.Artnr) == string.Empty)
                    {
                        xUngedruckterBaItem.Meldung = ubEnumUngedruckteBAStatus.Neuteil;
                        xUngedruckterBaItem.MeldungText = EnumDescriptionManager.GetEnumDescription(ubEnumUngedruckteBAStatus.Neuteil);
                    }
                    else
                    {
                        xUngedruckterBaItem.Meldung = ubEnumUngedruckteBAStatus.KeinAPLStammExistiert;
                        xUngedruckterBaItem.MeldungText = EnumDescriptionManager.GetEnumDescription(ubEnumUngedruckteBAStatus.KeinAPLStammExistiert);
                    }
                }
                else if (xBetaufItem.ArbgangListeKomplett.Count(xF => xF.Maschplan) == 0)
                {
                    // Reached when operations exist but none in ArbgangListeKomplett has Maschplan
                    // set; if some do, Meldung and MeldungText keep their defaults.
                    xUngedruckterBaItem.Meldung = ubEnumUngedruckteBAStatus.BaugruppeFremdteil;
                    xUngedruckterBaItem.MeldungText = EnumDescriptionManager.GetEnumDescription(ubEnumUngedruckteBAStatus.BaugruppeFremdteil);
                }

                // Materialstand
                if (xBetaufItem.Status_LG)
                {
                    // Status_LG takes precedence, so open material orders are not checked for an
                    // order already marked by it.
                    xUngedruckterBaItem.Materialstand = ubEnumMaterialStand.Bereitgestellt;
                }
                else if (xBetaufItem.OffeneMaterialBestellungen.Count == 0)
                {
                    xUngedruckterBaItem.Materialstand = ubEnumMaterialStand.Eigenfertigung;
                }
                else
                {
                    // Appends the rest quantity and end date of every order with the same article
                    // number, including this order itself, to MeldungText. Two matches give "5 /
                    // d1, 3 / d2, " with a trailing separator, added after any message text set
                    // above.
                    foreach (ubBoBetauf xMatBetauf in DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem.Artnr == xBetaufItem.ArtikelItem.Artnr))
                    {
                        xUngedruckterBaItem.MeldungText += $"{xMatBetauf.Restmenge} / {xMatBetauf.EndeDat}, ";
                    }

                    xUngedruckterBaItem.Materialstand = ubEnumMaterialStand.Bestellt;
                }

                xUngedruckteBaList.Add(xUngedruckterBaItem);
            }

            // Replaces the previous list as a whole; rows are not merged.
            lanveNiaBrowseGridUngedruckteBA.RefList = xUngedruckteBaList;

            Cursor.Current = Cursors.Default;
            labelLoading.Visible = false;

            // Lets the grid finish painting the new rows before the selection handler is hooked up
            // again.
            Application.DoEvents();
            lanveNiaBrowseGridUngedruckteBA.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
            // Clears the lower grid first, so that it stays empty if the call below returns early
            // because there is no current row.
            lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefList = null;
            // Called by hand because no SelectionChanged event was delivered while the handler was
            // detached.
            RefDataGridViewSelectionChanged(lanveNiaBrowseGridUngedruckteBA.RefDataGridView, EventArgs.Empty);
        }

        /// <summary>
        /// der aktuell ausgewählte BA wird gedruckt
        /// </summary>
        /// <param name="xSchnelldruck">Schnelldruck aktiv?</param>
        private void PrintBa(bool xSchnelldruck)
        {
            // Without a current cell there is no selected order, so nothing is printed.
            if (lanveNiaBrowseGridUngedruckteBA.RefDataGridView.CurrentCell == null)
                return;

            ubBoBetauf xBetaufItem;
            // A row whose bound item is not a ubUngedruckterBA makes the cast null and the member
            // access throw; the catch turns that into null.
            try { xBetaufItem = (lanveNiaBrowseGridUngedruckteBA.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteBA.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubUngedruckterBA).BetaufItem; }
            catch (Exception) { xBetaufItem = null; }
            if (xBetaufItem == null)
                return;

            if (xSchnelldruck)
            {
                // The two calls differ only in the last argument: .T. when fast print is checked
                // and .F. otherwise.
                QuersprungManager.DoQuersprung("BETDRU", $"{xBetaufItem.Betaufnr}, {xBetaufItem.Betaufnr}, 3, .T.", true);
            }
            else
            {
                QuersprungManager.DoQuersprung("BETDRU", $"{xBetaufItem.Betaufnr}, {xBetaufItem.Betaufnr}, 3, .F.", true);
            }

            // Changes only the order object; the row stays in the current list until LoadBa runs
            // again, where status 20 filters it out.
            xBetaufItem.Gedruckt = true;
            xBetaufItem.BAStatusNummer = 20;

            // Redraws the grid so the changed values of the bound object are shown.
            lanveNiaBrowseGridUngedruckteBA.Refresh();
        }

        /// <summary>
        /// Arbeitsgänge der aktuellen Zeile anzeigen
        /// </summary>
        /// <param name="xSender">Object, das den Aufruf gestartet hat</param>
        /// <param name="xE">zugehörige Eventargs</param>
        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            // Returns early on an empty grid, leaving whatever the lower grid already shows.
            if (lanveNiaBrowseGridUngedruckteBA.RefDataGridView.CurrentCell == null)
                return;

            ubBoBetauf xBetaufItem;
            try { xBetaufItem = (lanveNiaBrowseGridUngedruckteBA.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteBA.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubUngedruckterBA).BetaufItem; }
            catch (Exception) { xBetaufItem = null; }
            if (xBetaufItem == null)
                return;

            // Binds ArbgangListe, not ArbgangListeKomplett, which LoadBa uses for the Maschplan
            // check.
            lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefList = xBetaufItem.ArbgangListe;
            // Clearing the selection before FirstRow leaves the lower grid positioned at its first
            // row.
            lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.FirstRow();
        }

        /// <summary>
        /// Zeitbalken vom ausgewählten Arbeitsgang suchen
        /// </summary>
        private void SearchAg()
        {
            // Keine Markierung in der Liste vorhanden -> Suche abbrechen
            if (lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.SelectedCells.Count <= 0) return;

            // When finished operations are hidden in the graphic, one with state FertigenBeendet
            // cannot be found there, so a message is shown instead. The row comes from
            // SelectedCells[0], not from CurrentCell as in ItemClick.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden && (lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                MessageBox.Show(@"Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", @"Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Passes the order number as a string and the position number of the operation in the
            // first selected cell's row.
            SearchTimeBarItem.SearchForArbgang((lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).BetaufItem.Betaufnr.ToString(), (lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).Arbposnr, true);
        }

        /// <summary>
        /// Die Liste hat ihre Größe verändert -> aktuellen Wert merken
        /// </summary>
        /// <param name="xSender">Object, das den Aufruf gestartet hat</param>
        /// <param name="xE">zugehörige Eventargs</param>
        private void SplitContainerSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            // Saved on every move; the handler is only attached after LeitstandUngedruckteBaShown
            // has restored the value.
            SettingsHelper.IntSetting.UngedruckteBASplitPos = splitContainer.SplitterDistance;
        }

        /// <summary>
        /// Event: Button zum Drucken wurde angeklickt
        /// </summary>
        /// <param name="xSender">Object, das den Aufruf gestartet hat</param>
        /// <param name="xE">zugehörige Eventargs</param>
        private void TsPrintClick(object xSender, EventArgs xE)
        {
            // Uses whatever fast-print state the checkable menu item has at the moment of the
            // click.
            PrintBa(schnelldruckToolStripMenuItem.Checked);
        }

        #region Button: Grid aktualisieren

        /// <summary>
        /// Event: Button zum Aktualisieren wurde angeklickt
        /// </summary>
        /// <param name="sender">Object, das den Aufruf gestartet hat</param>
        /// <param name="e">zugehörige Eventargs</param>
        private void TsRefreshClick(object sender, EventArgs e)
        {
            // Rebuilds the whole list from DataStoreManager.BetaufList, which also drops orders
            // printed since the last load.
            LoadBa();
        }

        #endregion Button: Grid aktualisieren

        #region Button: Arbeitsgang suchen

        /// <summary>
        /// Event: Button ausführen zum Suchen des Arbeitsgangs auf der Grafik angeklickt
        /// </summary>
        /// <param name="xSender">Object, das den Aufruf gestartet hat</param>
        /// <param name="xE">zugehörige Eventargs</param>
        private void TsSearchAgClick(object xSender, EventArgs xE)
        {
            // Searches for the operation selected in the lower grid, not for the selected order.
            SearchAg();
        }

        #endregion Button: Arbeitsgang suchen

        /// <summary>
        /// Event: Formular wird geschlossen.
        /// </summary>
        /// <param name="sender">Object, das den Aufruf gestartet hat</param>
        /// <param name="e">zugehörige Eventargs</param>
        private void LeitstandUngedruckteBaFormClosing(object sender, FormClosingEventArgs e)
        {
            // Persönliche Einstellungen speichern
            SettingsHelper.ExtSetting.UngedruckteBASchnelldruck = schnelldruckToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Event: Wird angezeigt
        /// </summary>
        /// <param name="sender">Object, das den Aufruf gestartet hat</param>
        /// <param name="e">zugehörige Eventargs</param>
        private void LeitstandUngedruckteBaShown(object sender, EventArgs e)
        {
            // Lets the form finish showing before the splitter is moved and the list is loaded.
            Application.DoEvents();
            // Set before the SplitterMoved handler is attached, so restoring the position does not
            // save it again.
            splitContainer.SplitterDistance = SettingsHelper.IntSetting.UngedruckteBASplitPos;
            splitContainer.SplitterMoved += SplitContainerSplitterMoved;
            // The first load happens here, not in the constructor, so the form is already visible
            // while loading.
            LoadBa();
        }

        #region Mehrfachklick

        /// <summary>
        /// Click einer einzelnen DropDownItem
        /// </summary>
        /// <param name="xSender">Object, das den Aufruf gestartet hat</param>
        /// <param name="xE">zugehörige Eventargs</param>
        private void ItemClick(object xSender, EventArgs xE)
        {
            // Works on the current row of the operations grid; with no current cell the click does
            // nothing.
            if (lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.CurrentCell == null)
                return;

            ubBoArbeitsgang xArbgangItem;
            try { xArbgangItem = lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoArbeitsgang; }
            catch (Exception) { xArbgangItem = null; }
            if (xArbgangItem == null)
                return;

            // The sender is expected to be one of the menu items built in the constructor, whose
            // Tag holds the function value.
            ArbgangFunktionenOptionenManager xMgr = new ArbgangFunktionenOptionenManager
            {
                FuncEnum = (ubEnumFuncQuersprung)(xSender as ToolStripMenuItem).Tag,
                RefArbgang = xArbgangItem
            };
            xMgr.DoArbgangFunktionenOptionenManager();
        }

        #endregion Mehrfachklick

        #region Designer generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container of components before the base form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaUngedruckteBA));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.schnelldruckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.labelLoading = new System.Windows.Forms.Label();
            this.lanveNiaBrowseGridUngedruckteBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsSearchAG = new System.Windows.Forms.ToolStripButton();
            this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panelArbeitsgaengeHeader = new System.Windows.Forms.Panel();
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelArbeitsgaengeHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsPrint});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(809, 25);
            this.toolStrip1.TabIndex = 38;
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
            this.tsRefresh.Click += TsRefreshClick;
            // 
            // tsPrint
            // 
            this.tsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schnelldruckToolStripMenuItem});
            this.tsPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsPrint.Image")));
            this.tsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrint.Name = "tsPrint";
            this.tsPrint.Size = new System.Drawing.Size(32, 22);
            this.tsPrint.Text = "Laufkarte drucken";
            this.tsPrint.ButtonClick += TsPrintClick;
            // 
            // schnelldruckToolStripMenuItem
            // 
            this.schnelldruckToolStripMenuItem.CheckOnClick = true;
            this.schnelldruckToolStripMenuItem.Name = "schnelldruckToolStripMenuItem";
            this.schnelldruckToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.schnelldruckToolStripMenuItem.Text = "Schnelldruck";
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(848, 25);
            this.miniToolStrip.TabIndex = 44;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Location = new System.Drawing.Point(23, 90);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.labelLoading);
            this.splitContainer.Panel1.Controls.Add(this.lanveNiaBrowseGridUngedruckteBA);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer.Panel2.Controls.Add(this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge);
            this.splitContainer.Panel2.Controls.Add(this.panelArbeitsgaengeHeader);
            this.splitContainer.Size = new System.Drawing.Size(803, 459);
            this.splitContainer.SplitterDistance = 279;
            this.splitContainer.TabIndex = 44;
            // 
            // labelLoading
            // 
            this.labelLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLoading.AutoSize = true;
            this.labelLoading.BackColor = System.Drawing.SystemColors.Window;
            this.labelLoading.Location = new System.Drawing.Point(290, 162);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(277, 14);
            this.labelLoading.TabIndex = 41;
            this.labelLoading.Text = "Ungedruckte Betriebsaufträge werden geladen...";
            // 
            // lanveNiaBrowseGridUngedruckteBA
            // 
            this.lanveNiaBrowseGridUngedruckteBA.BrowseTableSetting = null;
            this.lanveNiaBrowseGridUngedruckteBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridUngedruckteBA.GridPreference = "GirdUngedruckteBA";
            this.lanveNiaBrowseGridUngedruckteBA.HideActRectangle = false;
            this.lanveNiaBrowseGridUngedruckteBA.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridUngedruckteBA.Name = "lanveNiaBrowseGridUngedruckteBA";
            this.lanveNiaBrowseGridUngedruckteBA.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridUngedruckteBA.RefList = null;
            this.lanveNiaBrowseGridUngedruckteBA.Size = new System.Drawing.Size(801, 277);
            this.lanveNiaBrowseGridUngedruckteBA.TabIndex = 40;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSearchAG,
            this.tsQuersprung});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(801, 25);
            this.toolStrip2.TabIndex = 47;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsSearchAG
            // 
            this.tsSearchAG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchAG.Image = ((System.Drawing.Image)(resources.GetObject("tsSearchAG.Image")));
            this.tsSearchAG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchAG.Name = "tsSearchAG";
            this.tsSearchAG.Size = new System.Drawing.Size(23, 22);
            this.tsSearchAG.Text = "Arbeitsgang suchen";
            this.tsSearchAG.Click += TsSearchAgClick;
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = ((System.Drawing.Image)(resources.GetObject("tsQuersprung.Image")));
            this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
            this.tsQuersprung.Text = "Quersprünge";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // lanveNiaBrowseGridUngedruckteBAArbeitsgaenge
            // 
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.GridPreference = "GridUngedruckteBAArbeitsgaenge";
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.Location = new System.Drawing.Point(0, 49);
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.Name = "lanveNiaBrowseGridUngedruckteBAArbeitsgaenge";
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.RefList = null;
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.Size = new System.Drawing.Size(801, 122);
            this.lanveNiaBrowseGridUngedruckteBAArbeitsgaenge.TabIndex = 46;
            // 
            // panelArbeitsgaengeHeader
            // 
            this.panelArbeitsgaengeHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelArbeitsgaengeHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panelArbeitsgaengeHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArbeitsgaengeHeader.Controls.Add(this.lanveNiaLabel7);
            this.panelArbeitsgaengeHeader.Location = new System.Drawing.Point(0, 28);
            this.panelArbeitsgaengeHeader.Name = "panelArbeitsgaengeHeader";
            this.panelArbeitsgaengeHeader.Size = new System.Drawing.Size(801, 21);
            this.panelArbeitsgaengeHeader.TabIndex = 45;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel7.LabeledControl = null;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(8, 3);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(79, 14);
            this.lanveNiaLabel7.TabIndex = 28;
            this.lanveNiaLabel7.Text = "Arbeitsgänge";
            // 
            // lanveNiaUngedruckteBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(849, 552);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "lanveNiaUngedruckteBA";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "Ungedruckte Betriebsaufträge";
            this.FormClosing += LeitstandUngedruckteBaFormClosing;
            this.Shown += LeitstandUngedruckteBaShown;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelArbeitsgaengeHeader.ResumeLayout(false);
            this.panelArbeitsgaengeHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
