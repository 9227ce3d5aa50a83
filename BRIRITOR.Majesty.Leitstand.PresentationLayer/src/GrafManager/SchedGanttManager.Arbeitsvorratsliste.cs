/*
 * Builds the work list for a cost center, a cost-center group or a group's whole scope, and opens
 * it in a browse form or hands it straight to the list report. Arbeitsvorratsliste picks
 * unfinished operations from DataStoreManager.ArbeitsgangList and sorts them mainly by start time,
 * then released operations first, then priority. The caption and title follow from the selection.
 * The form then gets drag-and-drop reordering, multi-select and grid event handlers. Profile
 * permissions and read-only modes can lock the window or take planning features away again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using BRIRITOR.DataGrid;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Verwaltungsmodul für den Arbeitsplanungs-Gant
    /// </summary>
    public static partial class SchedGanttManager
    {
        /// <summary>
        /// Startet die Maschinenliste aus dem Gant
        /// </summary>
        public static void Arbeitsvorratsliste(ubDbiKostgru xKostgru, ubDbiKostst xKostst, bool xGesamtListe = false, bool xSchnelldruck = false)
        {
            string Bezeichnung = string.Empty;
            string Title = "Maschinenliste | STRG+D Maschinenliste drucken";

            ubBrowseObject xList = new ubBrowseObject();

            // Only operations of this cost center that are not finished are listed. Ties on
            // StartTermin put released operations first (descending on Freigegeben), then sort by
            // ascending Prioritaet.
            if (xKostst != null && !xGesamtListe)
            {
                xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ToList();

                Bezeichnung = "Maschinenliste " + xKostst.ItemKostst.KoststID + ":" +
                      xKostst.ItemKostst.Bezeichnung1 + " | STRG+D Maschinenliste drucken";

                // A supplier, an external flag or a collective cost center each switch the title
                // to the AH variant.
                if (xKostst.ItemKostst.LieferantItem != null || xKostst.ItemKostst.Extern || xKostst.ItemKostst.IstSammelKostenstelle)
                    Title = "AH-Maschinenliste | STRG+D Maschinenliste drucken";
            }

            // If both a cost center and a group are passed, this block runs second, so its list
            // and caption replace those from the cost-center block.
            if (xKostgru != null && !xGesamtListe)
            {
                Bezeichnung = "Maschinenliste " + xKostgru.ItemKostgru.KostgruID + ":" +
                      xKostgru.ItemKostgru.Bezeichnung + " | STRG+D Maschinenliste drucken";

                // The group is looked up as a cost center with the same ID; its Gruppenplanung
                // flag decides which sort is used.
                var xKost = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xKostgru.ItemKostgru.KostgruID);

                if (xKost != null && xKost.Gruppenplanung)
                {
                    // Any() guards ElementAt(0), which would throw on an empty rule list. After
                    // sorting, the rule with the lowest Prioritaet value sets the final
                    // tie-breaker.
                    if (SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Any())
                    {
                        switch (SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.OrderBy(xF => xF.Prioritaet).ElementAt(0).Regel)
                        {
                            case ubEnumApsRegel.KundenLiefetermin:
                                // Sorting on Date, Hour and Minute ignores seconds. For example,
                                // 08:15:40 and 08:15:05 count as equal, so Freigegeben, Prioritaet
                                // and then the earliest customer commission date decide the order.
                                xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID && xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin.Date).ThenBy(xF => xF.StartTermin.Hour).ThenBy(xF => xF.StartTermin.Minute).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ThenBy(xF => xF.BetaufItem.FruehsterKundenkommissionsTerminOhneRahmen).ToList();
                                break;

                            case ubEnumApsRegel.BAWunschtermin:
                                // Same minute-level ordering as above, but the final tie-breaker
                                // is the Wunschtermin of the linked BetaufItem.
                                xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID && xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin.Date).ThenBy(xF => xF.StartTermin.Hour).ThenBy(xF => xF.StartTermin.Minute).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ThenBy(xF => xF.BetaufItem.Wunschtermin).ToList();

                                break;

                            default:
                                // Other rules use only the minute-level start, release and
                                // priority keys, with no extra tie-breaker.
                                xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID && xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin.Date).ThenBy(xF => xF.StartTermin.Hour).ThenBy(xF => xF.StartTermin.Minute).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ToList();

                                break;
                        }
                    }
                    else
                    {
                        // Without APS rules, the start time is passed through
                        // DateTimeHelper.RoundToNearestMinutes before the release and priority
                        // keys.
                        xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID && xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => DateTimeHelper.RoundToNearestMinutes(xF.StartTermin)).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ToList();
                    }
                }
                else
                {
                    xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID && xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID.ToString() && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => DateTimeHelper.RoundToNearestMinutes(xF.StartTermin)).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ToList();
                }

                // An external cost center that stands in for this group also switches the title to
                // the AH variant. This only ever sets the AH title and never clears one set
                // earlier.
                if (xKostgru.ItemKostgru != null && DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.IstKostengruppenStellvertreter && xF.KoststID == xKostgru.ItemKostgru.KostgruID && xF.Extern) != null)
                    Title = "AH-Maschinenliste | STRG+D Maschinenliste drucken";
            }

            if (xGesamtListe && xKostgru != null)
            {
                Bezeichnung = "Maschinenliste " + xKostgru.ItemKostgru.KostgruID + ":" +
                      xKostgru.ItemKostgru.Bezeichnung + " | STRG+D Maschinenliste drucken";
                // The overall list also takes operations whose cost center belongs to the group,
                // not only those assigned directly to it.
                xList.RefListe = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID || xF.KoststItem.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID) && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ToList();

                Title = "Gesamt-Maschinenliste | STRG+D Maschinenliste drucken";
            }

            // The group wins over the cost center when both are given, because it is assigned
            // last.
            var xoBerFuerMenu = (object)null;

            if (xKostst != null)
                xoBerFuerMenu = xKostst;

            if (xKostgru != null)
                xoBerFuerMenu = xKostgru;

            var xForm = new lanveNiaBrowse(xList, null, Bezeichnung,
                Title, xoBerFuerMenu);
            
            xForm.RefBrowseGrid.OnCellEndEdited += HandleMaschinenlisteCellEndEdit;

            // During quick print the form gets no owner and is never shown.
            if (!xSchnelldruck)
                xForm.Owner = RefMainForm;

            xForm.DragDropReorderAllowed = true;
            xForm.ReOrderArbeitsgaenge = true;
            xForm.Reportname = "lanveNiaMaschinenListe";
            xForm.CanMultiSelect = true;
            xForm.AutostartForm = true;
            xForm.GesamtListe = xGesamtListe;

            // Profiles listed in MaschinenListenFixieren get a window that cannot be resized,
            // moved or closed with Escape.
            if (SettingsHelper.BerechtigungenSetting.MaschinenListenFixieren.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                xForm.Resizable = false;
                xForm.MinimizeBox = false;
                xForm.MaximizeBox = false;
                xForm.PreventCloseOnEscape = true;
                xForm.Movable = false;
                xForm.ControlBox = false;
            }

            xForm.RefBrowseGrid.ItemDragDropEvent += RefBrowseGridItemDragDropEvent;

            // && binds tighter than ||, so fullscreen mode only counts when FullscreenReadonly is
            // also set. This block must stay after the defaults set above, because it overrides
            // them.
            if (SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly || SettingsHelper.BerechtigungenSetting.MaschinenListenPlanungVerhindern.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                xForm.DragDropReorderAllowed = false;
                xForm.ReOrderArbeitsgaenge = false;

                xForm.CanMultiSelect = false;
            }

            // In quick print the list is passed as List<ubBoArbeitsgang> to lanveNiaMaschinenListe
            // instead of showing the browse form.
            if (!xSchnelldruck)
                xForm.Show();
            else
                new lanveNiaMaschinenListe(xList.RefListe as List<ubBoArbeitsgang>, true);
        }
    }
}
