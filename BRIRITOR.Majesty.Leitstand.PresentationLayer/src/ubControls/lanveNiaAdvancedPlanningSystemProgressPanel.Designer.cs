namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaAdvancedPlanningSystemProgressPanel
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
            this.progressBarAps = new System.Windows.Forms.ProgressBar();
            this.listBoxAps = new System.Windows.Forms.ListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmd = new System.Windows.Forms.Button();
            this.txtFehler = new System.Windows.Forms.TextBox();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBarAps
            // 
            this.progressBarAps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarAps.Location = new System.Drawing.Point(3, 42);
            this.progressBarAps.Name = "progressBarAps";
            this.progressBarAps.Size = new System.Drawing.Size(674, 23);
            this.progressBarAps.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarAps.TabIndex = 3;
            //
            // listBoxAps
            //
            this.listBoxAps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxAps.Enabled = false;
            this.listBoxAps.FormattingEnabled = true;
            this.listBoxAps.Location = new System.Drawing.Point(3, 71);
            this.listBoxAps.Name = "listBoxAps";
            this.listBoxAps.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxAps.Size = new System.Drawing.Size(362, 173);
            this.listBoxAps.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.lanveNiaLabel6);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(681, 36);
            this.panel5.TabIndex = 32;
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(3, 6);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(331, 24);
            this.lanveNiaLabel6.TabIndex = 28;
            this.lanveNiaLabel6.Text = "APS-Lauf wird ausgeführt...bitte warten";
            // 
            // cmd
            // 
            this.cmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd.BackColor = System.Drawing.Color.White;
            this.cmd.Location = new System.Drawing.Point(3, 250);
            this.cmd.Name = "cmd";
            this.cmd.Size = new System.Drawing.Size(674, 32);
            this.cmd.TabIndex = 33;
            this.cmd.Text = "Abbrechen";
            this.cmd.UseVisualStyleBackColor = false;
            this.cmd.Click += new System.EventHandler(this.cmdAbortClick);
            //
            // txtFehler
            //
            this.txtFehler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFehler.Location = new System.Drawing.Point(371, 71);
            this.txtFehler.Multiline = true;
            this.txtFehler.Name = "txtFehler";
            this.txtFehler.ReadOnly = true;
            this.txtFehler.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFehler.Size = new System.Drawing.Size(306, 173);
            this.txtFehler.TabIndex = 34;
            //
            // lanveNiaAdvancedPlanningSystemProgressPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtFehler);
            this.Controls.Add(this.cmd);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.progressBarAps);
            this.Controls.Add(this.listBoxAps);
            this.Name = "lanveNiaAdvancedPlanningSystemProgressPanel";
            this.Size = new System.Drawing.Size(680, 285);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarAps;
        private System.Windows.Forms.ListBox listBoxAps;
        private System.Windows.Forms.Panel panel5;
        private lanveNiaLabel lanveNiaLabel6;
        private System.Windows.Forms.Button cmd;
        private System.Windows.Forms.TextBox txtFehler;
    }
}
