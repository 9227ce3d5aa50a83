namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    partial class lanveNiaMaschinenhallenKonfigBOAuswahl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BusinessLayer.Manager.lanveNiaBOTreeView lanveNiaBOTreeView1;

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
            this.lanveNiaBOTreeView1 = new global::BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView();
            this.SuspendLayout();
            // 
            // lanveNiaBOTreeView1
            // 
            this.lanveNiaBOTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveNiaBOTreeView1.Location = new System.Drawing.Point(0, 0);
            this.lanveNiaBOTreeView1.Name = "lanveNiaBOTreeView1";
            this.lanveNiaBOTreeView1.Size = new System.Drawing.Size(408, 623);
            this.lanveNiaBOTreeView1.TabIndex = 0;
            // 
            // lanveNiaMaschinenhallenKonfigBOAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 623);
            this.Controls.Add(this.lanveNiaBOTreeView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaMaschinenhallenKonfigBOAuswahl";
            this.Text = "Referenzwertauswahl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
