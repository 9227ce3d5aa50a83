/*
 * Lets the user narrow production orders and their operations from the shared DataStoreManager
 * lists into a two-level tree, with orders at the top and matching operations below. Each filter
 * box has a Leave handler that copies its Wert into a backing field and, only if the value
 * changed, calls LoadTreeView. LoadTreeView runs LoadTreeViewWorker on a pool thread and uses
 * _LoadVersion so that only the newest load reaches the tree. Load resets every filter through
 * SetDefaultValues before Shown starts the first load. Selecting an operation leaf hands it to
 * SearchTimeBarItem, and closing the form leaves search mode.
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
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Leitstand Search Form
    /// </summary>
    public class lanveNiaSearch : lanveNiaMetroForm
    {
        #region ###   ATTRIBUTES   ####################################################

        /// <summary>
        /// Each string filter holds the last committed value of its box; string.Empty means "no
        /// restriction", and LoadTreeViewWorker tests only for string.Empty, so SetDefaultValues
        /// must run before the first load.
        /// </summary>
        private string _Arbgang;
        private string _Artnr;
        private string _Artsuch;
        private string _Aufnr;
        private string _Bestnr;
        /// <summary>
        /// 0 means no order filter; a value above 0 limits the tree to that one order and makes the
        /// reload expand it.
        /// </summary>
        private int _Betaufnr;
        private string _Katseite;
        private string _KdAufnr;
        private string _Kostst;
        private string _Kunde;
        private string _Liefsuch;
        private string _Zeichnr;
        /// <summary>
        /// Incremented by every LoadTreeView call; a finished load whose captured number differs
        /// from this field is dropped.
        /// </summary>
        private int _LoadVersion;
        private IContainer components;
        private TreeView treeView;
        private ToolStrip toolStrip1;
        private GroupBox grpFilter;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaLabel lanveNiaLabel4;
        private lanveNiaF12Textbox txtF12Arbgang;
        private lanveNiaF12Textbox txtF12Betaufnr;
        private lanveNiaF12Textbox txtF12Auftrag;
        private lanveNiaF12Textbox txtF12Kunde;
        private lanveNiaLabel lanveNiaLabel8;
        private lanveNiaLabel lanveNiaLabel7;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaF12Textbox txtF12Artikel;
        private lanveNiaF12Textbox txtF12Kostst;
        private lanveNiaF12Textbox txtF12Artsuch;
        private lanveNiaF12Textbox txtF12Katseite;
        private lanveNiaF12Textbox txtF12Zeichnr;
        private lanveNiaF12Textbox txtF12KDAufnr;
        private lanveNiaF12Textbox txtF12Bestellung;
        private lanveNiaF12Textbox txtF12Lieferant;
        private lanveNiaLabel lanveNiaLabel9;
        private lanveNiaLabel lanveNiaLabel10;
        private lanveNiaLabel lblKdAufnr;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private lanveNiaLabel lanveNiaLabel2;
        private GroupBox groupBox1;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaLabel lblBetauf;
        private ProgressBar progressBar;
        private Label labelLoading;
        private ToolStripButton tsDeleteFilter;
        private ToolStripButton tsExpand;
        private ToolStripButton tsShrink;
        #endregion ###   ATTRIBUTES   ################################################

        #region ###   METHODS:INIT   #################################################

        public lanveNiaSearch()
        {
            InitializeComponent();

            // Filled with one entry per order that has open operations in the Leitstand, giving
            // the article boxes suggestions only from those orders.
            var articleNumerList = new AutoCompleteStringCollection();
            var articleSearchTermList = new AutoCompleteStringCollection();

            List<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoBetauf> xBaOffeneAgListe =
                DataStoreManager.BetaufList.FindAll(xF => xF.OffeneArbeitsgaengeImLeitstand);

            foreach (BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoBetauf xBetauf in xBaOffeneAgListe)
            {
                articleNumerList.Add(xBetauf.ArtikelItem.Artnr);
                articleSearchTermList.Add(xBetauf.ArtikelItem.Matchcode);
            }
            // Only the article number box receives the number list; the match code list goes to
            // txtF12Artsuch below.
            txtF12Artikel.ExternalAutoCompleteStringCollection = articleNumerList;

            // A temporary filter item on the OffeneArbeitsgaengeImLeitstand column, matching the
            // condition used to build the suggestion lists.
            BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubFilterListItem xFilter =
                new BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubFilterListItem
            {
                Filter = "true",
                Spalte = "OffeneArbeitsgaengeImLeitstand",
                FilterAusdruck = "true",
                Operator = "=",
                JustTemporary = true
            };

            txtF12Artikel.FilterListe.Add(xFilter);

            txtF12Artsuch.ExternalAutoCompleteStringCollection =
                articleSearchTermList;

            // The same filter item is added to both article boxes.
            txtF12Artsuch.FilterListe.Add(xFilter);
        }

        #endregion ###   METHODS:INIT   ###############################################

        #region ###   METHODS:PUBLIC   ###############################################

        /// <summary>
        /// Also used by the expand button on the toolbar.
        /// </summary>
        public void ExpandAll()
        {
            this.treeView.ExpandAll();
        }

        public void ExpandAllOnOne()
        {
            // Expands only when exactly one order is listed; with two or more top-level nodes the
            // tree stays as it is.
            if (this.treeView.Nodes.Count == 1)
            {
                this.treeView.ExpandAll();
            }
        }

        #endregion ###   METHODS:PUBLIC   ################################################

        #region ###   METHODS:PRIVATE   ##############################################


        private void LeitstandSearchLoad(object aSender, EventArgs aE)
        {
            // Runs before Shown, so every backing field is string.Empty or 0 before LoadTreeView
            // reads them.
            SetDefaultValues();
        }

        private void LeitstandSearchShown(object aSender, EventArgs aE)
        {
            // Expands automatically only when an order number is already set, because a single
            // order's operations fit on screen.
            this.LoadTreeView(_Betaufnr > 0);
            this.txtF12Betaufnr.Focus();
        }

        /// <summary>
        /// Laedt die Searchstruktur.
        /// </summary>
        private async void LoadTreeView(bool xAutoExpandTreeViewAfterLoad = false)
        {
            // Cleared at once, so old results disappear while the new load runs.
            this.treeView.Nodes.Clear();
            // Captures this load's number. Example: two quick Leave events start loads 3 and 4;
            // when load 3 finishes, _LoadVersion is 4, so its nodes are thrown away and only load
            // 4 fills the tree.
            int xLoadVersion = ++this._LoadVersion;

            // The await resumes on the UI thread, so the node additions below run where WinForms
            // controls may be touched.
            var treeNodes = await LoadTreeViewWorker();

            // Also stops when the form was closed during the await, since the tree may already be
            // disposed.
            if (this.Disposing || this.IsDisposed || xLoadVersion != this._LoadVersion)
            {
                return;
            }
            
            // Nothing in this class sets these back to visible, so after the first completed load
            // they stay hidden.
            this.progressBar.Visible = false;
            this.labelLoading.Visible = false;

            foreach (var item in treeNodes)
            {
                this.treeView.Nodes.Add(item);
            }

            if (!xAutoExpandTreeViewAfterLoad)
            {
                return;
            }

            this.treeView.ExpandAll();
        }

        /// <summary>
        /// Builds detached TreeNode objects off the UI thread; the caller attaches them. The filter
        /// fields are read while the task runs, so a change in between is possible, but every
        /// change also starts a new LoadTreeView, whose version check drops this result.
        /// </summary>
        private async Task<List<TreeNode>> LoadTreeViewWorker()
        {
            List<TreeNode> treeNodes = new List<TreeNode>();

            //-Betriebsauftraege
            List<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoBetauf> xBaListe =
                DataStoreManager.BetaufList;

            // With an order number set, only that order is scanned; otherwise every order in
            // BetaufList is.
            if (_Betaufnr > 0)
            {
                xBaListe = DataStoreManager.BetaufList.FindAll(xF => xF.Betaufnr == _Betaufnr);
            }

            // For each order the whole ArbeitsgangList is scanned, so the work grows with orders
            // times operations.
            await Task.Run(() =>
            {
                foreach (BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoBetauf xBetauf in xBaListe)
                    {
                        TreeNode xTn = new TreeNode
                        {
                            Text = xBetauf.Betaufnr.ToString(),
                            Tag = xBetauf
                        };

                        //-Arbeitsgaenge von Betriebsauftrag holen
                        List<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoArbeitsgang> xAgListe =
                            DataStoreManager.ArbeitsgangList.FindAll(xKpArbgangKandidat =>
                                {
                                    //-Wurden schon Daten aus dem Filter verwendet, ansonsten false!
                                    if (xKpArbgangKandidat.BetaufItem.Betaufnr != xBetauf.Betaufnr)
                                    {
                                        // All criteria below are combined with AND; the first one
                                        // that fails rejects the operation.
                                        return false;
                                    }

                                    // Article number, match code, drawing number and catalogue
                                    // page must match the text exactly when set.
                                    if (_Artnr != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.ArtikelItem.Artnr != _Artnr)
                                    {
                                        return false;
                                    }

                                    if (_Artsuch != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.ArtikelItem.Matchcode != _Artsuch)
                                    {
                                        return false;
                                    }

                                    if (_Zeichnr != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.ArtikelItem.Zeichnr != _Zeichnr)
                                    {
                                        return false;
                                    }

                                    if (_Katseite != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.ArtikelItem.Katseite != _Katseite)
                                    {
                                        return false;
                                    }

                                    // Operation number and cost center ID are also exact
                                    // comparisons.
                                    if (_Arbgang != string.Empty &&
                                        xKpArbgangKandidat.ArbgangNr != _Arbgang)
                                    {
                                        return false;
                                    }

                                    if (_Kostst != string.Empty &&
                                        xKpArbgangKandidat.KoststItem.KoststID != _Kostst)
                                    {
                                        return false;
                                    }

                                    // The customer passes when any commission's order has that
                                    // customer search term; only if none does is the order's own
                                    // KundeKommission checked. Example: no commission with "MEIER"
                                    // but KundeKommission.Suchbegriff is "MEIER" keeps the
                                    // operation.
                                    if (_Kunde != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.BetaufKommListe.FirstOrDefault(xF =>
                                                xF.Auftrag.Kunde.Suchbegriff == _Kunde) == null)
                                    {
                                        if (xKpArbgangKandidat.BetaufItem.KundeKommission == null ||
                                            xKpArbgangKandidat.BetaufItem.KundeKommission.Suchbegriff != _Kunde)
                                        {
                                            return false;
                                        }
                                    }

                                    // The typed text is compared with Aufnr.ToString(), so it must
                                    // match that text form exactly.
                                    if (_Aufnr != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.BetaufKommListe.FirstOrDefault(xF =>
                                                xF.Auftrag.Aufnr.ToString() == _Aufnr) == null)
                                    {
                                        return false;
                                    }

                                    // Unlike the other order filters this is a substring match:
                                    // "45" matches a customer order number of "A4567". Orders with
                                    // a null KDAufnr never match.
                                    if (_KdAufnr != string.Empty &&
                                        xKpArbgangKandidat.BetaufItem.BetaufKommListe.FirstOrDefault(xF =>
                                                xF.Auftrag.KDAufnr != null && xF.Auftrag.KDAufnr.ToString().Contains(_KdAufnr)) ==
                                        null)
                                    {
                                        return false;
                                    }

                                    // Supplier and purchase order number are checked through the
                                    // operation's Bestpolist; with an empty list, either filter
                                    // rejects the operation.
                                    if (_Liefsuch != string.Empty &&
                                        xKpArbgangKandidat.Bestpolist.FirstOrDefault(xF =>
                                            xF.Lieferant.Suchbegriff == _Liefsuch) == null)
                                    {
                                        return false;
                                    }

                                    if (_Bestnr != string.Empty &&
                                        xKpArbgangKandidat.Bestpolist.FirstOrDefault(xF =>
                                            xF.Bestnr.ToString() == _Bestnr) == null)
                                    {
                                        return false;
                                    }

                                    //-Alle Kriterien erfuellt, wahr!
                                    return true;
                                })
                            .OrderBy(xF => xF.Arbposnr)
                            .ToList();


                        foreach (BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoArbeitsgang xAg in xAgListe)
                        {
                            //- Filteren nach Zustand - true = Ausblenden
                            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden && xAg.Zustand ==
                                BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.FertigenBeendet)
                            {
                                continue;
                            }


                            //Text fuer Nodes via LogicalExpression aus der Such-Einstellung holen
                            string labelText =
                                ToolTipHelper.GetLogicalExpression(xAg, SettingsHelper.ExtSetting.SucheExpression, false);

                            //- Knoten erzeugen
                            TreeNode xArbgangTreeNode = new TreeNode
                            {
                                Text = labelText,
                                Tag = xAg
                            };

                            //- Farbmarkierung für als ausgeblendet gekennzeichnete Arbeitsgangdaten
                            if (SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(xAg.KostgruItem.KostgruID) > -1)
                            {
                                xArbgangTreeNode.ForeColor = Color.DarkGray;
                            }

                            if (SettingsHelper.ExtSetting.HiddenKostst.IndexOf(xAg.KoststItem.KoststID) > -1)
                            {
                                xArbgangTreeNode.ForeColor = Color.DarkGray;
                            }


                            xTn.Nodes.Add(xArbgangTreeNode);
                        }

                        //-erste Ebene nur dran haengen wenn etwas in den darunterliegenden Nodes ist
                        if (xTn.Nodes.Count <= 0)
                        {
                            continue;
                        }
                        
                        treeNodes.Add(xTn);
                    }
            });
            

            return treeNodes;
        }

        private void SearchformFormClosing(object aSender, FormClosingEventArgs aE)
        {
            // Leaves search mode whenever the form closes, however it is closed.
            BRIRITOR.Majesty.Leitstand.PresentationLayer.Search.SearchTimeBarItem.QuitSearchModus();
        }

        private void SetDefaultValues()
        {
            // Resets both the field and the box, so the next Leave sees them equal and starts no
            // extra reload; all twelve filters are cleared.
            this._Betaufnr = 0;
            this.txtF12Betaufnr.Wert = string.Empty;

            this._Artnr = string.Empty;
            this.txtF12Artikel.Wert = string.Empty;

            this._Arbgang = string.Empty;
            this.txtF12Arbgang.Wert = string.Empty;

            this._Kostst = string.Empty;
            this.txtF12Kostst.Wert = string.Empty;

            this._Kunde = string.Empty;
            this.txtF12Kunde.Wert = string.Empty;

            this._Aufnr = string.Empty;
            this.txtF12Auftrag.Wert = string.Empty;


            this._KdAufnr = string.Empty;
            this.txtF12KDAufnr.Wert = string.Empty;

            this._Artsuch = string.Empty;
            this.txtF12Artsuch.Wert = string.Empty;

            this._Zeichnr = string.Empty;
            this.txtF12Zeichnr.Wert = string.Empty;

            this._Katseite = string.Empty;
            this.txtF12Katseite.Wert = string.Empty;

            this.txtF12Lieferant.Wert = string.Empty;
            this._Liefsuch = string.Empty;

            this.txtF12Bestellung.Wert = string.Empty;
            this._Bestnr = string.Empty;
        }


        private void TreeViewAfterSelect(object aSender, TreeViewEventArgs aE)
        {
            // Order nodes always have children, so only operation leaves go on to the search.
            if (aE.Node.Nodes.Count > 0)
            {
                return;
            }

            BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoArbeitsgang xKpArbgang =
                aE.Node.Tag as BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoArbeitsgang;

            // Leaves that do not carry an operation are ignored.
            if (xKpArbgang == null)
            {
                return;
            }

            // The previous search mode is left before the new search starts.
            BRIRITOR.Majesty.Leitstand.PresentationLayer.Search.SearchTimeBarItem.QuitSearchModus();

            //- Suche Timebaritem ueber searchVerwalter holen und Betaufnr/ Bearbeitung uebergeben  
            BRIRITOR.Majesty.Leitstand.PresentationLayer.Search.SearchTimeBarItem.SearchForArbgang(
                xKpArbgang.BetaufItem.Betaufnr.ToString(),
                xKpArbgang.Arbposnr, true);
        }

        private void TsDeleteFilterClick(object aSender, EventArgs aE)
        {
            // Reload without auto-expand, since the cleared filter usually lists many orders.
            this.SetDefaultValues();
            this.LoadTreeView(false);
            this.txtF12Betaufnr.Focus();
        }

        private void TsExpandClick(object aSender, EventArgs aE)
        {
            this.ExpandAll();
        }

        private void TsShrinkClick(object aSender, EventArgs aE)
        {
            this.treeView.CollapseAll();
        }

        private void TxtArtikelLeave(object aSender, EventArgs aE)
        {
            // Unchanged values return early, so moving through the boxes does not restart the load
            // each time.
            if (this._Artnr == this.txtF12Artikel.Wert)
            {
                return;
            }

            if (this._Artnr == string.Empty && this.txtF12Artikel.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Commits the article number used for the exact Artnr comparison in the worker.
                this._Artnr = this.txtF12Artikel.Wert;
            }
            catch (Exception xEx)
            {
                this._Artnr = string.Empty;
            }

            // Text filters reload without auto-expand; only a set order number triggers expansion.
            this.LoadTreeView();
        }

        private void TxtBetaufnrLeave(object aSender, EventArgs aE)
        {
            // When the typed value equals the current one, nothing changed and the tree is not
            // reloaded.
            if (this._Betaufnr.ToString() == this.txtF12Betaufnr.Wert)
            {
                return;
            }

            // A stored 0 and an empty box mean the same thing: no order filter, so no reload.
            if (this._Betaufnr.ToString().In(new[] {string.Empty, "0"}) && this.txtF12Betaufnr.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Convert.ToInt32 throws for non-numeric or out-of-range text and for an empty
                // string; the catch turns that into 0. Example: clearing a box that held 4711
                // gives "", which throws, so _Betaufnr becomes 0 and all orders reload without
                // expansion.
                this._Betaufnr = Convert.ToInt32(this.txtF12Betaufnr.Wert);
            }
            catch (Exception xEx)
            {
                this._Betaufnr = 0;
            }

            // A specific order yields a small tree, so it is expanded after loading.
            this.LoadTreeView(this._Betaufnr > 0);
        }

        private void TxtF12ArbgangF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // After a value is picked in a box, focus moves along a fixed chain: order, operation,
            // cost center, article number, match code, drawing number, catalogue page, customer,
            // order.
            this.txtF12Kostst.Focus();
        }

        private void TxtF12ArbgangLeave(object aSender, EventArgs aE)
        {
            if (this._Arbgang == this.txtF12Arbgang.Wert)
            {
                return;
            }

            if (this._Arbgang == string.Empty && this.txtF12Arbgang.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Compared exactly against ArbgangNr in the worker.
                this._Arbgang = this.txtF12Arbgang.Wert;
            }
            catch (Exception xEx)
            {
                this._Arbgang = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12ArtikelF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            this.txtF12Artsuch.Focus();
        }

        private void TxtF12ArtsuchF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            this.txtF12Zeichnr.Focus();
        }

        private void TxtF12ArtsuchLeave(object aSender, EventArgs aE)
        {
            if (this._Artsuch == this.txtF12Artsuch.Wert)
            {
                return;
            }

            if (this._Artsuch == string.Empty && this.txtF12Artsuch.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Compared exactly against the article's Matchcode in the worker.
                this._Artsuch = this.txtF12Artsuch.Wert;
            }
            catch (Exception xEx)
            {
                this._Artsuch = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12AuftragLeave(object aSender, EventArgs aE)
        {
            if (this._Aufnr == this.txtF12Auftrag.Wert)
            {
                return;
            }

            if (this._Aufnr == string.Empty && this.txtF12Auftrag.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Matched against the text form of the order numbers of the order's commissions.
                this._Aufnr = this.txtF12Auftrag.Wert;
            }
            catch (Exception xEx)
            {
                this._Aufnr = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12BestellungLeave(object aSender, EventArgs aE)
        {
            if (this._Bestnr == this.txtF12Bestellung.Wert)
            {
                return;
            }

            if (this._Bestnr == string.Empty && this.txtF12Bestellung.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Matched against the text form of Bestnr in the operation's Bestpolist.
                this._Bestnr = this.txtF12Bestellung.Wert;
            }
            catch (Exception xEx)
            {
                this._Bestnr = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12BetaufnrF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // First step of the focus chain: from the order number to the operation number.
            this.txtF12Arbgang.Focus();
        }

        private void TxtF12KatseiteF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            this.txtF12Kunde.Focus();
        }

        private void TxtF12KatseiteLeave(object aSender, EventArgs aE)
        {
            if (this._Katseite == this.txtF12Katseite.Wert)
            {
                return;
            }

            if (this._Katseite == string.Empty && this.txtF12Katseite.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Compared exactly against the article's Katseite in the worker.
                this._Katseite = this.txtF12Katseite.Wert;
            }
            catch (Exception xEx)
            {
                this._Katseite = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12KdAufnrF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // Outside the main chain: the customer order number box hands focus to the supplier
            // box.
            this.txtF12Lieferant.Focus();
        }


        private void TxtF12KdAufnrLeave(object aSender, EventArgs aE)
        {
            if (this._KdAufnr == this.txtF12KDAufnr.Wert)
            {
                return;
            }

            if (this._KdAufnr == string.Empty && this.txtF12KDAufnr.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Used as a substring, not an exact value, in the worker's KDAufnr check.
                this._KdAufnr = this.txtF12KDAufnr.Wert;
            }
            catch (Exception xEx)
            {
                this._KdAufnr = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12KoststF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // Continues the chain from the cost center to the article number.
            this.txtF12Artikel.Focus();
        }

        private void TxtF12KoststLeave(object aSender, EventArgs aE)
        {
            if (this._Kostst == this.txtF12Kostst.Wert)
            {
                return;
            }

            if (this._Kostst == string.Empty && this.txtF12Kostst.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Compared exactly against the operation's KoststID in the worker.
                this._Kostst = this.txtF12Kostst.Wert;
            }
            catch (Exception xEx)
            {
                this._Kostst = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12KundeF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // Continues the chain from the customer to the order number box.
            this.txtF12Auftrag.Focus();
        }

        private void TxtF12KundeLeave(object aSender, EventArgs aE)
        {
            if (this._Kunde == this.txtF12Kunde.Wert)
            {
                return;
            }

            if (this._Kunde == string.Empty && this.txtF12Kunde.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Used by the two-step customer check in the worker: commissions first, then
                // KundeKommission.
                this._Kunde = this.txtF12Kunde.Wert;
            }
            catch (Exception xEx)
            {
                this._Kunde = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12LieferantLeave(object aSender, EventArgs aE)
        {
            if (this._Liefsuch == this.txtF12Lieferant.Wert)
            {
                return;
            }

            if (this._Liefsuch == string.Empty && this.txtF12Lieferant.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Matched against the supplier search term in the operation's Bestpolist.
                this._Liefsuch = this.txtF12Lieferant.Wert;
            }
            catch (Exception xEx)
            {
                this._Liefsuch = string.Empty;
            }

            this.LoadTreeView();
        }

        private void TxtF12ZeichnrF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // Continues the chain from the drawing number to the catalogue page.
            this.txtF12Katseite.Focus();
        }

        private void TxtF12ZeichnrLeave(object aSender, EventArgs aE)
        {
            if (this._Zeichnr == this.txtF12Zeichnr.Wert)
            {
                return;
            }

            if (this._Zeichnr == string.Empty && this.txtF12Zeichnr.Wert == string.Empty)
            {
                return;
            }

            try
            {
                // Compared exactly against the article's Zeichnr in the worker.
                this._Zeichnr = this.txtF12Zeichnr.Wert;
            }
            catch (Exception xEx)
            {
                this._Zeichnr = string.Empty;
            }

            this.LoadTreeView();
        }

        #endregion ###   METHODS:PRIVATE   ###############################################

        #region ###   METHODS:CONTROLBASED   #########################################

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The custom text boxes and labels are created with this container in
            // InitializeComponent, so disposing it also disposes them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region ###   WINFORM GENERATED   ###

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSearch));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtF12Bestellung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.txtF12Lieferant = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel9 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel10 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtF12KDAufnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lblKdAufnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtF12Auftrag = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.txtF12Kunde = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtF12Katseite = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtF12Zeichnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtF12Artsuch = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.txtF12Artikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtF12Kostst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.txtF12Arbgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtF12Betaufnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblBetauf = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsDeleteFilter = new System.Windows.Forms.ToolStripButton();
            this.tsExpand = new System.Windows.Forms.ToolStripButton();
            this.tsShrink = new System.Windows.Forms.ToolStripButton();
            this.treeView = new System.Windows.Forms.TreeView();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelLoading = new System.Windows.Forms.Label();
            this.grpFilter.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.groupBox4);
            this.grpFilter.Controls.Add(this.groupBox3);
            this.grpFilter.Controls.Add(this.groupBox2);
            this.grpFilter.Controls.Add(this.groupBox1);
            this.grpFilter.Location = new System.Drawing.Point(331, 93);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(343, 547);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtF12Bestellung);
            this.groupBox4.Controls.Add(this.txtF12Lieferant);
            this.groupBox4.Controls.Add(this.lanveNiaLabel9);
            this.groupBox4.Controls.Add(this.lanveNiaLabel10);
            this.groupBox4.Location = new System.Drawing.Point(16, 401);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(318, 104);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Einkauf";
            // 
            // txtF12Bestellung
            // 
            this.txtF12Bestellung.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Bestellung.CallByParameter = false;
            this.txtF12Bestellung.CanBeNull = false;
            this.txtF12Bestellung.ControlBO = "ubBoBestpo";
            this.txtF12Bestellung.ControlBOProperty = "Bestnr";
            this.txtF12Bestellung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Bestellung.HideAutoComplete = false;
            this.txtF12Bestellung.Location = new System.Drawing.Point(114, 49);
            this.txtF12Bestellung.Name = "txtF12Bestellung";
            this.txtF12Bestellung.Parameter = null;
            this.txtF12Bestellung.QuersprungAktiv = false;
            this.txtF12Bestellung.RefObject = ((object)(resources.GetObject("txtF12Bestellung.RefObject")));
            this.txtF12Bestellung.Size = new System.Drawing.Size(194, 22);
            this.txtF12Bestellung.TabIndex = 3;
            this.txtF12Bestellung.TextFieldNumericOnly = true;
            this.txtF12Bestellung.TextFieldOnlyUpperCase = false;
            this.txtF12Bestellung.TextFieldReadonly = false;
            this.txtF12Bestellung.ubName = "Bestellnummer";
            this.txtF12Bestellung.ubSelectAllOnEnter = false;
            this.txtF12Bestellung.VorbelegungAktiv = false;
            this.txtF12Bestellung.Wert = "";
            this.txtF12Bestellung.ZielMaske = "BESTKO";
            this.txtF12Bestellung.Leave += new System.EventHandler(this.TxtF12BestellungLeave);
            // 
            // txtF12Lieferant
            // 
            this.txtF12Lieferant.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Lieferant.CallByParameter = false;
            this.txtF12Lieferant.CanBeNull = false;
            this.txtF12Lieferant.ControlBO = "ubBoLiefst";
            this.txtF12Lieferant.ControlBOProperty = "Suchbegriff";
            this.txtF12Lieferant.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Lieferant.HideAutoComplete = false;
            this.txtF12Lieferant.Location = new System.Drawing.Point(114, 21);
            this.txtF12Lieferant.Name = "txtF12Lieferant";
            this.txtF12Lieferant.Parameter = null;
            this.txtF12Lieferant.QuersprungAktiv = false;
            this.txtF12Lieferant.RefObject = ((object)(resources.GetObject("txtF12Lieferant.RefObject")));
            this.txtF12Lieferant.Size = new System.Drawing.Size(194, 22);
            this.txtF12Lieferant.TabIndex = 1;
            this.txtF12Lieferant.TextFieldNumericOnly = false;
            this.txtF12Lieferant.TextFieldOnlyUpperCase = true;
            this.txtF12Lieferant.TextFieldReadonly = false;
            this.txtF12Lieferant.ubName = "Lieferantennummer";
            this.txtF12Lieferant.ubSelectAllOnEnter = false;
            this.txtF12Lieferant.VorbelegungAktiv = false;
            this.txtF12Lieferant.Wert = "";
            this.txtF12Lieferant.ZielMaske = "LIEFKO";
            this.txtF12Lieferant.Leave += new System.EventHandler(this.TxtF12LieferantLeave);
            // 
            // lanveNiaLabel9
            // 
            this.lanveNiaLabel9.LabeledControl = this.txtF12Bestellung;
            this.lanveNiaLabel9.Location = new System.Drawing.Point(39, 49);
            this.lanveNiaLabel9.Name = "lanveNiaLabel9";
            this.lanveNiaLabel9.Size = new System.Drawing.Size(73, 22);
            this.lanveNiaLabel9.TabIndex = 2;
            this.lanveNiaLabel9.Text = "Bestellung";
            this.lanveNiaLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel10
            // 
            this.lanveNiaLabel10.LabeledControl = this.txtF12Lieferant;
            this.lanveNiaLabel10.Location = new System.Drawing.Point(47, 21);
            this.lanveNiaLabel10.Name = "lanveNiaLabel10";
            this.lanveNiaLabel10.Size = new System.Drawing.Size(65, 22);
            this.lanveNiaLabel10.TabIndex = 0;
            this.lanveNiaLabel10.Text = "Lieferant";
            this.lanveNiaLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtF12KDAufnr);
            this.groupBox3.Controls.Add(this.lblKdAufnr);
            this.groupBox3.Controls.Add(this.txtF12Auftrag);
            this.groupBox3.Controls.Add(this.txtF12Kunde);
            this.groupBox3.Controls.Add(this.lanveNiaLabel5);
            this.groupBox3.Controls.Add(this.lanveNiaLabel4);
            this.groupBox3.Location = new System.Drawing.Point(16, 291);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(318, 104);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Vertrieb";
            // 
            // txtF12KDAufnr
            // 
            this.txtF12KDAufnr.BackColor = System.Drawing.Color.Transparent;
            this.txtF12KDAufnr.CallByParameter = false;
            this.txtF12KDAufnr.CanBeNull = false;
            this.txtF12KDAufnr.ControlBO = "ubBoAufpo";
            this.txtF12KDAufnr.ControlBOProperty = "KDAufnr";
            this.txtF12KDAufnr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12KDAufnr.HideAutoComplete = false;
            this.txtF12KDAufnr.Location = new System.Drawing.Point(114, 76);
            this.txtF12KDAufnr.Name = "txtF12KDAufnr";
            this.txtF12KDAufnr.Parameter = null;
            this.txtF12KDAufnr.QuersprungAktiv = false;
            this.txtF12KDAufnr.RefObject = ((object)(resources.GetObject("txtF12KDAufnr.RefObject")));
            this.txtF12KDAufnr.Size = new System.Drawing.Size(194, 22);
            this.txtF12KDAufnr.TabIndex = 5;
            this.txtF12KDAufnr.TextFieldNumericOnly = false;
            this.txtF12KDAufnr.TextFieldOnlyUpperCase = false;
            this.txtF12KDAufnr.TextFieldReadonly = false;
            this.txtF12KDAufnr.ubName = "KDAufnr";
            this.txtF12KDAufnr.ubSelectAllOnEnter = false;
            this.txtF12KDAufnr.VorbelegungAktiv = false;
            this.txtF12KDAufnr.Wert = "";
            this.txtF12KDAufnr.ZielMaske = "AUFKO";
            this.txtF12KDAufnr.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12KdAufnrF12TextboxObjectChangedEvent);
            this.txtF12KDAufnr.Leave += new System.EventHandler(this.TxtF12KdAufnrLeave);
            // 
            // lblKdAufnr
            // 
            this.lblKdAufnr.LabeledControl = this.txtF12KDAufnr;
            this.lblKdAufnr.Location = new System.Drawing.Point(15, 76);
            this.lblKdAufnr.Name = "lblKdAufnr";
            this.lblKdAufnr.Size = new System.Drawing.Size(97, 22);
            this.lblKdAufnr.TabIndex = 4;
            this.lblKdAufnr.Text = "KD-Auftragsnr.";
            this.lblKdAufnr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Auftrag
            // 
            this.txtF12Auftrag.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Auftrag.CallByParameter = false;
            this.txtF12Auftrag.CanBeNull = false;
            this.txtF12Auftrag.ControlBO = "ubBoAufpo";
            this.txtF12Auftrag.ControlBOProperty = "Aufnr";
            this.txtF12Auftrag.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Auftrag.HideAutoComplete = false;
            this.txtF12Auftrag.Location = new System.Drawing.Point(114, 49);
            this.txtF12Auftrag.Name = "txtF12Auftrag";
            this.txtF12Auftrag.Parameter = null;
            this.txtF12Auftrag.QuersprungAktiv = false;
            this.txtF12Auftrag.RefObject = ((object)(resources.GetObject("txtF12Auftrag.RefObject")));
            this.txtF12Auftrag.Size = new System.Drawing.Size(194, 22);
            this.txtF12Auftrag.TabIndex = 3;
            this.txtF12Auftrag.TextFieldNumericOnly = true;
            this.txtF12Auftrag.TextFieldOnlyUpperCase = false;
            this.txtF12Auftrag.TextFieldReadonly = false;
            this.txtF12Auftrag.ubName = "Auftragsnummer";
            this.txtF12Auftrag.ubSelectAllOnEnter = false;
            this.txtF12Auftrag.VorbelegungAktiv = false;
            this.txtF12Auftrag.Wert = "";
            this.txtF12Auftrag.ZielMaske = "AUFKO";
            this.txtF12Auftrag.Leave += new System.EventHandler(this.TxtF12AuftragLeave);
            // 
            // txtF12Kunde
            // 
            this.txtF12Kunde.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Kunde.CallByParameter = false;
            this.txtF12Kunde.CanBeNull = false;
            this.txtF12Kunde.ControlBO = "ubBoKdst";
            this.txtF12Kunde.ControlBOProperty = "Suchbegriff";
            this.txtF12Kunde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Kunde.HideAutoComplete = false;
            this.txtF12Kunde.Location = new System.Drawing.Point(114, 21);
            this.txtF12Kunde.Name = "txtF12Kunde";
            this.txtF12Kunde.Parameter = null;
            this.txtF12Kunde.QuersprungAktiv = false;
            this.txtF12Kunde.RefObject = ((object)(resources.GetObject("txtF12Kunde.RefObject")));
            this.txtF12Kunde.Size = new System.Drawing.Size(194, 22);
            this.txtF12Kunde.TabIndex = 1;
            this.txtF12Kunde.TextFieldNumericOnly = false;
            this.txtF12Kunde.TextFieldOnlyUpperCase = true;
            this.txtF12Kunde.TextFieldReadonly = false;
            this.txtF12Kunde.ubName = "Kunde";
            this.txtF12Kunde.ubSelectAllOnEnter = false;
            this.txtF12Kunde.VorbelegungAktiv = false;
            this.txtF12Kunde.Wert = "";
            this.txtF12Kunde.ZielMaske = null;
            this.txtF12Kunde.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12KundeF12TextboxObjectChangedEvent);
            this.txtF12Kunde.Leave += new System.EventHandler(this.TxtF12KundeLeave);
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.LabeledControl = this.txtF12Auftrag;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(54, 49);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(58, 22);
            this.lanveNiaLabel5.TabIndex = 2;
            this.lanveNiaLabel5.Text = "Auftrag";
            this.lanveNiaLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.LabeledControl = this.txtF12Kunde;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(60, 21);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(52, 22);
            this.lanveNiaLabel4.TabIndex = 0;
            this.lanveNiaLabel4.Text = "Kunde";
            this.lanveNiaLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lanveNiaLabel8);
            this.groupBox2.Controls.Add(this.lanveNiaLabel7);
            this.groupBox2.Controls.Add(this.lanveNiaLabel6);
            this.groupBox2.Controls.Add(this.txtF12Katseite);
            this.groupBox2.Controls.Add(this.txtF12Zeichnr);
            this.groupBox2.Controls.Add(this.txtF12Artsuch);
            this.groupBox2.Controls.Add(this.txtF12Artikel);
            this.groupBox2.Controls.Add(this.lanveNiaLabel2);
            this.groupBox2.Location = new System.Drawing.Point(16, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(318, 141);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Artikel";
            // 
            // lanveNiaLabel8
            // 
            this.lanveNiaLabel8.LabeledControl = this.txtF12Katseite;
            this.lanveNiaLabel8.Location = new System.Drawing.Point(29, 105);
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            this.lanveNiaLabel8.Size = new System.Drawing.Size(83, 22);
            this.lanveNiaLabel8.TabIndex = 6;
            this.lanveNiaLabel8.Text = "Katalogseite";
            this.lanveNiaLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Katseite
            // 
            this.txtF12Katseite.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Katseite.CallByParameter = false;
            this.txtF12Katseite.CanBeNull = false;
            this.txtF12Katseite.ControlBO = "ubBoArtikel";
            this.txtF12Katseite.ControlBOProperty = "Katseite";
            this.txtF12Katseite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Katseite.HideAutoComplete = false;
            this.txtF12Katseite.Location = new System.Drawing.Point(114, 105);
            this.txtF12Katseite.Name = "txtF12Katseite";
            this.txtF12Katseite.Parameter = null;
            this.txtF12Katseite.QuersprungAktiv = false;
            this.txtF12Katseite.RefObject = ((object)(resources.GetObject("txtF12Katseite.RefObject")));
            this.txtF12Katseite.Size = new System.Drawing.Size(194, 22);
            this.txtF12Katseite.TabIndex = 7;
            this.txtF12Katseite.TextFieldNumericOnly = false;
            this.txtF12Katseite.TextFieldOnlyUpperCase = false;
            this.txtF12Katseite.TextFieldReadonly = false;
            this.txtF12Katseite.ubName = "Katseite";
            this.txtF12Katseite.ubSelectAllOnEnter = false;
            this.txtF12Katseite.VorbelegungAktiv = false;
            this.txtF12Katseite.Wert = "";
            this.txtF12Katseite.ZielMaske = null;
            this.txtF12Katseite.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12KatseiteF12TextboxObjectChangedEvent);
            this.txtF12Katseite.Leave += new System.EventHandler(this.TxtF12KatseiteLeave);
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.LabeledControl = this.txtF12Zeichnr;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(51, 77);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(61, 22);
            this.lanveNiaLabel7.TabIndex = 4;
            this.lanveNiaLabel7.Text = "Zeichnr.";
            this.lanveNiaLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Zeichnr
            // 
            this.txtF12Zeichnr.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Zeichnr.CallByParameter = false;
            this.txtF12Zeichnr.CanBeNull = false;
            this.txtF12Zeichnr.ControlBO = "ubBoArtikel";
            this.txtF12Zeichnr.ControlBOProperty = "Zeichnr";
            this.txtF12Zeichnr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Zeichnr.HideAutoComplete = false;
            this.txtF12Zeichnr.Location = new System.Drawing.Point(114, 77);
            this.txtF12Zeichnr.Name = "txtF12Zeichnr";
            this.txtF12Zeichnr.Parameter = null;
            this.txtF12Zeichnr.QuersprungAktiv = false;
            this.txtF12Zeichnr.RefObject = ((object)(resources.GetObject("txtF12Zeichnr.RefObject")));
            this.txtF12Zeichnr.Size = new System.Drawing.Size(194, 22);
            this.txtF12Zeichnr.TabIndex = 5;
            this.txtF12Zeichnr.TextFieldNumericOnly = false;
            this.txtF12Zeichnr.TextFieldOnlyUpperCase = false;
            this.txtF12Zeichnr.TextFieldReadonly = false;
            this.txtF12Zeichnr.ubName = "Zeichnr";
            this.txtF12Zeichnr.ubSelectAllOnEnter = false;
            this.txtF12Zeichnr.VorbelegungAktiv = false;
            this.txtF12Zeichnr.Wert = "";
            this.txtF12Zeichnr.ZielMaske = null;
            this.txtF12Zeichnr.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12ZeichnrF12TextboxObjectChangedEvent);
            this.txtF12Zeichnr.Leave += new System.EventHandler(this.TxtF12ZeichnrLeave);
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.LabeledControl = this.txtF12Artsuch;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(33, 49);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(79, 22);
            this.lanveNiaLabel6.TabIndex = 2;
            this.lanveNiaLabel6.Text = "Suchbegriff";
            this.lanveNiaLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Artsuch
            // 
            this.txtF12Artsuch.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Artsuch.CallByParameter = false;
            this.txtF12Artsuch.CanBeNull = false;
            this.txtF12Artsuch.ControlBO = "ubBoArtikel";
            this.txtF12Artsuch.ControlBOProperty = "Matchcode";
            this.txtF12Artsuch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Artsuch.HideAutoComplete = false;
            this.txtF12Artsuch.Location = new System.Drawing.Point(114, 49);
            this.txtF12Artsuch.Name = "txtF12Artsuch";
            this.txtF12Artsuch.Parameter = "";
            this.txtF12Artsuch.QuersprungAktiv = false;
            this.txtF12Artsuch.RefObject = ((object)(resources.GetObject("txtF12Artsuch.RefObject")));
            this.txtF12Artsuch.Size = new System.Drawing.Size(194, 22);
            this.txtF12Artsuch.TabIndex = 3;
            this.txtF12Artsuch.TextFieldNumericOnly = false;
            this.txtF12Artsuch.TextFieldOnlyUpperCase = true;
            this.txtF12Artsuch.TextFieldReadonly = false;
            this.txtF12Artsuch.ubName = "Matchcode";
            this.txtF12Artsuch.ubSelectAllOnEnter = false;
            this.txtF12Artsuch.VorbelegungAktiv = false;
            this.txtF12Artsuch.Wert = "";
            this.txtF12Artsuch.ZielMaske = null;
            this.txtF12Artsuch.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12ArtsuchF12TextboxObjectChangedEvent);
            this.txtF12Artsuch.Leave += new System.EventHandler(this.TxtF12ArtsuchLeave);
            // 
            // txtF12Artikel
            // 
            this.txtF12Artikel.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Artikel.CallByParameter = false;
            this.txtF12Artikel.CanBeNull = false;
            this.txtF12Artikel.ControlBO = "ubBoArtikel";
            this.txtF12Artikel.ControlBOProperty = "Artnr";
            this.txtF12Artikel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Artikel.HideAutoComplete = false;
            this.txtF12Artikel.Location = new System.Drawing.Point(114, 21);
            this.txtF12Artikel.Name = "txtF12Artikel";
            this.txtF12Artikel.Parameter = null;
            this.txtF12Artikel.QuersprungAktiv = false;
            this.txtF12Artikel.RefObject = ((object)(resources.GetObject("txtF12Artikel.RefObject")));
            this.txtF12Artikel.Size = new System.Drawing.Size(194, 22);
            this.txtF12Artikel.TabIndex = 1;
            this.txtF12Artikel.TextFieldNumericOnly = false;
            this.txtF12Artikel.TextFieldOnlyUpperCase = true;
            this.txtF12Artikel.TextFieldReadonly = false;
            this.txtF12Artikel.ubName = "Artikel";
            this.txtF12Artikel.ubSelectAllOnEnter = false;
            this.txtF12Artikel.VorbelegungAktiv = false;
            this.txtF12Artikel.Wert = "";
            this.txtF12Artikel.ZielMaske = null;
            this.txtF12Artikel.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12ArtikelF12TextboxObjectChangedEvent);
            this.txtF12Artikel.Leave += new System.EventHandler(this.TxtArtikelLeave);
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.LabeledControl = this.txtF12Artikel;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(16, 21);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(96, 22);
            this.lanveNiaLabel2.TabIndex = 0;
            this.lanveNiaLabel2.Text = "Artikelnummer";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtF12Kostst);
            this.groupBox1.Controls.Add(this.txtF12Arbgang);
            this.groupBox1.Controls.Add(this.lanveNiaLabel3);
            this.groupBox1.Controls.Add(this.txtF12Betaufnr);
            this.groupBox1.Controls.Add(this.lanveNiaLabel1);
            this.groupBox1.Controls.Add(this.lblBetauf);
            this.groupBox1.Location = new System.Drawing.Point(16, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 117);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Produktion";
            // 
            // txtF12Kostst
            // 
            this.txtF12Kostst.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Kostst.CallByParameter = false;
            this.txtF12Kostst.CanBeNull = false;
            this.txtF12Kostst.ControlBO = "ubBoKostst";
            this.txtF12Kostst.ControlBOProperty = "KoststID";
            this.txtF12Kostst.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Kostst.HideAutoComplete = false;
            this.txtF12Kostst.Location = new System.Drawing.Point(114, 77);
            this.txtF12Kostst.Name = "txtF12Kostst";
            this.txtF12Kostst.Parameter = null;
            this.txtF12Kostst.QuersprungAktiv = false;
            this.txtF12Kostst.RefObject = ((object)(resources.GetObject("txtF12Kostst.RefObject")));
            this.txtF12Kostst.Size = new System.Drawing.Size(194, 22);
            this.txtF12Kostst.TabIndex = 5;
            this.txtF12Kostst.TextFieldNumericOnly = false;
            this.txtF12Kostst.TextFieldOnlyUpperCase = true;
            this.txtF12Kostst.TextFieldReadonly = false;
            this.txtF12Kostst.ubName = "Kostenstelle";
            this.txtF12Kostst.ubSelectAllOnEnter = false;
            this.txtF12Kostst.VorbelegungAktiv = false;
            this.txtF12Kostst.Wert = "";
            this.txtF12Kostst.ZielMaske = null;
            this.txtF12Kostst.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12KoststF12TextboxObjectChangedEvent);
            this.txtF12Kostst.Leave += new System.EventHandler(this.TxtF12KoststLeave);
            // 
            // txtF12Arbgang
            // 
            this.txtF12Arbgang.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Arbgang.CallByParameter = false;
            this.txtF12Arbgang.CanBeNull = false;
            this.txtF12Arbgang.ControlBO = "ubBoArbeitsgang";
            this.txtF12Arbgang.ControlBOProperty = "ArbgangNr";
            this.txtF12Arbgang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Arbgang.HideAutoComplete = false;
            this.txtF12Arbgang.Location = new System.Drawing.Point(114, 49);
            this.txtF12Arbgang.Name = "txtF12Arbgang";
            this.txtF12Arbgang.Parameter = null;
            this.txtF12Arbgang.QuersprungAktiv = false;
            this.txtF12Arbgang.RefObject = ((object)(resources.GetObject("txtF12Arbgang.RefObject")));
            this.txtF12Arbgang.Size = new System.Drawing.Size(194, 22);
            this.txtF12Arbgang.TabIndex = 3;
            this.txtF12Arbgang.TextFieldNumericOnly = false;
            this.txtF12Arbgang.TextFieldOnlyUpperCase = true;
            this.txtF12Arbgang.TextFieldReadonly = false;
            this.txtF12Arbgang.ubName = "Arbeitsgang";
            this.txtF12Arbgang.ubSelectAllOnEnter = false;
            this.txtF12Arbgang.VorbelegungAktiv = false;
            this.txtF12Arbgang.Wert = "";
            this.txtF12Arbgang.ZielMaske = null;
            this.txtF12Arbgang.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12ArbgangF12TextboxObjectChangedEvent);
            this.txtF12Arbgang.Leave += new System.EventHandler(this.TxtF12ArbgangLeave);
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.LabeledControl = this.txtF12Kostst;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(29, 77);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(83, 22);
            this.lanveNiaLabel3.TabIndex = 4;
            this.lanveNiaLabel3.Text = "Kostenstelle";
            this.lanveNiaLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Betaufnr
            // 
            this.txtF12Betaufnr.BackColor = System.Drawing.Color.Transparent;
            this.txtF12Betaufnr.CallByParameter = false;
            this.txtF12Betaufnr.CanBeNull = false;
            this.txtF12Betaufnr.ControlBO = "ubBoBetauf";
            this.txtF12Betaufnr.ControlBOProperty = "Betaufnr";
            this.txtF12Betaufnr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Betaufnr.HideAutoComplete = false;
            this.txtF12Betaufnr.Location = new System.Drawing.Point(114, 21);
            this.txtF12Betaufnr.Name = "txtF12Betaufnr";
            this.txtF12Betaufnr.Parameter = null;
            this.txtF12Betaufnr.QuersprungAktiv = false;
            this.txtF12Betaufnr.RefObject = ((object)(resources.GetObject("txtF12Betaufnr.RefObject")));
            this.txtF12Betaufnr.Size = new System.Drawing.Size(194, 22);
            this.txtF12Betaufnr.TabIndex = 1;
            this.txtF12Betaufnr.TextFieldNumericOnly = true;
            this.txtF12Betaufnr.TextFieldOnlyUpperCase = false;
            this.txtF12Betaufnr.TextFieldReadonly = false;
            this.txtF12Betaufnr.ubName = "Betriebsauftrag";
            this.txtF12Betaufnr.ubSelectAllOnEnter = false;
            this.txtF12Betaufnr.VorbelegungAktiv = false;
            this.txtF12Betaufnr.Wert = "";
            this.txtF12Betaufnr.ZielMaske = "BETAUF";
            this.txtF12Betaufnr.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.TxtF12BetaufnrF12TextboxObjectChangedEvent);
            this.txtF12Betaufnr.Leave += new System.EventHandler(this.TxtBetaufnrLeave);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.txtF12Arbgang;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(30, 49);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(82, 22);
            this.lanveNiaLabel1.TabIndex = 2;
            this.lanveNiaLabel1.Text = "Arbeitsgang";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBetauf
            // 
            this.lblBetauf.LabeledControl = this.txtF12Betaufnr;
            this.lblBetauf.Location = new System.Drawing.Point(12, 21);
            this.lblBetauf.Name = "lblBetauf";
            this.lblBetauf.Size = new System.Drawing.Size(100, 22);
            this.lblBetauf.TabIndex = 0;
            this.lblBetauf.Text = "Betriebsauftrag";
            this.lblBetauf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDeleteFilter,
            this.tsExpand,
            this.tsShrink});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(657, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsDeleteFilter
            // 
            this.tsDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsDeleteFilter.Image")));
            this.tsDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDeleteFilter.Name = "tsDeleteFilter";
            this.tsDeleteFilter.Size = new System.Drawing.Size(23, 22);
            this.tsDeleteFilter.ToolTipText = "Filterbedingung entfernen";
            this.tsDeleteFilter.Click += new System.EventHandler(this.TsDeleteFilterClick);
            // 
            // tsExpand
            // 
            this.tsExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsExpand.Image = ((System.Drawing.Image)(resources.GetObject("tsExpand.Image")));
            this.tsExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsExpand.Name = "tsExpand";
            this.tsExpand.Size = new System.Drawing.Size(23, 22);
            this.tsExpand.Click += new System.EventHandler(this.TsExpandClick);
            // 
            // tsShrink
            // 
            this.tsShrink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShrink.Image = ((System.Drawing.Image)(resources.GetObject("tsShrink.Image")));
            this.tsShrink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShrink.Name = "tsShrink";
            this.tsShrink.Size = new System.Drawing.Size(23, 22);
            this.tsShrink.Click += new System.EventHandler(this.TsShrinkClick);
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(24, 93);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(299, 547);
            this.treeView.TabIndex = 0;
            this.treeView.TabStop = false;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewAfterSelect);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(53, 314);
            this.progressBar.MarqueeAnimationSpeed = 25;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(217, 19);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 3;
            // 
            // labelLoading
            // 
            this.labelLoading.AutoSize = true;
            this.labelLoading.BackColor = System.Drawing.SystemColors.Window;
            this.labelLoading.Location = new System.Drawing.Point(94, 337);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(138, 14);
            this.labelLoading.TabIndex = 4;
            this.labelLoading.Text = "Struktur wird geladen...";
            // 
            // lanveNiaSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(697, 670);
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.treeView);
            this.Name = "lanveNiaSearch";
            this.ShowInTaskbar = false;
            this.Text = "Suche";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchformFormClosing);
            this.Load += new System.EventHandler(this.LeitstandSearchLoad);
            this.Shown += new System.EventHandler(this.LeitstandSearchShown);
            this.grpFilter.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion ###   WINFORM GENERATED   ###

        #endregion ###   METHODS:CONTROLBASED   ##########################################
    }
}
