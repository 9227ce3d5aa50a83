/*
 * Shows one machine's disruption entries whose end date is today or later, and lets the user add,
 * edit or remove them. Selecting a grid row fills the date pickers and remark box from that entry;
 * selecting the new-row placeholder resets them for a new entry. _IsNewMode and
 * _CurrentSelectedWartung carry that choice to the save and delete handlers. Both handlers write
 * hand-built statements to the KOSTWART table through VfpDataHandler and update the shared
 * WartungsListe. They then re-run the disruption check, refresh the Gantt chart and reload the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaWartung : lanveNiaMetroForm
    {
        /// <summary>
        /// The machine this form works on; its KoststID filters the grid list and keys every SQL
        /// statement.
        /// </summary>
        private readonly ubBoKostst _RefKostst;

        /// <summary>
        /// The entry that save and delete act on; set by the selection handler and replaced by each
        /// insert-mode save.
        /// </summary>
        private ubBoKoststWartung _CurrentSelectedWartung;

        /// <summary>
        /// True while the next save should INSERT rather than UPDATE; every save and delete sets it
        /// back to true.
        /// </summary>
        private bool _IsNewMode;

        /// <INFO>
        /// Initialisiert eine neue Instanz der <see cref="lanveNiaWartung"/> Klasse.
        /// </INFO>
        public lanveNiaWartung(ubBoKostst xRefKostst)
        {
            InitializeComponent();
            _RefKostst = xRefKostst;
            _IsNewMode = true;
            // Allowing added rows gives the grid a new-row placeholder, and selecting it is how
            // the user starts a new entry.
            lanveNiaBrowseGridWartungen.RefDataGridView.AllowUserToAddRows = true;
            lanveNiaBrowseGridWartungen.RefDataGridView.SelectionChanged += RefDataGridView_SelectionChanged;
            txtMaschine.Text = xRefKostst.KoststID + " - " + xRefKostst.Bezeichnung1;
            dtStoerungVon.Value = DateTime.Now;
            // The default end is 31 December of the current year, so a start in May of year Y runs
            // to the end of Y.
            dtStoerungBis.Value = new DateTime(DateTime.Now.Year, 12, 31);

            LoadData();
        }

        /// <summary>
        /// Prepares a value for a single-quoted VFP literal: each apostrophe closes the literal,
        /// appends CHR(39) and reopens it, so O'Neil becomes O'+CHR(39)+'Neil. A null value yields
        /// an empty string.
        /// </summary>
        private static string EscapeVfp(object xWert)
        {
            return Convert.ToString(xWert).Replace("'", "'+CHR(39)+'");
        }

        private void LoadData()
        {
            // Keeps only this machine's entries ending today or later, sorted by start date. A new
            // list is built on each call, so changes to WartungsListe appear only after the next
            // LoadData.
            lanveNiaBrowseGridWartungen.RefList =
                DataStoreManager.WartungsListe.FindAll(xF => xF.KoststItem.KoststID == _RefKostst.KoststID && xF.StillstandBis.Date >= DateTime.Now.Date).OrderBy(xF => xF.Datum).ToList();
        }

        private void RefDataGridView_SelectionChanged(object xSender, EventArgs xE)
        {
            // Null on the grid's new-row placeholder (or the item the grid added for it, which has no
            // machine) or with no current row; both start a new entry with default dates.
            ubBoKoststWartung xWartung = lanveNiaBrowseGridWartungen.RefDataGridView.CurrentRow?.DataBoundItem as ubBoKoststWartung;

            if (xWartung?.KoststItem is null)
            {
                // Draft entry only; an insert-mode save builds a fresh entry from the controls
                // instead.
                _CurrentSelectedWartung = new ubBoKoststWartung
                {
                    Datum = DateTime.Now.Date,
                    KoststItem = _RefKostst,
                    StillstandBis = dtStoerungBis.Value,
                    Bemerkung = txtBemerkung.Text
                };

                dtStoerungVon.Enabled = true;
                dtStoerungBis.Enabled = true;
                txtBemerkung.Enabled = true;
                dtStoerungVon.Value = DateTime.Now;
                dtStoerungBis.Value = new DateTime(DateTime.Now.Year, 12, 31);
                txtBemerkung.Text = string.Empty;
                _IsNewMode = true;
            }
            else
            {
                _IsNewMode = false;
                _CurrentSelectedWartung = xWartung;
                dtStoerungVon.Value = xWartung.Datum;
                dtStoerungVon.Enabled = true;
                dtStoerungBis.Enabled = true;
                txtBemerkung.Enabled = true;
                dtStoerungBis.Value = xWartung.StillstandBis;
                // The remark box shows Bemmem, the free text, while Bemerkung holds the STOERUNG
                // marker.
                txtBemerkung.Text = xWartung.Bemmem;
            }
        }

        private void tsDelete_Click(object xSender, EventArgs xE)
        {
            // Stored stillzeit is the whole-day span, so the 3rd to the 10th gives 7. Together
            // with the start date, it identifies the row.
            Int32 xTage = (_CurrentSelectedWartung.StillstandBis.Date - _CurrentSelectedWartung.Datum.Date).Days;

            // Builds the VFP date literal {MM/DD/YYYY} by hand, with month and day padded to two
            // digits and the year to four.
            VfpDataHandler.ManageWartungsEintrag($"DELETE FROM KOSTWART WHERE kostst= '{EscapeVfp(_RefKostst.KoststID)}' AND bemerkung='STOERUNG' AND datum={"{" + _CurrentSelectedWartung.Datum.Month.ToString("D2") + "/" + _CurrentSelectedWartung.Datum.Day.ToString("D2") + "/" + _CurrentSelectedWartung.Datum.Year.ToString("D4") + "}"} AND stillzeit = {xTage}");
            // Removes the same object from the shared list so memory matches the table.
            DataStoreManager.WartungsListe.Remove(_CurrentSelectedWartung);
            txtBemerkung.Text = string.Empty;
            dtStoerungBis.Value = DateTime.Now;
            // Runs only after both the table and the list have changed.
            Manager.CheckMaschinenStatus.CheckStoerungen();
            GrafManager.SchedGanttManager.ManageScheduleGantt.Refresh();
            LoadData();
            // After a delete the form is back in insert mode, though the pickers keep their
            // current values.
            _IsNewMode = true;
        }

        private void tsSave_Click(object xSender, EventArgs xE)
        {
            // Only dates are compared, so a same-day start and end passes and stores stillzeit 0.
            if (dtStoerungBis.Value.Date < dtStoerungVon.Value.Date)
            {
                Manager.NotificationManager.ShowNotification("Das Von-Datum muss nach dem Bis-Datum liegen", ubEnumHinweisArt.AllgemeinerHinweis,true);
                return;
            }

            // Insert mode always saves a new entry, also while the entry saved or selected before
            // is still held here.
            if (_IsNewMode)
            {
                _CurrentSelectedWartung = new ubBoKoststWartung
                {
                    Datum = DateTime.Now.Date,
                    KoststItem = _RefKostst,
                    StillstandBis = dtStoerungBis.Value,
                    Bemerkung = "STOERUNG",
                    Bemmem = txtBemerkung.Text
                };
            }

            // The UPDATE finds the stored row by its previous start date and day count, as the
            // delete does, so both must be captured before Datum and StillstandBis are overwritten.
            DateTime xAlterDatum = _CurrentSelectedWartung.Datum;
            Int32 xAlteTage = (_CurrentSelectedWartung.StillstandBis.Date - xAlterDatum.Date).Days;
            _CurrentSelectedWartung.Datum = dtStoerungVon.Value;
            _CurrentSelectedWartung.StillstandBis = dtStoerungBis.Value;
            _CurrentSelectedWartung.Bemerkung = "STOERUNG";
            _CurrentSelectedWartung.Bemmem = txtBemerkung.Text;
            // Escapes apostrophes, then turns CR and LF into CHR(13) and CHR(10) concatenations so
            // the multiline text stays inside one literal.
            String xBemerkung = EscapeVfp(txtBemerkung.Text).Replace("\r", "'+CHR(13)+'").Replace("\n", "'+CHR(10)+'");

            Int32 xTage = (_CurrentSelectedWartung.StillstandBis.Date - _CurrentSelectedWartung.Datum.Date).Days;
            var xSql = $"INSERT INTO KOSTWART (kostst, datum, stillzeit, bemerkung, bemmem) VALUES ('{EscapeVfp(_RefKostst.KoststID)}',{"{" + _CurrentSelectedWartung.Datum.Month.ToString("D2") + "/" + _CurrentSelectedWartung.Datum.Day.ToString("D2") + "/" + _CurrentSelectedWartung.Datum.Year.ToString("D4") + "}"},{xTage},'STOERUNG','{xBemerkung}')";

            if (!_IsNewMode)
            {
                // The row is matched as the delete matches it: machine, STOERUNG marker, old start
                // date and old day count.
                xSql = $"UPDATE KOSTWART SET datum={"{" + _CurrentSelectedWartung.Datum.Month.ToString("D2") + "/" + _CurrentSelectedWartung.Datum.Day.ToString("D2") + "/" + _CurrentSelectedWartung.Datum.Year.ToString("D4") + "}"}, stillzeit = {xTage}, bemmem='{xBemerkung}'  WHERE kostst= '{EscapeVfp(_RefKostst.KoststID)}' AND bemerkung='STOERUNG' AND datum={"{" + xAlterDatum.Month.ToString("D2") + "/" + xAlterDatum.Day.ToString("D2") + "/" + xAlterDatum.Year.ToString("D4") + "}"} AND stillzeit = {xAlteTage}";
            }
            else
            {
                // Only new entries are appended; an edited entry is already in the list and was
                // changed in place above.
                DataStoreManager.WartungsListe.Add(_CurrentSelectedWartung);
            }

            VfpDataHandler.ManageWartungsEintrag(xSql);
            Manager.CheckMaschinenStatus.CheckStoerungen();
            GrafManager.SchedGanttManager.ManageScheduleGantt.Refresh();
            LoadData();
            // Returns to insert mode, so a second save without a new selection inserts another
            // entry.
            _IsNewMode = true;
        }
    }
}
