/*
 * Derives the average consumption of one article from its consumption rows, per year or per day,
 * over the last one to five full calendar years. Every property read queries DataHandler again and
 * reads the MITMANUELLENBUCHUNGEN firm parameter again; no result is cached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoVerbrauchswerte
    {
        private readonly ubBoArtikel _Artikel;

        public double DurchschnittsVerbrauchProJahrDerLetztenDreiJahre
        {
            get { return DurchschnittsVerbrauchProJahr(3); }
        }

        public double DurchschnittsVerbrauchProJahrDerLetztenFuenfJahre
        {
            get { return DurchschnittsVerbrauchProJahr(5); }
        }

        public double DurchschnittsVerbrauchProJahrDerLetztenVierJahre
        {
            get { return DurchschnittsVerbrauchProJahr(4); }
        }

        public double DurchschnittsVerbrauchProJahrDerLetztenZweiJahre
        {
            get { return DurchschnittsVerbrauchProJahr(2); }
        }

        public double DurchschnittsVerbrauchProJahrDesLetztenJahres
        {
            get { return DurchschnittsVerbrauchProJahr(1); }
        }

        public double DurchschnittsVerbrauchProTagDerLetztenDreiJahre
        {
            get { return DurchschnittsVerbrauchProTag(3); }
        }

        public double DurchschnittsVerbrauchProTagDerLetztenFuenfJahre
        {
            get { return DurchschnittsVerbrauchProTag(5); }
        }

        public double DurchschnittsVerbrauchProTagDerLetztenVierJahre
        {
            get { return DurchschnittsVerbrauchProTag(4); }
        }

        public double DurchschnittsVerbrauchProTagDerLetztenZweiJahre
        {
            get { return DurchschnittsVerbrauchProTag(2); }
        }

        public double DurchschnittsVerbrauchProTagDesLetztenJahres
        {
            get { return DurchschnittsVerbrauchProTag(1); }
        }

        /// <summary>
        /// A null article returns early and leaves _Artikel null; that null is then passed to
        /// DataHandler on each property read.
        /// </summary>
        public ubBoVerbrauchswerte(ubBoArtikel xArtikel)
        {
            if (xArtikel == null)
            {
                return;
            }

            _Artikel = xArtikel;
        }

        private double DurchschnittsVerbrauch(int xJahre, bool xProJahr = false)
        {
            const string xManuell = "VERBRAUCHSZAHLEN";

            // Manual bookings are included only when the parameter value is exactly "J".
            var xMitManuellenBuchungen = FirmParaManager.GetFirmParaWert2Ini("SACHKTO1", "MITMANUELLENBUCHUNGEN", xManuell, "") == "J";

            var xListe = DataHandler.GetVerbrauchszahlenFuerArtikel(_Artikel, xMitManuellenBuchungen);
            var xVerbrauchsWerteListe = new List<ubBoArtikelVerbrauchszahlen>();

            //in eine Liste übernehmen um dann mittels LINQ addieren zu können
            foreach (DataRow xRow in xListe.Rows)
            {
                // Each column goes through ToString and Parse in the current culture, so an empty
                // or unparsable value throws.
                var xBoItem = new ubBoArtikelVerbrauchszahlen
                {
                    Menge = double.Parse(xRow["menge"].ToString()),
                    Jahr = int.Parse(xRow["Jahr"].ToString()),
                    Monat = int.Parse(xRow["Monat"].ToString()),
                    Quartal = int.Parse(xRow["Quartal"].ToString()),
                    JahrMonat = int.Parse(xRow["JahrMonat"].ToString()),
                    JahrQuartal = int.Parse(xRow["JahrQuartal"].ToString()),
                    Datum = DateTime.Parse(xRow["datum"].ToString())
                };
                xVerbrauchsWerteListe.Add(xBoItem);
            }

            // Filters by calendar year: with xJahre 1 in 2024, only all of 2023 is included; the
            // current partial year is left out.
            var xBesondereVerbrauchswerte = xVerbrauchsWerteListe.FindAll(xF => xF.Jahr >= DateTime.Now.AddYears(xJahre * -1).Year && xF.Jahr < DateTime.Now.Year);
            // Sums the filtered years, divides by 365 for a daily value (leap days not counted) or
            // by 1 for a yearly one, then by the number of years. With xJahre 2 and 7300 in total
            // this gives 10 per day or 3650 per year.
            var xRetVal = xBesondereVerbrauchswerte.Sum(xF => xF.Menge) / (xProJahr ? 1 : 365) / xJahre;
            // Values below 1 keep two decimals and all others become whole numbers; Math.Round
            // rounds halves to even, so 2.5 gives 2, 3.5 gives 4 and 0.456 gives 0.46.
            var xRound = Math.Round(xRetVal, xRetVal < 1 ? 2 : 0);

            // The DataTable is disposed only after its rows have been copied into the list.
            xListe.Dispose();

            return xRound;

        }

        private double DurchschnittsVerbrauchProJahr(int xJahre)
        {
            return DurchschnittsVerbrauch(xJahre, true);
        }

        private double DurchschnittsVerbrauchProTag(int xJahre)
        {
            return DurchschnittsVerbrauch(xJahre, false);
        }
    }
}
