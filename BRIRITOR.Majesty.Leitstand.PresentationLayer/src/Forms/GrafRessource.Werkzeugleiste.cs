/*
 * Event handlers for the GrafRessource toolbar, menus and status-bar clock, which mostly forward
 * user actions to the static SchedMainManager, SchedGanttManager, UndoRedoManager and
 * SearchTimeBarItem helpers and to SettingsHelper. The next and previous buttons step through
 * _SkipArbgangList using _ActualArbgangIndex. At each step they deselect the current operation,
 * search for the neighbour and hand it to Skiphandling. The time-scale handlers keep the year,
 * month, week and day buttons and their menu twins checked as one group, then rescale the chart
 * while holding its first visible date. The clock timer also triggers an automatic exit at
 * configured times.
 */
namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    using System;
    using System.Deployment.Application;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using BusinessLayer.ubBusinessObjects;
    using BusinessLayer.ubEnumerations;
    using Definitions.TypeExtension;
    using GrafManager;
    using Gantt.enums;
    using Manager;
    using Microsoft.Web.WebView2.WinForms;
    using Majesty.Updating;
    using BusinessLayer.Settings;
    using ResourcesLayer;
    using ubControls;
    using Search;
    using UtilityLayer.Tools;

    public partial class GrafRessource : lanveNiaForm, IMessageFilter
    {
        #region Methods

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed designer components are released only on an explicit dispose (disposing
            // true); base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void ToolStripButtonNextClick(object xSender, EventArgs xE)
        {
            // Returns when the list is empty or the index is already past its end, e.g. Count 3
            // and index 3 gives 3 < 4. At index 2 (the last entry) the guard passes, but reading
            // entry 3 throws inside the try, so lArbgangNew stays null and the method returns
            // below.
            if (_SkipArbgangList.Count == 0 || _SkipArbgangList.Count < _ActualArbgangIndex + 1) return;

            ubBoArbeitsgang lArbgangOld = null;
            ubBoArbeitsgang lArbgangNew = null;
            // Old is read before New, so a failing read can leave Old set and New null; the null
            // check below covers both outcomes.
            try
            {
                lArbgangOld = _SkipArbgangList[_ActualArbgangIndex];
                lArbgangNew = _SkipArbgangList[_ActualArbgangIndex + 1];
            }
            catch (Exception)
            {
                //Tritt auf wenn z.B. bei einem Multiselekt schon alle durchgesprungen sind. Der Index also hinter der Liste hinkommt.
            }

            if (lArbgangOld == null || lArbgangNew == null) return;

            // The Gantt object of the operation being left is deselected before moving on.
            SchedGanttManager.GetDbiObject(lArbgangOld.dbiRefArbgang).IsSelected = false;

            // The operation is searched by its order number as text plus its position number.
            SearchTimeBarItem.SearchForArbgang(lArbgangNew.BetaufItem.Betaufnr.ToString(), lArbgangNew.Arbposnr, false);

            // This method does not change _ActualArbgangIndex itself; any index update happens
            // outside it.
            Skiphandling(lArbgangNew);
        }

        private void ToolStripButtonPlausiClick(object xSender, EventArgs xE)
        {
            // The setting is flipped first, so the notification text below reports the new state.
            SettingsHelper.IntSetting.PlausipruefungAktiv = !SettingsHelper.IntSetting.PlausipruefungAktiv;

            NotificationManager.ShowNotification(
                SettingsHelper.IntSetting.PlausipruefungAktiv ? TextRessource.DerPlausibilitaetscheckWurdeAktiviert
                                                        : TextRessource.DerPlausibilitaetscheckWurdeDeaktiviert,
                ubEnumHinweisArt.AllgemeinerHinweis, false);

            SchedMainManager.SetupPlausiButton();
        }

        private void ToolStripButtonPrevClick(object xSender, EventArgs xE)
        {
            // Only emptiness is checked here; at index 0 the read of entry -1 throws, is caught,
            // and the null check returns without changing anything.
            if (_SkipArbgangList.Count == 0) return;
            
            ubBoArbeitsgang lArbgangOld = null;
            ubBoArbeitsgang lArbgangNew = null;
            try
            {
                lArbgangOld = _SkipArbgangList[_ActualArbgangIndex];
                lArbgangNew = _SkipArbgangList[_ActualArbgangIndex - 1];
            }
            catch (Exception)
            {
                //Tritt auf wenn z.B. bei einem Multiselekt schon alle durchgesprungen sind. Der Index also hinter der Liste hinkommt.
            }

            if (lArbgangOld == null || lArbgangNew == null) return;

            SchedGanttManager.GetDbiObject(lArbgangOld.dbiRefArbgang).IsSelected = false;

            SearchTimeBarItem.SearchForArbgang(lArbgangNew.BetaufItem.Betaufnr.ToString(), lArbgangNew.Arbposnr, false);

            Skiphandling(lArbgangNew);
        }

        private void ToolStripButtonRefreshAllClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.DatenNeuEinlesen);
        }

        private void ToolStripButtonSaveDropDownOpening(object xSender, EventArgs xE)
        {
            // The check mark is read from the setting each time the drop-down opens, so it shows
            // the current value rather than the value at form creation.
            speicherautomatikAktivToolStripMenuItem.Checked = SettingsHelper.ExtSetting.SpeicherAutomatikAktiv;
        }

        private void ToolStripComboBox1SelectedIndexChanged(object xSender, EventArgs xE)
        {
            // The combo box index is passed through unchanged as the layout index, so item order
            // must match what SetLayout expects; afterwards focus goes back to the chart.
            SchedMainManager.SetLayout(cmbGrafikvariante.SelectedIndex);

            SchedGanttManager.ManageScheduleGantt.Focus();
        }

        private void ToolStripMenuItem2DropDownOpening(object xSender, EventArgs xE)
        {
            // Both checks are cleared first, then set again only if an open form with the matching
            // Name is found, so they mirror what is open right now.
            durchlaufToolStripMenuItem.Checked = false;
            strukturToolStripMenuItem.Checked = false;

            foreach (Form lForm in Application.OpenForms)
            {
                if (lForm.Name == "lanveNiaDurchlaufHolderForm") durchlaufToolStripMenuItem.Checked = true;
                if (lForm.Name == "lanveNiaStrukturHolderForm") strukturToolStripMenuItem.Checked = true;
            }
        }

        private void ToolStripMenuItemInfoClick(object xSender, EventArgs xE)
        {
            // The info window is owned by the main handle form and kept on top; Show makes it
            // non-modal.
            lanveNiaInfo lInfoForm = new lanveNiaInfo
            {
                Owner = SchedMainManager.HandleForm,
                TopMost = true
            };
            lInfoForm.Show();
        }

        private void TsDeleteSearchClick(object xSender, EventArgs xE)
        {
            // Leaves search mode for the last searched operation and restores the placeholder
            // text; the delete button is enabled again by TxtQuickSearchKeyDown after the next
            // search.
            SearchTimeBarItem.QuitSearchModus(SearchTimeBarItem.SearchedArbgang);
            txtQuickSearch.Text = TextRessource.SchnellsucheSTRGF;
            tsDeleteSearch.Enabled = false;
        }

        private void tsNextKw_Click(object xSender, EventArgs xE)
        {
            // The end date is computed from the already moved start date, so the visible range
            // becomes exactly seven days: a start on day 1 moves to day 8 and the end becomes day
            // 15. Swapping the two lines would base the end on the old start.
            SchedGanttManager.ManageScheduleGantt.FirstDateTime = SchedGanttManager.ManageScheduleGantt.FirstDateTime.AddDays(7);
            SchedGanttManager.ManageScheduleGantt.LastDateTime = SchedGanttManager.ManageScheduleGantt.FirstDateTime.AddDays(7);
        }

        private void tsPrevKw_Click(object sender, EventArgs e)
        {
            // Same as the next-week handler but seven days back; the end is still start plus seven
            // days.
            SchedGanttManager.ManageScheduleGantt.FirstDateTime = SchedGanttManager.ManageScheduleGantt.FirstDateTime.AddDays(-7);
            SchedGanttManager.ManageScheduleGantt.LastDateTime = SchedGanttManager.ManageScheduleGantt.FirstDateTime.AddDays(7);
        }

        private void TsProfilDropDownOpening(object xSender, EventArgs xE)
        {
            // The sender is passed as a ToolStripDropDownButton; if the event comes from another
            // item type the argument is null.
            SchedMainManager.LoadProfiles(xSender as ToolStripDropDownButton);
        }

        private void TsRedoClick(object xSender, EventArgs xE)
        {
            // The wait cursor is shown only for the duration of the redo call and then reset.
            Cursor.Current = Cursors.WaitCursor;

            UndoRedoManager.UbRedo();

            Cursor.Current = Cursors.Default;
        }

        private void TsSelectedAgClick(object xSender, EventArgs xE)
        {
            // The button's Tag carries the selected operation; a missing Tag or one of another
            // type makes the click do nothing.
            ubBoArbeitsgang lArbgang = tsSelectedAG.Tag as ubBoArbeitsgang;
            if (lArbgang != null)
                SearchTimeBarItem.SearchForArbgang(lArbgang.BetaufItem.Betaufnr.ToString(), lArbgang.Arbposnr, false);
        }

        /// <summary>
        /// Mirrors the enabled state of tsSelectedAG onto the function items of both customised
        /// toolstrips.
        /// </summary>
        private void TsSelectedAgEnabledChanged(object xSender, EventArgs xE)
        {
            foreach (var lItem in CustomizedToolstrip.Items)
            {
                // An exact type comparison, so items of types derived from ToolStripMenuItem are
                // skipped as well.
                if (lItem.GetType() != typeof(ToolStripMenuItem)) continue;

                ubBoFunktionen lFuncObject = (lItem as ToolStripMenuItem)?.Tag as ubBoFunktionen;
                if (lFuncObject == null) continue;

                // Only items whose function name is a member name of one of the three enums are
                // touched; Enum.IsDefined matches names case-sensitively.
                if (!Enum.IsDefined(typeof(ubEnumFuncQuersprung), lFuncObject.Funktion) && 
                    !Enum.IsDefined(typeof(ubEnumFuncAnzeige), lFuncObject.Funktion) && 
                    !Enum.IsDefined(typeof(ubEnumFuncs), lFuncObject.Funktion)) continue;
                (lItem as ToolStripMenuItem).Enabled = tsSelectedAG.Enabled;

                // These seven functions are forced back to enabled, so they stay usable while
                // tsSelectedAG is disabled.
                if (lFuncObject.Funktion.In(
                    ubEnumFuncQuersprung.ArbeitsgangInfo.ToString(),
                    ubEnumFuncQuersprung.BetriebsauftragNeuanlage.ToString(),
                    ubEnumFuncQuersprung.TerminVorschau.ToString(),
                    ubEnumFuncAnzeige.NeueBA.ToString(),
                    ubEnumFuncAnzeige.UngedruckteBA.ToString(),
                    ubEnumFuncAnzeige.UngedruckteBAWBS.ToString(),
                    ubEnumFuncs.ApsTaskStarten.ToString()))
                {
                    (lItem as ToolStripMenuItem).Enabled = true;
                }
            }
            
            // Same rules as the loop above, applied to the second customised toolstrip.
            foreach (var lItem in CustomizedToolstrip2.Items)
            {
                if (lItem.GetType() != typeof(ToolStripMenuItem)) continue;

                ubBoFunktionen lFuncObject = (lItem as ToolStripMenuItem)?.Tag as ubBoFunktionen;
                if (lFuncObject == null) continue;

                if (!Enum.IsDefined(typeof(ubEnumFuncQuersprung), lFuncObject.Funktion) &&
                    !Enum.IsDefined(typeof(ubEnumFuncAnzeige), lFuncObject.Funktion) &&
                    !Enum.IsDefined(typeof(ubEnumFuncs), lFuncObject.Funktion)) continue;
                (lItem as ToolStripMenuItem).Enabled = tsSelectedAG.Enabled;

                if (lFuncObject.Funktion.In(
                    ubEnumFuncQuersprung.ArbeitsgangInfo.ToString(),
                    ubEnumFuncQuersprung.BetriebsauftragNeuanlage.ToString(),
                    ubEnumFuncQuersprung.TerminVorschau.ToString(),
                    ubEnumFuncAnzeige.NeueBA.ToString(),
                    ubEnumFuncAnzeige.UngedruckteBA.ToString(),
                    ubEnumFuncAnzeige.UngedruckteBAWBS.ToString(),
                    ubEnumFuncs.ApsTaskStarten.ToString()))
                {
                    (lItem as ToolStripMenuItem).Enabled = true;
                }
            }
        }

        private void TsUndoClick(object xSender, EventArgs xE)
        {
            Cursor.Current = Cursors.WaitCursor;

            UndoRedoManager.UbUndo();

            Cursor.Current = Cursors.Default;
        }

        private void TsWorkflowClick(object xSender, EventArgs xE)
        {
            // A single workflow window is kept on SchedMainManager and created again only when
            // missing or already disposed, e.g. after it was closed.
            if (SchedMainManager.WrkflwForm == null || SchedMainManager.WrkflwForm.IsDisposed)
                SchedMainManager.WrkflwForm = new lanveNiaWorkflow(null);

            SchedMainManager.WrkflwForm.Owner = SchedMainManager.HandleForm;
            SchedMainManager.WrkflwForm.Show();
        }

        private void TutorialsToolStripMenuItemClick(object xSender, EventArgs xEe)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Tutorials);
        }

        private void TxtQuickSearchEnter(object xSender, EventArgs xE)
        {
            // Clearing on focus removes the placeholder so the user starts with an empty box;
            // typed text is cleared too.
            txtQuickSearch.Text = string.Empty;
        }

        private void TxtQuickSearchLeave(object xSender, EventArgs xE)
        {
            // Tag serves as a hand-off slot for a new autocomplete list; it is applied on leave
            // and then cleared, so each list is applied once.
            if (!(txtQuickSearch.Tag is AutoCompleteStringCollection)) return;

            txtQuickSearch.AutoCompleteCustomSource = (AutoCompleteStringCollection) txtQuickSearch.Tag;
            txtQuickSearch.Tag = null;
        }

        private void UndoListCountChangeEvent(object xSender, EventArgs xE)
        {
            // Undo is enabled, on both the button and the menu item, only while the undo list has
            // entries.
            if (SchedGanttManager.UndoList.Count > 0)
            {
                tsUndo.Enabled = true;
                rückgängigToolStripMenuItem.Enabled = true;
            }
            else
            {
                tsUndo.Enabled = false;
                rückgängigToolStripMenuItem.Enabled = false;
            }
        }

        private void UngedruckteBaWarenbegleitscheineToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // A new manager is created for each click.
            ArbgangFunktionenOptionenManager lArbgFktOptMgr = new ArbgangFunktionenOptionenManager();
            lArbgFktOptMgr.Anzeige(ubEnumFuncAnzeige.UngedruckteBAWBS);
        }

        private void UngedruckteBetriebsaufträgeToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            ArbgangFunktionenOptionenManager lArbgFktOptMgr = new ArbgangFunktionenOptionenManager();
            lArbgFktOptMgr.Anzeige(ubEnumFuncAnzeige.UngedruckteBA);
        }

        private void UpdateToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            lanveNiaUpdateForm lForm = new lanveNiaUpdateForm();
            // When ShowUpdateForm is false, the message reports the function as unavailable in
            // debug mode and no dialog is shown.
            if (!lForm.ShowUpdateForm)
            {
                MessageBox.Show(@"Im Debugmodus ist diese Funktion nicht verfügbar!");
                return;
            }

            lForm.ShowDialog();
            
        }

        private void versandplanungscenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Non-modal window owned by the main handle form.
            var form = new lanveNiaVersandplanungscenter {
                Owner = SchedMainManager.HandleForm
            };
            form.Show();
        }

        private void VollbildToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            StartFullscreenMode();
        }

        private void WeekTimeTypeCheckedChanged(object xSender, EventArgs xE)
        {
            // CheckedChanged also fires on unchecking, which is ignored here; only a change to
            // checked switches the scale.
            if (!WeekTimeType.Checked) return;

            // The first visible date is taken before the scale changes so the chart can be
            // scrolled back to it afterwards.
            var lStartDate = SchedGanttManager.FirstVisibleDateTime();

            YearTimeType.Checked = false;
            jahrToolStripMenuItem.Checked = false;
            MonthTimeType.Checked = false;
            monatToolStripMenuItem.Checked = false;
            WeekTimeType.Checked = true;
            wocheToolStripMenuItem.Checked = true;
            DayTimeType.Checked = false;
            tagToolStripMenuItem.Checked = false;

            // Week scale uses WeekOfYear with 24 and the stored week distance; the zoom control,
            // if present, is set to the same value.
            SchedMainManager.SetTimeType(EnumTimeType.WeekOfYear, 24, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceWoche);

            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceWoche;

            SchedMainManager.ScrollToStartDate(lStartDate);
        }

        private void WiederherstellenToolStripMenuItemClick(object xSender, EventArgs xEe)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Menu counterpart of the redo button, with the same wait-cursor handling.
            UndoRedoManager.UbRedo();

            Cursor.Current = Cursors.Default;
        }

        private void WocheToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            // Menu counterpart of WeekTimeTypeCheckedChanged; it does the same work starting from
            // the menu item's state.
            if (!wocheToolStripMenuItem.Checked) return;

            var lStartDate = SchedGanttManager.FirstVisibleDateTime();

            YearTimeType.Checked = false;
            jahrToolStripMenuItem.Checked = false;
            MonthTimeType.Checked = false;
            monatToolStripMenuItem.Checked = false;
            WeekTimeType.Checked = true;
            wocheToolStripMenuItem.Checked = true;
            DayTimeType.Checked = false;
            tagToolStripMenuItem.Checked = false;

            SchedMainManager.SetTimeType(EnumTimeType.WeekOfYear, 24, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceWoche);

            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceWoche;

            SchedMainManager.ScrollToStartDate(lStartDate);
        }

        private void YearTimeTypeCheckedChanged(object xSender, EventArgs xE)
        {
            // Year scale, same steps as the week handler but with MonthDayYear, 8 and the stored
            // year distance.
            if (!YearTimeType.Checked) return;

            var lStartDate = SchedGanttManager.FirstVisibleDateTime();

            YearTimeType.Checked = true;
            jahrToolStripMenuItem.Checked = true;
            MonthTimeType.Checked = false;
            monatToolStripMenuItem.Checked = false;
            WeekTimeType.Checked = false;
            wocheToolStripMenuItem.Checked = false;
            DayTimeType.Checked = false;
            tagToolStripMenuItem.Checked = false;

            SchedMainManager.SetTimeType(EnumTimeType.MonthDayYear, 8, true);
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceJahr);

            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceJahr;

            SchedMainManager.ScrollToStartDate(lStartDate);
        }

        private void AktualisierenToolStripMenuItemClick(object xSender, EventArgs xEe)
        {
            // Delegates to RefreshBdeMde, which also records the refresh time.
            RefreshBdeMde();
        }

        private void BeendenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Close();
        }

        private void EinstellungenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.OpenSettings();
        }

        private void RefreshBdeMde()
        {
            // The time is stored and shown in the button tooltip before the refresh starts, so the
            // tooltip shows when the refresh was requested.
            _LastBdemdeRefresh = DateTime.Now;
            toolStripButtonRefresh.ToolTipText = String.Format(TextRessource.VonMDEBDEAktualisierenLetzteAktualisierungUhr, _LastBdemdeRefresh);

            RefreshManager lRefreshManager = new RefreshManager();
            lRefreshManager.RefreshMdebde(toolStripButtonRefresh, false);
        }

        private void TimerDatumUhrtzeitTick(object xSender, EventArgs xE)
        {
            DateTime lTimerTime = DateTime.Now;
            // The label shows the long date, the calendar week, the long time and " Uhr".
            toolStripStatusLabelUhrzeit.Text = lTimerTime.ToLongDateString() + " (KW " + DatumUmrechnungsManager.getKWFromDateTime(DateTime.Now, true) + ") - " + lTimerTime.ToLongTimeString() + @" Uhr";

            // The check only runs when the second is 0, so each configured minute is acted on
            // once. Times are looked up in the setting in H:mm form, with the hour unpadded or
            // padded with one zero and the minute padded, for example 6:05, 06:05 or 14:30. A
            // digit before the hour means another time, so 16:05 does not match at 6:05.
            if (lTimerTime.Second == 0 && !string.IsNullOrEmpty(SettingsHelper.ExtSetting.AutoRestartTimes) && 
                Regex.IsMatch(SettingsHelper.ExtSetting.AutoRestartTimes, $@"(?<!\d)0?{lTimerTime.Hour}:{lTimerTime.Minute:D2}"))
            {
                SchedMainManager.Exit(true, true);
            }

            // Same matching as above, against a separate list that only counts while the form is
            // in full-screen mode.
            if (lTimerTime.Second == 0 && SchedMainManager.InFullScreenMode && !string.IsNullOrEmpty(SettingsHelper.ExtSetting.FullscreenRestartTimes) && 
                Regex.IsMatch(SettingsHelper.ExtSetting.FullscreenRestartTimes, $@"(?<!\d)0?{lTimerTime.Hour}:{lTimerTime.Minute:D2}"))
            {
                SchedMainManager.Exit(true, true);
            }
        }

        private void ToolStripButtonExpandAllClick(object xSender, EventArgs xE)
        {
            // Toolbar buttons share SchedMainManager.CallFunktion as the dispatcher and differ
            // only in the enum value passed.
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.AlleKostengruppenErweitern);
        }

        private void ToolStripButtonExpandNoneClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.AlleKostengruppenReduzieren);
        }

        private void ToolStripButtonSaveClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Speichern);
        }

        private void ToolStripButtonSearchformClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Suche);
        }

        private void ToolStripButtonZoomInClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.DarstellungVergroeßern);
        }

        private void ToolStripButtonZoomOutClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.DarstellungVerkleinern);
        }

        private void TxtQuickSearchKeyDown(object xSender, KeyEventArgs xE)
        {
            // Searches only on Return with non-empty text, then enables the delete button so the
            // search can be cleared.
            if (xE.KeyCode != Keys.Return || txtQuickSearch.Text == string.Empty) return;

            SchedGanttManager.DoQuickSearch(xE, txtQuickSearch.Text);

            tsDeleteSearch.Enabled = true;
        }

        #endregion Private Methods

        #endregion Methods
    }
}
