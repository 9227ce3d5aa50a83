namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

partial class lanveNiaProdmeldReminder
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
        if (disposing && (components != null))
        {
            components.Dispose();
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaProdmeldReminder));
            this.txtBetriebsauftragsnummer =
                new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtBemerkung =
                new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.chkErledigt = new System.Windows.Forms.ToolStripButton();
            this.txtArtikel =
                new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtArtikelBezeichnung1 =
                new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblArtikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBetriebsauftragsnummer
            // 
            this.txtBetriebsauftragsnummer.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBetriebsauftragsnummer.ControlBOProperty = null;
            this.txtBetriebsauftragsnummer.Location = new System.Drawing.Point(71, 88);
            this.txtBetriebsauftragsnummer.Name = "txtBetriebsauftragsnummer";
            this.txtBetriebsauftragsnummer.ReadOnly = true;
            this.txtBetriebsauftragsnummer.Size = new System.Drawing.Size(296, 22);
            this.txtBetriebsauftragsnummer.TabIndex = 0;
            this.txtBetriebsauftragsnummer.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.txtBetriebsauftragsnummer;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(17, 88);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(52, 22);
            this.lanveNiaLabel1.TabIndex = 1;
            this.lanveNiaLabel1.Text = "BA-Nr.";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBemerkung
            // 
            this.txtBemerkung.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                   | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBemerkung.ControlBOProperty = null;
            this.txtBemerkung.Location = new System.Drawing.Point(71, 172);
            this.txtBemerkung.Multiline = true;
            this.txtBemerkung.Name = "txtBemerkung";
            this.txtBemerkung.ReadOnly = true;
            this.txtBemerkung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBemerkung.Size = new System.Drawing.Size(396, 233);
            this.txtBemerkung.TabIndex = 2;
            this.txtBemerkung.VorbelegungAktiv = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.chkErledigt });
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(450, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // chkErledigt
            // 
            this.chkErledigt.Image = (System.Drawing.Image)resources.GetObject("chkErledigt.Image");
            this.chkErledigt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chkErledigt.Name = "chkErledigt";
            this.chkErledigt.Size = new System.Drawing.Size(94, 22);
            this.chkErledigt.Text = "OK / erledigt";
            this.chkErledigt.Click += new System.EventHandler(this.ChkErledigt_Click);
            // 
            // txtArtikel
            // 
            this.txtArtikel.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArtikel.ControlBOProperty = null;
            this.txtArtikel.Location = new System.Drawing.Point(71, 116);
            this.txtArtikel.Name = "txtArtikel";
            this.txtArtikel.ReadOnly = true;
            this.txtArtikel.Size = new System.Drawing.Size(296, 22);
            this.txtArtikel.TabIndex = 4;
            this.txtArtikel.VorbelegungAktiv = false;
            // 
            // txtArtikelBezeichnung1
            // 
            this.txtArtikelBezeichnung1.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArtikelBezeichnung1.ControlBOProperty = null;
            this.txtArtikelBezeichnung1.Location = new System.Drawing.Point(71, 144);
            this.txtArtikelBezeichnung1.Name = "txtArtikelBezeichnung1";
            this.txtArtikelBezeichnung1.ReadOnly = true;
            this.txtArtikelBezeichnung1.Size = new System.Drawing.Size(296, 22);
            this.txtArtikelBezeichnung1.TabIndex = 5;
            this.txtArtikelBezeichnung1.VorbelegungAktiv = false;
            // 
            // lblArtikel
            // 
            this.lblArtikel.LabeledControl = this.txtArtikel;
            this.lblArtikel.Location = new System.Drawing.Point(17, 116);
            this.lblArtikel.Name = "lblArtikel";
            this.lblArtikel.Size = new System.Drawing.Size(52, 22);
            this.lblArtikel.TabIndex = 6;
            this.lblArtikel.Text = "Artikel";
            this.lblArtikel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.LabeledControl = this.txtArtikelBezeichnung1;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(18, 144);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(51, 22);
            this.lanveNiaLabel2.TabIndex = 7;
            this.lanveNiaLabel2.Text = "Bez. 1";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaProdmeldReminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 421);
            this.Controls.Add(this.lanveNiaLabel2);
            this.Controls.Add(this.lblArtikel);
            this.Controls.Add(this.txtArtikelBezeichnung1);
            this.Controls.Add(this.txtArtikel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txtBemerkung);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.txtBetriebsauftragsnummer);
            this.Name = "lanveNiaProdmeldReminder";
            this.Text = "Produktionserinnerung";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    #endregion

    private PresentationLayer.ubControls.lanveNiaTextbox txtBetriebsauftragsnummer;
    private PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
    private PresentationLayer.ubControls.lanveNiaTextbox txtBemerkung;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton chkErledigt;
    private PresentationLayer.ubControls.lanveNiaTextbox txtArtikel;
    private PresentationLayer.ubControls.lanveNiaTextbox txtArtikelBezeichnung1;
    private PresentationLayer.ubControls.lanveNiaLabel lblArtikel;
    private PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel2;
}
