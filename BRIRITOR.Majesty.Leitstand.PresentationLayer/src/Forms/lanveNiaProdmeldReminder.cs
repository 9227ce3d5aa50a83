/*
 * Shows one reminder read-only: its order number, article number with matchcode, first description
 * and remark text. Clicking the done button marks the stored reminder as done through
 * VfpDataHandler and then closes the form.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

public partial class lanveNiaProdmeldReminder : lanveNiaMetroForm
{
    private readonly ubBoReminder _Reminder;

    public lanveNiaProdmeldReminder(ubBoReminder xReminder)
    {
        this.InitializeComponent();

        this._Reminder = xReminder;
        // Without an order item, the three order fields stay empty and only the remark is shown.
        if (xReminder.BetaufItem != null)
        {
            this.txtBetriebsauftragsnummer.Text = $"{xReminder.BetaufItem.Betaufnr}";
            this.txtArtikel.Text = xReminder.BetaufItem.ArtikelItem.Artnr + " / " + xReminder.BetaufItem.ArtikelItem.Matchcode;
            this.txtArtikelBezeichnung1.Text = xReminder.BetaufItem.ArtikelItem.Bezeichnung1;
        }
        this.txtBemerkung.Text = xReminder.Bemerkung;
    }

    private void ChkErledigt_Click(object xSender, EventArgs xE)
    {
        VfpDataHandler.SetReminderErledigt(this._Reminder);
        Close();
    }
}
