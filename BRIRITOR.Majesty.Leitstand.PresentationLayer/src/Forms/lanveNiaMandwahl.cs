using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Mandantenwahl beim Start (VFP): der eingestellte Datenpfad und die Mandanten der
    /// Mandantenliste. SelectedMandant ist der DBFS-Pfad der Wahl, nach Abbruch leer.
    /// </summary>
    public class lanveNiaMandwahl : Form
    {
        private ListBox lstMandanten;
        private Button cmdOk;
        private Button cmdAbbrechen;

        public string SelectedMandant { get; private set; } = string.Empty;

        public lanveNiaMandwahl()
        {
            InitializeComponent();
            // The current data path comes first, then the mandant paths. Empty entries are dropped
            // and duplicates are removed ignoring case, keeping the first, so the current path
            // stays at the top and is preselected.
            var xPfade = new[] { SettingsHelper.MainSetting.CurrentDataSourcePath }
                .Concat(SettingsHelper.MainSetting.MandantenListe.Select(xF => xF.DBFSVerzeichnis))
                .Where(xF => !string.IsNullOrEmpty(xF)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            foreach (var xPfad in xPfade) lstMandanten.Items.Add(new Eintrag(xPfad));
            if (lstMandanten.Items.Count > 0) lstMandanten.SelectedIndex = 0;
        }

        private void Waehlen(object xSender, EventArgs xE)
        {
            // Without a selection, the dialog stays open and SelectedMandant stays empty.
            if (!(lstMandanten.SelectedItem is Eintrag xEintrag)) return;
            SelectedMandant = xEintrag.Pfad;
            // Setting DialogResult closes a modal dialog.
            DialogResult = DialogResult.OK;
        }

        private sealed class Eintrag
        {
            public readonly string Pfad;

            public Eintrag(string xPfad) => Pfad = xPfad;

            /// <summary>
            /// Trailing separators are trimmed so the last folder name is shown, e.g. C:\Daten\M1\
            /// shows as M1  (C:\Daten\M1\).
            /// </summary>
            public override string ToString() => $"{Path.GetFileName(Pfad.TrimEnd('/', '\\'))}  ({Pfad})";
        }

        /// <summary>
        /// OK carries no DialogResult of its own. Waehlen sets it only when an entry is selected,
        /// while Abbrechen closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            var lblHinweis = new Label { Text = TextRessource.BitteMandantWaehlen, Location = new Point(12, 12), AutoSize = true };
            lstMandanten = new ListBox { Name = "lstMandanten", Location = new Point(12, 36), Size = new Size(360, 134), IntegralHeight = false };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(216, 180), Size = new Size(75, 25) };
            cmdAbbrechen = new Button { Name = "cmdAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 180), Size = new Size(75, 25) };
            cmdOk.Click += Waehlen;
            lstMandanten.DoubleClick += Waehlen;

            SuspendLayout();
            Controls.AddRange(new Control[] { lblHinweis, lstMandanten, cmdOk, cmdAbbrechen });
            AcceptButton = cmdOk;
            CancelButton = cmdAbbrechen;
            ClientSize = new Size(384, 217);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "lanveNiaMandwahl";
            StartPosition = FormStartPosition.Manual;
            Text = "Mandantenwahl";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
