/*
 * Lists operations that are not finished and pass istIstArbgang(), where a later, unfinished
 * operation of the same order is scheduled to start before that operation ends. reload starts a
 * BackgroundWorker; its DoWork filters DataStoreManager.ArbeitsgangList using the MDI parent's
 * filters and fills _ListAfosZuSpaet with pairs. RunWorkerCompleted turns each pair into two grid
 * rows of one colour and reports the row count to the parent. The search button and a double-click
 * locate the selected row's operation in the graphic, and the menu items pass it to
 * ArbgangFunktionenOptionenManager.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    public class lanveNiaKonfliktauswertungISTAGZuSpaet : lanveNiaForm
    {
        private System.ComponentModel.BackgroundWorker _BackgroundWorkerLoadZuspaeteIstag;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsRefresh;
        private Panel panel1;
        private lanveNiaBrowseGrid lanveNiaBrowseGridZuSpaetAFO;
        private ProgressBar progressBar;
        private ToolStripDropDownButton tsQuersprung;
        private ToolStripButton tsSearchArbgang;
        private ToolStripDropDownButton tsAnzeige;

        /// <summary>
        /// Filled by DoWork on the worker thread and read by RunWorkerCompleted on the UI thread.
        /// reload clears it before each new worker, and its IsBusy guard keeps a second worker from
        /// writing to it at the same time.
        /// </summary>
        readonly private List<ISTAGZuSpaetItem> _ListAfosZuSpaet = new List<ISTAGZuSpaetItem>();
        /// <summary>
        /// Set when reload is called while a load is running. RunWorkerCompleted consumes it, so
        /// several requests made during one load collapse into a single follow-up load.
        /// </summary>
        private bool _ReloadAusstehend;

        public lanveNiaKonfliktauswertungISTAGZuSpaet()
        {
            InitializeComponent();

            // The constructor replaces the designer's fixed caption with the enum description.
            Text = EnumDescriptionManager.GetEnumDescription(ubEnumAnzeigeKonfliktauswertung.ISTAGZuSpaet);
            ((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).CellDoubleClick += refDataGridView_CellDoubleClick;

            // Both drop-downs share xItem_Click, and the enum value stored in Tag tells that
            // handler which function was chosen.
            foreach (ubEnumFuncQuersprung value in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                ToolStripDropDownItem xItem = new ToolStripMenuItem();
                xItem.Text = EnumDescriptionManager.GetEnumDescription(value);
                xItem.Tag = value;
                xItem.Click += xItem_Click;
                tsQuersprung.DropDownItems.Add(xItem);
            }

            foreach (ubEnumFuncAnzeige value in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
            {
                ToolStripDropDownItem xItem = new ToolStripMenuItem();
                xItem.Text = EnumDescriptionManager.GetEnumDescription(value);
                xItem.Tag = value;
                xItem.Click += xItem_Click;
                tsAnzeige.DropDownItems.Add(xItem);
            }
        }

        public void reload()
        {
            // A reload requested while a load is still running waits for it, since both workers
            // would fill the same list; it is started when that load has finished.
            if (_BackgroundWorkerLoadZuspaeteIstag != null && _BackgroundWorkerLoadZuspaeteIstag.IsBusy)
            {
                _ReloadAusstehend = true;
                return;
            }

            // The loader image stays until RunWorkerCompleted restores the Refresh image.
            tsRefresh.Image = Resources.loaderGif;

            _ListAfosZuSpaet.Clear();

            // The progress bar is shown only for the first load, while the grid has no list; later
            // reloads keep the old rows visible and the bar hidden.
            if (lanveNiaBrowseGridZuSpaetAFO.RefList == null)
            {
                progressBar.Value = 0;
                progressBar.Visible = true;
            }

            _BackgroundWorkerLoadZuspaeteIstag = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true };
            _BackgroundWorkerLoadZuspaeteIstag.DoWork += backgroundWorkerLoadZuspaeteISTAG_DoWork;
            _BackgroundWorkerLoadZuspaeteIstag.ProgressChanged += backgroundWorkerLoadZuspaeteISTAG_ProgressChanged;
            _BackgroundWorkerLoadZuspaeteIstag.RunWorkerCompleted += backgroundWorkerLoadZuspaeteISTAG_RunWorkerCompleted;
            _BackgroundWorkerLoadZuspaeteIstag.RunWorkerAsync();
        }

        void backgroundWorkerLoadZuspaeteISTAG_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int failureCount = 0;
            // This is the same filter as the loop's list and serves as the progress denominator.
            // When it is zero the loop body never runs, so no division by zero occurs.
            int failureCountGesamt = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.istIstArbgang()).Count;

            List<ubBoArbeitsgang> _arbgangList = new List<ubBoArbeitsgang>();
            _arbgangList.AddRange(DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.istIstArbgang()));
            foreach (ubBoArbeitsgang arbgang in _arbgangList)
            {
                failureCount++;

                // decimal.Divide avoids integer division, since 100 / 300 in int arithmetic would
                // be 0. With 200 operations, the 50th reports 0.5 * 50 = 25. Progress is reported
                // before the filters, so skipped operations also advance the bar.
                _BackgroundWorkerLoadZuspaeteIstag.ReportProgress(Convert.ToInt32(decimal.Divide(100, failureCountGesamt) * failureCount));

                if (MdiParent is lanveNiaKonfliktAuswertung posBa)
                {
                    // With the order filter active, only orders whose Betaufnr is in BAFilterListe
                    // are checked.
                    if (posBa.BAFilterAktiv && posBa.BAFilterListe.IndexOf(arbgang.BetaufItem.Betaufnr) == -1)
                    {
                        continue;
                    }
                }

                if (MdiParent is lanveNiaKonfliktAuswertung xKonfliktAuswertungForm1)
                {
                    if (xKonfliktAuswertungForm1.ArtikelFilter != null)
                    {
                        if (xKonfliktAuswertungForm1.ArtikelFilter.Artnr != arbgang.BetaufItem.ArtikelItem.Artnr)
                        {
                            continue;
                        }
                    }
                }

                // Operations whose KoststID is in the configured exclusion list are never
                // reported.
                if (SettingsHelper.ExtSetting.KonflKoststAuslassen.IndexOf(arbgang.KoststItem.KoststID) > -1)
                    continue;

                if (MdiParent is lanveNiaKonfliktAuswertung xKonfliktAuswertungForm)
                {
                    // DateTime.MinValue means no lower bound is set. Otherwise the order must
                    // start on or after VonDatum.
                    if (xKonfliktAuswertungForm.VonDatum.Date != DateTime.MinValue)
                    {
                        if (arbgang.BetaufItem.StartDat.Date < xKonfliktAuswertungForm.VonDatum.Date)
                        {
                            continue;
                        }
                    }
                }

                if (MdiParent is lanveNiaKonfliktAuswertung xKonfliktAuswertungForm0)
                {
                    // The same rule applies as an upper bound: orders that end after BisDatum are
                    // skipped.
                    if (xKonfliktAuswertungForm0.BisDatum.Date != DateTime.MinValue)
                    {
                        if (arbgang.BetaufItem.EndeDat.Date > xKonfliktAuswertungForm0.BisDatum.Date)
                        {
                            continue;
                        }
                    }
                }

                // This finds the conflict partner: the first operation, in ArbgangListe order, of
                // the same order with a higher Arbposnr that is not finished and starts before
                // this one's EndeTermin. For example, if position 10 ends at 14:00 and position 20
                // starts at 12:00, that pair is reported. Each operation yields at most one pair.
                ubBoArbeitsgang xBaTemp = arbgang.BetaufItem.ArbgangListe.FirstOrDefault(f => f.Arbposnr > arbgang.Arbposnr
                                                                                        && f.Zustand != ubEnumArbgangZustand.FertigenBeendet
                                                                                        && f.StartTermin < arbgang.EndeTermin);

                if (xBaTemp != null)
                {
                    ISTAGZuSpaetItem xItem = new ISTAGZuSpaetItem { IstAG = arbgang, RefAG = xBaTemp };
                    _ListAfosZuSpaet.Add(xItem);
                }
            }
        }

        void backgroundWorkerLoadZuspaeteISTAG_ProgressChanged(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        void backgroundWorkerLoadZuspaeteISTAG_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A reload was requested during this load, so its result is outdated; the new load starts.
            if (_ReloadAusstehend)
            {
                _ReloadAusstehend = false;
                reload();
                return;
            }

            // r holds the red value of the previous pair's colour and drives the alternation.
            List<ISTAGZuSpaetColorItem> xList = new List<ISTAGZuSpaetColorItem>();
            int r = -1;

            // Pairs are sorted by order number. Each pair adds two rows, the operation first and
            // then its partner, both with the same colour. The colour alternates per pair rather
            // than per order: green (187,242,192) first, then red (242,177,177), then green again.
            foreach (ISTAGZuSpaetItem xItem in _ListAfosZuSpaet.OrderBy(xF => xF.IstAG.BetaufItem.Betaufnr))
            {
                ISTAGZuSpaetColorItem xZuSpaetColorItem = new ISTAGZuSpaetColorItem { RefAG = xItem.IstAG };
                ubColor xColorBA = new ubColor();
                // r is -1 only on the first pass, so the first pair is always green.
                if (r == -1 || r == 242)
                {
                    xColorBA.Alpha = 255;
                    xColorBA.Blue = 192;
                    xColorBA.Green = 242;
                    xColorBA.Red = 187; r = 187;
                }
                else
                {
                    xColorBA.Alpha = 255;
                    xColorBA.Blue = 177;
                    xColorBA.Green = 177;
                    xColorBA.Red = 242; r = 242;
                }
                xZuSpaetColorItem.Color = xColorBA;

                ISTAGZuSpaetColorItem xRefZuSpaetColorItem1 = new ISTAGZuSpaetColorItem { RefAG = xItem.RefAG, Color = xColorBA };
                xList.Add(xZuSpaetColorItem);
                xList.Add(xRefZuSpaetColorItem1);
            }

            lanveNiaBrowseGridZuSpaetAFO.RefList = xList;
            progressBar.Visible = false;

            if (MdiParent is lanveNiaKonfliktAuswertung formF)
            {
                // This is the row count, which is twice the number of conflicts; 3 pairs give 6.
                formF.AnzISTAGZuspaet = lanveNiaBrowseGridZuSpaetAFO.RefList.Count;
            }

            tsRefresh.Image = Resources.Refresh;
        }

        void refDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            searchAG();
        }

        private void searchAG()
        {
            // Without a selected cell there is no row to search for.
            if (((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).SelectedCells.Count <= 0)
            {
                return;
            }

            // When finished operations are hidden, a finished operation cannot be located in the
            // graphic, so the user gets a message instead. Without that setting, no check is made.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden)
                if (((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).SelectedCells[0].RowIndex].DataBoundItem is ISTAGZuSpaetColorItem xItemSelect && xItemSelect.RefAG.Zustand == ubEnumArbgangZustand.FertigenBeendet)
                {
                    MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            
            // The row of the first selected cell supplies the order number as a string and the
            // position number of the row's operation, which may be either half of a pair.
            SearchTimeBarItem.SearchForArbgang(((ISTAGZuSpaetColorItem)((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).SelectedCells[0].RowIndex].DataBoundItem).RefAG.BetaufItem.Betaufnr.ToString(),
                        ((ISTAGZuSpaetColorItem)((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).SelectedCells[0].RowIndex].DataBoundItem).RefAG.Arbposnr, true);
            
        }

        private void tsRefresh_Click(object sender, EventArgs e)
        {
            reload();
        }

        private void tsSearchArbgang_Click(object sender, EventArgs e)
        {
            searchAG();
        }

        private void lanveNiaKonfliktauswertungISTAGZuSpaet_Shown(object sender, EventArgs e)
        {
            reload();
        }

        void xItem_Click(object sender, EventArgs e)
        {
            // Without a current cell there is no row, so the click is ignored.
            if (((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).CurrentCell == null)
            {
                return;
            }

            ubBoArbeitsgang xArbgangItem;
            try
            {
                // A missing row or a bound item of another type ends up in the catch, and the
                // click is then ignored.
                xArbgangItem = ((ISTAGZuSpaetColorItem)((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).Rows[((DataGridView)lanveNiaBrowseGridZuSpaetAFO.RefDataGridView).CurrentCell.RowIndex].DataBoundItem).RefAG;
            }
            catch (Exception)
            {
                xArbgangItem = null;
            }

            if (xArbgangItem == null)
            {
                return;
            }

            var xFunktionenOptionenManager = new ArbgangFunktionenOptionenManager();

            // The runtime enum type name decides which cast applies; FuncEnum accepts values of
            // either enum.
            if ((sender as ToolStripMenuItem).Tag.GetType().Name == "ubEnumFuncQuersprung")
            {
                xFunktionenOptionenManager.FuncEnum = (ubEnumFuncQuersprung)(sender as ToolStripMenuItem).Tag;
            }

            if ((sender as ToolStripMenuItem).Tag.GetType().Name == "ubEnumFuncAnzeige")
            {
                xFunktionenOptionenManager.FuncEnum = (ubEnumFuncAnzeige)(sender as ToolStripMenuItem).Tag;
            }

            // The chosen function runs for the single operation of the current row.
            xFunktionenOptionenManager.RefArbgang = xArbgangItem;
            xFunktionenOptionenManager.DoArbgangFunktionenOptionenManager();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists, then the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, plus a panel that holds the grid and the progress bar. The Shown
        /// handler hooked here starts the first load. The caption set here is replaced in the
        /// constructor, and the grid's sort list is read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKonfliktauswertungISTAGZuSpaet));
            this.toolStrip1 = new ToolStrip();
            this.tsRefresh = new ToolStripButton();
            this.tsSearchArbgang = new ToolStripButton();
            this.tsQuersprung = new ToolStripDropDownButton();
            this.panel1 = new Panel();
            this.progressBar = new ProgressBar();
            this.lanveNiaBrowseGridZuSpaetAFO = new lanveNiaBrowseGrid();
            this.tsAnzeige = new ToolStripDropDownButton();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsRefresh,
            this.tsSearchArbgang,
            this.tsQuersprung,
            this.tsAnzeige});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(455, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = Resources.Refresh;
            this.tsRefresh.ImageTransparentColor = Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new EventHandler(this.tsRefresh_Click);
            // 
            // tsSearchArbgang
            // 
            this.tsSearchArbgang.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSearchArbgang.Image = Resources.ProofingTools_32;
            this.tsSearchArbgang.ImageTransparentColor = Color.Magenta;
            this.tsSearchArbgang.Name = "tsSearchArbgang";
            this.tsSearchArbgang.Size = new Size(23, 22);
            this.tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
            this.tsSearchArbgang.Click += new EventHandler(this.tsSearchArbgang_Click);
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = Resources.Import1;
            this.tsQuersprung.ImageTransparentColor = Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new Size(29, 22);
            this.tsQuersprung.Text = "toolStripDropDownButton1";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.lanveNiaBrowseGridZuSpaetAFO);
            this.panel1.Location = new Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(455, 166);
            this.panel1.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.progressBar.Location = new Point(177, 106);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(100, 23);
            this.progressBar.TabIndex = 4;
            // 
            // lanveNiaBrowseGridZuSpaetAFO
            // 
            this.lanveNiaBrowseGridZuSpaetAFO.Dock = DockStyle.Fill;
            this.lanveNiaBrowseGridZuSpaetAFO.GridPreference = "KonfliktauswertungISTAGZuSpaet";
            this.lanveNiaBrowseGridZuSpaetAFO.HideActRectangle = false;
            this.lanveNiaBrowseGridZuSpaetAFO.Location = new Point(0, 0);
            this.lanveNiaBrowseGridZuSpaetAFO.Name = "lanveNiaBrowseGridZuSpaetAFO";
            this.lanveNiaBrowseGridZuSpaetAFO.RefList = null;
            this.lanveNiaBrowseGridZuSpaetAFO.Size = new Size(455, 166);
            this.lanveNiaBrowseGridZuSpaetAFO.Adaptor.SortierungsListe = ((List<ubSortListItem>)(resources.GetObject("lanveNiaBrowseGridZuSpaetAFO.SortierungsListe")));
            this.lanveNiaBrowseGridZuSpaetAFO.TabIndex = 0;
            // 
            // tsAnzeige
            // 
            this.tsAnzeige.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsAnzeige.Image = Resources.AutoList;
            this.tsAnzeige.ImageTransparentColor = Color.Magenta;
            this.tsAnzeige.Name = "tsAnzeige";
            this.tsAnzeige.Size = new Size(29, 22);
            this.tsAnzeige.Text = "Anzeige";
            // 
            // lanveNiaKonfliktauswertungISTAGZuSpaet
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new Size(455, 195);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "lanveNiaKonfliktauswertungISTAGZuSpaet";
            this.PreventSetFormFactorProportional = true;
            this.Text = "Zu späte IST-Arbeitsgänge";
            this.Shown += new EventHandler(this.lanveNiaKonfliktauswertungISTAGZuSpaet_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One conflict found by DoWork: IstAG is the checked operation, and RefAG is the later
        /// operation that starts before IstAG ends.
        /// </summary>
        public class ISTAGZuSpaetItem
        {
            public ubBoArbeitsgang IstAG { get; set; }

            public ubBoArbeitsgang RefAG { get; set; }
        }

        /// <summary>
        /// One grid row. RefAG is either operation of a pair, and both rows of a pair share the
        /// same Color.
        /// </summary>
        public class ISTAGZuSpaetColorItem
        {
            public ubColor Color { get; set; }

            public ubBoArbeitsgang RefAG { get; set; }
        }
    }
}
