/*
 * Pushes scheduling changes made in the Gantt chart or in the machine tables back into the plan,
 * and refreshes the views and status checks that depend on it. Selected Gantt bars are grouped by
 * machine and chained one after another, and a reordered machine table is rescheduled in table
 * order. Both paths hand an ordered operation list to the multi-scheduling managers and then
 * redraw the chart. Open machine-list windows reload their data on a worker thread. Delivery-date
 * and ledger-account checks run once per production order that has operations shown in the
 * graphic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.DataGrid;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static partial class SchedGanttManager
    {
        #region Hilfsmethoden-Aufrufe aus Teilapplikationen und Teilprojekten

        /// <summary>
        /// Chains the selected operations so that they follow each other on their machine, once for
        /// each machine (KoststID). Only selected bars that are operations and still resolve to a
        /// business object by ID are used; if none remain, the method does nothing and the chart is
        /// not refreshed.
        /// </summary>
        public static void MultiselectedArbeitsgaengeAneinanderReihen()
        {
            List<ubBoArbeitsgang> myArbeitsgangList = new List<ubBoArbeitsgang>();

            foreach (GanttTimebarItem item in ManageScheduleGantt.SelectedTimebars.Select(xF => xF.TimebarItem))
            {
                if (item is ubDbiArbgang ubDbiArbgang)
                {
                    ubBoArbeitsgang tmpArbgang = Leitstand.BusinessLayer.Manager.GetTimeBarItemManager.GetTimeBarItem(ubDbiArbgang.ID);
                    if (tmpArbgang != null)
                    {
                        myArbeitsgangList.Add(tmpArbgang);
                    }
                }
            }

            if (myArbeitsgangList.Count == 0)
            {
                return;
            }
            ubBoUndoRedoItem tmpUndo = null;

            // Each machine group is scheduled on its own, with its own undo item, so undoing one
            // group does not roll back the others.
            foreach (var tmpKostst in myArbeitsgangList.GroupBy(xF => xF.KoststItem.KoststID))
            {
                // Sorting by current start puts the earliest bar first; that bar becomes the
                // anchor unless the delivery-date order below replaces the list order.
                List<ubBoArbeitsgang> myListForKostst = myArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == tmpKostst.Key).OrderBy(xF => xF.StartTermin).ToList();
                List<ubBoArbeitsgang> myArbgangFixiertKundentermin = new List<ubBoArbeitsgang>();

                ubBoArbeitsgang tmpFistArbgang = myListForKostst.ElementAt(0);

                // With this option on, the chain follows customer urgency rather than the current
                // position. Each operation gets a sort key: the earliest delivery date of its
                // non-frame orders, otherwise the order's requested date, otherwise
                // DateTime.MaxValue so it goes last. Example: A has a delivery on day 10, B has no
                // orders but a requested date of day 5, and C has neither, so the order becomes B,
                // A, C.
                if (SettingsHelper.ExtSetting.TerminierOptionenChronologieDerKundentermineBeruecksichtigen == true)
                {
                    Dictionary<ubBoArbeitsgang, DateTime> dict = new Dictionary<ubBoArbeitsgang, DateTime>();
                    foreach (ubBoArbeitsgang tmpArbgangItem in myListForKostst)
                    {
                        if (tmpArbgangItem.BetaufItem.BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Count > 0)
                        {
                            if (!String.IsNullOrEmpty(SettingsUtilityLayer.LicensedCustomername))
                            {
                                // For one particular licensed customer, an unfixed operation is
                                // pinned for the duration of this run when the non-frame order
                                // with the earliest delivery date is not a planned order. It is
                                // recorded so that the pin can be released again after scheduling.
                                if (SettingsUtilityLayer.LicensedCustomername.ToUpper().Contains("NORDWERK") && !tmpArbgangItem.Fixiert)
                                {
                                    if (!tmpArbgangItem.BetaufItem.BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).OrderBy(xF => xF.Auftrag.LieferDatum).ElementAt(0).Auftrag.IsPlannedOrder)
                                    {
                                        myArbgangFixiertKundentermin.Add(tmpArbgangItem);
                                        tmpArbgangItem.Fixiert = true;
                                    }
                                }
                            }

                            dict.Add(tmpArbgangItem, tmpArbgangItem.BetaufItem.BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Min(xF => xF.Auftrag.LieferDatum));
                        }
                        else if (tmpArbgangItem.BetaufItem.Wunschtermin != default(DateTime))
                        {
                            dict.Add(tmpArbgangItem, tmpArbgangItem.BetaufItem.Wunschtermin);
                        }
                        else
                        {
                            dict.Add(tmpArbgangItem, DateTime.MaxValue);
                        }
                    }

                    // OrderBy is stable, so operations with the same key keep their start-time
                    // order from the earlier sort.
                    myListForKostst = dict.OrderBy(xF => xF.Value).Select(xSortedArbgang => xSortedArbgang.Key).ToList();

                    // The first unfixed operation in urgency order is the one the undo item is
                    // built from.
                    ubBoArbeitsgang tmpLastUnfixedArbgang = myListForKostst.FirstOrDefault(xF => (xF.Fixiert == false));

                    // Everything in this group is fixed, so nothing can move: undo the temporary
                    // pins and move on to the next machine group.
                    if (tmpLastUnfixedArbgang == null)
                    {
                        foreach (ubBoArbeitsgang item in myArbgangFixiertKundentermin)
                        {
                            item.Fixiert = false;
                        }
                        continue;
                    }

                    tmpUndo = UndoRedoManager.UndoRedoItemErzeugen(tmpLastUnfixedArbgang);
                }
                else
                {
                    // Without the urgency option, the earliest-starting operation is both the
                    // anchor and the source of the undo item.
                    tmpFistArbgang = myListForKostst.ElementAt(0);
                    if (tmpFistArbgang == null)
                    {
                        continue;
                    }
                    tmpUndo = UndoRedoManager.UndoRedoItemErzeugen(tmpFistArbgang);
                }

                // The undo item and the disabled consistency check are set on the static manager
                // before the call, because DoMutliterminierung reads them from there. The
                // consistency check is not switched back on in this method.
                MultiTerminierungsManagerLeitstand.UndoItem = tmpUndo;

                MultiTerminierungsManagerLeitstand.KonsitenzCheckDeaktiviert = true;

                // tmpFistArbgang is still the earliest-starting operation from the start-time
                // sort, even when the list itself was reordered by urgency.
                MultiTerminierungsManagerLeitstand.DoMutliterminierung(tmpFistArbgang, null, myListForKostst);

                // Releases the temporary pins so that they only affect this group's scheduling
                // run.
                foreach (var item in myArbgangFixiertKundentermin)
                {
                    item.Fixiert = false;
                }
            }
            ManageScheduleGantt.Refresh();
        }

        /// <summary>
        /// Reloads every open machine-list browse window. Because the method is async void, callers
        /// cannot await it, and exceptions thrown after the first await are not returned to the
        /// caller.
        /// </summary>
        public static async void RefreshMaschinenlistenAsync()
        {
            SchedMainManager.CheckTableLockings();

            foreach (Form item in RefMainForm.OwnedForms)
            {
                if (item is lanveNiaBrowse refLeitstandBrowse)
                {
                    // Only browse windows showing this report are machine lists; other browse
                    // forms are skipped.
                    if (refLeitstandBrowse.Reportname == "lanveNiaMaschinenListe")
                    {
                        bool cancel = false;
                        if (item.Disposing == false)
                        {
                            if (item.IsDisposed == false)
                            {
                                if (refLeitstandBrowse.RefBrowseGrid.IsDisposed == false)
                                {
                                    if (refLeitstandBrowse.RefBrowseGrid != null)
                                    {
                                        if (refLeitstandBrowse.RefBrowseGrid.RefDataGridView.CurrentCell != null)
                                        {
                                            // A cell being edited would lose its value if the list
                                            // were replaced, so that window is left alone.
                                            if (refLeitstandBrowse.RefBrowseGrid.RefDataGridView.CurrentCell.IsInEditMode == true)
                                            {
                                                cancel = true;
                                            }
                                        }

                                        if (cancel == false)
                                        {
                                            // ListActiveRefreshMaschinenListe marks windows whose
                                            // reload is still running. A second call made during
                                            // the await skips them instead of starting a parallel
                                            // load.
                                            if (ListActiveRefreshMaschinenListe.IndexOf(refLeitstandBrowse) <= -1)
                                            {
                                                ListActiveRefreshMaschinenListe.Add(refLeitstandBrowse);
                                                // The load runs on the thread pool so the UI stays
                                                // responsive. When called from the UI thread, the
                                                // code after the await runs on the UI thread again,
                                                // which the control access below depends on.
                                                List<ubBoArbeitsgang> tmpNewList = await Task.Run(() => LoadMaschinenListeAsync(refLeitstandBrowse));

                                                ListActiveRefreshMaschinenListe.Remove(refLeitstandBrowse);
                                                // The window may have closed, or the user may have
                                                // reordered the grid, while loading. Each of these
                                                // returns ends the whole method, so any later
                                                // machine lists in the loop are not refreshed in
                                                // this call.
                                                if (refLeitstandBrowse.IsDisposed == true)
                                                {
                                                    return;
                                                }
                                                if (refLeitstandBrowse.RefBrowseGrid.IsDisposed == true)
                                                {
                                                    return;
                                                }
                                                if (refLeitstandBrowse.RefBrowseGrid.HasReordered == true)
                                                {
                                                    return;
                                                }
                                                // The reloaded list is shown sorted by start time.
                                                refLeitstandBrowse.RefBrowseGrid.RefList = tmpNewList.OrderBy(xF => xF.StartTermin).ToList();
                                            }
                                        }
                                    }
                                }
                            }


                        }
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Same as the two-argument overload, without progress output.
        /// </summary>
        public static void RefreshStati(bool xWithCheckCompleteSachkonto)
        {
            RefreshStati(xWithCheckCompleteSachkonto, null);
        }
        /// <summary>
        /// Runs the machine status check first. It then checks delivery-date conflicts, and
        /// optionally ledger accounts, once for each distinct production order that has at least
        /// one operation added to the graphic.
        /// </summary>
        public static void RefreshStati(bool xWithCheckCompleteSachkonto, lanveNiaWaiting xWaitingForm)
        {
            CheckCompleteMaschinenStatus();
            List<long> tmpBetaufList = new List<long>();

            // Locking ArbeitsgangList keeps the set of order numbers consistent while other
            // threads may change the list. The checks themselves run outside the lock.
            lock (DataStoreManager.ArbeitsgangList)
            {
                foreach (ubBoArbeitsgang item in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.DbiRefArbgangAddedToGraphic == true))
                {
                    if (tmpBetaufList.Contains(item.BetaufItem.Betaufnr) == false)
                    {
                        tmpBetaufList.Add(item.BetaufItem.Betaufnr);
                    }
                }
            }

            int lngCounter = 0;

            foreach (long betaufnr in tmpBetaufList)
            {
                lngCounter++;

                if (xWaitingForm != null)
                {
                    if (xWaitingForm.Disposing == false)
                    {
                        if (xWaitingForm.Visible == true)
                        {
                            // The percentage uses integer math. Example: after the 3rd of 8
                            // orders, 3 * 100 / 8 gives 37. The divisor cannot be zero because the
                            // loop only runs when the list has entries.
                            xWaitingForm.ReflblAktion.Text = string.Format("{0} {1} %", TextRessource.UeberpruefeLiefertermineUndSachkontenBitteWarten, (lngCounter * 100) / tmpBetaufList.Count);
                            xWaitingForm.ReflblAktion.Refresh();
                        }
                    }
                }

                ubBoBetauf tmpBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == betaufnr);
                if (tmpBetauf != null)
                {
                    // The conflict check is given the order's first operation that is shown in the
                    // graphic and not finished. If every such operation is finished,
                    // FirstOrDefault passes null.
                    CheckLieferterminKonfliktManager.CheckLieferterminKonflikt(tmpBetauf.ArbgangListe.FirstOrDefault(xF => xF.DbiRefArbgangAddedToGraphic == true && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet));

                    if (xWithCheckCompleteSachkonto == true)
                    {
                        // A new check manager is created for each production order.
                        CheckSachkontoManager tmpCheckSachkontoManager = new CheckSachkontoManager();
                        tmpCheckSachkontoManager.CheckSachkontoForBetriebsauftrag(tmpBetauf);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the operation order the user set in a machine or machine-group table into the
        /// graphic by rescheduling those operations in table order. The table lock on xRefMaschine
        /// is released on the declined, no-open-operation and success paths.
        /// </summary>
        public static void ReOrderArbeitsgaenge(System.Collections.IList xRefListe, System.Collections.IList xRettRefListe, object xRefMaschine)
        {
            // Profiles listed as barred from machine-list planning leave without any prompt or
            // lock change.
            if (SettingsHelper.BerechtigungenSetting.MaschinenListenPlanungVerhindern.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                return;
            }

            if (MessageBox.Show(TextRessource.DieReihenfolgeDerArbeitsgaengeWurdeTabellarischVeraendertSollDieReihenfolgeInDieGrafikUebernommenWerden, TextRessource.Reihenfolge, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                TableLockingManager.UnsetTableLocking(xRefMaschine);
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            List<ubBoArbeitsgang> myArbeitsgangList = new List<ubBoArbeitsgang>();

            // Only the exact types ubDbiKostst and ubDbiKostgru pass, because GetType is compared
            // directly; any other machine reference returns here.
            if (xRefMaschine.GetType() != typeof(ubDbiKostst) && xRefMaschine.GetType() != typeof(ubDbiKostgru))
            {
                return;
            }

            // xRefListe must be a BindingList<ubBoArbeitsgang>, otherwise the cast throws. The
            // filter keeps the table order, which is the order that gets scheduled.
            if (xRefMaschine is ubDbiKostst)
            {
                myArbeitsgangList = ((BindingList<ubBoArbeitsgang>)xRefListe).Where(xF => (
                                                            (xF.KoststItem.KoststID == ((ubDbiKostst)xRefMaschine).ItemKostst.KoststID)
            )).ToList();
            }
            else if (xRefMaschine is ubDbiKostgru)
            {
                myArbeitsgangList = ((BindingList<ubBoArbeitsgang>)xRefListe).Where(xF => (
                                                            (xF.KoststItem.KostgruItem.ID == ((ubDbiKostgru)xRefMaschine).ID)
            )).ToList();
            }

            // The first unfinished operation in table order anchors the run. If all are finished,
            // there is nothing to move, so the lock and cursor are reset.
            ubBoArbeitsgang tmpArbgang = myArbeitsgangList.FirstOrDefault(xF => (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet));
            if (tmpArbgang == null)
            {
                TableLockingManager.UnsetTableLocking(xRefMaschine);
                Cursor.Current = Cursors.Default;
                return;
            }

            ArbgangTerminierungsManagerLeitstand tmpTerminierungsManagerLeitstand = new ArbgangTerminierungsManagerLeitstand(tmpArbgang, null, false);

            // The whole filtered list is handed over, finished operations included, in the order
            // the user arranged in the table.
            tmpTerminierungsManagerLeitstand.Multiterminierung(myArbeitsgangList);
            ManageScheduleGantt.Refresh();

            TableLockingManager.UnsetTableLocking(xRefMaschine);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion
    }
}
