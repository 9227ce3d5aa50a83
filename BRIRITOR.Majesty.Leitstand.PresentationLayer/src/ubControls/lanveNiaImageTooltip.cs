/*
 * A resizable tool window that shows the file at a given path in an embedded WebBrowser filling
 * the form. Escape closes it through the form's KeyDown handler, and closing saves the form's
 * current height and width in the settings. If the file does not exist, the path constructor
 * returns before any of this is set up. The container constructor only registers the form and runs
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaImageTooltip : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public lanveNiaImageTooltip(string xBildpfad)
        {
            // These are set before the file check, so they apply even when the file is missing.
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            // KeyPreview lets the form's KeyDown handler see Escape before the focused control
            // does.
            KeyPreview = true;

            // A missing file leaves the form empty, with no Escape handling and no size saving.
            if (!File.Exists(xBildpfad))
                return;

            InitializeComponent();

            var auszugWebBrowser = new WebBrowser { Dock = DockStyle.Fill };

            Controls.Add(auszugWebBrowser);
            auszugWebBrowser.Navigate(xBildpfad);

            // Only this constructor attaches the size-saving handler.
            Closing += LanveNiaImageTooltipClosing;
        }

        /// <summary>
        /// Here no browser and no Closing handler are added, and KeyPreview stays at its default.
        /// </summary>
        public lanveNiaImageTooltip(IContainer xContainer)
        {
            xContainer.Add(this);

            InitializeComponent();
        }

        #region Control-Ereignishandling
        private void LanveNiaImageTooltipClosing(object xSender, CancelEventArgs xE)
        {
            //Größe Form in globale Einstellungen übernehmen
            SettingsHelper.IntSetting.ImageTooltipHeight = Height;
            // Height and Width are the outer form size, including the border, not the client area.
            SettingsHelper.IntSetting.ImageTooltipWidth = Width;
        }

        private void lanveNiaImageTooltip_KeyDown(object sender, KeyEventArgs e)
        {
            // All keys other than Escape are ignored.
            if (e.KeyCode != Keys.Escape)
                return;

            Close();
        }
        #endregion

        #region "Component Designer generierter Code"

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lanveNiaImageTooltip
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "lanveNiaImageTooltip";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lanveNiaImageTooltip_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
