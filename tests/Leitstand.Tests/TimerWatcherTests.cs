/*
 * Runs timer and file-watcher handlers of the main window directly by reflection, with a null
 * sender, on the shared Hauptfenster fixture, and checks what they change. The changes checked are
 * the status-bar clock, an ERP transfer file selecting an operation, lock files producing a single
 * notification, a due reminder that writes its status back, and the automatic APS mode planning,
 * saving and asking before it exits. The tests change static state such as SettingsHelper,
 * SchedMainManager, the table-locking folder and the current SynchronizationContext. They set it
 * back in finally blocks or right after the action, so the shared window stays usable for the next
 * test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Timers, file watchers and the automatic mode of the main window on the sample plant.</summary>
    public class TimerWatcherTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// All tests of the class share this one main window from the fixture.
        /// </summary>
        readonly GrafRessource _Form;

        public TimerWatcherTests(Hauptfenster xFenster) => _Form = xFenster.Form;

        // Runs a handler of the main window as its timer or watcher does.
        void Ereignis(string xName, EventArgs xE) =>
            typeof(GrafRessource).GetMethod(xName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(_Form, new object[] { null, xE });

        /// <summary>
        /// Polls through Bedienung.Warte until the value is not null, then evaluates once more to
        /// return it. The delegate therefore runs at least twice and has to give the same object
        /// each time.
        /// </summary>
        static T Warte<T>(Func<T> xWert) where T : class
        {
            Bedienung.Warte(() => xWert() != null);
            return xWert();
        }

        /// <summary>
        /// Splits a full path into directory and name, as a FileSystemWatcher fills its event
        /// arguments.
        /// </summary>
        static FileSystemEventArgs Erstellt(string xDatei) => new FileSystemEventArgs(WatcherChangeTypes.Created, Path.GetDirectoryName(xDatei), Path.GetFileName(xDatei));

        [Fact]
        public void StatusBarClockShowsDateCalendarWeekAndTime()
        {
            // The tick is run with no restart times configured, so its result depends only on the
            // clock.
            SettingsHelper.ExtSetting.AutoRestartTimes = string.Empty;
            Ereignis("TimerDatumUhrtzeitTick", EventArgs.Empty);
            // The week number uses Monday as first day and the first four-day week as week 1. D2
            // pads it, so week 5 shows as "05".
            var lKw = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            // The seconds are matched by pattern and not by value, because the clock can move
            // between the tick and this check.
            Assert.Matches($@"^{DateTime.Now.ToLongDateString()} \(KW {lKw:D2}\) - \d\d:\d\d:\d\d Uhr$", Feld<ToolStripItem>(_Form, "toolStripStatusLabelUhrzeit").Text);
        }

        [Fact]
        public void TransferFileOfTheErpSelectsTheNamedOperationAndIsDeleted()
        {
            // A random name in the temp folder keeps parallel or repeated runs apart.
            var lDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".transfer");
            // The file names order 1001 and its operation 20.
            File.WriteAllText(lDatei, "Betaufnr;1001/20");
            Ereignis("FileWatcherQuersprung2LeitstandCreated", Erstellt(lDatei));
            // Same checks identity: the search must select the very instance held in
            // DataStoreManager, not a copy.
            Assert.Same(DataStoreManager.ArbeitsgangList.Single(xF => xF.BetaufItem.Betaufnr == 1001 && xF.Arbposnr == 20), SearchTimeBarItem.SearchedArbgang);
            // The handler deletes the transfer file once it has read it.
            Assert.False(File.Exists(lDatei));
        }

        [Fact]
        public void LockFileOfAnotherUserInTheTableLockingFolderIsReportedOnceByItsWatcher()
        {
            // Opens the work list of machine 120. Its window title is the table name that the lock
            // notification quotes.
            var lFraese = Maschine("120");
            SchedGanttManager.Arbeitsvorratsliste(null, lFraese);
            var lListe = Geoeffnet();
            // the folder the start hands on, watched as the main window watches it
            var lMain = SettingsHelper.MainSetting;
            // The folder is built from the data source path with the DBFS id removed, plus the
            // table-locking subfolder with the id appended. CreateDirectory leaves an existing
            // folder in place.
            var lOrdner = Directory.CreateDirectory(Path.Combine(lMain.CurrentDataSourcePath.Replace(lMain.CurrentDBFSID, ""), "LeitstandDotNetSettings/TableLocking" + lMain.CurrentDBFSID));
            // TableLockingManager writes and deletes its own lock files in this folder.
            TableLockingManager.TableLockingFolder = lOrdner;
            // The watcher is stored on SchedMainManager, as the main window keeps it. Its
            // EnableRaisingEvents flag is checked after the unreadable-file case.
            var lWatcher = SchedMainManager.FileWatchTableLockings = new FileSystemWatcher(lOrdner.FullName);
            lWatcher.Created += (xS, xE) => Ereignis("FileWatchTableLockingsCreated", xE);
            lWatcher.EnableRaisingEvents = true;
            try
            {
                // Counts only the notifications on the main window that name this list's table and
                // the user written into the lock file.
                Func<lanveNiaNotificationForm[]> lMeldungen = () => _Form.Controls.OfType<lanveNiaNotificationForm>()
                    .Where(xF => xF.HinweisText.StartsWith($"Die Tabelle {lListe.Text} ist seit") && xF.HinweisText.Contains("Benutzer kollege")).ToArray();
                // The lock file is named after the machine, and its first line holds the user who
                // holds the lock.
                File.WriteAllText(Path.Combine(lOrdner.FullName, "120.ini"), "kollege\r\n");
                // Watcher events arrive on a worker thread, so the test polls until the
                // notification appears.
                Bedienung.Warte(() => lMeldungen().Length > 0);
                Assert.Single(lMeldungen());
                // a second look at the same lock reports it no more
                Ereignis("FileWatchTableLockingsCreated", Erstellt(Path.Combine(lOrdner.FullName, "120.ini")));
                // The handler is run again for the same file, and the count must still be one.
                Assert.Single(lMeldungen());

                // a lock file another PC is still writing cannot be read; the watcher keeps watching
                using (new FileStream(Path.Combine(lOrdner.FullName, "120.ini"), FileMode.Open, FileAccess.Write, FileShare.None))
                    Ereignis("FileWatchTableLockingsCreated", Erstellt(Path.Combine(lOrdner.FullName, "120.ini")));
                // The handler has met a file opened with FileShare.None and must still leave the
                // watcher switched on.
                Assert.True(lWatcher.EnableRaisingEvents);

                // this user's own lock on the machine lies in the folder too and goes again
                TableLockingManager.SetTableLocking(lFraese);
                // Setting this user's own lock overwrites the same 120.ini with the current
                // profile as its first line.
                Assert.Equal(SchedMainManager.CurrentProfile, File.ReadAllLines(Path.Combine(lOrdner.FullName, "120.ini"))[0]);
                TableLockingManager.UnsetTableLocking(lFraese);
                // Unsetting deletes that file, which leaves the folder empty.
                Assert.Empty(lOrdner.GetFiles());

                // a lock still set at the exit goes too, also under a profile other than the login name
                var lProfil = SchedMainManager.CurrentProfile;
                // The lock is set under a different profile, and the profile is set back before
                // the check.
                SchedMainManager.CurrentProfile = "planer";
                TableLockingManager.SetTableLocking(lFraese);
                // RemoveAllMyTableLockings must also delete the lock written under "planer".
                TableLockingManager.RemoveAllMyTableLockings();
                SchedMainManager.CurrentProfile = lProfil;
                Assert.Empty(lOrdner.GetFiles());
            }
            finally
            {
                // Closes the list, stops the watcher, and clears the folder so that later tests
                // write no lock files.
                lListe.Close();
                lWatcher.Dispose();
                TableLockingManager.TableLockingFolder = null;
            }
        }

        [Fact]
        public void DueReminderPopsUpAndErledigtClosesItInProdmeld()
        {
            // Order 1002 with its article supplies the reminder's order data.
            var lBa = DataStoreManager.BetaufList.First(xF => xF.Betaufnr == 1002);
            // The reminder is dated today. MeldeUser holds GetPruefSumme of the current profile's
            // hash code as text.
            VfpDataHandler.CreateProdmeldEntry(new ubBoReminder { BetaufItem = lBa, ArtikelItem = lBa.ArtikelItem, Bemerkung = "Werkzeug bestellen", MeldeDatum = DateTime.Today,
                MeldeUser = SchedMainManager.GetPruefSumme(SchedMainManager.CurrentProfile.GetHashCode()).ToString() });
            // The pop-up is shown where the tick ran, on the UI thread, as under Application.Run.
            var lKontext = SynchronizationContext.Current;
            // The tick uses the current context to show the pop-up. Without a WinForms context
            // there would be none to post to.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Ereignis("TimerCheckReminderTick", EventArgs.Empty);
            // Waits until the reminder form is among the forms owned by the main window.
            var lPopup = Warte(() => _Form.OwnedForms.OfType<lanveNiaProdmeldReminder>().FirstOrDefault());
            // Restores the previous context as soon as the pop-up exists.
            SynchronizationContext.SetSynchronizationContext(lKontext);
            // Compares both text boxes at once as a tuple.
            Assert.Equal(("1002", "Werkzeug bestellen"), (Feld<TextBox>(lPopup, "txtBetriebsauftragsnummer").Text, Feld<TextBox>(lPopup, "txtBemerkung").Text));
            Feld<ToolStripItem>(lPopup, "chkErledigt").PerformClick();
            // Clicking "done" must write status 1 for receipt number 1002 to prodmeld. Trim
            // removes the padding of the column value.
            Assert.Equal("1", new QueryManager().GetDatatableByQuery("SELECT status FROM prodmeld WHERE belegnr = 1002").Rows[0][0].ToString().Trim());
            // The pop-up is hidden after the click.
            Assert.False(lPopup.Visible);
        }

        [Fact]
        public void AutoApsPlansSavesAndThenEndsTheProgram()
        {
            // Gives the APS a priority rule by order creation date. It is removed again after the
            // run.
            var lRegel = new ubApsPrioRegel { Regel = ubEnumApsRegel.BAAnlagedatum, Prioritaet = 1 };
            SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Add(lRegel);
            // Snapshot of every start date, keyed by the operation object, so that moved
            // operations can be found afterwards.
            var lVorher = DataStoreManager.ArbeitsgangList.ToDictionary(xF => xF, xF => xF.StartTermin);
            var lKontext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var lAps = new AutoApsManager();
            string lFrage = null;
            // The final exit would end the test run: it is made to find changes again, so it asks, and the question is cancelled.
            lAps.PermanentApsTaskCompleted += (xS, xE) =>
            {
                // Marking the data as changed makes the exit ask its question, and cancelling that
                // question stops the program from ending.
                SchedMainManager.DatenVeraendert = true;
                var lTimer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
                // Every 50 ms the timer looks for a modal form, records its title, closes it and
                // disposes itself. ToList takes a copy because closing a form changes OpenForms.
                lTimer.Tick += (xT, xA) => Application.OpenForms.Cast<Form>().Where(xF => xF.Modal).ToList().ForEach(xF => { lTimer.Dispose(); lFrage = xF.Text; xF.Close(); });
            };
            lAps.Start();
            // Blocks until the exit question has been seen and closed.
            Warte(() => lFrage);
            SynchronizationContext.SetSynchronizationContext(lKontext);
            // Clears the changed flag again, so the remaining tests start with unchanged data.
            SchedMainManager.DatenVeraendert = false;
            SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Remove(lRegel);

            // The question is expected to carry the title "Leitstand".
            Assert.Equal("Leitstand", lFrage);
            var lVerschoben = DataStoreManager.ArbeitsgangList.Where(xF => xF.StartTermin != lVorher[xF]).ToList();
            // The APS run must have moved at least one operation. Only moved operations are
            // checked against the database.
            Assert.NotEmpty(lVerschoben);
            Assert.All(lVerschoben, xF =>
            {
                // a shipping operation is saved to its order item's shipping log
                var lAufpo = xF.BetaufItem.BetaufKommListe.FirstOrDefault()?.Auftrag;
                // A shipping operation is looked up in bdeverslog by order number and item from
                // the first commission entry of its order. Any other operation is looked up in
                // betapla by order number and position.
                var lZeile = new QueryManager().GetDatatableByQuery(xF.Versandarbeitsgang
                    ? $"SELECT sollstart, sollstuhr FROM bdeverslog WHERE aufnr = {lAufpo.Aufnr} AND aufposnr = {lAufpo.Aufposnr}"
                    : $"SELECT sollstart, sollstuhr FROM betapla WHERE betaufnr = {xF.BetaufItem.Betaufnr} AND posnr = {xF.Arbposnr}").Rows[0];
                // The start is stored in two columns: a date in sollstart and a time text in
                // sollstuhr. Their sum must equal StartTermin.
                Assert.Equal(xF.StartTermin, ((DateTime)lZeile["sollstart"]).Add(TimeSpan.Parse(lZeile["sollstuhr"].ToString())));
            });
        }
    }
}
