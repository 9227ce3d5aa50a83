using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>The strategic capacity planning on an untouched sample plant (the shift planner of other classes changes the calendar).</summary>
    public class StrategicPlanningTests : IClassFixture<Hauptfenster>
    {
        public StrategicPlanningTests(Hauptfenster xFenster) => _ = xFenster;

        [Fact]
        public void WeeksOfTheGroupShowThePlannedHoursAsDemand()
        {
            using (var lForm = new lanveNiaStrategischeKapaPlanung())
            {
                Feld<ToolStripComboBox>(lForm, "_Kostst").SelectedItem = Kostst("120");
                Feld<ToolStripButton>(lForm, "_Monat").Checked = false;
                Feld<ToolStripButton>(lForm, "_Gruppe").Checked = true;
                lForm.Berechnen();
                var lWochen = ((System.Collections.IList)Feld<DataGridView>(lForm, "_Zeitraeume").DataSource).Cast<object>();

                // the open operations on 110 and 120 belong to 1001 and 1002, whose latest start comes from the customer date of their main order 1003
                var lGeplant = DataStoreManager.ArbeitsgangList.Where(xF => new[] { "110", "120" }.Contains(xF.KoststItem.KoststID.Trim()) && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)
                    .Sum(xF => xF.Sollstunden);
                Assert.True(lGeplant > 0);
                Assert.Equal(Math.Round(lGeplant, 2), lWochen.Sum(xF => (double)xF.GetType().GetProperty("Bedarf").GetValue(xF)), 2);
            }
        }
    }
}
