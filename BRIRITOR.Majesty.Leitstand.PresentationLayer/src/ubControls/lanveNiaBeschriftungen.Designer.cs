using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaBeschriftungen
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaBeschriftungen));
            this.treeViewSource = new System.Windows.Forms.TreeView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel23 = new lanveNiaLabel(this.components);
            this.cmdFullsize = new System.Windows.Forms.Button();
            this.lblGrafikauswahl = new lanveNiaLabel(this.components);
            this.cmbGrafikauswahl = new lanveNiaCombobox(this.components);
            this.tabPagePool = new System.Windows.Forms.TabPage();
            this.rtPooltext = new ubRTFEditor();
            this.tabPageSchnellsuche = new lanveNiaMetroBaseTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtSuche = new ubRTFEditor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lanveNiaNumericUpDownSearchLength = new lanveNiaNumericUpDown(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rtSchnellsuche = new ubRTFEditor();
            this.tabPageGesamt = new lanveNiaMetroBaseTabPage();
            this.tabControlGesamt = new lanveNiaMetroBaseTabControl();
            this.tabPageGesamtGruppe = new lanveNiaMetroBaseTabPage();
            this.rtGesamtArtikel = new ubRTFEditor();
            this.tabPageGesamtBetriebsauftrag = new lanveNiaMetroBaseTabPage();
            this.rtGesamtBetriebsauftrag = new ubRTFEditor();
            this.tabPageStruktur = new lanveNiaMetroBaseTabPage();
            this.tabControlStruktur = new lanveNiaMetroBaseTabControl();
            this.tabPageStrukturArtikel = new lanveNiaMetroBaseTabPage();
            this.rtStruktur = new ubRTFEditor();
            this.tabPageStrukturBetriebsauftrag = new lanveNiaMetroBaseTabPage();
            this.rtStrukturBetriebsauftrag = new ubRTFEditor();
            this.tabPageKostenstellen = new lanveNiaMetroBaseTabPage();
            this.chkShowProzent = new lanveNiaCheckbox(this.components);
            this.rtKostst = new ubRTFEditor();
            this.tabPageKostengruppen = new lanveNiaMetroBaseTabPage();
            this.rtKostgru = new ubRTFEditor();
            this.tabPageArbgangtexte = new lanveNiaMetroBaseTabPage();
            this.rtBalkentext = new ubRTFEditor();
            this.tabControlTexts = new lanveNiaMetroBaseTabControl();
            this.panel10.SuspendLayout();
            this.tabPagePool.SuspendLayout();
            this.tabPageSchnellsuche.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDownSearchLength)).BeginInit();
            this.tabPageGesamt.SuspendLayout();
            this.tabControlGesamt.SuspendLayout();
            this.tabPageGesamtGruppe.SuspendLayout();
            this.tabPageGesamtBetriebsauftrag.SuspendLayout();
            this.tabPageStruktur.SuspendLayout();
            this.tabControlStruktur.SuspendLayout();
            this.tabPageStrukturArtikel.SuspendLayout();
            this.tabPageStrukturBetriebsauftrag.SuspendLayout();
            this.tabPageKostenstellen.SuspendLayout();
            this.tabPageKostengruppen.SuspendLayout();
            this.tabPageArbgangtexte.SuspendLayout();
            this.tabControlTexts.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewSource
            // 
            this.treeViewSource.AllowDrop = true;
            this.treeViewSource.Location = new System.Drawing.Point(7, 27);
            this.treeViewSource.Name = "treeViewSource";
            this.treeViewSource.Size = new System.Drawing.Size(286, 447);
            this.treeViewSource.TabIndex = 18;
            this.treeViewSource.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewSource_BeforeExpand);
            this.treeViewSource.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSource_AfterExpand);
            this.treeViewSource.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewSource_ItemDrag);
            this.treeViewSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewSource_DragEnter);
            this.treeViewSource.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewSource_DragOver);
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.lanveNiaLabel23);
            this.panel10.Location = new System.Drawing.Point(7, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(286, 24);
            this.panel10.TabIndex = 35;
            // 
            // lanveNiaLabel23
            // 
            this.lanveNiaLabel23.AutoSize = true;
            this.lanveNiaLabel23.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lanveNiaLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel23.LabeledControl = null;
            this.lanveNiaLabel23.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel23.Name = "lanveNiaLabel23";
            this.lanveNiaLabel23.Size = new System.Drawing.Size(117, 19);
            this.lanveNiaLabel23.TabIndex = 28;
            this.lanveNiaLabel23.Text = "Quellfeldliste";
            // 
            // cmdFullsize
            // 
            this.cmdFullsize.FlatAppearance.BorderSize = 0;
            this.cmdFullsize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cmdFullsize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cmdFullsize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFullsize.Image = ((System.Drawing.Image)(resources.GetObject("cmdFullsize.Image")));
            this.cmdFullsize.Location = new System.Drawing.Point(697, 5);
            this.cmdFullsize.Name = "cmdFullsize";
            this.cmdFullsize.Size = new System.Drawing.Size(46, 35);
            this.cmdFullsize.TabIndex = 36;
            this.cmdFullsize.UseVisualStyleBackColor = true;
            this.cmdFullsize.Click += new System.EventHandler(this.cmdFullsize_Click);
            // 
            // lblGrafikauswahl
            // 
            this.lblGrafikauswahl.AutoSize = true;
            this.lblGrafikauswahl.LabeledControl = null;
            this.lblGrafikauswahl.Location = new System.Drawing.Point(300, 6);
            this.lblGrafikauswahl.Name = "lblGrafikauswahl";
            this.lblGrafikauswahl.Size = new System.Drawing.Size(107, 14);
            this.lblGrafikauswahl.TabIndex = 38;
            this.lblGrafikauswahl.Text = "Für Grafikelement:";
            this.lblGrafikauswahl.Visible = false;
            // 
            // cmbGrafikauswahl
            // 
            this.cmbGrafikauswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrafikauswahl.FormattingEnabled = true;
            this.cmbGrafikauswahl.Items.AddRange(new object[] {
            "Gantt - Grafik",
            "Durchlauf - Grafik",
            "Ressourcen - Grafik"});
            this.cmbGrafikauswahl.Location = new System.Drawing.Point(412, 3);
            this.cmbGrafikauswahl.Name = "cmbGrafikauswahl";
            this.cmbGrafikauswahl.Size = new System.Drawing.Size(148, 22);
            this.cmbGrafikauswahl.TabIndex = 37;
            this.cmbGrafikauswahl.Visible = false;
            this.cmbGrafikauswahl.SelectedIndexChanged += new System.EventHandler(this.cmbGrafikauswahl_SelectedIndexChanged);
            // 
            // tabPagePool
            // 
            this.tabPagePool.Controls.Add(this.rtPooltext);
            this.tabPagePool.Location = new System.Drawing.Point(4, 38);
            this.tabPagePool.Name = "tabPagePool";
            this.tabPagePool.Size = new System.Drawing.Size(439, 407);
            this.tabPagePool.TabIndex = 7;
            this.tabPagePool.Text = "Pool";
            this.tabPagePool.UseVisualStyleBackColor = true;
            // 
            // rtPooltext
            // 
            this.rtPooltext.AllowDrop = true;
            this.rtPooltext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rtPooltext.ContentFormat = "text";
            this.rtPooltext.Location = new System.Drawing.Point(10, 6);
            this.rtPooltext.Name = "rtPooltext";
            this.rtPooltext.Size = new System.Drawing.Size(426, 110);
            this.rtPooltext.TabIndex = 13;
            // 
            // tabPageSchnellsuche
            // 
            this.tabPageSchnellsuche.Controls.Add(this.groupBox2);
            this.tabPageSchnellsuche.Controls.Add(this.groupBox1);
            this.tabPageSchnellsuche.HorizontalScrollbarBarColor = true;
            this.tabPageSchnellsuche.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSchnellsuche.HorizontalScrollbarSize = 7;
            this.tabPageSchnellsuche.Location = new System.Drawing.Point(4, 38);
            this.tabPageSchnellsuche.Name = "tabPageSchnellsuche";
            this.tabPageSchnellsuche.Size = new System.Drawing.Size(439, 407);
            this.tabPageSchnellsuche.TabIndex = 6;
            this.tabPageSchnellsuche.Text = "Suche";
            this.tabPageSchnellsuche.UseVisualStyleBackColor = true;
            this.tabPageSchnellsuche.VerticalScrollbarBarColor = true;
            this.tabPageSchnellsuche.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSchnellsuche.VerticalScrollbarSize = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtSuche);
            this.groupBox2.Location = new System.Drawing.Point(5, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 143);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Suche";
            // 
            // rtSuche
            // 
            this.rtSuche.AllowDrop = true;
            this.rtSuche.ContentFormat = "text";
            this.rtSuche.Location = new System.Drawing.Point(13, 21);
            this.rtSuche.Name = "rtSuche";
            this.rtSuche.Size = new System.Drawing.Size(411, 103);
            this.rtSuche.TabIndex = 14;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lanveNiaNumericUpDownSearchLength);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rtSchnellsuche);
            this.groupBox1.Location = new System.Drawing.Point(5, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 176);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Schnellsuche";
            // 
            // lanveNiaNumericUpDownSearchLength
            // 
            this.lanveNiaNumericUpDownSearchLength.ControlBOProperty = null;
            this.lanveNiaNumericUpDownSearchLength.Location = new System.Drawing.Point(149, 130);
            this.lanveNiaNumericUpDownSearchLength.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.lanveNiaNumericUpDownSearchLength.Name = "lanveNiaNumericUpDownSearchLength";
            this.lanveNiaNumericUpDownSearchLength.Size = new System.Drawing.Size(84, 22);
            this.lanveNiaNumericUpDownSearchLength.TabIndex = 17;
            this.lanveNiaNumericUpDownSearchLength.VorbelegungAktiv = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 14);
            this.label2.TabIndex = 16;
            this.label2.Text = "Feldlänge";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "BA-Nr. / Arb.posnr / ";
            // 
            // rtSchnellsuche
            // 
            this.rtSchnellsuche.AllowDrop = true;
            this.rtSchnellsuche.ContentFormat = "text";
            this.rtSchnellsuche.Location = new System.Drawing.Point(149, 21);
            this.rtSchnellsuche.Name = "rtSchnellsuche";
            this.rtSchnellsuche.Size = new System.Drawing.Size(275, 103);
            this.rtSchnellsuche.TabIndex = 14;
            // 
            // tabPageGesamt
            // 
            this.tabPageGesamt.Controls.Add(this.tabControlGesamt);
            this.tabPageGesamt.HorizontalScrollbarBarColor = true;
            this.tabPageGesamt.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageGesamt.HorizontalScrollbarSize = 7;
            this.tabPageGesamt.Location = new System.Drawing.Point(4, 38);
            this.tabPageGesamt.Name = "tabPageGesamt";
            this.tabPageGesamt.Size = new System.Drawing.Size(439, 407);
            this.tabPageGesamt.TabIndex = 5;
            this.tabPageGesamt.Text = "Gesamt";
            this.tabPageGesamt.UseVisualStyleBackColor = true;
            this.tabPageGesamt.VerticalScrollbarBarColor = true;
            this.tabPageGesamt.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageGesamt.VerticalScrollbarSize = 7;
            // 
            // tabControlGesamt
            // 
            this.tabControlGesamt.Controls.Add(this.tabPageGesamtGruppe);
            this.tabControlGesamt.Controls.Add(this.tabPageGesamtBetriebsauftrag);
            this.tabControlGesamt.Location = new System.Drawing.Point(3, 3);
            this.tabControlGesamt.Name = "tabControlGesamt";
            this.tabControlGesamt.SelectedIndex = 0;
            this.tabControlGesamt.Size = new System.Drawing.Size(433, 416);
            this.tabControlGesamt.TabIndex = 0;
            this.tabControlGesamt.UseSelectable = true;
            this.tabControlGesamt.SelectedIndexChanged += new System.EventHandler(this.tabControlGesamt_SelectedIndexChanged);
            // 
            // tabPageGesamtGruppe
            // 
            this.tabPageGesamtGruppe.Controls.Add(this.rtGesamtArtikel);
            this.tabPageGesamtGruppe.HorizontalScrollbarBarColor = true;
            this.tabPageGesamtGruppe.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageGesamtGruppe.HorizontalScrollbarSize = 7;
            this.tabPageGesamtGruppe.Location = new System.Drawing.Point(4, 38);
            this.tabPageGesamtGruppe.Name = "tabPageGesamtGruppe";
            this.tabPageGesamtGruppe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGesamtGruppe.Size = new System.Drawing.Size(425, 374);
            this.tabPageGesamtGruppe.TabIndex = 0;
            this.tabPageGesamtGruppe.Text = "Gruppe";
            this.tabPageGesamtGruppe.UseVisualStyleBackColor = true;
            this.tabPageGesamtGruppe.VerticalScrollbarBarColor = true;
            this.tabPageGesamtGruppe.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageGesamtGruppe.VerticalScrollbarSize = 7;
            // 
            // rtGesamtArtikel
            // 
            this.rtGesamtArtikel.AllowDrop = true;
            this.rtGesamtArtikel.ContentFormat = "text";
            this.rtGesamtArtikel.Location = new System.Drawing.Point(10, 6);
            this.rtGesamtArtikel.Name = "rtGesamtArtikel";
            this.rtGesamtArtikel.Size = new System.Drawing.Size(409, 110);
            this.rtGesamtArtikel.TabIndex = 15;
            // 
            // tabPageGesamtBetriebsauftrag
            // 
            this.tabPageGesamtBetriebsauftrag.Controls.Add(this.rtGesamtBetriebsauftrag);
            this.tabPageGesamtBetriebsauftrag.HorizontalScrollbarBarColor = true;
            this.tabPageGesamtBetriebsauftrag.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageGesamtBetriebsauftrag.HorizontalScrollbarSize = 7;
            this.tabPageGesamtBetriebsauftrag.Location = new System.Drawing.Point(4, 38);
            this.tabPageGesamtBetriebsauftrag.Name = "tabPageGesamtBetriebsauftrag";
            this.tabPageGesamtBetriebsauftrag.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGesamtBetriebsauftrag.Size = new System.Drawing.Size(425, 374);
            this.tabPageGesamtBetriebsauftrag.TabIndex = 1;
            this.tabPageGesamtBetriebsauftrag.Text = "Betriebsauftrag";
            this.tabPageGesamtBetriebsauftrag.UseVisualStyleBackColor = true;
            this.tabPageGesamtBetriebsauftrag.VerticalScrollbarBarColor = true;
            this.tabPageGesamtBetriebsauftrag.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageGesamtBetriebsauftrag.VerticalScrollbarSize = 7;
            // 
            // rtGesamtBetriebsauftrag
            // 
            this.rtGesamtBetriebsauftrag.AllowDrop = true;
            this.rtGesamtBetriebsauftrag.ContentFormat = "text";
            this.rtGesamtBetriebsauftrag.Location = new System.Drawing.Point(10, 6);
            this.rtGesamtBetriebsauftrag.Name = "rtGesamtBetriebsauftrag";
            this.rtGesamtBetriebsauftrag.Size = new System.Drawing.Size(409, 110);
            this.rtGesamtBetriebsauftrag.TabIndex = 14;
            // 
            // tabPageStruktur
            // 
            this.tabPageStruktur.Controls.Add(this.tabControlStruktur);
            this.tabPageStruktur.HorizontalScrollbarBarColor = true;
            this.tabPageStruktur.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageStruktur.HorizontalScrollbarSize = 7;
            this.tabPageStruktur.Location = new System.Drawing.Point(4, 38);
            this.tabPageStruktur.Name = "tabPageStruktur";
            this.tabPageStruktur.Size = new System.Drawing.Size(439, 407);
            this.tabPageStruktur.TabIndex = 4;
            this.tabPageStruktur.Text = "Struktur";
            this.tabPageStruktur.UseVisualStyleBackColor = true;
            this.tabPageStruktur.VerticalScrollbarBarColor = true;
            this.tabPageStruktur.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageStruktur.VerticalScrollbarSize = 7;
            // 
            // tabControlStruktur
            // 
            this.tabControlStruktur.Controls.Add(this.tabPageStrukturArtikel);
            this.tabControlStruktur.Controls.Add(this.tabPageStrukturBetriebsauftrag);
            this.tabControlStruktur.Location = new System.Drawing.Point(3, 3);
            this.tabControlStruktur.Name = "tabControlStruktur";
            this.tabControlStruktur.SelectedIndex = 0;
            this.tabControlStruktur.Size = new System.Drawing.Size(433, 416);
            this.tabControlStruktur.TabIndex = 1;
            this.tabControlStruktur.UseSelectable = true;
            this.tabControlStruktur.SelectedIndexChanged += new System.EventHandler(this.tabControlStruktur_SelectedIndexChanged);
            // 
            // tabPageStrukturArtikel
            // 
            this.tabPageStrukturArtikel.Controls.Add(this.rtStruktur);
            this.tabPageStrukturArtikel.HorizontalScrollbarBarColor = true;
            this.tabPageStrukturArtikel.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageStrukturArtikel.HorizontalScrollbarSize = 7;
            this.tabPageStrukturArtikel.Location = new System.Drawing.Point(4, 38);
            this.tabPageStrukturArtikel.Name = "tabPageStrukturArtikel";
            this.tabPageStrukturArtikel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStrukturArtikel.Size = new System.Drawing.Size(425, 374);
            this.tabPageStrukturArtikel.TabIndex = 0;
            this.tabPageStrukturArtikel.Text = "Artikel";
            this.tabPageStrukturArtikel.UseVisualStyleBackColor = true;
            this.tabPageStrukturArtikel.VerticalScrollbarBarColor = true;
            this.tabPageStrukturArtikel.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageStrukturArtikel.VerticalScrollbarSize = 7;
            // 
            // rtStruktur
            // 
            this.rtStruktur.AllowDrop = true;
            this.rtStruktur.ContentFormat = "text";
            this.rtStruktur.Location = new System.Drawing.Point(10, 6);
            this.rtStruktur.Name = "rtStruktur";
            this.rtStruktur.Size = new System.Drawing.Size(409, 110);
            this.rtStruktur.TabIndex = 15;
            // 
            // tabPageStrukturBetriebsauftrag
            // 
            this.tabPageStrukturBetriebsauftrag.Controls.Add(this.rtStrukturBetriebsauftrag);
            this.tabPageStrukturBetriebsauftrag.HorizontalScrollbarBarColor = true;
            this.tabPageStrukturBetriebsauftrag.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageStrukturBetriebsauftrag.HorizontalScrollbarSize = 7;
            this.tabPageStrukturBetriebsauftrag.Location = new System.Drawing.Point(4, 38);
            this.tabPageStrukturBetriebsauftrag.Name = "tabPageStrukturBetriebsauftrag";
            this.tabPageStrukturBetriebsauftrag.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStrukturBetriebsauftrag.Size = new System.Drawing.Size(425, 374);
            this.tabPageStrukturBetriebsauftrag.TabIndex = 1;
            this.tabPageStrukturBetriebsauftrag.Text = "Betriebsauftrag";
            this.tabPageStrukturBetriebsauftrag.UseVisualStyleBackColor = true;
            this.tabPageStrukturBetriebsauftrag.VerticalScrollbarBarColor = true;
            this.tabPageStrukturBetriebsauftrag.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageStrukturBetriebsauftrag.VerticalScrollbarSize = 7;
            // 
            // rtStrukturBetriebsauftrag
            // 
            this.rtStrukturBetriebsauftrag.AllowDrop = true;
            this.rtStrukturBetriebsauftrag.ContentFormat = "text";
            this.rtStrukturBetriebsauftrag.Location = new System.Drawing.Point(10, 6);
            this.rtStrukturBetriebsauftrag.Name = "rtStrukturBetriebsauftrag";
            this.rtStrukturBetriebsauftrag.Size = new System.Drawing.Size(409, 110);
            this.rtStrukturBetriebsauftrag.TabIndex = 14;
            // 
            // tabPageKostenstellen
            // 
            this.tabPageKostenstellen.Controls.Add(this.chkShowProzent);
            this.tabPageKostenstellen.Controls.Add(this.rtKostst);
            this.tabPageKostenstellen.HorizontalScrollbarBarColor = true;
            this.tabPageKostenstellen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageKostenstellen.HorizontalScrollbarSize = 7;
            this.tabPageKostenstellen.Location = new System.Drawing.Point(4, 38);
            this.tabPageKostenstellen.Name = "tabPageKostenstellen";
            this.tabPageKostenstellen.Size = new System.Drawing.Size(439, 407);
            this.tabPageKostenstellen.TabIndex = 2;
            this.tabPageKostenstellen.Text = "Kostenst.";
            this.tabPageKostenstellen.UseVisualStyleBackColor = true;
            this.tabPageKostenstellen.VerticalScrollbarBarColor = true;
            this.tabPageKostenstellen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageKostenstellen.VerticalScrollbarSize = 7;
            // 
            // chkShowProzent
            // 
            this.chkShowProzent.AutoSize = true;
            this.chkShowProzent.ControlBOProperty = "ProzentAnzeigeISTAGHide";
            this.chkShowProzent.Location = new System.Drawing.Point(10, 122);
            this.chkShowProzent.Name = "chkShowProzent";
            this.chkShowProzent.Size = new System.Drawing.Size(358, 18);
            this.chkShowProzent.TabIndex = 13;
            this.chkShowProzent.Text = "Prozentualer Fortschritt bei IST-Arbeitsgängen unterdrücken\r\n";
            this.chkShowProzent.UseVisualStyleBackColor = true;
            this.chkShowProzent.VorbelegungAktiv = false;
            // 
            // rtKostst
            // 
            this.rtKostst.AllowDrop = true;
            this.rtKostst.ContentFormat = "text";
            this.rtKostst.Location = new System.Drawing.Point(10, 6);
            this.rtKostst.Name = "rtKostst";
            this.rtKostst.Size = new System.Drawing.Size(426, 110);
            this.rtKostst.TabIndex = 12;
            // 
            // tabPageKostengruppen
            // 
            this.tabPageKostengruppen.Controls.Add(this.rtKostgru);
            this.tabPageKostengruppen.HorizontalScrollbarBarColor = true;
            this.tabPageKostengruppen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageKostengruppen.HorizontalScrollbarSize = 7;
            this.tabPageKostengruppen.Location = new System.Drawing.Point(4, 38);
            this.tabPageKostengruppen.Name = "tabPageKostengruppen";
            this.tabPageKostengruppen.Size = new System.Drawing.Size(439, 407);
            this.tabPageKostengruppen.TabIndex = 3;
            this.tabPageKostengruppen.Text = "Kostengru.";
            this.tabPageKostengruppen.UseVisualStyleBackColor = true;
            this.tabPageKostengruppen.VerticalScrollbarBarColor = true;
            this.tabPageKostengruppen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageKostengruppen.VerticalScrollbarSize = 7;
            // 
            // rtKostgru
            // 
            this.rtKostgru.AllowDrop = true;
            this.rtKostgru.ContentFormat = "text";
            this.rtKostgru.Location = new System.Drawing.Point(10, 6);
            this.rtKostgru.Name = "rtKostgru";
            this.rtKostgru.Size = new System.Drawing.Size(426, 110);
            this.rtKostgru.TabIndex = 13;
            // 
            // tabPageArbgangtexte
            // 
            this.tabPageArbgangtexte.Controls.Add(this.rtBalkentext);
            this.tabPageArbgangtexte.HorizontalScrollbarBarColor = true;
            this.tabPageArbgangtexte.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageArbgangtexte.HorizontalScrollbarSize = 7;
            this.tabPageArbgangtexte.Location = new System.Drawing.Point(4, 38);
            this.tabPageArbgangtexte.Name = "tabPageArbgangtexte";
            this.tabPageArbgangtexte.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArbgangtexte.Size = new System.Drawing.Size(439, 407);
            this.tabPageArbgangtexte.TabIndex = 1;
            this.tabPageArbgangtexte.Text = "Arb.gang";
            this.tabPageArbgangtexte.UseVisualStyleBackColor = true;
            this.tabPageArbgangtexte.VerticalScrollbarBarColor = true;
            this.tabPageArbgangtexte.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageArbgangtexte.VerticalScrollbarSize = 7;
            // 
            // rtBalkentext
            // 
            this.rtBalkentext.AllowDrop = true;
            this.rtBalkentext.ContentFormat = "text";
            this.rtBalkentext.Location = new System.Drawing.Point(10, 6);
            this.rtBalkentext.Name = "rtBalkentext";
            this.rtBalkentext.Size = new System.Drawing.Size(426, 110);
            this.rtBalkentext.TabIndex = 11;
            // 
            // tabControlTexts
            // 
            this.tabControlTexts.Controls.Add(this.tabPageArbgangtexte);
            this.tabControlTexts.Controls.Add(this.tabPageKostengruppen);
            this.tabControlTexts.Controls.Add(this.tabPageKostenstellen);
            this.tabControlTexts.Controls.Add(this.tabPageStruktur);
            this.tabControlTexts.Controls.Add(this.tabPageGesamt);
            this.tabControlTexts.Controls.Add(this.tabPageSchnellsuche);
            this.tabControlTexts.Controls.Add(this.tabPagePool);
            this.tabControlTexts.Location = new System.Drawing.Point(299, 27);
            this.tabControlTexts.Name = "tabControlTexts";
            this.tabControlTexts.SelectedIndex = 0;
            this.tabControlTexts.Size = new System.Drawing.Size(447, 449);
            this.tabControlTexts.TabIndex = 26;
            this.tabControlTexts.UseSelectable = true;
            this.tabControlTexts.SelectedIndexChanged += new System.EventHandler(this.tabControlTexts_SelectedIndexChanged);
            // 
            // lanveNiaBeschriftungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lblGrafikauswahl);
            this.Controls.Add(this.cmbGrafikauswahl);
            this.Controls.Add(this.cmdFullsize);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.tabControlTexts);
            this.Controls.Add(this.treeViewSource);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "lanveNiaBeschriftungen";
            this.Size = new System.Drawing.Size(746, 477);
            this.Load += new System.EventHandler(this.lanveNiaTooltipsBeschriftungen_Load);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabPagePool.ResumeLayout(false);
            this.tabPageSchnellsuche.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaNumericUpDownSearchLength)).EndInit();
            this.tabPageGesamt.ResumeLayout(false);
            this.tabControlGesamt.ResumeLayout(false);
            this.tabPageGesamtGruppe.ResumeLayout(false);
            this.tabPageGesamtBetriebsauftrag.ResumeLayout(false);
            this.tabPageStruktur.ResumeLayout(false);
            this.tabControlStruktur.ResumeLayout(false);
            this.tabPageStrukturArtikel.ResumeLayout(false);
            this.tabPageStrukturBetriebsauftrag.ResumeLayout(false);
            this.tabPageKostenstellen.ResumeLayout(false);
            this.tabPageKostenstellen.PerformLayout();
            this.tabPageKostengruppen.ResumeLayout(false);
            this.tabPageArbgangtexte.ResumeLayout(false);
            this.tabControlTexts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeViewSource;
        private System.Windows.Forms.Panel panel10;
        private lanveNiaLabel lanveNiaLabel23;
        private System.Windows.Forms.Button cmdFullsize;
        private lanveNiaCombobox cmbGrafikauswahl;
        private lanveNiaLabel lblGrafikauswahl;
        private System.Windows.Forms.TabPage tabPagePool;
        private ubRTFEditor rtPooltext;
        private lanveNiaMetroBaseTabPage tabPageSchnellsuche;
        private System.Windows.Forms.GroupBox groupBox2;
        private ubRTFEditor rtSuche;
        private System.Windows.Forms.GroupBox groupBox1;
        private lanveNiaNumericUpDown lanveNiaNumericUpDownSearchLength;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ubRTFEditor rtSchnellsuche;
        private lanveNiaMetroBaseTabPage tabPageGesamt;
        private lanveNiaMetroBaseTabControl tabControlGesamt;
        private lanveNiaMetroBaseTabPage tabPageGesamtGruppe;
        private ubRTFEditor rtGesamtArtikel;
        private lanveNiaMetroBaseTabPage tabPageGesamtBetriebsauftrag;
        private ubRTFEditor rtGesamtBetriebsauftrag;
        private lanveNiaMetroBaseTabPage tabPageStruktur;
        private lanveNiaMetroBaseTabControl tabControlStruktur;
        private lanveNiaMetroBaseTabPage tabPageStrukturArtikel;
        private ubRTFEditor rtStruktur;
        private lanveNiaMetroBaseTabPage tabPageStrukturBetriebsauftrag;
        private ubRTFEditor rtStrukturBetriebsauftrag;
        private lanveNiaMetroBaseTabPage tabPageKostenstellen;
        private lanveNiaCheckbox chkShowProzent;
        private ubRTFEditor rtKostst;
        private lanveNiaMetroBaseTabPage tabPageKostengruppen;
        private ubRTFEditor rtKostgru;
        private lanveNiaMetroBaseTabPage tabPageArbgangtexte;
        private ubRTFEditor rtBalkentext;
        private lanveNiaMetroBaseTabControl tabControlTexts;
    }
}
