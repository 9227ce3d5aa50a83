/*
 * Opens the views and planning tools of the main window on the sample plant, using the shared
 * Hauptfenster fixture. Results are read from the static managers and from private fields through
 * Bedienung's Feld and Klick helpers. The views covered are the flow, structure, resource, overall
 * and mountain charts, strategic capacity planning, the shift planner, the calendar tools and
 * dialog, the APS options, both kinds of simulation, the pool planner and the helpdesk. Most tests
 * open a form, check the state of its manager or control, and close it again, because Oeffne
 * expects exactly one form of its type. Tests that change shared plan data or APS settings restore
 * them in finally blocks.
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
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Poolplaner;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Kalenderverwaltung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.BusinessControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Views and planning tools opened from the main window on the sample plant.</summary>
    public class ViewsTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// The fixture is taken only so that the main window exists. The class keeps no reference
        /// to it.
        /// </summary>
        public ViewsTests(Hauptfenster xFenster) => _ = xFenster;

        /// <summary>
        /// Opens a tool through the toolbar function and pumps messages so that its Show completes.
        /// Single then fails if no form of that type opened, or if an earlier test left a second
        /// one open.
        /// </summary>
        static T Oeffne<T>(ubEnumFuncUserToolstrip xFunktion) where T : Form
        {
            SchedMainManager.CallFunktion(xFunktion);
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Single();
        }
        [Fact]
        public void FlowShowsTheOrderRouteBelowTheChartAndInItsOwnWindow()
        {
            // The flow layout shows the route of the clicked operation's order below the chart.
            SchedMainManager.SetLayout((int)ubEnumGrafikVariante.BalkenDurchlauf);
            SchedGanttManager.ArbgangClicked(Ag(1001, 20));
            var lDurchlauf = SchedDurchlaufManager.ManageScheduleDurchlauf;
            Assert.True(lDurchlauf.Visible);
            // The route of order 1001 runs over machines 110 and 120, one bar each, with one link
            // between the two bars.
            Assert.Equal(new[] { "110", "120" }, lDurchlauf.RessourceItems.Cast<ubDbiKostst>().Select(xF => xF.ItemKostst.KoststID.Trim()));
            Assert.Equal(2, lDurchlauf.AnzahlTimebarItems());
            Assert.Single(lDurchlauf.Links);

            // The flow in its own window is fed from the same selection.
            var lFenster = Oeffne<lanveNiaDurchlaufHolderForm>(ubEnumFuncUserToolstrip.EinzelansichtDurchlauf);
            Assert.Equal(2, SchedDurchlaufManager.ManageScheduleOwnDurchlauf.AnzahlTimebarItems());
            lFenster.Close();
            // Closing the window clears the manager's reference to the separate flow control.
            Assert.Null(SchedDurchlaufManager.ManageScheduleOwnDurchlauf);
        }

        [Fact]
        public void StructureAndResourcesOpenInTheirOwnWindowsFromTheViewMenu()
        {
            SchedMainManager.SetLayout((int)ubEnumGrafikVariante.Balken);
            // Opens the structure window through its menu item. The click on 1001/20 then fills
            // that window.
            Klick(SchedMainManager.HandleForm, "strukturToolStripMenuItem");
            var lStruktur = Application.OpenForms.OfType<lanveNiaStrukturHolderForm>().Single();
            SchedGanttManager.ArbgangClicked(Ag(1001, 20));
            // The manager's control must live in the window just opened, not in a second copy.
            Assert.Same(lStruktur, SchedStrukturManager.ManageScheduleOwnStruktur.FindForm());
            // Each bar is tagged with its order. The structure bars are expected to cover orders
            // 1001, 1002 and 1003.
            Assert.Equal(new long[] { 1001, 1002, 1003 }, SchedStrukturManager.ManageScheduleOwnStruktur.RessourceItems.SelectMany(xF => xF.GetTimebarItems())
                .Select(xF => ((ubBoBetauf)xF.Tag).Betaufnr).Distinct().OrderBy(xF => xF));
            lStruktur.Close();

            Klick(SchedMainManager.HandleForm, "ressourcengrafikToolStripMenuItem");
            var lRessourcen = Application.OpenForms.OfType<lanveNiaRessourcenHolderForm>().Single();
            // The resource graphic also opens from the menu and keeps its control in that window.
            Assert.Same(lRessourcen, schedRessourcenManager.ManageScheduleOwnRessourcen.FindForm());
            // the resource group row 300, then its fixture 310 with the two milling operations that clamp in it
            var lZeilen = schedRessourcenManager.ManageScheduleOwnRessourcen.RessourceItems.Cast<ubDbiKostst>().ToList();
            Assert.Equal(new[] { "300", "310" }, lZeilen.Select(xF => xF.ItemKostst.KoststID.Trim()));
            // The two operations are sorted by order number, so 1001/20 comes before 1002/10.
            Assert.Equal(new[] { Ag(1001, 20), Ag(1002, 10) }, lZeilen[1].GetTimebarItems().Select(xF => ((ubBoRessource)xF.Tag).ArbeitsgangItem).OrderBy(xF => xF.BetaufItem.Betaufnr));
            lRessourcen.Close();
        }

        [Fact]
        public void OverallViewShowsEachOrderAsOneBarGroupedByTheSetting()
        {
            // The grouping is set before the layout is switched, so the rows are built with it.
            SettingsHelper.ExtSetting.GesamtansichtGruppierung = "Status_LG";
            SchedMainManager.SetLayout((int)ubEnumGrafikVariante.BalkenGesamtansicht);
            var lZeilen = schedGesamtansichtManager.ManageScheduleGesamtansicht.Items.Cast<ubDbiRessourceItem>().ToList();
            // Overall-view bars are tagged with their order, not with an operation.
            var lBalken = lZeilen.SelectMany(xF => xF.TimeBars.Cast<Dbi.WinControl.Schedule.dbiTimeBarItem>()).ToList();
            // the production orders and the shipping orders of 5001/1 and 5002/1
            Assert.Equal(new long[] { 1001, 1002, 1003, 50010001, 50020001 }, lBalken.Select(xF => ((ubBoBetauf)xF.Tag).Betaufnr).OrderBy(xF => xF));
            // The value in column 1 of each row must add up to the number of bars, with every bar
            // counted once.
            Assert.Equal(lBalken.Count, lZeilen.Sum(xF => (int)xF[1]));
            var lBa1001 = lBalken.Single(xF => ((ubBoBetauf)xF.Tag).Betaufnr == 1001);
            // An order's bar runs from the start of its first operation to the end of its last.
            Assert.Equal(Ag(1001, 10).StartTermin, lBa1001.Start);
            Assert.Equal(Ag(1001, 20).EndeTermin, lBa1001.End);
        }

        [Fact]
        public void MountainShowsTheDailyLoadOfTheChosenMachine()
        {
            // With no group set, only machine 120 is loaded, which gives a single resource row.
            schedGebirgeManager.RefKostgru = null;
            schedGebirgeManager.RefKostst = Kostst("120");
            schedGebirgeManager.LoadGebirgeItems();
            var lBalken = schedGebirgeManager.ManageScheduleGebirge.RessourceItems.Single().GetTimebarItems();
            Assert.NotEmpty(lBalken);
            // Each daily bar must start inside the time of some operation on 120, counted from
            // midnight of that operation's start day to its end.
            Assert.All(lBalken, xF => Assert.Contains(DataStoreManager.ArbeitsgangList, xA => xA.KoststItem.KoststID.Trim() == "120" && xA.StartTermin.Date <= xF.Start && xA.EndeTermin >= xF.Start));
        }

        [Fact]
        public void StrategicPlanningComparesCapacityAndDemandPerMonth()
        {
            using (var lForm = new lanveNiaStrategischeKapaPlanung())
            {
                // Berechnen fills the grid. Its data rows are read by reflection, and every row
                // must have positive capacity.
                lForm.Berechnen();
                var lTabelle = Feld<DataGridView>(lForm, "_Zeitraeume");
                var lZeilen = ((System.Collections.IList)lTabelle.DataSource).Cast<object>().ToList();
                Assert.NotEmpty(lZeilen);
                Assert.All(lZeilen, xF => Assert.True((double)xF.GetType().GetProperty("Kapazitaet").GetValue(xF) > 0));
            }
        }

        [Fact]
        public void ShiftPlannerAssignsStaffToAShiftAndWritesItToTheCalendar()
        {
            var lKostst = Kostst("210");
            // The planning horizon of the cost center is set before the planner is opened.
            lKostst.Schichtplanungszeithorizont = 2;
            using (var lForm = new lanveNiaSchichtplaner())
            {
                // Takes the first shift that starts after today.
                var lSchicht = SchedSchichtplanerManager.Schichten(lKostst).First(xF => xF.Beginn.Date > DateTime.Today);
                // Single expects exactly one staff member on cost center 210.
                SchedSchichtplanerManager.Zuordnen(lKostst, lSchicht, SchedSchichtplanerManager.Personal(lKostst).Single());
                // The bar of that shift shows the staff number, a colon and the name.
                Assert.Equal("1: Max Mustermann", SchedSchichtplanerManager.ManageScheduleSchichtplaner.RessourceItems.SelectMany(xF => xF.GetTimebarItems())
                    .First(xF => xF.Tag == lSchicht).Text);
                // The assignment must reach kalend2 as the row of the STANDARD calendar for that
                // date and shift number, with staff number 1 in persnr1.
                var lZeile = new QueryManager().GetDatatableByQuery("SELECT datum, schicht, persnr1 FROM kalend2 WHERE kalname = 'STANDARD'").Rows.Cast<DataRow>()
                    .Single(xF => (DateTime)xF["datum"] == lSchicht.Beginn.Date && xF["schicht"].ToString().Trim() == lSchicht.Schicht.Schichtnr.Trim());
                Assert.Equal(1, Convert.ToInt32(lZeile["persnr1"]));
            }
        }

        [Fact]
        public void CalendarToolsGenerateShiftsThatSaveWritesToTheErp()
        {
            // Generates a year two ahead of today. The rows of that year are counted after saving.
            var lJahr = DateTime.Today.Year + 2;
            var lSchicht = DataStoreManager.SchichtList.First(xF => xF.Schichtnr.Trim() == "1");
            var lTag = new Tagestemplate { Schicht = lSchicht, Kapazitaet = 8 };
            // Each weekday gets shift 1 with capacity 8. Saturday and Sunday get empty templates,
            // which are expected to produce no positions.
            var lWoche = new Wochentemplate { Montag = lTag, Dienstag = lTag, Mittwoch = lTag, Donnerstag = lTag, Freitag = lTag, Samstag = new Tagestemplate(), Sonntag = new Tagestemplate() };
            var lKalender = DataStoreManager.KalenderList.Where(xF => xF.KalenderName.Trim() == "STANDARD").ToList();
            // GenerateKalender returns the number of positions it creates.
            var lNeu = new KalenderVerwaltungsTools().GenerateKalender(lJahr, lJahr, lKalender, lWoche);
            // DayOfWeek % 6 is 0 only for Sunday (0) and Saturday (6), so the count is the
            // weekdays of the year. A 365-day year that starts on a Thursday gives 261.
            Assert.Equal(Enumerable.Range(0, DateTime.IsLeapYear(lJahr) ? 366 : 365).Count(xF => (int)new DateTime(lJahr, 1, 1).AddDays(xF).DayOfWeek % 6 != 0), lNeu);

            var lForm = Oeffne<lanveNiaKalenderverwaltung>(ubEnumFuncUserToolstrip.Kalenderverwaltung);
            // Saving through the calendar management menu writes the generated positions to
            // kalend2.
            Klick(lForm, "speichernToolStripMenuItem");
            lForm.Close();
            var lGeschrieben = new QueryManager().GetDatatableByQuery("SELECT datum, kapazitaet FROM kalend2 WHERE kalname = 'STANDARD'").Rows.Cast<DataRow>()
                .Where(xF => ((DateTime)xF["datum"]).Year == lJahr).ToList();
            Assert.Equal(lNeu, lGeschrieben.Count);
            // After saving, no position of the calendar may still be flagged as new.
            Assert.DoesNotContain(lKalender[0].KalenderPos, xF => xF.IsNew);
        }

        [Fact]
        public void CalendarEntryDialogKeepsAFractionalCapacity()
        {
            // A capacity of 7.5 checks that confirming the dialog keeps the fraction.
            var lPosition = new BRIRITOR.Majesty.Terminierung.BusinessObjects.BOTerminierungKalenderPositionen { Schicht = DataStoreManager.SchichtList.First(), Kapazitaet = 7.5 };
            using (var lForm = new lanveNiaKalenderverwaltungEigenschaften(lPosition))
            {
                lForm.Show();
                Klick(lForm, "tsOK");
            }
            Assert.Equal(7.5, lPosition.Kapazitaet);
        }

        [Fact]
        public void ApsDesiredDateOptionChosenLastStaysOnAndSwitchesTheOtherOff()
        {
            var lAps = SettingsHelper.ExtSetting.ApsSettings;
            // Keeps all three flags so that finally can restore them whatever the outcome.
            var lVorher = (lAps.BaWunschterminGleichberechtigtZuKDLiefertermin, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio2, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio3);
            (lAps.BaWunschterminGleichberechtigtZuKDLiefertermin, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio2, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio3) = (false, true, false);
            try
            {
                using (var lForm = new lanveNiaAdvancedPlanningSystem())
                {
                    // Checking the first option must uncheck Prio2, on the form and in the
                    // settings object alike.
                    Feld<CheckBox>(lForm, "chkBaWunschterminGleichberechtigtZuKDLiefertermin").Checked = true;
                    Assert.Equal((true, false), (Feld<CheckBox>(lForm, "chkBaWunschterminGleichberechtigtZuKDLiefertermin").Checked, Feld<CheckBox>(lForm, "chkBaWunschterminGleichberechtigtZuKDLieferterminPrio2").Checked));
                    Assert.Equal((true, false), (lAps.BaWunschterminGleichberechtigtZuKDLiefertermin, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio2));
                }
            }
            finally
            {
                (lAps.BaWunschterminGleichberechtigtZuKDLiefertermin, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio2, lAps.BaWunschterminGleichberechtigtZuKDLieferterminPrio3) = lVorher;
            }
        }

        [Fact]
        public void SimulationCopiesMovedBarsIntoThePlanOnlyWhenAdopted()
        {
            var lForm = Oeffne<lanveNiaSimulation>(ubEnumFuncUserToolstrip.Simulation);
            var lAg = Ag(1002, 10);
            var lVorher = lAg.StartTermin;
            // Loads the bars of 1002/10's machine into a throwaway panel, so that the simulation
            // has its own chart row.
            lForm.RefSimulationsManager.SchedSimulationGanttManager.LoadBalken(lAg.KoststItem, 0, new Panel());
            var lZeile = (ubDbiKostst)lForm.RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items[0];
            var lBalken = lZeile.TimeBars.Cast<ubDbiArbgang>().Single(xF => xF.Tag == lAg);
            // Moving the simulated bar by two days must leave the real operation unchanged until
            // the result is adopted.
            lBalken.Start = lVorher.AddDays(2);
            Assert.Equal(lVorher, lAg.StartTermin);
            // Adopting copies the moved date into the plan and closes the simulation form.
            Klick(lForm, "tsSimulationUebernehmen");
            Assert.Equal(lVorher.AddDays(2), lAg.StartTermin);
            Assert.True(lForm.IsDisposed);
        }

        [Fact]
        public void GapSimulationQueuesTheOperationsOfTheMachineOneAfterAnotherFromNowOn()
        {
            var lForm = Oeffne<lanveNiaSimulation>(ubEnumFuncUserToolstrip.Simulation);
            // Machine nodes can be roots or children, so both levels are searched for the node
            // tagged with cost center 120.
            var lMaschinen = Feld<lanveNiaMaschinenTreeView>(lForm, "lanveNiaMaschinenAuswahl").refTreeview.Nodes.Cast<TreeNode>();
            lMaschinen.SelectMany(xF => xF.Nodes.Cast<TreeNode>()).Concat(lMaschinen).First(xF => (xF.Tag as ubBoKostst)?.KoststID.Trim() == "120").Checked = true;
            var lArten = Feld<TreeView>(lForm, "tvSimulationsauswahl");
            // The kind of simulation is chosen by the enum value stored in the node's Tag.
            lArten.SelectedNode = lArten.Nodes.Cast<TreeNode>().Single(xF => (ubEnumSimulationsArten)xF.Tag == ubEnumSimulationsArten.Lückensimulation);
            // The machine has no running operation, so its first one (1002/10) is the reference: it keeps its place and the others are queued behind it from now on.
            var lSimuliert = lForm.RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList;
            // The earliest allowed start lies one minute before now, to absorb the time that
            // passes until the simulation starts.
            var (lErster, lJetzt) = (lSimuliert[0], DateTime.Now.AddMinutes(-1));
            var (lAlterStart, lAltesEnde) = (lErster.StartTermin, lErster.EndeTermin);
            Klick(lForm, "tsStartSimulation");
            // The run is finished once the output text contains "Beendet".
            Warte(() => lForm.RefSimulationsManager.AusgabeTextBox.Text.Contains("Beendet"));

            Assert.Equal(1002, lErster.BetaufItem.Betaufnr);
            // The first operation is the reference and keeps both its start and its end.
            Assert.True(lErster.StartTermin == lAlterStart && lErster.EndeTermin == lAltesEnde);
            var lFolge = lSimuliert.OrderBy(xF => xF.StartTermin).ToList();
            // After sorting by start, every later operation starts no earlier than that moment and
            // has a positive length.
            Assert.All(lFolge.Skip(1), xF => Assert.True(xF.StartTermin >= lJetzt && xF.EndeTermin > xF.StartTermin));
            // Zip pairs each operation with the one before it, so no two of them may overlap.
            Assert.All(lFolge.Skip(1).Zip(lFolge, (xF, xVorher) => xF.StartTermin >= xVorher.EndeTermin), Assert.True);
            lForm.Close();
        }

        [Fact]
        public void PoolPlannerShowsTheGroupOfTheMachineInThePoolWindow()
        {
            // Opens the pool planner for machine 120. The manager registers the form statically.
            var lForm = new lanveNiaPoolplaner(Kostst("120"));
            lForm.Show();
            Application.DoEvents();
            Assert.Same(lForm, SchedPoolplanerManager.PoolplanerForm);
            // The pool shows machine 120's group, which consists of 110 and 120.
            Assert.Equal(new[] { "110", "120" }, SchedPoolplanerManager.ManageSchedulePoolplaner.RessourceItems.Cast<ubDbiKostst>()
                .Select(xF => xF.ItemKostst.KoststID.Trim()).OrderBy(xF => xF));
            Assert.Contains(SchedPoolplanerManager.ManageSchedulePoolplaner.RessourceItems.SelectMany(xF => xF.GetTimebarItems()), xF => xF.Tag == Ag(1002, 10));
            lForm.Close();
            // Closing the form clears the static reference again.
            Assert.Null(SchedPoolplanerManager.PoolplanerForm);
        }

        [Fact]
        public void PoolPlannerDropReschedulesTheDraggedItemAndNotTheOneSelectedBefore()
        {
            var (lGezogen, lGewaehlt) = (Ag(1001, 20), Ag(1002, 10));
            // Snapshot of start, end, machine and status of every operation. The drop changes
            // shared plan data, so finally puts all of it back.
            var lPlan = DataStoreManager.ArbeitsgangList.ToDictionary(xF => xF, xF => (xF.StartTermin, xF.EndeTermin, xF.KoststItem, xF.ArbeitsgangStatus));
            var lForm = new lanveNiaPoolplaner(Kostst("120"));
            lForm.Show();
            Application.DoEvents();
            try
            {
                var lPool = Feld<lanveNiaPoolplanerControl>(lForm, "_Pool");
                // Every pool is a grid in a private dictionary, and each row of a grid is a pool
                // item holding a list of operations.
                var lGrids = Feld<System.Collections.Generic.Dictionary<int, lanveNiaPoolplanerControlItem>>(lPool, "_PoolplanerControlItemDictionary").Values.Select(xF => xF.PoolplanerControlItemDataGrid).ToList();
                var lItems = lGrids.SelectMany(xF => xF.RefList.Cast<ubBoPoolItem>()).ToList();
                // 1002/10 was selected earlier; 1001/20 is dragged onto the last pool
                lPool.CurrentSelectedPoolItem = lItems.First(xF => xF.ArbeitsgangListe.Contains(lGewaehlt));
                var lZiel = lGrids.Last();
                // The target grid's Tag holds that pool's date.
                var lTag = (DateTime)lZiel.Tag;
                ((EventHandler)typeof(lanveNiaBrowseGrid).GetField("ItemDragDropEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lZiel))
                    .Invoke(lZiel, new lanveNiaBrowseGrid.ubItemDragDropEventArgs { DragDropItem = new BrowseBODragDrop { RefBrowseBO = lItems.First(xF => xF.ArbeitsgangListe.Contains(lGezogen)) } });
                // The dragged operation must start on or after the target pool's date, while the
                // selected one keeps its start.
                Assert.True(lGezogen.StartTermin >= lTag);
                Assert.Equal(lPlan[lGewaehlt].StartTermin, lGewaehlt.StartTermin);
            }
            finally
            {
                foreach (var lEintrag in lPlan) (lEintrag.Key.StartTermin, lEintrag.Key.EndeTermin, lEintrag.Key.KoststItem, lEintrag.Key.ArbeitsgangStatus) = lEintrag.Value;
                lForm.Close();
            }
        }

        [Fact]
        public void HelpdeskShowsTheLocalDocumentItIsAskedFor()
        {
            // The helpdesk looks for documents in a Dokus folder under the program's base
            // directory. The test creates one with an index page.
            var lOrdner = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dokus");
            Directory.CreateDirectory(lOrdner);
            File.WriteAllText(Path.Combine(lOrdner, "index.html"), "<html><body><h1>Leitstand</h1><p>Erste Schritte</p></body></html>");
            try
            {
                using (var lForm = new lanveNiaHelpdesk("index.html", "http://docs.example/Dokus/index.html"))
                    Assert.Equal(Path.Combine(lOrdner, "index.html"), lForm.AktuellesDokument);
                using (var lForm = new lanveNiaHelpdesk(string.Empty, "http://docs.example/Dokus/Produktionsplanung_APS.pdf"))
                    Assert.Null(lForm.AktuellesDokument);
            }
            finally
            {
                // Removes the folder with its contents, so that no later test finds the page.
                Directory.Delete(lOrdner, true);
            }
        }
    }
}
