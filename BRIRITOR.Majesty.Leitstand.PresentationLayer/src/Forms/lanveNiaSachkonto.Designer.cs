using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaSachkonto
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsAktualisieren;
        private System.Windows.Forms.Panel panel2;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaLabel lanveNiaLabel7;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSachkontoAbgaenge;
        private lanveNiaBrowseGrid lanveNiaBrowseGridLagerorte;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem mitAHBestellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitRahmenaufträgenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitRahmenbestellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitMaterialbestellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bereitgestelltesMaterialBerücksichtigenToolStripMenuItem;
        private System.Windows.Forms.Label lblSachkontoLoad;
        private lanveNiaStrukturTreeView lanveNiaStrukturTreeView;
        private lanveNiaLabel lanveNiaLabel11;
        private lanveNiaTextbox txtMaxbest;
        private lanveNiaLabel lanveNiaLabel10;
        private lanveNiaTextbox txtMindbest;
        private lanveNiaLabel lanveNiaLabel9;
        private lanveNiaTextbox txtEisernBestand;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaTextbox txtMeinheit;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaTextbox txtCharakter;
        private lanveNiaTextbox txtArtbez1;
        private lanveNiaTextbox txtArtikel;
        private lanveNiaLabel lanveNiaLabel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private lanveNiaLabel lanveNiaLabel20;
        private lanveNiaTextbox txtGesperrt;
        private lanveNiaLabel lanveNiaLabel21;
        private lanveNiaTextbox txtQSBest;
        private lanveNiaLabel lanveNiaLabel22;
        private lanveNiaTextbox txtNacharbeit;
        private lanveNiaLabel lanveNiaLabel17;
        private lanveNiaTextbox txtPruefbest;
        private lanveNiaLabel lanveNiaLabel18;
        private lanveNiaTextbox txtBereitgest;
        private lanveNiaLabel lanveNiaLabel19;
        private lanveNiaTextbox txtVerdOhnePL;
        private lanveNiaLabel lanveNiaLabel14;
        private lanveNiaTextbox txtProdLager;
        private lanveNiaLabel lanveNiaLabel15;
        private lanveNiaTextbox txtBestBest;
        private lanveNiaLabel lanveNiaLabel16;
        private lanveNiaTextbox txtProdbest;
        private lanveNiaLabel lanveNiaLabel13;
        private lanveNiaTextbox txtReserviert;
        private lanveNiaLabel lanveNiaLabel8;
        private lanveNiaTextbox txtFreierBestand;
        private lanveNiaLabel lanveNiaLabel12;
        private lanveNiaTextbox txtPhysBestand;
        private lanveNiaLabel lanveNiaLabel23;
        private lanveNiaTextbox txtAufsetzbestand;
        private System.Windows.Forms.ToolStripButton tsSearchAG;
        private lanveNiaBrowseGrid lanveNiaBrowseGridAGGesamt;
        private lanveNiaBrowseGrid lanveNiaBrowseGridAGs;
        private lanveNiaBrowseGrid lanveNiaBrowseGridAGBetaufs;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSachkontoDatum;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSachkontoZugaenge;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSachkontoSaldoPositiv;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSachkontoSaldoNegativ;
        private System.Windows.Forms.ToolStripMenuItem mitReparaturaufträgeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsVerbrauchszahlen;
        private lanveNiaMetroBaseTabControl tabControl1;
        private lanveNiaMetroBaseTabPage tabPage1;
        private lanveNiaMetroBaseTabPage tabPage2;
        private lanveNiaMetroBaseTabControl tabControl2;
        private lanveNiaMetroBaseTabPage tabPage3;
        private lanveNiaMetroBaseTabPage tabPage4;
        private lanveNiaMetroBaseTabControl tabControl3;
        private lanveNiaMetroBaseTabPage tabPage5;
        private lanveNiaMetroBaseTabPage tabPage6;
        private lanveNiaTextbox txtBetriebsauftrag;
        private lanveNiaLabel lanveNiaLabel24;
        private System.Windows.Forms.Label lblStrukturLoading;
        private System.Windows.Forms.ToolStripMenuItem mindestbestandBeruecksichtigenToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSachkonto));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.mitAHBestellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitRahmenaufträgenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitReparaturaufträgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitRahmenbestellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitMaterialbestellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bereitgestelltesMaterialBerücksichtigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mindestbestandBeruecksichtigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSearchAG = new System.Windows.Forms.ToolStripButton();
            this.tsVerbrauchszahlen = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new lanveNiaMetroBaseTabControl();
            this.tabPage1 = new lanveNiaMetroBaseTabPage();
            this.lblSachkontoLoad = new System.Windows.Forms.Label();
            this.lanveNiaBrowseGridSachkontoSaldoPositiv = new lanveNiaBrowseGrid();
            this.lanveNiaBrowseGridSachkontoSaldoNegativ = new lanveNiaBrowseGrid();
            this.lanveNiaBrowseGridSachkontoZugaenge = new lanveNiaBrowseGrid();
            this.lanveNiaBrowseGridSachkontoDatum = new lanveNiaBrowseGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel3 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel2 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel7 = new lanveNiaLabel(this.components);
            this.lanveNiaBrowseGridSachkontoAbgaenge = new lanveNiaBrowseGrid();
            this.tabPage2 = new lanveNiaMetroBaseTabPage();
            this.lanveNiaBrowseGridLagerorte = new lanveNiaBrowseGrid();
            this.lanveNiaStrukturTreeView = new lanveNiaStrukturTreeView();
            this.tabControl2 = new lanveNiaMetroBaseTabControl();
            this.tabPage3 = new lanveNiaMetroBaseTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel20 = new lanveNiaLabel(this.components);
            this.txtGesperrt = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel21 = new lanveNiaLabel(this.components);
            this.txtQSBest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel22 = new lanveNiaLabel(this.components);
            this.txtNacharbeit = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel17 = new lanveNiaLabel(this.components);
            this.txtPruefbest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel18 = new lanveNiaLabel(this.components);
            this.txtBereitgest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel19 = new lanveNiaLabel(this.components);
            this.txtVerdOhnePL = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel14 = new lanveNiaLabel(this.components);
            this.txtProdLager = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel15 = new lanveNiaLabel(this.components);
            this.txtBestBest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel16 = new lanveNiaLabel(this.components);
            this.txtProdbest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel13 = new lanveNiaLabel(this.components);
            this.txtReserviert = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel8 = new lanveNiaLabel(this.components);
            this.txtFreierBestand = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel12 = new lanveNiaLabel(this.components);
            this.txtPhysBestand = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel11 = new lanveNiaLabel(this.components);
            this.txtMaxbest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel10 = new lanveNiaLabel(this.components);
            this.txtMindbest = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel9 = new lanveNiaLabel(this.components);
            this.txtEisernBestand = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel6 = new lanveNiaLabel(this.components);
            this.txtMeinheit = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel5 = new lanveNiaLabel(this.components);
            this.txtCharakter = new lanveNiaTextbox(this.components);
            this.txtArtbez1 = new lanveNiaTextbox(this.components);
            this.txtArtikel = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel4 = new lanveNiaLabel(this.components);
            this.tabPage4 = new lanveNiaMetroBaseTabPage();
            this.tabControl3 = new lanveNiaMetroBaseTabControl();
            this.tabPage5 = new lanveNiaMetroBaseTabPage();
            this.lanveNiaBrowseGridAGGesamt = new lanveNiaBrowseGrid();
            this.tabPage6 = new lanveNiaMetroBaseTabPage();
            this.lanveNiaBrowseGridAGs = new lanveNiaBrowseGrid();
            this.lanveNiaBrowseGridAGBetaufs = new lanveNiaBrowseGrid();
            this.lanveNiaLabel23 = new lanveNiaLabel(this.components);
            this.txtAufsetzbestand = new lanveNiaTextbox(this.components);
            this.txtBetriebsauftrag = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel24 = new lanveNiaLabel(this.components);
            this.lblStrukturLoading = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAktualisieren,
            this.toolStripDropDownButton1,
            this.tsSearchAG,
            this.tsVerbrauchszahlen});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1149, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsAktualisieren
            // 
            this.tsAktualisieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("tsAktualisieren.Image")));
            this.tsAktualisieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAktualisieren.Name = "tsAktualisieren";
            this.tsAktualisieren.Size = new System.Drawing.Size(23, 22);
            this.tsAktualisieren.Text = "Aktualisieren";
            this.tsAktualisieren.Click += new System.EventHandler(this.TsAktualisierenClick);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitAHBestellungenToolStripMenuItem,
            this.mitRahmenaufträgenToolStripMenuItem,
            this.mitReparaturaufträgeToolStripMenuItem,
            this.mitRahmenbestellungenToolStripMenuItem,
            this.mitMaterialbestellungenToolStripMenuItem,
            this.bereitgestelltesMaterialBerücksichtigenToolStripMenuItem,
            this.mindestbestandBeruecksichtigenToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(86, 22);
            this.toolStripDropDownButton1.Text = "Optionen";
            // 
            // mitAHBestellungenToolStripMenuItem
            // 
            this.mitAHBestellungenToolStripMenuItem.CheckOnClick = true;
            this.mitAHBestellungenToolStripMenuItem.Name = "mitAHBestellungenToolStripMenuItem";
            this.mitAHBestellungenToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mitAHBestellungenToolStripMenuItem.Text = "Mit AH-Bestellungen";
            // 
            // mitRahmenaufträgenToolStripMenuItem
            // 
            this.mitRahmenaufträgenToolStripMenuItem.CheckOnClick = true;
            this.mitRahmenaufträgenToolStripMenuItem.Name = "mitRahmenaufträgenToolStripMenuItem";
            this.mitRahmenaufträgenToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mitRahmenaufträgenToolStripMenuItem.Text = "Mit Rahmenaufträgen";
            // 
            // mitReparaturaufträgeToolStripMenuItem
            // 
            this.mitReparaturaufträgeToolStripMenuItem.CheckOnClick = true;
            this.mitReparaturaufträgeToolStripMenuItem.Name = "mitReparaturaufträgeToolStripMenuItem";
            this.mitReparaturaufträgeToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mitReparaturaufträgeToolStripMenuItem.Text = "Mit Reparaturaufträge";
            // 
            // mitRahmenbestellungenToolStripMenuItem
            // 
            this.mitRahmenbestellungenToolStripMenuItem.CheckOnClick = true;
            this.mitRahmenbestellungenToolStripMenuItem.Name = "mitRahmenbestellungenToolStripMenuItem";
            this.mitRahmenbestellungenToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mitRahmenbestellungenToolStripMenuItem.Text = "Mit Rahmenbestellungen";
            // 
            // mitMaterialbestellungenToolStripMenuItem
            // 
            this.mitMaterialbestellungenToolStripMenuItem.CheckOnClick = true;
            this.mitMaterialbestellungenToolStripMenuItem.Name = "mitMaterialbestellungenToolStripMenuItem";
            this.mitMaterialbestellungenToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mitMaterialbestellungenToolStripMenuItem.Text = "Mit Materialbestellungen";
            // 
            // bereitgestelltesMaterialBerücksichtigenToolStripMenuItem
            // 
            this.bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.CheckOnClick = true;
            this.bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.Name = "bereitgestelltesMaterialBerücksichtigenToolStripMenuItem";
            this.bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.bereitgestelltesMaterialBerücksichtigenToolStripMenuItem.Text = "Bereitgestelltes Material berücksichtigen";
            // 
            // mindestbestandBeruecksichtigenToolStripMenuItem
            // 
            this.mindestbestandBeruecksichtigenToolStripMenuItem.CheckOnClick = true;
            this.mindestbestandBeruecksichtigenToolStripMenuItem.Name = "mindestbestandBeruecksichtigenToolStripMenuItem";
            this.mindestbestandBeruecksichtigenToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mindestbestandBeruecksichtigenToolStripMenuItem.Text = "Mindestbestand berücksichtigen";
            // 
            // tsSearchAG
            // 
            this.tsSearchAG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchAG.Image = ((System.Drawing.Image)(resources.GetObject("tsSearchAG.Image")));
            this.tsSearchAG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchAG.Name = "tsSearchAG";
            this.tsSearchAG.Size = new System.Drawing.Size(23, 22);
            this.tsSearchAG.Text = "Arbeitsgang in der Grafik suchen";
            this.tsSearchAG.Click += new System.EventHandler(this.TsSearchAgClick);
            // 
            // tsVerbrauchszahlen
            // 
            this.tsVerbrauchszahlen.Image = ((System.Drawing.Image)(resources.GetObject("tsVerbrauchszahlen.Image")));
            this.tsVerbrauchszahlen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsVerbrauchszahlen.Name = "tsVerbrauchszahlen";
            this.tsVerbrauchszahlen.Size = new System.Drawing.Size(119, 22);
            this.tsVerbrauchszahlen.Text = "Verbrauchszahlen";
            this.tsVerbrauchszahlen.Click += new System.EventHandler(this.TsVerbrauchszahlenClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(20, 380);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1161, 408);
            this.tabControl1.TabIndex = 63;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblSachkontoLoad);
            this.tabPage1.Controls.Add(this.lanveNiaBrowseGridSachkontoSaldoPositiv);
            this.tabPage1.Controls.Add(this.lanveNiaBrowseGridSachkontoSaldoNegativ);
            this.tabPage1.Controls.Add(this.lanveNiaBrowseGridSachkontoZugaenge);
            this.tabPage1.Controls.Add(this.lanveNiaBrowseGridSachkontoDatum);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.lanveNiaBrowseGridSachkontoAbgaenge);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1153, 366);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sachkonto";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // lblSachkontoLoad
            // 
            this.lblSachkontoLoad.AutoSize = true;
            this.lblSachkontoLoad.BackColor = System.Drawing.SystemColors.Window;
            this.lblSachkontoLoad.Location = new System.Drawing.Point(488, 206);
            this.lblSachkontoLoad.Name = "lblSachkontoLoad";
            this.lblSachkontoLoad.Size = new System.Drawing.Size(151, 14);
            this.lblSachkontoLoad.TabIndex = 36;
            this.lblSachkontoLoad.Text = "Sachkonto wird geladen...";
            this.lblSachkontoLoad.Visible = false;
            // 
            // lanveNiaBrowseGridSachkontoSaldoPositiv
            // 
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.BrowseTableSetting = null;
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.GridPreference = "SachkontoSaldoPositivV2";
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.HideActRectangle = true;
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.Location = new System.Drawing.Point(640, 22);
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.Name = "lanveNiaBrowseGridSachkontoSaldoPositiv";
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.RefList = null;
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.Size = new System.Drawing.Size(115, 360);
            this.lanveNiaBrowseGridSachkontoSaldoPositiv.TabIndex = 40;
            // 
            // lanveNiaBrowseGridSachkontoSaldoNegativ
            // 
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.BrowseTableSetting = null;
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.GridPreference = "SachkontoSaldoNegativV2";
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.HideActRectangle = true;
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.Location = new System.Drawing.Point(525, 22);
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.Name = "lanveNiaBrowseGridSachkontoSaldoNegativ";
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.RefList = null;
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.Size = new System.Drawing.Size(115, 360);
            this.lanveNiaBrowseGridSachkontoSaldoNegativ.TabIndex = 39;
            // 
            // lanveNiaBrowseGridSachkontoZugaenge
            // 
            this.lanveNiaBrowseGridSachkontoZugaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridSachkontoZugaenge.GridPreference = "SachkontoZugaengeV2";
            this.lanveNiaBrowseGridSachkontoZugaenge.HideActRectangle = true;
            this.lanveNiaBrowseGridSachkontoZugaenge.Location = new System.Drawing.Point(757, 22);
            this.lanveNiaBrowseGridSachkontoZugaenge.Name = "lanveNiaBrowseGridSachkontoZugaenge";
            this.lanveNiaBrowseGridSachkontoZugaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridSachkontoZugaenge.RefList = null;
            this.lanveNiaBrowseGridSachkontoZugaenge.Size = new System.Drawing.Size(395, 360);
            this.lanveNiaBrowseGridSachkontoZugaenge.TabIndex = 38;
            // 
            // lanveNiaBrowseGridSachkontoDatum
            // 
            this.lanveNiaBrowseGridSachkontoDatum.BrowseTableSetting = null;
            this.lanveNiaBrowseGridSachkontoDatum.GridPreference = "SachkontoDatumV2";
            this.lanveNiaBrowseGridSachkontoDatum.HideActRectangle = true;
            this.lanveNiaBrowseGridSachkontoDatum.Location = new System.Drawing.Point(0, 22);
            this.lanveNiaBrowseGridSachkontoDatum.Name = "lanveNiaBrowseGridSachkontoDatum";
            this.lanveNiaBrowseGridSachkontoDatum.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridSachkontoDatum.RefList = null;
            this.lanveNiaBrowseGridSachkontoDatum.Size = new System.Drawing.Size(131, 360);
            this.lanveNiaBrowseGridSachkontoDatum.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lanveNiaLabel3);
            this.panel2.Controls.Add(this.lanveNiaLabel2);
            this.panel2.Controls.Add(this.lanveNiaLabel1);
            this.panel2.Controls.Add(this.lanveNiaLabel7);
            this.panel2.Location = new System.Drawing.Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1152, 20);
            this.panel2.TabIndex = 35;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(904, 1);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(108, 14);
            this.lanveNiaLabel3.TabIndex = 31;
            this.lanveNiaLabel3.Text = "Geplante Zugänge";
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(622, 1);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(36, 14);
            this.lanveNiaLabel2.TabIndex = 30;
            this.lanveNiaLabel2.Text = "Saldo";
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(283, 1);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(109, 14);
            this.lanveNiaLabel1.TabIndex = 29;
            this.lanveNiaLabel1.Text = "Geplante Abgänge";
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel7.LabeledControl = null;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(48, 1);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(43, 14);
            this.lanveNiaLabel7.TabIndex = 28;
            this.lanveNiaLabel7.Text = "Datum";
            // 
            // lanveNiaBrowseGridSachkontoAbgaenge
            // 
            this.lanveNiaBrowseGridSachkontoAbgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridSachkontoAbgaenge.GridPreference = "SachkontoAbgaengeV2";
            this.lanveNiaBrowseGridSachkontoAbgaenge.HideActRectangle = true;
            this.lanveNiaBrowseGridSachkontoAbgaenge.Location = new System.Drawing.Point(132, 22);
            this.lanveNiaBrowseGridSachkontoAbgaenge.Name = "lanveNiaBrowseGridSachkontoAbgaenge";
            this.lanveNiaBrowseGridSachkontoAbgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridSachkontoAbgaenge.RefList = null;
            this.lanveNiaBrowseGridSachkontoAbgaenge.Size = new System.Drawing.Size(392, 360);
            this.lanveNiaBrowseGridSachkontoAbgaenge.TabIndex = 31;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lanveNiaBrowseGridLagerorte);
            this.tabPage2.HorizontalScrollbarBarColor = true;
            this.tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage2.HorizontalScrollbarSize = 10;
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1153, 366);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Lagerorte / Chargen";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.VerticalScrollbarBarColor = true;
            this.tabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage2.VerticalScrollbarSize = 10;
            // 
            // lanveNiaBrowseGridLagerorte
            // 
            this.lanveNiaBrowseGridLagerorte.BrowseTableSetting = null;
            this.lanveNiaBrowseGridLagerorte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridLagerorte.GridPreference = "SachkontoLagerorte";
            this.lanveNiaBrowseGridLagerorte.HideActRectangle = true;
            this.lanveNiaBrowseGridLagerorte.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBrowseGridLagerorte.Name = "lanveNiaBrowseGridLagerorte";
            this.lanveNiaBrowseGridLagerorte.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridLagerorte.RefList = null;
            this.lanveNiaBrowseGridLagerorte.Size = new System.Drawing.Size(1147, 360);
            this.lanveNiaBrowseGridLagerorte.TabIndex = 31;
            // 
            // lanveNiaStrukturTreeView
            // 
            this.lanveNiaStrukturTreeView.Location = new System.Drawing.Point(23, 131);
            this.lanveNiaStrukturTreeView.Name = "lanveNiaStrukturTreeView";
            this.lanveNiaStrukturTreeView.Size = new System.Drawing.Size(569, 248);
            this.lanveNiaStrukturTreeView.TabIndex = 65;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(594, 93);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(565, 292);
            this.tabControl2.TabIndex = 67;
            this.tabControl2.UseSelectable = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.lanveNiaLabel11);
            this.tabPage3.Controls.Add(this.txtMaxbest);
            this.tabPage3.Controls.Add(this.lanveNiaLabel10);
            this.tabPage3.Controls.Add(this.txtMindbest);
            this.tabPage3.Controls.Add(this.lanveNiaLabel9);
            this.tabPage3.Controls.Add(this.txtEisernBestand);
            this.tabPage3.Controls.Add(this.lanveNiaLabel6);
            this.tabPage3.Controls.Add(this.txtMeinheit);
            this.tabPage3.Controls.Add(this.lanveNiaLabel5);
            this.tabPage3.Controls.Add(this.txtCharakter);
            this.tabPage3.Controls.Add(this.txtArtbez1);
            this.tabPage3.Controls.Add(this.txtArtikel);
            this.tabPage3.Controls.Add(this.lanveNiaLabel4);
            this.tabPage3.HorizontalScrollbarBarColor = true;
            this.tabPage3.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage3.HorizontalScrollbarSize = 10;
            this.tabPage3.Location = new System.Drawing.Point(4, 38);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(557, 250);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Artikeldaten";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.VerticalScrollbarBarColor = true;
            this.tabPage3.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage3.VerticalScrollbarSize = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lanveNiaLabel20);
            this.groupBox1.Controls.Add(this.txtGesperrt);
            this.groupBox1.Controls.Add(this.lanveNiaLabel21);
            this.groupBox1.Controls.Add(this.txtQSBest);
            this.groupBox1.Controls.Add(this.lanveNiaLabel22);
            this.groupBox1.Controls.Add(this.txtNacharbeit);
            this.groupBox1.Controls.Add(this.lanveNiaLabel17);
            this.groupBox1.Controls.Add(this.txtPruefbest);
            this.groupBox1.Controls.Add(this.lanveNiaLabel18);
            this.groupBox1.Controls.Add(this.txtBereitgest);
            this.groupBox1.Controls.Add(this.lanveNiaLabel19);
            this.groupBox1.Controls.Add(this.txtVerdOhnePL);
            this.groupBox1.Controls.Add(this.lanveNiaLabel14);
            this.groupBox1.Controls.Add(this.txtProdLager);
            this.groupBox1.Controls.Add(this.lanveNiaLabel15);
            this.groupBox1.Controls.Add(this.txtBestBest);
            this.groupBox1.Controls.Add(this.lanveNiaLabel16);
            this.groupBox1.Controls.Add(this.txtProdbest);
            this.groupBox1.Controls.Add(this.lanveNiaLabel13);
            this.groupBox1.Controls.Add(this.txtReserviert);
            this.groupBox1.Controls.Add(this.lanveNiaLabel8);
            this.groupBox1.Controls.Add(this.txtFreierBestand);
            this.groupBox1.Controls.Add(this.lanveNiaLabel12);
            this.groupBox1.Controls.Add(this.txtPhysBestand);
            this.groupBox1.Location = new System.Drawing.Point(3, 120);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 128);
            this.groupBox1.TabIndex = 114;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lagerdaten";
            // 
            // lanveNiaLabel20
            // 
            this.lanveNiaLabel20.AutoSize = true;
            this.lanveNiaLabel20.LabeledControl = null;
            this.lanveNiaLabel20.Location = new System.Drawing.Point(387, 104);
            this.lanveNiaLabel20.Name = "lanveNiaLabel20";
            this.lanveNiaLabel20.Size = new System.Drawing.Size(54, 14);
            this.lanveNiaLabel20.TabIndex = 161;
            this.lanveNiaLabel20.Text = "Gesperrt";
            // 
            // txtGesperrt
            // 
            this.txtGesperrt.ControlBOProperty = null;
            this.txtGesperrt.Location = new System.Drawing.Point(447, 101);
            this.txtGesperrt.Name = "txtGesperrt";
            this.txtGesperrt.ReadOnly = true;
            this.txtGesperrt.Size = new System.Drawing.Size(80, 22);
            this.txtGesperrt.TabIndex = 160;
            this.txtGesperrt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGesperrt.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel21
            // 
            this.lanveNiaLabel21.AutoSize = true;
            this.lanveNiaLabel21.LabeledControl = null;
            this.lanveNiaLabel21.Location = new System.Drawing.Point(208, 104);
            this.lanveNiaLabel21.Name = "lanveNiaLabel21";
            this.lanveNiaLabel21.Size = new System.Drawing.Size(55, 14);
            this.lanveNiaLabel21.TabIndex = 159;
            this.lanveNiaLabel21.Text = "QS-Best.";
            // 
            // txtQSBest
            // 
            this.txtQSBest.ControlBOProperty = null;
            this.txtQSBest.Location = new System.Drawing.Point(271, 101);
            this.txtQSBest.Name = "txtQSBest";
            this.txtQSBest.ReadOnly = true;
            this.txtQSBest.Size = new System.Drawing.Size(80, 22);
            this.txtQSBest.TabIndex = 158;
            this.txtQSBest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQSBest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel22
            // 
            this.lanveNiaLabel22.AutoSize = true;
            this.lanveNiaLabel22.LabeledControl = null;
            this.lanveNiaLabel22.Location = new System.Drawing.Point(5, 104);
            this.lanveNiaLabel22.Name = "lanveNiaLabel22";
            this.lanveNiaLabel22.Size = new System.Drawing.Size(65, 14);
            this.lanveNiaLabel22.TabIndex = 157;
            this.lanveNiaLabel22.Text = "Nacharbeit";
            // 
            // txtNacharbeit
            // 
            this.txtNacharbeit.ControlBOProperty = null;
            this.txtNacharbeit.Location = new System.Drawing.Point(95, 101);
            this.txtNacharbeit.Name = "txtNacharbeit";
            this.txtNacharbeit.ReadOnly = true;
            this.txtNacharbeit.Size = new System.Drawing.Size(80, 22);
            this.txtNacharbeit.TabIndex = 156;
            this.txtNacharbeit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNacharbeit.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel17
            // 
            this.lanveNiaLabel17.AutoSize = true;
            this.lanveNiaLabel17.LabeledControl = null;
            this.lanveNiaLabel17.Location = new System.Drawing.Point(384, 76);
            this.lanveNiaLabel17.Name = "lanveNiaLabel17";
            this.lanveNiaLabel17.Size = new System.Drawing.Size(57, 14);
            this.lanveNiaLabel17.TabIndex = 155;
            this.lanveNiaLabel17.Text = "Prüfbest.";
            // 
            // txtPruefbest
            // 
            this.txtPruefbest.ControlBOProperty = null;
            this.txtPruefbest.Location = new System.Drawing.Point(447, 73);
            this.txtPruefbest.Name = "txtPruefbest";
            this.txtPruefbest.ReadOnly = true;
            this.txtPruefbest.Size = new System.Drawing.Size(80, 22);
            this.txtPruefbest.TabIndex = 154;
            this.txtPruefbest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPruefbest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel18
            // 
            this.lanveNiaLabel18.AutoSize = true;
            this.lanveNiaLabel18.LabeledControl = null;
            this.lanveNiaLabel18.Location = new System.Drawing.Point(196, 76);
            this.lanveNiaLabel18.Name = "lanveNiaLabel18";
            this.lanveNiaLabel18.Size = new System.Drawing.Size(67, 14);
            this.lanveNiaLabel18.TabIndex = 153;
            this.lanveNiaLabel18.Text = "Bereitgest.";
            // 
            // txtBereitgest
            // 
            this.txtBereitgest.ControlBOProperty = null;
            this.txtBereitgest.Location = new System.Drawing.Point(271, 73);
            this.txtBereitgest.Name = "txtBereitgest";
            this.txtBereitgest.ReadOnly = true;
            this.txtBereitgest.Size = new System.Drawing.Size(80, 22);
            this.txtBereitgest.TabIndex = 152;
            this.txtBereitgest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBereitgest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel19
            // 
            this.lanveNiaLabel19.AutoSize = true;
            this.lanveNiaLabel19.LabeledControl = null;
            this.lanveNiaLabel19.Location = new System.Drawing.Point(5, 76);
            this.lanveNiaLabel19.Name = "lanveNiaLabel19";
            this.lanveNiaLabel19.Size = new System.Drawing.Size(79, 14);
            this.lanveNiaLabel19.TabIndex = 151;
            this.lanveNiaLabel19.Text = "Verd. (o.PL.)";
            // 
            // txtVerdOhnePL
            // 
            this.txtVerdOhnePL.ControlBOProperty = null;
            this.txtVerdOhnePL.Location = new System.Drawing.Point(95, 73);
            this.txtVerdOhnePL.Name = "txtVerdOhnePL";
            this.txtVerdOhnePL.ReadOnly = true;
            this.txtVerdOhnePL.Size = new System.Drawing.Size(80, 22);
            this.txtVerdOhnePL.TabIndex = 150;
            this.txtVerdOhnePL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVerdOhnePL.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel14
            // 
            this.lanveNiaLabel14.AutoSize = true;
            this.lanveNiaLabel14.LabeledControl = null;
            this.lanveNiaLabel14.Location = new System.Drawing.Point(378, 48);
            this.lanveNiaLabel14.Name = "lanveNiaLabel14";
            this.lanveNiaLabel14.Size = new System.Drawing.Size(63, 14);
            this.lanveNiaLabel14.TabIndex = 149;
            this.lanveNiaLabel14.Text = "Prod. Lag.";
            // 
            // txtProdLager
            // 
            this.txtProdLager.ControlBOProperty = null;
            this.txtProdLager.Location = new System.Drawing.Point(447, 45);
            this.txtProdLager.Name = "txtProdLager";
            this.txtProdLager.ReadOnly = true;
            this.txtProdLager.Size = new System.Drawing.Size(80, 22);
            this.txtProdLager.TabIndex = 148;
            this.txtProdLager.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProdLager.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel15
            // 
            this.lanveNiaLabel15.AutoSize = true;
            this.lanveNiaLabel15.LabeledControl = null;
            this.lanveNiaLabel15.Location = new System.Drawing.Point(200, 48);
            this.lanveNiaLabel15.Name = "lanveNiaLabel15";
            this.lanveNiaLabel15.Size = new System.Drawing.Size(63, 14);
            this.lanveNiaLabel15.TabIndex = 147;
            this.lanveNiaLabel15.Text = "Best. Best";
            // 
            // txtBestBest
            // 
            this.txtBestBest.ControlBOProperty = null;
            this.txtBestBest.Location = new System.Drawing.Point(271, 45);
            this.txtBestBest.Name = "txtBestBest";
            this.txtBestBest.ReadOnly = true;
            this.txtBestBest.Size = new System.Drawing.Size(80, 22);
            this.txtBestBest.TabIndex = 146;
            this.txtBestBest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBestBest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel16
            // 
            this.lanveNiaLabel16.AutoSize = true;
            this.lanveNiaLabel16.LabeledControl = null;
            this.lanveNiaLabel16.Location = new System.Drawing.Point(5, 48);
            this.lanveNiaLabel16.Name = "lanveNiaLabel16";
            this.lanveNiaLabel16.Size = new System.Drawing.Size(68, 14);
            this.lanveNiaLabel16.TabIndex = 145;
            this.lanveNiaLabel16.Text = "Prod. Best.";
            // 
            // txtProdbest
            // 
            this.txtProdbest.ControlBOProperty = null;
            this.txtProdbest.Location = new System.Drawing.Point(95, 45);
            this.txtProdbest.Name = "txtProdbest";
            this.txtProdbest.ReadOnly = true;
            this.txtProdbest.Size = new System.Drawing.Size(80, 22);
            this.txtProdbest.TabIndex = 144;
            this.txtProdbest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProdbest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel13
            // 
            this.lanveNiaLabel13.AutoSize = true;
            this.lanveNiaLabel13.LabeledControl = null;
            this.lanveNiaLabel13.Location = new System.Drawing.Point(380, 20);
            this.lanveNiaLabel13.Name = "lanveNiaLabel13";
            this.lanveNiaLabel13.Size = new System.Drawing.Size(61, 14);
            this.lanveNiaLabel13.TabIndex = 143;
            this.lanveNiaLabel13.Text = "Reserviert";
            // 
            // txtReserviert
            // 
            this.txtReserviert.ControlBOProperty = null;
            this.txtReserviert.Location = new System.Drawing.Point(447, 17);
            this.txtReserviert.Name = "txtReserviert";
            this.txtReserviert.ReadOnly = true;
            this.txtReserviert.Size = new System.Drawing.Size(80, 22);
            this.txtReserviert.TabIndex = 142;
            this.txtReserviert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReserviert.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel8
            // 
            this.lanveNiaLabel8.AutoSize = true;
            this.lanveNiaLabel8.LabeledControl = null;
            this.lanveNiaLabel8.Location = new System.Drawing.Point(194, 20);
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            this.lanveNiaLabel8.Size = new System.Drawing.Size(69, 14);
            this.lanveNiaLabel8.TabIndex = 141;
            this.lanveNiaLabel8.Text = "Freier Best.";
            // 
            // txtFreierBestand
            // 
            this.txtFreierBestand.ControlBOProperty = null;
            this.txtFreierBestand.Location = new System.Drawing.Point(271, 17);
            this.txtFreierBestand.Name = "txtFreierBestand";
            this.txtFreierBestand.ReadOnly = true;
            this.txtFreierBestand.Size = new System.Drawing.Size(80, 22);
            this.txtFreierBestand.TabIndex = 140;
            this.txtFreierBestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFreierBestand.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel12
            // 
            this.lanveNiaLabel12.AutoSize = true;
            this.lanveNiaLabel12.LabeledControl = null;
            this.lanveNiaLabel12.Location = new System.Drawing.Point(5, 20);
            this.lanveNiaLabel12.Name = "lanveNiaLabel12";
            this.lanveNiaLabel12.Size = new System.Drawing.Size(84, 14);
            this.lanveNiaLabel12.TabIndex = 139;
            this.lanveNiaLabel12.Text = "Phys. Bestand";
            // 
            // txtPhysBestand
            // 
            this.txtPhysBestand.ControlBOProperty = null;
            this.txtPhysBestand.Location = new System.Drawing.Point(95, 17);
            this.txtPhysBestand.Name = "txtPhysBestand";
            this.txtPhysBestand.ReadOnly = true;
            this.txtPhysBestand.Size = new System.Drawing.Size(80, 22);
            this.txtPhysBestand.TabIndex = 138;
            this.txtPhysBestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhysBestand.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel11
            // 
            this.lanveNiaLabel11.AutoSize = true;
            this.lanveNiaLabel11.LabeledControl = null;
            this.lanveNiaLabel11.Location = new System.Drawing.Point(381, 92);
            this.lanveNiaLabel11.Name = "lanveNiaLabel11";
            this.lanveNiaLabel11.Size = new System.Drawing.Size(60, 14);
            this.lanveNiaLabel11.TabIndex = 112;
            this.lanveNiaLabel11.Text = "Max.Best.";
            // 
            // txtMaxbest
            // 
            this.txtMaxbest.ControlBOProperty = null;
            this.txtMaxbest.Location = new System.Drawing.Point(450, 89);
            this.txtMaxbest.Name = "txtMaxbest";
            this.txtMaxbest.ReadOnly = true;
            this.txtMaxbest.Size = new System.Drawing.Size(80, 22);
            this.txtMaxbest.TabIndex = 111;
            this.txtMaxbest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxbest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel10
            // 
            this.lanveNiaLabel10.AutoSize = true;
            this.lanveNiaLabel10.LabeledControl = null;
            this.lanveNiaLabel10.Location = new System.Drawing.Point(199, 92);
            this.lanveNiaLabel10.Name = "lanveNiaLabel10";
            this.lanveNiaLabel10.Size = new System.Drawing.Size(64, 14);
            this.lanveNiaLabel10.TabIndex = 110;
            this.lanveNiaLabel10.Text = "Mind.Best.";
            // 
            // txtMindbest
            // 
            this.txtMindbest.ControlBOProperty = null;
            this.txtMindbest.Location = new System.Drawing.Point(274, 89);
            this.txtMindbest.Name = "txtMindbest";
            this.txtMindbest.ReadOnly = true;
            this.txtMindbest.Size = new System.Drawing.Size(80, 22);
            this.txtMindbest.TabIndex = 109;
            this.txtMindbest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMindbest.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel9
            // 
            this.lanveNiaLabel9.AutoSize = true;
            this.lanveNiaLabel9.LabeledControl = null;
            this.lanveNiaLabel9.Location = new System.Drawing.Point(12, 92);
            this.lanveNiaLabel9.Name = "lanveNiaLabel9";
            this.lanveNiaLabel9.Size = new System.Drawing.Size(75, 14);
            this.lanveNiaLabel9.TabIndex = 108;
            this.lanveNiaLabel9.Text = "Eisern. Best.";
            // 
            // txtEisernBestand
            // 
            this.txtEisernBestand.ControlBOProperty = null;
            this.txtEisernBestand.Location = new System.Drawing.Point(98, 89);
            this.txtEisernBestand.Name = "txtEisernBestand";
            this.txtEisernBestand.ReadOnly = true;
            this.txtEisernBestand.Size = new System.Drawing.Size(80, 22);
            this.txtEisernBestand.TabIndex = 107;
            this.txtEisernBestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEisernBestand.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(199, 64);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(64, 14);
            this.lanveNiaLabel6.TabIndex = 106;
            this.lanveNiaLabel6.Text = "Mengeinh.";
            // 
            // txtMeinheit
            // 
            this.txtMeinheit.ControlBOProperty = null;
            this.txtMeinheit.Location = new System.Drawing.Point(274, 61);
            this.txtMeinheit.Name = "txtMeinheit";
            this.txtMeinheit.ReadOnly = true;
            this.txtMeinheit.Size = new System.Drawing.Size(80, 22);
            this.txtMeinheit.TabIndex = 105;
            this.txtMeinheit.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(28, 64);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(59, 14);
            this.lanveNiaLabel5.TabIndex = 104;
            this.lanveNiaLabel5.Text = "Charakter";
            // 
            // txtCharakter
            // 
            this.txtCharakter.ControlBOProperty = null;
            this.txtCharakter.Location = new System.Drawing.Point(98, 61);
            this.txtCharakter.Name = "txtCharakter";
            this.txtCharakter.ReadOnly = true;
            this.txtCharakter.Size = new System.Drawing.Size(80, 22);
            this.txtCharakter.TabIndex = 103;
            this.txtCharakter.VorbelegungAktiv = false;
            // 
            // txtArtbez1
            // 
            this.txtArtbez1.ControlBOProperty = null;
            this.txtArtbez1.Location = new System.Drawing.Point(98, 33);
            this.txtArtbez1.Name = "txtArtbez1";
            this.txtArtbez1.ReadOnly = true;
            this.txtArtbez1.Size = new System.Drawing.Size(432, 22);
            this.txtArtbez1.TabIndex = 102;
            this.txtArtbez1.VorbelegungAktiv = false;
            // 
            // txtArtikel
            // 
            this.txtArtikel.ControlBOProperty = null;
            this.txtArtikel.Location = new System.Drawing.Point(98, 6);
            this.txtArtikel.Name = "txtArtikel";
            this.txtArtikel.ReadOnly = true;
            this.txtArtikel.Size = new System.Drawing.Size(341, 22);
            this.txtArtikel.TabIndex = 101;
            this.txtArtikel.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.AutoSize = true;
            this.lanveNiaLabel4.LabeledControl = null;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(46, 9);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(41, 14);
            this.lanveNiaLabel4.TabIndex = 100;
            this.lanveNiaLabel4.Text = "Artikel";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tabControl3);
            this.tabPage4.HorizontalScrollbarBarColor = true;
            this.tabPage4.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage4.HorizontalScrollbarSize = 10;
            this.tabPage4.Location = new System.Drawing.Point(4, 38);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(557, 250);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Arbeitsgänge";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.VerticalScrollbarBarColor = true;
            this.tabPage4.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage4.VerticalScrollbarSize = 10;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Controls.Add(this.tabPage6);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(0, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(557, 250);
            this.tabControl3.TabIndex = 0;
            this.tabControl3.UseSelectable = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lanveNiaBrowseGridAGGesamt);
            this.tabPage5.HorizontalScrollbarBarColor = true;
            this.tabPage5.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage5.HorizontalScrollbarSize = 10;
            this.tabPage5.Location = new System.Drawing.Point(4, 38);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(549, 208);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Gesamtansicht";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.VerticalScrollbarBarColor = true;
            this.tabPage5.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage5.VerticalScrollbarSize = 10;
            // 
            // lanveNiaBrowseGridAGGesamt
            // 
            this.lanveNiaBrowseGridAGGesamt.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAGGesamt.GridPreference = "SachkontoAGGesamt";
            this.lanveNiaBrowseGridAGGesamt.HideActRectangle = false;
            this.lanveNiaBrowseGridAGGesamt.Location = new System.Drawing.Point(2, 2);
            this.lanveNiaBrowseGridAGGesamt.Name = "lanveNiaBrowseGridAGGesamt";
            this.lanveNiaBrowseGridAGGesamt.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAGGesamt.RefList = null;
            this.lanveNiaBrowseGridAGGesamt.Size = new System.Drawing.Size(565, 221);
            this.lanveNiaBrowseGridAGGesamt.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lanveNiaBrowseGridAGs);
            this.tabPage6.Controls.Add(this.lanveNiaBrowseGridAGBetaufs);
            this.tabPage6.HorizontalScrollbarBarColor = true;
            this.tabPage6.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage6.HorizontalScrollbarSize = 10;
            this.tabPage6.Location = new System.Drawing.Point(4, 38);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(549, 208);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Einzelansicht";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.VerticalScrollbarBarColor = true;
            this.tabPage6.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage6.VerticalScrollbarSize = 10;
            // 
            // lanveNiaBrowseGridAGs
            // 
            this.lanveNiaBrowseGridAGs.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAGs.GridPreference = "SachkontoAGs";
            this.lanveNiaBrowseGridAGs.HideActRectangle = false;
            this.lanveNiaBrowseGridAGs.Location = new System.Drawing.Point(2, 105);
            this.lanveNiaBrowseGridAGs.Name = "lanveNiaBrowseGridAGs";
            this.lanveNiaBrowseGridAGs.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAGs.RefList = null;
            this.lanveNiaBrowseGridAGs.Size = new System.Drawing.Size(566, 119);
            this.lanveNiaBrowseGridAGs.TabIndex = 5;
            // 
            // lanveNiaBrowseGridAGBetaufs
            // 
            this.lanveNiaBrowseGridAGBetaufs.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAGBetaufs.GridPreference = "SachkontoBetaufs";
            this.lanveNiaBrowseGridAGBetaufs.HideActRectangle = false;
            this.lanveNiaBrowseGridAGBetaufs.Location = new System.Drawing.Point(2, 2);
            this.lanveNiaBrowseGridAGBetaufs.Name = "lanveNiaBrowseGridAGBetaufs";
            this.lanveNiaBrowseGridAGBetaufs.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAGBetaufs.RefList = null;
            this.lanveNiaBrowseGridAGBetaufs.Size = new System.Drawing.Size(566, 96);
            this.lanveNiaBrowseGridAGBetaufs.TabIndex = 4;
            // 
            // lanveNiaLabel23
            // 
            this.lanveNiaLabel23.AutoSize = true;
            this.lanveNiaLabel23.LabeledControl = null;
            this.lanveNiaLabel23.Location = new System.Drawing.Point(512, 388);
            this.lanveNiaLabel23.Name = "lanveNiaLabel23";
            this.lanveNiaLabel23.Size = new System.Drawing.Size(92, 14);
            this.lanveNiaLabel23.TabIndex = 165;
            this.lanveNiaLabel23.Text = "Aufsetzbestand";
            // 
            // txtAufsetzbestand
            // 
            this.txtAufsetzbestand.ControlBOProperty = null;
            this.txtAufsetzbestand.Location = new System.Drawing.Point(615, 385);
            this.txtAufsetzbestand.Name = "txtAufsetzbestand";
            this.txtAufsetzbestand.ReadOnly = true;
            this.txtAufsetzbestand.Size = new System.Drawing.Size(104, 22);
            this.txtAufsetzbestand.TabIndex = 164;
            this.txtAufsetzbestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAufsetzbestand.VorbelegungAktiv = false;
            // 
            // txtBetriebsauftrag
            // 
            this.txtBetriebsauftrag.ControlBOProperty = null;
            this.txtBetriebsauftrag.Location = new System.Drawing.Point(113, 103);
            this.txtBetriebsauftrag.Name = "txtBetriebsauftrag";
            this.txtBetriebsauftrag.ReadOnly = true;
            this.txtBetriebsauftrag.Size = new System.Drawing.Size(479, 22);
            this.txtBetriebsauftrag.TabIndex = 167;
            this.txtBetriebsauftrag.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel24
            // 
            this.lanveNiaLabel24.LabeledControl = this.txtBetriebsauftrag;
            this.lanveNiaLabel24.Location = new System.Drawing.Point(23, 103);
            this.lanveNiaLabel24.Name = "lanveNiaLabel24";
            this.lanveNiaLabel24.Size = new System.Drawing.Size(88, 22);
            this.lanveNiaLabel24.TabIndex = 166;
            this.lanveNiaLabel24.Text = "Betriebsauftrag";
            this.lanveNiaLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStrukturLoading
            // 
            this.lblStrukturLoading.AutoSize = true;
            this.lblStrukturLoading.BackColor = System.Drawing.SystemColors.Window;
            this.lblStrukturLoading.Location = new System.Drawing.Point(230, 251);
            this.lblStrukturLoading.Name = "lblStrukturLoading";
            this.lblStrukturLoading.Size = new System.Drawing.Size(138, 14);
            this.lblStrukturLoading.TabIndex = 168;
            this.lblStrukturLoading.Text = "Struktur wird geladen...";
            this.lblStrukturLoading.Visible = false;
            // 
            // lanveNiaSachkonto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1189, 796);
            this.Controls.Add(this.lblStrukturLoading);
            this.Controls.Add(this.txtBetriebsauftrag);
            this.Controls.Add(this.lanveNiaLabel24);
            this.Controls.Add(this.lanveNiaLabel23);
            this.Controls.Add(this.txtAufsetzbestand);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lanveNiaStrukturTreeView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaSachkonto";
            this.ShowInTaskbar = false;
            this.Text = "Sachkonto";
            this.Shown += new System.EventHandler(this.LanveNiaSachkontoShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanveNiaSachkontoKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
