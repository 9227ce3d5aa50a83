using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Zentrale Steuerung des Hauptfensters: Zustand der Sitzung, Zeitskala und Layout der Grafiken,
    /// Profile, Beenden und die Funktionen der Werkzeugleisten.
    /// </summary>
    public static partial class SchedMainManager
    {
        #region Zustand

        public static Form HandleForm;
        /// <summary>
        /// Until a profile is chosen, the profile is the Windows user name.
        /// </summary>
        public static string CurrentProfile = Environment.UserName;
        public static bool IsInternalStartup;
        public static bool DatenVeraendert;
        public static bool NurLeseZugriff;
        public static bool InFullScreenMode;
        public static bool InZoomModus;
        public static bool InTableCellEditMode;
        public static bool InSaveMode;
        public static bool InSaveSettings;
        public static bool ApsTaskIsRunning;
        public static bool UpdateCompleted;
        public static bool SaveLog;

        /// <summary>Schaltet das Fortschrittsprotokoll der Aktualisierung im LoggingManager.</summary>
        public static bool RefreshProgressLog
        {
            // The value is held in the VFP settings, not in this class.
            get => SettingsUtilityLayer.SettingsVfp.RefreshProgressLog;
            set => SettingsUtilityLayer.SettingsVfp.RefreshProgressLog = value;
        }

        public static ImageList ImageList;
        public static SplitContainer HauptSplitContainer;
        public static NotifyIcon RefNotifyIcon;
        public static Timer RefMdebdeRefreshTimer;
        public static FileSystemWatcher FileWatchTableLockings;
        /// <summary>
        /// Elapsed toggles the colour every 700 ms, so one full blink takes 1.4 s.
        /// </summary>
        public static readonly System.Timers.Timer NeueBaToolstripFlashingTimer = new System.Timers.Timer(700);

        public static ToolStripSplitButton TsSave;
        public static ToolStripSplitButton TsButtonRefresh;
        public static ToolStripButton TsSelectedAg;
        public static ToolStripButton TsWorkflowButton;
        public static ToolStripButton PlausiButton;
        public static ToolStripButton TsDayTimeType;
        public static ToolStripButton TsWeekTimeType;
        public static ToolStripButton TsMonthTimeType;
        public static ToolStripButton TsYearTimeType;
        public static ToolStripComboBox CmbGrafikVariante;
        public static ToolStripTextBox QuickSearchBox;
        public static ToolStripTextBox QuickSearchBoxCustomToolstrip;
        public static lanveNiaToolstripNum IncrementalZoomCustomToolstrip;
        public static ToolStrip CustomizedToolstrip;
        public static ToolStrip CustomizedToolstrip2;
        public static ToolStripMenuItem RefBenutzerdefinierteToolStripMenuItem;
        public static ToolStripMenuItem RefBenutzerdefinierteAbfragenToolStripMenuItem;

        public static lanveNiaZoomModus ZoomModuFrm;
        public static lanveNiaDocViewer DocViewer;
        public static lanveNiaWorkflow WrkflwForm;
        public static lanveNiaInformationscockpit RefInformationscockpit;
        public static lanveNiaBildpfadAuswahl RefDokumentenauswahl;
        public static Form RefKonfliktauswertung;
        public static lanveNiaSammelArbgangManager SammelArbgangManager;

        public static readonly List<Form> ListMaschinenHallen = new List<Form>();
        public static readonly List<Form> ListNotificationForms = new List<Form>();
        public static readonly List<Form> ListRtfNotificationForms = new List<Form>();
        public static readonly List<string> ListSachkontoCheckFunctions = new List<string>();

        private static bool _ExitLaeuft;
        private static bool _NeustartNachSpeichern;
        /// <summary>
        /// Holds "machine|user" for every lock already reported, so each lock is shown only once.
        /// </summary>
        private static readonly HashSet<string> _GemeldeteSperren = new HashSet<string>();

        static SchedMainManager()
        {
            // Each tick swaps the text colour of every "Neue BA" button between red and the normal
            // text colour.
            NeueBaToolstripFlashingTimer.Elapsed += (xS, xE) =>
            {
                foreach (var xItem in NeueBaItems())
                    xItem.ForeColor = xItem.ForeColor == Color.Red ? SystemColors.ControlText : Color.Red;
            };
        }

        #endregion

        #region Zeitskala und Scrollen

        /// <summary>Die Grafiken neben der Planungstafel, soweit sie gerade bestehen.</summary>
        private static IEnumerable<GanttControl> NebenGrafiken() =>
            new[] { schedGebirgeManager.ManageScheduleGebirge, SchedDurchlaufManager.ManageScheduleDurchlauf, SchedStrukturManager.ManageScheduleStruktur, schedRessourcenManager.ManageScheduleRessourcen }
                .Where(xF => xF != null);

        /// <summary>
        /// Setzt Zeiteinheit und Abstand in allen Grafiken; mit xSpeichern wird die Zeiteinheit in den
        /// Einstellungen festgehalten.
        /// </summary>
        public static void SetTimeType(EnumTimeType xTimeType, int xTimeDistance, bool xSpeichern = false)
        {
            // Only the time unit is saved; the distance is passed on but not stored here.
            if (xSpeichern) SettingsHelper.ExtSetting.TimeType = xTimeType;
            // The planning board first; graphics that do not exist are skipped.
            foreach (var xGrafik in NebenGrafiken().Prepend(SchedGanttManager.ManageScheduleGantt).Where(xF => xF != null))
            {
                xGrafik.TimeType = xTimeType;
                xGrafik.TimeDistance = xTimeDistance;
                xGrafik.Refresh();
            }
        }

        public static void SetTimeDistances(int xTimeDistance)
        {
            // A distance of 0 or less is ignored. The planning board must exist because the others
            // take its scroll position.
            if (xTimeDistance <= 0 || SchedGanttManager.ManageScheduleGantt == null) return;
            SettingsHelper.IntSetting.TimeDistance = xTimeDistance;
            foreach (var xGrafik in NebenGrafiken().Prepend(SchedGanttManager.ManageScheduleGantt))
            {
                xGrafik.TimeDistance = xTimeDistance;
                // Every graphic gets the board's scroll value, so all of them stay aligned after
                // the scale changes.
                xGrafik.HorizontalScrollValue = SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue;
                xGrafik.Refresh();
            }
        }

        /// <summary>Scrollt die Planungstafel zum Datum und zieht die übrigen Grafiken nach.</summary>
        public static void UbScrollToDateTime(DateTime xDate, int xScrollValue)
        {
            if (SchedGanttManager.ManageScheduleGantt == null) return;
            SchedGanttManager.ManageScheduleGantt.ScrollToDateTime(xDate, xScrollValue);
            // Scrolls the other graphics to the board's new position.
            SchedGanttManager.ScrollHandling(SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue, 0);
        }

        /// <summary>
        /// Scrollt zum Datum; ohne Datum zum eingestellten Startzeitpunkt ab heute (wie beim Start).
        /// </summary>
        public static void ScrollToStartDate(DateTime xDate = default(DateTime))
        {
            // default(DateTime) means "no date given".
            if (xDate != default(DateTime))
            {
                UbScrollToDateTime(xDate, 0);
                return;
            }

            // The value is 1 when the relative start time is on. Otherwise the setting is parsed,
            // and text that is not a short (e.g. "abc" or "40000") gives 3.
            short xWert;
            if (SettingsHelper.ExtSetting.StartzeitpunktWertRelativAktiv) xWert = 1;
            else if (!short.TryParse(SettingsHelper.ExtSetting.StartzeitpunktWert, out xWert)) xWert = 3;
            UbScrollToDateTime(DateTime.Now, xWert);
        }

        public static void ShowZoomModus(bool xShow)
        {
            if (xShow)
            {
                // Only one zoom window: an open one stays, a disposed one is replaced.
                if (ZoomModuFrm != null && !ZoomModuFrm.IsDisposed) return;
                // TopLevel false is required to place the form as a child control in the main
                // panel.
                ZoomModuFrm = new lanveNiaZoomModus(HandleForm) { TopLevel = false };
                SchedGanttManager.HauptPanel.Controls.Add(ZoomModuFrm);
                ZoomModuFrm.Show();
                ZoomModuFrm.BringToFront();
                return;
            }

            if (ZoomModuFrm == null) return;
            ZoomModuFrm.Close();
            // The reference is cleared so the next show creates a new window.
            ZoomModuFrm = null;
        }

        /// <summary>Vergrößert (+1) oder verkleinert (-1) die Darstellung um die eingestellte Schrittweite.</summary>
        private static void Zoomen(int xRichtung)
        {
            var xGantt = SchedGanttManager.ManageScheduleGantt;
            // The step is at least 1. Example: distance 20, step 5, +1 gives 25; with step 0 it
            // gives 21.
            var xNeu = xGantt.TimeDistance + Math.Max(1, Convert.ToInt32(SettingsHelper.ExtSetting.ZoomingSchrittweite)) * xRichtung;
            // The scale never drops below 1.
            if (xNeu <= 0) return;
            SetTimeDistances(xNeu);
            // The new distance is stored for the time unit that is checked, so each unit keeps its
            // own zoom.
            if (TsDayTimeType.Checked) SettingsHelper.IntSetting.TimeDistanceTag = xNeu;
            if (TsWeekTimeType.Checked) SettingsHelper.IntSetting.TimeDistanceWoche = xNeu;
            if (TsMonthTimeType.Checked) SettingsHelper.IntSetting.TimeDistanceMonat = xNeu;
            if (TsYearTimeType.Checked) SettingsHelper.IntSetting.TimeDistanceJahr = xNeu;
            // Keeps the numeric field of the own toolbar in step with the new value.
            if (IncrementalZoomCustomToolstrip != null) IncrementalZoomCustomToolstrip.Value = xNeu;
        }

        /// <summary>
        /// Klappt die Kostengruppe des Arbeitsgangs auf und holt seine Zeile ins Bild. False, wenn der
        /// Arbeitsgang in der Planungstafel nicht vorkommt.
        /// </summary>
        public static bool EnsureVisibility(ubBoArbeitsgang xArbeitsgang)
        {
            var xGantt = SchedGanttManager.ManageScheduleGantt;
            // Operations not on the board give false before any lookup.
            if (xArbeitsgang == null || xGantt == null || !xArbeitsgang.DbiRefArbgangAddedToGraphic) return false;
            var xZeile = SchedGanttManager.GetDbiObject(xArbeitsgang.dbiRefArbgang)?.Ressource;
            if (xZeile == null) return false;
            // The group holding the row is expanded first, so the row is shown before scrolling to
            // it.
            var xGruppe = xGantt.RessourceItems.FirstOrDefault(xF => xF.RessourceItems.Contains(xZeile));
            if (xGruppe != null && !xGruppe.IsExpanded) xGantt.ExpandRessourceItem(xGruppe);
            xGantt.ScrollToRessource(xZeile);
            return true;
        }

        /// <summary>Merkt sich die neue Zeilenhöhe der Kostenstelle (oder Kostengruppe) in den Einstellungen.</summary>
        public static void ScheduleListItemHeightChanged(ubDbiKostgru xKostgru, ubDbiKostst xKostst, GanttControl xSchedule)
        {
            // The cost centre row wins over the group row; with neither, nothing is stored.
            RessourceItem xZeile = (RessourceItem)xKostst ?? xKostgru;
            if (xZeile == null) return;
            // Cost centre and group heights share one list, keyed by cost centre ID or by group ID
            // as text.
            var xId = xKostst != null ? xKostst.ItemKostst.KoststID : xKostgru.ItemKostgru.KostgruID.ToString();
            var xEintrag = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == xId);
            if (xEintrag == null) SettingsHelper.IntSetting.ItemHeightList.Add(xEintrag = new ubBoItemHeight { ID = xId });
            xEintrag.ItemHeight = 0;
            xEintrag.Height = xZeile.Height;
            xSchedule.Refresh();
        }

        #endregion

        #region Kapazitäten

        /// <summary>
        /// Marks every area drawn here, so the next load removes exactly these areas and leaves all
        /// others.
        /// </summary>
        private const string KAPAZITAET = "Kapazitaet";

        /// <summary>
        /// Trägt in die Zeile der Kostenstelle (oder -gruppe) die arbeitsfreien Zeiten ihres Kalenders und
        /// die Stillstände aus dem Störungsmanager als Bereiche ein, in eine Kapazitäts-Unterzeile die
        /// Schichten mit ihrer Kapazität. Mit xNurImZeitraum gilt der übergebene Zeitraum, sonst der der Grafik.
        /// </summary>
        public static void LoadKapazitaeten2Graphic(GanttControl xSchedule, RessourceItem xItem, ubBoKostgru xKostgru, ubBoKostst xKostst,
            DateTime xStart = default(DateTime), DateTime xEnde = default(DateTime), bool xNurImZeitraum = false)
        {
            // && binds before ||: it returns when there is no item, or when there is no graphic
            // and no fixed period.
            if (xSchedule == null && !xNurImZeitraum || xItem == null) return;
            if (!xNurImZeitraum)
            {
                xStart = xSchedule.FirstDateTime;
                xEnde = xSchedule.LastDateTime;
            }

            // The old areas are removed first, so repeated loads do not stack.
            foreach (var xAlt in xItem.GetGanttAreaItems().FindAll(xF => xF.TaskID == KAPAZITAET))
                xItem.RemoveGanttAreaItem(xAlt);

            // The cost centre calendar wins; the group calendar is used only without one.
            var xKalender = xKostst?.KalenderItem ?? xKostgru?.KalenderItem;
            var xFrei = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekendColor);
            var xBereiche = new List<GanttArea>();
            var xBis = xStart;
            if (xKalender != null)
            {
                // Only positions with capacity above 0 that overlap the period count. Gaps between
                // them, and positions with capacity 0, become free areas.
                foreach (var xPos in xKalender.KalenderPos.Where(xF => !xF.IsDeleted && xF.Kapazitaet > 0 && xF.Ende > xStart && xF.Beginn < xEnde).OrderBy(xF => xF.Beginn))
                {
                    if (xPos.Beginn > xBis) xBereiche.Add(Bereich(xBis, xPos.Beginn, xFrei, EnumFillType.Solid, 0));
                    // xBis only moves forward, so overlapping or nested positions merge. Example:
                    // period 0–24 h, positions 6–14 and 12–22 give free areas 0–6 and 22–24.
                    if (xPos.Ende > xBis) xBis = xPos.Ende;
                }
                // Free time after the last position up to the end of the period. With no position
                // the whole period is free; without a calendar nothing is marked free.
                if (xBis < xEnde) xBereiche.Add(Bereich(xBis, xEnde, xFrei, EnumFillType.Solid, 0));
            }

            // Downtimes are drawn only for cost centre rows, in red and diagonal on layer 1. The
            // free areas are on layer 0.
            if (xKostst != null && DataStoreManager.WartungsListe != null)
                xBereiche.AddRange(DataStoreManager.WartungsListe.FindAll(xF => xF.KoststItem?.KoststID == xKostst.KoststID && xF.StillstandBis > xStart && xF.Datum < xEnde)
                    .Select(xF => Bereich(xF.Datum, xF.StillstandBis, Color.Red, EnumFillType.Diagonal, 1)));

            xItem.AddGanttAreaItems(xBereiche);

            // The capacity sub-row is found by its Tag. Its bars are only rebuilt when a calendar
            // exists.
            var xKapaZeile = xItem.RessourceItems.FirstOrDefault(xF => Equals(xF.Tag, "KapazitaetsItem"));
            if (xKapaZeile != null && xKalender != null) LoadKapazitaetsDetailanzeigeItems(xKalender, xKapaZeile, xStart, xEnde);
        }

        private static GanttArea Bereich(DateTime xStart, DateTime xEnde, Color xFarbe, EnumFillType xFillType, int xLayer) => new GanttArea
        {
            ID = Guid.NewGuid(),
            Start = xStart,
            End = xEnde,
            TaskID = KAPAZITAET,
            BackgroundColor = xFarbe,
            BackgroundColorTo = xFarbe,
            FillType = xFillType,
            Layer = xLayer
        };

        /// <summary>Zeigt jede Kalenderposition als Balken mit ihrer Kapazität in der Farbe ihrer Schicht.</summary>
        public static void LoadKapazitaetsDetailanzeigeItems(BOTerminierungKalender xKalender, RessourceItem xItem,
            DateTime xStart = default(DateTime), DateTime xEnde = default(DateTime))
        {
            if (xKalender == null || xItem == null) return;
            // No end date means no upper limit. A default start (DateTime.MinValue) means no lower
            // limit.
            if (xEnde == default(DateTime)) xEnde = DateTime.MaxValue;
            // Removal runs over a copy, because items are removed from the row during the loop.
            foreach (var xAlt in xItem.GetTimebarItems().ToList()) xItem.RemoveTimebarItem(xAlt);
            foreach (var xPos in xKalender.KalenderPos.Where(xF => !xF.IsDeleted && xF.Ende > xStart && xF.Beginn < xEnde))
            {
                var xFarbe = xPos.Schicht != null ? Color.FromArgb(xPos.Schicht.Color) : Color.LightSteelBlue;
                xItem.AddTimebarItem(new GanttTimebarItem
                {
                    ID = Guid.NewGuid(),
                    Start = xPos.Beginn,
                    End = xPos.Ende,
                    Text = xPos.Kapazitaet.ToString("0.##"),
                    BackgroundColor = xFarbe,
                    BackgroundColorTo = xFarbe,
                    Locked = true,
                    Tag = xPos
                });
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Stellt die Grafikvariante ein (Reihenfolge wie ubEnumGrafikVariante bzw. die Auswahlbox):
        /// unter der Planungstafel Durchlauf und/oder Gebirge, Struktur, Gesamtansicht, Ressourcen oder
        /// Schichtplaner, oder nur die Balken.
        /// </summary>
        public static void SetLayout(int xVariante)
        {
            // A negative value is ignored, e.g. an empty selection in the combo box. The variant
            // is saved before it is applied.
            if (xVariante < 0 || HauptSplitContainer == null) return;
            var xVar = (ubEnumGrafikVariante)xVariante;
            SettingsHelper.ExtSetting.GrafikVariante = xVar;

            // With bars only, the lower area is hidden and nothing else is set up.
            HauptSplitContainer.Panel2Collapsed = xVar == ubEnumGrafikVariante.Balken;
            if (xVar == ubEnumGrafikVariante.Balken) return;

            Control xUnten;
            switch (xVar)
            {
                // This variant has no graphic below, only the Gebirge.
                case ubEnumGrafikVariante.BalkenGebirge: xUnten = null; break;
                case ubEnumGrafikVariante.BalkenStruktur: xUnten = SchedStrukturManager.ManageScheduleStruktur; break;
                case ubEnumGrafikVariante.BalkenRessource: xUnten = schedRessourcenManager.ManageScheduleRessourcen; break;
                case ubEnumGrafikVariante.BalkenGesamtansicht: xUnten = schedGesamtansichtManager.ManageScheduleGesamtansicht; break;
                case ubEnumGrafikVariante.BalkenSchichtplaner: xUnten = SchedSchichtplanerManager.ManageScheduleSchichtplaner; break;
                // Everything else, including DreierGrafik, shows the Durchlauf below.
                default: xUnten = SchedDurchlaufManager.ManageScheduleDurchlauf; break;
            }

            var xInnen = schedGebirgeManager.HauptSplitContainer;
            // Only the chosen graphic stays visible in the lower panel; with null, all are hidden.
            foreach (Control xControl in xInnen.Panel2.Controls) xControl.Visible = xControl == xUnten;
            var xMitGebirge = xVar == ubEnumGrafikVariante.DreierGrafik || xVar == ubEnumGrafikVariante.BalkenGebirge;
            // Inner split: Panel1 holds the Gebirge and Panel2 the lower graphic. At least one of
            // them stays open.
            xInnen.Panel2Collapsed = xUnten == null;
            xInnen.Panel1Collapsed = !xMitGebirge;
            if (xMitGebirge) schedGebirgeManager.SetVisible(true);
            if (SchedGanttManager.ManageScheduleGantt != null)
                SchedGanttManager.ScrollHandling(SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue, 0);
        }

        public static void SetupPlausiButton()
        {
            if (PlausiButton == null) return;
            var xAktiv = SettingsHelper.IntSetting.PlausipruefungAktiv;
            PlausiButton.Checked = xAktiv;
            PlausiButton.Image = xAktiv ? Resources.checkedGreen : Resources.crossRed;
            PlausiButton.ToolTipText = xAktiv ? "Plausibilitätsprüfung ist aktiv" : "Plausibilitätsprüfung ist inaktiv";
        }

        /// <summary>
        /// Füllt die Vorschlagsliste der Schnellsuche mit "BA" und "BA/Pos" der Arbeitsgänge in der
        /// Grafik. Hat das Feld gerade den Fokus, wird die Liste bis zum Verlassen in Tag geparkt.
        /// </summary>
        public static void LoadSearchSuggestions(ToolStripTextBox xSuchfeld, IEnumerable<ubBoArbeitsgang> xArbeitsgaenge = null)
        {
            if (xSuchfeld == null) return;
            var xVorschlaege = new AutoCompleteStringCollection();
            List<ubBoArbeitsgang> xListe;
            // The global list is locked even when a list is passed in.
            lock (DataStoreManager.ArbeitsgangList)
                xListe = (xArbeitsgaenge ?? DataStoreManager.ArbeitsgangList).Where(xF => xF.DbiRefArbgangAddedToGraphic && xF.BetaufItem != null).ToList();
            // Each operation gives "order" and "order/position", e.g. 4711 position 20 gives
            // "4711" and "4711/20". Distinct drops order numbers shared by several operations.
            xVorschlaege.AddRange(xListe.Select(xF => xF.BetaufItem.Betaufnr.ToString())
                .Concat(xListe.Select(xF => $"{xF.BetaufItem.Betaufnr}/{xF.Arbposnr}")).Distinct().ToArray());
            xSuchfeld.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            xSuchfeld.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Replacing the source while the user types is avoided: the list waits in Tag until
            // the field is left.
            if (xSuchfeld.Focused) xSuchfeld.Tag = xVorschlaege;
            else xSuchfeld.AutoCompleteCustomSource = xVorschlaege;
        }

        #endregion

        #region Aktualisieren

        public static void RefreshGui()
        {
            var xAg = TsSelectedAg?.Tag as ubBoArbeitsgang;
            SchedGanttManager.ManageScheduleGantt?.Refresh();
            if (schedGebirgeManager.ManageScheduleGebirge != null) schedGebirgeManager.ubRefresh();
            // Durchlauf and Struktur depend on the selected operation. Ressourcen is reloaded even
            // without one, but only when its variant is shown.
            if (xAg != null && SchedDurchlaufManager.ManageScheduleDurchlauf != null) SchedDurchlaufManager.LoadBalken(xAg);
            if (xAg != null && SchedStrukturManager.ManageScheduleStruktur != null) SchedStrukturManager.LoadBalken(xAg);
            if (schedRessourcenManager.ManageScheduleRessourcen != null && SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
                schedRessourcenManager.LoadBalken(xAg);
            SchedGanttManager.RefreshMaschinenlistenAsync();
            RefreshWorkflow();
            RefreshToolstripItems();
            RefreshPoolplaner();
            RefreshMeldungen();
            RefreshKonfliktauswertung();
        }

        /// <summary>Zählt die offenen Workflow-Eingänge neu (nur VFP) und zeigt sie an der Schaltfläche.</summary>
        public static void RefreshWorkflow()
        {
            // Only for the VFP data source. An open workflow window reloads itself instead of the
            // counter.
            if (!SettingsHelper.MainSetting.MajestyVFPAktiv || TsWorkflowButton == null) return;
            if (WrkflwForm != null && !WrkflwForm.IsDisposed)
            {
                WrkflwForm.DoLoadData();
                return;
            }
            DataStoreManager.WorkflowIncomingItems = BusinessLayer.DataAccess.MajestyVfp.VfpDataHandler.GetAvWorkflowDataOffeneBetriebsauftrage();
            // Red marks open entries; 0 shows black.
            TsWorkflowButton.ForeColor = DataStoreManager.WorkflowIncomingItems > 0 ? Color.Red : Color.Black;
            TsWorkflowButton.Text = $@"Workflow ({DataStoreManager.WorkflowIncomingItems})";
        }

        /// <summary>
        /// Buttons are matched by their function name, so both bars can hold several.
        /// </summary>
        private static IEnumerable<ToolStripItem> NeueBaItems() =>
            new[] { CustomizedToolstrip, CustomizedToolstrip2 }.Where(xF => xF != null).SelectMany(xF => xF.Items.Cast<ToolStripItem>())
                .Where(xF => (xF.Tag as ubBoFunktionen)?.Funktion == ubEnumFuncAnzeige.NeueBA.ToString());

        /// <summary>
        /// Zeigt an den Schaltflächen "Neue BA" der eigenen Werkzeugleisten die Zahl der neuen
        /// Betriebsaufträge (alle Arbeitsgänge noch nicht angemeldet) und lässt sie blinken, solange es welche gibt.
        /// </summary>
        public static void RefreshToolstripItems()
        {
            // Without such buttons, blinking is stopped.
            var xItems = NeueBaItems().ToList();
            if (xItems.Count == 0)
            {
                NeueBaToolstripFlashingTimer.Enabled = false;
                return;
            }
            int xAnzahl;
            lock (DataStoreManager.BetaufList)
                xAnzahl = DataStoreManager.BetaufList.Count(xF => xF.ArbgangListe.Count > 0 &&
                                                                  xF.ArbgangListe.All(xA => xA.Zustand == ubEnumArbgangZustand.Unbearbeitet && !xA.istIstArbgang()));
            foreach (var xItem in xItems)
            {
                xItem.Text = $"{((ubBoFunktionen)xItem.Tag).Text} ({xAnzahl})";
                // With no new orders the colour is reset, since the timer may stop while the text
                // is red.
                if (xAnzahl == 0) xItem.ForeColor = SystemColors.ControlText;
            }
            NeueBaToolstripFlashingTimer.Enabled = xAnzahl > 0;
        }

        /// <summary>Lädt die Planungsflächen eines offenen Poolplaners neu.</summary>
        public static void RefreshPoolplaner()
        {
            var xForm = SchedPoolplanerManager.PoolplanerForm;
            if (xForm == null || xForm.IsDisposed) return;
            foreach (var xControl in AlleControls(xForm).OfType<lanveNiaPoolplanerControl>()) xControl.LoadData();
        }

        /// <summary>
        /// Walks all descendants recursively, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> AlleControls(Control xParent) =>
            xParent.Controls.Cast<Control>().SelectMany(xF => AlleControls(xF).Prepend(xF));

        public static void RefreshMeldungen() => Manager.RefreshManagerModules.RefreshManagerMeldungenModule.ShowMeldungen();

        /// <summary>Eine offene Konfliktauswertung rechnet alles neu (über ihre Methode doRefreshAll).</summary>
        public static void RefreshKonfliktauswertung()
        {
            if (RefKonfliktauswertung == null || RefKonfliktauswertung.IsDisposed) return;
            // Called by name; without a public method doRefreshAll nothing happens.
            RefKonfliktauswertung.GetType().GetMethod("doRefreshAll")?.Invoke(RefKonfliktauswertung, null);
        }

        /// <summary>
        /// Meldet Maschinenlisten dieses Leitstands, die ein anderer Benutzer zur Planung gesperrt hat,
        /// jeweils einmal je Sperre.
        /// </summary>
        public static void CheckTableLockings()
        {
            if (HandleForm == null || HandleForm.IsDisposed) return;
            // Called from another thread, it posts itself to the UI thread and returns.
            if (HandleForm.InvokeRequired)
            {
                HandleForm.BeginInvoke(new Action(CheckTableLockings));
                return;
            }
            var xAktuell = new HashSet<string>();
            // Only the machine lists owned by the main window are checked.
            foreach (var xListe in HandleForm.OwnedForms.OfType<lanveNiaBrowse>().Where(xF => xF.RefMaschine != null))
            {
                var xInfo = new TableLockingInfo();
                if (!TableLockingManager.IsTableLocked(xListe.RefMaschine, ref xInfo)) continue;
                var xSchluessel = xInfo.Maschine + "|" + xInfo.Username;
                xAktuell.Add(xSchluessel);
                // A lock is reported once while it lasts; if it goes away and comes back, it is
                // reported again.
                if (_GemeldeteSperren.Contains(xSchluessel)) continue;
                NotificationManager.ShowNotification($"Die Tabelle {xListe.Text} ist seit {xInfo.Zeitpunkt} Uhr durch den Benutzer {xInfo.Username} zur Planung gesperrt!", ubEnumHinweisArt.AllgemeinerHinweis);
            }
            // The set is replaced by the current locks, so lifted locks drop out.
            _GemeldeteSperren.Clear();
            _GemeldeteSperren.UnionWith(xAktuell);
        }

        #endregion

        #region Profile, Prüfsumme, Einstellungen, Beenden

        /// <summary>Prüfsumme eines Hashwerts; sie hängt nicht vom Vorzeichen ab (Quersumme des Betrags).</summary>
        public static int GetPruefSumme(int xWert) => Math.Abs((long)xWert).ToString().Sum(xF => xF - '0');

        /// <summary>Alle Profile, für die Einstellungen bestehen, dazu das aktuelle.</summary>
        private static IEnumerable<string> Profile()
        {
            // The current profile is always listed, even without saved settings.
            var xProfile = new List<string> { CurrentProfile };
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                // With .NET each settings row is one profile; names are trimmed.
                using (var xTabelle = new QueryManagerDotNet().GetDatatableByQuery("SELECT [user] FROM tab_sys_LeitstandExternalSetting"))
                    xProfile.AddRange(xTabelle.Rows.Cast<DataRow>().Select(xF => xF["user"].ToString().Trim()));
            }
            else if (!string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath))
            {
                // The settings folder lies next to the data path with the data set ID removed.
                // Files are named prefix, profile, ".xml", e.g. prefix + "Planung.xml" gives
                // "Planung".
                var xOrdner = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/");
                var xPrefix = "lanveNiaExtsettings" + SettingsHelper.MainSetting.CurrentDBFSID + "~";
                if (Directory.Exists(xOrdner))
                    xProfile.AddRange(Directory.GetFiles(xOrdner).Select(Path.GetFileName)
                        .Where(xF => xF.StartsWith(xPrefix) && xF.EndsWith(".xml"))
                        .Select(xF => xF.Substring(xPrefix.Length, xF.Length - xPrefix.Length - 4)));
            }
            // Empty names and duplicates are dropped, and the list is sorted.
            return xProfile.Where(xF => xF != string.Empty).Distinct().OrderBy(xF => xF);
        }

        public static void LoadProfiles(ToolStripDropDownItem xProfilAuswahl)
        {
            if (xProfilAuswahl == null) return;
            xProfilAuswahl.DropDownItems.Clear();
            foreach (var xProfil in Profile())
            {
                var xItem = new ToolStripMenuItem(xProfil) { Checked = xProfil == CurrentProfile };
                xItem.Click += (xS, xE) => WechsleProfil(xProfil, xProfilAuswahl);
                xProfilAuswahl.DropDownItems.Add(xItem);
            }
        }

        /// <summary>Speichert die Einstellungen des aktuellen Profils, lädt die des gewählten und wendet sie an.</summary>
        private static void WechsleProfil(string xProfil, ToolStripItem xAnzeige)
        {
            if (xProfil == CurrentProfile) return;
            // A profile listed in ProfilWechselVerhindern cannot switch to another profile.
            if (SettingsHelper.BerechtigungenSetting != null && SettingsHelper.BerechtigungenSetting.ProfilWechselVerhindern.IndexOf(CurrentProfile) > -1)
            {
                MessageBox.Show(TextRessource.ProfilwechselIstNichtErlaubt, TextRessource.Leitstand, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Saved while the old profile is still current, so its settings are kept before the
            // new ones are loaded.
            SpeichereEinstellungen();
            CurrentProfile = xProfil;
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                SettingsHelperDotNet.LoadInternalSettingFromXML(xProfil);
                SettingsHelperDotNet.LoadExternalSettingFromXML(xProfil);
            }
            else
            {
                SettingsHelper.LoadInternalSettingFromXML(xProfil, false);
                SettingsHelper.LoadExternalSettingFromXML(xProfil, false);
            }
            xAnzeige.Text = xProfil;
            // Read-only access follows the new profile.
            NurLeseZugriff = SettingsHelper.BerechtigungenSetting != null && SettingsHelper.BerechtigungenSetting.NurLesezugriffListe.IndexOf(xProfil) > -1;
            // The toolbars are rebuilt from the new lists before the settings are applied.
            LoadUserToolstrip(true);
            ApplySettingsManager.ApplySettings();
        }

        private static void SpeichereEinstellungen()
        {
            // Without loaded settings nothing is written.
            if (SettingsHelper.IntSetting == null || SettingsHelper.ExtSetting == null) return;
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                SettingsHelperDotNet.SetInternalSetting2XML();
                SettingsHelperDotNet.SetExternalSetting2XML();
            }
            else
            {
                SettingsHelper.SetInternalSetting2XML(false);
                SettingsHelper.SetExternalSetting2XML(false);
            }
        }

        public static void OpenSettings()
        {
            using (var xEinstellungen = new lanveNiaSettings())
                xEinstellungen.ShowDialog(HandleForm);
        }

        /// <summary>
        /// Beendet (oder startet neu) den Leitstand. Bei ungespeicherten Änderungen wird gefragt
        /// (ohne Rückfrage wird gespeichert); das Speichern ruft Exit danach erneut. Liefert false,
        /// solange nicht beendet werden darf.
        /// </summary>
        public static bool Exit(bool xNeustart, bool xOhneRueckfrage)
        {
            // Once the exit has started, later calls return true at once without running the
            // cleanup again.
            if (_ExitLaeuft) return true;
            // A restart requested before a save round is kept for the call that follows the save.
            xNeustart |= _NeustartNachSpeichern;
            // Never exits during a save; the message is shown only when a prompt is allowed.
            if (InSaveMode)
            {
                if (!xOhneRueckfrage)
                    MessageBox.Show(TextRessource.EsWirdAktuellEinSpeichervorgangAusgefuehrtBitteWartenSieBisDieserBeendetIst, TextRessource.Leitstand, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Read-only profiles are never asked, and their changes are dropped.
            if (DatenVeraendert && !NurLeseZugriff)
            {
                var xAntwort = xOhneRueckfrage
                    ? DialogResult.Yes
                    : MessageBox.Show(TextRessource.EsWurdenBalkenVeraendertSollendieAenderungenGespeichertWerdenBevorDieGrafischeKapzitaetsplanungBeendetWird,
                        TextRessource.Leitstand, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (xAntwort == DialogResult.Cancel) return false;
                if (xAntwort == DialogResult.Yes)
                {
                    _NeustartNachSpeichern = xNeustart;
                    // Exit ends here with false; the restart flag travels to the call that comes
                    // after the save.
                    new SaveManager().SaveArbgaenge(xOhneRueckfrage, true, true);
                    return false;
                }
            }

            // Set before cleanup, so calls made during shutdown return at once.
            _ExitLaeuft = true;
            Cursor.Current = Cursors.WaitCursor;
            // A failing cleanup is logged and does not stop the exit.
            try
            {
                SpeichereEinstellungen();
                TableLockingManager.RemoveAllMyTableLockings();
                // With VFP the user's .ini file in the settings folder is removed.
                if (SettingsHelper.MainSetting.MajestyVFPAktiv && !string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath))
                    File.Delete(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                        "LeitstandDotNetSettings/" + SettingsHelper.ActualUserName + ".ini"));
            }
            catch (Exception xEx)
            {
                ExceptionLogger.LogException(xEx);
            }

            NeueBaToolstripFlashingTimer.Enabled = false;
            if (RefMdebdeRefreshTimer != null) RefMdebdeRefreshTimer.Enabled = false;
            if (RefNotifyIcon != null) RefNotifyIcon.Visible = false;
            // Closed over a copy, so the lists can change while the forms close.
            foreach (var xForm in ListNotificationForms.Concat(ListRtfNotificationForms).Where(xF => !xF.IsDisposed).ToList()) xForm.Close();

            if (xNeustart) Application.Restart();
            else Application.Exit();
            return true;
        }

        #endregion
    }
}
