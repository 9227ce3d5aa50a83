using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using Xunit;

namespace Leitstand.Tests
{
    /// <summary>Bars of the sample plant in the main window: move with successors and undo, release, fix and stop.</summary>
    public class GanttInteractionTests : IClassFixture<Hauptfenster>
    {
        public GanttInteractionTests(Hauptfenster xFenster) { }

        static ubBoArbeitsgang Arbgang(long xBetaufnr, int xPos) =>
            DataStoreManager.ArbeitsgangList.First(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Arbposnr == xPos);

        [Fact]
        public void BarMovedToAnotherMachineIsRescheduledWithItsSuccessorsAndUndoRestoresIt()
        {
            var lAg = Arbgang(1001, 10);
            var lNachfolger = Arbgang(1001, 20);
            var (lKostst, lStart, lEnde, lNachStart) = (lAg.KoststItem, lAg.StartTermin, lAg.EndeTermin, lNachfolger.StartTermin);
            var lBalken = SchedGanttManager.GetDbiObject(lAg.dbiRefArbgang);
            var lZiel = SchedGanttManager.GetZeile(DataStoreManager.KostenstellenList.First(xF => xF.KoststID.Trim() == "210"));
            var lNeuerStart = DateTime.Today.AddDays(14 - (int)DateTime.Today.DayOfWeek + 1).AddHours(6);

            // Ziehen wie die Planungstafel: Zeile und Start ändern sich, dann meldet sie die Verschiebung.
            lBalken.Ressource.RemoveTimebarItem(lBalken);
            lZiel.AddTimebarItem(lBalken);
            lBalken.End = lNeuerStart + (lBalken.End - lBalken.Start);
            lBalken.Start = lNeuerStart;
            var lTimer = new Timer { Interval = 50 };
            lTimer.Tick += (xS, xE) =>
            {
                var lDialog = Application.OpenForms.OfType<lanveNiaArbgang>().FirstOrDefault();
                if (lDialog == null) return;
                lTimer.Stop();
                ((RadioButton)lDialog.Controls.Find("rbNurNachfolgende", true).Single()).Checked = true;
                lDialog.Controls.OfType<ToolStrip>().Single().Items["tsOK"].PerformClick();
            };
            lTimer.Start();
            SchedGanttManager.ManageScheduleGantt.FireAfterTimebarItemMoved(lBalken);

            Assert.Equal("210", lAg.KoststItem.KoststID.Trim());
            Assert.Same(lZiel, lBalken.Ressource);
            Assert.True(lAg.StartTermin >= lNeuerStart && lAg.EndeTermin > lAg.StartTermin);
            Assert.Equal(lAg.EndeTermin, lBalken.End);
            Assert.True(lNachfolger.StartTermin >= lAg.EndeTermin);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, lAg.ArbeitsgangStatus);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, lNachfolger.ArbeitsgangStatus);

            UndoRedoManager.UbUndo();
            Assert.Same(lKostst, lAg.KoststItem);
            Assert.Equal((lStart, lEnde, lNachStart), (lAg.StartTermin, lAg.EndeTermin, lNachfolger.StartTermin));
            Assert.Same(SchedGanttManager.GetZeile(lKostst), lBalken.Ressource);

            UndoRedoManager.UbRedo();
            Assert.Equal("210", lAg.KoststItem.KoststID.Trim());
            Assert.True(lNachfolger.StartTermin >= lAg.EndeTermin);
        }

        [Fact]
        public void ReleaseFixAndStopFromTheBarMenuSetTheOperationsState()
        {
            var lAg = Arbgang(1001, 10);
            SchedGanttManager.ArbgangClicked(lAg);
            var lMenue = ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg);
            foreach (var lText in new[] { TextRessource.Freigeben, TextRessource.Fixieren, TextRessource.Stoppen })
                lMenue.Items.OfType<ToolStripMenuItem>().Single(xF => xF.Text == lText).PerformClick();

            Assert.True(lAg.Freigegeben && lAg.Fixiert && lAg.Gestoppt);
            UndoRedoManager.UbUndo();
            Assert.False(lAg.Gestoppt);
            Assert.True(lAg.Fixiert);
        }
    }
}
