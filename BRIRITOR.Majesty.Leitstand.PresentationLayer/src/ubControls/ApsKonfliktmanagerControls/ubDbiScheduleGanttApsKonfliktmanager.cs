/*
 * Builds a new Gantt control for the APS conflict manager that fills a splitter panel below a
 * 25-pixel strip. Selection colours come from `AktiverAGMarkierungColor`, and an optional bar font
 * comes from `IntSetting.BalkenFont`. The visible time range reaches a configured number of months
 * or days into the past, moved back to a Monday, and a configured number into the future.
 * `SettingsHelper.ExtSetting` is read without a null check, so settings must be loaded before the
 * call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.ApsKonfliktmanagerControls
{
    public class ubDbiScheduleGanttApsKonfliktmanager
    {
        /// <summary>
        /// The control is not added to `xPanel`; the caller must add it. For example, a
        /// 400-pixel-high panel gives a 375-pixel chart at y = 25, and the anchors keep that gap on
        /// resize.
        /// </summary>
        public GanttControl GetScheduleGanttApsKonfliktmanager(SplitterPanel xPanel)
        {
            var retVal = new GanttControl()
            {
                Name = "SchedKonfliktGantt",
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Height = xPanel.Height - 25,
                Width = xPanel.Width,
                Top = 25,
                AllowDrop = false,
                AllowVertMoves = true,
                AllowHorzMoves = true,
                BarSelectBackColor = Color.Empty,
                BarSelectBackColorTo = Color.Empty,
                BarSelectBorderColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                                          SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                                          SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                                          SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue),
                BarSelectFillType = EnumFillType.Solid,
                BarSelectForeColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                                          SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                                          SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                                          SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue),

                TimeType = EnumTimeType.Hours,
                TimeDistance = 60,
            };

            // Without a configured font name or with a size of zero or less the chart keeps its
            // default bar font.
            if (SettingsHelper.IntSetting.BalkenFont != null &&
                !string.IsNullOrEmpty(SettingsHelper.IntSetting.BalkenFont.FontName) &&
                SettingsHelper.IntSetting.BalkenFont.FontSize > 0)
            {
                // Italic alone, bold alone, or both; the third check exists because the bold
                // branch replaces an italic style already chosen.
                var fontStyleNeu = FontStyle.Regular;

                if (SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    fontStyleNeu = FontStyle.Italic;
                }

                if (SettingsHelper.IntSetting.BalkenFont.FontBold)
                {
                    fontStyleNeu = FontStyle.Bold;
                }

                if (SettingsHelper.IntSetting.BalkenFont.FontBold && SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    fontStyleNeu = FontStyle.Bold | FontStyle.Italic;
                }

                retVal.TimebarItemFont = new Font(SettingsHelper.IntSetting.BalkenFont.FontName, SettingsHelper.IntSetting.BalkenFont.FontSize, fontStyleNeu);
            }
            // Refers to the same control as `retVal`, so the date range set below belongs to the
            // returned chart.
            var zeitLeisteInMonaten = retVal;

            // `ZeitHorizontInTage` switches the unit of the same count. With a value of 2, the
            // start is two days back in day mode and two months back otherwise.
            if ( SettingsHelper.ExtSetting.ZeitHorizontInTage )
            {
                zeitLeisteInMonaten.FirstDateTime = DateTime.Now.AddDays( SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1 );
            }
            else
            {
                zeitLeisteInMonaten.FirstDateTime = DateTime.Now.AddMonths( SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1 );
            }

            // Steps back one day at a time until Monday, keeping the time of day. A Thursday start
            // takes three steps, and a Monday start takes none.
            while ( zeitLeisteInMonaten.FirstDateTime.DayOfWeek != DayOfWeek.Monday )
            {
                zeitLeisteInMonaten.FirstDateTime = zeitLeisteInMonaten.FirstDateTime.AddDays( -1 );
            }

            // The end is not rounded to a weekday; it uses the same unit switch with
            // `ZeitHorizontMonateZukunft`.
            if ( !SettingsHelper.ExtSetting.ZeitHorizontInTage )
            {
                zeitLeisteInMonaten.LastDateTime = DateTime.Now.AddMonths( SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft );
            }
            else
            {
                zeitLeisteInMonaten.LastDateTime = DateTime.Now.AddDays( SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft );
            }

            return retVal;
        }
    }
}
