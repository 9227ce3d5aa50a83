/*
 * Reads production orders, operations, article stock history, drawing indexes and delivery
 * announcements from the VFP tables through QueryManager, and turns the rows into numbers,
 * strings, dictionaries or business objects. Most methods build their own SQL text, run it, and
 * walk the returned DataRows, reading each value as a string that is trimmed and parsed. String
 * arguments that go inside quoted literals pass through EntferneHochkomma first. Several queries
 * run on VfpDatabaseManager.PersistentConnection. LoadAnkuendBestell also changes
 * DataStoreManager.AnkuendBestellList and raises CheckSachkontoEvent while it reads.
 */
using BRIRITOR.Definitions;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region Haendlerspefifische Funktionen

        /// <summary>
        /// Returns the rounded per-piece figure for one operation, scaled by Stzeitpro. For
        /// example, a bdedauer total of 2 over 30 pieces with Stzeitpro 1 gives 2*60/30 = 4.00.
        /// </summary>
        public static double GetRealeDurchschnittsStueckZeit(ubBoArbeitsgang xRefArbgang)
        {
            double AnzahltGesamt = 0, StueckGesamt = 0;
            // STR right-justifies a number to the given width, so the key is built with PadLeft(8)
            // and PadLeft(4) to match. For example, order 123 and position 10 give "     123  10".
            var rows = new QueryManager().GetDatatableByQuery($"SELECT id, bdedauer, gutmenge, ausschuss, vorgang, ruestbearb FROM ANABMELD WHERE STR(aufnr,8,0)+STR(afonr,4,0) == '{xRefArbgang.BetaufItem.Betaufnr.ToString().PadLeft(8) + xRefArbgang.Arbposnr.ToString().PadLeft(4)}'").Rows;

            foreach (DataRow n in rows)
            {
                // Only rows marked with "2" start a search. The search adds the first row with the
                // same id and an empty ruestbearb, and the break keeps a second match from being
                // counted twice.
                if (n["ruestbearb"].ToString().Trim() == "2")
                    for (int i = 0; i < rows.Count; i++)
                    {
                        if (rows[i]["id"].ToString().Trim() == n["id"].ToString().Trim() && rows[i]["ruestbearb"].ToString().Trim() == string.Empty)
                        {
                            AnzahltGesamt += double.Parse(rows[i]["bdedauer"].ToString().Trim());
                            // Scrap counts toward the piece total along with good quantity.
                            StueckGesamt += double.Parse(rows[i]["gutmenge"].ToString().Trim()) + double.Parse(rows[i]["ausschuss"].ToString().Trim());
                            break;
                        }
                    }

            }
            // When no pieces were found, the summed duration is returned unscaled, which is 0 when
            // no rows matched.
            if (StueckGesamt == 0)
                return AnzahltGesamt;
            return System.Math.Round((AnzahltGesamt * 60 / StueckGesamt) * xRefArbgang.Stzeitpro, 2);
        }





        /// <summary>
        /// Builds a one-line status text such as "10 | Zustand: &lt;state&gt; | 5 von 20" for one
        /// operation of an order. If several rows match, the last one wins. If none match, the
        /// result is an empty string.
        /// </summary>
        public static string GetSpezifischerArbeitsgangStatus(long xBetaufnr, string xArbgangnr)
        {
            string _Status = "";
            foreach (DataRow lvSql in new QueryManager().GetDatatableByQuery("SELECT betapla.arbgangnr, betapla.gutmenge, betapla.zustand, betauf.gesmenge as 'gesmenge' " +
                                                                               "FROM BETAPLA INNER JOIN BETAUF ON betauf.betaufnr = betapla.betaufnr " +
                                                                               "WHERE betapla.betaufnr =" +
                                                                               xBetaufnr.ToString().PadLeft(8) +
                                                                               " AND arbgangnr ='" + EntferneHochkomma(xArbgangnr) + "'").Rows)
            {
                // Casting the zustand number to ubEnumArbgangZustand prints the enum name, or the
                // bare number when the value is not defined in the enum.
                _Status = lvSql["arbgangnr"].ToString().Trim() + " | Zustand: " + ((ubEnumArbgangZustand)int.Parse(lvSql["zustand"].ToString().Trim())) + " | " + lvSql["gutmenge"].ToString().Trim() + " von " + lvSql["gesmenge"].ToString().Trim();

            }
            return _Status;
        }

        /// <summary>
        /// Returns the distinct, non-empty variants of the work plan as a comma-separated list in
        /// first-seen order, or an empty string when there are none.
        /// </summary>
        public static string GetStammVarianten(string xArtnr)
        {
            string _Variante = string.Empty;
            using (var lvDatatable = new QueryManager().GetDatatableByQuery($"SELECT variante FROM ARBPLAPO WHERE arbplanr='{EntferneHochkomma(xArtnr)}'"))
            {

                foreach (DataRow lvRow in lvDatatable.Rows)
                {

                    // Both sides are wrapped in commas so that only whole entries match. For
                    // example, with "A,B," accumulated, ",A,B," contains ",B," and B is skipped,
                    // while "AB" would still be added.
                    if (lvRow["variante"].ToString().Trim() != string.Empty && !("," + _Variante).Contains("," + lvRow["variante"].ToString().Trim() + ","))
                        _Variante = _Variante + lvRow["variante"].ToString().Trim() + ",";
                }
            }
            // Drops the trailing comma that every appended entry carries.
            if (_Variante != string.Empty)
                return _Variante.Substring(0, _Variante.Length - 1);

            return _Variante;
        }


        /// <summary>
        /// Maps each sub-order number to its status. It collects orders whose parentauf is the
        /// given order, then orders linked to it through BETAUFKO.
        /// </summary>
        public static Dictionary<long, int> GetUnterBaZustaende(long xRefBetaufNr)
        {
            var _Liste = new Dictionary<long, int>();
            string lvQuery = string.Format("SELECT betaufnr, status FROM BETAUF WHERE betauf.parentauf == {0}", xRefBetaufNr);
            QueryManager lvQueryManager = new QueryManager();

            using (var lvTable = lvQueryManager.GetDatatableByQueryOpenedDB(lvQuery, false, VfpDatabaseManager.PersistentConnection))
            {
                foreach (DataRow lvDataRow in lvTable.Rows)
                {

                    // Duplicates are skipped, so an order found by both queries keeps the status
                    // from the parentauf query.
                    if (!_Liste.ContainsKey(int.Parse(lvDataRow["betaufnr"].ToString())))
                        _Liste.Add(long.Parse(lvDataRow["betaufnr"].ToString()), int.Parse(lvDataRow["status"].ToString()));
                }
            }

            var lvQuery2 = string.Format("SELECT betaufko.betaufnr, betauf.status FROM BETAUFKO INNER JOIN BETAUF ON betauf.betaufnr = betaufko.betaufnr WHERE betaufko.betaufnrko == {0}", xRefBetaufNr);

            using (var lvTable = lvQueryManager.GetDatatableByQueryOpenedDB(lvQuery2, false, VfpDatabaseManager.PersistentConnection))
            {
                foreach (DataRow lvDataRow in lvTable.Rows)
                {
                    if (!_Liste.ContainsKey(int.Parse(lvDataRow["betaufnr"].ToString())))
                        _Liste.Add(int.Parse(lvDataRow["betaufnr"].ToString()), int.Parse(lvDataRow["status"].ToString()));
                }
            }

            return _Liste;

        }




        /// <summary>
        /// Returns stock movements of an article with signed quantity and year, month and quarter
        /// columns. Modus 6 keeps its quantity and the other included modes are negated.
        /// </summary>
        public static DataTable GetVerbrauchszahlenFuerArtikel(string xArtnr, bool xMitManuellenBuchungen)
        {
            // JahrMonat puts the month in the last two digits and JahrQuartal puts the quarter in
            // the last digit. Sorting on either number therefore orders by year first.
            string lvQuery = "SELECT IIF(modus = 6,menge,-menge) as 'Menge', YEAR(datum) as 'Jahr', MONTH(datum) as 'Monat', QUARTER(datum) as 'Quartal', YEAR(datum) * 100 + MONTH(datum) as 'JahrMonat', YEAR(datum) * 10 + QUARTER(datum) as 'JahrQuartal', datum FROM laghist WHERE artnr = '" + EntferneHochkomma(xArtnr) + "' AND (modus = 2 OR modus = 6 OR modus = 21 OR modus = 12 OR modus = 30)";


            if (xMitManuellenBuchungen)
            {
                // Same query, with modus 9 added to the included modes.
                lvQuery = "SELECT IIF(modus = 6,menge,-menge) as 'Menge', YEAR(datum) as 'Jahr', MONTH(datum) as 'Monat', QUARTER(datum) as 'Quartal', YEAR(datum) * 100 + MONTH(datum) as 'JahrMonat', YEAR(datum) * 10 + QUARTER(datum) as 'JahrQuartal', datum FROM laghist WHERE artnr = '" + EntferneHochkomma(xArtnr) + "' AND (modus = 2 OR modus = 6 OR modus = 21 OR modus = 12 OR modus = 30 or modus = 9)";
            }
            return new QueryManager().GetDatatableByQuery(lvQuery);
        }


        /// <summary>
        /// Returns a ubBoZeichindexItem filled from the matching ZEICHST row. When no row matches,
        /// the default object comes back; with several matches, the last row's values remain.
        /// </summary>
        public static ubBoZeichindexItem getZeichnungsIndexItem(string xZeichindex, string xArtnr)
        {
            ubBoZeichindexItem lvBusinessObject = new ubBoZeichindexItem();

            // xZeichindex is compared to zeichindex and xArtnr to artnr.
            string lvQuery = "SELECT freigabe, status FROM ZEICHST WHERE artnr = '" + EntferneHochkomma(xArtnr) + "' AND zeichindex = '" + EntferneHochkomma(xZeichindex) + "'";
            using (var lvDatatable = new QueryManager().GetDatatableByQuery(lvQuery))
            {




                foreach (DataRow lvRow in lvDatatable.Rows)
                {
                    lvBusinessObject.Freigabe = bool.Parse(lvRow["freigabe"].ToString());
                    lvBusinessObject.Status = lvRow["status"].ToString().Trim();

                }
            }
            return lvBusinessObject;

        }



        /// <summary>
        /// Sums the bestmenge column of a caller-supplied query on the persistent connection. The
        /// query must return that column, and summing stops at the first row whose value is empty,
        /// ignoring the rows after it.
        /// </summary>
        public static double Loadahbestmenge(string xQuery)
        {
            double _Bestell = 0;
            using (var lvDatatable = new QueryManager().GetDatatableByQueryOpenedDB(xQuery, false, VfpDatabaseManager.PersistentConnection))
            {
                foreach (DataRow r in lvDatatable.Rows)
                {
                    if (r["bestmenge"].ToString() == string.Empty)
                        break;
                    _Bestell += double.Parse(r["bestmenge"].ToString().Trim());
                }
            }
            return _Bestell;
        }
        /// <summary>
        /// Same as Loadahbestmenge, but sums the menge column.
        /// </summary>
        public static double Loadahmenge(string xQuery)
        {
            double _Bestell = 0;
            using (var lvDatatable = new QueryManager().GetDatatableByQueryOpenedDB(xQuery, false, VfpDatabaseManager.PersistentConnection))
            {
                foreach (DataRow r in lvDatatable.Rows)
                {
                    if (r["menge"].ToString() == string.Empty)
                        break;
                    _Bestell += double.Parse(r["menge"].ToString().Trim());
                }
            }
            return _Bestell;
        }




        /// <summary>
        /// Loads delivery announcements as business objects. A refresh reads only changed rows and
        /// also applies deletions to DataStoreManager.AnkuendBestellList.
        /// </summary>
        public static List<ubBoAnkuendBestell> LoadAnkuendBestell(bool xRefresh)
        {
            List<ubBoAnkuendBestell> retAnkuendBestell = new List<ubBoAnkuendBestell>();

            string lvQuery = "SELECT bemeldv.ankuendnr, bemeldv.bestnr, bemeldv.posnr, bemeldv.liefnr, bemeldv.artnr, bemeldv.persnr, " +
                         "bemeldv.menge, bemeldv.ausschuss, bemeldv.umrechfakt, bemeldv.ankunftdat, " +
                         "DELETED('BEMELDV') as 'isDeleted' FROM BEMELDV";

            if (xRefresh)
            {
                // && binds tighter than ||, so the aendstamp filter applies when BEMELDV is listed
                // in AendstampBereiche, or when a version is known and its major part is above 32.
                if (AendstampBereiche.Contains("BEMELDV") || MajestyVersion != null && MajestyVersion.FileMajorPart > 32)
                {
                    lvQuery += $" WHERE bemeldv.aendstamp > '{_TimeStampLastRefresh.Clone()}'";
                }
                else
                    lvQuery = $"{lvQuery} WHERE bemeldv.aend_datum = {{{DateTime.Now.Month.ToString("D2")}/{DateTime.Now.Day.ToString("D2")}/{DateTime.Now.Year.ToString("D4")}}}";
            }

            using (var lvDatatable = new QueryManager().GetDatatableByQuery(lvQuery, xRefresh))
            {
                foreach (DataRow reader in lvDatatable.Rows)
                {
                    // Each object gets a fresh Guid on every load.
                    ubBoAnkuendBestell AnkunedBestell = new ubBoAnkuendBestell
                    {
                        ID = Guid.NewGuid(),
                        Ankuendnr = int.Parse(reader["ankuendnr"].ToString()),
                        Bestnr = int.Parse(reader["bestnr"].ToString().Trim()),
                        Bestposnr = int.Parse(reader["posnr"].ToString())
                    };

                    // A deleted row removes every cached entry with its Ankuendnr. The event fires
                    // only when something was removed and the article resolves. The row itself is
                    // never returned, because its ArtikelItem stays null.
                    if (xRefresh && bool.Parse(reader["isDeleted"].ToString().Trim()))
                    {
                        int lvCountRemoved = DataStoreManager.AnkuendBestellList.RemoveAll(xF => xF.Ankuendnr == AnkunedBestell.Ankuendnr);
                        ubBoArtikel lvArtikel = GetArtikel(reader["artnr"].ToString().Trim());
                        if (lvArtikel != null && lvCountRemoved > 0)
                            CheckSachkontoEvent?.Invoke(null, new CheckSachkontoEventArgs(lvArtikel));
                    }
                    else
                    {
                        AnkunedBestell.Umrechfakt = decimal.Parse(reader["umrechfakt"].ToString().Trim());
                        AnkunedBestell.LieferantItem = GetLieferant(int.Parse(reader["liefnr"].ToString().Trim()));
                        AnkunedBestell.ArtikelItem = GetArtikel(reader["artnr"].ToString().Trim());

                        if (AnkunedBestell.ArtikelItem != null)
                        {
                            AnkunedBestell.PersonalItem = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.Persnr == int.Parse(reader["persnr"].ToString().Trim()));

                            //Menge umrechnen, da die Menge in der Neuen Mengeneinheit erfasst wurde!
                            AnkunedBestell.Menge = (decimal.Parse(reader["menge"].ToString().Trim()) * AnkunedBestell.Umrechfakt) / DataStoreManager.GetUmrechfaktAltMengeneinheit(AnkunedBestell.ArtikelItem.Artnr);
                            // Scrap is divided by the old-unit factor but not multiplied by
                            // Umrechfakt.
                            AnkunedBestell.Ausschuss = (decimal.Parse(reader["ausschuss"].ToString().Trim())) / DataStoreManager.GetUmrechfaktAltMengeneinheit(GetArtikel(reader["artnr"].ToString().Trim()).Artnr);
                            AnkunedBestell.AnkunftDatum = DateTime.Parse(reader["ankunftdat"].ToString().Trim());
                        }
                    }
                    // Only announcements whose article could be resolved are returned.
                    if (AnkunedBestell.ArtikelItem != null)
                        retAnkuendBestell.Add(AnkunedBestell);
                }
            }

            return retAnkuendBestell;
        }

        /// <summary>
        /// Removes apostrophes so that a value cannot end the quoted SQL literal it is placed in,
        /// so "A'B" is looked up as "AB". Null stays null.
        /// </summary>
        private static string EntferneHochkomma(string xWert)
        {
            return xWert?.Replace("'", string.Empty);
        }

        #endregion
    }
}
