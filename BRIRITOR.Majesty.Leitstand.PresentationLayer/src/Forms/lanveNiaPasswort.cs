using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Passwortabfrage (Vollbild verlassen, Fixierung ändern). Ergebnis: OK bei richtigem, No bei
    /// falschem Passwort, Abort bei Abbruch.
    /// </summary>
    public class lanveNiaPasswort : Form
    {
        private readonly string _Passwort;
        private TextBox txtPasswort;
        private Button cmdOk;
        private Button cmdAbbrechen;

        public lanveNiaPasswort(string xPasswort)
        {
            // A null password is stored as an empty string, so the comparison in CmdOkClick never
            // meets null.
            _Passwort = xPasswort ?? string.Empty;
            InitializeComponent();
        }

        private void CmdOkClick(object xSender, EventArgs xE)
        {
            // The match is exact and case-sensitive. Setting DialogResult closes a modal dialog,
            // so a wrong entry also ends it, with No.
            DialogResult = txtPasswort.Text == _Passwort ? DialogResult.OK : DialogResult.No;
        }

        private void InitializeComponent()
        {
            var lblPasswort = new Label { Text = "Bitte geben Sie das Passwort ein:", Location = new Point(12, 12), AutoSize = true };
            txtPasswort = new TextBox { Name = "txtPasswort", UseSystemPasswordChar = true, Location = new Point(12, 36), Size = new Size(260, 20) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(116, 68), Size = new Size(75, 25) };
            cmdAbbrechen = new Button { Name = "cmdAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Abort, Location = new Point(197, 68), Size = new Size(75, 25) };
            cmdOk.Click += CmdOkClick;

            SuspendLayout();
            Controls.AddRange(new Control[] { lblPasswort, txtPasswort, cmdOk, cmdAbbrechen });
            AcceptButton = cmdOk;
            CancelButton = cmdAbbrechen;
            ClientSize = new Size(284, 105);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "lanveNiaPasswort";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Passwort";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
