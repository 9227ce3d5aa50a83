namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaMetroForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaMetroForm));
            this.SuspendLayout();
            // 
            // lanveNiaMetroForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(287, 262);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(80, 40);
            this.Name = "lanveNiaMetroForm";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LeitstandFormFormClosing);
            this.Load += new System.EventHandler(this.LeitstandFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeitstandFormKeyDown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
