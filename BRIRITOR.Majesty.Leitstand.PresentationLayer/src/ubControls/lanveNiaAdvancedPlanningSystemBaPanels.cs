using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Ergebnisfläche des APS-Fensters: eine Tabelle über die Betriebsaufträge, beim Einblenden neu berechnet,
    /// und OK zum Ausblenden. Ausgeblendet, bis das Fenster sie zeigt.
    /// </summary>
    public abstract class lanveNiaAdvancedPlanningSystemBaPanel : UserControl
    {
        /// <summary>
        /// Read-only and without the new-row line, so the grid only displays the list that Daten
        /// returns.
        /// </summary>
        protected readonly DataGridView Tabelle = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public event EventHandler OnOk;

        protected lanveNiaAdvancedPlanningSystemBaPanel(string xTitel)
        {
            var xOk = new Button { Text = "OK", Dock = DockStyle.Bottom };
            // OK only raises OnOk. The panel stays visible unless a subscriber hides it.
            xOk.Click += (xS, xE) => OnOk?.Invoke(this, EventArgs.Empty);
            // WinForms docks controls in reverse order of adding. The Fill table, added first,
            // therefore gets the space left by the label on top and the button at the bottom.
            Controls.Add(Tabelle);
            Controls.Add(new Label { Text = xTitel, Dock = DockStyle.Top, Height = 24 });
            Controls.Add(xOk);
            // Set before VisibleChanged is attached, so the constructor computes no data.
            Visible = false;
            VisibleChanged += (xS, xE) =>
            {
                // The data is recomputed each time the panel becomes visible. Hiding the panel
                // leaves the previous list bound.
                if (Visible) Tabelle.DataSource = Daten();
            };
        }

        protected abstract IList Daten();

        /// <summary>Die Betriebsaufträge mit gezeichneten Arbeitsgängen und deren Zeitraum.</summary>
        protected static IEnumerable<Tuple<ubBoBetauf, DateTime, DateTime>> Auftraege()
        {
            List<ubBoBetauf> xListe;
            // The copy is taken under the lock, so ordering and the per-order work run on a
            // snapshot without holding it.
            lock (DataStoreManager.BetaufList)
                xListe = DataStoreManager.BetaufList.ToList();
            foreach (var xBetauf in xListe.OrderBy(xF => xF.Betaufnr))
            {
                var xAg = xBetauf.ArbgangListe.Where(xF => xF.DbiRefArbgangAddedToGraphic).ToList();
                // Orders without drawn operations are skipped, so Min and Max never see an empty
                // list, which would throw.
                if (xAg.Count > 0) yield return Tuple.Create(xBetauf, xAg.Min(xF => xF.StartTermin), xAg.Max(xF => xF.EndeTermin));
            }
        }
    }

    /// <summary>Die neuen Termine der Betriebsaufträge mit ihrem Verzug gegenüber dem Wunschtermin.</summary>
    public class lanveNiaAdvancedPlanningSystemNeueBaTermine : lanveNiaAdvancedPlanningSystemBaPanel
    {
        public lanveNiaAdvancedPlanningSystemNeueBaTermine() : base("Neue Termine der Betriebsaufträge")
        {
        }

        /// <summary>
        /// VerzugTage compares dates only and never drops below 0. For example, an end on the 12th
        /// at 15:00 against a Wunschtermin on the 10th gives 2. An unset Wunschtermin gives null.
        /// </summary>
        protected override IList Daten() => Auftraege().Select(xF => new
        {
            BA = xF.Item1.Betaufnr,
            Artikel = xF.Item1.ArtikelItem?.Artnr,
            Start = xF.Item2,
            Ende = xF.Item3,
            Wunschtermin = xF.Item1.Wunschtermin == default(DateTime) ? (DateTime?)null : xF.Item1.Wunschtermin,
            VerzugTage = xF.Item1.Wunschtermin == default(DateTime) ? (int?)null : Math.Max(0, (xF.Item3.Date - xF.Item1.Wunschtermin.Date).Days)
        }).ToList();
    }

    /// <summary>Die Betriebsaufträge, deren Ende sich gegenüber dem eingelesenen Stand geändert hat.</summary>
    public class lanveNiaAdvancedPlanningSystemBaVergleich : lanveNiaAdvancedPlanningSystemBaPanel
    {
        public lanveNiaAdvancedPlanningSystemBaVergleich() : base("Vergleich mit dem eingelesenen Stand")
        {
        }

        /// <summary>
        /// The initial end is looked up under Betaufnr followed directly by Arbposnr, across all
        /// operations, not only the drawn ones. An operation without an initial entry counts with
        /// its current EndeTermin. DifferenzTage is rounded to one decimal: 36 hours later gives
        /// 1.5, and an earlier end gives a negative value.
        /// </summary>
        protected override IList Daten() => Auftraege().Select(xF => new
            {
                BA = xF.Item1.Betaufnr,
                EndeBisher = xF.Item1.ArbgangListe.Select(xA => DataStoreManager.InitialArbeitsgangDict != null &&
                                                               DataStoreManager.InitialArbeitsgangDict.TryGetValue($"{xF.Item1.Betaufnr}{xA.Arbposnr}", out var xInit)
                        ? xInit.Endedatum
                        : xA.EndeTermin).DefaultIfEmpty(xF.Item3).Max(),
                EndeNeu = xF.Item3
            })
            .Where(xF => xF.EndeBisher != xF.EndeNeu)
            .Select(xF => new { xF.BA, xF.EndeBisher, xF.EndeNeu, DifferenzTage = Math.Round((xF.EndeNeu - xF.EndeBisher).TotalDays, 1) })
            .ToList();
    }
}
