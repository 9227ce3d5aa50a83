/*
 * Handles the main scheduling form's menu, toolbar, tray-icon and timer events. Most handlers
 * either pass a function code to SchedMainManager.CallFunktion or open a secondary window owned by
 * SchedMainManager.HandleForm. The time-scale handlers keep each toolbar button and its menu item
 * in step, apply the unit and zoom distance from SettingsHelper.IntSetting, and scroll back to the
 * date that was first visible before the switch. Save and StartFullscreenMode both honour the
 * read-only settings, and StartFullscreenMode also lays out the main panel. Timers drive MDE/BDE
 * refresh, reminder checks, today-line alignment and a login timestamp file, while the First/Last
 * buttons move the selection through _SkipArbgangList using _ActualArbgangIndex.
 */
using System;
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;
using BRIRITOR.Definitions;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Terminierung;
using Microsoft.Web.WebView2.Core;

using System.Windows.Threading;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class GrafRessource : lanveNiaForm, IMessageFilter
    {
        private void GrafRessource_Resize(object sender, EventArgs e)
        {
            // The Gantt list width comes from the settings, so each resize restores it for all
            // four charts; until the list was dragged (0) they keep the width they were built with.
            if (SettingsHelper.IntSetting.GanttListWidth <= 0) return;
            GrafManager.schedGebirgeManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
            GrafManager.SchedDurchlaufManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
            GrafManager.SchedStrukturManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
            GrafManager.schedRessourcenManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);

            // The list width above is set on every resize, but the charts are only redrawn when
            // the window ends up maximized.
            if (WindowState == FormWindowState.Maximized)
            {
                SchedGanttManager.ManageScheduleGantt.RefreshGraphs();
            }
        }

        /// <summary>
        /// Year scale, chosen from the menu. The guard means only the item being checked does any
        /// work. Setting the other items to false raises their CheckedChanged, but their own guards
        /// return at once. Re-assigning true to this item raises nothing because its value does not
        /// change.
        /// </summary>
        private void JahrToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            if (!jahrToolStripMenuItem.Checked) return;

            // Read before the scale changes so that ScrollToStartDate at the end can bring the
            // user back to the same date in the new scale.
            var xDate = SchedGanttManager.FirstVisibleDateTime();

            YearTimeType.Checked = true;
            jahrToolStripMenuItem.Checked = true;

            MonthTimeType.Checked = false;
            monatToolStripMenuItem.Checked = false;

            WeekTimeType.Checked = false;
            wocheToolStripMenuItem.Checked = false;

            DayTimeType.Checked = false;
            tagToolStripMenuItem.Checked = false;

            // The year view uses months as its unit with 8 as the second argument; the month view
            // uses weeks with 8 and the day view uses days with 40.
            SchedMainManager.SetTimeType(EnumTimeType.Months, 8, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceJahr);
            // The zoom control on the custom toolstrip may not exist; when it does, it is set to
            // the stored year distance so it shows the zoom just applied.
            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
            {
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceJahr;
            }

            SchedMainManager.ScrollToStartDate(xDate);
        }

        private void KapazitaetsauslastungToolStripMenuItemClick1(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Kapazitaetsauslastung);
        }

        private void KonfigurationToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            new lanveNiaUserToolstripConfig(ubEnumUserToolStripArt.Normal)
            {
                Owner = SchedMainManager.HandleForm
            }.Show();
        }

        private void KonfliktauswertungToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Konfliktauswertung);
        }

        private void LagerbestandGrafischHervorhebenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            LagerFarbenManager.LagerBalkenFarbenAsync(lagerbestandGrafischHervorhebenToolStripMenuItem.Checked);
        }

        private void LizenzierungToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            var xForm = new lanveNiaLicensing();
            xForm.ShowDialog();
        }

        private void MaschinenhallenKonfigurationClick(object xSender, EventArgs xE)
        {
            new MaschinenhallenKonfigurator
            {
                Owner = SchedMainManager.HandleForm
            }.Show();
        }

        /// <summary>
        /// Hall entries are recognised by a non-null Tag; untagged static items such as the
        /// configuration entry stay. After RemoveAt the next item slides into slot xI, so xI is
        /// decremented to test that slot again. Example: [Konfig, HalleA, HalleB] removes HalleA at
        /// 1, HalleB moves to 1, xI returns to 0 and then 1, and HalleB is removed, leaving
        /// [Konfig].
        /// </summary>
        private void MaschinenhalleToolStripMenuItemDropDownOpening(object xSender, EventArgs xE)
        {
            for (int xI = 0; xI < maschinenhalleToolStripMenuItem.DropDownItems.Count; xI++)
            {
                if (maschinenhalleToolStripMenuItem.DropDownItems[xI].Tag != null)
                {
                    maschinenhalleToolStripMenuItem.DropDownItems.RemoveAt(xI);
                    xI--;
                }
            }

            // Rebuilt on every opening from the current settings, so halls added or renamed
            // meanwhile show up. Each item carries its hall object in Tag for
            // MaschinenhallenMenuitemClick.
            foreach (ubBoMaschinenhalle xHalle in SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen)
            {
                var xItem = new ToolStripMenuItem { Text = xHalle.Hallenname, Tag = xHalle };
                xItem.Click += MaschinenhallenMenuitemClick;
                maschinenhalleToolStripMenuItem.DropDownItems.Add(xItem);
            }
        }

        private void MenuItemClick(object xSender, EventArgs xE)
        {
            if (!(xSender is ToolStripMenuItem xMenuItem)) return;


            // Only forms whose direct base type is lanveNiaForm match this check; forms further
            // down the hierarchy do not.
            if (xMenuItem.Tag.GetType().BaseType == typeof(lanveNiaForm))
            {
                // The as-cast gives null for anything that is not a lanveNiaForm, and both calls
                // are then skipped.
                var xForm = xMenuItem.Tag as lanveNiaForm;
                xForm?.BringToFront();
                if (xForm != null) xForm.Focus();
            }


            // Browser windows are handled by a separate type check that does not depend on the
            // base-type test above.
            if (!(xMenuItem.Tag is lanveNiaBrowse xBrowser)) return;


            xBrowser.BringToFront();
            xBrowser.Focus();
        }

        /// <summary>
        /// Month scale from the menu; same sequence as the year handler but with weeks as the unit
        /// and TimeDistanceMonat as the zoom distance.
        /// </summary>
        private void MonatToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            if (!monatToolStripMenuItem.Checked) return;

            var xDate = SchedGanttManager.FirstVisibleDateTime();

            YearTimeType.Checked = false;
            jahrToolStripMenuItem.Checked = false;

            MonthTimeType.Checked = true;
            monatToolStripMenuItem.Checked = true;

            WeekTimeType.Checked = false;
            wocheToolStripMenuItem.Checked = false;

            DayTimeType.Checked = false;
            tagToolStripMenuItem.Checked = false;

            SchedMainManager.SetTimeType(EnumTimeType.Weeks, 8, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceMonat);
            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
            {
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceMonat;
            }

            SchedMainManager.ScrollToStartDate(xDate);
        }

        /// <summary>
        /// Toolbar counterpart of the month menu item with identical steps, so a change to either
        /// handler has to be made in both to keep the scales consistent.
        /// </summary>
        private void MonthTimeTypeCheckedChanged(object xSender, EventArgs xE)
        {
            if (!MonthTimeType.Checked) return;

            var xDate = SchedGanttManager.FirstVisibleDateTime();

            // Checked
            YearTimeType.Checked = false;
            jahrToolStripMenuItem.Checked = false;

            MonthTimeType.Checked = true;
            monatToolStripMenuItem.Checked = true;

            WeekTimeType.Checked = false;
            wocheToolStripMenuItem.Checked = false;

            DayTimeType.Checked = false;
            tagToolStripMenuItem.Checked = false;

            SchedMainManager.SetTimeType(EnumTimeType.Weeks, 8, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceMonat);
            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
            {
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceMonat;
            }

            SchedMainManager.ScrollToStartDate(xDate);
        }

        private void MultiterminierungToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Multiterminierung);
        }

        /// <summary>
        /// Shows the NeueBA display through a fresh options manager; nothing is kept between
        /// clicks.
        /// </summary>
        private void NeueBetriebsauftraegeToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            var xArbGangFunkMgr = new ArbgangFunktionenOptionenManager();
            xArbGangFunkMgr.Anzeige(ubEnumFuncAnzeige.NeueBA);
        }

        private void NeuerungenToolStripMenuItemNeuerungenClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Neuerungen);
        }

        /// <summary>
        /// Restores the form from the tray: it is shown, made visible and then maximized.
        /// </summary>
        private void NotifyContextMenuAnzeigenClick(object xSender, EventArgs xE)
        {
            Show();
            Visible = true;
            WindowState = FormWindowState.Maximized;
        }

        private void NotifyContextMenuBeendenClick(object xSender, EventArgs xE)
        {
            Close();
        }

        /// <summary>
        /// Same refresh call as the MDE/BDE timer tick, but without stopping the timer or updating
        /// the tooltip time.
        /// </summary>
        private void NotifyContextMenuRefreshClick(object xSender, EventArgs xE)
        {
            var xRefreshMgr = new RefreshManager();
            xRefreshMgr.RefreshMdebde(toolStripButtonRefresh, false);
        }

        /// <summary>
        /// The balloon's meaning is carried in the icon's Tag. Only the NeueEinstellungen kind
        /// reloads both the internal and the external settings for the current profile and then
        /// reports success in a new balloon on notifyIcon. Other tags are ignored.
        /// </summary>
        private void NotifyIconBalloonTipClicked(object xSender, EventArgs xE)
        {
            var xNotify = xSender as NotifyIcon;
            if (xNotify?.Tag == null) return;

            if (xNotify.Tag.ToString() == ubEnumHinweisArt.NeueEinstellungen.ToString())
            {
                SettingsHelper.LoadInternalSettingFromXML(SchedMainManager.CurrentProfile, true);
                SettingsHelper.LoadExternalSettingFromXML(SchedMainManager.CurrentProfile, true);

                notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon.BalloonTipText = TextRessource.DieNeuenEinstellungenWurdenErfolgreichImportiert;
                notifyIcon.BalloonTipTitle = TextRessource.Leitstand;

                notifyIcon.ShowBalloonTip(20);
            }
        }

        /// <summary>
        /// Every other entry in the variant drop-down is unchecked by comparing captions, so
        /// entries with the same caption as this one would stay checked. The variant itself is
        /// applied by selecting index 1 in cmbGrafikvariante.
        /// </summary>
        private void NurBalkeneinfachToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            foreach (ToolStripMenuItem xMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
            {
                if (xMenuItem.Text != nurBalkeneinfachToolStripMenuItem.Text)
                {
                    xMenuItem.Checked = false;
                }
            }

            cmbGrafikvariante.SelectedIndex = 1;
        }

        /// <summary>
        /// Redo button and menu entry are enabled exactly while the redo list holds at least one
        /// step.
        /// </summary>
        private void RedoListCountChangeEvent(object xSender, EventArgs xE)
        {
            if (SchedGanttManager.RedoList.Count > 0)
            {
                tsRedo.Enabled = true;
                wiederherstellenToolStripMenuItem.Enabled = true;
                return;
            }
            tsRedo.Enabled = false;
            wiederherstellenToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The running timer and the stored setting both follow the item's checked state, so they
        /// cannot disagree after a toggle.
        /// </summary>
        private void RefreshMdebdeTimerButtonCheckedChanged(object xSender, EventArgs xE)
        {
            var xMenuItem = xSender as ToolStripMenuItem;
            if (xMenuItem == null) return;

            timerRefreshBDEMDE.Enabled = xMenuItem.Checked;
            SettingsHelper.IntSetting.MDEBDETimerAktiv = xMenuItem.Checked;
        }

        private void RessourcengrafikToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.EinzelansichtRessourcen);
        }

        /// <summary>
        /// Wait cursor shown only for the duration of the undo call.
        /// </summary>
        private void RueckgängigToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Cursor.Current = Cursors.WaitCursor;
            UndoRedoManager.UbUndo();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves the changed operations after an optional confirmation.
        /// </summary>
        internal void Save()
        {
            // && binds tighter than ||, so saving is skipped when access is read-only, or when in
            // fullscreen with FullscreenReadonly set; fullscreen alone does not block it.
            if (SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly) return;

            if (!SettingsHelper.ExtSetting.SaveSicherheitsabfrageInaktiv)
            {
                // Answering No leaves _LastSave and the tooltip unchanged.
                if (MessageBox.Show(TextRessource.SollenDieAenderungenWirklichGespeichertWerden,
                                    TextRessource.Speichern,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) ==
                    DialogResult.No) return;
            }

            // Recorded before SaveArbgaenge runs, so the tooltip shows when the save started, not
            // when it ended.
            _LastSave = DateTime.Now;

            Cursor.Current = Cursors.WaitCursor;

            var xSaveMgr = new SaveManager();
            xSaveMgr.SaveArbgaenge(false, true, false);

            Cursor.Current = Cursors.Default;

            // The time is formatted with the current culture's default date format.
            toolStripButtonSave.ToolTipText = string.Format("Alle Änderungen speichern (Letzter Speichervorgang: {0} Uhr)",
                                                            _LastSave);
        }

        private void schichtplanerToolStripMenuItem_Click(object xSender, EventArgs xE)
        {
            new lanveNiaSchichtplaner
            {
                Owner = SchedMainManager.HandleForm
            }.Show();
        }

        private void ScrollToTodayClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Heute);
        }

        /// <summary>
        /// Toggles the calendar window. When the button is already checked and a window exists,
        /// that window is closed and the field cleared. In every other case a new window is created
        /// and the field is overwritten.
        /// </summary>
        private void ShowCalendarClick(object xSender, EventArgs xE)
        {
            if (showCalendar.Checked && _KalenderAuswahl != null)
            {
                _KalenderAuswahl.Close();
                _KalenderAuswahl = null;
                return;
            }

            _KalenderAuswahl = new lanveNiaKalenderAuswahl
            {
                Owner = SchedMainManager.HandleForm
            };
            // The Closed handler is attached so the form can react when the user closes the window
            // directly.
            _KalenderAuswahl.Closed += _KalenderAuswahl_Closed;
            _KalenderAuswahl.Show();

            if (xSender is ToolStripButton xToolStripBtn)
            {
                var xFrm = SchedMainManager.HandleForm;
                var xBoundPoint = xToolStripBtn.Bounds.Location;
                var xLoc = xFrm.PointToScreen(xBoundPoint);

                // The window is placed 22 px right of and 44 px below the converted point.
                // Example: a converted point of (500, 120) puts the window at (522, 164). Senders
                // other than a ToolStripButton keep the default location.
                var xDefaultLoc = new Point {X = xLoc.X + 22, Y = xLoc.Y + 44};
                _KalenderAuswahl.Location = xDefaultLoc;
            }

            showCalendar.Checked = true;
        }

        private void SimulationToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Simulation);
        }

        /// <summary>
        /// The save button image signals whether auto-save is on, and the setting follows the
        /// checkbox directly.
        /// </summary>
        private void SpeicherautomatikAktivToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.SpeicherAutomatikAktiv = speicherautomatikAktivToolStripMenuItem.Checked;
            SchedMainManager.TsSave.Image = SettingsHelper.ExtSetting.SpeicherAutomatikAktiv ? Resources.floppyRed : Resources.SaveNew;
        }

        private void SpeichernToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Save();
        }

        /// <summary>
        /// Switches the form into fullscreen.
        /// </summary>
        private void StartFullscreenMode()
        {
            // The current panel height and top are stored first so the manager has the
            // pre-fullscreen layout; they are overwritten below.
            _FullScreenMgr.PanelHeight = HauptPanel.Height;
            _FullScreenMgr.PanelTop = HauptPanel.Top;
            _FullScreenMgr.Maximize(this);
            SchedMainManager.InFullScreenMode = true;

            // Each strip is hidden only when its fullscreen setting says so; the status strip is
            // always hidden.
            if (!SettingsHelper.ExtSetting.FullscreenShowMenu) Hauptmenue.Visible = false;
            if (!SettingsHelper.ExtSetting.FullscreenShowToolstrip) werkzeugleiste.Visible = false;
            if (!SettingsHelper.ExtSetting.FullscreenShowCustomizedToolstrip)
            {
                CustomizedToolstrip.Visible = false;
                CustomizedToolstrip2.Visible = false;
            }
            statusStrip.Visible = false;


            // The panel starts at the full form height at top 0. Each strip that stays shown then
            // pushes it down and shrinks it by its own height. Example: Height 800 with the menu
            // at 24 and the toolbar at 25 shown gives Top 49 and Height 751.
            HauptPanel.Height = Height;
            HauptPanel.Top = 0;

            // The menu is tested through its setting rather than Visible, unlike the toolbars
            // below.
            if (SettingsHelper.ExtSetting.FullscreenShowMenu)
            {
                HauptPanel.Top += Hauptmenue.Height;
                HauptPanel.Height -= Hauptmenue.Height;
            }
            if (werkzeugleiste.Visible)
            {
                HauptPanel.Top += werkzeugleiste.Height;
                HauptPanel.Height -= werkzeugleiste.Height;
            }
            if (CustomizedToolstrip2.Visible)
            {
                HauptPanel.Top += CustomizedToolstrip2.Height;
                HauptPanel.Height -= CustomizedToolstrip2.Height;
            }
            if (CustomizedToolstrip.Visible)
            {
                HauptPanel.Top += CustomizedToolstrip.Height;
                HauptPanel.Height -= CustomizedToolstrip.Height;
            }

            // In read-only fullscreen or read-only access, every operation's Gantt object is
            // locked and chart moves in both directions are disabled. The list is locked while it
            // is walked so other code synchronising on it cannot change it mid-loop.
            if (SettingsHelper.ExtSetting.FullscreenReadonly || SchedMainManager.NurLeseZugriff)
            {
                lock (DataStoreManager.ArbeitsgangList)
                {
                    foreach (ubBoArbeitsgang xArbgang in DataStoreManager.ArbeitsgangList)
                    {
                        SchedGanttManager.GetDbiObject(xArbgang.dbiRefArbgang).Locked = true;
                        if (SchedGanttManager.ManageScheduleGantt != null)
                        {
                            SchedGanttManager.ManageScheduleGantt.AllowHorzMoves = false;
                            SchedGanttManager.ManageScheduleGantt.AllowVertMoves = false;
                        }
                    }
                }
            }

            // When enabled, the today-line timer keeps scrolling the chart back to its start date
            // at each tick.
            if (SettingsHelper.ExtSetting.FullscreenTagesdatumAusrichtung)
            {
                timerArrangeTodayLine.Enabled = true;
            }
        }

        private void StrategischeKapaPlanungToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            new lanveNiaStrategischeKapaPlanung()
            {
                Owner = SchedMainManager.HandleForm
            }.Show();
        }

        private void StrukturToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.EinzelansichtStruktur);
        }

        private void TageszettelToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Tageszettel);
        }

        private void TagToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            if (!tagToolStripMenuItem.Checked) return;

            var xDate = SchedGanttManager.FirstVisibleDateTime();

            YearTimeType.Checked = false;
            jahrToolStripMenuItem.Checked = false;

            MonthTimeType.Checked = false;
            monatToolStripMenuItem.Checked = false;

            WeekTimeType.Checked = false;
            wocheToolStripMenuItem.Checked = false;

            DayTimeType.Checked = true;
            tagToolStripMenuItem.Checked = true;

            SchedMainManager.SetTimeType(EnumTimeType.Days, 40, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceTag);
            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
            {
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceTag;
            }

            SchedMainManager.ScrollToStartDate(xDate);
        }

        private void TerminuebersichtToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Terminuebersicht);
        }

        /// <summary>
        /// Calls ScrollToStartDate without a date on every tick while the timer is enabled.
        /// </summary>
        private void TimerArrangeTodayLineTick(object xSender, EventArgs xE)
        {
            SchedMainManager.ScrollToStartDate();
        }

        /// <summary>
        /// Any exception raised while creating the manager or starting the reminder check is
        /// reported to ErrorUploader instead of leaving the timer event.
        /// </summary>
        private void TimerCheckReminderTick(object xSender, EventArgs xE)
        {
            try
            {
                var xReminderMgr = new ReminderManager();
                xReminderMgr.CheckRemindersAsync();
            }
            catch (Exception xEx)
            {
                ErrorUploader.UploadError(xEx);
            }
        }

        /// <summary>
        /// The timer is stopped first so no further tick is raised while this refresh runs. The
        /// tooltip records the time of this tick.
        /// </summary>
        private void TimerRefreshBdemdeTick(object xSender, EventArgs xE)
        {
            timerRefreshBDEMDE.Stop();
            _LastBdemdeRefresh = DateTime.Now;
            toolStripButtonRefresh.ToolTipText = string.Format(TextRessource.VonMDEBDEAktualisierenLetzteAktualisierungUhr,
                                                               _LastBdemdeRefresh);
            var xRefreshMgr = new RefreshManager();
            xRefreshMgr.RefreshMdebde(toolStripButtonRefresh, false);
        }

        /// <summary>
        /// Only when MajestyVFPAktiv is set, the current tick count is written to a per-user .ini
        /// file as a login heartbeat. The file sits in LeitstandDotNetSettings under the data
        /// source path with CurrentDBFSID removed. Example: "D:\Daten\M01" with id "M01" gives
        /// "D:\Daten\LeitstandDotNetSettings/&lt;user&gt;.ini". The file is overwritten each time,
        /// and any I/O error simply skips that tick.
        /// </summary>
        private void timerUserLoginState_Tick(object xSender, EventArgs xE)
        {
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                try
                {
                    using (var xWriter = new StreamWriter(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/" + SettingsHelper.ActualUserName + ".ini"), false))
                    {
                        xWriter.Write(DateTime.Now.Ticks);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Jumps to the first operation in the skip list.
        /// </summary>
        private void ToolStripButtonFirstClick(object xSender, EventArgs xE)
        {
            if (_SkipArbgangList.Count == 0) return;

            ubBoArbeitsgang xLastArbgang = null;
            // An index outside the list throws here and leaves xLastArbgang null, so the method
            // returns without changing the selection.
            try
            {
                xLastArbgang = _SkipArbgangList[_ActualArbgangIndex];
            }
            catch (Exception)
            {
            }

            var xForwardArbGang = _SkipArbgangList.First();

            if (xLastArbgang == null || xForwardArbGang == null) return;

            // The previous operation is deselected before the search selects the target, so only
            // one stays highlighted.
            SchedGanttManager.GetDbiObject(xLastArbgang.dbiRefArbgang).IsSelected = false;

            SearchTimeBarItem.SearchForArbgang(xForwardArbGang.BetaufItem.Betaufnr.ToString(),
                                               xForwardArbGang.Arbposnr,
                                               false);

            // Skiphandling receives the new target after it has been searched for and selected.
            Skiphandling(xForwardArbGang);
        }

        /// <summary>
        /// Mirror of the First handler for the last operation in the skip list. The current entry
        /// is resolved the same way, and the method returns when it cannot be found.
        /// </summary>
        private void ToolStripButtonLastClick(object xSender, EventArgs xE)
        {
            if (_SkipArbgangList.Count == 0) return;

            ubBoArbeitsgang xLastArbgang = null;
            try
            {
                xLastArbgang = _SkipArbgangList[_ActualArbgangIndex];
            }
            catch (Exception)
            {
            }

            if (xLastArbgang == null) return;
            var xForwardArbGang = _SkipArbgangList.Last();
            if (xForwardArbGang == null) return;

            SchedGanttManager.GetDbiObject(xLastArbgang.dbiRefArbgang).IsSelected = false;

            SearchTimeBarItem.SearchForArbgang(xForwardArbGang.BetaufItem.Betaufnr.ToString(),
                                               xForwardArbGang.Arbposnr,
                                               false);

            Skiphandling(xForwardArbGang);
        }
    }
}
