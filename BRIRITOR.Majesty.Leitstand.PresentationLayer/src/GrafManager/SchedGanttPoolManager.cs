/*
 * Keeps one pool grid per group-planning cost center on top of the schedule Gantt chart, each
 * showing the open operations of the visible weeks as rows under week columns. Paint events for
 * resource rows reach HandleGanttPools, which builds the panel and grid the first time
 * (InitPoolItemAsync) and afterwards moves it and reloads it when needed (RefreshPoolItem,
 * RefreshPoolItemContentAsync). Loading runs LoadPoolArbeitsgangListe on a worker task; it sorts
 * operations into calendar weeks and per-order pool items and computes available capacity and
 * demand per week. The result goes into ListHolder under the cost center ID, and the grid's
 * CellValueNeeded and CellFormatting handlers read it whenever a cell is shown to produce texts,
 * header captions and colours. ListHolder, AddedPools and the searched operation are static, so
 * every grid shares them, and ClearPoolControls resets AddedPools so panels are built again on the
 * next paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using DataAccess = BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using PoolItem = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubBoPoolItem;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    using Manager = BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
    public static class SchedGanttPoolManager
    {
        #region Variable(n)

        /// <summary>
        /// Per cost center ID, the last loaded week list: each tuple holds the calendar week, its
        /// pool items in display row order, available capacity (Item3) and capacity demand (Item4).
        /// Written after each load, read by the cell handlers on every cell request.
        /// </summary>
        private static readonly Dictionary<Guid, List<Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>>> ListHolder = new Dictionary<Guid, List<Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>>>();

        /// <summary>
        /// IDs of cost centers whose pool panel was already started; HandleGanttPools uses it to
        /// choose between creating and refreshing.
        /// </summary>
        private static readonly List<Guid> AddedPools = new List<Guid>();

        /// <summary>
        /// Backing value of LastVerticalScrollValue; null and -1 both mean no scroll position
        /// recorded yet.
        /// </summary>
        private static int? _LastVerticalScrollValue;

        /// <summary>
        /// Operation handed to the last RefreshPoolItemContentAsync call; while it is set,
        /// RefreshPoolItem never skips a reload, and it is reset to null once that operation's row
        /// was selected.
        /// </summary>
        private static ubBoArbeitsgang _SearchedArbeitsgang;

        #endregion
        #region Eigenschaft(en)

        private static int? LastVerticalScrollValue
        {
            get
            {
                // The first read stores and returns -1, so the getter never yields null and
                // callers can compare against -1.
                if (_LastVerticalScrollValue == null)
                {
                    return _LastVerticalScrollValue = -1;
                }
                return _LastVerticalScrollValue;
            }
            set { _LastVerticalScrollValue = value; }
        }

        #endregion
        #region Methode(n)
        #region -ClearPoolControls-

        /// <summary>
        /// Clear all PoolControls from CapNavigatorGanttChart.
        /// </summary>
        public static void ClearPoolControls()
        {
            // Compares the exact runtime type, so only plain Panel instances are removed, which is
            // what InitPoolItemAsync creates for each pool.
            foreach (var xControl in SchedGanttManager.ManageScheduleGantt.GanttGraph.Controls)
            {
                if (xControl.GetType() == typeof(Panel))
                {
                    SchedGanttManager.ManageScheduleGantt.GanttGraph.Controls.Remove((Panel) xControl);
                }
            }
            // With the set emptied, the next paint of each group-planning cost center goes through
            // InitPoolItemAsync again and builds a new panel.
            AddedPools.Clear();
        }

        #endregion
        #region -HandleGanttPools-

        /// <summary>
        /// Called with the paint arguments of a resource row; any other EventArgs type is ignored.
        /// Resolves the cost center behind the painted item, then creates its pool once and
        /// refreshes it on later paints.
        /// </summary>
        public static void HandleGanttPools(EventArgs xE)
        {
            var args = xE as PaintPoolRessourceItemEventArgs;

            if (args == null) return;

            ubBoKostst ubBoKostst = null;

            // On the first call the getter has just stored -1, so the current scroll value is
            // always recorded then; afterwards it is updated only when it changed.
            if (LastVerticalScrollValue == -1 || SchedGanttManager.ManageScheduleGantt.VerticalScrollValue != LastVerticalScrollValue)
                LastVerticalScrollValue = SchedGanttManager.ManageScheduleGantt.VerticalScrollValue;

            var xRessourceItem = args.RessourceItem;

            // A painted group item is mapped to the cost center whose KoststID equals the group's
            // KostgruID; a single cost center item is looked up by its own KoststID.
            var ubDbiKostgru = xRessourceItem as ubDbiKostgru;

            if (ubDbiKostgru != null)
            {
                ubBoKostst = DataAccess.DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == ubDbiKostgru.ItemKostgru.KostgruID);
            }
            else
            {
                var ubDbiKostst = xRessourceItem as ubDbiKostst;

                if (ubDbiKostst != null)
                {
                    ubBoKostst = DataAccess.DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == ubDbiKostst.ItemKostst.KoststID);
                }
            }

            // Items that match no entry in KostenstellenList, and cost centers without group
            // planning below, get no pool.
            if (ubBoKostst == null) return;

            if (!ubBoKostst.Gruppenplanung) return;

            // The panel's Name is the KoststID set in InitPoolItemAsync, so the string indexer
            // finds it; it yields null while the asynchronous load has not yet added the panel,
            // and the refresh is then skipped.
            if (AddedPools.Contains(ubBoKostst.ID))
            {
                var grid = args.GanttGraph.Controls[ubBoKostst.KoststID];

                if (grid != null)
                {
                    RefreshPoolItem(grid, xE, ubBoKostst);
                }
                return;
            }

            // The ID is recorded before the load finishes, so further paint events during loading
            // do not start a second panel for the same cost center.
            AddedPools.Add(ubBoKostst.ID);
            // Not awaited: the method returns at once and the panel appears when the load
            // completes.
            InitPoolItemAsync(ubBoKostst, xE);
        }

        #endregion
        #region -RefreshCurrentDisplayedPoolItems-

        /// <summary>
        /// Refresh all current Pools and markiert it, when Arbeitsgang != null.
        /// </summary>
        /// <param name="xClickedArbgang"></param>
        public static void RefreshCurrentDisplayedPoolItems(ubBoArbeitsgang xClickedArbgang = null)
        {
            // Without any group-planning cost center there can be no pool panels, so the loop is
            // skipped.
            if (
                !DataAccess.DataStoreManager.KostenstellenList.Exists(
                    xF => xF.Gruppenplanung)) return;

            // Every visible panel holding a pool grid is reloaded with xRefresh set, which forces
            // a new load even when the visible weeks did not change and repaints the grid
            // afterwards.
            foreach (var xControl in SchedGanttManager.ManageScheduleGantt.GanttGraph.Controls)
            {
                var xPanel = xControl as Panel;

                if (xPanel is null) continue;
                if (!xPanel.Visible || xPanel.Controls.Count == 0)
                    continue;

                var grid = xPanel.Controls[0] as lanveNiaGanttPool;

                if (grid is null) continue;

                {
                    RefreshPoolItemContentAsync(grid, grid.Kostenstelle, true, xClickedArbgang);
                }
            }
        }

        #endregion
        #region -AnzahlPoolItems-

        /// <summary>
        /// Counts week columns for the visible days: one per Sunday yielded, plus one for a
        /// trailing part-week that does not end on a Sunday, capped at 50. Example: days from a
        /// Wednesday to the Tuesday 13 days later contain two Sundays, the last day is a Tuesday,
        /// so 3 columns (Wed–Sun, Mon–Sun, Mon–Tue).
        /// </summary>
        private static int AnzahlPoolItems()
        {
            var xCounter = 0;
            var lastXDate = DateTime.MinValue;
            foreach (var xDate in DateTimeHelper.EachDay(SchedGanttManager.FirstVisibleDateTime().Date, SchedGanttManager.LastVisibleDateTime().Date))
            {
                if (xDate.DayOfWeek == DayOfWeek.Sunday) xCounter++;

                lastXDate = xDate;
            }

            if (lastXDate.DayOfWeek != DayOfWeek.Sunday) xCounter++;

            if (xCounter <= 50) return xCounter;

            return 50;
        }

        #endregion
        #region -AppendRemoveColumnsDynamic-

        /// <summary>
        /// Adds or removes columns so the count matches AnzahlPoolItems; removal works from the
        /// end, so existing columns keep their index. Names, headers and tags of new columns are
        /// empty until SetPoolItemsWidth tags them.
        /// </summary>
        private static void AppendRemoveColumnsDynamic(DataGridView xPoolItemGrid)
        {
            var xPoolItemGridColumnCount = AnzahlPoolItems();

            if (xPoolItemGridColumnCount > xPoolItemGrid.Columns.Count)
            {
                var xCounter = xPoolItemGridColumnCount - xPoolItemGrid.Columns.Count;

                for (var i = 0; i < xCounter; i++)
                {
                    xPoolItemGrid.Columns.Add("", "");
                }
            }
            else 
                if (xPoolItemGridColumnCount < xPoolItemGrid.Columns.Count)
                {
                    var xCounter = xPoolItemGrid.Columns.Count - xPoolItemGridColumnCount;

                    for (var i = 0; i < xCounter; i++)
                    {
                        xPoolItemGrid.Columns.RemoveAt(xPoolItemGrid.Columns.Count - 1);
                    }
                }
        }
        /// <summary>
        /// Calculate the backcolor for poolitem/kapazitaet cell.
        /// </summary>
        /// <param name="xV">Kapazitaet value</param>
        /// <returns>Calculated color</returns>
        public static Color GetColor(double xV)
        {
            // SortedDictionary enumerates the anchors in ascending key order (0, 75, 100, 150, 200
            // percent), which the search below relies on.
            var colors = new SortedDictionary<int, Color>
            {
                {0, Color.LightGreen},
                {75, Color.Yellow},
                {100, Color.Orange},
                {150, Color.DarkOrange},
                {200, Color.Red}
            };

            // Starting anchor at -1 in black, so values from -1 up to 0 blend from black towards
            // light green.
            var last = new KeyValuePair<int, Color>(-1, Color.Black);
            foreach (var kvp in colors)
            {
                // The first anchor above xV closes the interval, and the colour is blended
                // linearly between the previous and that anchor. Example: 87.5 lies between 75
                // (Yellow 255,255,0) and 100 (Orange 255,165,0), contribution (87.5-75)/25 = 0.5,
                // giving 255,210,0.
                if (kvp.Key > xV)
                {
                    var contribution = (xV - last.Key)/(kvp.Key - last.Key);

                    var xFrom = last.Value;
                    var xTo = kvp.Value;
                    return Color.FromArgb(Interpolate(xFrom.R, xTo.R, contribution),
                        Interpolate(xFrom.G, xTo.G, contribution), Interpolate(xFrom.B, xTo.B, contribution));
                }
                last = kvp;
            }
            // Values of 200 or more reach no anchor above them and stay plain red.
            return Color.Red;
        }

        #endregion
        #region -GridViewCellFormatting-

        /// <summary>
        /// Styles one cell from the pool item at that row in that column's week. Later steps
        /// overwrite earlier ones: released colours, then the state colours of an actual operation,
        /// then markings for selected operations and their order, then the clicked operation's fore
        /// colour.
        /// </summary>
        private static void GridViewCellFormatting(object xSender, DataGridViewCellFormattingEventArgs xE)
        {
            var xLanveNiaGanttPool = xSender as lanveNiaGanttPool;

            if (xLanveNiaGanttPool == null) return;

            List<Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>> resList;

            if (!ListHolder.TryGetValue(xLanveNiaGanttPool.Kostenstelle.ID, out resList)) return;

            if (!resList.Any()) return;

            // SetPoolItemsWidth stores a CalendarWeek in each column Tag; columns without one keep
            // default styling.
            var xColumnItem = xLanveNiaGanttPool.Columns[xE.ColumnIndex].Tag;
            
            if (!(xColumnItem is Definitions.TypeExtension.CalendarWeek xWeek)) return;

            // Weeks are matched by their string form, not by object identity, so a week rebuilt by
            // a new load still matches.
            var combinedObject = resList.FirstOrDefault(xF => xF.Item1.ToString() == xWeek.ToString());

            if (combinedObject == null) return;

            // The grid always has at least two more rows than the largest week, so rows past this
            // week's items keep default styling.
            if (xE.RowIndex >= combinedObject.Item2.Count) return;

            var xPoolItem = combinedObject.Item2.ElementAt(xE.RowIndex);

            // If any operation of the item is released, the item gets the released state's back
            // colour and, from the call with true, its fore colour.
            if (xPoolItem.ArbeitsgangListe.Exists(xF => xF.Freigegeben))
            {
                var xFreigegebenBackColor =
                    ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Freigegeben).Farbe;
                var xFreigegebenForeColor =
                    ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Freigegeben, true).Farbe;

                xE.CellStyle.BackColor = xFreigegebenBackColor;
                xE.CellStyle.ForeColor = xFreigegebenForeColor;
            }

            // The first operation for which istIstArbgang is true overrides the released colours
            // with its own state colours.
            var xIstBetriebsauftrag = xPoolItem.ArbeitsgangListe.FirstOrDefault(xF=> xF.istIstArbgang());

            if (xIstBetriebsauftrag != null)
            {
                var xIstArbeitsgangBackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xIstBetriebsauftrag.Zustand).Farbe;
                var xIstArbeitsgangForeColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xIstBetriebsauftrag.Zustand, true).Farbe;

                xE.CellStyle.BackColor = xIstArbeitsgangBackColor;
                xE.CellStyle.ForeColor = xIstArbeitsgangForeColor;
            }

            // The row holding a selected operation gets the active marking colour in bold; other
            // pool items of the same order number get the related marking colour. Items are
            // excluded by comparing the pool item ID, which is the ID of the operation that opened
            // it, with the selected operation's ID.
            foreach (var selectedArbeitsgang in SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge)
            {
                var rowIndexOfCurrentPoolItem = combinedObject.Item2
                    .FindIndex(xF => xF.ArbeitsgangListe.Exists(xZ => xZ.ID == selectedArbeitsgang.ID));

                if (xE.RowIndex == rowIndexOfCurrentPoolItem)
                {
                    xE.CellStyle.ForeColor = Manager.ubColorConverter
                        .ubColorAsColor(SettingsHelper.ExtSetting.AktiverAGMarkierungColor);
                    // A new bold Font is built from the cell's current font each time a matching
                    // cell is formatted.
                    xE.CellStyle.Font = new Font(xE.CellStyle.Font, FontStyle.Bold);
                }

                foreach (var markZugArbeitsgang in combinedObject.Item2.FindAll(xF =>
                    xF.Betriebsauftrag.Betaufnr == selectedArbeitsgang.BetaufItem.Betaufnr &&
                    xF.ID != selectedArbeitsgang.ID))
                {
                    var rowIndexOfmarkZugArbeitsgang = combinedObject.Item2.FindIndex(xF => xF.ID == markZugArbeitsgang.ID);
                    if (rowIndexOfmarkZugArbeitsgang >= 0)
                    {
                        if (xE.RowIndex == rowIndexOfmarkZugArbeitsgang)
                        {
                            xE.CellStyle.ForeColor = Manager.ubColorConverter
                                .ubColorAsColor(SettingsHelper.ExtSetting.ZugAGMarkierungColor);
                            xE.CellStyle.Font = new Font(xE.CellStyle.Font, FontStyle.Bold);
                        }
                    }
                }
            }

            // Applied last, so the clicked operation's row keeps the active marking fore colour
            // even if an earlier step set the related colour; the font is not changed here.
            if (SchedGanttManager.ClickedArbgang != null)
            {
                var rowIndexClickedArbgang = combinedObject.Item2
                    .FindIndex(xF => xF.ArbeitsgangListe.Exists(xZ => xZ.ID == SchedGanttManager.ClickedArbgang.ID));


                if (rowIndexClickedArbgang >= 0)
                {
                    if (xE.RowIndex == rowIndexClickedArbgang)
                    {
                        xE.CellStyle.ForeColor = Manager.ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.AktiverAGMarkierungColor);
                    }
                }
            }
        }

        #endregion
        #region -GridViewCellValueNeeded-

        /// <summary>
        /// Supplies the text of one cell and, on each call, also rewrites the header text and
        /// header colour of its column from the same week data. Anything that cannot be resolved
        /// yields an empty cell, and where the week data is missing the header is cleared too.
        /// </summary>
        private static void GridViewCellValueNeeded(object xSender, DataGridViewCellValueEventArgs xE)
        {
            var xLanveNiaGanttPool = xSender as lanveNiaGanttPool;

            if (xLanveNiaGanttPool == null)
            {
                xE.Value = "";
                return;
            }

            List<Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>> resList;

            if (!ListHolder.TryGetValue(xLanveNiaGanttPool.Kostenstelle.ID, out resList))
            {
                xE.Value = "";
                return;
            }

            // Without any loaded weeks the header is blanked and its colour reset to the default.
            if (!resList.Any())
            {
                xE.Value = "";
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Empty;
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderCell.Style.BackColor = default(Color);
                return;
            }

            var columnItem = xLanveNiaGanttPool.Columns[xE.ColumnIndex].Tag;

            if (!(columnItem is Definitions.TypeExtension.CalendarWeek xWeek))
            {
                xE.Value = "";
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Empty;
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderCell.Style.BackColor = default(Color);
                return;
            }
            var combinedObject = resList.FirstOrDefault(xF => xF.Item1.ToString() == xWeek.ToString());

            if (combinedObject == null)
            {
                xE.Value = "";
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Empty;
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderCell.Style.BackColor = default(Color);
                return;
            }

            // A week with no items still gets its header here, because for such a week every row
            // takes the early return further down.
            if (!combinedObject.Item2.Any())
            {
                // Available capacity below or equal to 0 is replaced by 1 to avoid dividing by
                // zero; the percentage is demand times 100 over capacity. Example: capacity 40,
                // demand 30 gives 75 percent and a yellow header; capacity 0 with demand 3 gives
                // 300 percent and red.
                var disposeKapa = combinedObject.Item3 > 0 ? combinedObject.Item3 : 1;
                var calcKapa = (100 / disposeKapa) * combinedObject.Item4;
                // Weeks starting before the Monday of the current German calendar week always get
                // a red header; later weeks take the load colour from GetColor.
                xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderCell.Style.BackColor = Manager.DateTimeHelper.FirstDateOfWeekISO8601(combinedObject.Item1) < Manager.DateTimeHelper.FirstDateOfWeekISO8601(Manager.DateTimeHelper.GetGermanCalendarWeek(DateTime.Now)) ? Color.Red : GetColor(calcKapa);

                // Days scale shows week, demand / capacity and percent; Weeks scale only the week;
                // any other scale the figures without the week.
                switch (SchedGanttManager.ManageScheduleGantt.TimeType)
                {
                    case EnumTimeType.Days:
                        xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Format("{0} {1:n2} / {2:n2} ({3:n2}%)", combinedObject.Item1, combinedObject.Item4, combinedObject.Item3, calcKapa);
                        break;
                    case EnumTimeType.Weeks:
                        xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Format("{0}", combinedObject.Item1);
                        break;
                    default:
                        xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Format("{0:n2} / {1:n2} ({2:n2}%)", combinedObject.Item4, combinedObject.Item3,
                            calcKapa);
                        break;
                }
            }

            // Rows past the week's items stay empty and their cell Tag is cleared.
            if (xE.RowIndex >= combinedObject.Item2.Count)
            {
                xE.Value = "";
                xLanveNiaGanttPool.Rows[xE.RowIndex].Cells[xE.ColumnIndex].Tag = null;
                return;
            }
            var xPoolItem = combinedObject.Item2.ElementAt(xE.RowIndex);

            // The cell text comes from the PoolItemText expression setting evaluated against the
            // pool item.
            xE.Value = ToolTipHelper.GetLogicalExpression(xPoolItem, SettingsHelper.ExtSetting.PoolItemText);

            var disposeKapazitaet = combinedObject.Item3 > 0 ? combinedObject.Item3 : 1;
            var calcKapazitaet = (100/disposeKapazitaet)*combinedObject.Item4;
            xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderCell.Style.BackColor = Manager.DateTimeHelper.FirstDateOfWeekISO8601(combinedObject.Item1) < Manager.DateTimeHelper.FirstDateOfWeekISO8601(Manager.DateTimeHelper.GetGermanCalendarWeek(DateTime.Now)) ? Color.Red : GetColor(calcKapazitaet);
            // The cell Tag keeps the pool item shown in this cell.
            xLanveNiaGanttPool.Rows[xE.RowIndex].Cells[xE.ColumnIndex].Tag = xPoolItem;

            switch (SchedGanttManager.ManageScheduleGantt.TimeType)
            {
                case EnumTimeType.Days:
                    xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Format("{0} {1:n2} / {2:n2} ({3:n2}%)", combinedObject.Item1, combinedObject.Item4, combinedObject.Item3, calcKapazitaet);
                    break;
                case EnumTimeType.Weeks:
                    xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Format("{0}", combinedObject.Item1);
                    break;
                default:
                    xLanveNiaGanttPool.Columns[xE.ColumnIndex].HeaderText = string.Format("{0:n2} / {1:n2} ({2:n2}%)", combinedObject.Item4, combinedObject.Item3, calcKapazitaet);
                    break;
            }
        }

        #endregion
        #region -InitPoolItemAsync-

        /// <summary>
        /// Builds the panel at the painted location, named after KoststID so HandleGanttPools can
        /// find it later, and a pool grid covering the visible dates with one column per week. Data
        /// is loaded on a worker task, and the code after the await stores it, wires the handlers,
        /// sets the row count and only then adds the panel to the chart, so the grid never shows
        /// without data.
        /// </summary>
        private static async void InitPoolItemAsync(ubBoKostst xKostenstelle, EventArgs xE)
        {
            var args = xE as PaintPoolRessourceItemEventArgs;

            if (args == null) return;

            var xStackPanel = new Panel
            {
                Location = new Point(args.Location.X, args.Location.Y),
                Size = args.Size,
                Name = xKostenstelle.KoststID,
                Tag = "PoolItem"
            };

            var xGridView = new lanveNiaGanttPool(SchedGanttManager.FirstVisibleDateTime(),
                SchedGanttManager.LastVisibleDateTime())
            {
                Kostenstelle = xKostenstelle
            };

            // AnzahlPoolItems is evaluated again on every loop pass; it walks the visible days
            // each time.
            for (var i = 0; i < AnzahlPoolItems(); i++)
            {
                xGridView.Columns.Add($"{i}", "");
            }
            
            SetPoolItemsWidth(xGridView);

            // The load runs off the calling thread; the rest of the method resumes on the captured
            // synchronization context.
            var resList = await Task.Run(() => LoadPoolArbeitsgangListe(xKostenstelle.KoststID));

            // A leftover entry from an earlier panel of the same cost center is replaced rather
            // than added twice.
            if (!ListHolder.ContainsKey(xKostenstelle.ID))
            {
                ListHolder.Add(xKostenstelle.ID, resList);
            }
            else
            {
                ListHolder[xKostenstelle.ID] = resList;
            }

            xGridView.CellValueNeeded += GridViewCellValueNeeded;
            xGridView.CellFormatting += GridViewCellFormatting;
            xGridView.GanttPoolArbeitsgangMoved += GridViewArbeitsgangMoved;

            // Rows = largest item count of any week plus 2, or 4 without weeks. Example: weeks
            // with 3, 5 and 1 items give 7 rows.
            var max = 2;
            if (resList.Any())
            {
                max = resList.Max(xF => xF.Item2.Count);
            }
            max += 2;

            xGridView.RowCount = max;

            xStackPanel.Controls.Add(xGridView);

            args.GanttGraph.Controls.Add(xStackPanel);
        }

        /// <summary>
        /// Ein in eine Poolwoche gezogener Arbeitsgang durchläuft die normale Verschiebung der
        /// Planungstafel; danach zeigen alle Pools den neuen Stand.
        /// </summary>
        private static void GridViewArbeitsgangMoved(object xSender, EventArgs xE)
        {
            // Only drag-drop arguments are handled; the operation's chart object goes through the
            // chart's normal moved handling, then every shown pool is reloaded.
            if (!(xE is PoolDragDropEventArgs xArgs)) return;
            SchedGanttManager.ManageScheduleGantt.FireAfterTimebarItemMoved(SchedGanttManager.GetDbiObject(xArgs.Arbeitsgang.dbiRefArbgang));
            RefreshCurrentDisplayedPoolItems();
        }

        #endregion
        #region -Interpolate-

        /// <summary>
        /// Weighted average of two channel values: xP 0 gives xA, 1 gives xB; the cast drops the
        /// fraction, so 210.9 becomes 210.
        /// </summary>
        private static byte Interpolate(byte xA, byte xB, double xP)
        {
            return (byte)(xA * (1d - xP) + (xB * xP));
        }

        #endregion
        #region -LoadPoolArbeitsgangListe-

        /// <summary>
        /// Load all pool arbeitsgänge and add it to return value object.
        /// </summary>
        /// <param name="xKoststId">Parameter Kostenstelle id</param>
        /// <returns>return List object with tuple CW, ArbeitsgangList, Kapazitaet, Kapazitaetsbedarf</returns>
        private static List<Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>>
            LoadPoolArbeitsgangListe(string xKoststId)

        {
            var res =
                new List<Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>>();

            var koststItem =
                DataAccess.DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xKoststId);

            // An unknown cost center ID yields an empty list, which leaves the grid with 4 blank
            // rows and empty headers.
            if (koststItem == null) return res;

            // The window is widened to whole weeks: Monday of the first visible week to Sunday
            // 23:59:59 of the last visible week.
            var firstVisibleDate = DateTimeHelper.FirstDateOfWeekISO8601(DateTimeHelper.GetGermanCalendarWeek(SchedGanttManager.FirstVisibleDateTime()));

            var lastVisibleDate = DateTimeHelper.FirstDateOfWeekISO8601(DateTimeHelper.GetGermanCalendarWeek(SchedGanttManager.LastVisibleDateTime()));
            lastVisibleDate = lastVisibleDate.AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59);

            // Unfinished operations of this cost center overlapping the window, ordered by start
            // date, released ones first, then by priority.
            var orderAging = DataAccess.DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == xKoststId && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && DateTimeHelper.IsOverlapDates(firstVisibleDate, lastVisibleDate, xF.StartTermin, xF.EndeTermin)).OrderBy(xF => xF.StartTermin).ThenByDescending(xF => xF.Freigegeben).ThenBy(xF => xF.Prioritaet).ToList();

            var arbeitsgangWeekList = new Dictionary<Definitions.TypeExtension.CalendarWeek, List<ubBoArbeitsgang>>();

            var arbeitsgangWeekListGrouped = new Dictionary<Definitions.TypeExtension.CalendarWeek, List<ubBoArbeitsgang>>();

            // Each operation is put into every calendar week touched by a day between its start
            // and end, once per week. Weeks outside the visible window can appear here as well,
            // since every day of the operation is walked.
            foreach (var arbgang in orderAging)
            {
                foreach (var xDay in DateTimeHelper.EachDay(arbgang.StartTermin, arbgang.EndeTermin))
                {
                    var week = DateTimeHelper.GetGermanCalendarWeek(xDay);

                    if (!arbeitsgangWeekList.ContainsKey(week))
                    {
                        arbeitsgangWeekList.Add(week, new List<ubBoArbeitsgang>());
                    }

                    // Always succeeds, because the week was added just above if it was missing.
                    if (arbeitsgangWeekList.TryGetValue(week, out var addArbeitsgang))
                    {
                        if (!addArbeitsgang.Contains(arbgang))
                        {
                            addArbeitsgang.Add(arbgang);
                        }
                    }
                }
            }

            //Insert empty weeks if not exist in collection.
            foreach (var week in DateTimeHelper.EachWeek(firstVisibleDate, lastVisibleDate))
            {
                if (!arbeitsgangWeekList.ContainsKey(week))
                {
                    arbeitsgangWeekList.Add(week, new List<ubBoArbeitsgang>());
                }
            }

            // Iterates a snapshot of the dictionary. Groups each week's operations by their order
            // object; groups keep the order in which they first appear in the start-sorted list,
            // and inside a group operations run unreleased first, then by priority, order number
            // and position number.
            foreach (var arbeitsgangList in arbeitsgangWeekList.ToList())
            {
                var groupByBetriebsauftrag = arbeitsgangList.Value.GroupBy(xF => xF.BetaufItem);

                var betriebsauftraege = new List<ubBoArbeitsgang>();

                foreach (var betriebsauftrag in groupByBetriebsauftrag)
                {
                    betriebsauftraege.AddRange(betriebsauftrag.OrderBy(xF => xF.Freigegeben)
                        .ThenBy(xF => xF.Prioritaet)
                        .ThenBy(xF => xF.BetaufItem.Betaufnr)
                        .ThenBy(xF => xF.Arbposnr)
                        .Where(xF => xF.BetaufItem == betriebsauftrag.Key));
                }
                arbeitsgangWeekListGrouped.Add(arbeitsgangList.Key, betriebsauftraege);
            }

            var xCombined = new List<Tuple<Definitions.TypeExtension.CalendarWeek, List<ubBoArbeitsgang>, double, double>>();

            // Weeks are processed, and later shown, in the order of their string form.
            foreach (var kvp in arbeitsgangWeekListGrouped.OrderBy(xF => xF.Key.ToString()))
            {
                var xGesamtKapa = 0d;
                // Available capacity is computed when the week number is not below the current
                // week number or the year is later; otherwise it stays 0.
                if (kvp.Key.Week >= DateTime.Now.GetCalendarWeek().Week || kvp.Key.Year > DateTime.Now.GetCalendarWeek().Year)
                {
                    // Calendar positions lying completely inside the week's Monday to Sunday dates
                    // and not entirely over yet.
                    var calFind = koststItem.KalenderItem.KalenderPos.FindAll(xF =>
                        xF.Beginn.Date >= DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key) &&
                        xF.Ende.Date <= DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key).AddDays(6).Date &&
                        (xF.Beginn >= DateTime.Now || xF.Ende >= DateTime.Now));

                    var calcKapaKostst = 0d;

                    foreach (var xCalPos in calFind)
                    {
                        var xKapazitaet = xCalPos.Kapazitaet;
                        // Positions starting before today add nothing; positions starting today
                        // count only the hours from now until their end; later ones count their
                        // full capacity. Example: a position today ending at 16:00 while it is
                        // 12:00 counts 4 hours, times 3 resources gives 12.
                        if (xCalPos.Beginn.Date >= DateTime.Now.Date)
                        {
                            if (xCalPos.Beginn.Date == DateTime.Now.Date)
                                xKapazitaet = (xCalPos.Ende - DateTime.Now).TotalHours;

                            var calcAnzRessKoststCal = 0d;

                            // Resource count falls back from the calendar position to the cost
                            // center and finally to 1.
                            if (xCalPos.AnzahlRessourcen > 0)
                                calcAnzRessKoststCal = xCalPos.AnzahlRessourcen;

                            if (calcAnzRessKoststCal == 0)
                                calcAnzRessKoststCal = koststItem.AnzahlRessourcen;

                            calcKapaKostst += xKapazitaet * (calcAnzRessKoststCal > 0 ? calcAnzRessKoststCal : 1);
                        }
                    }

                    xGesamtKapa = calcKapaKostst;
                }

                var kapa = 0d;

                // Demand of this week's own operations, limited to Monday 00:00 until Sunday
                // 23:59.
                foreach (var ag in kvp.Value)
                {
                    kapa += ag.ArbeitsgangKapazitaetsbedarf(
                        DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key),
                        DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key).AddDays(6).AddHours(23).AddMinutes(59));
                }

                // A cost center acting as its group's representative also adds the weekly demand
                // of unfinished operations of every other cost center in the same group, skipping
                // those ending before Monday or starting after Sunday 23:59.
                if (koststItem.IstKostengruppenStellvertreter)
                {
                    var childKoststItems = DataAccess.DataStoreManager
                        .KostenstellenList.FindAll(xF =>
                            xF.KostgruItem.KostgruID == koststItem.KostgruItem.KostgruID &&
                            xF.KoststID != xKoststId);

                    foreach (var childKoststItem in childKoststItems)
                    {
                        foreach (var childKoststArbeitsgang in DataAccess.DataStoreManager
                            .ArbeitsgangList.FindAll(xF =>
                                xF.KoststItem.KoststID == childKoststItem.KoststID &&
                                xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                        {
                            if (childKoststArbeitsgang.EndeTermin <
                                DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key)) continue;
                            if (childKoststArbeitsgang.StartTermin >
                                DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key).AddDays(6).AddHours(23).AddMinutes(59))
                                continue;

                            kapa += childKoststArbeitsgang.ArbeitsgangKapazitaetsbedarf(
                                DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key),
                                DateTimeHelper.FirstDateOfWeekISO8601(kvp.Key).AddDays(6).AddHours(23).AddMinutes(59));
                        }
                    }

                }


                // Tuple of week, ordered operations, available capacity and demand.
                var save = new Tuple<Definitions.TypeExtension.CalendarWeek, List<ubBoArbeitsgang>, double, double>(kvp.Key, kvp.Value, xGesamtKapa, kapa);
                xCombined.Add(save);
            }

            // Turns each week's operations into pool items. An operation joins the first pool item
            // with the same order number, unless there is none or its predecessor exists and
            // belongs to another cost center; then a new item is opened whose ID is that
            // operation's ID.
            foreach (var valCombined in xCombined)
            {
                var betriebsauftragGroupList = new List<PoolItem>();

                foreach (var arbeitsgang in valCombined.Item2)
                {
                    var betriebsauftrag =
                        betriebsauftragGroupList.FirstOrDefault(
                            xF =>
                                xF.Betriebsauftrag.Betaufnr ==
                                arbeitsgang.BetaufItem.Betaufnr);

                    if (betriebsauftrag == null || (arbeitsgang.VorAfoItem != null && arbeitsgang.VorAfoItem.KoststItem != koststItem))
                    {
                        betriebsauftrag = new PoolItem
                            {Betriebsauftrag = arbeitsgang.BetaufItem, ID = arbeitsgang.ID};
                        betriebsauftragGroupList.Add(betriebsauftrag);
                    }
                    betriebsauftrag.ArbeitsgangListe.Add(arbeitsgang);
                }

                res.Add(new Tuple<Definitions.TypeExtension.CalendarWeek, List<PoolItem>, double, double>(valCombined.Item1,
                    betriebsauftragGroupList, valCombined.Item3, valCombined.Item4));
            }

            // Only temporary collections are cleared; the returned tuples hold their own pool item
            // lists.
            xCombined.Clear();
            orderAging.Clear();
            arbeitsgangWeekListGrouped.Clear();
            arbeitsgangWeekList.Clear();

            return res;
        }

        #endregion
        #region -RefreshPoolItem-

        /// <summary>
        /// Shows the panel, moves it to the painted location with a width 20 less than the paint
        /// area, and reloads the grid unless it already covers the chart's visible dates with the
        /// right column count and no searched operation is pending.
        /// </summary>
        private static void RefreshPoolItem(Control xPoolItem, EventArgs xE, ubBoKostst xKostenstelle)
        {
            var args = xE as PaintPoolRessourceItemEventArgs;

            if (args == null) return;

            xPoolItem.Visible = true;

            xPoolItem.Location = args.Location; 
            xPoolItem.Size = new Size(args.Size.Width - 20, args.Size.Height);

            if (xPoolItem.Controls.Count == 0) return;

            if (!(xPoolItem.Controls[0] is lanveNiaGanttPool xPoolGrid)) return;

            if (xPoolGrid.Start == SchedGanttManager.ManageScheduleGantt.FirstVisibleDate() &&
                xPoolGrid.Ende == SchedGanttManager.ManageScheduleGantt.LastVisibleDate() &&
                xPoolGrid.ColumnCount == AnzahlPoolItems() && _SearchedArbeitsgang is null)
            {
                return;
            }

            // Called without forcing, so RefreshPoolItemContentAsync still skips the load when the
            // calendar weeks are unchanged.
            RefreshPoolItemContentAsync(xPoolGrid, xKostenstelle, false, _SearchedArbeitsgang);
        }
        
        #endregion
        #region -RefreshPoolItemContentAsync-

        /// <summary>
        /// Adjusts columns and widths on every call. Unless xRefresh is set, the load is skipped
        /// when the grid's stored Start and Ende fall into the same German calendar weeks as the
        /// chart's visible dates, so scrolling within the same weeks costs no reload. A given
        /// operation becomes the searched one and is added to the selected list each call.
        /// </summary>
        private static async void RefreshPoolItemContentAsync(lanveNiaGanttPool xPoolItem, ubBoKostst xKostenstelle, bool xRefresh = false, ubBoArbeitsgang xClickedArbeitsgang = null)
        {
            _SearchedArbeitsgang = xClickedArbeitsgang;
            if (xClickedArbeitsgang != null)
            {
                SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge.Add(xClickedArbeitsgang);
            }

            AppendRemoveColumnsDynamic(xPoolItem);
            SetPoolItemsWidth(xPoolItem);

            if (!xRefresh && DateTimeHelper.GetGermanCalendarWeek(xPoolItem.Start).ToString() == DateTimeHelper.GetGermanCalendarWeek(SchedGanttManager.ManageScheduleGantt.FirstVisibleDate()).ToString() && DateTimeHelper.GetGermanCalendarWeek(xPoolItem.Ende).ToString() == DateTimeHelper.GetGermanCalendarWeek(SchedGanttManager.ManageScheduleGantt.LastVisibleDate()).ToString())
            {
                return;
            }

            // Start and Ende are updated before the load, so calls arriving meanwhile see the new
            // range and skip.
            xPoolItem.Start = SchedGanttManager.ManageScheduleGantt.FirstVisibleDate();
            xPoolItem.Ende = SchedGanttManager.ManageScheduleGantt.LastVisibleDate();

            var resList = await Task.Run(() => LoadPoolArbeitsgangListe(xKostenstelle.KoststID));

            // Only an entry created by InitPoolItemAsync is replaced; no new entry is added here.
            if (ListHolder.ContainsKey(xKostenstelle.ID))
            {
                ListHolder[xKostenstelle.ID] = resList;
            }

            var max = 2;
            if (resList.Any())
            {
                max = resList.Max(xF => xF.Item2.Count);
            }
            max += 2;

            xPoolItem.RowCount = max;
            
            // Only a forced refresh repaints right away.
            if (xRefresh)
            {
                xPoolItem.Refresh();
            }

            if (xClickedArbeitsgang is null) return;
            // Selection happens only in the grid of the operation's own cost center.
            if (xClickedArbeitsgang.KoststItem.KoststID != xKostenstelle.KoststID) return;

            // Rows are shared by all week columns, so the first week containing an item with the
            // operation's order and position number decides the row; it is selected and scrolled
            // into view and the search is cleared. If no row matches, the search stays set.
            foreach (var resTl in resList)
            {
                var rowIndex = resTl.Item2.FindIndex(xF =>
                    xF.Betriebsauftrag.Betaufnr == xClickedArbeitsgang.BetaufItem.Betaufnr &&
                    xF.ArbeitsgangListe.Exists(xY => xY.Arbposnr == xClickedArbeitsgang.Arbposnr));
                if (rowIndex >= 0)
                {
                    xPoolItem.Rows[rowIndex].Selected = true;
                    xPoolItem.FirstDisplayedScrollingRowIndex = rowIndex;

                    _SearchedArbeitsgang = null;
                    return;
                }
            }

        }

        #endregion
        #region -SetAutoResizeToLastColumn-

        /// <summary>
        /// Every column gets a fixed width except the last, which fills the remaining grid width.
        /// </summary>
        private static void SetAutoResizeToLastColumn(DataGridView xPoolItemGrid)
        {
            for (var i = 0; i < xPoolItemGrid.Columns.Count; i++)
            {
                xPoolItemGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                if (i == xPoolItemGrid.Columns.Count - 1)
                {
                    xPoolItemGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        #endregion
        #region -SetPoolItemsWidth-

        /// <summary>
        /// Each column's width is TimeDistance times the number of visible days of its week, and
        /// its Tag is the calendar week of those days. Example: TimeDistance 20, first week
        /// Wednesday to Sunday is 5 days, so 100; a full week gives 140. The trailing part-week
        /// never reaches a Sunday, so its width is not set here; as last column it fills the rest.
        /// </summary>
        private static void SetPoolItemsWidth(DataGridView xPoolItemGrid)
        {
            SetAutoResizeToLastColumn(xPoolItemGrid);
            var savePoolItemWith = SchedGanttManager.ManageScheduleGantt.TimeDistance;

            var index = 0;
            foreach (var date in DateTimeHelper.EachDay(SchedGanttManager.FirstVisibleDateTime().Date, SchedGanttManager.LastVisibleDateTime().Date))
            {
                // With more weeks than columns (cap of 50), the remaining days are skipped.
                if (index >= xPoolItemGrid.ColumnCount) continue;
                var column = xPoolItemGrid.Columns[index];

                if (column == null) continue;
                column.Tag = DateTimeHelper.GetGermanCalendarWeek(date);

                // The running width starts at one TimeDistance and grows on each non-Sunday, so at
                // Sunday it counts the Sunday too; it then restarts for the next column.
                if (date.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (xPoolItemGrid.Columns.Count > index && xPoolItemGrid.Columns[index].Width != savePoolItemWith)
                    {
                        xPoolItemGrid.Columns[index].Width = savePoolItemWith;
                    }
                    savePoolItemWith = SchedGanttManager.ManageScheduleGantt.TimeDistance;
                    index++;
                }
                else
                {
                    savePoolItemWith += SchedGanttManager.ManageScheduleGantt.TimeDistance;
                }
            }
        }

        #endregion
        #endregion
    }
}
