/*
 * Lists production orders whose sub-orders are still being worked on after the parent's own work
 * starts, grouped by top-level order, and lets the user jump from a row to the chart or to
 * operation functions. DoReloadData runs on a worker thread: it walks each top-level order's tree
 * and collects overlapping children into one BAUeberlappungListe per tree. ReloadAsync then
 * flattens those groups into coloured BAUeberlappung rows for the grid and reports the row count
 * to the parent form. Refresh, double-click and the drop-down items all work on the row the grid
 * currently selects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    public partial class lanveNiaKonfliktauswertungBAUeberlappungen : lanveNiaForm
    {
        public lanveNiaKonfliktauswertungBAUeberlappungen()
        {
            InitializeComponent();
            // Overrides the title InitializeComponent just set, so the caption always matches the
            // enum description.
            Text = EnumDescriptionManager.GetEnumDescription(ubEnumAnzeigeKonfliktauswertung.UeberlappendeBA);

            // Double-clicking a row locates that row's order in the chart, the same as the search
            // button.
            lanveNiaBrowseGridKonfauswBAUeberlappungen.RefDataGridView.CellDoubleClick += RefDataGridViewCellDoubleClick;

            // Each enum value becomes one menu item whose Tag carries the value; ItemClick reads
            // the Tag back to choose the function.
            foreach (ubEnumFuncQuersprung enum_ in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                ToolStripDropDownItem tsItem = new ToolStripMenuItem();
                tsItem.Text = EnumDescriptionManager.GetEnumDescription(enum_);
                tsItem.Tag = enum_;
                tsItem.Click += ItemClick;
                tsQuersprung.DropDownItems.Add(tsItem);
            }

            foreach (ubEnumFuncAnzeige enum_ in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
            {
                ToolStripMenuItem tsItem = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(enum_)
                };
                tsItem.Tag = enum_;
                tsItem.Click += ItemClick;
                tsAnzeige.DropDownItems.Add(tsItem);
            }
        }

        /// <summary>
        /// Shows a loader image on the refresh button, builds the groups off the UI thread, then
        /// replaces the grid's rows and restores the button. Rows come out as each group's main
        /// order followed by its overlapping children, all in one colour.
        /// </summary>
        public async void ReloadAsync()
        {
            tsRefresh.Image = Resources.loaderGif;
            // The progress bar is shown only for the first load, while the grid has no list yet;
            // later refreshes show only the loader image.
            if (lanveNiaBrowseGridKonfauswBAUeberlappungen.RefList == null)
            {
                progressBar.Value = 0;
                progressBar.Visible = true;
            }

            // Progress<int> is created here on the UI thread, so KonfliktLoadProgressChanged runs
            // on that thread even though the worker reports it.
            Progress<int> loadKonfliktProgressIndicator = new Progress<int>(KonfliktLoadProgressChanged);

            // Each load fills its own list, so a refresh while an earlier load still runs neither
            // mixes nor doubles their rows.
            List<BAUeberlappungListe> listBaUeberlappungen = await Task.Run(() => DoReloadData(loadKonfliktProgressIndicator));

            progressBar.Value = 100;

            List<BAUeberlappung> newList = new List<BAUeberlappung>();

            // Holds the last group colour's red value: -1 before the first group, then 187 or 242.
            int col = -1;
            lock (listBaUeberlappungen)
            {
                foreach (BAUeberlappungListe baueb in listBaUeberlappungen)
                {

                    var __BAUeberlappung = new BAUeberlappung();
                    BAUeberlappungListe _Item;
                    try
                    {
                        _Item = baueb;
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    if (!_Item.In(null, null))
                    {
                        __BAUeberlappung.Betauf = _Item.HauptBetauf;
                        // The row's span runs from the earliest start to the latest end among
                        // operations not in FertigenBeendet state.
                        __BAUeberlappung.StartDat = __BAUeberlappung.Betauf.ArbgangListe.OrderBy(xF => xF.StartTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault().StartTermin;
                        __BAUeberlappung.EndeDat = __BAUeberlappung.Betauf.ArbgangListe.OrderByDescending(xF => xF.EndeTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault().EndeTermin;

                        var ubColor = new ubColor();

                        // Alternates colours per group: first group (R187,G242,B192), second
                        // (R242,G177,B177), third the first again, and so on.
                        if (col == -1 || col == 242)
                        {
                            ubColor.Alpha = 255;
                            ubColor.Blue = 192;
                            ubColor.Green = 242;
                            ubColor.Red = 187;
                            col = 187;
                        }
                        else
                        {
                            ubColor.Alpha = 255;
                            ubColor.Blue = 177;
                            ubColor.Green = 177;
                            ubColor.Red = 242;
                            col = 242;
                        }

                        __BAUeberlappung.Color = ubColor;
                        newList.Add(__BAUeberlappung);

                        foreach (ubBoBetauf childBaufItem in _Item.ChildBetaufList)
                        {
                            // A child with no open operation gets no row, since it has no start or
                            // end to show.
                            var firstArbgang = childBaufItem.ArbgangListe.OrderBy(xF => xF.StartTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();
                            if (firstArbgang != null)
                            {
                                BAUeberlappung _child = new BAUeberlappung();
                                _child.Betauf = childBaufItem;
                                // Children reuse the group's colour object, so a whole group reads
                                // as one block in the grid.
                                _child.Color = ubColor;
                                _child.StartDat = firstArbgang.StartTermin;
                                _child.EndeDat = childBaufItem.ArbgangListe.OrderByDescending(xF => xF.EndeTermin).Where(f => f.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault().EndeTermin;
                                newList.Add(_child);
                            }
                        }
                    }
                }
            }

            // Assigning a new list replaces all rows at once instead of editing the old ones.
            lanveNiaBrowseGridKonfauswBAUeberlappungen.RefList = newList;
            var dockContent = MdiParent as lanveNiaKonfliktAuswertung;
            if (dockContent != null)
            {
                // The count counts rows, so each main order and each of its children adds one.
                dockContent.AnzBAUeberlappungen = newList.Count;
            }

            progressBar.Visible = false;
            tsRefresh.Image = Resources.Refresh;
        }

        private void KonfliktLoadProgressChanged(int xProgress)
        {
            progressBar.Value = xProgress;
        }

        /// <summary>
        /// Walks an order's sub-orders depth first, adding to the same group each sub-order whose
        /// last open operation ends more than the tolerance in days after xParent's first open
        /// operation starts.
        /// </summary>
        private static void GetChildrenBaRecursive(ubBoBetauf xParent, BAUeberlappungListe xBaUeberlappungenItem,
            int xToleranzBaUeberlappungen)
        {
            var xArbg = xParent.ArbgangListe.OrderBy(xF => xF.StartTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();

            // Holds the shared order list while it is searched for children.
            lock (DataStoreManager.BetaufList)
            {
                foreach (ubBoBetauf betauf in DataStoreManager.BetaufList.FindAll(xF => xF.Parentauf == xParent.Betaufnr))
                {
                    var firstArbg = betauf.ArbgangListe.OrderBy(xF => xF.StartTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();
                    var lastArbg = betauf.ArbgangListe.OrderByDescending(xF => xF.EndeTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();
                    // An order or child without open operations is neither compared nor descended
                    // into, so its whole subtree is left out.
                    if (firstArbg != null && xArbg != null && lastArbg != null)
                    {
                        // Example: parent's first open start on day 10, child's last open end on
                        // day 12; tolerance 1 gives day 11, so 10 < 11 counts as overlap;
                        // tolerance 3 gives day 9 and no overlap.
                        if (xArbg.StartTermin < (lastArbg.EndeTermin.AddDays(xToleranzBaUeberlappungen * -1)))
                        {
                            // The main order stays the first parent found with an overlap; deeper
                            // finds only add children.
                            if (xBaUeberlappungenItem.HauptBetauf == null)
                            {
                                xBaUeberlappungenItem.HauptBetauf = xParent;
                            }
                            xBaUeberlappungenItem.ChildBetaufList.Add(betauf);
                        }

                        // Descent happens whether or not this child overlapped, so a deeper
                        // overlap is still found under a child that does not itself overlap.
                        GetChildrenBaRecursive(betauf, xBaUeberlappungenItem, xToleranzBaUeberlappungen);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one group per top-level order that passes the parent form's filters and has at
        /// least one overlapping descendant.
        /// </summary>
        private List<BAUeberlappungListe> DoReloadData(IProgress<int> xProgress)
        {
            List<BAUeberlappungListe> listBaUeberlappungen = new List<BAUeberlappungListe>();
            int counter = 0;
            List<ubBoBetauf> betaufListe = new List<ubBoBetauf>();
            // Only orders with Hautpaufnr 0 seed a search; their sub-orders are reached through
            // Parentauf links.
            betaufListe.AddRange(DataStoreManager.BetaufList.FindAll(xF => xF.Hautpaufnr == 0));

            foreach (ubBoBetauf betauf in betaufListe)
            {
                counter++;
                if (xProgress != null)
                {
                    // Percent done after each order: with 3 orders, 100/3 × 1 = 33.33 gives 33, ×
                    // 2 = 66.67 gives 67, × 3 gives 100. An empty list skips the loop, so the
                    // division never runs with zero.
                    xProgress.Report(Convert.ToInt32(decimal.Divide(100, betaufListe.Count) * counter));
                }

                var dockContent = MdiParent as lanveNiaKonfliktAuswertung;
                // When the order-number filter is active, only orders in its list are examined.
                if (dockContent != null && dockContent.BAFilterAktiv &&
                    dockContent.BAFilterListe.IndexOf(betauf.Betaufnr) == -1)
                {
                    continue;
                }

                var content = MdiParent as lanveNiaKonfliktAuswertung;
                // With an article filter set, orders for other articles are skipped.
                if (content != null && content.ArtikelFilter != null && content.ArtikelFilter.Artnr != betauf.ArtikelItem.Artnr)
                {
                    continue;
                }

                var konfliktAuswertung = MdiParent as lanveNiaKonfliktAuswertung;
                // A date bound equal to DateTime.MinValue means no bound; otherwise only the date
                // part is compared.
                if (konfliktAuswertung != null && konfliktAuswertung.VonDatum.Date != DateTime.MinValue && betauf.StartDat.Date < konfliktAuswertung.VonDatum.Date)
                {
                    continue;
                }

                var konfliktAuswertung1 = MdiParent as lanveNiaKonfliktAuswertung;
                if (konfliktAuswertung1 != null && konfliktAuswertung1.BisDatum.Date != DateTime.MinValue && betauf.EndeDat.Date > konfliktAuswertung1.BisDatum.Date)
                {
                    continue;
                }

                // The top-level order's first open operation is the start every direct child is
                // compared with.
                var xArbg = betauf.ArbgangListe.OrderBy(xF => xF.StartTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();
                BAUeberlappungListe xBAUeberlappungListe = new BAUeberlappungListe();

                lock (DataStoreManager.BetaufList)
                {
                    foreach (ubBoBetauf betaufChild in DataStoreManager.BetaufList.FindAll(xF => xF.Parentauf == betauf.Betaufnr))
                    {
                        var arb1 = betaufChild.ArbgangListe.OrderBy(xF => xF.StartTermin).Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();
                        var arb2 = betaufChild.ArbgangListe.OrderByDescending(f => f.EndeTermin).Where(f => f.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();

                        if (arb1 != null && xArbg != null && arb2 != null)
                        {
                            var parentBetuafItem = xArbg.BetaufItem.Betaufnr;
                            var dockContent1 = MdiParent as lanveNiaKonfliktAuswertung;
                            // Without the parent form the tolerance stays 0 days.
                            int tolleranz = 0;
                            if (dockContent1 != null)
                            {
                                tolleranz = dockContent1.ToleranzBAUeberlappungen;
                            }

                            // The direct-child test runs only when MdiParent is
                            // lanveNiaKonfliktAuswertung, while the recursion below always
                            // runs, with a tolerance of 0 when there is no such parent form.
                            var lanveNiaKonfliktAuswertung = MdiParent as lanveNiaKonfliktAuswertung;
                            if (lanveNiaKonfliktAuswertung != null)
                            {
                                if (xArbg.StartTermin < (arb2.EndeTermin.AddDays(tolleranz * -1)))
                                {
                                    // The top-level order becomes the group's main order on its
                                    // first overlapping direct child.
                                    if (xBAUeberlappungListe.HauptBetauf == null)
                                    {
                                        xBAUeberlappungListe.HauptBetauf = betauf;
                                    }

                                    xBAUeberlappungListe.ChildBetaufList.Add(betaufChild);
                                }
                            }

                            GetChildrenBaRecursive(betaufChild, xBAUeberlappungListe, tolleranz);
                        }
                    }
                }

                // Trees without any overlapping descendant produce no group and so no rows.
                if (xBAUeberlappungListe.ChildBetaufList.Count > 0)
                {
                    listBaUeberlappungen.Add(xBAUeberlappungListe);
                }
            }

            return listBaUeberlappungen;
        }

        #region Events

        /// <summary>
        /// Any cell in the row triggers the search, whatever its column.
        /// </summary>
        private void RefDataGridViewCellDoubleClick(object xSender, DataGridViewCellEventArgs xE)
        {
            SearchAg();
        }

        /// <summary>
        /// Finds in the chart the order of the first selected cell's row; does nothing when no cell
        /// is selected.
        /// </summary>
        private void SearchAg()
        {
            DataGridView RefDataGridView = lanveNiaBrowseGridKonfauswBAUeberlappungen.RefDataGridView;
            if (RefDataGridView.SelectedCells.Count <= 0)
                return;

            // When the setting is on and the row's order has no open operation left, a message is
            // shown and no search is made.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden &&
                (RefDataGridView.Rows[RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as BAUeberlappung).Betauf.ArbgangListe.Where(f => f.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault() == null)
            {
                MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", "Leitstand.Net",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Uses the first open operation in list order, not the one with the earliest start;
            // when all have ended, and so are still shown, the first one.
            SearchTimeBarItem.SearchForArbgang((RefDataGridView.Rows[RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as BAUeberlappung).Betauf.Betaufnr.ToString(), (RefDataGridView.Rows[RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as BAUeberlappung).Betauf.ArbgangListe.OrderBy(xF => xF.Zustand == ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault().Arbposnr, true);
        }

        private void TsHilfeClick(object xSender, EventArgs xE)
        {
            // Opens help for this form by its Name, owned by the main window so it stays above it.
            new lanveNiaHelpdesk(Name, null) { Owner = SchedMainManager.HandleForm }.Show();
        }

        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            ReloadAsync();
        }

        private void TsSearchArbgangClick(object xSender, EventArgs xE)
        {
            SearchAg();
        }

        private void LeitstandBaUeberlappungenShown(object xSender, EventArgs xE)
        {
            ReloadAsync();
        }

        /// <summary>
        /// Runs the chosen function on the first open operation, in list order, of the current
        /// row's order.
        /// </summary>
        private void ItemClick(object xSender, EventArgs xE)
        {
            DataGridView RefDataGridView = lanveNiaBrowseGridKonfauswBAUeberlappungen.RefDataGridView;
            if (RefDataGridView.CurrentCell == null)
                return;

            ubBoArbeitsgang currentArg;
            try
            {
                // wenn options im leitstand gezeigt wurde, jetzt in anderen modulen abgeschlossen.
                currentArg =
                    (RefDataGridView.Rows[RefDataGridView.CurrentCell.RowIndex].DataBoundItem as BAUeberlappung).Betauf.ArbgangListe.Where(f => f.Zustand != ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault();

            }
            catch (Exception)
            {
                // Any failure while finding the operation counts as no operation, so the click
                // does nothing.
                currentArg = null;
            }

            if (currentArg == null)
                return;

            ArbgangFunktionenOptionenManager optionenManager = new ArbgangFunktionenOptionenManager();
            optionenManager.RefArbgang = currentArg;

            // The Tag's type name picks the enum to cast to; each menu item was tagged in the
            // constructor with a value of one of these two types.
            if ((xSender as ToolStripMenuItem).Tag.GetType().Name == "ubEnumFuncQuersprung")
            {
                optionenManager.FuncEnum = (ubEnumFuncQuersprung)(xSender as ToolStripMenuItem).Tag;
            }

            if ((xSender as ToolStripMenuItem).Tag.GetType().Name == "ubEnumFuncAnzeige")
            {
                optionenManager.FuncEnum = (ubEnumFuncAnzeige)(xSender as ToolStripMenuItem).Tag;
            }

            // Starts the chosen function once the operation and the enum value are both set.
            optionenManager.DoArbgangFunktionenOptionenManager();
        }

        #endregion

        #region Nested type: BAUeberlappung

        /// <summary>
        /// One grid row: an order, its group colour, and the start and end of its open operations.
        /// </summary>
        public class BAUeberlappung
        {
            public ubBoBetauf Betauf { get; set; }

            public ubColor Color { get; set; }

            public DateTime EndeDat { get; set; }

            public DateTime StartDat { get; set; }
        }

        #endregion

        #region Nested types

        #region Nested type: BAUeberlappungListe

        /// <summary>
        /// One group: the main order where the first overlap was found, and every overlapping
        /// descendant in the order found.
        /// </summary>
        public class BAUeberlappungListe
        {
            private List<ubBoBetauf> _ChildBetaufList;

            public List<ubBoBetauf> ChildBetaufList
            {
                get
                {
                    // Created on first read, so the search can call Add without a null check; the
                    // setter can still replace or clear the list.
                    if (_ChildBetaufList == null)
                    {
                        _ChildBetaufList = new List<ubBoBetauf>();
                    }

                    return _ChildBetaufList;
                }
                set { _ChildBetaufList = value; }
            }

            public ubBoBetauf HauptBetauf { get; set; }
        }

        #endregion

        #endregion

        #region Fields ------------------------------------------------------------------------------------------------------------

        private IContainer components;
        private ToolStrip toolStrip1;
        private Panel panel1;
        /// <summary>
        /// Its RefList holds the BAUeberlappung rows, and its RefDataGridView supplies selection
        /// for search and menu actions.
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridKonfauswBAUeberlappungen;
        /// <summary>
        /// Visible only during the first load; set to 100 when the worker finishes and hidden once
        /// the rows are in.
        /// </summary>
        private ProgressBar progressBar;
        private ToolStripButton tsRefresh;
        private ToolStripDropDownButton tsQuersprung;
        private ToolStripButton tsSearchArbgang;
        private ToolStripDropDownButton tsAnzeige;
        private ToolStripButton tsHilfe;

        #endregion

        #region Methods -----------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only when disposing from code, then lets
            // the base form clean up.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(lanveNiaKonfliktauswertungBAUeberlappungen));
            this.panel1 = new Panel();
            this.progressBar = new ProgressBar();
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen = new lanveNiaBrowseGrid();
            this.toolStrip1 = new ToolStrip();
            this.tsRefresh = new ToolStripButton();
            this.tsSearchArbgang = new ToolStripButton();
            this.tsQuersprung = new ToolStripDropDownButton();
            this.tsAnzeige = new ToolStripDropDownButton();
            this.tsHilfe = new ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.lanveNiaBrowseGridKonfauswBAUeberlappungen);
            this.panel1.Location = new Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(455, 164);
            this.panel1.TabIndex = 1;

            this.progressBar.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.progressBar.Location = new Point(177, 117);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(100, 23);
            this.progressBar.TabIndex = 5;

            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.Dock = DockStyle.Fill;
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.GridPreference = "KonfliktauswertungBAUeberlappungen";
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.HideActRectangle = false;
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.Location = new Point(0, 0);
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.Name = "lanveNiaBrowseGridKonfauswBAUeberlappungen";
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.RefList = null;
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.Size = new Size(455, 164);
            this.lanveNiaBrowseGridKonfauswBAUeberlappungen.TabIndex = 2;

            this.toolStrip1.Items.AddRange(new ToolStripItem[] {this.tsRefresh,this.tsSearchArbgang,this.tsQuersprung,this.tsAnzeige,this.tsHilfe});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(455, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";

            this.tsRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = (Image)resources.GetObject("tsRefresh.Image");
            this.tsRefresh.ImageTransparentColor = Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += this.TsRefreshClick;

            this.tsSearchArbgang.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSearchArbgang.Image = (Image)resources.GetObject("tsSearchArbgang.Image");
            this.tsSearchArbgang.ImageTransparentColor = Color.Magenta;
            this.tsSearchArbgang.Name = "tsSearchArbgang";
            this.tsSearchArbgang.Size = new Size(23, 22);
            this.tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
            this.tsSearchArbgang.Click += this.TsSearchArbgangClick;

            this.tsQuersprung.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = (Image)resources.GetObject("tsQuersprung.Image");
            this.tsQuersprung.ImageTransparentColor = Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new Size(29, 22);
            this.tsQuersprung.Text = "toolStripDropDownButton1";
            this.tsQuersprung.ToolTipText = "Quersprünge";

            this.tsAnzeige.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsAnzeige.Image = (Image)resources.GetObject("tsAnzeige.Image");
            this.tsAnzeige.ImageTransparentColor = Color.Magenta;
            this.tsAnzeige.Name = "tsAnzeige";
            this.tsAnzeige.Size = new Size(29, 22);
            this.tsAnzeige.Text = "Anzeige";

            this.tsHilfe.Alignment = ToolStripItemAlignment.Right;
            this.tsHilfe.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsHilfe.Image = (Image)resources.GetObject("tsHilfe.Image");
            this.tsHilfe.ImageTransparentColor = Color.Magenta;
            this.tsHilfe.Name = "tsHilfe";
            this.tsHilfe.Size = new Size(23, 22);
            this.tsHilfe.Text = "Hilfe / Infos";
            this.tsHilfe.Click += this.TsHilfeClick;

            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new Size(455, 195);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "lanveNiaKonfliktauswertungBAUeberlappungen";
            this.PreventSetFormFactorProportional = true;
            this.Text = "Überlappungen innerhalb der Strukturen";
            this.Shown += new System.EventHandler(this.LeitstandBaUeberlappungenShown);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        } 

        #endregion
    }
}
