namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaFarbpanel
    {
        private System.ComponentModel.IContainer components;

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
            this.farbPanel = new System.Windows.Forms.Panel();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.llbInnerPanel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // farbPanel
            // 
            this.farbPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.farbPanel.Location = new System.Drawing.Point(3, 24);
            this.farbPanel.Name = "farbPanel";
            this.farbPanel.Size = new System.Drawing.Size(156, 31);
            this.farbPanel.TabIndex = 0;
            this.farbPanel.Click += new System.EventHandler(this.FarbPanelClick);
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.BackColor = System.Drawing.Color.Transparent;
            this.lblBeschreibung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeschreibung.Location = new System.Drawing.Point(3, 4);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Size = new System.Drawing.Size(38, 14);
            this.lblBeschreibung.TabIndex = 1;
            this.lblBeschreibung.Text = "label1";
            this.lblBeschreibung.Click += new System.EventHandler(this.LblBeschreibungClick);
            // 
            // llbInnerPanel
            // 
            this.llbInnerPanel.AutoSize = true;
            this.llbInnerPanel.BackColor = System.Drawing.Color.Transparent;
            this.llbInnerPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llbInnerPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.llbInnerPanel.Location = new System.Drawing.Point(8, 32);
            this.llbInnerPanel.Name = "llbInnerPanel";
            this.llbInnerPanel.Size = new System.Drawing.Size(38, 14);
            this.llbInnerPanel.TabIndex = 2;
            this.llbInnerPanel.Text = "label1";
            this.llbInnerPanel.Click += new System.EventHandler(this.LlbInnerPanelClick);
            // 
            // lanveNiaFarbpanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llbInnerPanel);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.farbPanel);
            this.Name = "lanveNiaFarbpanel";
            this.Size = new System.Drawing.Size(162, 64);
            this.Load += new System.EventHandler(this.LeitstandFarbpanelLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel farbPanel;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.Label llbInnerPanel;
    }
}
