namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

partial class lanveNiaBetauf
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaBetauf));
        tabControl1 = new PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
        tabPageBasis = new PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
        txtMeinheitRestMenge = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        txtMeinheitMenge = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        dtBoxStartEnde = new PresentationLayer.ubControls.lanveNiaDateTimeTextBox();
        lanveNiaF12Textbox1 = new PresentationLayer.ubControls.lanveNiaF12Textbox(components);
        txtWert = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        lanveNiaTextbox1 = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        lblRestmenge = new PresentationLayer.ubControls.lanveNiaLabel(components);
        lblMenge = new PresentationLayer.ubControls.lanveNiaLabel(components);
        txtRestmenge = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        txtMenge = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        lanveNiaTextbox2 = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        txtArtnr = new PresentationLayer.ubControls.lanveNiaF12Textbox(components);
        object_6895e84a_449d_4f0b_9d63_ae03baaee084 = new PresentationLayer.ubControls.lanveNiaTextbox(components);
        labelArtbez = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        tabPageAG = new PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
        lanveNiaBrowseGridAG = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
        tabPageKundenauftrag = new PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
        lanveNiaBrowseGridKommissionen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
        toolStrip1 = new System.Windows.Forms.ToolStrip();
        tsOK = new System.Windows.Forms.ToolStripButton();
        tabControl1.SuspendLayout();
        tabPageBasis.SuspendLayout();
        lanveNiaF12Textbox1.SuspendLayout();
        txtArtnr.SuspendLayout();
        tabPageAG.SuspendLayout();
        tabPageKundenauftrag.SuspendLayout();
        toolStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // tabControl1
        //
        tabControl1.Controls.Add(tabPageBasis);
        tabControl1.Controls.Add(tabPageAG);
        tabControl1.Controls.Add(tabPageKundenauftrag);
        tabControl1.Location = new System.Drawing.Point(23, 93);
        tabControl1.Name = "tabControl1";
        tabControl1.SelectedIndex = 1;
        tabControl1.Size = new System.Drawing.Size(807, 474);
        tabControl1.TabIndex = 1;
        tabControl1.UseSelectable = true;
        //
        // tabPageBasis
        //
        tabPageBasis.Controls.Add(txtMeinheitRestMenge);
        tabPageBasis.Controls.Add(txtMeinheitMenge);
        tabPageBasis.Controls.Add(dtBoxStartEnde);
        tabPageBasis.Controls.Add(lanveNiaF12Textbox1);
        tabPageBasis.Controls.Add(lblRestmenge);
        tabPageBasis.Controls.Add(lblMenge);
        tabPageBasis.Controls.Add(txtRestmenge);
        tabPageBasis.Controls.Add(txtMenge);
        tabPageBasis.Controls.Add(lanveNiaTextbox2);
        tabPageBasis.Controls.Add(txtArtnr);
        tabPageBasis.Controls.Add(labelArtbez);
        tabPageBasis.Controls.Add(label1);
        tabPageBasis.Controls.Add(label3);
        tabPageBasis.HorizontalScrollbarBarColor = true;
        tabPageBasis.HorizontalScrollbarHighlightOnWheel = false;
        tabPageBasis.HorizontalScrollbarSize = 10;
        tabPageBasis.Location = new System.Drawing.Point(4, 38);
        tabPageBasis.Name = "tabPageBasis";
        tabPageBasis.Padding = new System.Windows.Forms.Padding(3);
        tabPageBasis.Size = new System.Drawing.Size(799, 432);
        tabPageBasis.TabIndex = 0;
        tabPageBasis.Text = "Basis";
        tabPageBasis.UseVisualStyleBackColor = true;
        tabPageBasis.VerticalScrollbarBarColor = true;
        tabPageBasis.VerticalScrollbarHighlightOnWheel = false;
        tabPageBasis.VerticalScrollbarSize = 10;
        //
        // txtMeinheitRestMenge
        //
        txtMeinheitRestMenge.ControlBOProperty = "ArtikelItem.Mengeneinheit";
        txtMeinheitRestMenge.Location = new System.Drawing.Point(227, 191);
        txtMeinheitRestMenge.Name = "txtMeinheitRestMenge";
        txtMeinheitRestMenge.ReadOnly = true;
        txtMeinheitRestMenge.Size = new System.Drawing.Size(54, 22);
        txtMeinheitRestMenge.TabIndex = 41;
        txtMeinheitRestMenge.VorbelegungAktiv = false;
        //
        // txtMeinheitMenge
        //
        txtMeinheitMenge.ControlBOProperty = "ArtikelItem.Mengeneinheit";
        txtMeinheitMenge.Location = new System.Drawing.Point(227, 163);
        txtMeinheitMenge.Name = "txtMeinheitMenge";
        txtMeinheitMenge.ReadOnly = true;
        txtMeinheitMenge.Size = new System.Drawing.Size(54, 22);
        txtMeinheitMenge.TabIndex = 40;
        txtMeinheitMenge.VorbelegungAktiv = false;
        //
        // dtBoxStartEnde
        //
        dtBoxStartEnde.BackColor = System.Drawing.Color.White;
        dtBoxStartEnde.ControlBOPropertyEndeDateTime = "EndeDat";
        dtBoxStartEnde.ControlBOPropertyStartDateTime = "StartDat";
        dtBoxStartEnde.Location = new System.Drawing.Point(20, 101);
        dtBoxStartEnde.Name = "dtBoxStartEnde";
        dtBoxStartEnde.Size = new System.Drawing.Size(469, 56);
        dtBoxStartEnde.TabIndex = 34;
        //
        // lanveNiaF12Textbox1
        //
        lanveNiaF12Textbox1.BackColor = System.Drawing.Color.White;
        lanveNiaF12Textbox1.CallByParameter = true;
        lanveNiaF12Textbox1.CanBeNull = false;
        lanveNiaF12Textbox1.ControlBO = "";
        lanveNiaF12Textbox1.ControlBOProperty = "Betaufnr";
        lanveNiaF12Textbox1.Controls.Add(txtWert);
        lanveNiaF12Textbox1.Controls.Add(lanveNiaTextbox1);
        lanveNiaF12Textbox1.Font = new System.Drawing.Font("Tahoma", 9F);
        lanveNiaF12Textbox1.HideAutoComplete = false;
        lanveNiaF12Textbox1.Location = new System.Drawing.Point(114, 17);
        lanveNiaF12Textbox1.Name = "lanveNiaF12Textbox1";
        lanveNiaF12Textbox1.Parameter = null;
        lanveNiaF12Textbox1.QuersprungAktiv = true;
        lanveNiaF12Textbox1.RefObject = resources.GetObject("lanveNiaF12Textbox1.RefObject");
        lanveNiaF12Textbox1.Size = new System.Drawing.Size(259, 22);
        lanveNiaF12Textbox1.TabIndex = 33;
        lanveNiaF12Textbox1.TextFieldNumericOnly = false;
        lanveNiaF12Textbox1.TextFieldOnlyUpperCase = false;
        lanveNiaF12Textbox1.TextFieldReadonly = true;
        lanveNiaF12Textbox1.ubName = "Artikel";
        lanveNiaF12Textbox1.ubSelectAllOnEnter = false;
        lanveNiaF12Textbox1.VorbelegungAktiv = false;
        lanveNiaF12Textbox1.Wert = "";
        lanveNiaF12Textbox1.ZielMaske = "ARTST";
        //
        // txtWert
        //
        txtWert.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        txtWert.ControlBOProperty = null;
        txtWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        txtWert.Location = new System.Drawing.Point(0, 0);
        txtWert.Name = "txtWert";
        txtWert.ReadOnly = true;
        txtWert.Size = new System.Drawing.Size(139, 22);
        txtWert.TabIndex = 0;
        txtWert.VorbelegungAktiv = false;
        //
        // lanveNiaTextbox1
        //
        lanveNiaTextbox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lanveNiaTextbox1.ControlBOProperty = null;
        lanveNiaTextbox1.Font = new System.Drawing.Font("Tahoma", 9F);
        lanveNiaTextbox1.Location = new System.Drawing.Point(0, 0);
        lanveNiaTextbox1.Name = "lanveNiaTextbox1";
        lanveNiaTextbox1.ReadOnly = true;
        lanveNiaTextbox1.Size = new System.Drawing.Size(139, 22);
        lanveNiaTextbox1.TabIndex = 0;
        lanveNiaTextbox1.VorbelegungAktiv = false;
        //
        // lblRestmenge
        //
        lblRestmenge.AutoSize = true;
        lblRestmenge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        lblRestmenge.LabeledControl = null;
        lblRestmenge.Location = new System.Drawing.Point(16, 194);
        lblRestmenge.Name = "lblRestmenge";
        lblRestmenge.Size = new System.Drawing.Size(69, 14);
        lblRestmenge.TabIndex = 32;
        lblRestmenge.Text = "Restmenge";
        //
        // lblMenge
        //
        lblMenge.AutoSize = true;
        lblMenge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        lblMenge.LabeledControl = null;
        lblMenge.Location = new System.Drawing.Point(17, 166);
        lblMenge.Name = "lblMenge";
        lblMenge.Size = new System.Drawing.Size(44, 14);
        lblMenge.TabIndex = 31;
        lblMenge.Text = "Menge";
        //
        // txtRestmenge
        //
        txtRestmenge.ControlBOProperty = "Restmenge";
        txtRestmenge.Location = new System.Drawing.Point(114, 191);
        txtRestmenge.Name = "txtRestmenge";
        txtRestmenge.ReadOnly = true;
        txtRestmenge.Size = new System.Drawing.Size(107, 22);
        txtRestmenge.TabIndex = 30;
        txtRestmenge.VorbelegungAktiv = false;
        //
        // txtMenge
        //
        txtMenge.ControlBOProperty = "Menge";
        txtMenge.Location = new System.Drawing.Point(114, 163);
        txtMenge.Name = "txtMenge";
        txtMenge.ReadOnly = true;
        txtMenge.Size = new System.Drawing.Size(107, 22);
        txtMenge.TabIndex = 29;
        txtMenge.VorbelegungAktiv = false;
        //
        // lanveNiaTextbox2
        //
        lanveNiaTextbox2.ControlBOProperty = "ArtikelItem.Matchcode";
        lanveNiaTextbox2.Location = new System.Drawing.Point(114, 73);
        lanveNiaTextbox2.Name = "lanveNiaTextbox2";
        lanveNiaTextbox2.ReadOnly = true;
        lanveNiaTextbox2.Size = new System.Drawing.Size(226, 22);
        lanveNiaTextbox2.TabIndex = 24;
        lanveNiaTextbox2.VorbelegungAktiv = false;
        //
        // txtArtnr
        //
        txtArtnr.BackColor = System.Drawing.Color.White;
        txtArtnr.CallByParameter = true;
        txtArtnr.CanBeNull = false;
        txtArtnr.ControlBO = "";
        txtArtnr.ControlBOProperty = "ArtikelItem.Artnr";
        txtArtnr.Controls.Add(object_6895e84a_449d_4f0b_9d63_ae03baaee084);
        txtArtnr.Font = new System.Drawing.Font("Tahoma", 9F);
        txtArtnr.HideAutoComplete = false;
        txtArtnr.Location = new System.Drawing.Point(114, 45);
        txtArtnr.Name = "txtArtnr";
        txtArtnr.Parameter = null;
        txtArtnr.QuersprungAktiv = true;
        txtArtnr.RefObject = resources.GetObject("txtArtnr.RefObject");
        txtArtnr.Size = new System.Drawing.Size(259, 22);
        txtArtnr.TabIndex = 23;
        txtArtnr.TextFieldNumericOnly = false;
        txtArtnr.TextFieldOnlyUpperCase = false;
        txtArtnr.TextFieldReadonly = true;
        txtArtnr.ubName = "Artikel";
        txtArtnr.ubSelectAllOnEnter = false;
        txtArtnr.VorbelegungAktiv = false;
        txtArtnr.Wert = "";
        txtArtnr.ZielMaske = "ARTST";
        //
        // object_6895e84a_449d_4f0b_9d63_ae03baaee084
        //
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.ControlBOProperty = null;
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.Font = new System.Drawing.Font("Tahoma", 9F);
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.Location = new System.Drawing.Point(0, 0);
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.Name = "object_6895e84a_449d_4f0b_9d63_ae03baaee084";
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.ReadOnly = true;
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.Size = new System.Drawing.Size(139, 22);
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.TabIndex = 0;
        object_6895e84a_449d_4f0b_9d63_ae03baaee084.VorbelegungAktiv = false;
        //
        // labelArtbez
        //
        labelArtbez.AutoSize = true;
        labelArtbez.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        labelArtbez.Location = new System.Drawing.Point(17, 76);
        labelArtbez.Name = "labelArtbez";
        labelArtbez.Size = new System.Drawing.Size(76, 14);
        labelArtbez.TabIndex = 26;
        labelArtbez.Text = "Bezeichnung";
        //
        // label1
        //
        label1.AutoSize = true;
        label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        label1.Location = new System.Drawing.Point(16, 50);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(61, 14);
        label1.TabIndex = 25;
        label1.Text = "Artikel-Nr.";
        //
        // label3
        //
        label3.AutoSize = true;
        label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        label3.Location = new System.Drawing.Point(16, 20);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(42, 14);
        label3.TabIndex = 12;
        label3.Text = "BA-Nr.";
        //
        // tabPageAG
        //
        tabPageAG.Controls.Add(lanveNiaBrowseGridAG);
        tabPageAG.HorizontalScrollbarBarColor = true;
        tabPageAG.HorizontalScrollbarHighlightOnWheel = false;
        tabPageAG.HorizontalScrollbarSize = 10;
        tabPageAG.Location = new System.Drawing.Point(4, 38);
        tabPageAG.Name = "tabPageAG";
        tabPageAG.Size = new System.Drawing.Size(799, 432);
        tabPageAG.TabIndex = 1;
        tabPageAG.Text = "Arbeitsgänge";
        tabPageAG.UseVisualStyleBackColor = true;
        tabPageAG.VerticalScrollbarBarColor = true;
        tabPageAG.VerticalScrollbarHighlightOnWheel = false;
        tabPageAG.VerticalScrollbarSize = 10;
        //
        // lanveNiaBrowseGridAG
        //
        lanveNiaBrowseGridAG.BrowseTableSetting = null;
        lanveNiaBrowseGridAG.GridPreference = "BAVerschiebenAG";
        lanveNiaBrowseGridAG.HideActRectangle = false;
        lanveNiaBrowseGridAG.Location = new System.Drawing.Point(3, 3);
        lanveNiaBrowseGridAG.Name = "lanveNiaBrowseGridAG";
        lanveNiaBrowseGridAG.PreventSetFocusOnMouseEnter = false;
        lanveNiaBrowseGridAG.RefList = null;
        lanveNiaBrowseGridAG.Size = new System.Drawing.Size(800, 414);
        lanveNiaBrowseGridAG.TabIndex = 0;
        //
        // tabPageKundenauftrag
        //
        tabPageKundenauftrag.Controls.Add(lanveNiaBrowseGridKommissionen);
        tabPageKundenauftrag.HorizontalScrollbarBarColor = true;
        tabPageKundenauftrag.HorizontalScrollbarHighlightOnWheel = false;
        tabPageKundenauftrag.HorizontalScrollbarSize = 10;
        tabPageKundenauftrag.Location = new System.Drawing.Point(4, 38);
        tabPageKundenauftrag.Name = "tabPageKundenauftrag";
        tabPageKundenauftrag.Size = new System.Drawing.Size(799, 432);
        tabPageKundenauftrag.TabIndex = 2;
        tabPageKundenauftrag.Text = "Kundenauftrag";
        tabPageKundenauftrag.UseVisualStyleBackColor = true;
        tabPageKundenauftrag.VerticalScrollbarBarColor = true;
        tabPageKundenauftrag.VerticalScrollbarHighlightOnWheel = false;
        tabPageKundenauftrag.VerticalScrollbarSize = 10;
        //
        // lanveNiaBrowseGridKommissionen
        //
        lanveNiaBrowseGridKommissionen.BrowseTableSetting = null;
        lanveNiaBrowseGridKommissionen.GridPreference = "BAVerschiebenKommissionen";
        lanveNiaBrowseGridKommissionen.HideActRectangle = false;
        lanveNiaBrowseGridKommissionen.Location = new System.Drawing.Point(3, 3);
        lanveNiaBrowseGridKommissionen.Name = "lanveNiaBrowseGridKommissionen";
        lanveNiaBrowseGridKommissionen.PreventSetFocusOnMouseEnter = false;
        lanveNiaBrowseGridKommissionen.RefList = null;
        lanveNiaBrowseGridKommissionen.Size = new System.Drawing.Size(800, 414);
        lanveNiaBrowseGridKommissionen.TabIndex = 1;
        //
        // toolStrip1
        //
        toolStrip1.BackColor = System.Drawing.Color.White;
        toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            { tsOK });
        toolStrip1.Location = new System.Drawing.Point(20, 60);
        toolStrip1.Name = "toolStrip1";
        toolStrip1.Size = new System.Drawing.Size(813, 25);
        toolStrip1.TabIndex = 0;
        toolStrip1.Text = "toolStrip1";
        //
        // tsOK
        //
        tsOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        tsOK.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.freigegeben;
        tsOK.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsOK.Name = "tsOK";
        tsOK.Size = new System.Drawing.Size(23, 22);
        tsOK.Text = "Schiebeaktion durchführen";
        tsOK.Click += TsOkClick;
        //
        // lanveNiaBetauf
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(853, 592);
        Controls.Add(tabControl1);
        Controls.Add(toolStrip1);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "lanveNiaBetauf";
        ShowInTaskbar = false;
        Text = "Betriebsauftrag";
        FormClosing += LeitstandBetaufFormClosing;
        Shown += LeitstandBetaufShown;
        KeyDown += LeitstandBetaufKeyDown;
        tabControl1.ResumeLayout(false);
        tabPageBasis.ResumeLayout(false);
        tabPageBasis.PerformLayout();
        lanveNiaF12Textbox1.ResumeLayout(false);
        lanveNiaF12Textbox1.PerformLayout();
        txtArtnr.ResumeLayout(false);
        txtArtnr.PerformLayout();
        tabPageAG.ResumeLayout(false);
        tabPageKundenauftrag.ResumeLayout(false);
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsOK;
    private System.Windows.Forms.Label label3;
    private PresentationLayer.ubControls.lanveNiaTextbox lanveNiaTextbox2;
    private PresentationLayer.ubControls.lanveNiaF12Textbox txtArtnr;
    private PresentationLayer.ubControls.lanveNiaTextbox object_6895e84a_449d_4f0b_9d63_ae03baaee084;
    private System.Windows.Forms.Label labelArtbez;
    private System.Windows.Forms.Label label1;
    private PresentationLayer.ubControls.lanveNiaLabel lblRestmenge;
    private PresentationLayer.ubControls.lanveNiaLabel lblMenge;
    private PresentationLayer.ubControls.lanveNiaTextbox txtRestmenge;
    private PresentationLayer.ubControls.lanveNiaTextbox txtMenge;
    private PresentationLayer.ubControls.lanveNiaF12Textbox lanveNiaF12Textbox1;
    private PresentationLayer.ubControls.lanveNiaTextbox txtWert;
    private PresentationLayer.ubControls.lanveNiaTextbox lanveNiaTextbox1;
    private PresentationLayer.ubControls.lanveNiaDateTimeTextBox dtBoxStartEnde;
    private PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridAG;
    private PresentationLayer.ubControls.lanveNiaTextbox txtMeinheitRestMenge;
    private PresentationLayer.ubControls.lanveNiaTextbox txtMeinheitMenge;
    private PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridKommissionen;
    private PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControl1;
    private PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageBasis;
    private PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageAG;
    private PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPageKundenauftrag;
}
