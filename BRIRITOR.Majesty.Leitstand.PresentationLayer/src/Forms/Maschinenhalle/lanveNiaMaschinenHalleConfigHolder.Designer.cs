namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    partial class lanveNiaMaschinenHalleConfigHolder
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lanveNiaMaschinenHalleConfigHolder
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 540);
            this.MinimizeBox = false;
            this.Name = "lanveNiaMaschinenHalleConfigHolder";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.Text = "Maschinenhalle";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.lanveNiaMaschinenHalleHolder_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.lanveNiaMaschinenHalleHolder_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.lanveNiaMaschinenHalleHolder_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lanveNiaMaschinenHalleConfigHolder_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lanveNiaMaschinenHalleConfigHolder_MouseDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
