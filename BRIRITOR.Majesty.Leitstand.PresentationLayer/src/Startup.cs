/*
 * Runs the startup and reload sequence of the planning board. It picks or reuses a splash screen
 * and loads the main settings. It then runs one of two preload routines on a worker thread: one
 * for a Majesty.NET database client, one for a VFP data path. Afterwards it either opens the
 * graphical scheduler window or refreshes the existing gantt. The preloads tell the caller about
 * an abort through the shared _PreloadAborted flag, which is read after the await. Status texts
 * reach the splash through a Progress<string> created before the worker starts, so
 * StartupProgressChanged runs on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using System.IO;
using System.Deployment.Application;
using System.Drawing;
using BRIRITOR.Majesty.Updating;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer
{
    public class Startup
    {
        /// <summary>
        /// Raised only at the very end of DoStartUpAsync. It is not raised when a preload sets
        /// _PreloadAborted, nor when the process ends through Environment.Exit, so subscribers
        /// cannot rely on it firing on every run.
        /// </summary>
        public event EventHandler StartupFinished;
        /// <summary>
        /// Copied from the caller on each run. When true, the preloads do the full settings loading
        /// and DoStartUpAsync opens the scheduler window. When false, only per-load steps run and
        /// the existing gantt is refreshed.
        /// </summary>
        private bool _IsFirstLoad;
        /// <summary>
        /// May stay null when no splash is passed in and none is open; every use of it checks for
        /// null first.
        /// </summary>
        private ubLoadingStartSplashscreen _StartupScreen;
        /// <summary>
        /// Reset to false at the start of every run. A preload sets it on the worker thread right
        /// before Application.Exit. DoStartUpAsync reads it after the await, which sees the write,
        /// and then stops without hiding the splash or raising StartupFinished.
        /// </summary>
        private bool _PreloadAborted;

        public void SetExternalLoginData(string xMajestyDotNetMandantenServer, string xMajestyDotNetMandantenBenutzer, string xMajestyDotNetMandantenDatenbank,
            string xMajestyDotNetMandantenPasswort, string xMajestyDotNetMandantenNummer, string xMajestyDotNetBenutzer)
        {
            SettingsHelper.MainSetting = new mainSetting
                {
                    MajestyDotNetAktiv = true,
                    MajestyVFPAktiv = false,
                    MajestyDotNetMandantenServer = xMajestyDotNetMandantenServer,
                    MajestyDotNetMandantenBenutzer = xMajestyDotNetMandantenBenutzer,
                    MajestyDotNetMandantenDatenbank = xMajestyDotNetMandantenDatenbank,
                    MajestyDotNetMandantenPasswort = xMajestyDotNetMandantenPasswort,
                    MajestyDotNetMandantenNummer = xMajestyDotNetMandantenNummer,
                    MajestyDotNetBenutzer = xMajestyDotNetBenutzer

                };
        }

        /// <summary>
        /// Declared async void, so a caller cannot await it: StartupFinished is the only completion
        /// signal. An exception escaping the preload is rethrown at the await and then goes to the
        /// UI synchronization context rather than to the caller. xLoadAsInternal skips reading the
        /// main settings XML and opening the scheduler window. xAutoAps is only passed on to
        /// GrafRessource.
        /// </summary>
        public async void DoStartUpAsync(ubLoadingStartSplashscreen xRefStartupscreen, bool xIsFirstLoad, bool xLoadAsInternal = false, bool xAutoAps = false)
        {
            _IsFirstLoad = xIsFirstLoad;
            _PreloadAborted = false;

            // Set before anything else so that code later in the sequence can see whether this is
            // an internal startup.
            SchedMainManager.IsInternalStartup = xLoadAsInternal;

            // When no splash screen is passed in, an already open one is reused. Its exit button
            // is hidden in that case. If none is open, _StartupScreen stays null, and every later
            // use of it is guarded.
            if (xRefStartupscreen == null)
            {
                // Takes the first open splash form found; the exit button is hidden only on this
                // reused instance.
                foreach (var f in Application.OpenForms)
                {
                    if (f is ubLoadingStartSplashscreen)
                    {
                        _StartupScreen = f as ubLoadingStartSplashscreen;
                        _StartupScreen.RefExitButton.Visible = false;
                        break;
                    }
                }
            }
            else
            {
                _StartupScreen = xRefStartupscreen;
            }



            if (_StartupScreen != null)
            {
                // Ensures a passed-in or reused splash is shown so that progress texts are
                // visible.
                if (_StartupScreen.Visible == false)
                {
                    _StartupScreen.Visible = true;
                }
            }

            // On an internal load the main settings are not read from XML, so whatever MainSetting
            // already holds, such as the object from SetExternalLoginData, decides the path below.
            if (_IsFirstLoad && xLoadAsInternal == false)
            {
                SettingsHelper.LoadMainSettingsFromXML();
            }

            // Created here on the UI thread, so Progress<T> captures the WinForms context and
            // posts each Report from the worker back to StartupProgressChanged on the UI thread.
            var startupProgressIndicator = new Progress<string>(StartupProgressChanged);

            // Chooses the preload by the DotNet flag alone; when it is false the VFP path runs,
            // whatever MajestyVFPAktiv says.
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                // Task.Run keeps the UI thread free to pump messages while settings and data load,
                // so the splash keeps repainting.
                await Task.Run(() =>
                {
                    PreloadLeitstandDotNet(startupProgressIndicator);
                });
            }
            else
            {
                await Task.Run(() =>
                {
                    PreloadLeitstandVfp(startupProgressIndicator);
                });
            }

            // Application.Exit has already been requested by the preload, so nothing else runs and
            // the splash is left as it is.
            if (_PreloadAborted)
            {
                return;
            }

            //grafischen Scheduler starten wenn erster Versuch
            if (_IsFirstLoad)
            {
                // After the await, execution is back on the UI thread, so the label is set
                // directly instead of through the progress reporter.
                if (_StartupScreen != null)
                {
                    _StartupScreen.StatusLabel.Text = TextRessource.GrafischeKapazitaetsplanungWirdGestartet;
                }

                // An internal startup loads the data but opens no scheduler window.
                if (!xLoadAsInternal)
                {
                    var agScheduler = new GrafRessource(false, xAutoAps);
                    agScheduler.Show();
                }
                // Cleared in both branches once loading is done.
                SettingsBusinessLayer.InRefreshAll = false;
            }
            else
            {
                // On a reload, settings are applied before the statuses and the pool are
                // refreshed. Application.DoEvents then processes pending window messages before
                // the gantt is redrawn.
                ApplySettingsManager.ApplySettings();
                SchedGanttManager.RefreshStati(true);
                SchedGanttPoolManager.ClearPoolControls();
                SettingsBusinessLayer.InRefreshAll = false;
                Application.DoEvents();

                SchedGanttManager.ManageScheduleGantt.Refresh();
            }

            // Data that has just been loaded counts as unchanged.
            SchedMainManager.DatenVeraendert = false;
            _StartupScreen?.Hide();

            StartupFinished?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// .NET path, run on a worker thread. On first load it checks that the configured client
        /// number and user exist in the database, then loads the file-based settings. On every load
        /// it reloads user rights, sets the profile, checks the license, loads the data store and
        /// copies local files. A missing client, a missing user or a caught data error sets
        /// _PreloadAborted and requests Application.Exit. An invalid license ends the process at
        /// once.
        /// </summary>
        private void PreloadLeitstandDotNet(IProgress<string> xProgressIndicator)
        {
            // The caller always passes an indicator, but every report is guarded so the method
            // also works with null.
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.EinstellungenWerdenGeladen);
            }

            if (_IsFirstLoad)
            {
                SettingsHelper.LoadBerechtigungenSettingsFromXML();

                // Returns false when the configured client number has no entry in the client
                // table; startup stops then.
                var mandExists = SettingsHelperDotNet.LoadMandantenSettings();

                if (!mandExists)
                {
                    MessageBox.Show(@"Zur Datenbanknummer " + SettingsHelper.MainSetting.MajestyDotNetMandantenNummer + @" wurden kein passender Eintrag in der TAB_MANDANT gefunden!");
                    _PreloadAborted = true;
                    // Application.Exit only asks the message loops to close and does not stop this
                    // method, hence the flag and the return.
                    Application.Exit();
                    return;
                }

                // Checks the configured user against the Majesty.NET database before any
                // user-specific settings are loaded.
                var userExists = SettingsHelperDotNet.CheckLeitstandUser(SettingsHelper.MainSetting.MajestyDotNetBenutzer);

                if (!userExists)
                {
                    MessageBox.Show(@"Der User '" + SettingsHelper.MainSetting.MajestyDotNetBenutzer + @"' konnte in Majesty.NET nicht gefunden werden!", TextRessource.FehlerhafteAnmeldung,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }

                SettingsHelperDotNet.LoadInternalSettingFromXML();
                SettingsHelperDotNet.LoadExternalSettingFromXML();
                SettingsHelper.LoadMaschinenhallenSettingFromXML();
                VorbelegungsHelper.LoadVorbelegungenFromXML();
                EnumDescriptionHelper.LoadEnumDescriptionsFromXML();
            }

            // Reports the same text again, after the first-load block, so the status also appears
            // on reloads.
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.EinstellungenWerdenGeladen);
            }

            // Runs on every load, not only the first, so changed user rights take effect on a
            // reload.
            SettingsHelperDotNet.LoadUserrightsSettingFromXML();
            // On this path the profile is the Majesty.NET user name, unlike the VFP path, which
            // uses the Windows user or the activation data.
            SchedMainManager.CurrentProfile = SettingsHelperDotNet.MajestyUsername;

            // Prüfen, ob die Lizenz gültig ist
            ubLicenseManager.LoadLicense();

            // Environment.Exit ends the process immediately with code 0, so no abort flag is
            // needed here.
            if (!ubLicenseManager.IsLicensed)
            {
                MessageBox.Show(TextRessource.DieseTrialversionIstAbgelaufen, TextRessource.Leitstand, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.DatenWerdenEingelesen);
            }

            // Data-load errors are caught and shown only for a ClickOnce network deployment or a
            // valid MSI installation. Otherwise an exception leaves Task.Run and is rethrown at
            // the await in DoStartUpAsync.
            if (ApplicationDeployment.IsNetworkDeployed || MSI.IsValidInstallation())
            {
                try
                {
                    DataStoreManager.LoadData2DataStore(xProgressIndicator);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.LogException(ex);
                    // The message includes the full exception text, stack trace included, after
                    // the localized error text.
                    MessageBox.Show($@"{TextRessource.BeiDerVerarbeitungDerDatenIstEinFehlerAufgetreten},{ex}", TextRessource.Verarbeitungsfehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }
            }
            else
            {
                DataStoreManager.LoadData2DataStore(xProgressIndicator);
            }

            // Runs only after the data store has loaded successfully.
            StartupHelper.CopyTippsTrickslocal();
            StartupHelper.CopyReports2Local();
            StartupHelper.CopyEnumDesc2Local();
        }

        /// <summary>
        /// VFP path, run on a worker thread. On first load it may attempt a silent update, then
        /// resolves and validates the data path. It checks the maintenance lock files, lets the
        /// user pick a client, reads the program version and optional ini files, handles
        /// distributed settings and loads all settings for the chosen profile. It then prepares the
        /// settings, timeout and table-locking folders. On every load it sets the logging flags,
        /// checks the license and user slots, and loads the data store. Finally it warns about work
        /// steps without a calendar and copies files.
        /// </summary>
        private void PreloadLeitstandVfp(IProgress<string> xProgressIndicator)
        {
            if (_IsFirstLoad)
            {
                // This marker is created further down when a deployed data load fails. Finding it
                // on the next first load triggers an update attempt, after which it is deleted.
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"LeitstandDotNet/ErrorOnStartup.ini");
                if (File.Exists(path))
                {
                    if (xProgressIndicator != null)
                    {
                        xProgressIndicator.Report(TextRessource.UpdatesWerdenGesucht);
                    }
                    SilentUpdateManager su = new SilentUpdateManager();
                    try
                    {
                        // A failed update only changes the status text; startup goes on either
                        // way.
                        su.DoSilentUpdate(true);
                    }
                    catch (Exception)
                    {
                        if (xProgressIndicator != null)
                        {
                            xProgressIndicator.Report(TextRessource.UpdatepruefungKonnteNichtDurchgefuehrtWerdenBitteSpaeterErneutVersuchen);
                        }
                    }

                    try
                    {
                        // If the delete fails, the marker remains and the next first load tries
                        // the update again.
                        File.Delete(path);
                    }
                    catch (Exception) { }
                }
            }


            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.EinstellungenWerdenGeladen);
            }
            //Verzeichnis prüfen
            var appPathID = "LeitstandDotNet";
            var subFolderName = "LeitstandDotNetSettings";

            // Also ensures the folder for the ErrorOnStartup.ini marker exists, so File.Create
            // further down can succeed, and serves as the local logging folder checked later.
            var baseDir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appPathID));
            if (!baseDir.Exists)
            {
                baseDir.Create();
            }

            if (_IsFirstLoad)
            {
                // On the VFP path the main settings are loaded here again, even after an internal
                // startup. The Current* values start from the configured paths. CurrentDBFSID is
                // the last path segment: for D:\Majesty\M01 it is M01. For a path ending in a
                // separator it is empty and the check below fails.
                SettingsHelper.LoadMainSettingsFromXML();
                SettingsHelper.MainSetting.CurrentClientPath = SettingsHelper.MainSetting.ClientPath;
                SettingsHelper.MainSetting.CurrentDataSourcePath = SettingsHelper.MainSetting.DataSourcePath;
                SettingsHelper.MainSetting.CurrentDBFSID = Path.GetFileName(SettingsHelper.MainSetting.DataSourcePath);

                // Startup needs a non-empty ID, a non-empty path and a MAJESTY.DBC file directly
                // in the data path.
                if (string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDBFSID) || string.IsNullOrEmpty(SettingsHelper.MainSetting.DataSourcePath) ||
                    !File.Exists(Path.Combine(SettingsHelper.MainSetting.DataSourcePath, @"MAJESTY.DBC")))
                {
                    MessageBox.Show(string.Format(TextRessource.AchtungDerPfadIstKeinGueltigerMajestyDatenpfadDerLeitstandKannDaherNichtGestartetWerdenUeberpruefenSieBitteDieKonfigurationOderWendenSieSichBeiBedarfAnDenMelvaRixSupport, SettingsHelper.MainSetting.DataSourcePath), TextRessource.FehlerhafteKonfiguration, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }

                var updPath = Path.GetDirectoryName(SettingsHelper.MainSetting.CurrentDataSourcePath);
                if (!string.IsNullOrEmpty(updPath))
                {
                    if (File.Exists(Path.Combine(updPath, "SPERRE.INI")) || File.Exists(Path.Combine(updPath, "ZWANGENDE.INI")))
                    {
                        MessageBox.Show(TextRessource.MajestyIstAktuellWegenWartungsarbeitenGesperrtBitteProbierenSieEsSpäterNochEinmal, TextRessource.MajestyGesperrt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _PreloadAborted = true;
                        Application.Exit();
                        return;
                    }
                }

                // The client choice is shown only when a client list exists. Its dialog is placed
                // relative to _StartupScreen when a splash screen exists.
                if (SettingsHelper.MainSetting.MandantenListe.Count > 0)
                {
                    if (xProgressIndicator != null)
                    {
                        xProgressIndicator.Report(TextRessource.BitteMandantWaehlen);
                    }


                    // Modal choice of client, placed 20 px right of and 80 px below the splash
                    // when one exists, and kept on top.
                    var mandWahl = new lanveNiaMandwahl();
                    if (_StartupScreen != null)
                    {
                        mandWahl.Location = new Point(_StartupScreen.Location.X + 20, _StartupScreen.Location.Y + 80);
                    }
                    mandWahl.TopMost = true;
                    mandWahl.ShowDialog();
                    // Compared case-insensitively with the current data path. Only a different
                    // choice switches paths, by looking up the list entry with the same DBFS
                    // directory. If no entry matches, the process exits at once.
                    if (
                        mandWahl.SelectedMandant.ToLower() !=
                        SettingsHelper.MainSetting.CurrentDataSourcePath.ToLower())
                    {
                        var mand =
                            SettingsHelper.MainSetting.MandantenListe.FirstOrDefault(
                                xF => xF.DBFSVerzeichnis.ToLower() == mandWahl.SelectedMandant.ToLower());

                        if (mand == null)
                        {
                            Environment.Exit(0);
                        }
                        // All three Current* values switch together, with the ID recomputed from
                        // the chosen directory.
                        SettingsHelper.MainSetting.CurrentClientPath = mand.InstallVerzeichnis;
                        SettingsHelper.MainSetting.CurrentDataSourcePath =
                            mand.DBFSVerzeichnis;
                        SettingsHelper.MainSetting.CurrentDBFSID =
                            Path.GetFileName(
                                mand.DBFSVerzeichnis);
                    }
                }

                try
                {
                    // majesty2.exe is preferred, and majesty.exe is checked only when no version
                    // is set after that. If neither file exists, MajestyVersion keeps whatever
                    // value it already had.
                    if (File.Exists(SettingsHelper.MainSetting.CurrentClientPath + @"\majesty2.exe"))
                    {
                        VfpDataHandler.MajestyVersion =
                            FileVersionInfo.GetVersionInfo(SettingsHelper.MainSetting.CurrentClientPath +
                                                           @"\majesty2.exe");
                    }

                    if (VfpDataHandler.MajestyVersion == null)
                    {
                        if (File.Exists(SettingsHelper.MainSetting.CurrentClientPath + @"\majesty.exe"))
                        {
                            VfpDataHandler.MajestyVersion =
                                FileVersionInfo.GetVersionInfo(SettingsHelper.MainSetting.CurrentClientPath +
                                                               @"\majesty.exe");
                        }
                    }

                    // Any exception in this block, including one from reading the ini files,
                    // resets MajestyVersion to null and is otherwise ignored.
                    var subSettingsFolderName = @"LeitstandDotNetSettings";

                    if (SettingsHelper.MainSetting.CurrentDBFSID != null)
                    {
                        // The settings folder is the data path with the ID removed, plus
                        // LeitstandDotNetSettings: D:\Majesty\M01 with ID M01 gives
                        // D:\Majesty\LeitstandDotNetSettings/. String.Replace removes every
                        // occurrence of the ID in the path, not only the last segment.
                        var folder =
                            Path.Combine(
                                SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                subSettingsFolderName + @"/");

                        if (File.Exists(folder + @"\Aendstampverwenden.ini"))
                        {
                            // The file text is stored unparsed; ArtikelFilterExternal below is
                            // handled the same way.
                            VfpDataHandler.AendstampBereiche = File.ReadAllText(folder + @"\Aendstampverwenden.ini");
                        }
                        if (File.Exists(folder + @"\ArtikelFilterExternal.ini"))
                        {
                            VfpDataHandler.ArtikelFilterExternal = File.ReadAllText(folder + @"\ArtikelFilterExternal.ini");
                        }
                    }
                }
                catch (Exception)
                {
                    // Not important, might fail
                    VfpDataHandler.MajestyVersion = null;
                }


                var fileExistsInt = false;
                var fileExistsExt = false;

                // Checked again because a client chosen in the dialog may give an empty ID.
                if (string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDBFSID))
                {
                    MessageBox.Show(TextRessource.BeiDerVerarbeitungDerDatenIstEinFehlerAufgetreten +
                                    @"
                        Bitte üerprüfen Sie die Konfiguration!", TextRessource.Verarbeitungsfehler, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }


                if (SettingsHelper.MainSetting.CurrentDBFSID != null)
                {
                    // Settings can be distributed per client and per Windows user as files named
                    // lanveNiaExtsettings or lanveNiaIntsettings, followed by the ID, "~",
                    // the user name and ".xml.distribute". Example:
                    // lanveNiaIntsettingsM01~jdoe.xml.distribute. Accepting them only sets the
                    // flags passed to the settings loaders. Declining them deletes the files.
                    if (File.Exists(
                        Path.Combine(
                            SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                SettingsHelper.MainSetting.CurrentDBFSID, ""),
                            @"LeitstandDotNetSettings/lanveNiaExtsettings" +
                            SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName + @".xml.distribute")) ||
                        File.Exists(Path.Combine(
                            SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                SettingsHelper.MainSetting.CurrentDBFSID, ""),
                            @"LeitstandDotNetSettings/lanveNiaIntsettings" +
                            SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName + @".xml.distribute"))
                        )
                    {
                        // Yes only records which of the two files exist, so either flag or both
                        // can be true. No deletes the .xml and .xml.bak distributed files of both
                        // kinds. File.Delete does not throw for a missing file, but one failure
                        // skips the deletes after it.
                        if (
                            MessageBox.Show(TextRessource.EsWurdenBereitgestellteEinstellungenGefundenSollenDieseUebernommenJAOderVerworfenNEINWerden, TextRessource.Einstellungen,
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (File.Exists(
                                Path.Combine(
                                    SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                        SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                    @"LeitstandDotNetSettings/lanveNiaIntsettings" +
                                    SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName +
                                    @".xml.distribute")))
                            {
                                fileExistsInt = true;
                            }

                            if (File.Exists(
                                Path.Combine(
                                    SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                        SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                    @"LeitstandDotNetSettings/lanveNiaExtsettings" +
                                    SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName + @".xml.distribute")))
                            {
                                fileExistsExt = true;
                            }
                        }
                        else
                        {
                            // Einstellungsdateien löschen
                            try
                            {
                                File.Delete(
                                    Path.Combine(
                                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                            SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                        @"LeitstandDotNetSettings/lanveNiaExtsettings" +
                                        SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName + @".xml.distribute"));

                                File.Delete(
                                    Path.Combine(
                                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                            SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                        @"LeitstandDotNetSettings/lanveNiaExtsettings" +
                                        SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName + @".xml.bak.distribute"));

                                File.Delete(
                                    Path.Combine(
                                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                            SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                        @"LeitstandDotNetSettings/lanveNiaIntsettings" +
                                        SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName + @".xml.distribute"));

                                File.Delete(
                                    Path.Combine(
                                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                            SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                        @"LeitstandDotNetSettings/lanveNiaIntsettings" +
                                        SettingsHelper.MainSetting.CurrentDBFSID + @"~" + Environment.UserName +
                                        @".xml.bak.distribute"));
                            }
                            catch (Exception)
                            {
                                // Fehler ignorieren
                            }
                        }
                    }
                }

                // Loaded after the client choice and the distributed-settings check.
                SettingsHelper.LoadBerechtigungenSettingsFromXML();

                // Defaults to the Windows user name. When ClickOnce activation data is present,
                // its first entry becomes the profile instead, and any error while reading it
                // falls back to the Windows user.
                string userProfile = Environment.UserName;

                try
                {
                    if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null &&
                        AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null &&
                        AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData.Any())
                    {
                        userProfile = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                    }
                }
                catch (Exception)
                {
                    userProfile = Environment.UserName;
                }

                // The same profile name keys the settings files, the timeout file and
                // CurrentProfile.
                SchedMainManager.CurrentProfile = userProfile;

                try
                {
                    // The flag tells the loader whether a distributed internal settings file was
                    // accepted. A failure aborts startup with the exception message appended.
                    SettingsHelper.LoadInternalSettingFromXML(userProfile, fileExistsInt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TextRessource.DieEinstellungsdateiKonnteNichtGeladenWerdenBittewendenSieSichAnDieMelvaRixHotlineFehlerBeiLoadInternalSettingFromXML + " " + ex.Message, TextRessource.FehlerBeimLadenDerEinstellungen,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }

                try
                {
                    SettingsHelper.LoadExternalSettingFromXML(userProfile, fileExistsExt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(TextRessource.DieEinstellungsdateiKonnteNichtGeladenWerdenBittewendenSieSichAnDieMelvaRixHotlineFehlerBeiLoadExternalSettingFromXML + " " + ex.Message, TextRessource.FehlerBeimLadenDerEinstellungen,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }

                try
                {
                    // Tooltips and defaults may fail silently. The hall and enum-description loads
                    // are not wrapped, so their exceptions reach the await in DoStartUpAsync.
                    SettingsHelper.LoadGlobalTooltips();
                }
                catch (Exception)
                {
                    // ignore errors
                }

                SettingsHelper.LoadMaschinenhallenSettingFromXML();

                try
                {
                    VorbelegungsHelper.LoadVorbelegungenFromXML();
                }
                catch
                (Exception)
                {
                    // ingnore errors
                }

                EnumDescriptionHelper.LoadEnumDescriptionsFromXML();

                // Creates the same settings folder computed for the ini files above, so the
                // timeout file and the locking folder can be written.
                if (
                    !Directory.Exists(Path.Combine(
                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                        subFolderName + @"/")))
                {
                    Directory.CreateDirectory(Path.Combine(
                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                        subFolderName + @"/"));
                }

                // evtl. timeoutfile löschen
                if (File.Exists(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), subFolderName + @"/" +
                    userProfile + ".ini")))
                {
                    // Deleted first and rewritten below with the current time, so the file
                    // reflects this startup.
                    try
                    {
                        File.Delete(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), subFolderName + @"/" +
                            userProfile + ".ini"));
                    }
                    catch (Exception)
                    {
                        //ignore
                    }
                }

                // The folder name is TableLocking plus the ID with every dot removed: ID M.01
                // gives TableLockingM01. Refresh updates the cached Exists state after Create.
                var tableLockingDirInfo = new DirectoryInfo(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), subFolderName + @"/TableLocking" + SettingsHelper.MainSetting.CurrentDBFSID.Replace(@".", @"")));
                if (!tableLockingDirInfo.Exists)
                {
                    tableLockingDirInfo.Create();
                    tableLockingDirInfo.Refresh();
                }
                // Assigned on every first load, whether the folder already existed or was just
                // created.
                TableLockingManager.TableLockingFolder = tableLockingDirInfo;


                try
                {
                    // Append is false, so the file holds only the ticks of this startup; any write
                    // error is ignored.
                    using (
                        var writer =
                            new StreamWriter(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                subFolderName + @"/" +
                                userProfile + ".ini"), false))
                    {
                        writer.Write(DateTime.Now.Ticks);
                    }
                }
                catch (Exception)
                {
                    //ignorieren
                }
            }


            // These flags are evaluated on every load, using the paths set on the first load.
            // QueryLogging is reset first, while RefreshProgressLog and SaveLog are only ever set
            // to true here.
            SettingsBusinessLayer.QueryLogging = false;
            var hasQueryLoggingpath = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), subFolderName + @"/Logs");
            var hasLocalLoggingpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appPathID);

            if (Directory.Exists(hasQueryLoggingpath))
            {
                // Either ini file in the server Logs folder turns query logging on.
                if (File.Exists(Path.Combine(hasQueryLoggingpath, "QueryLogging.ini")) ||
                    File.Exists(Path.Combine(hasQueryLoggingpath, "QueryLoggingExtended.ini")))
                {
                    SettingsBusinessLayer.QueryLogging = true;
                }
            }

            if (Directory.Exists(hasQueryLoggingpath) &&
                File.Exists(Path.Combine(hasQueryLoggingpath, "RefreshProgressLogging.ini")))
            {
                SchedMainManager.RefreshProgressLog = true;
            }

            // The progress log can also be enabled per machine by a file in the local AppData
            // folder.
            if (Directory.Exists(hasLocalLoggingpath) &&
                File.Exists(Path.Combine(hasLocalLoggingpath, "RefreshProgressLogging.ini")))
            {
                SchedMainManager.RefreshProgressLog = true;
            }

            if (Directory.Exists(hasQueryLoggingpath) &&
                File.Exists(Path.Combine(hasQueryLoggingpath, "Savelog.ini")))
            {
                SchedMainManager.SaveLog = true;
            }


            // Two reports follow each other, so the second text replaces the first almost at once.
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.EinstellungenWerdenGeladen);
            }

            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.DatenWerdenEingelesen);
            }

            // Prüfen, ob die Lizenz gültig ist
            ubLicenseManager.LoadLicense();

            // Environment.Exit ends the process at once, without the abort flag.
            if (ubLicenseManager.IsLicensed == false)
            {
                MessageBox.Show(TextRessource.DieseTrialversionIstAbgelaufen, TextRessource.Leitstand, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            // Only filled in when no customer name is set yet.
            if (string.IsNullOrEmpty(SettingsUtilityLayer.LicensedCustomername))
            {
                SettingsUtilityLayer.LicensedCustomername = ubLicenseManager.GetVfpKundennameFromParamet();
            }

            // Anzahl gleichzeitiger Nutzer einer Lizenz überprüfen 
            if (ubLicenseManager.IsLicensed && ubLicenseManager.LicenseSlots > 0)
            {
                // Skipped when LicenseSlots is 0. With 5 slots and 5 active users reported, the
                // check fails and the process exits.
                var slots = ubLicenseManager.LoadActiveUserSlots();

                if (slots >= ubLicenseManager.LicenseSlots)
                {
                    MessageBox.Show(
                        String.Format(TextRessource.EsKonnteKeineFreieLizenzZugeteiltWerdenDaBereitsAlleVerfuegbarenLizenzenVergebenSind,
                            ubLicenseManager.LicenseSlots),
                        @"Lizenzen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }
            }

            // As on the .NET path. In addition, a caught data error writes the ErrorOnStartup.ini
            // marker, so the next first load attempts a silent update.
            if (ApplicationDeployment.IsNetworkDeployed || MSI.IsValidInstallation())
            {
                try
                {
                    DataStoreManager.LoadData2DataStore(xProgressIndicator);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.LogException(ex);
                    MessageBox.Show($@"{TextRessource.BeiDerVerarbeitungDerDatenIstEinFehlerAufgetreten},
                        {ex}", TextRessource.Verarbeitungsfehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        File.Create(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"LeitstandDotNet/ErrorOnStartup.ini")).Dispose();
                    }
                    catch (Exception)
                    {
                        //egal!!
                    }

                    _PreloadAborted = true;
                    Application.Exit();
                    return;
                }
            }
            else
            {
                DataStoreManager.LoadData2DataStore(xProgressIndicator);
            }

            // Kalenderprüfung
            if (DataStoreManager.ArbeitsgangList.Exists(xF => xF.Kalender == null))
            {
                var agsWithoutCalendar = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Kalender == null);
                string agsMessage = @"";
                var i = 0;
                foreach (var arbeitsgang in agsWithoutCalendar)
                {
                    agsMessage += String.Format("BA: {0} / Pos.: {1} / AG: {2}{3}", arbeitsgang.BetaufItem.Betaufnr, arbeitsgang.Arbposnr, arbeitsgang.ArbgangNr, Environment.NewLine);
                    if (i == 10)
                    {
                        agsMessage += String.Format("{0} weitere Arbeitsgänge...", agsWithoutCalendar.Count - 10);
                        break;
                    }
                    i++;
                }
                MessageBox.Show(@"Achtung! Bei folgenden Arbeitsgängen konnte kein Kalender ermittelt werden. Dies kann zu einem Fehlverhalten des Leitstands führen und sollte dringend überprüft werden:" + Environment.NewLine + agsMessage, @"Fehlende Kalender", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Unlike the .NET path, reports are also copied to the server, and so are Excel files.
            StartupHelper.CopyTippsTrickslocal();
            StartupHelper.CopyReports2Local();
            StartupHelper.CopyReports2Server();
            StartupHelper.CopyEnumDesc2Local();
            StartupHelper.CopyExcelFiles2Server();
        }

        /// <summary>
        /// Runs on the UI thread through the Progress&lt;string&gt; created in DoStartUpAsync, and
        /// ignores reports when there is no splash.
        /// </summary>
        private void StartupProgressChanged(string xProgressText)
        {
            if (_StartupScreen == null)
            {
                return;
            }
            _StartupScreen.StatusLabel.Text = xProgressText;
        }
    }
}
