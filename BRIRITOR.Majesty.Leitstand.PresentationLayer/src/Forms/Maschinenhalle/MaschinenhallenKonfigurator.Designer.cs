using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    partial class MaschinenhallenKonfigurator
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaschinenhallenKonfigurator));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Label", "Label.png");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Bild", "image.png");
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAdd = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaSplitContainer1 = new lanveNiaSplitContainer();
            this.lanveNiaBrowseGridMaschinenhallen = new lanveNiaBrowseGrid();
            this.tabControl1 = new lanveNiaMetroBaseTabControl();
            this.tabPage1 = new lanveNiaMetroBaseTabPage();
            this.panelWerkzeugauswahl = new System.Windows.Forms.Panel();
            this.wizardTabControlTools = new wizardTabControl();
            this.tabPageLabel = new lanveNiaMetroBaseTabPage();
            this.rtText = new ubRTFEditor();
            this.cmdVariablerText = new System.Windows.Forms.Button();
            this.lanveNiaLabel5 = new lanveNiaLabel(this.components);
            this.tabPageBild = new lanveNiaMetroBaseTabPage();
            this.cmdSelectImage = new System.Windows.Forms.Button();
            this.lanveNiaLabel6 = new lanveNiaLabel(this.components);
            this.txtBildpfad = new lanveNiaTextbox(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel3 = new lanveNiaLabel(this.components);
            this.listViewWerkzeuge = new System.Windows.Forms.ListView();
            this.panelMaschinenAuswahl = new System.Windows.Forms.Panel();
            this.chkFillBorderWithColor = new System.Windows.Forms.CheckBox();
            this.chkShowBorder = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel2 = new lanveNiaLabel(this.components);
            this.lanveNiaBrowseGridMaschinenAuswahl = new lanveNiaBrowseGrid();
            this.cmdHintergrund = new System.Windows.Forms.Button();
            this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
            this.lblTitle = new lanveNiaLabel(this.components);
            this.txtTitle = new lanveNiaTextbox(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainer1)).BeginInit();
            this.lanveNiaSplitContainer1.Panel1.SuspendLayout();
            this.lanveNiaSplitContainer1.Panel2.SuspendLayout();
            this.lanveNiaSplitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelWerkzeugauswahl.SuspendLayout();
            this.wizardTabControlTools.SuspendLayout();
            this.tabPageLabel.SuspendLayout();
            this.tabPageBild.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelMaschinenAuswahl.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Label.png");
            this.imageList.Images.SetKeyName(1, "line.png");
            this.imageList.Images.SetKeyName(2, "image.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAdd,
            this.tsSave,
            this.tsDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(453, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // tsAdd
            // 
            this.tsAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsAdd.Image")));
            this.tsAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAdd.Name = "tsAdd";
            this.tsAdd.Size = new System.Drawing.Size(23, 22);
            this.tsAdd.Text = "Neue Maschinenhalle";
            this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Maschinenhalle speichern";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsDelete.Image")));
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(23, 22);
            this.tsDelete.Text = "Maschinenhalle löschen";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // lanveNiaSplitContainer1
            // 
            this.lanveNiaSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainer1.Location = new System.Drawing.Point(0, 28);
            this.lanveNiaSplitContainer1.Name = "lanveNiaSplitContainer1";
            this.lanveNiaSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lanveNiaSplitContainer1.Panel1
            // 
            this.lanveNiaSplitContainer1.Panel1.Controls.Add(this.lanveNiaBrowseGridMaschinenhallen);
            // 
            // lanveNiaSplitContainer1.Panel2
            // 
            this.lanveNiaSplitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.lanveNiaSplitContainer1.SaveSplitterDistance = false;
            this.lanveNiaSplitContainer1.Size = new System.Drawing.Size(453, 763);
            this.lanveNiaSplitContainer1.SplitterDistance = 97;
            this.lanveNiaSplitContainer1.TabIndex = 3;
            // 
            // lanveNiaBrowseGridMaschinenhallen
            // 
            this.lanveNiaBrowseGridMaschinenhallen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridMaschinenhallen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridMaschinenhallen.GridPreference = "BrowseGridMaschinenhallen";
            this.lanveNiaBrowseGridMaschinenhallen.HideActRectangle = false;
            this.lanveNiaBrowseGridMaschinenhallen.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBrowseGridMaschinenhallen.Name = "lanveNiaBrowseGridMaschinenhallen";
            this.lanveNiaBrowseGridMaschinenhallen.PreventSetFocusOnMouseEnter = true;
            this.lanveNiaBrowseGridMaschinenhallen.RefList = null;
            this.lanveNiaBrowseGridMaschinenhallen.Size = new System.Drawing.Size(447, 90);
            this.lanveNiaBrowseGridMaschinenhallen.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(449, 656);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.UseSelectable = true;
            this.tabControl1.MouseEnter += new System.EventHandler(this.tabControl1_MouseEnter);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelWerkzeugauswahl);
            this.tabPage1.Controls.Add(this.panelMaschinenAuswahl);
            this.tabPage1.Controls.Add(this.cmdHintergrund);
            this.tabPage1.Controls.Add(this.lanveNiaLabel1);
            this.tabPage1.Controls.Add(this.lblTitle);
            this.tabPage1.Controls.Add(this.txtTitle);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(441, 614);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Konfiguration";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // panelWerkzeugauswahl
            // 
            this.panelWerkzeugauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWerkzeugauswahl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWerkzeugauswahl.Controls.Add(this.wizardTabControlTools);
            this.panelWerkzeugauswahl.Controls.Add(this.panel2);
            this.panelWerkzeugauswahl.Controls.Add(this.listViewWerkzeuge);
            this.panelWerkzeugauswahl.Location = new System.Drawing.Point(1, 282);
            this.panelWerkzeugauswahl.Name = "panelWerkzeugauswahl";
            this.panelWerkzeugauswahl.Size = new System.Drawing.Size(437, 325);
            this.panelWerkzeugauswahl.TabIndex = 44;
            // 
            // wizardTabControlTools
            // 
            this.wizardTabControlTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardTabControlTools.Controls.Add(this.tabPageLabel);
            this.wizardTabControlTools.Controls.Add(this.tabPageBild);
            this.wizardTabControlTools.Location = new System.Drawing.Point(5, 106);
            this.wizardTabControlTools.Multiline = true;
            this.wizardTabControlTools.Name = "wizardTabControlTools";
            this.wizardTabControlTools.SelectedIndex = 0;
            this.wizardTabControlTools.Size = new System.Drawing.Size(429, 216);
            this.wizardTabControlTools.TabIndex = 45;
            this.wizardTabControlTools.MouseEnter += new System.EventHandler(this.wizardTabControlTools_MouseEnter);
            // 
            // tabPageLabel
            // 
            this.tabPageLabel.Controls.Add(this.rtText);
            this.tabPageLabel.Controls.Add(this.cmdVariablerText);
            this.tabPageLabel.Controls.Add(this.lanveNiaLabel5);
            this.tabPageLabel.HorizontalScrollbarBarColor = true;
            this.tabPageLabel.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageLabel.HorizontalScrollbarSize = 10;
            this.tabPageLabel.Location = new System.Drawing.Point(4, 23);
            this.tabPageLabel.Name = "tabPageLabel";
            this.tabPageLabel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLabel.Size = new System.Drawing.Size(421, 189);
            this.tabPageLabel.TabIndex = 0;
            this.tabPageLabel.Text = "Label";
            this.tabPageLabel.UseVisualStyleBackColor = true;
            this.tabPageLabel.VerticalScrollbarBarColor = true;
            this.tabPageLabel.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageLabel.VerticalScrollbarSize = 10;
            // 
            // rtText
            // 
            this.rtText.AllowDrop = true;
            this.rtText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtText.ContentFormat = "rtf";
            this.rtText.Location = new System.Drawing.Point(67, 7);
            this.rtText.Name = "rtText";
            this.rtText.Size = new System.Drawing.Size(309, 176);
            this.rtText.TabIndex = 57;
            // 
            // cmdVariablerText
            // 
            this.cmdVariablerText.Location = new System.Drawing.Point(382, 160);
            this.cmdVariablerText.Name = "cmdVariablerText";
            this.cmdVariablerText.Size = new System.Drawing.Size(33, 23);
            this.cmdVariablerText.TabIndex = 56;
            this.cmdVariablerText.Text = "...";
            this.cmdVariablerText.UseVisualStyleBackColor = true;
            this.cmdVariablerText.Click += new System.EventHandler(this.cmdVariablerText_Click);
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(8, 10);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(33, 14);
            this.lanveNiaLabel5.TabIndex = 55;
            this.lanveNiaLabel5.Text = "Text";
            // 
            // tabPageBild
            // 
            this.tabPageBild.Controls.Add(this.cmdSelectImage);
            this.tabPageBild.Controls.Add(this.lanveNiaLabel6);
            this.tabPageBild.Controls.Add(this.txtBildpfad);
            this.tabPageBild.HorizontalScrollbarBarColor = true;
            this.tabPageBild.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageBild.HorizontalScrollbarSize = 10;
            this.tabPageBild.Location = new System.Drawing.Point(4, 23);
            this.tabPageBild.Name = "tabPageBild";
            this.tabPageBild.Size = new System.Drawing.Size(421, 189);
            this.tabPageBild.TabIndex = 2;
            this.tabPageBild.Text = "Bild";
            this.tabPageBild.UseVisualStyleBackColor = true;
            this.tabPageBild.VerticalScrollbarBarColor = true;
            this.tabPageBild.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageBild.VerticalScrollbarSize = 10;
            // 
            // cmdSelectImage
            // 
            this.cmdSelectImage.Location = new System.Drawing.Point(357, 7);
            this.cmdSelectImage.Name = "cmdSelectImage";
            this.cmdSelectImage.Size = new System.Drawing.Size(33, 23);
            this.cmdSelectImage.TabIndex = 62;
            this.cmdSelectImage.Text = "...";
            this.cmdSelectImage.UseVisualStyleBackColor = true;
            this.cmdSelectImage.Click += new System.EventHandler(this.cmdSelectImage_Click);
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(8, 10);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(25, 14);
            this.lanveNiaLabel6.TabIndex = 61;
            this.lanveNiaLabel6.Text = "Bild";
            // 
            // txtBildpfad
            // 
            this.txtBildpfad.ControlBOProperty = null;
            this.txtBildpfad.Location = new System.Drawing.Point(69, 7);
            this.txtBildpfad.Name = "txtBildpfad";
            this.txtBildpfad.Size = new System.Drawing.Size(282, 22);
            this.txtBildpfad.TabIndex = 60;
            this.txtBildpfad.VorbelegungAktiv = false;
            this.txtBildpfad.TextChanged += new System.EventHandler(this.txtBildpfad_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lanveNiaLabel3);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(438, 22);
            this.panel2.TabIndex = 44;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.Font = new System.Drawing.Font("Tahoma", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lanveNiaLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(145, 18);
            this.lanveNiaLabel3.TabIndex = 28;
            this.lanveNiaLabel3.Text = "Werkzeugauswahl";
            // 
            // listViewWerkzeuge
            // 
            this.listViewWerkzeuge.AllowDrop = true;
            this.listViewWerkzeuge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewWerkzeuge.HideSelection = false;
            this.listViewWerkzeuge.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listViewWerkzeuge.LargeImageList = this.imageList;
            this.listViewWerkzeuge.Location = new System.Drawing.Point(5, 28);
            this.listViewWerkzeuge.Name = "listViewWerkzeuge";
            this.listViewWerkzeuge.Size = new System.Drawing.Size(429, 77);
            this.listViewWerkzeuge.SmallImageList = this.imageList;
            this.listViewWerkzeuge.TabIndex = 43;
            this.listViewWerkzeuge.UseCompatibleStateImageBehavior = false;
            this.listViewWerkzeuge.View = System.Windows.Forms.View.SmallIcon;
            this.listViewWerkzeuge.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewWerkzeuge_ItemDrag);
            this.listViewWerkzeuge.SelectedIndexChanged += new System.EventHandler(this.listViewWerkzeuge_SelectedIndexChanged);
            this.listViewWerkzeuge.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewWerkzeuge_DragEnter);
            this.listViewWerkzeuge.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewWerkzeuge_DragOver);
            this.listViewWerkzeuge.MouseEnter += new System.EventHandler(this.listViewWerkzeuge_MouseEnter);
            // 
            // panelMaschinenAuswahl
            // 
            this.panelMaschinenAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMaschinenAuswahl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMaschinenAuswahl.Controls.Add(this.chkFillBorderWithColor);
            this.panelMaschinenAuswahl.Controls.Add(this.chkShowBorder);
            this.panelMaschinenAuswahl.Controls.Add(this.panel3);
            this.panelMaschinenAuswahl.Controls.Add(this.lanveNiaBrowseGridMaschinenAuswahl);
            this.panelMaschinenAuswahl.Location = new System.Drawing.Point(0, 76);
            this.panelMaschinenAuswahl.Name = "panelMaschinenAuswahl";
            this.panelMaschinenAuswahl.Size = new System.Drawing.Size(438, 200);
            this.panelMaschinenAuswahl.TabIndex = 40;
            // 
            // chkFillBorderWithColor
            // 
            this.chkFillBorderWithColor.AutoSize = true;
            this.chkFillBorderWithColor.Location = new System.Drawing.Point(7, 160);
            this.chkFillBorderWithColor.Name = "chkFillBorderWithColor";
            this.chkFillBorderWithColor.Size = new System.Drawing.Size(205, 18);
            this.chkFillBorderWithColor.TabIndex = 43;
            this.chkFillBorderWithColor.Text = "Rahmen mit Zustandsfarbe füllen";
            this.chkFillBorderWithColor.UseVisualStyleBackColor = true;
            this.chkFillBorderWithColor.CheckedChanged += new System.EventHandler(this.chkFillBorderWithColor_CheckedChanged);
            // 
            // chkShowBorder
            // 
            this.chkShowBorder.AutoSize = true;
            this.chkShowBorder.Location = new System.Drawing.Point(7, 136);
            this.chkShowBorder.Name = "chkShowBorder";
            this.chkShowBorder.Size = new System.Drawing.Size(122, 18);
            this.chkShowBorder.TabIndex = 42;
            this.chkShowBorder.Text = "Rahmen anzeigen";
            this.chkShowBorder.UseVisualStyleBackColor = true;
            this.chkShowBorder.CheckedChanged += new System.EventHandler(this.chkShowBorder_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lanveNiaLabel2);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(438, 22);
            this.panel3.TabIndex = 41;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lanveNiaLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(149, 18);
            this.lanveNiaLabel2.TabIndex = 28;
            this.lanveNiaLabel2.Text = "Maschinenauswahl";
            // 
            // lanveNiaBrowseGridMaschinenAuswahl
            // 
            this.lanveNiaBrowseGridMaschinenAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridMaschinenAuswahl.BrowseTableSetting = null;
            this.lanveNiaBrowseGridMaschinenAuswahl.GridPreference = "BrowseMaschinenMaschinenHallenKonfigurator";
            this.lanveNiaBrowseGridMaschinenAuswahl.HideActRectangle = false;
            this.lanveNiaBrowseGridMaschinenAuswahl.Location = new System.Drawing.Point(0, 22);
            this.lanveNiaBrowseGridMaschinenAuswahl.Name = "lanveNiaBrowseGridMaschinenAuswahl";
            this.lanveNiaBrowseGridMaschinenAuswahl.PreventSetFocusOnMouseEnter = true;
            this.lanveNiaBrowseGridMaschinenAuswahl.RefList = null;
            this.lanveNiaBrowseGridMaschinenAuswahl.Size = new System.Drawing.Size(438, 108);
            this.lanveNiaBrowseGridMaschinenAuswahl.TabIndex = 40;
            // 
            // cmdHintergrund
            // 
            this.cmdHintergrund.BackColor = System.Drawing.Color.LightGray;
            this.cmdHintergrund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHintergrund.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdHintergrund.Location = new System.Drawing.Point(124, 42);
            this.cmdHintergrund.Name = "cmdHintergrund";
            this.cmdHintergrund.Size = new System.Drawing.Size(26, 22);
            this.cmdHintergrund.TabIndex = 38;
            this.cmdHintergrund.UseVisualStyleBackColor = false;
            this.cmdHintergrund.Click += new System.EventHandler(this.cmdHintergrund_Click);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(18, 46);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(100, 14);
            this.lanveNiaLabel1.TabIndex = 2;
            this.lanveNiaLabel1.Text = "Hintergrundfarbe";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.LabeledControl = null;
            this.lblTitle.Location = new System.Drawing.Point(18, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(31, 14);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Titel";
            // 
            // txtTitle
            // 
            this.txtTitle.ControlBOProperty = null;
            this.txtTitle.Location = new System.Drawing.Point(124, 14);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(203, 22);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.VorbelegungAktiv = false;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // MaschinenhallenKonfigurator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(453, 791);
            this.Controls.Add(this.lanveNiaSplitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(469, 830);
            this.Name = "MaschinenhallenKonfigurator";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "MaschinenhallenKonfigurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaschinenhallenKonfigurator_FormClosing);
            this.MouseEnter += new System.EventHandler(this.MaschinenhallenKonfigurator_MouseEnter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.lanveNiaSplitContainer1.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainer1)).EndInit();
            this.lanveNiaSplitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panelWerkzeugauswahl.ResumeLayout(false);
            this.wizardTabControlTools.ResumeLayout(false);
            this.tabPageLabel.ResumeLayout(false);
            this.tabPageLabel.PerformLayout();
            this.tabPageBild.ResumeLayout(false);
            this.tabPageBild.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelMaschinenAuswahl.ResumeLayout(false);
            this.panelMaschinenAuswahl.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsAdd;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton tsDelete;
        private lanveNiaSplitContainer lanveNiaSplitContainer1;
        private lanveNiaBrowseGrid lanveNiaBrowseGridMaschinenhallen;
        private lanveNiaMetroBaseTabControl tabControl1;
        private lanveNiaMetroBaseTabPage tabPage1;
        private System.Windows.Forms.Panel panelWerkzeugauswahl;
        private wizardTabControl wizardTabControlTools;
        private lanveNiaMetroBaseTabPage tabPageLabel;
        private ubRTFEditor rtText;
        private System.Windows.Forms.Button cmdVariablerText;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaMetroBaseTabPage tabPageBild;
        private System.Windows.Forms.Button cmdSelectImage;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaTextbox txtBildpfad;
        private System.Windows.Forms.Panel panel2;
        private lanveNiaLabel lanveNiaLabel3;
        private System.Windows.Forms.ListView listViewWerkzeuge;
        private System.Windows.Forms.Panel panelMaschinenAuswahl;
        private System.Windows.Forms.CheckBox chkFillBorderWithColor;
        private System.Windows.Forms.CheckBox chkShowBorder;
        private System.Windows.Forms.Panel panel3;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaBrowseGrid lanveNiaBrowseGridMaschinenAuswahl;
        private System.Windows.Forms.Button cmdHintergrund;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaLabel lblTitle;
        private lanveNiaTextbox txtTitle;
    }
}
