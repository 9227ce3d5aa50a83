namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaUpdateForm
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
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdStartUpdate = new System.Windows.Forms.Button();
            this.lblDateigroesse = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblVerfuegVersion = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblAktVersion = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtStatusInfo = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.SuspendLayout();
            // 
            // cmdStartUpdate
            // 
            this.cmdStartUpdate.Enabled = false;
            this.cmdStartUpdate.Location = new System.Drawing.Point(111, 156);
            this.cmdStartUpdate.Name = "cmdStartUpdate";
            this.cmdStartUpdate.Size = new System.Drawing.Size(136, 25);
            this.cmdStartUpdate.TabIndex = 0;
            this.cmdStartUpdate.Text = "Update installieren";
            this.cmdStartUpdate.UseVisualStyleBackColor = true;
            this.cmdStartUpdate.Click += new System.EventHandler(this.CmdStartUpdateClick);
            // 
            // lblDateigroesse
            // 
            this.lblDateigroesse.AutoSize = true;
            this.lblDateigroesse.LabeledControl = null;
            this.lblDateigroesse.Location = new System.Drawing.Point(159, 114);
            this.lblDateigroesse.Name = "lblDateigroesse";
            this.lblDateigroesse.Size = new System.Drawing.Size(106, 14);
            this.lblDateigroesse.TabIndex = 7;
            this.lblDateigroesse.Text = "lanveNiaLabel6";
            // 
            // lblVerfuegVersion
            // 
            this.lblVerfuegVersion.AutoSize = true;
            this.lblVerfuegVersion.LabeledControl = null;
            this.lblVerfuegVersion.Location = new System.Drawing.Point(159, 88);
            this.lblVerfuegVersion.Name = "lblVerfuegVersion";
            this.lblVerfuegVersion.Size = new System.Drawing.Size(106, 14);
            this.lblVerfuegVersion.TabIndex = 6;
            this.lblVerfuegVersion.Text = "lanveNiaLabel5";
            // 
            // lblAktVersion
            // 
            this.lblAktVersion.AutoSize = true;
            this.lblAktVersion.LabeledControl = null;
            this.lblAktVersion.Location = new System.Drawing.Point(159, 65);
            this.lblAktVersion.Name = "lblAktVersion";
            this.lblAktVersion.Size = new System.Drawing.Size(106, 14);
            this.lblAktVersion.TabIndex = 5;
            this.lblAktVersion.Text = "lanveNiaLabel4";
            // 
            // txtStatusInfo
            // 
            this.txtStatusInfo.ControlBOProperty = null;
            this.txtStatusInfo.Enabled = false;
            this.txtStatusInfo.HideSelection = false;
            this.txtStatusInfo.Location = new System.Drawing.Point(29, 196);
            this.txtStatusInfo.Multiline = true;
            this.txtStatusInfo.Name = "txtStatusInfo";
            this.txtStatusInfo.Size = new System.Drawing.Size(300, 98);
            this.txtStatusInfo.TabIndex = 4;
            this.txtStatusInfo.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(26, 114);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(71, 14);
            this.lanveNiaLabel3.TabIndex = 3;
            this.lanveNiaLabel3.Text = "Dateigröße:";
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(26, 88);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(116, 14);
            this.lanveNiaLabel2.TabIndex = 2;
            this.lanveNiaLabel2.Text = "Verfügbare Version:";
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(26, 65);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(99, 14);
            this.lanveNiaLabel1.TabIndex = 1;
            this.lanveNiaLabel1.Text = "Aktuelle Version:";
            // 
            // lanveNiaUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 336);
            this.Controls.Add(this.lblDateigroesse);
            this.Controls.Add(this.lblVerfuegVersion);
            this.Controls.Add(this.lblAktVersion);
            this.Controls.Add(this.txtStatusInfo);
            this.Controls.Add(this.lanveNiaLabel3);
            this.Controls.Add(this.lanveNiaLabel2);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.cmdStartUpdate);
            this.Name = "lanveNiaUpdateForm";
            this.Text = "Updatemanager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdStartUpdate;
        private ubControls.lanveNiaLabel lanveNiaLabel1;
        private ubControls.lanveNiaLabel lanveNiaLabel2;
        private ubControls.lanveNiaLabel lanveNiaLabel3;
        private ubControls.lanveNiaTextbox txtStatusInfo;
        private ubControls.lanveNiaLabel lblAktVersion;
        private ubControls.lanveNiaLabel lblVerfuegVersion;
        private ubControls.lanveNiaLabel lblDateigroesse;

    }
}
