/*
 * Shows the operations returned by FreigabecenterManager, each paired with its release reason and
 * a text, in a grid, with a tree on the left that filters the grid by Kostgru or Kostst and shows
 * counts per node. The list is loaded on a background task and replaced as a whole on each reload;
 * until the first load finishes, _ArbeitsgangListe is null and the grid is not filled. Toolbar
 * toggles write straight into SettingsHelper.ExtSetting.FreigabecenterSettings, which the loader
 * and the filters read back, so these settings are shared state between all handlers. Grid edits
 * are written through VfpDataHandler only when the relevant settings are on, and can be copied to
 * following operations of the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class lanveNiaFreigabeCenter : BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaMetroForm
    {

        /// <summary>
        /// Each tuple holds the operation, the release reason it was listed for, and a string; the
        /// list is swapped wholesale by each finished load and is the source for every tree count
        /// and grid filter.
        /// </summary>
        private List<Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>> _ArbeitsgangListe;
        /// <summary>
        /// Kostst whose reason menu is currently built; for a group node this is the group's
        /// substitute Kostst, and it is null when the selected node yields neither, in which case
        /// the menu stays empty.
        /// </summary>
        private ubBoKostst _CurrentSelectedKostst;

        private IContainer components;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainer;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaMaschinenTreeView lanveNiaMaschinenTreeView;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridFreigabeCenterArbeitsgaenge;
        private ToolStrip toolstrip;
        private ToolStripButton tsSearch;
        private ToolStripButton tsRefresh;
        private ToolStripButton tsAlleZugehoerigenArbeitsgaengeFreigeben;
        private ToolStripDropDownButton tsFreigabegruende;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox checkBoxFehlerhafteFreigabenAnzeigen;

        /// <summary>
        /// Restores both toolbar toggles from the persisted settings before the form is shown.
        /// </summary>
        public lanveNiaFreigabeCenter()
        {
            InitializeComponent();
            // Keeps the selected node highlighted when the tree loses focus, so the user can still
            // see which filter the grid reflects.
            this.lanveNiaMaschinenTreeView.refTreeview.HideSelection = false;
            tsAlleZugehoerigenArbeitsgaengeFreigeben.Checked = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.FreigabecenterSettings.ZugehoerigeArbeitsgaengeFreigeben;
            this.checkBoxFehlerhafteFreigabenAnzeigen.SetCheckedValue(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.FreigabecenterSettings.FehlerhafteFreigabenAnzeigen);
        }

        /// <summary>
        /// LoadArbeitsgangData returns at its first await, so the "Alle" node is inserted and
        /// selected before the load finishes; when the load resumes it finds that node and gives it
        /// its count text.
        /// </summary>
        private void LeitstandFreigabeCenterShown(object xSender, EventArgs xE)
        {
            Cursor.Current = Cursors.WaitCursor;
            LoadArbeitsgangData();
            lanveNiaMaschinenTreeView.OnItemSelected += LanveNiaMaschinenTreeView_OnItemSelected;
            // Inserted with a null Tag, which is how the loader and the filter recognise the
            // unfiltered root.
            lanveNiaMaschinenTreeView.refTreeview.Nodes.Insert(0, "Alle");
            lanveNiaMaschinenTreeView.refTreeview.SelectedNode = lanveNiaMaschinenTreeView.refTreeview.Nodes[0];
            // Subscribed only once here, so grid edits before the form is first shown are not
            // written back.
            lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.OnCellEndEdited += LanveNiaBrowseGridFreigabeCenterArbeitsgaenge_OnCellEndEdited;
        }

        /// <summary>
        /// Handles a click on one reason item of the drop-down; the item's Tag carries the enum
        /// value, and a checked item means that reason is shown for the current Kostst.
        /// </summary>
        private void ToolstripMenuItem_CheckedChanged(object xSender, EventArgs xE)
        {
            ToolStripMenuItem menuItem = xSender as ToolStripMenuItem;
            if (menuItem == null) return;

            ubEnumFreigabeGrund enumFreigabeGrund;
            if (menuItem.Tag is ubEnumFreigabeGrund)
                enumFreigabeGrund = (ubEnumFreigabeGrund)menuItem.Tag;
            else
                return;


            // The per-Kostst ignore entry is created lazily on the first toggle and stays in the
            // settings list from then on.
            var FreigabeGruendeKoststItem = SettingsHelper.ExtSetting.FreigabecenterSettings.FreigabegruendeIgnorierenListe.FirstOrDefault(xF => xF.KoststItem.KoststID == this._CurrentSelectedKostst.KoststID);
            if (FreigabeGruendeKoststItem == null)
            {
                FreigabeGruendeKoststItem = new FreigabeCenterKoststFreigabegrundIgnorieren() { KoststItem = this._CurrentSelectedKostst };
                SettingsHelper.ExtSetting.FreigabecenterSettings.FreigabegruendeIgnorierenListe.Add(FreigabeGruendeKoststItem);
            }

            // CheckOnClick has already flipped Checked when this runs, so unchecked means the user
            // just hid the reason and it is added to the ignore list.
            if (!menuItem.Checked)
                FreigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Add(enumFreigabeGrund);
            else
                FreigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Remove(enumFreigabeGrund);

            // Shows how many reasons are visible, e.g. with 6 enum values and 2 ignored the text
            // becomes "Freigabegründe (4/6)".
            this.tsFreigabegruende.Text = $"Freigabegründe ({tsFreigabegruende.DropDownItems.Count - FreigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Count}/{tsFreigabegruende.DropDownItems.Count})";
            // Reloads from the manager rather than only refiltering; the grid is refilled for the
            // selected node when that load completes.
            LoadArbeitsgangData();
        }

        /// <summary>
        /// The manager call runs on a worker thread; the rest resumes on the UI thread, so the tree
        /// and grid are touched there. If several loads overlap, the last one to finish sets the
        /// list.
        /// </summary>
        private async void LoadArbeitsgangData()
        {
            var arbeitsgangListe = await Task.Run(() => FreigabecenterManager.LoadFreigabeArbeitsgangListe(SettingsHelper.ExtSetting.FreigabecenterSettings.FehlerhafteFreigabenAnzeigen));
            
            
            
            this._ArbeitsgangListe = arbeitsgangListe;

            // Only top-level nodes and their direct children get new texts; deeper nodes keep
            // theirs.
            foreach (TreeNode treeViewItem in lanveNiaMaschinenTreeView.refTreeview.Nodes)
            {
                // The root shows unreleased over total, e.g. 10 operations of which 3 are not
                // released gives "Alle (3/10)".
                if (treeViewItem.Tag == null)
                    treeViewItem.Text = $"Alle ({this._ArbeitsgangListe.FindAll(xF => xF.Item1.Freigegeben == false).Count}/{this._ArbeitsgangListe.Count})";
                else
                {
                    var kostgruItem = treeViewItem.Tag as ubBoKostgru;
                    if (kostgruItem != null)
                    {
                        // Holds every listed operation whose Kostst belongs to this group; the
                        // text then shows released ones over that total, e.g. "ID - Bezeichnung
                        // (4/7)".
                        List<Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>> unfreigegebeneArbeitsgaengeDerKostgru = this._ArbeitsgangListe.FindAll(xF => xF.Item1.KoststItem.KostgruItem.KostgruID == kostgruItem.KostgruID);
                        treeViewItem.Text = $"{kostgruItem.KostgruID} - {kostgruItem.Bezeichnung} ({unfreigegebeneArbeitsgaengeDerKostgru.FindAll(xF => xF.Item1.Freigegeben == true).Count}/{unfreigegebeneArbeitsgaengeDerKostgru.Count})";
                    }

                    // Children are visited for every non-root node, even when its Tag is not a
                    // Kostgru.
                    foreach (TreeNode childNode in treeViewItem.Nodes)
                    {
                        var koststItem = childNode.Tag as ubBoKostst;
                        if (koststItem != null)
                        {
                            // Same released-over-total count, restricted to one Kostst.
                            List<Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>> unfreigegebeneArbeitsgaengeDerKostst = this._ArbeitsgangListe.FindAll(xF => xF.Item1.KoststItem.KoststID == koststItem.KoststID);
                            childNode.Text = $"{koststItem.KoststID} - {koststItem.Bezeichnung1} ({unfreigegebeneArbeitsgaengeDerKostst.FindAll(xF => xF.Item1.Freigegeben == true).Count}/{unfreigegebeneArbeitsgaengeDerKostst.Count})";
                        }
                    }


                }
            }
            Cursor.Current = Cursors.Default;
            // The node's Tag is cast to both types; at most one of them is non-null, which selects
            // the filter branch.
            if (lanveNiaMaschinenTreeView.refTreeview.SelectedNode != null)
                LoadArbeitsgangListe2Node(lanveNiaMaschinenTreeView.refTreeview.SelectedNode.Tag as ubBoKostgru, lanveNiaMaschinenTreeView.refTreeview.SelectedNode.Tag as ubBoKostst);

        }

        /// <summary>
        /// Persists the toggle; the edit handler reads the setting, not the button, when deciding
        /// to propagate.
        /// </summary>
        private void TsAlleZugehoerigenArbeitsgaengeFreigebenCheckStateChanged(object xSender, EventArgs xE)
        {
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.FreigabecenterSettings.ZugehoerigeArbeitsgaengeFreigeben = tsAlleZugehoerigenArbeitsgaengeFreigeben.Checked;
        }

        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            LoadArbeitsgangData();
        }

        /// <summary>
        /// Uses the object bound to the grid's current row; nothing happens when no row is current
        /// or it holds no such tuple.
        /// </summary>
        private void TsSearchClick(object xSender, EventArgs xE)
        {
            var dataRow = (((DataGridView)lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.RefDataGridView).CurrentRow?.DataBoundItem as Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>);
            if (dataRow == null) return;

            Search.SearchTimeBarItem.SearchForArbgang(dataRow.Item1.BetaufItem.Betaufnr.ToString(), dataRow.Item1.Arbposnr, true);
        }

        /// <summary>
        /// Each block compares the edited property name case-insensitively and writes through
        /// VfpDataHandler only under its own settings; propagation to following operations comes
        /// last and runs independently of whether anything was written.
        /// </summary>
        private void LanveNiaBrowseGridFreigabeCenterArbeitsgaenge_OnCellEndEdited(object xSender, EventArgs xE)
        {
            var args = xE as ubControls.lanveNiaBrowseGrid.CellEndEditEventArgs;
            if (args == null) return;

            if (args.DataObject == null) return;

            Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string> arbeitsgangTuple = args.DataObject as Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>;
            if (arbeitsgangTuple == null) return;

            int intValue;
            bool boolValue;


            // Prioritaet is stored in the field "fertrfolge", and only when both auto-save and the
            // VFP setting are on.
            if (!string.IsNullOrEmpty(args.PropertyName) && args.PropertyName.ToLower() == "item1.prioritaet" && int.TryParse(args.NewValue.ToString(), out intValue))
            {
                if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
                {
                    if (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.MainSetting.MajestyVFPAktiv)
                    {
                        VfpDataHandler.UpdateArbgang(arbeitsgangTuple.Item1, "fertrfolge", intValue);
                        // After a write the status is set to Standard only when the old status was
                        // already Standard.
                        if (arbeitsgangTuple.Item1.OldArbeitsgangStatus == ubEnumArbgangStatus.Standard)
                            arbeitsgangTuple.Item1.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                    }
                }
            }


            if (!string.IsNullOrEmpty(args.PropertyName) && args.PropertyName.ToLower() == "item1.freigegeben" && bool.TryParse(args.NewValue.ToString(), out boolValue) &&
                    SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // The boolean is written as the text literal .T. or .F.
                VfpDataHandler.UpdateArbgang(arbeitsgangTuple.Item1, "freigabe", boolValue ? ".T." : ".F.");
                if (arbeitsgangTuple.Item1.OldArbeitsgangStatus == ubEnumArbgangStatus.Standard)
                    arbeitsgangTuple.Item1.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            }


            if (!string.IsNullOrEmpty(args.PropertyName) && args.PropertyName.ToLower() == "item1.bemmem" &&
                    SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                VfpDataHandler.UpdateArbgangBemerkung(arbeitsgangTuple.Item1, arbeitsgangTuple.Item1.Bemmem);
                if (arbeitsgangTuple.Item1.OldArbeitsgangStatus == ubEnumArbgangStatus.Standard)
                    arbeitsgangTuple.Item1.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            }


            // The production text is written whenever the VFP setting is on; unlike the other
            // fields it does not check auto-save.
            if (!string.IsNullOrEmpty(args.PropertyName) && args.PropertyName.ToLower() == "betaufitem.prodtext" && SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                VfpDataHandler.UpdateBetaufProduktionstext(arbeitsgangTuple.Item1.BetaufItem);
            }



            if (!SettingsHelper.ExtSetting.FreigabecenterSettings.ZugehoerigeArbeitsgaengeFreigeben)
                return;

            // The column is found by the edit's column index and its DataPropertyName is used
            // here, not args.PropertyName.
            var propertyName = ((DataGridView)lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.RefDataGridView).Columns[args.ColumnIndex].DataPropertyName;

            if (propertyName.ToLower() == "item1.freigegeben" || propertyName.ToLower() == "item1.prioritaet")
            {
                // Candidates are planned operations of the same order with a higher Arbposnr that
                // are not FertigenBeendet, taken in the order of ArbgangListe.
                foreach (var folgeArbeitsgang in arbeitsgangTuple.Item1.BetaufItem.ArbgangListe.FindAll(xF => xF.Maschplan && xF.Arbposnr > arbeitsgangTuple.Item1.Arbposnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                {
                    // The return ends the whole handler at the first candidate on another Kostst.
                    // Example: editing position 10 on Kostst A with candidates 20 on A, 30 on B
                    // and 40 on A updates 20, stops at 30 and leaves 40 untouched.
                    if (folgeArbeitsgang.KoststItem.KoststID != arbeitsgangTuple.Item1.KoststItem.KoststID)
                        return;

                    // Both Freigegeben and Prioritaet are copied, whichever of the two columns was
                    // edited.
                    folgeArbeitsgang.Freigegeben = arbeitsgangTuple.Item1.Freigegeben;
                    folgeArbeitsgang.Prioritaet = arbeitsgangTuple.Item1.Prioritaet;
                    // Both fields are then written for each following operation, each followed by
                    // the same status reset.
                    if (SettingsHelper.MainSetting.MajestyVFPAktiv && SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
                    {
                        VfpDataHandler.UpdateArbgang(folgeArbeitsgang, "freigabe", arbeitsgangTuple.Item1.Freigegeben ? ".T." : ".F.");
                        if (folgeArbeitsgang.OldArbeitsgangStatus == ubEnumArbgangStatus.Standard)
                            folgeArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;

                        VfpDataHandler.UpdateArbgang(folgeArbeitsgang, "fertrfolge", arbeitsgangTuple.Item1.Prioritaet);
                        if (folgeArbeitsgang.OldArbeitsgangStatus == ubEnumArbgangStatus.Standard)
                            folgeArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds the reason menu for the selected node and refills the grid.
        /// </summary>
        private void LanveNiaMaschinenTreeView_OnItemSelected(object xMyObject, TreeViewEventArgs xArgs)
        {
            var kostgruItem = xArgs.Node.Tag as ubBoKostgru;
            var koststItem = xArgs.Node.Tag as ubBoKostst;

            // A group node has no Kostst of its own, so the Kostst flagged
            // IstKostengruppenStellvertreter in that group stands in for the reason settings; if
            // none is flagged, the menu stays empty.
            if (koststItem == null && kostgruItem != null)
            {
                var koststStellvertreterItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KostgruItem.KostgruID == kostgruItem.KostgruID
                    && xF.IstKostengruppenStellvertreter);

                if (koststStellvertreterItem != null)
                    koststItem = koststStellvertreterItem;
            }

            this._CurrentSelectedKostst = koststItem;
            // Items from the previous selection are dropped with their handlers before new ones
            // are built.
            this.tsFreigabegruende.DropDownItems.Clear();

            if (koststItem != null)
            {
                var FreigabeGruendeKoststItem = SettingsHelper.ExtSetting.FreigabecenterSettings.FreigabegruendeIgnorierenListe.FirstOrDefault(xF => xF.KoststItem.KoststID == koststItem.KoststID);
                // One item per enum value, checked unless the value is in this Kostst's ignore
                // list.
                foreach (ubEnumFreigabeGrund item in Enum.GetValues(typeof(ubEnumFreigabeGrund)))
                {
                    var toolstripmenuItem = new ToolStripMenuItem()
                    {
                        Checked = FreigabeGruendeKoststItem == null || !FreigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Contains(item),
                        Text = EnumDescriptionManager.GetEnumDescription(item),
                        Tag = item,
                        CheckOnClick = true
                    };
                    // Attached after Checked has been set in the initializer, so building the menu
                    // does not fire the toggle handler.
                    toolstripmenuItem.CheckedChanged += ToolstripMenuItem_CheckedChanged;

                    tsFreigabegruende.DropDownItems.Add(toolstripmenuItem);
                }

                this.tsFreigabegruende.Text = FreigabeGruendeKoststItem != null ? $"Freigabegründe ({tsFreigabegruende.DropDownItems.Count - FreigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Count}/{tsFreigabegruende.DropDownItems.Count})"
                    : $"Freigabegründe ({tsFreigabegruende.DropDownItems.Count}/{tsFreigabegruende.DropDownItems.Count})";
            }
            // Passes the original group (possibly null) together with the possibly substituted
            // Kostst.
            LoadArbeitsgangListe2Node(kostgruItem, koststItem);

        }

        /// <summary>
        /// Chooses the grid's list: by group if one is given, otherwise by Kostst, otherwise the
        /// full list; the first two drop operations whose reason is ignored.
        /// </summary>
        private void LoadArbeitsgangListe2Node(ubBoKostgru xKostgru, ubBoKostst xKostst)
        {
            // Until the first load has finished there is nothing to show; that load refills the
            // grid for the current selection.
            if (_ArbeitsgangListe == null)
                return;

            // Repeats the substitute lookup, because the ignore list is stored per Kostst and a
            // group filter needs one to look it up.
            if (xKostst == null && xKostgru != null)
            {
                var koststStellvertreterItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KostgruItem.KostgruID == xKostgru.KostgruID
                    && xF.IstKostengruppenStellvertreter);

                if (koststStellvertreterItem != null)
                    xKostst = koststStellvertreterItem;
            }

            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.FreigabeCenterKoststFreigabegrundIgnorieren freigabeGruendeKoststItem = null;
            if (xKostst != null)
                freigabeGruendeKoststItem = SettingsHelper.ExtSetting.FreigabecenterSettings.FreigabegruendeIgnorierenListe.FirstOrDefault(xF => xF.KoststItem.KoststID == xKostst.KoststID);

            // The group branch wins even when a substitute Kostst was found; that Kostst only
            // supplies the ignore list.
            if (xKostgru != null)
            {
                var arbeitsgangListeByKostgru = _ArbeitsgangListe.FindAll(xF => xF.Item1.KoststItem.KostgruItem.KostgruID == xKostgru.KostgruID);

                if (freigabeGruendeKoststItem != null && freigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Any())
                    arbeitsgangListeByKostgru = arbeitsgangListeByKostgru.FindAll(xF => !freigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Contains(xF.Item2));

                this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.RefList = arbeitsgangListeByKostgru;
                return;

            }

            if (xKostst != null)
            {
                var arbeitsgangListeByKostst = _ArbeitsgangListe.FindAll(xF => xF.Item1.KoststItem.KoststID == xKostst.KoststID);

                if (freigabeGruendeKoststItem != null && freigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Any())
                    arbeitsgangListeByKostst = arbeitsgangListeByKostst.FindAll(xF => !freigabeGruendeKoststItem.FreigabegruendeIgnorierenListe.Contains(xF.Item2));

                this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.RefList = arbeitsgangListeByKostst;
                return;

            }

            // Reached for the root node: the whole list is shown and no reasons are filtered out.
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.RefList = _ArbeitsgangListe;
        }

        /// <summary>
        /// Persists the flag and reloads, since the flag is an argument to the manager's load call.
        /// </summary>
        private void checkBoxFehlerhafteFreigabenAnzeigen_ubCheckedChange(object xSender, EventArgs xE)
        {
            BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.FreigabecenterSettings.FehlerhafteFreigabenAnzeigen = checkBoxFehlerhafteFreigabenAnzeigen.GetCheckedValue();

            LoadArbeitsgangData();
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the split layout with tree and grid and the toolbar, and wires the Click,
        /// CheckStateChanged, ubCheckedChange and Shown handlers that drive the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(lanveNiaFreigabeCenter));
            this.lanveNiaSplitContainer = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaMaschinenTreeView = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaMaschinenTreeView();
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolstrip = new ToolStrip();
            this.tsRefresh = new ToolStripButton();
            this.tsSearch = new ToolStripButton();
            this.tsFreigabegruende = new ToolStripDropDownButton();
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben = new ToolStripButton();
            this.checkBoxFehlerhafteFreigabenAnzeigen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox();
            ((ISupportInitialize)this.lanveNiaSplitContainer).BeginInit();
            this.lanveNiaSplitContainer.Panel1.SuspendLayout();
            this.lanveNiaSplitContainer.Panel2.SuspendLayout();
            this.lanveNiaSplitContainer.SuspendLayout();
            this.toolstrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lanveNiaSplitContainer
            // 
            this.lanveNiaSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lanveNiaSplitContainer.Location = new Point(23, 88);
            this.lanveNiaSplitContainer.Name = "lanveNiaSplitContainer";
            this.lanveNiaSplitContainer.Panel1.Controls.Add(this.lanveNiaMaschinenTreeView);
            this.lanveNiaSplitContainer.Panel2.Controls.Add(this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge);
            this.lanveNiaSplitContainer.SaveSplitterDistance = true;
            this.lanveNiaSplitContainer.Size = new Size(958, 467);
            this.lanveNiaSplitContainer.SplitterDistance = 220;
            this.lanveNiaSplitContainer.TabIndex = 0;
            // 
            // lanveNiaMaschinenTreeView
            // 
            this.lanveNiaMaschinenTreeView.AllowDrop = true;
            this.lanveNiaMaschinenTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lanveNiaMaschinenTreeView.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaMaschinenTreeView.HideCheckbox = true;
            this.lanveNiaMaschinenTreeView.Location = new Point(3, 3);
            this.lanveNiaMaschinenTreeView.Name = "lanveNiaMaschinenTreeView";
            this.lanveNiaMaschinenTreeView.Size = new Size(214, 461);
            this.lanveNiaMaschinenTreeView.TabIndex = 0;
            // 
            // lanveNiaBrowseGridFreigabeCenterArbeitsgaenge
            // 
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.GridPreference = "FreigabeCenterArbeitsgaenge";
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.Location = new Point(3, 3);
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.Name = "lanveNiaBrowseGridFreigabeCenterArbeitsgaenge";
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.RefList = null;
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.Size = new Size(728, 461);
            this.lanveNiaBrowseGridFreigabeCenterArbeitsgaenge.TabIndex = 0;
            // 
            // toolstrip
            // 
            this.toolstrip.Items.AddRange(new ToolStripItem[] {
            this.tsRefresh,
            this.tsSearch,
            this.tsFreigabegruende,
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben,
            this.checkBoxFehlerhafteFreigabenAnzeigen});
            this.toolstrip.Location = new Point(20, 60);
            this.toolstrip.Name = "toolstrip";
            this.toolstrip.Size = new Size(964, 25);
            this.toolstrip.TabIndex = 1;
            this.toolstrip.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = ((Image)(resources.GetObject("tsRefresh.Image")));
            this.tsRefresh.ImageTransparentColor = Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new EventHandler(this.TsRefreshClick);
            // 
            // tsSearch
            // 
            this.tsSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSearch.Image = ((Image)(resources.GetObject("tsSearch.Image")));
            this.tsSearch.ImageTransparentColor = Color.Magenta;
            this.tsSearch.Name = "tsSearch";
            this.tsSearch.Size = new Size(23, 22);
            this.tsSearch.Text = "Arbeitsgang in Grafik suchen";
            this.tsSearch.Click += new EventHandler(this.TsSearchClick);
            // 
            // tsFreigabegruende
            // 
            this.tsFreigabegruende.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsFreigabegruende.Image = ((Image)(resources.GetObject("tsFreigabegruende.Image")));
            this.tsFreigabegruende.ImageTransparentColor = Color.Magenta;
            this.tsFreigabegruende.Name = "tsFreigabegruende";
            this.tsFreigabegruende.Size = new Size(103, 22);
            this.tsFreigabegruende.Text = "Freigabegründe";
            // 
            // tsAlleZugehoerigenArbeitsgaengeFreigeben
            // 
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.CheckOnClick = true;
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.Image = ((Image)(resources.GetObject("tsAlleZugehoerigenArbeitsgaengeFreigeben.Image")));
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.ImageTransparentColor = Color.Magenta;
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.Name = "tsAlleZugehoerigenArbeitsgaengeFreigeben";
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.Size = new Size(340, 22);
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.Text = "Nachfolge Arbeitsgänge auf gleicher Maschine auch freigeben";
            this.tsAlleZugehoerigenArbeitsgaengeFreigeben.CheckStateChanged += new EventHandler(this.TsAlleZugehoerigenArbeitsgaengeFreigebenCheckStateChanged);
            // 
            // checkBoxFehlerhafteFreigabenAnzeigen
            // 
            this.checkBoxFehlerhafteFreigabenAnzeigen.Name = "checkBoxFehlerhafteFreigabenAnzeigen";
            this.checkBoxFehlerhafteFreigabenAnzeigen.Size = new Size(190, 22);
            this.checkBoxFehlerhafteFreigabenAnzeigen.Text = "Fehlerhafte Freigaben anzeigen";
            this.checkBoxFehlerhafteFreigabenAnzeigen.ubCheckedChange += new EventHandler(this.checkBoxFehlerhafteFreigabenAnzeigen_ubCheckedChange);
            // 
            // lanveNiaFreigabeCenter
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1004, 558);
            this.Controls.Add(this.toolstrip);
            this.Controls.Add(this.lanveNiaSplitContainer);
            this.Name = "lanveNiaFreigabeCenter";
            this.Text = "Freigabe-Center";
            this.Shown += new EventHandler(this.LeitstandFreigabeCenterShown);
            this.lanveNiaSplitContainer.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.lanveNiaSplitContainer).EndInit();
            this.lanveNiaSplitContainer.ResumeLayout(false);
            this.toolstrip.ResumeLayout(false);
            this.toolstrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
