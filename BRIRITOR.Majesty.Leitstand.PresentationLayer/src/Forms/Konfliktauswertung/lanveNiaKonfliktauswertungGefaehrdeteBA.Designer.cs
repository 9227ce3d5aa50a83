namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    partial class lanveNiaKonfliktauswertungGefaehrdeteBA
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKonfliktauswertungGefaehrdeteBA));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsSearchArbgang = new System.Windows.Forms.ToolStripButton();
            this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsAnzeige = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsSearchArbgang,
            this.tsQuersprung,
            this.tsAnzeige});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(455, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Refresh;
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new System.EventHandler(this.TsRefreshClick);
            // 
            // tsSearchArbgang
            // 
            this.tsSearchArbgang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchArbgang.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.ProofingTools_32;
            this.tsSearchArbgang.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchArbgang.Name = "tsSearchArbgang";
            this.tsSearchArbgang.Size = new System.Drawing.Size(23, 22);
            this.tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
            this.tsSearchArbgang.Click += new System.EventHandler(this.TsSearchArbgangClick);
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
            this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
            this.tsQuersprung.Text = "toolStripDropDownButton1";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // tsAnzeige
            // 
            this.tsAnzeige.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAnzeige.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AutoList;
            this.tsAnzeige.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAnzeige.Name = "tsAnzeige";
            this.tsAnzeige.Size = new System.Drawing.Size(29, 22);
            this.tsAnzeige.Text = "Anzeige";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.lanveNiaBrowseGridKonfauswGefaehrdeteBA);
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(455, 164);
            this.panel1.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(177, 106);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 23);
            this.progressBar.TabIndex = 4;
            // 
            // lanveNiaBrowseGridKonfauswGefaehrdeteBA
            // 
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.GridPreference = "KonfliktauswertungGefaehrdeteBetriebsauftraege";
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.HideActRectangle = false;
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.Name = "lanveNiaBrowseGridKonfauswGefaehrdeteBA";
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefList = null;
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.Size = new System.Drawing.Size(455, 164);
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.Adaptor.SortierungsListe = ((System.Collections.Generic.List<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubSortListItem>)(resources.GetObject("lanveNiaBrowseGridKonfauswGefaehrdeteBA.SortierungsListe")));
            this.lanveNiaBrowseGridKonfauswGefaehrdeteBA.TabIndex = 2;
            // 
            // lanveNiaKonfliktauswertungGefaehrdeteBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(455, 195);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "lanveNiaKonfliktauswertungGefaehrdeteBA";
            this.PreventSetFormFactorProportional = true;
            this.Text = "Gefährdete Betriebsaufträge";
            this.Shown += new System.EventHandler(this.LeitstandKonfliktauswertungGefaehrdeteBaShown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridKonfauswGefaehrdeteBA;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.ToolStripButton tsSearchArbgang;
        private System.Windows.Forms.ToolStripDropDownButton tsQuersprung;
        private System.Windows.Forms.ToolStripDropDownButton tsAnzeige;
    }
}
