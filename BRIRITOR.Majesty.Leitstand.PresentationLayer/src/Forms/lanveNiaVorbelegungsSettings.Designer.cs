namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaVorbelegungsSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaVorbelegungsSettings));
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtBeschreibung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.chkStandard = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.txtVorbelegungsName = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaBrowseGridVorbelegungen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.groupBoxShortcut = new System.Windows.Forms.GroupBox();
            this.opgAlt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.opgStrg = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.cmbKeys = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.toolStrip1.SuspendLayout();
            this.groupBoxShortcut.SuspendLayout();
            this.SuspendLayout();
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(37, 343);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(80, 14);
            this.lanveNiaLabel2.TabIndex = 6;
            this.lanveNiaLabel2.Text = "Beschreibung";
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.ControlBOProperty = null;
            this.txtBeschreibung.Location = new System.Drawing.Point(122, 343);
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(300, 101);
            this.txtBeschreibung.TabIndex = 5;
            this.txtBeschreibung.VorbelegungAktiv = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(697, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Vorbelegung speichern";
            this.tsSave.Click += new System.EventHandler(this.TsSaveClick);
            // 
            // chkStandard
            // 
            this.chkStandard.AutoSize = true;
            this.chkStandard.ControlBOProperty = null;
            this.chkStandard.Location = new System.Drawing.Point(430, 317);
            this.chkStandard.Name = "chkStandard";
            this.chkStandard.Size = new System.Drawing.Size(143, 18);
            this.chkStandard.TabIndex = 3;
            this.chkStandard.Text = "Standardvorbelegung";
            this.chkStandard.UseVisualStyleBackColor = true;
            this.chkStandard.VorbelegungAktiv = false;
            // 
            // txtVorbelegungsName
            // 
            this.txtVorbelegungsName.ControlBOProperty = null;
            this.txtVorbelegungsName.Location = new System.Drawing.Point(122, 315);
            this.txtVorbelegungsName.Name = "txtVorbelegungsName";
            this.txtVorbelegungsName.Size = new System.Drawing.Size(300, 22);
            this.txtVorbelegungsName.TabIndex = 2;
            this.txtVorbelegungsName.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(37, 318);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(38, 14);
            this.lanveNiaLabel1.TabIndex = 1;
            this.lanveNiaLabel1.Text = "Name";
            // 
            // lanveNiaBrowseGridVorbelegungen
            // 
            this.lanveNiaBrowseGridVorbelegungen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridVorbelegungen.GridPreference = "GridVorbelegungen";
            this.lanveNiaBrowseGridVorbelegungen.HideActRectangle = true;
            this.lanveNiaBrowseGridVorbelegungen.Location = new System.Drawing.Point(23, 93);
            this.lanveNiaBrowseGridVorbelegungen.Name = "lanveNiaBrowseGridVorbelegungen";
            this.lanveNiaBrowseGridVorbelegungen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridVorbelegungen.RefList = null;
            this.lanveNiaBrowseGridVorbelegungen.Size = new System.Drawing.Size(702, 204);
            this.lanveNiaBrowseGridVorbelegungen.TabIndex = 7;
            // 
            // groupBoxShortcut
            // 
            this.groupBoxShortcut.Controls.Add(this.opgAlt);
            this.groupBoxShortcut.Controls.Add(this.opgStrg);
            this.groupBoxShortcut.Controls.Add(this.cmbKeys);
            this.groupBoxShortcut.Location = new System.Drawing.Point(430, 343);
            this.groupBoxShortcut.Name = "groupBoxShortcut";
            this.groupBoxShortcut.Size = new System.Drawing.Size(283, 101);
            this.groupBoxShortcut.TabIndex = 8;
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
            this.cmbKeys.Location = new System.Drawing.Point(16, 58);
            this.cmbKeys.Name = "cmbKeys";
            this.cmbKeys.Size = new System.Drawing.Size(247, 22);
            this.cmbKeys.TabIndex = 3;
            // 
            // lanveNiaVorbelegungsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 472);
            this.Controls.Add(this.groupBoxShortcut);
            this.Controls.Add(this.lanveNiaBrowseGridVorbelegungen);
            this.Controls.Add(this.lanveNiaLabel2);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.chkStandard);
            this.Controls.Add(this.txtVorbelegungsName);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Name = "lanveNiaVorbelegungsSettings";
            this.Text = "Standardvorbelegung";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxShortcut.ResumeLayout(false);
            this.groupBoxShortcut.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtVorbelegungsName;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkStandard;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsSave;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtBeschreibung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridVorbelegungen;
        private System.Windows.Forms.GroupBox groupBoxShortcut;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox cmbKeys;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton opgAlt;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton opgStrg;
    }
}
