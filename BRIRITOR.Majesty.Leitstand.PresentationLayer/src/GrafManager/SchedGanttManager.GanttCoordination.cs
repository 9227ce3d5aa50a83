/*
 * Builds the schedule Gantt chart and handles its events. InitialScheduleGantt creates the
 * control, attaches handlers for mouse, scrolling, drag and drop, tooltips and painting, and then
 * loads the Kostgru rows, the Kostst rows and the bars. The other handlers work on the shared
 * ManageScheduleGantt field, so they rely on InitialScheduleGantt having run first. Scroll events
 * are passed on to the other chart managers, and ResettView restores the saved time scale after a
 * zoom. Work operations dragged from the pool (GanttPoolCurrentSelectedArbeitsgaenge) get a
 * preview cursor while they are dragged, and a drop either moves one operation onto the resource
 * row or collects several into a batch form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using ubHelper=BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// class SchedGanttManager 
    /// </summary>
    public static partial class SchedGanttManager
    {
        #region Initial-Functions        

        /// <summary>
        /// liefert das Tabl umgangs-Grafikobjekt zurück
        /// </summary>
        public static GanttControl InitialScheduleGantt()
        {
            // Resets the saved style marker to -1 each time the chart is built again.
            _RettStyle = -1;

            var xNewSchedule    = new ubDbiScheduleGantt();
            // Every handler below works on this field, so it must be set before any event is wired
            // or any data is loaded.
            ManageScheduleGantt = xNewSchedule.GetScheduleGantt(Panel);

            ManageScheduleGantt.OnTimebarShowTooltip                   += SchedGanttBeforeToolTips;
            ManageScheduleGantt.TimebarClicked                         += SchedGanttTimeBarClick;
            ManageScheduleGantt.TimebarDoubleClicked                   += SchedGanttTimeBarDoubleClick;
            ManageScheduleGantt.RessourceListWidthChanged              += SchedGanttListWidthChanged;
            ManageScheduleGantt.RessourceItemHeightChanged             += SchedGanttManagerItemLineHeightChanged;   
            // After a bar is moved, SchedGanttAfterTimeBarMoved runs; the single-item drop later
            // starts the same path through FireAfterTimebarItemMoved.
            ManageScheduleGantt.AfterTimerbarItemMoved                 += SchedGanttAfterTimeBarMoved;
            ((Control) ManageScheduleGantt).MouseWheel                += ManageScheduleGantt_MouseWheel;
            ManageScheduleGantt.RessourceItemClicked                   += SchedGanttListClick;
            ((Control)ManageScheduleGantt).MouseDown                   += SchedGanttMouseDown;
            ManageScheduleGantt.GanttMouseUp                           += SchedGanttManagerMouseUp;
            ((Control)ManageScheduleGantt).MouseMove                   += SchedGanttManagerMouseMove;
            ManageScheduleGantt.GanttMouseClick                        += ScheduleGanttClick;
            ManageScheduleGantt.OnTimebarItemMouseOut                  += SchedGanttTimeBarMouseLeave;   
            ((Control) ManageScheduleGantt).MouseEnter                += SchedGanttManagerMouseEnter;          
            ManageScheduleGantt.OnScroll                               += ManageScheduleGantt_OnScroll;

            //Wenn auf Arbeitsgänge gestellt ist dann nicht reinladen (wird auf drausen manuell gemacht)
            if (SettingsHelper.IntSetting.SchnellLeisteItem != ubEnumSchnellLeisteItem.Ausblenden)
            { ManageScheduleGantt.ImageListe = SchedMainManager.ImageList; }
            // The pool rows are drawn by ManageScheduleGantt_PaintPoolRessourceItem, which does
            // nothing until startup has finished.
            ManageScheduleGantt.PaintPoolRessourceItem += ManageScheduleGantt_PaintPoolRessourceItem;

            ((Control) ManageScheduleGantt).AllowDrop                  = true;
            ((Control) ManageScheduleGantt).DragEnter                 += ManageScheduleGanttDragEnter;
            ((Control) ManageScheduleGantt).DragOver                  += ManageScheduleGanttDragOver;
            ((Control) ManageScheduleGantt).DragDrop                  += ManageScheduleGanttBeforeTimeBarDrop;

            // Draws the released and fixed colour stripes on top of each bar after the control has
            // painted it.
            ManageScheduleGantt.UserDrawnBarAfter                     += ManageScheduleGanttUserDrawnBarAfter;
            ManageScheduleGantt.OnTimebarItemMouseMoving              += ManageScheduleGanttTimeBarMoving;

            ((Control)ManageScheduleGantt).GiveFeedback               += ManageScheduleGantt_GiveFeedback;
           
            ((Control) ManageScheduleGantt).Name                       = "SchedGantt";

            ManageScheduleGantt.SetHeaderText("Ressourcen");
            // Loading runs only after all handlers are attached, so the rows and bars are filled
            // on the fully wired control.
            LoadData2Graphic();

            return ManageScheduleGantt;
        }

        #endregion

        #region User-Functions

        /// <summary>
        /// Scrolls one resource row down: it takes the row one pixel below the end of the first
        /// visible row and scrolls to it. Returns without scrolling if there is no visible row or
        /// nothing lies below it.
        /// </summary>
        public static void HandleMouseDown()
        {
            var xListItem = ManageScheduleGantt.FirstVisibleRessource();
            if (xListItem == null)
            { return; }

            var xNewListItem = ManageScheduleGantt.GetRessourceByLocation(xListItem.EndLocation.Y + 1);
            if (xNewListItem == null)
            { return; }

            ManageScheduleGantt.ScrollToRessource(xNewListItem);
        }

        /// <summary>
        /// Mirror of HandleMouseDown: it scrolls to the row one pixel above the start of the first
        /// visible row, so the view moves up one row. Nothing happens at the top.
        /// </summary>
        public static void HandleMouseUp()
        {
            var xListItem = ManageScheduleGantt.FirstVisibleRessource();
            if (xListItem == null)
            { return; }

            var xNewListItem = ManageScheduleGantt.GetRessourceByLocation(xListItem.StartLocation.Y - 1);
            if (xNewListItem == null)
            { return; }

            ManageScheduleGantt.ScrollToRessource(xNewListItem);
        }

        /// <summary>
        /// Hands wheel scrolling to the control itself; SchedGanttManagerMouseEnter gives the
        /// control focus so that it receives these events.
        /// </summary>
        private static void ManageScheduleGantt_MouseWheel(object sender,
                                                           MouseEventArgs e)
        {
            ManageScheduleGantt.HandleMouseWheel(sender, e);
        }

        #endregion
        #region Scroll-handling+Sync

        private static void ManageScheduleGantt_OnScroll(object sender,
                                                         EventArgs e)
        {
            // The OnScroll event is typed as EventArgs, so only events that really carry
            // ScrollEventArgs are forwarded.
            var xE = e as ScrollEventArgs;
            if (xE == null)
            { return; }

            // The orientation is passed as an int, so ScrollHandling can forward it unchanged to
            // each synced chart.
            ScrollHandling(xE.NewValue, (int)xE.ScrollOrientation);
        }

        /// <summary>liefert das aktuelle letzte sichtbare Datum zurück.</summary>
        public static DateTime LastVisibleDateTime()
        {
            return ManageScheduleGantt.LastVisibleDate();
        }

        /// <summary>
        /// veranlasst einen Reset der Sicht auf dem Tableau-Grf-Managemenü
        /// </summary>
        public static void ResettView(bool        xWithCursorPosition,
                                      EventArgs   xE                = null,
                                      bool        xSyncOtherGrafs   = false)
        {

                // Stays at its default value if xE is neither a moved-bar nor a clicked-bar
                // argument; the cursor-based offset is then measured from that default.
                var xDate           = new DateTime();
                
                    if(xWithCursorPosition == false)
                    {
                        #region ohne oder Reset
                        // Without a cursor position, the saved time type and distance are put back
                        // and the view jumps to the saved start date _RettStartView.
                        ManageScheduleGantt.TimeType        = RettTimeType;
                        ManageScheduleGantt.TimeDistance    = RettTimeDistance;
                        // The other charts take the same restored scale only when the caller asks
                        // for it.
                        if (xSyncOtherGrafs){    SchedMainManager.SetTimeType(RettTimeType, RettTimeDistance, false);}
                          
                        SchedMainManager.UbScrollToDateTime(_RettStartView,-1);
                        InZoomModus = false;
                        SchedMainManager.ShowZoomModus(false);
                        ManageScheduleGantt.Refresh();
                        #endregion
                    }
                    else
                    {
                        #region mit Mouse Cursor-Position  (hier gehts dann richtig los)
                        TimeSpan xTimespan;
                        var xStartE         = xE as AfterTimebarItemMovedEventArgs;
                        var xWheelE         = xE as TimebarClickedEventArgs;

                        // The reference date is the start of the bar from the event that triggered
                        // the reset, whether it came from a move or a click.
                        if (xStartE != null)
                        { xDate = xStartE.TimebarItem.Start; }
                        else if (xWheelE != null)
                        { xDate = xWheelE.TimebarItem.Start; }

                        ManageScheduleGantt.TimeType      = RettTimeType;
                        ManageScheduleGantt.TimeDistance  = RettTimeDistance;

                        // Refreshes before the cursor is read, so the next pixel-to-date
                        // conversion uses the restored scale.
                        ManageScheduleGantt.Refresh();

                        // Example: if the cursor points 3.5 days after the bar start,
                        // TimeSpan.Days is 3, so the view start is shifted back by 3 whole days;
                        // hours are dropped.
                        xTimespan = ManageScheduleGantt.GetDateTimeByLocation(ManageScheduleGantt.PointToClient(Cursor.Position).X) - xDate;

                        // Takes the date just right of the resource list (list width + 5 pixels)
                        // as the current left edge and scrolls so that it moves back by those
                        // whole days.
                        SchedMainManager.UbScrollToDateTime(ManageScheduleGantt.GetDateTimeByLocation(ManageScheduleGantt.RessourceListWidth + 5).AddDays(xTimespan.Days * -1),-1);
                        ManageScheduleGantt.Refresh();

                        InZoomModus                        = false;
                        SchedMainManager.ShowZoomModus(false);
                        #endregion
                    }

                // Both the local zoom flag and the main manager's zoom flag are cleared, whichever
                // branch ran.
                SchedMainManager.InZoomModus = false;
        }

        /// <summary>
        /// Scrollhandling der Ganttdiagramme
        /// </summary>
        public static void ScrollHandling(int xSchedScrollValue, int xScrollbar)
        {
            // While a lanveNiaZoomModus control sits on the main panel, scrolling is not passed to
            // the other charts.
            if (HauptPanel.Controls.Cast<object>().Any(control => control.GetType() == typeof(lanveNiaZoomModus)))
            { return; }

            // The same scroll value and orientation go to all five dependent charts, so they stay
            // aligned with the schedule chart.
            schedGebirgeManager.ScrollHandling(xSchedScrollValue, xScrollbar);
            SchedDurchlaufManager.ScrollHandling(xSchedScrollValue, xScrollbar);
            SchedStrukturManager.ScrollHandling(xSchedScrollValue, xScrollbar);
            schedRessourcenManager.ScrollHandling(xSchedScrollValue, xScrollbar);
            SchedSchichtplanerManager.ScrollHandling(xSchedScrollValue, xScrollbar);
        }

        /// <summary>
        /// Ändert die Minuten pro Stunde Anzeige im Gantt
        /// </summary>
        public static void SetTimeDistance(int xDistanceValue)
        {
            // The first visible date is stored before the scale changes, so the same date stays at
            // the left edge afterwards.
            var xFirstDate = ManageScheduleGantt.FirstVisibleDate();
                        
            // A change is applied only if the result stays positive. Example: at distance 10, -5
            // gives 5, while -10 would give 0 and is ignored.
            if (ManageScheduleGantt.TimeDistance + xDistanceValue > 0)
            {        
                ManageScheduleGantt.TimeDistance = ManageScheduleGantt.TimeDistance + xDistanceValue;
            }

            // Scrolls back to the stored date even when the distance was not changed.
            ManageScheduleGantt.ScrollToDateTime(xFirstDate);
        }
        #endregion
        /// <summary>
        /// The DragOver handler attaches this method to the auto-scroll timer; the timer's Tag
        /// holds the direction it was enabled for.
        /// </summary>
        private static void AutoScrollTimerTick(object xSender,
                                                EventArgs xE)
        {
        }

        #region Gantt-coordination

        /// <summary>
        /// liest die Items aus der DataBase und legt diese im Programm ab
        /// (Kostgru und Kostst)
        /// </summary>
        private static void LoadData2Graphic()
        {
            // Clears bars and rows first, so reloading builds the chart from scratch and does not
            // add to the old content.
            ManageScheduleGantt.ClearTimebarItems();
            ManageScheduleGantt.RessourceItems.Clear();

            // Kostgru items are loaded before Kostst items, and the bars are loaded after both.
            LadeKostgruItems2Gantt();
            LadeKoststItems2Gantt();
            LadeBalken2Gantt();
            // Item heights are applied last, after the rows and bars exist.
            LadeItemHeights();
        }     

 
        /// <summary>
        ///DragEnter-Event für das Ablegen von Arbeitsgängen
        /// </summary>
        private static void ManageScheduleGanttDragEnter(object xSender,
                                                         DragEventArgs xE)
        {
            // Accepts every drop effect, so any dragged data may enter the chart; the drop handler
            // then checks what it got.
            xE.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Turns on the auto-scroll timer while the drag point is near an edge of the chart and
        /// turns it off inside the inner area.
        /// </summary>
        private static void ManageScheduleGanttDragOver(object xSender,
                                                        DragEventArgs xE)
        {
            // The timer is created lazily on the first DragOver and is reused for later drags.
            if (_AutoScrollTimer == null)
            {
                _AutoScrollTimer = new Timer();
                _AutoScrollTimer.Tick += AutoScrollTimerTick;
                _AutoScrollTimer.Interval = 10;
                _AutoScrollTimer.Enabled = false;
            }

            // The screen coordinates of the drag point are converted to client coordinates before
            // they are compared with the edge zones.
            var xXPos = ManageScheduleGantt.PointToClient(new Point(xE.X, xE.Y)).X;
            var xYPos = ManageScheduleGantt.PointToClient(new Point(xE.X, xE.Y)).Y;

            // Inner area: x from 100 up to Width-20, y from 40 up to Height-10. Example: for an
            // 800x600 control that is x in [100,780) and y in [40,590). A point at exactly x=100
            // counts as inside, because this check runs before the left-edge check.
            if (xXPos >= 100 && xXPos < ManageScheduleGantt.Width - 20 &&
                xYPos >= 40 && xYPos < ManageScheduleGantt.Height - 10)
            {
                _AutoScrollTimer.Enabled = false;
                return;
            }

            // The edge checks are not exclusive; in a corner a later check overwrites an earlier
            // one. Example: x=50 and y=30 ends with Tag "top" and a 300 ms interval.
            if (xXPos <= 100)
            {
                _AutoScrollTimer.Tag = "left";
                _AutoScrollTimer.Interval = 10;
                _AutoScrollTimer.Enabled = true;
            }

            if (xXPos >= ManageScheduleGantt.Width - 20)
            {
                _AutoScrollTimer.Tag = "right";
                _AutoScrollTimer.Interval = 10;
                _AutoScrollTimer.Enabled = true;
            }

            // Vertical scrolling uses a 300 ms interval, while horizontal scrolling uses 10 ms, so
            // the chart moves through rows more slowly than through time.
            if (xYPos <= 40)
            {
                _AutoScrollTimer.Tag = "top";
                _AutoScrollTimer.Interval = 300;
                _AutoScrollTimer.Enabled = true;
            }

            if (xYPos >= ManageScheduleGantt.Height - 10)
            {
                Console.WriteLine(xYPos);
                _AutoScrollTimer.Tag = "bottom";
                _AutoScrollTimer.Interval = 300;
                _AutoScrollTimer.Enabled = true;
            }
        }

        /// <summary>
        /// erzeugt beim Ziehen der Pool-Arbeitsgänge einen Cursor mit der Vorschau der Balkenlänge
        /// </summary>
        private static void ManageScheduleGantt_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // The row under the cursor is found in content coordinates: the vertical scroll offset
            // is added to the client Y of the cursor in the graph area.
            var xItemAt = ManageScheduleGantt.GetRessourceByLocation(ManageScheduleGantt.GanttGraph.PointToClient(Cursor.Position).Y + ManageScheduleGantt.VerticalScrollValue);
            // Only Kostst rows get a preview; on any other row the normal drag cursor stays.
            if (!(xItemAt is ubDbiKostst))
            { return; }

            e.UseDefaultCursors = false;

            // Returns when nothing is selected in the pool.
            if (GanttPoolCurrentSelectedArbeitsgaenge == null || !GanttPoolCurrentSelectedArbeitsgaenge.Any()) return;
            var zeichenFarbe = Color.Red;
            // The proposed start is the date under the cursor, again shifted by the horizontal
            // scroll offset. The preview starts red and turns green only if this date is later
            // than the earliest start of the first selected operation.
            var xNextStart = ManageScheduleGantt.GetDateTimeByLocation(ManageScheduleGantt.GanttGraph.PointToClient(Cursor.Position).X + ManageScheduleGantt.HorizontalScrollValue);
            var xEarliestStart = GanttPoolCurrentSelectedArbeitsgaenge.First().ubFruehesterBeginn;
            if (xNextStart != DateTime.MinValue && xNextStart > xEarliestStart) zeichenFarbe = Color.Green;
            var ruestenStart = DateTime.MinValue;
            var fertigenEnde = DateTime.MinValue;
            // Chains the selected operations: each one starts where the previous one ended.
            // ruestenStart keeps the first set-up start and fertigenEnde keeps the last production
            // end, so together they give the span of the whole group.
            foreach (var ubBoArbeitsgang in GanttPoolCurrentSelectedArbeitsgaenge)
            {
                //AG simuliert verschieben um die gesamtlänge zu haben (in die berechnung fliessen Konkurrenz, Betrieb, etc ein, deswegen müssen sämtliche parameter berücksichtigt werden)
                var xOldStartTime = ubBoArbeitsgang.StartTermin;
                // StartTermin is set only for the time it takes to read TerminierungsDetailLive
                // and is put back right after, so the dragged operations keep their real schedule.
                ubBoArbeitsgang.StartTermin = xNextStart;
                

                var xBoTerminierungsDetail = ubBoArbeitsgang.TerminierungsDetailLive;

                if (ruestenStart == DateTime.MinValue)
                {
                    ruestenStart = xBoTerminierungsDetail.RuestenStart; 
                }
                fertigenEnde = xBoTerminierungsDetail.FertigenEnde;
                ubBoArbeitsgang.StartTermin = xOldStartTime;
                xNextStart = fertigenEnde;
            }
            if (zeichenFarbe == Color.Green)
            {
                // A green preview turns yellow when any operation on the target Kostst that is not
                // FertigenBeendet overlaps the group span.
                if (DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.KoststItem.KoststID == ((ubDbiKostst) xItemAt).ItemKostst.KoststID
                                                                          && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet
                                                                          && ubHelper.DateTimeHelper.IsOverlapDates(xF.StartTermin, xF.EndeTermin, ruestenStart, fertigenEnde)) != null) zeichenFarbe = Color.Yellow;

            }
                

            using (var pen = new Pen(zeichenFarbe, 4))
            {

                var xLenght = 0;
                if (SettingsHelper.ExtSetting.TimeType == EnumTimeType.Hours)
                {
                    // Converts the span to pixels. In hours mode, minutes/60 times pixels per hour
                    // minus 2; for example, 90 minutes at distance 40 gives 58. In day mode,
                    // minutes/1440 times pixels per day; for example, 2880 minutes at distance 30
                    // gives 60.
                    xLenght = Convert.ToInt32(((fertigenEnde - ruestenStart).TotalMinutes / 60 * ManageScheduleGantt.TimeDistance) - 2);
                }
                else
                {
                    xLenght = Convert.ToInt32(((fertigenEnde - ruestenStart).TotalMinutes / 1440 * ManageScheduleGantt.TimeDistance));
                }
                // The width never drops below 2 pixels, so even a very short group shows a visible
                // frame.
                if (xLenght < 2) xLenght = 2;
                // The bitmap is twice the bar length plus 10 pixels wide. The frame starts at x =
                // xLenght, so it is drawn to the right of the image's horizontal middle and the
                // cursor point sits left of the bar.
                using (Bitmap b = new Bitmap(xLenght * 2 + 10, 60))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        // The frame height comes from the configured bar height.
                        g.DrawRectangle(pen, xLenght, 15, xLenght, SettingsHelper.IntSetting.BalkenHeight);

                        var ic = System.Drawing.Icon.FromHandle(b.GetHicon());

                        // The icon is resized to 200x100 before it becomes the cursor.
                        using (var dc_cur = new Icon(ic, 200, 100))
                        {
                            Cursor.Current = new Cursor(dc_cur.Handle);
                        }
                        // Frees the native icon handle that GetHicon created; the Icon wrapper
                        // alone does not release it.
                        DestroyIcon(ic.Handle);
                    }
                }
            }
        }

        private static void ManageScheduleGanttAfterNodeCollapse(object sender,
                                                                 EventArgs e)
        {
            
        }

        private static void ManageScheduleGanttAfterTimeBarSized(object sender,
                                                                 EventArgs e)
        {
        }

        //Arbeitsgang auf die gezeichneten Balken setzen
        private static void ManageScheduleGanttBeforeTimeBarDrop(object xSender,
                                                                 EventArgs xE)
        {
            // Drop events arrive as EventArgs, so other argument types are ignored.
            var xArg = xE as DragEventArgs;
            
            if (xArg == null)
                return;

            // Nothing happens if the pool selection is empty.
            if (!GanttPoolCurrentSelectedArbeitsgaenge.Any()) return;  

            // Scroll offsets are added to the screen point before it is converted, and the Y value
            // picks the target resource row.
            var xPointToClient1 = ManageScheduleGantt.GanttGraph.PointToClient(new Point(xArg.X + ManageScheduleGantt.HorizontalScrollValue, xArg.Y + ManageScheduleGantt.VerticalScrollValue)).Y;

            var itemAt = ManageScheduleGantt.GetRessourceByLocation(xPointToClient1);
            var xPointToClient2 = ManageScheduleGantt.GanttGraph.PointToClient(new Point(xArg.X + ManageScheduleGantt.HorizontalScrollValue, xArg.Y + ManageScheduleGantt.VerticalScrollValue)).X;

            // The X value of the same converted point gives the start date for the dropped
            // operations.
            var nextStart = ManageScheduleGantt.GetDateTimeByLocation(xPointToClient2);

            if (itemAt == null)
                return;

            if (GanttPoolCurrentSelectedArbeitsgaenge.Count > 1) //Wenn die Anzahl der Arbeitsgänge im Pool Managemnent größer als 1 ist
            {

                // The batch manager is created once and then reused, so operations from several
                // drops are added to the same SammelArbgangListe.
                if (SchedMainManager.SammelArbgangManager == null)
                {
                    SchedMainManager.SammelArbgangManager = new lanveNiaSammelArbgangManager();
                }

                // Each operation gets the target row, the current start and, if found by ID, the
                // matching Kostenstelle; it is then rescheduled and wrapped with its own
                // ArbgangTerminierungsManagerLeitstand.
                foreach (var xBo in GanttPoolCurrentSelectedArbeitsgaenge)
                {
                        ubDbiArbgang xDbiObject;

                    #region TimeBar Verschiebung
                                          
                     xDbiObject = GetDbiObject(xBo.dbiRefArbgang);
                    #endregion

                    xDbiObject.Ressource  = itemAt;
                    xBo.StartTermin       = nextStart;

                    var xKost = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.ID == itemAt.ID);

                    if (xKost != null)
                        xBo.KoststItem = xKost;
                    
                    Balkenterminierung(xBo);

                    var xTerminierungsManager = new ArbgangTerminierungsManagerLeitstand(xBo, new AfterTimebarItemMovedEventArgs(xDbiObject, nextStart, xBo.EndeTermin), false,null, null);

                    // The next operation starts at this operation's computed end, so the batch is
                    // laid out back to back.
                    nextStart = xBo.EndeTermin;

                    var xSammelArbObj = new ubBoSammelArbgang
                                        {
                                            RefArbeitsgang = xBo, 
                                            Manager = xTerminierungsManager
                                        };

                    SchedMainManager.SammelArbgangManager.SammelArbgangListe.Add(xSammelArbObj);
                }

                // The batch form is shown without blocking, owned by the main form; while it is
                // open, SchedGanttManagerMouseEnter stops taking focus.
                var xSammelArbForm = new lanveNiaSammelArbgang(SchedMainManager.SammelArbgangManager)
                {
                    Owner = SchedMainManager.HandleForm,
                };
                xSammelArbForm.Show();
            }
            else //Wenn normaler 1zu1 Arbeitsgang dann zu dem ArbDetail öffnen
            {
                var xArb = GanttPoolCurrentSelectedArbeitsgaenge.ElementAt(0);
                if (xArb == null) return;

                var xTimebarItem = GetDbiObject(xArb.dbiRefArbgang);
                // The bar keeps its length: for a 2-hour bar dropped at 08:00, the start becomes
                // 08:00 and the end 10:00.
                var xDateDifference = xTimebarItem.End - xTimebarItem.Start;
            
                xTimebarItem.Start  = nextStart;
                xArb.StartTermin    = nextStart;
                xArb.EndeTermin     = nextStart.AddTicks(xDateDifference.Ticks);

                // The bar is added to the target row and flagged as placed in the chart before the
                // moved event fires, so the after-move handling sees it on its resource.
                itemAt.AddTimebarItem(xTimebarItem);
                xArb.DbiRefArbgangAddedToGraphic = true;
                xTimebarItem.Ressource = itemAt;
                ManageScheduleGantt.FireAfterTimebarItemMoved(xTimebarItem);

                // The pool selection is cleared before the detail view opens, so a later drag
                // starts with no selection.
                GanttPoolCurrentSelectedArbeitsgaenge.Clear();
            
            
                ArbgangClicked(xArb,false,false,false);
            }

        }

        /// <summary>
        /// While a bar is dragged, looks for another operation on the same resource that lies fully
        /// inside the dragged bar's time span and at the same vertical offset.
        /// </summary>
        private static void ManageScheduleGanttTimeBarMoving(object xSender,
                                                             EventArgs  xE)
        {
            var xArgs = xE as TimebarMouseMovingEventArgs;
            if (xArgs == null)
            { return; }

            // The moving flag and the moving bar are stored as shared state before the Tag check,
            // so they are set even for bars that carry no ubBoArbeitsgang.
            TimeBarIsMoving = true;
            TimeBarMoving = xArgs.TimebarItem;
            ubBoArbeitsgang xBoArbgang;

            if (TimeBarMoving != null &&
                TimeBarMoving.Tag is ubBoArbeitsgang)
            { xBoArbgang = TimeBarMoving.Tag as ubBoArbeitsgang; }
            else
            { return; }

            var xFirstOrDefault = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.KoststItem.ID == TimeBarMoving.Ressource.ID
                                                                                        && xF.ID != xBoArbgang.ID
                                                                                        && xF.StartTermin >= TimeBarMoving.Start
                                                                                        && xF.EndeTermin <= TimeBarMoving.End
                                                                                        && GetDbiObject(xF.dbiRefArbgang).VerticalOffsetPercentage ==
                                                                                        TimeBarMoving.VerticalOffsetPercentage);

            if (xFirstOrDefault == null)
                return;
            var xNavDbiArb = GetDbiObject(xFirstOrDefault.dbiRefArbgang);
            if (xNavDbiArb == null)
                return;

            // The covered bar is moved to an offset of RandomClass.GetRandom(2, 9) times 10, so it
            // is drawn at a different height than the dragged bar.
            xNavDbiArb.VerticalOffsetPercentage = RandomClass.GetRandom(2, 9) * 10;
            ManageScheduleGantt.Refresh();
        }

        /// <summary>
        /// Draws two status stripes over a finished bar, each 20% of its height: for example, 6
        /// pixels for a 30-pixel bar.
        /// </summary>
        private static void ManageScheduleGanttUserDrawnBarAfter(object xSender,
                                                                 EventArgs  xE)
        {
            var xArgs = xE as UserDrawnBarAfterEventArgs;
            if (xArgs == null)
            { return; }

            // A single setting turns off both stripes; the two settings below turn them off one by
            // one.
            if (SettingsHelper.ExtSetting.FreigegebenFixiertFarbeInBalkenDeaktiviert)
            { return; }

            var xArbGang = xArgs.TimebarItem.Tag as ubBoArbeitsgang;
            if (xArbGang == null)
            { return; }

            if (xArbGang.Freigegeben && SettingsHelper.ExtSetting.FreigegebenFarbeDeaktiviert == false)
            {
                // Stripes are drawn only for actual operations or for those whose BetaufItem has a
                // BetaufArt.
                if ((xArbGang.istIstArbgang()) || (xArbGang.BetaufItem != null && xArbGang.BetaufItem.BetaufArt != null))
                {
                    using (Brush b = new SolidBrush(ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.FixiertUndFreigegeben).Farbe))
                    {
                        // The released stripe runs along the top edge, starting one pixel above
                        // the bar.
                        xArgs.Graphics.FillRectangle(b, xArgs.Rect.X, xArgs.Rect.Y - 1, xArgs.Rect.Width, Convert.ToInt32(xArgs.Rect.Height * 0.2));
                    }
                }
            }
            if (xArbGang.Fixiert && SettingsHelper.ExtSetting.FixiertFarbeDeaktiviert == false)
            {
                if ((xArbGang.istIstArbgang()) || (xArbGang.BetaufItem != null && xArbGang.BetaufItem.BetaufArt != null))
                {
                    using (Brush c = new SolidBrush(ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Fixiert).Farbe))
                    {
                        // The fixed stripe runs along the bottom edge, so a bar that is both
                        // released and fixed shows both stripes.
                        xArgs.Graphics.FillRectangle(c, xArgs.Rect.X, xArgs.Rect.Y + xArgs.Rect.Height - Convert.ToInt32(xArgs.Rect.Height * 0.2), xArgs.Rect.Width, Convert.ToInt32(xArgs.Rect.Height * 0.2));
                    }
                }
            }
            
        }

        /// <summary>
        /// zeichnen die Balken im Pool
        /// </summary>
        private static void ManageScheduleGantt_PaintPoolRessourceItem(object sender, EventArgs e)
        { 
    
            // Pool painting waits until startup has finished and only runs if at least one
            // Kostenstelle uses Gruppenplanung.
            if (!SettingsBusinessLayer.StartFinished) return;

            if (!DataStoreManager.KostenstellenList.Exists(xF => xF.Gruppenplanung))  return;

            SchedGanttPoolManager.HandleGanttPools(e);

        }

        //Wenn die Höhe der Kostenstellen geändert wird muss der RessourcenItemHeigt angepasst werden
        private static void SchedGanttManagerItemLineHeightChanged(object xSender,
                                                                   EventArgs  xE)
        {
            // The clicked Kostgru and Kostst are passed along with the chart, so the main manager
            // knows which row changed height.
            SchedMainManager.ScheduleListItemHeightChanged(ClickedKostgru, ClickedKostst, ManageScheduleGantt);
        }

        //Wenn der Mauszeiger über das Ganttdiagramm wandert erhält das Control den Fokus um das Mausrad für die Scrollsteuerung zu haben
        private static void SchedGanttManagerMouseEnter(object xSender,
                                                        EventArgs xE)
        {
            // Focus is not taken while the main form owns another form, before the chart exists,
            // or during a full refresh.
            if (SchedMainManager.HandleForm.OwnedForms.Length > 0 || ManageScheduleGantt == null ||
                SettingsBusinessLayer.InRefreshAll) return;

            ManageScheduleGantt.Focus();

        }
        /// <summary>
        /// löst bei MouseOver am Gantt die Zeichnung des in der Gantt Forms sichtbaren Rechteckes aus.
        /// </summary>
        private static void SchedGanttManagerMouseMove(object xSender,
                                                       MouseEventArgs xE)
        {

            var xChildControl = ((Control) ManageScheduleGantt).GetChildAtPoint(xE.Location);
            // An open image tooltip is closed and disposed as soon as the mouse is no longer over
            // a lanveNiaImageTooltip child.
            if (_ImageTooltipControl != null)
            {
                if (xChildControl == null ||
                    xChildControl.GetType() != typeof(lanveNiaImageTooltip))
                {
                    _ImageTooltipControl.Close();
                    _ImageTooltipControl?.Dispose();
                    _ImageTooltipControl = null;
                }
            }

            // Ctrl plus the left button switches on multiple selection; this method never switches
            // it off.
            if (Control.ModifierKeys == Keys.Control && xE.Button == MouseButtons.Left)
            {
                MehrfachauswahlModus = true;
            }

            // The rectangle is drawn only with the mouse captured, no bars selected and the main
            // zoom mode on while the local zoom is off. Multiple selection skips all of these
            // conditions.
            if ((_HaveMouse == false || SelectedTimeBars.Count > 0 || SchedMainManager.InZoomModus == false || InZoomModus) && MehrfachauswahlModus == false)
            { return; }

            var p = xE.Location;

            Cursor.Current = Cursors.SizeAll;

            // The rectangle is drawn in reversible mode, so drawing the previous rectangle again
            // erases it. An X of -1 means no rectangle has been drawn yet.
            if (_PtLast.X != -1)
            { schedZoomManager.DrawReversibleRectangle(_PtOriginal, _PtLast); }
            
            _PtLast = p;

            // The new rectangle runs from the stored origin to the current mouse point and is
            // erased on the next move the same way.
            schedZoomManager.DrawReversibleRectangle(_PtOriginal, p);

     

        }
        #endregion Gantt-handling
    }
}
