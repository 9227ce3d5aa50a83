using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    /// <summary>
    /// Bestell-Lieferterminkonflikte: Bestellpositionen, die einem offenen Arbeitsgang zugeordnet sind und erst
    /// nach dessen Start geliefert werden (bestätigter Liefertermin vor dem gewünschten).
    /// </summary>
    public class lanveNiaKonfliktauswertungZuSpaeteBestellungen : lanveNiaForm
    {
        private lanveNiaBrowseGrid _Grid;
        private ToolStripButton _Refresh;

        public lanveNiaKonfliktauswertungZuSpaeteBestellungen()
        {
            _Grid = KonfliktauswertungHelfer.BaueAnsicht(this, "KonfliktauswertungZuSpaeteBestellungen", reload,
                () => KonfliktauswertungHelfer.AktuelleZeile<ZuSpaeteBestellung>(_Grid)?.RefAG, out _Refresh);
            Name = "lanveNiaKonfliktauswertungZuSpaeteBestellungen";
            Text = EnumDescriptionManager.GetEnumDescription(ubEnumAnzeigeKonfliktauswertung.BestellLieferterminkonflikte);
            Shown += (xS, xE) => reload();
        }

        public async void reload()
        {
            _Refresh.Image = Resources.loaderGif;
            // MdiParent is read on the UI thread before the search moves to a pool thread.
            var xParent = MdiParent;
            var xListe = await Task.Run(() => ErmittleKonflikte(xParent));
            _Grid.RefList = xListe;
            if (MdiParent is lanveNiaKonfliktAuswertung xAuswertung)
                xAuswertung.ÁnzZuStapeteBestellungen = xListe.Count;
            _Refresh.Image = Resources.Refresh;
        }

        public static List<ZuSpaeteBestellung> ErmittleKonflikte(Form xMdiParent)
        {
            List<ubBoArbeitsgang> xArbeitsgaenge;
            // Only the filtering holds the lock. The parent's filter runs afterwards on the copied
            // list.
            lock (DataStoreManager.ArbeitsgangList)
                xArbeitsgaenge = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Bestpolist.Count > 0 && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
            // Only positions with open quantity count, and only when delivery falls on a later day
            // than the operation start, so same-day delivery is no conflict. The largest delay
            // comes first, then the lowest order number.
            return xArbeitsgaenge.Where(xF => !KonfliktauswertungHelfer.Ausgefiltert(xMdiParent, xF))
                .SelectMany(xAg => xAg.Bestpolist.Where(xB => xB.Restmenge > 0 && Liefertermin(xB).Date > xAg.StartTermin.Date)
                    .Select(xB => new ZuSpaeteBestellung { RefAG = xAg, RefBestpo = xB }))
                .OrderByDescending(xF => xF.VerzugTage).ThenBy(xF => xF.Bestnr).ToList();
        }

        /// <summary>
        /// The confirmed date is used only when it is flagged and set. Otherwise the requested date
        /// counts.
        /// </summary>
        private static DateTime Liefertermin(ubBoBestpo xBestpo) =>
            xBestpo.LieferdatumBestaetigt && xBestpo.BestaetigtesRWLieferdatum != DateTime.MinValue ? xBestpo.BestaetigtesRWLieferdatum : xBestpo.LieferDatum;

        /// <summary>Eine zu spät gelieferte Bestellposition zu einem Arbeitsgang.</summary>
        public class ZuSpaeteBestellung
        {
            public int Bestnr => RefBestpo.Bestnr;
            public int Bestposnr => RefBestpo.Bestposnr;
            public string Artnr => RefBestpo.ArtikelItem?.Artnr;
            public string Lieferant => RefBestpo.Lieferant?.Liefnr;
            public decimal Restmenge => RefBestpo.Restmenge;
            public DateTime Liefertermin => lanveNiaKonfliktauswertungZuSpaeteBestellungen.Liefertermin(RefBestpo);
            public long Betaufnr => RefAG.BetaufItem.Betaufnr;
            public int Arbposnr => RefAG.Arbposnr;
            public string Kostst => RefAG.KoststItem?.KoststID;
            public DateTime AGStart => RefAG.StartTermin;
            /// <summary>
            /// Whole days between the two dates, with times ignored. Example: delivery on the 12th
            /// and start on the 10th gives 2.
            /// </summary>
            public int VerzugTage => (Liefertermin.Date - AGStart.Date).Days;
            public ubBoArbeitsgang RefAG { get; set; }
            public ubBoBestpo RefBestpo { get; set; }
        }
    }
}
