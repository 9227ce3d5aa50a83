using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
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
    }
}
