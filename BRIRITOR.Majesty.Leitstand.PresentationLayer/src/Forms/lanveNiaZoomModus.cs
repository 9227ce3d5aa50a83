/*
 * A small tool window for the zoom lock. It starts from the stored ZoomingFixieren setting,
 * mirrors the checkbox into ZoomFixiert and SchedMainManager.InZoomModus, and places itself near
 * the bottom-right corner of the given form.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaZoomModus : Form
    {
        #region Felder

        private readonly Form _handleForm;

        public bool ZoomFixiert;

        #endregion

        #region Konstruktor

        public lanveNiaZoomModus(Form xHandleForm)
        {
            InitializeComponent();

            _handleForm = xHandleForm;

            // If the stored value is true, this raises CheckedChanged, so ZoomFixiert and
            // InZoomModus are set during construction.
            chkZoomingFixiert.Checked = SettingsHelper.ExtSetting.ZoomingFixieren;
        }

        #endregion Konstruktor

        #region Private Methoden

        private void chkZoomingFixiert_CheckedChanged(object sender, EventArgs e)
        {
            ZoomFixiert = chkZoomingFixiert.Checked;
            SchedMainManager.InZoomModus = chkZoomingFixiert.Checked;
        }

        /// <summary>
        /// For example, a handle form at X=100 with Width=1000 and a dialog Width of 240 gives X =
        /// 100 + 1000 - 240 - 40 = 820, a 40-pixel margin from the right edge. Y is computed the
        /// same way.
        /// </summary>
        private void ZoomModus_Load(object sender, EventArgs e)
        {
            var vNewPointOnScreen = new System.Drawing.Point();
            vNewPointOnScreen.X = _handleForm.Location.X + _handleForm.Width - Width - 40;
            vNewPointOnScreen.Y = _handleForm.Location.Y + _handleForm.Height - Height - 40;

            Location = vNewPointOnScreen;
        }

        #endregion Private Methoden
    }
}
