using System;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Kapazitätsgebirge: die Auslastung der gewählten Kostenstelle (oder Kostengruppe) je Tag in Prozent,
    /// als Balken in einer 200 hohen Zeile mit der Prozentskala (schedGebirgeManager).
    /// </summary>
    public class ubDbiScheduleGebirge : GanttControl
    {
        /// <summary>Die Balkenfläche hat ihre Größe geändert: die Balken werden neu berechnet.</summary>
        public event EventHandler GanttGraphSizeChanged;

        /// <summary>
        /// The capacity chart fills the panel and its bars cannot be moved in either direction.
        /// This builder registers the chart with no manager.
        /// </summary>
        public ubDbiScheduleGebirge getScheduleGebirge(SplitterPanel xPanel)
        {
            // The header font falls back to the panel's font when the setting lacks a name or a
            // positive size. The horizon start comes from Horizontbeginn, like the Durchlauf
            // chart's.
            var xSchedule = new ubDbiScheduleGebirge
            {
                Name = "SchedGebirge",
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Width = xPanel.Width,
                Height = xPanel.Height,
                AllowHorzMoves = false,
                AllowVertMoves = false,
                RessourceListWidth = SettingsHelper.IntSetting.GanttListWidth > 0 ? SettingsHelper.IntSetting.GanttListWidth : 275,
                WeekendColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekendColor),
                ShowTimeLines = SettingsHelper.ExtSetting.ShowTimeLines,
                Font = ubDbiScheduleDurchlauf.SchriftAus(SettingsHelper.IntSetting.GebirgeItemHeaderFont) ?? xPanel.Font,
                FirstDateTime = ubDbiScheduleDurchlauf.Horizontbeginn(),
                LastDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage
                    ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft)
                    : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft),
                TimeType = SettingsHelper.ExtSetting.TimeType
            };
            xSchedule.RessourceItemClicked += schedGebirgeManager.DbiScheduleGebirgeHeaderClick;
            // Forwards size changes of the inner graph area with the chart itself as sender, so
            // subscribers receive the control and not its inner graph.
            xSchedule.GanttGraph.SizeChanged += (xS, xE) => xSchedule.GanttGraphSizeChanged?.Invoke(xSchedule, xE);
            xSchedule.MouseWheel += (xS, xE) => xSchedule.HandleMouseWheel(xS, xE);
            return xSchedule;
        }
    }
}
