/*
 * Shows a dialog for one ubBoBetauf at a proposed start date and, on confirmation, reschedules one
 * of its Arbeitsgang entries from that date. The constructor writes the date into the business
 * object, fills the bound controls and builds BAAGList; the Shown handler hands BAAGList and the
 * Betauf's Kommissionen to the two grids. The toolbar button or the Return key runs
 * SchiebenDurchfuehren, which picks the first entry after the last one for which istIstArbgang()
 * holds and moves it and its successors. Closing in any other way cancels a pending move in
 * SchedStrukturManager unless the dialog was opened from the Gesamtansicht.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

public partial class lanveNiaBetauf : lanveNiaMetroForm
{
    /// <summary>
    /// Entries of this Betauf that are not FertigenBeendet and not hidden from the Gesamtansicht,
    /// ordered by Arbposnr; built once in the constructor.
    /// </summary>
    internal readonly List<ubBoArbeitsgang> BAAGList;
    private readonly bool _FromGesamtansicht;
    private readonly ubBoBetauf _RefBetauf;
    private readonly DateTime _StartDat;

    public lanveNiaBetauf(ubBoBetauf xRefBetauf, DateTime xStartDat, bool xFromGesamtansicht)
    {
        _RefBetauf = xRefBetauf;
        // Set before the controls are filled, so the start-date box, bound to StartDat, shows the
        // new date.
        _RefBetauf.StartDat = xStartDat;
        RefBusinessObject = _RefBetauf;
        _StartDat = xStartDat;
        _FromGesamtansicht = xFromGesamtansicht;

        InitializeComponent();

        tabControl1.SelectedIndex = 0;

        if (!_FromGesamtansicht)
        {
            // Registers this dialog as the pending move, which LeitstandBetaufFormClosing cancels
            // again unless the result is OK.
            SchedStrukturManager.TbMoving = this;
        }

        Text += $" - {_RefBetauf.BAStatus}";

        foreach(var control in components.Components)
        {
            if(control is lanveNiaTextbox)
            {
                (control as lanveNiaTextbox).SetValue();
            }
            else if(control is lanveNiaF12Textbox)
            {
                (control as lanveNiaF12Textbox).SetValue(null);
            }
            else if(control is lanveNiaCheckbox)
            {
                (control as lanveNiaCheckbox).setValue();
            }
            else if(control is lanveNiaDateTimeTextBox)
            {
                (control as lanveNiaDateTimeTextBox).setValue();
            }
        }

        dtBoxStartEnde.setValue();
        dtBoxStartEnde.ubEnabledEndeDatum(false);

        // Built after the controls are filled and only shown once the form appears, in
        // LeitstandBetaufShown.
        BAAGList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == _RefBetauf.Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && !xF.GesamtansichtAusblenden).OrderBy(xF => xF.Arbposnr).ToList();
    }

    private void LeitstandBetaufFormClosing(object xSender, FormClosingEventArgs xE)
    {
        // Any close that is not OK, including the title-bar close, counts as a cancel.
        if(DialogResult != DialogResult.OK)
        {
            DialogResult = DialogResult.Cancel;

            if (!_FromGesamtansicht)
            {
                SchedStrukturManager.CancelMoving();
            }
        }
    }

    private void LeitstandBetaufKeyDown(object xSender, KeyEventArgs xE)
    {
        if (xE.KeyCode == Keys.Escape)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        // Escape falls through to here and returns, since only Return starts the move.
        if (xE.KeyCode != Keys.Return)
        {
            return;
        }

        SchiebenDurchfuehren();
        // SchiebenDurchfuehren sets Cancel when it finds nothing to move, so OK is only set after
        // a move.
        if (DialogResult != DialogResult.Cancel)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    private void LeitstandBetaufShown(object xSender, EventArgs xE)
    {
        lanveNiaBrowseGridAG.RefList = BAAGList;
        lanveNiaBrowseGridKommissionen.RefList = _RefBetauf.BetaufKommListe;
    }

    private void SchiebenDurchfuehren()
    {
        if (BAAGList.Count == 0)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            return;
        }

        ubBoArbeitsgang baag = null;

        // Example: four entries where istIstArbgang() holds for indexes 0 and 1 gives a last index
        // of 1, so index 2 is moved; if it holds for index 3, nothing follows and baag stays null.
        if (BAAGList.FirstOrDefault(xF => xF.istIstArbgang()) is not null)
        {
            if (BAAGList.FindLastIndex(xF => xF.istIstArbgang()) < BAAGList.Count - 1)
            {
                baag = BAAGList[BAAGList.FindLastIndex(xF => xF.istIstArbgang()) + 1];
            }
        }
        else
        {
            baag = BAAGList[0];
        }

        if (baag is null)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            return;
        }

        var anschlussvariante = new ubBoAnschlussvariante();
        anschlussvariante.Anschluss = false;

        var folgeArbeitsgaengeSchieben = new ubBoFolgeArbeitsgaengeSchieben();
        folgeArbeitsgaengeSchieben.FolgeArbeitsgaengeSchieben = false;

        var schiebeVarianteStruktur = new ubBoSchiebeVarianteStruktur();
        schiebeVarianteStruktur.NurDiesen = true;

        baag.StartTermin = _StartDat;
        // Moves only this entry and the ones after it, with Anschluss and
        // FolgeArbeitsgaengeSchieben off.
        new ArbgangTerminierungsManagerLeitstand(baag).ArbgangMovingManuell(ubEnumSchiebeArt.NurDieNachfolgenden, anschlussvariante, folgeArbeitsgaengeSchieben, schiebeVarianteStruktur);

        DialogResult = DialogResult.OK;
        Close();
    }

    private void TsOkClick(object xSender, EventArgs xE)
    {
        SchiebenDurchfuehren();
    }
}
