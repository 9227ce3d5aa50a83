using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    using System.ComponentModel;

    public partial class lanveNiaLogischeAbfragen
    {
        private IContainer components;

        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            tabControlQuery = new lanveNiaMetroBaseTabControl();
            tabPageFarbe = new lanveNiaMetroBaseTabPage();
            cmbBasisListe = new lanveNiaCombobox(components);
            lanveNiaLabel3 = new lanveNiaLabel(components);
            cmdReferenzobjektAuswahl = new System.Windows.Forms.Button();
            txtReferenzobjekt = new lanveNiaTextbox(components);
            lanveNiaLabel6 = new lanveNiaLabel(components);
            groupBoxShortcut = new System.Windows.Forms.GroupBox();
            opgAlt = new lanveNiaOptionButton(components);
            opgStrg = new lanveNiaOptionButton(components);
            cmbKeys = new lanveNiaCombobox(components);
            txtBezeichnung = new lanveNiaTextbox(components);
            lanveNiaLabel5 = new lanveNiaLabel(components);
            lanveNiaLabel2 = new lanveNiaLabel(components);
            cmbOperatorQuery = new lanveNiaCombobox(components);
            txtQueryReferenzwert = new lanveNiaTextbox(components);
            lanveNiaLabel1 = new lanveNiaLabel(components);
            panel2 = new System.Windows.Forms.Panel();
            lanveNiaBrowseGridLogicalQueries = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            toolStrip3 = new System.Windows.Forms.ToolStrip();
            tsNeueQuery = new System.Windows.Forms.ToolStripButton();
            tsAddAndBeding = new System.Windows.Forms.ToolStripButton();
            tsQueryLoeschen = new System.Windows.Forms.ToolStripButton();
            panel1.SuspendLayout();
            tabControlQuery.SuspendLayout();
            tabPageFarbe.SuspendLayout();
            groupBoxShortcut.SuspendLayout();
            panel2.SuspendLayout();
            toolStrip3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(tabControlQuery);
            panel1.Controls.Add(panel2);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1021, 480);
            panel1.TabIndex = 0;
            // 
            // tabControlQuery
            // 
            tabControlQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControlQuery.Controls.Add(tabPageFarbe);
            tabControlQuery.Location = new System.Drawing.Point(3, 217);
            tabControlQuery.Name = "tabControlQuery";
            tabControlQuery.SelectedIndex = 0;
            tabControlQuery.Size = new System.Drawing.Size(1018, 262);
            tabControlQuery.TabIndex = 59;
            tabControlQuery.UseSelectable = true;
            // 
            // tabPageFarbe
            // 
            tabPageFarbe.BackColor = System.Drawing.Color.White;
            tabPageFarbe.Controls.Add(cmbBasisListe);
            tabPageFarbe.Controls.Add(lanveNiaLabel3);
            tabPageFarbe.Controls.Add(cmdReferenzobjektAuswahl);
            tabPageFarbe.Controls.Add(txtReferenzobjekt);
            tabPageFarbe.Controls.Add(lanveNiaLabel6);
            tabPageFarbe.Controls.Add(groupBoxShortcut);
            tabPageFarbe.Controls.Add(txtBezeichnung);
            tabPageFarbe.Controls.Add(lanveNiaLabel5);
            tabPageFarbe.Controls.Add(lanveNiaLabel2);
            tabPageFarbe.Controls.Add(cmbOperatorQuery);
            tabPageFarbe.Controls.Add(txtQueryReferenzwert);
            tabPageFarbe.Controls.Add(lanveNiaLabel1);
            tabPageFarbe.HorizontalScrollbarBarColor = true;
            tabPageFarbe.HorizontalScrollbarHighlightOnWheel = false;
            tabPageFarbe.HorizontalScrollbarSize = 10;
            tabPageFarbe.Location = new System.Drawing.Point(4, 38);
            tabPageFarbe.Name = "tabPageFarbe";
            tabPageFarbe.Padding = new System.Windows.Forms.Padding(3);
            tabPageFarbe.Size = new System.Drawing.Size(1010, 220);
            tabPageFarbe.TabIndex = 0;
            tabPageFarbe.Text = "Einstellungen";
            tabPageFarbe.VerticalScrollbarBarColor = true;
            tabPageFarbe.VerticalScrollbarHighlightOnWheel = false;
            tabPageFarbe.VerticalScrollbarSize = 10;
            tabPageFarbe.Enter += TabPageQueryEnter;
            // 
            // cmbBasisListe
            // 
            cmbBasisListe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBasisListe.FormattingEnabled = true;
            cmbBasisListe.Location = new System.Drawing.Point(186, 32);
            cmbBasisListe.Name = "cmbBasisListe";
            cmbBasisListe.Size = new System.Drawing.Size(303, 22);
            cmbBasisListe.TabIndex = 71;
            // 
            // lanveNiaLabel3
            // 
            lanveNiaLabel3.AutoSize = true;
            lanveNiaLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lanveNiaLabel3.Location = new System.Drawing.Point(16, 35);
            lanveNiaLabel3.Name = "lanveNiaLabel3";
            lanveNiaLabel3.Size = new System.Drawing.Size(57, 14);
            lanveNiaLabel3.TabIndex = 70;
            lanveNiaLabel3.Text = "Basisliste:";
            // 
            // cmdReferenzobjektAuswahl
            // 
            cmdReferenzobjektAuswahl.Location = new System.Drawing.Point(589, 60);
            cmdReferenzobjektAuswahl.Name = "cmdReferenzobjektAuswahl";
            cmdReferenzobjektAuswahl.Size = new System.Drawing.Size(75, 23);
            cmdReferenzobjektAuswahl.TabIndex = 69;
            cmdReferenzobjektAuswahl.Text = "Auswahl";
            cmdReferenzobjektAuswahl.UseVisualStyleBackColor = true;
            cmdReferenzobjektAuswahl.Click += CmdReferenzobjektAuswahlClick;
            // 
            // txtReferenzobjekt
            // 
            txtReferenzobjekt.ControlBOProperty = null;
            txtReferenzobjekt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtReferenzobjekt.Location = new System.Drawing.Point(186, 60);
            txtReferenzobjekt.Name = "txtReferenzobjekt";
            txtReferenzobjekt.ReadOnly = true;
            txtReferenzobjekt.Size = new System.Drawing.Size(397, 22);
            txtReferenzobjekt.TabIndex = 68;
            txtReferenzobjekt.VorbelegungAktiv = false;
            txtReferenzobjekt.TextChanged += TxtReferenzobjektTextChanged;
            // 
            // lanveNiaLabel6
            // 
            lanveNiaLabel6.AutoSize = true;
            lanveNiaLabel6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lanveNiaLabel6.Location = new System.Drawing.Point(16, 64);
            lanveNiaLabel6.Name = "lanveNiaLabel6";
            lanveNiaLabel6.Size = new System.Drawing.Size(94, 14);
            lanveNiaLabel6.TabIndex = 67;
            lanveNiaLabel6.Text = "Referenzobjekt:";
            // 
            // groupBoxShortcut
            // 
            groupBoxShortcut.Controls.Add(opgAlt);
            groupBoxShortcut.Controls.Add(opgStrg);
            groupBoxShortcut.Controls.Add(cmbKeys);
            groupBoxShortcut.Location = new System.Drawing.Point(186, 144);
            groupBoxShortcut.Name = "groupBoxShortcut";
            groupBoxShortcut.Size = new System.Drawing.Size(283, 84);
            groupBoxShortcut.TabIndex = 66;
            groupBoxShortcut.TabStop = false;
            groupBoxShortcut.Text = "Shortcut";
            // 
            // opgAlt
            // 
            opgAlt.AutoSize = true;
            opgAlt.ControlBOProperty = null;
            opgAlt.Location = new System.Drawing.Point(103, 21);
            opgAlt.Name = "opgAlt";
            opgAlt.Size = new System.Drawing.Size(40, 18);
            opgAlt.TabIndex = 7;
            opgAlt.Text = "Alt";
            opgAlt.UseVisualStyleBackColor = true;
            opgAlt.VorbelegungAktiv = false;
            // 
            // opgStrg
            // 
            opgStrg.AutoSize = true;
            opgStrg.Checked = true;
            opgStrg.ControlBOProperty = null;
            opgStrg.Location = new System.Drawing.Point(16, 21);
            opgStrg.Name = "opgStrg";
            opgStrg.Size = new System.Drawing.Size(48, 18);
            opgStrg.TabIndex = 6;
            opgStrg.TabStop = true;
            opgStrg.Text = "Strg";
            opgStrg.UseVisualStyleBackColor = true;
            opgStrg.VorbelegungAktiv = false;
            // 
            // cmbKeys
            // 
            cmbKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbKeys.FormattingEnabled = true;
            cmbKeys.Location = new System.Drawing.Point(16, 52);
            cmbKeys.Name = "cmbKeys";
            cmbKeys.Size = new System.Drawing.Size(247, 22);
            cmbKeys.TabIndex = 3;
            cmbKeys.SelectedIndexChanged += CmbKeysSelectedIndexChanged;
            // 
            // txtBezeichnung
            // 
            txtBezeichnung.ControlBOProperty = null;
            txtBezeichnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBezeichnung.Location = new System.Drawing.Point(186, 6);
            txtBezeichnung.Name = "txtBezeichnung";
            txtBezeichnung.Size = new System.Drawing.Size(303, 22);
            txtBezeichnung.TabIndex = 65;
            txtBezeichnung.VorbelegungAktiv = false;
            txtBezeichnung.TextChanged += TxtBezeichnungTextChanged;
            // 
            // lanveNiaLabel5
            // 
            lanveNiaLabel5.AutoSize = true;
            lanveNiaLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lanveNiaLabel5.Location = new System.Drawing.Point(16, 9);
            lanveNiaLabel5.Name = "lanveNiaLabel5";
            lanveNiaLabel5.Size = new System.Drawing.Size(80, 14);
            lanveNiaLabel5.TabIndex = 64;
            lanveNiaLabel5.Text = "Bezeichnung:";
            // 
            // lanveNiaLabel2
            // 
            lanveNiaLabel2.AutoSize = true;
            lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lanveNiaLabel2.Location = new System.Drawing.Point(16, 91);
            lanveNiaLabel2.Name = "lanveNiaLabel2";
            lanveNiaLabel2.Size = new System.Drawing.Size(60, 14);
            lanveNiaLabel2.TabIndex = 57;
            lanveNiaLabel2.Text = "Operator:";
            // 
            // cmbOperatorQuery
            // 
            cmbOperatorQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOperatorQuery.FormattingEnabled = true;
            cmbOperatorQuery.Items.AddRange(new object[] { "=", "!=", ">", ">=", "<", "<=", "*Filterwert", "Filterwert*", "*Filterwert*" });
            cmbOperatorQuery.Location = new System.Drawing.Point(186, 88);
            cmbOperatorQuery.Name = "cmbOperatorQuery";
            cmbOperatorQuery.Size = new System.Drawing.Size(110, 22);
            cmbOperatorQuery.TabIndex = 56;
            cmbOperatorQuery.SelectedIndexChanged += CmbOperatorQuerySelectedIndexChanged;
            // 
            // txtQueryReferenzwert
            // 
            txtQueryReferenzwert.ControlBOProperty = null;
            txtQueryReferenzwert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtQueryReferenzwert.Location = new System.Drawing.Point(186, 116);
            txtQueryReferenzwert.Name = "txtQueryReferenzwert";
            txtQueryReferenzwert.Size = new System.Drawing.Size(397, 22);
            txtQueryReferenzwert.TabIndex = 55;
            txtQueryReferenzwert.VorbelegungAktiv = false;
            txtQueryReferenzwert.TextChanged += TxtQueryReferenzwertTextChanged;
            // 
            // lanveNiaLabel1
            // 
            lanveNiaLabel1.AutoSize = true;
            lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lanveNiaLabel1.Location = new System.Drawing.Point(16, 119);
            lanveNiaLabel1.Name = "lanveNiaLabel1";
            lanveNiaLabel1.Size = new System.Drawing.Size(85, 14);
            lanveNiaLabel1.TabIndex = 54;
            lanveNiaLabel1.Text = "Referenzwert:";
            // 
            // panel2
            // 
            panel2.Controls.Add(lanveNiaBrowseGridLogicalQueries);
            panel2.Controls.Add(toolStrip3);
            panel2.Location = new System.Drawing.Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1014, 208);
            panel2.TabIndex = 58;
            // 
            // lanveNiaBrowseGridLogicalQueries
            // 
            lanveNiaBrowseGridLogicalQueries.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lanveNiaBrowseGridLogicalQueries.BrowseTableSetting = null;
            lanveNiaBrowseGridLogicalQueries.GridPreference = "BrowseGridLogicalQueries";
            lanveNiaBrowseGridLogicalQueries.HideActRectangle = false;
            lanveNiaBrowseGridLogicalQueries.Location = new System.Drawing.Point(0, 26);
            lanveNiaBrowseGridLogicalQueries.Name = "lanveNiaBrowseGridLogicalQueries";
            lanveNiaBrowseGridLogicalQueries.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridLogicalQueries.RefList = null;
            lanveNiaBrowseGridLogicalQueries.Size = new System.Drawing.Size(1014, 182);
            lanveNiaBrowseGridLogicalQueries.TabIndex = 42;
            // 
            // toolStrip3
            // 
            toolStrip3.BackColor = System.Drawing.Color.White;
            toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsNeueQuery, tsAddAndBeding, tsQueryLoeschen });
            toolStrip3.Location = new System.Drawing.Point(0, 0);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Size = new System.Drawing.Size(1014, 25);
            toolStrip3.TabIndex = 0;
            toolStrip3.Text = "toolStrip3";
            // 
            // tsNeueQuery
            // 
            tsNeueQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsNeueQuery.Image = Resources.AddNew;
            tsNeueQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsNeueQuery.Name = "tsNeueQuery";
            tsNeueQuery.Size = new System.Drawing.Size(23, 22);
            tsNeueQuery.Text = "Neue Abfrage anlegen";
            tsNeueQuery.Click += TsNeueQueryClick;
            // 
            // tsAddAndBeding
            // 
            tsAddAndBeding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsAddAndBeding.Enabled = false;
            tsAddAndBeding.Image = Resources.Contract_10430;
            tsAddAndBeding.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsAddAndBeding.Name = "tsAddAndBeding";
            tsAddAndBeding.Size = new System.Drawing.Size(23, 22);
            tsAddAndBeding.Text = "AND-Verknüpfung hinzufügen";
            tsAddAndBeding.Click += TsAddAndBedingClick;
            // 
            // tsQueryLoeschen
            // 
            tsQueryLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsQueryLoeschen.Image = Resources.delete;
            tsQueryLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsQueryLoeschen.Name = "tsQueryLoeschen";
            tsQueryLoeschen.Size = new System.Drawing.Size(23, 22);
            tsQueryLoeschen.Text = "Ausgewählte Abfrage löschen";
            tsQueryLoeschen.Click += TsQueryLoeschenClick;
            // 
            // lanveNiaLogischeAbfragen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel1);
            Name = "lanveNiaLogischeAbfragen";
            Size = new System.Drawing.Size(1021, 480);
            Load += LanveNiaLogischeAbfragenLoad;
            panel1.ResumeLayout(false);
            tabControlQuery.ResumeLayout(false);
            tabPageFarbe.ResumeLayout(false);
            tabPageFarbe.PerformLayout();
            groupBoxShortcut.ResumeLayout(false);
            groupBoxShortcut.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private lanveNiaTextbox txtBezeichnung;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaCombobox cmbOperatorQuery;
        private lanveNiaTextbox txtQueryReferenzwert;
        private lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.Panel panel2;
        private lanveNiaBrowseGrid lanveNiaBrowseGridLogicalQueries;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsNeueQuery;
        private System.Windows.Forms.ToolStripButton tsAddAndBeding;
        private System.Windows.Forms.ToolStripButton tsQueryLoeschen;
        private System.Windows.Forms.GroupBox groupBoxShortcut;
        private lanveNiaOptionButton opgAlt;
        private lanveNiaOptionButton opgStrg;
        private lanveNiaCombobox cmbKeys;
        private System.Windows.Forms.Button cmdReferenzobjektAuswahl;
        private lanveNiaTextbox txtReferenzobjekt;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaCombobox cmbBasisListe;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaMetroBaseTabControl tabControlQuery;
        private lanveNiaMetroBaseTabPage tabPageFarbe;
    }
}
