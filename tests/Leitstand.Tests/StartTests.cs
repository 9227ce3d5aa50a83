using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>
    /// The start behind the licence check: the sample plant (stubs/VfpOleDb/data) is loaded into the
    /// data store and the main window is opened, once for the class.
    /// </summary>
    public class Hauptfenster : IDisposable
    {
        readonly string _Root = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        public readonly GrafRessource Form;

        public Hauptfenster()
        {
            Beispielwerk(_Root);
            var lDaten = Path.Combine(_Root, "M01");
            SettingsHelper.MainSetting = new mainSetting
            {
                MajestyVFPAktiv = true, DataSourcePath = lDaten, CurrentDataSourcePath = lDaten, CurrentDBFSID = "M01", ClientPath = _Root, CurrentClientPath = _Root
            };
            // as the start does, the ERP version from the client program (the stand-in beside the tests)
            VfpDataHandler.MajestyVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Path.Combine(Path.GetDirectoryName(typeof(Hauptfenster).Assembly.Location), "majesty.exe"));
            SettingsHelper.LoadInternalSettingFromXML(Environment.UserName, false);
            SettingsHelper.LoadExternalSettingFromXML(Environment.UserName, false);
            SettingsHelper.LoadBerechtigungenSettingsFromXML();
            DataStoreManager.LoadData2DataStore(null);
            // the start's remaining steps after the licence check, as PreloadLeitstandVfp runs them; the user's settings
            // folder they copy into is there, as the start reads its main settings from it before the check
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet"));
            if (string.IsNullOrEmpty(SettingsUtilityLayer.LicensedCustomername))
                SettingsUtilityLayer.LicensedCustomername = ubLicenseManager.GetVfpKundennameFromParamet();
            StartupHelper.CopyTippsTrickslocal();
            StartupHelper.CopyReports2Local();
            StartupHelper.CopyReports2Server();
            StartupHelper.CopyEnumDesc2Local();
            StartupHelper.CopyExcelFiles2Server();
            Form = new GrafRessource();
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            VfpDataHandler.MajestyVersion = null;
            Directory.Delete(_Root, true);
        }
    }

    /// <summary>Steps and look-ups the tests share: private parts of the windows, the sample plant, waiting for the UI.</summary>
    static class Bedienung
    {
        public static T Feld<T>(object xObjekt, string xName) => (T)xObjekt.GetType().GetField(xName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(xObjekt);

        public static void Klick(object xForm, string xFeld) => Feld<ToolStripItem>(xForm, xFeld).PerformClick();

        // Clicks a menu or tool item of the main window and lets the window it opens come up.
        public static void Klick(string xFeld)
        {
            Klick(SchedMainManager.HandleForm, xFeld);
            Application.DoEvents();
        }

        public static void Rufe(object xObjekt, Type xTyp, string xMethode, params object[] xArgs) =>
            xTyp.GetMethod(xMethode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(xObjekt, xArgs);

        public static ubBoArbeitsgang Ag(long xBa, int xPos) => DataStoreManager.ArbeitsgangList.First(xF => xF.BetaufItem.Betaufnr == xBa && xF.Arbposnr == xPos);

        public static ubBoKostst Kostst(string xId) => DataStoreManager.KostenstellenList.First(xF => xF.KoststID.Trim() == xId);

        public static RessourceItem GanttZeile(string xKostst) => SchedGanttManager.GetZeile(Kostst(xKostst));

        // The machine row as the chart lists it below its group.
        public static ubDbiKostst Maschine(string xKostst) =>
            SchedGanttManager.ManageScheduleGantt.RessourceItems.SelectMany(xF => xF.RessourceItems).OfType<ubDbiKostst>().First(xF => xF.ItemKostst.KoststID.Trim() == xKostst);

        // The last window of type T that is open.
        public static T Offen<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        // The list window the last action opened.
        public static lanveNiaBrowse Geoeffnet() => SchedMainManager.HandleForm.OwnedForms.OfType<lanveNiaBrowse>().Last();

        public static DataRow Zeile(string xSql) => new QueryManager().GetDatatableByQuery(xSql).Rows.Cast<DataRow>().Single();

        public static void Ausfuehren(string xSql)
        {
            using (var lBefehl = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                lBefehl.Connection.Open();
                lBefehl.CommandText = xSql;
                lBefehl.ExecuteNonQuery();
                lBefehl.Connection.Close();
            }
        }

        public static void Warte(Func<bool> xBis, int xMal = 300)
        {
            for (var i = 0; i < xMal && !xBis(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        // Acts on the window xFinde finds once it is up (a modal one, while the step that opened it waits).
        public static void Sobald<T>(Func<T> xFinde, Action<T> xTue) where T : class
        {
            var lTimer = new Timer { Interval = 50 };
            lTimer.Tick += (xS, xE) =>
            {
                var lFenster = xFinde();
                if (lFenster == null) return;
                lTimer.Dispose();
                xTue(lFenster);
            };
            lTimer.Start();
        }

        // Answers the next modal window (message box or dialog) once it is up.
        public static void Antworten(Action<Form> xAntwort) => Sobald(() => Application.OpenForms.Cast<Form>().FirstOrDefault(xF => xF.Modal && xF.Visible), xAntwort);

        // Registers the VFP stand-in and copies its sample plant (stubs/VfpOleDb/data) to xZiel.
        public static void Beispielwerk(string xZiel)
        {
            VfpOleDb.VfpOleDbFactory.Register();
            var lSource = Path.Combine(Path.GetDirectoryName(typeof(Bedienung).Assembly.Location), "data");
            foreach (var lFile in Directory.GetFiles(lSource, "*", SearchOption.AllDirectories).Where(xF => !xF.Contains("vfpdaten.sqlite")))
            {
                var lTarget = Path.Combine(xZiel, lFile.Substring(lSource.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(lTarget));
                File.Copy(lFile, lTarget);
            }
        }

        // Puts a client program xProgramm into the client path that logs its arguments to xLog, runs xSprung and returns them.
        public static string Quersprung(string xProgramm, string xLog, Action xSprung)
        {
            var lClient = Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, xProgramm);
            var lLog = Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, xLog);
            File.WriteAllText(lClient, "#!/bin/sh\necho \"$@\" >> '" + lLog + "'\n");
            System.Diagnostics.Process.Start("chmod", $"+x \"{lClient}\"").WaitForExit();
            xSprung();
            for (var i = 0; i < 50 && !File.Exists(lLog); i++) System.Threading.Thread.Sleep(100);
            return File.ReadAllText(lLog).Trim();
        }
    }

    public class StartTests : IClassFixture<Hauptfenster>
    {
        readonly Hauptfenster _Fenster;

        public StartTests(Hauptfenster xFenster) => _Fenster = xFenster;

        [Fact]
        public void MainWindowShowsMenusToolbarAndTheMachinesOfThePlant()
        {
            Assert.Equal(new[] { "Datei", "Bearbeiten", "Ansicht", "Funktionen", "Controlling", "Fenster", "?" },
                _Fenster.Form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(xF => xF.Text));
            Assert.Same(_Fenster.Form, SchedMainManager.HandleForm);
            Assert.Same(SchedGanttManager.ManageScheduleGantt, SchedMainManager.HauptSplitContainer.Panel1.Controls[0]);
            var lMaschinen = SchedGanttManager.ManageScheduleGantt.RessourceItems.SelectMany(xF => xF.RessourceItems).OfType<ubDbiKostst>()
                .Select(xF => xF.ItemKostst.KoststID.Trim());
            Assert.Equal(new[] { "110", "120", "210" }, lMaschinen.Intersect(new[] { "110", "120", "210" }).OrderBy(xF => xF));
            Assert.Contains(SchedGanttManager.ManageScheduleGantt.RessourceItems.SelectMany(xF => xF.RessourceItems), xF => xF.GetTimebarItems().Count > 0);
        }

        [Fact]
        public void CallFunktionRunsTheJobOfEachFunction()
        {
            var lGruppen = SchedGanttManager.ManageScheduleGantt.RessourceItems;
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.AlleKostengruppenReduzieren);
            Assert.All(lGruppen, xF => Assert.False(xF.IsExpanded));
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.AlleKostengruppenErweitern);
            Assert.All(lGruppen, xF => Assert.True(xF.IsExpanded));

            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Woche);
            Assert.True(SchedMainManager.TsWeekTimeType.Checked);
            var lAbstand = SchedGanttManager.ManageScheduleGantt.TimeDistance;
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.DarstellungVergroeßern);
            Assert.True(SchedGanttManager.ManageScheduleGantt.TimeDistance > lAbstand);
            Assert.Equal(SchedGanttManager.ManageScheduleGantt.TimeDistance, SettingsHelper.IntSetting.TimeDistanceWoche);
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.DarstellungVerkleinern);
            Assert.Equal(lAbstand, SchedGanttManager.ManageScheduleGantt.TimeDistance);
        }
    }
}
