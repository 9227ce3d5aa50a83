namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaFarblegende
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
            this.listViewFarben = new System.Windows.Forms.ListView();
            this.Aufnr = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // listViewFarben
            // 
            this.listViewFarben.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Aufnr});
            this.listViewFarben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFarben.GridLines = true;
            this.listViewFarben.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFarben.Location = new System.Drawing.Point(0, 0);
            this.listViewFarben.MultiSelect = false;
            this.listViewFarben.Name = "listViewFarben";
            this.listViewFarben.Size = new System.Drawing.Size(190, 542);
            this.listViewFarben.TabIndex = 1;
            this.listViewFarben.UseCompatibleStateImageBehavior = false;
            this.listViewFarben.View = System.Windows.Forms.View.Details;
            // 
            // Aufnr
            // 
            this.Aufnr.Text = "";
            this.Aufnr.Width = 186;
            // 
            // lanveNiaFarblegende
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 542);
            this.Controls.Add(this.listViewFarben);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaFarblegende";
            this.ShowInTaskbar = false;
            this.Text = "Farb-Legende";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView listViewFarben;
        private System.Windows.Forms.ColumnHeader Aufnr;
    }
}
