using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Manager für permanenten "Auto-APS" Lauf
    /// </summary>
    public class AutoApsManager
    {
        /// <summary>
        /// ENDE DES PERMANENTEN APS-LAUFS
        /// </summary>
        public event EventHandler PermanentApsTaskCompleted;


        /// <summary>
        /// BackgroundWorker für den permanenten "Auto-APS" Lauf
        /// </summary>
        readonly BackgroundWorker _PermanentApsBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Permanentes APS WaitingForm
        /// </summary>
        private lanveNiaWaiting _PermanentApsWaitingForm;

        /// <summary>
        /// Startet den permanenten APS-Lauf
        /// </summary>
        public void Start()
        {
            // Reuses the window across runs and only recreates it once it has been closed and
            // disposed.
            if (_PermanentApsWaitingForm == null || _PermanentApsWaitingForm.IsDisposed)
            {
                _PermanentApsWaitingForm = new lanveNiaWaiting();
            }

            _PermanentApsWaitingForm.Text = "Permanenter APS-Lauf";
            _PermanentApsWaitingForm.RefProgressBar.Style = ProgressBarStyle.Blocks;
            _PermanentApsWaitingForm.RefProgressBar.Maximum = 100;
            _PermanentApsWaitingForm.ReflblAktion.Text = "Lauf wird durchgeführt...";
            
            // Form das eigentliche Leitstand-Hauptfenster zuordnen. Damit wird das Form immer vor dem eigentlichen Leitstand-Hauptfenter angezeigt. (Vorher ware es nur in der Mitte des Bildschirms angezeigt worden.)
            _PermanentApsWaitingForm.Owner = SchedMainManager.HandleForm;
            // With the main window as owner, the form stays in front of it without being shown
            // above all applications.
            _PermanentApsWaitingForm.TopMost = false;
            _PermanentApsWaitingForm.Show();

            _PermanentApsBackgroundWorker.WorkerReportsProgress = true;
            // Detach before attach so repeated Start calls on the same worker do not subscribe the
            // handlers twice.
            _PermanentApsBackgroundWorker.DoWork -= PermanentApsBackgroundWorkerDoWork;
            _PermanentApsBackgroundWorker.DoWork += PermanentApsBackgroundWorkerDoWork;
            _PermanentApsBackgroundWorker.ProgressChanged -= PermanentApsBackgroundWorkerProgressChanged;
            _PermanentApsBackgroundWorker.ProgressChanged += PermanentApsBackgroundWorkerProgressChanged;
            _PermanentApsBackgroundWorker.RunWorkerCompleted -= PermanentApsBackgroundWorkerRunWorkerCompleted;
            _PermanentApsBackgroundWorker.RunWorkerCompleted += PermanentApsBackgroundWorkerRunWorkerCompleted;
            // Throws if the worker is still busy from an earlier Start.
            _PermanentApsBackgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Führt den permanenten APS-Lauf durch.
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void PermanentApsBackgroundWorkerDoWork(object xSender, DoWorkEventArgs xE)
        {
            // The worker is handed over so the planning task can report progress through it; this
            // runs on a background thread and must not touch controls.
            new AdvancedPlanningSystemManager().StartApsPermanentTask(_PermanentApsBackgroundWorker, true);
        }


        /// <summary>
        /// Aktualisiert den Fortschritt im Waiting-Form
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void PermanentApsBackgroundWorkerProgressChanged(object xSender, ProgressChangedEventArgs xE)
        {
            // Runs on the UI thread; the percentage must stay within 0 to the maximum of 100 or
            // setting Value throws.
            _PermanentApsWaitingForm.RefProgressBar.Value = xE.ProgressPercentage;
            _PermanentApsWaitingForm.ReflblDescFortschritt.Text = string.Format("Fortschritt: {0} / 100%", xE.ProgressPercentage);

            // Forces an immediate repaint while the UI thread is busy.
            _PermanentApsWaitingForm.RefProgressBar.Update();
        }


        /// <summary>
        /// Wird nach ein APS-permanent-Lauf ausgeführt
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void PermanentApsBackgroundWorkerRunWorkerCompleted(object xSender, RunWorkerCompletedEventArgs xE)
        {
            // The GUI is refreshed before saving, so the view shows the planning result.
            SchedMainManager.RefreshGui();

            // Ergebnisse sichern
            var xSaveManager = new SaveManager();

            _PermanentApsWaitingForm.ReflblAktion.Text = "Speicherautomatik wird durchgeführt...bitte warten";
            _PermanentApsWaitingForm.RefProgressBar.Update();


            // The handler is attached before SaveArbgaenge starts, so the completion, close and
            // exit below also run when the save raises SaveFinished synchronously.
            xSaveManager.SaveFinished += SvMgr_SaveFinished;
            xSaveManager.SaveArbgaenge(true, true, false);
        }


        /// <summary>
        /// Wird ausgeführt, wenn der Speichervorgang beendet ist
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        void SvMgr_SaveFinished(object xSender, EventArgs xE)
        {
            // Ende des permanenten APS-Laufs melden
            PermanentApsTaskCompleted?.Invoke(xSender, xE);

            // WaitingForm schließen
            _PermanentApsWaitingForm.Close();

            // Applikation beenden
            SchedMainManager.Exit(false, false);
        }
    }
}
