namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaInfocockpitConfig
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.GroupBox grpArtikelAuswahl;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid
            lanveNiaBrowseGridAnzeigeAuswahl;
        private System.Windows.Forms.GroupBox grpArtikelAngebot;

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid
            lanveNiaBrowseGridAnzeigeAngebot;

        private System.Windows.Forms.GroupBox groupBox1;

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid
            lanveNiaBrowseGridQuersprungAuswahl;

        private System.Windows.Forms.GroupBox groupBox2;

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid
            lanveNiaBrowseGridQuersprungAngebot;

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControl;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage2;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPage1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.grpArtikelAuswahl = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridAnzeigeAuswahl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.grpArtikelAngebot = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridAnzeigeAngebot = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.tabPage2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridQuersprungAuswahl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lanveNiaBrowseGridQuersprungAngebot = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpArtikelAuswahl.SuspendLayout();
            this.grpArtikelAngebot.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(691, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.base_floppydisk_32;
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "toolStripButton1";
            this.tsSave.Click += new System.EventHandler(this.TsSaveClick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(23, 93);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(691, 374);
            this.tabControl.TabIndex = 9;
            this.tabControl.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpArtikelAuswahl);
            this.tabPage1.Controls.Add(this.grpArtikelAngebot);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(683, 332);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Anzeige";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // grpArtikelAuswahl
            // 
            this.grpArtikelAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpArtikelAuswahl.Controls.Add(this.lanveNiaBrowseGridAnzeigeAuswahl);
            this.grpArtikelAuswahl.Location = new System.Drawing.Point(309, 6);
            this.grpArtikelAuswahl.Name = "grpArtikelAuswahl";
            this.grpArtikelAuswahl.Size = new System.Drawing.Size(371, 351);
            this.grpArtikelAuswahl.TabIndex = 11;
            this.grpArtikelAuswahl.TabStop = false;
            this.grpArtikelAuswahl.Text = "Auswahl";
            // 
            // lanveNiaBrowseGridAnzeigeAuswahl
            // 
            this.lanveNiaBrowseGridAnzeigeAuswahl.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAnzeigeAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridAnzeigeAuswahl.GridPreference =
                "InfocockpitConfigGridAnzeigeAuswahl";
            this.lanveNiaBrowseGridAnzeigeAuswahl.HideActRectangle = false;
            this.lanveNiaBrowseGridAnzeigeAuswahl.Location = new System.Drawing.Point(3, 18);
            this.lanveNiaBrowseGridAnzeigeAuswahl.Name = "lanveNiaBrowseGridAnzeigeAuswahl";
            this.lanveNiaBrowseGridAnzeigeAuswahl.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAnzeigeAuswahl.RefList = null;
            this.lanveNiaBrowseGridAnzeigeAuswahl.Size = new System.Drawing.Size(365, 330);
            this.lanveNiaBrowseGridAnzeigeAuswahl.TabIndex = 10;
            // 
            // grpArtikelAngebot
            // 
            this.grpArtikelAngebot.Controls.Add(this.lanveNiaBrowseGridAnzeigeAngebot);
            this.grpArtikelAngebot.Location = new System.Drawing.Point(8, 6);
            this.grpArtikelAngebot.Name = "grpArtikelAngebot";
            this.grpArtikelAngebot.Size = new System.Drawing.Size(295, 351);
            this.grpArtikelAngebot.TabIndex = 10;
            this.grpArtikelAngebot.TabStop = false;
            this.grpArtikelAngebot.Text = "Angebot";
            // 
            // lanveNiaBrowseGridAnzeigeAngebot
            // 
            this.lanveNiaBrowseGridAnzeigeAngebot.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAnzeigeAngebot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridAnzeigeAngebot.GridPreference =
                "InfocockpitConfigGridAnzeigeAngebot";
            this.lanveNiaBrowseGridAnzeigeAngebot.HideActRectangle = false;
            this.lanveNiaBrowseGridAnzeigeAngebot.Location = new System.Drawing.Point(3, 18);
            this.lanveNiaBrowseGridAnzeigeAngebot.Name = "lanveNiaBrowseGridAnzeigeAngebot";
            this.lanveNiaBrowseGridAnzeigeAngebot.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAnzeigeAngebot.RefList = null;
            this.lanveNiaBrowseGridAnzeigeAngebot.Size = new System.Drawing.Size(289, 330);
            this.lanveNiaBrowseGridAnzeigeAngebot.TabIndex = 10;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.HorizontalScrollbarBarColor = true;
            this.tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage2.HorizontalScrollbarSize = 10;
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(683, 332);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Quersprung";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.VerticalScrollbarBarColor = true;
            this.tabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage2.VerticalScrollbarSize = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lanveNiaBrowseGridQuersprungAuswahl);
            this.groupBox1.Location = new System.Drawing.Point(309, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(373, 363);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auswahl";
            // 
            // lanveNiaBrowseGridQuersprungAuswahl
            // 
            this.lanveNiaBrowseGridQuersprungAuswahl.BrowseTableSetting = null;
            this.lanveNiaBrowseGridQuersprungAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridQuersprungAuswahl.GridPreference =
                "InfocockpitConfigGridQuersprungAuswahl";
            this.lanveNiaBrowseGridQuersprungAuswahl.HideActRectangle = false;
            this.lanveNiaBrowseGridQuersprungAuswahl.Location = new System.Drawing.Point(3, 18);
            this.lanveNiaBrowseGridQuersprungAuswahl.Name =
                "lanveNiaBrowseGridQuersprungAuswahl";
            this.lanveNiaBrowseGridQuersprungAuswahl.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridQuersprungAuswahl.RefList = null;
            this.lanveNiaBrowseGridQuersprungAuswahl.Size = new System.Drawing.Size(367, 342);
            this.lanveNiaBrowseGridQuersprungAuswahl.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lanveNiaBrowseGridQuersprungAngebot);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(295, 363);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Angebot";
            // 
            // lanveNiaBrowseGridQuersprungAngebot
            // 
            this.lanveNiaBrowseGridQuersprungAngebot.BrowseTableSetting = null;
            this.lanveNiaBrowseGridQuersprungAngebot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridQuersprungAngebot.GridPreference =
                "InfocockpitConfigGridQuersprungAngebot";
            this.lanveNiaBrowseGridQuersprungAngebot.HideActRectangle = false;
            this.lanveNiaBrowseGridQuersprungAngebot.Location = new System.Drawing.Point(3, 18);
            this.lanveNiaBrowseGridQuersprungAngebot.Name =
                "lanveNiaBrowseGridQuersprungAngebot";
            this.lanveNiaBrowseGridQuersprungAngebot.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridQuersprungAngebot.RefList = null;
            this.lanveNiaBrowseGridQuersprungAngebot.Size = new System.Drawing.Size(289, 342);
            this.lanveNiaBrowseGridQuersprungAngebot.TabIndex = 10;
            // 
            // lanveNiaInfocockpitConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 476);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaInfocockpitConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Informationscockpit - Konfiguration";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpArtikelAuswahl.ResumeLayout(false);
            this.grpArtikelAngebot.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
