/*
 * Base for Metro-styled windows. It sets an aero shadow, orange colour style, a header image from
 * resources, and 60 pixels of top padding. The manual start position means each window opens at
 * its assigned `Location`.
 */
using MetroFramework;
using MetroFramework.Forms;
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base
{
    public class lanveNiaMetroBaseForm : MetroForm
    {
        private IContainer components = null;

        public lanveNiaMetroBaseForm()
        {
            InitializeComponent();
            ShadowType = MetroFormShadowType.AeroShadow;
            // With `Manual`, Windows neither centres nor cascades the form; it appears exactly at
            // `Location`.
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaMetroBaseForm));
            SuspendLayout();
            // 
            // lanveNiaMetroBaseForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackImage = ((System.Drawing.Image)(resources.GetObject("$this.BackImage")));
            BackImagePadding = new System.Windows.Forms.Padding(14, 1, 0, 0);
            BackMaxSize = 28;
            ClientSize = new System.Drawing.Size(437, 328);
            Name = "lanveNiaMetroBaseForm";
            Padding = new System.Windows.Forms.Padding(20, 60, 20, 0);
            Style = MetroColorStyle.Orange;
            Text = "lanveNiaMetroBaseForm";
            TextPadding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            ResumeLayout(false);
        }
    }
}
