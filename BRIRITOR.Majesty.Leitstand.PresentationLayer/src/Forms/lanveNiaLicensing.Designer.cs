namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaLicensing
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaLicensing));
            this.lblLizenzstatusDesc = new System.Windows.Forms.Label();
            this.lblLizenzstatus = new System.Windows.Forms.Label();
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtLicenseText = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.picLizenz = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLizenz)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLizenzstatusDesc
            // 
            this.lblLizenzstatusDesc.AutoSize = true;
            this.lblLizenzstatusDesc.Location = new System.Drawing.Point(334, 137);
            this.lblLizenzstatusDesc.Name = "lblLizenzstatusDesc";
            this.lblLizenzstatusDesc.Size = new System.Drawing.Size(76, 14);
            this.lblLizenzstatusDesc.TabIndex = 3;
            this.lblLizenzstatusDesc.Text = "Lizenzstatus:";
            // 
            // lblLizenzstatus
            // 
            this.lblLizenzstatus.AutoSize = true;
            this.lblLizenzstatus.Location = new System.Drawing.Point(416, 137);
            this.lblLizenzstatus.Name = "lblLizenzstatus";
            this.lblLizenzstatus.Size = new System.Drawing.Size(57, 14);
            this.lblLizenzstatus.TabIndex = 4;
            this.lblLizenzstatus.Text = "Lizenziert";
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(26, 65);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(179, 14);
            this.lanveNiaLabel1.TabIndex = 1;
            this.lanveNiaLabel1.Text = "Dieses Produkt ist lizenziert auf:";
            // 
            // txtLicenseText
            // 
            this.txtLicenseText.ControlBOProperty = null;
            this.txtLicenseText.Enabled = false;
            this.txtLicenseText.Location = new System.Drawing.Point(30, 93);
            this.txtLicenseText.Multiline = true;
            this.txtLicenseText.Name = "txtLicenseText";
            this.txtLicenseText.ReadOnly = true;
            this.txtLicenseText.Size = new System.Drawing.Size(289, 134);
            this.txtLicenseText.TabIndex = 0;
            this.txtLicenseText.VorbelegungAktiv = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // picLizenz
            // 
            this.picLizenz.BackColor = System.Drawing.Color.Transparent;
            this.picLizenz.Image = ((System.Drawing.Image)(resources.GetObject("picLizenz.Image")));
            this.picLizenz.Location = new System.Drawing.Point(419, 131);
            this.picLizenz.Name = "picLizenz";
            this.picLizenz.Size = new System.Drawing.Size(36, 41);
            this.picLizenz.TabIndex = 5;
            this.picLizenz.TabStop = false;
            this.picLizenz.Visible = false;
            // 
            // lanveNiaLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 240);
            this.Controls.Add(this.picLizenz);
            this.Controls.Add(this.lblLizenzstatus);
            this.Controls.Add(this.lblLizenzstatusDesc);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.txtLicenseText);
            this.Name = "lanveNiaLicensing";
            this.Resizable = false;
            this.Text = "Lizenzierung";
            ((System.ComponentModel.ISupportInitialize)(this.picLizenz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ubControls.lanveNiaTextbox txtLicenseText;
        private ubControls.lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.Label lblLizenzstatusDesc;
        private System.Windows.Forms.Label lblLizenzstatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PictureBox picLizenz;
    }
}
