// Stand-in for the DBI schedule control's model (Dbi, Dbi.PIM, Dbi.WinControl, Dbi.WinControl.Schedule): enums,
// items, columns, bar styles, the time-scale object and the event args of dbiSchedule. The collections keep whatever
// the code puts in (the code adds its own row and bar classes and casts them back). A row takes part in the
// schedule by implementing dbiScheduleItem, a bar by implementing IDbiTimeBar (dbiTimeBarItem does).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Dbi.WinControl.Schedule;

namespace Dbi
{
    public enum enumAlignment { Left, Center }

    public enum enumDataType { lInt }
}

namespace Dbi.WinControl
{
    public enum enumBorderType { Thin, Dot, Raised }

    public enum enumControlStyle { Gantt, GanttVert, Dark }

    public enum enumFillType { Solid, Plane, Gradient, DoubleGradiant_LH, Glass, BlackWhite }
}

namespace Dbi.PIM
{
    /// <summary>An appointment shown as a bar.</summary>
    public class dbiAppointmentItem : dbiTimeBarItem
    {
    }
}

namespace Dbi.WinControl.Schedule
{
    public enum enumEditMode { NoEdit, extended }

    public enum enumSelectedStyle { CurrentRow, Dot, RectangeInvert }

    public enum enumTipsType { bySchedule }

    public enum enumTimeType { Standard, Hour, Day, _2days, Week, Month, Year, W, M, byDays, byCalendarWeek, linDay, linWeek, linMonth, linYear }

    /// <summary>Counts every change of the schedule's contents, so that the controls know when to repaint.</summary>
    internal static class Revision
    {
        internal static volatile int Value;

        internal static void Next() => Value++;
    }

    public class dbiList<T> : Collection<T>
    {
        protected override void InsertItem(int xIndex, T xItem) { base.InsertItem(xIndex, xItem); Revision.Next(); }
        protected override void SetItem(int xIndex, T xItem) { base.SetItem(xIndex, xItem); Revision.Next(); }
        protected override void RemoveItem(int xIndex) { base.RemoveItem(xIndex); Revision.Next(); }
        protected override void ClearItems() { base.ClearItems(); Revision.Next(); }
    }

    /// <summary>Rows or bars of any class: an element comes back as it was put in.</summary>
    public class dbiCollection : dbiList<object>
    {
        public new dynamic this[int xIndex] { get => base[xIndex]; set => base[xIndex] = value; }
    }

    /// <summary>A row of the schedule: its text (column 0), further column values, its bars and its child rows.</summary>
    public interface dbiScheduleItem
    {
        string Text { get; }

        object this[int xColumn] { get; }

        bool IsExpanded { get; set; }

        dbiCollection TimeBars { get; }

        dbiCollection Items { get; }
    }

    /// <summary>A bar of the schedule.</summary>
    public interface IDbiTimeBar
    {
        DateTime Start { get; set; }

        DateTime End { get; set; }

        string Text { get; set; }

        object Tag { get; set; }
    }

    public class dbiTimeBarItem : IDbiTimeBar
    {
        public enum enumTextAlign { Left, Center, taMiddle }

        private DateTime _Start, _End;
        private string _Text;
        private Color _BackColor, _BackColorTo, _ForeColor;

        public DateTime Start { get => _Start; set { _Start = value; Revision.Next(); } }
        public DateTime End { get => _End; set { _End = value; Revision.Next(); } }
        public string Text { get => _Text; set { _Text = value; Revision.Next(); } }
        public Color BackColor { get => _BackColor; set { _BackColor = value; Revision.Next(); } }
        public Color BackColorTo { get => _BackColorTo; set { _BackColorTo = value; Revision.Next(); } }
        public Color ForeColor { get => _ForeColor; set { _ForeColor = value; Revision.Next(); } }
        public object Tag { get; set; }
        public Font Font { get; set; }

        /// <summary>Index into dbiSchedule.TimeBarStyles.</summary>
        public int Style { get; set; } = -1;

        public enumTextAlign TextAlign { get; set; }
    }

    public class dbiColumnItem
    {
        public string Text { get; set; } = "";

        /// <summary>Pixels; 0 shares the list width left over by the other columns.</summary>
        public int Width { get; set; }

        /// <summary>lInt: the column's values compare as numbers when sorting.</summary>
        public enumDataType DataType { get; set; }

        public enumAlignment TextAlign { get; set; }
    }

    /// <summary>Height and vertical offset (from the row's middle) of the bars that name this style.</summary>
    public class dbiTimeBarStyle
    {
        public int BarHeight { get; set; } = 16;

        public int VerticalOffset { get; set; }
    }

    /// <summary>The time scale: range, unit, weekend and grid-line look.</summary>
    public class dbiScheduleObject
    {
        public enum enumFirstDayOfWeek { Monday }

