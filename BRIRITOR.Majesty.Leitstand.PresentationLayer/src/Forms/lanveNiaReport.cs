/*
 * Renders a report template over a business list in a preview window and, in quick-print mode,
 * prints it straight away. ReportName and RefBusinessList are read in Load, so they must be set
 * before the form is shown. Load looks for "<ReportName>.rst" first in a settings folder, then in
 * AppData\LeitstandDotNet, and then for a profile-specific "<ReportName>~<profile>.rst" in the
 * settings folder, which wins if present. Each file found is listed in the combo box. Picking
 * another entry afterwards re-renders the report with that file.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Updating;
using lanveNiaWaiting = BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.lanveNiaWaiting;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaReport : ubControls.lanveNiaMetroForm
    {
        #region Members

        /// <summary>
        /// Quick-print flag, fixed at construction. Load prints when it is set, and Shown hides the
        /// window.
        /// </summary>
        private readonly bool _Schnelldruck;
        private readonly lanveNiaWaiting _Waiting;

        #endregion

        #region Properties

        /// <summary>
        /// Registered as the report's data source under ReportName, both in Load and on every combo
        /// box change.
        /// </summary>
        public System.Collections.IList RefBusinessList;
 
        public string ReportName;
      
        #endregion

        /// <summary>
        /// In quick-print mode, Load prints right after rendering and Shown hides the window. The
        /// waiting form is shown and pumped with DoEvents so it paints before setup and rendering
        /// block the UI thread. It is disposed when a render completes or Load ends without one.
        /// </summary>
        public lanveNiaReport(bool xSchnelldruck)
        {
            this._Schnelldruck = xSchnelldruck;
            this._Waiting = new lanveNiaWaiting();
            this._Waiting.ReflblAktion.Text = TextRessource.ReportvorschauWirdGeneriert;
            this._Waiting.ReflblFortscrhitt.Visible = false;
            this._Waiting.Show();
            Application.DoEvents();
            InitializeComponent();
        }

        /// <summary>
        /// Opens the template designer for the only report slot, fileReportSlot1.
        /// </summary>
        private void ToolStripButtonChangeReportClick(object xSender, EventArgs xE)
        {
            this.reportManager.Reports[0].DesignTemplate();
        }

        #region Events

        /// <summary>
        /// Clears the data sources before adding the list again, so exactly one entry named
        /// ReportName remains. Render errors are dropped silently here, unlike in Load.
        /// </summary>
        private void TsComboboxReportSelectedIndexChanged(object xSender, EventArgs xE)
        {
            this.reportManager.DataSources.Clear();
            this.reportManager.DataSources.Add(this.ReportName, this.RefBusinessList);
            this.fileReportSlot1.FilePath = this.tsComboboxReport.SelectedItem.ToString();
            this.reportManager.Reports[0].RenderCompleted += LanveNiaReportRenderCompleted;
            try
            {
                this.reportManager.Reports[0].RenderDocument();
            }
            catch (Exception)
            {
            }
        }

        private void LanveNiaReportLoad(object xSender, EventArgs xE)
        {
            this.Text = "Druck " + ReportName;

            // With an empty name no template is looked up, and the window stays empty.
            if (this.ReportName == string.Empty)
            {
                this._Waiting.Dispose();
                return;
            }

            // Network-deployed or MSI-installed copies use the plain folder name. Other copies use
            // the BETA one.
            string lFolderName = System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed || MSI.IsValidInstallation() ? "LeitstandDotNetSettings" : "LeitstandDotNetSettingsBETA";
            string lFolderPath;
            // A valid installation, or a missing data source path, falls back to
            // AppData\LeitstandDotNet. Otherwise every occurrence of the current DBFSID is removed
            // from the data source path, and the folder name is appended.
            if (MSI.IsValidInstallation() || string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath))
                lFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet");
            else
                lFolderPath = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), lFolderName + "/");
            
            string lUsedReportTemplate = "";
            if (File.Exists(lFolderPath + "/" + this.ReportName + ".rst"))
            {
                lUsedReportTemplate = lFolderPath + "/" + this.ReportName + ".rst";
                this.tsComboboxReport.Items.Add(lUsedReportTemplate);
                this.tsComboboxReport.SelectedIndex = 0;
            }
            // AppData is tried only when the settings folder has no base template.
            if (lUsedReportTemplate == string.Empty)
            {
                if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/" + this.ReportName + ".rst")))
                {
                    lUsedReportTemplate = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/" + this.ReportName + ".rst");
                    this.tsComboboxReport.Items.Add(lUsedReportTemplate);
                    this.tsComboboxReport.SelectedIndex = 0;
                }
            }
            // The profile file is added last and selected, so it overrides the base file. The
            // combo box then holds at most two entries.
            if (File.Exists(lFolderPath + "/" + this.ReportName + "~" + SchedMainManager.CurrentProfile + ".rst"))
            {
                lUsedReportTemplate = lFolderPath + "/" + this.ReportName + "~" + SchedMainManager.CurrentProfile + ".rst";
                this.tsComboboxReport.Items.Add(lUsedReportTemplate);
                this.tsComboboxReport.SelectedIndex = this.tsComboboxReport.Items.Count - 1;
            }
            // Attached only after Load's own selections, so setting SelectedIndex above does not
            // start a render. Load renders once below.
            this.tsComboboxReport.SelectedIndexChanged += TsComboboxReportSelectedIndexChanged;
            
            if (lUsedReportTemplate == string.Empty)
            {
                this._Waiting.Dispose();
                return;
            }

            // DataSources is not cleared here because the designer creates it empty.
            this.reportManager.DataSources.Add(this.ReportName, this.RefBusinessList);
            this.fileReportSlot1.FilePath = lUsedReportTemplate;
            this.reportManager.Reports[0].RenderCompleted += LanveNiaReportRenderCompleted;
            try
            {
                this.reportManager.Reports[0].RenderDocument();
            }
            catch (Exception lEx)
            {
                this._Waiting.Dispose();
                MessageBox.Show(lEx.Message, this.Text);
                return;
            }
            
            // Without quick print the form just shows the rendered preview.
            if (!this._Schnelldruck)
                return;

            PrinterSettings lPs = new PrinterSettings();
            // The printer is looked up under this report's name; the settings store one for the
            // machine list ("lanveNiaMaschinenListe").
            ubBoPrinterSetting lPrinterSetting =
                SettingsHelper.ExtSetting.ReportPrinterSettingsList.FirstOrDefault(xF =>
                    xF.ReportName == this.ReportName);

            // A stored printer skips the dialog. Cancel aborts printing. Any dialog result other
            // than OK or Cancel keeps the default PrinterSettings.
            if (lPrinterSetting != null)
            {
                lPs.PrinterName = lPrinterSetting.PrinterName;
            }
            else
            {
                using (PrintDialog lP = new PrintDialog())
                {
                    DialogResult lDialogResult = lP.ShowDialog();

                    if (lDialogResult == DialogResult.OK) lPs = lP.PrinterSettings;
                    if (lDialogResult == DialogResult.Cancel) lPs = null;
                }
            }

            if (lPs == null)
                return;

            // Prints from the same slot that was rendered above, using the chosen printer
            // settings.
            PerpetuumSoft.Reporting.Components.ReportPrintDocument pd = new PerpetuumSoft.Reporting.Components.ReportPrintDocument();
            pd.PrinterSettings = lPs;
            pd.Source = this.fileReportSlot1;
            pd.Print();
        }

        private void LanveNiaReportRenderCompleted(object xSender, EventArgs xE)
        {
            this._Waiting.Dispose();
        }

        /// <summary>
        /// In quick-print mode the window is hidden once shown, because printing already happened
        /// in Load.
        /// </summary>
        private void LanveNiaReportShown(object xSender, EventArgs xE)
        {
            if(this._Schnelldruck)
                this.Visible = false;
        }

        #endregion 
    }
}
