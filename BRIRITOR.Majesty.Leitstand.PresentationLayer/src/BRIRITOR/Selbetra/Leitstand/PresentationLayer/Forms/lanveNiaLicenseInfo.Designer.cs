namespace BRIRITOR.Selbetra.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaLicenseInfo : MetroFramework.Forms.MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel briritorLabel2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel briritorLabel5;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel briritorLabel4;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel briritorLabel3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaLicenseInfo));
            this.briritorLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.briritorLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.briritorLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.briritorLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.SuspendLayout();
            // 
            // briritorLabel2
            // 
            this.briritorLabel2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.briritorLabel2.ForeColor = System.Drawing.Color.Black;
            this.briritorLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.briritorLabel2.LabeledControl = null;
            this.briritorLabel2.Location = new System.Drawing.Point(20, 58);
            this.briritorLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.briritorLabel2.Name = "briritorLabel2";
            this.briritorLabel2.Size = new System.Drawing.Size(179, 13);
            this.briritorLabel2.TabIndex = 35;
            this.briritorLabel2.Text = "© 2010  selbetra GmbH";
            // 
            // briritorLabel5
            // 
            this.briritorLabel5.ForeColor = System.Drawing.Color.Black;
            this.briritorLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.briritorLabel5.LabeledControl = null;
            this.briritorLabel5.Location = new System.Drawing.Point(20, 96);
            this.briritorLabel5.Margin = new System.Windows.Forms.Padding(3);
            this.briritorLabel5.Name = "briritorLabel5";
            this.briritorLabel5.Size = new System.Drawing.Size(439, 46);
            this.briritorLabel5.TabIndex = 34;
            this.briritorLabel5.Text = resources.GetString("briritorLabel5.Text");
            // 
            // briritorLabel4
            // 
            this.briritorLabel4.ForeColor = System.Drawing.Color.Black;
            this.briritorLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.briritorLabel4.LabeledControl = null;
            this.briritorLabel4.Location = new System.Drawing.Point(20, 77);
            this.briritorLabel4.Margin = new System.Windows.Forms.Padding(3);
            this.briritorLabel4.Name = "briritorLabel4";
            this.briritorLabel4.Size = new System.Drawing.Size(270, 13);
            this.briritorLabel4.TabIndex = 33;
            this.briritorLabel4.Text = "Dieses Programm ist urheberrechtlich geschützt.";
            // 
            // briritorLabel3
            // 
            this.briritorLabel3.Font = new System.Drawing.Font("Tahoma", 12F);
            this.briritorLabel3.ForeColor = System.Drawing.Color.Black;
            this.briritorLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.briritorLabel3.LabeledControl = null;
            this.briritorLabel3.Location = new System.Drawing.Point(20, 163);
            this.briritorLabel3.Margin = new System.Windows.Forms.Padding(3);
            this.briritorLabel3.Name = "briritorLabel3";
            this.briritorLabel3.Size = new System.Drawing.Size(439, 22);
            this.briritorLabel3.TabIndex = 34;
            this.briritorLabel3.Text = "Verwendete Open-Source Projekte:";
            // 
            // lanveNiaLicenseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(545, 204);
            this.Controls.Add(this.briritorLabel3);
            this.Controls.Add(this.briritorLabel2);
            this.Controls.Add(this.briritorLabel5);
            this.Controls.Add(this.briritorLabel4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "lanveNiaLicenseInfo";
            this.Padding = new System.Windows.Forms.Padding(17, 60, 17, 19);
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "   selbetra - Copyright und Lizenzen";
            this.ResumeLayout(false);
        }
    }
}
