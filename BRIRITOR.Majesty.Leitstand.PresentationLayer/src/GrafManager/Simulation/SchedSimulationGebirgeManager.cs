#region NameSpaces

#region Global
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dbi.PIM;
using Dbi.WinControl.Schedule;
#endregion
#region Local
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
#endregion

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation
{
    public class SchedSimulationGebirgeManager
    {
        private readonly SimulationsManager _RefSimulationsManager;

        private ubBoKostst _RefKostst;
        
        private int _StyleIndex;

        public SplitterPanel                GebirgePanel;

        public SplitContainer               HauptSplitContainer;

        public dbiSchedule                  ManageScheduleGebirge;

        /// <param name="xRefSimulationsManager"></param>
        public SchedSimulationGebirgeManager(SimulationsManager xRefSimulationsManager)
        {
            _RefSimulationsManager = xRefSimulationsManager;
        }

        public ubBoKostgru RefKostgru;

        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        public void DbiScheduleGebirgeBeforeToolTips(object xSender, BeforeToolTipsEventArgs xE)
        {
            try
            {
                // Bars are only ever added to the first row, so the bar index is looked up there;
                // an index with no matching bar ends in the catch and shows no text.
                xE.Text = ((dbiAppointmentItem)(ManageScheduleGebirge.Items[0].TimeBars[xE.BarIndex])).Text;
            }
            catch (Exception)
            {
                xE.Text = String.Empty;
            }
        }

        /// <summary>
        /// Springe auf das übergebene Datum
        /// </summary>
        /// <param name="xTargetDateTime"></param>
        public void DoScrollToDateTime(DateTime xTargetDateTime)
        {
            if (ManageScheduleGebirge.Schedules.Count > 0)
            {
                //Scroll to the new date
                ManageScheduleGebirge.ScrollToDateTime(xTargetDateTime, (short)1, ManageScheduleGebirge.Schedules[0]);
            }
        }

        /// <summary>
        /// laden der dbiItems
        /// </summary>
        public void LoadGebirgeItems(ubDbiKostst xKostst)
        {
            _RefKostst = xKostst.ItemKostst;
            // The percent rows are rebuilt first, so Items[0] exists when the loaders add bars to
            // it.
            this.LoadPercentItems();
            // Styles are cleared and the index reset together, because each bar's Style is a
            // position in this list.
            ManageScheduleGebirge.TimeBarStyles.Clear();
            this._StyleIndex = 0;

            foreach (dbiScheduleItem item in ManageScheduleGebirge.Items)
            {
                item.TimeBars.Clear();
            }

            ManageScheduleGebirge.CustomAreas.Clear();

            // A set group takes precedence over the cost centre.
            if (this.RefKostgru != null)
            {
                this.LoadItemsByKostgru();
            }
            else
            {
                this.LoadItemsByKostst();
            }

            ManageScheduleGebirge.Refresh();

            
        }

        /// <param name="xSchedScrollValue"></param>
        /// <param name="xScrollbar"></param>
        public void ScrollHandling(int xSchedScrollValue, int xScrollbar)
        {
            // Only scroll events from scrollbar 2 are passed on to this chart.
            if (xScrollbar == 2)
            {
                ManageScheduleGebirge.SchedScrollValue = xSchedScrollValue;
            }
        }

        
        public void SetHeader(BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumKostenstellenTextAnzeige xTextAnzeige, ubBoKostgru xKostgru, ubBoKostst xKostst)
        {
            // Only when both are null are the stored references used, so a caller passing just one
            // of them never has the other filled in.
            if (xKostgru == null && xKostst == null)
            {
                if (this.RefKostgru != null)
                    xKostgru = this.RefKostgru;
                if (this._RefKostst != null)
                    xKostst = this._RefKostst;
            }

            if (xTextAnzeige == ubEnumKostenstellenTextAnzeige.Kostenstellennummer)
            {
                if (xKostst != null)
                {
                    ManageScheduleGebirge.Columns[0].Text = xKostst.KoststID;
                }
                else if (xKostgru != null)
                {
                    ManageScheduleGebirge.Columns[0].Text = xKostgru.KostgruID.ToString();
                }

            }
            else
            {
                if (xKostst != null)
                {
                    ManageScheduleGebirge.Columns[0].Text = xKostst.Bezeichnung1;
                }
                else if (xKostgru != null)
                {
                    ManageScheduleGebirge.Columns[0].Text = xKostgru.Bezeichnung;
                }
            }
        }

        /// <param name="xWidth"></param>
        public void SetListWidth(int xWidth)
        {
            ManageScheduleGebirge.ListWidth = xWidth;
        }

        /// <param name="xDistanceValue"></param>
        public void SetTimeDistance(int xDistanceValue)
        {
            // The zoom step is only applied if the resulting distance stays above zero.
            if ((ManageScheduleGebirge.TimeDistance + xDistanceValue) > 0)
            {
                ManageScheduleGebirge.TimeDistance = ManageScheduleGebirge.TimeDistance + xDistanceValue;
            }

        }

        /// <summary>
        /// Zeigt/Versteckt den Berreich für die Grafik.
        /// Zusätzlich aktualisiert hier auch die Zeitachse auf die aktuelle scroll Position der Gantt-Grafik.
        /// </summary>
        /// <param name="xVisible"></param>
        public void SetVisible(bool xVisible)
        {
            this.HauptSplitContainer.Panel1Collapsed = !xVisible;

            // The time axis is aligned with the Gantt chart's current scroll position every time
            // visibility changes.
            var lsched = SchedGanttManager.ManageScheduleGantt;
            this.ManageScheduleGebirge.SchedScrollValue = lsched.HorizontalScrollValue;
        }

        public void SplitterMoving(object xSender, SplitterCancelEventArgs xE)
        {
            System.Console.WriteLine(xE.SplitY.ToString());

            SettingsHelper.IntSetting.InnerSplitterDistance = xE.SplitY;

        }

        public void ubRefresh()
        {
        }

        /// <param name="xA"></param>
        /// <param name="xB"></param>
        /// <param name="xP"></param>
        /// <returns></returns>
        private static byte Interpolate(byte xA, byte xB, double xP)
        {
            // Linear blend of one colour channel; xP stays in [0, 1) because the caller only
            // interpolates between the surrounding keys, so the result stays in byte range.
            return (byte)(xA * (1 - xP) + xB * xP);
        }

        /// <summary>
        /// Generiert eine Sequenz der Tage die zwischen den angegeben Daten liegen
        /// </summary>
        /// <returns></returns>
        private IEnumerable<DateTime> EachDay(DateTime xFrom, DateTime xThru)
        {
            // Compares dates only, so the last day is included even when xThru has a time of day;
            // with xFrom after xThru the sequence is empty.
            for (var day = xFrom.Date; day.Date <= xThru.Date; day = day.AddDays(1))
                yield return day;
        }

        /// <param name="xV"></param>
        /// <returns></returns>
        private Color GetColor(double xV)
        {
            // Color to use when the input is less "X" percentage.
            // Add more as you see fit
            SortedDictionary<int, Color> map = new SortedDictionary<int, System.Drawing.Color>()
            {
                {0, Color.LightGreen},
                {75, Color.Yellow},
                {100, Color.Orange},
                {150, Color.DarkOrange},
                {200, Color.Red}
            };

            // The start key of -1 with black acts as the lower anchor, so values from -1 up to 0
            // blend from black toward light green.
            KeyValuePair<int, Color> prev = new KeyValuePair<int, Color>(-1, Color.Black);

            foreach (var pair in map)
            {
                if (pair.Key > xV)
                {
                    // This is the interpolation formula:
                    // y = x0 + (x1 - x0) * ((y - y0) / (y1 - y0))
                    // x0: The value of the previous color
                    // x1: The value of the next color
                    // y0: The key for the previous color
                    // y1: The key for the next color
                    // y: The percentage normalized between y0 and y1
                    // Since we want to use the existing API when calculating our blended
                    // color, we invoke it here with x0 and x1 to get the value.
                    double interpolation = (xV - prev.Key) / (pair.Key - prev.Key);
                    var rgb1 = prev.Value;
                    var rgb2 = pair.Value;
                    return Color.FromArgb(
                        Interpolate(rgb1.R, rgb2.R, interpolation),
                        Interpolate(rgb1.G, rgb2.G, interpolation),
                        Interpolate(rgb1.B, rgb2.B, interpolation));
                }

                prev = pair;
            }
            // Values at or above the highest key, 200, no longer find a larger key and are drawn
            // plain red.
            return Color.Red;
        }

        /// <param name="xProzentWert"></param>
        /// <param name="xDate"></param>
        private dbiTimeBarItem GetGebirgeItem(double xProzentWert, DateTime xDate)
        {
            //Der Gantt hat einen pixelfehler beim rechten Rand des Balken in der Horizontalen. 
            //Um genau den richtigen Prozentwert darzustellen müssen die Werte die der Algorithmus auswirft verändert werden. Diese Veränderung wird bis auf Gantt-Einheit
            //durchgeführt, deswegen die doppelt geführten Positionspunkte on oben nach unten. (- xxx + (UnitEineInPixel))...

            double lF11 = 0.3795;
            double lF21 = 0.7580;
            
            // Days with no load, or NaN from 0/0 when both available and required capacity are
            // zero, produce no bar; callers skip the null.
            if (xProzentWert <= 0 || Double.IsNaN(xProzentWert))
            {
                return null;
            }

            // Infinity from zero available capacity is drawn as a 200 % bar, as in the main chart.
            var lWert = Double.IsInfinity(xProzentWert) ? 200 : xProzentWert;

            

            // Bar geometry maps the rounded load onto the row grid: at 200 % the offset is 67 and
            // the height 152; every percent below 200 adds 0.3795 to the offset and takes 0.7580
            // off the height. Example: 100 % gives offset floor(67 + 37.95) = 104 and height
            // ceil(152 - 75.8) = 77. Loads above 200 % give a negative difference, so the bar
            // grows taller than the 200 % row.
            var lTimeBarStyle = new dbiTimeBarStyle
                                    {
                                            VerticalOffset = Convert.ToInt32(Math.Floor(67 + ((200 - Math.Round(lWert, 0)) * lF11))),
                                            BarHeight = Convert.ToInt32(Math.Ceiling(152 - ((200 - Math.Round(lWert, 0)) * lF21)))
                                    };

            // Each bar gets its own style, inserted at the running index; the item's Style below
            // must refer to this same index, so _StyleIndex is advanced only after both use it.
            ManageScheduleGebirge.TimeBarStyles.Insert(this._StyleIndex, lTimeBarStyle);

            var lTimeBarItem = new dbiTimeBarItem
            {
                Start     = DateTime.Parse(xDate.ToShortDateString() + " 00:00:00"),
                End       = DateTime.Parse(xDate.ToShortDateString() + " 23:59:59"),
                Font      = new Font("Verdana", (float)6),
                Style     = this._StyleIndex,
                Text      = String.Format(@"{0} %", Math.Round(xProzentWert, 2)),
                TextAlign = dbiTimeBarItem.enumTextAlign.taMiddle
            };


            this._StyleIndex++;
            return lTimeBarItem;
        }

        private void LoadItemsByKostgru()
        {
            if (this.RefKostgru == null)
                return;

            // Finished operations are left out; operations without a group would otherwise fail on
            // KostgruItem.
            var lArbeitsgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem != null && ((xF.KostgruItem.KostgruID == this.RefKostgru.KostgruID) && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)).OrderBy(xF => xF.StartTermin).ToList();
            
            if (lArbeitsgangList.Count == 0) return;
            
            // The shown range runs from the earliest start to the latest end of the remaining
            // operations.
            var lFirstElement = lArbeitsgangList.Min(xF => xF.StartTermin);
            // An operation without a start date would make the day loop run from year 1, so the
            // earliest real start is taken, or today when no operation has one.
            if (lFirstElement == DateTime.MinValue)
                lFirstElement = lArbeitsgangList.Where(xF => xF.StartTermin != DateTime.MinValue).Select(xF => xF.StartTermin).DefaultIfEmpty(DateTime.Now).Min();
            var lLastElement = lArbeitsgangList.Max(xF => xF.EndeTermin);

            foreach (var lDate in EachDay(lFirstElement, lLastElement))
            {
                var lKapazAus            = KapazauslastungsManager.GetKapazauslastungByKostgru(lDate, this.RefKostgru);
                // Load in percent of available capacity. Example: 8 h required of 10 h available
                // gives 80. Zero available capacity with a nonzero requirement gives infinity,
                // which GetGebirgeItem draws as a 200 % bar.
                var lGebirgealsProzentWert = (100.0 / lKapazAus.VerfuegbareKapaz) * lKapazAus.BenoetigteKapaz;
                var lTimeBarItem = GetGebirgeItem(lGebirgealsProzentWert, lDate);

                if (lTimeBarItem == null) continue;
                
                lTimeBarItem.BackColor   = this.GetColor(lGebirgealsProzentWert);
                lTimeBarItem.BackColorTo = lTimeBarItem.BackColor;
                this.ManageScheduleGebirge.Items[0].TimeBars.Add(lTimeBarItem);

            }
        }

        private void LoadItemsByKostst()
        {
            if (this._RefKostst == null)
                return;

            // Reads the operations of the simulation, not the data store, so the load follows the
            // simulated schedule.
            var lArbeitsgangList = this._RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == this._RefKostst.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList();

            if (lArbeitsgangList.Count == 0) return;

            var lFirstElement = lArbeitsgangList.Min(xF => xF.StartTermin);
            if (lFirstElement == DateTime.MinValue)
                lFirstElement = lArbeitsgangList.Where(xF => xF.StartTermin != DateTime.MinValue).Select(xF => xF.StartTermin).DefaultIfEmpty(DateTime.Now).Min();
            var lLastElement  = lArbeitsgangList.Max(xF => xF.EndeTermin);

            foreach (var lDate in EachDay(lFirstElement, lLastElement))
            {
                // The filtered operation list is passed in, so the load reflects only unfinished
                // simulated operations.
                var lKapazAus             = KapazauslastungsManager.GetKapazauslastungByKostst(lDate, lArbeitsgangList, this._RefKostst);
                // Same percentage as for the group: 100 / available × required, so 0/0 yields NaN
                // and is skipped as no bar.
                var lGebirgeAlsProzentWert = (100.0 / lKapazAus.VerfuegbareKapaz) * lKapazAus.BenoetigteKapaz;
                var lTimeBarItem           = this.GetGebirgeItem(lGebirgeAlsProzentWert, lDate);

                if (lTimeBarItem == null) continue;
                
                lTimeBarItem.BackColor   = this.GetColor(lGebirgeAlsProzentWert);
                lTimeBarItem.BackColorTo = lTimeBarItem.BackColor;
                this.ManageScheduleGebirge.Items[0].TimeBars.Add(lTimeBarItem);

            }
        }

        /// <summary>
        /// Aufbau der Prozent Reihen. Die vordefinierten Splits im Mock als auch die Höhe kann angepasst werden
        /// bei Änderungen sollte aber auch die Bar Hight angepasst werden.
        /// </summary>
        private void LoadPercentItems()
        {
            ManageScheduleGebirge.Items.Clear();

            // Eight rows from 175 down to 0 in steps of 25; each row is labelled with its upper
            // bound, 200 % down to 25 %, and the row order has to match the bar offsets in
            // GetGebirgeItem.
            for (int i = 175; i >= 0; i -= 25)
            {
                var item = new ubDbiGebirge();
                item.Tag = i;
                item.HeightOffset = -20;
                item.Text = string.Format("{0} %", i + 25);

                ManageScheduleGebirge.Items.Add(item);

            }

        }


        /// <summary>
        /// Holt den aktuell ausgewählten Zeittyp und gibt die Kalendarische Woche als string zurück die das übergebene Datum hat.
        /// </summary>
        /// <param name="xE"></param>
        public void DbiSchedule2ValuePoint(Object xSender, ValuePointEventArgs xE)
        {

            // Week labels use the German calendar week; only week and two-day scales get custom
            // text.
            if (ManageScheduleGebirge.Schedules[0].TimeType == enumTimeType.Week)
            {
                xE.Text = String.Format("KW {0}", DatumUmrechnungsManager.GetGermanCalendarWeek(xE.CurrentTime).Week);
            }
            if (ManageScheduleGebirge.Schedules[0].TimeType == enumTimeType._2days)
            {
                xE.Text = xE.CurrentTime.Day.ToString();
            }
        }

        #region kl. Kontextmenü
        /// <summary>
        /// Kontextmenü auf die Listen-Header (Kalenderwoche,tt.mm.jjjj, hh:mm) der Grafik
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        public void DbiScheduleGebirgeHeaderClick(Object xSender, ColumnEventArgs xE)
        {
            if (xE.Button != System.Windows.Forms.MouseButtons.Right) return;
            ContextMenuManager.GetListItemHeaderContextMenu(this.ManageScheduleGebirge).Show(Cursor.Position.X, Cursor.Position.Y);
        }


        public void TsMenuHoeheClick(object xSender, EventArgs xE)
        {
            var menuItem = xSender as ToolStripMenuItem;
            if (menuItem != null)
            {
                // The menu text has to be a plain integer; anything else throws here.
                ManageScheduleGebirge.HeaderHeight = int.Parse(menuItem.Text);
            }
            // Written even when the sender is not a menu item, storing the height unchanged.
            SettingsHelper.IntSetting.GebirgeHeaderHeight = ManageScheduleGebirge.HeaderHeight;
        }

        public void TsMenuItemListHeaderFontChangedClick(Object xSender, EventArgs xE)
        {
            var lFontDialog = new FontDialog
            {
                ShowColor   = false,
                ShowEffects = false,
                Font        = ManageScheduleGebirge.HeaderFont,
            };
            // Cancel leaves both the font and the stored setting untouched.
            if (lFontDialog.ShowDialog() != DialogResult.OK) return;

            ManageScheduleGebirge.HeaderFont = lFontDialog.Font;
            var lFontSetting = new FontSetting()
            {
                FontName        = lFontDialog.Font.Name,
                FontSize        = lFontDialog.Font.Size,
                FontItalic      = lFontDialog.Font.Italic,
                FontBold        = lFontDialog.Font.Bold,
            };
            SettingsHelper.IntSetting.GebirgeItemHeaderFont = lFontSetting;
        }

        #endregion
    }
}
