namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaAdvancedPlanningSystemKonfliktmanager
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.lanveNiaAdvancedPlanningSystemKonfliktmanager));
            this.lanveNiaSplitContainerApsKonfliktmanagerMain = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsShowAllKostst = new System.Windows.Forms.ToolStripButton();
            this.tsNavigator = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panelManagement = new System.Windows.Forms.Panel();
            this.chkContinueWithoutKonfliktmanager = new System.Windows.Forms.CheckBox();
            this.txtStatus = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblStatus = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdNextTermin = new System.Windows.Forms.Button();
            this.cmdPrevTermin = new System.Windows.Forms.Button();
            this.txtBetriebsauftrag = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblBetriebsauftrag = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblArtikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArtikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblArbeitsgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArbeitsgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsKonfliktmanagerMain)).BeginInit();
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement)).BeginInit();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle)).BeginInit();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1.SuspendLayout();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel2.SuspendLayout();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // lanveNiaSplitContainerApsKonfliktmanagerMain
            // 
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Location = new System.Drawing.Point(23, 117);
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Name = "lanveNiaSplitContainerApsKonfliktmanagerMain";
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Panel1Collapsed = true;
            // 
            // lanveNiaSplitContainerApsKonfliktmanagerMain.Panel2
            // 
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Panel2.Controls.Add(this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement);
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.SaveSplitterDistance = false;
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Size = new System.Drawing.Size(1040, 538);
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.SplitterDistance = 216;
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.TabIndex = 1;
            // 
            // lanveNiaSplitContainerApsKonfliktManagerGrafikManagement
            // 
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Name = "lanveNiaSplitContainerApsKonfliktManagerGrafikManagement";
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel1
            // 
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel1.Controls.Add(this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle);
            // 
            // lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel2
            // 
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel2.Controls.Add(this.panelManagement);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.SaveSplitterDistance = false;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Size = new System.Drawing.Size(1040, 538);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.SplitterDistance = 428;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.TabIndex = 0;
            // 
            // lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle
            // 
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Name = "lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle";
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1
            // 
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1.Controls.Add(this.toolStrip2);
            // 
            // lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel2
            // 
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel2.Controls.Add(this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.SaveSplitterDistance = false;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Size = new System.Drawing.Size(1038, 426);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.SplitterDistance = 276;
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsZoomIn,
            this.tsZoomOut,
            this.tsShowAllKostst,
            this.tsNavigator});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1038, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsZoomIn
            // 
            this.tsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomIn.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources._2392_ZoomIn_48x48;
            this.tsZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomIn.Name = "tsZoomIn";
            this.tsZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsZoomIn.Text = "toolStripButton1";
            this.tsZoomIn.Click += new System.EventHandler(this.TsZoomInClick);
            // 
            // tsZoomOut
            // 
            this.tsZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomOut.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources._2391_ZoomOut;
            this.tsZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomOut.Name = "tsZoomOut";
            this.tsZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsZoomOut.Text = "toolStripButton2";
            this.tsZoomOut.Click += new System.EventHandler(this.TsZoomOutClick);
            // 
            // tsShowAllKostst
            // 
            this.tsShowAllKostst.CheckOnClick = true;
            this.tsShowAllKostst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsShowAllKostst.Image = ((System.Drawing.Image)(resources.GetObject("tsShowAllKostst.Image")));
            this.tsShowAllKostst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShowAllKostst.Name = "tsShowAllKostst";
            this.tsShowAllKostst.Size = new System.Drawing.Size(158, 22);
            this.tsShowAllKostst.Text = "Zug. Kostenstellen anzeigen";
            this.tsShowAllKostst.Click += new System.EventHandler(this.TsShowAllKoststClick);
            // 
            // tsNavigator
            // 
            this.tsNavigator.CheckOnClick = true;
            this.tsNavigator.Image = ((System.Drawing.Image)(resources.GetObject("tsNavigator.Image")));
            this.tsNavigator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNavigator.Name = "tsNavigator";
            this.tsNavigator.Size = new System.Drawing.Size(79, 22);
            this.tsNavigator.Text = "Navigator";
            this.tsNavigator.CheckedChanged += new System.EventHandler(this.TsStrukturviewCheckedChanged);
            // 
            // lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge
            // 
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.GridPreference = "ApsKonfliktmanagerKonfliktArbeitsgaenge";
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.Location = new System.Drawing.Point(6, 3);
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.Name = "lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge";
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.RefList = null;
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.Size = new System.Drawing.Size(1029, 140);
            this.lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge.TabIndex = 0;
            // 
            // panelManagement
            // 
            this.panelManagement.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelManagement.Controls.Add(this.chkContinueWithoutKonfliktmanager);
            this.panelManagement.Controls.Add(this.txtStatus);
            this.panelManagement.Controls.Add(this.lblStatus);
            this.panelManagement.Controls.Add(this.cmdOk);
            this.panelManagement.Controls.Add(this.cmdNextTermin);
            this.panelManagement.Controls.Add(this.cmdPrevTermin);
            this.panelManagement.Location = new System.Drawing.Point(3, 3);
            this.panelManagement.Name = "panelManagement";
            this.panelManagement.Size = new System.Drawing.Size(1032, 98);
            this.panelManagement.TabIndex = 0;
            // 
            // chkContinueWithoutKonfliktmanager
            // 
            this.chkContinueWithoutKonfliktmanager.AutoSize = true;
            this.chkContinueWithoutKonfliktmanager.Location = new System.Drawing.Point(301, 31);
            this.chkContinueWithoutKonfliktmanager.Name = "chkContinueWithoutKonfliktmanager";
            this.chkContinueWithoutKonfliktmanager.Size = new System.Drawing.Size(366, 18);
            this.chkContinueWithoutKonfliktmanager.TabIndex = 5;
            this.chkContinueWithoutKonfliktmanager.Text = "Für nachfolgende Konflikte den Konfliktmanager unterdrücken";
            this.chkContinueWithoutKonfliktmanager.UseVisualStyleBackColor = true;
            this.chkContinueWithoutKonfliktmanager.CheckedChanged += new System.EventHandler(this.ChkContinueWithoutKonfliktmanagerCheckedChanged);
            // 
            // txtStatus
            // 
            this.txtStatus.ControlBOProperty = null;
            this.txtStatus.Location = new System.Drawing.Point(301, 3);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(330, 22);
            this.txtStatus.TabIndex = 4;
            this.txtStatus.VorbelegungAktiv = false;
            // 
            // lblStatus
            // 
            this.lblStatus.LabeledControl = this.txtStatus;
            this.lblStatus.Location = new System.Drawing.Point(247, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 22);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(162, 3);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 63);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdNextTermin
            // 
            this.cmdNextTermin.Location = new System.Drawing.Point(81, 3);
            this.cmdNextTermin.Name = "cmdNextTermin";
            this.cmdNextTermin.Size = new System.Drawing.Size(75, 63);
            this.cmdNextTermin.TabIndex = 0;
            this.cmdNextTermin.Text = ">";
            this.cmdNextTermin.UseVisualStyleBackColor = true;
            this.cmdNextTermin.Click += new System.EventHandler(this.CmdNextTerminClick);
            // 
            // cmdPrevTermin
            // 
            this.cmdPrevTermin.Location = new System.Drawing.Point(3, 3);
            this.cmdPrevTermin.Name = "cmdPrevTermin";
            this.cmdPrevTermin.Size = new System.Drawing.Size(72, 63);
            this.cmdPrevTermin.TabIndex = 1;
            this.cmdPrevTermin.Text = "<";
            this.cmdPrevTermin.UseVisualStyleBackColor = true;
            this.cmdPrevTermin.Click += new System.EventHandler(this.CmdPrevTerminClick);
            // 
            // txtBetriebsauftrag
            // 
            this.txtBetriebsauftrag.ControlBOProperty = null;
            this.txtBetriebsauftrag.Location = new System.Drawing.Point(143, 63);
            this.txtBetriebsauftrag.Name = "txtBetriebsauftrag";
            this.txtBetriebsauftrag.ReadOnly = true;
            this.txtBetriebsauftrag.Size = new System.Drawing.Size(163, 22);
            this.txtBetriebsauftrag.TabIndex = 2;
            this.txtBetriebsauftrag.VorbelegungAktiv = false;
            // 
            // lblBetriebsauftrag
            // 
            this.lblBetriebsauftrag.LabeledControl = this.txtBetriebsauftrag;
            this.lblBetriebsauftrag.Location = new System.Drawing.Point(41, 63);
            this.lblBetriebsauftrag.Name = "lblBetriebsauftrag";
            this.lblBetriebsauftrag.Size = new System.Drawing.Size(100, 22);
            this.lblBetriebsauftrag.TabIndex = 3;
            this.lblBetriebsauftrag.Text = "Betriebsauftrag";
            this.lblBetriebsauftrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblArtikel
            // 
            this.lblArtikel.LabeledControl = this.txtArtikel;
            this.lblArtikel.Location = new System.Drawing.Point(313, 64);
            this.lblArtikel.Name = "lblArtikel";
            this.lblArtikel.Size = new System.Drawing.Size(51, 22);
            this.lblArtikel.TabIndex = 5;
            this.lblArtikel.Text = "Artikel";
            this.lblArtikel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtArtikel
            // 
            this.txtArtikel.ControlBOProperty = null;
            this.txtArtikel.Location = new System.Drawing.Point(366, 64);
            this.txtArtikel.Name = "txtArtikel";
            this.txtArtikel.ReadOnly = true;
            this.txtArtikel.Size = new System.Drawing.Size(293, 22);
            this.txtArtikel.TabIndex = 4;
            this.txtArtikel.VorbelegungAktiv = false;
            // 
            // lblArbeitsgang
            // 
            this.lblArbeitsgang.LabeledControl = this.txtArbeitsgang;
            this.lblArbeitsgang.Location = new System.Drawing.Point(59, 89);
            this.lblArbeitsgang.Name = "lblArbeitsgang";
            this.lblArbeitsgang.Size = new System.Drawing.Size(82, 22);
            this.lblArbeitsgang.TabIndex = 7;
            this.lblArbeitsgang.Text = "Arbeitsgang";
            this.lblArbeitsgang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtArbeitsgang
            // 
            this.txtArbeitsgang.ControlBOProperty = null;
            this.txtArbeitsgang.Location = new System.Drawing.Point(143, 89);
            this.txtArbeitsgang.Name = "txtArbeitsgang";
            this.txtArbeitsgang.ReadOnly = true;
            this.txtArbeitsgang.Size = new System.Drawing.Size(516, 22);
            this.txtArbeitsgang.TabIndex = 6;
            this.txtArbeitsgang.VorbelegungAktiv = false;
            // 
            // lanveNiaAdvancedPlanningSystemKonfliktmanager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 674);
            this.Controls.Add(this.lblArbeitsgang);
            this.Controls.Add(this.txtArbeitsgang);
            this.Controls.Add(this.lblArtikel);
            this.Controls.Add(this.txtArtikel);
            this.Controls.Add(this.lblBetriebsauftrag);
            this.Controls.Add(this.txtBetriebsauftrag);
            this.Controls.Add(this.lanveNiaSplitContainerApsKonfliktmanagerMain);
            this.Name = "lanveNiaAdvancedPlanningSystemKonfliktmanager";
            this.Text = "Konfliktmanager";
            this.Shown += new System.EventHandler(this.LeitstandAdvancedPlanningSystemKonfliktmanagerShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanveNiaAdvancedPlanningSystemKonfliktmanagerKeyDown);
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsKonfliktmanagerMain)).EndInit();
            this.lanveNiaSplitContainerApsKonfliktmanagerMain.ResumeLayout(false);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement)).EndInit();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikManagement.ResumeLayout(false);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel1.PerformLayout();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle)).EndInit();
            this.lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelManagement.ResumeLayout(false);
            this.panelManagement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerApsKonfliktmanagerMain;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerApsKonfliktManagerGrafikManagement;
        private System.Windows.Forms.Panel panelManagement;
        private System.Windows.Forms.Button cmdPrevTermin;
        private System.Windows.Forms.Button cmdNextTermin;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainerApsKonfliktManagerGrafikTabelle;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridApsKonfliktmanagerKonfliktArbeitsgaenge;
        private System.Windows.Forms.Button cmdOk;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtBetriebsauftrag;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblBetriebsauftrag;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblArtikel;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtArtikel;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblArbeitsgang;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtArbeitsgang;
        private System.Windows.Forms.ToolStripButton tsZoomIn;
        private System.Windows.Forms.ToolStripButton tsZoomOut;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtStatus;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblStatus;
        private System.Windows.Forms.ToolStripButton tsShowAllKostst;
        private System.Windows.Forms.CheckBox chkContinueWithoutKonfliktmanager;
        private System.Windows.Forms.ToolStripButton tsNavigator;


    }
}
