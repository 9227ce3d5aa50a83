using System;
using System.Drawing;
using System.Linq;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using Dbi.WinControl.Schedule;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>Kapazitäten für die Zeilen der Dbi-Schedules (Simulation, Kalenderverwaltung).</summary>
    public static partial class SchedMainManager
    {
        /// <summary>Die Kapazitätsbereiche der Zeile für den Zeitraum des Schedules.</summary>
        public static void LoadKapazitaeten2Graphic(dbiSchedule xSchedule, RessourceItem xItem, ubBoKostgru xKostgru, ubBoKostst xKostst)
        {
            // Without a schedule or with an empty schedule list nothing is drawn; the period
            // always comes from the first schedule only.
            if (xSchedule == null || xSchedule.Schedules.Count == 0) return;
            // No GanttControl is passed, so xNurImZeitraum must be true; otherwise the overload
            // would return at once, and with it the given start and end are used.
            LoadKapazitaeten2Graphic(null, xItem, xKostgru, xKostst, xSchedule.Schedules[0].Start, xSchedule.Schedules[0].End, true);
        }

        /// <summary>Zeigt jede Kalenderposition als Balken der Dbi-Zeile mit ihrer Kapazität in der Farbe ihrer Schicht.</summary>
        public static void LoadKapazitaetsDetailanzeigeItems(BOTerminierungKalender xKalender, ubDbiRessourceItem xItem)
        {
            if (xKalender?.KalenderPos == null || xItem == null) return;
            // The bars are replaced on every call, so repeated loads do not stack.
            xItem.TimeBars.Clear();
            // Deleted positions are skipped, and the bars are added in order of their start.
            foreach (var xPos in xKalender.KalenderPos.Where(xF => !xF.IsDeleted).OrderBy(xF => xF.Beginn))
            {
                // The shift colour is stored as an ARGB integer; positions without a shift get a
                // fixed neutral colour.
                var xFarbe = xPos.Schicht != null ? Color.FromArgb(xPos.Schicht.Color) : Color.LightSteelBlue;
                xItem.TimeBars.Add(new dbiTimeBarItem
                {
                    Start = xPos.Beginn,
                    End = xPos.Ende,
                    Text = xPos.Kapazitaet.ToString("0.##"),
                    BackColor = xFarbe,
                    BackColorTo = xFarbe,
                    TextAlign = dbiTimeBarItem.enumTextAlign.Center,
                    Tag = xPos
                });
            }
        }
    }
}
