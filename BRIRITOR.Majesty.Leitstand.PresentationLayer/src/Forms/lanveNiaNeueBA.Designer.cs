namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaNeueBA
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
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.labelLoading = new System.Windows.Forms.Label();
            this.lanveNiaBrowseGridNeueBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsSearchAG = new System.Windows.Forms.ToolStripButton();
            this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.panelArbeitsgaengeHeader = new System.Windows.Forms.Panel();
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelArbeitsgaengeHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(803, 25);
            this.toolStrip1.TabIndex = 38;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Refresh;
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new System.EventHandler(this.TsRefreshClick);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(23, 90);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.labelLoading);
            this.splitContainer.Panel1.Controls.Add(this.lanveNiaBrowseGridNeueBA);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer.Panel2.Controls.Add(this.lanveNiaBrowseGridNeueBAArbeitsgaenge);
            this.splitContainer.Panel2.Controls.Add(this.panelArbeitsgaengeHeader);
            this.splitContainer.Size = new System.Drawing.Size(803, 465);
            this.splitContainer.SplitterDistance = 247;
            this.splitContainer.TabIndex = 42;
            // 
            // labelLoading
            // 
            this.labelLoading.AutoSize = true;
            this.labelLoading.BackColor = System.Drawing.SystemColors.Window;
            this.labelLoading.Location = new System.Drawing.Point(293, 140);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(235, 14);
            this.labelLoading.TabIndex = 41;
            this.labelLoading.Text = "Neue Betriebsaufträge werden geladen...";
            // 
            // lanveNiaBrowseGridNeueBA
            // 
            this.lanveNiaBrowseGridNeueBA.BrowseTableSetting = null;
            this.lanveNiaBrowseGridNeueBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBrowseGridNeueBA.GridPreference = "GirdNeueBA";
            this.lanveNiaBrowseGridNeueBA.HideActRectangle = false;
            this.lanveNiaBrowseGridNeueBA.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBrowseGridNeueBA.Name = "lanveNiaBrowseGridNeueBA";
            this.lanveNiaBrowseGridNeueBA.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridNeueBA.RefList = null;
            this.lanveNiaBrowseGridNeueBA.Size = new System.Drawing.Size(803, 247);
            this.lanveNiaBrowseGridNeueBA.TabIndex = 40;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSearchAG,
            this.tsQuersprung});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(803, 25);
            this.toolStrip2.TabIndex = 47;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsSearchAG
            // 
            this.tsSearchAG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSearchAG.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.ProofingTools_32;
            this.tsSearchAG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSearchAG.Name = "tsSearchAG";
            this.tsSearchAG.Size = new System.Drawing.Size(23, 22);
            this.tsSearchAG.Text = "Arbeitsgang suchen";
            this.tsSearchAG.Click += new System.EventHandler(this.TsSearchAgClick);
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
            this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
            this.tsQuersprung.Text = "Quersprünge";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // lanveNiaBrowseGridNeueBAArbeitsgaenge
            // 
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.BrowseTableSetting = null;
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.GridPreference = "GridNeueBAArbeitsgaenge";
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.HideActRectangle = false;
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.Location = new System.Drawing.Point(0, 46);
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.Name = "lanveNiaBrowseGridNeueBAArbeitsgaenge";
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.RefList = null;
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.Size = new System.Drawing.Size(803, 168);
            this.lanveNiaBrowseGridNeueBAArbeitsgaenge.TabIndex = 46;
            // 
            // panelArbeitsgaengeHeader
            // 
            this.panelArbeitsgaengeHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelArbeitsgaengeHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panelArbeitsgaengeHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArbeitsgaengeHeader.Controls.Add(this.lanveNiaLabel7);
            this.panelArbeitsgaengeHeader.Location = new System.Drawing.Point(0, 25);
            this.panelArbeitsgaengeHeader.Name = "panelArbeitsgaengeHeader";
            this.panelArbeitsgaengeHeader.Size = new System.Drawing.Size(803, 21);
            this.panelArbeitsgaengeHeader.TabIndex = 45;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(8, 3);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(79, 14);
            this.lanveNiaLabel7.TabIndex = 28;
            this.lanveNiaLabel7.Text = "Arbeitsgänge";
            // 
            // lanveNiaNeueBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(849, 555);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "lanveNiaNeueBA";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "Neue Betriebsaufträge";
            this.Shown += new System.EventHandler(this.LeitstandNeueBaShown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelArbeitsgaengeHeader.ResumeLayout(false);
            this.panelArbeitsgaengeHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.SplitContainer splitContainer;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel7;
        private System.Windows.Forms.Panel panelArbeitsgaengeHeader;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridNeueBAArbeitsgaenge;
        private System.Windows.Forms.ToolStripDropDownButton tsQuersprung;
        private System.Windows.Forms.ToolStripButton tsSearchAG;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridNeueBA;
        private System.Windows.Forms.Label labelLoading;
    }
}
