// Stand-in for the DBI schedule control Dbi.WinControl.Schedule.dbiSchedule: a plain WinForms control that draws
// a list of rows (columns on the left, child rows when expanded), a time ruler and the rows' bars on a time scale,
// and raises its events from real mouse input: clicks and double clicks on bars, list and header, moving and
// resizing bars, dragging new bars, dragging the list width and the line height, hovering (tool tips), scrolling.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Dbi.WinControl.Schedule
{
    public class dbiSchedule : UserControl
    {
        private enum Unit { Hour, Day, TwoDays, Week, Month, Year }

        private enum Drag { None, Move, SizeLeft, SizeRight, New, List, Line }

        private sealed class RowHit
        {
            public object Row;
            public int Level, Top;
        }

        private sealed class BarHit
        {
            public dbiScheduleItem Row;
            public IDbiTimeBar Bar;
            public int Index;
            public Rectangle Box;
        }

        private const int TitleHeight = 22, Grip = 4, Indent = 14;
        private readonly HScrollBar _HScroll = new HScrollBar();
        private readonly VScrollBar _VScroll = new VScrollBar();
        private readonly ToolTip _Tip = new ToolTip();
        private readonly Timer _Watch = new Timer { Interval = 250 };
        private readonly List<object> _Selected = new List<object>();
        private int _SeenRevision = -1, _ListWidth = 200, _HeaderHeight = 40, _TimeDistance = 40, _LineHeight, _DragValue;
        private Font _HeaderFont, _TimeBarFont;
        private Drag _Drag;
        private bool _Dragged;
        private Point _DownAt, _MouseAt;
        private IDbiTimeBar _DragBar, _HoverBar;
        private dbiScheduleItem _DragRow;
        private object _CurrentRow;
        private DateTime _DragStart, _DragEnd;

        public dbiSchedule()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Controls.Add(_HScroll);
            Controls.Add(_VScroll);
            _HScroll.Scroll += (s, e) => Scrolled(2, _HScroll.Value);
            _VScroll.Scroll += (s, e) => Scrolled(1, _VScroll.Value);
            _Watch.Tick += (s, e) =>
            {
                if (_SeenRevision == Revision.Value)
                    return;
                _SeenRevision = Revision.Value;
                LayoutScrollBars();
                Invalidate();
            };
            _Watch.Start();
        }

        #region Properties

        public bool AllowHorzMoves { get; set; }
        public bool AllowVertMoves { get; set; }
        public bool AllowResizeBars { get; set; }
        public bool AllowNewBars { get; set; }
        public bool CurrentTimeLine { get; set; }
        public bool DisplayHeader { get; set; } = true;
        public bool DisplayTitle { get; set; }
        public bool LockLineHeight { get; set; }
        public bool TipsOnOverBar { get; set; }

        /// <summary>Shows the first visible row's text while the rows are scrolled.</summary>
        public bool TipsOnVScroll { get; set; }

        public Color BarSelectBackColor { get; set; }
        public Color BarSelectBackColorTo { get; set; }
        public Color BarSelectBorderColor { get; set; } = Color.Black;
        public Color BarSelectForeColor { get; set; }

        /// <summary>Fills the ruler cell under the mouse.</summary>
        public Color RulerSelectColor { get; set; }

        public enumFillType BarSelectFillType { get; set; }
        public enumFillType HeaderFillType { get; set; } = enumFillType.Gradient;
        public enumFillType RulerFillType { get; set; } = enumFillType.Gradient;
        public enumBorderType HeaderBorder { get; set; }

        /// <summary>Dark: dark list and header; GanttVert: time lines through the rows even without DisplayTimeLines.</summary>
        public enumControlStyle ControlStyle { get; set; }

        public enumSelectedStyle SelectedStyle { get; set; }

        /// <summary>Whether list cells may be edited; the rows' texts come from the rows themselves, so no editor opens.</summary>
        public enumEditMode EditMode { get; set; }

        /// <summary>Images for the rows; rows here carry no image index.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Font of the list: column headers and row texts.</summary>
        public Font HeaderFont { get => _HeaderFont ?? Font; set { _HeaderFont = value; Invalidate(); } }

        public Font TimeBarFont { get => _TimeBarFont ?? Font; set { _TimeBarFont = value; Invalidate(); } }

        public int HeaderHeight { get => _HeaderHeight; set { _HeaderHeight = Math.Max(0, value); LayoutScrollBars(); Invalidate(); } }

        public int ListWidth { get => _ListWidth; set { _ListWidth = Math.Max(0, value); LayoutScrollBars(); Invalidate(); } }

        /// <summary>Pixels per unit of the time scale (hour, day, week, month or year).</summary>
        public int TimeDistance
        {
            get => _TimeDistance;
            set
            {
                var tCentre = Schedule == null ? (DateTime?)null : TimeOf((TimeLeft + TimeRight) / 2);
                _TimeDistance = Math.Max(1, value);
                LayoutScrollBars();
                if (tCentre != null)
                    ScrollToDateTime(tCentre.Value, 1);
                Invalidate();
            }
        }

        /// <summary>Horizontal scroll position of the time area in pixels.</summary>
        public int SchedScrollValue
        {
            get => _HScroll.Value;
            set
            {
                _HScroll.Value = Math.Max(_HScroll.Minimum, Math.Min(value, Math.Max(0, _HScroll.Maximum - _HScroll.LargeChange + 1)));
                Invalidate();
            }
        }

        public dbiCollection Items { get; } = new dbiCollection();
        public dbiList<dbiScheduleObject> Schedules { get; } = new dbiList<dbiScheduleObject>();
        public dbiList<dbiColumnItem> Columns { get; } = new dbiList<dbiColumnItem>();
        public dbiCollection TimeBarStyles { get; } = new dbiCollection();
        public dbiList<DayOfWeek> WeekendDays { get; } = new dbiList<DayOfWeek>();

        /// <summary>Time ranges (IDbiTimeBar) shaded behind the bars of all rows.</summary>
        public dbiCollection CustomAreas { get; } = new dbiCollection();

        /// <summary>All rows, child rows included.</summary>
        public List<object> Nodes => AllRows(Items).ToList();

        #endregion

        #region Events

        public event EventHandler<ValuePointEventArgs> ValuePoint;
        public event EventHandler<BeforeToolTipsEventArgs> BeforeToolTips;
        public event EventHandler<TimeBarClickEventArgs> TimeBarClick;
        public event EventHandler<TimeBarDoubleClickEventArgs> TimeBarDoubleClick;
        public event EventHandler<TimeBarMouseLeaveEventArgs> TimeBarMouseLeave;
        public event EventHandler<BeforeTimeBarMoveEventArgs> BeforeTimeBarMove;
        public event EventHandler<AfterTimeBarMovedEventArgs> AfterTimeBarMoved;
        public event EventHandler<AfterTimeBarSizedEventArgs> AfterTimeBarSized;
        public event EventHandler<AfterTimeBarInsertedEventArgs> AfterTimeBarInserted;
        public event EventHandler<ListClickEventArgs> ListClick;
        public event EventHandler<ScrollTrackEventArgs> ScrollTrack;
        public event EventHandler<ColumnEventArgs> HeaderClick;
        public event EventHandler ItemLineHeightChanged;
        public event EventHandler ListWidthChanged;

        #endregion

        #region Public methods

        /// <summary>Scrolls the time area to xTime: to its left edge, or with xAlign 1 to its middle.</summary>
        public void ScrollToDateTime(DateTime xTime, int xAlign, dbiScheduleObject xSchedule = null)
        {
            var tSchedule = xSchedule ?? Schedule;
            if (tSchedule == null)
                return;
            SchedScrollValue = Pixels((xTime - tSchedule.Start).TotalDays * PixelsPerDay) - (xAlign == 1 ? (TimeRight - TimeLeft) / 2 : 0);
        }

        /// <summary>The time under xPoint, or the default DateTime outside the time area.</summary>
        public DateTime DateTimeAt(Point xPoint) =>
            Schedule != null && xPoint.X >= TimeLeft && xPoint.X < TimeRight && xPoint.Y >= Top0 ? TimeOf(xPoint.X) : new DateTime();

        public dbiScheduleItem ItemAt(Point xPoint) => xPoint.Y >= HeaderBottom ? RowAt(xPoint.Y)?.Row as dbiScheduleItem : null;

        public dbiScheduleItem NodeFromTimeBar(object xTimeBar) =>
            AllRows(Items).OfType<dbiScheduleItem>().FirstOrDefault(x => x.TimeBars.Contains(xTimeBar));

        public List<object> SelectedTimeBars() => _Selected.Where(x => NodeFromTimeBar(x) != null).ToList();

        /// <summary>The bars of xRow that overlap xTimeBar in time.</summary>
        public List<object> TimeBarConflicts(object xTimeBar, object xRow)
        {
            var tBar = xTimeBar as IDbiTimeBar ?? throw new ArgumentException("Kein Balken", nameof(xTimeBar));
            var tRow = xRow as dbiScheduleItem;
            return tRow == null
                ? new List<object>()
                : tRow.TimeBars.OfType<IDbiTimeBar>().Where(x => x != tBar && x.Start < tBar.End && tBar.Start < x.End).Cast<object>().ToList();
        }

        /// <summary>Sorts the top rows by the values of a column (0: the row text); numbers compare as numbers.</summary>
        public void Sort(int xColumn)
        {
            var tSorted = Items.OrderBy(x => CellText(x, xColumn), Comparer<string>.Create(CompareCells)).ToList();
            Items.Clear();
            foreach (var tRow in tSorted)
                Items.Add(tRow);
        }

        #endregion

        #region Geometry

        private dbiScheduleObject Schedule => Schedules.Count > 0 ? Schedules[0] : null;
        private int Top0 => DisplayTitle ? TitleHeight : 0;
        private int HeaderBottom => Top0 + (DisplayHeader ? HeaderHeight : 0);
        private int TimeLeft => ListWidth;
        private int TimeRight => ClientSize.Width - _VScroll.Width;
        private int RowsBottom => ClientSize.Height - _HScroll.Height;
        private int LineHeight => _LineHeight > 0 ? _LineHeight : Math.Max(22, HeaderFont.Height + 10);

        private Unit CurrentUnit
        {
            get
            {
                switch (Schedule?.TimeType ?? enumTimeType.Day)
                {
                    case enumTimeType.Hour: return Unit.Hour;
                    case enumTimeType._2days: return Unit.TwoDays;
                    case enumTimeType.Week: case enumTimeType.W: case enumTimeType.linWeek: case enumTimeType.byCalendarWeek: return Unit.Week;
                    case enumTimeType.Month: case enumTimeType.M: case enumTimeType.linMonth: return Unit.Month;
                    case enumTimeType.Year: case enumTimeType.linYear: return Unit.Year;
                    default: return Unit.Day;
                }
            }
        }

        private static double Days(Unit xUnit) =>
            xUnit == Unit.Hour ? 1 / 24.0 : xUnit == Unit.TwoDays ? 2 : xUnit == Unit.Week ? 7 : xUnit == Unit.Month ? 30.436875 : xUnit == Unit.Year ? 365.2425 : 1;

        private double PixelsPerDay => TimeDistance / Days(CurrentUnit);

        private static int Pixels(double xValue) => (int)Math.Max(-1e7, Math.Min(1e7, Math.Round(xValue)));

        private int XOf(DateTime xTime) => TimeLeft + Pixels((xTime - Schedule.Start).TotalDays * PixelsPerDay) - _HScroll.Value;

        private DateTime TimeOf(int xX)
        {
            double tDays = (xX - TimeLeft + _HScroll.Value) / PixelsPerDay;
            return tDays < (DateTime.MinValue - Schedule.Start).TotalDays ? DateTime.MinValue
                 : tDays > (DateTime.MaxValue - Schedule.Start).TotalDays ? DateTime.MaxValue : Schedule.Start.AddDays(tDays);
        }

        private static DateTime Floor(DateTime xTime, Unit xUnit)
        {
            switch (xUnit)
            {
                case Unit.Hour: return new DateTime(xTime.Year, xTime.Month, xTime.Day, xTime.Hour, 0, 0);
                case Unit.Week: return xTime.Date.AddDays(-(((int)xTime.DayOfWeek + 6) % 7));
                case Unit.Month: return new DateTime(xTime.Year, xTime.Month, 1);
                case Unit.Year: return new DateTime(xTime.Year, 1, 1);
                default: return xTime.Date;
            }
        }

        private static DateTime Next(DateTime xTime, Unit xUnit)
        {
            switch (xUnit)
            {
                case Unit.Hour: return xTime.AddHours(1);
                case Unit.TwoDays: return xTime.AddDays(2);
                case Unit.Week: return xTime.AddDays(7);
                case Unit.Month: return xTime.AddMonths(1);
                case Unit.Year: return xTime.AddYears(1);
                default: return xTime.AddDays(1);
            }
        }

        /// <summary>The cells of xUnit that are visible, as start time and left and right edge.</summary>
        private IEnumerable<(DateTime Time, int Left, int Right)> Ticks(Unit xUnit)
        {
            var tTime = Floor(TimeOf(TimeLeft), xUnit);
            for (int i = 0; i < 5000 && tTime < DateTime.MaxValue.AddYears(-1); i++)
            {
                var tNext = Next(tTime, xUnit);
                int tLeft = XOf(tTime);
                if (tLeft >= TimeRight)
                    yield break;
                yield return (tTime, tLeft, XOf(tNext));
                tTime = tNext;
            }
        }

        private static IEnumerable<object> AllRows(IEnumerable xRows)
        {
            foreach (var tRow in xRows)
            {
                yield return tRow;
                if (tRow is dbiScheduleItem tItem)
                    foreach (var tChild in AllRows(tItem.Items))
                        yield return tChild;
            }
        }

        private List<RowHit> VisibleRows()
        {
            var tRows = new List<RowHit>();
            void Walk(IEnumerable xRows, int xLevel)
            {
                foreach (var tRow in xRows)
                {
                    tRows.Add(new RowHit { Row = tRow, Level = xLevel, Top = HeaderBottom + tRows.Count * LineHeight - _VScroll.Value });
                    if (tRow is dbiScheduleItem tItem && tItem.IsExpanded)
                        Walk(tItem.Items, xLevel + 1);
                }
            }
            Walk(Items, 0);
            return tRows;
        }

        private RowHit RowAt(int xY) => VisibleRows().FirstOrDefault(x => xY >= x.Top && xY < x.Top + LineHeight && xY >= HeaderBottom);

        private Rectangle BarBox(int xRowTop, IDbiTimeBar xBar)
        {
            int tStyle = (xBar as dbiTimeBarItem)?.Style ?? -1;
            var tBarStyle = tStyle >= 0 && tStyle < TimeBarStyles.Count ? TimeBarStyles[tStyle] as dbiTimeBarStyle : null;
            int tHeight = tBarStyle?.BarHeight ?? LineHeight - 8, tMiddle = xRowTop + LineHeight / 2 + (tBarStyle?.VerticalOffset ?? 0);
            int tLeft = XOf(xBar.Start);
            return new Rectangle(tLeft, tMiddle - tHeight / 2, Math.Max(2, XOf(xBar.End) - tLeft), tHeight);
        }

        private BarHit BarAt(Point xPoint)
        {
            if (Schedule == null || xPoint.X < TimeLeft || xPoint.X >= TimeRight || xPoint.Y < HeaderBottom || xPoint.Y >= RowsBottom)
                return null;
            foreach (var tRow in VisibleRows())
            {
                if (!(tRow.Row is dbiScheduleItem tItem) || xPoint.Y < tRow.Top || xPoint.Y >= tRow.Top + LineHeight)
                    continue;
                for (int i = tItem.TimeBars.Count - 1; i >= 0; i--)
                    if (tItem.TimeBars[i] is IDbiTimeBar tBar && BarBox(tRow.Top, tBar) is var tBox && tBox.Contains(xPoint))
                        return new BarHit { Row = tItem, Bar = tBar, Index = i, Box = tBox };
            }
            return null;
        }

        private static string CellText(object xRow, int xColumn) =>
            xRow is dbiScheduleItem tItem ? (xColumn == 0 ? tItem.Text : tItem[xColumn]?.ToString()) ?? "" : xColumn == 0 ? xRow?.ToString() ?? "" : "";

        private static int CompareCells(string xA, string xB) =>
            long.TryParse(xA, out var tA) && long.TryParse(xB, out var tB) ? tA.CompareTo(tB) : string.Compare(xA, xB, StringComparison.CurrentCulture);

        private void LayoutScrollBars()
        {
            int tBar = SystemInformation.HorizontalScrollBarHeight;
            _VScroll.SetBounds(ClientSize.Width - tBar, HeaderBottom, tBar, Math.Max(0, ClientSize.Height - HeaderBottom - tBar));
            _HScroll.SetBounds(TimeLeft, ClientSize.Height - tBar, Math.Max(0, ClientSize.Width - TimeLeft - tBar), tBar);
            int tRowsHeight = VisibleRows().Count * LineHeight, tTimeWidth = Schedule == null ? 0 : Pixels((Schedule.End - Schedule.Start).TotalDays * PixelsPerDay);
            SetRange(_VScroll, tRowsHeight, Math.Max(1, RowsBottom - HeaderBottom), LineHeight);
            SetRange(_HScroll, tTimeWidth, Math.Max(1, TimeRight - TimeLeft), TimeDistance);
        }

        private static void SetRange(ScrollBar xBar, int xContent, int xVisible, int xStep)
        {
            xBar.Maximum = Math.Max(0, xContent);
            xBar.LargeChange = xVisible;
            xBar.SmallChange = Math.Max(1, xStep);
            xBar.Value = Math.Max(0, Math.Min(xBar.Value, Math.Max(0, xContent - xVisible)));
        }

        #endregion

        #region Mouse

        private void Scrolled(int xScrollBar, int xValue)
        {
            if (xScrollBar == 1 && TipsOnVScroll && VisibleRows().FirstOrDefault(x => x.Top + LineHeight > HeaderBottom) is RowHit tTop)
                _Tip.Show(CellText(tTop.Row, 0), this, TimeRight - 150, HeaderBottom, 1000);
            Invalidate();
            ScrollTrack?.Invoke(this, new ScrollTrackEventArgs(xScrollBar, xValue));
        }

        private bool OnListBorder(Point xPoint) => Math.Abs(xPoint.X - ListWidth) <= Grip && xPoint.Y >= Top0 && xPoint.Y < RowsBottom;

        private bool OnLineBorder(Point xPoint) =>
            !LockLineHeight && xPoint.X < ListWidth && xPoint.Y >= HeaderBottom && VisibleRows().Any(x => Math.Abs(xPoint.Y - (x.Top + LineHeight)) <= 2);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _DownAt = _MouseAt = e.Location;
            _Dragged = false;
            _Drag = Drag.None;
            if (e.Button != MouseButtons.Left)
                return;
            if (OnListBorder(e.Location))
            {
                _Drag = Drag.List;
                _DragValue = ListWidth;
            }
            else if (OnLineBorder(e.Location))
            {
                _Drag = Drag.Line;
                _DragValue = LineHeight;
            }
            else if (BarAt(e.Location) is BarHit tHit)
            {
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    if (!_Selected.Remove(tHit.Bar))
                        _Selected.Add(tHit.Bar);
                }
                else if (!_Selected.Contains(tHit.Bar))
                {
                    _Selected.Clear();
                    _Selected.Add(tHit.Bar);
                }
                _CurrentRow = _DragRow = tHit.Row;
                _DragBar = tHit.Bar;
                _DragStart = tHit.Bar.Start;
                _DragEnd = tHit.Bar.End;
                _Drag = AllowResizeBars && e.X >= tHit.Box.Right - Grip ? Drag.SizeRight
                      : AllowResizeBars && e.X <= tHit.Box.Left + Grip ? Drag.SizeLeft
                      : AllowHorzMoves || AllowVertMoves ? Drag.Move : Drag.None;
            }
            else if (e.Y >= HeaderBottom && e.Y < RowsBottom)
            {
                _Selected.Clear();
                _CurrentRow = RowAt(e.Y)?.Row;
                if (AllowNewBars && e.X >= TimeLeft && e.X < TimeRight && Schedule != null && _CurrentRow is dbiScheduleItem tRow)
                {
                    _Drag = Drag.New;
                    _DragRow = tRow;
                }
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _MouseAt = e.Location;
            if (_Drag != Drag.None && e.Button == MouseButtons.Left)
            {
                if (!_Dragged && Math.Abs(e.X - _DownAt.X) + Math.Abs(e.Y - _DownAt.Y) < 3)
                    return;
                if (!_Dragged && _Drag == Drag.Move)
                {
                    var tArgs = new BeforeTimeBarMoveEventArgs(_DragBar);
                    BeforeTimeBarMove?.Invoke(this, tArgs);
                    if (tArgs.Cancel)
                    {
                        _Drag = Drag.None;
                        return;
                    }
                }
                _Dragged = true;
                if (_Drag == Drag.List)
                    ListWidth = Math.Max(20, _DragValue + e.X - _DownAt.X);
                else if (_Drag == Drag.Line)
                    _LineHeight = Math.Max(10, _DragValue + e.Y - _DownAt.Y);
                Invalidate();
                return;
            }
            var tHit = BarAt(e.Location);
            Cursor = OnListBorder(e.Location) ? Cursors.VSplit : OnLineBorder(e.Location) ? Cursors.HSplit
                   : tHit != null && AllowResizeBars && (e.X >= tHit.Box.Right - Grip || e.X <= tHit.Box.Left + Grip) ? Cursors.SizeWE : Cursors.Default;
            if (tHit?.Bar != _HoverBar)
            {
                LeaveBar();
                _HoverBar = tHit?.Bar;
                if (tHit != null && TipsOnOverBar)
                {
                    var tArgs = new BeforeToolTipsEventArgs(tHit.Row, tHit.Index, tHit.Bar.Text);
                    BeforeToolTips?.Invoke(this, tArgs);
                    if (tArgs.Display && !string.IsNullOrEmpty(tArgs.Text))
                        _Tip.Show(tArgs.Text, this, e.X + 12, e.Y + 18);
                }
            }
            if (!RulerSelectColor.IsEmpty && e.Y < HeaderBottom)
                Invalidate(new Rectangle(TimeLeft, Top0, TimeRight - TimeLeft, HeaderBottom - Top0));
        }

        private void LeaveBar()
        {
            if (_HoverBar == null)
                return;
            _Tip.Hide(this);
            var tBar = _HoverBar;
            _HoverBar = null;
            TimeBarMouseLeave?.Invoke(this, new TimeBarMouseLeaveEventArgs(tBar));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            LeaveBar();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var tDrag = _Drag;
            _Drag = Drag.None;
            if (!_Dragged || e.Button != MouseButtons.Left)
                return;
            var tShift = TimeOf(e.X) - TimeOf(_DownAt.X);
            switch (tDrag)
            {
                case Drag.List:
                    ListWidthChanged?.Invoke(this, EventArgs.Empty);
                    break;
                case Drag.Line:
                    LayoutScrollBars();
                    ItemLineHeightChanged?.Invoke(this, EventArgs.Empty);
                    break;
                case Drag.Move:
                    if (AllowHorzMoves)
                    {
                        _DragBar.Start = _DragStart + tShift;
                        _DragBar.End = _DragEnd + tShift;
                    }
                    if (AllowVertMoves && RowAt(e.Y)?.Row is dbiScheduleItem tTarget && tTarget != _DragRow)
                    {
                        _DragRow.TimeBars.Remove(_DragBar);
                        tTarget.TimeBars.Add(_DragBar);
                    }
                    AfterTimeBarMoved?.Invoke(this, new AfterTimeBarMovedEventArgs(_DragBar));
                    break;
                case Drag.SizeLeft:
                case Drag.SizeRight:
                    if (tDrag == Drag.SizeRight)
                        _DragBar.End = _DragEnd + tShift < _DragBar.Start ? _DragBar.Start : _DragEnd + tShift;
                    else
                        _DragBar.Start = _DragStart + tShift > _DragBar.End ? _DragBar.End : _DragStart + tShift;
                    AfterTimeBarSized?.Invoke(this, new AfterTimeBarSizedEventArgs(_DragBar));
                    break;
                case Drag.New:
                    DateTime tFrom = TimeOf(Math.Min(_DownAt.X, e.X)), tTo = TimeOf(Math.Max(_DownAt.X, e.X));
                    var tNew = new dbiTimeBarItem { Start = tFrom, End = tTo };
                    _DragRow.TimeBars.Add(tNew);
                    AfterTimeBarInserted?.Invoke(this, new AfterTimeBarInsertedEventArgs(_DragRow, tNew));
                    break;
            }
            Invalidate();
        }

        /// <summary>A drag is no click: MouseClick and the click events are raised only for a press and release in place.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (_Dragged)
                return;
            base.OnMouseClick(e);
            if (e.Y >= Top0 && e.Y < HeaderBottom && e.X < ListWidth)
                HeaderClick?.Invoke(this, new ColumnEventArgs(e.Button));
            else if (e.Y >= HeaderBottom && e.X < ListWidth && RowAt(e.Y) is RowHit tRow)
            {
                _CurrentRow = tRow.Row;
                if (tRow.Row is dbiScheduleItem tItem && tItem.Items.Count > 0 && e.X < (tRow.Level + 1) * Indent)
                    tItem.IsExpanded = !tItem.IsExpanded;
                ListClick?.Invoke(this, new ListClickEventArgs(e.Button, tRow.Row as dbiScheduleItem));
                LayoutScrollBars();
            }
            else if (BarAt(e.Location) is BarHit tHit)
                TimeBarClick?.Invoke(this, new TimeBarClickEventArgs(tHit.Bar));
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (BarAt(e.Location) is BarHit tHit)
                TimeBarDoubleClick?.Invoke(this, new TimeBarDoubleClickEventArgs(tHit.Bar));
            else if (e.X < ListWidth && RowAt(e.Y)?.Row is dbiScheduleItem tItem && tItem.Items.Count > 0)
            {
                tItem.IsExpanded = !tItem.IsExpanded;
                LayoutScrollBars();
            }
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int tValue = Math.Max(0, Math.Min(_VScroll.Value - Math.Sign(e.Delta) * LineHeight * 3, Math.Max(0, _VScroll.Maximum - _VScroll.LargeChange + 1)));
            if (tValue == _VScroll.Value)
                return;
            _VScroll.Value = tValue;
            Scrolled(1, tValue);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutScrollBars();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Watch.Dispose();
                _Tip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Painting

        private static void Fill(Graphics xGraphics, Rectangle xBox, Color xColor, Color xColorTo, enumFillType xFill)
        {
            if (xBox.Width <= 0 || xBox.Height <= 0)
                return;
            if (xColorTo.IsEmpty)
                xColorTo = xColor;
            Brush tBrush;
            switch (xFill)
            {
                case enumFillType.Gradient:
                    tBrush = new LinearGradientBrush(xBox, xColor, xColorTo, LinearGradientMode.Vertical);
                    break;
                case enumFillType.DoubleGradiant_LH:
                    tBrush = new LinearGradientBrush(xBox, ControlPaint.LightLight(xColor), xColorTo, LinearGradientMode.Vertical)
                    { Blend = new Blend { Factors = new[] { 0f, 1f, 0f }, Positions = new[] { 0f, 0.5f, 1f } } };
                    break;
                case enumFillType.Glass:
                    using (var tBase = new SolidBrush(xColorTo))
                        xGraphics.FillRectangle(tBase, xBox);
                    tBrush = new SolidBrush(Color.FromArgb(110, Color.White));
                    xBox.Height /= 2;
                    break;
                case enumFillType.BlackWhite:
                    int tGrey = (int)(xColor.GetBrightness() * 255);
                    tBrush = new LinearGradientBrush(xBox, Color.FromArgb(tGrey, tGrey, tGrey), Color.White, LinearGradientMode.Vertical);
                    break;
                default:
                    tBrush = new SolidBrush(xColor);
                    break;
            }
            using (tBrush)
                xGraphics.FillRectangle(tBrush, xBox);
        }

        private void DrawCellBorder(Graphics xGraphics, Rectangle xBox)
        {
            if (HeaderBorder == enumBorderType.Raised)
                ControlPaint.DrawBorder3D(xGraphics, xBox, Border3DStyle.Raised);
            else
                using (var tPen = new Pen(ControlStyle == enumControlStyle.Dark ? Color.Gray : SystemColors.ControlDark) { DashStyle = HeaderBorder == enumBorderType.Dot ? DashStyle.Dot : DashStyle.Solid })
                    xGraphics.DrawRectangle(tPen, xBox.X, xBox.Y, xBox.Width - 1, xBox.Height - 1);
        }

        private static string LabelFormat(Unit xUnit, dbiScheduleObject xSchedule) =>
            xUnit == Unit.Hour ? xSchedule.TimeFormat ?? "HH:mm" : xUnit == Unit.Month ? "MMM yy" : xUnit == Unit.Year ? "yyyy" : "dd.MM.";

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var tGraphics = e.Graphics;
            bool tDark = ControlStyle == enumControlStyle.Dark;
            Color tListBack = tDark ? Color.FromArgb(64, 64, 64) : SystemColors.Control, tListFore = tDark ? Color.White : SystemColors.ControlText;
            var tRows = VisibleRows();
            var tRowsArea = Rectangle.FromLTRB(0, HeaderBottom, TimeRight, RowsBottom);
            var tTimeArea = Rectangle.FromLTRB(TimeLeft, HeaderBottom, TimeRight, RowsBottom);
            var tSchedule = Schedule;

            tGraphics.SetClip(tTimeArea);
            if (tSchedule != null)
            {
                if (!tSchedule.WeekendColor.IsEmpty && PixelsPerDay >= 2)
                    using (var tWeekend = new SolidBrush(tSchedule.WeekendColor))
                        foreach (var tDay in Ticks(Unit.Day).Where(x => WeekendDays.Contains(x.Time.DayOfWeek)))
                            tGraphics.FillRectangle(tWeekend, tDay.Left, tTimeArea.Top, tDay.Right - tDay.Left, tTimeArea.Height);
                foreach (var tArea in CustomAreas.OfType<IDbiTimeBar>())
                    using (var tBrush = new SolidBrush((tArea as dbiTimeBarItem)?.BackColor is Color tColor && !tColor.IsEmpty ? tColor : Color.LightYellow))
                        tGraphics.FillRectangle(tBrush, XOf(tArea.Start), tTimeArea.Top, XOf(tArea.End) - XOf(tArea.Start), tTimeArea.Height);
                if (tSchedule.DisplayTimeLines || ControlStyle == enumControlStyle.GanttVert)
                    using (var tPen = new Pen(tSchedule.TimeLineWidth == dbiScheduleObject.enumTimeLineWidth.ultrafibre ? Color.FromArgb(110, tSchedule.TimeLineColor) : tSchedule.TimeLineColor))
                        foreach (var tTick in Ticks(CurrentUnit))
                            tGraphics.DrawLine(tPen, tTick.Left, tTimeArea.Top, tTick.Left, tTimeArea.Bottom);
            }
            foreach (var tRow in tRows.Where(x => x.Top < RowsBottom && x.Top + LineHeight > HeaderBottom))
            {
                if (SelectedStyle == enumSelectedStyle.CurrentRow && tRow.Row == _CurrentRow && tRow.Row != null)
                    using (var tBrush = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
                        tGraphics.FillRectangle(tBrush, TimeLeft, tRow.Top, TimeRight - TimeLeft, LineHeight);
                tGraphics.DrawLine(Pens.Gainsboro, TimeLeft, tRow.Top + LineHeight - 1, TimeRight, tRow.Top + LineHeight - 1);
                if (tSchedule != null && tRow.Row is dbiScheduleItem tItem)
                    foreach (var tBar in tItem.TimeBars.OfType<IDbiTimeBar>())
                        DrawBar(tGraphics, tBar, BarBox(tRow.Top, tBar));
            }
            if (tSchedule != null && CurrentTimeLine)
                tGraphics.DrawLine(Pens.Red, XOf(DateTime.Now), tTimeArea.Top, XOf(DateTime.Now), tTimeArea.Bottom);
            if (_Dragged && (_Drag == Drag.Move || _Drag == Drag.New || _Drag == Drag.SizeLeft || _Drag == Drag.SizeRight))
                using (var tPen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                {
                    var tRow = RowAt(_MouseAt.Y);
                    var tBox = _Drag == Drag.New
                        ? Rectangle.FromLTRB(Math.Min(_DownAt.X, _MouseAt.X), (RowAt(_DownAt.Y)?.Top ?? _DownAt.Y) + 4, Math.Max(_DownAt.X, _MouseAt.X), (RowAt(_DownAt.Y)?.Top ?? _DownAt.Y) + LineHeight - 4)
                        : BarBox(_Drag == Drag.Move && AllowVertMoves && tRow != null ? tRow.Top : RowAt(_DownAt.Y)?.Top ?? 0, _DragBar);
                    int tShift = _Drag == Drag.Move && !AllowHorzMoves ? 0 : _MouseAt.X - _DownAt.X;
                    if (_Drag == Drag.Move)
                        tBox.Offset(tShift, 0);
                    else if (_Drag == Drag.SizeRight)
                        tBox.Width = Math.Max(2, tBox.Width + tShift);
                    else if (_Drag == Drag.SizeLeft)
                        tBox = Rectangle.FromLTRB(Math.Min(tBox.Right - 2, tBox.Left + tShift), tBox.Top, tBox.Right, tBox.Bottom);
                    tGraphics.DrawRectangle(tPen, tBox);
                }

            tGraphics.SetClip(Rectangle.FromLTRB(0, HeaderBottom, TimeLeft, RowsBottom));
            using (var tBrush = new SolidBrush(tListBack))
                tGraphics.FillRectangle(tBrush, 0, HeaderBottom, TimeLeft, RowsBottom - HeaderBottom);
            var tColumns = ColumnBoxes();
            foreach (var tRow in tRows.Where(x => x.Top < RowsBottom && x.Top + LineHeight > HeaderBottom))
            {
                if (tRow.Row == _CurrentRow && tRow.Row != null)
                    using (var tBrush = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight)))
                        tGraphics.FillRectangle(tBrush, 0, tRow.Top, TimeLeft, LineHeight);
                for (int c = 0; c < tColumns.Count; c++)
                {
                    var tCell = new Rectangle(tColumns[c].Left, tRow.Top, tColumns[c].Width, LineHeight);
                    if (c == 0)
                    {
                        int tIndent = tRow.Level * Indent;
                        if (tRow.Row is dbiScheduleItem tItem && tItem.Items.Count > 0)
                            TextRenderer.DrawText(tGraphics, tItem.IsExpanded ? "−" : "+", HeaderFont, new Rectangle(tCell.Left + tIndent, tCell.Top, Indent, tCell.Height), tListFore);
                        tCell = Rectangle.FromLTRB(tCell.Left + tIndent + Indent, tCell.Top, tCell.Right, tCell.Bottom);
                    }
                    TextRenderer.DrawText(tGraphics, CellText(tRow.Row, c), HeaderFont, tCell, tListFore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                                          (Columns.Count > c && Columns[c].TextAlign == Dbi.enumAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
                    tGraphics.DrawLine(Pens.Gray, tColumns[c].Right - 1, tRow.Top, tColumns[c].Right - 1, tRow.Top + LineHeight);
                }
                tGraphics.DrawLine(Pens.Gray, 0, tRow.Top + LineHeight - 1, TimeLeft, tRow.Top + LineHeight - 1);
            }

            tGraphics.ResetClip();
            if (DisplayHeader && HeaderHeight > 0)
            {
                Color tHeaderBack = tDark ? Color.FromArgb(48, 48, 48) : SystemColors.ControlLight;
                for (int c = 0; c < tColumns.Count; c++)
                {
                    var tCell = new Rectangle(tColumns[c].Left, Top0, tColumns[c].Width, HeaderHeight);
                    Fill(tGraphics, tCell, tHeaderBack, tDark ? Color.Black : SystemColors.ControlDark, HeaderFillType);
                    DrawCellBorder(tGraphics, tCell);
                    TextRenderer.DrawText(tGraphics, Columns.Count > c ? Columns[c].Text : "", HeaderFont, tCell, tListFore,
                                          TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
                var tRuler = Rectangle.FromLTRB(TimeLeft, Top0, TimeRight, HeaderBottom);
                Fill(tGraphics, tRuler, tHeaderBack, SystemColors.ControlDark, RulerFillType);
                if (tSchedule != null)
                    DrawRuler(tGraphics, tRuler, tSchedule, tListFore);
            }
            if (DisplayTitle)
            {
                Fill(tGraphics, new Rectangle(0, 0, ClientSize.Width, TitleHeight), SystemColors.ActiveCaption, SystemColors.GradientActiveCaption, enumFillType.Gradient);
                TextRenderer.DrawText(tGraphics, Text, Font, new Rectangle(4, 0, ClientSize.Width - 8, TitleHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter);
            }
            tGraphics.DrawLine(Pens.DimGray, TimeLeft - 1, Top0, TimeLeft - 1, RowsBottom);
        }

        /// <summary>Left edge and width of each list column; columns of width 0 share what the others leave of the list width.</summary>
        private List<Rectangle> ColumnBoxes()
        {
            var tColumns = Columns.Count > 0 ? Columns.ToList() : new List<dbiColumnItem> { new dbiColumnItem() };
            int tFree = Math.Max(0, ListWidth - tColumns.Sum(x => Math.Max(0, x.Width))), tShared = tColumns.Count(x => x.Width <= 0), tX = 0;
            return tColumns.Select(x =>
            {
                int tWidth = x.Width > 0 ? x.Width : tFree / Math.Max(1, tShared);
                var tBox = new Rectangle(tX, 0, tWidth, 0);
                tX += tWidth;
                return tBox;
            }).ToList();
        }

        private void DrawRuler(Graphics xGraphics, Rectangle xRuler, dbiScheduleObject xSchedule, Color xFore)
        {
            xGraphics.SetClip(xRuler);
            var tFont = xSchedule.RulerFont ?? HeaderFont;
            var tUnit = CurrentUnit;
            var tUpper = !xSchedule.SplitRuler ? (Unit?)null : tUnit == Unit.Hour ? Unit.Day : tUnit == Unit.Month ? Unit.Year : tUnit == Unit.Year ? (Unit?)null : Unit.Month;
            var tLower = tUpper == null ? xRuler : Rectangle.FromLTRB(xRuler.Left, xRuler.Top + xRuler.Height / 2, xRuler.Right, xRuler.Bottom);
            if (tUpper != null)
                foreach (var tCell in Ticks(tUpper.Value))
                {
                    var tBox = Rectangle.FromLTRB(tCell.Left, xRuler.Top, tCell.Right, tLower.Top);
                    DrawCellBorder(xGraphics, tBox);
                    TextRenderer.DrawText(xGraphics, tCell.Time.ToString(tUpper == Unit.Day ? "ddd dd.MM.yyyy" : tUpper == Unit.Month ? "MMMM yyyy" : "yyyy"), tFont,
                                          Rectangle.FromLTRB(Math.Max(tBox.Left, xRuler.Left), tBox.Top, tBox.Right, tBox.Bottom), xFore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            foreach (var tCell in Ticks(tUnit))
            {
                var tBox = Rectangle.FromLTRB(tCell.Left, tLower.Top, tCell.Right, tLower.Bottom);
                if (!RulerSelectColor.IsEmpty && _MouseAt.Y < HeaderBottom && _MouseAt.X >= tBox.Left && _MouseAt.X < tBox.Right)
                    using (var tBrush = new SolidBrush(RulerSelectColor))
                        xGraphics.FillRectangle(tBrush, tBox);
                DrawCellBorder(xGraphics, tBox);
                var tArgs = new ValuePointEventArgs(tCell.Time, tCell.Time.ToString(LabelFormat(tUnit, xSchedule)));
                ValuePoint?.Invoke(this, tArgs);
                if (tBox.Width >= 12)
                    TextRenderer.DrawText(xGraphics, tArgs.Text, tFont, tBox, xFore, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            xGraphics.ResetClip();
        }

        private void DrawBar(Graphics xGraphics, IDbiTimeBar xBar, Rectangle xBox)
        {
            var tItem = xBar as dbiTimeBarItem;
            bool tSelected = _Selected.Contains(xBar);
            Color tBack = tItem == null || tItem.BackColor.IsEmpty ? Color.SteelBlue : tItem.BackColor;
            Color tBackTo = tItem == null || tItem.BackColorTo.IsEmpty ? tBack : tItem.BackColorTo;
            Color tFore = tItem == null || tItem.ForeColor.IsEmpty ? Color.Black : tItem.ForeColor;
            var tFill = tBack == tBackTo ? enumFillType.Solid : enumFillType.Gradient;
            if (tSelected && SelectedStyle == enumSelectedStyle.RectangeInvert)
            {
                tBack = Color.FromArgb(255 - tBack.R, 255 - tBack.G, 255 - tBack.B);
                tBackTo = Color.FromArgb(255 - tBackTo.R, 255 - tBackTo.G, 255 - tBackTo.B);
                tFore = Color.FromArgb(255 - tFore.R, 255 - tFore.G, 255 - tFore.B);
            }
            else if (tSelected)
            {
                if (!BarSelectBackColor.IsEmpty)
                {
                    tBack = BarSelectBackColor;
                    tBackTo = BarSelectBackColorTo.IsEmpty ? tBack : BarSelectBackColorTo;
                    tFill = BarSelectFillType;
                }
                if (!BarSelectForeColor.IsEmpty)
                    tFore = BarSelectForeColor;
            }
            Fill(xGraphics, xBox, tBack, tBackTo, tFill);
            using (var tPen = new Pen(tSelected ? BarSelectBorderColor : Color.DimGray, tSelected ? 2 : 1) { DashStyle = tSelected && SelectedStyle == enumSelectedStyle.Dot ? DashStyle.Dot : DashStyle.Solid })
                xGraphics.DrawRectangle(tPen, xBox.X, xBox.Y, xBox.Width - 1, xBox.Height - 1);
            if (xBox.Width > 8 && !string.IsNullOrEmpty(xBar.Text))
                TextRenderer.DrawText(xGraphics, xBar.Text, tItem?.Font ?? TimeBarFont, xBox, tFore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                                      (tItem != null && tItem.TextAlign != dbiTimeBarItem.enumTextAlign.Left ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
        }

        #endregion
    }
}
