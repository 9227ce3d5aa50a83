/*
 * Runs the .NET ERP data path against a local SQL Server database started through a shell script.
 * SqlServerFixture takes a free port and starts the script, then waits for its "bereit" line. It
 * then fills the static settings and DataStoreManager the way program start does, and its Dispose
 * kills the process and deletes the data folder. All tests in SqlServerTests share that one
 * database and the lists the fixture loaded. Some of them write bookings or settings into it;
 * others restore what they change in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in through stubs/SqlServer/start.sh on a free port (fresh sample plant), points the
    /// program's .NET ERP settings at it and runs the start steps behind the licence check.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// The script's process. The constructor reads its standard output until the ready line,
        /// and Dispose kills it.
        /// </summary>
        private readonly Process _StandIn;
        /// <summary>
        /// Data folder of this run, deleted with everything in it on Dispose.
        /// </summary>
        private readonly string _Data;

        /// <summary>
        /// CallerFilePath fills in the path of this source file at compile time, so the script is
        /// found relative to the source tree rather than to the build output.
        /// </summary>
        private static string Source([CallerFilePath] string xSource = null) => xSource;

        public SqlServerFixture()
        {
            // Binding to port 0 lets the operating system pick a free port. The listener is
            // stopped at once so that the server started below can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The script is found two folders up from this file's folder, under stubs/SqlServer.
            var script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Source()), "../../stubs/SqlServer/start.sh"));
            // The port in the folder name gives each run its own data folder.
            _Data = Path.Combine(Path.GetTempPath(), "leitstand-sqlserver-test-" + port);
            var start = new ProcessStartInfo("bash", $"\"{script}\" {port} \"{_Data}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // If an executable of that name lies next to the test assembly, its path is handed to
            // the script through SQLSERVER_STANDIN_EXE.
            var exe = Path.Combine(Path.GetDirectoryName(typeof(SqlServerFixture).Assembly.Location), "SqlServerStandIn.exe");
            if (File.Exists(exe)) start.EnvironmentVariables["SQLSERVER_STANDIN_EXE"] = exe;
            _StandIn = Process.Start(start);
            string line;
            // Reads output lines until one starts with "bereit". ReadLine returns null when the
            // script ends its output first, and the loop stops then too.
            while ((line = _StandIn.StandardOutput.ReadLine()) != null && !line.StartsWith("bereit")) { }
            // A null line means the script ended without reporting that it was ready.
            Assert.NotNull(line);

            try
            {
                // Replaces the static main settings with ones pointing at the local server. The
                // server string uses the "host,port" form of SQL Server connection strings.
                SettingsHelper.MainSetting = new mainSetting
                {
                    MajestyDotNetAktiv = true,
                    MajestyDotNetMandantenServer = "127.0.0.1," + port,
                    MajestyDotNetMandantenBenutzer = "leitstand",
                    MajestyDotNetMandantenPasswort = "",
                    MajestyDotNetMandantenNummer = "1",
                    MajestyDotNetBenutzer = "LEITSTAND"
                };
                // The start steps run in this order: client settings first, then the user check,
                // then the internal, external and rights settings, and only then the data.
                Assert.True(SettingsHelperDotNet.LoadMandantenSettings());
                Assert.True(SettingsHelperDotNet.CheckLeitstandUser(SettingsHelper.MainSetting.MajestyDotNetBenutzer));
                SettingsHelperDotNet.LoadInternalSettingFromXML();
                SettingsHelperDotNet.LoadExternalSettingFromXML();
                SettingsHelperDotNet.LoadUserrightsSettingFromXML();
                // Fills the static DataStoreManager lists that the tests below read, such as
                // KostenstellenList and ArbeitsgangList.
                DataStoreManager.LoadData2DataStore(null);
                // the remaining steps of PreloadLeitstandDotNet, into the user's settings folder (there, as in the Hauptfenster fixture)
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet"));
                // These copy steps need the LeitstandDotNet folder under ApplicationData, which is
                // created just before them.
                StartupHelper.CopyTippsTrickslocal();
                StartupHelper.CopyReports2Local();
                StartupHelper.CopyEnumDesc2Local();
            }
            catch
            {
                // When a constructor throws, xUnit gets no fixture object to dispose. Dispose is
                // therefore called here to kill the process and delete the folder before the
                // exception is rethrown.
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            // Kill is only called while the process still runs. WaitForExit then blocks until it
            // has ended, so its files are released before the folder is deleted.
            if (!_StandIn.HasExited) _StandIn.Kill();
            _StandIn.WaitForExit();
            Directory.Delete(_Data, true);
        }
    }

    public class SqlServerTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Finds one operation by order number and position; Single throws when none or several
        /// match.
        /// </summary>
        private static ubBoArbeitsgang Arbeitsgang(IEnumerable<ubBoArbeitsgang> xList, int xBetaufnr, int xArbposnr) =>
            xList.Single(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Arbposnr == xArbposnr);

        [Fact]
        public void LoadsTheSamplePlantFromTheErpDatabase()
        {
            // Each pair is a cost centre and the cost centre group it must belong to.
            foreach (var (kostst, kostgru) in new[] { ("110", "100"), ("120", "100"), ("210", "200"), ("220", "200") })
                Assert.Equal(kostgru, DataStoreManager.KostenstellenList.Single(xF => xF.KoststID == kostst).KostgruItem.KostgruID);
            var fraese = DataStoreManager.KostenstellenList.Single(xF => xF.KoststID == "120");
            Assert.Equal("Fräsmaschine", fraese.Bezeichnung1);
            // The milling machine's calendar must hold a shift from 14:00 to 22:00.
            Assert.Contains(fraese.KalenderItem.KalenderPos, xF => xF.Beginn.TimeOfDay == TimeSpan.FromHours(14) && xF.Ende.TimeOfDay == TimeSpan.FromHours(22));
            // Order numbers are sorted before comparing, so the load order does not matter.
            Assert.Equal(new long[] { 1001, 1002, 1003 }, DataStoreManager.BetaufList.Select(xF => xF.Betaufnr).OrderBy(xF => xF));
            var running = Arbeitsgang(DataStoreManager.ArbeitsgangList, 1001, 10);
            Assert.Equal("110", running.KoststItem.KoststID);
            // Order 1001's first step is the running one: it is producing and has booked a good
            // quantity of 6.
            Assert.Equal(ubEnumArbgangZustand.Produzieren, running.Zustand);
            Assert.Equal(6, running.Gutmenge);
            Assert.Equal("120", Arbeitsgang(DataStoreManager.ArbeitsgangList, 1002, 10).KoststItem.KoststID);
        }

        [Fact]
        public void SavesAMovedOperationAndReadsItBack()
        {
            // The operation is loaded fresh from the database, not taken from DataStoreManager.
            var moved = Arbeitsgang(MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false), 1002, 10);
            // The new start is 06:00 two days after the old start date; for example, an old start
            // on the 10th at 14:30 gives the 12th at 06:00.
            var start = moved.StartTermin.Date.AddDays(2).AddHours(6);
            // The end is set before StartTermin changes, so the old duration is kept. In the
            // reverse order, the end would equal the new start.
            moved.EndeTermin = start + (moved.EndeTermin - moved.StartTermin);
            moved.StartTermin = start;
            moved.KoststItem = DataStoreManager.KostenstellenList.Single(xF => xF.KoststID == "110");
            // The Verschoben status marks the operation as moved.
            moved.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
            // The wish date lands five days after the new start date.
            moved.BetaufItem.Wunschtermin = start.Date.AddDays(5);

            // SaveManager's .NET steps: operations, then their orders' dates, then orders with a changed wish date.
            MajestyDotNetDataHandler.SetArbgangToMjDotNetList(new List<ubBoArbeitsgang> { moved }, null);
            // Order dates are derived from the operations, so this runs after the operations are
            // written.
            MajestyDotNetDataHandler.SetBetaufMjDotNetList(new List<ubBoArbeitsgang> { moved });
            MajestyDotNetDataHandler.SetChangedBetaufMjDotNetList(new List<ubBoBetauf> { moved.BetaufItem });

            // Reloading from the database proves the values were stored, not just kept in the
            // objects.
            var reloaded = Arbeitsgang(MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false), 1002, 10);
            Assert.Equal(start, reloaded.StartTermin);
            Assert.Equal(moved.EndeTermin, reloaded.EndeTermin);
            Assert.Equal("110", reloaded.KoststItem.KoststID);
            var auftrag = MajestyDotNetDataHandler.LoadBetauf(false).Single(xF => xF.Betaufnr == 1002);
            // The order's start date is the operation start minus its waiting time, date part
            // only; for example, a start on the 12th at 06:00 with 8 hours of waiting gives the
            // 11th.
            Assert.Equal((start - moved.Wartezeit).Date, auftrag.StartDat);
            Assert.Equal(start.Date.AddDays(5), auftrag.Wunschtermin);
        }

        [Fact]
        public void EndDateOfAPlanningRepresentativeIsSavedAsTheEndDateOfItsMembers()
        {
            // Autosave while a table cell is edited: the members take over the representative's end at once.
            var fresh = MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false);
            // Step 10 of order 1001 becomes the planning representative and step 20 its member.
            var (vertreter, mitglied) = (Arbeitsgang(fresh, 1001, 10), Arbeitsgang(fresh, 1001, 20));
            // The member's end is kept so the finally block can write it back.
            var ende = mitglied.EndeTermin;
            vertreter.Planungstellvertreter = true;
            DataStoreManager.Planungstellvertretermitglieder.Add(mitglied);
            // The end date of members is only written at once when autosave is on and a table cell
            // is being edited, so both flags are set together.
            SettingsHelper.ExtSetting.SpeicherAutomatikAktiv = SchedMainManager.InTableCellEditMode = true;
            try
            {
                // Old and new end are equal, so only the passing on to members is tested, not an
                // actual shift.
                SchedGanttManager.ArbeitsgangEndDatumChangedEvent(vertreter, new ubBoArbeitsgang.EndeDatumChangedEventArgs(vertreter.EndeTermin, vertreter.EndeTermin));
                // The member is read back from the database, so the test sees the saved end date.
                Assert.Equal(vertreter.EndeTermin, Arbeitsgang(MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false), 1001, 20).EndeTermin);
            }
            finally
            {
                // Both flags and the member list are reset, and the member's original end date is
                // written back into the database for the tests that follow.
                SettingsHelper.ExtSetting.SpeicherAutomatikAktiv = SchedMainManager.InTableCellEditMode = false;
                DataStoreManager.Planungstellvertretermitglieder.Remove(mitglied);
                MajestyDotNetDataHandler.SyncPlanungsstellvertretermitglied(mitglied, "endetermin", ende);
            }
        }

        [Fact]
        public void MdeRefreshReadsOnlyTheOperationsBookedSinceTheLastLoad()
        {
            // RefreshManager's .NET branch (job 6) after a BDE booking in the ERP.
            MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false);
            System.Threading.Thread.Sleep(20); // the refresh time goes over as datetime (1/300 s)
            using (var db = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                db.Open();
                // The booking sets scrap to 2 and touches DATUMEDIT, so the row counts as changed
                // after the load above.
                var booking = new SqlCommand("UPDATE tab_ArbeitsplanBA SET BDEAUSSCHUSS = @ausschuss, DATUMEDIT = GETDATE() WHERE POSITIONSNUMMER = @pos " +
                                             "AND IDBETRIEBSAUFTRAG = (SELECT ID FROM tab_Betriebsauftrag WHERE NUMMER = @betaufnr)", db);
                booking.Parameters.AddWithValue("@ausschuss", 2);
                booking.Parameters.AddWithValue("@pos", 10);
                booking.Parameters.AddWithValue("@betaufnr", 1003);
                // Exactly one row must be updated, which shows that order 1003 with position 10
                // exists in the sample data.
                Assert.Equal(1, booking.ExecuteNonQuery());
            }
            // With both flags true, the load returns only operations changed since the last load.
            // Single shows that no other row came along.
            var booked = MajestyDotNetDataHandler.LoadArbeitsplanBa(true, true);
            Assert.Equal(2, Assert.Single(booked).Ausschuss);
            Assert.Equal(1003, booked[0].BetaufItem.Betaufnr);
        }

        [Fact]
        public void MdeRefreshTakesErpChangesWithoutMarkingThemAsLocalChanges()
        {
            // RefreshManager.RefreshMdebde (job 6): a good quantity alone would switch the Terminiert step to stopped and moved;
            // a confirmed purchase line must not count as changed here, or the refresh adds it a second time.
            var step = Arbeitsgang(DataStoreManager.ArbeitsgangList, 1001, 20);
            // The step must start in Standard status, or the last check of this test would prove
            // nothing.
            Assert.Equal(ubEnumArbgangStatus.Standard, step.ArbeitsgangStatus);
            // Waits so that the edit times below fall after the last refresh time stored as
            // datetime.
            System.Threading.Thread.Sleep(20);
            using (var db = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                db.Open();
                // Books a good quantity of 3 and the producing state on step 20 of order 1001.
                var booking = new SqlCommand("UPDATE tab_ArbeitsplanBA SET BDEGUTMENGE = @gut, DATUMEDIT = GETDATE(), IDBDEZUSTAND = (SELECT ID FROM tab_Arbeitsgang_Zustand " +
                                             "WHERE ZUSTAND = @zustand) WHERE POSITIONSNUMMER = 20 AND IDBETRIEBSAUFTRAG = (SELECT ID FROM tab_Betriebsauftrag WHERE NUMMER = 1001)", db);
                booking.Parameters.AddWithValue("@gut", 3);
                booking.Parameters.AddWithValue("@zustand", (int)ubEnumArbgangZustand.Produzieren);
                Assert.Equal(1, booking.ExecuteNonQuery());
                // Touching the edit date of the lines of purchase order 4001 makes that order
                // count as changed since the last load.
                Assert.Equal(1, new SqlCommand("UPDATE tab_Bestellposition SET DATUMEDIT = GETDATE() WHERE IDBESTELLUNG = (SELECT ID FROM tab_Bestellung WHERE NUMMER = 4001)", db).ExecuteNonQuery());
            }
            // Runs the refresh on a new RefreshManager; the quantity and state then have to reach
            // the shared step object.
            new BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManager().RefreshMdebde(null, true);
            Assert.Equal(3, step.Gutmenge);
            Assert.Equal(ubEnumArbgangZustand.Produzieren, step.Zustand);
            // The status stays Standard: taking the ERP's quantity must not mark the step as
            // stopped or moved.
            Assert.Equal(ubEnumArbgangStatus.Standard, step.ArbeitsgangStatus);
            // Purchase order 4001 must still appear only once in the list after the refresh.
            Assert.Single(DataStoreManager.BestpoList, xF => xF.Bestnr == 4001);
        }

        [Fact]
        public void BdeDataViewListsTheBookingsWithTheirMachine()
        {
            // Anzeige "BDE-Daten" (section D) with the .NET ERP: running totals and the machine booked on.
            var bde = MajestyDotNetDataHandler.GetBdeDaten(Arbeitsgang(DataStoreManager.ArbeitsgangList, 1001, 10).ID);
            // The running totals of operation 1001/10 are 0 and then 6, which matches its good
            // quantity of 6 in the first test.
            Assert.Equal(new[] { 0m, 6m }, bde.Select(xF => xF.GutmengeKumuliert));
            Assert.All(bde, xF => Assert.Equal("110", xF.KoststItem?.KoststID));
        }

        [Fact]
        public void MdeViewShowsTheDeviationsOfTheRunningOperation()
        {
            // lanveNiaMDEForm over the MDE database; plan values are shown invariant, actual ones in the culture.
            SettingsHelper.ExtSetting.MDEServer = SettingsHelper.MainSetting.MajestyDotNetMandantenServer;
            // The MDE database lies on the same server as the ERP databases, under the name MDE.
            SettingsHelper.ExtSetting.MDEDatenbank = "MDE";
            using (var form = new lanveNiaMDEForm(Arbeitsgang(DataStoreManager.ArbeitsgangList, 1001, 10)))
            {
                // This local Feld reads a control's text by name. It hides Bedienung.Feld, which
                // is why the refresh click below names Bedienung explicitly.
                string Feld(string xName) => form.Controls.Find(xName, true).Single().Text;
                // Waits at most 500 × 10 ms, about five seconds, for the background load to fill
                // the deviation field.
                for (var i = 0; i < 500 && Feld("txtTeAbw") == ""; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.Equal("4", Feld("txtRestmenge"));
                // The plan values are formatted invariantly, with a decimal point whatever the
                // culture.
                Assert.Equal("0.25", Feld("txtRuestzeitabw"));
                Assert.Equal("-50.0", Feld("txtTeAbw"));

                // a refresh that the server refuses says so instead of leaving the old values as new
                var lHaupt = SchedMainManager.HandleForm;
                // HandleForm is pointed at the MDE form so that the error notice is looked for
                // among that form's controls; the old value is restored in finally.
                SchedMainManager.HandleForm = form;
                // A database name that the server refuses, so the refresh fails.
                SettingsHelper.ExtSetting.MDEDatenbank = "Fehlt";
                try
                {
                    Bedienung.Feld<ToolStripSplitButton>(form, "tsRefresh").PerformButtonClick();
                    // the refused login takes about ten seconds
                    for (var i = 0; i < 3000 && !form.Controls.OfType<lanveNiaNotificationForm>().Any(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    // The notice must name the MDE server instead of leaving the old values on
                    // screen as if they were fresh.
                    Assert.Contains(form.Controls.OfType<lanveNiaNotificationForm>(), xF => xF.HinweisText.Contains("MDE-Server"));
                }
                finally
                {
                    SchedMainManager.HandleForm = lHaupt;
                    // Restores the working database name for later tests.
                    SettingsHelper.ExtSetting.MDEDatenbank = "MDE";
                }
            }
        }

        [Fact]
        public void SettingsAreKeptPerUserInTheErpDatabase()
        {
            // The settings dialog and the exit save them through SettingsHelperDotNet (large XML both ways).
            SettingsHelper.ExtSetting.IstanpassungBisTage = 23;
            // Writes 23 into the user's settings in the database.
            SettingsHelperDotNet.SetExternalSetting2XML();
            // The value in memory is overwritten with 1, so a 23 read back can only come from the
            // database.
            SettingsHelper.ExtSetting.IstanpassungBisTage = 1;
            Assert.Equal(23, SettingsHelperDotNet.LoadExternalSettingFromXML().IstanpassungBisTage);
        }

        [Fact]
        public void SetupWizardTestsTheConnectionAndTheFirstStartSavesItsChoice()
        {
            // First start without settings (job 2), .NET ERP chosen; a failed test's message box is closed.
            var server = SettingsHelper.MainSetting.MajestyDotNetMandantenServer;
            // The wizard gets an empty main setting, as on a first start.
            var wizard = new lanveNiaSettingsStartupWizard { RefMainSetting = new mainSetting() };
            // Every 500 ms, the timer closes any modal form, such as a message box after a failed
            // connection test, so that the clicks below do not block.
            var guard = new Timer { Interval = 500, Enabled = true };
            guard.Tick += (xS, xE) => Application.OpenForms.Cast<Form>().Where(xF => xF.Modal).ToList().ForEach(xF => xF.Close());
            wizard.Show();
            Application.DoEvents();
            // Each click on cmdWeiter moves to the next wizard page. The first click leaves the
            // start page, the second leaves the ERP choice, and the third runs the connection test
            // and finishes.
            Feld<Button>(wizard, "cmdWeiter").PerformClick();
            Feld<RadioButton>(wizard, "rbtnMJDotNet").Checked = true;
            Feld<Button>(wizard, "cmdWeiter").PerformClick();
            foreach (var (box, text) in new[] { ("txtDotNetServer", server), ("txtDotNetDatenbank", "Mandanten"), ("txtDotNetMajestyMandant", "1"), ("txtDotNetMajestyUser", "LEITSTAND") })
                Feld<TextBox>(wizard, box).Text = text;
            Feld<Button>(wizard, "cmdWeiter").PerformClick();
            guard.Dispose();
            // The wizard closes itself after a successful last step, and the chosen .NET ERP is
            // stored in its RefMainSetting.
            Assert.True(wizard.IsDisposed && wizard.RefMainSetting.MajestyDotNetAktiv);

            // The config location read through XDG_CONFIG_HOME is pointed at a new temporary
            // folder, so the main settings are written there and not into the user's own config.
            var config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            var empty = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", empty);
            try
            {
                SettingsHelper.MainSetting = wizard.RefMainSetting;
                // Saves the wizard's choice and loads it again, as the next start would.
                Assert.True(SettingsHelper.SetMainSettings2XML());
                Assert.Equal(server, SettingsHelper.LoadMainSettingsFromXML().MajestyDotNetMandantenServer);
            }
            finally
            {
                // The variable is restored and the temporary folder deleted even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Directory.Delete(empty, true);
            }
        }
    }
}
