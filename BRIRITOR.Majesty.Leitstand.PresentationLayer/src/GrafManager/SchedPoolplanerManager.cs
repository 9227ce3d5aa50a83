/*
 * Manages the pool planner Gantt chart as one static set of state: the control, its host panel and
 * form, the clicked work step, the current drag data and a floating tooltip. LoadBalkenData
 * rebuilds the chart rows for the chosen Kostst entries and clones the work-step bars from the
 * main Gantt. It caches each clone by ID in a dictionary, which GetDbiObject reads later. The
 * event handlers record drag data, save the resource list width and hand moved bars to
 * ArbgangTerminierungsManagerLeitstand. The tooltip box and its last text live in static fields
 * between mouse-over and mouse-leave. ManageSchedulePoolplaner and PoolplanerForm must be assigned
 * before these methods run, and DisposeParentForm clears them together with all event subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Poolplaner;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using Application = System.Windows.Forms.Application;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// All members are static, so every caller shares a single Gantt control, form, drag state and
    /// tooltip at a time.
    /// </summary>
    public static class SchedPoolplanerManager
    {
        #region Events
        public static event EventHandler OnDragDropFinished;
        /// <summary>
        /// Raised after the new resource list width has been stored in the settings.
        /// </summary>
        public static event EventHandler OnListWidthChanged;
        /// <summary>
        /// Raised when the scheduling manager started from DbiSchedulePoolplanerAfterTimeBarMoved
        /// reports an undo through TermManager_OnUndoSchiebeAktion.
        /// </summary>
        public static event EventHandler OnUndoSchiebeAktion;
        #endregion Events

        #region Properties
        /// <summary>
        /// Reset to false by DisposeParentForm together with the other form-bound state.
        /// </summary>
        public static bool AlternativeProduktionsRessourcenCustomAreaManagerAdded { get; set; }
        public static lanveNiaPoolplaner PoolplanerForm { get; internal set; }
        #endregion Properties

        #region StaticFields
        /// <summary>
        /// Work step whose order is highlighted in LoadBalkenData; when null, no bar is marked or
        /// locked and the link pass is skipped.
        /// </summary>
        public static ubBoArbeitsgang ArbgangClicked;
        /// <summary>
        /// Read by almost every method here without a null check, so it must be assigned before
        /// they run; DisposeParentForm sets it back to null.
        /// </summary>
        public static GanttControl ManageSchedulePoolplaner;
        /// <summary>
        /// Container handed to GetSchedulePoolplaner when a new control is built.
        /// </summary>
        public static SplitterPanel Panel;

        /// <summary>
        /// When DbiSchedulePoolplaner_DragEnter recognises the dragged data, it sets one of these
        /// two fields and clears the other.
        /// </summary>
        private static ubBoArbeitsgang _CurrentDragArbeitsgang;
        private static List<ubBoPoolItem> _CurrentDragPoolItemList;
        /// <summary>
        /// Rebuilt by each LoadBalkenData call and keyed by clone ID; if an ID appears twice, the
        /// first clone stays in the dictionary.
        /// </summary>
        private static Dictionary<Guid, ubDbiArbgang> _DbiArbgangDurchlaufDict;
        /// <summary>
        /// Text of the tooltip now on screen; comparing it with the newly built text shows when the
        /// box must be rebuilt, and mouse-leave resets it to empty.
        /// </summary>
        private static string _RettTooltipText;
        /// <summary>
        /// Child control of PoolplanerForm, created on hover and disposed when the text changes or
        /// the mouse leaves a bar.
        /// </summary>
        private static lanveNiaRichTextBox _ToolTipBox;

        #endregion StaticFields

        #region StaticMethods

        /// <summary>
        /// Win32 call that frees an icon handle; it returns true on success.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Keeps a single marker: every area with this TaskID is removed first, then a new blue
        /// area is added that ends at xDateTime.
        /// </summary>
        public static void AddFruehsterBeginnMarkierung(DateTime xDateTime)
        {
            // Walks backwards so that removing index i does not shift the entries still to be
            // checked.
            for (int i = ManageSchedulePoolplaner.Areas.Count - 1; i >= 0; i--)
            {
                if (ManageSchedulePoolplaner.Areas[i].TaskID == "PoolPlanerFruehsterBeginnMarkierung")
                {
                    lock (ManageSchedulePoolplaner.Areas)
                    {
                        ManageSchedulePoolplaner.Areas.Remove(ManageSchedulePoolplaner.Areas[i]);
                    }
                }
            }
            // The area covers the five minutes before the given time, e.g. 08:00 gives 07:55 to
            // 08:00.
            GanttArea vArea = new GanttArea() { BackgroundColor = Color.Blue, Start = xDateTime.AddMinutes(-5), End = xDateTime, TaskID = "PoolPlanerFruehsterBeginnMarkierung" };
            ManageSchedulePoolplaner.Areas.Add(vArea);
        }

        public static void DbiSchedulePoolplaner_DragDrop(object xSender, DragEventArgs xE)
        {
        }

        /// <summary>
        /// Records what is being dragged, either one ubBoArbeitsgang or a list of pool items; if
        /// neither format matches, the previous values stay.
        /// </summary>
        public static void DbiSchedulePoolplaner_DragEnter(object xSender, DragEventArgs xE)
        {
            // The work step is looked up under its full type name as the data format string.
            ubBoArbeitsgang vArbgang = xE.Data.GetData(typeof(ubBoArbeitsgang).ToString()) as ubBoArbeitsgang;
            if (vArbgang != null)
            {
                _CurrentDragPoolItemList = null;
                _CurrentDragArbeitsgang = vArbgang;

            }

            // Pool items are read from whatever format comes first in the data object; a match
            // replaces any work step recorded just before.
            List<ubBoPoolItem> vPoolItemList = xE.Data.GetData(xE.Data.GetFormats()[0]) as List<ubBoPoolItem>;
            if (vPoolItemList != null)
            {
                _CurrentDragArbeitsgang = null;
                _CurrentDragPoolItemList = vPoolItemList;
            }
        }

        public static void DbiSchedulePoolplaner_GiveFeedback(object xSender, GiveFeedbackEventArgs xE)
        {
        }

        public static void DbiSchedulePoolplaner_ListWidthChanged(object xSender, EventArgs xE)
        {
            // Saves the width so it can be restored when the planner is opened again.
            SettingsHelper.IntSetting.PoolplanerGanttWidth = ManageSchedulePoolplaner.RessourceListWidth;
            OnListWidthChanged?.Invoke(xSender, new EventArgs());
        }

        /// <summary>
        /// Clearing the events drops the subscribers of the closed form so they are no longer
        /// called.
        /// </summary>
        public static void DisposeParentForm()
        {
            OnUndoSchiebeAktion = null;
            OnDragDropFinished = null;
            OnListWidthChanged = null;

            Panel = null;
            PoolplanerForm = null;
            ManageSchedulePoolplaner = null;
            AlternativeProduktionsRessourcenCustomAreaManagerAdded = false;
        }

        /// <summary>
        /// Rebuilds every row and bar: one row per selected Kostst in KoststIndex order, with
        /// clones of the work steps overlapping xStart to xEnde, capacities, group colouring and
        /// finally link lookups for the clicked order.
        /// </summary>
        public static void LoadBalkenData(List<ubBoKostst> xKoststList, DateTime xStart, DateTime xEnde)
        {
            // The clone cache is replaced before the rows are cleared, so GetDbiObject only ever
            // sees bars from this load.
            _DbiArbgangDurchlaufDict = new Dictionary<Guid, ubDbiArbgang>();
            ManageSchedulePoolplaner.RessourceItems.Clear();
            ManageSchedulePoolplaner.ClearTimebarItems();

            // Collects each Kostst of the visible work steps once, compared by KoststID.
            List<ubBoKostst> vUsedStList = new List<ubBoKostst>();
            List<ubBoArbeitsgang> vVisibleAGList = new List<ubBoArbeitsgang>();

            if (ArbgangClicked != null)
            {
                // The clicked work step's list is sorted by Arbposnr; when ErledigteAGAusblenden
                // is set, steps in state FertigenBeendet are left out first.
                vVisibleAGList = SettingsHelper.ExtSetting.ErledigteAGAusblenden ? ArbgangClicked.ArbeitsgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).ToList() : ArbgangClicked.ArbeitsgangListe.OrderBy(xF => xF.Arbposnr).ToList();
            }

            foreach (ubBoArbeitsgang refArbgang in vVisibleAGList)
            {
                if (vUsedStList.Find(xF => xF.KoststID == refArbgang.KoststItem.KoststID) == null)
                {
                    vUsedStList.Add(refArbgang.KoststItem);
                }
            }

            ubDbiArbgang vArb = null; //Dummy

            // Only entries that are in xKoststList and not marked IstKostengruppenStellvertreter
            // get a row.
            foreach (ubBoKostst vKostst in DataStoreManager.KostenstellenList.FindAll(xF => xKoststList.Contains(xF) && !xF.IstKostengruppenStellvertreter).OrderBy(xF => xF.KoststIndex))
            {
                // A null hidden list hides nothing; otherwise the row is skipped when its
                // KostgruID or KoststID is in the list.
                if (SettingsHelper.ExtSetting.HiddenKostgru != null && SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(vKostst.KostgruItem.KostgruID) > -1) continue;
                if (SettingsHelper.ExtSetting.HiddenKostst != null && SettingsHelper.ExtSetting.HiddenKostst.IndexOf(vKostst.KoststID) > -1) continue;

                // If KoststID equals its group's KostgruID, the row stands for the group and takes
                // the group text template; every row starts at height 15.
                ubDbiKostst Kostst2Schedule = new ubDbiKostst
                {
                    Text = vKostst.KoststID == vKostst.KostgruItem.KostgruID ? vKostst.KostgruItem.GetLogicalExpression(SettingsHelper.ExtSetting.KostgruTextGantt) : vKostst.GetLogicalExpression(SettingsHelper.ExtSetting.KoststTextGantt),
                    ItemKostst = vKostst,
                    ID = vKostst.ID,
                    Height = 15
                };

                // Stored row heights are applied only to rows without Gruppenplanung; the first
                // entry with a matching ID wins.
                if (!Kostst2Schedule.ItemKostst.Gruppenplanung)
                {
                    if (SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == Kostst2Schedule.ItemKostst.KoststID) != null)
                        Kostst2Schedule.Height = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == Kostst2Schedule.ItemKostst.KoststID).Height;
                }

                // The parallel query keeps work steps of this Kostst whose start and end overlap
                // the shown range; without AsOrdered, PLINQ does not keep the source order, so
                // bars may be added in any order.
                var vAgList = DataStoreManager.ArbeitsgangList
                    .AsParallel()
                    .Where(arbeitsgang => arbeitsgang.KoststItem.KoststID == vKostst.KoststID && arbeitsgang.StartTermin.IsOverlapDates(arbeitsgang.EndeTermin, xStart, xEnde));

                // This filter is added to the query before ToList runs it, so it costs no extra
                // pass.
                if (SettingsHelper.ExtSetting.ErledigteAGAusblenden)
                {
                    vAgList = vAgList.Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
                }

                foreach (var vArbeitsgang in vAgList.ToList())
                {
                    // Only steps already placed on the main Gantt are cloned, because the clone
                    // source comes from SchedGanttManager.
                    if (vArbeitsgang.DbiRefArbgangAddedToGraphic && !vArbeitsgang.KoststItem.IstKostengruppenStellvertreter)
                    {
                        // The clone leaves the main chart's object unchanged; Tag links it back to
                        // its business object.
                        var vCloneItem = SchedGanttManager.GetDbiObject(vArbeitsgang.dbiRefArbgang).ubClone() as ubDbiArbgang;
                        vCloneItem.IsSelected = false;
                        vCloneItem.Tag = vArbeitsgang;

                        if (ArbgangClicked != null)
                        {
                            // Every bar of the clicked work step's order (same Betaufnr) is
                            // highlighted; actual or fixed steps are also locked against moving.
                            if (vArbeitsgang.BetaufItem.Betaufnr == ArbgangClicked.BetaufItem.Betaufnr)
                            {
                                vCloneItem.BackgroundColor = vCloneItem.BackgroundColor;
                                vCloneItem.FillType = vCloneItem.FillType;
                                if (vArbeitsgang.istIstArbgang() || vArbeitsgang.Fixiert)
                                { vCloneItem.Locked = true; }
                                // With ZugAGMarkieren, only the clicked step (same Arbposnr) is
                                // selected in the active colour and its siblings get the order
                                // colour; without it, all bars of the order are selected in the
                                // active colour.
                                if (SettingsHelper.ExtSetting.ZugAGMarkieren)
                                {
                                    if (vArbeitsgang.Arbposnr == ArbgangClicked.Arbposnr)
                                    {
                                        vCloneItem.IsSelected = true;
                                        vCloneItem.BorderColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
                                        vCloneItem.ForegroundColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
                                    }
                                    else
                                    {
                                        vCloneItem.BorderColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);
                                        vCloneItem.ForegroundColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);
                                    }
                                }
                                else
                                {
                                    vCloneItem.IsSelected = true;
                                    vCloneItem.BorderColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
                                    vCloneItem.ForegroundColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
                                }
                            }
                        }

                        // A duplicate ID keeps the first clone in the cache, but the bar is still
                        // added to the row.
                        if (!_DbiArbgangDurchlaufDict.ContainsKey(vCloneItem.ID))
                        {
                            _DbiArbgangDurchlaufDict.Add(vCloneItem.ID, vCloneItem);
                        }
                        Kostst2Schedule.AddTimebarItem(vCloneItem);
                    }
                }

                ManageSchedulePoolplaner.RessourceItems.Add(Kostst2Schedule);
                // Capacities are loaded right after the row is added, limited to the same time
                // range.
                SchedMainManager.LoadKapazitaeten2Graphic(ManageSchedulePoolplaner, Kostst2Schedule, null, Kostst2Schedule.ItemKostst, xStart, xEnde, true);
            }

            // Second pass: rows that stand for a whole group get the group background colour from
            // the settings.
            foreach (RessourceItem vRessourceItem in ManageSchedulePoolplaner.RessourceItems)
            {
                if (vRessourceItem.GetType() == typeof(ubDbiKostst))
                {
                    if ((vRessourceItem as ubDbiKostst).ItemKostst.KoststID == (vRessourceItem as ubDbiKostst).ItemKostst.KostgruItem.KostgruID)
                    {
                        (vRessourceItem as ubDbiKostst).BackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
                    }
                }
            }

            // For the clicked order's open, placed steps in Arbposnr order, the cached clone is
            // fetched, or an empty ubDbiArbgang if it was not loaded; the control is refreshed
            // only in this branch.
            if (SettingsHelper.ExtSetting.ShowLinksInGantt && ArbgangClicked != null)
            {
                foreach (ubBoArbeitsgang vArbgang in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == ArbgangClicked.BetaufItem.Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.DbiRefArbgangAddedToGraphic).OrderBy(xF => xF.Arbposnr))
                {
                    vArb = GetDbiObject(vArbgang.dbiRefArbgang);
                }
                ManageSchedulePoolplaner.Refresh();
            }
        }

        /// <summary>
        /// Builds a new control inside Panel and returns it; this method does not assign
        /// ManageSchedulePoolplaner.
        /// </summary>
        public static GanttControl LoadSchedulePoolplaner()
        {
            ubDbiSchedulePoolplaner vUbDbiSchedulePoolplaner = new ubDbiSchedulePoolplaner();
            return vUbDbiSchedulePoolplaner.GetSchedulePoolplaner(Panel);
        }

        public static void SetHeader(string xText)
        {
        }

        /// <summary>
        /// Changes that would bring the distance to zero or below are ignored, e.g. 5 plus -5 gives
        /// 0 and nothing happens, while 5 plus -4 gives 1.
        /// </summary>
        public static void SetTimeDistance(int xDistanceValue)
        {
            if ((ManageSchedulePoolplaner.TimeDistance + xDistanceValue <= 0))
            {
                return;
            }
            ManageSchedulePoolplaner.TimeDistance += xDistanceValue;
        }

        #endregion StaticMethods

        #region EventHandlers

        /// <summary>
        /// Handles only work-step bars whose business object is found by ID; creating the
        /// scheduling manager starts the rescheduling and passes the undo callback along.
        /// </summary>
        internal static void DbiSchedulePoolplanerAfterTimeBarMoved(object xSender, EventArgs xE)
        {
            var vAfterEventArgs = xE as AfterTimebarItemMovedEventArgs;
            if (vAfterEventArgs == null) return;
            if (!(vAfterEventArgs.TimebarItem is ubDbiArbgang)) return;

            ubBoArbeitsgang vArbgang = GetTimeBarItemManager.GetTimeBarItem(((ubDbiArbgang)vAfterEventArgs.TimebarItem).ID);
            if (vArbgang == null) return;

            new ArbgangTerminierungsManagerLeitstand(vArbgang, vAfterEventArgs, true, null, TermManager_OnUndoSchiebeAktion, false);
        }

        /// <summary>
        /// Returns a new empty object instead of null when the ID is not cached, so callers can use
        /// the result directly.
        /// </summary>
        private static ubDbiArbgang GetDbiObject(Guid xGuid)
        {
            if (_DbiArbgangDurchlaufDict.TryGetValue(xGuid, out ubDbiArbgang vArbgang))
                return vArbgang;
            return new ubDbiArbgang();
        }

        private static void TermManager_OnUndoSchiebeAktion(object xSender, EventArgs xE)
        {
            OnUndoSchiebeAktion?.Invoke(xSender, new EventArgs());
        }

        /// <summary>
        /// Builds the tooltip from the global or the local template; holding key 1 or 2 picks an
        /// alternative template, and 2 wins when both are held because it is checked last.
        /// </summary>
        public static void DbiSchedule3BeforeToolTips(object xSender, EventArgs xE)
        {
            var vTooltip = xE as TimebarMouseOverEventArgs;

            if (vTooltip == null) return;

            try
            {
                ubBoArbeitsgang vArbgang = GetTimeBarItemManager.GetTimeBarItem(vTooltip.TimebarItem.ID);
                if (vArbgang == null) return;

                string vText = vArbgang.GetLogicalExpression(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.GlobalTooltipsSetting.ToolTip : BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.ToolTip);

                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.D1))
                {
                    vText = vArbgang.GetLogicalExpression(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.GlobalTooltipsSetting.ToolTipAlternative : BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.ToolTipAlternative);
                }
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.D2))
                {
                    vText = vArbgang.GetLogicalExpression(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.GlobalTooltipsSetting.ToolTipAlternative2 : BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.ToolTipAlternative2);
                }

                // On the first hover after a mouse-leave, the new text becomes the saved text.
                if (string.IsNullOrEmpty(_RettTooltipText))
                {
                    _RettTooltipText = vText;
                }
                
                // A different text, e.g. after pressing 1 while hovering, disposes the box so it
                // is rebuilt below with the new content.
                if (_ToolTipBox != null && _RettTooltipText != null && vText != _RettTooltipText)
                {
                    _ToolTipBox.Dispose();
                    _ToolTipBox = null;
                    _RettTooltipText = vText;
                }

                // The background colour depends on Status_LG of the order and, if that is set, on
                // MajestyVFPAktiv.
                if ((_ToolTipBox == null))
                {
                    try
                    {
                        _ToolTipBox = new lanveNiaRichTextBox
                        {
                            BackColor = vArbgang.BetaufItem.Status_LG ? (SettingsHelper.MainSetting.MajestyVFPAktiv ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich) : Color.FromArgb(255, 0, 255, 130)) : Color.LightYellow
                            ,
                            BorderStyle = BorderStyle.None
                        };

                        PoolplanerForm.Controls.Add(_ToolTipBox);
                        _ToolTipBox.Rtf = vText;
                        _ToolTipBox.ArrangeSize();

                        // If setting up the box fails, the exception is dropped and the handler
                        // goes on with whatever box exists.
                        if (_ToolTipBox != null) _ToolTipBox.ReadOnly = true;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Starts 10 pixels right of and 2 pixels below the cursor, in form client
                // coordinates.
                Point vToolTipLocation = new Point
                {
                    X = PoolplanerForm.PointToClient(Cursor.Position).X + 10,
                    Y = PoolplanerForm.PointToClient(Cursor.Position).Y + 2
                };

                // Opens to the left when the setting asks for it or when the box would pass the
                // right edge, e.g. X 60 and width 200 give 60 - 10 - 200 = -150; with the setting
                // on, a negative X moves it back to the right of the cursor.
                if (_ToolTipBox != null)
                    if (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.TooltipsLinksGerichtetOeffnen || vToolTipLocation.X + _ToolTipBox.Width > PoolplanerForm.Width)
                    {
                        vToolTipLocation.X = vToolTipLocation.X - 10 - _ToolTipBox.Width;
                        if ((_ToolTipBox != null) && (vToolTipLocation.X < 0) && (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.TooltipsLinksGerichtetOeffnen))
                        {
                            Point vTipLocation = PoolplanerForm.PointToClient(Cursor.Position);
                            vToolTipLocation.X = vTipLocation.X + 10;
                        }
                    }

                // Moves up in steps of 10 pixels until the bottom fits, for at most 1001 steps.
                if ((_ToolTipBox != null) && vToolTipLocation.Y + _ToolTipBox.Height > PoolplanerForm.Height)
                {
                    int vCounter = 0;
                    do
                    {
                        vToolTipLocation.Y -= 10;
                        vCounter++;
                    } while (vToolTipLocation.Y + _ToolTipBox.Height > PoolplanerForm.Height && vCounter <= 1000);
                }

                if (_ToolTipBox != null) _ToolTipBox.Location = vToolTipLocation;
                // An empty text leaves the box hidden, although it is still created and
                // positioned.
                if (vText != string.Empty)
                {
                    if (_ToolTipBox != null)
                    {
                        _ToolTipBox.Show();
                        _ToolTipBox.BringToFront();
                    }
                }

                // Hides owned forms whose direct base type is lanveNiaMetroForm and that overlap
                // the tooltip, except the three holder forms named here, and clears their
                // ubTooltipVisible flag so mouse-leave can show them again.
                if (SettingsHelper.ExtSetting.HideFormsOnTooltip)
                {
                    foreach (Form vOwnedForm in SchedMainManager.HandleForm.OwnedForms)
                    {
                        if (_ToolTipBox != null && vOwnedForm.GetType().BaseType == typeof(lanveNiaMetroForm)
                            && vOwnedForm.Name != "lanveNiaStrukturHolderForm"
                            && vOwnedForm.Name != "lanveNiaDurchlaufHolderForm"
                            && vOwnedForm.Name != "lanveNiaRessourcenHolderForm"
                        )
                        {
                            if (_ToolTipBox != null && vOwnedForm.RectangleToScreen(vOwnedForm.ClientRectangle).IntersectsWith(_ToolTipBox.RectangleToScreen(_ToolTipBox.ClientRectangle)))
                            {
                                vOwnedForm.Visible = false;
                                (vOwnedForm as lanveNiaMetroForm).ubTooltipVisible = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the tooltip and clears the saved text so the next hover starts fresh, then
        /// shows the forms hidden for it again if HideFormsOnTooltip is set.
        /// </summary>
        public static void DbiSchedule3TimeBarMouseLeave(object xSender, EventArgs xE)
        {
            if (!(xE is TimebarMouseOutEventArgs)) return;
            if (_ToolTipBox == null) return;

            _RettTooltipText = string.Empty;
            _ToolTipBox.Dispose();
            _ToolTipBox = null;

            if (!SettingsHelper.ExtSetting.HideFormsOnTooltip) { return; }

            foreach (Form vOwnedForm in SchedMainManager.HandleForm.OwnedForms)
            {
                // Forms whose ubTooltipVisible is still true were not hidden and are skipped.
                if (vOwnedForm is lanveNiaMetroForm vF)
                {
                    if (vF.ubTooltipVisible) continue;
                }

                // Only forms whose direct base type is lanveNiaMetroForm are made visible again,
                // and their flag is set back to true.
                if (vOwnedForm.GetType().BaseType == typeof(lanveNiaMetroForm))
                {
                    vOwnedForm.Visible = true;
                    if ((vOwnedForm as lanveNiaMetroForm) != null) (vOwnedForm as lanveNiaMetroForm).ubTooltipVisible = true;
                }
            }
        }

        /// <summary>
        /// Only a right click is handled: it stores the clicked row, clears the clicked group and
        /// opens the context menu. The menu is flagged external when the Kostst has Extern set or a
        /// LieferantItem.
        /// </summary>
        public static void DbiSchedulePoolplanerListClick(object xSender, EventArgs xE)
        {
            var vE = xE as RessourceItemClickedEventArgs;
            if (vE == null) return;
            if (vE.MouseButton == System.Windows.Forms.MouseButtons.Right)
            {
                SchedGanttManager.ClickedKostgru = null;
                SchedGanttManager.ClickedKostst = vE.RessourceItem as ubDbiKostst;
                var vKostst = SchedGanttManager.ClickedKostst?.ItemKostst;
                if (vKostst != null) ContextMenuManager.GetGanttItemContextMenu(false, vKostst.Extern || vKostst.LieferantItem != null, vKostst);
            }
        }
        #endregion EventHandlers
    }
}
