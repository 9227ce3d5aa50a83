/*
 * Builds a resource Gantt chart control and sets it up from the settings: selection colours, the
 * bar font, the width of the resource list, the weekend colour and a time horizon whose start is
 * moved back to a Monday. GetScheduleRessourcen does not set up the instance it is called on. It
 * creates and returns a new control, so the caller needs an existing instance to call it. Gantt
 * events on the new control are routed to schedRessourcenManager, some through local handlers. The
 * control is then stored in one of two manager slots, chosen by whether it lives in its own form.
 */
#region(imports)

using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class ubDbiScheduleRessourcen : BRIRITOR.Gantt.GanttControl
    {
        #region(Public Fields)
        /// <summary>
        /// Copied from xIsOwnForm when the control is built. The choice of manager slot below reads
        /// the parameter, not this field.
        /// </summary>
        public bool OwnForm = false;
        #endregion
        /// <summary>
        /// The anchor on all four sides makes the returned control resize with its parent. xWidth
        /// and xHeight only set its starting size.
        /// </summary>
        public ubDbiScheduleRessourcen GetScheduleRessourcen(Int32 xWidth, Int32 xHeight, bool xIsOwnForm)
        {

            // The selection back colours are Color.Empty, and the border and text colours come
            // from the same active-marker setting. A selected bar is therefore set apart mainly by
            // its outline and text colour. Vertical moves are allowed and horizontal moves are
            // not.
            var wScheduleRessourcen = new ubDbiScheduleRessourcen
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Height = xHeight,
                Width = xWidth,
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
                OwnForm = xIsOwnForm,
                AllowVertMoves = true,
                AllowHorzMoves = false
            };

            wScheduleRessourcen.Name = "SchedRessourcen";
            wScheduleRessourcen.RessourceMinHeight = 1;

            if (SettingsHelper.IntSetting.RessourcenItemHeaderFont != null &&
                !string.IsNullOrEmpty(SettingsHelper.IntSetting.RessourcenItemHeaderFont.FontName) &&
                SettingsHelper.IntSetting.RessourcenItemHeaderFont.FontSize > 0)
            {
                bool wFontItalic = SettingsHelper.IntSetting.RessourcenItemHeaderFont.FontItalic;
                bool wFontBold = SettingsHelper.IntSetting.RessourcenItemHeaderFont.FontBold;

                FontStyle wFontStyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.RessourcenItemHeaderFont.FontBold)
                    wFontStyle = FontStyle.Bold;
                if (SettingsHelper.IntSetting.RessourcenItemHeaderFont.FontItalic)
                    wFontStyle = FontStyle.Italic;
            }

            // A style is built only when the setting has a name and a positive size. Both flags
            // give Bold | Italic, bold alone gives Bold, and italic alone gives Italic.
            if (SettingsHelper.IntSetting.BalkenFont != null &&
                !string.IsNullOrEmpty(SettingsHelper.IntSetting.BalkenFont.FontName) &&
                SettingsHelper.IntSetting.BalkenFont.FontSize > 0)
            {
                FontStyle wFontStyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.BalkenFont.FontItalic)
                    wFontStyle = FontStyle.Italic;

                if (SettingsHelper.IntSetting.BalkenFont.FontBold)
                    wFontStyle = FontStyle.Bold;

                if (SettingsHelper.IntSetting.BalkenFont.FontBold && SettingsHelper.IntSetting.BalkenFont.FontItalic)
                    wFontStyle = FontStyle.Bold | FontStyle.Italic;

                // If the check above fails, no Font is assigned here and the control keeps
                // whatever TimebarItemFont it already has.
                wScheduleRessourcen.TimebarItemFont = new Font(SettingsHelper.IntSetting.BalkenFont.FontName,
                    SettingsHelper.IntSetting.BalkenFont.FontSize, wFontStyle);
            }

            // A width of zero or less in the setting falls back to 275.
            if (SettingsHelper.IntSetting.GanttListWidth > 0)
                wScheduleRessourcen.RessourceListWidth = SettingsHelper.IntSetting.GanttListWidth;
            else
                wScheduleRessourcen.RessourceListWidth = 275;

            wScheduleRessourcen.WeekendColor = Color.FromArgb(SettingsHelper.IntSetting.WeekendColor.Alpha,
                SettingsHelper.IntSetting.WeekendColor.Red,
                SettingsHelper.IntSetting.WeekendColor.Green,
                SettingsHelper.IntSetting.WeekendColor.Blue);
            wScheduleRessourcen.AlignmentLines = SettingsHelper.ExtSetting.ShowAlignmentLines;

            // Tooltip, mouse-out, list-click and bar-moved events go straight to the manager.
            // Click and double-click go through local handlers that first check the event-args
            // type.
            wScheduleRessourcen.OnTimebarShowTooltip +=
                new EventHandler(schedRessourcenManager.DbiSchedule3BeforeToolTips);
            wScheduleRessourcen.OnTimebarItemMouseOut +=
                new EventHandler(schedRessourcenManager.DbiSchedule3TimeBarMouseLeave);
            wScheduleRessourcen.RessourceItemClicked += new EventHandler(schedRessourcenManager.SchedRessourcenListClick);
            
            wScheduleRessourcen.AfterTimerbarItemMoved += new EventHandler(schedRessourcenManager.DbiScheduleRessourcenAfterTimeBarMoved);
            wScheduleRessourcen.TimebarClicked += new EventHandler(dbiScheduleRessourcen_TimeBarClick);
            wScheduleRessourcen.TimebarDoubleClicked += new EventHandler(dbiScheduleRessourcen_TimeBarDoubleClick);
            
            wScheduleRessourcen.MouseEnter += new EventHandler(dbiScheduleRessourcen_MouseEnter);
            wScheduleRessourcen.MouseWheel += DbiScheduleRessourcen_MouseWheel;
            wScheduleRessourcen.RessourceItemHeightChanged += DbiScheduleRessourcen_RessourceItemHeightChanged;

            // The past horizon counts days when ZeitHorizontInTage is set and months otherwise.
            // For example, a value of 3 with the flag off gives today minus three months.
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
                wScheduleRessourcen.FirstDateTime = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            else
                wScheduleRessourcen.FirstDateTime = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);

            //Montag holen
            if (wScheduleRessourcen.FirstDateTime.DayOfWeek != DayOfWeek.Monday)
                do
                {
                    // Steps back one day at a time until the date is a Monday. A Thursday start
                    // moves back three days. The time of day taken from DateTime.Now is kept.
                    wScheduleRessourcen.FirstDateTime = wScheduleRessourcen.FirstDateTime.AddDays(-1);
                } while (wScheduleRessourcen.FirstDateTime.DayOfWeek != DayOfWeek.Monday);

            // The end of the horizon is counted forward from now with the same day/month rule.
            // Unlike the start, it is not aligned to a weekday.
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
                wScheduleRessourcen.LastDateTime = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            else
                wScheduleRessourcen.LastDateTime = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);

            wScheduleRessourcen.RessourceGroupBackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);

            wScheduleRessourcen.TimeType = SettingsHelper.ExtSetting.TimeType;

            // Only one of the two slots is written per call. A later call with the same flag
            // replaces the control stored there before.
            if(!xIsOwnForm)
                schedRessourcenManager.ManageScheduleRessourcen = wScheduleRessourcen;
            else
                schedRessourcenManager.ManageScheduleOwnRessourcen = wScheduleRessourcen;
            return wScheduleRessourcen;
        }

        
        /// <summary>
        /// Passes the height change on to the manager unchanged, with the original sender.
        /// </summary>
        private void DbiScheduleRessourcen_RessourceItemHeightChanged(object xSender, EventArgs xE)
        {
            schedRessourcenManager.LineItemHeightChanged(xSender, xE);
        }

        /// <summary>
        /// The cast relies on this handler only being attached to ubDbiScheduleRessourcen
        /// instances. Any other sender type would throw InvalidCastException.
        /// </summary>
        private void DbiScheduleRessourcen_MouseWheel(object sender, MouseEventArgs e)
        {
            ((ubDbiScheduleRessourcen)sender).HandleMouseWheel(sender, e);
        }

        private void DbiScheduleGanttUserDrawnRulerTitle(object xSender, EventArgs xE)
        {
        }
        /// <summary>
        /// Nothing is focused while the main form owns other forms or a full refresh is running.
        /// Otherwise the control in the ManageScheduleRessourcen slot gets focus, whichever
        /// instance raised the event.
        /// </summary>
        private void dbiScheduleRessourcen_MouseEnter(object xSender, EventArgs e)
        {
            if (SchedMainManager.HandleForm.OwnedForms.Count() > 0 || SettingsBusinessLayer.InRefreshAll)
                return;

            schedRessourcenManager.ManageScheduleRessourcen.Focus();
        }

        private void dbiScheduleRessourcen_TimeBarClick(object xSender, EventArgs xE)
        {
            // The as-cast yields null for any other EventArgs type. Such clicks are dropped
            // without reaching the manager.
            var e = xE as BRIRITOR.Gantt.TimebarClickedEventArgs;
            if (e == null)
                return;

            schedRessourcenManager.TimeBarClick(xSender, e);
        }

        private void dbiScheduleRessourcen_TimeBarDoubleClick(object xSender, EventArgs xE)
        {
            // Uses the same type filter as the single click, so only TimebarClickedEventArgs reach
            // the manager's double-click handling.
            var e = xE as BRIRITOR.Gantt.TimebarClickedEventArgs;
            if (e == null)
                return;

            schedRessourcenManager.TimeBarDoubleClick(xSender, e);
        }

        /// <summary>
        /// Forwards to the same manager method as DbiScheduleRessourcen_RessourceItemHeightChanged.
        /// </summary>
        private void DbiScheduleRessourcenItemLineHeightChanged(object xSender, EventArgs xE)
        {
            schedRessourcenManager.LineItemHeightChanged(xSender, xE);
        }        
    }
}
