using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaKapazauslastungDruck
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private lanveNiaKWSpinner lanveNiaKWSpinner2;
        private lanveNiaKWSpinner lanveNiaKWSpinner1;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaTextbox txtYear2;
        private lanveNiaTextbox txtYear;
        private System.Windows.Forms.Panel panelMaschinenauswahl;
        private System.Windows.Forms.Panel panel2;
        private lanveNiaMaschinenTreeView lanveNiaMaschinenTreeView;
        private System.Windows.Forms.Panel panel3;
        private lanveNiaLabel lanveNiaLabel7;
        private System.Windows.Forms.ToolStripSplitButton tAuslastungsmatrix;
        private System.Windows.Forms.ToolStripMenuItem inklSamstagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inkSonntagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inklWochentagToolStripMenuItem;
        private lanveNiaMetroBaseTabControl tabControl1;
        private lanveNiaMetroBaseTabPage tabPage1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new lanveNiaMetroBaseTabControl();
            this.tabPage1 = new lanveNiaMetroBaseTabPage();
            this.panelMaschinenauswahl = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel7 = new lanveNiaLabel(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lanveNiaMaschinenTreeView = new lanveNiaMaschinenTreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lanveNiaKWSpinner2 = new lanveNiaKWSpinner();
            this.lanveNiaKWSpinner1 = new lanveNiaKWSpinner();
            this.lanveNiaLabel2 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsPrint = new System.Windows.Forms.ToolStripButton();
            this.tAuslastungsmatrix = new System.Windows.Forms.ToolStripSplitButton();
            this.inklWochentagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inklSamstagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inkSonntagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtYear2 = new lanveNiaTextbox(this.components);
            this.txtYear = new lanveNiaTextbox(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelMaschinenauswahl.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(23, 93);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(454, 449);
            this.tabControl1.TabIndex = 6;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelMaschinenauswahl);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(446, 407);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Selektion";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // panelMaschinenauswahl
            // 
            this.panelMaschinenauswahl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelMaschinenauswahl.Controls.Add(this.panel3);
            this.panelMaschinenauswahl.Controls.Add(this.panel2);
            this.panelMaschinenauswahl.Location = new System.Drawing.Point(8, 56);
            this.panelMaschinenauswahl.Name = "panelMaschinenauswahl";
            this.panelMaschinenauswahl.Size = new System.Drawing.Size(433, 349);
            this.panelMaschinenauswahl.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lanveNiaLabel7);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(433, 20);
            this.panel3.TabIndex = 36;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(5, 1);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(106, 14);
            this.lanveNiaLabel7.TabIndex = 29;
            this.lanveNiaLabel7.Text = "Maschinenauswahl";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel2.Controls.Add(this.lanveNiaMaschinenTreeView);
            this.panel2.Location = new System.Drawing.Point(0, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(433, 330);
            this.panel2.TabIndex = 0;
            // 
            // lanveNiaMaschinenTreeView
            // 
            this.lanveNiaMaschinenTreeView.AllowDrop = true;
            this.lanveNiaMaschinenTreeView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lanveNiaMaschinenTreeView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaMaschinenTreeView.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaMaschinenTreeView.Name = "lanveNiaMaschinenTreeView";
            this.lanveNiaMaschinenTreeView.Size = new System.Drawing.Size(433, 330);
            this.lanveNiaMaschinenTreeView.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.lanveNiaKWSpinner2);
            this.groupBox1.Controls.Add(this.lanveNiaKWSpinner1);
            this.groupBox1.Controls.Add(this.lanveNiaLabel2);
            this.groupBox1.Controls.Add(this.lanveNiaLabel1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 44);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // lanveNiaKWSpinner2
            // 
            this.lanveNiaKWSpinner2.Location = new System.Drawing.Point(239, 12);
            this.lanveNiaKWSpinner2.Name = "lanveNiaKWSpinner2";
            this.lanveNiaKWSpinner2.Size = new System.Drawing.Size(115, 25);
            this.lanveNiaKWSpinner2.TabIndex = 13;
            // 
            // lanveNiaKWSpinner1
            // 
            this.lanveNiaKWSpinner1.Location = new System.Drawing.Point(69, 12);
            this.lanveNiaKWSpinner1.Name = "lanveNiaKWSpinner1";
            this.lanveNiaKWSpinner1.Size = new System.Drawing.Size(119, 25);
            this.lanveNiaKWSpinner1.TabIndex = 12;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(194, 16);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(25, 14);
            this.lanveNiaLabel2.TabIndex = 11;
            this.lanveNiaLabel2.Text = "BIS";
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(8, 16);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(55, 14);
            this.lanveNiaLabel1.TabIndex = 10;
            this.lanveNiaLabel1.Text = "VON KW";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPrint,
            this.tAuslastungsmatrix});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(162, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsPrint
            // 
            this.tsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrint.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.PrintHS;
            this.tsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrint.Name = "tsPrint";
            this.tsPrint.Size = new System.Drawing.Size(23, 22);
            this.tsPrint.Text = "tsPrint";
            this.tsPrint.Click += new System.EventHandler(this.TsPrintClick);
            // 
            // tAuslastungsmatrix
            // 
            this.tAuslastungsmatrix.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inklWochentagToolStripMenuItem,
            this.inklSamstagToolStripMenuItem,
            this.inkSonntagToolStripMenuItem});
            this.tAuslastungsmatrix.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.iconExcel;
            this.tAuslastungsmatrix.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tAuslastungsmatrix.Name = "tAuslastungsmatrix";
            this.tAuslastungsmatrix.Size = new System.Drawing.Size(136, 22);
            this.tAuslastungsmatrix.Text = "Auslastungsmatrix";
            this.tAuslastungsmatrix.ButtonClick += new System.EventHandler(this.AuslastungsmatrixButtonClick);
            // 
            // inklWochentagToolStripMenuItem
            // 
            this.inklWochentagToolStripMenuItem.CheckOnClick = true;
            this.inklWochentagToolStripMenuItem.Name = "inklWochentagToolStripMenuItem";
            this.inklWochentagToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.inklWochentagToolStripMenuItem.Text = "inkl. Wochentage";
            this.inklWochentagToolStripMenuItem.CheckedChanged += new System.EventHandler(this.inklWochentagToolStripMenuItem_CheckedChanged);
            // 
            // inklSamstagToolStripMenuItem
            // 
            this.inklSamstagToolStripMenuItem.CheckOnClick = true;
            this.inklSamstagToolStripMenuItem.Name = "inklSamstagToolStripMenuItem";
            this.inklSamstagToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.inklSamstagToolStripMenuItem.Text = "inkl. Samstag";
            this.inklSamstagToolStripMenuItem.CheckedChanged += new System.EventHandler(this.inklSamstagToolStripMenuItem_CheckedChanged);
            // 
            // inkSonntagToolStripMenuItem
            // 
            this.inkSonntagToolStripMenuItem.CheckOnClick = true;
            this.inkSonntagToolStripMenuItem.Name = "inkSonntagToolStripMenuItem";
            this.inkSonntagToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.inkSonntagToolStripMenuItem.Text = "inkl. Sonntag";
            this.inkSonntagToolStripMenuItem.CheckedChanged += new System.EventHandler(this.inkSonntagToolStripMenuItem_CheckedChanged);
            // 
            // txtYear2
            // 
            this.txtYear2.ControlBOProperty = null;
            this.txtYear2.Enabled = false;
            this.txtYear2.Location = new System.Drawing.Point(59, 2);
            this.txtYear2.Name = "txtYear2";
            this.txtYear2.ReadOnly = true;
            this.txtYear2.Size = new System.Drawing.Size(63, 20);
            this.txtYear2.TabIndex = 7;
            this.txtYear2.TabStop = false;
            this.txtYear2.Text = "2015";
            this.txtYear2.VorbelegungAktiv = false;
            // 
            // txtYear
            // 
            this.txtYear.ControlBOProperty = null;
            this.txtYear.Enabled = false;
            this.txtYear.Location = new System.Drawing.Point(59, 2);
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = true;
            this.txtYear.Size = new System.Drawing.Size(63, 20);
            this.txtYear.TabIndex = 7;
            this.txtYear.TabStop = false;
            this.txtYear.Text = "2015";
            this.txtYear.VorbelegungAktiv = false;
            // 
            // lanveNiaKapazauslastungDruck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 563);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "lanveNiaKapazauslastungDruck";
            this.Text = "Druck Kapazitätsauslastung";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelMaschinenauswahl.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
