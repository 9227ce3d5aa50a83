using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using Xunit;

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
            VfpOleDb.VfpOleDbFactory.Register();
            var lSource = Path.Combine(Path.GetDirectoryName(typeof(Hauptfenster).Assembly.Location), "data");
            foreach (var lFile in Directory.GetFiles(lSource, "*", SearchOption.AllDirectories).Where(xF => !xF.Contains("vfpdaten.sqlite")))
            {
                var lTarget = Path.Combine(_Root, lFile.Substring(lSource.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(lTarget));
                File.Copy(lFile, lTarget);
            }
            var lDaten = Path.Combine(_Root, "M01");
            SettingsHelper.MainSetting = new mainSetting
            {
                MajestyVFPAktiv = true, DataSourcePath = lDaten, CurrentDataSourcePath = lDaten, CurrentDBFSID = "M01", ClientPath = _Root, CurrentClientPath = _Root
            };
            // as the start does, the ERP version from the client program (the stand-in beside the tests)
            VfpDataHandler.MajestyVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Path.Combine(Path.GetDirectoryName(lSource), "majesty.exe"));
            SettingsHelper.LoadInternalSettingFromXML(Environment.UserName, false);
            SettingsHelper.LoadExternalSettingFromXML(Environment.UserName, false);
            SettingsHelper.LoadBerechtigungenSettingsFromXML();
            DataStoreManager.LoadData2DataStore(null);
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
