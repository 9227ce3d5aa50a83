/*
 * Edits a start and an end date-time as two rows. Each row is a date picker plus a time box masked
 * as "00:00 Uhr", bound to a nested property path on the business object of the form holding the
 * control. setValue reads each bound value and splits it into the picker's date and the box's
 * short time text. Leaving any of the four inputs, or calling ubValidate, joins the picker date
 * and box time back into one string and writes it to the same path. A row whose path is null or
 * empty is neither read nor written.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaDateTimeTextBox : UserControl
    {
        public lanveNiaDateTimeTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nested property path of the end value on RefBusinessObject; null or empty switches
        /// reading and writing of the end row off.
        /// </summary>
        public String   ControlBOPropertyEndeDateTime  { get; set; }
        public String   ControlBOPropertyStartDateTime { get; set; }

        /// <summary>
        /// Loads start and end from the form's business object into the date pickers and time
        /// boxes. The form must be a lanveNiaMetroForm holding RefBusinessObject.
        /// </summary>
        public void setValue()
        {
            // Startdatum
            if (!String.IsNullOrEmpty(this.ControlBOPropertyStartDateTime))
            {
                //  Objekt aus den Übergabeparameter des Formulars ermitteln
                object value = BusinessLayer.Manager.NestedPropertyValueManager.GetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyStartDateTime);
                // The path is both the input and the regex pattern, so when the pattern matches
                // the whole path the result is just value.ToString(). The value must therefore be
                // non-null, and its text must parse with DateTime.Parse.
                string xValueAlsString = System.Text.RegularExpressions.Regex.Replace(this.ControlBOPropertyStartDateTime, this.ControlBOPropertyStartDateTime, value.ToString());

                // The picker gets the full value but shows only the date (Short format). The box
                // gets the time text, e.g. 08:30, which fills the two digit pairs in front of the
                // literal Uhr.
                dtStartDatum.Value = DateTime.Parse(xValueAlsString);
                this.maskedTextBoxStart.Text = DateTime.Parse(xValueAlsString).ToShortTimeString();
            }

            // Endedatum
            if (String.IsNullOrEmpty(this.ControlBOPropertyEndeDateTime))
            {
                // Returning here skips only the end row; the start row has already been loaded
                // above.
                return;
            }
            //  Objekt aus den Übergabeparameter des Formulars ermitteln
            object xValueEnde = BusinessLayer.Manager.NestedPropertyValueManager.GetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyEndeDateTime);
            // Same path-as-pattern step as for the start value.
            string xEndeAlsString = System.Text.RegularExpressions.Regex.Replace(this.ControlBOPropertyEndeDateTime, this.ControlBOPropertyEndeDateTime, xValueEnde.ToString());
            dtEndeDatum.Value     = DateTime.Parse(xEndeAlsString);
            this.maskedTextBoxEnde.Text = DateTime.Parse(xEndeAlsString).ToShortTimeString();
        }

        /// <summary>
        /// ganze Eingabezeile aktiv oder deaktiv setzen
        /// </summary>
        /// <param name="xEnabled"></param>
        public void ubEnabled(Boolean  xEnabled) 
        {
            this.dtStartDatum.Enabled     = xEnabled;
            this.dtEndeDatum.Enabled     = xEnabled;
            this.maskedTextBoxStart.Enabled = xEnabled;
            this.maskedTextBoxEnde.Enabled = xEnabled;
        }

        /// <summary>
        /// nur die End - Eingabezeile aktiv oder deaktiv setzen
        /// </summary>
        /// <param name="xEnabled"></param>
        public void ubEnabledEndeDatum(Boolean xEnabled)
        {
            this.dtEndeDatum.Enabled = xEnabled;
            this.maskedTextBoxEnde.Enabled = xEnabled;
        }

        /// <summary>
        /// nur die Start - Eingabezeile aktiv oder deaktiv setzen
        /// </summary>
        /// <param name="xEnabled"></param>
        public void ubEnabledStartDatum(Boolean xEnabled)
        {
            this.dtStartDatum.Enabled = xEnabled;
            this.maskedTextBoxStart.Enabled = xEnabled;
        }



        /// <summary>
        /// Writes both rows back even if no Leave event fired. Each write is the picker's short
        /// date, a space and the box text with Uhr removed, so 08:30 Uhr becomes 08:30 with a
        /// trailing space. Unlike the Leave handlers it does not check for a form, so the control
        /// must sit on a lanveNiaMetroForm.
        /// </summary>
        public void ubValidate()
        {
            // Startdatum
            if (!string.IsNullOrEmpty(this.ControlBOPropertyStartDateTime))
            {
                BusinessLayer.Manager.NestedPropertyValueManager.SetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyStartDateTime, dtStartDatum.Value.ToShortDateString() + " " +  this.maskedTextBoxStart.Text.Replace("Uhr", String.Empty));
            }

            // Endedatum
            if (!string.IsNullOrEmpty(this.ControlBOPropertyEndeDateTime))
            {
                BusinessLayer.Manager.NestedPropertyValueManager.SetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyEndeDateTime,  dtEndeDatum.Value.ToShortDateString() + " " + this.maskedTextBoxEnde.Text.Replace("Uhr", String.Empty));
            }
        }

        private void dtEndeDatum_Leave(object sender, EventArgs e)
        {
            // FindForm returns null while the control is not placed on a form; returning then
            // avoids dereferencing the missing form.
            if (String.IsNullOrEmpty(this.ControlBOPropertyEndeDateTime) || this.FindForm() == null)
            {
                return;
            }
            // Takes the time from the masked box as well, so the business object receives the full
            // date and time of the end row.
            BusinessLayer.Manager.NestedPropertyValueManager.SetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyEndeDateTime, dtEndeDatum.Value.ToShortDateString() + " " +  this.maskedTextBoxEnde.Text.Replace("Uhr", String.Empty));
        }

        private  void dtStartDatum_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.ControlBOPropertyStartDateTime) || this.FindForm() == null)
            {
                return;
            }
            BusinessLayer.Manager.NestedPropertyValueManager.SetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyStartDateTime, dtStartDatum.Value.ToShortDateString() + " " +  this.maskedTextBoxStart.Text.Replace("Uhr", String.Empty));
        }

        private void maskedTextBoxEnde_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.ControlBOPropertyEndeDateTime) || this.FindForm() == null)
            {
                return;
            }
            // Leaving the time box writes the same combined string as leaving the end picker, so
            // either control alone keeps the value in sync.
            BusinessLayer.Manager.NestedPropertyValueManager.SetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,  this.ControlBOPropertyEndeDateTime,  this.dtEndeDatum.Value.ToShortDateString() + " " + this.maskedTextBoxEnde.Text.Replace("Uhr", String.Empty));
        }

        private  void maskedTextBoxStart_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.ControlBOPropertyStartDateTime) || this.FindForm() == null)
            {
                return;
            }
            // Counterpart for the start row, pairing the start picker's date with this box's time.
            BusinessLayer.Manager.NestedPropertyValueManager.SetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject, ControlBOPropertyStartDateTime, dtStartDatum.Value.ToShortDateString() + " " +  this.maskedTextBoxStart.Text.Replace("Uhr", String.Empty));
        }

    }
}
