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
