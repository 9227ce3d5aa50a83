/*
 * Hosts a resource schedule chart in a panel and lets the user choose the time scale, zoom, jump
 * to a date and toggle automatic sync. The constructor adds the chart that schedRessourcenManager
 * builds to the panel. It then checks the scale button that matches the stored time type, which
 * fires that button's CheckedChanged handler and applies the stored distance. The scale, zoom and
 * sync handlers write both to the chart manager and to SettingsHelper, so the choices persist. The
 * Shown handler scrolls toward the current date once, and the month calendar is created on demand.
 */
using System;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Gantt.enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Fenster zur Darstellung der Ressourcen
    /// </summary>
    public partial class lanveNiaRessourcenHolderForm : lanveNiaMetroForm
    {
        /// <summary>
        /// Beim ersten laden soll die Ressource scrollen
        /// </summary>
        private bool bisloaded = false;

        /// <summary>
        /// Stays null until showCalendar_Click opens it. A new instance is created each time it is
        /// shown, and it is set back to null when a second click hides it.
        /// </summary>
        private MonthCalendar MonatsKalender;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public lanveNiaRessourcenHolderForm()
        {
            InitializeComponent();
            ubDbiScheduleRessourcen ubscheduleRessourcen = new ubDbiScheduleRessourcen();
            // Needs InitializeComponent to have run first, because the panel is created there and
            // is also passed to InitialOwnSchedule.
            panel.Controls.Add((BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.schedRessourcenManager.InitialOwnSchedule(this.panel)));

            // Setting Checked raises that button's CheckedChanged handler, which unchecks the
            // other scales and loads that scale's stored distance into the chart. A value outside
            // these four cases leaves every scale button unchecked.
            switch (SettingsHelper.ExtSetting.TimeTypeOwnRessource)
            {
                case EnumTimeType.Days:
                    DayTimeType.Checked = true;
                    break;
                case EnumTimeType.Weeks:
                    WeekTimeType.Checked = true;
                    break;
                case EnumTimeType.Months:
                    MonthTimeType.Checked = true;
                    break;
                case EnumTimeType.Years:
                    YearTimeType.Checked = true;
                    break;
            }
        }

        #region Events
        private void automatischeGrafiksynchronisationToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The live flag on the manager and the stored setting are kept equal, so the next
            // session starts with the same sync state.
            schedRessourcenManager.SyncOwnRessourcen = automatischeGrafiksynchronisationToolStripMenuItem.Checked;
            SettingsHelper.ExtSetting.OwnRessourceSync = automatischeGrafiksynchronisationToolStripMenuItem.Checked;
        }

        private void DayTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other buttons fires their handlers, but those act only when checked,
            // so the buttons behave like radio buttons without recursion. With CheckOnClick,
            // clicking the already checked button unchecks it, and nothing happens here, so no
            // scale stays checked.
            if (DayTimeType.Checked)
            {
                YearTimeType.Checked = false;
                MonthTimeType.Checked = false;
                WeekTimeType.Checked = false;
                DayTimeType.Checked = true;

                // Each scale keeps its own distance setting (Tag, Woche, Monat, Jahr), which the
                // zoom handlers update.
                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnRessourceTag;
                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Days;
                SettingsHelper.ExtSetting.TimeTypeOwnRessource = BRIRITOR.Gantt.enums.EnumTimeType.Days;
            }
        }

        private void MonatsKalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Scrolls to one day after the selected start; for example, picking the 10th scrolls
            // to the 11th at midnight. Only visibility is changed here, so showCalendar stays
            // checked.
            schedRessourcenManager.DoScrollToDateTime((sender as MonthCalendar).SelectionStart.AddDays(1), true);
            MonatsKalender.Visible = false;
        }

        private void MonthTimeType_CheckedChanged(object sender, EventArgs e)
        {
            if (MonthTimeType.Checked)
            {
                YearTimeType.Checked = false;
                MonthTimeType.Checked = true;
                WeekTimeType.Checked = false;
                DayTimeType.Checked = false;

                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnRessourceMonat;
                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Months;
                SettingsHelper.ExtSetting.TimeTypeOwnRessource = BRIRITOR.Gantt.enums.EnumTimeType.Months;
            }
        }

        /// <summary>
        /// With CheckOnClick, every click toggles Checked and fires this handler, so it scrolls to
        /// now on both check and uncheck.
        /// </summary>
        private void scrollToToday_CheckedChanged(object sender, EventArgs e)
        {
            schedRessourcenManager.DoScrollToDateTime(DateTime.Now, true);
        }

        private void showCalendar_Click(object sender, EventArgs e)
        {
            //Datumauswahl anzeigen
            if (showCalendar.Checked && MonatsKalender != null)
            {
                MonatsKalender.Hide();
                MonatsKalender = null;
                showCalendar.Checked = false;
            }
            else
            {
                MonatsKalender = new MonthCalendar();
                MonatsKalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MonatsKalender_DateSelected);

                System.Drawing.Point Loc_Calendar = new System.Drawing.Point();

                // The button's Bounds are relative to toolStrip1, and the point is used unchanged
                // as a location on the form.
                Loc_Calendar.X = ((ToolStripButton)sender).Bounds.Location.X;
                Loc_Calendar.Y = ((ToolStripButton)sender).Bounds.Location.Y;

                MonatsKalender.Location = Loc_Calendar;

                this.Controls.Add(MonatsKalender);
                MonatsKalender.Show();

                // Keeps the calendar above the panel and the tool strip, which were added to
                // Controls earlier.
                MonatsKalender.BringToFront();

                showCalendar.Checked = true;
            }
        }

        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {

            // Zooming in adds 2 to the distance; for example, 20 becomes 22. The result is saved
            // under whichever scale is checked, and it is not stored if none is checked.
            schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance + 2;

            if (DayTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceTag = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
            if (WeekTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceWoche = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
            if (MonthTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceMonat = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
            if (YearTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceJahr = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
        }

        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            // Subtracts 2 in the same way as zooming in; for example, 22 becomes 20. No lower
            // limit is applied here.
            schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance - 2;

            if (DayTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceTag = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
            if (WeekTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceWoche = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
            if (MonthTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceMonat = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
            if (YearTimeType.Checked)
                SettingsHelper.IntSetting.TimeDistanceOwnRessourceJahr = schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance;
        }
        private void lanveNiaRessourcenHolderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The autostart setting is cleared on every close except one caused by the owner form
            // closing, where it is kept as it was.
            if (e.CloseReason != CloseReason.FormOwnerClosing)
            {
                SettingsHelper.ExtSetting.OwnDurchlaufAutostart = false;
            }
        }
        private void lanveNiaRessourcenHolderForm_Shown(object sender, EventArgs e)
        {
            // Processes pending window messages so that the form and chart are laid out before the
            // first scroll.
            Application.DoEvents();
            if (!bisloaded)
            {
                // The scroll argument defaults to 3. For an absolute start setting the stored text
                // is parsed, so "5" gives 5. A relative setting gives 1. Unparsable or
                // out-of-range text falls back to 3 through the catch.
                short iScroll = 3;
                try
                {
                    if (!SettingsHelper.ExtSetting.StartzeitpunktWertRelativAktiv)
                        iScroll = short.Parse(SettingsHelper.ExtSetting.StartzeitpunktWert);
                    else
                        iScroll = 1;
                } catch (Exception)
                {
                    iScroll = 3;
                }
                schedRessourcenManager.ManageScheduleOwnRessourcen.ScrollToDateTime(DateTime.Now, iScroll);
                // Limits the initial scroll to the first time the form is shown.
                bisloaded = true;
            }
        }

        private void WeekTimeType_CheckedChanged(object sender, EventArgs e)
        {
            if (WeekTimeType.Checked)
            {
                YearTimeType.Checked = false;
                MonthTimeType.Checked = false;
                WeekTimeType.Checked = true;
                DayTimeType.Checked = false;

                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnRessourceWoche;
                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Weeks;
                SettingsHelper.ExtSetting.TimeTypeOwnRessource = BRIRITOR.Gantt.enums.EnumTimeType.Weeks;
            }
        }

        private void YearTimeType_CheckedChanged(object sender, EventArgs e)
        {
            if (YearTimeType.Checked)
            {
                YearTimeType.Checked = true;
                MonthTimeType.Checked = false;
                WeekTimeType.Checked = false;
                DayTimeType.Checked = false;

                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnRessourceJahr;
                schedRessourcenManager.ManageScheduleOwnRessourcen.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.Years;
                SettingsHelper.ExtSetting.TimeTypeOwnRessource = BRIRITOR.Gantt.enums.EnumTimeType.Years;
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
