/*
 * Starts the Windows Forms control station and installs its global error handling. Main registers
 * two exception handlers and configures log4net. It then takes the version text from the ClickOnce
 * deployment, or, for other installs, asks the auto-updater whether an update is waiting and may
 * quit so it can be installed. Next it looks for the AUTOAPS flag in the command line and in the
 * activation data, and hands that flag to the startup splash screen. The handlers treat
 * data-loading and invalid-data exceptions separately from all others. While
 * SettingsBusinessLayer.StartFinished is false, they also leave an ErrorOnStartup.ini marker file.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Updating;
using BRIRITOR.Majesty.Updating.Contract;
using System.Deployment.Application;
using System.IO;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer
{
    /// <summary>
    /// Startklasse für den Leitstand
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Receives exceptions thrown on the UI thread, which Main routes here with CatchException
        /// mode; some branches let the application keep running.
        /// </summary>
        private static void ApplicationThreadException (object xSender, ThreadExceptionEventArgs xE)
        {
            // The marker file is written only while startup has not finished. The stream is
            // disposed at once so no handle stays open. Any failure, such as a missing
            // LeitstandDotNet folder, is swallowed so the handler can still report the original
            // error.
            if (!SettingsBusinessLayer.StartFinished)
            {
                try
                {
                    File.Create (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/ErrorOnStartup.ini")).Dispose ();
                }
                catch (Exception)
                {
                }
            }

            #region LeitstandApplicationException

            // Data-loading errors get a plain retry/cancel box: Retry restarts the whole process,
            // Cancel ends it.
            if (xE.Exception is UtilityLayer.ExceptionTypes.LeitstandLoadDataException)
            {
                DialogResult tDr = MessageBox.Show (xE.Exception.Message, "Fehler",
                                                   MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
                if (tDr == DialogResult.Retry)
                {
                    Application.Restart ();
                }
                else
                {
                    Application.Exit ();
                }
            }
            else if (xE.Exception is UtilityLayer.ExceptionTypes.LeitstandInvalidDataException)
            {
                // Invalid-data errors go straight to the error form without being logged; Retry
                // restarts the process and any other result exits.
                lanveNiaErrorForm tErrorForm = new lanveNiaErrorForm (xE.Exception);
                if (tErrorForm.ShowDialog () == DialogResult.Retry)
                {
                    Application.Restart ();
                }
                else
                {
                    Application.Exit ();
                }
            }
            else
            {
                // This starts at OK, so only a different answer from the error form lets the
                // program continue.
                DialogResult tExpHandlerResult = DialogResult.OK;

                // Logged before the form is shown, so the exception is recorded even if the form
                // itself fails.
                ExceptionLogger.LogException (xE.Exception);

                try
                {
                    // Wir zeigen den ErrorHandler an und warten auf Rückgabewert.
                    // Wenn der Fehler "relativ" ungefährlich ist, geben wir die Funktion wieder zurück und das Programm
                    // läuft normal weiter (könnte sinnvoll sein, wenn ein Folgefehler unbedingt vermieden werden soll)
                    lanveNiaErrorForm tHandleException = new lanveNiaErrorForm(xE.Exception);
                    tExpHandlerResult = tHandleException.ShowDialog ();
                }
                catch
                {
                    // Falls der ErrorForm selbst hier irgendeinen Fehler auslöst, springen wir hier herein
                    Environment.FailFast(xE.Exception.ToString());
                }

                // Wir warten auf das Ergebnis des User-Input...
                if (tExpHandlerResult != DialogResult.OK)
                {
                    // Any result other than OK returns here, and the message loop carries on as if
                    // nothing happened.
                    return;
                }
                try
                {
                    // With OK, FailFast ends the process at once, without running finally blocks
                    // or further handlers.
                    Environment.FailFast(xE.Exception.ToString());
                    #endregion
                }
                catch (Exception) { }
            }
        }

 
        /// <summary>
        /// Receives exceptions nobody caught, from any thread. ExceptionObject is only an object,
        /// so it is wrapped in a new Exception built from its text; the original type is lost and
        /// only its string form reaches the logger and the form.
        /// </summary>
        private static void CurrentDomainUnhandledException(object xSender, UnhandledExceptionEventArgs xE)
        {
            DialogResult tDialogResult = DialogResult.OK;

            ExceptionLogger.LogException (new Exception (xE.ExceptionObject.ToString ()));

            try
            {
                lanveNiaErrorForm tErrorForm = new lanveNiaErrorForm( new Exception( xE.ExceptionObject.ToString() ) );
                tDialogResult           = tErrorForm.ShowDialog();
            }
            catch
            {
                // If the error form throws, the main handle form (if any) is disposed and the
                // application exits. tDialogResult is then still OK, so the same two calls run
                // once more at the end.
                SchedMainManager.HandleForm?.Dispose ();
                Application.Exit();
            }

            // Any result other than OK returns without closing anything.
            if ( tDialogResult != DialogResult.OK )
            {
                return;
            }

            SchedMainManager.HandleForm?.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Der Haupteinsprungspunkt für diese Anwendung. 
        /// </summary>
        [STAThread]
        static void Main (string[] xArguments)
        {
            // Must run before any control is created for visual styles to apply.
            Application.EnableVisualStyles           ();
            // Both handlers and the exception mode are set before the first window exists;
            // SetUnhandledExceptionMode throws if called after a window has been created.
            Application.ThreadException             += ApplicationThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            Application.SetUnhandledExceptionMode    (UnhandledExceptionMode.CatchException);

            //Start Logging
            log4net.Config.XmlConfigurator.Configure ();

            // Only the first command-line argument is checked here; the activation data below can
            // also turn the flag on.
            bool tAutoAutoStart = (xArguments.Any () && xArguments.ElementAt (0) == "AUTOAPS");

            // ClickOnce installs read the version from the deployment; all others query the
            // auto-updater and read the executable's file version.
            if (ApplicationDeployment.IsNetworkDeployed) //Network-Deployed
            {
                string tVersioninfo = ($"Version: {ApplicationDeployment.CurrentDeployment.CurrentVersion}");
                VersioninfoManager.IsNetworkDeployed = true;
                VersioninfoManager.Version = tVersioninfo;
            }
            else //Auto-Update (Tomcat) Variante
            {
                // When an update is waiting, an automatic start installs it without asking;
                // otherwise the user decides. Accepting shuts down the updater proxy and the
                // application and returns before Application.Run, so no window is shown.
                if (AutoUpdaterProxy.Use((IAutoUpdater x) => x.IsUpdateAvailable(AutoUpdaterProxy.CurrentSession.Id)))
                {
                    if (tAutoAutoStart || MessageBox.Show(null,
                        "Ein Update ist verfügbar. Soll dies nun installiert werden?",
                        "Neues Update ist verfügbar",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        AutoUpdaterProxy.Exit();
                        Application.Exit();
                        return; //extra return kommt durch shutdown hook nicht in die Quere
                    }
                }
                System.Diagnostics.FileVersionInfo tFvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
                VersioninfoManager.Version = "Version: " + tFvi.ProductVersion;
            }

            try
            {
                // ActivationArguments and its data are null on an ordinary start, hence the chain
                // of checks. Any exception here sets the flag to false, even if the command line
                // had already set it.
                if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null &&
                    AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null &&
                    AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData
                        .Any())
                {
                    foreach (string argument in AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData)
                    {
                        if (argument == "AUTOAPS")
                        {
                            tAutoAutoStart = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                tAutoAutoStart = false;
            }
            // Blocks until the message loop ends; the splash screen is the first form and receives
            // the automatic-start flag.
            Application.Run(new ubLoadingStartSplashscreen(tAutoAutoStart));
        }
        
    }
}
