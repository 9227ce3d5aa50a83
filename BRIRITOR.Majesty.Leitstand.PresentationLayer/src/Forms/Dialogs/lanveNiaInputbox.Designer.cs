namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Dialogs
{
    partial class lanveNiaInputbox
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
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAbort = new System.Windows.Forms.Button();
            this.txtValue = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblbBez = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(17, 67);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(103, 25);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdAbort
            // 
            this.cmdAbort.Location = new System.Drawing.Point(127, 67);
            this.cmdAbort.Name = "cmdAbort";
            this.cmdAbort.Size = new System.Drawing.Size(103, 25);
            this.cmdAbort.TabIndex = 3;
            this.cmdAbort.Text = "Abbrechen";
            this.cmdAbort.UseVisualStyleBackColor = true;
            this.cmdAbort.Click += new System.EventHandler(this.CmdAbortClick);
            // 
            // txtValue
            // 
            this.txtValue.ControlBOProperty = null;
            this.txtValue.Location = new System.Drawing.Point(17, 33);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(377, 22);
            this.txtValue.TabIndex = 1;
            this.txtValue.VorbelegungAktiv = false;
            // 
            // lblbBez
            // 
            this.lblbBez.AutoSize = true;
            this.lblbBez.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbBez.Location = new System.Drawing.Point(14, 10);
            this.lblbBez.Name = "lblbBez";
            this.lblbBez.Size = new System.Drawing.Size(111, 14);
            this.lblbBez.TabIndex = 0;
            this.lblbBez.Text = "BeschreibungsText";
            // 
            // lanveNiaInputbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(402, 100);
            this.ControlBox = false;
            this.Controls.Add(this.cmdAbort);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblbBez);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaInputbox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inputbox";
            this.Shown += new System.EventHandler(this.LanveNiaInputboxShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanveNiaPasswortKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblbBez;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtValue;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdAbort;
    }
}
