/*
 * Lists the work steps of all production orders that the order's GetAgInkonsistenz returns,
 * filtered and tinted, in a grid inside an MDI child window. reload runs the search on a
 * BackgroundWorker, or marks a rerun if one is already busy. DoWork reads tolerance and filters
 * from the MDI parent lanveNiaKonfliktAuswertung and builds a fresh result list.
 * RunWorkerCompleted copies that list into the bound list on the UI thread and reports its count
 * to the parent. Toolbar buttons, grid double-click and the generated menu items act on the
 * selected row's step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    public class lanveNiaInkonsistenzInnerhalbBA : PresentationLayer.ubControls.lanveNiaForm
    {
        /// <summary>
        /// One grid row: RefAG is the step found by GetAgInkonsistenz, and Color is assigned in
        /// DoWork by the row's position in the result.
        /// </summary>
        public class InkonsistenzBA
        {
            public ubColor Color { get; set; }

            public ubBoArbeitsgang RefAG { get; set; }
        }

        #region Members

        /// <summary>
        /// The one list instance bound to the grid; each finished run clears and refills it rather
        /// than replacing it.
        /// </summary>
        private readonly List<InkonsistenzBA> _ListInkonsistenteAg = new List<InkonsistenzBA>();

        /// <summary>
        /// Replaced by a new instance on every reload, so the instance created here only answers
        /// the first IsBusy check.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _BackgroundWorkerErmittleInkonsistenteBa = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Set when reload is called while the worker is busy; RunWorkerCompleted consumes it and
        /// starts a new run instead of showing the outdated result.
        /// </summary>
        private bool _ReloadAusstehend;

        #endregion

        #region Constructor

        public lanveNiaInkonsistenzInnerhalbBA()
        {
            InitializeComponent();
            // Overrides the designer title with the description of the matching display enum
            // value.
            Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(BusinessLayer.ubEnumerations.ubEnumAnzeigeKonfliktauswertung.InkonsistenzInnerhalbBA);

            ((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).CellDoubleClick += new DataGridViewCellEventHandler(refDataGridView_CellDoubleClick);


            #region QUERSPRUENGE

            // One menu item per value of the enum; Tag carries the value so the shared xItem_Click
            // handler can tell the two menus apart by the Tag's type.
            foreach (BusinessLayer.ubEnumerations.ubEnumFuncQuersprung type in Enum.GetValues(typeof(BusinessLayer.ubEnumerations.ubEnumFuncQuersprung)))
            {
                ToolStripDropDownItem item = new ToolStripMenuItem();
                item.Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(type);
                item.Tag = type;
                item.Click += new EventHandler(xItem_Click);

                tsQuersprung.DropDownItems.Add(item);
            }

            #endregion

            #region ANZEIGEN

            foreach (BusinessLayer.ubEnumerations.ubEnumFuncAnzeige type in Enum.GetValues(typeof(BusinessLayer.ubEnumerations.ubEnumFuncAnzeige)))
            {
                ToolStripDropDownItem item = new ToolStripMenuItem();
                item.Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(type);
                item.Tag = type;
                item.Click += new EventHandler(xItem_Click);

                tsAnzeige.DropDownItems.Add(item);
            }

            #endregion
        }
        #endregion

        #region Methods

        /// <summary>
        /// stößt das Laden der Inkonsistent AG an
        /// </summary>
        public void reload()
        {
            // A reload requested while the previous one is still running is started when that one
            // has finished.
            if (_BackgroundWorkerErmittleInkonsistenteBa.IsBusy)
            {
                _ReloadAusstehend = true;
                return;
            }

            // The loader image stays until RunWorkerCompleted puts the Refresh image back, both on
            // success and on error.
            tsRefresh.Image = ResourcesLayer.Properties.Resources.loaderGif;
            // The worker fills its own list. It is copied into the bound list on the UI thread on
            // completion.

            if (lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefList == null)
            {
                // The progress bar is only shown on the first load, while nothing is bound; later
                // reloads keep the old rows visible and update the hidden bar.
                progressBar.Value = 0;
                progressBar.Visible = true;
            }

            // A fresh worker per run, so each instance gets the three handlers exactly once.
            _BackgroundWorkerErmittleInkonsistenteBa = new System.ComponentModel.BackgroundWorker();
            _BackgroundWorkerErmittleInkonsistenteBa.WorkerReportsProgress = true;

            _BackgroundWorkerErmittleInkonsistenteBa.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerErmittleInkonsistenteBA_DoWork);
            _BackgroundWorkerErmittleInkonsistenteBa.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerErmittleInkonsistenteBA_ProgressChanged);
            _BackgroundWorkerErmittleInkonsistenteBa.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerErmittleInkonsistenteBA_RunWorkerCompleted);

            _BackgroundWorkerErmittleInkonsistenteBa.RunWorkerAsync();
        }

        /// <summary>
        /// ermittelt in anderem Thread die Inkonsisten AGs
        /// </summary>
        private void backgroundWorkerErmittleInkonsistenteBA_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Counts every order, including those later skipped by the filters, so progress
            // reaches 100 at the last order.
            int bapCounter = 0;
            List<InkonsistenzBA> listErgebnis = new List<InkonsistenzBA>();

            foreach (ubBoBetauf bap in BusinessLayer.DataAccess.DataStoreManager.BetaufList)
            {
                bapCounter++;
                // With 4 orders this reports 25, 50, 75 and 100. An empty BetaufList never enters
                // the loop, so the division by Count is not reached.
                _BackgroundWorkerErmittleInkonsistenteBa.ReportProgress(Convert.ToInt32((100m / BusinessLayer.DataAccess.DataStoreManager.BetaufList.Count) * bapCounter));

                // The parent is read for every order. If the window is not hosted in a
                // lanveNiaKonfliktAuswertung, no steps are collected and the list stays empty.
                lanveNiaKonfliktAuswertung refLeitstandKonflikt = MdiParent as lanveNiaKonfliktAuswertung;

                if (refLeitstandKonflikt != null)
                {
                    // Evaluated before the filters, with the parent's tolerance for internal
                    // inconsistencies.
                    List<ubBoArbeitsgang> ListBoAg = bap.GetAgInkonsistenz(refLeitstandKonflikt.ToleranzBAInternalInkonsistenzen);

                    #region Filter

                    // With the order filter active, only orders whose Betaufnr is in BAFilterListe
                    // are kept.
                    if (refLeitstandKonflikt.BAFilterAktiv)
                    {
                        if (refLeitstandKonflikt.BAFilterListe.IndexOf(bap.Betaufnr) == -1)
                        {
                            continue;
                        }
                    }
                    // A set article filter keeps only orders whose article has the same Artnr.
                    if (refLeitstandKonflikt.ArtikelFilter != null)
                    {
                        if (refLeitstandKonflikt.ArtikelFilter.Artnr != bap.ArtikelItem.Artnr)
                        {
                            continue;
                        }
                    }
                    // DateTime.MinValue means no lower bound; otherwise the order must start on or
                    // after VonDatum, compared by date only.
                    if (refLeitstandKonflikt.VonDatum.Date != DateTime.MinValue)
                    {
                        if (bap.StartDat.Date < refLeitstandKonflikt.VonDatum.Date)
                        {
                            continue;
                        }
                    }
                    // DateTime.MinValue means no upper bound; otherwise the order must end on or
                    // before BisDatum, so with both bounds set the whole order must lie inside the
                    // range.
                    if (refLeitstandKonflikt.BisDatum.Date != DateTime.MinValue)
                    {
                        if (bap.EndeDat.Date > refLeitstandKonflikt.BisDatum.Date)
                        {
                            continue;
                        }
                    }

                    #endregion

                    if (ListBoAg.Count > 0)
                    {
                        foreach (ubBoArbeitsgang ag in ListBoAg)
                        {
                            InkonsistenzBA refInkonsistenzBA = new InkonsistenzBA();
                            refInkonsistenzBA.RefAG = ag;

                            listErgebnis.Add(refInkonsistenzBA);
                        }
                    }
                }
            }

            #region Färben der gleichen Betriebsaufträge

            // Colours go by list position only, in pairs: positions 0 and 1 get the first colour,
            // 2 and 3 the second. At 3 the counter is set to -1 and the increment brings it back
            // to 0, so positions 4 and 5 get the first colour again.
            int FaerbungType = 0;
            foreach (InkonsistenzBA refInkonsistenzBA in listErgebnis)
            {
                ubColor refColor = new ubColor();

                if (FaerbungType <= 1)
                {
                    refColor.Alpha = 255;
                    refColor.Blue = 192;
                    refColor.Green = 242;
                    refColor.Red = 187;
                }

                if (FaerbungType > 1 && FaerbungType <= 3)
                {
                    refColor.Alpha = 255;
                    refColor.Blue = 177;
                    refColor.Green = 177;
                    refColor.Red = 242;

                    if (FaerbungType == 3)
                    {
                        FaerbungType = -1;
                    }
                }
                refInkonsistenzBA.Color = refColor;
                FaerbungType++;
            }
            #endregion

            // Handed to RunWorkerCompleted through e.Result; _ListInkonsistenteAg is not touched
            // on the worker thread.
            e.Result = listErgebnis;
        }

        private void backgroundWorkerErmittleInkonsistenteBA_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Raised on the thread that started the worker, so the control can be set directly.
            progressBar.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerErmittleInkonsistenteBA_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A reload was requested during this run, so its result is outdated; the new run starts.
            if (_ReloadAusstehend)
            {
                _ReloadAusstehend = false;
                reload();
                return;
            }

            // On failure the previously bound rows stay in the grid; only the icon and progress
            // bar are reset before the message is shown.
            if (e.Error != null)
            {
                tsRefresh.Image = ResourcesLayer.Properties.Resources.Refresh;
                progressBar.Visible = false;
                MessageBox.Show(e.Error.Message, "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Clearing and refilling the same list keeps the grid's bound instance; RefList is
            // then reassigned so the grid picks up the new content.
            _ListInkonsistenteAg.Clear();
            _ListInkonsistenteAg.AddRange((List<InkonsistenzBA>)e.Result);
            lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefList = _ListInkonsistenteAg;

            lanveNiaKonfliktAuswertung refMainForm = MdiParent as lanveNiaKonfliktAuswertung;
            if (refMainForm != null)
            {
                // Writes the number of found steps to the parent window's AnzEigeneAFOUeberlapp,
                // only when hosted in a lanveNiaKonfliktAuswertung.
                refMainForm.AnzEigeneAFOUeberlapp = _ListInkonsistenteAg.Count;
            }

            tsRefresh.Image = ResourcesLayer.Properties.Resources.Refresh;
            progressBar.Visible = false;
        }

        /// <summary>
        /// Eventhandler für Doppelklick im DataGridVie
        /// </summary>
        private void refDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            searchAG();
        }

        /// <summary>
        /// Sucht ausgewählten Inkonsistenten AG
        /// </summary>
        private void searchAG()
        {
            // Uses the row of the first selected cell; its DataBoundItem is the InkonsistenzBA
            // bound through RefList.
            if (((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).SelectedCells.Count > 0)
            {
                // When the setting ErledigteAGAusblenden is on and the row has no step, the user
                // gets an information message and no search runs.
                if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ErledigteAGAusblenden && ((InkonsistenzBA)((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).SelectedCells[0].RowIndex].DataBoundItem).RefAG == null)
                {
                    MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Searches the chart by the step's order number as text and its Arbposnr.
                PresentationLayer.Search.SearchTimeBarItem.SearchForArbgang(((InkonsistenzBA)((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).SelectedCells[0].RowIndex].DataBoundItem).RefAG.BetaufItem.Betaufnr.ToString(), ((InkonsistenzBA)((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).SelectedCells[0].RowIndex].DataBoundItem).RefAG.Arbposnr, true);
            }
        }
        #endregion

        #region ToolStrip

        private void tsRefresh_Click(object sender, EventArgs e)
        {
            reload();
        }

        private void tsSearchArbgang_Click(object sender, EventArgs e)
        {
            searchAG();
        }
        #endregion

        #region "EVENTS"

        private void lanveNiaKonfliktauswertungGefaehrdeteBA_Shown(object sender, EventArgs e)
        {
            reload();
        }
        
        private void xItem_Click(object sender, EventArgs e)
        {
            // Unlike searchAG, this goes by the current cell rather than the selection.
            if (((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).CurrentCell == null)
            {
                return;
            }

            ubBoArbeitsgang selectedAG = null;
            try
            {
                // Any failure while reading the row's step is treated like a missing step, and the
                // click then does nothing.
                selectedAG = ((InkonsistenzBA)((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefDataGridView).CurrentCell.RowIndex].DataBoundItem).RefAG;
            }
            catch (Exception)
            {
                selectedAG = null;
            }

            if (selectedAG == null)
            {
                return;
            }

            ArbgangFunktionenOptionenManager refAG = new ArbgangFunktionenOptionenManager();

            // Compares the Tag's type name, so the item's enum type decides which FuncEnum is set
            // before the manager runs on the selected step.
            if (((ToolStripMenuItem)sender).Tag.GetType().Name == "ubEnumFuncQuersprung")
            {
                refAG.FuncEnum = (BusinessLayer.ubEnumerations.ubEnumFuncQuersprung)((ToolStripMenuItem)sender).Tag;
            }
            if (((ToolStripMenuItem)sender).Tag.GetType().Name == "ubEnumFuncAnzeige")
            {
                refAG.FuncEnum = (BusinessLayer.ubEnumerations.ubEnumFuncAnzeige)((ToolStripMenuItem)sender).Tag;
            }
            refAG.RefArbgang = selectedAG;
            refAG.DoArbgangFunktionenOptionenManager();
        }

        #endregion

        #region "Designer"

        /// <summary>
        /// Disposes the designer container only when it was created, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: grid and progress bar share a panel below the toolbar, and the Shown
        /// event starts the first reload.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaInkonsistenzInnerhalbBA));
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsSearchArbgang = new System.Windows.Forms.ToolStripButton();
            this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsAnzeige = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA);
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(455, 164);
            this.panel1.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.progressBar.Location = new System.Drawing.Point(177, 106);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 23);
            this.progressBar.TabIndex = 4;
            // 
            // lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA
            // 
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.GridPreference = "KonfliktauswertungInkonsistenzInnerhalbBA";
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.HideActRectangle = false;
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.Name = "lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA";
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.RefList = null;
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.Size = new System.Drawing.Size(455, 164);
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.Adaptor.SortierungsListe = (System.Collections.Generic.List<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubSortListItem>)resources.GetObject("lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.SortierungsListe");
            this.lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsSearchArbgang,
            this.tsQuersprung,
            this.tsAnzeige});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(455, 25);
            this.toolStrip1.TabIndex = 0;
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
            // tsSearchArbgang
            // 
            this.tsSearchArbgang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchArbgang.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.ProofingTools_32;
            this.tsSearchArbgang.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchArbgang.Name = "tsSearchArbgang";
            this.tsSearchArbgang.Size = new System.Drawing.Size(23, 22);
            this.tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
            this.tsSearchArbgang.Click += new System.EventHandler(this.tsSearchArbgang_Click);
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
            this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
            this.tsQuersprung.Text = "toolStripDropDownButton1";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // tsAnzeige
            // 
            this.tsAnzeige.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAnzeige.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AutoList;
            this.tsAnzeige.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAnzeige.Name = "tsAnzeige";
            this.tsAnzeige.Size = new System.Drawing.Size(29, 22);
            this.tsAnzeige.Text = "Anzeige";
            // 
            // lanveNiaInkonsistenzInnerhalbBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(455, 195);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "lanveNiaInkonsistenzInnerhalbBA";
            this.PreventSetFormFactorProportional = true;
            this.Text = "Inkonsistente Arbeitsgänge innerhalb Betriebsauftrag";
            this.Shown += new System.EventHandler(this.lanveNiaKonfliktauswertungGefaehrdeteBA_Shown);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "Internals"

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStrip toolStrip1;

        private System.Windows.Forms.Panel panel1;

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridKonfauswInkonsistenzInnerhalbBA;

        private System.Windows.Forms.ProgressBar progressBar;

        private System.Windows.Forms.ToolStripButton tsRefresh;

        private System.Windows.Forms.ToolStripButton tsSearchArbgang;

        private ToolStripDropDownButton tsQuersprung;

        private ToolStripDropDownButton tsAnzeige;

        #endregion "Internals"

    }
}
