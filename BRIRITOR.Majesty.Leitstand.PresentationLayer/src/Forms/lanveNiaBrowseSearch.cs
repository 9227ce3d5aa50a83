/*
 * Modal dialog that collects one search text. A caller can preset the text through SearchValue and
 * read it back after the dialog closes. The OK button or the Return key copies the box into the
 * stored value and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves
 * the stored value as it was.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaBrowseSearch : ubControls.lanveNiaMetroForm
    {
        /// <summary>
        /// Only the OK and Return paths update this from the textbox, so after Cancel it still
        /// holds the preset value or null.
        /// </summary>
        private string _SearchValue;

        public lanveNiaBrowseSearch()
        {
            this.InitializeComponent();
            this.lanveNiaTextbox1.Focus();
        }

        public string SearchValue
        {
            get { return this._SearchValue; }
            set
            {
                this._SearchValue = value;
                // Writing the box shows the preset text, but later typing does not flow back here
                // until it is confirmed.
                this.lanveNiaTextbox1.Text = value;
            }
        }

        private void CmdCancelClick(object xSender, EventArgs xE)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void CmdOkClick(object xSender, EventArgs xE)
        {
            this._SearchValue = this.lanveNiaTextbox1.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void LanveNiaBrowseSearchKeyDown(object xSender, KeyEventArgs xE)
        {
            // KeyData includes modifier keys, so Shift+Return or Ctrl+Return do not confirm the
            // dialog.
            if (xE.KeyData != Keys.Return)
            {
                return;
            }

            this._SearchValue = this.lanveNiaTextbox1.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
