/*
 * Backs a settings form: it tests SQL connections in the background and shows the result as an
 * icon, maps tree selections to tabs and permission checkboxes, opens helper forms, and writes
 * single control changes straight into settings objects. TestSQLConnection picks a mode, shows
 * that mode's icon, wires a BackgroundWorker to the matching DoWork and ProgressChanged handlers,
 * and starts it. The worker reports a code of 1, 10 or 20, and the handler, which runs on the UI
 * thread, turns that code into the icon's visibility and image. Permission checkboxes are filled
 * from the temporary permission lists while their ItemCheck handler is detached, so filling them
 * is not taken as a user edit.
 */
using System;
using Microsoft.Web.WebView2.WinForms;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using HtmlAgilityPack;
using log4net;
using BRIRITOR.Definitions;
using BRIRITOR.Majesty.Leitstand;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Terminierung;
using BRIRITOR.Majesty.Updating;
using WPF = System.Windows;
using BRIRITOR.Majesty.Leitstand.DataLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using ColorDotNetForms = System.Drawing.Color;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaSettings : lanveNiaFormSettings
    {
        #region Init

        /// <summary>
        /// Turns the Majesty.NET test's progress code into the icon state. Code 1 hides the icon
        /// and asks the worker to cancel, 10 shows the approval image, and 20 hides the icon.
        /// </summary>
        private void testMajestyDotNetBackground_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            if(e.ProgressPercentage == 1) {
                picMajestyDotNetConnectionTest.Visible = false;
                ( sender as System.ComponentModel.BackgroundWorker ).CancelAsync();
            }
            if(e.ProgressPercentage == 10) {
                picMajestyDotNetConnectionTest.Visible = true;
                picMajestyDotNetConnectionTest.Image = Leitstand.ResourcesLayer.Properties.Resources.freigegeben;
            }
            if(e.ProgressPercentage == 20) {
                picMajestyDotNetConnectionTest.Visible = false;
            }
        }
        /// <summary>
        /// Runs on the worker thread. It builds a SQL Server login connection string (no integrated
        /// security) with a 30-second connect timeout from the MDE text boxes, then tries to open
        /// the connection.
        /// </summary>
        private void testMDEBackground_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            SqlConnectionStringBuilder xBuilder = new SqlConnectionStringBuilder {
                UserID = txtMDEBenutzer.Text,
                Password = txtMDEPasswort.Text,
                DataSource = txtMDEServer.Text,
                IntegratedSecurity = false,
                InitialCatalog = txtMDEDatenbank.Text,
                ConnectTimeout = 30
            };
            SqlConnection xSqlc = new SqlConnection(xBuilder.ConnectionString);
            // Invoke is needed because controls may only be changed on the UI thread. The loader
            // GIF stays visible until the progress handler replaces or hides it.
            pictureMDETest.Invoke((MethodInvoker)(() => pictureMDETest.Image = Leitstand.ResourcesLayer.Properties.Resources.loaderGif));
            // When Open throws, code 1 is reported. Because the state is then not Open, the line
            // after the catch also reports 20, so the handler runs for both codes in that order.
            try {
                xSqlc.Open();
            }
            catch(System.Exception) {
                ( sender as System.ComponentModel.BackgroundWorker ).ReportProgress(1);
            }
            ( sender as System.ComponentModel.BackgroundWorker ).ReportProgress(xSqlc.State == System.Data.ConnectionState.Open ? 10 : 20);
        }
        /// <summary>
        /// MDE counterpart of the handler above, with the same meaning for codes 1, 10 and 20,
        /// applied to pictureMDETest.
        /// </summary>
        private void testMDEBackground_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            if(e.ProgressPercentage == 1) {
                pictureMDETest.Visible = false;
                ( sender as System.ComponentModel.BackgroundWorker ).CancelAsync();
            }
            if(e.ProgressPercentage == 10) {
                pictureMDETest.Visible = true;
                pictureMDETest.Image = Leitstand.ResourcesLayer.Properties.Resources.freigegeben;
            }

            if(e.ProgressPercentage == 20) {
                pictureMDETest.Visible = false;
            }
        }

        /// <summary>
        /// Mode 0 tests Majesty.NET and mode 1 tests MDE. For any other value no handlers are
        /// attached, and the worker still starts but has nothing to do.
        /// </summary>
        private void TestSQLConnection(int xModus /*0 Majestic.NET / 1 MDE*/) {
            if(xModus == 0) { // Majestic.NET
                picMajestyDotNetConnectionTest.Visible = true;
            }
            if(xModus == 1) { // MDE
                // The MDE test is skipped when MDE is inactive or no server is entered. In that
                // case the icon is left as it was and no worker is created.
                if(!chkMDEAktiv.Checked || txtMDEServer.Text == string.Empty) {
                    return;
                }
                pictureMDETest.Visible = true;
            }

            // Both flags are required here: without WorkerReportsProgress, ReportProgress throws,
            // and without WorkerSupportsCancellation, the CancelAsync call in the progress
            // handlers throws.
            System.ComponentModel.BackgroundWorker xBackgroundWorker = new System.ComponentModel.BackgroundWorker {
                                                                                                                                          WorkerReportsProgress = true, WorkerSupportsCancellation = true
            };

            if(xModus == 0) {
                xBackgroundWorker.DoWork += testMajestyDotNetBackground_DoWork;
                xBackgroundWorker.ProgressChanged += testMajestyDotNetBackground_ProgressChanged;
            }
            if(xModus == 1) {
                xBackgroundWorker.DoWork += testMDEBackground_DoWork;
                xBackgroundWorker.ProgressChanged += testMDEBackground_ProgressChanged;
            }
            xBackgroundWorker.RunWorkerAsync();
        }
        #endregion

        #region Events
        /// <summary>
        /// Settings are applied and saved before the form closes, so the form is still open while
        /// they are written.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, System.EventArgs e) {
            ApplySettingsAndSaveSettings();
            Close();
        }
        #endregion

        #region Allgemein

        /// <summary>
        /// Finds the tab whose caption equals the node's text and selects the first match. If no
        /// caption matches, the current tab stays selected.
        /// </summary>
        private void treeViewAuswahl_AfterSelect(object sender, TreeViewEventArgs e) {
            foreach(System.Windows.Forms.TabPage xPage in TabControl.TabPages) {
                if(xPage.Text == e.Node.Text) {
                    TabControl.SelectTab(xPage);
                    return;
                }
            }
        }
        #endregion

        #region Berechtigungstab

        /// <summary>
        /// Detaching ItemCheck first stops the SetItemChecked calls below from being handled as
        /// user changes.
        /// </summary>
        private void treeViewBerechtigungenUser_AfterSelect(object xSender, TreeViewEventArgs xE) {
            BerechtigungsCheckListBox.ItemCheck -= BerechtigungsCheckListBoxItemCheck;

            // Each checkbox index is tied to one list. An item is checked when the selected node's
            // Tag string is found in that list; for example, a Tag found in NurLesezugriffListe
            // checks item 0.
            BerechtigungsCheckListBox.SetItemChecked(0, _TmpBerechtigungsSettings.NurLesezugriffListe.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(1, _TmpBerechtigungsSettings.AllgemeineEinstellungenVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(2, _TmpBerechtigungsSettings.AllgemeineEinstellungenDistribuierenVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(3, _TmpBerechtigungsSettings.GridEinstellungenVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(4, _TmpBerechtigungsSettings.ProfilWechselVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(5, _TmpBerechtigungsSettings.WorkflowUebergabeVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(6, _TmpBerechtigungsSettings.ISTAnpassungVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(7, _TmpBerechtigungsSettings.MaschinenListenPlanungVerhindern.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);
            BerechtigungsCheckListBox.SetItemChecked(8, _TmpBerechtigungsSettings.MaschinenListenFixieren.IndexOf(treeViewBerechtigungenUser.SelectedNode.Tag.ToString()) > -1);

            // Reattached so that user clicks are handled again.
            BerechtigungsCheckListBox.ItemCheck += BerechtigungsCheckListBoxItemCheck;
        }
        #endregion

        #region Erweiterungsmanager

        /// <summary>
        /// Opens the copy dialog without blocking, owned by the main form rather than this one.
        /// </summary>
        private void TsCopySettingsClick(object xSender, EventArgs xE) {
            lanveNiaCopySettings xFrm = new lanveNiaCopySettings();
            xFrm.Owner = SchedMainManager.HandleForm;
            xFrm.Show();
        }
        #endregion

        /// <summary>
        /// Opens import/export as a modal dialog owned by this form.
        /// </summary>
        private void tsImportExport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form xForm = new lanveNiaImportExport();
            xForm.Owner = this;
            xForm.ShowDialog();
        }

        /// <summary>
        /// Copies the URL into the temporary extension settings on every text change.
        /// </summary>
        private void TxtBdeWebUrlTextChanged(object xSender, EventArgs xE) {
            _TempExtSettings.BDEDotNetWebURL = txtBdeWebUrl.Text;
        }

        /// <summary>
        /// Keeps the text of the node that was last checked.
        /// </summary>
        private void LanveNiaBOTreeViewGruppierung_ubTreeViewAfterChecked(object xSource, TreeViewEventArgs xE) {
            _GesamtansichtGruppierungNode = xE.Node.Text;
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, and this handler sets Ausblenden in
        /// either case.
        /// </summary>
        private void opgSchnellleisteAusblenden_CheckedChanged(object sender, EventArgs e) {
            SettingsHelper.IntSetting.SchnellLeisteItem = ubEnumSchnellLeisteItem.Ausblenden;
        }

        /// <summary>
        /// Writes the checkbox state straight into the shared settings.
        /// </summary>
        private void chkKapfaktorAusKostenstelleUebernehmen_CheckedChanged(object xSender, EventArgs xE) {
            SettingsHelper.IntSetting.KapazitaetsfaktorAusKostenstelleUebernehmen = chkKapfaktorAusKostenstelleUebernehmen.Checked;
        }

        #region Settings

        private void chkUseOldWebbrowserversion_CheckedChanged(object sender, EventArgs e) {
            SettingsHelper.ExtSetting.UseOldWebbrowserVersion = chkUseOldWebbrowserversion.Checked;
        }
        #endregion Settings

        /// <summary>
        /// Frees the designer-created components only on an explicit dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && ( components != null )) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


    }
}
