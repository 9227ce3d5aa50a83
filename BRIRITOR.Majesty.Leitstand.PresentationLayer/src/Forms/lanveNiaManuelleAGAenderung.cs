/*
 * A dialog for setting a new state on a single work step and optionally locking that state against
 * MDE changes. The constructor binds the given ubBoArbeitsgang, fills the controls through
 * SetValues and preselects its current state; choosing another work step in the F12 textbox
 * rebinds and refills the same way. Saving writes the state and lock flag through VfpDataHandler,
 * can stamp today as the actual start, shows a notification and closes. When shown, the dialog
 * closes at once if the MajestyVFPAktiv setting is off.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Manuelle Änderung eines Arbeitsgangs-Zustands
    /// </summary>
    public partial class lanveNiaManuelleAGAenderung : ubControls.lanveNiaMetroForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="xRefArbgang">Arbeitsgang</param>
        public lanveNiaManuelleAGAenderung(ubBoArbeitsgang xRefArbgang)
        {
            RefBusinessObject = xRefArbgang;
            // SetValues must follow InitializeComponent, because it walks the components container
            // that InitializeComponent creates and fills.
            InitializeComponent();
            SetValues();
            chkMDEFix.Checked = xRefArbgang.ZustandFixiert;

            // The list offers every ubEnumArbgangZustand value. Selecting the current state next
            // also runs cmdZustandNeu_SelectedIndexChanged, so the start-today checkbox starts
            // enabled only when the state is Produzieren.
            cmdZustandNeu.DataSource = Enum.GetValues(typeof(ubEnumArbgangZustand));

            cmdZustandNeu.SelectedItem = xRefArbgang.Zustand;

            // IndexOf returns -1 when the current profile is not in the read-only list, so any
            // other result disables saving.
            if (SettingsHelper.BerechtigungenSetting.NurLesezugriffListe.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                tsSave.Enabled = false;
            }
        }

        /// <summary>
        /// Werte setzen
        /// </summary>
        private void SetValues()
        {
            // Only controls created with this.components are visited; which SetValue variant runs
            // is chosen by the control's type.
            foreach (var control in components.Components)
            {
                // ReSharper disable once SuspiciousTypeConversion.Global
                if (control is lanveNiaTextbox) ((lanveNiaTextbox)control).SetValue();

                // ReSharper disable once SuspiciousTypeConversion.Global
                else if (control is lanveNiaF12Textbox) ((lanveNiaF12Textbox)control).SetValue(null);

                // ReSharper disable once SuspiciousTypeConversion.Global
                else if (control is lanveNiaCheckbox) ((lanveNiaCheckbox)control).setValue();
                // ReSharper disable once SuspiciousTypeConversion.Global
                else if (control is lanveNiaDateTimeTextBox) ((lanveNiaDateTimeTextBox)control).setValue();
            }
        }

        /// <summary>
        /// Speichern des neuen Wertes
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void TsSaveClick(object xSender, EventArgs xE)
        {
            ubBoArbeitsgang currentArbgang = RefBusinessObject as ubBoArbeitsgang;

            if (currentArbgang == null)
            {
                return;
            }

            // The status is read before Zustand is set and written back right after, so the object
            // keeps the status it had before the change.
            var oldStatus = currentArbgang.ArbeitsgangStatus;

            currentArbgang.Zustand = (ubEnumArbgangZustand)cmdZustandNeu.SelectedItem;
            currentArbgang.ArbeitsgangStatus = oldStatus;
            currentArbgang.ZustandFixiert = chkMDEFix.Checked;
            VfpDataHandler.UpdateArbgangZustand(currentArbgang, (ubEnumArbgangZustand)cmdZustandNeu.SelectedItem, currentArbgang.ZustandFixiert);

            // Enabled is checked as well, because the box can stay ticked after the state was
            // moved away from Produzieren.
            if (lanveNiaCheckboxIstStartHeute.Enabled && lanveNiaCheckboxIstStartHeute.Checked)
            {
                // The date is sent as a Date(year, month, day) expression and the time as quoted
                // text; 14:05 gives '14:05'.
                VfpDataHandler.UpdateArbgang(currentArbgang, "beg2_datum", string.Format("Date({0}, {1}, {2})", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));
                VfpDataHandler.UpdateArbgang(currentArbgang, "beg2_uhr", string.Format("'{0:HH:mm}'", DateTime.Now));
            }

            NotificationManager.ShowNotification($"Der Zustand bei Arbeitsgang {currentArbgang.BetaufItem.Betaufnr} / {currentArbgang.Arbposnr} wurde auf '{currentArbgang.Zustand} gesetzt!'", ubEnumHinweisArt.AllgemeinerHinweis, false);

            Close();
        }

        private void LanveNiaF12ArbeitsgangF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
        {
            // If the source is not a ubBoArbeitsgang, RefBusinessObject becomes null and the
            // combobox keeps its current selection.
            RefBusinessObject = xSource as ubBoArbeitsgang;
            SetValues();

            var objekt = RefBusinessObject as ubBoArbeitsgang;

            if (objekt != null) cmdZustandNeu.SelectedItem = objekt.Zustand;
        }

        private void LeitstandManuelleAgAenderungShown(object xSender, EventArgs xE)
        {
            //falls Majesty-VFP nicht aktiv, dann nicht nutzbar und Meldung
            if (!SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // The form is hidden first so that only the message box is visible before it
                // closes.
                Visible = false;
                MessageBox.Show("Dieses Programm kann nicht aufgerufen werden.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        /// <summary>
        /// Änderung Zustands-Combobox:
        /// Bei Übergang zur Produktion die "IST-Start = HEUTE"-Checkbox (wie in der manuellen Zustandsänderung bei LA-Übersicht) freigeben.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdZustandNeu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the Produzieren state enables the checkbox; any other state disables it.
            var zustand = (ubEnumArbgangZustand)cmdZustandNeu.SelectedItem;
            lanveNiaCheckboxIstStartHeute.Enabled = zustand == ubEnumArbgangZustand.Produzieren;
        }
    }
}
