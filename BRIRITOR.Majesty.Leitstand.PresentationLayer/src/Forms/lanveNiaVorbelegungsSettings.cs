/*
 * Fills in and stores a preset (Vorbelegung) from a name, description, default flag and optional
 * shortcut. The constructor receives the preset object and binds its Vorbelegung list to the grid.
 * On save, the object's fields are filled and it is added to the shared
 * VorbelegungsHelper.VorbelegungsListe, then the form closes.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaVorbelegungsSettings : lanveNiaMetroForm
    {
        #region Felder

        /// <summary>
        /// The same object is filled in and added to the shared list on save, so the caller's
        /// reference sees the result.
        /// </summary>
        private readonly ubVorbelegungen _RefVorbelegungsListItem;

        #endregion

        #region Konstruktor

        public lanveNiaVorbelegungsSettings(ubVorbelegungen xRefVorbelegungsListe)
        {
            _RefVorbelegungsListItem = xRefVorbelegungsListe;

            InitializeComponent();

            // Every value of the Keys enum is offered as the shortcut key.
            cmbKeys.DataSource = Enum.GetValues(typeof (Keys));

            lanveNiaBrowseGridVorbelegungen.RefList = xRefVorbelegungsListe.Vorbelegung;
        }

        #endregion

        #region Private Methoden

        private void TsSaveClick(object xSender, EventArgs xE)
        {
            // An empty name stops the save and leaves the form open; whitespace alone passes this
            // check.
            if (txtVorbelegungsName.Text == string.Empty)
            {
                MessageBox.Show("Es muss ein Name für die Vorbelegung vergeben werden!", "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only one preset should be the default, so every existing default in the shared list
            // is cleared before this one is added.
            if (chkStandard.Checked)
            {
                foreach (var vorbelegungsListe in VorbelegungsHelper.VorbelegungsListe.FindAll(xF => xF.IstStandard))
                {
                    vorbelegungsListe.IstStandard = false;
                }
            }

            // A new ID is assigned on each save.
            _RefVorbelegungsListItem.VorbelegungsID = Guid.NewGuid();
            _RefVorbelegungsListItem.VorbelegungsName = txtVorbelegungsName.Text;
            _RefVorbelegungsListItem.IstStandard = chkStandard.Checked;
            _RefVorbelegungsListItem.VorbelegungsBeschreibung = txtBeschreibung.Text;

            var vShortkeyName = string.Empty;
            // Builds the shortcut text from the modifier and the key, e.g. Strg selected with key
            // F5 gives "Strg +F5". The modifier buttons share a group box, so at most one applies.
            if (cmbKeys.Text != string.Empty)
            {
                if (opgStrg.Checked)
                {
                    vShortkeyName = "Strg +";
                }

                if (opgAlt.Checked)
                {
                    vShortkeyName = "Alt +";
                }

                vShortkeyName += cmbKeys.Text;
            }

            // With no key chosen, the object's existing Shortcut is left as it was.
            if (vShortkeyName != string.Empty)
            {
                _RefVorbelegungsListItem.Shortcut = vShortkeyName;
            }

            VorbelegungsHelper.VorbelegungsListe.Add(_RefVorbelegungsListItem);

            //Form schließen
            Close();
        }

        #endregion
    }
}
