using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.DataGrid.General;
using BRIRITOR.Definitions.Interface;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Agent.EditAgents;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Agent.RefreshData;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyMass;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionInfo;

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
