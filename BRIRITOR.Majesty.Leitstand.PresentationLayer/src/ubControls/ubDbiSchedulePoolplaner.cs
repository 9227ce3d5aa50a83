/*
 * Builds the pool planner GanttControl, which, unlike the schedule chart, accepts drops and
 * horizontal bar moves, and wires its events to static handlers on SchedPoolplanerManager.
 * GetSchedulePoolplaner sizes the control smaller than the panel and applies the selection colours
 * and bar font from settings. It then subscribes the handlers and stores the control in
 * SchedPoolplanerManager.ManageSchedulePoolplaner. The click handler here acts on that stored
 * reference, and each new call replaces it. LoadScheduleObject returns a bare control with only
 * its time type set.
 */
using System.Drawing;
using System.Deployment;
using System.Windows.Forms;
using BRIRITOR.DataGrid;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class ubDbiSchedulePoolplaner
    {
        public GanttControl GetSchedulePoolplaner(SplitterPanel xPanel)
        {
            // The control is 200 pixels shorter and 8 narrower than the panel, so an 800 by 600
            // panel gives a 792 by 400 chart.
            var oDbiSchedulePoolplaner = new GanttControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Height = xPanel.Height - 200,
                Width = xPanel.Width - 8,
                AllowDrop = true,
                AllowVertMoves = true,
                AllowHorzMoves = true,
                BarSelectBackColor = Color.Empty,
                BarSelectBackColorTo = Color.Empty,
                BarSelectBorderColor = Color.FromArgb(
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, 
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue),
                BarSelectFillType = EnumFillType.Solid,
                BarSelectForeColor = Color.FromArgb(
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha,
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red,
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green,
                    SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue)
            };

            // Without a font name or with a size of zero or less the chart keeps its default bar
            // font; a null font setting is skipped the same way.
            if (SettingsHelper.IntSetting.BalkenFont != null
                && !string.IsNullOrEmpty(SettingsHelper.IntSetting.BalkenFont.FontName)
                && SettingsHelper.IntSetting.BalkenFont.FontSize > 0)
            {
                FontStyle eFontStyle = FontStyle.Regular;

                // Italic alone gives Italic and bold alone gives Bold. Because the bold check
                // overwrites the italic one, the third check is needed to combine them.
                if (SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    eFontStyle = FontStyle.Italic;
                }

                if (SettingsHelper.IntSetting.BalkenFont.FontBold)
                {
                    eFontStyle = FontStyle.Bold;
                }

                if (SettingsHelper.IntSetting.BalkenFont.FontBold && SettingsHelper.IntSetting.BalkenFont.FontItalic)
                {
                    eFontStyle = FontStyle.Bold | FontStyle.Italic;
                }

                oDbiSchedulePoolplaner.TimebarItemFont = new
                Font(SettingsHelper.IntSetting.BalkenFont.FontName, 
                    SettingsHelper.IntSetting.BalkenFont.FontSize, 
                    eFontStyle);
            }

            // Uses its own PoolplanerGanttWidth setting, not the schedule chart's list width. Zero
            // or less falls back to 275.
            oDbiSchedulePoolplaner.RessourceListWidth = SettingsHelper.IntSetting.PoolplanerGanttWidth > 0 ? SettingsHelper.IntSetting.PoolplanerGanttWidth : 275;
            // WinForms raises DragEnter and DragDrop only because AllowDrop was set to true above.
            oDbiSchedulePoolplaner.DragDrop += new DragEventHandler(SchedPoolplanerManager.DbiSchedulePoolplaner_DragDrop);
            oDbiSchedulePoolplaner.GiveFeedback += new GiveFeedbackEventHandler(SchedPoolplanerManager.DbiSchedulePoolplaner_GiveFeedback);
            oDbiSchedulePoolplaner.DragEnter += new DragEventHandler(SchedPoolplanerManager.DbiSchedulePoolplaner_DragEnter);
            oDbiSchedulePoolplaner.OnTimebarShowTooltip += new System.EventHandler(SchedPoolplanerManager.DbiSchedule3BeforeToolTips);
            oDbiSchedulePoolplaner.OnTimebarItemMouseOut += new System.EventHandler(SchedPoolplanerManager.DbiSchedule3TimeBarMouseLeave);
            oDbiSchedulePoolplaner.RessourceItemClicked += new System.EventHandler(SchedPoolplanerManager.DbiSchedulePoolplanerListClick);
            oDbiSchedulePoolplaner.AfterTimerbarItemMoved += new System.EventHandler(SchedPoolplanerManager.DbiSchedulePoolplanerAfterTimeBarMoved);
            oDbiSchedulePoolplaner.RessourceListWidthChanged += new System.EventHandler(SchedPoolplanerManager.DbiSchedulePoolplaner_ListWidthChanged);

            // Unlike the others, this handler is an instance method, so the control keeps this
            // object alive through the delegate.
            oDbiSchedulePoolplaner.Click += DbiSchedulePoolplaner_Click;
            oDbiSchedulePoolplaner.Name = "SchedPoolplaner";
            // This shared static reference is what the click handler below passes on. It must be
            // set before the first click.
            SchedPoolplanerManager.ManageSchedulePoolplaner = oDbiSchedulePoolplaner;

            return oDbiSchedulePoolplaner;
        }

        /// <summary>
        /// Returns a new control that is not sized, has no handlers and is not stored in the
        /// manager; only its time type is set, to TimeSpan.
        /// </summary>
        public GanttControl LoadScheduleObject()
        {
            var oDbiSchedulePoolplaner = new GanttControl
            {
                TimeType = EnumTimeType.TimeSpan
            };

            return oDbiSchedulePoolplaner;
        }

        private void DbiSchedulePoolplaner_Click(object xSender, System.EventArgs xE)
        {
            // A right click returns early. Event args that are not MouseEventArgs give null here
            // and are treated like a left click.
            var MouseArgs = xE as MouseEventArgs;
            if (MouseArgs != null && MouseArgs.Button == MouseButtons.Right)
                return;

            // The alternative resource display is removed from the stored pool planner first. Then
            // the gantt state is reset after deselection.
            AlternativeProduktionsRessourcenCustomAreaManager.RemoveAlternativeProduktionsRessourcenAnzeigePoolplaner(SchedPoolplanerManager.ManageSchedulePoolplaner);
            SchedGanttManager.ResetAfterDeselectAg();
        }
    }
}
