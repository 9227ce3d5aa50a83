/*
 * Runs a ClickOnce update dialog. The constructor starts an asynchronous update check, and its
 * completion handler fills the version and size labels and enables the install button when an
 * update exists. Clicking the button starts the asynchronous update, and a second handler appends
 * the outcome to the status box. The labels, the status box and the button's enabled state are the
 * shared state these handlers update.
 */
using System;
using System.Deployment.Application;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaUpdateForm : lanveNiaMetroForm
    {
        
        #region Lokale Felder
        /// <summary>
        /// Cleared by the constructor when the deployment data directory does not exist; nothing
        /// else here changes it.
        /// </summary>
        public bool ShowUpdateForm = true;
        #endregion

        public lanveNiaUpdateForm()
        {
             
            InitializeComponent();
            bool myHasError = false;
            try
            {
                // CurrentDeployment throws when the application is not ClickOnce-deployed, which
                // lands in the catch below and marks the form as failed.
                if (Directory.Exists(ApplicationDeployment.CurrentDeployment.DataDirectory))
                {
                    // Subscribing before starting the check ensures the completion event cannot be
                    // missed.
                    ApplicationDeployment.CurrentDeployment.CheckForUpdateCompleted += CurrentDeploymentCheckForUpdateCompleted;
                    ApplicationDeployment.CurrentDeployment.CheckForUpdateAsync();
                }
                else
                {
                    MessageBox.Show(ResourcesLayer.TextRessource.VerzeichnissNichtGefunden, ResourcesLayer.TextRessource.VerzeichnissNichtGefunden, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ShowUpdateForm = false;
                    // Returning here skips the label setup below, so the labels keep their
                    // designer placeholder text.
                    return;
                }
            }
            catch (Exception)
            {
                txtStatusInfo.Text += ResourcesLayer.TextRessource.UpdatepruefungKonnteNichtDurchgefuehrtWerdenBitteSpaeterErneutVersuchen;
                cmdStartUpdate.Enabled = false;
                myHasError = true;
            }
            if (!myHasError)
            {
                lblAktVersion.Text = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                // Placeholders stay until CurrentDeploymentCheckForUpdateCompleted replaces them.
                lblVerfuegVersion.Text = ResourcesLayer.TextRessource.WirdGeladen;
                lblDateigroesse.Text = ResourcesLayer.TextRessource.WirdGeladen;
            }
            else
            {
                lblAktVersion.Text = "n/a";
                lblVerfuegVersion.Text = "n/a";
                lblDateigroesse.Text = "n/a";
            }
        }

        private void CmdStartUpdateClick(object xSender, EventArgs xE)
        {
            cmdStartUpdate.Text = ResourcesLayer.TextRessource.UpdateGestartet;
            try
            {
                ApplicationDeployment.CurrentDeployment.UpdateCompleted += CurrentDeploymentUpdateCompleted;
                // The button is disabled below once the call returns, so a second click cannot
                // start another update.
                ApplicationDeployment.CurrentDeployment.UpdateAsync();
            }
            catch (Exception myEx)
            {

                ErrorUploader.UploadError(myEx, "");
            }
           
            txtStatusInfo.Text += ResourcesLayer.TextRessource.UpdateWurdeGestartet;
            cmdStartUpdate.Enabled = false;
        }

        private void CurrentDeploymentCheckForUpdateCompleted(object xSender, System.Deployment.Application.CheckForUpdateCompletedEventArgs xE)
        {
            try
            {
                if (xE.Error == null)
                {
                    if (xE.UpdateAvailable)
                    {
                        lblVerfuegVersion.Text = xE.AvailableVersion.ToString();
                        // Converts bytes to mebibytes as a float, e.g. 5242880 bytes gives "5 mb"
                        // and 1572864 gives "1.5 mb".
                        lblDateigroesse.Text = ((xE.UpdateSizeBytes / 1024f / 1024f).ToString()) + " mb";
                        cmdStartUpdate.Enabled = true;
                    }
                    else 
                    {
                        // With no update available, the available version shown equals the current
                        // one.
                        lblVerfuegVersion.Text = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                        lblDateigroesse.Text = "0 mb";
                        // This branch replaces the status text, while the other branches append to
                        // it.
                        txtStatusInfo.Text = ResourcesLayer.TextRessource.AktuellIstKeinUpdateVerfuegbar;
                    }
                }
                else
                {
                    txtStatusInfo.Text += ResourcesLayer.TextRessource.UpdatepruefungKonnteNichtDurchgefuehrtWerdenBitteSpaeterErneutVersuchen;
                    lblAktVersion.Text = "n/a";
                    lblVerfuegVersion.Text = "n/a";
                    lblDateigroesse.Text = "n/a";
                    cmdStartUpdate.Enabled = false;
                }
            }
            catch (Exception myEx)
            {

                ErrorUploader.UploadError(myEx, "");
            }
           
       }

        private void CurrentDeploymentUpdateCompleted(object xSender, System.ComponentModel.AsyncCompletedEventArgs xE)
        {
            // Cancellation is reported the same way as an error; the button stays disabled and
            // keeps its "started" caption.
            if (xE.Error != null || xE.Cancelled)
            {
                txtStatusInfo.Text += "Fehler." + Environment.NewLine + "Das Update konnte nicht installiert werden.";
                return;
            }
          
            txtStatusInfo.Text += "OK." + Environment.NewLine + "Bitte starten Sie den Leitstand neu.";
            
            // Restores the caption only; the button remains disabled after a successful install.
            cmdStartUpdate.Text = ResourcesLayer.TextRessource.UpdateInstallieren;
        }

    }
}
