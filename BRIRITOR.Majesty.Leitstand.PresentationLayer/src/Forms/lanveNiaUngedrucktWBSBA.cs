/*
 * Shows the production orders whose goods slip is not yet printed and lets the user print them or
 * jump from their operations to other functions. LoadBa filters DataStoreManager.BetaufList into
 * the upper grid. Each change of the upper grid's selection binds the chosen order's operation
 * list into the lower grid. Printing hands the current order to QuersprungManager and marks it as
 * printed. The upper toolbar holds refresh and print. The lower toolbar holds operation search and
 * a drop-down built from ubEnumFuncQuersprung. The splitter position and the quick-print flag are
 * kept in SettingsHelper between sessions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class lanveNiaUngedrucktWBSBA : lanveNiaMetroForm
    {
        #region Variables

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsRefresh;
        private ToolStripSplitButton tsPrint;
        private ToolStripMenuItem schnelldruckToolStripMenuItem;
        private SplitContainer splitContainer;
        private lanveNiaLabel lanveNiaLabel7;
        private Panel panelArbeitsgaengeHeader;
        /// <summary>
        /// Detail grid that shows the operations of the order selected in the upper grid.
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge;
        private ToolStripDropDownButton tsQuersprung;
        private ToolStripButton tsSearchAG;
        private ToolStrip toolStrip2;
        private lanveNiaBrowseGrid lanveNiaBrowseGridUngedruckteWBSBA;
        private Label labelLoading;

        #endregion

        #region Constructor

        /// <summary>
        /// Erzeugt neue Instanz der Klasse <b>lanveNiaUngedrucktWBSBA</b>.
        /// </summary>
        #region + lanveNiaUngedruckteBA() ...
        public lanveNiaUngedrucktWBSBA()
        {
            // Must run first, because the loop below fills tsQuersprung and the next step reads
            // schnelldruckToolStripMenuItem, and both are created there.
            InitializeComponent();

            // Adds one menu item per enum value, labelled with its description. The enum value
            // goes in Tag so that the shared ItemClick handler can tell which function was picked.
            foreach (ubEnumFuncQuersprung enumVal in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                var funcItem = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(enumVal),
                    Tag = enumVal
                };

                funcItem.Click += ItemClick;

                tsQuersprung.DropDownItems.Add(funcItem);
                
            }

            // Restores the saved quick-print choice; the closing handler writes it back.
            schnelldruckToolStripMenuItem.Checked = SettingsHelper.ExtSetting.UngedruckteWBSBASchnelldruck;
        }
        #endregion

        #endregion

        #region Eventhandler

        #region + ItemClick() ...
        /// <summary>
        /// Turns the current row of the operations grid into a ubBoArbeitsgang. When there is no
        /// current cell, the lookup throws, or the row holds something else, nothing happens.
        /// </summary>
        private void ItemClick(object sender, EventArgs e)
        {
            if (lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.CurrentCell == null)
                return;

            ubBoArbeitsgang refBoArbeitsgang;

            try
            {
                refBoArbeitsgang = lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoArbeitsgang;
            }
            catch (Exception)
            {
                refBoArbeitsgang = null;
            }

            if (refBoArbeitsgang == null)
                return;

            // The function to run comes from the Tag of the clicked menu item, which the
            // constructor set.
            var arbgangFunktionenOptionenManager = new ArbgangFunktionenOptionenManager
                                                       {
                                                           FuncEnum = (ubEnumFuncQuersprung)(sender as ToolStripMenuItem).Tag,
                                                           RefArbgang = refBoArbeitsgang
                                                       };

            arbgangFunktionenOptionenManager.DoArbgangFunktionenOptionenManager();
        }
        #endregion

        #region + tsPrint_Click() ...
        /// <summary>
        /// Bound to ButtonClick, so only the button face prints. The arrow only opens the
        /// quick-print item, and CheckOnClick toggles it.
        /// </summary>
        private void tsPrint_Click(object sender, EventArgs e)
        {
            PrintWbs(schnelldruckToolStripMenuItem.Checked);
        }
        #endregion

        #region + tsRefresh_Click() ...
        private void tsRefresh_Click(object sender, EventArgs e)
        {
            LoadBa();
        }
        #endregion

        #region + tsSearchAG_Click() ...
        private void tsSearchAG_Click(object sender, EventArgs e)
        {
            SearchAg();
        }
        #endregion

        #region + lanveNiaUngedruckteBA_Shown() ...
        private void lanveNiaUngedruckteBA_Shown(object sender, EventArgs e)
        {
            // Lets the form paint before the splitter is set and the data is loaded.
            System.Windows.Forms.Application.DoEvents();

            splitContainer.SplitterDistance = SettingsHelper.IntSetting.UngedruckteWBSBASplitPos;

            // Subscribed only after the saved distance is applied, so restoring it does not write
            // it straight back. Every later move by the user is stored.
            splitContainer.SplitterMoved += SplitContainerSplitterMoved;

            LoadBa();
        }
        #endregion

        #region + refDataGridView_SelectionChanged() ...
        /// <summary>
        /// Keeps the detail grid in step with the current order. With no current cell or a row that
        /// is not a ubBoBetauf, the detail grid keeps its previous contents.
        /// </summary>
        private void refDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.CurrentCell == null)
                return;

            ubBoBetauf refBoBetauf;
            try
            {
                refBoBetauf = lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoBetauf;
            }
            catch (Exception)
            {
                refBoBetauf = null;
            }
            if (refBoBetauf == null)
                return;

            // Binds the order's own ArbgangListe instead of a filtered copy.
            lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefList = refBoBetauf.ArbgangListe;

            //Auswahl aufheben
            lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.ClearSelection();

            //Erste Zeile auswählen
            lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.FirstRow();


        }
        #endregion

        #region + lanveNiaUngedrucktWbsbaFormClosing() ...
        /// <summary>
        /// Persists the quick-print flag. The splitter position is already saved on every move.
        /// </summary>
        private void LanveNiaUngedrucktWbsbaFormClosing(object xSender, FormClosingEventArgs xE)
        {
            //schnelldruck Setting speichern
            SettingsHelper.ExtSetting.UngedruckteWBSBASchnelldruck = schnelldruckToolStripMenuItem.Checked;
        }

        #endregion

        #endregion

        #region Current Functions

        /// <summary>
        /// Reloads the list of unprinted orders and refreshes the detail grid once at the end.
        /// </summary>
        private void LoadBa()
        {
            // Detached while RefList is replaced, so that selection changes during rebinding do
            // not repeatedly rebind the detail grid.
            lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.SelectionChanged -= refDataGridView_SelectionChanged;
            labelLoading.Visible = true;
            // Pumps messages so the loading label and the wait cursor show before the filter runs.
            System.Windows.Forms.Application.DoEvents();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // FindAll builds a new list. For example, with three orders of which one has
            // WBSGedruckt true, the grid shows two rows.
            lanveNiaBrowseGridUngedruckteWBSBA.RefList = DataStoreManager.BetaufList.FindAll(xF => xF.WBSGedruckt == false);



            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            labelLoading.Visible = false;
            System.Windows.Forms.Application.DoEvents();
            lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.SelectionChanged += refDataGridView_SelectionChanged;
            // Clears the detail grid, then calls the handler by hand so the detail grid matches
            // the row that is current after binding. If the list is empty, CurrentCell is null and
            // the detail grid stays empty.
            lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefList = null;
            refDataGridView_SelectionChanged(lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView, EventArgs.Empty);
        }

        /// <summary>
        /// Prints the slip of the current order. The two branches differ only in the last argument,
        /// which carries the quick-print flag.
        /// </summary>
        private void PrintWbs(bool xSchnelldruck)
        {
            if (lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.CurrentCell == null)
                return;

            ubBoBetauf refBoBetauf;
            try
            {
                refBoBetauf = lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteWBSBA.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoBetauf;
            }
            catch (Exception)
            {
                refBoBetauf = null;
            }

            if (refBoBetauf == null)
                return;

            if (xSchnelldruck)
            {
                // The order number is inserted as the first item of the parameter string. For
                // example, order 4711 gives "4711, '', 0, 0, 0, '', '', .T.".
                QuersprungManager.DoQuersprung("BETSTART", string.Format("{0}, '', 0, 0, 0, '', '', .T.", refBoBetauf.Betaufnr), true);
            }
            else
            {
                QuersprungManager.DoQuersprung("BETSTART", string.Format("{0}, '', 0, 0, 0, '', '', .T.", refBoBetauf.Betaufnr), false);
            }

            // Sets the flag only in memory. The row stays visible until the next LoadBa, whose
            // filter then drops it. Refresh just redraws the grid.
            refBoBetauf.WBSGedruckt = true;

            lanveNiaBrowseGridUngedruckteWBSBA.Refresh();
        }
        /// <summary>
        /// Uses the first selected cell of the operations grid, not the current cell that ItemClick
        /// uses.
        /// </summary>
        private void SearchAg()
        {
            /// Bei keinen markierten Zelle abbrechen
            if (
                lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.SelectedCells.Count <= 0)
                return;

            /// Wenn die Anzeige von erledigten Arbeitsgängen deaktiviert ist
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden)
            {
                /// Referenz auf Arbeitsgang
                var refArbeitsgang = lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.Rows[
                        lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex]
                    .DataBoundItem as ubBoArbeitsgang;

                // Checked only when hiding finished operations is enabled. A finished operation
                // then gets a message instead of a search in the graphic.
                if (refArbeitsgang.Zustand == ubEnumArbgangZustand.FertigenBeendet)
                {
                    /// Nachricht anzeigen
                    MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!",
                        "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }
            }

            // Passes the order number as a string and the operation position.
            SearchTimeBarItem.SearchForArbgang((lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).BetaufItem.Betaufnr.ToString(),
                (lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoArbeitsgang).Arbposnr, true);


        }
        #region SplitContainerSplitterMoved ...
        /// <summary>
        /// Stores every splitter move at once in the settings.
        /// </summary>
        private void SplitContainerSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.UngedruckteWBSBASplitPos = splitContainer.SplitterDistance;
        }
        #endregion
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Builds the layout. The split container's top panel holds the order grid with the loading
        /// label, and the bottom panel holds the lower toolbar, the header bar and the operations
        /// grid. FormClosing and Shown are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.labelLoading = new System.Windows.Forms.Label();
            this.lanveNiaBrowseGridUngedruckteWBSBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsSearchAG = new System.Windows.Forms.ToolStripButton();
            this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panelArbeitsgaengeHeader = new System.Windows.Forms.Panel();
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.schnelldruckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelArbeitsgaengeHeader.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(23, 90);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.labelLoading);
            this.splitContainer.Panel1.Controls.Add(this.lanveNiaBrowseGridUngedruckteWBSBA);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer.Panel2.Controls.Add(this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge);
            this.splitContainer.Panel2.Controls.Add(this.panelArbeitsgaengeHeader);
            this.splitContainer.Size = new System.Drawing.Size(803, 526);
            this.splitContainer.SplitterDistance = 372;
            this.splitContainer.TabIndex = 42;
            // 
            // labelLoading
            // 
            this.labelLoading.AutoSize = true;
            this.labelLoading.BackColor = System.Drawing.SystemColors.Window;
            this.labelLoading.Location = new System.Drawing.Point(264, 129);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(320, 14);
            this.labelLoading.TabIndex = 41;
            this.labelLoading.Text = "Ungedruckte BA-Warenbegleitscheine werden geladen...";
            // 
            // lanveNiaBrowseGridUngedruckteWBSBA
            // 
            this.lanveNiaBrowseGridUngedruckteWBSBA.BrowseTableSetting = null;
            this.lanveNiaBrowseGridUngedruckteWBSBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridUngedruckteWBSBA.GridPreference = "GridUngedruckteWBSBA";
            this.lanveNiaBrowseGridUngedruckteWBSBA.HideActRectangle = false;
            this.lanveNiaBrowseGridUngedruckteWBSBA.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridUngedruckteWBSBA.Name = "lanveNiaBrowseGridUngedruckteWBSBA";
            this.lanveNiaBrowseGridUngedruckteWBSBA.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridUngedruckteWBSBA.RefList = null;
            this.lanveNiaBrowseGridUngedruckteWBSBA.Size = new System.Drawing.Size(803, 372);
            this.lanveNiaBrowseGridUngedruckteWBSBA.TabIndex = 40;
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
            this.toolStrip2.Size = new System.Drawing.Size(803, 25);
            this.toolStrip2.TabIndex = 50;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsSearchAG
            // 
            this.tsSearchAG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchAG.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.ProofingTools_32;
            this.tsSearchAG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchAG.Name = "tsSearchAG";
            this.tsSearchAG.Size = new System.Drawing.Size(23, 22);
            this.tsSearchAG.Text = "Arbeitsgang suchen";
            this.tsSearchAG.Click += new System.EventHandler(this.tsSearchAG_Click);
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
            this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
            this.tsQuersprung.Text = "Quersprünge";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge
            // 
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.GridPreference = "GridUngedruckteBAWBSArbeitsgaenge";
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.Location = new System.Drawing.Point(1, 49);
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.Name = "lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge";
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.RefList = null;
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.Size = new System.Drawing.Size(802, 101);
            this.lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge.TabIndex = 49;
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
            this.panelArbeitsgaengeHeader.Size = new System.Drawing.Size(843, 21);
            this.panelArbeitsgaengeHeader.TabIndex = 48;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(8, 3);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(79, 14);
            this.lanveNiaLabel7.TabIndex = 28;
            this.lanveNiaLabel7.Text = "Arbeitsgänge";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsPrint});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(803, 25);
            this.toolStrip1.TabIndex = 38;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Refresh;
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
            // 
            // tsPrint
            // 
            this.tsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schnelldruckToolStripMenuItem});
            this.tsPrint.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.PrintHS;
            this.tsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrint.Name = "tsPrint";
            this.tsPrint.Size = new System.Drawing.Size(32, 22);
            this.tsPrint.Text = "BA-Warenbegleitschein drucken";
            this.tsPrint.ButtonClick += new System.EventHandler(this.tsPrint_Click);
            // 
            // schnelldruckToolStripMenuItem
            // 
            this.schnelldruckToolStripMenuItem.CheckOnClick = true;
            this.schnelldruckToolStripMenuItem.Name = "schnelldruckToolStripMenuItem";
            this.schnelldruckToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.schnelldruckToolStripMenuItem.Text = "Schnelldruck";
            // 
            // lanveNiaUngedrucktWBSBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(849, 616);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "lanveNiaUngedrucktWBSBA";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "Ungedruckte BA-Warenbegleitscheine";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LanveNiaUngedrucktWbsbaFormClosing);
            this.Shown += new System.EventHandler(this.lanveNiaUngedruckteBA_Shown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelArbeitsgaengeHeader.ResumeLayout(false);
            this.panelArbeitsgaengeHeader.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Dipose
        /// <summary>
        /// Disposes the components container, which also owns lanveNiaLabel7 because the label was
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
