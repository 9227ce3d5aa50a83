using System;
using System.Linq;
using System.Windows.Forms;

using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen;

// ReSharper disable ObjectCreationAsStatement

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Manager für das Handling der Applikations-Einstellungen
    /// </summary>
    public static class ApplySettingsManager
    {
        #region Public Methods

        /// <summary>
        /// Übernimmt die neuen Einstellungen in die Applikation
        /// </summary>
        public static void ApplySettings()
        {
            // Delegates with true, so the parameterless overload always clears the messages as
            // well.
            ApplySettings(true);
        }

        /// <summary>
        /// Übernimmt die neuen Einstellungen in die Applikation
        /// </summary>
        /// <param name="xWithMeldungenDelete">True, wenn die Meldungen gelöscht werden sollen, ansonsten False</param>
        // ReSharper disable once MethodTooLong
        public static void ApplySettings(bool xWithMeldungenDelete)
        {
            if (SchedMainManager.HandleForm.WindowState == FormWindowState.Minimized)
            {
                SchedMainManager.HandleForm.WindowState = FormWindowState.Normal;
            }

            SchedMainManager.HandleForm.BringToFront();

            #region "AddedToGraphics" zurück auf False, damit alle Mehrfachzuordnungen auch nachher wieder erkannt werden.

            // Holds the list lock while resetting the graphic flags so no other thread sees a step
            // marked as added without a matching reference id.
            lock (DataStoreManager.ArbeitsgangList)
            {
                // Immer wenn AddedToGraphics auf True gesetzt wird, muss auch die Id gesetzt werden. Es wurde vergessen hier Id auf empty zu setzen. 2023-03-17, evtl. gab es hier ein Problem bzw. ist es uns aufgefallen, weil in DataStoreManager das Feld auf empty-> Secured gesetzt wird 
                // und wir hier auf die Id normal zugreifen.
                foreach (var xArgang in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.DbiRefArbgangAddedToGraphic))
                {
                    xArgang.DbiRefArbgangAddedToGraphic = false;
                    // The reference id is cleared together with the flag, because whenever the
                    // flag is set the id must be set too; leaving a stale id would pair an
                    // unplaced step with an old reference.
                    xArgang.dbiRefArbgang = Guid.Empty;
                    xArgang.DbiRefArbgangLocked = false;
                }
            }

            #endregion

            // Die erste sichbare Ressource merken
            var xForTheRessource = SchedGanttManager.ManageScheduleGantt.FirstVisibleRessource();
            // Das erste sichbare Datum merken
            var xStartDate = SchedGanttManager.ManageScheduleGantt.FirstVisibleDate();

            // Untebar alle Arbeitsgänge löschen, wenn es geht.
            SchedGanttManager.UndoList.Clear();
            // Scale and scroll position are read before this point because clearing the panel and
            // its controls drops the gantt that reports them.
            SchedGanttManager.HauptPanel.Invalidate();
            SchedGanttManager.HauptPanel.Controls.Clear();
            // Cleared together with the panel controls so the dictionary holds no entries for
            // controls that no longer exist.
            SchedGanttManager.DbiArbgangDict.Clear();

            SchedMainManager.CustomizedToolstrip2.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip;
            // Overrides the previous assignment: the second toolbar is shown only when enabled and
            // its function list is non-null and non-empty.
            SchedMainManager.CustomizedToolstrip2.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip && SettingsHelper.ExtSetting.FunctionsList2 != null && SettingsHelper.ExtSetting.FunctionsList2.Count > 0;
            SchedMainManager.CustomizedToolstrip.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip;


            // Ressourcen-Gantt
            var xLoadGraficLayout = new LoadGrafikContainer();
            // The container is rebuilt into the emptied panel before layout, time scale and
            // scrolling are applied, since those calls work on the new gantt.
            xLoadGraficLayout.LoadGrafikContainerIntoPanel(SchedGanttManager.HauptPanel, true);

            SchedMainManager.SetLayout((int)SettingsHelper.ExtSetting.GrafikVariante);

            // Month distance is the fallback when the configured time type matches none of the
            // checks below.
            var xTimeDistances = SettingsHelper.IntSetting.TimeDistanceMonat;
            // The distance is taken from the time type in the settings, which the switch below
            // also applies to the buttons.
            if (SettingsHelper.ExtSetting.TimeType == EnumTimeType.Days || SettingsHelper.ExtSetting.TimeType == EnumTimeType.DayUhrzeit2U || SettingsHelper.ExtSetting.TimeType == EnumTimeType.DayOfWeek) xTimeDistances = SettingsHelper.IntSetting.TimeDistanceTag;
            if (SettingsHelper.ExtSetting.TimeType == EnumTimeType.Weeks || SettingsHelper.ExtSetting.TimeType == EnumTimeType.WeekOfYear) xTimeDistances = SettingsHelper.IntSetting.TimeDistanceWoche;
            if (SettingsHelper.ExtSetting.TimeType == EnumTimeType.Months) xTimeDistances = SettingsHelper.IntSetting.TimeDistanceMonat;
            if (SettingsHelper.ExtSetting.TimeType == EnumTimeType.Years || SettingsHelper.ExtSetting.TimeType == EnumTimeType.MonthDayYear) xTimeDistances = SettingsHelper.IntSetting.TimeDistanceJahr;

            SchedMainManager.SetTimeDistances(xTimeDistances);

            if (SchedMainManager.CmbGrafikVariante != null) SchedMainManager.CmbGrafikVariante.SelectedIndex = (int)SettingsHelper.ExtSetting.GrafikVariante;

            SchedMainManager.RefreshToolstripItems();

            SchedMainManager.SetupPlausiButton();

            switch (SettingsHelper.ExtSetting.TimeType)
            {
                case EnumTimeType.Days: SchedMainManager.TsDayTimeType.Checked = true; break;
                // DayUhrzeit2U has no button of its own and shares the day button.
                case EnumTimeType.DayUhrzeit2U: SchedMainManager.TsDayTimeType.Checked = true; break;
                case EnumTimeType.Weeks: SchedMainManager.TsWeekTimeType.Checked = true; break;
                case EnumTimeType.Months: SchedMainManager.TsMonthTimeType.Checked = true; break;
                case EnumTimeType.Years: SchedMainManager.TsYearTimeType.Checked = true; break;
                default:break;
            }
                            
            // Called after the buttons are synced, with the distance chosen from the configured
            // time type.
            SchedMainManager.SetTimeType(SettingsHelper.ExtSetting.TimeType, xTimeDistances, true);
            SchedGanttManager.ManageScheduleGantt.Refresh();

            // Das vorher erste sichtbare Datum anzeigen
            if (xStartDate != DateTime.MinValue) SchedGanttManager.ManageScheduleGantt.ScrollToDateTime(xStartDate, 0);

            // Wenn die Koststelle im Graphic noch nie geöffnet wurde, stimmt sie nicht mit der KoststID wegen KoststGruppe überein.
            // Dann suchen wir mit der KoststID die zugehörige Id.
            var xIdSaved = Guid.Empty;
            // The resource is null when nothing was visible; then no resource is brought to the
            // front.
            if (xForTheRessource != null && xForTheRessource.Cargo != null)
            {
                // Wenn gesuchte KoststId nicht in der Graphik ist, denn verwenden wir die entsprechende ID.
                if (SchedGanttManager.ManageScheduleGantt.GetLocationRessource(xForTheRessource) < 0)
                {
                    // Kosstelle mit KoststId holen
                    var xKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xForTheRessource.Cargo.ToString());

                    // With no matching cost centre, the resource keeps its own id and is passed on
                    // unchanged.
                    if (xKostst != null)
                    {
                        xIdSaved = xForTheRessource.ID;
                        // Temporarily swaps in the cost centre's id so RessourceToFront can locate
                        // the resource in the graphic; the original id is restored right after.
                        xForTheRessource.ID = xKostst.ID;
                    }
                }

                SchedGanttManager.ManageScheduleGantt.RessourceToFront(xForTheRessource);


                // Id wieder zurücksetzen
                if (xIdSaved != Guid.Empty)
                {
                    // Guid.Empty means no swap took place, so nothing is restored.
                    xForTheRessource.ID = xIdSaved;
                }
            }

            
        }

        #endregion
    }
}
