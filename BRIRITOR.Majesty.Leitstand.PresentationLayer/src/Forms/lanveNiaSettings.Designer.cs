namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaSettings
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSettings));
            this.lanveNiaLabel87 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageKommissionen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkAbrufeNichtUeberRahmenErmitteln = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel43 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel91 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaCheckbox23 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.tabPageKonfliktauswertung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaLabel98 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel99 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaNumericUpDown4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown(this.components);
            this.lanveNiaCheckbox27 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaLabel96 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel97 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaNumericUpDownKonflBisKWSummand = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown(this.components);
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.cmdKonfliktentwicklungExcelpfadAuswahl = new System.Windows.Forms.Button();
            this.txtKonfliktentwicklungExcelpfad = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel94 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel44 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel92 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageBalkenInBalken = new System.Windows.Forms.TabPage();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel106 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdBalkenInBalkenKommissionierteMengeFarbe = new System.Windows.Forms.Button();
            this.lanveNiaLabel107 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.chkBalkenInBalkenSettingKommissionenBalkenAnzeigen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaLabel105 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel104 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPagePermanenterAPSLauf = new System.Windows.Forms.TabPage();
            this.chkPermanenterApsLaufSpeicherautomatikAktiv = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkPermanenterApsLaufMaschinenlisteAktiv = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkPermanenterApsLaufKonfliktmanageraktiv = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkPermanenterApsLaufAktiv = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel45 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel110 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageProjektplanung = new System.Windows.Forms.TabPage();
            this.lanveNiaCheckbox30 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel46 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel111 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageDaten = new System.Windows.Forms.TabPage();
            this.lanveNiaCheckbox26 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.panel47 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel112 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageArbeitsgangschiebeartvorbelegung = new System.Windows.Forms.TabPage();
            this.chkArbeitsgangSchiebeartVorbelegungAktiv = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaLabel116 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.ArbeitsgangSchiebeArtAutomatikVorbelegungTageNachfolger = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown(this.components);
            this.lanveNiaLabel117 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel115 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.numArbeitsgangSchiebeArtAutomatikVorbelegungTageVorgaenger = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown(this.components);
            this.lanveNiaLabel114 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel48 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel113 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chkPreventOpenMaschinenListenOnStartup = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.toolStrip1.SuspendLayout();
            this.panelTabcontrol.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPageAllgemein.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalScrollOffset)).BeginInit();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdeTimerIntervall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdeTimerOffset)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPageAutostart.SuspendLayout();
            this.panel19.SuspendLayout();
            this.tabPageBerechtigungen.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel32.SuspendLayout();
            this.tabPageERPSystem.SuspendLayout();
            this.grpQuellsystem.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tabPageMajestyVFP.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageMajestyNET.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.panel17.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMajestyDotNetConnectionTest)).BeginInit();
            this.tabPageGrafik.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownStartzeitWertRelativ)).BeginInit();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownStartzeitWert)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.grpWunschterminmarkierung.SuspendLayout();
            this.grpWochenendeKeineKapazitaet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBestellTerminMarkierung.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageFarben.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabPageGesamtansicht.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel23.SuspendLayout();
            this.panel22.SuspendLayout();
            this.tabPageKostengruppenUndKostenstellen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlternativeKostengruppenzuordnungVariante)).BeginInit();
            this.panel31.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPageTooltips.SuspendLayout();
            this.panel21.SuspendLayout();
            this.tabPageBeschriftungen.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabPageVollbild.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPageZeithorizont.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMonateZukunft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonateVergangenheit)).BeginInit();
            this.tabPageZooming.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDown1)).BeginInit();
            this.tabMeldungen.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAzeigeDauerWarnhinweise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzeigeDauerNotifications)).BeginInit();
            this.panel18.SuspendLayout();
            this.tabPageProduktionsErinnerungen.SuspendLayout();
            this.panel26.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPageMeldungsUndHinweissystem.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabPageMDE.SuspendLayout();
            this.groupMDE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMDETest)).BeginInit();
            this.panel15.SuspendLayout();
            this.tabPageTerminierung.SuspendLayout();
            this.grpBoxArbeitsgangDlzNotwendig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numProzAufschlagBeiUeberproduktion)).BeginInit();
            this.panel11.SuspendLayout();
            this.opgSchnellstart.SuspendLayout();
            this.tabPageIstanpassungsoptionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIstanpassungAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIstanpassungBisTage)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.grpSchiebeoptionen.SuspendLayout();
            this.tabPageTerminierungsoptionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminierOptionenMindestabstand)).BeginInit();
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.SuspendLayout();
            this.panel13.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageKonsistenzauomatikoptionen.SuspendLayout();
            this.panel37.SuspendLayout();
            this.tabPageSachkonto.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel24.SuspendLayout();
            this.tabPageMaschinenliste.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDown2)).BeginInit();
            this.panel25.SuspendLayout();
            this.tabPageAHBestellliste.SuspendLayout();
            this.panel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAHBestelllisteBisKWSummand)).BeginInit();
            this.tabPageSchraffuren.SuspendLayout();
            this.tabSchraffurenKonflikte.SuspendLayout();
            this.tabPageSchraffurenLieferterminkonflikt.SuspendLayout();
            this.optSchraffurBAWunschtermin.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPageSchraffurenSachkontokonflikt.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel27.SuspendLayout();
            this.tabPageStrukturdarstellung.SuspendLayout();
            this.grpStrukturdarstellungAufloesungsOptionen.SuspendLayout();
            this.panel28.SuspendLayout();
            this.tabPageMeldungsbeschriftungen.SuspendLayout();
            this.panel29.SuspendLayout();
            this.tabPageVorarbeitsgang.SuspendLayout();
            this.panel34.SuspendLayout();
            this.tabPageNacharbeitsgang.SuspendLayout();
            this.panel38.SuspendLayout();
            this.tabPageTooltipsUndBeschriftungen.SuspendLayout();
            this.panel35.SuspendLayout();
            this.tabPageDurchlaufansicht.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.panel36.SuspendLayout();
            this.tabPageWorkflow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDownWorkflowBisKW)).BeginInit();
            this.panel39.SuspendLayout();
            this.tabPageBerichteListe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinimumTableHeight)).BeginInit();
            this.panel40.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tabPageRessourcengrafik.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.panel42.SuspendLayout();
            this.tabPageKommissionen.SuspendLayout();
            this.panel43.SuspendLayout();
            this.tabPageKonfliktauswertung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDownKonflBisKWSummand)).BeginInit();
            this.groupBox23.SuspendLayout();
            this.panel44.SuspendLayout();
            this.tabPageBalkenInBalken.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPagePermanenterAPSLauf.SuspendLayout();
            this.panel45.SuspendLayout();
            this.tabPageProjektplanung.SuspendLayout();
            this.panel46.SuspendLayout();
            this.tabPageDaten.SuspendLayout();
            this.panel47.SuspendLayout();
            this.tabPageArbeitsgangschiebeartvorbelegung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArbeitsgangSchiebeArtAutomatikVorbelegungTageNachfolger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numArbeitsgangSchiebeArtAutomatikVorbelegungTageVorgaenger)).BeginInit();
            this.panel48.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.tsImportExport,
            this.tsCopySettings});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // tsImportExport
            // 
            this.tsImportExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsImportExport, "tsImportExport");
            this.tsImportExport.Name = "tsImportExport";
            this.tsImportExport.Click += new System.EventHandler(this.tsImportExport_Click);
            // 
            // tsCopySettings
            // 
            this.tsCopySettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsCopySettings, "tsCopySettings");
            this.tsCopySettings.Name = "tsCopySettings";
            this.tsCopySettings.Click += new System.EventHandler(this.TsCopySettingsClick);
            // 
            // treeViewAuswahl
            // 
            resources.ApplyResources(this.treeViewAuswahl, "treeViewAuswahl");
            this.treeViewAuswahl.HideSelection = false;
            this.treeViewAuswahl.HotTracking = true;
            this.treeViewAuswahl.Name = "treeViewAuswahl";
            this.treeViewAuswahl.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes6"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes7"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes8"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes9"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes10"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes11"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes12"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes13"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewAuswahl.Nodes14")))});
            this.treeViewAuswahl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAuswahl_AfterSelect);
            // 
            // panelTabcontrol
            // 
            resources.ApplyResources(this.panelTabcontrol, "panelTabcontrol");
            this.panelTabcontrol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTabcontrol.Controls.Add(this.TabControl);
            this.panelTabcontrol.Name = "panelTabcontrol";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageAllgemein);
            this.TabControl.Controls.Add(this.tabPageAutostart);
            this.TabControl.Controls.Add(this.tabPageBerechtigungen);
            this.TabControl.Controls.Add(this.tabPageERPSystem);
            this.TabControl.Controls.Add(this.tabPageMajestyVFP);
            this.TabControl.Controls.Add(this.tabPageMajestyNET);
            this.TabControl.Controls.Add(this.tabPageGrafik);
            this.TabControl.Controls.Add(this.tabPageFarben);
            this.TabControl.Controls.Add(this.tabPageGesamtansicht);
            this.TabControl.Controls.Add(this.tabPageKostengruppenUndKostenstellen);
            this.TabControl.Controls.Add(this.tabPageTooltips);
            this.TabControl.Controls.Add(this.tabPageBeschriftungen);
            this.TabControl.Controls.Add(this.tabPageVollbild);
            this.TabControl.Controls.Add(this.tabPageZeithorizont);
            this.TabControl.Controls.Add(this.tabPageZooming);
            this.TabControl.Controls.Add(this.tabMeldungen);
            this.TabControl.Controls.Add(this.tabPageProduktionsErinnerungen);
            this.TabControl.Controls.Add(this.tabPageMeldungsUndHinweissystem);
            this.TabControl.Controls.Add(this.tabPageMDE);
            this.TabControl.Controls.Add(this.tabPageTerminierung);
            this.TabControl.Controls.Add(this.tabPageIstanpassungsoptionen);
            this.TabControl.Controls.Add(this.tabPageTerminierungsoptionen);
            this.TabControl.Controls.Add(this.tabPageKonsistenzauomatikoptionen);
            this.TabControl.Controls.Add(this.tabPageSachkonto);
            this.TabControl.Controls.Add(this.tabPageMaschinenliste);
            this.TabControl.Controls.Add(this.tabPageAHBestellliste);
            this.TabControl.Controls.Add(this.tabPageSchraffuren);
            this.TabControl.Controls.Add(this.tabPageStrukturdarstellung);
            this.TabControl.Controls.Add(this.tabPageMeldungsbeschriftungen);
            this.TabControl.Controls.Add(this.tabPageVorarbeitsgang);
            this.TabControl.Controls.Add(this.tabPageNacharbeitsgang);
            this.TabControl.Controls.Add(this.tabPageTooltipsUndBeschriftungen);
            this.TabControl.Controls.Add(this.tabPageDurchlaufansicht);
            this.TabControl.Controls.Add(this.tabPageWorkflow);
            this.TabControl.Controls.Add(this.tabPageBerichteListe);
            this.TabControl.Controls.Add(this.tabPageRessourcengrafik);
            this.TabControl.Controls.Add(this.tabPageKommissionen);
            this.TabControl.Controls.Add(this.tabPageKonfliktauswertung);
            this.TabControl.Controls.Add(this.tabPageBalkenInBalken);
            this.TabControl.Controls.Add(this.tabPagePermanenterAPSLauf);
            this.TabControl.Controls.Add(this.tabPageProjektplanung);
            this.TabControl.Controls.Add(this.tabPageDaten);
            this.TabControl.Controls.Add(this.tabPageArbeitsgangschiebeartvorbelegung);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Multiline = true;
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // tabPageAllgemein
            // 
            this.tabPageAllgemein.Controls.Add(this.txtAutoRestart);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel122);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel123);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel119);
            this.tabPageAllgemein.Controls.Add(this.numVerticalScrollOffset);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel118);
            this.tabPageAllgemein.Controls.Add(this.chkBetriebsauftragstermineAktualisieren);
            this.tabPageAllgemein.Controls.Add(this.groupBox24);
            this.tabPageAllgemein.Controls.Add(this.chkSaveSicherheitsabfrageDeaktivieren);
            this.tabPageAllgemein.Controls.Add(this.chkNotSendErrors);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel90);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel89);
            this.tabPageAllgemein.Controls.Add(this.bdeTimerOffset);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaLabel88);
            this.tabPageAllgemein.Controls.Add(this.lanveNiaCheckbox19);
            this.tabPageAllgemein.Controls.Add(this.chkAlternativeMengeneinheitUmrechnen);
            this.tabPageAllgemein.Controls.Add(this.chkArbgangLogging);
            this.tabPageAllgemein.Controls.Add(this.chkTablCheckAHLieferantenSave);
            this.tabPageAllgemein.Controls.Add(this.panel2);
            this.tabPageAllgemein.Controls.Add(this.lblLanguage);
            this.tabPageAllgemein.Controls.Add(this.cmdSettingsLanguage);
            this.tabPageAllgemein.Controls.Add(this.chkTableSettingsSave);
            this.tabPageAllgemein.Controls.Add(this.bdeTimerIntervall);
            this.tabPageAllgemein.Controls.Add(this.lblBDEMDETimerIntervall);
            this.tabPageAllgemein.Controls.Add(this.chkFormPosSpeichern);
            this.tabPageAllgemein.HorizontalScrollbarBarColor = true;
            this.tabPageAllgemein.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageAllgemein.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageAllgemein, "tabPageAllgemein");
            this.tabPageAllgemein.Name = "tabPageAllgemein";
            this.tabPageAllgemein.UseVisualStyleBackColor = true;
            this.tabPageAllgemein.VerticalScrollbarBarColor = true;
            this.tabPageAllgemein.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageAllgemein.VerticalScrollbarSize = 10;
            // 
            // txtAutoRestart
            // 
            this.txtAutoRestart.ControlBOProperty = "AutoRestartTimes";
            resources.ApplyResources(this.txtAutoRestart, "txtAutoRestart");
            this.txtAutoRestart.Name = "txtAutoRestart";
            this.txtAutoRestart.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel122
            // 
            resources.ApplyResources(this.lanveNiaLabel122, "lanveNiaLabel122");
            this.lanveNiaLabel122.LabeledControl = null;
            this.lanveNiaLabel122.Name = "lanveNiaLabel122";
            // 
            // lanveNiaLabel123
            // 
            resources.ApplyResources(this.lanveNiaLabel123, "lanveNiaLabel123");
            this.lanveNiaLabel123.LabeledControl = null;
            this.lanveNiaLabel123.Name = "lanveNiaLabel123";
            // 
            // lanveNiaLabel119
            // 
            resources.ApplyResources(this.lanveNiaLabel119, "lanveNiaLabel119");
            this.lanveNiaLabel119.LabeledControl = this.numVerticalScrollOffset;
            this.lanveNiaLabel119.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Right;
            this.lanveNiaLabel119.Name = "lanveNiaLabel119";
            // 
            // numVerticalScrollOffset
            // 
            this.numVerticalScrollOffset.ControlBOProperty = "VertikalScrolloffset";
            resources.ApplyResources(this.numVerticalScrollOffset, "numVerticalScrollOffset");
            this.numVerticalScrollOffset.Maximum = new decimal(new int[] {
            1241513983,
            370409800,
            542101,
            0});
            this.numVerticalScrollOffset.Name = "numVerticalScrollOffset";
            this.numVerticalScrollOffset.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel118
            // 
            resources.ApplyResources(this.lanveNiaLabel118, "lanveNiaLabel118");
            this.lanveNiaLabel118.LabeledControl = this.numVerticalScrollOffset;
            this.lanveNiaLabel118.Name = "lanveNiaLabel118";
            // 
            // chkBetriebsauftragstermineAktualisieren
            // 
            resources.ApplyResources(this.chkBetriebsauftragstermineAktualisieren, "chkBetriebsauftragstermineAktualisieren");
            this.chkBetriebsauftragstermineAktualisieren.ControlBOProperty = "BetriebsauftragstermineAktualisieren";
            this.chkBetriebsauftragstermineAktualisieren.Name = "chkBetriebsauftragstermineAktualisieren";
            this.chkBetriebsauftragstermineAktualisieren.UseVisualStyleBackColor = true;
            this.chkBetriebsauftragstermineAktualisieren.VorbelegungAktiv = false;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.chkInfoNachUpdateUnterdruecken);
            this.groupBox24.Controls.Add(this.chkDontShowReleaseNotes);
            this.groupBox24.Controls.Add(this.chkDisableAutomatischeUpdates);
            resources.ApplyResources(this.groupBox24, "groupBox24");
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.TabStop = false;
            // 
            // chkInfoNachUpdateUnterdruecken
            // 
            resources.ApplyResources(this.chkInfoNachUpdateUnterdruecken, "chkInfoNachUpdateUnterdruecken");
            this.chkInfoNachUpdateUnterdruecken.ControlBOProperty = "InfoNachUpdateUnterdruecken";
            this.chkInfoNachUpdateUnterdruecken.Name = "chkInfoNachUpdateUnterdruecken";
            this.chkInfoNachUpdateUnterdruecken.UseVisualStyleBackColor = true;
            this.chkInfoNachUpdateUnterdruecken.VorbelegungAktiv = false;
            // 
            // chkDontShowReleaseNotes
            // 
            resources.ApplyResources(this.chkDontShowReleaseNotes, "chkDontShowReleaseNotes");
            this.chkDontShowReleaseNotes.ControlBOProperty = "ReleaseNotesUnterdruecken";
            this.chkDontShowReleaseNotes.Name = "chkDontShowReleaseNotes";
            this.chkDontShowReleaseNotes.UseVisualStyleBackColor = true;
            this.chkDontShowReleaseNotes.VorbelegungAktiv = false;
            // 
            // chkDisableAutomatischeUpdates
            // 
            resources.ApplyResources(this.chkDisableAutomatischeUpdates, "chkDisableAutomatischeUpdates");
            this.chkDisableAutomatischeUpdates.ControlBOProperty = "AutomatischeUpdatesDeaktivieren";
            this.chkDisableAutomatischeUpdates.Name = "chkDisableAutomatischeUpdates";
            this.chkDisableAutomatischeUpdates.UseVisualStyleBackColor = true;
            this.chkDisableAutomatischeUpdates.VorbelegungAktiv = false;
            // 
            // chkSaveSicherheitsabfrageDeaktivieren
            // 
            resources.ApplyResources(this.chkSaveSicherheitsabfrageDeaktivieren, "chkSaveSicherheitsabfrageDeaktivieren");
            this.chkSaveSicherheitsabfrageDeaktivieren.ControlBOProperty = "SaveSicherheitsabfrageInaktiv";
            this.chkSaveSicherheitsabfrageDeaktivieren.Name = "chkSaveSicherheitsabfrageDeaktivieren";
            this.chkSaveSicherheitsabfrageDeaktivieren.UseVisualStyleBackColor = true;
            this.chkSaveSicherheitsabfrageDeaktivieren.VorbelegungAktiv = false;
            // 
            // chkNotSendErrors
            // 
            resources.ApplyResources(this.chkNotSendErrors, "chkNotSendErrors");
            this.chkNotSendErrors.ControlBOProperty = "FehlerNichtSenden";
            this.chkNotSendErrors.Name = "chkNotSendErrors";
            this.chkNotSendErrors.UseVisualStyleBackColor = true;
            this.chkNotSendErrors.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel90
            // 
            resources.ApplyResources(this.lanveNiaLabel90, "lanveNiaLabel90");
            this.lanveNiaLabel90.LabeledControl = this.bdeTimerIntervall;
            this.lanveNiaLabel90.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Right;
            this.lanveNiaLabel90.Name = "lanveNiaLabel90";
            // 
            // bdeTimerIntervall
            // 
            this.bdeTimerIntervall.ControlBOProperty = "MDEBDETimerIntervall";
            resources.ApplyResources(this.bdeTimerIntervall, "bdeTimerIntervall");
            this.bdeTimerIntervall.Maximum = new decimal(new int[] {
            1241513983,
            370409800,
            542101,
            0});
            this.bdeTimerIntervall.Name = "bdeTimerIntervall";
            this.bdeTimerIntervall.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel89
            // 
            resources.ApplyResources(this.lanveNiaLabel89, "lanveNiaLabel89");
            this.lanveNiaLabel89.LabeledControl = this.bdeTimerOffset;
            this.lanveNiaLabel89.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Right;
            this.lanveNiaLabel89.Name = "lanveNiaLabel89";
            // 
            // bdeTimerOffset
            // 
            this.bdeTimerOffset.ControlBOProperty = "MDEBDETimerOffset";
            resources.ApplyResources(this.bdeTimerOffset, "bdeTimerOffset");
            this.bdeTimerOffset.Maximum = new decimal(new int[] {
            1241513983,
            370409800,
            542101,
            0});
            this.bdeTimerOffset.Name = "bdeTimerOffset";
            this.bdeTimerOffset.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel88
            // 
            resources.ApplyResources(this.lanveNiaLabel88, "lanveNiaLabel88");
            this.lanveNiaLabel88.LabeledControl = this.bdeTimerOffset;
            this.lanveNiaLabel88.Name = "lanveNiaLabel88";
            // 
            // lanveNiaCheckbox19
            // 
            resources.ApplyResources(this.lanveNiaCheckbox19, "lanveNiaCheckbox19");
            this.lanveNiaCheckbox19.ControlBOProperty = "MaximizeMajestyBeiQuersprung";
            this.lanveNiaCheckbox19.Name = "lanveNiaCheckbox19";
            this.lanveNiaCheckbox19.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox19.VorbelegungAktiv = false;
            // 
            // chkAlternativeMengeneinheitUmrechnen
            // 
            resources.ApplyResources(this.chkAlternativeMengeneinheitUmrechnen, "chkAlternativeMengeneinheitUmrechnen");
            this.chkAlternativeMengeneinheitUmrechnen.ControlBOProperty = "AlternativeMengeneinheitUmrechnen";
            this.chkAlternativeMengeneinheitUmrechnen.Name = "chkAlternativeMengeneinheitUmrechnen";
            this.chkAlternativeMengeneinheitUmrechnen.UseVisualStyleBackColor = true;
            this.chkAlternativeMengeneinheitUmrechnen.VorbelegungAktiv = false;
            // 
            // chkArbgangLogging
            // 
            resources.ApplyResources(this.chkArbgangLogging, "chkArbgangLogging");
            this.chkArbgangLogging.ControlBOProperty = "ArbgangLogging";
            this.chkArbgangLogging.Name = "chkArbgangLogging";
            this.chkArbgangLogging.UseVisualStyleBackColor = true;
            this.chkArbgangLogging.VorbelegungAktiv = false;
            // 
            // chkTablCheckAHLieferantenSave
            // 
            resources.ApplyResources(this.chkTablCheckAHLieferantenSave, "chkTablCheckAHLieferantenSave");
            this.chkTablCheckAHLieferantenSave.ControlBOProperty = "AHKoststCheckMode";
            this.chkTablCheckAHLieferantenSave.Name = "chkTablCheckAHLieferantenSave";
            this.chkTablCheckAHLieferantenSave.UseVisualStyleBackColor = true;
            this.chkTablCheckAHLieferantenSave.VorbelegungAktiv = false;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lanveNiaLabel7);
            this.panel2.Name = "panel2";
            // 
            // lanveNiaLabel7
            // 
            resources.ApplyResources(this.lanveNiaLabel7, "lanveNiaLabel7");
            this.lanveNiaLabel7.LabeledControl = null;
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.LabeledControl = null;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // cmdSettingsLanguage
            // 
            this.cmdSettingsLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdSettingsLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cmdSettingsLanguage, "cmdSettingsLanguage");
            this.cmdSettingsLanguage.Name = "cmdSettingsLanguage";
            // 
            // chkTableSettingsSave
            // 
            resources.ApplyResources(this.chkTableSettingsSave, "chkTableSettingsSave");
            this.chkTableSettingsSave.ControlBOProperty = "TableSettingsSave";
            this.chkTableSettingsSave.Name = "chkTableSettingsSave";
            this.chkTableSettingsSave.UseVisualStyleBackColor = true;
            this.chkTableSettingsSave.VorbelegungAktiv = false;
            // 
            // lblBDEMDETimerIntervall
            // 
            resources.ApplyResources(this.lblBDEMDETimerIntervall, "lblBDEMDETimerIntervall");
            this.lblBDEMDETimerIntervall.LabeledControl = this.bdeTimerIntervall;
            this.lblBDEMDETimerIntervall.Name = "lblBDEMDETimerIntervall";
            // 
            // chkFormPosSpeichern
            // 
            resources.ApplyResources(this.chkFormPosSpeichern, "chkFormPosSpeichern");
            this.chkFormPosSpeichern.ControlBOProperty = "FormSettingsSave";
            this.chkFormPosSpeichern.Name = "chkFormPosSpeichern";
            this.chkFormPosSpeichern.UseVisualStyleBackColor = true;
            this.chkFormPosSpeichern.VorbelegungAktiv = false;
            // 
            // tabPageAutostart
            // 
            this.tabPageAutostart.Controls.Add(this.chkPreventOpenMaschinenListenOnStartup);
            this.tabPageAutostart.Controls.Add(this.chkAutoKapaz);
            this.tabPageAutostart.Controls.Add(this.chkTerminuebersichtAutostart);
            this.tabPageAutostart.Controls.Add(this.panel19);
            this.tabPageAutostart.Controls.Add(this.chkSucheAutostart);
            this.tabPageAutostart.HorizontalScrollbarBarColor = true;
            this.tabPageAutostart.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageAutostart.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageAutostart, "tabPageAutostart");
            this.tabPageAutostart.Name = "tabPageAutostart";
            this.tabPageAutostart.UseVisualStyleBackColor = true;
            this.tabPageAutostart.VerticalScrollbarBarColor = true;
            this.tabPageAutostart.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageAutostart.VerticalScrollbarSize = 10;
            // 
            // chkAutoKapaz
            // 
            resources.ApplyResources(this.chkAutoKapaz, "chkAutoKapaz");
            this.chkAutoKapaz.ControlBOProperty = "KapazitaetsauslastungAutostart";
            this.chkAutoKapaz.Name = "chkAutoKapaz";
            this.chkAutoKapaz.UseVisualStyleBackColor = true;
            this.chkAutoKapaz.VorbelegungAktiv = false;
            // 
            // chkTerminuebersichtAutostart
            // 
            resources.ApplyResources(this.chkTerminuebersichtAutostart, "chkTerminuebersichtAutostart");
            this.chkTerminuebersichtAutostart.ControlBOProperty = "TerminuebersichtAutostart";
            this.chkTerminuebersichtAutostart.Name = "chkTerminuebersichtAutostart";
            this.chkTerminuebersichtAutostart.UseVisualStyleBackColor = true;
            this.chkTerminuebersichtAutostart.VorbelegungAktiv = false;
            // 
            // panel19
            // 
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.lanveNiaLabel44);
            this.panel19.Name = "panel19";
            // 
            // lanveNiaLabel44
            // 
            resources.ApplyResources(this.lanveNiaLabel44, "lanveNiaLabel44");
            this.lanveNiaLabel44.ForeColor = System.Drawing.Color.Black;
            this.lanveNiaLabel44.LabeledControl = null;
            this.lanveNiaLabel44.Name = "lanveNiaLabel44";
            // 
            // chkSucheAutostart
            // 
            resources.ApplyResources(this.chkSucheAutostart, "chkSucheAutostart");
            this.chkSucheAutostart.ControlBOProperty = "SucheAutostart";
            this.chkSucheAutostart.Name = "chkSucheAutostart";
            this.chkSucheAutostart.UseVisualStyleBackColor = true;
            this.chkSucheAutostart.VorbelegungAktiv = false;
            // 
            // tabPageBerechtigungen
            // 
            this.tabPageBerechtigungen.Controls.Add(this.panel41);
            this.tabPageBerechtigungen.Controls.Add(this.BerechtigungsCheckListBox);
            this.tabPageBerechtigungen.Controls.Add(this.panel33);
            this.tabPageBerechtigungen.Controls.Add(this.treeViewBerechtigungenUser);
            this.tabPageBerechtigungen.Controls.Add(this.panel32);
            this.tabPageBerechtigungen.HorizontalScrollbarBarColor = true;
            this.tabPageBerechtigungen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageBerechtigungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageBerechtigungen, "tabPageBerechtigungen");
            this.tabPageBerechtigungen.Name = "tabPageBerechtigungen";
            this.tabPageBerechtigungen.UseVisualStyleBackColor = true;
            this.tabPageBerechtigungen.VerticalScrollbarBarColor = true;
            this.tabPageBerechtigungen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageBerechtigungen.VerticalScrollbarSize = 10;
            // 
            // panel41
            // 
            this.panel41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel41.Controls.Add(this.lanveNiaLabel86);
            resources.ApplyResources(this.panel41, "panel41");
            this.panel41.Name = "panel41";
            // 
            // lanveNiaLabel86
            // 
            resources.ApplyResources(this.lanveNiaLabel86, "lanveNiaLabel86");
            this.lanveNiaLabel86.LabeledControl = null;
            this.lanveNiaLabel86.Name = "lanveNiaLabel86";
            // 
            // BerechtigungsCheckListBox
            // 
            this.BerechtigungsCheckListBox.CheckOnClick = true;
            this.BerechtigungsCheckListBox.FormattingEnabled = true;
            this.BerechtigungsCheckListBox.Items.AddRange(new object[] {
            resources.GetString("BerechtigungsCheckListBox.Items"),
            resources.GetString("BerechtigungsCheckListBox.Items1"),
            resources.GetString("BerechtigungsCheckListBox.Items2"),
            resources.GetString("BerechtigungsCheckListBox.Items3"),
            resources.GetString("BerechtigungsCheckListBox.Items4"),
            resources.GetString("BerechtigungsCheckListBox.Items5"),
            resources.GetString("BerechtigungsCheckListBox.Items6"),
            resources.GetString("BerechtigungsCheckListBox.Items7"),
            resources.GetString("BerechtigungsCheckListBox.Items8")});
            resources.ApplyResources(this.BerechtigungsCheckListBox, "BerechtigungsCheckListBox");
            this.BerechtigungsCheckListBox.Name = "BerechtigungsCheckListBox";
            // 
            // panel33
            // 
            this.panel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.lanveNiaLabel63);
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.Name = "panel33";
            // 
            // lanveNiaLabel63
            // 
            resources.ApplyResources(this.lanveNiaLabel63, "lanveNiaLabel63");
            this.lanveNiaLabel63.LabeledControl = null;
            this.lanveNiaLabel63.Name = "lanveNiaLabel63";
            // 
            // treeViewBerechtigungenUser
            // 
            resources.ApplyResources(this.treeViewBerechtigungenUser, "treeViewBerechtigungenUser");
            this.treeViewBerechtigungenUser.Name = "treeViewBerechtigungenUser";
            // 
            // panel32
            // 
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel32.Controls.Add(this.lanveNiaLabel62);
            this.panel32.Name = "panel32";
            // 
            // lanveNiaLabel62
            // 
            resources.ApplyResources(this.lanveNiaLabel62, "lanveNiaLabel62");
            this.lanveNiaLabel62.LabeledControl = null;
            this.lanveNiaLabel62.Name = "lanveNiaLabel62";
            // 
            // tabPageERPSystem
            // 
            this.tabPageERPSystem.Controls.Add(this.grpQuellsystem);
            this.tabPageERPSystem.Controls.Add(this.panel14);
            this.tabPageERPSystem.HorizontalScrollbarBarColor = true;
            this.tabPageERPSystem.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageERPSystem.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageERPSystem, "tabPageERPSystem");
            this.tabPageERPSystem.Name = "tabPageERPSystem";
            this.tabPageERPSystem.UseVisualStyleBackColor = true;
            this.tabPageERPSystem.VerticalScrollbarBarColor = true;
            this.tabPageERPSystem.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageERPSystem.VerticalScrollbarSize = 10;
            // 
            // grpQuellsystem
            // 
            this.grpQuellsystem.Controls.Add(this.btnMAJESTYNET);
            this.grpQuellsystem.Controls.Add(this.btnMAJESTYVFP);
            resources.ApplyResources(this.grpQuellsystem, "grpQuellsystem");
            this.grpQuellsystem.Name = "grpQuellsystem";
            this.grpQuellsystem.TabStop = false;
            // 
            // btnMAJESTYNET
            // 
            resources.ApplyResources(this.btnMAJESTYNET, "btnMAJESTYNET");
            this.btnMAJESTYNET.Name = "btnMAJESTYNET";
            this.btnMAJESTYNET.TabStop = true;
            this.btnMAJESTYNET.UseVisualStyleBackColor = true;
            this.btnMAJESTYNET.Click += new System.EventHandler(this.btnMAJESTYNET_Click);
            // 
            // btnMAJESTYVFP
            // 
            resources.ApplyResources(this.btnMAJESTYVFP, "btnMAJESTYVFP");
            this.btnMAJESTYVFP.Checked = true;
            this.btnMAJESTYVFP.Name = "btnMAJESTYVFP";
            this.btnMAJESTYVFP.TabStop = true;
            this.btnMAJESTYVFP.UseVisualStyleBackColor = true;
            this.btnMAJESTYVFP.Click += new System.EventHandler(this.btnMAJESTYVFP_Click);
            // 
            // panel14
            // 
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.Controls.Add(this.lanveNiaLabel27);
            this.panel14.Name = "panel14";
            // 
            // lanveNiaLabel27
            // 
            resources.ApplyResources(this.lanveNiaLabel27, "lanveNiaLabel27");
            this.lanveNiaLabel27.LabeledControl = null;
            this.lanveNiaLabel27.Name = "lanveNiaLabel27";
            // 
            // tabPageMajestyVFP
            // 
            this.tabPageMajestyVFP.Controls.Add(this.lanveNiaMandantenSettings);
            this.tabPageMajestyVFP.Controls.Add(this.panel16);
            this.tabPageMajestyVFP.Controls.Add(this.groupBox4);
            this.tabPageMajestyVFP.HorizontalScrollbarBarColor = true;
            this.tabPageMajestyVFP.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMajestyVFP.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageMajestyVFP, "tabPageMajestyVFP");
            this.tabPageMajestyVFP.Name = "tabPageMajestyVFP";
            this.tabPageMajestyVFP.UseVisualStyleBackColor = true;
            this.tabPageMajestyVFP.VerticalScrollbarBarColor = true;
            this.tabPageMajestyVFP.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMajestyVFP.VerticalScrollbarSize = 10;
            // 
            // lanveNiaMandantenSettings
            // 
            resources.ApplyResources(this.lanveNiaMandantenSettings, "lanveNiaMandantenSettings");
            this.lanveNiaMandantenSettings.Name = "lanveNiaMandantenSettings";
            // 
            // panel16
            // 
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.lanveNiaLabel40);
            this.panel16.Name = "panel16";
            // 
            // lanveNiaLabel40
            // 
            resources.ApplyResources(this.lanveNiaLabel40, "lanveNiaLabel40");
            this.lanveNiaLabel40.LabeledControl = null;
            this.lanveNiaLabel40.Name = "lanveNiaLabel40";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmdGetVFPDBFSFolder);
            this.groupBox4.Controls.Add(this.cmdFolder);
            this.groupBox4.Controls.Add(this.txtVFPQuellDBFS);
            this.groupBox4.Controls.Add(this.lanveNiaLabel34);
            this.groupBox4.Controls.Add(this.txtVFPInstallVerz);
            this.groupBox4.Controls.Add(this.lanveNiaLabel35);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cmdGetVFPDBFSFolder
            // 
            resources.ApplyResources(this.cmdGetVFPDBFSFolder, "cmdGetVFPDBFSFolder");
            this.cmdGetVFPDBFSFolder.Name = "cmdGetVFPDBFSFolder";
            this.cmdGetVFPDBFSFolder.UseVisualStyleBackColor = true;
            this.cmdGetVFPDBFSFolder.Click += new System.EventHandler(this.cmdGetVFPDBFSFolder_Click);
            // 
            // cmdFolder
            // 
            resources.ApplyResources(this.cmdFolder, "cmdFolder");
            this.cmdFolder.Name = "cmdFolder";
            this.cmdFolder.UseVisualStyleBackColor = true;
            this.cmdFolder.Click += new System.EventHandler(this.cmdFolder_Click);
            // 
            // txtVFPQuellDBFS
            // 
            this.txtVFPQuellDBFS.ControlBOProperty = null;
            resources.ApplyResources(this.txtVFPQuellDBFS, "txtVFPQuellDBFS");
            this.txtVFPQuellDBFS.Name = "txtVFPQuellDBFS";
            this.txtVFPQuellDBFS.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel34
            // 
            resources.ApplyResources(this.lanveNiaLabel34, "lanveNiaLabel34");
            this.lanveNiaLabel34.LabeledControl = null;
            this.lanveNiaLabel34.Name = "lanveNiaLabel34";
            // 
            // txtVFPInstallVerz
            // 
            this.txtVFPInstallVerz.ControlBOProperty = null;
            resources.ApplyResources(this.txtVFPInstallVerz, "txtVFPInstallVerz");
            this.txtVFPInstallVerz.Name = "txtVFPInstallVerz";
            this.txtVFPInstallVerz.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel35
            // 
            resources.ApplyResources(this.lanveNiaLabel35, "lanveNiaLabel35");
            this.lanveNiaLabel35.LabeledControl = null;
            this.lanveNiaLabel35.Name = "lanveNiaLabel35";
            // 
            // tabPageMajestyNET
            // 
            this.tabPageMajestyNET.Controls.Add(this.groupBox28);
            this.tabPageMajestyNET.Controls.Add(this.panel17);
            this.tabPageMajestyNET.Controls.Add(this.groupBox5);
            this.tabPageMajestyNET.HorizontalScrollbarBarColor = true;
            this.tabPageMajestyNET.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMajestyNET.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageMajestyNET, "tabPageMajestyNET");
            this.tabPageMajestyNET.Name = "tabPageMajestyNET";
            this.tabPageMajestyNET.UseVisualStyleBackColor = true;
            this.tabPageMajestyNET.VerticalScrollbarBarColor = true;
            this.tabPageMajestyNET.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMajestyNET.VerticalScrollbarSize = 10;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.chkUseOldWebbrowserversion);
            this.groupBox28.Controls.Add(this.lblBDEWebUrl);
            this.groupBox28.Controls.Add(this.txtBdeWebUrl);
            resources.ApplyResources(this.groupBox28, "groupBox28");
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.TabStop = false;
            // 
            // chkUseOldWebbrowserversion
            // 
            resources.ApplyResources(this.chkUseOldWebbrowserversion, "chkUseOldWebbrowserversion");
            this.chkUseOldWebbrowserversion.Name = "chkUseOldWebbrowserversion";
            this.chkUseOldWebbrowserversion.UseVisualStyleBackColor = true;
            this.chkUseOldWebbrowserversion.CheckedChanged += new System.EventHandler(this.chkUseOldWebbrowserversion_CheckedChanged);
            // 
            // lblBDEWebUrl
            // 
            this.lblBDEWebUrl.LabeledControl = this.txtBdeWebUrl;
            resources.ApplyResources(this.lblBDEWebUrl, "lblBDEWebUrl");
            this.lblBDEWebUrl.Name = "lblBDEWebUrl";
            // 
            // txtBdeWebUrl
            // 
            this.txtBdeWebUrl.ControlBOProperty = null;
            resources.ApplyResources(this.txtBdeWebUrl, "txtBdeWebUrl");
            this.txtBdeWebUrl.Name = "txtBdeWebUrl";
            this.txtBdeWebUrl.VorbelegungAktiv = false;
            this.txtBdeWebUrl.TextChanged += new System.EventHandler(this.TxtBdeWebUrlTextChanged);
            // 
            // panel17
            // 
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.lanveNiaLabel41);
            this.panel17.Name = "panel17";
            // 
            // lanveNiaLabel41
            // 
            resources.ApplyResources(this.lanveNiaLabel41, "lanveNiaLabel41");
            this.lanveNiaLabel41.LabeledControl = null;
            this.lanveNiaLabel41.Name = "lanveNiaLabel41";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtMajestyDotNetMandantenServer);
            this.groupBox5.Controls.Add(this.txtMajestyDotNetMajestyUser);
            this.groupBox5.Controls.Add(this.lanveNiaLabel102);
            this.groupBox5.Controls.Add(this.txtMajestyDotNetMajestyMandant);
            this.groupBox5.Controls.Add(this.lanveNiaLabel103);
            this.groupBox5.Controls.Add(this.picMajestyDotNetConnectionTest);
            this.groupBox5.Controls.Add(this.cmdCheckMajestyDotConnection);
            this.groupBox5.Controls.Add(this.txtMajestyDotNetMandantenPasswort);
            this.groupBox5.Controls.Add(this.lanveNiaLabel36);
            this.groupBox5.Controls.Add(this.txtMajestyDotNetMandantenBenutzer);
            this.groupBox5.Controls.Add(this.lanveNiaLabel37);
            this.groupBox5.Controls.Add(this.txtMajestyDotNetMandantenDatenbank);
            this.groupBox5.Controls.Add(this.lanveNiaLabel38);
            this.groupBox5.Controls.Add(this.lanveNiaLabel39);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // txtMajestyDotNetMandantenServer
            // 
            this.txtMajestyDotNetMandantenServer.ControlBOProperty = "";
            resources.ApplyResources(this.txtMajestyDotNetMandantenServer, "txtMajestyDotNetMandantenServer");
            this.txtMajestyDotNetMandantenServer.Name = "txtMajestyDotNetMandantenServer";
            this.txtMajestyDotNetMandantenServer.VorbelegungAktiv = false;
            // 
            // txtMajestyDotNetMajestyUser
            // 
            this.txtMajestyDotNetMajestyUser.ControlBOProperty = "";
            resources.ApplyResources(this.txtMajestyDotNetMajestyUser, "txtMajestyDotNetMajestyUser");
            this.txtMajestyDotNetMajestyUser.Name = "txtMajestyDotNetMajestyUser";
            this.txtMajestyDotNetMajestyUser.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel102
            // 
            resources.ApplyResources(this.lanveNiaLabel102, "lanveNiaLabel102");
            this.lanveNiaLabel102.LabeledControl = this.txtMajestyDotNetMajestyUser;
            this.lanveNiaLabel102.Name = "lanveNiaLabel102";
            // 
            // txtMajestyDotNetMajestyMandant
            // 
            this.txtMajestyDotNetMajestyMandant.ControlBOProperty = "";
            resources.ApplyResources(this.txtMajestyDotNetMajestyMandant, "txtMajestyDotNetMajestyMandant");
            this.txtMajestyDotNetMajestyMandant.Name = "txtMajestyDotNetMajestyMandant";
            this.txtMajestyDotNetMajestyMandant.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel103
            // 
            resources.ApplyResources(this.lanveNiaLabel103, "lanveNiaLabel103");
            this.lanveNiaLabel103.LabeledControl = this.txtMajestyDotNetMajestyMandant;
            this.lanveNiaLabel103.Name = "lanveNiaLabel103";
            // 
            // picMajestyDotNetConnectionTest
            // 
            resources.ApplyResources(this.picMajestyDotNetConnectionTest, "picMajestyDotNetConnectionTest");
            this.picMajestyDotNetConnectionTest.Name = "picMajestyDotNetConnectionTest";
            this.picMajestyDotNetConnectionTest.TabStop = false;
            // 
            // cmdCheckMajestyDotConnection
            // 
            resources.ApplyResources(this.cmdCheckMajestyDotConnection, "cmdCheckMajestyDotConnection");
            this.cmdCheckMajestyDotConnection.Name = "cmdCheckMajestyDotConnection";
            this.cmdCheckMajestyDotConnection.UseVisualStyleBackColor = true;
            this.cmdCheckMajestyDotConnection.Click += new System.EventHandler(this.cmdCheckMajestyDotConnection_Click);
            // 
            // txtMajestyDotNetMandantenPasswort
            // 
            this.txtMajestyDotNetMandantenPasswort.ControlBOProperty = "";
            resources.ApplyResources(this.txtMajestyDotNetMandantenPasswort, "txtMajestyDotNetMandantenPasswort");
            this.txtMajestyDotNetMandantenPasswort.Name = "txtMajestyDotNetMandantenPasswort";
            this.txtMajestyDotNetMandantenPasswort.UseSystemPasswordChar = true;
            this.txtMajestyDotNetMandantenPasswort.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel36
            // 
            resources.ApplyResources(this.lanveNiaLabel36, "lanveNiaLabel36");
            this.lanveNiaLabel36.LabeledControl = this.txtMajestyDotNetMandantenPasswort;
            this.lanveNiaLabel36.Name = "lanveNiaLabel36";
            // 
            // txtMajestyDotNetMandantenBenutzer
            // 
            this.txtMajestyDotNetMandantenBenutzer.ControlBOProperty = "";
            resources.ApplyResources(this.txtMajestyDotNetMandantenBenutzer, "txtMajestyDotNetMandantenBenutzer");
            this.txtMajestyDotNetMandantenBenutzer.Name = "txtMajestyDotNetMandantenBenutzer";
            this.txtMajestyDotNetMandantenBenutzer.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel37
            // 
            resources.ApplyResources(this.lanveNiaLabel37, "lanveNiaLabel37");
            this.lanveNiaLabel37.LabeledControl = this.txtMajestyDotNetMandantenBenutzer;
            this.lanveNiaLabel37.Name = "lanveNiaLabel37";
            // 
            // txtMajestyDotNetMandantenDatenbank
            // 
            this.txtMajestyDotNetMandantenDatenbank.ControlBOProperty = "";
            resources.ApplyResources(this.txtMajestyDotNetMandantenDatenbank, "txtMajestyDotNetMandantenDatenbank");
            this.txtMajestyDotNetMandantenDatenbank.Name = "txtMajestyDotNetMandantenDatenbank";
            this.txtMajestyDotNetMandantenDatenbank.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel38
            // 
            resources.ApplyResources(this.lanveNiaLabel38, "lanveNiaLabel38");
            this.lanveNiaLabel38.LabeledControl = this.txtMajestyDotNetMandantenDatenbank;
            this.lanveNiaLabel38.Name = "lanveNiaLabel38";
            // 
            // lanveNiaLabel39
            // 
            resources.ApplyResources(this.lanveNiaLabel39, "lanveNiaLabel39");
            this.lanveNiaLabel39.LabeledControl = this.txtMajestyDotNetMandantenServer;
            this.lanveNiaLabel39.Name = "lanveNiaLabel39";
            // 
            // tabPageGrafik
            // 
            this.tabPageGrafik.Controls.Add(this.chkFreigegebenFixiertFarbeInBalkenDeaktiviert);
            this.tabPageGrafik.Controls.Add(this.chkFixiertFarbeDeaktiviert);
            this.tabPageGrafik.Controls.Add(this.chkFreigegebenFarbeDeaktiviert);
            this.tabPageGrafik.Controls.Add(this.groupBox25);
            this.tabPageGrafik.Controls.Add(this.chkKapazanzeigeProKostenstelle);
        }

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel87;
        private System.Windows.Forms.ImageList imageList1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageKommissionen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkKommissionenNichtUeberHauptbetriebsauftragErmitteln;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkAbrufeNichtUeberRahmenErmitteln;
        private System.Windows.Forms.Panel panel43;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel91;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageKonfliktauswertung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox lanveNiaCheckbox23;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel98;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel99;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown lanveNiaNumericUpDown4;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox lanveNiaCheckbox27;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel96;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel97;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown lanveNiaNumericUpDownKonflBisKWSummand;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Button cmdKonfliktentwicklungExcelpfadAuswahl;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtKonfliktentwicklungExcelpfad;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel94;
        private System.Windows.Forms.Panel panel44;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel92;
        private System.Windows.Forms.TabPage tabPageBalkenInBalken;
        private System.Windows.Forms.GroupBox groupBox29;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel106;
        private System.Windows.Forms.Button cmdBalkenInBalkenKommissionierteMengeFarbe;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel107;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkBalkenInBalkenSettingKommissionenBalkenAnzeigen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel105;
        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel104;
        private System.Windows.Forms.TabPage tabPagePermanenterAPSLauf;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkPermanenterApsLaufSpeicherautomatikAktiv;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkPermanenterApsLaufMaschinenlisteAktiv;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkPermanenterApsLaufKonfliktmanageraktiv;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkPermanenterApsLaufAktiv;
        private System.Windows.Forms.Panel panel45;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel110;
        private System.Windows.Forms.TabPage tabPageProjektplanung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox lanveNiaCheckbox30;
        private System.Windows.Forms.Panel panel46;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel111;
        private System.Windows.Forms.TabPage tabPageDaten;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox lanveNiaCheckbox26;
        private System.Windows.Forms.Panel panel47;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel112;
        private System.Windows.Forms.TabPage tabPageArbeitsgangschiebeartvorbelegung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkArbeitsgangSchiebeartVorbelegungAktiv;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel116;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown ArbeitsgangSchiebeArtAutomatikVorbelegungTageNachfolger;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel117;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel115;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown numArbeitsgangSchiebeArtAutomatikVorbelegungTageVorgaenger;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel114;
        private System.Windows.Forms.Panel panel48;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel113;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkPreventOpenMaschinenListenOnStartup;
    }
}
