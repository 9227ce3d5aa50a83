/*
 * Loads purchase-order positions from the Majesty VFP data, joined with their order headers, and
 * turns each row into a ubBoBestpo. A full load returns positions with open remaining quantity. A
 * refresh returns only recently changed positions, judged by timestamp or by today's change date
 * depending on the branch taken. During a refresh, positions that are deleted or have no remaining
 * quantity are removed from the shared DataStoreManager.BestpoList, which can release the
 * article's Sachkonto and raise CheckSachkontoEvent. Quantities are converted with
 * DataStoreManager conversion factors, and LoadBetauf with one argument forwards to its
 * two-argument overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using BRIRITOR.Majesty.Terminierung.Enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region Bestellungsmanagement

        /// <summary>
        /// xRefresh switches between a full and an incremental load; the returned list holds only
        /// rows whose article resolved, each with a fresh Guid.
        /// </summary>
        public static List<ubBoBestpo> LoadBestpo(bool xRefresh)
        {
            List<ubBoBestpo> itemList = new List<ubBoBestpo>();
            var query = "SELECT " +
                          "bestpo.bestnr, " +
                          "bestpo.posnr,  " +
                          "bestpo.lieferdat, " +
                          "bestpo.liefnr, " +
                          "bestpo.betaufnr, " +
                          "bestpo.betaufpos, " +
                          "bestpo.arbgangnr, " +
                          "bestpo.lieferkw, " +
                          "cast(bestpo.menge as numeric(12,2)) as 'menge', " +
                          "cast(bestpo.restmenge as numeric(12,2)) as 'restmenge', " +
                          "cast(bestpo.bestmenge as numeric(12,2)) as 'bestmenge', " +
                          "bestpo.wunschterm, " +
                          "bestpo.meinheit, " +
                          "bestko.best_art, " +
                          "bestko.bestdat, " +
                          "bestko.rahm_abruf, " +
                          "bestpo.artnr, " +
                          "bestpo.bestaetigt, " +
                          "bestpo.bemmem, " +
                          "DELETED('bestpo') as 'isDeleted', " +
                          "bestpo.umrechfakt, " +
                          "bestpo.rwbestaet";

	    // The aendstamp form is used when BESTPO is among the timestamped areas or the file major
	    // version is above 31; otherwise the older comma-join syntax with the VFP == comparison is
	    // built.
	    if ((VfpDataHandler.AendstampBereiche.Contains("BESTPO")) ||
		    (VfpDataHandler.MajestyVersion != null &&
		    VfpDataHandler.MajestyVersion.FileMajorPart > 31)) {
                        //wenn settings Version höher ist als eingestellt, neue Version verwenden
                        // Version 31.31.x
                        query += " FROM BESTPO INNER JOIN BESTKO ON BESTKO.BESTNR = BESTPO.BESTNR";

                        if (xRefresh)
                        {
                            // The filter follows the ON clause directly, so it becomes part of the
                            // join condition and keeps only positions whose aendstamp is later
                            // than the last refresh time.
                            query += String.Format(" AND bestpo.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());
                        }
                        else
                        {
                            // A full load keeps only positions whose remaining quantity is above
                            // zero.
                            query += " AND bestpo.restmenge > 0";
                        }
                    }
                    else
                    {
                        // Version 31.13.x
                        query += " FROM BESTPO, bestko WHERE bestko.bestnr == bestpo.bestnr";

                        if (xRefresh)
                        {
                            // Builds a VFP date literal in the form {MM/DD/YYYY} from today's
                            // date, so on this path a refresh sees only positions changed today,
                            // whenever the last refresh ran.
                            query +=String.Format(" AND bestpo.aend_datum = {{{0}/{1}/{2}}}",DateTime.Now.Month.ToString("D2"), DateTime.Now.Day.ToString("D2"), DateTime.Now.Year.ToString("D4"));
                        }
                        else
                        {
                            query += " AND bestpo.restmenge > 0";
                        }
                    }

                    // xRefresh is also passed to the query manager; the table is disposed once
                    // every row is processed.
                    using (DataTable dt = new QueryManager().GetDatatableByQuery(query, xRefresh))
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // int.Parse throws on a non-numeric bestnr or posnr, which aborts the
                            // whole load.
                            int bestellnummer = int.Parse(dr["bestnr"].ToString());
                            int posnr = int.Parse(dr["posnr"].ToString());

                            if (xRefresh)
                            {
                                //Wenn das Bestell-Item gelöscht ist oder die Restmenge <= 0 ist 
                                if (bool.Parse(dr["isDeleted"].ToString().Trim()) ||
                                                decimal.Parse(dr["restmenge"].ToString()) <= 0)
                                {
                                    // Removes every cached position with the same order and
                                    // position number; intCount shows whether any was present.
                                    var intCount = DataStoreManager.BestpoList.RemoveAll(delegate(ubBoBestpo xF)
                                    {
                                        return xF.Bestnr == bestellnummer && xF.Bestposnr == posnr;
                                    });

                                    //wenn das Artikel nicht gefunden wird oder die Bestellung wurde nicht aus 
                                    //der liste entfernt dann soll man zum nächste dan break

                                    ubBoArtikel art = GetArtikel(dr["artnr"].ToString().Trim());

                                    // The Sachkonto is released and the event raised only when the
                                    // article exists and a cached position was actually removed;
                                    // the row is skipped either way.
                                    if (art == null || intCount <= 0) continue;

                                    art.ReleaseSachkonto();
                                    if (CheckSachkontoEvent != null)
                                        CheckSachkontoEvent(null, new CheckSachkontoEventArgs(art));

                                    continue;
                                }
                            }

                            var lfnr = dr["liefnr"].ToString();
                            var arbgangnr = dr["arbgangnr"].ToString();

                            // Keeps the first ten characters of the delivery date and appends
                            // midnight, so any time part is dropped; a value shorter than ten
                            // characters makes Substring throw.
                            var lDatum = DateTime.Parse(string.Format("{0} 00:00:00", dr["lieferdat"].ToString().Trim().Substring(0, 10)));

                            // GetLieferant is called with the parsed supplier number before the
                            // article check, so a non-numeric liefnr throws even for rows that are
                            // dropped later.
                            ubBoBestpo bestellung = new ubBoBestpo
                            {
                                ID = Guid.NewGuid(),
                                Bestnr = bestellnummer,
                                Bestposnr = posnr,
                                Lieferant = GetLieferant(int.Parse(lfnr)),
                                LieferDatum = lDatum,
                                ArtikelItem = GetArtikel(dr["artnr"].ToString().Trim())
                            };

                            // Rows whose article number does not resolve are skipped and never
                            // added to the result.
                            if (bestellung.ArtikelItem != null)
                            {
                                bestellung.Betaufnr = int.Parse(dr["betaufnr"].ToString());
								bestellung.Betaufposnr = int.Parse(dr["betaufpos"].ToString());
                                bestellung.LieferKW = dr["lieferkw"].ToString();
                                bestellung.Umrechfakt = decimal.Parse(dr["umrechfakt"].ToString());
                                // When alternative-unit conversion is enabled and the row's unit
                                // matches the article's alternative unit, ignoring case, the
                                // quantities are taken as stored.
                                if (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.AlternativeMengeneinheitUmrechnen && bestellung.ArtikelItem.Alt_meinheit.ToLower() == dr["meinheit"].ToString().Trim().ToLower())
                                {
                                    bestellung.Menge = decimal.Parse(dr["menge"].ToString());
                                    bestellung.Restmenge = decimal.Parse(dr["restmenge"].ToString());
                                    bestellung.Bestmenge = decimal.Parse(dr["bestmenge"].ToString());
                                }
                                else
                                {
                                    // Otherwise each quantity is multiplied by the row's
                                    // umrechfakt and divided by the factor for the article and the
                                    // row's unit; menge 10 with umrechfakt 2 and factor 4 gives 5.
                                    // A factor of zero throws DivideByZeroException.
                                    bestellung.Menge = (decimal.Parse(dr["menge"].ToString()) * bestellung.Umrechfakt) / DataStoreManager.GetUmrechfaktAltMengeneinheit(bestellung.ArtikelItem.Artnr, dr["meinheit"].ToString().Trim());
                                    bestellung.Restmenge = (decimal.Parse(dr["restmenge"].ToString()) * bestellung.Umrechfakt) / DataStoreManager.GetUmrechfaktAltMengeneinheit(bestellung.ArtikelItem.Artnr, dr["meinheit"].ToString().Trim());
                                    bestellung.Bestmenge = (decimal.Parse(dr["bestmenge"].ToString()) * bestellung.Umrechfakt) / DataStoreManager.GetUmrechfaktAltMengeneinheit(bestellung.ArtikelItem.Artnr, dr["meinheit"].ToString().Trim());
                                }
                                bestellung.WunschTermin = dr["wunschterm"].ToString();

                                bestellung.Arbgangnr = arbgangnr;
                                // The order type comes from best_art together with rahm_abruf.
                                bestellung.Bestart = GetBestArt(int.Parse(dr["best_art"].ToString()), int.Parse(dr["rahm_abruf"].ToString()));

                                DateTime bd;
                                // If the order date cannot be parsed, BestellDatum keeps its
                                // default.
                                if (DateTime.TryParse(dr["bestdat"].ToString().Trim(), out bd))
                                {
                                    bestellung.BestellDatum = bd;
                                }

                                // Only the exact text "True" counts as confirmed.
                                bestellung.Bestaetigt = dr["bestaetigt"].ToString() == "True";

                                bestellung.Bemmem = dr["bemmem"].ToString().Trim();

                                DateTime rwbestaet;
                                // A parsed year of 1899 is treated as no date, so
                                // BestaetigtesRWLieferdatum stays unset.
                                if (DateTime.TryParse(dr["rwbestaet"].ToString().Trim(), out rwbestaet) && rwbestaet.Year != 1899)
                                {
                                    bestellung.BestaetigtesRWLieferdatum = rwbestaet;
                                }

                                if (bestellung.ArtikelItem != null)
                                {
                                    // Marks the freshly loaded position as unchanged before it
                                    // joins the result.
                                    bestellung.Veraendert = false;
                                    itemList.Add(bestellung);
                                }
                            }
                        }
                    }
            return itemList;
        }

        #endregion
        
        #region Aufträge

        /// <summary>
        /// Forwards to the two-argument overload, passing 0 as the second argument.
        /// </summary>
        public static List<ubBoBetauf> LoadBetauf(bool xIsRefresh)
        {
            return LoadBetauf(xIsRefresh, 0);
        }

	    #endregion
    }
}
