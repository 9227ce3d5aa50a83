/*
 * Covers resources that the operation's pool does not offer with gray-to-white dead-zone areas
 * spanning the Gantt control's full visible time range, and removes those areas again. The pool is
 * the part of the operation's resource list whose item is not a single resource, not group-planned
 * and not external. The Add methods set a static flag on SchedGanttManager or
 * SchedPoolplanerManager. The Remove methods return early unless that flag is set, delete every
 * area tagged "alternativeRessourceDeadzone" and then clear the flag. The Gantt variant walks cost
 * groups and their cost centres; the pool-planner variant works on cost centres directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Klasse zur Anzeige aller anderen Ressourcen wenn eine alternative Produktionsressource ausgewählt ist
    /// </summary>
    public static class AlternativeProduktionsRessourcenCustomAreaManager
    {
        /// <summary>
        /// Blendet alle nicht möglichen Ressourcen über der Gantt ein.
        /// </summary>
        /// <param name="xArbeitsgang">Arbeitsgang</param>
        /// <param name="xSchedule">Gantt Control</param>
        public static void AddAlternativeProduktionsRessourcenAnzeige(ubBoArbeitsgang xArbeitsgang, GanttControl xSchedule)
        {
            // Alle Ressourcen welche keine Ressource oder Gruppe sind holen
            List<ubBoRessource> lstPoolRessource = xArbeitsgang.RessourcenListe.FindAll(xF => xF.RessourcenItem.Ressource == false && xF.RessourcenItem.Gruppenplanung == false && xF.RessourcenItem.Extern == false);

            // With an empty pool nothing is covered and the flag keeps its previous value.
            if (lstPoolRessource.Any() == false)
                return;

            // Every top-level item is cast to a cost group, so the Cast throws
            // InvalidCastException if any item has another type.
            foreach (ubDbiKostgru kostengruppe in xSchedule.RessourceItems.Cast<ubDbiKostgru>())
            {
                // A group stays uncovered, together with all of its cost centres, when some pool
                // entry's KoststID equals the group's KostgruID. For example, a pool entry with
                // KoststID 5 leaves the group with KostgruID 5 untouched, and its centres are
                // never inspected.
                if (!lstPoolRessource.Exists(xF => xF.RessourcenItem.KoststID == kostengruppe.ItemKostgru.KostgruID))
                {
                    // Kostengruppen ganz ausblenden, außer wenn die Produktionsressource der Arbeitsgang in der Gruppe ist
                    GanttArea lNonAvailableArea = new GanttArea
                    {
                        Start = xSchedule.FirstDateTime,
                        End = xSchedule.LastDateTime,
                        TaskID = "alternativeRessourceDeadzone",
                        BackgroundColor = Color.Gray,
                        BackgroundColorTo = Color.White,
                        FillType = EnumFillType.CustomPattern,
                        Layer = 2,
                        DeadZone = true
                    };

                    kostengruppe.AddGanttAreaItem(lNonAvailableArea);
                    // Setting this flag makes RemoveAlternativeProduktionsRessourcenAnzeige do its
                    // work instead of returning early.
                    SchedGanttManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded = true;

                    // Inside a covered group, each cost centre is checked separately and can
                    // receive its own area on top of the group's area.
                    foreach (ubDbiKostst kostenstelle in kostengruppe.RessourceItems.Cast<ubDbiKostst>())
                    {
                        // The operation's own cost centre is skipped, so it never gets an area.
                        if (kostenstelle.ItemKostst.KoststID == xArbeitsgang.KoststItem.KoststID)
                            continue;

                        // A cost centre gets an area only when no pool entry's item equals its
                        // ItemKostst.
                        if (!lstPoolRessource.Exists(xF => xF.RessourcenItem != null && xF.RessourcenItem == kostenstelle.ItemKostst))
                        {
                            // The area uses the same TaskID as the group area, so one removal pass
                            // finds both.
                            GanttArea lNonAvailableArea2 = new GanttArea
                            {
                                Start = xSchedule.FirstDateTime,
                                End = xSchedule.LastDateTime,
                                TaskID = "alternativeRessourceDeadzone",
                                BackgroundColor = Color.Gray,
                                BackgroundColorTo = Color.White,
                                FillType = EnumFillType.CustomPattern,
                                Layer = 2,
                                DeadZone = true
                            };

                            kostenstelle.AddGanttAreaItem(lNonAvailableArea2);
                            SchedGanttManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blendet alle nicht möglichen Ressourcen über der Gantt ein (Poolplaner).
        /// </summary>
        /// <param name="xArbeitsgang">Arbeitsgang</param>
        /// <param name="xSchedule">Gantt Control</param>
        public static void AddAlternativeProduktionsRessourcenAnzeigePoolplaner(ubBoArbeitsgang xArbeitsgang, GanttControl xSchedule)
        {
            // Alle Ressourcen welche keine Ressource oder Gruppe sind holen
            List<ubBoRessource> lstPoolRessource = xArbeitsgang.RessourcenListe.FindAll(xF => xF.RessourcenItem.Ressource == false && xF.RessourcenItem.Gruppenplanung == false && xF.RessourcenItem.Extern == false);

            if (lstPoolRessource.Any() == false)
                return;

            // In the pool planner, the top-level items are cost centres and not groups.
            foreach (ubDbiKostst kostenstelle in xSchedule.RessourceItems.Cast<ubDbiKostst>())
            {
                if (kostenstelle.ItemKostst.KoststID == xArbeitsgang.KoststItem.KoststID)
                    continue;

                // This method creates no area; it only records in the flag that at least one cost
                // centre lies outside the pool.
                if (!lstPoolRessource.Exists(xF => xF.RessourcenItem != null && xF.RessourcenItem == kostenstelle.ItemKostst))
                {
                    SchedPoolplanerManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded = true;
                }
            }

            // The flag may already be true from an earlier call, in which case the control is
            // refreshed even if no centre qualified this time.
            if (SchedPoolplanerManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded)
            {
                xSchedule.Refresh();
            }
        }

        /// <summary>
        /// Blendet alle nicht möglichen Ressourcen über der Gantt aus.
        /// </summary>
        /// <param name="xSchedule">Gantt Control</param>
        public static void RemoveAlternativeProduktionsRessourcenAnzeige(GanttControl xSchedule)
        {
            // This records whether anything was removed, so the control is redrawn only when the
            // display has changed.
            bool lRefresh = false;

            // Keine Anzeige wurde eingeblendet
            if (SchedGanttManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded == false)
                return;

            foreach (ubDbiKostgru kostengruppe in xSchedule.RessourceItems.Cast<ubDbiKostgru>())
            {
                List<GanttArea> lstArea = kostengruppe.GetGanttAreaItems();

                // Walking from the last index down keeps the remaining indexes valid even if the
                // removal shrinks this list.
                for (int i = lstArea.Count - 1; i >= 0; i--)
                {
                    // Only areas with this TaskID are removed; any other areas on the item are
                    // kept.
                    if (lstArea[i].TaskID == "alternativeRessourceDeadzone")
                    {
                        kostengruppe.RemoveGanttAreaItem(lstArea[i]);
                        lRefresh = true;
                    }
                }

                // The cost centres of every group are searched, whether or not the group itself
                // was covered.
                foreach (ubDbiKostst kostenstelle in kostengruppe.RessourceItems.Cast<ubDbiKostst>())
                {
                    List<GanttArea> lstArea2 = kostenstelle.GetGanttAreaItems();

                    for (int i = lstArea2.Count - 1; i >= 0; i--)
                    {
                        if (lstArea2[i].TaskID == "alternativeRessourceDeadzone")
                        {
                            kostenstelle.RemoveGanttAreaItem(lstArea2[i]);
                            lRefresh = true;
                        }
                    }
                }
            }

            // The flag is cleared even when nothing was found, so later calls return early until
            // an Add sets it again.
            SchedGanttManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded = false;

            if (lRefresh)
                xSchedule.Refresh();
        }

        /// <summary>
        /// Blendet alle nicht möglichen Ressourcen über der Gantt aus (Poolplaner).
        /// </summary>
        /// <param name="xSchedule">Gantt Control</param>
        public static void RemoveAlternativeProduktionsRessourcenAnzeigePoolplaner(GanttControl xSchedule)
        {
            bool lRefresh = false;

            // Keine Anzeige wurde eingeblendet
            if (SchedPoolplanerManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded == false)
                return;

            // Like the Add method, this treats every top-level item as a cost centre.
            foreach (ubDbiKostst kostenstelle in xSchedule.RessourceItems.Cast<ubDbiKostst>())
            {
                List<GanttArea> lstArea = kostenstelle.GetGanttAreaItems();

                for (int i = lstArea.Count - 1; i >= 0; i--)
                {
                    if (lstArea[i].TaskID == "alternativeRessourceDeadzone")
                    {
                        kostenstelle.RemoveGanttAreaItem(lstArea[i]);
                        lRefresh = true;
                    }
                }
            }

            // This resets the pool-planner flag independently of the Gantt flag.
            SchedPoolplanerManager.AlternativeProduktionsRessourcenCustomAreaManagerAdded = false;

            // The refresh goes to SchedPoolplanerManager.ManageSchedulePoolplaner rather than to
            // the passed control.
            if (lRefresh)
                SchedPoolplanerManager.ManageSchedulePoolplaner.Refresh();
        }
    }
}
