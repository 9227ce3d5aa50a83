/*
 * Shows machine-data (MDE) figures for one work step. The constructor fills the header from the
 * passed object and starts a background fetch. The worker replaces the table with the rows for
 * that order and step number. The completion handler then copies those values, plus differences
 * derived from them, into read-only boxes. The toolbar button repeats the fetch, and so does the
 * timer while its menu entry is checked; both skip the call while a fetch is still running.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MDE;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaMDEForm : lanveNiaForm
    {
        /// <summary>
        /// Set only after the connection check passes; both the query and the Te-pro box read it.
        /// </summary>
        private readonly ubBoArbeitsgang _RefArbgang;
        System.ComponentModel.BackgroundWorker _GetDataWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// The worker thread replaces this as a whole on each fetch, and the UI thread reads it
        /// only after the worker completes.
        /// </summary>
        System.Data.DataTable _DtFertigungAuftrag;

        public lanveNiaMDEForm(ubBoArbeitsgang xIstArbgang)
        {
            InitializeComponent();

            _DtFertigungAuftrag = new System.Data.DataTable();

            // On failure the constructor returns before the step is stored and the worker is
            // wired, so no fetch starts and the boxes stay empty.
            if (!MDEDatabaseManager.CheckMdedbConnection())
            {
                NotificationManager.ShowNotification(
                    "Es konnte keine Verbindung mit dem MDE-Server hergestellt werden!",
                    ubEnumHinweisArt.Plausibilitaetsverstoss,
                    false);

                return;
            }

            _RefArbgang = xIstArbgang;

            txtArtnr.Text = xIstArbgang.BetaufItem.ArtikelItem.Artnr;
            txtArtbez.Text = xIstArbgang.BetaufItem.ArtikelItem.Bezeichnung1;
            txtBetaufnr.Text = xIstArbgang.BetaufItem.Betaufnr.ToString();
            txtArbgangnr.Text = xIstArbgang.Arbposnr.ToString();
            txtKostst.Text = xIstArbgang.KoststItem.Bezeichnung1;

            txtPlanstartDatum.Text = xIstArbgang.StartTermin.ToShortDateString();
            txtPlanstartUhr.Text = xIstArbgang.StartTermin.ToShortTimeString();

            // The handlers are attached once here, and every later refresh reuses the same worker.
            _GetDataWorker.DoWork += GetDataWorkerDoWork;
            _GetDataWorker.RunWorkerCompleted += GetDataWorkerRunWorkerCompleted;

            GetMdeData();
        }

        private void AutomatischerRefreshToolStripMenuItemCheckStateChanged(object xSender, EventArgs xE)
        {
            // With the designer interval of 10000 ms, a checked entry starts a fetch about every
            // ten seconds.
            timerRefresh.Enabled = automatischerRefreshToolStripMenuItem.Checked;
        }

        private void GetDataWorkerDoWork(object xSender, System.ComponentModel.DoWorkEventArgs xE)
        {
            GetMdeDataBW();

            Cursor.Current = Cursors.No;
        }

        /// <summary>
        /// Runs on the UI thread once GetMdeDataBW has replaced the table or failed, so the text
        /// boxes can be set here.
        /// </summary>
        private void GetDataWorkerRunWorkerCompleted(object xSender, System.ComponentModel.RunWorkerCompletedEventArgs xE)
        {
            // A failed fetch has not replaced the table, so its values are not shown again as new.
            if (xE.Error != null)
            {
                NotificationManager.ShowNotification(
                    "Es konnte keine Verbindung mit dem MDE-Server hergestellt werden!",
                    ubEnumHinweisArt.Plausibilitaetsverstoss,
                    false);

                return;
            }

            // Each row overwrites the same boxes, so the last row's values remain; an empty table
            // leaves the earlier values in place.
            foreach (System.Data.DataRow dr in _DtFertigungAuftrag.Rows)
            {
                txtGesamtmenge.Text = dr["Losgröße"].ToString();
                txtGutmenge.Text = dr["St Gesamt Ist"].ToString();
                txtAusschuss.Text = dr["Ausschuß"].ToString();
                // The remaining quantity is lot size minus good quantity, e.g. 500 - 320 = 180.
                txtRestmenge.Text = (int.Parse(txtGesamtmenge.Text) - int.Parse(txtGutmenge.Text)).ToString();

                txtRuestzeitPlan.Text = decimal.Parse(dr["Rüst/Fixzeit Std"].ToString()).ToString(System.Globalization.CultureInfo.InvariantCulture);
                txtRuestzeitIst.Text = dr["Stillstandszeit 2"].ToString();
                txtRuestzeitabw.Text = (decimal.Parse(txtRuestzeitIst.Text) - decimal.Parse(txtRuestzeitPlan.Text, System.Globalization.CultureInfo.InvariantCulture)).ToString(System.Globalization.CultureInfo.InvariantCulture);

                txtTePro.Text = _RefArbgang.Stzeitpro.ToString(System.Globalization.CultureInfo.InvariantCulture);
                txtTePlan.Text = decimal.Parse(dr["Soll sec/St"].ToString()).ToString(System.Globalization.CultureInfo.InvariantCulture);
                txtTeIst.Text = decimal.Parse(dr["Ist sec/St"].ToString()).ToString(System.Globalization.CultureInfo.InvariantCulture);
                // The deviation is actual minus planned, e.g. 42.5 - 40 = 2.5; a positive value
                // means more time per piece than planned.
                txtTeAbw.Text = (decimal.Parse(txtTeIst.Text, System.Globalization.CultureInfo.InvariantCulture) - decimal.Parse(txtTePlan.Text, System.Globalization.CultureInfo.InvariantCulture)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private void GetMdeData()
        {
            Cursor.Current = Cursors.WaitCursor;

            _GetDataWorker.RunWorkerAsync();
        }

        private void GetMdeDataBW()
        {
            // Selects the rows whose order and step numbers match the stored work step, the same
            // numbers shown in the header boxes.
            string sqlSelect = string.Format("SELECT * FROM [Fertigung Auftrag] WHERE [Auftr Nr] = {0} AND [Arbg Nr] = {1}", _RefArbgang.BetaufItem.Betaufnr, _RefArbgang.Arbposnr);
            MDEDataManager mdeDataManager = new MDEDataManager();
            _DtFertigungAuftrag = mdeDataManager.GetMDEDataByQuery(sqlSelect);
        }

        private void TimerRefreshTick(object xSender, EventArgs xE)
        {
            // RunWorkerAsync throws while the worker is busy, so a tick during a running fetch is
            // skipped rather than queued.
            if (_GetDataWorker.IsBusy)
                return;

            GetMdeData();
        }

        private void TsRefreshButtonClick(object xSender, EventArgs xE)
        {
            // Same guard as the timer, so clicking during a running fetch does nothing.
            if (_GetDataWorker.IsBusy)
                return;

            GetMdeData();
        }
    }
}
