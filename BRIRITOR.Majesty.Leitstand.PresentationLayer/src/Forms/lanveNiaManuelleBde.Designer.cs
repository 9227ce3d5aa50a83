namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaManuelleBde
    {
        #region Windows Form Designer generated code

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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaManuelleBde));
            this.tabControlManAenderung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPage1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lblAusschussDesc = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtNeuerAusschuss = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblGutmengeDesc = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtNeueGutmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblAktuellerAusschuss = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAktuellerAusschuss = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblAktuelleGutmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAktuelleGutmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblNeuerAusschuss = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblNeueGutmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAktuelleZeit = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblNeuerZustand = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmbNeuerZustand = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAktuellerZustand = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblArbeitsgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArbeitsgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsBdeDaten = new System.Windows.Forms.ToolStripButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.chkMDENichtVeraendern = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.tabControlManAenderung.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlManAenderung
            // 
            this.tabControlManAenderung.Controls.Add(this.tabPage1);
            this.tabControlManAenderung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlManAenderung.Location = new System.Drawing.Point(23, 93);
            this.tabControlManAenderung.Name = "tabControlManAenderung";
            this.tabControlManAenderung.SelectedIndex = 0;
            this.tabControlManAenderung.Size = new System.Drawing.Size(448, 389);
            this.tabControlManAenderung.TabIndex = 0;
            this.tabControlManAenderung.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkMDENichtVeraendern);
            this.tabPage1.Controls.Add(this.lblAusschussDesc);
            this.tabPage1.Controls.Add(this.lblGutmengeDesc);
            this.tabPage1.Controls.Add(this.lblAktuellerAusschuss);
            this.tabPage1.Controls.Add(this.txtAktuellerAusschuss);
            this.tabPage1.Controls.Add(this.lblAktuelleGutmenge);
            this.tabPage1.Controls.Add(this.txtAktuelleGutmenge);
            this.tabPage1.Controls.Add(this.lblNeuerAusschuss);
            this.tabPage1.Controls.Add(this.txtNeuerAusschuss);
            this.tabPage1.Controls.Add(this.lblNeueGutmenge);
            this.tabPage1.Controls.Add(this.txtNeueGutmenge);
            this.tabPage1.Controls.Add(this.lanveNiaLabel2);
            this.tabPage1.Controls.Add(this.txtAktuelleZeit);
            this.tabPage1.Controls.Add(this.lblNeuerZustand);
            this.tabPage1.Controls.Add(this.cmbNeuerZustand);
            this.tabPage1.Controls.Add(this.lanveNiaLabel1);
            this.tabPage1.Controls.Add(this.txtAktuellerZustand);
            this.tabPage1.Controls.Add(this.lblArbeitsgang);
            this.tabPage1.Controls.Add(this.txtArbeitsgang);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(440, 347);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Manuelle BDE";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // lblAusschussDesc
            // 
            this.lblAusschussDesc.LabeledControl = this.txtNeuerAusschuss;
            this.lblAusschussDesc.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Right;
            this.lblAusschussDesc.Location = new System.Drawing.Point(240, 199);
            this.lblAusschussDesc.Name = "lblAusschussDesc";
            this.lblAusschussDesc.Size = new System.Drawing.Size(114, 22);
            this.lblAusschussDesc.TabIndex = 21;
            this.lblAusschussDesc.Text = "(einfache Menge)";
            this.lblAusschussDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNeuerAusschuss
            // 
            this.txtNeuerAusschuss.ControlBOProperty = null;
            this.txtNeuerAusschuss.Location = new System.Drawing.Point(127, 199);
            this.txtNeuerAusschuss.Name = "txtNeuerAusschuss";
            this.txtNeuerAusschuss.Size = new System.Drawing.Size(111, 22);
            this.txtNeuerAusschuss.TabIndex = 6;
            this.txtNeuerAusschuss.VorbelegungAktiv = false;
            // 
            // lblGutmengeDesc
            // 
            this.lblGutmengeDesc.LabeledControl = this.txtNeueGutmenge;
            this.lblGutmengeDesc.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Right;
            this.lblGutmengeDesc.Location = new System.Drawing.Point(240, 171);
            this.lblGutmengeDesc.Name = "lblGutmengeDesc";
            this.lblGutmengeDesc.Size = new System.Drawing.Size(114, 22);
            this.lblGutmengeDesc.TabIndex = 20;
            this.lblGutmengeDesc.Text = "(einfache Menge)";
            this.lblGutmengeDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNeueGutmenge
            // 
            this.txtNeueGutmenge.ControlBOProperty = null;
            this.txtNeueGutmenge.Location = new System.Drawing.Point(127, 171);
            this.txtNeueGutmenge.Name = "txtNeueGutmenge";
            this.txtNeueGutmenge.Size = new System.Drawing.Size(111, 22);
            this.txtNeueGutmenge.TabIndex = 5;
            this.txtNeueGutmenge.VorbelegungAktiv = false;
            // 
            // lblAktuellerAusschuss
            // 
            this.lblAktuellerAusschuss.LabeledControl = this.txtAktuellerAusschuss;
            this.lblAktuellerAusschuss.Location = new System.Drawing.Point(1, 100);
            this.lblAktuellerAusschuss.Name = "lblAktuellerAusschuss";
            this.lblAktuellerAusschuss.Size = new System.Drawing.Size(124, 22);
            this.lblAktuellerAusschuss.TabIndex = 19;
            this.lblAktuellerAusschuss.Text = "Aktueller Ausschuss";
            this.lblAktuellerAusschuss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAktuellerAusschuss
            // 
            this.txtAktuellerAusschuss.ControlBOProperty = null;
            this.txtAktuellerAusschuss.Location = new System.Drawing.Point(127, 100);
            this.txtAktuellerAusschuss.Name = "txtAktuellerAusschuss";
            this.txtAktuellerAusschuss.ReadOnly = true;
            this.txtAktuellerAusschuss.Size = new System.Drawing.Size(111, 22);
            this.txtAktuellerAusschuss.TabIndex = 3;
            this.txtAktuellerAusschuss.VorbelegungAktiv = false;
            // 
            // lblAktuelleGutmenge
            // 
            this.lblAktuelleGutmenge.LabeledControl = this.txtAktuelleGutmenge;
            this.lblAktuelleGutmenge.Location = new System.Drawing.Point(2, 72);
            this.lblAktuelleGutmenge.Name = "lblAktuelleGutmenge";
            this.lblAktuelleGutmenge.Size = new System.Drawing.Size(123, 22);
            this.lblAktuelleGutmenge.TabIndex = 17;
            this.lblAktuelleGutmenge.Text = "Aktuelle Gutmenge";
            this.lblAktuelleGutmenge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAktuelleGutmenge
            // 
            this.txtAktuelleGutmenge.ControlBOProperty = null;
            this.txtAktuelleGutmenge.Location = new System.Drawing.Point(127, 72);
            this.txtAktuelleGutmenge.Name = "txtAktuelleGutmenge";
            this.txtAktuelleGutmenge.ReadOnly = true;
            this.txtAktuelleGutmenge.Size = new System.Drawing.Size(111, 22);
            this.txtAktuelleGutmenge.TabIndex = 2;
            this.txtAktuelleGutmenge.VorbelegungAktiv = false;
            // 
            // lblNeuerAusschuss
            // 
            this.lblNeuerAusschuss.LabeledControl = this.txtNeuerAusschuss;
            this.lblNeuerAusschuss.Location = new System.Drawing.Point(16, 199);
            this.lblNeuerAusschuss.Name = "lblNeuerAusschuss";
            this.lblNeuerAusschuss.Size = new System.Drawing.Size(109, 22);
            this.lblNeuerAusschuss.TabIndex = 15;
            this.lblNeuerAusschuss.Text = "Neuer Ausschuss";
            this.lblNeuerAusschuss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNeueGutmenge
            // 
            this.lblNeueGutmenge.LabeledControl = this.txtNeueGutmenge;
            this.lblNeueGutmenge.Location = new System.Drawing.Point(17, 171);
            this.lblNeueGutmenge.Name = "lblNeueGutmenge";
            this.lblNeueGutmenge.Size = new System.Drawing.Size(108, 22);
            this.lblNeueGutmenge.TabIndex = 13;
            this.lblNeueGutmenge.Text = "Neue Gutmenge";
            this.lblNeueGutmenge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.LabeledControl = this.txtAktuelleZeit;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(39, 6);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(86, 22);
            this.lanveNiaLabel2.TabIndex = 11;
            this.lanveNiaLabel2.Text = "Aktuelle Zeit";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAktuelleZeit
            // 
            this.txtAktuelleZeit.ControlBOProperty = null;
            this.txtAktuelleZeit.Location = new System.Drawing.Point(127, 6);
            this.txtAktuelleZeit.Name = "txtAktuelleZeit";
            this.txtAktuelleZeit.ReadOnly = true;
            this.txtAktuelleZeit.Size = new System.Drawing.Size(214, 22);
            this.txtAktuelleZeit.TabIndex = 0;
            this.txtAktuelleZeit.VorbelegungAktiv = false;
            // 
            // lblNeuerZustand
            // 
            this.lblNeuerZustand.LabeledControl = this.cmbNeuerZustand;
            this.lblNeuerZustand.Location = new System.Drawing.Point(27, 227);
            this.lblNeuerZustand.Name = "lblNeuerZustand";
            this.lblNeuerZustand.Size = new System.Drawing.Size(98, 22);
            this.lblNeuerZustand.TabIndex = 9;
            this.lblNeuerZustand.Text = "Neuer Zustand";
            this.lblNeuerZustand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbNeuerZustand
            // 
            this.cmbNeuerZustand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNeuerZustand.FormattingEnabled = true;
            this.cmbNeuerZustand.Location = new System.Drawing.Point(127, 227);
            this.cmbNeuerZustand.Name = "cmbNeuerZustand";
            this.cmbNeuerZustand.Size = new System.Drawing.Size(214, 22);
            this.cmbNeuerZustand.TabIndex = 7;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.txtAktuellerZustand;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(12, 128);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(113, 22);
            this.lanveNiaLabel1.TabIndex = 7;
            this.lanveNiaLabel1.Text = "Aktueller Zustand";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAktuellerZustand
            // 
            this.txtAktuellerZustand.ControlBOProperty = null;
            this.txtAktuellerZustand.Location = new System.Drawing.Point(127, 128);
            this.txtAktuellerZustand.Name = "txtAktuellerZustand";
            this.txtAktuellerZustand.ReadOnly = true;
            this.txtAktuellerZustand.Size = new System.Drawing.Size(214, 22);
            this.txtAktuellerZustand.TabIndex = 4;
            this.txtAktuellerZustand.VorbelegungAktiv = false;
            // 
            // lblArbeitsgang
            // 
            this.lblArbeitsgang.LabeledControl = this.txtArbeitsgang;
            this.lblArbeitsgang.Location = new System.Drawing.Point(43, 44);
            this.lblArbeitsgang.Name = "lblArbeitsgang";
            this.lblArbeitsgang.Size = new System.Drawing.Size(82, 22);
            this.lblArbeitsgang.TabIndex = 3;
            this.lblArbeitsgang.Text = "Arbeitsgang";
            this.lblArbeitsgang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtArbeitsgang
            // 
            this.txtArbeitsgang.ControlBOProperty = null;
            this.txtArbeitsgang.Location = new System.Drawing.Point(127, 44);
            this.txtArbeitsgang.Name = "txtArbeitsgang";
            this.txtArbeitsgang.ReadOnly = true;
            this.txtArbeitsgang.Size = new System.Drawing.Size(214, 22);
            this.txtArbeitsgang.TabIndex = 1;
            this.txtArbeitsgang.VorbelegungAktiv = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave,
            this.tsBdeDaten});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(454, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Änderung speichern";
            this.tsSave.Click += new System.EventHandler(this.TsSaveClick);
            // 
            // tsBdeDaten
            // 
            this.tsBdeDaten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBdeDaten.Image = ((System.Drawing.Image)(resources.GetObject("tsBdeDaten.Image")));
            this.tsBdeDaten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBdeDaten.Name = "tsBdeDaten";
            this.tsBdeDaten.Size = new System.Drawing.Size(113, 22);
            this.tsBdeDaten.Text = "Anzeige BDE-Daten";
            this.tsBdeDaten.Click += new System.EventHandler(this.TsBdeDatenClick);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.TimerTick);
            // 
            // chkMDENichtVeraendern
            // 
            this.chkMDENichtVeraendern.AutoSize = true;
            this.chkMDENichtVeraendern.ControlBOProperty = null;
            this.chkMDENichtVeraendern.Location = new System.Drawing.Point(127, 255);
            this.chkMDENichtVeraendern.Name = "chkMDENichtVeraendern";
            this.chkMDENichtVeraendern.Size = new System.Drawing.Size(196, 18);
            this.chkMDENichtVeraendern.TabIndex = 8;
            this.chkMDENichtVeraendern.Text = "Von MDE nicht berücksichtigen";
            this.chkMDENichtVeraendern.UseVisualStyleBackColor = true;
            this.chkMDENichtVeraendern.Visible = false;
            this.chkMDENichtVeraendern.VorbelegungAktiv = false;
            // 
            // lanveNiaManuelleBde
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 507);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControlManAenderung);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaManuelleBde";
            this.ShowInTaskbar = false;
            this.Text = "Manuelle BDE";
            this.tabControlManAenderung.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControlManAenderung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblArbeitsgang;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtArbeitsgang;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtAktuellerZustand;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblNeuerZustand;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox cmbNeuerZustand;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblAktuellerAusschuss;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtAktuellerAusschuss;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblAktuelleGutmenge;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtAktuelleGutmenge;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblNeuerAusschuss;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtNeuerAusschuss;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblNeueGutmenge;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtNeueGutmenge;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtAktuelleZeit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.Timer timer;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblAusschussDesc;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblGutmengeDesc;
        private System.Windows.Forms.ToolStripButton tsBdeDaten;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkMDENichtVeraendern;
    }
}
