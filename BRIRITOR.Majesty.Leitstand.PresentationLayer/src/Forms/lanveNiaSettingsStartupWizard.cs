/*
 * Runs the first-start setup wizard that fills the public RefMainSetting object, which callers
 * assign before the form is shown; the folder and Weiter handlers use it without a null check.
 * _SelectedIndex tracks the current page (0 intro, 1 ERP choice, 2 VFP settings, 3 .NET settings,
 * 4 end, in the order the pages are added to wizardTabControl), and CmdWeiterClick and
 * CmdBackClick are the only places that change it. On the VFP route, the client folder must
 * contain MAJESTY2.EXE and the DBFS folder must contain MAJESTY.DBC. RefreshCmbQuelluser can then
 * offer another user's settings XML pair, which CopySettingsXML copies for the current Windows
 * user. On the .NET route, a SQL connection test must succeed before the values are stored and the
 * form closes.
 */
using System;
using System.Data.SqlClient;
using System.Deployment.Application;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Forms;

using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Updating;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    #region

    using BusinessLayer.Settings;

    using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

    #endregion

    /// <summary>
    /// Zeigt den SettingsStartupWizard
    /// </summary>
    public partial class lanveNiaSettingsStartupWizard : MetroForm
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="lanveNiaSettingsStartupWizard"/>-Klasse.
        /// </summary>
        public lanveNiaSettingsStartupWizard()
        {
            // InitializeComponent creates cmbLanguage, so it has to run before DataSource is set;
            // the combo then holds the enum values themselves, and their names are parsed back in
            // CmbLanguageSelectedIndexChanged.
            this.InitializeComponent();
            this.cmbLanguage.DataSource =
                Enum.GetValues(typeof(BusinessLayer.ubEnumerations.ubEnumLanguages));
        }

        #endregion

        #region Fields

        /// <summary>
        /// Wizard page index kept apart from the tab control and pushed to
        /// wizardTabControl.SelectedIndex after each navigation step.
        /// </summary>
        private int _SelectedIndex;

        /// <summary>
        /// The ref main setting.
        /// </summary>
        public mainSetting RefMainSetting;

        #endregion

        #region Methods

        /// <summary>
        /// Copies the Ext and Int settings XML files of xSourceUser to files carrying
        /// Environment.UserName in the same settings folder. All paths are built from
        /// SettingsHelper.MainSetting, not from RefMainSetting.
        /// </summary>
        private static void CopySettingsXML(string xSourceUser)
        {
            // Network-deployed or valid MSI installations use the release folder, all others the
            // BETA folder; RefreshCmbQuelluser applies the same rule, so the listed users and the
            // copied files come from the same folder.
            var xSourceFolder = ApplicationDeployment.IsNetworkDeployed || MSI.IsValidInstallation()
                                    ? "LeitstandDotNetSettings"
                                    : "LeitstandDotNetSettingsBETA";

            // Removing DBFSID from DataSourcePath leaves its parent folder. For example,
            // "U:\DBFS.001" with the ID "DBFS.001" gives "U:\", and the path becomes
            // "U:\LeitstandDotNetSettings/lanveNiaExtsettingsDBFS.001~UserA.xml".
            var xSourceFilePathExtSettings = System.IO.Path.Combine(SettingsHelper.MainSetting.DataSourcePath
                                                                        .Replace(SettingsHelper.MainSetting.DBFSID, ""),
                xSourceFolder + "/lanveNiaExtsettings" + SettingsHelper.MainSetting.DBFSID + "~" + xSourceUser
                + ".xml");
            var xSourceFilePathIntSettings = System.IO.Path.Combine(SettingsHelper.MainSetting.DataSourcePath
                                                                        .Replace(SettingsHelper.MainSetting.DBFSID, ""),
                xSourceFolder + "/lanveNiaIntsettings" + SettingsHelper.MainSetting.DBFSID + "~" + xSourceUser
                + ".xml");
            // Target names differ from the source names only in the user part after the tilde.
            var xTargetFilePathExtSettings = System.IO.Path.Combine(SettingsHelper.MainSetting.DataSourcePath
                                                                        .Replace(SettingsHelper.MainSetting.DBFSID, ""),
                xSourceFolder + "/lanveNiaExtsettings" + SettingsHelper.MainSetting.DBFSID + "~" + Environment.UserName
                + ".xml");
            var xTargetFilePathIntSettings = System.IO.Path.Combine(SettingsHelper.MainSetting.DataSourcePath
                                                                        .Replace(SettingsHelper.MainSetting.DBFSID, ""),
                xSourceFolder + "/lanveNiaIntsettings" + SettingsHelper.MainSetting.DBFSID + "~" + Environment.UserName
                + ".xml");

            // Nothing is copied unless both source files exist, so the current user never gets
            // only half of the pair.
            if (!System.IO.File.Exists(xSourceFilePathExtSettings) || !System.IO.File.Exists(xSourceFilePathIntSettings))
            {
                return;
            }

            // Overwrite is true, so existing settings files of the current user are replaced.
            System.IO.File.Copy(xSourceFilePathExtSettings, xTargetFilePathExtSettings, true);
            System.IO.File.Copy(xSourceFilePathIntSettings, xTargetFilePathIntSettings, true);

            // File.Copy keeps the source's last write time, so the copies are stamped with the
            // current time instead.
            System.IO.File.SetLastWriteTime(xTargetFilePathExtSettings, DateTime.Now);
            System.IO.File.SetLastWriteTime(xTargetFilePathIntSettings, DateTime.Now);
        }

        /// <summary>
        /// Tests the .NET tenant database with SQL Server authentication built from the four tenant
        /// text fields and a 20 second connect timeout. It returns true only when Open succeeds and
        /// the state is Open, and it restores the cursor on every return path.
        /// </summary>
        private bool CheckMjDotNetConnection()
        {
            Cursor.Current = Cursors.WaitCursor;
            var connectionBuilder = new SqlConnectionStringBuilder
                                        {
                                            UserID = this.txtDotNetBenutzer.Text,
                                            Password = this.txtDotNetPasswort.Text,
                                            DataSource = this.txtDotNetServer.Text,
                                            IntegratedSecurity = false,
                                            InitialCatalog = this.txtDotNetDatenbank.Text,
                                            ConnectTimeout = 20
                                        };
            var connectionString = connectionBuilder.ConnectionString;

            var sec = new SqlConnection(connectionString);
            try
            {
                sec.Open();
            }
            catch (Exception ex)
            {
                // The message includes the full exception text, so the user sees the driver's
                // reason for the failure.
                MessageBox.Show(@"Verbindung fehlgeschlagen:" + @Environment.NewLine + ex);
                Cursor.Current = Cursors.Default;
                return false;
            }

            // Open normally leaves the state Open; the branch below covers any other state with a
            // plain failure message.
            if (sec.State == System.Data.ConnectionState.Open)
            {
                Cursor.Current = Cursors.Default;
                return true;
            }

            MessageBox.Show(@"Verbindung fehlgeschlagen");
            Cursor.Current = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Writes the chosen language into RefMainSetting.Sprache by parsing the selected enum name
        /// back to ubEnumLanguages.
        /// </summary>
        private void CmbLanguageSelectedIndexChanged(object xSender, EventArgs xE)
        {

            // Setting DataSource in the constructor can raise this event before RefMainSetting is
            // assigned; such calls are ignored.
            if (this.RefMainSetting == null)
            {
                return;
            }

            var cmb = xSender as ComboBox;
            if (cmb != null)
            {
                this.RefMainSetting.Sprache =
                    (BusinessLayer.ubEnumerations.ubEnumLanguages)
                    Enum.Parse(typeof(BusinessLayer.ubEnumerations.ubEnumLanguages), cmb.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Moves one page back; on the .NET route the VFP page is skipped, e.g. from index 3 the
        /// index drops to 2 and is then set to 1.
        /// </summary>
        private void CmdBackClick(object xSender, EventArgs xE)
        {
            this._SelectedIndex--;

            if (this._SelectedIndex == 2 && this.rbtnMJDotNet.Checked)
            {
                this._SelectedIndex = 1;
            }

            this.wizardTabControl.SelectedIndex = this._SelectedIndex;

            if (this._SelectedIndex == 0)
            {
                this.cmdBack.Enabled = false;
            }

            // The label shows the index plus one, e.g. index 1 gives "Schritt 2 von 4".
            this.lblSchritt.Text = $@"Schritt {this._SelectedIndex + 1} von 4";
            this.cmdWeiter.Text = @"Weiter";
        }

        /// <summary>
        /// The cmd folder_ click.
        /// </summary>
        /// <param name="xSender">
        /// The sender.
        /// </param>
        /// <param name="xE">
        /// The e.
        /// </param>
        private void CmdFolderClick(object xSender, EventArgs xE)
        {
            // Empty result means the dialog was cancelled; the check after Join then keeps the
            // previous text.
            var selectedPath = "";
            var th = new System.Threading.Thread(
                () =>
                    {
                        var fbd = new FolderBrowserDialog();
                        fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                        fbd.ShowNewFolderButton = false;

                        DialogResult result = fbd.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }

                        selectedPath = fbd.SelectedPath;
                    });
            // FolderBrowserDialog needs an STA thread, and the apartment state must be set before
            // Start; Join blocks the UI thread until the dialog is closed.
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.Start();
            th.Join();
            // On cancel, a non-empty earlier path is kept, e.g. "C:\MAJESTY2" stays; if the box
            // was empty it stays empty.
            if (selectedPath == string.Empty && !(this.txtVFPClientPath.Text == string.Empty))
            {
                selectedPath = this.txtVFPClientPath.Text;
            }

            this.txtVFPClientPath.Text = selectedPath;
            // Only the Current* value is set here; the persisted ClientPath is written when the
            // wizard finishes.
            this.RefMainSetting.CurrentClientPath = selectedPath;
        }

        private void CmdGetVfpdbfsFolderClick(object xSender, EventArgs xE)
        {
            var selectedPath = "";
            var th = new System.Threading.Thread(
                () =>
                    {
                        var fbd = new FolderBrowserDialog();
                        fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                        fbd.ShowNewFolderButton = false;

                        DialogResult result = fbd.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }

                        selectedPath = fbd.SelectedPath;
                    });
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.Start();
            th.Join();
            if (selectedPath == string.Empty && !(this.txtVFPDBFSPath.Text == string.Empty))
            {
                selectedPath = this.txtVFPDBFSPath.Text;
            }

            this.txtVFPDBFSPath.Text = selectedPath;
            this.RefMainSetting.CurrentDataSourcePath = selectedPath;
            // The DBFS ID is the last folder name, e.g. "U:\DBFS.001" gives "DBFS.001". The source
            // user list is then rebuilt for the new folder.
            this.RefMainSetting.CurrentDBFSID = System.IO.Path.GetFileName(selectedPath);
            this.RefreshCmbQuelluser();
        }

        /// <summary>
        /// Advances one page. Leaving the VFP page validates its folders and finishes; leaving the
        /// .NET page tests the connection and finishes; other moves only change pages. Error
        /// markers are cleared first so only current errors are shown.
        /// </summary>
        private void CmdWeiterClick(object xSender, EventArgs xE)
        {
            this.txtVFPDBFSPath.BackColor = System.Drawing.Color.White;
            this.txtVFPClientPath.BackColor = System.Drawing.Color.White;
            this.lblVfpQuellDbfsInvalid.Visible = false;
            this.lblVfpQuellDbfsInvalid2.Visible = false;
            this.lblVfpClientverzvalid.Visible = false;

            this._SelectedIndex++;

            // The .NET route skips the VFP page: index 2 becomes 3.
            if (this._SelectedIndex == 2 && this.rbtnMJDotNet.Checked)
            {
                this._SelectedIndex = 3;
            }

            // Index 3 with VFP selected means Weiter was pressed on the VFP page. Both folders are
            // checked so both errors show at once, and focus goes to the first invalid field.
            if (this._SelectedIndex == 3 && this.rbtnMJVFP.Checked)
            {
                var jump2 = false;
                if (string.IsNullOrEmpty(this.txtVFPClientPath.Text)
                    || !System.IO.File.Exists(
                        System.IO.Path.Combine(this.txtVFPClientPath.Text, "MAJESTY2.EXE")))
                {
                    this.lblVfpClientverzvalid.Visible = true;
                    this.txtVFPClientPath.BackColor = System.Drawing.Color.Red;

                    this.txtVFPClientPath.Focus();
                    this.txtVFPClientPath.SelectAll();
                    jump2 = true;
                }

                if (string.IsNullOrEmpty(this.txtVFPDBFSPath.Text)
                    || !System.IO.File.Exists(System.IO.Path.Combine(this.txtVFPDBFSPath.Text, "MAJESTY.DBC")))
                {
                    this.lblVfpQuellDbfsInvalid.Visible = true;
                    this.lblVfpQuellDbfsInvalid2.Visible = true;
                    this.txtVFPDBFSPath.BackColor = System.Drawing.Color.Red;

                    if (!jump2)
                    {
                        this.txtVFPDBFSPath.Focus();
                    }

                    this.txtVFPDBFSPath.SelectAll();
                    jump2 = true;
                }

                if (jump2)
                {
                    // On any validation error the index returns to 2 and the method exits, so the
                    // VFP page stays shown.
                    this._SelectedIndex = 2;
                    return;
                }

                // Only here are the persisted VFP values written, with DBFSID derived from the
                // folder name as in CmdGetVfpdbfsFolderClick.
                this.RefMainSetting.MajestyDotNetAktiv = false;
                this.RefMainSetting.ClientPath = this.txtVFPClientPath.Text;
                this.RefMainSetting.DataSourcePath = this.txtVFPDBFSPath.Text;
                this.RefMainSetting.DBFSID = System.IO.Path.GetFileName(this.txtVFPDBFSPath.Text);

                // Entry 0 is "NEU", so settings are copied only when an existing user is picked.
                if (this.cmbQuelluser.SelectedIndex > 0)
                {
                    CopySettingsXML(this.cmbQuelluser.SelectedItem.ToString());
                }

                // Close does not leave the method; the page updates below still run on the closing
                // form.
                this.Close();
            }

            // Index 4 with .NET selected means Weiter was pressed on the .NET page. On success all
            // VFP paths are cleared so the stored settings describe only the .NET connection.
            if (this._SelectedIndex == 4 && this.rbtnMJDotNet.Checked)
            {
                if (this.CheckMjDotNetConnection())
                {
                    this.RefMainSetting.MajestyDotNetAktiv = true;
                    this.RefMainSetting.MajestyDotNetMandantenBenutzer = this.txtDotNetBenutzer.Text;
                    this.RefMainSetting.MajestyDotNetMandantenPasswort = this.txtDotNetPasswort.Text;
                    this.RefMainSetting.MajestyDotNetMandantenDatenbank = this.txtDotNetDatenbank.Text;
                    this.RefMainSetting.MajestyDotNetMandantenServer = this.txtDotNetServer.Text;
                    this.RefMainSetting.MajestyDotNetBenutzer = this.txtDotNetMajestyUser.Text;
                    this.RefMainSetting.MajestyDotNetMandantenNummer = this.txtDotNetMajestyMandant.Text;
                    this.RefMainSetting.ClientPath = string.Empty;
                    this.RefMainSetting.DataSourcePath = string.Empty;
                    this.RefMainSetting.DBFSID = string.Empty;
                    this.RefMainSetting.CurrentClientPath = string.Empty;
                    this.RefMainSetting.CurrentDataSourcePath = string.Empty;
                    this.RefMainSetting.CurrentDBFSID = string.Empty;

                    this.Close();
                }
                // Reached after success or failure; on failure it keeps the .NET page shown so the
                // user can correct the entries.
                this._SelectedIndex = 3;
            }

            this.wizardTabControl.SelectedIndex = this._SelectedIndex;
            this.cmdBack.Enabled = true;
            this.lblSchritt.Text = $@"Schritt {this._SelectedIndex + 1} von 4";
            if (this._SelectedIndex == 4)
            {
                // The end page has no step of its own, so index 4 still reads "Schritt 4 von 4".
                this.lblSchritt.Text = $@"Schritt {this._SelectedIndex} von 4";
            }
            this.cmdWeiter.Text = this._SelectedIndex.In(3, 4) ? "Fertig" : "Weiter";
        }

        /// <summary>
        /// Rebuilds the source user list: always "NEU" first and selected. Other users are added
        /// only when the DBFS folder holds MAJESTY.DBC and the settings folder exists beside it,
        /// and the combo and its label are shown only when at least one other user was found.
        /// </summary>
        private void RefreshCmbQuelluser()
        {
            this.cmbQuelluser.Items.Clear();
            this.cmbQuelluser.Items.Add(@"NEU");
            this.cmbQuelluser.SelectedIndex = 0;
            this.cmbQuelluser.Enabled = false;

            // Trailing separators are trimmed so GetFileName yields the folder name, e.g.
            // "U:\DBFS.001\" becomes "U:\DBFS.001" and then "DBFS.001".
            var currDB = this.txtVFPDBFSPath.Text.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);

            if (string.IsNullOrEmpty(this.txtVFPDBFSPath.Text)
                || !System.IO.File.Exists(System.IO.Path.Combine(this.txtVFPDBFSPath.Text, "MAJESTY.DBC")))
            {
                return;
            }

            var settingsPath = ApplicationDeployment.IsNetworkDeployed || MSI.IsValidInstallation()
                                   ? "LeitstandDotNetSettings"
                                   : "LeitstandDotNetSettingsBETA";
            var currDBName = System.IO.Path.GetFileName(currDB).ToUpper();
            // Removing the folder name leaves its parent, e.g. "U:\DBFS.001" gives "U:\".
            var mainFolder = currDB.Replace(System.IO.Path.GetFileName(currDB), "");
            if (!System.IO.Directory.Exists(System.IO.Path.Combine(mainFolder, settingsPath)))
            {
                return;
            }

            var dirs = new System.Collections.Generic.Dictionary<string, string>();
            foreach (var file in System.IO.Directory.GetFiles(System.IO.Path.Combine(mainFolder, settingsPath), "*.xml"))
            {
                // Upper-casing both sides makes the DBFS name match case-insensitively against the
                // whole file path.
                if (file.ToUpper().IndexOf("~", StringComparison.Ordinal) != -1
                    && file.ToUpper().IndexOf(currDBName, StringComparison.Ordinal) != -1)
                {
                    string part;
                    try
                    {
                        // The user is the part after the tilde without ".xml", e.g.
                        // "lanveNiaExtsettingsDBFS.001~UserA.xml" gives "UserA"; this Replace is
                        // case-sensitive.
                        part = file.Split('~')[1].Replace(".xml", "");
                    }
                    catch (Exception)
                    {
                        part = "";
                    }

                    if (part == string.Empty)
                    {
                        continue;
                    }

                    // Ext and Int files of the same user give the same key, so each user is added
                    // once; the current Windows user is excluded by a case-sensitive comparison.
                    if (!dirs.ContainsKey(part) && part != Environment.UserName)
                    {
                        dirs.Add(part, file);
                    }
                }
            }

            // Users are listed in key order, and the combo is enabled as soon as one entry is
            // added.
            foreach (var kvPair in dirs.OrderBy(xF => xF.Key))
            {
                this.cmbQuelluser.Enabled = true;
                this.cmbQuelluser.Items.Add(kvPair.Key);
            }

            this.cmbQuelluser.Visible = false;
            this.lblcmbQuelluser.Visible = false;
            // A count of one means only "NEU" is present, so the combo and label stay hidden.
            if (this.cmbQuelluser.Items.Count <= 1)
            {
                return;
            }
            this.cmbQuelluser.Visible = true;
            this.lblcmbQuelluser.Visible = true;
        }

        /// <summary>
        /// The txt vfpdbfs path_ validated.
        /// </summary>
        /// <param name="xSender">
        /// The sender.
        /// </param>
        /// <param name="xE">
        /// The e.
        /// </param>
        private void TxtVfpdbfsPathValidated(object xSender, EventArgs xE)
        {
            // Runs after a typed DBFS path is accepted; it clears the error markers and rebuilds
            // the list but does not set the Current* values that the folder button sets.
            this.txtVFPDBFSPath.BackColor = System.Drawing.Color.White;
            this.lblVfpQuellDbfsInvalid.Visible = false;
            this.lblVfpQuellDbfsInvalid2.Visible = false;
            this.RefreshCmbQuelluser();
        }

        private void LanveNiaSettingsStartupWizardShown(object xSender, EventArgs xE)
        {
            // Setting the index raises SelectedIndexChanged only if it differs from the current
            // one; the list is then filled from any DBFS path already in the box.
            this.cmbLanguage.SelectedIndex = 0;
            this.RefreshCmbQuelluser();
        }

        private void LinkLabel1_LinkClicked(object xSender, LinkLabelLinkClickedEventArgs xE)
        {
            // The mailto URI opens the default mail program through the shell with the subject
            // prefilled.
            var psi = new System.Diagnostics.ProcessStartInfo
                          {
                              FileName = "mailto:support@vendor.example?subject=Leitstand"
                          };
            var p = new System.Diagnostics.Process { StartInfo = psi };
            p.Start();
        }

        #endregion
    }
}
