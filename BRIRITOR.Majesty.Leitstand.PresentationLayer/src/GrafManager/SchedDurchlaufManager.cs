using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Durchlaufgrafik: zeigt zum angeklickten Arbeitsgang alle Arbeitsgänge seines Betriebsauftrags, je
    /// Kostenstelle eine Zeile in der Reihenfolge der Arbeitsgänge, mit den Kapazitäten der Kostenstellen. Sie
    /// steht unter der Planungstafel und auf Wunsch im eigenen Fenster (lanveNiaDurchlaufHolderForm).
    /// </summary>
    public static class SchedDurchlaufManager
    {
        public static Panel HauptPanel;
        public static SplitterPanel Panel;
        public static ubDbiScheduleDurchlauf ManageScheduleDurchlauf;
        public static ubDbiScheduleDurchlauf ManageScheduleOwnDurchlauf;
        public static bool SyncOwnDurchlauf;

        /// <summary>
        /// Null entries are dropped, so every loop over Grafiken touches only charts that exist.
        /// The own-window chart is null until its window opens and is reset when it is disposed.
        /// </summary>
        private static IEnumerable<ubDbiScheduleDurchlauf> Grafiken => new[] { ManageScheduleDurchlauf, ManageScheduleOwnDurchlauf }.Where(xF => xF != null);

        public static ubDbiScheduleDurchlauf InitialScheduleDurchlauf()
        {
            // Until Panel is set, the chart is built at 400 x 200.
            var xSchedule = new ubDbiScheduleDurchlauf().GetScheduleDurchlauf(Panel?.Width ?? 400, Panel?.Height ?? 200, false);
            xSchedule.SetHeaderText("Durchlauf");
            return xSchedule;
        }

        /// <summary>Die Durchlaufgrafik des eigenen Fensters; sie zeigt gleich den Durchlauf des gewählten Arbeitsgangs.</summary>
        public static ubDbiScheduleDurchlauf InitialOwnSchedule(Panel xPanel)
        {
            // The sync flag is read once, when the own window is created.
            SyncOwnDurchlauf = SettingsHelper.ExtSetting.OwnDurchlaufSync;
            var xSchedule = new ubDbiScheduleDurchlauf().GetScheduleDurchlauf(xPanel.Width, xPanel.Height, true);
            xSchedule.Dock = DockStyle.Fill;
            // The static reference is cleared only while it still points at this chart, so a chart
            // from a newer window is kept.
            xSchedule.Disposed += (xS, xE) =>
            {
                if (ManageScheduleOwnDurchlauf == xS) ManageScheduleOwnDurchlauf = null;
            };
            xSchedule.SetHeaderText("Durchlauf");
            if (SchedMainManager.TsSelectedAg?.Tag is ubBoArbeitsgang xAg) LoadBalken(xAg);
            return xSchedule;
        }

        /// <summary>
        /// Lädt den Durchlauf des Betriebsauftrags von xArbgang: je Kostenstelle (in der Reihenfolge der
        /// Arbeitsgänge) eine Zeile mit Kopien der Balken der Planungstafel, der angeklickte Arbeitsgang
        /// markiert, aufeinanderfolgende Arbeitsgänge verbunden. Ohne Arbeitsgang bleibt die Grafik leer.
        /// </summary>
        public static void LoadBalken(ubBoArbeitsgang xArbgang)
        {
            // Both charts are cleared first, so every early return below leaves them empty.
            foreach (var xGrafik in Grafiken) xGrafik.Clear();
            // && binds tighter than ||: the method returns when the step has no Betauf item or
            // when neither chart exists.
            if (xArbgang?.BetaufItem == null || ManageScheduleDurchlauf == null && ManageScheduleOwnDurchlauf == null) return;

            var xZeilen = new List<ubDbiKostst>();
            var xBalken = new List<ubDbiArbgang>();
            // A stored height of zero or less falls back to 40 pixels per row.
            var xZeilenhoehe = SettingsHelper.IntSetting.DurchlaufHeaderHeight > 0 ? SettingsHelper.IntSetting.DurchlaufHeaderHeight : 40;
            var xSchrift = ubDbiScheduleDurchlauf.SchriftAus(SettingsHelper.IntSetting.DurchlaufItemHeaderFont);
            var xMarkiert = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.AktiverAGMarkierungColor);
            // Only steps with a cost center that are already on the planning board and not
            // finished are listed. The Arbposnr order sets both the row order and the chain of
            // links.
            foreach (var xAg in xArbgang.BetaufItem.ArbgangListe.Where(xF => xF.KoststItem != null && xF.DbiRefArbgangAddedToGraphic && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)
                         .OrderBy(xF => xF.Arbposnr))
            {
                // Rows are reused by KoststID. For example, steps 10 on A, 20 on B and 30 on A
                // give two rows, A and B, with A holding two bars.
                var xZeile = xZeilen.FirstOrDefault(xF => xF.ItemKostst.KoststID == xAg.KoststItem.KoststID);
                if (xZeile == null)
                {
                    xZeilen.Add(xZeile = new ubDbiKostst { ID = Guid.NewGuid(), ItemKostst = xAg.KoststItem, Text = ZeilenText(xAg.KoststItem), Height = xZeilenhoehe });
                    if (xSchrift != null) xZeile.Font = xSchrift;
                }
                // The bar is a copy, so moving it here does not move the planning board bar. If
                // cloning yields no ubDbiArbgang, the step is skipped, but a row created for it
                // stays.
                if (!(SchedGanttManager.GetDbiObject(xAg.dbiRefArbgang).ubClone() is ubDbiArbgang xKopie)) continue;
                // A new ID keeps the copy apart from the original bar it was cloned from.
                xKopie.ID = Guid.NewGuid();
                // The Tag leads back to the step; the click and move handlers rely on it.
                xKopie.Tag = xAg;
                xKopie.IsSelected = false;
                if (xAg == xArbgang)
                {
                    xKopie.BorderColor = xMarkiert;
                    xKopie.ForegroundColor = xMarkiert;
                }
                xZeile.AddTimebarItem(xKopie);
                xBalken.Add(xKopie);
            }

            foreach (var xGrafik in Grafiken)
            {
                // Both charts get the same row objects, so a change to a row affects both.
                xGrafik.RessourceItems.AddRange(xZeilen);
                // Consecutive bars are chained in Arbposnr order; n bars give n - 1 links.
                for (var i = 1; i < xBalken.Count; i++) xGrafik.Links.Add(new GanttTimebarLinkItem { Source = xBalken[i - 1], Target = xBalken[i] });
                foreach (var xZeile in xZeilen)
                    SchedMainManager.LoadKapazitaeten2Graphic(xGrafik, xZeile, null, xZeile.ItemKostst);
                xGrafik.SetHeaderText(xArbgang.BetaufItem.Betaufnr.ToString());
                xGrafik.RefreshGraphs();
            }
            // An unsynced own window does not follow the planning board, so it rolls to the
            // earliest bar itself.
            if (ManageScheduleOwnDurchlauf != null && !SyncOwnDurchlauf && xBalken.Count > 0)
                ManageScheduleOwnDurchlauf.ScrollToDateTime(xBalken.Min(xF => xF.Start), 1);
        }

        private static string ZeilenText(ubBoKostst xKostst)
        {
            var xText = ToolTipHelper.GetLogicalExpression(xKostst, SettingsHelper.ExtSetting.KoststTextDurchlauf);
            if (!string.IsNullOrEmpty(xText)) return xText;
            // Used only when the configured expression yields no text.
            return SettingsHelper.IntSetting.DurchlaufKoststText == ubEnumKostenstellenTextAnzeige.Kostenstellennummer ? xKostst.KoststID : xKostst.Bezeichnung1;
        }

        /// <summary>
        /// Rollt den Durchlauf (und mit includeGebirge das Gebirge) zum Datum; das eigene Fenster rollt mit, wenn
        /// es synchron läuft, mit xOnlyOwnDurchlauf nur dieses.
        /// </summary>
        public static void DoScrollToDateTime(DateTime xTargetDateTime, bool xOnlyOwnDurchlauf = false, bool includeGebirge = true)
        {
            if (!xOnlyOwnDurchlauf)
            {
                ManageScheduleDurchlauf?.ScrollToDateTime(xTargetDateTime, 1);
                if (includeGebirge) schedGebirgeManager.ManageScheduleGebirge?.ScrollToDateTime(xTargetDateTime, 1);
            }
            if (ManageScheduleOwnDurchlauf != null && (SyncOwnDurchlauf || xOnlyOwnDurchlauf))
                ManageScheduleOwnDurchlauf.ScrollToDateTime(xTargetDateTime, 1);
        }

        /// <summary>Übernimmt den waagerechten Bildlauf der Planungstafel (Bildlaufleiste 0).</summary>
        public static void ScrollHandling(int xSchedScrollValue, int xScrollbar)
        {
            // Only scrollbar 0 is mirrored; the own window follows only while synced.
            if (xScrollbar != 0 || ManageScheduleDurchlauf == null) return;
            ManageScheduleDurchlauf.HorizontalScrollValue = xSchedScrollValue;
            if (ManageScheduleOwnDurchlauf != null && SyncOwnDurchlauf)
                ManageScheduleOwnDurchlauf.HorizontalScrollValue = xSchedScrollValue;
        }

        public static void SetHeader(string xText)
        {
            foreach (var xGrafik in Grafiken) xGrafik.SetHeaderText(xText);
        }

        public static void SetListWidth(int xWidth)
        {
            // A width of zero or less is ignored.
            if (xWidth <= 0) return;
            foreach (var xGrafik in Grafiken) xGrafik.RessourceListWidth = xWidth;
        }

        /// <summary>Ein Klick auf einen Balken wählt seinen Arbeitsgang in der Planungstafel.</summary>
        public static void TimeBarClick(object xSender, EventArgs xE)
        {
            // Only left clicks on bars that carry a step are handled.
            if (!(xE is TimebarClickedEventArgs xArgs) || xArgs.MouseButton != MouseButtons.Left || !(xArgs.TimebarItem?.Tag is ubBoArbeitsgang xAg)) return;
            SchedGanttManager.ArbgangClicked(xAg, false, false, true);
            SchedMainManager.EnsureVisibility(xAg);
        }

        /// <summary>
        /// Ein im Durchlauf verschobener Balken verschiebt den Balken der Planungstafel: dieser bekommt die neue
        /// Zeit und wird über die Planungstafel terminiert, wie beim Ziehen dort.
        /// </summary>
        public static void AfterTimeBarMoved(object xSender, EventArgs xE)
        {
            if (!(xE is AfterTimebarItemMovedEventArgs xArgs) || !(xArgs.TimebarItem?.Tag is ubBoArbeitsgang xAg) || SchedGanttManager.ManageScheduleGantt == null) return;
            // Under read-only access or on a locked step the move is not applied. Reloading puts
            // the copy back at the planning board position.
            if (SchedMainManager.NurLeseZugriff || xAg.DbiRefArbgangLocked)
            {
                LoadBalken(xAg);
                return;
            }
            var xBalken = SchedGanttManager.GetDbiObject(xAg.dbiRefArbgang);
            xBalken.Start = xArgs.TimebarItem.Start;
            xBalken.End = xArgs.TimebarItem.End;
            // The reload after the move builds the copies from the newly scheduled planning board
            // bars.
            SchedGanttManager.ManageScheduleGantt.FireAfterTimebarItemMoved(xBalken);
            LoadBalken(xAg);
        }

        public static void TsMenuHoeheClick(object xSender, EventArgs xE)
        {
            // The menu item text is the height itself; a text that is not a number does nothing.
            if (!int.TryParse((xSender as ToolStripMenuItem)?.Text, out var xHoehe)) return;
            SettingsHelper.IntSetting.DurchlaufHeaderHeight = xHoehe;
            // Distinct is needed because both charts share the same row objects.
            foreach (var xZeile in Grafiken.SelectMany(xF => xF.RessourceItems).Distinct()) xZeile.Height = xHoehe;
            foreach (var xGrafik in Grafiken) xGrafik.RefreshGraphs();
        }

        /// <summary>Schriftdialog für die Schrift der Zeilen (oder der Zeitachse) des Durchlaufs; sie gilt sofort.</summary>
        public static void TsMenuItemListHeaderFontChangedClick(object xSender, EventArgs xE)
        {
            if (!((xSender as ToolStripMenuItem)?.Tag is FontSetting xSetting)) return;
            // When the setting yields no font, the dialog opens with the default control font.
            using (var xDialog = new FontDialog { ShowColor = false, ShowEffects = false, Font = ubDbiScheduleDurchlauf.SchriftAus(xSetting) ?? Control.DefaultFont })
            {
                if (xDialog.ShowDialog() != DialogResult.OK) return;
                xSetting.FontName = xDialog.Font.Name;
                xSetting.FontSize = xDialog.Font.Size;
                xSetting.FontBold = xDialog.Font.Bold;
                xSetting.FontItalic = xDialog.Font.Italic;
                foreach (var xGrafik in Grafiken)
                {
                    // The ruler setting changes the chart font; any other setting changes the row
                    // fonts.
                    if (xSetting == SettingsHelper.IntSetting.DurchlaufItemRulerFont) xGrafik.Font = xDialog.Font;
                    else foreach (var xZeile in xGrafik.RessourceItems) xZeile.Font = xDialog.Font;
                    xGrafik.RefreshGraphs();
                }
            }
        }
    }
}
