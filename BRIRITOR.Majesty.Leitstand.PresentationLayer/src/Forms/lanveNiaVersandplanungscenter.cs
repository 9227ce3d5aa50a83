/*
 * Shows a planning view in three linked levels. The top level is an order grid built from
 * DataStoreManager.AufpoList. Selecting an order fills a cost centre grid with its shipping log
 * entries grouped by cost centre. Selecting a cost centre fills an operations grid and two
 * virtual-mode grids that show capacity for the cost centres of that cost centre group. Edits in
 * any grid go through ChangeData or ChangeDataKostst. These write the new value to the shipping
 * log entries and to the matching entries in DataStoreManager.ArbeitsgangList, and they track
 * released entries so the label can show their summed quantity. The selection handlers must run
 * before those methods, because both read _CurrentSelectedVersandPlanerAuftrag and
 * _CurrentSelectedVersandPlanerKoststItem. The toolbar starts a background APS run, saves, and
 * starts label printing, and each of these refreshes the grids afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaVersandplanungscenter : lanveNiaMetroForm
    {
        #region Private Member

        /// <summary>
        /// The form reuses one worker for every APS run, so tsStartApsTool_Click detaches each
        /// handler before attaching it again to keep a single subscription.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _PermanentApsBackgroundWorker = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Shipping log entries released through this form. ChangeData and ChangeDataKostst add an
        /// entry only if it is not already in the list and remove it when it is unreleased. The
        /// list is cleared after label printing, and FreigegebeneMengen sums it.
        /// </summary>
        private List<ubBoBdeVersandLog> _currentFreigegebeneBdePositions = new List<ubBoBdeVersandLog>();

        /// <summary>
        /// Holds the filtered but unsorted order list from the last LoadAuftrage call; the grid
        /// gets its own sorted copy.
        /// </summary>
        private List<ubBoVersandPlanerAuftrag> _ListAuftrage = new List<ubBoVersandPlanerAuftrag>();

        /// <summary>
        /// Set by RefDataGridView_SelectionChanged. ChangeData, ChangeDataKostst and
        /// LoadGridAuslastungsData read its Aufnr to find all positions of the order.
        /// </summary>
        private ubBoVersandPlanerAuftrag _CurrentSelectedVersandPlanerAuftrag;

        /// <summary>
        /// Set in LoadGridAuslastungsData. Its Kostst.KostgruItem selects the cost centre group
        /// that LoadAuslastungsData and both CellValueNeeded handlers work on.
        /// </summary>
        private ubBoVersandPlanerKoststItem _CurrentSelectedVersandPlanerKoststItem;

        /// <summary>
        /// Capacity entries keyed by KoststID. It is rebuilt by LoadAuslastungsData and stays null
        /// until that method first runs, and the CellValueNeeded handlers read from it.
        /// </summary>
        private Dictionary<string, List<ubBoVersandPlanerKoststAuslastungsItem>> _ListeKapa;

        /// <summary>
        /// One waiting form shared by the APS run and label printing. It is created again whenever
        /// it is null or has been disposed.
        /// </summary>
        private lanveNiaWaiting _PermanentApsWaitingForm;

        #endregion

        #region Public Event

        /// <summary>
        /// Raised when an APS run ends. It fires straight from the completion handler when autosave
        /// is off, or from SvMgr_SaveFinished once the autosave has finished.
        /// </summary>
        public event EventHandler PermanentApsTaskCompleted;
        #endregion

        #region Ctor

        /// <summary>
        /// The three checkbox states are restored from the extended settings, and their change
        /// handlers write the states back, so the user's choice persists. LoadAuftrage is then
        /// called once to fill the order grid.
        /// </summary>
        public lanveNiaVersandplanungscenter()
        {
            InitializeComponent();
            chkPrioNurFuerFreigegebene.ubCheckedChange += ChkPrioNurFuerFreigegebene_ubCheckedChange;
            chkNurKomplettBereitgestellteAuftraege.ubCheckedChange += ChkNurKomplettBereitgestellteAuftraege_ubCheckedChange;
            chkNurKomplettBereitgestellteAuftraege.SetCheckedValue(SettingsHelper.ExtSetting.VersandplanungscenterNurBereitgestellteAuftraege);
            chkArbeitsvorrat.ubCheckedChange += ChkArbeitsvorrat_ubCheckedChange;
            chkArbeitsvorrat.SetCheckedValue(SettingsHelper.ExtSetting.VersandplanungscenterArbeitsvorrat);
            chkPrioNurFuerFreigegebene.SetCheckedValue(SettingsHelper.ExtSetting.VersandplanungscenterPrioNurFuerFreigegebene);
            LoadAuftrage();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Sum of Menge over the released entries tracked in _currentFreigegebeneBdePositions; an
        /// empty list gives 0.
        /// </summary>
        public decimal FreigegebeneMengen => _currentFreigegebeneBdePositions.Sum(xf => xf.Menge);

        #endregion

        #region private Methods

        /// <summary>
        /// The work-stock filter changes which orders are listed, so the setting is saved and the
        /// orders are reloaded.
        /// </summary>
        private void ChkArbeitsvorrat_ubCheckedChange(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.VersandplanungscenterArbeitsvorrat = chkArbeitsvorrat.GetCheckedValue();
            LoadAuftrage();
        }

        /// <summary>
        /// The filter for fully provided orders also changes the order list, so it is saved and the
        /// orders are reloaded.
        /// </summary>
        private void ChkNurKomplettBereitgestellteAuftraege_ubCheckedChange(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.VersandplanungscenterNurBereitgestellteAuftraege = chkNurKomplettBereitgestellteAuftraege.GetCheckedValue();
            LoadAuftrage();
        }

        /// <summary>
        /// Only saved, with no reload. The setting affects only later priority edits in ChangeData
        /// and ChangeDataKostst.
        /// </summary>
        private void ChkPrioNurFuerFreigegebene_ubCheckedChange(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.VersandplanungscenterPrioNurFuerFreigegebene = chkPrioNurFuerFreigegebene.GetCheckedValue();
        }

        /// <summary>
        /// Lädt die Aufträge und Aufträge-Positionen und stellt diese im entsprechenden Grid dar.
        /// </summary>
        public void LoadAuftrage()
        {
            // Builds one planner order per Aufnr by merging every position that has the same order
            // number.
            List<ubBoVersandPlanerAuftrag> auftragList = new List<ubBoVersandPlanerAuftrag>();
            // Only positions with at least one shipping log entry that is not FertigenBeendet are
            // taken. They are sorted by ascending delivery date, so the first position seen for an
            // order is its earliest.
            foreach (var auftragspos in DataStoreManager.AufpoList.FindAll(xF => xF.BdeVersandLogListe.Any(yF => yF.Zustand != ubEnumArbgangZustand.FertigenBeendet)).OrderBy(xF => xF.LieferDatum).ToList())
            {
                // With the filter on, positions that are not fully provided are skipped one by
                // one, so an order can still appear through its other positions.
                if (chkNurKomplettBereitgestellteAuftraege.GetCheckedValue() && !auftragspos.AuftragKomplettBereitgestellt)
                {
                    continue;
                }
                // Looks up an existing planner order by Aufnr so that further positions merge into
                // it.
                var auftrag = auftragList.FirstOrDefault(xF => xF.Aufnr == auftragspos.Aufnr);
                ubBoVersandPlanerAuftrag versandplanerAuftrag;

                if (auftrag != null)
                {
                    // Liefertermin keeps the earliest delivery date of all merged positions.
                    if (auftragspos.LieferDatum < auftrag.Liefertermin)
                    {
                        auftrag.Liefertermin = auftragspos.LieferDatum;
                    }
                    // NettoDurchlaufzeit adds up over every entry of every position, finished ones
                    // included; for example, 2.5 plus 1.5 gives 4.0. Freigabe ends up with the
                    // value of the last entry visited.
                    foreach (ubBoBdeVersandLog versandlog in auftragspos.BdeVersandLogListe)
                    {
                        auftrag.Freigabe = versandlog.Freigabe;
                        auftrag.NettoDurchlaufzeit += versandlog.NettoDurchlaufzeit;
                    }
                    continue;
                }
                // The first position of an order becomes its Auftragsposition, which the comment
                // and incoterm updates later pass to VfpDataHandler.
                versandplanerAuftrag = new ubBoVersandPlanerAuftrag()
                {
                    Aufnr = auftragspos.Aufnr,
                    Kunde = auftragspos.Kunde,
                    Auftragsposition = auftragspos,
                    Liefertermin = auftragspos.LieferDatum,
                    Archivnr = auftragspos.Archivnr,
                    BereitstellungVerhindern = auftragspos.BereitstellungVerhindern
                };

                foreach (var versandlog in auftragspos.BdeVersandLogListe)
                {
                    versandplanerAuftrag.Freigabe = versandlog.Freigabe;
                    versandplanerAuftrag.NettoDurchlaufzeit += versandlog.NettoDurchlaufzeit;
                }

                auftragList.Add(versandplanerAuftrag);
            }
            // Work stock keeps only orders that have a provided quantity above zero and whose
            // label status is not "gedruckt". The comparison ignores case because of ToLower.
            if (chkArbeitsvorrat.GetCheckedValue())
            {
                auftragList = auftragList.Where(xF => (xF.BereitgestellteMengeAuftrag > 0.00m) && (xF.EtikettenstatusBereitgestellte.ToLower() != "gedruckt")).ToList();
            }
            _ListAuftrage = auftragList;
            // The grid gets a copy sorted by Liefertermin, so the row order matches the delivery
            // dates.
            lanveNiaBrowseGridAuftraege.RefList = auftragList.OrderBy(xF => xF.Liefertermin).ToList();
            // Detaching and then attaching keeps exactly one subscription across repeated loads;
            // detaching a handler that is not attached does nothing.
            lanveNiaBrowseGridAuftraege.RefDataGridView.SelectionChanged -= RefDataGridView_SelectionChanged;
            lanveNiaBrowseGridAuftraege.RefDataGridView.SelectionChanged += RefDataGridView_SelectionChanged;

            lanveNiaBrowseGridAuftraege.OnCellEndEdited -= LanveNiaBrowseGridAuftraege_OnCellEndEdited;
            lanveNiaBrowseGridAuftraege.OnCellEndEdited += LanveNiaBrowseGridAuftraege_OnCellEndEdited;
        }

        /// <summary>
        /// Aendert die Versand-Arbeitsgaenge des ausgewaehlten Auftrags
        /// </summary>
        /// <param name="xPropertyName">Property</param>
        /// <param name="xNewValue">Neuer Wert</param>
        /// <param name="xId">Id des Versand-Arbeitsgangs</param>
        /// <param name="xOldValue">Alter Wert</param>
        private void ChangeData(string xPropertyName, object xNewValue, Guid xId = default, object xOldValue = null)
        {
            // Changes every shipping log entry of every position of the selected order. A
            // non-default xId limits the change to the single entry with that ID.
            foreach (var auftrag in DataStoreManager.AufpoList.FindAll(xF => xF.Aufnr == _CurrentSelectedVersandPlanerAuftrag.Aufnr))
            {
                foreach (var bdeversandlogItem in auftrag.BdeVersandLogListe)
                {
                    if (xId != default && bdeversandlogItem.ID != xId)
                        continue;
                    // When the old value is a cost centre, only entries still at that old cost
                    // centre are moved.
                    ubBoKostst xOldKostst = xOldValue as ubBoKostst;
                    if (xOldKostst != null)
                    {
                        if (bdeversandlogItem.KoststItem.KoststID != xOldKostst.KoststID)
                        {
                            continue;
                        }
                    }
                    // Finished entries are never changed.
                    if (bdeversandlogItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
                        continue;
                    // The operation with VersandarbeitsgangID equal to the entry ID is updated
                    // too, so both lists keep the same values.
                    var item = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.VersandarbeitsgangID == bdeversandlogItem.ID);
                    // With "priorities only for released" on, a priority is written only to
                    // entries whose operation exists and is released.
                    if ((xPropertyName == "PRIORITAET") && chkPrioNurFuerFreigegebene.GetCheckedValue())
                    {
                        if (item == null || !item.Freigegeben)
                        {
                            continue;
                        }
                    }
                    switch (xPropertyName)
                    {
                        case "FREIGABE":

                            // FREIGABE works only with a bool old value. If the old value equals
                            // the new one, the whole method ends. For example, old false and new
                            // true releases the entry and its operation and adds the entry to the
                            // tracked list once.
                            if (xOldValue is bool oldValue)
                            {
                                if (oldValue == (bool)xNewValue)
                                    return;
                                bdeversandlogItem.Freigabe = (bool)xNewValue;
                                if (item != null)
                                {
                                    item.Freigegeben = (bool)xNewValue;
                                }
                                if (bdeversandlogItem.Freigabe)
                                {
                                    // The Contains check stops an entry from being counted twice
                                    // in FreigegebeneMengen.
                                    if (_currentFreigegebeneBdePositions.Contains(bdeversandlogItem))
                                        continue;
                                    _currentFreigegebeneBdePositions.Add(bdeversandlogItem);
                                }
                                else
                                {
                                    _currentFreigegebeneBdePositions.Remove(bdeversandlogItem);
                                }
                                continue;
                            }
                            // A non-bool old value leaves everything unchanged and ends the
                            // method.
                            return;

                        // The new value must be a ubBoKostst. It moves both the entry and its
                        // operation to that cost centre.
                        case "KOSTSTID":
                            bdeversandlogItem.KoststItem = (ubBoKostst)xNewValue;
                            if (item == null)
                                continue;
                            item.KoststItem = (ubBoKostst)xNewValue;
                            continue;

                        // The new value must be a boxed int, because of the cast.
                        case "PRIORITAET":
                            bdeversandlogItem.Prioritaet = (int)xNewValue;
                            if (item == null)
                                continue;
                            item.Prioritaet = (int)xNewValue;
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// In diese Methode wird reagiert, wenn eine Zelle im Grid editiert wurde
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void LanveNiaBrowseGridAuftraege_OnCellEndEdited(object xSender, EventArgs xE)
        {
            // Returns when the grid has no current cell. The try below falls back to null if
            // reading the bound row fails.
            if (lanveNiaBrowseGridAuftraege.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridAuftraege.RefDataGridView.Rows.Count <
                lanveNiaBrowseGridAuftraege.RefDataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            // Only the grid's own CellEndEditEventArgs carry the property name and the old and new
            // values this handler needs.
            if (xE is lanveNiaBrowseGrid.CellEndEditEventArgs editEventArgs == false)
                return;
            ubBoVersandPlanerAuftrag editedAuftrag;
            try
            {
                editedAuftrag = lanveNiaBrowseGridAuftraege.RefDataGridView.Rows[lanveNiaBrowseGridAuftraege.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoVersandPlanerAuftrag;
            }
            catch (Exception)
            {
                editedAuftrag = null;
            }
            // The internal remark goes straight to VFP through the order's first position.
            if (editEventArgs.PropertyName == "INTERNEBEMERKUNG")
            {
                if (editedAuftrag != null)
                {
                    VfpDataHandler.UpdateAuftragInterneBemerkung(editedAuftrag.Auftragsposition, editEventArgs.NewValue.ToString());
                }
            }

            // A release edit on an order row passes no ID to ChangeData, so it changes every
            // unfinished entry of the order.
            switch (editEventArgs.PropertyName)
            {
                case "FREIGABE":
                    ChangeData("FREIGABE", editEventArgs.NewValue, xOldValue: editEventArgs.OldValue);
                    break;
            }

            // The incoterm place is also written directly to VFP through the first position.
            if (editEventArgs.PropertyName == "AUFTRAGSPOSITION.INCOTERMORT")
            {
                if (editedAuftrag != null)
                {
                    VfpDataHandler.UpdateAuftragIncotermOrt(editedAuftrag.Auftragsposition, editEventArgs.NewValue.ToString());
                }
            }
        }

        /// <summary>
        /// Wird ausgeloest, wenn in dem Grid der Aufträge, eine andere Zelle ausgewaehlt wird
        /// </summary>
        /// <param name="xSender">Sender Object</param>
        /// <param name="xE"></param>
        private void RefDataGridView_SelectionChanged(object xSender, EventArgs xE)
        {
            // Same guard as in the edit handler. Without a bound order, the cost centre grid keeps
            // its earlier content.
            if (lanveNiaBrowseGridAuftraege.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridAuftraege.RefDataGridView.Rows.Count <
                lanveNiaBrowseGridAuftraege.RefDataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            try
            {
                _CurrentSelectedVersandPlanerAuftrag = lanveNiaBrowseGridAuftraege.RefDataGridView.Rows[lanveNiaBrowseGridAuftraege.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoVersandPlanerAuftrag;
            }
            catch (Exception)
            {
                _CurrentSelectedVersandPlanerAuftrag = null;
            }
            if (_CurrentSelectedVersandPlanerAuftrag == null)
                return;
            // Becomes true if any position of the order prevents provision. The cost centre grid
            // is then made read-only.
            bool bereitstellungVerhindern = false;

            List<ubBoVersandPlanerKoststItem> koststListe = new List<ubBoVersandPlanerKoststItem>();
            foreach (ubBoAufpo auftrag in DataStoreManager.AufpoList.FindAll(xF => xF.Aufnr == _CurrentSelectedVersandPlanerAuftrag.Aufnr))
            {
                if (auftrag.BereitstellungVerhindern == true)
                {
                    bereitstellungVerhindern = true;
                }
                foreach (ubBoBdeVersandLog bdeVersandItem in auftrag.BdeVersandLogListe)
                {
                    // Entries are grouped into one row per KoststID. For example, entries at cost
                    // centre A with priority 3 and 1.0 and with priority 5 and 2.0 give one row A
                    // with priority 5 and duration 3.0. Freigabe comes from the first entry of
                    // each group.
                    var vpKoststItem = koststListe.FirstOrDefault(xF => xF.Kostst.KoststID == bdeVersandItem.KoststItem.KoststID);
                    if (vpKoststItem != null)
                    {
                        vpKoststItem.NettoDurchlaufzeit += bdeVersandItem.NettoDurchlaufzeit;
                        vpKoststItem.Prioritaet = bdeVersandItem.Prioritaet; //Durch die Sortierung auf das letzte setzen
                    }
                    else
                    {
                        vpKoststItem = new ubBoVersandPlanerKoststItem()
                        {
                            Kostst = bdeVersandItem.KoststItem,
                            Prioritaet = bdeVersandItem.Prioritaet,
                            Freigabe = bdeVersandItem.Freigabe
                        };
                        vpKoststItem.NettoDurchlaufzeit += bdeVersandItem.NettoDurchlaufzeit;
                        koststListe.Add(vpKoststItem);
                    }
                }
            }

            // Provision being prevented for the order blocks edits in the cost centre grid.
            lanveNiaBrowseGridKostst.RefDataGridView.ReadOnly = bereitstellungVerhindern;
            lanveNiaBrowseGridKostst.RefDataGridView.SelectionChanged -= lanveNiaBrowseGridKostst_SelectionChanged;
            lanveNiaBrowseGridKostst.RefDataGridView.SelectionChanged += lanveNiaBrowseGridKostst_SelectionChanged;

            // Rows are sorted by KoststID.
            lanveNiaBrowseGridKostst.RefList = koststListe.OrderBy(xF => xF.Kostst.KoststID).ToList();

            lanveNiaBrowseGridKostst.OnCellEndEdited -= LanveNiaBrowseGridKostst_OnCellEndEdited;
            lanveNiaBrowseGridKostst.OnCellEndEdited += LanveNiaBrowseGridKostst_OnCellEndEdited;
        }

        /// <summary>
        /// Diese Methode wird ausgelöst, wenn eine Zelle im Kostst-Grid editiert wurde
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void LanveNiaBrowseGridKostst_OnCellEndEdited(object xSender, EventArgs xE)
        {
            // Edits in the cost centre grid are applied to every matching entry of the selected
            // order through ChangeDataKostst.
            if (xE is lanveNiaBrowseGrid.CellEndEditEventArgs editEventArgs == false)
                return;

            switch (editEventArgs.PropertyName)
            {
                // The row already holds the new cost centre, so the old value passed along picks
                // the entries to move.
                case "KOSTST.KOSTSTID":
                    if (editEventArgs.DataObject is ubBoVersandPlanerKoststItem item)
                    {
                        ChangeDataKostst("KOSTSTID", item.Kostst, item.Kostst.KoststID, editEventArgs.OldValue);
                    }
                    break;

                // Setting a priority also releases the entries at that cost centre. Passing false
                // as the old value makes the bool check pass, and entries already released are not
                // added twice.
                case "PRIORITAET":
                    if (editEventArgs.DataObject is ubBoVersandPlanerKoststItem item1)
                    {
                        ChangeDataKostst("PRIORITAET", item1.Prioritaet, item1.Kostst.KoststID, editEventArgs.OldValue);
                        ChangeDataKostst("FREIGABE", true, item1.Kostst.KoststID, false);
                    }
                    break;

                case "FREIGABE":
                    if (editEventArgs.DataObject is ubBoVersandPlanerKoststItem item2)
                    {
                        ChangeDataKostst("FREIGABE", item2.Freigabe, item2.Kostst.KoststID, editEventArgs.OldValue);
                    }
                    break;
            }
            // Reloads the operations and capacity grids and the quantity label so they show the
            // edit.
            LoadGridAuslastungsData();
        }

        /// <summary>
        /// Aendert die Versand-Arbeitsgaenge des ausgewaehlten Auftrags an einer Kostenstelle
        /// </summary>
        /// <param name="xPropertyName"></param>
        /// <param name="xNewValue"></param>
        /// <param name="xKoststId"></param>
        /// <param name="xOldValue"></param>
        private void ChangeDataKostst(string xPropertyName, object xNewValue, string xKoststId, object xOldValue = null)
        {
            // Unlike ChangeData, this also skips entries with Ablager of zero or less and entries
            // whose label is already printed.
            foreach (var auftrag in DataStoreManager.AufpoList.FindAll(xF => xF.Aufnr == _CurrentSelectedVersandPlanerAuftrag.Aufnr))
            {
                foreach (var bdeversandlogItem in auftrag.BdeVersandLogListe)
                {
                    if (bdeversandlogItem.Ablager <= 0 || bdeversandlogItem.EtikettGedruckt)
                        continue;
                    // For a cost centre change, xKoststId is already the new ID, so the entries
                    // are picked by the old cost centre instead.
                    if (xPropertyName == "KOSTSTID")
                    {
                        ubBoKostst xOldKostst = xOldValue as ubBoKostst;
                        if (xOldKostst != null)
                        {
                            if (bdeversandlogItem.KoststItem.KoststID != xOldKostst.KoststID)
                            {
                                continue;
                            }
                        }
                    }

                    // For every other property, only entries at the given cost centre are changed.
                    if (xPropertyName != "KOSTSTID" && bdeversandlogItem.KoststItem.KoststID != xKoststId)
                        continue;

                    // Finished entries are never changed.
                    if (bdeversandlogItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
                        continue;

                    var item = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.VersandarbeitsgangID == bdeversandlogItem.ID);
                    // Same rule as in ChangeData: with the checkbox on, priorities go only to
                    // entries whose operation exists and is released.
                    if ((xPropertyName == "PRIORITAET") && chkPrioNurFuerFreigegebene.GetCheckedValue())
                    {
                        if (item == null || !item.Freigegeben)
                        {
                            continue;
                        }
                    }
                    switch (xPropertyName)
                    {
                        case "FREIGABE":
                            // Same rules as in ChangeData. Equal old and new values end the
                            // method, and a non-bool old value changes nothing.
                            if (xOldValue is bool oldValue)
                            {
                                if (oldValue == (bool)xNewValue)
                                    return;
                                bdeversandlogItem.Freigabe = (bool)xNewValue;
                                if (item != null)
                                {
                                    item.Freigegeben = (bool)xNewValue;
                                }

                                if (bdeversandlogItem.Freigabe)
                                {
                                    if (_currentFreigegebeneBdePositions.Contains(bdeversandlogItem))
                                        continue;
                                    _currentFreigegebeneBdePositions.Add(bdeversandlogItem);
                                }
                                else
                                {
                                    _currentFreigegebeneBdePositions.Remove(bdeversandlogItem);
                                }
                                continue;
                            }
                            return;

                        // Moves both the entry and its operation to the new cost centre.
                        case "KOSTSTID":
                            bdeversandlogItem.KoststItem = (ubBoKostst)xNewValue;
                            if (item == null)
                                continue;
                            item.KoststItem = (ubBoKostst)xNewValue;
                            continue;

                        // Writes the priority to the entry and to its operation, if one exists.
                        case "PRIORITAET":
                            bdeversandlogItem.Prioritaet = (int)xNewValue;
                            if (item == null)
                                continue;
                            item.Prioritaet = (int)xNewValue;
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// Diese Methode wird ausgelöst, wenn man eine Zelle im Grid ausgewalt hat
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void lanveNiaBrowseGridKostst_SelectionChanged(object xSender, EventArgs xE)
        {
            // Every selection in the cost centre grid reloads the operations and capacity grids.
            LoadGridAuslastungsData();
        }

        /// <summary>
        /// Diese Methode laedt die Arbeitsgänge am Auftrag sowie zusätzlich die Daten der Kostenstellen für die Kapazität
        /// </summary>
        private void LoadGridAuslastungsData()
        {
            // Updated before the guards, so the label is refreshed even when no cost centre row is
            // selected.
            lblFreigegebeneMengen.Text = $"Freigegebene Mengen: {FreigegebeneMengen}";
            // Returns when the cost centre grid has no current cell. The try below falls back to
            // null if reading the bound row fails.
            if (lanveNiaBrowseGridKostst.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridKostst.RefDataGridView.Rows.Count <
                lanveNiaBrowseGridKostst.RefDataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            try
            {
                _CurrentSelectedVersandPlanerKoststItem = lanveNiaBrowseGridKostst.RefDataGridView.Rows[
                    lanveNiaBrowseGridKostst.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoVersandPlanerKoststItem;
            }
            catch (Exception)
            {
                _CurrentSelectedVersandPlanerKoststItem = null;
            }
            if (_CurrentSelectedVersandPlanerKoststItem == null)
                return;
            // Both an order and a cost centre row must be selected to build the lower grids.
            if (_CurrentSelectedVersandPlanerAuftrag == null)
            {
                return;
            }

            List<ubBoBdeVersandLog> items = new List<ubBoBdeVersandLog>();
            bool bereitstellungVerhindern = false;
            foreach (var auftrag in DataStoreManager.AufpoList.FindAll(xF => xF.Aufnr == _CurrentSelectedVersandPlanerAuftrag.Aufnr))
            {
                if (auftrag.BereitstellungVerhindern == true)
                {
                    bereitstellungVerhindern = true;
                }
                // Collects the entries from all positions of the order that sit at the selected
                // cost centre.
                items.AddRange(auftrag.BdeVersandLogListe.FindAll(xF => xF.KoststItem.KoststID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KoststID));
            }
            // The edit handler is detached while the list is replaced and attached again
            // afterwards, so it keeps exactly one subscription.
            lanveNiaBrowseGridArbeitsgaenge.OnCellEndEdited -= LanveNiaBrowseGridArbeitsgaenge_OnCellEndEdited;
            var itemsToShow = items.OrderBy(xF => xF.AufPosnr).ToList();
            // Work stock shows only entries with Ablager above zero and no printed label, the same
            // entries ChangeDataKostst does not skip.
            if (chkArbeitsvorrat.GetCheckedValue())
            {
                itemsToShow = items.FindAll(xF => (xF.Ablager > 0) && (!xF.EtikettGedruckt)).OrderBy(xF => xF.AufPosnr).ToList();
            }
            lanveNiaBrowseGridArbeitsgaenge.RefList = itemsToShow;
            lanveNiaBrowseGridArbeitsgaenge.OnCellEndEdited += LanveNiaBrowseGridArbeitsgaenge_OnCellEndEdited;
            // Provision being prevented blocks edits in the operations grid as well.
            lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.ReadOnly = bereitstellungVerhindern;
            // Must run before the row counts are set, because CellValueNeeded reads _ListeKapa.
            LoadAuslastungsData();

            lanveNiaBrowseGridKoststKapazitaet.Columns.Clear();
            // There are six columns. Column 0 holds the cost centre and column 1 the last
            // priority. Columns 2 to 5 show today up to today plus three days, because ColumnIndex
            // - 2 is the day offset. The rows follow the columns (Mono's grid takes no rows without columns).
            for (int i = 0; i < 6; i++)
            {
                // Columns are named "0" to "5" and start with empty headers; CellValueNeeded fills
                // the headers when cells are first requested.
                lanveNiaBrowseGridKoststKapazitaet.Columns.Add(i.ToString(), "");
                lanveNiaBrowseGridKoststKapazitaet.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // One row per cost centre in the group that is not the group representative.
            // CellValueNeeded maps a row index through the same filter with ElementAt, so both
            // places must use the same filter.
            lanveNiaBrowseGridKoststKapazitaet.RowCount = DataStoreManager.KostenstellenList
                .FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID && !xF.IstKostengruppenStellvertreter).Count;

            // Detaching and then attaching keeps exactly one handler, although this method runs on
            // every selection.
            lanveNiaBrowseGridKoststKapazitaet.CellValueNeeded -= LanveNiaBrowseGridKoststKapazitaet_CellValueNeeded;
            lanveNiaBrowseGridKoststKapazitaet.CellValueNeeded += LanveNiaBrowseGridKoststKapazitaet_CellValueNeeded;

            // The count grid gets the same six columns as the capacity grid.
            lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Columns.Clear();
            for (int i = 0; i < 6; i++)
            {
                lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Columns.Add(i.ToString(), "");
                lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // Same row count and filter as the capacity grid, so row i is the same cost centre in
            // both grids.
            lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.RowCount = DataStoreManager.KostenstellenList
                .FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID && !xF.IstKostengruppenStellvertreter).Count;

            // Detaching and then attaching keeps exactly one handler on the count grid.
            lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.CellValueNeeded -= LanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben_CellValueNeeded;
            lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.CellValueNeeded += LanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben_CellValueNeeded;
        }

        /// <summary>
        /// Diese Methode wird ausgelöst, wenn man einen Zelle am Grid der Arbeitsgäge bearbeitet hat
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void LanveNiaBrowseGridArbeitsgaenge_OnCellEndEdited(object xSender, EventArgs xE)
        {
            if (xE is lanveNiaBrowseGrid.CellEndEditEventArgs editEventArgs == false) return;
            if (editEventArgs.DataObject is ubBoBdeVersandLog bdeVersandItem == false) return;
            // An edit on a finished entry is cancelled and nothing is written.
            if (bdeVersandItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                (xSender as lanveNiaBrowseGrid).RefDataGridView.CancelEdit();
                return;
            }
            switch (editEventArgs.PropertyName)
            {
                // Both property paths stand for a cost centre change, applied only to the edited
                // entry through its ID.
                case "KOSTST.KOSTSTID":
                    ChangeData("KOSTSTID", bdeVersandItem.KoststItem, bdeVersandItem.ID, editEventArgs.OldValue);
                    break;

                case "KOSTSTITEM.KOSTSTID":
                    ChangeData("KOSTSTID", bdeVersandItem.KoststItem, bdeVersandItem.ID, editEventArgs.OldValue);
                    break;

                // Setting a priority on an unreleased entry also releases it. The false old value
                // lets the FREIGABE branch in ChangeData go ahead.
                case "PRIORITAET":
                    ChangeData("PRIORITAET", bdeVersandItem.Prioritaet, bdeVersandItem.ID, editEventArgs.OldValue);
                    if (!bdeVersandItem.Freigabe)
                    {
                        ChangeData("FREIGABE", true, bdeVersandItem.ID, false);
                    }
                    break;

                // Passes the edited entry's new release state with the old value, so ChangeData
                // updates its operation and the tracked list.
                case "FREIGABE":
                    ChangeData("FREIGABE", bdeVersandItem.Freigabe, bdeVersandItem.ID, editEventArgs.OldValue);
                    break;
            }
            // A release edit changes the tracked list, so the quantity label is written again.
            if (editEventArgs.PropertyName == "FREIGABE")
            {
                lblFreigegebeneMengen.Text = $"Freigegebene Mengen: {FreigegebeneMengen}";
            }

            // Repaints the order grid so it shows the changed entry values.
            lanveNiaBrowseGridAuftraege.RefDataGridView.Refresh();
        }
        #region Methods for GridKostenAuslastung
        //Data Erstellen
        private void LanveNiaBrowseGridKoststKapazitaet_CellValueNeeded(object xSender, DataGridViewCellValueEventArgs xE)
        {
            #region Column 0
            // Column 0 shows the KoststID of the cost centre at this row, taken from the group
            // list that is filtered again on every cell request.
            if (xE.ColumnIndex == 0)
            {
                lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].HeaderText = "Kostst";
                var itemsKost = DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID && !xF.IstKostengruppenStellvertreter);
                if (!itemsKost.Any())
                {
                    xE.Value = "";
                    return;
                }
                xE.Value = itemsKost.ElementAt(xE.RowIndex).KoststID;
                return;
            }
            #endregion
            // Looks up the capacity entries of the cost centre for this row. If none are found,
            // the cell stays empty.
            if (_ListeKapa.TryGetValue(DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID && !xF.IstKostengruppenStellvertreter).ElementAt(xE.RowIndex).KoststID, out var kostst))
            {
                if (!kostst.Any())
                {
                    return;
                }
                // The first capacity entry supplies LetztePrioritaet for column 1.
                var item = kostst.ElementAt(0);

                #region Column 1
                if (xE.ColumnIndex == 1)
                {
                    lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].HeaderText = "Letzt.Prio";
                    if (item != null)
                    {
                        xE.Value = item.LetztePrioritaet;
                    }
                    return;
                }
                #endregion

                // The day is today plus ColumnIndex minus 2, so column 2 is today and column 5 is
                // three days ahead. The header uses the current culture's short weekday name,
                // followed by day and month.
                var kapaItem = kostst.FirstOrDefault(xF => xF.Day.Date == DateTime.Now.AddDays(xE.ColumnIndex - 2).Date);
                lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].HeaderText = DateTime.Now.AddDays(xE.ColumnIndex - 2).ToString("ddd,dd.MM");
                lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].Tag = DateTime.Now.AddDays(xE.ColumnIndex - 2);
                #region Restkapa-Column
                if (kapaItem != null)
                {
                    // Shows used and total capacity rounded to two places, with at least two
                    // decimals. For example, 3.456 and 7 appear as "3.46 / 7.00".
                    xE.Value = $"{Math.Round(kapaItem.BelegteKapazitaet, 2):0.00##} / {Math.Round(kapaItem.GesamteKapazitaet, 2):0.00##}";
                }
                #endregion
            }
        }

        /// <summary>
        /// The count grid uses the same row mapping. Column 1 stays empty, and the day columns show
        /// the number of pieces from BelegeStueckzahl.
        /// </summary>
        private void LanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben_CellValueNeeded(object xSender, DataGridViewCellValueEventArgs xE)
        {
            #region Column 0
            if (xE.ColumnIndex == 0)
            {
                lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].HeaderText = "Kostst";
                var itemsKost = DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID && !xF.IstKostengruppenStellvertreter);
                if (!itemsKost.Any())
                {
                    xE.Value = "";
                    return;
                }
                // Row index i maps to the i-th cost centre of the filtered group list, matching
                // the row count set in LoadGridAuslastungsData.
                xE.Value = itemsKost.ElementAt(xE.RowIndex).KoststID;
                return;
            }
            #endregion
            if (_ListeKapa.TryGetValue(DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID && !xF.IstKostengruppenStellvertreter).ElementAt(xE.RowIndex).KoststID, out var kostst))
            {
                if (!kostst.Any())
                {
                    return;
                }
                var item = kostst.ElementAt(0);

                #region Column 1
                if (xE.ColumnIndex == 1)
                {
                    lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].HeaderText = "Letzt.Prio";
                    xE.Value = "";
                    return;
                }
                #endregion

                // Same day offset as in the capacity grid: column 2 is today and column 5 is three
                // days ahead.
                var kapaItem = kostst.FirstOrDefault(xF => xF.Day.Date == DateTime.Now.AddDays(xE.ColumnIndex - 2).Date);
                lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].HeaderText = DateTime.Now.AddDays(xE.ColumnIndex - 2).ToString("ddd,dd.MM");
                lanveNiaBrowseGridKoststKapazitaet.Columns[xE.ColumnIndex].Tag = DateTime.Now.AddDays(xE.ColumnIndex - 2);
                #region Restkapa-Column
                if (kapaItem != null)
                {
                    // Rounded to two places with no format string, so trailing zeros are not
                    // added.
                    xE.Value = $"{Math.Round(kapaItem.BelegeStueckzahl(), 2)}";
                }
                #endregion
            }
        }

        /// <summary>
        /// Diese Methode lädt die Auslastung der Kapazitäten
        /// </summary>
        private void LoadAuslastungsData()
        {
            // Builds a new dictionary on each call. Every cost centre of the selected group except
            // the representative gets one flattened list of day entries.
            KapazitaetsauslastungsManager manager = new KapazitaetsauslastungsManager();
            _ListeKapa = new Dictionary<string, List<ubBoVersandPlanerKoststAuslastungsItem>>();
            foreach (ubBoKostst koststItem in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == _CurrentSelectedVersandPlanerKoststItem.Kostst.KostgruItem.KostgruID))
            {
                //Wir brauchen die Daten pro Arbeitsplatz in der Anzahl
                if (!koststItem.IstKostengruppenStellvertreter)
                {
                    // Each Guid key holds its own day map. Item1 is the total, Item2 the remaining
                    // and Item3 the used capacity.
                    ConcurrentDictionary<Guid, Dictionary<DateTime, Tuple<double, double, double>>> auslastung = manager.LoadAuslastung(koststItem.KoststID);
                    List<ubBoVersandPlanerKoststAuslastungsItem> dictInfoList = new List<ubBoVersandPlanerKoststAuslastungsItem>();
                    foreach (Dictionary<DateTime, Tuple<double, double, double>> dictAuslastung in auslastung.Values)
                    {
                        foreach (KeyValuePair<DateTime, Tuple<double, double, double>> kvp in dictAuslastung)
                        {
                            ubBoVersandPlanerKoststAuslastungsItem item = new ubBoVersandPlanerKoststAuslastungsItem()
                            {
                                Kostst = koststItem,
                                Day = kvp.Key,
                                RestKapazitaet = kvp.Value.Item2,
                                GesamteKapazitaet = kvp.Value.Item1,
                                BelegteKapazitaet = kvp.Value.Item3
                            };
                            // Several Guids can give entries for the same day, but the cell
                            // handlers take only the first entry that matches a day.
                            dictInfoList.Add(item);
                        }
                    }
                    // Dictionary.Add throws if the group held the same KoststID twice.
                    _ListeKapa.Add(koststItem.KoststID, dictInfoList);
                }
            }
        }

        #endregion

        #region Methods for Menu and ToolStrip

        /// <summary>
        /// Shows the waiting form with a determinate progress bar, then starts the APS run on the
        /// shared worker.
        /// </summary>
        private void tsStartApsTool_Click(object xSender, EventArgs xE)
        {
            if (_PermanentApsWaitingForm == null || _PermanentApsWaitingForm.IsDisposed)
            {
                _PermanentApsWaitingForm = new Leitstand.PresentationLayer.Forms.lanveNiaWaiting();
            }
            _PermanentApsWaitingForm.Text = "Permanenter APS-Lauf";
            _PermanentApsWaitingForm.RefProgressBar.Style = ProgressBarStyle.Blocks;
            _PermanentApsWaitingForm.RefProgressBar.Maximum = 100;
            _PermanentApsWaitingForm.ReflblAktion.Text = "Lauf wird durchgeführt...";
            _PermanentApsWaitingForm.Owner = SchedMainManager.HandleForm; //Wichtig, da TopLevel sonst nicht gesichert ist.
            _PermanentApsWaitingForm.TopMost = false;
            _PermanentApsWaitingForm.Show();
            // Progress must be enabled, because otherwise ReportProgress on this worker throws.
            _PermanentApsBackgroundWorker.WorkerReportsProgress = true;
            _PermanentApsBackgroundWorker.DoWork -= PermanentApsBackgroundWorkerDoWork;
            _PermanentApsBackgroundWorker.DoWork += PermanentApsBackgroundWorkerDoWork;
            _PermanentApsBackgroundWorker.ProgressChanged -= PermanentApsBackgroundWorkerProgressChanged;
            _PermanentApsBackgroundWorker.ProgressChanged += PermanentApsBackgroundWorkerProgressChanged;
            _PermanentApsBackgroundWorker.RunWorkerCompleted -= PermanentApsBackgroundWorkerRunWorkerCompleted;
            _PermanentApsBackgroundWorker.RunWorkerCompleted += PermanentApsBackgroundWorkerRunWorkerCompleted;
            // RunWorkerAsync throws if the shared worker is still busy with an earlier run.
            _PermanentApsBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. The worker is passed to the manager so it can report
        /// progress.
        /// </summary>
        private void PermanentApsBackgroundWorkerDoWork(object xSender, DoWorkEventArgs xE)
        {
            AdvancedPlanningSystemManager manager = new AdvancedPlanningSystemManager();
            manager.StartApsPermanentTask(_PermanentApsBackgroundWorker, true);
        }

        /// <summary>
        /// Runs on the UI thread. A percentage from 0 to 100 matches the bar's Maximum of 100.
        /// </summary>
        private void PermanentApsBackgroundWorkerProgressChanged(object xSender, ProgressChangedEventArgs xE)
        {
            _PermanentApsWaitingForm.RefProgressBar.Value = xE.ProgressPercentage;
            _PermanentApsWaitingForm.ReflblDescFortschritt.Text = $"Fortschritt: {xE.ProgressPercentage} / 100%";
            _PermanentApsWaitingForm.RefProgressBar.Update();
        }

        /// <summary>
        /// Runs on the UI thread after the APS run. It refreshes the main view and the capacity
        /// grids, then either saves automatically or finishes at once.
        /// </summary>
        private void PermanentApsBackgroundWorkerRunWorkerCompleted(object xSender, RunWorkerCompletedEventArgs xE)
        {
            SchedMainManager.RefreshGui();
            LoadGridAuslastungsData();
            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv &&
                SettingsHelper.ExtSetting.PermanenterApsLaufSpeicherautomatikAktiv)
            {
                // When both autosave settings are on, SvMgr_SaveFinished raises the completion
                // event and closes the waiting form instead of this method.
                SaveManager saveManager = new SaveManager();
                _PermanentApsWaitingForm.ReflblAktion.Text = "Speicherautomatik wird durchgeführt...bitte warten";
                _PermanentApsWaitingForm.RefProgressBar.Update();
                saveManager.SaveFinished += SvMgr_SaveFinished;
                saveManager.SaveArbgaenge(true, true, false);
                // Dirty flags on all shipping log entries are cleared right after SaveArbgaenge
                // returns.
                foreach (ubBoAufpo auftrag in DataStoreManager.AufpoList)
                {
                    foreach (ubBoBdeVersandLog bdeVersandItem in auftrag.BdeVersandLogListe)
                    {
                        bdeVersandItem.isDirty = false;
                    }
                }
                lanveNiaBrowseGridAuftraege.RefDataGridView.Refresh();
                return;
            }

            PermanentApsTaskCompleted?.Invoke(xSender, xE);
            _PermanentApsWaitingForm.Close();
        }

        /// <summary>
        /// Ends the autosave that followed an APS run: the completion event is raised and the
        /// waiting form is closed.
        /// </summary>
        private void SvMgr_SaveFinished(object xSender, EventArgs xE)
        {
            PermanentApsTaskCompleted?.Invoke(xSender, xE);
            _PermanentApsWaitingForm.Close();
        }

        /// <summary>
        /// Runs after the save started by label printing. It calls QuersprungManager with the fixed
        /// argument string, then updates the local entry states.
        /// </summary>
        private void SvMgr_SaveFinishedEtikettendruck(object xSender, EventArgs xE)
        {
            QuersprungManager.DoQuersprung("AUFETI", "0, 99999999, 3, .T., 0 ,9999, 0, .T., 0, '', 0, 0, '', .T., .T.", true);

            // The released list is emptied, so FreigegebeneMengen goes back to 0.
            _currentFreigegebeneBdePositions.Clear();
            foreach(var auftrag in DataStoreManager.AufpoList)
            {
                // Only released entries whose label is not yet printed are considered.
                foreach (var item in auftrag.BdeVersandLogListe.FindAll(xF => xF.Freigabe == true && xF.EtikettGedruckt == false))
                {
                    if (item.Ablager > 0) //nur wenn eine Verpackung zugewiesen wurde, kann man auch drucken
                    {
                        item.EtikettGedruckt = true;
                    }
                }
            }

            // Reloads orders and capacity so the printed entries drop out of the work stock views.
            LoadAuftrage();
            LoadGridAuslastungsData();
        }

        /// <summary>
        /// Saves all operations with a new SaveManager. Its SaveFinished handler starts the label
        /// print step, so printing happens only after the save reports it is finished.
        /// </summary>
        private void tsEtikettendruck_Click(object sender, EventArgs e)
        {
            SaveManager saveManager = new SaveManager();

            if (_PermanentApsWaitingForm == null || _PermanentApsWaitingForm.IsDisposed)
            {
                _PermanentApsWaitingForm = new Leitstand.PresentationLayer.Forms.lanveNiaWaiting();
            }
            _PermanentApsWaitingForm.ReflblAktion.Text = "Speicherautomatik wird durchgeführt...bitte warten";
            _PermanentApsWaitingForm.RefProgressBar.Update();
            saveManager.SaveFinished += SvMgr_SaveFinishedEtikettendruck;
            saveManager.SaveArbgaenge(true, true, false);
            // Dirty flags are cleared right after SaveArbgaenge returns, as in the other save
            // paths.
            foreach (ubBoAufpo auftrag in DataStoreManager.AufpoList)
            {
                foreach (ubBoBdeVersandLog bdeVersandItem in auftrag.BdeVersandLogListe)
                {
                    bdeVersandItem.isDirty = false;
                }
            }
            lanveNiaBrowseGridAuftraege.RefDataGridView.Refresh();
        }

        /// <summary>
        /// A plain save with false as the first argument. No SaveFinished handler is attached, so
        /// nothing else happens after saving.
        /// </summary>
        private void tsSpeichern_Click(object sender, EventArgs e)
        {
            SaveManager saveManager = new SaveManager();
            saveManager.SaveArbgaenge(false, true, false);
            foreach(var auftrag in DataStoreManager.AufpoList)
            {
                foreach (var bdeVersandItem in auftrag.BdeVersandLogListe)
                {
                    bdeVersandItem.isDirty = false;
                }
            }
            lanveNiaBrowseGridAuftraege.RefDataGridView.Refresh();
        }

        /// <summary>
        /// Reloads the orders and the lower grids, then gives the cost centre grid an empty list.
        /// </summary>
        private void tsRefresh_Click(object sender, EventArgs e)
        {
            LoadAuftrage();
            LoadGridAuslastungsData();
            lanveNiaBrowseGridKostst.RefList = new List<ubBoVersandPlanerKoststItem>();
        }
        #endregion
        #endregion
        #region Override-Methods

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool xDisposing)
        {
            if (xDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(xDisposing);
        }
        #endregion
    }
}
