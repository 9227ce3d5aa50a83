/*
 * Hosts the chart for the own structure. The constructor puts the schedule control from
 * SchedStrukturManager into the panel and restores the saved sync flag and time mode. After that,
 * the tool strip handlers drive that shared static manager. The four time-mode buttons are made to
 * behave as a radio group in code: each handler clears the others, loads that mode's time distance
 * from SettingsHelper.IntSetting, sets the chart's TimeType and saves the mode. The zoom buttons
 * change the time distance in steps of 2 and write it back under the active mode, so each mode
 * keeps its own zoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;


namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaStrukturHolderForm : lanveNiaMetroForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public lanveNiaStrukturHolderForm()
        {
            // Builds the designer controls, which the assignments below depend on. If the stored
            // sync flag is true, checking the menu item raises its CheckStateChanged handler,
            // which passes the flag on to SchedStrukturManager. If the flag is false, the value
            // does not change and no event is raised.
            this.InitializeComponent();

            // Synchstatus lesen
            this.automatischeGrafiksynchronisationToolStripMenuItem.Checked = SettingsHelper.ExtSetting.OwnStrukturSync;

            // neue Eigene Struktur
            new ubDbiScheduleStruktur();

            // aktuelle Struktur anzeigen
            this.panel.Controls.Add(SchedStrukturManager.InitialOwnSchedule(this.panel));

            // Zeitmodus für eigene Struktur einstellen
            switch (SettingsHelper.ExtSetting.TimeTypeOwnStruktur)
            {
                // This runs after the schedule control was added, because setting Checked raises
                // the button's CheckedChanged handler, which reads and writes
                // SchedStrukturManager.ManageScheduleOwnStruktur. Hours maps to the Tag button. A
                // stored value with no case here leaves all four buttons unchecked, and no mode
                // handler runs.
                case EnumTimeType.Hours:
                    this.DayTimeType.Checked = true;
                    break;
                case EnumTimeType.Months:
                    this.MonthTimeType.Checked = true;
                    break;
                case EnumTimeType.Weeks:
                    this.WeekTimeType.Checked = true;
                    break;
                case EnumTimeType.Years:
                    this.YearTimeType.Checked = true;
                    break;
            }

        }

        /// <summary>
        /// Synchronisationsschalter wurde geklickt
        /// </summary>
        /// <param name="sender">Eine MenuItem</param>
        /// <param name="e">EventArgs</param>
        private void automatischeGrafiksynchronisationToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Applies the switch to the manager at once. The next line stores the same value, so
            // the constructor restores it the next time the form opens.
            SchedStrukturManager.SyncOwnStruktur = this.automatischeGrafiksynchronisationToolStripMenuItem.Checked;

            SettingsHelper.ExtSetting.OwnStrukturSync = this.automatischeGrafiksynchronisationToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Tageszeichnung für Grafik aktivieren
        /// </summary>
        /// <param name="sender">Button sender</param>
        /// <param name="e">Event</param>
        private void DayTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // Only the transition to checked does any work. Unchecking the other buttons below
            // re-enters their CheckedChanged handlers, which return at once because their button
            // is then false. Assigning true to this button again raises no second event, since the
            // value does not change.
            if (this.DayTimeType.Checked == true)
            {
                this.YearTimeType.Checked = false;
                this.MonthTimeType.Checked = false;
                this.WeekTimeType.Checked = false;
                this.DayTimeType.Checked = true;
                // Loads the distance the zoom buttons saved for this mode, so switching Tag, then
                // Woche, then Tag returns to the earlier Tag zoom.
                SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnStrukturTag;
                SchedStrukturManager.ManageScheduleOwnStruktur.TimeType = EnumTimeType.Hours;
                SettingsHelper.ExtSetting.TimeTypeOwnStruktur = EnumTimeType.Hours;

                // Überprüfen, ob initiales Grafikobjekt Sichtbar ist und und aktuelle Grafik ist
                if (SchedStrukturManager.ManageScheduleOwnStruktur != null && SchedStrukturManager.ManageScheduleOwnStruktur.Visible == true)
                {
                    // The chart is fully re-rendered only when the manager holds a date range.
                    // DateTime.MinValue in either bound means no range is known; in that case only
                    // the time distance and type are changed.
                    if (SchedStrukturManager.SmallestBeginn != DateTime.MinValue
                        && SchedStrukturManager.LatestEnde != DateTime.MinValue)
                    {
                        // Rendern ganze Grafik

                        if (SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance < 10)
                        {
                            // Lower bound when switching modes: a stored distance of 6 becomes 10
                            // before zooming. The setting itself keeps 6 until a zoom button
                            // writes the current value back.
                            SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = 10;
                        }

                        SchedStrukturManager.ZoomOwnStruktur();

                        // The scroll target is SmallestBeginn, so after a mode switch the view
                        // jumps to the start of the range instead of keeping its position. The
                        // zoom runs first and the repaint last.
                        SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn, true);

                        SchedStrukturManager.ManageScheduleOwnStruktur.Refresh();

                
                    }
                }
            }
        }
        /// <summary>
        /// Datumsauswahl aus Kalender erfolgt. Alle Grafiken scrollen auf
        /// Das Datum
        /// </summary>
        /// <param name="sender">MonatKalender</param>
        /// <param name="e">Event</param>
        /// 
        private void MonatsKalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Scrolls through the manager to the day after the selected one; for example, picking
            // the 3rd scrolls to the 4th. The field and the checked state of showCalendar are left
            // as they are, so the next click on showCalendar takes its hide branch, and a further
            // click opens a new calendar.
            SchedStrukturManager.DoScrollToDateTime((sender as MonthCalendar).SelectionStart.AddDays(1), true);
            // CustomCalendar schließen
            this.MonatsKalender.Visible = false;
        }

        /// <summary>
        /// Monatszeichnung aktivieren
        /// </summary>
        /// <param name="sender">Button Sender</param>
        /// <param name="e">Event</param>
        private void MonthTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // Same sequence as the Tag handler, using the Monat distance and EnumTimeType.Months.
            if (this.MonthTimeType.Checked == true)
            {
                this.YearTimeType.Checked = false;
                this.MonthTimeType.Checked = true;
                this.WeekTimeType.Checked = false;
                this.DayTimeType.Checked = false;

                SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnStrukturMonat;
                SchedStrukturManager.ManageScheduleOwnStruktur.TimeType = EnumTimeType.Months;
                SettingsHelper.ExtSetting.TimeTypeOwnStruktur = EnumTimeType.Months;

                // Überprüfen, ob initiales Grafikobjekt Sichtbar ist und und aktuelle Grafik ist
                if (SchedStrukturManager.ManageScheduleOwnStruktur != null && SchedStrukturManager.ManageScheduleOwnStruktur.Visible == true)
                {
                    if (SchedStrukturManager.SmallestBeginn != DateTime.MinValue
                        && SchedStrukturManager.LatestEnde != DateTime.MinValue)
                    {
                        // Rendern ganze Grafik

                        if (SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance < 10)
                        {
                            SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = 10;
                        }

                        SchedStrukturManager.ZoomOwnStruktur();

                        SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn, true);

                        SchedStrukturManager.ManageScheduleOwnStruktur.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Scrollen der Grafik auf das aktuelle Datum springen
        /// </summary>
        /// <param name="sender">Button sender</param>
        /// <param name="e">Event</param>
        private void scrollToToday_Click(object sender, EventArgs e)
        {
            // Scrolls to the current local date and time, passing the same flag as the calendar
            // and mode handlers.
            SchedStrukturManager.DoScrollToDateTime(DateTime.Now, true);

        }

        /// <summary>
        /// Kalenderanzeige ein-/ausblenden
        /// </summary>
        /// <param name="sender">Button Sender</param>
        /// <param name="e">Event</param>
        private void showCalendar_Click(object sender, EventArgs e)
        {
            // This button has no CheckOnClick, so its Checked state is toggled here by hand.
            // Together with the field, it serves as the flag for whether the calendar is open.
            if (this.showCalendar.Checked == true
                && this.MonatsKalender != null)
            {
                // Hides the calendar and drops the reference. The control itself stays in the
                // form's Controls collection.
                this.MonatsKalender.Hide();
                this.MonatsKalender = null;
                this.showCalendar.Checked = false;
            }
            else
            {
                // A new MonthCalendar is created and wired to DateSelected on each opening, since
                // InitializeComponent declares the field but never creates it.
                this.MonatsKalender = new MonthCalendar();
                this.MonatsKalender.DateSelected += this.MonatsKalender_DateSelected;
                this.MonatsKalender.Location = new Point((sender as ToolStripButton).Bounds.Location.X, (sender as ToolStripButton).Bounds.Location.Y);
                this.Controls.Add(this.MonatsKalender);
                this.MonatsKalender.Show();
                // BringToFront keeps the calendar above the panel and tool strip, which were added
                // to the form earlier.
                this.MonatsKalender.BringToFront();
                this.showCalendar.Checked = true;
            }
        }

        /// <summary>
        /// anzeige vergrößern
        /// </summary>
        /// <param name="sender">Button Sender</param>
        /// <param name="e">Event</param>
        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            // wichtig: First Visible Date vor dem Ändern der Timedistance bestimmen!
            DateTime dt = SchedStrukturManager.ManageScheduleOwnStruktur.FirstVisibleDate();

            // For example, 10 becomes 12. The first visible date was read before this change so
            // that the scroll below can restore the same left edge.
            SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance += 2;
            // nach dem Ändern nochmal zu dem alten FirstVisibleDate scrollen
            SchedStrukturManager.ManageScheduleOwnStruktur.ScrollToDateTime(dt, 0);

            // merken je nach zeitdarstellung
            if (this.DayTimeType.Checked == true)
            {
                // Stores the new distance only under the checked mode, so that mode's handler
                // loads it on the next switch. If no mode is checked, nothing is stored.
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturTag = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
            if (this.WeekTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturWoche = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
            if (this.MonthTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturMonat = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
            if (this.YearTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturJahr = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
        }
        /// <summary>
        /// anzeige verkleinern
        /// </summary>
        /// <param name="sender">Button Sender</param>
        /// <param name="e">Event</param>
        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            // wichtig First Visible Date vor dem Ändern der Timedistance bestimmen!
            DateTime dt = SchedStrukturManager.ManageScheduleOwnStruktur.FirstVisibleDate();
            // For example, 10 becomes 8. No lower bound is applied here; only the mode handlers
            // raise a distance under 10 to 10, so repeated clicks keep lowering it.
            SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance -= 2;
            // nach dem Ändern nochmal zu dem alten FirstVisibleDate scrollen
            SchedStrukturManager.ManageScheduleOwnStruktur.ScrollToDateTime(dt, 0);

            // merken je nach zeitdarstellung
            if (this.DayTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturTag = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
            if (this.WeekTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturWoche = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
            if (this.MonthTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturMonat = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
            if (this.YearTimeType.Checked == true)
            {
                SettingsHelper.IntSetting.TimeDistanceOwnStrukturJahr = SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance;
            }
        }

        private void lanveNiaStrukturHolderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing because the owner form closes leaves OwnStrukturAutostart as it is. Any
            // other reason, such as the user closing this window, clears it.
            if (e.CloseReason != CloseReason.FormOwnerClosing)
            {
                SettingsHelper.ExtSetting.OwnStrukturAutostart = false;
            }
        }

        /// <summary>
        /// Wochenanzeige aktivieren
        /// </summary>
        /// <param name="sender">Button sender</param>
        /// <param name="e">Event</param>
        private void WeekTimeType_CheckedChanged(object sender, EventArgs e)
        {
            // Same sequence as the Tag handler, using the Woche distance and EnumTimeType.Weeks.
            if (this.WeekTimeType.Checked == true)
            {
                this.YearTimeType.Checked = false;
                this.MonthTimeType.Checked = false;
                this.WeekTimeType.Checked = true;
                this.DayTimeType.Checked = false;

                SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnStrukturWoche;
                SchedStrukturManager.ManageScheduleOwnStruktur.TimeType = EnumTimeType.Weeks;
                SettingsHelper.ExtSetting.TimeTypeOwnStruktur = EnumTimeType.Weeks;

                // Überprüfen, ob initiales Grafikobjekt Sichtbar ist und und aktuelle Grafik ist
                if (SchedStrukturManager.ManageScheduleOwnStruktur != null && SchedStrukturManager.ManageScheduleOwnStruktur.Visible == true)
                {
                    if (SchedStrukturManager.SmallestBeginn != DateTime.MinValue
                        && SchedStrukturManager.LatestEnde != DateTime.MinValue)
                    {
                        // Rendern ganze Grafik

                        if (SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance < 10)
                        {
                            SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = 10;
                        }

                        SchedStrukturManager.ZoomOwnStruktur();

                        SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn, true);

                        SchedStrukturManager.ManageScheduleOwnStruktur.Refresh();

                    }
                }
            }
        }

        /// <summary>
        /// Jahresanzeige der Grafik aktivieren
        /// </summary>
        /// <param name="sender">Button sender</param>
        /// <param name="e">Event</param>
        private void YearTimeType_CheckedChanged(object sender, EventArgs e)
        {
            
            // Same check, clearing of the other buttons and loading as the Tag handler, using the
            // Jahr distance and EnumTimeType.Years. This branch ends after the scroll without
            // calling Refresh.
            if (this.YearTimeType.Checked == true)
            {
                this.YearTimeType.Checked = true;
                this.MonthTimeType.Checked = false;
                this.WeekTimeType.Checked = false;
                this.DayTimeType.Checked = false;

                SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = SettingsHelper.IntSetting.TimeDistanceOwnStrukturJahr;
                SchedStrukturManager.ManageScheduleOwnStruktur.TimeType = EnumTimeType.Years;
                SettingsHelper.ExtSetting.TimeTypeOwnStruktur = EnumTimeType.Years;

                // Überprüfen, ob initiales Grafikobjekt Sichtbar ist und und aktuelle Grafik ist
                if (SchedStrukturManager.ManageScheduleOwnStruktur != null && SchedStrukturManager.ManageScheduleOwnStruktur.Visible == true)
                {
                    if (SchedStrukturManager.SmallestBeginn != DateTime.MinValue
                        && SchedStrukturManager.LatestEnde != DateTime.MinValue)
                    {
                        // Rendern ganze Grafik

                        if (SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance < 10)
                        {
                            SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = 10;
                        }

                        SchedStrukturManager.ZoomOwnStruktur();

                        SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn, true);
                    }
                }
            }
        }

    }
}
