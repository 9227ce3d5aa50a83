/*
 * Lets the user pick a date or range in a month calendar and moves the scheduling views to it.
 * Both a date selection and a checkbox toggle lead into DateChanged, which branches on the
 * checkbox. Unchecked, it sets the Gantt horizon from the external settings, scrolls the Gantt and
 * two other views to the selection start and closes the form. Checked, it rescales the Gantt so
 * the selected days fill the width beside the resource list, and the form stays open.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

public partial class lanveNiaKalenderAuswahl : Form
{
    public lanveNiaKalenderAuswahl()
    {
        InitializeComponent();

        calendar.DateSelected += Calendar_DateSelected;
        // The handler is detached while the stored setting is loaded, so restoring the checkbox
        // neither writes the setting back nor runs DateChanged, which could close the form during
        // construction.
        chkEinzelansicht.CheckedChanged -= chkEinzelansicht_CheckedChanged;
        chkEinzelansicht.Checked = SettingsHelper.IntSetting.GanttGrafikEinzelansicht;
        chkEinzelansicht.CheckedChanged += chkEinzelansicht_CheckedChanged;
    }

    private void Calendar_DateSelected(object xSender, DateRangeEventArgs xE)
    {
        if (chkEinzelansicht.Checked)
        {
            // A single-day selection stores 0 days, because start and end coincide.
            SettingsHelper.IntSetting.GanttGrafikEinzelansichtTage = (calendar.SelectionEnd - calendar.SelectionStart).TotalDays;
        }
        DateChanged(xE.Start, xE.End);
    }

    private void chkEinzelansicht_CheckedChanged(object xSender, EventArgs xE)
    {
        SettingsHelper.IntSetting.GanttGrafikEinzelansicht = chkEinzelansicht.Checked;
        // Passes true, so the view is reset in the unchecked branch, or the current time scale is
        // saved in the checked branch.
        DateChanged(calendar.SelectionStart, calendar.SelectionEnd, true);
    }

    private void DateChanged(DateTime xStart, DateTime xEnde, bool xWithResetView = false)
    {
        DateTime veryFirstDate, veryLastDate;

        if (!chkEinzelansicht.Checked)
        {
            if (xWithResetView)
            {
                SchedGanttManager.ResettView(false);
            }

            var letztstesMontag = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1)
                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            // Steps back one day at a time until it reaches a Monday; a Wednesday, for example,
            // moves back two days. The time of day from DateTime.Now is kept.
            for (veryFirstDate = letztstesMontag; veryFirstDate.DayOfWeek != DayOfWeek.Monday; veryFirstDate = veryFirstDate.AddDays(-1)) { }
            veryLastDate = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft)
                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);

            if (SchedGanttManager.ManageScheduleGantt.FirstDateTime != veryFirstDate)
            {
                SchedGanttManager.ManageScheduleGantt.FirstDateTime = veryFirstDate;
            }
            if (SchedGanttManager.ManageScheduleGantt.LastDateTime != veryLastDate)
            {
                SchedGanttManager.ManageScheduleGantt.LastDateTime = veryLastDate;
            }

            SchedGanttManager.ManageScheduleGantt.ScrollToDateTime(calendar.SelectionStart, 0);
            schedGebirgeManager.DoScrollToDateTime(calendar.SelectionStart.AddDays(1));
            SchedDurchlaufManager.DoScrollToDateTime(calendar.SelectionStart.AddDays(1));

            // Only this branch closes the form; in single view the form stays open for further
            // selections.
            Close();
        }
        else
        {
            SettingsHelper.IntSetting.GanttGrafikEinzelansichtTage = (calendar.SelectionEnd - calendar.SelectionStart).TotalDays;
            if (xWithResetView)
            {
                // Saves the current time type and distance before SetTimeType below replaces them.
                SchedGanttManager.RettTimeType = SchedGanttManager.ManageScheduleGantt.TimeType;
                SchedGanttManager.RettTimeDistance = SchedGanttManager.ManageScheduleGantt.TimeDistance;
            }

            if (xStart.Date == xEnde.Date)
            {
                // Einzelansicht Tag
                var neuerZeitabschnitt = (SchedMainManager.HandleForm.Width - SchedGanttManager.ManageScheduleGantt.RessourceListWidth) / 25;
                // The free width is divided by 25 using integer division; for example, a 1300 px
                // form with a 300 px resource list gives 40.
                SchedMainManager.SetTimeType(EnumTimeType.TimeScaleDay, neuerZeitabschnitt);
            }
            else
            {
                // Einzelansicht Zeitspanne Vollsicht
                var neuerZeitabschnitt = Convert.ToInt32(
                    (SchedMainManager.HandleForm.Width - SchedGanttManager.ManageScheduleGantt.RessourceListWidth) /
                    (xEnde - xStart).TotalDays);
                // Pixels per day, rounded by Convert.ToInt32; for example, 1000 px of free width
                // over a 4-day span gives 250. The span is never zero here, because the dates
                // differ.
                SchedMainManager.SetTimeType(EnumTimeType.TimeScaleOverview, neuerZeitabschnitt);
            }

            SchedGanttManager.ManageScheduleGantt.FirstDateTime = xStart.Date;
            // The end is moved to 23:59:59 so the whole last day is shown, while the start is
            // midnight of the first day.
            SchedGanttManager.ManageScheduleGantt.LastDateTime = xEnde.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
        }
    }
}
