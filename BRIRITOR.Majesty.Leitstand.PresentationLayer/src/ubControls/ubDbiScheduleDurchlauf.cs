using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Durchlaufgrafik: die Arbeitsgänge des Betriebsauftrags des angeklickten Arbeitsgangs, je Kostenstelle
    /// eine Zeile, unter der Planungstafel (OwnForm false) oder im eigenen Fenster (OwnForm true).
    /// </summary>
    public class ubDbiScheduleDurchlauf : GanttControl
    {
        /// <summary>
        /// OwnForm decides two things: which time type setting the chart uses, and which manager
        /// slot it is registered in.
        /// </summary>
        public bool OwnForm;

        /// <summary>Erzeugt und verdrahtet eine neue Durchlaufgrafik; sie wird beim SchedDurchlaufManager eingetragen.</summary>
        public ubDbiScheduleDurchlauf GetScheduleDurchlauf(int xWidth, int xHeight, bool xIsOwnForm)
        {
            // The active-operation colour is converted once and used for both the selection border
            // and the selection text.
            var xAktiv = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.AktiverAGMarkierungColor);
            // LastDateTime keeps the current time of day. The same setting counts days or months,
            // depending on ZeitHorizontInTage.
            var xSchedule = new ubDbiScheduleDurchlauf
            {
                Name = "SchedDurchlauf",
                OwnForm = xIsOwnForm,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Width = xWidth,
                Height = xHeight,
                AllowHorzMoves = true,
                AllowVertMoves = false,
                BarSelectBackColor = Color.Empty,
                BarSelectBackColorTo = Color.Empty,
                BarSelectBorderColor = xAktiv,
                BarSelectForeColor = xAktiv,
                BarSelectFillType = EnumFillType.Solid,
                RessourceListWidth = SettingsHelper.IntSetting.GanttListWidth > 0 ? SettingsHelper.IntSetting.GanttListWidth : 275,
                WeekendColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekendColor),
                RessourceGroupBackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor),
                AlignmentLines = SettingsHelper.ExtSetting.ShowAlignmentLines,
                ShowTimeLines = SettingsHelper.ExtSetting.ShowTimeLines,
                TimebarItemFont = SchriftAus(SettingsHelper.IntSetting.BalkenFont),
                FirstDateTime = Horizontbeginn(),
                LastDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage
                    ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft)
                    : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft),
                TimeType = xIsOwnForm ? SettingsHelper.ExtSetting.TimeTypeOwnDurchlauf : SettingsHelper.ExtSetting.TimeType
            };
            xSchedule.TimebarClicked += SchedDurchlaufManager.TimeBarClick;
            xSchedule.AfterTimerbarItemMoved += SchedDurchlaufManager.AfterTimeBarMoved;
            xSchedule.RessourceItemClicked += (xS, xE) =>
            {
                // A click whose args are not RessourceItemClickedEventArgs gives null here, which
                // never equals Right, so no menu opens.
                if ((xE as RessourceItemClickedEventArgs)?.MouseButton == MouseButtons.Right)
                    ContextMenuManager.GetListItemHeaderContextMenu(xSchedule).Show(Cursor.Position);
            };
            xSchedule.MouseWheel += (xS, xE) => xSchedule.HandleMouseWheel(xS, xE);

            // The own-window chart and the embedded chart have separate slots, so building one
            // leaves the other registered. A second call with the same flag replaces the earlier
            // chart.
            if (xIsOwnForm) SchedDurchlaufManager.ManageScheduleOwnDurchlauf = xSchedule;
            else SchedDurchlaufManager.ManageScheduleDurchlauf = xSchedule;
            return xSchedule;
        }

        /// <summary>Nimmt Zeilen, Balken, Verbindungen und Bereiche heraus.</summary>
        public void Clear()
        {
            ClearTimebarItems();
            RessourceItems.Clear();
            Links.Clear();
            TimebarItemsToFront.Clear();
            // Redrawn last, so the repaint sees the emptied collections.
            RefreshGraphs();
        }

        /// <summary>Beginn des Planungshorizonts, auf den vorigen Montag gelegt (wie in den übrigen Grafiken).</summary>
        internal static DateTime Horizontbeginn()
        {
            // The time of day is kept. A start on Thursday 14:30 steps back three days to Monday
            // 14:30.
            var xBeginn = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(-SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit)
                : DateTime.Now.AddMonths(-SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit);
            while (xBeginn.DayOfWeek != DayOfWeek.Monday) xBeginn = xBeginn.AddDays(-1);
            return xBeginn;
        }

        /// <summary>Die Schrift einer Schrifteinstellung, ohne Namen oder Größe keine.</summary>
        internal static Font SchriftAus(FontSetting xSetting) =>
            xSetting == null || string.IsNullOrEmpty(xSetting.FontName) || xSetting.FontSize <= 0 ? null : xSetting.Font;
    }
}
