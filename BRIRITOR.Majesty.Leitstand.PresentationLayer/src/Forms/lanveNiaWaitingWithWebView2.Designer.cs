namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaWaiting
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblFortschritt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaDecFortschritt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblAktion = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(26, 105);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(323, 22);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 8;
            // 
            // lblFortschritt
            // 
            this.lblFortschritt.AutoSize = true;
            this.lblFortschritt.LabeledControl = null;
            this.lblFortschritt.Location = new System.Drawing.Point(96, 85);
            this.lblFortschritt.Name = "lblFortschritt";
            this.lblFortschritt.Size = new System.Drawing.Size(0, 14);
            this.lblFortschritt.TabIndex = 7;
            // 
            // lanveNiaDecFortschritt
            // 
            this.lanveNiaDecFortschritt.AutoSize = true;
            this.lanveNiaDecFortschritt.LabeledControl = null;
            this.lanveNiaDecFortschritt.Location = new System.Drawing.Point(23, 85);
            this.lanveNiaDecFortschritt.Name = "lanveNiaDecFortschritt";
            this.lanveNiaDecFortschritt.Size = new System.Drawing.Size(67, 14);
            this.lanveNiaDecFortschritt.TabIndex = 5;
            this.lanveNiaDecFortschritt.Text = "Fortschritt:";
            // 
            // lblAktion
            // 
            this.lblAktion.AutoSize = true;
            this.lblAktion.LabeledControl = null;
            this.lblAktion.Location = new System.Drawing.Point(23, 60);
            this.lblAktion.Name = "lblAktion";
            this.lblAktion.Size = new System.Drawing.Size(196, 14);
            this.lblAktion.TabIndex = 3;
            this.lblAktion.Text = "Aktion wird rückgängig gemacht...";
            // 
            // lanveNiaWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(370, 136);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblFortschritt);
            this.Controls.Add(this.lanveNiaDecFortschritt);
            this.Controls.Add(this.lblAktion);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Movable = false;
            this.Name = "lanveNiaWaiting";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "Leitstand.NET";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblAktion;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblFortschritt;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaDecFortschritt;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
