namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaBrowseSearch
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
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaTextbox1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(26, 65);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(138, 14);
            this.lanveNiaLabel1.TabIndex = 0;
            this.lanveNiaLabel1.Text = "Suchmerkmal eingeben:";
            // 
            // lanveNiaTextbox1
            // 
            this.lanveNiaTextbox1.ControlBOProperty = null;
            this.lanveNiaTextbox1.Location = new System.Drawing.Point(29, 84);
            this.lanveNiaTextbox1.Name = "lanveNiaTextbox1";
            this.lanveNiaTextbox1.Size = new System.Drawing.Size(347, 22);
            this.lanveNiaTextbox1.TabIndex = 1;
            this.lanveNiaTextbox1.VorbelegungAktiv = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(219, 111);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(300, 111);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancelClick);
            // 
            // lanveNiaBrowseSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 155);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lanveNiaTextbox1);
            this.Controls.Add(this.lanveNiaLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaBrowseSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Suche nach beliebigem Inhalt";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanveNiaBrowseSearchKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox lanveNiaTextbox1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
