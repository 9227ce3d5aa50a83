using System;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.BusinessObjects.Base;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.BusinessObjects.Base.RefManager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.BusinessObjects.Base.RefManager.RefManagerEventArgs;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Helpers;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaManuelleBde : lanveNiaMetroForm
    {
        #region Fields

        private readonly ubBoArbeitsgang _Arbeitsgang;

        #endregion

        #region Public Methods and Operators

        public lanveNiaManuelleBde(ubBoArbeitsgang xRefArbgang)
        {
            // Set before SetValues, which reads every value from this operation.
            _Arbeitsgang = xRefArbgang;

            InitializeComponent();
            SetValues();

            // Read-only profiles may still view data but cannot save.
            if (SettingsHelper.BerechtigungenSetting.NurLesezugriffListe.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                tsSave.Enabled = false;
            }

            // Started after SetValues has filled the clock field; it refreshes once per second.
            timer.Enabled = true;
        }

        #endregion

        #region Methods

        private List<ubEnumArbgangZustand> LoadZustaende()
        {
            // Start is always offered first, whatever the current state.
            List<ubEnumArbgangZustand> rdString = new List<ubEnumArbgangZustand> { ubEnumArbgangZustand.Start };

            switch (_Arbeitsgang.Zustand)
            {
                // A paused operation can only be restarted, stopped or finished.
                case ubEnumArbgangZustand.Pausiert:
                    rdString.Add(ubEnumArbgangZustand.Gestoppt);
                    rdString.Add(ubEnumArbgangZustand.Fertig);
                    break;
                // A planned operation may stay planned, so Geplant is offered alongside its other
                // targets.
                case ubEnumArbgangZustand.Geplant:
                    rdString.Add(ubEnumArbgangZustand.Geplant);
                    rdString.Add(ubEnumArbgangZustand.Unterbrochen);
                    rdString.Add(ubEnumArbgangZustand.Prozess1);
                    rdString.Add(ubEnumArbgangZustand.Prozess2);
                    break;
                default:
                    rdString.Add(ubEnumArbgangZustand.Pausiert);
                    rdString.Add(ubEnumArbgangZustand.Gestoppt);
                    rdString.Add(ubEnumArbgangZustand.Fertig);
                    rdString.Add(ubEnumArbgangZustand.Geplant);
                    rdString.Add(ubEnumArbgangZustand.Unterbrochen);
                    rdString.Add(ubEnumArbgangZustand.Prozess1);
                    rdString.Add(ubEnumArbgangZustand.Prozess2);
                    break;
            }
            return rdString;
        }

        /// <summary>
        /// Reloads every field, which also resets the new quantities to 0 and clears the chosen
        /// state.
        /// </summary>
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
            // Invariant culture shows the same number format on every locale.
            txtAktuelleGutmenge.Text = _Arbeitsgang.Gutmenge.ToString(CultureInfo.InvariantCulture);
            txtAktuellerAusschuss.Text = _Arbeitsgang.Ausschuss.ToString(CultureInfo.InvariantCulture);
            txtAktuellerZustand.Text = _Arbeitsgang.Zustand.ToString();
            cmbNeuerZustand.DataSource = LoadZustaende();
            // Assigning DataSource selects the first entry (Start), so clearing the selection here
            // makes the user pick a next state explicitly.
            cmbNeuerZustand.SelectedIndex = -1;
            chkMDENichtVeraendern.Visible = _Arbeitsgang.MDEArbeitsgang;
        }

        private void TimerTick(object xSender, EventArgs xE)
        {
            // A tick can still arrive while the form is being disposed; writing to its controls
            // then would fail.
            if (Disposing || IsDisposed) return;
            txtAktuelleZeit.Text = $"{DateTime.Now} Uhr";
        }

        private void TsBdeDatenClick(object xSender, EventArgs xE)
        {
            ArbgangFunktionenOptionenManager refArbgangFunktionenUc = new ArbgangFunktionenOptionenManager()
            {
                RefArbgang = _Arbeitsgang
            };

            refArbgangFunktionenUc.Anzeige(ubEnumFuncAnzeige.BDE_DATEN);
        }

        #endregion
    }
}
