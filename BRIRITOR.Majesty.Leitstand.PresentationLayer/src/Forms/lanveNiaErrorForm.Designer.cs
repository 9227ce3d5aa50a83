namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaErrorForm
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
            this.components = new System.ComponentModel.Container();
            this.cmdOK = new System.Windows.Forms.Button();
            this.chkSendfehler = new System.Windows.Forms.CheckBox();
            this.cmdAbort = new System.Windows.Forms.Button();
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtError = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(28, 337);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(108, 25);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK u. Beenden";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // chkSendfehler
            // 
            this.chkSendfehler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSendfehler.AutoSize = true;
            this.chkSendfehler.Checked = true;
            this.chkSendfehler.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendfehler.Location = new System.Drawing.Point(28, 310);
            this.chkSendfehler.Name = "chkSendfehler";
            this.chkSendfehler.Size = new System.Drawing.Size(283, 18);
            this.chkSendfehler.TabIndex = 4;
            this.chkSendfehler.Text = "Fehler an Majesty zur Prüfung übermitteln\r\n";
            this.chkSendfehler.UseVisualStyleBackColor = true;
            // 
            // cmdAbort
            // 
            this.cmdAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAbort.Location = new System.Drawing.Point(143, 337);
            this.cmdAbort.Name = "cmdAbort";
            this.cmdAbort.Size = new System.Drawing.Size(87, 25);
            this.cmdAbort.TabIndex = 5;
            this.cmdAbort.Text = "Ignorieren";
            this.cmdAbort.UseVisualStyleBackColor = true;
            this.cmdAbort.Click += new System.EventHandler(this.CmdAbortClick);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.Location = new System.Drawing.Point(26, 65);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(232, 18);
            this.lanveNiaLabel1.TabIndex = 1;
            this.lanveNiaLabel1.Text = "Es ist leider ein Fehler aufgetreten!";
            // 
            // txtError
            // 
            this.txtError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtError.ControlBOProperty = null;
            this.txtError.Location = new System.Drawing.Point(28, 99);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(512, 205);
            this.txtError.TabIndex = 0;
            this.txtError.TabStop = false;
            this.txtError.VorbelegungAktiv = false;
            // 
            // lanveNiaErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 369);
            this.Controls.Add(this.cmdAbort);
            this.Controls.Add(this.chkSendfehler);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.txtError);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaErrorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leitstand.Net - Fehlerbehandlungsroutine";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtError;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.CheckBox chkSendfehler;
        private System.Windows.Forms.Button cmdAbort;
    }
}
