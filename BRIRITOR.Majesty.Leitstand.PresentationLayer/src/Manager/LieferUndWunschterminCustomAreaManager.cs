/*
 * Draws day-wide date markers on the schedule views for a clicked operation. It can show the
 * order's Wunschtermin, the LieferDatum of its open customer-order links, and the customer
 * WunschTermin parsed from such a link. ShowCustomArea is the entry point: it first calls the
 * three Hide methods, which remove areas by their TaskID string from the Gantt, Gebirge,
 * Durchlauf, Struktur and, when present, own-Struktur schedules. It then adds new areas according
 * to the extension settings, each marker being one GanttArea instance shared by the schedules it
 * is added to. While a Liefertermin marker is shown, areas of the clicked Kostst row on that day
 * are parked in SavedCustomareas until HideCustomAreaLiefertermin returns them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using Settings = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.SchedDurchlaufManager;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.schedGebirgeManager;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.SchedGanttManager;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.SchedStrukturManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Static, so SavedCustomareas is shared by every caller and the marker state follows the most
    /// recent ShowCustomArea call.
    /// </summary>
    public static class LieferUndWunschterminCustomAreaManager
    {
        /// <summary>
        /// Areas taken off the clicked Kostst row by ShowLieferterminMarkierung, each paired with
        /// the ID of its Kostst so HideCustomAreaLiefertermin can add it back to the matching row;
        /// emptied after each restore.
        /// </summary>
        private static readonly List<Tuple<Guid, GanttArea>> SavedCustomareas = new List<Tuple<Guid, GanttArea>>();
        #region Properties


        #endregion

        #region Methods

        /// <summary>
        /// Removes areas tagged KDWunschterminArea from each schedule; the own-Struktur schedule is
        /// checked for null before use, the other four are not.
        /// </summary>
        public static void HideCustomAreaKdWunschtermin()
        {
            for (int i = 0; i < ManageScheduleGantt.Areas.Count; i++)
            {
                if (ManageScheduleGantt.Areas[i].TaskID == "KDWunschterminArea")
                    ManageScheduleGantt.Areas.Remove(ManageScheduleGantt.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleGebirge.Areas.Count; i++)
            {
                if (ManageScheduleGebirge.Areas[i].TaskID == "KDWunschterminArea")
                    ManageScheduleGebirge.Areas.Remove(ManageScheduleGebirge.Areas[i]);
            }


            for (int i = 0; i < ManageScheduleDurchlauf.Areas.Count; i++)
            {
                if (ManageScheduleDurchlauf.Areas[i].TaskID == "KDWunschterminArea")
                    ManageScheduleDurchlauf.Areas.Remove(ManageScheduleDurchlauf.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleStruktur.Areas.Count; i++)
            {
                if (ManageScheduleStruktur.Areas[i].TaskID == "KDWunschterminArea")
                    ManageScheduleStruktur.Areas.Remove(ManageScheduleStruktur.Areas[i]);
            }

            if (ManageScheduleOwnStruktur != null)
            {
                for (int i = 0; i < ManageScheduleOwnStruktur.Areas.Count; i++)
                {
                    if (ManageScheduleOwnStruktur.Areas[i].TaskID == "KDWunschterminArea")
                        ManageScheduleOwnStruktur.Areas.Remove(ManageScheduleOwnStruktur.Areas[i]);
                }
            }
        }

        /// <summary>
        /// Removes areas tagged LieferterminArea like the other Hide methods, and additionally
        /// hands the areas parked in SavedCustomareas back to the Kostst rows of the Gantt
        /// resources.
        /// </summary>
        public static void HideCustomAreaLiefertermin()
        {
            for (int i = 0; i < ManageScheduleGantt.Areas.Count; i++)
            {
                if (ManageScheduleGantt.Areas[i].TaskID == "LieferterminArea")
                    ManageScheduleGantt.Areas.Remove(ManageScheduleGantt.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleGebirge.Areas.Count; i++)
            {
                if (ManageScheduleGebirge.Areas[i].TaskID == "LieferterminArea")
                    ManageScheduleGebirge.Areas.Remove(ManageScheduleGebirge.Areas[i]);
            }


            for (int i = 0; i < ManageScheduleDurchlauf.Areas.Count; i++)
            {
                if (ManageScheduleDurchlauf.Areas[i].TaskID == "LieferterminArea")
                    ManageScheduleDurchlauf.Areas.Remove(ManageScheduleDurchlauf.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleStruktur.Areas.Count; i++)
            {
                if (ManageScheduleStruktur.Areas[i].TaskID == "LieferterminArea")
                    ManageScheduleStruktur.Areas.Remove(ManageScheduleStruktur.Areas[i]);
            }

            if (ManageScheduleOwnStruktur != null)
            {
                for (int i = 0; i < ManageScheduleOwnStruktur.Areas.Count; i++)
                {
                    if (ManageScheduleOwnStruktur.Areas[i].TaskID == "LieferterminArea")
                        ManageScheduleOwnStruktur.Areas.Remove(ManageScheduleOwnStruktur.Areas[i]);
                }
            }

            // Each saved area is re-added to every Kostst row whose ID equals the saved ID;
            // clearing the list afterwards keeps a later hide from adding the same area a second
            // time.
            foreach (Tuple<Guid, GanttArea> item in SavedCustomareas)
            {
                foreach (RessourceItem rItem in ManageScheduleGantt.RessourceItems)
                {
                    // Each top-level Gantt resource is treated as a ubDbiKostgru to reach its
                    // Kostst children.
                    foreach (ubDbiKostst subItem in ((ubDbiKostgru)rItem).RessourceItems)
                    {
                        if (subItem.ItemKostst.ID == item.Item1)
                        {
                            subItem.AddGanttAreaItem(item.Item2);
                        }
                    }
                }
            }
            SavedCustomareas.Clear();
        }

        /// <summary>
        /// Removes areas tagged WunschterminArea; there is nothing to restore here because showing
        /// this marker never takes areas off resource rows.
        /// </summary>
        public static void HideCustomAreaWunschtermin()
        {
            for (int i = 0; i < ManageScheduleGantt.Areas.Count; i++)
            {
                if (ManageScheduleGantt.Areas[i].TaskID == "WunschterminArea")
                    ManageScheduleGantt.Areas.Remove(ManageScheduleGantt.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleGebirge.Areas.Count; i++)
            {
                if (ManageScheduleGebirge.Areas[i].TaskID == "WunschterminArea")
                    ManageScheduleGebirge.Areas.Remove(ManageScheduleGebirge.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleDurchlauf.Areas.Count; i++)
            {
                if (ManageScheduleDurchlauf.Areas[i].TaskID == "WunschterminArea")
                    ManageScheduleDurchlauf.Areas.Remove(ManageScheduleDurchlauf.Areas[i]);
            }

            for (int i = 0; i < ManageScheduleStruktur.Areas.Count; i++)
            {
                if (ManageScheduleStruktur.Areas[i].TaskID == "WunschterminArea")
                    ManageScheduleStruktur.Areas.Remove(ManageScheduleStruktur.Areas[i]);
            }

            if (ManageScheduleOwnStruktur != null)
            {
                for (int i = 0; i < ManageScheduleOwnStruktur.Areas.Count; i++)
                {
                    if (ManageScheduleOwnStruktur.Areas[i].TaskID == "WunschterminArea")
                        ManageScheduleOwnStruktur.Areas.Remove(ManageScheduleOwnStruktur.Areas[i]);
                }
            }
        }

        public static void SetKostgruBgAreas()
        {
        }

        /// <summary>
        /// Clears earlier markers before drawing, so the markers on screen come from the last call;
        /// a null operation therefore only clears. The KD-Wunschtermin marker is drawn from inside
        /// the Liefertermin step, so it appears only when a Liefertermin marker was drawn.
        /// </summary>
        public static void ShowCustomArea(ubBoArbeitsgang xClickedArbgang)
        {
            // Must run before ShowLieferterminMarkierung, because that method clears
            // SavedCustomareas before collecting new areas; without this restore the areas parked
            // on the previous click would be lost.
            HideCustomAreaLiefertermin();
            HideCustomAreaWunschtermin();
            HideCustomAreaKdWunschtermin();
            if (Settings.SettingsHelper.ExtSetting.LieferterminMarkierungEinblendenAktivierung && xClickedArbgang != null)
            {
                // A Liefertermin marker is attempted only when the order has not-yet-provided
                // links or the operation is flagged Versandarbeitsgang.
                if (xClickedArbgang.BetaufItem.BetaufKommListeNichtBereitgestellte.Count > 0 || xClickedArbgang.Versandarbeitsgang)
                {
                    ShowLieferterminMarkierung(xClickedArbgang);
                }
            }

            // DateTime.MinValue and DateTime.MaxValue stand for no date here and suppress the
            // marker.
            if (Settings.SettingsHelper.ExtSetting.WunschterminMarkierungEinblendenAktivierung && xClickedArbgang != null &&
                xClickedArbgang.BetaufItem.Wunschtermin != DateTime.MinValue &&
                xClickedArbgang.BetaufItem.Wunschtermin != DateTime.MaxValue)
            {
                ShowBaWunschterminMarkierung(xClickedArbgang);

            }
        }

        /// <summary>
        /// Returns without drawing when the date lies outside FirstDateTime to LastDateTime of the
        /// Gantt schedule; only that schedule's range is checked, although the area goes into every
        /// schedule.
        /// </summary>
        private static void ShowBaWunschterminMarkierung(ubBoArbeitsgang xClickedArbgang)
        {
            if (xClickedArbgang.BetaufItem.Wunschtermin < ManageScheduleGantt.FirstDateTime ||
                xClickedArbgang.BetaufItem.Wunschtermin > ManageScheduleGantt.LastDateTime)
                return;

            // The area spans the whole calendar day: a Wunschtermin at 14:30 gives Start 00:00 and
            // End 23:59:59 of that day. The fill fades vertically from alpha 10 to the configured
            // alpha of the same colour.
            var MyArea = new GanttArea
            {
                Start = xClickedArbgang.BetaufItem.Wunschtermin.Date,
                End = xClickedArbgang.BetaufItem.Wunschtermin.Date.AddHours(23).AddMinutes(59).AddSeconds(59),
                BackgroundColor = Color.FromArgb(10, Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Red, Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Green, Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Blue),
                BackgroundColorTo = Color.FromArgb(Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Alpha, Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Red, Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Green, Settings.SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Blue),
                FillType = EnumFillType.GradientVertical,
                TaskID = "WunschterminArea",
                Layer = 1
            };

            // The same instance goes into each schedule, so the TaskID match in
            // HideCustomAreaWunschtermin finds it in each of them.
            ManageScheduleGantt.Areas.Add(MyArea);
            ManageScheduleGebirge.Areas.Add(MyArea);
            ManageScheduleDurchlauf.Areas.Add(MyArea);
            ManageScheduleStruktur.Areas.Add(MyArea);
            if (ManageScheduleOwnStruktur != null)
            {
                ManageScheduleOwnStruktur.Areas.Add(MyArea);
            }
        }

        private static void ShowLieferterminMarkierung(ubBoArbeitsgang xClickedArbgang)
        {
            // Open links are those with Restmenge above zero; with LieferterminRahmenAuslassen
            // set, links whose order is a RahmenAuftrag are dropped as well.
            var ubBoBetaufKomms = Settings.SettingsHelper.ExtSetting.LieferterminRahmenAuslassen
                 ? xClickedArbgang.BetaufItem.BetaufKommListeNichtBereitgestellte.FindAll(xF =>
                     xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag && xF.Auftrag.Restmenge > 0)
                 : xClickedArbgang.BetaufItem.BetaufKommListeNichtBereitgestellte.FindAll(xF => xF.Auftrag.Restmenge > 0);
            // For a Versandarbeitsgang the full BetaufKommListe replaces the filtered list, so
            // neither the Restmenge nor the Rahmen filter applies.
            if (xClickedArbgang.Versandarbeitsgang)
            {
                ubBoBetaufKomms = xClickedArbgang.BetaufItem.BetaufKommListe;
            }

            if (!ubBoBetaufKomms.Any()) return;
            // Start is the LieferDatum of the first link in list order, which is not sorted here,
            // and the area lasts exactly one day: a LieferDatum at 00:00 covers that day, one at
            // 08:00 runs to 08:00 the next day.
            var MyArea = new GanttArea
            {
                Start = ubBoBetaufKomms.First().Auftrag.LieferDatum
            };
            MyArea.End = MyArea.Start.AddDays(1);
            MyArea.BackgroundColor = Color.FromArgb(10, Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Red, Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Green, Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Blue);
            MyArea.BackgroundColorTo = Color.FromArgb(Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Alpha, Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Red, Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Green, Settings.SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Blue);
            MyArea.FillType = EnumFillType.GradientVertical;
            MyArea.TaskID = "LieferterminArea";
            MyArea.Layer = 1;

            // Areas of the clicked Kostst row that start on the marker's day are taken off the row
            // and remembered with the Kostst ID, to be put back by HideCustomAreaLiefertermin.
            SavedCustomareas.Clear();
            foreach (ubDbiKostgru rItem in ManageScheduleGantt.RessourceItems)
            {
                if (rItem.ItemKostgru == xClickedArbgang.KostgruItem)
                {
                    foreach (ubDbiKostst subItem in rItem.RessourceItems)
                    {
                        if (subItem.ItemKostst == xClickedArbgang.KoststItem)
                        {
                            var ganttAreaItems = subItem.GetGanttAreaItems();
                            // Walking backwards keeps the remaining indices valid after
                            // RemoveGanttAreaItemAt(z): with matches at 1 and 3, removing 3 first
                            // leaves index 1 pointing at the same area.
                            for (int z = ganttAreaItems.Count - 1; z >= 0; z--)
                            {
                                if (ganttAreaItems[z].Start.Date == MyArea.Start.Date)
                                {
                                    SavedCustomareas.Add(new Tuple<Guid, GanttArea>(subItem.ItemKostst.ID, ganttAreaItems[z]));
                                    subItem.RemoveGanttAreaItemAt(z);
                                }
                            }
                        }
                    }
                }
            }

            // Added after the resource areas of that day are parked, to every schedule, so
            // HideCustomAreaLiefertermin can find it by TaskID.
            ManageScheduleGantt.Areas.Add(MyArea);
            ManageScheduleGebirge.Areas.Add(MyArea);
            ManageScheduleDurchlauf.Areas.Add(MyArea);
            ManageScheduleStruktur.Areas.Add(MyArea);
            if (ManageScheduleOwnStruktur != null)
            {
                ManageScheduleOwnStruktur.Areas.Add(MyArea);
            }

            // The KD marker needs its setting switched on and a non-blank WunschTermin text on the
            // first link of the list used for the Liefertermin.
            if (!Settings.SettingsHelper.ExtSetting.KDWunschterminMarkierungEinblendenAktivierung || string.IsNullOrEmpty(ubBoBetaufKomms.First().Auftrag.WunschTermin.Trim())) return;
            // The list is rebuilt from the not-provided links with the same Restmenge and Rahmen
            // rules, now sorted by LieferDatum. The WunschTermin used therefore comes from the
            // open link with the earliest delivery date, even for a Versandarbeitsgang.
            ubBoBetaufKomms = Settings.SettingsHelper.ExtSetting.KDWunschterminRahmenAuslassen ? xClickedArbgang.BetaufItem.BetaufKommListeNichtBereitgestellte.FindAll(xF =>
                                            xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag && xF.Auftrag.Restmenge > 0).OrderBy(xO => xO.Auftrag.LieferDatum).ToList()
                : xClickedArbgang.BetaufItem.BetaufKommListeNichtBereitgestellte.FindAll(xF => xF.Auftrag.Restmenge > 0).OrderBy(xO => xO.Auftrag.LieferDatum).ToList();
            if (!ubBoBetaufKomms.Any()) return;
            // WunschTermin is stored as text; if DateTime.TryParse cannot read it with the current
            // culture, or it parses to MinValue, no KD marker is drawn.
            if (!DateTime.TryParse(ubBoBetaufKomms.First().Auftrag.WunschTermin, out DateTime myTime)) return;
            if (myTime == DateTime.MinValue) return;
            // Unlike the Wunschtermin marker, Start keeps any time part of the parsed value, and
            // End is exactly one day later.
            var KDMyArea = new GanttArea
            {
                Start = myTime,
                End = myTime.AddDays(1),
                BackgroundColor = Color.FromArgb(10, Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Red, Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Green, Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Blue),
                BackgroundColorTo = Color.FromArgb(Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Alpha, Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Red, Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Green, Settings.SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Blue),
                FillType = EnumFillType.GradientVertical,
                TaskID = "KDWunschterminArea",
                Layer = 1
            };

            // Added to every schedule so HideCustomAreaKdWunschtermin can remove it by its TaskID.
            ManageScheduleGantt.Areas.Add(KDMyArea);
            ManageScheduleGebirge.Areas.Add(KDMyArea);
            ManageScheduleDurchlauf.Areas.Add(KDMyArea);
            ManageScheduleStruktur.Areas.Add(KDMyArea);
            if (ManageScheduleOwnStruktur != null)
            {
                ManageScheduleOwnStruktur.Areas.Add(KDMyArea);
            }
        }
        #endregion
    }
}
