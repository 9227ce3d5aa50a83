/*
 * Builds and drives the structure Gantt view: one main GanttControl (ManageScheduleStruktur) and
 * an optional second one (ManageScheduleOwnStruktur) that shows the same row objects. LoadBalken
 * takes an entry ubBoArbeitsgang. It builds ubDbiKostst rows from the order or article tree,
 * according to the configured resolution option, and adds them to both controls. It then places
 * bars cloned from the main Gantt's display objects and links each child bar to its parent bar.
 * Tooltip, click, header and move handlers act on these bars, and the scroll and zoom helpers
 * mirror changes into the second control when SyncOwnStruktur is set. All state lives in static
 * fields. LoadBalken must set _EinstiegsArbgang before the private bar and link builders run, and
 * it resets SmallestBeginn and LatestEnde, which the builders then widen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Static, so there is exactly one set of the fields below per process, shared by every
    /// structure control and every handler wired to them.
    /// </summary>
    public static class SchedStrukturManager
    {
        #region properties

        public static bool InZoomModus { get; set; }
        public static int RettTimeDistance { get; set; }
        public static EnumTimeType RettTimeType { get; set; }

        #endregion properties

        #region fields

        /// <summary>
        /// Panel that hosts the tooltip box when the hovered structure control is not in its own
        /// form; also the fallback host in every other case.
        /// </summary>
        public static Panel HauptPanel;
        /// <summary>
        /// SetVisible collapses Panel1 of this container and shows Panel2, where the structure
        /// control sits beside the other schedule controls.
        /// </summary>
        public static SplitContainer HauptSplitContainer;

        /// <summary>
        /// Main structure control. Most methods dereference it without a null check, so it must be
        /// assigned before they are called; SetListWidth is the only one that tolerates null.
        /// </summary>
        public static GanttControl ManageScheduleStruktur;

        /// <summary>
        /// Its Width and Height give the initial size of the control created in
        /// InitialScheduleStruktur.
        /// </summary>
        public static SplitterPanel Panel;

        /// <summary>
        /// Order of the last clicked structure bar; a click on an item that is not a ubDbiArbgang
        /// leaves the previous value in place.
        /// </summary>
        private static ubBoBetauf _ClickedBetauf;
        /// <summary>
        /// Entry operation from the last LoadBalken call. The private builders read it to find the
        /// root order and to mark the entry order's bar, so it must be non-null before they run.
        /// </summary>
        private static ubBoArbeitsgang _EinstiegsArbgang;

        /// <summary>
        /// Old end of the last moved bar, saved by AfterTimeBarMoved for CancelMoving.
        /// </summary>
        private static DateTime _RettEndeDatum;
        /// <summary>
        /// Old start of the last moved bar, restored by CancelMoving both on the bar and on its
        /// order.
        /// </summary>
        private static DateTime _RettStartDatum;
        /// <summary>
        /// Last moved bar; null until the first move, which makes CancelMoving a no-op.
        /// </summary>
        private static GanttTimebarItem _RettTimebarItem;

        /// <summary>
        /// The tooltip box. Null means no tooltip is shown. It is created in
        /// DbiScheduleStrukturBeforeToolTips, disposed in DbiScheduleStrukturTimeBarMouseLeave and
        /// hidden in TimeBarClick.
        /// </summary>
        private static lanveNiaRichTextBox _TipsTricksBox;
        /// <summary>
        /// Second structure control shown in its own form; null while that form is not open, and
        /// every use in this class checks for null first.
        /// </summary>
        public static GanttControl ManageScheduleOwnStruktur;

        public static lanveNiaBetauf TbMoving;

        /// <summary>
        /// When true, horizontal scrolling and time-distance changes on the main control are copied
        /// to the second control. InitialOwnSchedule loads it from the OwnStrukturSync setting.
        /// </summary>
        public static bool SyncOwnStruktur;

        /// <summary>
        /// Earliest bar start of the current load. LoadBalken resets it to DateTime.MinValue, which
        /// means "no bar yet"; every bar created afterwards can only move it earlier.
        /// </summary>
        public static DateTime SmallestBeginn;
        /// <summary>
        /// Latest bar end of the current load, reset and widened the same way as SmallestBeginn;
        /// ZoomOwnStruktur refuses to act while either one is still MinValue.
        /// </summary>
        public static DateTime LatestEnde;

        #endregion fields

        #region enums

        /// <summary>
        /// Zoom panel currently shown, or null; ShowZoomModus creates it on show and closes and
        /// clears it on hide.
        /// </summary>
        public static lanveNiaZoomModus ZoomModus;

        #endregion enums

        #region methods

        #region public

        /// <summary>
        /// Handler for a finished bar move. It saves the item and its old start and end for
        /// CancelMoving, then opens a lanveNiaBetauf form owned by the main form for the bar's
        /// order at the new start. Events of any other args type are ignored.
        /// </summary>
        public static void AfterTimeBarMoved(object xSender, EventArgs xE)
        {
            AfterTimebarItemMovedEventArgs myE = xE as AfterTimebarItemMovedEventArgs;

            if (myE == null)
            {
                return;
            }

            _RettTimebarItem = myE.TimebarItem;
            _RettStartDatum = myE.OldStart;
            _RettEndeDatum = myE.OldEnd;
            // The form receives the order taken from the bar's Tag and the bar's new Start, so it
            // works with the position after the move.
            lanveNiaBetauf myBetaufLeitstand = new lanveNiaBetauf(myE.TimebarItem.Tag as ubBoBetauf, myE.TimebarItem.Start, false)
            { Owner = SchedMainManager.HandleForm };
            myBetaufLeitstand.Show();
        }

        /// <summary>
        /// Puts the last moved bar back where it was and also resets its order's StartDat. Example:
        /// a bar moved from 08:00–10:00 to 09:00–11:00 returns to 08:00–10:00, and StartDat becomes
        /// 08:00. The order is skipped when the bar's Tag is not a ubBoBetauf.
        /// </summary>
        public static void CancelMoving()
        {
            if (_RettTimebarItem == null)
            {
                return;
            }
            _RettTimebarItem.Start = _RettStartDatum;
            _RettTimebarItem.End = _RettEndeDatum;
            ubBoBetauf myBetauf = _RettTimebarItem.Tag as ubBoBetauf;
            if (myBetauf != null)
            {
                myBetauf.StartDat = _RettStartDatum;
            }
        }

        /// <summary>
        /// Shows or moves the rich-text tooltip for a hovered bar. Only ubDbiArbgang items whose
        /// Tag is a ubBoBetauf qualify. The text comes from the ToolTipStruktur expression applied
        /// to that order.
        /// </summary>
        public static void DbiScheduleStrukturBeforeToolTips(object xSender, EventArgs xE)
        {
            var myE = xE as TimebarMouseTooltipEventArgs;

            if (myE == null)
            {
                return;
            }

            ubDbiArbgang myDbiArbgang = myE.TimebarItem as ubDbiArbgang;
            if (myDbiArbgang == null)
            {
                return;
            }

            ubBoBetauf myBetauf = myDbiArbgang.Tag as ubBoBetauf;

            if (myBetauf == null)
            {
                return;
            }

            // The RTF text is computed on every call but is assigned only when the box is first
            // created below.
            string myToolTipString = ToolTipHelper.GetLogicalExpression(myBetauf, SettingsHelper.ExtSetting.ToolTipStruktur);

            // HauptPanel stays the host unless the sender is a Timer whose Tag is a structure
            // control with OwnForm set. In that case a Panel on the open
            // "lanveNiaStrukturHolderForm" is used instead.
            Panel myPanel = HauptPanel;

            if (xSender is Timer myTimer)
            {
                if (myTimer.Tag is ubDbiScheduleStruktur myStrukturControl)
                {
                    if (myStrukturControl.OwnForm)
                    {
                        foreach (Form myForm in Application.OpenForms)
                        {
                            if (myForm.Name == "lanveNiaStrukturHolderForm")
                            {
                                foreach (Control myControl in myForm.Controls)
                                {
                                    // Exact type comparison, so controls derived from Panel do not
                                    // match; if several plain panels match, the last one in the
                                    // collection wins.
                                    if (myControl.GetType() == typeof(Panel))
                                    {
                                        myPanel = myControl as Panel;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        myPanel = HauptPanel;
                    }
                }
                else
                {
                    myPanel = HauptPanel;
                }
            }
            else
            {
                myPanel = HauptPanel;
            }

            // The box is created only once per hover. Later calls just reposition it, so its text
            // and colour stay those of the first hovered bar until the mouse-leave handler
            // disposes it.
            if (_TipsTricksBox == null)
            {
                _TipsTricksBox = new lanveNiaRichTextBox();
                // Background colour: orders with Status_LG use the configured colour when
                // MajestyVFPAktiv is set and a fixed ARGB colour otherwise; all other orders get
                // LightYellow.
                _TipsTricksBox.BackColor = myBetauf.Status_LG ? SettingsHelper.MainSetting.MajestyVFPAktiv ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich) : Color.FromArgb(255, 0, 255, 130) : Color.LightYellow;
                _TipsTricksBox.BorderStyle = BorderStyle.None;
                myPanel?.Controls.Add(_TipsTricksBox);
                _TipsTricksBox.Rtf = myToolTipString;
                _TipsTricksBox.Show();
                _TipsTricksBox.BringToFront();
            }

            if (myPanel != null)
            {
                // Places the box 10 px right of and 15 px below the cursor, in the host panel's
                // client coordinates.
                Point myToolTipLocation = new Point
                {
                    X = myPanel.PointToClient(Cursor.Position).X + 10,
                    Y = myPanel.PointToClient(Cursor.Position).Y + 15
                };
                // Flips the box to the left of the cursor when it would pass the right edge.
                // Example: cursor X 500 gives X 510; with a width of 200 and a panel width of 600,
                // 710 > 600, so X becomes 510 − 10 − 200 = 300.
                if (_TipsTricksBox != null && myToolTipLocation.X + _TipsTricksBox.Width > myPanel.Width)
                {
                    myToolTipLocation.X = myToolTipLocation.X - 10 - _TipsTricksBox.Width;
                }
                // Moves the box up in 10 px steps until its bottom fits, with at most 1001 steps.
                // Example: Y 415, height 100, panel height 480: 515 > 480, and after four steps Y
                // is 375 and 475 fits.
                if (myToolTipLocation.Y + _TipsTricksBox.Height > myPanel.Height)
                {
                    int iCounter = 0;
                    do
                    {
                        myToolTipLocation.Y = myToolTipLocation.Y - 10;
                        iCounter++;
                    } while (myToolTipLocation.Y + _TipsTricksBox.Height > myPanel.Height && iCounter <= 1000);
                }
                _TipsTricksBox.Location = myToolTipLocation;
            }


            // Hides owned forms that overlap the tooltip on screen so that they cannot cover it.
            // Each hidden form gets ubTooltipVisible = false, which the mouse-leave and click
            // handlers use to decide which forms to show again.
            if (SettingsHelper.ExtSetting.HideFormsOnTooltip)
            {
                foreach (Form myOpenedForm in SchedMainManager.HandleForm.OwnedForms)
                {
                    // Only forms whose direct base type is lanveNiaMetroForm are hidden; the
                    // two holder forms always stay visible.
                    if (_TipsTricksBox == null || myOpenedForm.GetType().BaseType != typeof(lanveNiaMetroForm) ||
                        myOpenedForm.Name == "lanveNiaStrukturHolderForm" || myOpenedForm.Name == "lanveNiaDurchlaufHolderForm")
                    {
                        continue;
                    }

                    // Screen rectangles are compared because the forms and the box have different
                    // parents; forms that do not overlap the box stay visible.
                    if (!myOpenedForm.RectangleToScreen(myOpenedForm.ClientRectangle).IntersectsWith(_TipsTricksBox.RectangleToScreen(_TipsTricksBox.ClientRectangle)) ||
                        myOpenedForm.IsDisposed)
                    {
                        continue;
                    }

                    myOpenedForm.Visible = false;

                    if (myOpenedForm is lanveNiaMetroForm myLeitstandForm)
                    {
                        myLeitstandForm.ubTooltipVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the list-header context menu of the main control at the cursor, and only for a
        /// right click on a resource header.
        /// </summary>
        public static void DbiScheduleStrukturHeaderClick(object xSender, EventArgs xE)
        {
            var myE = xE as RessourceItemClickedEventArgs;
            if (myE == null)
            {
                return;
            }

            if (myE.MouseButton != MouseButtons.Right)
            {
                return;
            }

            // The menu is always built for ManageScheduleStruktur, even when the event comes from
            // the second control.
            ContextMenuManager.GetListItemHeaderContextMenu(ManageScheduleStruktur).Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Removes the tooltip when the mouse leaves a bar, then shows again the forms the tooltip
        /// handler hid. If no tooltip exists it returns early, and the forms are not touched.
        /// </summary>
        public static void DbiScheduleStrukturTimeBarMouseLeave(object xSender, EventArgs xE)
        {
            if (!(xE is TimebarMouseOutEventArgs))
            {
                return;
            }

            if (_TipsTricksBox == null)
            {
                return;
            }

            _TipsTricksBox.Dispose();
            _TipsTricksBox = null;

            if (!SettingsHelper.ExtSetting.HideFormsOnTooltip)
            {
                return;
            }

            foreach (Form myOpenedForm in SchedMainManager.HandleForm.OwnedForms)
            {
                // Forms still flagged ubTooltipVisible are skipped. The next check also skips
                // forms whose direct base type is not lanveNiaMetroForm, so only the forms that
                // can have been hidden are restored.
                if (myOpenedForm is lanveNiaMetroForm != false && (myOpenedForm as lanveNiaMetroForm).ubTooltipVisible)
                {
                    continue;
                }

                if (myOpenedForm.GetType().BaseType != typeof(lanveNiaMetroForm))
                {
                    continue;
                }

                myOpenedForm.Visible = true;
                if (myOpenedForm is lanveNiaMetroForm myLeitstandForm)
                {
                    myLeitstandForm.ubTooltipVisible = true;
                }
            }
        }

        public static void DbiScheduleStrukturValuePoint(object xSender, EventArgs xE)
        {

        }


        /// <summary>
        /// Scrolls the main control and, if SyncOwnStruktur is set, the second control too.
        /// </summary>
        public static void DoScrollToDateTime(DateTime xTargetDateTime)
        {
            DoScrollToDateTime(xTargetDateTime, false);
        }
        /// <summary>
        /// The main control is scrolled in every case. The flag only forces the second control to
        /// follow even when SyncOwnStruktur is off. The two controls receive different second
        /// arguments, 1 and 0.
        /// </summary>
        public static void DoScrollToDateTime(DateTime xTargetDateTime, bool xOnlyOwnStruktur)
        {
            ManageScheduleStruktur.ScrollToDateTime(xTargetDateTime, 1);
            if (ManageScheduleOwnStruktur != null && (SyncOwnStruktur || xOnlyOwnStruktur))
            {
                ManageScheduleOwnStruktur.ScrollToDateTime(xTargetDateTime, 0);
            }
        }

        /// <summary>
        /// Creates the structure control for the separate form, sized to xPanel, with the own-form
        /// flag true, and loads SyncOwnStruktur from settings. The control is returned without
        /// being stored in ManageScheduleOwnStruktur.
        /// </summary>
        public static ubDbiScheduleStruktur InitialOwnSchedule(Panel xPanel)
        {

            SyncOwnStruktur = SettingsHelper.ExtSetting.OwnStrukturSync;

            ubDbiScheduleStruktur myOwnStrukturControl = new ubDbiScheduleStruktur();
            // GetScheduleStruktur's return value replaces the freshly created instance, so the
            // returned control is the one produced by that call.
            myOwnStrukturControl = myOwnStrukturControl.GetScheduleStruktur(xPanel.Width, xPanel.Height, true);

            SetHeader(TextRessource.Strukturdarstellung);
            return myOwnStrukturControl;
        }

        /// <summary>
        /// Creates the main structure control, sized to Panel, which must therefore be assigned
        /// before this call; the own-form flag is false.
        /// </summary>
        public static ubDbiScheduleStruktur InitialScheduleStruktur()
        {
            ubDbiScheduleStruktur myScheduleStrukturControl = new ubDbiScheduleStruktur();
            myScheduleStrukturControl = myScheduleStrukturControl.GetScheduleStruktur(Panel.Width, Panel.Height, false);
            SetHeader(TextRessource.Strukturdarstellung);
            return myScheduleStrukturControl;
        }


        /// <summary>
        /// Rebuilds both structure controls around one entry operation; a null argument leaves them
        /// untouched. It runs in this order: clear rows and bars, build the row list for the
        /// configured option, add the rows sorted by Cargo, add the bars, add the links, then
        /// refresh. Each later step looks up rows and bars created by the earlier ones.
        /// </summary>
        public static void LoadBalken(ubBoArbeitsgang xRefArbgang)
        {
            if (xRefArbgang == null)
            {
                return;
            }

            _EinstiegsArbgang = xRefArbgang;

            // Both controls are cleared first, so rows and bars of the previous entry never
            // remain, even if a later branch returns early.
            ManageScheduleStruktur.ClearTimebarItems();
            ManageScheduleStruktur.RessourceItems.Clear();

            ManageScheduleOwnStruktur?.ClearTimebarItems();
            ManageScheduleOwnStruktur?.RessourceItems.Clear();


            // default(DateTime) equals DateTime.MinValue, the "no bar yet" marker that the bar
            // builders test before widening these bounds.
            SmallestBeginn = new DateTime();
            LatestEnde = new DateTime();

            var myKoststList = new List<ubDbiKostst>();
            // Betstuli with "downwards only": one row for the entry order at its own Stufe. Then
            // each direct child from the connected tree gets a row, and each child's descendants
            // are added through GetChildsRecursive.
            if (SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen == ubEnumStrukturdarstellungAufloesungsOptionen.Betstuli)
            {
                if (SettingsHelper.ExtSetting.StrukturdarstellungBetstuliNurNachUnten)
                {
                    //Das Start Item
                    ubBoArtikel myRefArtikel = xRefArbgang.BetaufItem.ArtikelItem;
                    ubBoBetauf myRefBetauf = xRefArbgang.BetaufItem;
                    var myKostst = Convert2ScheduleItem(myRefArtikel, myRefBetauf, xRefArbgang.BetaufItem.StrukturItem.Stufe.ToString(),
                        xRefArbgang);
                    if (myKostst != null)
                    {
                        myKoststList.Add(myKostst);
                    }

                    //Alle Childs aus um Stufe tiefer holen
                    foreach (ubBoBetauf myChildBetauf in xRefArbgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs)
                    {
                        ubBoArtikel myChildRefArtikel = myChildBetauf.ArtikelItem;
                        ubBoBetauf myChildRefBetauf = myChildBetauf;
                        ubDbiKostst myChildKostst = Convert2ScheduleItem(myChildRefArtikel, myChildRefBetauf,
                            myChildBetauf.StrukturItem.Stufe.ToString(), xRefArbgang);
                        if (myChildKostst != null)
                        {
                            myKoststList.Add(myChildKostst);
                        }

                        // Below the first level the walk follows StrukturItem.ChildrenBetaufs
                        // rather than StrukturItemConnected, and each order there gets its own
                        // row.
                        GetChildsRecursive(myChildBetauf.StrukturItem.ChildrenBetaufs, myKoststList);
                    }
                }
            }

            // Full Betstuli: starts at the highest parent order of the connected tree and numbers
            // the levels from 0. Rows below the root are shared per article and filled by
            // GetChildrenBaItemsRecursive.
            if (SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen == ubEnumStrukturdarstellungAufloesungsOptionen.Betstuli)
            {
                if (!SettingsHelper.ExtSetting.StrukturdarstellungBetstuliNurNachUnten)
                {
                    ubBoBetauf myBetaufRoot = xRefArbgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;
                    ubBoBetauf myHauptBetauf = myBetaufRoot;
                    // xRefArbgang is replaced by the root's first operation that is not
                    // FertigenBeendet. If there is none, the method returns with both controls
                    // already cleared, and no rows, bars or refresh follow.
                    xRefArbgang = myBetaufRoot.ArbgangListe.FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
                    if (xRefArbgang == null)
                    {
                        return;
                    }

                    int stufe = 0;
                    var myHauptKostst = Convert2ScheduleItem(myBetaufRoot.ArtikelItem, myBetaufRoot, stufe.ToString(), xRefArbgang);
                    if (myHauptKostst != null)
                    {
                        myKoststList.Add(myHauptKostst);
                    }
                    stufe++;

                    foreach (ubBoBetauf childBetauf in myHauptBetauf.StrukturItemConnected.ChildrenBetaufs)
                    {
                        // Rows are matched by article reference (Tag), so an article reached
                        // through two orders shares one row; Cargo and Text end up describing the
                        // order processed last.
                        ubDbiKostst myChildBetaufKoststItem = myKoststList.FirstOrDefault(xF => xF.Tag == childBetauf.ArtikelItem);
                        if (myChildBetaufKoststItem == null)
                        {
                            myChildBetaufKoststItem = new ubDbiKostst
                            {
                                ID = Guid.NewGuid()
                            };
                            myKoststList.Add(myChildBetaufKoststItem);
                        }
                        // Default height is 40. An ItemHeightList entry for the Kostst of the
                        // order's first on-graphic operation overrides it, but never below 40.
                        // Example: an entry of 25 gives 40 and an entry of 60 gives 60.
                        myChildBetaufKoststItem.Height = 40;


                        ubBoArbeitsgang refArbgang = childBetauf?.ArbgangListe.FirstOrDefault(xF => xF.DbiRefArbgangAddedToGraphic);
                        if (refArbgang?.KoststItem != null && SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == refArbgang.KoststItem.KoststID.ToString()) != null)
                        {
                            ubBoItemHeight myItemHeightBo = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == refArbgang.KoststItem.KoststID.ToString());
                            if (myItemHeightBo != null)
                            {
                                myChildBetaufKoststItem.Height = myItemHeightBo.Height;
                            }

                            if (myChildBetaufKoststItem.Height < 40)
                            {
                                myChildBetaufKoststItem.Height = 40;
                            }
                        }

                        myChildBetaufKoststItem.Tag = childBetauf.ArtikelItem;
                        // Cargo is the level followed by the order number, for example level 1 and
                        // order "A100" give "1A100"; it is the sort key for adding rows.
                        myChildBetaufKoststItem.Cargo = string.Format("{0}{1}", stufe, childBetauf.Betaufnr);
                        myChildBetaufKoststItem.Text = string.Format("[{0}] {1}", stufe, ToolTipHelper.GetLogicalExpression(childBetauf.ArtikelItem, SettingsHelper.ExtSetting.StrukturText));
                        GetChildrenBaItemsRecursive(childBetauf, stufe + 1, myKoststList);
                    }
                }
            }


            // StulipoUndBetstuli: walks the article tree from the highest parent article. Only
            // articles with an order in DataStoreManager.BetaufList, where the first match is
            // used, get a row.
            if (SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen == ubEnumStrukturdarstellungAufloesungsOptionen.StulipoUndBetstuli)
            {
                if (xRefArbgang != null)
                {
                    ubBoArtikel rootItem = xRefArbgang.BetaufItem.ArtikelItem.StrukturItem.HighestParentArtikel;
                    int stufe = 0;

                    // The level is raised only when the root article has an order, so without one
                    // its children also start at level 0.
                    if (DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ArtikelItem.Artnr == rootItem.Artnr) != null)
                    {
                        ubBoBetauf rootBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ArtikelItem.Artnr == rootItem.Artnr);
                        ubDbiKostst myKostst = Convert2ScheduleItem(rootItem, rootBetauf, stufe.ToString(), xRefArbgang);

                        if (myKostst != null)
                        {
                            myKoststList.Add(myKostst);
                        }
                        stufe++;
                    }

                    foreach (ubBoArtikel childArtikel in rootItem.StrukturItem.ChildrenArtikel)
                    {
                        if (DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ArtikelItem.Artnr == childArtikel.Artnr) != null)
                        {
                            var childBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ArtikelItem.Artnr == childArtikel.Artnr);
                            if (childBetauf != null)
                            {
                                // Children pass no operation, so their rows keep the default
                                // height of 40 and a fresh ID.
                                ubDbiKostst myKostst = Convert2ScheduleItem(childArtikel, childBetauf, stufe.ToString(), null);
                                if (myKostst == null)
                                {
                                    continue;
                                }
                                myKoststList.Add(myKostst);
                            }
                        }
                        // Descends even when this child has no order, so deeper articles that do
                        // have orders still get rows, one level lower.
                        GetChildArtikelRecursive(childArtikel, myKoststList, stufe + 1);
                    }
                }
            }

            // Rows are sorted as strings in descending order, so deeper levels come first and the
            // root (level 0) comes last. Because the comparison is textual, "10…" sorts below
            // "9…". The same row instances go into both controls.
            foreach (ubDbiKostst myKostst in myKoststList.OrderByDescending(xF => xF.Cargo))
            {

                ManageScheduleStruktur.RessourceItems.Add(myKostst);
                ManageScheduleOwnStruktur?.RessourceItems.Add(myKostst);
            }

            // Betstuli places bars along the connected order tree; the other options place every
            // order of each row's article on that row.
            if (SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen == ubEnumStrukturdarstellungAufloesungsOptionen.Betstuli)
            {
                AddTimebarsToScheduleConnected();
            }
            else
            {
                AddTimebarsToSchedule();
            }
            // Links are always built from the connected order tree, whatever resolution option is
            // set.
            AddConnectionLinks();

            ManageScheduleStruktur.Refresh();
            ManageScheduleOwnStruktur?.Refresh();

            // Without sync, the second control is scrolled once to the original entry operation's
            // start rather than following the main control.
            if (ManageScheduleOwnStruktur != null && SyncOwnStruktur == false)
            {
                ManageScheduleOwnStruktur.ScrollToDateTime(_EinstiegsArbgang.StartTermin, 1);
            }
        }

        /// <summary>
        /// Only scrollbar 0 is handled: the main control takes the value and is refreshed, and the
        /// second control takes the same value when SyncOwnStruktur is set. Any other scrollbar
        /// value is ignored.
        /// </summary>
        public static void ScrollHandling(int xSchedScrollValue, int xScrollbar)
        {
            switch (xScrollbar)
            {
                case 0:
                    {
                        ManageScheduleStruktur.HorizontalScrollValue = xSchedScrollValue;
                        ManageScheduleStruktur.Refresh();
                        if (ManageScheduleOwnStruktur != null)
                        {
                            if (SyncOwnStruktur)
                            {
                                ManageScheduleOwnStruktur.HorizontalScrollValue = xSchedScrollValue;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        public static void SetHeader(string xText)
        {
        }

        /// <summary>
        /// Applies one list width to both controls; it returns quietly when the main control is not
        /// yet assigned.
        /// </summary>
        public static void SetListWidth(int xWidth)
        {
            if (ManageScheduleStruktur == null)
            {
                return;
            }

            ManageScheduleStruktur.RessourceListWidth = xWidth;

            if (ManageScheduleOwnStruktur != null)
            {
                ManageScheduleOwnStruktur.RessourceListWidth = xWidth;
            }
        }

        /// <summary>
        /// Changes the main control's TimeDistance by a delta and rejects any result of zero or
        /// below. Example: with a distance of 3, a delta of −3 gives 0 and is ignored, while −2
        /// gives 1.
        /// </summary>
        public static void SetTimeDistance(int xDistanceValue)
        {
            if (ManageScheduleStruktur.TimeDistance + xDistanceValue <= 0)
            {
                return;
            }

            ManageScheduleStruktur.TimeDistance = ManageScheduleStruktur.TimeDistance + xDistanceValue;
            // After the change, the horizontal position is copied from the main Gantt so that both
            // views stay aligned.
            ManageScheduleStruktur.HorizontalScrollValue = SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue;
            ManageScheduleStruktur.Refresh();
            if (ManageScheduleOwnStruktur != null)
            {
                if (SyncOwnStruktur)
                {
                    ManageScheduleOwnStruktur.TimeDistance = ManageScheduleStruktur.TimeDistance + xDistanceValue;
                }
            }
        }

        /// <summary>
        /// true collapses Panel1 and shows Panel2; false does the opposite. Inside Panel2 the other
        /// schedule controls are hidden and the structure control is shown whichever flag is
        /// passed.
        /// </summary>
        public static void SetVisible(bool xVisible)
        {
            HauptSplitContainer.Panel1Collapsed = xVisible;
            HauptSplitContainer.Panel2Collapsed = !xVisible;

            foreach (Control myControl in HauptSplitContainer.Panel2.Controls)
            {
                if (myControl is ubDbiScheduleDurchlauf)
                {
                    myControl.Visible = false;
                }
                if (myControl is ubDbiScheduleGebirge)
                {
                    myControl.Visible = false;
                }
                if (myControl is ubDbiScheduleRessourcen)
                {
                    myControl.Visible = false;
                }
                if (myControl is ubDbiScheduleStruktur)
                {
                    myControl.Visible = true;
                }
            }

            if (xVisible)
            {
                // Only when shown, the structure view takes the main Gantt's horizontal position.
                ManageScheduleStruktur.HorizontalScrollValue = SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue;
            }
        }

        /// <summary>
        /// true creates a lanveNiaZoomModus and embeds it either in the second control's form or in
        /// the main Gantt's panel; false closes it and clears the field.
        /// </summary>
        public static void ShowZoomModus(bool xShow, bool xOwnForm)
        {
            if (xShow)
            {
                ZoomModus = (xOwnForm ? new lanveNiaZoomModus(ManageScheduleOwnStruktur.FindForm()) : new lanveNiaZoomModus(SchedMainManager.HandleForm));
                // A Form can be added to another control's Controls collection only when TopLevel
                // is false; WinForms throws otherwise.
                ZoomModus.TopLevel = false;
                if (xOwnForm)
                {
                    ManageScheduleOwnStruktur.FindForm()?.Controls.Add(ZoomModus);
                }
                else
                {
                    SchedGanttManager.HauptPanel.Controls.Add(ZoomModus);
                }
                ZoomModus.Show();
                ZoomModus.BringToFront();
            }
            else
            {
                if (ZoomModus != null)
                {
                    ZoomModus.Close();
                    ZoomModus = null;
                }
            }
        }
        /// <summary>
        /// Handles a bar click. For any mouse button it records the clicked order, removes the
        /// tooltip and restores hidden forms. Only a left click then selects that order's operation
        /// in the main Gantt and scrolls to it.
        /// </summary>
        public static void TimeBarClick(object xSender, EventArgs xE)
        {
            var myE = xE as TimebarClickedEventArgs;

            if (myE == null)
            {
                return;
            }




            ubDbiArbgang myDbiArbgang = myE.TimebarItem as ubDbiArbgang;
            if (myDbiArbgang != null)
            {
                // Only ubDbiArbgang items update the clicked order; for other items the previous
                // order is kept and handled below.
                _ClickedBetauf = myDbiArbgang.Tag as ubBoBetauf;
            }

            if (_ClickedBetauf == null)
            {
                return;
            }

            if (_TipsTricksBox != null)
            {
                // Hidden and dropped rather than disposed, unlike in the mouse-leave handler.
                _TipsTricksBox.Hide();
                _TipsTricksBox = null;
                if (SettingsHelper.ExtSetting.HideFormsOnTooltip)
                {
                    foreach (Form myOpenedForm in SchedMainManager.HandleForm.OwnedForms)
                    {
                        // Restores only forms that the tooltip handler hid, recognised by their
                        // ubTooltipVisible flag being false.
                        if (myOpenedForm.GetType().BaseType == typeof(lanveNiaMetroForm) && myOpenedForm is lanveNiaMetroForm && (myOpenedForm as lanveNiaMetroForm).ubTooltipVisible == false)
                        {
                            myOpenedForm.Visible = true;
                            (myOpenedForm as lanveNiaMetroForm).ubTooltipVisible = true;
                        }
                    }
                }
            }


            if (myE.MouseButton != MouseButtons.Left)
            {
                return;
            }

            // Sorted by order number, then by Arbposnr, so the first match is the order's
            // lowest-position operation that is not finished and is present in the graphic.
            ubBoArbeitsgang myRefArbgang =
                DataStoreManager.ArbeitsgangList.OrderBy(xF => xF.BetaufItem.Betaufnr).ThenBy(xF => xF.Arbposnr).FirstOrDefault(xF => xF.BetaufItem.Betaufnr == _ClickedBetauf.Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.DbiRefArbgangAddedToGraphic);

            if (myRefArbgang == null)
            {
                return;
            }
            // Clears every existing selection in the main Gantt while the list is locked, so
            // exactly the clicked operation is marked afterwards.
            lock (DataStoreManager.ArbeitsgangList)
            {
                foreach (ubBoArbeitsgang myOldSelected in DataStoreManager.ArbeitsgangList.FindAll(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected))
                {
                    SchedGanttManager.GetDbiObject(myOldSelected.dbiRefArbgang).IsSelected = false;
                }
            }

            // The structure view's horizontal position is captured before ArbgangClicked and
            // EnsureVisibility run, then written to the main Gantt, before the final scroll to the
            // operation's start.
            int iHScrollValue = ManageScheduleStruktur.HorizontalScrollValue;
            SchedGanttManager.ArbgangClicked(myRefArbgang, true, false, false);
            SchedGanttManager.GetDbiObject(myRefArbgang.dbiRefArbgang).IsSelected = true;
            SchedMainManager.EnsureVisibility(myRefArbgang);
            SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue = iHScrollValue;
            SchedMainManager.UbScrollToDateTime(myRefArbgang.StartTermin, 1);

        }

        public static void TsMenuHoeheClick(object xSender, EventArgs xE)
        {

        }


        /// <summary>
        /// Opens a font dialog preset from the FontSetting in the menu item's Tag. On OK it writes
        /// the chosen name, size, italic and bold back into that setting; on Cancel or a missing
        /// Tag nothing changes.
        /// </summary>
        public static void TsMenuItemListHeaderFontChangedClick(object xSender, EventArgs xE)
        {
            FontSetting myFontSetting = (xSender as ToolStripMenuItem)?.Tag as FontSetting;

            if (myFontSetting == null)
            {
                return;
            }
            // Italic alone gives Italic, bold alone gives Bold, and both give Bold | Italic
            // because the last check overrides the other two.
            var myFontStyle = FontStyle.Regular;

            if (myFontSetting.FontItalic)
            {
                myFontStyle = FontStyle.Italic;
            }

            if (myFontSetting.FontBold)
            {
                myFontStyle = FontStyle.Bold;
            }

            if (myFontSetting.FontItalic && myFontSetting.FontBold)
            {
                myFontStyle = FontStyle.Bold | FontStyle.Italic;
            }

            var myFontDialog = new FontDialog
            {
                ShowColor = false,
                ShowEffects = false,
                Font = new Font(myFontSetting.FontName, myFontSetting.FontSize, myFontStyle)
            };
            var myFontDialogResult = myFontDialog.ShowDialog();
            if (myFontDialogResult != DialogResult.OK)
            {
                return;
            }

            myFontSetting.FontName = myFontDialog.Font.Name;
            myFontSetting.FontSize = myFontDialog.Font.Size;
            myFontSetting.FontItalic = myFontDialog.Font.Italic;
            myFontSetting.FontBold = myFontDialog.Font.Bold;

        }

        /// <summary>
        /// Scrolls the second control to the earliest bar start of the last load. It does nothing
        /// when that control is absent or when no bar has set SmallestBeginn and LatestEnde yet.
        /// </summary>
        public static void ZoomOwnStruktur()
        {
            if (ManageScheduleOwnStruktur == null
                || SmallestBeginn == DateTime.MinValue
                || LatestEnde == DateTime.MinValue)
            {
                return;
            }
            ManageScheduleOwnStruktur.Refresh();
            ManageScheduleOwnStruktur.ScrollToDateTime(SmallestBeginn, 0);
        }

        #endregion public

        #region private

        /// <summary>
        /// Bar placement for Betstuli: the root order of the connected tree first, optionally other
        /// orders of the same article, then every descendant through the recursive helper. Bars go
        /// onto rows of the main control only; an order whose article has no row gets no bar.
        /// </summary>
        private static void AddTimebarsToScheduleConnected()
        {
            ubBoBetauf myHauptBa = _EinstiegsArbgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;

            // Cleared here and again in AddConnectionLinks, which refills it with linked bars.
            ManageScheduleStruktur.TimebarItemsToFront.Clear();

            ubDbiArbgang myArbgangItem = StrukturArbgangItem(myHauptBa);
            if (myArbgangItem != null)
            {
                RessourceItem myRessourceItem = GetKoststForBetauf(myHauptBa);
                if (myRessourceItem != null)
                {
                    myArbgangItem.Ressource = myRessourceItem;
                    myRessourceItem.AddTimebarItem(myArbgangItem);
                }
            }

            // With the foreign-order setting on, every other order of the root's article gets a
            // bar on the same row, marked by xFremderBA.
            if (SettingsHelper.ExtSetting.StrukturdarstellungFremdeBAAnzeigen == true)
            {
                foreach (ubBoBetauf myBetauf in DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem.Artnr == myHauptBa.ArtikelItem.Artnr))
                {
                    if (myBetauf.Betaufnr != myHauptBa.Betaufnr)
                    {
                        ubDbiArbgang myStrukturArbgangItem = StrukturArbgangItem(myBetauf, true);
                        if (myStrukturArbgangItem != null)
                        {
                            RessourceItem myRessourceItem = GetKoststForBetauf(myBetauf);
                            if (myRessourceItem != null)
                            {
                                myStrukturArbgangItem.Ressource = myRessourceItem;
                                myRessourceItem.AddTimebarItem(myStrukturArbgangItem);
                            }
                        }
                    }
                }
            }

            AddTimebarsToScheduleConnectedRecursive(myHauptBa);
        }

        /// <summary>
        /// Depth-first over the connected order tree, one bar per order plus optional foreign-order
        /// bars. The lock is taken again on each recursive call, which works because Monitor locks
        /// are re-entrant for the same thread.
        /// </summary>
        private static void AddTimebarsToScheduleConnectedRecursive(ubBoBetauf xBetauf)
        {
            lock (DataStoreManager.BetaufList)
            {
                foreach (ubBoBetauf myBetauf in xBetauf.StrukturItemConnected.ChildrenBetaufs)
                {
                    ubDbiArbgang myChildStrukturArbgangItem = StrukturArbgangItem(myBetauf);
                    if (myChildStrukturArbgangItem != null)
                    {
                        RessourceItem myRessourceItem = GetKoststForBetauf(myBetauf);
                        if (myRessourceItem != null)
                        {
                            myChildStrukturArbgangItem.Ressource = myRessourceItem;
                            myRessourceItem.AddTimebarItem(myChildStrukturArbgangItem);
                        }
                    }

                    //Die Anderen BA zu der Struktur hinzufügen
                    if (SettingsHelper.ExtSetting.StrukturdarstellungFremdeBAAnzeigen == true)
                    {
                        foreach (ubBoBetauf myRefBetauf in DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem.Artnr == myBetauf.ArtikelItem.Artnr))
                        {
                            if (myRefBetauf.Betaufnr != myBetauf.Betaufnr)
                            {
                                ubDbiArbgang myArbgangItem = StrukturArbgangItem(myRefBetauf, true);
                                if (myArbgangItem != null)
                                {
                                    RessourceItem myRessourceItem = GetKoststForBetauf(myRefBetauf);
                                    if (myRessourceItem != null)
                                    {
                                        myArbgangItem.Ressource = myRessourceItem;
                                        myRessourceItem.AddTimebarItem(myArbgangItem);
                                    }
                                }
                            }
                        }
                    }
                    AddTimebarsToScheduleConnectedRecursive(myBetauf);
                }
            }
        }

        /// <summary>
        /// Returns the first row whose Tag article has the same article number as the order's
        /// article, or null. xOwnGraph switches the search to the second control's rows.
        /// </summary>
        private static RessourceItem GetKoststForBetauf(ubBoBetauf xBetauf, bool xOwnGraph = false)
        {
            List<RessourceItem> myRessourceItems = ManageScheduleStruktur.RessourceItems;
            if (xOwnGraph)
            {
                myRessourceItems = ManageScheduleOwnStruktur.RessourceItems;
            }
            foreach (RessourceItem myRessourceItem in myRessourceItems)
            {
                ubBoArtikel myArtikel = myRessourceItem.Tag as ubBoArtikel;
                if (myArtikel != null && xBetauf.ArtikelItem.Artnr == myArtikel.Artnr)
                {
                    return myRessourceItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one bar for an order: a clone of the display object of its lowest-position
        /// unfinished operation, spanning from the earliest start to the latest end of its
        /// unfinished operations. Example: op 10 from 08:00 to 09:00 and op 20 from 07:30 to 12:00
        /// give a bar from 07:30 to 12:00 cloned from op 10. It returns null when no unfinished
        /// operation exists or the clone is not a ubDbiArbgang.
        /// </summary>
        private static ubDbiArbgang StrukturArbgangItem(ubBoBetauf xBetaufItem, bool xFremderBA = false)
        {
            List<ubBoArbeitsgang> myArbgangList = xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).ToList();

            if (myArbgangList.Count == 0)
            {
                return null;
            }

            ubDbiArbgang myStrukturArbgangItem = SchedGanttManager.GetDbiObject(myArbgangList[0].dbiRefArbgang).ubClone() as ubDbiArbgang;
            if (myStrukturArbgangItem == null)
            {
                return null;
            }

            //ID != TAG !!!
            myStrukturArbgangItem.ID = Guid.NewGuid();
            // The clone starts unselected; only the entry order's bar is selected further down.
            myStrukturArbgangItem.IsSelected = false;
            myStrukturArbgangItem.Start = myArbgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList()[0].StartTermin;
            myStrukturArbgangItem.End = myArbgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.EndeTermin).ToList()[0].EndeTermin;

            // Widens the shared bounds, with MinValue treated as "not yet set" so the first bar
            // sets both.
            if (SmallestBeginn == DateTime.MinValue || myStrukturArbgangItem.Start < SmallestBeginn)
            {
                SmallestBeginn = myStrukturArbgangItem.Start;
            }
            if (LatestEnde == DateTime.MinValue || myStrukturArbgangItem.End > LatestEnde)
            {
                LatestEnde = myStrukturArbgangItem.End;
            }

            myStrukturArbgangItem.Text = ToolTipHelper.GetLogicalExpression(myArbgangList[0].BetaufItem, SettingsHelper.ExtSetting.StrukturTextBetriebsauftrag);
            myStrukturArbgangItem.Tag = myArbgangList[0].BetaufItem;
            // When the first operation is not in the graphic, its display object carries no
            // current colours, so background and text are taken from the status colours instead.
            if (myArbgangList[0].DbiRefArbgangAddedToGraphic == false)
            {
                myStrukturArbgangItem.BackgroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(myArbgangList[0].Zustand, false).Farbe;
                myStrukturArbgangItem.BackgroundColorTo = myStrukturArbgangItem.BackgroundColor;
                myStrukturArbgangItem.ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(myArbgangList[0].Zustand, true).Farbe;
            }

            // The entry order's bar gets a red border and red text and is selected.
            if (myArbgangList[0].BetaufItem.Betaufnr == _EinstiegsArbgang.BetaufItem.Betaufnr)
            {
                myStrukturArbgangItem.BorderColor = Color.Red;
                myStrukturArbgangItem.ForegroundColor = Color.Red;
                myStrukturArbgangItem.IsSelected = true;
            }

            // Foreign orders are coloured after the entry check, so their background and text
            // colours override it; a red border can remain.
            if (xFremderBA)
            {
                myStrukturArbgangItem.BackgroundColor = Color.AliceBlue;
                myStrukturArbgangItem.ForegroundColor = Color.Silver;
            }

            // When an "ist" operation exists, the bar's background is taken from that operation's
            // display object in the main Gantt.
            ubBoArbeitsgang myIstArbgang = myArbgangList.FirstOrDefault(xF => xF.istIstArbgang());
            if (myIstArbgang != null)
            {
                ubDbiArbgang myIstArbgangItem = SchedGanttManager.GetDbiObject(myIstArbgang.dbiRefArbgang);
                if (myIstArbgangItem != null)
                {
                    myStrukturArbgangItem.BackgroundColor = myIstArbgangItem.BackgroundColor;
                    myStrukturArbgangItem.BackgroundColorTo = myStrukturArbgangItem.BackgroundColorTo;
                    myStrukturArbgangItem.HatchStyle = myStrukturArbgangItem.HatchStyle;
                }
            }

            return myStrukturArbgangItem;
        }

        /// <summary>
        /// Adds a link from each child order's bar to its parent's bar, starting at the root of the
        /// connected tree; bars that have links are also put into TimebarItemsToFront. The bars
        /// must already be placed, since GetTimebar only finds existing items.
        /// </summary>
        private static void AddConnectionLinks()
        {
            ubBoBetauf myHauptBa = _EinstiegsArbgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;

            ubDbiArbgang myStrukturArbgangItemParent = GetTimebar(myHauptBa, ManageScheduleStruktur);

            ManageScheduleStruktur.TimebarItemsToFront.Clear();


            lock (DataStoreManager.BetaufList)
            {
                foreach (ubBoBetauf myRefChildBa in myHauptBa.StrukturItemConnected.ChildrenBetaufs)
                {
                    ubDbiArbgang myStrukturArbgangItemRefChild = GetTimebar(myRefChildBa, ManageScheduleStruktur);
                    if (myStrukturArbgangItemRefChild == null)
                    {
                        // A first-level child without a bar gets no link. The helper is then
                        // called with that child as parent, and it finds no parent bar either and
                        // only descends, so linking resumes at the first descendant whose parent
                        // has a bar.
                        GetLinksForChildrenBaRecursive(myRefChildBa);
                    }
                    else
                    {
                        ManageScheduleStruktur.Links.Add(new GanttTimebarLinkItem
                        {
                            Source = myStrukturArbgangItemRefChild,
                            Target = myStrukturArbgangItemParent
                        });
                        // Both ends of each link are brought to the front so that the link is
                        // drawn between visible bars.
                        ManageScheduleStruktur.TimebarItemsToFront.Add(myStrukturArbgangItemRefChild);
                        ManageScheduleStruktur.TimebarItemsToFront.Add(myStrukturArbgangItemParent);

                        if (ManageScheduleOwnStruktur != null)
                        {
                            // The second control is looked up separately, so a link there is added
                            // only when both bars are found in its rows.
                            ubDbiArbgang myOwnStrukturArbgangItemParent = GetTimebar(myHauptBa, ManageScheduleOwnStruktur);
                            ubDbiArbgang myOwnStrukturArbgangItemRefChild = GetTimebar(myRefChildBa, ManageScheduleOwnStruktur);
                            if (myOwnStrukturArbgangItemParent == null || myOwnStrukturArbgangItemRefChild == null)
                            {
                                continue;
                            }

                            ManageScheduleOwnStruktur.TimebarItemsToFront.Add(myOwnStrukturArbgangItemRefChild);
                            ManageScheduleOwnStruktur.Links.Add(new GanttTimebarLinkItem
                            {
                                Source = myOwnStrukturArbgangItemRefChild,
                                Target = myOwnStrukturArbgangItemParent
                            });
                        }

                        GetLinksForChildrenBaRecursive(myRefChildBa);
                    }
                }
            }
        }

        /// <summary>
        /// Bar placement for the non-Betstuli options. A parallel loop over the main control's rows
        /// adds one bar per order of each row's article, using the same cloning and colouring rules
        /// as StrukturArbgangItem.
        /// </summary>
        private static void AddTimebarsToSchedule()
        {
            Parallel.ForEach(ManageScheduleStruktur.RessourceItems.OfType<ubDbiKostst>(), delegate (ubDbiKostst xBetaufKoststItem)
            {
                ubBoArtikel refArtikel = xBetaufKoststItem.Tag as ubBoArtikel;
                if (refArtikel == null)
                {
                    return;
                }

                foreach (ubBoBetauf myBetauf in DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem.Artnr == refArtikel.Artnr))
                {
                    // Orders without any unfinished operation get no bar.
                    var myArbgangList = myBetauf.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).ToList();
                    if (myArbgangList.Count == 0)
                    {
                        continue;
                    }

                    // Skips orders that already have a bar on this row, so an order appears at
                    // most once per row.
                    if (ArbeitsgangExists(xBetaufKoststItem, myArbgangList[0]))
                    {
                        continue;
                    }
                    ubDbiArbgang myStrukturArbgangItem = SchedGanttManager.GetDbiObject(myArbgangList[0].dbiRefArbgang).ubClone() as ubDbiArbgang;
                    if (myStrukturArbgangItem == null)
                    {
                        continue;
                    }

                    myStrukturArbgangItem.ID = Guid.NewGuid();//Muss eine neue ID sein, weil sonst sind die Referenzen 2 mal in der Liste
                    myStrukturArbgangItem.IsSelected = false;
                    myStrukturArbgangItem.Start = myArbgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList()[0].StartTermin;
                    myStrukturArbgangItem.End = myArbgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.EndeTermin).ToList()[0].EndeTermin;

                    if (SmallestBeginn == DateTime.MinValue || myStrukturArbgangItem.Start < SmallestBeginn)
                    {
                        SmallestBeginn = myStrukturArbgangItem.Start;
                    }
                    if (LatestEnde == DateTime.MinValue || myStrukturArbgangItem.End > LatestEnde)
                    {
                        LatestEnde = myStrukturArbgangItem.End;
                    }


                    string myStrukturText = SettingsHelper.ExtSetting.StrukturTextBetriebsauftrag;

                    myStrukturArbgangItem.Text = ToolTipHelper.GetLogicalExpression(myArbgangList[0].BetaufItem, myStrukturText);
                    myStrukturArbgangItem.Tag = myArbgangList[0].BetaufItem;
                    // The row is set on the bar and the bar on the row, the same two-way link the
                    // connected placement uses.
                    myStrukturArbgangItem.Ressource = xBetaufKoststItem;
                    xBetaufKoststItem.AddTimebarItem(myStrukturArbgangItem);
                    if (myArbgangList[0].DbiRefArbgangAddedToGraphic == false)
                    {
                        myStrukturArbgangItem.BackgroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(myArbgangList[0].Zustand, false).Farbe;
                        myStrukturArbgangItem.BackgroundColorTo = myStrukturArbgangItem.BackgroundColor;
                        myStrukturArbgangItem.ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(myArbgangList[0].Zustand, true).Farbe;
                    }

                    if (myArbgangList[0].BetaufItem.Betaufnr == _EinstiegsArbgang.BetaufItem.Betaufnr)
                    {
                        myStrukturArbgangItem.BorderColor = Color.Red;
                        myStrukturArbgangItem.ForegroundColor = Color.Red;
                        myStrukturArbgangItem.IsSelected = true;
                    }

                    ubBoArbeitsgang myIstArbgang = myArbgangList.FirstOrDefault(xF => xF.istIstArbgang());
                    if (myIstArbgang != null)
                    {
                        ubDbiArbgang myIstArbgangItem = SchedGanttManager.GetDbiObject(myIstArbgang.dbiRefArbgang);
                        if (myIstArbgangItem != null)
                        {
                            myStrukturArbgangItem.BackgroundColor = myIstArbgangItem.BackgroundColor;
                            myStrukturArbgangItem.BackgroundColorTo = myStrukturArbgangItem.BackgroundColorTo;
                            myStrukturArbgangItem.HatchStyle = myStrukturArbgangItem.HatchStyle;
                        }
                    }
                }
            }
            );
        }

        /// <summary>
        /// Returns true when the row already holds a bar for the same order number. It also returns
        /// true as soon as it meets a bar whose Tag is not a ubBoBetauf. Every item is cast to
        /// ubDbiArbgang.
        /// </summary>
        private static bool ArbeitsgangExists(RessourceItem xRefKostst, ubBoArbeitsgang xRefArbeitsgang)
        {
            foreach (GanttTimebarItem timebarItem in xRefKostst.GetTimebarItems())
            {
                ubDbiArbgang myArbgang = (ubDbiArbgang)timebarItem;
                var myRefArbgangBetauf = myArbgang.Tag as ubBoBetauf;

                if (myRefArbgangBetauf == null)
                {
                    return true;
                }
                if (myRefArbgangBetauf.Betaufnr == xRefArbeitsgang.BetaufItem.Betaufnr)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the ubBOArtikel to a Schedule known Item
        /// </summary>
        /// <param name="xArtikel"></param>
        /// <param name="xBetriebsauftrag"></param>
        /// <param name="xStufe"></param>
        /// <param name="xArbeitsgang"></param>
        /// <returns></returns>
        private static ubDbiKostst Convert2ScheduleItem(ubBoArtikel xArtikel, ubBoBetauf xBetriebsauftrag, string xStufe, ubBoArbeitsgang xArbeitsgang = null)
        {


            // Always returns a new row: a fresh ID, default height 40, the article as Tag, Cargo
            // as level plus order number, and Text as "[level] " followed by the StrukturText
            // expression for the article.
            var kst = new ubDbiKostst
            {
                ID = Guid.NewGuid(),
                Height = 40,//Standard Höhe
                Tag = xArtikel,
                Cargo = string.Format("{0}{1}", xStufe, xBetriebsauftrag.Betaufnr),
                Text = string.Format("[{0}] {1}", xStufe, ToolTipHelper.GetLogicalExpression(xArtikel, SettingsHelper.ExtSetting.StrukturText))
            };
            // When the operation's Kostst stands for a cost group, the row takes the group's ID
            // instead of the fresh one.
            if (xArbeitsgang?.KoststItem != null && xArbeitsgang.KoststItem.IstKostengruppenStellvertreter)
            {
                kst.ID = xArbeitsgang.KoststItem.KostgruItem.ID;
            }


            // Without an operation, or without a matching ItemHeightList entry, the row keeps
            // height 40.
            if (xArbeitsgang?.KoststItem == null || SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == xArbeitsgang.KoststItem.KoststID.ToString()) == null)
            {
                return kst;
            }

            ubBoItemHeight myItemHeightBo = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == xArbeitsgang.KoststItem.KoststID.ToString());
            if (myItemHeightBo != null)
            {
                kst.Height = myItemHeightBo.Height;
            }

            // A configured height below 40 is raised to 40, for example 30 becomes 40.
            if (kst.Height < 40)
            {
                kst.Height = 40;
            }
            return kst;
        }

        /// <summary>
        /// Depth-first over the article tree. Each article with an order in BetaufList, where the
        /// first match is used, gets a new row whose height and ID come from that order's first
        /// on-graphic operation; the level grows by one per depth.
        /// </summary>
        private static void GetChildArtikelRecursive(ubBoArtikel xParentItem, ICollection<ubDbiKostst> xKoststList, int xStufe)
        {
            foreach (ubBoArtikel childArtikel in xParentItem.StrukturItem.ChildrenArtikel)
            {
                if (DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ArtikelItem.Artnr == childArtikel.Artnr) != null)
                {
                    var childBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ArtikelItem.Artnr == childArtikel.Artnr);

                    var myKostst = new ubDbiKostst
                    {
                        Height = 40
                    };//Standard Höhe

                    ubBoArbeitsgang refArbgang = childBetauf?.ArbgangListe.FirstOrDefault(xF => xF.DbiRefArbgangAddedToGraphic);
                    if (refArbgang?.KoststItem != null && SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == refArbgang.KoststItem.KoststID.ToString()) != null)
                    {
                        ubBoItemHeight myItemHeightBo = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == refArbgang.KoststItem.KoststID.ToString());
                        if (myItemHeightBo != null)
                        {
                            myKostst.Height = myItemHeightBo.Height;
                        }

                        if (myKostst.Height < 40)
                        {
                            myKostst.Height = 40;
                        }
                    }
                    if (refArbgang?.KoststItem != null)
                    {
                        // With an operation, the row ID is the cost group's ID when its Kostst
                        // stands for a group, otherwise the Kostst's ID.
                        myKostst.ID = refArbgang.KoststItem.IstKostengruppenStellvertreter ? refArbgang.KostgruItem.ID : refArbgang.KoststItem.ID;
                    }

                    myKostst.Tag = childArtikel;
                    if (childBetauf != null)
                    {
                        myKostst.Cargo = string.Format("{0}{1}", xStufe, childBetauf.Betaufnr);
                        myKostst.Text = string.Format("[{0}] {1}", xStufe, ToolTipHelper.GetLogicalExpression(childArtikel, SettingsHelper.ExtSetting.StrukturText));
                    }
                    xKoststList.Add(myKostst);
                }
                // Descends whether or not this article had an order.
                GetChildArtikelRecursive(childArtikel, xKoststList, xStufe + 1);
            }
        }

        /// <summary>
        /// Depth-first over the connected order tree, filling rows at levels xStufe and below. Rows
        /// are shared per article by Tag reference, and an existing row is updated rather than
        /// duplicated.
        /// </summary>
        private static void GetChildrenBaItemsRecursive(ubBoBetauf xParent, int xStufe, ICollection<ubDbiKostst> xKoststList)
        {
            foreach (ubBoBetauf childBa in xParent.StrukturItemConnected.ChildrenBetaufs)
            {
                ubDbiKostst myChildBaKoststItem = xKoststList.FirstOrDefault(xF => xF.Tag == childBa.ArtikelItem);
                if (myChildBaKoststItem == null)
                {
                    myChildBaKoststItem = new ubDbiKostst
                    {
                        ID = Guid.NewGuid()
                    };
                    xKoststList.Add(myChildBaKoststItem);
                }
                // The height is reset to 40 on every visit, so a reused row takes the height rules
                // of the order handled last.
                myChildBaKoststItem.Height = 40;

                ubBoArbeitsgang refArbgang = childBa?.ArbgangListe.FirstOrDefault(xF => xF.DbiRefArbgangAddedToGraphic);

                if (refArbgang?.KoststItem != null && SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == refArbgang.KoststItem.KoststID.ToString()) != null)
                {
                    ubBoItemHeight myItemHeightBo = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == refArbgang.KoststItem.KoststID.ToString());
                    if (myItemHeightBo != null)
                    {
                        myChildBaKoststItem.Height = myItemHeightBo.Height;
                    }

                    if (myChildBaKoststItem.Height < 40)
                    {
                        myChildBaKoststItem.Height = 40;
                    }
                }

                if (childBa != null)
                {
                    myChildBaKoststItem.Tag = childBa.ArtikelItem;
                    myChildBaKoststItem.Cargo = string.Format("{0}{1}", xStufe, childBa.Betaufnr);
                    myChildBaKoststItem.Text = string.Format("[{0}] {1}", xStufe, ToolTipHelper.GetLogicalExpression(childBa.ArtikelItem, SettingsHelper.ExtSetting.StrukturText));
                    // Recurses only when the order has connected children.
                    if (childBa.StrukturItemConnected.ChildrenBetaufs.Count > 0)
                    {
                        GetChildrenBaItemsRecursive(childBa, xStufe + 1, xKoststList);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first over StrukturItem children. Each order gets its own row at its Stufe, with
        /// height and ID from its first on-graphic operation; null entries are skipped.
        /// </summary>
        private static void GetChildsRecursive(IEnumerable<ubBoBetauf> xChildList, ICollection<ubDbiKostst> xKoststList)
        {
            foreach (ubBoBetauf myBetauf in xChildList)
            {
                if (myBetauf == null)
                {
                    continue;
                }

                ubBoArbeitsgang refArbgang = myBetauf.ArbgangListe.FirstOrDefault(xF => xF.DbiRefArbgangAddedToGraphic);
                ubDbiKostst myKostst = Convert2ScheduleItem(myBetauf.ArtikelItem, myBetauf, myBetauf.StrukturItem.Stufe.ToString(), refArbgang);

                if (myKostst != null)
                {
                    xKoststList.Add(myKostst);
                }
                GetChildsRecursive(myBetauf.StrukturItem.ChildrenBetaufs, xKoststList);
            }
        }

        /// <summary>
        /// Links each connected child's bar to xParent's bar in the main control, and in the second
        /// control when both bars exist there, then continues with the child. When xParent has no
        /// bar, no links are added at this level and the walk simply descends.
        /// </summary>
        private static void GetLinksForChildrenBaRecursive(ubBoBetauf xParent)
        {
            lock (DataStoreManager.BetaufList)
            {
                foreach (ubBoBetauf myRefRefChildBa in xParent.StrukturItemConnected.ChildrenBetaufs)
                {
                    // Looked up on each pass, although it is the same bar for every child of
                    // xParent.
                    ubDbiArbgang myStrukturArbgangItemRefParent = GetTimebar(xParent, ManageScheduleStruktur);//Nicht die Referenceparent, sondern die Vaterzelle
                    ubDbiArbgang myStrukturArbgangItemRefChild = GetTimebar(myRefRefChildBa, ManageScheduleStruktur);
                    if (myStrukturArbgangItemRefParent == null)
                    {
                        GetLinksForChildrenBaRecursive(myRefRefChildBa);
                    }
                    else
                    {
                        ManageScheduleStruktur.Links.Add(new GanttTimebarLinkItem
                        {
                            Source = myStrukturArbgangItemRefChild,
                            Target = myStrukturArbgangItemRefParent
                        });
                        // Both ends are brought to the front here; in the second control the links
                        // are added without bringing bars forward.
                        ManageScheduleStruktur.TimebarItemsToFront.Add(myStrukturArbgangItemRefChild);
                        ManageScheduleStruktur.TimebarItemsToFront.Add(myStrukturArbgangItemRefParent);

                        if (ManageScheduleOwnStruktur != null)
                        {
                            ubDbiArbgang myOwnStrukturArbgangItemParent = GetTimebar(xParent, ManageScheduleOwnStruktur);
                            ubDbiArbgang myOwnStrukturArbgangItemRefChild = GetTimebar(myRefRefChildBa, ManageScheduleOwnStruktur);

                            if (myOwnStrukturArbgangItemParent != null && myOwnStrukturArbgangItemRefChild != null)
                            {
                                ManageScheduleOwnStruktur.Links.Add(new GanttTimebarLinkItem
                                {
                                    Source = myOwnStrukturArbgangItemRefChild,
                                    Target = myOwnStrukturArbgangItemParent
                                });
                            }
                        }

                        GetLinksForChildrenBaRecursive(myRefRefChildBa);
                    }
                }
            }
        }

        /// <summary>
        /// Scans rows in order and returns the first bar whose Tag order has the given order
        /// number, or null. A bar whose Tag is not a ubBoBetauf also counts as a match, and every
        /// row is cast to ubDbiKostst.
        /// </summary>
        private static ubDbiArbgang GetTimebar(ubBoBetauf xBetauf, GanttControl xStrukturManager)
        {
            bool found = false;
            ubDbiArbgang gefundenerDbiArbgang = null;
            foreach (RessourceItem myRessourceItem in xStrukturManager.RessourceItems)
            {
                foreach (ubDbiArbgang myDbiArbgang in ((ubDbiKostst)myRessourceItem).GetTimebarItems())
                {
                    var myRefBetauf = myDbiArbgang.Tag as ubBoBetauf;

                    if (myRefBetauf == null || myRefBetauf.Betaufnr == xBetauf.Betaufnr)
                    {
                        gefundenerDbiArbgang = myDbiArbgang;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            return gefundenerDbiArbgang;
        }


        #endregion private

        #endregion methods
    }
}
