 /*
  * Dialog that creates one ubBoReminder per checked recipient for a production order. The
  * constructor seeds the order, shows its article texts and fills the recipient list from profile
  * names. When the F12 textbox reports a different object, the stored order and the article texts
  * are replaced. Save runs from the toolbar button or F2, writes the entries, shows a notification
  * and closes the form.
  */
 using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using lanveNiaF12Textbox = BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaCreateReminderEntry : lanveNiaMetroForm
    {

        public lanveNiaCreateReminderEntry(ubBoBetauf xRefBetauf)
        {
            // With a null argument the field stays null, and SetTexte below then blanks both
            // article fields.
            if (xRefBetauf != null)
                _BetaufItem = xRefBetauf;

            this.InitializeComponent();

            // This must follow InitializeComponent, which assigns a resource value to RefObject
            // that would otherwise remain.
            lanveNiaF12TextboxBetauf.RefObject = _BetaufItem;
            lanveNiaF12TextboxBetauf.F12TextboxObjectChangedEvent += LanveNiaF12TextboxBetauf_F12TextboxObjectChangedEvent;

            lanveNiaF12TextboxBetauf.SetValue(_BetaufItem);
            SetTexte();

            // The drop-down button is only a container: LoadProfiles fills its DropDownItems, and
            // their texts become the recipient entries.
            ToolStripDropDownButton item = new ToolStripDropDownButton();
            SchedMainManager.LoadProfiles(item);

            foreach (ToolStripDropDownItem sub in item.DropDownItems)
                checkedListBoxEmpfaenger.Items.Add(sub.Text);
        }

        private void LanveNiaF12TextboxBetauf_F12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // If the object is not a ubBoBetauf, the cast yields null and SetTexte clears the
            // article fields.
            _BetaufItem = xE.GetObject() as ubBoBetauf;
            SetTexte();
        }

        private void SetTexte()
        {
            // The null-conditional check covers both a missing order and an order without an
            // article.
            if (_BetaufItem?.ArtikelItem == null)
            {
                txtArtikel.Text = string.Empty;
                txtArtikelBezeichnung1.Text = string.Empty;
                return;
            }

            // For example, Artnr "100" and Matchcode "BOLT" display as "100 / BOLT".
            txtArtikel.Text = _BetaufItem.ArtikelItem.Artnr + " / " + _BetaufItem.ArtikelItem.Matchcode;
            txtArtikelBezeichnung1.Text = _BetaufItem.ArtikelItem.Bezeichnung1;
        }

        private void Save()
        {
            // If nothing is checked, no entry is written, but the notification is still shown and
            // the form still closes.
            foreach (var checkedItem in checkedListBoxEmpfaenger.CheckedItems)
            {
                // The order is read from the textbox RefObject, not from _BetaufItem. MeldeUser is
                // derived from the hash of the recipient text.
                VfpDataHandler.CreateProdmeldEntry(
                    new ubBoReminder()
                    {
                        ID = Guid.NewGuid(),
                        BetaufItem = lanveNiaF12TextboxBetauf.RefObject as ubBoBetauf,
                        ArtikelItem = (lanveNiaF12TextboxBetauf.RefObject as ubBoBetauf)?.ArtikelItem,
                        Bemerkung = lanveNiaTextboxBemerkung.Text,
                        ErstellDatum = DateTime.Now,
                        MeldeDatum = lanveNiaDateTimeBoxDatum.Value,
                        MeldeUser = SchedMainManager.GetPruefSumme(checkedItem.ToString().GetHashCode()).ToString()
                    });
            }

            NotificationManager.ShowNotification("Produktions-Erinnerungen wurden erstellt!", ubEnumHinweisArt.AllgemeinerHinweis, false);
            this.Close();
        }

        #region Ereignishandlers

        private void tsSave_Click(object xSender, EventArgs xE)
        {
            Save();
        }

        private void lanveNiaCreateReminderEntry_KeyDown(object xSender, KeyEventArgs xE)
        {
            // KeyCode ignores modifier keys, so Shift+F2 also saves.
            if (xE.KeyCode == Keys.F2)
                Save();
        }

        #endregion

    }
}
