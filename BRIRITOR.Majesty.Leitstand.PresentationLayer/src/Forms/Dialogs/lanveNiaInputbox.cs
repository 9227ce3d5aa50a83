/*
 * A modal text prompt: the constructor sets the title and description, and the typed text is
 * handed back through InputValue together with DialogResult. The OK button or Return returns OK
 * with the text; the Abort button or Escape returns Abort with an empty string.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Dialogs
{
    public partial class lanveNiaInputbox : Form
    {
        #region Felder

        /// <summary>
        /// Stays null until one of the closing paths runs; it is empty after an abort.
        /// </summary>
        public string InputValue;

        #endregion

        #region Konstruktor

        public lanveNiaInputbox(string xTitle, string xDesc)
        {
            InitializeComponent();

            Text = xTitle;
            lblbBez.Text = xDesc;
        }

        #endregion

        #region Private Methoden

        private void CmdAbortClick(object xSender, EventArgs xE)
        {
            InputValue = string.Empty;
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void CmdOkClick(object xSender, EventArgs xE)
        {
            InputValue = txtValue.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Selecting everything once the dialog is visible lets the user overwrite any preset text
        /// by typing.
        /// </summary>
        private void LanveNiaInputboxShown(object xSender, EventArgs xE)
        {
            txtValue.SelectAll();
        }

        /// <summary>
        /// The form's KeyPreview is on, so these keys are seen here even while the textbox has
        /// focus.
        /// </summary>
        private void LanveNiaPasswortKeyDown(object xSender, KeyEventArgs xE)
        {
            //Auf Return reagieren
            if (xE.KeyCode == Keys.Return)
            {
                // Same result as the OK button.
                InputValue = txtValue.Text;
                DialogResult = DialogResult.OK;
                Close();
            }

            //Auf Escape reagieren
            if (xE.KeyCode == Keys.Escape)
            {
                // Same result as the abort button.
                InputValue = string.Empty;
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        #endregion
    }
}
