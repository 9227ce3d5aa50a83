using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls
{
    /// <summary>
    /// Planungstafel der Simulation: je ausgewählter Maschine eine Zeile mit Kopien ihrer Balken. Die Balken
    /// lassen sich zeitlich und auf andere Maschinen ziehen; gesperrte (IST-) Balken bleiben stehen. Ein Klick
    /// auf eine Maschine zeigt ihr Kapazitätsgebirge.
    /// </summary>
    public class ubDbiScheduleGanttSimulation : dbiSchedule
    {
        /// <summary>
        /// Builds and returns a new chart; no state of the instance it is called on is used.
        /// </summary>
        public ubDbiScheduleGanttSimulation GetScheduleGanttSimulation(SplitterPanel xPanel, SchedSimulationGanttManager xGanttManager)
        {
            var xAktiv = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.AktiverAGMarkierungColor);
            var xSchedule = new ubDbiScheduleGanttSimulation
            {
                ControlStyle = enumControlStyle.Gantt,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Dock = DockStyle.Fill,
                Height = xPanel.Height,
                Width = xPanel.Width,
                CurrentTimeLine = true,
                AllowHorzMoves = true,
                AllowVertMoves = true,
                DisplayHeader = true,
                HeaderFillType = enumFillType.Gradient,
                HeaderHeight = SettingsHelper.IntSetting.DurchlaufHeaderHeight > 0 ? SettingsHelper.IntSetting.DurchlaufHeaderHeight : 40,
                ListWidth = SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth > 0 ? SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth : 275,
                TipsOnOverBar = true,
                BarSelectBorderColor = xAktiv,
                BarSelectForeColor = xAktiv,
                SelectedStyle = enumSelectedStyle.CurrentRow
            };
            // A null result keeps the control's default bar font.
            var xSchrift = ubDbiScheduleDurchlauf.SchriftAus(SettingsHelper.IntSetting.BalkenFont);
            if (xSchrift != null) xSchedule.TimeBarFont = xSchrift;
            xSchedule.Columns.Add(new dbiColumnItem());
            // Unlike the calendar detail view, the end follows the future horizon: a setting of 3
            // gives now plus 3 days or 3 months, depending on ZeitHorizontInTage.
            xSchedule.Schedules.Add(new dbiScheduleObject
            {
                Start = ubDbiScheduleDurchlauf.Horizontbeginn(),
                End = SettingsHelper.ExtSetting.ZeitHorizontInTage
                    ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft)
                    : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft),
                FirstDayOfWeek = dbiScheduleObject.enumFirstDayOfWeek.Monday,
                WeekendColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekendColor),
                TimeType = SettingsHelper.ExtSetting.TimeType.ToDbiTimeType(),
                TimeFormat = "HH:mm"
            });
            xSchedule.WeekendDays.Add(DayOfWeek.Saturday);
            xSchedule.WeekendDays.Add(DayOfWeek.Sunday);

            xSchedule.ValuePoint += xGanttManager.DbiSchedule3ValuePoint;
            xSchedule.BeforeToolTips += xGanttManager.DbiScheduleSimulationBeforeToolTips;
            xSchedule.TimeBarMouseLeave += xGanttManager.DbiScheduleSimulationTimeBarMouseLeave;
            xSchedule.TimeBarDoubleClick += xGanttManager.TimeBarDoubleClick;
            xSchedule.AfterTimeBarMoved += xGanttManager.DbiScheduleDurchlaufAfterTimeBarMoved;
            // Only ubDbiArbgang bars that are not locked may move; a move of any other bar type is
            // cancelled too.
            xSchedule.BeforeTimeBarMove += (xS, xE) => xE.Cancel = !(xE.TimeBarItem is ubDbiArbgang xBalken) || xBalken.Locked;
            xSchedule.ScrollTrack += (xS, xE) => xGanttManager.ScrollHandle(xE.Value);
            xSchedule.ListClick += (xS, xE) =>
            {
                // Only a left click on a ubDbiKostst row loads its capacity profile; other rows
                // and buttons do nothing.
                if (xE.Button == MouseButtons.Left && xE.ScheduleItem is ubDbiKostst xKostst) xGanttManager.LoadGebirge(xKostst);
            };
            // Writes back to the same setting that sizes the list of this chart and of the
            // calendar detail view.
            xSchedule.ListWidthChanged += (xS, xE) => SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth = xSchedule.ListWidth;
            xSchedule.MouseEnter += (xS, xE) =>
            {
                // Focus is taken on hover only while no form owned by the main form holds focus
                // and InRefreshAll is false, so open dialogs keep their focus.
                if (!SchedMainManager.HandleForm.OwnedForms.Any(xF => xF.ContainsFocus) && !SettingsBusinessLayer.InRefreshAll) xSchedule.Focus();
            };
            return xSchedule;
        }
    }
}
