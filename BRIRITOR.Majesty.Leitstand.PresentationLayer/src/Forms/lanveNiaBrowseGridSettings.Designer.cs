namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaBrowseGridSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaBrowseGridSettings));
            this.tabControlGridSettings = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPageAllgemein = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaSplitContainerGridSettingsAllgemein = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.treeViewBO = new System.Windows.Forms.TreeView();
            this.lanveNiaBrowseGrid = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.tabPageSortierung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaSplitContainerGridSettingsSortierung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBOTreeViewSortierung = new BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView();
            this.panelSortierung = new System.Windows.Forms.Panel();
            this.lanveNiaBrowseGridSortierung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsAddNewSortierung = new System.Windows.Forms.ToolStripButton();
            this.tsDeleteSortierung = new System.Windows.Forms.ToolStripButton();
            this.cmbOperatorSortierung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.chkNurTempSortierung = new System.Windows.Forms.CheckBox();
            this.tabPageFilter = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaSplitContainerGridSettingsFilter = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBOTreeViewFilter = new BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.lanveNiaBrowseGridFilter = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsNeuerFilter = new System.Windows.Forms.ToolStripButton();
            this.tsFilterLoeschen = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaLabel8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtFilterwert = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.cmbOperatorFilter = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.chkNurTempFilter = new System.Windows.Forms.CheckBox();
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageFarben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaSplitContainerGridSettingsFarben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBOTreeViewFarben = new BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView();
            this.tabControlFarbe = new System.Windows.Forms.TabControl();
            this.tabPageFarbe = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.chkNurFuerMaschine = new System.Windows.Forms.CheckBox();
            this.lanveNiaFarbenKostenstellenZuordnung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaFarbenKostenstellenZuordnung();
            this.chkNurZelle = new System.Windows.Forms.CheckBox();
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdSchriftFarbe = new System.Windows.Forms.Button();
            this.cmdHintergrundFarbe = new System.Windows.Forms.Button();
            this.chkNurTemp = new System.Windows.Forms.CheckBox();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmbOperatorFarbe = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.txtFarbenReferenzwert = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panelFarben = new System.Windows.Forms.Panel();
            this.lanveNiaBrowseGridFarben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsNeueFarbe = new System.Windows.Forms.ToolStripButton();
            this.tsAddAndBeding = new System.Windows.Forms.ToolStripButton();
            this.tsFarbeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsCmbEinstellungsvariante = new System.Windows.Forms.ToolStripComboBox();
            this.tslblEinstellungsvariante = new System.Windows.Forms.ToolStripLabel();
            this.tabControlGridSettings.SuspendLayout();
            this.tabPageAllgemein.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsAllgemein)).BeginInit();
            this.lanveNiaSplitContainerGridSettingsAllgemein.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsAllgemein.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsAllgemein.SuspendLayout();
            this.tabPageSortierung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsSortierung)).BeginInit();
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsSortierung.SuspendLayout();
            this.panelSortierung.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabPageFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsFilter)).BeginInit();
            this.lanveNiaSplitContainerGridSettingsFilter.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsFilter.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPageFarben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsFarben)).BeginInit();
            this.lanveNiaSplitContainerGridSettingsFarben.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsFarben.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerGridSettingsFarben.SuspendLayout();
            this.tabControlFarbe.SuspendLayout();
            this.tabPageFarbe.SuspendLayout();
            this.panelFarben.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlGridSettings
            // 
            this.tabControlGridSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlGridSettings.Controls.Add(this.tabPageAllgemein);
            this.tabControlGridSettings.Controls.Add(this.tabPageFarben);
            this.tabControlGridSettings.Controls.Add(this.tabPageSortierung);
            this.tabControlGridSettings.Controls.Add(this.tabPageFilter);
            this.tabControlGridSettings.Location = new System.Drawing.Point(26, 93);
            this.tabControlGridSettings.Name = "tabControlGridSettings";
            this.tabControlGridSettings.SelectedIndex = 3;
            this.tabControlGridSettings.Size = new System.Drawing.Size(989, 570);
            this.tabControlGridSettings.TabIndex = 2;
            this.tabControlGridSettings.UseSelectable = true;
            // 
            // tabPageAllgemein
            // 
            this.tabPageAllgemein.Controls.Add(this.lanveNiaSplitContainerGridSettingsAllgemein);
            this.tabPageAllgemein.HorizontalScrollbarBarColor = true;
            this.tabPageAllgemein.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageAllgemein.HorizontalScrollbarSize = 10;
            this.tabPageAllgemein.Location = new System.Drawing.Point(4, 38);
            this.tabPageAllgemein.Name = "tabPageAllgemein";
            this.tabPageAllgemein.Size = new System.Drawing.Size(981, 528);
            this.tabPageAllgemein.TabIndex = 2;
            this.tabPageAllgemein.Text = "Allgemein";
            this.tabPageAllgemein.UseVisualStyleBackColor = true;
            this.tabPageAllgemein.VerticalScrollbarBarColor = true;
            this.tabPageAllgemein.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageAllgemein.VerticalScrollbarSize = 10;
            // 
            // lanveNiaSplitContainerGridSettingsAllgemein
            // 
            this.lanveNiaSplitContainerGridSettingsAllgemein.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainerGridSettingsAllgemein.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerGridSettingsAllgemein.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaSplitContainerGridSettingsAllgemein.Name = "lanveNiaSplitContainerGridSettingsAllgemein";
            this.lanveNiaSplitContainerGridSettingsAllgemein.Panel1.Controls.Add(this.treeViewBO);
            this.lanveNiaSplitContainerGridSettingsAllgemein.Panel2.Controls.Add(this.lanveNiaBrowseGrid);
            this.lanveNiaSplitContainerGridSettingsAllgemein.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerGridSettingsAllgemein.Size = new System.Drawing.Size(978, 522);
            this.lanveNiaSplitContainerGridSettingsAllgemein.SplitterDistance = 358;
            this.lanveNiaSplitContainerGridSettingsAllgemein.TabIndex = 4;
            // 
            // treeViewBO
            // 
            this.treeViewBO.AllowDrop = true;
            this.treeViewBO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewBO.Location = new System.Drawing.Point(3, 3);
            this.treeViewBO.Name = "treeViewBO";
            this.treeViewBO.Size = new System.Drawing.Size(348, 514);
            this.treeViewBO.TabIndex = 8;
            this.treeViewBO.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewBOBeforeExpand);
            this.treeViewBO.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeViewBOItemDrag);
            this.treeViewBO.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeViewBODragEnter);
            this.treeViewBO.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeViewBODragEnter);
            this.treeViewBO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeViewBOKeyDown);
            // 
            // lanveNiaBrowseGrid
            // 
            this.lanveNiaBrowseGrid.AllowDrop = true;
            this.lanveNiaBrowseGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGrid.BrowseTableSetting = null;
            this.lanveNiaBrowseGrid.GridPreference = "TabellensettingsForm";
            this.lanveNiaBrowseGrid.HideActRectangle = false;
            this.lanveNiaBrowseGrid.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBrowseGrid.Name = "lanveNiaBrowseGrid";
            this.lanveNiaBrowseGrid.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGrid.RefList = null;
            this.lanveNiaBrowseGrid.Size = new System.Drawing.Size(608, 514);
            this.lanveNiaBrowseGrid.TabIndex = 7;
            // 
            // tabPageSortierung
            // 
            this.tabPageSortierung.Controls.Add(this.lanveNiaSplitContainerGridSettingsSortierung);
            this.tabPageSortierung.HorizontalScrollbarBarColor = true;
            this.tabPageSortierung.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSortierung.HorizontalScrollbarSize = 10;
            this.tabPageSortierung.Location = new System.Drawing.Point(4, 38);
            this.tabPageSortierung.Name = "tabPageSortierung";
            this.tabPageSortierung.Size = new System.Drawing.Size(981, 528);
            this.tabPageSortierung.TabIndex = 5;
            this.tabPageSortierung.Text = "Sortierung";
            this.tabPageSortierung.UseVisualStyleBackColor = true;
            this.tabPageSortierung.VerticalScrollbarBarColor = true;
            this.tabPageSortierung.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSortierung.VerticalScrollbarSize = 10;
            // 
            // lanveNiaSplitContainerGridSettingsSortierung
            // 
            this.lanveNiaSplitContainerGridSettingsSortierung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainerGridSettingsSortierung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerGridSettingsSortierung.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaSplitContainerGridSettingsSortierung.Name = "lanveNiaSplitContainerGridSettingsSortierung";
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel1.Controls.Add(this.lanveNiaBOTreeViewSortierung);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.Controls.Add(this.panelSortierung);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.Controls.Add(this.cmbOperatorSortierung);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.Controls.Add(this.lanveNiaLabel3);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.Controls.Add(this.chkNurTempSortierung);
            this.lanveNiaSplitContainerGridSettingsSortierung.SaveSplitterDistance = false;
            this.lanveNiaSplitContainerGridSettingsSortierung.Size = new System.Drawing.Size(978, 522);
            this.lanveNiaSplitContainerGridSettingsSortierung.SplitterDistance = 358;
            this.lanveNiaSplitContainerGridSettingsSortierung.TabIndex = 35;
            // 
            // lanveNiaBOTreeViewSortierung
            // 
            this.lanveNiaBOTreeViewSortierung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBOTreeViewSortierung.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBOTreeViewSortierung.Name = "lanveNiaBOTreeViewSortierung";
            this.lanveNiaBOTreeViewSortierung.Size = new System.Drawing.Size(348, 514);
            this.lanveNiaBOTreeViewSortierung.TabIndex = 30;
            // 
            // panelSortierung
            // 
            this.panelSortierung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSortierung.Controls.Add(this.lanveNiaBrowseGridSortierung);
            this.panelSortierung.Controls.Add(this.toolStrip4);
            this.panelSortierung.Location = new System.Drawing.Point(3, 3);
            this.panelSortierung.Name = "panelSortierung";
            this.panelSortierung.Size = new System.Drawing.Size(608, 362);
            this.panelSortierung.TabIndex = 31;
            // 
            // lanveNiaBrowseGridSortierung
            // 
            this.lanveNiaBrowseGridSortierung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridSortierung.BrowseTableSetting = null;
            this.lanveNiaBrowseGridSortierung.GridPreference = "SortierungsManagerAktiveSortierung";
            this.lanveNiaBrowseGridSortierung.HideActRectangle = false;
            this.lanveNiaBrowseGridSortierung.Location = new System.Drawing.Point(3, 28);
            this.lanveNiaBrowseGridSortierung.Name = "lanveNiaBrowseGridSortierung";
            this.lanveNiaBrowseGridSortierung.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridSortierung.RefList = null;
            this.lanveNiaBrowseGridSortierung.Size = new System.Drawing.Size(602, 331);
            this.lanveNiaBrowseGridSortierung.TabIndex = 26;
            // 
            // toolStrip4
            // 
            this.toolStrip4.BackColor = System.Drawing.Color.White;
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddNewSortierung,
            this.tsDeleteSortierung});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(608, 25);
            this.toolStrip4.TabIndex = 1;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsAddNewSortierung
            // 
            this.tsAddNewSortierung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddNewSortierung.Image = ((System.Drawing.Image)(resources.GetObject("tsAddNewSortierung.Image")));
            this.tsAddNewSortierung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddNewSortierung.Name = "tsAddNewSortierung";
            this.tsAddNewSortierung.Size = new System.Drawing.Size(23, 22);
            this.tsAddNewSortierung.Text = "Neuen Filter anlegen";
            this.tsAddNewSortierung.Click += new System.EventHandler(this.TsAddNewSortierungClick);
            // 
            // tsDeleteSortierung
            // 
            this.tsDeleteSortierung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDeleteSortierung.Image = ((System.Drawing.Image)(resources.GetObject("tsDeleteSortierung.Image")));
            this.tsDeleteSortierung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDeleteSortierung.Name = "tsDeleteSortierung";
            this.tsDeleteSortierung.Size = new System.Drawing.Size(23, 22);
            this.tsDeleteSortierung.Text = "Ausgewählten Filter löschen";
            this.tsDeleteSortierung.Click += new System.EventHandler(this.TsDeleteSortierungClick);
            // 
            // cmbOperatorSortierung
            // 
            this.cmbOperatorSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorSortierung.FormattingEnabled = true;
            this.cmbOperatorSortierung.Location = new System.Drawing.Point(110, 371);
            this.cmbOperatorSortierung.Name = "cmbOperatorSortierung";
            this.cmbOperatorSortierung.Size = new System.Drawing.Size(110, 22);
            this.cmbOperatorSortierung.TabIndex = 32;
            this.cmbOperatorSortierung.SelectedIndexChanged += new System.EventHandler(this.CmbOperatorSortierungSelectedIndexChanged);
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(3, 374);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(75, 14);
            this.lanveNiaLabel3.TabIndex = 33;
            this.lanveNiaLabel3.Text = "Reihenfolge:";
            // 
            // chkNurTempSortierung
            // 
            this.chkNurTempSortierung.AutoSize = true;
            this.chkNurTempSortierung.Location = new System.Drawing.Point(111, 399);
            this.chkNurTempSortierung.Name = "chkNurTempSortierung";
            this.chkNurTempSortierung.Size = new System.Drawing.Size(167, 18);
            this.chkNurTempSortierung.TabIndex = 34;
            this.chkNurTempSortierung.Text = "Nur temporäre Sortierung";
            this.chkNurTempSortierung.UseVisualStyleBackColor = true;
            this.chkNurTempSortierung.CheckedChanged += new System.EventHandler(this.ChkNurTempSortierungCheckedChanged);
            // 
            // tabPageFilter
            // 
            this.tabPageFilter.Controls.Add(this.lanveNiaSplitContainerGridSettingsFilter);
            this.tabPageFilter.HorizontalScrollbarBarColor = true;
            this.tabPageFilter.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageFilter.HorizontalScrollbarSize = 10;
            this.tabPageFilter.Location = new System.Drawing.Point(4, 38);
            this.tabPageFilter.Name = "tabPageFilter";
            this.tabPageFilter.Size = new System.Drawing.Size(981, 528);
            this.tabPageFilter.TabIndex = 3;
            this.tabPageFilter.Text = "Filter";
            this.tabPageFilter.UseVisualStyleBackColor = true;
            this.tabPageFilter.VerticalScrollbarBarColor = true;
            this.tabPageFilter.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageFilter.VerticalScrollbarSize = 10;
            // 
            // lanveNiaSplitContainerGridSettingsFilter
            // 
            this.lanveNiaSplitContainerGridSettingsFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainerGridSettingsFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerGridSettingsFilter.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaSplitContainerGridSettingsFilter.Name = "lanveNiaSplitContainerGridSettingsFilter";
            this.lanveNiaSplitContainerGridSettingsFilter.Panel1.Controls.Add(this.lanveNiaBOTreeViewFilter);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.Controls.Add(this.panelFilter);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.Controls.Add(this.lanveNiaLabel8);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.Controls.Add(this.txtFilterwert);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.Controls.Add(this.cmbOperatorFilter);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.Controls.Add(this.chkNurTempFilter);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.Controls.Add(this.lanveNiaLabel7);
            this.lanveNiaSplitContainerGridSettingsFilter.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerGridSettingsFilter.Size = new System.Drawing.Size(975, 522);
            this.lanveNiaSplitContainerGridSettingsFilter.SplitterDistance = 358;
            this.lanveNiaSplitContainerGridSettingsFilter.TabIndex = 57;
            // 
            // lanveNiaBOTreeViewFilter
            // 
            this.lanveNiaBOTreeViewFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBOTreeViewFilter.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBOTreeViewFilter.Name = "lanveNiaBOTreeViewFilter";
            this.lanveNiaBOTreeViewFilter.Size = new System.Drawing.Size(348, 514);
            this.lanveNiaBOTreeViewFilter.TabIndex = 29;
            // 
            // panelFilter
            // 
            this.panelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFilter.Controls.Add(this.lanveNiaBrowseGridFilter);
            this.panelFilter.Controls.Add(this.toolStrip2);
            this.panelFilter.Location = new System.Drawing.Point(3, 3);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(605, 362);
            this.panelFilter.TabIndex = 56;
            // 
            // lanveNiaBrowseGridFilter
            // 
            this.lanveNiaBrowseGridFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridFilter.BrowseTableSetting = null;
            this.lanveNiaBrowseGridFilter.GridPreference = "FilterManagerAktiveFilter";
            this.lanveNiaBrowseGridFilter.HideActRectangle = false;
            this.lanveNiaBrowseGridFilter.Location = new System.Drawing.Point(3, 28);
            this.lanveNiaBrowseGridFilter.Name = "lanveNiaBrowseGridFilter";
            this.lanveNiaBrowseGridFilter.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridFilter.RefList = null;
            this.lanveNiaBrowseGridFilter.Size = new System.Drawing.Size(599, 331);
            this.lanveNiaBrowseGridFilter.TabIndex = 25;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNeuerFilter,
            this.tsFilterLoeschen});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(605, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsNeuerFilter
            // 
            this.tsNeuerFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNeuerFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsNeuerFilter.Image")));
            this.tsNeuerFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNeuerFilter.Name = "tsNeuerFilter";
            this.tsNeuerFilter.Size = new System.Drawing.Size(23, 22);
            this.tsNeuerFilter.Text = "Neuen Filter anlegen";
            this.tsNeuerFilter.Click += new System.EventHandler(this.TsNeuerFilterClick);
            // 
            // tsFilterLoeschen
            // 
            this.tsFilterLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFilterLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("tsFilterLoeschen.Image")));
            this.tsFilterLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFilterLoeschen.Name = "tsFilterLoeschen";
            this.tsFilterLoeschen.Size = new System.Drawing.Size(23, 22);
            this.tsFilterLoeschen.Text = "Ausgewählten Filter löschen";
            this.tsFilterLoeschen.Click += new System.EventHandler(this.TsFilterLoeschenClick);
            // 
            // lanveNiaLabel8
            // 
            this.lanveNiaLabel8.AutoSize = true;
            this.lanveNiaLabel8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel8.LabeledControl = null;
            this.lanveNiaLabel8.Location = new System.Drawing.Point(3, 405);
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            this.lanveNiaLabel8.Size = new System.Drawing.Size(63, 14);
            this.lanveNiaLabel8.TabIndex = 24;
            this.lanveNiaLabel8.Text = "Filterwert:";
            // 
            // txtFilterwert
            // 
            this.txtFilterwert.ControlBOProperty = null;
            this.txtFilterwert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilterwert.Location = new System.Drawing.Point(111, 402);
            this.txtFilterwert.Name = "txtFilterwert";
            this.txtFilterwert.Size = new System.Drawing.Size(397, 22);
            this.txtFilterwert.TabIndex = 25;
            this.txtFilterwert.VorbelegungAktiv = false;
            this.txtFilterwert.TextChanged += new System.EventHandler(this.TxtFilterwertTextChanged);
            // 
            // cmbOperatorFilter
            // 
            this.cmbOperatorFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorFilter.FormattingEnabled = true;
            this.cmbOperatorFilter.Items.AddRange(new object[] {
            "=",
            "!=",
            ">",
            ">=",
            "<",
            "<=",
            "*Filterwert",
            "Filterwert*",
            "*Filterwert*"});
            this.cmbOperatorFilter.Location = new System.Drawing.Point(111, 371);
            this.cmbOperatorFilter.Name = "cmbOperatorFilter";
            this.cmbOperatorFilter.Size = new System.Drawing.Size(110, 22);
            this.cmbOperatorFilter.TabIndex = 26;
            this.cmbOperatorFilter.SelectedIndexChanged += new System.EventHandler(this.CmbOperatorFilterSelectedIndexChanged);
            // 
            // chkNurTempFilter
            // 
            this.chkNurTempFilter.AutoSize = true;
            this.chkNurTempFilter.Location = new System.Drawing.Point(111, 430);
            this.chkNurTempFilter.Name = "chkNurTempFilter";
            this.chkNurTempFilter.Size = new System.Drawing.Size(140, 18);
            this.chkNurTempFilter.TabIndex = 28;
            this.chkNurTempFilter.Text = "Nur temporärer Filter";
            this.chkNurTempFilter.UseVisualStyleBackColor = true;
            this.chkNurTempFilter.CheckedChanged += new System.EventHandler(this.ChkNurTempFilterCheckedChanged);
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.LabeledControl = null;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(3, 374);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(60, 14);
            this.lanveNiaLabel7.TabIndex = 27;
            this.lanveNiaLabel7.Text = "Operator:";
            // 
            // tabPageFarben
            // 
            this.tabPageFarben.Controls.Add(this.lanveNiaSplitContainerGridSettingsFarben);
            this.tabPageFarben.HorizontalScrollbarBarColor = true;
            this.tabPageFarben.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageFarben.HorizontalScrollbarSize = 10;
            this.tabPageFarben.Location = new System.Drawing.Point(4, 38);
            this.tabPageFarben.Name = "tabPageFarben";
            this.tabPageFarben.Size = new System.Drawing.Size(981, 528);
            this.tabPageFarben.TabIndex = 4;
            this.tabPageFarben.Text = "Farben";
            this.tabPageFarben.UseVisualStyleBackColor = true;
            this.tabPageFarben.VerticalScrollbarBarColor = true;
            this.tabPageFarben.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageFarben.VerticalScrollbarSize = 10;
            // 
            // lanveNiaSplitContainerGridSettingsFarben
            // 
            this.lanveNiaSplitContainerGridSettingsFarben.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainerGridSettingsFarben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerGridSettingsFarben.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaSplitContainerGridSettingsFarben.Name = "lanveNiaSplitContainerGridSettingsFarben";
            this.lanveNiaSplitContainerGridSettingsFarben.Panel1.Controls.Add(this.lanveNiaBOTreeViewFarben);
            this.lanveNiaSplitContainerGridSettingsFarben.Panel2.Controls.Add(this.tabControlFarbe);
            this.lanveNiaSplitContainerGridSettingsFarben.Panel2.Controls.Add(this.panelFarben);
            this.lanveNiaSplitContainerGridSettingsFarben.SaveSplitterDistance = true;
            this.lanveNiaSplitContainerGridSettingsFarben.Size = new System.Drawing.Size(978, 522);
            this.lanveNiaSplitContainerGridSettingsFarben.SplitterDistance = 358;
            this.lanveNiaSplitContainerGridSettingsFarben.TabIndex = 57;
            // 
            // lanveNiaBOTreeViewFarben
            // 
            this.lanveNiaBOTreeViewFarben.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBOTreeViewFarben.Location = new System.Drawing.Point(3, 3);
            this.lanveNiaBOTreeViewFarben.Name = "lanveNiaBOTreeViewFarben";
            this.lanveNiaBOTreeViewFarben.Size = new System.Drawing.Size(348, 514);
            this.lanveNiaBOTreeViewFarben.TabIndex = 54;
            // 
            // tabControlFarbe
            // 
            this.tabControlFarbe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlFarbe.Controls.Add(this.tabPageFarbe);
            this.tabControlFarbe.Location = new System.Drawing.Point(3, 192);
            this.tabControlFarbe.Name = "tabControlFarbe";
            this.tabControlFarbe.SelectedIndex = 0;
            this.tabControlFarbe.Size = new System.Drawing.Size(608, 325);
            this.tabControlFarbe.TabIndex = 56;
            this.tabControlFarbe.SelectedIndexChanged += new System.EventHandler(this.TabControlFarbeSelectedIndexChanged);
            // 
            // tabPageFarbe
            // 
            this.tabPageFarbe.Controls.Add(this.chkNurFuerMaschine);
            this.tabPageFarbe.Controls.Add(this.lanveNiaFarbenKostenstellenZuordnung);
            this.tabPageFarbe.Controls.Add(this.chkNurZelle);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel5);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel4);
            this.tabPageFarbe.Controls.Add(this.cmdSchriftFarbe);
            this.tabPageFarbe.Controls.Add(this.cmdHintergrundFarbe);
            this.tabPageFarbe.Controls.Add(this.chkNurTemp);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel2);
            this.tabPageFarbe.Controls.Add(this.cmbOperatorFarbe);
            this.tabPageFarbe.Controls.Add(this.txtFarbenReferenzwert);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel1);
            this.tabPageFarbe.HorizontalScrollbarBarColor = true;
            this.tabPageFarbe.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageFarbe.HorizontalScrollbarSize = 10;
            this.tabPageFarbe.Location = new System.Drawing.Point(4, 23);
            this.tabPageFarbe.Name = "tabPageFarbe";
            this.tabPageFarbe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFarbe.Size = new System.Drawing.Size(600, 298);
            this.tabPageFarbe.TabIndex = 0;
            this.tabPageFarbe.Text = "Farbe";
            this.tabPageFarbe.UseVisualStyleBackColor = true;
            this.tabPageFarbe.VerticalScrollbarBarColor = true;
            this.tabPageFarbe.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageFarbe.VerticalScrollbarSize = 10;
            // 
            // chkNurFuerMaschine
            // 
            this.chkNurFuerMaschine.AutoSize = true;
            this.chkNurFuerMaschine.Location = new System.Drawing.Point(19, 141);
            this.chkNurFuerMaschine.Name = "chkNurFuerMaschine";
            this.chkNurFuerMaschine.Size = new System.Drawing.Size(121, 18);
            this.chkNurFuerMaschine.TabIndex = 65;
            this.chkNurFuerMaschine.Text = "Nur für Maschine:";
            this.chkNurFuerMaschine.UseVisualStyleBackColor = true;
            this.chkNurFuerMaschine.CheckedChanged += new System.EventHandler(this.ChkNurFuerMaschineCheckedChanged);
            // 
            // lanveNiaFarbenKostenstellenZuordnung
            // 
            this.lanveNiaFarbenKostenstellenZuordnung.AllowDrop = true;
            this.lanveNiaFarbenKostenstellenZuordnung.Enabled = false;
            this.lanveNiaFarbenKostenstellenZuordnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaFarbenKostenstellenZuordnung.Location = new System.Drawing.Point(142, 141);
            this.lanveNiaFarbenKostenstellenZuordnung.Name = "lanveNiaFarbenKostenstellenZuordnung";
            this.lanveNiaFarbenKostenstellenZuordnung.Size = new System.Drawing.Size(397, 128);
            this.lanveNiaFarbenKostenstellenZuordnung.TabIndex = 64;
            // 
            // chkNurZelle
            // 
            this.chkNurZelle.AutoSize = true;
            this.chkNurZelle.Location = new System.Drawing.Point(142, 93);
            this.chkNurZelle.Name = "chkNurZelle";
            this.chkNurZelle.Size = new System.Drawing.Size(129, 18);
            this.chkNurZelle.TabIndex = 63;
            this.chkNurZelle.Text = "Nur Zelle einfärben";
            this.chkNurZelle.UseVisualStyleBackColor = true;
            this.chkNurZelle.CheckedChanged += new System.EventHandler(this.ChkNurZelleCheckedChanged);
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(176, 69);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(46, 14);
            this.lanveNiaLabel5.TabIndex = 62;
            this.lanveNiaLabel5.Text = "Schrift:";
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.AutoSize = true;
            this.lanveNiaLabel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel4.LabeledControl = null;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(16, 69);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(76, 14);
            this.lanveNiaLabel4.TabIndex = 61;
            this.lanveNiaLabel4.Text = "Hintergrund:";
            // 
            // cmdSchriftFarbe
            // 
            this.cmdSchriftFarbe.BackColor = System.Drawing.Color.Transparent;
            this.cmdSchriftFarbe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSchriftFarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdSchriftFarbe.Location = new System.Drawing.Point(226, 65);
            this.cmdSchriftFarbe.Name = "cmdSchriftFarbe";
            this.cmdSchriftFarbe.Size = new System.Drawing.Size(26, 22);
            this.cmdSchriftFarbe.TabIndex = 60;
            this.cmdSchriftFarbe.UseVisualStyleBackColor = false;
            this.cmdSchriftFarbe.Click += new System.EventHandler(this.CmdSchriftFarbeClick);
            // 
            // cmdHintergrundFarbe
            // 
            this.cmdHintergrundFarbe.BackColor = System.Drawing.Color.Transparent;
            this.cmdHintergrundFarbe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHintergrundFarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdHintergrundFarbe.Location = new System.Drawing.Point(142, 65);
            this.cmdHintergrundFarbe.Name = "cmdHintergrundFarbe";
            this.cmdHintergrundFarbe.Size = new System.Drawing.Size(26, 22);
            this.cmdHintergrundFarbe.TabIndex = 59;
            this.cmdHintergrundFarbe.UseVisualStyleBackColor = false;
            this.cmdHintergrundFarbe.Click += new System.EventHandler(this.CmdHintergrundFarbeClick);
            // 
            // chkNurTemp
            // 
            this.chkNurTemp.AutoSize = true;
            this.chkNurTemp.Location = new System.Drawing.Point(142, 117);
            this.chkNurTemp.Name = "chkNurTemp";
            this.chkNurTemp.Size = new System.Drawing.Size(140, 18);
            this.chkNurTemp.TabIndex = 58;
            this.chkNurTemp.Text = "Nur temporäre Farbe";
            this.chkNurTemp.UseVisualStyleBackColor = true;
            this.chkNurTemp.CheckedChanged += new System.EventHandler(this.ChkNurTempCheckedChanged);
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(16, 9);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(60, 14);
            this.lanveNiaLabel2.TabIndex = 57;
            this.lanveNiaLabel2.Text = "Operator:";
            // 
            // cmbOperatorFarbe
            // 
            this.cmbOperatorFarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorFarbe.FormattingEnabled = true;
            this.cmbOperatorFarbe.Items.AddRange(new object[] {
            "=",
            "!=",
            ">",
            ">=",
            "<",
            "<=",
            "*Filterwert",
            "Filterwert*",
            "*Filterwert*"});
            this.cmbOperatorFarbe.Location = new System.Drawing.Point(142, 6);
            this.cmbOperatorFarbe.Name = "cmbOperatorFarbe";
            this.cmbOperatorFarbe.Size = new System.Drawing.Size(110, 22);
            this.cmbOperatorFarbe.TabIndex = 56;
            this.cmbOperatorFarbe.SelectedIndexChanged += new System.EventHandler(this.CmbOperatorFarbeSelectedIndexChanged);
            // 
            // txtFarbenReferenzwert
            // 
            this.txtFarbenReferenzwert.ControlBOProperty = null;
            this.txtFarbenReferenzwert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFarbenReferenzwert.Location = new System.Drawing.Point(142, 37);
            this.txtFarbenReferenzwert.Name = "txtFarbenReferenzwert";
            this.txtFarbenReferenzwert.Size = new System.Drawing.Size(397, 22);
            this.txtFarbenReferenzwert.TabIndex = 55;
            this.txtFarbenReferenzwert.VorbelegungAktiv = false;
            this.txtFarbenReferenzwert.TextChanged += new System.EventHandler(this.TxtFarbenReferenzwertTextChanged);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(16, 40);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(85, 14);
            this.lanveNiaLabel1.TabIndex = 54;
            this.lanveNiaLabel1.Text = "Referenzwert:";
            // 
            // panelFarben
            // 
            this.panelFarben.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFarben.Controls.Add(this.lanveNiaBrowseGridFarben);
            this.panelFarben.Controls.Add(this.toolStrip3);
            this.panelFarben.Location = new System.Drawing.Point(3, 4);
            this.panelFarben.Name = "panelFarben";
            this.panelFarben.Size = new System.Drawing.Size(608, 182);
            this.panelFarben.TabIndex = 55;
            // 
            // lanveNiaBrowseGridFarben
            // 
            this.lanveNiaBrowseGridFarben.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridFarben.BrowseTableSetting = null;
            this.lanveNiaBrowseGridFarben.GridPreference = "FilterManagerAktiveFarben";
            this.lanveNiaBrowseGridFarben.HideActRectangle = false;
            this.lanveNiaBrowseGridFarben.Location = new System.Drawing.Point(3, 28);
            this.lanveNiaBrowseGridFarben.Name = "lanveNiaBrowseGridFarben";
            this.lanveNiaBrowseGridFarben.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridFarben.RefList = null;
            this.lanveNiaBrowseGridFarben.Size = new System.Drawing.Size(601, 151);
            this.lanveNiaBrowseGridFarben.TabIndex = 42;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.White;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNeueFarbe,
            this.tsAddAndBeding,
            this.tsFarbeLoeschen});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(608, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsNeueFarbe
            // 
            this.tsNeueFarbe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNeueFarbe.Image = ((System.Drawing.Image)(resources.GetObject("tsNeueFarbe.Image")));
            this.tsNeueFarbe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNeueFarbe.Name = "tsNeueFarbe";
            this.tsNeueFarbe.Size = new System.Drawing.Size(23, 22);
            this.tsNeueFarbe.Text = "Neue Farbe anlegen";
            this.tsNeueFarbe.Click += new System.EventHandler(this.TsNeueFarbeClick);
            // 
            // tsAddAndBeding
            // 
            this.tsAddAndBeding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddAndBeding.Enabled = false;
            this.tsAddAndBeding.Image = ((System.Drawing.Image)(resources.GetObject("tsAddAndBeding.Image")));
            this.tsAddAndBeding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddAndBeding.Name = "tsAddAndBeding";
            this.tsAddAndBeding.Size = new System.Drawing.Size(23, 22);
            this.tsAddAndBeding.Text = "AND-Verknüpfung hinzufügen";
            this.tsAddAndBeding.Click += new System.EventHandler(this.TsAddAndBedingClick);
            // 
            // tsFarbeLoeschen
            // 
            this.tsFarbeLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFarbeLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("tsFarbeLoeschen.Image")));
            this.tsFarbeLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFarbeLoeschen.Name = "tsFarbeLoeschen";
            this.tsFarbeLoeschen.Size = new System.Drawing.Size(23, 22);
            this.tsFarbeLoeschen.Text = "Ausgewählte Farbe löschen";
            this.tsFarbeLoeschen.Click += new System.EventHandler(this.TsFarbeLoeschenClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave,
            this.tsCmbEinstellungsvariante,
            this.tslblEinstellungsvariante});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(998, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Enabled = false;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Tabelleneinstellungen speichern und anwenden";
            this.tsSave.Click += new System.EventHandler(this.TsSaveClick);
            // 
            // tsCmbEinstellungsvariante
            // 
            this.tsCmbEinstellungsvariante.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsCmbEinstellungsvariante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbEinstellungsvariante.Items.AddRange(new object[] {
            "Allgemeine Darstellung",
            "Spezielle Darstellung"});
            this.tsCmbEinstellungsvariante.Name = "tsCmbEinstellungsvariante";
            this.tsCmbEinstellungsvariante.Size = new System.Drawing.Size(170, 25);
            // 
            // tslblEinstellungsvariante
            // 
            this.tslblEinstellungsvariante.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblEinstellungsvariante.Name = "tslblEinstellungsvariante";
            this.tslblEinstellungsvariante.Size = new System.Drawing.Size(115, 22);
            this.tslblEinstellungsvariante.Text = "Einstellungsvariante:";
            // 
            // lanveNiaBrowseGridSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 665);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControlGridSettings);
            this.Name = "lanveNiaBrowseGridSettings";
            this.ShowInTaskbar = false;
            this.Text = "Tabelleneinstellungen";
            this.Load += new System.EventHandler(this.LeitstandBrowseGridSettingsLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeitstandBrowseGridSettingsKeyDown);
            this.tabControlGridSettings.ResumeLayout(false);
            this.tabPageAllgemein.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsAllgemein.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsAllgemein.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsAllgemein)).EndInit();
            this.lanveNiaSplitContainerGridSettingsAllgemein.ResumeLayout(false);
            this.tabPageSortierung.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsSortierung.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsSortierung)).EndInit();
            this.lanveNiaSplitContainerGridSettingsSortierung.ResumeLayout(false);
            this.panelSortierung.ResumeLayout(false);
            this.panelSortierung.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabPageFilter.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsFilter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsFilter)).EndInit();
            this.lanveNiaSplitContainerGridSettingsFilter.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPageFarben.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsFarben.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerGridSettingsFarben.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerGridSettingsFarben)).EndInit();
            this.lanveNiaSplitContainerGridSettingsFarben.ResumeLayout(false);
            this.tabControlFarbe.ResumeLayout(false);
            this.tabPageFarbe.ResumeLayout(false);
            this.tabPageFarbe.PerformLayout();
            this.panelFarben.ResumeLayout(false);
            this.panelFarben.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView treeViewBO;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGrid;
        private System.Windows.Forms.CheckBox chkNurTempFilter;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel7;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox cmbOperatorFilter;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtFilterwert;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel8;
        private BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView lanveNiaBOTreeViewFilter;
        private BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView lanveNiaBOTreeViewFarben;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.Panel panelFarben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridFarben;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsNeueFarbe;
        private System.Windows.Forms.ToolStripButton tsFarbeLoeschen;
        private System.Windows.Forms.Panel panelFilter;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridFilter;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsNeuerFilter;
        private System.Windows.Forms.ToolStripButton tsFilterLoeschen;
        private System.Windows.Forms.ToolStripButton tsAddAndBeding;
        private System.Windows.Forms.TabControl tabControlFarbe;
        private System.Windows.Forms.CheckBox chkNurZelle;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel5;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel4;
        private System.Windows.Forms.Button cmdSchriftFarbe;
        private System.Windows.Forms.Button cmdHintergrundFarbe;
        private System.Windows.Forms.CheckBox chkNurTemp;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox cmbOperatorFarbe;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtFarbenReferenzwert;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.CheckBox chkNurFuerMaschine;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaFarbenKostenstellenZuordnung lanveNiaFarbenKostenstellenZuordnung;
        private System.Windows.Forms.CheckBox chkNurTempSortierung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel3;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox cmbOperatorSortierung;
        private System.Windows.Forms.Panel panelSortierung;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton tsAddNewSortierung;
        private System.Windows.Forms.ToolStripButton tsDeleteSortierung;
        private BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView lanveNiaBOTreeViewSortierung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridSortierung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControlGridSettings;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageAllgemein;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageFilter;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageFarben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageFarbe;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageSortierung;
        private System.Windows.Forms.ToolStripComboBox tsCmbEinstellungsvariante;
        private System.Windows.Forms.ToolStripLabel tslblEinstellungsvariante;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerGridSettingsAllgemein;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerGridSettingsFarben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerGridSettingsSortierung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerGridSettingsFilter;
    }
}
