/*
 * Runs the one-time startup sequence of the main planning form when it is first shown. While a
 * wait window is displayed, the handler fills the chart-variant choices and gives the form's panel
 * and image list to the static managers. It then applies the saved layout, time scale and start
 * position, refreshes states, messages and faults, and starts a database-connection check that
 * reports progress back to this form. Next it opens the windows the settings list for autostart,
 * raises the startup notices, sets the load-finished flags and restores the window controls. Last
 * come the silent update check and optional automatic planning. Almost every step reads the static
 * SettingsHelper settings and acts through static managers, so the order of the calls is the order
 * in which that shared state is built up.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Updating;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using System.Linq.Expressions;
using System.Reflection;
using System.Deployment.Application;
using System.IO;
using HtmlAgilityPack;
using BRIRITOR.Majesty.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer;
using System.Reflection.Emit;
using Label = System.Windows.Forms.Label;
using BRIRITOR.Definitions.TypeExtension;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class GrafRessource : lanveNiaForm, IMessageFilter
    {
        #region Eventhandling

        #region Events

        private void GrafRessourceShown(object xSender, EventArgs xE)

        {
            // Minimize and close are switched off for the whole load and only switched back on
            // near the end of this handler, so the user cannot close or minimize the form
            // half-initialized.
            MinimizeBox = false;
            ControlBox = false;
            Activate();
            txtQuickSearch.Enabled = false;

            // Only the action caption of the wait window is used; the progress label, its
            // description and the progress bar are hidden because the steps below report no
            // percentage.
            var wWaitForm = new lanveNiaWaiting
            {
                ReflblAktion = { Text = TextRessource.grafRessource_grafRessource_Shown_View_wird_geladen___bitte_warten },
                ReflblDescFortschritt = { Visible = false },
                ReflblFortscrhitt = { Visible = false },
                RefProgressBar = { Visible = false }
            };
            wWaitForm.Show();
            wWaitForm.Owner = this;
            wWaitForm.BringToFront();
            // The handler runs synchronously on the UI thread, so the wait window is refreshed
            // explicitly to paint it before the long work starts; Activate then gives focus back
            // to the main form.
            wWaitForm.Refresh();
            Activate();

            // The position of each item must match the numeric value of the GrafikVariante
            // setting, because that value is used below both as the combo box index and as the
            // index into the variant menu's drop-down items.
            cmbGrafikvariante.Items.Add(TextRessource.DreierErGrafik);
            cmbGrafikvariante.Items.Add(TextRessource.NurBalkenEinfach);
            cmbGrafikvariante.Items.Add(TextRessource.BalkenUndDurchlauf);
            cmbGrafikvariante.Items.Add(TextRessource.BalkenUndGebirge);
            cmbGrafikvariante.Items.Add(TextRessource.BalkenUndStruktur);
            cmbGrafikvariante.Items.Add(TextRessource.BalkenUndGesamtansicht);
            cmbGrafikvariante.Items.Add(TextRessource.BalkenUndRessourcen);
            cmbGrafikvariante.Items.Add("Balken & Schichtplaner");

            Cursor.Current = Cursors.WaitCursor;

            // The static managers share this form's image list and main panel; they are assigned
            // before the container is loaded and the layout is set, which run against this panel.
            SchedMainManager.ImageList = imageList1;
            SchedGanttManager.HauptPanel = HauptPanel;
            SchedDurchlaufManager.HauptPanel = HauptPanel;
            SchedStrukturManager.HauptPanel = HauptPanel;
            schedRessourcenManager.HauptPanel = HauptPanel;

            SchedGanttManager.RefMainForm = this;
            SchedMainManager.SetupPlausiButton();

            // Stamps the status bar once with the start time in the current culture's long date
            // and time formats, followed by " Uhr".
            toolStripStatusLabelUhrzeit.Text = DateTime.Now.ToLongDateString() + " - " + DateTime.Now.ToLongTimeString() + " Uhr";

            SettingsBusinessLayer.InRefreshAll = false;

            var wHauptForm = new LoadGrafikContainer();
            wHauptForm.LoadGrafikContainerIntoPanel(HauptPanel, false);

            SchedMainManager.SetLayout((int)SettingsHelper.ExtSetting.GrafikVariante);

            short wScrollValue;
            try
            {
                // With a relative start time the scroll value is fixed at 1; otherwise the stored
                // text is parsed as a short. Text that is missing, not numeric or outside the
                // short range (e.g. "40000") throws, and the catch falls back to 3.
                wScrollValue = !SettingsHelper.ExtSetting.StartzeitpunktWertRelativAktiv ? short.Parse(SettingsHelper.ExtSetting.StartzeitpunktWert) : (short)1;
            }
            catch (Exception)
            {
                wScrollValue = 3;
            }
            SchedMainManager.UbScrollToDateTime(DateTime.Now, wScrollValue);

            //AutoComplete für die Quicksearchbox dem Standard hinzufügen
            txtQuickSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Both the form's quick-search box and, when it exists, the custom toolstrip search
            // box get the same suggestion list.
            SchedMainManager.LoadSearchSuggestions(txtQuickSearch);

            if (SchedMainManager.QuickSearchBoxCustomToolstrip != null)
                SchedMainManager.LoadSearchSuggestions(SchedMainManager.QuickSearchBoxCustomToolstrip);

            cmbGrafikvariante.SelectedIndex = (int)SettingsHelper.ExtSetting.GrafikVariante;
            try
            {
                // The menu's drop-down items are indexed like the combo box; an index outside the
                // list throws and is swallowed, and an entry that is not a ToolStripMenuItem
                // yields null and stays unchecked.
                var wItem = grafikvarianteToolStripMenuItem.DropDownItems[cmbGrafikvariante.SelectedIndex] as ToolStripMenuItem;

                if (wItem != null)
                {
                    wItem.Checked = true;
                }
            }
            catch (Exception) { }

            switch (SettingsHelper.ExtSetting.TimeType)
            {
                case EnumTimeType.Days:
                    DayTimeType.Checked = true;
                    break;
                case EnumTimeType.Hours:
                    DayTimeType.Checked = true;
                    break;
                case EnumTimeType.Weeks:
                    WeekTimeType.Checked = true;
                    break;
                case EnumTimeType.Months:
                    MonthTimeType.Checked = true;
                    break;
                case EnumTimeType.Years:
                    YearTimeType.Checked = true;
                    break;
            }

            // The single view is used only when it is enabled and the week view is off; it
            // replaces the time scale and date range chosen above.
            if (SettingsHelper.IntSetting.GanttGrafikEinzelansicht && !SettingsHelper.ExtSetting.Wochenansicht)
            {
                if (SettingsHelper.IntSetting.GanttGrafikEinzelansichtTage <= 1)
                {
                    // For one day or fewer the free width is split into 25 columns; e.g. a form
                    // 1300 pixels wide with a 300 pixel resource list gives (1300 - 300) / 25 = 40
                    // pixels.
                    int wWidth = (SchedMainManager.HandleForm.Width - SchedGanttManager.ManageScheduleGantt.RessourceListWidth) / 25;
                    SchedMainManager.SetTimeType(EnumTimeType.Days, wWidth, false);
                }
                else
                {
                    var wWidth = SchedMainManager.HandleForm.Width - SchedGanttManager.ManageScheduleGantt.RessourceListWidth;

                    // Subtracting the two midnight dates gives the whole number of days, e.g. 7
                    // for a setting of 7. With 1000 free pixels, 1000 / 7 ≈ 142.86 is converted to
                    // 143 pixels per day.
                    var wDays = ((DateTime.Now.AddDays(SettingsHelper.IntSetting.GanttGrafikEinzelansichtTage).Date) - DateTime.Now.Date).TotalDays;

                    var wLeistenWidth = Convert.ToInt32((wWidth) / wDays);

                    SchedMainManager.SetTimeType(EnumTimeType.Weeks, wLeistenWidth, false);
                }

                // DatumsBereich auf Einzelansichtstage setzen
                SchedGanttManager.ManageScheduleGantt.FirstDateTime = DateTime.Now.Date;
                // The range starts at today's midnight and ends at 23:59:59 on the day that lies
                // the configured number of days ahead, e.g. seven days later for a setting of 7.
                SchedGanttManager.ManageScheduleGantt.LastDateTime = DateTime.Now.AddDays(SettingsHelper.IntSetting.GanttGrafikEinzelansichtTage).Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                SchedMainManager.ScrollToStartDate(default(DateTime));
            }

            // The previous and next calendar-week buttons are shown only in week view.
            tsPrevKw.Visible = SettingsHelper.ExtSetting.Wochenansicht;
            tsNextKw.Visible = SettingsHelper.ExtSetting.Wochenansicht;

            // Terminüberprüfung
            var wProgressDescription = TextRessource.UeberpruefeLiefertermineBitteWarten;
            // The wait caption names the general ledger accounts as well only when the permanent
            // general ledger account check is active.
            if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv)
            {
                wProgressDescription = TextRessource.UeberpruefeLiefertermineUndSachkontenBitteWarten;
            }
            wWaitForm.ReflblAktion.Text = wProgressDescription;

            SchedMainManager.RefreshToolstripItems();
            // The state refresh is given the wait window, and the chart is redrawn afterwards so
            // it shows the refreshed states.
            SchedGanttManager.RefreshStati(true, wWaitForm);
            SchedGanttManager.ManageScheduleGantt.Refresh();

            // Überprüfung Datenbankverbindungen
            var wProgress = new Progress<int>(CheckDBConnectionsProgressChanged);
            var wCheckDbConnections = new CheckDBConnectionsManager();
            wCheckDbConnections.CheckDBConnectionsAsync(wProgress);

            SchedMainManager.RefreshMeldungen();

            // Störungsüberprüfung
            wProgressDescription = TextRessource.UeberpruefeWartungenUndStoerungenBitteWarten;
            wWaitForm.ReflblAktion.Text = wProgressDescription;
            StoerungsManager.CheckStoerungen();

            // Immer Popup anzeigen?
            if (!SettingsHelper.ExtSetting.HideStartUpInformation)
            {
                // Builds three lines of the form "label: count": distinct order numbers among all
                // work steps, distinct order numbers whose commission list of items not yet
                // provided is not empty, and work steps not in state FertigenBeendet. For example,
                // five steps of two orders, one of them with open commissions and four steps
                // unfinished, give 2, 1 and 4.
                var wMessage = string.Format("{0}: {1} {2}{3}: {4} {5}{6}: {7}",
                    TextRessource.Betriebsaufträge, DataStoreManager.ArbeitsgangList.GroupBy(xF => xF.BetaufItem.Betaufnr).Count(),
                    Environment.NewLine,
                    TextRessource.BetriebsauftraegeMitKommissionen, DataStoreManager.ArbeitsgangList.FindAll(xNachfolgerKandidat => xNachfolgerKandidat.BetaufItem.BetaufKommListeNichtBereitgestellte.Count > 0).GroupBy(xF => xF.BetaufItem.Betaufnr).Count(),
                    Environment.NewLine,
                    TextRessource.Arbeitsgänge, DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).Count);
                NotificationManager.ShowNotification(wMessage, ubEnumHinweisArt.StartUpInfo);
            }

            // Suche anzeigen?
            if (SettingsHelper.ExtSetting.SucheAutostart)
            {
                // The search window is owned by the main handle form so it stays in front of it.
                var wForm = new lanveNiaSearch { Owner = SchedMainManager.HandleForm };
                wForm.Show();
            }

            // Terminechecker anzeigen?
            if (SettingsHelper.ExtSetting.TerminuebersichtAutostart)
            {
                SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Terminuebersicht);
            }

            // Kapazitaet anzeigen?
            if (SettingsHelper.ExtSetting.KapazitaetsauslastungAutostart)
            {
                SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Kapazitaetsauslastung);
            }

            // Sachkonto anzeigen?
            if (SettingsHelper.ExtSetting.SachkontoAutostart)
            {
                SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Sachkonto);
            }

            // OwnDurchlauf anzeigen?
            if (SettingsHelper.ExtSetting.OwnDurchlaufAutostart)
            {
                // The menu check mark is set before the call so the menu matches the single
                // throughput view being opened.
                durchlaufToolStripMenuItem.Checked = true;
                SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.EinzelansichtDurchlauf);
            }

            // Autostart Form anzeigen?
            foreach (var autostartForm in SettingsHelper.ExtSetting.AutostartForms)
            {
                // Maschinenliste
                if (!SettingsHelper.ExtSetting.PreventOpenMaschinenListenOnStartup && autostartForm.Length >= 14 && autostartForm.Substring(0, 14) == "Maschinenliste")
                {
                    // An entry is expected as "Maschinenliste;type;ID;flag" with exactly four
                    // parts; entries with any other count, and types other than "0" and "1", open
                    // nothing.
                    var arrLiteral = autostartForm.Split(';');
                    if (arrLiteral.Length == 4)
                    {
                        #region Maschinenliste je Maschine

                        // Type "0" searches only the second level of the resource tree, the
                        // children of each root item, for a cost centre whose ID equals the third
                        // part. The exact type comparison does not match subclasses, and the
                        // search stops at the first hit.
                        if (arrLiteral[1] == "0")
                        {
                            var wExists = false;
                            foreach (RessourceItem wRootItem in SchedGanttManager.ManageScheduleGantt.RessourceItems)
                            {
                                foreach (RessourceItem wItem in wRootItem.RessourceItems)
                                {
                                    if (wItem.GetType() == typeof(ubDbiKostst) && ((ubDbiKostst)wItem).ItemKostst.KoststID == arrLiteral[2])
                                    {
                                        SchedGanttManager.Arbeitsvorratsliste(null, (ubDbiKostst)wItem);
                                        wExists = true;
                                        break;
                                    }
                                }
                                if (wExists) break;
                            }
                        }
                        #endregion

                        #region Maschinenliste je Kostenstellengruppe

                        // Type "1" searches only the root items for the cost centre group with
                        // that ID and passes a fourth part of "1" as true to the work list.
                        if (arrLiteral[1] == "1")
                        {
                            foreach (RessourceItem wRootItem in SchedGanttManager.ManageScheduleGantt.RessourceItems)
                            {
                                if (wRootItem.GetType() == typeof(ubDbiKostgru) && ((ubDbiKostgru)wRootItem).ItemKostgru.KostgruID == arrLiteral[2])
                                {
                                    SchedGanttManager.Arbeitsvorratsliste((ubDbiKostgru)wRootItem, null, arrLiteral[3] == "1");
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                }
                // Maschinenhalle öffnen falls vorhanden
                else if (autostartForm.Length >= 31 && autostartForm.Substring(0, 31) == "lanveNiaMaschinenHalleHolder")
                {
                    // An entry is expected as "lanveNiaMaschinenHalleHolder;hall name"; halls
                    // not found in the settings are skipped.
                    var maschinenHalleHolderArray = autostartForm.Split(';');

                    if (maschinenHalleHolderArray.Length == 2)
                    {
                        var maschinenHalle = SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen.FirstOrDefault(xF => xF.Hallenname == maschinenHalleHolderArray[1]);
                        if (maschinenHalle != null)
                        {
                            var wForm = new lanveNiaMaschinenHalleHolder(maschinenHalle.Hallenname);
                            wForm.Show();
                            wForm.TopMost = true;
                            wForm.loadItems(maschinenHalle);
                            SchedMainManager.ListMaschinenHallen.Add(wForm);
                        }
                    }
                }
                // Normale Form öffnen
                else
                {
                    // Any other entry is treated as a form class name: the first type of this
                    // assembly whose name matches and whose base type is checked with In against
                    // the two form base classes is taken. Types in the Konfliktauswertung
                    // namespace are excluded from being opened this way.
                    var wInterface = Assembly.GetExecutingAssembly().GetTypes()
                        .FirstOrDefault(xA => xA.BaseType.In(typeof(lanveNiaForm), typeof(lanveNiaMetroForm)) && xA.Name == autostartForm);

                    if (wInterface != null && wInterface.Namespace != "BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung")
                    {
                        try
                        {
                            // Activator.CreateInstance needs a public parameterless constructor;
                            // if creating or showing the form throws, the exception is swallowed
                            // and the entry is skipped.
                            var wControlInstance = (Form)Activator.CreateInstance(wInterface);
                            wControlInstance.Owner = SchedMainManager.HandleForm;

                            if (wControlInstance is lanveNiaKonfliktAuswertung xKonfliktAuswertung)
                            {
                                SchedMainManager.RefKonfliktauswertung = xKonfliktAuswertung;
                            }

                            wControlInstance.Show();

                            // The document viewer opened this way is registered with the main
                            // manager.
                            if (wControlInstance is lanveNiaDocViewer xDocViewer)
                                SchedMainManager.DocViewer = xDocViewer;
                        }
                        catch (Exception) { }
                    }
                }
            }

            // OwnStruktur anzeigen?
            if (SettingsHelper.ExtSetting.OwnStrukturAutostart)
            {
                // The structure single view is opened after all autostart forms, so it is created
                // last.
                strukturToolStripMenuItem.Checked = true;
                SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.EinzelansichtStruktur);
            }

            // Release-Notes anzeigen?
            if (ApplicationDeployment.IsNetworkDeployed && ApplicationDeployment.CurrentDeployment.IsFirstRun && !SettingsHelper.ExtSetting.ReleaseNotesUnterdruecken)
            {
                // The notes file is expected in the roaming application data folder, under
                // LeitstandDotNet\tippstricks.html.
                var wHtmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet") + @"\tippstricks.html";

                if (File.Exists(wHtmlPath))
                {
                    string wVersionAlt;
                    try
                    {
                        var wReleaseHtml = new HtmlAgilityPack.HtmlDocument();
                        wReleaseHtml.Load(wHtmlPath);
                        // A missing meta tag or attribute throws, like an unreadable file; the
                        // catch turns every such case into an empty version, which suppresses the
                        // dialog.
                        wVersionAlt = wReleaseHtml.DocumentNode.SelectSingleNode("//meta[@name='version']").Attributes["content"].Value;
                    }
                    catch (Exception)
                    {
                        wVersionAlt = string.Empty;
                    }

                    // The tips window is shown only when the version stored in the file equals the
                    // running deployment version exactly.
                    if (!string.IsNullOrEmpty(wVersionAlt) && wVersionAlt == ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString())
                    {
                        var wTippsTricks = new tippstricks { Owner = SchedMainManager.HandleForm };
                        wTippsTricks.Show();
                    }
                }
            }

            // Both flags are set only after every load and autostart step above has run.
            SettingsBusinessLayer.LoadFinished = true;
            SettingsBusinessLayer.StartFinished = true;

            if (SettingsHelper.ExtSetting.FullscreenOnStartup)
            {
                StartFullscreenMode();
            }

            wWaitForm.Close();
            timerCheckReminder.Enabled = true;

            // The user gets read-only access when the current profile appears in the read-only
            // list; without a permission setting access is never restricted.
            if (SettingsHelper.BerechtigungenSetting != null && SettingsHelper.BerechtigungenSetting.NurLesezugriffListe.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                SchedMainManager.NurLeseZugriff = true;
            }
            else
            {
                SchedMainManager.NurLeseZugriff = false;
            }

            // The driver warning is raised only when a version was read and it differs from the
            // one string compared here; an empty version produces no notice.
            if (!string.IsNullOrEmpty(SettingsBusinessLayer.OleDbVersion) && SettingsBusinessLayer.OleDbVersion != "09.00.0000.5815")
            {
                NotificationManager.ShowNotification(@"Achtung! Sie verwenden womöglich eine veraltete OLEDB-Treiber-Version. Bitte wenden Sie sich diesbzgl. an die Majesty-Hotline.", ubEnumHinweisArt.NeueWarnungen);
            }

            // The database-version warning applies only when the VFP data source is active and no
            // version could be read.
            if (SettingsHelper.MainSetting.MajestyVFPAktiv && VfpDataHandler.MajestyVersion == null)
            {
                NotificationManager.ShowNotification(@"Achtung! Die Majesty-Datenbankversion konnte durch eine fehlerhafte Clienteinstellung nicht ermittelt werden. Dadurch verzögern sich u.U. die Ladevorgänge. Bitte wenden Sie sich diesbzgl. an die Contoso-Software Hotline.", ubEnumHinweisArt.NeueWarnungen);
            }

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                tsWorkflow.Visible = false;
            }
            else
            {
                // The workflow label always shows the count of incoming items and turns red as
                // soon as there is at least one.
                if (DataStoreManager.WorkflowIncomingItems > 0)
                {
                    tsWorkflow.ForeColor = Color.Red;
                    tsWorkflow.Text = $@"Workflow ({DataStoreManager.WorkflowIncomingItems})";
                }
                else
                {
                    tsWorkflow.ForeColor = Color.Black;
                    tsWorkflow.Text = $@"Workflow ({DataStoreManager.WorkflowIncomingItems})";
                }
            }

            // The cursor and the window controls switched off at the start are restored here, and
            // TopMost is cleared.
            Cursor.Current = Cursors.Default;
            MinimizeBox = true;
            ControlBox = true;
            TopMost = false;

            #region Silent Updates

            var wUpdateManager = new SilentUpdateManager();
            try
            {
                // Any exception from the silent update only raises a notification, so the startup
                // still completes.
                wUpdateManager.DoSilentUpdate(false);
            }
            catch (Exception)
            {
                NotificationManager.ShowNotification(TextRessource.UpdatepruefungKonnteNichtDurchgefuehrtWerdenBitteSpaeterErneutVersuchen, ubEnumHinweisArt.Plausibilitaetsverstoss, true);
            }
            #endregion
            #region Fehlerhafte Vorgabezeiten
            // Only messages about faulty standard times that have not been shown yet are
            // collected; each collected message is flagged as shown, so it is not collected again
            // in a later pass.
            if (MeldungsManager.Meldungen.Exists(xF => xF.MeldungsArt == ubEnumMeldungsArt.FehlerhafteVorgabezeiten))
            {
                var wStb = new StringBuilder();
                foreach (var wMeldung in MeldungsManager.Meldungen.FindAll(xF => xF.MeldungsArt == ubEnumMeldungsArt.FehlerhafteVorgabezeiten && !xF.MeldungNotificationShowed))
                {
                    wStb.AppendLine(wMeldung.Text);
                    wMeldung.MeldungNotificationShowed = true;
                }

                MessageBox.Show(wStb.ToString(), "Fehlerhafte Vorgabezeiten", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion

            // The resize handler is attached only now, so resizing during the load does not
            // trigger it.
            Resize += GrafRessource_Resize;

            // When the _AutoAps flag is set, automatic planning is started as the very last step
            // of the startup.
            if (_AutoAps)
            {
                var aps = new AutoApsManager();
                aps.Start();
            }
        }
        #endregion
        #endregion
    }
}
