/*
 * Form for manual production data entry on one work step: it shows the current good quantity,
 * scrap and state, and lets the user add quantities and choose a new state. SetValues fills every
 * field from the work step and resets both inputs to "0"; it runs on construction and again after
 * each save. TsSaveClick adds the entered amounts to the work step, writes them through
 * VfpDataHandler, then refreshes the Gantt view and the form. A one-second timer keeps the
 * displayed clock current.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaManuelleBde : lanveNiaMetroForm
    {
        #region Fields

        /// <summary>
        /// The work step being edited; set once in the constructor and changed directly by
        /// TsSaveClick.
        /// </summary>
        private readonly ubBoArbeitsgang _Arbeitsgang;

        #endregion

        #region Public Methods and Operators

        public lanveNiaManuelleBde(ubBoArbeitsgang xRefArbgang)
        {
            _Arbeitsgang = xRefArbgang;

            // InitializeComponent has to run before SetValues, because SetValues writes into the
            // controls it creates.
            InitializeComponent();
            SetValues();

            // Profiles in the read-only list may view but not book; only the save button is
            // disabled, so the BDE data button still works.
            if (SettingsHelper.BerechtigungenSetting.NurLesezugriffListe.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                tsSave.Enabled = false;
            }

            // The clock starts only after the fields are filled and then updates every 1000 ms.
            timer.Enabled = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the states offered in the combo box. Ruesten always comes first and the rest
        /// depends on the current state: ProduzierenRuht gives 3 entries, Terminiert gives 5
        /// (including Terminiert itself), and any other state gives 8.
        /// </summary>
        private List<ubEnumArbgangZustand> LoadZustaende()
        {
            List<ubEnumArbgangZustand> rdString = new List<ubEnumArbgangZustand> { ubEnumArbgangZustand.Ruesten };

            switch (_Arbeitsgang.Zustand)
            {
                case ubEnumArbgangZustand.ProduzierenRuht:
                    rdString.Add(ubEnumArbgangZustand.ArbeitsgangGestoppt);
                    rdString.Add(ubEnumArbgangZustand.FertigenBeendet);
                    break;
                case ubEnumArbgangZustand.Terminiert:
                    rdString.Add(ubEnumArbgangZustand.Terminiert);
                    rdString.Add(ubEnumArbgangZustand.ProduzierenUnterbrochen);
                    rdString.Add(ubEnumArbgangZustand.Produzieren);
                    rdString.Add(ubEnumArbgangZustand.RuestenBeendet);
                    break;
                default:
                    rdString.Add(ubEnumArbgangZustand.ProduzierenRuht);
                    rdString.Add(ubEnumArbgangZustand.ArbeitsgangGestoppt);
                    rdString.Add(ubEnumArbgangZustand.FertigenBeendet);
                    rdString.Add(ubEnumArbgangZustand.Terminiert);
                    rdString.Add(ubEnumArbgangZustand.ProduzierenUnterbrochen);
                    rdString.Add(ubEnumArbgangZustand.Produzieren);
                    rdString.Add(ubEnumArbgangZustand.RuestenBeendet);
                    break;
            }
            return rdString;
        }

        private void RefManagerRefreshFinished(object xSender, EventArgs xE)
        {
            SetValues();
        }

        private void SetValues()
        {
            txtNeueGutmenge.Text = "0";
            txtNeuerAusschuss.Text = "0";
            txtAktuelleZeit.Text = $"{DateTime.Now} Uhr";
            txtArbeitsgang.Text = $"{_Arbeitsgang.BetaufItem.Betaufnr} {_Arbeitsgang.Arbposnr} {_Arbeitsgang.ArbgangNr}";
            txtAktuelleGutmenge.Text = _Arbeitsgang.Gutmenge.ToString(CultureInfo.InvariantCulture);
            txtAktuellerAusschuss.Text = _Arbeitsgang.Ausschuss.ToString(CultureInfo.InvariantCulture);
            txtAktuellerZustand.Text = _Arbeitsgang.Zustand.ToString();
            cmbNeuerZustand.DataSource = LoadZustaende();
            // No state is preselected, so a save without a choice keeps the current state.
            cmbNeuerZustand.SelectedIndex = -1;
            // The checkbox appears only for MDE work steps, and TsSaveClick writes ZustandFixiert
            // only while it is visible.
            chkMDENichtVeraendern.Visible = _Arbeitsgang.MDEArbeitsgang;
        }

        private void TimerTick(object xSender, EventArgs xE)
        {
            // A tick can still arrive while the form is closing; skipping it then avoids writing
            // into disposed controls.
            if (Disposing || IsDisposed) return;
            txtAktuelleZeit.Text = $"{DateTime.Now} Uhr";
        }

        /// <summary>
        /// Bucht Gutmenge und Ausschuss zur bisherigen Menge hinzu und setzt den gewählten Zustand
        /// (ohne Auswahl bleibt er); danach zeigt die Maske die neuen Werte.
        /// </summary>
        private void TsSaveClick(object xSender, EventArgs xE)
        {
            // Parsing uses the current culture. If either field is invalid, nothing is changed.
            // Example: entering 5 with a current Gutmenge of 10 stores 15.
            if (!double.TryParse(txtNeueGutmenge.Text, out var xGutmenge) || !double.TryParse(txtNeuerAusschuss.Text, out var xAusschuss))
            {
                MessageBox.Show("Bitte gültige Mengen eingeben.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The status is captured here and written back after Zustand is assigned, so it ends
            // with the value it had on entry.
            var xStatus = _Arbeitsgang.ArbeitsgangStatus;
            _Arbeitsgang.Gutmenge += xGutmenge;
            _Arbeitsgang.Ausschuss += xAusschuss;
            if (cmbNeuerZustand.SelectedItem is ubEnumArbgangZustand xZustand) _Arbeitsgang.Zustand = xZustand;
            _Arbeitsgang.ArbeitsgangStatus = xStatus;
            if (chkMDENichtVeraendern.Visible) _Arbeitsgang.ZustandFixiert = chkMDENichtVeraendern.Checked;

            // Quantities are written as invariant-culture strings, so 15.5 becomes "15.5"
            // regardless of the user's locale.
            VfpDataHandler.UpdateArbgang(_Arbeitsgang, "gutmenge", _Arbeitsgang.Gutmenge.ToString(CultureInfo.InvariantCulture));
            VfpDataHandler.UpdateArbgang(_Arbeitsgang, "ausschuss", _Arbeitsgang.Ausschuss.ToString(CultureInfo.InvariantCulture));
            VfpDataHandler.UpdateArbgangZustand(_Arbeitsgang, _Arbeitsgang.Zustand, _Arbeitsgang.ZustandFixiert);

            NotificationManager.ShowNotification($"BDE-Buchung für Arbeitsgang {_Arbeitsgang.BetaufItem.Betaufnr} / {_Arbeitsgang.Arbposnr} gespeichert.", ubEnumHinweisArt.AllgemeinerHinweis);
            // The Gantt view refreshes only if a manager instance exists. Reloading the form then
            // resets the inputs to "0", so a second click adds nothing.
            SchedGanttManager.ManageScheduleGantt?.Refresh();
            RefManagerRefreshFinished(this, EventArgs.Empty);
        }

        private void TsBdeDatenClick(object xSender, EventArgs xE)
        {
            // Opens the BDE data display for this work step.
            ArbgangFunktionenOptionenManager refArbgangFunktionenUc = new ArbgangFunktionenOptionenManager()
            {
                RefArbgang = _Arbeitsgang
            };

            refArbgangFunktionenUc.Anzeige(ubEnumFuncAnzeige.BDEDaten);
        }

        #endregion
    }
}
