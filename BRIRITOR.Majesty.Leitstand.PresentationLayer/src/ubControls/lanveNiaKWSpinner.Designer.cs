namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaKWSpinner
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown numericUpDownKW;
        private lanveNiaTextbox txtYear;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDownKW = new System.Windows.Forms.NumericUpDown();
            this.txtYear = new lanveNiaTextbox(this.components);
            this.SuspendLayout();
            // 
            // numericUpDownKW
            // 
            this.numericUpDownKW.Location = new System.Drawing.Point(2, 2);
            this.numericUpDownKW.Name = "numericUpDownKW";
            this.numericUpDownKW.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownKW.TabIndex = 8;
            this.numericUpDownKW.Value = new decimal(new int[] { 55, 0, 0, 0 });
            this.numericUpDownKW.ValueChanged += new System.EventHandler(this.numericUpDownKW_ValueChanged);
            // 
            // txtYear
            // 
            this.txtYear.ControlBOProperty = null;
            this.txtYear.Enabled = false;
            this.txtYear.Location = new System.Drawing.Point(44, 2);
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = true;
            this.txtYear.Size = new System.Drawing.Size(48, 20);
            this.txtYear.TabIndex = 7;
            this.txtYear.TabStop = false;
            this.txtYear.Text = "2012";
            // 
            // lanveNiaKWSpinner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDownKW);
            this.Controls.Add(this.txtYear);
            this.Name = "lanveNiaKWSpinner";
            this.Size = new System.Drawing.Size(97, 25);
            this.Load += new System.EventHandler(this.lanveNiaKWSpinner_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
