using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Markiert zum gewählten Arbeitsgang den Tag, an dem die letzte offene Bestellung für ihn eintrifft: seine
    /// Außer-Haus-Bestellungen und die Materialbestellungen, die seinem Betriebsauftrag zugeordnet sind.
    /// </summary>
    public static class BestellterminCustomAreaManager
    {
        /// <summary>
        /// Tag on every area this class adds, so HideCustomArea removes only these and leaves other
        /// areas on the charts.
        /// </summary>
        private const string TaskId = "BestellterminArea";

        /// <summary>
        /// Null charts are skipped, so Hide and Show also work when only some views exist.
        /// </summary>
        private static IEnumerable<GanttControl> Grafiken() =>
            new[] { SchedGanttManager.ManageScheduleGantt, schedGebirgeManager.ManageScheduleGebirge, SchedDurchlaufManager.ManageScheduleDurchlauf,
                    SchedStrukturManager.ManageScheduleStruktur, SchedStrukturManager.ManageScheduleOwnStruktur }.Where(xF => xF != null);

        public static void HideCustomArea()
        {
            foreach (var xGrafik in Grafiken()) xGrafik.Areas.RemoveAll(xF => xF.TaskID == TaskId);
        }

        public static void ShowCustomArea(ubBoArbeitsgang xArbgang)
        {
            // Removing first keeps at most one marker per chart, and every early return below
            // leaves none.
            HideCustomArea();
            if (!SettingsHelper.ExtSetting.BestellterminMarkierungEinblendenAktivierung || xArbgang?.BetaufItem == null) return;

            var xBestellungen = xArbgang.Bestpolist.Concat(xArbgang.BetaufItem.OffeneMaterialBestellungen.Where(xF => xF.IstBAZugeordnet))
                .Where(xF => xF.Restmenge > 0).ToList();
            if (!xBestellungen.Any()) return;

            // Date drops the time, so a latest delivery at 14:30 marks that day from midnight to
            // the next midnight.
            var xTag = xBestellungen.Max(xF => xF.LieferDatum).Date;
            var xFarbe = SettingsHelper.ExtSetting.BestellterminVerschiebungColor;
            var xBereich = new GanttArea
            {
                Start = xTag,
                End = xTag.AddDays(1),
                BackgroundColor = Color.FromArgb(10, xFarbe.Red, xFarbe.Green, xFarbe.Blue),
                BackgroundColorTo = Color.FromArgb(xFarbe.Alpha, xFarbe.Red, xFarbe.Green, xFarbe.Blue),
                FillType = EnumFillType.GradientVertical,
                TaskID = TaskId,
                Layer = 1
            };
            // The same GanttArea instance is added to every chart.
            foreach (var xGrafik in Grafiken()) xGrafik.Areas.Add(xBereich);
        }
    }
}
