using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>The per-operation "Funktionen/Optionen" submenu on the sample plant.</summary>
    public class FunktionenOptionenTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// The parameter only ties the class to the shared main window fixture.
        /// </summary>
        public FunktionenOptionenTests(Hauptfenster xFenster) { }

        [Fact]
        public void QuersprungFromTheMenuStartsTheClientMajesty2()
        {
            // The client folder holds MAJESTY2.EXE, the name the setup wizard checks.
            Assert.Equal("-mandant M01 -quersprung BETAUF(1001)", Quersprung("MAJESTY2.EXE", "quersprung2.log", () =>
            {
                var lAg = DataStoreManager.ArbeitsgangList.Single(xF => xF.BetaufItem.Betaufnr == 1001 && xF.Arbposnr == 10);
                var lFunk = ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg).Items.OfType<ToolStripMenuItem>().Single(xF => xF.Name == "FunkOptionen");
                var lSprung = lFunk.DropDownItems.OfType<ToolStripMenuItem>().Single(xF => xF.Text == "Quersprung");
                // This item jumps to the operation's order, which gives BETAUF(1001) in the
                // expected arguments.
                lSprung.DropDownItems.OfType<ToolStripItem>().Single(xF => xF.Text == "Betriebsauftrag").PerformClick();
            }));
        }

        [Fact]
        public void ManualStateChangeFromTheMenuWritesTheStateToTheOperation()
        {
            var lAg = DataStoreManager.ArbeitsgangList.Single(xF => xF.BetaufItem.Betaufnr == 1002 && xF.Arbposnr == 10);
            var lFunk = ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg).Items.OfType<ToolStripMenuItem>().Single(xF => xF.Name == "FunkOptionen");
            lFunk.DropDownItems.OfType<ToolStripMenuItem>().Single(xF => xF.Text == "Funktion").DropDownItems.OfType<ToolStripItem>()
                .Single(xF => xF.Text == "Manuelle Zustandsänderung").PerformClick();
            // The dialog is not modal. Single fails if the click opened none or more than one.
            var lForm = Application.OpenForms.OfType<lanveNiaManuelleAGAenderung>().Single();
            Feld<ComboBox>(lForm, "cmdZustandNeu").SelectedItem = ubEnumArbgangZustand.ProduzierenRuht;
            Feld<CheckBox>(lForm, "chkMDEFix").Checked = true;
            // Saving closes and disposes the dialog, as the next assertion requires.
            Klick(lForm, "tsSave");

            Assert.True(lForm.IsDisposed);
            Assert.Equal(ubEnumArbgangZustand.ProduzierenRuht, lAg.Zustand);
            Assert.True(lAg.ZustandFixiert);
            var lZeile = Zeile("SELECT zustand, zustandfix FROM betapla WHERE betaufnr = 1002 AND posnr = 10");
            // The state is stored as the integer value of the enum.
            Assert.Equal((int)ubEnumArbgangZustand.ProduzierenRuht, Convert.ToInt32(lZeile["zustand"]));
            Assert.True((bool)lZeile["zustandfix"]);
        }
    }
}
