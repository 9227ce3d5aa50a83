using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.KalenderverwaltungsControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung
{
    partial class lanveNiaKalenderverwaltungTools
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerToolsMenueTabControl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonToolsExecute = new System.Windows.Forms.ToolStripButton();
            this.splitContainerToolsKalenderauswahlTools = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.treeViewKalenderAuswahl = new System.Windows.Forms.TreeView();
            this.tabControlTools = new lanveNiaMetroBaseTabControl();
            this.tabPageGenerierung = new System.Windows.Forms.TabPage();
            this.WochentemplateControlGenerierung = new lanveNiaKalenderToolsGenerierung();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerToolsMenueTabControl)).BeginInit();
            this.splitContainerToolsMenueTabControl.Panel1.SuspendLayout();
            this.splitContainerToolsMenueTabControl.Panel2.SuspendLayout();
            this.splitContainerToolsMenueTabControl.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerToolsKalenderauswahlTools)).BeginInit();
            this.splitContainerToolsKalenderauswahlTools.Panel1.SuspendLayout();
            this.splitContainerToolsKalenderauswahlTools.Panel2.SuspendLayout();
            this.splitContainerToolsKalenderauswahlTools.SuspendLayout();
            this.tabControlTools.SuspendLayout();
            this.tabPageGenerierung.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerToolsMenueTabControl
            // 
            this.splitContainerToolsMenueTabControl.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerToolsMenueTabControl.Location = new System.Drawing.Point(23, 63);
            this.splitContainerToolsMenueTabControl.Name = "splitContainerToolsMenueTabControl";
            this.splitContainerToolsMenueTabControl.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerToolsMenueTabControl.Panel1
            // 
            this.splitContainerToolsMenueTabControl.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainerToolsMenueTabControl.Panel2
            // 
            this.splitContainerToolsMenueTabControl.Panel2.Controls.Add(this.splitContainerToolsKalenderauswahlTools);
            this.splitContainerToolsMenueTabControl.SaveSplitterDistance = true;
            this.splitContainerToolsMenueTabControl.Size = new System.Drawing.Size(1065, 364);
            this.splitContainerToolsMenueTabControl.SplitterDistance = 25;
            this.splitContainerToolsMenueTabControl.TabIndex = 42;
            this.splitContainerToolsMenueTabControl.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonToolsExecute});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1065, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonToolsExecute
            // 
            this.toolStripButtonToolsExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonToolsExecute.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.FormRunHS;
            this.toolStripButtonToolsExecute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonToolsExecute.Name = "toolStripButtonToolsExecute";
            this.toolStripButtonToolsExecute.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonToolsExecute.Text = "Ausführen";
            this.toolStripButtonToolsExecute.Click += new System.EventHandler(this.ToolStripButtonToolsExecuteClick);
            // 
            // splitContainerToolsKalenderauswahlTools
            // 
            this.splitContainerToolsKalenderauswahlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerToolsKalenderauswahlTools.Location = new System.Drawing.Point(0, 0);
            this.splitContainerToolsKalenderauswahlTools.Name = "splitContainerToolsKalenderauswahlTools";
            // 
            // splitContainerToolsKalenderauswahlTools.Panel1
            // 
            this.splitContainerToolsKalenderauswahlTools.Panel1.Controls.Add(this.treeViewKalenderAuswahl);
            // 
            // splitContainerToolsKalenderauswahlTools.Panel2
            // 
            this.splitContainerToolsKalenderauswahlTools.Panel2.Controls.Add(this.tabControlTools);
            this.splitContainerToolsKalenderauswahlTools.SaveSplitterDistance = true;
            this.splitContainerToolsKalenderauswahlTools.Size = new System.Drawing.Size(1065, 335);
            this.splitContainerToolsKalenderauswahlTools.SplitterDistance = 377;
            this.splitContainerToolsKalenderauswahlTools.TabIndex = 0;
            this.splitContainerToolsKalenderauswahlTools.TabStop = false;
            // 
            // treeViewKalenderAuswahl
            // 
            this.treeViewKalenderAuswahl.CheckBoxes = true;
            this.treeViewKalenderAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewKalenderAuswahl.Location = new System.Drawing.Point(0, 0);
            this.treeViewKalenderAuswahl.Name = "treeViewKalenderAuswahl";
            this.treeViewKalenderAuswahl.Size = new System.Drawing.Size(377, 335);
            this.treeViewKalenderAuswahl.TabIndex = 0;
            // 
            // tabControlTools
            // 
            this.tabControlTools.Controls.Add(this.tabPageGenerierung);
            this.tabControlTools.Controls.Add(this.tabPage2);
            this.tabControlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlTools.Location = new System.Drawing.Point(0, 0);
            this.tabControlTools.Name = "tabControlTools";
            this.tabControlTools.SelectedIndex = 0;
            this.tabControlTools.Size = new System.Drawing.Size(684, 335);
            this.tabControlTools.TabIndex = 0;
            this.tabControlTools.TabStop = false;
            this.tabControlTools.UseSelectable = true;
            // 
            // tabPageGenerierung
            // 
            this.tabPageGenerierung.Controls.Add(this.WochentemplateControlGenerierung);
            this.tabPageGenerierung.Location = new System.Drawing.Point(4, 38);
            this.tabPageGenerierung.Name = "tabPageGenerierung";
            this.tabPageGenerierung.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGenerierung.Size = new System.Drawing.Size(676, 293);
            this.tabPageGenerierung.TabIndex = 0;
            this.tabPageGenerierung.Text = "Generierung";
            this.tabPageGenerierung.UseVisualStyleBackColor = true;
            // 
            // WochentemplateControlGenerierung
            // 
            this.WochentemplateControlGenerierung.Location = new System.Drawing.Point(6, 6);
            this.WochentemplateControlGenerierung.Name = "WochentemplateControlGenerierung";
            this.WochentemplateControlGenerierung.Size = new System.Drawing.Size(607, 281);
            this.WochentemplateControlGenerierung.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(676, 293);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Änderung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lanveNiaKalenderverwaltungTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1109, 460);
            this.Controls.Add(this.splitContainerToolsMenueTabControl);
            this.Name = "lanveNiaKalenderverwaltungTools";
            this.Text = "Kalenderautomatiken";
            this.splitContainerToolsMenueTabControl.Panel1.ResumeLayout(false);
            this.splitContainerToolsMenueTabControl.Panel1.PerformLayout();
            this.splitContainerToolsMenueTabControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerToolsMenueTabControl)).EndInit();
            this.splitContainerToolsMenueTabControl.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainerToolsKalenderauswahlTools.Panel1.ResumeLayout(false);
            this.splitContainerToolsKalenderauswahlTools.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerToolsKalenderauswahlTools)).EndInit();
            this.splitContainerToolsKalenderauswahlTools.ResumeLayout(false);
            this.tabControlTools.ResumeLayout(false);
            this.tabPageGenerierung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ubControls.lanveNiaSplitContainer splitContainerToolsMenueTabControl;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonToolsExecute;

        private ubControls.lanveNiaSplitContainer splitContainerToolsKalenderauswahlTools;

        private System.Windows.Forms.TreeView treeViewKalenderAuswahl;

        private lanveNiaMetroBaseTabControl tabControlTools;

        private System.Windows.Forms.TabPage tabPageGenerierung;
        private System.Windows.Forms.TabPage tabPage2;

        private lanveNiaKalenderToolsGenerierung WochentemplateControlGenerierung;
    }
}
