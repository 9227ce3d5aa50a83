using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
	public partial class GrafRessource : lanveNiaForm, IMessageFilter
	{
		#region  Initialisierung
		public GrafRessource(bool xModernDesign = false, bool xAutoAps = false)
		{
			InitializeComponent();

			SchedMainManager.HandleForm = this;
			Text = TextRessource.GrafischeKapazitaetsplanung;

			#region Kontextmenu für die Tray Icons
			// Create the right menu
			var rightMenu = new ContextMenuStrip();
			var rightMenuItem1 = new ToolStripMenuItem("Graf. Ressourcenplan. anzeigen");
			rightMenu.Items.Add(rightMenuItem1);
			rightMenuItem1.Click += NotifyContextMenuAnzeigenClick;

			var rightMenuItem2 = new ToolStripMenuItem("MDE / BDE aktualisieren");
			rightMenu.Items.Add(rightMenuItem2);
			rightMenuItem2.Click += NotifyContextMenuRefreshClick;

			rightMenu.Items.Add(new ToolStripSeparator());
			var rightMenuItem3 = new ToolStripMenuItem("Beenden");
			rightMenuItem3.Click += NotifyContextMenuBeendenClick;

			rightMenu.Items.Add(rightMenuItem3);

			notifyIcon.ContextMenuStrip = rightMenu;
			#endregion

			_AutoAps = xAutoAps;

			SchedMainManager.RefNotifyIcon = notifyIcon;
			SchedMainManager.TsSave = toolStripButtonSave;

			SchedMainManager.NeueBaToolstripFlashingTimer.SynchronizingObject = this;
			SchedMainManager.QuickSearchBox = txtQuickSearch;
			SchedMainManager.TsSelectedAg = tsSelectedAG;

			SchedGanttManager.UndoList.CountChangeEvent += UndoListCountChangeEvent;
			SchedGanttManager.RedoList.CountChangeEvent += RedoListCountChangeEvent;

			SchedMainManager.CustomizedToolstrip = CustomizedToolstrip;
			SchedMainManager.CustomizedToolstrip2 = CustomizedToolstrip2;
			SchedMainManager.CmbGrafikVariante = cmbGrafikvariante;

			SchedMainManager.PlausiButton = toolStripButtonPlausi;

			SchedMainManager.TsDayTimeType = DayTimeType;
			SchedMainManager.TsWeekTimeType = WeekTimeType;
			SchedMainManager.TsMonthTimeType = MonthTimeType;
			SchedMainManager.TsYearTimeType = YearTimeType;

			SchedMainManager.TsButtonRefresh = toolStripButtonRefresh;

			SchedMainManager.TsWorkflowButton = tsWorkflow;
			schichtplanerToolStripMenuItem.Enabled = ubLicenseManager.LeitstandSchichtplanungAktiviert();

			SchedMainManager.LoadUserToolstrip(false);

			MouseWheel += GrafRessourceMouseWheel;

			SchedMainManager.RefMdebdeRefreshTimer = timerRefreshBDEMDE;
			timerRefreshBDEMDE.Enabled = SettingsHelper.IntSetting.MDEBDETimerAktiv;
			timerRefreshBDEMDE.Interval = SettingsHelper.ExtSetting.MDEBDETimerIntervall;
			RefreshMDEBDETimerButton.Checked = SettingsHelper.IntSetting.MDEBDETimerAktiv;

			customizedToolstripToolStripMenuItem.Checked = SettingsHelper.ExtSetting.ShowCustomizedToolstrip;

            if (!string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath))
			{
				//FileWatch für Änderungen in der Modulverfügbarkeit
				var fileWatcherModulVerfuegbarkeit = new FileSystemWatcher
				{
                    Path = Path.GetDirectoryName(SettingsHelper.MainSetting.CurrentDataSourcePath), 
                    IncludeSubdirectories = true,
					Filter = "*.ini",
				};
				fileWatcherModulVerfuegbarkeit.Created += FileWatcherCreated;
				fileWatcherModulVerfuegbarkeit.EnableRaisingEvents = true;
			}

			CustomizedToolstrip2.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip;
			CustomizedToolstrip2.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip && SettingsHelper.ExtSetting.FunctionsList2.Count > 0;
			CustomizedToolstrip.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip;

            SettingsHelper.ExtSetting.SpeicherAutomatikPrevent = false;
            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv)
            {
                SchedMainManager.TsSave.Image = Resources.floppyRed;
            }

			#region FileWatcher für die Einstellungen
            if (!string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath))
			{
                if (Directory.Exists(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/")))
				{
					var fileWatcherSettings = new FileSystemWatcher
					{
                        Path = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/"), 
                        IncludeSubdirectories = true,
					};
					fileWatcherSettings.Created += FileWatcherSettingsCreated;
					fileWatcherSettings.EnableRaisingEvents = true;
				}
			}
			#endregion

			if (TableLockingManager.TableLockingFolder is {Exists: true})
			{
				var fileWatcherTableLockings = new FileSystemWatcher
				{
					Path = TableLockingManager.TableLockingFolder.FullName
				};
				fileWatcherTableLockings.Created += FileWatchTableLockingsCreated;
				fileWatcherTableLockings.EnableRaisingEvents = true;
				SchedMainManager.FileWatchTableLockings = fileWatcherTableLockings;
			}

			if (!string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentClientPath))
			{
                if (!Directory.Exists(Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, "Quersprung2Leitstand/")))
                {
                    try
                    {
                        Directory.CreateDirectory(Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, "Quersprung2Leitstand/"));
                    }
                    catch (Exception)
                    {
                    }
                }

				if (Directory.Exists(Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, "Quersprung2Leitstand/")))
				{
					//FileWatch für Anfragen aus den AJ_Clients
					var fileWatcherAjClients = new FileSystemWatcher
					{
                        Path = Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, "Quersprung2Leitstand/"), 
                        IncludeSubdirectories = false,
						Filter = "*.transfer"
					};
					fileWatcherAjClients.Created += FileWatcherQuersprung2LeitstandCreated;
					fileWatcherAjClients.EnableRaisingEvents = true;
				}
			}
			
			txtQuickSearch.Size = new Size(SettingsHelper.ExtSetting.SuchfeldWidth, 25);

			tsProfil.Text = SchedMainManager.CurrentProfile;

			SchedMainManager.LoadProfiles(tsProfil);

            if (xModernDesign)
            {
                Hauptmenue.BackColor = Color.White;
                werkzeugleiste.BackColor = Color.White;
                statusStrip.BackColor = Color.White;
                BackColor = Color.White;
            }

			SchedMainManager.RefBenutzerdefinierteToolStripMenuItem = benutzerdefinierteToolStripMenuItem;
			SchedMainManager.BuildBenutzerdefinierteMarkierungenToolStripMenuItem();

			SchedMainManager.RefBenutzerdefinierteAbfragenToolStripMenuItem = benutzerdefinierteAbfragenToolStripMenuItem;
			SchedMainManager.BuildBenutzerdefinierteAbfragenToolStripMenuItem();

			Text = SettingsHelper.MainSetting.MajestyVFPAktiv ? Text + " - Mandant: " + SettingsHelper.MainSetting.CurrentDBFSID + " " + UtilityLayer.VersioninfoManager.Version : Text + " - Mandant: " + SettingsHelper.MainSetting.MajestyDotNetMandantenNummer + " " + UtilityLayer.VersioninfoManager.Version;

			if (VfpDataHandler.MajestyVersion != null)
			{
				if (VfpDataHandler.MajestyVersion.FileMajorPart > 31 || (VfpDataHandler.MajestyVersion.FileMajorPart == 31 && VfpDataHandler.MajestyVersion.FileMinorPart >= 8))
				{
					ungedruckteBAWarenbegleitscheineToolStripMenuItem.Enabled = true;
				}
			}
		}

		private readonly FullScreenManager _FullScreenMgr = new FullScreenManager();
		private int _ActualArbgangIndex;
		private bool _AutoAps;
		private const FormWindowState RETT_WINDOW_STATE = FormWindowState.Maximized;
		private lanveNiaKalenderAuswahl _KalenderAuswahl;
		private DateTime _LastBdemdeRefresh;
		private DateTime _LastSave;
		private List<ubBoArbeitsgang> _SkipArbgangList;
		#endregion

		#region IComponent-Member
		private IContainer components;
		private GanttControl dbiScheduleObject1;
		private Panel HauptPanel;
		private GanttControl dbiScheduleObject3;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabelUhrzeit;
		private Timer timerDatumUhrzeit;
		private ToolStripStatusLabel toolStripStatusDBText;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private GanttControl dbiScheduleObject4;
		private GanttControl dbiScheduleObject6;
		private ImageList imageList1;
		private NotifyIcon notifyIcon;
		private MenuStrip Hauptmenue;
		private ToolStripMenuItem dateiToolStripMenuItem1;
		private ToolStripMenuItem einstellungenToolStripMenuItem;
		private ToolStripMenuItem beendenToolStripMenuItem1;
		private ToolStripMenuItem bearbeitenToolStripMenuItem;
		private ToolStripMenuItem rückgängigToolStripMenuItem;
		private ToolStripMenuItem wiederherstellenToolStripMenuItem;
		private ToolStripMenuItem fensterToolStripMenuItem;
		private ToolStripMenuItem aktualisierenToolStripMenuItem;
		private ToolStripMenuItem sucheToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem toolStripMenuItemInfo;
		private ToolStrip werkzeugleiste;
		private ToolStripButton tsUndo;
		private ToolStripButton tsRedo;
		private ToolStripButton scrollToToday;
		private ToolStripButton showCalendar;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton toolStripButtonExpandAll;
		private ToolStripButton toolStripButtonExpandNone;
		private ToolStripButton toolStripButtonZoomIn;
		private ToolStripButton toolStripButtonZoomOut;
		private ToolStripButton toolStripButtonFirst;
		private ToolStripButton toolStripButtonPrev;
		private ToolStripButton toolStripButtonNext;
		private ToolStripButton toolStripButtonLast;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripTextBox txtQuickSearch;
		private ToolStripButton toolStripButtonSearchform;
		private ToolStripButton DayTimeType;
		private ToolStripButton WeekTimeType;
		private ToolStripButton MonthTimeType;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripComboBox cmbGrafikvariante;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem ansichtToolStripMenuItem;
		private ToolStripMenuItem grafikvarianteToolStripMenuItem;
		private ToolStripMenuItem DreierGrafikToolStripMenuItem;
		private ToolStripMenuItem nurBalkeneinfachToolStripMenuItem;
		private ToolStripMenuItem balkenDurchlaufToolStripMenuItem;
		private ToolStripMenuItem balkenGebirgeToolStripMenuItem;
		private ToolStripMenuItem balkenUStrukturToolStripMenuItem;
		private ToolStripMenuItem vollbildToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripSplitButton toolStripButtonRefresh;
		private ToolStripMenuItem RefreshMDEBDETimerButton;
		private ToolStripButton toolStripButtonRefreshAll;
		private ToolStripSeparator toolStripSeparator3;
		private Timer timerRefreshBDEMDE;
		private ToolStripMenuItem mDEBDEToolStripMenuItem;
		private ToolStripMenuItem mAJESTYToolStripMenuItem;
		private ToolStripButton toolStripButtonPlausi;
		private ToolStripStatusLabel toolStripStatusDBIcon;
		private ToolStripButton YearTimeType;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem grafikdarstellungToolStripMenuItem;
		private ToolStripMenuItem tagToolStripMenuItem;
		private ToolStripMenuItem wocheToolStripMenuItem;
		private ToolStripMenuItem monatToolStripMenuItem;
		private ToolStripMenuItem jahrToolStripMenuItem;
		private ToolStripMenuItem customizedToolstripToolStripMenuItem;
		private ToolStripMenuItem funktionenToolStripMenuItem;
		private ToolStripMenuItem ersterArbeitsgangToolStripMenuItem;
		private ToolStripMenuItem vorherigerArbeitsgangToolStripMenuItem;
		private ToolStripMenuItem nächsterArbeitsgangToolStripMenuItem;
		private ToolStripMenuItem letzterArbeitsgangToolStripMenuItem;
		private ToolStripMenuItem größerZoomenToolStripMenuItem;
		private ToolStripMenuItem kleinerZoomenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem werkzeugleisteToolStripMenuItem;
		private ToolStripMenuItem grafikvarianteToolStripMenuItem1;
		private ToolStripMenuItem schnellsucheToolStripMenuItem;
		private ToolStripMenuItem warnungenToolStripMenuItem;
		private ToolStripButton tsDeleteSearch;
		private ToolStripMenuItem updateToolStripMenuItem;

		private ToolStripMenuItem infoToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem lizenzierungToolStripMenuItem;
		private ToolStrip CustomizedToolstrip;
		private ToolStripMenuItem controllingToolStripMenuItem;
		private ToolStripMenuItem farblegendeToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemReporting;
		private ToolStripMenuItem grafikcontrollingToolStripMenuItem;
		private ToolStripMenuItem alleArbeitsgängeMitToolStripMenuItem;
		private ToolStripMenuItem lagerbestandGrafischHervorhebenToolStripMenuItem;
		private ToolStripMenuItem alleGedrucktenBetriesbaufträgeFärbenToolStripMenuItem;
		private ToolStripMenuItem terminübersichtToolStripMenuItem;
		private ToolStripMenuItem kapazitätsauslastungToolStripMenuItem;
		private ToolStripMenuItem speichernToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusMDE;
		private ToolStripStatusLabel toolStripStatusMDEIcon;
		private ToolStripStatusLabel toolStripStatusLabelMDE;
		private ToolStripMenuItem neuerungenToolStripMenuItemNeuerungen;
		private ToolStripButton tsSelectedAG;
		private ToolStripMenuItem balkenUGesamtansichtToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton tsWorkflow;
		private ToolStripMenuItem konfigurationToolStripMenuItem;
		private ToolStripSeparator tsSeperatorForms;
		private ToolStripMenuItem druckToolStripMenuItem;
		private ToolStripMenuItem tageszettelToolStripMenuItem1;
		private ToolStripDropDownButton tsProfil;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private Timer timerArrangeTodayLine;
		private ToolStripMenuItem cascadeWindowsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator16;
		private Timer timerCheckReminder;
		private ToolStripSplitButton toolStripButtonSave;
		private ToolStripMenuItem tutorialsToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem durchlaufToolStripMenuItem;
		private ToolStripMenuItem strukturToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem multiterminierungToolStripMenuItem;
		private ToolStripMenuItem fehlendeArbeitsgängeToolStripMenuItem;
		private ToolStripMenuItem konfliktauswertungToolStripMenuItem;
		private ToolStripMenuItem fernwartungToolStripMenuItem;
		private ToolStrip CustomizedToolstrip2;
		private ToolStripMenuItem speicherautomatikAktivToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem maschinenhalleToolStripMenuItem;
		private ToolStripMenuItem MaschinenhallenKonfiguration;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripMenuItem arbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItem;
		private ToolStripMenuItem ressourcengrafikToolStripMenuItem;
		private ToolStripMenuItem neueBetriebsaufträgeToolStripMenuItem;
		private ToolStripMenuItem ungedruckteBetriebsaufträgeToolStripMenuItem;
		private ToolStripMenuItem ungedruckteBAWarenbegleitscheineToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStripMenuItem benutzerdefinierteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator21;
		private ToolStripMenuItem benutzerdefinierteAbfragenToolStripMenuItem;
		private ToolStripMenuItem artikelabfrageToolStripMenuItem;
		private ToolStripMenuItem simulationToolStripMenuItem;
		private ToolStripMenuItem dokumentenViewerToolStripMenuItem;
		private ToolStripMenuItem aPSToolStripMenuItem;
		private ToolStripMenuItem strategischeKapaPlanungToolStripMenuItem;
		private ToolStripMenuItem dokumentationenToolStripMenuItem;
		private ToolStripMenuItem freigabeCenterToolStripMenuItem;
		private ToolStripMenuItem forecastImportToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private Timer timerUserLoginState;
		private ToolStripMenuItem balkenUSchichtplanerToolStripMenuItem;
		private ToolStripMenuItem schichtplanerToolStripMenuItem;
		private ToolStripMenuItem dokumentenQuickviewerToolStripMenuItem;
		private ToolStripMenuItem versandplanungscenterToolStripMenuItem;
        private ToolStripButton tsNextKw;
        private ToolStripButton tsPrevKw;

        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Baut Menü, Werkzeugleisten, Statusleiste, Tray-Symbol, Timer und die Grafikfläche
		/// (HauptPanel) und verbindet sie mit ihren Handlern.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ToolStripMenuItem M(string xText, EventHandler xClick = null, Image xBild = null)
			{
				var xItem = new ToolStripMenuItem(xText, xBild);
				if (xClick != null) xItem.Click += xClick;
				return xItem;
			}
			ToolStripButton B(string xText, Image xBild, EventHandler xClick = null, bool xNurBild = true)
			{
				var xButton = new ToolStripButton(xText, xBild) { ToolTipText = xText, DisplayStyle = xNurBild && xBild != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text };
				if (xClick != null) xButton.Click += xClick;
				return xButton;
			}

			#region Hauptmenü
			speichernToolStripMenuItem = M(TextRessource.Speichern, SpeichernToolStripMenuItemClick, Resources.SaveNew);
			speichernToolStripMenuItem.ShortcutKeyDisplayString = "F2";
			einstellungenToolStripMenuItem = M("Einstellungen", EinstellungenToolStripMenuItemClick, Resources.settings);
			tageszettelToolStripMenuItem1 = M("Tageszettel", TageszettelToolStripMenuItemClick);
			toolStripMenuItemReporting = M("Reporting");
			druckToolStripMenuItem = M("Druck", null, Resources.PrintHS);
			druckToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { tageszettelToolStripMenuItem1, toolStripMenuItemReporting });
			toolStripSeparator6 = new ToolStripSeparator();
			beendenToolStripMenuItem1 = M("Beenden", BeendenToolStripMenuItemClick, Resources.exit);
			dateiToolStripMenuItem1 = M("Datei");
			dateiToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { speichernToolStripMenuItem, einstellungenToolStripMenuItem, druckToolStripMenuItem, toolStripSeparator6, beendenToolStripMenuItem1 });

			rückgängigToolStripMenuItem = M("Rückgängig", RueckgängigToolStripMenuItemClick);
			wiederherstellenToolStripMenuItem = M("Wiederherstellen", WiederherstellenToolStripMenuItemClick);
			rückgängigToolStripMenuItem.Enabled = wiederherstellenToolStripMenuItem.Enabled = false;
			toolStripSeparator16 = new ToolStripSeparator();
			aktualisierenToolStripMenuItem = M("MDE / BDE aktualisieren", AktualisierenToolStripMenuItemClick, Resources.Refresh);
			aktualisierenToolStripMenuItem.ShortcutKeyDisplayString = "F5";
			sucheToolStripMenuItem = M("Suche", ToolStripButtonSearchformClick, Resources.F12Search);
			schnellsucheToolStripMenuItem = M("Schnellsuche");
			schnellsucheToolStripMenuItem.ShortcutKeyDisplayString = "Strg+F";
			bearbeitenToolStripMenuItem = M("Bearbeiten");
			bearbeitenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { rückgängigToolStripMenuItem, wiederherstellenToolStripMenuItem, toolStripSeparator16, aktualisierenToolStripMenuItem, sucheToolStripMenuItem, schnellsucheToolStripMenuItem });

			DreierGrafikToolStripMenuItem = M(TextRessource.DreierErGrafik, DreierGrafikToolStripMenuItemClick);
			nurBalkeneinfachToolStripMenuItem = M(TextRessource.NurBalkenEinfach, NurBalkeneinfachToolStripMenuItemClick);
			balkenDurchlaufToolStripMenuItem = M(TextRessource.BalkenUndDurchlauf, BalkenDurchlaufToolStripMenuItemClick);
			balkenGebirgeToolStripMenuItem = M(TextRessource.BalkenUndGebirge, BalkenGebirgeToolStripMenuItemClick);
			balkenUStrukturToolStripMenuItem = M(TextRessource.BalkenUndStruktur, BalkenUStrukturToolStripMenuItemClick);
			balkenUGesamtansichtToolStripMenuItem = M(TextRessource.BalkenUndGesamtansicht, BalkenUGesamtansichtToolStripMenuItemClick);
			balkenUSchichtplanerToolStripMenuItem = M("Balken & Schichtplaner", BalkenUSchichtplanerToolStripMenuItemClick);
			grafikvarianteToolStripMenuItem = M("Grafikvariante");
			grafikvarianteToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { DreierGrafikToolStripMenuItem, nurBalkeneinfachToolStripMenuItem, balkenDurchlaufToolStripMenuItem, balkenGebirgeToolStripMenuItem, balkenUStrukturToolStripMenuItem, balkenUGesamtansichtToolStripMenuItem, balkenUSchichtplanerToolStripMenuItem });
			foreach (ToolStripMenuItem xItem in grafikvarianteToolStripMenuItem.DropDownItems) xItem.CheckOnClick = true;

			tagToolStripMenuItem = M("Tag");
			wocheToolStripMenuItem = M("Woche");
			monatToolStripMenuItem = M("Monat");
			jahrToolStripMenuItem = M("Jahr");
			tagToolStripMenuItem.CheckedChanged += TagToolStripMenuItemCheckedChanged;
			wocheToolStripMenuItem.CheckedChanged += WocheToolStripMenuItemCheckedChanged;
			monatToolStripMenuItem.CheckedChanged += MonatToolStripMenuItemCheckedChanged;
			jahrToolStripMenuItem.CheckedChanged += JahrToolStripMenuItemCheckedChanged;
			grafikdarstellungToolStripMenuItem = M("Zeitskala", null, Resources.Calendar_BusinessMonthView_16);
			grafikdarstellungToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { tagToolStripMenuItem, wocheToolStripMenuItem, monatToolStripMenuItem, jahrToolStripMenuItem });
			foreach (ToolStripMenuItem xItem in grafikdarstellungToolStripMenuItem.DropDownItems) xItem.CheckOnClick = true;

			durchlaufToolStripMenuItem = M("Durchlauf", DurchlaufToolStripMenuItemClick);
			strukturToolStripMenuItem = M("Struktur", StrukturToolStripMenuItemClick);
			ressourcengrafikToolStripMenuItem = M("Ressourcengrafik", RessourcengrafikToolStripMenuItemClick);
			toolStripMenuItem2 = M("Einzelansicht");
			toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { durchlaufToolStripMenuItem, strukturToolStripMenuItem, ressourcengrafikToolStripMenuItem });
			toolStripMenuItem2.DropDownOpening += ToolStripMenuItem2DropDownOpening;

			customizedToolstripToolStripMenuItem = M("Benutzerdefinierte Werkzeugleiste", CustomizedToolstripToolStripMenuItemClick);
			customizedToolstripToolStripMenuItem.CheckOnClick = true;
			konfigurationToolStripMenuItem = M("Konfiguration", KonfigurationToolStripMenuItemClick);
			grafikvarianteToolStripMenuItem1 = M("Grafikvariante", GrafikvarianteToolStripMenuItem1Click);
			grafikvarianteToolStripMenuItem1.CheckOnClick = true;
			grafikvarianteToolStripMenuItem1.Checked = true;
			werkzeugleisteToolStripMenuItem = M("Werkzeugleisten");
			werkzeugleisteToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { customizedToolstripToolStripMenuItem, konfigurationToolStripMenuItem, grafikvarianteToolStripMenuItem1 });

			MaschinenhallenKonfiguration = M("Konfiguration", MaschinenhallenKonfigurationClick);
			toolStripSeparator19 = new ToolStripSeparator();
			maschinenhalleToolStripMenuItem = M("Maschinenhalle");
			maschinenhalleToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MaschinenhallenKonfiguration, toolStripSeparator19 });
			maschinenhalleToolStripMenuItem.DropDownOpening += MaschinenhalleToolStripMenuItemDropDownOpening;

			toolStripSeparator1 = new ToolStripSeparator();
			vollbildToolStripMenuItem = M("Vollbild", VollbildToolStripMenuItemClick, Resources.FullScreenHS);
			warnungenToolStripMenuItem = M("Warnungen");
			dokumentenViewerToolStripMenuItem = M("Dokumenten-Viewer", DokumentenViewerToolStripMenuItemClick);
			dokumentenQuickviewerToolStripMenuItem = M("Dokumenten-Quickviewer", dokumentenQuickviewerToolStripMenuItem_Click);
			ansichtToolStripMenuItem = M("Ansicht");
			ansichtToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { grafikvarianteToolStripMenuItem, grafikdarstellungToolStripMenuItem, toolStripMenuItem2, werkzeugleisteToolStripMenuItem, maschinenhalleToolStripMenuItem, toolStripSeparator1, vollbildToolStripMenuItem, warnungenToolStripMenuItem, dokumentenViewerToolStripMenuItem, dokumentenQuickviewerToolStripMenuItem });

			ersterArbeitsgangToolStripMenuItem = M("Erster Arbeitsgang", ToolStripButtonFirstClick, Resources.DataContainer_MoveFirstHS);
			vorherigerArbeitsgangToolStripMenuItem = M("Vorheriger Arbeitsgang", ToolStripButtonPrevClick, Resources.DataContainer_MovePreviousHS);
			nächsterArbeitsgangToolStripMenuItem = M("Nächster Arbeitsgang", ToolStripButtonNextClick, Resources.DataContainer_MoveNextHS);
			letzterArbeitsgangToolStripMenuItem = M("Letzter Arbeitsgang", ToolStripButtonLastClick, Resources.DataContainer_MoveLastHS);
			größerZoomenToolStripMenuItem = M("Größer zoomen", ToolStripButtonZoomInClick, Resources.ZoomIn);
			kleinerZoomenToolStripMenuItem = M("Kleiner zoomen", ToolStripButtonZoomOutClick, Resources.ZoomOut);
			toolStripSeparator4 = new ToolStripSeparator();
			multiterminierungToolStripMenuItem = M("Multiterminierung", MultiterminierungToolStripMenuItemClick);
			fehlendeArbeitsgängeToolStripMenuItem = M("Fehlende Arbeitsgänge", FehlendeArbeitsgängeToolStripMenuItemClick);
			simulationToolStripMenuItem = M("Simulation", SimulationToolStripMenuItemClick);
			aPSToolStripMenuItem = M("APS", APsToolStripMenuItemClick);
			strategischeKapaPlanungToolStripMenuItem = M("Strategische Kapazitätsplanung", StrategischeKapaPlanungToolStripMenuItemClick);
			freigabeCenterToolStripMenuItem = M("Freigabe-Center", FreigabeCenterToolStripMenuItemClick);
			forecastImportToolStripMenuItem = M("Forecast-Import", ForecastImportToolStripMenuItemClick);
			schichtplanerToolStripMenuItem = M("Schichtplaner", schichtplanerToolStripMenuItem_Click);
			versandplanungscenterToolStripMenuItem = M("Auftragsplanungscenter", versandplanungscenterToolStripMenuItem_Click);
			toolStripSeparator17 = new ToolStripSeparator();
			neueBetriebsaufträgeToolStripMenuItem = M("Neue Betriebsaufträge", NeueBetriebsauftraegeToolStripMenuItemClick);
			ungedruckteBetriebsaufträgeToolStripMenuItem = M("Ungedruckte Betriebsaufträge", UngedruckteBetriebsaufträgeToolStripMenuItemClick);
			ungedruckteBAWarenbegleitscheineToolStripMenuItem = M("Ungedruckte BA-Warenbegleitscheine", UngedruckteBaWarenbegleitscheineToolStripMenuItemClick);
			ungedruckteBAWarenbegleitscheineToolStripMenuItem.Enabled = false;
			artikelabfrageToolStripMenuItem = M("Artikelabfrage", ArtikelabfrageToolStripMenuItemClick);
			funktionenToolStripMenuItem = M("Funktionen");
			funktionenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ersterArbeitsgangToolStripMenuItem, vorherigerArbeitsgangToolStripMenuItem, nächsterArbeitsgangToolStripMenuItem, letzterArbeitsgangToolStripMenuItem, größerZoomenToolStripMenuItem, kleinerZoomenToolStripMenuItem, toolStripSeparator4, multiterminierungToolStripMenuItem, fehlendeArbeitsgängeToolStripMenuItem, simulationToolStripMenuItem, aPSToolStripMenuItem, strategischeKapaPlanungToolStripMenuItem, freigabeCenterToolStripMenuItem, forecastImportToolStripMenuItem, schichtplanerToolStripMenuItem, versandplanungscenterToolStripMenuItem, toolStripSeparator17, neueBetriebsaufträgeToolStripMenuItem, ungedruckteBetriebsaufträgeToolStripMenuItem, ungedruckteBAWarenbegleitscheineToolStripMenuItem, artikelabfrageToolStripMenuItem });

			terminübersichtToolStripMenuItem = M("Terminübersicht", TerminuebersichtToolStripMenuItemClick);
			kapazitätsauslastungToolStripMenuItem = M("Kapazitätsauslastung", KapazitaetsauslastungToolStripMenuItemClick1);
			konfliktauswertungToolStripMenuItem = M("Konfliktauswertung", KonfliktauswertungToolStripMenuItemClick);
			alleArbeitsgängeMitToolStripMenuItem = M("Alle Arbeitsgänge mit Start-/Stoppfarbe", AlleArbeitsgaengeMitToolStripMenuItemClick);
			lagerbestandGrafischHervorhebenToolStripMenuItem = M("Lagerbestand grafisch hervorheben", LagerbestandGrafischHervorhebenToolStripMenuItemClick);
			alleGedrucktenBetriesbaufträgeFärbenToolStripMenuItem = M("Alle gedruckten Betriebsaufträge färben", AlleGedrucktenBetriesbauftraegeFaerbenToolStripMenuItemClick);
			arbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItem = M("Arbeitsgänge mit Materialkonflikt optisch hervorheben", ArbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItemClick);
			toolStripSeparator20 = new ToolStripSeparator();
			benutzerdefinierteToolStripMenuItem = M("Benutzerdefinierte Markierungen");
			toolStripSeparator21 = new ToolStripSeparator();
			benutzerdefinierteAbfragenToolStripMenuItem = M("Benutzerdefinierte Abfragen");
			grafikcontrollingToolStripMenuItem = M("Grafisches Controlling");
			grafikcontrollingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { alleArbeitsgängeMitToolStripMenuItem, lagerbestandGrafischHervorhebenToolStripMenuItem, alleGedrucktenBetriesbaufträgeFärbenToolStripMenuItem, arbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItem, toolStripSeparator20, benutzerdefinierteToolStripMenuItem, toolStripSeparator21, benutzerdefinierteAbfragenToolStripMenuItem });
			for (var xI = 0; xI < 4; xI++) ((ToolStripMenuItem)grafikcontrollingToolStripMenuItem.DropDownItems[xI]).CheckOnClick = true;
			grafikcontrollingToolStripMenuItem.DropDownOpening += GrafikcontrollingToolStripMenuItemDropDownOpening;
			farblegendeToolStripMenuItem = M("Farblegende", FarblegendeToolStripMenuItemClick);
			controllingToolStripMenuItem = M("Controlling");
			controllingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { terminübersichtToolStripMenuItem, kapazitätsauslastungToolStripMenuItem, konfliktauswertungToolStripMenuItem, grafikcontrollingToolStripMenuItem, farblegendeToolStripMenuItem });

			cascadeWindowsToolStripMenuItem = M("Überlappend anordnen", CascadeWindowsToolStripMenuItemClick, Resources.CascadeWindowsHS);
			tsSeperatorForms = new ToolStripSeparator { Visible = false };
			fensterToolStripMenuItem = M("Fenster");
			fensterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { cascadeWindowsToolStripMenuItem, tsSeperatorForms });
			fensterToolStripMenuItem.DropDownOpening += FensterToolStripMenuItemDropDownOpening;

			toolStripMenuItemInfo = M("Info", ToolStripMenuItemInfoClick, Resources.info);
			lizenzierungToolStripMenuItem = M("Lizenzierung", LizenzierungToolStripMenuItemClick);
			updateToolStripMenuItem = M("Update", UpdateToolStripMenuItemClick);
			toolStripSeparator15 = new ToolStripSeparator();
			neuerungenToolStripMenuItemNeuerungen = M("Neuerungen", NeuerungenToolStripMenuItemNeuerungenClick);
			tutorialsToolStripMenuItem = M("Tutorials", TutorialsToolStripMenuItemClick);
			dokumentationenToolStripMenuItem = M("Dokumentationen", DokumentationenToolStripMenuItemClick);
			fernwartungToolStripMenuItem = M("Fernwartung", FernwartungToolStripMenuItemClick);
			infoToolStripMenuItem = M("?");
			infoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemInfo, lizenzierungToolStripMenuItem, updateToolStripMenuItem, toolStripSeparator15, neuerungenToolStripMenuItemNeuerungen, tutorialsToolStripMenuItem, dokumentationenToolStripMenuItem, fernwartungToolStripMenuItem });

			Hauptmenue = new MenuStrip { Name = "Hauptmenue" };
			Hauptmenue.Items.AddRange(new ToolStripItem[] { dateiToolStripMenuItem1, bearbeitenToolStripMenuItem, ansichtToolStripMenuItem, funktionenToolStripMenuItem, controllingToolStripMenuItem, fensterToolStripMenuItem, infoToolStripMenuItem });
			#endregion

			#region Werkzeugleiste
			speicherautomatikAktivToolStripMenuItem = M("Speicherautomatik aktiv");
			speicherautomatikAktivToolStripMenuItem.CheckOnClick = true;
			speicherautomatikAktivToolStripMenuItem.CheckedChanged += SpeicherautomatikAktivToolStripMenuItemCheckedChanged;
			toolStripButtonSave = new ToolStripSplitButton(TextRessource.Speichern, Resources.SaveNew) { DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = "Alle Änderungen speichern" };
			toolStripButtonSave.DropDownItems.Add(speicherautomatikAktivToolStripMenuItem);
			toolStripButtonSave.ButtonClick += ToolStripButtonSaveClick;
			toolStripButtonSave.DropDownOpening += ToolStripButtonSaveDropDownOpening;
			RefreshMDEBDETimerButton = M("Automatisch aktualisieren");
			RefreshMDEBDETimerButton.CheckOnClick = true;
			RefreshMDEBDETimerButton.CheckedChanged += RefreshMdebdeTimerButtonCheckedChanged;
			toolStripSeparator18 = new ToolStripSeparator();
			mDEBDEToolStripMenuItem = M("MDE / BDE");
			mAJESTYToolStripMenuItem = M("Majesty");
			toolStripButtonRefresh = new ToolStripSplitButton("MDE / BDE aktualisieren", Resources.Refresh) { DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = "MDE / BDE aktualisieren" };
			toolStripButtonRefresh.DropDownItems.AddRange(new ToolStripItem[] { RefreshMDEBDETimerButton, toolStripSeparator18, mDEBDEToolStripMenuItem, mAJESTYToolStripMenuItem });
			toolStripButtonRefresh.ButtonClick += AktualisierenToolStripMenuItemClick;
			toolStripButtonRefreshAll = B("Daten neu einlesen", Resources.Import, ToolStripButtonRefreshAllClick);
			toolStripSeparator3 = new ToolStripSeparator();
			tsUndo = B("Rückgängig", null, TsUndoClick);
			tsRedo = B("Wiederherstellen", null, TsRedoClick);
			tsUndo.Enabled = tsRedo.Enabled = false;
			toolStripSeparator5 = new ToolStripSeparator();
			scrollToToday = B("Heute", null, ScrollToTodayClick);
			showCalendar = B("Kalender", Resources.Calendar_BusinessMonthView_16, ShowCalendarClick);
			toolStripButtonExpandAll = B("Alle Kostengruppen erweitern", Resources.expand, ToolStripButtonExpandAllClick);
			toolStripButtonExpandNone = B("Alle Kostengruppen reduzieren", Resources.shrink, ToolStripButtonExpandNoneClick);
			toolStripButtonZoomIn = B("Darstellung vergrößern", Resources.ZoomIn, ToolStripButtonZoomInClick);
			toolStripButtonZoomOut = B("Darstellung verkleinern", Resources.ZoomOut, ToolStripButtonZoomOutClick);
			toolStripSeparator8 = new ToolStripSeparator();
			DayTimeType = B("Tag", null, null, false);
			WeekTimeType = B("Woche", null, null, false);
			MonthTimeType = B("Monat", null, null, false);
			YearTimeType = B("Jahr", null, null, false);
			foreach (var xButton in new[] { DayTimeType, WeekTimeType, MonthTimeType, YearTimeType }) xButton.CheckOnClick = true;
			DayTimeType.CheckedChanged += DayTimeTypeCheckedChanged;
			WeekTimeType.CheckedChanged += WeekTimeTypeCheckedChanged;
			MonthTimeType.CheckedChanged += MonthTimeTypeCheckedChanged;
			YearTimeType.CheckedChanged += YearTimeTypeCheckedChanged;
			tsPrevKw = B("< KW", null, tsPrevKw_Click, false);
			tsNextKw = B("KW >", null, tsNextKw_Click, false);
			toolStripSeparator10 = new ToolStripSeparator();
			toolStripButtonFirst = B("Erster Arbeitsgang", Resources.DataContainer_MoveFirstHS, ToolStripButtonFirstClick);
			toolStripButtonPrev = B("Vorheriger Arbeitsgang", Resources.DataContainer_MovePreviousHS, ToolStripButtonPrevClick);
			toolStripButtonNext = B("Nächster Arbeitsgang", Resources.DataContainer_MoveNextHS, ToolStripButtonNextClick);
			toolStripButtonLast = B("Letzter Arbeitsgang", Resources.DataContainer_MoveLastHS, ToolStripButtonLastClick);
			foreach (var xButton in new ToolStripItem[] { toolStripButtonFirst, toolStripButtonPrev, toolStripButtonNext, toolStripButtonLast, ersterArbeitsgangToolStripMenuItem, vorherigerArbeitsgangToolStripMenuItem, nächsterArbeitsgangToolStripMenuItem, letzterArbeitsgangToolStripMenuItem }) xButton.Enabled = false;
			toolStripSeparator11 = new ToolStripSeparator();
			txtQuickSearch = new ToolStripTextBox { Name = "txtQuickSearch", Text = TextRessource.SchnellsucheSTRGF, ToolTipText = TextRessource.SchnellsucheSTRGF };
			txtQuickSearch.Enter += TxtQuickSearchEnter;
			txtQuickSearch.Leave += TxtQuickSearchLeave;
			txtQuickSearch.KeyDown += TxtQuickSearchKeyDown;
			tsDeleteSearch = B(TextRessource.SucheBeenden, Resources.delete, TsDeleteSearchClick);
			tsDeleteSearch.Enabled = false;
			toolStripButtonSearchform = B("Suche", Resources.F12Search, ToolStripButtonSearchformClick);
			tsSelectedAG = B("AG: -", null, TsSelectedAgClick, false);
			tsSelectedAG.Enabled = false;
			tsSelectedAG.EnabledChanged += TsSelectedAgEnabledChanged;
			toolStripSeparator12 = new ToolStripSeparator();
			cmbGrafikvariante = new ToolStripComboBox { Name = "cmbGrafikvariante", DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(170, 23) };
			cmbGrafikvariante.SelectedIndexChanged += ToolStripComboBox1SelectedIndexChanged;
			toolStripButtonPlausi = B("Plausibilitätsprüfung", null, ToolStripButtonPlausiClick);
			toolStripSeparator7 = new ToolStripSeparator();
			tsWorkflow = B("Workflow", Resources.workflow, TsWorkflowClick, false);
			tsWorkflow.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			toolStripSeparator13 = new ToolStripSeparator();
			tsProfil = new ToolStripDropDownButton(string.Empty, Resources.Users) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, ToolTipText = "Profil" };
			tsProfil.DropDownOpening += TsProfilDropDownOpening;
			toolStripSeparator2 = new ToolStripSeparator();
			toolStripSeparator14 = new ToolStripSeparator();

			werkzeugleiste = new ToolStrip { Name = "werkzeugleiste" };
			werkzeugleiste.Items.AddRange(new ToolStripItem[] { toolStripButtonSave, toolStripButtonRefresh, toolStripButtonRefreshAll, toolStripSeparator3, tsUndo, tsRedo, toolStripSeparator5, scrollToToday, showCalendar, toolStripButtonExpandAll, toolStripButtonExpandNone, toolStripSeparator2, toolStripButtonZoomIn, toolStripButtonZoomOut, toolStripSeparator8, DayTimeType, WeekTimeType, MonthTimeType, YearTimeType, tsPrevKw, tsNextKw, toolStripSeparator10, toolStripButtonFirst, toolStripButtonPrev, toolStripButtonNext, toolStripButtonLast, toolStripSeparator11, txtQuickSearch, tsDeleteSearch, toolStripButtonSearchform, tsSelectedAG, toolStripSeparator12, cmbGrafikvariante, toolStripButtonPlausi, toolStripSeparator7, tsWorkflow, toolStripSeparator13, tsProfil, toolStripSeparator14 });
			CustomizedToolstrip = new ToolStrip { Name = "CustomizedToolstrip" };
			CustomizedToolstrip2 = new ToolStrip { Name = "CustomizedToolstrip2" };
			CustomizedToolstrip.VisibleChanged += CustomizedToolstripVisibleChanged;
			CustomizedToolstrip2.VisibleChanged += CustomizedToolstrip2VisibleChanged;
			#endregion

			#region Statusleiste, Tray, Timer
			toolStripStatusLabelUhrzeit = new ToolStripStatusLabel();
			toolStripStatusLabel2 = new ToolStripStatusLabel { Spring = true };
			toolStripStatusDBIcon = new ToolStripStatusLabel { Visible = false };
			toolStripStatusDBText = new ToolStripStatusLabel { Visible = false };
			toolStripStatusLabel3 = new ToolStripStatusLabel("|");
			toolStripStatusMDEIcon = new ToolStripStatusLabel { Visible = false };
			toolStripStatusLabelMDE = new ToolStripStatusLabel { Visible = false };
			toolStripStatusMDE = new ToolStripStatusLabel("MDE:") { Visible = false };
			statusStrip = new StatusStrip { Name = "statusStrip" };
			statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelUhrzeit, toolStripStatusLabel2, toolStripStatusDBIcon, toolStripStatusDBText, toolStripStatusLabel3, toolStripStatusMDE, toolStripStatusMDEIcon, toolStripStatusLabelMDE });

			imageList1 = new ImageList(components) { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
			imageList1.Images.Add("Schnellleiste", BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.functions);
			notifyIcon = new NotifyIcon(components) { Icon = SystemIcons.Application, Text = TextRessource.Leitstand, Visible = true };
			notifyIcon.BalloonTipClicked += NotifyIconBalloonTipClicked;
			notifyIcon.DoubleClick += NotifyContextMenuAnzeigenClick;

			timerDatumUhrzeit = new Timer(components) { Interval = 1000, Enabled = true };
			timerDatumUhrzeit.Tick += TimerDatumUhrtzeitTick;
			timerRefreshBDEMDE = new Timer(components);
			timerRefreshBDEMDE.Tick += TimerRefreshBdemdeTick;
			timerCheckReminder = new Timer(components) { Interval = 60000 };
			timerCheckReminder.Tick += TimerCheckReminderTick;
			timerUserLoginState = new Timer(components) { Interval = 60000, Enabled = true };
			timerUserLoginState.Tick += timerUserLoginState_Tick;
			timerArrangeTodayLine = new Timer(components) { Interval = 60000 };
			timerArrangeTodayLine.Tick += TimerArrangeTodayLineTick;
			#endregion

			HauptPanel = new Panel { Name = "HauptPanel", Dock = DockStyle.Fill };

			SuspendLayout();
			Controls.Add(HauptPanel);
			Controls.Add(CustomizedToolstrip2);
			Controls.Add(CustomizedToolstrip);
			Controls.Add(werkzeugleiste);
			Controls.Add(statusStrip);
			Controls.Add(Hauptmenue);
			MainMenuStrip = Hauptmenue;
			ClientSize = new Size(1280, 800);
			KeyPreview = true;
			Name = "GrafRessource";
			StartPosition = FormStartPosition.CenterScreen;
			Activated += GrafRessourceActivated;
			Load += GrafRessourceLoad;
			Shown += GrafRessourceShown;
			KeyDown += GrafRessourceKeyDown;
			KeyUp += GrafRessourceKeyUp;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

		#region CheckBDStatus "Manager"
		/// <summary>
		/// Zeigt den Verbindungsstatus der Datenbanken in der Statusleiste an
		/// </summary>
		public void CheckDBConnectionsProgressChanged(int xProgress)
		{
			toolStripStatusDBIcon.Visible = true;
			toolStripStatusDBText.Visible = true;

			if (xProgress == 1)
			{
				toolStripStatusDBIcon.Image = Resources.circle_yellow;
				toolStripStatusDBText.Text = TextRessource.VerbindungZuMajestyWirdHergestellt;
			}

			if (xProgress == 10)
			{
				toolStripStatusDBText.Text = TextRessource.EsBestehtKeineDatenbankverbindung;
				notifyIcon.ShowBalloonTip(500, "Leitstand.Net", "Verbindung zur Datenbank verloren!", ToolTipIcon.Warning);
				toolStripStatusDBIcon.Image = Resources.circle_red;
			}

			if (xProgress == 11)
			{
                toolStripStatusDBText.Text = SettingsHelper.MainSetting.MajestyDotNetAktiv ? TextRessource.VerbundenMitMajestyDotNet : TextRessource.VerbundenMitMajestyVFP;
				toolStripStatusDBIcon.Image = Resources.circle_green;
			}

			if (xProgress == 14)
			{
				toolStripStatusMDE.Visible = false;
				toolStripStatusMDEIcon.Visible = false;
				toolStripStatusLabelMDE.Visible = false;
			}

			if (xProgress == 15)
			{
				toolStripStatusMDEIcon.Image = Resources.circle_yellow;
				toolStripStatusLabelMDE.Text = "Verbindung zu " + SettingsHelper.ExtSetting.MDEDatenbank + " wird hergestellt";

				this.toolStripStatusMDE.Visible = true;
				this.toolStripStatusMDEIcon.Visible = true;
				this.toolStripStatusLabelMDE.Visible = true;
			}

			if (xProgress == 20)
			{
				toolStripStatusLabelMDE.Text = "Es besteht keine Verbindung mit " + SettingsHelper.ExtSetting.MDEDatenbank;
				toolStripStatusMDEIcon.Image = Resources.circle_red;
			}

			if (xProgress == 21)
			{
				toolStripStatusLabelMDE.Text = "Verbunden mit " + SettingsHelper.ExtSetting.MDEDatenbank;
				toolStripStatusMDEIcon.Image = Resources.circle_green;
			}
		}
		#endregion

		/// <summary>
        /// Sperren der rechten Maustaste für LeitStand
        /// </summary>
        public void LockRightMouseButton()
        {
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }

		public sealed override string Text
		{
			get => base.Text;
			set => base.Text = value;
		}
	}
}
