namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaZoomModus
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
            this.chkZoomingFixiert = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkZoomingFixiert
            // 
            this.chkZoomingFixiert.AutoSize = true;
            this.chkZoomingFixiert.Location = new System.Drawing.Point(17, 13);
            this.chkZoomingFixiert.Name = "chkZoomingFixiert";
            this.chkZoomingFixiert.Size = new System.Drawing.Size(116, 18);
            this.chkZoomingFixiert.TabIndex = 0;
            this.chkZoomingFixiert.Text = "Zooming fixieren";
            this.chkZoomingFixiert.UseVisualStyleBackColor = true;
            this.chkZoomingFixiert.CheckedChanged += new System.EventHandler(this.chkZoomingFixiert_CheckedChanged);
            // 
            // lanveNiaZoomModus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 63);
            this.Controls.Add(this.chkZoomingFixiert);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "lanveNiaZoomModus";
            this.Text = "Zooming";
            this.Load += new System.EventHandler(this.ZoomModus_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkZoomingFixiert;
    }
}
