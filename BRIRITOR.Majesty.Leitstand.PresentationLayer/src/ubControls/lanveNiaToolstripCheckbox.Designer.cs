using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class lanveNiaToolstripCheckbox : ToolStripControlHost
    {
        private readonly CheckBox _Checkbox;
        private IContainer components;

        public lanveNiaToolstripCheckbox() : base(new CheckBox())
        {
            InitializeComponent();

            _Checkbox = (CheckBox)Control;
            _Checkbox.CheckedChanged += _Checkbox_CheckedChanged;
        }

        private void _Checkbox_CheckedChanged(object sender, EventArgs e) => ubCheckedChange?.Invoke(sender, e);

        public bool GetCheckedValue() => _Checkbox.Checked;
        public void SetCheckedValue(bool xChecked) => _Checkbox.Checked = xChecked;

        public event EventHandler ubCheckedChange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
