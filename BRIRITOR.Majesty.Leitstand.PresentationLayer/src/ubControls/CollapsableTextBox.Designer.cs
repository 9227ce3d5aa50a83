using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class CollapsableTextBox
    {
        private IContainer components;
        private SplitContainer splitContainer1;
        private lanveNiaLabel lblBetreff;
        private ToolStripContainer toolStripContainer1;
        private TextBox textBoxText;
        private ToolStrip toolStrip1;
        private ToolStripButton tsSearchArbgang;
        private ToolStripButton tsErledigt;
        private ToolStripButton tsSetAsImportant;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem alsErledigtMarkierenToolStripMenuItem;
        private ToolStripMenuItem alsWichtigMarkierenToolStripMenuItem;
        private ToolStripMenuItem arbeitsgangInGrafikSuchenToolStripMenuItem;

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
            components = new Container();
            splitContainer1 = new SplitContainer();
            toolStripContainer1 = new ToolStripContainer();
            textBoxText = new TextBox();
            toolStrip1 = new ToolStrip();
            tsErledigt = new ToolStripButton();
            tsSetAsImportant = new ToolStripButton();
            tsSearchArbgang = new ToolStripButton();
            contextMenuStrip = new ContextMenuStrip(components);
            alsErledigtMarkierenToolStripMenuItem = new ToolStripMenuItem();
            alsWichtigMarkierenToolStripMenuItem = new ToolStripMenuItem();
            arbeitsgangInGrafikSuchenToolStripMenuItem = new ToolStripMenuItem();
            lblBetreff = new lanveNiaLabel(components);
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.RightToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            toolStrip1.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = SystemColors.GradientInactiveCaption;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.BackColor = SystemColors.ActiveCaption;
            splitContainer1.Panel1.Controls.Add(lblBetreff);
            splitContainer1.Panel1.Cursor = Cursors.Hand;
            splitContainer1.Panel1.MouseClick += splitContainer1_Panel1_MouseClick;
            splitContainer1.Panel1MinSize = 24;
            splitContainer1.Panel2.Controls.Add(toolStripContainer1);
            splitContainer1.Panel2MinSize = 0;
            splitContainer1.Size = new Size(546, 188);
            splitContainer1.SplitterDistance = 25;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 0;
            // 
            // toolStripContainer1
            // 
            toolStripContainer1.ContentPanel.Controls.Add(textBoxText);
            toolStripContainer1.ContentPanel.Size = new Size(522, 162);
            toolStripContainer1.Dock = DockStyle.Fill;
            toolStripContainer1.Location = new Point(0, 0);
            toolStripContainer1.Name = "toolStripContainer1";
            toolStripContainer1.RightToolStripPanel.Controls.Add(toolStrip1);
            toolStripContainer1.Size = new Size(546, 162);
            toolStripContainer1.TabIndex = 0;
            toolStripContainer1.Text = "toolStripContainer1";
            // 
            // textBoxText
            // 
            textBoxText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxText.BorderStyle = BorderStyle.None;
            textBoxText.Location = new Point(3, -25);
            textBoxText.Multiline = true;
            textBoxText.Name = "textBoxText";
            textBoxText.Size = new Size(516, 188);
            textBoxText.TabIndex = 1;
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsErledigt, tsSetAsImportant, tsSearchArbgang });
            toolStrip1.Location = new Point(0, 3);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(24, 80);
            toolStrip1.TabIndex = 0;
            // 
            // tsErledigt
            // 
            tsErledigt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsErledigt.Image = Resources.bin;
            tsErledigt.ImageTransparentColor = Color.Magenta;
            tsErledigt.Name = "tsErledigt";
            tsErledigt.Size = new Size(22, 20);
            tsErledigt.Text = "toolStripButton3";
            tsErledigt.ToolTipText = "Meldung als erledigt markieren";
            tsErledigt.Click += tsErledigt_Click;
            // 
            // tsSetAsImportant
            // 
            tsSetAsImportant.CheckOnClick = true;
            tsSetAsImportant.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsSetAsImportant.Image = Resources.Flag;
            tsSetAsImportant.ImageTransparentColor = Color.Magenta;
            tsSetAsImportant.Name = "tsSetAsImportant";
            tsSetAsImportant.Size = new Size(22, 20);
            tsSetAsImportant.ToolTipText = "Meldung als wichtig markieren";
            tsSetAsImportant.Click += tsSetAsImportant_Click;
            // 
            // tsSearchArbgang
            // 
            tsSearchArbgang.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsSearchArbgang.Image = Resources.ProofingTools_32;
            tsSearchArbgang.ImageTransparentColor = Color.Magenta;
            tsSearchArbgang.Name = "tsSearchArbgang";
            tsSearchArbgang.Size = new Size(22, 20);
            tsSearchArbgang.ToolTipText = "Arbeitsgang in Grafik suchen";
            tsSearchArbgang.Click += tsSearchArbgang_Click;
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { alsErledigtMarkierenToolStripMenuItem, alsWichtigMarkierenToolStripMenuItem, arbeitsgangInGrafikSuchenToolStripMenuItem });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(227, 70);
            // 
            // alsErledigtMarkierenToolStripMenuItem
            // 
            alsErledigtMarkierenToolStripMenuItem.Name = "alsErledigtMarkierenToolStripMenuItem";
            alsErledigtMarkierenToolStripMenuItem.Size = new Size(226, 22);
            alsErledigtMarkierenToolStripMenuItem.Text = "Als erledigt markieren";
            alsErledigtMarkierenToolStripMenuItem.Click += alsErledigtMarkierenToolStripMenuItem_Click;
            // 
            // alsWichtigMarkierenToolStripMenuItem
            // 
            alsWichtigMarkierenToolStripMenuItem.CheckOnClick = true;
            alsWichtigMarkierenToolStripMenuItem.Name = "alsWichtigMarkierenToolStripMenuItem";
            alsWichtigMarkierenToolStripMenuItem.Size = new Size(226, 22);
            alsWichtigMarkierenToolStripMenuItem.Text = "Als wichtig markieren";
            alsWichtigMarkierenToolStripMenuItem.Click += alsWichtigMarkierenToolStripMenuItem_Click;
            // 
            // arbeitsgangInGrafikSuchenToolStripMenuItem
            // 
            arbeitsgangInGrafikSuchenToolStripMenuItem.Name = "arbeitsgangInGrafikSuchenToolStripMenuItem";
            arbeitsgangInGrafikSuchenToolStripMenuItem.Size = new Size(226, 22);
            arbeitsgangInGrafikSuchenToolStripMenuItem.Text = "Arbeitsgang in Grafik suchen";
            arbeitsgangInGrafikSuchenToolStripMenuItem.Click += arbeitsgangInGrafikSuchenToolStripMenuItem_Click;
            // 
            // lblBetreff
            // 
            lblBetreff.AutoSize = true;
            lblBetreff.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBetreff.ForeColor = Color.Black;
            lblBetreff.Location = new Point(3, 4);
            lblBetreff.Name = "lblBetreff";
            lblBetreff.Size = new Size(330, 15);
            lblBetreff.TabIndex = 1;
            lblBetreff.Text = "Liefertmin bei Betriebsauftrag 99543 überschritten";
            lblBetreff.Click += lanveNiaLabel1_Click;
            // 
            // CollapsableTextBox
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            BorderStyle = BorderStyle.FixedSingle;
            ContextMenuStrip = contextMenuStrip;
            Controls.Add(splitContainer1);
            Name = "CollapsableTextBox";
            Size = new Size(546, 188);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.ContentPanel.PerformLayout();
            toolStripContainer1.RightToolStripPanel.ResumeLayout(false);
            toolStripContainer1.RightToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
