using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Date picker bound to the DateTime property in ControlBOProperty on the business object of
    /// its metro form.
    /// </summary>
    public class lanveNiaDateTimeBox : DateTimePicker
    {
        public lanveNiaDateTimeBox()
        {
            ValueChanged += LanveNiaDateTimeBoxValueChanged;
        }

        public lanveNiaDateTimeBox(IContainer xContainer) : this()
        {
            xContainer.Add(this);
        }

        public string ControlBOProperty { get; set; }

        /// <summary>
        /// Callers set a date or time text (e.g. ToShortTimeString()); it is read as a date, not
        /// against the display format, which under Mono refuses "06:00" for the long time pattern.
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (DateTime.TryParse(value, out var xDatum)) Value = xDatum;
                else base.Text = value;
            }
        }

        public void setValue()
        {
            var xForm = FindForm() as lanveNiaMetroForm;
            if (string.IsNullOrEmpty(ControlBOProperty) || xForm?.RefBusinessObject == null) return;
            var xValue = NestedPropertyValueManager.GetNestedPropertyValue(xForm.RefBusinessObject, ControlBOProperty);
            // An unset date lies below MinDate; the picker keeps its value then.
            if (xValue is DateTime xDate && xDate >= MinDate && xDate <= MaxDate)
            {
                Value = xDate;
            }
        }

        private void LanveNiaDateTimeBoxValueChanged(object xSender, EventArgs xE)
        {
            var xForm = FindForm() as lanveNiaMetroForm;
            if (string.IsNullOrEmpty(ControlBOProperty) || xForm == null) return;
            NestedPropertyValueManager.SetNestedPropertyValue(xForm.RefBusinessObject, ControlBOProperty, Value);
        }
    }
}
