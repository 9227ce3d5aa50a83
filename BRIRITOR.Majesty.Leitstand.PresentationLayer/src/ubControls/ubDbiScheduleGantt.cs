/*
 * Builds a new GanttControl for the schedule chart that fills the given splitter panel, configured
 * from SettingsHelper's IntSetting and ExtSetting values. The one method creates the control and
 * sets the resource list width, the selection and weekend colours and an optional bar font. It
 * then sets the visible time window and the display flags. Nothing is stored, so each call returns
 * a fresh control. When the week-view setting is on, it replaces both dates computed just before
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.DataGrid;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class ubDbiScheduleGantt
    {
        public GanttControl GetScheduleGantt(SplitterPanel xPanel)
        {
            var oDbiScheduleGantt = new GanttControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Height = xPanel.Height,
                Width = xPanel.Width,
                AllowDrop = false,
                AllowVertMoves = true
            };

            // A stored width of zero or less falls back to 275.
            oDbiScheduleGantt.RessourceListWidth = SettingsHelper.IntSetting.GanttListWidth > 0 
                ? SettingsHelper.IntSetting.GanttListWidth 
                : 275;

            // Both selection background colours are left empty. Border and fore colour are both
            // built from AktiverAGMarkierungColor, keeping its alpha.
            oDbiScheduleGantt.BarSelectBackColor = Color.Empty;
            oDbiScheduleGantt.BarSelectBackColorTo = Color.Empty;
            oDbiScheduleGantt.BarSelectBorderColor = 
                Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
            oDbiScheduleGantt.BarSelectFillType = EnumFillType.Solid;
            oDbiScheduleGantt.BarSelectForeColor = 
                Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
            // The weekend colour is rebuilt channel by channel from the stored ARGB setting.
            oDbiScheduleGantt.WeekendColor = Color.FromArgb(SettingsHelper.IntSetting.WeekendColor.Alpha,
                SettingsHelper.IntSetting.WeekendColor.Red,
                SettingsHelper.IntSetting.WeekendColor.Green,
                SettingsHelper.IntSetting.WeekendColor.Blue);

            // A null font setting, an empty font name or a size of zero or less leaves the bar
            // font unset.
            if (SettingsHelper.IntSetting.BalkenFont != null && !string.IsNullOrEmpty(SettingsHelper.IntSetting.BalkenFont.FontName) && SettingsHelper.IntSetting.BalkenFont.FontSize > 0)
            {
                FontStyle eFontStyle = FontStyle.Regular;

                if (SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    eFontStyle = FontStyle.Italic;
                }

                // If both flags are set, this step overwrites the italic chosen above, so the
                // check below is what combines them.
                if (SettingsHelper.IntSetting.BalkenFont.FontBold)
                {
                    eFontStyle = FontStyle.Bold;
                }

                if (SettingsHelper.IntSetting.BalkenFont.FontBold && SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    eFontStyle = FontStyle.Bold | FontStyle.Italic;
                }

                oDbiScheduleGantt.TimebarItemFont = new Font(SettingsHelper.IntSetting.BalkenFont.FontName, 
                    SettingsHelper.IntSetting.BalkenFont.FontSize, 
                    eFontStyle);
            }

            {
                // ZeitHorizontInTage decides whether the past value counts days or months. For
                // example, 2 gives now minus 2 days or now minus 2 months, keeping the current
                // time of day.
                oDbiScheduleGantt.FirstDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit* -1) : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit* -1);

                // The loop steps back to the preceding Monday, at most six days. A Thursday start
                // moves back three days, and the time of day is not cleared.
                while (oDbiScheduleGantt.FirstDateTime.DayOfWeek != DayOfWeek.Monday)
                {
                    oDbiScheduleGantt.FirstDateTime = oDbiScheduleGantt.FirstDateTime.AddDays(-1);
                }

                // The end goes forward by ZeitHorizontMonateZukunft in the same unit as the start,
                // with no weekday alignment.
                oDbiScheduleGantt.LastDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft) : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }

            // Week view shows Monday 00:00 to Sunday 23:59:59 of the current week. On a Wednesday,
            // the start is two days earlier.
            if(SettingsHelper.ExtSetting.Wochenansicht)
            {
                oDbiScheduleGantt.FirstDateTime = DateTime.Now.Date;

                while (oDbiScheduleGantt.FirstDateTime.DayOfWeek != DayOfWeek.Monday)
                {
                    oDbiScheduleGantt.FirstDateTime = oDbiScheduleGantt.FirstDateTime.AddDays(-1);
                }

                oDbiScheduleGantt.LastDateTime = oDbiScheduleGantt.FirstDateTime.AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59);
            }

            oDbiScheduleGantt.TimeType = SettingsHelper.ExtSetting.TimeType;
            oDbiScheduleGantt.AlignmentLines = SettingsHelper.ExtSetting.ShowAlignmentLines;
            oDbiScheduleGantt.ShowTimeLines = SettingsHelper.ExtSetting.ShowTimeLines;
            // If no offset is stored, 1 is used.
            oDbiScheduleGantt.VerticalScrollOffset = SettingsHelper.ExtSetting.VertikalScrolloffset.HasValue ? SettingsHelper.ExtSetting.VertikalScrolloffset.Value : 1;
            oDbiScheduleGantt.RessourceGroupBackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
            return oDbiScheduleGantt;
        }
    }
}
