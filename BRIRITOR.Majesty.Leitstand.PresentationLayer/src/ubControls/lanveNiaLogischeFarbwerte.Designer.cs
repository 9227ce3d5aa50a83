using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaLogischeFarbwerte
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlFarbe = new lanveNiaMetroBaseTabControl();
            this.tabPageFarbe = new lanveNiaMetroBaseTabPage();
            this.cmdReferenzobjektAuswahl = new System.Windows.Forms.Button();
            this.txtReferenzobjekt = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBoxShortcut = new System.Windows.Forms.GroupBox();
            this.opgAlt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.opgStrg = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.cmbKeys = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.txtBezeichnung = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdFarblicheNichtUebereinstimmung = new System.Windows.Forms.Button();
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdFarblicheUebereinstimmung = new System.Windows.Forms.Button();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmbOperatorFarbe = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.txtFarbenReferenzwert = new lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lanveNiaBrowseGridFarbenHervorhebungen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsNeueFarbe = new System.Windows.Forms.ToolStripButton();
            this.tsAddAndBeding = new System.Windows.Forms.ToolStripButton();
            this.tsFarbeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.tabControlFarbe.SuspendLayout();
            this.tabPageFarbe.SuspendLayout();
            this.groupBoxShortcut.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tabControlFarbe);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1021, 522);
            this.panel1.TabIndex = 0;
            // 
            // tabControlFarbe
            // 
            this.tabControlFarbe.Controls.Add(this.tabPageFarbe);
            this.tabControlFarbe.Location = new System.Drawing.Point(3, 217);
            this.tabControlFarbe.Name = "tabControlFarbe";
            this.tabControlFarbe.SelectedIndex = 0;
            this.tabControlFarbe.Size = new System.Drawing.Size(1015, 303);
            this.tabControlFarbe.TabIndex = 59;
            this.tabControlFarbe.UseSelectable = true;
            // 
            // tabPageFarbe
            // 
            this.tabPageFarbe.Controls.Add(this.cmdReferenzobjektAuswahl);
            this.tabPageFarbe.Controls.Add(this.txtReferenzobjekt);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel6);
            this.tabPageFarbe.Controls.Add(this.groupBoxShortcut);
            this.tabPageFarbe.Controls.Add(this.txtBezeichnung);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel5);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel3);
            this.tabPageFarbe.Controls.Add(this.cmdFarblicheNichtUebereinstimmung);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel4);
            this.tabPageFarbe.Controls.Add(this.cmdFarblicheUebereinstimmung);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel2);
            this.tabPageFarbe.Controls.Add(this.cmbOperatorFarbe);
            this.tabPageFarbe.Controls.Add(this.txtFarbenReferenzwert);
            this.tabPageFarbe.Controls.Add(this.lanveNiaLabel1);
            this.tabPageFarbe.HorizontalScrollbarBarColor = true;
            this.tabPageFarbe.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageFarbe.HorizontalScrollbarSize = 10;
            this.tabPageFarbe.Location = new System.Drawing.Point(4, 38);
            this.tabPageFarbe.Name = "tabPageFarbe";
            this.tabPageFarbe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFarbe.Size = new System.Drawing.Size(1007, 261);
            this.tabPageFarbe.TabIndex = 0;
            this.tabPageFarbe.Text = "Einstellungen";
            this.tabPageFarbe.UseVisualStyleBackColor = true;
            this.tabPageFarbe.VerticalScrollbarBarColor = true;
            this.tabPageFarbe.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageFarbe.VerticalScrollbarSize = 10;
            this.tabPageFarbe.Enter += new System.EventHandler(this.tabPageFarbe_Enter);
            // 
            // cmdReferenzobjektAuswahl
            // 
            this.cmdReferenzobjektAuswahl.Location = new System.Drawing.Point(589, 33);
            this.cmdReferenzobjektAuswahl.Name = "cmdReferenzobjektAuswahl";
            this.cmdReferenzobjektAuswahl.Size = new System.Drawing.Size(75, 23);
            this.cmdReferenzobjektAuswahl.TabIndex = 69;
            this.cmdReferenzobjektAuswahl.Text = "Auswahl";
            this.cmdReferenzobjektAuswahl.UseVisualStyleBackColor = true;
            this.cmdReferenzobjektAuswahl.Click += new System.EventHandler(this.cmdReferenzobjektAuswahl_Click);
            // 
            // txtReferenzobjekt
            // 
            this.txtReferenzobjekt.ControlBOProperty = null;
            this.txtReferenzobjekt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferenzobjekt.Location = new System.Drawing.Point(186, 34);
            this.txtReferenzobjekt.Name = "txtReferenzobjekt";
            this.txtReferenzobjekt.ReadOnly = true;
            this.txtReferenzobjekt.Size = new System.Drawing.Size(397, 22);
            this.txtReferenzobjekt.TabIndex = 68;
            this.txtReferenzobjekt.VorbelegungAktiv = false;
            this.txtReferenzobjekt.TextChanged += new System.EventHandler(this.txtReferenzobjekt_TextChanged);
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel6.Location = new System.Drawing.Point(16, 38);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(94, 14);
            this.lanveNiaLabel6.TabIndex = 67;
            this.lanveNiaLabel6.Text = "Referenzobjekt:";
            // 
            // groupBoxShortcut
            // 
            this.groupBoxShortcut.Controls.Add(this.opgAlt);
            this.groupBoxShortcut.Controls.Add(this.opgStrg);
            this.groupBoxShortcut.Controls.Add(this.cmbKeys);
            this.groupBoxShortcut.Location = new System.Drawing.Point(186, 174);
            this.groupBoxShortcut.Name = "groupBoxShortcut";
            this.groupBoxShortcut.Size = new System.Drawing.Size(283, 84);
            this.groupBoxShortcut.TabIndex = 66;
            this.groupBoxShortcut.TabStop = false;
            this.groupBoxShortcut.Text = "Shortcut";
            // 
            // opgAlt
            // 
            this.opgAlt.AutoSize = true;
            this.opgAlt.ControlBOProperty = null;
            this.opgAlt.Location = new System.Drawing.Point(103, 21);
            this.opgAlt.Name = "opgAlt";
            this.opgAlt.Size = new System.Drawing.Size(40, 18);
            this.opgAlt.TabIndex = 7;
            this.opgAlt.Text = "Alt";
            this.opgAlt.UseVisualStyleBackColor = true;
            this.opgAlt.VorbelegungAktiv = false;
            // 
            // opgStrg
            // 
            this.opgStrg.AutoSize = true;
            this.opgStrg.Checked = true;
            this.opgStrg.ControlBOProperty = null;
            this.opgStrg.Location = new System.Drawing.Point(16, 21);
            this.opgStrg.Name = "opgStrg";
            this.opgStrg.Size = new System.Drawing.Size(48, 18);
            this.opgStrg.TabIndex = 6;
            this.opgStrg.TabStop = true;
            this.opgStrg.Text = "Strg";
            this.opgStrg.UseVisualStyleBackColor = true;
            this.opgStrg.VorbelegungAktiv = false;
            // 
            // cmbKeys
            // 
            this.cmbKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeys.FormattingEnabled = true;
            this.cmbKeys.Location = new System.Drawing.Point(16, 52);
            this.cmbKeys.Name = "cmbKeys";
            this.cmbKeys.Size = new System.Drawing.Size(247, 22);
            this.cmbKeys.TabIndex = 3;
            this.cmbKeys.SelectedIndexChanged += new System.EventHandler(this.cmbKeys_SelectedIndexChanged);
            // 
            // txtBezeichnung
            // 
            this.txtBezeichnung.ControlBOProperty = null;
            this.txtBezeichnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBezeichnung.Location = new System.Drawing.Point(186, 6);
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.Size = new System.Drawing.Size(303, 22);
            this.txtBezeichnung.TabIndex = 65;
            this.txtBezeichnung.VorbelegungAktiv = false;
            this.txtBezeichnung.TextChanged += new System.EventHandler(this.txtBezeichnung_TextChanged);
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel5.Location = new System.Drawing.Point(16, 9);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(80, 14);
            this.lanveNiaLabel5.TabIndex = 64;
            this.lanveNiaLabel5.Text = "Bezeichnung:";
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel3.Location = new System.Drawing.Point(16, 150);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(167, 14);
            this.lanveNiaLabel3.TabIndex = 63;
            this.lanveNiaLabel3.Text = "Farbe Nichtübereinstimmung:";
            // 
            // cmdFarblicheNichtUebereinstimmung
            // 
            this.cmdFarblicheNichtUebereinstimmung.BackColor = System.Drawing.Color.Transparent;
            this.cmdFarblicheNichtUebereinstimmung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFarblicheNichtUebereinstimmung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdFarblicheNichtUebereinstimmung.Location = new System.Drawing.Point(186, 146);
            this.cmdFarblicheNichtUebereinstimmung.Name = "cmdFarblicheNichtUebereinstimmung";
            this.cmdFarblicheNichtUebereinstimmung.Size = new System.Drawing.Size(26, 22);
            this.cmdFarblicheNichtUebereinstimmung.TabIndex = 62;
            this.cmdFarblicheNichtUebereinstimmung.UseVisualStyleBackColor = false;
            this.cmdFarblicheNichtUebereinstimmung.Click += new System.EventHandler(this.cmdFarblicheNichtUebereinstimmung_Click);
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.AutoSize = true;
            this.lanveNiaLabel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel4.Location = new System.Drawing.Point(16, 122);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(140, 14);
            this.lanveNiaLabel4.TabIndex = 61;
            this.lanveNiaLabel4.Text = "Farbe Übereinstimmung:";
            // 
            // cmdFarblicheUebereinstimmung
            // 
            this.cmdFarblicheUebereinstimmung.BackColor = System.Drawing.Color.Transparent;
            this.cmdFarblicheUebereinstimmung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFarblicheUebereinstimmung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdFarblicheUebereinstimmung.Location = new System.Drawing.Point(186, 118);
            this.cmdFarblicheUebereinstimmung.Name = "cmdFarblicheUebereinstimmung";
            this.cmdFarblicheUebereinstimmung.Size = new System.Drawing.Size(26, 22);
            this.cmdFarblicheUebereinstimmung.TabIndex = 59;
            this.cmdFarblicheUebereinstimmung.UseVisualStyleBackColor = false;
            this.cmdFarblicheUebereinstimmung.Click += new System.EventHandler(this.cmdFarblicheUebereinstimmung_Click);
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel2.Location = new System.Drawing.Point(16, 65);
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
            this.cmbOperatorFarbe.Location = new System.Drawing.Point(186, 62);
            this.cmbOperatorFarbe.Name = "cmbOperatorFarbe";
            this.cmbOperatorFarbe.Size = new System.Drawing.Size(110, 22);
            this.cmbOperatorFarbe.TabIndex = 56;
            this.cmbOperatorFarbe.SelectedIndexChanged += new System.EventHandler(this.cmbOperatorFarbe_SelectedIndexChanged);
            // 
            // txtFarbenReferenzwert
            // 
            this.txtFarbenReferenzwert.ControlBOProperty = null;
            this.txtFarbenReferenzwert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFarbenReferenzwert.Location = new System.Drawing.Point(186, 90);
            this.txtFarbenReferenzwert.Name = "txtFarbenReferenzwert";
            this.txtFarbenReferenzwert.Size = new System.Drawing.Size(397, 22);
            this.txtFarbenReferenzwert.TabIndex = 55;
            this.txtFarbenReferenzwert.VorbelegungAktiv = false;
            this.txtFarbenReferenzwert.TextChanged += new System.EventHandler(this.txtFarbenReferenzwert_TextChanged);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.Location = new System.Drawing.Point(16, 93);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(85, 14);
            this.lanveNiaLabel1.TabIndex = 54;
            this.lanveNiaLabel1.Text = "Referenzwert:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lanveNiaBrowseGridFarbenHervorhebungen);
            this.panel2.Controls.Add(this.toolStrip3);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1014, 208);
            this.panel2.TabIndex = 58;
            // 
            // lanveNiaBrowseGridFarbenHervorhebungen
            // 
            this.lanveNiaBrowseGridFarbenHervorhebungen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridFarbenHervorhebungen.GridPreference = "BrowseGridFarbenHervorhebungen";
            this.lanveNiaBrowseGridFarbenHervorhebungen.HideActRectangle = false;
            this.lanveNiaBrowseGridFarbenHervorhebungen.Location = new System.Drawing.Point(0, 26);
            this.lanveNiaBrowseGridFarbenHervorhebungen.Name = "lanveNiaBrowseGridFarbenHervorhebungen";
            this.lanveNiaBrowseGridFarbenHervorhebungen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridFarbenHervorhebungen.RefList = null;
            this.lanveNiaBrowseGridFarbenHervorhebungen.Size = new System.Drawing.Size(1014, 182);
            this.lanveNiaBrowseGridFarbenHervorhebungen.TabIndex = 42;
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
            this.toolStrip3.Size = new System.Drawing.Size(1014, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsNeueFarbe
            // 
            this.tsNeueFarbe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNeueFarbe.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AddNew;
            this.tsNeueFarbe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNeueFarbe.Name = "tsNeueFarbe";
            this.tsNeueFarbe.Size = new System.Drawing.Size(23, 22);
            this.tsNeueFarbe.Text = "Neue Farbe anlegen";
            this.tsNeueFarbe.Click += new System.EventHandler(this.tsNeueFarbe_Click);
            // 
            // tsAddAndBeding
            // 
            this.tsAddAndBeding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddAndBeding.Enabled = false;
            this.tsAddAndBeding.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Contract_10430;
            this.tsAddAndBeding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddAndBeding.Name = "tsAddAndBeding";
            this.tsAddAndBeding.Size = new System.Drawing.Size(23, 22);
            this.tsAddAndBeding.Text = "AND-Verknüpfung hinzufügen";
            this.tsAddAndBeding.Click += new System.EventHandler(this.tsAddAndBeding_Click);
            // 
            // tsFarbeLoeschen
            // 
            this.tsFarbeLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFarbeLoeschen.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.delete;
            this.tsFarbeLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFarbeLoeschen.Name = "tsFarbeLoeschen";
            this.tsFarbeLoeschen.Size = new System.Drawing.Size(23, 22);
            this.tsFarbeLoeschen.Text = "Ausgewählte Farbe löschen";
            this.tsFarbeLoeschen.Click += new System.EventHandler(this.tsFarbeLoeschen_Click);
            // 
            // lanveNiaLogischeFarbwerte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "lanveNiaLogischeFarbwerte";
            this.Size = new System.Drawing.Size(1021, 522);
            this.Load += new System.EventHandler(this.lanveNiaLogischeFarbwerte_Load);
            this.panel1.ResumeLayout(false);
            this.tabControlFarbe.ResumeLayout(false);
            this.tabPageFarbe.ResumeLayout(false);
            this.tabPageFarbe.PerformLayout();
            this.groupBoxShortcut.ResumeLayout(false);
            this.groupBoxShortcut.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private lanveNiaTextbox txtBezeichnung;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaLabel lanveNiaLabel3;
        private System.Windows.Forms.Button cmdFarblicheNichtUebereinstimmung;
        private lanveNiaLabel lanveNiaLabel4;
        private System.Windows.Forms.Button cmdFarblicheUebereinstimmung;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaCombobox cmbOperatorFarbe;
        private lanveNiaTextbox txtFarbenReferenzwert;
        private lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.Panel panel2;
        private lanveNiaBrowseGrid lanveNiaBrowseGridFarbenHervorhebungen;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsNeueFarbe;
        private System.Windows.Forms.ToolStripButton tsAddAndBeding;
        private System.Windows.Forms.ToolStripButton tsFarbeLoeschen;
        private System.Windows.Forms.GroupBox groupBoxShortcut;
        private lanveNiaOptionButton opgAlt;
        private lanveNiaOptionButton opgStrg;
        private lanveNiaCombobox cmbKeys;
        private System.Windows.Forms.Button cmdReferenzobjektAuswahl;
        private lanveNiaTextbox txtReferenzobjekt;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaMetroBaseTabControl tabControlFarbe;
        private lanveNiaMetroBaseTabPage tabPageFarbe;
    }
}
