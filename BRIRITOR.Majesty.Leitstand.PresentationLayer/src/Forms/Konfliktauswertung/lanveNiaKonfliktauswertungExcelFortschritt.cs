using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    /// <summary>Fortschrittsfenster, solange eine Auswertung ermittelt und exportiert wird.</summary>
    public class lanveNiaKonfliktauswertungExcelFortschritt : lanveNiaForm
    {
        public lanveNiaKonfliktauswertungExcelFortschritt(string xText)
        {
            // Layout is suspended while the controls are added and the form is sized, so it runs
            // once at ResumeLayout.
            SuspendLayout();
            var xLabel = new Label { Text = xText, AutoSize = false, Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
            var xBalken = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Top, Height = 20 };
            // Docked controls are laid out from the last one added, so the label added after the
            // bar ends up on top and the bar sits below it.
            Controls.Add(xBalken);
            Controls.Add(xLabel);
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 70);
            // Without a control box the user cannot close the window while the work runs.
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "lanveNiaKonfliktauswertungExcelFortschritt";
            ShowInTaskbar = false;
            Text = "Bitte warten";
            ResumeLayout(false);
        }
    }
}
