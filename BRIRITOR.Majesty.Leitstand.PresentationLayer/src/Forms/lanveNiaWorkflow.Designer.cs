namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaWorkflow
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaWorkflow));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Workflowausgang");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Workfloweingang");
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.wizardTabControl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.wizardTabControl();
            this.tabPageWorkflowausgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainerBelegauswahl = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wvGrid = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel63 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BisKW = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaKWSpinner();
            this.VonKW = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaKWSpinner();
            this.chkMitLiefertmin = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lblBisKW = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblVonKW = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtBetauf = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.txtWert = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaTextbox1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaTextbox2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaTextbox3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaTextbox4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsRefreshBelegauswahl = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.chkNurVerschobene = new System.Windows.Forms.ToolStripMenuItem();
            this.chkNurTerminierte = new System.Windows.Forms.ToolStripMenuItem();
            this.chkNurBetriebsauftraegeMitKommissionen = new System.Windows.Forms.ToolStripMenuItem();
            this.chkNurBetriebsauftraegeMitLieferverzug = new System.Windows.Forms.ToolStripMenuItem();
            this.chkNurNeueBetriebsauftraegeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitContainerAusgang = new System.Windows.Forms.SplitContainer();
            this.wvNachrichtenAuswahl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtWFBemerkung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsWorkflowUebergabe = new System.Windows.Forms.ToolStripButton();
            this.tsWorkflowUebergabeAnAV = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.tabPageWorkfloweingang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.panelwfEingang = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAVBemerkungReturning = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtVTBemerkungReturning = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.wvNachrichtenEingang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsEingangRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsWfErledigt = new System.Windows.Forms.ToolStripButton();
            this.tsReturnWFAgain = new System.Windows.Forms.ToolStripButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.treeViewMenu = new System.Windows.Forms.TreeView();
            this.wizardTabControl.SuspendLayout();
            this.tabPageWorkflowausgang.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBelegauswahl)).BeginInit();
            this.splitContainerBelegauswahl.Panel1.SuspendLayout();
            this.splitContainerBelegauswahl.Panel2.SuspendLayout();
            this.splitContainerBelegauswahl.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel33.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.txtBetauf.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAusgang)).BeginInit();
            this.splitContainerAusgang.Panel1.SuspendLayout();
            this.splitContainerAusgang.Panel2.SuspendLayout();
            this.splitContainerAusgang.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageWorkfloweingang.SuspendLayout();
            this.panelwfEingang.SuspendLayout();
            this.panel7.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(137, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(442, 25);
            this.miniToolStrip.TabIndex = 0;
            // 
            // wizardTabControl
            // 
            this.wizardTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardTabControl.Controls.Add(this.tabPageWorkflowausgang);
            this.wizardTabControl.Controls.Add(this.tabPageWorkfloweingang);
            this.wizardTabControl.Location = new System.Drawing.Point(196, 79);
            this.wizardTabControl.Multiline = true;
            this.wizardTabControl.Name = "wizardTabControl";
            this.wizardTabControl.SelectedIndex = 0;
            this.wizardTabControl.Size = new System.Drawing.Size(764, 594);
            this.wizardTabControl.TabIndex = 3;
            // 
            // tabPageWorkflowausgang
            // 
            this.tabPageWorkflowausgang.Controls.Add(this.panel2);
            this.tabPageWorkflowausgang.HorizontalScrollbarBarColor = true;
            this.tabPageWorkflowausgang.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageWorkflowausgang.HorizontalScrollbarSize = 10;
            this.tabPageWorkflowausgang.Location = new System.Drawing.Point(4, 23);
            this.tabPageWorkflowausgang.Name = "tabPageWorkflowausgang";
            this.tabPageWorkflowausgang.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWorkflowausgang.Size = new System.Drawing.Size(756, 567);
            this.tabPageWorkflowausgang.TabIndex = 0;
            this.tabPageWorkflowausgang.Text = "Workflowausgang";
            this.tabPageWorkflowausgang.UseVisualStyleBackColor = true;
            this.tabPageWorkflowausgang.VerticalScrollbarBarColor = true;
            this.tabPageWorkflowausgang.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageWorkflowausgang.VerticalScrollbarSize = 10;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.splitContainerBelegauswahl);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(750, 561);
            this.panel2.TabIndex = 16;
            // 
            // splitContainerBelegauswahl
            // 
            this.splitContainerBelegauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerBelegauswahl.Location = new System.Drawing.Point(1, 22);
            this.splitContainerBelegauswahl.Name = "splitContainerBelegauswahl";
            // 
            // splitContainerBelegauswahl.Panel1
            // 
            this.splitContainerBelegauswahl.Panel1.Controls.Add(this.panel4);
            // 
            // splitContainerBelegauswahl.Panel2
            // 
            this.splitContainerBelegauswahl.Panel2.Controls.Add(this.panel5);
            this.splitContainerBelegauswahl.Size = new System.Drawing.Size(742, 534);
            this.splitContainerBelegauswahl.SplitterDistance = 353;
            this.splitContainerBelegauswahl.TabIndex = 43;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.lblBA);
            this.panel4.Controls.Add(this.txtBetauf);
            this.panel4.Controls.Add(this.toolStrip2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(353, 534);
            this.panel4.TabIndex = 46;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.wvGrid);
            this.panel1.Controls.Add(this.panel33);
            this.panel1.Location = new System.Drawing.Point(9, 135);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(331, 394);
            this.panel1.TabIndex = 48;
            // 
            // wvGrid
            // 
            this.wvGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wvGrid.BrowseTableSetting = null;
            this.wvGrid.GridPreference = "wvGrid";
            this.wvGrid.HideActRectangle = false;
            this.wvGrid.Location = new System.Drawing.Point(0, 21);
            this.wvGrid.Name = "wvGrid";
            this.wvGrid.PreventSetFocusOnMouseEnter = true;
            this.wvGrid.RefList = null;
            this.wvGrid.Size = new System.Drawing.Size(330, 372);
            this.wvGrid.TabIndex = 42;
            // 
            // panel33
            // 
            this.panel33.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.lanveNiaLabel63);
            this.panel33.Location = new System.Drawing.Point(-1, -1);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(331, 22);
            this.panel33.TabIndex = 41;
            // 
            // lanveNiaLabel63
            // 
            this.lanveNiaLabel63.AutoSize = true;
            this.lanveNiaLabel63.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel63.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel63.LabeledControl = null;
            this.lanveNiaLabel63.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel63.Name = "lanveNiaLabel63";
            this.lanveNiaLabel63.Size = new System.Drawing.Size(94, 18);
            this.lanveNiaLabel63.TabIndex = 28;
            this.lanveNiaLabel63.Text = "Belegauswahl";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BisKW);
            this.groupBox2.Controls.Add(this.VonKW);
            this.groupBox2.Controls.Add(this.chkMitLiefertmin);
            this.groupBox2.Controls.Add(this.lblBisKW);
            this.groupBox2.Controls.Add(this.lblVonKW);
            this.groupBox2.Location = new System.Drawing.Point(9, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 75);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            // 
            // BisKW
            // 
            this.BisKW.Location = new System.Drawing.Point(126, 44);
            this.BisKW.Name = "BisKW";
            this.BisKW.Size = new System.Drawing.Size(117, 25);
            this.BisKW.TabIndex = 18;
            // 
            // VonKW
            // 
            this.VonKW.Location = new System.Drawing.Point(126, 15);
            this.VonKW.Name = "VonKW";
            this.VonKW.Size = new System.Drawing.Size(117, 25);
            this.VonKW.TabIndex = 17;
            // 
            // chkMitLiefertmin
            // 
            this.chkMitLiefertmin.AutoSize = true;
            this.chkMitLiefertmin.BackColor = System.Drawing.Color.White;
            this.chkMitLiefertmin.ControlBOProperty = null;
            this.chkMitLiefertmin.Location = new System.Drawing.Point(6, -1);
            this.chkMitLiefertmin.Name = "chkMitLiefertmin";
            this.chkMitLiefertmin.Size = new System.Drawing.Size(91, 18);
            this.chkMitLiefertmin.TabIndex = 16;
            this.chkMitLiefertmin.Text = "Liefertermin";
            this.chkMitLiefertmin.UseVisualStyleBackColor = false;
            this.chkMitLiefertmin.VorbelegungAktiv = true;
            this.chkMitLiefertmin.CheckedChanged += new System.EventHandler(this.ChkMitLiefertminCheckedChanged);
            // 
            // lblBisKW
            // 
            this.lblBisKW.AutoSize = true;
            this.lblBisKW.LabeledControl = null;
            this.lblBisKW.Location = new System.Drawing.Point(14, 51);
            this.lblBisKW.Name = "lblBisKW";
            this.lblBisKW.Size = new System.Drawing.Size(78, 14);
            this.lblBisKW.TabIndex = 15;
            this.lblBisKW.Text = "Bis Liefer-KW";
            // 
            // lblVonKW
            // 
            this.lblVonKW.AutoSize = true;
            this.lblVonKW.LabeledControl = null;
            this.lblVonKW.Location = new System.Drawing.Point(14, 21);
            this.lblVonKW.Name = "lblVonKW";
            this.lblVonKW.Size = new System.Drawing.Size(86, 14);
            this.lblVonKW.TabIndex = 14;
            this.lblVonKW.Text = "Von Liefer-KW";
            // 
            // lblBA
            // 
            this.lblBA.AutoSize = true;
            this.lblBA.LabeledControl = null;
            this.lblBA.Location = new System.Drawing.Point(9, 111);
            this.lblBA.Name = "lblBA";
            this.lblBA.Size = new System.Drawing.Size(111, 14);
            this.lblBA.TabIndex = 46;
            this.lblBA.Text = "Für Betriebsauftrag";
            // 
            // txtBetauf
            // 
            this.txtBetauf.BackColor = System.Drawing.Color.Transparent;
            this.txtBetauf.CallByParameter = false;
            this.txtBetauf.CanBeNull = false;
            this.txtBetauf.ControlBO = "ubBoBetauf";
            this.txtBetauf.ControlBOProperty = "Betaufnr";
            this.txtBetauf.Controls.Add(this.txtWert);
            this.txtBetauf.Controls.Add(this.lanveNiaTextbox1);
            this.txtBetauf.Controls.Add(this.lanveNiaTextbox2);
            this.txtBetauf.Controls.Add(this.lanveNiaTextbox3);
            this.txtBetauf.Controls.Add(this.lanveNiaTextbox4);
            this.txtBetauf.ExternalAutoCompleteStringCollection = null;
            this.txtBetauf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBetauf.HideAutoComplete = false;
            this.txtBetauf.Location = new System.Drawing.Point(135, 107);
            this.txtBetauf.Name = "txtBetauf";
            this.txtBetauf.Parameter = null;
            this.txtBetauf.QuersprungAktiv = false;
            this.txtBetauf.RefObject = resources.GetObject("txtBetauf.RefObject");
            this.txtBetauf.Size = new System.Drawing.Size(170, 22);
            this.txtBetauf.TabIndex = 45;
            this.txtBetauf.TextFieldNumericOnly = false;
            this.txtBetauf.TextFieldOnlyUpperCase = false;
            this.txtBetauf.TextFieldReadonly = false;
            this.txtBetauf.ubName = "Betriebsauftrag";
            this.txtBetauf.ubSelectAllOnEnter = false;
            this.txtBetauf.VorbelegungAktiv = false;
            this.txtBetauf.Wert = "";
            this.txtBetauf.ZielMaske = null;
            this.txtBetauf.Leave += new System.EventHandler(this.TxtBetaufLeave);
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
            this.txtWert.Size = new System.Drawing.Size(139, 22);
            this.txtWert.TabIndex = 0;
            this.txtWert.VorbelegungAktiv = false;
            // 
            // lanveNiaTextbox1
            // 
            this.lanveNiaTextbox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaTextbox1.ControlBOProperty = null;
            this.lanveNiaTextbox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaTextbox1.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaTextbox1.Name = "lanveNiaTextbox1";
            this.lanveNiaTextbox1.Size = new System.Drawing.Size(139, 22);
            this.lanveNiaTextbox1.TabIndex = 0;
            this.lanveNiaTextbox1.VorbelegungAktiv = false;
            // 
            // lanveNiaTextbox2
            // 
            this.lanveNiaTextbox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaTextbox2.ControlBOProperty = null;
            this.lanveNiaTextbox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaTextbox2.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaTextbox2.Name = "lanveNiaTextbox2";
            this.lanveNiaTextbox2.Size = new System.Drawing.Size(139, 22);
            this.lanveNiaTextbox2.TabIndex = 0;
            this.lanveNiaTextbox2.VorbelegungAktiv = false;
            // 
            // lanveNiaTextbox3
            // 
            this.lanveNiaTextbox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaTextbox3.ControlBOProperty = null;
            this.lanveNiaTextbox3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaTextbox3.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaTextbox3.Name = "lanveNiaTextbox3";
            this.lanveNiaTextbox3.Size = new System.Drawing.Size(139, 22);
            this.lanveNiaTextbox3.TabIndex = 0;
            this.lanveNiaTextbox3.VorbelegungAktiv = false;
            // 
            // lanveNiaTextbox4
            // 
            this.lanveNiaTextbox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaTextbox4.ControlBOProperty = null;
            this.lanveNiaTextbox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaTextbox4.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaTextbox4.Name = "lanveNiaTextbox4";
            this.lanveNiaTextbox4.Size = new System.Drawing.Size(139, 22);
            this.lanveNiaTextbox4.TabIndex = 0;
            this.lanveNiaTextbox4.VorbelegungAktiv = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefreshBelegauswahl,
            this.toolStripDropDownButton1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(351, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsRefreshBelegauswahl
            // 
            this.tsRefreshBelegauswahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefreshBelegauswahl.Image = ((System.Drawing.Image)(resources.GetObject("tsRefreshBelegauswahl.Image")));
            this.tsRefreshBelegauswahl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefreshBelegauswahl.Name = "tsRefreshBelegauswahl";
            this.tsRefreshBelegauswahl.Size = new System.Drawing.Size(23, 22);
            this.tsRefreshBelegauswahl.Text = "Belegauswahl aktualisieren";
            this.tsRefreshBelegauswahl.Click += new System.EventHandler(this.TsRefreshClick);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chkNurVerschobene,
            this.chkNurTerminierte,
            this.chkNurBetriebsauftraegeMitKommissionen,
            this.chkNurBetriebsauftraegeMitLieferverzug,
            this.chkNurNeueBetriebsauftraegeToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(105, 22);
            this.toolStripDropDownButton1.Text = "Erweiterter Filter";
            // 
            // chkNurVerschobene
            // 
            this.chkNurVerschobene.CheckOnClick = true;
            this.chkNurVerschobene.Name = "chkNurVerschobene";
            this.chkNurVerschobene.Size = new System.Drawing.Size(370, 22);
            this.chkNurVerschobene.Text = "Nur verschobene Betriebsaufträge";
            // 
            // chkNurTerminierte
            // 
            this.chkNurTerminierte.CheckOnClick = true;
            this.chkNurTerminierte.Name = "chkNurTerminierte";
            this.chkNurTerminierte.Size = new System.Drawing.Size(370, 22);
            this.chkNurTerminierte.Text = "Nur terminierte Betriebsaufträge";
            // 
            // chkNurBetriebsauftraegeMitKommissionen
            // 
            this.chkNurBetriebsauftraegeMitKommissionen.CheckOnClick = true;
            this.chkNurBetriebsauftraegeMitKommissionen.Name = "chkNurBetriebsauftraegeMitKommissionen";
            this.chkNurBetriebsauftraegeMitKommissionen.Size = new System.Drawing.Size(370, 22);
            this.chkNurBetriebsauftraegeMitKommissionen.Text = "Nur Betriebsaufträge mit Kommissionen";
            // 
            // chkNurBetriebsauftraegeMitLieferverzug
            // 
            this.chkNurBetriebsauftraegeMitLieferverzug.CheckOnClick = true;
            this.chkNurBetriebsauftraegeMitLieferverzug.Name = "chkNurBetriebsauftraegeMitLieferverzug";
            this.chkNurBetriebsauftraegeMitLieferverzug.Size = new System.Drawing.Size(370, 22);
            this.chkNurBetriebsauftraegeMitLieferverzug.Text = "Nur Betriebsaufträge mit Lieferverzug";
            // 
            // chkNurNeueBetriebsauftraegeToolStripMenuItem
            // 
            this.chkNurNeueBetriebsauftraegeToolStripMenuItem.CheckOnClick = true;
            this.chkNurNeueBetriebsauftraegeToolStripMenuItem.Name = "chkNurNeueBetriebsauftraegeToolStripMenuItem";
            this.chkNurNeueBetriebsauftraegeToolStripMenuItem.Size = new System.Drawing.Size(370, 22);
            this.chkNurNeueBetriebsauftraegeToolStripMenuItem.Text = "Nur Betriebsaufträge, die noch nicht abgegeben wurden";
            // 
            // panel5
            // 
            this.panel5.AllowDrop = true;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.splitContainerAusgang);
            this.panel5.Controls.Add(this.toolStrip3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(385, 534);
            this.panel5.TabIndex = 48;
            // 
            // splitContainerAusgang
            // 
            this.splitContainerAusgang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAusgang.Location = new System.Drawing.Point(0, 25);
            this.splitContainerAusgang.Name = "splitContainerAusgang";
            this.splitContainerAusgang.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerAusgang.Panel1
            // 
            this.splitContainerAusgang.Panel1.Controls.Add(this.wvNachrichtenAuswahl);
            // 
            // splitContainerAusgang.Panel2
            // 
            this.splitContainerAusgang.Panel2.Controls.Add(this.lanveNiaLabel2);
            this.splitContainerAusgang.Panel2.Controls.Add(this.txtWFBemerkung);
            this.splitContainerAusgang.Size = new System.Drawing.Size(383, 507);
            this.splitContainerAusgang.SplitterDistance = 298;
            this.splitContainerAusgang.TabIndex = 1;
            // 
            // wvNachrichtenAuswahl
            // 
            this.wvNachrichtenAuswahl.AllowDrop = true;
            this.wvNachrichtenAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wvNachrichtenAuswahl.BrowseTableSetting = null;
            this.wvNachrichtenAuswahl.GridPreference = "wvNachrichtenAuswahl";
            this.wvNachrichtenAuswahl.HideActRectangle = false;
            this.wvNachrichtenAuswahl.Location = new System.Drawing.Point(3, 3);
            this.wvNachrichtenAuswahl.Name = "wvNachrichtenAuswahl";
            this.wvNachrichtenAuswahl.PreventSetFocusOnMouseEnter = true;
            this.wvNachrichtenAuswahl.RefList = null;
            this.wvNachrichtenAuswahl.Size = new System.Drawing.Size(376, 292);
            this.wvNachrichtenAuswahl.TabIndex = 4;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(3, 6);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(93, 14);
            this.lanveNiaLabel2.TabIndex = 8;
            this.lanveNiaLabel2.Text = "AV-Bemerkung:";
            // 
            // txtWFBemerkung
            // 
            this.txtWFBemerkung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWFBemerkung.ControlBOProperty = null;
            this.txtWFBemerkung.Location = new System.Drawing.Point(3, 32);
            this.txtWFBemerkung.Multiline = true;
            this.txtWFBemerkung.Name = "txtWFBemerkung";
            this.txtWFBemerkung.Size = new System.Drawing.Size(376, 170);
            this.txtWFBemerkung.TabIndex = 7;
            this.txtWFBemerkung.VorbelegungAktiv = false;
            this.txtWFBemerkung.TextChanged += new System.EventHandler(this.TxtWfBemerkungTextChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.White;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsWorkflowUebergabe,
            this.tsWorkflowUebergabeAnAV});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(383, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsWorkflowUebergabe
            // 
            this.tsWorkflowUebergabe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsWorkflowUebergabe.Image = ((System.Drawing.Image)(resources.GetObject("tsWorkflowUebergabe.Image")));
            this.tsWorkflowUebergabe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWorkflowUebergabe.Name = "tsWorkflowUebergabe";
            this.tsWorkflowUebergabe.Size = new System.Drawing.Size(23, 22);
            this.tsWorkflowUebergabe.Text = "Workflow an VT übergeben";
            this.tsWorkflowUebergabe.Click += new System.EventHandler(this.TsWorkflowUebergabeClick);
            // 
            // tsWorkflowUebergabeAnAV
            // 
            this.tsWorkflowUebergabeAnAV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsWorkflowUebergabeAnAV.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AddManifest_16x;
            this.tsWorkflowUebergabeAnAV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWorkflowUebergabeAnAV.Name = "tsWorkflowUebergabeAnAV";
            this.tsWorkflowUebergabeAnAV.Size = new System.Drawing.Size(23, 22);
            this.tsWorkflowUebergabeAnAV.Text = "Workflow an AV übergeben";
            this.tsWorkflowUebergabeAnAV.Click += new System.EventHandler(this.tsWorkflowUebergabeAnAV_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lanveNiaLabel1);
            this.panel3.Location = new System.Drawing.Point(-1, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(750, 22);
            this.panel3.TabIndex = 42;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(122, 18);
            this.lanveNiaLabel1.TabIndex = 28;
            this.lanveNiaLabel1.Text = "Workflowausgang";
            // 
            // tabPageWorkfloweingang
            // 
            this.tabPageWorkfloweingang.Controls.Add(this.panelwfEingang);
            this.tabPageWorkfloweingang.HorizontalScrollbarBarColor = true;
            this.tabPageWorkfloweingang.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageWorkfloweingang.HorizontalScrollbarSize = 10;
            this.tabPageWorkfloweingang.Location = new System.Drawing.Point(4, 23);
            this.tabPageWorkfloweingang.Name = "tabPageWorkfloweingang";
            this.tabPageWorkfloweingang.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWorkfloweingang.Size = new System.Drawing.Size(756, 567);
            this.tabPageWorkfloweingang.TabIndex = 1;
            this.tabPageWorkfloweingang.Text = "Workfloweingang";
            this.tabPageWorkfloweingang.UseVisualStyleBackColor = true;
            this.tabPageWorkfloweingang.VerticalScrollbarBarColor = true;
            this.tabPageWorkfloweingang.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageWorkfloweingang.VerticalScrollbarSize = 10;
            // 
            // panelwfEingang
            // 
            this.panelwfEingang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelwfEingang.Controls.Add(this.panel7);
            this.panelwfEingang.Controls.Add(this.panel11);
            this.panelwfEingang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelwfEingang.Location = new System.Drawing.Point(3, 3);
            this.panelwfEingang.Name = "panelwfEingang";
            this.panelwfEingang.Size = new System.Drawing.Size(750, 561);
            this.panelwfEingang.TabIndex = 17;
            // 
            // panel7
            // 
            this.panel7.AllowDrop = true;
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lanveNiaLabel6);
            this.panel7.Controls.Add(this.txtAVBemerkungReturning);
            this.panel7.Controls.Add(this.lanveNiaLabel3);
            this.panel7.Controls.Add(this.txtVTBemerkungReturning);
            this.panel7.Controls.Add(this.wvNachrichtenEingang);
            this.panel7.Controls.Add(this.toolStrip1);
            this.panel7.Location = new System.Drawing.Point(3, 24);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(740, 532);
            this.panel7.TabIndex = 46;
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(10, 393);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(93, 14);
            this.lanveNiaLabel6.TabIndex = 7;
            this.lanveNiaLabel6.Text = "AV-Bemerkung:";
            // 
            // txtAVBemerkungReturning
            // 
            this.txtAVBemerkungReturning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAVBemerkungReturning.ControlBOProperty = null;
            this.txtAVBemerkungReturning.Location = new System.Drawing.Point(3, 420);
            this.txtAVBemerkungReturning.Multiline = true;
            this.txtAVBemerkungReturning.Name = "txtAVBemerkungReturning";
            this.txtAVBemerkungReturning.Size = new System.Drawing.Size(728, 107);
            this.txtAVBemerkungReturning.TabIndex = 6;
            this.txtAVBemerkungReturning.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(7, 272);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(93, 14);
            this.lanveNiaLabel3.TabIndex = 3;
            this.lanveNiaLabel3.Text = "VT-Bemerkung:";
            // 
            // txtVTBemerkungReturning
            // 
            this.txtVTBemerkungReturning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVTBemerkungReturning.ControlBOProperty = null;
            this.txtVTBemerkungReturning.Location = new System.Drawing.Point(3, 299);
            this.txtVTBemerkungReturning.Multiline = true;
            this.txtVTBemerkungReturning.Name = "txtVTBemerkungReturning";
            this.txtVTBemerkungReturning.ReadOnly = true;
            this.txtVTBemerkungReturning.Size = new System.Drawing.Size(728, 91);
            this.txtVTBemerkungReturning.TabIndex = 2;
            this.txtVTBemerkungReturning.VorbelegungAktiv = false;
            // 
            // wvNachrichtenEingang
            // 
            this.wvNachrichtenEingang.AllowDrop = true;
            this.wvNachrichtenEingang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wvNachrichtenEingang.BrowseTableSetting = null;
            this.wvNachrichtenEingang.GridPreference = "wvNachrichtenEingang";
            this.wvNachrichtenEingang.HideActRectangle = false;
            this.wvNachrichtenEingang.Location = new System.Drawing.Point(3, 28);
            this.wvNachrichtenEingang.Name = "wvNachrichtenEingang";
            this.wvNachrichtenEingang.PreventSetFocusOnMouseEnter = true;
            this.wvNachrichtenEingang.RefList = null;
            this.wvNachrichtenEingang.Size = new System.Drawing.Size(728, 235);
            this.wvNachrichtenEingang.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsEingangRefresh,
            this.tsWfErledigt,
            this.tsReturnWFAgain});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(738, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsEingangRefresh
            // 
            this.tsEingangRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEingangRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsEingangRefresh.Image")));
            this.tsEingangRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEingangRefresh.Name = "tsEingangRefresh";
            this.tsEingangRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsEingangRefresh.Text = "Eingang aktualisieren";
            this.tsEingangRefresh.Click += new System.EventHandler(this.TsEingangRefreshClick);
            // 
            // tsWfErledigt
            // 
            this.tsWfErledigt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsWfErledigt.Image = ((System.Drawing.Image)(resources.GetObject("tsWfErledigt.Image")));
            this.tsWfErledigt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWfErledigt.Name = "tsWfErledigt";
            this.tsWfErledigt.Size = new System.Drawing.Size(23, 22);
            this.tsWfErledigt.Text = "Nachricht als erledigt markieren";
            this.tsWfErledigt.Click += new System.EventHandler(this.tsWorkflowErledigt_Click);
            // 
            // tsReturnWFAgain
            // 
            this.tsReturnWFAgain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsReturnWFAgain.Image = ((System.Drawing.Image)(resources.GetObject("tsReturnWFAgain.Image")));
            this.tsReturnWFAgain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsReturnWFAgain.Name = "tsReturnWFAgain";
            this.tsReturnWFAgain.Size = new System.Drawing.Size(23, 22);
            this.tsReturnWFAgain.Text = "Wieder zurück zum VT";
            this.tsReturnWFAgain.Click += new System.EventHandler(this.TsReturnWfAgainClick);
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.lanveNiaLabel8);
            this.panel11.Location = new System.Drawing.Point(-1, -1);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(750, 22);
            this.panel11.TabIndex = 42;
            // 
            // lanveNiaLabel8
            // 
            this.lanveNiaLabel8.AutoSize = true;
            this.lanveNiaLabel8.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel8.LabeledControl = null;
            this.lanveNiaLabel8.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            this.lanveNiaLabel8.Size = new System.Drawing.Size(117, 18);
            this.lanveNiaLabel8.TabIndex = 28;
            this.lanveNiaLabel8.Text = "Workfloweingang";
            // 
            // treeViewMenu
            // 
            this.treeViewMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewMenu.HideSelection = false;
            this.treeViewMenu.Location = new System.Drawing.Point(31, 79);
            this.treeViewMenu.Name = "treeViewMenu";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Workflowausgang";
            treeNode1.ToolTipText = "Workflowausgang";
            treeNode2.Name = "Node0";
            treeNode2.Text = "Workfloweingang";
            this.treeViewMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeViewMenu.Size = new System.Drawing.Size(159, 594);
            this.treeViewMenu.TabIndex = 4;
            this.treeViewMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewMenuAfterSelect);
            // 
            // lanveNiaWorkflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(962, 704);
            this.Controls.Add(this.treeViewMenu);
            this.Controls.Add(this.wizardTabControl);
            this.Name = "lanveNiaWorkflow";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "Workflow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.lanveNiaWorkflow_FormClosing);
            this.Load += new System.EventHandler(this.lanveNiaWorkflow_Load);
            this.Shown += new System.EventHandler(this.lanveNiaWorkflow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lanveNiaWorkflow_KeyDown);
            this.wizardTabControl.ResumeLayout(false);
            this.tabPageWorkflowausgang.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainerBelegauswahl.Panel1.ResumeLayout(false);
            this.splitContainerBelegauswahl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBelegauswahl)).EndInit();
            this.splitContainerBelegauswahl.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.txtBetauf.ResumeLayout(false);
            this.txtBetauf.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.splitContainerAusgang.Panel1.ResumeLayout(false);
            this.splitContainerAusgang.Panel2.ResumeLayout(false);
            this.splitContainerAusgang.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAusgang)).EndInit();
            this.splitContainerAusgang.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPageWorkfloweingang.ResumeLayout(false);
            this.panelwfEingang.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip miniToolStrip;
        private ubControls.wizardTabControl wizardTabControl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private ubControls.lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.TreeView treeViewMenu;
        private System.Windows.Forms.Panel panelwfEingang;
        private System.Windows.Forms.Panel panel11;
        private ubControls.lanveNiaLabel lanveNiaLabel8;
        private System.Windows.Forms.Panel panel7;
        private ubControls.lanveNiaLabel lanveNiaLabel3;
        private ubControls.lanveNiaTextbox txtVTBemerkungReturning;
        private ubControls.lanveNiaBrowseGrid wvNachrichtenEingang;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsEingangRefresh;
        private System.Windows.Forms.ToolStripButton tsWfErledigt;
        private ubControls.lanveNiaLabel lanveNiaLabel6;
        private ubControls.lanveNiaTextbox txtAVBemerkungReturning;
        private System.Windows.Forms.ToolStripButton tsReturnWFAgain;
        private System.Windows.Forms.SplitContainer splitContainerBelegauswahl;
        private System.Windows.Forms.ToolStripButton tsWorkflowUebergabe;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStripMenuItem chkNurBetriebsauftraegeMitLieferverzug;
        private System.Windows.Forms.ToolStripMenuItem chkNurBetriebsauftraegeMitKommissionen;
        private System.Windows.Forms.ToolStripMenuItem chkNurVerschobene;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripButton tsRefreshBelegauswahl;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private ubControls.lanveNiaTextbox lanveNiaTextbox4;
        private ubControls.lanveNiaTextbox lanveNiaTextbox3;
        private ubControls.lanveNiaTextbox lanveNiaTextbox2;
        private ubControls.lanveNiaTextbox lanveNiaTextbox1;
        private ubControls.lanveNiaTextbox txtWert;
        private ubControls.lanveNiaF12Textbox txtBetauf;
        private ubControls.lanveNiaLabel lblBA;
        private ubControls.lanveNiaLabel lblVonKW;
        private ubControls.lanveNiaLabel lblBisKW;
        private ubControls.lanveNiaCheckbox chkMitLiefertmin;
        private ubControls.lanveNiaKWSpinner VonKW;
        private ubControls.lanveNiaKWSpinner BisKW;
        private System.Windows.Forms.GroupBox groupBox2;
        private ubControls.lanveNiaLabel lanveNiaLabel63;
        private System.Windows.Forms.Panel panel33;
        private ubControls.lanveNiaBrowseGrid wvGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer splitContainerAusgang;
        private ubControls.lanveNiaTextbox txtWFBemerkung;
        private ubControls.lanveNiaLabel lanveNiaLabel2;
        private ubControls.lanveNiaBrowseGrid wvNachrichtenAuswahl;
        private System.Windows.Forms.ToolStripMenuItem chkNurNeueBetriebsauftraegeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chkNurTerminierte;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageWorkflowausgang;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageWorkfloweingang;
        private System.Windows.Forms.ToolStripButton tsWorkflowUebergabeAnAV;
    }
}