        public enum enumTimeLineWidth { One, ultrafibre }

        private DateTime _Start = DateTime.Today, _End = DateTime.Today.AddMonths(1);
        private enumTimeType _TimeType = enumTimeType.Day;

        public DateTime Start { get => _Start; set { _Start = value; Revision.Next(); } }
        public DateTime End { get => _End; set { _End = value; Revision.Next(); } }
        public enumTimeType TimeType { get => _TimeType; set { _TimeType = value; Revision.Next(); } }
        public enumFirstDayOfWeek FirstDayOfWeek { get; set; }

        /// <summary>Format of the hour labels.</summary>
        public string TimeFormat { get; set; } = "HH:mm";

        public Font RulerFont { get; set; }

        /// <summary>Two-line ruler: the next larger unit above the ticks.</summary>
        public bool SplitRuler { get; set; }

        public Color WeekendColor { get; set; }
        public bool DisplayTimeLines { get; set; }
        public Color TimeLineColor { get; set; } = Color.LightGray;
        public enumTimeLineWidth TimeLineWidth { get; set; }
    }

    public class ValuePointEventArgs : EventArgs
    {
        internal ValuePointEventArgs(DateTime xCurrentTime, string xText)
        {
            CurrentTime = xCurrentTime;
            Text = xText;
        }

        /// <summary>Start of the ruler cell being labelled.</summary>
        public DateTime CurrentTime { get; }

        public string Text { get; set; }
    }

    public class BeforeToolTipsEventArgs : EventArgs
    {
        internal BeforeToolTipsEventArgs(dbiScheduleItem xScheduleItem, int xBarIndex, string xText)
        {
            ScheduleItem = xScheduleItem;
            BarIndex = xBarIndex;
            Text = xText;
        }

        public dbiScheduleItem ScheduleItem { get; }
        public int BarIndex { get; }
        public enumTipsType TipsType => enumTipsType.bySchedule;
        public string Text { get; set; }
        public bool Display { get; set; } = true;
    }

    public class TimeBarEventArgs : EventArgs
    {
        internal TimeBarEventArgs(IDbiTimeBar xTimeBarItem) => TimeBarItem = xTimeBarItem;

        public IDbiTimeBar TimeBarItem { get; }
    }

    public class TimeBarClickEventArgs : TimeBarEventArgs { internal TimeBarClickEventArgs(IDbiTimeBar x) : base(x) { } }

    public class TimeBarDoubleClickEventArgs : TimeBarEventArgs { internal TimeBarDoubleClickEventArgs(IDbiTimeBar x) : base(x) { } }

    public class TimeBarMouseLeaveEventArgs : TimeBarEventArgs { internal TimeBarMouseLeaveEventArgs(IDbiTimeBar x) : base(x) { } }

    public class AfterTimeBarMovedEventArgs : TimeBarEventArgs { internal AfterTimeBarMovedEventArgs(IDbiTimeBar x) : base(x) { } }

    public class AfterTimeBarSizedEventArgs : TimeBarEventArgs { internal AfterTimeBarSizedEventArgs(IDbiTimeBar x) : base(x) { } }

    /// <summary>Cancel keeps the bar where it is.</summary>
    public class BeforeTimeBarMoveEventArgs : TimeBarEventArgs
    {
        internal BeforeTimeBarMoveEventArgs(IDbiTimeBar x) : base(x) { }

        public bool Cancel { get; set; }
    }

    public class AfterTimeBarInsertedEventArgs : EventArgs
    {
        internal AfterTimeBarInsertedEventArgs(dbiScheduleItem xScheduleItem, dbiTimeBarItem xTimeBarItem)
        {
            ScheduleItem = xScheduleItem;
            TimeBarItem = xTimeBarItem;
        }

        public dbiScheduleItem ScheduleItem { get; }
        public dbiTimeBarItem TimeBarItem { get; }
    }

    public class ListClickEventArgs : EventArgs
    {
        internal ListClickEventArgs(MouseButtons xButton, dbiScheduleItem xScheduleItem)
        {
            Button = xButton;
            ScheduleItem = xScheduleItem;
        }

        public MouseButtons Button { get; }
        public dbiScheduleItem ScheduleItem { get; }
    }

    /// <summary>ScrollBar 1 is the vertical (rows), 2 the horizontal (time) scroll bar.</summary>
    public class ScrollTrackEventArgs : EventArgs
    {
        internal ScrollTrackEventArgs(int xScrollBar, int xValue)
        {
            ScrollBar = xScrollBar;
            Value = xValue;
        }

        public int ScrollBar { get; }
        public int Value { get; }
    }

    public class ColumnEventArgs : EventArgs
    {
        internal ColumnEventArgs(MouseButtons xButton) => Button = xButton;

        public MouseButtons Button { get; }
    }
}
