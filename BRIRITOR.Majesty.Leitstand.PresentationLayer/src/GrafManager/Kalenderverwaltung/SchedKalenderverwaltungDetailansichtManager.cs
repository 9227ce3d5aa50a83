using System;
using Dbi.WinControl;
using Dbi.WinControl.Schedule;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.KalenderverwaltungsControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Kalenderverwaltung {
    /// <summary>
    ///     Dieser Manager dient zur Verwaltung der Kalenderverwaltung DetailansichtGraphic
    /// </summary>
    public class SchedKalenderverwaltungDetailansichtManager {
        #region --- Attribute

        /// <summary>
        ///     Referenz des KalenderverwaltungsManagers
        /// </summary>
        private readonly KalenderverwaltungsManager _RefKalenderverwaltungsManager;

        /// <summary>
        ///     Dieses dbiSchedule dient zur Darstellung der DetailansichtGraphic
        /// </summary>
        private dbiSchedule _ManageScheduleKalenderverwaltungDetailansicht;

        #endregion

        #region --- Konstruktoren

        /// <summary>
        ///     Konstruktor
        /// </summary>
        /// <param name="xRefKalenderverwaltungsManager">Übergibt die Referenz auf den KalenderverwaltungsManager</param>
        public SchedKalenderverwaltungDetailansichtManager(KalenderverwaltungsManager xRefKalenderverwaltungsManager) => _RefKalenderverwaltungsManager = xRefKalenderverwaltungsManager;

        #endregion

        #region --- Accessoren

        /// <summary>
        ///     Kapselt das ManageScheduleKalenderverwaltungDetailansicht
        /// </summary>
        public dbiSchedule DbiScheduleKalenderverwaltungDetailAnsicht {
            // Created on first read and the ValuePoint handler is attached only then; a schedule
            // set through the setter gets no handler from here.
            get {
                if(_ManageScheduleKalenderverwaltungDetailansicht != null) {
                    return _ManageScheduleKalenderverwaltungDetailansicht;
                }
                _ManageScheduleKalenderverwaltungDetailansicht = new ubDbiScheduleGanttKalenderverwaltungDetailansicht();
                _ManageScheduleKalenderverwaltungDetailansicht.ValuePoint += ManageScheduleKalenderverwaltungDetailansichtValuePoint;
                return _ManageScheduleKalenderverwaltungDetailansicht;
            }
            set => _ManageScheduleKalenderverwaltungDetailansicht = value;
        }

        /// <summary>
        ///     Lädt die Kalender für die DbiKostgru in der DetailansichtGraphic
        /// </summary>
        /// <param name="xKostgruItem">Übergibt die DbiKostgru</param>
        public void LoadKalenderDetail(ubDbiKostgru xKostgruItem) {
            // The methods below use the field directly, so the getter must have run once or the
            // setter been used before them.
            _ManageScheduleKalenderverwaltungDetailansicht.Items.Clear();
            // A new item is built from the passed one instead of adding it, so the same item is
            // not placed in two charts at once.
            ubDbiKostgru newItem = new ubDbiKostgru { ItemKostgru = xKostgruItem.ItemKostgru };
            newItem.Text = xKostgruItem.Text;
            newItem.HeightOffset = xKostgruItem.HeightOffset;
            ubDbiKostgru tmp = newItem;
            _ManageScheduleKalenderverwaltungDetailansicht.Items.Add(tmp);
            // The row is added to the chart before its calendar capacities are loaded into it.
            SchedMainManager.LoadKapazitaetsDetailanzeigeItems(tmp.ItemKostgru.KalenderItem, tmp);
        }

        /// <summary>
        ///     Lädt die Kalender für die DbiKostst in der DetailansichtGraphic
        /// </summary>
        /// <param name="xKoststItem">Übergibt die DbiKostst</param>
        public void LoadKalenderDetail(ubDbiKostst xKoststItem) {
            _ManageScheduleKalenderverwaltungDetailansicht.Items.Clear();
            ubDbiKostst newItem = new ubDbiKostst { ItemKostst = xKoststItem.ItemKostst };
            newItem.Text = xKoststItem.Text;
            newItem.HeightOffset = xKoststItem.HeightOffset;
            ubDbiKostst tmp = newItem;
            _ManageScheduleKalenderverwaltungDetailansicht.Items.Add(tmp);
            SchedMainManager.LoadKapazitaetsDetailanzeigeItems(tmp.ItemKostst.KalenderItem, tmp);
        }

        /// <summary>
        ///     Scrollt zum angegeben TargetDatetime in der gesamten KalenderverwaltungDetailansichtGraphic
        /// </summary>
        /// <param name="xTargetDateTime">Gibt die DateTime an zu der gescrollt werden soll (Mittig)</param>
        public void ScrollToDateTime(DateTime xTargetDateTime) {
            if(_ManageScheduleKalenderverwaltungDetailansicht.Schedules.Count > 0) {
                _ManageScheduleKalenderverwaltungDetailansicht.ScrollToDateTime(xTargetDateTime, 1, _ManageScheduleKalenderverwaltungDetailansicht.Schedules[0]);
            }
        }

        /// <summary>
        ///     Dient zum Zuweisen des Headers in den ColumnHeader
        /// </summary>
        /// <param name="xText">Übergibt den Text</param>
        public void SetHeader(string xText) {
            // Without columns there is no header to set.
            if(_ManageScheduleKalenderverwaltungDetailansicht.Columns.Count == 0) {
                return;
            }
            _ManageScheduleKalenderverwaltungDetailansicht.Columns[0].Text = xText;
        }

        /// <summary>
        ///     Dient zum Übergeben der Breite für die Kalenderverwaltung DetailansichtGraphic
        /// </summary>
        /// <param name="xWidth">Übergibt die Breite</param>
        public void SetListWidth(int xWidth) =>
            _ManageScheduleKalenderverwaltungDetailansicht.ListWidth = xWidth;

        /// <summary>
        ///     Zoomt in die DetailansichtGraphic ein
        /// </summary>
        public void ZoomIn() => _ManageScheduleKalenderverwaltungDetailansicht.TimeDistance += SettingsHelper.ExtSetting.ZoomingSchrittweite;

        /// <summary>
        ///     Zoomt in die DetailansichtGraphic aus
        /// </summary>
        public void ZoomOut() => _ManageScheduleKalenderverwaltungDetailansicht.TimeDistance -= SettingsHelper.ExtSetting.ZoomingSchrittweite;

        /// <summary>
        ///     Von Manager verschoben- Dient zum Setzen des Textes des TimeBarSchedules im GanttChart rechts oberer Teil
        /// </summary>
        private void ManageScheduleKalenderverwaltungDetailansichtValuePoint(object xSeder, ValuePointEventArgs xE) {
            //Formatierung im TimeBar anpassen
            if(_RefKalenderverwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType == enumTimeType.byCalendarWeek) {
                xE.Text = $"KW {DatumUmrechnungsManager.GetGermanCalendarWeek(xE.CurrentTime).Week}";
            }

            if(_RefKalenderverwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType == enumTimeType.byDays) {
                xE.Text = xE.CurrentTime.Day.ToString();
            }
        }

        #endregion
    }
}
