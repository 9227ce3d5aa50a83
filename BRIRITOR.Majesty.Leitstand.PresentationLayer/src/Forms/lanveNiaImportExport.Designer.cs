namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaImportExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Distribution");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaImportExport));
            this.treeView = new System.Windows.Forms.TreeView();
            this.wizardTabControl1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.wizardTabControl();
            this.tabPage3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsMarkAll = new System.Windows.Forms.ToolStripButton();
            this.tsRemoveMarks = new System.Windows.Forms.ToolStripButton();
            this.treeViewZieluser = new System.Windows.Forms.TreeView();
            this.chkUserToolstrip = new System.Windows.Forms.CheckBox();
            this.chkMaschinenstruktur = new System.Windows.Forms.CheckBox();
            this.chkTooltips = new System.Windows.Forms.CheckBox();
            this.chkTabelleneinstellungen = new System.Windows.Forms.CheckBox();
            this.chkFormeinstellungen = new System.Windows.Forms.CheckBox();
            this.cmdDistribute = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.wizardTabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.HotTracking = true;
            this.treeView.Location = new System.Drawing.Point(26, 68);
            this.treeView.Name = "treeView";
            treeNode1.Name = "NodeDistribution";
            treeNode1.Text = "Distribution";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView.Size = new System.Drawing.Size(150, 388);
            this.treeView.TabIndex = 2;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // wizardTabControl1
            // 
            this.wizardTabControl1.Controls.Add(this.tabPage3);
            this.wizardTabControl1.Location = new System.Drawing.Point(182, 68);
            this.wizardTabControl1.Multiline = true;
            this.wizardTabControl1.Name = "wizardTabControl1";
            this.wizardTabControl1.SelectedIndex = 0;
            this.wizardTabControl1.Size = new System.Drawing.Size(549, 388);
            this.wizardTabControl1.TabIndex = 3;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitContainer1);
            this.tabPage3.Controls.Add(this.chkUserToolstrip);
            this.tabPage3.Controls.Add(this.chkMaschinenstruktur);
            this.tabPage3.Controls.Add(this.chkTooltips);
            this.tabPage3.Controls.Add(this.chkTabelleneinstellungen);
            this.tabPage3.Controls.Add(this.chkFormeinstellungen);
            this.tabPage3.Controls.Add(this.cmdDistribute);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.HorizontalScrollbarBarColor = true;
            this.tabPage3.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage3.HorizontalScrollbarSize = 10;
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(541, 361);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Distribution";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.VerticalScrollbarBarColor = true;
            this.tabPage3.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage3.VerticalScrollbarSize = 10;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(13, 167);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.treeViewZieluser);
            this.splitContainer1.Size = new System.Drawing.Size(519, 164);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 41;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMarkAll,
            this.tsRemoveMarks});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(519, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsMarkAll
            // 
            this.tsMarkAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsMarkAll.Image = ((System.Drawing.Image)(resources.GetObject("tsMarkAll.Image")));
            this.tsMarkAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMarkAll.Name = "tsMarkAll";
            this.tsMarkAll.Size = new System.Drawing.Size(113, 22);
            this.tsMarkAll.Text = "Alle User markieren";
            this.tsMarkAll.Click += new System.EventHandler(this.tsMarkAll_Click);
            // 
            // tsRemoveMarks
            // 
            this.tsRemoveMarks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsRemoveMarks.Image = ((System.Drawing.Image)(resources.GetObject("tsRemoveMarks.Image")));
            this.tsRemoveMarks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemoveMarks.Name = "tsRemoveMarks";
            this.tsRemoveMarks.Size = new System.Drawing.Size(161, 22);
            this.tsRemoveMarks.Text = "Alle Markierungen aufheben";
            this.tsRemoveMarks.Click += new System.EventHandler(this.tsRemoveMarks_Click);
            // 
            // treeViewZieluser
            // 
            this.treeViewZieluser.CheckBoxes = true;
            this.treeViewZieluser.Location = new System.Drawing.Point(3, 3);
            this.treeViewZieluser.Name = "treeViewZieluser";
            this.treeViewZieluser.Size = new System.Drawing.Size(511, 124);
            this.treeViewZieluser.TabIndex = 33;
            this.treeViewZieluser.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewZieluser_AfterCheck);
            // 
            // chkUserToolstrip
            // 
            this.chkUserToolstrip.AutoSize = true;
            this.chkUserToolstrip.Location = new System.Drawing.Point(260, 34);
            this.chkUserToolstrip.Name = "chkUserToolstrip";
            this.chkUserToolstrip.Size = new System.Drawing.Size(184, 18);
            this.chkUserToolstrip.TabIndex = 40;
            this.chkUserToolstrip.Text = "Benutzerdef. Werkzeugleiste";
            this.chkUserToolstrip.UseVisualStyleBackColor = true;
            // 
            // chkMaschinenstruktur
            // 
            this.chkMaschinenstruktur.AutoSize = true;
            this.chkMaschinenstruktur.Location = new System.Drawing.Point(13, 106);
            this.chkMaschinenstruktur.Name = "chkMaschinenstruktur";
            this.chkMaschinenstruktur.Size = new System.Drawing.Size(223, 18);
            this.chkMaschinenstruktur.TabIndex = 39;
            this.chkMaschinenstruktur.Text = "Kostengruppen- und Stellenstruktur";
            this.chkMaschinenstruktur.UseVisualStyleBackColor = true;
            // 
            // chkTooltips
            // 
            this.chkTooltips.AutoSize = true;
            this.chkTooltips.Location = new System.Drawing.Point(13, 34);
            this.chkTooltips.Name = "chkTooltips";
            this.chkTooltips.Size = new System.Drawing.Size(164, 18);
            this.chkTooltips.TabIndex = 38;
            this.chkTooltips.Text = "Tooltips / Beschriftungen";
            this.chkTooltips.UseVisualStyleBackColor = true;
            // 
            // chkTabelleneinstellungen
            // 
            this.chkTabelleneinstellungen.AutoSize = true;
            this.chkTabelleneinstellungen.Location = new System.Drawing.Point(13, 82);
            this.chkTabelleneinstellungen.Name = "chkTabelleneinstellungen";
            this.chkTabelleneinstellungen.Size = new System.Drawing.Size(144, 18);
            this.chkTabelleneinstellungen.TabIndex = 37;
            this.chkTabelleneinstellungen.Text = "Tabelleneinstellungen";
            this.chkTabelleneinstellungen.UseVisualStyleBackColor = true;
            // 
            // chkFormeinstellungen
            // 
            this.chkFormeinstellungen.AutoSize = true;
            this.chkFormeinstellungen.Location = new System.Drawing.Point(13, 58);
            this.chkFormeinstellungen.Name = "chkFormeinstellungen";
            this.chkFormeinstellungen.Size = new System.Drawing.Size(125, 18);
            this.chkFormeinstellungen.TabIndex = 36;
            this.chkFormeinstellungen.Text = "Formeinstellungen";
            this.chkFormeinstellungen.UseVisualStyleBackColor = true;
            // 
            // cmdDistribute
            // 
            this.cmdDistribute.Enabled = false;
            this.cmdDistribute.Location = new System.Drawing.Point(356, 337);
            this.cmdDistribute.Name = "cmdDistribute";
            this.cmdDistribute.Size = new System.Drawing.Size(176, 23);
            this.cmdDistribute.TabIndex = 35;
            this.cmdDistribute.Text = "Distribution durchführen";
            this.cmdDistribute.UseVisualStyleBackColor = true;
            this.cmdDistribute.Click += new System.EventHandler(this.cmdDistribute_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lanveNiaLabel6);
            this.panel4.Location = new System.Drawing.Point(13, 144);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(519, 22);
            this.panel4.TabIndex = 34;
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.Font = new System.Drawing.Font("Tahoma", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(77, 18);
            this.lanveNiaLabel6.TabIndex = 28;
            this.lanveNiaLabel6.Text = "Ziel-User";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lanveNiaLabel5);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(541, 28);
            this.panel3.TabIndex = 31;
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.Font = new System.Drawing.Font("Tahoma", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(124, 23);
            this.lanveNiaLabel5.TabIndex = 28;
            this.lanveNiaLabel5.Text = "Distribution";
            // 
            // lanveNiaImportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 479);
            this.Controls.Add(this.wizardTabControl1);
            this.Controls.Add(this.treeView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaImportExport";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "Distribution Einstellungen";
            this.wizardTabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeView;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.wizardTabControl wizardTabControl1;
        private System.Windows.Forms.Button cmdDistribute;
        private System.Windows.Forms.Panel panel4;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel6;
        private System.Windows.Forms.Panel panel3;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel5;
        private System.Windows.Forms.CheckBox chkMaschinenstruktur;
        private System.Windows.Forms.CheckBox chkTooltips;
        private System.Windows.Forms.CheckBox chkTabelleneinstellungen;
        private System.Windows.Forms.CheckBox chkFormeinstellungen;
        private System.Windows.Forms.CheckBox chkUserToolstrip;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TreeView treeViewZieluser;
        private System.Windows.Forms.ToolStripButton tsMarkAll;
        private System.Windows.Forms.ToolStripButton tsRemoveMarks;
    }
}
