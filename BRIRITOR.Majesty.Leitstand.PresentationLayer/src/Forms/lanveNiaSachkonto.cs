/*
 * Shows the Sachkonto of the article of a ubBoBetauf and of the articles in its structure tree,
 * together with stock figures, storage lots and operations. The constructor clones the permanent
 * Sachkonto settings into _CopySettings; each option menu item writes its field of that copy and
 * calls PrepareAndLoadSachkonto, as do Shown, F5 and the refresh button. PrepareAndLoadSachkonto
 * rebuilds and colours the tree and selects a node, whose AfterSelect handler fills the article
 * fields and calls LoadSachkonto. LoadSachkonto merges account entries into display rows and gives
 * the same date-ordered rows to five side-by-side grids, which follow the vertical scrolling of
 * the Zugaenge grid. Double-clicking a receipt or issue row opens another instance of this form
 * for the referenced order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using static BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubSachkontoManagerItem;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Anzeige und Manipulation der Sachkonten.
    /// </summary>
    public partial class lanveNiaSachkonto : lanveNiaMetroForm
    {
        /// <summary>
        /// Das Betriebsauftrag für die Sachkonto-Anzeige.
        /// </summary>
        private readonly ubBoBetauf _BetaufItem;

        /// <summary>
        /// Letzter angezeigter Artikel aus der Struktur.
        /// </summary>
        private ubBoArtikel _RefStrukturTreeViewSelectedArtikel;

        /// <summary>
        /// Kopie der Sachkonto-Einstellung.
        /// </summary>
        private readonly ubBoSachkontoSettings _CopySettings;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="xBetaufItem"></param>
        public lanveNiaSachkonto(ubBoBetauf xBetaufItem)
        {
            // The wait cursor set here is reset to the default at the end of
            // LanveNiaSachkontoShown, after the first load.
            Cursor.Current = Cursors.WaitCursor;
            _BetaufItem = xBetaufItem;
            // The clone lets the option menu change settings for this window only; every reload
            // reads _CopySettings, so the permanent settings stay as they were.
            _CopySettings = SettingsHelper.ExtSetting.PermSachkontoSettings.Clone() as ubBoSachkontoSettings;
            InitializeComponent();

            // The keys "Error" and "OK" are the image keys that SetNodeColors and
            // CheckKontostruktur assign to tree nodes.
            var myImageList = new ImageList();
            myImageList.Images.Add("Error", Resources.errorExcl);
            myImageList.Images.Add("OK", Resources.freigegeben);
            lanveNiaStrukturTreeView.RefStrukturTreeView.ImageList = myImageList;
            // For example, Betaufnr 123 with Artnr X1 and Matchcode M gives "123 - X1 / M".
            txtBetriebsauftrag.Text = $"{_BetaufItem.Betaufnr} - {_BetaufItem.ArtikelItem.Artnr} / {_BetaufItem.ArtikelItem.Matchcode}";
            // Each menu item gets its Checked state before its CheckedChanged handler is attached,
            // so setting the start value does not trigger a reload while the form is still being
            // built.
            bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.BereitgestMatBerueck;
            bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.CheckedChanged += BereitgestelltesMaterialBersücksichtigenToolStripMenuItemCheckedChanged;
            mitMaterialbestellungenToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.MitMaterialbestellungen;
            mitMaterialbestellungenToolStripMenuItem.CheckedChanged += MitMaterialbestellungenToolStripMenuItemCheckedChanged;
            mitRahmenbestellungenToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.MitRahmenbestellungen;
            mitRahmenbestellungenToolStripMenuItem.CheckedChanged += MitRahmenbestellungenToolStripMenuItemCheckedChanged;
            mitRahmenaufträgenToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.MitRahmenauftraegen;
            mitRahmenaufträgenToolStripMenuItem.CheckedChanged += MitRahmenaufträgenToolStripMenuItemCheckedChanged;
            mitReparaturaufträgeToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.MitReparaturauftraegen;
            mitReparaturaufträgeToolStripMenuItem.CheckedChanged += MitReparaturaufträgeToolStripMenuItemToolStripMenuItemCheckedChanged;
            mitAHBestellungenToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.MitAHBestellung;
            mitAHBestellungenToolStripMenuItem.CheckedChanged += MitAhBestellungenToolStripMenuItemCheckedChanged;
            mindestbestandBeruecksichtigenToolStripMenuItem.Checked = SettingsHelper.ExtSetting.PermSachkontoSettings.MindestbestandBeruecksichtigen;
            mindestbestandBeruecksichtigenToolStripMenuItem.CheckedChanged += MindestbestandBeruecksichtigenToolStripMenuItemCheckedChanged;
            // Selecting a tree node, by the user or by code in SetNodeColors and
            // PrepareAndLoadSachkonto, is what loads a Sachkonto into the grids.
            lanveNiaStrukturTreeView.RefStrukturTreeView.AfterSelect += RefStrukturTreeViewAfterSelect;
            // These two handlers clear every selection in the saldo grids, so those grids never
            // show a selected row.
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.SelectionChanged += LanveNiaBrowseGridSachkontoSaldoNegativSelectionChanged;
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
            // Only the Zugaenge grid keeps its vertical scrollbar; the Datum, Abgaenge and both
            // saldo grids have theirs hidden and are moved row by row by RefDataGridViewScroll
            // instead.
            lanveNiaBrowseGridSachkontoDatum.RefDataGridView.ScrollBars = ScrollBars.None;
            lanveNiaBrowseGridSachkontoDatum.HideVerticalScrollbars = true;
            lanveNiaBrowseGridSachkontoDatum.RefDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            lanveNiaBrowseGridSachkontoDatum.RefDataGridView.RowHeadersVisible = false;
            // The selection colour is set to the normal background colour, so a selected row looks
            // like any other row and the five grids keep looking like one table.
            lanveNiaBrowseGridSachkontoDatum.RefDataGridView.DefaultCellStyle.SelectionBackColor = lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.DefaultCellStyle.BackColor;
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.ScrollBars = ScrollBars.Horizontal;
            lanveNiaBrowseGridSachkontoSaldoPositiv.HideVerticalScrollbars = true;
            lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.ScrollBars = ScrollBars.Horizontal;
            lanveNiaBrowseGridSachkontoAbgaenge.HideVerticalScrollbars = true;
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.ScrollBars = ScrollBars.Horizontal;
            lanveNiaBrowseGridSachkontoSaldoNegativ.HideVerticalScrollbars = true;
            // HideZeroValues is set on the adaptor, so cells holding zero are shown empty in the
            // grids that have it.
            lanveNiaBrowseGridSachkontoSaldoNegativ.Adaptor.HideZeroValues = true;
            lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.RowHeadersVisible = false;
            lanveNiaBrowseGridSachkontoAbgaenge.Adaptor.HideZeroValues = true;
            lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.DefaultCellStyle.SelectionBackColor = lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.DefaultCellStyle.BackColor;
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.RowHeadersVisible = false;
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.RowHeadersVisible = false;
            lanveNiaBrowseGridSachkontoSaldoPositiv.Adaptor.HideZeroValues = true;
            lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.RowHeadersVisible = false;
            lanveNiaBrowseGridSachkontoZugaenge.Adaptor.HideZeroValues = true;
            // The MachbarZugang column is listed as an exception to HideZeroValues in this grid,
            // so a zero in that column is still displayed.
            lanveNiaBrowseGridSachkontoZugaenge.Adaptor.HideZeroValuesExceptionDict.Add("MachbarZugang", "MachbarZugang");
            lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.DefaultCellStyle.SelectionBackColor = lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.DefaultCellStyle.BackColor;
            // Double-clicks in the Zugaenge and Abgaenge grids open a new Sachkonto window for the
            // ubBoBetauf whose number is in the clicked row.
            lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.CellContentDoubleClick += RefDataGridViewCellContentDoubleClick;
            lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.CellContentDoubleClick += RefDataGridViewAbgaengeCellContentDoubleClick;
            lanveNiaBrowseGridAGBetaufs.RefDataGridView.SelectionChanged += LanveNiaBrowseGridAgBetaufsSelectionChanged;
            // A mouse wheel on the form moves focus to the Zugaenge grid, the one grid that
            // scrolls vertically and drives the others.
            MouseWheel += LanveNiaSachkontoMouseWheel;
        }

        /// <summary>
        /// Die Menü-Aktion MindestbestandBeruecksichtigen Checked Changed
        /// </summary>
        private void MindestbestandBeruecksichtigenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Writes only the local copy and then rebuilds the whole view with the new option.
            _CopySettings.MindestbestandBeruecksichtigen =
                mindestbestandBeruecksichtigenToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Fügt ein Objekt in die Anzeigeliste ein.
        /// </summary>
        /// <param name="xRefAnzeigeList"></param>
        /// <param name="xSachkonto2AddList"></param>
        private static void AddItem2Sachkonto(ref List<ubBoSachkontoItemAnzeige> xRefAnzeigeList,
            IEnumerable<ubBoSachkontoItem> xSachkonto2AddList)
        {
            // A single display item is created before the loop and added once after it, so the one
            // or two entries passed in become one grid row: a receipt fills the ...Zugang fields
            // and an issue fills the ...Abgang fields.
            var anzeigeItem = new ubBoSachkontoItemAnzeige();

            foreach (var sachKontoItem in xSachkonto2AddList)
            {
                // ID and Datum are overwritten on each pass; LoadSachkonto pairs only entries of
                // equal Datum, so the date stays the same.
                anzeigeItem.ID = Guid.NewGuid();
                anzeigeItem.Datum = sachKontoItem.Datum;

                // An entry with a KontoArt other than Zugang or Abgang adds no Beleg fields, only
                // its date and saldo.
                if (sachKontoItem.KontoArt == SachkontoArt.Zugang)
                {
                    anzeigeItem.KontoArt = SachkontoArt.Zugang;
                    anzeigeItem.BelegArtikelZugang = sachKontoItem.BelegArtikel;
                    anzeigeItem.BelegnummerZugang = sachKontoItem.Belegnummer;
                    anzeigeItem.BelegposnummerZugang = sachKontoItem.Belegposnummer;
                    anzeigeItem.BelegtypeZugang = sachKontoItem.Belegtype;
                    anzeigeItem.BelegtypZugang = sachKontoItem.Belegtyp;
                    anzeigeItem.BereitgestelltZugang = sachKontoItem.Bereitgestellt;
                    anzeigeItem.KundenItemZugang = sachKontoItem.KundenItem;
                    anzeigeItem.LieferantenItemZugang = sachKontoItem.LieferantenItem;
                    anzeigeItem.MachbarZugang = sachKontoItem.Machbar;
                    anzeigeItem.MengeZugang = sachKontoItem.Menge;
                }

                if (sachKontoItem.KontoArt == SachkontoArt.Abgang)
                {
                    anzeigeItem.KontoArt = SachkontoArt.Abgang;
                    anzeigeItem.BelegArtikelAbgang = sachKontoItem.BelegArtikel;
                    anzeigeItem.BelegnummerAbgang = sachKontoItem.Belegnummer;
                    anzeigeItem.BelegposnummerAbgang = sachKontoItem.Belegposnummer;
                    anzeigeItem.BelegtypeAbgang = sachKontoItem.Belegtype;
                    anzeigeItem.BelegtypAbgang = sachKontoItem.Belegtyp;
                    anzeigeItem.BereitgestelltAbgang = sachKontoItem.Bereitgestellt;
                    anzeigeItem.KundenItemAbgang = sachKontoItem.KundenItem;
                    anzeigeItem.LieferantenItemAbgang = sachKontoItem.LieferantenItem;
                    anzeigeItem.MachbarAbgang = sachKontoItem.Machbar;
                    anzeigeItem.MengeAbgang = sachKontoItem.Menge;
                }

                // A saldo of zero or below goes to SaldoNegativ and a positive one to
                // SaldoPositiv; for example, -3 fills SaldoNegativ and 5 fills SaldoPositiv. In a
                // pair, the second entry writes its saldo after the first.
                if (sachKontoItem.Saldo <= 0)
                {
                    anzeigeItem.SaldoNegativ = sachKontoItem.Saldo;
                }
                else
                {
                    anzeigeItem.SaldoPositiv = sachKontoItem.Saldo;
                }
            }

            xRefAnzeigeList.Add(anzeigeItem);
        }

        /// <summary>
        /// Die Menü-Aktion Bereitgestelltes Material berücksichtigen Checked Changed
        /// </summary>
        private void BereitgestelltesMaterialBersücksichtigenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Writes only the local copy and then rebuilds the whole view with the new option.
            _CopySettings.BereitgestMatBerueck =
                bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Die Checkung der Kontostruktur.
        /// </summary>
        /// <param name="xRefBetaufItem"></param>
        private void CheckKontostruktur(ubBoBetauf xRefBetaufItem)
        {
            // By default the check runs on the root nodes of the tree.
            var clickedTreeNodes = lanveNiaStrukturTreeView.RefStrukturTreeView.Nodes;

            // Wenn die Artikelstuklisten gezeigt ist, in die Kinder selektieren
            var selectedArtikel = lanveNiaStrukturTreeView.RefStrukturTreeView.TopNode?.Tag as ubBoArtikel;
            // When the top node holds another article than the order's own, the order's article is
            // searched below it and its children are checked instead, so the colours describe that
            // article's components.
            if (selectedArtikel != null && selectedArtikel.Artnr != xRefBetaufItem.ArtikelItem.Artnr)
            {
                var artikelTreeNode = FindNode(lanveNiaStrukturTreeView.RefStrukturTreeView.TopNode.Nodes,
                    xRefBetaufItem.ArtikelItem);
                if (artikelTreeNode != null)
                {
                    clickedTreeNodes = artikelTreeNode.Nodes;
                }
            }

            // SetNodeColors returns true only when a node on the checked level itself is red;
            // results from deeper levels are not passed up.
            if (!SetNodeColors(xRefBetaufItem, clickedTreeNodes))
            {
                return;
            }

            // With no nodes, or when the checked nodes are roots without a parent, there is no
            // parent to mark.
            if (clickedTreeNodes.Count <= 0 || clickedTreeNodes[0].Parent == null)
            {
                return;
            }

            // One red component marks its parent node red with the Error image too, so a missing
            // part shows one level above.
            clickedTreeNodes[0].Parent.ImageKey = @"Error";
            clickedTreeNodes[0].Parent.ForeColor = Color.Red;
            clickedTreeNodes[0].Parent.SelectedImageKey = clickedTreeNodes[0].Parent.ImageKey;
        }

        /// <summary>
        /// Sucht einen Node.
        /// </summary>
        /// <param name="xNodes"></param>
        /// <param name="xRefArtikel"></param>
        /// <returns></returns>
        private static TreeNode FindNode(IEnumerable xNodes, ubBoArtikel xRefArtikel)
        {
            // Depth-first search in tree order: each node is compared before its children, and the
            // first node with an equal Artnr is returned; null when no node matches.
            foreach (TreeNode treeNode in xNodes)
            {
                // Wenn die TreeNode das gleiche Artikel wie aktuelles BA hat, selektiere.
                var artikel = treeNode.Tag as ubBoArtikel;
                if (artikel != null && artikel.Artnr == xRefArtikel.Artnr)
                {
                    return treeNode;
                }

                var treeNodeFound = FindNode(treeNode.Nodes, xRefArtikel);

                if (treeNodeFound != null)
                {
                    return treeNodeFound;
                }
            }

            return null;
        }

        /// <summary>
        /// Lade die Sachkonto-Anzeige
        /// </summary>
        private void LoadSachkonto(ubBoArtikel xRefArtikel)
        {
            // The "OwnSachkonto" entry stays in SchedMainManager.ListSachkontoCheckFunctions while
            // the account and the operation lists are built and is removed again further down.
            SchedMainManager.ListSachkontoCheckFunctions.Add("OwnSachkonto");

            // The form's option copy is assigned to the article before its Sachkonto is read.
            xRefArtikel.SachkontoSettings = _CopySettings;
            var sachkonto = xRefArtikel.Sachkonto.SachkontoListe;
            txtAufsetzbestand.Text = $"{xRefArtikel.Sachkonto.Aufsetzbestand} {xRefArtikel.Mengeneinheit}";

            var list2Remove = new List<ubBoSachkontoItem>();
            foreach (var sachkontoDatumItem in sachkonto)
            {
                if (list2Remove.FirstOrDefault(
                        xF => xF.Datum.Date == sachkontoDatumItem.Datum.Date &&
                              xF.KontoArt != sachkontoDatumItem.KontoArt) == null)
                {
                    list2Remove.Add(sachkontoDatumItem);
                }
            }

            // Wir zerlegen die Sachkonto-Liste dann in Chunks
            var anzeigeList = new List<ubBoSachkontoItemAnzeige>();
            // Consecutive entries with equal Datum and different KontoArt share one row. For
            // example, [Zugang 1.3., Abgang 1.3., Abgang 2.3.] becomes two rows: Zugang plus
            // Abgang on 1.3., then Abgang alone on 2.3. Three entries Zugang, Abgang, Zugang on
            // one date give two rows, because only the next entry is paired.
            for (var i = 0; i <= sachkonto.Count - 1; i++)
            {
                var itemList = new List<ubBoSachkontoItem> { sachkonto[i] };
                if (i < sachkonto.Count - 1 && sachkonto[i + 1].Datum == sachkonto[i].Datum &&
                    sachkonto[i + 1].KontoArt != sachkonto[i].KontoArt)
                {
                    itemList.Add(sachkonto[i + 1]);
                    // Skips the entry just merged so it is not shown twice.
                    i++;
                }

                AddItem2Sachkonto(ref anzeigeList, itemList);
            }

            // Verrenkungen aufgrund Browse.
            lanveNiaBrowseGridSachkontoDatum.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridSachkontoDatum.FirstRow();
            // Each grid gets its own list, sorted by the same date key, so a row index means the
            // same display item in all five grids; the row highlight and the scroll sync below
            // depend on that.
            lanveNiaBrowseGridSachkontoDatum.RefList = anzeigeList.OrderBy(xF => xF.Datum).ToList();
            lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridSachkontoAbgaenge.FirstRow();
            lanveNiaBrowseGridSachkontoAbgaenge.RefList = anzeigeList.OrderBy(xF => xF.Datum).ToList();
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridSachkontoSaldoNegativ.FirstRow();
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefList = anzeigeList.OrderBy(xF => xF.Datum).ToList();
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridSachkontoSaldoPositiv.FirstRow();
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefList = anzeigeList.OrderBy(xF => xF.Datum).ToList();
            lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridSachkontoZugaenge.FirstRow();
            lanveNiaBrowseGridSachkontoZugaenge.RefList = anzeigeList.OrderBy(xF => xF.Datum).ToList();

            // AG
            var betaufList = new List<ubBoBetauf>();
            var gesamtAGList = new List<ubBoGesamtAG>();

            // Only receipts whose Belegtype is "BA" are used, and the ubBoBetauf is looked up by
            // comparing its Betaufnr with the entry's Belegnummer; receipts without a match in
            // DataStoreManager.BetaufList are skipped.
            foreach (var sachKontoItem in sachkonto.FindAll(xF => xF.KontoArt == SachkontoArt.Zugang && xF.Belegtype == "BA")
                .OrderBy(xF => xF.Datum).ToList())
            {
                var betaufItem =
                    DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == sachKontoItem.Belegnummer);
                if (betaufItem != null)
                {
                    betaufList.Add(betaufItem);
                    foreach (var ag in betaufItem.ArbgangListe)
                    {
                        // Gutmenge is summed per ArbgangNr over all these orders. For example,
                        // operation 10 with Gutmenge 5 in one order and 3 in another gives one
                        // total row for 10 with 8.
                        if (gesamtAGList.FirstOrDefault(xF => xF.ArbgangItem != null && xF.ArbgangItem.Arbgangnr == ag.ArbgangNr) == null)
                        {
                            var gesamtAG = new ubBoGesamtAG
                                           {
                                               ArbgangItem =
                                                   DataStoreManager.StammArbgangList.FirstOrDefault(xF =>
                                                       xF.Arbgangnr == ag.ArbgangNr)
                                           };

                            // An operation number with no master entry in StammArbgangList gets no
                            // total row, and its amounts are left out.
                            if (gesamtAG.ArbgangItem != null)
                            {
                                gesamtAG.GesamtGutMenge = ag.Gutmenge;
                                gesamtAGList.Add(gesamtAG);
                            }
                        }
                        else
                        {
                            var gesamtAG = gesamtAGList.FirstOrDefault(xF => xF.ArbgangItem.Arbgangnr == ag.ArbgangNr);
                            if (gesamtAG != null)
                            {
                                gesamtAG.GesamtGutMenge += ag.Gutmenge;
                            }
                        }
                    }
                }
            }

            // The old lists are emptied before the new ones are assigned; the AGs grid is only
            // refilled when a row in the Betaufs grid gets selected.
            lanveNiaBrowseGridAGBetaufs.RefList?.Clear();
            lanveNiaBrowseGridAGs.RefList?.Clear();
            lanveNiaBrowseGridAGGesamt.RefList?.Clear();

            lanveNiaBrowseGridAGBetaufs.RefList = betaufList;
            lanveNiaBrowseGridAGGesamt.RefList = gesamtAGList;
            SchedMainManager.ListSachkontoCheckFunctions.Remove("OwnSachkonto");

            //Zeile suchen für BA
            var startRowHandle = -1;
            // The row to highlight is the one for this window's order, or, when the setting is
            // off, the order found in the structure for the article selected in the tree.
            long betaufnr = _BetaufItem.Betaufnr;
            if (!SettingsHelper.ExtSetting.SachkontoNurBARelevanteStuliAnzeigen)
            {
                var selectedArtikel = lanveNiaStrukturTreeView.RefStrukturTreeView.SelectedNode.Tag as ubBoArtikel;
                var selectedBetaufItem = _BetaufItem.StrukturItem.GetBetaufItemByArtikel(selectedArtikel);
                if (selectedBetaufItem != null)
                {
                    betaufnr = selectedBetaufItem.Betaufnr;
                }
            }

            // Issues are searched first, receipts only when no issue row matches; the first
            // matching row wins.
            foreach (DataGridViewRow row in ((DataGridView)lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView)
                .Rows)
            {
                var anzeigeItem = row.DataBoundItem as ubBoSachkontoItemAnzeige;
                if (anzeigeItem != null)
                {
                    if (anzeigeItem.BelegnummerAbgang == betaufnr)
                    {
                        startRowHandle = row.Index;
                        break;
                    }
                }
            }

            if (startRowHandle <= -1)
            {
                foreach (DataGridViewRow row in ((DataGridView)lanveNiaBrowseGridSachkontoZugaenge
                    .RefDataGridView).Rows)
                {
                    var anzeigeItem = row.DataBoundItem as ubBoSachkontoItemAnzeige;
                    if (anzeigeItem != null)
                    {
                        if (anzeigeItem.BelegnummerZugang == betaufnr)
                        {
                            startRowHandle = row.Index;
                            break;
                        }
                    }
                }
            }

            // No row refers to the order, so nothing is highlighted.
            if (startRowHandle <= -1)
            {
                return;
            }

            // The same row index is painted yellow in all five grids, each guarded by its row
            // count.
            if (lanveNiaBrowseGridSachkontoDatum.RefDataGridView.Rows.Count > startRowHandle)
            {
                foreach (DataGridViewCell cell in lanveNiaBrowseGridSachkontoDatum.RefDataGridView.Rows[startRowHandle].Cells)
                {
                    cell.Style.BackColor = Color.Yellow;
                }
            }

            if (lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.Rows.Count > startRowHandle)
            {
                foreach (DataGridViewCell cell1 in lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.Rows[startRowHandle].Cells)
                {
                    cell1.Style.BackColor = Color.Yellow;
                }
            }

            if (lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.Rows.Count > startRowHandle)
            {
                foreach (DataGridViewCell cell in lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.Rows[startRowHandle].Cells)
                {
                    cell.Style.BackColor = Color.Yellow;
                }
            }

            if (lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.Rows.Count > startRowHandle)
            {
                foreach (DataGridViewCell cell in lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.Rows[startRowHandle].Cells)
                {
                    cell.Style.BackColor = Color.Yellow;
                }
            }

            if (lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.Rows.Count > startRowHandle)
            {
                foreach (DataGridViewCell cell in lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.Rows[startRowHandle].Cells)
                {
                    cell.Style.BackColor = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Writes only the local copy and then rebuilds the whole view with the new option.
        /// </summary>
        private void MitAhBestellungenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            _CopySettings.MitAHBestellung = mitAHBestellungenToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Die Menü-Aktion MitMaterialbestellungenChecked
        /// </summary>
        private void MitMaterialbestellungenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Writes only the local copy and then rebuilds the whole view with the new option.
            _CopySettings.MitMaterialbestellungen = mitMaterialbestellungenToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Writes only the local copy and then rebuilds the whole view with the new option.
        /// </summary>
        private void MitRahmenaufträgenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            _CopySettings.MitRahmenauftraegen = mitRahmenaufträgenToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Die Menü-Aktion MitRahmenbestellungenChecked
        /// </summary>
        private void MitRahmenbestellungenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Writes only the local copy and then rebuilds the whole view with the new option.
            _CopySettings.MitRahmenbestellungen = mitRahmenbestellungenToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Die Menü-Aktion MitReparaturauftraegen
        /// </summary>
        private void MitReparaturaufträgeToolStripMenuItemToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Writes only the local copy and then rebuilds the whole view with the new option.
            _CopySettings.MitReparaturauftraegen = mitReparaturaufträgeToolStripMenuItem.Checked;
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        ///     Initialisiert die Sachkonto-Ansicht
        /// </summary>
        private void PrepareAndLoadSachkonto()
        {
            // Without an order there is no structure to load, so the view stays empty.
            if (_BetaufItem == null)
            {
                return;
            }

            lblSachkontoLoad.Visible = true;
            lblStrukturLoading.Visible = true;
            // DoEvents lets the form paint the loading labels before the tree is rebuilt on the UI
            // thread.
            Application.DoEvents();
            // The tree is cleared and rebuilt for the order, so earlier colours and the earlier
            // selection are dropped.
            lanveNiaStrukturTreeView.RefStrukturTreeView.Nodes.Clear();
            lanveNiaStrukturTreeView.LoadStrukturTreeView(_BetaufItem);
            Application.DoEvents();
            lanveNiaStrukturTreeView.RefStrukturTreeView.ShowNodeToolTips = true;

            // While colouring, SetNodeColors selects the node of the order's own article, which
            // raises AfterSelect and loads that article's account.
            CheckKontostruktur(_BetaufItem);

            // Each reload starts the two saldo grids and the issues grid with empty rule lists. The
            // saldo rules go on the saldo grids, the two feasibility rules on the issues grid.
            lanveNiaBrowseGridSachkontoSaldoNegativ.Adaptor.LogicalColorList = new List<LogicalColor>();
            lanveNiaBrowseGridSachkontoSaldoPositiv.Adaptor.LogicalColorList = new List<LogicalColor>();
            lanveNiaBrowseGridSachkontoAbgaenge.Adaptor.LogicalColorList = new List<LogicalColor>();

            var negativColor = new LogicalColor
                               {
                                   ID = Guid.NewGuid(),
                                   CompareFrom = "SaldoNegativ",
                                   LogicalOperator = @"<",
                                   CompareTo = "0",
                                   Forecolor = ubColorConverter.ColorAsUbColor(Color.Red),
                                   CompareType = typeof(decimal).ToString(),
                                   OnlyCell = true
                               };

            lanveNiaBrowseGridSachkontoSaldoNegativ.Adaptor.LogicalColorList.Add(negativColor);

            var positivColor = new LogicalColor()
                               {
                                   ID = Guid.NewGuid(),
                                   CompareFrom = "SaldoPositiv",
                                   LogicalOperator = @">",
                                   CompareTo = "0",
                                   Forecolor = ubColorConverter.ColorAsUbColor(Color.Green),
                                   CompareType = typeof(decimal).ToString(),
                                   OnlyCell = true
                               };

            lanveNiaBrowseGridSachkontoSaldoPositiv.Adaptor.LogicalColorList.Add(positivColor);

            var machbarNeg = new LogicalColor()
                             {
                                 ID = Guid.NewGuid(),
                                 CompareFrom = "Machbar",
                                 LogicalOperator = @"<=",
                                 CompareTo = "0",
                                 Forecolor = ubColorConverter.ColorAsUbColor(Color.Red),
                                 CompareType = typeof(decimal).ToString(),
                                 OnlyCell = true
                             };

            lanveNiaBrowseGridSachkontoAbgaenge.Adaptor.LogicalColorList.Add(machbarNeg);

            var machbarPos = new LogicalColor()
                             {
                                 ID = Guid.NewGuid(),
                                 CompareFrom = "Machbar",
                                 LogicalOperator = @">",
                                 CompareTo = "0",
                                 Forecolor = ubColorConverter.ColorAsUbColor(Color.Green),
                                 CompareType = typeof(decimal).ToString(),
                                 OnlyCell = true
                             };

            lanveNiaBrowseGridSachkontoAbgaenge.Adaptor.LogicalColorList.Add(machbarPos);

            lblSachkontoLoad.Visible = false;
            lblStrukturLoading.Visible = false;
            // This handler makes scrolling in the Zugaenge grid move the other four grids along.
            lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.Scroll += RefDataGridViewScroll;

            // LoadSachkonto has assigned _CopySettings to the article it loaded; here the order's
            // own article gets its SachkontoSettings set back to null.
            _BetaufItem.ArtikelItem.SachkontoSettings = null;
            // When colouring selected no node, the top node is selected, so AfterSelect still
            // loads an account.
            if (lanveNiaStrukturTreeView.RefStrukturTreeView.SelectedNode == null)
            {
                lanveNiaStrukturTreeView.RefStrukturTreeView.SelectedNode =
                    lanveNiaStrukturTreeView.RefStrukturTreeView.TopNode;
            }
        }

        /// <summary>
        /// Fills the lower AGs grid with the operations of the order selected in the upper Betaufs
        /// grid, sorted by Arbposnr.
        /// </summary>
        private void RefDataGridBrowseGridAGelectionChanged()
        {
            // Returns when there is no current cell or its row index is above the row count.
            if (lanveNiaBrowseGridAGBetaufs.RefDataGridView.CurrentCell == null
                || lanveNiaBrowseGridAGBetaufs.RefDataGridView.Rows.Count <
                lanveNiaBrowseGridAGBetaufs.RefDataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            ubBoBetauf betaufItem;
            // Any exception while reading the row leaves betaufItem null, and the method returns
            // without changing the AGs grid.
            try
            {
                betaufItem = lanveNiaBrowseGridAGBetaufs.RefDataGridView.Rows[lanveNiaBrowseGridAGBetaufs.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoBetauf;
            }
            catch (Exception)
            {
                betaufItem = null;
            }

            if (betaufItem == null)
            {
                return;
            }

            // Operations are taken from DataStoreManager.ArbeitsgangList by matching the order
            // number of each operation's BetaufItem.
            lanveNiaBrowseGridAGs.RefList = DataStoreManager.ArbeitsgangList
                .FindAll(xF => xF.BetaufItem.Betaufnr == betaufItem.Betaufnr)
                .OrderBy(xF => xF.Arbposnr).ToList();


            lanveNiaBrowseGridAGs.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridAGs.FirstRow();
        }

        /// <summary>
        /// Opens a new Sachkonto window for the order whose number is in the Abgang columns of the
        /// double-clicked row.
        /// </summary>
        private void RefDataGridViewAbgaengeCellContentDoubleClick(object xSender, DataGridViewCellEventArgs xE)
        {
            // A header click has row index -1 and is ignored.
            if (xE.RowIndex < 0)
            {
                return;
            }

            if (((DataGridView)lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView).Rows[xE.RowIndex]
                .DataBoundItem is ubBoSachkontoItemAnzeige sachkontoItem)
            {
                var refBetaufItem =
                    DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == sachkontoItem.BelegnummerAbgang);

                if (refBetaufItem != null)
                {
                    // The new window is owned by SchedMainManager.HandleForm and placed after
                    // Show, 5 pixels right of and below this window; rows whose number matches no
                    // order open nothing.
                    var form = new lanveNiaSachkonto(refBetaufItem) { Owner = SchedMainManager.HandleForm };
                    form.Show();
                    form.Location = new Point(Location.X + 5, Location.Y + 5);
                }
            }
        }

        /// <summary>
        /// Einstieg in den Doppelklick Sachkonto
        /// </summary>
        private void RefDataGridViewCellContentDoubleClick(object xSender, DataGridViewCellEventArgs xE)
        {
            // A header click has row index -1 and is ignored.
            if (xE.RowIndex < 0)
            {
                return;
            }

            // Same as the Abgaenge handler, but using BelegnummerZugang.
            if (((DataGridView)lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView).Rows[xE.RowIndex]
                .DataBoundItem is ubBoSachkontoItemAnzeige sachkontoItem)
            {
                var refBetaufItem =
                    DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == sachkontoItem.BelegnummerZugang);

                if (refBetaufItem != null)
                {
                    // The new window is owned by SchedMainManager.HandleForm and placed after
                    // Show, 5 pixels right of and below this window.
                    var form = new lanveNiaSachkonto(refBetaufItem) { Owner = SchedMainManager.HandleForm };
                    form.Show();
                    form.Location = new Point(Location.X + 5, Location.Y + 5);
                }
            }
        }

        /// <summary>
        /// Aktion beim scrollen, um die Scrollbar nachzuziehen.
        /// </summary>
        private void RefDataGridViewScroll(object xSender, ScrollEventArgs xE)
        {
            // Horizontal scrolling stays within each grid; only vertical scrolling is passed on.
            if (xE.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                return;
            }

            // Each grid is moved to the Zugaenge grid's first visible row, but only if it has more
            // rows than that index; this works because all five grids hold the same rows in the
            // same order.
            if (lanveNiaBrowseGridSachkontoDatum.RefDataGridView.Rows.Count >
                lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex)
            {
                lanveNiaBrowseGridSachkontoDatum.RefDataGridView.FirstDisplayedScrollingRowIndex =
                    lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex;
            }

            if (lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.Rows.Count >
                lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex)
            {
                lanveNiaBrowseGridSachkontoAbgaenge.RefDataGridView.FirstDisplayedScrollingRowIndex =
                    lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex;
            }

            if (lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.Rows.Count >
                lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex)
            {
                lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.FirstDisplayedScrollingRowIndex =
                    lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex;
            }

            if (lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.Rows.Count >
                lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex)
            {
                lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.FirstDisplayedScrollingRowIndex =
                    lanveNiaBrowseGridSachkontoZugaenge.RefDataGridView.FirstDisplayedScrollingRowIndex;
            }
        }

        /// <summary>
        /// Clears every selection in the positive saldo grid.
        /// </summary>
        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            lanveNiaBrowseGridSachkontoSaldoPositiv.RefDataGridView.ClearSelection();
        }

        /// <summary>
        /// Rekalkuliert das Sachkonto für den Artikel.
        /// </summary>
        private void RefStrukturTreeViewAfterSelect(object xSender, TreeViewEventArgs xE)
        {
            // The cursor stays on wait until the account has been loaded at the end of this
            // handler.
            Cursor.Current = Cursors.WaitCursor;
            // Starts from an empty article so the fields below have an object to read when the
            // node's tag is neither a ubBoStulipo nor a ubBoArtikel.
            _RefStrukturTreeViewSelectedArtikel = new ubBoArtikel();
            var stuli = xE.Node.Tag as ubBoStulipo;
            if (stuli != null)
            {
                _RefStrukturTreeViewSelectedArtikel = stuli.ArtikelItem;
                txtArtikel.Text = stuli.ArtikelItem.Artnr + @" - " + stuli.ArtikelItem.Matchcode;
            }

            var artikel = xE.Node.Tag as ubBoArtikel;

            if (artikel != null)
            {
                _RefStrukturTreeViewSelectedArtikel = artikel;

                txtArtikel.Text = $@"{artikel} - {artikel.Matchcode}";
            }

            // This assignment comes last, so the article box ends up showing the Matchcode,
            // whatever the branches above wrote.
            txtArtikel.Text = _RefStrukturTreeViewSelectedArtikel.Matchcode;
            txtArtbez1.Text = _RefStrukturTreeViewSelectedArtikel.Bezeichnung1;
            txtMeinheit.Text = _RefStrukturTreeViewSelectedArtikel.Mengeneinheit;
            txtCharakter.Text = _RefStrukturTreeViewSelectedArtikel.Charakter;
            // The stock limits use the invariant culture, so 12.5 always shows as "12.5".
            txtEisernBestand.Text =
                _RefStrukturTreeViewSelectedArtikel.EisernBest.ToString(CultureInfo.InvariantCulture);
            txtMindbest.Text = _RefStrukturTreeViewSelectedArtikel.MindBest.ToString(CultureInfo.InvariantCulture);
            txtMaxbest.Text = _RefStrukturTreeViewSelectedArtikel.MaxBest.ToString(CultureInfo.InvariantCulture);

            // Lagerdaten
            txtPhysBestand.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.Lagbest.ToString(@"n2");
            txtFreierBestand.Text =
                _RefStrukturTreeViewSelectedArtikel.LagerItem.AktuellVerfuegbarerLagerBestand.ToString(@"n2");
            txtReserviert.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.ResBest.ToString(@"n2");
            txtProdbest.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.ProdBest.ToString(@"n2");
            txtBestBest.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.BestBest.ToString(@"n2");
            txtProdLager.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.PLBest.ToString(@"n2");
            txtVerdOhnePL.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.NurLagerBestandNichtVerdeckt.ToString(@"n2");
            txtBereitgest.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.Bereitgest.ToString(@"n2");
            txtNacharbeit.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.Nacharbeit.ToString(@"n2");
            txtQSBest.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.QSBest.ToString(@"n2");
            txtPruefbest.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.Geprueft.ToString(@"n2");
            txtGesperrt.Text = _RefStrukturTreeViewSelectedArtikel.LagerItem.Sperrbest.ToString(@"n2");
            // The Lagerorte / Chargen tab shows the lot list of the selected article.
            lanveNiaBrowseGridLagerorte.RefList = _RefStrukturTreeViewSelectedArtikel.LagerChargenListe;

            // The account is loaded for this article, which also updates the highlighted row and
            // the operation lists.
            LoadSachkonto(_RefStrukturTreeViewSelectedArtikel);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Setzt die Farben (Error/OK) bei den Nodes.
        /// </summary>
        /// <param name="xRefBetaufItem"></param>
        /// <param name="xParentNodes"></param>
        /// <returns>True, wenn eine Node einen Fehler hat; False, wenn alle OK sind.</returns>
        private bool SetNodeColors(ubBoBetauf xRefBetaufItem, IEnumerable xParentNodes)
        {
            // Becomes true only when a node on this level is marked red; results from recursive
            // calls do not change it.
            var returnValue = false;
            foreach (TreeNode treeNode in xParentNodes)
            {
                var artikelItem = treeNode.Tag as ubBoArtikel;
                var refBaItem = xRefBetaufItem;

                // statt des übergebenen BA den BA des Artikels aus der Struktur verwenden, falls vorhanden.
                if (!SettingsHelper.ExtSetting.SachkontoNurBARelevanteStuliAnzeigen)
                {
                    // When the setting is off, the order that the structure holds for this node's
                    // article is used for that node when one is found; otherwise the order passed
                    // in is used.
                    var checkBetaufItem = xRefBetaufItem.StrukturItem.GetBetaufItemByArtikel(treeNode.Tag as ubBoArtikel);
                    if (checkBetaufItem != null)
                    {
                        refBaItem = checkBetaufItem;
                    }
                }

                // Ohne Artikel oder ohne Lagerpflicht grau darstellen
                if (refBaItem == null || artikelItem == null || !artikelItem.Lagerpflicht)
                {
                    treeNode.ForeColor = Color.DarkGray;
                    treeNode.ImageIndex = 99;
                    treeNode.SelectedImageIndex = 99;
                    continue;
                }

                // Selecting the node of the order's own article raises AfterSelect and loads its
                // account, which is how PrepareAndLoadSachkonto fills the grids.
                if (artikelItem.Artnr == _BetaufItem.ArtikelItem.Artnr)
                {
                    lanveNiaStrukturTreeView.RefStrukturTreeView.SelectedNode = treeNode;
                }

                // The issue booked for the order is checked first; the receipt is only used when
                // no issue exists.
                var sachKontoItem = artikelItem.Sachkonto.SachkontoListe.FirstOrDefault(xF =>
                    xF.KontoArt == SachkontoArt.Abgang && xF.Belegnummer == refBaItem.Betaufnr);

                if (sachKontoItem == null)
                {
                    sachKontoItem = artikelItem.Sachkonto.SachkontoListe.FirstOrDefault(xF =>
                        xF.KontoArt == SachkontoArt.Zugang && xF.Belegnummer == refBaItem.Betaufnr);
                }

                // An article without a booking for the order is greyed out, but its children are
                // still checked against the order passed into this call.
                if (sachKontoItem == null)
                {
                    treeNode.ForeColor = Color.DarkGray;
                    treeNode.ImageIndex = 99;
                    treeNode.SelectedImageIndex = 99;
                    SetNodeColors(xRefBetaufItem, treeNode.Nodes);
                    continue;
                }

                // An issue is green when the saldo is not negative or the provided amount covers
                // the demand. For example, Menge 10 with Bereitgestellt 10 and Saldo -5 is green;
                // Menge 10 with Bereitgestellt 4 and Saldo -2 is red.
                if (sachKontoItem.KontoArt == SachkontoArt.Abgang &&
                    (sachKontoItem.Saldo >= 0 || sachKontoItem.Bereitgestellt >= sachKontoItem.Menge))
                {
                    treeNode.ImageKey = @"OK";
                    treeNode.ForeColor = Color.Green;
                    treeNode.SelectedImageKey = treeNode.ImageKey;
                }
                else if (sachKontoItem.KontoArt == SachkontoArt.Zugang && sachKontoItem.MachbareMenge > 0)
                {
                    treeNode.ImageKey = @"OK";
                    treeNode.ForeColor = Color.Green;
                    treeNode.SelectedImageKey = treeNode.ImageKey;
                }
                else
                {
                    treeNode.ImageKey = @"Error";
                    treeNode.ForeColor = Color.Red;
                    treeNode.SelectedImageKey = treeNode.ImageKey;
                    returnValue = true;
                }

                // When the setting is off, the children are checked against this node's order;
                // when it is on, children of a coloured node are not visited.
                if (!SettingsHelper.ExtSetting.SachkontoNurBARelevanteStuliAnzeigen)
                {
                    SetNodeColors(refBaItem, treeNode.Nodes);
                }
            }

            return returnValue;
        }

        /// <summary>
        ///     Sachkonto reloaden
        /// </summary>
        private void TsAktualisierenClick(object xSender, EventArgs xE)
        {
            // Same reload as F5 and the option menu.
            PrepareAndLoadSachkonto();
        }

        /// <summary>
        /// Menüpunkt "Arbeitsgang im Grafikfenster suchen". Die werden hervorgehoben!
        /// </summary>
        private void TsSearchAgClick(object xSender, EventArgs xE)
        {
            // With a cell selected in the AGs grid, the operation of that cell's row is searched;
            // otherwise the first operation of this window's order that has
            // DbiRefArbgangAddedToGraphic set is searched.
            if (lanveNiaBrowseGridAGs.RefDataGridView.SelectedCells.Count > 0)
            {
                if (((DataGridView)lanveNiaBrowseGridAGs.RefDataGridView).Rows[lanveNiaBrowseGridAGs.RefDataGridView.SelectedCells[0].RowIndex]
                    .DataBoundItem is ubBoArbeitsgang agItem)
                {
                    // With ErledigteAGAusblenden on, a finished operation is not searched in the
                    // graphic; a message says so instead.
                    if (SettingsHelper.ExtSetting.ErledigteAGAusblenden && agItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
                    {
                        MessageBox.Show(TextRessource.ArbeitsgangWurdeInDerGrafikNichtGefundenDaDieserBereitsBeendetIst, TextRessource.Leitstand, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The search gets the order number as a string and the Arbposnr of the
                    // operation.
                    SearchTimeBarItem.SearchForArbgang(agItem.BetaufItem.Betaufnr.ToString(), agItem.Arbposnr, true);
                }
            }
            else
            {
                // auf den ersten AG in der Grafik suchen
                var agItem =
                    _BetaufItem?.ArbgangListe.FirstOrDefault(xF =>
                        xF.DbiRefArbgangAddedToGraphic);
                if (agItem != null)
                {
                    SearchTimeBarItem.SearchForArbgang(agItem.BetaufItem.Betaufnr.ToString(), agItem.Arbposnr, true);
                }
            }
        }

        /// <summary>
        /// Öffnet den Dialog "Verbrauchszahlen".
        /// </summary>
        private void TsVerbrauchszahlenClick(object xSender, EventArgs xE)
        {
            // Starts with the order's article; the article last selected in the tree replaces it,
            // and that field is set on every tree selection.
            var manager = new ArbgangFunktionenOptionenManager { RefArtikelItem = _BetaufItem.ArtikelItem };
            if (manager.RefArtikelItem == null && _BetaufItem.ArtikelItem != null)
            {
                manager.RefArtikelItem = _BetaufItem.ArtikelItem;
            }

            // der Artikel im Baum hat im Zweifel Vorrang, da er vorher geklickt worden sein muss
            if (_RefStrukturTreeViewSelectedArtikel != null)
            {
                manager.RefArtikelItem =
                    _RefStrukturTreeViewSelectedArtikel;
            }

            // Opens the consumption-figures display for the chosen article.
            manager.Anzeige(ubEnumFuncAnzeige.ArtikelVerbrauchszahlen);
        }

        /// <summary>
        /// Die Auswahl in den Betriebsaufträgen der AGs wurde geändert.
        /// </summary>
        private void LanveNiaBrowseGridAgBetaufsSelectionChanged(object xSender, EventArgs xE)
        {
            // Untere AGs zeigen
            RefDataGridBrowseGridAGelectionChanged();
        }

        /// <summary>
        /// Clears every selection in the negative saldo grid.
        /// </summary>
        private void LanveNiaBrowseGridSachkontoSaldoNegativSelectionChanged(object xSender, EventArgs xE)
        {
            lanveNiaBrowseGridSachkontoSaldoNegativ.RefDataGridView.ClearSelection();
        }

        /// <summary>
        /// Mit F5 das Sachkonto neu laden.
        /// </summary>
        private void LanveNiaSachkontoKeyDown(object xSender, KeyEventArgs xE)
        {
            // Only F5 reloads; other keys are ignored.
            if (xE.KeyCode == Keys.F5)
            {
                PrepareAndLoadSachkonto();
            }
        }

        /// <summary>
        /// Beim Mausrad den Fokus auf die Zugänge setzen.
        /// </summary>
        private void LanveNiaSachkontoMouseWheel(object xSender, MouseEventArgs xE)
        {
            // Focus moves to the Zugaenge grid so that its Scroll event, and with it
            // RefDataGridViewScroll, moves all five grids.
            lanveNiaBrowseGridSachkontoZugaenge.Focus();
        }

        /// <summary>
        /// Die Anzeige wurde geöffnet.
        /// </summary>
        private void LanveNiaSachkontoShown(object xSender, EventArgs xE)
        {
            // The first load runs here and not in the constructor, so the form is already visible
            // while its loading labels are shown.
            PrepareAndLoadSachkonto();
            // With the setting on, the tree starts collapsed; otherwise every level is expanded.
            if (SettingsHelper.ExtSetting.SachkontoNurBARelevanteStuliAnzeigen)
            {
                lanveNiaStrukturTreeView.RefStrukturTreeView.CollapseAll();
            }
            else
            {
                lanveNiaStrukturTreeView.RefStrukturTreeView.ExpandAll();
            }

            // Resets the wait cursor set in the constructor, then brings the window to the front.
            Cursor.Current = Cursors.Default;
            BringToFront();
        }
    }
}
