using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaInformationscockpit
    {
        private System.ComponentModel.IContainer components;
        private lanveNiaF12Textbox txtF12Artikel;
        private lanveNiaTextbox txtWert;
        private lanveNiaF12Textbox txtF12Betauf;
        private lanveNiaTextbox txtArtikelsuchbeg;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox groupBoxBA;
        private System.Windows.Forms.ListView listViewBetauf;
        private System.Windows.Forms.ListView listViewArtikel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripArtikel;
        private System.Windows.Forms.ToolStripMenuItem konfigurationToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBetriebsauftrag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBAConfig;
        private lanveNiaMetroBaseTabControl tabControlArtikelabfrage;
        private lanveNiaMetroBaseTabPage tabPage1;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaLabel lanveNiaLabel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaInformationscockpit));
            System.Windows.Forms.ListViewGroup listViewGroupAnzeigeArtikel = new System.Windows.Forms.ListViewGroup("Anzeige Artikel", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroupQuersprungArtikel = new System.Windows.Forms.ListViewGroup("Quersprung Artikel", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroupAnzeigeBetauf = new System.Windows.Forms.ListViewGroup("Anzeige Betriebsauftrag", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroupQuersprungBetauf = new System.Windows.Forms.ListViewGroup("Quersprung Betriebsauftrag", System.Windows.Forms.HorizontalAlignment.Left);
            this.tabControlArtikelabfrage = new lanveNiaMetroBaseTabControl();
            this.tabPage1 = new lanveNiaMetroBaseTabPage();
            this.lanveNiaLabel2 = new lanveNiaLabel(this.components);
            this.txtF12Betauf = new lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
            this.txtF12Artikel = new lanveNiaF12Textbox(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewArtikel = new System.Windows.Forms.ListView();
            this.contextMenuStripArtikel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.konfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxBA = new System.Windows.Forms.GroupBox();
            this.listViewBetauf = new System.Windows.Forms.ListView();
            this.contextMenuStripBetriebsauftrag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemBAConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.txtArtikelsuchbeg = new lanveNiaTextbox(this.components);
            this.txtWert = new lanveNiaTextbox(this.components);
            this.tabControlArtikelabfrage.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStripArtikel.SuspendLayout();
            this.groupBoxBA.SuspendLayout();
            this.contextMenuStripBetriebsauftrag.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlArtikelabfrage
            // 
            this.tabControlArtikelabfrage.Controls.Add(this.tabPage1);
            this.tabControlArtikelabfrage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlArtikelabfrage.Location = new System.Drawing.Point(20, 60);
            this.tabControlArtikelabfrage.Name = "tabControlArtikelabfrage";
            this.tabControlArtikelabfrage.SelectedIndex = 0;
            this.tabControlArtikelabfrage.Size = new System.Drawing.Size(505, 535);
            this.tabControlArtikelabfrage.TabIndex = 0;
            this.tabControlArtikelabfrage.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lanveNiaLabel2);
            this.tabPage1.Controls.Add(this.lanveNiaLabel1);
            this.tabPage1.Controls.Add(this.splitContainer);
            this.tabPage1.Controls.Add(this.txtArtikelsuchbeg);
            this.tabPage1.Controls.Add(this.txtF12Betauf);
            this.tabPage1.Controls.Add(this.txtF12Artikel);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(497, 493);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Informationscockpit";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.LabeledControl = this.txtF12Betauf;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(2, 47);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(104, 22);
            this.lanveNiaLabel2.TabIndex = 10;
            this.lanveNiaLabel2.Text = "Betriebsauftrag:";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Betauf
            // 
            this.txtF12Betauf.BackColor = System.Drawing.Color.White;
            this.txtF12Betauf.CallByParameter = false;
            this.txtF12Betauf.CanBeNull = true;
            this.txtF12Betauf.ControlBO = "ubBoBetauf";
            this.txtF12Betauf.ControlBOProperty = "Betaufnr";
            this.txtF12Betauf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Betauf.HideAutoComplete = false;
            this.txtF12Betauf.Location = new System.Drawing.Point(108, 47);
            this.txtF12Betauf.Name = "txtF12Betauf";
            this.txtF12Betauf.Parameter = null;
            this.txtF12Betauf.QuersprungAktiv = true;
            this.txtF12Betauf.RefObject = resources.GetObject("txtF12Betauf.RefObject");
            this.txtF12Betauf.Size = new System.Drawing.Size(225, 22);
            this.txtF12Betauf.TabIndex = 1;
            this.txtF12Betauf.TextFieldNumericOnly = false;
            this.txtF12Betauf.TextFieldOnlyUpperCase = false;
            this.txtF12Betauf.TextFieldReadonly = false;
            this.txtF12Betauf.ubName = "Betauf";
            this.txtF12Betauf.ubSelectAllOnEnter = false;
            this.txtF12Betauf.VorbelegungAktiv = false;
            this.txtF12Betauf.Wert = "";
            this.txtF12Betauf.ZielMaske = null;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.txtF12Artikel;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(51, 19);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(55, 22);
            this.lanveNiaLabel1.TabIndex = 9;
            this.lanveNiaLabel1.Text = "Artikel:";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtF12Artikel
            // 
            this.txtF12Artikel.BackColor = System.Drawing.Color.White;
            this.txtF12Artikel.CallByParameter = false;
            this.txtF12Artikel.CanBeNull = true;
            this.txtF12Artikel.ControlBO = "ubBoArtikel";
            this.txtF12Artikel.ControlBOProperty = "Artnr";
            this.txtF12Artikel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtF12Artikel.HideAutoComplete = false;
            this.txtF12Artikel.Location = new System.Drawing.Point(108, 19);
            this.txtF12Artikel.Name = "txtF12Artikel";
            this.txtF12Artikel.Parameter = null;
            this.txtF12Artikel.QuersprungAktiv = true;
            this.txtF12Artikel.RefObject = null;
            this.txtF12Artikel.Size = new System.Drawing.Size(225, 22);
            this.txtF12Artikel.TabIndex = 0;
            this.txtF12Artikel.TextFieldNumericOnly = false;
            this.txtF12Artikel.TextFieldOnlyUpperCase = false;
            this.txtF12Artikel.TextFieldReadonly = false;
            this.txtF12Artikel.ubName = "Artikel";
            this.txtF12Artikel.ubSelectAllOnEnter = true;
            this.txtF12Artikel.VorbelegungAktiv = false;
            this.txtF12Artikel.Wert = "";
            this.txtF12Artikel.ZielMaske = null;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(14, 84);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxBA);
            this.splitContainer.Size = new System.Drawing.Size(474, 406);
            this.splitContainer.SplitterDistance = 149;
            this.splitContainer.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewArtikel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 149);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Artikelabfrage";
            // 
            // listViewArtikel
            // 
            this.listViewArtikel.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewArtikel.ContextMenuStrip = this.contextMenuStripArtikel;
            this.listViewArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroupAnzeigeArtikel.Header = "Anzeige Artikel";
            listViewGroupAnzeigeArtikel.Name = "AnzeigeArtikel";
            listViewGroupQuersprungArtikel.Header = "Quersprung Artikel";
            listViewGroupQuersprungArtikel.Name = "Quersprung Artikel";
            this.listViewArtikel.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroupAnzeigeArtikel,
            listViewGroupQuersprungArtikel});
            this.listViewArtikel.HotTracking = true;
            this.listViewArtikel.HoverSelection = true;
            this.listViewArtikel.Location = new System.Drawing.Point(3, 18);
            this.listViewArtikel.MultiSelect = false;
            this.listViewArtikel.Name = "listViewArtikel";
            this.listViewArtikel.Size = new System.Drawing.Size(468, 128);
            this.listViewArtikel.TabIndex = 3;
            this.listViewArtikel.UseCompatibleStateImageBehavior = false;
            this.listViewArtikel.View = System.Windows.Forms.View.Tile;
            this.listViewArtikel.ItemActivate += new System.EventHandler(this.ListViewArtikelItemActivate);
            // 
            // contextMenuStripArtikel
            // 
            this.contextMenuStripArtikel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.konfigurationToolStripMenuItem});
            this.contextMenuStripArtikel.Name = "contextMenuStrip";
            this.contextMenuStripArtikel.Size = new System.Drawing.Size(148, 26);
            // 
            // konfigurationToolStripMenuItem
            // 
            this.konfigurationToolStripMenuItem.Name = "konfigurationToolStripMenuItem";
            this.konfigurationToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.konfigurationToolStripMenuItem.Text = "Konfiguration";
            this.konfigurationToolStripMenuItem.Click += new System.EventHandler(this.KonfigurationToolStripMenuItemClick);
            // 
            // groupBoxBA
            // 
            this.groupBoxBA.Controls.Add(this.listViewBetauf);
            this.groupBoxBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBA.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBA.Name = "groupBoxBA";
            this.groupBoxBA.Size = new System.Drawing.Size(474, 253);
            this.groupBoxBA.TabIndex = 7;
            this.groupBoxBA.TabStop = false;
            this.groupBoxBA.Text = "Betriebsauftragabfrage";
            // 
            // listViewBetauf
            // 
            this.listViewBetauf.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewBetauf.ContextMenuStrip = this.contextMenuStripBetriebsauftrag;
            this.listViewBetauf.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroupAnzeigeBetauf.Header = "Anzeige Betriebsauftrag";
            listViewGroupAnzeigeBetauf.Name = "AnzeigeBetriebsauftrag";
            listViewGroupQuersprungBetauf.Header = "Quersprung Betriebsauftrag";
            listViewGroupQuersprungBetauf.Name = "QuersprungBetriebsauftrag";
            this.listViewBetauf.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroupAnzeigeBetauf,
            listViewGroupQuersprungBetauf});
            this.listViewBetauf.HotTracking = true;
            this.listViewBetauf.HoverSelection = true;
            this.listViewBetauf.Location = new System.Drawing.Point(3, 18);
            this.listViewBetauf.MultiSelect = false;
            this.listViewBetauf.Name = "listViewBetauf";
            this.listViewBetauf.Size = new System.Drawing.Size(468, 232);
            this.listViewBetauf.TabIndex = 3;
            this.listViewBetauf.UseCompatibleStateImageBehavior = false;
            this.listViewBetauf.View = System.Windows.Forms.View.Tile;
            this.listViewBetauf.ItemActivate += new System.EventHandler(this.ListViewBetaufItemActivate);
            // 
            // contextMenuStripBetriebsauftrag
            // 
            this.contextMenuStripBetriebsauftrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBAConfig});
            this.contextMenuStripBetriebsauftrag.Name = "contextMenuStrip";
            this.contextMenuStripBetriebsauftrag.Size = new System.Drawing.Size(148, 26);
            // 
            // toolStripMenuItemBAConfig
            // 
            this.toolStripMenuItemBAConfig.Name = "toolStripMenuItemBAConfig";
            this.toolStripMenuItemBAConfig.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItemBAConfig.Text = "Konfiguration";
            this.toolStripMenuItemBAConfig.Click += new System.EventHandler(this.ToolStripMenuItemBaConfigClick);
            // 
            // txtArtikelsuchbeg
            // 
            this.txtArtikelsuchbeg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArtikelsuchbeg.ControlBOProperty = null;
            this.txtArtikelsuchbeg.Location = new System.Drawing.Point(339, 19);
            this.txtArtikelsuchbeg.Name = "txtArtikelsuchbeg";
            this.txtArtikelsuchbeg.ReadOnly = true;
            this.txtArtikelsuchbeg.Size = new System.Drawing.Size(152, 22);
            this.txtArtikelsuchbeg.TabIndex = 7;
            this.txtArtikelsuchbeg.TabStop = false;
            this.txtArtikelsuchbeg.VorbelegungAktiv = false;
            // 
            // txtWert
            // 
            this.txtWert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWert.ControlBOProperty = null;
            this.txtWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWert.Location = new System.Drawing.Point(0, 0);
            this.txtWert.Name = "txtWert";
            this.txtWert.Size = new System.Drawing.Size(249, 22);
            this.txtWert.TabIndex = 0;
            this.txtWert.VorbelegungAktiv = false;
            // 
            // lanveNiaInformationscockpit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(545, 595);
            this.Controls.Add(this.tabControlArtikelabfrage);
            this.Name = "lanveNiaInformationscockpit";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "Informationscockpit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanveNiaArtikelabfrageFormClosed);
            this.Shown += new System.EventHandler(this.LanveNiaArtikelabfrageShown);
            this.tabControlArtikelabfrage.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStripArtikel.ResumeLayout(false);
            this.groupBoxBA.ResumeLayout(false);
            this.contextMenuStripBetriebsauftrag.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
