/*
 * Shows an exception to the user and lets them choose whether to upload it through ErrorUploader.
 * The constructor presets the send checkbox from the external setting. It then clears the checkbox
 * when the application is neither network-deployed nor a valid MSI installation, and writes a
 * timestamp, the version and the exception into the text box. Each button sets DialogResult,
 * uploads the stored exception if the box is checked, then closes.
 */
using System;
using System.Windows.Forms;
using System.Deployment.Application;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Updating;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaErrorForm : BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaMetroForm
    {
        private readonly Exception _Exception;

        public lanveNiaErrorForm(Exception xException)
        {
            InitializeComponent();
            _Exception = xException;

            if (SettingsHelper.ExtSetting != null)
            {
                chkSendfehler.Checked = !SettingsHelper.ExtSetting.FehlerNichtSenden;
            }

            // This runs after the settings check, so an unsupported installation overrides a
            // setting that would enable sending.
            if (!ApplicationDeployment.IsNetworkDeployed && !MSI.IsValidInstallation())
            {
                chkSendfehler.Checked = false;
            }

            var xLeitstandVersion = VersioninfoManager.Version;

            // The text reads like "dd.MM.yyyy 14:07:09:1234: (version) exception", where ffff
            // gives ten-thousandths of a second.
            txtError.Text = $"{System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss:ffff")}: ({xLeitstandVersion}) {xException}";

        }

        private void CmdAbortClick(object xSender, EventArgs xE)
        {
            this.DialogResult = DialogResult.Ignore;

            if (chkSendfehler.Checked)
            {
                // Only the Ignore path repeats the installation check, so a box ticked by hand
                // sends nothing here from an unsupported installation.
                if (ApplicationDeployment.IsNetworkDeployed || MSI.IsValidInstallation())
                {
                    ErrorUploader.UploadError(_Exception, "");
                }
            }

            this.Close();
        }

        private void CmdOkClick(object xSender, EventArgs xE)
        {
            this.DialogResult = DialogResult.OK;

            if (chkSendfehler.Checked)
            {
                ErrorUploader.UploadError(_Exception, "");
            }

            this.Close();
        }
    }
}
