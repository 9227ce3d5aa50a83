/*
 * Builds the resource rows of the scheduling Gantt from the Kostengruppen and Kostenstellen lists
 * in DataStoreManager, and opens a browse window of order positions for one Kostst.
 * LadeKostgruItems2Gantt adds top-level Kostgru rows to ManageScheduleGantt.RessourceItems.
 * LadeKoststItems2Gantt then walks that same collection to hang each Kostst under its matching
 * Kostgru row, so the Kostgru loader has to run first or no Kostst is attached. Texts, colors,
 * fonts and expanded states are read from SettingsHelper. AhBestellListe collects Bestpo entries
 * under a lock on the Arbeitsgang list and shows them sorted by delivery date.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static partial class SchedGanttManager
    {
        #region Ladefunktionen für den Gantt


        /// <summary>
        /// Adds one Gantt row per Kostgru in KostgruIndex order. A group is skipped if no Kostst
        /// refers to it, if its KostgruID is in HiddenKostgru, or if it is flagged Ressource.
        /// </summary>
        private static void LadeKostgruItems2Gantt()
        {
            foreach (var xitem in DataStoreManager.KostengruppenList.OrderBy(xF => xF.KostgruIndex).ToList())
            {
                // A Kostgru with no Kostst gets no row, so an empty group never appears in the
                // Gantt.
                if (DataStoreManager.KostenstellenList.Count(xF => xF.KostgruItem.KostgruID == xitem.KostgruID) != 0)
                {
                    // A null HiddenKostgru list means nothing is hidden.
                    if (SettingsHelper.ExtSetting.HiddenKostgru != null && SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(xitem.KostgruID) > -1)
                        continue;
                    if (xitem.Ressource)
                        continue;
                    var xKostgru = new ubDbiKostgru() { ID = xitem.ID, ItemKostgru = xitem, Text = ToolTipHelper.GetLogicalExpression(xitem, SettingsHelper.ExtSetting.KostgruTextGantt) };

                    xKostgru.Number = xitem.KostgruIndex;
                    // Looks for a Kostst whose KoststID equals this group's KostgruID. If there is
                    // no such entry, the null from ?. compared with true gives false, so IsPool
                    // stays false.
                    xKostgru.IsPool = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xitem.KostgruID)?.Gruppenplanung == true;
                    // This Verdana 10 bold font is the default. It is replaced below only when
                    // KostgruFont has a non-empty name and a positive size.
                    xKostgru.Font = new Font("Verdana", 10, FontStyle.Bold);
                    // Start and end colors are the same, so the row background is one solid color.
                    xKostgru.BackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
                    xKostgru.BackgroundColorTo = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
                    xKostgru.Cargo = xitem.KostgruID;

                    if (SettingsHelper.IntSetting.KostgruFont != null
                        && SettingsHelper.IntSetting.KostgruFont.FontName != string.Empty
                        && SettingsHelper.IntSetting.KostgruFont.FontSize > 0)
                    {
                        // The checks combine into the style: italic only gives Italic, bold only
                        // gives Bold, both give Bold|Italic, and neither gives Regular.
                        // ForegroundColor is set only inside this block.
                        FontStyle xFontStyle = FontStyle.Regular;
                        if (SettingsHelper.IntSetting.KostgruFont.FontItalic)
                            xFontStyle = FontStyle.Italic;
                        if (SettingsHelper.IntSetting.KostgruFont.FontBold)
                            xFontStyle = FontStyle.Bold;
                        if (SettingsHelper.IntSetting.KostgruFont.FontItalic && SettingsHelper.IntSetting.KostgruFont.FontBold)
                            xFontStyle = FontStyle.Bold | FontStyle.Italic;

                        xKostgru.Font = new Font(SettingsHelper.IntSetting.KostgruFont.FontName, SettingsHelper.IntSetting.KostgruFont.FontSize, xFontStyle);
                        xKostgru.ForegroundColor = SettingsHelper.IntSetting.KostgruFont.FontForeColor;

                    }
                    // The saved expanded state is applied before the row is added to the
                    // collection.
                    if (SettingsHelper.IsKostgruExtended(xKostgru.ItemKostgru.KostgruID))
                        ManageScheduleGantt.ExpandRessourceItem(xKostgru);
                    ManageScheduleGantt.RessourceItems.Add(xKostgru);

                }
            }
        }

        /// <summary>
        /// Adds each Kostst in KoststIndex order as a child of its Kostgru row. Hidden, Ressource
        /// and group-self entries are skipped. A Kostst whose group got no row in
        /// LadeKostgruItems2Gantt is attached nowhere.
        /// </summary>
        private static void LadeKoststItems2Gantt()
        {
            foreach (var xitem in DataStoreManager.KostenstellenList.OrderBy(xF => xF.KoststIndex).ToList())
            {
                if (SettingsHelper.ExtSetting.HiddenKostst != null && SettingsHelper.ExtSetting.HiddenKostst.IndexOf(xitem.KoststID) > -1)
                    continue;


                // Skips the Kostst whose KoststID equals its own group's KostgruID. That is the
                // same entry LadeKostgruItems2Gantt reads for the group's pool flag.
                if (xitem.KoststID == xitem.KostgruItem.KostgruID.ToString() )
                {
                    continue;
                }
                if (xitem.Ressource)
                    continue;
                var xKostst = new ubDbiKostst() { ID = xitem.ID, ItemKostst = xitem, Text = ToolTipHelper.GetLogicalExpression(xitem, SettingsHelper.ExtSetting.KoststTextGantt), FillType = BRIRITOR.Gantt.enums.EnumFillType.SecondboundryColor };
                xKostst.Number = xitem.KoststIndex;

                xKostst.IsPool = xitem.Gruppenplanung;
                // Without a GanttItemBackcolor setting, the background keeps whatever ubDbiKostst
                // starts with.
                if (SettingsHelper.IntSetting.GanttItemBackcolor != null)
                {
                    xKostst.BackgroundColor = Color.FromArgb(SettingsHelper.IntSetting.GanttItemBackcolor.Alpha, SettingsHelper.IntSetting.GanttItemBackcolor.Red, SettingsHelper.IntSetting.GanttItemBackcolor.Green, SettingsHelper.IntSetting.GanttItemBackcolor.Blue);
                    xKostst.BackgroundColorTo = Color.FromArgb(SettingsHelper.IntSetting.GanttItemBackcolor.Alpha, SettingsHelper.IntSetting.GanttItemBackcolor.Red, SettingsHelper.IntSetting.GanttItemBackcolor.Green, SettingsHelper.IntSetting.GanttItemBackcolor.Blue);
                }
                if (SettingsHelper.IntSetting.KoststFont != null
                    && SettingsHelper.IntSetting.KoststFont.FontName != string.Empty
                    && SettingsHelper.IntSetting.KoststFont.FontSize > 0)
                {
                    FontStyle xFontStyle = FontStyle.Regular;
                    if (SettingsHelper.IntSetting.KoststFont.FontItalic)
                        xFontStyle = FontStyle.Italic;
                    if (SettingsHelper.IntSetting.KoststFont.FontBold)
                        xFontStyle = FontStyle.Bold;
                    if (SettingsHelper.IntSetting.KoststFont.FontItalic && SettingsHelper.IntSetting.KoststFont.FontBold)
                        xFontStyle = FontStyle.Bold | FontStyle.Italic;

                    xKostst.Font = new Font(SettingsHelper.IntSetting.KoststFont.FontName, SettingsHelper.IntSetting.KoststFont.FontSize, xFontStyle);
                    xKostst.ForegroundColor = SettingsHelper.IntSetting.KoststFont.FontForeColor;

                }
                xKostst.Cargo = xKostst.ItemKostst.KoststID;

                // The parent is matched by the item ID when MajestyDotNetAktiv is set, and by
                // KostgruID otherwise.
                foreach (ubDbiKostgru xItem in ManageScheduleGantt.RessourceItems)
                {
                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
                    {
                        if (xItem.ItemKostgru.ID != xitem.KostgruItem.ID)
                        { continue; }

                    }
                    else
                    {
                        if (xItem.ItemKostgru.KostgruID != xitem.KostgruItem.KostgruID)
                        { continue; }
                    }

                    // With per-Kostst capacity display on, a child row tagged KapazitaetsItem and
                    // 25 high is added under the Kostst. It gets a fresh Guid and shares the same
                    // ItemKostst.
                    if (SettingsHelper.ExtSetting.KapazitaetsanzeigeProKostenstelle)
                    {
                        var KapaMin = new ubDbiKostst() { ID = Guid.NewGuid(), Text = "Kapazität", Tag = "KapazitaetsItem", ItemKostst = xKostst.ItemKostst, Height = 25 };
                        xKostst.RessourceItems.Add(KapaMin);
                        // The Kostst is expanded only if its KoststID is listed in OpenedKostst.
                        if (SettingsHelper.ExtSetting.OpenedKostst.FirstOrDefault(xF => xF.KoststID == xKostst.ItemKostst.KoststID) != null)
                            ManageScheduleGantt.ExpandRessourceItem(xKostst);
                    }
                    xItem.RessourceItems.Add(xKostst);

                }
            }
        }

        /// <summary>
        /// Builds one list entry per Bestpo of every Arbeitsgang on the given Kostst. It then opens
        /// them in a lanveNiaBrowse window owned by the main form.
        /// </summary>
        public static void AhBestellListe(ubDbiKostst xKostst)
        {
            var xText = "AH-Bestellliste " + xKostst.ItemKostst.KoststID + ":" + xKostst.ItemKostst.Bezeichnung1 + " | STRG+D AH-Terminliste drucken";
            ubBrowseObject xObject = new ubBrowseObject();
            List<ubAHBestellListe.AHBestListItem> xAllItems = new List<ubAHBestellListe.AHBestListItem>();
            // Holding the lock keeps other code that locks the same list from changing it during
            // FindAll and the copying loop.
            lock (DataStoreManager.ArbeitsgangList)
            {
                foreach (var xitem in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID))
                {
                    // An Arbeitsgang without Bestpo entries adds nothing to the list.
                    if (xitem.Bestpolist.Count == 0) { continue; }

                    foreach (var xX in xitem.Bestpolist)
                    {
                        var xItem = new ubAHBestellListe.AHBestListItem() { ArbgangItem = xitem, BestpoItem = xX };
                        xAllItems.Add(xItem);
                    }
                }
            }
            // Sorts by LieferDatum, then Bestnr, then Bestposnr. Example: two positions with the
            // same date and Bestnr 500 come out with Bestposnr 1 before 2, and an earlier-dated
            // order comes before both.
            xObject.RefListe = xAllItems.OrderBy(xF => xF.BestpoItem.LieferDatum).ThenBy(xF => xF.BestpoItem.Bestnr).ThenBy(xF => xF.BestpoItem.Bestposnr).ToList();
            // Drag-drop and Arbeitsgang reordering are switched off for this list. Reportname
            // picks the report that is printed.
            var xEdit = new lanveNiaBrowse(xObject, null, xText, "AH-Bestellliste | STRG+D AH-Terminliste drucken")
            {
                Owner = RefMainForm,
                DragDropReorderAllowed = false,
                ReOrderArbeitsgaenge = false,
                Reportname = "lanveNiaAHBestellliste"
            };
            // Show opens the window without blocking, so this method returns right away.
            xEdit.Show();
        }
        #endregion
    }
}
