/*
 * Saves moved steps, moved resources and their production orders to whichever backend is active,
 * then optionally exports the steps to a file. SaveArbgaenge checks the read-only state and asks
 * about simulative steps. It then shows a waiting form, or for automatic saves changes the toolbar
 * icon, refreshes the data, writes moved resources and collects the steps to save. It passes
 * control to SaveArbgangExecution, which writes the steps and then their orders on the thread
 * pool, reporting progress through ReportProgress, and afterwards resets statuses, runs the
 * export, recomputes the unsaved mark and raises SaveFinished. SaveFehlgeschlagen ends either
 * phase when a read or write throws. The private fields carry the lists and the waiting form from
 * one method to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BRIRITOR.Definitions.TypeExtension.ListExtension;
using Properties = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    internal class SaveManager
    {
        /// <summary>
        /// Raised only at the end of SaveArbgangExecution, even when the file export failed; it is
        /// not raised when SaveArbgaenge returns early or a write fails.
        /// </summary>
        public event EventHandler SaveFinished;

        /// <summary>
        /// Set on each call; when true, no waiting form is shown and the toolbar save icon shows
        /// progress instead.
        /// </summary>
        public bool SaveAutomatic { get; set; }

        /// <summary>
        /// When true, a save that completes calls SchedMainManager.Exit at the very end.
        /// </summary>
        private bool FromExit { get; set; }

        /// <summary>
        /// Moved, non-simulative steps collected by SaveArbgaenge and read by the writes and by the
        /// export in SaveArbgangExecution.
        /// </summary>
        private List<ubBoArbeitsgang> _ArbgangList2Save;
        /// <summary>
        /// Resources with status Verschoben that are attached to a step.
        /// </summary>
        private List<ubBoRessource> _RessourcenList2Save;
        /// <summary>
        /// A new form is created on every save; its label is updated even when the form stays
        /// hidden for automatic saves.
        /// </summary>
        private lanveNiaWaiting _WaitingForm;

        /// <summary>
        /// xWithRefresh runs an MDE/BDE refresh before collecting, and xFromExit closes the
        /// application after a save that completes.
        /// </summary>
        public void SaveArbgaenge(bool xSaveAutomatic = false, bool xWithRefresh = true, bool xFromExit = false)
        {
            SaveAutomatic = xSaveAutomatic;
            FromExit = xFromExit;
            // Both flags are stored before this check, so a call that returns here leaves them set
            // without saving, raising SaveFinished or exiting.
            if (SchedMainManager.NurLeseZugriff || (SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly)) return;
            // Simulative steps are never written, because the filter further down excludes them,
            // but their presence still needs the user's consent.
            if (DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.Zustand == ubEnumArbgangZustand.Simulativ) != null)
            {
                if (MessageBox.Show(TextRessource.DiePlanungEnthaeltMindestensEinenSimulativenArbeitsgangTrotzdemSpeichern, TextRessource.Pruefung, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            _WaitingForm = new lanveNiaWaiting
            {
                Text = TextRessource.Speichervorgang,
                ReflblAktion = { Text = TextRessource.SpeichervorgangWirdVorbereitetBitteWarten }
            };
            if (!SaveAutomatic)
            {
                _WaitingForm.Show();
            }
            else
            {
                // The loader image stays until SaveArbgangExecution or SaveFehlgeschlagen sets the
                // icon back to floppyRed.
                SchedMainManager.TsSave.Image = Properties.Resources.loaderGif;
            }
            Cursor.Current = Cursors.WaitCursor;
            // A failed read or write ends the save here, as in SaveArbgangExecution.
            try
            {
                if (xWithRefresh)
                {
                    RefreshManager refresh = new RefreshManager();
                    refresh.RefreshMdebde();
                }
                // InSaveMode stays true until SaveArbgangExecution completes or a write fails.
                SchedMainManager.InSaveMode = true;
                // FindAll returns an empty list rather than null when nothing matches, so the VFP
                // call below always receives a list.
                _RessourcenList2Save = DataStoreManager.RessourcenList.FindAll(xF => xF.Status == ubEnumRessourcenStatus.Verschoben && xF.ArbeitsgangItem != null);

                // Resources are written to VFP here, even when the .NET backend is active.
                VfpDataHandler.SetRessourcenToVFPList(_RessourcenList2Save);
            }
            catch (Exception xE)
            {
                SaveFehlgeschlagen(xE);
                // Returning here means SaveArbgangExecution never runs, so neither SaveFinished
                // nor the exit path happens.
                return;
            }

            // Collected after the refresh, so it includes any status changes the refresh made; In
            // comes from ListExtension and matches either of the two moved statuses.
            _ArbgangList2Save = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.ArbeitsgangStatus.In(ubEnumArbgangStatus.ApsVerschoben, ubEnumArbgangStatus.Verschoben) &&
                                                                          xF.Zustand != ubEnumArbgangZustand.Simulativ);
            // SaveArbgangExecution is async void, so this call returns at its first await while
            // the writes are still running; only SaveFinished marks the end of the save.
            SaveArbgangExecution();
        }

        /// <summary>
        /// Ends a save whose read or write threw: save mode off, waiting form closed, error shown.
        /// </summary>
        private void SaveFehlgeschlagen(Exception xE)
        {
            SchedMainManager.InSaveMode = false;
            Cursor.Current = Cursors.Default;
            _WaitingForm.Close();
            if (SaveAutomatic)
            {
                SchedMainManager.TsSave.Image = Properties.Resources.floppyRed;
            }
            MessageBox.Show($"Die Änderungen konnten nicht gespeichert werden:{Environment.NewLine}{xE.Message}", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Item1 is the phase (0 steps, 1 production orders, above 1 finishing), Item2 the count
        /// done and Item3 the total. It runs on the UI thread because the Progress instance is
        /// created there.
        /// </summary>
        private void ReportProgress(Tuple<int, int, int> xProgressTuple)
        {
            // Progress posts reports asynchronously, so a report can arrive after the form has
            // been closed; such reports are dropped.
            if (_WaitingForm.IsDisposed || _WaitingForm.Disposing)
                return;
            if (!_WaitingForm.Visible && !SaveAutomatic)
            {
                _WaitingForm.Visible = true;
            }
            // For example, 30 of 120 gives 0.25 × 100 = 25, and the fraction is truncated by the
            // int cast.
            var progress = (int)(((double)xProgressTuple.Item2 / (double)xProgressTuple.Item3) * 100);
            if (xProgressTuple.Item1 == 0)
            {
                _WaitingForm.ReflblAktion.Text = string.Format(TextRessource.ArbeitsgaengeWerdenGespeichert, progress, xProgressTuple.Item2, xProgressTuple.Item3);
            }
            if (xProgressTuple.Item1 == 1)
            {
                _WaitingForm.ReflblAktion.Text = string.Format(TextRessource.BetriebsauftraegeWerdenGespeichert, progress, xProgressTuple.Item2, xProgressTuple.Item3);
            }

            // Any phase above 1 shows a fixed finishing text with no numbers.
            if (xProgressTuple.Item1 > 1)
            {
                _WaitingForm.ReflblAktion.Text = TextRessource.SpeichervorgangWirdAbgeschlossenBitteWarten;
            }
        }

        /// <summary>
        /// Continues the save that SaveArbgaenge started and relies on _ArbgangList2Save and
        /// _WaitingForm having been set. After each await it resumes on the UI thread, which is why
        /// it can touch the form and the cursor between writes.
        /// </summary>
        private async void SaveArbgangExecution()
        {
            // Order numbers already seen, so that each production order is passed on only once,
            // through its first step.
            var baList = new List<long>();
            _WaitingForm.ReflblAktion.Text = TextRessource.SpeichervorgangWirdDurchgefuehrtBitteWarten;
            if (!_WaitingForm.Visible && !SaveAutomatic)
            {
                _WaitingForm.Visible = true;
            }
            _WaitingForm.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            // Created on the UI thread, so the Progress class captures that context and every
            // ReportProgress call is marshalled back to it.
            IProgress<Tuple<int, int, int>> progressIndicator = new Progress<Tuple<int, int, int>>(ReportProgress);
            // A failed write ends the save here: the steps stay pending, the save mode and the
            // waiting form end, and the error is shown instead of reaching the UI context.
            try
            {
                // The steps go to exactly one backend, chosen by MajestyDotNetAktiv; the same flag
                // chooses the backend for the order writes below.
                if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
                {
                    await Task.Run(() => MajestyDotNetDataHandler.SetArbgangToMjDotNetList(_ArbgangList2Save, progressIndicator));
                }
                else
                {
                    LoggingManager.Log("Vor SetArbgangToVFPList", "Savelog.txt");
                    await Task.Run(() => { VfpDataHandler.SetArbgangToVFPList(_ArbgangList2Save, progressIndicator); });
                    LoggingManager.Log("Nach SetArbgangToVFPList", "Savelog.txt");
                }
                var arbgangListUpdateBetauf = new List<ubBoArbeitsgang>();
                // Runs only after the step write succeeded. Each saved step is set back to
                // Standard, and for orders 100, 100, 200 the list keeps the first step of 100 and
                // the step of 200.
                foreach (var arbgangItem in _ArbgangList2Save)
                {
                    {
                        arbgangItem.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                        if (!baList.Contains(arbgangItem.BetaufItem.Betaufnr))
                        {
                            arbgangListUpdateBetauf.Add(arbgangItem);
                            baList.Add(arbgangItem.BetaufItem.Betaufnr);
                        }
                    }
                    // The wait cursor is set again on every pass, which keeps it shown while this
                    // loop runs on the UI thread.
                    Cursor.Current = Cursors.WaitCursor;
                }

                var changedBetriebsauftragsList = new List<ubBoBetauf>();
                // Dirty orders are collected separately from the moved steps; the Contains check
                // drops an order that appears more than once in BetaufList.
                var betriebsauftragsList2Check = DataStoreManager.BetaufList.FindAll(xF => xF.isDirty);
                foreach (var changedBetriebsauftragsItem in betriebsauftragsList2Check)
                {
                    if (!changedBetriebsauftragsList.Contains(changedBetriebsauftragsItem))
                    {
                        changedBetriebsauftragsList.Add(changedBetriebsauftragsItem);
                    }
                }

                if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
                {
                    // The orders of the moved steps are written through their representative
                    // steps, one per Betaufnr.
                    await Task.Run(() => MajestyDotNetDataHandler.SetBetaufMjDotNetList(arbgangListUpdateBetauf, progressIndicator));
                }
                else
                {
                    await Task.Run(() => { VfpDataHandler.SetBetaufToVFPList(arbgangListUpdateBetauf, progressIndicator); });
                }
                // The changed-orders write is skipped entirely when no order is dirty.
                if (changedBetriebsauftragsList.Any())
                {
                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
                    {
                        await Task.Run(() => MajestyDotNetDataHandler.SetChangedBetaufMjDotNetList(changedBetriebsauftragsList));
                    }
                    else
                    {
                        await Task.Run(() => { VfpDataHandler.SetChangedBetaufToVFPList(changedBetriebsauftragsList); });
                    }
                }

                // Resets the new or changed simulative steps, which are not saved, so they no longer
                // count as pending. Steps changed while the writes ran stay pending for the next save.
                lock (DataStoreManager.ArbeitsgangList)
                {
                    // The lock only keeps out other code that also locks ArbeitsgangList.
                    foreach (var aitem in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand == ubEnumArbgangZustand.Simulativ && xF.ArbeitsgangStatus.In(ubEnumArbgangStatus.ApsVerschoben, ubEnumArbgangStatus.Verschoben)))
                    {
                        aitem.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                    }
                }

                // Checked through MajestyVFPAktiv, a separate flag from MajestyDotNetAktiv, so
                // open purchase order lines are saved only when VFP is active.
                if (SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    VfpDataHandler.SaveChangedBestellpositionen();
                }
            }
            catch (Exception xE)
            {
                // A failure anywhere above skips the export, leaves DatenVeraendert unchanged and
                // does not raise SaveFinished.
                SaveFehlgeschlagen(xE);
                return;
            }

            // Export des Arbeitsganges in das LA2-Format oder an PROSES
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // An export error is shown but does not end the save; the unsaved mark, the
                // closing of the form and SaveFinished still follow.
                try
                {
                    // The parameter value is used as the path of the export file; when it is
                    // empty, no export runs.
                    var la2Export = FirmParaManager.GetFirmParaWert2Ini("LA2EXPORT", "EXPORTDATEI", "LEITSTANDEXPORT");
                    if (!string.IsNullOrEmpty(la2Export))
                    {
                        // The check is case-sensitive, so only a path containing "proses" in lower
                        // case selects the PROSES format; every other path gets the LA2 format.
                        if (la2Export.Contains("proses"))
                        {
                            _WaitingForm.ReflblAktion.Text = "Daten werden an PROSES übergeben...bitte warten";
                            _WaitingForm.ReflblAktion.Refresh();
                            var proxexp = new StringBuilder();
                            // Only steps marked MDEArbeitsgang are exported. Fields are separated
                            // by "[#:&]", and each record ends with "##|>##" followed by a
                            // newline.
                            foreach (var exArbgangItem in _ArbgangList2Save.FindAll(xF => xF.MDEArbeitsgang))
                            {
                                var exportZeile = new StringBuilder();
                                exportZeile.Append("0");
                                exportZeile.Append("[#:&]");
                                exportZeile.Append("1");
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.BetaufItem.Betaufnr);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Arbposnr);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.ArbBezeich1);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.KoststItem.KoststID);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.BetaufItem.ArtikelItem.Artnr);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.BetaufItem.ArtikelItem.Zeichindex);
                                exportZeile.Append("[#:&]");
                                // A step whose order has no customer commission still writes an
                                // empty field, so the field positions stay the same.
                                if (exArbgangItem.BetaufItem.KundeKommission != null)
                                {
                                    exportZeile.Append(exArbgangItem.BetaufItem.KundeKommission.Suchbegriff);
                                }
                                else
                                {
                                    exportZeile.Append(string.Empty);
                                }

                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Ruestzeit);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Stueckzeit);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.BetaufItem.Menge);
                                exportZeile.Append("[#:&]");
                                // Target hours are converted to whole minutes, for example 1.5
                                // hours becomes 90.
                                exportZeile.Append(Convert.ToInt32(exArbgangItem.Sollstunden * 60));
                                exportZeile.Append("[#:&]");
                                // ToShortDateString formats the date in the current culture, so
                                // the format depends on the machine's settings.
                                exportZeile.Append(exArbgangItem.StartTermin.ToShortDateString());
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.EndeTermin.ToShortDateString());
                                exportZeile.Append("[#:&]");
                                // Long texts are cut to their first 254 characters.
                                exportZeile.Append(exArbgangItem.ArbBezeichMem.Length > 254 ? exArbgangItem.ArbBezeichMem.Substring(0, 254) : exArbgangItem.ArbBezeichMem);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Bemmem.Length > 254 ? exArbgangItem.Bemmem.Substring(0, 254) : exArbgangItem.Bemmem);
                                exportZeile.Append("[#:&]");
                                // Uses the step's own calendar, otherwise the calendar of its cost
                                // center, otherwise an empty field.
                                exportZeile.Append(exArbgangItem.Kalender != null ? exArbgangItem.Kalender.KalenderName : exArbgangItem.KoststItem != null && exArbgangItem.KoststItem.KalenderItem != null ? exArbgangItem.KoststItem.KalenderItem.KalenderName : "");
                                exportZeile.Append("##|>##");
                                proxexp.AppendLine(exportZeile.ToString());
                            }

                            // The text is appended to the file without a header line, so each save
                            // adds its records after the earlier ones.
                            System.IO.File.AppendAllText(la2Export, proxexp.ToString(), Encoding.UTF8);
                        }
                        else
                        {
                            _WaitingForm.ReflblAktion.Text = "Daten werden an LA2 übergeben...bitte warten";
                            _WaitingForm.ReflblAktion.Refresh();
                            var stexp = new StringBuilder();
                            // Unlike the PROSES branch, every saved step is exported, not only the
                            // MDE steps.
                            foreach (var exArbgangItem in _ArbgangList2Save)
                            {
                                var exportZeile = new StringBuilder();
                                exportZeile.Append(exArbgangItem.BetaufItem.Betaufnr);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Arbposnr);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.ArbgangNr);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.KoststItem.KoststID);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.StartTermin.ToShortDateString());
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.StartTermin.ToShortTimeString());
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.EndeTermin.ToShortDateString());
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.EndeTermin.ToShortTimeString());
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Freigegeben);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Fixiert);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Prioritaet);
                                exportZeile.Append("[#:&]");
                                exportZeile.Append(exArbgangItem.Bemmem.Length > 254 ? exArbgangItem.Bemmem.Substring(0, 254) : exArbgangItem.Bemmem);
                                exportZeile.Append("[#:&]");
                                // The enum value is written through ToString, that is, as its
                                // member name.
                                exportZeile.Append(exArbgangItem.Zustand);
                                exportZeile.Append("##|>##");
                                stexp.AppendLine(exportZeile.ToString());
                            }

                            var headerText =
                                "BETAUFNR[#:&]ARBPOSNR[#:&]ARBGANGNR[#:&]KOSTST[#:&]STARTDAT[#:&]STARTUHR[#:&]ENDEDAT[#:&]ENDEUHR[#:&]FREIGEGEBEN[#:&]FIXIERT[#:&]PRIORITAET[#:&]BEMERKUNG[#:&]ZUSTAND##|>##" +
                                Environment.NewLine;
                            // The header is written only when the file is created, so repeated
                            // saves append records beneath one header.
                            if (!System.IO.File.Exists(la2Export))
                            {
                                System.IO.File.AppendAllText(la2Export, headerText + stexp, Encoding.UTF8);
                            }
                            else
                            {
                                System.IO.File.AppendAllText(la2Export, stexp.ToString(), Encoding.UTF8);
                            }
                        }
                    }
                }
                catch (Exception xE)
                {
                    // Shows the whole exception, including the stack trace, not only its message.
                    MessageBox.Show($@"Übertragung an LA2 fehlgeschlagen Bitte Konfiguration im Firmenparamter LA2EXPORT prüfen. Fehler:{Environment.NewLine}{xE}","LA2-Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The unsaved mark is recomputed only after all writes succeeded; a step changed while
            // the writes ran still counts as unsaved.
            SchedMainManager.DatenVeraendert = DataStoreManager.ArbeitsgangList.Any(xF => xF.Zustand != ubEnumArbgangZustand.Simulativ && xF.ArbeitsgangStatus.In(ubEnumArbgangStatus.ApsVerschoben, ubEnumArbgangStatus.Verschoben));
            // Save mode ends only here or in SaveFehlgeschlagen.
            SchedMainManager.InSaveMode = false;
            Cursor.Current = Cursors.Default;
            _WaitingForm.Close();
            // Restores the toolbar icon that SaveArbgaenge replaced with the loader image.
            if (SaveAutomatic)
            {
                SchedMainManager.TsSave.Image = Properties.Resources.floppyRed;
            }
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // The VFP handler can skip steps without throwing, so steps it could not save are
                // reported here as a warning after the save has completed.
                if (!String.IsNullOrEmpty(VfpDataHandler.LogFehlerhafteArbeitsgaenge))
                {
                    MessageBox.Show("Folgende Arbeitsgänge konnten nicht gespeichert werden, da vermutlich der zukünftige Kalenderzeitraum nicht mehr ausreicht:" + Environment.NewLine + VfpDataHandler.LogFehlerhafteArbeitsgaenge, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Raised after all message boxes have been closed, because MessageBox.Show blocks
            // until the user responds.
            SaveFinished?.Invoke(this, new EventArgs());

            if (FromExit)
            {
                // Runs only after SaveFinished has been raised, and only on the path without a
                // write error.
                SchedMainManager.Exit(false, false);
            }
        }
    }
}
