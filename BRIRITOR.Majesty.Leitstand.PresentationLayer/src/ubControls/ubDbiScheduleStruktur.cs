/*
 * Builds a Gantt control for the schedule structure and turns a left-button drag across its time
 * area into a zoom. GetScheduleStruktur creates the control, styles it from the settings, wires
 * its events to handlers here and in the static SchedStrukturManager, and registers it there in
 * one of two slots. A press records the start point. The release converts the dragged span into
 * dates, saves the current time scale and left edge, and then steps the scale until the chosen end
 * date reaches the right edge. A click on empty area or on a time bar while zoomed calls
 * ResettView, which restores the saved scale and scrolls back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// The handlers wired by GetScheduleStruktur run on the instance that created the control. The
    /// drag fields below therefore belong to that creating instance, and _DbiScheduleStruktur
    /// points at the control it created.
    /// </summary>
    public class ubDbiScheduleStruktur : GanttControl
    {
        #region member variables
        /// <summary>
        /// Chooses the manager slot the control is registered in and how zoom and reset scroll.
        /// False scrolls through SchedMainManager.UbScrollToDateTime; true scrolls the control
        /// itself with ScrollToDateTime.
        /// </summary>
        public bool OwnForm;
        /// <summary>
        /// Set to -1 at the start of every mouse up.
        /// </summary>
        public int RettStyle;

        /// <summary>
        /// Holds the control from the latest GetScheduleStruktur call; the handlers read its
        /// selection and convert X positions with it.
        /// </summary>
        private ubDbiScheduleStruktur _DbiScheduleStruktur;

        /// <summary>
        /// Set by a press made while no bars are selected; cleared on the release paths.
        /// </summary>
        private bool _HaveMouse;

        /// <summary>
        /// Second corner of the drag rectangle in screen coordinates; an X of -1 means no corner
        /// was recorded, so the release draws nothing.
        /// </summary>
        private Point _PtLast;

        /// <summary>
        /// Press position in screen coordinates, passed to the rectangle drawing.
        /// </summary>
        private Point _PtOriginal;
        /// <summary>
        /// Press position in client coordinates, used to turn the drag start X into a date.
        /// </summary>
        private Point _PtOriginalForDate;

        /// <summary>
        /// Date at the left edge of the time area before zooming; ResettView scrolls back to it.
        /// </summary>
        private DateTime _RettStartView;

        #endregion member variables


        /// <summary>
        /// DateTime.MinValue for both dates keeps the horizon computed from the settings.
        /// </summary>
        public ubDbiScheduleStruktur GetScheduleStruktur(int xWidth, int xHeight, bool xIsOwnForm)
        {
            return GetScheduleStruktur(xWidth, xHeight, xIsOwnForm, DateTime.MinValue, DateTime.MinValue);
        }


        public ubDbiScheduleStruktur GetScheduleStruktur(
            int xWidth,
            int xHeight,
            bool xIsOwnForm,
            DateTime xFirstVisibleDate,
            DateTime xLastVisibleDate)
        {
            // Anchored on all four sides so it resizes with its parent; drop and vertical moves
            // are disabled.
            _DbiScheduleStruktur = new ubDbiScheduleStruktur
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Height = xHeight,
                Width = xWidth,
                AllowDrop = false,
                AllowVertMoves = false,
                OwnForm = xIsOwnForm
            };

            _DbiScheduleStruktur.WeekendColor = Color.FromArgb(
                SettingsHelper.IntSetting.WeekendColor.Alpha,
                SettingsHelper.IntSetting.WeekendColor.Red,
                SettingsHelper.IntSetting.WeekendColor.Green,
                SettingsHelper.IntSetting.WeekendColor.Blue);
            // Uses the configured list width if it is positive, otherwise 275 pixels.
            _DbiScheduleStruktur.RessourceListWidth = SettingsHelper.IntSetting.GanttListWidth > 0
                ? SettingsHelper.IntSetting.GanttListWidth
                : 275;
            // Selected bars get no fill colour; the border and the text both use the active-step
            // marker colour.
            _DbiScheduleStruktur.BarSelectBackColor = Color.Empty;
            _DbiScheduleStruktur.BarSelectBackColorTo = Color.Empty;
            _DbiScheduleStruktur.BarSelectBorderColor = Color.FromArgb(
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
            _DbiScheduleStruktur.BarSelectFillType = EnumFillType.Solid;
            _DbiScheduleStruktur.BarSelectForeColor = Color.FromArgb(
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
            // Tooltip and mouse-leave go straight to the static manager; the other events go to
            // this instance's handlers.
            _DbiScheduleStruktur.OnTimebarShowTooltip += SchedStrukturManager.DbiScheduleStrukturBeforeToolTips;
            _DbiScheduleStruktur.OnTimebarItemMouseOut += SchedStrukturManager.DbiScheduleStrukturTimeBarMouseLeave;
            _DbiScheduleStruktur.TimebarClicked += DbiScheduleStrukturTimeBarClick;
            _DbiScheduleStruktur.MouseEnter += DbiScheduleStrukturMouseEnter;
            _DbiScheduleStruktur.MouseWheel += _DbiScheduleStruktur_MouseWheel;
            _DbiScheduleStruktur.MouseMove += DbiScheduleStrukturMouseMove;
            _DbiScheduleStruktur.MouseDown += DbiScheduleStrukturMouseDown;
            _DbiScheduleStruktur.MouseUp += DbiScheduleStrukturMouseUp;
            _DbiScheduleStruktur.Click += DbiScheduleStrukturClick;
            _DbiScheduleStruktur.AfterTimerbarItemMoved += DbiScheduleStrukturAfterTimeBarMoved;

            _DbiScheduleStruktur.AlignmentLines = SettingsHelper.ExtSetting.ShowAlignmentLines;
            // Counts ZeitHorizontMonateVergangenheit back as days when ZeitHorizontInTage is set,
            // otherwise as months.
            _DbiScheduleStruktur.FirstDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1)
                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            // Steps back to a Monday and keeps the time of day; a Thursday moves back three days,
            // and a Monday stays as it is.
            while (_DbiScheduleStruktur.FirstDateTime.DayOfWeek != DayOfWeek.Monday)
                _DbiScheduleStruktur.FirstDateTime = _DbiScheduleStruktur.FirstDateTime.AddDays(-1);
            // The end is always counted in months ahead, whatever ZeitHorizontInTage says.
            _DbiScheduleStruktur.LastDateTime =
                DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);

            // Explicit dates override the computed horizon.
            if (xFirstVisibleDate != DateTime.MinValue) _DbiScheduleStruktur.FirstDateTime = xFirstVisibleDate;
            if (xLastVisibleDate != DateTime.MinValue) _DbiScheduleStruktur.LastDateTime = xLastVisibleDate;

            // Later handlers reach the control through these slots, so each slot holds the last
            // control created for its kind.
            if (!xIsOwnForm)
                SchedStrukturManager.ManageScheduleStruktur = _DbiScheduleStruktur;
            else
                SchedStrukturManager.ManageScheduleOwnStruktur = _DbiScheduleStruktur;

            _DbiScheduleStruktur.ShowTimeLines = SettingsHelper.ExtSetting.ShowTimeLines;
            return _DbiScheduleStruktur;
        }

        /// <summary>
        /// Forwards the wheel to the registered control of the same kind as the sender.
        /// </summary>
        private void _DbiScheduleStruktur_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!((sender as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm)
                SchedStrukturManager.ManageScheduleStruktur.HandleMouseWheel(sender, e);
            else
                SchedStrukturManager.ManageScheduleOwnStruktur.HandleMouseWheel(sender, e);
        }

        private static void DbiScheduleStrukturAfterTimeBarMoved(object xSender, EventArgs xE)
        {
            var timebarMovedEvent = xE as AfterTimebarItemMovedEventArgs;
            // Other argument types are ignored.
            if (timebarMovedEvent == null) return;
            SchedStrukturManager.AfterTimeBarMoved(xSender, timebarMovedEvent);
        }

        private static void DbiScheduleStrukturMouseEnter(object xSender, EventArgs xE)
        {
            // Focuses the control in the main slot only when the main form owns no open forms and
            // no full refresh is running.
            if (SchedMainManager.HandleForm.OwnedForms.Any() || SettingsBusinessLayer.InRefreshAll) return;
            SchedStrukturManager.ManageScheduleStruktur.Focus();
        }

        private void DbiScheduleStrukturClick(object xSender, EventArgs xE)
        {
            // Acts only on a click while zoomed with no bars selected; the view goes back without
            // cursor anchoring.
            if (!SchedStrukturManager.InZoomModus || _DbiScheduleStruktur.SelectedTimebars.Count != 0) return;
            ResettView(false, null, xSender as ubDbiScheduleStruktur);
        }

        private void DbiScheduleStrukturMouseDown(object xSender, MouseEventArgs xE)
        {
            // A press while bars are selected starts no drag, so selection handling is not mixed
            // with zooming.
            if (_DbiScheduleStruktur.SelectedTimebars.Count > 0) return;
            _PtOriginalForDate = _DbiScheduleStruktur.PointToClient(Cursor.Position);
            _HaveMouse = true;
            _PtOriginal.X = Cursor.Position.X;
            _PtOriginal.Y = Cursor.Position.Y;
            // -1 marks that no rectangle corner exists yet.
            _PtLast.X = -1;
            _PtLast.Y = -1;
        }

        private void DbiScheduleStrukturMouseMove(object xSender, MouseEventArgs xE)
        {
        }

        private void DbiScheduleStrukturMouseUp(object xSender, MouseEventArgs xE)
        {
            // Removes the alternative resource display from the Gantt chart on every release,
            // before any of the early exits.
            PresentationLayer.Manager.AlternativeProduktionsRessourcenCustomAreaManager
                .RemoveAlternativeProduktionsRessourcenAnzeige(SchedGanttManager.ManageScheduleGantt);
            RettStyle = -1;
            // Right button, no button, a selection or a clicked list item ends the drag without
            // zooming.
            if (xE.Button == MouseButtons.Right ||
                _DbiScheduleStruktur.SelectedTimebars.Count > 0 ||
                xE.Button == MouseButtons.None || SchedGanttManager.ListItemClicked)
            {
                _HaveMouse = false;
                return;
            }

            // Zooming also needs loading to be finished and SchedMainManager.InZoomModus to be
            // set.
            if (
                !SettingsBusinessLayer.LoadFinished ||
                !SchedMainManager.InZoomModus)
            {
                _HaveMouse = false;
                return;
            }

            var dbiScheduleStrukturManage = xSender as ubDbiScheduleStruktur;
            // A release over the resource list, or within 7 pixels right of its edge, does not
            // zoom.
            if (dbiScheduleStrukturManage != null && (xE.X <= dbiScheduleStrukturManage.RessourceListWidth + 7))
            {
                _HaveMouse = false;
                return;
            }

            _HaveMouse = false;

            // Draws the rectangle only when a corner was recorded.
            if (_PtLast.X > -1) schedZoomManager.DrawReversibleRectangle(_PtOriginal, _PtLast);
            var selectedStartTime = _DbiScheduleStruktur.GetDateTimeByLocation(_PtOriginalForDate.X);
            var selectedEndTime = _DbiScheduleStruktur.GetDateTimeByLocation(xE.X);
            // Swaps the dates so start is not after end, which covers a drag from right to left.
            if (selectedStartTime > selectedEndTime)
            {
                var refTime = selectedStartTime;
                selectedStartTime = selectedEndTime;
                selectedEndTime = refTime;
            }

            var refDifference = selectedEndTime - selectedStartTime;
            // Spans of 10 minutes or less are ignored; the zoom state is left unchanged.
            if (refDifference.TotalMinutes <= 10)
                return;
            SchedStrukturManager.InZoomModus = true;
            var _dbiScheduleStruktur = xSender as ubDbiScheduleStruktur;
            if (!((xSender as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm)
                SchedStrukturManager.ShowZoomModus(true, ((xSender as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm);
            else
                SchedStrukturManager.ShowZoomModus(true, ((xSender as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm);
            // Saves the scale and the left-edge date before changing them, so ResettView can
            // restore them.
            SchedStrukturManager.RettTimeType = _dbiScheduleStruktur.TimeType;
            SchedStrukturManager.RettTimeDistance = _dbiScheduleStruktur.TimeDistance;
            _RettStartView =
                _dbiScheduleStruktur.GetDateTimeByLocation(_dbiScheduleStruktur.RessourceListWidth + 5);
            // Under 168 hours the scale switches to minutes; a 3-day drag switches, a 10-day drag
            // keeps the current type.
            if (refDifference.TotalHours < 168) // eine Woche
                _dbiScheduleStruktur.TimeType = EnumTimeType.Minute;
            _dbiScheduleStruktur.Refresh();
            // Scrolls so the selected start date sits at the left edge.
            if (!((xSender as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm)
                SchedMainManager.UbScrollToDateTime(selectedStartTime, -1);
            else
                _dbiScheduleStruktur.ScrollToDateTime(selectedStartTime, -1);

            // Changes TimeDistance one step per pass, always at least once, until the last visible
            // date crosses the selected end. If the view first ended before the selection
            // (blNewIsBigger), it stops once the view ends after it; otherwise it stops once the
            // view ends at or before it. Example: view end 12:00 and selection end 14:00 decrement
            // until the view end is past 14:00.
            var blOk = true;
            var refAktuelleEndTime = _dbiScheduleStruktur.LastVisibleDate();
            var refDiff = refAktuelleEndTime - selectedEndTime;
            var blNewIsBigger = refDiff.Ticks < 0;
            do
            {
                if (refAktuelleEndTime > selectedEndTime) _dbiScheduleStruktur.TimeDistance++;
                else _dbiScheduleStruktur.TimeDistance--;
                refAktuelleEndTime = _dbiScheduleStruktur.LastVisibleDate();
                refDiff = refAktuelleEndTime - selectedEndTime;
                if (blNewIsBigger)
                {
                    if (refDiff.Ticks > 0)
                        blOk = false;
                }
                else if (refDiff.Ticks <= 0)
                {
                    blOk = false;
                }
            } while (blOk);

            // Clears both points so the next press starts without a stale rectangle.
            _PtLast.X = -1;
            _PtLast.Y = -1;
            _PtOriginal.X = -1;
            _PtOriginal.Y = -1;
        }

        private void DbiScheduleStrukturTimeBarClick(object xSender, EventArgs xE)
        {
            if (!(xE is TimebarClickedEventArgs)) return;
            // While zoomed and the zoom is not pinned, the view goes back anchored on the clicked
            // bar before the click is passed on.
            if (SchedStrukturManager.InZoomModus && SchedStrukturManager.ZoomModus != null &&
                !SchedStrukturManager.ZoomModus.ZoomFixiert) ResettView(true, xE, xSender as ubDbiScheduleStruktur);
            SchedStrukturManager.TimeBarClick(xSender, xE);
        }

        /// <summary>
        /// Leaves zoom mode in one of two ways. Without cursor anchoring, it restores the saved
        /// scale and the saved left edge. With it, it restores the scale and shifts the view by the
        /// whole days between the date under the cursor and the start of the bar.
        /// </summary>
        private void ResettView(bool xWithCursorPosition, EventArgs xE, GanttControl xRefSchedule)
        {
            // refStart is only set for a moved or clicked bar. Otherwise it stays DateTime.MinValue,
            // and the view is not moved.
            var refStart = new DateTime();
            if (!xWithCursorPosition)
            {
                // Restores the scale saved when zooming began.
                xRefSchedule.TimeType = SchedStrukturManager.RettTimeType;
                xRefSchedule.TimeDistance = SchedStrukturManager.RettTimeDistance;
                if (!((xRefSchedule as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm)
                    SchedMainManager.UbScrollToDateTime(_RettStartView, -1);
                else
                    xRefSchedule.ScrollToDateTime(_RettStartView, -1);
                SchedStrukturManager.InZoomModus = false;
                SchedStrukturManager.ShowZoomModus(false, ((xRefSchedule as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm);
                xRefSchedule.Refresh();
                return;
            }

            // Only moved or clicked bars supply a start date.
            if (xE is AfterTimebarItemMovedEventArgs)
            {
                refStart = (xE as AfterTimebarItemMovedEventArgs).TimebarItem.Start;
            }
            else if (xE is TimebarClickedEventArgs)
            {
                refStart = (xE as TimebarClickedEventArgs).TimebarItem.Start;
            }

            xRefSchedule.TimeType = SchedStrukturManager.RettTimeType;
            xRefSchedule.TimeDistance = SchedStrukturManager.RettTimeDistance;
            // Refreshes before reading the date under the cursor, so the conversion uses the
            // restored scale.
            xRefSchedule.Refresh();
            // Date under the cursor minus the bar start, or zero when no bar is involved.
            var refIntervall = refStart == DateTime.MinValue
                ? TimeSpan.Zero
                : xRefSchedule.GetDateTimeByLocation(xRefSchedule.PointToClient(Cursor.Position).X) - refStart;
            // Moves the left edge back by whole days only. A cursor at 18:00 on day 10 and a bar
            // starting at 06:00 on day 7 give 3 days 12 hours, so the view moves 3 days earlier.
            if (!((xRefSchedule as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm)
                SchedMainManager.UbScrollToDateTime(
                    xRefSchedule.GetDateTimeByLocation(xRefSchedule.RessourceListWidth + 5)
                        .AddDays(refIntervall.Days * -1),
                    -1);
            else
                xRefSchedule.ScrollToDateTime(
                    xRefSchedule.GetDateTimeByLocation(xRefSchedule.RessourceListWidth + 5)
                        .AddDays(refIntervall.Days * -1),
                    -1);
            xRefSchedule.Refresh();
            // Clears the zoom state after scrolling, in both OwnForm cases.
            SchedStrukturManager.InZoomModus = false;
            SchedStrukturManager.ShowZoomModus(false, ((xRefSchedule as ubDbiScheduleStruktur) as ubDbiScheduleStruktur).OwnForm);
        }
    }
}
