using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// UserControl-Klasse für die Bearbeitung der Settings-Werte für den weitere Mandanten 
    /// </summary>
    public class lanveNiaMandantenSettings : UserControl
    {
        private readonly List<ubBoMandant> _MandantenList = new List<ubBoMandant>();

        public lanveNiaMandantenSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mandanten wieder in die MandantenListe schreiben 
        /// </summary>
        public void SaveMandanten()
        {
            // The settings list is emptied and refilled in place, so it ends up matching this
            // control's list, including additions and deletions.
            SettingsHelper.MainSetting.MandantenListe.Clear();
            SettingsHelper.MainSetting.MandantenListe.AddRange(_MandantenList);
        }


        private void cmdFolder_Click(object sender, System.EventArgs e)
        {
            string selectedPath = "";
            var fThread = new Thread(() =>
            {
                var vBrowserDialog = new FolderBrowserDialog
                {
                    RootFolder = Environment.SpecialFolder.MyComputer,
                    ShowNewFolderButton = false
                };
                if (vBrowserDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                selectedPath = vBrowserDialog.SelectedPath;
            });

            // FolderBrowserDialog needs a single-threaded apartment, so it runs on its own STA
            // thread. Join blocks the UI thread until the dialog closes, and selectedPath is only
            // read after that.
            fThread.SetApartmentState(ApartmentState.STA);
            fThread.Start();
            fThread.Join();

            // On Cancel selectedPath stays empty and the field keeps its value. Otherwise its
            // TextChanged handler writes the chosen path into the selected client.
            if (!String.IsNullOrEmpty(selectedPath))
                this.txtVFPInstallVerz.Text = selectedPath;

        }

        private void cmdGetVFPDBFSFolder_Click(object sender, System.EventArgs e)
        {
            string selectedPath = "";
            var fThread = new Thread(() =>
            {
                var vBrowserDialog = new FolderBrowserDialog
                {
                    RootFolder = Environment.SpecialFolder.MyComputer,
                    ShowNewFolderButton = false
                };
                if (vBrowserDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                selectedPath = vBrowserDialog.SelectedPath;
            });

            // Same STA thread and Join as the installation-folder picker.
            fThread.SetApartmentState(ApartmentState.STA);
            fThread.Start();
            fThread.Join();

            if (!String.IsNullOrEmpty(selectedPath))
                this.txtVFPQuellDBFS.Text = selectedPath;

        }

        private void refDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ubBoMandant vMandant;

            try
            {
                // With no current cell, CurrentCell is null and the lookup throws. The catch turns
                // that into "no client selected".
                vMandant =
                    gridMandantenSettings.RefDataGridView.Rows[gridMandantenSettings.RefDataGridView.CurrentCell.RowIndex]
                        .DataBoundItem as ubBoMandant;
            }
            catch (Exception)
            {
                vMandant = null;
            }

            // With no selection, the path fields are disabled and emptied so nothing can be typed
            // into a missing client.
            if (vMandant == null)
            {
                this.txtVFPInstallVerz.Enabled = false;
                this.txtVFPQuellDBFS.Enabled = false;
                this.txtVFPInstallVerz.Text = String.Empty;
                this.txtVFPQuellDBFS.Text = String.Empty;
                this.txtName.Text = String.Empty;
            }
            else
            {
                this.txtVFPInstallVerz.Enabled = true;
                this.txtVFPQuellDBFS.Enabled = true;
                this.txtVFPInstallVerz.Text = vMandant.InstallVerzeichnis;
                this.txtVFPQuellDBFS.Text = vMandant.DBFSVerzeichnis;
            }

        }

        private void tsAddNew_Click(object sender, EventArgs e)
        {
            // Each new client gets a fresh ID; both folder paths start unset.
            var vMandant = new ubBoMandant { ID = Guid.NewGuid() };
            _MandantenList.Add(vMandant);
            gridMandantenSettings.RefList = _MandantenList;
            gridMandantenSettings.LastRow();
            this.txtVFPInstallVerz.Text = String.Empty;
            this.txtVFPQuellDBFS.Text = String.Empty;
        }

        private void tsDelete_Click(object sender, EventArgs e)
        {
            ubBoMandant vMandant;

            try
            {
                vMandant =
                    gridMandantenSettings.RefDataGridView.Rows[gridMandantenSettings.RefDataGridView.CurrentCell.RowIndex]
                        .DataBoundItem as ubBoMandant;
            }
            catch (Exception)
            {
                vMandant = null;
            }

            if (vMandant == null)
            {
                return;
            }

            // Remove matches by reference and removes only the first occurrence.
            _MandantenList.Remove(vMandant);
            gridMandantenSettings.RefList = _MandantenList;
        }

        private void txtVFPInstallVerz_TextChanged(object sender, EventArgs e)
        {
            ubBoMandant vMandant;

            try
            {
                vMandant =
                    gridMandantenSettings.RefDataGridView.Rows[gridMandantenSettings.RefDataGridView.CurrentCell.RowIndex]
                        .DataBoundItem as ubBoMandant;
            }
            catch (Exception)
            {
                vMandant = null;
            }

            if (vMandant == null)
            {
                return;
            }
            vMandant.InstallVerzeichnis = this.txtVFPInstallVerz.Text;
            // Refresh makes the grid show the value just written to the bound object.
            gridMandantenSettings.RefDataGridView.Refresh();
        }

        private void txtVFPQuellDBFS_TextChanged(object sender, EventArgs e)
        {
            ubBoMandant vMandant;

            try
            {
                vMandant =
                    gridMandantenSettings.RefDataGridView.Rows[gridMandantenSettings.RefDataGridView.CurrentCell.RowIndex]
                        .DataBoundItem as ubBoMandant;
            }
            catch (Exception)
            {
                vMandant = null;
            }

            if (vMandant == null)
            {
                return;
            }

            vMandant.DBFSVerzeichnis = this.txtVFPQuellDBFS.Text;
            gridMandantenSettings.RefDataGridView.Refresh();
        }

        private void lanveNiaMandantenSettings_Load(object sender, EventArgs e)
        {
            // Without IntSetting the grid stays unbound and the edit handlers stay unattached.
            if (SettingsHelper.IntSetting == null)
            {
                return;
            }

            gridMandantenSettings.RefList = _MandantenList;
            // These handlers are attached here rather than in the designer. They only run after
            // Load, and never if IntSetting is null.
            gridMandantenSettings.RefDataGridView.SelectionChanged += refDataGridView_SelectionChanged;

            this.txtVFPInstallVerz.TextChanged += txtVFPInstallVerz_TextChanged;
            this.txtVFPQuellDBFS.TextChanged += txtVFPQuellDBFS_TextChanged;
        }

        /// <summary>
        /// Mandanten aus den Einstellungen laden
        /// </summary>

        public void LoadMandantenSettings()
        {
            if (SettingsHelper.IntSetting == null)
            {
                return;
            }
            _MandantenList.Clear();

            foreach (ubBoMandant mandant in SettingsHelper.MainSetting.MandantenListe)
            {
                // Clients whose ID and DBFSVerzeichnis match an earlier entry are skipped, and the
                // first one wins. Distinct clients with the same or an unset folder all load.
                // Because SaveMandanten replaces the whole settings list, the skipped entries are
                // gone after the next save.
                if (!_MandantenList.Exists(xF => xF.ID == mandant.ID && xF.DBFSVerzeichnis == mandant.DBFSVerzeichnis))
                {
                    // These are the same instances held in MainSetting.MandantenListe, so edits in
                    // the text boxes change them before SaveMandanten is called.
                    _MandantenList.Add(mandant);
                }
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panel42 = new System.Windows.Forms.Panel();
            this.txtName = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAddNew = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.cmdGetVFPDBFSFolder = new System.Windows.Forms.Button();
            this.cmdFolder = new System.Windows.Forms.Button();
            this.txtVFPQuellDBFS = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel34 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtVFPInstallVerz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel35 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.gridMandantenSettings = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panel41 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel83 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel40.SuspendLayout();
            this.panel42.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel41.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.panel42);
            this.panel40.Controls.Add(this.panel41);
            this.panel40.Location = new System.Drawing.Point(0, 0);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(563, 290);
            this.panel40.TabIndex = 42;
            // 
            // panel42
            // 
            this.panel42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel42.Controls.Add(this.txtName);
            this.panel42.Controls.Add(this.lanveNiaLabel1);
            this.panel42.Controls.Add(this.toolStrip1);
            this.panel42.Controls.Add(this.cmdGetVFPDBFSFolder);
            this.panel42.Controls.Add(this.cmdFolder);
            this.panel42.Controls.Add(this.txtVFPQuellDBFS);
            this.panel42.Controls.Add(this.lanveNiaLabel34);
            this.panel42.Controls.Add(this.txtVFPInstallVerz);
            this.panel42.Controls.Add(this.lanveNiaLabel35);
            this.panel42.Controls.Add(this.gridMandantenSettings);
            this.panel42.Location = new System.Drawing.Point(0, 22);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(563, 267);
            this.panel42.TabIndex = 38;
            // 
            // txtName
            // 
            this.txtName.ControlBOProperty = null;
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(111, 234);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(229, 20);
            this.txtName.TabIndex = 59;
            this.txtName.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(3, 237);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(35, 13);
            this.lanveNiaLabel1.TabIndex = 58;
            this.lanveNiaLabel1.Text = "Name";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddNew,
            this.tsDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(561, 25);
            this.toolStrip1.TabIndex = 55;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsAddNew
            // 
            this.tsAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddNew.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AddNew;
            this.tsAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddNew.Name = "tsAddNew";
            this.tsAddNew.Size = new System.Drawing.Size(23, 22);
            this.tsAddNew.Text = "Neuen Mandant anlegen";
            this.tsAddNew.Click += new System.EventHandler(this.tsAddNew_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelete.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.delete;
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(23, 22);
            this.tsDelete.Text = "Mandant löschen";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // cmdGetVFPDBFSFolder
            // 
            this.cmdGetVFPDBFSFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdGetVFPDBFSFolder.Location = new System.Drawing.Point(474, 207);
            this.cmdGetVFPDBFSFolder.Name = "cmdGetVFPDBFSFolder";
            this.cmdGetVFPDBFSFolder.Size = new System.Drawing.Size(35, 23);
            this.cmdGetVFPDBFSFolder.TabIndex = 54;
            this.cmdGetVFPDBFSFolder.Text = "...";
            this.cmdGetVFPDBFSFolder.UseVisualStyleBackColor = true;
            this.cmdGetVFPDBFSFolder.Click += new System.EventHandler(this.cmdGetVFPDBFSFolder_Click);
            // 
            // cmdFolder
            // 
            this.cmdFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdFolder.Location = new System.Drawing.Point(474, 179);
            this.cmdFolder.Name = "cmdFolder";
            this.cmdFolder.Size = new System.Drawing.Size(35, 23);
            this.cmdFolder.TabIndex = 53;
            this.cmdFolder.Text = "...";
            this.cmdFolder.UseVisualStyleBackColor = true;
            this.cmdFolder.Click += new System.EventHandler(this.cmdFolder_Click);
            // 
            // txtVFPQuellDBFS
            // 
            this.txtVFPQuellDBFS.ControlBOProperty = null;
            this.txtVFPQuellDBFS.Enabled = false;
            this.txtVFPQuellDBFS.Location = new System.Drawing.Point(111, 208);
            this.txtVFPQuellDBFS.Name = "txtVFPQuellDBFS";
            this.txtVFPQuellDBFS.Size = new System.Drawing.Size(357, 20);
            this.txtVFPQuellDBFS.TabIndex = 52;
            this.txtVFPQuellDBFS.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel34
            // 
            this.lanveNiaLabel34.AutoSize = true;
            this.lanveNiaLabel34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel34.Location = new System.Drawing.Point(3, 211);
            this.lanveNiaLabel34.Name = "lanveNiaLabel34";
            this.lanveNiaLabel34.Size = new System.Drawing.Size(62, 13);
            this.lanveNiaLabel34.TabIndex = 51;
            this.lanveNiaLabel34.Text = "Quell-DBFS";
            // 
            // txtVFPInstallVerz
            // 
            this.txtVFPInstallVerz.ControlBOProperty = null;
            this.txtVFPInstallVerz.Enabled = false;
            this.txtVFPInstallVerz.Location = new System.Drawing.Point(111, 180);
            this.txtVFPInstallVerz.Name = "txtVFPInstallVerz";
            this.txtVFPInstallVerz.Size = new System.Drawing.Size(357, 20);
            this.txtVFPInstallVerz.TabIndex = 50;
            this.txtVFPInstallVerz.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel35
            // 
            this.lanveNiaLabel35.AutoSize = true;
            this.lanveNiaLabel35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel35.Location = new System.Drawing.Point(3, 183);
            this.lanveNiaLabel35.Name = "lanveNiaLabel35";
            this.lanveNiaLabel35.Size = new System.Drawing.Size(89, 13);
            this.lanveNiaLabel35.TabIndex = 49;
            this.lanveNiaLabel35.Text = "Installations-Verz.";
            // 
            // gridMandantenSettings
            // 
            this.gridMandantenSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMandantenSettings.BrowseTableSetting = null;
            this.gridMandantenSettings.GridPreference = "MandantenSettings";
            this.gridMandantenSettings.HideActRectangle = false;
            this.gridMandantenSettings.Location = new System.Drawing.Point(1, 26);
            this.gridMandantenSettings.Name = "gridMandantenSettings";
            this.gridMandantenSettings.PreventSetFocusOnMouseEnter = false;
            this.gridMandantenSettings.RefList = null;
            this.gridMandantenSettings.Size = new System.Drawing.Size(559, 148);
            this.gridMandantenSettings.TabIndex = 40;
            // 
            // panel41
            // 
            this.panel41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel41.Controls.Add(this.lanveNiaLabel83);
            this.panel41.Location = new System.Drawing.Point(0, 0);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(563, 22);
            this.panel41.TabIndex = 37;
            // 
            // lanveNiaLabel83
            // 
            this.lanveNiaLabel83.AutoSize = true;
            this.lanveNiaLabel83.Font = new System.Drawing.Font("Tahoma", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lanveNiaLabel83.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel83.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel83.Name = "lanveNiaLabel83";
            this.lanveNiaLabel83.Size = new System.Drawing.Size(154, 18);
            this.lanveNiaLabel83.TabIndex = 28;
            this.lanveNiaLabel83.Text = "Weitere Mandanten";
            // 
            // lanveNiaMandantenSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel40);
            this.Name = "lanveNiaMandantenSettings";
            this.Size = new System.Drawing.Size(563, 289);
            this.Load += new System.EventHandler(this.lanveNiaMandantenSettings_Load);
            this.panel40.ResumeLayout(false);
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Panel panel40;
        private Panel panel42;
        private Panel panel41;
        private lanveNiaLabel lanveNiaLabel83;
        private lanveNiaBrowseGrid gridMandantenSettings;
        private Button cmdGetVFPDBFSFolder;
        private Button cmdFolder;
        private lanveNiaTextbox txtVFPQuellDBFS;
        private lanveNiaLabel lanveNiaLabel34;
        private lanveNiaTextbox txtVFPInstallVerz;
        private lanveNiaLabel lanveNiaLabel35;
        private ToolStrip toolStrip1;
        private ToolStripButton tsAddNew;
        private ToolStripButton tsDelete;
        private lanveNiaTextbox txtName;
        private lanveNiaLabel lanveNiaLabel1;
    }
}
