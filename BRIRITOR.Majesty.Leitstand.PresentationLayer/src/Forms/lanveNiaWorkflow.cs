/*
 * Builds workflow entries for production orders from DataStoreManager.BetaufList, lets the user
 * move them into an outgoing grid with a remark, and hands them over through VfpDataHandler; a
 * second tab shows incoming entries read back from VfpDataHandler.GetAvWorkflowData. DoLoadData
 * filters the orders with the menu items, the Liefertermin checkbox, the two week spinners and the
 * order number box, then binds the shared list _ListeWf to wvGrid or directly to
 * wvNachrichtenAuswahl, depending on WorkflowBelegeDirektImAusgang. Every DoLoadData call ends
 * with LoadWfEingang, which rebuilds the incoming grid and updates the tree node counts and the
 * main toolbar button. InitGrid runs on Load and restores the saved filter states before it
 * attaches most change handlers, so the restore triggers no extra reloads. The nested ubBoWF keeps
 * AVDatum, AVKW and Zusatztage consistent against the first date it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Form zur Pflege der Workflow-Nachrichten
    /// </summary>
    public partial class lanveNiaWorkflow : lanveNiaMetroForm
    {
        #region Eigenschaften

        /// <summary>
        /// Auflistung aller noch nicht übergebenen Workflow-Nachrichten
        /// </summary>
        private readonly List<ubBoWF> _ListeWf = new List<ubBoWF>();
        /// <summary>
        /// Flag, das angibt ob der Workflow für einen bestimmten BA geöffnet wurde.
        /// </summary>
        private readonly Boolean _ExplizitBA;
        /// <summary>
        /// Drag candidate shared by the two drag-enter handlers; it is cleared on every selection
        /// change in wvGrid and whenever a drag-enter finds no bound item, and the handlers only
        /// replace it while it is already non-null.
        /// </summary>
        private ubBoWF _CurrentWfItem;
        #endregion Eigenschaften

        #region Konstruktor

        /// <summary>
        /// Öffnet den Workflow für alle Betriebsaufträge
        /// </summary>
        public lanveNiaWorkflow()
        {
            InitializeComponent();
            // Registers this instance as the workflow form on the shared manager, replacing
            // whatever reference it held before.
            GrafManager.SchedMainManager.WrkflwForm = this;
            // Handover to VT is allowed only when the current profile is absent from
            // WorkflowUebergabeVerhindern, because IndexOf returns -1 for a missing entry.
            tsWorkflowUebergabe.Enabled = SettingsHelper.BerechtigungenSetting.WorkflowUebergabeVerhindern.IndexOf(GrafManager.SchedMainManager.CurrentProfile) == -1;
        }

        /// <summary>
        /// Öffnet den Workflow für einen bestimmten Betriebsauftrag
        /// </summary>
        /// <param name="xBetaufItem"></param>
        public lanveNiaWorkflow(ubBoBetauf xBetaufItem)
        {
            InitializeComponent();
            GrafManager.SchedMainManager.WrkflwForm = this;
            // The order is taken over only if one with the same Betaufnr still exists in
            // BetaufList; on null or no match the form behaves like the parameterless constructor.
            if (xBetaufItem != null && DataStoreManager.BetaufList.Exists(xF => xF.Betaufnr == xBetaufItem.Betaufnr))
            {
                // Sets the box to the stored instance from BetaufList rather than the passed
                // object, so DoLoadData compares against the stored order number.
                txtBetauf.SetValue(DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == xBetaufItem.Betaufnr));
                // Marks the form as opened for one order, which makes DoLoadData skip every filter
                // except the order number.
                _ExplizitBA = true;
            }

            // Same rule as in the parameterless constructor, evaluated after the order has been
            // set.
            tsWorkflowUebergabe.Enabled = SettingsHelper.BerechtigungenSetting.WorkflowUebergabeVerhindern.IndexOf(GrafManager.SchedMainManager.CurrentProfile) == -1;
        }
        #endregion Konstruktor

        #region Ereignisse

        #region BisKW_ubValueChanged

        private void BisKW_ubValueChanged(object source, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs e)
        {
            // Any change of the upper week bound reloads the selection; the handler is attached in
            // InitGrid after the spinner has been adjusted.
            DoLoadData();
        }
        #endregion

        #region ChkMitLiefertminCheckedChanged

        /// <summary>
        /// Aktiviert bzw. deaktiviert die KW-Spinner und lädt die Belegauswahl neu
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void ChkMitLiefertminCheckedChanged(object xSender, EventArgs xE)
        {
            // The spinners are usable only while the Liefertermin filter is on, which is also the
            // only case in which DoLoadData reads them.
            if (chkMitLiefertmin.Checked)
            {
                VonKW.Enabled = true;
                BisKW.Enabled = true;
            }
            else
            {

                VonKW.Enabled = false;
                BisKW.Enabled = false;
            }

            // Reloads in both states, so switching the checkbox off drops the week bounds from the
            // result right away.
            DoLoadData();
        }
        #endregion

        #region ChkNurBetriebsauftraegeMitKommissionenCheckedChanged

        /// <summary>
        /// Aktualisiert den Workflow bei Änderung der CheckBox
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void ChkNurBetriebsauftraegeMitKommissionenCheckedChanged(object xSender, EventArgs xE)
        {
            // Reloads so the commission filter applies immediately; attached in InitGrid after the
            // saved state is restored.
            DoLoadData();
        }
        #endregion

        #region ChkNurVerschobeneCheckedChanged

        /// <summary>
        /// Wird aufgerufen, wenn ChkNurVerschobene umgeschaltet wird.
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void ChkNurVerschobeneCheckedChanged(object xSender, EventArgs xE)
        {
            // Reloads so the moved-steps filter applies immediately.
            DoLoadData();
        }
        #endregion


        #region NurBetriebsauftraegeMitLieferverzugCheckedChanged

        private void NurBetriebsauftraegeMitLieferverzugCheckedChanged(object xSender, EventArgs xE)
        {
            // Reloads so the delivery delay filter applies immediately.
            DoLoadData();
        }
        #endregion

        #region NurNeueBetriebsaufträgeDieNochNichtAbgegebenAberVerschobenWurdenToolStripMenuItemCheckedChanged

        /// <summary>
        /// NurNeueBetriebsaufträgeDieNochNichtAbgegebenAberVerschobenWurdenToolStripMenuItem
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void NurNeueBetriebsaufträgeDieNochNichtAbgegebenAberVerschobenWurdenToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Reloads so the filter on orders without AV date applies immediately.
            DoLoadData();
        }
        #endregion

        #region RefDataGridViewDragEnter

        private void RefDataGridViewDragEnter(object xSender, DragEventArgs xE)
        {
            // Without a current cell there is no row to drag, so the candidate is cleared and no
            // drop effect is set.
            if (wvGrid.RefDataGridView.CurrentCell == null)
            {
                _CurrentWfItem = null;
                return;
            }
            ubBoWF item = null;
            try
            {
                // Reading the bound item can throw, for example when the row index is out of
                // range; any exception is treated as no item.
                object dgItem = wvGrid.RefDataGridView.Rows[wvGrid.RefDataGridView.CurrentCell.RowIndex].DataBoundItem;
                if (dgItem != null)
                {
                    item = dgItem as ubBoWF;
                }
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                _CurrentWfItem = null;
                return;
            }

            // Leaves the effect unchanged while no candidate is set; the DragOver handler
            // wvGridDragEnter sets Move on every move regardless.
            if (_CurrentWfItem == null)
            {
                return;
            }

            xE.Effect = DragDropEffects.Move;
            _CurrentWfItem = item;
        }
        #endregion

        #region RefDataGridViewNachrichtenAuswahlSelectionChanged

        /// <summary>
        /// Shows the remark of the selected outgoing entry; assigning the text raises
        /// TxtWfBemerkungTextChanged, which writes the same text back into that entry.
        /// </summary>
        private void RefDataGridViewNachrichtenAuswahlSelectionChanged(object xSender, EventArgs xE)
        {
            ubBoWF item = null;
            try
            {
                // A null CurrentCell throws here and is caught, so the method returns and the
                // previously shown remark stays in the box.
                object dgItem = wvNachrichtenAuswahl.RefDataGridView.Rows[wvNachrichtenAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem;
                if (dgItem != null)
                {
                    item = dgItem as ubBoWF;
                }
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                return;
            }
            // Uses the item's own remark, which may be null for a freshly built entry; assigning
            // null to Text shows an empty box.
            txtWFBemerkung.Text = item.Bemerkung;
        }
        #endregion

        #region RefDataGridViewSelectionChanged

        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            // Any selection change in the selection grid invalidates the drag candidate.
            _CurrentWfItem = null;
        }
        #endregion

        #region RefDataGridViewwvNachrichtenEingangSelectionChanged

        /// <summary>
        /// Fills both remark boxes of the incoming tab from the selected entry; it only assigns
        /// text, so repeated invocations leave the same state.
        /// </summary>
        private void RefDataGridViewwvNachrichtenEingangSelectionChanged(object sender, EventArgs e)
        {
            ubBoWF item = null;
            try
            {
                object dgItem = wvNachrichtenEingang.RefDataGridView.Rows[wvNachrichtenEingang.RefDataGridView.CurrentCell.RowIndex].DataBoundItem;
                if (dgItem != null)
                {
                    item = dgItem as ubBoWF;
                }
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                return;
            }
            // The VT remark box is read-only in the designer, so this text is display only.
            txtVTBemerkungReturning.Text = item.VT_Bemerkung;
            // The AV remark box is editable and is written back into the entry by
            // TsReturnWfAgainClick before sending.
            txtAVBemerkungReturning.Text = item.Bemerkung;
        }
        #endregion

        #region SplitContainerSplitterMovedAusgang

        private void SplitContainerSplitterMovedAusgang(object xSender, SplitterEventArgs xE)
        {
            // Persists the splitter position; attached only in the Shown handler, after the stored
            // position has been applied.
            SettingsHelper.IntSetting.WorkflowAusgangSplitPos = splitContainerAusgang.SplitterDistance;
        }
        #endregion

        #region SplitContainerSplitterMovedBelegauswahl

        private void SplitContainerSplitterMovedBelegauswahl(object xSender, SplitterEventArgs xE)
        {
            // Persists the splitter position of the selection area, attached the same way as the
            // outgoing one.
            SettingsHelper.IntSetting.WorkflowBelegauswahlSplitPos = splitContainerBelegauswahl.SplitterDistance;
        }


        #endregion

        #region TreeViewMenuAfterSelect

        private void TreeViewMenuAfterSelect(object xSender, TreeViewEventArgs xE)
        {
            foreach (TabPage tp in wizardTabControl.TabPages)
            {
                // Contains is used because node texts get a count suffix, e.g. "Workflowausgang
                // (3)" still contains the tab text "Workflowausgang".
                if (xE.Node.Text.Contains(tp.Text))
                {
                    wizardTabControl.SelectTab(tp);
                    // Selecting the incoming tab always reloads its entries from the data handler.
                    if (wizardTabControl.SelectedTab == tabPageWorkfloweingang)
                    {
                        LoadWfEingang();
                        break;
                    }
                    break;
                }
            }
        }
        #endregion

        #region TsEingangRefreshClick

        private void TsEingangRefreshClick(object xSender, EventArgs xE)
        {
            LoadWfEingang();
        }
        #endregion

        #region TsRefreshClick

        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            DoLoadData();
        }
        #endregion

        #region TsReturnWfAgainClick

        private void TsReturnWfAgainClick(object xSender, EventArgs xE)
        {
            // Shows the wait cursor during the call to the data handler; it is reset after the
            // notification below.
            Cursor.Current = Cursors.WaitCursor;
            ubBoWF item;
            try
            {
                // The entry comes from the current row of the incoming grid; a missing current
                // cell throws and yields null.
                item = wvNachrichtenEingang.RefDataGridView.Rows[wvNachrichtenEingang.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoWF;
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                return;
            }

            // Copies the edited remarks into the entry before sending, so the values passed below
            // match what the user sees.
            item.Bemerkung = txtAVBemerkungReturning.Text;
            item.VT_Bemerkung = txtVTBemerkungReturning.Text;

            // Sends only the running number and the AV remark; the VT remark stays on the local
            // entry, which the reload below discards.
            VfpDataHandler.ReturnWorfklow(item.LfdNr, item.Bemerkung);

            Cursor.Current = Cursors.Default;
            NotificationManager.ShowNotification("Workflowdaten wurden erfolgreich übergeben!", ubEnumHinweisArt.AllgemeinerHinweis, false);
            // Clears both boxes because the selected entry is about to be replaced by a fresh
            // load.
            txtVTBemerkungReturning.Text = string.Empty;
            txtAVBemerkungReturning.Text = string.Empty;
            // Rebuilds the incoming grid, its node count and the main toolbar button from the data
            // handler.
            LoadWfEingang();
        }
        #endregion

        #region tsWorkflowErledigtClick

        private void tsWorkflowErledigt_Click(object sender, EventArgs e)
        {
            ubBoWF item;
            try
            {
                // Uses the current row of the incoming grid; a missing current cell throws and the
                // click does nothing.
                item = wvNachrichtenEingang.RefDataGridView.Rows[wvNachrichtenEingang.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoWF;
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                return;
            }
            // Marks the entry done in the backing store by its running number, then removes it
            // from the bound list so the grid changes at once.
            VfpDataHandler.WorkflowAufErledigtSetzen(item.LfdNr);
            wvNachrichtenEingang.RefList.Remove(item);
            // DoLoadData also ends with LoadWfEingang, so the incoming list is rebuilt from the
            // data handler after the removal.
            DoLoadData();
            txtVTBemerkungReturning.Text = string.Empty;
            txtAVBemerkungReturning.Text = string.Empty;
        }
        #endregion tsWorkflowErledigtClick

        #region TsWorkflowUebergabeClick

        private void TsWorkflowUebergabeClick(object xSender, EventArgs xE)
        {
            // Hands over every entry of the outgoing grid to VT, using the default flag value
            // false.
            WorkflowUebergeben();
        }
        #endregion

        #region txtAVBemerkung_TextChanged

        /// <summary>
        /// Only repaints the incoming grid when a row is selected; the typed text is not copied
        /// into the entry here.
        /// </summary>
        private void txtAVBemerkung_TextChanged(object sender, EventArgs e)
        {
            ubBoWF item;
            try
            {
                item = wvNachrichtenEingang.RefDataGridView.Rows[wvNachrichtenEingang.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoWF;
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                return;
            }

            wvNachrichtenEingang.Refresh();
        }
        #endregion

        #region TxtBetaufLeave

        private void TxtBetaufLeave(object xSender, EventArgs xE)
        {
            // Leaving the order box reloads, so the typed number filters the selection; an empty
            // box means all orders.
            DoLoadData();
        }
        #endregion

        #region TxtWfBemerkungTextChanged

        private void TxtWfBemerkungTextChanged(object xSender, EventArgs xE)
        {
            ubBoWF item = null;
            // With no selected cell in the outgoing grid there is no entry to receive the text.
            if (wvNachrichtenAuswahl.RefDataGridView.SelectedCells.Count == 0)
            {
                return;
            }

            try
            {
                // With multi-select on, only the row of the first selected cell receives the
                // remark.
                object dgItem = wvNachrichtenAuswahl.RefDataGridView.Rows[wvNachrichtenAuswahl.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem;
                if (dgItem != null)
                {
                    item = dgItem as ubBoWF;
                }
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                return;
            }

            // Storing the remark on the entry is what makes it part of the handover, since
            // WorkflowUebergeben reads item.Bemerkung.
            item.Bemerkung = txtWFBemerkung.Text;
            // Repaints the outgoing grid so a remark column shows the new text.
            wvNachrichtenAuswahl.Refresh();
        }
        #endregion

        #region lanveNiaWorkflow_FormClosing

        private void lanveNiaWorkflow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the five menu filter states; InitGrid reads them back on the next Load,
            // together with MitLieferterminSelektion for the checkbox.
            SettingsHelper.ExtSetting.WorkflowSettings.NurVerschobeneBA = chkNurVerschobene.Checked;
            SettingsHelper.ExtSetting.WorkflowSettings.NurTerminierteBA = chkNurTerminierte.Checked;
            SettingsHelper.ExtSetting.WorkflowSettings.NurBAMitKommissionen = chkNurBetriebsauftraegeMitKommissionen.Checked;
            SettingsHelper.ExtSetting.WorkflowSettings.NurBAMitLieferverzug = chkNurBetriebsauftraegeMitLieferverzug.Checked;
            SettingsHelper.ExtSetting.WorkflowSettings.NurNeueBA = chkNurNeueBetriebsauftraegeToolStripMenuItem.Checked;

            // Asks only when the outgoing grid still holds entries and the profile may hand over;
            // IndexOf never returns below -1, so this is the same rule as in the constructors.
            if (wvNachrichtenAuswahl.RefList != null && wvNachrichtenAuswahl.RefList.Count > 0 && SettingsHelper.BerechtigungenSetting.WorkflowUebergabeVerhindern.IndexOf(GrafManager.SchedMainManager.CurrentProfile) <= -1)
            {
                var result = MessageBox.Show("Es gibt noch nicht übergebene Workflownachrichten. Sollen diese jetzt übergeben werden?", "Workflowübergabe", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes hands the entries over and closes, No closes without handing over, Cancel
                // keeps the form open.
                if (result == DialogResult.Yes)
                {
                    WorkflowUebergeben();
                }

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region lanveNiaWorkflow_KeyDown

        private void lanveNiaWorkflow_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 pastes a stamp of the current short date, followed by the configured Kuerzel in
            // parentheses when one is set, into the focused control.
            if (e.KeyCode == Keys.F6)
            {
                if (SettingsHelper.ExtSetting.WorkflowSettings.F6Kuerzel != string.Empty)
                {
                    // Overwrites the clipboard with the stamp, then sends Ctrl+V so the focused
                    // text box receives it.
                    Clipboard.SetText($"{DateTime.Now.ToShortDateString()} ({SettingsHelper.ExtSetting.WorkflowSettings.F6Kuerzel}): ");
                }
                else
                {
                    Clipboard.SetText($"{DateTime.Now.ToShortDateString()}: ");
                }
                SendKeys.Send("^{v}");
            }
        }
        #endregion

        #region lanveNiaWorkflow_Load

        private void lanveNiaWorkflow_Load(object sender, EventArgs e)
        {
            // The first data load happens inside InitGrid, after the saved filter states are
            // restored.
            InitGrid();
        }
        #endregion

        #region lanveNiaWorkflow_Shown

        private void lanveNiaWorkflow_Shown(object sender, EventArgs e)
        {
            // Applies the stored splitter positions before attaching the SplitterMoved handlers,
            // so this restore is not written back as a user change.
            splitContainerBelegauswahl.SplitterDistance = SettingsHelper.IntSetting.WorkflowBelegauswahlSplitPos;
            splitContainerAusgang.SplitterDistance = SettingsHelper.IntSetting.WorkflowAusgangSplitPos;
            splitContainerBelegauswahl.SplitterMoved += SplitContainerSplitterMovedBelegauswahl;
            splitContainerAusgang.SplitterMoved += SplitContainerSplitterMovedAusgang;
        }
        #endregion

        #region VonKW_ubValueChanged

        private void VonKW_ubValueChanged(object source, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs e)
        {
            // Any change of the lower week bound reloads the selection.
            DoLoadData();
        }
        #endregion

        #region wvGridDragEnter

        private void wvGridDragEnter(object sender, DragEventArgs e)
        {
            // Wired as DragOver of the selection grid, so every move over it allows Move
            // regardless of the drag-enter result.
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region WvGridItemDragDropEvent

        private void WvGridItemDragDropEvent(object xSender, EventArgs xE)
        {
            if (treeViewMenu.Nodes.Count > 0)
            {
                // Refreshes the outgoing count in the first tree node, e.g. four rows give
                // "Workflowausgang (4)"; it counts wvNachrichtenAuswahl even though the event
                // comes from wvGrid.
                treeViewMenu.Nodes[0].Text = $@"Workflowausgang ({wvNachrichtenAuswahl.RefDataGridView.Rows.Count})";
            }
        }
        #endregion

        #region WvNachrichtenAuswahl_DragLeave

        private void WvNachrichtenAuswahl_DragLeave(object sender, EventArgs e)
        {
        }
        #endregion

        #region WvNachrichtenAuswahlItemDragDropEvent

        private void WvNachrichtenAuswahlItemDragDropEvent(object xSender, EventArgs xE)
        {
            if (treeViewMenu.Nodes.Count > 0)
            {
                // Same count update as after a drop on the selection grid, since a drop changes
                // the outgoing rows.
                treeViewMenu.Nodes[0].Text = $@"Workflowausgang ({wvNachrichtenAuswahl.RefDataGridView.Rows.Count})";
            }
        }
        #endregion

        #region wvNachrichtenAuswahlGridViewDragEnter

        private void wvNachrichtenAuswahlGridViewDragEnter(object xSender, DragEventArgs xE)
        {
            // Without a current cell in the outgoing grid the candidate is cleared and no effect
            // is set.
            if (wvNachrichtenAuswahl.RefDataGridView.CurrentCell == null)
            {
                _CurrentWfItem = null;
                return;
            }
            ubBoWF item = null;
            try
            {
                // The row index comes from wvGrid's current cell; any exception while reading the
                // row is caught and treated as no item.
                object dgItem = wvNachrichtenAuswahl.RefDataGridView.Rows[wvGrid.RefDataGridView.CurrentCell.RowIndex].DataBoundItem;
                if (dgItem != null)
                {
                    item = dgItem as ubBoWF;
                }
            }
            catch (Exception)
            {
                item = null;
            }

            if (item == null)
            {
                _CurrentWfItem = null;
                return;
            }

            if (_CurrentWfItem == null)
            {
                return;
            }

            // Copy is set only while a candidate exists; wvNachrichtenAuswahlGridViewDragOver then
            // sets Move on every move.
            xE.Effect = DragDropEffects.Copy;
            _CurrentWfItem = item;
        }
        #endregion

        #region wvNachrichtenAuswahlGridViewDragOver

        private void wvNachrichtenAuswahlGridViewDragOver(object xSender, DragEventArgs xE)
        {
            // Every move over the outgoing grid allows Move.
            xE.Effect = DragDropEffects.Move;
        }
        #endregion

        #region tsWorkflowUebergabeAnAV_Click

        private void tsWorkflowUebergabeAnAV_Click(object xSender, EventArgs xE)
        {
            // Same handover as to VT, but passes true so the data handler receives the
            // direct-to-AV flag.
            WorkflowUebergeben(true);
        }

        #endregion

        #endregion Ereignisse

        #region Methoden

        #region WorkflowUebergeben

        /// <summary>
        /// Übergabe der Wf-Nachricht an VT
        /// </summary>
        private void WorkflowUebergeben(Boolean xUebergabeDirektAnAv = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Sends each outgoing entry separately, building a ubBoWorkflow from its order, first
            // commission, remark and AV date.
            foreach (ubBoWF item in wvNachrichtenAuswahl.RefList)
            {
                VfpDataHandler.UebergabeWorfklow(new ubBoWorkflow()
                {
                    BetaufItem = item.BetaufItem,
                    KommItem = item.BetaufKommItem,
                    Bemerkung_AV = item.Bemerkung,
                    AVDatum = item.AVDatum
                }, xUebergabeDirektAnAv);
            }

            Cursor.Current = Cursors.Default;
            // The notification is shown once after the loop, independent of how many entries were
            // sent.
            NotificationManager.ShowNotification("Workflowdaten wurden erfolgreich übergeben!", ubEnumHinweisArt.AllgemeinerHinweis, false);
            // In WorkflowBelegeDirektImAusgang mode the outgoing grid is bound to _ListeWf, so
            // DoLoadData fills it again with the current candidates.
            wvNachrichtenAuswahl.RefList.Clear();
            DoLoadData();
            // Detaches the handler while clearing, so the empty text is not written into the
            // remark of a selected entry.
            txtWFBemerkung.TextChanged -= TxtWfBemerkungTextChanged;
            txtWFBemerkung.Text = string.Empty;
            txtWFBemerkung.TextChanged += TxtWfBemerkungTextChanged;
            if (treeViewMenu.Nodes.Count > 0)
            {
                // Updates the outgoing count in the tree after the reload.
                treeViewMenu.Nodes[0].Text = $@"Workflowausgang ({wvNachrichtenAuswahl.RefDataGridView.Rows.Count})";
            }
        }
        #endregion WorkflowUebergeben

        #region DoLoadData

        /// <summary>
        /// Lädt alle noch nicht übergebenen Workflow-Nachrichten.
        /// </summary>
        public void DoLoadData()
        {
            // _ListeWf is the same instance bound to one of the grids, so clearing it also empties
            // that grid's data until it is refilled and rebound below.
            _ListeWf.Clear();
            Cursor.Current = Cursors.WaitCursor;
            foreach (var item in DataStoreManager.BetaufList)
            {
                // Compares the order number as text, e.g. "1234" keeps only order 1234, while any
                // other text keeps none.
                if (!string.IsNullOrEmpty(txtBetauf.Wert))
                {
                    if (item.Betaufnr.ToString() != txtBetauf.Wert) //Wenn Betaufnummer vorgegeben, dann nur diese nehmen
                    {
                        continue;
                    }
                }

                // Initializer order matters: AVDatum sets the baseline, then Zusatztage shifts
                // from it, e.g. EndeDat D with 3 additional days gives AVDatum D+3 and Zusatztage
                // 3.
                ubBoWF newWfElement = new ubBoWF
                {
                    Id = Guid.NewGuid(),
                    BetaufItem = item,
                    AVKW = item.EndeKW,
                    AVDatum = item.EndeDat,
                    Zusatztage = SettingsHelper.ExtSetting.WorkflowVorbelegungZusatztage,
                    ID = Guid.NewGuid()
                };

                // Filters apply only when the form was not opened for one specific order.
                if (!_ExplizitBA)
                {
                    if (chkNurVerschobene.Checked)
                    {
                        // Keeps orders with at least one step that is not finished and has a moved
                        // date other than DateTime.MinValue.
                        if (item.ArbgangListe.FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.ArbeitsgangVerschoben != DateTime.MinValue) == null)
                        {
                            continue;
                        }
                    }

                    if (chkNurTerminierte.Checked)
                    {
                        // Keeps orders with at least one step in state Terminiert.
                        if (item.ArbgangListe.FirstOrDefault(xF => xF.Zustand == ubEnumArbgangZustand.Terminiert) == null)
                        {
                            continue;
                        }
                    }

                    // The first commission is attached before the commission-based filters,
                    // because they test BetaufKommItem.
                    if (item.BetaufKommListe.Count > 0)
                    {
                        newWfElement.BetaufKommItem = item.BetaufKommListe.ElementAt(0);
                    }

                    if (chkNurBetriebsauftraegeMitKommissionen.Checked && newWfElement.BetaufKommItem == null)
                    {
                        continue;
                    }

                    // With this filter, orders without a commission or with a TerminVerzug below
                    // zero are dropped, so a value of 0 is kept.
                    if (chkNurBetriebsauftraegeMitLieferverzug.Checked && (newWfElement.BetaufKommItem == null || newWfElement.BetaufKommItem.TerminVerzug < 0))
                    {
                        continue;
                    }

                    // Lower bound: the date part of the delivery date must not lie before the date
                    // from VonKW; orders without a commission are dropped.
                    if (chkMitLiefertmin.Checked)
                    {
                        if (newWfElement.BetaufKommItem == null)
                        {
                            continue;
                        }

                        if (newWfElement.BetaufKommItem.Auftrag.LieferDatum.Date < VonKW.GetDateTime(true))
                        {
                            continue;
                        }
                    }

                    // Upper bound: the date part of the delivery date must not lie after the date
                    // from BisKW.
                    if (chkMitLiefertmin.Checked)
                    {
                        if (newWfElement.BetaufKommItem == null)
                        {
                            continue;
                        }

                        if (newWfElement.BetaufKommItem.Auftrag.LieferDatum.Date > BisKW.GetDateTime(false))
                        {
                            continue;
                        }
                    }

                    // Drops orders whose AVDatum is already set, i.e. not DateTime.MinValue.
                    if (chkNurNeueBetriebsauftraegeToolStripMenuItem.Checked && item.AVDatum != DateTime.MinValue)
                    {
                        continue;
                    }
                }
                else
                {
                    // For an explicit order only the first commission is attached and no filter is
                    // applied.
                    if (item.BetaufKommListe.Count > 0)
                    {
                        newWfElement.BetaufKommItem = item.BetaufKommListe.ElementAt(0);
                    }
                }

                _ListeWf.Add(newWfElement);
            }

            Cursor.Current = Cursors.Default;
            // The setting chooses whether candidates go straight into the outgoing grid or into
            // the selection grid first.
            if (SettingsHelper.ExtSetting.WorkflowBelegeDirektImAusgang)
            {
                if (wvGrid.RefList != null)
                {
                    // Candidates whose order is already in the selection grid are removed by
                    // Betaufnr, so entries moved there are not offered again.
                    foreach (var element in wvGrid.RefList)
                    {
                        if (element is ubBoWF refWF)
                        {
                            _ListeWf.RemoveAll(xF => xF.BetaufItem.Betaufnr == refWF.BetaufItem.Betaufnr);
                        }
                    }
                }
                // Binds an empty list first, then the freshly built _ListeWf.
                wvNachrichtenAuswahl.RefList = new List<ubBoWF>();
                wvNachrichtenAuswahl.RefList = _ListeWf;
                // Gives the selection grid an empty list so later drops and the filtering loop
                // above have a list to work with.
                if (wvGrid.RefList == null)
                {
                    wvGrid.RefList = new List<ubBoWF>();
                }
            }
            else
            {
                // Orders already in the outgoing grid are removed by Betaufnr, so the user's
                // choice survives a reload without duplicates.
                if (wvNachrichtenAuswahl.RefList != null)
                {
                    foreach (var element in wvNachrichtenAuswahl.RefList)
                    {
                        if (element is ubBoWF refWF)
                        {
                            _ListeWf.RemoveAll(xF => xF.BetaufItem.Betaufnr == refWF.BetaufItem.Betaufnr);
                        }
                    }
                }
                // Binds the rebuilt candidates to the selection grid.
                wvGrid.RefList = _ListeWf;
            }
            // Every reload of the selection also reloads the incoming entries.
            LoadWfEingang();
        }
        #endregion DoLoadData

        #region LoadWfEingang

        /// <summary>
        /// Lädt die eingegangenen Workflow-Nachrichten
        /// </summary>
        private void LoadWfEingang()
        {
            List<ubBoWF> lstEingang = new List<ubBoWF>();
            // Rows whose betaufnr has no match in BetaufList are skipped; a non-numeric value
            // makes Int32.Parse throw, which nothing here catches.
            foreach (DataRow avWfl in VfpDataHandler.GetAvWorkflowData().Rows)
            {
                ubBoBetauf betaufItem = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == Int32.Parse(avWfl["betaufnr"].ToString()));
                if (betaufItem != null)
                {
                    ubBoWF wfItem = new ubBoWF()
                    {
                        LfdNr = int.Parse(avWfl["lfdnr"].ToString()),
                        BetaufItem = betaufItem,
                        Bemerkung = avWfl["avbemerk"].ToString().Trim()
                    };

                    // An aufnr above zero links the entry to an order position; the commission is
                    // kept only when a matching Aufpo exists for aufnr and aufposnr.
                    if (int.Parse(avWfl["aufnr"].ToString()) > 0)
                    {
                        ubBoBetaufKomm auftrag = new ubBoBetaufKomm(wfItem.BetaufItem.Betaufnr)
                        {
                            Auftrag = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.Aufnr == int.Parse(avWfl["aufnr"].ToString()) && xF.Aufposnr == int.Parse(avWfl["aufposnr"].ToString()))
                        };
                        if (auftrag.Auftrag != null)
                        {
                            wfItem.BetaufKommItem = auftrag;
                        }
                    }

                    // VT remark comes from vtbemerk, trimmed like the AV remark.
                    wfItem.VT_Bemerkung = avWfl["vtbemerk"].ToString().Trim();
                    lstEingang.Add(wfItem);
                }
            }

            // Replaces the whole incoming list, so any earlier local edits to entries are dropped.
            wvNachrichtenEingang.RefList = lstEingang;
            if (treeViewMenu.Nodes.Count > 0)
            {
                // Shows the incoming count in the second node, e.g. two rows give "Workfloweingang
                // (2)".
                treeViewMenu.Nodes[1].Text = $@"Workfloweingang ({lstEingang.Count})";
            }
            wvNachrichtenEingang.RefDataGridView.SelectionChanged += RefDataGridViewwvNachrichtenEingangSelectionChanged;
            // The main toolbar button turns red while incoming entries exist and black otherwise;
            // its text shows the count in both cases.
            if (wvNachrichtenEingang.RefList.Count > 0)
            {
                GrafManager.SchedMainManager.TsWorkflowButton.ForeColor = Color.Red;
                GrafManager.SchedMainManager.TsWorkflowButton.Text = $@"Workflow ({wvNachrichtenEingang.RefList.Count})";
            }
            else
            {
                GrafManager.SchedMainManager.TsWorkflowButton.ForeColor = Color.Black;
                GrafManager.SchedMainManager.TsWorkflowButton.Text = $@"Workflow ({wvNachrichtenEingang.RefList.Count})";
            }
        }
        #endregion LoadWfEingang

        #region InitGrid

        /// <summary>
        /// Initialisiert die Auswahlgrids als auch das Entwurfsgrid für die Übergabe der Workflow-Nachrichten
        /// </summary>
        private void InitGrid()
        {
            // The menu item handlers are attached only after these assignments, so restoring their
            // states triggers no reload.
            chkNurVerschobene.Checked = SettingsHelper.ExtSetting.WorkflowSettings.NurVerschobeneBA;
            chkNurTerminierte.Checked = SettingsHelper.ExtSetting.WorkflowSettings.NurTerminierteBA;
            chkNurBetriebsauftraegeMitKommissionen.Checked = SettingsHelper.ExtSetting.WorkflowSettings.NurBAMitKommissionen;
            chkNurBetriebsauftraegeMitLieferverzug.Checked = SettingsHelper.ExtSetting.WorkflowSettings.NurBAMitLieferverzug;
            chkNurNeueBetriebsauftraegeToolStripMenuItem.Checked = SettingsHelper.ExtSetting.WorkflowSettings.NurNeueBA;
            // chkMitLiefertmin already has its handler from InitializeComponent, so a changed
            // state here updates the spinners and can load once.
            chkMitLiefertmin.Checked = SettingsHelper.ExtSetting.WorkflowSettings.MitLieferterminSelektion;
            // A non-zero summand moves the upper week, e.g. week 10 with summand 4 calls setKW
            // with 14 and the year of BisKW's current date.
            if (SettingsHelper.ExtSetting.WorkflowSettings.WorkflowBisKWSummand != 0)
            {
                BisKW.setKW(BisKW.getKW() + decimal.Parse(SettingsHelper.ExtSetting.WorkflowSettings.WorkflowBisKWSummand.ToString()), BisKW.GetDateTime(false).Year.ToString());
            }

            chkNurVerschobene.CheckedChanged += ChkNurVerschobeneCheckedChanged;
            chkNurBetriebsauftraegeMitKommissionen.CheckedChanged += ChkNurBetriebsauftraegeMitKommissionenCheckedChanged;
            chkNurBetriebsauftraegeMitLieferverzug.CheckedChanged += NurBetriebsauftraegeMitLieferverzugCheckedChanged;
            chkMitLiefertmin.CheckedChanged += ChkMitLiefertminCheckedChanged;
            chkNurNeueBetriebsauftraegeToolStripMenuItem.CheckedChanged += NurNeueBetriebsaufträgeDieNochNichtAbgegebenAberVerschobenWurdenToolStripMenuItemCheckedChanged;
            VonKW.ubValueChanged += VonKW_ubValueChanged;
            BisKW.ubValueChanged += BisKW_ubValueChanged;
            // Single load after all filters are in place; null checks in DoLoadData cover the
            // outgoing grid having no list yet.
            DoLoadData();

            // The outgoing grid starts empty here, unless the direct mode below binds it to
            // _ListeWf.
            wvNachrichtenAuswahl.RefList = new List<ubBoWF>();

            wvNachrichtenAuswahl.DragDropAllowed = true;
            wvNachrichtenAuswahl.DragDropReorderAllowed = false;
            wvNachrichtenAuswahl.RefDataGridView.DragOver += wvNachrichtenAuswahlGridViewDragOver;
            wvNachrichtenAuswahl.RefDataGridView.DragEnter += wvNachrichtenAuswahlGridViewDragEnter;
            wvNachrichtenAuswahl.DragLeave += WvNachrichtenAuswahl_DragLeave;
            wvNachrichtenAuswahl.ItemDragDropEvent += WvNachrichtenAuswahlItemDragDropEvent;
            // Multi-select lets several entries be dragged at once; TxtWfBemerkungTextChanged
            // still writes only to the first selected row.
            wvNachrichtenAuswahl.RefDataGridView.MultiSelect = true;
            wvNachrichtenAuswahl.RefDataGridView.SelectionChanged += RefDataGridViewNachrichtenAuswahlSelectionChanged;



            // Rebinds the same _ListeWf that DoLoadData filled, matching the grid choice made
            // there.
            if (SettingsHelper.ExtSetting.WorkflowBelegeDirektImAusgang)
            {
                wvNachrichtenAuswahl.RefList = _ListeWf;
                wvGrid.RefList = new List<ubBoWF>();
            }
            else
            {
                wvGrid.RefList = _ListeWf;
            }
            // The selection grid accepts drops but not reordering, so it only exchanges entries
            // with the outgoing grid.
            wvGrid.DragDropAllowed = true;
            wvGrid.RefDataGridView.AllowDrop = true;
            wvGrid.RefDataGridView.DragEnter += RefDataGridViewDragEnter;
            wvGrid.RefDataGridView.DragOver += wvGridDragEnter;
            wvGrid.RefDataGridView.MultiSelect = true;
            wvGrid.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
            wvGrid.ItemDragDropEvent += WvGridItemDragDropEvent;
            wvGrid.DragDropReorderAllowed = false;
            // The incoming grid allows drag and drop with reordering.
            wvNachrichtenEingang.DragDropAllowed = true;
            wvNachrichtenEingang.AllowDrop = true;
            wvNachrichtenEingang.DragDropReorderAllowed = true;
        }
        #endregion InitGrid

        #endregion Methoden

        #region ubBoWF

        /// <summary>
        /// Workflow-Nachricht zu einem Betriebsauftrag
        /// </summary>
        private class ubBoWF : ubBoBase
        {
            private DateTime _AVDatum;
            private string _AVKW;
            /// <summary>
            /// Baseline date: the first non-minimum AVDatum assigned; Zusatztage is always measured
            /// against it.
            /// </summary>
            private DateTime _RettAVDatum;
            private int _Zusatztage;

            /// <summary>
            /// AV-Datum; die Zusatztage werden gegenüber dem ursprünglichen Datum nachgeführt
            /// </summary>
            public DateTime AVDatum
            {
                get
                {
                    return _AVDatum;
                }
                set
                {
                    // Recomputes the additional days from the baseline, e.g. baseline on the 1st
                    // and a new date on the 5th give 4; Convert.ToInt16 throws past 32767 days.
                    if (_RettAVDatum != DateTime.MinValue && value != DateTime.MinValue)
                    {
                        _Zusatztage = Convert.ToInt16((value - _RettAVDatum).Days);
                    }

                    _AVDatum = value;
                    // Only the first non-minimum date becomes the baseline; later assignments
                    // leave it unchanged.
                    if (_RettAVDatum == DateTime.MinValue)
                    {
                        _RettAVDatum = _AVDatum;
                    }

                    // Keeps the week string in step with the date, but only once a week has been
                    // set; a null week stays null.
                    if (_AVKW != null && DatumUmrechnungsManager.getKWFromDateTime(value) != _AVKW)
                    {
                        _AVKW = DatumUmrechnungsManager.getKWFromDateTime(value);
                    }
                }
            }

            /// <summary>
            /// AV-KW im Format KW/Jahr
            /// </summary>
            [ubBoBase.KW]
            public string AVKW
            {
                get
                {
                    return _AVKW;
                }
                set
                {
                    // Invalid week strings are ignored and leave both the week and the date
                    // unchanged.
                    if (!DatumUmrechnungsManager.IsKWValid(value))
                    {
                        return;
                    }

                    string[] kwTeile = value.Split('/');
                    // A missing year after the slash gets the current year, e.g. "12/" becomes
                    // week 12 of the current year.
                    if (kwTeile[1].Length == 0)
                    {
                        value = $"{kwTeile[0]}/{DateTime.Now.Year}";
                    }

                    // Both checks use the original parts; a two-digit year is expanded by the
                    // current culture calendar, falling back to the current year if that throws.
                    if (kwTeile[1].Length == 2)
                    {
                        int jahr;
                        try
                        {
                            jahr = Thread.CurrentThread.CurrentCulture.Calendar.ToFourDigitYear(int.Parse(kwTeile[1]));
                        }
                        catch (Exception)
                        {
                            jahr = DateTime.Now.Year;
                        }
                        value = $"{kwTeile[0]}/{jahr}";
                    }

                    _AVKW = value;
                    // The date derived from the week replaces AVDatum only when it differs, and
                    // Zusatztage is recomputed only once a baseline exists.
                    if (DatumUmrechnungsManager.getDateTimeFromKW(false, value, false) != _AVDatum)
                    {
                        _AVDatum = DatumUmrechnungsManager.getDateTimeFromKW(false, value, false);
                        if (_RettAVDatum != DateTime.MinValue && _AVDatum != DateTime.MinValue)
                        {
                            _Zusatztage = Convert.ToInt16((AVDatum - _RettAVDatum).Days);
                        }
                    }
                }
            }

            public string Bemerkung { get; set; }

            public ubBoBetauf BetaufItem { get; set; }

            public ubBoBetaufKomm BetaufKommItem { get; set; }

            public Guid Id { get; set; }

            public int LfdNr { get; set; }

            /// <summary>
            /// Verzug in Tagen zwischen AV-Datum und Liefer- bzw. Wunschtermin
            /// </summary>
            public int TerminVerzug
            {
                get
                {
                    // Days from the delivery date to AVDatum, e.g. AVDatum three days after
                    // delivery gives 3 and an earlier AVDatum a negative value.
                    if (BetaufKommItem != null)
                    {
                        return (AVDatum - BetaufKommItem.Auftrag.LieferDatum).Days;
                    }

                    if (BetaufItem == null)
                    {
                        return 0;
                    }

                    // Without a commission the wish date of the order is the reference; with no
                    // order at all the delay is 0.
                    return (AVDatum - BetaufItem.Wunschtermin).Days;
                }
            }

            /// <summary>
            /// Verzug in Tagen auf Basis der Kalenderwochen
            /// </summary>
            public int TerminVerzugKW
            {
                get
                {
                    if (BetaufKommItem != null)
                    {
                        // Both dates are mapped to the date of their week via the week string, so
                        // two dates in the same week give 0.
                        DateTime avKwDatum = DatumUmrechnungsManager.getDateTimeFromKW(false, DatumUmrechnungsManager.getKWFromDateTime(AVDatum), false);
                        DateTime lieferKwDatum = DatumUmrechnungsManager.getDateTimeFromKW(false, DatumUmrechnungsManager.getKWFromDateTime(BetaufKommItem.Auftrag.LieferDatum), false);
                        return (avKwDatum - lieferKwDatum).Days;
                    }

                    if (BetaufItem == null)
                    {
                        return 0;
                    }

                    // Without a commission this falls back to the plain day difference to the wish
                    // date, not a week-based one.
                    return (AVDatum - BetaufItem.Wunschtermin).Days;
                }
            }

            public string VT_Bemerkung { get; set; }

            /// <summary>
            /// Zusatztage; verschiebt das AV-Datum um die Differenz
            /// </summary>
            public int Zusatztage
            {
                get
                {
                    return _Zusatztage;
                }
                set
                {
                    // Shifts AVDatum by the change only, e.g. going from 2 to 5 adds three days;
                    // the AVDatum setter recomputes the days from the baseline before the value is
                    // stored.
                    AVDatum = AVDatum.AddDays(value - _Zusatztage);
                    _Zusatztage = value;
                }
            }
        }
        #endregion ubBoWF
    }
}
