using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class lanveNiaToolstripKWSpinner : ToolStripControlHost
    {
        private readonly lanveNiaKWSpinner _Kwspinner;
        private IContainer components;

        public lanveNiaToolstripKWSpinner() : base(new lanveNiaKWSpinner())
        {
            InitializeComponent();

            _Kwspinner = (lanveNiaKWSpinner)Control;
            _Kwspinner.ubValueChanged += _Kwspinner_ubValueChanged;
        }

        private void _Kwspinner_ubValueChanged(object xSource, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs xE) => OnValueChanged?.Invoke(xSource, xE);

        public Definitions.TypeExtension.CalendarWeek GetValue() => _Kwspinner.GetCalenderCalendarWeek();

        public void SetValue(DateTime xDateTime) => _Kwspinner.setKW(BusinessLayer.Manager.DateTimeHelper.GetGermanCalendarWeek(xDateTime).Week, BusinessLayer.Manager.DateTimeHelper.GetGermanCalendarWeek(xDateTime).Year.ToString());

        public event EventHandler OnValueChanged;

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
