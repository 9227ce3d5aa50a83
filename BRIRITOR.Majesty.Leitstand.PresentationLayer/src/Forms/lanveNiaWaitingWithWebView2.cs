/*
 * A progress window whose labels and marquee bar are exposed through public fields, so the caller
 * can update them while work runs. It attaches itself to the main form when that form is still
 * usable.
 */
using MetroFramework.Forms;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaWaiting : MetroForm
    {
        #region Felder

        public lanveNiaLabel ReflblAktion;

        public lanveNiaLabel ReflblDescFortschritt;

        public lanveNiaLabel ReflblFortscrhitt;

        public ProgressBar RefProgressBar;

        #endregion Felder

        #region Konstruktor

        public lanveNiaWaiting()
        {
            InitializeComponent();
            // The owner is set only when the main form exists and is neither disposed nor being
            // disposed; otherwise the designer's CenterParent has no parent to use, so the window
            // is centred on the screen instead.
            if (GrafManager.SchedMainManager.HandleForm != null && GrafManager.SchedMainManager.HandleForm.IsDisposed == false && GrafManager.SchedMainManager.HandleForm.Disposing == false)
                Owner = GrafManager.SchedMainManager.HandleForm;
            else
                StartPosition = FormStartPosition.CenterScreen;

            ReflblAktion = lblAktion;
            ReflblFortscrhitt = lblFortschritt;
            ReflblDescFortschritt = lanveNiaDecFortschritt;
            RefProgressBar = progressBar;
        }

        #endregion Konstruktor

        #region Public Methoden

        /// <summary>
        /// Changes the window title.
        /// </summary>
        public void SetText(string xText)
        {
            Text = xText;
        }

        #endregion Public Methoden
    }
}
