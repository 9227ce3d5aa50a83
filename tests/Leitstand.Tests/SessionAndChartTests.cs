/*
 * Drives the main window and its dialogs on the sample plant through their controls, menus and
 * manager entry points, then checks the settings, in-memory data store lists and ERP tables. The
 * window comes from the class fixture, so one instance is shared by every test here, and xUnit
 * runs the tests of one class one after another. Settings, manager fields and data store lists are
 * static and shared too, so most tests that change them restore them in a finally block. The tests
 * rely on no particular order among themselves.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.KalenderverwaltungsControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Start, session and chart jobs of the main window on the sample plant, as the user reaches them.</summary>
    public class SessionAndChartTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// Taken from the fixture, so each test sees the same window and whatever state earlier
        /// tests left in it.
        /// </summary>
        readonly GrafRessource _Form;

        public SessionAndChartTests(Hauptfenster xFenster) => _Form = xFenster.Form;

        /// <summary>
        /// Searches only the top-level ToolStripMenuItem entries by exact text, and First throws
        /// when none matches; nested entries such as the bar height values are reached through
        /// DropDownItems by the caller.
        /// </summary>
        static ToolStripMenuItem Eintrag(ToolStrip xMenue, string xText) => xMenue.Items.OfType<ToolStripMenuItem>().First(xF => xF.Text == xText);

        [Fact]
        public void SetupWizardTakesTheVfpFoldersOnlyWhenClientAndDataFolderAreValid()
        {
            // A fresh folder named by a GUID in "N" format (32 hex digits, no hyphens), so
            // repeated or parallel runs never share files.
            var lOrdner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Only the names of these files and folders matter to the check, so the files are
            // written empty.
            Directory.CreateDirectory(Path.Combine(lOrdner, "M07"));
            File.WriteAllText(Path.Combine(lOrdner, "MAJESTY2.EXE"), "");
            File.WriteAllText(Path.Combine(lOrdner, "M07", "MAJESTY.DBC"), "");
            var lSetting = new mainSetting();
            using (var lWizard = new lanveNiaSettingsStartupWizard { RefMainSetting = lSetting })
            {
                lWizard.Show();
                var lWeiter = Feld<Button>(lWizard, "cmdWeiter");
                // Three clicks on Weiter reach the VFP folder page; with no paths entered the
                // wizard must stay open and show the validity label.
                for (var i = 0; i < 3; i++) lWeiter.PerformClick();
                Assert.True(lWizard.Visible && Feld<Label>(lWizard, "lblVfpClientverzvalid").Visible);
                Feld<TextBox>(lWizard, "txtVFPClientPath").Text = lOrdner;
                Feld<TextBox>(lWizard, "txtVFPDBFSPath").Text = Path.Combine(lOrdner, "M07");
                // With a valid client folder and data folder, the fourth click is expected to
                // close the wizard.
                lWeiter.PerformClick();
                Assert.False(lWizard.Visible);
            }
            // The folder is removed before the assertion, which shows the setting keeps the values
            // it took and does not read the folder again.
            Directory.Delete(lOrdner, true);
            // DBFSID receives only the last folder name, "M07", while ClientPath keeps the full
            // path and the VFP source is switched on.
            Assert.Equal((lOrdner, "M07", true), (lSetting.ClientPath, lSetting.DBFSID, lSetting.MajestyVFPAktiv));
        }

        [Fact]
        public void ClientChoiceOffersTheDataPathAndTheClientsOfTheList()
        {
            // Both folders differ, so the assertion on SelectedMandant shows which of the two
            // values the choice returns: the data folder.
            var lZweiter = new ubBoMandant { DBFSVerzeichnis = "/daten/M02", InstallVerzeichnis = "/client2" };
            SettingsHelper.MainSetting.MandantenListe.Add(lZweiter);
            try
            {
                using (var lWahl = new lanveNiaMandwahl())
                {
                    lWahl.Show();
                    var lListe = Feld<ListBox>(lWahl, "lstMandanten");
                    // After adding one client the list must hold exactly two entries, with the
                    // added client at index 1.
                    Assert.Equal(2, lListe.Items.Count);
                    lListe.SelectedIndex = 1;
                    Feld<Button>(lWahl, "cmdOk").PerformClick();
                    Assert.Equal("/daten/M02", lWahl.SelectedMandant);
                }
            }
            finally
            {
                // Removed in finally, so the shared client list is back to its former content even
                // if an assertion fails.
                SettingsHelper.MainSetting.MandantenListe.Remove(lZweiter);
            }
        }

        [Fact]
        public void DistributedSettingsAreTakenOverOnceAndTheirFileRemoved()
        {
            var lUser = SettingsHelper.ActualUserName;
            // Replace removes every occurrence of "M01" from the data source path; the per-user
            // file sits in LeitstandDotNetSettings beside the client folders.
            var lDatei = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace("M01", ""), "LeitstandDotNetSettings", $"lanveNiaExtsettingsM01~{lUser}.xml");
            SettingsHelper.ExtSetting.WorkflowVorbelegungZusatztage = 11;
            SettingsHelper.SetExternalSetting2XML(false);
            // The user's file holding 11 is copied as the ".distribute" file; the user file itself
            // is then rewritten with 3.
            File.Copy(lDatei, lDatei + ".distribute", true);
            SettingsHelper.ExtSetting.WorkflowVorbelegungZusatztage = 3;
            SettingsHelper.SetExternalSetting2XML(false);

            // Loading with the flag true takes the distributed value 11 over and deletes the
            // ".distribute" file, as the next assertion checks.
            Assert.Equal(11, SettingsHelper.LoadExternalSettingFromXML(lUser, true).WorkflowVorbelegungZusatztage);
            Assert.False(File.Exists(lDatei + ".distribute"));
            // A later load with the flag false reads the user file again and returns 3, so the
            // distributed value is applied just once.
            Assert.Equal(3, SettingsHelper.LoadExternalSettingFromXML(lUser, false).WorkflowVorbelegungZusatztage);
        }

        [Fact]
        public void RefreshAddsAMachineTheErpChangedSinceTheLoad()
        {
            // Set so the refresh checks the KOSTST area; cleared in finally so later refreshes of
            // other tests are unaffected.
            VfpDataHandler.AendstampBereiche = "KOSTST";
            try
            {
                // The machine is written straight into the ERP table, so only the refresh button
                // can bring it into the loaded data.
                Ausfuehren("INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, anzres, maxauslast, maschplan, aendstamp) VALUES ('130', 100, 'Schleifmaschine', 'STANDARD', 16, 1, 100, .T., '999999999999')");
                Feld<ToolStripSplitButton>(_Form, "toolStripButtonRefresh").PerformButtonClick();
                Assert.Contains(DataStoreManager.KostenstellenList, xF => xF.KoststID.Trim() == "130");
            }
            finally
            {
                VfpDataHandler.AendstampBereiche = string.Empty;
                // Dropped from the in-memory list so other tests see the machines they expect.
                DataStoreManager.KostenstellenList.RemoveAll(xF => xF.KoststID.Trim() == "130");
            }
        }

        [Fact]
        public void ExitWithUnsavedChangesAsksAndCancelKeepsTheWindow()
        {
            SchedMainManager.DatenVeraendert = true;
            // The question shown on exit is closed without an answer, which the exit path must
            // treat as cancel.
            Antworten(xF => xF.Close());
            Feld<ToolStripItem>(_Form, "beendenToolStripMenuItem1").PerformClick();
            Assert.False(_Form.IsDisposed);
            Assert.True(_Form.Visible);
            // Reset so no later close of the window asks again.
            SchedMainManager.DatenVeraendert = false;
        }

        [Fact]
        public void ProfileChoiceLoadsTheSettingsOfTheOtherProfile()
        {
            var lEigenes = SchedMainManager.CurrentProfile;
            SettingsHelper.ActualUserName = "meister";
            SettingsHelper.ExtSetting.SuchfeldWidth = 333;
            SettingsHelper.SetExternalSetting2XML(false);
            // Reloading the own profile's settings means the 333 checked below can only come from
            // the file saved under "meister".
            SettingsHelper.LoadExternalSettingFromXML(lEigenes, false);
            var lProfil = Feld<ToolStripDropDownButton>(_Form, "tsProfil");
            // Fills the drop-down with the profiles found; Single below throws when "meister" is
            // missing or listed twice.
            SchedMainManager.LoadProfiles(lProfil);

            lProfil.DropDownItems.Cast<ToolStripItem>().Single(xF => xF.Text == "meister").PerformClick();
            // One tuple covers the current profile, the caption of the profile button and the
            // setting loaded from that profile's file.
            Assert.Equal(("meister", "meister", 333), (SchedMainManager.CurrentProfile, lProfil.Text, SettingsHelper.ExtSetting.SuchfeldWidth));

            lProfil.DropDownItems.Cast<ToolStripItem>().Single(xF => xF.Text == lEigenes).PerformClick();
            // Switching back restores the own user name, which the other tests need.
            Assert.Equal(lEigenes, SettingsHelper.ActualUserName);
        }

        [Fact]
        public void ClickedBarIsShownInTheToolbarWithItsRouteInTheFlowChart()
        {
            var lAg = Ag(1001, 20);
            SchedGanttManager.ArbgangClicked(lAg);
            // The toolbar shows the clicked operation as "AG: order / position".
            Assert.Equal("AG: 1001 / 20", Feld<ToolStripItem>(_Form, "tsSelectedAG").Text);
            // The flow chart must hold exactly both operations of order 1001; they are sorted
            // because the order of bars across its resources is not checked.
            Assert.Equal(new[] { "1001/10", "1001/20" }, SchedDurchlaufManager.ManageScheduleDurchlauf.RessourceItems.SelectMany(xF => xF.GetTimebarItems())
                .Select(xF => (ubBoArbeitsgang)xF.Tag).Select(xF => $"{xF.BetaufItem.Betaufnr}/{xF.Arbposnr}").OrderBy(xF => xF));
        }

        [Fact]
        public void TooltipOfABarFollowsTheTemplateAndClosesWhenTheMouseLeaves()
        {
            // Bracketed property paths are replaced by the values of the bar's operation, so order
            // 1003, position 10 gives "BA 1003 Pos. 10".
            SettingsHelper.ExtSetting.ToolTip = "BA [BetaufItem.Betaufnr] Pos. [Arbposnr]";
            var lGantt = SchedGanttManager.ManageScheduleGantt;
            var lBalken = SchedGanttManager.GetDbiObject(Ag(1003, 10).dbiRefArbgang);
            // The private static tooltip box is read by reflection; it is null while no tooltip is
            // open.
            var lBox = typeof(SchedGanttManager).GetField("_ToolTipBox", BindingFlags.NonPublic | BindingFlags.Static);
            // Chart coordinates are turned into visible ones by subtracting the scroll offsets,
            // e.g. a bar at X 500 with horizontal scroll 200 is hit at client X 300.
            void Maus(int x, int y) =>
                Rufe(lGantt.GanttGraph, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x - lGantt.HorizontalScrollValue, y - lGantt.VerticalScrollValue, 0));
            // Groups are expanded and the graph redrawn first so the bar's position is current
            // before the mouse is placed.
            SchedGanttManager.ExpandKostgru(true);
            lGantt.RefreshGraphs();
            // One pixel inside the bar's top-left corner.
            Maus(lBalken.GraphStartPosition.X + 1, lBalken.GraphStartPosition.Y + 1);
            Assert.Equal("BA 1003 Pos. 10", ((Control)lBox.GetValue(null)).Text);
            // 200 pixels left of the bar in the same row; leaving the bar must close the box and
            // clear the field.
            Maus(lBalken.GraphStartPosition.X - 200, lBalken.GraphStartPosition.Y + 1);
            Assert.Null(lBox.GetValue(null));
        }

        [Fact]
        public void DetailsOfABarOpenTheOperationDialogForDisplay()
        {
            var lAg = Ag(1003, 10);
            SchedGanttManager.ArbgangClicked(lAg);
            lanveNiaArbgang lDialog = null;
            // The dialog is kept for the assertion and closed at once so the test does not block.
            Antworten(xF => { lDialog = (lanveNiaArbgang)xF; xF.Close(); });
            Eintrag(ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg), TextRessource.Detailsanzeige).PerformClick();
            // Caption and mode show the operation is opened in display mode.
            Assert.Equal(("Arbeitsgang 1003 / 10", BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangDetail.DetailAnzeigeModus), (lDialog.Text, lDialog.Modus));
        }

        [Fact]
        public void SelectedBarsOfAMachineAreChainedOneAfterTheOther()
        {
            var (lErster, lZweiter) = (Ag(1002, 10), Ag(1001, 20));
            var lGantt = SchedGanttManager.ManageScheduleGantt;
            // Cleared first so only these two bars are selected, in this order: 1002/10, then
            // 1001/20.
            lGantt.SelectedTimebars.Clear();
            foreach (var lAg in new[] { lErster, lZweiter })
                lGantt.SelectedTimebars.Add(new SelectedTimebarItem { TimebarItem = SchedGanttManager.GetDbiObject(lAg.dbiRefArbgang) });
            SchedGanttManager.ArbgangClicked(lZweiter);
            Eintrag(ContextMenuManager.GetSchedGanttTimeBarContextMenu(lZweiter), TextRessource.AusgewaehlteArbeitsgaengeAneinanderReihen).PerformClick();
            // Cleared again so later tests start without a selection.
            lGantt.SelectedTimebars.Clear();
            // Chaining must place the second selected operation at or after the end of the first.
            Assert.True(lZweiter.StartTermin >= lErster.EndeTermin);
        }

        [Fact]
        public void StepButtonsWalkThroughTheOperationsOfTheSelectedOrder()
        {
            var lNaechster = Feld<ToolStripItem>(_Form, "nächsterArbeitsgangToolStripMenuItem");
            // Selects operation 1001/10, which has a successor, so the next button must be
            // enabled.
            _Form.Skiphandling(Ag(1001, 10));
            Assert.True(lNaechster.Enabled);
            lNaechster.PerformClick();
            Assert.Equal("AG: 1001 / 20", Feld<ToolStripItem>(_Form, "tsSelectedAG").Text);
            // Position 20 is the last operation of order 1001, so the next button turns disabled.
            Assert.False(lNaechster.Enabled);
            Feld<ToolStripItem>(_Form, "ersterArbeitsgangToolStripMenuItem").PerformClick();
            Assert.Equal("AG: 1001 / 10", Feld<ToolStripItem>(_Form, "tsSelectedAG").Text);
        }

        [Fact]
        public void BarHeightChosenInTheStyleMenuIsKeptAndApplied()
        {
            var lAg = Ag(1002, 10);
            var lStil = Eintrag(ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg), TextRessource.StyleEinstellungen);
            // The menu path is style settings, then bar height, then the value "35".
            lStil.DropDownItems.OfType<ToolStripMenuItem>().First(xF => xF.Text == TextRessource.Balkenhoehe).DropDownItems.OfType<ToolStripItem>().First(xF => xF.Text == "35").PerformClick();
            Assert.Equal(35, SettingsHelper.IntSetting.BalkenHeight);
            // The height is stored in the settings and also applied to the bar already drawn.
            Assert.Equal(35, SchedGanttManager.GetDbiObject(lAg.dbiRefArbgang).Height);
        }

        [Fact]
        public void ChartsKeepTheirDefaultBarFontWhenTheStoredBarFontHasNoSize()
        {
            var lAlt = SettingsHelper.IntSetting.BalkenFont;
            // A stored font of size 0 is taken as not set.
            SettingsHelper.IntSetting.BalkenFont = new FontSetting { FontName = "Tahoma", FontSize = 0 };
            try
            {
                using (var lKalender = new ubDbiScheduleGanttKalenderverwaltungDetailansicht())
                    Assert.Equal(lKalender.Font, lKalender.TimeBarFont);
                using (var lPanel = new SplitContainer())
                using (var lGantt = new ubDbiScheduleGantt().GetScheduleGantt(lPanel.Panel1))
                    Assert.Null(lGantt.TimebarItemFont);
            }
            finally
            {
                // Restored in finally so later charts get the font they had.
                SettingsHelper.IntSetting.BalkenFont = lAlt;
            }
        }

        [Fact]
        public void IstAdjustmentStartsTheMachinesPlanNoEarlierThanNow()
        {
            SchedGanttManager.ClickedKostst = (ubDbiKostst)GanttZeile("120");
            // Without a machine group the adjustment acts on the clicked machine alone.
            SchedGanttManager.ClickedKostgru = null;
            SchedGanttManager.TsMenuItemIstAnpassungClick(null, EventArgs.Empty);
            // Now is read after the click, so the 5-minute margin covers the time the adjustment
            // took; with no operations on machine 120 Assert.All passes on the empty list.
            Assert.All(DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID.Trim() == "120"), xF => Assert.True(xF.StartTermin >= DateTime.Now.AddMinutes(-5)));
        }

        [Fact]
        public void ConsistencyAutomationMovesTheSuccessorsBehindTheMachinesOperation()
        {
            var (lVorgaenger, lNachfolger) = (Ag(1001, 10), Ag(1001, 20));
            // The successor is placed one day before its predecessor starts, so the automation has
            // something to move.
            lNachfolger.StartTermin = lVorgaenger.StartTermin.AddDays(-1);
            lNachfolger.EndeTermin = lNachfolger.StartTermin.AddHours(2);
            SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.NurDieNachfolgenden;
            SchedGanttManager.ClickedKostst = (ubDbiKostst)GanttZeile("110");
            SchedGanttManager.ClickedKostgru = null;
            var lJetzt = DateTime.Now;
            SchedGanttManager.TsMenuItemKonsistenzautomatikClick(null, EventArgs.Empty);
            // The move is awaited by condition rather than checked at once.
            Warte(() => lNachfolger.StartTermin >= lVorgaenger.EndeTermin, 200);
            SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = default;
            // behind the predecessor's end, or at the click where that end has passed: nothing is planned into the past
            Assert.Equal(lVorgaenger.EndeTermin > lJetzt ? lVorgaenger.EndeTermin : lJetzt, lNachfolger.StartTermin, TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void ConsistencyAutomationWithoutCandidatesAddsNoEmptyUndoStep()
        {
            // An empty candidate list, so the automation finds nothing to move.
            new BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Konsistenzautomatik().DoKonsistenzautomatik(new System.Collections.Generic.List<ubBoArbeitsgang>(), true, false);
            // Waits until the waiting window is gone before the undo list is read.
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any(), 200);
            // A run without candidates must not leave a null entry in the undo list.
            Assert.DoesNotContain(null, SchedGanttManager.UndoList);
        }

        [Fact]
        public void PreparedOperationWithoutQuantityShowsTheMachineCaptionWithoutPercent()
        {
            var lAg = Ag(1002, 10);
            var (lZustand, lMenge) = (lAg.Zustand, lAg.Menge);
            var lFraese = Maschine("120");
            (lAg.Zustand, lAg.Menge) = (BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Ruesten, 0);
            try
            {
                // Recomputes the machine's state and caption from its operations.
                CheckMaschinenStatus.CheckMaschinenZustandStartUp(lFraese, lFraese.ItemKostst);
                // The caption must be exactly the template's expression, with no percent added.
                Assert.Equal(BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip.ToolTipHelper.GetLogicalExpression(lFraese.ItemKostst, SettingsHelper.ExtSetting.KoststTextGantt), lFraese.Text);
            }
            finally
            {
                (lAg.Zustand, lAg.Menge) = (lZustand, lMenge);
            }
        }

        [Fact]
        public void FaultOfAMachineIsSavedAndDeletedInTheErp()
        {
            using (var lForm = new lanveNiaWartung(Kostst("110")))
            {
                lForm.Show();
                // An end two days ahead is stored as 2 days of downtime, so the table holds "2".
                Feld<DateTimePicker>(lForm, "dtStoerungBis").Value = DateTime.Today.AddDays(2);
                Feld<TextBox>(lForm, "txtBemerkung").Text = "Spindel";
                Feld<ToolStripItem>(lForm, "tsSave").PerformClick();
                Assert.Equal("2", new QueryManager().GetDatatableByQuery("SELECT stillzeit FROM kostwart WHERE kostst = '110'").Rows[0][0].ToString().Trim());

                // a second fault saved next is a new entry beside the first
                Feld<DateTimePicker>(lForm, "dtStoerungBis").Value = DateTime.Today.AddDays(5);
                Feld<TextBox>(lForm, "txtBemerkung").Text = "Lager";
                Feld<ToolStripItem>(lForm, "tsSave").PerformClick();
                // Sorted, since the order of entries in the list is not checked.
                Assert.Equal(new[] { "Lager", "Spindel" }, DataStoreManager.WartungsListe.Where(xF => xF.KoststItem.KoststID.Trim() == "110").Select(xF => xF.Bemmem).OrderBy(xF => xF));

                var lGrid = Feld<lanveNiaBrowseGrid>(lForm, "lanveNiaBrowseGridWartungen").RefDataGridView;
                // Each pass deletes row 0; after the first delete the other fault becomes row 0.
                // The current cell must be a visible one.
                for (var i = 0; i < 2; i++)
                {
                    lGrid.CurrentCell = lGrid.Rows[0].Cells.Cast<DataGridViewCell>().First(xF => xF.Visible);
                    Feld<ToolStripItem>(lForm, "tsDelete").PerformClick();
                }
            }
            // Both the ERP table and the in-memory list must be empty for machine 110.
            Assert.Equal(0, new QueryManager().GetDatatableByQuery("SELECT kostst FROM kostwart WHERE kostst = '110'").Rows.Count);
            Assert.DoesNotContain(DataStoreManager.WartungsListe, xF => xF.KoststItem.KoststID.Trim() == "110");
        }

        [Fact]
        public void EditedFaultLeavesAnotherFaultOfTheSameDayAsItWas()
        {
            foreach (var (lTage, lText) in new[] { (2, "Spindel"), (5, "Lager") })
                VfpDataHandler.ManageWartungsEintrag($"INSERT INTO kostwart (kostst, datum, stillzeit, bemerkung, bemmem) VALUES ('110', DATE(), {lTage}, 'STOERUNG', '{lText}')");
            // Reloaded so the form lists the rows inserted directly.
            DataStoreManager.WartungsListe = VfpDataHandler.LoadWartungen();
            try
            {
                using (var lForm = new lanveNiaWartung(Kostst("110")))
                {
                    lForm.Show();
                    var lGrid = Feld<lanveNiaBrowseGrid>(lForm, "lanveNiaBrowseGridWartungen").RefDataGridView;
                    // Single requires exactly one "Spindel" row.
                    lGrid.CurrentCell = lGrid.Rows.Cast<DataGridViewRow>().Single(xF => (xF.DataBoundItem as ubBoKoststWartung)?.Bemmem == "Spindel").Cells.Cast<DataGridViewCell>().First(xF => xF.Visible);
                    Feld<TextBox>(lForm, "txtBemerkung").Text = "Welle";
                    Feld<ToolStripItem>(lForm, "tsSave").PerformClick();
                }
                // Ordered by downtime; the edited row keeps 2 days and gets the new text, the
                // other row keeps 5 days and "Lager".
                Assert.Equal(new[] { "2 Welle", "5 Lager" }, new QueryManager().GetDatatableByQuery("SELECT stillzeit, bemmem FROM kostwart WHERE kostst = '110' ORDER BY stillzeit").Rows
                    .Cast<DataRow>().Select(xF => Convert.ToInt32(xF[0]) + " " + xF[1].ToString().Trim()));
            }
            finally
            {
                // Cleanup deletes the rows, reloads the list and recomputes fault states so the
                // machines look as before.
                VfpDataHandler.ManageWartungsEintrag("DELETE FROM kostwart WHERE kostst = '110'");
                DataStoreManager.WartungsListe = VfpDataHandler.LoadWartungen();
                CheckMaschinenStatus.CheckStoerungen();
            }
        }

        [Fact]
        public void GroupPlannedMachineShowsItsPoolInTheChartUntilThePoolsAreCleared()
        {
            var lKostst = Kostst("120");
            var lFlaeche = SchedGanttManager.ManageScheduleGantt.GanttGraph;
            // Read again on each call, since pools are created and removed while the test runs;
            // each pool sits inside a panel on the graph.
            System.Collections.Generic.List<lanveNiaGanttPool> Pools() => lFlaeche.Controls.OfType<Panel>().SelectMany(xF => xF.Controls.OfType<lanveNiaGanttPool>()).ToList();
            lKostst.Gruppenplanung = true;
            try
            {
                // Paint arguments for row 120 at (0, 40), 600 by 60 pixels on the chart graph.
                SchedGanttPoolManager.HandleGanttPools(new PaintPoolRessourceItemEventArgs(GanttZeile("120"), new System.Drawing.Point(0, 40), new System.Drawing.Size(600, 60), lFlaeche));
                Warte(() => Pools().Count > 0, 100);
                // Some cell of the pool grid must carry a pool item holding operation 1002/10.
                Assert.Contains(Pools().Single().Rows.Cast<DataGridViewRow>().SelectMany(xF => xF.Cells.Cast<DataGridViewCell>()).Select(xF => xF.Tag).OfType<ubBoPoolItem>(),
                    xF => xF.ArbeitsgangListe.Contains(Ag(1002, 10)));
            }
            finally
            {
                lKostst.Gruppenplanung = false;
                // Clearing the pools in finally must remove every pool control, as checked after.
                SchedGanttPoolManager.ClearPoolControls();
            }
            Assert.Empty(Pools());
        }
    }
}
