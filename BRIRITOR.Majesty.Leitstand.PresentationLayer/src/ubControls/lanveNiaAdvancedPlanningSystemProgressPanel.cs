/*
 * Shows the state of an APS run in one panel: one status line per row in a list, a percentage bar,
 * a box for the latest error, and a button that raises OnAborted. Callers push state in through
 * SetText, SetProgress, SetError and SetCmdText, and clear it with ResetProgressPanel before the
 * panel is used again.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaAdvancedPlanningSystemProgressPanel : UserControl
    {
        public event EventHandler OnAborted;
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref = "lanveNiaAdvancedPlanningSystemProgressPanel" />-Klasse.
        /// </summary>
        /// <param name = "xShowAbortButton"></param>
        public lanveNiaAdvancedPlanningSystemProgressPanel(bool xShowAbortButton = false)
        {
            InitializeComponent();

            // The button is hidden unless the caller asks for it, so OnAborted can only be raised
            // when it is shown.
            if (!xShowAbortButton) 
            {
                cmd.Visible = false;
            }
        }

        public void ResetProgressPanel()
        {
            listBoxAps.Items.Clear();
            progressBarAps.Value = 0;
            txtFehler.Text = string.Empty;
            // An empty Color removes the light green that SetCmdText("OK") may have set.
            cmd.BackColor = new System.Drawing.Color();
            cmd.Text = @"Abbrechen";
            Refresh();
        }

        public void SetText(string xText, int xRow)
        {
            // A row index at or past the end appends instead: xRow 5 on a three-item list adds a
            // fourth item rather than filling index 5.
            if (xRow >= listBoxAps.Items.Count)
            {
                listBoxAps.Items.Add(xText);
            }
            else
            {
                listBoxAps.Items[xRow] = xText;
            }
        }

        public void SetError(string xError)
        {
            // The text is replaced, not appended, so only the latest error is shown.
            txtFehler.Text = xError + Environment.NewLine;
        }

        public void SetCmdText(string xText)
        {
            cmd.Text = xText;
            if (xText == @"OK")
            {
                cmd.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        public void SetProgress(int xProgress)
        {
            // Values above 100 are ignored, because the bar keeps the ProgressBar default maximum
            // of 100.
            if (xProgress > 100)
            {
                return;
            }
            progressBarAps.Value = xProgress;
        }

        private void cmdAbortClick(object xSender, EventArgs xE)
        {
            if (OnAborted != null)
            {
                OnAborted(this, EventArgs.Empty);
            }
        }
    }
}
