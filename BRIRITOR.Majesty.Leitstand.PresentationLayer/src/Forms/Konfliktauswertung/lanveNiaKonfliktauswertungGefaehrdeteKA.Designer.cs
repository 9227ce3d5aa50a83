using System.Windows.Forms;
using ubControls = BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    partial class lanveNiaKonfliktauswertungGefaehrdeteKA
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridKonfauswGefaehrdeteKA;
        private System.Windows.Forms.ProgressBar progressBar;
        private ToolStripButton tsRefresh;
        private ToolStripButton tsSearchArbgang;
        private ToolStripDropDownButton tsQuersprung;
        private ToolStripComboBox tscmbSortierung;
        private ToolStripLabel toolStripLabel1;
        private ToolStripDropDownButton tsAnzeige;
        private ToolStripButton tsFilter;
        private ToolStripButton tsHilfe;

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
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tsRefresh = new System.Windows.Forms.ToolStripButton();
            tsSearchArbgang = new System.Windows.Forms.ToolStripButton();
            tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            tsHilfe = new System.Windows.Forms.ToolStripButton();
            tscmbSortierung = new System.Windows.Forms.ToolStripComboBox();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            tsAnzeige = new System.Windows.Forms.ToolStripDropDownButton();
            tsFilter = new ToolStripButton();
            panel1 = new System.Windows.Forms.Panel();
            progressBar = new System.Windows.Forms.ProgressBar();
            lanveNiaBrowseGridKonfauswGefaehrdeteKA = new ubControls.lanveNiaBrowseGrid();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsRefresh, tsSearchArbgang, tsQuersprung, tsHilfe, tscmbSortierung, toolStripLabel1, tsAnzeige, tsFilter });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(583, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsRefresh.Image = ResourcesLayer.Properties.Resources.Refresh;
            tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsRefresh.Name = "tsRefresh";
            tsRefresh.Size = new System.Drawing.Size(23, 22);
            tsRefresh.Text = "Aktualisieren";
            tsRefresh.Click += TsRefreshClick;
            // 
            // tsSearchArbgang
            // 
            tsSearchArbgang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsSearchArbgang.Image = ResourcesLayer.Properties.Resources.ProofingTools_32;
            tsSearchArbgang.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsSearchArbgang.Name = "tsSearchArbgang";
            tsSearchArbgang.Size = new System.Drawing.Size(23, 22);
            tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
            tsSearchArbgang.Click += TsSearchArbgangClick;
            // 
            // tsQuersprung
            // 
            tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsQuersprung.Image = ResourcesLayer.Properties.Resources.Import1;
            tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsQuersprung.Name = "tsQuersprung";
            tsQuersprung.Size = new System.Drawing.Size(29, 22);
            tsQuersprung.Text = "toolStripDropDownButton1";
            tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // tsHilfe
            // 
            tsHilfe.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsHilfe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsHilfe.Image = ResourcesLayer.Properties.Resources._109_AllAnnotations_Help_16x16_72;
            tsHilfe.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsHilfe.Name = "tsHilfe";
            tsHilfe.Size = new System.Drawing.Size(23, 22);
            tsHilfe.Text = "Hilfe / Infos";
            tsHilfe.Click += TsHilfeClick;
            // 
            // tscmbSortierung
            // 
            tscmbSortierung.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tscmbSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tscmbSortierung.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            tscmbSortierung.Items.AddRange(new object[] { "Lieferdatum+Artikel", "Artikel+Lieferdatum", "Kunde+Artikel+Lieferdatum" });
            tscmbSortierung.Name = "tscmbSortierung";
            tscmbSortierung.Size = new System.Drawing.Size(170, 25);
            tscmbSortierung.SelectedIndexChanged += TscmbSortierungSelectedIndexChanged;
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(65, 22);
            toolStripLabel1.Text = "Sortierung:";
            // 
            // tsAnzeige
            // 
            tsAnzeige.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsAnzeige.Image = ResourcesLayer.Properties.Resources.AutoList;
            tsAnzeige.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsAnzeige.Name = "tsAnzeige";
            tsAnzeige.Size = new System.Drawing.Size(29, 22);
            tsAnzeige.Text = "Anzeige";
            // 
            // tsFilter
            // 
            tsFilter.CheckOnClick = true;
            tsFilter.Image = ResourcesLayer.Properties.Resources.Filter;
            tsFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsFilter.Name = "tsFilter";
            tsFilter.Size = new System.Drawing.Size(149, 22);
            tsFilter.Text = "BA-Selektion aktivieren";
            tsFilter.CheckedChanged += TsFilterCheckedChanged;
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.Controls.Add(progressBar);
            panel1.Controls.Add(lanveNiaBrowseGridKonfauswGefaehrdeteKA);
            panel1.Location = new System.Drawing.Point(0, 30);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(583, 164);
            panel1.TabIndex = 1;
            // 
            // progressBar
            // 
            progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBar.Location = new System.Drawing.Point(177, 106);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(228, 23);
            progressBar.TabIndex = 5;
            // 
            // lanveNiaBrowseGridKonfauswGefaehrdeteKA
            // 
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.BrowseTableSetting = null;
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.Dock = System.Windows.Forms.DockStyle.Fill;
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.GridPreference = "KonfliktauswertungGefaehrdeteKundenauftraege";
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.HideActRectangle = false;
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.Location = new System.Drawing.Point(0, 0);
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.Name = "lanveNiaBrowseGridKonfauswGefaehrdeteKA";
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.RefList = null;
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.Size = new System.Drawing.Size(583, 164);
            lanveNiaBrowseGridKonfauswGefaehrdeteKA.TabIndex = 2;
            // 
            // lanveNiaKonfliktauswertungGefaehrdeteKA
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutostartForm = true;
            ClientSize = new System.Drawing.Size(583, 195);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "lanveNiaKonfliktauswertungGefaehrdeteKA";
            PreventSetFormFactorProportional = true;
            Text = "Gefährdete Kundenaufträge";
            Shown += LeitstandKonfliktauswertungGefaehrdeteKaShown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
