/*
 * Drives the main window through the shared helpers and edits list grids the way a user would: it
 * picks a row by its bound item, types or ticks a cell and checks the business object or the
 * database afterwards. The Bearbeite helper is the common edit path. The capacity test also checks
 * the day colours and the formatted values the default layouts give. The other tests cover saving
 * shipping priorities, date cells, the memo view window, CSV export, enum columns and the
 * full-text search. The main window fixture is shared across all tests, so each test closes its
 * forms and resets any setting it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>The list grids with the shipped default layouts: coloured and editable cells, date cells, table export.</summary>
    public class BrowseGridTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// The parameter only makes xUnit create the shared window fixture; the tests reach it
        /// through the statically imported helpers.
        /// </summary>
        public BrowseGridTests(Hauptfenster xFenster) => _ = xFenster;

        // Edits the cell of column xSpalte in the row whose bound item xZeile picks, as a user types or ticks it.
        static void Bearbeite(lanveNiaBrowseGrid xGrid, Func<object, bool> xZeile, string xSpalte, object xWert)
        {
            // Every edit goes through the inner DataGridView, so the grid's own edit and commit
            // events run as they would for a user.
            var lGrid = xGrid.RefDataGridView;
            // The row may not be bound yet when the list has just opened, so this waits until an
            // item matching the predicate shows up.
            Warte(() => lGrid.Rows.Cast<DataGridViewRow>().Any(xF => xZeile(xF.DataBoundItem)));
            // Making the cell current is required before BeginEdit, which always edits the current
            // cell.
            lGrid.CurrentCell = lGrid.Rows.Cast<DataGridViewRow>().First(xF => xZeile(xF.DataBoundItem)).Cells[xSpalte];
            // BeginEdit(true) selects all existing text, so the typed value replaces the old one
            // rather than being appended to it.
            Assert.True(lGrid.BeginEdit(true));
            // Text cells get an editing control and take the value as text; check box cells have
            // none and take the value directly through IDataGridViewEditingCell.
            if (lGrid.EditingControl != null) lGrid.EditingControl.Text = xWert.ToString();
            else ((IDataGridViewEditingCell)lGrid.CurrentCell).EditingCellFormattedValue = xWert;
            // EndEdit commits the value to the bound object, which is what the assertions that
            // follow rely on.
            lGrid.EndEdit();
        }

        [Fact]
        public void DefaultLayoutsColourTheCapacityDaysAndWriteTheEditsOfTheCentresAndTheMachineList()
        {
            // Machine 110 is selected in the machine grid, and the week grid below is read for
            // that machine.
            Klick("kapazitätsauslastungToolStripMenuItem");
            var lKapazitaet = Offen<lanveNiaKapazauslastung>();
            var lMaschinen = Feld<lanveNiaBrowseGrid>(lKapazitaet, "lanveNiaBrowseGridMaschinen").RefDataGridView;
            lMaschinen.CurrentCell = lMaschinen.Rows.Cast<DataGridViewRow>().First(xF => ((ubMaschine)xF.DataBoundItem).ID == "110").Cells[0];
            var lWoche = Feld<lanveNiaBrowseGrid>(lKapazitaet, "lanveNiaBrowseGridAuslastungWoche").RefDataGridView;
            // Refresh repaints the grid, so the cell styles read below have their colours set
            // first.
            lWoche.Refresh();
            var lAuslastung = (ubKWAuslastung)lWoche.Rows[1].DataBoundItem;
            // The value column shows the plain ToString of the utilisation, with no extra
            // formatting.
            Assert.Equal(lAuslastung.Monday.Kapazitaetsauslastung.ToString(), lWoche.Rows[1].Cells["Monday.Kapazitaetsauslastung"].FormattedValue);
            // No shift on Sundays: the day has no capacity.
            Assert.Equal(Color.LightSkyBlue.ToArgb(), lWoche.Rows[1].Cells["Sunday.NullKapazitaet"].Style.BackColor.ToArgb());
            // 35 % green, 90 % yellow, over 100 % red
            foreach (var (lTag, lBenoetigt) in new[] { (lAuslastung.Monday, 35), (lAuslastung.Tuesday, 90), (lAuslastung.Wednesday, 120) })
                (lTag.VerfugbareKapazitaet, lTag.BenoetigteKapazitaet) = (100, lBenoetigt);
            // The needed capacity was changed on the objects, so the grid is repainted before the
            // new colours are read.
            lWoche.Refresh();
            Assert.Equal(new[] { Color.LightGreen, Color.LightYellow, Color.Red }.Select(xF => xF.ToArgb()),
                new[] { "Monday", "Tuesday", "Wednesday" }.Select(xF => lWoche.Rows[1].Cells[xF + ".Kapazitaetsauslastung"].Style.BackColor.ToArgb()));
            // The form is closed before the next part, because the fixture window is shared.
            lKapazitaet.Close();

            // With automatic saving on, each committed edit is written straight to the database,
            // so the SQL reads below see it with no save step. The finally block switches it back
            // off for the other tests.
            SettingsHelper.ExtSetting.SpeicherAutomatikAktiv = true;
            try
            {
                // Opens the work list for machine 120. Geoeffnet then returns that list form.
                SchedGanttManager.Arbeitsvorratsliste(null, Maschine("120"));
                var lListe = Geoeffnet();
                // The priority column of the list is stored in the column fertrfolge of betapla.
                Bearbeite(lListe.RefBrowseGrid, xF => xF == Ag(1002, 10), "Prioritaet", 7);
                Assert.Equal(7, Convert.ToInt32(Zeile("SELECT fertrfolge FROM betapla WHERE betaufnr = 1002 AND posnr = 10")[0]));
                lListe.Close();

                Klick("freigabeCenterToolStripMenuItem");
                var lFreigabe = Offen<lanveNiaFreigabeCenter>();
                // The rows of the release centre are tuples, so the release flag is reached as
                // Item1.Freigegeben. As a check box cell it takes the branch with no editing
                // control in Bearbeite.
                Bearbeite(Feld<lanveNiaBrowseGrid>(lFreigabe, "lanveNiaBrowseGridFreigabeCenterArbeitsgaenge"),
                    xF => ((Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>)xF).Item1 == Ag(1001, 20), "Item1.Freigegeben", true);
                Assert.True(Convert.ToBoolean(Zeile("SELECT freigabe FROM betapla WHERE betaufnr = 1001 AND posnr = 20")[0]));
                lFreigabe.Close();

                Klick("versandplanungscenterToolStripMenuItem");
                var lCenter = Offen<lanveNiaVersandplanungscenter>();
                Bearbeite(Feld<lanveNiaBrowseGrid>(lCenter, "lanveNiaBrowseGridAuftraege"), xF => ((ubBoVersandPlanerAuftrag)xF).Aufnr == 5001, "InterneBemerkung", "Eilt");
                // The stored remark is trimmed before it is compared.
                Assert.Equal("Eilt", Zeile("SELECT intbemmem FROM aufko WHERE aufnr = 5001")[0].ToString().Trim());
                lCenter.Close();
            }
            finally
            {
                // Reset in finally, so a failed assertion cannot leave automatic saving on for the
                // tests that run afterwards.
                SettingsHelper.ExtSetting.SpeicherAutomatikAktiv = false;
            }
        }

        [Fact]
        public void ShippingOperationsAreBuiltFromTheLogAndTheOrderPlanningCentreSavesTheirPriorityAndRelease()
        {
            // the step template VERSAND gives the shipping logs of 5001/1 and 5002/1 their operations on 210
            Assert.Equal(new[] { "50010001 210", "50020001 210" },
                DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Versandarbeitsgang).Select(xF => $"{xF.BetaufItem.Betaufnr} {xF.KoststItem.KoststID.Trim()}").OrderBy(xF => xF));
            // The shipping-operation rows are sorted, so the check does not depend on the order of
            // the list.
            Klick("versandplanungscenterToolStripMenuItem");
            var lCenter = Offen<lanveNiaVersandplanungscenter>();
            // the first order (5002, delivered first) is selected; a priority on its unreleased operation releases it too
            Bearbeite(Feld<lanveNiaBrowseGrid>(lCenter, "lanveNiaBrowseGridArbeitsgaenge"), xF => ((ubBoBdeVersandLog)xF).Aufnr == 5002, "Prioritaet", 3);
            // Here automatic saving is off, so the priority reaches bdeverslog only through the
            // centre's save button.
            Klick(lCenter, "tsSpeichern");
            // Saving runs until SchedMainManager.InSaveMode turns false, so the database is read
            // only after that.
            Warte(() => !SchedMainManager.InSaveMode);
            var lLog = Zeile("SELECT prioritaet, freigabe FROM bdeverslog WHERE aufnr = 5002");
            // Both columns are compared as one tuple, so a failure shows the priority and the
            // release flag together.
            Assert.Equal((3, true), (Convert.ToInt32(lLog[0]), Convert.ToBoolean(lLog[1])));
            lCenter.Close();
        }

        [Fact]
        public void RequestedDateIsEditedInTheScheduleOverviewAndWrittenToTheOrder()
        {
            Klick("terminübersichtToolStripMenuItem");
            var lUebersicht = Offen<lanveNiaTerminUebersicht>();
            // The date is typed as day.month.year text. The check covers both the parsed value on
            // the order object and the text stored in the column wunschtermin.
            Bearbeite(Feld<lanveNiaBrowseGrid>(lUebersicht, "lanveNiaBrowseGridBetauf"), xF => ((ubTerminRueckstand.TermListe)xF).Betauf.Betaufnr == 1003, "Betauf.Wunschtermin", "24.12.2030");
            Assert.Equal(new DateTime(2030, 12, 24), DataStoreManager.BetaufList.Single(xF => xF.Betaufnr == 1003).Wunschtermin);
            Assert.Equal("24.12.2030", Zeile("SELECT wunschtermin FROM betauf WHERE betaufnr = 1003")[0].ToString().Trim());
            lUebersicht.Close();
        }

        [Fact]
        public void ViewWindowWritesWhatIsTypedIntoAnEmptyText()
        {
            // the view window on the remark of an operation that has none yet (null): the typed text is stored
            SchedGanttManager.Arbeitsvorratsliste(null, Maschine("120"));
            var lListe = Geoeffnet();
            var lAg = Ag(1002, 10);
            // The remark and the status are saved, so the shared data can be put back as it was
            // for the later tests.
            var (lText, lStatus) = (lAg.Bemmem, lAg.ArbeitsgangStatus);
            lAg.Bemmem = null;
            try
            {
                var lZelle = lListe.RefBrowseGrid.RefDataGridView.Rows.Cast<DataGridViewRow>().First(xF => xF.DataBoundItem == lAg).Cells["Bemmem"];
                // Setting the text box of the open memo view already writes the text to the
                // operation. The view is disposed right after.
                using (var lAnsicht = new lanveNiaMemoBrowse(lListe.RefBrowseGrid, lZelle))
                    Feld<TextBox>(lAnsicht, "txtMemo").Text = "Material";
                Assert.Equal("Material", lAg.Bemmem);
            }
            finally
            {
                // Restores the remark and the status that were saved before the test changed them.
                lAg.Bemmem = null;
                (lAg.Bemmem, lAg.ArbeitsgangStatus) = (lText, lStatus);
                lListe.Close();
            }
        }

        [Fact]
        public void TableExportWritesTheRowsOfTheGridAsCsv()
        {
            // The file name is unique, so runs in parallel or after one another never read a file
            // left behind by an earlier run.
            var lDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            SchedGanttManager.Arbeitsvorratsliste(null, Maschine("120"));
            var lListe = Geoeffnet();
            // The save dialog gets the file name; the question whether to open the file is closed unanswered.
            Antworten(xDialog =>
            {
                // The file name box is the only control of exactly type ComboBox with style
                // DropDown; the exact type check leaves out derived combo boxes.
                xDialog.Controls.OfType<ComboBox>().Single(xF => xF.GetType() == typeof(ComboBox) && xF.DropDownStyle == ComboBoxStyle.DropDown).Text = lDatei;
                // The question whether to open the file is registered for closing before the
                // dialog is accepted, because it shows as a modal form that would block the
                // export.
                Sobald(() => Application.OpenForms.Cast<Form>().FirstOrDefault(xF => xF.Modal && xF.Text == TextRessource.Excelexport), xFrage => xFrage.Close());
                xDialog.AcceptButton.PerformClick();
            });
            // The export runs from the grid's context menu, the same way a user starts it.
            lListe.RefBrowseGrid.ubGridContextMenu.Items["tabelleExportierenToolStripMenuItem"].PerformClick();
            lListe.Close();

            // The file is read and deleted before the asserts, so a failing assertion does not
            // leave it behind.
            var lZeilen = File.ReadAllLines(lDatei);
            File.Delete(lDatei);
            // Three lines: the header and two data rows.
            Assert.Equal(3, lZeilen.Length);
            Assert.StartsWith("BA;Pos.;Maschine;", lZeilen[0]);
            // Each value is written as ="...", so a spreadsheet keeps it as text rather than
            // turning it into a number.
            Assert.StartsWith("=\"1002\";=\"10\";=\"120\";", lZeilen[1]);
        }

        [Fact]
        public void AWritableEnumColumnStoredUnderAnotherNamespaceKeepsItsEnumEditorAndItsStoredType()
        {
            // DataType names the enum under a shorter namespace than the one it is declared in;
            // the grid must still find the enum from it.
            var lSpalte = new TableSettingColumn { ColumnName = "Sortierung", ColumnDataPropertyName = "ColumnSortAscend", Writable = true, DataType = "Leitstand.ubEnumerations.ubEnumSortierungsart" };
            using (var lGrid = new lanveNiaBrowseGrid { BrowseTableSetting = new TableSetting { TableColumnSetting = new List<TableSettingColumn> { lSpalte } } })
            {
                // Setting RefList binds the data and builds the columns from the column settings.
                lGrid.RefList = new List<TableSettingColumn> { new TableSettingColumn() };
                Assert.IsType<BRIRITOR.DataGrid.Columns.DataGridViewEnumColumn>(lGrid.RefDataGridView.Columns["ColumnSortAscend"]);
                // The type name stored in the setting stays as it was written, so saving the
                // layout again does not change it.
                Assert.Equal("Leitstand.ubEnumerations.ubEnumSortierungsart", lSpalte.DataType);
            }
        }

        [Fact]
        public void FullTextSearchTakesAnInvalidPatternAsPlainText()
        {
            SchedGanttManager.Arbeitsvorratsliste(null, Maschine("120"));
            var lListe = Geoeffnet();
            try
            {
                // FullSearch returns whether any cell matched.
                Assert.True(lListe.RefBrowseGrid.FullSearch("1001"));
                // "1001(" is no valid pattern: it is searched as text, which no cell holds, and the not-found message is closed.
                Sobald(() => Application.OpenForms.Cast<Form>().FirstOrDefault(xF => xF.Modal && xF.Text == TextRessource.Volltextsuche), xFrage => xFrage.Close());
                // The handler that closes the not-found message is registered before this call,
                // because that modal message would otherwise block it.
                Assert.False(lListe.RefBrowseGrid.FullSearch("1001("));
            }
            finally
            {
                // The list is closed in finally, so a failure does not leave it open in the shared
                // window.
                lListe.Close();
            }
        }
    }
}
