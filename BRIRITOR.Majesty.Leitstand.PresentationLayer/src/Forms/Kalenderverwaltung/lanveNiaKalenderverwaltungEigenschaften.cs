/*
 * Dialog that edits one calendar position in place. The constructor copies the position's shift
 * and capacity into the controls, OK writes them back, and the delete button only sets IsDeleted.
 * The caller's object is changed directly, and both buttons close with DialogResult.OK, so the
 * caller must check IsDeleted to tell a delete from an edit.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung
{
    public partial class lanveNiaKalenderverwaltungEigenschaften : lanveNiaMetroForm
    {
        private readonly BOTerminierungKalenderPositionen _RefKalenderposition;

        /// <param name="xKalenderposition"></param>
        public lanveNiaKalenderverwaltungEigenschaften(BOTerminierungKalenderPositionen xKalenderposition)
        {
            InitializeComponent();

            _RefKalenderposition = xKalenderposition;

            f12Schicht.RefObject = xKalenderposition.Schicht;
            f12Schicht.Wert = xKalenderposition.Schicht.Schichtnr;
            // The cast keeps any fraction, so OK writes back the same capacity.
            numKapazitaet.Value = (decimal) xKalenderposition.Kapazitaet;
        }

        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void TsOkClick(object xSender, EventArgs xE)
        {
            _RefKalenderposition.Schicht = f12Schicht.RefObject as BOTerminierungSchicht;
            _RefKalenderposition.Kapazitaet = (double)numKapazitaet.Value;
            // A new position gets false here, so only an existing one is flagged as changed.
            _RefKalenderposition.IsDirty = !_RefKalenderposition.IsNew;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void TsRemoveClick(object xSender, EventArgs xE)
        {
            _RefKalenderposition.IsDeleted = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
