/*
 * Runs a ClickOnce self-update with no user interaction when the application runs as a network
 * deployment. DoSilentUpdate stores whether to work synchronously and calls
 * DoSilentUpdateClickonce. That method honours an opt-out file and checks that the update server
 * can be reached and that the deployment data directory exists. It then either checks and updates
 * in place, or chains two asynchronous events: the end of the check starts UpdateAsync, and the
 * end of the update sets SchedMainManager.UpdateCompleted. Errors at each stage are passed to
 * ErrorUploader instead of being thrown to the caller.
 */
using System;
using System.ComponentModel;
using System.Deployment.Application;
using System.IO;
using System.Net;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Class for updating
    /// </summary>
    public class SilentUpdateManager
    {
        /// <summary>
        /// private Boolean that indicates whether the update is synchron or not
        /// </summary>
        private bool _Synchron;

        /// <summary>
        /// Main function of the silenct update
        /// </summary>
        /// <param name="xSynchron">boolean which indicates whether the update is synchron or not</param>
        public void DoSilentUpdate(bool xSynchron = false)
        {
            // The mode is kept in a field because DoSilentUpdateClickonce reads it there and takes
            // no parameter; each call overwrites it.
            _Synchron = xSynchron;

            // Outside a ClickOnce network deployment nothing happens, since
            // ApplicationDeployment.CurrentDeployment would throw there.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                DoSilentUpdateClickonce();
            }
        }

        /// <summary>
        /// Function for updating Clickonce
        /// </summary>
        private void DoSilentUpdateClickonce()
        {
            try
            {
                // A noupdate.ini file in the LeitstandDotNet folder under the user's application
                // data folder turns updates off; if looking for it throws, the error is uploaded
                // and the update goes on as if the file were absent.
                if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet") + "\\noupdate.ini"))
                {
                    return;
                }
            }
            catch (Exception NoUpdateIniFile)
            {
                ErrorUploader.UploadError(NoUpdateIniFile);;
            }
            
            try
            {
                // The server is checked first so that no deployment call is made while it is out
                // of reach; exceptions other than WebException from this check land in the catch
                // below.
                if (!CheckForInternetConnection())
                {
                    return;
                }

                if (!ApplicationDeployment.IsNetworkDeployed)
                {
                    return;
                }

                // If the data directory is missing, the update is skipped quietly with no error
                // report.
                if (ApplicationDeployment.CurrentDeployment.DataDirectory == null)
                {
                    return;
                }

                if (!Directory.Exists(ApplicationDeployment.CurrentDeployment.DataDirectory))
                {
                    return;
                }

                var currentDeployment = ApplicationDeployment.CurrentDeployment;

                if (_Synchron)
                {
                    // Synchronous mode blocks the caller through both the check and the download,
                    // and sets the flag only when an update was really applied.
                    if (!currentDeployment.CheckForUpdate())
                    {
                        return;
                    }

                    currentDeployment.Update();

                    // Info für das form das nach dem neustart gelicktest wird
                    SchedMainManager.UpdateCompleted = true;
                }
                else
                {
                    // The handler is attached before the asynchronous check starts so that its
                    // completion is not missed; the work continues in
                    // CurrentDeploymentCheckForUpdateCompleted.
                    currentDeployment.CheckForUpdateCompleted += CurrentDeploymentCheckForUpdateCompleted;
                    currentDeployment.CheckForUpdateAsync();
                }
            }
            catch (Exception UpdateFailedException)
            {
                ErrorUploader.UploadError(UpdateFailedException);
            }
        }

        /// <summary>
        /// Checks if there's an internet connection
        /// </summary>
        /// <returns>Boolean that indicates whether there's an internet connection or not</returns>
        private static bool CheckForInternetConnection()
        {
            try
            {
                // Sends a HEAD request to a page on the update server, waits at most 3000 ms and
                // does not follow redirects; only the reachability is used, not the content.
                var webRequest = (HttpWebRequest)WebRequest.Create(new Uri("https://updates.example/DotNetLeitstand/updatesactive.html"));

                webRequest.Timeout = 3000;
                webRequest.AllowAutoRedirect = false;
                webRequest.Method = "HEAD";

                using (webRequest.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException wexc)
            {
                // A 407 proxy-authentication reply still shows a network path to the server, so it
                // counts as connected; any other WebException is uploaded and counts as no
                // connection.
                if (wexc.Response is HttpWebResponse httpResponse)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        return true;
                    }
                }

                ErrorUploader.UploadError(wexc);
                return false;
            }
        }

        /// <summary>
        /// event handler for update checks
        /// </summary>
        /// <param name="xSender">sender</param>
        /// <param name="xE">e</param>
        private void CurrentDeploymentCheckForUpdateCompleted(object xSender, System.Deployment.Application.CheckForUpdateCompletedEventArgs xE)
        {
            // Check errors are uploaded; a cancelled check, or one that finds no update, ends
            // quietly.
            if (xE.Error != null)
            {
                ErrorUploader.UploadError(xE.Error);
                return;
            }

            if (xE.Error != null || xE.Cancelled || !xE.UpdateAvailable)
            {
                return;
            }

            try
            {
                var currentDeployment = ApplicationDeployment.CurrentDeployment;

                // As with the check, the completion handler is attached before UpdateAsync starts.
                currentDeployment.UpdateCompleted += CurrentDeploymentUpdateCompleted;
                currentDeployment.UpdateAsync();
            }
            catch (Exception currentDeploymentCheckForUpdateCompletedException)
            {
                ErrorUploader.UploadError(currentDeploymentCheckForUpdateCompletedException);;
            }
        }

        /// <summary>
        /// Event handler when update is completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void CurrentDeploymentUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Errors are uploaded first; at the cancellation test Error is known to be null, so a
            // new exception is built to report it.
            if (e.Error != null)
            {
                ErrorUploader.UploadError(e.Error);
                return;
            }

            if (e.Error != null || e.Cancelled)
            {
                ErrorUploader.UploadError(e.Error ?? new Exception("Update canceled"));
                return;
            }

            // The downloaded version takes effect only after a restart, so the only result here is
            // the flag.
            try
            {
                // Info für das form das nach dem neustart gelicktest wird
                SchedMainManager.UpdateCompleted = true;
            }
            catch (Exception currentDeploymentUpdateException)
            {
                ErrorUploader.UploadError(currentDeploymentUpdateException);
            }   
        }

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public SilentUpdateManager()
        {
        }
    }
}
