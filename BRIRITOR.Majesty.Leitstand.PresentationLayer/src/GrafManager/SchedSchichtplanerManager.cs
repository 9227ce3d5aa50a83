using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Schichtplaner: die Schichten der Kostenstellen mit Schichtplanungshorizont (Kostst.Schichtplanungszeithorizont,
    /// in Wochen ab heute), je Schicht ein Balken mit dem eingeteilten Personal. Das Einteilen schreibt sofort in
    /// den Kalender der ERP und überträgt die Kapazität des Personals auf die Kalenderposition.
    /// </summary>
    public static class SchedSchichtplanerManager
    {
        public static SplitterPanel Panel;
        public static GanttControl ManageScheduleSchichtplaner;

        public static GanttControl InitialScheduleSchichtplaner()
        {
            ManageScheduleSchichtplaner = NeueGrafik();
            ManageScheduleSchichtplaner.VisibleChanged += (xS, xE) =>
            {
                // The graphic is rebuilt only when it becomes visible, not when it is hidden.
                if (((Control)xS).Visible) LoadBalken(ManageScheduleSchichtplaner);
            };
            return ManageScheduleSchichtplaner;
        }

        /// <summary>Eine Grafik mit Zeitachse und Aussehen der übrigen Grafiken unter der Planungstafel.</summary>
        public static GanttControl NeueGrafik() => new GanttControl
        {
            Name = "SchedSchichtplaner",
            AllowHorzMoves = false,
            AllowVertMoves = false,
            RessourceListWidth = SettingsHelper.IntSetting.GanttListWidth > 0 ? SettingsHelper.IntSetting.GanttListWidth : 275,
            WeekendColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekendColor),
            ShowTimeLines = SettingsHelper.ExtSetting.ShowTimeLines,
            FirstDateTime = ubDbiScheduleDurchlauf.Horizontbeginn(),
            LastDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft)
                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft),
            TimeType = SettingsHelper.ExtSetting.TimeType,
            TimeDistance = SettingsHelper.IntSetting.TimeDistance > 0 ? SettingsHelper.IntSetting.TimeDistance : 40
        };

        /// <summary>Letzter Tag der Schichtplanung einer Kostenstelle: Sonntag der letzten Woche des Horizonts.</summary>
        public static DateTime Planungsende(ubBoKostst xKostst) =>
            DateTime.Now.AddDays(xKostst.Schichtplanungszeithorizont * 7).AddDays(0 - (int)DateTime.Now.DayOfWeek).Date;

        /// <summary>
        /// Only shifts lying wholly between today and Planungsende are kept. A shift that began
        /// before today is dropped. Example: with a horizon of 2 weeks on a Wednesday, now + 14
        /// days is a Wednesday, and minus 3 days gives the Sunday. Without a calendar the list is
        /// empty, never null.
        /// </summary>
        public static List<BOTerminierungKalenderPositionen> Schichten(ubBoKostst xKostst) =>
            xKostst.KalenderItem?.KalenderPos?.Where(xF => !xF.IsDeleted && xF.Schicht != null && xF.Beginn.Date >= DateTime.Today && xF.Ende.Date <= Planungsende(xKostst))
                .OrderBy(xF => xF.Beginn).ToList() ?? new List<BOTerminierungKalenderPositionen>();

        /// <summary>Das Personal, das auf der Kostenstelle arbeiten kann: ihre Personalgruppe, ohne Gruppe alle.</summary>
        public static List<ubBoPersonal> Personal(ubBoKostst xKostst) =>
            DataStoreManager.PersonalList.Where(xF => xKostst.Personalgruppe == null || xF.Personalgruppe?.Persgru == xKostst.Personalgruppe.Persgru)
                .OrderBy(xF => xF.Name1).ToList();

        /// <summary>
        /// Trim drops the trailing space when Name2 is empty.
        /// </summary>
        public static string Name(ubBoPersonal xPersonal) => $"{xPersonal.Name1} {xPersonal.Name2}".Trim();

        public static string Besetzung(BOTerminierungKalenderPositionen xPos)
        {
            // Schicht must not be null. Schichten guarantees this for the bars.
            if (xPos.Schicht.Mannlos) return "mannlos";
            // A person number of 0 means the slot is empty. A number with no matching Personal
            // entry is shown as the bare number.
            var xNamen = new[] { xPos.Person1, xPos.Person2 }.Where(xF => xF != 0)
                .Select(xF => DataStoreManager.PersonalList.FirstOrDefault(xP => xP.Persnr == xF) is ubBoPersonal xP ? Name(xP) : xF.ToString()).ToList();
            return xNamen.Count == 0 ? "nicht besetzt" : string.Join(", ", xNamen);
        }

        /// <summary>Füllt die Grafik: je Kostenstelle mit Schichtplanung eine Zeile, je Schicht ein Balken mit seiner Besetzung.</summary>
        public static void LoadBalken(GanttControl xGrafik)
        {
            if (xGrafik == null) return;
            // Both the bars and the rows are cleared first, so a reload does not duplicate rows.
            xGrafik.ClearTimebarItems();
            xGrafik.RessourceItems.Clear();
            foreach (var xKostst in DataStoreManager.KostenstellenList.Where(xF => xF.Schichtplanungszeithorizont > 0).OrderBy(xF => xF.KoststIndex))
            {
                var xZeile = new ubDbiKostst { ID = Guid.NewGuid(), ItemKostst = xKostst, Text = $"{xKostst.KoststID} {xKostst.Bezeichnung1}", Height = 40 };
                foreach (var xPos in Schichten(xKostst))
                {
                    // Gray means mannlos, coral means nobody assigned, and green means at least
                    // one person.
                    var xFarbe = xPos.Schicht.Mannlos ? Color.LightGray : xPos.Person1 == 0 && xPos.Person2 == 0 ? Color.LightCoral : Color.LightGreen;
                    xZeile.AddTimebarItem(new GanttTimebarItem
                    {
                        ID = Guid.NewGuid(),
                        Start = xPos.Beginn,
                        End = xPos.Ende,
                        Text = $"{xPos.Schicht.Schichtnr}: {Besetzung(xPos)}",
                        BackgroundColor = xFarbe,
                        BackgroundColorTo = xFarbe,
                        Locked = true,
                        Tag = xPos
                    });
                }
                xGrafik.RessourceItems.Add(xZeile);
            }
            xGrafik.RefreshGraphs();
        }

        /// <summary>
        /// Teilt xPersonal (null: niemand) als erste Person der Schicht ein, schreibt das in den Kalender der ERP
        /// und überträgt die Kapazität aus dem Plan des Personals auf die Kalenderposition.
        /// </summary>
        public static void Zuordnen(ubBoKostst xKostst, BOTerminierungKalenderPositionen xPos, ubBoPersonal xPersonal)
        {
            var xNeu = xPersonal?.Persnr ?? 0;
            // An unchanged assignment returns here, so nothing is written to the ERP and capacity
            // is not recomputed.
            if (xPos.Person1 == xNeu) return;
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                // Each entry pairs the position with one person number. The current person is
                // flagged true and the new one false. A zero on either side adds no entry, so
                // clearing sends only the old person.
                var xAenderung = new Dictionary<Guid, Tuple<BOTerminierungKalenderPositionen, int, bool>>();
                if (xPos.Person1 != 0) xAenderung.Add(Guid.NewGuid(), Tuple.Create(xPos, xPos.Person1, true));
                if (xNeu != 0) xAenderung.Add(Guid.NewGuid(), Tuple.Create(xPos, xNeu, false));
                MajestyDotNetDataHandler.UpdateKalenderpositionMitarbeiter(xAenderung);
            }
            else VfpDataHandler.UpdateKalenderPosition(Tuple.Create(xPos, xNeu, false));
            // The local value changes only after the write call returns, so if that call throws,
            // the shown assignment stays as it was.
            xPos.Person1 = xNeu;
            // This must run after Person1 is set, because the capacity is recomputed from the
            // current assignment.
            DataStoreManager.SetSchichtplanungsKapazitaet2Kalender(xKostst);
            LoadBalken(ManageScheduleSchichtplaner);
        }

        /// <summary>Läuft mit der Planungstafel mit (waagerechte Bildlaufleiste 0), in deren Zeiteinheit.</summary>
        public static void ScrollHandling(int xSchedScrollValue, int xScrollbar)
        {
            var xGantt = SchedGanttManager.ManageScheduleGantt;
            // Only scrollbar 0 is followed. TimeType and TimeDistance are synced before the scroll
            // value, so the value is read in the same unit as the Gantt.
            if (xScrollbar != 0 || ManageScheduleSchichtplaner == null || xGantt == null) return;
            if (ManageScheduleSchichtplaner.TimeType != xGantt.TimeType) ManageScheduleSchichtplaner.TimeType = xGantt.TimeType;
            if (ManageScheduleSchichtplaner.TimeDistance != xGantt.TimeDistance) ManageScheduleSchichtplaner.TimeDistance = xGantt.TimeDistance;
            ManageScheduleSchichtplaner.HorizontalScrollValue = xSchedScrollValue;
        }
    }
}
