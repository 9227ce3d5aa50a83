using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    /// <summary>
    /// Ressourcenkonflikte offener Arbeitsgänge: eine Ressource ist von mehr Arbeitsgängen gleichzeitig belegt, als
    /// sie Ressourcen hat (Überlappung), an einem Tag wird mehr Kapazität gebraucht als ihr Kalender bietet
    /// (Kapazitätskonflikt), oder einer Ressourcenposition fehlt die Ressource (fehlende Zuteilung).
    /// </summary>
    public class lanveNiaKonfliktauswertungRessourcenKonflikte : lanveNiaForm
    {
        private lanveNiaBrowseGrid _Grid;
        private ToolStripButton _Refresh;

        public lanveNiaKonfliktauswertungRessourcenKonflikte()
        {
            _Grid = KonfliktauswertungHelfer.BaueAnsicht(this, "KonfliktauswertungRessourcenKonflikte", reload,
                () => KonfliktauswertungHelfer.AktuelleZeile<RessourcenKonflikt>(_Grid)?.RefAG, out _Refresh);
            Name = "lanveNiaKonfliktauswertungRessourcenKonflikte";
            Text = EnumDescriptionManager.GetEnumDescription(ubEnumAnzeigeKonfliktauswertung.Ressourcenkonflikte);
            Shown += (xS, xE) => reload();
        }

        /// <summary>
        /// The search runs on a pool thread, so MdiParent is read here on the UI thread and passed
        /// in. After the await the code is back on the UI thread, so the grid and the parent's
        /// count can be set directly.
        /// </summary>
        public async void reload()
        {
            _Refresh.Image = Resources.loaderGif;
            var xParent = MdiParent;
            var xListe = await Task.Run(() => ErmittleKonflikte(xParent));
            _Grid.RefList = xListe;
            if (MdiParent is lanveNiaKonfliktAuswertung xAuswertung)
                xAuswertung.AnzRessourcenKonflikte = xListe.Count;
            _Refresh.Image = Resources.Refresh;
        }

        public static List<RessourcenKonflikt> ErmittleKonflikte(Form xMdiParent)
        {
            var xListe = new List<RessourcenKonflikt>();
            List<ubBoRessource> xRessourcen;
            // Only the filtering holds the lock. FindAll returns a new list, so the later steps
            // run without the store lock.
            lock (DataStoreManager.RessourcenList)
                xRessourcen = DataStoreManager.RessourcenList.FindAll(xF => xF.ArbeitsgangItem != null && xF.ArbeitsgangItem.Zustand != ubEnumArbgangZustand.FertigenBeendet
                                                                             && !KonfliktauswertungHelfer.Ausgefiltert(xMdiParent, xF.ArbeitsgangItem));

            // Each position with no assigned resource becomes its own row, named by the position's
            // own text.
            foreach (var xOhne in xRessourcen.Where(xF => xF.RessourcenItem == null))
                xListe.Add(new RessourcenKonflikt(ubEnumRessourcenKonfliktArt.ZuteilungFehlt, xOhne.Bezeich1, xOhne.ArbeitsgangItem, null));

            // Positions are grouped by their resource's cost centre id, and the first position's
            // resource stands for the whole group.
            foreach (var xGruppe in xRessourcen.Where(xF => xF.RessourcenItem != null).GroupBy(xF => xF.RessourcenItem.KoststID))
            {
                var xRessource = xGruppe.First().RessourcenItem;
                // Distinct counts an operation once even when several of its positions use this
                // resource. Sorting by start makes Take(i) the operations that started no later
                // than the current one.
                var xBelegungen = xGruppe.Select(xF => xF.ArbeitsgangItem).Distinct().OrderBy(xF => xF.StartTermin).ToList();
                // A resource count of zero or less is treated as one. Example: with 2 resources
                // and operations 8–12, 9–11 and 10–13, the one from 10 finds two still running and
                // conflicts with 8–12.
                var xAnzahl = Math.Max(1, (int)xRessource.AnzahlRessourcen);
                for (var i = 0; i < xBelegungen.Count; i++)
                {
                    // The operations started earlier that still run at this start; one more than the
                    // resource count is a conflict with the one that ends last.
                    var xLaufend = xBelegungen.Take(i).Where(xF => xF.EndeTermin > xBelegungen[i].StartTermin).ToList();
                    if (xLaufend.Count >= xAnzahl)
                        xListe.Add(new RessourcenKonflikt(ubEnumRessourcenKonfliktArt.Ueberlappung, xRessource.KoststID, xBelegungen[i], xLaufend.OrderBy(xF => xF.EndeTermin).Last()));
                }

                // The capacity check needs a calendar. Min and Max below would throw on an empty
                // list.
                if (xBelegungen.Count == 0 || xRessource.KalenderItem == null) continue;
                // Every day from the earliest start date to the latest end date is checked, both
                // ends included.
                for (var xTag = xBelegungen.Min(xF => xF.StartTermin).Date; xTag <= xBelegungen.Max(xF => xF.EndeTermin).Date; xTag = xTag.AddDays(1))
                {
                    var xAuslastung = KapazauslastungsManager.GetKapazauslastungByKostst(xTag, xBelegungen, xRessource);
                    // Needed capacity may exceed the available capacity by up to 0.001 hours
                    // before it counts.
                    if (xAuslastung.BenoetigteKapaz <= xAuslastung.VerfuegbareKapaz + 0.001) continue;
                    // The row points at the first operation, by start, that touches this day.
                    var xAg = xBelegungen.First(xF => xF.StartTermin.Date <= xTag && xF.EndeTermin.Date >= xTag);
                    xListe.Add(new RessourcenKonflikt(ubEnumRessourcenKonfliktArt.Kapazitaetskonflikt, xRessource.KoststID, xAg, null)
                    {
                        Start = xTag, Ende = xTag.AddDays(1).AddSeconds(-1),
                        Hinweis = $"{xAuslastung.BenoetigteKapaz:N2} h benötigt, {xAuslastung.VerfuegbareKapaz:N2} h verfügbar"
                    });
                }
            }
            // Rows are sorted by resource, then by start. Rows with no assignment sort by their
            // position text.
            return xListe.OrderBy(xF => xF.Ressource).ThenBy(xF => xF.Start).ToList();
        }

        /// <summary>Ein Ressourcenkonflikt; die Farbe zeigt die Konfliktart.</summary>
        public class RessourcenKonflikt
        {
            public RessourcenKonflikt(ubEnumRessourcenKonfliktArt xArt, string xRessource, ubBoArbeitsgang xAg, ubBoArbeitsgang xKonfliktAg)
            {
                Art = xArt;
                Ressource = xRessource;
                RefAG = xAg;
                KonfliktAG = xKonfliktAg;
                // Start and end default to the operation's times. Capacity rows overwrite them
                // with the day, from 00:00:00 to 23:59:59.
                Start = xAg.StartTermin;
                Ende = xAg.EndeTermin;
                Color = xArt == ubEnumRessourcenKonfliktArt.Ueberlappung ? KonfliktauswertungHelfer.Farbe(242, 177, 177)
                    : xArt == ubEnumRessourcenKonfliktArt.Kapazitaetskonflikt ? KonfliktauswertungHelfer.Farbe(255, 215, 160) : KonfliktauswertungHelfer.Farbe(255, 250, 180);
            }

            public ubEnumRessourcenKonfliktArt Art { get; }
            public string Konfliktart => EnumDescriptionManager.GetEnumDescription(Art);
            public string Ressource { get; }
            public long Betaufnr => RefAG.BetaufItem.Betaufnr;
            public int Arbposnr => RefAG.Arbposnr;
            public string Kostst => RefAG.KoststItem?.KoststID;
            public DateTime Start { get; set; }
            public DateTime Ende { get; set; }
            public string KonfliktArbeitsgang => KonfliktAG == null ? string.Empty : $"{KonfliktAG.BetaufItem.Betaufnr}/{KonfliktAG.Arbposnr}";
            public string Hinweis { get; set; } = string.Empty;
            public ubBoArbeitsgang RefAG { get; }
            public ubBoArbeitsgang KonfliktAG { get; }
            public ubColor Color { get; set; }
        }
    }
}
