using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using Dbi.WinControl.Schedule;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Gesamtansicht: die Betriebsaufträge der Planungstafel als je ein Balken vom ersten Start bis zum letzten
    /// Ende ihrer Arbeitsgänge, in Zeilen gruppiert nach der eingestellten Eigenschaft des Betriebsauftrags
    /// (ExtSetting.GesamtansichtGruppierung, ohne Gruppierung eine Zeile je Auftrag). Überlappende Aufträge einer
    /// Zeile liegen auf bis zu fünf Bahnen (Balkenstile, die erste in der Mitte); die Spalte L zählt die Aufträge der Zeile.
    /// </summary>
    public static class schedGesamtansichtManager
    {
        private const int BAHNEN = 5;

        /// <summary>Die Balkenstile der Bahnen: zuerst die Mitte der Zeile, dann abwechselnd darüber und darunter.</summary>
        private static readonly int[] BahnStil = { 2, 1, 3, 0, 4 };

        public static SplitterPanel Panel;
        public static ubDbiScheduleGesamtansicht ManageScheduleGesamtansicht;

        private static lanveNiaRichTextBox _ToolTipBox;
        private static bool _NachAnzahlSortiert;

        public static ubDbiScheduleGesamtansicht InitialScheduleGesamtansicht()
        {
            var xSchedule = new ubDbiScheduleGesamtansicht().getScheduleGesamtansicht(Panel);
            xSchedule.Columns[0].Text = "Betriebsaufträge";
            // Die Ansicht wird beim Einblenden aus dem aktuellen Planungsstand gerechnet und zeigt den Zeitraum der Planungstafel.
            xSchedule.VisibleChanged += (xS, xE) =>
            {
                if (!xSchedule.Visible) return;
                LoadBalken();
                if (SchedGanttManager.ManageScheduleGantt != null) xSchedule.ScrollToDateTime(SchedGanttManager.FirstVisibleDateTime(), 0);
            };
            return xSchedule;
        }

        /// <summary>Der Zeitraum eines Betriebsauftrags: erster Start bis letztes Ende seiner gezeichneten Arbeitsgänge.</summary>
        public static Tuple<DateTime, DateTime> Zeitraum(ubBoBetauf xBetauf)
        {
            var xAg = xBetauf.ArbgangListe.Where(xF => xF.DbiRefArbgangAddedToGraphic && !xF.GesamtansichtAusblenden).ToList();
            return xAg.Count == 0 ? null : Tuple.Create(xAg.Min(xF => xF.StartTermin), xAg.Max(xF => xF.EndeTermin));
        }

        /// <summary>Die Termine, zu denen der Auftrag fertig sein soll: erster Liefertermin, sonst Wunschtermin.</summary>
        private static DateTime Solltermin(ubBoBetauf xBetauf) =>
            xBetauf.BetaufKommListe.FirstOrDefault(xF => xF.Auftrag != null && xF.Auftrag.LieferDatum != default(DateTime))?.Auftrag.LieferDatum ?? xBetauf.Wunschtermin;

        public static void LoadBalken()
        {
            if (ManageScheduleGesamtansicht == null) return;
            ManageScheduleGesamtansicht.Items.Clear();
            List<ubBoBetauf> xBetaufs;
            lock (DataStoreManager.BetaufList)
                xBetaufs = DataStoreManager.BetaufList.ToList();

            var xGruppierung = SettingsHelper.ExtSetting.GesamtansichtGruppierung;
            var xGruppen = xBetaufs.Select(xF => new { Betauf = xF, Zeit = Zeitraum(xF) }).Where(xF => xF.Zeit != null)
                .GroupBy(xF => string.IsNullOrEmpty(xGruppierung)
                    ? xF.Betauf.Betaufnr.ToString()
                    : NestedPropertyValueManager.GetNestedPropertyValue(xF.Betauf, xGruppierung)?.ToString().Trim() ?? string.Empty)
                .OrderBy(xF => xF.Key);
            foreach (var xGruppe in xGruppen)
            {
                var xZeile = new ubDbiRessourceItem { Text = xGruppe.Key };
                xZeile[1] = xGruppe.Count();
                var xBahnenEnde = new DateTime[BAHNEN];
                foreach (var xEintrag in xGruppe.OrderBy(xF => xF.Zeit.Item1))
                {
                    var xBahn = Array.FindIndex(xBahnenEnde, xF => xF <= xEintrag.Zeit.Item1);
                    if (xBahn < 0) xBahn = Array.IndexOf(xBahnenEnde, xBahnenEnde.Min());
                    xBahnenEnde[xBahn] = xEintrag.Zeit.Item2;
                    var xSoll = Solltermin(xEintrag.Betauf);
                    var xFarbe = xSoll != default(DateTime) && xEintrag.Zeit.Item2.Date > xSoll.Date ? Color.LightCoral : Color.LightGreen;
                    xZeile.TimeBars.Add(new dbiTimeBarItem
                    {
                        Start = xEintrag.Zeit.Item1,
                        End = xEintrag.Zeit.Item2,
                        Text = $"{xEintrag.Betauf.Betaufnr} {xEintrag.Betauf.ArtikelItem?.Artnr}".Trim(),
                        BackColor = xFarbe,
                        BackColorTo = xFarbe,
                        Style = BahnStil[xBahn],
                        Tag = xEintrag.Betauf
                    });
                }
                ManageScheduleGesamtansicht.Items.Add(xZeile);
            }
            if (_NachAnzahlSortiert) ManageScheduleGesamtansicht.Sort(1);
            ManageScheduleGesamtansicht.Refresh();
        }

        /// <summary>Beschriftet die Zeitachse in der Wochenansicht mit der Kalenderwoche, in der Tagesansicht mit dem Tag.</summary>
        public static void DbiScheduleStrukturValuePoint(object xSender, ValuePointEventArgs xE)
        {
            var xTimeType = ManageScheduleGesamtansicht?.Schedules.FirstOrDefault()?.TimeType;
            if (xTimeType == enumTimeType.Week) xE.Text = $"KW {DatumUmrechnungsManager.GetGermanCalendarWeek(xE.CurrentTime).Week}";
            if (xTimeType == enumTimeType.Day) xE.Text = xE.CurrentTime.Day.ToString();
        }

        /// <summary>Zeigt zum Auftrag unter der Maus den Tooltip der Strukturdarstellung (RTF) am Mauszeiger.</summary>
        public static void DbiScheduleStrukturBeforeToolTips(object xSender, BeforeToolTipsEventArgs xE)
        {
            if (xE.ScheduleItem == null || xE.BarIndex < 0 || xE.BarIndex >= xE.ScheduleItem.TimeBars.Count) return;
            if (!((xE.ScheduleItem.TimeBars[xE.BarIndex] as dbiTimeBarItem)?.Tag is ubBoBetauf xBetauf)) return;
            var xText = ToolTipHelper.GetLogicalExpression(xBetauf, SettingsHelper.ExtSetting.ToolTipStruktur);
            if (string.IsNullOrEmpty(xText)) return;
            var xPanel = ManageScheduleGesamtansicht.Parent;
            if (xPanel == null) return;
            _ToolTipBox?.Dispose();
            _ToolTipBox = new lanveNiaRichTextBox { BorderStyle = BorderStyle.None, ReadOnly = true, BackColor = Color.LightYellow };
            xPanel.Controls.Add(_ToolTipBox);
            if (xText.StartsWith(@"{\rtf")) _ToolTipBox.Rtf = xText;
            else _ToolTipBox.Text = xText;
            _ToolTipBox.ArrangeSize();
            var xOrt = xPanel.PointToClient(Cursor.Position);
            xOrt.Offset(10, 2);
            if (xOrt.X + _ToolTipBox.Width > xPanel.Width) xOrt.X -= 20 + _ToolTipBox.Width;
            if (xOrt.Y + _ToolTipBox.Height > xPanel.Height) xOrt.Y = Math.Max(0, xPanel.Height - _ToolTipBox.Height);
            _ToolTipBox.Location = xOrt;
            _ToolTipBox.BringToFront();
            xE.Display = false;
        }

        public static void DbiScheduleStrukturTimeBarMouseLeave(object xSender, TimeBarMouseLeaveEventArgs xE)
        {
            _ToolTipBox?.Dispose();
            _ToolTipBox = null;
        }

        /// <summary>Rechts das Kontextmenü der Überschrift, links wechselt die Sortierung zwischen Name und Anzahl (L).</summary>
        public static void DbiScheduleStrukturHeaderClick(object xSender, ColumnEventArgs xE)
        {
            if (xE.Button == MouseButtons.Right)
            {
                ContextMenuManager.GetListItemHeaderContextMenu(ManageScheduleGesamtansicht).Show(Cursor.Position);
                return;
            }
            _NachAnzahlSortiert = !_NachAnzahlSortiert;
            ManageScheduleGesamtansicht.Sort(_NachAnzahlSortiert ? 1 : 0);
        }

        /// <summary>Ein Klick auf eine Zeile holt ihren frühesten Auftrag in der Planungstafel ins Bild.</summary>
        public static void DbiScheduleGesamtansichtListClick(object xSender, ListClickEventArgs xE)
        {
            if (xE.Button != MouseButtons.Left || xE.ScheduleItem == null || xE.ScheduleItem.TimeBars.Count == 0) return;
            var xStart = xE.ScheduleItem.TimeBars.OfType<IDbiTimeBar>().Min(xF => xF.Start);
            SchedMainManager.UbScrollToDateTime(xStart, 1);
            ManageScheduleGesamtansicht.ScrollToDateTime(xStart, 1);
        }

        /// <summary>Ein Klick auf einen Auftrag wählt seinen ersten Arbeitsgang in der Planungstafel.</summary>
        public static void TimeBarClick(object xSender, TimeBarClickEventArgs xE)
        {
            if (!(xE.TimeBarItem?.Tag is ubBoBetauf xBetauf)) return;
            var xAg = xBetauf.ArbgangListe.Where(xF => xF.DbiRefArbgangAddedToGraphic).OrderBy(xF => xF.Arbposnr).FirstOrDefault();
            if (xAg == null) return;
            SchedGanttManager.ArbgangClicked(xAg);
            SchedMainManager.EnsureVisibility(xAg);
            SchedMainManager.UbScrollToDateTime(xAg.StartTermin, 1);
        }

        /// <summary>Ohne Schreibrecht bleiben die Aufträge stehen.</summary>
        public static void BeforeTimeBarMove(object xSender, BeforeTimeBarMoveEventArgs xE)
        {
            xE.Cancel = SchedMainManager.NurLeseZugriff || !(xE.TimeBarItem?.Tag is ubBoBetauf);
        }

        /// <summary>
        /// Ein verschobener Auftrag wird über den Dialog des Betriebsauftrags auf den neuen Start geschoben;
        /// danach zeigt die Ansicht den neuen Stand (auch nach Abbruch wieder den alten).
        /// </summary>
        public static void AfterTimeBarMoved(object xSender, AfterTimeBarMovedEventArgs xE)
        {
            if (!(xE.TimeBarItem?.Tag is ubBoBetauf xBetauf)) return;
            using (var xDialog = new lanveNiaBetauf(xBetauf, xE.TimeBarItem.Start, true))
                xDialog.ShowDialog(SchedMainManager.HandleForm);
            SchedGanttManager.ManageScheduleGantt?.Refresh();
            LoadBalken();
        }

        public static void ItemLineHeightChanged(object xSender, EventArgs xE) => ManageScheduleGesamtansicht?.Refresh();
    }
}
