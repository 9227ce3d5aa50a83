/*
 * Handles the Gantt chart's context-menu actions (detail view, color settings, font choice) and
 * highlights every operation that shares the clicked operation's Betaufnr. ZugehoerigeMarkieren
 * first restores the border and foreground colors saved by its previous call. It then saves and
 * overwrites the colors of the new group. If links are enabled, it also chains that group's chart
 * objects in Arbposnr order. The two saved-color lists are static state shared between calls.
 * Links on ManageScheduleGantt are cleared and rebuilt on each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
   
   public static partial class SchedGanttManager
    {
        #region graphics logic

        public static readonly Dictionary<Guid, ubDbiArbgang> DbiArbgangDict = new Dictionary<Guid, ubDbiArbgang>();
        public static readonly List<ubDbiArbgang> SelectedTimeBars = new List<ubDbiArbgang>();
        public static readonly List<ubDbiArbgang> TimeBars2Remove = new List<ubDbiArbgang>();
        public static ListubBoRedo<ubBoUndoRedoItem> RedoList = new ListubBoRedo<ubBoUndoRedoItem>();
        private static readonly List<lanveNiaBrowse> ListActiveRefreshMaschinenListe = new List<lanveNiaBrowse>();
        /// <summary>
        /// Original border colors of highlighted operations, identified by Betaufnr and Arbposnr.
        /// ZugehoerigeMarkieren fills this list and empties it on its next call after restoring the
        /// colors.
        /// </summary>
        private static readonly List<ubBoZugMarkierung> ZugMarkierungenBorderColor = new List<ubBoZugMarkierung>();
        /// <summary>
        /// Original foreground colors, kept in the same way as the border list above.
        /// </summary>
        private static readonly List<ubBoZugMarkierung> ZugMarkierungenForeColor = new List<ubBoZugMarkierung>();


        public static bool MehrfachauswahlModus = false;


        #endregion


      


        #region methoden ContextMenue

        public static void TsMenuItemDetailClick(object xSender, EventArgs xE)
        {
            // Opens the detail view for ClickedArbgang, the operation the context menu was opened
            // on.
            new ArbgangTerminierungsManagerLeitstand(ClickedArbgang, null, true, null, null, false);

        }

        public static void TsMenuItemFarbenClick(object xSender, EventArgs xE)
        {
            var xSettings = new lanveNiaSettings();

            xSettings.ShowDialog();
        }

        public static void TsMenuItemFontClick(object xSender, EventArgs xE)
        {
            // The dialog starts with the current timebar font, so the initial selection matches
            // what the chart shows.
            var xFd = new FontDialog(){ShowColor = false,ShowEffects = true,Font = SchedDurchlaufManager.ManageScheduleDurchlauf.TimebarItemFont};
            // The dialog result is not checked; after a cancel, xFd.Font still holds the preset
            // font, which is then reapplied.
            xFd.ShowDialog();
            // The font goes to both the Gantt chart and the Durchlauf view so their bars look the
            // same.
            ManageScheduleGantt.Font = xFd.Font;
            SchedDurchlaufManager.ManageScheduleDurchlauf.TimebarItemFont = xFd.Font;
            ManageScheduleGantt.Refresh();
            SchedDurchlaufManager.ManageScheduleDurchlauf.Refresh();
            // Only bold, name, italic and size are stored; underline and strikeout chosen under
            // effects are not kept in the setting.
            var nFont = new FontSetting {FontBold = xFd.Font.Bold, FontName = xFd.Font.Name, FontItalic = xFd.Font.Italic, FontSize = xFd.Font.Size};

            SettingsHelper.IntSetting.BalkenFont = nFont;
        }

        /// <summary>
        /// Bestimmte Farbe auf Passende Arbeitsgänge anwenden
        /// </summary>
        public static void ZugehoerigeMarkieren(ubBoArbeitsgang xRefArbgang)
        {

            //Einträge ZurückSetzen
            var tbLinkList = new List<GanttTimebarLinkItem>();
            ubDbiArbgang xOldArbgangGrafObjekt = null;


            // Undoes the previous highlight before a new one is applied, so only one group is
            // marked at a time.
            if (ZugMarkierungenBorderColor.Count > 0)
            {
                foreach (var item in ZugMarkierungenBorderColor)
                {
                    // Looks the operation up by Betaufnr and Arbposnr rather than by a stored
                    // reference. If the operation is gone, its color is not restored, but Clear
                    // still drops the entry.
                    var ag = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF =>
                            xF.BetaufItem.Betaufnr == item.Betaufnr && xF.Arbposnr == item.Arbposnr);
                    if (ag != null)
                    {
                        GetDbiObject(ag.dbiRefArbgang).BorderColor = item.Color;
                    }
                }
                ZugMarkierungenBorderColor.Clear();
            }
            
            if (ZugMarkierungenForeColor.Count > 0)
            {
                foreach (var item in ZugMarkierungenForeColor)
                {
                    var ag = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF =>
                        xF.BetaufItem.Betaufnr == item.Betaufnr && xF.Arbposnr == item.Arbposnr);
                    if (ag != null)
                    {
                        GetDbiObject(ag.dbiRefArbgang).ForegroundColor = item.Color;
                    }
                }
                ZugMarkierungenForeColor.Clear();
            }

            lock (DataStoreManager.ArbeitsgangList)
            {
				// Excludes the reference operation itself. For an order with Arbposnr 10, 20 and
				// 30, clicking 20 marks 10 and 30.
				var zugagList = DataStoreManager.ArbeitsgangList.FindAll(xF =>
					xF.BetaufItem.Betaufnr == xRefArbgang.BetaufItem.Betaufnr && xF.Arbposnr != xRefArbgang.Arbposnr);
					foreach (var ag in zugagList)
                {
                    // Saves the current color before overwriting it, so the restore step can put
                    // it back; reversing these steps would save the highlight color instead.
                    var borderColorMarkierung = new ubBoZugMarkierung { Betaufnr = ag.BetaufItem.Betaufnr, Arbposnr = ag.Arbposnr, Color = GetDbiObject(ag.dbiRefArbgang).BorderColor };
                    ZugMarkierungenBorderColor.Add(borderColorMarkierung);
                    // The highlight color is built from the ARGB components of
                    // ZugAGMarkierungColor.
                    GetDbiObject(ag.dbiRefArbgang).BorderColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);

                    var foreColorMarkierung = new ubBoZugMarkierung { Betaufnr = ag.BetaufItem.Betaufnr, Arbposnr = ag.Arbposnr, Color = GetDbiObject(ag.dbiRefArbgang).ForegroundColor };
                    ZugMarkierungenForeColor.Add(foreColorMarkierung);
                    GetDbiObject(ag.dbiRefArbgang).ForegroundColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);
                }

                if (SettingsHelper.ExtSetting.ShowLinksInGantt)
				{
                    // Unlike the marking list, this one includes the reference operation. It skips
                    // operations that are finished or were never added to the graphic, and orders
                    // by Arbposnr so links follow the process sequence.
                    var zugagListOrdered = DataStoreManager.ArbeitsgangList
                        .Where(xF => xF.BetaufItem.Betaufnr == xRefArbgang.BetaufItem.Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.DbiRefArbgangAddedToGraphic )
                        .OrderBy(xF => xF.Arbposnr);

                    foreach (ubBoArbeitsgang ag in zugagListOrdered)
                    {

                        ubDbiArbgang xGrafObjekt = GetDbiObject(ag.dbiRefArbgang);
                        if (xGrafObjekt != null)
                        {
                            // Screen positions are computed only when either point is still the
                            // default (0,0).
                            if (xGrafObjekt.GraphStartPosition == new Point() || xGrafObjekt.GraphEndPosition == new Point())
                            {
                                int xgridStartPosition = ManageScheduleGantt.GetLocationByDateTime(xGrafObjekt.Start);
                                int xgridEndPosition = ManageScheduleGantt.GetLocationByDateTime(xGrafObjekt.End);
                                int xrowIndex = ManageScheduleGantt.GetLocationRessource(xGrafObjekt.Ressource);


                                xGrafObjekt.GraphStartPosition = new Point(xgridStartPosition, xrowIndex);
                                // The end point's y value is the row location plus the bar height,
                                // so the two points span the bar.
                                xGrafObjekt.GraphEndPosition = new Point(xgridEndPosition, xrowIndex + xGrafObjekt.Height);
                            }
                        }

                        //linkliste
                        if (xOldArbgangGrafObjekt != null && xGrafObjekt != null)
                        {
                            // Links each operation to its predecessor: for 10, 20 and 30 the links
                            // are 10→20 and 20→30.
                            tbLinkList.Add(new GanttTimebarLinkItem { Source = xOldArbgangGrafObjekt, Target = xGrafObjekt });
                        }
                        // A null graphic object becomes the predecessor, so the chain breaks
                        // there; with 10, a missing 20 and 30, no links are created.
                        xOldArbgangGrafObjekt = xGrafObjekt;

                    }

                }
            }

                        
            // Cleared whatever the setting, so turning ShowLinksInGantt off removes earlier arrows
            // on the next call.
            ManageScheduleGantt.Links.Clear();
            if (SettingsHelper.ExtSetting.ShowLinksInGantt)
            {
                //pfeile zeichnen
                if (tbLinkList.Count > 0)
                {
                    foreach (GanttTimebarLinkItem tb in tbLinkList)
                    {
                        ManageScheduleGantt.Links.Add(tb);
                    }
                }
            }
        }


        #endregion

    }
}
