namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
  public partial class lanveNiaIstanpassungsVariantenManager
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private lanveNiaLabel lanveNiaLabel1;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel33;
    private lanveNiaLabel lanveNiaLabel63;
    private System.Windows.Forms.Label label2;
    private lanveNiaTextbox txtBeschreibung;
    private System.Windows.Forms.Label label1;
    private lanveNiaTextbox txtName;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsAddnew;
    private System.Windows.Forms.ToolStripButton tsDelete;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton tsAlle;
    private System.Windows.Forms.ToolStripButton tsAHAuswahl;
    private System.Windows.Forms.ToolStripButton tsKostgru;
    private System.Windows.Forms.ToolStripButton tsAktivAuswahl;
    private System.Windows.Forms.ToolStripButton tsPassivAuswahl;
    private lanveNiaBrowseGrid lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject;
    private System.Windows.Forms.GroupBox grpTerminierungsVarianten;
    private System.Windows.Forms.ComboBox cmdTerminierungsvariante;
    private lanveNiaBrowseGrid lanveNiaBrowseGridJobAuswahl;
    private System.Windows.Forms.ToolStripButton tsKostst;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.grpTerminierungsVarianten = new System.Windows.Forms.GroupBox();
      this.panel6 = new System.Windows.Forms.Panel();
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject = new lanveNiaBrowseGrid();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.tsAlle = new System.Windows.Forms.ToolStripButton();
      this.tsKostgru = new System.Windows.Forms.ToolStripButton();
      this.tsKostst = new System.Windows.Forms.ToolStripButton();
      this.tsAktivAuswahl = new System.Windows.Forms.ToolStripButton();
      this.tsPassivAuswahl = new System.Windows.Forms.ToolStripButton();
      this.tsAHAuswahl = new System.Windows.Forms.ToolStripButton();
      this.panel3 = new System.Windows.Forms.Panel();
      this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
      this.panel4 = new System.Windows.Forms.Panel();
      this.lanveNiaBrowseGridJobAuswahl = new lanveNiaBrowseGrid();
      this.label2 = new System.Windows.Forms.Label();
      this.txtBeschreibung = new lanveNiaTextbox(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.txtName = new lanveNiaTextbox(this.components);
      this.panel5 = new System.Windows.Forms.Panel();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsAddnew = new System.Windows.Forms.ToolStripButton();
      this.tsDelete = new System.Windows.Forms.ToolStripButton();
      this.panel33 = new System.Windows.Forms.Panel();
      this.lanveNiaLabel63 = new lanveNiaLabel(this.components);
      this.cmdTerminierungsvariante = new System.Windows.Forms.ComboBox();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel6.SuspendLayout();
      this.toolStrip2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel5.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panel33.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.panel4);
      this.panel1.Location = new System.Drawing.Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(991, 597);
      this.panel1.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.White;
      this.panel2.Controls.Add(this.grpTerminierungsVarianten);
      this.panel2.Controls.Add(this.panel6);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Location = new System.Drawing.Point(1, 180);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(988, 413);
      this.panel2.TabIndex = 43;
      // 
      // grpTerminierungsVarianten
      // 
      this.grpTerminierungsVarianten.Location = new System.Drawing.Point(371, 28);
      this.grpTerminierungsVarianten.Name = "grpTerminierungsVarianten";
      this.grpTerminierungsVarianten.Size = new System.Drawing.Size(614, 382);
      this.grpTerminierungsVarianten.TabIndex = 118;
      this.grpTerminierungsVarianten.TabStop = false;
      this.grpTerminierungsVarianten.Text = "Terminierungsvariante";
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject);
      this.panel6.Controls.Add(this.toolStrip2);
      this.panel6.Location = new System.Drawing.Point(1, 23);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(357, 388);
      this.panel6.TabIndex = 117;
      // 
      // lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject
      // 
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.BrowseTableSetting = null;
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.GridPreference = "BrowseGridMultitermMaschinenAuswahlVariantenObject";
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.HideActRectangle = false;
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.Location = new System.Drawing.Point(0, 25);
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.Name = "lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject";
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.PreventSetFocusOnMouseEnter = false;
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.RefList = null;
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.Size = new System.Drawing.Size(356, 361);
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject.TabIndex = 1;
      // 
      // toolStrip2
      // 
      this.toolStrip2.BackColor = System.Drawing.Color.White;
      this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsAlle,
        this.tsKostgru,
        this.tsKostst,
        this.tsAktivAuswahl,
        this.tsPassivAuswahl,
        this.tsAHAuswahl});
      this.toolStrip2.Location = new System.Drawing.Point(0, 0);
      this.toolStrip2.Name = "toolStrip2";
      this.toolStrip2.Size = new System.Drawing.Size(357, 25);
      this.toolStrip2.TabIndex = 0;
      this.toolStrip2.Text = "toolStrip2";
      // 
      // tsAlle
      // 
      this.tsAlle.CheckOnClick = true;
      this.tsAlle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsAlle.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAlle.Name = "tsAlle";
      this.tsAlle.Size = new System.Drawing.Size(31, 22);
      this.tsAlle.Text = "Alle";
      this.tsAlle.CheckedChanged += new System.EventHandler(this.TsAlleCheckedChanged);
      // 
      // tsKostgru
      // 
      this.tsKostgru.CheckOnClick = true;
      this.tsKostgru.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsKostgru.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsKostgru.Name = "tsKostgru";
      this.tsKostgru.Size = new System.Drawing.Size(57, 22);
      this.tsKostgru.Text = "Gruppen";
      this.tsKostgru.CheckedChanged += new System.EventHandler(this.tsKostgru_CheckedChanged);
      // 
      // tsKostst
      // 
      this.tsKostst.CheckOnClick = true;
      this.tsKostst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsKostst.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsKostst.Name = "tsKostst";
      this.tsKostst.Size = new System.Drawing.Size(81, 22);
      this.tsKostst.Text = "Kostenstellen";
      this.tsKostst.CheckedChanged += new System.EventHandler(this.tsKostst_CheckedChanged);
      // 
      // tsAktivAuswahl
      // 
      this.tsAktivAuswahl.CheckOnClick = true;
      this.tsAktivAuswahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsAktivAuswahl.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAktivAuswahl.Name = "tsAktivAuswahl";
      this.tsAktivAuswahl.Size = new System.Drawing.Size(44, 22);
      this.tsAktivAuswahl.Text = "Aktive";
      this.tsAktivAuswahl.CheckedChanged += new System.EventHandler(this.tsAktivAuswahl_CheckedChanged);
      // 
      // tsPassivAuswahl
      // 
      this.tsPassivAuswahl.CheckOnClick = true;
      this.tsPassivAuswahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsPassivAuswahl.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsPassivAuswahl.Name = "tsPassivAuswahl";
      this.tsPassivAuswahl.Size = new System.Drawing.Size(49, 22);
      this.tsPassivAuswahl.Text = "Passive";
      this.tsPassivAuswahl.CheckedChanged += new System.EventHandler(this.tsPassivAuswahl_CheckedChanged);
      // 
      // tsAHAuswahl
      // 
      this.tsAHAuswahl.CheckOnClick = true;
      this.tsAHAuswahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsAHAuswahl.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAHAuswahl.Name = "tsAHAuswahl";
      this.tsAHAuswahl.Size = new System.Drawing.Size(28, 22);
      this.tsAHAuswahl.Text = "AH";
      this.tsAHAuswahl.CheckedChanged += new System.EventHandler(this.tsAHAuswahl_CheckedChanged);
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel3.Controls.Add(this.lanveNiaLabel1);
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(988, 22);
      this.panel3.TabIndex = 39;
      // 
      // lanveNiaLabel1
      // 
      this.lanveNiaLabel1.AutoSize = true;
      this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lanveNiaLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lanveNiaLabel1.Location = new System.Drawing.Point(8, 1);
      this.lanveNiaLabel1.Name = "lanveNiaLabel1";
      this.lanveNiaLabel1.Size = new System.Drawing.Size(92, 18);
      this.lanveNiaLabel1.TabIndex = 28;
      this.lanveNiaLabel1.Text = "Konfiguration";
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.Color.White;
      this.panel4.Controls.Add(this.lanveNiaBrowseGridJobAuswahl);
      this.panel4.Controls.Add(this.label2);
      this.panel4.Controls.Add(this.txtBeschreibung);
      this.panel4.Controls.Add(this.label1);
      this.panel4.Controls.Add(this.txtName);
      this.panel4.Controls.Add(this.panel5);
      this.panel4.Controls.Add(this.panel33);
      this.panel4.Location = new System.Drawing.Point(1, 1);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(988, 174);
      this.panel4.TabIndex = 42;
      // 
      // lanveNiaBrowseGridJobAuswahl
      // 
      this.lanveNiaBrowseGridJobAuswahl.BrowseTableSetting = null;
      this.lanveNiaBrowseGridJobAuswahl.GridPreference = "BrowseGridJobAuswahl";
      this.lanveNiaBrowseGridJobAuswahl.HideActRectangle = false;
      this.lanveNiaBrowseGridJobAuswahl.Location = new System.Drawing.Point(1, 51);
      this.lanveNiaBrowseGridJobAuswahl.Name = "lanveNiaBrowseGridJobAuswahl";
      this.lanveNiaBrowseGridJobAuswahl.PreventSetFocusOnMouseEnter = true;
      this.lanveNiaBrowseGridJobAuswahl.RefList = null;
      this.lanveNiaBrowseGridJobAuswahl.Size = new System.Drawing.Size(356, 122);
      this.lanveNiaBrowseGridJobAuswahl.TabIndex = 48;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(371, 89);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(72, 13);
      this.label2.TabIndex = 47;
      this.label2.Text = "Beschreibung";
      // 
      // txtBeschreibung
      // 
      this.txtBeschreibung.ControlBOProperty = null;
      this.txtBeschreibung.Location = new System.Drawing.Point(453, 86);
      this.txtBeschreibung.Multiline = true;
      this.txtBeschreibung.Name = "txtBeschreibung";
      this.txtBeschreibung.ReadOnly = true;
      this.txtBeschreibung.Size = new System.Drawing.Size(358, 85);
      this.txtBeschreibung.TabIndex = 46;
      this.txtBeschreibung.VorbelegungAktiv = false;
      this.txtBeschreibung.TextChanged += new System.EventHandler(this.txtBeschreibung_TextChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(371, 60);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(55, 13);
      this.label1.TabIndex = 45;
      this.label1.Text = "Job-Name";
      // 
      // txtName
      // 
      this.txtName.ControlBOProperty = null;
      this.txtName.Location = new System.Drawing.Point(453, 57);
      this.txtName.Name = "txtName";
      this.txtName.ReadOnly = true;
      this.txtName.Size = new System.Drawing.Size(211, 20);
      this.txtName.TabIndex = 44;
      this.txtName.VorbelegungAktiv = false;
      this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.toolStrip1);
      this.panel5.Location = new System.Drawing.Point(0, 22);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(987, 29);
      this.panel5.TabIndex = 41;
      // 
      // toolStrip1
      // 
      this.toolStrip1.BackColor = System.Drawing.Color.White;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsAddnew,
        this.tsDelete});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(987, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsAddnew
      // 
      this.tsAddnew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsAddnew.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AddNew;
      this.tsAddnew.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAddnew.Name = "tsAddnew";
      this.tsAddnew.Size = new System.Drawing.Size(23, 22);
      this.tsAddnew.Text = "Neuer Job";
      this.tsAddnew.Click += new System.EventHandler(this.tsAddnew_Click);
      // 
      // tsDelete
      // 
      this.tsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsDelete.Enabled = false;
      this.tsDelete.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.delete;
      this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsDelete.Name = "tsDelete";
      this.tsDelete.Size = new System.Drawing.Size(23, 22);
      this.tsDelete.Text = "Job löschen";
      this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
      // 
      // panel33
      // 
      this.panel33.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
      this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel33.Controls.Add(this.lanveNiaLabel63);
      this.panel33.Location = new System.Drawing.Point(0, 0);
      this.panel33.Name = "panel33";
      this.panel33.Size = new System.Drawing.Size(988, 22);
      this.panel33.TabIndex = 39;
      // 
      // lanveNiaLabel63
      // 
      this.lanveNiaLabel63.AutoSize = true;
      this.lanveNiaLabel63.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lanveNiaLabel63.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lanveNiaLabel63.Location = new System.Drawing.Point(8, 1);
      this.lanveNiaLabel63.Name = "lanveNiaLabel63";
      this.lanveNiaLabel63.Size = new System.Drawing.Size(92, 18);
      this.lanveNiaLabel63.TabIndex = 28;
      this.lanveNiaLabel63.Text = "Job-Manager";
      // 
      // cmdTerminierungsvariante
      // 
      this.cmdTerminierungsvariante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmdTerminierungsvariante.Items.AddRange(new object[] {
        "Terminierung / Istanpassung",
        "Konsistenzautomatik"});
      this.cmdTerminierungsvariante.Location = new System.Drawing.Point(501, 208);
      this.cmdTerminierungsvariante.Name = "cmdTerminierungsvariante";
      this.cmdTerminierungsvariante.Size = new System.Drawing.Size(198, 21);
      this.cmdTerminierungsvariante.TabIndex = 121;
      this.cmdTerminierungsvariante.SelectedIndexChanged += new System.EventHandler(this.cmdTerminierungsvariante_SelectedIndexChanged);
      // 
      // lanveNiaIstanpassungsVariantenManager
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cmdTerminierungsvariante);
      this.Controls.Add(this.panel1);
      this.Name = "lanveNiaIstanpassungsVariantenManager";
      this.Size = new System.Drawing.Size(995, 601);
      this.Load += new System.EventHandler(this.lanveNiaIstanpassungsVariantenManager_Load);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      this.toolStrip2.ResumeLayout(false);
      this.toolStrip2.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panel33.ResumeLayout(false);
      this.panel33.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
