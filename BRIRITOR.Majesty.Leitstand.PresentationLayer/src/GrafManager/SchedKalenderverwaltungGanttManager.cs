/*
 * Builds and drives the main Gantt control of the Kalenderverwaltung view. The control is a
 * dbiSchedule that lists ubDbiKostgru groups with their ubDbiKostst rows, and each row carries
 * time bars for the non-deleted KalenderPos entries of its KalenderItem. The
 * DbiScheduleKalenderverwaltung getter creates the control once, sets its time span, weekend days
 * and column, and wires the event handlers. LoadMaschinen2Graphic, ZoomIn and ZoomOut use the
 * backing field directly, so that getter must run before them. Chart actions create, resize or
 * edit BOTerminierungKalenderPositionen held in each bar's Tag, guided by SelectedSchicht and
 * SelectedTerminart. List clicks, list width changes, scroll tracking and ScrollToDateTime are
 * passed on to the detail view that the KalenderverwaltungsManager exposes.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    #region Using
    using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
    using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

    #endregion

    namespace Kalenderverwaltung
    {
        public class SchedKalenderverwaltungGanttManager
        {
            #region private Datamembers

            /// <summary>
            /// Owning manager, used to reach the detail view manager, this class's own Gantt
            /// manager (in DbiScheduleSimulationValuePoint) and the HandleForm that owns the
            /// properties dialog.
            /// </summary>
            private readonly KalenderverwaltungsManager _RefKalenderverwaltungsManager;
            /// <summary>
            /// Backing field for the control; it stays null until the DbiScheduleKalenderverwaltung
            /// getter first runs.
            /// </summary>
            private dbiSchedule _ManageScheduleKalenderverwaltung;

            #endregion

            #region Constructor

            public SchedKalenderverwaltungGanttManager(KalenderverwaltungsManager xRefKalenderverwaltungsManager)
            {
                _RefKalenderverwaltungsManager = xRefKalenderverwaltungsManager;
            }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            /// Lazily built control: the first read creates and configures it, and later reads
            /// return the cached instance, so the event handlers below are attached only once. A
            /// control passed to the setter is stored as is and gets none of this setup or handler
            /// wiring.
            /// </summary>
            public dbiSchedule DbiScheduleKalenderverwaltung
            {
                get
                {
                    if (_ManageScheduleKalenderverwaltung != null)
                    {
                        return _ManageScheduleKalenderverwaltung;
                    }

                    _ManageScheduleKalenderverwaltung = new dbiSchedule
                    {
                        ControlStyle = enumControlStyle.Dark,
                        Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                        Top = 25,
                        CurrentTimeLine = true,
                        AllowDrop = false,
                        AllowNewBars = true,
                        AllowResizeBars = true,
                        AllowVertMoves = false,
                        AllowHorzMoves = false,
                        DisplayHeader = true,
                        DisplayTitle = false,
                        HeaderFillType = enumFillType.BlackWhite,
                        LockLineHeight = true,
                        HeaderHeight = 2,
                        EditMode = enumEditMode.extended,
                        RulerFillType = enumFillType.Plane,
                        HeaderBorder = enumBorderType.Dot,
                        BarSelectFillType = enumFillType.Plane,
                        SelectedStyle = enumSelectedStyle.RectangeInvert,
                    };


                    // This replaces the HeaderHeight of 2 from the initializer: a positive
                    // DurchlaufHeaderHeight setting wins, otherwise 40 is used.
                    _ManageScheduleKalenderverwaltung.HeaderHeight = SettingsHelper.IntSetting.DurchlaufHeaderHeight > 0 ? SettingsHelper.IntSetting.DurchlaufHeaderHeight : 40;

                    // A positive stored MaschinenWidth sets the list column width; a zero or
                    // negative one falls back to 275 pixels.
                    if (SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth > 0)
                    {
                        SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth = _ManageScheduleKalenderverwaltung.ListWidth = SettingsHelper.IntSetting.SimulationsIntSetting.MaschinenWidth;
                    }
                    else
                    {
                        _ManageScheduleKalenderverwaltung.ListWidth = 275;
                    }


                    _ManageScheduleKalenderverwaltung.TipsOnOverBar = false;
                    // The visible range starts ZeitHorizontMonateVergangenheit units in the past,
                    // counted in days when ZeitHorizontInTage is set and in months otherwise.
                    var xSchidControl = new dbiScheduleObject
                    {
                        Start =
                            SettingsHelper.ExtSetting.ZeitHorizontInTage
                                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit*-1)
                                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit*-1)
                    };
                    // Steps the start back one day at a time until it falls on a Monday, so the
                    // ruler begins on a week boundary; a Thursday start moves back three days, and
                    // a Monday start is left unchanged.
                    while (xSchidControl.Start.DayOfWeek != DayOfWeek.Monday)
                    {
                        xSchidControl.Start = xSchidControl.Start.AddDays(-1);
                    }

                    xSchidControl.DisplayTimeLines = true;
                    xSchidControl.TimeLineColor = Color.LightSkyBlue;
                    xSchidControl.TimeLineWidth = dbiScheduleObject.enumTimeLineWidth.ultrafibre;
                    // The range ends 120 months (ten years) after the current moment.
                    xSchidControl.End = DateTime.Now.AddMonths(120);
                    xSchidControl.FirstDayOfWeek = dbiScheduleObject.enumFirstDayOfWeek.Monday;
                    // Without a stored WeekendColor a fixed orange-tinted colour is used;
                    // otherwise the stored ARGB parts are combined into one Color.
                    xSchidControl.WeekendColor = SettingsHelper.IntSetting.WeekendColor == null ? Color.FromArgb(255, 192, 128) : Color.FromArgb(
                            SettingsHelper.IntSetting.WeekendColor.Alpha,
                            SettingsHelper.IntSetting.WeekendColor.Red,
                            SettingsHelper.IntSetting.WeekendColor.Green,
                            SettingsHelper.IntSetting.WeekendColor.Blue);
                    _ManageScheduleKalenderverwaltung.WeekendDays.Add(DayOfWeek.Saturday);
                    _ManageScheduleKalenderverwaltung.WeekendDays.Add(DayOfWeek.Sunday);

                    xSchidControl.TimeType = enumTimeType.Standard;
                    xSchidControl.TimeFormat = "HH:mm";
                    xSchidControl.SplitRuler = true;

                    // Adds the single list column whose caption SetHeader later writes into
                    // Columns[0].
                    _ManageScheduleKalenderverwaltung.Columns.Add(new dbiColumnItem());
                    // From here on this object is Schedules[0], which ScrollToDateTime and
                    // DbiScheduleSimulationValuePoint read.
                    _ManageScheduleKalenderverwaltung.Schedules.Add(xSchidControl);

                    _ManageScheduleKalenderverwaltung.ScrollTrack += (DbiScheduleSimulationScrollTrack);
                    _ManageScheduleKalenderverwaltung.ValuePoint += (DbiScheduleSimulationValuePoint);
                    _ManageScheduleKalenderverwaltung.ListClick += DbiScheduleKalenderListClick;
                    _ManageScheduleKalenderverwaltung.ListWidthChanged += ManageScheduleKalenderverwaltungListWidthChanged;
                    _ManageScheduleKalenderverwaltung.TimeBarDoubleClick += ManageScheduleKalenderverwaltungTimeBarDoubleClick;
                    _ManageScheduleKalenderverwaltung.AfterTimeBarSized += ManageScheduleKalenderverwaltungAfterTimeBarSized;
                    _ManageScheduleKalenderverwaltung.MouseClick += ManageScheduleKalenderverwaltungMouseClick;
                    _ManageScheduleKalenderverwaltung.AfterTimeBarInserted += ManageScheduleKalenderverwaltungAfterTimeBarInserted;
                    return _ManageScheduleKalenderverwaltung;
                }
                set
                {
                    _ManageScheduleKalenderverwaltung = value;
                }
            }

            /// <summary>
            /// Set by a left click on a list row to that row's KalenderItem.
            /// </summary>
            public BOTerminierungKalender SelectedKalender { get; set; }
            /// <summary>
            /// Shift that drives new bars: AfterTimeBarInserted and MouseClick do nothing useful
            /// while it is null.
            /// </summary>
            public BOTerminierungSchicht SelectedSchicht { get; set; }
            /// <summary>
            /// When set, AfterTimeBarInserted turns the covered positions into zero-capacity
            /// entries of this Terminart.
            /// </summary>
            public BOTerminierungTerminArt SelectedTerminart { get; set; }

            /// <summary>
            /// Rebuilds all rows and bars from DataStoreManager; it does nothing while
            /// KostengruppenList is null. It uses the backing field, so the control must already
            /// have been built through the property.
            /// </summary>
            public void LoadMaschinen2Graphic()
            {
			    if (DataStoreManager.KostengruppenList == null)
				    return;

                // Clearing styles and items first lets the method be called again without
                // duplicating rows or styles.
                _ManageScheduleKalenderverwaltung.TimeBarStyles.Clear();
                _ManageScheduleKalenderverwaltung.Items.Clear();

                // Bar styles are copied from the main ManageScheduleGantt, so both charts offer
                // the same style set.
                foreach (dbiTimeBarStyle xSchedTimeBarStyle in SchedGanttManager.ManageScheduleGantt.TimeBarStyles)
                {
                    _ManageScheduleKalenderverwaltung.TimeBarStyles.Add(xSchedTimeBarStyle);
                }

  
					// Groups are added in KostgruIndex order, and their rows in KoststIndex order.
					foreach (var kostgru in DataStoreManager.KostengruppenList.OrderBy(xF => xF.KostgruIndex).ToList())
                    {
	                    var xKostgruItem = new ubDbiKostgru
	                    {
		                    ItemKostgru = kostgru,
		                    Text = ToolTipHelper.GetLogicalExpression(kostgru, SettingsHelper.ExtSetting.KostgruTextGantt),
		                    Font = new Font("Verdana", 10, FontStyle.Bold),
		                    BackColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor),
		                    HeightOffset = -5
	                    };


	                    foreach (ubBoKostst xKoststItem in
		                    DataStoreManager.KostenstellenList.FindAll(
			                    xF => xF.KostgruItem.KostgruID == kostgru.KostgruID).OrderBy(xF => xF.KoststIndex).ToList())
	                    {
		                    // Skips a Kostst whose KoststID equals its group's KostgruID as text,
		                    // so it never gets a row of its own.
		                    if (xKoststItem.KoststID == xKoststItem.KostgruItem.KostgruID.ToString())
		                    {
			                    continue;
		                    }
		                    var xNode = new ubDbiKostst
		                    {
			                    HeightOffset = -10
		                    };
		                    // The row caption is the evaluated KoststTextDurchlauf expression
		                    // followed by " / " and the calendar name.
		                    xNode.Text = ToolTipHelper.GetLogicalExpression(xKoststItem, SettingsHelper.ExtSetting.KoststTextDurchlauf) + " / " + xKoststItem.KalenderName;
		                    xNode.ItemKostst = xKoststItem;
		                    xKostgruItem.Items.Add(xNode);
		                    xKostgruItem.Expand();

		                    // A Kostst without a KalenderItem still gets its row, just with no
		                    // bars.
		                    if (xKoststItem.KalenderItem == null)
		                    {
			                    continue;
		                    }

                            // Positions flagged IsDeleted get no bar. Each bar's Tag keeps its
                            // BOTerminierungKalenderPositionen, which the resize and double-click
                            // handlers rely on.
                            foreach (var x in xKoststItem.KalenderItem.KalenderPos.Where(x => !x.IsDeleted))
		                    {
		                        var xTimeBar = new dbiTimeBarItem
		                        {
		                            Start = x.Beginn,
		                            End = x.Ende,
		                            TextAlign = dbiTimeBarItem.enumTextAlign.Center,
		                            Text =
		                                x.Kapazitaet.ToString(CultureInfo.InvariantCulture),
		                            Tag = x
		                        };

		                        // Only positions with a Schicht take that shift's colour; the
		                        // others keep the default bar colour.
		                        if (x.Schicht != null)
		                        {
		                            xTimeBar.BackColor = Color.FromArgb(x.Schicht.Color);
		                            xTimeBar.BackColorTo = Color.FromArgb(x.Schicht.Color);
		                        }
		                        xNode.TimeBars.Add(xTimeBar);
		                    }
		                }

						// Kostgru brauchen auch Kalender
						if(xKostgruItem.Nodes.Count > 0) {
							// Groups whose Nodes collection is empty are not added to the chart.
							_ManageScheduleKalenderverwaltung.Items.Add(xKostgruItem);
						}
                    }
            }

            /// <summary>
            /// Zeitdatenstrahl jeder Accordion auf die übergebene Zeit
            /// </summary>
            /// <param name="xTargetDateTime"></param>
            public void ScrollToDateTime(DateTime xTargetDateTime)
            {
                // Reading through the property builds the control if needed. Only the first
                // schedule is scrolled, and only when one exists.
                if (DbiScheduleKalenderverwaltung.Schedules.Count > 0)
                {
                    DbiScheduleKalenderverwaltung.ScrollToDateTime(xTargetDateTime, 1, DbiScheduleKalenderverwaltung.Schedules[0]);
                }



                // The detail view is scrolled to the same time so both charts stay aligned; it is
                // skipped while the detail control is missing or has no schedule.
                if (_RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht != null &&
                    _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht.Schedules.Count > 0)
                {
                    _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht.ScrollToDateTime(
                        xTargetDateTime, 1,
                        _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht.Schedules[0]);
                }
            }

            /// <summary>
            /// Writes the caption of the single list column and quietly ignores the call when no
            /// column exists.
            /// </summary>
            public void SetHeader(string xText)
            {
                if (DbiScheduleKalenderverwaltung.Columns.Count == 0)
                {
                    return;
                }

                DbiScheduleKalenderverwaltung.Columns[0].Text = xText;
            }

        /// <summary>
            /// Zoomt den Zeitstrahl des Gantts
            /// </summary>
            public void ZoomIn()
            {
                // Widens the time spacing by the configured ZoomingSchrittweite and then stores
                // the new value in the setting slot that matches the current Zeitart, so each
                // Zeitart keeps its own zoom level.
                _ManageScheduleKalenderverwaltung.TimeDistance += SettingsHelper.ExtSetting.ZoomingSchrittweite;

                // A Zeitart other than the four handled ones changes the view but stores nothing.
                switch (SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.Zeitart)
                {
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Tag:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceTag =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Woche:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceWoche =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Monat:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceMonat =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Jahr:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceJahr =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                }
            }

            /// <summary>
            /// Zoomt den Zeitstrahl des Gantts
            /// </summary>
            public void ZoomOut()
            {
                // Mirror of ZoomIn: narrows the spacing by the same step and stores the result
                // under the current Zeitart.
                _ManageScheduleKalenderverwaltung.TimeDistance -= SettingsHelper.ExtSetting.ZoomingSchrittweite;

                switch (SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.Zeitart)
                {
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Tag:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceTag =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Woche:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceWoche =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Monat:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceMonat =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                    case BusinessLayer.ubEnumerations.ubEnumZeitart.Jahr:
                        SettingsHelper.IntSetting.KalenderverwaltungsIntSetting.TimeDistanceJahr =
                            _ManageScheduleKalenderverwaltung.TimeDistance;
                        break;
                }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Yields midnight of every calendar day from xFrom to xThru inclusive, ignoring the
            /// time of day. From 3 March 15:00 to 5 March 02:00 it yields 3, 4 and 5 March. A xThru
            /// on an earlier day than xFrom yields nothing.
            /// </summary>
            private static IEnumerable<DateTime> EachDay(DateTime xFrom, DateTime xThru)
            {
                for (DateTime day = xFrom.Date; day.Date <= xThru.Date; day = day.AddDays(1))
                {
                    yield return day;
                }
            }

            /// <summary>
            /// Runs after the user draws a bar. The drawn bar is only a range selection: it is
            /// removed and replaced by one shift bar per covered day and/or a Terminart stamp on
            /// the positions inside the range.
            /// </summary>
            private void ManageScheduleKalenderverwaltungAfterTimeBarInserted(object xSender, AfterTimeBarInsertedEventArgs xE)
            {
                dbiScheduleItem xScheduleItem = xE.ScheduleItem;
                // xE.TimeBarItem is still read below for its Start and End after removal, so the
                // range stays available.
                xE.ScheduleItem.TimeBars.Remove(xE.TimeBarItem);

                if (SelectedSchicht == null && SelectedTerminart == null)
                {
                    return;
                }

                // For each day in the drawn range, a bar and a new
                // BOTerminierungKalenderPositionen are built from the time of day of the shift's
                // Beginn and Ende on that date.
                if (SelectedSchicht != null)
                {
                    var xNewKalpos = new List<BOTerminierungKalenderPositionen>();

                    foreach (DateTime xDay in EachDay(xE.TimeBarItem.Start, xE.TimeBarItem.End))
                    {
                        var xStart = new DateTime(xDay.Year, xDay.Month, xDay.Day, SelectedSchicht.Beginn.Hour, SelectedSchicht.Beginn.Minute,
                            SelectedSchicht.Beginn.Second);
                        var xEnd = new DateTime(xDay.Year, xDay.Month, xDay.Day, SelectedSchicht.Ende.Hour, SelectedSchicht.Ende.Minute,
                            SelectedSchicht.Ende.Second);

                        var xTimeBar = new dbiTimeBarItem
                        {
                            Start = xStart,
                            End = xEnd,
                            TextAlign = dbiTimeBarItem.enumTextAlign.Center,
                            Text =
                                SelectedSchicht.Gesamtstd.ToString(CultureInfo.InvariantCulture),
                            Tag = SelectedSchicht,
                            BackColor = Color.FromArgb(SelectedSchicht.Color),
                            BackColorTo = Color.FromArgb(SelectedSchicht.Color),
                        };

                        var xKalpos = new BOTerminierungKalenderPositionen
                        {
                            Beginn = xStart,
                            Ende = xEnd,
                            Kapazitaet = (SelectedSchicht.Ende - SelectedSchicht.Beginn).TotalHours,
                            Schicht = SelectedSchicht,
                            IsNew = true
                        };

                        // The Tag is switched from the shift to the new position, so the resize,
                        // double-click and Terminart logic can find it; IsNew marks it as not yet
                        // stored.
                        xTimeBar.Tag = xKalpos;
                        xNewKalpos.Add(xKalpos);
                        xScheduleItem.TimeBars.Add(xTimeBar);
                    }

                    // The target calendar comes from whichever row type was drawn on. If neither
                    // yields a KalenderItem, the method returns here and the Terminart step below
                    // is also skipped.
                    BOTerminierungKalender xKalkopf = null;
                    ubDbiKostst tmpKostst = xScheduleItem as ubDbiKostst;
                    ubDbiKostgru tmpKostgru = xScheduleItem as ubDbiKostgru;

                    if (tmpKostgru != null)
                    {
                        xKalkopf = tmpKostgru.ItemKostgru.KalenderItem;
                    }

                    if (tmpKostst != null)
                    {
                        xKalkopf = tmpKostst.ItemKostst.KalenderItem;
                    }

                    if (xKalkopf == null)
                    {
                        return;
                    }

                    // The new positions join the calendar's KalenderPos list only after all days
                    // are built, so a missing calendar adds none of them.
                    xKalkopf.KalenderPos.AddRange(xNewKalpos);
                }

                if (SelectedTerminart == null)
                {
                    return;
                }

                // Every bar of the row whose start and end dates lie within the drawn day range is
                // stamped, including the bars just added for the shift.
                foreach (dbiTimeBarItem xTimeBar in xScheduleItem.TimeBars)
                {
                    if (xTimeBar.Start.Date < xE.TimeBarItem.Start.Date || xTimeBar.End.Date > xE.TimeBarItem.End.Date)
                    {
                        continue;
                    }

                    // Bars whose tag is not a calendar position (e.g. ones tagged with a shift)
                    // are skipped.
                    var xKalpos = xTimeBar.Tag as BOTerminierungKalenderPositionen;

                    if (xKalpos == null)
                    {
                        continue;
                    }

                    // Capacity drops to zero and IsDirty is set so the change counts as modified;
                    // the bar shows "0" in the Terminart colours with a red start colour.
                    xKalpos.Kapazitaet = 0;
                    xKalpos.Terminart = SelectedTerminart;
                    xKalpos.IsDirty = true;
                    xTimeBar.BackColor = Color.Red;
                    xTimeBar.BackColorTo = SelectedTerminart.BackColor;
                    xTimeBar.ForeColor = SelectedTerminart.ForeColor;
                    xTimeBar.Text = "0";
                }
            }

            /// <summary>
            /// After a resize, the bar text and its position's Kapazitaet are set to the new length
            /// in hours; 06:00 to 13:30 gives 7.5, written with a period through InvariantCulture.
            /// </summary>
            private void ManageScheduleKalenderverwaltungAfterTimeBarSized(object xSender, AfterTimeBarSizedEventArgs xE)
            {
                xE.TimeBarItem.Text = (xE.TimeBarItem.End - xE.TimeBarItem.Start).TotalHours.ToString(CultureInfo.InvariantCulture);
                DbiScheduleKalenderverwaltung.Refresh();

                var xBo = xE.TimeBarItem.Tag as BOTerminierungKalenderPositionen;

                if (xBo != null)
                {
                    xBo.Kapazitaet = (xE.TimeBarItem.End - xE.TimeBarItem.Start).TotalHours;
                    // Only positions already stored become dirty; new ones keep IsDirty false and
                    // stay marked by IsNew.
                    xBo.IsDirty = !xBo.IsNew;
                }
            }

            /// <summary>
            /// Keeps the detail view's list column as wide as this one whenever the user drags it.
            /// </summary>
            private void ManageScheduleKalenderverwaltungListWidthChanged(object xSender, EventArgs xE)
            {
                if (_RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.
                        DbiScheduleKalenderverwaltungDetailAnsicht != null)
                {
                    _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.
                        SetListWidth(DbiScheduleKalenderverwaltung.ListWidth);
                }
            }

            /// <summary>
            /// A plain click on a row adds a bar covering the selected shift on the clicked day. It
            /// is ignored when no time is hit (a default DateTime), no row is hit, no shift is
            /// selected, or a bar is currently selected.
            /// </summary>
            private void ManageScheduleKalenderverwaltungMouseClick(object xSender, MouseEventArgs xE)
            {
                DateTime xTime = _ManageScheduleKalenderverwaltung.DateTimeAt(xE.Location);
                dbiScheduleItem xNode = _ManageScheduleKalenderverwaltung.ItemAt(xE.Location);

                if (xTime == new DateTime() || xNode == null || SelectedSchicht == null ||
                    _ManageScheduleKalenderverwaltung.SelectedTimeBars().Count > 0)
                {
                    return;
                }

                // This bar is tagged with the shift, not with a BOTerminierungKalenderPositionen,
                // so no position is created for it, and the resize and double-click handlers find
                // no position to update.
                var xAdd = new dbiTimeBarItem
                {
                    Start = new DateTime(xTime.Year, xTime.Month, xTime.Day, SelectedSchicht.Beginn.Hour, SelectedSchicht.Beginn.Minute,
                        SelectedSchicht.Beginn.Second),
                    End = new DateTime(xTime.Year, xTime.Month, xTime.Day, SelectedSchicht.Ende.Hour, SelectedSchicht.Ende.Minute, SelectedSchicht.Ende.Second),
                    TextAlign = dbiTimeBarItem.enumTextAlign.Center,
                    Text =
                        SelectedSchicht.Gesamtstd.ToString(CultureInfo.InvariantCulture),
                    Tag = SelectedSchicht,
                    BackColor = Color.FromArgb(SelectedSchicht.Color),
                    BackColorTo = Color.FromArgb(SelectedSchicht.Color),
                };
                

                xNode.TimeBars.Add(xAdd);
            }

            /// <summary>
            /// Double-clicking a bar that holds a position opens the properties dialog for it. Bars
            /// tagged otherwise, or a dialog not closed with OK, leave everything unchanged.
            /// </summary>
            private void ManageScheduleKalenderverwaltungTimeBarDoubleClick(object xSender, TimeBarDoubleClickEventArgs xE)
            {
                var xBo = xE.TimeBarItem.Tag as BOTerminierungKalenderPositionen;

                if (xBo == null)
                {
                    return;
                }

                var xForm =
                    new lanveNiaKalenderverwaltungEigenschaften(xBo) { Owner = _RefKalenderverwaltungsManager.HandleForm };
                // After OK, the bar's end becomes Beginn plus Kapazitaet hours (06:00 plus 8 gives
                // 14:00), and its text shows the capacity.
                if (xForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                //Set Items
                xE.TimeBarItem.End = xBo.Beginn.AddHours(xBo.Kapazitaet);
                xE.TimeBarItem.Text = xBo.Kapazitaet.ToString(CultureInfo.InvariantCulture);

                // A position flagged IsDeleted in the dialog loses its bar; the position object
                // itself is not removed from any list here.
                if (xBo.IsDeleted)
                {
                    var xSItem = DbiScheduleKalenderverwaltung.NodeFromTimeBar(xE.TimeBarItem);

                    if (xSItem == null)
                    {
                        return;
                    }

                    lock (xSItem.TimeBars)
                    {
                        xSItem.TimeBars.Remove(xE.TimeBarItem);
                    }
                }

                DbiScheduleKalenderverwaltung.Refresh();
            }


            /// <summary>
            /// Only left clicks count: a Kostst or Kostgru row loads its calendar detail in the
            /// detail view and becomes SelectedKalender, and other item types are ignored.
            /// </summary>
            public void DbiScheduleKalenderListClick(object xSender, ListClickEventArgs xE)
            {
                if (xE.Button != MouseButtons.Left)
                {
                    return;
                }

                ubDbiKostgru xItemKostgruUbDbiItem = xE.ScheduleItem as ubDbiKostgru;
                ubDbiKostst xItemKoststUbDbiItem = xE.ScheduleItem as ubDbiKostst;

                if (xItemKostgruUbDbiItem == null && xItemKoststUbDbiItem == null)
                {
                    return;
                }

                if (xItemKoststUbDbiItem != null)
                {
                    _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.LoadKalenderDetail(
                        xItemKoststUbDbiItem);
                    SelectedKalender = xItemKoststUbDbiItem.ItemKostst.KalenderItem;
                }

                if (xItemKostgruUbDbiItem == null)
                {
                    return;
                }
                _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.LoadKalenderDetail(
                    xItemKostgruUbDbiItem);
                SelectedKalender = xItemKostgruUbDbiItem.ItemKostgru.KalenderItem;
            }

            /// <summary>
            /// Only tracking on ScrollBar 2 is forwarded, and its value is copied to the detail
            /// control's SchedScrollValue so the two views scroll together.
            /// </summary>
            public void DbiScheduleSimulationScrollTrack(object xSender, ScrollTrackEventArgs xE)
            {
                if (xE.ScrollBar != 2)
                {
                    return;
                }

                if (_RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht ==
                    null)
                {
                    return;
                }


                _RefKalenderverwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht.
                    SchedScrollValue = xE.Value;
            }

            /// <summary>
            /// Anpassung der/des Zeitkopfes an das ausgewählten Zeitformat
            /// </summary>
            public void DbiScheduleSimulationValuePoint(object xSender, ValuePointEventArgs xE)
            {
                // Reads Schedules[0] of the control through the owning manager, so at least one
                // schedule must exist. Week type shows "KW" and the week number, month type shows
                // the day of month, and any other type keeps the default text.
                if (_RefKalenderverwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType ==
                    enumTimeType.W)
                {
                    //Week
                    xE.Text =
                        string.Format(
                            "KW {0}",
                            DatumUmrechnungsManager.GetGermanCalendarWeek(xE.CurrentTime).Week);
                }
                if (_RefKalenderverwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType ==
                    enumTimeType.M)
                {
                    //Monat
                    xE.Text = xE.CurrentTime.Day.ToString();
                }
            }

            #endregion
        }
    }
}
