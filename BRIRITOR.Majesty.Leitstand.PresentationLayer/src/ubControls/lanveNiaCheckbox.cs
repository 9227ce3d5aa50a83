using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Binds Checked to a property path on the business object of the containing form. With
    /// VorbelegungAktiv set, the form stores and restores the checked state in its presets
    /// (Vorbelegungen).
    /// </summary>
    public class lanveNiaCheckbox : CheckBox
    {
        public lanveNiaCheckbox()
        {
            CheckedChanged += LanveNiaCheckboxCheckedChanged;
        }

        public lanveNiaCheckbox(IContainer xContainer) : this()
        {
            xContainer.Add(this);
        }

        public string ControlBOProperty { get; set; }

        public bool VorbelegungAktiv { get; set; }

        /// <summary>
        /// A metro form's object takes precedence; the settings form is a metro form itself.
        /// </summary>
        private object QuellObjekt => (FindForm() as lanveNiaMetroForm)?.RefBusinessObject;

        public void setValue()
        {
            if (string.IsNullOrEmpty(ControlBOProperty) || QuellObjekt == null) return;
            // The property must hold a bool, or this cast throws.
            Checked = (bool) NestedPropertyValueManager.GetNestedPropertyValue(QuellObjekt, ControlBOProperty);
        }

        private void LanveNiaCheckboxCheckedChanged(object xSender, EventArgs xE)
        {
            // Values set while the settings form is still loading do not count as edits.
            var xForm = FindForm();
            if (xForm is lanveNiaFormSettings && xForm.Visible)
            {
                ((lanveNiaFormSettings) xForm).SettingsChanged = true;
            }
            if (string.IsNullOrEmpty(ControlBOProperty)) return;
            NestedPropertyValueManager.SetNestedPropertyValue(QuellObjekt, ControlBOProperty, Checked);
        }
    }
}
