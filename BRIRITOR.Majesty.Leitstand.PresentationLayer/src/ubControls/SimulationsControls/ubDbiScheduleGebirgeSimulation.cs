/*
 * Builds a read-only vertical Gantt control for the simulation view and connects its events.
 * GetScheduleGebirgeSimulation is called on an existing instance, where it stores the manager
 * reference. It then creates a second control sized to the given panel and applies settings with
 * fallbacks. It adds one blank column and one schedule object, and returns that new control. The
 * attached handlers belong to the calling instance and read its stored manager. They relabel ruler
 * points by calendar week or by day, and move focus to the manager's control when the mouse
 * enters.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls
{
    public class ubDbiScheduleGebirgeSimulation : dbiSchedule
    {
        /// <summary>
        /// Assigned by GetScheduleGebirgeSimulation, and both handlers dereference it, so they
        /// expect that method to have run on this same instance first.
        /// </summary>
        private SchedSimulationGebirgeManager _RefGebirgeManager;

        /// <summary>
        /// Returns a new control rather than configuring this one; only the manager reference and
        /// the event handlers stay tied to this instance.
        /// </summary>
        public ubDbiScheduleGebirgeSimulation GetScheduleGebirgeSimulation(SplitterPanel xPanel, SchedSimulationGebirgeManager xGebirgeManager)
        {
            _RefGebirgeManager = xGebirgeManager;

            // Every move, resize, drop and new-bar option is off, so the control only displays;
            // the HeaderHeight of 20 is overwritten just below.
            ubDbiScheduleGebirgeSimulation itemQuantityGantt = new ubDbiScheduleGebirgeSimulation
            {
                ControlStyle = enumControlStyle.GanttVert,
                Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right,
                Height = xPanel.Height,
                Width = xPanel.Width,
                CurrentTimeLine = true,
                AllowDrop = false,
                AllowNewBars = false,
                AllowResizeBars = false,
                AllowVertMoves = false,
                AllowHorzMoves = false,
                DisplayTitle = false,
                DisplayHeader = true,
                HeaderFillType = enumFillType.DoubleGradiant_LH,
                HeaderHeight = 20,
            };

            // Zero or less in the setting falls back to a header height of 40.
            if (SettingsHelper.IntSetting.DurchlaufHeaderHeight > 0)
            {
                itemQuantityGantt.HeaderHeight = SettingsHelper.IntSetting.DurchlaufHeaderHeight;
            }
            else
            {
                itemQuantityGantt.HeaderHeight = 40;
            }    
            //Header Schriftarteinstellungen ItemName; auch für Ressourcenname; Wert 0 wird als default-Wert behandelt
            if (SettingsHelper.IntSetting.GebirgeItemHeaderFont != null &&
               !string.IsNullOrEmpty(SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontName) &&
               SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontSize > 0)
            {
                // Bold replaces italic when both flags are read in turn, and the third check sets
                // Bold|Italic when both are true.
                FontStyle fontSTyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontItalic)
                {
                    fontSTyle = FontStyle.Italic;
                }
                if (SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontBold)
                {
                    fontSTyle = FontStyle.Bold;
                }
                if (SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontBold &&
                    SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontItalic)
                {
                    fontSTyle = FontStyle.Bold | FontStyle.Italic;
                }
                itemQuantityGantt.HeaderFont = new Font(SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontName,
                    SettingsHelper.IntSetting.GebirgeItemHeaderFont.FontSize, fontSTyle);
            }

            // The list width comes from the general Gantt setting; zero or less falls back to 275.
            if (SettingsHelper.IntSetting.GanttListWidth > 0)
            {
                itemQuantityGantt.ListWidth = SettingsHelper.IntSetting.GanttListWidth;
            }
            else
            {
                itemQuantityGantt.ListWidth = 275;
            }
            // These handlers are methods of this instance, not of the new control, so they use the
            // _RefGebirgeManager set at the top.
            itemQuantityGantt.ValuePoint += DbiScheduleGebirge_ValuePoint;
            itemQuantityGantt.MouseEnter += dbiScheduleGebirge_MouseEnter;
            //Im Header soll quasi die linke Spalte der Liste ausgeblendet sein; das wird dadurch erreicht, dass der Headertext nicht im Gantt anzuzeigen ist
            //Da sich die Column.Width immer aus der Dbi.WinControl.Schedule.dbiScheduleObject.HeaderFont.Height ergibt:
            var item = new dbiColumnItem
            {
                Text = "",
            };
            itemQuantityGantt.Columns.Add(item);

            //Das eigentliche Gantt
            var schedule = new dbiScheduleObject();
            // As in the end date below, ZeitHorizontInTage chooses between days and months for the
            // configured horizon value.
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
            {
                schedule.Start = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);//siehe unten
            }
            else
            {
                schedule.Start = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);  //Als Startwert aber auf den vorherigen Montag verschieben (siehe unten)
            }
            // A start falling on a Wednesday moves back 2 days to Monday; a Monday is kept
            // unchanged.
            while (schedule.Start.DayOfWeek != System.DayOfWeek.Monday)
            {
                schedule.Start = schedule.Start.AddDays(-1);
            }

            // The end uses the future horizon with the same days or months switch but is not moved
            // to any weekday.
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
            {
                schedule.End = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }
            else
            {
                schedule.End = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }

            schedule.FirstDayOfWeek = dbiScheduleObject.enumFirstDayOfWeek.Monday;
            // Without a stored weekend color the fixed ARGB value (255,192,128) is used.
            if (SettingsHelper.IntSetting.WeekendColor == null)
            {
                schedule.WeekendColor = Color.FromArgb(255, 192, 128);
            } else
            {
                schedule.WeekendColor = Color.FromArgb(SettingsHelper.IntSetting.WeekendColor.Alpha, SettingsHelper.IntSetting.WeekendColor.Red, SettingsHelper.IntSetting.WeekendColor.Green, SettingsHelper.IntSetting.WeekendColor.Blue);
            }
            itemQuantityGantt.WeekendDays.Add(System.DayOfWeek.Saturday);
            itemQuantityGantt.WeekendDays.Add(System.DayOfWeek.Sunday);
            // The time unit comes from settings through ToDbiTimeType, and it decides which branch
            // of the ValuePoint handler changes the ruler text.
            schedule.TimeType = SettingsHelper.ExtSetting.TimeType.ToDbiTimeType();
            schedule.TimeFormat = "HH:mm";
            schedule.SplitRuler = false;
            itemQuantityGantt.TipsOnOverBar = true;
            itemQuantityGantt.Schedules.Add(schedule);

            return itemQuantityGantt;
        }

        /// <summary>
        /// Focus is left alone while the main form owns other forms or a full refresh is running;
        /// otherwise the manager's Gebirge control gets focus.
        /// </summary>
        private void dbiScheduleGebirge_MouseEnter(object sender, System.EventArgs e)
        {
            if (SchedMainManager.HandleForm.OwnedForms.Count() > 0)
                return;
            if (SettingsBusinessLayer.InRefreshAll)
                return;

            _RefGebirgeManager.ManageScheduleGebirge.Focus();
        }

        /// <summary>
        /// Reads the time type from the first schedule of the manager's control, not from the
        /// sender. For Week the label becomes "KW" plus the German calendar week, e.g. "KW 7", and
        /// for Day it becomes the day of the month, e.g. "14". Other time types keep the text as it
        /// arrives.
        /// </summary>
        private void DbiScheduleGebirge_ValuePoint(object sender, ValuePointEventArgs e)
        {
            if (_RefGebirgeManager.ManageScheduleGebirge.Schedules[0].TimeType == enumTimeType.Week)
            {
                e.Text = string.Format("KW {0}", DatumUmrechnungsManager.GetGermanCalendarWeek(e.CurrentTime).Week);
            }
            if (_RefGebirgeManager.ManageScheduleGebirge.Schedules[0].TimeType == enumTimeType.Day)
            {
                e.Text = e.CurrentTime.Day.ToString();
            }

        }
    }
}
