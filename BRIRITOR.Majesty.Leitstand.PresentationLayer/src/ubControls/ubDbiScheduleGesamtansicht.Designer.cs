using System;
using System.Drawing;
using System.Linq;
using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class ubDbiScheduleGesamtansicht : dbiSchedule
    {
        public ubDbiScheduleGesamtansicht getScheduleGesamtansicht(System.Windows.Forms.SplitterPanel xPanel)
        {
            var xSchedule = new ubDbiScheduleGesamtansicht();
            xSchedule.ControlStyle = enumControlStyle.Gantt;
            xSchedule.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            xSchedule.Height = xPanel.Height;
            xSchedule.Width = xPanel.Width;
            xSchedule.CurrentTimeLine = true;
            xSchedule.AllowDrop = false;
            xSchedule.AllowNewBars = false;
            xSchedule.AllowResizeBars = false;
            xSchedule.AllowVertMoves = false;
            xSchedule.AllowHorzMoves = true;
            xSchedule.DisplayTitle = false;
            xSchedule.DisplayHeader = true;
            xSchedule.HeaderFillType = enumFillType.Glass;
            xSchedule.LockLineHeight = false;
            xSchedule.TipsOnVScroll = true;
            xSchedule.HeaderHeight = 20;
            xSchedule.RulerSelectColor = Color.White;
            xSchedule.RulerFillType = enumFillType.Gradient;
            xSchedule.HeaderBorder = enumBorderType.Thin;
            if (SettingsHelper.IntSetting.GesamtansichtHeaderHeight > 0)
            {
                xSchedule.HeaderHeight = SettingsHelper.IntSetting.GesamtansichtHeaderHeight;
            }
            else
            {
                xSchedule.HeaderHeight = 40;
            }
            if (SettingsHelper.IntSetting.GesamtansichtItemHeaderFont != null && !string.IsNullOrEmpty(SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontName) && SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontSize > 0)
            {
                var xStyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontItalic)
                {
                    xStyle = FontStyle.Italic;
                }
                if (SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontBold)
                {
                    xStyle = FontStyle.Bold;
                }
                if (SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontBold && SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontItalic)
                {
                    xStyle = FontStyle.Bold | FontStyle.Italic;
                }
                xSchedule.HeaderFont = new Font(SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontName, SettingsHelper.IntSetting.GesamtansichtItemHeaderFont.FontSize, xStyle);
            }
            if (SettingsHelper.IntSetting.BalkenFont != null && !string.IsNullOrEmpty(SettingsHelper.IntSetting.BalkenFont.FontName) && SettingsHelper.IntSetting.BalkenFont.FontSize > 0)
            {
                var xStyle = FontStyle.Regular;
                if (SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    xStyle = FontStyle.Italic;
                }
                if (SettingsHelper.IntSetting.BalkenFont.FontBold)
                {
                    xStyle = FontStyle.Bold;
                }
                if (SettingsHelper.IntSetting.BalkenFont.FontBold && SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    xStyle = FontStyle.Bold | FontStyle.Italic;
                }
                xSchedule.TimeBarFont = new Font(SettingsHelper.IntSetting.BalkenFont.FontName, SettingsHelper.IntSetting.BalkenFont.FontSize, xStyle);
            }
            if (SettingsHelper.IntSetting.GanttListWidth > 0)
            {
                xSchedule.ListWidth = SettingsHelper.IntSetting.GanttListWidth;
            }
            else
            {
                xSchedule.ListWidth = 275;
            }
            xSchedule.BarSelectBackColor = Color.Empty;
            xSchedule.BarSelectBackColorTo = Color.Empty;
            xSchedule.BarSelectBorderColor = Color.FromArgb(
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                 SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                 SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                 SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
            xSchedule.BarSelectFillType = enumFillType.Gradient;
            xSchedule.BarSelectForeColor = Color.FromArgb(
                SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                 SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                 SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                 SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
            xSchedule.TipsOnOverBar = true;
            xSchedule.SelectedStyle = enumSelectedStyle.CurrentRow;
            xSchedule.ValuePoint += schedGesamtansichtManager.DbiScheduleStrukturValuePoint;
            xSchedule.BeforeToolTips += schedGesamtansichtManager.DbiScheduleStrukturBeforeToolTips;
            xSchedule.TimeBarMouseLeave += schedGesamtansichtManager.DbiScheduleStrukturTimeBarMouseLeave;
            xSchedule.HeaderClick += schedGesamtansichtManager.DbiScheduleStrukturHeaderClick;
            xSchedule.ListClick += schedGesamtansichtManager.DbiScheduleGesamtansichtListClick;
            xSchedule.TimeBarClick += dbiScheduleGesamtansicht_TimeBarClick;
            xSchedule.BeforeTimeBarMove += dbiScheduleGesamtansicht_BeforeTimeBarMove;
            xSchedule.AfterTimeBarMoved += dbiScheduleGesamtansicht_AfterTimeBarMoved;
            xSchedule.MouseEnter += dbiScheduleGesamtansicht_MouseEnter;
            xSchedule.ItemLineHeightChanged += dbiScheduleGesamtansicht_ItemLineHeightChanged;
            var xObjectS = new dbiScheduleObject();
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
            {
                xObjectS.Start = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            }
            else
            {
                xObjectS.Start = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            }
            while (xObjectS.Start.DayOfWeek != DayOfWeek.Monday)
            {
                xObjectS.Start = xObjectS.Start.AddDays(-1);
            }
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
            {
                xObjectS.End = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }
            else
            {
                xObjectS.End = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }
            xObjectS.FirstDayOfWeek = dbiScheduleObject.enumFirstDayOfWeek.Monday;
            if (SettingsHelper.IntSetting.WeekendColor == null)
            {
                xObjectS.WeekendColor = Color.FromArgb(255, 192, 128);
            }
            else
            {
                xObjectS.WeekendColor = Color.FromArgb(SettingsHelper.IntSetting.WeekendColor.Alpha, SettingsHelper.IntSetting.WeekendColor.Red, SettingsHelper.IntSetting.WeekendColor.Green, SettingsHelper.IntSetting.WeekendColor.Blue);
            }
            xSchedule.WeekendDays.Add(DayOfWeek.Saturday);
            xSchedule.WeekendDays.Add(DayOfWeek.Sunday);
            xObjectS.TimeType = SettingsHelper.ExtSetting.TimeType.ToDbiTimeType();
            xObjectS.TimeFormat = "HH:mm";
            xObjectS.RulerFont = SettingsHelper.IntSetting.GesamtansichtItemRulerFont.Font;
            xObjectS.SplitRuler = false;
            xSchedule.Schedules.Add(xObjectS);
            var xColumn = new dbiColumnItem();
            xColumn.Text = "";
            xSchedule.Columns.Add(xColumn);
            xColumn.Width = SettingsHelper.IntSetting.WidthMaschinenItem;
            xSchedule.ImageList = SchedMainManager.ImageList;
            var xColumn1 = new dbiColumnItem();
            xColumn1.Text = "L";
            xColumn1.Width = SettingsHelper.IntSetting.WidthLItem;
            xColumn1.TextAlign = enumAlignment.Center;
            xColumn1.DataType = enumDataType.lInt;
            xSchedule.Columns.Add(xColumn1);
            var xDbiTimeBarStyle = new dbiTimeBarStyle();
            xDbiTimeBarStyle.BarHeight = 20;
            xDbiTimeBarStyle.VerticalOffset = -13;
            xSchedule.TimeBarStyles.Add(xDbiTimeBarStyle);
            var xDbiTimeBarStyle1 = new dbiTimeBarStyle();
            xDbiTimeBarStyle1.BarHeight = 20;
            xDbiTimeBarStyle1.VerticalOffset = -7;
            xSchedule.TimeBarStyles.Add(xDbiTimeBarStyle1);
            var xDbiTimeBarStyle2 = new dbiTimeBarStyle();
            xDbiTimeBarStyle2.BarHeight = 20;
            xDbiTimeBarStyle2.VerticalOffset = 0;
            xSchedule.TimeBarStyles.Add(xDbiTimeBarStyle2);
            var xDbiTimeBarStyle3 = new dbiTimeBarStyle();
            xDbiTimeBarStyle3.BarHeight = 20;
            xDbiTimeBarStyle3.VerticalOffset = 7;
            xSchedule.TimeBarStyles.Add(xDbiTimeBarStyle3);
            var xDbiTimeBarStyle4 = new dbiTimeBarStyle();
            xDbiTimeBarStyle4.BarHeight = 20;
            xDbiTimeBarStyle4.VerticalOffset = 13;
            xSchedule.TimeBarStyles.Add(xDbiTimeBarStyle4);
            schedGesamtansichtManager.ManageScheduleGesamtansicht = xSchedule;

            return xSchedule;
        }

        private void dbiScheduleGesamtansicht_AfterTimeBarMoved(object sender, AfterTimeBarMovedEventArgs e)
        {
            schedGesamtansichtManager.AfterTimeBarMoved(sender, e);
        }

        private void dbiScheduleGesamtansicht_BeforeTimeBarMove(object sender, BeforeTimeBarMoveEventArgs e)
        {
            schedGesamtansichtManager.BeforeTimeBarMove(sender, e);
        }

        private void dbiScheduleGesamtansicht_ItemLineHeightChanged(object sender, EventArgs e)
        {
            schedGesamtansichtManager.ItemLineHeightChanged(sender, e);
        }

        private void dbiScheduleGesamtansicht_MouseEnter(object sender, EventArgs e)
        {
            if (SchedMainManager.HandleForm.OwnedForms.Count() > 0 || SettingsBusinessLayer.InRefreshAll == true)
            {
                return;
            }

            schedGesamtansichtManager.ManageScheduleGesamtansicht.Focus();
        }

        private void dbiScheduleGesamtansicht_TimeBarClick(object sender, TimeBarClickEventArgs e)
        {
            schedGesamtansichtManager.TimeBarClick(sender, e);
        }
    }
}
