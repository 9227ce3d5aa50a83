/*
 * Context menu, grid and dialog handlers that change operations on the scheduling Gantt chart.
 * They read shared static state set elsewhere in the class (ClickedArbgang, ClickedKostst,
 * ClickedKostgru, the saved mark colours) and apply the change to the business objects. When
 * settings ask for it, they also write the change through VfpDataHandler. Most handlers then
 * refresh the Gantt chart, the load view and the pool planner so every view shows the new state.
 * Flag changes from the menu first push an undo entry onto UndoList. The Freigegeben handler
 * groups the entries for every operation it touches under that one entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Gantt;
using BRIRITOR.DataGrid;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static partial class SchedGanttManager
    {
        /// <summary>
        /// Clears every selection-dependent decoration once no timebar is selected any more. The
        /// saved colour lists hold the colours bars had before they were marked. Each entry is
        /// matched back to its operation by Betaufnr and Arbposnr and its colour is written back.
        /// The lists are cleared afterwards so a later reset cannot apply stale colours.
        /// </summary>
        static public void ResetAfterDeselectAg()
        {
            // A remaining selection still needs its links and markings, so nothing is reset.
            if (ManageScheduleGantt.SelectedTimebars.Count != 0)
                return;
            SchedMainManager.TsSelectedAg.Text = "AG: -";
            SchedMainManager.TsSelectedAg.Tag = null;
            SchedMainManager.TsSelectedAg.Enabled = false;
            ManageScheduleGantt.Links.Clear();
            
            if (ZugMarkierungenBorderColor.Count > 0)
            {
                foreach (var zugMarkierung in ZugMarkierungenBorderColor)
                {
                    // Entries whose operation is no longer in ArbeitsgangList are skipped, but the
                    // list is still cleared below.
                    var arbeitsgangToReset =
                        DataStoreManager.ArbeitsgangList.FirstOrDefault(
                            xF => xF.BetaufItem.Betaufnr == zugMarkierung.Betaufnr && xF.Arbposnr == zugMarkierung.Arbposnr);
                    if (arbeitsgangToReset != null)
                        GetDbiObject(arbeitsgangToReset.dbiRefArbgang).BorderColor = zugMarkierung.Color;
                }
                ZugMarkierungenBorderColor.Clear();
            }
            
            if (ZugMarkierungenForeColor.Count > 0)
            {
                foreach (var zugMarkierung in ZugMarkierungenForeColor)
                {
                    var arbeitsgangToReset =
                        DataStoreManager.ArbeitsgangList.FirstOrDefault(
                            xF => xF.BetaufItem.Betaufnr == zugMarkierung.Betaufnr && xF.Arbposnr == zugMarkierung.Arbposnr);
                    if (arbeitsgangToReset != null)
                        GetDbiObject(arbeitsgangToReset.dbiRefArbgang).ForegroundColor = zugMarkierung.Color;
                }
                ZugMarkierungenForeColor.Clear();
            }               
            // The date areas, the load and throughput views and the alternative resource display
            // all belong to the deselected operation, so they are hidden or cleared here.
            GanttPoolCurrentSelectedArbeitsgaenge.Clear();
            LieferUndWunschterminCustomAreaManager.HideCustomAreaLiefertermin();
            LieferUndWunschterminCustomAreaManager.HideCustomAreaWunschtermin();
            LieferUndWunschterminCustomAreaManager.HideCustomAreaKdWunschtermin();
            BestellterminCustomAreaManager.HideCustomArea();
            ManageScheduleGantt.Refresh();
            schedGebirgeManager.ManageScheduleGebirge.Refresh();
            SchedDurchlaufManager.ManageScheduleDurchlauf.Clear();
            SchedDurchlaufManager.ManageScheduleDurchlauf.SetHeaderText(ubLocalizationManager.FindSchedLangText("schedInlineDurchlauf", "schedGanttManager"));
            AlternativeProduktionsRessourcenCustomAreaManager.RemoveAlternativeProduktionsRessourcenAnzeige(ManageScheduleGantt);
            // The pool items are only rebuilt when an operation had been clicked, and
            // ClickedArbgang is cleared afterwards so the menu handlers below do nothing until a
            // new click.
            if (ClickedArbgang != null)
            {
                SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems(null);
                ClickedArbgang = null;
            }       
            // The document viewer may already be closed, so it is only touched while it still
            // exists.
            if (SchedMainManager.DocViewer != null && !SchedMainManager.DocViewer.IsDisposed)
                SchedMainManager.DocViewer.RemoveDoc();
        }

        /// <summary>
        /// Keeps the Gantt chart's horizontal position in step with the scroll value passed in from
        /// the overall view.
        /// </summary>
        static public void SchedScrollValueFromGesamtansicht(int xScrollValue)
        {
            ManageScheduleGantt.HorizontalScrollValue = xScrollValue;
        }

        /// <summary>
        /// Stores the splitter position while it is dragged, so the layout setting always holds the
        /// last value.
        /// </summary>
        public static void SplitterMoving(object xSender, System.Windows.Forms.SplitterCancelEventArgs xE)
        {
            SettingsHelper.IntSetting.HauptSplitterDistance = xE.SplitY;
        }

        /// <summary>
        /// Reschedules a machine after its order planning list has been reordered and closed.
        /// Orders are walked in the list's new order, and within each order by Arbposnr. Each one's
        /// unfinished operations on this cost center are collected. The last actual (Ist) operation
        /// met is remembered, and all other operations are rescheduled back to back from the first
        /// one in the list.
        /// </summary>
        private static void BetriebsauftragsplanungsListeClosed(object xSender, EventArgs xE)
        {
            var plForm = (xSender as lanveNiaBrowse);
            var xKostenstelle = plForm?.RefMaschine as ubBoKostst;
            if (xKostenstelle == null)
                return;
            // Without a reorder the existing schedule is kept and nothing is recalculated.
            if (plForm.RefBrowseGrid.HasReordered)
            {
                var betriebsauftraegeOrAG =
                    (plForm.RefBrowseGrid.RefList as IList<ubBoBetaufFreigabe>);
                if (betriebsauftraegeOrAG == null)
                    return;

                List<ubBoArbeitsgang> agList = new List<ubBoArbeitsgang>();

                ubBoArbeitsgang aggIST = null;
                foreach (var item in betriebsauftraegeOrAG)
                {
                    foreach (var arbeitsgang in
                        item.BetaufItem.ArbgangListe.OrderBy(xF => xF.Arbposnr)
                        .ToList().FindAll(
                            xF => xF.KoststItem.KoststID == xKostenstelle.KoststID &&
                                  xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                    {
                        // Actual operations are not rescheduled. Only the last one found is kept,
                        // as the anchor for the start time.
                        if (arbeitsgang.istIstArbgang())
                        {
                            aggIST = arbeitsgang;
                        }
                        else
                        {
                            agList.Add(arbeitsgang);
                        }
                    }
                }

                if (agList.Any() == false)
                    return;

                // Example: it is 10:00 now and the remembered actual operation ends at 12:00, so
                // the first operation starts at 12:00. If that operation had ended at 09:00, the
                // start would stay at 10:00.
                ubBoArbeitsgang startArbeitgang = (agList.ElementAt(0));
                startArbeitgang.StartTermin = DateTime.Now;
                if (aggIST != null && aggIST.EndeTermin > DateTime.Now)
                {
                    startArbeitgang.StartTermin = aggIST.EndeTermin;
                }
                ArbgangTerminierungsManagerLeitstand arbeitsgangTerminierer =
                    new ArbgangTerminierungsManagerLeitstand(startArbeitgang);
                arbeitsgangTerminierer.Multiterminierung(agList);
                foreach (var arbeitsgang in agList)
                    arbeitsgang.ArbeitsgangVerschoben = new DateTime();
                ManageScheduleGantt.Refresh();
            }
        }

        static public void TsMenuItemIstAnpassungClick(object xSender, EventArgs xE)
        {
            Istanpassung(ClickedKostgru, ClickedKostst);
        }

        static public void TsMenuItemKonsistenzautomatikClick(object xSender, EventArgs xE)
        {
            Konsistenzautomatik(ClickedKostgru, ClickedKostst);
        }

        /// <summary>
        /// Toggles the fixed flag of the clicked operation from the menu item's check state. If the
        /// item already matches the flag, the event is ignored, so setting it in code causes no
        /// second change.
        /// </summary>
        static public void TsMenuItemFixiertCheckStateChanged(object xSender, EventArgs xE)
        {
            var tsmItem = xSender as ToolStripMenuItem;
            if (tsmItem == null)
                return;
            if (ClickedArbgang == null || ClickedArbgang.Fixiert == tsmItem.Checked)
                return;

            var undoEintrag = UndoRedoManager.UndoRedoItemErzeugen(ClickedArbgang);
            UndoList.Add(undoEintrag);

            // A password is only asked for when one is configured. With horizon 0 every operation
            // needs it. Otherwise only operations starting on or before today plus the horizon in
            // days need it. Example: with horizon 3, a start two days ahead prompts and one five
            // days ahead does not. Cancelling or failing the dialog leaves the flag unchanged.
            if (!string.IsNullOrEmpty(SettingsHelper.ExtSetting.FixiertPasswort))
            {
                if ((SettingsHelper.ExtSetting.FixiertPasswortZeithorizont == 0) ||
                    (ClickedArbgang.StartTermin <= DateTime.Now.Date.AddDays(SettingsHelper.ExtSetting.FixiertPasswortZeithorizont)))
                {
                    var changedFix = new lanveNiaPasswort(SettingsHelper.ExtSetting.FixiertPasswort);
                    if (changedFix.ShowDialog(SchedMainManager.HandleForm) != DialogResult.OK)
                        return;
                }
            }
            ClickedArbgang.Fixiert = tsmItem.Checked;
            ManageScheduleGantt.Refresh();
            SchedMainManager.RefreshPoolplaner();
        }

        /// <summary>
        /// Toggles the released flag. With none of the three context menu settings on, only the
        /// clicked operation changes. Otherwise each enabled mode runs in turn over the clicked
        /// operation's ArbeitsgangListe. Each change adds its own undo item to the group of the
        /// first undo entry, so one undo restores all of them.
        /// </summary>
        static public void TsMenuItemFreigegebenCheckStateChanged(object xSender, EventArgs xE)
        {
            var tsmItem = xSender as ToolStripMenuItem;
            if (tsmItem == null)
                return;
            if ((ClickedArbgang == null) || (ClickedArbgang.Freigegeben == tsmItem.Checked))
                return;

            var undoEintrag = UndoRedoManager.UndoRedoItemErzeugen(ClickedArbgang);
            UndoList.Add(undoEintrag);

            if (!SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaenge &&
                !SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschine &&
                !SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschineBisZuMaschinenwechsel)
            {
                ClickedArbgang.Freigegeben = tsmItem.Checked;
            }
            else
            {
                // Releases or withdraws every operation in the list, regardless of machine.
                if (SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaenge)
                {
                    foreach (ubBoArbeitsgang arbgang in ClickedArbgang.ArbeitsgangListe)
                    {
                        ubBoUndoRedoItem undoItem = UndoRedoManager.UndoRedoItemErzeugen(arbgang);
                        undoEintrag.GruppenItems.Add(undoItem);
                        arbgang.Freigegeben = tsmItem.Checked;
                    }
                }

                // Only operations on the same cost center as the clicked one are changed.
                if (SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschine)
                {
                    foreach (ubBoArbeitsgang arbgang in ClickedArbgang.ArbeitsgangListe)
                    {
                        if (arbgang.KoststItem.KoststID == ClickedArbgang.KoststItem.KoststID)
                        {
                            ubBoUndoRedoItem undoItem = UndoRedoManager.UndoRedoItemErzeugen(arbgang);
                            undoEintrag.GruppenItems.Add(undoItem);
                            arbgang.Freigegeben = tsmItem.Checked;
                        }
                    }
                }

                // Walks the list in its order and changes operations on the same cost center. The
                // walk stops at the first operation on another cost center with a higher Arbposnr
                // than the clicked one. Example: with 10 on M1, 20 on M2, 30 on M1 (clicked), 40
                // on M1, 50 on M2 and 60 on M1, it changes 10, 30 and 40. Operation 20 does not
                // stop the walk because its Arbposnr is lower than 30, while 50 does.
                if (SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschineBisZuMaschinenwechsel)
                {
                    foreach (ubBoArbeitsgang arbgang in ClickedArbgang.ArbeitsgangListe)
                    {
                        if (arbgang.KoststItem.KoststID != ClickedArbgang.KoststItem.KoststID)
                        {
                            if (arbgang.Arbposnr > ClickedArbgang.Arbposnr)
                                break;
                        }
                        else
                        {
                            ubBoUndoRedoItem undoItem = UndoRedoManager.UndoRedoItemErzeugen(arbgang);
                            undoEintrag.GruppenItems.Add(undoItem);
                            arbgang.Freigegeben = tsmItem.Checked;                      
                        }
                    }
                }
            }                

            ManageScheduleGantt.Refresh();
            // The throughput bars are reloaded for the clicked operation so they show the new
            // release state.
            SchedDurchlaufManager.LoadBalken(ClickedArbgang);
            SchedMainManager.RefreshPoolplaner();
        }

        /// <summary>
        /// Same pattern as the fixed and released toggles, without password or grouping: undo
        /// entry, set the flag, then refresh the views.
        /// </summary>
        static public void TsMenuItemGestopptCheckStateChanged(object xSender, EventArgs xE)
        {
            var tsmItem = xSender as ToolStripMenuItem;
            if (tsmItem == null)
                return;
            if ((ClickedArbgang == null) || (ClickedArbgang.Gestoppt == tsmItem.Checked))
                return;

            var undoEintrag = UndoRedoManager.UndoRedoItemErzeugen(ClickedArbgang);
            UndoList.Add(undoEintrag);

            ClickedArbgang.Gestoppt = tsmItem.Checked;
            ManageScheduleGantt.Refresh();
            SchedDurchlaufManager.LoadBalken(ClickedArbgang);
            SchedMainManager.RefreshPoolplaner();
        }


        /// <summary>
        /// Lets the user edit the FontSetting stored in the menu item's Tag through a font dialog.
        /// The setting is only changed when the dialog is confirmed with OK.
        /// </summary>
        static public void TsMenuItemListHeaderFontChangedClick(object xSender, EventArgs xE)
        {
            var xFontSetting = (xSender as ToolStripMenuItem)?.Tag as FontSetting;
            if (xFontSetting == null)
                return;
            // Bold overrides italic here, and the last check combines both, so all four flag
            // combinations map to the right FontStyle.
            FontStyle xStyle = FontStyle.Regular;
            if (xFontSetting.FontItalic)
                xStyle = FontStyle.Italic;
            if (xFontSetting.FontBold)
                xStyle = FontStyle.Bold;
            if (xFontSetting.FontItalic && xFontSetting.FontBold)
                xStyle = FontStyle.Bold | FontStyle.Italic;

            FontDialog xDialog = new FontDialog
            {
                ShowColor = false,
                ShowEffects = false,
                Font = new Font(xFontSetting.FontName, xFontSetting.FontSize, xStyle)
            };

            if (xDialog.ShowDialog() != DialogResult.OK)
                return;

            xFontSetting.FontName = xDialog.Font.Name;
            xFontSetting.FontSize = xDialog.Font.Size;
            xFontSetting.FontItalic = xDialog.Font.Italic;
            xFontSetting.FontBold = xDialog.Font.Bold;
        }

        /// <summary>
        /// Applies a cell edit in the machine list grid. Each edited property has its own branch,
        /// matched by name without regard to case. Some branches validate the new value and show an
        /// error in the cell. Others persist the value through VfpDataHandler when the VFP
        /// connection, and in most branches automatic saving, is active.
        /// </summary>
        private static void HandleMaschinenlisteCellEndEdit(object xSender, EventArgs xE)
        {
            var xCellEndEditEventArgs = xE as lanveNiaBrowseGrid.CellEndEditEventArgs;
            if (xCellEndEditEventArgs == null)
                return;
            var xArbgang = xCellEndEditEventArgs.DataObject as ubBoArbeitsgang;
            if (xArbgang == null)
                return;

            if (xCellEndEditEventArgs.PropertyName.ToUpper() == "BETAUFITEM.WUNSCHTERMIN")
            {
                // A changed desired date is stored on the order, so the order is marked dirty
                // rather than the operation.
                xArbgang.BetaufItem.isDirty = true;
            }

            var xSenderBrowser = xSender as lanveNiaBrowseGrid;
            if (xSenderBrowser != null)
            {
                // Any earlier error on this cell is cleared first, so only the result of this edit
                // is shown.
                xSenderBrowser.RefDataGridView.Rows[xCellEndEditEventArgs.RowIndex].Cells[xCellEndEditEventArgs.ColumnIndex].ErrorText = "";
            }

            int newValue;

            #region Hier muss die Logik für fertr Folgen rein
            // A priority must stay between the priorities of the direct predecessor and successor
            // on the same cost center. Actual and finished neighbours do not count. Example: a
            // predecessor at 5 and a successor at 9 reject 4 and 10 and accept 7. A rejection
            // shows the error text and ends the method, but only when the sender is a grid.
            // Otherwise execution continues.
            if (!string.IsNullOrEmpty(xCellEndEditEventArgs.PropertyName) &&
                (xCellEndEditEventArgs.PropertyName.ToLower() == "prioritaet") &&
                (int.TryParse(xCellEndEditEventArgs.NewValue.ToString(), out newValue)))
            {
                if ((xArbgang.VorAfoItem != null) &&
                    (xArbgang.VorAfoItem.istIstArbgang() == false) &&
                    (xArbgang.VorAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet) &&
                    (xArbgang.VorAfoItem.KoststItem.KoststID == xArbgang.KoststItem.KoststID) &&
                    (newValue < xArbgang.VorAfoItem.Prioritaet))
                {
                    if (xSenderBrowser != null)
                    {
                        xSenderBrowser.RefDataGridView.Rows[xCellEndEditEventArgs.RowIndex].Cells[xCellEndEditEventArgs.ColumnIndex].ErrorText =
                            "Die Priorität darf nicht kleiner sein als die des eigenen Vorgängers auf der selben Maschine";
                        return;
                    }
                }
                if ((xArbgang.NachAfoItem != null) &&
                    (xArbgang.NachAfoItem.istIstArbgang() == false) &&
                    (xArbgang.NachAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet) &&
                    (xArbgang.NachAfoItem.KoststItem.KoststID == xArbgang.KoststItem.KoststID) &&
                    (newValue > xArbgang.NachAfoItem.Prioritaet))
                {
                    if (xSenderBrowser != null)
                    {
                        xSenderBrowser.RefDataGridView.Rows[xCellEndEditEventArgs.RowIndex].Cells[xCellEndEditEventArgs.ColumnIndex].ErrorText =
                            "Die Priorität darf nicht größer sein als die des eigenen Nachfolgers auf der selben Maschine";
                        return;
                    }
                }

                // The new priority is written to the fertrfolge field. An operation that was
                // ApsVerschoben before is set back to that status after the write.
                if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    VfpDataHandler.UpdateArbgang(xArbgang, "fertrfolge", newValue);

                    if (xArbgang.OldArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben)
                        xArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                }
            }
            #endregion

            #region Hier muss die Logik für fixiert rein
            if (!string.IsNullOrEmpty(xCellEndEditEventArgs.PropertyName) &&
                (xCellEndEditEventArgs.PropertyName.ToLower() == "fixiert"))
            {
                // The grid has already changed the flag, so here it is set back when a password is
                // required and not confirmed with OK. The password rules and horizon are the same
                // as in the menu handler.
                if(!string.IsNullOrEmpty(SettingsHelper.ExtSetting.FixiertPasswort))
                {
                    if (SettingsHelper.ExtSetting.FixiertPasswortZeithorizont == 0 || xArbgang.StartTermin <= DateTime.Now.Date.AddDays(SettingsHelper.ExtSetting.FixiertPasswortZeithorizont))
                    {
                        var changedFix = new lanveNiaPasswort(SettingsHelper.ExtSetting.FixiertPasswort);
                        changedFix.TopMost = true;
                        if (changedFix.ShowDialog(SchedMainManager.HandleForm) == DialogResult.OK)
                            return;
                        xArbgang.Fixiert = !xArbgang.Fixiert;
                    }
                }
            }
            #endregion

            #region Hier muss die Logik für freigegeben rein
            if (!string.IsNullOrEmpty(xCellEndEditEventArgs.PropertyName) &&
                (xCellEndEditEventArgs.PropertyName.ToLower() == "freigegeben"))
            {
                // The value is written as a Visual FoxPro logical literal. Nothing is saved if the
                // new value does not parse as a boolean.
                if ((bool.TryParse(xCellEndEditEventArgs.NewValue.ToString(), out var wert)) && (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SettingsHelper.MainSetting.MajestyVFPAktiv))
                {
                    VfpDataHandler.UpdateArbgang(xArbgang, "freigabe", wert ? ".T." : ".F.");
                    if (xArbgang.OldArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben)
                        xArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                }
            }
            #endregion

            #region Hier muss die Logik für Bemmen rein    
            if (!string.IsNullOrEmpty(xCellEndEditEventArgs.PropertyName) &&
                (xCellEndEditEventArgs.PropertyName.ToLower() == "bemmem"))
            {
                if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    VfpDataHandler.UpdateArbgangBemerkung(xArbgang, xArbgang.Bemmem);
                    if (xArbgang.OldArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben)
                        xArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                }
            }
            #endregion

            #region Hier muss die Logik für Prodtext rein    
            // The production text belongs to the order, so the whole order item is written. Unlike
            // the other branches, this one does not depend on automatic saving.
            if (!string.IsNullOrEmpty(xCellEndEditEventArgs.PropertyName) &&
                (xCellEndEditEventArgs.PropertyName.ToLower() == "betaufitem.prodtext"))
            {
                if (SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    VfpDataHandler.UpdateBetaufProduktionstext(xArbgang.BetaufItem);
                }
            }
            #endregion

            #region Hier muss die Logik für Maschinenpriorität, die alle Arbeitsgänge an der Maschine beachtet rein
            // With this setting, the new priority is also applied to every operation in the edited
            // operation's list that is machine planned and not finished. Each of them is saved
            // with the same status handling as above.
            if (SettingsHelper.ExtSetting.ArbeitsgangPrioritaetInAlleArbeitsgaenge)
            {
                if (!string.IsNullOrEmpty(xCellEndEditEventArgs.PropertyName) && xCellEndEditEventArgs.PropertyName.ToLower() == "prioritaet")
                {
                    foreach (ubBoArbeitsgang item in xArbgang.ArbeitsgangListe.FindAll(xF => xF.Maschplan && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                    {
                        item.Prioritaet = (int)xCellEndEditEventArgs.NewValue;
                        if (SettingsHelper.MainSetting.MajestyVFPAktiv && SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
                        {
                            VfpDataHandler.UpdateArbgang(item, "fertrfolge", (int)xCellEndEditEventArgs.NewValue);
                            if (item.OldArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben)
                                item.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
                        }
                    }
                }
            }
            #endregion
        }
    }
}
