/*
 * Collects the current values of checkbox, option button and numeric controls flagged with
 * VorbelegungAktiv on the Arbeitsgang form, plus one toolbar item's state, into a ubVorbelegungen
 * set. It then passes that set to a modal lanveNiaVorbelegungsSettings dialog. Controls are found
 * only through the form's components container, so a control not registered there is never
 * collected. Dispose releases that container before the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using System.Globalization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
	/// <summary>
	/// Die Klasse stellt die Funktionalität des Forms für den Arbeitsgang dar.
	/// </summary>
	public partial class lanveNiaArbgang : lanveNiaMetroForm
	{
        #region -->Menu Events

        private void VorbelegungSpeichernToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            ubVorbelegungen xVorbelegungen = new ubVorbelegungen();
            // The three casts are independent checks, so an item matching none of these types is
            // skipped.
            foreach (Component xItem in this.components.Components) {
                ubControls.lanveNiaCheckbox xCheckbox = xItem as ubControls.lanveNiaCheckbox;
                if (xCheckbox != null && xCheckbox.VorbelegungAktiv)
                {
                    // Checked.ToString() yields "True" or "False", recorded with the type name of
                    // bool.
                    ubVorbelegung xVorbelegung = new ubVorbelegung
                    {
                        ControlName = xCheckbox.Name,
                        ControlText = xCheckbox.Text,
                        ControlType = typeof(bool).ToString(),
                        ControlValue = xCheckbox.Checked.ToString()
                    };

                    xVorbelegungen.Vorbelegung.Add(xVorbelegung);
                }

                ubControls.lanveNiaOptionButton xOption = xItem as ubControls.lanveNiaOptionButton;
                if (xOption != null && xOption.VorbelegungAktiv)
                {
                    ubVorbelegung xVorbelegung = new ubVorbelegung
                    {
                        ControlName = xOption.Name,
                        ControlText = xOption.Text,
                        ControlType = typeof(bool).ToString(),
                        ControlValue = xOption.Checked.ToString()
                    };

                    xVorbelegungen.Vorbelegung.Add(xVorbelegung);
                }

                ubControls.lanveNiaNumericUpDown xNumericUpDown = xItem as ubControls.lanveNiaNumericUpDown;
                if (xNumericUpDown != null && xNumericUpDown.VorbelegungAktiv)
                {
                    // The value uses the invariant culture, so 2,5 on a German UI is stored as
                    // "2.5". Its type is recorded as string rather than decimal.
                    ubVorbelegung xVorbelegung = new ubVorbelegung
                    {
                        ControlName = xNumericUpDown.Name,
                        ControlText = xNumericUpDown.Text,
                        ControlType = typeof(string).ToString(),
                        ControlValue = xNumericUpDown.Value.ToString(CultureInfo.InvariantCulture)
                    };

                    xVorbelegungen.Vorbelegung.Add(xVorbelegung);
                }
            }

            // Added unconditionally, without a VorbelegungAktiv check, and after the loop, so it
            // is always the last entry.
            ubVorbelegung xStartSzenarioKonfliktIgnorieren = new ubVorbelegung
            {
                ControlName = tsAGStartSzenarioKonfliktIgnorieren.Name,
                ControlText = tsAGStartSzenarioKonfliktIgnorieren.Text,
                ControlType = typeof(bool).ToString(),
                ControlValue = tsAGStartSzenarioKonfliktIgnorieren.Checked.ToString(),
            };
            xVorbelegungen.Vorbelegung.Add(xStartSzenarioKonfliktIgnorieren);

            // The dialog is owned by SchedMainManager.HandleForm rather than by this form.
            lanveNiaVorbelegungsSettings xForm = new lanveNiaVorbelegungsSettings(xVorbelegungen) { Owner = BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.SchedMainManager.HandleForm };

            xForm.ShowDialog();
            // A form shown with ShowDialog is only hidden on close, so it must be disposed here.
            xForm.Dispose();
        }
        #endregion
		protected override void Dispose(bool disposing)
		{
			// The container is released only on explicit disposal, while the base call always
			// runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
