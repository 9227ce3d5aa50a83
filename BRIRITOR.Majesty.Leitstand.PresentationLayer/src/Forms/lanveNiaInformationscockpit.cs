/*
 * Lets the user choose an Artikel and a Betauf through two F12 textboxes, and fills two tiled list
 * views with display and jump entries taken from extended settings. Activating an entry passes its
 * enum tag and the chosen object to ArbgangFunktionenOptionenManager. The RefArtikel and RefBetauf
 * setters keep the textboxes, the cross-filters and the lists in step. Setting a Betauf also sets
 * its Artikel. The form registers itself in SchedMainManager while open, and it restores and saves
 * the splitter position through IntSetting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaInformationscockpit : lanveNiaMetroForm
    {

        /// <summary>
        /// Backing fields that drive LoadListViewItems. The item-activate handlers overwrite them
        /// directly from the textboxes, which skips the setters, so filters and lists are not
        /// refreshed there.
        /// </summary>
        private ubBoArtikel _RefArtikel;
        private ubBoBetauf _RefBetauf;

        public lanveNiaInformationscockpit()
        {
            InitializeComponent();
            // Cleared again in the FormClosed handler, so the reference is only set while this
            // form is open.
            SchedMainManager.RefInformationscockpit = this;
            txtF12Artikel.F12TextboxObjectChangedEvent += TxtF12ArtikelF12TextboxObjectChangedEvent;
            txtF12Betauf.F12TextboxObjectChangedEvent += TxtF12BetaufF12TextboxObjectChangedEvent;
            
            // Both references are still null at this point, so this only clears the two list
            // views.
            LoadListViewItems();

            // Takes the preselection from the Arbeitsgang in TsSelectedAg. TsSelectedAg itself is
            // dereferenced without a check, so it has to be set before this form is built.
            var ag = SchedMainManager.TsSelectedAg.Tag as ubBoArbeitsgang;
            if (SchedMainManager.TsSelectedAg.Tag != null && ag != null)
            {
                RefBetauf = ag.BetaufItem;
            }

            
        }

        /// <summary>
        /// Sets the field and syncs the textbox. It replaces the Betauf lookup filters with at most
        /// one temporary filter on this Artnr, then rebuilds both lists. A null value leaves the
        /// Betauf lookup unfiltered and keeps the old Matchcode text.
        /// </summary>
        public ubBoArtikel RefArtikel
        {
            get { return _RefArtikel; }
            set
            {
                _RefArtikel = value;
                txtF12Artikel.RefObject = value;
                txtF12Artikel.SetValue(_RefArtikel);
                // Cleared before adding so filters from a previous Artikel do not pile up.
                txtF12Betauf.FilterListe.Clear();
                if (_RefArtikel != null)
                {
                    txtArtikelsuchbeg.Text = _RefArtikel.Matchcode;
                    // Filter für BA-Suche setzen
                    var filter = new ubFilterListItem
                    {
                        Filter = "F12FilterArtnr",
                        FilterAusdruck = _RefArtikel.Artnr,
                        GrossKleinschreibungBeachten = false,
                        ID = Guid.Empty,
                        JustTemporary = true,
                        Operator = "=",
                        Spalte = "ArtikelItem.Artnr"
                    };
                    txtF12Betauf.FilterListe.Add(filter);
                }

                LoadListViewItems();
            }
        }

        /// <summary>
        /// With a non-null value, the Artikel lookup is filtered to the Betauf's Artnr and
        /// RefArtikel is set, which reloads the lists once. With null, only the filters are
        /// cleared, and the lists and RefArtikel keep their previous state.
        /// </summary>
        public ubBoBetauf RefBetauf
        {
            get { return _RefBetauf; }
            set
            {
                _RefBetauf = value;
                txtF12Betauf.RefObject = value;
                txtF12Betauf.SetValue(_RefBetauf);
                txtF12Artikel.FilterListe.Clear();
                if (_RefBetauf != null)
                {
                    // Reads ArtikelItem.Artnr without a null check, so each Betauf assigned here
                    // needs an ArtikelItem.
                    var filter = new ubFilterListItem
                    {
                        Filter = "F12FilterBetauf",
                        FilterAusdruck =  _RefBetauf.ArtikelItem.Artnr,
                        GrossKleinschreibungBeachten = false,
                        ID = Guid.Empty,
                        JustTemporary = true,
                        Operator = "=",
                        Spalte = "Artnr"
                    };
                    txtF12Artikel.FilterListe.Add(filter);
                }

                if (_RefBetauf != null)
                {
                    // The RefArtikel setter in turn filters the Betauf lookup to this same Artnr,
                    // so both lookups end up restricted to one Artikel.
                    RefArtikel = _RefBetauf.ArtikelItem;

                }
            }
        }

        /// <summary>
        /// Each list is filled only while its own reference is set. For example, with only an
        /// Artikel chosen, the Betauf list stays empty.
        /// </summary>
        public void LoadListViewItems()
        {
            listViewArtikel.Items.Clear();
            listViewBetauf.Items.Clear();

            if (_RefArtikel != null)
            { 
                LoadArtikelItems(); 
            }

            if (_RefBetauf != null)
            {
                LoadBetaufItems();
            }
            
        }

        /// <summary>
        /// Opens the config with true for the Artikel side, without waiting and without a reload
        /// afterwards. The Betauf menu entry instead waits in a dialog and then reloads.
        /// </summary>
        private void KonfigurationToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            var neuKonfig = new lanveNiaInfocockpitConfig(true, this)
            {
                Owner = SchedMainManager.HandleForm
            };
            neuKonfig.Show();
        }

        private void ListViewArtikelItemActivate(object xSender, EventArgs xE)
        {
            // Uses the textbox's resolved object, so a typed value that never resolved to an
            // ubBoArtikel counts as no selection.
            _RefArtikel = txtF12Artikel.RefObject as ubBoArtikel;

            if (_RefArtikel == null)
            {
                NotificationManager.ShowNotification("Bitte zuerst einen gültigen Artikel auswählen", ubEnumHinweisArt.Plausibilitaetsverstoss);

                txtF12Artikel.Focus();
                return;
            }
            
            // MultiSelect is off, so at most one item is selected. HoverSelection means the
            // selection follows the mouse.
            var item = listViewArtikel.SelectedItems.OfType<ListViewItem>().FirstOrDefault();

            if (item == null) { return; }

            // Tag holds a ubEnumFuncAnzeige or ubEnumFuncQuersprung value, depending on which
            // group LoadArtikelItems put the item in.
            var functionMgr = new ArbgangFunktionenOptionenManager
            {
                FuncEnum = item.Tag,
                RefArtikelItem = _RefArtikel
            };
            functionMgr.DoArbgangFunktionenOptionenManager();
            listViewArtikel.SelectedItems.Clear();
        }

        private void ListViewBetaufItemActivate(object xSender, EventArgs xE)
        {
            _RefBetauf = txtF12Betauf.RefObject as ubBoBetauf;

            if (_RefBetauf == null)
            {
                NotificationManager.ShowNotification("Bitte zuerst einen gültigen Betriebsauftrag auswählen", ubEnumHinweisArt.Plausibilitaetsverstoss);

                txtF12Betauf.Focus();
                return;
            }

            // Guards the index access below when the click selected nothing.
            if (listViewBetauf.SelectedItems.Count <= 0)
            {
                return;
            }



            var item = listViewBetauf.SelectedItems[0];

            if (item == null)
            {
                return;
            }

            var functionMgr = new ArbgangFunktionenOptionenManager
            {
                FuncEnum = item.Tag,
                RefBetaufItem = _RefBetauf
            };
            // Only the first Arbeitsgang of the Betauf is passed on. With an empty list,
            // RefArbgang stays unset.
            if (_RefBetauf.ArbgangListe.Any())
            {
                functionMgr.RefArbgang = _RefBetauf.ArbgangListe.ElementAt(0);
            }

            functionMgr.DoArbgangFunktionenOptionenManager();
            listViewBetauf.SelectedItems.Clear();
        }

        /// <summary>
        /// Group 0 receives the display entries and group 1 the jump entries, matching the order
        /// the groups were added to the list view. Enum.Parse throws if a stored Funktion is not a
        /// member name. A null settings block is skipped.
        /// </summary>
        private void LoadArtikelItems()
        {
            if (_RefArtikel == null) { return; }

            if (SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige != null)
            {
                foreach (ubBoFunktionen function in SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige.FunktionenListe)
                {
                    ListViewItem item = new ListViewItem()
                    {
                        Text = function.Text,
                        Tag = Enum.Parse(typeof(ubEnumFuncAnzeige), function.Funktion),
                        Group = listViewArtikel.Groups[0]
                    };
                    listViewArtikel.Items.Add(item);
                }
            }

            if (SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung == null) { return; }
            foreach (ubBoFunktionen function in SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung.FunktionenListe)
            {
                ListViewItem item = new ListViewItem()
                {
                    Text = function.Text,
                    Tag = Enum.Parse(typeof(ubEnumFuncQuersprung), function.Funktion),
                    Group = listViewArtikel.Groups[1]
                };
                listViewArtikel.Items.Add(item);
            }
        }

        /// <summary>
        /// Same layout as LoadArtikelItems, using the Betauf settings blocks and listViewBetauf.
        /// </summary>
        private void LoadBetaufItems()
        {
            if (_RefBetauf == null) { return; }

            if (SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige != null)
            {
                foreach (ubBoFunktionen function in SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige.FunktionenListe)
                {
                    ListViewItem item = new ListViewItem()
                    {
                        Text = function.Text,
                        Tag = Enum.Parse(typeof(ubEnumFuncAnzeige), function.Funktion),
                        Group = listViewBetauf.Groups[0]
                    };
                    listViewBetauf.Items.Add(item);
                }
            }

            if (SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung == null) { return; }
            foreach (ubBoFunktionen function in SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung.FunktionenListe)
            {
                ListViewItem item = new ListViewItem()
                {
                    Text = function.Text,
                    Tag = Enum.Parse(typeof(ubEnumFuncQuersprung), function.Funktion),
                    Group = listViewBetauf.Groups[1]
                };
                listViewBetauf.Items.Add(item);
            }
        }

        /// <summary>
        /// Stores every new splitter position. The handler is attached only in the Shown handler,
        /// after the stored position has been applied.
        /// </summary>
        private void SplitContainerSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            SettingsHelper.IntSetting.InfocockpitSplitPos = splitContainer.SplitterDistance;
        }

        private void ToolStripMenuItemBaConfigClick(object xSender, EventArgs xE)
        {
            var neuKonfig = new lanveNiaInfocockpitConfig(false, this)
            {
                Owner = SchedMainManager.HandleForm
            };
            // Waits for the dialog so the reload afterwards picks up the changed function lists.
            neuKonfig.ShowDialog();
            LoadListViewItems();
        }

        /// <summary>
        /// A null object from the textbox is ignored, so clearing the field keeps the previous
        /// RefArtikel and its list entries.
        /// </summary>
        private void TxtF12ArtikelF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            if (txtF12Artikel.RefObject != null)
            {
                if (txtF12Artikel.RefObject is ubBoArtikel refArtikel) RefArtikel = refArtikel;
            }

        }

        /// <summary>
        /// Choosing a Betauf here also fills the Artikel textbox, through the RefBetauf setter's
        /// assignment of RefArtikel.
        /// </summary>
        private void TxtF12BetaufF12TextboxObjectChangedEvent(object xSource,
            lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            if (txtF12Betauf.RefObject != null)
            {
                if (txtF12Betauf.RefObject is ubBoBetauf refBetauf) RefBetauf = refBetauf;
            }
        }

        private void LanveNiaArtikelabfrageFormClosed(object xSender, FormClosedEventArgs xE)
        {
            SchedMainManager.RefInformationscockpit = null;
        }

        /// <summary>
        /// The distance is restored before subscribing to SplitterMoved, so applying it does not
        /// write the value straight back.
        /// </summary>
        private void LanveNiaArtikelabfrageShown(object xSender, EventArgs xE)
        {
            splitContainer.SplitterDistance = SettingsHelper.IntSetting.InfocockpitSplitPos;
            splitContainer.SplitterMoved += SplitContainerSplitterMoved;

            txtF12Artikel.Focus();
        }
    }
}
