namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaWartung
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaWartung));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPage1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.dtStoerungBis = new System.Windows.Forms.DateTimePicker();
            this.dtStoerungVon = new System.Windows.Forms.DateTimePicker();
            this.txtBemerkung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtMaschine = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaSplitContainer = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.lanveNiaBrowseGridWartungen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainer)).BeginInit();
            this.lanveNiaSplitContainer.Panel1.SuspendLayout();
            this.lanveNiaSplitContainer.Panel2.SuspendLayout();
            this.lanveNiaSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave,
            this.tsDelete});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(609, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Störung speichern";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsDelete.Image")));
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(23, 22);
            this.tsDelete.Text = "Störung löschen / aufheben";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(598, 208);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lanveNiaLabel4);
            this.tabPage1.Controls.Add(this.dtStoerungVon);
            this.tabPage1.Controls.Add(this.txtBemerkung);
            this.tabPage1.Controls.Add(this.lanveNiaLabel3);
            this.tabPage1.Controls.Add(this.dtStoerungBis);
            this.tabPage1.Controls.Add(this.lanveNiaLabel2);
            this.tabPage1.Controls.Add(this.txtMaschine);
            this.tabPage1.Controls.Add(this.lanveNiaLabel1);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(590, 166);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Störung";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.LabeledControl = this.dtStoerungBis;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(297, 37);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(31, 22);
            this.lanveNiaLabel4.TabIndex = 10;
            this.lanveNiaLabel4.Text = "bis";
            this.lanveNiaLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtStoerungBis
            // 
            this.dtStoerungBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStoerungBis.Location = new System.Drawing.Point(330, 37);
            this.dtStoerungBis.Name = "dtStoerungBis";
            this.dtStoerungBis.Size = new System.Drawing.Size(123, 22);
            this.dtStoerungBis.TabIndex = 3;
            // 
            // dtStoerungVon
            // 
            this.dtStoerungVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStoerungVon.Location = new System.Drawing.Point(131, 37);
            this.dtStoerungVon.Name = "dtStoerungVon";
            this.dtStoerungVon.Size = new System.Drawing.Size(128, 22);
            this.dtStoerungVon.TabIndex = 9;
            // 
            // txtBemerkung
            // 
            this.txtBemerkung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBemerkung.ControlBOProperty = null;
            this.txtBemerkung.Location = new System.Drawing.Point(131, 65);
            this.txtBemerkung.Multiline = true;
            this.txtBemerkung.Name = "txtBemerkung";
            this.txtBemerkung.Size = new System.Drawing.Size(322, 95);
            this.txtBemerkung.TabIndex = 5;
            this.txtBemerkung.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.LabeledControl = this.txtBemerkung;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(50, 65);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(79, 95);
            this.lanveNiaLabel3.TabIndex = 4;
            this.lanveNiaLabel3.Text = "Bemerkung";
            this.lanveNiaLabel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.LabeledControl = this.dtStoerungVon;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(44, 37);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(85, 22);
            this.lanveNiaLabel2.TabIndex = 2;
            this.lanveNiaLabel2.Text = "Störung von";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaschine
            // 
            this.txtMaschine.ControlBOProperty = null;
            this.txtMaschine.Location = new System.Drawing.Point(131, 9);
            this.txtMaschine.Name = "txtMaschine";
            this.txtMaschine.ReadOnly = true;
            this.txtMaschine.Size = new System.Drawing.Size(179, 22);
            this.txtMaschine.TabIndex = 1;
            this.txtMaschine.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.txtMaschine;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(63, 9);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(66, 22);
            this.lanveNiaLabel1.TabIndex = 0;
            this.lanveNiaLabel1.Text = "Maschine";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaSplitContainer
            // 
            this.lanveNiaSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lanveNiaSplitContainer.IsSplitterFixed = true;
            this.lanveNiaSplitContainer.Location = new System.Drawing.Point(23, 88);
            this.lanveNiaSplitContainer.Name = "lanveNiaSplitContainer";
            this.lanveNiaSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lanveNiaSplitContainer.Panel1
            // 
            this.lanveNiaSplitContainer.Panel1.Controls.Add(this.lanveNiaBrowseGridWartungen);
            // 
            // lanveNiaSplitContainer.Panel2
            // 
            this.lanveNiaSplitContainer.Panel2.Controls.Add(this.tabControl1);
            this.lanveNiaSplitContainer.SaveSplitterDistance = false;
            this.lanveNiaSplitContainer.Size = new System.Drawing.Size(606, 366);
            this.lanveNiaSplitContainer.SplitterDistance = 146;
            this.lanveNiaSplitContainer.TabIndex = 2;
            // 
            // lanveNiaBrowseGridWartungen
            // 
            this.lanveNiaBrowseGridWartungen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridWartungen.BrowseTableSetting = null;
            this.lanveNiaBrowseGridWartungen.GridPreference = "wartungen";
            this.lanveNiaBrowseGridWartungen.HideActRectangle = false;
            this.lanveNiaBrowseGridWartungen.Location = new System.Drawing.Point(7, 3);
            this.lanveNiaBrowseGridWartungen.Name = "lanveNiaBrowseGridWartungen";
            this.lanveNiaBrowseGridWartungen.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridWartungen.RefList = null;
            this.lanveNiaBrowseGridWartungen.Size = new System.Drawing.Size(592, 140);
            this.lanveNiaBrowseGridWartungen.TabIndex = 0;
            // 
            // lanveNiaWartung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 473);
            this.Controls.Add(this.lanveNiaSplitContainer);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaWartung";
            this.ShowInTaskbar = false;
            this.Text = "Störungsmanager";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.lanveNiaSplitContainer.Panel1.ResumeLayout(false);
            this.lanveNiaSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lanveNiaSplitContainer)).EndInit();
            this.lanveNiaSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DateTimePicker dtStoerungBis;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtMaschine;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtBemerkung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel3;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.ToolStripButton tsDelete;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControl1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer lanveNiaSplitContainer;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridWartungen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel4;
        private System.Windows.Forms.DateTimePicker dtStoerungVon;
    }
}
