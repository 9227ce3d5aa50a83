/*
 * Hosts the own Durchlauf schedule chart, which SchedDurchlaufManager builds inside the designer
 * panel, and connects the toolbar to it. The Tag, Woche, Monat and Jahr buttons act as one
 * exclusive choice. When its button becomes checked, each handler unchecks the others, loads that
 * scale's stored TimeDistance into ManageScheduleOwnDurchlauf, sets its TimeType and saves the
 * choice in ExtSetting. The zoom buttons shift TimeDistance and write it back to the IntSetting
 * slot of whichever scale is checked, so each scale keeps its own zoom. The calendar and Heute
 * buttons scroll the chart through DoScrollToDateTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Updating;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaDurchlaufHolderForm : lanveNiaMetroForm
    {
        public lanveNiaDurchlaufHolderForm()
        {
            // InitializeComponent must run first, because panel and the time-type buttons are
            // created there.
            this.InitializeComponent();

            ubDbiScheduleDurchlauf ownSchedule = new ubDbiScheduleDurchlauf();
            // The schedule control comes from SchedDurchlaufManager, which receives the panel it
            // is placed in.
            this.panel.Controls.Add(SchedDurchlaufManager.InitialOwnSchedule(this.panel)); 

            // Setting Checked raises the button's CheckedChanged, so the matching handler below
            // applies the stored scale and its TimeDistance; any other value leaves every button
            // unchecked and applies no scale here.
            switch (SettingsHelper.ExtSetting.TimeTypeOwnDurchlauf)
            {
                case BRIRITOR.Gantt.enums.EnumTimeType.Days:
                    this.DayTimeType.Checked = true;
                    break;
                case BRIRITOR.Gantt.enums.EnumTimeType.Months:
                    this.MonthTimeType.Checked = true;
                    break;
                case BRIRITOR.Gantt.enums.EnumTimeType.Weeks:
                    this.WeekTimeType.Checked = true;
                    break;
                case BRIRITOR.Gantt.enums.EnumTimeType.Years:
                    this.YearTimeType.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void automatischeGrafiksynchronisationToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The flag takes effect on the manager at once and is also stored in ExtSetting.
            SchedDurchlaufManager.SyncOwnDurchlauf = this.automatischeGrafiksynchronisationToolStripMenuItem.Checked;
            SettingsHelper.ExtSetting.OwnDurchlaufSync = this.automatischeGrafiksynchronisationToolStripMenuItem.Checked;
        }

        private void DayTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // Only the change to checked does any work. Unchecking the other buttons re-enters
            // their handlers with Checked false, and those return at once. Clicking the already
            // checked Tag button unchecks it through CheckOnClick, and nothing else changes, so
            // the chart keeps the day scale.
            if (this.DayTimeType.Checked)
            {
                this.YearTimeType.Checked = false;
                this.MonthTimeType.Checked = false;
                this.WeekTimeType.Checked = false;
                this.DayTimeType.Checked = true;

                // TimeDistance is loaded per scale, for example the day value last saved by the
                // zoom buttons, and then TimeType switches.
                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufTag;
                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Days;
                SettingsHelper.ExtSetting.TimeTypeOwnDurchlauf = BRIRITOR.Gantt.enums.EnumTimeType.Days;
            }
        }

        private void MonatsKalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The selected date is moved forward one day before scrolling, so picking the 10th
            // scrolls to the 11th.
            SchedDurchlaufManager.DoScrollToDateTime((sender as MonthCalendar).SelectionStart.AddDays(1), true);
            this.MonatsKalender.Visible = false;
        }

        private void MonthTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // This follows the same exclusive-scale pattern as the day handler, using the month
            // TimeDistance slot.
            if (this.MonthTimeType.Checked)
            {
                this.YearTimeType.Checked = false;
                this.MonthTimeType.Checked = true;
                this.WeekTimeType.Checked = false;
                this.DayTimeType.Checked = false;

                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufMonat;
                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Months;
                SettingsHelper.ExtSetting.TimeTypeOwnDurchlauf = BRIRITOR.Gantt.enums.EnumTimeType.Months;
            }
        }

        private void scrollToToday_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick toggles this button on each click, and both changes raise the event, so
            // every click scrolls to the current time whatever the checked state.
            SchedDurchlaufManager.DoScrollToDateTime(DateTime.Now, true);
        }

        private void showCalendar_Click(object sender, EventArgs e)
        {
            // Checked is set by hand here, because this button has no CheckOnClick, and together
            // with the field it marks whether the calendar is shown. A click while it is shown
            // hides the calendar and drops it; otherwise a new MonthCalendar is created.
            if (this.showCalendar.Checked && this.MonatsKalender != null)
            {
                this.MonatsKalender.Hide();
                this.MonatsKalender = null;
                this.showCalendar.Checked = false;
            }
            else
            {
                this.MonatsKalender = new MonthCalendar();
                this.MonatsKalender.DateSelected += MonatsKalender_DateSelected;
                
                Point newloc = new Point();
                
                // The button's Bounds are in toolstrip coordinates and are used unchanged as form
                // coordinates.
                newloc.X = (sender as ToolStripButton).Bounds.Location.X;
                newloc.Y = (sender as ToolStripButton).Bounds.Location.Y;
                this.MonatsKalender.Location = newloc;
                
                this.Controls.Add(this.MonatsKalender);
                this.MonatsKalender.Show();
                // Added last, the calendar would sit behind the panel and toolstrip, so
                // BringToFront lifts it above them.
                this.MonatsKalender.BringToFront();

                this.showCalendar.Checked = true;
            }
        }

        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            // Each click adds 2 to TimeDistance, so 20 becomes 22, and the new value is saved into
            // the slot for the checked scale; with no scale checked, the chart changes but nothing
            // is stored.
            SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance + 2;
            
            if (this.DayTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufTag = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }

            if (this.WeekTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufWoche = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }

            if (this.MonthTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufMonat = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            } 
            
            if (this.YearTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufJahr = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }
        }

        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            // This mirrors zoom in: 22 becomes 20 and is saved to the checked scale's slot in the
            // same way.
            SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance - 2;
            
            if (this.DayTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufTag = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }

            if (this.WeekTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufWoche = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }

            if (this.MonthTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufMonat = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }

            if (this.YearTimeType.Checked)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufJahr = SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance;
            }
        }

        private void lanveNiaDurchlaufHolderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing because the owner form closes keeps the autostart setting; any other close
            // reason, such as the user closing this window, clears it.
            if (e.CloseReason != CloseReason.FormOwnerClosing)
            {
                SettingsHelper.ExtSetting.OwnDurchlaufAutostart = false;
            }
        }

        private void WeekTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // This follows the same exclusive-scale pattern as the day handler, using the week
            // TimeDistance slot.
            if (this.WeekTimeType.Checked)
            {
                this.YearTimeType.Checked = false;
                this.MonthTimeType.Checked = false;
                this.WeekTimeType.Checked = true;
                this.DayTimeType.Checked = false;

                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufWoche;
                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Weeks;
                SettingsHelper.ExtSetting.TimeTypeOwnDurchlauf = BRIRITOR.Gantt.enums.EnumTimeType.Weeks;
            }
        }

        private void YearTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // This follows the same exclusive-scale pattern as the day handler, using the year
            // TimeDistance slot.
            if (this.YearTimeType.Checked)
            {
                this.YearTimeType.Checked = true;
                this.MonthTimeType.Checked = false;
                this.WeekTimeType.Checked = false;
                this.DayTimeType.Checked = false;

                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnDurchlaufJahr;
                SchedDurchlaufManager.ManageScheduleOwnDurchlauf.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Years;
                SettingsHelper.ExtSetting.TimeTypeOwnDurchlauf = BRIRITOR.Gantt.enums.EnumTimeType.Years;
            }
        }
    }
}
