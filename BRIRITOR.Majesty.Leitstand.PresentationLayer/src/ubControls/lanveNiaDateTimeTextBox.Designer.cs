namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaDateTimeTextBox
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.maskedTextBoxEnde = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxStart = new System.Windows.Forms.MaskedTextBox();
            this.dtEndeDatum = new System.Windows.Forms.DateTimePicker();
            this.dtStartDatum = new System.Windows.Forms.DateTimePicker();
            this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel2 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel3 = new lanveNiaLabel(this.components);
            this.lanveNiaLabel4 = new lanveNiaLabel(this.components);
            this.SuspendLayout();
            // 
            // maskedTextBoxEnde
            // 
            this.maskedTextBoxEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxEnde.Location = new System.Drawing.Point(279, 29);
            this.maskedTextBoxEnde.Mask = "00:00 Uhr";
            this.maskedTextBoxEnde.Name = "maskedTextBoxEnde";
            this.maskedTextBoxEnde.Size = new System.Drawing.Size(64, 22);
            this.maskedTextBoxEnde.TabIndex = 29;
            this.maskedTextBoxEnde.Leave += new System.EventHandler(this.maskedTextBoxEnde_Leave);
            // 
            // maskedTextBoxStart
            // 
            this.maskedTextBoxStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxStart.Location = new System.Drawing.Point(279, 3);
            this.maskedTextBoxStart.Mask = "00:00 Uhr";
            this.maskedTextBoxStart.Name = "maskedTextBoxStart";
            this.maskedTextBoxStart.Size = new System.Drawing.Size(64, 22);
            this.maskedTextBoxStart.TabIndex = 28;
            this.maskedTextBoxStart.Leave += new System.EventHandler(this.maskedTextBoxStart_Leave);
            // 
            // dtEndeDatum
            // 
            this.dtEndeDatum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEndeDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndeDatum.Location = new System.Drawing.Point(80, 28);
            this.dtEndeDatum.Name = "dtEndeDatum";
            this.dtEndeDatum.Size = new System.Drawing.Size(111, 22);
            this.dtEndeDatum.TabIndex = 24;
            this.dtEndeDatum.Leave += new System.EventHandler(this.dtEndeDatum_Leave);
            // 
            // dtStartDatum
            // 
            this.dtStartDatum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStartDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDatum.Location = new System.Drawing.Point(80, 2);
            this.dtStartDatum.Name = "dtStartDatum";
            this.dtStartDatum.Size = new System.Drawing.Size(111, 22);
            this.dtStartDatum.TabIndex = 22;
            this.dtStartDatum.Leave += new System.EventHandler(this.dtStartDatum_Leave);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.LabeledControl = this.dtStartDatum;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(-6, 2);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(84, 22);
            this.lanveNiaLabel1.TabIndex = 30;
            this.lanveNiaLabel1.Text = "Start-Datum";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel2.LabeledControl = this.dtEndeDatum;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(3, 28);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(75, 22);
            this.lanveNiaLabel2.TabIndex = 31;
            this.lanveNiaLabel2.Text = "Ende-Datum";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel3.LabeledControl = this.maskedTextBoxStart;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(193, 3);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(84, 22);
            this.lanveNiaLabel3.TabIndex = 32;
            this.lanveNiaLabel3.Text = "Start-Uhrzeit";
            this.lanveNiaLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel4.LabeledControl = this.maskedTextBoxEnde;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(190, 29);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(87, 22);
            this.lanveNiaLabel4.TabIndex = 33;
            this.lanveNiaLabel4.Text = "Ende-Uhrzeit";
            this.lanveNiaLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaDateTimeTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lanveNiaLabel4);
            this.Controls.Add(this.lanveNiaLabel3);
            this.Controls.Add(this.lanveNiaLabel2);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.maskedTextBoxEnde);
            this.Controls.Add(this.maskedTextBoxStart);
            this.Controls.Add(this.dtEndeDatum);
            this.Controls.Add(this.dtStartDatum);
            this.Name = "lanveNiaDateTimeTextBox";
            this.Size = new System.Drawing.Size(345, 54);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MaskedTextBox maskedTextBoxEnde;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxStart;
        private System.Windows.Forms.DateTimePicker dtEndeDatum;
        private System.Windows.Forms.DateTimePicker dtStartDatum;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaLabel lanveNiaLabel4;
    }
}
