/*
 * Binds a NumericUpDown to a property path on the business object of its host form. setValue reads
 * the value at ControlBOProperty into Value. Every ValueChanged, including the one setValue itself
 * triggers, writes Value back through NestedPropertyValueManager. When the change happens on the
 * visible settings form, that form is marked as changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaNumericUpDown : NumericUpDown
    {
        private IContainer components;

        public lanveNiaNumericUpDown()
        {
            InitializeComponent();
        }
        public lanveNiaNumericUpDown(IContainer xContainer)
        {
            // Adding to the container lets the container dispose this control along with its other
            // components.
            xContainer.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// The path given to NestedPropertyValueManager; when it is empty, the control neither
        /// reads nor writes.
        /// </summary>
        public string ControlBOProperty { get; set; }

        public bool VorbelegungAktiv { get; set; }
      

        public void setValue()
        {
            object QuellObjekt = null;
            // A lanveNiaForm takes precedence. The settings form is used only when no object
            // was found yet.
            if (this.FindForm() is lanveNiaForm)
            {
                QuellObjekt = ((this.FindForm()) as lanveNiaForm).RefBusinessObject;
            }
            if (this.FindForm() is lanveNiaFormSettings && QuellObjekt == null)
            {
                QuellObjekt = (this.FindForm() as lanveNiaFormSettings).RefBusinessObject;
            }

            if (string.IsNullOrEmpty(ControlBOProperty)) return;
            if (QuellObjekt == null) return;
            var x = NestedPropertyValueManager
                            .GetNestedPropertyValue(
                                QuellObjekt,
                                ControlBOProperty
                            );
            // An unset nullable value keeps the designer value.
            if (x == null) return;
            // The value passes through a string: an int 42 becomes "42" and then 42m. Both
            // ToString and decimal.Parse use the current culture. Value must lie between Minimum
            // and Maximum, or the setter throws.
            this.Value = decimal.Parse(x.ToString());
        }

        private void lanveNiaNumericUpDown_ValueChanged(object xSender, EventArgs xE)
        {
            // The control may not be on a form yet, for example while it is being built.
            var x = this.FindForm();
            if (x == null) return;
            // Only the form named "lanveNiaSettings" is flagged, and only while visible, so values
            // set before it is shown do not count as user changes.
            if (x != null && (x.Name == "lanveNiaSettings") && x.Visible)
            {
                (x as lanveNiaFormSettings).SettingsChanged = true;
            }

            if (string.IsNullOrEmpty(ControlBOProperty)) return;
            object ZielObjekt = null;
            if (x is lanveNiaForm)
            {
                ZielObjekt = (x as lanveNiaForm).RefBusinessObject;
            }
            if (x is lanveNiaFormSettings && ZielObjekt == null)
            {
                ZielObjekt = (x as lanveNiaFormSettings).RefBusinessObject;
            }
            if (ZielObjekt == null) return;
            // Writes the decimal Value as it is; sender is this control.
            NestedPropertyValueManager
                .SetNestedPropertyValue(
                    ZielObjekt,
                    (xSender as lanveNiaNumericUpDown).ControlBOProperty,
                    this.Value
                );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            ValueChanged += new System.EventHandler(this.lanveNiaNumericUpDown_ValueChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
