/*
 * Builds and runs a simulation Gantt chart for cost centres. LoadBalken copies the main chart's
 * time-bar styles, plus the bars of unfinished operations already shown there, into
 * ManageScheduleSimulation. Each copied bar gets a fresh ID and goes into a static dictionary, and
 * a cloned business operation pointing at that ID goes into SimulationsArbeitsgangList. Start and
 * end date events on those clones write the new dates back onto the matching bar through the
 * dictionary. The remaining handlers format the time bar, draw a rich-text tooltip inside the
 * panel given to LoadBalken, start scheduling on double click or move, and pass scrolling and
 * capacity loading to the Gebirge manager. This class never assigns ManageScheduleSimulation, so
 * it must be set from outside before LoadBalken, SetHeader or any handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation {
    public class SchedSimulationGanttManager {
        /// <summary>
        /// Static, so entries are shared by every instance, and nothing here removes them. Keys are
        /// the fresh GUIDs created in LoadBalken, so Add does not meet an existing key for new
        /// bars.
        /// </summary>
        private static readonly Dictionary<Guid, ubDbiArbgang> DbiSimulationArbgangDict = new Dictionary<Guid, ubDbiArbgang>();
        private readonly SimulationsManager _RefSimulationsManager;
        public dbiSchedule ManageScheduleSimulation;
        /// <summary>
        /// Panel that hosts the tooltip box and whose client coordinates position it. It is set
        /// only by LoadBalken.
        /// </summary>
        private Panel _RefPanel;
        /// <summary>
        /// Last tooltip text shown. A different text rebuilds the box, and mouse leave empties this
        /// field so the next tooltip stores its own text.
        /// </summary>
        private string _RettTooltipText;
        private List<ubBoArbeitsgang> _SimulationsArbeitsgangList;
        private lanveNiaRichTextBox _UbTt;

        /// <summary>
        ///     Konstruktor
        /// </summary>
        /// <param name="xRefSimulationsManager">Referenz zum SimulationsManager</param>
        public SchedSimulationGanttManager(SimulationsManager xRefSimulationsManager) => _RefSimulationsManager = xRefSimulationsManager;

        /// <summary>
        ///     Kapselt die SimulationsArbeitsgangsListe
        /// </summary>
        public List<ubBoArbeitsgang> SimulationsArbeitsgangList {
            // Created on first read, so callers and the tooltip lookup never get null unless null
            // is assigned through the setter.
            get {
                if(_SimulationsArbeitsgangList == null) {
                    _SimulationsArbeitsgangList = new List<ubBoArbeitsgang>();
                }
                return _SimulationsArbeitsgangList;
            }
            set => _SimulationsArbeitsgangList = value;
        }
        
        /// <summary>
        ///     Scrollt zum angegeben TargetDatetime in der gesamten GanttGraphic
        /// </summary>
        /// <param name="xTargetDateTime">Gibt die DateTime an zu der gescrollt werden soll (Mittig)</param>
        public void DoScrollToDateTime(DateTime xTargetDateTime) {
            // ScrollToDateTime needs a schedule object, so with no schedules the call is skipped
            // and nothing scrolls.
            if(ManageScheduleSimulation.Schedules.Count > 0) {
                ManageScheduleSimulation.ScrollToDateTime(xTargetDateTime, 1, ManageScheduleSimulation.Schedules[0]);
            }
        }

        /// <summary>
        ///     Dient zum auslesen der Simulations Arbeitsgangelemente
        /// </summary>
        /// <param name="xGUID">GUID des Arbeitsgangelements</param>
        /// <returns>ubDbiArbgang Element</returns>
        public ubDbiArbgang GetSimulationDbiObject(Guid xGUID) => DbiSimulationArbgangDict.TryGetValue(xGUID, out ubDbiArbgang returnValue) ? returnValue : new ubDbiArbgang();

        /// <summary>
        ///     Laden Balken vereinfacht
        /// </summary>
        /// <param name="xKostst">Eigene Kostellenklasse</param>
        /// <param name="xIndex">Index in Graphi</param>
        public void LoadBalken(ubBoKostst xKostst, int xIndex, Panel xRefPanel) {
            // With a null cost centre nothing is loaded and _RefPanel keeps its earlier value.
            if(xKostst == null) {
                return;
            }
            _RefPanel = xRefPanel;

            // Each call clears the style list and refills it from the main Gantt chart, so the
            // simulation always holds the styles as they were at the last call.
            ManageScheduleSimulation.TimeBarStyles.Clear();
            foreach(var v in SchedGanttManager.ManageScheduleGantt.TimeBarStyles) {
                ManageScheduleSimulation.TimeBarStyles.Add(v);
            }
                
            var kostst2Schedule = new ubDbiKostst();
            // A cost centre whose ID equals its group's ID stands for the whole group. It gets the
            // group text template and the group colour. Any other cost centre gets only its own
            // text template, and BackColor stays unchanged.
            if(xKostst.KoststID == xKostst.KostgruItem.KostgruID.ToString()) {
                kostst2Schedule.Text = ToolTipHelper.GetLogicalExpression(xKostst.KostgruItem, SettingsHelper.ExtSetting.KostgruTextDurchlauf);
                kostst2Schedule.BackColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
            } else {
                kostst2Schedule.Text = ToolTipHelper.GetLogicalExpression(xKostst, SettingsHelper.ExtSetting.KoststTextDurchlauf);
            }
            // Column 1 holds the index padded to ten digits so that text order matches number
            // order. For example, 7 becomes "0000000007" and sorts before 12, "0000000012".
            // Sort(1) at the end relies on this.
            kostst2Schedule[1] = xIndex.ToString().PadLeft(10, '0');
            kostst2Schedule.ItemKostst = xKostst;
            // Default height is 15. It is replaced by the height of an ItemHeightList entry whose
            // ID equals the cost-centre ID.
            kostst2Schedule.HeightOffset = 15;
            if(SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == kostst2Schedule.ItemKostst.KoststID.ToString()) != null) {
                var hc = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == kostst2Schedule.ItemKostst.KoststID.ToString());
                if(hc != null) {
                    kostst2Schedule.HeightOffset = hc.Height;
                }
            }

            // Capacities are loaded into the row before any operation bars are added.
            SchedMainManager.LoadKapazitaeten2Graphic(ManageScheduleSimulation, kostst2Schedule, null, kostst2Schedule.ItemKostst);
            // Only operations of this cost centre that already have a bar in the main chart and
            // are not FertigenBeendet are copied.
            foreach(var ag in DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem.KoststID == xKostst.KoststID) && xF.DbiRefArbgangAddedToGraphic && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)) {
                // Clones the main chart's bar. If the lookup or the cast yields null, the
                // operation is skipped entirely, with no bar and no business clone.
                var tmp = SchedGanttManager.GetDbiObject(ag.dbiRefArbgang).ubClone() as ubDbiArbgang;
                if(tmp != null) {
                    // A new ID separates the simulation bar from the main chart's bar and gives
                    // the dictionary a unique key.
                    tmp.ID = Guid.NewGuid();
                    tmp.IsSelected = false;
                    tmp.BackColor = tmp.BackColor;
                    tmp.FillType = tmp.FillType;
                    if(ag.istIstArbgang()) {
                        tmp.Locked = true;
                    }
                    // Tag keeps the original business object, while SimulationsArbeitsgangList
                    // gets the clone.
                    tmp.Tag = ag;
                    DbiSimulationArbgangDict.Add(tmp.ID, tmp);
                    kostst2Schedule.TimeBars.Add(tmp);

                    // The clone points at the new bar ID, and its date events keep that bar's
                    // Start and End in step with the clone's dates.
                    var newArbgang = ag.Clone() as ubBoArbeitsgang;
                    if(newArbgang != null) {
                        newArbgang.dbiRefArbgang = tmp.ID;
                        newArbgang.StartDatumChangedEvent += NewArbgang_StartDatumChangedEvent;
                        newArbgang.EndDatumChangedEvent += NewArbgang_EndDatumChangedEvent;
                        SimulationsArbeitsgangList.Add(newArbgang);
                    }
                }
            }
            // The row is added only after all its bars are attached, then the list is re-sorted by
            // the padded index.
            ManageScheduleSimulation.Items.Add(kostst2Schedule);
            ManageScheduleSimulation.Sort(1);
        }

        /// <summary>
        ///     Laden der Kapazitäten vereinfacht
        /// </summary>
        public void LoadGebirge(ubDbiKostst xKostst) {
            // Capacity loading is forwarded only once the Gebirge schedule exists, otherwise it is
            // silently skipped.
            if(_RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge == null) {
                return;
            }
            _RefSimulationsManager.SchedSimulationGebirgeManager.LoadGebirgeItems(xKostst);
        }

        /// <summary>
        ///     ScrollHandle zur gemeinsamen Scrollung der Kostenstellen und der Kapazitäten
        /// </summary>
        public void ScrollHandle(int xScrollValue) {
            if(_RefSimulationsManager.SchedSimulationGebirgeManager.ManageScheduleGebirge == null) {
                return;
            }
            // Scrolling is forwarded to the Gebirge manager only when its schedule exists, so both
            // charts move together.
            _RefSimulationsManager.SchedSimulationGebirgeManager.ScrollHandling(xScrollValue, 2);
        }

        /// <summary>
        ///     Dient zum Zuweisen des Headers in den ColumnHeader
        /// </summary>
        /// <param name="xText">Übergibt den Text</param>
        public void SetHeader(string xText) => ManageScheduleSimulation.Columns[0].Text = xText;

        /// <summary>
        ///     Dient zum Übergeben der Breite
        /// </summary>
        /// <param name="xWidth">Übergibt die Breite</param>
        public void SetListWidth(int xWidth) {
            ManageScheduleSimulation.ListWidth = xWidth;
            if(ManageScheduleSimulation != null) {
                ManageScheduleSimulation.ListWidth = xWidth;
            }
        }
        
        /// <summary>
        ///     Dient zum Verschieben der Balken
        /// </summary>
        internal void DbiScheduleDurchlaufAfterTimeBarMoved(object xSender, AfterTimeBarMovedEventArgs xE) {
            // Only operation bars trigger rescheduling; any other bar type is ignored.
            if(!(xE.TimeBarItem is ubDbiArbgang)) {
                return;
            }
            // If no item is found for the moved bar's ID, nothing is rescheduled.
            var findObjekt = GetTimeBarItemManager.GetTimeBarItem(((ubDbiArbgang)xE.TimeBarItem).ID);
            if(findObjekt == null) {
                return;
            }
            // The item and the bar's new Start and End go to the scheduling manager. Only its
            // constructor runs here, and the instance is not kept.
            new ArbgangTerminierungsManagerLeitstand(findObjekt, new BRIRITOR.Gantt.AfterTimebarItemMovedEventArgs((ubDbiArbgang)xE.TimeBarItem, xE.TimeBarItem.Start, xE.TimeBarItem.End), true, null);
        }

        /// <summary>
        ///     Wird bei Änderungen des Endzeitpunktes des Schedules aufgerufen
        /// </summary>
        private void NewArbgang_EndDatumChangedEvent(object xSender, EventArgs xE) {
            // The sender must be one of the cloned operations; its dbiRefArbgang is the ID of its
            // simulation bar.
            var object2Change = xSender as ubBoArbeitsgang;
            if(object2Change == null) {
                return;
            }
            var eventArgs = xE as ubBoArbeitsgang.EndeDatumChangedEventArgs;
            // If that ID is not in the dictionary, GetSimulationDbiObject returns a new detached
            // bar, so the date lands on an object that is not shown.
            if(eventArgs != null) {
                GetSimulationDbiObject(object2Change.dbiRefArbgang).End = eventArgs.NewEndeDatum;
            }
        }

        /// <summary>
        ///     Wird bei Änderungen des Startzeitpunktes des Schedules aufgerufen
        /// </summary>
        private void NewArbgang_StartDatumChangedEvent(object xSender, EventArgs xE) {
            var object2Change = xSender as ubBoArbeitsgang;
            if(object2Change == null) {
                return;
            }
            var eventArgs = xE as ubBoArbeitsgang.StartDatumChangedEventArgs;
            if(eventArgs != null) {
                // Same write-back as the end date, applied to the bar's Start.
                GetSimulationDbiObject(object2Change.dbiRefArbgang).Start = eventArgs.NewStartDatum;
            }
        }

        /// <summary>
        ///     Dient zum Setzen des Textes des TimeBarSchedules im GanttChart rechts oberer Teil
        /// </summary>
        public void DbiSchedule3ValuePoint(object xSender, ValuePointEventArgs xE) {
            dbiScheduleObject tmpSchedule;
            if (xSender is ubDbiScheduleDurchlauf tmpSender && tmpSender.OwnForm) {
                tmpSchedule = ManageScheduleSimulation.Schedules[0];
            } else {
                tmpSchedule = ManageScheduleSimulation.Schedules[0];
            }

            //Formatierung im TimeBar anpassen
            if (tmpSchedule.TimeType == enumTimeType.byCalendarWeek) {
                xE.Text = string.Format("KW {0}", DatumUmrechnungsManager.GetGermanCalendarWeek(xE.CurrentTime).Week);
            }

            if (tmpSchedule.TimeType == enumTimeType.byDays) {
                xE.Text = xE.CurrentTime.Day.ToString();
            }
        }

        /// <summary>
        ///     Ermöglich die Tool - Tip- Anzeige in der Graphik
        /// </summary>
        [Category("Dbi.WinControl.Schedule.Events")]
        public void DbiScheduleSimulationBeforeToolTips(object xSender, BeforeToolTipsEventArgs xE) {
            // Each path that sets Display to false suppresses the control's own tooltip; this
            // handler draws its own rich-text box instead.
            if(xE.ScheduleItem == null) {
                xE.Display = false;
                return;
            }
            // The event must be a schedule tooltip with BarIndex inside the row's bar list and
            // pointing at a non-null bar.
            if((xE.TipsType != enumTipsType.bySchedule) || (xE.BarIndex < 0) || (xE.ScheduleItem.TimeBars.Count <= xE.BarIndex) || xE.ScheduleItem.TimeBars[xE.BarIndex] == null) {
                xE.Display = false;
                return;
            }
            try {
                var ubTmpSchedDurchlauf = xE.ScheduleItem.TimeBars[xE.BarIndex] as ubDbiArbgang;
                if(ubTmpSchedDurchlauf == null) {
                    xE.Display = false;
                    return;
                }
                // Without a matching clone the handler returns and leaves Display as it was.
                var ubTmpArbgang = SimulationsArbeitsgangList.Find(xF => xF.dbiRefArbgang == ubTmpSchedDurchlauf.ID);
                if(ubTmpArbgang == null) {
                    return;
                }
                var tttext = ToolTipHelper.GetLogicalExpression(ubTmpArbgang, SettingsHelper.ExtSetting.ToolTip);
                // Holding key 1 or 2 selects an alternative template. Key 2 is checked last, so it
                // wins when both are held.
                if(Keyboard.IsKeyDown(Key.D1)) {
                    tttext = ToolTipHelper.GetLogicalExpression(ubTmpArbgang, SettingsHelper.ExtSetting.ToolTipAlternative);
                }
                if(Keyboard.IsKeyDown(Key.D2)) {
                    tttext = ToolTipHelper.GetLogicalExpression(ubTmpArbgang, SettingsHelper.ExtSetting.ToolTipAlternative2);
                }
                // The first text is stored. Later, a different text while a box exists disposes
                // that box so it is rebuilt with the new content.
                if(string.IsNullOrEmpty(_RettTooltipText)) {
                    _RettTooltipText = tttext;
                }
                if((_UbTt != null) && (_RettTooltipText != null) && (tttext != _RettTooltipText)) {
                    _UbTt.Dispose();
                    _UbTt = null;
                    _RettTooltipText = tttext;
                }
                if(_UbTt == null) {
                    try {
                        // The background colour depends on Status_LG of the operation's
                        // BetaufItem.
                        _UbTt = new lanveNiaRichTextBox {
                            BackColor = ubTmpArbgang.BetaufItem.Status_LG ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich) : Color.LightYellow,
                            BorderStyle = BorderStyle.None
                        };
                        // The box is added to the panel before its RTF is set and sized. Any
                        // exception while building it is swallowed and may leave _UbTt set.
                        _RefPanel.Controls.Add(_UbTt);
                        _UbTt.Rtf = tttext;
                        _UbTt.ArrangeSize();
                        if(_UbTt != null) {
                            _UbTt.ReadOnly = true;
                        }
                        // An empty text creates the box but does not show it.
                        if((tttext != string.Empty) && (_UbTt != null)) {
                            _UbTt.Show();
                            _UbTt.BringToFront();
                        }
                    } catch(Exception) {
                    }
                }
                // The box is placed 10 px right of and 2 px below the cursor, in panel
                // coordinates.
                var pnt = new Point {
                    X = _RefPanel.PointToClient(System.Windows.Forms.Cursor.Position).X + 10,
                    Y = _RefPanel.PointToClient(System.Windows.Forms.Cursor.Position).Y + 2
                };
                // If the box overflows on the right, it moves to the left of the cursor. For
                // example, cursor 500, width 200, panel 600: 510 + 200 > 600, so X = 510 − 10 −
                // 200 = 300.
                if((_UbTt != null) && ((pnt.X + _UbTt.Width) > _RefPanel.Width)) {
                    pnt.X = pnt.X - 10 - _UbTt.Width;
                }
                // The box moves up 10 px at a time until it fits, for at most 1001 steps.
                if((_UbTt != null) && ((pnt.Y + _UbTt.Height) > _RefPanel.Height)) {
                    var i = 0;
                    do {
                        pnt.Y = pnt.Y - 10;
                        i++;
                    } while(((pnt.Y + _UbTt.Height) > _RefPanel.Height) && (i <= 1000));
                }
                if(_UbTt != null) {
                    _UbTt.Location = pnt;
                }
                xE.Display = false;
            } catch(Exception) {
            }
        }

        /// <summary>
        ///     Mouseleave der Balken zum Ausblenden der Tool-tip in der Graphik
        /// </summary>
        [Category("Dbi.WinControl.Schedule.Events")]
        public void DbiScheduleSimulationTimeBarMouseLeave(object xSender, TimeBarMouseLeaveEventArgs xE) {
            if(_UbTt == null) {
                return;
            }
            // Disposing removes the box; clearing the text lets the next tooltip start fresh.
            _RettTooltipText = string.Empty;
            _UbTt.Dispose();
            _UbTt = null;
        }

        /// <summary>
        ///     Wire auf Doppelklick in der Graphik
        /// </summary>
        [Category("Dbi.WinControl.Schedule.Events"), Description("Dieses Ereignis tritt auf, wenn mit dem Mauszeiger doppelt auf einen TimeBar geklickt wird")]
        public void TimeBarDoubleClick(object xSender, TimeBarDoubleClickEventArgs xE) {
            if(!(xE.TimeBarItem is ubDbiArbgang)) {
                return;
            }
            // Scheduling opens for the clicked operation. The lookup result is passed on without a
            // null check.
            new ArbgangTerminierungsManagerLeitstand(GetTimeBarItemManager.GetTimeBarItem(((ubDbiArbgang)xE.TimeBarItem).ID), null, true, null);
        }

        public void TsMenuHoeheClick(object xSender, EventArgs xE) {
            var ttsHoeheLevel = xSender as ToolStripMenuItem;
            if(ttsHoeheLevel != null) {
                // The header height is the menu item's text parsed as an integer, so text that is
                // not a number makes int.Parse throw.
                ManageScheduleSimulation.HeaderHeight = int.Parse(ttsHoeheLevel.Text);
            }
        }
    }
}
