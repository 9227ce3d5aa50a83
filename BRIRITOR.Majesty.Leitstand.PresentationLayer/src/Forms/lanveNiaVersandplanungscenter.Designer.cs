namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaVersandplanungscenter
    {
        private System.ComponentModel.IContainer components;

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaVersandplanungscenter));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsSpeichern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.chkNurKomplettBereitgestellteAuftraege = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox();
            this.chkArbeitsvorrat = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox();
            this.chkPrioNurFuerFreigegebene = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox();
            this.tsStartApsTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsEtikettendruck = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaSplitContainerMain = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBrowseGridAuftraege = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lanveNiaSplitContainerKoststKapa = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaSplitContainerKoststAufpos = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBrowseGridKostst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lblFreigegebeneMengen = new System.Windows.Forms.Label();
            this.lanveNiaBrowseGridArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBrowseGridKoststKapazitaet = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLightDataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLightDataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerMain)).BeginInit();
            this.lanveNiaSplitContainerMain.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerMain.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerKoststKapa)).BeginInit();
            this.lanveNiaSplitContainerKoststKapa.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerKoststKapa.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerKoststKapa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerKoststAufpos)).BeginInit();
            this.lanveNiaSplitContainerKoststAufpos.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerKoststAufpos.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerKoststAufpos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben)).BeginInit();
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaBrowseGridKoststKapazitaet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsSpeichern,
            this.toolStripSeparator2,
            this.chkNurKomplettBereitgestellteAuftraege,
            this.chkArbeitsvorrat,
            this.chkPrioNurFuerFreigegebene,
            this.tsStartApsTool,
            this.toolStripSeparator1,
            this.tsEtikettendruck});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1092, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(79, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
            // 
            // tsSpeichern
            // 
            this.tsSpeichern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("tsSpeichern.Image")));
            this.tsSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSpeichern.Name = "tsSpeichern";
            this.tsSpeichern.Size = new System.Drawing.Size(63, 22);
            this.tsSpeichern.Text = "Speichern";
            this.tsSpeichern.Click += new System.EventHandler(this.tsSpeichern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // chkNurKomplettBereitgestellteAuftraege
            // 
            this.chkNurKomplettBereitgestellteAuftraege.Name = "chkNurKomplettBereitgestellteAuftraege";
            this.chkNurKomplettBereitgestellteAuftraege.Size = new System.Drawing.Size(205, 22);
            this.chkNurKomplettBereitgestellteAuftraege.Text = "Nur kmpl. bereitgestellte Aufträge";
            // 
            // chkArbeitsvorrat
            // 
            this.chkArbeitsvorrat.Name = "chkArbeitsvorrat";
            this.chkArbeitsvorrat.Size = new System.Drawing.Size(94, 22);
            this.chkArbeitsvorrat.Text = "Arbeitsvorrat";
            // 
            // chkPrioNurFuerFreigegebene
            // 
            this.chkPrioNurFuerFreigegebene.Name = "chkPrioNurFuerFreigegebene";
            this.chkPrioNurFuerFreigegebene.Size = new System.Drawing.Size(228, 22);
            this.chkPrioNurFuerFreigegebene.Text = "Prioritäten nur für freigegebene setzen";
            // 
            // tsStartApsTool
            // 
            this.tsStartApsTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsStartApsTool.Image = ((System.Drawing.Image)(resources.GetObject("tsStartApsTool.Image")));
            this.tsStartApsTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStartApsTool.Name = "tsStartApsTool";
            this.tsStartApsTool.Size = new System.Drawing.Size(59, 22);
            this.tsStartApsTool.Text = "APS-Tool";
            this.tsStartApsTool.Click += new System.EventHandler(this.tsStartApsTool_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsEtikettendruck
            // 
            this.tsEtikettendruck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsEtikettendruck.Image = ((System.Drawing.Image)(resources.GetObject("tsEtikettendruck.Image")));
            this.tsEtikettendruck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEtikettendruck.Name = "tsEtikettendruck";
            this.tsEtikettendruck.Size = new System.Drawing.Size(126, 22);
            this.tsEtikettendruck.Text = "Etikettendruck starten";
            this.tsEtikettendruck.Click += new System.EventHandler(this.tsEtikettendruck_Click);
            // 
            // lanveNiaSplitContainerMain
            // 
            this.lanveNiaSplitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerMain.Location = new System.Drawing.Point(20, 85);
            this.lanveNiaSplitContainerMain.Name = "lanveNiaSplitContainerMain";
            // 
            // lanveNiaSplitContainerMain.Panel1
            // 
            this.lanveNiaSplitContainerMain.Panel1.Controls.Add(this.lanveNiaBrowseGridAuftraege);
            // 
            // lanveNiaSplitContainerMain.Panel2
            // 
            this.lanveNiaSplitContainerMain.Panel2.Controls.Add(this.lanveNiaSplitContainerKoststKapa);
            this.lanveNiaSplitContainerMain.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerMain.Size = new System.Drawing.Size(1092, 598);
            this.lanveNiaSplitContainerMain.SplitterDistance = 364;
            this.lanveNiaSplitContainerMain.TabIndex = 1;
            // 
            // lanveNiaBrowseGridAuftraege
            // 
            this.lanveNiaBrowseGridAuftraege.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridAuftraege.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAuftraege.GridPreference = "versandplanungsCenterGridAuftrage";
            this.lanveNiaBrowseGridAuftraege.HideActRectangle = false;
            this.lanveNiaBrowseGridAuftraege.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBrowseGridAuftraege.Name = "lanveNiaBrowseGridAuftraege";
            this.lanveNiaBrowseGridAuftraege.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAuftraege.RefList = null;
            this.lanveNiaBrowseGridAuftraege.Size = new System.Drawing.Size(356, 590);
            this.lanveNiaBrowseGridAuftraege.TabIndex = 0;
            // 
            // lanveNiaSplitContainerKoststKapa
            // 
            this.lanveNiaSplitContainerKoststKapa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerKoststKapa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaSplitContainerKoststKapa.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaSplitContainerKoststKapa.Name = "lanveNiaSplitContainerKoststKapa";
            // 
            // lanveNiaSplitContainerKoststKapa.Panel1
            // 
            this.lanveNiaSplitContainerKoststKapa.Panel1.Controls.Add(this.lanveNiaSplitContainerKoststAufpos);
            // 
            // lanveNiaSplitContainerKoststKapa.Panel2
            // 
            this.lanveNiaSplitContainerKoststKapa.Panel2.Controls.Add(this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben);
            this.lanveNiaSplitContainerKoststKapa.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerKoststKapa.Size = new System.Drawing.Size(724, 598);
            this.lanveNiaSplitContainerKoststKapa.SplitterDistance = 361;
            this.lanveNiaSplitContainerKoststKapa.TabIndex = 0;
            // 
            // lanveNiaSplitContainerKoststAufpos
            // 
            this.lanveNiaSplitContainerKoststAufpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerKoststAufpos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaSplitContainerKoststAufpos.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaSplitContainerKoststAufpos.Name = "lanveNiaSplitContainerKoststAufpos";
            this.lanveNiaSplitContainerKoststAufpos.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lanveNiaSplitContainerKoststAufpos.Panel1
            // 
            this.lanveNiaSplitContainerKoststAufpos.Panel1.Controls.Add(this.lanveNiaBrowseGridKostst);
            // 
            // lanveNiaSplitContainerKoststAufpos.Panel2
            // 
            this.lanveNiaSplitContainerKoststAufpos.Panel2.Controls.Add(this.lblFreigegebeneMengen);
            this.lanveNiaSplitContainerKoststAufpos.Panel2.Controls.Add(this.lanveNiaBrowseGridArbeitsgaenge);
            this.lanveNiaSplitContainerKoststAufpos.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerKoststAufpos.Size = new System.Drawing.Size(361, 598);
            this.lanveNiaSplitContainerKoststAufpos.SplitterDistance = 237;
            this.lanveNiaSplitContainerKoststAufpos.TabIndex = 0;
            // 
            // lanveNiaBrowseGridKostst
            // 
            this.lanveNiaBrowseGridKostst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridKostst.BrowseTableSetting = null;
            this.lanveNiaBrowseGridKostst.GridPreference = "versandplanungsCenterGridKostst";
            this.lanveNiaBrowseGridKostst.HideActRectangle = false;
            this.lanveNiaBrowseGridKostst.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBrowseGridKostst.Name = "lanveNiaBrowseGridKostst";
            this.lanveNiaBrowseGridKostst.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridKostst.RefList = null;
            this.lanveNiaBrowseGridKostst.Size = new System.Drawing.Size(353, 229);
            this.lanveNiaBrowseGridKostst.TabIndex = 0;
            // 
            // lblFreigegebeneMengen
            // 
            this.lblFreigegebeneMengen.Location = new System.Drawing.Point(4, 5);
            this.lblFreigegebeneMengen.Name = "lblFreigegebeneMengen";
            this.lblFreigegebeneMengen.Size = new System.Drawing.Size(352, 25);
            this.lblFreigegebeneMengen.TabIndex = 3;
            this.lblFreigegebeneMengen.Text = "Freigegebene Mengen:";
            // 
            // lanveNiaBrowseGridArbeitsgaenge
            // 
            this.lanveNiaBrowseGridArbeitsgaenge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridArbeitsgaenge.GridPreference = "versandplanungsCenterArbeitsgaenge";
            this.lanveNiaBrowseGridArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridArbeitsgaenge.Location = new System.Drawing.Point(3, 32);
            this.lanveNiaBrowseGridArbeitsgaenge.Name = "lanveNiaBrowseGridArbeitsgaenge";
            this.lanveNiaBrowseGridArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridArbeitsgaenge.RefList = null;
            this.lanveNiaBrowseGridArbeitsgaenge.Size = new System.Drawing.Size(353, 317);
            this.lanveNiaBrowseGridArbeitsgaenge.TabIndex = 0;
            // 
            // lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben
            // 
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Name = "lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben";
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel1
            // 
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel1.Controls.Add(this.lanveNiaBrowseGridKoststKapazitaet);
            // 
            // lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel2
            // 
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel2.Controls.Add(this.label1);
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel2.Controls.Add(this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben);
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.SaveSplitterDistance = false;
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Size = new System.Drawing.Size(351, 590);
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.SplitterDistance = 233;
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.TabIndex = 1;
            // 
            // lanveNiaBrowseGridKoststKapazitaet
            // 
            this.lanveNiaBrowseGridKoststKapazitaet.AllowUserToAddRows = false;
            this.lanveNiaBrowseGridKoststKapazitaet.AllowUserToDeleteRows = false;
            this.lanveNiaBrowseGridKoststKapazitaet.AllowUserToResizeColumns = false;
            this.lanveNiaBrowseGridKoststKapazitaet.AllowUserToResizeRows = false;
            this.lanveNiaBrowseGridKoststKapazitaet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lanveNiaBrowseGridKoststKapazitaet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lanveNiaBrowseGridKoststKapazitaet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridKoststKapazitaet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.lanveNiaBrowseGridKoststKapazitaet.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridKoststKapazitaet.Name = "lanveNiaBrowseGridKoststKapazitaet";
            this.lanveNiaBrowseGridKoststKapazitaet.RowHeadersVisible = false;
            this.lanveNiaBrowseGridKoststKapazitaet.Size = new System.Drawing.Size(351, 233);
            this.lanveNiaBrowseGridKoststKapazitaet.TabIndex = 0;
            this.lanveNiaBrowseGridKoststKapazitaet.VirtualMode = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Anzahl freigegebener Arbeitsgänge pro Kostenstelle\r\n\r\n\r\n";
            // 
            // lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben
            // 
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.AllowUserToAddRows = false;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.AllowUserToDeleteRows = false;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.AllowUserToResizeColumns = false;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.AllowUserToResizeRows = false;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Location = new System.Drawing.Point(1, 33);
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Name = "lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben";
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.RowHeadersVisible = false;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.Size = new System.Drawing.Size(351, 317);
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.TabIndex = 1;
            this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben.VirtualMode = true;
            // 
            // lanveNiaVersandplanungscenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 694);
            this.Controls.Add(this.lanveNiaSplitContainerMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "lanveNiaVersandplanungscenter";
            this.Text = "Auftragsplanungscenter";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.lanveNiaSplitContainerMain.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerMain)).EndInit();
            this.lanveNiaSplitContainerMain.ResumeLayout(false);
            this.lanveNiaSplitContainerKoststKapa.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerKoststKapa.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerKoststKapa)).EndInit();
            this.lanveNiaSplitContainerKoststKapa.ResumeLayout(false);
            this.lanveNiaSplitContainerKoststAufpos.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerKoststAufpos.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerKoststAufpos)).EndInit();
            this.lanveNiaSplitContainerKoststAufpos.ResumeLayout(false);
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben)).EndInit();
            this.lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaBrowseGridKoststKapazitaet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerMain;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerKoststKapa;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerKoststAufpos;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridAuftraege;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridKostst;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridArbeitsgaenge;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox chkArbeitsvorrat;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLightDataGridView lanveNiaBrowseGridKoststKapazitaet;
        private System.Windows.Forms.ToolStripButton tsStartApsTool;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerKoststKapaAnzahlArbeitsgangFreigegeben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLightDataGridView lanveNiaLightDataGridViewKoststAnzahlArbeitsgangFreigegeben;
        private System.Windows.Forms.Label label1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox chkPrioNurFuerFreigegebene;
        private System.Windows.Forms.Label lblFreigegebeneMengen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsEtikettendruck;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.ToolStripButton tsSpeichern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaToolstripCheckbox chkNurKomplettBereitgestellteAuftraege;
    }
}
