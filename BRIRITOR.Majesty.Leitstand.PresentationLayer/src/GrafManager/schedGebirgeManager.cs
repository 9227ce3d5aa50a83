/*
 * Draws a capacity-load chart for one cost group or cost center into a Gantt control, one bar per
 * day whose height and colour follow the ratio of needed to available capacity. All members are
 * static and share the control, its panel and split container, and the selected Kostgru or Kostst
 * held in the public fields, which callers assign before loading. LoadGebirgeItems drives the
 * rebuild: it first lays out a fixed percentage scale as the single resource row, then adds a bar
 * for each day of the open operations' date range to that row. The other methods keep this chart's
 * scroll position and time scale aligned with the main planning Gantt and handle header, splitter,
 * font and context-menu events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Manager-Klasse welche den Schedule & die Events beinhaltet.
    /// </summary>
    public class schedGebirgeManager
    {
        public static SplitterPanel GebirgePanel;
        public static SplitContainer HauptSplitContainer;
        /// <summary>
        /// Control that every drawing method here works on; SetListWidth is the only method that
        /// tolerates it being null, so it must be assigned before the others run.
        /// </summary>
        public static GanttControl ManageScheduleGebirge;
        /// <summary>
        /// When set, RefKostgru takes precedence over RefKostst in LoadGebirgeItems, and SetHeader
        /// falls back to both fields when it is called with neither.
        /// </summary>
        public static ubBoKostgru RefKostgru;
        public static ubBoKostst RefKostst;
        private static int _StyleIndex;

        /// <summary>
        /// Called before TooltipMessages are formed
        /// </summary>
        public static void DbiScheduleGebirgeBeforeToolTips(object xSender, EventArgs xE)
        {

        }

        public static void DoScrollToDateTime(DateTime xTargetDateTime)
        {
            ManageScheduleGebirge.ScrollToDateTime(xTargetDateTime, 1);
        }

        /// <summary>
        /// Klasse zur Handhabung der GebirgeGantt
        /// </summary>
        /// <returns>Klasse ubDbiScheduleGebirge</returns>
        public static ubDbiScheduleGebirge InitialSchedule2()
        {
            var lOb = new ubDbiScheduleGebirge();

            var lLocalDbiSchedule = lOb.getScheduleGebirge(GebirgePanel);

            // Every size change of the Gantt graph triggers a full rebuild of the scale and the
            // bars through LoadGebirgeItems.
            lLocalDbiSchedule.GanttGraphSizeChanged += UbDbiSchedule2Object_GanttGraphSizeChanged;

            return lLocalDbiSchedule;
        }

        private static void UbDbiSchedule2Object_GanttGraphSizeChanged(object sender, EventArgs e)
        {
            LoadGebirgeItems();
        }

        /// <summary>
        /// Lädt die Prozent Gänge im Gantt
        /// </summary>
        public static void LoadGebirgeItems()
        {
            // LoadPercentItems has to run first: it clears the resources and adds the single scale
            // row that the LoadItemsBy methods later fetch as the last resource item and attach
            // their bars to.
            LoadPercentItems();

            ManageScheduleGebirge.Areas.Clear();

            if (RefKostgru != null)
                LoadItemsByKostgru();
            else
                LoadItemsByKostst();

            ManageScheduleGebirge.Refresh();
        }

        /// <summary>
        /// Synchronisiert den Gebirge schedule mit dem Planungstafel schedule
        /// </summary>
        /// <param name="xSchedScrollValue"></param>
        /// <param name="xScrollbar"></param>
        public static void ScrollHandling(int xSchedScrollValue, int xScrollbar)
        {
            // Only scroll bar value 0 is mirrored from the planning schedule; calls with any other
            // value leave this chart unchanged.
            if (xScrollbar == 0)
            {
                ManageScheduleGebirge.HorizontalScrollValue = xSchedScrollValue;
                ManageScheduleGebirge.Refresh();
            }
        }

        /// <summary>
        /// Erzeugt den Header im Gantt
        /// </summary>
        /// <param name="xTextAnzeige"></param>
        /// <param name="xKostgru"></param>
        /// <param name="xKostst"></param>
        public static void SetHeader(ubEnumKostenstellenTextAnzeige xTextAnzeige, ubBoKostgru xKostgru, ubBoKostst xKostst)
        {
            // wenn nichts gefunden wurde kann es durchaus sein dass der Aufruf aus dem Schedule gemacht wurde
            if (xKostgru is null && xKostst is null)
            {
                // sind die globalen denn gefüllt?
                if(RefKostgru != null)
                    xKostgru = RefKostgru;

                if (RefKostst != null)
                    xKostst = RefKostst;
            }

            // In Kostenstellenbezeichnung mode the header shows the ID, otherwise the description;
            // in both branches the cost center is used whenever it is set, and the cost group only
            // when it is not.
            if (xTextAnzeige == ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung)
            {
                if (xKostst != null)
                    ManageScheduleGebirge.SetHeaderText(xKostst.KoststID);
                else
                    ManageScheduleGebirge.SetHeaderText(xKostgru.KostgruID.ToString());
            }
            else
            {
                if (xKostst != null)
                    ManageScheduleGebirge.SetHeaderText(xKostst.Bezeichnung1);
                else
                    ManageScheduleGebirge.SetHeaderText(xKostgru.Bezeichnung);
            }
        }

        public static void SetListWidth(int xWidth)
        {
            // Returns without effect when the Gantt control has not been assigned yet.
            if (ManageScheduleGebirge == null)
            {
                return;
            }

            ManageScheduleGebirge.RessourceListWidth = xWidth;
        }

        /// <summary>
        /// Neusetzen des Zeitabstands
        /// </summary>
        public static void SetTimeDistance(int xDistanceValue)
        {
            // The change is applied only if the resulting distance stays positive, e.g. a distance
            // of 5 with xDistanceValue -5 gives 0 and is ignored.
            if (ManageScheduleGebirge.TimeDistance + xDistanceValue > 0)
            {
                ManageScheduleGebirge.TimeDistance = ManageScheduleGebirge.TimeDistance + xDistanceValue;
                // After the scale change the scroll position is copied from the main planning
                // Gantt so both charts stay aligned.
                ManageScheduleGebirge.HorizontalScrollValue = SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue;
                ManageScheduleGebirge.Refresh();
            }
        }

        /// <summary>
        /// Setzt den Wert ob der Gebirge_Schedule ausgeblendet oder angezeigt werden soll (optional)
        /// </summary>
        /// <param name="xVisible"></param>
        public static void SetVisible(bool xVisible)
        {
            // Hiding the chart means collapsing Panel1 of the split container; the scroll value is
            // then resynchronised with the main planning Gantt.
            HauptSplitContainer.Panel1Collapsed = !xVisible;

            ManageScheduleGebirge.HorizontalScrollValue = SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue;
        }

        /// <summary>
        /// Called when the Splitter will get moved
        /// </summary>
        public static void SplitterMoving(object xSender, SplitterCancelEventArgs xE)
        {
            Console.WriteLine(xE.SplitY.ToString());
            // The splitter position is saved to the settings as the inner splitter distance on
            // every move event.
            SettingsHelper.IntSetting.InnerSplitterDistance = xE.SplitY;
        }

        /// <summary>
        /// allgemeine Refresh-Funktion
        /// nimmt alle aktuell selektierte Filterelemente und übergibt sie an die Methode LoadGebirgeItems
        /// </summary>
        public static void ubRefresh()
        {
            LoadGebirgeItems();
        }

        private static IEnumerable<DateTime> EachDay(DateTime xFrom, DateTime xThru)
        {
            // Yields every calendar day from xFrom through xThru inclusive, with the time of day
            // dropped; if xThru lies before xFrom nothing is yielded.
            for (var day = xFrom.Date; day.Date <= xThru.Date; day = day.AddDays(1))
                yield return day;
        }

        /// <summary>
        /// Get a percent based color
        /// </summary>
        private static Color GetColor(double xV)
        {
            // Colour stops by load percentage; a value between two stops is blended linearly
            // between their colours.
            var colors = new SortedDictionary<int, Color>
                {
                    { 0,   Color.LightGreen },
                    { 75,  Color.Yellow },
                    { 100,  Color.Orange },
                    { 150, Color.DarkOrange },
                    { 200, Color.Red }
                };

            // Stops are scanned in ascending order, and the first stop above xV together with the
            // one before it gives the blend weight, e.g. xV 50 lies between 0 and 75 with weight
            // 50/75 ≈ 0.67, mostly Yellow; exactly 150 gives weight 0 from stop 150, pure
            // DarkOrange.
            var lPrev = new KeyValuePair<int, Color>(-1, Color.Black);
            foreach (var item in colors)
            {
                if (item.Key > xV)
                {
                    var weight = (xV - lPrev.Key) / (item.Key - lPrev.Key);
                    var lColor = lPrev.Value;
                    var lItemColor = item.Value;
                    return Color.FromArgb(
                        Interpolate(lColor.R, lItemColor.R, weight),
                        Interpolate(lColor.G, lItemColor.G, weight),
                        Interpolate(lColor.B, lItemColor.B, weight));
                }
                lPrev = item;
            }
            // Reached when no stop lies above xV, that is at 200 % and above, including infinity.
            return Color.Red;
        }

        /// <summary>
        /// Returns a new GanttTimebarItem
        /// </summary>
        private static GanttTimebarItem GetGebirgeItem(double xProzentWert, DateTime xDate)
        {
            // ReSharper disable once CompareOfFloatsByEqualityOperator
            if (xProzentWert <= 0 || double.IsNaN(xProzentWert))
                return null;

            // Builds a bar spanning the whole day from 00:00:00 to 23:59:59, whose height equals
            // the percentage in scale units, so 150 % gives height 150; an infinite value is drawn
            // at the full scale height of 200, and the label rounds to two decimals.
            return new GanttTimebarItem
                {
                    ID = Guid.NewGuid(),
                    Start = DateTime.Parse($"{xDate.ToShortDateString()} 00:00:00"),
                    End = DateTime.Parse($"{xDate.ToShortDateString()} 23:59:59"),
                    Font = new Font("Verdana", 6),
                    VerticalOffsetPercentage = 100,
                    Height = double.IsInfinity(xProzentWert) ? 200 : (int)xProzentWert,
                    Text = $"{(Math.Round(xProzentWert, 2))} %"
                };
        }

        private static byte Interpolate(byte xA, byte xB, double xP)
        {
            // Linear blend: xP 0 returns xA and xP 1 returns xB; GetColor passes weights from 0 up
            // to below 1, so the result stays within the byte range.
            return (byte)(xA * (1 - xP) + xB * xP);
        }

        /// <summary>
        /// Lädt Prozent-Gänge im Gantt
        /// </summary>
        private static void LoadItemsByKostgru()
        {
            if (RefKostgru is null)
                return;

            // Takes the operations assigned to the selected cost group that are not in state
            // FertigenBeendet, ordered by start date.
            var lList = new List<ubBoArbeitsgang>(DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem != null && xF.KostgruItem.KostgruID == RefKostgru.KostgruID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin));

            // Without open operations no bars are added and only the empty percentage scale
            // remains.
            if (lList.Count == 0)
                return;

            var lStart = lList.Min(xF => xF.StartTermin);

            // An operation without a start date would make the day loop run from year 1, so the
            // earliest real start is taken, or today when no operation has one.
            if (lStart == DateTime.MinValue)
                lStart = lList.Where(xF => xF.StartTermin != DateTime.MinValue).Select(xF => xF.StartTermin).DefaultIfEmpty(DateTime.Now).Min();

            // The range runs from the earliest start to the latest end date, one bar per day.
            var lEnd = lList.Max(xF => xF.EndeTermin);

            foreach (var lTag in EachDay(lStart, lEnd))
            {
                var lKapazAuslastungsItem = KapazauslastungsManager.GetKapazauslastungByKostgru(lTag, RefKostgru);

                // Load in percent is needed divided by available times 100, e.g. 12 needed of 8
                // available gives 150; zero available with some need gives infinity, while zero
                // need gives 0 or NaN and the day gets no bar.
                var lGebirgeItem = GetGebirgeItem(100.0 / lKapazAuslastungsItem.VerfuegbareKapaz * lKapazAuslastungsItem.BenoetigteKapaz, lTag);

                if (lGebirgeItem is null)
                    continue;

                lGebirgeItem.BackgroundColor = GetColor(100.0 / lKapazAuslastungsItem.VerfuegbareKapaz * lKapazAuslastungsItem.BenoetigteKapaz);
                lGebirgeItem.BackgroundColorTo = lGebirgeItem.BackgroundColorTo;

                // After LoadPercentItems the last resource item is the scale row, the only one
                // left after its Clear, so each bar is linked to it and added to it.
                lGebirgeItem.Ressource = ManageScheduleGebirge.RessourceItems.ElementAt(ManageScheduleGebirge.RessourceItems.Count - 1);
                ManageScheduleGebirge.RessourceItems.ElementAt(ManageScheduleGebirge.RessourceItems.Count - 1).AddTimebarItem(lGebirgeItem);


            }
        }

        /// <summary>
        /// Lädt Prozent-Gänge im Gantt
        /// </summary>
        private static void LoadItemsByKostst()
        {
            if (RefKostst is null)
                return;

            var lList = new List<ubBoArbeitsgang>(DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == RefKostst.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin));

            if (lList.Count == 0)
                return;

            var lStart = lList.Min(xF => xF.StartTermin);

            // Same start-date fallback as in LoadItemsByKostgru.
            if (lStart == DateTime.MinValue)
                lStart = lList.Where(xF => xF.StartTermin != DateTime.MinValue).Select(xF => xF.StartTermin).DefaultIfEmpty(DateTime.Now).Min();

            var lEnd = lList.Max(xF => xF.EndeTermin);

            foreach (var lTag in EachDay(lStart, lEnd))
            {
                // Unlike the cost-group variant, the filtered operation list is also handed to the
                // utilisation lookup for each day.
                var lKapazAuslastungsItem = KapazauslastungsManager.GetKapazauslastungByKostst(lTag, lList, RefKostst);

                var lGebirgeItem =
                    GetGebirgeItem(
                        100.0 / lKapazAuslastungsItem.VerfuegbareKapaz * lKapazAuslastungsItem.BenoetigteKapaz, lTag);

                if (lGebirgeItem is null)
                    continue;

                lGebirgeItem.BackgroundColor = GetColor(100.0 / lKapazAuslastungsItem.VerfuegbareKapaz * lKapazAuslastungsItem.BenoetigteKapaz);
                lGebirgeItem.BackgroundColorTo = lGebirgeItem.BackgroundColorTo;

                lGebirgeItem.Ressource = ManageScheduleGebirge.RessourceItems.ElementAt(ManageScheduleGebirge.RessourceItems.Count - 1);
                ManageScheduleGebirge.RessourceItems.ElementAt(ManageScheduleGebirge.RessourceItems.Count - 1).AddTimebarItem(lGebirgeItem);


            }
        }

        /// <summary>
        /// Lädt Von 200% bis 25%
        /// </summary>
        private static void LoadPercentItems()
        {
            // The scale is rebuilt from scratch on every load, so exactly one resource exists
            // afterwards.
            ManageScheduleGebirge.RessourceItems.Clear();

            var lRessource = new ubDbiGebirge
            {
                ID = Guid.NewGuid(),
                Height = 200
            };

            // Eight rows of height 25 fill the 200-high resource, labelled from 200 % at i = 8
            // down to 25 % at i = 1, so one height unit equals one percent on the bars.
            for (var i = 8; i > 0; i--)
            {
                var lInnerRessource = new ubDbiGebirge
                {
                    ID = Guid.NewGuid(),
                    Height = 25,
                    Text = string.Format($"{25 * i} %")
                };

                lRessource.InnerRessourceItems.Add(lInnerRessource);
            }

            ManageScheduleGebirge.RessourceItems.Add(lRessource);
        }

        /// <summary>
        /// Called when a ScheduleValuePoint Mousemove occours
        /// </summary>
        public static void DbiSchedule2ValuePoint(object xSender, EventArgs xE)
        {

        }

        /// <summary>
        /// Called when the list header gets clicked
        /// </summary>
        public static void DbiScheduleGebirgeHeaderClick(object xSender, EventArgs xE)
        {
            // Only a right click on a resource header opens the list header context menu, shown at
            // the current screen cursor position.
            if (!(xE is RessourceItemClickedEventArgs lE))
            {
                return;
            }

            if (lE.MouseButton != MouseButtons.Right)
            {
                return;
            }

            ContextMenuManager.GetListItemHeaderContextMenu(ManageScheduleGebirge).Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Die Höhe in Pixel soll neu justiert werden
        /// </summary>
        public static void TsMenuHoeheClick(object xSender, EventArgs xE)
        {

        }

        /// <summary>
        /// Die Schriftart soll neu justiert werden
        /// </summary>
        public static void TsMenuItemListHeaderFontChangedClick(object xSender, EventArgs xE)
        {
            if (!(xSender is ToolStripMenuItem lToolStripMenuItem))
            {
                return;
            }

            // The FontSetting to edit travels in the menu item's Tag; anything else there ends the
            // handler.
            if (!(lToolStripMenuItem.Tag is FontSetting lFontSetting))
            {
                return;
            }

            // Italic and bold are combined into one style, so a setting with both flags gives Bold
            // | Italic rather than only the last flag checked.
            var lFontStyle = FontStyle.Regular;

            if (lFontSetting.FontItalic)
            {
                lFontStyle = FontStyle.Italic;
            }

            if (lFontSetting.FontBold)
            {
                lFontStyle = FontStyle.Bold;
            }

            if (lFontSetting.FontItalic && lFontSetting.FontBold)
            {
                lFontStyle = FontStyle.Bold | FontStyle.Italic;
            }

            // Colour and effects are hidden in the dialog, so only name, size, bold and italic can
            // change.
            var lFontDialog = new FontDialog { ShowColor = false, ShowEffects = false, Font = new Font(lFontSetting.FontName, lFontSetting.FontSize, lFontStyle) };

            if (lFontDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Values are written back into the FontSetting from the Tag only after OK; cancelling
            // leaves it unchanged.
            lFontSetting.FontName = lFontDialog.Font.Name;
            lFontSetting.FontSize = lFontDialog.Font.Size;
            lFontSetting.FontItalic = lFontDialog.Font.Italic;
            lFontSetting.FontBold = lFontDialog.Font.Bold;
        }
    }
}
