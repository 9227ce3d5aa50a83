using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using Xunit;

namespace Leitstand.Tests
{
    /// <summary>The per-operation "Funktionen/Optionen" submenu on the sample plant.</summary>
    public class FunktionenOptionenTests : IClassFixture<Hauptfenster>
    {
        public FunktionenOptionenTests(Hauptfenster xFenster) { }

        [Fact]
        public void QuersprungFromTheMenuStartsTheClientMajesty2()
        {
            // The client folder holds MAJESTY2.EXE, the name the setup wizard checks; it logs its arguments.
            var lClient = Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, "MAJESTY2.EXE");
            var lLog = Path.Combine(SettingsHelper.MainSetting.CurrentClientPath, "quersprung2.log");
            File.WriteAllText(lClient, "#!/bin/sh\necho \"$@\" >> '" + lLog + "'\n");
            System.Diagnostics.Process.Start("chmod", $"+x \"{lClient}\"").WaitForExit();

            var lAg = DataStoreManager.ArbeitsgangList.Single(xF => xF.BetaufItem.Betaufnr == 1001 && xF.Arbposnr == 10);
            var lFunk = ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg).Items.OfType<ToolStripMenuItem>().Single(xF => xF.Name == "FunkOptionen");
            var lSprung = lFunk.DropDownItems.OfType<ToolStripMenuItem>().Single(xF => xF.Text == "Quersprung");
            lSprung.DropDownItems.OfType<ToolStripItem>().Single(xF => xF.Text == "Betriebsauftrag").PerformClick();
            for (var i = 0; i < 50 && !File.Exists(lLog); i++) Thread.Sleep(100);
            Assert.Equal("-mandant M01 -quersprung BETAUF(1001)", File.ReadAllText(lLog).Trim());
        }

        [Fact]
        public void ManualStateChangeFromTheMenuWritesTheStateToTheOperation()
        {
            var lAg = DataStoreManager.ArbeitsgangList.Single(xF => xF.BetaufItem.Betaufnr == 1002 && xF.Arbposnr == 10);
            var lFunk = ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg).Items.OfType<ToolStripMenuItem>().Single(xF => xF.Name == "FunkOptionen");
            lFunk.DropDownItems.OfType<ToolStripMenuItem>().Single(xF => xF.Text == "Funktion").DropDownItems.OfType<ToolStripItem>()
                .Single(xF => xF.Text == "Manuelle Zustandsänderung").PerformClick();
            var lForm = Application.OpenForms.OfType<lanveNiaManuelleAGAenderung>().Single();
            T Feld<T>(string xName) => (T)typeof(lanveNiaManuelleAGAenderung).GetField(xName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lForm);
            Feld<ComboBox>("cmdZustandNeu").SelectedItem = ubEnumArbgangZustand.ProduzierenRuht;
            Feld<CheckBox>("chkMDEFix").Checked = true;
            Feld<ToolStripItem>("tsSave").PerformClick();

            Assert.True(lForm.IsDisposed);
            Assert.Equal(ubEnumArbgangZustand.ProduzierenRuht, lAg.Zustand);
            Assert.True(lAg.ZustandFixiert);
            var lZeile = new QueryManager().GetDatatableByQuery("SELECT zustand, zustandfix FROM betapla WHERE betaufnr = 1002 AND posnr = 10").Rows.Cast<DataRow>().Single();
            Assert.Equal((int)ubEnumArbgangZustand.ProduzierenRuht, Convert.ToInt32(lZeile["zustand"]));
            Assert.True((bool)lZeile["zustandfix"]);
        }
    }
}