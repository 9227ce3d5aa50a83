namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaSchraffurenSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeViewSource = new System.Windows.Forms.TreeView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel23 = new lanveNiaLabel(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
            this.lanveNiaTextbox1 = new lanveNiaTextbox(this.components);
            this.grpLieferterminkonfliktVorschau = new System.Windows.Forms.GroupBox();
            this.cmbLieferterminkonflikteSchraffurfarbe = new System.Windows.Forms.Button();
            this.lanveNiaLabel55 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel54 = new lanveNiaLabel(this.components);
            this.cmbLieferterminkonflikteHatchstyles = new lanveNiaCombobox(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsNeuerFilter = new System.Windows.Forms.ToolStripButton();
            this.tsFilterLoeschen = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaBrowseGridSchraffurenSettings = new lanveNiaBrowseGrid();
            this.panel10.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewSource
            // 
            this.treeViewSource.AllowDrop = true;
            this.treeViewSource.Location = new System.Drawing.Point(7, 36);
            this.treeViewSource.Name = "treeViewSource";
            this.treeViewSource.Size = new System.Drawing.Size(286, 390);
            this.treeViewSource.TabIndex = 18;
            this.treeViewSource.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewSource_ItemDrag);
            this.treeViewSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewSource_DragEnter);
            this.treeViewSource.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewSource_DragOver);
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.lanveNiaLabel23);
            this.panel10.Location = new System.Drawing.Point(7, 13);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(286, 24);
            this.panel10.TabIndex = 34;
            // 
            // lanveNiaLabel23
            // 
            this.lanveNiaLabel23.AutoSize = true;
            this.lanveNiaLabel23.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lanveNiaLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel23.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel23.Name = "lanveNiaLabel23";
            this.lanveNiaLabel23.Size = new System.Drawing.Size(117, 19);
            this.lanveNiaLabel23.TabIndex = 28;
            this.lanveNiaLabel23.Text = "Quellfeldliste";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lanveNiaLabel1);
            this.groupBox1.Controls.Add(this.lanveNiaTextbox1);
            this.groupBox1.Controls.Add(this.grpLieferterminkonfliktVorschau);
            this.groupBox1.Controls.Add(this.cmbLieferterminkonflikteSchraffurfarbe);
            this.groupBox1.Controls.Add(this.lanveNiaLabel55);
            this.groupBox1.Controls.Add(this.lanveNiaLabel54);
            this.groupBox1.Controls.Add(this.cmbLieferterminkonflikteHatchstyles);
            this.groupBox1.Controls.Add(this.toolStrip2);
            this.groupBox1.Controls.Add(this.lanveNiaBrowseGridSchraffurenSettings);
            this.groupBox1.Location = new System.Drawing.Point(299, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(444, 413);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(4, 256);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(116, 14);
            this.lanveNiaLabel1.TabIndex = 53;
            this.lanveNiaLabel1.Text = "Logische Bedingung";
            // 
            // lanveNiaTextbox1
            // 
            this.lanveNiaTextbox1.ControlBOProperty = null;
            this.lanveNiaTextbox1.Location = new System.Drawing.Point(128, 253);
            this.lanveNiaTextbox1.Name = "lanveNiaTextbox1";
            this.lanveNiaTextbox1.Size = new System.Drawing.Size(313, 22);
            this.lanveNiaTextbox1.TabIndex = 52;
            // 
            // grpLieferterminkonfliktVorschau
            // 
            this.grpLieferterminkonfliktVorschau.Location = new System.Drawing.Point(128, 337);
            this.grpLieferterminkonfliktVorschau.Name = "grpLieferterminkonfliktVorschau";
            this.grpLieferterminkonfliktVorschau.Size = new System.Drawing.Size(235, 70);
            this.grpLieferterminkonfliktVorschau.TabIndex = 51;
            this.grpLieferterminkonfliktVorschau.TabStop = false;
            this.grpLieferterminkonfliktVorschau.Text = "Vorschau";
            // 
            // cmbLieferterminkonflikteSchraffurfarbe
            // 
            this.cmbLieferterminkonflikteSchraffurfarbe.BackColor = System.Drawing.Color.Red;
            this.cmbLieferterminkonflikteSchraffurfarbe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLieferterminkonflikteSchraffurfarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbLieferterminkonflikteSchraffurfarbe.Location = new System.Drawing.Point(128, 281);
            this.cmbLieferterminkonflikteSchraffurfarbe.Name = "cmbLieferterminkonflikteSchraffurfarbe";
            this.cmbLieferterminkonflikteSchraffurfarbe.Size = new System.Drawing.Size(26, 22);
            this.cmbLieferterminkonflikteSchraffurfarbe.TabIndex = 50;
            this.cmbLieferterminkonflikteSchraffurfarbe.UseVisualStyleBackColor = false;
            // 
            // lanveNiaLabel55
            // 
            this.lanveNiaLabel55.AutoSize = true;
            this.lanveNiaLabel55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel55.Location = new System.Drawing.Point(4, 285);
            this.lanveNiaLabel55.Name = "lanveNiaLabel55";
            this.lanveNiaLabel55.Size = new System.Drawing.Size(84, 14);
            this.lanveNiaLabel55.TabIndex = 49;
            this.lanveNiaLabel55.Text = "Schraffurfarbe";
            // 
            // lanveNiaLabel54
            // 
            this.lanveNiaLabel54.AutoSize = true;
            this.lanveNiaLabel54.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel54.Location = new System.Drawing.Point(4, 312);
            this.lanveNiaLabel54.Name = "lanveNiaLabel54";
            this.lanveNiaLabel54.Size = new System.Drawing.Size(56, 14);
            this.lanveNiaLabel54.TabIndex = 48;
            this.lanveNiaLabel54.Text = "Schraffur";
            // 
            // cmbLieferterminkonflikteHatchstyles
            // 
            this.cmbLieferterminkonflikteHatchstyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLieferterminkonflikteHatchstyles.FormattingEnabled = true;
            this.cmbLieferterminkonflikteHatchstyles.Location = new System.Drawing.Point(128, 309);
            this.cmbLieferterminkonflikteHatchstyles.Name = "cmbLieferterminkonflikteHatchstyles";
            this.cmbLieferterminkonflikteHatchstyles.Size = new System.Drawing.Size(235, 22);
            this.cmbLieferterminkonflikteHatchstyles.TabIndex = 47;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNeuerFilter,
            this.tsFilterLoeschen});
            this.toolStrip2.Location = new System.Drawing.Point(3, 18);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(438, 25);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 46;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsNeuerFilter
            // 
            this.tsNeuerFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNeuerFilter.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AddNew;
            this.tsNeuerFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNeuerFilter.Name = "tsNeuerFilter";
            this.tsNeuerFilter.Size = new System.Drawing.Size(23, 22);
            this.tsNeuerFilter.Text = "Neuen Filter anlegen";
            // 
            // tsFilterLoeschen
            // 
            this.tsFilterLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFilterLoeschen.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.delete;
            this.tsFilterLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFilterLoeschen.Name = "tsFilterLoeschen";
            this.tsFilterLoeschen.Size = new System.Drawing.Size(23, 22);
            this.tsFilterLoeschen.Text = "Ausgewählten Filter löschen";
            // 
            // lanveNiaBrowseGridSchraffurenSettings
            // 
            this.lanveNiaBrowseGridSchraffurenSettings.GridPreference = null;
            this.lanveNiaBrowseGridSchraffurenSettings.HideActRectangle = false;
            this.lanveNiaBrowseGridSchraffurenSettings.Location = new System.Drawing.Point(3, 44);
            this.lanveNiaBrowseGridSchraffurenSettings.Name = "lanveNiaBrowseGridSchraffurenSettings";
            this.lanveNiaBrowseGridSchraffurenSettings.Size = new System.Drawing.Size(438, 203);
            this.lanveNiaBrowseGridSchraffurenSettings.TabIndex = 45;
            // 
            // lanveNiaSchraffurenSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.treeViewSource);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "lanveNiaSchraffurenSettings";
            this.Size = new System.Drawing.Size(746, 435);
            this.Load += new System.EventHandler(this.lanveNiaTooltipsBeschriftungen_Load);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewSource;
        private System.Windows.Forms.Panel panel10;
        private lanveNiaLabel lanveNiaLabel23;
        private System.Windows.Forms.GroupBox groupBox1;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaTextbox lanveNiaTextbox1;
        private System.Windows.Forms.GroupBox grpLieferterminkonfliktVorschau;
        private System.Windows.Forms.Button cmbLieferterminkonflikteSchraffurfarbe;
        private lanveNiaLabel lanveNiaLabel55;
        private lanveNiaLabel lanveNiaLabel54;
        private lanveNiaCombobox cmbLieferterminkonflikteHatchstyles;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsNeuerFilter;
        private System.Windows.Forms.ToolStripButton tsFilterLoeschen;
        private lanveNiaBrowseGrid lanveNiaBrowseGridSchraffurenSettings;
    }
}
