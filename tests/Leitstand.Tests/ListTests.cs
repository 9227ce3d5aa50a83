/*
 * Opens the lists, prints and conflict views of the shared main window on the sample plant and
 * checks the rows they show, the dates they set and what they write or export. List rows are read
 * as "BA/pos" strings through Zeilen, and prints through Gedruckt from the report document's
 * single table. Schnelldruck answers the printer question with Cancel before it starts a print.
 * Background work is awaited with Warte or counted by Hintergrundlaeufe. Settings, dates, links
 * and files that a test changes are put back in finally blocks or before its asserts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Excelautomationen;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Lists, evaluations and operation functions on the sample plant behind the main window.</summary>
    public class ListTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// Finds position xPos of order xBetaufnr; Single throws if the sample holds none or
        /// several.
        /// </summary>
        static ubBoArbeitsgang Ag(long xBetaufnr, int xPos) =>
            DataStoreManager.ArbeitsgangList.Single(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Arbposnr == xPos);

        // The rows of a list window as "BA/pos" of their operations.
        static string[] Zeilen(lanveNiaBrowse xBrowse, Func<object, ubBoArbeitsgang> xAg) =>
            xBrowse.RefBrowseGrid.RefDataGridView.Rows.Cast<DataGridViewRow>().Select(xR => xAg(xR.DataBoundItem)).Select(xF => $"{xF.BetaufItem.Betaufnr}/{xF.Arbposnr}").ToArray();

        [Fact]
        public void MachineListAndBaPlanningListShowTheOperationsOfTheMachine()
        {
            var lFraese = Maschine("120");
            // Opens the machine list for 120 with no group given.
            SchedGanttManager.Arbeitsvorratsliste(null, lFraese);
            var lListe = Geoeffnet();
            Assert.StartsWith("Maschinenliste 120:", lListe.Text);
            Assert.Same(lFraese, lListe.RefMaschine);
            // The rows appear in this order: 1002/10 before 1001/20.
            Assert.Equal(new[] { "1002/10", "1001/20" }, Zeilen(lListe, xF => (ubBoArbeitsgang)xF));
            lListe.Close();

            SchedGanttManager.BetriebsauftragFreigebenListe(null, lFraese);
            var lPlanung = Geoeffnet();
            Assert.Equal("Betriebsauftragsplanungsliste", lPlanung.Text);
            // One planning row per order, 1002 before 1001, read from the grid's bound list.
            Assert.Equal(new long[] { 1002, 1001 }, lPlanung.RefBrowseGrid.RefList.Cast<ubBoBetaufFreigabe>().Select(xF => xF.BetaufItem.Betaufnr));
            lPlanung.Close();
        }

        [Fact]
        public void OperationDroppedSecondInTheMachineListStartsAtTheEndOfTheFirst()
        {
            var (lErster, lZweiter) = (Ag(1002, 10), Ag(1001, 20));
            // Turned on so the drop starts the permanent APS run; it is reset in finally.
            SettingsHelper.ExtSetting.PermanenterApsLaufMaschinenlisteAktiv = true;
            SchedGanttManager.Arbeitsvorratsliste(null, Maschine("120"));
            var lListe = Geoeffnet();
            // the drop starts an APS run in the background, which plans on: the drop's own start is the first one set,
            // and the plan is put back once that run has ended
            var (lEnde, lGesetzt) = (lErster.EndeTermin, (DateTime?)null);
            // Keeps only the first NewStartDatum reported for 1001/20, because ?? leaves the value
            // alone once it is set.
            EventHandler lStart = (xS, xE) => lGesetzt = lGesetzt ?? ((ubBoArbeitsgang.StartDatumChangedEventArgs)xE).NewStartDatum;
            // The whole plan is saved so that the APS run's later changes can be undone.
            var lPlan = DataStoreManager.ArbeitsgangList.ToDictionary(xF => xF, xF => (xF.StartTermin, xF.EndeTermin, xF.ArbeitsgangStatus));
            var (lKontext, lLaeufe) = (System.Threading.SynchronizationContext.Current, new Hintergrundlaeufe());
            // The test runs the drop under a counting context and restores its own context in
            // finally.
            System.Threading.SynchronizationContext.SetSynchronizationContext(lLaeufe);
            lZweiter.StartDatumChangedEvent += lStart;
            try
            {
                // the grid reports the drop of 1001/20 at row 1, below 1002/10, as its reorder does
                var lGrid = lListe.RefBrowseGrid;
                ((EventHandler)typeof(lanveNiaBrowseGrid).GetField("ItemDragDropEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lGrid))
                    .Invoke(lGrid, new lanveNiaBrowseGrid.ubItemDragDropEventArgs { DragDropItem = new BrowseBODragDrop { RefBrowseBO = lZweiter, NewIndex = 1 } });
                // The first start set must equal the end of 1002/10, the operation now above it.
                Assert.Equal(lEnde, lGesetzt);
            }
            finally
            {
                lZweiter.StartDatumChangedEvent -= lStart;
                System.Threading.SynchronizationContext.SetSynchronizationContext(lKontext);
                SettingsHelper.ExtSetting.PermanenterApsLaufMaschinenlisteAktiv = false;
                // Waits until at least one run has started and every started run has ended, so no
                // run can overwrite the restore that follows.
                Warte(() => lLaeufe.Gestartet > 0 && lLaeufe.Offen == 0);
                // Puts back the start, end and status of every operation as they were before the
                // drop.
                foreach (var lEintrag in lPlan) (lEintrag.Key.StartTermin, lEintrag.Key.EndeTermin, lEintrag.Key.ArbeitsgangStatus) = lEintrag.Value;
                lListe.Close();
            }
        }

        // the window's context, counting the background runs started under it that have not ended yet
        class Hintergrundlaeufe : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// All posts and sends go to a real window context, so their callbacks run on the
            /// message loop.
            /// </summary>
            readonly System.Threading.SynchronizationContext _Fenster = new WindowsFormsSynchronizationContext();
            /// <summary>
            /// Gestartet counts every operation ever started and Offen those not yet completed.
            /// Both are changed with Interlocked, because completions may come from other threads.
            /// </summary>
            public int Gestartet, Offen;
            public override void Post(System.Threading.SendOrPostCallback xD, object xState) => _Fenster.Post(xD, xState);
            public override void Send(System.Threading.SendOrPostCallback xD, object xState) => _Fenster.Send(xD, xState);
            /// <summary>
            /// An async void method calls OperationStarted on the current context when it begins
            /// and OperationCompleted when it ends.
            /// </summary>
            public override void OperationStarted() { System.Threading.Interlocked.Increment(ref Gestartet); System.Threading.Interlocked.Increment(ref Offen); }
            public override void OperationCompleted() => System.Threading.Interlocked.Decrement(ref Offen);
        }

        [Fact]
        public void OverallListOfAGroupStaysInTheAutostartOnlyWhenOpenAtExit()
        {
            var lGruppe = SchedGanttManager.ManageScheduleGantt.RessourceItems.OfType<ubDbiKostgru>().First();
            // The autostart entry expected for this group's overall list.
            var lEintrag = $"Maschinenliste;1;{lGruppe.ItemKostgru.KostgruID};1";
            SchedGanttManager.Arbeitsvorratsliste(lGruppe, null, true);
            var lListe = Geoeffnet();
            // Closed with the main window, it is listed to reopen as the overall list.
            Rufe(lListe, typeof(lanveNiaMetroForm), "LeitstandFormFormClosing", lListe, new FormClosingEventArgs(CloseReason.FormOwnerClosing, false));
            Assert.Contains(lEintrag, SettingsHelper.ExtSetting.AutostartForms);
            // Closed by hand, it is taken off the list.
            lListe.Close();
            // No entry for this group may remain, whatever its last field is.
            Assert.DoesNotContain(SettingsHelper.ExtSetting.AutostartForms, xF => xF.StartsWith($"Maschinenliste;1;{lGruppe.ItemKostgru.KostgruID};"));
        }

        [Fact]
        public void AhOrderListAndLateOrderConflictsShowTheOrderItemsOfAnOperation()
        {
            var lAg = Ag(1002, 10);
            var lBestpo = DataStoreManager.BestpoList.Single(xF => xF.Bestnr == 7001);
            // Links order item 7001 to the operation; the link is removed in finally so the sample
            // stays unchanged.
            lAg.Bestpolist.Add(lBestpo);
            try
            {
                // The list is opened for a machine wrapper built around the operation's cost
                // centre.
                SchedGanttManager.AhBestellListe(new ubDbiKostst { ItemKostst = lAg.KoststItem });
                var lListe = Geoeffnet();
                Assert.Equal(new[] { "1002/10" }, Zeilen(lListe, xF => ((ubAHBestellListe.AHBestListItem)xF).ArbgangItem));
                lListe.Close();

                // Delivered five days after the operation starts today.
                var lKonflikt = Assert.Single(lanveNiaKonfliktauswertungZuSpaeteBestellungen.ErmittleKonflikte(null));
                Assert.Equal((7001, 1002L, 5), (lKonflikt.Bestnr, lKonflikt.Betaufnr, lKonflikt.VerzugTage));
            }
            finally
            {
                lAg.Bestpolist.Remove(lBestpo);
            }
        }

        [Fact]
        public void FunctionsShowTheWorkPlanAndJumpIntoTheErpClient()
        {
            // Opens the work plan of order 1001 through the function manager.
            new ArbgangFunktionenOptionenManager { RefArbgang = Ag(1001, 20) }.Anzeige(ubEnumFuncAnzeige.Arbeitsplan);
            var lPlan = Geoeffnet();
            Assert.Equal("Arbeitsplan BA 1001", lPlan.Text);
            // Both operations of order 1001, in position order.
            Assert.Equal(new[] { "1001/10", "1001/20" }, Zeilen(lPlan, xF => (ubBoArbeitsgang)xF));
            lPlan.Close();

            // The client program is the start's majesty.exe in the client path.
            Assert.Equal("-mandant M01 -quersprung BETAPLA(1001, 20)", Quersprung("majesty.exe", "quersprung.log",
                () => new ArbgangFunktionenOptionenManager { RefArbgang = Ag(1001, 20), FuncEnum = ubEnumFuncQuersprung.BAArbeitsplan }.DoArbgangFunktionenOptionenManager()));
        }

        [Fact]
        public void CapacityOfADayComesFromTheCalendarAndTheOperationsOnIt()
        {
            // Machine 110 from the cost centre list; Single requires exactly one.
            var lDreh = DataStoreManager.KostenstellenList.Single(xF => xF.KoststID.Trim() == "110");
            // The first Monday-to-Friday day from today: the coming Monday on a Saturday, and
            // today itself on a Tuesday.
            var lTag = Enumerable.Range(0, 7).Select(xF => DateTime.Today.AddDays(xF)).First(xF => xF.DayOfWeek >= DayOfWeek.Monday && xF.DayOfWeek <= DayOfWeek.Friday);
            // Operations are matched on the exact KoststID, without trimming.
            var lAuslastung = KapazauslastungsManager.GetKapazauslastungByKostst(lTag, DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == lDreh.KoststID), lDreh);
            // Available capacity must be the sum of Kapazitaet over the calendar positions that
            // begin on that day.
            Assert.Equal(lDreh.KalenderItem.KalenderPos.Where(xF => xF.Beginn.Date == lTag).Sum(xF => xF.Kapazitaet), lAuslastung.VerfuegbareKapaz);
            Assert.False(lAuslastung.NullKapazitaet);
            // With an empty operation list the needed capacity is 0.
            Assert.Equal(0, KapazauslastungsManager.GetKapazauslastungByKostst(lTag, new System.Collections.Generic.List<ubBoArbeitsgang>(), lDreh).BenoetigteKapaz);
        }

        // The table a print window rendered through the reporting stand-in: what it shows and prints.
        static DataRow[] Gedruckt(lanveNiaReport xDruck) =>
            Assert.Single(Feld<PerpetuumSoft.Reporting.Components.FileReportSlot>(xDruck, "fileReportSlot1").Document.Tables).Rows.Cast<DataRow>().ToArray();

        // The machine list's quick print from the machine's menu as "BA/pos": no printer is stored, so the printer question comes and is cancelled.
        static string[] Schnelldruck(string xKostst) => Schnelldruck(() => SchedGanttManager.Arbeitsvorratsliste(null, Maschine(xKostst), false, true));

        // The operations the machine list's quick print that xDruck starts shows, as "BA/pos".
        static string[] Schnelldruck(Action xDruck)
        {
            // The Cancel answer is set up before the print starts, because the printer question
            // comes while xDruck runs.
            Antworten(xF => xF.DialogResult = DialogResult.Cancel);
            xDruck();
            // Takes the newest report window, since earlier ones may still be open.
            var lSchnelldruck = Application.OpenForms.OfType<lanveNiaReport>().Last();
            // Each row becomes "BA/pos" from the BetaufItem text up to its first '|', trimmed,
            // plus the position. "1002 | x" with position 10 gives "1002/10".
            var lZeilen = Gedruckt(lSchnelldruck).Select(xF => xF["BetaufItem"].ToString().Split('|')[0].Trim() + "/" + xF["Arbposnr"]).ToArray();
            lSchnelldruck.Close();
            return lZeilen;
        }

        // The machine list dialog for xListe, opened with its machine tree filled.
        static lanveNiaMaschinenListe MaschinenListe(System.Collections.Generic.List<ubBoArbeitsgang> xListe)
        {
            // Owned by the main form and shown non-modally; DoEvents lets the dialog process its
            // pending messages before it is returned.
            var lDialog = new lanveNiaMaschinenListe(xListe, false) { Owner = SchedMainManager.HandleForm };
            lDialog.Show();
            Application.DoEvents();
            return lDialog;
        }

        [Fact]
        public void MachineListQuickPrintAndCapacityPrintShowTheirRows()
        {
            var lFraese = Maschine("120");
            // the machine list's dates run to the end of next week, so both operations fall in on any day
            SettingsHelper.ExtSetting.MaschinenListeBisKWSummand = 1;
            try
            {
                // Both operations of 120, in this order.
                Assert.Equal(new[] { "1002/10", "1001/20" }, Schnelldruck("120"));
            }
            finally
            {
                // Reset in finally, so other tests see the list dates end this week.
                SettingsHelper.ExtSetting.MaschinenListeBisKWSummand = 0;
            }

            // the capacity print of the machine for this week, as its window opens it: one row per week with each day's figures
            var lMaske = new lanveNiaKapazauslastungDruck { Owner = SchedMainManager.HandleForm };
            // Shown before the machine node is ticked and the print is started.
            lMaske.Show();
            // Ticks only the node of machine 120 below its group; Single requires exactly one such
            // node.
            Feld<lanveNiaMaschinenTreeView>(lMaske, "lanveNiaMaschinenTreeView").refTreeview.Nodes.Cast<TreeNode>().SelectMany(xF => xF.Nodes.Cast<TreeNode>())
                .Single(xF => (xF.Tag as ubBoKostst)?.KoststID == "120").Checked = true;
            Klick(lMaske, "tsPrint");
            var lDruck = Application.OpenForms.OfType<lanveNiaReport>().Last();
            // A single week, so the print has exactly one row.
            var lWoche = Assert.Single(Gedruckt(lDruck));
            Assert.Equal(lFraese.ItemKostst.ToString(), lWoche["Kostst"]);
            // For each of the seven day names, the row's VerfugbareKapazitaet must equal the
            // calendar capacity on that row's date.
            foreach (var lTag in Enum.GetNames(typeof(DayOfWeek)))
                Assert.Equal(lFraese.ItemKostst.KalenderItem.KalenderPos.Where(xF => xF.Beginn.Date == (DateTime)lWoche[lTag + ".Datum"]).Sum(xF => xF.Kapazitaet),
                    lWoche[lTag + ".VerfugbareKapazitaet"]);
            lDruck.Close();
            lMaske.Close();
        }

        [Fact]
        public void CapacityPrintAcrossTheYearListsEachWeekOnce()
        {
            // 2025 has 52 weeks: from week 51 of 2025 to week 2 of 2026 the print has four weeks
            var lMaske = new lanveNiaKapazauslastungDruck { Owner = SchedMainManager.HandleForm };
            lMaske.Show();
            // From week 51 of one year to week 2 of the next, so the range crosses the turn of the
            // year.
            Feld<lanveNiaKWSpinner>(lMaske, "lanveNiaKWSpinner1").setKW(51, "2025");
            Feld<lanveNiaKWSpinner>(lMaske, "lanveNiaKWSpinner2").setKW(2, "2026");
            Feld<lanveNiaMaschinenTreeView>(lMaske, "lanveNiaMaschinenTreeView").refTreeview.Nodes.Cast<TreeNode>().SelectMany(xF => xF.Nodes.Cast<TreeNode>())
                .Single(xF => (xF.Tag as ubBoKostst)?.KoststID == "120").Checked = true;
            Klick(lMaske, "tsPrint");
            var lDruck = Application.OpenForms.OfType<lanveNiaReport>().Last();
            var lWochen = Gedruckt(lDruck);
            // Each week appears once and in order.
            Assert.Equal(new[] { "51", "52", "1", "2" }, lWochen.Select(xF => xF["KW"].ToString()));
            // The third row, week 1, has its Monday in the previous year.
            Assert.Equal(new DateTime(2025, 12, 29), lWochen[2]["Monday.Datum"]);
            lDruck.Close();
            lMaske.Close();
        }

        [Fact]
        public void MachineListPrintKeepsTheOperationsOfItsLastDay()
        {
            // the print runs to the Sunday of this week; an operation starting that afternoon is printed
            var lAg = Ag(1001, 20);
            // Kept for the restore in finally.
            var (lStart, lEnde) = (lAg.StartTermin, lAg.EndeTermin);
            // Sunday of this week: (7 - DayOfWeek) % 7 adds 4 on a Wednesday and 0 on a Sunday.
            var lSonntag = DateTime.Today.AddDays((7 - (int)DateTime.Today.DayOfWeek) % 7);
            (lAg.StartTermin, lAg.EndeTermin) = (lSonntag.AddHours(14), lSonntag.AddHours(16));
            try
            {
                Assert.Contains("1001/20", Schnelldruck("120"));
            }
            finally
            {
                (lAg.StartTermin, lAg.EndeTermin) = (lStart, lEnde);
            }
        }

        [Fact]
        public void MachineListQuickPrintButtonPrintsOnlyTheTickedMachines()
        {
            SettingsHelper.ExtSetting.MaschinenListeBisKWSummand = 1;
            try
            {
                // The dialog gets every operation, and its machine tree decides which ones are
                // printed.
                var lDialog = MaschinenListe(DataStoreManager.ArbeitsgangList.ToList());
                // of 110, 120 and 210 only 120 stays ticked
                foreach (TreeNode lKnoten in Feld<TreeView>(lDialog, "treeViewMaschSelekt").Nodes)
                    lKnoten.Checked = lKnoten.Text.Trim() == "120";
                Assert.Equal(new[] { "1002/10", "1001/20" }, Schnelldruck(() => Klick(lDialog, "tsPrint")));
            }
            finally
            {
                SettingsHelper.ExtSetting.MaschinenListeBisKWSummand = 0;
            }
        }

        [Fact]
        public void MachineListPrintsAnOperationWithoutMachine()
        {
            // an operation of today without a cost centre beside 1002/10 on 120
            var lListe = new System.Collections.Generic.List<ubBoArbeitsgang>
                { Ag(1002, 10), new ubBoArbeitsgang { BetaufItem = Ag(1001, 20).BetaufItem, Arbposnr = 90, StartTermin = DateTime.Today.AddHours(8), EndeTermin = DateTime.Today.AddHours(9) } };
            // the quick print from the menu and the one from the dialog
            Assert.Equal(new[] { "1001/90", "1002/10" }, Schnelldruck(() => new lanveNiaMaschinenListe(lListe, true)));
            // The same two rows must also be printed by the dialog's own print button.
            var lDialog = MaschinenListe(lListe);
            Assert.Equal(new[] { "1001/90", "1002/10" }, Schnelldruck(() => Klick(lDialog, "tsPrint")));
        }

        [Fact]
        public void ConflictAnalysisExportsTheCountsOfAllViewsOnceTheyAreKnown()
        {
            // The export file name is taken from the automation class itself.
            var lDatei = new KonfliktAuswertungExcelAutomation().Dateiname;
            // The existing lines are kept so the file can be restored; a missing file counts as no
            // lines.
            var lAlt = File.Exists(lDatei) ? File.ReadAllLines(lDatei, System.Text.Encoding.Default) : new string[0];
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Konfliktauswertung);
            var lForm = (lanveNiaKonfliktAuswertung)SchedMainManager.RefKonfliktauswertung;
            Klick(lForm, "tsExcelExport");
            // The please-wait window is a private field of the form, and its disposal marks the
            // end of the export.
            var lBitteWarten = Feld<Form>(lForm, "_KonfEntwicklungProgress");
            Warte(() => lBitteWarten.IsDisposed, 500);

            Assert.True(lBitteWarten.IsDisposed);
            var lZeilen = File.ReadAllLines(lDatei, System.Text.Encoding.Default);
            // The file is put back before the asserts run, and deleted if it did not exist before.
            if (lAlt.Length == 0) File.Delete(lDatei); else File.WriteAllLines(lDatei, lAlt, System.Text.Encoding.Default);
            // One line is added, or two when the file is new: 0 old lines expect 2, and 5 old
            // lines expect 6.
            Assert.Equal(Math.Max(lAlt.Length, 1) + 1, lZeilen.Length);
            var lAnzahlen = new[] { lForm.AnzISTAGZuspaet, lForm.AnzGefKA, lForm.AnzGefBA, lForm.AnzFremdAFOUeberlapp, lForm.AnzEigeneAFOUeberlapp, lForm.AnzBAUeberlappungen };
            // No count may still be -1 when the export is written.
            Assert.DoesNotContain(-1, lAnzahlen);
            // The last line ends with the six counts and their sum; counts 1, 0, 2, 0, 0, 3 give
            // ";1;0;2;0;0;3;6".
            Assert.EndsWith(";" + string.Join(";", lAnzahlen) + ";" + lAnzahlen.Sum(), lZeilen.Last());
            lForm.Close();
        }

        // Opens a view of the conflict analysis as its menu does; views left in the autostart may be open beside it.
        static T Oeffne<T>(lanveNiaKonfliktAuswertung xForm, ubEnumAnzeigeKonfliktauswertung xAuswertung) where T : Form
        {
            // The children open before the call; Except leaves the ones the call opened, and
            // Single fails unless it opened exactly one of type T.
            var lOffen = xForm.MdiChildren;
            Rufe(xForm, typeof(lanveNiaKonfliktAuswertung), "Anzeigemanager", xAuswertung);
            return xForm.MdiChildren.Except(lOffen).OfType<T>().Single();
        }

        [Fact]
        public void ConflictAnalysisOrderOverlapsListEachStructureOnceWhenLoadsOverlap()
        {
            // 1002/10 ends after 1003, the order it is built into, starts
            var lAg = Ag(1002, 10);
            // Old end kept for the restore in finally.
            var lEnde = lAg.EndeTermin;
            // Ends one day after 1003/10 starts, so the two orders overlap.
            lAg.EndeTermin = Ag(1003, 10).StartTermin.AddDays(1);
            try
            {
                using (var lForm = new lanveNiaKonfliktAuswertung())
                {
                    lForm.Show();
                    var lAnsicht = Oeffne<lanveNiaKonfliktauswertungBAUeberlappungen>(lForm, ubEnumAnzeigeKonfliktauswertung.UeberlappendeBA);
                    var lGrid = Feld<lanveNiaBrowseGrid>(lAnsicht, "lanveNiaBrowseGridKonfauswBAUeberlappungen");
                    // Waits for the first load to fill the grid.
                    Warte(() => lGrid.RefList != null);
                    // the second refresh starts before the first load has added its structures
                    lock (DataStoreManager.BetaufList)
                    {
                        // Both reloads start while the test holds the lock on BetaufList.
                        lAnsicht.ReloadAsync();
                        lAnsicht.ReloadAsync();
                    }
                    // The condition is never met, so the wait runs for its full span and gives
                    // both loads time to finish.
                    Warte(() => false, 50);
                    // Each order is listed once, 1003 before 1002.
                    Assert.Equal(new long[] { 1003, 1002 }, lGrid.RefList.Cast<lanveNiaKonfliktauswertungBAUeberlappungen.BAUeberlappung>().Select(xF => xF.Betauf.Betaufnr));
                }
            }
            finally
            {
                lAg.EndeTermin = lEnde;
            }
        }

        // Double-clicks the row of xAg's order in a conflict view; the search finds xAg in the chart.
        static void SpringtZu(ubBoArbeitsgang xAg, Form xAnsicht, string xGrid, Func<object, ubBoBetauf> xBa)
        {
            var lTabelle = Feld<lanveNiaBrowseGrid>(xAnsicht, xGrid).RefDataGridView;
            // The row bound to xAg's order; Single requires exactly one such row.
            var lZeile = lTabelle.Rows.Cast<DataGridViewRow>().Single(xF => xBa(xF.DataBoundItem) == xAg.BetaufItem);
            // The first visible cell is made current, so the double-click has a valid column.
            lTabelle.CurrentCell = lZeile.Cells.Cast<DataGridViewCell>().First(xF => xF.Visible);
            // Cleared first, so the assert below proves that this double-click set it.
            SearchTimeBarItem.SearchedArbgang = null;
            // The private double-click handler is called by reflection with the current cell.
            Rufe(xAnsicht, xAnsicht.GetType(), "RefDataGridViewCellDoubleClick", lTabelle, new DataGridViewCellEventArgs(lTabelle.CurrentCell.ColumnIndex, lZeile.Index));
            Assert.Same(xAg, SearchTimeBarItem.SearchedArbgang);
        }

        [Fact]
        public void ConflictViewsJumpToAnOrderWhoseOperationsAllEndedWhileEndedOnesAreShown()
        {
            // ended operations stay in the chart, as ErledigteAGAusblenden is off; 1002/10 ends after 1003 starts
            var (lAg, lUnterAg, lVersand) = (Ag(1003, 10), Ag(1002, 10), Ag(50020001, 10));
            // Every value the test changes is kept for the restore in finally.
            var (lZustand, lStatus, lVersandZustand, lVersandStatus, lEnde) = (lAg.Zustand, lAg.ArbeitsgangStatus, lVersand.Zustand, lVersand.ArbeitsgangStatus, lUnterAg.EndeTermin);
            // 1002/10 now ends one day after 1003/10 starts.
            lUnterAg.EndeTermin = lAg.StartTermin.AddDays(1);
            try
            {
                using (var lForm = new lanveNiaKonfliktAuswertung())
                {
                    lForm.Show();
                    var lGefBA = Oeffne<lanveNiaKonfliktauswertungGefaehrdeteBA>(lForm, ubEnumAnzeigeKonfliktauswertung.GefaehrdeteBetriebsauftraege);
                    var lUeberlappungen = Oeffne<lanveNiaKonfliktauswertungBAUeberlappungen>(lForm, ubEnumAnzeigeKonfliktauswertung.UeberlappendeBA);
                    var lGefKA = Oeffne<lanveNiaKonfliktauswertungGefaehrdeteKA>(lForm, ubEnumAnzeigeKonfliktauswertung.GefaehrdeteKundenauftraege);
                    // Waits until all three views have loaded their lists.
                    Warte(() => new[] { Feld<lanveNiaBrowseGrid>(lGefBA, "lanveNiaBrowseGridKonfauswGefaehrdeteBA"), Feld<lanveNiaBrowseGrid>(lUeberlappungen, "lanveNiaBrowseGridKonfauswBAUeberlappungen"),
                        Feld<lanveNiaBrowseGrid>(lGefKA, "lanveNiaBrowseGridKonfauswGefaehrdeteKA") }.All(xF => xF.RefList != null));
                    // the only operations of 1003 and of the shipping order of 5002/1 have ended since the load
                    lAg.Zustand = ubEnumArbgangZustand.FertigenBeendet;
                    lVersand.Zustand = ubEnumArbgangZustand.FertigenBeendet;

                    // Each view must still jump to an order whose operations have all ended.
                    SpringtZu(lAg, lGefBA, "lanveNiaBrowseGridKonfauswGefaehrdeteBA", xF => (ubBoBetauf)xF);
                    SpringtZu(lAg, lUeberlappungen, "lanveNiaBrowseGridKonfauswBAUeberlappungen", xF => ((lanveNiaKonfliktauswertungBAUeberlappungen.BAUeberlappung)xF).Betauf);
                    SpringtZu(lVersand, lGefKA, "lanveNiaBrowseGridKonfauswGefaehrdeteKA", xF => ((GefaehrdeteKA)xF).RefBetaufitem);
                }
            }
            finally
            {
                (lAg.Zustand, lAg.ArbeitsgangStatus, lVersand.Zustand, lVersand.ArbeitsgangStatus, lUnterAg.EndeTermin) = (lZustand, lStatus, lVersandZustand, lVersandStatus, lEnde);
            }
        }
    }
}
