using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class lanveNiaToolstripNum : ToolStripControlHost
    {
        private readonly NumericUpDown _numeric;
        private IContainer components;

        public lanveNiaToolstripNum() : base(new NumericUpDown())
        {
            InitializeComponent();

            _numeric = (NumericUpDown)Control;
            _numeric.ValueChanged += _numeric_TextChanged;

            _numeric.Increment = Convert.ToDecimal(BusinessLayer.Settings.SettingsHelper.ExtSetting.ZoomingSchrittweite);
            _numeric.Maximum = 10000;
            _numeric.Minimum = 0;
        }

        public decimal Value
        {
            get => _numeric.Value;
            set => _numeric.Value = value;
        }

        private void _numeric_TextChanged(object sender, EventArgs e)
        {
            if ((sender as NumericUpDown).Value == BusinessLayer.Settings.SettingsHelper.IntSetting.TimeDistance) return;
            PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.TimeDistance = Convert.ToInt32((sender as NumericUpDown).Value);
            if ((PresentationLayer.GrafManager.SchedMainManager.ZoomModuFrm != null) && PresentationLayer.GrafManager.SchedMainManager.ZoomModuFrm.Visible) return;

            PresentationLayer.GrafManager.schedGebirgeManager.ManageScheduleGebirge.TimeDistance = Convert.ToInt32((sender as NumericUpDown).Value);
            if (PresentationLayer.GrafManager.SchedDurchlaufManager.ManageScheduleDurchlauf != null) PresentationLayer.GrafManager.SchedDurchlaufManager.ManageScheduleDurchlauf.TimeDistance = Convert.ToInt32((sender as NumericUpDown).Value);
            if (PresentationLayer.GrafManager.SchedStrukturManager.ManageScheduleOwnStruktur != null) PresentationLayer.GrafManager.SchedStrukturManager.ManageScheduleOwnStruktur.TimeDistance = Convert.ToInt32((sender as NumericUpDown).Value);
            if (PresentationLayer.GrafManager.schedRessourcenManager.ManageScheduleRessourcen != null) PresentationLayer.GrafManager.schedRessourcenManager.ManageScheduleRessourcen.TimeDistance = Convert.ToInt32((sender as NumericUpDown).Value);
            if (PresentationLayer.GrafManager.schedRessourcenManager.ManageScheduleOwnRessourcen != null) PresentationLayer.GrafManager.schedRessourcenManager.ManageScheduleOwnRessourcen.TimeDistance = Convert.ToInt32((sender as NumericUpDown).Value);

            BusinessLayer.Settings.SettingsHelper.IntSetting.TimeDistance = PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.TimeDistance;
            if (PresentationLayer.GrafManager.SchedMainManager.TsDayTimeType.Checked) BusinessLayer.Settings.SettingsHelper.IntSetting.TimeDistanceTag = PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.TimeDistance;
            if (PresentationLayer.GrafManager.SchedMainManager.TsWeekTimeType.Checked) BusinessLayer.Settings.SettingsHelper.IntSetting.TimeDistanceWoche = PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.TimeDistance;
            if (PresentationLayer.GrafManager.SchedMainManager.TsMonthTimeType.Checked) BusinessLayer.Settings.SettingsHelper.IntSetting.TimeDistanceMonat = PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.TimeDistance;
            if (PresentationLayer.GrafManager.SchedMainManager.TsYearTimeType.Checked) BusinessLayer.Settings.SettingsHelper.IntSetting.TimeDistanceJahr = PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.TimeDistance;
        }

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
