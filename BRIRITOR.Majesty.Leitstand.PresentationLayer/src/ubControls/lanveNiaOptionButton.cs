/*
 * Binds a RadioButton to a bool property reached by a path on the host form's business object. The
 * source is a lanveNiaMetroForm, or else a lanveNiaFormSettings. setValue copies the property into
 * Checked. Every CheckedChanged, including the one setValue triggers, writes Checked back and
 * marks a visible settings form as changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaOptionButton : RadioButton
    {
        private IContainer components;

        public lanveNiaOptionButton()
        {
            InitializeComponent();
        }

        public lanveNiaOptionButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// An empty path turns off both reading and writing.
        /// </summary>
        public string ControlBOProperty { get; set; }

        public bool VorbelegungAktiv { get; set; }


        public void setValue()
        {
            object QuellObjekt = null;
            if (this.FindForm() is lanveNiaMetroForm)
            {
                QuellObjekt = ((this.FindForm()) as lanveNiaMetroForm)?.RefBusinessObject;
            }
            if (this.FindForm() is lanveNiaFormSettings && QuellObjekt == null)
            {
                QuellObjekt = (this.FindForm() as lanveNiaFormSettings).RefBusinessObject;
            }
            if (string.IsNullOrEmpty(ControlBOProperty)) return;
            if (QuellObjekt == null) return;

            var PropertyValue = NestedPropertyValueManager
                .GetNestedPropertyValue(QuellObjekt,ControlBOProperty);

            // The value at the path must be a boxed bool; unboxing null or another type throws.
            this.Checked = (bool) PropertyValue;
        }

        private void lanveNiaOptionButton_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set only on the visible form named "lanveNiaSettings", so values applied
            // before it is shown are not counted as changes.
            if ((this.FindForm() != null) && (this.FindForm().Name == "lanveNiaSettings") && this.FindForm().Visible)
            {
                (this.FindForm() as lanveNiaFormSettings).SettingsChanged = true;
            }
            if (string.IsNullOrEmpty(ControlBOProperty)) return;
            // The value is written to the business object of the metro form or settings form,
            // including when setValue changes Checked.
            object ZielObjekt = (this.FindForm() as lanveNiaMetroForm)?.RefBusinessObject;
            if (ZielObjekt == null) ZielObjekt = (this.FindForm() as lanveNiaFormSettings)?.RefBusinessObject;
            // With AutoCheck, selecting one button also unchecks its sibling, which raises
            // CheckedChanged there too. Each button therefore writes true or false to its own
            // property.
            NestedPropertyValueManager
                .SetNestedPropertyValue(
                    ZielObjekt, 
                    (sender as lanveNiaOptionButton).ControlBOProperty, 
                    this.Checked);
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
            CheckedChanged += new System.EventHandler(this.lanveNiaOptionButton_CheckedChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
