/*
 * Drives dialogs of single operations and orders over the VFP sample plant that the Hauptfenster
 * fixture loads. Each test opens a form, fills controls found by name and clicks toolbar items. It
 * then checks both the in-memory business objects and the VFP rows read with Zeile. Zahl compares
 * numbers whatever type a cell arrives as, MeldungSchliessen closes the next modal box, and
 * Geladen waits for grids filled in the background. The tests act on the shared static data store
 * and settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Dialogs of single operations and orders that write straight into the VFP tables of the sample plant.</summary>
    public class SweepTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// The main window fixture, whose form hosts the toolbar used by the calendar test.
        /// </summary>
        readonly Hauptfenster _Fenster;

        public SweepTests(Hauptfenster xFenster)
        {
            _Fenster = xFenster;
            // xUnit builds a new instance for each test, so the permissions are loaded from XML
            // before every test.
            SettingsHelper.BerechtigungenSetting = SettingsHelper.LoadBerechtigungenSettingsFromXML();
        }

        /// <summary>
        /// Parsing the value's text lets cells of any numeric type, such as 5, 5.0 or 5m, compare
        /// as the double 5.
        /// </summary>
        static void Zahl(double xErwartet, object xWert) => Assert.Equal(xErwartet, double.Parse(xWert.ToString()));

        // Closes the next message box once it is up; the dialogs confirm with a modal box.
        static void MeldungSchliessen() => Sobald(() => Application.OpenForms.Cast<Form>().FirstOrDefault(xF => xF.Modal), xBox => xBox.Close());

        [Fact]
        public void WorkflowHandsTheOrderToWorkPreparationWhichMarksItDone()
        {
            // With this setting on, the handed-over document lands straight in the message inbox
            // checked below.
            SettingsHelper.ExtSetting.WorkflowBelegeDirektImAusgang = true;
            using (var lForm = new lanveNiaWorkflow(DataStoreManager.BetaufList.First(xF => xF.Betaufnr == 1001)))
            {
                lForm.Show();
                // Handing the order to work preparation must show one inbox message and set
                // vtstatus to 5 in avworkfl.
                Feld<ToolStripItem>(lForm, "tsWorkflowUebergabeAnAV").PerformClick();
                var lEingang = Feld<lanveNiaBrowseGrid>(lForm, "wvNachrichtenEingang");
                Assert.Single(lEingang.RefList);
                Zahl(5, Zeile("SELECT vtstatus FROM avworkfl WHERE betaufnr = 1001")["vtstatus"]);

                // The current cell must be a visible one, since DataGridView refuses a hidden
                // cell. Row 0 is the message that Erledigt then marks done.
                lEingang.RefDataGridView.CurrentCell = lEingang.RefDataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(xF => xF.Visible);
                Feld<ToolStripItem>(lForm, "tsWfErledigt").PerformClick();
                Assert.Empty(lEingang.RefList);
                // Marking it done empties the inbox and sets vtstatus to 8.
                Zahl(8, Zeile("SELECT vtstatus FROM avworkfl WHERE betaufnr = 1001")["vtstatus"]);
            }
        }

        [Fact]
        public void ManualBdeAddsQuantitiesAndSetsTheChosenState()
        {
            // Operation 1001/10 is used; the dialog adds the new quantities to its current ones.
            var lAg = Ag(1001, 10);
            using (var lForm = new lanveNiaManuelleBde(lAg))
            {
                lForm.Show();
                Feld<TextBox>(lForm, "txtNeueGutmenge").Text = "6";
                Feld<TextBox>(lForm, "txtNeuerAusschuss").Text = "1";
                Feld<ComboBox>(lForm, "cmbNeuerZustand").SelectedItem = ubEnumArbgangZustand.ProduzierenRuht;
                Feld<ToolStripItem>(lForm, "tsSave").PerformClick();
                // The current good quantity shows 10, which is the previous 4 plus the 6 added,
                // and the input field is reset to 0.
                Assert.Equal("10", Feld<TextBox>(lForm, "txtAktuelleGutmenge").Text);
                Assert.Equal("0", Feld<TextBox>(lForm, "txtNeueGutmenge").Text);
            }
            // The business object holds the summed quantities and the chosen state, and betapla
            // below holds the same values.
            Assert.Equal((10d, 1d, ubEnumArbgangZustand.ProduzierenRuht), (lAg.Gutmenge, lAg.Ausschuss, lAg.Zustand));
            var lZeile = Zeile("SELECT gutmenge, ausschuss, zustand FROM betapla WHERE betaufnr = 1001 AND posnr = 10");
            Zahl(10, lZeile["gutmenge"]);
            Zahl(1, lZeile["ausschuss"]);
            Zahl((int)ubEnumArbgangZustand.ProduzierenRuht, lZeile["zustand"]);
        }

        [Fact]
        public void MaterialAccountShowsTheStructureAndTheBookingsOfTheOrderArticle()
        {
            using (var lForm = new lanveNiaSachkonto(DataStoreManager.BetaufList.First(xF => xF.Betaufnr == 1003)))
            {
                lForm.Show();
                var lBaum = Feld<lanveNiaStrukturTreeView>(lForm, "lanveNiaStrukturTreeView").RefStrukturTreeView;
                // The article's structure shows both components below the root node, in this
                // order.
                Assert.Equal(new[] { "A-1000 Welle", "A-2000 Gehäuse" }, lBaum.Nodes[0].Nodes.Cast<TreeNode>().Select(xF => xF.Text));
                // The grid's list holds the account lines by date.
                var lKonto = Feld<lanveNiaBrowseGrid>(lForm, "lanveNiaBrowseGridSachkontoDatum").RefList.Cast<ubBoSachkontoItemAnzeige>().ToList();
                // the shipping order of 5001/1 counts as a receipt of the article too
                Assert.Equal(new[] { "Zugang 1003", "Zugang 50010001", "Abgang 5001" }, lKonto.Select(xF => $"{xF.KontoArt} {Math.Max(xF.BelegnummerZugang, xF.BelegnummerAbgang)}"));
            }
        }

        [Fact]
        public void MaterialAccountColoursTheSaldoRedWhenNegativeAndGreenWhenPositive()
        {
            // 1001's article runs from a saldo of 12 into -88 and -93
            using (var lForm = new lanveNiaSachkonto(DataStoreManager.BetaufList.First(xF => xF.Betaufnr == 1001)))
            {
                lForm.Show();
                // Returns the ForeColor of each row's cell in the given column.
                int[] Farben(string xGrid, string xSpalte)
                {
                    var lGrid = Feld<lanveNiaBrowseGrid>(lForm, xGrid).RefDataGridView;
                    // Drawing the grid into a bitmap makes it paint, so the cell formatting that
                    // sets the colours runs. The image itself is thrown away.
                    using (var lBild = new System.Drawing.Bitmap(lGrid.Width, lGrid.Height))
                        lGrid.DrawToBitmap(lBild, new System.Drawing.Rectangle(0, 0, lBild.Width, lBild.Height));
                    return lGrid.Rows.Cast<DataGridViewRow>().Select(xF => xF.Cells[xSpalte].Style.ForeColor.ToArgb()).ToArray();
                }
                var (lRot, lGruen) = (System.Drawing.Color.Red.ToArgb(), System.Drawing.Color.Green.ToArgb());
                // An unset ForeColor is Color.Empty, whose ARGB value is 0. The two negative
                // balances are red, and the positive 12 in the first row is only coloured in the
                // positive column.
                Assert.Equal(new[] { 0, lRot, lRot }, Farben("lanveNiaBrowseGridSachkontoSaldoNegativ", "SaldoNegativ"));
                Assert.Equal(new[] { lGruen, 0, 0 }, Farben("lanveNiaBrowseGridSachkontoSaldoPositiv", "SaldoPositiv"));
            }
        }

        [Fact]
        public void CalendarChoiceScrollsTheChartToTheDay()
        {
            // The toolbar item opens the calendar choice as a separate form, found below among the
            // open forms.
            Feld<ToolStripItem>(_Fenster.Form, "showCalendar").PerformClick();
            var lAuswahl = Application.OpenForms.OfType<lanveNiaKalenderAuswahl>().Single();
            var lKalender = Feld<MonthCalendar>(lAuswahl, "calendar");
            var lTag = DateTime.Today.AddDays(9);
            lKalender.SetDate(lTag);
            // SetDate only moves the selection. The protected OnDateSelected is called through
            // Rufe so that the form reacts as to a user's choice.
            Rufe(lKalender, typeof(MonthCalendar), "OnDateSelected", new DateRangeEventArgs(lTag, lTag));
            // Choosing a day closes the picker, and the chart's first visible day becomes that
            // day.
            Assert.True(lAuswahl.IsDisposed);
            Assert.Equal(lTag, SchedGanttManager.FirstVisibleDateTime().Date);
        }

        [Fact]
        public void ConflictAnalysisListsEndangeredCustomerOrdersAndMissingParts()
        {
            using (var lForm = new lanveNiaKonfliktAuswertung())
            {
                lForm.Show();
                // Each call opens one view as an MDI child. MdiChildren indexes 0 and 1 follow
                // this call order.
                Rufe(lForm, typeof(lanveNiaKonfliktAuswertung), "Anzeigemanager", ubEnumAnzeigeKonfliktauswertung.GefaehrdeteKundenauftraege);
                Rufe(lForm, typeof(lanveNiaKonfliktAuswertung), "Anzeigemanager", ubEnumAnzeigeKonfliktauswertung.Fehlteile);
                var lGefaehrdet = Geladen(lForm.MdiChildren[0], "lanveNiaBrowseGridKonfauswGefaehrdeteKA").Cast<GefaehrdeteKA>();
                // 5001/2 (5 shafts) has no order that produces for it
                Assert.Contains(lGefaehrdet, xF => xF.RefAufpoItem.Aufnr == 5001 && xF.RefAufpoItem.Aufposnr == 2 && xF.RefBetaufitem == null);
                var lFehlteile = Geladen(lForm.MdiChildren[1], "lanveNiaBrowseGridKonfauswFehlteile").Cast<ubBoFehlteil>();
                // Article A-2000 is reported as a missing part for order 1003.
                Assert.Contains(lFehlteile, xF => xF.RefArtikeIitem.Artnr == "A-2000" && xF.RefBetaufItem.Betaufnr == 1003);
            }
        }

        // The views load in the background; waits until the grid holds the result.
        static System.Collections.IList Geladen(Form xForm, string xGrid)
        {
            // Waits until the grid holds a non-empty list. An empty result keeps it waiting until
            // Warte gives up with the limit of 200.
            var lGrid = Feld<lanveNiaBrowseGrid>(xForm, xGrid);
            Warte(() => lGrid.RefList != null && lGrid.RefList.Count > 0, 200);
            return lGrid.RefList;
        }

        [Fact]
        public void ExpiredFaultReleasesTheMachineAtStart()
        {
            var lAg = Ag(1002, 10);
            // The operation on cost centre 120 is put into the fault state that the check below
            // must end.
            lAg.Zustand = ubEnumArbgangZustand.Stoerung;
            // The fault entry for cost centre 120 is dated three days back with a standstill of 1,
            // so it has run out.
            VfpDataHandler.ManageWartungsEintrag("INSERT INTO kostwart (kostst, datum, stillzeit, bemerkung) VALUES ('120', DATE() - 3, 1, 'STOERUNG')");
            DataStoreManager.WartungsListe = VfpDataHandler.LoadWartungen();
            Assert.Single(DataStoreManager.WartungsListe);

            // The check must remove the expired entry from the list and from kostwart, and release
            // the machine.
            StoerungsManager.CheckStoerungen();

            Assert.Empty(DataStoreManager.WartungsListe);
            Assert.Equal(0, new QueryManager().GetDatatableByQuery("SELECT kostst FROM kostwart").Rows.Count);
            // The released machine's operation goes from Stoerung to Ruesten, both in memory and
            // in betapla.
            Assert.Equal(ubEnumArbgangZustand.Ruesten, lAg.Zustand);
            Zahl((int)ubEnumArbgangZustand.Ruesten, Zeile("SELECT zustand FROM betapla WHERE betaufnr = 1002 AND posnr = 10")["zustand"]);
        }

        [Fact]
        public void ReminderEntryIsReadBackForTheChosenProfile()
        {
            using (var lForm = new lanveNiaCreateReminderEntry(DataStoreManager.BetaufList.First(xF => xF.Betaufnr == 1003)))
            {
                var lEmpfaenger = Feld<CheckedListBox>(lForm, "checkedListBoxEmpfaenger");
                // The current profile is ticked as the recipient; IndexOf finds its entry among
                // the list items.
                lEmpfaenger.SetItemChecked(lEmpfaenger.Items.IndexOf(SchedMainManager.CurrentProfile), true);
                Feld<TextBox>(lForm, "lanveNiaTextboxBemerkung").Text = "Material prüfen";
                // Saving writes the reminder; the form is disposed before it is read back.
                Feld<ToolStripItem>(lForm, "tsSave").PerformClick();
            }
            // Single shows that exactly one reminder exists after saving.
            var lErinnerung = VfpDataHandler.LoadReminders(false).Single();
            Assert.Equal((1003L, "A-3000", "Material prüfen"), ((long)lErinnerung.BetaufItem.Betaufnr, lErinnerung.ArtikelItem.Artnr, lErinnerung.Bemerkung));
            // MeldeUser holds the checksum of the profile's hash code as text, not the profile
            // name.
            Assert.Equal(SchedMainManager.GetPruefSumme(SchedMainManager.CurrentProfile.GetHashCode()).ToString(), lErinnerung.MeldeUser);
        }

        [Fact]
        public void SettingsAreDistributedToTheCheckedUser()
        {
            // Writing settings for "kollege" creates that user's file, so the user shows up in the
            // target tree of the distribute dialog.
            SettingsHelper.ActualUserName = "kollege";
            SettingsHelper.SetExternalSetting2XML(false);
            // The current profile becomes the active user again, and its value 7 is the one to be
            // distributed.
            SettingsHelper.ActualUserName = SchedMainManager.CurrentProfile;
            SettingsHelper.ExtSetting.WorkflowVorbelegungZusatztage = 7;
            using (var lForm = new lanveNiaImportExport())
            {
                lForm.Show();
                Feld<TreeView>(lForm, "treeViewZieluser").Nodes.Cast<TreeNode>().Single(xF => xF.Text == "kollege").Checked = true;
                // The watcher is set up before the click, because distributing confirms with a
                // modal box that would otherwise block the click.
                MeldungSchliessen();
                Feld<Button>(lForm, "cmdDistribute").PerformClick();
            }
            // The settings folder lies in the data source path with the DBFSID part removed. The
            // distributed copy gets the extension .distribute.
            var lDatei = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings", "lanveNiaExtsettingsM01~kollege.xml.distribute");
            using (var lLeser = new StreamReader(lDatei))
                Assert.Equal(7, ((externalSetting)new XmlSerializer(typeof(externalSetting)).Deserialize(lLeser)).WorkflowVorbelegungZusatztage);
            // Distributing must leave the active user set to the current profile.
            Assert.Equal(SchedMainManager.CurrentProfile, SettingsHelper.ActualUserName);
        }
    }
}
