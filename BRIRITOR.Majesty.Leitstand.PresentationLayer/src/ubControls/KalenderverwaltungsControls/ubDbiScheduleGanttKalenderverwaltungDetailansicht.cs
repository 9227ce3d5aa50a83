/*
 * Sets up a vertical Gantt control for the calendar detail view, all in the constructor. It fixes
 * how the user can interact with the control and how it is displayed. Header height, fonts, list
 * width and weekend color come from the settings, with fallbacks when they are unset. A single
 * schedule object is added whose range starts on the Monday at or before the configured past
 * horizon and ends 120 months from now.
 */
using System;
using System.Drawing;
using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.KalenderverwaltungsControls
{
    public sealed class ubDbiScheduleGanttKalenderverwaltungDetailansicht : dbiSchedule
    {
        public bool OwnForm = false;

        public ubDbiScheduleGanttKalenderverwaltungDetailansicht()
        {
            ControlStyle = enumControlStyle.GanttVert;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            CurrentTimeLine = true;
            // Bars can be dragged and resized along the time axis only, while vertical moves and
            // drawing new bars are turned off.
            AllowDrop = true;
            AllowNewBars = false;
            AllowResizeBars = true;
            AllowVertMoves = false;
            AllowHorzMoves = true;
            DisplayTitle = false;
            DisplayHeader = true;
            HeaderFillType = enumFillType.DoubleGradiant_LH;
            LockLineHeight = true;
            HeaderHeight = 2; //von null muss weg, da sonst die Auswahl nicht geht
            EditMode = enumEditMode.NoEdit;
            RulerFillType = enumFillType.Solid;
            HeaderBorder = enumBorderType.Raised;
            BarSelectFillType = enumFillType.Solid;
            SelectedStyle = enumSelectedStyle.Dot;

            // A configured header height of zero or less falls back to 40.
            HeaderHeight = SettingsHelper.IntSetting.DurchlaufHeaderHeight > 0 ? SettingsHelper.IntSetting.DurchlaufHeaderHeight : 40;
            //Header Schriftarteinstellungen ItemName; auch für Ressourcenname; Wert 0 wird als default-Wert behandelt
            if (SettingsHelper.IntSetting.DurchlaufItemHeaderFont != null &&
                !string.IsNullOrEmpty(SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontName) &&
                SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontSize > 0)
            {
                // The three checks run in order, so bold alone replaces italic and the last check
                // combines them; e.g. FontItalic=true with FontBold=true goes Italic, then Bold,
                // then Bold|Italic, while italic alone stays Italic.
                FontStyle fontSTyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontItalic)
                {
                    fontSTyle = FontStyle.Italic;
                }
                if (SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontBold)
                {
                    fontSTyle = FontStyle.Bold;
                }
                if (SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontBold &&
                    SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontItalic)
                {
                    fontSTyle = FontStyle.Bold | FontStyle.Italic;
                }
                // This font is only built when the name is non-empty and the size is positive;
                // otherwise the control keeps its own header font.
                HeaderFont = new Font(SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontName,
                    SettingsHelper.IntSetting.DurchlaufItemHeaderFont.FontSize, fontSTyle);
            }
            // As with the header font, a size of zero or less is treated as the default value.
            if (SettingsHelper.IntSetting.BalkenFont != null &&
                 !string.IsNullOrEmpty(SettingsHelper.IntSetting.BalkenFont.FontName) &&
                 SettingsHelper.IntSetting.BalkenFont.FontSize > 0)
            {
                FontStyle fontSTyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    fontSTyle = FontStyle.Italic;
                }
                if (SettingsHelper.IntSetting.BalkenFont.FontBold)
                {
                    fontSTyle = FontStyle.Bold;
                }
                if (SettingsHelper.IntSetting.BalkenFont.FontBold &&
                    SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    fontSTyle = FontStyle.Bold | FontStyle.Italic;
                }
                TimeBarFont = new Font(SettingsHelper.IntSetting.BalkenFont.FontName,
                    SettingsHelper.IntSetting.BalkenFont.FontSize, fontSTyle);
            }

            // A positive machine list width from the simulation settings is used; zero or negative
            // falls back to 275.
            if (SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth > 0)
            {
                ListWidth = SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth;
                SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth = ListWidth;
            }
            else
            {
                ListWidth = 275;
            }
            TipsOnOverBar = false;


            // ZeitHorizontInTage decides whether the past horizon value counts days or months;
            // e.g. a value of 3 moves the start back 3 days or 3 months from now.
            var schedule = new dbiScheduleObject
            {// In GoTo wird bei der Berechnung der zukünftigen und in der Vergangenheit liegenden Monate angesetzt; zum Umrechnen siehe Settings
                Start =
                    SettingsHelper.ExtSetting.ZeitHorizontInTage
                        ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1)
                        : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1),
            };

            // Steps back one day at a time so the range begins on a week boundary; a Thursday
            // start moves back 3 days, a Monday start stays as is.
            while (schedule.Start.DayOfWeek != DayOfWeek.Monday) // Montagsstart
            {
                schedule.Start = schedule.Start.AddDays(-1);
            }

            schedule.DisplayTimeLines = true;
            schedule.TimeLineColor = Color.LightSkyBlue;
            schedule.TimeLineWidth = dbiScheduleObject.enumTimeLineWidth.One;
            // The end does not use a configured future horizon here; it is 120 months from now.
            schedule.End = DateTime.Now.AddMonths(120);
            schedule.FirstDayOfWeek = dbiScheduleObject.enumFirstDayOfWeek.Monday;
            // Without a stored weekend color the fixed ARGB value (255,192,128) is used; otherwise
            // the stored alpha, red, green and blue parts are applied.
            schedule.WeekendColor = SettingsHelper.IntSetting.WeekendColor == null ? Color.FromArgb(255, 192, 128) : Color.FromArgb(SettingsHelper.IntSetting.WeekendColor.Alpha, SettingsHelper.IntSetting.WeekendColor.Red, SettingsHelper.IntSetting.WeekendColor.Green, SettingsHelper.IntSetting.WeekendColor.Blue);
            // Weekend days are registered on the control, while the weekend color is set on the
            // schedule object.
            WeekendDays.Add(DayOfWeek.Saturday);
            WeekendDays.Add(DayOfWeek.Sunday);
            // The time axis counts hours, labelled as HH:mm, with a split ruler.
            schedule.TimeType = enumTimeType.Hour;
            schedule.TimeFormat = @"HH:mm";
            schedule.SplitRuler = true;
            // One empty column is added for the list area beside the bars.
            Columns.Add(new dbiColumnItem());

            // The schedule object is added only after all of its properties are set.
            Schedules.Add(schedule);
        }
    }
}
