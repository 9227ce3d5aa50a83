namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaKapazauslastung
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKapazauslastung));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tsRefresh = new System.Windows.Forms.ToolStripButton();
            tsSearchArbgang = new System.Windows.Forms.ToolStripButton();
            tsKapazAuslastungDrucken = new System.Windows.Forms.ToolStripButton();
            lanveNiaBrowseGridMaschinen = new ubControls.lanveNiaBrowseGrid();
            lanveNiaBrowseGridAuslastungWoche = new ubControls.lanveNiaBrowseGrid();
            lanveNiaBrowseGridArbeitsgaenge = new ubControls.lanveNiaBrowseGrid();
            VONKW = new ubControls.lanveNiaKWSpinner();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            BISKW = new ubControls.lanveNiaKWSpinner();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.White;
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsRefresh, tsSearchArbgang, tsKapazAuslastungDrucken });
            toolStrip1.Location = new System.Drawing.Point(20, 60);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(944, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsRefresh.Image = (System.Drawing.Image)resources.GetObject("tsRefresh.Image");
            tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsRefresh.Name = "tsRefresh";
            tsRefresh.Size = new System.Drawing.Size(23, 22);
            tsRefresh.Text = "Kapazitätsauslastung aktualisieren";
            tsRefresh.Click += TsRefreshClick;
            // 
            // tsSearchArbgang
            // 
            tsSearchArbgang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsSearchArbgang.Enabled = false;
            tsSearchArbgang.Image = (System.Drawing.Image)resources.GetObject("tsSearchArbgang.Image");
            tsSearchArbgang.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsSearchArbgang.Name = "tsSearchArbgang";
            tsSearchArbgang.Size = new System.Drawing.Size(23, 22);
            tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
            tsSearchArbgang.Click += TsSearchArbgangClick;
            // 
            // tsKapazAuslastungDrucken
            // 
            tsKapazAuslastungDrucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsKapazAuslastungDrucken.Image = (System.Drawing.Image)resources.GetObject("tsKapazAuslastungDrucken.Image");
            tsKapazAuslastungDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsKapazAuslastungDrucken.Name = "tsKapazAuslastungDrucken";
            tsKapazAuslastungDrucken.Size = new System.Drawing.Size(23, 22);
            tsKapazAuslastungDrucken.Text = "Druck Kapazitätsauslastung";
            tsKapazAuslastungDrucken.Click += TsKapazAuslastungDruckenClick;
            // 
            // lanveNiaBrowseGridMaschinen
            // 
            lanveNiaBrowseGridMaschinen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lanveNiaBrowseGridMaschinen.BrowseTableSetting = null;
            lanveNiaBrowseGridMaschinen.GridPreference = "lanveNiaBrowseGridKapazMaschinen";
            lanveNiaBrowseGridMaschinen.HideActRectangle = false;
            lanveNiaBrowseGridMaschinen.Location = new System.Drawing.Point(23, 93);
            lanveNiaBrowseGridMaschinen.Name = "lanveNiaBrowseGridMaschinen";
            lanveNiaBrowseGridMaschinen.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridMaschinen.RefList = null;
            lanveNiaBrowseGridMaschinen.Size = new System.Drawing.Size(938, 167);
            lanveNiaBrowseGridMaschinen.TabIndex = 1;
            // 
            // lanveNiaBrowseGridAuslastungWoche
            // 
            lanveNiaBrowseGridAuslastungWoche.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lanveNiaBrowseGridAuslastungWoche.BrowseTableSetting = null;
            lanveNiaBrowseGridAuslastungWoche.GridPreference = "lanveNiaBrowseGridKapazAuslastungWoche";
            lanveNiaBrowseGridAuslastungWoche.HideActRectangle = false;
            lanveNiaBrowseGridAuslastungWoche.Location = new System.Drawing.Point(23, 302);
            lanveNiaBrowseGridAuslastungWoche.Name = "lanveNiaBrowseGridAuslastungWoche";
            lanveNiaBrowseGridAuslastungWoche.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridAuslastungWoche.RefList = null;
            lanveNiaBrowseGridAuslastungWoche.Size = new System.Drawing.Size(938, 153);
            lanveNiaBrowseGridAuslastungWoche.TabIndex = 2;
            // 
            // lanveNiaBrowseGridArbeitsgaenge
            // 
            lanveNiaBrowseGridArbeitsgaenge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lanveNiaBrowseGridArbeitsgaenge.BrowseTableSetting = null;
            lanveNiaBrowseGridArbeitsgaenge.GridPreference = "lanveNiaBrowseKapazGridArbeitsgaenge";
            lanveNiaBrowseGridArbeitsgaenge.HideActRectangle = false;
            lanveNiaBrowseGridArbeitsgaenge.Location = new System.Drawing.Point(23, 461);
            lanveNiaBrowseGridArbeitsgaenge.Name = "lanveNiaBrowseGridArbeitsgaenge";
            lanveNiaBrowseGridArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridArbeitsgaenge.RefList = null;
            lanveNiaBrowseGridArbeitsgaenge.Size = new System.Drawing.Size(938, 214);
            lanveNiaBrowseGridArbeitsgaenge.TabIndex = 3;
            // 
            // VONKW
            // 
            VONKW.Location = new System.Drawing.Point(113, 272);
            VONKW.Name = "VONKW";
            VONKW.Size = new System.Drawing.Size(97, 25);
            VONKW.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(29, 277);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 14);
            label1.TabIndex = 5;
            label1.Text = "Von KW";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(221, 277);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(44, 14);
            label2.TabIndex = 7;
            label2.Text = "Bis KW";
            // 
            // BISKW
            // 
            BISKW.Location = new System.Drawing.Point(294, 271);
            BISKW.Name = "BISKW";
            BISKW.Size = new System.Drawing.Size(117, 27);
            BISKW.TabIndex = 6;
            // 
            // lanveNiaKapazauslastung
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutostartForm = true;
            ClientSize = new System.Drawing.Size(984, 700);
            Controls.Add(label2);
            Controls.Add(BISKW);
            Controls.Add(label1);
            Controls.Add(VONKW);
            Controls.Add(lanveNiaBrowseGridArbeitsgaenge);
            Controls.Add(lanveNiaBrowseGridAuslastungWoche);
            Controls.Add(lanveNiaBrowseGridMaschinen);
            Controls.Add(toolStrip1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "lanveNiaKapazauslastung";
            ShowInTaskbar = false;
            Text = "Kapazitätsauslastung";
            Load += LeitstandKapazauslastungLoad;
            Shown += lanveNiaKapazauslastung_Shown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
